namespace brabevex.I2cStudio {
   partial class DorlenexComposerTypeInt {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorlenexComposerTypeInt));
         this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
         this.m_data_grid = new System.Windows.Forms.DataGridView();
         this.m_type_int_value_comp = new brabevex.I2cStudio.DorlenexComposerTypeIntValue();
         this.m_txt_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.m_cmb_width = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.m_cmb_signed = new System.Windows.Forms.DataGridViewComboBoxColumn();
         this.m_txt_start = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.m_txt_stop = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.m_txt_divider = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.m_txt_formula = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.m_tlp_main.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.m_data_grid)).BeginInit();
         this.SuspendLayout();
         // 
         // m_tlp_main
         // 
         resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
         this.m_tlp_main.Controls.Add(this.m_data_grid, 0, 0);
         this.m_tlp_main.Controls.Add(this.m_type_int_value_comp, 0, 1);
         this.m_tlp_main.Name = "m_tlp_main";
         // 
         // m_data_grid
         // 
         resources.ApplyResources(this.m_data_grid, "m_data_grid");
         this.m_data_grid.AllowUserToResizeRows = false;
         this.m_data_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.m_data_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_txt_id,
            this.m_cmb_width,
            this.m_cmb_signed,
            this.m_txt_start,
            this.m_txt_stop,
            this.m_txt_divider,
            this.m_txt_formula});
         this.m_data_grid.MultiSelect = false;
         this.m_data_grid.Name = "m_data_grid";
         this.m_data_grid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_data_grid_CellEnter);
         this.m_data_grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_data_grid_CellValidating);
         this.m_data_grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_data_grid_CellValueChanged);
         this.m_data_grid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_data_grid_RowsAdded);
         this.m_data_grid.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_data_grid_RowValidating);
         this.m_data_grid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.m_data_grid_UserDeletingRow);
         // 
         // m_type_int_value_comp
         // 
         resources.ApplyResources(this.m_type_int_value_comp, "m_type_int_value_comp");
         this.m_type_int_value_comp.HexadecimalMode = false;
         this.m_type_int_value_comp.Name = "m_type_int_value_comp";
         // 
         // m_txt_id
         // 
         this.m_txt_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.m_txt_id.FillWeight = 40F;
         resources.ApplyResources(this.m_txt_id, "m_txt_id");
         this.m_txt_id.Name = "m_txt_id";
         // 
         // m_cmb_width
         // 
         this.m_cmb_width.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
         resources.ApplyResources(this.m_cmb_width, "m_cmb_width");
         this.m_cmb_width.Items.AddRange(new object[] {
            "Byte",
            "Word",
            "DWord",
            "Custom"});
         this.m_cmb_width.Name = "m_cmb_width";
         // 
         // m_cmb_signed
         // 
         this.m_cmb_signed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
         resources.ApplyResources(this.m_cmb_signed, "m_cmb_signed");
         this.m_cmb_signed.Items.AddRange(new object[] {
            "Signed",
            "Unsigned"});
         this.m_cmb_signed.Name = "m_cmb_signed";
         // 
         // m_txt_start
         // 
         this.m_txt_start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.m_txt_start.FillWeight = 15F;
         resources.ApplyResources(this.m_txt_start, "m_txt_start");
         this.m_txt_start.MaxInputLength = 20;
         this.m_txt_start.Name = "m_txt_start";
         // 
         // m_txt_stop
         // 
         this.m_txt_stop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.m_txt_stop.FillWeight = 15F;
         resources.ApplyResources(this.m_txt_stop, "m_txt_stop");
         this.m_txt_stop.MaxInputLength = 20;
         this.m_txt_stop.Name = "m_txt_stop";
         // 
         // m_txt_divider
         // 
         this.m_txt_divider.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.m_txt_divider.FillWeight = 10F;
         resources.ApplyResources(this.m_txt_divider, "m_txt_divider");
         this.m_txt_divider.MaxInputLength = 20;
         this.m_txt_divider.Name = "m_txt_divider";
         // 
         // m_txt_formula
         // 
         this.m_txt_formula.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
         this.m_txt_formula.FillWeight = 20F;
         resources.ApplyResources(this.m_txt_formula, "m_txt_formula");
         this.m_txt_formula.Name = "m_txt_formula";
         // 
         // DorlenexComposerTypeInt
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.m_tlp_main);
         this.Name = "DorlenexComposerTypeInt";
         this.m_tlp_main.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.m_data_grid)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      private System.Windows.Forms.TableLayoutPanel m_tlp_main;
      private System.Windows.Forms.DataGridView m_data_grid;
      private DorlenexComposerTypeIntValue m_type_int_value_comp;
      private System.Windows.Forms.DataGridViewTextBoxColumn m_txt_id;
      private System.Windows.Forms.DataGridViewComboBoxColumn m_cmb_width;
      private System.Windows.Forms.DataGridViewComboBoxColumn m_cmb_signed;
      private System.Windows.Forms.DataGridViewTextBoxColumn m_txt_start;
      private System.Windows.Forms.DataGridViewTextBoxColumn m_txt_stop;
      private System.Windows.Forms.DataGridViewTextBoxColumn m_txt_divider;
      private System.Windows.Forms.DataGridViewTextBoxColumn m_txt_formula;
   }
}
