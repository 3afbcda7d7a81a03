/*
 * Represents a set of items whose total size is worked out on demand, so that sets can be sorted
 * by that total. The entries are either FileData objects or raw long sizes, and the first entry
 * decides which kind the list is treated as. CompareTo recalculates both totals before it compares
 * them, so callers need not refresh the totals after changing a list.
 */
using System;
using System.Collections;

using System.Windows.Forms;

namespace DiskOptimise
{
    class Combination : IComparable
    {
        public ArrayList AryLstComboOfData;
        public long ComboFileSize;
        public int ComboFileNum;

        public ComboID CombiID;

        /// <summary>
        /// Orders sets by total size. Any argument that is not a Combination raises an
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DiskOptimise.Combination)
            {
                Combination combi = (Combination)obj;
                // Refreshes both sets' totals first so the comparison uses their current contents.
                CalculateCombinationSize();
                combi.CalculateCombinationSize();
                return ( ComboFileSize.CompareTo(combi.ComboFileSize));
            }
            else
            {
                throw new ArgumentException("Not a combination object");
            }

        }

        public Combination()
        {
            AryLstComboOfData = new ArrayList();
            CalculateCombinationSize();
        }

        /// <summary>
        /// Resets both totals, then picks a branch from the type of the first entry. FileData
        /// entries add their FileSize and count files, while long entries add only their sizes and
        /// leave ComboFileNum at 0, so longs 3 and 5 give a size of 8 and a count of 0. An empty
        /// list or one of another type returns false with both totals at 0.
        /// </summary>
        public bool CalculateCombinationSize()
        {
            ComboFileSize = 0;
            ComboFileNum = 0;
            if (AryLstComboOfData.Count != 0 && AryLstComboOfData[0].GetType() == typeof(FileData))
            {
                for (int i = 0; i < AryLstComboOfData.Count; i++)
                {
                    ComboFileSize += ((FileData)AryLstComboOfData[i]).FileSize;
                    ComboFileNum++;
                }
                return true;

            }
            else if (AryLstComboOfData.Count != 0 && AryLstComboOfData[0].GetType() == typeof(long))
            {
                

                for (int i = 0; i < AryLstComboOfData.Count; i++)
                {
                    ComboFileSize += ((long)AryLstComboOfData[i]);
                }

                return true;
            }
            else if (AryLstComboOfData.Count == 0)
            {
                ComboFileNum = 0;
                return false;
            }
            else
            {
                return false;
            }
        }
    }
}
