using System;
using System.Windows.Forms;
using daldevan;

namespace dorredex
{
    static class Program
    {
        /// <summary>
        /// Started by the POS: dorredex.exe merchantId md5Key testFlag - merchantPwd; the trade itself
        /// (PosOpState, FlowNo, PayAmt ...) is in Daldevan.ini beside the exe, and so is the result.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GParam.InArgs = Environment.GetCommandLineArgs();
            if (GInit.InitSystem() == -1)
            {
                MsgBox.Show(GParam.ErrMsg);
                return;
            }
            Application.Run(new FrmPayBarCode(GParam.PayAmt, GParam.FlowNo));
        }
    }
}
