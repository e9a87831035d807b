/*
 * Wraps one shared web service proxy so forms can run queries and updates on the server as one
 * user. The constructor picks the endpoint, stores the credentials and, depending on NetType in
 * Config.xml, attaches a proxy built by Get_webProxy from keys read through ReadXml. Authenticated
 * calls attach a fresh CheckUser header with the stored id and password before each request.
 */
using System;
using System.Data;
using System.Windows.Forms ;
using System.IO ;
using System.Xml ;
using System.Net ;

namespace Client
{
    public class UserInfo
    {
        string m_userid;
        string m_userpwd;
        /// <summary>
        /// Proxy settings come from Config.xml beside the executable, and ReadXml reloads this file
        /// on every call.
        /// </summary>
        string xmlPath = Application.StartupPath + "\\Config.xml";
        /// <summary>
        /// Every method uses this one instance, so Url, Proxy and the CheckUser header set on it
        /// stay in place between calls.
        /// </summary>
        localhost.JMPimService ser = new  Client.localhost.JMPimService();
        /// <summary>
        /// 用户名称和密码
        /// </summary>
        /// <param name="userid">用户名称</param>
        /// <param name="userpwd">用户密码</param>
         public UserInfo(string userid, string userpwd)
        {
            // A file named test1 in the startup folder selects the first endpoint; otherwise the
            // other port is used.
            if (File.Exists(Application.StartupPath + "//test1"))
            {
                ser.Url = "http://www.service.example:8888/JMPimService.asmx";
            }
            else {
                ser.Url = "http://www.service.example:5555/JMPimService.asmx";
            }
            m_userid = userid;
            m_userpwd = userpwd;
            // Any NetType other than this fixed value, including the one Get_webProxy checks,
            // causes a proxy to be assigned. A missing NetType key throws here.
            if (ReadXml("NetType") != "不使用代理")
            {
                ser.Proxy = Get_webProxy();
            }       
        }
        private string ReadXml(string name)//读取配置文件
        {
            // The XPath matches the appSettings add element whose key equals name, and the value
            // attribute of the first match is returned.
            string strpath = "/configuration/appSettings/add[@key='" + name + "']";
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources named by the document are not fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            XmlNode Node = xmlDoc.SelectSingleNode(strpath);
            // If no element matches, Node is null and this line throws NullReferenceException
            // instead of returning a default.
            return Node.Attributes["value"].Value;
        }
        private IWebProxy Get_webProxy()           //读取代理设置   
        {
            IWebProxy webProxy;
        // This value selects the system default proxy; any other builds one from NetAddress and
        // NetPort, and int.Parse throws when NetPort is not a whole number.
        if (ReadXml("NetType")=="使用浏览器设置")
            {
            webProxy =System.Net.WebProxy.GetDefaultProxy();
            }
        else {
            webProxy = new System.Net.WebProxy(ReadXml("NetAddress"), int.Parse(ReadXml("NetPort")));
            // A non-empty NetWork adds a domain to the credentials; otherwise only NetUser and
            // NetPass are used.
            if (!string.IsNullOrEmpty(ReadXml("NetWork")))
            {
                webProxy.Credentials = new System.Net.NetworkCredential(ReadXml("NetUser"), ReadXml("NetPass"),ReadXml("NetWork"));
            }
            else
            {
                webProxy.Credentials = new System.Net.NetworkCredential(ReadXml("NetUser"), ReadXml("NetPass"));
            }
            } return webProxy;
        }
        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="tsqls"></param>
        public void UpUserInfo(string[] tsqls)
        {
            // A new CheckUser carrying this instance's id and password is attached before the
            // call.
            ser.CheckUserValue = new Client.localhost.CheckUser();
            ser.CheckUserValue.UserID = m_userid;
            ser.CheckUserValue.UserPwd = m_userpwd;
            ser.UpUserInfo(tsqls);
        }
        /// <summary>
        /// 获得表格语句第一行第一列数据
        /// </summary>
        /// <param name="tsql">SQL查询语句</param>
        /// <returns>返回结果</returns>
        public object GetScalar(string tsql)
        {
            ser.CheckUserValue = new Client.localhost.CheckUser();
            ser.CheckUserValue.UserID = m_userid;
            ser.CheckUserValue.UserPwd = m_userpwd;
            return ser.GetScalar(tsql);
        }
        /// <summary>
        /// 获得表格语句第一行第一列数据
        /// </summary>
        /// <param name="tsql">SQL查询语句</param>
        /// <returns>返回结果</returns>
        public object GetScalarNO(string tsql)
        {
            // This method does not assign CheckUser itself, and neither do Register, GetDateTime
            // and GetUrl.
            return ser.GetScalarNo(tsql);
        }
        /// <summary>
        /// 用户注册
        /// </summary>
        /// <param name="tsql">SQL查询语句</param>
        /// <param name="username">用户名称</param>
        /// <returns>返回int：-1用户名已存在，0：插入失败，1：插入成功</returns>
        public int Register(string tsql, string username, string email)
        {
           return ser.Register(tsql, username, email);
       
        }
        /// <summary>
        /// 更新数据表格
        /// </summary>
        /// <param name="sql">SQL查询语句</param>
        /// <returns>返回行数</returns>
        public int UpdateUserinfo(string sql)
        {
            ser.CheckUserValue = new Client.localhost.CheckUser();
            ser.CheckUserValue.UserID = m_userid;
            ser.CheckUserValue.UserPwd = m_userpwd;
            return ser.Update(sql);
        }
        /// <summary>
        /// 获得DataTable数据
        /// </summary>
        /// <param name="tsql">SQL查询语句</param>
        /// <returns>返回结果</returns>
        public DataTable GetData(string tsql)
        {
            ser.CheckUserValue = new Client.localhost.CheckUser();
            ser.CheckUserValue.UserID = m_userid;
            ser.CheckUserValue.UserPwd = m_userpwd;
            String tdata = ser.GetData(tsql);
            // The service returns the table as XML text, which Deserialize turns back into a
            // DataTable.
            DataTable dtr = Client.Deserialize.DeserializeDataTable(tdata);
            return dtr;
        }
        /// <summary>
        /// 获得服务器时间
        /// </summary>
        /// <returns>时间"</returns>
        public DateTime GetDateTime()
        {
            return ser.GetDateTime();
        }
        public string GetUrl(string tag, bool? bl)
        {
            try
            {
                // Any exception from the call is caught, and a fixed fallback address is returned
                // instead.
                return  ser.GetUrl(tag,bl); 
            }
            catch
            {
                return "http://www.service.example";
            }
        }
    }
}
