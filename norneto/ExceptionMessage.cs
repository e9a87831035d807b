/*
 * Returns a fixed Chinese "cannot connect to the server, check the network" prompt when the
 * message contains any fragment in WangLuo, compared without regard to case; any other message,
 * and null, is returned unchanged.
 */
namespace norneto
{
    /// <summary>
    /// 异常信息的提示文字
    /// </summary>
    public class ExceptionMessage
    {
        static readonly string[] WangLuo = { "无法连接", "远程服务器", "远程名称", "操作超时", "基础连接", "Unable to connect",
            "remote server", "remote name", "timed out", "ConnectFailure", "NameResolutionFailure", "Connection refused", "underlying connection" };

        /// <summary>
        /// 网络故障提示为连接不上服务器,其他原样返回
        /// </summary>
        public string Fun_MessageTS(string message)
        {
            foreach (string s in WangLuo)
            {
                if (message != null && message.IndexOf(s, System.StringComparison.OrdinalIgnoreCase) >= 0)
                    return "无法连接到服务器，请检查网络连接！";
            }
            return message;
        }
    }
}
