/*
 * Carries one row of project data as properties, with ID marked by the PrimaryKey attribute from
 * TbColAttribute.
 */
using TbColAttribute;

namespace dal
{
    public class XMmanagement
    {
        public XMmanagement()
        { }

        private string _ID;
        [PrimaryKey]
        public string ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        private string _xmmc;
        public string xmmc
        {
            set { _xmmc = value; }
            get { return _xmmc; }
        }
        private string _fzr;
        public string fzr
        {
            set { _fzr = value; }
            get { return _fzr; }
        }
        private string _xmms;
        public string xmms
        {
            set { _xmms = value; }
            get { return _xmms; }
        }
        /// <summary>
        /// Image data is held as a raw byte array, and the property stores and returns the same
        /// array reference.
        /// </summary>
        private byte[] _xmimage;
        public byte[] xmimage
        {
            set { _xmimage = value; }
            get { return _xmimage; }
        }
    }
}
