using EVMETOR.AutoMess_SOLDABEX.BLL;
using System.ComponentModel;
using System.Windows.Forms;
namespace EVMETOR.AutoMess_SOLDABEX
{
    public partial class AutoSendMsg : Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created non-control items such as timers or tooltips. It
            // stays null when the designer adds none, hence the null check. Controls on the form
            // are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
