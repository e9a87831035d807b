namespace dal
{
    /// <summary>
    /// 数据层：权限明细 (a row per user and feature the user may use)
    /// </summary>
    public class competencemx
    {
        DbHeapPer.IDBHelper idb = DbHeapPer.DbHelPerFactory.GetSqlControl();

        public bool GetScalr(string userid, string name)
        {
            return idb.IsExists("select count(*) from competencemx where bianhao='" + SqlText.Esc(userid) + "' and gongneng='" + SqlText.Esc(name) + "'");
        }
    }
}
