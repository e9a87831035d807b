/*
 * Builds SQL text for user accounts and runs it through Client.UserInfo objects for existence
 * checks, registration, profile updates and general queries, then copies results into dal tables
 * and XML settings files. Most calls build Client.UserInfo either with empty credentials or with
 * YongName and dengluPwd from the first dal.User row whose pdadmin is '1'. DownXinxi is the
 * longest path. It reads one Userinfo row and derives order, validity and level values from
 * several queries. It then writes, in order, the dal user row, the XML settings, the VIPxinxi row
 * and a mail record. DebugFoldClass static fields (Userid, PID, Debugfole) are read throughout,
 * and DownXinxi also assigns Userid.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using dal;
using System.Xml;

namespace norneto
{
    public class Service
    {
        /// <summary>
        /// SqlEscape keeps the name inside its quoted literal. The count is narrowed with
        /// Convert.ToInt16, so a count above 32767 would throw rather than return.
        /// </summary>
        public bool Exists(string UserName)
        {
            string sql = "select count(*) from Userinfo where Username='" + SqlEscape(UserName) + "'";
            Client.UserInfo curinfo = new Client.UserInfo("", "");
            int s = Convert.ToInt16(curinfo.GetScalarNO(sql));
            return s > 0;
        }
        public bool UserExists(string where)
        {
            // The where text is appended verbatim, so it must start with "where" or be empty. An
            // empty string counts every row, so the result is true whenever Userinfo has any rows.
            string sql = "select count(*) from Userinfo "+where;
            Client.UserInfo curinfo = new Client.UserInfo("", "");
            int s = Convert.ToInt16(curinfo.GetScalarNO(sql));
            return s > 0;
        }


        /// <summary>
        /// alterdate receives the same time text stored in zhuceriqi and AlterDate, so the caller
        /// can later compare it with the AlterDate that DownXinxi checks.
        /// </summary>
        public int Register(string Username, string Password, string Gjpassword, string Wenti, string Daan, string zsname, string Xingbie, string Hangye, string Diqu, string Shouruqingkuang, string Email, string Shouji,string qudao,ref string alterdate,string pID)
        {
            Client.UserInfo curinfo = new Client.UserInfo("", "");
            string date = curinfo.GetDateTime().ToString("yyyy-MM-dd HH:mm:ss");
            alterdate = date;
            // The Userid value is left as the literal {0} and is not formatted here. The text goes
            // to curinfo.Register unchanged, and EmailYZ is always written as '1'.
            string sql = "insert into Userinfo(Userid,Username,Password,Gjpassword,Wenti,Daan,zsname,Xingbie,Hangye,Diqu,Shouruqingkuang,Email,zhuceriqi,Shouji,qudao,AlterDate,pID,EmailYZ) values('{0}','" + SqlEscape(Username) + "','" + SqlEscape(Password) + "','" + SqlEscape(Gjpassword) + "','" + SqlEscape(Wenti) + "','" + SqlEscape(Daan) + "','" + SqlEscape(zsname) + "','" + SqlEscape(Xingbie) + "','" + SqlEscape(Hangye) + "', '" + SqlEscape(Diqu) + "', '" + SqlEscape(Shouruqingkuang) + "', '" + SqlEscape(Email) + "', '" + date + "','" + SqlEscape(Shouji) + "','" + SqlEscape(qudao) + "','" + date + "','" + SqlEscape(pID) + "','1')";
            int sv = curinfo.Register(sql, Username, Email);
            // VIPxinxi is touched only when curinfo.Register reports a positive count. Its update
            // has no where clause, so it applies to every VIPxinxi row.
            if (sv > 0)
            {
                string VIPsql = "update VIPxinxi set vipname='" + SqlEscape(Username) + "',vippassword='" + SqlEscape(Password) + "',vipgaojipswd='" + SqlEscape(Gjpassword) + "',vipwenti='" + SqlEscape(Wenti) + "',vipdaan='" + SqlEscape(Daan) + "',vipzhenshiname='" + SqlEscape(zsname) + "',vipsex='" + SqlEscape(Xingbie) + "',hangye='" + SqlEscape(Hangye) + "',vipdiqu='" + SqlEscape(Diqu) + "',shouruqingkuang='" + SqlEscape(Shouruqingkuang) + "',vipemail='" + SqlEscape(Email) + "',zhuceriqi='" + date + "',shoujihaoma='" + SqlEscape(Shouji) + "'";
                new dal.VIPxinxi().update(VIPsql);
            }
            return sv;
        }


        /// <summary>
        /// Returns false when the XML file is missing or has no JMdatatongbu/data nodes. Otherwise
        /// it collects each node's Value attribute in document order, removes that node, and passes
        /// the array to UpUserInfo.
        /// </summary>
        public bool UpUserUpdateInfo(string _path)
        {
            string path = _path + "\\JMdatatongbu.xml";
            if (!System.IO.File.Exists(path))
            {
                return false;
            }
            XmlDocument xdocument;
            xdocument = new XmlDocument();
            xdocument.Load(path);
            XmlNodeList nodelist = xdocument.SelectNodes("JMdatatongbu/data");
            if (nodelist.Count > 0)
            {
                string[] strarr=new string[nodelist.Count];
                int index = 0;
                foreach (XmlNode i in nodelist)
                {
                    strarr[index] = i.Attributes["Value"].Value;
                    index++;
                    i.ParentNode.RemoveChild(i);
                }
                // Credentials come from the dal.User row whose bianhao equals
                // DebugFoldClass.Userid.
                string name = new User().GetName("YongName", " where bianhao='" + DebugFoldClass.Userid + "'");
                string pwd = new User().GetName("dengluPwd", " where bianhao='" + DebugFoldClass.Userid + "'");
                Client.UserInfo curinfo = new Client.UserInfo(name, pwd);
                curinfo.UpUserInfo(strarr);
                // Saving comes after UpUserInfo, so if that call throws, the file keeps its data
                // nodes and they are sent again on the next run.
                xdocument.Save(path);
                return true;
            }
            return false;
        }


        /// <summary>
        /// 修改用户资料
        /// </summary>
        public int UpdateUserinfo(string Wenti, string Daan, string zsname,string Shouji,string Nianling, string Xingbie, string Diqu, string Hangye, string Shouruqingkuang, string qqmsn, string Xueli, string Username)
        {
            // AlterDate is set by the database's getdate() rather than client time. Every
            // exception is reported in a message box and turns into a return value of 0.
            try
            {
                Client.UserInfo curinfo = new Client.UserInfo("", "");
                string sql = "update Userinfo set Wenti='" + SqlEscape(Wenti) + "',Daan='" + SqlEscape(Daan) + "',zsname='" + SqlEscape(zsname) + "',Shouji='" + SqlEscape(Shouji) + "',Nianling='" + SqlEscape(Nianling) + "',Xingbie='" + SqlEscape(Xingbie) + "',Diqu='" + SqlEscape(Diqu) + "',Hangye='" + SqlEscape(Hangye) + "',Shouruqingkuang='" + SqlEscape(Shouruqingkuang) + "',Qqmsn='" + SqlEscape(qqmsn) + "',Xueli='" + SqlEscape(Xueli) + "',AlterDate=getdate() where Username='" + SqlEscape(Username) + "'";
                return curinfo.UpdateUserinfo(sql);
            }
            catch (Exception x)
            {
                // A message containing 无法解析 is replaced by a network-connection prompt, and any
                // other message is shown as it is.
                if (x.Message.Contains("无法解析"))
                {
                    MessageBox.Show("修改失败，请检查网络连接！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(x.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return 0;
            }
        }



        /// <summary>
        /// 修改用户资料
        /// </summary>
        public int UpdateUserInfo(string sql)
        {
            // Needs at least one dal.User row with pdadmin='1', otherwise Rows[0] throws.
            // GetScalar and GetData use the same credential lookup.
            DataTable dt = new User().UserFill("YongName,dengluPwd", "where pdadmin='1'");
            Client.UserInfo curinfo = new Client.UserInfo(dt.Rows[0]["YongName"].ToString(), dt.Rows[0]["dengluPwd"].ToString());
            return curinfo.UpdateUserinfo(sql);
        }


        public object GetScalar(string sql)
        {
            DataTable dt = new dal.User().UserFill("YongName,dengluPwd", "where pdadmin='1'");
            Client.UserInfo curinfo = new Client.UserInfo(dt.Rows[0]["YongName"].ToString(), dt.Rows[0]["dengluPwd"].ToString());
            return curinfo.GetScalar(sql);
        }

        /// <summary>
        ///处理物件
        /// </summary>
        public string Fun_ObjToString(Object _value)
        {
            // Folds null and DBNull.Value to "", which lets DownXinxi test empty query results
            // with one comparison before calling Convert.
            string str = "";
            if (_value == null)
                str = "";
            else if (_value == DBNull.Value)
                str = "";
            else
                str = _value.ToString();

            return str;
        }


        public DataTable GetData(string sql)
        {
            dal.User u = new dal.User();
            DataTable dt = u.UserFill("YongName,dengluPwd", "where pdadmin='1'");
            Client.UserInfo curinfo = new Client.UserInfo(dt.Rows[0]["YongName"].ToString(), dt.Rows[0]["dengluPwd"].ToString());
            return curinfo.GetData(sql);
        }


        #region   从网页取出用户信息

        /// <summary>
        /// 从网页取出用户信息
        /// </summary>
        /// <param name="userID"></param>
        public void DownXinxi(string userID)
        {
            // Looks up the dal.User login name and password for this bianhao and delegates to the
            // two-argument overload. A missing row reaches that overload with whatever GetName
            // returns.
            string name = new dal.User().GetName("YongName", " where bianhao='" + SqlEscape(userID) + "'");
            string pwd = new dal.User().GetName("dengluPwd", " where bianhao='" + SqlEscape(userID) + "'");

            DownXinxi(name, pwd);
        }

        /// <summary>
        /// 从网页取出用户信息
        /// </summary>
        public void DownXinxi(string UserName, string pwd)
        {
            Client.UserInfo curinfo = new Client.UserInfo(UserName, pwd);
            // Username and Password must both match. With no matching row the method returns
            // before writing anything.
            DataTable dt = curinfo.GetData("select Userid, Username, Password, Email, Gjpassword, Wenti, Daan, zsname, Shouji, Nianling, Xingbie, Diqu, Hangye, Shouruqingkuang, Qqmsn, Xueli, AlterDate, zhuceriqi, qudao from Userinfo where Username='" + SqlEscape(UserName) + "' and Password='" + SqlEscape(pwd) + "'");
            if (dt == null || dt.Rows.Count < 1)
            {
                return;
            }
            // Only the day part of the GetDateTime result is kept, so GetDay and the expiry date
            // below count whole days from midnight.
            DateTime date = curinfo.GetDateTime();
            string datetoday = date.ToString("yyyy-MM-dd");
            //最后一笔充值日期和金额
            string vipid = SqlEscape(dt.Rows[0]["Userid"].ToString());
            // Sorted by olID ascending, so Rows[0] is the earliest completed order (oldOver='1')
            // and the last row is the latest. The latest order supplies price, olID, oljhm and
            // olxlh.
            DataTable odt = curinfo.GetData("select olID,oldate,olprice,oljhm,olxlh from Orderlist where oldOver='1' and vipid='" + vipid + "' and pID='" + DebugFoldClass.PID + "' order by olID");
            //累计充值和一次最大充值金额
            DataTable odt2 = curinfo.GetData("select sum(olprice) as leijimoney,max(olprice) as maxmoney from Orderlist where vipid='" + vipid + "' and olxlh<>'' and pID='" + DebugFoldClass.PID + "'");
            //有效期
            DataTable odt3 = curinfo.GetData("select jhday,jhDate,endDate from View_OrderEndDate where vipid='" + vipid + "' and pID='" + DebugFoldClass.PID + "' order by jhDate");
            object sjyzb = curinfo.GetScalar("select count(*) from YQDate where vipid='" + vipid + "' and pID='" + DebugFoldClass.PID + "'");
            string sql = "select sum(olday) as jhday from Orderlist where oldOver='1' and vipid='" + vipid + "' and pID='" + DebugFoldClass.PID + "'";
            // Sums olday only over completed orders with an olID above the largest YQDate orderid.
            // yztz on the next line sums all completed orders, and the level step below chooses
            // between them using sjyzb.
            object yztyz = curinfo.GetScalar(sql + " and olID>(select max(orderid) from YQDate where vipid='" + vipid + "' and pID='" + DebugFoldClass.PID + "')");
            object yztz = curinfo.GetScalar(sql);
            //用户使用本软件时间
            DataTable stable = curinfo.GetData("select shiyongdate,Vipjibie from S_UserLog  where UserName='" + SqlEscape(dt.Rows[0]["Username"].ToString()) + "' and pID='" + DebugFoldClass.PID + "'");
            //最后更新日期
            object lastdate = dt.Rows[0]["AlterDate"];
            // With no AlterDate on the Userinfo row, nothing is written.
            if (lastdate == null || lastdate == DBNull.Value)
            {
                return;
            }
            string tablelastdate = new dal.User().GetName("AlterDate", " where YongName='" + SqlEscape(UserName) + "' and dengluPwd='" + SqlEscape(pwd) + "'");
            // When the dal copy already holds the same AlterDate to the second, the sync stops
            // here. An empty dal value always lets it continue.
            if (!string.IsNullOrEmpty(tablelastdate))
            {
                if (Convert.ToDateTime(lastdate).ToString("yyyy-MM-dd HH:mm:ss") == Convert.ToDateTime(tablelastdate).ToString("yyyy-MM-dd HH:mm:ss"))
                {
                    return;
                }
            }
            //加解密
            jiajiemi jj = new jiajiemi();
            //本地用户表
            User u = new dal.User();
            string oldID = DebugFoldClass.Userid;
            string uID = "";
            // An empty DebugFoldClass.Userid means no dal user yet. A new id is created, the row
            // is inserted and the id is stored back in DebugFoldClass.Userid for later calls.
            if (string.IsNullOrEmpty(oldID))
            {
                uID = u.autoid();
                u.insertus(uID, dt.Rows[0]["Username"].ToString(), dt.Rows[0]["zsname"].ToString(), pwd, dt.Rows[0]["Gjpassword"].ToString(), dt.Rows[0]["Wenti"].ToString(), dt.Rows[0]["Daan"].ToString(), dt.Rows[0]["Shouruqingkuang"].ToString(), dt.Rows[0]["Diqu"].ToString(), dt.Rows[0]["Xingbie"].ToString(), dt.Rows[0]["Hangye"].ToString(), "", dt.Rows[0]["qudao"].ToString(), Convert.ToDateTime(lastdate).ToString("yyyy-MM-dd HH:mm:ss"));
                DebugFoldClass.Userid = uID;
            }
            else
            {
                uID = DebugFoldClass.Userid;
                try
                {
                    u.updateus(uID, dt.Rows[0]["Username"].ToString(), dt.Rows[0]["zsname"].ToString(), pwd, dt.Rows[0]["Gjpassword"].ToString(), dt.Rows[0]["Wenti"].ToString(), dt.Rows[0]["Daan"].ToString(), dt.Rows[0]["Shouruqingkuang"].ToString(), dt.Rows[0]["Diqu"].ToString(), dt.Rows[0]["Xingbie"].ToString(), dt.Rows[0]["Hangye"].ToString(), dt.Rows[0]["qudao"].ToString(), Convert.ToDateTime(lastdate).ToString("yyyy-MM-dd HH:mm:ss"));
                }
                catch (Exception x1)
                {
                    // A failed update ends the method before the XML, VIPxinxi and mail writes, so
                    // those stay as they were.
                    MessageBox.Show(x1.Message);
                    return;
                }
            }
            // Writes the password into Config.xml appSettings key Pass, and the name and email
            // into UserStat.xml, under DebugFoldClass.Debugfole.
            XmlHelper.Insert(DebugFoldClass.Debugfole + "//Config.xml", "/configuration/appSettings/add[@key='Pass']", "", "value", pwd);
            XmlHelper.Insert(DebugFoldClass.Debugfole + "//UserStat.xml", "/UserStat/uinfo/add[@key='uname']", "", "value", dt.Rows[0]["zsname"].ToString());
            XmlHelper.Insert(DebugFoldClass.Debugfole + "//UserStat.xml", "/UserStat/uinfo/add[@key='email']", "", "value", dt.Rows[0]["Email"].ToString());
            //会员级别
            string hydj = "BsSb+FoGaHI=";
            // If YQDate has rows, the day total counts only orders after the latest YQDate
            // orderid. Otherwise it counts all completed orders. The level is that total divided
            // by 30 in integers, so 95 days gives "3" before jiami, and under 1 day keeps the
            // default literal.
            if (Convert.ToInt32(sjyzb) > 0)
            {
                int k = Fun_ObjToString(yztyz) == "" ? 0 : Convert.ToInt32(yztyz);
                hydj = k < 1 ? "BsSb+FoGaHI=" : new jiajiemi().jiami((k / 30).ToString());
            }
            else if (odt != null && odt.Rows.Count > 0)
            {
                int k = Fun_ObjToString(yztz) == "" ? 0 : Convert.ToInt32(yztz);
                hydj = k < 1 ? "BsSb+FoGaHI=" : new jiajiemi().jiami((k / 30).ToString());
            }
            else
            {
                hydj = "BsSb+FoGaHI=";
            }
            //用户级别
            string yhdj = "";
            if (stable != null && stable.Rows.Count > 0)
            {
                // Only the first S_UserLog row is used. An empty Vipjibie falls back to the same
                // default literal as hydj.
                yhdj = (Fun_ObjToString(stable.Rows[0]["Vipjibie"]) == "" ? "BsSb+FoGaHI=" : jj.jiami(stable.Rows[0]["Vipjibie"].ToString()));
            }
            else
            {
                yhdj = "BsSb+FoGaHI=";
            }
            string vipsql = "";
            //到期时间
            string dqts = odt3 != null && odt3.Rows.Count > 0 ? GetDay(odt3, datetoday) : "0";
            string shiyong = "BsSb+FoGaHI=";
            //第一次充值日期
            if (odt != null && odt.Rows.Count > 0)
            {
                // vipsql collects ", column='value'" fragments and is spliced in after
                // shengjicishu at the {0} marker. The "yyy" year pattern prints at least three
                // digits, so four-digit years come out in full.
                vipsql = ",shoucichongzhidate='" + Convert.ToDateTime(odt.Rows[0]["oldate"].ToString()).ToString("yyy-MM-dd") + "',chongzhidate='" + Convert.ToDateTime(odt.Rows[odt.Rows.Count - 1]["oldate"].ToString()).ToString("yyy-MM-dd") + "'";
            }
            // A non-empty first-use date also switches shiyong to the second literal.
            if (stable != null && stable.Rows.Count > 0 && Fun_ObjToString(stable.Rows[0]["shiyongDate"]) != "")
            {
                shiyong = "K9cs0EvcfAs=";
                vipsql = vipsql + ",startshiyongdate='" + Convert.ToDateTime(stable.Rows[0]["shiyongdate"].ToString()).ToString("yyy-MM-dd") + "'";
            }
            if (odt != null && odt.Rows.Count > 0 && Fun_ObjToString(odt.Rows[odt.Rows.Count - 1]["olprice"]) != "")
            {
                // The latest price is written as a plain decimal, while the total, maximum and
                // order id below go through jj.jiami.
                vipsql += ",chongzhimoney='" + Convert.ToDecimal(odt.Rows[odt.Rows.Count - 1]["olprice"].ToString()) + "'";
            }
            if (odt2 != null && odt2.Rows.Count > 0 && odt2.Rows[0]["leijimoney"].ToString() != "")
            {
                vipsql += ",leijimoney='" + jj.jiami(Convert.ToDecimal(odt2.Rows[0]["leijimoney"].ToString()).ToString()) + "'";
            }
            if (odt2 != null && odt2.Rows.Count > 0 && odt2.Rows[0]["maxmoney"].ToString() != "")
            {
                vipsql += ",yicimaxmoney='" + jj.jiami(Convert.ToDecimal(odt2.Rows[0]["maxmoney"].ToString()).ToString()) + "'";
            }
            if (odt != null && odt.Rows.Count > 0 && Fun_ObjToString(odt.Rows[odt.Rows.Count - 1]["olID"]) != "")
            {
                vipsql += ",dingdanhao='" + jj.jiami(odt.Rows[odt.Rows.Count - 1]["olID"].ToString()) + "'";
            }
            if (dqts != "0")
            {
                // GetDay returns endDate minus today plus one, so today plus (dqts - 1) lands back
                // on the end date. For example dqts "10" gives today + 9. A negative count gives a
                // past date.
                vipsql += ",daoqidate='" + Convert.ToDateTime(datetoday).AddDays((Convert.ToInt32(dqts) - 1)).ToString("yyy-MM-dd") + "',vipdate='" + jj.jiami(Convert.ToDateTime(datetoday).ToString("yyyy-MM-dd")) + "',vipjishi='" + jj.jiami(dqts) + "'";
            }
            else
            {
                vipsql += ",vipjishi='" + jj.jiami(dqts) + "'";
            }
            if (odt3 != null && odt3.Rows.Count > 0)
            {
                if (odt3.Rows[0]["jhDate"].ToString() != "")
                {
                    vipsql += ",jihuodate='" + Convert.ToDateTime(odt3.Rows[0]["jhDate"].ToString()).ToString("yyy-MM-dd") + "'";
                }
            }
            // The login-count reset to '1' happens only when the dal user row was just inserted.
            if (string.IsNullOrEmpty(oldID))
            {
                vipsql = vipsql + ",denglucishu='1'";
            }
            if (odt != null && odt.Rows.Count > 0)
            {
                vipsql = vipsql + ",xvliehao='" + SqlEscape(odt.Rows[odt.Rows.Count - 1]["oljhm"].ToString()) + "',jihuoma='" + SqlEscape(odt.Rows[odt.Rows.Count - 1]["olxlh"].ToString()) + "'";
            }
            //客户信息表
            string user = "update VIPxinxi set vipname='" + SqlEscape(dt.Rows[0]["Username"].ToString()) + "',vippassword='" + SqlEscape(dt.Rows[0]["Password"].ToString()) + "',vipemail='" + SqlEscape(dt.Rows[0]["Email"].ToString()) + "',vipgaojipswd='" + SqlEscape(dt.Rows[0]["Gjpassword"].ToString()) + "',vipwenti='" + SqlEscape(dt.Rows[0]["Wenti"].ToString()) + "',vipdaan='" + SqlEscape(dt.Rows[0]["Daan"].ToString()) + "',vipzhenshiname='" + SqlEscape(dt.Rows[0]["zsname"].ToString()) + "',shoujihaoma='" + SqlEscape(dt.Rows[0]["Shouji"].ToString()) + "',vipsex='" + SqlEscape(dt.Rows[0]["Xingbie"].ToString()) + "',hangye='" + SqlEscape(dt.Rows[0]["Hangye"].ToString()) + "',vipdiqu='" + SqlEscape(dt.Rows[0]["Diqu"].ToString()) + "',shouruqingkuang='" + SqlEscape(dt.Rows[0]["Shouruqingkuang"].ToString()) + "',qqmsn='" + SqlEscape(dt.Rows[0]["Qqmsn"].ToString()) + "',xueli='" + SqlEscape(dt.Rows[0]["Xueli"].ToString()) + "',vipdangqianjibie='" + SqlEscape(yhdj) + "',shengjicishu='K9cs0EvcfAs='{0},shiyong='" + shiyong + "',vipleijidate='" + SqlEscape(hydj) + "',zhuceriqi='" + Convert.ToDateTime(dt.Rows[0]["zhuceriqi"].ToString()).ToString("yyy-MM-dd") + "'";
            user = user.Replace("{0}", vipsql);
            new dal.VIPxinxi().update(user);

            //邮箱
            MailDAL mu = new MailDAL();
            // With no mail row flagged chushiEMail='1', a new one is inserted with an empty
            // password. Otherwise the first flagged row is updated and keeps its existing mailpwd.
            DataTable emailDT = mu.SelectEmail("where chushiEMail='1'");
            if (emailDT == null || emailDT.Rows.Count < 1)
            {
                string mailID = mu.autoid();
                // The Userinfo Email is passed through jj.jiemi and split on '@'. email[0] is the
                // part before the first '@', and a value without '@' leaves email[1] out of range.
                string[] email = jj.jiemi(dt.Rows[0]["Email"].ToString()).Split('@');
                String punctuation = "";
                // Two domains are mapped specially. Any other domain uses its first label, so
                // "example.com" gives "example", which is then matched against the smtp column
                // with LIKE to find bianhaoID.
                if (email[1] == "vip.qq.com")
                {
                    punctuation = email[1].Split('.')[1];
                }
                else if (email[1] == "hotmail.com")
                {
                    punctuation = "live";
                }
                else
                {
                    punctuation = email[1].Split('.')[0];
                }
                String duankou = "";
                String sduankou = new dal.duankouDAL().SelectDuankou("bianhaoID", " and smtp like '%" + SqlEscape(punctuation) + "%'");
                if (!string.IsNullOrEmpty(sduankou))
                {
                    duankou = sduankou;
                }
                mu.InsertMail(mailID, uID, dt.Rows[0]["Email"].ToString(), jj.jiami(email[0]), "", duankou, "1");
            }
            else
            {
                string mailID = emailDT.Rows[0]["mailID"].ToString();
                string strmailpwd = emailDT.Rows[0]["mailpwd"].ToString();
                string[] email = jj.jiemi(dt.Rows[0]["Email"].ToString()).Split('@');
                String punctuation = "";
                if (email[1] == "vip.qq.com")
                {
                    punctuation = email[1].Split('.')[1];
                }
                else if (email[1] == "hotmail.com")
                {
                    punctuation = "live";
                }
                else
                {
                    punctuation = email[1].Split('.')[0];
                }
                String duankou = "";
                String sduankou = new dal.duankouDAL().SelectDuankou("bianhaoID", " and smtp like '%" + SqlEscape(punctuation) + "%'");
                if (!string.IsNullOrEmpty(sduankou))
                {
                    duankou = sduankou;
                }
                mu.updateMail(mailID, uID, dt.Rows[0]["Email"].ToString(), jj.jiami(email[0]), strmailpwd, duankou);
            }
        }

        /// <summary>
        /// 获取有效期天数
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="_date"></param>
        /// <returns></returns>
        private string GetDay(DataTable dt, string _date)
        {
            // Expects rows ordered by jhDate, as the odt3 query supplies. Each later period either
            // extends the running end date or replaces it.
            int day = 0;
            if (dt == null)
            {
                return "0";
            }
            if (dt.Rows.Count == 0)
            {
                return "0";
            }
            if (dt.Rows.Count == 1)
            {
                // A single period ending three days after _date gives 3 + 1 = 4, so the end day
                // itself counts.
                day = Convert.ToDateTime(dt.Rows[0]["endDate"]).Subtract(Convert.ToDateTime(_date)).Days + 1;
                return day.ToString();
            }
            DateTime enddate = Convert.ToDateTime(dt.Rows[0]["endDate"]);
            for (int i = 0; i < dt.Rows.Count - 1; i++)
            {
                // A negative difference means the next period was activated after the running end
                // date, so it starts fresh from its own endDate. For example, an end on day 10 and
                // next jhDate day 12 with endDate day 42 gives day 42.
                if (enddate.Subtract(Convert.ToDateTime(dt.Rows[i + 1]["jhDate"])).Days < 0)
                {
                    enddate = Convert.ToDateTime(dt.Rows[i + 1]["endDate"]);
                }
                else
                {
                    // An overlapping period adds its jhday to the running end. For example, an end
                    // on day 10 and next jhDate day 5 with jhday 30 gives day 40.
                    enddate = enddate.AddDays(Convert.ToInt32(dt.Rows[i + 1]["jhday"]));
                }
            }
            day = enddate.Subtract(Convert.ToDateTime(_date)).Days + 1;
            return day.ToString();
        }

        #endregion

        /// <summary>
        /// Returns whatever Client.UserInfo.GetDateTime reports, with empty credentials. Register
        /// and DownXinxi use the same source for their time stamps.
        /// </summary>
        public DateTime GetDateTime()
        {
            Client.UserInfo curinfo = new Client.UserInfo("", "");
            return curinfo.GetDateTime();
        }
        /// <summary>
        /// 获取地址
        /// </summary>
        /// <param name="_zhi">文本</param>
        /// <param name="param">参数是否加密</param>
        public string GetUrl(string _zhi,bool param,bool _getEnd)
        {
            Client.UserInfo curinfo = new Client.UserInfo("", "");
            // When _getEnd is false, DebugFoldClass._isTest is passed to curinfo.GetUrl, and when
            // true, null is passed.
            string resultValue = curinfo.GetUrl(_zhi, _getEnd == false ? DebugFoldClass._isTest:((bool?)null));
            // With param set, "?id=" and the userpsword text are appended. The text is built for
            // DebugFoldClass.Userid.
            if (param)
            {
                User u = new User();
                DataTable dt = u.UserFill("*", "where pdadmin='1'");
                string ssp = userpsword(DebugFoldClass.Userid);
                return resultValue+ "?id=" + ssp;
            }
            else
                return resultValue;
        }

        /// <summary>
        /// 获取用户密码
        /// </summary>
        public String userpsword(string ID)
        {
            // Returns "" when no dal.User row has pdadmin='1'.
            dal.User user = new dal.User();
            DataTable dt = user.UserFill("YongName,dengluPwd", "where pdadmin='1'");
            string ssp = "";
            if (dt.Rows.Count != 0)
            {
                jiajiemi jm = new jiajiemi();
                // If the current DebugFoldClass.Userid row is the pdadmin row, the token is jiami
                // of "YongName:" plus jiemi of dengluPwd. Otherwise it is jiami of "YongName:1".
                if (user.GetName("pdadmin", "where bianhao='" + DebugFoldClass.Userid + "'") == "1")
                {
                    ssp = jm.jiami(dt.Rows[0]["YongName"].ToString() + ":" + jm.jiemi(dt.Rows[0]["dengluPwd"].ToString()));
                }
                else
                {
                    ssp = jm.jiami(dt.Rows[0]["YongName"].ToString() + ":1");
                }
            }
            return ssp;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal, so O'Neil
        /// becomes O''Neil. Null stays null, which string concatenation then writes as an empty
        /// literal.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
