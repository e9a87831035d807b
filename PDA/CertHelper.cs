/*
 * Adds the certificate file pda.cer from the given folder to the current user's Root store and
 * reports the outcome as a bool.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace PDA
{
    /// <summary>
    /// 安装程序文件夹中的域名证书 pda.cer 到当前用户的受信任根证书存储
    /// </summary>
    public static class CertHelper
    {
        /// <returns>安装成功为 true；文件缺失或无法安装为 false</returns>
        public static bool ImportCert(string startupPath)
        {
            // Any exception ends in false rather than reaching the caller, whether pda.cer is
            // missing or unreadable or the store refuses the write.
            try
            {
                X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
                store.Open(OpenFlags.ReadWrite);
                store.Add(new X509Certificate2(Path.Combine(startupPath, "pda.cer")));
                store.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
