using System;
using System.ComponentModel;

namespace lib.ui.collection
{
	/// <summary>
	/// Summary description for MenuItemComponent.
	/// </summary>
	[Serializable()]
	[DesignTimeVisible(false)] 
	public class MenuItemComponent : System.ComponentModel.Component
	{
		private System.Windows.Forms.MenuItem _control;
		private System.ComponentModel.Container components = null;

		public MenuItemComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public MenuItemComponent()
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
		public System.Windows.Forms.MenuItem control
		{
			get { return this._control; }
			set { this._control = value; }
		}
	}
}
