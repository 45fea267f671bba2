/*
 * A modal dialog for editing a board's script settings: a startup object name and a list of
 * reference assembly paths. The constructor stores the BoardValues and defaults its ResultOfDialog
 * to Cancel. Load copies the startup object and a clone of the references into working fields and
 * controls. Add, Remove and text edits change only those copies until OK writes them back and
 * marks ResultOfDialog as OK. ShowDialog returns that board result rather than the form's
 * DialogResult, because every close passes through the Closing handler, which sets the form's
 * result to Cancel.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Linq;


namespace brabevex.I2cStudio
{
    /// <summary>
    /// Summary description for ScriptModuleDialog.
    /// </summary>
    public class ScriptModuleDialog : brabevex.I2cStudio.HardwareOptionsDialog
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label m_lbl_board_busy;
        private System.Windows.Forms.Button m_btn_reset;
        private System.Windows.Forms.Button m_btn_cancel;
        private System.Windows.Forms.Button m_btn_set;
        private System.Windows.Forms.GroupBox m_groupbox_script;
        private System.Windows.Forms.Button m_btn_remove_references;
        private System.Windows.Forms.Button m_btn_add_references;
        private System.Windows.Forms.ListBox m_lbx_references;
        private System.Windows.Forms.Label m_lbl_references;
        private System.Windows.Forms.TextBox m_txt_startup_object;
        private System.Windows.Forms.Label m_lbl_startup_object;

        /// <summary>
        /// Delegate
        /// </summary>
        public DelegateCloseDialog m_close_dialog;

        /// <summary>
        /// Status flag for Destroy
        /// </summary>
        private bool m_destroyed = false;

        /// <summary>
        /// Object for locking read/write access to m_is_dialog_dirty.
        /// </summary>
        private object m_lock_dirty_flag = new object ();
        /// <summary>
        /// Status flag for change in dialog
        /// </summary>
        private bool m_is_dialog_dirty = false;

        /// <summary>
        /// Written in the finally block of SetControlAccess, so it holds the last requested access
        /// even when EnableControls throws.
        /// </summary>
        private bool m_old_access_state;

        private string m_the_startup_object;
        /// <summary>
        /// Working copy of the board's reference list, cloned in SetupScriptDialog, so adding and
        /// removing paths leaves the board's list untouched until OK.
        /// </summary>
        private ArrayList m_the_references;

        #region Variables
        /// <summary>
        /// Variable to hold the board values.
        /// Note: This is a copy of the global object. Don't dispose of it.
        /// </summary>
        private BoardValues m_board_values = null;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );

            // Runs after base disposal on both the disposing and finalizer paths. If the
            // constructor disposed the form because board_values was null, the field is still null
            // and this step is skipped.
            if (m_board_values != null)
            {
                m_board_values.WindowDialog = null;
            }
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptModuleDialog));

            this.m_groupbox_script = new System.Windows.Forms.GroupBox();
            this.m_btn_remove_references = new System.Windows.Forms.Button();
            this.m_btn_add_references = new System.Windows.Forms.Button();
            this.m_lbx_references = new System.Windows.Forms.ListBox();
            this.m_lbl_references = new System.Windows.Forms.Label();
            this.m_txt_startup_object = new System.Windows.Forms.TextBox();
            this.m_lbl_startup_object = new System.Windows.Forms.Label();
            this.m_lbl_board_busy = new System.Windows.Forms.Label();
            this.m_btn_reset = new System.Windows.Forms.Button();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_btn_set = new System.Windows.Forms.Button();

            this.m_groupbox_script.SuspendLayout();
            this.SuspendLayout();

            this.m_groupbox_script.Controls.Add(this.m_btn_remove_references);
            this.m_groupbox_script.Controls.Add(this.m_btn_add_references);
            this.m_groupbox_script.Controls.Add(this.m_lbx_references);
            this.m_groupbox_script.Controls.Add(this.m_lbl_references);
            this.m_groupbox_script.Controls.Add(this.m_txt_startup_object);
            this.m_groupbox_script.Controls.Add(this.m_lbl_startup_object);
            this.m_groupbox_script.Location = new System.Drawing.Point(8, 0);
            this.m_groupbox_script.Name = "m_groupbox_script";
            this.m_groupbox_script.Size = new System.Drawing.Size(456, 296);
            this.m_groupbox_script.TabIndex = 0;
            this.m_groupbox_script.TabStop = false;

            this.m_btn_remove_references.Location = new System.Drawing.Point(376, 264);
            this.m_btn_remove_references.Name = "m_btn_remove_references";
            this.m_btn_remove_references.Size = new System.Drawing.Size(72, 23);
            this.m_btn_remove_references.TabIndex = 11;
            this.m_btn_remove_references.Text = "&Remove";
            this.m_btn_remove_references.Click += new System.EventHandler(this.m_btn_remove_references_Click);

            this.m_btn_add_references.Location = new System.Drawing.Point(296, 264);
            this.m_btn_add_references.Name = "m_btn_add_references";
            this.m_btn_add_references.Size = new System.Drawing.Size(72, 23);
            this.m_btn_add_references.TabIndex = 10;
            this.m_btn_add_references.Text = "&Add";
            this.m_btn_add_references.Click += new System.EventHandler(this.m_btn_add_references_Click);

            this.m_lbx_references.HorizontalScrollbar = true;
            this.m_lbx_references.Location = new System.Drawing.Point(8, 80);
            this.m_lbx_references.Name = "m_lbx_references";
            this.m_lbx_references.Size = new System.Drawing.Size(440, 173);
            this.m_lbx_references.TabIndex = 9;

            this.m_lbl_references.Location = new System.Drawing.Point(8, 64);
            this.m_lbl_references.Name = "m_lbl_references";
            this.m_lbl_references.Size = new System.Drawing.Size(120, 16);
            this.m_lbl_references.TabIndex = 8;
            this.m_lbl_references.Text = "Re&ferences";

            this.m_txt_startup_object.Location = new System.Drawing.Point(8, 40);
            this.m_txt_startup_object.Name = "m_txt_startup_object";
            this.m_txt_startup_object.Size = new System.Drawing.Size(440, 20);
            this.m_txt_startup_object.TabIndex = 7;
            this.m_txt_startup_object.TextChanged += new System.EventHandler(this.m_txt_StartupObject_TextChanged);

            this.m_lbl_startup_object.Location = new System.Drawing.Point(8, 16);
            this.m_lbl_startup_object.Name = "m_lbl_startup_object";
            this.m_lbl_startup_object.Size = new System.Drawing.Size(120, 16);
            this.m_lbl_startup_object.TabIndex = 6;
            this.m_lbl_startup_object.Text = "&Startup Object";

            this.m_lbl_board_busy.BackColor = System.Drawing.Color.Yellow;
            this.m_lbl_board_busy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lbl_board_busy.ForeColor = System.Drawing.Color.Black;
            this.m_lbl_board_busy.Location = new System.Drawing.Point(8, 304);
            this.m_lbl_board_busy.Name = "m_lbl_board_busy";
            this.m_lbl_board_busy.Size = new System.Drawing.Size(63, 16);
            this.m_lbl_board_busy.TabIndex = 44;
            this.m_lbl_board_busy.Text = BOARD_BUSY;
            this.m_lbl_board_busy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbl_board_busy.Visible = false;

            this.m_btn_reset.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.m_btn_reset.Location = new System.Drawing.Point(234, 304);
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_btn_reset.Size = new System.Drawing.Size(72, 23);
            this.m_btn_reset.TabIndex = 43;
            this.m_btn_reset.Text = "Reset";
            this.m_btn_reset.Click += new System.EventHandler(this.m_btn_Reset_Click);

            this.m_btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Location = new System.Drawing.Point(394, 304);
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.Size = new System.Drawing.Size(72, 23);
            this.m_btn_cancel.TabIndex = 42;
            this.m_btn_cancel.Text = "Cancel";
            this.m_btn_cancel.Click += new System.EventHandler(this.m_btn_cancel_Click);

            this.m_btn_set.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.m_btn_set.Location = new System.Drawing.Point(314, 304);
            this.m_btn_set.Name = "m_btn_set";
            this.m_btn_set.Size = new System.Drawing.Size(72, 23);
            this.m_btn_set.TabIndex = 41;
            this.m_btn_set.Text = "OK";
            this.m_btn_set.Click += new System.EventHandler(this.m_btn_Set_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 333);
            this.Controls.Add(this.m_lbl_board_busy);
            this.Controls.Add(this.m_btn_reset);
            this.Controls.Add(this.m_btn_cancel);
            this.Controls.Add(this.m_btn_set);
            this.Controls.Add(this.m_groupbox_script);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptModuleDialog";
            this.ShowInTaskbar = false;
            this.Text = "Script";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ScriptModuleDialog_Closing);
            this.Load += new System.EventHandler(this.ScriptModuleDialog_Load);

            this.m_groupbox_script.ResumeLayout(false);
            this.m_groupbox_script.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        public bool Destroyed
        {
            get
            {
                return m_destroyed;
            }
        }

        /// <summary>
        /// Reads and writes go through m_lock_dirty_flag so that threads other than the UI thread
        /// see a consistent value.
        /// </summary>
        public bool IsDialogDirty
        {
            get
            {
                lock( m_lock_dirty_flag )
                {
                    return m_is_dialog_dirty;
                }
            }
            set
            {
                lock( m_lock_dirty_flag )
                {
                    m_is_dialog_dirty = value;
                }
            }
        }

        /// <summary>
        /// Creates a new ScriptModuleDialog
        /// </summary>
		public ScriptModuleDialog(BoardValues board_values)
		{
            InitializeComponent();

            // InitDialog fails only when board_values is null; the form is then disposed here, but
            // the caller still receives the disposed instance.
            if (!InitDialog(board_values))
            {
                Dispose();
                return;
            }
		}


        /// <summary>
        /// Queues m_close_dialog onto the form's thread with BeginInvoke and then polls. Each pass
        /// waits up to 250 ms for completion, stops early if Framework.IsClosing is set, and
        /// otherwise sleeps 100 ms. Any exception from BeginInvoke or the wait is swallowed.
        /// </summary>
        public override void CloseDialog()
        {
            try
            {
                // Get the work done quickly.
                IAsyncResult asyncResult = this.BeginInvoke(m_close_dialog);
                do
                {
                    // Wait for the method to finish.
                    if (asyncResult.AsyncWaitHandle.WaitOne(250, true))
                    {
                        break;
                    }
                    else if (Framework.IsClosing)
                    {
                        break;
                    }
                    else
                    {
                        // Sleep for a while
                        Thread.Sleep(100);
                    }
                }
                while (true);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Exceptions from EnableControls end the call quietly, but the finally block still records
        /// the requested access.
        /// </summary>
        public override void SetControlAccess(bool access)
        {

            try
            {
                EnableControls(access);
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                m_old_access_state = access;
            }
        }

        /// <summary>
        /// Reports success without reading either argument.
        /// </summary>
        public override bool SetValues(HardwareOptionsDialog hardwareOptionsDialog, brabevex.I2cApi.DotNet.Board board)
        {
            return true;
        }

        public override bool GetValues(HardwareOptionsDialog hardwareOptionsDialog, bool fullAccess)
        {
            if (Framework.IsClosing)
                return true;

            try
            {
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Only the startup object is compared, using string value equality, with the board's
        /// stored value. For example, with the board holding "Main", typing "Main2" enables Reset
        /// and typing "Main" again disables it. Reference edits enable Reset in their own button
        /// handlers.
        /// </summary>
        private void CheckForChanges()
        {
            if ((m_the_startup_object != m_board_values.ScriptValues.StartupObject))
            {
                m_btn_reset.Enabled = true;
            }
            else
            {
                m_btn_reset.Enabled = false;
            }
        }

        #region Display updates
        private bool DisplayGetValues(bool fullAccess)
        {
            return true;
        }

        /// <summary>
        /// Cancel stays enabled for either access value so the dialog can always be dismissed.
        /// Reset is not touched here.
        /// </summary>
        private bool EnableControls(bool fullAccess)
        {
            m_btn_remove_references.Enabled = fullAccess;
            m_btn_add_references.Enabled = fullAccess;
            m_lbx_references.Enabled = fullAccess;
            m_lbl_references.Enabled = fullAccess;
            m_txt_startup_object.Enabled = fullAccess;
            m_lbl_startup_object.Enabled = fullAccess;

            m_btn_cancel.Enabled = true;
            m_btn_set.Enabled = fullAccess;
            return true;
        }
        #endregion Display updates

        /// <summary>
        /// ResultOfDialog is set to Cancel both before and after TestDialog, so whatever TestDialog
        /// leaves behind, the result stays Cancel until OK is pressed. Controls start disabled;
        /// SetupScriptDialog enables them when the form loads.
        /// </summary>
        private bool InitDialog(BoardValues board_values)
        {
            DialogType = ETypeOfDialog.TYPE_WINDOW;
            this.Cursor = Cursors.Default;
            m_lbl_board_busy.Visible = false;

            if (board_values != null)
            {
                // Get the dialog objects.
                m_board_values = board_values;
                m_board_values.ResultOfDialog = DialogResult.Cancel;

                // Init the dialog.
                m_board_values.TestDialog();
                m_board_values.ResultOfDialog = DialogResult.Cancel;

                SuspendLayout();
                EnableControls(false);
                ResumeLayout(false);

                return true;
            }
            else
            {
                return false;
            }
        }

        private void SetupScriptDialog()
        {
            SetControlAccess(true);

            // Update the values in the dialog.
            m_the_startup_object = m_board_values.ScriptValues.StartupObject; 
            // If this changes the text, it raises TextChanged, which runs CheckForChanges. Since
            // the field now matches the board value, Reset ends up disabled.
            m_txt_startup_object.Text = m_the_startup_object; 

            // Clone the references array list
            m_the_references = (ArrayList)m_board_values.ScriptValues.References.Clone();
            // The list box is rebuilt from the cloned list, so both always hold the same paths in
            // the same order after a load or reset.
            m_lbx_references.SuspendLayout();
            {
                m_lbx_references.Items.Clear();
                for (int index = 0; index < m_the_references.Count; index++)
                {
                    m_lbx_references.Items.Add(m_the_references[index]);
                }
            }
            m_lbx_references.ResumeLayout(false);

            // Remove is only useful with at least one entry, so it is disabled for an empty list.
            if (m_lbx_references.Items.Count == 0)
            {
                m_btn_remove_references.Enabled = false;
            }
            else
            {
                m_btn_remove_references.Enabled = true;
            }
        }

        private void ScriptDialogOk()
        {
            // Update the Board object
            m_board_values.ScriptValues.StartupObject = m_the_startup_object;
            // references are done in button event handlers
            m_board_values.ScriptValues.References = (ArrayList)m_the_references.Clone();

            // The references are cloned again on the way back, so the board's list and the
            // dialog's working list never share one ArrayList.
            DialogResult = DialogResult.OK;
        }

        private void ScriptDialogReset()
        {
            SetupScriptDialog(); 
        }

        #region Event Handlers

        private void m_btn_cancel_Click(object sender, System.EventArgs e)
        {
            EnableControls(false);

            // The Closing handler is called directly with null arguments only to set DialogResult
            // to Cancel, which ends the modal loop.
            ScriptModuleDialog_Closing(this, null);
        }

        /// <summary>
        /// With no selection this does nothing except the final empty-list check. Otherwise the
        /// first working-list entry whose string matches the selected path is removed, and then the
        /// selected list box row is removed.
        /// </summary>
        private void m_btn_remove_references_Click(object sender, System.EventArgs e)
        {
            if (m_lbx_references.SelectedIndex >= 0)
            {
                string path = (string)m_lbx_references.Items[m_lbx_references.SelectedIndex];
                for (int index = 0; index < m_the_references.Count; index++)
                {
                    if ((string)m_the_references[index] == path)
                    {
                        m_the_references.RemoveAt(index);
                        break;
                    }
                }

                m_lbx_references.SuspendLayout();
                m_lbx_references.Items.RemoveAt(m_lbx_references.SelectedIndex);
                m_lbx_references.ResumeLayout(false);

                m_btn_reset.Enabled = true;
            }

            if (m_lbx_references.Items.Count == 0)
            {
                m_btn_remove_references.Enabled = false;
            }
        }

        private void m_btn_add_references_Click(object sender, System.EventArgs e)
        {
            // Pop up the file list.
            OpenFileDialog opnFileDialog = new OpenFileDialog();
            opnFileDialog.Filter = "Component Files (*.dll)|*.dll";
            // FileNames is read only after the user confirms. Files already in the working list
            // are blanked to "" in the array so the add loop skips them. For example, with a.dll
            // already referenced, choosing a.dll again adds nothing and leaves count at 0.
            if (opnFileDialog.ShowDialog() != DialogResult.OK) return;
            string[] file_paths = opnFileDialog.FileNames;

            if ((file_paths != null) && (file_paths.Length > 0))
            {
                // Remove any duplicates from the array before adding.
                for (int file_index = 0; file_index < file_paths.Length; file_index++)
                {
                    for (int ref_index = 0; ref_index < m_the_references.Count; ref_index++)
                    {
                        if ((string)m_the_references[ref_index] == file_paths[file_index])
                        {
                            file_paths[file_index] = "";
                            break;
                        }
                    }
                }

                // Now that we have the ones that are unique, we can add these to the existing list.
                if (file_paths.Length > 0)
                {
                    m_lbx_references.SuspendLayout();

                    int count = 0;
                    for (int file_index = 0; file_index < file_paths.Length; file_index++)
                    {
                        if (file_paths[file_index] != "")
                        {
                            // Test if the reference actually exists.
                            try
                            {
                                // Each remaining path is added only if Assembly.LoadFrom succeeds.
                                // A file that is not an assembly, or that fails to load for any
                                // other reason, produces an error box and is not added.
                                Assembly.LoadFrom(file_paths[file_index]);
                                m_the_references.Add(file_paths[file_index]);
                                m_lbx_references.Items.Add(file_paths[file_index]);
                            }
                            catch (BadImageFormatException)
                            {
                                Framework.MessageBoxShow(this,
                                    "A reference to '" + file_paths[file_index].ToString() +
                                    "' could not be added. This is not a valid assembly component.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            catch (Exception e1)
                            {
                                Framework.MessageBoxShow(this, e1.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            // The count goes up for every non-blank path, including ones that
                            // failed to load. So Reset and Remove are enabled whenever a new path
                            // was attempted.
                            count++;
                        }
                    }

                    m_lbx_references.ResumeLayout(false);

                    if (count > 0)
                    {
                        m_btn_reset.Enabled = true;
                        m_btn_remove_references.Enabled = true;
                    }

                }

            }
        }

        private void m_btn_Set_Click(object sender, System.EventArgs e)
        {
            // ResultOfDialog is set before closing because the Closing handler will reset the
            // form's own DialogResult to Cancel. ShowDialog reads this board value instead.
            m_board_values.ResultOfDialog = DialogResult.OK;
            ScriptDialogOk();
            this.Close(); 
        }

        private void m_btn_Reset_Click(object sender, System.EventArgs e)
        {
            m_btn_reset.Enabled = false;
            ScriptDialogReset();
        }

        private void m_txt_StartupObject_TextChanged(object sender, System.EventArgs e)
        {
            // Every keystroke updates the working startup object, so OK saves whatever text is
            // showing at that moment.
            m_the_startup_object = m_txt_startup_object.Text;
            CheckForChanges(); 
        }

        private void ScriptModuleDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // OK, Cancel, Escape and the title bar all end up here, so the form's own result is
            // always Cancel. The real outcome lives in m_board_values.ResultOfDialog.
            DialogResult = DialogResult.Cancel;
        }

        private void ScriptModuleDialog_Load(object sender, EventArgs e)
        {
            // Values are loaded on Load rather than in the constructor. As a result, each showing
            // of the form, and each Reset, starts from the board's current values.
            SetupScriptDialog();
            ToolMethods.CenterToScreen(this); 
        }
         
        #endregion Event Handlers


        /// <summary>
        /// Creates the Dialog in the parents client area
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner)
        {
            // Hides Form.ShowDialog. The owner must be a Form: a null or non-Form owner makes the
            // cast or Cursor access throw, which is handled and returns Abort. The owner shows a
            // wait cursor while the dialog is open. The finally block restores the cursor and
            // reselects the owner when it can be selected.
            Cursor owner_cursor = Cursors.Default;

            try
            {
                owner_cursor = ((Form)owner).Cursor;
                ((Form)owner).Cursor = Cursors.WaitCursor;

                base.ShowDialog(owner);

                // Returns OK only after the Set button ran; otherwise it returns the Cancel set in
                // InitDialog.
                return m_board_values.ResultOfDialog;
            }
            catch (Exception e)
            {
                Framework.ExceptionHandler(e, null, "MasterModuleDialog", "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
                return DialogResult.Abort;
            }
            finally
            {
                if (owner != null)
                {
                    ((Form)owner).Cursor = owner_cursor;

                    if (((Form)owner).CanSelect)
                    {
                        ((Form)owner).Select();
                    }
                }
            }
        }

        /// <summary>
        /// Handle some keyboard events.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape on a key-down or system key-down runs the same path as the Cancel button. The
            // message is still passed on to the base class afterwards.
            if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        m_btn_cancel_Click(this, null);
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Delegate used to close the dialog.
        /// </summary>
        public delegate void DelegateCloseDialog();
    } // end of class ScriptModuleDialog
} // end of namespace
