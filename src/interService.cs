/*
 * Creates the web service client and checks that the server answers before it is used. The result
 * is exposed as IsOK and the client as Service.
 */
using System;
using MeizuSDK.Core;
using MeizuSDK.Presentation;

namespace Book
{
    class interService
    {
        private IService service;
        /// <summary>
        /// 使用服务器默认地址
        /// </summary>
        public interService()
        {
            // Any failure, including an exception from the HelloWorld check, leaves IsOK false
            // with no message.
            try
            {
                service = new IService(null);
                init();
            }
            catch
            {
                IsOK = false;
            }
        }
        /// <summary>
        /// 初始化服务，指定服务地址
        /// </summary>
        public interService(string URL)
        {
            try
            {
                service = new IService(URL);
                init();
            }
            catch (Exception ep)
            {
                // Ends a pending wait dialog before showing the error, so callers can construct
                // this while one is open.
                WaitDialog.End();
                MessageBox.Show(ep.Message);
                IsOK = false;
            }
        }
        public IService Service
        {
            get
            {
                return service;
            }
        }

        public void init()
        {
            //是3G上网则需要定义代理
            if (Networking.Status == NetworkingStatus.CDMA)
            {
                // On CDMA a fixed proxy on port 80 is set. Since CDMA is not Gprs, the check then
                // falls through to the else branch below.
                service.Proxy = new System.Net.WebProxy("10.0.0.172", 80);
            }
            if (Networking.Status == NetworkingStatus.Gprs)
            {
                if (Networking.GprsConnect())
                {
                    // The reply must equal "HelloWorld" exactly for IsOK to become true.
                    if (service.HelloWorld().Equals("HelloWorld"))
                    {
                        //Connected
                        IsOK = true;
                    }
                    else
                    {
                        //连接不上服务器？
                        IsOK = false;
                    }
                }
                else
                {                    
                    IsOK = false;
                }
            }
            else
            {
                //Wifi?
                if (service.HelloWorld().Equals("HelloWorld"))
                {
                    //Connected
                    IsOK = true;
                }
                else
                {
                    //连接不上服务器？
                    IsOK = false;
                }
            }
        }

        /// <summary>
        /// Stays false until init succeeds.
        /// </summary>
        public bool IsOK { set;get; }
    }
}
