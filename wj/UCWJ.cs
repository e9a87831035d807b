/*
 * A page with a multi-line text box and a save button that stores the text as a new WeiJi row.
 * Both the button and ExitSave go through Baocun. Blank text is skipped; otherwise a single
 * parameterised insert runs through the transaction helper. The box is cleared on success, so a
 * second call does not store the same note again.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace wj
{
    /// <summary>
    /// 微记页：写下一条微记，保存为 WeiJi 表的新行
    /// </summary>
    public class UCWJ : UserControl
    {
        private TextBox jm_txt_neirong = new TextBox();

        public UCWJ()
        {
            Name = "UCWJ";
            Dock = DockStyle.Fill;
            Panel tou = new Panel { Dock = DockStyle.Top, Height = 40 };
            tou.Controls.Add(new Label { Text = "微记：记下此刻的想法，保存后可接着写下一条", Location = new Point(10, 13), AutoSize = true });
            Button baocun = new Button { Text = "保存", Location = new Point(840, 9) };
            // The confirmation only appears when Baocun returns true, so blank text gives no
            // message at all.
            baocun.Click += delegate { if (Baocun()) MessageBox.Show("微记已保存！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information); };
            tou.Controls.Add(baocun);
            jm_txt_neirong.Multiline = true;
            jm_txt_neirong.MaxLength = 500;
            jm_txt_neirong.Dock = DockStyle.Fill;
            // The Fill text box is added before the Top panel. The panel is therefore laid out
            // first, and the text box fills only the space left over.
            Controls.Add(jm_txt_neirong);
            Controls.Add(tou);
        }

        private bool Baocun()
        {
            if (jm_txt_neirong.Text.Trim() == "")
                return false;
            Hashtable ht = new Hashtable();
            // The key is the SQL statement and the value is its parameters. OleDb binds parameters
            // by position, so their order must match the placeholders.
            ht.Add("insert into WeiJi(WeiJiID,neirong,riqi) values(@WeiJiID,@neirong,@riqi)",
                new OleDbParameter[] { new OleDbParameter("@WeiJiID", new dal.WeiJi().AutoID()), new OleDbParameter("@neirong", jm_txt_neirong.Text.Trim()),
                    new OleDbParameter("@riqi", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) });
            // A failed transaction shows a warning and keeps the text, so the user can try again.
            if (!DbHeapPer.DbHelPerFactory.GetSqlControl().Transaction(ht))
            {
                MessageBox.Show("微记保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            jm_txt_neirong.Text = "";
            return true;
        }

        /// <summary>
        /// 存下尚未保存的微记
        /// </summary>
        public void ExitSave()
        {
            // The result is ignored. Blank text does nothing, and a failed save still shows the
            // warning.
            Baocun();
        }
    }
}
