/*
 * Builds a fixed register layout from placeholder groups and subfields, to test that layouts can
 * be put together in code. The constructor passes the register values on to the base class and
 * sets the type name. InitData overrides a base method and fills the layout by alternating Add
 * calls, which take a group name and a description, with AddSubField calls. A single SubField
 * object is reused throughout, and its properties are overwritten before each AddSubField call.
 */
using System;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Zum Testen ob das Dynamisch basteln der RegisterLayouts funktioniert.
	/// </summary>
	public class TestData : SubFieldGroups
	{
		// *************************************************************************************
		// *****                            Constructor                                   ******
		// *************************************************************************************
		public TestData(int[] nRegValues) : base(nRegValues)
		{
			this.TypeName = "TestData";
		}

		// *************************************************************************************
		// *****                             Methods                                      ******
		// *************************************************************************************
		override protected void InitData()
		{
			// This one object serves every subfield, so a property that is not set again keeps its
			// previous value. For example, Dummy5 sets no Unit, so it still holds "mA" from
			// Dummy21 when it is added.
			SubField subfield = new SubField(m_nRegValues);

			// Gruppe 1
			Add("Group1", "Group1Description");
			subfield.Name = "Dummy01";
			subfield.Description = "BlaBla";
			subfield.ValueType   = SubField.enmValueType.eInteger;
			subfield.DisplayType = SubField.enmDisplayType.eField;
			subfield.MultValue   = 1;
			subfield.Unit		 = "V";
			subfield.DefineBits( 0, 0, 4);
			AddSubField(subfield);

			// Gruppe 2
			Add("Group2", "Group2Description");
			subfield.Name = "Dummy02";
			subfield.Description = "BlaBlue";
			subfield.ValueType   = SubField.enmValueType.eHex;
			subfield.DisplayType = SubField.enmDisplayType.eField;
			subfield.MultValue   = 1; 
			subfield.Unit		 = "mV";
			// These DefineBits arguments differ from Dummy01's only in the middle one, 4 instead
			// of 0.
			subfield.DefineBits( 0, 4, 4);
			AddSubField(subfield);

			// Gruppe 3
			Add("Group3", "Group3Description");
			subfield.Name = "Dummy11";
			subfield.Description = "DescriptionA";
			subfield.ValueType   = SubField.enmValueType.eHex;
			subfield.DisplayType = SubField.enmDisplayType.eComboBox;
			subfield.MultValue   = 16; 
			subfield.Unit		 = "A";
			subfield.DefineBits( 1, 0, 4);
			AddSubField(subfield);

			subfield.Name = "Dummy12";
			subfield.Description = "DescriptionB";
			subfield.ValueType   = SubField.enmValueType.eFloat;
			subfield.DisplayType = SubField.enmDisplayType.eListBox;
			subfield.MultValue   = 0.1;
			subfield.Unit		 = "VA";
			subfield.DefineBits( 1, 4, 4);
			AddSubField(subfield);

			// Gruppe 4
			Add("Group4", "Group4Description");
			subfield.Name = "Dummy21";
			subfield.Description = "DescriptionC";
			subfield.ValueType   = SubField.enmValueType.eFloat;
			subfield.DisplayType = SubField.enmDisplayType.eComboBox;
			subfield.MultValue   = 0.1;
			subfield.Unit		 = "mA";
			subfield.DefineBits( 2, 4, 4);
			AddSubField(subfield);

			// Gruppe 5
			Add("Group5", "Group5Description");
			subfield.Name = "Dummy5";
			subfield.Description = "DescriptionF";
			subfield.ValueType   = SubField.enmValueType.eFloat;
			subfield.DisplayType = SubField.enmDisplayType.eListBox;
			subfield.MultValue   = 0.1;
			subfield.DefineBits( 5, 4, 4);
			// The indices set here are 0, 1, 2 and 8, so indices 3 to 7 get no text from this call
			// sequence.
			subfield.SetListBoxText(0,"NoBit");
			subfield.SetListBoxText(1,"Bit1");
			subfield.SetListBoxText(2,"Bit2");
			subfield.SetListBoxText(8,"Bit7");

			AddSubField(subfield);

			subfield.Name = "Dummyxx";
			subfield.Description = "BlaBla";
			subfield.ValueType   = SubField.enmValueType.eInteger;
			subfield.DisplayType = SubField.enmDisplayType.eField;
			subfield.MultValue   = 1;
			subfield.Unit		 = "V";
			// The first DefineBits argument, 5, is the same as Dummy5's, but the count here is 8
			// instead of 4.
			subfield.DefineBits( 5, 0, 8);
			AddSubField(subfield);

			subfield.Name = "FieldHex";
			subfield.Description = "MyFieleHex";
			subfield.ValueType   = SubField.enmValueType.eHex;
			subfield.DisplayType = SubField.enmDisplayType.eDataFldHex;
			subfield.MultValue   = 1;
			subfield.Unit		 = "";
			subfield.DefineBits( 8, 0, 1);
			// FieldLen is first assigned here, so every earlier subfield left it at the value
			// given by the SubField constructor.
			subfield.FieldLen    = 20;
			AddSubField(subfield);

			// This subfield repeats FieldHex's DefineBits and FieldLen values and changes only its
			// name, description, value type and display type.
			subfield.Name = "FieldAscii";
			subfield.Description = "MyFieleAscii";
			subfield.ValueType   = SubField.enmValueType.eInteger;
			subfield.DisplayType = SubField.enmDisplayType.eDataFldAsc;
			subfield.MultValue   = 1;
			subfield.Unit		 = "";
			subfield.DefineBits( 8, 0, 1);
			subfield.FieldLen    = 20;
			AddSubField(subfield);

		}
	}
}
