using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DiskOptimise.Tests
{
    public class SelectFilesTests
    {
        [Fact]
        public void StartShowsTabsAndEmptyStats()
        {
            using (var w = new Window())
            {
                Assert.Equal(new[] { "Select Files", "Optimise", "Final Results", "Testing" },
                    w.Do(() => w.Get<TabControl>("OptimiseTabs").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray()));
                Assert.Equal(new[] { "File Count: | 0", "Total Size: | 0KB", "Maximum Disks: | 0" }, w.Rows("FileStatsLV"));
                Assert.Equal("4.7 GB DVD", w.Do(() => w.Get<ComboBox>("DiscSizeCB").Text));
                Assert.Equal("95", w.Do(() => w.Get<TextBox>("EfficiencyTB").Text));
            }
        }
    }
}
