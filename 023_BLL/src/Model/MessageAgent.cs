namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// 短信接口类
    /// </summary>
    public class MessageAgent
    {
        /// <summary>
        /// 短信服务名称    Messname  
        /// </summary>
        public string messageSend { get; set; }
        /// <summary>
        /// 账户 User
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// 密码 Password
        /// </summary>
        public string userPwd { get; set; }
        /// <summary>
        /// 接口类库名称  MessSupplier
        /// </summary>
        public string userEnd { get; set; }
        /// <summary>
        /// 网址 Linknetref
        /// </summary>
        public string linkRef { get; set; }
        /// <summary>
        /// 账户
        /// </summary>
        public string linkID { get; set; }
    }
}
