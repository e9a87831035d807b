/*
 * Translates a tutorial chapter value into the number string for that chapter; for example,
 * 学习使用我的账户 gives "8".
 */
namespace norneto
{
    public class xsjczjs
    {
        public static string jczjs(xsjczj zj)
        {
            // This starts as null, so a value outside the listed cases, such as an integer cast to
            // xsjczj, returns null.
            string zxj = null;
            switch(zj)
            {
                case xsjczj.教程说明:
                    zxj = "1";
                    break;
                case xsjczj.新版特性简介:
                    zxj = "2";
                    break;
                case xsjczj.数据升级说明:
                    zxj = "3";
                    break;
                case xsjczj.学习新版主界面:
                    zxj = "4";
                    break;
                case xsjczj.学习新版目标管理:
                    zxj = "5";
                    break;
                // The numbers are not consecutive. After "5" this case jumps to "7", and later
                // gaps skip 6, 9, 11, 13, 16, 18, 19 and 21, so the result is not the enum's
                // ordinal plus one.
                case xsjczj.学习使用视图检索工具:
                    zxj = "7";
                    break;

                case xsjczj.学习使用我的账户:
                    zxj = "8";
                    break;
                case xsjczj.学习新版收支记账:
                    zxj = "10";
                    break;
                case xsjczj.学习新版理财规划:
                    zxj = "12";
                    break;
                case xsjczj.学习新版密码箱:
                    zxj = "14";
                    break;
                case xsjczj.学习新版日程任务:
                    zxj = "15";
                    break;
                case xsjczj.学习新版人脉管理:
                    zxj = "17";
                    break;
                case xsjczj.学习编写日记:
                    zxj = "20";
                    break;
                case xsjczj.学习编写微记:
                    zxj = "22";
                    break;
            }
            return zxj;
        }
    }
}
