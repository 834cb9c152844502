/*
 * Drives the book windows end to end through Ui, as a person would: fetching categories, listing a
 * category's books, showing a book and starting its download, and the messages for an empty list,
 * an unknown book and an unreachable service. Expected titles, sizes and download commands come
 * from the service's data, and the commands are read from the call log that Ui.NextCall watches.
 * The tests share BookType.xml and the BOOK_SERVICE_URL variable, and rely on Ui's assembly
 * attribute running tests one at a time.
 */
using System;
using System.IO;
using Xunit;

namespace Book.Tests
{
    public class CatalogueTests
    {
        private static readonly string BookTypeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BookType.xml");

        [Fact]
        public void CategoriesAreFetchedAndACategoryListsItsBooks()
        {
            // The file is deleted first so that the File.Exists assertion below can pass only if
            // this run wrote it again.
            File.Delete(BookTypeFile);
            string[] categories = null, books = null;
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                // The answers are nested: the category window is read while it is modal, and the
                // list it opens is answered inside that callback, before either window closes.
                Ui.Answer(() => Ui.Click(main, "TXT书分类"), types =>
                {
                    categories = Ui.Buttons(types);
                    Ui.Answer(() => Ui.Click(types, "古典名著"), list => books = Ui.Buttons(list));
                });
            }
            Assert.True(File.Exists(BookTypeFile));
            Assert.Equal(new[] { "古典名著", "科幻小说", "散文随笔" }, categories);
            Assert.Equal(new[] { "西游记", "水浒传" }, books);
        }

        [Fact]
        public void ListWithNoBooksSaysSo()
        {
            // This is built directly with a category that has no books, so OnLoad takes the
            // empty-table branch and shows the message.
            using (ListBook list = new ListBook(" typeid=9"))
            {
                Assert.Equal("没有找到相关的TXT书！", Ui.Message(list.Show));
            }
        }

        [Fact]
        public void BookShowsItsDetailsAndDownloads()
        {
            using (BookContent content = new BookContent { BookID = 2 })
            {
                content.Show();
                Assert.Contains("水浒传", Ui.Texts(content));
                Assert.Contains("文件大小：1.6M", Ui.Texts(content));
                Assert.Equal("一百零八将聚义梁山。\r\n共一百二十回。", content.tb_content.Text);
                // NextCall returns the line that the click appends to the call log.
                Assert.Equal("DownloadMgr.exe -n http://down.bookshelf.example/down/shuihu.txt -f 水浒传.txt", Ui.NextCall(() => Ui.Click(content, "下载")));
            }
            using (BookContent spaced = new BookContent { BookID = 3 })
            {
                spaced.Show();
                // A file name with a space, 星海 远航, comes back quoted, while 水浒传 above does not.
                Assert.Equal("DownloadMgr.exe -n http://down.bookshelf.example/down/xinghai.txt -f \"星海 远航.txt\"", Ui.NextCall(() => Ui.Click(spaced, "下载")));
            }
        }

        [Fact]
        public void BookWithNoDownloadPathOrThatTheServiceFailsOnDownloadsNothing()
        {
            // Both windows run inside one NextCall, so a null result means neither click appended
            // any line to the log.
            Assert.Null(Ui.NextCall(() =>
            {
                using (BookContent noPath = new BookContent { BookID = 4 })
                {
                    noPath.Show();
                    Ui.Click(noPath, "下载");
                }
                using (BookContent failed = new BookContent { BookID = 5 })
                {
                    // BookID 5 shows a message while loading, before its download button is tried.
                    Assert.NotEmpty(Ui.Message(failed.Show));
                    Ui.Click(failed, "下载");
                }
            }));
        }

        [Fact]
        public void UnknownBookIsNotOnTheServer()
        {
            // This checks both layers: OperService gives null, and BookContent reports the missing
            // book with a message.
            Assert.Null(new OperService().GetBook(99));
            using (BookContent content = new BookContent { BookID = 99 })
            {
                Assert.Equal("服务器中没有此书！", Ui.Message(content.Show));
            }
        }

        [Fact]
        public void UnreachableServiceShowsTheErrorAndWritesNoCategories()
        {
            string url = Environment.GetEnvironmentVariable("BOOK_SERVICE_URL");
            // Nothing answers on port 1 of the loopback address. The earlier value is put back in
            // finally so that later tests reach the service.
            Environment.SetEnvironmentVariable("BOOK_SERVICE_URL", "http://127.0.0.1:1/BookService.asmx");
            try
            {
                File.Delete(BookTypeFile);
                OperService os = null;
                // Constructing OperService is expected to show an error, so the constructor runs
                // inside Ui.Message and os is assigned in the lambda.
                Assert.NotEmpty(Ui.Message(() => os = new OperService()));
                // With refresh false and no file present, only IsOK being false keeps the file
                // from being written.
                os.GetBookType(false);
                Assert.False(os.service.IsOK);
                Assert.False(File.Exists(BookTypeFile));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BOOK_SERVICE_URL", url);
            }
        }
    }
}
