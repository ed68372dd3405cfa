/*
 * A composite control that pairs a label with a date picker. Title reads and writes the label
 * text, DateValue and IsEnable forward to the picker, and two properties expose the child controls
 * themselves. The constructor builds the children through InitializeComponent and only then sets
 * the picker to today's date, because the picker does not exist before that call.
 */
using System.Windows.Forms;

namespace EVMETOR.BaseFW.UControl
{
    public partial class UCDateTime : UserControl
    {


        public UCDateTime()
        {
            InitializeComponent();
            dtpDateTime.Value = System.DateTime.Today;
        }

        public string Title
        {
            get { return lbText.Text; }
            set { lbText.Text = value; }
        }


        public System.DateTime DateValue
        {
            get { return dtpDateTime.Value; }
            set { dtpDateTime.Value = value; }
        }


        public bool IsEnable
        {
            get { return dtpDateTime.Enabled; }
            set { dtpDateTime.Enabled = value; }
        }


        public LabelEx LabelText
        {
            get
            {
                return lbText;
            }

            set
            {
                lbText = value;
            }
        }

        public System.Windows.Forms.DateTimePicker DateTimeControl
        {
            get
            {
                return dtpDateTime;
            }

            set
            {
                dtpDateTime = value;
            }
        }
    }
}
