/*
 * Shows the program's hidden-feature switches in three grids, one per tab (前台设置, 后台设置 and the 高级设置
 * tab, which stays hidden until Alt+O adds it), and saves them through YCGNBLL. The constructor
 * binds each grid to a list from bll.LoadData and selects the first front-end row. The Load
 * handler then swaps the grids' columns for fixed ones whose names the other handlers read.
 * Clicking rows, switching tabs or moving the selection copies the row's Remark into txtRemark. On
 * save, btnSave_Click checks and rebuilds the scripts for rows whose parameters need a set format,
 * gathers the models and hands them to bll.ExecFunc in one call.
 */
using EVMETOR.albeLix.UIControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EVMETOR.albeLix.Tools.BLL;
using EVMETOR.albeLix.Tools.Model;
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
namespace EVMETOR.albeLix.Tools
{
    public partial class FrmYCSet : FrmBase
    {
        /// <summary>
        /// Business object that both loads the three row lists and runs the save; one instance
        /// lives as long as the form.
        /// </summary>
        private YCGNBLL bll = new YCGNBLL();
        /// <summary>
        /// Index of the dgvQtSet row whose remark is currently shown; -1 means none yet, so the
        /// first selection change always fills txtRemark.
        /// </summary>
        int _selectIndex = -1;

        public FrmYCSet()
        {
            InitializeComponent();
            FrmFunName = this.Text;

            LoadData();
            if(tabControl1.SelectedIndex==0)
            {
                // Needs at least one front-end row, since Rows[0] is read without a count check.
                // The remark is only filled here if row 0 was not already selected.
                if(!dgvQtSet.Rows[0].Selected)
                {
                    dgvQtSet.Rows[0].Selected = true;
                    txtRemark.Text = dgvQtSet.SelectedRows[0].Cells["Remark"].Value.ToString();
                }
            }
            // The advanced tab starts hidden; FrmYCSet_KeyDown adds it back on Alt+O, and
            // KeyPreview lets the form see that key before the focused control.
            tabControl1.TabPages.Remove(tabPage3);
        }

        /// <summary>
        /// Replaces the columns of all three grids with fixed ones. Each column's DataPropertyName
        /// matches a model property, so the rows bound in the constructor show through the new
        /// columns. The Name values ("Remark", "NeedParams", "Params", "FuncKey") are the keys that
        /// the click, edit and tab handlers read.
        /// </summary>
        private void FrmYCSet_Load(object sender, EventArgs e)
        {

            // Row number column. It is read-only and fixed in width, and it takes the form's
            // colours so only the editable checkbox column stands out.
            DataGridViewColumn c100 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "行号", Name = "RowId", DataPropertyName = "RowId", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 40, Resizable = DataGridViewTriState.False, Visible = true, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c0 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "功能名称", Name = "description", DataPropertyName = "description", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 380, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c1 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "是否录入参数", Name = "NeedParams", DataPropertyName = "NeedParams", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 100, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            // The braces without new set properties on the column's existing DefaultCellStyle
            // instead of assigning a new style object.
            DataGridViewColumn c2 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "功能所需参数", Name = "Params", DataPropertyName = "Params", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 100, Resizable = DataGridViewTriState.False, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };
            
            // The 启用 checkbox is the only editable column in this grid. TrueValue "1" and
            // FalseValue "0" map the tick to the string values of IsFunc, which btnSave_Click
            // compares with "1".
            DataGridViewColumn c3 = new DataGridViewCheckBoxColumn(
                                    ) { HeaderText = "启用", Name = "IsFunc", DataPropertyName = "IsFunc", TrueValue = "1", FalseValue = "0", ReadOnly = false, Width = 80, SortMode = DataGridViewColumnSortMode.NotSortable, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            // Hidden columns still hold their cell values, so handlers can read the scripts and
            // the remark from a row without showing them.
            DataGridViewColumn c4 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "开启脚本", Name = "StartScript", DataPropertyName = "StartScript", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };
            DataGridViewColumn c5 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "关闭脚本", Name = "EndScript", DataPropertyName = "EndScript", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };

            DataGridViewColumn c6 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "备注", Name = "Remark", DataPropertyName = "Remark", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };
            // Only the front-end grid gets a FuncKey column, and dgvQtSet_CellEndEdit reads it by
            // name. The other two grids reach FuncKey only through their bound models.
            DataGridViewColumn c7 = new DataGridViewTextBoxColumn(
                                      ) { HeaderText = "主键", Name = "FuncKey", DataPropertyName = "FuncKey", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };
              #region 界面格式

            dgvQtSet.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            // Centres header text and pads it 4 pixels from the top; with the header height set to
            // AutoSize, the row grows to fit.
            dgvQtSet.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
                                                            {
                                                                Alignment = DataGridViewContentAlignment.MiddleCenter,
                                                                Padding = new Padding(0, 4, 0, 0)
                                                            };

            dgvQtSet.BorderStyle = BorderStyle.Fixed3D;
           
            dgvQtSet.RowHeadersVisible = false;

         
            dgvQtSet.Columns.Clear();
            dgvQtSet.Columns.AddRange(c100, c0, c1, c2,c3,c4, c5, c6,c7);

            // Keeps later data-source changes from adding generated columns alongside the fixed
            // ones.
            this.dgvQtSet.AutoGenerateColumns = false;

            this.dgvQtSet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // A cell goes into edit mode as soon as it becomes current, so a single click on the
            // 启用 checkbox toggles it.
            dgvQtSet.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvQtSet.CellBorderStyle = DataGridViewCellBorderStyle.Single;



            this.dgvQtSet.ScrollBars = ScrollBars.Vertical;


            #endregion
            // Same column set for the back-end grid, except there is no FuncKey column and the
            // start-script column is 80 wide.
            DataGridViewColumn c1001 = new DataGridViewTextBoxColumn(
                                  ) { HeaderText = "行号", Name = "RowId", DataPropertyName = "RowId", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 40, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c01 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "功能名称", Name = "description", DataPropertyName = "description", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 380, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c11 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "是否录入参数", Name = "NeedParams", DataPropertyName = "NeedParams", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 100, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c21 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "功能所需参数", Name = "Params", DataPropertyName = "Params", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 100, Resizable = DataGridViewTriState.False, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c31 = new DataGridViewCheckBoxColumn(
                                    ) { HeaderText = "启用", Name = "IsFunc", DataPropertyName = "IsFunc", TrueValue = "1", FalseValue = "0", ReadOnly = false, Width = 80, SortMode = DataGridViewColumnSortMode.NotSortable, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c41 = new DataGridViewTextBoxColumn(
          ) { HeaderText = "开启脚本", Name = "StartScript", DataPropertyName = "StartScript", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 80, Resizable = DataGridViewTriState.False, Visible = false, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };
            DataGridViewColumn c51 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "关闭脚本", Name = "EndScript", DataPropertyName = "EndScript", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c61 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "备注", Name = "Remark", DataPropertyName = "Remark", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };
            #region 界面格式

            dgvHtSet.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgvHtSet.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                Padding = new Padding(0, 4, 0, 0)
            };

            dgvHtSet.BorderStyle = BorderStyle.Fixed3D;

            dgvHtSet.RowHeadersVisible = false;


            dgvHtSet.Columns.Clear();
            // Eight columns here, against nine in dgvQtSet, because FuncKey is left out.
            dgvHtSet.Columns.AddRange(c1001, c01, c11, c21, c31,c41, c51,c61);

            this.dgvHtSet.AutoGenerateColumns = false;

            this.dgvHtSet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvHtSet.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvHtSet.CellBorderStyle = DataGridViewCellBorderStyle.Single;



            this.dgvHtSet.ScrollBars = ScrollBars.Vertical;


            #endregion


            // Same layout again for the advanced grid; like the back-end grid, it has no FuncKey
            // column.
            DataGridViewColumn c10001 = new DataGridViewTextBoxColumn(
                                  ) { HeaderText = "行号", Name = "RowId", DataPropertyName = "RowId", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 40, Resizable = DataGridViewTriState.False,Visible=true, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c001 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "功能名称", Name = "description", DataPropertyName = "description", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 380, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c111 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "是否录入参数", Name = "NeedParams", DataPropertyName = "NeedParams", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 100, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c211 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "功能所需参数", Name = "Params", DataPropertyName = "Params", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 100, Resizable = DataGridViewTriState.False, DefaultCellStyle = { Alignment = DataGridViewContentAlignment.MiddleLeft, BackColor = this.BackColor, ForeColor = this.ForeColor } };

            DataGridViewColumn c311 = new DataGridViewCheckBoxColumn(
                                    ) { HeaderText = "启用", Name = "IsFunc", DataPropertyName = "IsFunc", TrueValue = "1", FalseValue = "0", ReadOnly = false, Width = 80, SortMode = DataGridViewColumnSortMode.NotSortable, Resizable = DataGridViewTriState.False, DefaultCellStyle = new DataGridViewCellStyle{ Alignment = DataGridViewContentAlignment.MiddleCenter, BackColor = this.BackColor, ForeColor = this.ForeColor }  };

            DataGridViewColumn c411 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "开启脚本", Name = "StartScript", DataPropertyName = "StartScript", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };
            DataGridViewColumn c511 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "关闭脚本", Name = "EndScript", DataPropertyName = "EndScript", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };

            DataGridViewColumn c611 = new DataGridViewTextBoxColumn(
                                    ) { HeaderText = "备注", Name = "Remark", DataPropertyName = "Remark", ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable, Width = 180, Resizable = DataGridViewTriState.False, Visible = false };
            #region 界面格式

            dgvGjSet.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgvGjSet.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                Padding = new Padding(0, 4, 0, 0)
            };

            dgvGjSet.BorderStyle = BorderStyle.Fixed3D;

            dgvGjSet.RowHeadersVisible = false;


            dgvGjSet.Columns.Clear();
            // The column order matches the other two grids, so RowId, description, NeedParams,
            // Params and IsFunc sit at the same indexes in all three grids.
            dgvGjSet.Columns.AddRange(c10001, c001, c111, c211, c311, c411, c511, c611);

            this.dgvGjSet.AutoGenerateColumns = false;

            this.dgvGjSet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvGjSet.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvGjSet.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            this.dgvGjSet.ScrollBars = ScrollBars.Vertical;


            #endregion

        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // One bll.LoadData call per grid, keyed "1", "2" and "3" in tab order. btnSave_Click
            // later casts each DataSource back to List<YCGNModel>, so these calls must return that
            // type.
            dgvQtSet.DataSource = bll.LoadData("1");
            dgvHtSet.DataSource = bll.LoadData("2");
            dgvGjSet.DataSource = bll.LoadData("3");

           
        }

        /// <summary>
        /// Saves the switches. Edits in the grids have already been written through binding into
        /// the model objects, so the method works on the bound lists, not on cell values. Any
        /// validation failure shows a message and returns before bll.ExecFunc, so nothing from any
        /// tab is saved in that case.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
               // Gathers every row from each included tab, enabled or not, into one list for a
               // single ExecFunc call.
               List<YCGNModel> list = new List<YCGNModel>();

                if (dgvQtSet.Rows.Count > 0)
                {
                    // If the DataSource is not a List<YCGNModel>, the as cast gives null and the
                    // foreach throws. The catch below then reports that as 保存失败.
                    List<YCGNModel> ycgnQt = dgvQtSet.DataSource as List<YCGNModel>;
                    foreach (YCGNModel model in ycgnQt)
                    {
                        // Only enabled rows get their parameters checked and their StartScript
                        // rebuilt; disabled rows pass through with their loaded scripts.
                        if (model.IsFunc == "1")
                        {
                            //开启控制pos机删除销售数据的天数时，参数不可为空，否则pos机报错
                            if (!string.IsNullOrEmpty(model.Params) && model.FuncKey.ToLower()=="pos_delete_day")
                            {
                                // Runs only when Params is non-empty and the key is
                                // pos_delete_day, compared case-insensitively through ToLower. An
                                // empty parameter skips both the check and the rebuild.
                                if (!SIString.IsNum(model.Params))
                                {
                                    MessageBox.Show("控制前台删除销售数据的天数的参数需为正整数参数！", Common.Common.PubInfo.AppTitle);
                                    return;
                                }
                                // Rebuilds the start script with the entered parameter inserted as
                                // the value; for Params "10" the inserted row carries '10'.
                                model.StartScript = string.Format(@"--隐藏开关，控制前台删除销售数据的天数，默认为5天
                                                    delete from t_sys_system where sys_var_id = 'pos_delete_day' 
                                                    insert into t_sys_system (sys_var_id , sys_var_value)
                                                    values( 'pos_delete_day','{0}' )", model.Params);
                            }
                           
                        
                        }
                        // Enabled and disabled rows alike go into the list once validation passes.
                        list.Add(model);
                    }
                }
                if (dgvHtSet.Rows.Count > 0)
                {
                    List<YCGNModel> ycgnHt = dgvHtSet.DataSource as List<YCGNModel>;
                    foreach (YCGNModel model in ycgnHt)
                    {
                        if (model.IsFunc == "1")
                        {
                            if (!string.IsNullOrEmpty(model.Params))
                            {
                               //会员生日自动发短息的时间 格式控制
                                if (model.FuncKey.ToLower() == "hy_sr_sjd")
                                {
                                    string timeFirst = "";
                                    string timeAfter = "";
                                    // The parameter must split on '-' into exactly two parts. "A -
                                    // B" gives two parts that are trimmed to "A" and "B", while
                                    // "A-B-C" gives three and is rejected.
                                    if (model.Params.Split('-').Length != 2)
                                    {
                                        MessageBox.Show("设定会员生日自动发短信的时间段的参数格式不正确！", Common.Common.PubInfo.AppTitle);
                                        return;
                                    }
                                    timeFirst = model.Params.Split('-')[0].Trim();
                                    timeAfter = model.Params.Split('-')[1].Trim();
                                    // Both halves must pass SIString.IsHHMMFormat; if either
                                    // fails, the same message is shown and the save stops.
                                    if (!SIString.IsHHMMFormat(timeFirst) || !SIString.IsHHMMFormat(timeAfter))
                                    {
                                        MessageBox.Show("设定会员生日自动发短信的时间段的参数格式不正确！", Common.Common.PubInfo.AppTitle);
                                        return;
                                    }
                                    // The two trimmed halves fill {0} and {1}, so the first half
                                    // becomes time_Start and the second becomes time_end.
                                    model.StartScript = string.Format(@"--设定会员生日自动发短信的时间段
                                                    delete from mess_t_sys_system where sys_var_id in('time_Start','time_end')
                                                    insert into mess_t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                                    values('time_Start','time_Start','{0}')
                                                    insert into mess_t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                                    values('time_end','time_end','{1}')
                                        
                                                    if not exists(select * from t_sys_system where sys_var_id='hy_sr_sjd')
                                                        insert into t_sys_system(sys_var_id,sys_var_name)
                                                        values('hy_sr_sjd','1')", timeFirst, timeAfter);
                                }
                                // Checked separately from hy_sr_sjd, so a row's FuncKey is tested
                                // against both keys in turn. It runs only when the outer check has
                                // found Params non-empty.
                                if (model.FuncKey.ToLower() == "in_sheet_day")
                                {
                                    //引入单据查询时间范围设置 控制格式
                                    if (!string.IsNullOrEmpty(model.Params))
                                    {
                                        if (!SIString.IsNum(model.Params))
                                        {
                                            MessageBox.Show("引入单据的查询时间范围设置的参数需为正整数参数！", Common.Common.PubInfo.AppTitle);
                                            return;
                                        }
                                    }
                                    // Builds an insert-or-update on in_sheet_day with the entered
                                    // value in both branches.
                                    model.StartScript = string.Format(@"--引入单据的查询时间范围设置
                                                            if not exists(select * from t_sys_system where sys_var_id='in_sheet_day')
                                                                insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                                                    values('in_sheet_day','in_sheet_day','{0}')
                                                            else
                                                                update t_sys_system set sys_var_value='{0}' where sys_var_id='in_sheet_day'", model.Params);

                                }


                             
                            }
                        }
                        list.Add(model);
                    }
                }
                // More than two tabs means Alt+O has made the advanced tab visible. Only then are
                // its rows saved, and they are added without any parameter checks.
                if (tabControl1.TabCount > 2)
                {
                    List<YCGNModel> ycgn = dgvGjSet.DataSource as List<YCGNModel>;
                    foreach (YCGNModel model in ycgn)
                    {
                        list.Add(model);
                    }
                }
                // The gathered list goes to the business layer in one call; what it does with the
                // scripts is decided there. Any exception from it lands in the catch below.
                bll.ExecFunc(list);

                MessageBox.Show("保存成功！");
            }
            catch (Exception ex)
            {
                // Every exception in the save path, including a null data source, is shown with
                // its message rather than passed on.
                MessageBox.Show("保存失败！" + ex.Message);
            }
        }

        private void FrmYCSet_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+O toggles the advanced tab, and it works from any control because the form has
            // KeyPreview on.
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.O)
            {
                // With exactly two pages the advanced page is added back as the third. With any
                // other count the else branch removes it, so a second Alt+O hides it again.
                if (tabControl1.TabPages.Count < 3 && tabControl1.TabPages.Count >= 2)
                {
                    tabControl1.TabPages.Add(tabPage3);
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPage3);
                }
            }

        }

        /// <summary>
        /// Attaching a DataError handler, even an empty one, keeps the grid from showing its
        /// default error dialog when a cell value cannot be converted.
        /// </summary>
        private void dgvQtSet_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void FrmYCSet_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the selected row rather than e.RowIndex, so a click on the header row shows the
        /// remark of the row already selected. Each grid has a matching handler with the same
        /// logic.
        /// </summary>
        private void dgvQtSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.txtRemark.Text = dgvQtSet.SelectedRows[0].Cells["Remark"].Value.ToString();
            // A NeedParams value of "是" clears the read-only flag on that row's Params cell so the
            // parameter can be typed in.
            if (dgvQtSet.SelectedRows[0].Cells["NeedParams"].Value.ToString() == "是")
            {
                dgvQtSet.SelectedRows[0].Cells["Params"].ReadOnly = false;
            }
        }

        private void dgvHtSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.txtRemark.Text = dgvHtSet.SelectedRows[0].Cells["Remark"].Value.ToString();
            if (dgvHtSet.SelectedRows[0].Cells["NeedParams"].Value.ToString() == "是")
            {
                dgvHtSet.SelectedRows[0].Cells["Params"].ReadOnly = false;
            }
        }

        private void dgvGjSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.txtRemark.Text = dgvGjSet.SelectedRows[0].Cells["Remark"].Value.ToString();
            if (dgvGjSet.SelectedRows[0].Cells["NeedParams"].Value.ToString() == "是")
            {
                dgvGjSet.SelectedRows[0].Cells["Params"].ReadOnly = false;
            }
        }
        /// <summary>
        /// Moves the current cell of dgvQtSet one row up or down, keeping the same column. At row 0
        /// Up does nothing, and at the last row Down does nothing.
        /// </summary>
        private void GridUpDown(Keys keyData)  //界面中的方向建
        {
            DataGridView dgv = null;

            dgv = dgvQtSet;

            if (dgv != null && dgv.Rows.Count > 0)
            {
                // Assumes CurrentCell is set whenever the grid has rows.
                int currentRow = dgv.CurrentCell.RowIndex;
                int currentCell = dgv.CurrentCell.ColumnIndex;
                if (keyData == Keys.Up)   //上
                {
                    if (currentRow > 0)
                    {
                        dgv.CurrentCell = dgv.Rows[currentRow - 1].Cells[currentCell];   //使当前对应的行和列的单元格变成   选中的单元格
                    }
                }
                else
                {
                    if (keyData == Keys.Down)   //下
                    {

                        if (currentRow < dgv.Rows.Count - 1)
                        {
                            dgv.CurrentCell = dgv.Rows[currentRow + 1].Cells[currentCell];
                        }
                    }
                }
                // Refreshes txtRemark for the new current row through the same handler the
                // selection events use.
                dgvQtSet_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// Shows the remark of dgvQtSet's current row. The designer wires it to
        /// dgvGjSet.SelectionChanged, and GridUpDown calls it directly with null arguments, which
        /// it ignores.
        /// </summary>
        private void dgvQtSet_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvQtSet != null && dgvQtSet.Rows.Count > 0 )
            {
                int i = dgvQtSet.CurrentRow.Index;

                // The remark is rewritten only when the current row index differs from the one
                // last shown, tracked in _selectIndex.
                if(i!=_selectIndex)
                {
                    _selectIndex = i;
                    this.txtRemark.Text = dgvQtSet.Rows[i].Cells["Remark"].Value.ToString();
                }
               
            }
        }

        /// <summary>
        /// Keeps txtRemark in step with the tab being shown. Each branch needs a selected row in
        /// that tab's grid.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(tabControl1.SelectedIndex==0)
            {
                txtRemark.Text = dgvQtSet.SelectedRows[0].Cells["Remark"].Value.ToString();
            }
            else if(tabControl1.SelectedIndex==1)
            {
                txtRemark.Text = dgvHtSet.SelectedRows[0].Cells["Remark"].Value.ToString();
            }
            else if(tabControl1.SelectedIndex==2)
            {
                txtRemark.Text = dgvGjSet.SelectedRows[0].Cells["Remark"].Value.ToString();
            }
        }

        /// <summary>
        /// 控制pos机删除销售数据的天数参数不可为空,
        /// 否则会在pos机上报错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvQtSet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after any cell in the row is edited, including the 启用 checkbox, so the
            // pos_delete_day parameter is checked again then too.
            int i = dgvQtSet.CurrentRow.Index;
            if (dgvQtSet.Rows[i].Cells["FuncKey"].Value.ToString().Trim() == "pos_delete_day")
            {
                // The || stops at the first part, so Convert.ToInt32 runs only on a value that
                // passed IsNum. For "5" the value is numeric but below 7, so it is rejected; "7"
                // and above pass.
                if (!SIString.IsNum(Convert.ToString(dgvQtSet.Rows[i].Cells["Params"].Value)) || Convert.ToInt32(dgvQtSet.Rows[i].Cells["Params"].Value) < 7 )
                {
                    MessageBox.Show("请输入大于7的正整数！");
                    // Clearing the cell leaves Params empty, and btnSave_Click skips the
                    // pos_delete_day check for an empty parameter.
                    dgvQtSet.Rows[i].Cells["Params"].Value = string.Empty;
                }
            }
        }

       
    }
}
