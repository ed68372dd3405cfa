using System;

namespace WxMessageSend.BLL.Comm
{
    /// <summary>
    /// 通过事件委托抛出异常类
    /// </summary>
    public class ErrorClass 
    {
        //定义委托类型
        public delegate void ErrorDelegate(object sender, ErrorEventArgs e);

        //定义委托类型引用的事件对象
        public event ErrorDelegate CallbackEvent;

        /// <summary>
        /// 出发事件的方法
        /// </summary>
        /// <param name="messing">消息</param>
        /// <param name="type">类型</param>
        /// <param name="status">状态</param>
        public void GetMessing(string messing,string type,string status)
        {
            //创建事件参数
            ErrorEventArgs eventArgs = new ErrorEventArgs(messing, type, status);
            //调用事件
            implementCallback(eventArgs);
        }

        /// <summary>
        /// 通过触发事件类
        /// </summary>
        /// <param name="e">触发事件</param>
        public void implementCallback(ErrorEventArgs e)
        {
            // Raising the event with no subscribers throws, so the call is made only when at least
            // one handler is attached.
            if (CallbackEvent != null)
            {
                // Handlers run on the caller's thread, in order. An exception thrown by a handler
                // reaches the caller of GetMessing.
                CallbackEvent(this, e);

            }
        }

        /// <summary>
        /// 自定义事件参数类
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            /// <summary>
            /// 类型（异常or通知）
            /// </summary>
            public string _type { get; set; }
            /// <summary>
            /// 异常消息
            /// </summary>
            public string _merssing { get; set; }
            /// <summary>
            /// 状态
            /// </summary>
            public string _status { get; set; }
            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="messing">消息</param>
            /// <param name="type">类型</param>
            /// <param name="status">状态</param>
            public ErrorEventArgs(string messing, string type,string status)
            {
                // The constructor argument order is message, type, status, but the stored fields
                // are named differently. Keep the mapping when adding overloads.
                this._merssing = messing;
                this._type = type;
                this._status = status;
            }
        }
    }
}
