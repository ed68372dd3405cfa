using System;

namespace EVMETOR.DownLoad.Load
{
    /// <summary>
    /// 一次待传递的信息；传递后由 OnSendAction 把结果交回数据交换窗口
    /// </summary>
    public class GetSendResult
    {
        private readonly Func<bool, bool> _onSend;

        public GetSendResult(string data, Func<bool, bool> onSend)
        {
            Data = data;
            _onSend = onSend;
        }

        public bool IsSend { get; set; }

        public string Data { get; private set; }

        public bool OnSendAction(bool isSend)
        {
            return _onSend != null ? _onSend(isSend) : isSend;
        }
    }
}
