/*
 * Lists the tutorial chapters; xsjczjs.jczjs maps each member to a chapter number string.
 */
namespace norneto
{
    public enum xsjczj
    {
        教程说明,
        新版特性简介,
        数据升级说明,
        学习新版主界面,
        学习新版目标管理,
        学习使用视图检索工具,
        学习使用我的账户,
        学习新版收支记账,
        学习新版理财规划,
        学习新版密码箱,
        学习新版日程任务,
        学习新版人脉管理,
        学习编写日记,
        学习编写微记
    }
}
