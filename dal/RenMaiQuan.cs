namespace dal
{
    /// <summary>
    /// 数据层：人脉圈 (rmid and haoyouid hold linkman IDs)
    /// </summary>
    public class RenMaiQuan
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public string selectrmq(string zid, string where)
        {
            object obj = idb.GetScalar("select " + zid + " from RenMaiQuan " + where);
            string str = "";
            if (obj != null) str = obj.ToString();
            return str;
        }
    }
}
