/*
 * A wizard dialog that lets the user pick one of several TracerExportConfigControl instances, edit
 * it, and optionally choose its output path. OnLoad backs up every control's Path and builds a
 * radio button per control. SelectPage then moves through pages 0 to 3 by resizing rows of
 * m_tlp_main, with Next and Back stepping m_selected_page by one. On close, the selected control
 * is finished with its changes accepted, while every other control gets its backed-up path
 * restored and its changes discarded. TracerExportConfigControls must be set before the dialog is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The caller sets the properties, shows the dialog, and afterwards reads
    /// SelectedTracerExportConfigControl, which is null unless the dialog closed with OK.
    /// </summary>
    public class TracerExportConfigDialog : Form
    {
        /// <summary>
        /// Filled in OnLoad and read by index in OnClosed, so entry i is the path of
        /// TracerExportConfigControls[i].
        /// </summary>
        private List<string> m_path_backup;
        /// <summary>
        /// Written only at the end of SelectPage. A redirect from page 2 to 3, or from 3 back to 2,
        /// records the page actually reached.
        /// </summary>
        private int m_selected_page;

        public TracerExportConfigDialog()
        {
            // Defaults to including the path page. A caller may clear it before showing the
            // dialog.
            PathSelection = true;
            InitializeComponent();
        }

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only a null list is rejected here.
            if (TracerExportConfigControls == null)
            {
                this.Close();
                throw new Exception("The property \"TracerExportConfigControls\" must be set before showing the dialog.");
            }

            // Make backup of the original paths. Because those configurations are native
            // this procedure does NOT make a copy of them or something else.
            m_path_backup = new List<string>();
            foreach (TracerExportConfigControl ec in TracerExportConfigControls)
            {
                m_path_backup.Add(ec.Path);
            }

            // Must run before SelectPage, because checking a radio button is what sets
            // SelectedTracerExportConfigControl, and page 1 reads its Name.
            BuildPage1();

            // With a single format there is nothing to choose, so the selection page is skipped.
            if (TracerExportConfigControls.Count > 1)
                SelectPage(0);
            else
                SelectPage(1);
        }

        /// <summary>
        /// Runs for both OK and Cancel, including the Cancel button and Escape through
        /// CancelButton, and calls Finish exactly once on each control.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Cancelling clears the selection first, so the loop below discards the changes of
            // every control and none is accepted.
            if (this.DialogResult != DialogResult.OK)
                this.SelectedTracerExportConfigControl = null;
            // Paths are restored by index, so the list must keep the same order and count from
            // OnLoad until the dialog closes.
            for (int i = 0; i < TracerExportConfigControls.Count; i++)
            {
                TracerExportConfigControl ec = TracerExportConfigControls[i];
                if (ec == this.SelectedTracerExportConfigControl)
                {
                    // Only the selected control is accepted. Its edited Path is kept, because page
                    // 2 wrote it straight into the control.
                    ec.Finish(TracerExportConfigControl.AcceptDiscard.ACCEPT_CONFIG_CHANGES);
                }
                else
                {
                    // Discord all changes made on the configuration and restore the original path.
                    ec.Path = m_path_backup[i];
                    ec.Finish(TracerExportConfigControl.AcceptDiscard.DISCARD_CONFIG_CHANGES);
                }
            }
        }

        #endregion Overrides

        #region Properties

        /// <summary>
        /// The formats offered, in display order. BuildPage1, the backup and OnClosed all index
        /// this list.
        /// </summary>
        public List<TracerExportConfigControl> TracerExportConfigControls { get; set; }

        /// <summary>
        /// When false, the path page is skipped, page 1 shows Finish, and no overwrite check is
        /// made.
        /// </summary>
        public bool PathSelection { get; set; }

        /// <summary>
        /// A value preset before showing preselects the matching radio button. During the wizard it
        /// follows the checked button.
        /// </summary>
        public TracerExportConfigControl SelectedTracerExportConfigControl { get; set; }

        #endregion Properties

        #region Methodes

        /// <summary>
        /// Page 0: one radio button per format in m_pnl_page1. The panel is then fixed to the
        /// widest button plus margins.
        /// </summary>
        private void BuildPage1()
        {
            RadioButton firstra = null;
            int maxwidth = 0;
            bool bchecked = false;
            // Controls docked to Top stack with the last one added on top. Adding them in reverse
            // therefore lists them top to bottom in list order, and firstra ends up as the button
            // for index 0.
            for (int i = TracerExportConfigControls.Count - 1; i >= 0; i--)
            {
                TracerExportConfigControl ec = TracerExportConfigControls[i];
                RadioButton ra = new RadioButton();
                // Overwritten on each pass, so after the reverse loop it refers to the button for
                // index 0.
                firstra = ra;
                ra.AutoSize = true;
                ra.Dock = DockStyle.Top;
                ra.Padding = new Padding(5, 5, 5, 5);
                // Tab order follows list order, even though the buttons are added in reverse.
                ra.TabIndex = i;
                ra.TabStop = true;
                ra.Text = ec.Name;
                ra.UseVisualStyleBackColor = true;
                // The Tag links the button back to its control for RadioButtonCheckedChanged.
                ra.Tag = ec;
                ra.CheckedChanged += new EventHandler(RadioButtonCheckedChanged);

                // Checking the button fires RadioButtonCheckedChanged, which stores the control as
                // the selection and sets its Dock and Margin.
                if (ec == SelectedTracerExportConfigControl)
                {
                    ra.Checked = true;
                    bchecked = true;
                }

                // AutoSize has already sized the button to its text, so its Width is the text
                // width plus padding.
                if (ra.Width > maxwidth)
                    maxwidth = ra.Width;
                this.m_pnl_page1.Controls.Add(ra);
            }

            // If no preset selection matches, the first format in the list is selected.
            if (!bchecked && firstra != null)
                firstra.Checked = true;

            // Reads the height the panel auto-sized to, then fixes the size. For example, a
            // 120-pixel-wide button and a 90-pixel-high panel give 170 by 100.
            int totalheight = m_pnl_page1.Height;
            m_pnl_page1.AutoSize = false;
            m_pnl_page1.Size = new Size(maxwidth + 50, totalheight + 10);
        }

        /// <summary>
        /// Shows a page: 0 picks the format, 1 hosts the selected control, 2 edits the path, and 3
        /// finishes. Page 3 is never displayed. It only validates, then closes the dialog with OK
        /// or falls back to page 2.
        /// </summary>
        private void SelectPage(int page)
        {
            m_tlp_main.SuspendLayout();
            // Both arrays must keep the same index order, because local is read by index below.
            string[] en = new string[] { "Next >", "Source", "Finish", "Configuration", "Path" };
            string[] de = new string[] { "Weiter >", "Quelle", "Fertig", "Konfiguration", "Pfad" };
            string[] local = new string[de.Length];
            // Language.IsGerman picks the German captions, otherwise the English ones are used.
            if (Language.IsGerman)
                Array.Copy(de, local, de.Length);
            else
                Array.Copy(en, local, en.Length);

            // Pages 0 to 2 use rows 1 to 3 of m_tlp_main. Only the row of the current page gets
            // 100 percent height, and the others are collapsed to 0.
            switch (page)
            {
                case 0:
                    m_tlp_main.RowStyles[1] = new RowStyle(SizeType.Percent, 100);
                    m_tlp_main.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                    m_tlp_main.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    m_btn_back.Enabled = false;
                    // With an empty list there is nothing to configure, so Next is disabled.
                    if (TracerExportConfigControls.Count > 0)
                        m_btn_next.Enabled = true;
                    else
                        m_btn_next.Enabled = false;
                    m_btn_next.Text = local[0];
                    m_lbl_caption.Text = local[1];
                    break;
                case 1:
                    m_tlp_main.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                    m_tlp_main.RowStyles[2] = new RowStyle(SizeType.Percent, 100);
                    m_tlp_main.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                    // With a single format, page 0 was skipped in OnLoad, so there is nothing to
                    // go back to.
                    if (TracerExportConfigControls.Count > 1)
                        m_btn_back.Enabled = true;
                    else
                        m_btn_back.Enabled = false;
                    m_btn_next.Enabled = true;
                    // Without path selection, this page is the last one, so Next becomes Finish.
                    if (this.PathSelection)
                        m_btn_next.Text = local[0];
                    else
                        m_btn_next.Text = local[2];
                    m_lbl_caption.Text = local[3];
                    m_lbl_page2.Text = SelectedTracerExportConfigControl.Name;

                    // Add the configuration to page 2. Remove it from page 2 will be done on page selection changed.
                    m_tlp_page2.Controls.Add(SelectedTracerExportConfigControl, 0, 1);
                    break;
                case 2:
                    // Without path selection, Next from page 1 goes straight to finishing.
                    if (!this.PathSelection)
                    {
                        // Next from page 1 passes 2. This sends it on to finishing, and the
                        // recursive call records page 3.
                        SelectPage(3);
                        return;
                    }
                    m_tlp_main.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                    m_tlp_main.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                    m_tlp_main.RowStyles[3] = new RowStyle(SizeType.Percent, 100);
                    m_btn_back.Enabled = true;
                    m_btn_next.Enabled = true;
                    m_btn_next.Text = local[2];
                    m_lbl_caption.Text = local[4];
                    m_lbl_page3.Text = SelectedTracerExportConfigControl.Name;
                    // Setting the text fires m_txt_path_TextChanged, which writes the same path
                    // back.
                    m_txt_path.Text = SelectedTracerExportConfigControl.Path;
                    break;
                case 3:
                    if (this.PathSelection)
                    {
                        // The save dialog has OverwritePrompt off, so this one check covers both
                        // browsed and typed paths.
                        if (File.Exists(this.SelectedTracerExportConfigControl.Path))
                        {
                            if (MessageBox.Show(string.Format(Language.IsGerman ? "Datei {0} existiert bereits. Soll sie ersetzt werden?" : "File {0} already exists.\r\nDo you want to replace it?",
                                this.SelectedTracerExportConfigControl.Path), "Export", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            {
                                // Answering No returns to the path page. The extra ResumeLayout
                                // pairs with this call's SuspendLayout, because the return skips
                                // the one at the end.
                                SelectPage(2);
                                m_tlp_main.ResumeLayout();
                                return;
                            }
                        }
                    }
                    // Setting OK before Close makes OnClosed accept the selected control instead
                    // of discarding it.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
            }
            m_tlp_main.ResumeLayout();
            m_tlp_main.PerformLayout();
            m_selected_page = page;
        }

        #endregion Methodes

        #region Event handling

        /// <summary>
        /// Handles both halves of a selection change. The button being unchecked detaches its
        /// control from page 2, and the button being checked becomes the selection.
        /// </summary>
        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            RadioButton ra = sender as RadioButton;
            if (ra == null)
                return;
            if (!ra.Checked)
            {
                // The RadioBotton has been unckecked. Remove the selected configuration from page two, so
                // it gets no disposed and can be used on checked changed.
                if (SelectedTracerExportConfigControl != null)
                {
                    this.m_tlp_page2.Controls.Remove(SelectedTracerExportConfigControl);
                    SelectedTracerExportConfigControl = null;
                }
                return;
            }
            // The RadioButton was chacked. Store the selected configruration.
            SelectedTracerExportConfigControl = (TracerExportConfigControl)ra.Tag;
            // Fill and this margin lay the control out in its page 2 cell once SelectPage adds it.
            SelectedTracerExportConfigControl.Dock = DockStyle.Fill;
            SelectedTracerExportConfigControl.Margin = new Padding(14, 0, 8, 8);
        }

        /// <summary>
        /// Page 0 or 1 plus one. Page 1 plus one may be redirected to 3 when PathSelection is
        /// false.
        /// </summary>
        private void m_btn_next_Click(object sender, EventArgs e)
        {
            SelectPage(m_selected_page + 1);
        }

        private void m_btn_back_Click(object sender, EventArgs e)
        {
            // Back is disabled on page 0, so this stays at page 0 or above.
            SelectPage(m_selected_page - 1);
        }

        private void m_btn_browse_Click(object sender, EventArgs e)
        {
            // A blank text gives an empty initial folder. Otherwise the folder of the typed path
            // is used, and its file name prefills the dialog.
            m_save_dialog.InitialDirectory = string.IsNullOrWhiteSpace(m_txt_path.Text) ? string.Empty : Path.GetDirectoryName(m_txt_path.Text);
            m_save_dialog.FileName = Path.GetFileName(m_txt_path.Text);
            // Each format supplies its own filter.
            m_save_dialog.Filter = SelectedTracerExportConfigControl.SaveDialogFilter;
            if (m_save_dialog.ShowDialog() != DialogResult.OK)
                return;
            // Assigning the text fires m_txt_path_TextChanged, which stores the path in the
            // selected control.
            m_txt_path.Text = m_save_dialog.FileName;
        }

        /// <summary>
        /// Only attached to m_txt_path, which is shown only on page 2 while a control is selected.
        /// </summary>
        private void m_txt_path_TextChanged(object sender, EventArgs e)
        {
            // Edits go straight into the control's Path. OnClosed restores the backed-up path if
            // this control is not accepted.
            SelectedTracerExportConfigControl.Path = ((TextBox)sender).Text;
        }


        #endregion Event Handling

        #region Designer

        /// <summary>
        /// Designer-created components disposed in Dispose. Every control added below is a child of
        /// the form and is disposed by the base class.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel m_tlp_main;
        private Label m_lbl_caption;
        private TableLayoutPanel m_tlp_buttons;
        private Button m_btn_next;
        private Button m_btn_back;
        private Button m_btn_cancel;
        private Label m_lbl_page2;
        private TableLayoutPanel m_tlp_page2;
        private TableLayoutPanel m_tlp_page3;
        private Label m_lbl_page3;
        private Label m_lbl_path;
        private TextBox m_txt_path;
        private Button m_btn_browse;
        private Panel m_pnl_page1;

        /// <summary>
        /// Reused for every browse, so InitialDirectory, FileName and Filter are reset before each
        /// show.
        /// </summary>
        private SaveFileDialog m_save_dialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows of m_tlp_main: 0 caption, 1 format panel, 2 configuration page, 3 path page, 4
        /// buttons. SelectPage collapses rows 1 to 3. The Cancel button closes with DialogResult
        /// Cancel, so OnClosed discards all changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TracerExportConfigDialog));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_caption = new System.Windows.Forms.Label();
            this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_next = new System.Windows.Forms.Button();
            this.m_btn_back = new System.Windows.Forms.Button();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_tlp_page2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_page2 = new System.Windows.Forms.Label();
            this.m_tlp_page3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_page3 = new System.Windows.Forms.Label();
            this.m_lbl_path = new System.Windows.Forms.Label();
            this.m_txt_path = new System.Windows.Forms.TextBox();
            this.m_btn_browse = new System.Windows.Forms.Button();
            this.m_pnl_page1 = new System.Windows.Forms.Panel();
            this.m_save_dialog = new System.Windows.Forms.SaveFileDialog();
            this.m_tlp_main.SuspendLayout();
            this.m_tlp_buttons.SuspendLayout();
            this.m_tlp_page2.SuspendLayout();
            this.m_tlp_page3.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_lbl_caption, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 4);
            this.m_tlp_main.Controls.Add(this.m_tlp_page2, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_tlp_page3, 0, 3);
            this.m_tlp_main.Controls.Add(this.m_pnl_page1, 0, 1);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_lbl_caption
            // 
            resources.ApplyResources(this.m_lbl_caption, "m_lbl_caption");
            this.m_lbl_caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_lbl_caption.ForeColor = System.Drawing.Color.White;
            this.m_lbl_caption.Name = "m_lbl_caption";
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_buttons.Controls.Add(this.m_btn_next, 1, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_back, 0, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_cancel, 2, 0);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            // 
            // m_btn_next
            // 
            resources.ApplyResources(this.m_btn_next, "m_btn_next");
            this.m_btn_next.Name = "m_btn_next";
            this.m_btn_next.UseVisualStyleBackColor = true;
            this.m_btn_next.Click += new System.EventHandler(this.m_btn_next_Click);
            // 
            // m_btn_back
            // 
            resources.ApplyResources(this.m_btn_back, "m_btn_back");
            this.m_btn_back.Name = "m_btn_back";
            this.m_btn_back.UseVisualStyleBackColor = true;
            this.m_btn_back.Click += new System.EventHandler(this.m_btn_back_Click);
            // 
            // m_btn_cancel
            // 
            resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.UseVisualStyleBackColor = true;
            // 
            // m_tlp_page2
            // 
            resources.ApplyResources(this.m_tlp_page2, "m_tlp_page2");
            this.m_tlp_page2.Controls.Add(this.m_lbl_page2, 0, 0);
            this.m_tlp_page2.Name = "m_tlp_page2";
            // 
            // m_lbl_page2
            // 
            resources.ApplyResources(this.m_lbl_page2, "m_lbl_page2");
            this.m_lbl_page2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_lbl_page2.ForeColor = System.Drawing.Color.White;
            this.m_lbl_page2.Name = "m_lbl_page2";
            // 
            // m_tlp_page3
            // 
            resources.ApplyResources(this.m_tlp_page3, "m_tlp_page3");
            this.m_tlp_page3.Controls.Add(this.m_lbl_page3, 0, 0);
            this.m_tlp_page3.Controls.Add(this.m_lbl_path, 0, 1);
            this.m_tlp_page3.Controls.Add(this.m_txt_path, 1, 1);
            this.m_tlp_page3.Controls.Add(this.m_btn_browse, 1, 2);
            this.m_tlp_page3.Name = "m_tlp_page3";
            // 
            // m_lbl_page3
            // 
            resources.ApplyResources(this.m_lbl_page3, "m_lbl_page3");
            this.m_lbl_page3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_tlp_page3.SetColumnSpan(this.m_lbl_page3, 2);
            this.m_lbl_page3.ForeColor = System.Drawing.Color.White;
            this.m_lbl_page3.Name = "m_lbl_page3";
            // 
            // m_lbl_path
            // 
            resources.ApplyResources(this.m_lbl_path, "m_lbl_path");
            this.m_lbl_path.Name = "m_lbl_path";
            // 
            // m_txt_path
            // 
            resources.ApplyResources(this.m_txt_path, "m_txt_path");
            this.m_txt_path.Name = "m_txt_path";
            this.m_txt_path.TextChanged += new System.EventHandler(this.m_txt_path_TextChanged);
            // 
            // m_btn_browse
            // 
            resources.ApplyResources(this.m_btn_browse, "m_btn_browse");
            this.m_btn_browse.Name = "m_btn_browse";
            this.m_btn_browse.UseVisualStyleBackColor = true;
            this.m_btn_browse.Click += new System.EventHandler(this.m_btn_browse_Click);
            // 
            // m_pnl_page1
            // 
            resources.ApplyResources(this.m_pnl_page1, "m_pnl_page1");
            this.m_pnl_page1.Name = "m_pnl_page1";
            // 
            // m_save_dialog
            // 
            resources.ApplyResources(this.m_save_dialog, "m_save_dialog");
            this.m_save_dialog.OverwritePrompt = false;
            // 
            // TracerExportConfigDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btn_cancel;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TracerExportConfigDialog";
            this.ShowInTaskbar = false;
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_tlp_buttons.ResumeLayout(false);
            this.m_tlp_buttons.PerformLayout();
            this.m_tlp_page2.ResumeLayout(false);
            this.m_tlp_page2.PerformLayout();
            this.m_tlp_page3.ResumeLayout(false);
            this.m_tlp_page3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Designer

    }
}
