/*
 * Computes the user's net worth and this month's income, expense and surplus through the dal
 * helper classes, and writes the results into the labels built by InitializeComponent.
 * Fun_FillAssets does all the work and must run after the constructor, because it reads and moves
 * those label controls.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using JMControls;
namespace pdam
{
	/// <summary>
	/// 资产统计视图
	/// </summary>
	public partial class UC_Assets : UserControl
	{
		#region 构造函数
		public UC_Assets()
		{
			InitializeComponent();
		}
		#endregion
		#region 方法
		/// <summary>
		/// 调用填充资产统计方法
		/// </summary>
		public void Fun_FillAssets()
		{
			// Skips every query while the control is hosted in the designer, where the data layer
			// should not be reached.
			if (DesignMode)
			{
			}
			else
			{
				// Assets are cash, positive bank balances, fixed assets and receivables; debts are
				// then reduced by the negative credit-card sum, which adds its size, so debts of
				// 500 and card balances of -200 give 700.
				dal.account accountd = new dal.account();
				dal.income incomed = new dal.income();
				dal.assets assetsd = new dal.assets();
				//现金余额
				string sqlxjqc = accountd.AccountYuE("sum(YE)", "where DataZDMX.name='现金'");
				//银行账户=账户表中的(银行卡活期 ,银行卡定期,活期存折 ,定期存折,信用卡)其余额大于0的总和
				string sqlyhhqrq = accountd.AccountYuE("sum(YE)", "where (DataZDMX.name='银行卡活期' or DataZDMX.name='银行卡定期' or DataZDMX.name='活期存折' or DataZDMX.name='定期存折' or DataZDMX.name='信用卡') and Vurrentbalance1>0");
				//固定资产余额
				string gdzcye = assetsd.AssetsSum("HSH", "");
				//债权金额=债权类型的(支出-收入)
				string ZQzt = incomed.IncomeQiuHebwb("ZC-SR", "where DataZDMX_1.name='债权'");
				//本月资产合计=现金+银行+固定+债权
				string byzcAll = (Convert.ToDecimal(sqlxjqc) + Convert.ToDecimal(sqlyhhqrq) + Convert.ToDecimal(gdzcye) + Convert.ToDecimal(ZQzt)).ToString("N2");
				//债务金额=债务类型的(收入-支出)
				string debtAll = incomed.IncomeQiuHebwb("SR-ZC", "where DataZDMX_1.name='债务'");
				//查询余额小于0的信用卡账户=账户表中类型为信用卡账户并且金额为负数
				string sqlzqyejydy0 = accountd.AccountYuE("sum(YE)", "where DataZDMX.name='信用卡' and Vurrentbalance1<0");
				//债务合计 = 债务类型的(收入-支出)-账户表中类型为信用卡但余额小于零的金额
				string zwAll = (Convert.ToDecimal(debtAll) - Convert.ToDecimal(sqlzqyejydy0)).ToString("N2");
				//净资产 = 资产合计 - 负债合计
				string jingzcAll = (Convert.ToDecimal(byzcAll) - Convert.ToDecimal(zwAll)).ToString("N2");
				jm_lb_JingZC.Text = jingzcAll;
				//本周时间段
				int weekDayIndex;
				// Days since Monday, with Sunday mapped to 6; a Wednesday gives 2, so the week
				// runs from two days back to four days ahead.
				if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
					weekDayIndex = 6;
				else
					weekDayIndex = (int)DateTime.Now.DayOfWeek - 1;
				string beginWeekDate = DateTime.Now.AddDays(-weekDayIndex).ToString("yyyy-MM-dd");
				string endWeekDate = DateTime.Now.AddDays(6 - weekDayIndex).ToString("yyyy-MM-dd");
				//本月收入金额
				decimal byProfit = decimal.Parse(incomed.IncomeGetbwb("sum(SR)", "where year(incomedate)=" + DateTime.Now.Year + " and month(incomedate)=" + DateTime.Now.Month + " and DataZDMX_1.name='收入' and kongzhi='0' and typeID<>'205' and typeID<>'206' and typeID<>'207'"));
				//本月支出金额
				decimal byLoss = decimal.Parse(incomed.IncomeGetbwb("sum(ZC)", "where year(incomedate)=" + DateTime.Now.Year + " and month(incomedate)=" + DateTime.Now.Month + " and (DataZDMX_1.name='支出' or DataZDMX_1.name='资产支出') and kongzhi='0' and typeID<>'112' and typeID<>'113' and typeID<>'114'"));
				//本月结余金额
				decimal byJieYu = byProfit - byLoss;
				jm_lb_sr.Text = byProfit.ToString("N2");
				jm_lb_zc.Text = byLoss.ToString("N2");
				jm_lb_yy.Text = byJieYu.ToString("N2");

				// The net-worth label auto-sizes to its new text, so the unit label is moved to
				// sit 2 pixels after its right edge, for example 116 + 80 + 2 = 198.
				label6.Location = new System.Drawing.Point(jm_lb_JingZC.Location.X + jm_lb_JingZC.Width + 2, label6.Location.Y);
			}
		}
		#endregion
	}
}
