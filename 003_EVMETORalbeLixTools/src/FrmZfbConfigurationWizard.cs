using EVMETOR.albeLix.UIControl;

namespace EVMETOR.albeLix.Tools
{
    /// <summary>
    /// 支付宝小程序配置向导。主界面的入口始终隐藏（VersionFunManage），代码中没有它要配置的内容，
    /// 这里只是能打开的空窗体。
    /// </summary>
    public class FrmZfbConfigurationWizard : FrmBase
    {
        public FrmZfbConfigurationWizard()
        {
            Text = "支付宝小程序配置向导";
            FrmFunName = Text;
            ClientSize = new System.Drawing.Size(400, 200);
        }
    }
}
