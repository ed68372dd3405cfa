namespace EVMETOR.DownLoad.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 程序资源（Resources.resx）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EVMETOR.DownLoad.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Icon Main64
        {
            get { return (Icon)ResourceManager.GetObject("Main64"); }
        }
    }
}
