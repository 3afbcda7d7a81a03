/*
 * Builds a list of flags, one per file in a file list, marking which of those files appear in a
 * combination, then tests two such flag lists for overlap. The flags follow the order of the file
 * list, so two IDs line up position by position only when they were built from the same list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace DiskOptimise
{
    class ComboID
    {
        public ArrayList AssignedBool;

        public ComboID(Files FileList, Combination ComboData)
        {
            AssignedBool = new ArrayList();
            CreateComboID(FileList,ComboData);
        }

        /// <summary>
        /// Matches files to combination entries by FileID, and casts each combination entry to
        /// FileData. A file with no match adds one false flag. The match flag is reset after each
        /// file so that it does not carry over to the next one.
        /// </summary>
        private void CreateComboID(Files fileList,Combination comboData)
        {
            bool match = false;
            for (int i = 0; i < fileList.AryLstOfFileData.Count; i++)
            {
                for (int j = 0; j < comboData.AryLstComboOfData.Count; j++)
                {
                    if (((FileData)fileList.AryLstOfFileData[i]).FileID == ((FileData)comboData.AryLstComboOfData[j]).FileID)
                    {
                        AssignedBool.Add(true);
                        match = true;
                    }
                }

                if (!match)
                {
                    AssignedBool.Add(false);
                }
                else
                {
                    match = false;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as some position is true in both lists, which means the two
        /// combinations share a file, and the loop stops at that point. When the counts differ, a
        /// message box is shown and only the shorter length is checked.
        /// </summary>
        public bool CompareID(ComboID CompareTo)
        {
            int i = 0;
            bool DifferenceFound = false;

            if (CompareTo.AssignedBool.Count != this.AssignedBool.Count)
            {
                MessageBox.Show("Something is not right with the ComboID.");
            }
         
            while (i < CompareTo.AssignedBool.Count && i < this.AssignedBool.Count && DifferenceFound != true)
            {
                try
                {
                    if ((bool)CompareTo.AssignedBool[i] == (bool)this.AssignedBool[i] && (bool)CompareTo.AssignedBool[i] == true)
                    {
                        DifferenceFound = true;
                    }
                    i++;
                }
                catch (Exception me)
                {
                    MessageBox.Show(me.Message);
                }
            }

            return DifferenceFound;
        }

        
    }
}
