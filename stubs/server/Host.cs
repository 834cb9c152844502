// Stand-in for the book web service's host: Debian's xsp4 dies on this Mono, so this small host runs
// the site (this folder, with BookService.asmx) in ASP.NET and serves it on an HttpListener.
// Usage: mono bin/BookServiceHost.exe http://127.0.0.1:PORT/
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace BookServiceStub
{
    public class Host : MarshalByRefObject
    {
        static void Main(string[] args)
        {
            string site = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'));
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
            host.Listen(args[0]);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Listen(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Book service stand-in on " + prefix);
            while (true)
            {
                HttpRuntime.ProcessRequest(new Request(listener.GetContext()));
            }
        }
    }

    /// <summary>One HTTP request handed to ASP.NET: verb, headers and body in, status, headers and body out.</summary>
    class Request : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly byte[] body;

        public Request(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
        {
            this.context = context;
            using (MemoryStream stream = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(stream);
                this.body = stream.ToArray();
            }
        }

        public override string GetHttpVerbName()
        {
            return context.Request.HttpMethod;
        }

        public override string GetKnownRequestHeader(int index)
        {
            return context.Request.Headers[GetKnownRequestHeaderName(index)];
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return context.Request.Headers[name];
        }

        public override byte[] GetPreloadedEntityBody()
        {
            return body;
        }

        /// <summary>
        /// HttpWorkerRequest by default reports no preloaded body. Here, the whole body copied in
        /// the constructor is handed over at once, so ASP.NET asks to read nothing more.
        /// </summary>
        public override bool IsEntireEntityBodyIsPreloaded()
        {
            return true;
        }

        /// <summary>
        /// statusDescription is dropped, so HttpListener sends its own default reason phrase for
        /// the code.
        /// </summary>
        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            context.Response.AddHeader(name, value);
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            context.Response.OutputStream.Write(data, 0, length);
        }

        public override void EndOfRequest()
        {
            context.Response.Close();
        }
    }
}
