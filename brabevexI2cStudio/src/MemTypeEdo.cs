/*
 * Describes a memory type labelled Standard FPM DRAM with type id 1, built from the same shared
 * catalog of sub field groups as the other memory types. CopyData uses only part of the catalog
 * and reshapes several entries before adding them. It also builds new sub fields from scratch for
 * banks, data width, and the RAS and CAS access times. Each localized text is chosen through one
 * German flag that is read from Language.IsGerman at the start of CopyData.
 */
using System;

namespace brabevex.I2cStudio
{
    public class MemTypeEdo	:	SubFieldGroups
    {
	    public MemTypeEdo(SubFieldGroups subfield_groups, int[] reg_values)
		    : base(subfield_groups, reg_values)
	    {
		    TypeName = "Standard FPM DRAM";
		    TypeId = 1;
	    }

	    override protected void CopyData(SubFieldGroups subfield_groups)
	    {
		    // beg_bit, end_bit and size receive an entry's current bit definition so that it can
		    // be rewritten with only the third value changed.
		    int beg_bit;
		    int end_bit;
            int size;
            SubField subfield;
            SubField subfield_source;
		    SubFieldDataWidth subfield_data_width;
		    // Language.IsGerman is read once here; every text choice below branches on this copy.
		    bool german = true;

		    if (Language.IsGerman == false)
			    german = false;

		    // Only entry 0,1 of group 0 is used; entries 0,0 and 0,2 are skipped for this type.
		    AddSubFieldFromList					(0, 1, subfield_groups);
		    AddSubFieldFromList					(1, 0, subfield_groups);
		    AddSubFieldFromList					(1, 1, subfield_groups);
		    AddSubFieldFromList					(1, 2, subfield_groups);
		    AddSubFieldFromList					(1, 3, subfield_groups);
		    subfield_source = subfield_groups.GetSubField(1, 4);
		    // As with the other types, the catalog's date entry 1,4 is replaced by a SubFieldDate
		    // that keeps only its name and descriptions.
		    subfield = new SubFieldDate(m_reg_values);
		    subfield.Name                       = subfield_source.Name;
		    subfield.DescriptionShort           = subfield_source.DescriptionShort;
		    subfield.Description                = subfield_source.Description;
		    AddSubField							(subfield);
		    AddSubFieldFromList					(1, 5, subfield_groups);
            subfield = subfield_groups.GetCreatedSubField(1, 6);
            // The catalog's field length for entry 1,6 is replaced with 0x1d before the entry is
            // added.
            subfield.FieldLen = 0x1d;
            AddSubField(1, subfield, subfield_groups);
            subfield = subfield_groups.GetCreatedSubField(2, 0);
            // Entries 2,0 and 2,1 keep the first two values that GetDefinedBits reports, but get a
            // new third value (7 and 8) and a minimum of 1. For example, a definition reported as
            // (b, e, s) is rewritten as (b, e, 7).
            subfield.GetDefinedBits(out beg_bit, out end_bit, out size);
            subfield.DefineBits(beg_bit, end_bit, 7);
            subfield.MinValue = 1;
            AddSubField(2, subfield, subfield_groups);
            subfield = subfield_groups.GetCreatedSubField(2, 1);
            subfield.GetDefinedBits(out beg_bit, out end_bit, out size);
            subfield.DefineBits(beg_bit, end_bit, 8);
            subfield.MinValue = 1;
            AddSubField(2, subfield, subfield_groups);
		    // The banks field is new rather than taken from the catalog: an integer list box over
		    // DefineBits(5, 0, 8) with a minimum of 1, added with the single-argument AddSubField
		    // overload.
		    subfield = new SubField(m_reg_values);
		    if (german)
		    {
			    subfield.Name               = "Bänke";
			    subfield.DescriptionShort   = "Anzahl der Bänke";
			    subfield.Description        = "Dies Feld spezifiziert" +
													  " die Anzahl der Bänke des" +
													  " DRAM Moduls."; 
		    }
		    else
		    {
			    subfield.Name               = "Banks";
			    subfield.DescriptionShort   = "Number of Banks";
			    subfield.Description        = "This field specifies the" +
													  " DRAM Module's number of banks.";
		    }
		    subfield.ValueType				= SubField.EValueType.Integer;
		    subfield.DisplayType			= SubField.EDisplayType.ListBox;
		    subfield.DefineBits				(5, 0, 8);
            subfield.MinValue = 1;
		    AddSubField						(subfield);
		    // Data width uses its own SubFieldDataWidth type; only its name and descriptions are
		    // set here.
		    subfield_data_width = new SubFieldDataWidth(m_reg_values);
		    if (german)
		    {
			    subfield_data_width.Name               = "Daten-Breite";
			    subfield_data_width.DescriptionShort   = "Modul Daten-Breite";
			    subfield_data_width.Description        = "Dies Feld spezifiziert" +
													          " die Modul Daten-Breite."; 
		    }
		    else
		    {
			    subfield_data_width.Name               = "Data Width";
			    subfield_data_width.DescriptionShort   = "Module Data Width";
			    subfield_data_width.Description        = "This field specifies the" +
													          " module's data width.";
		    }
		    AddSubField						(subfield_data_width);
		    subfield = subfield_groups.GetCreatedSubField(2, 8);
		    // Entry 2,8 is capped at 4 before it is added.
		    subfield.MaxValue = 4;
		    AddSubField						(2, subfield, subfield_groups);
		    subfield = subfield_groups.GetCreatedSubField(2, 9);
		    // As in the DDR2 type, entry 2,9 is cleared and refilled with three choices, 0 to 2,
		    // shown in a combo box.
		    subfield.DefineBits				(11, 0, 2);
		    subfield.ClearListBoxTexts		();
		    subfield.DisplayType			= SubField.EDisplayType.ComboBox;
		    if (german)
		    {
			    subfield.SetListBoxText		(0x00, "Keine");
                subfield.SetListBoxText(0x01, "Daten Parität");
                subfield.SetListBoxText(0x02, "Daten ECC");
		    }
		    else
		    {
			    subfield.SetListBoxText		(0x00, "None");
                subfield.SetListBoxText(0x01, "Data Parity");
                subfield.SetListBoxText(0x02, "Data ECC");
            }
		    subfield.DisplayDefTextOnly		= true;
		    AddSubField						(2, subfield, subfield_groups);
		    subfield = subfield_groups.GetCreatedSubField
						                     (2, 10);
		    // Unlike entry 2,9, entry 2,10 keeps its list texts, so the six codes 0x80 to 0x85 are
		    // added alongside any texts the catalog entry already has. The maximum is then raised
		    // to 255.
		    if (german)
		    {
			    subfield.SetListBoxText		(0x80,  "Selbst Erholung - Normal (15.625 µs)");
			    subfield.SetListBoxText		(0x81,  "Selbst Erholung - Reduziert (.25x)...3.9 µs");
			    subfield.SetListBoxText		(0x82,  "Selbst Erholung - Reduziert (.5x)...7.8 µs");
			    subfield.SetListBoxText		(0x83,  "Selbst Erholung - Erweitert (2x)...31.3 µs");
			    subfield.SetListBoxText		(0x84,  "Selbst Erholung - Erweitert (4x)...62.5 µs");
			    subfield.SetListBoxText		(0x85,  "Selbst Erholung - Erweitert (8x)...125 µs)");
		    }
		    else
		    {
			    subfield.SetListBoxText		(0x80,  "Self Refresh - Normal (15.625 µs)");
			    subfield.SetListBoxText		(0x81,  "Self Refresh - Reduced (.25x)...3.9 µs");
			    subfield.SetListBoxText		(0x82,  "Self Refresh - Reduced (.5x)...7.8 µs");
			    subfield.SetListBoxText		(0x83,  "Self Refresh - Extended (2x)...31.3 µs");
			    subfield.SetListBoxText		(0x84,  "Self Refresh - Extended (4x)...62.5 µs");
			    subfield.SetListBoxText		(0x85,  "Self Refresh - Extended (8x)...125 µs)");
		    }
		    subfield.MaxValue = 255;
		    subfield.DisplayDefTextOnly		= true;
		    AddSubField						(2, subfield, subfield_groups);

		    AddSubFieldFromList					(2, 11, subfield_groups);
		    AddSubFieldFromList					(2, 12, subfield_groups);

		    // The RAS and CAS access times are new integer list boxes in ns with a minimum of 1,
		    // defined with first values 9 and 10. Both go into group 3 through the three-argument
		    // AddSubField.
		    subfield = new SubField(m_reg_values);
		    if (german)
		    {
			    subfield.Name               = "Zugriffszeit     ";
			    subfield.DescriptionShort   = "RAS Zugriffszeit (tRAC)";
			    subfield.Description        = "Dies Feld spezifiziert" +
													  " die RAS Zugriffszeit des Moduls."; 
		    }
		    else
		    {
			    subfield.Name               = "Access Time     ";
			    subfield.DescriptionShort   = "RAS Access Time (tRAC)";
			    subfield.Description        = "This field specifies the" +
													  " RAS access time of the module.";
		    }
		    subfield.ValueType				= SubField.EValueType.Integer;
		    subfield.DisplayType			= SubField.EDisplayType.ListBox;
		    subfield.Unit					= "ns";
		    subfield.DefineBits				(9, 0, 8);
            subfield.MinValue = 1;
		    AddSubField						(3, subfield, subfield_groups);

		    subfield = new SubField(m_reg_values);
		    if (german)
		    {
			    subfield.Name               = "Zugriffszeit (tCAC)";
			    subfield.DescriptionShort   = "CAS Zugriffszeit";
			    subfield.Description        = "Dies Feld spezifiziert" +
													  " die CAS Zugriffszeit des Moduls."; 
		    }
		    else
		    {
			    subfield.Name               = "Access Time (tCAC)";
			    subfield.DescriptionShort   = "CAS Access Time";
			    subfield.Description        = "This field specifies the" +
													  " CAS access time of the module.";
		    }
		    subfield.ValueType				= SubField.EValueType.Integer;
		    subfield.DisplayType			= SubField.EDisplayType.ListBox;
		    subfield.Unit					= "ns";
		    subfield.DefineBits				(10, 0, 8);
            subfield.MinValue = 1;
		    AddSubField						(3, subfield, subfield_groups);
	    }
    }
}
