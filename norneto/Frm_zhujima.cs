/*
 * Dialog that fills empty pinyin mnemonic codes for live rows of either the linkman or the kehu
 * table, chosen by the DRType passed to the constructor. On confirm it queries the rows whose code
 * column is null or empty, builds a code from each name, writes it back with one UPDATE per row,
 * then closes. In manual mode, a character with more than one toneless reading opens
 * Frm_pinyinxuanze for the user to pick. In automatic mode the first reading is taken without
 * asking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using dal;
using Microsoft.International.Converters.PinYinConverter;
using JMControls;

namespace norneto
{
    public class Frm_zhujima : FormFather
    {
        private JMRadioButton jm_rdbt_auto;
        private JMRadioButton jm_rdbt_rengong;
        private JMButton jm_btn_e;
        private JMButton jm_btn_z;
        private DRType drt;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.jm_rdbt_auto = new JMControls.JMRadioButton();
            this.jm_rdbt_rengong = new JMControls.JMRadioButton();
            this.jm_btn_z = new JMControls.JMButton();
            this.jm_btn_e = new JMControls.JMButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_btn_e);
            this.panel1.Controls.Add(this.jm_btn_z);
            this.panel1.Controls.Add(this.jm_rdbt_rengong);
            this.panel1.Controls.Add(this.jm_rdbt_auto);
            this.panel1.Size = new System.Drawing.Size(346, 194);
            // 
            // jm_rdbt_auto
            // 
            this.jm_rdbt_auto.AutoSize = true;
            this.jm_rdbt_auto.Location = new System.Drawing.Point(56, 73);
            this.jm_rdbt_auto.Name = "jm_rdbt_auto";
            this.jm_rdbt_auto.Size = new System.Drawing.Size(203, 16);
            this.jm_rdbt_auto.TabIndex = 0;
            this.jm_rdbt_auto.Text = "自动生成助记码（不考虑多音字）";
            this.jm_rdbt_auto.UseVisualStyleBackColor = true;
            // 
            // jm_rdbt_rengong
            // 
            this.jm_rdbt_rengong.AutoSize = true;
            this.jm_rdbt_rengong.Checked = true;
            this.jm_rdbt_rengong.Location = new System.Drawing.Point(56, 40);
            this.jm_rdbt_rengong.Name = "jm_rdbt_rengong";
            this.jm_rdbt_rengong.Size = new System.Drawing.Size(143, 16);
            this.jm_rdbt_rengong.TabIndex = 0;
            this.jm_rdbt_rengong.TabStop = true;
            this.jm_rdbt_rengong.Text = "人工选择多音字助记码";
            this.jm_rdbt_rengong.UseVisualStyleBackColor = true;
            // 
            // jm_btn_z
            // 
            this.jm_btn_z.Location = new System.Drawing.Point(56, 124);
            this.jm_btn_z.Name = "jm_btn_z";
            this.jm_btn_z.Size = new System.Drawing.Size(65, 23);
            this.jm_btn_z.TabIndex = 1;
            this.jm_btn_z.Text = "确定&z";
            this.jm_btn_z.UseVisualStyleBackColor = true;
            this.jm_btn_z.Click += new System.EventHandler(this.jm_btn_z_Click);
            // 
            // jm_btn_e
            // 
            this.jm_btn_e.Location = new System.Drawing.Point(147, 124);
            this.jm_btn_e.Name = "jm_btn_e";
            this.jm_btn_e.Size = new System.Drawing.Size(65, 23);
            this.jm_btn_e.TabIndex = 1;
            this.jm_btn_e.Text = "退出&e";
            this.jm_btn_e.UseVisualStyleBackColor = true;
            this.jm_btn_e.Click += new System.EventHandler(this.jm_btn_e_Click);
            // 
            // Frm_zhujima
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 252);
            this.MaximizeBox = false;
            this.Name = "Frm_zhujima";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成助记码";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        public Frm_zhujima(DRType dry)
        {
            // Set before anything else so the inherited close prompt never fires for this dialog.
            _isSaveData = true;
            InitializeComponent();
            drt = dry;
        }

        private void jm_btn_z_Click(object sender, EventArgs e)
        {
            DataTable dt;
            linkmanDAL ldal = new linkmanDAL();
            string sqltabming;
            string sqlzaduanming;
            string sqlID;
            // Only DRType.联系人 selects linkman, with the name built from linkmanName plus ming;
            // every other value falls to kehu.
            if (drt == DRType.联系人)
            {
                sqltabming = "linkman";
                sqlID = "linkmanID";
                sqlzaduanming = "linkmanNameZJM";
                dt = ldal.dtcombox("select linkmanID as id,(linkmanName+ming) as name,* from linkman where shanchu='0' and (linkmanNameZJM is null or linkmanNameZJM='') and (linkmanName+ming) is not null and (linkmanName+ming)<>''");
            }
            else
            {
                sqltabming = "kehu";
                sqlID = "kehuID";
                sqlzaduanming = "kehuNameZJM";
                dt = ldal.dtcombox("select kehuID as id,kehuName as name,* from kehu where shanchu='0' and (kehuNameZJM is null or kehuNameZJM='') and kehuName is not null and kehuName<>''");
            }
            int i;
            string zjm;
            if (jm_rdbt_rengong.Checked)
            {
                if (dt.Rows.Count != 0)
                {
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        zjm = quanpin(dt.Rows[i]["name"].ToString()).Trim();
                        // An empty code, as for a name with no Chinese characters, leaves the row
                        // unchanged, so it is queried again on the next run.
                        if (zjm != "")
                        {
                            // Single quotes in the code and id are doubled so they stay inside the
                            // SQL string literals.
                            ldal.updatesql("update " + sqltabming + " set " + sqlzaduanming + "='" + zjm.Replace("'", "''") + "' where " + sqlID + "='" + dt.Rows[i]["id"].ToString().Replace("'", "''") + "'");
                        }
                    }
                }
            }
            else
            {
                if (dt.Rows.Count != 0)
                {
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        zjm = autozjm(dt.Rows[i]["name"].ToString()).Trim();
                        if (zjm != "")
                        {
                            ldal.updatesql("update " + sqltabming + " set " + sqlzaduanming + "='" + zjm.Replace("'", "''") + "' where " + sqlID + "='" + dt.Rows[i]["id"].ToString().Replace("'", "''") + "'");
                        }
                    }
                }

            }


            Close();
        }

        private void jm_btn_e_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Non-Chinese characters are dropped. Each reading loses its last character, the tone
        /// digit in this library's pinyin strings, and duplicates are removed after that. So
        /// readings such as MA1 and MA3 collapse to one MA and raise no prompt.
        /// </summary>
        private string quanpin(string txt)
        {
            string re = "";
            char[] arrChar = txt.ToCharArray();
            for (int i = 0; i < txt.Length; i++)
            {
                if (ChineseChar.IsValidChar(arrChar[i]))
                {
                    List<string> py = new List<string>();
                    ChineseChar chineseChar = new ChineseChar(arrChar[i]);
                    foreach (string s in chineseChar.Pinyins)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            if (!py.Contains(s.Substring(0, s.Length - 1))) py.Add(s.Substring(0, s.Length - 1));
                        }
                    }
                    if (py.Count > 1)
                    {
                        // Blocks on a modal picker for each ambiguous character, showing the whole
                        // name with that character in brackets, then appends whatever the dialog's
                        // qp holds on return.
                        Frm_pinyinxuanze pyxz = new Frm_pinyinxuanze(py, txt + " 【" + arrChar[i].ToString() + "】");
                        pyxz.ShowDialog();
                        re = re + pyxz.qp;
                        pyxz.Dispose();
                    }
                    else
                    {
                        re = re + py[0];
                    }

                }
            }
            return re;
        }

        /// <summary>
        /// Takes only the first listed reading of each Chinese character, minus its tone digit,
        /// with no prompt; for example, a first reading of ZHANG1 gives ZHANG. Non-Chinese
        /// characters and characters with no readings add nothing.
        /// </summary>
        private string autozjm(string txt)
        {
            string re = "";
            char[] arrChar = txt.ToCharArray();
            for (int i = 0; i < txt.Length; i++)
            {
                if (ChineseChar.IsValidChar(arrChar[i]))
                {
                    ChineseChar chineseChar = new ChineseChar(arrChar[i]);
                    if (chineseChar.Pinyins.Count != 0)
                    {
                        if (!string.IsNullOrEmpty(chineseChar.Pinyins[0]))
                        {
                            re = re + chineseChar.Pinyins[0].Substring(0, chineseChar.Pinyins[0].Length - 1);
                        }
                    }


                }
            }
            return re;
        }
    }
}
