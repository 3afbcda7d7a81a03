/*
 * Checks the Final Results tab: the combination tree, its stats list, and the copy, delete, save
 * and load handlers. Most tests start from Packed, which drops five files and runs processing type
 * 3, then read the tree with no wait for the worker. Select and Files both index the InfoTV tree
 * by combination and file. Files turns a combination's file nodes back into paths under the
 * window's folder, so clipboard, disk and saved-file contents can be compared with the tree.
 * Message boxes are checked through the captions Window records as it answers them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiskOptimise.Tests
{
    public class FinalResultsTests
    {
        /// <summary>Five dropped files packed onto two DVDs: {a.iso, b.avi} and {c.mkv, d.mkv}.</summary>
        static Window Packed()
        {
            var w = new Window();
            SelectFilesTests.DropFive(w);
            // Type 3 packs as many discs as it can, and its combinations are already in the tree
            // when the click returns, so callers read them at once.
            w.StartOptimise(3);
            return w;
        }

        /// <summary>
        /// A negative file index selects the combination node itself, as the delete test needs;
        /// otherwise the file node at that index under it is selected.
        /// </summary>
        static void Select(Window w, int combination, int file)
        {
            w.Do(() =>
            {
                TreeNode node = w.Get<TreeView>("InfoTV").Nodes[combination];
                w.Get<TreeView>("InfoTV").SelectedNode = file < 0 ? node : node.Nodes[file];
            });
        }

        static string[] Files(Window w, int combination)
        {
            // File nodes hold bare names, so each is joined to the window's folder to give the
            // path that the clipboard, the disk and the saved file hold.
            return w.Do(() => w.Get<TreeView>("InfoTV").Nodes[combination].Nodes.Cast<TreeNode>().Select(n => Path.Combine(w.Dir, n.Text)).ToArray());
        }

        [Fact]
        public void ResultsShowEachCombinationWithItsFilesAndStats()
        {
            using (var w = new Window())
            {
                SelectFilesTests.DropFive(w);
                // Partial processing (type 1) runs on the worker, so the test waits before reading
                // the tree.
                w.StartOptimise(1);
                w.WaitForWorker();

                TreeNode[] nodes = w.Do(() => w.Get<TreeView>("InfoTV").Nodes.Cast<TreeNode>().ToArray());
                // Each set is 4,600,000,000 bytes, shown as 4600 MB, and both reach 97 % of a DVD.
                Assert.Equal(new[] { "Combination 0. Size: 4600 MB Efficiency: 97 %", "Combination 1. Size: 4600 MB Efficiency: 97 %" }, nodes.Select(n => n.Text));
                // Every file node carries the same Name as the combination node above it.
                Assert.All(nodes, n => Assert.All(n.Nodes.Cast<TreeNode>(), f => Assert.Equal(n.Name, f.Name)));
                string[] stats = w.Rows("ResultsFileStatsLV");
                Assert.Equal(new[] { "Maximum Disks: | 2", "Combinations Displayed: | 2", "Total Efficiency: | 94 %" }, stats.Take(3));
                // Time, total and rate change from run to run, so only their labels are compared;
                // the valid count is exact.
                Assert.Equal(new[] { "Optimisation Time:", "Total Combinations:", "Valid Combinations: | 2", "Average Combo/s:" },
                    stats.Skip(3).Select(r => r.StartsWith("Valid") ? r : r.Split('|')[0].Trim()));
            }
        }

        [Fact]
        public void CopyPutsTheSelectedCombinationOnTheClipboard()
        {
            using (var w = Packed())
            {
                // With nothing selected, this copy only raises the Combo Select box.
                w.Click("CopyComboB_Click");
                // Selecting a single file node is enough, because the copy takes that file's whole
                // combination.
                Select(w, 1, 0);
                w.Click("CopyComboB_Click");

                Assert.Equal(Files(w, 1), w.Do(() => Clipboard.GetFileDropList().Cast<string>().ToArray()));
                Assert.Equal(new[] { "Combo Select", "Clipboard Copy" }, w.Boxes.Select(b => b.Split(':')[0]));
            }
        }

        [Fact]
        public void DeleteRemovesTheCombinationAndItsFilesWhenAsked()
        {
            using (var w = Packed())
            {
                // The paths are read before the delete, since the node leaves the tree with it.
                string[] kept = Files(w, 0);
                Select(w, 0, -1);
                // With DeleteFilesCB unchecked, the combination leaves the tree, its files stay on
                // disk and no box is shown.
                w.Click("DeleteFilesB_Click");
                Assert.All(kept, f => Assert.True(File.Exists(f)));
                Assert.Single(w.Combos());

                string[] deleted = Files(w, 0);
                w.Do(() => { w.Get<CheckBox>("DeleteFilesCB").Checked = true; });
                Select(w, 0, -1);
                // When checked, the delete first asks through a Permanent Delete box, which Window
                // answers Yes, and then removes the files from disk.
                w.Click("DeleteFilesB_Click");
                Assert.All(deleted, f => Assert.False(File.Exists(f)));
                Assert.Empty(w.Combos());
                Assert.StartsWith("Permanent Delete:", Assert.Single(w.Boxes));
            }
        }

        [Fact]
        public void SaveWritesEveryCombinationEndingInAMarker()
        {
            using (var w = Packed())
            {
                string saved = Path.Combine(w.Dir, "combos.txt");
                w.Do(() => { w.Get<SaveFileDialog>("SaveCombo").FileName = saved; });
                // The FileOk handler is called directly, with the path already set on the dialog,
                // so no dialog opens.
                w.Call("SaveCombo_FileOK", w.Form, new CancelEventArgs());

                // Each combination's paths are followed by a //_// line, the last combination
                // included.
                var expected = new List<string>(Files(w, 0)) { "//_//" };
                expected.AddRange(Files(w, 1));
                expected.Add("//_//");
                Assert.Equal(expected, File.ReadAllLines(saved));
                Assert.StartsWith("Combination Saved:", Assert.Single(w.Boxes));
            }
        }

        [Fact]
        public void LoadInAFreshStartDropsCombinationsWithMissingPaths()
        {
            using (var w = new Window())
            {
                string folder = Path.GetDirectoryName(w.MakeFile(Path.Combine("folder", "x.bin"), 3000000000));
                string saved = Path.Combine(w.Dir, "combos.txt");
                // There are three groups. The folder plus a.bin make 3,000,000,000 + 1,600,000,000
                // = 4,600,000,000 bytes. gone.bin is never made, so the second group is rejected.
                // c.bin has no closing marker.
                File.WriteAllLines(saved, new[] { folder, w.MakeFile("a.bin", 1600000000), "//_//",
                    Path.Combine(w.Dir, "gone.bin"), w.MakeFile("b.bin", 4000000000), "//_//", w.MakeFile("c.bin", 1) });
                w.Do(() => { w.Get<OpenFileDialog>("LoadCombo").FileName = saved; });
                w.Call("LoadCombo_FileOk", w.Form, new CancelEventArgs());

                // Only the first group loads, at 4600 MB and 97 %, with the folder listed by its
                // name and a trailing separator.
                Assert.Equal(new[] { "Size: 4600 MB Efficiency: 97 %: a.bin, folder" + Path.DirectorySeparatorChar }, w.Combos());
                Assert.Equal("Combinations Displayed: | 1", w.Rows("ResultsFileStatsLV")[1]);
                // The error counts two combinations, so the unterminated c.bin line was not taken
                // as a third.
                Assert.Equal(new[] { "Combo Load: An error occured with 1 of the 2 combinations." }, w.Boxes);
            }
        }
    }
}
