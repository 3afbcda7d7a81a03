using System;
using System.Collections;
using System.Windows.Forms;

namespace DiskOptimise
{
	class Files
	{
	
		public ArrayList AryLstOfFileData;		// An array containing the properties and sizes of each file
		public long TotalSize;					// Total combined sizes of all files to be examined

		public int FileIDCount;					// A counter for assigning FileIDs
		public int MaxDisks;					// Max number of disks for this instance of solving a particular
												//		file set for optimality

		public Files()
		{
			FileIDCount = 0;
			AryLstOfFileData = new ArrayList();
		}

		
		public Files(Files previousFiles)
		{
			// Clone is shallow: both lists share the same FileData objects, so Allocated or FileID
			// changes through one Files show in the other.
			AryLstOfFileData = (ArrayList)previousFiles.AryLstOfFileData.Clone();
			TotalSize = previousFiles.TotalSize;
			FileIDCount = previousFiles.FileIDCount;
			MaxDisks = previousFiles.MaxDisks;
		}

		public void CalculateTotalSize()
		{
			this.TotalSize = 0;
			for (int i=0 ; i < AryLstOfFileData.Count ; i++)
			{
				TotalSize += ((FileData)(AryLstOfFileData[i])).FileSize;
			}
		}

		public void ResetAllocations()
		{
 			for (int i=0 ; i < AryLstOfFileData.Count ; i++)
			{
				((FileData)(AryLstOfFileData[i])).Allocated = false;
			}
		}

		public void SortFileData()
		{
			// ArrayList.Sort uses FileData's IComparable, so every element must be a FileData or
			// Sort throws.
			AryLstOfFileData.Sort();
		}

		public int FileSearch(String FileName, long FileSize)
		{
			// Returns the index of the first match on both name and size, or -1 when none matches.
			int srch = -1;
			for (int i=0 ; i < AryLstOfFileData.Count ; i++ )
			{
				if (((FileData)(AryLstOfFileData[i])).FileName == FileName &&
					((FileData)(AryLstOfFileData[i])).FileSize == FileSize)
				{
					srch = i;
					break;
				}
			}
			return srch;
		}

		// Update the ID of the Files
		public void ResetID()
		{
			// IDs become list positions, so call this after SortFileData to keep FileID equal to
			// index.
			for (int i = 0 ; i < AryLstOfFileData.Count ; i++)
			{
				((FileData)AryLstOfFileData[i]).FileID = i;
			}
		}
	}
}
