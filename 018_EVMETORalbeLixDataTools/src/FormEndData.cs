using System;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using NPOI.SS.UserModel;

namespace EVMETOR.albeLix.DataTools
{
    /// <summary>
    /// 导入结果：显示一项导入中未导入的异常数据（*_error 表）
    /// </summary>
    public class FormEndData : FrmBase
    {
        private DataGridView dgvError;
        private Label lblInfo;

        /// <param name="sheet">导入的Excel sheet</param>
        /// <param name="dataType">导入类型，如 branch、item、fsvip</param>
        public FormEndData(ISheet sheet, string dataType)
        {
            InitializeComponent();
            FrmFunName = this.Text;
            try
            {
                System.Data.DataTable dt = new ImportDataBll().getErrorData(dataType);
                dgvError.DataSource = dt;
                lblInfo.Text = "Excel共" + sheet.LastRowNum + "行数据，异常" + dt.Rows.Count + "条未导入：";
            }
            catch (Exception ex)
            {
                lblInfo.Text = "读取异常数据出错：" + ex.Message;
            }
        }

        private void InitializeComponent()
        {
            lblInfo = new Label();
            dgvError = new DataGridView();
            SuspendLayout();
            lblInfo.Location = new Point(12, 10);
            lblInfo.Size = new Size(600, 20);
            dgvError.Location = new Point(12, 35);
            dgvError.Size = new Size(760, 400);
            dgvError.ReadOnly = true;
            dgvError.AllowUserToAddRows = false;
            Controls.Add(lblInfo);
            Controls.Add(dgvError);
            ClientSize = new Size(785, 450);
            BackColor = Color.FromArgb(240, 240, 240);
            Name = "FormEndData";
            Text = "导入异常数据";
            ResumeLayout(false);
        }
    }
}
