namespace brabevex.I2cStudio
{
    partial class ByteBitsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ByteBitsControl));
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.m_btn_message_add = new System.Windows.Forms.ToolStripButton();
            this.m_btn_message_up = new System.Windows.Forms.ToolStripButton();
            this.m_btn_message_down = new System.Windows.Forms.ToolStripButton();
            this.m_btn_message_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.m_tpl_bits = new System.Windows.Forms.TableLayoutPanel();
            this.m_bits_idx7 = new System.Windows.Forms.Label();
            this.m_bits_idx6 = new System.Windows.Forms.Label();
            this.m_bits_idx4 = new System.Windows.Forms.Label();
            this.m_bits_idx2 = new System.Windows.Forms.Label();
            this.m_bits_idx1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_bits_idx0 = new System.Windows.Forms.Label();
            this.m_cmb_byte_bit2 = new System.Windows.Forms.ComboBox();
            this.m_cmb_byte_bit3 = new System.Windows.Forms.ComboBox();
            this.m_cmb_byte_bit7 = new System.Windows.Forms.ComboBox();
            this.m_cmb_byte_bit0 = new System.Windows.Forms.ComboBox();
            this.m_cmb_byte_bit4 = new System.Windows.Forms.ComboBox();
            this.m_cmb_byte_bit5 = new System.Windows.Forms.ComboBox();
            this.m_cmb_byte_bit6 = new System.Windows.Forms.ComboBox();
            this.m_cmb_byte_bit1 = new System.Windows.Forms.ComboBox();
            this.m_vsb_bits = new System.Windows.Forms.VScrollBar();
            this.m_bits_idx5 = new System.Windows.Forms.Label();
            this.m_bits_idx3 = new System.Windows.Forms.Label();
            this.m_pnl_bits = new System.Windows.Forms.Panel();
            this.m_lbl_bin = new System.Windows.Forms.Label();
            this.m_pnl_current_byte = new System.Windows.Forms.Panel();
            this.m_lbl_current_data = new System.Windows.Forms.Label();
            this.m_toolstrip_byte = new System.Windows.Forms.ToolStrip();
            this.m_btn_byte_add = new System.Windows.Forms.ToolStripButton();
            this.m_btn_byte_up = new System.Windows.Forms.ToolStripButton();
            this.m_btn_byte_down = new System.Windows.Forms.ToolStripButton();
            this.m_btn_byte_delete = new System.Windows.Forms.ToolStripButton();
            this.m_tpl_main = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnl_hex = new System.Windows.Forms.Panel();
            this.m_lbl_hex = new System.Windows.Forms.Label();
            this.m_byte = new System.Windows.Forms.TextBox();
            this.grp_direction = new System.Windows.Forms.GroupBox();
            this.m_opt_transmit = new System.Windows.Forms.RadioButton();
            this.m_opt_receive = new System.Windows.Forms.RadioButton();
            this.m_toolstrip_message = new System.Windows.Forms.ToolStrip();
            this.m_tpl_bits.SuspendLayout();
            this.panel3.SuspendLayout();
            this.m_pnl_bits.SuspendLayout();
            this.m_pnl_current_byte.SuspendLayout();
            this.m_toolstrip_byte.SuspendLayout();
            this.m_tpl_main.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.m_pnl_hex.SuspendLayout();
            this.grp_direction.SuspendLayout();
            this.m_toolstrip_message.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AccessibleName = "New item selection";
            this.miniToolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonDropDown;
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.miniToolStrip.Location = new System.Drawing.Point(112, 6);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(143, 31);
            this.miniToolStrip.Stretch = true;
            this.miniToolStrip.TabIndex = 68;
            // 
            // m_btn_message_add
            // 
            this.m_btn_message_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_add.Image = global::brabevex.I2cStudio.Properties.Resources.document__document_open16;
            this.m_btn_message_add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btn_message_add.Name = "m_btn_message_add";
            this.m_btn_message_add.Size = new System.Drawing.Size(28, 28);
            this.m_btn_message_add.Text = "Add";
            // 
            // m_btn_message_up
            // 
            this.m_btn_message_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_up.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_up24;
            this.m_btn_message_up.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_message_up.Name = "m_btn_message_up";
            this.m_btn_message_up.Size = new System.Drawing.Size(28, 28);
            this.m_btn_message_up.Text = "Up";
            this.m_btn_message_up.ToolTipText = "Move Upwards";
            // 
            // m_btn_message_down
            // 
            this.m_btn_message_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_down.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_down24;
            this.m_btn_message_down.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_message_down.Name = "m_btn_message_down";
            this.m_btn_message_down.Size = new System.Drawing.Size(28, 28);
            this.m_btn_message_down.Text = "Down";
            this.m_btn_message_down.ToolTipText = "Move Downwards";
            // 
            // m_btn_message_delete
            // 
            this.m_btn_message_delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_btn_message_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_delete.Image = global::brabevex.I2cStudio.Properties.Resources.master__delete24;
            this.m_btn_message_delete.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_message_delete.Name = "m_btn_message_delete";
            this.m_btn_message_delete.Size = new System.Drawing.Size(28, 28);
            this.m_btn_message_delete.Text = "Delete";
            this.m_btn_message_delete.ToolTipText = "Delete";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // m_tpl_bits
            // 
            this.m_tpl_bits.ColumnCount = 3;
            this.m_tpl_bits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.m_tpl_bits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_bits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.m_tpl_bits.Controls.Add(this.m_bits_idx7, 0, 7);
            this.m_tpl_bits.Controls.Add(this.m_bits_idx6, 0, 6);
            this.m_tpl_bits.Controls.Add(this.m_bits_idx4, 0, 4);
            this.m_tpl_bits.Controls.Add(this.m_bits_idx2, 0, 2);
            this.m_tpl_bits.Controls.Add(this.m_bits_idx1, 0, 1);
            this.m_tpl_bits.Controls.Add(this.panel3, 0, 0);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit2, 1, 2);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit3, 1, 3);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit7, 1, 7);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit0, 1, 0);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit4, 1, 4);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit5, 1, 5);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit6, 1, 6);
            this.m_tpl_bits.Controls.Add(this.m_cmb_byte_bit1, 1, 1);
            this.m_tpl_bits.Controls.Add(this.m_vsb_bits, 2, 0);
            this.m_tpl_bits.Controls.Add(this.m_bits_idx5, 0, 5);
            this.m_tpl_bits.Controls.Add(this.m_bits_idx3, 0, 3);
            this.m_tpl_bits.Location = new System.Drawing.Point(249, 12);
            this.m_tpl_bits.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.m_tpl_bits.Name = "m_tpl_bits";
            this.m_tpl_bits.RowCount = 8;
            this.m_tpl_main.SetRowSpan(this.m_tpl_bits, 3);
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_bits.Size = new System.Drawing.Size(170, 166);
            this.m_tpl_bits.TabIndex = 2;
            // 
            // m_bits_idx7
            // 
            this.m_bits_idx7.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx7.Location = new System.Drawing.Point(0, 140);
            this.m_bits_idx7.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx7.Name = "m_bits_idx7";
            this.m_bits_idx7.Padding = new System.Windows.Forms.Padding(4, 3, 1, 1);
            this.m_bits_idx7.Size = new System.Drawing.Size(52, 24);
            this.m_bits_idx7.TabIndex = 82;
            this.m_bits_idx7.Text = "x";
            this.m_bits_idx7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx7.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // m_bits_idx6
            // 
            this.m_bits_idx6.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bits_idx6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx6.Location = new System.Drawing.Point(0, 120);
            this.m_bits_idx6.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx6.Name = "m_bits_idx6";
            this.m_bits_idx6.Padding = new System.Windows.Forms.Padding(4, 3, 1, 1);
            this.m_bits_idx6.Size = new System.Drawing.Size(52, 20);
            this.m_bits_idx6.TabIndex = 81;
            this.m_bits_idx6.Text = "x";
            this.m_bits_idx6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx6.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // m_bits_idx4
            // 
            this.m_bits_idx4.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bits_idx4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx4.Location = new System.Drawing.Point(0, 80);
            this.m_bits_idx4.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx4.Name = "m_bits_idx4";
            this.m_bits_idx4.Padding = new System.Windows.Forms.Padding(4, 3, 1, 1);
            this.m_bits_idx4.Size = new System.Drawing.Size(52, 20);
            this.m_bits_idx4.TabIndex = 79;
            this.m_bits_idx4.Text = "x";
            this.m_bits_idx4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx4.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // m_bits_idx2
            // 
            this.m_bits_idx2.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bits_idx2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx2.Location = new System.Drawing.Point(0, 40);
            this.m_bits_idx2.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx2.Name = "m_bits_idx2";
            this.m_bits_idx2.Padding = new System.Windows.Forms.Padding(4, 3, 1, 1);
            this.m_bits_idx2.Size = new System.Drawing.Size(52, 20);
            this.m_bits_idx2.TabIndex = 77;
            this.m_bits_idx2.Text = "x";
            this.m_bits_idx2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx2.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // m_bits_idx1
            // 
            this.m_bits_idx1.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bits_idx1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx1.Location = new System.Drawing.Point(0, 20);
            this.m_bits_idx1.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx1.Name = "m_bits_idx1";
            this.m_bits_idx1.Padding = new System.Windows.Forms.Padding(4, 3, 1, 1);
            this.m_bits_idx1.Size = new System.Drawing.Size(52, 20);
            this.m_bits_idx1.TabIndex = 76;
            this.m_bits_idx1.Text = "x";
            this.m_bits_idx1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx1.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.m_bits_idx0);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(52, 20);
            this.panel3.TabIndex = 75;
            // 
            // m_bits_idx0
            // 
            this.m_bits_idx0.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bits_idx0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx0.Location = new System.Drawing.Point(0, 0);
            this.m_bits_idx0.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx0.Name = "m_bits_idx0";
            this.m_bits_idx0.Padding = new System.Windows.Forms.Padding(4, 3, 1, 1);
            this.m_bits_idx0.Size = new System.Drawing.Size(52, 20);
            this.m_bits_idx0.TabIndex = 1;
            this.m_bits_idx0.Text = "x";
            this.m_bits_idx0.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx0.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // m_cmb_byte_bit2
            // 
            this.m_cmb_byte_bit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit2.FormattingEnabled = true;
            this.m_cmb_byte_bit2.Location = new System.Drawing.Point(52, 40);
            this.m_cmb_byte_bit2.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit2.Name = "m_cmb_byte_bit2";
            this.m_cmb_byte_bit2.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit2.TabIndex = 59;
            this.m_cmb_byte_bit2.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit2.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit2.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_cmb_byte_bit3
            // 
            this.m_cmb_byte_bit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit3.FormattingEnabled = true;
            this.m_cmb_byte_bit3.Location = new System.Drawing.Point(52, 60);
            this.m_cmb_byte_bit3.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit3.Name = "m_cmb_byte_bit3";
            this.m_cmb_byte_bit3.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit3.TabIndex = 60;
            this.m_cmb_byte_bit3.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit3.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit3.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_cmb_byte_bit7
            // 
            this.m_cmb_byte_bit7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit7.FormattingEnabled = true;
            this.m_cmb_byte_bit7.Location = new System.Drawing.Point(52, 140);
            this.m_cmb_byte_bit7.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit7.Name = "m_cmb_byte_bit7";
            this.m_cmb_byte_bit7.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit7.TabIndex = 64;
            this.m_cmb_byte_bit7.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit7.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit7.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_cmb_byte_bit0
            // 
            this.m_cmb_byte_bit0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit0.FormattingEnabled = true;
            this.m_cmb_byte_bit0.Location = new System.Drawing.Point(52, 0);
            this.m_cmb_byte_bit0.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit0.Name = "m_cmb_byte_bit0";
            this.m_cmb_byte_bit0.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit0.TabIndex = 57;
            this.m_cmb_byte_bit0.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit0.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit0.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_cmb_byte_bit4
            // 
            this.m_cmb_byte_bit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit4.FormattingEnabled = true;
            this.m_cmb_byte_bit4.Location = new System.Drawing.Point(52, 80);
            this.m_cmb_byte_bit4.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit4.Name = "m_cmb_byte_bit4";
            this.m_cmb_byte_bit4.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit4.TabIndex = 61;
            this.m_cmb_byte_bit4.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit4.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit4.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_cmb_byte_bit5
            // 
            this.m_cmb_byte_bit5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit5.FormattingEnabled = true;
            this.m_cmb_byte_bit5.Location = new System.Drawing.Point(52, 100);
            this.m_cmb_byte_bit5.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit5.Name = "m_cmb_byte_bit5";
            this.m_cmb_byte_bit5.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit5.TabIndex = 62;
            this.m_cmb_byte_bit5.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit5.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit5.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_cmb_byte_bit6
            // 
            this.m_cmb_byte_bit6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit6.FormattingEnabled = true;
            this.m_cmb_byte_bit6.Location = new System.Drawing.Point(52, 120);
            this.m_cmb_byte_bit6.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit6.Name = "m_cmb_byte_bit6";
            this.m_cmb_byte_bit6.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit6.TabIndex = 63;
            this.m_cmb_byte_bit6.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit6.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit6.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_cmb_byte_bit1
            // 
            this.m_cmb_byte_bit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_byte_bit1.FormattingEnabled = true;
            this.m_cmb_byte_bit1.Location = new System.Drawing.Point(52, 20);
            this.m_cmb_byte_bit1.Margin = new System.Windows.Forms.Padding(0);
            this.m_cmb_byte_bit1.Name = "m_cmb_byte_bit1";
            this.m_cmb_byte_bit1.Size = new System.Drawing.Size(100, 21);
            this.m_cmb_byte_bit1.TabIndex = 58;
            this.m_cmb_byte_bit1.SelectedIndexChanged += new System.EventHandler(this.m_bitX_SelectedIndexChanged);
            this.m_cmb_byte_bit1.SelectedValueChanged += new System.EventHandler(this.m_bitX_SelectedValueChanged);
            this.m_cmb_byte_bit1.Enter += new System.EventHandler(this.m_bitX_Enter);
            // 
            // m_vsb_bits
            // 
            this.m_vsb_bits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_vsb_bits.Location = new System.Drawing.Point(152, 0);
            this.m_vsb_bits.Name = "m_vsb_bits";
            this.m_tpl_bits.SetRowSpan(this.m_vsb_bits, 8);
            this.m_vsb_bits.Size = new System.Drawing.Size(23, 166);
            this.m_vsb_bits.TabIndex = 65;
            this.m_vsb_bits.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_vsb_bits_Scroll);
            // 
            // m_bits_idx5
            // 
            this.m_bits_idx5.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bits_idx5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx5.Location = new System.Drawing.Point(0, 100);
            this.m_bits_idx5.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx5.Name = "m_bits_idx5";
            this.m_bits_idx5.Padding = new System.Windows.Forms.Padding(4, 3, 1, 1);
            this.m_bits_idx5.Size = new System.Drawing.Size(52, 20);
            this.m_bits_idx5.TabIndex = 83;
            this.m_bits_idx5.Text = "x";
            this.m_bits_idx5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx5.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // m_bits_idx3
            // 
            this.m_bits_idx3.BackColor = System.Drawing.Color.LightGray;
            this.m_bits_idx3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_bits_idx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bits_idx3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_bits_idx3.Location = new System.Drawing.Point(0, 60);
            this.m_bits_idx3.Margin = new System.Windows.Forms.Padding(0);
            this.m_bits_idx3.Name = "m_bits_idx3";
            this.m_bits_idx3.Padding = new System.Windows.Forms.Padding(4, 4, 1, 1);
            this.m_bits_idx3.Size = new System.Drawing.Size(52, 20);
            this.m_bits_idx3.TabIndex = 78;
            this.m_bits_idx3.Text = "x";
            this.m_bits_idx3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_bits_idx3.Click += new System.EventHandler(this.m_bitX_Click);
            // 
            // m_pnl_bits
            // 
            this.m_pnl_bits.AutoSize = true;
            this.m_pnl_bits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_bits.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_bits.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_bits.Controls.Add(this.m_lbl_bin);
            this.m_pnl_bits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_bits.Location = new System.Drawing.Point(210, 13);
            this.m_pnl_bits.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_bits.Name = "m_pnl_bits";
            this.m_tpl_main.SetRowSpan(this.m_pnl_bits, 2);
            this.m_pnl_bits.Size = new System.Drawing.Size(30, 36);
            this.m_pnl_bits.TabIndex = 55;
            // 
            // m_lbl_bin
            // 
            this.m_lbl_bin.AutoSize = true;
            this.m_lbl_bin.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_bin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_bin.Location = new System.Drawing.Point(3, 3);
            this.m_lbl_bin.Name = "m_lbl_bin";
            this.m_lbl_bin.Size = new System.Drawing.Size(24, 13);
            this.m_lbl_bin.TabIndex = 1;
            this.m_lbl_bin.Text = "Bits";
            // 
            // m_pnl_current_byte
            // 
            this.m_pnl_current_byte.AutoSize = true;
            this.m_pnl_current_byte.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_current_byte.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_current_byte.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tpl_main.SetColumnSpan(this.m_pnl_current_byte, 7);
            this.m_pnl_current_byte.Controls.Add(this.m_lbl_current_data);
            this.m_pnl_current_byte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_current_byte.Location = new System.Drawing.Point(0, 1);
            this.m_pnl_current_byte.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_current_byte.Name = "m_pnl_current_byte";
            this.m_pnl_current_byte.Size = new System.Drawing.Size(774, 11);
            this.m_pnl_current_byte.TabIndex = 67;
            // 
            // m_lbl_current_data
            // 
            this.m_lbl_current_data.AutoSize = true;
            this.m_lbl_current_data.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_current_data.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_current_data.Location = new System.Drawing.Point(3, -1);
            this.m_lbl_current_data.Name = "m_lbl_current_data";
            this.m_lbl_current_data.Size = new System.Drawing.Size(67, 13);
            this.m_lbl_current_data.TabIndex = 1;
            this.m_lbl_current_data.Text = "Current Data";
            // 
            // m_toolstrip_byte
            // 
            this.m_toolstrip_byte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_toolstrip_byte.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstrip_byte.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstrip_byte.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btn_byte_add,
            this.m_btn_byte_up,
            this.m_btn_byte_down,
            this.m_btn_byte_delete});
            this.m_toolstrip_byte.Location = new System.Drawing.Point(241, 186);
            this.m_toolstrip_byte.Name = "m_toolstrip_byte";
            this.m_toolstrip_byte.Size = new System.Drawing.Size(186, 31);
            this.m_toolstrip_byte.Stretch = true;
            this.m_toolstrip_byte.TabIndex = 3;
            // 
            // m_btn_byte_add
            // 
            this.m_btn_byte_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_byte_add.Image = global::brabevex.I2cStudio.Properties.Resources.document__document_open16;
            this.m_btn_byte_add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btn_byte_add.Name = "m_btn_byte_add";
            this.m_btn_byte_add.Size = new System.Drawing.Size(28, 28);
            this.m_btn_byte_add.Text = "Add";
            this.m_btn_byte_add.Click += new System.EventHandler(this.m_btn_byte_add_Click);
            // 
            // m_btn_byte_up
            // 
            this.m_btn_byte_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_byte_up.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_up24;
            this.m_btn_byte_up.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_byte_up.Name = "m_btn_byte_up";
            this.m_btn_byte_up.Size = new System.Drawing.Size(28, 28);
            this.m_btn_byte_up.Text = "Up";
            this.m_btn_byte_up.ToolTipText = "Move Upwards";
            this.m_btn_byte_up.Click += new System.EventHandler(this.m_btn_byte_up_Click);
            // 
            // m_btn_byte_down
            // 
            this.m_btn_byte_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_byte_down.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_down24;
            this.m_btn_byte_down.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_byte_down.Name = "m_btn_byte_down";
            this.m_btn_byte_down.Size = new System.Drawing.Size(28, 28);
            this.m_btn_byte_down.Text = "Down";
            this.m_btn_byte_down.ToolTipText = "Move Downwards";
            this.m_btn_byte_down.Click += new System.EventHandler(this.m_btn_byte_down_Click);
            // 
            // m_btn_byte_delete
            // 
            this.m_btn_byte_delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_btn_byte_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_byte_delete.Image = global::brabevex.I2cStudio.Properties.Resources.master__delete24;
            this.m_btn_byte_delete.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_byte_delete.Name = "m_btn_byte_delete";
            this.m_btn_byte_delete.Size = new System.Drawing.Size(28, 28);
            this.m_btn_byte_delete.Text = "Delete";
            this.m_btn_byte_delete.ToolTipText = "Delete";
            this.m_btn_byte_delete.Click += new System.EventHandler(this.m_btn_byte_delete_Click);
            // 
            // m_tpl_main
            // 
            this.m_tpl_main.ColumnCount = 7;
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.m_tpl_main.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.m_tpl_main.Controls.Add(this.m_toolstrip_byte, 4, 4);
            this.m_tpl_main.Controls.Add(this.grp_direction, 0, 1);
            this.m_tpl_main.Controls.Add(this.m_pnl_current_byte, 0, 0);
            this.m_tpl_main.Controls.Add(this.m_pnl_bits, 3, 1);
            this.m_tpl_main.Controls.Add(this.m_tpl_bits, 4, 1);
            this.m_tpl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tpl_main.Location = new System.Drawing.Point(0, 0);
            this.m_tpl_main.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.m_tpl_main.Name = "m_tpl_main";
            this.m_tpl_main.RowCount = 7;
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tpl_main.Size = new System.Drawing.Size(775, 300);
            this.m_tpl_main.TabIndex = 19;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.m_tpl_main.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.m_pnl_hex, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_byte, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(95, 12);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.m_tpl_main.SetRowSpan(this.tableLayoutPanel1, 3);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(107, 37);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // m_pnl_hex
            // 
            this.m_pnl_hex.AutoSize = true;
            this.m_pnl_hex.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_hex.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_hex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_hex.Controls.Add(this.m_lbl_hex);
            this.m_pnl_hex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_hex.Location = new System.Drawing.Point(0, 1);
            this.m_pnl_hex.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_hex.Name = "m_pnl_hex";
            this.m_pnl_hex.Size = new System.Drawing.Size(35, 36);
            this.m_pnl_hex.TabIndex = 82;
            // 
            // m_lbl_hex
            // 
            this.m_lbl_hex.AutoSize = true;
            this.m_lbl_hex.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_hex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_hex.Location = new System.Drawing.Point(3, 3);
            this.m_lbl_hex.Name = "m_lbl_hex";
            this.m_lbl_hex.Size = new System.Drawing.Size(32, 26);
            this.m_lbl_hex.TabIndex = 1;
            this.m_lbl_hex.Text = "Byte\r\n(Hex)";
            this.m_lbl_hex.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_byte
            // 
            this.m_byte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_byte.Location = new System.Drawing.Point(39, 3);
            this.m_byte.Name = "m_byte";
            this.m_byte.Size = new System.Drawing.Size(66, 20);
            this.m_byte.TabIndex = 1;
            this.m_byte.TextChanged += new System.EventHandler(this.m_byte_TextChanged);
            this.m_byte.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_byte_KeyUp);
            this.m_byte.Leave += new System.EventHandler(this.m_byte_Leave);
            // 
            // grp_direction
            // 
            this.grp_direction.Controls.Add(this.m_opt_transmit);
            this.grp_direction.Controls.Add(this.m_opt_receive);
            this.grp_direction.Location = new System.Drawing.Point(3, 15);
            this.grp_direction.Name = "grp_direction";
            this.m_tpl_main.SetRowSpan(this.grp_direction, 3);
            this.grp_direction.Size = new System.Drawing.Size(81, 58);
            this.grp_direction.TabIndex = 0;
            this.grp_direction.TabStop = false;
            // 
            // m_opt_transmit
            // 
            this.m_opt_transmit.AutoSize = true;
            this.m_opt_transmit.Location = new System.Drawing.Point(4, 14);
            this.m_opt_transmit.Name = "m_opt_transmit";
            this.m_opt_transmit.Size = new System.Drawing.Size(77, 17);
            this.m_opt_transmit.TabIndex = 0;
            this.m_opt_transmit.TabStop = true;
            this.m_opt_transmit.Text = "Transmitter";
            this.m_opt_transmit.UseVisualStyleBackColor = true;
            this.m_opt_transmit.CheckedChanged += new System.EventHandler(this.m_opt_transmitter_CheckedChanged);
            // 
            // m_opt_receive
            // 
            this.m_opt_receive.AutoSize = true;
            this.m_opt_receive.Location = new System.Drawing.Point(3, 36);
            this.m_opt_receive.Name = "m_opt_receive";
            this.m_opt_receive.Size = new System.Drawing.Size(68, 17);
            this.m_opt_receive.TabIndex = 1;
            this.m_opt_receive.TabStop = true;
            this.m_opt_receive.Text = "Receiver";
            this.m_opt_receive.UseVisualStyleBackColor = true;
            this.m_opt_receive.CheckedChanged += new System.EventHandler(this.m_opt_receive_CheckedChanged);
            // 
            // m_toolstrip_message
            // 
            this.m_toolstrip_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_toolstrip_message.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstrip_message.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstrip_message.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btn_message_add,
            this.m_btn_message_up,
            this.m_btn_message_down,
            this.m_btn_message_delete,
            this.toolStripButton1});
            this.m_toolstrip_message.Location = new System.Drawing.Point(0, 187);
            this.m_toolstrip_message.Name = "m_toolstrip_message";
            this.m_toolstrip_message.Size = new System.Drawing.Size(143, 31);
            this.m_toolstrip_message.Stretch = true;
            this.m_toolstrip_message.TabIndex = 68;
            // 
            // ByteBitsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_tpl_main);
            this.Name = "ByteBitsControl";
            this.Size = new System.Drawing.Size(775, 300);
            this.m_tpl_bits.ResumeLayout(false);
            this.m_tpl_bits.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.m_pnl_bits.ResumeLayout(false);
            this.m_pnl_bits.PerformLayout();
            this.m_pnl_current_byte.ResumeLayout(false);
            this.m_pnl_current_byte.PerformLayout();
            this.m_toolstrip_byte.ResumeLayout(false);
            this.m_toolstrip_byte.PerformLayout();
            this.m_tpl_main.ResumeLayout(false);
            this.m_tpl_main.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.m_pnl_hex.ResumeLayout(false);
            this.m_pnl_hex.PerformLayout();
            this.grp_direction.ResumeLayout(false);
            this.grp_direction.PerformLayout();
            this.m_toolstrip_message.ResumeLayout(false);
            this.m_toolstrip_message.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.ToolStripButton m_btn_message_add;
        private System.Windows.Forms.ToolStripButton m_btn_message_up;
        private System.Windows.Forms.ToolStripButton m_btn_message_down;
        private System.Windows.Forms.ToolStripButton m_btn_message_delete;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.TableLayoutPanel m_tpl_bits;
        private System.Windows.Forms.TableLayoutPanel m_tpl_main;
        private System.Windows.Forms.ToolStrip m_toolstrip_byte;
        private System.Windows.Forms.ToolStripButton m_btn_byte_add;
        private System.Windows.Forms.ToolStripButton m_btn_byte_up;
        private System.Windows.Forms.ToolStripButton m_btn_byte_down;
        private System.Windows.Forms.ToolStripButton m_btn_byte_delete;
        private System.Windows.Forms.Panel m_pnl_current_byte;
        private System.Windows.Forms.Label m_lbl_current_data;
        private System.Windows.Forms.Panel m_pnl_bits;
        private System.Windows.Forms.Label m_lbl_bin;
        private System.Windows.Forms.Label m_bits_idx7;
        private System.Windows.Forms.Label m_bits_idx6;
        private System.Windows.Forms.Label m_bits_idx4;
        private System.Windows.Forms.Label m_bits_idx2;
        private System.Windows.Forms.Label m_bits_idx1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label m_bits_idx0;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit2;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit3;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit7;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit0;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit4;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit5;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit6;
        private System.Windows.Forms.ComboBox m_cmb_byte_bit1;
        private System.Windows.Forms.VScrollBar m_vsb_bits;
        private System.Windows.Forms.Label m_bits_idx5;
        private System.Windows.Forms.Label m_bits_idx3;
        private System.Windows.Forms.ToolStrip m_toolstrip_message;
        private System.Windows.Forms.RadioButton m_opt_receive;
        private System.Windows.Forms.RadioButton m_opt_transmit;
        private System.Windows.Forms.GroupBox grp_direction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel m_pnl_hex;
        private System.Windows.Forms.Label m_lbl_hex;
        private System.Windows.Forms.TextBox m_byte;
    }
}
