/*
 * Exports the rows of a JMDataGridView to an Excel or CSV file, using the format, file name and
 * folder chosen on the form. The constructor copies the grid into the dgvdt table at once through
 * DGVzDT, so later grid changes are not seen. The OK button checks the three inputs in turn and
 * then hands dgvdt to daochuExcel or daochuCSV. Row 0 of dgvdt holds the header texts, so both
 * exports write the headers as their first line. The form closes only after a successful write.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JMControls;
using Excel = Microsoft.Office.Interop.Excel;

namespace norneto
{
    public partial class FrmDC : FormFather
    {

        public FrmDC(JMDataGridView dgv, DRType _CTName)
        {
            //接受dgv列头  导出新建列
            this._isSaveData = true;
            InitializeComponent();
                         
            DGVzDT(dgv);
            // Preselects Excel, one of the two items the DropDownList combo offers.
            this.jm_combox_gs.Text = "Excel";
            if (_CTName== DRType.往来单位)
            {
                
            }
            else if (_CTName == DRType.联系人)
            {
                
            }
            else if (_CTName == DRType.资产)
            {
                
            }   
        }


        private void FrmDC_Load(object sender, EventArgs e)
        {
            
                
        }

        private void jm_btn_path_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.jm_txt_path.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void jm_btn_ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.jm_combox_gs.Text))
            {
                MessageBox.Show("请选择导出文件格式！");
                return;
            }
            if (string.IsNullOrEmpty(this.jm_txt_name.Text.Trim()))
            {
                MessageBox.Show("请输入导出文件名称！");
                return;
            }
            if (string.IsNullOrEmpty(this.jm_txt_path.Text.Trim()))
            {
                MessageBox.Show("请选择导出文件路径！");
                return;
            }
            // Any format text other than "Excel" takes the CSV path.
            if (this.jm_combox_gs.Text == "Excel")
            {
                daochuExcel();         
            }
            else
            {
                daochuCSV();
            }
        }

        private void jm_btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Columns are named after the grid's DisplayIndex, and every value is stored at position
        /// DisplayIndex, so dgvdt holds columns in on-screen order. For example, grid column 0 with
        /// DisplayIndex 2 fills dgvdt column 2.
        /// </summary>
        private void DGVzDT(JMDataGridView jmdgv)
        {
            //点击新建  创建一个对应分致列相同的DataTable对象dgvdt
            dgvdt=new DataTable ();
            //添加dgvdt列
            for (int i = 0; i < jmdgv.Columns.Count; i++)
            {
                dgvdt.Columns.Add(jmdgv.Columns[i].DisplayIndex.ToString(), typeof(string));
            }
            //表头列
            DataRow dr1 = dgvdt.NewRow();
            for (int i = 0; i < jmdgv.Columns.Count; i++)
            {
                // Hidden columns get an empty header cell, which marks them for removal below.
                dr1[jmdgv.Columns[i].DisplayIndex] = jmdgv.Columns[i].Visible ? jmdgv.Columns[i].HeaderText : "";
            }
            dgvdt.Rows.Add(dr1);

            //添加结果数据行
            for (int i = 0; i < jmdgv.Rows.Count; i++)
            {
                DataRow dr = dgvdt.NewRow();
                for (int j = 0; j < jmdgv.Columns.Count; j++)
                {
                    // Cells of hidden columns are left unset, and null cell values become empty
                    // strings.
                    if (jmdgv.Columns[j].Visible)
                    {
                        string strTemp = "";
                        if (jmdgv.Rows[i].Cells[j].Value != null)
                        {
                            strTemp = jmdgv.Rows[i].Cells[j].Value.ToString();
                        }
                        
                        dr[jmdgv.Columns[j].DisplayIndex] = strTemp;
                    }
                }
                dgvdt.Rows.Add(dr);
            }

            // Removes every column whose header cell is empty, which covers hidden columns and
            // visible ones with blank header text. Walking backwards keeps the indexes of the
            // columns not yet checked valid after each RemoveAt.
            for (int i = dgvdt.Columns.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(dgvdt.Rows[0][i].ToString()))
                {
                    dgvdt.Columns.RemoveAt(i);
                    
                }
            }
        }


        /// <summary>
        /// 导出到EXCEL
        /// </summary>
        private void daochuExcel()
        {
            #region - EXCEL操作
            Excel.Application excelapp = new Excel.ApplicationClass();
            if (excelapp == null)
            {
                System.Windows.Forms.MessageBox.Show("Excel无法启动");
                return;
            }

            try
            {
                Excel.Workbook wb = excelapp.Workbooks.Add(true);

                #region 写第1个Sheet：方案
                Excel.Worksheet ws1 = (Excel.Worksheet)wb.Worksheets[1];
                // Setting the whole sheet to the text format "@" before writing keeps every value
                // as text, so Excel does not turn it into a number or date.
                ws1.Cells.NumberFormat = "@";
                ws1.Name = "PDA";

                object[,] objData = new object[dgvdt.Rows.Count, dgvdt.Columns.Count];
                for (int i = 0; i < dgvdt.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvdt.Columns.Count; j++)
                    {
                        objData[i, j] = dgvdt.Rows[i][j].ToString();
                    }
                }

                // The whole table is written in one Value2 assignment over the range from cell
                // (1,1) to (row count, column count). For 10 rows and 4 columns that is A1:D10.
                Excel.Range range1 = ws1.get_Range(excelapp.Cells[1, 1], excelapp.Cells[dgvdt.Rows.Count, dgvdt.Columns.Count]);
                range1.Value2 = objData;
                #endregion

                wb.Saved = true;
                // The extension is always .xls here, because this method runs only when the combo
                // reads Excel. SaveCopyAs then writes the workbook to that path.
                string savePath = jm_txt_path.Text + "\\" + jm_txt_name.Text +(this.jm_combox_gs.Text == "Excel"?".xls":".csv");

                wb.SaveCopyAs(savePath);
            }
            catch
            {
                // Any failure shows one message and leaves the form open. The finally block still
                // quits Excel first.
                MessageBox.Show("导出异常,请检查!");
                return;
            }
            finally
            {
                // Runs on success and on failure, so the Excel instance started above is always
                // told to quit.
                excelapp.Quit();
                GC.Collect();
            }
            this.Close();
            #endregion
        }
        /// <summary>
        /// 导出到CSV
        /// </summary>
        private void daochuCSV()
        {
            #region - 把dt中的数据写到csv文件

            // Uses the same path rule as the Excel export, but always ends in .csv. The boolean
            // that CSVHelper.Write returns decides between closing the form and showing an error.
            string savePath = jm_txt_path.Text + "\\" + jm_txt_name.Text + ".csv";
            CSVHelper _csvTo = new CSVHelper(savePath);
            if (_csvTo.Write(dgvdt))
            {
                this.Close();
            }
            else
            {
                MessageBox.Show("导出CSV格式失败！");
            }
            #endregion
        
        }

        
    }
}
