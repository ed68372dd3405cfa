using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PubPromotionFunc.Commen;
using PubWShopFunc;
using System.Collections.Generic;
using System.Linq;

namespace PubWShopForm
{
    public partial class FrmVipLotteryLoss : Form
    {
        /// <summary>
        /// Tag value meaning tBxVipNo still shows placeholder text, so a query treats the order
        /// number as empty.
        /// </summary>
        private const string TODO = "TODO";

        /// <summary>
        /// Callback that shows results and warnings to the user, including the message returned by
        /// the upload API.
        /// </summary>
        private Action<string> _showMsg;
        private string _appTile;

        /// <summary>
        /// Supplies shopid for each uploaded AwardInfo and is passed whole to the upload API.
        /// </summary>
        private WShopRequest _sWhopRequest;//请求参数

        /// <summary>
        /// When true, btnQuery_Click masks vip_name in each result and ConvertVipNameByIsSecretMode
        /// masks names; when false, names are shown as returned.
        /// </summary>
        public bool IsVipSecretMode = false;
        /// <summary>
        /// Only takes effect together with IsVipSecretMode: clicking a member-name cell then shows
        /// the unmasked name in a tooltip.
        /// </summary>
        public bool IsVipSecretShowByClick = false;
      

        //查询会员异常抽奖单回调参数
        public delegate void EventGetAwardLossHandler(string flow_no, string startTime, string endTime, string upload_flag,
            out DataTable dt);
        //维护异常抽奖抽奖状态回调参数
        public delegate void EventUpdateAwardHandler(List<string> flow_nos, bool fla);

        /// <summary>
        /// Raised after a successful upload with the uploaded order numbers, after
        /// EventUpdateAward.
        /// </summary>
        public delegate void EventUpdateLotteryLossHandler(List<string> flow_nos);
        public event EventUpdateLotteryLossHandler EventUpdateLotteryLoss;

        //查询小票回调参数-添加声明事件
        public event EventGetAwardLossHandler EventGetAwardLoss;
        //维护异常抽奖抽奖状态回调参数-添加声明事件
        public event EventUpdateAwardHandler EventUpdateAward;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmVipLotteryLoss(string appTitle, Action<string> showMsg, string wxShopPrivateSecretKey, string wxShopPrivateSecretOffset, WShopRequest request)
        {
            InitializeComponent();
            _appTile = appTitle;
            _sWhopRequest = request;
            _showMsg = showMsg;
            this.Text = _appTile;//在界面头部展示APP名称
            // Puts the placeholder into the order-number box before the form is shown, so a query
            // run before any typing sends an empty order number.
            this.rbPrize_CheckedChanged(null, null);
        }

        private void rbPrize_CheckedChanged(object sender, EventArgs e)
        {
            
                this.tBxVipNo.Text = "请输入单号";
                dgvPrize.Visible = true;
                tBxVipNo.ForeColor = Color.LightGray;
                tBxVipNo.Tag = TODO;
            

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Keeps the range forward and at most 30 days long by moving the end date. Example: 1
            // Jan to 15 Feb spans 45 days, so the end becomes 31 Jan; a start after the end also
            // resets the end to start plus 30 days.
            if (this.dateTimePicker1.Value > this.dateTimePicker2.Value || (this.dateTimePicker2.Value - this.dateTimePicker1.Value).Days > 30)
            {
                this.dateTimePicker2.Value = this.dateTimePicker1.Value.AddDays(30);
            }
           
                // Widens the dates to whole days: from midnight on the first day to 23:59:59 on
                // the last.
                string startTime = this.dateTimePicker1.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                string endTime = this.dateTimePicker2.Value.ToString("yyyy-MM-dd") + " 23:59:59";  
            
                string flowNo = TODO.Equals(this.tBxVipNo.Tag) ? string.Empty : this.tBxVipNo.Text.Trim();
                // Status filter: "1" for uploaded, "0" for not uploaded, and an empty string for
                // all.
                string fla = this.rdoUploadY.Checked ? "1" : this.rdoUploadN.Checked ? "0" : "";

                DataTable dt;

                // The handler fills dt through the out parameter; a null dt skips masking and
                // clears the grid.
                this.EventGetAwardLoss(flowNo, startTime, endTime, fla, out dt);
                // Masking overwrites vip_name in the returned table itself, so the grid only sees
                // the masked name. The real name is kept in vip_name_real for the cell-click tooltip.
                if (IsVipSecretMode && dt!=null && dt.Columns.Contains("vip_name"))
                {
                    // The column is added only when absent, so a table that already has it is
                    // filled rather than altered.
                    if (!dt.Columns.Contains("vip_name_real"))
                        dt.Columns.Add("vip_name_real", typeof(string));
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr["vip_name_real"] = SIString.TryStr(dr["vip_name"]);
                        dr["vip_name"] = ConvertVipNameByIsSecretMode(SIString.TryStr(dr["vip_name"]));
                    }
                }
                // Because Load turns off AutoGenerateColumns, only the designer's columns appear,
                // matched by DataPropertyName, so vip_name_real stays hidden.
                this.dgvPrize.DataSource = dt; 

            
        }

        private void FrmVipLotteryLoss_Load(object sender, EventArgs e)
        {
            // Defaults to the last 30 days, matching the longest range btnQuery_Click allows.
            this.dateTimePicker1.Value = DateTime.Now.Date.AddDays(-30);
            this.dateTimePicker2.Value = DateTime.Now.Date;
            this.dgvPrize.AutoGenerateColumns = false;

        }

        private void FrmVipLotteryLoss_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 queries and Escape closes; the form sees these keys first because KeyPreview is
            // on.
            if (e.KeyCode == Keys.F1)
            {
                this.btnQuery_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnEsc_Click(null, null);
            }
        }
       

        private void btnEsc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tBxVipNo_Click(object sender, EventArgs e)
        { 
               // Clears the placeholder only once; with Tag null, later clicks keep whatever the
               // user typed.
               if (TODO.Equals(tBxVipNo.Tag))
                {
                    tBxVipNo.Text = string.Empty;
                    tBxVipNo.ForeColor = Color.Black;
                    tBxVipNo.Tag = null;
                }
          
        }

        private void buttonEx1_Click(object sender, EventArgs e)
        {
            string tip = "";
            //获取选中的抽奖单号
            List<AwardInfo> listAward = new List<AwardInfo>();
            List<string> flow_nos = new List<string>();
            // Reads the bound table rather than the grid cells, so checkbox edits must have
            // reached the DataRow to count.
            DataTable dt = this.dgvPrize.DataSource as DataTable;
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // chk_no is bound to the checkbox column, which stores "1" when ticked ("True"
                    // under Mono, whose check box cell ignores TrueValue) and "0" otherwise. Any
                    // other value, including a missing one, counts as not selected.
                    string chk = SIString.TryStr(dt.Rows[i]["chk_no"].ToString(), "0");
                    if (chk == "1" || chk == "True")
                    {
                        // Only rows whose upload_flag reads "0" are collected; any other value
                        // stops the whole operation.
                        if(SIString.TryStr(dt.Rows[i]["upload_flag"].ToString(),"0") == "0") 
                        {
                            // addTimes comes from the times column and shopId from the request,
                            // not from the row.
                            listAward.Add(new AwardInfo
                            {
                                orderNo = dt.Rows[i]["flow_no"].ToString(),
                                cardId = dt.Rows[i]["card_id"].ToString(),
                                shopId = _sWhopRequest.shopid,
                                lotteryActivityId = dt.Rows[i]["lottery_activity_id"].ToString(),
                                addTimes = SIString.TryInt(dt.Rows[i]["times"].ToString()),
                                openid = dt.Rows[i]["openid"].ToString()
                            });
                            // Kept in step with listAward: both lists hold the same rows in the
                            // same order.
                            flow_nos.Add(dt.Rows[i]["flow_no"].ToString());
                        }
                        else
                        {
                            // Returns before the API call, so nothing is uploaded, not even the
                            // valid rows selected with it.
                            _showMsg(string.Format("单号{0}抽奖已上传。", dt.Rows[i]["flow_no"].ToString()));
                            return;
                        }
                    }
                }
            }

            if (flow_nos.Count == 0)
            {
                _showMsg(string.Format("请选择要手动上传的数据。"));
                return;
            }

            //调用API接口
            bool resb = WShopMain.UpdateAwardNumberV3(_sWhopRequest, listAward, PubWShopFunc.Common.Gfunc.WxShopPrivateSecretKey, PubWShopFunc.Common.Gfunc.WxShopPrivateSecretOffset, ref tip);
            _showMsg(tip);
            if (resb)
            {
                //将本地上传状态改为已上传
                EventUpdateAward(flow_nos, true);
                EventUpdateLotteryLoss(flow_nos);
                //调用查询方法 
                btnQuery_Click(null, null);
            }
        }

        private void rdo_Click(object sender, EventArgs e)
        {
            // Enforces exclusivity by hand: every radio except the clicked one gets the opposite
            // of its state. Example: clicking rdoUploadY, which becomes checked, unchecks rdoAll
            // and rdoUploadN.
            RadioButton s = sender as RadioButton;
            if (!ReferenceEquals(this.rdoAll, s))
            {
                this.rdoAll.Checked = !s.Checked;
            }
            if (!ReferenceEquals(this.rdoUploadY, s))
            {
                this.rdoUploadY.Checked = !s.Checked;
            }
            if (!ReferenceEquals(this.rdoUploadN, s))
            {
                this.rdoUploadN.Checked = !s.Checked;
            } 
        }

        /// <summary>
        /// 单列点击事件，显示 脱密会员名称 toolTip
        /// 不脱密 或 不点击是 不显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPrize_CellClick(object sender, DataGridViewCellEventArgs e)
        {
          
                // Header clicks report index -1; they hide any tooltip and show nothing.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    toolTip1.Hide(this);
                    return;
                }
                if (IsVipSecretMode && IsVipSecretShowByClick)
                {
                    // Clears any form-level tooltip text so only the manual Show below appears.
                    toolTip1.SetToolTip(this, "");

                    toolTip1.AutoPopDelay = 10000;
                    toolTip1.InitialDelay = 500;
                    toolTip1.ReshowDelay = 500;
                    toolTip1.ShowAlways = true;

                    var rowItem = dgvPrize.CurrentRow.DataBoundItem as DataRowView;

                    if (rowItem != null)
                    {
                        string showVipName = "";
                        // The column is chosen by its header text, so only the member-name column
                        // shows a name.
                        string colHeaderTxt = dgvPrize.Columns[e.ColumnIndex].HeaderText;
                        switch (colHeaderTxt)
                        {
                            case "会员名称":
                                // Prefers the unmasked copy made by btnQuery_Click and falls back
                                // to vip_name when the table has no such column.
                                showVipName = PubWShopFunc.Common.Gfunc.SIString.TryStr(rowItem.Row.Table.Columns.Contains("vip_name_real") ? rowItem.Row["vip_name_real"] : rowItem.Row["vip_name"]);
                                break;
                            default:
                                break;
                        }
                        // Shown 15 pixels below and to the right of the cursor, converted to form
                        // client coordinates.
                        if (!string.IsNullOrWhiteSpace(showVipName) && IsVipSecretShowByClick)
                            toolTip1.Show(showVipName, this,
                                this.PointToClient(new System.Drawing.Point(Control.MousePosition.X + 15,
                                    Control.MousePosition.Y + 15)));
                    }

                }
                else
                {
                    // Without both secret flags set, a click only hides any tooltip.
                    toolTip1.Hide(this);
                }
          
        }

        /// <summary>
        /// 脱密
        /// </summary>
        /// <param name="vip_name"></param>
        /// <returns></returns>
        public string ConvertVipNameByIsSecretMode(string vip_name)
        {
            // Empty or whitespace names, and all names when masking is off, are returned
            // unchanged.
            if (string.IsNullOrWhiteSpace(vip_name) || !IsVipSecretMode)
            {
                return vip_name;
            }

            // Masks every character from index 2 on when the name has three or more characters,
            // and from index 1 on when it has one or two. Example: "Alice" becomes "Al***" and
            // "Bo" becomes "B*". The masked string alone cannot be reversed to the original
            // characters.
            char[] chs = vip_name.ToList()
                .Select((el, index) => (vip_name.Length <= 2 ? (index >= 1 ? '*' : el) :
                          (vip_name.Length >= 3 && index >= 2 ? '*' : el))).ToArray();

            // The result has the same length as the input.
            return new string(chs);
        }

    }  
}
