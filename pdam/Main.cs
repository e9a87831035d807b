/*
 * Main user control holding an account strip (zhanghao), a row of menu buttons (caidan) and
 * panel1, which shows one page at a time. Menu clicks either open a modal dialog, raise MainClose
 * with "c" to quit or "r" after a confirmed data restore, or go through Welcomeuse, which builds
 * the new page, lets an outgoing diary or micro-note page save, disposes it and adds the new one.
 * Fillzhanghaoxinxi fills the strip from the user table and SFHY, and runs again after the
 * membership dialog closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using norneto;
namespace pdam
{
	/// <summary>
	/// 主界面：账号信息、页面按钮，panel1 每次显示一个页面（首页、日记、微记）
	/// </summary>
	public class Main : UserControl
	{
		public event DelegatePDA.EventHandleNew ChangeSkin;
		public event DelegatePDA.JumpEventHandle MainClose;
		public Panel panel1;
		private PanelTopLeft zhanghao;
		private FlowLayoutPanel caidan;

		public Main()
		{
			panel1 = new Panel();
			panel1.Dock = DockStyle.Fill;
			caidan = new FlowLayoutPanel();
			caidan.Dock = DockStyle.Top;
			caidan.Height = 32;
			// caidan_Click routes by the button text, so renaming a label here changes its
			// behaviour; texts it does not match go to Welcomeuse.
			foreach (string s in new string[] { "首页", "日记", "微记", "邮件服务器", "心情图标", "天气图标", "高级密码", "联系人助记码", "单位助记码", "新手向导", "数据恢复", "退出" })
			{
				Button b = new Button();
				b.Text = s;
				b.AutoSize = true;
				b.Click += new EventHandler(caidan_Click);
				caidan.Controls.Add(b);
			}
			zhanghao = new PanelTopLeft();
			zhanghao.Dock = DockStyle.Top;
			zhanghao.Height = 50;
			zhanghao.Zp1 = new Point(10, 8);
			zhanghao.Zp2 = new Point(10, 28);
			zhanghao.Zp6 = new Point(76, 28);
			zhanghao.Zp5 = new Point(220, 28);
			zhanghao.ItemClick += new PanelTopLeft.ClickTypeHandle(zhanghao_ItemClick);
			// 后加入的先停靠：账号在最上，按钮其次，页面占满其余
			Controls.Add(panel1);
			Controls.Add(caidan);
			Controls.Add(zhanghao);
		}

		/// <summary>
		/// 显示欢迎窗口所指的页面：日记、微记，其余为首页
		/// </summary>
		public void Welcomeuse(string name)
		{
			Control ye;
			if (name == "日记")
				ye = new rj.DiaryLV();
			else if (name == "微记")
				ye = new wj.UCWJ();
			else if (name == "邮件服务器")
			{
				fuwuqishezhi fw = new fuwuqishezhi();
				fw.Dock = DockStyle.Fill;
				fw.ShowTiQuBtn = false;
				// Leaving the server page goes back to the home page through the same page swap.
				fw.ClickExit += delegate { Welcomeuse("首页"); };
				fw.FillDGV();
				ye = fw;
			}
			else
			{
				UC_Assets uc = new UC_Assets();
				uc.Fun_FillAssets();
				ye = uc;
			}
			// Only the first child is examined; because disposing a control removes it from
			// panel1, each swap leaves exactly one page there.
			if (panel1.Controls.Count > 0)
			{
				Control c = panel1.Controls[0];
				if (c is rj.DiaryLV)
					((rj.DiaryLV)c).ExitSave();
				else if (c is wj.UCWJ)
					((wj.UCWJ)c).ExitSave();
				c.Dispose();
			}
			panel1.Controls.Add(ye);
		}

		public void mainLoadSkin(string skin)
		{
			caidan.BackColor = dal.DebugFoldClass.Colorskin;
		}

		public void xtgl_ChangeSkin()
		{
			if (ChangeSkin != null)
				ChangeSkin();
		}

		/// <summary>
		/// 账号信息：用户名与会员状态
		/// </summary>
		public void Fillzhanghaoxinxi()
		{
			// All users are scanned and the one whose bianhao equals the current Userid supplies
			// the name; with no match the strip's text stays as it was.
			foreach (DataRow r in new dal.User().UserFill("bianhao,YongName", "").Rows)
			{
				if (r["bianhao"].ToString() == dal.DebugFoldClass.Userid)
					zhanghao.Text = r["YongName"].ToString();
			}
			int tian = 0;
			bool hy = new VIPShengYuTianShu().SFHY(ref tian);
			zhanghao.Zxf = !hy;
			// tian = 5 shows five remaining days; 0 or less shows expired; a non-member shows the
			// ordinary-user text.
			zhanghao.ZDaytxt = !hy ? "普通用户" : tian > 0 ? "会员，剩余" + tian + "天" : "会员已到期";
			zhanghao.ZDay = zhanghao.ZDaytxt;
		}

		private void zhanghao_ItemClick(CType tp)
		{
			// Only the XF item does anything; the status is refilled after the dialog closes.
			if (tp == CType.XF)
			{
				new FrmHuiYuanTeQuan().ShowDialog();
				Fillzhanghaoxinxi();
			}
		}

		private void caidan_Click(object sender, EventArgs e)
		{
			string s = ((Button)sender).Text;
			if (s == "退出")
			{
				if (MainClose != null)
					MainClose("c");
			}
			else if (s == "数据恢复")
			{
				// Switching to the home page first lets an open diary or micro-note page save
				// before the restore dialog runs; only a Yes result raises MainClose("r").
				Welcomeuse("首页");
				if (new xtfw.Frm_huifu().ShowDialog() == DialogResult.Yes && MainClose != null)
					MainClose("r");
			}
			else if (s == "心情图标" || s == "天气图标")
				new FrmXinQing(s == "心情图标" ? "心情维护" : "天气维护", s == "心情图标" ? "xinqing" : "tianqi", "", "").ShowDialog();
			else if (s == "高级密码")
				new FrmUpdateBankAcc().ShowDialog();
			else if (s == "联系人助记码" || s == "单位助记码")
				new Frm_zhujima(s == "联系人助记码" ? DRType.联系人 : DRType.往来单位).ShowDialog();
			else if (s == "新手向导")
				new qd.FrmJmGuide().ShowDialog();
			else
				Welcomeuse(s);
		}
	}
}
