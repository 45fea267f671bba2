/*
 * Describes the base data of a DDR2 SDRAM SPD data set as named, grouped sub-fields for the
 * SubFieldGroups base to work on. The constructor passes the register array to the base and picks
 * a German or English type name. InitData then walks the data set, opening a group with AddGroup
 * and adding fields after it with AddSubField, so each field belongs to the group opened most
 * recently before it. Every sub-field object is built over m_reg_values. Split timing fields take
 * their lower-part values from lists that CreateArrayLowNibble builds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Derived class for MemType=DDR2 SDRAM Base.
    /// </summary>
    public class MemTypeBase : SubFieldGroups
    {
        /// <summary>
        /// Constructor for class MemTypeBase, derived from SubFieldGroups.
        /// </summary>
        /// <param name="reg_values">
        /// Integer array that contains the data set.
        /// </param>
        public MemTypeBase(int[] reg_values)
            : base(reg_values)
        {
            // Default MemType name
            if (Language.IsGerman)
                TypeName = "Basis Daten";
            else
                TypeName = "Base Data";
        }

        /// <summary>
        /// Override for InitData.
        /// </summary>
        protected override void InitData()
        {
            // Create lists for packed values only.
            List<double> pack74 = new List<double>();

            // Get an default instance for SubField class
            SubField addSub = new SubField(m_reg_values);
            // addSub (created just above) and subS01 are configured and added over and over, one
            // block per field, while the other instances here are added once each. AddSubField sets
            // the object back to a new field's settings, so a property that a block does not assign
            // has its default. The order of the blocks is also the order in which the fields are added.
            SubFieldUtilizedBytes lutSUBP = new SubFieldUtilizedBytes(m_reg_values);
            SubFieldTotalBytes ltSTB = new SubFieldTotalBytes(m_reg_values);
            // subS01 is reused for every split timing field: bytes 9, 10, 23 to 29, 32 to 38 and
            // 43. Each of those blocks passes DefineBits a value list for the lower part. None of
            // the addSub blocks do; all of them call the three-argument form.
            SubFieldSplit subS01 = new SubFieldSplit(m_reg_values);
            // Each of these five specialised instances is added exactly once. Apart from subFld30,
            // each gets at most its texts and a value type in this method, and no bytes. A field
            // moved next to one of them has to be checked against that class, because its position
            // is not visible here.
            SubFieldTrfc subFld07 = new SubFieldTrfc(m_reg_values);
            SubFieldTrc subFld14 = new SubFieldTrc(m_reg_values);
            SubFieldTempRise subFld26 = new SubFieldTempRise(m_reg_values);
            SubFieldManufacturer subFld30 = new SubFieldManufacturer(m_reg_values);
            SubFieldDateBcd subFld37 = new SubFieldDateBcd(m_reg_values);

            // Every label in this method follows this single reading. The constructor reads
            // Language.IsGerman separately for TypeName, so the two agree only while the setting
            // stays unchanged between construction and InitData.
            bool isGermanLang = true; // placed here to avoid repeatedly calls to Language.IsGerman
            // The flag starts as true and is cleared only when Language.IsGerman is false, so it
            // ends up equal to the property as read at this point. Changing the language
            // afterwards does not affect labels that this call has already set.
            if (!Language.IsGerman)
                isGermanLang = false;

            // Group A
            if (isGermanLang)
                AddGroup("Allgemein", "Bytes und Revisions-Daten");
            else
                AddGroup("General", "Bytes und Revision Data");

            // 128-Byte SPD Usage
            if (isGermanLang)
            {
                // Each field block assigns Name, DescriptionShort and Description in both arms of
                // the language test. A text added to only one arm leaves the other language
                // without it, so new fields must keep both arms in step.
                lutSUBP.Name = "Anzahl-Bytes";
                lutSUBP.DescriptionShort = "Anzahl an Bytes (Verwendung gemäß Hersteller)";
                // The string.Empty prefix adds nothing to the concatenation, so Description is
                // just the literal on the next line.
                lutSUBP.Description = string.Empty +
                    "Dieses Feld spezifiziert die gesamte Anzahl an Bytes, die von diesem Modul Hersteller genutzt wird (SPD Daten/optional Anbieter-spezifisch).";
            }
            else
            {
                lutSUBP.Name = "Number Bytes";
                lutSUBP.DescriptionShort = "Number of Bytes (Utilized by Manufacturer)";
                lutSUBP.Description = string.Empty +
                    "This field specifies the total number of bytes used by the module manufacturer (SPD data/optional specific supplier).";
            }

            // As with ltSTB below, only the texts are set here. Which byte is read is left to
            // SubFieldUtilizedBytes.
            AddSubField(lutSUBP);

            // SPD Device Size
            if (isGermanLang)
            {
                ltSTB.Name = "Alle Bytes";
                ltSTB.DescriptionShort = "Komplette Anzahl an Bytes (Serieller Speicher)";
                ltSTB.Description = "Dieses Feld spezifiziert die gesamte Anzahl der Bytes des seriellen Speichers.";
            }
            else
            {
                ltSTB.Name = "Total Bytes";
                ltSTB.DescriptionShort = "Total Number of Bytes (Serial Memory)";
                ltSTB.Description = "This field specifies the total number of bytes of the serial memory device.";
            }
            ltSTB.DisplayType = SubField.EDisplayType.ComboBox;

            // ltSTB gets only its texts and a combo-box display here. Its byte and value list are
            // left to SubFieldTotalBytes.
            AddSubField(ltSTB);

            // SPD Revision
            addSub.Name = "SPD Revision";
            // The SPD Revision block uses one name for both languages, so only Description depends
            // on the flag. DescriptionShort is not assigned in this block, unlike the blocks that
            // follow.
            if (isGermanLang)
                addSub.Description = "Dieses Feld spezifiziert die SPD Revision.";
            else
                addSub.Description = "This field specifies SPD Revision.";
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // All eight bits of byte 62, starting at bit 0, form a single code. The list keys
            // below are therefore whole-byte values, not separate nibbles.
            addSub.DefineBits(62, 0, 8);
            addSub.DisplayDefTextOnly = true;
            // 16 and 17 are 0x10 and 0x11. As the labels show, the high nibble carries the major
            // revision and the low nibble the minor revision.
            addSub.SetListBoxText(0, "Rev 0.0");
            // A byte such as 0x12, which is 18, is still a possible value, but no label is defined
            // for it here.
            addSub.SetListBoxText(16, "Rev 1.0");
            addSub.SetListBoxText(17, "Rev 1.1");
            // Last field of the general group. The group opened next starts at byte 64, and its
            // fields follow in rising byte order up to 255.
            AddSubField(addSub);

            // Group D Manufacturer Data
            if (isGermanLang)
                AddGroup("Hersteller Daten", "Hersteller Daten");
            else
                AddGroup("Manufacturer Data", "Manufacturer Data");

            // Module Manufacturer
            if (isGermanLang)
            {
                // The manufacturer group lays out bytes 64 to 255. No block in this method names
                // bytes 93 and 94, which fall between the revision code and the serial number.
                subFld30.Name = "Hersteller";
                subFld30.DescriptionShort = "Modul Hersteller";
                subFld30.Description = "Dieses Feld spezifiziert den Modul Hersteller.";
            }
            else
            {
                subFld30.Name = "Manufacturer";
                subFld30.DescriptionShort = "Module Manufacturer";
                subFld30.Description = "This field specifies the module manufacturer.";
            }
            // subFld30 is the only field in this method with DataFieldHexComboBox. The other
            // multi-byte fields in this group use DataFieldHex or DataFieldAsc.
            subFld30.DisplayType = SubField.EDisplayType.DataFieldHexComboBox;
            subFld30.MultValue = 1;
            subFld30.Unit = string.Empty;
            // FieldLen 8 from byte 64 covers bytes 64..71, which is why the location byte follows
            // at 72.
            subFld30.DefineBits(64, 0, 8);
            subFld30.FieldLen = 8;
            // This instance is added once. Its display type, byte range and length are set only
            // here.
            AddSubField(subFld30);

            // Module Manufacturing Location
            if (isGermanLang)
            {
                // Several names, such as this one, end in trailing spaces. These spaces are part
                // of the literals and are kept identically in both language branches.
                addSub.Name = "Hersteller Standort  ";
                addSub.DescriptionShort = "Modul Hersteller Standort";
                addSub.Description = "Dieses Feld spezifiziert den eindeutigen Identifikator der den Hersteller Standort beschreibt.";
            }
            else
            {
                addSub.Name = "Manuf. Location  ";
                addSub.DescriptionShort = "Module Manufacturer Location";
                addSub.Description = "This field specifies an unique identifier that defines the manufacturing location.";
            }
            // A single byte between the manufacturer ID (64..71) and the part number (from 73).
            addSub.DefineBits(72, 0, 8);
            // The location block assigns no DisplayType, MultValue or FieldLen, unlike the
            // neighbouring blocks. Its length and display depend on the state addSub is in when
            // the block starts, not on values chosen here.
            AddSubField(addSub);

            // Module's Part Number
            if (isGermanLang)
            {
                addSub.Name = "Teile-Nummer";
                addSub.DescriptionShort = "Modul Teile-Nummer";
                addSub.Description = "Dieses Feld spezifiziert die Teile-Nummer des Speicher-Moduls (ASCII Format)";
            }
            else
            {
                addSub.Name = "Part Number";
                addSub.DescriptionShort = "Module Part Number";
                addSub.Description = "This field specifies the part number of the memory module (ASCII format)";
            }
            // The part number is the only field here that uses DataFieldAsc, which matches the
            // ASCII format named in its description.
            addSub.DisplayType = SubField.EDisplayType.DataFieldAsc;
            addSub.MultValue = 1;
            addSub.Unit = string.Empty;
            // 18 bytes from 73 reach up to 90, so the revision code starts at 91. Changing the
            // length moves the boundary with its neighbour.
            addSub.DefineBits(73, 0, 8);
            addSub.FieldLen = 18;
            AddSubField(addSub);

            // spd_modulerevcode
            if (isGermanLang)
            {
                addSub.Name = "Revisions-Code";
                addSub.DescriptionShort = "Modul Revisions-Code";
                addSub.Description = "Dies Feld spezifiziert den Modul Revisions-Code.";
            }
            else
            {
                addSub.Name = "Revision Code";
                addSub.DescriptionShort = "Module Revision Code";
                addSub.Description = "This field specifies the module revision code.";
            }
            // The revision code, serial number, manufacturer data and customer data blocks all use
            // DataFieldHex with MultValue 1 and an empty Unit. They differ only in start byte and
            // FieldLen, so each block repeats the same three settings.
            addSub.DisplayType = SubField.EDisplayType.DataFieldHex;
            addSub.MultValue = 1;
            addSub.Unit = string.Empty;
            // Two bytes, 91 and 92.
            addSub.DefineBits(91, 0, 8);
            // Bytes 93 and 94 lie between this field and the serial number at 95. No addSub block
            // claims them, and the date block added next assigns no bytes in this method.
            addSub.FieldLen = 2;
            AddSubField(addSub);

            // spd_mfg_date
            if (isGermanLang)
            {
                subFld37.Name = "Herstellungs-Datum";
                subFld37.DescriptionShort = "Modul Herstellungs-Datum";
                subFld37.Description = "Dies Feld spezifiziert das Herstellungs-Datum (Format [Woche/Jahr] WW/JJJJ).";
            }
            else
            {
                subFld37.Name = "Manufacturing Date";
                subFld37.DescriptionShort = "Module Manufacturing Date";
                subFld37.Description = "The field specifies the module manufacturing date (format [Week/Year] WW/YYYY).";
            }
            // Only the names and descriptions are set here. Which bytes the date uses and how they
            // are shown is left to SubFieldDateBcd.
            AddSubField(subFld37);

            // spd_serial_no
            if (isGermanLang)
            {
                addSub.Name = "Seriennummer";
                addSub.DescriptionShort = "Modul Seriennummer";
                addSub.Description = "Dies Feld spezifiziert die eindeutige Seriennummer für das Modul.";
            }
            else
            {
                addSub.Name = "Serial Number";
                addSub.DescriptionShort = "Module Serial Number";
                addSub.Description = "This field specifies the unique serial number for the module.";
            }
            addSub.DisplayType = SubField.EDisplayType.DataFieldHex;
            addSub.MultValue = 1;
            addSub.Unit = string.Empty;
            // Four bytes, 95..98, ending right before the manufacturer-specific block at 99.
            addSub.DefineBits(95, 0, 8);
            addSub.FieldLen = 4;
            // From byte 72 upward, the addSub fields in this group are added in rising byte order:
            // 72, 73, 91, 95, 99, 128. The listed order is the same as the address order.
            AddSubField(addSub);

            // Mfg Specific Data
            if (isGermanLang)
            {
                addSub.Name = "Hersteller-Daten";
                addSub.DescriptionShort = "Hersteller-bezogene Daten";
                addSub.Description = "Diese Felder spezifzieren zusätzliche Informationen.";
            }
            else
            {
                addSub.Name = "Manufacturer Data";
                addSub.DescriptionShort = "Manufacturer's Specific Data";
                addSub.Description = "These fields specify additional information.";
            }
            addSub.DisplayType = SubField.EDisplayType.DataFieldHex;
            addSub.MultValue = 1;
            addSub.Unit = string.Empty;
            // 29 bytes, 99..127, ending exactly where the customer area begins at 128.
            addSub.DefineBits(99, 0, 8);
            addSub.FieldLen = 29;
            AddSubField(addSub);

            // Customer specific data
            if (isGermanLang)
            {
                addSub.Name = "Kunden-Daten";
                addSub.DescriptionShort = "Reserviert für Kunden-Nutzung";
                addSub.Description = "Diese Felder sind reserviert für die Nutzung durch Kunden.";
            }
            else
            {
                addSub.Name = "Customer Data";
                addSub.DescriptionShort = "Open for Customer Use";
                addSub.Description = "These fields are open for customer use.";
            }
            addSub.DisplayType = SubField.EDisplayType.DataFieldHex;
            addSub.MultValue = 1;
            addSub.Unit = string.Empty;
            // 128 bytes, 128..255, which together with the fields above reaches the end of a
            // 256-byte data set.
            addSub.DefineBits(128, 0, 8);
            // Starting at 128 with length 128, this field reaches index 255, the highest index
            // read by any field in this method.
            addSub.FieldLen = 128;
            AddSubField(addSub);

            // Group B Basic Module Decode
            if (isGermanLang)
                AddGroup("Elementare Modul-Daten", "Elementare Modul-Daten");
            else
                AddGroup("Elementary Module Data", "Elementary Module Data");

            // Bytes 3 and 4: spd_nbr_row and spd_nbr_col
            if (isGermanLang)
            {
                // Group B is not in byte order. Its fields come from bytes 3, 4, 5, 20, 6, 8, 11,
                // 12, 13, 14, 16, 17 and 31, in that sequence. The display order follows this
                // list, not the addresses.
                addSub.Name = "Anzahl der Zeilen";
                addSub.DescriptionShort = "Anzahl der Zeilen-Adressen";
                addSub.Description = "Dieses Feld spezifiziert die Anzahl an Zeilen-Adressen (Zeilen-Adressierung). ";
            }
            else
            {
                addSub.Name = "Number of Rows";
                addSub.DescriptionShort = "Number of Row Addresses";
                addSub.Description = "This field specifies the number of row addresses (row addressing). ";
            }
            // The row and column fields both read only the low nibble. No field in this method
            // defines bits 4 to 7 of bytes 3 and 4.
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            // Low nibble of byte 3. MinValue 1 puts 0 out of range, and 15 is the largest 4-bit
            // code.
            addSub.DefineBits(3, 0, 4);
            addSub.MinValue = 1;
            addSub.MaxValue = 15;
            AddSubField(addSub);

            if (isGermanLang)
            {
                addSub.Name = "Anzahl der Spalten";
                addSub.DescriptionShort = "Anzahl der Spalten-Adressen";
                addSub.Description = "Dieses Feld spezifiziert die Anzahl an Spalten-Adressen (Spalten-Adressierung).";
            }
            else
            {
                addSub.Name = "Number of Columns";
                addSub.DescriptionShort = "Number of Column Addresses";
                addSub.Description = "This field specifies the number of column addresses (column addressing).";
            }
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            // Low nibble of byte 4, with the same 1..15 range as the row count.
            addSub.DefineBits(4, 0, 4);
            addSub.MinValue = 1;
            addSub.MaxValue = 15;
            AddSubField(addSub);

            // spd_nbr_ranks
            if (isGermanLang)
            {
                // The rank field uses the same name in both languages; only the short caption and
                // the description depend on the flag.
                addSub.Name = "Attrib: Ranks";
                addSub.DescriptionShort = "Modul-Attribut: Anzahl der Ranks";
                addSub.Description = "Dies Feld spezifiziert die Anzahl an Ranks (DRAMs die mit dem selben physischen CS verbunden sind).";
            }
            else
            {
                addSub.Name = "Attrib: Ranks";
                addSub.DescriptionShort = "Module Attribute: Number of Ranks";
                addSub.Description = "This field specifies the number of ranks (DRAMs that are connected to the same physical CS).";
            }
            // The rank block assigns no MultValue, so the step between codes is whatever addSub
            // holds when the block starts. Only OffsetVal and the bit range are chosen here.
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            // Byte 5 holds four fields side by side: bits 0..2 ranks, bit 3 card on card, bit 4
            // package, bits 5..7 module height. Widening any of them means moving its neighbours,
            // or two fields would share a bit.
            addSub.DefineBits(5, 0, 3);
            // Offset 1 makes the stored code one less than the rank count, so codes 0..7 stand for
            // 1..8 ranks.
            addSub.OffsetVal = 1;
            // Worked example for byte 5 = 0x61, binary 0110 0001. Bits 0 to 2 are 001, so with
            // offset 1 the rank count is 2. Bits 3 and 4 are 0. Bits 5 to 7 are 011, which the
            // height field below reads as code 3, labelled 30.0.
            AddSubField(addSub);

            // spd_card_on_card
            if (isGermanLang)
            {
                // Card on Card and Packages set their two labels inside the language branches,
                // because the words differ. The bit positions after each branch apply to both
                // languages.
                addSub.Name = "Attrib: Card on Card";
                addSub.DescriptionShort = "Modul Attribut: Card on Card";
                addSub.Description = "Dieses Feld spezifiziert die Card-on-Card Option.";
                addSub.SetListBoxText(0, "Nein");
                addSub.SetListBoxText(1, "Ja");
            }
            else
            {
                addSub.Name = "Attrib: Card on Card";
                addSub.DescriptionShort = "Module Attribute: Card on Card";
                addSub.Description = "This field specifies the card on card option.";
                addSub.SetListBoxText(0, "No");
                addSub.SetListBoxText(1, "Yes");
            }
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bit 3 of byte 5, directly above the three rank bits.
            addSub.DefineBits(5, 3, 1);
            AddSubField(addSub);

            // spd_package
            if (isGermanLang)
            {
                addSub.Name = "Attrib: Packung";
                addSub.DescriptionShort = "Modul Attribut: DRAM Packungsweise";
                addSub.Description = "Dieses Feld spezifiziert die DRAM Packungs-Option.";
                addSub.SetListBoxText(0, "Planar");
                addSub.SetListBoxText(1, "Stapel");
            }
            else
            {
                addSub.Name = "Attrib: Packages";
                addSub.DescriptionShort = "Module Attributes: DRAM Packages";
                addSub.Description = "This field specifies the DRAM Packages option.";
                addSub.SetListBoxText(0, "Planar");
                addSub.SetListBoxText(1, "Stack");
            }
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bit 4 of byte 5.
            addSub.DefineBits(5, 4, 1);
            // This is the last single-bit field in byte 5. The three bits above it go to the
            // module height field next.
            AddSubField(addSub);

            // spd_mod_height
            if (isGermanLang)
            {
                addSub.Name = "Attrib: Modul-Höhe";
                addSub.DescriptionShort = "Modul Attribut: Modul Höhe";
                addSub.Description = "Dies Feld spezifiziert die Modul-Höhe.";
            }
            else
            {
                addSub.Name = "Attrib: Module Height";
                addSub.DescriptionShort = "Module Attributes: Module Height";
                addSub.Description = "This field specifies the module height.";
            }
            // The height field is an integer code shown as a combo box with unit mm. Its labels
            // are texts, not computed values, so no MultValue or OffsetVal is chosen in this
            // block.
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            addSub.Unit = "mm";
            // Bits 5..7 of byte 5, the top three bits.
            addSub.DefineBits(5, 5, 3);
            // The labels mix exact heights and open ranges. Codes 1, 3 and 4 name exact heights,
            // and codes 0, 2 and 5 name ranges below, between or above them.
            addSub.SetListBoxText(0, "<25.4");
            addSub.SetListBoxText(1, "25.4 ");
            addSub.SetListBoxText(2, ">25.4 / <30");
            addSub.SetListBoxText(3, "30.0");
            addSub.SetListBoxText(4, "30.5");
            addSub.SetListBoxText(5, ">30.5");
            // Codes 0..5 are labelled, and this cap keeps the two remaining 3-bit codes, 6 and 7,
            // out of range.
            addSub.MaxValue = 5;
            AddSubField(addSub);

            // spd_type
            addSub.Name = "DIMM";
            // The DIMM field keeps one name in both languages; only the short caption and
            // description come from the flag.
            if (isGermanLang)
            {
                addSub.DescriptionShort = "DIMM Typ-Information";
                addSub.Description = "Dies Feld spezifiziert die DIMM Typ-Information.";
            }
            else
            {
                addSub.DescriptionShort = "DIMM Type Information";
                addSub.Description = "This field specifies the DIMM type information.";
            }
            // For byte 20 = 0x04, only bit 2 is set, so the field holds code 4, SO-DIMM. Bits 6
            // and 7 of byte 20 are outside this 6-bit field and are not read by any field in this
            // method.
            addSub.DisplayType = SubField.EDisplayType.ListView;
            // Bits 0..5 of byte 20 hold one bit per module type. That is why the labelled codes
            // are 1, 2, 4, 8, 16 and 32, and why the field is shown as a ListView, not a single
            // choice.
            addSub.DefineBits(20, 0, 6);
            // Code 0, no bit set, has no type, so it shows an empty label.
            addSub.SetListBoxText(0, string.Empty);
            addSub.SetListBoxText(1, "Regular RDIMM (133.35 mm)");
            addSub.SetListBoxText(2, "Regular UDIMM (133.35 mm)");
            addSub.SetListBoxText(4, "SO-DIMM (67.6 mm)");
            addSub.SetListBoxText(8, "Micro-DIMM (45.5 mm)");
            addSub.SetListBoxText(16, "Mini-RDIMM (82.0 mm)");
            addSub.SetListBoxText(32, "Mini-UDIMM (82.0 mm)");
            AddSubField(addSub);

            // spd_modbw
            if (isGermanLang)
            {
                addSub.Name = "Modul Daten-Breite";
                addSub.DescriptionShort = "Modul Daten-Breite";
                addSub.Description = "Dies Feld spezifiziert die Daten-Breite des Moduls.";
            }
            else
            {
                addSub.Name = "Module Data Width";
                addSub.DescriptionShort = "Module Data Width";
                addSub.Description = "This field specifies the data width of the module.";
            }
            // Byte 6 is read whole, with a lower bound of 1 and no list labels. No field in this
            // method reads byte 7, which lies between this field and the voltage field at byte 8.
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.DefineBits(6, 0, 8);
            addSub.MinValue = 1;
            AddSubField(addSub);

            // spd_voltage_if
            if (isGermanLang)
            {
                addSub.Name = "Spannungs-Höhe";
                addSub.DescriptionShort = "Spannungs-Höhe des Interface (Bezug: diese Gruppe)";
                addSub.Description = "Dies Feld spezifiziert das Spannungs-Interface dieses Moduls.";
                // In German, codes 2 to 5 differ from the English labels only by the decimal
                // comma. Code 1 differs in wording. Both arms set the same five keys.
                addSub.SetListBoxText(1, "LVTTL (nicht 5 V tolerant)");
                addSub.SetListBoxText(2, "HSTL 1,5 V");
                addSub.SetListBoxText(3, "SSTL 3,3 V");
                addSub.SetListBoxText(4, "SSTL 2,5 V");
                addSub.SetListBoxText(5, "SSTL 1,8 V");
            }
            else
            {
                addSub.Name = "Voltage Level";
                addSub.DescriptionShort = "Voltage Interface Level (this assembly)";
                addSub.Description = "This field specifies the voltage interface of this module.";
                addSub.SetListBoxText(1, "LVTTL (not 5 V tolerant)");
                addSub.SetListBoxText(2, "HSTL 1.5 V");
                addSub.SetListBoxText(3, "SSTL 3.3 V");
                addSub.SetListBoxText(4, "SSTL 2.5 V");
                addSub.SetListBoxText(5, "SSTL 1.8 V");
            }
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            addSub.DefineBits(8, 0, 8);
            // Code 0 reads the same in both languages, so it is set once after the branch instead
            // of in each arm.
            addSub.SetListBoxText(0, "TTL/5 V tolerant");
            // Byte 8 is a whole byte, but only codes 0..5 have a label. MaxValue caps the range
            // there.
            addSub.MaxValue = 5;
            // For byte 8 = 5 the field shows SSTL 1.8 V, the last labelled code. Any code from 6
            // upward lies above MaxValue.
            AddSubField(addSub);

            // spd_config
            if (isGermanLang)
            {
                addSub.Name = "DIMM Konfig. Typ";
                addSub.DescriptionShort = "DIMM Konfigurations-Typ";
                addSub.Description = "Dies Feld spezifiziert das Fehler-Erkennungs/Korrektur Verfahren der Busse (Daten-Adresse und Kommando).";
                // Codes 0, 1, 2 and 4 are labelled in both languages. Combinations such as 3 or 6
                // get no label of their own, because the field is shown as a ListView of separate
                // flags.
                addSub.SetListBoxText(0, "Nicht unterstützt");
                addSub.SetListBoxText(1, "Unterstützt: Daten-Parität");
                addSub.SetListBoxText(2, "Unterstützt: Daten ECC");
                addSub.SetListBoxText(4, "Unterstützt: Adress/Kommando Parität");
            }
            else
            {
                addSub.Name = "DIMM Config. Type";
                addSub.DescriptionShort = "DIMM Configuration Type";
                addSub.Description = "This field specifies the error detection/correction schemes on the buses (data address and command).";
                addSub.SetListBoxText(0, "Not supported");
                addSub.SetListBoxText(1, "Supported: Data Parity");
                addSub.SetListBoxText(2, "Supported: Data ECC");
                addSub.SetListBoxText(4, "Supported: Address/Command Parity");
            }
            addSub.ValueType = SubField.EValueType.Integer;
            // For byte 11 = 0x06, bits 1 and 2 are set, giving codes 2 and 4: data ECC and
            // address/command parity together. Bits 3 to 7 of byte 11 are outside this field.
            addSub.DisplayType = SubField.EDisplayType.ListView;
            // Three flag bits in bits 0..2 of byte 11: 1 data parity, 2 data ECC, 4
            // address/command parity. Code 0 means none of them.
            addSub.DefineBits(11, 0, 3);
            AddSubField(addSub);

            // spd_refresh
            if (isGermanLang)
            {
                addSub.Name = "Erholung";
                addSub.DescriptionShort = "Erholungs-Rate/Typ";
                addSub.Description = "Dies Field spezifiziert die Erholungs-Rate des Moduls.";
                // Both languages share the text of code 0. For codes 1 to 5, only the words for
                // reduced and extended differ, while the factors and times are the same.
                addSub.SetListBoxText(0, "Normal (15.625 µs)");
                addSub.SetListBoxText(1, "Reduziert (.25x)...3.9 µs");
                addSub.SetListBoxText(2, "Reduziert (.5x)...7.8 µs");
                addSub.SetListBoxText(3, "Erweitert (2x)...31.3 µs");
                addSub.SetListBoxText(4, "Erweitert (4x)...62.5 µs");
                addSub.SetListBoxText(5, "Erweitert (8x)...125 µs)");
            }
            else
            {
                addSub.Name = "Refresh";
                addSub.DescriptionShort = "Refresh Rate/Type";
                addSub.Description = "This field specifies the refresh rate of the module.";
                addSub.SetListBoxText(0, "Normal (15.625 µs)");
                addSub.SetListBoxText(1, "Reduced (.25x)...3.9 µs");
                addSub.SetListBoxText(2, "Reduced (.5x)...7.8 µs");
                addSub.SetListBoxText(3, "Extended (2x)...31.3 µs");
                addSub.SetListBoxText(4, "Extended (4x)...62.5 µs");
                addSub.SetListBoxText(5, "Extended (8x)...125 µs)");
            }
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            addSub.DefineBits(12, 0, 8);
            // Whole byte 12, limited to the six labelled codes 0..5.
            addSub.MaxValue = 5;
            AddSubField(addSub);

            // spd_sdram_width
            if (isGermanLang)
            {
                addSub.Name = "Daten-Breite";
                addSub.DescriptionShort = "Primäre SDRAM Breite";
                addSub.Description = "Dies Feld spezifiziert die primäre SDRAM Daten-Breite (genutzt für Daten).";
            }
            else
            {
                addSub.Name = "Data Width";
                addSub.DescriptionShort = "Primary SDRAM Width";
                addSub.Description = "This field specifies the primary data SDRAM width (used for data).";
            }
            // The data width block sets the byte, a lower bound and the unit Bit, but neither
            // ValueType nor DisplayType. Both come from the state addSub is in when the block
            // starts.
            addSub.DefineBits(13, 0, 8);
            addSub.MinValue = 1;
            addSub.Unit = "Bit";
            AddSubField(addSub);

            // spd_ec_sdram_width
            if (isGermanLang)
            {
                addSub.Name = "Fehler-Prüf-Breite";
                addSub.DescriptionShort = "Fehler-Prüf-Breite des SDRAM";
                addSub.Description = "Dies Feld spezifiziert die Fehler-Prüf-Breite (nur, wenn das erste Byte nicht die gesuchten Bits beinhaltet).";
            }
            else
            {
                addSub.Name = "Error Check Width";
                addSub.DescriptionShort = "Error Checking SDRAM Width";
                addSub.Description = "This field specifies the error checking width (only if the first byte does not contain these bits).";
            }
            // Byte 14 is set up the same way as byte 13: the whole byte, lower bound 1, unit Bit,
            // and no value or display type assigned.
            addSub.DefineBits(14, 0, 8);
            addSub.MinValue = 1;
            addSub.Unit = "Bit";
            AddSubField(addSub);

            // spd_burst_lengths_sup
            if (isGermanLang)
            {
                addSub.Name = "Unterstützte Burst-Länge";
                addSub.DescriptionShort = "SDRAM Bauteil Attribut: Unterstützte Burst-Länge";
                addSub.Description = "Dies Feld spezifiziert die unterstützte Burst-Länge der Module-Bauteile.";
                // Only codes 0, 4 and 8 are labelled. In a 4-bit field these are no bits, bit 2
                // and bit 3.
                addSub.SetListBoxText(0, "Nicht Unterstützt");
                addSub.SetListBoxText(4, "Burst-Länge=4");
                addSub.SetListBoxText(8, "Burst-Länge=8");
            }
            else
            {
                addSub.Name = "Burst Lengths Supported";
                addSub.DescriptionShort = "SDRAM Device Attributes: Burst Lengths Supported";
                addSub.Description = "This field specifies the supported burst length of the module's devices.";
                addSub.SetListBoxText(0, "Not supported");
                addSub.SetListBoxText(4, "Burst Length=4");
                addSub.SetListBoxText(8, "Burst Length=8");
            }
            addSub.DisplayType = SubField.EDisplayType.ListView;
            // Bits 0..3 of byte 16. The labelled codes 4 and 8 are bits 2 and 3, one per burst
            // length.
            addSub.DefineBits(16, 0, 4);
            // For byte 16 = 0x0C, bits 2 and 3 are set, giving codes 4 and 8, so both burst
            // lengths are listed. Bits 0 and 1, codes 1 and 2, have no label. Bits 4 to 7 of byte
            // 16 are outside the field.
            AddSubField(addSub);

            //spd_bank_sup
            if (isGermanLang)
            {
                addSub.Name = "Anzahl der Bänke";
                addSub.DescriptionShort = "SDRAM Bauteil Attribut: Anzahl der Bänke auf dem SDRAM Bauteil";
                addSub.Description = "Dies Feld spezifiziert die Anzahl der Bänke auf dem installierten SDRAM.";
            }
            else
            {
                addSub.Name = "Number of Banks";
                addSub.DescriptionShort = "SDRAM Device Attributes: Number of Banks on SDRAM Device";
                addSub.Description = "This field specifies the number of banks on each installed SDRAM.";
            }
            // Byte 17 is read whole with lower bound 1. Like the widths above, it has no labels,
            // and this block assigns neither ValueType nor DisplayType.
            addSub.DefineBits(17, 0, 8);
            addSub.MinValue = 1;
            AddSubField(addSub);

            // spd_rank_dens
            if (isGermanLang)
            {
                addSub.Name = "Rank-Dichte";
                addSub.DescriptionShort = "Modul Rank-Dichte";
                addSub.Description = "Diese Optionen spezifizieren die Dichte des physikalischen Ranks (jeden Rank auf dem DIMM).";
            }
            else
            {
                addSub.Name = "Rank Density";
                addSub.DescriptionShort = "Module Rank Density";
                addSub.Description = "These options specify the physical rank's density (each rank on the DIMM).";
            }
            // Rank density is shown as a ComboBox, not a ListView like the flag fields, so each
            // label covers exactly one code. A byte with two bits set, such as 3, matches none of
            // the labels below.
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Byte 31 holds one bit per density.
            addSub.DefineBits(31, 0, 8);
            addSub.MinValue = 1;
            // For example, byte 31 = 0x02 selects 2 GB, and 0x80 selects 512 MB. The keys are
            // single bits, from 1 up to 128.
            addSub.SetListBoxText(1, "1 GB");
            addSub.SetListBoxText(2, "2 GB");
            addSub.SetListBoxText(4, "4 GB");
            addSub.SetListBoxText(8, "8 GB");
            addSub.SetListBoxText(16, "16 GB");
            // Bits 5..7 are 128, 256 and 512 MB, while bits 0..4 are 1 to 16 GB. So the codes do
            // not rise with the size they stand for.
            addSub.SetListBoxText(32, "128 MB");
            addSub.SetListBoxText(64, "256 MB");
            addSub.SetListBoxText(128, "512 MB");
            addSub.DisplayDefTextOnly = true;
            addSub.MinValue = 1;
            AddSubField(addSub);

            // Group C: Module/Device Attributes
            if (isGermanLang)
                AddGroup("Modul/Bauteil Attribut", "Modul- und Bauteil Attribute");
            else
                AddGroup("Module/Device Attribute", "Module- and Device Attributes");

            // spd_registers_num
            if (isGermanLang)
            {
                // Group C covers bytes 21 and 22. Four fields share byte 21, and one field takes
                // bit 0 of byte 22.
                addSub.Name = "Anzahl aktive Reg.";
                addSub.DescriptionShort = "SDRAM Module Attribute: Anzahl aktive Reg. auf dem DIMM";
                addSub.Description = "Dies Feld spezifiziert die Anzahl an aktivien Registern auf dem DIMM";
            }
            else
            {
                addSub.Name = "Numb Active Reg.";
                addSub.DescriptionShort = "SDRAM Modules Attributes: Number Active Reg. on the DIMM";
                addSub.Description = "This field specifies the number of active registers on the DIMM";
            }
            addSub.ValueType = SubField.EValueType.Integer;
            addSub.OffsetVal = 1;
            // Bits 0..1 of byte 21 with offset 1, so codes 0..3 stand for 1..4 registers. Bits
            // 2..7 of the same byte belong to the fields below.
            addSub.DefineBits(21, 0, 2);
            // Worked example for byte 21 = 0x05, binary 0000 0101. Bits 0 and 1 are 01, so with
            // offset 1 this field shows 2 registers. Bits 2 and 3 are 01, which the PLL field
            // reads as code 1. Bits 4 and 6 are 0.
            AddSubField(addSub);

            // spd_pll_num
            if (isGermanLang)
            {
                addSub.Name = "Anzahl PLLs";
                addSub.DescriptionShort = "SDRAM Module Attribute: Anzahl an PLLs auf dem DIMM";
                addSub.Description = "Dies Feld spezifiziert die Anzahl der PLLs auf dem DIMM.";
            }
            else
            {
                addSub.Name = "Number PLLs";
                addSub.DescriptionShort = "SDRAM Modules Attributes: Number of PLLs on the DIMM";
                addSub.Description = "This field specifies the number of PLLs on the DIMM.";
            }
            // Unlike the register count above, the PLL block assigns no OffsetVal and no labels.
            // Only the display type, the bit range and the upper bound are set.
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bits 2..3 of byte 21, directly above the register count. MaxValue 2 leaves code 3
            // out of range.
            addSub.DefineBits(21, 2, 2);
            addSub.MaxValue = 2;
            AddSubField(addSub);

            // spd_ext_fet_switch
            if (isGermanLang)
            {
                addSub.Name = "FET Schalter";
                addSub.DescriptionShort = "SDRAM Module Attribute: Externer FET Schalter";
                addSub.Description = "Dies Feld spezifiziert den Status des externen FET Schalters.";
                addSub.SetListBoxText(0, "Deaktiviert");
                addSub.SetListBoxText(1, "Aktiviert");
            }
            else
            {
                addSub.Name = "FET Switch";
                addSub.DescriptionShort = "SDRAM Modules Attributes: External FET Switch";
                addSub.Description = "This field specifies the status of the external FET switch.";
                addSub.SetListBoxText(0, "Disabled");
                addSub.SetListBoxText(1, "Enabled");
            }
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bit 4 of byte 21.
            addSub.DefineBits(21, 4, 1);
            // Bits 5 and 7 of byte 21 are not defined by any field in this method. The bit between
            // the FET switch and the analysis probe is left out of both.
            AddSubField(addSub);

            // spd_ana_probe
            if (isGermanLang)
            {
                addSub.Name = "Analyse-Sonde    ";
                addSub.DescriptionShort = "SDRAM Module Attribute: Analyse-Sonde";
                addSub.Description = "Dies Feld spezifiziert den Status der Analyse-Sonde.";
                addSub.SetListBoxText(0, "Nicht Installiert");
                addSub.SetListBoxText(1, "Installiert");
            }
            else
            {
                addSub.Name = "Analysis Probe    ";
                addSub.DescriptionShort = "SDRAM Modules Attributes: Analysis Probe";
                addSub.Description = "This field specifies the status of analysis probe.";
                addSub.SetListBoxText(0, "Not Installed");
                addSub.SetListBoxText(1, "Installed");
            }
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bit 6 of byte 21.
            addSub.DefineBits(21, 6, 1);
            AddSubField(addSub);

            // spd_weak_driver
            if (isGermanLang)
            {
                addSub.Name = "Unterstützung des schwachen Treibers";
                addSub.DescriptionShort = "SDRAM Bauteil Attribute: Schwacher Treiber";
                addSub.Description = "Dies Feld spezifiziert den Status des schwachen Treibers.";
                addSub.SetListBoxText(0, "Nicht Unterstützt");
                addSub.SetListBoxText(1, "Unterstützt");
            }
            else
            {
                addSub.Name = "Supports Weak Driver";
                addSub.DescriptionShort = "SDRAM Device Attributes: Weak Driver";
                addSub.Description = "This field specifies the status of the weak driver.";
                addSub.SetListBoxText(0, "Not Supported");
                addSub.SetListBoxText(1, "Supported");
            }
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Only bit 0 of byte 22 is defined. The other seven bits belong to no field in this
            // method.
            addSub.DefineBits(22, 0, 1);
            AddSubField(addSub);

            // Group D: Various Timing Data
            if (isGermanLang)
                AddGroup("Timing", "Timing-Daten");
            else
                AddGroup("Timing", "Timing Data");

            // spd_prim_clk_cyc
            if (isGermanLang)
            {
                // The Timing group mostly follows the address order: 9, 10, 18, 23 to 30, 32 to
                // 39, then tRC and tRFC from their own classes, then 43 to 46.
                subS01.Name = "SDRAM Durchlaufzeit  ";
                subS01.DescriptionShort = "SDRAM Durchlaufzeit (tCYC)";
                subS01.Description = "Dies Feld spezifiziert die minimale Durchlaufzeit bei höchster CAS Latenzzeit für das SDRAM Modul.";
            }
            else
            {
                subS01.Name = "SDRAM Cycle Time  ";
                subS01.DescriptionShort = "SDRAM Cycle Time (tCYC)";
                subS01.Description = "This field specifies the minimum cycle time at the highest CAS latency for the SDRAM module.";
            }
            // The cycle-time block sets ValueType and Unit but assigns no DisplayType and no
            // MultValue. The tCK max block at byte 43 does the same. The other nibble-split blocks
            // at bytes 10, 23, 24, 26 and 32 to 35 assign a MultValue of their own.
            subS01.ValueType = SubField.EValueType.Float;
            subS01.Unit = "ns";
            pack74.Clear();
            // Ten entries, 0.0 to 0.9 in steps of 0.1, at indexes 0..9.
            pack74 = CreateArrayLowNibble(9, null, 10);
            // These four are appended after the ten tenths, so list indexes 10, 11, 12 and 13 hold
            // 0.25, 0.33, 0.66 and 0.75. They must stay in this order and stay after the tenths,
            // or every index from 10 upward holds a different fraction. With 14 entries the list
            // still fits the 16 codes of the 4-bit lower part defined below.
            pack74.Add(0.25);
            pack74.Add(0.33);
            pack74.Add(0.66);
            pack74.Add(0.75);
            // Byte 9 is split into bits 4..7 and bits 0..3, with pack74 supplying the values for
            // the lower part.
            subS01.DefineBits(9, 4, 4, 0, 4, pack74);
            // Worked example for byte 9 = 0x3D. The upper part is 3 and the lower part is 13,
            // which indexes pack74[13] = 0.75. A lower part of 5 would index 0.5.
            AddSubField(subS01);

            // spd_access
            if (isGermanLang)
            {
                subS01.Name = "SDRAM Zugriff  ";
                subS01.DescriptionShort = "SDRAM Taktzugriff (tAC)";
                subS01.Description = "Dies Feld spezifiziert den höchsten Takt am Daten-Ausgang des SDRAM Moduls.";
            }
            else
            {
                subS01.Name = "SDRAM Access  ";
                subS01.DescriptionShort = "SDRAM Access from Clock (tAC)";
                subS01.Description = "This field specifies the SDRAM module's maximum clock to data out.";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.DisplayType = SubField.EDisplayType.ListBox;
            // The access-time blocks at bytes 10, 24 and 26 set MultValue 0.1, and the cycle-time
            // blocks at 23 and 25 set MultValue 1. Copying a block to make a new field also copies
            // this choice.
            subS01.MultValue = 0.1;
            subS01.Unit = "ns";
            pack74.Clear();
            // Tenths only. Unlike the cycle-time lists, this one has no 0.25, 0.33, 0.66 or 0.75
            // entries at indexes 10..13.
            pack74 = CreateArrayLowNibble(9, null, 10);
            subS01.DefineBits(10, 4, 4, 0, 4, pack74); //precision is +-0.1 nanosecond so a tenth unit stepsize is fine
            // Worked example for byte 10 = 0x45. The upper part is 4 and the lower part is 5,
            // which indexes 0.5 in the tenths list.
            AddSubField(subS01);

            // spd_support
            if (isGermanLang)
            {
                // The CAS keys 1, 2, 4 and 8 are single bits of the 4-bit field, labelled 2 to 5
                // clocks in order. Code 0 is labelled as no clocks.
                addSub.Name = "CAS Latenzzeit";
                addSub.DescriptionShort = "SDRAM Bauteil Attribute: CAS Latenzzeit";
                addSub.Description = "Dies Feld spezifiziert die akzeptable CAS Latenzzeit.";
                addSub.SetListBoxText(0, "Kein Takt");
                addSub.SetListBoxText(1, "2 Takte");
                addSub.SetListBoxText(2, "3 Takte");
                addSub.SetListBoxText(4, "4 Takte");
                addSub.SetListBoxText(8, "5 Takte");
            }
            else
            {
                addSub.Name = "CAS Latency";
                addSub.DescriptionShort = "SDRAM Device Attributes: CAS Latency";
                addSub.Description = "This field specifies the acceptable CAS latencies.";
                addSub.SetListBoxText(0, "No clocks");
                addSub.SetListBoxText(1, "2 clocks");
                addSub.SetListBoxText(2, "3 clocks");
                addSub.SetListBoxText(4, "4 clocks");
                addSub.SetListBoxText(8, "5 clocks");
            }
            addSub.DisplayType = SubField.EDisplayType.ListView;
            // The field starts at bit 2 of byte 18. Field code 1 is therefore byte bit 2 (2
            // clocks), and field code 8 is byte bit 5 (5 clocks), one bit per supported latency.
            addSub.DefineBits(18, 2, 4);
            // For byte 18 = 0x18, binary 0001 1000, bits 2 to 5 are 0110, so the field code is 6.
            // That is codes 2 and 4, meaning 3 and 4 clocks. Bits 0, 1, 6 and 7 of byte 18 are
            // outside the field.
            AddSubField(addSub);

            // spd_cyc_min_2ndMC_0_25ns
            if (isGermanLang)
            {
                subS01.Name = "Taktzeit";
                subS01.DescriptionShort = "Minimale Taktzeit";
                subS01.Description = "Dies Feld spezifiziert die 'minimale Taktzeit bei reduzierter CAS Latenzzeit, X-1. ";
            }
            else
            {
                subS01.Name = "Clock Cycle Time";
                subS01.DescriptionShort = "Minimum Clock Cycle Time";
                subS01.Description = "This field specifies the 'Minimum Clock Cycle Time' at reduced CAS Latency, X-1. ";
            }
            // This block builds the same 14-entry list as byte 9. Unlike the byte 9 block, it also
            // assigns ListBox and MultValue 1 explicitly.
            subS01.ValueType = SubField.EValueType.Float;
            subS01.DisplayType = SubField.EDisplayType.ListBox;
            subS01.MultValue = 1;
            subS01.Unit = "ns";
            pack74.Clear();
            // The same 14-entry list as for byte 9: tenths at indexes 0..9, then 0.25, 0.33, 0.66
            // and 0.75 at 10..13.
            pack74 = CreateArrayLowNibble(9, null, 10);
            pack74.Add(0.25);
            pack74.Add(0.33);
            pack74.Add(0.66);
            pack74.Add(0.75);
            // Byte 23 uses the same nibble split as byte 9.
            subS01.DefineBits(23, 4, 4, 0, 4, pack74);
            AddSubField(subS01);

            // spd_acc_max_2ndMC_0_1ns
            if (isGermanLang)
            {
                subS01.Name = "Max. Zugriffszeit (X-1)";
                subS01.DescriptionShort = "Maximale Daten Zugriffszeit (tAC) bei CL X-1";
                subS01.Description = "Dies Feld spezifiziert die maximale Daten Zugriffszeit des Takts bei einer CAS Latenzzeit X-1.";
            }
            else
            {
                subS01.Name = "Max. Access Time (X-1)";
                subS01.DescriptionShort = "Maximum Data Access Time (tAC) at CL X-1";
                subS01.Description = "This field specifies the 'Maximum Data Access Time' from clock at CAS latency X-1.";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.DisplayType = SubField.EDisplayType.ListBox;
            subS01.MultValue = 0.1;
            subS01.Unit = "ns";
            pack74.Clear();
            // Tenths only, as for byte 10.
            pack74 = CreateArrayLowNibble(9, null, 10);
            subS01.DefineBits(24, 4, 4, 0, 4, pack74);
            subS01.MaxValue = 0.99;
            AddSubField(subS01);

            // spd_cyc_min_0_25ns
            if (isGermanLang)
            {
                subS01.Name = "Min. Taktzeit  ";
                subS01.DescriptionShort = "Minimale Taktzeit";
                subS01.Description = "Dies Feld spezifiziert die minimale Taktzeit bei CAS Latenzzeit X-2.";
            }
            else
            {
                subS01.Name = "Min. Cycle Time  ";
                subS01.DescriptionShort = "Minimum Clock Cycle Time";
                subS01.Description = "This field specifies the 'Minimum Clock Cycle Time' at CAS latency X-2.";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.MultValue = 1;
            subS01.Unit = "ns";
            pack74.Clear();
            // The same 14-entry list as for byte 9, rebuilt so the appended fractions again sit at
            // indexes 10..13.
            pack74 = CreateArrayLowNibble(9, null, 10);
            pack74.Add(0.25);
            pack74.Add(0.33);
            pack74.Add(0.66);
            pack74.Add(0.75);
            // Byte 25 uses the same nibble split as byte 9.
            subS01.DefineBits(25, 4, 4, 0, 4, pack74);
            AddSubField(subS01);

            // spd_acc_max
            if (isGermanLang)
            {
                subS01.Name = "Max. Zugriffszeit (X-2)";
                subS01.DescriptionShort = "Maximale Daten Zugriffszeit (tAC) bei CL X-2";
                subS01.Description = "Dies Feld spezifiziert die maximale Daten Zugriffszeit des Takts bei CAS Latenzzeit X-2.";
            }
            else
            {
                subS01.Name = "Max. Access Time (X-2)";
                subS01.DescriptionShort = "Maximum Data Access Time (tAC) at CL X-2";
                subS01.Description = "This field specifies the 'Maximum Data Access Time' from clock at CAS latency X-2.";
            }
            subS01.ValueType = SubField.EValueType.Float;
            // Unlike the byte 24 block, the byte 26 block assigns no DisplayType. Both use the
            // tenths list, a step of 0.1 and a cap of 0.99.
            subS01.MultValue = 0.1;
            subS01.Unit = "ns";
            pack74.Clear();
            // Tenths only, as for the other access-time fields.
            pack74 = CreateArrayLowNibble(9, null, 10);
            subS01.DefineBits(26, 4, 4, 0, 4, pack74);
            subS01.MaxValue = 0.99;
            AddSubField(subS01);

            // spd_trp
            if (isGermanLang)
            {
                subS01.Name = "Min. Zeilen-Aufladezeit";
                subS01.DescriptionShort = "Minimale Zeilen-Aufladezeit (tRP)";
                subS01.Description = "Dies Feld spezifiziert die minimale Zeilen-Aufladezeit.";
            }
            else
            {
                subS01.Name = "Min. Row Prech. Time";
                subS01.DescriptionShort = "Minimum Row Precharge Time (tRP)";
                subS01.Description = "This field specifies 'Minimum Row Precharge Time'.";
            }
            // tRP, tRRD and tRCD at bytes 27 to 29, and tWR, tWTR and tRTP at bytes 36 to 38, all
            // use the 6 + 2 split with the quarter list. Of these six, only tRCD assigns a display
            // type, and only tWTR and tRTP assign MultValue.
            subS01.ValueType = SubField.EValueType.Float;
            subS01.Unit = "ns";
            pack74.Clear();
            // Four quarter-nanosecond steps, 0, 0.25, 0.5 and 0.75, one for each 2-bit code of the
            // lower part.
            pack74 = CreateArrayLowNibble(3, 25, 100);
            // Byte 27 is split 6 + 2: bits 2..7 form the upper part, with codes 0..63, and bits
            // 0..1 select one of the four quarter values.
            subS01.DefineBits(27, 2, 6, 0, 2, pack74);
            // Worked example for byte 27 = 0x1E, binary 0001 1110. Bits 2 to 7 are 000111, so the
            // upper part is 7. Bits 0 and 1 are 10, so the lower part is 2, which picks pack74[2]
            // = 0.5.
            AddSubField(subS01);

            // spd_trrd
            if (isGermanLang)
            {
                subS01.Name = "Min. Zeilen-Verzögerung  ";
                subS01.DescriptionShort = "Minimale Zeilen Activität zu Zeilen-Verzögerung (tRRD)";
                subS01.Description = "Dies Feld spezifiziert die minimal benötigte Verzögerung (zwischen zwei Zeilen-Aktivitäten).";
            }
            else
            {
                subS01.Name = "Min. Row Delay  ";
                subS01.DescriptionShort = "Minimum Row Active to Row Active Delay (tRRD)";
                subS01.Description = "This field specifies the minimum required delay (between two row activations).";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.Unit = "ns";
            pack74.Clear();
            // The quarter list is built again before each of these fields instead of reusing the
            // list from the previous field.
            pack74 = CreateArrayLowNibble(3, 25, 100);
            // Byte 28 uses the same 6 + 2 split and quarter list as byte 27.
            subS01.DefineBits(28, 2, 6, 0, 2, pack74);
            AddSubField(subS01);

            // spd_trcd
            if (isGermanLang)
            {
                subS01.Name = "Min. RAS/CAS Verzögerung  ";
                subS01.DescriptionShort = "Minimale RAS zu CAS Verzögerung (tRCD)";
                subS01.Description = "Dies Feld spezifiziert die minimal benötigte Verzögerung der gleichen Bank (zwischen einem RAS/CAS Durchlauf).";
            }
            else
            {
                subS01.Name = "Min. RAS/CAS Delay  ";
                subS01.DescriptionShort = "Minimum RAS to CAS Delay (tRCD)";
                subS01.Description = "This field specifies the minimum required delay of the same bank (between assertions of RAS/CAS).";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.DisplayType = SubField.EDisplayType.ListBox;
            subS01.Unit = "ns";
            pack74.Clear();
            pack74 = CreateArrayLowNibble(3, 25, 100);
            // Byte 29 uses the same 6 + 2 split and quarter list as byte 27.
            subS01.DefineBits(29, 2, 6, 0, 2, pack74);
            AddSubField(subS01);

            // spd_tras
            if (isGermanLang)
            {
                addSub.Name = "Min. Aktiv/Aufladezeit";
                addSub.DescriptionShort = "Minimale Aktiv- zu Aufladezeit (tRAS)";
                addSub.Description = "Dies Feld spezifiziert die minimale Activ- zu Aufladezeit.";
            }
            else
            {
                addSub.Name = "Min. Active/Prech. Time";
                addSub.DescriptionShort = "Minimum Active to Precharge Time (tRAS)";
                addSub.Description = "This field specifies the minimum active/precharge time.";
            }
            // tRAS reads the whole byte 30 with unit ns and a lower bound of 1. This block assigns
            // no ValueType, MultValue or DisplayType.
            addSub.Unit = "ns";
            // Whole byte 30 as one field, without the split used by the neighbouring timings.
            addSub.DefineBits(30, 0, 8);
            addSub.MinValue = 1;
            AddSubField(addSub);

            // spd_mc_input_setup_0_1ns_2ndMC
            if (isGermanLang)
            {
                subS01.Name = "Adr. Aufbauzeit";
                subS01.DescriptionShort = "Adress- und Kommando-Aufbauzeit vor dem Takt (tIS)";
                subS01.Description = "Dies Feld spezifiziert ide Eingangs-Aufbauzeit (vor der steigenden Flanke des Takts).";
            }
            else
            {
                subS01.Name = "Addr. Setup Time";
                subS01.DescriptionShort = "Address and Command Setup Time before Clock (tIS)";
                subS01.Description = "This field specifies the input setup time (before clock's rising edge).";
            }
            // The address setup and hold fields at bytes 32 and 33 share the tenths list, the
            // nibble split, a step of 0.1 and the cap of 1.29. Only the setup block assigns
            // ListBox.
            subS01.ValueType = SubField.EValueType.Float;
            subS01.DisplayType = SubField.EDisplayType.ListBox;
            subS01.MultValue = 0.1;
            subS01.Unit = "ns";
            pack74.Clear();
            // Tenths only. The 4-bit lower part indexes entries 0..9.
            pack74 = CreateArrayLowNibble(9, null, 10);
            // Byte 32 uses the same nibble split as the access-time fields.
            subS01.DefineBits(32, 4, 4, 0, 4, pack74);
            // For byte 32 = 0x25, the upper part is 2 and the lower part is 5, which indexes 0.5
            // in the tenths list.
            subS01.MaxValue = 1.29;
            AddSubField(subS01);

            // spd_mc_input_hold_0_1ns_2ndMC
            if (isGermanLang)
            {
                subS01.Name = "Adr. Haltezeit  ";
                subS01.DescriptionShort = "Adress- und Kommando-Haltezeit nach dem Takt (tIH)";
                subS01.Description = "Dies Feld spezifiziert die Eingangs-Haltezeit (nach der steigenden Flanke des Takts).";
            }
            else
            {
                subS01.Name = "Addr. Hold Time  ";
                subS01.DescriptionShort = "Address and Command Hold Time after Clock (tIH)";
                subS01.Description = "This field specifies the input hold time (after the clock's rising edge).";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.MultValue = 0.1;
            subS01.Unit = "ns";
            pack74.Clear();
            pack74 = CreateArrayLowNibble(9, null, 10);
            // Byte 33 uses the same nibble split as byte 32.
            subS01.DefineBits(33, 4, 4, 0, 4, pack74);
            subS01.MaxValue = 1.29;
            AddSubField(subS01);

            // spd_dqs_input_setup_0_1ns_2ndMC
            if (isGermanLang)
            {
                subS01.Name = "Eingangs-Aufbauzeit";
                subS01.DescriptionShort = "Daten Eingangs-Aufbauzeit vor Abtast-Impuls (tDS)";
                subS01.Description = "Dies Feld spezifiziert die eingangs-Aufbauzeit (vor der steigenden Flanke des Abtast-Impulses).";
            }
            else
            {
                subS01.Name = "Input Setup Time";
                subS01.DescriptionShort = "Data Input Setup Time before Strobe (tDS)";
                subS01.Description = "This field specifies the input setup time (before the strobe's rising edge).";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.MultValue = 0.1;
            subS01.Unit = "ns";
            pack74.Clear();
            pack74 = CreateArrayLowNibble(9, null, 10);
            // Byte 34 uses the same nibble split. The cap below is 0.99 rather than the 1.29 used
            // for the address fields.
            subS01.DefineBits(34, 4, 4, 0, 4, pack74);
            subS01.MaxValue = 0.99;
            AddSubField(subS01);

            // spd_dqs_input_hold_0_1ns_2ndMC
            if (isGermanLang)
            {
                subS01.Name = "Eingangs-Haltezeit  ";
                subS01.DescriptionShort = "Daten Eingangs-Haltezeit nach Abtast-Impuls (tDH)";
                subS01.Description = "Dies Feld spezifiziert die Eingangs-Haltezeit (nach der steigenden Flanke desabtast-Impulses).";
            }
            else
            {
                subS01.Name = "Input Hold Time  ";
                subS01.DescriptionShort = "Data Input Hold Time after Strobe (tDH)";
                subS01.Description = "This field specifies the input hold time (after the strobe's rising edge).";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.MultValue = 0.1;
            subS01.Unit = "ns";
            pack74.Clear();
            pack74 = CreateArrayLowNibble(9, null, 10);
            // Byte 35 uses the same nibble split as byte 34.
            subS01.DefineBits(35, 4, 4, 0, 4, pack74);
            subS01.MaxValue = 0.99;
            AddSubField(subS01);

            // spd_twr
            if (isGermanLang)
            {
                subS01.Name = "Schreib-Erholungszeit  ";
                subS01.DescriptionShort = "Schreib-Erholungszeit (tWR)";
                subS01.Description = "Dies Feld spezifiziert die Schreib-Erholungszeit.";
            }
            else
            {
                subS01.Name = "Write Recovery Time  ";
                subS01.DescriptionShort = "Write Recovery Time (tWR)";
                subS01.Description = "This field specifies the write recovery time.";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.Unit = "ns";
            pack74.Clear();
            pack74 = CreateArrayLowNibble(3, 25, 100);
            // Byte 36 uses the same 6 + 2 split and quarter list as byte 27.
            subS01.DefineBits(36, 2, 6, 0, 2, pack74);
            // For byte 36 = 0x3C, binary 0011 1100, bits 2 to 7 give 15, and bits 0 and 1 give 0,
            // which picks pack74[0] = 0.
            AddSubField(subS01);

            // spd_twtr
            if (isGermanLang)
            {
                subS01.Name = "Schreib-Lese-Verzögerung";
                subS01.DescriptionShort = "Interne Schreib- zu Lese-Kommando Verzögerung (tWTR)";
                subS01.Description = "Dies Feld spezifiziert die interne Kommando-Verzögerung (Schreiben zu Lesen).";
            }
            else
            {
                subS01.Name = "Write/Read Delay";
                subS01.DescriptionShort = "Internal Write to Read Command Delay (tWTR)";
                subS01.Description = "This field specifies the internal command delay (write to read).";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.MultValue = 1;
            subS01.Unit = "ns";
            pack74.Clear();
            pack74 = CreateArrayLowNibble(3, 25, 100);
            // Byte 37 uses the same 6 + 2 split and quarter list as byte 27.
            subS01.DefineBits(37, 2, 6, 0, 2, pack74);
            AddSubField(subS01);

            // spd_trtp
            if (isGermanLang)
            {
                subS01.Name = "Lese/Auflade-Verzögerung";
                subS01.DescriptionShort = "Interne Lese- zu Auflade-Kommando Verzögerung (tRTP)";
                subS01.Description = "Dies Feld spezifiziert die interne Kommando Verzögerung (Lesen zu Aufladen).";
            }
            else
            {
                subS01.Name = "Read/Precharge Delay";
                subS01.DescriptionShort = "Internal Read to Precharge Command Delay (tRTP)";
                subS01.Description = "This field specifies internal command delay (read to precharge).";
            }
            subS01.ValueType = SubField.EValueType.Float;
            subS01.MultValue = 1;
            subS01.Unit = "ns";
            pack74.Clear();
            pack74 = CreateArrayLowNibble(3, 25, 100);
            // Byte 38 uses the same 6 + 2 split and quarter list as byte 27.
            subS01.DefineBits(38, 2, 6, 0, 2, pack74);
            AddSubField(subS01);

            // spd_probe_char
            if (isGermanLang)
            {
                addSub.Name = "Speicher-Analyse Sonde";
                addSub.DescriptionShort = "Charakteristik der Speicher-Analyse Sonde";
                addSub.Description = "Dies Feld wird verwandt für die funktionale/parametrische Charakteristik.";
            }
            else
            {
                addSub.Name = "Memory Analysis Probe";
                addSub.DescriptionShort = "Memory Analysis Probe Characteristics";
                addSub.Description = "This field is used for functional/parametric characteristics.";
            }
            // Byte 39 is taken whole. Besides its texts, this block assigns only the bit range: no
            // type, unit, bounds or labels.
            addSub.DefineBits(39, 0, 8);
            AddSubField(addSub);

            // spd_trc_16ns_2ndMC
            if (isGermanLang)
            {
                subFld14.Name = "Min. Aktiv/Erh. Time";
                subFld14.DescriptionShort = "SDRAM Min. Aktivität zu Aktiv/Erholungs-Zeit (tRC)";
                subFld14.Description = "Dies Feld spezifiziert die Erholungszeit oder die minimale activ zu activ Zeit.";
            }
            else
            {
                subFld14.Name = "Min. Activate/Refr. Time";
                subFld14.DescriptionShort = "SDRAM Min. Activate to Activate/Refresh Time (tRC)";
                subFld14.Description = "This field specifies the refresh time or the minimum active to active time.";
            }
            // tRC and tRFC come after the byte 39 field and before byte 43, so their position in
            // the Timing list is fixed by this order of calls, not by any byte number given here.
            subFld14.ValueType = SubField.EValueType.Float;
            // Only the texts and the float value type are set for tRC here. Its bytes and scaling
            // are left to SubFieldTrc.
            AddSubField(subFld14);

            // spd_trfc_2ndMC_2ns
            if (isGermanLang)
            {
                subFld07.Name = "Min. Erh./Aktivierung";
                subFld07.DescriptionShort = "SDRAM Min. Erholungs- zu Aktivitäts-Periode (tRFC)";
                subFld07.Description = "Dies Feld spezifiziert die minimale Erholungs- zu Aktiv/Erholungs-Kommando Periode.";
            }
            else
            {
                subFld07.Name = "Min. Refr./Activate";
                subFld07.DescriptionShort = "SDRAM Min. Refresh to Activate Period (tRFC)";
                subFld07.Description = "This field specifies the minimum refresh to activate/refresh command period.";
            }
            subFld07.ValueType = SubField.EValueType.Float;
            // Only the texts and the float value type are set for tRFC here. Its bytes and scaling
            // are left to SubFieldTrfc.
            AddSubField(subFld07);

            // spd_tck_max
            if (isGermanLang)
            {
                subS01.Name = "Max. Durchlaufzeit";
                subS01.DescriptionShort = "SDRAM Bauteil Maximale Bauteil Durchlaufzeit (tCK max)";
                subS01.Description = "Dies Feld spezifiziert die maximale Bauteil Durchlaufzeit bei jeglicher CAS Latenzzeit.";
            }
            else
            {
                subS01.Name = "Max. Cycle Time";
                subS01.DescriptionShort = "SDRAM Device Maximum Device Cycle Time (tCK max)";
                subS01.Description = "This field specifies the maximum device cycle time at any CAS latency.";
            }
            // tCK max builds the same 14-entry cycle-time list as byte 9. Like the byte 9 block,
            // it assigns no DisplayType or MultValue.
            subS01.ValueType = SubField.EValueType.Float;
            subS01.Unit = "ns";
            pack74.Clear();
            // The same 14-entry list as for byte 9, with the appended fractions at indexes 10..13.
            pack74 = CreateArrayLowNibble(9, null, 10);
            pack74.Add(0.25);
            pack74.Add(0.33);
            pack74.Add(0.66);
            pack74.Add(0.75);
            // Byte 43 uses the same nibble split as byte 9.
            subS01.DefineBits(43, 4, 4, 0, 4, pack74);
            AddSubField(subS01);

            // spd_dqsq_max
            if (isGermanLang)
            {
                addSub.Name = "DQS-DQ Versatz";
                addSub.DescriptionShort = "SDRAM Versatz für DQS/DQ Signale (tDQSQ max)";
                addSub.Description = "Dies Feld spezifiziert für jedes Bauteil den maximalen Versatz zwischen DQS und allen DQ Signalen.";
            }
            else
            {
                addSub.Name = "DQS-DQ Skew";
                addSub.DescriptionShort = "SDRAM Skew for DQS/DQ Signals (tDQSQ max)";
                addSub.Description = "This field specifies for each device the maximum skew between DQS and all DQ signals.";
            }
            // For byte 44 = 35, the skew is 35 * 0.01 = 0.35 ns.
            addSub.ValueType = SubField.EValueType.Float;
            // Steps of 0.01 ns over a whole byte reach 2.55 ns at code 255.
            addSub.MultValue = 0.01;
            addSub.Unit = "ns";
            addSub.DefineBits(44, 0, 8);
            // MinValue is one step, that is, code 1.
            addSub.MinValue = 0.01;
            AddSubField(addSub);

            // spd_qhs_max
            if (isGermanLang)
            {
                addSub.Name = "Halte-Versatz-Faktor";
                addSub.DescriptionShort = "SDRAM Bauteil Lese-Daten Halte-Versatz-Faktor (tQHS)";
                addSub.Description = "Dies Feld spezifiziert den maximalen Versatz.";
            }
            else
            {
                addSub.Name = "Hold Skew Factor";
                addSub.DescriptionShort = "SDRAM Device Read Data Hold Skew Factor (tQHS)";
                addSub.Description = "This field specifies the maximum skew.";
            }
            addSub.ValueType = SubField.EValueType.Float;
            // Steps of 0.01 ns, the same scale as the skew field above, up to 2.55 ns.
            addSub.MultValue = 0.01;
            addSub.Unit = "ns";
            // Byte 45 repeats the settings of byte 44, so a code of 50 gives 0.50 ns.
            addSub.DefineBits(45, 0, 8);
            addSub.MinValue = 0.01;
            AddSubField(addSub);

            // spd_pll_relock
            if (isGermanLang)
            {
                addSub.Name = "PLL Einschwingzeit";
                addSub.DescriptionShort = "PLL Einschwingzeit";
                addSub.Description = "Dies Feld spezifiziert die Einschwingzeit der PLLs an den Takt-Eingängen.";
            }
            else
            {
                addSub.Name = "PLL Relock Timer";
                addSub.DescriptionShort = "PLL Relock Time";
                addSub.Description = "This field specifies the relock time of PLLs on the clock inputs.";
            }
            // The PLL relock field sets Float, unit µs and a lower bound of 1. This block assigns
            // no MultValue or DisplayType.
            addSub.ValueType = SubField.EValueType.Float;
            addSub.Unit = "µs";
            addSub.DefineBits(46, 0, 8);
            addSub.MinValue = 1;
            AddSubField(addSub);

            // Group E: Temperature
            if (isGermanLang)
                AddGroup("Temperatur", "Temperatur");
            else
                AddGroup("Temperature", "Temperature");

            // spd_dram_case_max
            if (isGermanLang)
            {
                // Group E runs through bytes 47 to 60, followed by the register temperature field
                // from SubFieldTempRise. Bytes 47, 49 and 55 are each split between several
                // fields.
                addSub.Name = "Delta Temp. DRAM/Gehäuse";
                addSub.DescriptionShort = "Delta DRAM Gehäuse-Temp./Max. Gehäuse-Temp.";
                addSub.Description = "Dies Feld beschreibt die DRAM Gehäuse-Temperatur-Differenz zwischen der maximalen Gehäuse-Temperatur und dem Basiswert der maximalen Gehäuse-Temperatur von 85 Grad-Celsius.";
            }
            else
            {
                addSub.Name = "Delta Temp. DRAM/Case";
                addSub.DescriptionShort = "Delta DRAM case temp./Max. case temp.";
                addSub.Description = "This field describes the DRAM case temperature difference between maximum case temperature and the baseline maximum case temperature of 85 degree C.";
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            // Each step of the case-temperature code is 2 °C.
            addSub.MultValue = 2;
            addSub.Unit = "°C";
            // Upper nibble of byte 47. The lower nibble is the DT4R4W field that follows, so the
            // two widths must keep adding up to 8 bits without overlap.
            addSub.DefineBits(47, 4, 4);
            // 15 is the highest 4-bit code, shown as the open-ended top of the range.
            addSub.SetListBoxText(15, ">115");
            // The shown value is code * 2 + 85 °C, so code 0 is the 85 °C baseline and code 15
            // gives 15 * 2 + 85 = 115, matching the top label.
            addSub.OffsetVal = 85;
            // Worked example for byte 47 = 0x5A. The upper nibble 5 gives 5 * 2 + 85 = 95 °C. The
            // lower nibble 10 is read by the DT4R4W field as 10 * 0.4 = 4.0 °C.
            AddSubField(addSub);

            // spd_dt4r4w_delta
            addSub.Name = "DT4R4W Delta";
            // DT4R4W keeps one name in both languages; only the short caption and the description
            // come from the flag.
            if (isGermanLang)
            {
                addSub.DescriptionShort = "DRAM Delta Gehäuseumgebungs-Temperatur-Anstieg/IDD4R";
                addSub.Description = "Dies Feld beschreibt DT4R4W Delta (die DRAM Gehäuseumgebungs-Temperatur Anstiegs-Differenz aufgrund von IDD4R/Seiten-Lese-Zugriffe mit offenem Impuls im Vergleich zu IDD4W/Seiten-Schreib-Zugriffe mit offenem Impuls) bei VDD = 1.9 Volt, in Schritten von 0,4 Grad. Weitere Informationen siehe JEDEC DDR2 DRAM Komponenten Spezifikation bezüglich der Definitionen der IDD4R und IDD4W Operationen. Des weiteren siehe Mitteilung 6 & 7 der '1.1 Adressenplan-Tabelle' dieser Spez. bezüglich Berechnung des Temperatur-Anstiegs.";
            }
            else
            {
                addSub.DescriptionShort = "DRAM case temperature rise delta ambient/IDD4R";
                addSub.Description = "This field describe DT4R4W Delta (the DRAM case temperature rise difference from ambient due to IDD4R/page open burst read vs. IDD4W/page open burst write operations) at VDD = 1.9 volt, in unit of 0.4 degree C. Please refer to JEDEC DDR2 DRAM Component Specification for the definitions of IDD4R and IDD4W operations. Please refer to Notes 6 & 7 of the '1.1 Address Map table' of this spec for calculation of temperature rise.";
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.4;
            addSub.Unit = "°C";
            // Lower nibble of byte 47, beside the case-temperature delta in the upper nibble.
            addSub.DefineBits(47, 0, 4);
            // MinValue is exactly one step of 0.4, that is, code 1.
            addSub.MinValue = 0.4;
            // 15 is the top 4-bit code, and 15 * 0.4 = 6.0.
            addSub.SetListBoxText(15, ">6.0");
            // Worked example for a lower nibble of 10 in byte 47: 10 * 0.4 = 4.0 °C.
            AddSubField(addSub);

            // spd_psi_ta_dram
            if (isGermanLang)
            {
                addSub.Name = "Thermischer Widerstand";
                addSub.DescriptionShort = "Themischer Widerstand der DRAM Oberseite/Umgebung (Psi T-A DRAM)";
                addSub.Description = "Dies Feld beschreibt den thermischen Widerstand des DRAM Gehäuses von der Oberseite zur Umgebung und basiert auf JESD51-3 'wenig effektives thermales Leitfähigkeits-Test-Board für verbleite Oberflächenmontage Gehäuse' unter dem JESD51-2 Standard.";
            }
            else
            {
                addSub.Name = "Thermal resistance";
                addSub.DescriptionShort = "Thermal Resistance of DRAM Top/Ambient (Psi T-A DRAM)";
                addSub.Description = "This field describes the thermal resistance of DRAM package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
            }
            // For byte 48 = 100, the thermal resistance is 100 * 0.5 = 50.0 °C/W.
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DefineBits(48, 0, 8);
            // 255 * 0.5 = 127.5, the top of the byte at this step.
            addSub.SetListBoxText(255, ">127.5");
            addSub.MultValue = 0.5;
            addSub.Unit = "°C/W";
            // MinValue equals one step of 0.5, that is, code 1.
            addSub.MinValue = 0.5;
            AddSubField(addSub);

            // spd_dt0_max
            if (isGermanLang)
            {
                addSub.Name = "DRAM Gehäuse Temp Anstieg  ";
                addSub.DescriptionShort = "Temp. Anstieg der Umgebung/Aktivierung-Aufladung";
                addSub.Description = "Dies Feld beschreibt DT0 (DRAM Gehäuse-Temperatur Anstieg der Umgebung aufgrund IDD0/Aktivierungs-Aufladungs Operation). Weitere Informationen siehe JEDEC DDR2 DRAM Komponenten Spezifikation bezüglich der Definition der IDD0 Operation. Des weiteren siehe auch Mitteilungen 6 & 7 der '1.1 Adressplan-Tabelle'dieser Spez. zur Berechnung des Temperatur-Anstiegs.";
            }
            else
            {
                addSub.Name = "DRAM Case Temp Rise  ";
                addSub.DescriptionShort = "Temp. Rise from Ambient/Activate-Precharge";
                addSub.Description = "This field describes DT0 (DRAM case temperature rise from ambient due to IDD0/activate-precharge operation). Please refer to JEDEC DDR2 DRAM Component Specification for the definition of IDD0 operation. Please refer to Notes 6 & 7 of the '1.1 Address Map table'of this spec for calculation of temperature rise.";
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            // Each step of the DT0 code is 0.3 °C. The offset set after the bit range shifts the
            // whole scale.
            addSub.MultValue = 0.3;
            addSub.Unit = "°C";
            // Bits 2..7 of byte 49, a 6-bit code from 0 to 63. Bits 1 and 0 of the same byte are
            // the two flags defined after this field.
            addSub.DefineBits(49, 2, 6);
            // The shown value is code * 0.3 + 2.8 °C, and the top label bears this out: 63 * 0.3 +
            // 2.8 = 21.7.
            addSub.OffsetVal = 2.8;
            // This reads the offset assigned on the line before, giving 2.8 + 0.3 = 3.1, which is
            // one step above code 0. If placed above that line, it would pick up the 85 still set
            // on addSub from the case-temperature block and give 85.3.
            addSub.MinValue = addSub.OffsetVal + 0.3;
            // 63 is the highest 6-bit code.
            addSub.SetListBoxText(63, ">21.7");
            // Worked example for byte 49 = 0x2B, binary 0010 1011. Bits 2 to 7 are 001010, which
            // is 10, so DT0 is 10 * 0.3 + 2.8 = 5.8 °C. Bit 1 is 1, so double refresh is required.
            // Bit 0 is 1, so self refresh is supported.
            AddSubField(addSub);

            // spd_dram_double_refresh_temp
            if (isGermanLang)
            {
                addSub.Name = "Doppelte Erholungs-Rate   ";
                addSub.DescriptionShort = "Doppelte Erholungs-Rate";
                addSub.Description = "Dies Feld beschreibt. ob eine doppelte Erholungs-Rate für eine korrekte Operation bei maximaler DRAM Gehäuse-Temperatur oberhalb von 85 Grad Celsius benötigt wird. Die maximale DRAM Gehäuse-Temperatur ist spezifiziert in 'Delta Temp. DRAM/Gehäuse'.";
                addSub.SetListBoxText(0, "Nicht Benötigt");
                addSub.SetListBoxText(1, "Benötigt");
            }
            else
            {
                addSub.Name = "Double Refresh Rate   ";
                addSub.DescriptionShort = "Double Refresh Rate";
                addSub.Description = "This field describes if a double refresh rate for the proper operation at the DRAM maximum case temperature above 85 degree C is required. The DRAM maximum case temperature is specified in 'Delta Temp. DRAM/Case'.";
                addSub.SetListBoxText(0, "Not Required");
                addSub.SetListBoxText(1, "Required");
            }
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bit 1 of byte 49, just below the six DT0 bits.
            addSub.DefineBits(49, 1, 1);
            AddSubField(addSub);

            // spd_self_refresh_high_temp
            if (isGermanLang)
            {
                addSub.Name = "Selbst-Erholung";
                addSub.DescriptionShort = "Hoch-Temperatur Selbst-Erholungs-Unterstützung";
                addSub.Description = "Dies Feld beschreibt, ob die Funktion für Hoch-Temperatur Selbst-Erholung unterstütz wird.";
                addSub.SetListBoxText(0, "Nicht Unterstützt");
                addSub.SetListBoxText(1, "Unterstützt");
            }
            else
            {
                addSub.Name = "Self-Refresh";
                addSub.DescriptionShort = "High Temperature Self Refresh support";
                addSub.Description = "This field describes if a support high temperature self-refresh entry is supported.";
                addSub.SetListBoxText(0, "Not Supported");
                addSub.SetListBoxText(1, "Supported");
            }
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bit 0 of byte 49.
            addSub.DefineBits(49, 0, 1);
            // With bit 0 defined, all eight bits of byte 49 belong to a field: bits 2 to 7 to DT0,
            // bit 1 to double refresh, bit 0 to self refresh.
            AddSubField(addSub);

            // spd_dt2n_2q_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT2N)";
                addSub.DescriptionShort = "Gehäuseumgebungs-Temperatur Anstieg aufgrund Aufladung";
                addSub.Description = "Dies Feld beschreibt den Anstieg der DRAM Gehäuseumgebungs-Temperatur aufgrund von IDD2N/Aufladung-Standby-Operation (DT2N) bei VDD = 1.9 Volt. Weitere Informationen siehe JEDEC DDR2 DRAM Komponenten Spezifikation bezüglich der Definition der IDD2N Operation. Des weiteren siehe Mitteilung 6 & 7 der '1.1 Adressplan- Tabelle' der Spez. zu Berechnung des Temperatur-Anstiegs. \r\nFür registrierte DIMM beschreibt dieses Byte den DRAM Gehäuseumgebungs-Temperatur Anstieg aufgrund der IDD2Q/Aufladungs- stille Standby Operation (DT2Q) bei VDD = 1.9 volt. ";
            }
            else
            {
                addSub.Name = "Temp. Rise (DT2N)";
                addSub.DescriptionShort = "Case Temperature Rise Ambient due to Precharge";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD2N/precharge standby operation (DT2N) at VDD = 1.9 volt. Please refer to JEDEC DDR2 DRAM Component Specification for the definition of IDD2N operation. Please refer to Notes 6 & 7 of the '1.1 Address Map table' of this spec for calculation of temperature rise. \r\nFor Registered DIMM, this byte describes the DRAM case temperature rise from ambient due to IDD2Q/precharge quiet standby operation (DT2Q) at VDD = 1.9 volt. ";
            }
            // For byte 50 = 42, DT2N is 42 * 0.1 = 4.2 °C.
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.1;
            addSub.Unit = "°C";
            addSub.DefineBits(50, 0, 8);
            // MinValue equals one step of 0.1, that is, code 1.
            addSub.MinValue = 0.1;
            // 255 * 0.1 = 25.5.
            addSub.SetListBoxText(255, ">25.5");
            AddSubField(addSub);

            // spd_dt2p_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT2P)";
                addSub.DescriptionShort = "Gehäuse Temp. Anstieg: Umgebung aufgrund Aufladung Abschaltung";
                addSub.Description = "Dies Feld beschreibt den Anstieg der DRAM Gehäuseumgebungs-Temperatur aufgrund von IDD2P/Aufladungs-Abschaltungs- Operation bei VDD = 1.9 volt, in Schritten von 0,015 Grad Celsius. Weitere Informationen siehe JEDEC DDR2 DRAM Komponenten Spezifikation bezüglich IDD2P Operation.";
            }
            else
            {
                addSub.Name = "Temp. Rise (DT2P)";
                addSub.DescriptionShort = "Case Temp. Rise: Ambient due to Precharge Power-Down";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD2P/precharge power-down operation at VDD = 1.9 volt, in unit of 0.015 degree C. Please refer to JEDEC DDR2 DRAM Component Specification for IDD2P operation.";
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            // For byte 51 = 200, DT2P is 200 * 0.015 = 3.0 °C.
            addSub.MultValue = 0.015;
            addSub.Unit = "°C";
            addSub.DefineBits(51, 0, 8);
            // MinValue equals one step of 0.015, that is, code 1.
            addSub.MinValue = 0.015;
            // 255 * 0.015 = 3.825.
            addSub.SetListBoxText(255, ">3.825");
            AddSubField(addSub);

            // spd_dt3n_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT3N)";
                addSub.DescriptionShort = "Gehäuse Temp. Anstieg: Umgebung aufgrund Aktivität Standby";
                addSub.Description = "Dies Feld beschreibt den DRAM Gehäuseumgebungs-Temperatur Anstieg aufgrund IDD3N/aktiv zu Standby Operation bei VDD=1.9 V, in Schritten von 0,15 Grad Celsius. Weitere Informationen siehe JEDEC DDR2 DRAM Komponenten Spezifikation bezüglich IDD3N Operation. ";
            }
            else
            {
                addSub.Name = "Temp. Rise (DT3N)";
                addSub.DescriptionShort = "Case Temp. Rise: Ambient due to Active Standby";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD3N/active standby operation at VDD=1.9 V, in unit of 0.15 degree C. Please refer to JEDEC DDR2 DRAM Component Specification for IDD3N operation. ";
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.15;
            addSub.Unit = "°C";
            addSub.DefineBits(52, 0, 8);
            // This is one step of 0.15, that is, code 1. For byte 52 = 20, DT3N is 20 * 0.15 = 3.0
            // °C.
            addSub.MinValue = 0.15;
            // 255 * 0.15 = 38.25.
            addSub.SetListBoxText(255, ">38.25");
            AddSubField(addSub);

            // spd_dt3pfast_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT3Pfast)";
                addSub.DescriptionShort = "Gehäuse Temp. Anstieg: Umgebung aufgrund Aktivität zu Abschaltung/schnell";
                addSub.Description = "Dies Feld beschreibt den DRAM Gehäuseumgebungs-Temperatur Ansteig aufgrund IDD3P schnellem PDN Beenden/aktiv zu Abschaltung mit schneller PDN Beenden-Operation bei VDD = 1,9 Volt.";
            }
            else
            {
                addSub.Name = "Temp. Rise (DT3Pfast)";
                addSub.DescriptionShort = "Case Temp. Rise: Ambient due to Active Power-Down/Fast";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD3P Fast PDN Exit/active power-down with fast PDN exit operation at VDD = 1.9 volt.";
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.05;
            addSub.Unit = "°C";
            addSub.DefineBits(53, 0, 8);
            // This is one step of 0.05, that is, code 1. For byte 53 = 100, DT3Pfast is 100 * 0.05
            // = 5.0 °C.
            addSub.MinValue = 0.05;
            // 255 * 0.05 = 12.75.
            addSub.SetListBoxText(255, ">12.75");
            AddSubField(addSub);

            // spd_dt3pslow_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT3Pslow)";
                addSub.DescriptionShort = "Gehäuse Temp. Anstieg: Umgebung aufgrund Aktivität zu Abschaltung/langsam";
                addSub.Description = "Dies Feld beschreibt den DRAM Gehäuseumgebungs-Temperatur Anstieg aufgrund IDD3P langsamer PDN Beenden/aktiv zu Abschaltung mit langsamer PDN Beenden-Operation bei VDD = 1,9 Volt. ";
                // 255 * 0.025 = 6.375. The label is set inside each branch because the decimal
                // separator differs between the two languages.
                addSub.SetListBoxText(255, ">6,375");
            }
            else
            {
                addSub.Name = "Temp. Rise (DT3Pslow)";
                addSub.DescriptionShort = "Case Temp. Rise: Ambient due to Active Power-Down/Slow";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD3P Slow PDN Exit/active power-down with slow PDN exit operation at VDD = 1.9 volt. ";
                addSub.SetListBoxText(255, ">6.375");
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.025;
            addSub.Unit = "°C";
            // For byte 54 = 40, DT3Pslow is 40 * 0.025 = 1.0 °C. MinValue on the next line is one
            // step, that is, code 1.
            addSub.DefineBits(54, 0, 8);
            addSub.MinValue = 0.025;
            AddSubField(addSub);

            // spd_dt4r_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT4R)";
                addSub.DescriptionShort = "Gehäuse Temp. Anstieg: Umgebung aufgrund offenem Burst Seiten-Lesezugriff";
                addSub.Description = "Dies Feld beschreibt den DRAM Gehäuseumgebungs-Temperatur Anstieg aufgrund von IDD4R/ offener Seiten-Leseoperation bei VDD = 1,9 Volt.";
                // 127 * 0.4 = 50.8, with the separator chosen per language as above.
                addSub.SetListBoxText(255, ">50,8");
            }
            else
            {
                addSub.Name = "Temp. Rise (DT4R)";
                addSub.DescriptionShort = "Case Temp. Rise: Ambient due to Page Open Burst Read";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD4R/page open read operation at VDD = 1.9 volt.";
                addSub.SetListBoxText(255, ">50.8");
            }
            // Each step of the DT4R code is 0.4 °C, the same step as the DT4R4W delta in byte 47.
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.4;
            addSub.Unit = "°C";
            // Bits 1..7 of byte 55, so codes run 0..127 and the top value is 127 * 0.4 = 50.8. Bit
            // 0 of the byte is the mode flag defined next.
            addSub.DefineBits(55, 1, 7);
            addSub.MinValue = 0.4;
            // Worked example for byte 55 = 0x15, binary 0001 0101. Bits 1 to 7 are 0001010, which
            // is 10, so DT4R is 10 * 0.4 = 4.0 °C. Bit 0 is 1, which the mode field next reads as
            // DT4W<DT4R.
            AddSubField(addSub);

            // spd_dt4r4w_mode
            if (isGermanLang)
            {
                addSub.Name = "DT4R4W Modus         ";
                addSub.DescriptionShort = "DT4R4W Modus";
                addSub.Description = "Dies Feld spezifiziert, ob DT4W (Gehäuseumgebungs-Temperatur Anstieg aufgrund offenem Burst Seiten-Schreibzugriff) grösser oder kleiner als DT4R ist.";
            }
            else
            {
                addSub.Name = "DT4R4W Mode         ";
                addSub.DescriptionShort = "DT4R4W Mode";
                addSub.Description = "This field specifies if DT4W (Case temperature rise from ambient due to page open burst write) is greater than or less than DT4R.";
            }
            addSub.DisplayType = SubField.EDisplayType.ComboBox;
            // Bit 0 of byte 55, under the seven DT4R bits. The two definitions must stay disjoint.
            addSub.DefineBits(55, 0, 1);
            // The mode labels are the same in both languages, so they are set once after the
            // branch.
            addSub.SetListBoxText(0, "DT4W>DT4R");
            addSub.SetListBoxText(1, "DT4W<DT4R");
            AddSubField(addSub);

            // spd_dt5b_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT5B)";
                addSub.DescriptionShort = "Gehäuse Temp. Anstiege: Umgebung aufgrund Burst Erholung";
                addSub.Description = "Dies Feld beschreibt den DRAM Gehäuseumgebungs-Temperatur Anstieg aufgrund von IDD5B/burst Erholungs-Operation bei VDD=1,9 V.";
                // 255 * 0.5 = 127.5, with the separator chosen per language.
                addSub.SetListBoxText(255, ">127,5");
            }
            else
            {
                addSub.Name = "Temp. Rise (DT5B)";
                addSub.DescriptionShort = "Case Temp. Rise: Ambient due to Burst Refresh";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD5B/burst refresh operation at VDD=1.9 V.";
                addSub.SetListBoxText(255, ">127.5");
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.5;
            addSub.Unit = "°C";
            // For byte 56 = 60, DT5B is 60 * 0.5 = 30.0 °C.
            addSub.DefineBits(56, 0, 8);
            addSub.MinValue = 0.5;
            AddSubField(addSub);

            // spd_dt7_max
            if (isGermanLang)
            {
                addSub.Name = "Temp. Anstieg (DT7)";
                addSub.DescriptionShort = "Gehäuse Temp. Anstieg: Umgebung aufgrund überlappender Bank-Lesezugriffe";
                addSub.Description = "Dies Feld beschreibt den DRAM Gehäuseumgebungs-Temperatur Anstieg aufgrund von IDD7/überlappenden BankLesezugriff mit Auto-Aufladungs- Operation bei VDD = 1,9 Volt.";
                // 255 * 0.5 = 127.5, with the separator chosen per language.
                addSub.SetListBoxText(255, ">127,5");
            }
            else
            {
                addSub.Name = "Temp. Rise (DT7)";
                addSub.DescriptionShort = "Case Temp. Rise: Ambient due to Bank Interleave Reads";
                addSub.Description = "This field describes the DRAM case temperature rise from ambient due to IDD7/bank interleave read with auto-precharge operation at VDD = 1.9 volt.";
                addSub.SetListBoxText(255, ">127.5");
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.5;
            addSub.Unit = "°C";
            // DT7 at byte 57 uses the same step, 0.5 °C, and the same lower bound as DT5B at byte
            // 56.
            addSub.DefineBits(57, 0, 8);
            addSub.MinValue = 0.5;
            AddSubField(addSub);

            // spd_psi_ta_pll
            if (isGermanLang)
            {
                addSub.Name = "Th. Wid. (Psi T-A PLL)";
                addSub.DescriptionShort = "Thermischer Widerstand: PLL Packungsweise: Oberseite/Umgebung ";
                addSub.Description = "Dies Feld beschreibt den thermischen Widerstand der PLL Packungsweise von der Gehäuse-Oberseite zur Umgebung und basiert auf JESD51-3 'Wenig Effektives Thermales Leitfähigkeits-Test-Board für verbleite Oberflächenmontagen-Packungen' gemäss JESD51-2 Standard.";
                // 255 * 0.5 = 127.5, with the separator chosen per language.
                addSub.SetListBoxText(255, ">127,5");
            }
            else
            {
                addSub.Name = "Th. Res.(Psi T-A PLL)";
                addSub.DescriptionShort = "Thermal Resistance: PLL Package: Top/Ambient ";
                addSub.Description = "This field describes the thermal resistance of PLL package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
                addSub.SetListBoxText(255, ">127.5");
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.5;
            addSub.Unit = "°C/W";
            // The PLL and register thermal resistance fields at bytes 58 and 59 repeat the
            // settings of byte 48: a step of 0.5 °C/W, a lower bound of one step, and the same top
            // label.
            addSub.DefineBits(58, 0, 8);
            addSub.MinValue = 0.5;
            AddSubField(addSub);

            // spd_psi_ta_reg
            if (isGermanLang)
            {
                addSub.Name = "Th. Wid.(Psi T-A Reg)";
                addSub.DescriptionShort = "Thermischer Widerstand: Register Packungsweise: Oberseite/Umgebung";
                addSub.Description = "Dies Feld beschreibt den thermischen Widerstand der Register Packungsweise von der Gehäuseoberseite zur Umgebung und basiert auf JESD51-3 'Wenig Effektives Thermales Leitfähigkeits-Test-Board für verbleite Oberflächenmontagen-Packungen' gemäss JESD51-2 Standard";
                // 255 * 0.5 = 127.5, with the separator chosen per language.
                addSub.SetListBoxText(255, ">127,5");
            }
            else
            {
                addSub.Name = "Th. Res.(Psi T-A Reg)";
                addSub.DescriptionShort = "Thermal Resistance: Register Package: Top/Ambient";
                addSub.Description = "This field describes the thermal resistance of register package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard";
                addSub.SetListBoxText(255, ">127.5");
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.5;
            addSub.Unit = "°C/W";
            addSub.DefineBits(59, 0, 8);
            addSub.MinValue = 0.5;
            AddSubField(addSub);

            // spd_dt_pllactivemax
            if (isGermanLang)
            {
                addSub.Name = "Th. Wid.(DT PLL Active)";
                addSub.DescriptionShort = "PLL Temp. Anstieg: Umgebung aufgrund PLL Aktivität";
                addSub.Description = "Dies Feld beschreibt den thermischen Widerstand der Register Packungsweise von der Gehäuseoberseite zur Umgebung und basiert auf JESD51-3 'Wenig Effektives Thermales Leitfähigkeits-Test-Board für verbleite Oberflächenmontagen-Packungen' gemäss JESD51-2 Standard";
                // 255 * 0.25 = 63.75, with the separator chosen per language.
                addSub.SetListBoxText(255, ">63,75");
            }
            else
            {
                addSub.Name = "Th. Res.(DT PLL Active)";
                addSub.DescriptionShort = "PLL Temp. Rise: Ambient due to PLL Active";
                addSub.Description = "This field describes the thermal resistance of register package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
                addSub.SetListBoxText(255, ">63.75");
            }
            addSub.ValueType = SubField.EValueType.Float;
            addSub.DisplayType = SubField.EDisplayType.ListBox;
            addSub.MultValue = 0.25;
            addSub.Unit = "°C/W";
            // For byte 60 = 40, the value is 40 * 0.25 = 10.0 °C/W.
            addSub.DefineBits(60, 0, 8);
            // MinValue equals one step of 0.25, that is, code 1.
            addSub.MinValue = 0.25;
            AddSubField(addSub);

            // spd_dt_registermax
            if (isGermanLang)
            {
                // This is the last field added in InitData, so it closes the temperature group.
                subFld26.Name = "Temp. Anstieg (DT Reg.)";
                subFld26.DescriptionShort = "Register Temp. Anstieg: Umgebung aufgrund Register Aktivität/Modus-Bit";
                subFld26.Description = "Dies Feld beschreibt den thermischen Widerstand der Register Packungsweise von der Gehäuseoberseite zur Umgebung und basiert auf JESD51-3 'Wenig Effektives Thermales Leitfähigkeits-Test-Board für verbleite Oberflächenmontagen-Packungen' gemäss JESD51-2 Standard.";
            }
            else
            {
                subFld26.Name = "Temp. Rise (DT Reg.)";
                subFld26.DescriptionShort = "Register Temp. Rise: Ambient due to Register Active/Mode Bit";
                subFld26.Description = "This field describes the thermal resistance of register package from top (case) to ambient and it is based on JESD51-3 'Low Effective Thermal Conductivity Test Board for Leaded Surface Mount Packages' under JESD51-2 standard.";
            }
            // Only the texts are set here. The bytes, unit and scaling of this field are left to
            // SubFieldTempRise.
            AddSubField(subFld26);
        }

        /// <summary>
        /// Create a List of numbers: multi * n / divider, n=0..num_values.
        /// </summary>
        /// <param name="num_values">
        /// Number of values to add to list.
        /// </param>
        /// <param name="multi">
        /// Multiplier factor.
        /// </param>
        /// <param name="divider">
        /// Divider factor.
        /// </param>
        /// <returns></returns>
        private List<double> CreateArrayLowNibble(int num_values, int? multi, int divider)
        {
            // Builds the value list for the lower part of a split field. Entry i is i * multi /
            // divider for i = 0 up to and including num_values, so the list always has num_values
            // + 1 entries. For example, (3, 25, 100) gives 0, 0.25, 0.5 and 0.75, and (9, null,
            // 10) gives 0.0, 0.1 ... 0.9. A negative num_values gives an empty list, because the
            // loop body never runs.
            List<double> array_vals = new List<double>();
            // A null multiplier means 1, which is what every tenths list here passes.
            if (!multi.HasValue) multi = 1;

            // The bound is inclusive, so index 0 holds 0 and the highest index num_values is
            // present too. Changing it to < drops the last entry, such as 0.9 from the tenths list
            // or 0.75 from the quarter list.
            for (int i = 0; i <= num_values; ++i)
            {
                // The cast keeps the division in floating point. In integer arithmetic 1 * 25 /
                // 100 would be 0, and the quarter list would collapse to zeros. For the same
                // reason a divider of 0 gives infinity, or NaN for i = 0, rather than an
                // exception.
                array_vals.Add(((double)i * multi.Value) / divider);
            }
            // Each call returns a newly created list.
            return array_vals;
        }
    }
}
