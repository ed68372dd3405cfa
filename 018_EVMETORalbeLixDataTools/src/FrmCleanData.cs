using System;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using EVMETOR.Common;

namespace EVMETOR.albeLix.DataTools
{
    /// <summary>
    /// 历史数据删除：删除所选日期以前的历史数据（EVMETOR.Common.CleanData，与定时清理相同）
    /// </summary>
    public class FrmCleanData : FrmBase
    {
        private DateTimePicker dtpCleanDate;
        private ButtonEx btnClean;

        public FrmCleanData()
        {
            InitializeComponent();
            this.FrmFunName = this.Text;
            int saveRecordDay;
            int.TryParse(Gfunc.GetConfigValue("SaveRecordDay", "30"), out saveRecordDay);
            dtpCleanDate.Value = DateTime.Today.AddDays(-saveRecordDay);
        }

        private void btnClean_Click(object sender, EventArgs e)
        {
            string date = dtpCleanDate.Value.ToString("yyyy-MM-dd");
            if (MessageBox.Show("删除" + date + "以前的历史数据为不可逆操作，是否继续？", Datafunc.AppTitle, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            int count = new CleanData().Clean(date);
            this.Cursor = Cursors.Default;
            MessageBox.Show("共删除历史数据" + count + "条！", Datafunc.AppTitle);
        }

        private void InitializeComponent()
        {
            dtpCleanDate = new DateTimePicker();
            btnClean = new ButtonEx();
            SuspendLayout();
            Controls.Add(new Label { Text = "删除此日期以前的数据：", Location = new Point(12, 22), Size = new Size(140, 20), TextAlign = ContentAlignment.MiddleRight });
            dtpCleanDate.Format = DateTimePickerFormat.Short;
            dtpCleanDate.Location = new Point(155, 22);
            dtpCleanDate.Size = new Size(110, 21);
            btnClean.Text = "立即删除";
            btnClean.Location = new Point(280, 20);
            btnClean.Size = new Size(75, 25);
            btnClean.Click += btnClean_Click;
            Controls.Add(dtpCleanDate);
            Controls.Add(btnClean);
            ClientSize = new Size(375, 70);
            BackColor = Color.FromArgb(240, 240, 240);
            Name = "FrmCleanData";
            Text = "历史数据删除";
            ResumeLayout(false);
        }
    }
}
