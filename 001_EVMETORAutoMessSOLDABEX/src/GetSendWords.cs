using System;
using System.Windows.Forms;

namespace EVMETOR.AutoMess_SOLDABEX
{
    /// <summary>
    /// Carries the text box a template is picked for, and hands the picked text to whoever
    /// listens on CallbackEvent.
    /// </summary>
    public class GetSendWords
    {
        public class GetSendWordsEvent : EventArgs
        {
            public string _messing;

            public GetSendWordsEvent(string messing)
            {
                _messing = messing;
            }
        }

        public delegate void GetSendWordsDelegate(object sender, GetSendWordsEvent e);

        public event GetSendWordsDelegate CallbackEvent;

        public Control Control { get; set; }

        public void OnCallback(string messing)
        {
            if (CallbackEvent != null)
                CallbackEvent(this, new GetSendWordsEvent(messing));
        }
    }
}
