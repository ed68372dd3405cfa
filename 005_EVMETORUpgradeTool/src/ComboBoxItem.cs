/*
 * Holds a display text and an arbitrary value object; ToString returns only the text, so a list
 * that shows items by ToString displays it.
 */
namespace EVMETOR.UpgradeTool
{
    public class ComboBoxItem
    {
        private string _text = null;
        private object _value = null;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
