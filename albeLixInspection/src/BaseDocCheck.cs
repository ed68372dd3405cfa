using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.albeLix.UIControl;
using EVMETOR.Common;

namespace EVMETOR.albeLix.Inspection
{
    /// <summary>
    /// 档案异常检查：检查导入后的基础档案（商品、会员）引用的类别、品牌、供应商和会员类别是否存在，
    /// 以及商品自编码是否重复
    /// </summary>
    public class BaseDocCheck : FrmBase
    {
        /// <summary>
        /// 检查项目及列出异常档案的SQL
        /// </summary>
        private static readonly string[,] Checks =
        {
            { "商品类别不存在", "select a.item_no as '货号',a.item_name as '名称',a.item_clsno as '类别编码' from t_bd_item_info a where not exists(select 1 from t_bd_item_cls b where b.item_clsno=a.item_clsno)" },
            { "商品品牌不存在", "select a.item_no as '货号',a.item_name as '名称',a.item_brand as '品牌编码' from t_bd_item_info a where not exists(select 1 from t_bd_item_brand b where b.item_brand=a.item_brand)" },
            { "商品主供应商不存在", "select a.item_no as '货号',a.item_name as '名称',a.main_supcust as '供应商编码' from t_bd_item_info a where not exists(select 1 from t_bd_supcust_info b where b.supcust_no=a.main_supcust and b.supcust_flag='S')" },
            { "商品自编码重复", "select item_subno as '自编码',count(*) as '商品数' from t_bd_item_info group by item_subno having count(*)>1" },
            { "会员类别不存在", "select a.card_id as '会员卡号',a.vip_name as '姓名',a.card_type as '会员类别' from t_rm_vip_info a where not exists(select 1 from t_rm_vip_type b where b.type_id=a.card_type)" }
        };

        private DataGridView dgvCheck;
        private DataGridView dgvDetail;
        private ButtonEx btnCheck;
        private DataTable[] _details;

        public BaseDocCheck()
        {
            InitializeComponent();
            FrmFunName = Text;
        }

        /// <summary>
        /// 执行全部检查，每项显示异常条数；选中一项显示其异常档案
        /// </summary>
        public void btnCheck_Click(object sender, EventArgs e)
        {
            DataTable result = new DataTable();
            result.Columns.Add("检查项目");
            result.Columns.Add("异常条数", typeof(int));
            _details = new DataTable[Checks.GetLength(0)];
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < Checks.GetLength(0); i++)
            {
                try
                {
                    _details[i] = DBCommon.db.GetData(Checks[i, 1]);
                    result.Rows.Add(Checks[i, 0], _details[i].Rows.Count);
                }
                catch (Exception ex)
                {
                    FileOper.WriteLog("档案异常检查[" + Checks[i, 0] + "]出错：" + ex.Message);
                    result.Rows.Add(Checks[i, 0] + "(检查出错)", 0);
                }
            }
            this.Cursor = Cursors.Default;
            dgvCheck.DataSource = result;
        }

        private void dgvCheck_SelectionChanged(object sender, EventArgs e)
        {
            if (_details == null || dgvCheck.CurrentRow == null) return;
            dgvDetail.DataSource = _details[dgvCheck.CurrentRow.Index];
        }

        private void InitializeComponent()
        {
            dgvCheck = new DataGridView();
            dgvDetail = new DataGridView();
            btnCheck = new ButtonEx();
            SuspendLayout();
            btnCheck.Text = "开始检查";
            btnCheck.Location = new Point(12, 10);
            btnCheck.Size = new Size(75, 25);
            btnCheck.Click += btnCheck_Click;
            foreach (DataGridView dgv in new[] { dgvCheck, dgvDetail })
            {
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            dgvCheck.Location = new Point(12, 45);
            dgvCheck.Size = new Size(250, 380);
            dgvCheck.MultiSelect = false;
            dgvCheck.SelectionChanged += dgvCheck_SelectionChanged;
            dgvDetail.Location = new Point(272, 45);
            dgvDetail.Size = new Size(500, 380);
            Controls.AddRange(new Control[] { btnCheck, dgvCheck, dgvDetail });
            ClientSize = new Size(785, 440);
            BackColor = Color.FromArgb(240, 240, 240);
            Name = "BaseDocCheck";
            Text = "档案异常检查";
            ResumeLayout(false);
        }
    }
}
