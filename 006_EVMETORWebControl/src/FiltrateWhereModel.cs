/*
 * Holds five string settings (Text, Value, Expression, Format and Condition) as plain get/set
 * properties with no logic or validation.
 */
namespace EVMETOR.WebControl
{
    /// <summary>
    /// 连动model定义
    /// </summary>
    public class FiltrateWhereModel
    {
        /// <summary>
        /// 表，默认为空，连动下拉配置后会修改此值
        /// </summary>
        public string Text { get { return _text; } set { _text = value; } }

        /// <summary>
        /// 创建操作的数据表，如果为空，配置后会修改为该配置控件的创建表
        /// </summary>
        public string Value { get { return _value; } set { _value = value; } }

        /// <summary>
        /// 表达式
        /// </summary>
        public string Expression { get { return _expression; } set { _expression = value; } }

        /// <summary>
        /// 格式化
        /// </summary>
        public string Format { get { return _format; } set { _format = value; } }

        /// <summary>
        /// 先决条件，也就是需要满足的最后条件，来决定下拉选项的项列表
        /// very important
        /// </summary>
        public string Condition { get { return _condition; } set { _condition = value; } }


        /// <summary>
        /// The backing fields are public and start as empty strings, so a new instance returns no
        /// null until null is assigned; writing a field directly has the same effect as writing its
        /// property.
        /// </summary>
        public string _text = string.Empty;
        public string _value = string.Empty;
        public string _expression = string.Empty;
        public string _format = string.Empty;
        public string _condition = string.Empty;
    }
}
