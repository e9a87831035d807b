namespace dal
{
    /// <summary>
    /// 数据层：权限明细 (a row per user and feature the user may use)
    /// </summary>
    public class competencemx
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public bool HasGongneng(string userid, string name)
        {
            foreach (System.Data.DataRow row in idb.Select("select bianhao,gongneng from competencemx").Rows)
                if (row["bianhao"].ToString() == userid && row["gongneng"].ToString() == name) return true;
            return false;
        }
    }
}
