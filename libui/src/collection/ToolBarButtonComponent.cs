using System;
using System.ComponentModel;

namespace lib.ui.collection
{
	/// <summary>
	/// Summary description for ToolBarButtonComponent.
	/// </summary>
	[Serializable()]
	[DesignTimeVisible(false)] 
	public class ToolBarButtonComponent : System.ComponentModel.Component
	{
		private System.Windows.Forms.Button _control;
		private System.ComponentModel.Container components = null;

		public ToolBarButtonComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public ToolBarButtonComponent()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		[DefaultValue(null)]
		public System.Windows.Forms.Button control
		{
			get { return this._control; }
			set { this._control = value; }
		}
	}
}
