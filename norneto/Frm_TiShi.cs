/*
 * Deletes or marks as deleted the records behind the rows of a grid handed in by the caller, using
 * one of thirteen routines chosen by the DRType given to the constructor. Clicking the yes button
 * starts a BackgroundWorker, and DoWork dispatches on biaoming to one routine. That routine reads
 * IDs from named grid cells, checks related tables through the dal classes, builds SQL text and
 * reports a row index as progress; when the worker completes, the form closes. The money routines
 * compute new Vurrentbalance1 values in memory and pass all statements for one grid row in a
 * single list call. Only after that call returns true do they remove the image files named in
 * '#'-separated columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dal;
using System.Data;
using System.Text;
using System.IO;

namespace norneto
{
    public partial class Frm_TiShi : FormFather
    {
        #region MyRegion
        /// <summary>
        /// These DAL fields are shared by all routines, but every routine that uses one assigns a
        /// fresh instance at the top of each loop iteration before its first query. So nothing read
        /// for one grid row carries over to the next through these objects. zdmx is assigned in
        /// three routines without being read afterwards.
        /// </summary>
        private account acc = null;
        private income ince = null;
        private assets ass = null;
        private DataZDMX zdmx = null;
        private budget bud = null;
        private TaskDealDAL taskdeal = null;
        private licaitaskDAL licai = null;
        private bankaccount bank = null;
        #endregion
        /// <summary>
        /// Set by LinkmanDelete, KeHuDelete and ZhiShiDelete to the quoted, comma-joined IDs they
        /// marked, for example 'L1','L2' for two rows. It stays empty for every other DRType and
        /// whenever nothing qualified, because the constructor resets it and only those three
        /// routines write it. Being public, it can be read from outside the form after the dialog
        /// closes.
        /// </summary>
        public string deleteid = "";
        /// <summary>
        /// Field-level list of image file paths. IncomeDelete clears and refills it for each grid
        /// row. AccountDelete and AssetsDelete declare a local list with the same name, which hides
        /// this field inside those methods.
        /// </summary>
        List<string> list = new List<string>();
        /// <summary>
        /// Only a default instance until the constructor replaces it with the caller's grid. Every
        /// routine reads its record IDs from this grid's cells by column name, so the columns each
        /// routine names must exist in the grid that is passed in.
        /// </summary>
        JMControls.JMDataGridView GV = new JMControls.JMDataGridView();
        /// <summary>
        /// 删除提示弹出窗口
        /// </summary>
        /// <param name="_GV"></param>
        /// <param name="_name"></param>
        public Frm_TiShi(JMControls.JMDataGridView _GV, DRType _name)
        {
            _isSaveData = true;
            InitializeComponent();
            GV = _GV;
            biaoming = _name;
            // This first Maximum is the full row count. jm_btn_yes_Click lowers it to Rows.Count -
            // 1 before the worker starts. That keeps every index a routine reports within range,
            // because ProgressBar.Value throws when it is set above Maximum.
            progressBar1.Maximum = GV.Rows.Count;
            deleteid = "";
        }
        /// <summary>
        /// Chooses the routine in bgWorker_DoWork. Only the constructor assigns it, so it stays the
        /// same for the life of the form.
        /// </summary>
        DRType biaoming;
        #region 删除(新)日程任务
        /// <summary>
        /// 删除日程任务
        /// </summary>
        private void TaskDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // The first pass builds one IN-list of every task ID from Column35. For example, rows
            // holding T1 and T2 give "'T1','T2'" once the trailing comma is trimmed, so
            // GetUsedtask is called only once for the whole batch.
            string ss = "";
            // Both passes stop at Rows.Count - 1, so the grid's last row is never looked at. With
            // a single-row grid, neither pass adds anything.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                ss += "'" + GV.Rows[i].Cells["Column35"].Value.ToString() + "',";
            }
            string strID = ss.TrimEnd(',');
            dal.taskDAL taskdbo = new dal.taskDAL();
            // The returned table is treated as the set of task IDs that may not be touched.
            // Membership is then tested in memory with DataTable.Select rather than with one query
            // per row.
            DataTable dt = taskdbo.GetUsedtask("TaskID in (" + strID + ")");
            ss = "";
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                // An empty Select result means the task ID is not in the blocked table, so the row
                // goes ahead. Any match sends the ID to the blocked list instead.
                if (dt.Select("TaskID='" + GV.Rows[i].Cells["Column35"].Value.ToString() + "'").Length == 0)
                {
                    dal.taskDAL t = new dal.taskDAL();
                    // Writes today's date, in yyyy-MM-dd form, into the shanchu column instead of
                    // removing the row. The task record therefore stays in Task, now carrying a
                    // date.
                    t.DeleteTask("update Task set shanchu='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where TaskID='" + GV.Rows[i].Cells["Column35"].Value.ToString() + "'");
                    // Progress is reported only for tasks that were marked. When some rows are
                    // blocked, the bar stops short of Maximum before the form closes.
                    worker.ReportProgress(i, worker);
                }
                else
                {
                    // Blocked IDs are gathered so that one message listing all of them appears
                    // after the loop, instead of one dialog per row.
                    ss += GV.Rows[i].Cells["Column35"].Value.ToString() + ",";
                }
            }
            if (ss != "")
            {
                // Shown only when at least one task was blocked. TrimEnd removes the comma after
                // the last ID, so "T3,T5," is displayed as T3,T5.
                MessageBox.Show("编号为" + ss.TrimEnd(',') + "的日程任务被其他表占用不可删除!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 删除账户
        /// <summary>
        /// 删除账户
        /// </summary>
        private void AccountDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Each grid row is handled on its own. A blocked row reports its index and continues,
            // so the rows after it are still processed, and each of its messages names the account
            // by its Column3 value.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                // This local list hides the field of the same name and is rebuilt for every row.
                // It therefore only ever holds image paths from the accounts deleted in this
                // iteration.
                List<string> list = new List<string>();
                ince = new income();
                acc = new account();
                bank = new bankaccount();
                licai = new licaitaskDAL();
                // The account row is read before any delete runs, so its beizhuone file names can
                // still be read after the account row itself is gone. Both branches that read
                // dt1.Rows[0] depend on this lookup finding the account.
                DataTable dt1 = acc.AccountFill("*", "where accountID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                // Three dependency checks run in a fixed order: income records on the account,
                // bankaccount records, then licai plan records. The first non-empty result shows
                // its message and skips the row. A null table is treated as having no dependents
                // and lets the next check run.
                DataTable ince_dt = ince.IncomeFill("*", "where account='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (ince_dt != null)
                {
                    if (ince_dt.Rows.Count > 0)
                    {
                        MessageBox.Show("请先删除与“" + GV.Rows[i].Cells["Column3"].Value.ToString() + "”相关的业务记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // The second check filters bankaccount rows by accountID, qualified with the table
                // name in the where clause passed to selectdt.
                DataTable bank_dt = bank.selectdt("where bankaccount.accountID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (bank_dt != null)
                {
                    if (bank_dt.Rows.Count > 0)
                    {
                        MessageBox.Show("请先删除与“" + GV.Rows[i].Cells["Column3"].Value.ToString() + "”相关的密码箱记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // The last check asks LCTaskFill for plan rows whose account column equals this
                // row's Column1.
                DataTable licai_dt = licai.LCTaskFill(" where account='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (licai_dt != null)
                {
                    if (licai_dt.Rows.Count > 0)
                    {
                        MessageBox.Show("请先删除与“" + GV.Rows[i].Cells["Column3"].Value.ToString() + "”相关的理财规划记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // A Column2 value of 信用卡 (credit card) sends the row down the linked-account path,
                // where an account may share a glID with a partner account. Every other type is
                // deleted on its own in the else branch.
                if (GV.Rows[i].Cells["Column2"].Value.ToString() == "信用卡")
                {
                    acc = new account();
                    // An empty glID means the card has no partner, so only this account is
                    // deleted. A non-empty value means the whole group sharing it has to be
                    // cleared together.
                    string glid = acc.AccountZD("glID", "where accountID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                    if (glid == "")
                    {
                        acc.AccountDelete("delete from account where accountID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                        if (dt1.Rows[0]["beizhuone"].ToString() != "")
                        {
                            // beizhuone holds file names separated by '#'. For example,
                            // "a.jpg#b.jpg" adds StartupPath\Image\a.jpg and
                            // StartupPath\Image\b.jpg. Split runs again for the loop bound and for
                            // each element, with the same result each time.
                            for (int l = 0; l < dt1.Rows[0]["beizhuone"].ToString().Split('#').Length; l++)
                            {
                                list.Add(Application.StartupPath + "\\Image\\" + dt1.Rows[0]["beizhuone"].ToString().Split('#')[l]);
                            }
                        }
                    }
                    else
                    {
                        // Finds the partner accounts that share glid, leaving out this row's own
                        // account. The same three dependency checks are then repeated against
                        // dt.Rows[0] only, so just the first partner returned is examined, and the
                        // table must hold at least one row.
                        DataTable dt = acc.AccountFill("*", "where glID='" + glid + "' and accountID<>'" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                        DataTable ince_dt1 = ince.IncomeFill("*", "where account='" + dt.Rows[0]["accountID"].ToString() + "'");
                        if (ince_dt1 != null)
                        {
                            if (ince_dt1.Rows.Count > 0)
                            {
                                MessageBox.Show("“" + GV.Rows[i].Cells["Column3"].Value.ToString() + "”为双币信用卡，请删除与此双币相关的业务记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                worker.ReportProgress(i, worker);
                                continue;
                            }
                        }
                        DataTable bank_dt1 = bank.selectdt("where bankaccount.accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                        if (bank_dt1 != null)
                        {
                            if (bank_dt1.Rows.Count > 0)
                            {
                                MessageBox.Show("“" + GV.Rows[i].Cells["Column3"].Value.ToString() + "”为双币信用卡，请删除与此双币相关的密码箱记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                worker.ReportProgress(i, worker);
                                continue;
                            }
                        }
                        DataTable licai_dt1 = licai.LCTaskFill(" where account='" + dt.Rows[0]["accountID"].ToString() + "'");
                        if (licai_dt1 != null)
                        {
                            if (licai_dt1.Rows.Count > 0)
                            {
                                MessageBox.Show("“" + GV.Rows[i].Cells["Column3"].Value.ToString() + "”为双币信用卡，请删除与此双币相关的理财规划记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                worker.ReportProgress(i, worker);
                                continue;
                            }
                        }
                        // dt1 is re-read for the whole glID group before the group delete runs.
                        // The file loop below can then collect beizhuone names from every account
                        // that is about to disappear, including this row's own account.
                        dt1 = acc.AccountFill("*", "where glID='" + glid + "'");
                        // A single statement removes every account in the group, this one
                        // included, so a partner that also appears lower in the grid no longer
                        // exists by the time its row is reached.
                        acc.AccountDelete("delete from account where glID='" + glid + "'");
                        for (int k = 0; k < dt1.Rows.Count; k++)
                        {
                            if (dt1.Rows[k]["beizhuone"].ToString() != "")
                            {
                                for (int l = 0; l < dt1.Rows[k]["beizhuone"].ToString().Split('#').Length; l++)
                                {
                                    list.Add(Application.StartupPath + "\\Image\\" + dt1.Rows[k]["beizhuone"].ToString().Split('#')[l]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Non-card accounts are deleted by accountID alone. dt1 still holds the row
                    // read before the delete, so its beizhuone names are available for file
                    // cleanup.
                    acc.AccountDelete("delete from account where accountID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                    if (dt1.Rows[0]["beizhuone"].ToString() != "")
                    {
                        for (int l = 0; l < dt1.Rows[0]["beizhuone"].ToString().Split('#').Length; l++)
                        {
                            list.Add(Application.StartupPath + "\\Image\\" + dt1.Rows[0]["beizhuone"].ToString().Split('#')[l]);
                        }
                    }
                }
                // Reported after the delete statements and before file cleanup, so a slow or
                // failing file delete does not hold back the progress shown for this row.
                worker.ReportProgress(i, worker);
                // File.Exists skips missing paths. It also returns false for a directory, so an
                // empty segment from a value such as "a.jpg#", which yields the bare Image folder
                // path, is skipped. Any exception from File.Delete is swallowed, so one locked
                // file does not stop the remaining deletions.
                for (int k = 0; k < list.Count; k++)
                {
                    try
                    {
                        if (File.Exists(list[k]))
                        {
                            File.Delete(list[k]);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                // Called once for every account row that got past all checks, whether it was
                // deleted alone or as part of a group. Skipped rows never reach this call.
                RiZhiGuanLi.RiZhi("删除账户");
            }

        }
        #endregion

        #region 删除收支
        /// <summary>
        /// 删除收支
        /// </summary>
        private void IncomeDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // j counts rows from 1 and is reported before any check runs, so the bar moves forward
            // even for rows that are later refused. On the last row j equals Rows.Count - 1, which
            // is exactly the Maximum set by the click handler.
            int j = 0;
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                // The shared path list is emptied at the start of each row so that files queued
                // for a row that was refused or skipped are never deleted with a later row.
                list.Clear();
                acc = new account();
                ince = new income();
                ass = new assets();
                taskdeal = new TaskDealDAL();
                // lstr collects every statement needed for this grid row. The statements are
                // handed over together in one ince.IncomeAdd call at the end, so a refused row
                // never has any of them sent.
                List<string> lstr = new List<string>();
                // Both lookups index Rows[0] straight away, so the income record and the account
                // named in its account column must both exist for the row to be processed.
                DataTable zdmx_dt = ince.IncomeFill("*", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                DataTable acc_dt_1 = acc.AccountFill("*", "where accountID='" + zdmx_dt.Rows[0]["account"].ToString() + "'");
                j++;
                worker.ReportProgress(j, worker);
                // A true result from SelectGet, asked for TaskDeal rows whose shouzhiID is this
                // record, blocks the delete and shows the Column4 text as the record's name.
                if (taskdeal.SelectGet("select shouzhiID from TaskDeal where shouzhiID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'"))
                {
                    MessageBox.Show("“" + GV.Rows[i].Cells["Column4"].Value.ToString() + "”有相关的任务处理记录,请先删除任务处理记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    continue;
                }
                // A zhsyzt value of "1" on the record's account refuses the delete. No continue is
                // needed here, because all the remaining work for the row sits in the else branch.
                if (acc_dt_1.Rows[0]["zhsyzt"].ToString() == "1")
                {
                    MessageBox.Show("编号为“" + GV.Rows[i].Cells["Column1"].Value.ToString() + "”,此记录收支账户已注销，无法删除该记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Removing an income record takes incomemoney back out of the account. A
                    // credit card may go down to minus its Overdraftlinit1: with a limit of 1000
                    // and a balance of -300, 700 is available, so an amount of 500 passes and 800
                    // is refused. Other account types need a balance of at least the amount.
                    if (GV.Rows[i].Cells["Column8"].Value.ToString() == "收入")
                    {
                        if (acc_dt_1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            if (Convert.ToDecimal(acc_dt_1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt.Rows[0]["incomemoney"].ToString()))
                            {
                                MessageBox.Show("当前账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                continue;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt.Rows[0]["incomemoney"].ToString()))
                            {
                                MessageBox.Show("当前账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                continue;
                            }
                        }

                    }
                    // A non-empty glID ties this record to a group of debt records that share the
                    // same glID. The user is asked how far the deletion should reach.
                    if (zdmx_dt.Rows[0]["glID"].ToString() != "")
                    {
                        // If an asset points at this record through incomeid, it is reset:
                        // shifouxingou is set to '0' and ZCaccount and incomeid are cleared. Only
                        // the first matching asset row is reset.
                        DataTable ass_dt = ass.AssetsFill("*", "where incomeid='" + zdmx_dt.Rows[0]["ID"].ToString() + "'");
                        if (ass_dt != null)
                        {
                            if (ass_dt.Rows.Count > 0)
                            {
                                lstr.Add("update assetsdengji set shifouxingou='0',ZCaccount='',incomeid='' where assetsID='" + ass_dt.Rows[0]["assetsID"].ToString() + "'");
                            }
                        }
                        // dt holds the other members of the group. Its row count appears in the
                        // prompt, and the No branch reads it again to decide whether the group
                        // link should be dropped.
                        DataTable dt = ince.IncomeFill("*", "where ID<>'" + zdmx_dt.Rows[0]["ID"].ToString() + "' and glID='" + zdmx_dt.Rows[0]["glID"].ToString() + "'");
                        // Yes removes this record and its group, and No removes only this record.
                        // Cancel returns from the whole routine before IncomeAdd is reached, so
                        // this row's queued statements and every later grid row are left
                        // untouched.
                        DialogResult dr = MessageBox.Show("此条记录有" + dt.Rows.Count + "条相关的债权债务记录，是否删除，选择“是”将删除本条记录并且删除相关联记录，选择“否”将只删除本条记录(因相关联记录未被删除，可能导致账户余额不正确)，选择“取消”退出删除界面返回视图界面！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (DialogResult.Yes == dr)
                        {
                            // yu_e becomes the running balance of this record's own account. An
                            // income record subtracts incomemoney and an expense record adds
                            // expensemoney back; for example, a balance of 800 with an expense of
                            // 150 gives 950.
                            decimal yu_e = new decimal(0.0000);
                            if (GV.Rows[i].Cells["Column8"].Value.ToString() == "收入")
                            {
                                yu_e = Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(zdmx_dt.Rows[0]["incomemoney"].ToString());
                            }
                            else
                            {
                                yu_e = Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(zdmx_dt.Rows[0]["expensemoney"].ToString());
                            }
                            // The first balance update for this account is queued here. Any later
                            // update queued for the same account is built from the accumulated
                            // yu_e, so it already includes this adjustment and the adjustments
                            // made in between.
                            lstr.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt_1.Rows[0]["accountID"].ToString() + "'");
                            lstr.Add("delete * from income where ID='" + zdmx_dt.Rows[0]["ID"].ToString() + "'");
                            if (zdmx_dt.Rows[0]["beizhutwo"].ToString() != "")
                            {
                                for (int k = 0; k < zdmx_dt.Rows[0]["beizhutwo"].ToString().Split('#').Length; k++)
                                {
                                    list.Add(Application.StartupPath + "\\Image\\" + zdmx_dt.Rows[0]["beizhutwo"].ToString().Split('#')[k]);
                                }
                            }
                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    // buzu records that some linked repayment could not be
                                    // reversed for lack of funds. The break leaves the group loop,
                                    // and the continue after it skips IncomeAdd, so no statement
                                    // for this grid row is sent.
                                    bool buzu = false;
                                    for (int m = 0; m < dt.Rows.Count; m++)
                                    {
                                        if (dt.Rows[m]["DataZDMX_2.name"].ToString() == "我向他人借款")
                                        {
                                            lstr.Add("delete * from income where ID='" + dt.Rows[m]["ID"].ToString() + "'");
                                            if (dt.Rows[m]["beizhutwo"].ToString() != "")
                                            {
                                                for (int k = 0; k < dt.Rows[m]["beizhutwo"].ToString().Split('#').Length; k++)
                                                {
                                                    list.Add(Application.StartupPath + "\\Image\\" + dt.Rows[m]["beizhutwo"].ToString().Split('#')[k]);
                                                }
                                            }
                                        }
                                        else if (dt.Rows[m]["DataZDMX_2.name"].ToString() == "他人向我借款")
                                        {
                                            lstr.Add("delete * from income where ID='" + dt.Rows[m]["ID"].ToString() + "'");
                                            if (dt.Rows[m]["beizhutwo"].ToString() != "")
                                            {
                                                for (int k = 0; k < dt.Rows[m]["beizhutwo"].ToString().Split('#').Length; k++)
                                                {
                                                    list.Add(Application.StartupPath + "\\Image\\" + dt.Rows[m]["beizhutwo"].ToString().Split('#')[k]);
                                                }
                                            }
                                        }
                                        else if (dt.Rows[m]["DataZDMX_2.name"].ToString() == "我向他人还款")
                                        {
                                            if (acc_dt_1.Rows[0]["accountID"].ToString() == dt.Rows[m]["account"].ToString())
                                            {
                                                yu_e += Convert.ToDecimal(dt.Rows[m]["expensemoney"].ToString());
                                                lstr.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt_1.Rows[0]["accountID"].ToString() + "'");
                                            }
                                            else
                                            {
                                                // The other account's current balance comes straight
                                                // from the database, and the table must contain that
                                                // account, because Rows[0] is read immediately.
                                                DataTable acc_dt = acc.AccountFill("*", "where accountID='" + dt.Rows[m]["account"].ToString() + "'");
                                                decimal yu_e1 = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(dt.Rows[m]["expensemoney"].ToString());
                                                lstr.Add("update account set Vurrentbalance1='" + yu_e1 + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                                            }
                                            lstr.Add("delete * from income where ID='" + dt.Rows[m]["ID"].ToString() + "'");
                                            if (dt.Rows[m]["beizhutwo"].ToString() != "")
                                            {
                                                for (int k = 0; k < dt.Rows[m]["beizhutwo"].ToString().Split('#').Length; k++)
                                                {
                                                    list.Add(Application.StartupPath + "\\Image\\" + dt.Rows[m]["beizhutwo"].ToString().Split('#')[k]);
                                                }
                                            }
                                        }
                                        else if (dt.Rows[m]["DataZDMX_2.name"].ToString() == "他人向我还款")
                                        {
                                            // Reversing a repayment others made to me takes
                                            // incomemoney out of the receiving account, so the
                                            // same credit-card or plain balance check applies. On
                                            // the shared account, yu_e is first rounded to two
                                            // places through N2, so 300.456 is compared as 300.46.
                                            if (acc_dt_1.Rows[0]["accountID"].ToString() == dt.Rows[m]["account"].ToString())
                                            {
                                                if (acc_dt_1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                                {
                                                    if (Convert.ToDecimal(acc_dt_1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(yu_e.ToString("N2")) < Convert.ToDecimal(dt.Rows[m]["incomemoney"].ToString()))
                                                    {
                                                        MessageBox.Show("当前账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        buzu = true;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    if (Convert.ToDecimal(yu_e.ToString("N2")) < Convert.ToDecimal(dt.Rows[m]["incomemoney"].ToString()))
                                                    {
                                                        MessageBox.Show("当前账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        buzu = true;
                                                        break;
                                                    }
                                                }
                                                // The deduction goes into the running yu_e, so the
                                                // update queued next for this account carries every
                                                // change made in the group up to this point.
                                                yu_e -= Convert.ToDecimal(dt.Rows[m]["incomemoney"].ToString());
                                                lstr.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt_1.Rows[0]["accountID"].ToString() + "'");
                                            }
                                            else
                                            {
                                                // For a different account, the check and the new
                                                // balance both use the stored Vurrentbalance1, while
                                                // the credit-card case also counts Overdraftlinit1.
                                                DataTable acc_dt = acc.AccountFill("*", "where accountID='" + dt.Rows[m]["account"].ToString() + "'");
                                                if (acc_dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                                {
                                                    if (Convert.ToDecimal(acc_dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(dt.Rows[m]["incomemoney"].ToString()))
                                                    {
                                                        MessageBox.Show("当前账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        buzu = true;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    if (Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(dt.Rows[m]["incomemoney"].ToString()))
                                                    {
                                                        MessageBox.Show("当前账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        buzu = true;
                                                        break;
                                                    }
                                                }
                                                decimal yu_e1 = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(dt.Rows[m]["incomemoney"].ToString());
                                                lstr.Add("update account set Vurrentbalance1='" + yu_e1 + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                                            }
                                            lstr.Add("delete * from income where ID='" + dt.Rows[m]["ID"].ToString() + "'");
                                            if (dt.Rows[m]["beizhutwo"].ToString() != "")
                                            {
                                                for (int k = 0; k < dt.Rows[m]["beizhutwo"].ToString().Split('#').Length; k++)
                                                {
                                                    list.Add(Application.StartupPath + "\\Image\\" + dt.Rows[m]["beizhutwo"].ToString().Split('#')[k]);
                                                }
                                            }
                                        }
                                    }
                                    // Skips the IncomeAdd call for this row when any repayment
                                    // reversal was refused, so neither the main record's
                                    // statements nor any of the group's statements are sent.
                                    if (buzu) continue;
                                }
                            }
                        }
                        else if (DialogResult.No == dr)
                        {
                            // The No branch adjusts only this record's own account, using the same
                            // subtract-income or add-expense rule as the Yes branch, and deletes
                            // only this record by its Column1 ID.
                            decimal yu_e = new decimal(0.0000);
                            if (GV.Rows[i].Cells["Column8"].Value.ToString() == "收入")
                            {
                                yu_e = Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(zdmx_dt.Rows[0]["incomemoney"].ToString());
                            }
                            else
                            {
                                yu_e = Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(zdmx_dt.Rows[0]["expensemoney"].ToString());
                            }
                            lstr.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt_1.Rows[0]["accountID"].ToString() + "'");
                            lstr.Add("delete * from income where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                            if (zdmx_dt.Rows[0]["beizhutwo"].ToString() != "")
                            {
                                for (int k = 0; k < zdmx_dt.Rows[0]["beizhutwo"].ToString().Split('#').Length; k++)
                                {
                                    list.Add(Application.StartupPath + "\\Image\\" + zdmx_dt.Rows[0]["beizhutwo"].ToString().Split('#')[k]);
                                }
                            }
                            // When exactly one other record shares the glID, its glID is cleared,
                            // because after this delete it would be left alone in the group. With
                            // two or more others, the link is kept.
                            if (dt.Rows.Count == 1)
                            {
                                lstr.Add("update income set glID='' where glID='" + zdmx_dt.Rows[0]["glID"].ToString() + "'");
                            }
                        }
                        else if (DialogResult.Cancel == dr)
                        {
                            // Ends the routine outright, so the form closes through
                            // RunWorkerCompleted and no further grid rows are processed.
                            return;
                        }
                    }
                    else
                    {
                        // The path for records without a glID. An expense record also releases an
                        // asset linked to it through incomeid before its amount is added back to
                        // the balance.
                        decimal yu_e = new decimal(0.0000);
                        if (GV.Rows[i].Cells["Column8"].Value.ToString() == "收入")
                        {
                            yu_e = Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(zdmx_dt.Rows[0]["incomemoney"].ToString());
                        }
                        else
                        {
                            DataTable ass_dt = ass.AssetsFill("*", "where incomeid='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                            if (ass_dt != null)
                            {
                                if (ass_dt.Rows.Count > 0)
                                {
                                    lstr.Add("update assetsdengji set shifouxingou='0',ZCaccount='',incomeid='' where assetsID='" + ass_dt.Rows[0]["assetsID"].ToString() + "'");
                                }
                            }
                            yu_e = Convert.ToDecimal(acc_dt_1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(zdmx_dt.Rows[0]["expensemoney"].ToString());
                        }
                        lstr.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt_1.Rows[0]["accountID"].ToString() + "'");
                        lstr.Add("delete * from income where ID='" + zdmx_dt.Rows[0]["ID"].ToString() + "'");
                        if (zdmx_dt.Rows[0]["beizhutwo"].ToString() != "")
                        {
                            for (int k = 0; k < zdmx_dt.Rows[0]["beizhutwo"].ToString().Split('#').Length; k++)
                            {
                                list.Add(Application.StartupPath + "\\Image\\" + zdmx_dt.Rows[0]["beizhutwo"].ToString().Split('#')[k]);
                            }
                        }
                    }
                    // The statements are passed in one list. Files are deleted and the log call
                    // made only when IncomeAdd returns true. A false result returns from the
                    // routine and leaves the remaining rows unprocessed.
                    if (ince.IncomeAdd(lstr))
                    {
                        for (int k = 0; k < list.Count; k++)
                        {
                            try
                            {
                                if (File.Exists(list[k]))
                                {
                                    File.Delete(list[k]);
                                }
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        RiZhiGuanLi.RiZhi("删除收支");
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }
        #endregion

        #region 删除资产
        /// <summary>
        /// 删除资产
        /// </summary>
        private void AssetsDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Each asset row is handled on its own. Its ID comes from Column1, and its Column3
            // text is used as the name shown in the block message.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                // In this method, the local list holds SQL statements for AssetsWeiHu rather than
                // file paths, and it hides the field of the same name.
                List<string> list = new List<string>();
                ass = new assets();
                // Rows[0] is read without a count check, so the asset named in Column1 must exist.
                DataTable dt = ass.AssetsFill("*", "where assetsID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                // A non-empty ZCaccount means the asset is tied to a spending record through
                // incomeid. While that income row still exists, the delete is refused with a
                // request to delete the spending record first.
                if (dt.Rows[0]["ZCaccount"].ToString() != "")
                {
                    DataTable ince_dt = new income().IncomeFill("*", "where ID='" + dt.Rows[0]["incomeid"].ToString() + "'");
                    if (ince_dt != null)
                    {
                        if (ince_dt.Rows.Count > 0)
                        {
                            MessageBox.Show("请删除与“" + GV.Rows[i].Cells["Column3"].Value.ToString() + "”记录相关的支出记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            worker.ReportProgress(i, worker);
                            continue;
                        }
                    }
                }
                else
                {
                    // The delete statement is queued only for assets with an empty ZCaccount.
                    list.Add("delete * from assetsdengji where assetsID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                }
                // Progress and the log call happen only when AssetsWeiHu returns true, so the bar
                // does not move for a row whose statement list failed.
                if (ass.AssetsWeiHu(list))
                {
                    worker.ReportProgress(i, worker);
                    RiZhiGuanLi.RiZhi("删除资产");
                }
            }
        }
        #endregion

        #region 删除转账
        /// <summary>
        /// 删除转账
        /// </summary>
        /// <param name="worker"></param>
        private void TransferDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // A transfer is stored as income rows that share one glID: the row with incomemoney >
            // 0 is the receiving side, and the row with expensemoney > 0 is the sending side.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                ince = new income();
                acc = new account();
                zdmx = new DataZDMX();
                List<string> lstr = new List<string>();
                List<string> lstr2 = new List<string>();
                // A grid row whose record no longer exists is skipped quietly, without any
                // progress report or message.
                DataTable zdmx_dt = ince.IncomeFill("*", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (zdmx_dt == null)
                {
                    continue;
                }
                if (zdmx_dt.Rows.Count == 0)
                {
                    continue;
                }
                // glid is read again by ID, so both halves of the transfer can be fetched
                // whichever half the grid row showed.
                string glid = ince.selectsz("glID", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                DataTable zdmx_dt_1 = ince.IncomeFill("*", "where glID='" + glid + "' and incomemoney>0");
                DataTable zdmx_dt_2 = ince.IncomeFill("*", "where glID='" + glid + "' and expensemoney>0");

                // A null result from either half ends the whole routine, not just this row. Later
                // grid rows are then left as they are and the form closes.
                if (zdmx_dt_1 == null)
                {
                    return;
                }
                if (zdmx_dt_1.Rows.Count < 0)
                {
                    return;
                }
                if (zdmx_dt_2 == null)
                {
                    return;
                }
                if (zdmx_dt_2.Rows.Count < 0)
                {
                    return;
                }
                // Rows[0] is read from both halves, so each half must exist, and so must the
                // account that each half names.
                DataTable acc_dt = acc.AccountFill("*", "where accountID='" + zdmx_dt_1.Rows[0]["account"].ToString() + "'");
                DataTable acc_dt1 = acc.AccountFill("*", "where accountID='" + zdmx_dt_2.Rows[0]["account"].ToString() + "'");
                if (acc_dt == null)
                    return;
                if (acc_dt.Rows.Count < 0)
                    return;
                if (acc_dt1 == null)
                    return;
                if (acc_dt1.Rows.Count < 0)
                    return;
                // Deleting the transfer takes incomemoney back out of the receiving account. A
                // card may use its Overdraftlinit1: with a limit of 2000 and a balance of -500, up
                // to 1500 can be taken back. A plain account needs a balance of at least the
                // amount.
                if (acc_dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                {
                    if (Convert.ToDecimal(acc_dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString()))
                    {
                        MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                else
                {
                    if (Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString()))
                    {
                        MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // Which of Column4 or Column5 has a value decides the order of the two
                // closed-account checks and which half's ID is shown. Either account with zhsyzt
                // "1" refuses the row. When both cells are null, no closed-account check runs.
                if (GV.Rows[i].Cells["Column4"].Value != null)
                {
                    if (acc_dt1.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("转账编号为“" + zdmx_dt_2.Rows[0]["ID"].ToString() + "”,此记录转出账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                    if (acc_dt.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("转账编号为“" + zdmx_dt_2.Rows[0]["ID"].ToString() + "”,此记录相关联的转入账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                else if (GV.Rows[i].Cells["Column5"].Value != null)
                {
                    if (acc_dt.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("转账编号为“" + zdmx_dt_1.Rows[0]["ID"].ToString() + "”,此记录转入账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                    if (acc_dt1.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("转账编号为“" + zdmx_dt_1.Rows[0]["ID"].ToString() + "”,此记录相关联的转出账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // Receiving side: stored balance minus incomemoney, written with N2 (two decimals,
                // with the culture's group separators), for example 1200.5 - 200 gives 1,000.50.
                // Sending side: stored balance plus expensemoney, written with the decimal's
                // default ToString.
                decimal yu_e = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString());
                lstr.Add("update account set Vurrentbalance1='" + yu_e.ToString("N2") + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(zdmx_dt_2.Rows[0]["expensemoney"].ToString());
                lstr.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                // One statement removes both halves by their shared glID, so the two sides can
                // never be left half deleted by these queued statements.
                lstr.Add("delete * from income where glID='" + glid + "'");
                // Only the sending half's beizhutwo names are gathered into lstr2; any file names
                // on the receiving half are not collected here.
                if (zdmx_dt_2.Rows[0]["beizhutwo"].ToString() != "")
                {
                    for (int k = 0; k < zdmx_dt_2.Rows[0]["beizhutwo"].ToString().Split('#').Length; k++)
                    {
                        lstr2.Add(Application.StartupPath + "\\Image\\" + zdmx_dt_2.Rows[0]["beizhutwo"].ToString().Split('#')[k]);
                    }
                }
                // The progress report, the file removal and the log call all wait until IncomeAdd
                // returns true for the three statements.
                if (ince.IncomeAdd(lstr))
                {
                    worker.ReportProgress(i, worker);
                    for (int k = 0; k < lstr2.Count; k++)
                    {
                        try
                        {
                            if (File.Exists(lstr2[k]))
                            {
                                File.Delete(lstr2[k]);
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    RiZhiGuanLi.RiZhi("删除转账");
                }
            }
        }
        #endregion

        #region 删除存款
        /// <summary>
        /// 删除存款
        /// </summary>
        /// <param name="worker"></param>
        private void CunKuanDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Follows the same steps as TransferDelete: both halves are found by glID, the
            // receiving side must be able to give back incomemoney, closed accounts are refused,
            // and both balances are reversed.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                ince = new income();
                acc = new account();
                zdmx = new DataZDMX();
                List<string> lstr = new List<string>();
                List<string> lstr2 = new List<string>();
                // A deposit record missing from the income table is skipped quietly, without any
                // progress report.
                DataTable zdmx_dt = ince.IncomeFill("*", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (zdmx_dt == null)
                {
                    continue;
                }
                if (zdmx_dt.Rows.Count == 0)
                {
                    continue;
                }
                // The incomemoney > 0 half names the account that received the deposit, and the
                // expensemoney > 0 half names the source of the funds, as the closed-account
                // messages below show.
                string glid = ince.selectsz("glID", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                DataTable zdmx_dt_1 = ince.IncomeFill("*", "where glID='" + glid + "' and incomemoney>0");
                DataTable zdmx_dt_2 = ince.IncomeFill("*", "where glID='" + glid + "' and expensemoney>0");

                // A null result from either half returns from the routine, which stops the whole
                // batch at this row.
                if (zdmx_dt_1 == null)
                {
                    return;
                }
                if (zdmx_dt_1.Rows.Count < 0)
                {
                    return;
                }
                if (zdmx_dt_2 == null)
                {
                    return;
                }
                if (zdmx_dt_2.Rows.Count < 0)
                {
                    return;
                }
                // Both account tables are indexed at Rows[0], so the accounts named by both halves
                // must exist.
                DataTable acc_dt = acc.AccountFill("*", "where accountID='" + zdmx_dt_1.Rows[0]["account"].ToString() + "'");
                DataTable acc_dt1 = acc.AccountFill("*", "where accountID='" + zdmx_dt_2.Rows[0]["account"].ToString() + "'");
                if (acc_dt == null)
                    return;
                if (acc_dt.Rows.Count < 0)
                    return;
                if (acc_dt1 == null)
                    return;
                if (acc_dt1.Rows.Count < 0)
                    return;
                // The receiving account must be able to give back the deposited amount. A card
                // counts Overdraftlinit1 together with its balance, and a plain account counts its
                // balance alone.
                if (acc_dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                {
                    if (Convert.ToDecimal(acc_dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString()))
                    {
                        MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                else
                {
                    if (Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString()))
                    {
                        MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // Column4 or Column5 decides which half's ID the closed-account messages show. A
                // zhsyzt of "1" on either account refuses the row and moves on to the next.
                if (GV.Rows[i].Cells["Column4"].Value != null)
                {
                    if (acc_dt1.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("存款编号为“" + zdmx_dt_2.Rows[0]["ID"].ToString() + "”,此记录资金来源账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                    if (acc_dt.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("存款编号为“" + zdmx_dt_2.Rows[0]["ID"].ToString() + "”,此记录相关联的存款账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                else if (GV.Rows[i].Cells["Column5"].Value != null)
                {
                    if (acc_dt.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("存款编号为“" + zdmx_dt_1.Rows[0]["ID"].ToString() + "”,此记录存款账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                    if (acc_dt1.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("存款编号为“" + zdmx_dt_1.Rows[0]["ID"].ToString() + "”,此记录相关联的资金来源账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // Example: a deposit of 300 from an account holding 50 into one holding 1000
                // queues 700.00 for the receiving account and 350 for the source account.
                decimal yu_e = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString());
                lstr.Add("update account set Vurrentbalance1='" + yu_e.ToString("N2") + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(zdmx_dt_2.Rows[0]["expensemoney"].ToString());
                lstr.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                // Both halves go in one statement keyed by glid, after the two balance updates in
                // the same list.
                lstr.Add("delete * from income where glID='" + glid + "'");
                if (zdmx_dt_2.Rows[0]["beizhutwo"].ToString() != "")
                {
                    for (int k = 0; k < zdmx_dt_2.Rows[0]["beizhutwo"].ToString().Split('#').Length; k++)
                    {
                        lstr2.Add(Application.StartupPath + "\\Image\\" + zdmx_dt_2.Rows[0]["beizhutwo"].ToString().Split('#')[k]);
                    }
                }
                // Files and the log call follow only a true result from IncomeAdd. On false, this
                // row simply passes without a progress report.
                if (ince.IncomeAdd(lstr))
                {
                    worker.ReportProgress(i, worker);
                    for (int k = 0; k < lstr2.Count; k++)
                    {
                        try
                        {
                            if (File.Exists(lstr2[k]))
                            {
                                File.Delete(lstr2[k]);
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    RiZhiGuanLi.RiZhi("删除存款");
                }
            }
        }
        #endregion

        #region 删除取款
        /// <summary>
        /// 删除取款
        /// </summary>
        /// <param name="worker"></param>
        private void QuKuanDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Follows the same steps as TransferDelete and CunKuanDelete, with withdrawal wording.
            // Here the incomemoney half names where the money went, and the expensemoney half
            // names the account it was withdrawn from.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                ince = new income();
                acc = new account();
                zdmx = new DataZDMX();
                List<string> lstr = new List<string>();
                List<string> lstr2 = new List<string>();
                // A withdrawal record not found by its Column1 ID is skipped without any message.
                DataTable zdmx_dt = ince.IncomeFill("*", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (zdmx_dt == null)
                {
                    continue;
                }
                if (zdmx_dt.Rows.Count == 0)
                {
                    continue;
                }
                // glid links the two halves, and every query below filters on it.
                string glid = ince.selectsz("glID", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                DataTable zdmx_dt_1 = ince.IncomeFill("*", "where glID='" + glid + "' and incomemoney>0");
                DataTable zdmx_dt_2 = ince.IncomeFill("*", "where glID='" + glid + "' and expensemoney>0");

                // A null half ends the whole routine at this row.
                if (zdmx_dt_1 == null)
                {
                    return;
                }
                if (zdmx_dt_1.Rows.Count < 0)
                {
                    return;
                }
                if (zdmx_dt_2 == null)
                {
                    return;
                }
                if (zdmx_dt_2.Rows.Count < 0)
                {
                    return;
                }
                // Rows[0] is read from both account tables without a count check.
                DataTable acc_dt = acc.AccountFill("*", "where accountID='" + zdmx_dt_1.Rows[0]["account"].ToString() + "'");
                DataTable acc_dt1 = acc.AccountFill("*", "where accountID='" + zdmx_dt_2.Rows[0]["account"].ToString() + "'");
                if (acc_dt == null)
                    return;
                if (acc_dt.Rows.Count < 0)
                    return;
                if (acc_dt1 == null)
                    return;
                if (acc_dt1.Rows.Count < 0)
                    return;
                // The account the money went to must still hold the amount, or for a card the
                // amount plus Overdraftlinit1, before the withdrawal can be undone.
                if (acc_dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                {
                    if (Convert.ToDecimal(acc_dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString()))
                    {
                        MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                else
                {
                    if (Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString()))
                    {
                        MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // Either account with zhsyzt "1" blocks the row. Column4 and Column5 only change
                // which half's ID the message quotes.
                if (GV.Rows[i].Cells["Column4"].Value != null)
                {
                    if (acc_dt1.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("取款编号为“" + zdmx_dt_2.Rows[0]["ID"].ToString() + "”,此记录取款账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                    if (acc_dt.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("取款编号为“" + zdmx_dt_2.Rows[0]["ID"].ToString() + "”,此记录相关联的资金去向账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                else if (GV.Rows[i].Cells["Column5"].Value != null)
                {
                    if (acc_dt.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("取款编号为“" + zdmx_dt_1.Rows[0]["ID"].ToString() + "”,此记录资金去向账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                    if (acc_dt1.Rows[0]["zhsyzt"].ToString() == "1")
                    {
                        MessageBox.Show("取款编号为“" + zdmx_dt_1.Rows[0]["ID"].ToString() + "”,此记录相关联的取款账户已注销，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        worker.ReportProgress(i, worker);
                        continue;
                    }
                }
                // Unlike the other two routines of this kind, both balances are written with N2
                // here. For example, 1000 - 250 gives 750.00, and 40 + 250 gives 290.00.
                decimal yu_e = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(zdmx_dt_1.Rows[0]["incomemoney"].ToString());
                lstr.Add("update account set Vurrentbalance1='" + yu_e.ToString("N2") + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(zdmx_dt_2.Rows[0]["expensemoney"].ToString());
                lstr.Add("update account set Vurrentbalance1='" + yu_e.ToString("N2") + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                // Removes both halves in one statement after the balance updates.
                lstr.Add("delete * from income where glID='" + glid + "'");
                if (zdmx_dt_2.Rows[0]["beizhutwo"].ToString() != "")
                {
                    for (int k = 0; k < zdmx_dt_2.Rows[0]["beizhutwo"].ToString().Split('#').Length; k++)
                    {
                        lstr2.Add(Application.StartupPath + "\\Image\\" + zdmx_dt_2.Rows[0]["beizhutwo"].ToString().Split('#')[k]);
                    }
                }
                // The progress report, the file removal and the log call run only on a true
                // result.
                if (ince.IncomeAdd(lstr))
                {
                    worker.ReportProgress(i, worker);
                    for (int k = 0; k < lstr2.Count; k++)
                    {
                        try
                        {
                            if (File.Exists(lstr2[k]))
                            {
                                File.Delete(lstr2[k]);
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    RiZhiGuanLi.RiZhi("删除取款");
                }
            }
        }
        #endregion

        #region 删除债权债务
        /// <summary>
        /// 删除债权债务
        /// </summary>
        /// <param name="worker"></param>
        private void DebtDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Each grid row is a debt record, and its Column3 text picks the branch: the two
            // borrowing kinds, the two repayment kinds, or any other value, which only reaches the
            // final delete at the bottom.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                ince = new income();
                acc = new account();
                ass = new assets();
                List<string> lstrsql = new List<string>();
                List<string> pictureimage = new List<string>();
                // A missing record skips the row without reporting progress.
                DataTable ince_dt = ince.IncomeFill("*", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (ince_dt == null)
                {
                    continue;
                }
                if (ince_dt.Rows.Count == 0)
                {
                    continue;
                }
                // Borrowing records may head a group of repayments and other entries that share
                // their glID, so both the group and balance effects must be handled.
                if (GV.Rows[i].Cells["Column3"].Value.ToString() == "我向他人借款" || GV.Rows[i].Cells["Column3"].Value.ToString() == "他人向我借款")
                {
                    #region 删除借款
                    // An empty glid means the loan stands alone and goes to the plain branch at
                    // the end of this block.
                    string glid = ince.selectsz("glID", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                    if (glid != "")
                    {
                        // Yes deletes the loan together with its linked records, No deletes only
                        // the loan and unlinks the rest, and Cancel returns from the routine
                        // before anything for this row is sent.
                        DialogResult dr = MessageBox.Show("此记录有相关联的记录，是否删除，选择“是”则一并删除，选择“否”只删除当前记录并会影响当前账户余额不正确，选择“取消”将退出当前删除界面！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (DialogResult.Yes == dr)
                        {
                            // yu_e tracks the running balance of the loan's own account, aczh.
                            // Group rows on that same account update yu_e, and rows on other
                            // accounts update their own stored balances.
                            decimal yu_e = new decimal(0.00);
                            string aczh = ince.selectsz("account", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                            DataTable acc_dt1 = acc.AccountFill("*", "where accountID='" + aczh + "'");
                            // A missing account for the record ends the whole routine, not just
                            // this row.
                            if (acc_dt1 == null)
                                return;
                            if (acc_dt1.Rows.Count < 1)
                                return;
                            if (GV.Rows[i].Cells["Column3"].Value.ToString() == "我向他人借款")
                            {
                                if (acc_dt1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(acc_dt1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                                    {
                                        MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                                    {
                                        MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        continue;
                                    }
                                }
                                yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString());
                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");

                            }
                            else if (GV.Rows[i].Cells["Column3"].Value.ToString() == "他人向我借款")
                            {

                                yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(ince_dt.Rows[0]["expensemoney"].ToString());
                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                            }
                            // dt_zhaiquan is every other record in the loan's group. How each is
                            // handled depends on its DataZDMX_1.name category and then its
                            // DataZDMX_2.name kind.
                            DataTable dt_zhaiquan = ince.IncomeFill("*", "where glID='" + glid + "' and ID<>'" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                            if (dt_zhaiquan != null)
                            {
                                if (dt_zhaiquan.Rows.Count > 0)
                                {
                                    // buzu is set when a group member cannot be reversed for lack
                                    // of funds. The break leaves the group loop, and the continue
                                    // below skips every statement queued for this grid row.
                                    bool buzu = false;
                                    for (int j = 0; j < dt_zhaiquan.Rows.Count; j++)
                                    {
                                        // Records in the 收入 (income) category are deleted and have
                                        // their files collected, with no balance change.
                                        if (dt_zhaiquan.Rows[j]["DataZDMX_1.name"].ToString() == "收入")
                                        {
                                            lstrsql.Add("delete * from income where ID='" + dt_zhaiquan.Rows[j]["ID"].ToString() + "'");
                                            if (dt_zhaiquan.Rows[j]["beizhutwo"].ToString() != "")
                                            {
                                                for (int k = 0; k < dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#').Length; k++)
                                                {
                                                    pictureimage.Add(Application.StartupPath + "\\Image\\" + dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#')[k]);
                                                }
                                            }
                                        }
                                        else if (dt_zhaiquan.Rows[j]["DataZDMX_1.name"].ToString() == "支出" || dt_zhaiquan.Rows[j]["DataZDMX_1.name"].ToString() == "资产支出")
                                        {
                                            // Records in the 支出 (expense) and 资产支出 (asset expense)
                                            // categories are deleted the same way, and an asset
                                            // linked through incomeid is released.
                                            lstrsql.Add("delete * from income where ID='" + dt_zhaiquan.Rows[j]["ID"].ToString() + "'");
                                            if (dt_zhaiquan.Rows[j]["beizhutwo"].ToString() != "")
                                            {
                                                for (int k = 0; k < dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#').Length; k++)
                                                {
                                                    pictureimage.Add(Application.StartupPath + "\\Image\\" + dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#')[k]);
                                                }
                                            }
                                            DataTable ass_dt = ass.AssetsFill("*", "where incomeid='" + dt_zhaiquan.Rows[j]["ID"].ToString() + "'");
                                            if (ass_dt != null)
                                            {
                                                if (ass_dt.Rows.Count > 0)
                                                {
                                                    // Resets the first matching asset's shifouxingou to
                                                    // '0' and clears its ZCaccount and incomeid, so the
                                                    // asset no longer points at a deleted record.
                                                    lstrsql.Add("update assetsdengji set shifouxingou='0',ZCaccount='',incomeid='' where assetsID='" + ass_dt.Rows[0]["assetsID"] + "'");
                                                }
                                            }
                                        }
                                        else if (dt_zhaiquan.Rows[j]["DataZDMX_1.name"].ToString() == "债权" || dt_zhaiquan.Rows[j]["DataZDMX_1.name"].ToString() == "债务")
                                        {
                                            // Records in the 债权 and 债务 categories move money, so
                                            // their account is loaded. A missing account ends the
                                            // whole routine.
                                            DataTable acc_dt = acc.AccountFill("*", "where accountID='" + dt_zhaiquan.Rows[j]["account"].ToString() + "'");
                                            if (acc_dt == null)
                                                return;
                                            if (acc_dt.Rows.Count < 1)
                                                return;
                                            if (dt_zhaiquan.Rows[j]["DataZDMX_2.name"].ToString() == "我向他人借款")
                                            {
                                                decimal yu_e1 = new decimal(0.00);
                                                // When the group record uses the loan's own account,
                                                // the check and the result use yu_e rounded through
                                                // N2. For example, with yu_e 500 and an amount of
                                                // 120, 380 becomes the new yu_e. Any other account
                                                // uses its stored balance.
                                                if (aczh == acc_dt.Rows[0]["accountID"].ToString())
                                                {
                                                    if (acc_dt1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                                    {
                                                        if (Convert.ToDecimal(acc_dt1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(yu_e.ToString("N2")) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Convert.ToDecimal(yu_e.ToString("N2")) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    yu_e1 = Convert.ToDecimal(yu_e.ToString("N2")) - Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString());
                                                    yu_e = yu_e1;
                                                }
                                                else
                                                {
                                                    if (acc_dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                                    {
                                                        if (Convert.ToDecimal(acc_dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    yu_e1 = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString());
                                                }
                                                // Each reversed group record queues its own balance
                                                // update. For the loan's account, each update
                                                // carries the running yu_e, so the last one holds
                                                // the combined result.
                                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e1 + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                                                lstrsql.Add("delete * from income where ID='" + dt_zhaiquan.Rows[j]["ID"].ToString() + "'");
                                                if (dt_zhaiquan.Rows[j]["beizhutwo"].ToString() != "")
                                                {
                                                    for (int k = 0; k < dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#').Length; k++)
                                                    {
                                                        pictureimage.Add(Application.StartupPath + "\\Image\\" + dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#')[k]);
                                                    }
                                                }

                                            }
                                            else if (dt_zhaiquan.Rows[j]["DataZDMX_2.name"].ToString() == "他人向我借款")
                                            {
                                                decimal yu_e1 = new decimal(0.00);
                                                if (aczh == acc_dt.Rows[0]["accountID"].ToString())
                                                {
                                                    // Removing another lending record adds its
                                                    // expensemoney back, into the running yu_e when the
                                                    // account is shared. For example, 380 + 50 gives
                                                    // 430.
                                                    yu_e1 = Convert.ToDecimal(yu_e.ToString("N2")) + Convert.ToDecimal(dt_zhaiquan.Rows[j]["expensemoney"].ToString());
                                                    yu_e = yu_e1;
                                                }
                                                else
                                                {
                                                    yu_e1 = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(dt_zhaiquan.Rows[j]["expensemoney"].ToString());
                                                }
                                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e1 + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                                                lstrsql.Add("delete * from income where ID='" + dt_zhaiquan.Rows[j]["ID"].ToString() + "'");
                                                if (dt_zhaiquan.Rows[j]["beizhutwo"].ToString() != "")
                                                {
                                                    for (int k = 0; k < dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#').Length; k++)
                                                    {
                                                        pictureimage.Add(Application.StartupPath + "\\Image\\" + dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#')[k]);
                                                    }
                                                }
                                            }
                                            else if (dt_zhaiquan.Rows[j]["DataZDMX_2.name"].ToString() == "我向他人还款")
                                            {
                                                decimal yu_e1 = new decimal(0.00);
                                                if (aczh == acc_dt.Rows[0]["accountID"].ToString())
                                                {
                                                    yu_e1 = Convert.ToDecimal(yu_e.ToString("N2")) + Convert.ToDecimal(dt_zhaiquan.Rows[j]["expensemoney"].ToString());
                                                    yu_e = yu_e1;
                                                }
                                                else
                                                {
                                                    yu_e1 = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(dt_zhaiquan.Rows[j]["expensemoney"].ToString());
                                                }
                                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e1 + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                                                lstrsql.Add("delete * from income where ID='" + dt_zhaiquan.Rows[j]["ID"].ToString() + "'");
                                                if (dt_zhaiquan.Rows[j]["beizhutwo"].ToString() != "")
                                                {
                                                    for (int k = 0; k < dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#').Length; k++)
                                                    {
                                                        pictureimage.Add(Application.StartupPath + "\\Image\\" + dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#')[k]);
                                                    }
                                                }
                                            }
                                            else if (dt_zhaiquan.Rows[j]["DataZDMX_2.name"].ToString() == "他人向我还款")
                                            {
                                                decimal yu_e1 = new decimal(0.00);
                                                if (aczh == acc_dt.Rows[0]["accountID"].ToString())
                                                {
                                                    // A repayment received is reversed by subtracting
                                                    // incomemoney, after the same funds check. A card
                                                    // counts Overdraftlinit1 plus the balance, and a
                                                    // plain account counts only the balance.
                                                    if (acc_dt1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                                    {
                                                        if (Convert.ToDecimal(acc_dt1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(yu_e.ToString("N2")) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Convert.ToDecimal(yu_e.ToString("N2")) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    yu_e1 = Convert.ToDecimal(yu_e.ToString("N2")) - Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString());
                                                    yu_e = yu_e1;
                                                }
                                                else
                                                {
                                                    if (acc_dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                                    {
                                                        if (Convert.ToDecimal(acc_dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString()))
                                                        {
                                                            MessageBox.Show("“" + acc_dt.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            buzu = true;
                                                            break;
                                                        }
                                                    }
                                                    yu_e1 = Convert.ToDecimal(acc_dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(dt_zhaiquan.Rows[j]["incomemoney"].ToString());
                                                }
                                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e1 + "' where accountID='" + acc_dt.Rows[0]["accountID"].ToString() + "'");
                                                lstrsql.Add("delete * from income where ID='" + dt_zhaiquan.Rows[j]["ID"].ToString() + "'");
                                                if (dt_zhaiquan.Rows[j]["beizhutwo"].ToString() != "")
                                                {
                                                    for (int k = 0; k < dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#').Length; k++)
                                                    {
                                                        pictureimage.Add(Application.StartupPath + "\\Image\\" + dt_zhaiquan.Rows[j]["beizhutwo"].ToString().Split('#')[k]);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Once the group loop finishes with no funds failure, glID is
                                    // cleared on any record still carrying it.
                                    if (buzu) continue;
                                    lstrsql.Add("update income set glID='' where glID='" + glid + "'");
                                }
                            }
                        }
                        else if (DialogResult.No == dr)
                        {
                            // The No branch makes the same balance change for the loan alone. The
                            // group's glID is cleared so the remaining records stop pointing at
                            // the deleted loan.
                            string aczh = ince.selectsz("account", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                            DataTable acc_dt1 = acc.AccountFill("*", "where accountID='" + aczh + "'");
                            if (acc_dt1 == null)
                                return;
                            if (acc_dt1.Rows.Count < 1)
                                return;
                            if (GV.Rows[i].Cells["Column3"].Value.ToString() == "我向他人借款")
                            {
                                if (acc_dt1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(acc_dt1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                                    {
                                        MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                                    {
                                        MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        continue;
                                    }
                                }
                                decimal yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString());
                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                            }
                            else if (GV.Rows[i].Cells["Column3"].Value.ToString() == "他人向我借款")
                            {
                                decimal yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(ince_dt.Rows[0]["expensemoney"].ToString());
                                lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                            }
                            lstrsql.Add("update income set glID='' where glID='" + glid + "'");
                        }
                        else if (DialogResult.Cancel == dr)
                        {
                            // Cancel stops the whole batch, and the form then closes through
                            // RunWorkerCompleted.
                            return;
                        }
                    }
                    else
                    {
                        // A loan without a glid adjusts only its own account. Unlike the prompted
                        // branches, this branch reports progress when the funds check fails.
                        string aczh = ince.selectsz("account", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                        DataTable acc_dt1 = acc.AccountFill("*", "where accountID='" + aczh + "'");
                        if (acc_dt1 == null)
                            return;
                        if (acc_dt1.Rows.Count < 1)
                            return;
                        if (GV.Rows[i].Cells["Column3"].Value.ToString() == "我向他人借款")
                        {
                            if (acc_dt1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(acc_dt1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                                {
                                    MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    worker.ReportProgress(i, worker);
                                    continue;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                                {
                                    MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足，无法删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    worker.ReportProgress(i, worker);
                                    continue;
                                }
                            }
                            decimal yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString());
                            lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                        }
                        else if (GV.Rows[i].Cells["Column3"].Value.ToString() == "他人向我借款")
                        {
                            decimal yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(ince_dt.Rows[0]["expensemoney"].ToString());
                            lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                        }
                    }
                    #endregion
                }
                else if (GV.Rows[i].Cells["Column3"].Value.ToString() == "我向他人还款" || GV.Rows[i].Cells["Column3"].Value.ToString() == "他人向我还款")
                {
                    #region 还款
                    // For a repayment, the group's glID is cleared only when the group has at most
                    // two records. For example, a loan plus this repayment (2) loses the link,
                    // while a loan with two repayments (3) keeps it.
                    string glid = ince.selectsz("glID", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                    if (glid != "")
                    {
                        DataTable dt_zhaiquan = ince.IncomeFill("*", "where glID='" + glid + "'");
                        if (dt_zhaiquan != null)
                        {
                            if (dt_zhaiquan.Rows.Count > 0)
                            {
                                if (!(dt_zhaiquan.Rows.Count > 2))
                                {
                                    lstrsql.Add("update income set glID='' where glID='" + glid + "'");
                                }
                            }
                        }
                    }
                    string aczh = ince.selectsz("account", "where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                    DataTable acc_dt1 = acc.AccountFill("*", "where accountID='" + aczh + "'");
                    if (acc_dt1 == null)
                        return;
                    if (acc_dt1.Rows.Count < 1)
                        return;
                    if (GV.Rows[i].Cells["Column3"].Value.ToString() == "我向他人还款")
                    {
                        decimal yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(ince_dt.Rows[0]["expensemoney"].ToString());
                        lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                    }
                    else if (GV.Rows[i].Cells["Column3"].Value.ToString() == "他人向我还款")
                    {
                        if (acc_dt1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            if (Convert.ToDecimal(acc_dt1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                            {
                                MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                worker.ReportProgress(i, worker);
                                continue;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString()))
                            {
                                MessageBox.Show("“" + acc_dt1.Rows[0]["account.accountname"] + "”账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                worker.ReportProgress(i, worker);
                                continue;
                            }
                        }
                        decimal yu_e = Convert.ToDecimal(acc_dt1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(ince_dt.Rows[0]["incomemoney"].ToString());
                        lstrsql.Add("update account set Vurrentbalance1='" + yu_e + "' where accountID='" + acc_dt1.Rows[0]["accountID"].ToString() + "'");
                    }
                    #endregion
                }
                // Every branch that gets this far queues the delete of the grid row's own record
                // last, after the balance and glID statements.
                lstrsql.Add("delete * from income where ID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (ince_dt.Rows[0]["beizhutwo"].ToString() != "")
                {
                    // Names from beizhutwo are split once, and each piece becomes a path under the
                    // Image folder of Application.StartupPath.
                    string[] strimage = ince_dt.Rows[0]["beizhutwo"].ToString().Split('#');
                    for (int k = 0; k < strimage.Length; k++)
                    {
                        pictureimage.Add(Application.StartupPath + "\\Image\\" + strimage[k]);
                    }
                }
                // All the statements go to IncomeAdd together. Progress, file removal and the log
                // call follow only a true result.
                if (ince.IncomeAdd(lstrsql))
                {
                    worker.ReportProgress(i, worker);
                    for (int k = 0; k < pictureimage.Count; k++)
                    {
                        try
                        {
                            if (File.Exists(pictureimage[k]))
                            {
                                File.Delete(pictureimage[k]);
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    RiZhiGuanLi.RiZhi("删除债权债务");
                }
            }
        }
        #endregion

        #region 删除个人预算
        /// <summary>
        /// 删除个人预算(包含家庭和个人)
        /// </summary>
        private void BudgetDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Each budget row is checked to exist before anything is deleted, and a missing
            // budgetID skips the row without any message.
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                bud = new budget();
                List<string> strsql = new List<string>();
                DataTable dt = bud.ChaXunBudget("*", "where budgetID='" + GV.Rows[i].Cells["Column1"].Value.ToString() + "'");
                if (dt == null)
                {
                    continue;
                }
                if (dt.Rows.Count == 0)
                {
                    continue;
                }
                // LIKE with a trailing % also removes every budget whose ID starts with this one.
                // For example, B01 also matches B010 and B01-2.
                strsql.Add("delete * from budget where budgetID like '" + GV.Rows[i].Cells["Column1"].Value.ToString() + "%'");
                // Progress and the log call happen only when BudgetWeiHu returns true for the
                // statement.
                if (bud.BudgetWeiHu(strsql))
                {
                    worker.ReportProgress(i, worker);
                    RiZhiGuanLi.RiZhi("删除个人预算");
                }
            }
        }
        #endregion

        #region 删除联系人
        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="worker"></param>
        private void LinkmanDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // The three lookups are created once and reused for every row, unlike the money
            // routines, which create new ones for each row.
            taskDAL task = new taskDAL();
            TargetDAL target = new TargetDAL();
            RenMaiQuan r = new RenMaiQuan();
            StringBuilder deletestr = new StringBuilder();
            StringBuilder jinzhistr = new StringBuilder();
            // This loop covers every grid row, including the last one, and the click handler's
            // Maximum of Rows.Count - 1 still fits the highest index reported.
            for (int i = 0; i < GV.Rows.Count; i++)
            {
                // A contact is marked only when all three counts return the text "0": tasks naming
                // it in linkman, targets naming it in sxrm, and RenMaiQuan rows naming it in
                // either rmid or haoyouid. The && stops at the first non-zero count.
                if (task.selecttask("count(*)", "and linkman='" + GV.Rows[i].Cells["linkmanID"].Value.ToString() + "'") == "0" && target.GetName("count(*)", "sxrm='" + GV.Rows[i].Cells["linkmanID"].Value.ToString() + "'") == "0" && r.selectrmq("count(*)", "where rmid='" + GV.Rows[i].Cells["linkmanID"].Value.ToString() + "' or haoyouid='" + GV.Rows[i].Cells["linkmanID"].Value.ToString() + "'") == "0")
                {
                    // Allowed IDs are joined as quoted, comma-ended items. For example, L1 and L2
                    // give "'L1','L2',", and the trailing comma is trimmed before use.
                    deletestr.Append("'" + GV.Rows[i].Cells["linkmanID"].Value.ToString() + "',");
                }
                else
                {
                    // A blocked contact is listed by linkmanName and ming joined with no space
                    // between them.
                    jinzhistr.Append(GV.Rows[i].Cells["linkmanName"].Value.ToString() + GV.Rows[i].Cells["ming"].Value.ToString() + ",");
                }
                worker.ReportProgress(i, worker);
            }
            if (deletestr.ToString() != "")
            {
                dal.linkmanDAL l = new linkmanDAL();
                // A single updatedelete call receives today's date and the whole ID list, so all
                // allowed contacts are marked in one call.
                l.updatedelete(DateTime.Now.ToString("yyyy-MM-dd"), deletestr.ToString().TrimEnd(','));
                // The same quoted list is stored in deleteid, so it can be read from outside the
                // form after it closes.
                deleteid = deletestr.ToString().TrimEnd(',');
            }
            if (jinzhistr.ToString() != "")
            {
                // One message lists every blocked contact.
                MessageBox.Show(jinzhistr.ToString().TrimEnd(',') + "有关联不可删除！");
            }
            // Called once per run, even when no contact was marked.
            RiZhiGuanLi.RiZhi("好友删除");
        }
        #endregion

        #region 删除客户
        /// <summary>
        /// 删除客户
        /// </summary>
        /// <param name="worker"></param>
        private void KeHuDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Works like LinkmanDelete, with two checks instead of three, and reads its IDs from
            // the kehuID column.
            taskDAL task = new taskDAL();
            TargetDAL target = new TargetDAL();
            StringBuilder deletestr = new StringBuilder();
            StringBuilder jinzhistr = new StringBuilder();
            for (int i = 0; i < GV.Rows.Count; i++)
            {
                // A customer is marked only when no task names it in kehuName and no target names
                // it in mbdw. Both counts must come back as the text "0".
                if (task.selecttask("count(*)", "and kehuName='" + GV.Rows[i].Cells["kehuID"].Value.ToString() + "'") == "0" && target.GetName("count(*)", "mbdw='" + GV.Rows[i].Cells["kehuID"].Value.ToString() + "'") == "0")
                {
                    deletestr.Append("'" + GV.Rows[i].Cells["kehuID"].Value.ToString() + "',");
                }
                else
                {
                    // A blocked customer is listed by its kehuName cell value.
                    jinzhistr.Append(GV.Rows[i].Cells["kehuName"].Value.ToString() + ",");
                }
                worker.ReportProgress(i, worker);
            }
            if (deletestr.ToString() != "")
            {
                kehuDAL k = new kehuDAL();
                // All allowed customers are marked in one updatedelete call with today's date in
                // yyyy-MM-dd form.
                k.updatedelete(DateTime.Now.ToString("yyyy-MM-dd"), deletestr.ToString().TrimEnd(','));
                // deleteid receives the same quoted, comma-joined list that was passed to
                // updatedelete.
                deleteid = deletestr.ToString().TrimEnd(',');
            }
            if (jinzhistr.ToString() != "")
            {
                MessageBox.Show(jinzhistr.ToString().TrimEnd(',') + "有关联不可删除！");
            }
            // Called once per run, whether or not any customer was marked.
            RiZhiGuanLi.RiZhi("往来单位删除");
        }
        #endregion

        #region 删除项目
        /// <summary>
        /// 删除项目
        /// </summary>
        /// <param name="worker"></param>
        private void XMDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Follows the same two-pass pattern as TaskDelete, with IDs taken from Column2: one
            // GetUsedXM query for the whole batch, then an in-memory check for each row.
            string ss = "";
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                ss += "'" + GV.Rows[i].Cells["Column2"].Value.ToString() + "',";
            }
            string strID = ss.TrimEnd(',');
            dal.XMmanagementDAL xmdbo = new dal.XMmanagementDAL();
            // The returned table lists the projects that are in use. Its xmID column is what the
            // Select below searches.
            DataTable dt = xmdbo.GetUsedXM("xmid in (" + strID + ")");
            ss = "";
            for (int i = 0; i < GV.Rows.Count - 1; i++)
            {
                // A project is deleted only when Select finds no row with its xmID. Matches are
                // added to the blocked list.
                if (dt.Select("xmID='" + GV.Rows[i].Cells["Column2"].Value.ToString() + "'").Length == 0)
                {
                    // Unlike the task routine, the XMmanagement row is removed outright rather
                    // than marked with a date.
                    xmdbo.DeleteXM("delete * from XMmanagement where ID='" + GV.Rows[i].Cells["Column2"].Value.ToString() + "'");
                    worker.ReportProgress(i, worker);
                }
                else
                {
                    ss += GV.Rows[i].Cells["Column2"].Value.ToString() + ",";
                }
            }
            if (ss != "")
            {
                // One message after the loop lists every blocked project ID.
                MessageBox.Show("编号为" + ss.TrimEnd(',') + "的项目被其他表占用不可删除!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 删除知识
        /// <summary>
        /// 删除知识
        /// </summary>
        /// <param name="worker"></param>
        private void ZhiShiDelete(System.ComponentModel.BackgroundWorker worker)
        {
            // Checks every row, including the last one, and makes one task lookup per row.
            taskDAL task = new taskDAL();
            StringBuilder deletestr = new StringBuilder();
            StringBuilder lmenusortdelete = new StringBuilder();
            StringBuilder jinzhistr = new StringBuilder();
            for (int i = 0; i < GV.Rows.Count; i++)
            {
                // A knowledge item is blocked when any task's taskID appears among the TaskDeal
                // rows whose zlbh equals its Lmid. A count of "0" allows it.
                if (task.GetName("count(*)", "taskID in (select TaskID from TaskDeal where zlbh='" + GV.Rows[i].Cells["Lmid"].Value.ToString() + "')") == "0")
                {
                    // Allowed Lmid values are collected into a quoted, comma-joined list, and
                    // blocked items are listed by Lcaption.
                    deletestr.Append("'" + GV.Rows[i].Cells["Lmid"].Value.ToString() + "',");
                    lmenusortdelete.Append(GV.Rows[i].Cells["Lmenusort"].Value.ToString() + ",");
                }
                else
                {
                    jinzhistr.Append(GV.Rows[i].Cells["Lcaption"].Value.ToString() + ",");
                }
                worker.ReportProgress(i, worker);
            }
            if (deletestr.ToString() != "")
            {
                dal.LoreManage k = new dal.LoreManage();
                // A single updatedelete call marks all allowed items with today's date, and the
                // same list is then copied into deleteid.
                k.updatedelete(DateTime.Now.ToString("yyyy-MM-dd"), deletestr.ToString().TrimEnd(','));
                deleteid = deletestr.ToString().TrimEnd(',');
            }
            if (jinzhistr.ToString() != "")
            {
                MessageBox.Show(jinzhistr.ToString().TrimEnd(',') + "有关联不可删除！");
            }
            // Called once per run, even when every item was blocked.
            RiZhiGuanLi.RiZhi("删除知识");
        }
        #endregion

        /// <summary>
        /// Disabling both buttons keeps the user from starting RunWorkerAsync a second time, which
        /// throws while the worker is busy. It also keeps jm_btn_no, whose DialogResult is No, from
        /// closing the form in the middle of the run.
        /// </summary>
        private void jm_btn_yes_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            jm_btn_yes.Enabled = false;
            jm_btn_no.Enabled = false;
            // Maximum becomes Rows.Count - 1. For example, a grid with 6 rows gives 5, which
            // covers the highest index any routine reports.
            int _idx = GV.Rows.Count - 1;
            progressBar1.Maximum = _idx;
            bgWorker.RunWorkerAsync(_idx);
        }
        /// <summary>
        /// Runs on a thread-pool thread. Each DRType value maps to exactly one routine, and a value
        /// with no case returns at once, after which the form closes through RunWorkerCompleted.
        /// </summary>
        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker is passed to each routine so it can call ReportProgress, which bgWorker
            // allows because WorkerReportsProgress is set.
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            switch (biaoming)
            {
                case DRType.日程任务:
                    TaskDelete(worker);
                    break;
                case DRType.账户:
                    AccountDelete(worker);
                    break;
                case DRType.收支:
                    IncomeDelete(worker);
                    break;
                case DRType.资产:
                    AssetsDelete(worker);
                    break;
                case DRType.转账:
                    TransferDelete(worker);
                    break;
                case DRType.存款:
                    CunKuanDelete(worker);
                    break;
                case DRType.取款:
                    QuKuanDelete(worker);
                    break;
                case DRType.债权债务:
                    DebtDelete(worker);
                    break;
                case DRType.家庭预算:
                    BudgetDelete(worker);
                    break;
                case DRType.联系人:
                    LinkmanDelete(worker);
                    break;
                case DRType.往来单位:
                    KeHuDelete(worker);
                    break;
                case DRType.知识管理:
                    ZhiShiDelete(worker);
                    break;
                case DRType.项目管理:
                    XMDelete(worker);
                    break;
            }
        }

        /// <summary>
        /// BackgroundWorker raises this event on the thread that started the worker, here the UI
        /// thread, so the bar can be set directly. The value must stay between 0 and Maximum.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Closes the form once the routine has returned for any reason: normal completion, Cancel
        /// in a prompt, or an early return.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Close();
        }
    }
}
