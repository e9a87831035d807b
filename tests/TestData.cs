using System.IO;
using System.Windows.Forms;

namespace PDA.Tests
{
    // A fresh copy of the program's database in the test folder (the program's folder when tests run).
    static class TestData
    {
        public static void FreshDatabase()
        {
            dal.DebugFoldClass.Debugfole = Application.StartupPath;
            dal.DebugFoldClass.Dqskin = "默认";
            dal.DebugFoldClass.Colorskin = System.Drawing.Color.FromArgb(255, 51, 161, 224);
            File.Copy(Path.Combine(Application.StartupPath, "JMST.fresh"), Path.Combine(Application.StartupPath, "JMST.JM"), true);
        }
    }
}
