/*
 * Shows a window headed 关于 with one label that, once the window loads, holds the owning window's
 * title and, on a second line, the assembly version.
 */
using System;
using MeizuSDK.Presentation;
namespace Book
{
    class About : WindowBase
    {
        private HeadingBar hb = new HeadingBar();
        private Label lab_about = new Label();
        public About() : base()
        {
            this.hb.Location = new System.Drawing.Point(0, 0);
            this.hb.Text = "关于";
            this.Controls.Add(this.hb);

            this.lab_about.Location = new System.Drawing.Point(10, 50);
            this.lab_about.Width = this.Width - 20;
            this.lab_about.Height = 60;
            this.Controls.Add(this.lab_about);
        }

        /// <summary>
        /// 标题取自打开本窗口的主窗口
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lab_about.Text = this.Owner.Text + "\r\n版本：" + typeof(About).Assembly.GetName().Version;
        }
    }
}
