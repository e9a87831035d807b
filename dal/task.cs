/*
 * Carries one row of the task table as string properties, with taskID marked by the PrimaryKey
 * attribute. taskDAL.GetRow fills each property from the column of the same name. InsertTask and
 * UpdateTask pass the whole object to idb.Insert<task> and idb.Update<task>. Every value is held
 * as text, including the weekday and month columns.
 */
using TbColAttribute;

namespace dal
{
    public class task
    {
        /// <summary>
        /// The parameterless constructor leaves every property null. GetRow turns database nulls
        /// into empty strings, so a task it loads has no null properties.
        /// </summary>
        public task() { }

        /// <summary>
        /// taskDAL.Get_Maxid builds values for this key as an eight-character prefix followed by a
        /// four-digit counter.
        /// </summary>
        private string _taskID;
        [PrimaryKey]
        public string taskID
        {
            get { return _taskID; }
            set { _taskID = value; }
        }

        private string _foundriqi;
        public string foundriqi
        {
            get { return _foundriqi; }
            set { _foundriqi = value; }
        }

        private string _taskName;
        public string taskName
        {
            get { return _taskName; }
            set { _taskName = value; }
        }

        private string _taskText;
        public string taskText
        {
            get { return _taskText; }
            set { _taskText = value; }
        }

        private string _kehuName;
        public string kehuName
        {
            get { return _kehuName; }
            set { _kehuName = value; }
        }

        private string _linkman;
        public string linkman
        {
            get { return _linkman; }
            set { _linkman = value; }
        }

        /// <summary>
        /// celuetype holds a DataZDMX.mxID. taskDAL.selecttk inner-joins on it, so a task whose
        /// value has no match there drops out of that query.
        /// </summary>
        private string _celuetype;
        public string celuetype
        {
            get { return _celuetype; }
            set { _celuetype = value; }
        }


        private string _tasktype;
        public string tasktype
        {
            get { return _tasktype; }
            set { _tasktype = value; }
        }

        /// <summary>
        /// affairaction is also inner-joined to DataZDMX.mxID in selecttk, with the same effect
        /// when it has no match.
        /// </summary>
        private string _affairaction;
        public string affairaction
        {
            get { return _affairaction; }
            set { _affairaction = value; }
        }

        private string _awoke;
        public string awoke
        {
            get { return _awoke; }
            set { _awoke = value; }
        }

        private string _administercycle;
        public string administercycle
        {
            get { return _administercycle; }
            set { _administercycle = value; }
        }

        private string _administertime;
        public string administertime
        {
            get { return _administertime; }
            set { _administertime = value; }
        }

        private string _savestartup;
        public string savestartup
        {
            get { return _savestartup; }
            set { _savestartup = value; }
        }

        private string _startriqi;
        public string startriqi
        {
            get { return _startriqi; }
            set { _startriqi = value; }
        }

        private string _endriqi;
        public string endriqi
        {
            get { return _endriqi; }
            set { _endriqi = value; }
        }

        /// <summary>
        /// Monday through Sunday are seven separate string properties, each copied from the column
        /// of the same name.
        /// </summary>
        private string _Monday;
        public string Monday
        {
            get { return _Monday; }
            set { _Monday = value; }
        }

        private string _Tuesday;
        public string Tuesday
        {
            get { return _Tuesday; }
            set { _Tuesday = value; }
        }

        private string _Wednesday;
        public string Wednesday
        {
            get { return _Wednesday; }
            set { _Wednesday = value; }
        }

        private string _Thursday;
        public string Thursday
        {
            get { return _Thursday; }
            set { _Thursday = value; }
        }

        private string _Friday;
        public string Friday
        {
            get { return _Friday; }
            set { _Friday = value; }
        }

        private string _Saturday;
        public string Saturday
        {
            get { return _Saturday; }
            set { _Saturday = value; }
        }

        private string _Sunday;
        public string Sunday
        {
            get { return _Sunday; }
            set { _Sunday = value; }
        }

        /// <summary>
        /// January through December are twelve separate string properties, each copied the same way
        /// from the column of the same name.
        /// </summary>
        private string _January;
        public string January
        {
            get { return _January; }
            set { _January = value; }
        }

        private string _February;
        public string February
        {
            get { return _February; }
            set { _February = value; }
        }

        private string _March;
        public string March
        {
            get { return _March; }
            set { _March = value; }
        }

        private string _April;
        public string April
        {
            get { return _April; }
            set { _April = value; }
        }

        private string _May;
        public string May
        {
            get { return _May; }
            set { _May = value; }
        }

        private string _June;
        public string June
        {
            get { return _June; }
            set { _June = value; }
        }

        private string _July;
        public string July
        {
            get { return _July; }
            set { _July = value; }
        }

        private string _August;
        public string August
        {
            get { return _August; }
            set { _August = value; }
        }

        private string _September;
        public string September
        {
            get { return _September; }
            set { _September = value; }
        }

        private string _October;
        public string October
        {
            get { return _October; }
            set { _October = value; }
        }

        private string _November;
        public string November
        {
            get { return _November; }
            set { _November = value; }
        }

        private string _December;
        public string December
        {
            get { return _December; }
            set { _December = value; }
        }

        private string _mgzqz;
        public string mgzqz
        {
            get { return _mgzqz; }
            set { _mgzqz = value; }
        }

        private string _myddjg;
        public string myddjg
        {
            get { return _myddjg; }
            set { _myddjg = value; }
        }

        private string _mydxqj;
        public string mydxqj
        {
            get { return _mydxqj; }
            set { _mydxqj = value; }
        }

        private string _dzxcz;
        public string dzxcz
        {
            get { return _dzxcz; }
            set { _dzxcz = value; }
        }

        private string _fangEMail;
        public string fangEMail
        {
            get { return _fangEMail; }
            set { _fangEMail = value; }
        }

        private string _shouEMail;
        public string shouEMail
        {
            get { return _shouEMail; }
            set { _shouEMail = value; }
        }

        private string _zhuti;
        public string zhuti
        {
            get { return _zhuti; }
            set { _zhuti = value; }
        }

        private string _neirong;
        public string neirong
        {
            get { return _neirong; }
            set { _neirong = value; }
        }

        private string _fujiang;
        public string fujiang
        {
            get { return _fujiang; }
            set { _fujiang = value; }
        }

        private string _kongzhi;
        public string kongzhi
        {
            get { return _kongzhi; }
            set { _kongzhi = value; }
        }

        private string _xiugai;
        public string xiugai
        {
            get { return _xiugai; }
            set { _xiugai = value; }
        }

        /// <summary>
        /// The taskDAL queries that list live rows compare shanchu with '0', so a task with any
        /// other value is left out of them.
        /// </summary>
        private string _shanchu;
        public string shanchu
        {
            get { return _shanchu; }
            set { _shanchu = value; }
        }

        private string _sxmb;
        public string sxmb
        {
            get { return _sxmb; }
            set { _sxmb = value; }
        }

        private string _qtrw;
        public string qtrw
        {
            get { return _qtrw; }
            set { _qtrw = value; }
        }

        private string _dxtx;
        public string dxtx
        {
            get { return _dxtx; }
            set { _dxtx = value; }
        }

        private string _linkmanphone;
        public string linkmanphone
        {
            get { return _linkmanphone; }
            set { _linkmanphone = value; }
        }

        private string _xhtx;
        public string xhtx
        {
            get { return _xhtx; }
            set { _xhtx = value; }
        }

        private string _yujitime;
        public string yujitime
        {
            get { return _yujitime; }
            set { _yujitime = value; }
        }

        private string _shijitime;
        public string shijitime
        {
            get { return _shijitime; }
            set { _shijitime = value; }
        }

        private string _TargetID;
        public string TargetID
        {
            get { return _TargetID; }
            set { _TargetID = value; }
        }

        private string _type;
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _bqxz;
        public string bqxz
        {
            get { return _bqxz; }
            set { _bqxz = value; }
        }

        private string _xunijilu;
        public string xunijilu
        {
            get { return _xunijilu; }
            set { _xunijilu = value; }
        }

        private string _lxhdid;
        public string lxhdid
        {
            get { return _lxhdid; }
            set { _lxhdid = value; }
        }

        private string _abcflfid;
        public string abcflfid
        {
            get { return _abcflfid; }
            set { _abcflfid = value; }
        }

        /// <summary>
        /// biaoji is the third column that selecttk inner-joins to DataZDMX.mxID.
        /// </summary>
        private string _biaoji;
        public string biaoji
        {
            get { return _biaoji; }
            set { _biaoji = value; }
        }

        private string _xmid;
        public string xmid
        {
            get { return _xmid; }
            set { _xmid = value; }
        }

        private string _beizhuone;
        public string beizhuone
        {
            get { return _beizhuone; }
            set { _beizhuone = value; }
        }

        private string _beizhutwo;
        public string beizhutwo
        {
            get { return _beizhutwo; }
            set { _beizhutwo = value; }
        }

        private string _beizhuthr;
        public string beizhuthr
        {
            get { return _beizhuthr; }
            set { _beizhuthr = value; }
        }

    }
}
