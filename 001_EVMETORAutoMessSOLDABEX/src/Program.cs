using System;
using System.Windows.Forms;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public partial class AutoSendMsg
    {
        /// <summary>
        /// The window's start: the XML config AutoMess.cfg beside the program (group "AutoMess":
        /// Product, ExampleName, DBName, GuId) and the product's registry values give the product
        /// and its database before the window loads. Its Load reads the rules from that database,
        /// so with a server that cannot be reached the start ends in that error.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalVar.DataConfigFile = "AutoMess.cfg";
            GlobalVar.key = "AutoMess";
            AutoSendMsg form = new AutoSendMsg();
            form.InitSelectList();
            form.InitSettings();
            Application.Run(form);
        }
    }
}
