namespace brabevex.I2cStudio
{
    partial class UInt32InputForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UInt32InputForm));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_hex = new System.Windows.Forms.GroupBox();
            this.m_txt_hex = new System.Windows.Forms.TextBox();
            this.m_grp_dec = new System.Windows.Forms.GroupBox();
            this.m_txt_dec = new System.Windows.Forms.TextBox();
            this.m_grp_bin = new System.Windows.Forms.GroupBox();
            this.m_tlp_bin = new System.Windows.Forms.TableLayoutPanel();
            this.m_bit_7 = new BitControl();
            this.m_bit_6 = new BitControl();
            this.m_bit_5 = new BitControl();
            this.m_bit_4 = new BitControl();
            this.m_bit_3 = new BitControl();
            this.m_bit_2 = new BitControl();
            this.m_bit_1 = new BitControl();
            this.m_bit_0 = new BitControl();
            this.m_bit_15 = new BitControl();
            this.m_bit_14 = new BitControl();
            this.m_bit_13 = new BitControl();
            this.m_bit_12 = new BitControl();
            this.m_bit_11 = new BitControl();
            this.m_bit_10 = new BitControl();
            this.m_bit_9 = new BitControl();
            this.m_bit_8 = new BitControl();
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
            this.m_lbl_bit = new System.Windows.Forms.Label();
            this.m_lbl_31 = new System.Windows.Forms.Label();
            this.m_lbl_30 = new System.Windows.Forms.Label();
            this.m_lbl_29 = new System.Windows.Forms.Label();
            this.m_lbl_28 = new System.Windows.Forms.Label();
            this.m_lbl_27 = new System.Windows.Forms.Label();
            this.m_lbl_26 = new System.Windows.Forms.Label();
            this.m_lbl_25 = new System.Windows.Forms.Label();
            this.m_lbl_24 = new System.Windows.Forms.Label();
            this.m_lbl_23 = new System.Windows.Forms.Label();
            this.m_lbl_22 = new System.Windows.Forms.Label();
            this.m_lbl_21 = new System.Windows.Forms.Label();
            this.m_lbl_20 = new System.Windows.Forms.Label();
            this.m_lbl_19 = new System.Windows.Forms.Label();
            this.m_lbl_18 = new System.Windows.Forms.Label();
            this.m_lbl_17 = new System.Windows.Forms.Label();
            this.m_lbl_16 = new System.Windows.Forms.Label();
            this.m_bit_31 = new BitControl();
            this.m_bit_30 = new BitControl();
            this.m_bit_29 = new BitControl();
            this.m_bit_28 = new BitControl();
            this.m_bit_27 = new BitControl();
            this.m_bit_26 = new BitControl();
            this.m_bit_25 = new BitControl();
            this.m_bit_24 = new BitControl();
            this.m_bit_23 = new BitControl();
            this.m_bit_22 = new BitControl();
            this.m_bit_21 = new BitControl();
            this.m_bit_20 = new BitControl();
            this.m_bit_19 = new BitControl();
            this.m_bit_18 = new BitControl();
            this.m_bit_17 = new BitControl();
            this.m_bit_16 = new BitControl();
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
            this.m_tlp_bin.Controls.Add(this.m_bit_7, 1, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_6, 2, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_5, 3, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_4, 4, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_3, 5, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_2, 6, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_1, 7, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_0, 8, 7);
            this.m_tlp_bin.Controls.Add(this.m_bit_15, 1, 5);
            this.m_tlp_bin.Controls.Add(this.m_bit_14, 2, 5);
            this.m_tlp_bin.Controls.Add(this.m_bit_13, 3, 5);
            this.m_tlp_bin.Controls.Add(this.m_bit_12, 4, 5);
            this.m_tlp_bin.Controls.Add(this.m_bit_11, 5, 5);
            this.m_tlp_bin.Controls.Add(this.m_bit_10, 6, 5);
            this.m_tlp_bin.Controls.Add(this.m_bit_9, 7, 5);
            this.m_tlp_bin.Controls.Add(this.m_bit_8, 8, 5);
            this.m_tlp_bin.Controls.Add(this.m_lbl_0, 8, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_1, 7, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_2, 6, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_3, 5, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_4, 4, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_5, 3, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_6, 2, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_7, 1, 6);
            this.m_tlp_bin.Controls.Add(this.m_lbl_15, 1, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_14, 2, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_13, 3, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_12, 4, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_11, 5, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_10, 6, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_9, 7, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_8, 8, 4);
            this.m_tlp_bin.Controls.Add(this.m_lbl_bit, 0, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_31, 1, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_30, 2, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_29, 3, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_28, 4, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_27, 5, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_26, 6, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_25, 7, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_24, 8, 0);
            this.m_tlp_bin.Controls.Add(this.m_lbl_23, 1, 2);
            this.m_tlp_bin.Controls.Add(this.m_lbl_22, 2, 2);
            this.m_tlp_bin.Controls.Add(this.m_lbl_21, 3, 2);
            this.m_tlp_bin.Controls.Add(this.m_lbl_20, 4, 2);
            this.m_tlp_bin.Controls.Add(this.m_lbl_19, 5, 2);
            this.m_tlp_bin.Controls.Add(this.m_lbl_18, 6, 2);
            this.m_tlp_bin.Controls.Add(this.m_lbl_17, 7, 2);
            this.m_tlp_bin.Controls.Add(this.m_lbl_16, 8, 2);
            this.m_tlp_bin.Controls.Add(this.m_bit_31, 1, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_30, 2, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_29, 3, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_28, 4, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_27, 5, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_26, 6, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_25, 7, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_24, 8, 1);
            this.m_tlp_bin.Controls.Add(this.m_bit_23, 1, 3);
            this.m_tlp_bin.Controls.Add(this.m_bit_22, 2, 3);
            this.m_tlp_bin.Controls.Add(this.m_bit_21, 3, 3);
            this.m_tlp_bin.Controls.Add(this.m_bit_20, 4, 3);
            this.m_tlp_bin.Controls.Add(this.m_bit_19, 5, 3);
            this.m_tlp_bin.Controls.Add(this.m_bit_18, 6, 3);
            this.m_tlp_bin.Controls.Add(this.m_bit_17, 7, 3);
            this.m_tlp_bin.Controls.Add(this.m_bit_16, 8, 3);
            this.m_tlp_bin.Name = "m_tlp_bin";
            // 
            // m_bit_7
            // 
            resources.ApplyResources(this.m_bit_7, "m_bit_7");
            this.m_bit_7.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_7.DontCareEnabled = true;
            this.m_bit_7.Name = "m_bit_7";
            this.m_bit_7.Status = BitState.HIGH;
            this.m_bit_7.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_6
            // 
            resources.ApplyResources(this.m_bit_6, "m_bit_6");
            this.m_bit_6.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_6.DontCareEnabled = true;
            this.m_bit_6.Name = "m_bit_6";
            this.m_bit_6.Status = BitState.HIGH;
            this.m_bit_6.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_5
            // 
            resources.ApplyResources(this.m_bit_5, "m_bit_5");
            this.m_bit_5.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_5.DontCareEnabled = true;
            this.m_bit_5.Name = "m_bit_5";
            this.m_bit_5.Status = BitState.HIGH;
            this.m_bit_5.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_4
            // 
            resources.ApplyResources(this.m_bit_4, "m_bit_4");
            this.m_bit_4.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_4.DontCareEnabled = true;
            this.m_bit_4.Name = "m_bit_4";
            this.m_bit_4.Status = BitState.HIGH;
            this.m_bit_4.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_3
            // 
            resources.ApplyResources(this.m_bit_3, "m_bit_3");
            this.m_bit_3.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_3.DontCareEnabled = true;
            this.m_bit_3.Name = "m_bit_3";
            this.m_bit_3.Status = BitState.HIGH;
            this.m_bit_3.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_2
            // 
            resources.ApplyResources(this.m_bit_2, "m_bit_2");
            this.m_bit_2.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_2.DontCareEnabled = true;
            this.m_bit_2.Name = "m_bit_2";
            this.m_bit_2.Status = BitState.HIGH;
            this.m_bit_2.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_1
            // 
            resources.ApplyResources(this.m_bit_1, "m_bit_1");
            this.m_bit_1.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_1.DontCareEnabled = true;
            this.m_bit_1.Name = "m_bit_1";
            this.m_bit_1.Status = BitState.HIGH;
            this.m_bit_1.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_0
            // 
            resources.ApplyResources(this.m_bit_0, "m_bit_0");
            this.m_bit_0.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_0.DontCareEnabled = true;
            this.m_bit_0.Name = "m_bit_0";
            this.m_bit_0.Status = BitState.HIGH;
            this.m_bit_0.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_15
            // 
            resources.ApplyResources(this.m_bit_15, "m_bit_15");
            this.m_bit_15.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_15.DontCareEnabled = true;
            this.m_bit_15.Name = "m_bit_15";
            this.m_bit_15.Status = BitState.HIGH;
            this.m_bit_15.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_14
            // 
            resources.ApplyResources(this.m_bit_14, "m_bit_14");
            this.m_bit_14.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_14.DontCareEnabled = true;
            this.m_bit_14.Name = "m_bit_14";
            this.m_bit_14.Status = BitState.HIGH;
            this.m_bit_14.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_13
            // 
            resources.ApplyResources(this.m_bit_13, "m_bit_13");
            this.m_bit_13.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_13.DontCareEnabled = true;
            this.m_bit_13.Name = "m_bit_13";
            this.m_bit_13.Status = BitState.HIGH;
            this.m_bit_13.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_12
            // 
            resources.ApplyResources(this.m_bit_12, "m_bit_12");
            this.m_bit_12.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_12.DontCareEnabled = true;
            this.m_bit_12.Name = "m_bit_12";
            this.m_bit_12.Status = BitState.HIGH;
            this.m_bit_12.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_11
            // 
            resources.ApplyResources(this.m_bit_11, "m_bit_11");
            this.m_bit_11.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_11.DontCareEnabled = true;
            this.m_bit_11.Name = "m_bit_11";
            this.m_bit_11.Status = BitState.HIGH;
            this.m_bit_11.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_10
            // 
            resources.ApplyResources(this.m_bit_10, "m_bit_10");
            this.m_bit_10.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_10.DontCareEnabled = true;
            this.m_bit_10.Name = "m_bit_10";
            this.m_bit_10.Status = BitState.HIGH;
            this.m_bit_10.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_9
            // 
            resources.ApplyResources(this.m_bit_9, "m_bit_9");
            this.m_bit_9.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_9.DontCareEnabled = true;
            this.m_bit_9.Name = "m_bit_9";
            this.m_bit_9.Status = BitState.HIGH;
            this.m_bit_9.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_8
            // 
            resources.ApplyResources(this.m_bit_8, "m_bit_8");
            this.m_bit_8.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_8.DontCareEnabled = true;
            this.m_bit_8.Name = "m_bit_8";
            this.m_bit_8.Status = BitState.HIGH;
            this.m_bit_8.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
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
            // m_lbl_bit
            // 
            resources.ApplyResources(this.m_lbl_bit, "m_lbl_bit");
            this.m_lbl_bit.Name = "m_lbl_bit";
            // 
            // m_lbl_31
            // 
            resources.ApplyResources(this.m_lbl_31, "m_lbl_31");
            this.m_lbl_31.Name = "m_lbl_31";
            // 
            // m_lbl_30
            // 
            resources.ApplyResources(this.m_lbl_30, "m_lbl_30");
            this.m_lbl_30.Name = "m_lbl_30";
            // 
            // m_lbl_29
            // 
            resources.ApplyResources(this.m_lbl_29, "m_lbl_29");
            this.m_lbl_29.Name = "m_lbl_29";
            // 
            // m_lbl_28
            // 
            resources.ApplyResources(this.m_lbl_28, "m_lbl_28");
            this.m_lbl_28.Name = "m_lbl_28";
            // 
            // m_lbl_27
            // 
            resources.ApplyResources(this.m_lbl_27, "m_lbl_27");
            this.m_lbl_27.Name = "m_lbl_27";
            // 
            // m_lbl_26
            // 
            resources.ApplyResources(this.m_lbl_26, "m_lbl_26");
            this.m_lbl_26.Name = "m_lbl_26";
            // 
            // m_lbl_25
            // 
            resources.ApplyResources(this.m_lbl_25, "m_lbl_25");
            this.m_lbl_25.Name = "m_lbl_25";
            // 
            // m_lbl_24
            // 
            resources.ApplyResources(this.m_lbl_24, "m_lbl_24");
            this.m_lbl_24.Name = "m_lbl_24";
            // 
            // m_lbl_23
            // 
            resources.ApplyResources(this.m_lbl_23, "m_lbl_23");
            this.m_lbl_23.Name = "m_lbl_23";
            // 
            // m_lbl_22
            // 
            resources.ApplyResources(this.m_lbl_22, "m_lbl_22");
            this.m_lbl_22.Name = "m_lbl_22";
            // 
            // m_lbl_21
            // 
            resources.ApplyResources(this.m_lbl_21, "m_lbl_21");
            this.m_lbl_21.Name = "m_lbl_21";
            // 
            // m_lbl_20
            // 
            resources.ApplyResources(this.m_lbl_20, "m_lbl_20");
            this.m_lbl_20.Name = "m_lbl_20";
            // 
            // m_lbl_19
            // 
            resources.ApplyResources(this.m_lbl_19, "m_lbl_19");
            this.m_lbl_19.Name = "m_lbl_19";
            // 
            // m_lbl_18
            // 
            resources.ApplyResources(this.m_lbl_18, "m_lbl_18");
            this.m_lbl_18.Name = "m_lbl_18";
            // 
            // m_lbl_17
            // 
            resources.ApplyResources(this.m_lbl_17, "m_lbl_17");
            this.m_lbl_17.Name = "m_lbl_17";
            // 
            // m_lbl_16
            // 
            resources.ApplyResources(this.m_lbl_16, "m_lbl_16");
            this.m_lbl_16.Name = "m_lbl_16";
            // 
            // m_bit_31
            // 
            resources.ApplyResources(this.m_bit_31, "m_bit_31");
            this.m_bit_31.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_31.DontCareEnabled = true;
            this.m_bit_31.Name = "m_bit_31";
            this.m_bit_31.Status = BitState.HIGH;
            this.m_bit_31.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_30
            // 
            resources.ApplyResources(this.m_bit_30, "m_bit_30");
            this.m_bit_30.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_30.DontCareEnabled = true;
            this.m_bit_30.Name = "m_bit_30";
            this.m_bit_30.Status = BitState.HIGH;
            this.m_bit_30.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_29
            // 
            resources.ApplyResources(this.m_bit_29, "m_bit_29");
            this.m_bit_29.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_29.DontCareEnabled = true;
            this.m_bit_29.Name = "m_bit_29";
            this.m_bit_29.Status = BitState.HIGH;
            this.m_bit_29.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_29.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_28
            // 
            resources.ApplyResources(this.m_bit_28, "m_bit_28");
            this.m_bit_28.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_28.DontCareEnabled = true;
            this.m_bit_28.Name = "m_bit_28";
            this.m_bit_28.Status = BitState.HIGH;
            this.m_bit_28.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_28.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_27
            // 
            resources.ApplyResources(this.m_bit_27, "m_bit_27");
            this.m_bit_27.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_27.DontCareEnabled = true;
            this.m_bit_27.Name = "m_bit_27";
            this.m_bit_27.Status = BitState.HIGH;
            this.m_bit_27.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_27.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_26
            // 
            resources.ApplyResources(this.m_bit_26, "m_bit_26");
            this.m_bit_26.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_26.DontCareEnabled = true;
            this.m_bit_26.Name = "m_bit_26";
            this.m_bit_26.Status = BitState.HIGH;
            this.m_bit_26.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_26.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_25
            // 
            resources.ApplyResources(this.m_bit_25, "m_bit_25");
            this.m_bit_25.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_25.DontCareEnabled = true;
            this.m_bit_25.Name = "m_bit_25";
            this.m_bit_25.Status = BitState.HIGH;
            this.m_bit_25.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_24
            // 
            resources.ApplyResources(this.m_bit_24, "m_bit_24");
            this.m_bit_24.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_24.DontCareEnabled = true;
            this.m_bit_24.Name = "m_bit_24";
            this.m_bit_24.Status = BitState.HIGH;
            this.m_bit_24.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_23
            // 
            resources.ApplyResources(this.m_bit_23, "m_bit_23");
            this.m_bit_23.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_23.DontCareEnabled = true;
            this.m_bit_23.Name = "m_bit_23";
            this.m_bit_23.Status = BitState.HIGH;
            this.m_bit_23.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_22
            // 
            resources.ApplyResources(this.m_bit_22, "m_bit_22");
            this.m_bit_22.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_22.DontCareEnabled = true;
            this.m_bit_22.Name = "m_bit_22";
            this.m_bit_22.Status = BitState.HIGH;
            this.m_bit_22.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_21
            // 
            resources.ApplyResources(this.m_bit_21, "m_bit_21");
            this.m_bit_21.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_21.DontCareEnabled = true;
            this.m_bit_21.Name = "m_bit_21";
            this.m_bit_21.Status = BitState.HIGH;
            this.m_bit_21.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_20
            // 
            resources.ApplyResources(this.m_bit_20, "m_bit_20");
            this.m_bit_20.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_20.DontCareEnabled = true;
            this.m_bit_20.Name = "m_bit_20";
            this.m_bit_20.Status = BitState.HIGH;
            this.m_bit_20.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_19
            // 
            resources.ApplyResources(this.m_bit_19, "m_bit_19");
            this.m_bit_19.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_19.DontCareEnabled = true;
            this.m_bit_19.Name = "m_bit_19";
            this.m_bit_19.Status = BitState.HIGH;
            this.m_bit_19.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_18
            // 
            resources.ApplyResources(this.m_bit_18, "m_bit_18");
            this.m_bit_18.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_18.DontCareEnabled = true;
            this.m_bit_18.Name = "m_bit_18";
            this.m_bit_18.Status = BitState.HIGH;
            this.m_bit_18.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_17
            // 
            resources.ApplyResources(this.m_bit_17, "m_bit_17");
            this.m_bit_17.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_17.DontCareEnabled = true;
            this.m_bit_17.Name = "m_bit_17";
            this.m_bit_17.Status = BitState.HIGH;
            this.m_bit_17.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_bit_16
            // 
            resources.ApplyResources(this.m_bit_16, "m_bit_16");
            this.m_bit_16.BitStyle = BitControl.BitVisualizationStyle.NUMERIC;
            this.m_bit_16.DontCareEnabled = true;
            this.m_bit_16.Name = "m_bit_16";
            this.m_bit_16.Status = BitState.HIGH;
            this.m_bit_16.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_BitStateChanged);
            this.m_bit_16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // m_btn_reset
            // 
            resources.ApplyResources(this.m_btn_reset, "m_btn_reset");
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_btn_reset.UseVisualStyleBackColor = true;
            this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
            this.m_btn_reset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_KeyPress);
            // 
            // UInt32InputForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ControlBox = false;
            this.Controls.Add(this.m_tlp_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UInt32InputForm";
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

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.GroupBox m_grp_bin;
        private System.Windows.Forms.GroupBox m_grp_hex;
        private System.Windows.Forms.TextBox m_txt_hex;
        private System.Windows.Forms.TableLayoutPanel m_tlp_bin;
        private System.Windows.Forms.Label m_lbl_bit;
        private System.Windows.Forms.Label m_lbl_7;
        private BitControl m_bit_7;
        private BitControl m_bit_6;
        private BitControl m_bit_5;
        private BitControl m_bit_4;
        private BitControl m_bit_3;
        private BitControl m_bit_2;
        private BitControl m_bit_1;
        private BitControl m_bit_0;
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
        private BitControl m_bit_15;
        private BitControl m_bit_14;
        private BitControl m_bit_13;
        private BitControl m_bit_12;
        private BitControl m_bit_11;
        private BitControl m_bit_10;
        private BitControl m_bit_9;
        private BitControl m_bit_8;
        private System.Windows.Forms.Label m_lbl_15;
        private System.Windows.Forms.Label m_lbl_14;
        private System.Windows.Forms.Label m_lbl_13;
        private System.Windows.Forms.Label m_lbl_12;
        private System.Windows.Forms.Label m_lbl_11;
        private System.Windows.Forms.Label m_lbl_10;
        private System.Windows.Forms.Label m_lbl_9;
        private System.Windows.Forms.Label m_lbl_8;
        private System.Windows.Forms.Label m_lbl_31;
        private System.Windows.Forms.Label m_lbl_30;
        private System.Windows.Forms.Label m_lbl_29;
        private System.Windows.Forms.Label m_lbl_28;
        private System.Windows.Forms.Label m_lbl_27;
        private System.Windows.Forms.Label m_lbl_26;
        private System.Windows.Forms.Label m_lbl_25;
        private System.Windows.Forms.Label m_lbl_24;
        private System.Windows.Forms.Label m_lbl_23;
        private System.Windows.Forms.Label m_lbl_22;
        private System.Windows.Forms.Label m_lbl_21;
        private System.Windows.Forms.Label m_lbl_20;
        private System.Windows.Forms.Label m_lbl_19;
        private System.Windows.Forms.Label m_lbl_18;
        private System.Windows.Forms.Label m_lbl_17;
        private System.Windows.Forms.Label m_lbl_16;
        private BitControl m_bit_31;
        private BitControl m_bit_30;
        private BitControl m_bit_29;
        private BitControl m_bit_28;
        private BitControl m_bit_27;
        private BitControl m_bit_26;
        private BitControl m_bit_25;
        private BitControl m_bit_24;
        private BitControl m_bit_23;
        private BitControl m_bit_22;
        private BitControl m_bit_21;
        private BitControl m_bit_20;
        private BitControl m_bit_19;
        private BitControl m_bit_18;
        private BitControl m_bit_17;
        private BitControl m_bit_16;
    }
}
