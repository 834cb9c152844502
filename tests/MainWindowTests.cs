/*
 * Checks MainWindow from start to exit through Ui: its controls, the search gated by LicenseCheck,
 * the phone programs it launches as recorded in the call log, the About window, the exit
 * confirmation and closing on a USB connection. Tests that need the whole program's message loop
 * start Program.Main inside Ui.Answer and act on the main window from its callback.
 * LicenseCheck.Paid is static, shared state, so it is reset in finally and later tests see an
 * unpaid store.
 */
using System;
using System.Linq;
using System.Reflection;
using MeizuSDK.Core;
using Xunit;

namespace Book.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsSearchBoxButtonsAndToolbar()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                Assert.Single(main.Controls.OfType<MeizuSDK.Presentation.TextBox>());
                // Ui.Buttons lists only the window's own MeizuSDK buttons, in order, so the
                // toolbar's buttons are not part of this list.
                Assert.Equal(new[] { "本地下载", "必备工具", "搜索TXT书", "TXT书分类" }, Ui.Buttons(main));
                // Subset is used because the window holds other texts too; the three toolbar
                // labels only have to be among them.
                Assert.Subset(Ui.Texts(main).ToHashSet(), new[] { "退出", "关于", "关闭输入法" }.ToHashSet());
            }
        }

        [Fact]
        public void SearchStaysBehindTheStoreCheck()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                // With Paid at its default of false, the search only warns.
                Assert.Equal("您现在使用的是试用版，请购买正式版！", Ui.Message(() => Ui.Click(main, "搜索TXT书")));
                LicenseCheck.Paid = true;
                try
                {
                    // Once the store check passes, an empty box is refused before any search.
                    Assert.Equal("请输入要找的TXT书的名称！", Ui.Message(() => Ui.Click(main, "搜索TXT书")));
                    // "传" is expected to match only 水浒传, so the result list has one button.
                    main.Controls.OfType<MeizuSDK.Presentation.TextBox>().Single().Text = "传";
                    string[] found = null;
                    Ui.Answer(() => Ui.Click(main, "搜索TXT书"), list => found = Ui.Buttons(list));
                    Assert.Equal(new[] { "水浒传" }, found);
                }
                finally
                {
                    LicenseCheck.Paid = false;
                }
            }
        }

        [Fact]
        public void LocalDownloadsAndToolsStartThePhonesPrograms()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                // Mono parses the argument string as a shell does: the backslash of disk\Download doesn't reach the script.
                Assert.StartsWith("filebrowser.exe disk", Ui.NextCall(() => Ui.Click(main, "本地下载")));
                Assert.Equal("WebBrowser.exe http://book.bookshelf.example/tools.html", Ui.NextCall(() => Ui.Click(main, "必备工具")));
            }
        }

        [Fact]
        public void AboutShowsTitleAndVersionAndBackClosesIt()
        {
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                string[] texts = null;
                bool closed = false;
                Ui.Answer(() => Ui.Click(main, "关于"), about =>
                {
                    texts = Ui.Texts(about);
                    Ui.Click(about, "返回");
                    // This is read inside the callback, right after the click, so it reflects the
                    // 返回 click rather than Answer's own Close.
                    closed = !about.Visible;
                });
                // The first line is the main window's title, which About reads through its Owner.
                Assert.Contains("恩恩书架\r\n版本：1.0.0.0", texts);
                Assert.True(closed);
            }
        }

        [Fact]
        public void ExitAsksAndOnlyOkEndsTheProgram()
        {
            string asked = null;
            bool keptOnCancel = false, endedOnOk = false;
            // Program.Main blocks in Application.Run, so the checks run from Answer's timer
            // against the main window it opens.
            Ui.Answer(Program.Main, main =>
            {
                // The first prompt is answered 取消 and must leave the window up; the second is
                // answered with the default 确定.
                asked = Ui.Message(() => Ui.Click(main, "退出"), "取消");
                keptOnCancel = main.Visible;
                Ui.Message(() => Ui.Click(main, "退出"));
                endedOnOk = !main.Visible;
            });
            Assert.Equal("是否要退出?", asked);
            Assert.True(keptOnCancel);
            Assert.True(endedOnOk);
        }

        [Fact]
        public void UsbConnectedEndsTheProgram()
        {
            // The event has no public raiser, so its backing delegate is read by reflection and
            // invoked as a plugged-in cable would. If nothing subscribed, the delegate is null and
            // the invocation throws.
            FieldInfo statusChanged = typeof(UsbConnection).GetField("StatusChanged", BindingFlags.Static | BindingFlags.NonPublic);
            bool open = true;
            Ui.Answer(Program.Main, main =>
            {
                ((EventHandler<UsbConnectionEventArgs>)statusChanged.GetValue(null))(null, new UsbConnectionEventArgs(UsbConnectionStatus.Connected));
                // This is read right after raising the event, so the window must have closed
                // within the handler.
                open = main.Visible;
            });
            Assert.False(open);
        }
    }
}
