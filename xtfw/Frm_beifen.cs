/*
 * A backup dialog. The user picks a folder, which defaults to the path stored in the Boss table or
 * else to My Documents, and 备份 hands it to TipsCopy.BeiFen. The dialog closes with OK only after a
 * successful backup. A missing folder or a failed backup shows a warning and leaves the dialog
 * open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace xtfw
{
    /// <summary>
    /// 数据备份：选择文件夹，PDA.TipsCopy.BeiFen 备份到其中的 JMDATA
    /// </summary>
    public class Frm_beifen : Form
    {
        private TextBox jm_txt_path = new TextBox();

        /// <param name="_tuichu">退出时备份：取消按钮为“不备份”</param>
        public Frm_beifen(bool _tuichu)
        {
            Text = "数据备份";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 110);
            Controls.Add(new Label { Text = "备份到：", Location = new Point(15, 22), AutoSize = true });
            jm_txt_path.SetBounds(70, 18, 230, 21);
            // Reads the saved path from Boss; an empty result falls back to My Documents.
            jm_txt_path.Text = new dal.BossDAL().GetName("path", "");
            if (jm_txt_path.Text == "")
                jm_txt_path.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            Controls.Add(jm_txt_path);
            Button liulan = new Button { Text = "浏览...", Location = new Point(310, 17) };
            liulan.Click += new EventHandler(liulan_Click);
            Button ok = new Button { Text = "备份", Location = new Point(210, 70) };
            ok.Click += new EventHandler(ok_Click);
            // _tuichu only changes the cancel button's label; either way that button closes the
            // dialog with Cancel.
            Button cancel = new Button { Text = _tuichu ? "不备份" : "取消", Location = new Point(300, 70), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { liulan, ok, cancel });
            // Enter starts the backup and Esc cancels.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void liulan_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The folder browser opens at the path currently typed in.
            fbd.SelectedPath = jm_txt_path.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
                jm_txt_path.Text = fbd.SelectedPath;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string path = jm_txt_path.Text.Trim();
            // Only existence is checked; the folder is not created here.
            if (!Directory.Exists(path))
            {
                MessageBox.Show("请选择备份文件夹！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!new PDA.TipsCopy().BeiFen(path))
            {
                MessageBox.Show("备份失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("备份成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog. This is reached only after BeiFen
            // returns true.
            DialogResult = DialogResult.OK;
        }
    }
}
