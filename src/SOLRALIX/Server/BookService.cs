using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Data;

namespace Book.SOLRALIX.Server
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1432")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name = "BookServiceSoap", Namespace = "http://bookshelf.example/")]
    public class BookService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        private MySoapHeader mySoapHeaderValueField;

        public BookService()
            : base()
        {
            this.Url = "http://book.bookshelf.example/BookService.asmx";
        }

        public MySoapHeader MySoapHeaderValue
        {
            get
            {
                return this.mySoapHeaderValueField;
            }
            set
            {
                this.mySoapHeaderValueField = value;
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/HelloWorld", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HelloWorld()
        {
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginHelloWorld(System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("HelloWorld", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public string EndHelloWorld(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetVersion", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetVersion()
        {
            object[] results = this.Invoke("GetVersion", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetVersion(System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetVersion", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public string EndGetVersion(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetBook", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Book GetBook(int id)
        {
            object[] results = this.Invoke("GetBook", new object[] {
                        id});
            return ((Book)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetBook(int id, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetBook", new object[] {
                        id}, callback, asyncState);
        }

        /// <remarks/>
        public Book EndGetBook(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((Book)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetBookDownPath", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBookDownPath(int id)
        {
            object[] results = this.Invoke("GetBookDownPath", new object[] {
                        id});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetBookDownPath(int id, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetBookDownPath", new object[] {
                        id}, callback, asyncState);
        }

        /// <remarks/>
        public string EndGetBookDownPath(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetBookList", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBookList(string sqlWhere)
        {
            object[] results = this.Invoke("GetBookList", new object[] {
                        sqlWhere});
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetBookList(string sqlWhere, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetBookList", new object[] {
                        sqlWhere}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetBookList(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetTopBookList", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTopBookList(int Top, string sqlWhere, string filedOrder, string filed)
        {
            object[] results = this.Invoke("GetTopBookList", new object[] {
                        Top,
                        sqlWhere,
                        filedOrder,
                        filed});
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetTopBookList(int Top, string sqlWhere, string filedOrder, string filed, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetTopBookList", new object[] {
                        Top,
                        sqlWhere,
                        filedOrder,
                        filed}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetTopBookList(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetList", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetList(int MinID, int MaxID, string strWhere, string filed)
        {
            object[] results = this.Invoke("GetList", new object[] {
                        MinID,
                        MaxID,
                        strWhere,
                        filed});
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetList(int MinID, int MaxID, string strWhere, string filed, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetList", new object[] {
                        MinID,
                        MaxID,
                        strWhere,
                        filed}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetList(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetTopBookListShort", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTopBookListShort(int Top, string sqlWhere, string filedOrder)
        {
            object[] results = this.Invoke("GetTopBookListShort", new object[] {
                        Top,
                        sqlWhere,
                        filedOrder});
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetTopBookListShort(int Top, string sqlWhere, string filedOrder, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetTopBookListShort", new object[] {
                        Top,
                        sqlWhere,
                        filedOrder}, callback, asyncState);
        }

        /// <remarks/>
        public System.Data.DataSet EndGetTopBookListShort(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetBookType", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBookType()
        {
            object[] results = this.Invoke("GetBookType", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetBookType(System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetBookType", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public string EndGetBookType(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bookshelf.example/GetFile", RequestNamespace = "http://bookshelf.example/", ResponseNamespace = "http://bookshelf.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] GetFile(int BookID)
        {
            object[] results = this.Invoke("GetFile", new object[] {
                        BookID});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetFile(int BookID, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetFile", new object[] {
                        BookID}, callback, asyncState);
        }

        /// <remarks/>
        public byte[] EndGetFile(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((byte[])(results[0]));
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://bookshelf.example/")]
    public partial class Book
    {
        /// <remarks/>
        public string BookName { get; set; }

        /// <remarks/>
        public string BookSize { get; set; }

        /// <remarks/>
        public string BookNote { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://bookshelf.example/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://bookshelf.example/", IsNullable = false)]
    public partial class MySoapHeader : System.Web.Services.Protocols.SoapHeader
    {
        /// <remarks/>
        public string UserID { get; set; }

        /// <remarks/>
        public string PassWord { get; set; }
    }
}
