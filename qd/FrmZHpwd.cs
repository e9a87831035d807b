/*
 * Runs a password recovery form. On confirm it checks, in order, the agreement box, the email, the
 * login name and the real name, and it stops with a message at the first check that fails. It then
 * matches the names through dal.User and compares the first dal.VIPxinxi row with them. When every
 * check passes, it mails the jiemi result of the stored dengluPwd, using SMTP credentials read
 * from Config.xml.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace qd
{
    public partial class FrmZHpwd :norneto.FormFather
    {
        public FrmZHpwd()
        {
            _isSaveData = true;
            InitializeComponent();          
        }

        private void FrmZHpwd_Load(object sender, EventArgs e)
        {
        }


        private void jm_btn_ok_Click(object sender, EventArgs e)
        {
            // The agreement box is checked first, so nothing is validated or queried until it is
            // ticked.
            if (!jm_tiaokuan.Checked)
            {
                MessageBox.Show("请您先阅读并接受《用户账号申诉服务协议》！");
                return;
            }
            //验证
            if (jm_txt_youxiang.Text.Trim() == "")
            {
                MessageBox.Show("邮箱不能为空！");
                return;
            }
            // The address needs at least one dot segment after the @: "a.b@x-y.com" matches, while
            // "a@b" fails.
            bool IsMatch = System.Text.RegularExpressions.Regex.IsMatch(jm_txt_youxiang.Text.Trim(), @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
            if(!IsMatch)
            {
                MessageBox.Show("非合法邮箱！");
                return;
            }
            //验证
            if (jm_txt_dengluming.Text.Trim() == "")
            {
                MessageBox.Show("登录名不能为空！");
                return;
            }
            //验证
            if (jm_txt_name.Text.Trim() == "")
            {
                MessageBox.Show("真实姓名不能为空！");
                return;
            }
            //验证登录名和真实姓名
            string dengluming = jm_txt_dengluming.Text.Trim().Replace("'", "''");
            // Single quotes are doubled because the values are spliced into quoted SQL literals,
            // so "O'Neil" becomes "O''Neil" and stays inside the literal.
            string zsname = jm_txt_name.Text.Trim().Replace("'", "''");
            dal.User user = new dal.User();
            // GetName returns the count as a string, so a row count of zero compares equal to "0"
            // and blocks the request.
            if (user.GetName("count(*)", "where YongName='" + dengluming + "' and zsname='" + zsname + "'") == "0")
            {
                MessageBox.Show("登录名或真实姓名有误！");
                return;
            }
            //验证邮箱为该账号注册的邮箱
            System.Data.DataTable vip = new dal.VIPxinxi().selectdt("vipname,vipemail", "");
            // An empty table fails this check. Otherwise only row 0 is compared, and the entered
            // email is passed through jiami before it is compared with vipemail.
            if (vip.Rows.Count == 0 || vip.Rows[0]["vipname"].ToString() != jm_txt_dengluming.Text.Trim() || vip.Rows[0]["vipemail"].ToString() != new norneto.jiajiemi().jiami(jm_txt_youxiang.Text.Trim()))
            {
                MessageBox.Show("邮箱不是该账号注册的邮箱！");
                return;
            }

            //发送邮件
            string fajianren =  "sender@mail.example";
            //邮箱
            string youxiang = jm_txt_youxiang.Text.Trim();
            //邮件标题
            string youjianbiaoti = "密码找回";
            // One jiajiemi instance serves both the jiemi call for the mail body and the jiami
            // call on the SMTP password at the send.
            norneto.jiajiemi jm = new norneto.jiajiemi();
            //邮件内容
            string youjiannei = @"登录密码：" + jm.jiemi(user.GetName("dengluPwd", "where YongName='" + dengluming + "' and zsname='" + zsname + "'"));

            
            //SMTP服务器          
            string fuwuqi = "smtp.163.com";
            //SMTP端口
            int port = 25 ;
            //STMP账号
            string zhanghao = norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='MailUser']", "value");
            //STMP密码
            string mima = norneto.XmlHelper.Read(dal.DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='MailPass']", "value");

            string fujian = "";
            
            // The form closes only after a send that throws no exception; any failure shows a
            // message and leaves the form open for another try.
            try
            {
                norneto.SendEmail.SendTEmail(fajianren, youxiang,youjianbiaoti,youjiannei,fuwuqi,port,zhanghao,jm.jiami(mima),fujian);
                MessageBox.Show("发送成功,请注意查收！");
                Close();
            }
            catch
            {
                MessageBox.Show("发送失败，请检查网络是否畅通或收件箱是否正确！");
            }
                      
        }

        private void jm_btn_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the URL returned for "zhtk" through Process.Start, and any failure to get or open
        /// it is swallowed silently.
        /// </summary>
        private void label4_Click(object sender, EventArgs e)
        {
            //申诉用户协议
            try
            {
                string sys_url = new norneto.Service().GetUrl("zhtk", false, false);
                System.Diagnostics.Process.Start(sys_url);
            }
            catch
            {

            }
        }
           
                          
    }
}
