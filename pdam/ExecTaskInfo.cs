/*
 * A plain mutable record that carries one task's settings as properties, each a direct get/set
 * over its own private field with no validation, conversion or change notification; the string
 * values start as null and the interval minutes start at 0.
 */
namespace pdam
{
    /// <summary>
    /// Instances hold state only and run no logic, so every value read back is exactly the last
    /// value assigned.
    /// </summary>
    public class ExecTaskInfo
    {
        /// <summary>
        /// Each string field stays null until its property is assigned, so callers reading an unset
        /// property get null rather than an empty string.
        /// </summary>
        private string _taskID = null;
        private string _taskType = null;
        private string _exectime = null;
        private string _dzxcz = null;
        private string _faEmail = null;
        private string _shouEmail = null;
        private string _zhuti = null;
        private string _neirong = null;
        private string _fujian = null;
        private string _tq = null;
        //间隔分钟数
        private int shminute = 0;
        //周期
        private string zhouqi = null;

        /// <summary>
        /// The constructor sets nothing, so a new instance is filled in through the property
        /// setters after construction.
        /// </summary>
        public ExecTaskInfo()
        {

        }
        //任务ID
        public string TaskID
        {
            get
            {
                return _taskID;
            }
            set
            {
                _taskID = value;
            }
        }
        //任务类型
        public string TaskType
        {
            get
            {
                return _taskType;
            }
            set
            {
                _taskType = value;
            }
        }
        //执行时间
        public string Exectime
        {
            get
            {
                return _exectime;
            }
            // The execution time is kept as raw text; nothing here parses it or checks its format,
            // so a malformed value is only found by whatever code reads it later.
            set
            {
                _exectime = value;
            }
        }
        //抄至信息
        public string DeliveryMode
        {
            // DeliveryMode reads and writes the _dzxcz field.
            get
            {
                return _dzxcz;
            }
            set
            {
                _dzxcz = value;
            }
        }

        //发件人
        public string FaEmail
        {
            get
            {
                return _faEmail;
            }
            set
            {
                _faEmail = value;
            }
        }

        //收件人
        public string ShouEmail 
        {
            get
            {
                return _shouEmail;
            }
            set
            {
                _shouEmail = value;
            }
        }

        //主题
        public string Zhuti
        {
            get
            {
                return _zhuti;
            }
            set
            {
                _zhuti = value;
            }
        }

        //内容
        public string Neirong
        {
            get
            {
                return _neirong;
            }
            set
            {
                _neirong = value;
            }
        }

        //附件
        public string Fujian
        {
            get
            {
                return _fujian;
            }
            set
            {
                _fujian = value;
            }
        }

        /// <summary>
        /// ExtractRule reads and writes the _tq field as is.
        /// </summary>
        public string ExtractRule
        {
            get
            {
                return _tq;
            }
            set
            {
                _tq = value;
            }
        }

        //间隔分钟数
        public int Shminute
        {
            get
            {
                return shminute;
            }
            // Any int is accepted, including zero or negative values, and an unset instance
            // reports 0.
            set
            {
                shminute = value;
            }
        }
        //周期
        public string Period
        {
            get
            {
                return zhouqi;
            }
            // The period is stored as free text without checking it against Shminute or Exectime.
            set
            {
                zhouqi = value;
            }
        }
    }
}
