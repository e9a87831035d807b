/*
 * Declares the delegate types that forms use to pass callbacks to one another. It also defines
 * EventArgsJM, which carries three values to EventHandleJM handlers: a countdown length in
 * minutes, a task id and a query keyword. All three are plain settable properties with no checks.
 */
using System;

namespace norneto
{
    public class DelegatePDA
    {
        public delegate void EventHandleNew();
        public delegate void EventHandle(IntPtr hwnd);
        public delegate void JumpEventHandle(string text);
        /// <summary>
        /// 弹出窗体事件
        /// </summary>
        /// <param name="typeQ">类型：密码1、目标2、账单3、人脉联系人4、周期5、年度6、日程任务7、备忘录8、知识存储9、人脉往来单位10
        /// 11安全箱密码：密码6 12级别20 13 分类21</param>
        /// <param name="text"></param>
        public delegate void JumEventHandle(string typeQ, string text);
        public delegate void JumEventHandleJS(string _val1, string _val2, string _Name);
        /// <summary>
        /// Takes the same three strings as JumEventHandleJS and adds a fourth one after them.
        /// </summary>
        public delegate void JumEventHandleRJ(string _val1, string _val2, string _Name,string _XuanZhong);
        #region 给我的账户界面启动倒计时
        /// <summary>
        /// 我的账户-给我启动倒计时
        /// </summary>
        /// <param name="e">倒计时参数</param>
        public delegate void EventHandleJM(EventArgsJM e);
        #endregion
        #region C#委托传参多方法进行
        /// <summary>
        /// 目标列表删除传参
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void EventHandleMB(object sender, EventArgs e, string name);
        #endregion
    }

    /// <summary>
    /// 事件传参启动倒计时
    /// </summary>
    public class EventArgsJM : EventArgs
    {
        /// <summary>
        /// 倒计时分钟
        /// </summary>
        private int _jminute;
        /// <summary>
        /// 接收倒计时传来的任务编号
        /// </summary>
        private string jtaskid;
        /// <summary>
        /// 接收查询的关键字
        /// </summary>
        private string queryValue;

        /// <summary>
        /// There is no range check here, so zero or negative minutes reach the handler unchanged.
        /// </summary>
        public int Jminute
        {
            get { return _jminute; }
            set { _jminute = value; }
        }

        /// <summary>
        /// Null is accepted, and the value stays null unless the sender sets it.
        /// </summary>
        public string Jtaskid
        {
            get { return jtaskid; }
            set { jtaskid = value; }
        }

        /// <summary>
        /// Like Jtaskid, this defaults to null when the sender does not assign it.
        /// </summary>
        public string QueryValue
        {
            get { return queryValue; }
            set { queryValue = value; }
        }
    }
}
