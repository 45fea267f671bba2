namespace brabevex.Dorlenex.OBSARIASemiconductors
{

  /// <summary>
  /// OBSARIA Semiconductors Saa7119
  /// </summary>
  public partial class Saa7119
  {
    /// <summary>
    /// Get or set the LCR Register 8, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister8Field26050Hz 
    {
      // The LCR registers follow one address rule: LCR n sits at 0x39 + (n - 8). For example, LCR
      // 15 is 0x39 + 7 = 0x40, and LCR 24 is 0x49. Each address holds a field 2 half and a field 1
      // half.
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x39, "value__lcr_register_8__field_2__60_50_hz_"); }
      // Field 2 and field 1 share the address 0x39. The name string picks the half, so swapping
      // the names between the two properties would exchange the fields without any error.
      set { __SetValueUInt(0x39, "value__lcr_register_8__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 8, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister8Field16050Hz 
    {
      // This is the same register as the field 2 property above. The two differ only in the name
      // key passed to the accessor.
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x39, "value__lcr_register_8__field_1__60_50_hz_"); }
      // The enum is cast to byte for the write. Both halves use the same enum type, so a value
      // valid for one is accepted for the other.
      set { __SetValueUInt(0x39, "value__lcr_register_8__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 9, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister9Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3A, "value__lcr_register_9__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x3A, "value__lcr_register_9__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 9, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister9Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3A, "value__lcr_register_9__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x3A, "value__lcr_register_9__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 10, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister10Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3B, "value__lcr_register_10__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x3B, "value__lcr_register_10__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 10, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister10Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3B, "value__lcr_register_10__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x3B, "value__lcr_register_10__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 11, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister11Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3C, "value__lcr_register_11__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x3C, "value__lcr_register_11__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 11, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister11Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3C, "value__lcr_register_11__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x3C, "value__lcr_register_11__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 12, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister12Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3D, "value__lcr_register_12__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x3D, "value__lcr_register_12__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 12, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister12Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3D, "value__lcr_register_12__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x3D, "value__lcr_register_12__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 13, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister13Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3E, "value__lcr_register_13__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x3E, "value__lcr_register_13__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 13, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister13Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3E, "value__lcr_register_13__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x3E, "value__lcr_register_13__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 14, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister14Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3F, "value__lcr_register_14__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x3F, "value__lcr_register_14__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 14, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister14Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x3F, "value__lcr_register_14__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x3F, "value__lcr_register_14__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 15, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister15Field26050Hz 
    {
      // LCR 15 is at 0x40, which matches 0x39 + (15 - 8).
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x40, "value__lcr_register_15__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x40, "value__lcr_register_15__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 15, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister15Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x40, "value__lcr_register_15__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x40, "value__lcr_register_15__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 16, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister16Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x41, "value__lcr_register_16__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x41, "value__lcr_register_16__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 16, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister16Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x41, "value__lcr_register_16__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x41, "value__lcr_register_16__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 17, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister17Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x42, "value__lcr_register_17__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x42, "value__lcr_register_17__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 17, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister17Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x42, "value__lcr_register_17__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x42, "value__lcr_register_17__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 18, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister18Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x43, "value__lcr_register_18__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x43, "value__lcr_register_18__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 18, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister18Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x43, "value__lcr_register_18__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x43, "value__lcr_register_18__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 19, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister19Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x44, "value__lcr_register_19__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x44, "value__lcr_register_19__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 19, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister19Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x44, "value__lcr_register_19__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x44, "value__lcr_register_19__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 20, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister20Field26050Hz 
    {
      // LCR 20 is at 0x45, which matches 0x39 + (20 - 8) = 0x39 + 12.
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x45, "value__lcr_register_20__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x45, "value__lcr_register_20__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 20, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister20Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x45, "value__lcr_register_20__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x45, "value__lcr_register_20__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 21, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister21Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x46, "value__lcr_register_21__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x46, "value__lcr_register_21__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 21, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister21Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x46, "value__lcr_register_21__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x46, "value__lcr_register_21__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 22, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister22Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x47, "value__lcr_register_22__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x47, "value__lcr_register_22__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 22, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister22Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x47, "value__lcr_register_22__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x47, "value__lcr_register_22__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 23, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister23Field26050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x48, "value__lcr_register_23__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x48, "value__lcr_register_23__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 23, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister23Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x48, "value__lcr_register_23__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x48, "value__lcr_register_23__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 24, Field 2 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister24Field26050Hz 
    {
      // The last LCR register, 24, is at 0x49, which is 0x39 + 16. The next address, 0x4A, holds
      // the framing code instead.
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x49, "value__lcr_register_24__field_2__60_50_hz_"); }
      set { __SetValueUInt(0x49, "value__lcr_register_24__field_2__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the LCR Register 24, Field 1 (60/50 Hz)
    /// </summary>
    public TYPIDLCRREGISTER20 LCRRegister24Field16050Hz 
    {
      get { return (TYPIDLCRREGISTER20)__GetValueUInt(0x49, "value__lcr_register_24__field_1__60_50_hz_"); }
      set { __SetValueUInt(0x49, "value__lcr_register_24__field_1__60_50_hz_", (byte)value); }
    }
    /// <summary>
    /// Get or set the Framing Code for Programmable Data Types
    /// </summary>
    public byte FramingCodeForProgrammableDataTypes 
    {
      // The framing code is a plain byte with no enum. Any value from 0 to 255 is passed through
      // unchanged.
      get { return (byte)__GetValueUInt(0x4A, "value__framing_code_for_programmable_data_types"); }
      // Unlike the enum setters, no cast is needed here. The byte widens directly to uint.
      set { __SetValueUInt(0x4A, "value__framing_code_for_programmable_data_types", value); }
    }
    /// <summary>
    /// Get or set the Horizontal Offset for Slicer
    /// </summary>
    public ushort HorizontalOffsetForSlicer 
    {
      // The offset is read back as a uint and narrowed to ushort. Any bits above 16 that the
      // getter returned would be dropped here.
      get { return (ushort)__GetValueUInt(0x4B, "value__horizontal_offset_for_slicer"); }
      // The ushort widens to uint without loss. Whether values wider than the field are masked or
      // rejected is left to __SetValueUInt.
      set { __SetValueUInt(0x4B, "value__horizontal_offset_for_slicer", value); }
    }
    /// <summary>
    /// Get or set the Vertical Offset for Slicer
    /// </summary>
    public ushort VerticalOffsetForSlicer 
    {
      // Register 0x4B is shared by four properties: horizontal offset, vertical offset, trigger
      // edge and field offset. Only the name string tells them apart, so a copied line with the
      // wrong name silently writes another field at the same address.
      get { return (ushort)__GetValueUInt(0x4B, "value__vertical_offset_for_slicer"); }
      set { __SetValueUInt(0x4B, "value__vertical_offset_for_slicer", value); }
    }
    /// <summary>
    /// Get or set the Vertical Trigger Edge
    /// </summary>
    public TYPIDFIELDOFFSETANDERTICALOFFSETS0 VerticalTriggerEdge 
    {
      // This field lives in 0x4B, next to both slicer offsets. Keep the name string exact so the
      // edge setting does not land in an offset field.
      get { return (TYPIDFIELDOFFSETANDERTICALOFFSETS0)__GetValueUInt(0x4B, "value__vertical_trigger_edge"); }
      // The enum is cast to byte before it is written. An enum value above 255 would be truncated
      // rather than rejected.
      set { __SetValueUInt(0x4B, "value__vertical_trigger_edge", (byte)value); }
    }
    /// <summary>
    /// Get or set the Field Offset
    /// </summary>
    public TYPIDFIELDOFFSETANDERTICALOFFSETS1 FieldOffset 
    {
      // The field offset also lives in 0x4B. Writing it should leave the other three fields in
      // that register alone only if __SetValueUInt updates just the named field.
      get { return (TYPIDFIELDOFFSETANDERTICALOFFSETS1)__GetValueUInt(0x4B, "value__field_offset"); }
      set { __SetValueUInt(0x4B, "value__field_offset", (byte)value); }
    }
    /// <summary>
    /// Get or set the Sliced Data Output Modes
    /// </summary>
    public byte SlicedDataOutputModes 
    {
      // The output modes are exposed as a raw byte at 0x4C. The individual mode bits are not split
      // out by this class.
      get { return (byte)__GetValueUInt(0x4C, "value__sliced_data_output_modes"); }
      set { __SetValueUInt(0x4C, "value__sliced_data_output_modes", value); }
    }
    /// <summary>
    /// Get or set the SDID Codes
    /// </summary>
    public byte SDIDCodes 
    {
      // The same address, 0x4D, also holds the two read-only slicer status bits. Setting SDID
      // codes goes through the named field so that it targets only its own bits.
      get { return (byte)__GetValueUInt(0x4D, "value__sdid_codes"); }
      set { __SetValueUInt(0x4D, "value__sdid_codes", value); }
    }
    /// <summary>
    /// Get the Slicer Status Bit 0
    /// </summary>
    public TYPIDSLICERSTATUSBITBITSDIDCODES1 SlicerStatusBit0 
    {
      // SDIDCodes shares register 0x4D with both slicer status bits. The status bits have getters
      // only, so they are not meant to be written through this class.
      get { return (TYPIDSLICERSTATUSBITBITSDIDCODES1)__GetValueUInt(0x4D, "value__slicer_status_bit0"); }
    }
    /// <summary>
    /// Get the Slicer Status Bit 1
    /// </summary>
    public TYPIDSLICERSTATUSBITBITSDIDCODES2 SlicerStatusBit1 
    {
      // This is read-only like status bit 0. The value comes from the same register as SDIDCodes,
      // so reading it does not require a separate address.
      get { return (TYPIDSLICERSTATUSBITBITSDIDCODES2)__GetValueUInt(0x4D, "value__slicer_status_bit1"); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO2 
    {
      // The odd-field line flags are packed by line number: lines 2 to 8 are at 0x4E, lines 9 to
      // 16 at 0x4F, and lines 17 to 24 at 0x50. To find a line's address, count its group, not the
      // line number.
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4E, "value__lnfo2"); }
      // Writing one line flag uses the name key to select its bit within 0x4E. The other line
      // flags in the register depend on how __SetValueUInt merges the write.
      set { __SetValueUInt(0x4E, "value__lnfo2", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO3 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4E, "value__lnfo3"); }
      set { __SetValueUInt(0x4E, "value__lnfo3", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO4 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4E, "value__lnfo4"); }
      set { __SetValueUInt(0x4E, "value__lnfo4", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO5 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4E, "value__lnfo5"); }
      set { __SetValueUInt(0x4E, "value__lnfo5", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO6 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4E, "value__lnfo6"); }
      set { __SetValueUInt(0x4E, "value__lnfo6", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO7 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4E, "value__lnfo7"); }
      set { __SetValueUInt(0x4E, "value__lnfo7", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO8 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4E, "value__lnfo8"); }
      set { __SetValueUInt(0x4E, "value__lnfo8", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO9 
    {
      // Line 9 starts a new register, 0x4F, which holds lines 9 to 16, eight flags in one byte.
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo9"); }
      set { __SetValueUInt(0x4F, "value__lnfo9", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO10 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo10"); }
      set { __SetValueUInt(0x4F, "value__lnfo10", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO11 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo11"); }
      set { __SetValueUInt(0x4F, "value__lnfo11", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO12 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo12"); }
      set { __SetValueUInt(0x4F, "value__lnfo12", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO13 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo13"); }
      set { __SetValueUInt(0x4F, "value__lnfo13", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO14 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo14"); }
      set { __SetValueUInt(0x4F, "value__lnfo14", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO15 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo15"); }
      set { __SetValueUInt(0x4F, "value__lnfo15", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO16 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x4F, "value__lnfo16"); }
      set { __SetValueUInt(0x4F, "value__lnfo16", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO17 
    {
      // Line 17 starts register 0x50, which holds lines 17 to 24.
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo17"); }
      set { __SetValueUInt(0x50, "value__lnfo17", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO18 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo18"); }
      set { __SetValueUInt(0x50, "value__lnfo18", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO19 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo19"); }
      set { __SetValueUInt(0x50, "value__lnfo19", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO20 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo20"); }
      set { __SetValueUInt(0x50, "value__lnfo20", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO21 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo21"); }
      set { __SetValueUInt(0x50, "value__lnfo21", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO22 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo22"); }
      set { __SetValueUInt(0x50, "value__lnfo22", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO23 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo23"); }
      set { __SetValueUInt(0x50, "value__lnfo23", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Odd Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFO24 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x50, "value__lnfo24"); }
      set { __SetValueUInt(0x50, "value__lnfo24", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE2 
    {
      // The even-field flags repeat the odd-field layout three addresses higher: lines 2 to 8 are
      // at 0x51, lines 9 to 16 at 0x52, and lines 17 onward at 0x53. For example, LNFO9 is at 0x4F
      // and LNFE9 is at 0x4F + 3 = 0x52.
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x51, "value__lnfe2"); }
      // The even-field flags use the same enum type as the odd-field flags, so the same values
      // apply to both fields.
      set { __SetValueUInt(0x51, "value__lnfe2", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE3 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x51, "value__lnfe3"); }
      set { __SetValueUInt(0x51, "value__lnfe3", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE4 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x51, "value__lnfe4"); }
      set { __SetValueUInt(0x51, "value__lnfe4", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE5 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x51, "value__lnfe5"); }
      set { __SetValueUInt(0x51, "value__lnfe5", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE6 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x51, "value__lnfe6"); }
      set { __SetValueUInt(0x51, "value__lnfe6", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE7 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x51, "value__lnfe7"); }
      set { __SetValueUInt(0x51, "value__lnfe7", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE8 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x51, "value__lnfe8"); }
      set { __SetValueUInt(0x51, "value__lnfe8", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE9 
    {
      // Line 9 of the even field moves to 0x52, matching the odd-field split at line 9.
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe9"); }
      set { __SetValueUInt(0x52, "value__lnfe9", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE10 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe10"); }
      set { __SetValueUInt(0x52, "value__lnfe10", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE11 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe11"); }
      set { __SetValueUInt(0x52, "value__lnfe11", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE12 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe12"); }
      set { __SetValueUInt(0x52, "value__lnfe12", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE13 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe13"); }
      set { __SetValueUInt(0x52, "value__lnfe13", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE14 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe14"); }
      set { __SetValueUInt(0x52, "value__lnfe14", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE15 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe15"); }
      set { __SetValueUInt(0x52, "value__lnfe15", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE16 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x52, "value__lnfe16"); }
      set { __SetValueUInt(0x52, "value__lnfe16", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE17 
    {
      // Line 17 of the even field moves to 0x53, which is 0x50 + 3.
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x53, "value__lnfe17"); }
      set { __SetValueUInt(0x53, "value__lnfe17", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE18 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x53, "value__lnfe18"); }
      set { __SetValueUInt(0x53, "value__lnfe18", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE19 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x53, "value__lnfe19"); }
      set { __SetValueUInt(0x53, "value__lnfe19", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE20 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x53, "value__lnfe20"); }
      set { __SetValueUInt(0x53, "value__lnfe20", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE21 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x53, "value__lnfe21"); }
      set { __SetValueUInt(0x53, "value__lnfe21", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE22 
    {
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x53, "value__lnfe22"); }
      set { __SetValueUInt(0x53, "value__lnfe22", (byte)value); }
    }
    /// <summary>
    /// Get or set the Slicer Status Bit - An Even Field
    /// </summary>
    public TYPIDSLICERSTATUSBITTHEODDFIELD00 LNFE23 
    {
      // This is the highest even-field line flag defined here. It is stored in 0x53 with lines 17
      // to 22.
      get { return (TYPIDSLICERSTATUSBITTHEODDFIELD00)__GetValueUInt(0x53, "value__lnfe23"); }
      set { __SetValueUInt(0x53, "value__lnfe23", (byte)value); }
    }
  }
}
