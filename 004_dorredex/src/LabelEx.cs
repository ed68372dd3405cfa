using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVMETOR.BaseFW.UControl
{
	/// <summary>
	/// Label whose background is transparent when built with the parameterless constructor, and
	/// which carries one free string in UserProperty.
	/// </summary>
	public class LabelEx : System.Windows.Forms.Label
	{
		private System.ComponentModel.IContainer components;
        private string _userProperty = "";

		public LabelEx()
		{
			InitializeComponent();
			this.BackColor = Color.Transparent;
		}

		public LabelEx(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// This constructor leaves BackColor at the Label default; only the parameterless one
			// sets it transparent.
			InitializeComponent();
		}

        /// <summary>
        /// UserProperty属性
        /// </summary>
        public string UserProperty
        {
            set { _userProperty = value; }
            get
            {
                return _userProperty;
            }
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
