using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Book.Tests
{
    /// <summary>Reads and answers the program's windows as a person would.</summary>
    static class Ui
    {
        public const string CallLog = "/Windows/calls.log";

        /// <summary>Runs open; the newest window that it opens (modal) is handed to answer, then closed if still open.</summary>
        public static void Answer(Action open, Action<Form> answer)
        {
            Form[] known = Application.OpenForms.Cast<Form>().ToArray();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form window = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !known.Contains(f));
                    if (window != null)
                    {
                        timer.Stop();
                        answer(window);
                        if (window.Visible)
                        {
                            window.Close();
                        }
                    }
                };
                timer.Start();
                open();
            }
        }

        /// <summary>The text of the message that open shows, answered with the given button.</summary>
        public static string Message(Action open, string button = "确定")
        {
            string text = null;
            Answer(open, box => { text = box.Controls.OfType<Label>().First().Text; Click(box, button); });
            return text;
        }

        public static void Click(Control root, string text)
        {
            All(root).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        /// <summary>The texts of the window's own buttons (not its toolbar's).</summary>
        public static string[] Buttons(Form window)
        {
            return window.Controls.OfType<MeizuSDK.Presentation.Button>().Select(b => b.Text).ToArray();
        }

        public static string[] Texts(Control root)
        {
            return All(root).Select(c => c.Text).ToArray();
        }

        private static Control[] All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        /// <summary>The line that act adds to the log of the phone's programs.</summary>
        public static string NextCall(Action act)
        {
            int before = File.Exists(CallLog) ? File.ReadAllLines(CallLog).Length : 0;
            act();
            for (int i = 0; i < 100 && (!File.Exists(CallLog) || File.ReadAllLines(CallLog).Length == before); i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllLines(CallLog).Skip(before).FirstOrDefault();
        }
    }
}
