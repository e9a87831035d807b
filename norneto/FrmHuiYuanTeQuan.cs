/*
 * Membership dialog that, at construction, asks VIPShengYuTianShu.SFHY whether the account has
 * paid and how many days remain, then shows both in two labels. The pay button opens the
 * member-centre URL from Service.GetUrl in the default browser.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// 会员特权:显示是否会员和剩余天数(与账号信息同一判断),到会员中心支付
    /// </summary>
    public class FrmHuiYuanTeQuan : FormFather
    {
        private Label label1;
        private Label label2;
        private JMControls.JMButton jm_btn_zf;
        private JMControls.JMButton jm_btn_e;

        public FrmHuiYuanTeQuan()
        {
            _isSaveData = true;
            InitializeComponent();
            int tian = 0;
            bool hy = new VIPShengYuTianShu().SFHY(ref tian);
            label1.Text = "会员级别：" + (hy ? "会员" : "普通用户");
            // Non-members get an empty second line; a paid member with 0 or fewer days sees the
            // renewal prompt, while tian = 12 shows twelve remaining days.
            label2.Text = !hy ? "" : tian > 0 ? "剩余天数：" + tian + "天" : "会员服务已到期，请续费。";
        }

        private void jm_btn_zf_Click(object sender, EventArgs e)
        {
            string url = new Service().GetUrl("VIPzhongxin", true, false);
            // An empty URL stops here with a message, so Process.Start is never given an empty
            // target.
            if (string.IsNullOrEmpty(url))
            {
                MessageBox.Show("无法访问连接！");
                return;
            }
            Process.Start(url);
        }

        private void jm_btn_e_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            jm_btn_zf = new JMControls.JMButton();
            jm_btn_e = new JMControls.JMButton();
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(jm_btn_zf);
            panel1.Controls.Add(jm_btn_e);
            label1.AutoSize = true;
            label1.Location = new Point(40, 25);
            label2.AutoSize = true;
            label2.Location = new Point(40, 55);
            jm_btn_zf.Location = new Point(60, 90);
            jm_btn_zf.Size = new Size(75, 23);
            jm_btn_zf.Text = "立即支付&z";
            jm_btn_zf.Click += new EventHandler(jm_btn_zf_Click);
            jm_btn_e.Location = new Point(160, 90);
            jm_btn_e.Size = new Size(75, 23);
            jm_btn_e.Text = "退出&e";
            jm_btn_e.Click += new EventHandler(jm_btn_e_Click);
            ClientSize = new Size(300, 164);
            MaximizeBox = false;
            Name = "FrmHuiYuanTeQuan";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "会员特权";
            ZIsdrawIcon = true;
            ZIsdrawText = true;
        }
    }
}
