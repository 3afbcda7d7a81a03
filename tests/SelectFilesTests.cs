/*
 * Covers the Select Files tab and the four processing types, all driven through the window's
 * handlers. DropFive is the shared input for these tests and for FinalResultsTests; its five sizes
 * put some pairs inside the DVD range at 95 % and others outside it. The stats show sizes in KB as
 * bytes divided by 1000 and cut, and combinations in MB. Types 0 and 1 run on the worker and need
 * WaitForWorker, while types 2 and 3 have their results ready when the click returns.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiskOptimise.Tests
{
    public class SelectFilesTests
    {
        // On a 4.7 GB DVD at 95 %, a combination must hold 4,464,999,050 to 4,699,999,000 bytes.
        internal static void DropFive(Window w)
        {
            // Pairs in range are a+b = 4,600,000,000, c+d = 4,600,000,000 and a+d = 4,500,000,000.
            // b+c = 4,700,000,000 is just over. e.mkv is in no set that lands in range.
            w.Drop(w.MakeFile("a.iso", 3000000000), w.MakeFile("b.avi", 1600000000), w.MakeFile("c.mkv", 3100000000),
                w.MakeFile("d.mkv", 1500000000), w.MakeFile("e.mkv", 500000000));
        }

        [Fact]
        public void StartShowsTabsAndEmptyStats()
        {
            using (var w = new Window())
            {
                Assert.Equal(new[] { "Select Files", "Optimise", "Final Results", "Testing" },
                    w.Do(() => w.Get<TabControl>("OptimiseTabs").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
                Assert.Equal(new[] { "File Count: | 0", "Total Size: | 0KB", "Maximum Disks: | 0" }, w.Rows("FileStatsLV"));
                // These defaults are the disc and efficiency that the other tests' numbers assume.
                Assert.Equal("4.7 GB DVD", w.Do(() => w.Get<ComboBox>("DiscSizeCB").Text));
                Assert.Equal("95", w.Do(() => w.Get<TextBox>("EfficiencyTB").Text));
            }
        }

        [Fact]
        public void DropAddsFilesAndFoldersWithTheirSizes()
        {
            using (var w = new Window())
            {
                string file = w.MakeFile("a.bin", 2500999);
                w.MakeFile(Path.Combine("folder", "x.bin"), 1000000);
                w.MakeFile(Path.Combine("folder", "sub", "y.bin"), 500000);
                string folder = Path.Combine(w.Dir, "folder");

                w.Drop(file, folder);

                // 2,500,999 bytes shows as 2500 KB. The folder sums both nested files to 1,500,000
                // and leaves the extension cell empty.
                Assert.Equal(new[] { "a.bin | 2500 KB | .bin | " + file, "folder" + Path.DirectorySeparatorChar + " | 1500 KB |  | " + folder },
                    w.Rows("FileInfoLV"));
                // Image index 1 marks a file, and 0 marks a folder.
                Assert.Equal(new[] { 1, 0 }, w.Do(() => w.Get<ListView>("FileInfoLV").Items.Cast<ListViewItem>().Select(i => i.ImageIndex).ToArray()));
                // The total of 2,500,999 + 1,500,000 = 4,000,999 shows as 4000KB, far below one
                // DVD at 95 %, so 0 disks.
                Assert.Equal(new[] { "File Count: | 2", "Total Size: | 4000KB", "Maximum Disks: | 0" }, w.Rows("FileStatsLV"));
            }
        }

        [Fact]
        public void DeleteRemovesSelectedRowsOrAllAfterYes()
        {
            using (var w = new Window())
            {
                w.Drop(w.MakeFile("a.bin", 1000), w.MakeFile("b.bin", 2000), w.MakeFile("c.bin", 3000));

                w.Do(() => { w.Get<ListView>("FileInfoLV").Items[1].Selected = true; });
                // With a row selected, only that row goes; the total of 1000 + 3000 = 4000 bytes
                // shows as 4KB.
                w.Click("DeleteSelB_Click");
                Assert.Equal(new[] { "a.bin", "c.bin" }, w.Rows("FileInfoLV").Select(r => r.Split(' ')[0]).ToArray());
                Assert.Equal("Total Size: | 4KB", w.Rows("FileStatsLV")[1]);

                w.Do(() => { w.Get<ListView>("FileInfoLV").SelectedItems.Clear(); });
                // With nothing selected, the button asks to delete everything; Window answers Yes
                // and the list empties.
                w.Click("DeleteSelB_Click");
                Assert.Empty(w.Rows("FileInfoLV"));
                Assert.Equal("File Count: | 0", w.Rows("FileStatsLV")[0]);
                Assert.StartsWith("Delete All Files:", Assert.Single(w.Boxes));
            }
        }

        [Fact]
        public void DiscSizeRecomputesMaximumDisks()
        {
            using (var w = new Window())
            {
                w.Drop(w.MakeFile("a.bin", 5000000000), w.MakeFile("b.bin", 5000000000));
                // 10,000,000,000 bytes over about 4,465,000,000 per disc (95 % of a DVD) is 2.24,
                // cut to 2.
                Assert.Equal("Maximum Disks: | 2", w.Rows("FileStatsLV")[2]);

                w.Do(() => { w.Get<ComboBox>("DiscSizeCB").SelectedIndex = 1; });
                // Disc size index 1 gives 15 for the same total.
                Assert.Equal("Maximum Disks: | 15", w.Rows("FileStatsLV")[2]);
            }
        }

        [Fact]
        public void EfficiencyTakesWholeNumbersFrom1To99()
        {
            using (var w = new Window())
            {
                w.Drop(w.MakeFile("a.bin", 5000000000), w.MakeFile("b.bin", 5000000000));

                w.Type("EfficiencyTB", "50");
                // At 50 % a disc takes about 2,350,000,000, so 10,000,000,000 gives 4.26, cut to
                // 4.
                Assert.Equal("Maximum Disks: | 4", w.Rows("FileStatsLV")[2]);
                Assert.Empty(w.Boxes);

                // A non-number and 100 each raise a Numerical Error box and leave 50 in force, as
                // the unchanged disk count shows.
                w.Type("EfficiencyTB", "abc");
                w.Type("EfficiencyTB", "100");
                Assert.Equal(2, w.Boxes.Count(b => b.StartsWith("Numerical Error:")));
                Assert.Equal("Maximum Disks: | 4", w.Rows("FileStatsLV")[2]);
            }
        }

        [Fact]
        public void OptimiseNeedsFilesAndAProcessingType()
        {
            using (var w = new Window())
            {
                // Pressing Optimise with no files, and then with files but no type, each raises
                // its own box.
                w.Click("OptimiseB_Click");
                w.Drop(w.MakeFile("a.bin", 1000));
                w.Click("OptimiseB_Click");
                // The empty efficiency leads to two Numerical Error boxes across the typing and
                // the Optimise press.
                w.Type("EfficiencyTB", "");
                w.StartOptimise(2);

                Assert.Equal(new[] { "Files Not Present", "Processing Type Not Selected", "Numerical Error", "Numerical Error" }, w.Boxes.Select(b => b.Split(':')[0]).ToArray());
                // The type box turns yellow, the file list is left as it was and Optimise stays
                // enabled.
                Assert.Equal(Color.Yellow, w.Do(() => w.Get<ComboBox>("ProcessingTypeCB").BackColor));
                Assert.Single(w.Rows("FileInfoLV"));
                Assert.True(w.Do(() => w.Get<Button>("OptimiseB").Enabled));
            }
        }

        [Fact]
        public void CompleteOptimisationKeepsTheLargerOfOverlappingSets()
        {
            using (var w = new Window())
            {
                DropFive(w);
                // Of the in-range pairs, a+d overlaps both others and is smaller, so only a+b and
                // c+d remain.
                w.StartOptimise(0);
                w.WaitForWorker();

                Assert.Equal(new[] { "Size: 4600 MB Efficiency: 97 %: a.iso, b.avi", "Size: 4600 MB Efficiency: 97 %: c.mkv, d.mkv" }, w.Combos());
                Assert.Equal("Made it to the end", w.Rows("OptimisationLV").Last());
                // The window switches to Final Results once the run ends.
                Assert.Equal("Final Results", w.Do(() => w.Get<TabControl>("OptimiseTabs").SelectedTab.Text));
            }
        }

        [Fact]
        public void PartialOptimisationMovesPlacedFilesToUsed()
        {
            using (var w = new Window())
            {
                DropFive(w);
                w.StartOptimise(1);
                w.WaitForWorker();

                Assert.Equal(new[] { "Size: 4600 MB Efficiency: 97 %: a.iso, b.avi", "Size: 4600 MB Efficiency: 97 %: c.mkv, d.mkv" }, w.Combos());
                // Placed files move to FileUsedLV, and e.mkv, being in no set, stays in
                // FileNotUsedLV.
                Assert.Equal(new[] { "a.iso", "b.avi", "c.mkv", "d.mkv" }, w.Rows("FileUsedLV").OrderBy(r => r));
                Assert.Equal(new[] { "e.mkv" }, w.Rows("FileNotUsedLV"));
            }
        }

        [Fact]
        public void FewestDisksPacksOnlyFilledDisks()
        {
            using (var w = new Window())
            {
                DropFive(w);
                // Fewest disks (type 2) finishes within the click, so no wait is needed.
                w.StartOptimise(2);

                // Only c+d is placed, though a+b would also fill a disc.
                Assert.Equal(new[] { "Size: 4600 MB Efficiency: 97 %: c.mkv, d.mkv" }, w.Combos());
                // AllocatedList ends up holding the files left off every disc.
                Assert.Equal(new[] { "a.iso", "b.avi", "e.mkv" },
                    w.Get<Combinations>("CombinationStore").AllocatedList.AryLstOfFileData.Cast<FileData>().Select(f => f.FileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void MostDisksPacksMaximumDisksCombinations()
        {
            using (var w = new Window())
            {
                DropFive(w);
                w.StartOptimise(3);

                Assert.Equal(new[] { "Size: 4600 MB Efficiency: 97 %: a.iso, b.avi", "Size: 4600 MB Efficiency: 97 %: c.mkv, d.mkv" }, w.Combos());
                // Most disks (type 3) places both full pairs, leaving only e.mkv in AllocatedList.
                Assert.Equal("e.mkv", ((FileData)Assert.Single(w.Get<Combinations>("CombinationStore").AllocatedList.AryLstOfFileData)).FileName);
            }
        }
    }
}
