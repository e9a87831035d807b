/*
 * A plain data object for one Target row, with one auto-property per column and TargetID marked as
 * the primary key through TbColAttribute.PrimaryKey. Nothing here validates or converts values.
 */
using System;

namespace dal
{
    /// <summary>
    /// 目标 (a row of Target, as TargetDAL.GetRow fills it)
    /// </summary>
    public class Target
    {
        [TbColAttribute.PrimaryKey]
        public string TargetID { get; set; }
        public string biaoti { get; set; }
        public string Targettype { get; set; }
        public string mbflid { get; set; }
        public string zymb { get; set; }
        /// <summary>
        /// Only mbyjsr and mbyjzc are decimals, and only Targetstart and TargetWCTime are
        /// DateTimes. Every other column is held as a string.
        /// </summary>
        public decimal mbyjsr { get; set; }
        public decimal mbyjzc { get; set; }
        public string lhsm { get; set; }
        /// <summary>
        /// An unset DateTime property holds DateTime.MinValue, not null, so code filling or reading
        /// this object must treat that value as "no date".
        /// </summary>
        public DateTime Targetstart { get; set; }
        public DateTime TargetWCTime { get; set; }
        public string sjwcsj { get; set; }
        public string mbjjcd { get; set; }
        public string zhuangtai { get; set; }
        public string fzr { get; set; }
        public string cjry { get; set; }
        public string sxrm { get; set; }
        public string mbdw { get; set; }
        public string mbr { get; set; }
        public string xmid { get; set; }
        public string xzrcrw { get; set; }
        public string fjxz { get; set; }
        public string mbzj { get; set; }
        public string beizhu { get; set; }
        public string beizhuone { get; set; }
        public string beizhutwo { get; set; }
        public string beizhuthree { get; set; }
        public string beizhufour { get; set; }
    }
}
