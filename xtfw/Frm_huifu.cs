/*
 * A restore dialog that copies a backup back over the program's data folder. ok_Click accepts
 * either the JMDATA folder itself or its parent, and requires JMST.JM inside it. After a
 * confirmation it copies the database, the top-level XML files and three subfolders into
 * DebugFoldClass.Debugfole. It then marks BackUpInfo.xml with BiaoJi 2 and the backup date, and
 * closes with Yes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace xtfw
{
    /// <summary>
    /// 数据恢复：从备份的 JMDATA 文件夹拷回数据库、XML 文件与文件夹，BackUpInfo.xml 记 BiaoJi=2 与备份日期，回答 Yes（随后重启）
    /// </summary>
    public class Frm_huifu : Form
    {
        private TextBox jm_txt_path = new TextBox();

        public Frm_huifu()
        {
            Text = "数据恢复";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 110);
            Controls.Add(new Label { Text = "备份文件夹（JMDATA）：", Location = new Point(15, 10), AutoSize = true });
            jm_txt_path.SetBounds(15, 32, 285, 21);
            Controls.Add(jm_txt_path);
            Button liulan = new Button { Text = "浏览...", Location = new Point(310, 31) };
            liulan.Click += new EventHandler(liulan_Click);
            Button ok = new Button { Text = "恢复", Location = new Point(210, 72) };
            ok.Click += new EventHandler(ok_Click);
            Button cancel = new Button { Text = "取消", Location = new Point(300, 72), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { liulan, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void liulan_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // Unlike the backup dialog, the browser starts with no preset folder.
            if (fbd.ShowDialog() == DialogResult.OK)
                jm_txt_path.Text = fbd.SelectedPath;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            string yuan = jm_txt_path.Text.Trim();
            // A parent folder that holds JMDATA is narrowed to it, so D:\bak becomes
            // D:\bak\JMDATA.
            if (Directory.Exists(Path.Combine(yuan, "JMDATA")))
                yuan = Path.Combine(yuan, "JMDATA");
            // An empty path, or a folder without JMST.JM, is refused before anything is
            // overwritten.
            if (yuan == "" || !File.Exists(Path.Combine(yuan, "JMST.JM")))
            {
                MessageBox.Show("请选择备份的 JMDATA 文件夹！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("恢复将覆盖现有数据，是否继续？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string mubiao = dal.DebugFoldClass.Debugfole;
            // The backup date is the source folder's last-write time. It is read before any
            // copying, in yyyy-MM-dd form.
            string riqi = Directory.GetLastWriteTime(yuan).ToString("yyyy-MM-dd");
            File.Copy(Path.Combine(yuan, "JMST.JM"), Path.Combine(mubiao, "JMST.JM"), true);
            // Only XML files directly in the folder are copied, and BackUpInfo.xml is among them.
            // That is why the marks are written after this loop; written earlier, the copy would
            // overwrite them.
            foreach (string f in Directory.GetFiles(yuan, "*.xml"))
                File.Copy(f, Path.Combine(mubiao, Path.GetFileName(f)), true);
            foreach (string d in new string[] { "Diary", "Mbglfujian", "Sound" })
                norneto.CopyFiles.CopyFile(Path.Combine(yuan, d), Path.Combine(mubiao, d));
            string xml = Path.Combine(mubiao, "BackUpInfo.xml");
            norneto.XmlHelper.Update(xml, "BackInfo/add[@key='BiaoJi']", "value", "2");
            norneto.XmlHelper.Update(xml, "BackInfo/add[@key='BackDate']", "value", riqi);
            MessageBox.Show("恢复成功，程序将重新启动！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Yes, not OK, is the result that reports a completed restore.
            DialogResult = DialogResult.Yes;
        }
    }
}
