/*
 * A modal dialog lets the user choose one of three parallel ports or none, and two helpers apply
 * such a choice to a Board by switching its three port indexes. The ELptName constructor stores
 * the starting port in m_lptName, tags each radio button with its ELptName and checks the matching
 * button. Each CheckedChanged handler passes its button's tag to TestChange, which compares it
 * with m_lptName to enable or disable Reset. Reset and Cancel both re-check the button for
 * m_lptName, and the caller reads GetLPT after the dialog closes. SelectLptPort is separate from
 * the form's state: it opens a Board, passes it to SetSelectedLptPort and disposes it again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	using ELptName = Framework.ELptName;

	/// <summary>
	/// The starting port is kept in m_lptName, and the current on-screen choice is kept only in the
	/// radio buttons' Checked state.
	/// </summary>
	public class LptDialog: System.Windows.Forms.Form
   {
      #region fields
      // additional variables
      private ELptName m_lptName;
    
      // Designer variables
      private System.Windows.Forms.Button buttonOk;
      private System.Windows.Forms.Button buttonCancel;
      private System.Windows.Forms.Button buttonReset;
      private System.Windows.Forms.GroupBox groupBoxPortSelection;
      private System.Windows.Forms.RadioButton rbSelectLpt2;
      private System.Windows.Forms.RadioButton rbDisabled;
      private System.Windows.Forms.RadioButton rBSelectLpt1;
      private System.Windows.Forms.RadioButton rbSelectLpt3;

      // Required designer variable.
      private System.ComponentModel.Container components = null;
      #endregion

      #region constructors
      /// <summary>
      /// Only the ELptName overload sets the radio button tags that the CheckedChanged handlers
      /// cast to ELptName, so those handlers rely on that constructor having run.
      /// </summary>
      public LptDialog()
      {
         // Required designer support
         InitializeComponent();
      }
      // Overloaded constructor to set currently selected LPT_Port
      // as default
      public LptDialog(ELptName currentLpt) : this()
      {
         m_lptName = currentLpt;
         Cursor = Cursors.Default;

         // setting the tags of the radio buttons
         rBSelectLpt1.Tag = ELptName.LPT1;
         rbSelectLpt2.Tag = ELptName.LPT2;
         rbSelectLpt3.Tag = ELptName.LPT3;
         rbDisabled.Tag = ELptName.NO_LPT;

         // Checking a button here fires TestChange against m_lptName, which is why m_lptName is
         // assigned first.
         switch(currentLpt)
         {
            case ELptName.NO_LPT :
               rbDisabled.Checked = true;
               break;
            case ELptName.LPT1 :
               rBSelectLpt1.Checked = true;
               break;
            case ELptName.LPT2 :
               rbSelectLpt2.Checked = true;
               break;
            case ELptName.LPT3 :
               rbSelectLpt3.Checked = true;
               break;
            // m_lptName keeps the unknown value here, so buttonReset_Click later matches none of
            // its cases and leaves the buttons unchanged.
            default :
               rbDisabled.Checked = true;
               Framework.ExceptionHandler(null, "Selected LPT port is not valid",
                  "LptDialog", "LptDialog(...)", Framework.EExceptionPriority.LOW);
               break;
         }

         // reset is disabled at start-up
         buttonReset.Enabled = false;
      }
      #endregion

      #region Designer corner
      /// <summary>
      /// The designer container is disposed only on an explicit Dispose call, before Form releases
      /// its own resources.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      // Required method for Designer support - do not modify
      // the contents of this method with the code editor.
      private void InitializeComponent()
      {
         this.buttonOk = new System.Windows.Forms.Button();
         this.buttonCancel = new System.Windows.Forms.Button();
         this.buttonReset = new System.Windows.Forms.Button();
         this.groupBoxPortSelection = new System.Windows.Forms.GroupBox();
         this.rbSelectLpt3 = new System.Windows.Forms.RadioButton();
         this.rBSelectLpt1 = new System.Windows.Forms.RadioButton();
         this.rbDisabled = new System.Windows.Forms.RadioButton();
         this.rbSelectLpt2 = new System.Windows.Forms.RadioButton();
         this.groupBoxPortSelection.SuspendLayout();
         this.SuspendLayout();
         // 
         // buttonOk
         // 
         this.buttonOk.Location = new System.Drawing.Point(8, 136);
         this.buttonOk.Name = "buttonOk";
         this.buttonOk.Size = new System.Drawing.Size(64, 24);
         this.buttonOk.TabIndex = 1;
         this.buttonOk.Text = "OK";
         this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
         // 
         // buttonCancel
         // 
         this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.buttonCancel.Location = new System.Drawing.Point(80, 136);
         this.buttonCancel.Name = "buttonCancel";
         this.buttonCancel.Size = new System.Drawing.Size(64, 24);
         this.buttonCancel.TabIndex = 2;
         this.buttonCancel.Text = "Cancel";
         this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
         // 
         // buttonReset
         // 
         this.buttonReset.Location = new System.Drawing.Point(152, 136);
         this.buttonReset.Name = "buttonReset";
         this.buttonReset.Size = new System.Drawing.Size(64, 24);
         this.buttonReset.TabIndex = 3;
         this.buttonReset.Text = "Reset";
         this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
         // 
         // groupBoxPortSelection
         // 
         this.groupBoxPortSelection.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                             this.rbSelectLpt3,
                                                                                             this.rBSelectLpt1,
                                                                                             this.rbDisabled,
                                                                                             this.rbSelectLpt2});
         this.groupBoxPortSelection.Location = new System.Drawing.Point(8, 8);
         this.groupBoxPortSelection.Name = "groupBoxPortSelection";
         this.groupBoxPortSelection.Size = new System.Drawing.Size(208, 120);
         this.groupBoxPortSelection.TabIndex = 5;
         this.groupBoxPortSelection.TabStop = false;
         this.groupBoxPortSelection.Text = "Set the LPT port used for \'Tracii 400\'";
         // 
         // rbSelectLpt3
         // 
         this.rbSelectLpt3.Location = new System.Drawing.Point(8, 88);
         this.rbSelectLpt3.Name = "rbSelectLpt3";
         this.rbSelectLpt3.Size = new System.Drawing.Size(120, 24);
         this.rbSelectLpt3.TabIndex = 7;
         this.rbSelectLpt3.Text = "LPT 3";
         this.rbSelectLpt3.CheckedChanged += new System.EventHandler(this.rbSelectLpt3_CheckedChanged);
         // 
         // rBSelectLpt1
         // 
         this.rBSelectLpt1.Location = new System.Drawing.Point(8, 40);
         this.rBSelectLpt1.Name = "rBSelectLpt1";
         this.rBSelectLpt1.Size = new System.Drawing.Size(120, 24);
         this.rBSelectLpt1.TabIndex = 6;
         this.rBSelectLpt1.Text = "LPT 1";
         this.rBSelectLpt1.CheckedChanged += new System.EventHandler(this.rBSelectLpt1_CheckedChanged);
         // 
         // rbDisabled
         // 
         this.rbDisabled.Location = new System.Drawing.Point(8, 16);
         this.rbDisabled.Name = "rbDisabled";
         this.rbDisabled.Size = new System.Drawing.Size(120, 24);
         this.rbDisabled.TabIndex = 5;
         this.rbDisabled.Text = "Disabled (Default)";
         this.rbDisabled.CheckedChanged += new System.EventHandler(this.rbDisabled_CheckedChanged);
         // 
         // rbSelectLpt2
         // 
         this.rbSelectLpt2.Location = new System.Drawing.Point(8, 64);
         this.rbSelectLpt2.Name = "rbSelectLpt2";
         this.rbSelectLpt2.Size = new System.Drawing.Size(120, 24);
         this.rbSelectLpt2.TabIndex = 2;
         this.rbSelectLpt2.Text = "LPT 2";
         this.rbSelectLpt2.CheckedChanged += new System.EventHandler(this.rbSelectLpt2_CheckedChanged);
         // 
         // LptDialog
         // 
         this.AcceptButton = this.buttonOk;
         this.AutoScale = false;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.CancelButton = this.buttonCancel;
         this.ClientSize = new System.Drawing.Size(226, 167);
         this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                       this.groupBoxPortSelection,
                                                                       this.buttonReset,
                                                                       this.buttonCancel,
                                                                       this.buttonOk});
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "LptDialog";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "\'Tracii 400\' LPT Selection";
         this.Load += new System.EventHandler(this.LptDialog_Load);
         this.groupBoxPortSelection.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion
      #endregion
      
      #region operational methods
      /// <summary>
      /// Runs every time the form loads, after the designer has set StartPosition to CenterParent.
      /// </summary>
      private void LptDialog_Load(object sender, System.EventArgs e)
      {
         // setting the dialog to the middle of the screen
         ToolMethods.CenterToScreen(this);
      }

      /// <summary>
      /// The radio buttons are left as they are, so GetLPT read afterwards returns the user's
      /// on-screen choice.
      /// </summary>
      private void buttonOk_Click(object sender, System.EventArgs e)
      {
         DialogResult = DialogResult.OK;
         Close();
      }

      private void buttonCancel_Click(object sender, System.EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
         // Put the radio buttons back to the port passed in, so that GetLPT read after Cancel
         // gives the starting choice and not the one left on screen.
         buttonReset_Click(sender, e);
         Close();
      }

      /// <summary>
      /// Re-checks the button that matches m_lptName. Unchecking the previously checked button also
      /// fires its CheckedChanged, so TestChange may run with either tag. The final assignment
      /// fixes Reset as disabled whatever those calls set, and also covers an m_lptName that
      /// matches no case.
      /// </summary>
      private void buttonReset_Click(object sender, System.EventArgs e)
      {
         switch(m_lptName)
         {
            case ELptName.NO_LPT :
               rbDisabled.Checked = true;
               break;
            case ELptName.LPT1 :
               rBSelectLpt1.Checked = true;
               break;
            case ELptName.LPT2 :
               rbSelectLpt2.Checked = true;
               break;
            case ELptName.LPT3 :
               rbSelectLpt3.Checked = true;
               break;
         }
         buttonReset.Enabled = false;
      }

      /// <summary>
      /// Runs on uncheck as well as on check, and passes this button's tag either way.
      /// </summary>
      private void rbDisabled_CheckedChanged(object sender, System.EventArgs e)
      {
         TestChange((ELptName)((RadioButton)sender).Tag);
      }

      /// <summary>
      /// Same as the Disabled handler, with the LPT1 tag.
      /// </summary>
      private void rBSelectLpt1_CheckedChanged(object sender, System.EventArgs e)
      {
         TestChange((ELptName)((RadioButton)sender).Tag);
      }

      /// <summary>
      /// Same as the Disabled handler, with the LPT2 tag.
      /// </summary>
      private void rbSelectLpt2_CheckedChanged(object sender, System.EventArgs e)
      {
         TestChange((ELptName)((RadioButton)sender).Tag);
      }

      /// <summary>
      /// Same as the Disabled handler, with the LPT3 tag.
      /// </summary>
      private void rbSelectLpt3_CheckedChanged(object sender, System.EventArgs e)
      {
         TestChange((ELptName)((RadioButton)sender).Tag);
      }
      #endregion

      #region public accessors
      /// <summary>
      /// Reads the radio buttons, not m_lptName. After OK it gives the user's choice, and after
      /// Cancel it gives the starting port, because Cancel re-checks that port's button.
      /// </summary>
      public ELptName GetLPT
      {
         get
         {
            if(rbDisabled.Checked)
               return ELptName.NO_LPT;
            else if(rBSelectLpt1.Checked)  
               return ELptName.LPT1;
            else if(rbSelectLpt2.Checked)  
               return ELptName.LPT2;
            else if(rbSelectLpt3.Checked)  
               return ELptName.LPT3;
            else
               Framework.ExceptionHandler(null, "No LPT port selected!",
                  "LptDialog", "GetLPT", Framework.EExceptionPriority.LOW);
            // Reached also when no button is checked, after the report, so callers always get a
            // valid value.
            return ELptName.NO_LPT;
         }
      }

      /// <summary>
      /// Returns the port actually applied. It returns LPT_ERROR when portName is LPT_ERROR, when
      /// the value is not one of the four ports, when a Board call throws, or when the Board cannot
      /// be created. showError chooses between a MEDIUM report with a message and a NORMAL report
      /// without one.
      /// </summary>
      public  ELptName SelectLptPort(ELptName portName, bool showError)
      {
         // An error value is passed straight through without opening a Board.
         if(portName == ELptName.LPT_ERROR) 
            return ELptName.LPT_ERROR; 
         // Starts as LPT_ERROR, so a throw from new Board() leaves the error result in place.
         ELptName lptName = ELptName.LPT_ERROR;
         Board board = null;
         try
         {
            board = new Board();
            // Exceptions from EnableParallelPort are swallowed in SetSelectedLptPort, so this
            // catch only sees I2C API exceptions from creating the Board.
            if((lptName = SetSelectedLptPort(board, portName)) == ELptName.LPT_ERROR)
               Framework.ExceptionHandler(new System.Exception("Wrong LPT port!"), null,
                  "LptDialog", "SelectLptPort(...)", Framework.EExceptionPriority.LOW);
         }
         catch(brabevex.I2cApi.DotNet.Exception e)
         {
            if(showError)
               Framework.ExceptionHandler(e, "LPT port selection for 'Tracii 400' failed!",
                  "LptDialog", "SelectLptPort(...)", Framework.EExceptionPriority.MEDIUM);
            else
               Framework.ExceptionHandler(e, null,
                  "LptDialog", "SelectLptPort(...)", Framework.EExceptionPriority.NORMAL);
         }
         finally
         {
            // A new Board is opened and disposed on every call, also when selection fails.
            if(board != null) { board.Dispose(); board = null; }
         }
         return lptName;
      }

      /// <summary>
      /// Port indexes 0, 1 and 2 are LPT1, LPT2 and LPT3. All three are always written, so at most
      /// one ends up enabled and an earlier choice is switched off.
      /// </summary>
      public  ELptName SetSelectedLptPort(Board board, ELptName portName)
      {
         // Changed only after all three EnableParallelPort calls of a case have returned.
         ELptName localPort = ELptName.LPT_ERROR;
         // If a call throws, the result stays LPT_ERROR, even though earlier calls in the case may
         // already have changed the board.
         try
         {
            switch(portName)
            {
               case ELptName.NO_LPT :
                  board.EnableParallelPort(0, false);
                  board.EnableParallelPort(1, false);
                  board.EnableParallelPort(2, false);
                  localPort = portName;
                  break;
               case ELptName.LPT1 :
                  board.EnableParallelPort(0, true);
                  board.EnableParallelPort(1, false);
                  board.EnableParallelPort(2, false);
                  localPort = portName;
                  break;
               case ELptName.LPT2 :
                  board.EnableParallelPort(0, false);
                  board.EnableParallelPort(1, true);
                  board.EnableParallelPort(2, false);
                  localPort = portName;
                  break;
               case ELptName.LPT3 :
                  board.EnableParallelPort(0, false);
                  board.EnableParallelPort(1, false);
                  board.EnableParallelPort(2, true);
                  localPort = portName;
                  break;
               // Any value other than the four ports disables all three and reports LPT_ERROR.
               default :
                  board.EnableParallelPort(0, false);
                  board.EnableParallelPort(1, false);
                  board.EnableParallelPort(2, false);
                  localPort = ELptName.LPT_ERROR;
                  break;
            }
         }
         catch(System.Exception) {
         }
         return localPort;
      }
      #endregion
      
      #region auxilliary methods
      /// <summary>
      /// Receives the tag of whichever button raised CheckedChanged, so Reset follows the most
      /// recent event.
      /// </summary>
      private void TestChange(ELptName currentSelectedLpt)
      {
         // Reset is enabled only while the shown choice differs from the starting port.
         if(currentSelectedLpt != m_lptName)
            buttonReset.Enabled = true;
         else
            buttonReset.Enabled = false;
      }

      /// <summary>
      /// This hides Form.ShowDialog, so it only runs when called through an LptDialog reference.
      /// </summary>
      public new DialogResult ShowDialog(IWin32Window owner)
      {
         // Used as the restore value when there is no owner.
         Cursor tmpCursor = Cursors.Default;
         try
         {
            // change mouse cursor in parent window upon showing 
            if(owner != null)
            {
               // owner is cast to Form here and again in the finally block, so it is expected to
               // be a Form. The current cursor is kept so that it can be put back afterwards.
               tmpCursor = ((Form)owner).Cursor;
               ((Form)owner).Cursor = Cursors.WaitCursor;
            }

            // Blocks until the dialog closes. The result is OK from buttonOk, or Cancel from
            // buttonCancel, the Escape key or the close box.
            return base.ShowDialog(owner);
         }
         catch(System.Exception ex)
         {
            Framework.ExceptionHandler(ex, null, "LptDialog", "ShowDialog(...)",		
               Framework.EExceptionPriority.HIGH);
            // Abort lets callers tell a failure to show the dialog apart from OK and Cancel.
            return DialogResult.Abort;
         }
         finally
         {
            // The owner's cursor is restored and focus returned whether the dialog closed normally
            // or failed.
            if(owner != null)
            {
               ((Form)owner).Cursor = tmpCursor;
               // Focus is given back to the owner only when it can take it.
               if(((Form)owner).CanSelect) ((Form)owner).Select();
            }
         }
      }
      #endregion
   }	// class LptDialog
}	// namespace brabevex.I2cStudio
