/*
 * Tests the data classes mostly on their own: Combination sizing and sort order, ComboID overlap,
 * and Combinations' filter and partial search. Item, Combo and List build the inputs. Counters
 * supplies the four rows the search code writes its counts into. Sets turns a store into sorted
 * name lists, so results compare in any order. The first two tests go through the window for the
 * stats rules and DirectorySize.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiskOptimise.Tests
{
    /// <summary>The rules that the jobs rest on, through the classes that hold them.</summary>
    public class RulesTests
    {
        static FileData Item(long id, long size)
        {
            // Names are f plus the id, which Sets and the expected results rely on.
            return new FileData { FileID = id, FileName = "f" + id, FileSize = size };
        }

        static Combination Combo(params FileData[] items)
        {
            var combo = new Combination();
            combo.AryLstComboOfData.AddRange(items);
            // Size and count are set here, so Combo's results are ready to compare and sort.
            combo.CalculateCombinationSize();
            return combo;
        }

        static Files List(params FileData[] items)
        {
            var files = new Files();
            files.AryLstOfFileData.AddRange(items);
            return files;
        }

        /// <summary>The four counter rows that the window adds before a search.</summary>
        static ListView Counters()
        {
            var counters = new ListView();
            for (int i = 0; i < 4; i++)
                counters.Items.Add("");
            return counters;
        }

        static string[] Sets(Combinations store)
        {
            // Each set becomes its sorted names joined by spaces, and the sets are then sorted, so
            // results compare whatever order the search produced.
            return store.AryLstofCombination.Cast<Combination>()
                .Select(c => string.Join(" ", c.AryLstComboOfData.Cast<FileData>().Select(f => f.FileName).OrderBy(n => n)))
                .OrderBy(s => s).ToArray();
        }

        [Fact]
        public void StatsShowAtLeast1KBAndFallBackTo95Percent()
        {
            using (var w = new Window())
            {
                w.Drop(w.MakeFile("small.bin", 500));
                // 500 bytes would cut to 0 KB, but the stats show at least 1KB.
                Assert.Equal("Total Size: | 1KB", w.Rows("FileStatsLV")[1]);

                w.Drop(w.MakeFile("big.bin", 9000000000));
                // An efficiency of 0 is not applied. With disc size index 1, 9,000,000,500 bytes
                // give 13 disks at the 95 % fallback, in line with 10,000,000,000 giving 15 at 95
                // % in SelectFilesTests.
                w.Type("EfficiencyTB", "0");
                w.Do(() => { w.Get<ComboBox>("DiscSizeCB").SelectedIndex = 1; });
                Assert.Equal("Maximum Disks: | 13", w.Rows("FileStatsLV")[2]);
            }
        }

        [Fact]
        public void DirectorySizeAddsEveryFileInEveryNestedFolder()
        {
            using (var w = new Window())
            {
                w.MakeFile("r1", 1);
                w.MakeFile("r2", 2);
                w.MakeFile(Path.Combine("a", "x"), 10);
                w.MakeFile(Path.Combine("a", "y"), 20);
                w.MakeFile(Path.Combine("a", "deep", "z"), 100);
                w.MakeFile(Path.Combine("b", "v"), 1000);

                // 1 + 2 + 10 + 20 + 100 + 1000 = 1133, so root files, both subfolders and the
                // nested deep folder all count.
                Assert.Equal(1133, w.Form.DirectorySize(w.Dir));
            }
        }

        [Fact]
        public void CombinationSizesFileDataOrPlainSizes()
        {
            Combination items = Combo(Item(0, 3), Item(1, 4));
            Assert.Equal(7, items.ComboFileSize);
            Assert.Equal(2, items.ComboFileNum);

            var sizes = new Combination();
            // Plain long sizes add to the size but count as no files, so the size is 11 while the
            // count stays 0.
            sizes.AryLstComboOfData.Add(5L);
            sizes.AryLstComboOfData.Add(6L);
            Assert.True(sizes.CalculateCombinationSize());
            Assert.Equal(11, sizes.ComboFileSize);
            Assert.Equal(0, sizes.ComboFileNum);

            // An empty combination makes the sizing report false.
            Assert.False(new Combination().CalculateCombinationSize());

            // A set filled after it was made sorts by what it holds now.
            var late = new Combination();
            late.AryLstComboOfData.Add(Item(2, 9));
            var sorted = new System.Collections.ArrayList { late, Combo(Item(3, 5)) };
            // late's size was never calculated, yet it sorts after the 5-byte set because of its
            // 9-byte item. Sorting is ascending by what each set holds at that moment.
            sorted.Sort();
            Assert.Same(late, sorted[1]);
        }

        [Fact]
        public void ComboIDsOverlapOnlyWhenTheyShareAFile()
        {
            FileData a = Item(0, 1), b = Item(1, 1), c = Item(2, 1);
            Files all = List(a, b, c);
            var ab = new ComboID(all, Combo(a, b));

            // Both IDs are made against the same list. ab and bc share b, so they overlap; ab and
            // c share nothing.
            Assert.True(ab.CompareID(new ComboID(all, Combo(b, c))));
            Assert.False(ab.CompareID(new ComboID(all, Combo(c))));
        }

        // The searches' controls are made and used on the window's thread, as the program does.
        [Fact]
        public void FilterKeepsTheLargerOfOverlappingSetsThenTheOneWithMoreFiles()
        {
            using (var w = new Window())
            {
                // The store, progress bars and list views are built inside Do, so they belong to
                // the window's thread.
                string[] kept = w.Do(() =>
                {
                    FileData a = Item(0, 10), b = Item(1, 20), c = Item(2, 30), d = Item(3, 2), e = Item(4, 3), h = Item(5, 5), k = Item(6, 5);
                    var store = new Combinations(List(a, b, c, d, e, h, k), new ProgressBar(), new ProgressBar());
                    // Sizes are ab = 30, hk = 10, bc = 50 and deh = 10.
                    store.AryLstofCombination.AddRange(new[] { Combo(a, b), Combo(h, k), Combo(b, c), Combo(d, e, h) });
                    // ab and bc share b, and bc is larger. hk and deh share h at an equal size of
                    // 10, and deh has more files. So ab and hk go, leaving f1 f2 and f3 f4 f5.
                    store.FilterRepeatedCombinations(new BackgroundWorker(), Counters());
                    return Sets(store);
                });

                Assert.Equal(new[] { "f1 f2", "f3 f4 f5" }, kept);
            }
        }

        [Fact]
        public void PartialSearchNeverUsesAFileTwice()
        {
            using (var w = new Window())
            {
                string[] found = w.Do(() =>
                {
                    Files all = List(Item(0, 3), Item(1, 4), Item(2, 5), Item(3, 6));
                    var store = new Combinations(all, new ProgressBar(), new ProgressBar());
                    // Every file starts in UnUsedFiles, and the search moves the files it places
                    // to UsedFiles.
                    var pass = new PassClass { UsedFiles = new ListView(), UnUsedFiles = new ListView() };
                    foreach (FileData f in all.AryLstOfFileData)
                        pass.UnUsedFiles.Items.Add(f.FileName);
                    // Pairs that reach 9 or 10 are f0+f3 = 9, f1+f2 = 9 and f1+f3 = 10. Only f1 f3
                    // is kept, and each other pair shares a file with it.
                    store.ComboCreate(new System.Collections.ArrayList(all.AryLstOfFileData), 10, 9, Counters(), new BackgroundWorker(), pass);
                    return Sets(store).Concat(new[] {
                        "used: " + string.Join(" ", pass.UsedFiles.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n)),
                        "unused: " + string.Join(" ", pass.UnUsedFiles.Items.Cast<ListViewItem>().Select(i => i.Text)) }).ToArray();
                });

                // f0 and f2 stay unused, as 3 + 5 = 8 falls short of 9.
                Assert.Equal(new[] { "f1 f3", "used: f1 f3", "unused: f0 f2" }, found);
            }
        }
    }
}
