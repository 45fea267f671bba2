using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
   /// <summary>
   /// This class represents DORLENEX type integer.
   /// </summary>
   public partial class DorlenexComposerTypeInt : UserControl {
      /// <summary>
      /// Enumeration of the combo box text order.
      /// </summary>
      private enum CMB_TEXT : int { BYTE, WORD, DWORD, CUSTOM, SIGNED, UNSIGNED };

      /// <summary>English combo box texts.</summary>
      private static string[] m_cmb_text_e = new string[] { "Byte", "Word", "DWord", "Custom", "Signed", "Unsigned" };
      /// <summary>German combo box texts.</summary>
      private static string[] m_cmb_text_g = new string[] { "Byte", "Wort", "DWort", "Benutzerdef.", "Mit Vorzeichen", "Ohne Vorzeichen" };
      /// <summary>
      /// Entries are indexed by CMB_TEXT and compared with cell values, so they must equal the
      /// items of the designer's combo columns.
      /// </summary>
      private string[] m_cmb_text = new string[m_cmb_text_g.Length];

      /// <summary>Instance of the DORLENEX device type.</summary>
      private DorlenexDevice m_dorlenex_device;
      /// <summary>Indicates if a the hexadecimal mode is used or not.</summary>
      private bool m_hex_mode;
      /// <summary>
      /// This is true only while CellValueChanged is writing cells itself.
      /// </summary>
      private bool m_ignore_cell_value_changed;

      /// <summary>
      /// Initializes a new instance.
      /// </summary>
      public DorlenexComposerTypeInt() {
         m_dorlenex_device = new DorlenexDevice();
         m_ignore_cell_value_changed = false;
         if (Language.IsGerman) {
            Array.Copy(m_cmb_text_e, m_cmb_text, m_cmb_text_g.Length);
         } else {
            Array.Copy(m_cmb_text_e, m_cmb_text, m_cmb_text_e.Length);
         }

         InitializeComponent();
      }

      /// <summary>
      /// Called after the control has lost the input focus.
      /// </summary>
      /// <param name="e">A System.EventArgs that contains the event data.</param>
      protected override void OnLeave(EventArgs e) {
         // Convert values from GUI in dorlenex device structure
         ValuesFromGui();

         base.OnLeave(e);
      }

      /// <summary>
      /// Processes a command key.
      /// </summary>
      /// <param name="msg">The System.Windows.Forms.Message, passed by reference, that represents the window message to process.</param>
      /// <param name="keyData">One of the System.Windows.Forms.Keys values that represents the key to process.</param>
      /// <returns>true if the character was processed by the control; otherwise, false.</returns>
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
         // Escape while editing is consumed here and never reaches the parent form; only the cell
         // edit is reverted.
         if (m_data_grid.IsCurrentCellInEditMode == true && keyData == Keys.Escape) {
            m_data_grid.CancelEdit();
            return true;
         }

         return base.ProcessCmdKey(ref msg, keyData);
      }

      /// <summary>
      /// Called when the Visible setting changed.
      /// </summary>
      /// <param name="e">A System.EventArgs that contains the event data.</param>
      protected override void OnVisibleChanged(EventArgs e) {
         base.OnVisibleChanged(e);

         if (Visible == true) {
            // The grid is rebuilt each time the control is shown, so changes made to the device
            // while it was hidden appear.
            ValuesToGui();
         }
      }

      /// <summary>
      /// Gets the instance of the DORLENEX device type.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public DorlenexDevice DorlenexDevice {
         get {
            // Reading the device first writes the grid back into it, so callers see edits not yet
            // pushed by OnLeave.
            ValuesFromGui();
            return m_dorlenex_device;
         }

         set {
            m_type_int_value_comp.DorlenexDeviceTypeInt = null;
            // The pending edit is discarded and the rows are cleared before the device is swapped,
            // so no edit of the old device reaches the new one.
            m_data_grid.CancelEdit();
            m_data_grid.Rows.Clear();
            m_dorlenex_device = value;
            ValuesToGui();
         }
      }

      /// <summary>
      /// Gets or sets the hexadecimal mode.
      /// </summary>
      public bool HexadecimalMode {
         get {
            return m_hex_mode;
         }

         set {
            if (value == m_hex_mode) {
               return; // Already set
            }
            m_hex_mode = value;

            // Set values and convert GUI from/to new format
            m_type_int_value_comp.HexadecimalMode = value;
            // The round trip rewrites start and stop in the new number format. It is skipped while
            // a row has pending edits, because ValuesToGui clears all rows and those edits would
            // be lost.
            if (m_data_grid.IsCurrentRowDirty == false &&
                m_data_grid.IsCurrentCellInEditMode == false) {
               ValuesFromGui();
               ValuesToGui();
            }
         }
      }

      /// <summary>
      /// Removes all types of type DorlenexDevice.TypeInt from the DorlenexDevice class.
      /// </summary>
      private void RemoveTypeInt() {
         List<string> key_list = new List<string>();
         // Keys are collected first because removing from the dictionary while enumerating it
         // throws. The exact type match keeps types derived from TypeInt.
         foreach (KeyValuePair<string, DorlenexDevice.Type> kvp in m_dorlenex_device.Types) {
            if (kvp.Value.GetType() == typeof(DorlenexDevice.TypeInt)) {
               key_list.Add(kvp.Key);
            }
         }
         foreach (string key in key_list) {
            m_dorlenex_device.Types.Remove(key);
         }
      }

      /// <summary>
      /// Converts a sting to an unsigned integer value.
      /// Supports decimal or hexadecimal input.
      /// </summary>
      /// <param name="str">String.</param>
      /// <returns>Unsigend integer value.</returns>
      private uint String2UInt(string str) {
         if (String.IsNullOrEmpty(str) == true) {
            if (Language.IsGerman) {
               throw new FormatException("Kann keine gültigen Ziffern finden.");
            } else {
               throw new FormatException("Could not find any parseable digits.");
            }
         }

         // Only a lowercase "0x" counts as hex. "0X10" or "1F" go to base 10 and throw a
         // FormatException. A negative decimal throws an OverflowException.
         if (str.StartsWith("0x") == true) {
            return Convert.ToUInt32(str.Substring(2, str.Length - 2), 16);
         }
         return Convert.ToUInt32(str, 10);
      }

      /// <summary>
      /// Converts a sting to a signed integer value.
      /// Supports decimal or hexadecimal input.
      /// </summary>
      /// <param name="str">String.</param>
      /// <returns>Signend integer value.</returns>
      private int String2Int(string str) {
         if (String.IsNullOrEmpty(str) == true) {
            if (Language.IsGerman) {
               throw new FormatException("Kann keine gültigen Ziffern finden.");
            } else {
               throw new FormatException("Could not find any parseable digits.");
            }
         }

         if (str.StartsWith("0x") == true) {
            // Convert.ToInt32 with base 16 reads the digits as two's complement. This lets
            // "0xFFFFFF80", which is how Int2String writes -128 in hex mode, parse back to -128.
            return Convert.ToInt32(str.Substring(2, str.Length - 2), 16);
         }
         return Convert.ToInt32(str, 10);
      }

      /// <summary>
      /// Converts a sting to a signed long value.
      /// Supports decimal or hexadecimal input.
      /// </summary>
      /// <param name="str">String.</param>
      /// <returns>Signend long value.</returns>
      private long String2Long(string str) {
         if (String.IsNullOrEmpty(str) == true) {
            if (Language.IsGerman) {
               throw new FormatException("Kann keine gültigen Ziffern finden.");
            } else {
               throw new FormatException("Could not find any parseable digits.");
            }
         }

         if (str.StartsWith("0x") == true) {
            return Convert.ToInt64(str.Substring(2, str.Length - 2), 16);
         }
         return Convert.ToInt64(str, 10);
      }

      /// <summary>
      /// Converts a sting to an floating point value.
      /// </summary>
      /// <param name="str">String.</param>
      /// <returns>Floating point value.</returns>
      private double String2Double(string str) {
         if (String.IsNullOrEmpty(str) == true) {
            if (Language.IsGerman) {
               throw new FormatException("Kann keine gültigen Ziffern finden.");
            } else {
               throw new FormatException("Could not find any parseable digits.");
            }
         }

         return Convert.ToDouble(str);
      }

      /// <summary>
      /// Converts a unsigned integer value with a certain byte width to a string either hexadecimal or decimal format.
      /// </summary>
      /// <param name="val">Value.</param>
      /// <param name="width">Value width in bytes.</param>
      private string UInt2String(uint val, uint width) {
         if (m_hex_mode == false) {
            return val.ToString();
         }

         switch (width) {
            case 1:
            default:
               return String.Format("0x{0:X2}", val);
            case 2:
               return String.Format("0x{0:X4}", val);
            case 4:
               return String.Format("0x{0:X8}", val);
         }
      }

      /// <summary>
      /// Converts a signed integer value with a certain byte width to a string either hexadecimal or decimal format.
      /// </summary>
      /// <param name="val">Value.</param>
      /// <param name="width">Value width in bytes.</param>
      private string Int2String(int val, uint width) {
         if (m_hex_mode == false) {
            return val.ToString();
         }

         switch (width) {
            case 1:
            default:
               // For a negative value the X format always prints all 8 digits, whatever the width:
               // -128 becomes "0xFFFFFF80". X2 and X4 only set the minimum number of digits, so
               // 300 at width 1 gives "0x12C".
               return String.Format("0x{0:X2}", val);
            case 2:
               return String.Format("0x{0:X4}", val);
            case 4:
               return String.Format("0x{0:X8}", val);
         }
      }

      /// <summary>
      /// Gets the number of decimal places of a string.
      /// </summary>
      /// <param name="str">String.</param>
      /// <returns>Number of decimal places.</returns>
      private int NumberOfDecimalPlaces(string str) {
         // This looks for the current culture's separator because Calculate(...).ToString() above
         // formats in the current culture. Example: "2.25" counts 2, and "7" counts 0.
         int index = str.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
         if (index == -1) {
            return 0;
         }

         return str.Length - index - 1;
      }

      /// <summary>
      /// Applies the formula.
      /// </summary>
      /// <param name="type_int">Dorlenex device type int.</param>
      /// <returns>Calculated value names.</returns>
      private List<DorlenexDevice.TypeInt.ValueName> ApplyFormula(DorlenexDevice.TypeInt type_int) {
         List<DorlenexDevice.TypeInt.ValueName> val_names = new List<DorlenexDevice.TypeInt.ValueName>();
         if (String.IsNullOrEmpty(type_int.Formula) == true) {
            return val_names;
         }

         MathExpression me = new MathExpression();
         me.CultureInfo = CultureInfo.InvariantCulture;
         me.VariableNames = new string[] { "x" };

         MathExpression.INode expression = me.Parse(type_int.Formula);
         Dictionary<string, double> values = new Dictionary<string, double>();

         if (type_int.SignedValue == false) {
            int decimal_places = 0;
            // The loop counter is ulong so that it can step past a StopRangeU of uint.MaxValue; a
            // uint counter would wrap to 0 and never end. Both passes walk the whole range, but
            // only values within 1000 of either end are evaluated.
            for (ulong value = type_int.StartRangeU; value <= type_int.StopRangeU; value++) {
               // Search for max decimal places within the first and last 1000 values
               if (value < type_int.StartRangeU + 1000 ||
                   value > type_int.StopRangeU - 1000) {
                  // The first pass finds the largest number of decimal places the formula produces
                  // near either end of the range. Example: for x/4 it finds 0.25, so every label
                  // is later formatted with two places and 1 becomes "1.00".
                  values["x"] = value;
                  decimal_places = Math.Max(decimal_places, NumberOfDecimalPlaces(expression.Calculate(values).ToString()));
               }
            }

            string format = String.Format("f{0}", decimal_places);
            // The second pass labels each value within 1000 of either end separately and covers
            // the middle with one "..." entry. Example: for 0..5000, values 0..999 and 4001..5000
            // get one entry each, and 1000..4000 shares a single entry.
            for (ulong value = type_int.StartRangeU; value <= type_int.StopRangeU; value++) {
               if (value >= type_int.StartRangeU + 1000 &&
                   value <= type_int.StopRangeU - 1000) {
                  // Add one: "..." -> 1000 values in formula
                  if (value == type_int.StartRangeU + 1000) {
                     // Only the first value of the middle block adds an entry, and that entry
                     // spans up to StopRangeU - 1000, so the block appears once in the list.
                     DorlenexDevice.TypeInt.ValueNameUInt32 val_name = new DorlenexDevice.TypeInt.ValueNameUInt32();
                     val_name.Start = (uint)value;
                     val_name.Stop = type_int.StopRangeU - 1000;
                     val_name.Name = "...";
                     val_names.Add(val_name);
                  }
               } else {
                  values["x"] = value;
                  DorlenexDevice.TypeInt.ValueNameUInt32 val_name = new DorlenexDevice.TypeInt.ValueNameUInt32();
                  val_name.Start = (uint)value;
                  val_name.Stop = (uint)value;
                  val_name.Name = expression.Calculate(values).ToString(format);
                  val_names.Add(val_name);
               }
            }

         } else { // Signed
            int decimal_places = 0;
            // The counter is long so that a StopRangeS of int.MaxValue still ends the loop. The
            // two passes follow the same rules as the unsigned branch.
            for (long value = type_int.StartRangeS; value <= type_int.StopRangeS; value++) {
               // Search for max decimal places within the first and last 1000 values
               if (value < type_int.StartRangeS + 1000 ||
                   value > type_int.StopRangeS - 1000) {
                  values["x"] = value;
                  decimal_places = Math.Max(decimal_places, NumberOfDecimalPlaces(expression.Calculate(values).ToString()));
               }
            }

            string format = String.Format("f{0}", decimal_places);
            for (long value = type_int.StartRangeS; value <= type_int.StopRangeS; value++) {
               if (value >= type_int.StartRangeS + 1000 &&
                   value <= type_int.StopRangeS - 1000) {
                  // Add one: "..." -> 1000 values in formula
                  if (value == type_int.StartRangeS + 1000) {
                     // This is the single placeholder entry for the signed middle block, spanning
                     // from StartRangeS + 1000 to StopRangeS - 1000.
                     DorlenexDevice.TypeInt.ValueNameInt32 val_name = new DorlenexDevice.TypeInt.ValueNameInt32();
                     val_name.Start = (int)value;
                     val_name.Stop = type_int.StopRangeS - 1000;
                     val_name.Name = "...";
                     val_names.Add(val_name);
                  }
               } else {
                  values["x"] = value;
                  DorlenexDevice.TypeInt.ValueNameInt32 val_name = new DorlenexDevice.TypeInt.ValueNameInt32();
                  val_name.Start = (int)value;
                  val_name.Stop = (int)value;
                  val_name.Name = expression.Calculate(values).ToString(format);
                  val_names.Add(val_name);
               }
            }
         }

         return val_names;
      }

      /// <summary>
      /// Converts Dorlenex device type int data into a Windows.Forms.DataGridViewRow.
      /// </summary>
      /// <param name="type_int">Dorlenex device type int.</param>
      /// <returns>Windows.Forms.DataGridViewRow.</returns>
      private DataGridViewRow DorlenexDeviceTypeInt2DataGridViewRow(DorlenexDevice.TypeInt type_int) {
         DataGridViewRow row = new DataGridViewRow();
         row.CreateCells(m_data_grid);

         row.Cells[m_txt_id.Index].Value = type_int.Id;
         if (type_int.SignedValue == true) {
            switch (type_int.Width) {
               case 1:
                  // The named widths appear only when the range is exactly the full range for that
                  // width and sign. Any other range shows Custom. A width other than 1, 2 or 4
                  // leaves the cell unset.
                  if (type_int.StartRangeS == -128 && type_int.StopRangeS == 127) {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.BYTE];
                  } else {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
                  }
                  break;
               case 2:
                  if (type_int.StartRangeS == -32768 && type_int.StopRangeS == 32767) {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.WORD];
                  } else {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
                  }
                  break;
               case 4:
                  if (type_int.StartRangeS == int.MinValue && type_int.StopRangeS == int.MaxValue) {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.DWORD];
                  } else {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
                  }
                  break;
            }
            row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.SIGNED];
            row.Cells[m_txt_start.Index].Value = Int2String(type_int.StartRangeS, type_int.Width);
            row.Cells[m_txt_stop.Index].Value = Int2String(type_int.StopRangeS, type_int.Width);
         } else {
            switch (type_int.Width) {
               case 1:
                  if (type_int.StartRangeU == 0 && type_int.StopRangeU == 255) {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.BYTE];
                  } else {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
                  }
                  break;
               case 2:
                  if (type_int.StartRangeU == 0 && type_int.StopRangeU == 65535) {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.WORD];
                  } else {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
                  }
                  break;
               case 4:
                  if (type_int.StartRangeU == 0 && type_int.StopRangeU == uint.MaxValue) {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.DWORD];
                  } else {
                     row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
                  }
                  break;
            }
            row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
            row.Cells[m_txt_start.Index].Value = UInt2String(type_int.StartRangeU, type_int.Width);
            row.Cells[m_txt_stop.Index].Value = UInt2String(type_int.StopRangeU, type_int.Width);
         }
         // A divider of exactly 1.0 is shown as an empty cell.
         if (type_int.Divider != 1.0) {
            row.Cells[m_txt_divider.Index].Value = type_int.Divider.ToString();
         } else {
            row.Cells[m_txt_divider.Index].Value = "";
         }
         // Formulas are stored with the invariant '.' and shown with the user's separator. On a
         // German system "x*0.5" is shown as "x*0,5"; the reverse swap happens when the row is
         // read back and when the formula is validated.
         row.Cells[m_txt_formula.Index].Value = type_int.Formula.Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

         // Only calculate formula?
         if (String.IsNullOrEmpty(type_int.Formula) == true) {
            // Row.Tag holds the value-name list. With a formula, the names are regenerated rather
            // than taken from the stored type.
            row.Tag = type_int.ValueNames; // Use value names from file
         } else {
            row.Tag = ApplyFormula(type_int);
         }

         return row;
      }

      /// <summary>
      /// Converts a Windows.Forms.DataGridViewRow into Dorlenex device type int data.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      /// <returns>Dorlenex device type int.</returns>
      private DorlenexDevice.TypeInt DataGridViewRow2DorlenexDeviceTypeInt(DataGridViewRow row) {
         DorlenexDevice.TypeInt type_int = new DorlenexDevice.TypeInt();
         type_int.Id = (string)row.Cells[m_txt_id.Index].Value;

         string txt = (string)row.Cells[m_cmb_signed.Index].Value;
         // The sign is read first because it decides whether the range is parsed into the S or the
         // U fields. The range is read before the width because a Custom width is derived from it.
         if (txt.Equals(m_cmb_text[(int)CMB_TEXT.SIGNED])) {
            type_int.SignedValue = true;
         } else { // Unsigned
            type_int.SignedValue = false;
         }
         if (type_int.SignedValue == true) {
            // These throw FormatException or OverflowException on empty or out-of-range text. A
            // null combo value throws at Equals above. Callers catch these and treat the row as
            // incomplete.
            type_int.StartRangeS = String2Int((string)row.Cells[m_txt_start.Index].Value);
            type_int.StopRangeS = String2Int((string)row.Cells[m_txt_stop.Index].Value);
         } else { // Unsigned
            type_int.StartRangeU = String2UInt((string)row.Cells[m_txt_start.Index].Value);
            type_int.StopRangeU = String2UInt((string)row.Cells[m_txt_stop.Index].Value);
         }

         txt = (string)row.Cells[m_cmb_width.Index].Value;
         if (txt.Equals(m_cmb_text[(int)CMB_TEXT.BYTE])) {
            type_int.Width = 1;
         } else if (txt.Equals(m_cmb_text[(int)CMB_TEXT.WORD])) {
            type_int.Width = 2;
         } else if (txt.Equals(m_cmb_text[(int)CMB_TEXT.DWORD])) {
            type_int.Width = 4;
         } else { // Custom
            if (type_int.SignedValue == true) {
               if (type_int.StartRangeS >= -128 && type_int.StopRangeS <= 127) {
                  type_int.Width = 1;
               } else if (type_int.StartRangeS >= -32768 && type_int.StopRangeS <= 32767) {
                  type_int.Width = 2;
               } else if (type_int.StartRangeS >= int.MinValue && type_int.StopRangeS <= int.MaxValue) {
                  type_int.Width = 4;
               }
            } else { // Unsigned
               if (type_int.StartRangeU >= 0 && type_int.StopRangeU <= 255) {
                  type_int.Width = 1;
               } else if (type_int.StartRangeU >= 0 && type_int.StopRangeU <= 65535) {
                  type_int.Width = 2;
               } else if (type_int.StartRangeU >= 0 && type_int.StopRangeU <= uint.MaxValue) {
                  type_int.Width = 4;
               }
            }
         }

         txt = (string)row.Cells[m_txt_divider.Index].Value;
         if (String.IsNullOrEmpty(txt) == false) {
            type_int.Divider = String2Double(txt);
         } else {
            // An empty divider cell stands for a divider of 1.0. The reverse mapping writes 1.0 as
            // an empty cell.
            type_int.Divider = 1.0;
         }

         txt = (string)row.Cells[m_txt_formula.Index].Value;
         if (String.IsNullOrEmpty(txt) == true) {
            txt = "";
         }
         // This converts the user's separator back to '.', because MathExpression parses with
         // InvariantCulture.
         type_int.Formula = txt.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);

         type_int.ValueNames = (IList<DorlenexDevice.TypeInt.ValueName>)row.Tag;

         return type_int;
      }

      /// <summary>
      /// Sets the DORLENEX device types on the GUI.
      /// </summary>
      private void ValuesToGui() {
         // First, clean old GUI
         m_data_grid.Rows.Clear();

         // Second, set new GUI with data structure.
         DorlenexDevice.TypeInt type_int;
         // The sorted copy lists rows by ID whatever the dictionary order. Using 'as' also lists
         // types derived from TypeInt.
         foreach (KeyValuePair<string, DorlenexDevice.Type> kvp in new SortedDictionary<string, DorlenexDevice.Type>(m_dorlenex_device.Types)) {
            type_int = kvp.Value as DorlenexDevice.TypeInt;
            if (type_int != null) {
               m_data_grid.Rows.Add(DorlenexDeviceTypeInt2DataGridViewRow(type_int));
            }
         }
      }

      /// <summary>
      /// Gets the DORLENEX device types from the GUI.
      /// </summary>
      private void ValuesFromGui() {
         // First, remove all DORLENEX device types
         RemoveTypeInt();

         // Second, set new DORLENEX device types.
         DorlenexDevice.TypeInt type_int;
         foreach (DataGridViewRow row in m_data_grid.Rows) {
            // Rows that fail to convert or have an empty ID are left out of the device. Add throws
            // if two rows share an ID, which ValidateId rejects at edit time.
            if (row.IsNewRow == false) {
               try {
                  type_int = DataGridViewRow2DorlenexDeviceTypeInt(row);
               } catch {
                  continue;
               }

               if (String.IsNullOrEmpty(type_int.Id) == false) {
                  m_dorlenex_device.Types.Add(type_int.Id, type_int);
               }
            }
         }
      }

      /// <summary>
      /// Validates the ID.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      /// <param name="new_value">New value or null.</param>
      private void ValidateId(DataGridViewRow row, object new_value) {
         string id;
         if (new_value == null) {
            id = (string)row.Cells[m_txt_id.Index].Value;
         } else {
            id = (string)new_value;
         }

         if (String.IsNullOrEmpty(id) == true) {
            if (Language.IsGerman) {
               throw new Exception("Keine ID angegeben.");
            } else {
               throw new Exception("No ID has been specified.");
            }
         }

         // The first character must be a letter or underscore; the rest may also hold digits, '-'
         // and '.'. "_a-1.b" passes and "1ab" fails. A one-character ID leaves an empty tail,
         // which always passes.
         if (Regex.IsMatch(id.Substring(1, id.Length - 1), @"[^a-zA-Z0-9_\-\.]") == true ||
             Regex.IsMatch(id[0].ToString(), @"[^a-zA-Z_]") == true) {
            if (Language.IsGerman) {
               throw new Exception("ID enthält ungültige Zeichen.");
            } else {
               throw new Exception("ID contains invalid characters.");
            }
         }

         // Check for ID duplicates in data grid itself -> throws exception
         string row_id;
         foreach (DataGridViewRow row_tmp in m_data_grid.Rows) {
            // The row being edited is skipped so that an unchanged ID does not collide with
            // itself. The new-row placeholder has a null ID and never matches.
            if ((object)row != (object)row_tmp) { // Skip current edited row
               row_id = (string)row_tmp.Cells[m_txt_id.Index].Value;
               if (id == row_id) {
                  if (Language.IsGerman) {
                     throw new Exception(String.Format("\"{0}\" wird bereits von einem anderen Typ als ID verwendet.", id));
                  } else {
                     throw new Exception(String.Format("\"{0}\" is already used by another type as ID.", id));
                  }
               }
            }
         }

         // Check for ID duplicates in DorlenexDevice.Type
         foreach (KeyValuePair<string, DorlenexDevice.Type> kvp in m_dorlenex_device.Types) {
            // TypeInt entries are skipped because they mirror the grid rows and are rebuilt from
            // them. Checking them would reject a row whose own old entry still carries the ID.
            if (kvp.Value.GetType() != typeof(DorlenexDevice.TypeInt)) {
               if (id == kvp.Key) {
                  if (Language.IsGerman) {
                     throw new Exception(String.Format("\"{0}\" wird bereits von einem anderen Typ als ID verwendet.", id));
                  } else {
                     throw new Exception(String.Format("\"{0}\" is already used by another type as ID.", id));
                  }
               }
            }
         }

         // Check for ID duplicates in DorlenexDevice.Registers
         if (m_dorlenex_device.Registers.ContainsKey(id) == true) {
            if (Language.IsGerman) {
               throw new Exception(String.Format("\"{0}\" wird bereits von einem Register als ID verwendet.", id));
            } else {
               throw new Exception(String.Format("\"{0}\" is already used by a register as ID.", id));
            }
         }

         // Check for ID duplicates in DorlenexDevice.Values
         foreach (DorlenexDevice.Value val in m_dorlenex_device.Values) {
            if (id == val.Id) {
               if (Language.IsGerman) {
                  throw new Exception(String.Format("\"{0}\" wird bereits von einem Wert als ID verwendet.", id));
               } else {
                  throw new Exception(String.Format("\"{0}\" is already used by a value as ID.", id));
               }
            }
         }
      }

      /// <summary>
      /// Validates the start.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      /// <param name="new_value">New value or null.</param>
      private void ValidateStart(DataGridViewRow row, object new_value) {
         string start;
         if (new_value == null) {
            start = (string)row.Cells[m_txt_start.Index].Value;
         } else {
            start = (string)new_value;
         }

         // Parsing as long accepts both signed and unsigned 32-bit bounds at cell level, for
         // example -1 and 4294967295. The sign is decided only when the row is converted.
         String2Long(start);
      }

      /// <summary>
      /// Validates the stop.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      /// <param name="new_value">New value or null.</param>
      private void ValidateStop(DataGridViewRow row, object new_value) {
         string stop;
         if (new_value == null) {
            stop = (string)row.Cells[m_txt_stop.Index].Value;
         } else {
            stop = (string)new_value;
         }

         String2Long(stop);
      }

      /// <summary>
      /// Validates the divider.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      /// <param name="new_value">New value or null.</param>
      private void ValidateDivider(DataGridViewRow row, object new_value) {
         string divider;
         if (new_value == null) {
            divider = (string)row.Cells[m_txt_divider.Index].Value;
         } else {
            divider = (string)new_value;
         }
         if (String.IsNullOrEmpty(divider) == true) {
            return;
         }

         String2Double(divider);
      }

      /// <summary>
      /// Validates the formula.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      /// <param name="new_value">New value or null.</param>
      private void ValidateFormula(DataGridViewRow row, object new_value) {
         string formula;
         if (new_value == null) {
            formula = (string)row.Cells[m_txt_formula.Index].Value;
         } else {
            formula = (string)new_value;
         }
         if (String.IsNullOrEmpty(formula) == true) {
            return;
         }

         // This applies the same separator swap as when the row is read back, so validation checks
         // exactly the text that is later parsed.
         formula = formula.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);

         MathExpression me = new MathExpression();
         me.CultureInfo = CultureInfo.InvariantCulture;
         me.VariableNames = new string[] { "x" };
         // This only checks the syntax. Evaluation over the range happens in ApplyFormula.
         me.Parse(formula);
      }

      /// <summary>
      /// Validates removing of whole row.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void ValidateUserDeletingRow(DataGridViewRow row) {
         string id = (string)row.Cells[m_txt_id.Index].Value;

         // A row cannot be deleted while any value refers to its ID as its type name.
         foreach (DorlenexDevice.Value val in m_dorlenex_device.Values) {
            if (val.TypeName == id) {
               if (Language.IsGerman) {
                  throw new Exception(String.Format("Kann diese Zeile nicht löschen, weil ihr Typ von \"{0}\" verwendet wird.", val.Name));
               } else {
                  throw new Exception(String.Format("Cannot delete this row because its type is used by \"{0}\".", val.Name));
               }
            }
         }
      }

      /// <summary>
      /// Called when ID changed.
      /// </summary>
      /// <param name="old_id">Old ID.</param>
      /// <param name="new_id">New ID.</param>
      private void ChangedId(string old_id, string new_id) {
         // For all visible and hidden values -> TypeId can be changed
         foreach (DorlenexDevice.Value val in m_dorlenex_device.Values) {
            // This runs during cell validation, so the cell still holds the old ID. References are
            // renamed only after ValidateId has accepted the new one.
            if (val.TypeName == old_id) {
               val.TypeName = new_id;
            }
         }
      }

      /// <summary>
      /// Called when width or signed combo box changed.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void ChangedWidthSigned(DataGridViewRow row) {
         string txt = (string)row.Cells[m_cmb_width.Index].Value;
         string start = null;
         string stop = null;
         if (((string)row.Cells[m_cmb_signed.Index].Value).Equals(m_cmb_text[(int)CMB_TEXT.SIGNED])) {
            if (txt.Equals(m_cmb_text[(int)CMB_TEXT.BYTE])) {
               start = Int2String(-128, 1);
               stop = Int2String(127, 1);
            } else if (txt.Equals(m_cmb_text[(int)CMB_TEXT.WORD])) {
               start = Int2String(-32768, 2);
               stop = Int2String(32767, 2);
            } else if (txt.Equals(m_cmb_text[(int)CMB_TEXT.DWORD])) {
               start = Int2String(int.MinValue, 4);
               stop = Int2String(int.MaxValue, 4);
            }
         } else { // Unsigned
            if (txt.Equals(m_cmb_text[(int)CMB_TEXT.BYTE])) {
               start = UInt2String(0, 1);
               stop = UInt2String(255, 1);
            } else if (txt.Equals(m_cmb_text[(int)CMB_TEXT.WORD])) {
               start = UInt2String(0, 2);
               stop = UInt2String(65535, 2);
            } else if (txt.Equals(m_cmb_text[(int)CMB_TEXT.DWORD])) {
               start = UInt2String(0, 4);
               stop = UInt2String(uint.MaxValue, 4);
            }
         }
         // Custom leaves start and stop null, so a user-defined range is kept when Custom is
         // picked.
         if (String.IsNullOrEmpty(start) == false) {
            row.Cells[m_txt_start.Index].Value = start;
         }
         if (String.IsNullOrEmpty(stop) == false) {
            row.Cells[m_txt_stop.Index].Value = stop;
         }
      }

      /// <summary>
      /// Called when start/stop value changed.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void ChangedStartStop(DataGridViewRow row, bool start_changed) {
         string txt = (string)row.Cells[m_txt_start.Index].Value;
         // An empty bound leaves the row unchanged until both bounds are present.
         if (String.IsNullOrEmpty(txt) == true) {
            return;
         }
         long start = String2LongRow(row, txt);

         txt = (string)row.Cells[m_txt_stop.Index].Value;
         if (String.IsNullOrEmpty(txt) == true) {
            return;
         }
         long stop = String2LongRow(row, txt);

         // When the bounds cross, the bound the user did not touch is moved onto the one just
         // edited. Example: with stop 255, entering start 300 sets stop to 300.
         if (start > stop) {
            // When changing the value -> adapt range automatically to new one touched value
            if (start_changed == true) {
               row.Cells[m_txt_stop.Index].Value = row.Cells[m_txt_start.Index].Value;
               stop = start;
            } else {
               row.Cells[m_txt_start.Index].Value = row.Cells[m_txt_stop.Index].Value;
               start = stop;
            }
         }

         string width, signed;
         // Signed
         if (start == -128 && stop == 127) {
            width = m_cmb_text[(int)CMB_TEXT.BYTE];
            signed = m_cmb_text[(int)CMB_TEXT.SIGNED];
         } else if (start == -32768 && stop == 32767) {
            width = m_cmb_text[(int)CMB_TEXT.WORD];
            signed = m_cmb_text[(int)CMB_TEXT.SIGNED];
         } else if (start == -2147483648 && stop == 2147483647) {
            width = m_cmb_text[(int)CMB_TEXT.DWORD];
            signed = m_cmb_text[(int)CMB_TEXT.SIGNED];

            // Unsigned
         } else if (start == 0 && stop == 255) {
            width = m_cmb_text[(int)CMB_TEXT.BYTE];
            signed = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
         } else if (start == 0 && stop == 65535) {
            width = m_cmb_text[(int)CMB_TEXT.WORD];
            signed = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
         } else if (start == 0 && stop == 4294967295) {
            width = m_cmb_text[(int)CMB_TEXT.DWORD];
            signed = m_cmb_text[(int)CMB_TEXT.UNSIGNED];

            // Custom -> signed
         } else if (start < 0 || stop < 0) {
            width = m_cmb_text[(int)CMB_TEXT.CUSTOM];
            signed = m_cmb_text[(int)CMB_TEXT.SIGNED];

            // Custom -> unsigned
         } else {
            width = m_cmb_text[(int)CMB_TEXT.CUSTOM];
            signed = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
         }

         row.Cells[m_cmb_width.Index].Value = width;
         row.Cells[m_cmb_signed.Index].Value = signed;
      }

      /// <summary>
      /// Converts a start/stop string to a long, reading hex text as two's complement in signed rows.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      /// <param name="str">String.</param>
      /// <returns>Signend long value.</returns>
      private long String2LongRow(DataGridViewRow row, string str) {
         long value = String2Long(str);
         if (str.StartsWith("0x") == true && value >= 0 && value <= uint.MaxValue &&
             m_cmb_text[(int)CMB_TEXT.SIGNED].Equals(row.Cells[m_cmb_signed.Index].Value)) {
            return unchecked((int)(uint)value);
         }
         return value;
      }

      /// <summary>
      /// Checks if a value names are in the specified range -> can be displayed.
      /// </summary>
      /// <param name="val_names">List of original value names.</param>
      /// <param name="result">List of range value names.</param>
      /// <param name="start">Start.</param>
      /// <param name="stop">Stop.</param>
      private void CheckRangeValueNameUInt32(List<DorlenexDevice.TypeInt.ValueName> val_names, IList<DorlenexDevice.TypeInt.ValueName> result, uint start, uint stop) {
         // Check start/stop range
         DorlenexDevice.TypeInt.ValueNameUInt32 type = new DorlenexDevice.TypeInt.ValueNameUInt32();
         type.Start = start; type.Stop = stop;
         // The cast requires every entry to be ValueNameUInt32; AdaptValueNames converts the
         // entries before calling this. Overlapping names are clamped into the range and the
         // others are dropped. Example: 200..300 within 0..255 becomes 200..255.
         foreach (DorlenexDevice.TypeInt.ValueNameUInt32 val_name in val_names) { // Remove all old names of other range versions
            if (val_name.IsOverlapping(type) == true) { // Convert range
               // Clamping changes the entry objects themselves, not copies.
               val_name.Start = Math.Max(val_name.Start, start);
               val_name.Start = Math.Min(val_name.Start, stop);
               val_name.Stop = Math.Max(val_name.Stop, start);
               val_name.Stop = Math.Min(val_name.Stop, stop);
               result.Add(val_name); // Add converted new names
            }
         }
      }

      /// <summary>
      /// Checks if a value names are in the specified range -> can be displayed.
      /// </summary>
      /// <param name="val_names">List of original value names.</param>
      /// <param name="result">List of range value names.</param>
      /// <param name="start">Start.</param>
      /// <param name="stop">Stop.</param>
      private void CheckRangeValueNameInt32(List<DorlenexDevice.TypeInt.ValueName> val_names, IList<DorlenexDevice.TypeInt.ValueName> result, int start, int stop) {
         // Check start/stop range
         DorlenexDevice.TypeInt.ValueNameInt32 type = new DorlenexDevice.TypeInt.ValueNameInt32();
         type.Start = start; type.Stop = stop;
         // The cast requires every entry to be ValueNameInt32, which AdaptValueNames ensures.
         // Names outside the range are dropped and the rest are clamped.
         foreach (DorlenexDevice.TypeInt.ValueNameInt32 val_name in val_names) { // Remove all old names of other range versions
            if (val_name.IsOverlapping(type) == true) { // Convert range
               val_name.Start = Math.Max(val_name.Start, start);
               val_name.Start = Math.Min(val_name.Start, stop);
               val_name.Stop = Math.Max(val_name.Stop, start);
               val_name.Stop = Math.Min(val_name.Stop, stop);
               result.Add(val_name); // Add converted new names
            }
         }
      }

      /// <summary>
      /// Adapts value names from maybe wrong type (uint <-> int) of Dorlenex device type int.
      /// </summary>
      /// <param name="type_int">Dorlenex device type int.</param>
      private void AdaptValueNames(DorlenexDevice.TypeInt type_int) {
         DorlenexDevice.TypeInt.ValueNameUInt32 val_name_uint32;
         DorlenexDevice.TypeInt.ValueNameInt32 val_name_int32;
         // Change ValueName-Type to start/stop range
         List<DorlenexDevice.TypeInt.ValueName> val_names = new List<DorlenexDevice.TypeInt.ValueName>();
         // The converted list is built before ValueNames is cleared below, because it is read from
         // that same list.
         foreach (DorlenexDevice.TypeInt.ValueName val in type_int.ValueNames) {
            val_name_uint32 = val as DorlenexDevice.TypeInt.ValueNameUInt32;
            if (val_name_uint32 != null) {
               if (type_int.SignedValue == true) {
                  // Unsigned to signed keeps only names that start at or below int.MaxValue, and
                  // caps their stop there. Example: 100..3000000000 becomes 100..2147483647.
                  if (val_name_uint32.Start <= int.MaxValue) {
                     val_name_int32 = new DorlenexDevice.TypeInt.ValueNameInt32();
                     val_name_int32.Start = (int)val_name_uint32.Start;
                     val_name_int32.Stop = (int)Math.Min(val_name_uint32.Stop, int.MaxValue);
                     val_name_int32.Name = val_name_uint32.Name;
                     val_names.Add(val_name_int32);
                  } // else, ignore
               } else {
                  val_names.Add(val_name_uint32);
               }
               continue;
            }
            val_name_int32 = val as DorlenexDevice.TypeInt.ValueNameInt32;
            if (val_name_int32 != null) {
               if (type_int.SignedValue == false) {
                  // Signed to unsigned keeps only names that end at or above 0, and raises their
                  // start to 0. Example: -5..10 becomes 0..10.
                  if (val_name_int32.Stop >= 0) {
                     val_name_uint32 = new DorlenexDevice.TypeInt.ValueNameUInt32();
                     val_name_uint32.Start = (uint)Math.Max(val_name_int32.Start, 0);
                     val_name_uint32.Stop = (uint)val_name_int32.Stop;
                     val_name_uint32.Name = val_name_int32.Name;
                     val_names.Add(val_name_uint32);
                  } // else, ignore
               } else {
                  val_names.Add(val_name_int32);
               }
            }
         }

         type_int.ValueNames.Clear();
         if (type_int.SignedValue == false) {
            CheckRangeValueNameUInt32(val_names, type_int.ValueNames, type_int.StartRangeU, type_int.StopRangeU);
         } else { // Type.SignedValue == true
            CheckRangeValueNameInt32(val_names, type_int.ValueNames, type_int.StartRangeS, type_int.StopRangeS);
         }
      }

      /// <summary>
      /// Sets default values when ID is changed.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void SetDefaultsId(DataGridViewRow row) {
         row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.BYTE];
         row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
         row.Cells[m_txt_start.Index].Value = UInt2String(0, 1);
         row.Cells[m_txt_stop.Index].Value = UInt2String(255, 1);
         row.Cells[m_txt_formula.Index].Value = "";
      }

      /// <summary>
      /// Sets default values when width is changed.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void SetDefaultsWidth(DataGridViewRow row) {
         string txt_width = (string)row.Cells[m_cmb_width.Index].Value;
         row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
         if (txt_width.Equals(m_cmb_text[(int)CMB_TEXT.BYTE])) {
            row.Cells[m_txt_start.Index].Value = UInt2String(0, 1);
            row.Cells[m_txt_stop.Index].Value = UInt2String(255, 1);
         } else if (txt_width.Equals(m_cmb_text[(int)CMB_TEXT.WORD])) {
            row.Cells[m_txt_start.Index].Value = UInt2String(0, 2);
            row.Cells[m_txt_stop.Index].Value = UInt2String(65535, 2);
         } else { // DWORD
            row.Cells[m_txt_start.Index].Value = UInt2String(0, 4);
            row.Cells[m_txt_stop.Index].Value = UInt2String(uint.MaxValue, 4);
         }
      }

      /// <summary>
      /// Sets default values when signed is changed.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void SetDefaultsSigned(DataGridViewRow row) {
         string txt_signed = (string)row.Cells[m_cmb_signed.Index].Value;
         row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.BYTE];
         if (txt_signed.Equals(m_cmb_text[(int)CMB_TEXT.SIGNED])) {
            row.Cells[m_txt_start.Index].Value = Int2String(-128, 1);
            row.Cells[m_txt_stop.Index].Value = Int2String(127, 1);
         } else { // UNSIGNED
            row.Cells[m_txt_start.Index].Value = UInt2String(0, 1);
            row.Cells[m_txt_stop.Index].Value = UInt2String(255, 1);
         }
      }

      /// <summary>
      /// Sets default values when start is changed.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void SetDefaultsStart(DataGridViewRow row) {
         string txt_start = (string)row.Cells[m_txt_start.Index].Value;
         if (String2Long(txt_start) >= 0) {
            row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
            row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
            row.Cells[m_txt_stop.Index].Value = UInt2String(uint.MaxValue, 4);
         } else {
            row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
            row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.SIGNED];
            row.Cells[m_txt_stop.Index].Value = Int2String(int.MaxValue, 4);
         }
      }

      /// <summary>
      /// Sets default values when stop is changed.
      /// </summary>
      /// <param name="row">Windows.Forms.DataGridViewRow.</param>
      private void SetDefaultsStop(DataGridViewRow row) {
         string txt_stop = (string)row.Cells[m_txt_stop.Index].Value;
         if (String2Long(txt_stop) >= 0) {
            row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
            row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.UNSIGNED];
            row.Cells[m_txt_start.Index].Value = UInt2String(0, 4);
         } else {
            row.Cells[m_cmb_width.Index].Value = m_cmb_text[(int)CMB_TEXT.CUSTOM];
            row.Cells[m_cmb_signed.Index].Value = m_cmb_text[(int)CMB_TEXT.SIGNED];
            row.Cells[m_txt_start.Index].Value = Int2String(int.MinValue, 4);
         }
      }
      /// <summary>
      /// Validating data of one cell.
      /// </summary>
      /// <param name="sender">A System.Object containing the sender.</param>
      /// <param name="e">A Windows.Forms.DataGridViewCellValidatingEventArgs that contains the event data.</param>
      private void m_data_grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
         if (e.RowIndex == -1) {
            return;
         }

         DataGridViewRow row = m_data_grid.Rows[e.RowIndex];
         if (row.IsNewRow == true) {
            return;
         }

         try {
            // Expression parsing to check syntax
            if (e.ColumnIndex == m_txt_id.Index) {
               // FormattedValue is the pending text, not yet stored in the cell. Validators fall
               // back to the cell value only when it is null.
               ValidateId(row, e.FormattedValue);

               ChangedId((string)row.Cells[m_txt_id.Index].Value, (string)e.FormattedValue);
            } else if (e.ColumnIndex == m_txt_start.Index) {
               ValidateStart(row, e.FormattedValue);
            } else if (e.ColumnIndex == m_txt_stop.Index) {
               ValidateStop(row, e.FormattedValue);
            } else if (e.ColumnIndex == m_txt_divider.Index) {
               ValidateDivider(row, e.FormattedValue);
            } else if (e.ColumnIndex == m_txt_formula.Index) {
               // Catch all exceptions from MathExpression (ArgumentException, ...)
               ValidateFormula(row, e.FormattedValue);
            }

         } catch (Exception exc) {
            // Cancelling keeps the cell in edit mode until the input is valid or the edit is
            // cancelled.
            e.Cancel = true;
            ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.SHOW);
         }
      }

      /// <summary>
      /// Value of one cell has been changed.
      /// </summary>
      /// <param name="sender">A System.Object containing the sender.</param>
      /// <param name="e">A Windows.Forms.DataGridViewCellEventArgs that contains the event data.</param>
      private void m_data_grid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
         if (m_ignore_cell_value_changed == true) {
            return;
         }

         if (e.RowIndex == -1) { // Columns header
            return;
         }

         DataGridViewRow row = m_data_grid.Rows[e.RowIndex];
         // Setting cells below raises CellValueChanged again. The flag stops that from
         // re-entering, and finally clears it even if a step throws.
         m_ignore_cell_value_changed = true;
         try {
            // See: http://social.msdn.microsoft.com/Forums/uk-UA/2d8c2d2f-b646-42dd-802c-80a72e690ca2/datagridviewcomboboxcell-getting-removed-after-cellendedit-not-caused-by-user -> 1. Reply

            // Setting of defaults -> invalid values
            if (row.Cells[m_cmb_width.Index].Value == null ||
                row.Cells[m_cmb_signed.Index].Value == null ||
                row.Cells[m_txt_start.Index].Value == null ||
                row.Cells[m_txt_stop.Index].Value == null) {
               // Defaults fill the missing cells before ChangedWidthSigned and ChangedStartStop
               // run, because those call Equals or parse on these cells and would fail on null.
               if (e.ColumnIndex == m_txt_id.Index ||
                   e.ColumnIndex == m_txt_divider.Index ||
                   e.ColumnIndex == m_txt_formula.Index) {
                  SetDefaultsId(row);
               } else if (e.ColumnIndex == m_cmb_width.Index) { // Width
                  SetDefaultsWidth(row);
               } else if (e.ColumnIndex == m_cmb_signed.Index) { // Signed
                  SetDefaultsSigned(row);
               } else if (e.ColumnIndex == m_txt_start.Index) { // Start
                  // The edited start decides the sign. A start of 0 or more gives Custom/Unsigned
                  // with stop uint.MaxValue; a negative start gives Custom/Signed with stop
                  // int.MaxValue.
                  SetDefaultsStart(row);
               } else if (e.ColumnIndex == m_txt_stop.Index) { // Stop
                  SetDefaultsStop(row);
               }
            }

            if (e.ColumnIndex == m_cmb_width.Index ||
                e.ColumnIndex == m_cmb_signed.Index) {
               ChangedWidthSigned(row);
            } else if (e.ColumnIndex == m_txt_start.Index) {
               ChangedStartStop(row, true);
            } else if (e.ColumnIndex == m_txt_stop.Index) {
               ChangedStartStop(row, false);
            }
         } finally {
            m_ignore_cell_value_changed = false;
         }

         // Convert to Dorlenex device type int
         DorlenexDevice.TypeInt type_int;
         try {
            type_int = DataGridViewRow2DorlenexDeviceTypeInt(row);
         } catch {
            return;
         }

         // Only calculate formula?
         if (String.IsNullOrEmpty(type_int.Formula) == true) {
            // Remove all formula value names first
            if (e.ColumnIndex == m_txt_formula.Index) {
               // Clearing the formula discards the generated names so they do not remain as fixed
               // names.
               type_int.ValueNames.Clear();
            }
            // Without a formula, the existing names are converted to the current sign and clamped
            // to the current range.
            AdaptValueNames(type_int); // Check value names range ..
         } else {
            // With a formula, the names are regenerated for every change in the row.
            row.Tag = ApplyFormula(type_int);
         }
      }

      /// <summary>
      /// Called after a cell has been entered.
      /// </summary>
      /// <param name="sender">A System.Object containing the sender.</param>
      /// <param name="e">A System.Windows.Forms.DataGridViewCellEventArgs that contains the event data.</param>
      private void m_data_grid_CellEnter(object sender, DataGridViewCellEventArgs e) {
         DataGridViewRow row = m_data_grid.Rows[e.RowIndex];

         try {
            if (row.IsNewRow == false) {
               try {
                  // The value-name editor gets the row's current type. It gets null when the row
                  // is new or cannot be converted yet.
                  m_type_int_value_comp.DorlenexDeviceTypeInt = DataGridViewRow2DorlenexDeviceTypeInt(row);
               } catch {
                  m_type_int_value_comp.DorlenexDeviceTypeInt = null;
               }
            } else {
               m_type_int_value_comp.DorlenexDeviceTypeInt = null;
            }
         } catch {
         }
      }

      /// <summary>
      /// Sent when rows are added to the DataGridView.
      /// </summary>
      /// <param name="sender">A System.Object containing the sender.</param>
      /// <param name="e">A System.Windows.Forms.DataGridViewRowsAddedEventArgs that contains the event data.</param>
      private void m_data_grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
         DataGridViewRow row = m_data_grid.Rows[e.RowIndex];

         // Speicherplatz
         if (row.Tag == null) {
            // Every added row gets its own list, so a converted row has an empty ValueNames list
            // rather than null.
            row.Tag = new List<DorlenexDevice.TypeInt.ValueName>();
         }
      }

      /// <summary>
      /// Validates the data of a whole row.
      /// </summary>
      /// <param name="sender">A System.Object containing the sender.</param>
      /// <param name="e">A Windows.Forms.DataGridViewCellCancelEventArgs that contains the event data.</param>
      private void m_data_grid_RowValidating(object sender, DataGridViewCellCancelEventArgs e) {
         DataGridViewRow row = m_data_grid.Rows[e.RowIndex];
         if (row.IsNewRow == true) {
            return;
         }

         try {
            // Null makes each check use the stored cell values. This catches cells that were never
            // edited, such as an empty ID.
            ValidateId(row, null);
            ValidateStart(row, null);
            ValidateStop(row, null);
            ValidateDivider(row, null);
            ValidateFormula(row, null);
         } catch (Exception exc) {
            e.Cancel = true;
            ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.SHOW);
         }
      }

      /// <summary>
      /// Occurs before a row or rows are removed due to user action.
      /// </summary>
      /// <param name="sender">A System.Object containing the sender.</param>
      /// <param name="e">A Windows.Forms.DataGridViewRowCancelEventArgs that contains the event data.</param>
      private void m_data_grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
         try {
            ValidateUserDeletingRow(e.Row);
         } catch (Exception exc) {
            e.Cancel = true;
            ExceptionHandling.HandleException(exc, ExceptionHandling.OutputMode.SHOW);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
