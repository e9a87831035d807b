/*
 * Proxy settings dialog that reads and writes appSettings entries in Config.xml under
 * dal.DebugFoldClass.Debugfole. The constructor builds a type drop-down and five text boxes, one
 * per key in jian, labelled from the same index in ming and filled through Read. Only the third
 * proxy type enables the boxes; OK checks address and port for that type, then writes NetType as
 * the drop-down's display text plus all five values through XmlHelper.Update and closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace norneto
{
    /// <summary>
    /// 代理设置：写 Config.xml 的 NetType、NetAddress、NetPort、NetUser、NetPass、NetWork，Client.UserInfo 按此连接服务
    /// </summary>
    public class Frm_DaiLiSheZhi : Form
    {
        /// <summary>
        /// jian, ming and jm_txt are parallel with five entries; index 1 is the port and index 3
        /// the password, which the constructor and ok_Click rely on.
        /// </summary>
        private static readonly string[] jian = { "NetAddress", "NetPort", "NetUser", "NetPass", "NetWork" };
        private static readonly string[] ming = { "代理地址", "端口", "用户名", "密码", "域" };
        private ComboBox jm_cb_type = new ComboBox();
        private TextBox[] jm_txt = new TextBox[5];
        private string path = dal.DebugFoldClass.Debugfole + "//Config.xml";

        public Frm_DaiLiSheZhi()
        {
            Text = "代理设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 240);
            Controls.Add(new Label { Text = "代理类型", Location = new Point(15, 15), AutoSize = true });
            jm_cb_type.DropDownStyle = ComboBoxStyle.DropDownList;
            jm_cb_type.Items.AddRange(new object[] { "不使用代理", "使用浏览器设置", "使用代理服务器" });
            jm_cb_type.SetBounds(90, 12, 190, 21);
            // The handler is attached before SelectedIndex is assigned below, so that first
            // assignment already sets the boxes' enabled state.
            jm_cb_type.SelectedIndexChanged += new EventHandler(jm_cb_type_SelectedIndexChanged);
            Controls.Add(jm_cb_type);
            for (int i = 0; i < jian.Length; i++)
            {
                Controls.Add(new Label { Text = ming[i], Location = new Point(15, 45 + 30 * i), AutoSize = true });
                jm_txt[i] = new TextBox();
                jm_txt[i].SetBounds(90, 42 + 30 * i, 190, 21);
                // A missing entry gives an empty box, since XmlHelper.Read returns "" for a
                // missing node.
                jm_txt[i].Text = Read(jian[i]);
                Controls.Add(jm_txt[i]);
            }
            jm_txt[3].PasswordChar = '*';
            string type = Read("NetType");
            // NetType is stored as the display text, so anything other than the first two texts,
            // including an empty value, selects the proxy-server option.
            jm_cb_type.SelectedIndex = type == "不使用代理" ? 0 : type == "使用浏览器设置" ? 1 : 2;
            Button ok = new Button { Text = "确定", Location = new Point(110, 200) };
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button { Text = "取消", Location = new Point(200, 200), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private string Read(string key)
        {
            // The key is spliced straight into the XPath; every caller here passes a fixed key
            // name.
            return XmlHelper.Read(path, "/configuration/appSettings/add[@key='" + key + "']", "value");
        }

        private void jm_cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (TextBox t in jm_txt)
                t.Enabled = jm_cb_type.SelectedIndex == 2;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            int port;
            // Validation applies only to the proxy-server type: the address must be non-blank and
            // the trimmed port an integer from 1 to 65535, so 8080 passes while 0 or 70000 are
            // rejected.
            if (jm_cb_type.SelectedIndex == 2 && (jm_txt[0].Text.Trim() == "" || !int.TryParse(jm_txt[1].Text.Trim(), out port) || port < 1 || port > 65535))
            {
                MessageBox.Show("请输入代理地址和端口（1~65535）！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // All six values are saved for every type, including disabled boxes; each key's add
            // element must already exist in Config.xml, otherwise Update fails before saving.
            XmlHelper.Update(path, "/configuration/appSettings/add[@key='NetType']", "value", jm_cb_type.Text);
            for (int i = 0; i < jian.Length; i++)
                XmlHelper.Update(path, "/configuration/appSettings/add[@key='" + jian[i] + "']", "value", jm_txt[i].Text.Trim());
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
