/*
 * Manages membership state kept in the VIPxinxi table. It grants a seven-day extension, counts
 * logins, decides whether to show the expiry reminder form, builds an encrypted name:password
 * string for the admin, and decrypts chosen DataTable columns. The VIP counters are stored
 * encrypted through jiajiemi: reads decrypt with jiemi and writes encrypt with jiami, and an empty
 * value counts as zero. denglu calls vipdqtishi after it updates the login count.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace norneto
{
    public class VIPgongneng
    {
        Frm_DLloading fld;
        /// <summary>
        /// 构造函数
        /// </summary>
        public VIPgongneng()
        {
            // This turns off the WinForms cross-thread call check for the whole process, not only
            // for the forms this class creates.
            Control.CheckForIllegalCrossThreadCalls=false; 
        }
        /// <summary>
        /// 显示等待窗体，没处理完方法不会消失
        /// </summary>
        private void dengdaifrom()
        {
            // ShowDialog blocks the calling thread until the form closes.
            fld = new Frm_DLloading();
            fld.ShowDialog();
        }
        /// <summary>
        /// 申请延期
        /// </summary>
        /// <returns>累计支付月数不足6个月时返回true,否则返回false</returns>
        public bool yanqi()
        {
            try
            {
                dal.VIPxinxi vip = new dal.VIPxinxi();
                norneto.jiajiemi jm = new jiajiemi();
                dal.xinxitongbu xxtb = new dal.xinxitongbu();
                string vipleijidate = vip.selectstr("vipleijidate", "");
                // An empty stored value counts as zero months. Otherwise the decrypted text must
                // be an integer, or Convert.ToInt32 throws into the catch below.
                vipleijidate = string.IsNullOrEmpty(vipleijidate) ? "0" : jm.jiemi(vipleijidate);
                if (Convert.ToInt32(vipleijidate) < 6)
                {
                    MessageBox.Show("您本次延期申请成功，连续支付6个月期以上的会员可享受【申请延期7日】的免费服务！");
                    return true;
                }
                else
                {
                    string vipjishi = vip.selectstr("vipjishi", "");
                    vipjishi = string.IsNullOrEmpty(vipjishi) ? "0" : jm.jiemi(vipjishi);
                    // Adds seven days to the decrypted counter; for example, a stored 10 becomes
                    // 17, which is encrypted again when written back.
                    vipjishi = (Convert.ToInt32(vipjishi) + 7).ToString();
                    Service serv = new Service();
                    string dhao = jm.jiemi(vip.selectstr("dingdanhao", ""));
                    // GetScalar's result is dereferenced with ToString, so a name with no userinfo
                    // row throws and ends in the catch.
                    string vipid = serv.GetScalar("select Userid from userinfo where Username='" + (vip.selectstr("vipname", "") ?? "").Replace("'", "''") + "'").ToString();
                    string pid = dal.DebugFoldClass.PID;
                    string sql = "insert into YQDate(orderid,jhday,jhDate,vipid,pID) values ('" + (dhao ?? "").Replace("'", "''") + "','7',getdate(),'" + vipid.Replace("'", "''") + "','" + (pid ?? "").Replace("'", "''") + "')";
                    int flag = serv.UpdateUserInfo(sql);
                    // If the insert affects no row, the same SQL text is handed to
                    // xinxitongbu.CreatTongBu.
                    if (flag < 1)
                    {
                        xxtb.CreatTongBu(sql);
                    }
                    // vipleijidate is overwritten with a fixed literal that is already encrypted,
                    // not with a value computed here.
                    vip.update("update VIPxinxi set vipjishi='" + jm.jiami(vipjishi) + "',vipleijidate='BsSb+FoGaHI='");
                    MessageBox.Show("申请延期成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("申请延期失败\n" + ex.Message.ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// 记录登陆次数
        /// </summary>
        public void denglu()
        {
            dal.VIPxinxi vip = new dal.VIPxinxi();
            string dengluoucishu = vip.selectstr("denglucishu", "");
            // An empty count starts at 1; otherwise the stored text is parsed and incremented, so
            // "4" becomes 5. Unlike the VIP counters, this value is stored unencrypted.
            int cishu = string.IsNullOrEmpty(dengluoucishu) ? 1 : Convert.ToInt32(dengluoucishu) + 1;
            vip.update("update VIPxinxi set denglucishu='" + cishu + "',shangcidengludate='" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
            vipdqtishi();
        }
        /// <summary>
        /// 检查会员是否处于到期提示范围
        /// </summary>
        public void vipdqtishi()
        {
            dal.VIPxinxi vip = new dal.VIPxinxi();
            jiajiemi jm = new jiajiemi();
            // An empty shoucichongzhidate means the decrypted shiyong flag decides whether the
            // reminder appears; otherwise the decrypted vipjishi count decides.
            if (string.IsNullOrEmpty(vip.selectstr("shoucichongzhidate", "")))
            {
                string shiyongleiji = vip.selectstr("shiyong", "");
                shiyongleiji = string.IsNullOrEmpty(shiyongleiji) ? "0" : jm.jiemi(shiyongleiji);
                if (shiyongleiji == "1")
                {
                    Frm_VIPdaoqitishi vipxx = new Frm_VIPdaoqitishi();
                    vipxx.Show();
                }
            }
            else
            {
                string vipjishi = vip.selectstr("vipjishi", "");
                vipjishi = string.IsNullOrEmpty(vipjishi) ? "0" : jm.jiemi(vipjishi);
                // Zero is excluded explicitly, so 15 shows the form while 0 and 16 do not. A
                // negative count would also pass this test.
                if (vipjishi != "0" && Convert.ToInt32(vipjishi) <= 15)
                {
                    Frm_VIPdaoqitishi vipxx = new Frm_VIPdaoqitishi();
                    vipxx.Show();
                }
            }
        }
        public string userpsword()
        {
            dal.User user = new dal.User();
            DataTable dt = user.UserFill("*", "where pdadmin='1'");
            string pass = "";
            if (dt.Rows.Count != 0)
            {
                jiajiemi jm = new jiajiemi();
                // Decrypts the stored login password, joins it to the user name with a colon and
                // encrypts the pair, so name a with password p gives jiami("a:p"). With no admin
                // row the result is an empty string.
                pass = jm.jiami(dt.Rows[0]["YongName"].ToString() + ":" + jm.jiemi(dt.Rows[0]["dengluPwd"].ToString()));
            }
            return pass;
        }
        /// <summary>
        /// 解密转换
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="_ZidOne">要解密的字段名</param>
        /// <param name="_ZidTwo">要解密的字段名</param>
        /// <param name="_ZidThree">要解密的字段名</param>
        /// <param name="_ZidFour">要解密的字段名</param>
        /// <param name="_ZidFive">要解密的字段名</param>
        /// <returns>解密完成后的数据表</returns>
        public DataTable JieMiTransform(DataTable dt, string _ZidOne, string _ZidTwo, string _ZidThree, string _ZidFour, string _ZidFive)
        {
            // If all five names are empty, the table is returned untouched. Each non-empty name is
            // decrypted in place in every row, so the caller's own table is changed as well as
            // returned.
            if (!string.IsNullOrEmpty(_ZidOne) || !string.IsNullOrEmpty(_ZidTwo) || !string.IsNullOrEmpty(_ZidThree) ||
                  !string.IsNullOrEmpty(_ZidFour) || !string.IsNullOrEmpty(_ZidFive))
            {
                norneto.jiajiemi jm = new jiajiemi();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_ZidOne))
                    {
                        dt.Rows[i][_ZidOne] = jm.jiemi(dt.Rows[i][_ZidOne].ToString());
                    }
                    if (!string.IsNullOrEmpty(_ZidTwo))
                    {
                        dt.Rows[i][_ZidTwo] = jm.jiemi(dt.Rows[i][_ZidTwo].ToString());
                    }
                    if (!string.IsNullOrEmpty(_ZidThree))
                    {
                        dt.Rows[i][_ZidThree] = jm.jiemi(dt.Rows[i][_ZidThree].ToString());
                    }
                    if (!string.IsNullOrEmpty(_ZidFour))
                    {
                        dt.Rows[i][_ZidFour] = jm.jiemi(dt.Rows[i][_ZidFour].ToString());
                    }
                    if (!string.IsNullOrEmpty(_ZidFive))
                    {
                        dt.Rows[i][_ZidFive] = jm.jiemi(dt.Rows[i][_ZidFive].ToString());
                    }
                }
            }
            return dt;
        }
    }
}
