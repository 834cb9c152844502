/*
 * Wraps the book web service for the windows. Each method first checks service.IsOK, and when the
 * service is unusable it returns null or an empty string, or writes nothing, instead of calling
 * the service.
 */
using System;
using System.Data;
using System.IO;
using MeizuSDK.Core;
namespace Book
{
    class OperService
    {
        /// <summary>
        /// 服务地址取自设置 BOOK_SERVICE_URL，未设置则用默认地址
        /// </summary>
        public interService service = new interService(Environment.GetEnvironmentVariable("BOOK_SERVICE_URL"));

        public Book.SOLRALIX.Server.Book GetBook(int id)
        {
            if (!service.IsOK)
            {
                return null;
            }
            return service.Service.GetBook(id);
        }

        public string GetBookDownPath(int id)
        {
            if (!service.IsOK)
            {
                return "";
            }
            return service.Service.GetBookDownPath(id);
        }

        /// <summary>
        /// 取分类并存为BookType.xml
        /// </summary>
        /// <param name="refresh">false则已有的文件不变</param>
        public void GetBookType(bool refresh)
        {
            string path = Application.StartupPath + "\\BookType.xml";
            // The file is rewritten only while the service is reachable, and then only when
            // refresh is true or the file is missing. An existing copy therefore survives an
            // outage, and BookTypeList can still read it.
            if (service.IsOK && (refresh || !File.Exists(path)))
            {
                // The service's text is stored as it comes, and BookTypeList later reads it back
                // with DataSet.ReadXml.
                File.WriteAllText(path, service.Service.GetBookType());
            }
        }

        public DataSet GetBookList(string sqlWhere)
        {
            if (!service.IsOK)
            {
                return null;
            }
            // sqlWhere is passed on unchanged, for example " typeid=2" from BookTypeList.
            return service.Service.GetBookList(sqlWhere);
        }
    }
}
