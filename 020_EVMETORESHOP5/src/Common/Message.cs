namespace EVMETOR.ESHOP5.Common
{
    /// <summary>
    /// 提示信息
    /// </summary>
    public static class Message
    {
        /// <summary>{0} 实体名, {1} 实体状态</summary>
        public const string DbEntityValidationError = "实体[{0}]（{1}）数据验证失败：\r\n";
        /// <summary>{0} 属性名, {1} 错误信息</summary>
        public const string DbEntityValidationErrorMessage = "  属性[{0}]：{1}\r\n";
        public const string LargerMaxLengthString = "输入内容超出字段允许的最大长度！";
    }
}
