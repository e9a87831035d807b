/*
 * Declares three enums of related constants; DRType uses Chinese identifiers as its member names.
 */
using dal;

namespace norneto
{
	public enum CType
	{
		YHM,VIP,YEAR,DAY,XF
	}
    public enum ClickType
	{
		Add, Update, Delete, Copy, Chuli, chakan, Daochu, Print,jians1,jians2,DaoRu,
		DiaryType,History,LeiBie,WHK,TRHK,AssetsADD,XMWH,ZZWH,STQH
    }
    public enum DRType
    {
        目标,日程任务,账户,收支,转账,存款,取款,债权债务,家庭预算,联系人,往来单位,
    知识管理,密码箱,资产,数据字典,项目管理
    }
}
