/*
 * Holds a pair of strings, Ename and Cname, as plain get/set properties with no defaults or
 * checks.
 */
namespace norneto
{
    public class DRziduan
    {
        private string _Ename;

        public string Ename
        {
            get { return _Ename; }
            set { _Ename = value; }
        }
        private string _Cname;

        public string Cname
        {
            get { return _Cname; }
            set { _Cname = value; }
        }
    }
}
