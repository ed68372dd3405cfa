using EVMETOR.UpgradeTool;

namespace Setup
{
    /// <summary>
    /// 运行外部程序（即升级工具的 RunLocalEXE）
    /// </summary>
    public class SIRunEXE : RunLocalEXE
    {
    }
}
