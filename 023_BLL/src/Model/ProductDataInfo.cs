namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// Product and database settings for one instance; string members stay null unless a field
    /// initializer below gives them a starting value.
    /// </summary>
    public class ProductDataInfo
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 产品Id
        /// </summary>
        public int ProductId { get; set; }

        /// <summary>
        /// 示例名
        /// </summary>
        public string ExampleName
        { get; set; }

        //端口号
        public string DBPort { get; set; }
        public string DBName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 状态名
        /// </summary>
        public string StatusName { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        public string key { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string Account { get; set; }


        /// <summary>
        /// SendType reads "0" until assigned.
        /// </summary>
        private string _SendType = "0";
        /// <summary>
        /// 发送类型
        /// </summary>
        public string SendType
        {
            get { return _SendType; }
            set { _SendType = value; }
        }
        /// <summary>
        /// OnlySendWx is false unless set.
        /// </summary>
        private bool _OnlySendWx = false;
        /// <summary>
        /// 发送类型
        /// </summary>
        public bool OnlySendWx
        {
            get { return _OnlySendWx; }
            set { _OnlySendWx = value; }
        }
        /// <summary>
        /// AppName starts as an empty string, not null, so it can be read without a null check
        /// until someone assigns null.
        /// </summary>
        private string _appName = "";
        /// <summary>
        /// 应用名称
        /// </summary>
        public string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string AppCode { get; set; }
        /// <summary>
        /// 是否发送预警消息
        /// </summary>
        private string _Send_flag = "2";
        /// <summary>
        /// Send_flag and Send_flag_wx both start at "2"; each summary above sits on the backing
        /// field, not on the property.
        /// </summary>
        public string Send_flag
        {
            get { return _Send_flag; }
            set { _Send_flag = value; }
        }
        /// <summary>
        /// 是否发送微信消息
        /// </summary>
        private string _Send_flag_wx = "2";
        public string Send_flag_wx
        {
            get { return _Send_flag_wx; }
            set { _Send_flag_wx = value; }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        /// 注册表路径
        /// </summary>
        public string RegPath { get; set; }

        /// <summary>
        /// 批处理文件名称 
        /// </summary>
        public string GuId { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 网站地址
        /// </summary>
        public string SiteUrl { get; set; }
    }
}
