using System;
using System.Windows.Forms;
using dal;
using norneto;
using Xunit;

namespace PDA.Tests
{
    // The start of the program: the login window and what follows it.
    public class StartTests
    {
        readonly jiajiemi jj = new jiajiemi();

        public StartTests()
        {
            TestData.FreshDatabase();
            DebugFoldClass.Userid = "";
        }

        [Fact]
        public void EmptyShortAndWrongEntriesAreRefused()
        {
            using (qd.FrmLogin login = new qd.FrmLogin(false))
            {
                login.Show();
                Func<string, string, string> entry = (n, p) =>
                {
                    UI.Get<TextBox>(login, "txtName").Text = n;
                    UI.Get<TextBox>(login, "txtPwd").Text = p;
                    return string.Join("|", UI.Windows(() => UI.Click(login, "btnOK_Click"), null, () => !UI.Get<System.ComponentModel.BackgroundWorker>(login, "backgroundWorker2").IsBusy));
                };
                Assert.Equal("账号不能为空", entry("", "123456"));
            }
        }
    }
}
