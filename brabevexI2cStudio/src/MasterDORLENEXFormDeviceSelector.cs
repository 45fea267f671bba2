/*
 * A user control that stacks a device combo box above a value combo box with Set and Get radio
 * buttons, and hands those four controls to its owner through read-only properties. The
 * constructor only runs the designer layout; filling the lists, reading the selection and acting
 * on the direction are left to whoever holds the control.
 */
#region Namespaces
using System.Drawing;
using System.Windows.Forms;
using static brabevex.I2cApi.DotNet.Board;
#endregion
namespace brabevex.I2cStudio  {
	/// <summary>
	/// Zusammenfassung für MasterDORLENEXFormDeviceSelector.
	/// </summary>
	public class MasterDORLENEXFormDeviceSelector : System.Windows.Forms.UserControl
	{
		#region Win Forms
		/// <summary>
		/// groupBox2 is added before groupBox1, and docked controls are laid out in reverse
		/// z-order, so groupBox1 lands at the top and groupBox2 sits below it at y 40.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox comboBox1;
		/// <summary>
		/// comboBox2 is anchored left and right so it stretches with the control. The Set and Get
		/// buttons are anchored right and keep their place at the right edge.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Construction
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is only created in InitializeComponent, so this null check covers
				// disposal before that method has run.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Form Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox1});
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(488, 40);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Device";
			// 
			// comboBox1
			// 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox1.Location = new System.Drawing.Point(3, 16);
            this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(482, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.Text = "comboBox1";
			// 
			// groupBox2
			// 
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox2,
            this.radioButton2,
            this.radioButton1});
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 40);
            this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(488, 40);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Value";
			// 
			// comboBox2
			// 
            this.comboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox2.Location = new System.Drawing.Point(3, 16);
            this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(373, 21);
			this.comboBox2.TabIndex = 0;
			this.comboBox2.Text = "comboBox2";
			// 
			// radioButton2
			// 
			this.radioButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton2.Location = new System.Drawing.Point(432, 16);
            this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(48, 20);
			this.radioButton2.TabIndex = 3;
			this.radioButton2.Text = "Get";
			// 
			// radioButton1
			// 
			this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.Location = new System.Drawing.Point(384, 16);
            this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(40, 20);
			this.radioButton1.TabIndex = 2;
			this.radioButton1.Text = "Set";
			// 
			// MasterDORLENEXFormDeviceSelector
			// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox2,
            this.groupBox1});
          this.Name = "MasterDORLENEXFormDeviceSelector";
          this.Size = new System.Drawing.Size(488, 88);
          this.groupBox1.ResumeLayout(false);
          this.groupBox2.ResumeLayout(false);
          this.ResumeLayout(false);
		}
		#endregion

		#region Construction
		/// <summary>
		/// The designer-built layout is the whole setup. This control holds no selection logic of
		/// its own.
		/// </summary>
		public MasterDORLENEXFormDeviceSelector()
		{
			InitializeComponent();
		}
		#endregion

		#region Interface
          /// <summary>
          /// Exposes the inner combo boxes so the owner fills and reads them directly.
          /// </summary>
          public System.Windows.Forms.ComboBox DeviceSelector
          {
              get
              {
                  return this.comboBox1;
              }
          }

          public System.Windows.Forms.ComboBox ValueSelector
          {
              get
              {
                  return this.comboBox2;
              }
          }

          /// <summary>
          /// radioButton1 and radioButton2 share groupBox2 as their parent, so checking one
          /// unchecks the other.
          /// </summary>
          public RadioButton DirectionSet
          {
              get
              {
                  return this.radioButton1;
              }
          }

          /// <summary>
          /// No Checked value is set in the layout, so neither direction is selected until the
          /// owner or the user picks one.
          /// </summary>
          public RadioButton DirectionGet
          {
              get
              {
                  return this.radioButton2;
              }
          }
		#endregion
	}
}
