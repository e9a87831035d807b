/*
 * Builds today's diary editor. It fills the mood and weather lists from their lookup tables, looks
 * for today's row in Diary to fill the theme, mood and weather, and loads the text file if it
 * exists. Edits set gaile. Baocun inserts the row on the first save and updates it afterwards in
 * one Transaction call, and writes the text file only after that succeeds. ExitSave calls Baocun
 * only when something has changed.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace rj
{
    /// <summary>
    /// 日记页：今天的日记（编号 yyyyMMdd）。主题、心情、天气存 Diary 表，正文存程序文件夹的 Diary\编号.txt（随备份拷贝）
    /// </summary>
    public class DiaryLV : UserControl
    {
        /// <summary>
        /// Fixed when the control is created, so a page left open past midnight still saves under
        /// the earlier day.
        /// </summary>
        private string id = DateTime.Today.ToString("yyyyMMdd");
        private string wenjian;
        private bool cunzai, gaile;
        /// <summary>
        /// Rows are read once and ordered by ID, so combo item i is row i, which Xuan and Bianhao
        /// rely on.
        /// </summary>
        private DataTable xinqing = new dal.XinQing().XinQingFill("xinqingID,xinqingname", "order by xinqingID");
        private DataTable tianqi = new dal.TianQi().TianQiFill("tianqiID,tianqiname", "order by tianqiID");
        private TextBox jm_txt_zhuti = new TextBox();
        private ComboBox jm_cb_xinqing = new ComboBox();
        private ComboBox jm_cb_tianqi = new ComboBox();
        private TextBox jm_txt_neirong = new TextBox();

        public DiaryLV()
        {
            Name = "DiaryLV";
            Dock = DockStyle.Fill;
            wenjian = Path.Combine(dal.DebugFoldClass.Debugfole, "Diary", id + ".txt");
            Panel tou = new Panel { Dock = DockStyle.Top, Height = 40 };
            tou.Controls.Add(new Label { Text = DateTime.Today.ToString("yyyy-MM-dd dddd") + "   主题", Location = new Point(10, 13), AutoSize = true });
            jm_txt_zhuti.SetBounds(200, 10, 300, 21);
            jm_txt_zhuti.MaxLength = 100;
            tou.Controls.Add(new Label { Text = "心情", Location = new Point(520, 13), AutoSize = true });
            jm_cb_xinqing.SetBounds(560, 10, 100, 21);
            tou.Controls.Add(new Label { Text = "天气", Location = new Point(680, 13), AutoSize = true });
            jm_cb_tianqi.SetBounds(720, 10, 100, 21);
            Button baocun = new Button { Text = "保存", Location = new Point(840, 9) };
            baocun.Click += delegate { if (Baocun()) MessageBox.Show("日记已保存！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information); };
            tou.Controls.AddRange(new Control[] { jm_txt_zhuti, jm_cb_xinqing, jm_cb_tianqi, baocun });
            jm_txt_neirong.Multiline = true;
            jm_txt_neirong.ScrollBars = ScrollBars.Vertical;
            jm_txt_neirong.Dock = DockStyle.Fill;
            Controls.Add(jm_txt_neirong);
            Controls.Add(tou);
            foreach (ComboBox cb in new ComboBox[] { jm_cb_xinqing, jm_cb_tianqi })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Column 1 is the name shown in the list; column 0, the ID, is what Diary stores.
                foreach (DataRow r in (cb == jm_cb_xinqing ? xinqing : tianqi).Rows)
                    cb.Items.Add(r[1].ToString());
            }
            // With no row for today, cunzai stays false, so the first save inserts.
            foreach (DataRow r in new dal.Diary().DiaryFill("DiaryID,Theme,XinQing,Weather", "").Rows)
            {
                if (r["DiaryID"].ToString() == id)
                {
                    cunzai = true;
                    jm_txt_zhuti.Text = r["Theme"].ToString();
                    Xuan(jm_cb_xinqing, xinqing, r["XinQing"].ToString());
                    Xuan(jm_cb_tianqi, tianqi, r["Weather"].ToString());
                }
            }
            if (File.Exists(wenjian))
                jm_txt_neirong.Text = File.ReadAllText(wenjian);
            // These handlers are attached only after loading, so the stored values do not count as
            // a change.
            EventHandler gai = delegate { gaile = true; };
            jm_txt_zhuti.TextChanged += gai;
            jm_txt_neirong.TextChanged += gai;
            jm_cb_xinqing.SelectedIndexChanged += gai;
            jm_cb_tianqi.SelectedIndexChanged += gai;
        }

        private static void Xuan(ComboBox cb, DataTable dt, string bianhao)
        {
            // An ID missing from the table leaves nothing selected, and a save then stores an
            // empty string for it.
            for (int i = 0; i < dt.Rows.Count; i++)
                if (dt.Rows[i][0].ToString() == bianhao)
                    cb.SelectedIndex = i;
        }

        private static string Bianhao(ComboBox cb, DataTable dt)
        {
            // Example: with rows whose IDs are 1, 2, 3 and the second item selected, this returns
            // "2".
            return cb.SelectedIndex < 0 ? "" : dt.Rows[cb.SelectedIndex][0].ToString();
        }

        private bool Baocun()
        {
            Hashtable ht = new Hashtable();
            ht.Add(cunzai ? "update Diary set Theme=@Theme,XinQing=@XinQing,Weather=@Weather where DiaryID=@DiaryID"
                : "insert into Diary(DiaryID,Theme,XinQing,Weather) values(@DiaryID,@Theme,@XinQing,@Weather)",
                new OleDbParameter[] { new OleDbParameter("@DiaryID", id), new OleDbParameter("@Theme", jm_txt_zhuti.Text.Trim()),
                    new OleDbParameter("@XinQing", Bianhao(jm_cb_xinqing, xinqing)), new OleDbParameter("@Weather", Bianhao(jm_cb_tianqi, tianqi)) });
            // On failure the text file is not written and gaile stays true, so ExitSave tries
            // again.
            if (!DbHeapPer.DbHelPerFactory.GetSqlControl().Transaction(ht))
            {
                MessageBox.Show("日记保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // CreateDirectory does nothing when the Diary folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(wenjian));
            File.WriteAllText(wenjian, jm_txt_neirong.Text);
            cunzai = true;
            // The flags change only after both writes; an exception from the file write leaves
            // them as they were.
            gaile = false;
            return true;
        }

        /// <summary>
        /// 存下尚未保存的修改
        /// </summary>
        public void ExitSave()
        {
            if (gaile)
                Baocun();
        }
    }
}
