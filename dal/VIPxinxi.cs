/*
 * Gives access to the VIPxinxi table, with the column and where text supplied by the caller. It
 * also offers two WMI lookups, one on the machine's first processor and one on its first disk
 * drive. insert and update run whole statements that the caller builds.
 */
using System;
using System.Data;
using System.Management;

namespace dal
{
    public class VIPxinxi
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();
        public string selectstr(string liename, string where)
        {
            // where is appended as is and must be empty or begin with "where"; a null scalar
            // yields an empty string.
            object w = idb.GetScalar("select " + liename + " from VIPxinxi " + where);
            string str = "";
            if (w != null) str = w.ToString();
            return str;
        }
        public DataTable selectdt(string liename, string where)
        {
            DataTable dt = idb.Select("select " + liename + " from VIPxinxi " + where);
            return dt;
        }
        public string autoid()
        {
            object w = idb.GetScalar("select max(vipid) from VIPxinxi");
            if (w == null)
            {
                return "0001";
            }
            else
            {
                // Uses the same scheme as the other autoid methods but is four digits wide, so a
                // maximum vipid of 7 gives "0008".
                return (Convert.ToInt64(w) + 1).ToString().PadLeft(4, '0');
            }
        }
        public void delete(string sql)
        {
            idb.Delete("delete from VIPxinxi where vipid in(" + sql + ")");
        }

        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        public string GetCpuID()
        {
            try
            {
                //获取CPU序列号代码
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();

                string strCpuID = null;
                // Only the first Win32_Processor instance is read. With no instances the method
                // returns null, and any exception, including a missing ProcessorId value, yields
                // an empty string.
                foreach (ManagementObject mo in moc)
                {
                    strCpuID = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                return strCpuID;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        public string GetHardDiskID()
        {
            try
            {
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = mc.GetInstances();

                string strHardDiskID = null;
                foreach (ManagementObject mo in moc)
                {
                    // Returns the Model property of the first Win32_DiskDrive instance, not a
                    // serial number. It returns null with no drives and an empty string on any
                    // exception.
                    strHardDiskID = mo.Properties["Model"].Value.ToString();
                    break;
                }
                return strHardDiskID;
            }
            catch
            {
                return "";
            }
        }


        public void insert(string sql)
        {
            idb.Insert(sql);
        }
        public void update(string sql)
        {
            idb.Update(sql);
        }
    }
}
