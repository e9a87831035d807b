/*
 * Reads and writes rows of the Users table through an IDBHelper from DbHelPerFactory. The query
 * helpers splice caller-supplied column lists and where text directly into the SQL, so callers
 * pass complete fragments. Insert and update methods build parameterized statements and hand each
 * one to idb.Transaction as a one-entry Hashtable keyed by the SQL text. When a photo path is
 * given, the file is read into bytes and bound to userpic. autoid supplies the next four-digit
 * bianhao for new rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using DbHeapPer;
namespace dal
{
    public class User
    {
        IDBHelper idb = DbHelPerFactory.GetSqlControl();

        /// <summary>
        /// 绑定加载DataTable数据
        /// </summary>
        public DataTable UserFill(string zid, string where)
        {
            // where goes in before the order by, so it must be empty or a full clause with its own
            // leading space and keyword. Rows come back sorted by bianhao.
            DataTable dt = idb.Select("select "+zid+" from Users "+where+" order by bianhao");
            return dt;
        }

        public string GetName(string zid, string where)
        {
            // Replaces the instance helper with a fresh one from the factory before querying, so
            // later calls on this object also use the new helper.
            idb = DbHelPerFactory.GetSqlControl();
            object obj = idb.GetScalar("select "+zid+" from Users "+where);
            string name = "";
            // A null scalar gives an empty string, not null.
            if (obj != null)
                name = obj.ToString();
            return name;
        }

        public bool LoginOK(string where)
        {
            string sql = "select count(*) from Users";
            if (!string.IsNullOrEmpty(where))
            {
                // where is appended with no separator, so it must start with a space, as in "
                // where ...". The result is whatever IsExists reports for the count query.
                sql += where;
            }
            return idb.IsExists(sql);
        }

        public int UpdateUser(string _tsql)
        {
            return idb.Update(_tsql);
        }
        
        public string autoid()
        {
            string sstr = "0001";
            // The bianhao '9999' is left out of the maximum, so it never drives numbering.
            // Example: if the largest other bianhao is 0041, Convert.ToInt64 gives 41, and 41 + 1
            // = 42 is padded to "0042". From 10000 up, the padding adds nothing and the id has
            // five digits.
            object obj = idb.GetScalar("select max(bianhao) from Users where bianhao<>'9999'");
            if (obj != null)
            {
                sstr = (Convert.ToInt64(obj) + 1).ToString().PadLeft(4, '0');
            }
            return sstr;
        }

        //删除
        public void deleteus(string sql)
        {            
            // sql is a comma-separated list placed inside in(...), so text ids must carry their
            // own quotes, as in '0001','0002'.
            idb.Delete("delete from Users where bianhao in(" + sql + ")");
        }

        //插入
        public void insertus(string bianhao, string zsname, string xingbie, string Age, string homeShengRi, string homeGuanXi, string photopath)
        {
            // Only an empty string skips the photo branch; a null path is not treated as empty and
            // goes to the FileStream constructor.
            if (photopath != "")
            {
                // The file is read into one byte array sized to its length and bound as @photo.
                // The stream is closed before the database call.
                FileStream fs = new FileStream(photopath, FileMode.Open, FileAccess.Read);
                byte[] byData = new byte[fs.Length];
                fs.Read(byData, 0, byData.Length);
                fs.Close();
                OleDbParameter paraPhoto = new OleDbParameter("@photo", byData);
                paraPhoto.Value = byData;

                Hashtable hashtable = new Hashtable();
                // OleDb binds these parameters by position, not by name, so the array order must
                // match the placeholder order. YongName and zsname both receive zsname. dengluPwd
                // is a fixed literal, not a parameter.
                hashtable.Add("insert into Users(bianhao,YongName,zsname,dengluPwd,xingbie,Age,homeShengRi,homeGuanXi,userpic) values(@bianhao,@YongName,@zsname,'E6ZDPKPSO3I=',@xingbie,@Age,@homeShengRi,@homeGuanXi,@photo)",
                    new OleDbParameter[] { Param("@bianhao", bianhao), Param("@YongName", zsname), Param("@zsname", zsname), Param("@xingbie", xingbie), Param("@Age", Age), Param("@homeShengRi", homeShengRi), Param("@homeGuanXi", homeGuanXi), paraPhoto });

                idb.Transaction(hashtable);
            }
            else
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("insert into Users(bianhao,YongName,zsname,dengluPwd,xingbie,Age,homeShengRi,homeGuanXi) values(@bianhao,@YongName,@zsname,'E6ZDPKPSO3I=',@xingbie,@Age,@homeShengRi,@homeGuanXi)",
                    new OleDbParameter[] { Param("@bianhao", bianhao), Param("@YongName", zsname), Param("@zsname", zsname), Param("@xingbie", xingbie), Param("@Age", Age), Param("@homeShengRi", homeShengRi), Param("@homeGuanXi", homeGuanXi) });

                idb.Transaction(hashtable);
            }
        }

        private static OleDbParameter Param(string name, string value)
        {
            // Maps a null value to an empty string so that every parameter carries a value.
            return new OleDbParameter(name, value ?? "");
        }
        //添加
        public void insertus(string bianhao, string yongname, string zsname, string denglupwd, string gjmm, string mmwt, string wtda, string srsp, string sssf, string xingbie, string Industries, string Duties,string qudao,string AlterDate)
        {
            // pdadmin is written as the literal '1', so the parameter array skips it and keeps the
            // remaining columns in order.
            string sql = "insert into Users";
            sql += "(bianhao,YongName,zsname,dengluPwd,gjmm,mmwt,wtda,srsp,sssf,xingbie,pdadmin,Industries,Duties,qudao,AlterDate)";
            sql += " values(";
            sql += "@bianhao,@YongName,@zsname,@dengluPwd,@gjmm,@mmwt,@wtda,@srsp,@sssf,@xingbie,'1',@Industries,@Duties,@qudao,@AlterDate";
            sql += ")";

            Hashtable hashtable = new Hashtable();
            hashtable.Add(sql, new OleDbParameter[] {
                Param("@bianhao", bianhao), Param("@YongName", yongname), Param("@zsname", zsname), Param("@dengluPwd", denglupwd),
                Param("@gjmm", gjmm), Param("@mmwt", mmwt), Param("@wtda", wtda), Param("@srsp", srsp), Param("@sssf", sssf),
                Param("@xingbie", xingbie), Param("@Industries", Industries), Param("@Duties", Duties), Param("@qudao", qudao),
                Param("@AlterDate", AlterDate) });

            idb.Transaction(hashtable);
        }
        
        /// <summary>
        /// Duties and Age are not in this update, so their stored values stay unchanged.
        /// </summary>
        public void updateus(string bianhao, string yongname, string zsname, string denglupwd, string gjmm, string mmwt, string wtda, string srsp, string sssf, string xingbie,string Industries,string qudao,string alterdate)
        {
            string sql = "update Users set ";
            sql = sql + "YongName=@YongName,";
            sql = sql + "zsname=@zsname,";
            sql = sql + "dengluPwd=@dengluPwd,";
            sql = sql + "gjmm=@gjmm,";
            sql = sql + "mmwt=@mmwt,";
            sql = sql + "wtda=@wtda,";
            sql = sql + "srsp=@srsp,";
            sql = sql + "sssf=@sssf,";
            sql = sql + "xingbie=@xingbie,";
            sql = sql + "Industries=@Industries,";
            sql = sql + "qudao=@qudao,";
            sql = sql + "AlterDate=@AlterDate";
            sql = sql + " where bianhao=@bianhao";

            Hashtable hashtable = new Hashtable();
            // @bianhao comes last because its placeholder is in the where clause, after all the
            // set columns. With positional binding, any other position would attach the id to the
            // wrong column.
            hashtable.Add(sql, new OleDbParameter[] {
                Param("@YongName", yongname), Param("@zsname", zsname), Param("@dengluPwd", denglupwd), Param("@gjmm", gjmm),
                Param("@mmwt", mmwt), Param("@wtda", wtda), Param("@srsp", srsp), Param("@sssf", sssf), Param("@xingbie", xingbie),
                Param("@Industries", Industries), Param("@qudao", qudao), Param("@AlterDate", alterdate), Param("@bianhao", bianhao) });

            idb.Transaction(hashtable);
        }

        public void updateus(string bianhao, string zsname, string xingbie, string Age, string homeShengRi, string homeGuanXi, string photopath)
        {
            // A non-empty path also rewrites userpic. An empty path leaves the stored picture as
            // it is.
            if (photopath != "")
            {
                FileStream fs = new FileStream(photopath, FileMode.Open, FileAccess.Read);
                byte[] byData = new byte[fs.Length];
                fs.Read(byData, 0, byData.Length);
                fs.Close();
                OleDbParameter paraPhoto = new OleDbParameter("@photo", byData);
                paraPhoto.Value = byData;

                Hashtable hashtable = new Hashtable();
                hashtable.Add("update Users set YongName=@YongName,zsname=@zsname,xingbie=@xingbie,Age=@Age,homeShengRi=@homeShengRi,homeGuanXi=@homeGuanXi,userpic=@photo where bianhao=@bianhao",
                    new OleDbParameter[] { Param("@YongName", zsname), Param("@zsname", zsname), Param("@xingbie", xingbie), Param("@Age", Age), Param("@homeShengRi", homeShengRi), Param("@homeGuanXi", homeGuanXi), paraPhoto, Param("@bianhao", bianhao) });

                idb.Transaction(hashtable);
            }
            else
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("update Users set YongName=@YongName,zsname=@zsname,xingbie=@xingbie,Age=@Age,homeShengRi=@homeShengRi,homeGuanXi=@homeGuanXi where bianhao=@bianhao",
                    new OleDbParameter[] { Param("@YongName", zsname), Param("@zsname", zsname), Param("@xingbie", xingbie), Param("@Age", Age), Param("@homeShengRi", homeShengRi), Param("@homeGuanXi", homeGuanXi), Param("@bianhao", bianhao) });

                idb.Transaction(hashtable);
            }
        }
    }
}
