using EVMETOR.AutoMess_SOLDABEX.BLL;
using System.ComponentModel;
using System.Windows.Forms;
namespace EVMETOR.AutoMess_SOLDABEX
{
    public partial class AutoSendMsg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbbAppName;
        private System.Windows.Forms.TextBox txt6;
        private System.Windows.Forms.TextBox txtMoblie;
        private System.Windows.Forms.TextBox txtNoteContent;
        private System.Windows.Forms.TextBox txtNotePhone;
        private System.Windows.Forms.TextBox txtNoteTitle;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.RadioButton rdoMessWX;
        private System.Windows.Forms.TextBox txtjicicz;
        private System.Windows.Forms.TextBox txtjici1;
        private System.Windows.Forms.TextBox txtfanli;
        private System.Windows.Forms.TextBox txtEdit13;
        private System.Windows.Forms.TextBox txtjc;
        private System.Windows.Forms.TextBox txtth;
        private System.Windows.Forms.CheckBox cbOnlySendWx;
        private System.Windows.Forms.TextBox txtqh;
        private System.Windows.Forms.TextBox txtVipGrade;
        private System.Windows.Forms.TextBox txtVipStoredExpireWarnContent;
        private System.Windows.Forms.TextBox txtBonusPointsContent;
        private System.Windows.Forms.TextBox txtVipfaplan;
        private System.Windows.Forms.TextBox txtPlusBirthdayContent;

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
