/*
 * Web service client that, given a non-empty URL, targets that address instead of the base
 * default. Given null or an empty string, it changes nothing.
 */
using Book.SOLRALIX.Server;

namespace Book
{
    class IService:BookService
    {
        /// <summary>
        /// 构造方法 
        /// </summary>
        /// <param name="URL">null则用默认</param>
        public IService(string URL)
        {
            //不为空则定义
            if (!string.IsNullOrEmpty(URL))
            {
                base.Url = URL;
                // With a URL, a header carrying user ID and password is also set for the calls
                // marked to send it.
                MySoapHeader myHeader = new MySoapHeader();
                myHeader.UserID = "YOUR_USER_ID";
                myHeader.PassWord = "YOUR_PASSWORD";
                this.MySoapHeaderValue = myHeader;
            }
        }
    }
}
