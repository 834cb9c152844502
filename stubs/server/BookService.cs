// Stand-in for the book web service, which can't be had here: only the methods that the program
// calls, working on the books and categories of books.xml beside this file, read at each call.
using System.Data;
using System.Web.Hosting;
using System.Web.Services;

namespace BookServiceStub
{
    public class Book
    {
        public string BookName;
        public string BookSize;
        public string BookNote;
    }

    [WebService(Namespace = "http://bookshelf.example/")]
    public class BookService : WebService
    {
        [WebMethod]
        public string HelloWorld()
        {
            return "HelloWorld";
        }

        [WebMethod]
        public Book GetBook(int id)
        {
            DataRow row = Find(id);
            if (row == null)
            {
                return null;
            }
            return new Book { BookName = (string)row["BookName"], BookSize = (string)row["BookSize"], BookNote = (string)row["BookNote"] };
        }

        [WebMethod]
        public string GetBookDownPath(int id)
        {
            DataRow row = Find(id);
            return row == null ? "" : row["DownPath"] as string;
        }

        /// <summary>The books that the where-clause selects.</summary>
        [WebMethod]
        public DataSet GetBookList(string sqlWhere)
        {
            DataTable books = Load().Tables["Book"];
            DataTable list = books.Clone();
            foreach (DataRow row in books.Select(sqlWhere))
            {
                list.ImportRow(row);
            }
            DataSet result = new DataSet("Books");
            result.Tables.Add(list);
            return result;
        }

        /// <summary>The categories as DataSet XML text.</summary>
        [WebMethod]
        public string GetBookType()
        {
            DataSet data = Load();
            data.Tables.Remove("Book");
            return data.GetXml();
        }

        private static DataRow Find(int id)
        {
            DataRow[] rows = Load().Tables["Book"].Select("ID=" + id);
            return rows.Length == 0 ? null : rows[0];
        }

        private static DataSet Load()
        {
            DataSet data = new DataSet("Books");
            DataTable types = data.Tables.Add("BookType");
            types.Columns.Add("TypeID", typeof(int));
            types.Columns.Add("TypeName");
            DataTable books = data.Tables.Add("Book");
            books.Columns.Add("ID", typeof(int));
            books.Columns.Add("TypeID", typeof(int));
            foreach (string column in new[] { "BookName", "BookSize", "BookNote", "DownPath" })
            {
                books.Columns.Add(column);
            }
            data.ReadXml(HostingEnvironment.MapPath("~/books.xml"), XmlReadMode.IgnoreSchema);
            return data;
        }
    }
}
