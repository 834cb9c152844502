// Stand-in for the phone's UI toolkit (MeizuSDK): its controls on Windows Forms, with only the
// members that src/ calls. There is no on-screen keyboard here.
using System;
using System.Drawing;
using WinForms = System.Windows.Forms;

namespace MeizuSDK.Presentation
{
    public class Button : WinForms.Button
    {
        public void SetFocus(bool focus)
        {
            if (focus)
            {
                this.Focus();
            }
        }
    }

    public class Label : WinForms.Label
    {
    }

    /// <summary>The title bar at the top of a window.</summary>
    public class HeadingBar : Label
    {
        public HeadingBar()
        {
            this.Size = new Size(480, 30);
            this.TextAlign = ContentAlignment.MiddleCenter;
        }
    }

    [Flags]
    public enum SipMode
    {
        WideChar = 1, LCD = 2, Pinyin = 4, Symbol = 8, Alphabet = 16, Recognizer = 32, Writing = 64, SimpleChar = 128
    }

    public static class SipHelper
    {
        public static bool IsSipOpen
        {
            // This stub always answers false, having no on-screen keyboard, whereas the phone
            // reports whether its keyboard is up.
            get { return false; }
        }

        public static void CloseSip()
        {
        }
    }

    public class MouseEventArgs : EventArgs
    {
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public class TextBox : WinForms.TextBox
    {
        /// <summary>The hint the phone shows in an empty box.</summary>
        public string Tip { get; set; }

        public event MouseEventHandler LButtonDown;

        /// <summary>Which on-screen keyboard the box opens; there is none here.</summary>
        public void SetSipMode(SipMode mode)
        {
        }

        protected override void OnMouseDown(WinForms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == WinForms.MouseButtons.Left && this.LButtonDown != null)
            {
                this.LButtonDown(this, new MouseEventArgs());
            }
        }
    }

    public class MultilineTextBox : TextBox
    {
        public MultilineTextBox()
        {
            this.Multiline = true;
            this.ScrollBars = WinForms.ScrollBars.Vertical;
        }
    }

    public enum ToolBarButtonIndex { One, Two, Three }

    /// <summary>The bar of three buttons at the bottom of a window.</summary>
    public class ToolBar : WinForms.Panel
    {
        private readonly WinForms.Button[] buttons = new WinForms.Button[3];

        public ToolBar()
        {
            this.Dock = WinForms.DockStyle.Bottom;
            this.Height = 60;
            for (int i = 0; i < buttons.Length; i++)
            {
                ButtonEventArgs args = new ButtonEventArgs((ToolBarButtonIndex)i);
                buttons[i] = new WinForms.Button { Visible = false, Bounds = new Rectangle(i * 156, 5, 156, 50) };
                buttons[i].Click += (sender, e) => this.ButtonClick?.Invoke(this, args);
                this.Controls.Add(buttons[i]);
            }
        }

        public event EventHandler<ButtonEventArgs> ButtonClick;

        public void SetTextButton(ToolBarButtonIndex index, bool visible, bool enabled, string text)
        {
            WinForms.Button button = buttons[(int)index];
            button.Visible = visible;
            button.Enabled = enabled;
            button.Text = text;
        }

        public class ButtonEventArgs : EventArgs
        {
            public ButtonEventArgs(ToolBarButtonIndex index)
            {
                this.Index = index;
            }

            public ToolBarButtonIndex Index { get; private set; }
        }
    }

    /// <summary>The phone's busy sign while the program waits for the service.</summary>
    public static class WaitDialog
    {
        /// <summary>
        /// Only the cursor changes and the owner is ignored; no busy window appears as it does on
        /// the phone.
        /// </summary>
        public static void Begin(WinForms.Form owner)
        {
            WinForms.Cursor.Current = WinForms.Cursors.WaitCursor;
        }

        public static void End()
        {
            WinForms.Cursor.Current = WinForms.Cursors.Default;
        }
    }

    /// <summary>The phone's message box: a small modal window with 确定 (and 取消).</summary>
    public static class MessageBox
    {
        public enum MessageBoxButtons { OK, OKCancel }

        public enum DialogResult { OK, Cancel }

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            using (WinForms.Form box = new WinForms.Form { Text = caption, Size = new Size(400, 200) })
            {
                box.Controls.Add(new WinForms.Label { Text = text, Bounds = new Rectangle(10, 10, 370, 80) });
                AddButton(box, "确定", WinForms.DialogResult.OK, 40);
                if (buttons == MessageBoxButtons.OKCancel)
                {
                    AddButton(box, "取消", WinForms.DialogResult.Cancel, 210);
                }
                return box.ShowDialog() == WinForms.DialogResult.OK ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        private static void AddButton(WinForms.Form box, string text, WinForms.DialogResult result, int left)
        {
            box.Controls.Add(new WinForms.Button { Text = text, DialogResult = result, Bounds = new Rectangle(left, 100, 140, 40) });
        }
    }
}
