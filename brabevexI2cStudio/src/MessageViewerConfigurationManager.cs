using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Message viewer configuration store class
    /// </summary>
    internal class MessageViewerConfigurationManager
    {
        /// <summary>
        /// Constructor with the initialisation of the configuration and the columns mode table
        /// </summary>
        /// <param name="config"></param>
        /// <param name="dic_column_modes"></param>
        public MessageViewerConfigurationManager(ConfigurationStorage config, Dictionary<MessageViewerControl.DISPLAY_MODE, bool[]> dic_column_modes)
        {
            // The dictionary is held by reference, so later changes to its arrays still reach the
            // getters' fallback values. Values already copied by InitForPrint do not follow those
            // changes.
            Configuration = config;
            ColumnModeSettings = dic_column_modes;
        }

        /// <summary>
        /// The column settings, messages time, idle time, address and numbers...
        /// </summary>
        public Dictionary<MessageViewerControl.DISPLAY_MODE, bool[]> ColumnModeSettings
        {
            // Each array is indexed by column slot: 0 message numbers, 1 flags, 2 address, 3
            // message time, 4 absolute time, 5 idle time, 6 write bit and status icons, 7 the
            // mode-specific column, 8 data, and in VALUE_MODE also 9. RAW_MODE and REGISTER_MODE
            // arrays need at least 9 entries and VALUE_MODE needs at least 10, or the indexing
            // here throws IndexOutOfRangeException.
            get;
            set;
        }

        /// <summary>
        /// The configuration object reference
        /// </summary>
        public ConfigurationStorage Configuration
        {
            get;
            set;
        }
        
        /// <summary>
        /// Export the traces in ASCII, CSV or HTML
        /// </summary>
        public FORMAT ExportFormat
        {
            // ASCII applies while no "format" value is stored.
            get { return Configuration.GetValueWithDefault<FORMAT>("format", FORMAT.ASCII); }
            set { Configuration.Values["format"] = value; }
        }

        /// <summary>
        /// Export Formats
        /// </summary>
        public enum FORMAT
        {
            /// <summary>
            /// ASCII format
            /// </summary>
            ASCII,
            /// <summary>
            /// CSV format
            /// </summary>
            CSV,
            /// <summary>
            /// HTML format
            /// </summary>
            HTML
        }

        /// <summary>
        /// Export the traces in plain text, zip of gzip
        /// </summary>
        public PACKED ExportPackedFormat
        {
            // PLAIN, meaning uncompressed output, applies while no "packed" value is stored.
            get { return Configuration.GetValueWithDefault<PACKED>("packed", PACKED.PLAIN); }
            set { Configuration.Values["packed"] = value; }
        }
        /// <summary>
        /// Export packed format
        /// </summary>
        public enum PACKED
        {
            /// <summary>
            /// Uncompressed
            /// </summary>
            PLAIN,
            /// <summary>
            /// Compressed using zipped
            /// </summary>
            ZIP,
            /// <summary>
            /// Compressed using Gzip
            /// </summary>
            GZIP
        }

        /// <summary>
        /// The CSV export uses the separator to separate the columns
        /// </summary>
        public String ExportCsvSeparator
        {
            // A comma is used while no separator is stored.
            get { return Configuration.GetValueWithDefault<String>("csv_separator", ","); }
            set { Configuration.Values["csv_separator"] = value; }
        }

        /// <summary>
        /// The ASCII export is formatted with this index value defining the max. number of characters per line
        /// </summary>
        public int AsciiLineWidth
        {
            // The line width defaults to 81 characters when none is stored.
            get { return Configuration.GetValueWithDefault<int>("ascii_line_width", 81); }
            set { Configuration.Values["ascii_line_width"] = value; }
        }

        /// <summary>
        /// Data mode to export
        /// </summary>
        public TraceDataExportBase.DataMode TraceMode
        {
            // RAW applies while no "mode" value is stored; InitForPrint stores the mode it is
            // given.
            get { return Configuration.GetValueWithDefault<TraceDataExportBase.DataMode>("mode", TraceDataExportBase.DataMode.RAW); }
            set { Configuration.Values["mode"] = value; }
        }

        /// <summary>
        /// Displays data length column of raw mode trace
        /// </summary>
        public bool DataLengthEnable
        {
            get 
            {
                // Slot 7 means a different column in each mode. It is data length in RAW_MODE,
                // register in REGISTER_MODE and value in VALUE_MODE, so the three properties read
                // the same index from different arrays.
                bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                // The key must match the name InitForPrint stores; the slot value is used only
                // when nothing is stored under it.
                return Configuration.GetValueWithDefault<bool>("raw_data_length", col_mode[7]); 
            }
            set { Configuration.Values["raw_data_length"] = value; }
        }

        /// <summary>
        /// Displays register column of register mode trace
        /// </summary>
        public bool RegisterEnable
        {
            get 
            {
                bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                return Configuration.GetValueWithDefault<bool>("reg_register", col_mode[7]); 
            }
            set { Configuration.Values["reg_register"] = value; }
        }

        /// <summary>
        /// Displays value column of value mode trace
        /// </summary>
        public bool ValueEnable
        {
            get 
            {
                bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                return Configuration.GetValueWithDefault<bool>("val_value", col_mode[7]); 
            }
            set { Configuration.Values["val_value"] = value; }
        }


        /// <summary>
        /// Absolute time formatting mode
        /// </summary>
        public MessageViewerControl.ABS_TIME_MODE AbsTimeMode
        {
            // SHORT_MODE applies while no value is stored; InitForExport adds the same value only
            // when the key is missing.
            get { return Configuration.GetValueWithDefault<MessageViewerControl.ABS_TIME_MODE>("abs_time_mode", MessageViewerControl.ABS_TIME_MODE.SHORT_MODE); }
            set { Configuration.Values["abs_time_mode"] = value; }
        }

        /// <summary>
        /// Init the different configurations views for the export...
        /// It adds some configurations values in the primary table of the configuration manager before exporting.
        /// </summary>
        /// <param name="mode">Current data mode</param>
        public void InitForExport(TraceDataExportBase.DataMode mode)
        {
            // The export-only keys are added before InitForPrint adds the column keys. Format,
            // packing and separator always start from ASCII, PLAIN and a comma here, not from
            // values read earlier.
            Configuration.Values.Add("format", FORMAT.ASCII);                                 // using the ascii mode for ASCII export
            Configuration.Values.Add("packed", PACKED.PLAIN);                                 // export in a single ascii file
            Configuration.Values.Add("csv_separator", ",");                                          // Default separator
            // Absolute time mode is the only key checked before it is added, so a time mode that
            // is already stored is kept.
            if (!Configuration.Values.ContainsKey("abs_time_mode"))        // Abs time mode
            {
                Configuration.Values.Add("abs_time_mode", MessageViewerControl.ABS_TIME_MODE.SHORT_MODE);
            }
            //
            // Init for print...
            //
            this.InitForPrint(mode);
        }

        /// <summary>
        /// Init the different configurations views for the print / print preview...
        /// It adds some configurations values in the primary table of the configuration manager before printing.
        /// </summary>
        /// <param name="mode">Current data mode</param>
        public void InitForPrint(TraceDataExportBase.DataMode mode)
        {
            // The mode passed in is stored, but columns are written for all three modes, not only
            // for that one.
            Configuration.Values.Add("mode", mode);                                                  // data mode
            //
            //
            // Add the different configs...
            //
            // the raw
            //
            bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
            // Each key receives a copy of the slot's current bool. Editing ColumnModeSettings
            // afterwards does not change what export or print reads.
            Configuration.Values.Add("raw_msg_numbers", col_mode[0]);                                // Msg. numbers
            // Flags and status icons share one output column, so the key is true when slot 1 or
            // slot 6 is true. For example, slot 1 false with slot 6 true stores true.
            Configuration.Values.Add("raw_flags", col_mode[1] | col_mode[6]);                        // flags, Write bit and status icons
            Configuration.Values.Add("raw_address", col_mode[2]);                                    // Decoded address
            Configuration.Values.Add("raw_msg_time", col_mode[3]);                                   // Message time
            Configuration.Values.Add("raw_abs_time", col_mode[4]);                                   // Absolute time
            Configuration.Values.Add("raw_idle_time", col_mode[5]);                                  // Idle time
            Configuration.Values.Add("raw_data_length", col_mode[7]);                                // Data length
            Configuration.Values.Add("raw_data", col_mode[8]);                                       // Data
            // Fill the config to export every informations...
            // Register mode
            //
            col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];   
            Configuration.Values.Add("reg_msg_numbers", col_mode[0]);                                // Msg. numbers
            Configuration.Values.Add("reg_flags", col_mode[1] | col_mode[6]);                        // flags, Write bit and status icons
            Configuration.Values.Add("reg_address", col_mode[2]);                                    // Decoded address
            Configuration.Values.Add("reg_msg_time", col_mode[3]);                                   // Message time
            Configuration.Values.Add("reg_abs_time", col_mode[4]);                                   // Absolute time
            Configuration.Values.Add("reg_idle_time", col_mode[5]);                                  // Idle time
            Configuration.Values.Add("reg_register", col_mode[7]);                                   // Register
            Configuration.Values.Add("reg_data", col_mode[8]);                                       // Data
            //
            // Value mode
            //
            col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];   
            Configuration.Values.Add("val_msg_numbers", col_mode[0]);                                // Msg. numbers
            Configuration.Values.Add("val_flags", col_mode[1] | col_mode[6]);                        // flags, Write bit and status icons
            Configuration.Values.Add("val_address", col_mode[2]);                                    // Decoded address
            Configuration.Values.Add("val_msg_time", col_mode[3]);                                   // Message time
            Configuration.Values.Add("val_abs_time", col_mode[4]);                                   // Absolute time
            Configuration.Values.Add("val_idle_time", col_mode[5]);                                  // Idle time
            Configuration.Values.Add("val_value", col_mode[7]);                                      // Value
            Configuration.Values.Add("val_data", col_mode[8]);                                       // Data
            // Slot 9 exists only in the VALUE_MODE array, and none of the getters in this class
            // reads this key.
            Configuration.Values.Add("val_registers", col_mode[9]);
        }

        /// <summary>
        /// Get the option to display or not the Message number column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <returns>The option , true for display the items</returns>
        public bool GetMessageNumberEnable(TraceDataExportBase.DataMode mode)
        {
            // The key prefix follows the mode: raw_, reg_ or val_. A stored value wins; otherwise
            // the slot from that mode's array is used. A DataMode other than RAW, REGISTER or
            // VALUE returns true.
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    {
                        // ColumnModeSettings must contain the matching DISPLAY_MODE entry, or the
                        // dictionary indexer throws KeyNotFoundException.
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                        return Configuration.GetValueWithDefault<bool>("raw_msg_numbers", col_mode[0]);
                    }
                case TraceDataExportBase.DataMode.REGISTER:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                        return Configuration.GetValueWithDefault<bool>("reg_msg_numbers", col_mode[0]);
                    }
                case TraceDataExportBase.DataMode.VALUE:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                        return Configuration.GetValueWithDefault<bool>("val_msg_numbers", col_mode[0]);
                    }
            }
            return true;
        }

        /// <summary>
        /// Set the option to display or not the Message number column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <param name="val">The option , true for display the items</param>
        public void SetMessageNumberEnable(TraceDataExportBase.DataMode mode, bool val)
        {
            // A DataMode other than RAW, REGISTER or VALUE is ignored, and nothing is stored.
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    Configuration.Values["raw_msg_numbers"] = val;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    Configuration.Values["reg_msg_numbers"] = val;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    Configuration.Values["val_msg_numbers"] = val;
                    break;
            }
        }

        /// <summary>
        /// Get the option to display or not the Flags / Status icons
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <returns>The option , true for display the Flags / Status icons</returns>
        public bool GetStatusIconsEnable(TraceDataExportBase.DataMode mode)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                        // Before InitForPrint has run, the fallback is slot 1 alone. After it, the
                        // stored value already includes slot 6 as well.
                        return Configuration.GetValueWithDefault<bool>("raw_flags", col_mode[1]);
                    }
                case TraceDataExportBase.DataMode.REGISTER:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                        return Configuration.GetValueWithDefault<bool>("reg_flags", col_mode[1]);
                    }
                case TraceDataExportBase.DataMode.VALUE:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                        return Configuration.GetValueWithDefault<bool>("val_flags", col_mode[1]);
                    }
            }
            return true;
        }

        /// <summary>
        /// Set the option to display or not the Flags / Status icons
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <param name="val">The option , true for display the Flags / Status icons</param>
        public void SetStatusIconsEnable(TraceDataExportBase.DataMode mode, bool val)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    Configuration.Values["raw_flags"] = val;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    Configuration.Values["reg_flags"] = val;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    Configuration.Values["val_flags"] = val;
                    break;
            }
        }

        /// <summary>
        /// Get the option to display or not the address column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <returns>The option , true for display the items</returns>
        public bool GetAddressEnable(TraceDataExportBase.DataMode mode)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                        // The fallback is slot 2, the decoded address column.
                        return Configuration.GetValueWithDefault<bool>("raw_address", col_mode[2]);
                    }
                case TraceDataExportBase.DataMode.REGISTER:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                        return Configuration.GetValueWithDefault<bool>("reg_address", col_mode[2]);
                    }
                case TraceDataExportBase.DataMode.VALUE:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                        return Configuration.GetValueWithDefault<bool>("val_address", col_mode[2]);
                    }
            }
            return true;
        }

        /// <summary>
        /// Set the option to display or not the address column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <param name="val">The option , true for display the items</param>
        public void SetAddressEnable(TraceDataExportBase.DataMode mode, bool val)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    Configuration.Values["raw_address"] = val;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    Configuration.Values["reg_address"] = val;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    Configuration.Values["val_address"] = val;
                    break;
            }
        }

        /// <summary>
        /// Get the option to display or not the message time column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <returns>The option , true for display the items</returns>
        public bool GetMessageTimeEnable(TraceDataExportBase.DataMode mode)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                        // The fallback is slot 3, the message time column.
                        return Configuration.GetValueWithDefault<bool>("raw_msg_time", col_mode[3]);
                    }
                case TraceDataExportBase.DataMode.REGISTER:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                        return Configuration.GetValueWithDefault<bool>("reg_msg_time", col_mode[3]);
                    }
                case TraceDataExportBase.DataMode.VALUE:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                        return Configuration.GetValueWithDefault<bool>("val_msg_time", col_mode[3]);
                    }
            }
            return true;
        }

        /// <summary>
        /// Set the option to display or not the message time column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <param name="val">The option , true for display the items</param>
        public void SetMessageTimeEnable(TraceDataExportBase.DataMode mode, bool val)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    Configuration.Values["raw_msg_time"] = val;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    Configuration.Values["reg_msg_time"] = val;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    Configuration.Values["val_msg_time"] = val;
                    break;
            }
        }

        /// <summary>
        /// Get the option to display or not the absolute time  column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <returns>The option , true for display the items</returns>
        public bool GetAbsoluteTimeEnable(TraceDataExportBase.DataMode mode)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                        // The fallback is slot 4, the absolute time column; its format comes from
                        // AbsTimeMode.
                        return Configuration.GetValueWithDefault<bool>("raw_abs_time", col_mode[4]);
                    }
                case TraceDataExportBase.DataMode.REGISTER:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                        return Configuration.GetValueWithDefault<bool>("reg_abs_time", col_mode[4]);
                    }
                case TraceDataExportBase.DataMode.VALUE:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                        return Configuration.GetValueWithDefault<bool>("val_abs_time", col_mode[4]);
                    }
            }
            return true;
        }

        /// <summary>
        /// Set the option to display or not the absolute time column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <param name="val">The option , true for display the items</param>
        public void SetAbsoluteTimeEnable(TraceDataExportBase.DataMode mode, bool val)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    Configuration.Values["raw_abs_time"] = val;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    Configuration.Values["reg_abs_time"] = val;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    Configuration.Values["val_abs_time"] = val;
                    break;
            }
        }

        /// <summary>
        /// Get the option to display or not the idle time column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <returns>The option , true for display the items</returns>
        public bool GetIdleTimeEnable(TraceDataExportBase.DataMode mode)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                        // The fallback is slot 5, the idle time column.
                        return Configuration.GetValueWithDefault<bool>("raw_idle_time", col_mode[5]);
                    }
                case TraceDataExportBase.DataMode.REGISTER:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                        return Configuration.GetValueWithDefault<bool>("reg_idle_time", col_mode[5]);
                    }
                case TraceDataExportBase.DataMode.VALUE:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                        return Configuration.GetValueWithDefault<bool>("val_idle_time", col_mode[5]);
                    }
            }
            return true;
        }

        /// <summary>
        /// Set the option to display or not the idle time column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <param name="val">The option , true for display the items</param>
        public void SetIdleTimeEnable(TraceDataExportBase.DataMode mode, bool val)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    Configuration.Values["raw_idle_time"] = val;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    Configuration.Values["reg_idle_time"] = val;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    Configuration.Values["val_idle_time"] = val;
                    break;
            }
        }

        /// <summary>
        /// Get the option to display or not the data column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <returns>The option , true for display the items</returns>
        public bool GetDataEnable(TraceDataExportBase.DataMode mode)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.RAW_MODE];
                        // The fallback is slot 8, the data column. Slot 7 is handled by the
                        // mode-specific properties above.
                        return Configuration.GetValueWithDefault<bool>("raw_data", col_mode[8]);
                    }
                case TraceDataExportBase.DataMode.REGISTER:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.REGISTER_MODE];
                        return Configuration.GetValueWithDefault<bool>("reg_data", col_mode[8]);
                    }
                case TraceDataExportBase.DataMode.VALUE:
                    {
                        bool[] col_mode = ColumnModeSettings[MessageViewerControl.DISPLAY_MODE.VALUE_MODE];
                        return Configuration.GetValueWithDefault<bool>("val_data", col_mode[8]);
                    }
            }
            return true;
        }

        /// <summary>
        /// Set the option to display or not the data column
        /// </summary>
        /// <param name="mode">The current data display mode</param>
        /// <param name="val">The option , true for display the items</param>
        public void SetDataEnable(TraceDataExportBase.DataMode mode, bool val)
        {
            switch (mode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    Configuration.Values["raw_data"] = val;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    Configuration.Values["reg_data"] = val;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    Configuration.Values["val_data"] = val;
                    break;
            }
        }
    }
}
