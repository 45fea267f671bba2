/*
 * Wraps four mask editors (array, ASCII, integer and string) in a one-column table and shows only
 * the editor that matches the current DORLENEX value type. Setting DorlenexDeviceType stores the
 * type, sets which child is visible, and then passes the typed value to the matching child so that
 * child can set its own limits. Configuration copies the active child's storage into one nested
 * entry. On restore, it picks the child by the creator name stored in that entry. ActAsMax is
 * pushed to all four children at once, and visibility changes only through DorlenexDeviceType.
 */
using System;
using System.Windows.Forms;

using brabevex.I2cApi;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.DorlenexDevice;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Hosts one mask input per DORLENEX value type and shows only the one that matches DorlenexDeviceType.
    /// Saving and restoring go through that one child under the "dorlenex_mask" key.
    /// </summary>
    public class DorlenexValueInputMasks : UserControl
    {
        /// <summary>
        /// Last value given to ActAsMax, kept here so the getter can return it while each child
        /// holds its own copy.
        /// </summary>
        private bool m_act_as_max;
        /// <summary>
        /// Storage that Configuration returns. It starts empty with the creator name
        /// "DorlenexValueInputMasks" and is replaced whole when Configuration is set.
        /// </summary>
        private ConfigurationStorage m_configuration;
        /// <summary>
        /// Null until DorlenexDeviceType or Configuration assigns it. Every switch in this class
        /// matches nothing on null or on a type outside the four handled ones, so that case does
        /// nothing.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexDevice.Type m_dorlenex_device_type;

        public DorlenexValueInputMasks()
        {
            // All four children are created hidden here, so none shows until DorlenexDeviceType is
            // set.
            InitializeComponent();

            /// first time configuration
            m_configuration = new ConfigurationStorage ("DorlenexValueInputMasks", new Version (1, 0));
        }

        /// <summary>
        /// For internal use only.  Auto-selects the decode text box if in integer mode.
        /// </summary>
        public void SelectControl ()
        {
            // Only the integer child gets focus. For array, ASCII, string or a null type, nothing
            // is selected.
            switch (m_dorlenex_device_type)
            {
                case TypeInt it:
                    m_ivm_int.SelectControl ();
                    break;
            }
        }

        private void ActivateValueInputControl (brabevex.I2cApi.DotNet.DorlenexDevice.Type type)
        {
            // Each case sets all four Visible flags, so exactly one child shows afterwards. A null
            // or unmatched type leaves the previous visibility unchanged. The pattern variables
            // are not used; only the type test matters.
            switch (type)
            {
                case TypeArray ta:
                    {
                        m_ivm_array.Visible = true;
                        m_ivm_ascii.Visible = false;
                        m_ivm_int.Visible = false;
                        m_ivm_string.Visible = false;
                    }
                    break;

                case TypeAscii ta:
                    m_ivm_array.Visible = false;
                    m_ivm_ascii.Visible = true;
                    m_ivm_int.Visible = false;
                    m_ivm_string.Visible = false;
                    break;

                case TypeInt ti:
                    m_ivm_array.Visible = false;
                    m_ivm_ascii.Visible = false;
                    m_ivm_int.Visible = true;
                    m_ivm_string.Visible = false;
                    break;

                case TypeString ts:
                    m_ivm_array.Visible = false;
                    m_ivm_ascii.Visible = false;
                    m_ivm_int.Visible = false;
                    m_ivm_string.Visible = true;
                    break;
            }
        }


        #region User Definable Properties

        /// <summary>
        /// Flag indicates whether to act as a max value or a min value.
        /// </summary>
        public bool ActAsMax
        {
            get { return m_act_as_max; }
            set
            {
                // The flag is stored locally so the getter reflects it, then copied to every child
                // whether or not that child is visible. A later switch of type therefore keeps the
                // same min or max role.
                m_act_as_max = value;
                m_ivm_array.ActAsMax = value;
                m_ivm_ascii.ActAsMax = value;
                m_ivm_int.ActAsMax = value;
                m_ivm_string.ActAsMax = value;
            }
        }

        /// <summary>
        /// Gets or sets the value mask input controls from a configuration storage entity.
        /// </summary>
        [System.ComponentModel.Browsable (false)]
        [System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            get
            {
                // Only the active child's settings are written, and they replace any earlier
                // "dorlenex_mask" entry. With no type set, the entry stays as it was last stored. The
                // same storage instance is returned each time.
                switch (m_dorlenex_device_type)
                {
                    case TypeArray ta:
                        m_configuration.Values["dorlenex_mask"] = m_ivm_array.Configuration;
                        break;

                    case TypeAscii ta:
                        m_configuration.Values ["dorlenex_mask"] = m_ivm_ascii.Configuration;
                        break;

                    case TypeInt ti:
                        m_configuration.Values["dorlenex_mask"] = m_ivm_int.Configuration;
                        break;

                    case TypeString ts:
                        m_configuration.Values["dorlenex_mask"] = m_ivm_string.Configuration;
                        break;
                }

                return m_configuration;
            }
            set
            {
                // The passed storage replaces the field before anything is read from it, so a
                // later get writes its nested entry into this same object.
                m_configuration = value;

                // Without an "dorlenex_mask" entry the setter returns early and leaves the type and the
                // children untouched.
                ConfigurationStorage config = m_configuration.GetValueWithDefault<ConfigurationStorage> ("dorlenex_mask", null);

                if (null == config)
                {
                    return;
                }

                // The creator name of the nested entry picks the child. A name that matches none
                // of the four changes neither the type nor any child, although the outer storage
                // has already been replaced above.
                if ("DorlenexValueMaskArray" == config.TypeOfCreator)
                {
                    // This assigns the field, not DorlenexDeviceType, so child visibility and device
                    // limits are not updated here.
                    m_dorlenex_device_type = new TypeArray ();
                    // The child receives the nested entry and restores its own fields from it,
                    // such as the flag, combo index and bytes in the array case.
                    m_ivm_array.Configuration = m_configuration.GetValueWithDefault <ConfigurationStorage> ("dorlenex_mask", null);
                }
                else
                if ("DorlenexValueMaskAscii" == config.TypeOfCreator)
                {
                    m_dorlenex_device_type = new TypeAscii ();
                    m_ivm_ascii.Configuration = m_configuration.GetValueWithDefault <ConfigurationStorage> ("dorlenex_mask", null);
                }
                else
                if ("DorlenexValueMaskInt" == config.TypeOfCreator)
                {
                    m_dorlenex_device_type = new TypeInt ();
                    m_ivm_int.Configuration = m_configuration.GetValueWithDefault <ConfigurationStorage> ("dorlenex_mask", null);
                }
                else
                if ("DorlenexValueMaskString" == config.TypeOfCreator)
                {
                    m_dorlenex_device_type = new TypeString ();
                    m_ivm_string.Configuration = m_configuration.GetValueWithDefault <ConfigurationStorage> ("dorlenex_mask", null);
                }
            }
        }

        public brabevex.I2cApi.DotNet.DorlenexDevice.Type DorlenexDeviceType
        {
            get
            {
                return m_dorlenex_device_type;
            }
            set
            {
                // The field is assigned first, so the switch below and any later getter read the
                // new type.
                m_dorlenex_device_type = value;

                ActivateValueInputControl (value);

                // Each cast cannot fail, since its case has already matched that type. Passing the
                // typed value lets the child adjust itself; for example, the array child limits
                // its byte count to the type's Length.
                switch (m_dorlenex_device_type)
                {
                    case TypeArray ta:
                        m_ivm_array.DorlenexDeviceType = (TypeArray)m_dorlenex_device_type;
                        break;

                    case TypeAscii ta:
                        m_ivm_ascii.DorlenexDeviceType = (TypeAscii)m_dorlenex_device_type;
                        break;

                    case TypeInt ti:
                        m_ivm_int.DorlenexDeviceType = (TypeInt)m_dorlenex_device_type;
                        break;

                    case TypeString ts:
                        m_ivm_string.DorlenexDeviceType = (TypeString)m_dorlenex_device_type;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the integer child whatever type is active, so with another type it returns
        /// whatever the hidden integer editor holds.
        /// </summary>
        public decimal ValueMaskInt
        {
            get { return m_ivm_int.Value; }
        }

        #endregion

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_ivm_array = new brabevex.I2cStudio.DorlenexValueMaskArray();
            this.m_ivm_ascii = new brabevex.I2cStudio.DorlenexValueMaskAscii();
            this.m_ivm_string = new brabevex.I2cStudio.DorlenexValueMaskString();
            this.m_ivm_int = new brabevex.I2cStudio.DorlenexValueMaskInt();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize = true;
            this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_main.ColumnCount = 1;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Controls.Add(this.m_ivm_array, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_ivm_ascii, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_ivm_string, 0, 3);
            this.m_tlp_main.Controls.Add(this.m_ivm_int, 0, 0);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 4;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.Size = new System.Drawing.Size(228, 54);
            this.m_tlp_main.TabIndex = 1;
            // 
            // m_ivm_array
            // 
            this.m_ivm_array.AutoSize = true;
            this.m_ivm_array.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ivm_array.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ivm_array.Location = new System.Drawing.Point(0, 53);
            this.m_ivm_array.Margin = new System.Windows.Forms.Padding(0);
            this.m_ivm_array.Name = "m_ivm_array";
            this.m_ivm_array.Size = new System.Drawing.Size(228, 53);
            this.m_ivm_array.TabIndex = 0;
            this.m_ivm_array.Visible = false;
            // 
            // m_ivm_ascii
            // 
            this.m_ivm_ascii.AutoSize = true;
            this.m_ivm_ascii.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ivm_ascii.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ivm_ascii.Location = new System.Drawing.Point(0, 106);
            this.m_ivm_ascii.Margin = new System.Windows.Forms.Padding(0);
            this.m_ivm_ascii.Name = "m_ivm_ascii";
            this.m_ivm_ascii.Size = new System.Drawing.Size(228, 56);
            this.m_ivm_ascii.TabIndex = 1;
            this.m_ivm_ascii.Visible = false;
            // 
            // m_ivm_string
            // 
            this.m_ivm_string.AutoSize = true;
            this.m_ivm_string.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ivm_string.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ivm_string.Location = new System.Drawing.Point(0, 162);
            this.m_ivm_string.Margin = new System.Windows.Forms.Padding(0);
            this.m_ivm_string.Name = "m_ivm_string";
            this.m_ivm_string.Size = new System.Drawing.Size(228, 26);
            this.m_ivm_string.TabIndex = 2;
            this.m_ivm_string.Visible = false;
            // 
            // m_ivm_int
            // 
            this.m_ivm_int.AutoSize = true;
            this.m_ivm_int.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ivm_int.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ivm_int.Location = new System.Drawing.Point(0, 0);
            this.m_ivm_int.Margin = new System.Windows.Forms.Padding(0);
            this.m_ivm_int.Name = "m_ivm_int";
            this.m_ivm_int.Size = new System.Drawing.Size(228, 53);
            this.m_ivm_int.TabIndex = 3;
            this.m_ivm_int.Visible = false;
            // 
            // DorlenexValueInputMasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "DorlenexValueInputMasks";
            this.Size = new System.Drawing.Size(228, 54);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private DorlenexValueMaskArray m_ivm_array;
        private DorlenexValueMaskAscii m_ivm_ascii;
        private DorlenexValueMaskString m_ivm_string;
        /// <summary>
        /// Although declared last, this child sits in row 0 of the table, above array, ASCII and
        /// string in rows 1 to 3.
        /// </summary>
        private DorlenexValueMaskInt m_ivm_int;

    }
}
