using System.Drawing;
using System.Resources;

namespace Setup.Properties
{
    /// <summary>
    /// Resources.resx 的强类型访问（标题栏关闭按钮的图片）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Setup.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap Close
        {
            get { return (Bitmap)ResourceManager.GetObject("Close"); }
        }

        internal static Bitmap Close_hover
        {
            get { return (Bitmap)ResourceManager.GetObject("Close_hover"); }
        }
    }
}
