/*
 * Membership day counting on the VIPxinxi table: VIPJiShi recomputes the days left from the stored
 * expiry date and saves them encrypted in vipjishi, and SFHY decrypts that stored count for its
 * callers. SFHY only reads vipjishi, so its count is as current as the last VIPJiShi run.
 */
using System;
using System.Collections;
using System.Data.OleDb;

namespace norneto
{
    /// <summary>
    /// 会员剩余天数
    /// </summary>
    public class VIPShengYuTianShu
    {
        /// <summary>
        /// 按到期日期 daoqidate 重算剩余天数，写入 VIPxinxi.vipjishi（与 Service.DownXinxi 同一算法：到期日当天为 1 天）
        /// </summary>
        public void VIPJiShi()
        {
            string daoqi = new dal.VIPxinxi().selectstr("daoqidate", "");
            if (string.IsNullOrEmpty(daoqi))
                return;
            // The expiry day itself counts as one day: expiry today gives 1, tomorrow gives 2,
            // yesterday gives 0.
            int tian = Convert.ToDateTime(daoqi).Subtract(DateTime.Today).Days + 1;
            Hashtable ht = new Hashtable();
            // The update has no WHERE clause, so every VIPxinxi row gets the same value.
            ht.Add("update VIPxinxi set vipjishi=@vipjishi", new OleDbParameter[] { new OleDbParameter("@vipjishi", new jiajiemi().jiami(tian.ToString())) });
            DbHeapPer.DbHelPerFactory.GetSqlControl().Transaction(ht);
        }

        /// <summary>
        /// 是否付费过（有首次充值日期）；zhuangtai 为剩余天数
        /// </summary>
        public bool SFHY(ref int zhuangtai)
        {
            dal.VIPxinxi vip = new dal.VIPxinxi();
            string tian = vip.selectstr("vipjishi", "");
            // An empty stored count yields 0.
            zhuangtai = string.IsNullOrEmpty(tian) ? 0 : Convert.ToInt32(new jiajiemi().jiemi(tian));
            // Membership depends only on a first-recharge date being present, so an expired member
            // still returns true with zhuangtai at 0 or below.
            return !string.IsNullOrEmpty(vip.selectstr("shoucichongzhidate", ""));
        }
    }
}
