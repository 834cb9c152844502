/*
 * Builds the home screen: a search box with a search button, a category button, and buttons that
 * open the device file browser on the download folder and a tools page in the web browser.
 * Searching is gated by LicenseCheck and opens ListBook with a name filter. The category button
 * makes sure a category list is available before opening BookTypeList. The toolbar offers exit,
 * about and closing the input panel, and connecting USB exits the application at once.
 */
using System;
using MeizuSDK.Core;
using MeizuSDK.Presentation;
using System.IO;
using System.Diagnostics;
namespace Book
{
    internal class MainWindow : Form
    {
        private ToolBar toolbar = new ToolBar();
        Button btn_search = new Button();
        Button btn_list = new Button();
        Button btn_localfile = new Button();
        TextBox tb_search = new TextBox();
        Button btn_soft = new Button();
        public MainWindow()
        {
            // Subscribed in the constructor so a USB connection closes the app from the moment the
            // window exists.
            UsbConnection.StatusChanged += new EventHandler<UsbConnectionEventArgs>(this.UsbConnection_StatusChanged);

            this.Text = "恩恩书架";
            
            AnimationIn = MeizuSDK.Drawing.AnimationType.Up;
            string BackgroundFilePath = System.IO.Path.Combine(Application.StartupPath, "Background.png");
            // The background image is optional. Without the file, the form keeps its default look.
            if (File.Exists(BackgroundFilePath))
            {
                this.BackgroundImage = new System.Drawing.Bitmap(BackgroundFilePath);
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Controls are built on load, so widths such as this.Width - 60 use the form size at
            // that point.
            InitControls();

          
        }
        /// <summary>
        /// Инициализация элементов
        /// </summary>
        private void InitControls()
        {
            this.toolbar.SetTextButton(ToolBarButtonIndex.One, true, true, "退出");
            this.toolbar.SetTextButton(ToolBarButtonIndex.Three, true, true, "关闭输入法");
            this.toolbar.SetTextButton(ToolBarButtonIndex.Two, true, true, "关于");
            // All three toolbar buttons go to toolbar_ButtonClick below.
            this.toolbar.ButtonClick += new EventHandler<ToolBar.ButtonEventArgs>(toolbar_ButtonClick);
            this.Controls.Add(this.toolbar);

            this.tb_search.Location = new System.Drawing.Point(40, 170);
            this.tb_search.Tip = "我想看TXT电子书。。。";
            this.tb_search.Width = this.Width - 60;
            this.tb_search.SetSipMode(SipMode.WideChar);
            this.tb_search.LButtonDown +=new MouseEventHandler(tb_search_LButtonDown);

            this.btn_search.Location = new System.Drawing.Point(40, 220);
            this.btn_search.Width = 200;
            this.btn_search.Text = "搜索TXT书";
            this.btn_search.Click += new EventHandler(this.btn_search_Click);

            this.btn_list.Location = new System.Drawing.Point(260, 220);
            this.btn_list.Width = 200;
            this.btn_list.Text = "TXT书分类";
            this.btn_list.Click += new EventHandler(this.btn_list_Click);

            this.btn_localfile.Text = "本地下载";
            this.btn_localfile.Width = 200;
            this.btn_localfile.Location = new System.Drawing.Point(40, 310);
            this.btn_localfile.Click +=new EventHandler(btn_localfile_Click);
            this.Controls.Add(this.btn_localfile);

            this.btn_soft.Text = "必备工具";
            this.btn_soft.Width = 200;
            this.btn_soft.Location = new System.Drawing.Point(260, 310);
            this.btn_soft.Click += new EventHandler(btn_soft_Click);
            this.Controls.Add(this.btn_soft);
            
            this.Controls.Add(this.tb_search);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.btn_list);

            string BackgroundFilePath = System.IO.Path.Combine(Application.StartupPath, "Background.png");
            if (File.Exists(BackgroundFilePath))
            {
                this.BackgroundImage = new System.Drawing.Bitmap(BackgroundFilePath);
            }
        }

        /// <summary>
        /// Runs when the search box is tapped. If the input panel is already open, every input mode
        /// is allowed; otherwise only WideChar is.
        /// </summary>
        private void tb_search_LButtonDown(object sender, MouseEventArgs e)
        {
            if (SipHelper.IsSipOpen)
            {
                this.tb_search.SetSipMode(SipMode.WideChar | SipMode.LCD | SipMode.Pinyin | SipMode.Symbol | SipMode.Alphabet | SipMode.Recognizer | SipMode.Writing | SipMode.SimpleChar);
                return;
            }
            else
            {
                this.tb_search.SetSipMode(SipMode.WideChar);
            }
        }
        private void btn_localfile_Click(object sender, EventArgs e)
        {
            Process.Start(@"\Windows\filebrowser.exe",@"disk\Download");
        }
        private void btn_soft_Click(object sender, EventArgs e)
        {
            Process.Start(@"\Windows\WebBrowser.exe", @"http://book.bookshelf.example/tools.html");
        }

        private void btn_list_Click(object sender, EventArgs e)
        {
            // The category list is cached as BookType.xml beside the program. When the file is
            // missing, OperService is asked for it, and the list window opens only if
            // os.service.IsOK then reports success.
            if (!File.Exists(Application.StartupPath + "\\BookType.xml"))
            {
                WaitDialog.Begin(this);
                OperService os = new OperService();
                os.GetBookType(false);
                WaitDialog.End();
                if (!os.service.IsOK)
                {
                    return;
                }
            }
            BookTypeList bt = new BookTypeList();
            bt.ShowDialog();
        }
        /// <summary>
        /// 搜索书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_search_Click(object sender, EventArgs e)
        {
            // Closes the input panel before any dialog or message appears.
            SipHelper.CloseSip();
            // Without a valid license, both branches are skipped and the trial message below is
            // shown.
            if (LicenseCheck.Check())
            {
                if (!string.IsNullOrEmpty(this.tb_search.Text.Trim()))
                {
                    // The trimmed text is wrapped in a LIKE filter with single quotes doubled, so
                    // O'Neil becomes " bookname like '%O''Neil'". With only a leading %, it
                    // matches names ending in the text.
                    ListBook lb = new ListBook(" bookname like '%" + this.tb_search.Text.Trim().Replace("'", "''") + "'");
                    lb.ShowDialog(this);
                    return;
                }
                else
                {
                    MessageBox.Show("请输入要找的TXT书的名称！");
                    return;
                }
            }
            MessageBox.Show("您现在使用的是试用版，请购买正式版！");
        }
        private void escSipOpen()
        {
            // Focus moves to the search button before the panel closes. When the panel is already
            // shut, nothing happens.
            if (SipHelper.IsSipOpen)
            {
                this.btn_search.SetFocus(true);
                SipHelper.CloseSip();
            }
        }
        private void UsbConnection_StatusChanged(object sender, UsbConnectionEventArgs e)
        {
            // Any other USB status change is ignored.
            if (e.Status == UsbConnectionStatus.Connected)
            {
                this.AnimationOut = MeizuSDK.Drawing.AnimationType.Down;
                Application.Exit();
            }
        }
        /// <summary>
        /// Обработка щлчка по кнопке
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbar_ButtonClick(object sender, ToolBar.ButtonEventArgs e)
        {
            switch (e.Index)
            {
                case ToolBarButtonIndex.One:
                    //关Sip
                    escSipOpen();
                    // While PopMess has a wait dialog up (popshow true), the exit button asks
                    // nothing and does nothing. Otherwise it exits only after the user confirms
                    // with OK.
                    if (!popshow&&MessageBox.Show("是否要退出?", "警告", MessageBox.MessageBoxButtons.OKCancel) == MessageBox.DialogResult.OK)
                    {
                        this.AnimationOut = MeizuSDK.Drawing.AnimationType.Down;
                        Application.Exit();
                    }
                    break;
                case ToolBarButtonIndex.Three:
                    //关Sip
                    escSipOpen();
                    break;
                
                case ToolBarButtonIndex.Two:
                    About ab = new About();
                    ab.ShowDialog(this);
                    break;
             }
        }
        bool popshow;
        /// <summary>
        /// Each call flips popshow and starts or ends the wait dialog to match, so calls have to
        /// come in pairs.
        /// </summary>
        private void PopMess()
        {
            if (popshow)
            {///结束
                popshow = false;
                WaitDialog.End();
            }
            else
            {//开始
                popshow = true;
                WaitDialog.Begin(this);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Forces a collection and suppresses finalization before the base class releases its
            // resources.
            GC.Collect();
            GC.SuppressFinalize(this);
            base.Dispose(disposing);
        }
        protected override void OnMzCommand(uint wParam, uint lParam)
        {
            base.OnMzCommand(wParam, lParam);
        }
    }
}
