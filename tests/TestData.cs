using System.IO;
using System.Windows.Forms;

namespace PDA.Tests
{
    // A fresh copy of the program's database in the test folder (the program's folder when tests run), and
    // accounts on the service stand-in.
    static class TestData
    {
        // Registers the account on the service as FrmZhuCe does (password 123456, question 000001, real name 张三);
        // returns the password as the service stores it.
        public static string Registered(string name, string email)
        {
            norneto.jiajiemi jj = new norneto.jiajiemi();
            string pwd = jj.jiami("123456"), date = "";
            Xunit.Assert.Equal(1, new norneto.Service().Register(name, pwd, jj.jiami("654321"), "000001", jj.jiami("答案"), "张三", "男", "", "", "", jj.jiami(email), "", "", ref date, dal.DebugFoldClass.PID));
            return pwd;
        }

        public static void FreshDatabase()
        {
            dal.DebugFoldClass.Debugfole = Application.StartupPath;
            dal.DebugFoldClass.Dqskin = "默认";
            dal.DebugFoldClass.Colorskin = System.Drawing.Color.FromArgb(255, 51, 161, 224);
            File.Copy(Path.Combine(Application.StartupPath, "JMST.fresh"), Path.Combine(Application.StartupPath, "JMST.JM"), true);
        }
    }
}
