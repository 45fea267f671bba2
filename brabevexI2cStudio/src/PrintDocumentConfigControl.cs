/*
 * A WinForms control that edits a PrintDocument's printer, paper size and source, margins,
 * orientation, colour and print-to-file flag. The caller assigns PrintDocument before the control
 * loads. OnLoad then fills the lists from the installed printers and the document, copies the
 * document's values into the controls, and only then sets m_init_complete so the change handlers
 * start writing back. Each handler writes its change straight into the document, and paper or
 * orientation changes also rebuild the margin lists and refresh the controls. Configuration saves
 * and restores the same settings through a ConfigurationStorage.
 */
namespace brabevex.I2cStudio
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Globalization;
	using System.Windows.Forms;

	/// <summary>
	/// Usercontrol to configurate the properties of a System.Drawing.Printing.PrintDocument instanze
	/// </summary>
	public class PrintDocumentConfigControl : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the PrintDocumentConfigControl class.
		/// </summary>
		public PrintDocumentConfigControl() {
			// Handlers wired in InitializeComponent must ignore the events raised while the
			// controls are being built and filled, so this flag starts false.
			m_init_complete = false;
			InitializeComponent();
		}

		/// <summary>
		/// OnLoad event handler
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// In the designer no document is assigned. Returning here also leaves m_init_complete
			// false, so every handler stays inert.
			if (m_print_document == null) {
				// Designmodus
				return;
			}

			// With no installed printer, the whole panel is disabled and m_init_complete stays
			// false, so no handler ever touches the document.
			if (PrinterSettings.InstalledPrinters.Count == 0) {
				m_no_printer = true;
				m_tlp_main.Enabled = false;
				return;
			}

			m_tlp_main.Enabled = true;
			m_no_printer = false;

			// The order matters: the paper lists and margin lists must exist before
			// PrintDocumentToGui selects entries in them by name or by index.
			InitPrinterControl();
			InitPaperControls();
			InitMarginsControls();

			PrintDocumentToGui();

			m_init_complete = true;
		}

		/// <summary>
		/// Sets the PrintDocument to configure
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public PrintDocument PrintDocument {
			set {
				// The dialog gets the document's own PrinterSettings object, so changes made in
				// the properties dialog land directly in the document.
				m_print_document = value;
				m_print_dialog.PrinterSettings = value.PrinterSettings;
			}
		}

		/// <summary>
		/// Gets/Sets the configuration storage
		/// </summary>
		[Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ConfigurationStorage Configuration {
			get {
				// Tagged as version 1.0. The printer name is always stored; the page values are
				// stored only when a printer exists.
				ConfigurationStorage cfg = new ConfigurationStorage( this, new Version( 1, 0 ) );
				cfg.Values["printer_name"] = m_print_document.PrinterSettings.PrinterName;
				if (m_no_printer == true) {
					return cfg;
				}

				cfg.Values["margin_top"] = m_print_document.DefaultPageSettings.Margins.Top;
				cfg.Values["margin_bottom"] = m_print_document.DefaultPageSettings.Margins.Bottom;
				cfg.Values["margin_right"] = m_print_document.DefaultPageSettings.Margins.Right;
				cfg.Values["margin_left"] = m_print_document.DefaultPageSettings.Margins.Left;
				// PaperSize and PaperSource are stored as objects, not as names; the setter reads
				// them back with the same types.
				cfg.Values["paper_size"] = m_print_document.DefaultPageSettings.PaperSize;
				cfg.Values["paper_source"] = m_print_document.DefaultPageSettings.PaperSource;
				cfg.Values["print_to_file"] = m_print_document.PrinterSettings.PrintToFile;
				cfg.Values["color"] = m_print_document.DefaultPageSettings.Color;
				cfg.Values["landscape"] = m_print_document.DefaultPageSettings.Landscape;

				return cfg;
			}
			set {
				if (m_no_printer == true) {
					return;
				}

				// The stored printer is applied only if it is still installed; otherwise the whole
				// stored configuration is skipped. Any missing key falls back to the document's
				// current value.
				string pn = value.GetValueWithDefault( "printer_name", m_print_document.PrinterSettings.PrinterName );
				bool ok = false;
				foreach (string p in PrinterSettings.InstalledPrinters) {
					if (pn == p) {
						ok = true;
						break;
					}
				}

				if (ok == false) {
					return;
				}

				m_print_document.PrinterSettings.PrinterName = pn;
				m_print_document.DefaultPageSettings.Margins.Top    = value.GetValueWithDefault<int>( "margin_top",    m_print_document.DefaultPageSettings.Margins.Top );
				m_print_document.DefaultPageSettings.Margins.Bottom = value.GetValueWithDefault<int>( "margin_bottom", m_print_document.DefaultPageSettings.Margins.Bottom );
				m_print_document.DefaultPageSettings.Margins.Right  = value.GetValueWithDefault<int>( "margin_right",  m_print_document.DefaultPageSettings.Margins.Right );
				m_print_document.DefaultPageSettings.Margins.Left   = value.GetValueWithDefault<int>( "margin_left",   m_print_document.DefaultPageSettings.Margins.Left );

				m_print_document.DefaultPageSettings.PaperSize    = value.GetValueWithDefault<PaperSize>(   "paper_size",   m_print_document.DefaultPageSettings.PaperSize );
				m_print_document.DefaultPageSettings.PaperSource  = value.GetValueWithDefault<PaperSource>( "paper_source", m_print_document.DefaultPageSettings.PaperSource );
				m_print_document.PrinterSettings.PrintToFile      = value.GetValueWithDefault<bool>(        "print_to_file", m_print_document.PrinterSettings.PrintToFile );
				m_print_document.DefaultPageSettings.Color        = value.GetValueWithDefault<bool>(        "color",         m_print_document.DefaultPageSettings.Color );
				m_print_document.DefaultPageSettings.Landscape    = value.GetValueWithDefault<bool>(        "landscape",     m_print_document.DefaultPageSettings.Landscape );
			}
		}

		private void InitPrinterControl() {
			m_cmb_printer.BeginUpdate();
			m_cmb_printer.Items.Clear();

			foreach (string p in PrinterSettings.InstalledPrinters) {
				m_cmb_printer.Items.Add( p );
			}

			m_cmb_printer.EndUpdate();
		}

		private void InitPaperControls() {
			List<PaperSize> ps_list = new List<PaperSize>();
			// The collections are copied into lists so that a combo index can later be mapped back
			// to the object. Names are added in the same order, so combo index i always matches
			// list entry i.
			foreach (PaperSize ps in m_print_document.PrinterSettings.PaperSizes) {
				ps_list.Add( ps );
			}

			List<PaperSource> pso_list = new List<PaperSource>();
			foreach (PaperSource pso in m_print_document.PrinterSettings.PaperSources) {
				pso_list.Add( pso );
			}

			m_cmb_paper_size.BeginUpdate();
			m_cmb_paper_size.Items.Clear();

			foreach (PaperSize ps in ps_list) {
				m_cmb_paper_size.Items.Add( ps.PaperName );
			}

			m_cmb_paper_size.EndUpdate();

			if (ps_list.Count > 0) {
				m_cmb_paper_size.Enabled = true;
			} else {
				m_cmb_paper_size.Enabled = false;
			}

			// The list is kept in Tag, and m_cmb_paper_size_SelectedIndexChanged reads it back
			// from there. An empty list disables the combo.
			m_cmb_paper_size.Tag = ps_list;

			m_cmb_paper_source.BeginUpdate();
			m_cmb_paper_source.Items.Clear();

			foreach (PaperSource pso in pso_list) {
				m_cmb_paper_source.Items.Add( pso.SourceName );
			}

			m_cmb_paper_source.EndUpdate();

			if (pso_list.Count > 0) {
				m_cmb_paper_source.Enabled = true;
			} else {
				m_cmb_paper_source.Enabled = false;
			}

			m_cmb_paper_source.Tag = pso_list;
		}

		/// <summary>
		/// Builds the choices for one margin spinner. max_margin is in hundredths of an inch, and
		/// the matching numeric values are stored in Tag as cm or inch, depending on the current
		/// region.
		/// </summary>
		private void InitMarginControl( DomainUpDown ctl, int max_margin ) {
			List<double> vl = new List<double>();
			ctl.Items.Clear();
			if (RegionInfo.CurrentRegion.IsMetric == true) {
				// *10 turns hundredths into thousandths of an inch for the conversion. Example: a
				// height of 1169 becomes 11690, which is about 29690 hundredths of a mm. The loop
				// then gives steps of 1 mm, from 0.00 to 29.60 cm.
				int max_mm = PrinterUnitConvert.Convert( max_margin * 10, PrinterUnit.ThousandthsOfAnInch, PrinterUnit.HundredthsOfAMillimeter );

				for (int i = 0; i < max_mm; i += 100) {
					vl.Add( (double)i / 1000.0 );
					ctl.Items.Add( String.Format( "{0:f2} cm", (double)i / 1000.0 ) );
				}
			} else {
				// Steps of 0.1 inch. Example: 1169 gives 0.00 to 11.60 inch, which is 117 entries.
				for (int i = 0; i < max_margin; i += 10) {
					vl.Add( (double)i / 100.0 );
					ctl.Items.Add( String.Format( "{0:f2} inch", (double)i / 100.0 ) );
				}
			}

			ctl.Tag = vl;
		}

		private void InitMarginsControls() {
			PaperSize ps = m_print_document.DefaultPageSettings.PaperSize;

			// Top and bottom are limited by the paper height, left and right by its width.
			InitMarginControl( m_dud_top,    ps.Height );
			InitMarginControl( m_dud_bottom, ps.Height );
			InitMarginControl( m_dud_left,   ps.Width  );
			InitMarginControl( m_dud_right,  ps.Width  );
		}

		/// <summary>
		/// Selects the first entry that is at least the margin, so the value rounds up to the next
		/// step. Example (metric): 100 hundredths of an inch is 2.54 cm, which selects 2.60 cm.
		/// Values above the largest entry are clamped to it.
		/// </summary>
		private void ValueToMarginControl( DomainUpDown ctl, int val ) {
			double fval;
			if (RegionInfo.CurrentRegion.IsMetric == true) {
				fval = PrinterUnitConvert.Convert( val * 10, PrinterUnit.ThousandthsOfAnInch, PrinterUnit.HundredthsOfAMillimeter ) / 1000.0;
			} else {
				fval = val / 100.0;
			}

			List<Double> vl = (List<Double>)ctl.Tag;
			fval = Math.Min( fval, vl[vl.Count - 1] );

			for (int i = 0; i < vl.Count; i++) {
				if (vl[i] >= fval) {
					ctl.SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// The inverse of ValueToMarginControl, truncated to whole hundredths of an inch. Example:
		/// 2.60 cm is 2600 hundredths of a mm, about 1024 thousandths of an inch, which gives 102.
		/// A round trip from 100 therefore gives 102.
		/// </summary>
		private int ValueFromMarginControl( DomainUpDown ctl ) {
			List<Double> vl = (List<Double>)ctl.Tag;
			double fval = vl[ctl.SelectedIndex];

			int ivl;
			if (RegionInfo.CurrentRegion.IsMetric == true) {
				ivl = (int)(PrinterUnitConvert.Convert( fval * 1000.0, PrinterUnit.HundredthsOfAMillimeter, PrinterUnit.ThousandthsOfAnInch ) / 10.0);
			} else {
				ivl = (int)(fval * 100.0);
			}

			return ivl;
		}

		/// <summary>
		/// After init is complete, setting these controls raises their change handlers, which write
		/// the same values back into the document.
		/// </summary>
		private void PrintDocumentToGui() {
			m_cmb_printer.SelectedItem = m_print_document.PrinterSettings.PrinterName;
			m_chk_print_to_file.Checked = m_print_document.PrinterSettings.PrintToFile;
			m_chk_monochrome.Checked = !m_print_document.DefaultPageSettings.Color;

			// Paper size and source are selected by name, since the combos hold only the names.
			m_cmb_paper_size.SelectedItem = m_print_document.DefaultPageSettings.PaperSize.PaperName;
			m_cmb_paper_source.SelectedItem = m_print_document.DefaultPageSettings.PaperSource.SourceName;
			if (m_print_document.DefaultPageSettings.Landscape) {
				m_rb_landscape.Checked = true;
			} else {
				m_rb_portrait.Checked = true;
			}

			ValueToMarginControl( m_dud_top,    m_print_document.DefaultPageSettings.Margins.Top    );
			ValueToMarginControl( m_dud_bottom, m_print_document.DefaultPageSettings.Margins.Bottom );
			ValueToMarginControl( m_dud_left,   m_print_document.DefaultPageSettings.Margins.Left   );
			ValueToMarginControl( m_dud_right,  m_print_document.DefaultPageSettings.Margins.Right  );
		}

		private void m_cmb_printer_SelectedValueChanged( object sender, EventArgs e ) {
			if (m_init_complete == false) {
				return;
			}

			if (m_cmb_printer.SelectedIndex == -1) {
				return;
			}

			// Switching printers replaces the page settings with a copy of the new printer's
			// defaults, so paper sizes and sources match that printer before the lists are
			// rebuilt.
			m_print_document.PrinterSettings.PrinterName = (string)m_cmb_printer.Items[m_cmb_printer.SelectedIndex];
			m_print_document.DefaultPageSettings = (PageSettings)m_print_document.PrinterSettings.DefaultPageSettings.Clone();

			InitPaperControls();
			InitMarginsControls();
			PrintDocumentToGui();
		}

		private void m_btn_properties_Click( object sender, EventArgs e ) {
			// The dialog result is ignored. The controls are rebuilt anyway, because the dialog
			// edits the shared PrinterSettings.
			m_print_dialog.ShowDialog();

			InitPaperControls();
			InitMarginsControls();
			PrintDocumentToGui();
		}

		private void m_chk_print_to_file_CheckedChanged( object sender, EventArgs e ) {
			if (m_init_complete == false) {
				return;
			}

			m_print_document.PrinterSettings.PrintToFile = m_chk_print_to_file.Checked;
		}

		private void m_chk_monochrome_CheckedChanged( object sender, EventArgs e ) {
			if (m_init_complete == false) {
				return;
			}

			m_print_document.DefaultPageSettings.Color = !m_chk_monochrome.Checked;
		}

		/// <summary>
		/// Shared by all four margin spinners, so the user can type a value by hand. It takes
		/// effect when focus leaves the spinner.
		/// </summary>
		private void m_dud_Leave( object sender, EventArgs e ) {
			if (m_init_complete == false) {
				return;
			}

			DomainUpDown curr = (DomainUpDown)sender;

			List<Double> vl = (List<Double>)curr.Tag;

			// Removes the unit suffix, then parses with the current culture. Negative input
			// becomes 0, input above the largest entry becomes that entry, and unparsable text
			// becomes 0.
			string text = curr.Text.Replace( "cm", "" );
			text = text.Replace( "inch", "" );

			double fval;
			try {
				fval = Convert.ToDouble( text );
				if (fval < 0.0) {
					fval = 0.0;
				} else if (fval > vl[vl.Count - 1]) {
					fval = vl[vl.Count - 1];
				}
			} catch {
				fval = 0.0;
			}

			// Snaps to the first entry that is at least the typed value. Example: 1.23 cm selects
			// 1.30 cm. The margin is then taken from that selection, not from the raw text.
			for (int i = 0; i < vl.Count; i++) {
				if (vl[i] >= fval) {
					curr.SelectedIndex = i;
					break;
				}
			}

			if (sender == m_dud_top) {
				m_print_document.DefaultPageSettings.Margins.Top = ValueFromMarginControl( curr );
			} else if (sender == m_dud_bottom) {
				m_print_document.DefaultPageSettings.Margins.Bottom = ValueFromMarginControl( curr );
			} else if (sender == m_dud_right) {
				m_print_document.DefaultPageSettings.Margins.Right = ValueFromMarginControl( curr );
			} else if (sender == m_dud_left) {
				m_print_document.DefaultPageSettings.Margins.Left = ValueFromMarginControl( curr );
			}
		}

		private void m_cmb_paper_size_SelectedIndexChanged( object sender, EventArgs e ) {
			if (m_init_complete == false) {
				return;
			}

			if (m_cmb_paper_size.SelectedIndex == -1) {
				return;
			}

			List<PaperSize> ps_list = (List<PaperSize>)m_cmb_paper_size.Tag;
			// Uses the index-aligned list stored by InitPaperControls. The margin limits depend on
			// the paper size, so the margin lists are rebuilt.
			m_print_document.DefaultPageSettings.PaperSize = ps_list[m_cmb_paper_size.SelectedIndex];

			InitMarginsControls();
			PrintDocumentToGui();
		}

		private void m_cmb_paper_source_SelectedIndexChanged( object sender, EventArgs e ) {
			if (m_init_complete == false) {
				return;
			}

			if (m_cmb_paper_source.SelectedIndex == -1) {
				return;
			}

			List<PaperSource> ps_list = (List<PaperSource>)m_cmb_paper_source.Tag;
			m_print_document.DefaultPageSettings.PaperSource = ps_list[m_cmb_paper_source.SelectedIndex];

			InitMarginsControls();
			PrintDocumentToGui();
		}

		/// <summary>
		/// Both orientation buttons share this handler. Each switch raises it once for the button
		/// being cleared, which is ignored, and once for the button being checked.
		/// </summary>
		private void m_rb_portrait_CheckedChanged( object sender, EventArgs e ) {
			if (m_init_complete == false) {
				return;
			}

			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false) {
				return;
			}

			if (rb == m_rb_portrait) {
				m_print_document.DefaultPageSettings.Landscape = false;
			} else {
				m_print_document.DefaultPageSettings.Landscape = true;
			}

			InitMarginsControls();
			PrintDocumentToGui();
		}

		/// <summary>
		/// Releases the unmanaged resources used and optionally releases the managed resources
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources</param>
		protected override void Dispose( bool disposing ) {
			// Disposes the components container when it is set, then lets the base class release
			// the child controls.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This method is required for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDocumentConfigControl));
			this.m_lbl_name = new System.Windows.Forms.Label();
			this.m_cmb_printer = new System.Windows.Forms.ComboBox();
			this.m_btn_properties = new System.Windows.Forms.Button();
			this.m_chk_print_to_file = new System.Windows.Forms.CheckBox();
			this.m_chk_monochrome = new System.Windows.Forms.CheckBox();
			this.m_tlp_printer_int = new System.Windows.Forms.TableLayoutPanel();
			this.m_tlp_printer = new System.Windows.Forms.TableLayoutPanel();
			this.m_grp_printer = new System.Windows.Forms.GroupBox();
			this.m_dud_top = new System.Windows.Forms.DomainUpDown();
			this.m_tlp_margins = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbl_left = new System.Windows.Forms.Label();
			this.m_dud_left = new System.Windows.Forms.DomainUpDown();
			this.m_lbl_right = new System.Windows.Forms.Label();
			this.m_lbl_bottom = new System.Windows.Forms.Label();
			this.m_dud_bottom = new System.Windows.Forms.DomainUpDown();
			this.m_lbl_top = new System.Windows.Forms.Label();
			this.m_dud_right = new System.Windows.Forms.DomainUpDown();
			this.m_grp_margins = new System.Windows.Forms.GroupBox();
			this.m_rb_portrait = new System.Windows.Forms.RadioButton();
			this.m_rb_landscape = new System.Windows.Forms.RadioButton();
			this.m_tlp_orientation = new System.Windows.Forms.TableLayoutPanel();
			this.m_grp_orientation = new System.Windows.Forms.GroupBox();
			this.m_lbl_paper_size = new System.Windows.Forms.Label();
			this.m_lbl_paper_source = new System.Windows.Forms.Label();
			this.m_cmb_paper_size = new System.Windows.Forms.ComboBox();
			this.m_cmb_paper_source = new System.Windows.Forms.ComboBox();
			this.m_tlp_paper = new System.Windows.Forms.TableLayoutPanel();
			this.m_grp_paper = new System.Windows.Forms.GroupBox();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_print_dialog = new System.Windows.Forms.PrintDialog();
			this.m_tlp_printer_int.SuspendLayout();
			this.m_tlp_printer.SuspendLayout();
			this.m_grp_printer.SuspendLayout();
			this.m_tlp_margins.SuspendLayout();
			this.m_grp_margins.SuspendLayout();
			this.m_tlp_orientation.SuspendLayout();
			this.m_grp_orientation.SuspendLayout();
			this.m_tlp_paper.SuspendLayout();
			this.m_grp_paper.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lbl_name
			// 
			resources.ApplyResources(this.m_lbl_name, "m_lbl_name");
			this.m_lbl_name.Name = "m_lbl_name";
			// 
			// m_cmb_printer
			// 
			resources.ApplyResources(this.m_cmb_printer, "m_cmb_printer");
			this.m_cmb_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_printer.FormattingEnabled = true;
			this.m_cmb_printer.Name = "m_cmb_printer";
			this.m_cmb_printer.SelectedValueChanged += new System.EventHandler(this.m_cmb_printer_SelectedValueChanged);
			// 
			// m_btn_properties
			// 
			resources.ApplyResources(this.m_btn_properties, "m_btn_properties");
			this.m_btn_properties.Name = "m_btn_properties";
			this.m_btn_properties.UseVisualStyleBackColor = true;
			this.m_btn_properties.Click += new System.EventHandler(this.m_btn_properties_Click);
			// 
			// m_chk_print_to_file
			// 
			resources.ApplyResources(this.m_chk_print_to_file, "m_chk_print_to_file");
			this.m_chk_print_to_file.Name = "m_chk_print_to_file";
			this.m_chk_print_to_file.UseVisualStyleBackColor = true;
			this.m_chk_print_to_file.CheckedChanged += new System.EventHandler(this.m_chk_print_to_file_CheckedChanged);
			// 
			// m_chk_monochrome
			// 
			resources.ApplyResources(this.m_chk_monochrome, "m_chk_monochrome");
			this.m_chk_monochrome.Name = "m_chk_monochrome";
			this.m_chk_monochrome.UseVisualStyleBackColor = true;
			this.m_chk_monochrome.CheckedChanged += new System.EventHandler(this.m_chk_monochrome_CheckedChanged);
			// 
			// m_tlp_printer_int
			// 
			resources.ApplyResources(this.m_tlp_printer_int, "m_tlp_printer_int");
			this.m_tlp_printer.SetColumnSpan(this.m_tlp_printer_int, 2);
			this.m_tlp_printer_int.Controls.Add(this.m_lbl_name, 0, 0);
			this.m_tlp_printer_int.Controls.Add(this.m_cmb_printer, 1, 0);
			this.m_tlp_printer_int.Controls.Add(this.m_btn_properties, 2, 0);
			this.m_tlp_printer_int.Name = "m_tlp_printer_int";
			// 
			// m_tlp_printer
			// 
			resources.ApplyResources(this.m_tlp_printer, "m_tlp_printer");
			this.m_tlp_printer.Controls.Add(this.m_chk_print_to_file, 0, 1);
			this.m_tlp_printer.Controls.Add(this.m_tlp_printer_int, 0, 0);
			this.m_tlp_printer.Controls.Add(this.m_chk_monochrome, 1, 1);
			this.m_tlp_printer.Name = "m_tlp_printer";
			// 
			// m_grp_printer
			// 
			resources.ApplyResources(this.m_grp_printer, "m_grp_printer");
			this.m_tlp_main.SetColumnSpan(this.m_grp_printer, 2);
			this.m_grp_printer.Controls.Add(this.m_tlp_printer);
			this.m_grp_printer.Name = "m_grp_printer";
			this.m_grp_printer.TabStop = false;
			// 
			// m_dud_top
			// 
			resources.ApplyResources(this.m_dud_top, "m_dud_top");
			this.m_dud_top.Name = "m_dud_top";
			this.m_dud_top.Leave += new System.EventHandler(this.m_dud_Leave);
			// 
			// m_tlp_margins
			// 
			resources.ApplyResources(this.m_tlp_margins, "m_tlp_margins");
			this.m_tlp_margins.Controls.Add(this.m_lbl_left, 0, 2);
			this.m_tlp_margins.Controls.Add(this.m_dud_left, 1, 2);
			this.m_tlp_margins.Controls.Add(this.m_lbl_right, 0, 3);
			this.m_tlp_margins.Controls.Add(this.m_lbl_bottom, 0, 1);
			this.m_tlp_margins.Controls.Add(this.m_dud_top, 1, 0);
			this.m_tlp_margins.Controls.Add(this.m_dud_bottom, 1, 1);
			this.m_tlp_margins.Controls.Add(this.m_lbl_top, 0, 0);
			this.m_tlp_margins.Controls.Add(this.m_dud_right, 1, 3);
			this.m_tlp_margins.Name = "m_tlp_margins";
			// 
			// m_lbl_left
			// 
			resources.ApplyResources(this.m_lbl_left, "m_lbl_left");
			this.m_lbl_left.Name = "m_lbl_left";
			// 
			// m_dud_left
			// 
			resources.ApplyResources(this.m_dud_left, "m_dud_left");
			this.m_dud_left.Name = "m_dud_left";
			this.m_dud_left.Leave += new System.EventHandler(this.m_dud_Leave);
			// 
			// m_lbl_right
			// 
			resources.ApplyResources(this.m_lbl_right, "m_lbl_right");
			this.m_lbl_right.Name = "m_lbl_right";
			// 
			// m_lbl_bottom
			// 
			resources.ApplyResources(this.m_lbl_bottom, "m_lbl_bottom");
			this.m_lbl_bottom.Name = "m_lbl_bottom";
			// 
			// m_dud_bottom
			// 
			resources.ApplyResources(this.m_dud_bottom, "m_dud_bottom");
			this.m_dud_bottom.Name = "m_dud_bottom";
			this.m_dud_bottom.Leave += new System.EventHandler(this.m_dud_Leave);
			// 
			// m_lbl_top
			// 
			resources.ApplyResources(this.m_lbl_top, "m_lbl_top");
			this.m_lbl_top.Name = "m_lbl_top";
			// 
			// m_dud_right
			// 
			resources.ApplyResources(this.m_dud_right, "m_dud_right");
			this.m_dud_right.Name = "m_dud_right";
			this.m_dud_right.Leave += new System.EventHandler(this.m_dud_Leave);
			// 
			// m_grp_margins
			// 
			resources.ApplyResources(this.m_grp_margins, "m_grp_margins");
			this.m_grp_margins.Controls.Add(this.m_tlp_margins);
			this.m_grp_margins.Name = "m_grp_margins";
			this.m_tlp_main.SetRowSpan(this.m_grp_margins, 2);
			this.m_grp_margins.TabStop = false;
			// 
			// m_rb_portrait
			// 
			resources.ApplyResources(this.m_rb_portrait, "m_rb_portrait");
			this.m_rb_portrait.Name = "m_rb_portrait";
			this.m_rb_portrait.TabStop = true;
			this.m_rb_portrait.UseVisualStyleBackColor = true;
			this.m_rb_portrait.CheckedChanged += new System.EventHandler(this.m_rb_portrait_CheckedChanged);
			// 
			// m_rb_landscape
			// 
			resources.ApplyResources(this.m_rb_landscape, "m_rb_landscape");
			this.m_rb_landscape.Name = "m_rb_landscape";
			this.m_rb_landscape.TabStop = true;
			this.m_rb_landscape.UseVisualStyleBackColor = true;
			this.m_rb_landscape.CheckedChanged += new System.EventHandler(this.m_rb_portrait_CheckedChanged);
			// 
			// m_tlp_orientation
			// 
			resources.ApplyResources(this.m_tlp_orientation, "m_tlp_orientation");
			this.m_tlp_orientation.Controls.Add(this.m_rb_portrait, 0, 0);
			this.m_tlp_orientation.Controls.Add(this.m_rb_landscape, 0, 1);
			this.m_tlp_orientation.Name = "m_tlp_orientation";
			// 
			// m_grp_orientation
			// 
			resources.ApplyResources(this.m_grp_orientation, "m_grp_orientation");
			this.m_grp_orientation.Controls.Add(this.m_tlp_orientation);
			this.m_grp_orientation.Name = "m_grp_orientation";
			this.m_grp_orientation.TabStop = false;
			// 
			// m_lbl_paper_size
			// 
			resources.ApplyResources(this.m_lbl_paper_size, "m_lbl_paper_size");
			this.m_lbl_paper_size.Name = "m_lbl_paper_size";
			// 
			// m_lbl_paper_source
			// 
			resources.ApplyResources(this.m_lbl_paper_source, "m_lbl_paper_source");
			this.m_lbl_paper_source.Name = "m_lbl_paper_source";
			// 
			// m_cmb_paper_size
			// 
			resources.ApplyResources(this.m_cmb_paper_size, "m_cmb_paper_size");
			this.m_cmb_paper_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_paper_size.FormattingEnabled = true;
			this.m_cmb_paper_size.Name = "m_cmb_paper_size";
			this.m_cmb_paper_size.SelectedIndexChanged += new System.EventHandler(this.m_cmb_paper_size_SelectedIndexChanged);
			// 
			// m_cmb_paper_source
			// 
			resources.ApplyResources(this.m_cmb_paper_source, "m_cmb_paper_source");
			this.m_cmb_paper_source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_paper_source.FormattingEnabled = true;
			this.m_cmb_paper_source.Name = "m_cmb_paper_source";
			this.m_cmb_paper_source.SelectedIndexChanged += new System.EventHandler(this.m_cmb_paper_source_SelectedIndexChanged);
			// 
			// m_tlp_paper
			// 
			resources.ApplyResources(this.m_tlp_paper, "m_tlp_paper");
			this.m_tlp_paper.Controls.Add(this.m_lbl_paper_size, 0, 0);
			this.m_tlp_paper.Controls.Add(this.m_cmb_paper_source, 1, 1);
			this.m_tlp_paper.Controls.Add(this.m_lbl_paper_source, 0, 1);
			this.m_tlp_paper.Controls.Add(this.m_cmb_paper_size, 1, 0);
			this.m_tlp_paper.Name = "m_tlp_paper";
			// 
			// m_grp_paper
			// 
			resources.ApplyResources(this.m_grp_paper, "m_grp_paper");
			this.m_grp_paper.Controls.Add(this.m_tlp_paper);
			this.m_grp_paper.Name = "m_grp_paper";
			this.m_grp_paper.TabStop = false;
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_grp_printer, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_grp_orientation, 1, 2);
			this.m_tlp_main.Controls.Add(this.m_grp_paper, 1, 1);
			this.m_tlp_main.Controls.Add(this.m_grp_margins, 0, 1);
			this.m_tlp_main.Name = "m_tlp_main";
			// 
			// m_print_dialog
			// 
			this.m_print_dialog.UseEXDialog = true;
			// 
			// PrintDocumentConfigControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_tlp_main);
			this.Name = "PrintDocumentConfigControl";
			this.m_tlp_printer_int.ResumeLayout(false);
			this.m_tlp_printer_int.PerformLayout();
			this.m_tlp_printer.ResumeLayout(false);
			this.m_tlp_printer.PerformLayout();
			this.m_grp_printer.ResumeLayout(false);
			this.m_grp_printer.PerformLayout();
			this.m_tlp_margins.ResumeLayout(false);
			this.m_tlp_margins.PerformLayout();
			this.m_grp_margins.ResumeLayout(false);
			this.m_grp_margins.PerformLayout();
			this.m_tlp_orientation.ResumeLayout(false);
			this.m_tlp_orientation.PerformLayout();
			this.m_grp_orientation.ResumeLayout(false);
			this.m_grp_orientation.PerformLayout();
			this.m_tlp_paper.ResumeLayout(false);
			this.m_tlp_paper.PerformLayout();
			this.m_grp_paper.ResumeLayout(false);
			this.m_grp_paper.PerformLayout();
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Assigned only through the PrintDocument setter. Every handler and the Configuration
		/// property read and write it directly.
		/// </summary>
		private PrintDocument m_print_document;
		/// <summary>
		/// False until OnLoad has filled all the controls; while false, the change handlers return
		/// at once.
		/// </summary>
		private bool m_init_complete;
		/// <summary>
		/// Set in OnLoad. When true, Configuration stores only the printer name and its setter
		/// ignores the input.
		/// </summary>
		private bool m_no_printer;

		private System.ComponentModel.IContainer components;
		private Label m_lbl_name;
		private ComboBox m_cmb_printer;
		private Button m_btn_properties;
		private CheckBox m_chk_print_to_file;
		private CheckBox m_chk_monochrome;
		private TableLayoutPanel m_tlp_printer_int;
		private TableLayoutPanel m_tlp_printer;
		private GroupBox m_grp_printer;
		private DomainUpDown m_dud_top;
		private TableLayoutPanel m_tlp_margins;
		private Label m_lbl_left;
		private DomainUpDown m_dud_left;
		private Label m_lbl_right;
		private Label m_lbl_bottom;
		private DomainUpDown m_dud_bottom;
		private Label m_lbl_top;
		private DomainUpDown m_dud_right;
		private GroupBox m_grp_margins;
		private RadioButton m_rb_portrait;
		private RadioButton m_rb_landscape;
		private TableLayoutPanel m_tlp_orientation;
		private GroupBox m_grp_orientation;
		private Label m_lbl_paper_size;
		private Label m_lbl_paper_source;
		private ComboBox m_cmb_paper_size;
		private ComboBox m_cmb_paper_source;
		private TableLayoutPanel m_tlp_paper;
		private GroupBox m_grp_paper;
		private TableLayoutPanel m_tlp_main;
		/// <summary>
		/// Shares the document's PrinterSettings, which the PrintDocument setter assigns.
		/// </summary>
		private System.Windows.Forms.PrintDialog m_print_dialog;
	}
}
