namespace EVMETOR.albeLix.Tools.Model
{
    /// <summary>
    /// 隐藏功能开关（一行）：表格绑定用属性
    /// </summary>
    public class YCGNModel
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowId { get; set; }
        /// <summary>
        /// 开关键（t_sys_system.sys_var_id）
        /// </summary>
        public string FuncKey { get; set; }
        /// <summary>
        /// 功能描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        public string Params { get; set; }
        /// <summary>
        /// 1:前台功能 2：后台功能 3：后台辅助功能
        /// </summary>
        public string FuncType { get; set; }
        /// <summary>
        /// 是否开启 1:开启
        /// </summary>
        public string IsFunc { get; set; }
        /// <summary>
        /// 是否录入参数（"是"时可录入）
        /// </summary>
        public string NeedParams { get; set; } = "";
        /// <summary>
        /// 开启脚本
        /// </summary>
        public string StartScript { get; set; }
        /// <summary>
        /// 关闭脚本
        /// </summary>
        public string EndScript { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }
    }
}
