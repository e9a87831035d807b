/*
 * Runs a demo window over the module data. On Load it sets the signed-in user, seeds one row into
 * each empty linkman, kehu and account table, binds the 心情 list and selects the first kind, which
 * fills the grid. Fill loads linkman, kehu or account rows by the combo's DRType and recomputes
 * the asset figures shown in panelje. strip_Click dispatches the toolbar buttons by caption to the
 * dialogs and helpers, and refills the grid after 删除 and 提取账户.
 */
extern alias pda;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using dal;
using norneto;
using JMControls;
using OleDbParameter = pda::System.Data.OleDb.OleDbParameter;

namespace examples
{
    /// <summary>
    /// 示例：模块界面所用的对话框与控件（Frm_TiShi、FrmDC、FrmTQ、Panelje、panelList 和 CheckQX、KaiJiQD、S_UserLog、VIPgongneng），
    /// 用在程序文件夹里数据库 JMST.JM 的联系人、往来单位和账户上
    /// </summary>
    public class FrmExample : Form
    {
        public JMComboBox jm_cmb_kind = new JMComboBox();
        public JMDataGridView jm_dgv = new JMDataGridView();
        public JMTextBox jm_txt_tq = new JMTextBox();
        public CheckBox jm_chk_qd = new CheckBox();
        public Label jm_lab_jg = new Label();
        public Panelje panelje = new Panelje();
        public panelList panellist = new panelList();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmExample());
        }

        public FrmExample()
        {
            Text = "示例";
            Width = 1100;
            Height = 480;
            FlowLayoutPanel strip = new FlowLayoutPanel();
            strip.Dock = DockStyle.Top;
            strip.Height = 32;
            jm_cmb_kind.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are the DRType values themselves, so handlers cast SelectedItem straight
            // back without any lookup.
            jm_cmb_kind.Items.AddRange(new object[] { DRType.联系人, DRType.往来单位, DRType.账户 });
            // Because Fill runs on every index change, setting SelectedIndex in Load performs the
            // first fill.
            jm_cmb_kind.SelectedIndexChanged += delegate { Fill(); };
            strip.Controls.Add(jm_cmb_kind);
            // The captions double as keys, since strip_Click switches on Button.Text. A caption
            // renamed here must be renamed in that switch too.
            foreach (string s in new string[] { "删除", "导出", "提取账户", "权限", "使用记录", "会员提醒" })
            {
                Button b = new Button();
                b.Text = s;
                b.Click += new EventHandler(strip_Click);
                strip.Controls.Add(b);
            }
            jm_chk_qd.Text = "开机启动";
            // Every tick and untick calls KaiJiQD.QD with the new checked state.
            jm_chk_qd.CheckedChanged += delegate { KaiJiQD.QD(jm_chk_qd.Checked); };
            strip.Controls.Add(jm_chk_qd);
            strip.Controls.Add(jm_txt_tq);
            jm_lab_jg.AutoSize = true;
            strip.Controls.Add(jm_lab_jg);
            jm_dgv.Dock = DockStyle.Fill;
            jm_dgv.AllowUserToAddRows = false;
            jm_dgv.ReadOnly = true;
            jm_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            panelje.Dock = DockStyle.Right;
            panelje.Width = 300;
            panellist.Dock = DockStyle.Left;
            panellist.Width = 120;
            panellist.HeaderText = "心情";
            panellist.TextMember = "xinqingname";
            // Docking is laid out from the last-added control backwards. So strip takes the top
            // first, then the two side panels take their edges, and the Fill grid gets what
            // remains.
            Controls.Add(jm_dgv);
            Controls.Add(panelje);
            Controls.Add(panellist);
            Controls.Add(strip);
            // Order matters here: Userid is set before anything that may read it, Seed runs before
            // the grid is filled, and SelectedIndex = 0 comes last because it triggers Fill.
            Load += delegate
            {
                // The signed-in user, as the login window sets it
                DebugFoldClass.Userid = new User().GetName("bianhao", " where pdadmin='1'");
                Seed();
                // The list shows each row's xinqingname, as set in TextMember above, in xinqingID
                // order.
                panellist.DataSource = new XinQing().XinQingFill("xinqingname", "order by xinqingID");
                jm_cmb_kind.SelectedIndex = 0;
            };
        }

        /// <summary>
        /// 空表各加一行示例数据，使示例有行可用
        /// </summary>
        private void Seed()
        {
            Hashtable tab = new Hashtable();
            // The count comes back as text, so an empty table compares equal to "0".
            if (new linkmanDAL().selectlxr("count(*)", "") == "0")
                tab.Add("insert into linkman(linkmanID,linkmanName,ming) values(@id,@xing,@ming)", new OleDbParameter[] { new OleDbParameter("@id", new linkmanDAL().autoid()), new OleDbParameter("@xing", "张"), new OleDbParameter("@ming", "长乐") });
            if (new kehuDAL().selectwldw("count(*)", "") == "0")
                tab.Add("insert into kehu(kehuID,kehuName) values(@id,@name)", new OleDbParameter[] { new OleDbParameter("@id", new kehuDAL().autoid()), new OleDbParameter("@name", "长城商行") });
            // Both inserts run in one transaction. When neither table is empty, the Hashtable is
            // empty and the call gets no statements.
            new DataUp().Transaction(tab);
            // The account table is seeded separately through AccountAdd, which runs its own
            // transaction, using ID 0001, type 000001 and a balance of 100.
            if (new account().AccountZD("count(*)", "") == "0")
                new account().AccountAdd("0001", "钱包", "000001", 100m);
        }

        /// <summary>
        /// 表格的列按 Frm_TiShi 读取的名字命名
        /// </summary>
        public void Fill()
        {
            DRType kind = (DRType)jm_cmb_kind.SelectedItem;
            string sql = "select linkmanID,linkmanName,ming from linkman where shanchu='0' order by linkmanID";
            string[] heads = { "编号", "姓", "名" };
            // 联系人 is the default. Each other kind replaces both the SQL and the headers together,
            // so their column counts stay matched.
            if (kind == DRType.往来单位)
            {
                sql = "select kehuID,kehuName from kehu where shanchu='0' order by kehuID";
                heads = new string[] { "编号", "单位名称" };
            }
            else if (kind == DRType.账户)
            {
                sql = "select account.accountID as Column1,DataZDMX.name as Column2,account.accountname as Column3,account.Vurrentbalance1 as Column4 from account left join DataZDMX on account.zhlx=DataZDMX.mxID order by account.accountID";
                heads = new string[] { "编号", "账户类型", "账户名称", "余额" };
            }
            DataTable dt = new TQSelect().WLDW(sql);
            jm_dgv.Columns.Clear();
            // The grid gets heads.Length columns, taken in query order. If heads is longer than
            // the query's column list, dt.Columns[i] throws.
            for (int i = 0; i < heads.Length; i++)
                jm_dgv.Columns.Add(dt.Columns[i].ColumnName, heads[i]);
            // ItemArray is added by position, so the query's column order must line up with the
            // headers.
            foreach (DataRow r in dt.Rows)
                jm_dgv.Rows.Add(r.ItemArray);
            // The figures as the home page (pdam.UC_Assets) computes them: bank accounts and cards in credit are
            // assets, overdrawn cards are debts.
            account acc = new account();
            income inc = new income();
            // AccountYuE returns "N2" text such as "1,234.50", and Convert.ToDecimal parses it
            // back under the current culture.
            decimal xianj = Convert.ToDecimal(acc.AccountYuE("sum(YE)", "where DataZDMX.name='现金'"));
            decimal yinhck = Convert.ToDecimal(acc.AccountYuE("sum(YE)", "where (DataZDMX.name='银行卡活期' or DataZDMX.name='银行卡定期' or DataZDMX.name='活期存折' or DataZDMX.name='定期存折' or DataZDMX.name='信用卡') and Vurrentbalance1>0"));
            decimal shiwzc = Convert.ToDecimal(new assets().AssetsSum("HSH", ""));
            // Claims are the amount paid out minus the amount received on 债权 rows, and debts are
            // the reverse on 债务 rows. For example, lending 500 and getting back 200 gives ZC-SR =
            // 300.
            decimal zhaiq = Convert.ToDecimal(inc.IncomeQiuHebwb("ZC-SR", "where DataZDMX_1.name='债权'"));
            decimal fuz = Convert.ToDecimal(inc.IncomeQiuHebwb("SR-ZC", "where DataZDMX_1.name='债务'"));
            // The sum is negated so that an overdrawn card at -300 counts as a 300 debt. Cards in
            // credit are already included in yinhck.
            decimal xinyk = -Convert.ToDecimal(acc.AccountYuE("sum(YE)", "where DataZDMX.name='信用卡' and Vurrentbalance1<0"));
            panelje.Xianj = xianj.ToString("N2");
            panelje.Yinhck = yinhck.ToString("N2");
            panelje.Shiwzc = shiwzc.ToString("N2");
            panelje.Zhaiq = zhaiq.ToString("N2");
            panelje.Fuz = fuz.ToString("N2");
            panelje.Xinyk = xinyk.ToString("N2");
            // For example, cash 100, bank 200, goods 0, claims 300, debts 50 and cards 30 give
            // total assets 600, total debts 80 and net assets 520.
            panelje.Zhongzc = (xianj + yinhck + shiwzc + zhaiq).ToString("N2");
            panelje.Zhongfz = (fuz + xinyk).ToString("N2");
            panelje.Jingzc = (xianj + yinhck + shiwzc + zhaiq - fuz - xinyk).ToString("N2");
            // This asks the panel to repaint after its string properties have changed.
            panelje.Invalidate();
        }

        private void strip_Click(object sender, EventArgs e)
        {
            DRType kind = (DRType)jm_cmb_kind.SelectedItem;
            switch (((Button)sender).Text)
            {
                case "删除":
                    // Frm_TiShi deletes every row of the grid it is given: a grid of the selected rows, with the
                    // placeholder row where its loop stops one short (账户)
                    JMDataGridView gv = new JMDataGridView();
                    gv.AllowUserToAddRows = kind == DRType.账户;
                    foreach (DataGridViewColumn c in jm_dgv.Columns)
                        gv.Columns.Add(c.Name, c.HeaderText);
                    // FullRowSelect, set in the constructor, makes any clicked cell select its
                    // whole row, so SelectedRows matches what the user picked.
                    foreach (DataGridViewRow r in jm_dgv.SelectedRows)
                    {
                        // The values are copied cell by cell because a DataGridViewRow can belong
                        // to only one grid.
                        object[] v = new object[r.Cells.Count];
                        for (int i = 0; i < v.Length; i++)
                            v[i] = r.Cells[i].Value;
                        gv.Rows.Add(v);
                    }
                    Frm_TiShi ts = new Frm_TiShi(gv, kind);
                    ts.ShowDialog();
                    // deleteid is read after the dialog closes, whichever button closed it.
                    jm_lab_jg.Text = "已删除：" + ts.deleteid;
                    // The grid is refilled so that deleted rows drop out of view.
                    Fill();
                    break;
                case "导出":
                    new FrmDC(jm_dgv, kind).ShowDialog();
                    break;
                case "提取账户":
                    FrmTQ tq = new FrmTQ("select accountID,accountname from account order by accountID", "账户名称：", "accountname", "accountID", "提取账户", "jm_txt_tq", "lc.FrmAccount", "lc.dll");
                    // The handler writes the chosen name and ID into jm_txt_tq as name(id). Its
                    // first parameter is not used.
                    tq.ClickGD += delegate (string kj, string name, string id) { jm_txt_tq.Text = name + "(" + id + ")"; };
                    tq.ShowDialog();
                    // The grid is refilled after the dialog so it reflects any change made while
                    // the dialog was open.
                    Fill();
                    break;
                case "权限":
                    // The kind's enum name, such as 账户, is the key passed to CheckQX.GetQX.
                    jm_lab_jg.Text = "权限：" + CheckQX.GetQX(kind.ToString());
                    break;
                case "使用记录":
                    // The user's row is written by the module screens; here, when the service has none yet.
                    S_UserLog log = new S_UserLog();
                    // GetName returns the count as text, which is parsed here. Only a zero count
                    // adds a row, and the label then shows the count read again.
                    if (Convert.ToInt32(log.GetName("count(*)")) == 0)
                        log.AddUserLog();
                    jm_lab_jg.Text = "使用记录：" + log.GetName("count(*)");
                    break;
                case "会员提醒":
                    new VIPgongneng().denglu();
                    break;
            }
        }
    }
}
