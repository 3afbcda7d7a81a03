/*
 * Runs processing type 0 on a set of items that keeps the worker busy far longer than a test. It
 * then checks what the window shows while the run goes on, what Show Current Combos shows mid-run,
 * and what Cancel leaves behind. Each test cancels and waits for the worker before the window is
 * disposed.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DiskOptimise.Tests
{
    public class OptimiseTests
    {
        /// <summary>
        /// A complete optimisation on a DVD at 99 % that would take far longer than a test to
        /// finish: only the two big items together fill a disc, and the first branches reach them.
        /// </summary>
        static void StartLongRun(Window w)
        {
            // Fourteen items near 300,000,000 bytes, each a little different, sum to
            // 4,200,000,091, which is under 99 % of a DVD. This leaves the search many branches to
            // try.
            for (int i = 0; i < 14; i++)
                w.AddTest("s" + i, 300000000 + i);
            // big1 + big2 = 4,660,000,001 bytes, shown as 4660 MB. One big item with seven small
            // ones makes about 4.43e9 (too little), and with eight about 4.73e9 (too much).
            w.AddTest("big1", 2330000000);
            w.AddTest("big2", 2330000001);
            w.Type("EfficiencyTB", "99");
            w.StartOptimise(0);
            // Gives the worker time to start and reach big1 + big2 before the checks.
            Thread.Sleep(1500);
        }

        [Fact]
        public void WorkerRunShowsProgressWhileTheWindowWorks()
        {
            using (var w = new Window())
            {
                StartLongRun(w);

                Assert.True(w.Do(() => w.Get<System.ComponentModel.BackgroundWorker>("OptimWorker").IsBusy));
                Assert.True(w.Do(() => w.Get<ProgressBar>("TotalProgressPB").Value) > 0);
                string time = w.Do(() => w.Get<TextBox>("OptTimeTB").Text);
                // The second cell of the first OptimisationLV row is read as a running count that
                // must grow.
                long branches = long.Parse(w.Rows("OptimisationLV")[0].Split('|')[1]);
                Thread.Sleep(1100);
                // About 2.6 s after the start, the elapsed time reads 0H0M followed by one to nine
                // seconds.
                Assert.Matches(@"^0H0M[1-9]S$", w.Do(() => w.Get<TextBox>("OptTimeTB").Text));
                Assert.NotEqual(time, w.Do(() => w.Get<TextBox>("OptTimeTB").Text));
                Assert.True(long.Parse(w.Rows("OptimisationLV")[0].Split('|')[1]) > branches);
                // Cancel and wait, so the run has ended before the window is disposed.
                w.Click("CancelOptB_Click");
                w.WaitForWorker();
            }
        }

        [Fact]
        public void ShowCurrentCombosShowsWhatIsFoundSoFar()
        {
            using (var w = new Window())
            {
                StartLongRun(w);

                w.Click("ShowComboB_Click");
                Assert.Equal("Final Results", w.Do(() => w.Get<TabControl>("OptimiseTabs").SelectedTab.Text));
                // Sets found so far show while the worker is still busy, as the next line checks.
                Assert.Contains("Size: 4660 MB Efficiency: 99 %: big1, big2", w.Combos());
                Assert.True(w.Do(() => w.Get<System.ComponentModel.BackgroundWorker>("OptimWorker").IsBusy));
                w.Click("CancelOptB_Click");
                w.WaitForWorker();
            }
        }

        [Fact]
        public void CancelStopsTheRunAndShowsWhatItFound()
        {
            using (var w = new Window())
            {
                StartLongRun(w);

                var stop = System.Diagnostics.Stopwatch.StartNew();
                w.Click("CancelOptB_Click");
                w.WaitForWorker();

                // Cancel must end the run within three seconds of the click.
                Assert.True(stop.ElapsedMilliseconds < 3000);
                // Distinct is used because the same set may be listed more than once; no other set
                // may appear.
                Assert.Equal("Size: 4660 MB Efficiency: 99 %: big1, big2", w.Combos().Distinct().Single());
                Assert.Equal("Final Results", w.Do(() => w.Get<TabControl>("OptimiseTabs").SelectedTab.Text));
                Assert.True(w.Do(() => w.Get<Button>("OptimiseB").Enabled));
            }
        }
    }
}
