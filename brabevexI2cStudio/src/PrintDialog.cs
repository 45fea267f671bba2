/*
 * A two-page wizard form for printing. On the first page the user sets the printer document
 * options and picks one of the caller-supplied print config controls from a combo box. The second
 * page shows a one-page print preview, and advancing past it closes the form with OK.
 * PrintConfigControls must be set before the form is shown; Configuration can restore saved
 * printer options. While the form is open, the PrintDocument's print events go to the selected
 * control. On close, every control is told to accept or discard its changes, and on OK the printer
 * options are saved back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class PrintDialog : Form
	{
		/// <summary>
		/// Localized button texts, chosen once in the constructor and applied by SelectPage.
		/// </summary>
		private string m_btn_next_text;
		private string m_btn_finish_text;
		private const string m_btn_next_text_e   = "Next >";
		private const string m_btn_next_text_g   = "Weiter >";
		private const string m_btn_finish_text_e = "Finish";
		private const string m_btn_finish_text_g = "Fertig";
		
		// attributes
		private PrintDocument m_print_document;
		private ConfigurationStorage m_config;
		private List<PrintConfigControl> m_print_config_controls;
		/// <summary>
		/// Current wizard page: 0 is configuration, 1 is preview, and page 2 is never shown because
		/// SelectPage closes the form for it.
		/// </summary>
		private int m_selected_page;
		private PrintConfigControl m_selected_print_config_control;
		/// <summary>
		/// Pages rendered in the current preview pass; PreviewBeginPrint resets it to zero.
		/// </summary>
		private int m_printed_pages;
		
		// designer controls
		private IContainer components;
		private TableLayoutPanel m_tlp_buttons;
		private Button m_btn_back;
		private Button m_btn_next;
		private Button m_btn_cancel;
		private PrintDocumentConfigControl m_print_document_config;
		private TableLayoutPanel m_tlp_main;
		private PrintPreviewControl m_print_preview;
		private TableLayoutPanel m_tlp_config;
		private ComboBox m_cmb_print_config_control_selection;
		
		/// <summary>
		/// Creates a new instance of the PrintDialog class.
		/// </summary>
		public PrintDialog()
		{
			// Must run first, because the PrintDocument setter below writes into designer
			// controls.
			this.InitializeComponent();

			if (Language.IsGerman)
            {
                m_btn_next_text   = m_btn_next_text_g;
                m_btn_finish_text = m_btn_finish_text_g;
            }
            else
            {
                m_btn_next_text   = m_btn_next_text_e;
                m_btn_finish_text = m_btn_finish_text_e;
            }
			
			// initialize attributes
			this.PrintDocument = new PrintDocument();
			// Default storage for the printer options; a caller may replace it through
			// Configuration, which also loads any saved options.
			m_config = new ConfigurationStorage(this, new Version(1, 0));
		}
		
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// is there any printer installed
			if (PrinterSettings.InstalledPrinters.Count == 0)
			{
				// Without an installed printer the form closes and reports the error, returning
				// before any event handler is attached.
				this.Close();
				ExceptionHandling.HandleException(new InvalidPrinterException(m_print_document.PrinterSettings), ExceptionHandling.OutputMode.LOG_AND_SHOW);
				return;
			}
			
			// are the print config controls set
			if (m_print_config_controls == null)
            {
                this.Close();
                if (Language.IsGerman)
                {
                    throw new Exception("Die Property \"PrintConfigControls\" muss vor dem Öffnen des Dialogs gesetzt werden.");
                }
                else
                {
                    throw new Exception("The property \"PrintConfigControls\" must be set before showing the dialog.");
                }
            }
			
			// initialize the form
			this.SelectPage(0);
			
			// add event handlers
			m_print_document.BeginPrint += new PrintEventHandler(this.PreviewBeginPrint);
			// Handlers are attached only after both checks pass, so every preview pass is routed
			// to the selected config control.
			m_print_document.PrintPage += new PrintPageEventHandler(this.PreviewPrintPage);
			m_print_document.EndPrint += new PrintEventHandler(this.PreviewEndPrint);
			m_print_document.QueryPageSettings += new QueryPageSettingsEventHandler(this.PreviewQueryPageSettings);
			
			foreach (PrintConfigControl control in m_print_config_controls)
			{
				// Lets each config control ask for the preview to be redrawn after its settings
				// change.
				control.PreviewUpdateNecessary += new EventHandler(this.PreviewUpdateNecessary);
			}
		}
		
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			
			// save the settings
			if (this.DialogResult != DialogResult.OK)
			{
				// Clearing the selection makes the loop below discard the changes of every
				// control.
				m_selected_print_config_control = null;
			}
			else
			{
				// Printer options are stored only on OK, under the same key the Configuration
				// setter reads back.
				m_config.Values["printer_options"] = m_print_document_config.Configuration;
			}
			
			// remove event handlers
			m_print_document.BeginPrint -= new PrintEventHandler(this.PreviewBeginPrint);
			// Removal with new delegate instances works because delegates compare equal by target
			// and method.
			m_print_document.PrintPage -= new PrintPageEventHandler(this.PreviewPrintPage);
			m_print_document.EndPrint -= new PrintEventHandler(this.PreviewEndPrint);
			m_print_document.QueryPageSettings -= new QueryPageSettingsEventHandler(this.PreviewQueryPageSettings);
			
			foreach (PrintConfigControl control in m_print_config_controls)
			{
				control.PreviewUpdateNecessary -= new EventHandler(this.PreviewUpdateNecessary);
			}
			
			// Finish is called once for each control: accept for the selected one and discard for
			// all the others.
			foreach (PrintConfigControl control in m_print_config_controls)
			{
				if (control == m_selected_print_config_control)
				{
					control.Finish(PrintConfigControl.AcceptDiscard.ACCEPT_CONFIG_CHANGES);
				}
				else
				{
					control.Finish(PrintConfigControl.AcceptDiscard.DISCARD_CONFIG_CHANGES);
				}
			}
		}
		
		/// <value>
		/// Gets or sets the current PrintDocument.
		/// </value>
		public PrintDocument PrintDocument
		{
			get { return m_print_document; }
			set {
				m_print_document = value;
				// The document is shared by the options control and the preview, so both always
				// work on the same instance.
				m_print_document_config.PrintDocument = value;
				m_print_preview.Document = value;
            }
		}
		
		/// <value>
		/// Gets or sets the ConfigurationStorage.
		/// </value>
		public ConfigurationStorage Configuration
		{
			get { return m_config; }
			set {
				m_config = value;
				
				// A null default means that when no saved "printer_options" exist, the options
				// control keeps its current configuration.
				ConfigurationStorage print_document_config = m_config.GetValueWithDefault<ConfigurationStorage>("printer_options", null);
				if (print_document_config != null)
				{
					m_print_document_config.Configuration = print_document_config;
				}
			}
		}
		
		/// <value>
		/// Gets or sets the defined PrintConfigControls.
		/// </value>
		public List<PrintConfigControl> PrintConfigControls
		{
			get { return m_print_config_controls; }
			set {
				m_print_config_controls = value;
				// The combo box is rebuilt before selecting, so its indexes match the list indexes
				// used below.
				this.InitPrintConfigControlSelection();
				
				if (value.Count > 0)
				{
					// The first control is preselected; an empty list selects nothing, which
					// leaves Next disabled on page 0.
					this.SelectedPrintConfigControl = value[0];
				}
				else
				{
					this.SelectedPrintConfigControl = null;
				}
			}
		}
		
		/// <value>
		/// Gets or sets the currently selected PrintConfigControl.
		/// </value>
		public PrintConfigControl SelectedPrintConfigControl
		{
			get { return m_selected_print_config_control; }
			set {
				// Selection works through list indexes, so it needs the list to exist.
				if (m_print_config_controls == null)
				{
					if (Language.IsGerman)
					{
						throw new Exception("Kann den Wert nicht übernehmen, da die Property \"PrintConfigControls\" nicht gesetzt ist.");
					}
					else
					{
						throw new Exception("Cannot set the specified value, because the property \"PrintConfigControls\" is not set.");
					}
				}
				
				int selected_index;
				if (value != null)
				{
					// IndexOf returns -1 for a control not in the list, which clears the selection
					// just as null does.
					selected_index = m_print_config_controls.IndexOf(value);
				}
				else
				{
					selected_index = -1;
				}
				
				// The selection is done by the SelectedIndexChanged handler, which runs only when
				// the index actually changes.
				m_cmb_print_config_control_selection.SelectedIndex = selected_index;
			}
		}
		
		// initializes the selected page
		private void InitPrintConfigControlSelection()
		{
			// Items are added in list order, so combo index n refers to
			// m_print_config_controls[n].
			m_cmb_print_config_control_selection.BeginUpdate();
			m_cmb_print_config_control_selection.Items.Clear();
			foreach (PrintConfigControl control in m_print_config_controls)
			{
				m_cmb_print_config_control_selection.Items.Add(control.Name);
			}
			m_cmb_print_config_control_selection.EndUpdate();
		}
		
		// select a new page
		private void SelectPage(int page)
		{
			m_tlp_main.SuspendLayout();
			
			switch (page)
			{
			// Configuration page: the config row takes all the height and the preview row
			// collapses to zero.
			case 0:
				m_tlp_main.RowStyles[0] = new RowStyle(SizeType.Percent, 100);
				m_tlp_main.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
				m_print_preview.Visible = false;
				
				m_btn_back.Enabled = false;
				// Next is usable only when there is at least one config control to choose.
				if (m_print_config_controls.Count > 0)
				{
					m_btn_next.Enabled = true;
				}
				else
				{
					m_btn_next.Enabled = false;
				}
				
				m_btn_next.Text = m_btn_next_text;
				break;
				
			// Preview page: the rows swap, and Next becomes the finish button.
			case 1:
				// print preview
				m_tlp_main.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
				m_tlp_main.RowStyles[1] = new RowStyle(SizeType.Percent, 100);
				m_print_preview.Visible = true;
				
				m_btn_back.Enabled = true;
				m_btn_next.Enabled = true;
				
				m_btn_next.Text = m_btn_finish_text;
				
				// Forces a new print pass so that the preview reflects the current settings.
				m_print_preview.InvalidatePreview();
				break;
				
			case 2:
				// spooling
				this.DialogResult = DialogResult.OK;
				this.Close();
				break;
			}
			
			m_tlp_main.ResumeLayout();
			m_tlp_main.PerformLayout();
			// Stored after the switch, so for page 2 the field is updated after the form has
			// already been closed.
			m_selected_page = page;
		}
		
		// event handlers
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		private void m_btn_back_Click(object sender, EventArgs e)
		{
			// Back is enabled only on page 1, so this always goes from page 1 to page 0.
			this.SelectPage(m_selected_page - 1);
		}
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		private void m_btn_next_Click(object sender, EventArgs e)
		{
			this.SelectPage(m_selected_page + 1);
		}
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		private void m_cmb_print_config_control_selection_SelectedIndexChanged(object sender, EventArgs e)
		{
			// set the selected print config control
			if (m_cmb_print_config_control_selection.SelectedIndex != -1)
			{
				// Combo index maps straight to the list: index 2 selects the third control.
				m_selected_print_config_control = m_print_config_controls[m_cmb_print_config_control_selection.SelectedIndex];
				m_selected_print_config_control.AutoSize = true;
				m_selected_print_config_control.Dock = DockStyle.Fill;
			}
			else
			{
				m_selected_print_config_control = null;
			}
			
			// insert the selected print config control at the correct position
			foreach (Control control in m_tlp_config.Controls)
			{
				// Finds the control shown before; the exact BaseType test matches only direct
				// subclasses of PrintConfigControl, so the combo box is never removed.
				if (control.GetType().BaseType == typeof(PrintConfigControl))
				{
					m_tlp_config.Controls.Remove(control);
					// Only one config control is in the panel at a time, and leaving the loop here
					// avoids changing the collection while it is enumerated.
					break;
				}
			}
			
			if (m_selected_print_config_control != null)
			{
				// Cell column 0, row 1, directly below the combo box.
				m_tlp_config.Controls.Add(m_selected_print_config_control, 0, 1);
			}
			
			// update the preview
			m_print_preview.InvalidatePreview();
		}
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.Drawing.Printing.PrintEventArgs"/> that contains the event data.</param>
		private void PreviewBeginPrint(object sender, PrintEventArgs e)
		{
			// Reset here so that the one-page limit in PreviewPrintPage applies to each pass on
			// its own.
			m_printed_pages = 0;
			
			if (m_selected_print_config_control == null)
			{
				// With nothing selected there is nothing to render, so the pass is cancelled.
				e.Cancel = true;
				return;
			}
			
			// display wait cursor
			this.Cursor = Cursors.WaitCursor;
			
			m_selected_print_config_control.PreviewBeginPrint(e);
		}
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.Drawing.Printing.QueryPageSettingsEventArgs"/> that contains the event data.</param>
		private void PreviewQueryPageSettings(object sender, QueryPageSettingsEventArgs e)
		{
			if (m_selected_print_config_control == null)
			{
				e.Cancel = true;
				return;
			}
			
			m_selected_print_config_control.PreviewQueryPageSettings(e);
		}
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.Drawing.Printing.PrintPageEventArgs"/> that contains the event data.</param>
		private void PreviewPrintPage(object sender, PrintPageEventArgs e)
		{
			if (m_selected_print_config_control == null)
			{
				e.Cancel = true;
				return;
			}
			
			m_selected_print_config_control.PreviewPrintPage(e);
			
			// the preview shows the first page only
			m_printed_pages++;
			// After the first page the counter is 1, so HasMorePages is forced false even if the
			// control asked for more pages.
			if (m_printed_pages >= 1)
			{
				e.HasMorePages = false;
			}
		}
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.Drawing.Printing.PrintEventArgs"/> that contains the event data.</param>
		private void PreviewEndPrint(object sender, PrintEventArgs e)
		{
			if (m_selected_print_config_control == null)
			{
				e.Cancel = true;
				return;
			}
			
			// The wait cursor set in PreviewBeginPrint is reset only when a control handled the
			// pass.
			m_selected_print_config_control.PreviewEndPrint(e);
			
            // restore standard cusor
            this.Cursor = Cursors.Default;
		}
		
		/// <param name="sender">The <see cref="System.Object"/> sending the event.</param>
		/// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
		private void PreviewUpdateNecessary(object sender, EventArgs e)
		{
			// Triggers a new preview pass through the print handlers above.
			m_print_preview.InvalidatePreview();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components; the child controls are disposed by the
			// base Form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		// creates and lays out the controls of the dialog
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintDialog));
			this.m_tlp_buttons = new TableLayoutPanel();
			this.m_btn_back = new Button();
			this.m_btn_cancel = new Button();
			this.m_btn_next = new Button();
			this.m_tlp_main = new TableLayoutPanel();
			this.m_print_preview = new PrintPreviewControl();
			this.m_tlp_config = new TableLayoutPanel();
			this.m_cmb_print_config_control_selection = new ComboBox();
			this.m_print_document_config = new PrintDocumentConfigControl();
			this.m_tlp_buttons.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.m_tlp_config.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tlp_buttons
			// 
			resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
			this.m_tlp_main.SetColumnSpan(this.m_tlp_buttons, 2);
			this.m_tlp_buttons.Controls.Add(this.m_btn_back, 0, 0);
			this.m_tlp_buttons.Controls.Add(this.m_btn_cancel, 2, 0);
			this.m_tlp_buttons.Controls.Add(this.m_btn_next, 1, 0);
			this.m_tlp_buttons.Name = "m_tlp_buttons";
			// 
			// m_btn_back
			// 
			resources.ApplyResources(this.m_btn_back, "m_btn_back");
			this.m_btn_back.Name = "m_btn_back";
			this.m_btn_back.UseVisualStyleBackColor = true;
			this.m_btn_back.Click += new EventHandler(this.m_btn_back_Click);
			// 
			// m_btn_cancel
			// 
			resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
			this.m_btn_cancel.DialogResult = DialogResult.Cancel;
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_btn_cancel.UseVisualStyleBackColor = true;
			// 
			// m_btn_next
			// 
			resources.ApplyResources(this.m_btn_next, "m_btn_next");
			this.m_btn_next.Name = "m_btn_next";
			this.m_btn_next.UseVisualStyleBackColor = true;
			this.m_btn_next.Click += new EventHandler(this.m_btn_next_Click);
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_print_document_config, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 2);
			this.m_tlp_main.Controls.Add(this.m_print_preview, 1, 1);
			this.m_tlp_main.Controls.Add(this.m_tlp_config, 0, 1);
			this.m_tlp_main.Name = "m_tlp_main";
			// 
			// m_print_preview
			// 
			resources.ApplyResources(this.m_print_preview, "m_print_preview");
			this.m_print_preview.Name = "m_print_preview";
			// 
			// m_tlp_config
			// 
			resources.ApplyResources(this.m_tlp_config, "m_tlp_config");
			this.m_tlp_config.Controls.Add(this.m_cmb_print_config_control_selection, 0, 0);
			this.m_tlp_config.Name = "m_tlp_config";
			// 
			// m_cmb_print_config_control_selection
			// 
			resources.ApplyResources(this.m_cmb_print_config_control_selection, "m_cmb_print_config_control_selection");
			this.m_cmb_print_config_control_selection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_cmb_print_config_control_selection.FormattingEnabled = true;
			this.m_cmb_print_config_control_selection.Name = "m_cmb_print_config_control_selection";
			this.m_cmb_print_config_control_selection.SelectedIndexChanged += new EventHandler(this.m_cmb_print_config_control_selection_SelectedIndexChanged);
			// 
			// m_print_document_config
			// 
			resources.ApplyResources(this.m_print_document_config, "m_print_document_config");
			this.m_tlp_main.SetColumnSpan(this.m_print_document_config, 2);
			this.m_print_document_config.Name = "m_print_document_config";
			// 
			// PrintDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_btn_cancel;
			this.Controls.Add(this.m_tlp_main);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintDialog";
			this.ShowInTaskbar = false;
			this.m_tlp_buttons.ResumeLayout(false);
			this.m_tlp_buttons.PerformLayout();
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.m_tlp_config.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
