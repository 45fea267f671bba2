/*
 * Exposes SMBus ARP commands for one I2C address as typed members, each tied to one of 254 message
 * slots built from the value groups of smbus_arp.dorlenex. The constructor binds that file to the
 * address, creates the DorlenexMaster and calls __Init, which fills parallel tx and rx message
 * arrays and loads default data into every tx message. Getters transfer a slot's rx message and
 * pull one field by id. Setters and command methods change the tx message and go through
 * __TransferDataTx, which sends at once or, with AutoFlush off, marks the slot for Flush. The slot
 * numbers in the public members must match those __Init registers.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.SBSForum
{
  /// <summary>
  /// Each instance builds its own DorlenexMap, DorlenexMaster and pending-write flags in its
  /// constructor. Two instances made for the same address therefore keep separate tx buffers and
  /// separate queues, and a field written through one is never seen in the other's messages.
  /// </summary>
  public class SmbusArp
  {
    #region public enum

    /// <summary>
    /// Members take 0..3 in declaration order. Reordering them changes how the cast in
    /// GetUDIDGeneralAddressType maps raw values.
    /// </summary>
    public enum TypeAddress : byte {
      /// <summary>
      /// A raw 0 from slot 2 casts to FixedAddress. The cast goes from UInt32 to a byte-backed enum
      /// in the default unchecked context, so only the low 8 bits count: a raw 0x100 also reads as
      /// FixedAddress.
      /// </summary>
      FixedAddress,
      /// <summary>
      /// Value 1 by position only. No member here has an explicit value, so this mapping holds only
      /// while the declaration order stays as it is.
      /// </summary>
      DynamicAndPersistentAddress,
      DynamicAndVolatileAddress,
      /// <summary>
      /// RandomNumber is 3, the highest named value. Raw values 4 through 255 cast to unnamed
      /// TypeAddress values, which Enum.IsDefined reports as undefined and ToString prints as plain
      /// numbers.
      /// </summary>
      RandomNumber
    }

    /// <summary>
    /// Values are not contiguous: 3 has no member, SMBus20 is 4 and SMBus30 is 5 implicitly.
    /// Casting a raw 3 or 6 into this type does not throw; it yields an unnamed value.
    /// </summary>
    public enum TypeSmbusVersion : byte {
      /// <summary>
      /// SMBus10 is 0 and SMBus11 is 1 by position. Inserting a member before them would shift both
      /// and change the name GetUDIDGeneralSMBusVersion gives to every raw value.
      /// </summary>
      SMBus10,
      SMBus11,
      /// <summary>
      /// Reserved holds the named value 2, so a raw 2 casts to Reserved and not to an unnamed
      /// value.
      /// </summary>
      Reserved,
      /// <summary>
      /// The explicit 4 resets the implicit count. Without it SMBus20 would take 3, and a raw 4
      /// would read as an unnamed value instead of SMBus20.
      /// </summary>
      SMBus20 = 4,
      SMBus30
    }

    /// <summary>
    /// The cast from the raw UInt32 does not check the range, so values other than 0 and 1 pass
    /// through as unnamed members.
    /// </summary>
    public enum TypeSupported : byte {
      /// <summary>
      /// Used by the PEC flag and the four supported-protocol flags of slot 2. The getters only
      /// cast the raw field; none of them compares it with a member before returning.
      /// </summary>
      NotSupported,
      /// <summary>
      /// Raw 1. For a raw 2, a test value == Supported is false while value != NotSupported is
      /// true, so the two styles of check disagree on such a value.
      /// </summary>
      Supported
    }

    /// <summary>
    /// Only 1 is named; any other raw value still casts without error.
    /// </summary>
    public enum TypeUdidVersion : byte {
      /// <summary>
      /// Version1 is the only member and is set to 1 explicitly. A raw 0 becomes
      /// default(TypeUdidVersion), which has no name and prints as 0.
      /// </summary>
      Version1 = 0x01,
    }

    #endregion

    #region public __all_api__


    /// <summary>
    /// Slot 0. Queued instead of sent when AutoFlush is off.
    /// </summary>
    public void PrepareARP() {
      // Slot 0's pending flag is a bool, not a count, so calling this twice with AutoFlush off
      // still leads to one transfer at the next Flush. With AutoFlush on, the method returns only
      // after TransferData returns.
      __TriggerValueEmpty(0);
    }

    /// <summary>
    /// Slot 1. Queued instead of sent when AutoFlush is off.
    /// </summary>
    public void ResetDeviceGeneral() {
      // Slot 1 sits right after PrepareARP, so when both are queued Flush sends slot 0 before slot
      // 1, whatever order the two methods were called in. A queued general reset also goes out
      // before a queued assign in slot 3.
      __TriggerValueEmpty(1);
    }

    /// <summary>
    /// All GetUDIDGeneral* properties read fields of the one slot-2 message. Each property read
    /// performs its own bus transfer, so reading six fields costs six transfers, and the fields may
    /// come from different responses if the bus state changes between them.
    /// </summary>
    public TypeAddress GetUDIDGeneralAddressType {
      // Reads slot 2's rx message, which __Init registered under this field's id. Worked cast: a
      // raw 0x102 keeps only its low byte 0x02 and reads as DynamicAndVolatileAddress; a raw 3
      // reads as RandomNumber.
      get { return (TypeAddress)__GetValueUInt(2, "value__get_udid_general_address_type"); }
    }

    public TypeSupported GetUDIDGeneralPEC {
      // A raw 1 reads as Supported and 0 as NotSupported. Because of byte truncation a raw 0x101
      // also reads as Supported, and any other low byte passes through the cast unnamed.
      get { return (TypeSupported)__GetValueUInt(2, "value__get_udid_general_pec"); }
    }

    public TypeUdidVersion GetUDIDGeneralUDIDVersion {
      // TypeUdidVersion names only 1, so a device answering 2 yields (TypeUdidVersion)2, which
      // compares unequal to Version1 and raises no exception.
      get { return (TypeUdidVersion)__GetValueUInt(2, "value__get_udid_general_udid_version"); }
    }

    /// <summary>
    /// The cast keeps only the low 8 bits in an unchecked context; for example, 0x1A5 becomes 0xA5.
    /// </summary>
    public byte GetUDIDGeneralSiliconRevisionID {
      get { return (byte)__GetValueUInt(2, "value__get_udid_general_silicon_revision_id"); }
    }

    /// <summary>
    /// Truncates to the low 16 bits; for example, 0x12345 becomes 0x2345.
    /// </summary>
    public UInt16 GetUDIDGeneralVendorID {
      get { return (UInt16)__GetValueUInt(2, "value__get_udid_general_vendor_id"); }
    }

    public UInt16 GetUDIDGeneralDeviceID {
      // Truncated to 16 bits like the vendor ID; for example a raw 0x0001ABCD reads as 0xABCD. It
      // is fetched from the slot-2 message by its own id.
      get { return (UInt16)__GetValueUInt(2, "value__get_udid_general_device_id"); }
    }

    public TypeSupported GetUDIDGeneralSupportedProtocolsZONE {
      // ZONE, IPMI, ASF and OEM are four separate fields of slot 2. Building a full capability set
      // from them costs four transfers, one per property read.
      get { return (TypeSupported)__GetValueUInt(2, "value__get_udid_general_supported_protocols_zone"); }
    }

    public TypeSupported GetUDIDGeneralSupportedProtocolsIPMI {
      get { return (TypeSupported)__GetValueUInt(2, "value__get_udid_general_supported_protocols_ipmi"); }
    }

    public TypeSupported GetUDIDGeneralSupportedProtocolsASF {
      get { return (TypeSupported)__GetValueUInt(2, "value__get_udid_general_supported_protocols_asf"); }
    }

    public TypeSupported GetUDIDGeneralSupportedProtocolsOEM {
      get { return (TypeSupported)__GetValueUInt(2, "value__get_udid_general_supported_protocols_oem"); }
    }

    public TypeSmbusVersion GetUDIDGeneralSMBusVersion {
      // Worked cast: raw 2 reads as Reserved and raw 4 as SMBus20. The result for 4 and 5 depends
      // entirely on the explicit 4 in TypeSmbusVersion.
      get { return (TypeSmbusVersion)__GetValueUInt(2, "value__get_udid_general_smbus_version"); }
    }

    public UInt16 GetUDIDGeneralSubsystemVendorID {
      // Uses the same 16-bit truncation as VendorID and DeviceID; a raw 0x10000 reads as 0.
      get { return (UInt16)__GetValueUInt(2, "value__get_udid_general_subsystem_vendor_id"); }
    }

    public UInt16 GetUDIDGeneralSubsystemDeviceID {
      // Read with its own transfer, separate from SubsystemVendorID, so the two halves of a
      // subsystem identity can come from different responses.
      get { return (UInt16)__GetValueUInt(2, "value__get_udid_general_subsystem_device_id"); }
    }

    /// <summary>
    /// UInt32 to UInt32, so the full raw value is returned.
    /// </summary>
    public UInt32 GetUDIDGeneralVendorSpecificID {
      get { return __GetValueUInt(2, "value__get_udid_general_vendor_specific_id"); }
    }

    /// <summary>
    /// Truncates to the low 8 bits like the other byte getters.
    /// </summary>
    public byte GetUDIDGeneralSlaveAddress {
      get { return (byte)__GetValueUInt(2, "value__get_udid_general_slave_address"); }
    }

    /// <summary>
    /// Shares slot 3 with AssignAddressSlaveAddress, and one transfer carries both fields. With
    /// AutoFlush on, setting this sends at once, along with whatever slave address the slot
    /// currently holds: the default, or the last one set. To send a matching pair, turn AutoFlush
    /// off, set both, then Flush. A null array throws when it is copied into the list.
    /// </summary>
    public byte[] AssignAddressUDID {
      // The array reaches set_DataAsArray as a new List<byte> with the same elements in the same
      // order; this class checks neither its length nor its content. With AutoFlush off the data
      // stays in slot 3's tx message until Flush, and a second assignment before Flush replaces
      // it.
      set {__SetValueArray(3, "value__assign_address_udid", value);}
    }

    /// <summary>
    /// Second field of slot 3; the same pairing rule as AssignAddressUDID applies. The byte widens
    /// to UInt32 without loss.
    /// </summary>
    public byte AssignAddressSlaveAddress {
      // Write-only like AssignAddressUDID. No member reads slot 3's rx message, so the address
      // written here cannot be read back through this class; the directed UDID getters use other
      // slots.
      set {__SetValueUInt(3, "value__assign_address_slave_address", value);}
    }

    /// <summary>
    /// Directed resets map address n to slot n + 1, here 0x03 to 4. Queued instead of sent when
    /// AutoFlush is off.
    /// </summary>
    public void ResetDeviceDirected0x03() {
      // Directed members begin at 0x03, whose slot 4 comes right after the four fixed slots 0 to
      // 3; the + 1 offset follows from that starting point.
      __TriggerValueEmpty(4);
    }

    public void ResetDeviceDirected0x04() {
      // 0x04 + 1 = 5. Each directed reset has its own slot and flag, so resets of 0x04 and 0x05
      // queued with AutoFlush off become two transfers on Flush, sent in slot order 5 then 6.
      __TriggerValueEmpty(5);
    }

    public void ResetDeviceDirected0x05() {
      __TriggerValueEmpty(6);
    }

    public void ResetDeviceDirected0x06() {
      __TriggerValueEmpty(7);
    }

    public void ResetDeviceDirected0x07() {
      __TriggerValueEmpty(8);
    }

    public void ResetDeviceDirected0x08() {
      __TriggerValueEmpty(9);
    }

    public void ResetDeviceDirected0x09() {
      // 0x09 + 1 = 10. The slot index is also the Flush position, so if queued this reset goes out
      // after 0x08's slot 9 and before 0x0a's slot 11.
      __TriggerValueEmpty(10);
    }

    public void ResetDeviceDirected0x0a() {
      __TriggerValueEmpty(11);
    }

    public void ResetDeviceDirected0x0b() {
      __TriggerValueEmpty(12);
    }

    public void ResetDeviceDirected0x0c() {
      __TriggerValueEmpty(13);
    }

    public void ResetDeviceDirected0x0d() {
      __TriggerValueEmpty(14);
    }

    public void ResetDeviceDirected0x0e() {
      __TriggerValueEmpty(15);
    }

    public void ResetDeviceDirected0x0f() {
      __TriggerValueEmpty(16);
    }

    public void ResetDeviceDirected0x10() {
      // 0x10 is 16, so slot 17. Within the reset range slot order equals address order, so queued
      // resets always leave on Flush in ascending address order.
      __TriggerValueEmpty(17);
    }

    public void ResetDeviceDirected0x11() {
      __TriggerValueEmpty(18);
    }

    public void ResetDeviceDirected0x12() {
      __TriggerValueEmpty(19);
    }

    public void ResetDeviceDirected0x13() {
      __TriggerValueEmpty(20);
    }

    public void ResetDeviceDirected0x14() {
      __TriggerValueEmpty(21);
    }

    public void ResetDeviceDirected0x15() {
      __TriggerValueEmpty(22);
    }

    public void ResetDeviceDirected0x16() {
      __TriggerValueEmpty(23);
    }

    public void ResetDeviceDirected0x17() {
      __TriggerValueEmpty(24);
    }

    public void ResetDeviceDirected0x18() {
      // 0x18 is 24, slot 25. The method takes no parameter; choosing a target address at run time
      // means choosing among these members, since no method here maps an address to a slot.
      __TriggerValueEmpty(25);
    }

    public void ResetDeviceDirected0x19() {
      __TriggerValueEmpty(26);
    }

    public void ResetDeviceDirected0x1a() {
      __TriggerValueEmpty(27);
    }

    public void ResetDeviceDirected0x1b() {
      __TriggerValueEmpty(28);
    }

    public void ResetDeviceDirected0x1c() {
      __TriggerValueEmpty(29);
    }

    public void ResetDeviceDirected0x1d() {
      __TriggerValueEmpty(30);
    }

    public void ResetDeviceDirected0x1e() {
      __TriggerValueEmpty(31);
    }

    public void ResetDeviceDirected0x1f() {
      __TriggerValueEmpty(32);
    }

    public void ResetDeviceDirected0x20() {
      // 0x20 is 32, plus 1 gives slot 33. If TransferData throws while AutoFlush is on, no flag is
      // set, so the reset is not retried by a later Flush; only queued writes get that retry.
      __TriggerValueEmpty(33);
    }

    public void ResetDeviceDirected0x21() {
      __TriggerValueEmpty(34);
    }

    public void ResetDeviceDirected0x22() {
      __TriggerValueEmpty(35);
    }

    public void ResetDeviceDirected0x23() {
      __TriggerValueEmpty(36);
    }

    public void ResetDeviceDirected0x24() {
      __TriggerValueEmpty(37);
    }

    public void ResetDeviceDirected0x25() {
      __TriggerValueEmpty(38);
    }

    public void ResetDeviceDirected0x26() {
      __TriggerValueEmpty(39);
    }

    public void ResetDeviceDirected0x27() {
      __TriggerValueEmpty(40);
    }

    public void ResetDeviceDirected0x28() {
      // 0x28 is 40, slot 41. With AutoFlush on the transfer runs synchronously on the caller's
      // thread, and the method returns only when TransferData does.
      __TriggerValueEmpty(41);
    }

    public void ResetDeviceDirected0x29() {
      __TriggerValueEmpty(42);
    }

    public void ResetDeviceDirected0x2a() {
      __TriggerValueEmpty(43);
    }

    public void ResetDeviceDirected0x2b() {
      __TriggerValueEmpty(44);
    }

    public void ResetDeviceDirected0x2c() {
      __TriggerValueEmpty(45);
    }

    public void ResetDeviceDirected0x2d() {
      __TriggerValueEmpty(46);
    }

    public void ResetDeviceDirected0x2e() {
      __TriggerValueEmpty(47);
    }

    public void ResetDeviceDirected0x2f() {
      __TriggerValueEmpty(48);
    }

    public void ResetDeviceDirected0x30() {
      // 0x30 is 48, slot 49. The hex suffix only selects the slot; what the message carries is
      // defined by the value group registered under value__reset_device_directed_0x30.
      __TriggerValueEmpty(49);
    }

    public void ResetDeviceDirected0x31() {
      __TriggerValueEmpty(50);
    }

    public void ResetDeviceDirected0x32() {
      __TriggerValueEmpty(51);
    }

    public void ResetDeviceDirected0x33() {
      __TriggerValueEmpty(52);
    }

    public void ResetDeviceDirected0x34() {
      __TriggerValueEmpty(53);
    }

    public void ResetDeviceDirected0x35() {
      __TriggerValueEmpty(54);
    }

    public void ResetDeviceDirected0x36() {
      __TriggerValueEmpty(55);
    }

    public void ResetDeviceDirected0x37() {
      __TriggerValueEmpty(56);
    }

    public void ResetDeviceDirected0x38() {
      // 0x38 is 56, slot 57. Queuing resets for 0x38 and 0x39 sets flags 57 and 58, and each costs
      // its own transfer at Flush.
      __TriggerValueEmpty(57);
    }

    public void ResetDeviceDirected0x39() {
      __TriggerValueEmpty(58);
    }

    public void ResetDeviceDirected0x3a() {
      __TriggerValueEmpty(59);
    }

    public void ResetDeviceDirected0x3b() {
      __TriggerValueEmpty(60);
    }

    public void ResetDeviceDirected0x3c() {
      __TriggerValueEmpty(61);
    }

    public void ResetDeviceDirected0x3d() {
      __TriggerValueEmpty(62);
    }

    public void ResetDeviceDirected0x3e() {
      __TriggerValueEmpty(63);
    }

    public void ResetDeviceDirected0x3f() {
      __TriggerValueEmpty(64);
    }

    public void ResetDeviceDirected0x40() {
      // 0x40 is 64, slot 65. Slots are plain ints, so renumbering these methods without matching
      // the __InitMsgs calls would send a different group with no error.
      __TriggerValueEmpty(65);
    }

    public void ResetDeviceDirected0x41() {
      __TriggerValueEmpty(66);
    }

    public void ResetDeviceDirected0x42() {
      __TriggerValueEmpty(67);
    }

    public void ResetDeviceDirected0x43() {
      __TriggerValueEmpty(68);
    }

    public void ResetDeviceDirected0x44() {
      __TriggerValueEmpty(69);
    }

    public void ResetDeviceDirected0x45() {
      __TriggerValueEmpty(70);
    }

    public void ResetDeviceDirected0x46() {
      __TriggerValueEmpty(71);
    }

    public void ResetDeviceDirected0x47() {
      __TriggerValueEmpty(72);
    }

    public void ResetDeviceDirected0x48() {
      // 0x48 is 72, slot 73. Nothing in this class flushes on its own, so a reset still queued
      // when the object is no longer used is never sent.
      __TriggerValueEmpty(73);
    }

    public void ResetDeviceDirected0x49() {
      __TriggerValueEmpty(74);
    }

    public void ResetDeviceDirected0x4a() {
      __TriggerValueEmpty(75);
    }

    public void ResetDeviceDirected0x4b() {
      __TriggerValueEmpty(76);
    }

    public void ResetDeviceDirected0x4c() {
      __TriggerValueEmpty(77);
    }

    public void ResetDeviceDirected0x4d() {
      __TriggerValueEmpty(78);
    }

    public void ResetDeviceDirected0x4e() {
      __TriggerValueEmpty(79);
    }

    public void ResetDeviceDirected0x4f() {
      __TriggerValueEmpty(80);
    }

    public void ResetDeviceDirected0x50() {
      // 0x50 is 80, so slot 81. The method returns nothing, so any outcome beyond an exception
      // from TransferData is not reported to the caller.
      __TriggerValueEmpty(81);
    }

    public void ResetDeviceDirected0x51() {
      __TriggerValueEmpty(82);
    }

    public void ResetDeviceDirected0x52() {
      __TriggerValueEmpty(83);
    }

    public void ResetDeviceDirected0x53() {
      __TriggerValueEmpty(84);
    }

    public void ResetDeviceDirected0x54() {
      __TriggerValueEmpty(85);
    }

    public void ResetDeviceDirected0x55() {
      __TriggerValueEmpty(86);
    }

    public void ResetDeviceDirected0x56() {
      __TriggerValueEmpty(87);
    }

    public void ResetDeviceDirected0x57() {
      __TriggerValueEmpty(88);
    }

    public void ResetDeviceDirected0x58() {
      // 0x58 is 88, slot 89. A failure with AutoFlush on reaches the caller as the exception from
      // TransferData; this method adds no handling of its own.
      __TriggerValueEmpty(89);
    }

    public void ResetDeviceDirected0x59() {
      __TriggerValueEmpty(90);
    }

    public void ResetDeviceDirected0x5a() {
      __TriggerValueEmpty(91);
    }

    public void ResetDeviceDirected0x5b() {
      __TriggerValueEmpty(92);
    }

    public void ResetDeviceDirected0x5c() {
      __TriggerValueEmpty(93);
    }

    public void ResetDeviceDirected0x5d() {
      __TriggerValueEmpty(94);
    }

    public void ResetDeviceDirected0x5e() {
      __TriggerValueEmpty(95);
    }

    public void ResetDeviceDirected0x5f() {
      __TriggerValueEmpty(96);
    }

    public void ResetDeviceDirected0x60() {
      // 0x60 is 96, slot 97. When queued, setting AutoFlush back to true sends it together with
      // every other pending slot in one Flush.
      __TriggerValueEmpty(97);
    }

    public void ResetDeviceDirected0x61() {
      __TriggerValueEmpty(98);
    }

    public void ResetDeviceDirected0x62() {
      __TriggerValueEmpty(99);
    }

    public void ResetDeviceDirected0x63() {
      __TriggerValueEmpty(100);
    }

    public void ResetDeviceDirected0x64() {
      __TriggerValueEmpty(101);
    }

    public void ResetDeviceDirected0x65() {
      __TriggerValueEmpty(102);
    }

    public void ResetDeviceDirected0x66() {
      __TriggerValueEmpty(103);
    }

    public void ResetDeviceDirected0x67() {
      __TriggerValueEmpty(104);
    }

    public void ResetDeviceDirected0x68() {
      // 0x68 is 104, slot 105. A reset slot and the directed UDID slot for the same address are
      // always 125 apart: 0x68's UDID read is slot 230.
      __TriggerValueEmpty(105);
    }

    public void ResetDeviceDirected0x69() {
      __TriggerValueEmpty(106);
    }

    public void ResetDeviceDirected0x6a() {
      __TriggerValueEmpty(107);
    }

    public void ResetDeviceDirected0x6b() {
      __TriggerValueEmpty(108);
    }

    public void ResetDeviceDirected0x6c() {
      __TriggerValueEmpty(109);
    }

    public void ResetDeviceDirected0x6d() {
      __TriggerValueEmpty(110);
    }

    public void ResetDeviceDirected0x6e() {
      __TriggerValueEmpty(111);
    }

    public void ResetDeviceDirected0x6f() {
      __TriggerValueEmpty(112);
    }

    public void ResetDeviceDirected0x70() {
      // 0x70 is 112, slot 113. No setter writes into the directed-reset slots, so every call sends
      // the same default data, queued or not.
      __TriggerValueEmpty(113);
    }

    public void ResetDeviceDirected0x71() {
      __TriggerValueEmpty(114);
    }

    public void ResetDeviceDirected0x72() {
      __TriggerValueEmpty(115);
    }

    public void ResetDeviceDirected0x73() {
      __TriggerValueEmpty(116);
    }

    public void ResetDeviceDirected0x74() {
      __TriggerValueEmpty(117);
    }

    public void ResetDeviceDirected0x75() {
      __TriggerValueEmpty(118);
    }

    public void ResetDeviceDirected0x76() {
      __TriggerValueEmpty(119);
    }

    public void ResetDeviceDirected0x77() {
      __TriggerValueEmpty(120);
    }

    public void ResetDeviceDirected0x78() {
      // 0x78 is 120, slot 121. The member runs no check of its own before the transfer; any
      // reaction to a device that is absent at that address comes from TransferData.
      __TriggerValueEmpty(121);
    }

    public void ResetDeviceDirected0x79() {
      __TriggerValueEmpty(122);
    }

    public void ResetDeviceDirected0x7a() {
      __TriggerValueEmpty(123);
    }

    public void ResetDeviceDirected0x7b() {
      __TriggerValueEmpty(124);
    }

    public void ResetDeviceDirected0x7c() {
      __TriggerValueEmpty(125);
    }

    public void ResetDeviceDirected0x7d() {
      __TriggerValueEmpty(126);
    }

    public void ResetDeviceDirected0x7e() {
      // 0x7e is 126, slot 127, the second to last directed reset; slot 128 for 0x7f closes the
      // range before the UDID slots start at 129.
      __TriggerValueEmpty(127);
    }

    /// <summary>
    /// Last directed reset: 0x7f maps to slot 128.
    /// </summary>
    public void ResetDeviceDirected0x7f() {
      __TriggerValueEmpty(128);
    }

    /// <summary>
    /// Directed UDID reads map address n to slot n + 126, here 0x03 to 129. The UDID and slave
    /// address properties for one address share a slot, and each read transfers separately.
    /// </summary>
    public byte[] GetUDIDDirected0x03UDID {
      get { return __GetValueArray(129, "value__get_udid_directed_0x03_udid"); }
    }

    /// <summary>
    /// Same slot as GetUDIDDirected0x03UDID. The value is truncated to its low 8 bits.
    /// </summary>
    public byte GetUDIDDirected0x03SlaveAddress {
      get { return (byte)__GetValueUInt(129, "value__get_udid_directed_0x03_slave_address"); }
    }

    public byte[] GetUDIDDirected0x04UDID {
      // 0x04 plus 126 gives slot 130, one above 0x03's slot 129. The two offsets, + 1 for resets
      // and + 126 for UDID reads, keep the ranges 4..128 and 129..253 back to back.
      get { return __GetValueArray(130, "value__get_udid_directed_0x04_udid"); }
    }

    public byte GetUDIDDirected0x04SlaveAddress {
      // Same slot 130 as the UDID above, read by its own id. Worked truncation: a raw 0x1C8 reads
      // as 0xC8.
      get { return (byte)__GetValueUInt(130, "value__get_udid_directed_0x04_slave_address"); }
    }

    public byte[] GetUDIDDirected0x05UDID {
      get { return __GetValueArray(131, "value__get_udid_directed_0x05_udid"); }
    }

    public byte GetUDIDDirected0x05SlaveAddress {
      get { return (byte)__GetValueUInt(131, "value__get_udid_directed_0x05_slave_address"); }
    }

    public byte[] GetUDIDDirected0x06UDID {
      get { return __GetValueArray(132, "value__get_udid_directed_0x06_udid"); }
    }

    public byte GetUDIDDirected0x06SlaveAddress {
      get { return (byte)__GetValueUInt(132, "value__get_udid_directed_0x06_slave_address"); }
    }

    public byte[] GetUDIDDirected0x07UDID {
      get { return __GetValueArray(133, "value__get_udid_directed_0x07_udid"); }
    }

    public byte GetUDIDDirected0x07SlaveAddress {
      get { return (byte)__GetValueUInt(133, "value__get_udid_directed_0x07_slave_address"); }
    }

    public byte[] GetUDIDDirected0x08UDID {
      // 0x08 plus 126 is 134. Its reset counterpart, ResetDeviceDirected0x08, uses slot 9, 125
      // below.
      get { return __GetValueArray(134, "value__get_udid_directed_0x08_udid"); }
    }

    public byte GetUDIDDirected0x08SlaveAddress {
      get { return (byte)__GetValueUInt(134, "value__get_udid_directed_0x08_slave_address"); }
    }

    public byte[] GetUDIDDirected0x09UDID {
      get { return __GetValueArray(135, "value__get_udid_directed_0x09_udid"); }
    }

    public byte GetUDIDDirected0x09SlaveAddress {
      get { return (byte)__GetValueUInt(135, "value__get_udid_directed_0x09_slave_address"); }
    }

    public byte[] GetUDIDDirected0x0aUDID {
      get { return __GetValueArray(136, "value__get_udid_directed_0x0a_udid"); }
    }

    public byte GetUDIDDirected0x0aSlaveAddress {
      get { return (byte)__GetValueUInt(136, "value__get_udid_directed_0x0a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x0bUDID {
      get { return __GetValueArray(137, "value__get_udid_directed_0x0b_udid"); }
    }

    public byte GetUDIDDirected0x0bSlaveAddress {
      get { return (byte)__GetValueUInt(137, "value__get_udid_directed_0x0b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x0cUDID {
      get { return __GetValueArray(138, "value__get_udid_directed_0x0c_udid"); }
    }

    public byte GetUDIDDirected0x0cSlaveAddress {
      get { return (byte)__GetValueUInt(138, "value__get_udid_directed_0x0c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x0dUDID {
      get { return __GetValueArray(139, "value__get_udid_directed_0x0d_udid"); }
    }

    public byte GetUDIDDirected0x0dSlaveAddress {
      get { return (byte)__GetValueUInt(139, "value__get_udid_directed_0x0d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x0eUDID {
      get { return __GetValueArray(140, "value__get_udid_directed_0x0e_udid"); }
    }

    public byte GetUDIDDirected0x0eSlaveAddress {
      get { return (byte)__GetValueUInt(140, "value__get_udid_directed_0x0e_slave_address"); }
    }

    public byte[] GetUDIDDirected0x0fUDID {
      get { return __GetValueArray(141, "value__get_udid_directed_0x0f_udid"); }
    }

    public byte GetUDIDDirected0x0fSlaveAddress {
      get { return (byte)__GetValueUInt(141, "value__get_udid_directed_0x0f_slave_address"); }
    }

    public byte[] GetUDIDDirected0x10UDID {
      // 0x10 is 16, plus 126 is 142. No member writes a directed UDID slot's tx message or sets
      // its flag, so Flush never sends these slots.
      get { return __GetValueArray(142, "value__get_udid_directed_0x10_udid"); }
    }

    public byte GetUDIDDirected0x10SlaveAddress {
      get { return (byte)__GetValueUInt(142, "value__get_udid_directed_0x10_slave_address"); }
    }

    public byte[] GetUDIDDirected0x11UDID {
      get { return __GetValueArray(143, "value__get_udid_directed_0x11_udid"); }
    }

    public byte GetUDIDDirected0x11SlaveAddress {
      get { return (byte)__GetValueUInt(143, "value__get_udid_directed_0x11_slave_address"); }
    }

    public byte[] GetUDIDDirected0x12UDID {
      get { return __GetValueArray(144, "value__get_udid_directed_0x12_udid"); }
    }

    public byte GetUDIDDirected0x12SlaveAddress {
      get { return (byte)__GetValueUInt(144, "value__get_udid_directed_0x12_slave_address"); }
    }

    public byte[] GetUDIDDirected0x13UDID {
      get { return __GetValueArray(145, "value__get_udid_directed_0x13_udid"); }
    }

    public byte GetUDIDDirected0x13SlaveAddress {
      get { return (byte)__GetValueUInt(145, "value__get_udid_directed_0x13_slave_address"); }
    }

    public byte[] GetUDIDDirected0x14UDID {
      get { return __GetValueArray(146, "value__get_udid_directed_0x14_udid"); }
    }

    public byte GetUDIDDirected0x14SlaveAddress {
      get { return (byte)__GetValueUInt(146, "value__get_udid_directed_0x14_slave_address"); }
    }

    public byte[] GetUDIDDirected0x15UDID {
      get { return __GetValueArray(147, "value__get_udid_directed_0x15_udid"); }
    }

    public byte GetUDIDDirected0x15SlaveAddress {
      get { return (byte)__GetValueUInt(147, "value__get_udid_directed_0x15_slave_address"); }
    }

    public byte[] GetUDIDDirected0x16UDID {
      get { return __GetValueArray(148, "value__get_udid_directed_0x16_udid"); }
    }

    public byte GetUDIDDirected0x16SlaveAddress {
      get { return (byte)__GetValueUInt(148, "value__get_udid_directed_0x16_slave_address"); }
    }

    public byte[] GetUDIDDirected0x17UDID {
      get { return __GetValueArray(149, "value__get_udid_directed_0x17_udid"); }
    }

    public byte GetUDIDDirected0x17SlaveAddress {
      get { return (byte)__GetValueUInt(149, "value__get_udid_directed_0x17_slave_address"); }
    }

    public byte[] GetUDIDDirected0x18UDID {
      // 0x18 is 24, slot 150. There is no catch here, so an exception from TransferData ends the
      // getter; a caller reading many addresses in turn has to catch each read to continue past
      // one failure.
      get { return __GetValueArray(150, "value__get_udid_directed_0x18_udid"); }
    }

    public byte GetUDIDDirected0x18SlaveAddress {
      get { return (byte)__GetValueUInt(150, "value__get_udid_directed_0x18_slave_address"); }
    }

    public byte[] GetUDIDDirected0x19UDID {
      get { return __GetValueArray(151, "value__get_udid_directed_0x19_udid"); }
    }

    public byte GetUDIDDirected0x19SlaveAddress {
      get { return (byte)__GetValueUInt(151, "value__get_udid_directed_0x19_slave_address"); }
    }

    public byte[] GetUDIDDirected0x1aUDID {
      get { return __GetValueArray(152, "value__get_udid_directed_0x1a_udid"); }
    }

    public byte GetUDIDDirected0x1aSlaveAddress {
      get { return (byte)__GetValueUInt(152, "value__get_udid_directed_0x1a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x1bUDID {
      get { return __GetValueArray(153, "value__get_udid_directed_0x1b_udid"); }
    }

    public byte GetUDIDDirected0x1bSlaveAddress {
      get { return (byte)__GetValueUInt(153, "value__get_udid_directed_0x1b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x1cUDID {
      get { return __GetValueArray(154, "value__get_udid_directed_0x1c_udid"); }
    }

    public byte GetUDIDDirected0x1cSlaveAddress {
      get { return (byte)__GetValueUInt(154, "value__get_udid_directed_0x1c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x1dUDID {
      get { return __GetValueArray(155, "value__get_udid_directed_0x1d_udid"); }
    }

    public byte GetUDIDDirected0x1dSlaveAddress {
      get { return (byte)__GetValueUInt(155, "value__get_udid_directed_0x1d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x1eUDID {
      get { return __GetValueArray(156, "value__get_udid_directed_0x1e_udid"); }
    }

    public byte GetUDIDDirected0x1eSlaveAddress {
      get { return (byte)__GetValueUInt(156, "value__get_udid_directed_0x1e_slave_address"); }
    }

    public byte[] GetUDIDDirected0x1fUDID {
      get { return __GetValueArray(157, "value__get_udid_directed_0x1f_udid"); }
    }

    public byte GetUDIDDirected0x1fSlaveAddress {
      get { return (byte)__GetValueUInt(157, "value__get_udid_directed_0x1f_slave_address"); }
    }

    public byte[] GetUDIDDirected0x20UDID {
      // 0x20 is 32, slot 158. Nothing is cached between calls, so if TransferData throws, no
      // earlier value is returned in its place.
      get { return __GetValueArray(158, "value__get_udid_directed_0x20_udid"); }
    }

    public byte GetUDIDDirected0x20SlaveAddress {
      get { return (byte)__GetValueUInt(158, "value__get_udid_directed_0x20_slave_address"); }
    }

    public byte[] GetUDIDDirected0x21UDID {
      get { return __GetValueArray(159, "value__get_udid_directed_0x21_udid"); }
    }

    public byte GetUDIDDirected0x21SlaveAddress {
      get { return (byte)__GetValueUInt(159, "value__get_udid_directed_0x21_slave_address"); }
    }

    public byte[] GetUDIDDirected0x22UDID {
      get { return __GetValueArray(160, "value__get_udid_directed_0x22_udid"); }
    }

    public byte GetUDIDDirected0x22SlaveAddress {
      get { return (byte)__GetValueUInt(160, "value__get_udid_directed_0x22_slave_address"); }
    }

    public byte[] GetUDIDDirected0x23UDID {
      get { return __GetValueArray(161, "value__get_udid_directed_0x23_udid"); }
    }

    public byte GetUDIDDirected0x23SlaveAddress {
      get { return (byte)__GetValueUInt(161, "value__get_udid_directed_0x23_slave_address"); }
    }

    public byte[] GetUDIDDirected0x24UDID {
      get { return __GetValueArray(162, "value__get_udid_directed_0x24_udid"); }
    }

    public byte GetUDIDDirected0x24SlaveAddress {
      get { return (byte)__GetValueUInt(162, "value__get_udid_directed_0x24_slave_address"); }
    }

    public byte[] GetUDIDDirected0x25UDID {
      get { return __GetValueArray(163, "value__get_udid_directed_0x25_udid"); }
    }

    public byte GetUDIDDirected0x25SlaveAddress {
      get { return (byte)__GetValueUInt(163, "value__get_udid_directed_0x25_slave_address"); }
    }

    public byte[] GetUDIDDirected0x26UDID {
      get { return __GetValueArray(164, "value__get_udid_directed_0x26_udid"); }
    }

    public byte GetUDIDDirected0x26SlaveAddress {
      get { return (byte)__GetValueUInt(164, "value__get_udid_directed_0x26_slave_address"); }
    }

    public byte[] GetUDIDDirected0x27UDID {
      get { return __GetValueArray(165, "value__get_udid_directed_0x27_udid"); }
    }

    public byte GetUDIDDirected0x27SlaveAddress {
      get { return (byte)__GetValueUInt(165, "value__get_udid_directed_0x27_slave_address"); }
    }

    public byte[] GetUDIDDirected0x28UDID {
      // 0x28 is 40, slot 166. Transfer and extraction use slot 166's single rx message with no
      // lock between them, so calls on this slot from two threads share that message.
      get { return __GetValueArray(166, "value__get_udid_directed_0x28_udid"); }
    }

    public byte GetUDIDDirected0x28SlaveAddress {
      get { return (byte)__GetValueUInt(166, "value__get_udid_directed_0x28_slave_address"); }
    }

    public byte[] GetUDIDDirected0x29UDID {
      get { return __GetValueArray(167, "value__get_udid_directed_0x29_udid"); }
    }

    public byte GetUDIDDirected0x29SlaveAddress {
      get { return (byte)__GetValueUInt(167, "value__get_udid_directed_0x29_slave_address"); }
    }

    public byte[] GetUDIDDirected0x2aUDID {
      get { return __GetValueArray(168, "value__get_udid_directed_0x2a_udid"); }
    }

    public byte GetUDIDDirected0x2aSlaveAddress {
      get { return (byte)__GetValueUInt(168, "value__get_udid_directed_0x2a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x2bUDID {
      get { return __GetValueArray(169, "value__get_udid_directed_0x2b_udid"); }
    }

    public byte GetUDIDDirected0x2bSlaveAddress {
      get { return (byte)__GetValueUInt(169, "value__get_udid_directed_0x2b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x2cUDID {
      get { return __GetValueArray(170, "value__get_udid_directed_0x2c_udid"); }
    }

    public byte GetUDIDDirected0x2cSlaveAddress {
      get { return (byte)__GetValueUInt(170, "value__get_udid_directed_0x2c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x2dUDID {
      get { return __GetValueArray(171, "value__get_udid_directed_0x2d_udid"); }
    }

    public byte GetUDIDDirected0x2dSlaveAddress {
      get { return (byte)__GetValueUInt(171, "value__get_udid_directed_0x2d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x2eUDID {
      get { return __GetValueArray(172, "value__get_udid_directed_0x2e_udid"); }
    }

    public byte GetUDIDDirected0x2eSlaveAddress {
      get { return (byte)__GetValueUInt(172, "value__get_udid_directed_0x2e_slave_address"); }
    }

    public byte[] GetUDIDDirected0x2fUDID {
      get { return __GetValueArray(173, "value__get_udid_directed_0x2f_udid"); }
    }

    public byte GetUDIDDirected0x2fSlaveAddress {
      get { return (byte)__GetValueUInt(173, "value__get_udid_directed_0x2f_slave_address"); }
    }

    public byte[] GetUDIDDirected0x30UDID {
      // 0x30 is 48, so slot 174. The number of bytes returned follows the value group's definition
      // in the .dorlenex file; this getter does not check it.
      get { return __GetValueArray(174, "value__get_udid_directed_0x30_udid"); }
    }

    public byte GetUDIDDirected0x30SlaveAddress {
      get { return (byte)__GetValueUInt(174, "value__get_udid_directed_0x30_slave_address"); }
    }

    public byte[] GetUDIDDirected0x31UDID {
      get { return __GetValueArray(175, "value__get_udid_directed_0x31_udid"); }
    }

    public byte GetUDIDDirected0x31SlaveAddress {
      get { return (byte)__GetValueUInt(175, "value__get_udid_directed_0x31_slave_address"); }
    }

    public byte[] GetUDIDDirected0x32UDID {
      get { return __GetValueArray(176, "value__get_udid_directed_0x32_udid"); }
    }

    public byte GetUDIDDirected0x32SlaveAddress {
      get { return (byte)__GetValueUInt(176, "value__get_udid_directed_0x32_slave_address"); }
    }

    public byte[] GetUDIDDirected0x33UDID {
      get { return __GetValueArray(177, "value__get_udid_directed_0x33_udid"); }
    }

    public byte GetUDIDDirected0x33SlaveAddress {
      get { return (byte)__GetValueUInt(177, "value__get_udid_directed_0x33_slave_address"); }
    }

    public byte[] GetUDIDDirected0x34UDID {
      get { return __GetValueArray(178, "value__get_udid_directed_0x34_udid"); }
    }

    public byte GetUDIDDirected0x34SlaveAddress {
      get { return (byte)__GetValueUInt(178, "value__get_udid_directed_0x34_slave_address"); }
    }

    public byte[] GetUDIDDirected0x35UDID {
      get { return __GetValueArray(179, "value__get_udid_directed_0x35_udid"); }
    }

    public byte GetUDIDDirected0x35SlaveAddress {
      get { return (byte)__GetValueUInt(179, "value__get_udid_directed_0x35_slave_address"); }
    }

    public byte[] GetUDIDDirected0x36UDID {
      get { return __GetValueArray(180, "value__get_udid_directed_0x36_udid"); }
    }

    public byte GetUDIDDirected0x36SlaveAddress {
      get { return (byte)__GetValueUInt(180, "value__get_udid_directed_0x36_slave_address"); }
    }

    public byte[] GetUDIDDirected0x37UDID {
      get { return __GetValueArray(181, "value__get_udid_directed_0x37_udid"); }
    }

    public byte GetUDIDDirected0x37SlaveAddress {
      get { return (byte)__GetValueUInt(181, "value__get_udid_directed_0x37_slave_address"); }
    }

    public byte[] GetUDIDDirected0x38UDID {
      // 0x38 is 56, slot 182. The byte order in the array is whatever the rx message holds; this
      // class applies no reordering.
      get { return __GetValueArray(182, "value__get_udid_directed_0x38_udid"); }
    }

    public byte GetUDIDDirected0x38SlaveAddress {
      get { return (byte)__GetValueUInt(182, "value__get_udid_directed_0x38_slave_address"); }
    }

    public byte[] GetUDIDDirected0x39UDID {
      get { return __GetValueArray(183, "value__get_udid_directed_0x39_udid"); }
    }

    public byte GetUDIDDirected0x39SlaveAddress {
      get { return (byte)__GetValueUInt(183, "value__get_udid_directed_0x39_slave_address"); }
    }

    public byte[] GetUDIDDirected0x3aUDID {
      get { return __GetValueArray(184, "value__get_udid_directed_0x3a_udid"); }
    }

    public byte GetUDIDDirected0x3aSlaveAddress {
      get { return (byte)__GetValueUInt(184, "value__get_udid_directed_0x3a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x3bUDID {
      get { return __GetValueArray(185, "value__get_udid_directed_0x3b_udid"); }
    }

    public byte GetUDIDDirected0x3bSlaveAddress {
      get { return (byte)__GetValueUInt(185, "value__get_udid_directed_0x3b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x3cUDID {
      get { return __GetValueArray(186, "value__get_udid_directed_0x3c_udid"); }
    }

    public byte GetUDIDDirected0x3cSlaveAddress {
      get { return (byte)__GetValueUInt(186, "value__get_udid_directed_0x3c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x3dUDID {
      get { return __GetValueArray(187, "value__get_udid_directed_0x3d_udid"); }
    }

    public byte GetUDIDDirected0x3dSlaveAddress {
      get { return (byte)__GetValueUInt(187, "value__get_udid_directed_0x3d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x3eUDID {
      get { return __GetValueArray(188, "value__get_udid_directed_0x3e_udid"); }
    }

    public byte GetUDIDDirected0x3eSlaveAddress {
      get { return (byte)__GetValueUInt(188, "value__get_udid_directed_0x3e_slave_address"); }
    }

    public byte[] GetUDIDDirected0x3fUDID {
      get { return __GetValueArray(189, "value__get_udid_directed_0x3f_udid"); }
    }

    public byte GetUDIDDirected0x3fSlaveAddress {
      get { return (byte)__GetValueUInt(189, "value__get_udid_directed_0x3f_slave_address"); }
    }

    public byte[] GetUDIDDirected0x40UDID {
      // 0x40 is 64, plus 126 gives 190. Both 0x40 getters use slot 190 with different ids, so
      // reading one device's UDID and slave address means two calls on the same slot.
      get { return __GetValueArray(190, "value__get_udid_directed_0x40_udid"); }
    }

    public byte GetUDIDDirected0x40SlaveAddress {
      get { return (byte)__GetValueUInt(190, "value__get_udid_directed_0x40_slave_address"); }
    }

    public byte[] GetUDIDDirected0x41UDID {
      get { return __GetValueArray(191, "value__get_udid_directed_0x41_udid"); }
    }

    public byte GetUDIDDirected0x41SlaveAddress {
      get { return (byte)__GetValueUInt(191, "value__get_udid_directed_0x41_slave_address"); }
    }

    public byte[] GetUDIDDirected0x42UDID {
      get { return __GetValueArray(192, "value__get_udid_directed_0x42_udid"); }
    }

    public byte GetUDIDDirected0x42SlaveAddress {
      get { return (byte)__GetValueUInt(192, "value__get_udid_directed_0x42_slave_address"); }
    }

    public byte[] GetUDIDDirected0x43UDID {
      get { return __GetValueArray(193, "value__get_udid_directed_0x43_udid"); }
    }

    public byte GetUDIDDirected0x43SlaveAddress {
      get { return (byte)__GetValueUInt(193, "value__get_udid_directed_0x43_slave_address"); }
    }

    public byte[] GetUDIDDirected0x44UDID {
      get { return __GetValueArray(194, "value__get_udid_directed_0x44_udid"); }
    }

    public byte GetUDIDDirected0x44SlaveAddress {
      get { return (byte)__GetValueUInt(194, "value__get_udid_directed_0x44_slave_address"); }
    }

    public byte[] GetUDIDDirected0x45UDID {
      get { return __GetValueArray(195, "value__get_udid_directed_0x45_udid"); }
    }

    public byte GetUDIDDirected0x45SlaveAddress {
      get { return (byte)__GetValueUInt(195, "value__get_udid_directed_0x45_slave_address"); }
    }

    public byte[] GetUDIDDirected0x46UDID {
      get { return __GetValueArray(196, "value__get_udid_directed_0x46_udid"); }
    }

    public byte GetUDIDDirected0x46SlaveAddress {
      get { return (byte)__GetValueUInt(196, "value__get_udid_directed_0x46_slave_address"); }
    }

    public byte[] GetUDIDDirected0x47UDID {
      get { return __GetValueArray(197, "value__get_udid_directed_0x47_udid"); }
    }

    public byte GetUDIDDirected0x47SlaveAddress {
      get { return (byte)__GetValueUInt(197, "value__get_udid_directed_0x47_slave_address"); }
    }

    public byte[] GetUDIDDirected0x48UDID {
      // 0x48 is 72, slot 198. UDID getters return byte[] from __GetValueArray, while slave address
      // getters return a byte cast from the UInt32 of __GetValueUInt.
      get { return __GetValueArray(198, "value__get_udid_directed_0x48_udid"); }
    }

    public byte GetUDIDDirected0x48SlaveAddress {
      get { return (byte)__GetValueUInt(198, "value__get_udid_directed_0x48_slave_address"); }
    }

    public byte[] GetUDIDDirected0x49UDID {
      get { return __GetValueArray(199, "value__get_udid_directed_0x49_udid"); }
    }

    public byte GetUDIDDirected0x49SlaveAddress {
      get { return (byte)__GetValueUInt(199, "value__get_udid_directed_0x49_slave_address"); }
    }

    public byte[] GetUDIDDirected0x4aUDID {
      get { return __GetValueArray(200, "value__get_udid_directed_0x4a_udid"); }
    }

    public byte GetUDIDDirected0x4aSlaveAddress {
      get { return (byte)__GetValueUInt(200, "value__get_udid_directed_0x4a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x4bUDID {
      get { return __GetValueArray(201, "value__get_udid_directed_0x4b_udid"); }
    }

    public byte GetUDIDDirected0x4bSlaveAddress {
      get { return (byte)__GetValueUInt(201, "value__get_udid_directed_0x4b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x4cUDID {
      get { return __GetValueArray(202, "value__get_udid_directed_0x4c_udid"); }
    }

    public byte GetUDIDDirected0x4cSlaveAddress {
      get { return (byte)__GetValueUInt(202, "value__get_udid_directed_0x4c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x4dUDID {
      get { return __GetValueArray(203, "value__get_udid_directed_0x4d_udid"); }
    }

    public byte GetUDIDDirected0x4dSlaveAddress {
      get { return (byte)__GetValueUInt(203, "value__get_udid_directed_0x4d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x4eUDID {
      get { return __GetValueArray(204, "value__get_udid_directed_0x4e_udid"); }
    }

    public byte GetUDIDDirected0x4eSlaveAddress {
      get { return (byte)__GetValueUInt(204, "value__get_udid_directed_0x4e_slave_address"); }
    }

    public byte[] GetUDIDDirected0x4fUDID {
      get { return __GetValueArray(205, "value__get_udid_directed_0x4f_udid"); }
    }

    public byte GetUDIDDirected0x4fSlaveAddress {
      get { return (byte)__GetValueUInt(205, "value__get_udid_directed_0x4f_slave_address"); }
    }

    public byte[] GetUDIDDirected0x50UDID {
      // 0x50 is 80, slot 206. Because this is a property with a bus transfer behind it, a debugger
      // watch that evaluates it also causes a transfer.
      get { return __GetValueArray(206, "value__get_udid_directed_0x50_udid"); }
    }

    public byte GetUDIDDirected0x50SlaveAddress {
      get { return (byte)__GetValueUInt(206, "value__get_udid_directed_0x50_slave_address"); }
    }

    public byte[] GetUDIDDirected0x51UDID {
      get { return __GetValueArray(207, "value__get_udid_directed_0x51_udid"); }
    }

    public byte GetUDIDDirected0x51SlaveAddress {
      get { return (byte)__GetValueUInt(207, "value__get_udid_directed_0x51_slave_address"); }
    }

    public byte[] GetUDIDDirected0x52UDID {
      get { return __GetValueArray(208, "value__get_udid_directed_0x52_udid"); }
    }

    public byte GetUDIDDirected0x52SlaveAddress {
      get { return (byte)__GetValueUInt(208, "value__get_udid_directed_0x52_slave_address"); }
    }

    public byte[] GetUDIDDirected0x53UDID {
      get { return __GetValueArray(209, "value__get_udid_directed_0x53_udid"); }
    }

    public byte GetUDIDDirected0x53SlaveAddress {
      get { return (byte)__GetValueUInt(209, "value__get_udid_directed_0x53_slave_address"); }
    }

    public byte[] GetUDIDDirected0x54UDID {
      get { return __GetValueArray(210, "value__get_udid_directed_0x54_udid"); }
    }

    public byte GetUDIDDirected0x54SlaveAddress {
      get { return (byte)__GetValueUInt(210, "value__get_udid_directed_0x54_slave_address"); }
    }

    public byte[] GetUDIDDirected0x55UDID {
      get { return __GetValueArray(211, "value__get_udid_directed_0x55_udid"); }
    }

    public byte GetUDIDDirected0x55SlaveAddress {
      get { return (byte)__GetValueUInt(211, "value__get_udid_directed_0x55_slave_address"); }
    }

    public byte[] GetUDIDDirected0x56UDID {
      get { return __GetValueArray(212, "value__get_udid_directed_0x56_udid"); }
    }

    public byte GetUDIDDirected0x56SlaveAddress {
      get { return (byte)__GetValueUInt(212, "value__get_udid_directed_0x56_slave_address"); }
    }

    public byte[] GetUDIDDirected0x57UDID {
      get { return __GetValueArray(213, "value__get_udid_directed_0x57_udid"); }
    }

    public byte GetUDIDDirected0x57SlaveAddress {
      get { return (byte)__GetValueUInt(213, "value__get_udid_directed_0x57_slave_address"); }
    }

    public byte[] GetUDIDDirected0x58UDID {
      // 0x58 is 88, slot 214. If ByteArray is empty, the empty array is returned as it is; nothing
      // here turns it into null.
      get { return __GetValueArray(214, "value__get_udid_directed_0x58_udid"); }
    }

    public byte GetUDIDDirected0x58SlaveAddress {
      get { return (byte)__GetValueUInt(214, "value__get_udid_directed_0x58_slave_address"); }
    }

    public byte[] GetUDIDDirected0x59UDID {
      get { return __GetValueArray(215, "value__get_udid_directed_0x59_udid"); }
    }

    public byte GetUDIDDirected0x59SlaveAddress {
      get { return (byte)__GetValueUInt(215, "value__get_udid_directed_0x59_slave_address"); }
    }

    public byte[] GetUDIDDirected0x5aUDID {
      get { return __GetValueArray(216, "value__get_udid_directed_0x5a_udid"); }
    }

    public byte GetUDIDDirected0x5aSlaveAddress {
      get { return (byte)__GetValueUInt(216, "value__get_udid_directed_0x5a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x5bUDID {
      get { return __GetValueArray(217, "value__get_udid_directed_0x5b_udid"); }
    }

    public byte GetUDIDDirected0x5bSlaveAddress {
      get { return (byte)__GetValueUInt(217, "value__get_udid_directed_0x5b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x5cUDID {
      get { return __GetValueArray(218, "value__get_udid_directed_0x5c_udid"); }
    }

    public byte GetUDIDDirected0x5cSlaveAddress {
      get { return (byte)__GetValueUInt(218, "value__get_udid_directed_0x5c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x5dUDID {
      get { return __GetValueArray(219, "value__get_udid_directed_0x5d_udid"); }
    }

    public byte GetUDIDDirected0x5dSlaveAddress {
      get { return (byte)__GetValueUInt(219, "value__get_udid_directed_0x5d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x5eUDID {
      get { return __GetValueArray(220, "value__get_udid_directed_0x5e_udid"); }
    }

    public byte GetUDIDDirected0x5eSlaveAddress {
      get { return (byte)__GetValueUInt(220, "value__get_udid_directed_0x5e_slave_address"); }
    }

    public byte[] GetUDIDDirected0x5fUDID {
      get { return __GetValueArray(221, "value__get_udid_directed_0x5f_udid"); }
    }

    public byte GetUDIDDirected0x5fSlaveAddress {
      get { return (byte)__GetValueUInt(221, "value__get_udid_directed_0x5f_slave_address"); }
    }

    public byte[] GetUDIDDirected0x60UDID {
      // 0x60 is 96, slot 222. Reading every directed UDID from 0x03 to 0x7f costs 125 transfers,
      // and reading the matching slave addresses costs 125 more.
      get { return __GetValueArray(222, "value__get_udid_directed_0x60_udid"); }
    }

    public byte GetUDIDDirected0x60SlaveAddress {
      get { return (byte)__GetValueUInt(222, "value__get_udid_directed_0x60_slave_address"); }
    }

    public byte[] GetUDIDDirected0x61UDID {
      get { return __GetValueArray(223, "value__get_udid_directed_0x61_udid"); }
    }

    public byte GetUDIDDirected0x61SlaveAddress {
      get { return (byte)__GetValueUInt(223, "value__get_udid_directed_0x61_slave_address"); }
    }

    public byte[] GetUDIDDirected0x62UDID {
      get { return __GetValueArray(224, "value__get_udid_directed_0x62_udid"); }
    }

    public byte GetUDIDDirected0x62SlaveAddress {
      get { return (byte)__GetValueUInt(224, "value__get_udid_directed_0x62_slave_address"); }
    }

    public byte[] GetUDIDDirected0x63UDID {
      get { return __GetValueArray(225, "value__get_udid_directed_0x63_udid"); }
    }

    public byte GetUDIDDirected0x63SlaveAddress {
      get { return (byte)__GetValueUInt(225, "value__get_udid_directed_0x63_slave_address"); }
    }

    public byte[] GetUDIDDirected0x64UDID {
      get { return __GetValueArray(226, "value__get_udid_directed_0x64_udid"); }
    }

    public byte GetUDIDDirected0x64SlaveAddress {
      get { return (byte)__GetValueUInt(226, "value__get_udid_directed_0x64_slave_address"); }
    }

    public byte[] GetUDIDDirected0x65UDID {
      get { return __GetValueArray(227, "value__get_udid_directed_0x65_udid"); }
    }

    public byte GetUDIDDirected0x65SlaveAddress {
      get { return (byte)__GetValueUInt(227, "value__get_udid_directed_0x65_slave_address"); }
    }

    public byte[] GetUDIDDirected0x66UDID {
      get { return __GetValueArray(228, "value__get_udid_directed_0x66_udid"); }
    }

    public byte GetUDIDDirected0x66SlaveAddress {
      get { return (byte)__GetValueUInt(228, "value__get_udid_directed_0x66_slave_address"); }
    }

    public byte[] GetUDIDDirected0x67UDID {
      get { return __GetValueArray(229, "value__get_udid_directed_0x67_udid"); }
    }

    public byte GetUDIDDirected0x67SlaveAddress {
      get { return (byte)__GetValueUInt(229, "value__get_udid_directed_0x67_slave_address"); }
    }

    public byte[] GetUDIDDirected0x68UDID {
      // 0x68 is 104, slot 230. The UDID getters fill slots 129..253 without gaps, so subtracting
      // 126 from a slot always gives the address in the member name.
      get { return __GetValueArray(230, "value__get_udid_directed_0x68_udid"); }
    }

    public byte GetUDIDDirected0x68SlaveAddress {
      get { return (byte)__GetValueUInt(230, "value__get_udid_directed_0x68_slave_address"); }
    }

    public byte[] GetUDIDDirected0x69UDID {
      get { return __GetValueArray(231, "value__get_udid_directed_0x69_udid"); }
    }

    public byte GetUDIDDirected0x69SlaveAddress {
      get { return (byte)__GetValueUInt(231, "value__get_udid_directed_0x69_slave_address"); }
    }

    public byte[] GetUDIDDirected0x6aUDID {
      get { return __GetValueArray(232, "value__get_udid_directed_0x6a_udid"); }
    }

    public byte GetUDIDDirected0x6aSlaveAddress {
      get { return (byte)__GetValueUInt(232, "value__get_udid_directed_0x6a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x6bUDID {
      get { return __GetValueArray(233, "value__get_udid_directed_0x6b_udid"); }
    }

    public byte GetUDIDDirected0x6bSlaveAddress {
      get { return (byte)__GetValueUInt(233, "value__get_udid_directed_0x6b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x6cUDID {
      get { return __GetValueArray(234, "value__get_udid_directed_0x6c_udid"); }
    }

    public byte GetUDIDDirected0x6cSlaveAddress {
      get { return (byte)__GetValueUInt(234, "value__get_udid_directed_0x6c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x6dUDID {
      get { return __GetValueArray(235, "value__get_udid_directed_0x6d_udid"); }
    }

    public byte GetUDIDDirected0x6dSlaveAddress {
      get { return (byte)__GetValueUInt(235, "value__get_udid_directed_0x6d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x6eUDID {
      get { return __GetValueArray(236, "value__get_udid_directed_0x6e_udid"); }
    }

    public byte GetUDIDDirected0x6eSlaveAddress {
      get { return (byte)__GetValueUInt(236, "value__get_udid_directed_0x6e_slave_address"); }
    }

    public byte[] GetUDIDDirected0x6fUDID {
      get { return __GetValueArray(237, "value__get_udid_directed_0x6f_udid"); }
    }

    public byte GetUDIDDirected0x6fSlaveAddress {
      get { return (byte)__GetValueUInt(237, "value__get_udid_directed_0x6f_slave_address"); }
    }

    public byte[] GetUDIDDirected0x70UDID {
      // 0x70 is 112, slot 238. __Init checks only the ids it registers, so the field ids passed by
      // getters are first used when the getter runs.
      get { return __GetValueArray(238, "value__get_udid_directed_0x70_udid"); }
    }

    public byte GetUDIDDirected0x70SlaveAddress {
      get { return (byte)__GetValueUInt(238, "value__get_udid_directed_0x70_slave_address"); }
    }

    public byte[] GetUDIDDirected0x71UDID {
      get { return __GetValueArray(239, "value__get_udid_directed_0x71_udid"); }
    }

    public byte GetUDIDDirected0x71SlaveAddress {
      get { return (byte)__GetValueUInt(239, "value__get_udid_directed_0x71_slave_address"); }
    }

    public byte[] GetUDIDDirected0x72UDID {
      get { return __GetValueArray(240, "value__get_udid_directed_0x72_udid"); }
    }

    public byte GetUDIDDirected0x72SlaveAddress {
      get { return (byte)__GetValueUInt(240, "value__get_udid_directed_0x72_slave_address"); }
    }

    public byte[] GetUDIDDirected0x73UDID {
      get { return __GetValueArray(241, "value__get_udid_directed_0x73_udid"); }
    }

    public byte GetUDIDDirected0x73SlaveAddress {
      get { return (byte)__GetValueUInt(241, "value__get_udid_directed_0x73_slave_address"); }
    }

    public byte[] GetUDIDDirected0x74UDID {
      get { return __GetValueArray(242, "value__get_udid_directed_0x74_udid"); }
    }

    public byte GetUDIDDirected0x74SlaveAddress {
      get { return (byte)__GetValueUInt(242, "value__get_udid_directed_0x74_slave_address"); }
    }

    public byte[] GetUDIDDirected0x75UDID {
      get { return __GetValueArray(243, "value__get_udid_directed_0x75_udid"); }
    }

    public byte GetUDIDDirected0x75SlaveAddress {
      get { return (byte)__GetValueUInt(243, "value__get_udid_directed_0x75_slave_address"); }
    }

    public byte[] GetUDIDDirected0x76UDID {
      get { return __GetValueArray(244, "value__get_udid_directed_0x76_udid"); }
    }

    public byte GetUDIDDirected0x76SlaveAddress {
      get { return (byte)__GetValueUInt(244, "value__get_udid_directed_0x76_slave_address"); }
    }

    public byte[] GetUDIDDirected0x77UDID {
      get { return __GetValueArray(245, "value__get_udid_directed_0x77_udid"); }
    }

    public byte GetUDIDDirected0x77SlaveAddress {
      get { return (byte)__GetValueUInt(245, "value__get_udid_directed_0x77_slave_address"); }
    }

    public byte[] GetUDIDDirected0x78UDID {
      // 0x78 is 120, slot 246. The hex in the member name and in the id string are separate fixed
      // text, so they agree only as long as both are kept in step.
      get { return __GetValueArray(246, "value__get_udid_directed_0x78_udid"); }
    }

    public byte GetUDIDDirected0x78SlaveAddress {
      get { return (byte)__GetValueUInt(246, "value__get_udid_directed_0x78_slave_address"); }
    }

    public byte[] GetUDIDDirected0x79UDID {
      get { return __GetValueArray(247, "value__get_udid_directed_0x79_udid"); }
    }

    public byte GetUDIDDirected0x79SlaveAddress {
      get { return (byte)__GetValueUInt(247, "value__get_udid_directed_0x79_slave_address"); }
    }

    public byte[] GetUDIDDirected0x7aUDID {
      get { return __GetValueArray(248, "value__get_udid_directed_0x7a_udid"); }
    }

    public byte GetUDIDDirected0x7aSlaveAddress {
      get { return (byte)__GetValueUInt(248, "value__get_udid_directed_0x7a_slave_address"); }
    }

    public byte[] GetUDIDDirected0x7bUDID {
      get { return __GetValueArray(249, "value__get_udid_directed_0x7b_udid"); }
    }

    public byte GetUDIDDirected0x7bSlaveAddress {
      get { return (byte)__GetValueUInt(249, "value__get_udid_directed_0x7b_slave_address"); }
    }

    public byte[] GetUDIDDirected0x7cUDID {
      get { return __GetValueArray(250, "value__get_udid_directed_0x7c_udid"); }
    }

    public byte GetUDIDDirected0x7cSlaveAddress {
      get { return (byte)__GetValueUInt(250, "value__get_udid_directed_0x7c_slave_address"); }
    }

    public byte[] GetUDIDDirected0x7dUDID {
      get { return __GetValueArray(251, "value__get_udid_directed_0x7d_udid"); }
    }

    public byte GetUDIDDirected0x7dSlaveAddress {
      get { return (byte)__GetValueUInt(251, "value__get_udid_directed_0x7d_slave_address"); }
    }

    public byte[] GetUDIDDirected0x7eUDID {
      // 0x7e is 126; 126 + 126 gives slot 252, one below the last slot.
      get { return __GetValueArray(252, "value__get_udid_directed_0x7e_udid"); }
    }

    public byte GetUDIDDirected0x7eSlaveAddress {
      get { return (byte)__GetValueUInt(252, "value__get_udid_directed_0x7e_slave_address"); }
    }

    /// <summary>
    /// Last slot, 253, for address 0x7f.
    /// </summary>
    public byte[] GetUDIDDirected0x7fUDID {
      get { return __GetValueArray(253, "value__get_udid_directed_0x7f_udid"); }
    }

    public byte GetUDIDDirected0x7fSlaveAddress {
      // 0x7f + 126 = 253, the highest index and m_msgs_rx.Length - 1, so a higher address would
      // need larger arrays in __Init.
      get { return (byte)__GetValueUInt(253, "value__get_udid_directed_0x7f_slave_address"); }
    }

    #endregion
 
    #region private machinery

    /// <summary>
    /// Holds the directory and the file bound to m_i2c_addr; the DorlenexMaster is built from it,
    /// and all value groups come from that file.
    /// </summary>
    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Performs every bus exchange: reads, immediate writes and Flush all call its TransferData
    /// with one message at a time.
    /// </summary>
    private I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Set once in the constructor and used for every message, so all 254 slots are bound to the
    /// same device address.
    /// </summary>
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// Slot-indexed tx messages. SetDefaultData fills them in __Init and setters change single
    /// fields, so each transfer carries defaults for any field never set.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Typed as the base DorlenexMasterMessage so a slot can hold either its own rx message or, for
    /// process calls, the tx message itself.
    /// </summary>
    private DorlenexMasterMessage[]  m_msgs_rx;
    /// <summary>
    /// Defaults to true in the constructor, so writes go out immediately until AutoFlush is turned
    /// off.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot, parallel to m_msgs_tx. It is set only by queued writes and cleared only
    /// by Flush after a transfer returns.
    /// </summary>
    private bool[] m_tx_flush_needed;

    /// <summary>
    /// Binds slot idx to the value group named id. A missing id aborts construction, which signals
    /// that the .dorlenex file does not match the ids hard-coded here. With process_call the rx and tx
    /// entries are the same object, so a read reuses the written data. Every call in __Init passes
    /// false, so each slot has separate rx and tx messages.
    /// </summary>
    private void __InitMsgs(I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
                            int idx, string id, bool process_call)
    {
      // The position found refers to value_groups and is independent of idx, so a slot number says
      // nothing about where its group sits in the file.
      var idx_value_group = value_groups.FindIndexById(id);
      // FindIndexById returns -1 when the id is absent from the loaded .dorlenex file.
      if (idx_value_group == -1) {
        // Thrown out of the constructor, so no object is returned and the slots filled before this
        // point are discarded with it.
        throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      // The tx message is created even for slots that are only read, such as 2 and 129..253, so
      // every entry is non-null once __Init finishes and the default-data loop can visit all of
      // them.
      m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[idx_value_group]);
      // Sharing one object means the read sees the data just sent and received in a single
      // exchange.
      if (process_call) {
        m_msgs_rx[idx] = m_msgs_tx[idx];
      } else {
        // A separate rx object keeps received data apart from the tx buffer, so a read in this
        // slot never overwrites fields written for sending.
        m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[idx_value_group]);
      }
    }

    /// <summary>
    /// The three arrays are sized 254 to hold slots 0 through 253. Slot layout: 0 prepare, 1
    /// general reset, 2 general UDID, 3 assign, 4..128 directed reset for addresses 0x03..0x7f
    /// (slot = address + 1), 129..253 directed get UDID for the same addresses (slot = address +
    /// 126, e.g. 0x7f gives 253). The public members hard-code these indexes, so renumbering here
    /// must be mirrored there.
    /// </summary>
    private void __Init() {
      // Fetched for the same address the map bound to smbus_arp.dorlenex, so every id below is
      // looked up among that file's groups.
      I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
      // 254 entries: 4 fixed slots, 125 directed resets and 125 directed UDID reads, and 4 + 125 +
      // 125 = 254.
      m_msgs_tx = new DorlenexMasterMessageTx[254];
      // Same length as m_msgs_tx; getters and Flush index both with the same slot number.
      m_msgs_rx = new DorlenexMasterMessage[254];
      // Sized to match, because Flush loops over this array's Length and uses the same index into
      // m_msgs_tx.
      m_tx_flush_needed = new bool[254];
      // Only the idx value ties a slot to a public member; the call order here just follows slot
      // order.
      __InitMsgs(value_groups, 0, "value__prepare_arp",false);
      // Slot 1 is registered by the id of the general reset, whose trigger sends this group's
      // default data.
      __InitMsgs(value_groups, 1, "value__reset_device_general",false);
      // Slot 2 is registered under the address-type id only, yet every general UDID field is read
      // from this one message by its own id.
      __InitMsgs(value_groups, 2, "value__get_udid_general_address_type",false);
      // Slot 3 is registered under the UDID id, and the slave address field is read from the same
      // message.
      __InitMsgs(value_groups, 3, "value__assign_address_udid",false);
      // 0x03 + 1 = 4. If this id is absent, __InitMsgs throws here and construction stops before
      // any later slot is built.
      __InitMsgs(value_groups, 4, "value__reset_device_directed_0x03",false);
      __InitMsgs(value_groups, 5, "value__reset_device_directed_0x04",false);
      __InitMsgs(value_groups, 6, "value__reset_device_directed_0x05",false);
      __InitMsgs(value_groups, 7, "value__reset_device_directed_0x06",false);
      __InitMsgs(value_groups, 8, "value__reset_device_directed_0x07",false);
      __InitMsgs(value_groups, 9, "value__reset_device_directed_0x08",false);
      __InitMsgs(value_groups, 10, "value__reset_device_directed_0x09",false);
      __InitMsgs(value_groups, 11, "value__reset_device_directed_0x0a",false);
      __InitMsgs(value_groups, 12, "value__reset_device_directed_0x0b",false);
      __InitMsgs(value_groups, 13, "value__reset_device_directed_0x0c",false);
      __InitMsgs(value_groups, 14, "value__reset_device_directed_0x0d",false);
      __InitMsgs(value_groups, 15, "value__reset_device_directed_0x0e",false);
      __InitMsgs(value_groups, 16, "value__reset_device_directed_0x0f",false);
      __InitMsgs(value_groups, 17, "value__reset_device_directed_0x10",false);
      __InitMsgs(value_groups, 18, "value__reset_device_directed_0x11",false);
      __InitMsgs(value_groups, 19, "value__reset_device_directed_0x12",false);
      __InitMsgs(value_groups, 20, "value__reset_device_directed_0x13",false);
      __InitMsgs(value_groups, 21, "value__reset_device_directed_0x14",false);
      __InitMsgs(value_groups, 22, "value__reset_device_directed_0x15",false);
      __InitMsgs(value_groups, 23, "value__reset_device_directed_0x16",false);
      __InitMsgs(value_groups, 24, "value__reset_device_directed_0x17",false);
      __InitMsgs(value_groups, 25, "value__reset_device_directed_0x18",false);
      __InitMsgs(value_groups, 26, "value__reset_device_directed_0x19",false);
      __InitMsgs(value_groups, 27, "value__reset_device_directed_0x1a",false);
      __InitMsgs(value_groups, 28, "value__reset_device_directed_0x1b",false);
      __InitMsgs(value_groups, 29, "value__reset_device_directed_0x1c",false);
      __InitMsgs(value_groups, 30, "value__reset_device_directed_0x1d",false);
      __InitMsgs(value_groups, 31, "value__reset_device_directed_0x1e",false);
      __InitMsgs(value_groups, 32, "value__reset_device_directed_0x1f",false);
      // 0x20 + 1 = 33, the slot ResetDeviceDirected0x20 passes to __TriggerValueEmpty.
      __InitMsgs(value_groups, 33, "value__reset_device_directed_0x20",false);
      __InitMsgs(value_groups, 34, "value__reset_device_directed_0x21",false);
      __InitMsgs(value_groups, 35, "value__reset_device_directed_0x22",false);
      __InitMsgs(value_groups, 36, "value__reset_device_directed_0x23",false);
      __InitMsgs(value_groups, 37, "value__reset_device_directed_0x24",false);
      __InitMsgs(value_groups, 38, "value__reset_device_directed_0x25",false);
      __InitMsgs(value_groups, 39, "value__reset_device_directed_0x26",false);
      __InitMsgs(value_groups, 40, "value__reset_device_directed_0x27",false);
      __InitMsgs(value_groups, 41, "value__reset_device_directed_0x28",false);
      __InitMsgs(value_groups, 42, "value__reset_device_directed_0x29",false);
      __InitMsgs(value_groups, 43, "value__reset_device_directed_0x2a",false);
      __InitMsgs(value_groups, 44, "value__reset_device_directed_0x2b",false);
      __InitMsgs(value_groups, 45, "value__reset_device_directed_0x2c",false);
      __InitMsgs(value_groups, 46, "value__reset_device_directed_0x2d",false);
      __InitMsgs(value_groups, 47, "value__reset_device_directed_0x2e",false);
      __InitMsgs(value_groups, 48, "value__reset_device_directed_0x2f",false);
      __InitMsgs(value_groups, 49, "value__reset_device_directed_0x30",false);
      __InitMsgs(value_groups, 50, "value__reset_device_directed_0x31",false);
      __InitMsgs(value_groups, 51, "value__reset_device_directed_0x32",false);
      __InitMsgs(value_groups, 52, "value__reset_device_directed_0x33",false);
      __InitMsgs(value_groups, 53, "value__reset_device_directed_0x34",false);
      __InitMsgs(value_groups, 54, "value__reset_device_directed_0x35",false);
      __InitMsgs(value_groups, 55, "value__reset_device_directed_0x36",false);
      __InitMsgs(value_groups, 56, "value__reset_device_directed_0x37",false);
      __InitMsgs(value_groups, 57, "value__reset_device_directed_0x38",false);
      __InitMsgs(value_groups, 58, "value__reset_device_directed_0x39",false);
      __InitMsgs(value_groups, 59, "value__reset_device_directed_0x3a",false);
      __InitMsgs(value_groups, 60, "value__reset_device_directed_0x3b",false);
      __InitMsgs(value_groups, 61, "value__reset_device_directed_0x3c",false);
      __InitMsgs(value_groups, 62, "value__reset_device_directed_0x3d",false);
      __InitMsgs(value_groups, 63, "value__reset_device_directed_0x3e",false);
      __InitMsgs(value_groups, 64, "value__reset_device_directed_0x3f",false);
      // 0x40 + 1 = 65, matching ResetDeviceDirected0x40.
      __InitMsgs(value_groups, 65, "value__reset_device_directed_0x40",false);
      __InitMsgs(value_groups, 66, "value__reset_device_directed_0x41",false);
      __InitMsgs(value_groups, 67, "value__reset_device_directed_0x42",false);
      __InitMsgs(value_groups, 68, "value__reset_device_directed_0x43",false);
      __InitMsgs(value_groups, 69, "value__reset_device_directed_0x44",false);
      __InitMsgs(value_groups, 70, "value__reset_device_directed_0x45",false);
      __InitMsgs(value_groups, 71, "value__reset_device_directed_0x46",false);
      __InitMsgs(value_groups, 72, "value__reset_device_directed_0x47",false);
      __InitMsgs(value_groups, 73, "value__reset_device_directed_0x48",false);
      __InitMsgs(value_groups, 74, "value__reset_device_directed_0x49",false);
      __InitMsgs(value_groups, 75, "value__reset_device_directed_0x4a",false);
      __InitMsgs(value_groups, 76, "value__reset_device_directed_0x4b",false);
      __InitMsgs(value_groups, 77, "value__reset_device_directed_0x4c",false);
      __InitMsgs(value_groups, 78, "value__reset_device_directed_0x4d",false);
      __InitMsgs(value_groups, 79, "value__reset_device_directed_0x4e",false);
      __InitMsgs(value_groups, 80, "value__reset_device_directed_0x4f",false);
      __InitMsgs(value_groups, 81, "value__reset_device_directed_0x50",false);
      __InitMsgs(value_groups, 82, "value__reset_device_directed_0x51",false);
      __InitMsgs(value_groups, 83, "value__reset_device_directed_0x52",false);
      __InitMsgs(value_groups, 84, "value__reset_device_directed_0x53",false);
      __InitMsgs(value_groups, 85, "value__reset_device_directed_0x54",false);
      __InitMsgs(value_groups, 86, "value__reset_device_directed_0x55",false);
      __InitMsgs(value_groups, 87, "value__reset_device_directed_0x56",false);
      __InitMsgs(value_groups, 88, "value__reset_device_directed_0x57",false);
      __InitMsgs(value_groups, 89, "value__reset_device_directed_0x58",false);
      __InitMsgs(value_groups, 90, "value__reset_device_directed_0x59",false);
      __InitMsgs(value_groups, 91, "value__reset_device_directed_0x5a",false);
      __InitMsgs(value_groups, 92, "value__reset_device_directed_0x5b",false);
      __InitMsgs(value_groups, 93, "value__reset_device_directed_0x5c",false);
      __InitMsgs(value_groups, 94, "value__reset_device_directed_0x5d",false);
      __InitMsgs(value_groups, 95, "value__reset_device_directed_0x5e",false);
      __InitMsgs(value_groups, 96, "value__reset_device_directed_0x5f",false);
      // 0x60 + 1 = 97, matching ResetDeviceDirected0x60.
      __InitMsgs(value_groups, 97, "value__reset_device_directed_0x60",false);
      __InitMsgs(value_groups, 98, "value__reset_device_directed_0x61",false);
      __InitMsgs(value_groups, 99, "value__reset_device_directed_0x62",false);
      __InitMsgs(value_groups, 100, "value__reset_device_directed_0x63",false);
      __InitMsgs(value_groups, 101, "value__reset_device_directed_0x64",false);
      __InitMsgs(value_groups, 102, "value__reset_device_directed_0x65",false);
      __InitMsgs(value_groups, 103, "value__reset_device_directed_0x66",false);
      __InitMsgs(value_groups, 104, "value__reset_device_directed_0x67",false);
      __InitMsgs(value_groups, 105, "value__reset_device_directed_0x68",false);
      __InitMsgs(value_groups, 106, "value__reset_device_directed_0x69",false);
      __InitMsgs(value_groups, 107, "value__reset_device_directed_0x6a",false);
      __InitMsgs(value_groups, 108, "value__reset_device_directed_0x6b",false);
      __InitMsgs(value_groups, 109, "value__reset_device_directed_0x6c",false);
      __InitMsgs(value_groups, 110, "value__reset_device_directed_0x6d",false);
      __InitMsgs(value_groups, 111, "value__reset_device_directed_0x6e",false);
      __InitMsgs(value_groups, 112, "value__reset_device_directed_0x6f",false);
      __InitMsgs(value_groups, 113, "value__reset_device_directed_0x70",false);
      __InitMsgs(value_groups, 114, "value__reset_device_directed_0x71",false);
      __InitMsgs(value_groups, 115, "value__reset_device_directed_0x72",false);
      __InitMsgs(value_groups, 116, "value__reset_device_directed_0x73",false);
      __InitMsgs(value_groups, 117, "value__reset_device_directed_0x74",false);
      __InitMsgs(value_groups, 118, "value__reset_device_directed_0x75",false);
      __InitMsgs(value_groups, 119, "value__reset_device_directed_0x76",false);
      __InitMsgs(value_groups, 120, "value__reset_device_directed_0x77",false);
      __InitMsgs(value_groups, 121, "value__reset_device_directed_0x78",false);
      __InitMsgs(value_groups, 122, "value__reset_device_directed_0x79",false);
      __InitMsgs(value_groups, 123, "value__reset_device_directed_0x7a",false);
      __InitMsgs(value_groups, 124, "value__reset_device_directed_0x7b",false);
      __InitMsgs(value_groups, 125, "value__reset_device_directed_0x7c",false);
      __InitMsgs(value_groups, 126, "value__reset_device_directed_0x7d",false);
      __InitMsgs(value_groups, 127, "value__reset_device_directed_0x7e",false);
      // 0x7f + 1 = 128, the last reset slot; the next call starts the UDID range at 129.
      __InitMsgs(value_groups, 128, "value__reset_device_directed_0x7f",false);
      // Directed UDID slots are registered by their _udid id, and the matching _slave_address
      // field lives in the same message.
      __InitMsgs(value_groups, 129, "value__get_udid_directed_0x03_udid",false);
      // 0x04 + 126 = 130, the slot shared by GetUDIDDirected0x04UDID and
      // GetUDIDDirected0x04SlaveAddress.
      __InitMsgs(value_groups, 130, "value__get_udid_directed_0x04_udid",false);
      __InitMsgs(value_groups, 131, "value__get_udid_directed_0x05_udid",false);
      __InitMsgs(value_groups, 132, "value__get_udid_directed_0x06_udid",false);
      __InitMsgs(value_groups, 133, "value__get_udid_directed_0x07_udid",false);
      __InitMsgs(value_groups, 134, "value__get_udid_directed_0x08_udid",false);
      __InitMsgs(value_groups, 135, "value__get_udid_directed_0x09_udid",false);
      __InitMsgs(value_groups, 136, "value__get_udid_directed_0x0a_udid",false);
      __InitMsgs(value_groups, 137, "value__get_udid_directed_0x0b_udid",false);
      __InitMsgs(value_groups, 138, "value__get_udid_directed_0x0c_udid",false);
      __InitMsgs(value_groups, 139, "value__get_udid_directed_0x0d_udid",false);
      __InitMsgs(value_groups, 140, "value__get_udid_directed_0x0e_udid",false);
      __InitMsgs(value_groups, 141, "value__get_udid_directed_0x0f_udid",false);
      __InitMsgs(value_groups, 142, "value__get_udid_directed_0x10_udid",false);
      __InitMsgs(value_groups, 143, "value__get_udid_directed_0x11_udid",false);
      __InitMsgs(value_groups, 144, "value__get_udid_directed_0x12_udid",false);
      __InitMsgs(value_groups, 145, "value__get_udid_directed_0x13_udid",false);
      __InitMsgs(value_groups, 146, "value__get_udid_directed_0x14_udid",false);
      __InitMsgs(value_groups, 147, "value__get_udid_directed_0x15_udid",false);
      __InitMsgs(value_groups, 148, "value__get_udid_directed_0x16_udid",false);
      __InitMsgs(value_groups, 149, "value__get_udid_directed_0x17_udid",false);
      __InitMsgs(value_groups, 150, "value__get_udid_directed_0x18_udid",false);
      __InitMsgs(value_groups, 151, "value__get_udid_directed_0x19_udid",false);
      __InitMsgs(value_groups, 152, "value__get_udid_directed_0x1a_udid",false);
      __InitMsgs(value_groups, 153, "value__get_udid_directed_0x1b_udid",false);
      __InitMsgs(value_groups, 154, "value__get_udid_directed_0x1c_udid",false);
      __InitMsgs(value_groups, 155, "value__get_udid_directed_0x1d_udid",false);
      __InitMsgs(value_groups, 156, "value__get_udid_directed_0x1e_udid",false);
      __InitMsgs(value_groups, 157, "value__get_udid_directed_0x1f_udid",false);
      // 0x20 + 126 = 158, matching both 0x20 UDID getters.
      __InitMsgs(value_groups, 158, "value__get_udid_directed_0x20_udid",false);
      __InitMsgs(value_groups, 159, "value__get_udid_directed_0x21_udid",false);
      __InitMsgs(value_groups, 160, "value__get_udid_directed_0x22_udid",false);
      __InitMsgs(value_groups, 161, "value__get_udid_directed_0x23_udid",false);
      __InitMsgs(value_groups, 162, "value__get_udid_directed_0x24_udid",false);
      __InitMsgs(value_groups, 163, "value__get_udid_directed_0x25_udid",false);
      __InitMsgs(value_groups, 164, "value__get_udid_directed_0x26_udid",false);
      __InitMsgs(value_groups, 165, "value__get_udid_directed_0x27_udid",false);
      __InitMsgs(value_groups, 166, "value__get_udid_directed_0x28_udid",false);
      __InitMsgs(value_groups, 167, "value__get_udid_directed_0x29_udid",false);
      __InitMsgs(value_groups, 168, "value__get_udid_directed_0x2a_udid",false);
      __InitMsgs(value_groups, 169, "value__get_udid_directed_0x2b_udid",false);
      __InitMsgs(value_groups, 170, "value__get_udid_directed_0x2c_udid",false);
      __InitMsgs(value_groups, 171, "value__get_udid_directed_0x2d_udid",false);
      __InitMsgs(value_groups, 172, "value__get_udid_directed_0x2e_udid",false);
      __InitMsgs(value_groups, 173, "value__get_udid_directed_0x2f_udid",false);
      __InitMsgs(value_groups, 174, "value__get_udid_directed_0x30_udid",false);
      __InitMsgs(value_groups, 175, "value__get_udid_directed_0x31_udid",false);
      __InitMsgs(value_groups, 176, "value__get_udid_directed_0x32_udid",false);
      __InitMsgs(value_groups, 177, "value__get_udid_directed_0x33_udid",false);
      __InitMsgs(value_groups, 178, "value__get_udid_directed_0x34_udid",false);
      __InitMsgs(value_groups, 179, "value__get_udid_directed_0x35_udid",false);
      __InitMsgs(value_groups, 180, "value__get_udid_directed_0x36_udid",false);
      __InitMsgs(value_groups, 181, "value__get_udid_directed_0x37_udid",false);
      __InitMsgs(value_groups, 182, "value__get_udid_directed_0x38_udid",false);
      __InitMsgs(value_groups, 183, "value__get_udid_directed_0x39_udid",false);
      __InitMsgs(value_groups, 184, "value__get_udid_directed_0x3a_udid",false);
      __InitMsgs(value_groups, 185, "value__get_udid_directed_0x3b_udid",false);
      __InitMsgs(value_groups, 186, "value__get_udid_directed_0x3c_udid",false);
      __InitMsgs(value_groups, 187, "value__get_udid_directed_0x3d_udid",false);
      __InitMsgs(value_groups, 188, "value__get_udid_directed_0x3e_udid",false);
      __InitMsgs(value_groups, 189, "value__get_udid_directed_0x3f_udid",false);
      // 0x40 + 126 = 190, the slot both 0x40 getters read.
      __InitMsgs(value_groups, 190, "value__get_udid_directed_0x40_udid",false);
      __InitMsgs(value_groups, 191, "value__get_udid_directed_0x41_udid",false);
      __InitMsgs(value_groups, 192, "value__get_udid_directed_0x42_udid",false);
      __InitMsgs(value_groups, 193, "value__get_udid_directed_0x43_udid",false);
      __InitMsgs(value_groups, 194, "value__get_udid_directed_0x44_udid",false);
      __InitMsgs(value_groups, 195, "value__get_udid_directed_0x45_udid",false);
      __InitMsgs(value_groups, 196, "value__get_udid_directed_0x46_udid",false);
      __InitMsgs(value_groups, 197, "value__get_udid_directed_0x47_udid",false);
      __InitMsgs(value_groups, 198, "value__get_udid_directed_0x48_udid",false);
      __InitMsgs(value_groups, 199, "value__get_udid_directed_0x49_udid",false);
      __InitMsgs(value_groups, 200, "value__get_udid_directed_0x4a_udid",false);
      __InitMsgs(value_groups, 201, "value__get_udid_directed_0x4b_udid",false);
      __InitMsgs(value_groups, 202, "value__get_udid_directed_0x4c_udid",false);
      __InitMsgs(value_groups, 203, "value__get_udid_directed_0x4d_udid",false);
      __InitMsgs(value_groups, 204, "value__get_udid_directed_0x4e_udid",false);
      __InitMsgs(value_groups, 205, "value__get_udid_directed_0x4f_udid",false);
      __InitMsgs(value_groups, 206, "value__get_udid_directed_0x50_udid",false);
      __InitMsgs(value_groups, 207, "value__get_udid_directed_0x51_udid",false);
      __InitMsgs(value_groups, 208, "value__get_udid_directed_0x52_udid",false);
      __InitMsgs(value_groups, 209, "value__get_udid_directed_0x53_udid",false);
      __InitMsgs(value_groups, 210, "value__get_udid_directed_0x54_udid",false);
      __InitMsgs(value_groups, 211, "value__get_udid_directed_0x55_udid",false);
      __InitMsgs(value_groups, 212, "value__get_udid_directed_0x56_udid",false);
      __InitMsgs(value_groups, 213, "value__get_udid_directed_0x57_udid",false);
      __InitMsgs(value_groups, 214, "value__get_udid_directed_0x58_udid",false);
      __InitMsgs(value_groups, 215, "value__get_udid_directed_0x59_udid",false);
      __InitMsgs(value_groups, 216, "value__get_udid_directed_0x5a_udid",false);
      __InitMsgs(value_groups, 217, "value__get_udid_directed_0x5b_udid",false);
      __InitMsgs(value_groups, 218, "value__get_udid_directed_0x5c_udid",false);
      __InitMsgs(value_groups, 219, "value__get_udid_directed_0x5d_udid",false);
      __InitMsgs(value_groups, 220, "value__get_udid_directed_0x5e_udid",false);
      __InitMsgs(value_groups, 221, "value__get_udid_directed_0x5f_udid",false);
      // 0x60 + 126 = 222, matching both 0x60 getters.
      __InitMsgs(value_groups, 222, "value__get_udid_directed_0x60_udid",false);
      __InitMsgs(value_groups, 223, "value__get_udid_directed_0x61_udid",false);
      __InitMsgs(value_groups, 224, "value__get_udid_directed_0x62_udid",false);
      __InitMsgs(value_groups, 225, "value__get_udid_directed_0x63_udid",false);
      __InitMsgs(value_groups, 226, "value__get_udid_directed_0x64_udid",false);
      __InitMsgs(value_groups, 227, "value__get_udid_directed_0x65_udid",false);
      __InitMsgs(value_groups, 228, "value__get_udid_directed_0x66_udid",false);
      __InitMsgs(value_groups, 229, "value__get_udid_directed_0x67_udid",false);
      __InitMsgs(value_groups, 230, "value__get_udid_directed_0x68_udid",false);
      __InitMsgs(value_groups, 231, "value__get_udid_directed_0x69_udid",false);
      __InitMsgs(value_groups, 232, "value__get_udid_directed_0x6a_udid",false);
      __InitMsgs(value_groups, 233, "value__get_udid_directed_0x6b_udid",false);
      __InitMsgs(value_groups, 234, "value__get_udid_directed_0x6c_udid",false);
      __InitMsgs(value_groups, 235, "value__get_udid_directed_0x6d_udid",false);
      __InitMsgs(value_groups, 236, "value__get_udid_directed_0x6e_udid",false);
      __InitMsgs(value_groups, 237, "value__get_udid_directed_0x6f_udid",false);
      __InitMsgs(value_groups, 238, "value__get_udid_directed_0x70_udid",false);
      __InitMsgs(value_groups, 239, "value__get_udid_directed_0x71_udid",false);
      __InitMsgs(value_groups, 240, "value__get_udid_directed_0x72_udid",false);
      __InitMsgs(value_groups, 241, "value__get_udid_directed_0x73_udid",false);
      __InitMsgs(value_groups, 242, "value__get_udid_directed_0x74_udid",false);
      __InitMsgs(value_groups, 243, "value__get_udid_directed_0x75_udid",false);
      __InitMsgs(value_groups, 244, "value__get_udid_directed_0x76_udid",false);
      __InitMsgs(value_groups, 245, "value__get_udid_directed_0x77_udid",false);
      __InitMsgs(value_groups, 246, "value__get_udid_directed_0x78_udid",false);
      __InitMsgs(value_groups, 247, "value__get_udid_directed_0x79_udid",false);
      __InitMsgs(value_groups, 248, "value__get_udid_directed_0x7a_udid",false);
      __InitMsgs(value_groups, 249, "value__get_udid_directed_0x7b_udid",false);
      __InitMsgs(value_groups, 250, "value__get_udid_directed_0x7c_udid",false);
      __InitMsgs(value_groups, 251, "value__get_udid_directed_0x7d_udid",false);
      __InitMsgs(value_groups, 252, "value__get_udid_directed_0x7e_udid",false);
      // 0x7f + 126 = 253, the last index of all three arrays.
      __InitMsgs(value_groups, 253, "value__get_udid_directed_0x7f_udid",false);
      // Runs after every slot is filled. The array is only fully populated once all 254 __InitMsgs
      // calls succeed, and a null entry here would throw. This gives every tx message defined
      // default data before any write, which matters for fields such as the slave address of slot
      // 3 when only the UDID is set.
      foreach(var msg in m_msgs_tx) {
        // Runs once per instance. No later code reloads defaults, so a field written once keeps
        // that value in its tx message for the life of the object.
        msg.SetDefaultData();
      }
    }

    /// <summary>
    /// Every write funnels through here. With AutoFlush on, the message goes out at once. Otherwise
    /// only the slot's flag is set, so several writes to one slot before Flush send a single
    /// transfer carrying the last data written.
    /// </summary>
    private void __TransferDataTx(int idx) {
      // The flag is read at call time, so each write's choice between sending and queuing follows
      // AutoFlush as it stands when that write runs.
      if (m_tx_auto_flush) {
        // The tx message goes out as it is now, with defaults and every field written since
        // construction, not only the field just set.
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      } else {
        // No transfer happens here, so any error tied to the written data shows up only when Flush
        // runs.
        m_tx_flush_needed[idx] = true;
      }
    }

    /// <summary>
    /// Reads are never queued. They transfer immediately, even with AutoFlush off, and pending
    /// writes are not flushed first, so a read can observe the device before queued writes reach
    /// it.
    /// </summary>
    private UInt32 __GetValueUInt(int idx, string id) {
      // Each getter call performs a fresh transfer. Nothing is cached between calls.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The field comes from the rx message just transferred, so it reflects this exchange and not
      // an earlier read.
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// A later write to this slot before Flush overwrites the value, and only the last one is sent.
    /// </summary>
    private void __SetValueUInt(int idx, string id, UInt32 value) {
      // The field is written before the send-or-queue step, so even a queued write already changes
      // the buffer that a later Flush or an immediate write to the same slot sends.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Returns a fresh array built from the received data. Each call transfers again.
    /// </summary>
    private byte[] __GetValueArray(int idx, string id) {
      // Transfer first, then extract, in the same order as __GetValueUInt, so the array reflects
      // this exchange only.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // ByteArray turns the extracted field into the byte[] handed to the caller.
      return m_msgs_rx[idx].get_DataAsArray(id).ByteArray;
    }

    /// <summary>
    /// The value is copied into a new list, so later changes to the caller's array do not alter the
    /// queued data.
    /// </summary>
    private void __SetValueArray(int idx, string id, byte[] value) {
      // new List<byte>(value) copies the elements in order; an empty array gives an empty list and
      // is passed on as is.
      m_msgs_tx[idx].set_DataAsArray(id, new List<byte>(value));
      // Same send-or-queue path as the UInt setter, so a queued UDID and a queued slave address in
      // slot 3 leave together in one transfer on Flush.
      __TransferDataTx(idx);
    }

    /// <summary>
    /// The message carries no caller data. The transfer sends the slot's default data set in
    /// __Init.
    /// </summary>
    private void __TriggerValueEmpty(int idx) {
      // Unlike a setter, nothing is written before the send or queue step, so repeated triggers of
      // one slot send identical data.
      __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends queued writes in ascending slot order, not in the order they were issued. For example,
    /// a directed reset of 0x10 (slot 17) queued before an assign (slot 3) still goes out after the
    /// assign. A flag is cleared only after its transfer returns. If TransferData throws, that slot
    /// and all higher pending slots stay queued and are retried on the next Flush.
    /// </summary>
    public void Flush() {
      // Every slot is scanned on each Flush. Unflagged slots cost no transfer.
      for (int i = 0;i < m_tx_flush_needed.Length; ++i) {
        // If a transfer throws, the slot's tx buffer is left untouched, so the retry on the next
        // Flush sends the same data.
        if (m_tx_flush_needed[i]) {
          // The data sent is the tx buffer as it stands at Flush time, including every write made
          // to this slot since it was queued.
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          // Cleared after the transfer. If TransferData throws, the flag stays set and the slot is
          // retried on the next Flush.
          m_tx_flush_needed[i] = false;
        }
      }
    }

    /// <summary>
    /// The .dorlenex file is registered for this address before the DorlenexMaster is created, and the value
    /// groups are later fetched with the same address. m_i2c_addr and auto flush must be set before
    /// __Init, because __InitMsgs builds messages from m_i2c_addr.
    /// </summary>
    public SmbusArp(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
      // A new map per instance, so the file binding below affects only this object's master.
      m_dorlenex_map = new DorlenexMap();
      // The directory passed in is the only entry this class adds to DorlenexDirectories.
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      // Binds the file name to this address in the map. The DorlenexMaster built next reads it for
      // m_i2c_addr.
      m_dorlenex_map.SetDorlenexFile(i2c_addr, "smbus_arp.dorlenex");
      // Built after the binding, so the master gets a map that already names this address's file;
      // __Init later asks it for value groups by m_i2c_addr.
      m_dorlenex_master = new I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      // Stored after the master is built but before __Init, which uses it for GetValueGroups and
      // in every message constructor.
      m_i2c_addr = i2c_addr;
      // Immediate sending is the starting mode; nothing can be queued until a caller sets
      // AutoFlush to false.
      m_tx_auto_flush = true;
      // Runs last. If it throws, the constructor throws and no object is returned.
      __Init();
    }

    /// <summary>
    /// Setting true sends everything queued so far, so no write is left pending once auto flush is
    /// back on. Setting false only stops immediate sending, and nothing is discarded.
    /// </summary>
    public bool AutoFlush {
      // Flush runs even when the value was already true, which sends any slot still flagged, for
      // example one left pending by an earlier Flush that threw.
      set {
        // Stored before Flush. If Flush then throws, AutoFlush stays true while the failed slot
        // and higher pending ones remain flagged.
        m_tx_auto_flush = value;
        if (m_tx_auto_flush) {
          // Flush runs only when turning on. Setting false leaves queued writes pending.
          Flush();
        }
      }
      // Reports the mode only; it does not tell whether any slot is still pending.
      get {
        return m_tx_auto_flush;
      }
    }

    #endregion
  }
}
