using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace norneto.Properties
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
                    ResourceManager temp = new ResourceManager("norneto.Properties.Resources", typeof(Resources).Assembly);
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

        internal static Bitmap _new
        {
            get { return (Bitmap)ResourceManager.GetObject("new", resourceCulture); }
        }

        internal static Bitmap rightfrm
        {
            get { return (Bitmap)ResourceManager.GetObject("rightfrm", resourceCulture); }
        }

        internal static Bitmap wenhao01
        {
            get { return (Bitmap)ResourceManager.GetObject("wenhao01", resourceCulture); }
        }

        internal static Bitmap xinwenClose
        {
            get { return (Bitmap)ResourceManager.GetObject("xinwenClose", resourceCulture); }
        }

        internal static Bitmap 失败
        {
            get { return (Bitmap)ResourceManager.GetObject("失败", resourceCulture); }
        }

        internal static Bitmap 成功
        {
            get { return (Bitmap)ResourceManager.GetObject("成功", resourceCulture); }
        }
    }
}
