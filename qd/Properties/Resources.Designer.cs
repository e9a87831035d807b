using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace qd.Properties
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager temp = new ResourceManager("qd.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap gexinglogo
        {
            get { return (Bitmap)ResourceManager.GetObject("gexinglogo", resourceCulture); }
        }

        internal static Bitmap nvxinglogo
        {
            get { return (Bitmap)ResourceManager.GetObject("nvxinglogo", resourceCulture); }
        }

        internal static Bitmap baidu_logo
        {
            get { return (Bitmap)ResourceManager.GetObject("baidu_logo", resourceCulture); }
        }

        internal static Bitmap xlwb_logo
        {
            get { return (Bitmap)ResourceManager.GetObject("xlwb_logo", resourceCulture); }
        }

        internal static Bitmap QQ_logo
        {
            get { return (Bitmap)ResourceManager.GetObject("QQ_logo", resourceCulture); }
        }

        internal static Bitmap morenlogo
        {
            get { return (Bitmap)ResourceManager.GetObject("morenlogo", resourceCulture); }
        }

        internal static Bitmap dlloading
        {
            get { return (Bitmap)ResourceManager.GetObject("dlloading", resourceCulture); }
        }

        internal static Bitmap Login1
        {
            get { return (Bitmap)ResourceManager.GetObject("Login1", resourceCulture); }
        }

        internal static Bitmap TANHAO011
        {
            get { return (Bitmap)ResourceManager.GetObject("TANHAO011", resourceCulture); }
        }

        internal static Bitmap ping_1
        {
            get { return (Bitmap)ResourceManager.GetObject("ping_1", resourceCulture); }
        }
    }
}
