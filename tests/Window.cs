using System;
using System.Collections.Generic;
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
    /// are recorded as "caption: text" and answered Yes or OK.
    /// </summary>
    class Window : IDisposable
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        public DVDOptimise Form;
        public List<string> Boxes = new List<string>();
        Thread loop;

        public Window()
        {
            loop = new Thread(() => typeof(Program).GetMethod("Main", Any).Invoke(null, null));
            loop.SetApartmentState(ApartmentState.STA);
            loop.Start();
            while (Form == null || !Form.IsHandleCreated)
            {
                Thread.Sleep(50);
                Form = Application.OpenForms.OfType<DVDOptimise>().FirstOrDefault();
            }
            Do(() =>
            {
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        Boxes.Add(box.Text + ": " + Field(box, "msgbox_text"));
                        box.DialogResult = (MessageBoxButtons)Field(box, "msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
                    }
                };
                answer.Start();
            });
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

        public void Dispose()
        {
            Do(() => Form.Close());
            loop.Join();
        }
    }
}
