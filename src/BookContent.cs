/*
 * Shows one book fetched from the server by BookID and lets the user hand its file to the device
 * download manager. OnLoad fetches the record once and keeps it in the book field, then fills the
 * heading, size label and text box. The download button needs that record to build the file name,
 * so it does nothing if loading failed. BookID must be set before the window loads, because OnLoad
 * reads it and a value of 0 skips the fetch.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using MeizuSDK.Presentation;
using MeizuSDK.Core;
namespace Book
{
    class BookContent:WindowBase
    {
        /// <summary>
        /// Zero means no book. The caller sets this before showing the window.
        /// </summary>
        public int BookID = 0;
        private Book.SOLRALIX.Server.Book book;
        private HeadingBar hb = new HeadingBar();
        public MultilineTextBox tb_content = new MultilineTextBox();
        private Label lab_size = new Label();
        public BookContent() : base()
        {
            this.hb.Location = new System.Drawing.Point(0, 0);
            this.Controls.Add(this.hb);

            this.lab_size.Location = new System.Drawing.Point(10, 35);
            this.lab_size.Text = "文件大小：";
            this.lab_size.Width = 260;
            this.Controls.Add(this.lab_size);

            this.tb_content.Location = new System.Drawing.Point(10, 95);
            this.tb_content.Width = this.Width - 20;
            this.tb_content.Height = this.Height - 200;
            this.tb_content.SetSipMode(SipMode.WideChar | SipMode.LCD | SipMode.Pinyin | SipMode.Symbol | SipMode.Alphabet | SipMode.Recognizer | SipMode.Writing | SipMode.SimpleChar);
            this.Controls.Add(this.tb_content);  
           
            this.toolbar.SetTextButton(ToolBarButtonIndex.Three, true, true, "关闭输入法");
            this.toolbar.SetTextButton(ToolBarButtonIndex.Two, true, true, "下载");
        }

        protected override void OnLoad(EventArgs e)
        {
            // Base OnLoad adds the toolbar and wires toolbar_ButtonClick, so the back button works
            // even if the fetch below fails.
            base.OnLoad(e);
            if (BookID != 0)
            {
                WaitDialog.Begin(this);
                OperService os = new OperService();

                try
                {
                    book = os.GetBook(BookID);
                }
                catch (Exception ep)
                {
                    // Ends the wait dialog before showing the error and returning, so the dialog
                    // is not left open.
                    WaitDialog.End();
                    MessageBox.Show(ep.Message);
                    return;
                }
                if (book == null)
                {
                    MessageBox.Show("服务器中没有此书！");
                }
                else
                {
                    this.hb.Text = book.BookName;
                    this.lab_size.Text += book.BookSize;
                    // Turns <br> and <br/> tags in any letter case into line breaks. For example,
                    // "a<BR/>b" becomes "a", CRLF, "b".
                    this.tb_content.Text =Regex.Replace(book.BookNote, "<br/?>", "\r\n", RegexOptions.IgnoreCase);
                }
                WaitDialog.End();
            }
        }
        protected override void toolbar_ButtonClick(object sender, ToolBar.ButtonEventArgs e)
        {
            base.toolbar_ButtonClick(sender, e);
            switch (e.Index)
            {
                case ToolBarButtonIndex.Three:
                    SipHelper.CloseSip();
                    break;
                case ToolBarButtonIndex.Two:
                    WaitDialog.Begin(this);
                    OperService os = new OperService();
                    // A null path becomes empty, which skips the download. The host name in the
                    // path is then swapped for the download host.
                    string downPath = (os.GetBookDownPath(BookID) ?? "").ToLower().Replace("book.bookshelf.example", "down.bookshelf.example");
                    if (book != null && !string.IsNullOrEmpty(downPath))
                    {
                        // Takes the last dot and the three characters after it, appended to the
                        // book name for the saved file. For example, ".../x/abc.txt" gives ".txt".
                        string extension = downPath.Substring(downPath.LastIndexOf("."), 4);
                        string args = "-n " + downPath + " -f \"" + book.BookName + extension + "\"";
                        // Over GPRS the link is dialled first. If dialling fails, the download is
                        // not started.
                        if (Networking.Status == NetworkingStatus.Gprs)
                        {
                            if (!Networking.GprsConnect())
                            {
                                WaitDialog.End();
                                MessageBox.Show("网络连接失败，无法下载！请重试！");
                                return;
                            }
                        }
                        WaitDialog.End();
                        Process.Start("\\Windows\\DownloadMgr.exe", args);
                    }
                    else
                    {
                        WaitDialog.End();
                    }
                    break;
            }

        }


    }
}
