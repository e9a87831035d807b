/*
 * Answers two kinds of check for the user whose id is held in dal.DebugFoldClass.Userid. GetQX
 * decides whether a named function is allowed. GetGuoQi and GetGuoQiNoUpdate compare a stored
 * per-function limit with the recorded use of that function. Values read from the VIPxinxi,
 * shiyongzongshu and shiyong tables pass through jiajiemi.jiemi before they are compared, and
 * function names pass through jiajiemi.jiami before they are looked up. GetGuoQi writes the raised
 * use count back, while GetGuoQiNoUpdate reaches the same decision without writing anything.
 */
using System;

namespace norneto
{
    /// <summary>
    /// 权限
    /// </summary>
    public class CheckQX
    {
        /// <summary>
        /// Returns true at once for the one account picked out by pdadmin='1'. Every other user
        /// gets the answer from competencemx.HasGongneng for the same function name.
        /// </summary>
        public static bool GetQX(string name)
        {
            dal.User _user = new dal.User();
            // GetName is asked for the bianhao column under the filter pdadmin='1', and its result
            // is compared as a string with the current Userid, so only an exact match takes the
            // shortcut.
            if (_user.GetName("bianhao", " where pdadmin='1'") == dal.DebugFoldClass.Userid)
            {
                return true;
            }
            else
            {
                return new dal.competencemx().HasGongneng(dal.DebugFoldClass.Userid, name);
            }
        }
        /// <summary>
        /// 判断是否有效期
        /// </summary>
        /// <param name="name">功能名称</param>
        /// <returns></returns>
        public static bool GetGuoQi(string name)
        {
            // A null or empty function name returns true before any table is read.
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }
            jiajiemi _jj = new jiajiemi();
            dal.VIPxinxi _vip = new dal.VIPxinxi();
            // vipjishi is decoded with jiemi only when it has a value, and an absent value counts
            // as "0". Any decoded value other than "0" ends the check with false before the
            // shiyong flag or any counter is read.
            string vipj = _vip.selectstr("vipjishi", "");
            vipj = string.IsNullOrEmpty(vipj) ? "0" : _jj.jiemi(vipj);
            if (vipj != "0")
            {
                return false;
            }
            // Only a decoded shiyong value of exactly "1" goes on to the per-function limits.
            // Anything else, including an absent value, returns true.
            string shay = _vip.selectstr("shiyong", "");
            shay = string.IsNullOrEmpty(shay) ? "0" : _jj.jiemi(shay);
            if (shay != "1")
            {
                return true;
            }
            // The name is encoded with jiami first, so both lookups match against the encoded form
            // in the gongneng column. Quotes are doubled for the SQL literal.
            name = _jj.jiami(name);
            dal.shiyongzongshu _sy = new dal.shiyongzongshu();
            System.Data.DataTable dt = _sy.selectdt("*", "where gongneng='" + name.Replace("'", "''") + "'");
            if (dt.Rows.Count == 0)
            {
                return true;
            }

            // Only the first matching row of each table is used. The limit columns are tried in a
            // fixed order, riqi if set, else cishu, else tiaoshu, and only that one column decides
            // the result.
            string riqi = dt.Rows[0]["riqi"].ToString();
            string cishu = dt.Rows[0]["cishu"].ToString();
            string tiaoshu = dt.Rows[0]["tiaoshu"].ToString();

            dal.shiyong _ssy = new dal.shiyong();
            // Without a shiyong row there is nothing to compare against, so the method returns
            // true and no row is created.
            System.Data.DataTable dtss = _ssy.selectdt("*", "where gongneng='" + name.Replace("'", "''") + "'");
            if (dtss.Rows.Count == 0)
            {
                return true;
            }
            if (string.IsNullOrEmpty(riqi))
            {
                if (string.IsNullOrEmpty(cishu))
                {
                    if (string.IsNullOrEmpty(tiaoshu))
                    {
                        return true;
                    }

                    // The recorded tiaoshu is decoded and parsed, and an empty value counts as 0.
                    // Convert.ToInt32 throws if the decoded text is not an integer.
                    int tishuint = string.IsNullOrEmpty(dtss.Rows[0]["tiaoshu"].ToString()) ? 0 : Convert.ToInt32(_jj.jiemi(dtss.Rows[0]["tiaoshu"].ToString()));
                    // Example: a limit that decodes to 5 against a recorded 3 passes, writes the
                    // encoded text of 4 to the row with that ID and falls through to return false.
                    // A recorded 5 fails 5 > 5 and returns true.
                    if (Convert.ToInt32(_jj.jiemi(tiaoshu))  > tishuint)
                    {
                        _ssy.update("update shiyong set tiaoshu='" + _jj.jiami((tishuint + 1).ToString()) + "' where ID=" + dtss.Rows[0]["ID"].ToString() + "");
                        
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    int cshint = string.IsNullOrEmpty(dtss.Rows[0]["cishu"].ToString()) ? 0 : Convert.ToInt32(_jj.jiemi(dtss.Rows[0]["cishu"].ToString()));
                    if (Convert.ToInt32(_jj.jiemi(cishu))  > cshint)
                    {
                        // Mirrors the tiaoshu branch: the used cishu count is raised by one,
                        // re-encoded and written back by ID.
                        _ssy.update("update shiyong set cishu='" + _jj.jiami((cshint + 1).ToString()) + "' where ID=" + dtss.Rows[0]["ID"].ToString() + "");
                        
                    }
                    else
                    {
                        return true;
                    }

                }
            }
            else
            {
                // The riqi branch only compares and never writes. A decoded limit greater than the
                // recorded value (empty counts as 0) falls through to false; otherwise the method
                // returns true.
                if (Convert.ToInt32(_jj.jiemi(riqi)) > (string.IsNullOrEmpty(dtss.Rows[0]["riqi"].ToString()) ? 0 : Convert.ToInt32(_jj.jiemi(dtss.Rows[0]["riqi"].ToString()))))
                {
                    
                }
                else
                {
                    return true;
                }
            }
            // Reached only when the deciding limit was still greater than the recorded value.
            return false;
        }

        /// <summary>
        /// 判断是否有效期(不更新)
        /// </summary>
        /// <param name="name">功能名称</param>
        /// <returns></returns>
        public static bool GetGuoQiNoUpdate(string name)
        {
            // Takes the same steps and gives the same result as GetGuoQi for the same table
            // contents. It never updates shiyong, so repeated calls do not use up the tiaoshu or
            // cishu counts.
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }
            jiajiemi _jj = new jiajiemi();
            dal.VIPxinxi _vip = new dal.VIPxinxi();
            string vipj = _vip.selectstr("vipjishi", "");
            vipj = string.IsNullOrEmpty(vipj) ? "0" : _jj.jiemi(vipj);
            if (vipj != "0")
            {
                return false;
            }
            string shay = _vip.selectstr("shiyong", "");
            shay = string.IsNullOrEmpty(shay) ? "0" : _jj.jiemi(shay);
            if (shay != "1")
            {
                return true;
            }
            name = _jj.jiami(name);
            dal.shiyongzongshu _sy = new dal.shiyongzongshu();
            System.Data.DataTable dt = _sy.selectdt("*", "where gongneng='" + name.Replace("'", "''") + "'");
            if (dt.Rows.Count == 0)
            {
                return true;
            }

            string riqi = dt.Rows[0]["riqi"].ToString();
            string cishu = dt.Rows[0]["cishu"].ToString();
            string tiaoshu = dt.Rows[0]["tiaoshu"].ToString();

            dal.shiyong _ssy = new dal.shiyong();
            System.Data.DataTable dtss = _ssy.selectdt("*", "where gongneng='" + name.Replace("'", "''") + "'");
            if (dtss.Rows.Count == 0)
            {
                return true;
            }
            if (string.IsNullOrEmpty(riqi))
            {
                if (string.IsNullOrEmpty(cishu))
                {
                    if (string.IsNullOrEmpty(tiaoshu))
                    {
                        return true;
                    }

                    int tishuint = string.IsNullOrEmpty(dtss.Rows[0]["tiaoshu"].ToString()) ? 0 : Convert.ToInt32(_jj.jiemi(dtss.Rows[0]["tiaoshu"].ToString()));
                    if (Convert.ToInt32(_jj.jiemi(tiaoshu)) > tishuint)
                    {
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    int cshint = string.IsNullOrEmpty(dtss.Rows[0]["cishu"].ToString()) ? 0 : Convert.ToInt32(_jj.jiemi(dtss.Rows[0]["cishu"].ToString()));
                    if (Convert.ToInt32(_jj.jiemi(cishu)) > cshint)
                    {
                    }
                    else
                    {
                        return true;
                    }

                }
            }
            else
            {
                if (Convert.ToInt32(_jj.jiemi(riqi)) > (string.IsNullOrEmpty(dtss.Rows[0]["riqi"].ToString()) ? 0 : Convert.ToInt32(_jj.jiemi(dtss.Rows[0]["riqi"].ToString()))))
                {

                }
                else
                {
                    return true;
                }
            }
            return false;
        }   
    }
}
