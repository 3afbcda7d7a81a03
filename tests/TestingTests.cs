/*
 * Checks the Testing tab, where named items of a typed size are added without real files behind
 * them. Each item appears both in ObjectAdderLV and in the main file list, with TEST where a real
 * file would show its extension and path, and counts toward the file stats.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiskOptimise.Tests
{
    public class TestingTests
    {
        [Fact]
        public void AddJoinsTheFilesAndANonNumberSizeIsAnError()
        {
            using (var w = new Window())
            {
                // With no size typed, Add raises a Size Value Error and adds nothing.
                w.Click("TestAddB_Click");
                Assert.StartsWith("Size Value Error:", Assert.Single(w.Boxes));
                Assert.Empty(w.Rows("ObjectAdderLV"));
                // A non-number raises the same error as soon as it is typed and turns the box
                // yellow.
                w.Type("ObjSizeTB", "x");
                Assert.Equal(2, w.Boxes.Count(b => b.StartsWith("Size Value Error:")));
                Assert.Equal(Color.Yellow, w.Do(() => w.Get<TextBox>("ObjSizeTB").BackColor));

                w.AddTest("t1", 3000000000);
                // The size shows in KB as bytes divided by 1000, and the third cell reads 1 for
                // this first item.
                Assert.Equal(new[] { "t1 | 3000000 KB | 1 | TEST" }, w.Rows("ObjectAdderLV"));
                Assert.Equal(new[] { "t1 | 3000000 KB | TEST | TEST" }, w.Rows("FileInfoLV"));
                // 3,000,000,000 bytes is under one DVD at 95 %, so 0 disks.
                Assert.Equal(new[] { "File Count: | 1", "Total Size: | 3000000KB", "Maximum Disks: | 0" }, w.Rows("FileStatsLV"));
            }
        }

        [Fact]
        public void RemoveTakesOnlyTheSelectedTestItemOut()
        {
            using (var w = new Window())
            {
                w.Drop(w.MakeFile("a.bin", 1000000));
                w.AddTest("t1", 3000000000);
                w.AddTest("t2", 2000000000);
                w.Do(() =>
                {
                    w.Get<TabControl>("OptimiseTabs").SelectTab(w.Get<TabPage>("TestingTab"));
                    w.Get<ListView>("ObjectAdderLV").Items[0].Selected = true;
                });
                w.Click("TestDelB_Click");

                // t1 leaves both lists, while the dropped a.bin stays.
                Assert.Equal(new[] { "t2" }, w.Rows("ObjectAdderLV").Select(r => r.Split(' ')[0]));
                Assert.Equal(new[] { "a.bin", "t2" }, w.Rows("FileInfoLV").Select(r => r.Split(' ')[0]));
                // 1,000,000 + 2,000,000,000 = 2,001,000,000 bytes shows as 2001000KB.
                Assert.Equal("Total Size: | 2001000KB", w.Rows("FileStatsLV")[1]);
            }
        }
    }
}
