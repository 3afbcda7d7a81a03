using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DiskOptimise.Tests
{
    /// <summary>
    /// Starts the program through Program.Main on a thread of its own, so that the window runs its
    /// own message loop, and drives the window through its handlers on that thread. Message boxes
    /// are recorded as "caption: text" and answered Yes or OK. Every window runs on the same thread,
    /// one after another, since Mono posts a BackgroundWorker's completion to the first one.
    /// </summary>
    class Window : IDisposable
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        public DVDOptimise Form;
        public List<string> Boxes = new List<string>();
        /// <summary>A folder of this window's own for the files a test makes; removed on Dispose.</summary>
        public string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        static BlockingCollection<Window> starts = new BlockingCollection<Window>();
        static Thread loop;
        static HashSet<Form> seen = new HashSet<Form>();
        ManualResetEvent started = new ManualResetEvent(false);
        ManualResetEvent closed = new ManualResetEvent(false);
        System.Windows.Forms.Timer answer;

        public Window()
        {
            if (loop == null)
            {
                loop = new Thread(() =>
                {
                    foreach (Window w in starts.GetConsumingEnumerable())
                    {
                        Application.Idle += w.Started;
                        typeof(Program).GetMethod("Main", Any).Invoke(null, null);
                        w.closed.Set();
                    }
                });
                loop.IsBackground = true;
                loop.SetApartmentState(ApartmentState.STA);
                loop.Start();
            }
            starts.Add(this);
            started.WaitOne();
        }

        /// <summary>Runs on the window's thread once its message loop first waits.</summary>
        void Started(object sender, EventArgs e)
        {
            Application.Idle -= Started;
            Form = Application.OpenForms.OfType<DVDOptimise>().First();
            answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += delegate
            {
                // A box is answered on every tick until it is gone, since an answer given while
                // Mono is still showing it can be lost.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (seen.Add(box))
                        Boxes.Add(box.Text + ": " + Field(box, "msgbox_text"));
                    box.DialogResult = (MessageBoxButtons)Field(box, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                }
            };
            answer.Start();
            started.Set();
        }

        static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        public T Get<T>(string field) { return (T)Field(Form, field); }
        public void Do(Action a) { Form.Invoke(a); }
        public T Do<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void Call(string handler, params object[] args) { Do(() => { typeof(DVDOptimise).GetMethod(handler, Any).Invoke(Form, args); }); }
        public void Click(string handler) { Call(handler, Form, EventArgs.Empty); }

        /// <summary>Each row of a list view, its cells joined by " | ".</summary>
        public string[] Rows(string listView)
        {
            return Do(() => Get<ListView>(listView).Items.Cast<ListViewItem>()
                .Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
        }

        /// <summary>
        /// Each combination of the result tree as "its node text: its files", files sorted, the
        /// combinations sorted, since sets of equal size may come in either order.
        /// </summary>
        public string[] Combos()
        {
            return Do(() => Get<TreeView>("InfoTV").Nodes.Cast<TreeNode>()
                .Select(n => n.Text.Substring(n.Text.IndexOf(". ") + 2) + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(c => c.Text).OrderBy(t => t)))
                .OrderBy(t => t).ToArray());
        }

        /// <summary>Makes a file of the given size under Dir, sparse so that big sizes cost nothing.</summary>
        public string MakeFile(string name, long size)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var f = File.Create(path))
                f.SetLength(size);
            return path;
        }

        /// <summary>Drops paths on the file list, as a file manager's drag-and-drop does.</summary>
        public void Drop(params string[] paths)
        {
            var data = new DataObject(DataFormats.FileDrop, paths);
            Call("FileInfoLV_DragDrop", Get<ListView>("FileInfoLV"), new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        public void Type(string textBox, string text) { Do(() => { Get<TextBox>(textBox).Text = text; }); }

        public void AddTest(string name, long size)
        {
            Type("ObjNameTB", name);
            Type("ObjSizeTB", size.ToString());
            Click("TestAddB_Click");
        }

        /// <summary>Picks a processing type and presses Optimise.</summary>
        public void StartOptimise(int type)
        {
            Do(() => { Get<ComboBox>("ProcessingTypeCB").SelectedIndex = type; });
            Click("OptimiseB_Click");
        }

        /// <summary>Waits for the worker's run to end, and its results to be shown, up to a minute.</summary>
        public void WaitForWorker()
        {
            DateTime end = DateTime.Now.AddMinutes(1);
            while (Do(() => Get<BackgroundWorker>("OptimWorker").IsBusy) && DateTime.Now < end)
                Thread.Sleep(100);
        }

        public void Dispose()
        {
            Do(() => { answer.Dispose(); Form.Close(); });
            closed.WaitOne();
            if (Directory.Exists(Dir))
                Directory.Delete(Dir, true);
        }
    }
}
