using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// This is the field set for DDR SDRAM modules. It is built by taking over or adapting fields of
  /// a base SubFieldGroups and adding fields of its own, with texts in German or English according
  /// to Language.IsGerman.
  /// </summary>
  public class MemTypeDdr : SubFieldGroups
  {
    /// <summary>
    /// TypeName, TypeId 7 and VersionString are set after the base constructor has run.
    /// </summary>
    public MemTypeDdr(SubFieldGroups subfield_groups, int[] reg_values)
      : base(subfield_groups, reg_values)
    {
      TypeName = "DDR SDRAM";
      TypeId = 7;
      VersionString = "JEDEC Standard No. 21-C - 4.1.2.4 (Appendix D) Rev. 1.0";
    }

    /// <summary>
    /// Builds the DDR field list from the base groups. In AddSubFieldFromList and
    /// GetCreatedSubField, the first number picks the group and the second the entry within it.
    /// DefineBits takes a register offset, a bit offset and a bit length, and split fields add a
    /// second offset pair and a multiplier table.
    /// </summary>
    protected override void CopyData(SubFieldGroups subfield_groups)
    {
      AddSubFieldFromList(0, 0, subfield_groups);
      SubField bytes_sub_f = subfield_groups.GetCreatedSubField(0, 0);
      bytes_sub_f = subfield_groups.GetCreatedSubField(0, 1);
      // The default of base field (0,1) is set before the field is added, so the added field
      // carries 8.
      bytes_sub_f.DefaultValue = 8;
      AddSubField(0, bytes_sub_f, subfield_groups);
      bytes_sub_f = subfield_groups.GetCreatedSubField(0, 2);
      // The base revision texts are dropped. 0x10 stands for Rev 1.0 and is made the default,
      // matching the VersionString set in the constructor.
      bytes_sub_f.ClearListBoxTexts();
      bytes_sub_f.SetListBoxText(0, "Rev 0.0");
      bytes_sub_f.SetListBoxText(0x10, "Rev 1.0");
      bytes_sub_f.DefaultValue = 0x10;
      AddSubField(0, bytes_sub_f, subfield_groups);

      // Group 1 is taken over from the base set as it is, entries 0 to 7.
      AddSubFieldFromList(1, 0, subfield_groups);
      AddSubFieldFromList(1, 1, subfield_groups);
      AddSubFieldFromList(1, 2, subfield_groups);
      AddSubFieldFromList(1, 3, subfield_groups);
      AddSubFieldFromList(1, 4, subfield_groups);
      AddSubFieldFromList(1, 5, subfield_groups);
      AddSubFieldFromList(1, 6, subfield_groups);
      AddSubFieldFromList(1, 7, subfield_groups);

      SubField byte_3 = new SubField(m_reg_values);
      // Texts are chosen once, while the fields are built. A later change of Language.IsGerman
      // does not reach them unless the fields are built again.
      if (Language.IsGerman)
      {
        byte_3.Name = "Zeilen (Bank 1)";
        byte_3.DescriptionShort = "Anzahl der Zeilen-Adressen (Bank 1)";
        byte_3.Description = "Dies Feld spezifiziert die Modul Zeilen-Adressierung in (Bank 1/Bank 2). " + "\r\n" +
            "Bank=1 oder Bank 1=Bank 2: # Zeilen-Adressen für jede Bank " + "\r\n" +
            "Bank 1!=Bank 2: # Zeilen-Adressen für Bank 1";
      }
      else
      {
        byte_3.Name = "Rows (Bank 1)";
        byte_3.DescriptionShort = "Number of Row Addresses (Bank 1)";
        byte_3.Description = "This field specifies the module's row addressing (Bank 1/Bank 2). " + "\r\n" +
            "Bank=1 or Bank 1=Bank 2: # row addresses for each bank " + "\r\n" +
            "Bank 1!=Bank 2: # row addresses for Bank 1";
      }
      byte_3.ValueType = SubField.EValueType.Integer;
      byte_3.DisplayType = SubField.EDisplayType.ComboBox;
      // Byte 3 holds both banks, with bank 1 rows in the low nibble and bank 2 rows in the high
      // nibble. A value of 0x0D reads as 13 rows for bank 1 and 0 for bank 2, which is the "no
      // second bank" case.
      byte_3.DefineBits(3, 0, 4);
      // Bank 1 needs at least one row. Only the bank 2 nibble uses 0 as its "no second bank"
      // value.
      byte_3.MinValue = 1;
      AddSubField(2, byte_3, subfield_groups);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Zeilen (Bank 2)";
        byte_3.DescriptionShort = "Anzahl der Zeilen-Adressen (Bank 2)";
        byte_3.Description = "Dies Feld spezifiziert die Zeilen-Adressierung in (Bank 2). " + "\r\n" +
            "Bank 1!=Bank 2: # Zeilen-Adressierung in Bank 2";
        byte_3.SetListBoxText(0, "Keine zweite asymmetrische physikalische Bank");
      }
      else
      {
        byte_3.Name = "Rows (Bank 2)";
        byte_3.DescriptionShort = "Number of Row Addresses (Bank 2)";
        byte_3.Description = "This field specifies the row addressing (Bank 2). " + "\r\n" +
            "Bank 1!=Bank 2: # row addresses for Bank 2";
        byte_3.SetListBoxText(0, "No 2nd Asymmetric Physical Bank");
      }
      byte_3.ValueType = SubField.EValueType.Integer;
      byte_3.DisplayType = SubField.EDisplayType.ComboBox;
      byte_3.DefineBits(3, 4, 4);
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Spalten (Bank 1)";
        byte_3.DescriptionShort = "Anzahl der Spalten-Adressen in (Bank 1)";
        byte_3.Description = "Dies Feld spezifiziert die Spalten-Adressierung des Moduls." + "\r\n" +
            "Bank=1 oder Bank 1=Bank 2: # Spalten-Adressen für jede Bank " + "\r\n" +
            "Bank 1!=Bank 2: # Spalten-Adressen für Bank 1";
      }
      else
      {
        byte_3.Name = "Columns (Bank 1)";
        byte_3.DescriptionShort = "Number of Column Addresses (Bank 1)";
        byte_3.Description = "This field specifies the column addressing on the module." + "\r\n" +
            "Bank=1 or Bank 1=Bank 2: # column addresses for each bank " + "\r\n" +
            "Bank 1!=Bank 2: # column addresses for Bank 1";
      }
      byte_3.ValueType = SubField.EValueType.Integer;
      byte_3.DisplayType = SubField.EDisplayType.ListBox;
      byte_3.DisplayType = SubField.EDisplayType.ComboBox;
      // Byte 4 has the same nibble layout as byte 3, but for columns. Here too only bank 2 may be
      // 0.
      byte_3.DefineBits(4, 0, 4);
      byte_3.MinValue = 1;
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Spalten (Bank 2)";
        byte_3.DescriptionShort = "Anzahl der Spalten-Adressen in (Bank 2)";
        byte_3.Description = "Dies Feld spezifiziert die Spalten-Adressierung in (Bank 2). " + "\r\n" +
            "Bank 1!=Bank 2: # Spalten-Adressen für  Bank 2";
        byte_3.SetListBoxText(0, "Keine zweite asymmetrische physikalische Bank");
      }
      else
      {
        byte_3.Name = "Columns (Bank 2)";
        byte_3.DescriptionShort = "Number of Column Addresses (Bank 2)";
        byte_3.Description = "This field specifies the column addressing (Bank 2). " + "\r\n" +
            "Bank 1!=Bank 2: # column addresses for Bank 2";
        byte_3.SetListBoxText(0, "No 2nd Asymmetric Physical Bank");
      }
      byte_3.ValueType = SubField.EValueType.Integer;
      byte_3.DisplayType = SubField.EDisplayType.ListBox;
      byte_3.DisplayType = SubField.EDisplayType.ComboBox;
      byte_3.DefineBits(4, 4, 4);
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "DIMM Bänke";
        byte_3.DescriptionShort = "Anzahl der DIMM Bänke";
        byte_3.Description = "Dies Feld spezifiziert die Anzahl an physischen Bänken auf dem Modul.";
      }
      else
      {
        byte_3.Name = "DIMM Banks";
        byte_3.DescriptionShort = "Number of DIMM Banks";
        byte_3.Description = "This field specifies the number of physical banks on the module.";
      }
      byte_3.ValueType = SubField.EValueType.Integer;
      // This field covers the whole of byte 5, with at least one physical bank.
      byte_3.DefineBits(5, 0, 8);
      byte_3.MinValue = 1;
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Attrib.: WE Latezzeit";
        byte_3.DescriptionShort = "SDRAM Geräte Attribut WE Latenzzeit";
        byte_3.Description = "Dies Feld spezifiziert welche der programmierbaren WE Latenzzeiten für das Modul akzeptabel sind.";
      }
      else
      {
        byte_3.Name = "Attrib.: WE Latency";
        byte_3.DescriptionShort = "SDRAM Device Attrib. WE Latency";
        byte_3.Description = "This field specifies which of the programmable WE latencies are acceptable for the module.";
      }
      byte_3.ValueType = SubField.EValueType.Integer;
      byte_3.DisplayType = SubField.EDisplayType.ListView;
      byte_3.DefineBits(0x14, 0, 7);
      // Keys are 1 << i, one bit per latency. A byte of 0x06 marks WE latencies 1 and 2.
      for (int i = 0; i < 8; i++)
      {
        if (Language.IsGerman)
        {
          byte_3.SetListBoxText(1 << i, "Unterstützt: WE Latenzzeit= " + i);
        }
        else
        {
          byte_3.SetListBoxText(1 << i, "Supports: WE Latency= " + i);
        }
      }
      AddSubField(byte_3);

      // Only the texts of this field are set here. No bits or range are defined for it in this
      // method.
      SubField sub_w = new SubFieldDataWidth(m_reg_values);
      if (Language.IsGerman)
      {
        sub_w.Name = "Daten-Breite";
        sub_w.DescriptionShort = "Modul Daten-Breite";
        sub_w.Description = "Dies Feld spezifiziert die Modul Daten-Breite. ";
      }
      else
      {
        sub_w.Name = "Data Width";
        sub_w.DescriptionShort = "Module Data Width";
        sub_w.Description = "This field specifies the module's data width. ";
      }
      AddSubField(sub_w);

      AddSubFieldFromList(2, 8, subfield_groups);

      // Base field (2,9) is moved to bits 0 and 1 of byte 11, and its texts are cleared. Only the
      // three choices 0 to 2 are listed.
      bytes_sub_f = subfield_groups.GetCreatedSubField(2, 9);
      bytes_sub_f.DefineBits(11, 0, 2);
      bytes_sub_f.ClearListBoxTexts();
      bytes_sub_f.DisplayType = SubField.EDisplayType.ComboBox;
      if (Language.IsGerman)
      {
        bytes_sub_f.SetListBoxText(0, "Keine");
        bytes_sub_f.SetListBoxText(1, "Daten Parität");
        bytes_sub_f.SetListBoxText(2, "Daten ECC");
      }
      else
      {
        bytes_sub_f.SetListBoxText(0, "None");
        bytes_sub_f.SetListBoxText(1, "Data Parity");
        bytes_sub_f.SetListBoxText(2, "Data ECC");
      }
      bytes_sub_f.DisplayDefTextOnly = true;
      AddSubField(2, bytes_sub_f, subfield_groups);

      // There is no ClearListBoxTexts here, so the base texts remain and the six values 0x80 to
      // 0x85 are added. MaxValue 0xFF below lets the full byte, bit 7 included, be entered.
      bytes_sub_f = subfield_groups.GetCreatedSubField(2, 10);
      if (Language.IsGerman)
      {
        bytes_sub_f.SetListBoxText(0x80, "Selbst Erholung - Normal (15.625 µs)");
        bytes_sub_f.SetListBoxText(0x81, "Selbst Erholung - Reduziert (.25x)...3.9 µs");
        bytes_sub_f.SetListBoxText(0x82, "Selbst Erholung - Reduziert (.5x)...7.8 µs");
        bytes_sub_f.SetListBoxText(0x83, "Selbst Erholung - Erweitert (2x)...31.3 µs");
        bytes_sub_f.SetListBoxText(0x84, "Selbst Erholung - Erweitert (4x)...62.5 µs");
        bytes_sub_f.SetListBoxText(0x85, "Selbst Erholung - Erweitert (8x)...125 µs)");
      }
      else
      {
        bytes_sub_f.SetListBoxText(0x80, "Self Refresh - Normal (15.625 µs)");
        bytes_sub_f.SetListBoxText(0x81, "Self Refresh - Reduced (.25x)...3.9 µs");
        bytes_sub_f.SetListBoxText(0x82, "Self Refresh - Reduced (.5x)...7.8 µs");
        bytes_sub_f.SetListBoxText(0x83, "Self Refresh - Extended (2x)...31.3 µs");
        bytes_sub_f.SetListBoxText(0x84, "Self Refresh - Extended (4x)...62.5 µs");
        bytes_sub_f.SetListBoxText(0x85, "Self Refresh - Extended (8x)...125 µs)");
      }
      bytes_sub_f.MaxValue = 0xFF;
      bytes_sub_f.DisplayDefTextOnly = true;
      AddSubField(2, bytes_sub_f, subfield_groups);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Daten-Breite (Bank 1)";
        byte_3.DescriptionShort = "Primäre SDRAM Breite (Bank 1)";
        byte_3.Description = "Dies Feld spezifiziert die Breite der primären Daten in (Bank 1).";
      }
      else
      {
        byte_3.Name = "Data Width (Bank 1)";
        byte_3.DescriptionShort = "Primary SDRAM Width (Bank 1)";
        byte_3.Description = "This field specifies the width of the primary data (Bank 1).";
      }
      // Byte 0x0D is split. Bits 0 to 6 give the bank 1 width, and bit 7 flags bank 2 as twice
      // that width. A byte of 0x88 reads as 8 bit for bank 1 and 16 bit for bank 2.
      byte_3.DefineBits(0x0D, 0, 7);
      // A bank 1 width of 0 falls below MinValue. Only the bank 2 flag may be 0.
      byte_3.MinValue = 1;
      byte_3.Unit = "Bit";
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Daten-Breite (Bank 2)";
        byte_3.DescriptionShort = "Primäre SDRAM Breite (Bank 2)";
        byte_3.Description = "Dies Feld spezifiziert die Breite der primären Daten in (Bank 2).";
        byte_3.SetListBoxText(0, "Keine Bank 2 oder Breite von Bank 2 = Bank 1");
      }
      else
      {
        byte_3.Name = "Data Width (Bank 2)";
        byte_3.DescriptionShort = "Primary SDRAM Width (Bank 2)";
        byte_3.Description = "This field specifies the width of the primary data (Bank 2).";
        byte_3.SetListBoxText(0, "No Bank 2 or Width Bank 2 = Bank 1");
      }
      byte_3.SetListBoxText(1, "Bank 2 = 2 * Bank 1");
      byte_3.DisplayType = SubField.EDisplayType.ComboBox;
      byte_3.DefineBits(0x0D, 7, 1);
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Fehler-Prüfungs-Breite (Bank 1)";
        byte_3.DescriptionShort = "Fehler-Prüfung SDRAM Breite (Bank 1)";
        byte_3.Description = "Dies Feld spezifiziert die Fehler-Prüfungsbreite dieses Moduls, falls es eine Fehler-Prüfung beinhaltet und das primäre Daten SDRAM diese Bits nicht einbindet.";
      }
      else
      {
        byte_3.Name = "Err Check Width (Bank 1)";
        byte_3.DescriptionShort = "Error Checking SDRAM Width (Bank 1)";
        byte_3.Description = "This field specifies the error checking width of this module if it incorporates error checking and the primary data SDRAM does not include these bits.";
      }
      // Byte 0x0E uses the same split as 0x0D: the width sits in bits 0 to 6 and the doubling flag
      // for bank 2 in bit 7.
      byte_3.DefineBits(0x0E, 0, 7);
      byte_3.MinValue = 1;
      byte_3.Unit = "Bit";
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Fehler-Prüfungs-Breite (Bank 2)";
        byte_3.DescriptionShort = "Fehler-Prüfung SDRAM Breite (Bank 2)";
        byte_3.Description = "Dies Feld spezifiziert die Fehler-Prüfungsbreite von Bank 2.";
        byte_3.SetListBoxText(0, "Keine Bank 2 oder Breite Bank 2 = Bank 1");
      }
      else
      {
        byte_3.Name = "Err Check Width (Bank 2)";
        byte_3.DescriptionShort = "Error Checking SDRAM Width (Bank 2)";
        byte_3.Description = "This option is used to specify the error checking width of Bank 2.";
        byte_3.SetListBoxText(0, "No Bank 2 or Width Bank 2 = Bank 1");
      }
      byte_3.DisplayType = SubField.EDisplayType.ComboBox;
      byte_3.DefineBits(0x0E, 7, 1);
      byte_3.SetListBoxText(1, "Bank 2 = 2 * Bank 1");
      AddSubField(byte_3);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "Minimale Takt-Verzögerung   ";
        byte_3.DescriptionShort = "Minimale Takt-Verzögerung";
        byte_3.Description = "Dies Feld spezifiziert die  minimale Takt-Verzögerung, bei aufeinanderfolgenden zufälligen Spalten-Zugriffen.";
        byte_3.Unit = "Schläge";
      }
      else
      {
        byte_3.Name = "Minimum Clock Delay   ";
        byte_3.DescriptionShort = "Minimum Clock Delay";
        byte_3.Description = "This field specifies the minimum clock delay, back to back random column accesses.";
        byte_3.Unit = "Clocks";
      }
      byte_3.ValueType = SubField.EValueType.Integer;
      byte_3.DisplayType = SubField.EDisplayType.ListBox;
      // This field covers the whole of byte 0x0F, with at least 1 clock.
      byte_3.DefineBits(0x0F, 0, 8);
      byte_3.MinValue = 1;
      AddSubField(byte_3);

      // Only the register offset of base field (2,13) is kept, and the field is widened to the
      // whole byte. The DefineBits call further down then places it at byte 0x10.
      bytes_sub_f = subfield_groups.GetCreatedSubField(2, 13);
      int bit_group_ofs, bit_ofs, bit_len, bit_group_ofs_2, bit_ofs_2;
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len);
      bytes_sub_f.DisplayType = SubField.EDisplayType.ListView;
      bytes_sub_f.DefineBits(bit_group_ofs, 0, 8);
      // The base texts are cleared first, so none of them remain next to the DDR texts.
      bytes_sub_f.ClearListBoxTexts();
      // Keys are single-bit masks. Bits 0 to 3 stand for burst lengths 1, 2, 4 and 8, and bit 7
      // stands for page. A byte of 0x0E marks lengths 2, 4 and 8.
      if (Language.IsGerman)
      {
        bytes_sub_f.SetListBoxText(0, "Nicht unterstützt");
        bytes_sub_f.SetListBoxText(1, "Burst Länge=1");
        bytes_sub_f.SetListBoxText(2, "Burst Länge=2");
        bytes_sub_f.SetListBoxText(4, "Burst Länge=4");
        bytes_sub_f.SetListBoxText(8, "Burst Länge=8");
        bytes_sub_f.SetListBoxText(0x80, "Burst Länge=Seite");
      }
      else
      {
        bytes_sub_f.SetListBoxText(0, "Not supported");
        bytes_sub_f.SetListBoxText(1, "Burst Length=1");
        bytes_sub_f.SetListBoxText(2, "Burst Length=2");
        bytes_sub_f.SetListBoxText(4, "Burst Length=4");
        bytes_sub_f.SetListBoxText(8, "Burst Length=8");
        bytes_sub_f.SetListBoxText(0x80, "Burst Length=Page");
      }
      bytes_sub_f.DefineBits(0x10, 0, 8);
      bytes_sub_f.SetListBoxText(0, String.Empty);
      AddSubField(2, bytes_sub_f, subfield_groups);

      AddSubFieldFromList(2, 14, subfield_groups);

      sub_w = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        sub_w.Name = "Bank Dichte";
        sub_w.DescriptionShort = "Modul Bank Dichte";
        sub_w.Description = "Diese Optionen spezifizieren die unterstützte Dichte jeder physikalischen Bank. Mindestens eine Option muss gesetzt werden";
      }
      else
      {
        sub_w.Name = "Bank Density";
        sub_w.DescriptionShort = "Module Bank Density";
        sub_w.Description = "These options specify the supported density of each physical bank. At least one option must be set";
      }
      sub_w.DisplayType = SubField.EDisplayType.ListView;
      // Each bit of byte 0x1F is one density option. MinValue 1 keeps at least one bit set, as the
      // description demands. Bits 0 to 2 each carry two sizes in one text.
      sub_w.DefineBits(0x1F, 0, 8);
      sub_w.MinValue = 1;
      sub_w.SetListBoxText(1, "1 GB/4 MB");
      sub_w.SetListBoxText(2, "2 GB/8 MB");
      sub_w.SetListBoxText(4, "4 GB/16 MB");
      sub_w.SetListBoxText(8, "32 MB");
      sub_w.SetListBoxText(0x10, "64 MB");
      sub_w.SetListBoxText(0x20, "128 MB");
      sub_w.SetListBoxText(0x40, "256 MB");
      sub_w.SetListBoxText(0x80, "512 MB");
      AddSubField(sub_w);

      sub_w = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        sub_w.Name = "Modul Attribute";
        sub_w.DescriptionShort = "SDRAM Module Attribute";
        sub_w.Description = "Diese Optionen spezifizieren verschiedene Aspekte des Moduls. \r\n" +
            "\r\n" +
            "* Adresse: RAS, CAS, WE, CKE, CS";
        sub_w.SetListBoxText(1, "Gepufferte Adresse und Kontroll-Eingänge *");
        sub_w.SetListBoxText(2, "Registrierte Adresse und Kontroll-Eingänge *");
        sub_w.SetListBoxText(4, "On-Card PLL (Takt)");
        sub_w.SetListBoxText(8, "FET Schalter On-Card Aktiviert");
        sub_w.SetListBoxText(0x10, "FET Schalter Extern Aktiviert");
        sub_w.SetListBoxText(0x20, "Differentieller Takt-Eingang");
      }
      else
      {
        sub_w.Name = "Modules Attributes";
        sub_w.DescriptionShort = "SDRAM Modules Attributes";
        sub_w.Description = "These options specify various aspects of the module. \r\n" +
            "\r\n" +
            "* Address: RAS, CAS, WE, CKE, CS";
        sub_w.SetListBoxText(1, "Buffered Address and Control Inputs *");
        sub_w.SetListBoxText(2, "Registered Address and Control Inputs *");
        sub_w.SetListBoxText(4, "On-Card PLL (Clock)");
        sub_w.SetListBoxText(8, "FET Switch On-Card Enable");
        sub_w.SetListBoxText(0x10, "FET Switch External Enable");
        sub_w.SetListBoxText(0x20, "Differential Clock Input");
      }
      sub_w.DisplayType = SubField.EDisplayType.ListView;
      // This field covers byte 0x15, bits 0 to 5, one option per bit. Bits 6 and 7 lie outside the
      // field.
      sub_w.DefineBits(0x15, 0, 6);
      sub_w.SetListBoxText(0, String.Empty);
      AddSubField(3, sub_w, subfield_groups);

      sub_w = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        sub_w.Name = "SDRAM Geräte-Attribute";
        sub_w.DescriptionShort = "SDRAM Geräte Attrib.: Inklusive Schwachem Treiber";
        sub_w.Description = "Diese Optionen spezifizieren verschiedene Aspekte des Moduls." + "\r\n\r\n" +
                "* Die Toleranz bezieht sich auf den gesamten Spannungsbereich des Moduls.";
        sub_w.SetListBoxText(1, "Inklusive Schwachem Treiber");
        sub_w.SetListBoxText(0x10, "Untere VCC*: Toleranz: Nicht Gesetzt: 0,2 V / Gesetzt: TBD");
        sub_w.SetListBoxText(0x20, "Obere VCC*: Toleranz: Nicht Gesetzt: 0,2 V / Gesetzt: TBD");
        sub_w.SetListBoxText(0x40, "Unterstützt: Gleichzeitige Auto-Aufladung");
        sub_w.SetListBoxText(0x80, "Unterstützt: Schnelle Auto-Aufladung");
      }
      else
      {
        sub_w.Name = "SDRAM Device Attributes";
        sub_w.DescriptionShort = "SDRAM Device Attrib.: Includes Weak Driver";
        sub_w.Description = "These options specify various aspects of the module." + "\r\n\r\n" +
                "* Tolerance refers to the module's voltage range.";
        sub_w.SetListBoxText(1, "Includes Weak Driver");
        sub_w.SetListBoxText(0x10, "Lower VCC*: tolerance: Not Set: 0.2 V / Set: TBD");
        sub_w.SetListBoxText(0x20, "Upper VCC*: tolerance: Not Set: 0.2 V / Set: TBD");
        sub_w.SetListBoxText(0x40, "Supported: Concurrent Auto Precharge");
        sub_w.SetListBoxText(0x80, "Supported: Fast AP");
      }
      sub_w.DisplayType = SubField.EDisplayType.ListView;
      // This field covers the whole of byte 0x16. Bits 1 to 3 have no text of their own.
      sub_w.DefineBits(0x16, 0, 8);
      sub_w.SetListBoxText(0, String.Empty);
      AddSubField(3, sub_w, subfield_groups);

      // One variable serves every split field below. GetDefinedBits fills it, then it is cleared
      // and replaced by a fresh table before DefineBits is called.
      List<double> mult_values = new List<double>();

      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 0);
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len,
         out bit_group_ofs_2, out bit_ofs_2, ref mult_values);
      mult_values.Clear();
      // The base field keeps its bit positions, and only its multiplier table is swapped for the
      // tenths table. The list filled by GetDefinedBits is replaced, not reused.
      mult_values = CreateArrayLowNibble();
      bytes_sub_f.DefineBits(bit_group_ofs, bit_ofs, bit_len, bit_group_ofs_2, bit_ofs_2,
        mult_values);
      AddSubField(4, bytes_sub_f, subfield_groups);
      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 1);
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len,
        out bit_group_ofs_2, out bit_ofs_2, ref mult_values);
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      bytes_sub_f.DefineBits(bit_group_ofs, bit_ofs, bit_len, bit_group_ofs_2, bit_ofs_2,
        mult_values);
      bytes_sub_f.MaxValue = 0.99;
      AddSubField(4, bytes_sub_f, subfield_groups);
      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 2);
      // Only the register offset of base field (4,2) is kept, and the field is narrowed to bits 0
      // to 6.
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len);
      bytes_sub_f.ClearListBoxTexts();
      bytes_sub_f.DefineBits(bit_group_ofs, 0, 7);
      // Bit i stands for CAS latency 1 + i/2, in half steps from 1 to 4. A byte of 0x0C marks
      // latencies 2 and 2.5.
      if (Language.IsGerman)
      {
        bytes_sub_f.SetListBoxText(0, "Nicht unterstützt");
        bytes_sub_f.SetListBoxText(1, "Unterstützt CAS Latenzzeit=1 ");
        bytes_sub_f.SetListBoxText(2, "Unterstützt CAS Latenzzeit=1,5");
        bytes_sub_f.SetListBoxText(4, "Unterstützt CAS Latenzzeit=2");
        bytes_sub_f.SetListBoxText(8, "Unterstützt CAS Latenzzeit=2,5");
        bytes_sub_f.SetListBoxText(0x10, "Unterstützt CAS Latenzzeit=3");
        bytes_sub_f.SetListBoxText(0x20, "Unterstützt CAS Latenzzeit=3,5");
        bytes_sub_f.SetListBoxText(0x40, "Unterstützt CAS Latenzzeit=4");
      }
      else
      {
        bytes_sub_f.SetListBoxText(0, "not supported");
        bytes_sub_f.SetListBoxText(1, "Supports CAS latency=1 ");
        bytes_sub_f.SetListBoxText(2, "Supports CAS latency=1.5");
        bytes_sub_f.SetListBoxText(4, "Supports CAS latency=2");
        bytes_sub_f.SetListBoxText(8, "Supports CAS latency=2.5");
        bytes_sub_f.SetListBoxText(0x10, "Supports CAS latency=3");
        bytes_sub_f.SetListBoxText(0x20, "Supports CAS latency=3.5");
        bytes_sub_f.SetListBoxText(0x40, "Supports CAS latency=4");
      }
      AddSubField(4, bytes_sub_f, subfield_groups);
      sub_w = new SubField(m_reg_values);
      // This field covers byte 0x13, bits 0 to 6. Bit i stands for CS latency i, so 0x01 marks
      // latency 0.
      if (Language.IsGerman)
      {
        sub_w.Name = "CS Latenzzeit";
        sub_w.DescriptionShort = "SDRAM Geräte Attribute: CS Latenzzeit";
        sub_w.Description = "Dies Feld spezifiziert die akzeptable CAS Latenzzeiten.";
        sub_w.SetListBoxText(0, "Nicht unterstützt");
        sub_w.SetListBoxText(1, "Unterstützt CS Latenzzeit=0 ");
        sub_w.SetListBoxText(2, "Unterstützt CS Latenzzeit=1");
        sub_w.SetListBoxText(4, "Unterstützt CS Latenzzeit=2");
        sub_w.SetListBoxText(8, "Unterstützt CS Latenzzeit=3");
        sub_w.SetListBoxText(0x10, "Unterstützt CS Latenzzeit=4");
        sub_w.SetListBoxText(0x20, "Unterstützt CS Latenzzeit=5");
        sub_w.SetListBoxText(0x40, "Unterstützt CS Latenzzeit=6");
      }
      else
      {
        sub_w.Name = "CS Latency";
        sub_w.DescriptionShort = "SDRAM Device Attributes: CS Latency";
        sub_w.Description = "This field specifies the acceptable CAS latencies.";
        sub_w.SetListBoxText(0, "not supported");
        sub_w.SetListBoxText(1, "Supports CS latency=0 ");
        sub_w.SetListBoxText(2, "Supports CS latency=1");
        sub_w.SetListBoxText(4, "Supports CS latency=2");
        sub_w.SetListBoxText(8, "Supports CS latency=3");
        sub_w.SetListBoxText(0x10, "Supports CS latency=4");
        sub_w.SetListBoxText(0x20, "Supports CS latency=5");
        sub_w.SetListBoxText(0x40, "Supports CS latency=6");
      }
      sub_w.DisplayType = SubField.EDisplayType.ListView;
      sub_w.DefineBits(0x13, 0, 7);
      AddSubField(sub_w);
      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 3);
      if (Language.IsGerman)
      {
        bytes_sub_f.Description = "Dies Feld spezifiziert die 'Minimale Taktzyklus-Zeit' bei reduzierter CAS Latenzzeit X-0,5. ";
      }
      else
      {
        bytes_sub_f.Description = "This field specifies the 'Minimum Clock Cycle Time' at reduced CAS Latency X-0.5. ";
      }
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len,
         out bit_group_ofs_2, out bit_ofs_2, ref mult_values);
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      bytes_sub_f.DefineBits(bit_group_ofs, bit_ofs, bit_len, bit_group_ofs_2, bit_ofs_2,
        mult_values);
      AddSubField(4, bytes_sub_f, subfield_groups);
      // Base field (4,6) serves as the template for two fields. This one covers CL at byte
      // 0x18, and the one further down covers CL X-1 at byte 0x1A, each placed with literal bit
      // positions.
      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 6);
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len,
         out bit_group_ofs_2, out bit_ofs_2, ref mult_values);
      if (Language.IsGerman)
      {
        bytes_sub_f.Name = "Max. Zugriffszeit (X-0,5)";
        bytes_sub_f.DescriptionShort = "Maximale Daten Zugriffszeit (tAC) bei CL X-0,5";
        bytes_sub_f.Description = "Dies Feld spezifiziert die 'Maximale Daten Zugriffszeit' des Takts bei einer CAS Latenzzeit X-0,5.";
      }
      else
      {
        bytes_sub_f.Name = "Max. Access Time (X-0.5)";
        bytes_sub_f.DescriptionShort = "Maximum Data Access Time (tAC) at CL X-0.5";
        bytes_sub_f.Description = "This field specifies the 'Maximum Data Access Time' from clock at CAS latency X-0.5.";
      }
      bytes_sub_f.ValueType = SubField.EValueType.Float;
      bytes_sub_f.DisplayType = SubField.EDisplayType.ListBox;
      bytes_sub_f.MultValue = 0.1;
      bytes_sub_f.Unit = "ns";
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      // The upper nibble of byte 0x18 is combined with a second part read through the tenths
      // table. The result is capped at 0.99 ns.
      bytes_sub_f.DefineBits(0x18, 4, 4, 0, 4, mult_values);
      bytes_sub_f.MaxValue = 0.99;
      AddSubField(bytes_sub_f);
      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 5);
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len,
         out bit_group_ofs_2, out bit_ofs_2, ref mult_values);
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      bytes_sub_f.DefineBits(bit_group_ofs, bit_ofs, bit_len, bit_group_ofs_2, bit_ofs_2,
        mult_values);
      if (Language.IsGerman)
      {
        bytes_sub_f.DescriptionShort = "Minimale Taktzyklus-Zeit";
        bytes_sub_f.Description = "Dies Feld spezifiziert die 'Minimale Taktzyklus-Zeit' bei CAS Latenzzeit X-1. ";
      }
      else
      {
        bytes_sub_f.DescriptionShort = "Minimum Clock Cycle Time";
        bytes_sub_f.Description = "This field specifies the 'Minimum Clock Cycle Time' at CAS latency X-1. ";
      }
      AddSubField(4, bytes_sub_f, subfield_groups);
      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 6);
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len,
         out bit_group_ofs_2, out bit_ofs_2, ref mult_values);
      if (Language.IsGerman)
      {
        bytes_sub_f.Name = "Max. Zugriffszeit (X-1)";
        bytes_sub_f.DescriptionShort = "Maximale Daten Zugriffszeit (tAC) bei CL X-1";
        bytes_sub_f.Description = "Dies Feld spezifiziert die 'Maximale Daten Zugriffszeit' des Takts bei CAS Latenzzeit X-1.";
      }
      else
      {
        bytes_sub_f.Name = "Max. Access Time (X-1)";
        bytes_sub_f.DescriptionShort = "Maximum Data Access Time (tAC) at CL X-1";
        bytes_sub_f.Description = "This field specifies the 'Maximum Data Access Time' from clock at CAS latency X-1.";
      }
      bytes_sub_f.MultValue = 0.1;
      bytes_sub_f.Unit = "ns";
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      // This field has the same layout as the field, at byte 0x1A.
      bytes_sub_f.DefineBits(0x1A, 4, 4, 0, 4, mult_values);
      bytes_sub_f.MaxValue = 0.99;
      AddSubField(bytes_sub_f);

      // Group 4 entries 7 to 12 are taken over from the base set as they are.
      AddSubFieldFromList(4, 7, subfield_groups);

      AddSubFieldFromList(4, 8, subfield_groups);

      AddSubFieldFromList(4, 9, subfield_groups);

      AddSubFieldFromList(4, 10, subfield_groups);

      AddSubFieldFromList(4, 11, subfield_groups);

      AddSubFieldFromList(4, 12, subfield_groups);

      SubField sub_s = new SubFieldSplit(m_reg_values);
      if (Language.IsGerman)
      {
        sub_s.Name = "Eingabe Aufbauzeit";
        sub_s.DescriptionShort = "Daten Eingabe Aufbauzeit vor Takt";
        sub_s.Description = "Dies Feld spezifiziert die Daten-Eingabe-Aufbau-Zeit. Die Zeit wird benötigt" +
            "vor der steigenden Flanke des Taktes.";
      }
      else
      {
        sub_s.Name = "Input Setup Time";
        sub_s.DescriptionShort = "Data Input Setup Time before Clock";
        sub_s.Description = "This field specifies the data input setup time. The time is needed before the rising edge of the clock.";
      }
      // Byte 0x22 is split like the access-time fields: the upper nibble plus a second part
      // through the tenths table, capped at 0.99 ns.
      sub_s.ValueType = SubField.EValueType.Float;
      sub_s.MultValue = 0.1;
      sub_s.Unit = "ns";
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      sub_s.DefineBits(0x22, 4, 4, 0, 4, mult_values);
      sub_s.MaxValue = 0.99;
      AddSubField(4, sub_s, subfield_groups);
      sub_s = new SubFieldSplit(m_reg_values);
      if (Language.IsGerman)
      {
        sub_s.Name = "Eingangs-Halte-Zeit  ";
        sub_s.DescriptionShort = "Daten-Eingangs-Halte-Zeit nach Takt";
        sub_s.Description = "Dies Feld spezifiziert die Eingangs-Halte-Zeit. Diese wird benötigt nach der steigenden Flanke des Takts.";
      }
      else
      {
        sub_s.Name = "Input Hold Time  ";
        sub_s.DescriptionShort = "Data Input Hold Time after Clock";
        sub_s.Description = "This field specifies the input hold time. It is needed after the rising edge of the clock.";
      }
      sub_s.ValueType = SubField.EValueType.Float;
      sub_s.MultValue = 0.1;
      sub_s.Unit = "ns";
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      // Byte 0x23 uses the same layout and cap as the setup time.
      sub_s.DefineBits(0x23, 4, 4, 0, 4, mult_values);
      sub_s.MaxValue = 0.99;
      AddSubField(sub_s);

      // Only the texts of base field (4,19) are taken over. A fresh field is built for byte 0x29
      // with its own range of 1 to 254 ns, and the base field's properties are not touched.
      sub_w = subfield_groups.GetSubField(4, 19);
      sub_s = new SubField(m_reg_values);
      sub_s.Name = sub_w.Name;
      sub_s.DescriptionShort = sub_w.DescriptionShort;
      sub_s.Description = sub_w.Description;
      sub_s.DefineBits(0x29, 0, 8);
      sub_s.MinValue = 1;
      sub_s.MaxValue = 254;
      sub_s.Unit = "ns";
      AddSubField(4, sub_s, subfield_groups);
      
      // This works the same as above for byte 0x2A, with a lower bound of 1 and no upper bound set
      // here.
      sub_w = subfield_groups.GetSubField(4, 20);
      sub_s = new SubField(m_reg_values);
      sub_s.Name = sub_w.Name;
      sub_s.DescriptionShort = sub_w.DescriptionShort;
      sub_s.Description = sub_w.Description;
      sub_s.DefineBits(0x2A, 0, 8);
      sub_s.MinValue = 1;
      sub_s.Unit = "ns";
      AddSubField(4, sub_s, subfield_groups);

      bytes_sub_f = subfield_groups.GetCreatedSubField(4, 21);
      bytes_sub_f.GetDefinedBits(out bit_group_ofs, out bit_ofs, out bit_len,
        out bit_group_ofs_2, out bit_ofs_2, ref mult_values);
      mult_values.Clear();
      // Quarter steps replace the tenths table used by the other split fields. The entries are 0,
      // 0.25, 0.5 and 0.75.
      for (int i = 0; i <= 3; i++)
      {
        mult_values.Add((double)i / 4);
      }
      // Bits 2 to 7 hold a whole number from 0 to 63, and bits 0 and 1 index the quarter table.
      // That makes the top value 63 + 0.75 = 63.75, the MaxValue set below. A raw 0x1E gives 7 and
      // index 2, so 7.5.
      bytes_sub_f.DefineBits(bit_group_ofs, 2, 6, 0, 2, mult_values);
      bytes_sub_f.MinValue = 1;
      bytes_sub_f.MaxValue = 63.75;
      // Raw value 0xFB gets a text of its own, so it is not shown as a plain number.
      if (Language.IsGerman)
      {
        bytes_sub_f.SetListBoxText(0xFB, "Keine minimale Frequenz");
      }
      else
      {
        bytes_sub_f.SetListBoxText(0xFB, "No minimum frequency");
      }
      AddSubField(4, bytes_sub_f, subfield_groups);

      // Group 4 entry 22 is taken over from the base set as it is.
      AddSubFieldFromList(4, 22, subfield_groups);

      sub_s = new SubFieldSplit(m_reg_values);
      if (Language.IsGerman)
      {
        sub_s.Name = "Halte-Versatz-Faktor";
        sub_s.DescriptionShort = "DDR SDRAM Gerät Datenlese-Halte-Versatz-Faktor (tQHS)";
        sub_s.Description = "Dies Feld spezifiziert den maximalen Versatz-Faktor. Er wird benötigt bei der Kalkulation " +
            "der Lese-Halte-Zeit an der Schwelle des DQS.";
      }
      else
      {
        sub_s.Name = "Hold Skew Factor";
        sub_s.DescriptionShort = "DDR SDRAM Device Read Data Hold Skew Factor (tQHS)";
        sub_s.Description = "This field specifies the maximum skew factor. It is used in the calculation of read hold time " +
            "from edges of DQS.";
      }
      sub_s.ValueType = SubField.EValueType.Float;
      sub_s.MultValue = 0.1;
      sub_s.Unit = "ns";
      mult_values.Clear();
      mult_values = CreateArrayLowNibble();
      // Byte 0x2D uses the same layout, but the cap is 1.29 ns instead of 0.99.
      sub_s.DefineBits(0x2D, 4, 4, 0, 4, mult_values);
      sub_s.MaxValue = 1.29;
      AddSubField(sub_s);

      byte_3 = new SubField(m_reg_values);
      if (Language.IsGerman)
      {
        byte_3.Name = "SDRAM DIMM Höhe";
        byte_3.DescriptionShort = "Geräte Attribute: DDR SDRAM DIMM Höhe";
        byte_3.Description = "Dies Feld spezifiziert die DIMM Höhen-Information.";
        byte_3.SetListBoxText(0, "Keine DIMM Höhe verfügbar");
        byte_3.SetListBoxText(1, "1,125 inch to 1,25 inch");
        byte_3.SetListBoxText(2, "1,7 inch");
        byte_3.SetListBoxText(3, "Andere");
      }
      else
      {
        byte_3.Name = "SDRAM DIMM Height";
        byte_3.DescriptionShort = "Device Attributes: DDR SDRAM DIMM Height";
        byte_3.Description = "This field specifies the DIMM's height information .";
        byte_3.SetListBoxText(0, "No DIMM height available");
        byte_3.SetListBoxText(1, "1.125 inch to 1.25 inch");
        byte_3.SetListBoxText(2, "1.7 inch");
        byte_3.SetListBoxText(3, "Other");
      }
      // This field covers bits 0 and 1 of byte 0x2F, and all four values 0 to 3 have a text.
      byte_3.DefineBits(0x2F, 0, 2);
      byte_3.DisplayType = SubField.EDisplayType.ComboBox;
      AddSubField(4, byte_3, subfield_groups);
    }

    /// <summary>
    /// Creates an array of double values.
    /// Lower nibble based
    /// </summary>
    /// <returns>The created array</returns>
    private List<double> CreateArrayLowNibble()
    {
      List<double> values = new List<double>();
      // Ten entries, i/10 for i = 0 to 9, so a nibble of 3 maps to 0.3. A nibble from 10 to 15 has
      // no entry. Each call builds a new list, so no two fields share one table.
      for (int i = 0; i < 10; i++)
      {
        values.Add((double)i / 10);
      }
      return values;
    }
  }
}
