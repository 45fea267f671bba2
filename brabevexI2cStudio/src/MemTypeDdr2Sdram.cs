/*
 * Describes a DDR2 SDRAM memory type by assembling its sub fields from a shared catalog of sub
 * field groups. The constructor passes the catalog and the register values to the base class and
 * sets the type's name, id and version text. CopyData then takes catalog entries by group and
 * index; most are added unchanged, and a few are adjusted or replaced first.
 */
namespace brabevex.I2cStudio
{
public class MemTypeDdr2Sdram	:	SubFieldGroups
{        
	/// <summary>
	/// Both arguments go straight to the base constructor; only the three descriptive properties
	/// are set here.
	/// </summary>
	public MemTypeDdr2Sdram(SubFieldGroups subfield_groups, int[] reg_values)
		: base(subfield_groups, reg_values)
	{
		TypeName = "DDR2 SDRAM";
		TypeId = 8;
		VersionString = "JEDEC Standard No. 21-C - 4.1.2.10 (Appendix X) Rev. 1.0";
	}

	override protected void CopyData(SubFieldGroups subfield_groups)
	{
		AddSubFieldFromList(0, 0, subfield_groups);
		AddSubFieldFromList(0, 1, subfield_groups);
		SubField subfield = subfield_groups.GetCreatedSubField
						(0, 2);
		// The catalog's list texts are cleared so that only the two revision codes 0x00 and 0x10
		// are offered, with 0x10 as the default.
		subfield.ClearListBoxTexts();
		subfield.SetListBoxText(0x00,  "Rev 0.0");
		subfield.SetListBoxText(0x10, "Rev 1.0");
		subfield.DefaultValue = 0x10;
		AddSubField(0, subfield, subfield_groups);
		AddSubFieldFromList(1, 0, subfield_groups);
		AddSubFieldFromList(1, 1, subfield_groups);
		AddSubFieldFromList(1, 2, subfield_groups);
		AddSubFieldFromList(1, 3, subfield_groups);

        SubField subfield_source = subfield_groups.GetSubField(1, 4);
        // Group 1 entry 4 is not copied as it is: a SubFieldDate over the register values takes
        // its place and borrows only the name and both descriptions from the catalog entry.
        subfield = new SubFieldDate(m_reg_values);
        subfield.Name = subfield_source.Name;
        subfield.DescriptionShort = subfield_source.DescriptionShort;
        subfield.Description = subfield_source.Description;
		AddSubField(subfield);

		AddSubFieldFromList(1, 5, subfield_groups);
		AddSubFieldFromList(1, 6, subfield_groups);
		AddSubFieldFromList(1, 7, subfield_groups);
		AddSubFieldFromList(2, 0, subfield_groups);
		AddSubFieldFromList(2, 1, subfield_groups);
		AddSubFieldFromList(2, 2, subfield_groups);
		AddSubFieldFromList(2, 3, subfield_groups);
		AddSubFieldFromList(2, 4, subfield_groups);
		AddSubFieldFromList(2, 5, subfield_groups);
		AddSubFieldFromList(2, 6, subfield_groups);
		AddSubFieldFromList(2, 7, subfield_groups);
		AddSubFieldFromList(2, 8, subfield_groups);
		subfield = subfield_groups.GetCreatedSubField(2, 9);
		// Entry 2,9 gets new bit values and a combo box with three choices, 0 to 2, in German or
		// English depending on Language.IsGerman. Its old list texts are cleared first, so none of
		// the catalog's choices remain.
		subfield.DefineBits(11, 0, 2);
		subfield.ClearListBoxTexts();
		subfield.DisplayType = SubField.EDisplayType.ComboBox;
        if (Language.IsGerman)
        {
            subfield.SetListBoxText(0, "Keine");
            subfield.SetListBoxText(1, "Daten Parität");
            subfield.SetListBoxText(2, "Daten ECC");
        }
        else
        {
            subfield.SetListBoxText(0, "None");
            subfield.SetListBoxText(1, "Data Parity");
            subfield.SetListBoxText(2, "Data ECC");
        }
		subfield.DisplayDefTextOnly = true;
		AddSubField(2, subfield, subfield_groups);
		AddSubFieldFromList(2, 10, subfield_groups);
		AddSubFieldFromList(2, 11, subfield_groups);
		AddSubFieldFromList(2, 12, subfield_groups);
		AddSubFieldFromList(2, 13, subfield_groups);
		AddSubFieldFromList(2, 14, subfield_groups);
		AddSubFieldFromList(2, 15, subfield_groups);
		// Group 3 starts at index 2 here; catalog entries 3,0 and 3,1 are not used for this type.
		AddSubFieldFromList(3, 2, subfield_groups);
		AddSubFieldFromList(3, 3, subfield_groups);
		AddSubFieldFromList(3, 4, subfield_groups);
		AddSubFieldFromList(4, 0, subfield_groups);
		subfield = subfield_groups.GetCreatedSubField(4, 1);
		// Entry 4,1 is capped at 0.99 before it is added; the other group 4 entries, 0 and 2
		// through 24, are copied unchanged.
		subfield.MaxValue = 0.99000;
		AddSubField(4, subfield, subfield_groups);
		AddSubFieldFromList(4, 2, subfield_groups);
		AddSubFieldFromList(4, 3, subfield_groups);
		AddSubFieldFromList(4, 4, subfield_groups);
		AddSubFieldFromList(4, 5, subfield_groups);
		AddSubFieldFromList(4, 6, subfield_groups);
		AddSubFieldFromList(4, 7, subfield_groups);
		AddSubFieldFromList(4, 8, subfield_groups);
		AddSubFieldFromList(4, 9, subfield_groups);
		AddSubFieldFromList(4, 10, subfield_groups);
		AddSubFieldFromList(4, 11, subfield_groups);
		AddSubFieldFromList(4, 12, subfield_groups);
		AddSubFieldFromList(4, 13, subfield_groups);
		AddSubFieldFromList(4, 14, subfield_groups);
		AddSubFieldFromList(4, 15, subfield_groups);
		AddSubFieldFromList(4, 16, subfield_groups);
		AddSubFieldFromList(4, 17, subfield_groups);
		AddSubFieldFromList(4, 18, subfield_groups);
		AddSubFieldFromList(4, 19, subfield_groups);
		AddSubFieldFromList(4, 20, subfield_groups);
		AddSubFieldFromList(4, 21, subfield_groups);
		AddSubFieldFromList(4, 22, subfield_groups);
		AddSubFieldFromList(4, 23, subfield_groups);
		AddSubFieldFromList(4, 24, subfield_groups);
	}
}

}
