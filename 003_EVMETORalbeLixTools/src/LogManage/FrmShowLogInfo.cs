using System;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.albeLix.Tools.Dal;
using EVMETOR.albeLix.UIControl;
using EVMETOR.Common;

namespace EVMETOR.albeLix.Tools.LogManage
{
    /// <summary>
    /// 操作日志查询：按日期、日志类型和操作类别查询 t_tool_operator_log
    /// </summary>
    public class FrmShowLogInfo : FrmBase
    {
        private ShowLogInfoBll _bll = new ShowLogInfoBll();

        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private ComboBox cboLogType;
        private TextBoxEx txtOperType;
        private ButtonEx btnQuery;
        private DataGridView dgvLog;

        public FrmShowLogInfo()
        {
            InitializeComponent();
            FrmFunName = this.Text;
            cboLogType.DataSource = new LogType[] { LogType.General, LogType.Info, LogType.Error, LogType.Init, LogType.系统日志, LogType.操作日志 };
            dtpStart.Value = DateTime.Today.AddDays(-7);
            dtpEnd.Value = DateTime.Today;
            Load += (sender, e) => btnQuery_Click(sender, e);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                dgvLog.DataSource = _bll.GetLogInfo(dtpStart.Value.ToString("yyyy-MM-dd"), dtpEnd.Value.ToString("yyyy-MM-dd"),
                    ((int)(LogType)cboLogType.SelectedItem).ToString(), txtOperType.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询日志出错：" + ex.Message, Gfunc.AppTitle);
                FileOper.WriteLog("查询日志出错：" + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            dtpStart = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            cboLogType = new ComboBox();
            txtOperType = new TextBoxEx();
            btnQuery = new ButtonEx();
            dgvLog = new DataGridView();
            SuspendLayout();
            Controls.Add(new Label { Text = "日期：", Location = new Point(12, 15), Size = new Size(45, 20), TextAlign = ContentAlignment.MiddleRight });
            dtpStart.Format = DateTimePickerFormat.Short;
            dtpStart.Location = new Point(60, 15);
            dtpStart.Size = new Size(100, 21);
            Controls.Add(new Label { Text = "至", Location = new Point(162, 15), Size = new Size(20, 20), TextAlign = ContentAlignment.MiddleCenter });
            dtpEnd.Format = DateTimePickerFormat.Short;
            dtpEnd.Location = new Point(185, 15);
            dtpEnd.Size = new Size(100, 21);
            Controls.Add(new Label { Text = "类型：", Location = new Point(290, 15), Size = new Size(45, 20), TextAlign = ContentAlignment.MiddleRight });
            cboLogType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboLogType.Location = new Point(338, 15);
            cboLogType.Size = new Size(90, 20);
            Controls.Add(new Label { Text = "操作：", Location = new Point(432, 15), Size = new Size(45, 20), TextAlign = ContentAlignment.MiddleRight });
            txtOperType.Location = new Point(480, 15);
            txtOperType.Size = new Size(110, 21);
            btnQuery.Text = "查询";
            btnQuery.Location = new Point(600, 12);
            btnQuery.Size = new Size(75, 27);
            btnQuery.Click += btnQuery_Click;
            dgvLog.Location = new Point(12, 50);
            dgvLog.Size = new Size(663, 390);
            dgvLog.ReadOnly = true;
            dgvLog.AllowUserToAddRows = false;
            dgvLog.AutoGenerateColumns = false;
            dgvLog.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "日志内容", DataPropertyName = "description", Width = 330 });
            dgvLog.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "操作类别", DataPropertyName = "operTypeName", Width = 100 });
            dgvLog.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "操作时间", DataPropertyName = "oper_date", Width = 130 });
            dgvLog.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "操作员", DataPropertyName = "oper_name", Width = 80 });
            Controls.AddRange(new Control[] { dtpStart, dtpEnd, cboLogType, txtOperType, btnQuery, dgvLog });
            AcceptButton = btnQuery;
            ClientSize = new Size(690, 455);
            BackColor = Color.FromArgb(240, 240, 240);
            Name = "FrmShowLogInfo";
            Text = "操作日志";
            ResumeLayout(false);
        }
    }
}
