/*
 * Holds one record's values as a plain property bag with no database access; every property stores
 * and returns its backing field unchanged. Six values use decimal and all others are strings,
 * including dates, times and cycles, so no text value gets a format check here. Besides identity,
 * type, account, amount and handler, the class groups values for a deposit setting, a plan with
 * start and end dates, one value per weekday and per month, system control, and three extra
 * remarks.
 */
namespace dal
{
    public class licaitask
    {
        private string _licaiID;
        /// <summary>
        /// licaiID is the only property marked with TbColAttribute.PrimaryKey. As a string, it is
        /// null until set.
        /// </summary>
        [TbColAttribute.PrimaryKey]
        public string licaiID
        {
            get { return _licaiID; }
            set { _licaiID = value; }
        }
        private string _licainame;

        public string licainame
        {
            get { return _licainame; }
            set { _licainame = value; }
        }

        /// <summary>
        /// szType is a string, and nothing here restricts it to particular values.
        /// </summary>
        private string _szType;

        public string szType
        {
            get { return _szType; }
            set { _szType = value; }
        }



        private string _account;

        public string account
        {
            get { return _account; }
            set { _account = value; }
        }

        /// <summary>
        /// A decimal defaults to 0, so an object never assigned a value cannot be told apart from
        /// one holding zero. Decimal keeps exact base-10 values, so 0.1 plus 0.2 is exactly 0.3.
        /// </summary>
        private decimal _licaimoney;

        public decimal licaimoney
        {
            get { return _licaimoney; }
            set { _licaimoney = value; }
        }

        private string _handler;

        public string handler
        {
            get { return _handler; }
            set { _handler = value; }
        }

        /// <summary>
        /// licaicycle is text as well, and this class sets no allowed values for it.
        /// </summary>
        private string _licaicycle;

        public string licaicycle
        {
            get { return _licaicycle; }
            set { _licaicycle = value; }
        }

        /// <summary>
        /// zhixingtime is a string, so no time format is checked on assignment.
        /// </summary>
        private string _zhixingtime;

        public string zhixingtime
        {
            get { return _zhixingtime; }
            set { _zhixingtime = value; }
        }

        /// <summary>
        /// savestartup accepts any text, and nothing ties it to the plan dates below.
        /// </summary>
        private string _savestartup;
        #region 定存
        public string savestartup
        {
            get { return _savestartup; }
            set { _savestartup = value; }
        }
        #endregion

        /// <summary>
        /// startdate and enddate are independent strings, and nothing here checks that the start
        /// comes before the end.
        /// </summary>
        private string _startdate;
        #region 理财计划
        public string startdate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }
        #endregion

        private string _enddate;
        #region 理财计划
        public string enddate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }
        #endregion

        private string _mgzqz;
        #region 理财计划
        public string mgzqz
        {
            get { return _mgzqz; }
            set { _mgzqz = value; }
        }
        #endregion

        /// <summary>
        /// Monday through Sunday are seven independent string properties with no shared storage or
        /// indexer. Code that walks the days must name each property in turn.
        /// </summary>
        private string _Monday;
        #region 记账本 花费固定设置
        public string Monday
        {
            get { return _Monday; }
            set { _Monday = value; }
        }
        #endregion

        private string _Tuesday;
        #region 记账本 花费固定设置
        public string Tuesday
        {
            get { return _Tuesday; }
            set { _Tuesday = value; }
        }
        #endregion

        private string _Wednesday;
        #region 记账本 花费固定设置
        public string Wednesday
        {
            get { return _Wednesday; }
            set { _Wednesday = value; }
        }
        #endregion

        private string _Thursday;
        #region 记账本 花费固定设置
        public string Thursday
        {
            get { return _Thursday; }
            set { _Thursday = value; }
        }
        #endregion

        private string _Friday;
        #region 记账本 花费固定设置
        public string Friday
        {
            get { return _Friday; }
            set { _Friday = value; }
        }
        #endregion

        private string _Saturday;
        #region 记账本 花费固定设置
        public string Saturday
        {
            get { return _Saturday; }
            set { _Saturday = value; }
        }
        #endregion

        private string _Sunday;
        #region 记账本 花费固定设置
        public string Sunday
        {
            get { return _Sunday; }
            set { _Sunday = value; }
        }
        #endregion

        /// <summary>
        /// January through December follow the same pattern as the weekdays: twelve separate
        /// strings, each null until assigned and never checked against one another.
        /// </summary>
        private string _January;
        #region 记账本 花费固定设置
        public string January
        {
            get { return _January; }
            set { _January = value; }
        }
        #endregion

        private string _February;
        #region 记账本 花费固定设置
        public string February
        {
            get { return _February; }
            set { _February = value; }
        }
        #endregion

        private string _March;
        #region 记账本 花费固定设置
        public string March
        {
            get { return _March; }
            set { _March = value; }
        }
        #endregion

        private string _April;
        #region 记账本 花费固定设置
        public string April
        {
            get { return _April; }
            set { _April = value; }
        }
        #endregion

        private string _May;
        #region 记账本 花费固定设置
        public string May
        {
            get { return _May; }
            set { _May = value; }
        }
        #endregion

        private string _June;
        #region 记账本 花费固定设置
        public string June
        {
            get { return _June; }
            set { _June = value; }
        }
        #endregion

        private string _July;
        #region 记账本 花费固定设置
        public string July
        {
            get { return _July; }
            set { _July = value; }
        }
        #endregion

        private string _August;
        #region 记账本 花费固定设置
        public string August
        {
            get { return _August; }
            set { _August = value; }
        }
        #endregion

        private string _September;
        #region 记账本 花费固定设置
        public string September
        {
            get { return _September; }
            set { _September = value; }
        }
        #endregion

        private string _October;
        #region 记账本 花费固定设置
        public string October
        {
            get { return _October; }
            set { _October = value; }
        }
        #endregion

        private string _November;
        #region 记账本 花费固定设置
        public string November
        {
            get { return _November; }
            set { _November = value; }
        }
        #endregion

        private string _December;
        #region 记账本 花费固定设置
        public string December
        {
            get { return _December; }
            set { _December = value; }
        }
        #endregion

        private string _myddjg;
        #region 理财计划作为业务目标
        public string myddjg
        {
            get { return _myddjg; }
            set { _myddjg = value; }
        }
        #endregion

        private string _mydxqj;
        #region 理财计划作为业务目标
        public string mydxqj
        {
            get { return _mydxqj; }
            set { _mydxqj = value; }
        }
        #endregion

        private string _beizhu;
        #region 理财计划备注
        public string beizhu
        {
            get { return _beizhu; }
            set { _beizhu = value; }
        }
        #endregion

        /// <summary>
        /// kongzhi and xiugai are free strings, and this class does not interpret either value.
        /// </summary>
        private string _kongzhi;
        #region 系统控制
        public string kongzhi
        {
            get { return _kongzhi; }
            set { _kongzhi = value; }
        }
        #endregion

        private string _xiugai;
        #region 系统控制修改
        public string xiugai
        {
            get { return _xiugai; }
            set { _xiugai = value; }
        }
        #endregion

        /// <summary>
        /// beizhuOne, beizhuTwo and beizhuThree are three separate strings beside beizhu, and none
        /// is derived from another.
        /// </summary>
        private string _beizhuOne;
        public string beizhuOne
        {
            get { return _beizhuOne; }
            set { _beizhuOne = value; }
        }

        private string _beizhuTwo;
        public string beizhuTwo
        {
            get { return _beizhuTwo; }
            set { _beizhuTwo = value; }
        }

        private string _beizhuThree;
        public string beizhuThree
        {
            get { return _beizhuThree; }
            set { _beizhuThree = value; }
        }

        private string _lcxm;
        public string lcxm
        {
            get { return _lcxm; }
            set { _lcxm = value; }
        }

        /// <summary>
        /// jihuazhi, dqz, kyzje, cjz and kyghje are decimals like licaimoney. Each defaults to 0
        /// and has no range check, so negative values are stored as given.
        /// </summary>
        private decimal _jihuazhi;
        public decimal jihuazhi
        {
            get { return _jihuazhi; }
            set { _jihuazhi = value; }
        }

        private decimal _dqz;
        public decimal dqz
        {
            get { return _dqz; }
            set { _dqz = value; }
        }

        private decimal _kyzje;
        public decimal kyzje
        {
            get { return _kyzje; }
            set { _kyzje = value; }
        }

        private decimal _cjz;
        public decimal cjz
        {
            get { return _cjz; }
            set { _cjz = value; }
        }

        private decimal _kyghje;
        public decimal kyghje
        {
            get { return _kyghje; }
            set { _kyghje = value; }
        }

        /// <summary>
        /// jhzqnx is text even though it sits among the decimal values, so it needs parsing before
        /// any arithmetic.
        /// </summary>
        private string _jhzqnx;
        public string jhzqnx
        {
            get { return _jhzqnx; }
            set { _jhzqnx = value; }
        }

        /// <summary>
        /// sy and yyzy are plain strings with no constraints.
        /// </summary>
        private string _sy;
        public string sy
        {
            get { return _sy; }
            set { _sy = value; }
        }

        private string _yyzy;
        public string yyzy
        {
            get { return _yyzy; }
            set { _yyzy = value; }
        }
    }
}
