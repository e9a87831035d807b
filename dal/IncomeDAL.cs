/*
 * Carries the fields of one asset or income record as plain properties and does no database access
 * of its own. Each property stores and returns its backing field with no checks, so values arrive
 * exactly as callers set them. Amounts, dates and quantities are held as strings. Five flags are
 * booleans that stay false until set.
 */
namespace dal
{
    public class IncomeDAL
    {
        private string _AssID;
        /// <summary>
        /// AssID is the only property in this class marked with TbColAttribute.PrimaryKey, and as a
        /// string it is null until assigned.
        /// </summary>
        [TbColAttribute.PrimaryKey]
        public string AssID
        {
            get { return _AssID; }
            set { _AssID = value; }
        }

        private string _AssType;
        public string AssType
        {
            get { return _AssType; }
            set { _AssType = value; }
        }

        private string _AssMC;
        public string AssMC
        {
            get { return _AssMC; }
            set { _AssMC = value; }
        }

        private string _AssLY;
        public string AssLY
        {
            get { return _AssLY; }
            set { _AssLY = value; }
        }

        /// <summary>
        /// Dates are strings, and this class enforces no format on them.
        /// </summary>
        private string _AssDate;
        public string AssDate
        {
            get { return _AssDate; }
            set { _AssDate = value; }
        }

        private string _AssSYZT;
        public string AssSYZT
        {
            get { return _AssSYZT; }
            set { _AssSYZT = value; }
        }

        /// <summary>
        /// The quantity is text, so nothing here ensures it is numeric; parse it before any
        /// arithmetic.
        /// </summary>
        private string _AssSL;
        public string AssSL
        {
            get { return _AssSL; }
            set { _AssSL = value; }
        }

        /// <summary>
        /// The amount is kept as a string as well. An empty or null value is stored as given, not
        /// turned into zero.
        /// </summary>
        private string _AssMoney;
        public string AssMoney
        {
            get { return _AssMoney; }
            set { _AssMoney = value; }
        }

        private string _AssPhotos;
        public string AssPhotos
        {
            get { return _AssPhotos; }
            set { _AssPhotos = value; }
        }

        private bool _AssZhi;
        public bool AssZhi
        {
            get { return _AssZhi; }
            set { _AssZhi = value; }
        }

        private string _IncomeID;
        public string IncomeID
        {
            set { _IncomeID = value; }
            get { return _IncomeID; }
        }

        private string _IncomeDate;
        public string IncomeDate
        {
            set { _IncomeDate = value; }
            get { return _IncomeDate; }
        }

        private string _IncomeType;
        public string IncomeType
        {
            set { _IncomeType = value; }
            get { return _IncomeType; }
        }

        /// <summary>
        /// IncomeTypeID and IncomeType are separate properties, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        private string _IncomeTypeID;
        public string IncomeTypeID
        {
            set { _IncomeTypeID = value; }
            get { return _IncomeTypeID; }
        }

        /// <summary>
        /// IncomeMoney is a string, unlike the decimal amounts in licaitask, so values must be
        /// converted when moved between the two classes.
        /// </summary>
        private string _IncomeMoney;
        public string IncomeMoney
        {
            set { _IncomeMoney = value; }
            get { return _IncomeMoney; }
        }

        private string _IncomeAccount;
        public string IncomeAccount
        {
            set { _IncomeAccount = value; }
            get { return _IncomeAccount; }
        }

        private string _IncomeAccountTypeID;
        public string IncomeAccountTypeID
        {
            set { _IncomeAccountTypeID = value; }
            get { return _IncomeAccountTypeID; }
        }

        private string _IncomeWLDWID;
        public string IncomeWLDWID
        {
            set { _IncomeWLDWID = value; }
            get { return _IncomeWLDWID; }
        }

        private string _Incomebeizhu;
        public string Incomebeizhu
        {
            set { _Incomebeizhu = value; }
            get { return _Incomebeizhu; }
        }

        /// <summary>
        /// An unset flag reads as false, which cannot be told apart from an explicit false.
        /// </summary>
        private bool _IncomeSR;
        public bool IncomeSR
        {
            set { _IncomeSR = value; }
            get { return _IncomeSR; }
        }

        private bool _IncomeDS;
        public bool IncomeDS
        {
            set { _IncomeDS = value; }
            get { return _IncomeDS; }
        }

        private bool _IncomeZC;
        public bool IncomeZC
        {
            set { _IncomeZC = value; }
            get { return _IncomeZC; }
        }

        private bool _IncomeDZ;
        public bool IncomeDZ
        {
            set { _IncomeDZ = value; }
            get { return _IncomeDZ; }
        }
    }
}
