using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// A common base class for printable configuration objects.
	/// </summary>
	public class PrintConfigControl : UserControl
	{
		/// <summary>
		/// Returns the current value of the configuration.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConfigurationStorage Configuration { get; set; }

		/// <summary>
		/// Creates a new instance of the <see cref="PrintConfigControl"/> class.
		/// </summary>
		public PrintConfigControl()
		{
			// The preview hooks and Finish are empty virtual methods, so a derived control
			// overrides only the ones it needs.
			InitializeComponent();
		}

		/// <summary>
		/// Fires each time when the printer preview needs to be updated due to configuration updates.
		/// </summary>
		public event EventHandler PreviewUpdateNecessary;

		/// <summary>
		/// Controls if the configuration change should be accepted or discarded.
		/// Used by the <see cref="PreviewForm"/> and <see cref="Finish(AcceptDiscard)"/>.
		/// </summary>
		public enum AcceptDiscard
		{
			/// <summary>
			/// This value is passed to Finish. The base Finish ignores it, so only overriding
			/// controls act on accept or discard.
			/// </summary>
			ACCEPT_CONFIG_CHANGES,	///<summary>Accept this configuration change.</summary>
			DISCARD_CONFIG_CHANGES, ///<summary>Discard this configuration change.</summary>
		}

		/// <summary>
		/// Gets called when the printer preview needs to be updated because printing has started or
		/// the user has clicked on the update preview button in the preview form.
		/// </summary>
		/// <param name="e">Print Event Arguments.</param>
		public virtual void PreviewBeginPrint(System.Drawing.Printing.PrintEventArgs e)
		{ 
		}

		/// <summary>
		/// <see cref="System.Drawing.Printing.PrintDocument.QueryPageSettings"/>
		/// </summary>
		/// <param name="e"><see cref="System.Drawing.Printing.PrintDocument.QueryPageSettings"/></param>
		public virtual void PreviewQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{ 
		}

		/// <summary>
		/// <see cref="System.Drawing.Printing.PrintDocument.PrintPage"/>
		/// </summary>
		/// <param name="e"><see cref="System.Drawing.Printing.PrintDocument.PrintPage"/></param>
		public virtual void PreviewPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{ 
		}

		/// <summary>
		/// Gets called when the printer preview has finished.
		/// </summary>
		/// <param name="e">Print Event Arguments.</param>
		public virtual void PreviewEndPrint(System.Drawing.Printing.PrintEventArgs e)
		{ 
		}

		/// <summary>
		/// This method should be called by the derived class only when the printer information
		/// should be printed again due to configuration updates.
		/// </summary>
		protected void OnPreviewUpdateNecessary()
		{
			// With no subscriber this does nothing. Derived controls call it after a configuration
			// change so the owner can rebuild the preview.
			if (PreviewUpdateNecessary != null)
			{
				PreviewUpdateNecessary(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Finish this configuration.
		/// </summary>
		/// <param name="config_changes">Whether the just done configuration changes should take effect or should be discarded.</param>
		public virtual void Finish(AcceptDiscard config_changes)
		{ 
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="PrintConfigControl"/>
		/// and optionally releases the managed resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent here never creates a container, so components stays null unless
			// a derived class assigns it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PrintConfigControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "PrintConfigControl";
			this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
	}
}
