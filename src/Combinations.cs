using System;
using System.Linq;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;


namespace DiskOptimise
{
    /// <summary>
    /// Holds the set of file combinations found by the searches and the counters shown while
    /// searching. The same instance is reused across recursive calls, so TotalCombo, ArrayLength
    /// and the progress bars carry state from the first call onward.
    /// </summary>
    class Combinations
    {
        public ArrayList AryLstofCombination;
        public int NumCombination;
        //stores the next empty slot in the array
        public int ComboIDTemp;
        public long Size;
        public Files AllocatedList;
        public long TotalCombo;
        public long ValidCombo;
        public long SmallCombo;
        public long BigCombo;
        public bool Cancel;
        public ProgressBar Partial;//this will diplay progress in the frist bar
        public ProgressBar Total;//this will diplay progress in the second bar
        public int ArrayLength;//defines the length of the array

        public Combinations(Files FileStore, ProgressBar partial, ProgressBar total)
        {
            //initial values for portonent values
            ComboIDTemp = 0;
            AllocatedList = FileStore;
            TotalCombo = 0;
            ValidCombo = 0;
            Cancel = false;
            AryLstofCombination = new ArrayList();
            Partial = partial;
            Total = total;
            ArrayLength = 0;
            SmallCombo = 0;
            BigCombo = 0;
        }

        //this constructor creates a clone copy of the class
        public Combinations(Combinations previousCombinations)
        {
            // The list itself is cloned but the Combination objects inside it are shared, as are
            // AllocatedList and both progress bars, so changes to a stored combination show up in
            // both copies.
            AryLstofCombination = (ArrayList)previousCombinations.AryLstofCombination.Clone();
            NumCombination = previousCombinations.NumCombination;
            ComboIDTemp = previousCombinations.ComboIDTemp;
            Size = previousCombinations.Size;
            AllocatedList = previousCombinations.AllocatedList;
            TotalCombo = previousCombinations.TotalCombo;
            ValidCombo = previousCombinations.ValidCombo;
            SmallCombo = previousCombinations.SmallCombo;
            BigCombo = previousCombinations.BigCombo;
            Cancel = previousCombinations.Cancel;
            Partial = previousCombinations.Partial;
            Total = previousCombinations.Total;
            ArrayLength = previousCombinations.ArrayLength;

        }

        /// <summary>
        /// Makes a change to a control on the control's own thread, waiting for it, so the searches
        /// can run on the worker thread without touching the window from there.
        /// </summary>
        public static void OnControlThread(Control control, MethodInvoker change)
        {
            if (control.InvokeRequired)
                control.Invoke(change);
            else
                change();
        }


        //this function removes a combo from the list of avalible files
        public void RemoveCombo(ArrayList FileDataList)
        {
            // For every stored combination, any file in FileDataList with the same FileID is
            // marked Allocated in AllocatedList and dropped from FileDataList. This empties the
            // input of files already placed in an earlier valid combination, so one file is never
            // used in two results.
            for (int x = 0; x < AryLstofCombination.Count; x++)
            {
                Combination Temp = (Combination)AryLstofCombination[x];

                for (int y = 0; y < Temp.AryLstComboOfData.Count; y++)
                {
                    for (int z = 0; z < FileDataList.Count; z++)
                    {
                        // Matching is by FileID, but the lookup into AllocatedList is by name and
                        // size, so two files with equal name and size resolve to the same index.
                        if (((FileData)FileDataList[z]).FileID == ((FileData)Temp.AryLstComboOfData[y]).FileID)
                        {
                            //will find the index of the item in the branch with the correct size and filename
                            int Index = AllocatedList.FileSearch(((FileData)FileDataList[z]).FileName, ((FileData)FileDataList[z]).FileSize);

                            if (Index == -1)
                            {
                                MessageBox.Show("Problem with indexing file remove.");
                            }
                            else
                            {
                                //mark it as allocated, so it can not be allocated in the seceond dimension search
                                ((FileData)AllocatedList.AryLstOfFileData[Index]).Allocated = true;
                                //ensure it can not be a part of the current combination that is being made
                                FileDataList.RemoveAt(z);
                                //since it has been removed, we need to take one away from z
                                z--;

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recursive search: if the current set is too big, it tries every set with one file
        /// removed. Valid sets are stored and their files are removed from later branches by
        /// RemoveCombo, so results never share a file. The depth can reach the number of files, and
        /// the number of calls grows very quickly with the file count.
        /// </summary>
        public void ComboCreate(ArrayList arrayOfData, long MaxSize, long MinSize, ListView displayActivity, BackgroundWorker BW, PassClass PassObj)
        {
            TotalCombo++;
            OnControlThread(displayActivity, delegate
            {
                try
                {
                    // The first call has no sub item yet, so the indexer throws and the catch adds it.
                    // Later calls overwrite it. Items 0 to 3 of displayActivity must already exist.
                    displayActivity.Items[0].SubItems[1].Text = TotalCombo.ToString();
                }
                catch
                {
                    displayActivity.Items[0].SubItems.Add(TotalCombo.ToString());
                }
            });

            //used to progress the Progress bar
            if (TotalCombo == 1)
            {
                ArrayLength = arrayOfData.Count;
                OnControlThread(Total, delegate
                {
                    Total.Maximum = ArrayLength;
                    Total.Value = 0;
                });
            }


            Combination ComboTemp = new Combination();


            //Remove all combo fiiles that are already used.
            RemoveCombo(arrayOfData);

            //stores whether the combination could be created
            bool ComboCreated;

            //try to run related code
            try
            {

                //store the avalible files in a combination class
                ComboTemp.AryLstComboOfData = arrayOfData;


                //calculate the combinations file size
                ComboCreated = ComboTemp.CalculateCombinationSize();
            }
            catch
            {
                MessageBox.Show("Creating a combination from the current leaf failed.", "Combo. creation failed.");
                ComboCreated = false;
            }

            if (ComboCreated)
            {
                //check combination size is valid
                if (ComboTemp.ComboFileSize >= MinSize && ComboTemp.ComboFileSize <= MaxSize)
                {
                    //include final calcs
                    ComboTemp.CalculateCombinationSize();
                    //add the combination to the arraylist of possiple combos
                    AryLstofCombination.Add(ComboTemp);
                    ValidCombo++;
                    OnControlThread(displayActivity, delegate
                    {
                        try
                        {
                            displayActivity.Items[3].SubItems[1].Text = (ValidCombo).ToString();
                        }
                        catch
                        {
                            displayActivity.Items[3].SubItems.Add(ValidCombo.ToString());
                        }
                    });



                    //this code adds files to the usedfiles listbox and removes it from the UnUsedFiles listbox

                    OnControlThread(PassObj.UsedFiles, delegate
                    {
                        for (int x = 0; x < ComboTemp.AryLstComboOfData.Count; x++)
                        {
                            // Indexing arrayOfData here works only because ComboTemp.AryLstComboOfData
                            // is the same list.
                            PassObj.UsedFiles.Items.Add(((FileData)arrayOfData[x]).FileName);

                            for (int y = 0; y < PassObj.UnUsedFiles.Items.Count; y++)
                            {
                                if (PassObj.UnUsedFiles.Items[y].Text == ((FileData)arrayOfData[x]).FileName)
                                {
                                    PassObj.UnUsedFiles.Items.RemoveAt(y);
                                    // Setting y to the count ends the scan after the first match, so
                                    // only one entry with that name is removed.
                                    y = PassObj.UnUsedFiles.Items.Count;
                                }
                            }
                        }
                    });
                }


                //itnerate a small count
                if (ComboTemp.ComboFileSize < MinSize)
                {
                    SmallCombo++;
                    OnControlThread(displayActivity, delegate
                    {
                        try
                        {
                            displayActivity.Items[2].SubItems[1].Text = (SmallCombo).ToString();
                        }
                        catch
                        {
                            displayActivity.Items[2].SubItems.Add(SmallCombo.ToString());
                        }
                    });
                }
                //remove a file
                int RemoveFile = 0;
                if (ComboTemp.ComboFileSize > MaxSize)
                {
                    BigCombo++;
                    OnControlThread(displayActivity, delegate
                    {
                        try
                        {
                            displayActivity.Items[1].SubItems[1].Text = (BigCombo).ToString();
                        }
                        catch
                        {
                            displayActivity.Items[1].SubItems.Add(BigCombo.ToString());
                        }
                    });
                    //create a child leaf to store the ArrayList
                    ArrayList ChildAryLstofData = new ArrayList();

                    //check that its at least 1 in array size, if not, then exit.
                    if (arrayOfData.Count >= 1)
                    {
                        OnControlThread(Partial, delegate
                        {
                            Partial.Maximum = arrayOfData.Count;
                            Partial.Value = 0;
                        });


                        while (RemoveFile < arrayOfData.Count && !BW.CancellationPending)
                        {
                            OnControlThread(Partial, delegate { Partial.Increment(1); });
                            // Only branches directly under the full list advance Total. With 10
                            // files, Total moves 10 times in all.
                            if (arrayOfData.Count == ArrayLength)
                            {
                                OnControlThread(Total, delegate { Total.Increment(1); });
                            }

                            // Builds a copy that leaves out the file at RemoveFile. For [a,b,c]
                            // with RemoveFile 1, the child is [a,c].
                            for (int x = 0; x < arrayOfData.Count; x++)
                            {


                                if (x != RemoveFile)
                                {

                                    //add repectivly to child leaf
                                    ChildAryLstofData.Add(arrayOfData[x]);

                                }


                            }


                            //begin seching again
                            ComboCreate((ArrayList)ChildAryLstofData.Clone(), MaxSize, MinSize, displayActivity, BW, PassObj);



                            //clear the cloned list for the next search
                            ChildAryLstofData.Clear();

                            //increment to remove the next file
                            RemoveFile++;

                        }
                    }
                }
            }
        }




        /// <summary>
        /// Same search as ComboCreate without RemoveCombo, so valid sets may share files and the
        /// same set can be reached through several removal orders. FilterRepeatedCombinations is
        /// there to remove those repeats.
        /// </summary>
        public void CompleteComboCreate(ArrayList arrayOfData, long MaxSize, long MinSize, ListView displayActivity, BackgroundWorker BW)
        {
            TotalCombo++;
            OnControlThread(displayActivity, delegate
            {
                try
                {
                    displayActivity.Items[0].SubItems[1].Text = TotalCombo.ToString();
                }
                catch
                {
                    displayActivity.Items[0].SubItems.Add(TotalCombo.ToString());
                }
            });

            //used to progress the Progress bar
            if (TotalCombo == 1)
            {
                OnControlThread(Total, delegate { Total.Value = 0; });
                ArrayLength = arrayOfData.Count;
                OnControlThread(Total, delegate { Total.Maximum = ArrayLength; });
            }



            Combination ComboTemp = new Combination();

            //stores whether the combination could be created
            bool ComboCreated;

            //try to run related code
            try
            {

                //store the avalible files in a combination class
                ComboTemp.AryLstComboOfData = arrayOfData;


                //calculate the combinations file size
                ComboCreated = ComboTemp.CalculateCombinationSize();
            }
            catch
            {
                MessageBox.Show("Creating a combination from the current leaf failed.", "Combo. creation failed.");
                ComboCreated = false;
            }

            if (ComboCreated)
            {
                //check combination size is valid
                if (ComboTemp.ComboFileSize >= MinSize && ComboTemp.ComboFileSize <= MaxSize)
                {
                    //include final calcs
                    ComboTemp.CalculateCombinationSize();
                    //add the combination to the arraylist of possiple combos
                    AryLstofCombination.Add(ComboTemp);
                    ValidCombo++;
                    OnControlThread(displayActivity, delegate
                    {
                        try
                        {
                            displayActivity.Items[3].SubItems[1].Text = (ValidCombo).ToString();
                        }
                        catch
                        {
                            displayActivity.Items[3].SubItems.Add(ValidCombo.ToString());
                        }
                    });
                }


                //itnerate a small count
                if (ComboTemp.ComboFileSize < MinSize)
                {
                    SmallCombo++;
                    OnControlThread(displayActivity, delegate
                    {
                        try
                        {
                            displayActivity.Items[2].SubItems[1].Text = (SmallCombo).ToString();
                        }
                        catch
                        {
                            displayActivity.Items[2].SubItems.Add(SmallCombo.ToString());
                        }
                    });
                }
                //remove a file
                int RemoveFile = 0;
                if (ComboTemp.ComboFileSize > MaxSize)
                {
                    BigCombo++;
                    OnControlThread(displayActivity, delegate
                    {
                        try
                        {
                            displayActivity.Items[1].SubItems[1].Text = (BigCombo).ToString();
                        }
                        catch
                        {
                            displayActivity.Items[1].SubItems.Add(BigCombo.ToString());
                        }
                    });
                    //create a child leaf to store the ArrayList
                    ArrayList ChildAryLstofData = new ArrayList();

                    //check that its at least 1 in array size, if not, then exit.
                    if (arrayOfData.Count >= 1)
                    {
                        OnControlThread(Partial, delegate
                        {
                            Partial.Value = 0;

                            Partial.Maximum = arrayOfData.Count;
                        });
                        while (RemoveFile < arrayOfData.Count && !BW.CancellationPending)
                        {
                            OnControlThread(Partial, delegate { Partial.Increment(1); });
                            if (ArrayLength == arrayOfData.Count)
                            {
                                OnControlThread(Total, delegate { Total.Increment(1); });
                            }

                            for (int x = 0; x < arrayOfData.Count; x++)
                            {


                                if (x != RemoveFile)
                                {

                                    //add repectivly to child leaf
                                    ChildAryLstofData.Add(arrayOfData[x]);

                                }


                            }


                            //begin seching again
                            CompleteComboCreate((ArrayList)ChildAryLstofData.Clone(), MaxSize, MinSize, displayActivity, BW);



                            //clear the cloned list for the next search
                            ChildAryLstofData.Clear();

                            //increment to remove the next file
                            RemoveFile++;

                        }
                    }
                }
            }
        }




        /// <summary>
        /// Packs files into AllocatedList.MaxDisks empty combinations. Each file goes into the
        /// first combination in sort order that still has room. Files that fit nowhere stay in
        /// AllocatedList.AryLstOfFileData.
        /// </summary>
        public void BinPacking(long MaxSize, ListView displayActivity)
        {
            //number of disks
            int Disks = AllocatedList.MaxDisks;

            //reset both progress bars
            Partial.Value = 0;
            Total.Value = 0;

            //create the empty disks
            try
            {
                for (int Count = 0; Count < Disks; Count++)
                {
                    Combination AddCombo = new Combination();
                    AryLstofCombination.Add(AddCombo);
                }
            }
            catch
            {
                MessageBox.Show("error 1");
            }
            //set the total count value
            Total.Maximum = AllocatedList.AryLstOfFileData.Count;

            //the first case of running the algorithm is starting with a perfect filling, so initial decrement to go:
            //run the algorithm for all files in order from smallest to largest
            for (int FileIndex = AllocatedList.AryLstOfFileData.Count - 1; FileIndex >= 0; FileIndex--)
            {
                //increment total count
                Total.Increment(1);

                //a variable to be used to stop a while loop from continuing
                bool ExitLoop = true;

                //start at first block
                int Count = 0;
                try
                {
                    // Combination's comparison sorts the disks from the least full to the fullest.
                    // Re-sorting after every placement changes which disk is tried first.
                    AryLstofCombination.Sort();
                }
                catch
                {
                    MessageBox.Show("error 2");
                }
                Partial.Value = 0;
                Partial.Maximum = AryLstofCombination.Count;
                while (ExitLoop && Count < AryLstofCombination.Count)
                {
                    Partial.Increment(1);
                    try
                    {
                        //if the file fits, then store it and recalculate the combination sizes, while also setting the exit = false
                        if (((FileData)AllocatedList.AryLstOfFileData[FileIndex]).FileSize <= (MaxSize - ((Combination)AryLstofCombination[Count]).ComboFileSize))
                        {
                            ((Combination)AryLstofCombination[Count]).AryLstComboOfData.Add(AllocatedList.AryLstOfFileData[FileIndex]);
                            AllocatedList.AryLstOfFileData.RemoveAt(FileIndex);
                            ((Combination)AryLstofCombination[Count]).CalculateCombinationSize();
                            AryLstofCombination.Sort();

                            //the file has been added, so no more searching is needed
                            ExitLoop = false;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("error 4");
                    }
                    Count++;
                }
                Partial.Value = AryLstofCombination.Count;
            }




        }






        // second attempt at packing : adds restrains for min and max sizes for each block 
        public void BinPacking(long MaxSize, long MinSize, ListView displayActivity)
        {
            //first sort the files in size order, but ascending
            AllocatedList.SortFileData();

            //iterate once to add first file at the end of the list
            int iterationnum = 0;


            //create the first bin to pack files into
            Combination TempCombo = new Combination();

            //calculate the size of the bin and make it zero
            TempCombo.CalculateCombinationSize();

            // iterationnum caps the passes at the number of files still remaining. Each pass can
            // shrink that number, so the loop ends either when every file is placed or when the
            // passes catch up with what is left.
            while (AllocatedList.AryLstOfFileData.Count > 0 && iterationnum < AllocatedList.AryLstOfFileData.Count)
            {
                //alocate the files for this bin
                for (int FileIndex = AllocatedList.AryLstOfFileData.Count - 1; FileIndex >= 0; FileIndex--)
                {

                    //if the file fits, then store it and recalculate the combination sizes, while also setting the exit = false
                    if (((FileData)AllocatedList.AryLstOfFileData[FileIndex]).FileSize <= (MaxSize - TempCombo.ComboFileSize))
                    {
                        TempCombo.AryLstComboOfData.Add(AllocatedList.AryLstOfFileData[FileIndex]);
                        TempCombo.CalculateCombinationSize();
                        AllocatedList.AryLstOfFileData.RemoveAt(FileIndex);

                        //if the file fills the combination completely, store it and retry with a new combination
                        if ((TempCombo.ComboFileSize >= MinSize) && (TempCombo.ComboFileSize <= MaxSize))
                        {
                            AryLstofCombination.Add(TempCombo);
                            TempCombo = new Combination();
                            TempCombo.CalculateCombinationSize();
                        }


                    }
                    else
                    {
                        //the combination is already over the max size, so start a new combination
                        if ((TempCombo.ComboFileSize > MaxSize))
                        {
                            TempCombo = new Combination();
                            TempCombo.CalculateCombinationSize();
                        }

                    }
                }
                iterationnum++;
            }
            // Files in a last bin still below the minimum go back to the remaining files.
            AllocatedList.AryLstOfFileData.AddRange(TempCombo.AryLstComboOfData);
        }



        //This code calculates the combo size for each combination
        public void ComboSize()
        {
            // Size is the sum over every stored combination, with each one recalculated first. For
            // sizes 4 and 7, Size is 11. An exception leaves Size at a partial sum.
            try
            {
                Size = 0;

                for (int x = 0; x < AryLstofCombination.Count; x++)
                {
                    ((Combination)AryLstofCombination[x]).CalculateCombinationSize();
                    Size = Size + ((Combination)AryLstofCombination[x]).ComboFileSize;
                }
            }
            catch
            {
                MessageBox.Show("ComboEfficiency error");
            }

        }



        //this code will calucate how many combos are in combination, thus the combination number
        public void CalculateComboNum()
        {
            NumCombination = AryLstofCombination.Count;
        }


        public void AddComboFiles(Combination Combo)
        {

        }







        //this file filters out repeated combinations
        public void FilterRepeatedCombinations(BackgroundWorker BW, ListView displayActivity)
        {
            //sort arraylist into combination id order
            AryLstofCombination.Sort();

            long NumberOfRepeat = 0;
            long TotalMatch = 0;

            //For each combination within AryLstofCombination creat the ID;
            int x = 0;
            OnControlThread(Total, delegate { Total.Value = 0; });
            OnControlThread(Partial, delegate
            {
                Partial.Value = 0;
                Partial.Maximum = AryLstofCombination.Count;
            });
            // x only advances on success, so a ComboID constructor that keeps throwing repeats the
            // same index and shows a message box on every attempt.
            while (x < AryLstofCombination.Count && !BW.CancellationPending)
            {
                try
                {
                    OnControlThread(Partial, delegate { Partial.Increment(1); });
                    ((Combination)AryLstofCombination[x]).CombiID = new ComboID(AllocatedList, (Combination)AryLstofCombination[x]);
                    //create the next combination
                    x++;

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }

            //Check each combination, removing one if matching with another
            OnControlThread(Total, delegate
            {
                Total.Maximum = AryLstofCombination.Count;
                Total.Increment(1);
            });
            x = 0;
            // These two rows become items 4 and 5, which the counters below write into. Items 0 to
            // 3 must already exist.
            OnControlThread(displayActivity, delegate
            {
                displayActivity.Items.Add("Checked Combos:");
                displayActivity.Items.Add("RemovedCombos:");
            });
            bool NextCombination = true;
            while (x < AryLstofCombination.Count && !BW.CancellationPending)
            {

                OnControlThread(Total, delegate { Total.Increment(1); });
                //y = x +1 because we should never compare the same combination to its self, as they will always be the same for the "equal to" comparesion operator
                OnControlThread(Partial, delegate
                {
                    Partial.Value = 0;
                    Partial.Maximum = AryLstofCombination.Count;
                });
                for (int y = x + 1; y < AryLstofCombination.Count && !BW.CancellationPending; y++)
                {
                    OnControlThread(Partial, delegate { Partial.Increment(1); });
                    TotalMatch++;
                    //check if each combination id is matching
                    if (((Combination)AryLstofCombination[x]).CombiID.CompareID(((Combination)AryLstofCombination[y]).CombiID))
                    {
                        // When IDs match, the larger total size is kept. On equal sizes, the one
                        // with more files is kept, and on a full tie y is dropped. Removing at x
                        // ends that x, and the remaining y steps then compare against the
                        // combination that shifted into x.
                        try
                        {
                            //if Combination x is smaller, then this combination is a subset of combination y
                            if (((Combination)AryLstofCombination[x]).ComboFileSize < ((Combination)AryLstofCombination[y]).ComboFileSize)
                            {
                                AryLstofCombination.RemoveAt(x);
                                // x is not advanced after removing at x, because the next
                                // combination has shifted into that slot.
                                NextCombination = false;
                            }
                            else if (((Combination)AryLstofCombination[x]).ComboFileSize > ((Combination)AryLstofCombination[y]).ComboFileSize)
                            {
                                AryLstofCombination.RemoveAt(y);
                                // Stepping y back keeps the shifted element from being skipped.
                                y--;
                            }//if they are the same size, the combination with fewer files is removed
                            else if (((Combination)AryLstofCombination[x]).ComboFileSize == ((Combination)AryLstofCombination[y]).ComboFileSize)
                            {
                                //if Combination x has fewer files, then this combination is removed
                                if (((Combination)AryLstofCombination[x]).AryLstComboOfData.Count < ((Combination)AryLstofCombination[y]).AryLstComboOfData.Count)
                                {
                                    AryLstofCombination.RemoveAt(x);
                                    NextCombination = false;
                                }
                                else
                                {
                                    AryLstofCombination.RemoveAt(y);
                                    y--;
                                }
                            }

                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message);
                        }
                        NumberOfRepeat++;
                    }




                    //display the total matches and the repeats checked within this function
                    OnControlThread(displayActivity, delegate
                    {
                        try
                        {
                            displayActivity.Items[4].SubItems[1].Text = TotalMatch.ToString();
                            displayActivity.Items[5].SubItems[1].Text = NumberOfRepeat.ToString();
                        }
                        catch
                        {
                            displayActivity.Items[4].SubItems.Add(TotalMatch.ToString());
                            displayActivity.Items[5].SubItems.Add(NumberOfRepeat.ToString());
                        }
                    });
                }
                //incement forwards to next combination
                if (NextCombination == true)
                {
                    x++;
                }
                else
                {
                    NextCombination = true;
                }
            }
            OnControlThread(displayActivity, delegate { displayActivity.Items.Add("Made it to the end"); });

        }


        //filters invalid sizes
        public void FilterInvalidSizes(long MaxSize, long MinSize)
        {
            // Removes every combination whose size falls outside MinSize to MaxSize, both bounds
            // inclusive. Stepping x back after each removal makes sure the shifted element still
            // gets checked.
            for (int x = 0; x < AryLstofCombination.Count; x++)
            {
                if (((Combination)AryLstofCombination[x]).ComboFileSize > MaxSize || ((Combination)AryLstofCombination[x]).ComboFileSize < MinSize)
                {
                    AryLstofCombination.RemoveAt(x);
                    x--;
                }
            }
        }
    }
}
