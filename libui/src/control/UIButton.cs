/*
 * Extends the WinForms Button so that Enter clicks it, an optional Yes/No confirmation gates its
 * Click handlers, and exceptions from those handlers go to a shared error routine instead of
 * escaping. Text assignments are treated as resource keys: the setter keeps the key and shows
 * localized text, and refreshLanguage looks the key up again later. initializeUI must be called
 * after imageName and imageSize are set, because only then is the image loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// Summary description for UIButton.
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Button))]
	public class UIButton : System.Windows.Forms.Button, UIControl
	{
		private string resKey;
		private bool _confirmBeforeProcess = false;
		private bool _pressWhenEnter = true;
		private string _imageName = null;
		private Size _imageSize = new Size(24, 24);
		private string _toolTipText = null;

		public UIButton()
		{
		}

		// initialize //////////////////////////////////
		private void debugOut(object a_msg, params object[] a_param) {
			lib.util.Library.debugOut(this, a_msg, a_param);
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return && this.pressWhenEnter)
			{
				this.PerformClick();
				e.Handled = true;
			}

			base.OnKeyDown(e);
		}

		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			// enter 키가 들어왔을 때 이벤트 처리를 하기 위해 처리
			if (this.pressWhenEnter && keyData == Keys.Return) return true;

			// Up and Down are declared non-input keys, so the form keeps them for focus navigation
			// instead of passing them to this button.
			if (keyData == Keys.Up || keyData == Keys.Down) return false;

			return base.IsInputKey (keyData);
		}

		private void InitializeComponent() {
		}

		protected override void OnClick(EventArgs e)
		{
			try 
			{
				if (this.confirmBeforeProcess) 
				{
					// Choosing No skips base.OnClick, so no Click handler runs; the completion
					// message appears only if the handlers return without throwing.
					if (lib.util.ClientLib.showConfirm(
						this, lib.info.ClientInfo.msg("processConfirm", this.Text),
						MessageBoxButtons.YesNo) == DialogResult.Yes) 
					{
						System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
						base.OnClick(e);
						lib.util.ClientLib.showMessage(
							this, lib.info.ClientInfo.msg("processComplete", this.Text));
					}
				} 
				else 
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					base.OnClick(e);
				}
			} 
			catch (Exception err) 
			{
				lib.util.ClientLib.errHandle(this, err);
			} 
			finally 
			{
				// Runs on every path, including a declined confirmation or a caught exception, so
				// the wait cursor set above is always reset.
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		[DefaultValue(null)]
		public override string Text {
			get { return base.Text; }
			set { resKey = value; base.Text = lib.util.ClientLib.getLocalizedString(this, value); }
		}

		public void refreshLanguage()
		{
			base.Text = lib.util.ClientLib.getLocalizedString(resKey);
		}


		[DefaultValue(true)]
		public bool pressWhenEnter {
			get { return this._pressWhenEnter; }
			set { this._pressWhenEnter = value; }
		}

		[DefaultValue(false)]
		public bool confirmBeforeProcess {
			get { return this._confirmBeforeProcess; }
			set { this._confirmBeforeProcess = value; }
		}

		public Size imageSize {
			get { return this._imageSize; }
			set { this._imageSize = value; }
		}

		[DefaultValue(null)]
		public string imageName {
			get { return this._imageName; }
			set { this._imageName = lib.util.Library.toNonZeroLengthString(value); }
		}

		[DefaultValue(null)]
		public string toolTipText
		{
			get { return this._toolTipText; }
			// Stored already localized and with no key kept, so refreshLanguage does not update
			// it.
			set { this._toolTipText = lib.util.ClientLib.getLocalizedString(this, value); }
		}

		#region UIControl Members

		public virtual void initializeUI()	{
			if (this.imageName != null) {
				// The image is loaded at the requested size, which is 24 by 24 unless imageSize
				// was changed before this call.
				this.Image = lib.util.ClientLib.getImage(this.imageName, this.imageSize);
				this.ImageAlign = ContentAlignment.MiddleLeft;
			}
		}

		#endregion
	}
}
