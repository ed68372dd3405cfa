using System.Drawing;
using System.Resources;

namespace EVMETOR.UpgradeTool
{
    /// <summary>
    /// Resource1.resx 的强类型访问（窗体图标）
    /// </summary>
    internal class Resource1
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("EVMETOR.UpgradeTool.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        internal static Icon Icon
        {
            get { return (Icon)ResourceManager.GetObject("Icon"); }
        }
    }
}
