using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AlbeLix.Tests
{
    /// <summary>
    /// Drives the programs' forms from a test: answers their message boxes (by the given rule on the
    /// message text, else OK or Yes), records what they said, and calls their handlers and fields by name.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Func<string, DialogResult?> _answer;
        private readonly Timer _timer = new Timer { Interval = 50 };

        public Ui(Func<string, DialogResult?> answer = null)
        {
            _answer = answer ?? (text => null);
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    string text = (string)Get(f, "msgbox_text");
                    Messages.Add(text);
                    MessageBoxButtons buttons = (MessageBoxButtons)Get(f, "msgbox_buttons");
                    f.DialogResult = _answer(text) ?? (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK);
                }
            };
            _timer.Start();
        }

        public string AllMessages { get { return string.Join("\n", Messages); } }

        public static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static T Get<T>(object o, string field) { return (T)Get(o, field); }

        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static void Click(object form, string handler) { Call(form, handler, null, EventArgs.Empty); }

        public void Dispose() { _timer.Stop(); _timer.Dispose(); }
    }
}
