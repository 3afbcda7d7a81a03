/*
 * Holds one file's name, path, size, ID and status flags, and lets files be sorted by size.
 */
using System;

namespace DiskOptimise
{
    class FileData : IComparable
    {
        public bool IsDirectory;
        public string FileName;
        public string FilePath;
        public long FileSize;
        public long FileID;
        public bool Allocated;
        public string FileExt;
        public int ImageInd;
        public bool IsTest;

        /// <summary>
        /// Sorts in ascending order of FileSize, so the smallest files come first. Other types
        /// raise an ArgumentException.
        /// </summary>
        public int CompareTo(object other)
        {
            if (other is DiskOptimise.FileData)
            {
                FileData FileCompare = (FileData)other;

                return (FileSize.CompareTo(FileCompare.FileSize));
            }
            else
            {
                throw new ArgumentException("not a FileData object");
                
            }           
        }

        /// <summary>
        /// New entries start unallocated and not marked as test data.
        /// </summary>
        public FileData()
        {
            Allocated = false;
            IsTest = false;
        }
    }
}
