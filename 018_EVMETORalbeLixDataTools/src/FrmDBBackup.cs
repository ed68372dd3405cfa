using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using EVMETOR.Common;
using EVMETOR.Common.ComFun;

namespace EVMETOR.albeLix.DataTools
{
    /// <summary>
    /// 数据库备份：把数据库备份到指定的 .bak 文件
    /// </summary>
    public class FrmDBBackup : FrmBase
    {
        BackupRestoreBll _bll = new BackupRestoreBll();

        private TextBox txtBackupName;
        private TextBox txtBackupFilePath;
        private Button btnFileBrowse;
        private ButtonEx btnBackup;

        public FrmDBBackup()
        {
            InitializeComponent();
            this.FrmFunName = this.Text;
            txtBackupName.Text = Gfunc.GetConfigValue("DbName", "");
            txtBackupFilePath.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "backup",
                txtBackupName.Text + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
        }

        private void btnFileBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog _file = new SaveFileDialog() { Filter = "数据库备份文件|*.bak", FileName = Path.GetFileName(txtBackupFilePath.Text) };
            if (DialogResult.OK == _file.ShowDialog())
            {
                txtBackupFilePath.Text = _file.FileName;
            }
        }

        /// <summary>
        /// 立即备份
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            string filePath = txtBackupFilePath.Text.Trim();
            if (string.IsNullOrEmpty(txtBackupName.Text.Trim()) || string.IsNullOrEmpty(filePath))
            {
                MessageBox.Show("备份数据库名称和备份文件不能为空！", Datafunc.AppTitle);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            btnBackup.Enabled = false;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                _bll.BackupDataBase(filePath, txtBackupName.Text.Trim());
                LogDal.SaveLog("备份数据库 " + txtBackupName.Text.Trim() + " 到文件：" + filePath, LogType.Init, "备份数据库", "A", "", "");
                MessageBox.Show("备份数据库成功！", Datafunc.AppTitle);
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份数据库错误:" + ex.Message, Datafunc.AppTitle);
                FileOper.WriteLog("备份数据库错误，错误原因：" + ex.Message);
            }
            finally
            {
                btnBackup.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            txtBackupName = new TextBox();
            txtBackupFilePath = new TextBox();
            btnFileBrowse = new Button();
            btnBackup = new ButtonEx();
            SuspendLayout();
            Controls.Add(new Label { Text = "数据库：", Location = new Point(12, 20), Size = new Size(60, 20), TextAlign = ContentAlignment.MiddleRight });
            txtBackupName.Location = new Point(75, 20);
            txtBackupName.Size = new Size(380, 21);
            Controls.Add(new Label { Text = "备份到：", Location = new Point(12, 55), Size = new Size(60, 20), TextAlign = ContentAlignment.MiddleRight });
            txtBackupFilePath.Location = new Point(75, 55);
            txtBackupFilePath.Size = new Size(380, 21);
            btnFileBrowse.Text = "浏览";
            btnFileBrowse.Location = new Point(460, 54);
            btnFileBrowse.Size = new Size(50, 23);
            btnFileBrowse.Click += btnFileBrowse_Click;
            btnBackup.Text = "立即备份";
            btnBackup.Location = new Point(435, 95);
            btnBackup.Size = new Size(75, 25);
            btnBackup.Click += btnBackup_Click;
            Controls.AddRange(new Control[] { txtBackupName, txtBackupFilePath, btnFileBrowse, btnBackup });
            ClientSize = new Size(530, 135);
            BackColor = Color.FromArgb(240, 240, 240);
            Name = "FrmDBBackup";
            Text = "数据库备份";
            ResumeLayout(false);
        }
    }
}
