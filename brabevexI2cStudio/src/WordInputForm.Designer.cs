namespace brabevex.I2cStudio {

partial class WordInputForm {

	System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private System.Windows.Forms.TableLayoutPanel m_tlp_main;
	private System.Windows.Forms.GroupBox m_grp_bin;
	private System.Windows.Forms.GroupBox m_grp_hex;
	private System.Windows.Forms.TextBox m_txt_hex;
	private System.Windows.Forms.TableLayoutPanel m_tlp_bin;
	private System.Windows.Forms.Label m_lbl_bit;
	private System.Windows.Forms.Label m_lbl_7;
	private brabevex.I2cStudio.BitControl m_bit_7;
	private brabevex.I2cStudio.BitControl m_bit_6;
	private brabevex.I2cStudio.BitControl m_bit_5;
	private brabevex.I2cStudio.BitControl m_bit_4;
	private brabevex.I2cStudio.BitControl m_bit_3;
	private brabevex.I2cStudio.BitControl m_bit_2;
	private brabevex.I2cStudio.BitControl m_bit_1;
	private brabevex.I2cStudio.BitControl m_bit_0;
	private System.Windows.Forms.Label m_lbl_6;
	private System.Windows.Forms.Label m_lbl_5;
	private System.Windows.Forms.Label m_lbl_4;
	private System.Windows.Forms.Label m_lbl_3;
	private System.Windows.Forms.Label m_lbl_2;
	private System.Windows.Forms.Label m_lbl_1;
	private System.Windows.Forms.Label m_lbl_0;
	private System.Windows.Forms.Button m_btn_reset;
	private System.Windows.Forms.GroupBox m_grp_dec;
	private System.Windows.Forms.TextBox m_txt_dec;
	private brabevex.I2cStudio.BitControl m_bit_15;
	private brabevex.I2cStudio.BitControl m_bit_14;
	private brabevex.I2cStudio.BitControl m_bit_13;
	private brabevex.I2cStudio.BitControl m_bit_12;
	private brabevex.I2cStudio.BitControl m_bit_11;
	private brabevex.I2cStudio.BitControl m_bit_10;
	private brabevex.I2cStudio.BitControl m_bit_9;
	private brabevex.I2cStudio.BitControl m_bit_8;
	private System.Windows.Forms.Label m_lbl_15;
	private System.Windows.Forms.Label m_lbl_14;
	private System.Windows.Forms.Label m_lbl_13;
	private System.Windows.Forms.Label m_lbl_12;
	private System.Windows.Forms.Label m_lbl_11;
	private System.Windows.Forms.Label m_lbl_10;
	private System.Windows.Forms.Label m_lbl_9;
	private System.Windows.Forms.Label m_lbl_8;

#region Windows Form Designer generated code

	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WordInputForm));
		this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
		this.m_grp_hex = new System.Windows.Forms.GroupBox();
		this.m_txt_hex = new System.Windows.Forms.TextBox();
		this.m_grp_dec = new System.Windows.Forms.GroupBox();
		this.m_txt_dec = new System.Windows.Forms.TextBox();
		this.m_grp_bin = new System.Windows.Forms.GroupBox();
		this.m_tlp_bin = new System.Windows.Forms.TableLayoutPanel();
		this.m_lbl_bit = new System.Windows.Forms.Label();
		this.m_bit_7 = new brabevex.I2cStudio.BitControl();
		this.m_bit_6 = new brabevex.I2cStudio.BitControl();
		this.m_bit_5 = new brabevex.I2cStudio.BitControl();
		this.m_bit_4 = new brabevex.I2cStudio.BitControl();
		this.m_bit_3 = new brabevex.I2cStudio.BitControl();
		this.m_bit_2 = new brabevex.I2cStudio.BitControl();
		this.m_bit_1 = new brabevex.I2cStudio.BitControl();
		this.m_bit_0 = new brabevex.I2cStudio.BitControl();
		this.m_bit_15 = new brabevex.I2cStudio.BitControl();
		this.m_bit_14 = new brabevex.I2cStudio.BitControl();
		this.m_bit_13 = new brabevex.I2cStudio.BitControl();
		this.m_bit_12 = new brabevex.I2cStudio.BitControl();
		this.m_bit_11 = new brabevex.I2cStudio.BitControl();
		this.m_bit_10 = new brabevex.I2cStudio.BitControl();
		this.m_bit_9 = new brabevex.I2cStudio.BitControl();
		this.m_bit_8 = new brabevex.I2cStudio.BitControl();
		this.m_lbl_0 = new System.Windows.Forms.Label();
		this.m_lbl_1 = new System.Windows.Forms.Label();
		this.m_lbl_2 = new System.Windows.Forms.Label();
		this.m_lbl_3 = new System.Windows.Forms.Label();
		this.m_lbl_4 = new System.Windows.Forms.Label();
		this.m_lbl_5 = new System.Windows.Forms.Label();
		this.m_lbl_6 = new System.Windows.Forms.Label();
		this.m_lbl_7 = new System.Windows.Forms.Label();
		this.m_lbl_15 = new System.Windows.Forms.Label();
		this.m_lbl_14 = new System.Windows.Forms.Label();
		this.m_lbl_13 = new System.Windows.Forms.Label();
		this.m_lbl_12 = new System.Windows.Forms.Label();
		this.m_lbl_11 = new System.Windows.Forms.Label();
		this.m_lbl_10 = new System.Windows.Forms.Label();
		this.m_lbl_9 = new System.Windows.Forms.Label();
		this.m_lbl_8 = new System.Windows.Forms.Label();
		this.m_btn_reset = new System.Windows.Forms.Button();
		this.m_tlp_main.SuspendLayout();
		this.m_grp_hex.SuspendLayout();
		this.m_grp_dec.SuspendLayout();
		this.m_grp_bin.SuspendLayout();
		this.m_tlp_bin.SuspendLayout();
		this.SuspendLayout();
		// 
		// m_tlp_main
		// 
		resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
		this.m_tlp_main.Controls.Add(this.m_grp_hex, 0, 0);
		this.m_tlp_main.Controls.Add(this.m_grp_dec, 1, 0);
		this.m_tlp_main.Controls.Add(this.m_grp_bin, 0, 1);
		this.m_tlp_main.Controls.Add(this.m_btn_reset, 0, 2);
		this.m_tlp_main.Name = "m_tlp_main";
		// 
		// m_grp_hex
		// 
		resources.ApplyResources(this.m_grp_hex, "m_grp_hex");
		this.m_grp_hex.Controls.Add(this.m_txt_hex);
		this.m_grp_hex.Name = "m_grp_hex";
		this.m_grp_hex.TabStop = false;
		// 
		// m_txt_hex
		// 
		resources.ApplyResources(this.m_txt_hex, "m_txt_hex");
		this.m_txt_hex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.m_txt_hex.Name = "m_txt_hex";
		this.m_txt_hex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txt_hex_KeyPress);
		this.m_txt_hex.Leave += new System.EventHandler(this.m_txt_hex_Leave);
		// 
		// m_grp_dec
		// 
		resources.ApplyResources(this.m_grp_dec, "m_grp_dec");
		this.m_grp_dec.Controls.Add(this.m_txt_dec);
		this.m_grp_dec.Name = "m_grp_dec";
		this.m_grp_dec.TabStop = false;
		// 
		// m_txt_dec
		// 
		resources.ApplyResources(this.m_txt_dec, "m_txt_dec");
		this.m_txt_dec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.m_txt_dec.Name = "m_txt_dec";
		this.m_txt_dec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txt_dec_KeyPress);
		this.m_txt_dec.Leave += new System.EventHandler(this.m_txt_dec_Leave);
		// 
		// m_grp_bin
		// 
		resources.ApplyResources(this.m_grp_bin, "m_grp_bin");
		this.m_tlp_main.SetColumnSpan(this.m_grp_bin, 2);
		this.m_grp_bin.Controls.Add(this.m_tlp_bin);
		this.m_grp_bin.Name = "m_grp_bin";
		this.m_grp_bin.TabStop = false;
		// 
		// m_tlp_bin
		// 
		resources.ApplyResources(this.m_tlp_bin, "m_tlp_bin");
		this.m_tlp_bin.Controls.Add(this.m_lbl_bit, 0, 0);
		this.m_tlp_bin.Controls.Add(this.m_bit_7, 1, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_6, 2, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_5, 3, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_4, 4, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_3, 5, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_2, 6, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_1, 7, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_0, 8, 3);
		this.m_tlp_bin.Controls.Add(this.m_bit_15, 1, 1);
		this.m_tlp_bin.Controls.Add(this.m_bit_14, 2, 1);
		this.m_tlp_bin.Controls.Add(this.m_bit_13, 3, 1);
		this.m_tlp_bin.Controls.Add(this.m_bit_12, 4, 1);
		this.m_tlp_bin.Controls.Add(this.m_bit_11, 5, 1);
		this.m_tlp_bin.Controls.Add(this.m_bit_10, 6, 1);
		this.m_tlp_bin.Controls.Add(this.m_bit_9, 7, 1);
		this.m_tlp_bin.Controls.Add(this.m_bit_8, 8, 1);
		this.m_tlp_bin.Controls.Add(this.m_lbl_0, 8, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_1, 7, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_2, 6, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_3, 5, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_4, 4, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_5, 3, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_6, 2, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_7, 1, 2);
		this.m_tlp_bin.Controls.Add(this.m_lbl_15, 1, 0);
		this.m_tlp_bin.Controls.Add(this.m_lbl_14, 2, 0);
		this.m_tlp_bin.Controls.Add(this.m_lbl_13, 3, 0);
		this.m_tlp_bin.Controls.Add(this.m_lbl_12, 4, 0);
		this.m_tlp_bin.Controls.Add(this.m_lbl_11, 5, 0);
		this.m_tlp_bin.Controls.Add(this.m_lbl_10, 6, 0);
		this.m_tlp_bin.Controls.Add(this.m_lbl_9, 7, 0);
		this.m_tlp_bin.Controls.Add(this.m_lbl_8, 8, 0);
		this.m_tlp_bin.Name = "m_tlp_bin";
		// 
		// m_lbl_bit
		// 
		resources.ApplyResources(this.m_lbl_bit, "m_lbl_bit");
		this.m_lbl_bit.Name = "m_lbl_bit";
		// 
		// m_bit_7
		// 
		resources.ApplyResources(this.m_bit_7, "m_bit_7");
		this.m_bit_7.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_7.DontCareEnabled = true;
		this.m_bit_7.Name = "m_bit_7";
		this.m_bit_7.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_7.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_6
		// 
		resources.ApplyResources(this.m_bit_6, "m_bit_6");
		this.m_bit_6.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_6.DontCareEnabled = true;
		this.m_bit_6.Name = "m_bit_6";
		this.m_bit_6.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_6.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_5
		// 
		resources.ApplyResources(this.m_bit_5, "m_bit_5");
		this.m_bit_5.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_5.DontCareEnabled = true;
		this.m_bit_5.Name = "m_bit_5";
		this.m_bit_5.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_5.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_4
		// 
		resources.ApplyResources(this.m_bit_4, "m_bit_4");
		this.m_bit_4.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_4.DontCareEnabled = true;
		this.m_bit_4.Name = "m_bit_4";
		this.m_bit_4.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_4.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_3
		// 
		resources.ApplyResources(this.m_bit_3, "m_bit_3");
		this.m_bit_3.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_3.DontCareEnabled = true;
		this.m_bit_3.Name = "m_bit_3";
		this.m_bit_3.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_3.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_2
		// 
		resources.ApplyResources(this.m_bit_2, "m_bit_2");
		this.m_bit_2.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_2.DontCareEnabled = true;
		this.m_bit_2.Name = "m_bit_2";
		this.m_bit_2.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_2.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_1
		// 
		resources.ApplyResources(this.m_bit_1, "m_bit_1");
		this.m_bit_1.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_1.DontCareEnabled = true;
		this.m_bit_1.Name = "m_bit_1";
		this.m_bit_1.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_1.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_0
		// 
		resources.ApplyResources(this.m_bit_0, "m_bit_0");
		this.m_bit_0.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_0.DontCareEnabled = true;
		this.m_bit_0.Name = "m_bit_0";
		this.m_bit_0.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_0.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_15
		// 
		resources.ApplyResources(this.m_bit_15, "m_bit_15");
		this.m_bit_15.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_15.DontCareEnabled = true;
		this.m_bit_15.Name = "m_bit_15";
		this.m_bit_15.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_15.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_14
		// 
		resources.ApplyResources(this.m_bit_14, "m_bit_14");
		this.m_bit_14.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_14.DontCareEnabled = true;
		this.m_bit_14.Name = "m_bit_14";
		this.m_bit_14.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_14.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_13
		// 
		resources.ApplyResources(this.m_bit_13, "m_bit_13");
		this.m_bit_13.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_13.DontCareEnabled = true;
		this.m_bit_13.Name = "m_bit_13";
		this.m_bit_13.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_13.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_12
		// 
		resources.ApplyResources(this.m_bit_12, "m_bit_12");
		this.m_bit_12.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_12.DontCareEnabled = true;
		this.m_bit_12.Name = "m_bit_12";
		this.m_bit_12.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_12.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_11
		// 
		resources.ApplyResources(this.m_bit_11, "m_bit_11");
		this.m_bit_11.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_11.DontCareEnabled = true;
		this.m_bit_11.Name = "m_bit_11";
		this.m_bit_11.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_11.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_10
		// 
		resources.ApplyResources(this.m_bit_10, "m_bit_10");
		this.m_bit_10.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_10.DontCareEnabled = true;
		this.m_bit_10.Name = "m_bit_10";
		this.m_bit_10.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_10.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_9
		// 
		resources.ApplyResources(this.m_bit_9, "m_bit_9");
		this.m_bit_9.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_9.DontCareEnabled = true;
		this.m_bit_9.Name = "m_bit_9";
		this.m_bit_9.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_9.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_bit_8
		// 
		resources.ApplyResources(this.m_bit_8, "m_bit_8");
		this.m_bit_8.BitStyle = brabevex.I2cStudio.BitControl.BitVisualizationStyle.NUMERIC;
		this.m_bit_8.DontCareEnabled = true;
		this.m_bit_8.Name = "m_bit_8";
		this.m_bit_8.Status = brabevex.I2cStudio.BitState.HIGH;
		this.m_bit_8.BitStateChanged += new System.EventHandler<brabevex.I2cStudio.BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
		this.m_bit_8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// m_lbl_0
		// 
		resources.ApplyResources(this.m_lbl_0, "m_lbl_0");
		this.m_lbl_0.Name = "m_lbl_0";
		// 
		// m_lbl_1
		// 
		resources.ApplyResources(this.m_lbl_1, "m_lbl_1");
		this.m_lbl_1.Name = "m_lbl_1";
		// 
		// m_lbl_2
		// 
		resources.ApplyResources(this.m_lbl_2, "m_lbl_2");
		this.m_lbl_2.Name = "m_lbl_2";
		// 
		// m_lbl_3
		// 
		resources.ApplyResources(this.m_lbl_3, "m_lbl_3");
		this.m_lbl_3.Name = "m_lbl_3";
		// 
		// m_lbl_4
		// 
		resources.ApplyResources(this.m_lbl_4, "m_lbl_4");
		this.m_lbl_4.Name = "m_lbl_4";
		// 
		// m_lbl_5
		// 
		resources.ApplyResources(this.m_lbl_5, "m_lbl_5");
		this.m_lbl_5.Name = "m_lbl_5";
		// 
		// m_lbl_6
		// 
		resources.ApplyResources(this.m_lbl_6, "m_lbl_6");
		this.m_lbl_6.Name = "m_lbl_6";
		// 
		// m_lbl_7
		// 
		resources.ApplyResources(this.m_lbl_7, "m_lbl_7");
		this.m_lbl_7.Name = "m_lbl_7";
		// 
		// m_lbl_15
		// 
		resources.ApplyResources(this.m_lbl_15, "m_lbl_15");
		this.m_lbl_15.Name = "m_lbl_15";
		// 
		// m_lbl_14
		// 
		resources.ApplyResources(this.m_lbl_14, "m_lbl_14");
		this.m_lbl_14.Name = "m_lbl_14";
		// 
		// m_lbl_13
		// 
		resources.ApplyResources(this.m_lbl_13, "m_lbl_13");
		this.m_lbl_13.Name = "m_lbl_13";
		// 
		// m_lbl_12
		// 
		resources.ApplyResources(this.m_lbl_12, "m_lbl_12");
		this.m_lbl_12.Name = "m_lbl_12";
		// 
		// m_lbl_11
		// 
		resources.ApplyResources(this.m_lbl_11, "m_lbl_11");
		this.m_lbl_11.Name = "m_lbl_11";
		// 
		// m_lbl_10
		// 
		resources.ApplyResources(this.m_lbl_10, "m_lbl_10");
		this.m_lbl_10.Name = "m_lbl_10";
		// 
		// m_lbl_9
		// 
		resources.ApplyResources(this.m_lbl_9, "m_lbl_9");
		this.m_lbl_9.Name = "m_lbl_9";
		// 
		// m_lbl_8
		// 
		resources.ApplyResources(this.m_lbl_8, "m_lbl_8");
		this.m_lbl_8.Name = "m_lbl_8";
		// 
		// m_btn_reset
		// 
		resources.ApplyResources(this.m_btn_reset, "m_btn_reset");
		this.m_btn_reset.Name = "m_btn_reset";
		this.m_btn_reset.UseVisualStyleBackColor = true;
		this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
		this.m_btn_reset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
		// 
		// WordInputForm
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
		this.ControlBox = false;
		this.Controls.Add(this.m_tlp_main);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "WordInputForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.Deactivate += new System.EventHandler(this.WordInputForm_Deactivate);
		this.m_tlp_main.ResumeLayout(false);
		this.m_tlp_main.PerformLayout();
		this.m_grp_hex.ResumeLayout(false);
		this.m_grp_hex.PerformLayout();
		this.m_grp_dec.ResumeLayout(false);
		this.m_grp_dec.PerformLayout();
		this.m_grp_bin.ResumeLayout(false);
		this.m_grp_bin.PerformLayout();
		this.m_tlp_bin.ResumeLayout(false);
		this.m_tlp_bin.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
#endregion
}
}
