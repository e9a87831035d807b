/*
 * Reads and writes rows of the CommonPhone table (ID, name, phone) through a database helper.
 * autoid proposes the next ID, and the insert, update and delete methods use that ID as the key.
 */
using System;
using System.Data;

namespace dal
{
    public class CommonPhone
    {
        /// <summary>
        /// Each instance gets its helper from DbHelPerFactory.GetSqlControl() when it is created.
        /// </summary>
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();
        public string autoid()
        {
            string bianhao;
            object obj = idb.GetScalar("select max(CommonPhoneID) from CommonPhone");
            if (obj == null)
            {
                bianhao = "000001";
            }
            else
            {
                // The next ID is the current maximum plus one, left-padded with zeros to six
                // characters, so a maximum of 41 gives "000042". PadLeft never truncates, so a
                // maximum of 999999 gives "1000000".
                bianhao = (Convert.ToInt64(obj) + 1).ToString().PadLeft(6, '0');
            }
            return bianhao;
        }

        /// <summary>
        /// 个人电话查询
        /// </summary>
        public DataTable selectdtcydh(string where)
        {
            // where is appended after the table name as is, so it must be empty or begin with
            // "where".
            DataTable dt = idb.Select("select * from CommonPhone " + where);
            return dt;
        }

        public void insertcydh(string CommonPhoneID, string CommonPhoneName, string CommonPhone)
        {
            idb.Insert("insert into CommonPhone(CommonPhoneID,CommonPhoneName,CommonPhone) values('" + CommonPhoneID.Replace("'", "''") + "','" + CommonPhoneName.Replace("'", "''") + "','" + CommonPhone.Replace("'", "''") + "')");
        }
        public void updatecydh(string CommonPhoneID, string CommonPhoneName, string CommonPhone)
        {
            idb.Insert("update CommonPhone set CommonPhoneName='" + CommonPhoneName.Replace("'", "''") + "',CommonPhone='" + CommonPhone.Replace("'", "''") + "' where CommonPhoneID='" + CommonPhoneID.Replace("'", "''") + "'");
        }
        public void deletecydh(string insql)
        {
            // insql goes inside IN(...) verbatim and must be a comma-separated list of quoted IDs,
            // such as '000001','000002'.
            idb.Delete("delete from CommonPhone where CommonPhoneID in(" + insql + ")");
        }
    }
}
