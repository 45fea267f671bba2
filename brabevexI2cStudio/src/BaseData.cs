/*
 * Splits a module data image, whose field runs reach up to byte 255, into named, scaled and
 * range-limited fields for display and editing. The constructor hands the register array to the
 * base class. InitData then opens six headed groups with Add and fills each with AddSubField
 * calls, so the call order sets both group membership and field order. A few field objects are
 * reused block after block: each block reassigns the properties it names and leaves the rest as
 * the block before left them. Most fields are tied to a byte and a bit range through DefineBits,
 * and their option texts and limits are keyed by the raw codes of those bits.
 */
using System;
using System.Collections;

namespace brabevex.I2cStudio {
    /// <summary>
    /// This policy defines the base settings field.
    /// </summary>
    public class BaseData : SubFieldGroups {
        /// <summary>
        /// Passes the register array to the base constructor, then sets the caption. C# runs the
        /// base constructor before this body, so TypeName is assigned after everything the base
        /// constructor does has finished.
        /// </summary>
        public BaseData(int[] nRegValues) : base(nRegValues) {
            TypeName = "Base Data";
        }

        /// <summary>
        /// Overrides the base class hook that fills the field list. Every field object is created
        /// once at the top and handed the same m_nRegValues array, and the blocks below rename,
        /// reconfigure and re-add a small set of instances rather than creating one object per
        /// field. The manufacturer, date, tRC, tRFC and temperature-rise objects are each added
        /// once, and no DefineBits call is made on them here, so any byte mapping they have is set
        /// inside their own types.
        /// </summary>
        protected override void InitData() {
            SubField sField = new SubField(m_nRegValues);
            SubFieldSplit curSplitField = new SubFieldSplit(m_nRegValues);
            SubFieldTrfc curTrfcField = new SubFieldTrfc(m_nRegValues);
            SubFieldTrc curTrcField = new SubFieldTrc(m_nRegValues);
            SubFieldTempRise SubFieldTempRise = new SubFieldTempRise(m_nRegValues);
            // One list shared by every split field in the timing group. Each split block clears
            // and refills it before its DefineBits call, so the table a field receives is the one
            // built directly above it.
            ArrayList oMtbs = new ArrayList();
            SubFieldCheckSum curCksField = new SubFieldCheckSum(m_nRegValues);
            // Loop counter shared by all table-building loops below; each loop resets it to 0 in
            // its header.
            int ii;
            SubFieldManufacturer curManuf = new SubFieldManufacturer(m_nRegValues);
            SubFieldDateBcd curDate = new SubFieldDateBcd(m_nRegValues);

            // General
            base.Add("General", "Bytes und Revision Data");

            // The utilized-bytes and total-bytes objects get no DefineBits call here, so the byte
            // each one covers is not set in this method; this block sets only their three texts,
            // and the next one adds the combo-box display for total bytes.
            sField = new SubFieldUtilizedBytes(m_nRegValues);
            sField.Name = "Number Bytes";
            sField.DescriptionShort = "Number of Bytes (Utilized by Manufacturer)";
            sField.Description = "This field specifies the total number of bytes used by the module manufacturer (SPD data/optional specific supplier).";
            base.AddSubField(sField);

            sField = new SubFieldTotalBytes(m_nRegValues);
            sField.Name = "Total Bytes";
            sField.DescriptionShort = "Total Number of Bytes (Serial Memory)";
            sField.Description = "This field specifies the total number of bytes of the serial memory device.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            base.AddSubField(sField);

            // A fresh plain SubField is created here, and it is the last one: every later block
            // that uses sField down to the end of the method reconfigures and re-adds this same
            // object.
            sField = new SubField(m_nRegValues);
            sField.Name = "SPD Revision";
            sField.Description = "This field specifies SPD Revision.";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            // Whole byte 62. The option keys 16 and 17 are 0x10 and 0x11, so the texts read the
            // upper nibble as the major and the lower nibble as the minor revision number; key 0
            // stands for revision 0.0.
            sField.DefineBits(62, 0, 8); // Byte 62: SPD Revision
            sField.DisplayDefTextOnly = true;
            sField.SetListBoxText(0, "Rev 0.0");
            sField.SetListBoxText(16, "Rev 1.0");
            sField.SetListBoxText(17, "Rev 1.1");
            base.AddSubField(sField);
  
            // Manufacturer Data
            base.Add("Manufacturer Data", "Manufacturer Data");
            // First field after the Manufacturer Data heading. Only the three texts are set; no
            // bit range is defined for this object in this method.
            curManuf.Name = "Manufacturer";
            curManuf.DescriptionShort = "Module Manufacturer";
            curManuf.Description = "This field specifies the module manufacturer.";
            base.AddSubField(curManuf);

            // From this block on, sField is the SPD Revision object renamed and re-added. Each
            // block changes only the properties it names, so a block copied elsewhere still
            // depends on what the block before it set. Here the whole of byte 72 is mapped.
            sField.Name = "Manuf. Location  ";
            sField.DescriptionShort = "Module Manufacturer Location";
            sField.Description = "This field specifies an unique identifier that defines the manufacturing location.";
            sField.DefineBits(72, 0, 8); // Byte 72
            base.AddSubField(sField);

            // DefineBits gives the start byte and FieldLen the run length: byte 73 plus 18 bytes
            // covers 73 through 90. eDataFldAsc shows the run as text, while MultValue 1 and an
            // empty Unit give the raw bytes neutral scaling and no unit label.
            sField.Name = "Part Number";
            sField.DescriptionShort = "Module Part Number";
            sField.DisplayType = SubField.enmDisplayType.eDataFldAsc;
            sField.MultValue = 1;
            sField.Unit = "";
            sField.DefineBits(73, 0, 8); // byte 73-90
            sField.FieldLen = 18;
            sField.Description = "This field specifies the part number of the memory module (ASCII format)";
            base.AddSubField(sField);

            // Two bytes starting at 91 end at 92, shown in hex. The next explicit run starts at
            // 95, so bytes 93 and 94 lie outside every run defined by DefineBits in this method.
            sField.Name = "Revision Code";
            sField.DescriptionShort = "Module Revision Code";
            sField.DisplayType = SubField.enmDisplayType.eDataFldHex;
            sField.MultValue = 1;
            sField.Unit = "";
            sField.DefineBits(91, 0, 8); // byte 91-92
            sField.FieldLen = 2;
            sField.Description = "This field specifies the module revision code.";
            base.AddSubField(sField);

            // Only the texts are set for the date object; no DefineBits, display type or scaling
            // is assigned to it here.
            curDate.Name = "Manufacturing Date";
            curDate.DescriptionShort = "Module Manufacturing Date";
            curDate.Description = "The field specifies the module manufacturing date (format WW/YYYY).";
            base.AddSubField(curDate);

            // Byte 95 plus a length of 4 covers 95 through 98, the four bytes named in the
            // trailing comment.
            sField.Name = "Serial Number";
            sField.DescriptionShort = "Module Serial Number";
            sField.DisplayType = SubField.enmDisplayType.eDataFldHex;
            sField.MultValue = 1;
            sField.Unit = "";
            sField.DefineBits(95, 0, 8); // Byte 95-98
            sField.FieldLen = 4;
            sField.Description = "This field specifies the unique serial number for the module.";
            base.AddSubField(sField);

            // Byte 99 plus 29 bytes covers 99 through 127, ending just before the customer area
            // that starts at 128.
            sField.Name = "Manufacturer Data";
            sField.DescriptionShort = "Manufacturer's Specific Data";
            sField.DisplayType = SubField.enmDisplayType.eDataFldHex;
            sField.MultValue = 1;
            sField.Unit = "";
            sField.DefineBits(99, 0, 8); // Byte 99-127
            sField.FieldLen = 29;
            sField.Description = "These fields specify additional information.";
            base.AddSubField(sField);

            // Byte 128 plus 128 bytes covers 128 through 255. Between byte 73 and here the
            // explicit runs leave only bytes 93 and 94 unmapped.
            sField.Name = "Customer Data";
            sField.DescriptionShort = "Open for Customer Use";
            sField.DisplayType = SubField.enmDisplayType.eDataFldHex;
            sField.MultValue = 1;
            sField.Unit = "";
            sField.DefineBits(128, 0, 8); // Byte 128-255
            sField.FieldLen = 128;
            sField.Description = "These fields are open for customer use.";
            base.AddSubField(sField);

            // Module Data
            base.Add("Elementary Module Data", "Elementary Module Data");
            // First field after the Elementary Module Data heading. The low four bits of byte 3
            // give codes 0–15, and the limits 1 and 15 exclude code 0 while reaching the top code
            // of a four-bit field.
            sField.Name = "Number of Rows";
            sField.DescriptionShort = "Number of Row Addresses";
            sField.Description = "This field specifies the number of row addresses (row addressing). ";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.DefineBits(3, 0, 4); // Byte 3
            sField.MinValue = 1;
            sField.MaxValue = 15;
            base.AddSubField(sField);

            // Same four-bit layout and limits as the row count, on byte 4.
            sField.Name = "Number of Columns";
            sField.DescriptionShort = "Number of Column Addresses";
            sField.Description = "This field specifies the number of column addresses (column addressing).";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.DefineBits(4, 0, 4); // Byte 4
            sField.MinValue = 1;
            sField.MaxValue = 15;
            base.AddSubField(sField);

            // Bits 0–2 of byte 5 give codes 0–7. OffsetVal 1 shifts the shown count one above the
            // code, so code 1 stands for two ranks and code 7 for eight. The temperature fields
            // below show the offset being added: 85 + 2 × 15 = 115 matches the text given for code
            // 15.
            sField.Name = "Attrib: Ranks";
            sField.DescriptionShort = "Module Attribute: Number of Ranks";
            sField.Description = "This field specifies the number of ranks (DRAMs that are connected to the same physical CS).";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.DefineBits(5, 0, 3); // Byte 5
            sField.OffsetVal = 1;
            base.AddSubField(sField);

            // Byte 5 is shared by four fields whose (first bit, bit count) pairs are (0,3), (3,1),
            // (4,1) and (5,3). They tile bits 0–7 without overlap, and that fits how the
            // three-argument DefineBits calls in this method read. Widening one of them means
            // moving its neighbours.
            sField.Name = "Attrib: Card on Card";
            sField.DescriptionShort = "Module Attribute: Card on Card";
            sField.Description = "This field specifies the card on card option.";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(5, 3, 1); // Byte 5
            sField.SetListBoxText(0, "No");            
            sField.SetListBoxText(1, "Yes");
            base.AddSubField(sField);

            // Bit 4 of byte 5; a one-bit field has exactly the two codes named by the texts.
            sField.Name = "Attrib: Packages";
            sField.DescriptionShort = "Module Attributes: DRAM Packages";
            sField.Description = "This field specifies the DRAM Packages option.";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(5, 4, 1); // Byte 5
            sField.SetListBoxText(0, "Planar");
            sField.SetListBoxText(1, "Stack");
            base.AddSubField(sField);

            // Bits 5–7 of byte 5 allow codes 0–7, but MaxValue 5 stops input at the last code that
            // has a text.
            sField.Name = "Attrib: Module Height";
            sField.DescriptionShort = "Module Attributes: Module Height";
            sField.Description = "This field specifies the module height.";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.Unit = "mm";
            sField.DefineBits(5, 5, 3); // Byte 5
            sField.SetListBoxText(0, "<25.4");
            sField.SetListBoxText(1, "25.4 ");
            sField.SetListBoxText(2, ">25.4 / <30");
            sField.SetListBoxText(3, "30.0");
            sField.SetListBoxText(4, "30.5");
            sField.SetListBoxText(5, ">30.5");
            sField.MaxValue = 5;
            base.AddSubField(sField);

            // Byte 20, bits 0–5. Each option key is a single bit (1, 2, 4, 8, 16, 32), so the six
            // keys fill the six bits one for one. Key 0 gets an empty text for an all-clear value,
            // and combined codes such as 3 have no text of their own.
            sField.Name = "DIMM";
            sField.DescriptionShort = "DIMM Type Information";
            sField.Description = "This field specifies the DIMM type information.";
            sField.DisplayType = SubField.enmDisplayType.eListBox;
            sField.DefineBits(20, 0, 6); // Byte 20
            sField.SetListBoxText(0, "");
            sField.SetListBoxText(1, "Regular RDIMM (133.35 mm)");
            sField.SetListBoxText(2, "Regular UDIMM (133.35 mm)");
            sField.SetListBoxText(4, "SO-DIMM (67.6 mm)");
            sField.SetListBoxText(8, "Micro-DIMM (45.5 mm)");
            sField.SetListBoxText(16, "Mini-RDIMM (82.0 mm)");
            sField.SetListBoxText(32, "Mini-UDIMM (82.0 mm)");
            base.AddSubField(sField);

            // Whole byte 6 holds the width as a plain number; MinValue 1 rejects a width of 0.
            sField.Name = "Module Data Width";
            sField.DescriptionShort = "Module Data Width";
            sField.Description = "This field specifies the data width of the module.";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.DefineBits(6, 0, 8); // Byte 6
            sField.MinValue = 1;
            base.AddSubField(sField);

            // Whole byte 8 could hold codes up to 255, but MaxValue 5 restricts input to the six
            // codes 0–5 that carry texts.
            sField.Name = "Voltage Level";
            sField.DescriptionShort = "Voltage Interface Level (this assembly)";
            sField.Description = "This field specifies the voltage interface of this module.";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(8, 0, 8); // Byte 8
            sField.SetListBoxText(0, "TTL/5 V tolerant");
            sField.SetListBoxText(1, "LVTTL (not 5 V tolerant)");
            sField.SetListBoxText(2, "HSTL 1.5 V");
            sField.SetListBoxText(3, "SSTL 3.3 V");
            sField.SetListBoxText(4, "SSTL 2.5 V");
            sField.SetListBoxText(5, "SSTL 1.8 V");
            sField.MaxValue = 5;
            base.AddSubField(sField);

            // Bits 0–2 of byte 11, with keys 1, 2 and 4 each naming one scheme's bit. Key 0 means
            // none is set, and codes that combine bits, such as 3 or 6, have no text.
            sField.Name = "DIMM Config. Type";
            sField.DescriptionShort = "DIMM Configuration Type";
            sField.Description = "This field specifies the error detection/correction schemes on the buses (data address and command).";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eListBox;
            sField.DefineBits(11, 0, 3); // Byte 11
            sField.SetListBoxText(0, "Not supported");
            sField.SetListBoxText(1, "Supported: Data Parity");
            sField.SetListBoxText(2, "Supported: Data ECC");
            sField.SetListBoxText(4, "Supported: Address/Command Parity");
            base.AddSubField(sField);

            // Whole byte 8-style layout on byte 12, capped at the six texted codes by MaxValue 5.
            // The times in the texts follow from the 15.625 µs base: × 0.25 = 3.906 (shown 3.9), ×
            // 0.5 = 7.8125 (7.8), × 2 = 31.25 (31.3), × 4 = 62.5, × 8 = 125.
            sField.Name = "Refresh";
            sField.DescriptionShort = "Refresh Rate/Type";
            sField.Description = "This field specifies the refresh rate of the module.";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(12, 0, 8); // Byte 12
            sField.SetListBoxText(0, "Normal (15.625 µs)");
            sField.SetListBoxText(1, "Reduced (.25x)...3.9 µs");
            sField.SetListBoxText(2, "Reduced (.5x)...7.8 µs");
            sField.SetListBoxText(3, "Extended (2x)...31.3 µs");
            sField.SetListBoxText(4, "Extended (4x)...62.5 µs");
            sField.SetListBoxText(5, "Extended (8x)...125 µs)");
            sField.MaxValue = 5;
            base.AddSubField(sField);

            // Whole byte 13 read as a width in bits; MinValue 1 rejects code 0.
            sField.Name = "Data Width";
            sField.DescriptionShort = "Primary SDRAM Width";
            sField.Description = "This field specifies the primary data SDRAM width (used for data).";
            sField.DefineBits(13, 0, 8); // Byte 13
            sField.MinValue = 1;
            sField.Unit = "Bit";
            base.AddSubField(sField);

            // Whole byte 14, the same layout, limit and unit as the primary width above.
            sField.Name = "Error Check Width";
            sField.DescriptionShort = "Error Checking SDRAM Width";
            sField.Description = "This field specifies the error checking width (only if the first byte does not contain these bits).";
            sField.DefineBits(14, 0, 8); // Byte 14
            sField.MinValue = 1;
            sField.Unit = "Bit";
            base.AddSubField(sField);

            // Low four bits of byte 16. Keys 4 and 8 are bits 2 and 3, one per supported burst
            // length, and key 0 covers an empty field.
            sField.Name = "Burst Lengths Supported";
            sField.DescriptionShort = "SDRAM Device Attributes: Burst Lengths Supported";
            sField.Description = "This field specifies the supported burst length of the module's devices.";
            sField.DisplayType = SubField.enmDisplayType.eListBox;
            sField.DefineBits(16, 0, 4); // Byte 16
            sField.SetListBoxText(0, "Not supported");
            sField.SetListBoxText(4, "Burst Length=4");
            sField.SetListBoxText(8, "Burst Length=8");
            base.AddSubField(sField);

            // Whole byte 17 read as a bank count; MinValue 1 rejects a count of 0.
            sField.Name = "Number of Banks";
            sField.DescriptionShort = "SDRAM Device Attributes: Number of Banks on SDRAM Device";
            sField.Description = "This field specifies the number of banks on each installed SDRAM.";
            sField.DefineBits(17, 0, 8); // Byte 17
            sField.MinValue = 1;
            base.AddSubField(sField);

            // Each key is one bit of byte 31. The five low bits map to 1–16 GB and the three high
            // bits to 128–512 MB, so the order of sizes does not follow the order of the keys.
            // DisplayDefTextOnly is set as for the SPD revision.
            sField.Name = "Rank Density";
            sField.DescriptionShort = "Module Rank Density";
            sField.Description = "These options specify the physical rank's density (each rank on the DIMM).";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(31, 0, 8); // Byte 31
            sField.MinValue = 1;
            sField.SetListBoxText(1, "1 GB");
            sField.SetListBoxText(2, "2 GB");
            sField.SetListBoxText(4, "4 GB");
            sField.SetListBoxText(8, "8 GB");
            sField.SetListBoxText(16, "16 GB");
            sField.SetListBoxText(32, "128 MB");
            sField.SetListBoxText(64, "256 MB");
            sField.SetListBoxText(128, "512 MB");
            sField.DisplayDefTextOnly = true;
            sField.MinValue = 1;
            base.AddSubField(sField);

            // Module;Device Attributes
            base.Add("Module/Device Attribute", "Module- and Device Attributes");
            // First field after the Module/Device Attribute heading. Bits 0–1 of byte 21 give
            // codes 0–3, and with OffsetVal 1 the shown count runs from 1 to 4.
            sField.Name = "Numb Active Reg.";
            sField.DescriptionShort = "SDRAM Modules Attributes: Number Active Reg. on the DIMM";
            sField.Description = "This field specifies the number of active registers on the DIMM";
            sField.ValueType = SubField.enmValueType.eInteger;
            sField.OffsetVal = 1;
            sField.DefineBits(21, 0, 2); // Byte 21
            base.AddSubField(sField);

            // Bits 2–3 of byte 21 allow codes 0–3; MaxValue 2 accepts codes 0, 1 and 2. Across
            // this byte the fields map bits 0–1, 2–3, 4 and 6, so bits 5 and 7 belong to no field
            // here.
            sField.Name = "Number PLLs";
            sField.DescriptionShort = "SDRAM Modules Attributes: Number of PLLs on the DIMM";
            sField.Description = "This field specifes the number of PLLs on the DIMM.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(21, 2, 2); // Byte 21
            sField.MaxValue = 2;
            base.AddSubField(sField);

            // Bit 4 of byte 21 as a two-state combo box.
            sField.Name = "FET Switch";
            sField.DescriptionShort = "SDRAM Modules Attributes: External FET Switch";
            sField.Description = "This field specifies the status of the external FET switch.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(21, 4, 1); // Byte 21
            sField.SetListBoxText(0, "Disabled");
            sField.SetListBoxText(1, "Enabled");
            base.AddSubField(sField);

            // Bit 6 of byte 21 as a two-state combo box.
            sField.Name = "Analysis Probe    ";
            sField.DescriptionShort = "SDRAM Modules Attributes: Analysis Probe";
            sField.Description = "This field specifies the status of analysis probe.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(21, 6, 1); // Byte 21
            sField.SetListBoxText(0, "Not Installed");
            sField.SetListBoxText(1, "Installed");
            base.AddSubField(sField);

            // Bit 0 of byte 22 as a two-state combo box.
            sField.Name = "Supports Weak Driver";
            sField.DescriptionShort = "SDRAM Device Attributes: Weak Driver";
            sField.Description = "This field specifies the status of the weak driver.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(22, 0, 1); // Byte 22
            sField.SetListBoxText(0, "Not Supported");
            sField.SetListBoxText(1, "Supported");
            base.AddSubField(sField);

            // Timing Data
            base.Add("Timing", "Timing Data");
            // First field after the Timing heading. The five-argument DefineBits names byte 9
            // twice: bits 4–7 as one four-bit part and bits 0–3 as another, followed by the table
            // built below. That table holds only fractions below 1, which fits the low nibble
            // selecting the part after the point of a time in ns.
            curSplitField.Name = "SDRAM Cycle Time  ";
            curSplitField.DescriptionShort = "SDRAM Cycle Time (tCYC)";
            curSplitField.Description = "This field specifies the minimum cycle time at the highest CAS latency for the SDRAM module.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.Unit = "ns";
            // Clear empties the list left by any earlier use, so the loop rebuilds it from index
            // 0. Without it, new entries would be appended after the old ones and the table would
            // grow with every split field.
            oMtbs.Clear();
            // Builds 0.0, 0.1, … 0.9 at indexes 0–9; index 7 gives 7 / 10d = 0.7. The cast makes
            // this a double division, whereas integer ii / 10 would be 0 for every ii below 10.
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));

            // Entries 10–13 add 0.25, 0.33, 0.66 and 0.75, making 14 entries for a four-bit part
            // whose codes run 0–15, so codes 14 and 15 have no entry in this list.
            oMtbs.Add(0.25d);
            oMtbs.Add(0.33d);
            oMtbs.Add(0.66d);
            oMtbs.Add(0.75d);
            // Byte 9 
            curSplitField.DefineBits(9, 4, 4, 0, 4, oMtbs);
            base.AddSubField(curSplitField);

            // Unlike the cycle-time block, this one sets MultValue 0.1 and builds only the ten
            // tenths 0.0–0.9, so low-nibble codes 10–15 have no table entry. It maps both nibbles
            // of byte 10.
            curSplitField.Name = "SDRAM Access  ";
            curSplitField.DescriptionShort = "SDRAM Access from Clock (tAC)";
            curSplitField.Description = "This field specifies the SDRAM module's maximum clock to data out.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.DisplayType = SubField.enmDisplayType.eField;
            curSplitField.MultValue = 0.1d;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));
            // Byte 10 
            curSplitField.DefineBits(10, 4, 4, 0, 4, oMtbs);
            base.AddSubField(curSplitField);

            // Bits 2–5 of byte 18 (first bit 2, width 4). Keys 1, 2, 4 and 8 are one bit each
            // inside that four-bit field, one per latency, and key 0 means no latency bit is set.
            sField.Name = "CAS Latency";
            sField.DescriptionShort = "SDRAM Device Attributes: CAS Latency";
            sField.Description = "This field specifies the acceptable CAS latencies.";
            sField.DisplayType = SubField.enmDisplayType.eListBox;
            sField.DefineBits(18, 2, 4); // Byte 18
            sField.SetListBoxText(0, "No clocks");
            sField.SetListBoxText(1, "2 clocks");
            sField.SetListBoxText(2, "3 clocks");
            sField.SetListBoxText(4, "4 clocks");
            sField.SetListBoxText(8, "5 clocks");
            base.AddSubField(sField);

            // MultValue goes back to 1 after the 0.1 left by the tAC block, and the same 14-entry
            // table as for byte 9 is rebuilt for byte 23.
            curSplitField.Name = "Clock Cycle Time";
            curSplitField.DescriptionShort = "Minimum Clock Cycle Time";
            curSplitField.Description = "This field specifies the 'Minimum Clock Cycle Time' at reduced CAS Latency, X-1. ";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.DisplayType = SubField.enmDisplayType.eField;
            curSplitField.MultValue = 1;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));

            oMtbs.Add(0.25d);
            oMtbs.Add(0.33d);
            oMtbs.Add(0.66d);
            oMtbs.Add(0.75d);
            // Byte 23
            curSplitField.DefineBits(23, 4, 4, 0, 4, oMtbs);
            base.AddSubField(curSplitField);

            // Same tenths table and 0.1 multiplier as the byte 10 access time, applied to byte 24.
            // MaxValue 0.99 caps the value below 1 ns and is assigned after DefineBits.
            curSplitField.Name = "Max. Access Time (X-1)";
            curSplitField.DescriptionShort = "Maximum Data Access Time (tAC) at CL X-1";
            curSplitField.Description = "This field specifies the 'Maximum Data Access Time' from clock at CAS latency X-1.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.DisplayType = SubField.enmDisplayType.eField;
            curSplitField.MultValue = 0.1d;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));
            // Byte 24
            curSplitField.DefineBits(24, 4, 4, 0, 4, oMtbs);
            curSplitField.MaxValue = 0.99d;
            base.AddSubField(curSplitField);

            // Byte 25 uses the cycle-time layout again, with MultValue 1 and the 14-entry table,
            // for CAS latency X-2.
            curSplitField.Name = "Min. Cycle Time  ";
            curSplitField.DescriptionShort = "Minimum Clock Cycle Time";
            curSplitField.Description = "This field specifies the 'Minimum Clock Cycle Time' at CAS latency X-2.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.MultValue = 1;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));

            oMtbs.Add(0.25d);
            oMtbs.Add(0.33d);
            oMtbs.Add(0.66d);
            oMtbs.Add(0.75d);
            // byte 25
            curSplitField.DefineBits(25, 4, 4, 0, 4, oMtbs);
            base.AddSubField(curSplitField);

            // Byte 26 mirrors byte 24: multiplier 0.1, tenths table and a 0.99 cap, here at CAS
            // latency X-2.
            curSplitField.Name = "Max. Access Time (X-2)";
            curSplitField.DescriptionShort = "Maximum Data Access Time (tAC) at CL X-2";
            curSplitField.Description = "This field specifies the 'Maximum Data Access Time' from clock at CAS latency X-2.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.MultValue = 0.1d;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));
            // Byte 26
            curSplitField.DefineBits(26, 4, 4, 0, 4, oMtbs);
            curSplitField.MaxValue = 0.99d;
            base.AddSubField(curSplitField);

            // DefineBits(27, 2, 6, 0, 2, …) splits byte 27 into bits 2–7, a six-bit part with
            // codes 0–63, and bits 0–1, a two-bit part with codes 0–3.
            curSplitField.Name = "Min. Row Prech. Time";
            curSplitField.DescriptionShort = "Minimum Row Precharge Time (tRP)";
            curSplitField.Description = "This field specifies 'Minimum Row Precharge Time'.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            // Builds exactly four entries, one per two-bit code: (double)(ii * 25) / 100 gives 0,
            // 0.25, 0.5 and 0.75; for ii = 3 it is 75.0 / 100 = 0.75. Casting the product before
            // the division by the int literal keeps the division in double.
            for (ii = 0; ii < 4; ii++)
                oMtbs.Add((double)(ii * 25) / 100);
            // Byte 27
            curSplitField.DefineBits(27, 2, 6, 0, 2, oMtbs);
            base.AddSubField(curSplitField);

            // Byte 28 uses the six-bit/two-bit layout and quarter table of byte 27.
            curSplitField.Name = "Min. Row Delay  ";
            curSplitField.DescriptionShort = "Minimum Row Active to Row Active Delay (tRRD)";
            curSplitField.Description = "This field specifies the minimum required delay (between two row activations).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 4; ii++)
                oMtbs.Add((double)(ii * 25) / 100);
            // Byte 28
            curSplitField.DefineBits(28, 2, 6, 0, 2, oMtbs);
            base.AddSubField(curSplitField);

            // Byte 29 uses the same six-bit/two-bit layout and quarter table.
            curSplitField.Name = "Min. RAS/CAS Delay  ";
            curSplitField.DescriptionShort = "Minimum RAS to CAS Delay (tRCD)";
            curSplitField.Description = "This field specifies the minimum required delay of the same bank (between assertions of RAS/CAS).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.DisplayType = SubField.enmDisplayType.eField;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 4; ii++)
                oMtbs.Add((double)(ii * 25) / 100);
            // Byte 29
            curSplitField.DefineBits(29, 2, 6, 0, 2, oMtbs);
            base.AddSubField(curSplitField);

            sField.Name = "Min. Active/Prech. Time";
            sField.DescriptionShort = "Minimum Active to Precharge Time (tRAS)";
            sField.Description = "This field specifies the minimum active/precharge time.";
            sField.Unit = "ns";
            sField.DisplayType = SubField.enmDisplayType.eField;
            // The plain object still carries the other settings of the CAS latency block, including
            // the option texts for 0 to 8, unless DefineBits resets them.
            sField.DefineBits(30, 0, 8); // Byte 30
            // Byte 30 is read as a whole number of ns, and MinValue 1 rejects code 0.
            sField.MinValue = 1;
            base.AddSubField(sField);

            // Byte 32
            curSplitField.Name = "Addr. Setup Time";
            // Byte 32 is split into nibbles like the access-time fields, with multiplier 0.1 and
            // the tenths table. Its cap of 1.29 is higher than the 0.99 used for bytes 24, 26, 34
            // and 35, so this value may go past 1 ns.
            curSplitField.DescriptionShort = "Address and Command Setup Time before Clock (tIS)";
            curSplitField.Description = "This field specifies the input setup time (before clock's rising edge).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.DisplayType = SubField.enmDisplayType.eField;
            curSplitField.MultValue = 0.1d;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));
            curSplitField.DefineBits(32, 4, 4, 0, 4, oMtbs);
            curSplitField.MaxValue = 1.29d;
            base.AddSubField(curSplitField);

            // Byte 33 follows byte 32 exactly, including the 1.29 cap.
            curSplitField.Name = "Addr. Hold Time  ";
            curSplitField.DescriptionShort = "Address and Command Hold Time after Clock (tIH)";
            curSplitField.Description = "This field specifies the input hold time (after the clock's rising edge).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.MultValue = 0.1d;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));
            curSplitField.DefineBits(33, 4, 4, 0, 4, oMtbs);
            curSplitField.MaxValue = 1.29d;
            base.AddSubField(curSplitField);

            // Byte 34 uses the access-time pattern again: tenths table, multiplier 0.1, cap 0.99.
            curSplitField.Name = "Input Setup Time";
            curSplitField.DescriptionShort = "Data Input Setup Time before Strobe (tDS)";
            curSplitField.Description = "This field specifies the input setup time (before the strobe's rising edge).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.MultValue = 0.1d;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));
            // Byte 34
            curSplitField.DefineBits(34, 4, 4, 0, 4, oMtbs);
            curSplitField.MaxValue = 0.99d;
            base.AddSubField(curSplitField);

            // Byte 35 is identical in layout and limits to byte 34.
            curSplitField.Name = "Input Hold Time  ";
            curSplitField.DescriptionShort = "Data Input Hold Time after Strobe (tDH)";
            curSplitField.Description = "This field specifies the input hold time (after the strobe's rising edge).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.MultValue = 0.1d;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add(((double)ii / 10d));
            // Byte 35
            curSplitField.DefineBits(35, 4, 4, 0, 4, oMtbs);
            curSplitField.MaxValue = 0.99d;
            base.AddSubField(curSplitField);

            // Byte 36 returns to the six-bit/two-bit split with the quarter table used for bytes
            // 27–29.
            curSplitField.Name = "Write Recovery Time  ";
            curSplitField.DescriptionShort = "Write Recovery Time (tWR)";
            curSplitField.Description = "This field specifies the write recovery time.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 4; ii++)
                oMtbs.Add((double)(ii * 25) / 100);
            curSplitField.DefineBits(36, 2, 6, 0, 2, oMtbs);
            base.AddSubField(curSplitField);

            // Byte 37 uses the same quarter split, with MultValue set to 1.
            curSplitField.Name = "Write/Read Delay";
            curSplitField.DescriptionShort = "Internal Write to Read Command Delay (tWTR)";
            curSplitField.Description = "This field specifies the internal command delay (write to read).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.MultValue = 1;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 4; ii++)
                oMtbs.Add((double)(ii * 25) / 100);
            curSplitField.DefineBits(37, 2, 6, 0, 2, oMtbs);
            base.AddSubField(curSplitField);

            // Byte 38 uses the same quarter split and MultValue 1 as byte 37.
            curSplitField.Name = "Read/Precharge Delay";
            curSplitField.DescriptionShort = "Internal Read to Precharge Command Delay (tRTP)";
            curSplitField.Description = "This field specifies internal command delay (read to precharge).";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.MultValue = 1;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 4; ii++)
                oMtbs.Add((double)(ii * 25) / 100);
            curSplitField.DefineBits(38, 2, 6, 0, 2, oMtbs);
            base.AddSubField(curSplitField);

            // Whole byte 39 mapped as a single field.
            sField.Name = "Memory Analysis Probe";
            sField.DescriptionShort = "Memory Analysis Probe Characteristics";
            sField.Description = "This field is used for functional/parametric characteristics.";
            sField.DefineBits(39, 0, 8); // Byte 39
            base.AddSubField(sField);

            // The tRC object is added with texts and a float value type only; no DefineBits call
            // is made for it here.
            curTrcField.Name = "Min. Activate/Refr. Time";
            curTrcField.DescriptionShort = "SDRAM Min. Activate to Activate/Refresh Time (tRC)";
            curTrcField.Description = "This field specifies the refresh time or the minimum active to active time.";
            curTrcField.ValueType = SubField.enmValueType.eFloat;
            base.AddSubField(curTrcField);

            // The tRFC object is set up the same way as tRC: texts and value type only, with no
            // DefineBits call.
            curTrfcField.Name = "Min. Refr./Activate";
            curTrfcField.DescriptionShort = "SDRAM Min. Refresh to Activate Period (tRFC)";
            curTrfcField.Description = "This field specifies the minimum refresh to activate/refresh command period.";
            curTrfcField.ValueType = SubField.enmValueType.eFloat;
            base.AddSubField(curTrfcField);

            // Byte 43 returns to the nibble split with the 14-entry table of byte 9. The division
            // by the int literal 10 still happens in double because ii is cast first, so index 3
            // gives 0.3 as in the other tables.
            curSplitField.Name = "Max. Cycle Time";
            curSplitField.DescriptionShort = "SDRAM Device Maximum Device Cycle Time (tCK max)";
            curSplitField.Description = "This field specifies the maximum device cycle time at any CAS latency.";
            curSplitField.ValueType = SubField.enmValueType.eFloat;
            curSplitField.Unit = "ns";
            oMtbs.Clear();
            for (ii = 0; ii < 10; ii++)
                oMtbs.Add((double)ii / 10);

            oMtbs.Add(0.25d);
            oMtbs.Add(0.33d);
            oMtbs.Add(0.66d);
            oMtbs.Add(0.75d);
            // byte 43
            curSplitField.DefineBits(43, 4, 4, 0, 4, oMtbs);
            base.AddSubField(curSplitField);

            // Byte 44
            sField.Name = "DQS-DQ Skew";
            // Whole byte 44 at 0.01 ns per code, following the code-times-step reading that the
            // temperature texts below bear out: code 35 reads 0.35 ns and code 255 reads 2.55 ns.
            // MinValue 0.01 is one step, so code 0 falls below it.
            sField.DescriptionShort = "SDRAM Skew for DQS/DQ Signals (tDQSQ max)";
            sField.Description = "This field specifies for each device the maximum skew between DQS and all DQ signals.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.MultValue = 0.01d;
            sField.Unit = "ns";
            sField.DefineBits(44, 0, 8);
            sField.MinValue = 0.01d;
            base.AddSubField(sField);

            // Byte 45
            sField.Name = "Hold Skew Factor";
            // Byte 45 follows byte 44 exactly: 0.01 ns per code, with one step as the minimum.
            sField.DescriptionShort = "SDRAM Device Read Data Hold Skew Factor (tQHS)";
            sField.Description = "This field specifies the maximum skew.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.MultValue = 0.01d;
            sField.Unit = "ns";
            sField.DefineBits(45, 0, 8);
            sField.MinValue = 0.01d;
            base.AddSubField(sField);

            sField.Name = "PLL Relock Timer";
            sField.DescriptionShort = "PLL Relock Time";
            sField.Description = "This field specifies the relock time of PLLs on the clock inputs.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.Unit = "µs";
            // MultValue is set back to 1 after the 0.01 left by the skew fields above.
            sField.MultValue = 1;
            sField.DefineBits(46, 0, 8); // Byte 46
            // With a step of 1, MinValue 1 means code 1 (1 µs) is the smallest accepted value for
            // byte 46.
            sField.MinValue = 1;
            base.AddSubField(sField);

            // Temparatur
            base.Add("Temparatur", "Temparatur");

            // First field after the Temparatur heading. The upper nibble of byte 47 has step 2 and
            // offset 85: code 5 reads 85 + 5 × 2 = 95, and the top code 15 reads 85 + 30 = 115,
            // the number in the text for key 15.
            sField.Name = "Delta Temp. DRAM/Case";
            sField.DescriptionShort = "Delta DRAM case temp./Max. case temp.";
            sField.Description = "This field describes the DRAM case temperature difference between maximum case temperature and the baseline maximum case temperature of 85 degree C.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 2;
            sField.Unit = "°C";
            sField.DefineBits(47, 4, 4); // Byte 47
            sField.SetListBoxText(15, ">115");
            sField.OffsetVal = 85;
            base.AddSubField(sField);

            // Lower nibble of byte 47, the half not used by the field above, at 0.4 °C per code.
            // The top code gives 15 × 0.4 = 6.0, the number in its text, and MinValue 0.4 is code
            // 1.
            sField.Name = "DT4R4W Delta";
            sField.DescriptionShort = "DRAM case temperature rise delte ambient/IDD4R";
            sField.Description = "This field describe DT4R4W Delta (the DRAM case temperature rise difference from ambient due to IDD4R/page open burst read vs. IDD4W/page open burst write operations) at VDD = 1.9 volt, in unit of 0.4 degree C. Please refer to JEDEC DDR2 DRAM Component Specification for the definitions of IDD4R and IDD4W operations. Please refer to Notes 6 & 7 of the '1.1 Address Map table' of this spec for calculation of temperature rise.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.4;
            sField.Unit = "°C";
            sField.DefineBits(47, 0, 4); // Byte 47
            sField.MinValue = 0.4;
            sField.SetListBoxText(15, ">6.0");
            base.AddSubField(sField);

            // Whole byte 48 at 0.5 °C/W per code; 255 × 0.5 = 127.5 matches the text for the top
            // code, and MinValue 0.5 is code 1.
            sField.Name = "Thermal resistance";
            sField.DescriptionShort = "Thermal Resistance of DRAM Top/Ambient (Psi T-A DRAM )";
            sField.Description = "This field describes the thermal resistance of DRAM package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DefineBits(48, 0, 8);
            sField.SetListBoxText(255, ">127.5");
            sField.MultValue = 0.5;
            sField.Unit = "°C/W";
            sField.MinValue = 0.5;
            base.AddSubField(sField);

            // Bits 2–7 of byte 49 (codes 0–63) at 0.3 °C with offset 2.8. MinValue is computed as
            // 2.8 + 0.3 = 3.1, the value of code 1, so it stays in step if the offset changes.
            // Code 63 gives 2.8 + 18.9 = 21.7, the number in its text.
            sField.Name = "DRAM Case Temp Rise  ";
            sField.DescriptionShort = "Temp. Rise from Ambient/Activate-Precharge";
            sField.Description = "This field describes describe DT0 (DRAM case temperature rise from ambient due to IDD0/activate-precharge operation). Please refer to JEDEC DDR2 DRAM Component Specification for the definition of IDD0 operation. Please refer to Notes 6 & 7 of the '1.1 Address Map table'of this spec for calculation of temperature rise.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.3;
            sField.Unit = "°C";
            sField.DefineBits(49, 2, 6); // Byte 49
            sField.OffsetVal = 2.8d;
            sField.MinValue = sField.OffsetVal + 0.3;
            sField.SetListBoxText(63, ">21.7");
            base.AddSubField(sField);

            // Bit 1 of byte 49. With the six-bit field above and the self-refresh bit below, byte
            // 49 is tiled as (2,6), (1,1), (0,1).
            sField.Name = "Double Refresh Rate   ";
            sField.DescriptionShort = "Double Refresh Rate";
            sField.Description = "This field describes if a double refresh rate for the proper operation at the DRAM maximum case temperature above 85 degree C is required. The DRAM maximum case temperature is specified in 'Delta Temp. DRAM/Case'.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(49, 1, 1); // Byte 49
            sField.SetListBoxText(0, "Not Required");
            sField.SetListBoxText(1, "Required");
            base.AddSubField(sField);

            // Bit 0 of byte 49 as a two-state combo box.
            sField.Name = "Self-Refresh";
            sField.DescriptionShort = "High Temperature Self Refresh support";
            sField.Description = "This field describes if a support high temperature self-refresh entry is supported.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(49, 0, 1); // Byte 49
            sField.SetListBoxText(0, "Not Supported");
            sField.SetListBoxText(1, "Supported");
            base.AddSubField(sField);

            // Whole byte 50 at 0.1 °C per code; 255 × 0.1 = 25.5 matches the top-code text, and
            // the minimum is one step.
            sField.Name = "Temp. Rise (DT2N)";
            sField.DescriptionShort = "Case Temperature Rise Ambient due to Precharge";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD2N/precharge standby operation (DT2N) at VDD = 1.9 volt.Please refer to JEDEC DDR2 DRAM Component Specification for the definition of IDD2N operation. Please refer to Notes 6 & 7 of the '1.1 Address Map table' of this spec for calculation of temperature rise. \r\nFor Registered DIMM, this byte describes the DRAM case temperature rise from ambient due to IDD2Q/precharge quiet standby operation (DT2Q) at VDD = 1.9 volt. ";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.1;
            sField.Unit = "°C";
            sField.DefineBits(50, 0, 8); // Byte 50
            sField.MinValue = 0.1;
            sField.SetListBoxText(255, ">25.5");
            base.AddSubField(sField);

            // Whole byte 51 at 0.015 °C per code; 255 × 0.015 = 3.825 matches the top-code text.
            sField.Name = "Temp. Rise (DT2P)";
            sField.DescriptionShort = "Case Temp. Rise: Ambient due to Precharge Power-Down";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD2P/precharge power-down operation at VDD = 1.9 volt, in unit of 0.015 degree C. Please refer to JEDEC DDR2 DRAM Component Specification for IDD2P operation.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.015;
            sField.Unit = "°C";
            sField.DefineBits(51, 0, 8); // Byte 51
            sField.MinValue = 0.015;
            sField.SetListBoxText(255, ">3.825");
            base.AddSubField(sField);

            // Whole byte 52 at 0.15 °C per code; 255 × 0.15 = 38.25 matches the top-code text.
            sField.Name = "Temp. Rise (DT3N)";
            sField.DescriptionShort = "Case Temp. Rise: Ambient due to Active Standby";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD3N/active standby operation at VDD=1.9 V, in unit of 0.15 degree C. Please refer to JEDEC DDR2 DRAM Component Specification for IDD3N operation. ";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.15;
            sField.Unit = "°C";
            sField.DefineBits(52, 0, 8); // Byte 52
            sField.MinValue = 0.15;
            sField.SetListBoxText(255, ">38.25");
            base.AddSubField(sField);

            // Whole byte 53 at 0.05 °C per code; 255 × 0.05 = 12.75 matches the top-code text.
            sField.Name = "Temp. Rise (DT3Pfast)";
            sField.DescriptionShort = "Case Temp. Rise: Ambient due to Active Power-Down/Fast";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD3P Fast PDN Exit/active power-down with fast PDN exit operation at VDD = 1.9 volt.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.05;
            sField.Unit = "°C";
            sField.DefineBits(53, 0, 8); // Byte 53
            sField.MinValue = 0.05;
            sField.SetListBoxText(255, ">12.75");
            base.AddSubField(sField);

            // Whole byte 54 at 0.025 °C per code; 255 × 0.025 = 6.375 matches the top-code text.
            sField.Name = "Temp. Rise (DT3Pslow)";
            sField.DescriptionShort = "Case Temp. Rise: Ambient due to Active Power-Down/Slow";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD3P Slow PDN Exit/active power-down with slow PDN exit operation at VDD = 1.9 volt. ";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.025;
            sField.Unit = "°C";
            sField.DefineBits(54, 0, 8); // Byte 54
            sField.MinValue = 0.025;
            sField.SetListBoxText(255, ">6.375");
            base.AddSubField(sField);

            // Bits 1–7 of byte 55 give codes 0–127 at 0.4 °C each, so the largest value is 127 ×
            // 0.4 = 50.8. Bit 0 goes to the mode field below.
            sField.Name = "Temp. Rise (DT4R)";
            sField.DescriptionShort = "Case Temp. Rise: Ambient due to Page Open Burst Read";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD4R/page open read operation at VDD = 1.9 volt.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.4;
            sField.Unit = "°C";
            sField.DefineBits(55, 1, 7); // Byte 55
            sField.MinValue = 0.4;
            sField.SetListBoxText(255, ">50.8");
            base.AddSubField(sField);

            // Bit 0 of byte 55; its two texts state which of DT4W and DT4R is larger.
            sField.Name = "DT4R4W Mode         ";
            sField.DescriptionShort = "DT4R4W Mode";
            sField.Description = "This field specifies if DT4W (Case temperature rise from ambient due to page open burst write) is greater than or less than DT4R.";
            sField.DisplayType = SubField.enmDisplayType.eComboBox;
            sField.DefineBits(55, 0, 1); // Byte 55
            sField.SetListBoxText(0, "DT4W>DT4R");
            sField.SetListBoxText(1, "DT4W<DT4R");
            base.AddSubField(sField);

            // Whole byte 56 at 0.5 °C per code; 255 × 0.5 = 127.5 matches the top-code text.
            sField.Name = "Temp. Rise (DT5B)";
            sField.DescriptionShort = "Case Temp. Rise: Ambient due to Burst Refresh";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD5B/burst refresh operation at VDD=1.9 V.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.5;
            sField.Unit = "°C";
            sField.DefineBits(56, 0, 8); // Byte 56
            sField.MinValue = 0.5;
            sField.SetListBoxText(255, ">127.5");
            base.AddSubField(sField);

            // Whole byte 57 with the same 0.5 °C step and top text as byte 56.
            sField.Name = "Temp. Rise (DT7)";
            sField.DescriptionShort = "Case Temp. Rise: Ambient due to Bank Interleave Reads";
            sField.Description = "This field describes the DRAM case temperature rise from ambient due to IDD7/bank interleave read with auto-precharge operation at VDD = 1.9 volt.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.5;
            sField.Unit = "°C";
            sField.DefineBits(57, 0, 8); // Byte 57
            sField.MinValue = 0.5;
            sField.SetListBoxText(255, ">127.5");
            base.AddSubField(sField);

            // Whole byte 58 at 0.5 °C/W per code, with the same top value of 127.5.
            sField.Name = "Th. Res.(Psi T-A PLL)";
            sField.DescriptionShort = "Thermal Resistance: PLL Package: Top/Ambient ";
            sField.Description = "This field describes the thermal resistance of PLL package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.5;
            sField.Unit = "°C/W";
            sField.DefineBits(58, 0, 8); // Byte 58
            sField.MinValue = 0.5;
            sField.SetListBoxText(255, ">127.5");
            base.AddSubField(sField);

            // Whole byte 59, identical in step, minimum and top text to byte 58.
            sField.Name = "Th. Res.(Psi T-A Reg)";
            sField.DescriptionShort = "Thermal Resistance: Register Package: Top/Ambient";
            sField.Description = "This field describes the thermal resistance of register package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.5;
            sField.Unit = "°C/W";
            sField.DefineBits(59, 0, 8); // Byte 59
            sField.MinValue = 0.5;
            sField.SetListBoxText(255, ">127.5");
            base.AddSubField(sField);

            // Whole byte 60 at 0.25 per code; 255 × 0.25 = 63.75 matches the top-code text.
            sField.Name = "Th. Res.(DT PLL Active)";
            sField.DescriptionShort = "PLL Temp. Rise: Ambient due to PLL Active";
            sField.Description = "This field describes the thermal resistance of register package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
            sField.ValueType = SubField.enmValueType.eFloat;
            sField.DisplayType = SubField.enmDisplayType.eField;
            sField.MultValue = 0.25;
            sField.Unit = "°C/W";
            sField.DefineBits(60, 0, 8); // Byte 60
            sField.MinValue = 0.25;
            sField.SetListBoxText(255, ">63.75");
            base.AddSubField(sField);

            // Last field of the method. The temperature-rise object gets texts only, with no
            // DefineBits call here, and closes the Temparatur group.
            SubFieldTempRise.Name = "Temp. Rise (DT Reg.)";
            SubFieldTempRise.DescriptionShort = "Register Temp. Rise: Ambient due to Register Active/Mode Bit";
            SubFieldTempRise.Description = "This field describes the thermal resistance of register package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
            base.AddSubField(SubFieldTempRise);
     }

    }
}
