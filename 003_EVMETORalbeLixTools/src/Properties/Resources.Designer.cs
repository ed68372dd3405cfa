using System.Drawing;
using System.Globalization;
using System.Resources;

namespace EVMETOR.albeLix.Tools.Properties
{
    /// <summary>
    /// 强类型资源类（Resources.resx 中的图片）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EVMETOR.albeLix.Tools.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap IMGClose1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGClose1", resourceCulture); }
        }

        internal static Bitmap IMGClose2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGClose2", resourceCulture); }
        }

        internal static Bitmap IMGDataManage
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGDataManage", resourceCulture); }
        }

        internal static Bitmap IMGDataManageLog1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGDataManageLog1", resourceCulture); }
        }

        internal static Bitmap IMGDataManageLog2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGDataManageLog2", resourceCulture); }
        }

        internal static Bitmap IMGFunBorder
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGFunBorder", resourceCulture); }
        }

        internal static Bitmap IMGListPoint
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGListPoint", resourceCulture); }
        }

        internal static Bitmap IMGListPoint2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGListPoint2", resourceCulture); }
        }

        internal static Bitmap IMGLog1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGLog1", resourceCulture); }
        }

        internal static Bitmap IMGLog2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGLog2", resourceCulture); }
        }

        internal static Bitmap IMGMin1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGMin1", resourceCulture); }
        }

        internal static Bitmap IMGMin2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGMin2", resourceCulture); }
        }

        internal static Bitmap IMGMonSetting1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGMonSetting1", resourceCulture); }
        }

        internal static Bitmap IMGMonSetting2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGMonSetting2", resourceCulture); }
        }

        internal static Bitmap IMGShowDown1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGShowDown1", resourceCulture); }
        }

        internal static Bitmap IMGShowDown2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGShowDown2", resourceCulture); }
        }

        internal static Bitmap IMGShowUp1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGShowUp1", resourceCulture); }
        }

        internal static Bitmap IMGShowUp2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGShowUp2", resourceCulture); }
        }

        internal static Bitmap IMGSysCheck
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysCheck", resourceCulture); }
        }

        internal static Bitmap IMGSysCheckLog1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysCheckLog1", resourceCulture); }
        }

        internal static Bitmap IMGSysCheckLog2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysCheckLog2", resourceCulture); }
        }

        internal static Bitmap IMGSysModify
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysModify", resourceCulture); }
        }

        internal static Bitmap IMGSysModifyLog1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysModifyLog1", resourceCulture); }
        }

        internal static Bitmap IMGSysModifyLog2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysModifyLog2", resourceCulture); }
        }

        internal static Bitmap IMGSysSet
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysSet", resourceCulture); }
        }

        internal static Bitmap IMGSysSetLog1
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysSetLog1", resourceCulture); }
        }

        internal static Bitmap IMGSysSetLog2
        {
            get { return (Bitmap)ResourceManager.GetObject("IMGSysSetLog2", resourceCulture); }
        }

        internal static Bitmap NoOpen
        {
            get { return (Bitmap)ResourceManager.GetObject("NoOpen", resourceCulture); }
        }

        internal static Bitmap Open
        {
            get { return (Bitmap)ResourceManager.GetObject("Open", resourceCulture); }
        }

        internal static Bitmap SysServerNoStart
        {
            get { return (Bitmap)ResourceManager.GetObject("SysServerNoStart", resourceCulture); }
        }

        internal static Bitmap SysServerStart
        {
            get { return (Bitmap)ResourceManager.GetObject("SysServerStart", resourceCulture); }
        }

        internal static Bitmap logo
        {
            get { return (Bitmap)ResourceManager.GetObject("logo", resourceCulture); }
        }
    }
}
