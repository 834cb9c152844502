/*
 * Base for secondary windows: they slide in from the right, leave to the left, and get a toolbar
 * whose button One, labelled 返回, closes the window.
 */
using System;
using MeizuSDK.Presentation;
using MeizuSDK.Core;
namespace Book
{
    internal class WindowBase : Form
	{
        protected ToolBar toolbar = new ToolBar();
        public WindowBase()
        {
            this.AnimationIn = MeizuSDK.Drawing.AnimationType.Right;
            this.AnimationOut = MeizuSDK.Drawing.AnimationType.Left;
        }
        protected override void OnLoad(EventArgs e)
        {
            this.toolbar.SetTextButton(ToolBarButtonIndex.One, true, true,"返回");
            this.toolbar.ButtonClick += new EventHandler<ToolBar.ButtonEventArgs>(toolbar_ButtonClick);
            this.Controls.Add(this.toolbar);
            base.OnLoad(e);
        }
        /// <summary>
        /// Subclasses override this and call the base, so button One keeps closing the window.
        /// </summary>
        protected virtual void toolbar_ButtonClick(object sender, ToolBar.ButtonEventArgs e)
        {
            if (e.Index == ToolBarButtonIndex.One)
            {
                this.Close();
                return;
            }
            
        }
    }
}
