/*
 * Exposes one device on an I2C address as typed per-pin properties, backed by 24 Dorlenex value
 * groups read from the file tca6424.dorlenex in a directory the caller gives. The constructor
 * builds a DorlenexMap and a DorlenexMaster for that address, then __Init finds each group by id
 * and creates one tx and one rx message per numbered slot. Every property passes a fixed slot
 * number and a field id to one shared helper. Each getter runs TransferData on the slot's rx
 * message and casts the field it reads back. Each setter writes the field into the slot's tx
 * message and either transfers it at once or, while AutoFlush is false, flags the slot so that
 * Flush sends it later; eight properties share each slot, so several writes to one slot between
 * flushes cost one transfer.
 */
namespace brabevex.Dorlenex.CalteZa {
    /// <summary>
    /// Each instance owns its own map, master, 24 message slots and flush flags. Two instances made
    /// for the same address share none of these, so writes pending in one instance are never sent
    /// by the other instance's Flush.
    /// </summary>
    public class Tca6424 {
        // ReSharper disable InconsistentNaming
        public enum TypeLevel : byte {
            /// <summary>
            /// The numbers match the raw field values. __GetValueUInt casts a raw 0 to Low and a
            /// raw 1 to High, and the setters send (uint)value, so Low writes 0 and High writes 1.
            /// </summary>
            Low = 0,
            High = 1,
        }

        /// <summary>
        /// Used by the PolarityInversion properties. Normal travels as raw 0 and Inverted as raw 1,
        /// through the same unchecked uint casts used for TypeLevel.
        /// </summary>
        public enum TypePolarity : byte {
            Normal = 0,
            Inverted = 1,
        }

        /// <summary>
        /// Used by the Configuration properties. The order differs from what the names might
        /// suggest: Output is 0 and Input is 1, so assigning TypeConfiguration.Input to a
        /// ConfigurationCxx property writes the raw value 1 into that pin's field.
        /// </summary>
        public enum TypeConfiguration : byte {
            Output = 0,
            Input = 1,
        }
        // ReSharper restore InconsistentNaming

        private readonly brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Created once in the constructor on top of m_dorlenex_map. Every bus access in this class
        /// goes through TransferData on this object, for reads and writes alike, including the
        /// deferred writes sent by Flush.
        /// </summary>
        private readonly brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// This address is bound to the tca6424.dorlenex file in the map, and every message in both
        /// arrays is built for it. It must be assigned before __Init runs, which is why the
        /// constructor stores it before calling __Init.
        /// </summary>
        private readonly brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Write messages indexed by slot, 24 of them once __Init has run. Setters change one field
        /// here, then __TransferDataTx sends the message or Flush sends it later. Slots 0–2 and
        /// 12–14 are created and given defaults, but no setter ever writes to them.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Read messages indexed by the same 24 slots as m_msgs_tx. The array uses the base message
        /// type so that a slot can also hold the tx message itself when __InitMsgs gets
        /// process_call true; every call in __Init passes false, so each slot here holds a separate
        /// rx object.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each setter transfers its slot at once. When false, a setter only marks
        /// m_tx_flush_needed. The constructor sets it to true, and afterwards only the AutoFlush
        /// property changes it.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending-write flag per slot. __TransferDataTx sets a flag while auto-flush is off,
        /// and Flush clears it after a successful transfer. Only setters reach __TransferDataTx, so
        /// only slots 3–11 and 15–23 can ever be flagged.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Builds the map for this one address, then the master, then the message slots. Any
        /// failure in these steps, including a value group missing from the file, leaves the
        /// constructor as an exception, and no instance is returned.
        /// </summary>
        public Tca6424(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            // The caller's directory is the only entry this class adds to the map's directory list
            // before it names the file.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the file name to i2c_addr. __Init later asks the master for the value groups
            // of the same i2c_addr, so both lookups refer to one address.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tca6424.dorlenex");
            // The master is created only after the map has its directory and file, because __Init
            // will ask this master for the groups of i2c_addr.
            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto-flush starts on, so a setter used right after construction reaches the device
            // at once. __TransferDataTx reads this flag on every write.
            m_tx_auto_flush = true;
            // __Init runs last because it uses both m_dorlenex_master and m_i2c_addr, and both
            // must already be assigned.
            __Init();
        }

        /// <summary>
        /// Input pins 00–07 all read slot 0. Each get calls TransferData on m_msgs_rx[0] and then
        /// reads one named field, so reading all eight pins in a row makes eight transfers of the
        /// same message, not one.
        /// </summary>
        public TypeLevel InputI00 => (TypeLevel) __GetValueUInt(0, "value__input_i00");

        public TypeLevel InputI01 => (TypeLevel) __GetValueUInt(0, "value__input_i01");

        public TypeLevel InputI02 => (TypeLevel) __GetValueUInt(0, "value__input_i02");

        public TypeLevel InputI03 => (TypeLevel) __GetValueUInt(0, "value__input_i03");

        public TypeLevel InputI04 => (TypeLevel) __GetValueUInt(0, "value__input_i04");

        public TypeLevel InputI05 => (TypeLevel) __GetValueUInt(0, "value__input_i05");

        public TypeLevel InputI06 => (TypeLevel) __GetValueUInt(0, "value__input_i06");

        /// <summary>
        /// Last pin of slot 0. Input slots follow the rule slot = first digit of the pin number, so
        /// pins 1x use slot 1 and pins 2x use slot 2.
        /// </summary>
        public TypeLevel InputI07 => (TypeLevel) __GetValueUInt(0, "value__input_i07");

        /// <summary>
        /// Pins 10–17 read slot 1, which was built from the group found under the id
        /// value__input_i10. The slot number and the field id are paired by hand, so the id given
        /// to get_DataAsUInt must be a field of the group held in m_msgs_rx[1].
        /// </summary>
        public TypeLevel InputI10 => (TypeLevel) __GetValueUInt(1, "value__input_i10");

        public TypeLevel InputI11 => (TypeLevel) __GetValueUInt(1, "value__input_i11");

        public TypeLevel InputI12 => (TypeLevel) __GetValueUInt(1, "value__input_i12");

        public TypeLevel InputI13 => (TypeLevel) __GetValueUInt(1, "value__input_i13");

        public TypeLevel InputI14 => (TypeLevel) __GetValueUInt(1, "value__input_i14");

        public TypeLevel InputI15 => (TypeLevel) __GetValueUInt(1, "value__input_i15");

        public TypeLevel InputI16 => (TypeLevel) __GetValueUInt(1, "value__input_i16");

        public TypeLevel InputI17 => (TypeLevel) __GetValueUInt(1, "value__input_i17");

        /// <summary>
        /// Pins 20–27 read slot 2. The input properties have no setter, so the flags for slots 0–2
        /// are never set and Flush never transfers their tx messages.
        /// </summary>
        public TypeLevel InputI20 => (TypeLevel) __GetValueUInt(2, "value__input_i20");

        public TypeLevel InputI21 => (TypeLevel) __GetValueUInt(2, "value__input_i21");

        public TypeLevel InputI22 => (TypeLevel) __GetValueUInt(2, "value__input_i22");

        public TypeLevel InputI23 => (TypeLevel) __GetValueUInt(2, "value__input_i23");

        public TypeLevel InputI24 => (TypeLevel) __GetValueUInt(2, "value__input_i24");

        public TypeLevel InputI25 => (TypeLevel) __GetValueUInt(2, "value__input_i25");

        public TypeLevel InputI26 => (TypeLevel) __GetValueUInt(2, "value__input_i26");

        public TypeLevel InputI27 => (TypeLevel) __GetValueUInt(2, "value__input_i27");

        /// <summary>
        /// Output pins 00–07 share slot 3. The getter reads m_msgs_rx[3], which is a separate
        /// object from m_msgs_tx[3]. A value set while AutoFlush is false is held only in the tx
        /// message, so this getter does not read it back.
        /// </summary>
        public TypeLevel OutputO00 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o00");
            }
            // A set writes only this field into m_msgs_tx[3] and then transfers or flags slot 3.
            // The same tx message also carries the other seven output fields of the group. This
            // class changes those only through their own setters and the SetDefaultData call in
            // __Init, and never copies values read through m_msgs_rx into them.
            set {
                __SetValueUInt(3, "value__output_o00", (uint) value);
            }
        }

        public TypeLevel OutputO01 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o01");
            }
            set {
                __SetValueUInt(3, "value__output_o01", (uint) value);
            }
        }

        public TypeLevel OutputO02 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o02");
            }
            set {
                __SetValueUInt(3, "value__output_o02", (uint) value);
            }
        }

        public TypeLevel OutputO03 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o03");
            }
            set {
                __SetValueUInt(3, "value__output_o03", (uint) value);
            }
        }

        public TypeLevel OutputO04 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o04");
            }
            set {
                __SetValueUInt(3, "value__output_o04", (uint) value);
            }
        }

        public TypeLevel OutputO05 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o05");
            }
            set {
                __SetValueUInt(3, "value__output_o05", (uint) value);
            }
        }

        public TypeLevel OutputO06 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o06");
            }
            set {
                __SetValueUInt(3, "value__output_o06", (uint) value);
            }
        }

        /// <summary>
        /// Example with AutoFlush false: setting OutputO00 and then OutputO07 sets
        /// m_tx_flush_needed[3] twice. The next Flush sends slot 3 once, and that transfer carries
        /// both new fields.
        /// </summary>
        public TypeLevel OutputO07 {
            get {
                return (TypeLevel) __GetValueUInt(3, "value__output_o07");
            }
            set {
                __SetValueUInt(3, "value__output_o07", (uint) value);
            }
        }

        /// <summary>
        /// Output pins 10–17 map to slot 4, by the rule slot = 3 + first digit. With auto-flush
        /// off, setting OutputO12 and then OutputO00 flags slots 4 and 3. Flush then makes two
        /// transfers, and slot 3 goes first because Flush walks the slots in rising order.
        /// </summary>
        public TypeLevel OutputO10 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o10");
            }
            set {
                __SetValueUInt(4, "value__output_o10", (uint) value);
            }
        }

        public TypeLevel OutputO11 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o11");
            }
            set {
                __SetValueUInt(4, "value__output_o11", (uint) value);
            }
        }

        public TypeLevel OutputO12 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o12");
            }
            set {
                __SetValueUInt(4, "value__output_o12", (uint) value);
            }
        }

        public TypeLevel OutputO13 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o13");
            }
            set {
                __SetValueUInt(4, "value__output_o13", (uint) value);
            }
        }

        public TypeLevel OutputO14 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o14");
            }
            set {
                __SetValueUInt(4, "value__output_o14", (uint) value);
            }
        }

        public TypeLevel OutputO15 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o15");
            }
            set {
                __SetValueUInt(4, "value__output_o15", (uint) value);
            }
        }

        public TypeLevel OutputO16 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o16");
            }
            set {
                __SetValueUInt(4, "value__output_o16", (uint) value);
            }
        }

        public TypeLevel OutputO17 {
            get {
                return (TypeLevel) __GetValueUInt(4, "value__output_o17");
            }
            set {
                __SetValueUInt(4, "value__output_o17", (uint) value);
            }
        }

        /// <summary>
        /// Output pins 20–27 use slot 5, the last of the three output slots (3 + 2). As in slots 3
        /// and 4, the getter reads through the rx message and the setter writes through the tx
        /// message.
        /// </summary>
        public TypeLevel OutputO20 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o20");
            }
            set {
                __SetValueUInt(5, "value__output_o20", (uint) value);
            }
        }

        public TypeLevel OutputO21 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o21");
            }
            set {
                __SetValueUInt(5, "value__output_o21", (uint) value);
            }
        }

        public TypeLevel OutputO22 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o22");
            }
            set {
                __SetValueUInt(5, "value__output_o22", (uint) value);
            }
        }

        public TypeLevel OutputO23 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o23");
            }
            set {
                __SetValueUInt(5, "value__output_o23", (uint) value);
            }
        }

        public TypeLevel OutputO24 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o24");
            }
            set {
                __SetValueUInt(5, "value__output_o24", (uint) value);
            }
        }

        public TypeLevel OutputO25 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o25");
            }
            set {
                __SetValueUInt(5, "value__output_o25", (uint) value);
            }
        }

        public TypeLevel OutputO26 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o26");
            }
            set {
                __SetValueUInt(5, "value__output_o26", (uint) value);
            }
        }

        public TypeLevel OutputO27 {
            get {
                return (TypeLevel) __GetValueUInt(5, "value__output_o27");
            }
            set {
                __SetValueUInt(5, "value__output_o27", (uint) value);
            }
        }

        /// <summary>
        /// Polarity fields for pins 00–07 live in slot 6 and use TypePolarity. The getter transfers
        /// m_msgs_rx[6] on every call, and the setter goes through __SetValueUInt in the same way
        /// as the output pins.
        /// </summary>
        public TypePolarity PolarityInversionP00 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p00");
            }
            // The cast to uint gives 0 for Normal and 1 for Inverted. A TypePolarity holding any
            // other number passes through the cast unchanged and is written as that number.
            set {
                __SetValueUInt(6, "value__polarity_inversion_p00", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP01 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p01");
            }
            set {
                __SetValueUInt(6, "value__polarity_inversion_p01", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP02 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p02");
            }
            set {
                __SetValueUInt(6, "value__polarity_inversion_p02", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP03 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p03");
            }
            set {
                __SetValueUInt(6, "value__polarity_inversion_p03", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP04 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p04");
            }
            set {
                __SetValueUInt(6, "value__polarity_inversion_p04", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP05 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p05");
            }
            set {
                __SetValueUInt(6, "value__polarity_inversion_p05", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP06 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p06");
            }
            set {
                __SetValueUInt(6, "value__polarity_inversion_p06", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP07 {
            get {
                return (TypePolarity) __GetValueUInt(6, "value__polarity_inversion_p07");
            }
            set {
                __SetValueUInt(6, "value__polarity_inversion_p07", (uint) value);
            }
        }

        /// <summary>
        /// Slot 7 holds polarity pins 10–17, from the group with id value__polarity_inversion_p10.
        /// Writing any of these eight fields and then flushing sends the whole slot-7 tx message
        /// once.
        /// </summary>
        public TypePolarity PolarityInversionP10 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p10");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p10", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP11 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p11");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p11", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP12 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p12");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p12", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP13 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p13");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p13", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP14 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p14");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p14", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP15 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p15");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p15", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP16 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p16");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p16", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP17 {
            get {
                return (TypePolarity) __GetValueUInt(7, "value__polarity_inversion_p17");
            }
            set {
                __SetValueUInt(7, "value__polarity_inversion_p17", (uint) value);
            }
        }

        /// <summary>
        /// Slot 8 holds polarity pins 20–27. The first twelve slots cover input, output, polarity
        /// and configuration in blocks of three, with one slot for each first digit 0, 1 and 2.
        /// </summary>
        public TypePolarity PolarityInversionP20 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p20");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p20", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP21 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p21");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p21", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP22 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p22");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p22", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP23 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p23");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p23", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP24 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p24");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p24", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP25 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p25");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p25", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP26 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p26");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p26", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP27 {
            get {
                return (TypePolarity) __GetValueUInt(8, "value__polarity_inversion_p27");
            }
            set {
                __SetValueUInt(8, "value__polarity_inversion_p27", (uint) value);
            }
        }

        /// <summary>
        /// Configuration pins 00–07 share slot 9. Writing TypeConfiguration.Output sends 0 and
        /// writing Input sends 1. The getter casts whatever raw uint the field holds without a
        /// range check, so an unexpected raw value becomes an unnamed enum value and no error is
        /// raised.
        /// </summary>
        public TypeConfiguration ConfigurationC00 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c00");
            }
            set {
                __SetValueUInt(9, "value__configuration_c00", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC01 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c01");
            }
            set {
                __SetValueUInt(9, "value__configuration_c01", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC02 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c02");
            }
            set {
                __SetValueUInt(9, "value__configuration_c02", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC03 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c03");
            }
            set {
                __SetValueUInt(9, "value__configuration_c03", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC04 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c04");
            }
            set {
                __SetValueUInt(9, "value__configuration_c04", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC05 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c05");
            }
            set {
                __SetValueUInt(9, "value__configuration_c05", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC06 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c06");
            }
            set {
                __SetValueUInt(9, "value__configuration_c06", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC07 {
            get {
                return (TypeConfiguration) __GetValueUInt(9, "value__configuration_c07");
            }
            set {
                __SetValueUInt(9, "value__configuration_c07", (uint) value);
            }
        }

        /// <summary>
        /// Slot 10 covers configuration pins 10–17. As with every writable slot, a set made while
        /// AutoFlush is false leaves slot 10 flagged until Flush runs or AutoFlush is set back to
        /// true.
        /// </summary>
        public TypeConfiguration ConfigurationC10 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c10");
            }
            set {
                __SetValueUInt(10, "value__configuration_c10", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC11 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c11");
            }
            set {
                __SetValueUInt(10, "value__configuration_c11", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC12 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c12");
            }
            set {
                __SetValueUInt(10, "value__configuration_c12", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC13 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c13");
            }
            set {
                __SetValueUInt(10, "value__configuration_c13", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC14 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c14");
            }
            set {
                __SetValueUInt(10, "value__configuration_c14", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC15 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c15");
            }
            set {
                __SetValueUInt(10, "value__configuration_c15", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC16 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c16");
            }
            set {
                __SetValueUInt(10, "value__configuration_c16", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC17 {
            get {
                return (TypeConfiguration) __GetValueUInt(10, "value__configuration_c17");
            }
            set {
                __SetValueUInt(10, "value__configuration_c17", (uint) value);
            }
        }

        /// <summary>
        /// Slot 11 covers configuration pins 20–27 and completes slots 0–11. The properties after
        /// this block repeat the same four kinds, with the AI suffix, in slots 12–23.
        /// </summary>
        public TypeConfiguration ConfigurationC20 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c20");
            }
            set {
                __SetValueUInt(11, "value__configuration_c20", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC21 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c21");
            }
            set {
                __SetValueUInt(11, "value__configuration_c21", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC22 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c22");
            }
            set {
                __SetValueUInt(11, "value__configuration_c22", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC23 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c23");
            }
            set {
                __SetValueUInt(11, "value__configuration_c23", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC24 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c24");
            }
            set {
                __SetValueUInt(11, "value__configuration_c24", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC25 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c25");
            }
            set {
                __SetValueUInt(11, "value__configuration_c25", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC26 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c26");
            }
            set {
                __SetValueUInt(11, "value__configuration_c26", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC27 {
            get {
                return (TypeConfiguration) __GetValueUInt(11, "value__configuration_c27");
            }
            set {
                __SetValueUInt(11, "value__configuration_c27", (uint) value);
            }
        }

        /// <summary>
        /// Read-only pins with the AI suffix use slot 12 and field ids ending in _ai. They go
        /// through m_msgs_rx[12], so they never share a transfer with InputI00–InputI07 in slot 0,
        /// even for the same pin number.
        /// </summary>
        public TypeLevel InputI00AI => (TypeLevel) __GetValueUInt(12, "value__input_i00_ai");

        public TypeLevel InputI01AI => (TypeLevel) __GetValueUInt(12, "value__input_i01_ai");

        public TypeLevel InputI02AI => (TypeLevel) __GetValueUInt(12, "value__input_i02_ai");

        public TypeLevel InputI03AI => (TypeLevel) __GetValueUInt(12, "value__input_i03_ai");

        public TypeLevel InputI04AI => (TypeLevel) __GetValueUInt(12, "value__input_i04_ai");

        public TypeLevel InputI05AI => (TypeLevel) __GetValueUInt(12, "value__input_i05_ai");

        public TypeLevel InputI06AI => (TypeLevel) __GetValueUInt(12, "value__input_i06_ai");

        public TypeLevel InputI07AI => (TypeLevel) __GetValueUInt(12, "value__input_i07_ai");

        /// <summary>
        /// Slot 13 holds pins 10–17 with _ai ids. Each get is one TransferData on m_msgs_rx[13],
        /// followed by one field read.
        /// </summary>
        public TypeLevel InputI10AI => (TypeLevel) __GetValueUInt(13, "value__input_i10_ai");

        public TypeLevel InputI11AI => (TypeLevel) __GetValueUInt(13, "value__input_i11_ai");

        public TypeLevel InputI12AI => (TypeLevel) __GetValueUInt(13, "value__input_i12_ai");

        public TypeLevel InputI13AI => (TypeLevel) __GetValueUInt(13, "value__input_i13_ai");

        public TypeLevel InputI14AI => (TypeLevel) __GetValueUInt(13, "value__input_i14_ai");

        public TypeLevel InputI15AI => (TypeLevel) __GetValueUInt(13, "value__input_i15_ai");

        public TypeLevel InputI16AI => (TypeLevel) __GetValueUInt(13, "value__input_i16_ai");

        public TypeLevel InputI17AI => (TypeLevel) __GetValueUInt(13, "value__input_i17_ai");

        /// <summary>
        /// Slot 14 holds pins 20–27 with _ai ids. Like slots 0–2 it has no setters, so its flush
        /// flag always stays false.
        /// </summary>
        public TypeLevel InputI20AI => (TypeLevel) __GetValueUInt(14, "value__input_i20_ai");

        public TypeLevel InputI21AI => (TypeLevel) __GetValueUInt(14, "value__input_i21_ai");

        public TypeLevel InputI22AI => (TypeLevel) __GetValueUInt(14, "value__input_i22_ai");

        public TypeLevel InputI23AI => (TypeLevel) __GetValueUInt(14, "value__input_i23_ai");

        public TypeLevel InputI24AI => (TypeLevel) __GetValueUInt(14, "value__input_i24_ai");

        public TypeLevel InputI25AI => (TypeLevel) __GetValueUInt(14, "value__input_i25_ai");

        public TypeLevel InputI26AI => (TypeLevel) __GetValueUInt(14, "value__input_i26_ai");

        public TypeLevel InputI27AI => (TypeLevel) __GetValueUInt(14, "value__input_i27_ai");

        /// <summary>
        /// Output pins with the AI suffix use slot 15, which has its own tx message. Setting
        /// OutputO00AI does not change m_msgs_tx[3], and setting OutputO00 does not change
        /// m_msgs_tx[15]. With auto-flush off, both slots can be pending at the same time, and
        /// Flush sends slot 3 before slot 15.
        /// </summary>
        public TypeLevel OutputO00AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o00_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o00_ai", (uint) value);
            }
        }

        public TypeLevel OutputO01AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o01_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o01_ai", (uint) value);
            }
        }

        public TypeLevel OutputO02AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o02_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o02_ai", (uint) value);
            }
        }

        public TypeLevel OutputO03AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o03_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o03_ai", (uint) value);
            }
        }

        public TypeLevel OutputO04AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o04_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o04_ai", (uint) value);
            }
        }

        public TypeLevel OutputO05AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o05_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o05_ai", (uint) value);
            }
        }

        public TypeLevel OutputO06AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o06_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o06_ai", (uint) value);
            }
        }

        public TypeLevel OutputO07AI {
            get {
                return (TypeLevel) __GetValueUInt(15, "value__output_o07_ai");
            }
            set {
                __SetValueUInt(15, "value__output_o07_ai", (uint) value);
            }
        }

        /// <summary>
        /// Slot 16 holds output pins 10–17 with _ai ids. The rule is slot = 15 + first digit of the
        /// pin, so OutputO13AI uses 15 + 1 = 16.
        /// </summary>
        public TypeLevel OutputO10AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o10_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o10_ai", (uint) value);
            }
        }

        public TypeLevel OutputO11AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o11_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o11_ai", (uint) value);
            }
        }

        public TypeLevel OutputO12AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o12_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o12_ai", (uint) value);
            }
        }

        public TypeLevel OutputO13AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o13_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o13_ai", (uint) value);
            }
        }

        public TypeLevel OutputO14AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o14_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o14_ai", (uint) value);
            }
        }

        public TypeLevel OutputO15AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o15_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o15_ai", (uint) value);
            }
        }

        public TypeLevel OutputO16AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o16_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o16_ai", (uint) value);
            }
        }

        public TypeLevel OutputO17AI {
            get {
                return (TypeLevel) __GetValueUInt(16, "value__output_o17_ai");
            }
            set {
                __SetValueUInt(16, "value__output_o17_ai", (uint) value);
            }
        }

        /// <summary>
        /// Slot 17 holds output pins 20–27 with _ai ids (15 + 2 = 17). Its getter and setter follow
        /// the same rx/tx split as slot 5.
        /// </summary>
        public TypeLevel OutputO20AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o20_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o20_ai", (uint) value);
            }
        }

        public TypeLevel OutputO21AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o21_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o21_ai", (uint) value);
            }
        }

        public TypeLevel OutputO22AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o22_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o22_ai", (uint) value);
            }
        }

        public TypeLevel OutputO23AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o23_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o23_ai", (uint) value);
            }
        }

        public TypeLevel OutputO24AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o24_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o24_ai", (uint) value);
            }
        }

        public TypeLevel OutputO25AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o25_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o25_ai", (uint) value);
            }
        }

        public TypeLevel OutputO26AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o26_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o26_ai", (uint) value);
            }
        }

        public TypeLevel OutputO27AI {
            get {
                return (TypeLevel) __GetValueUInt(17, "value__output_o27_ai");
            }
            set {
                __SetValueUInt(17, "value__output_o27_ai", (uint) value);
            }
        }

        /// <summary>
        /// Polarity pins with the AI suffix start at slot 18. The getter and setter use
        /// m_msgs_rx[18] and m_msgs_tx[18], which are independent of the slot-6 messages that
        /// PolarityInversionP00–P07 use.
        /// </summary>
        public TypePolarity PolarityInversionP00AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p00_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p00_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP01AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p01_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p01_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP02AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p02_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p02_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP03AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p03_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p03_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP04AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p04_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p04_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP05AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p05_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p05_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP06AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p06_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p06_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP07AI {
            get {
                return (TypePolarity) __GetValueUInt(18, "value__polarity_inversion_p07_ai");
            }
            set {
                __SetValueUInt(18, "value__polarity_inversion_p07_ai", (uint) value);
            }
        }

        /// <summary>
        /// Slot 19 holds polarity pins 10–17 with _ai ids. For example, PolarityInversionP14AI sets
        /// the field value__polarity_inversion_p14_ai inside the slot-19 tx message.
        /// </summary>
        public TypePolarity PolarityInversionP10AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p10_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p10_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP11AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p11_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p11_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP12AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p12_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p12_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP13AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p13_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p13_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP14AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p14_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p14_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP15AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p15_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p15_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP16AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p16_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p16_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP17AI {
            get {
                return (TypePolarity) __GetValueUInt(19, "value__polarity_inversion_p17_ai");
            }
            set {
                __SetValueUInt(19, "value__polarity_inversion_p17_ai", (uint) value);
            }
        }

        /// <summary>
        /// Slot 20 holds polarity pins 20–27 with _ai ids (18 + 2). Writing any of its eight fields
        /// flags or sends slot 20 as a whole.
        /// </summary>
        public TypePolarity PolarityInversionP20AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p20_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p20_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP21AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p21_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p21_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP22AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p22_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p22_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP23AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p23_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p23_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP24AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p24_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p24_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP25AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p25_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p25_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP26AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p26_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p26_ai", (uint) value);
            }
        }

        public TypePolarity PolarityInversionP27AI {
            get {
                return (TypePolarity) __GetValueUInt(20, "value__polarity_inversion_p27_ai");
            }
            set {
                __SetValueUInt(20, "value__polarity_inversion_p27_ai", (uint) value);
            }
        }

        /// <summary>
        /// Configuration pins with the AI suffix start at slot 21. They use the same encoding as
        /// slots 9–11: Output = 0, Input = 1.
        /// </summary>
        public TypeConfiguration ConfigurationC00AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c00_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c00_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC01AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c01_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c01_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC02AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c02_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c02_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC03AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c03_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c03_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC04AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c04_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c04_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC05AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c05_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c05_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC06AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c06_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c06_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC07AI {
            get {
                return (TypeConfiguration) __GetValueUInt(21, "value__configuration_c07_ai");
            }
            set {
                __SetValueUInt(21, "value__configuration_c07_ai", (uint) value);
            }
        }

        /// <summary>
        /// Slot 22 holds configuration pins 10–17 with _ai ids. This block's getters and setters
        /// use no slot other than 22.
        /// </summary>
        public TypeConfiguration ConfigurationC10AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c10_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c10_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC11AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c11_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c11_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC12AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c12_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c12_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC13AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c13_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c13_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC14AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c14_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c14_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC15AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c15_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c15_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC16AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c16_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c16_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC17AI {
            get {
                return (TypeConfiguration) __GetValueUInt(22, "value__configuration_c17_ai");
            }
            set {
                __SetValueUInt(22, "value__configuration_c17_ai", (uint) value);
            }
        }

        /// <summary>
        /// Slot 23 holds configuration pins 20–27 with _ai ids. It is the last index of the
        /// 24-element arrays that __Init allocates, so adding a slot means extending those sizes
        /// and the __Init call list together.
        /// </summary>
        public TypeConfiguration ConfigurationC20AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c20_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c20_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC21AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c21_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c21_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC22AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c22_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c22_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC23AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c23_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c23_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC24AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c24_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c24_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC25AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c25_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c25_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC26AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c26_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c26_ai", (uint) value);
            }
        }

        public TypeConfiguration ConfigurationC27AI {
            get {
                return (TypeConfiguration) __GetValueUInt(23, "value__configuration_c27_ai");
            }
            set {
                __SetValueUInt(23, "value__configuration_c27_ai", (uint) value);
            }
        }

        // ReSharper disable once FunctionComplexityOverflow
        private void __InitMsgs(
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
            int idx,
            string id,
            bool process_call) {
            // Finds the value group whose id matches the string given by __Init. A result of -1
            // means the loaded file has no group with that id.
            var value_group_idx = value_groups.FindIndexById(id);
            if (value_group_idx == -1) {
                // Construction stops here rather than leaving the slot null. A null slot would
                // otherwise show up later as an exception in the SetDefaultData loop or at a
                // property access.
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The slot's tx message is built for this device's address from the group that was
            // found.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            // With process_call false the slot gets a separate rx message. With true, the rx slot
            // would hold the same object as the tx slot, so reads would transfer the tx message.
            // Every call in __Init passes false.
            if (!process_call) {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            } else {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        // ReSharper disable once FunctionComplexityOverflow
        private void __Init() {
            // Fetches the groups once for this address and passes the same collection to all 24
            // __InitMsgs calls.
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays must be 24 long. The slot numbers in the properties, in the flags
            // and in Flush all index them in parallel, and a property number of 24 or more would
            // throw IndexOutOfRangeException.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[24];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[24];
            m_tx_flush_needed = new bool[24];

            // These slot numbers must match the numbers written into the properties: 0–2 input,
            // 3–5 output, 6–8 polarity, 9–11 configuration, then 12–23 in the same order for the
            // _ai groups. Each index from 0 to 23 is filled exactly once, so no entry stays null.
            __InitMsgs(value_groups, 0, "value__input_i00", false);
            __InitMsgs(value_groups, 1, "value__input_i10", false);
            __InitMsgs(value_groups, 2, "value__input_i20", false);
            __InitMsgs(value_groups, 3, "value__output_o00", false);
            __InitMsgs(value_groups, 4, "value__output_o10", false);
            __InitMsgs(value_groups, 5, "value__output_o20", false);
            __InitMsgs(value_groups, 6, "value__polarity_inversion_p00", false);
            __InitMsgs(value_groups, 7, "value__polarity_inversion_p10", false);
            __InitMsgs(value_groups, 8, "value__polarity_inversion_p20", false);
            __InitMsgs(value_groups, 9, "value__configuration_c00", false);
            __InitMsgs(value_groups, 10, "value__configuration_c10", false);
            __InitMsgs(value_groups, 11, "value__configuration_c20", false);
            __InitMsgs(value_groups, 12, "value__input_i00_ai", false);
            __InitMsgs(value_groups, 13, "value__input_i10_ai", false);
            __InitMsgs(value_groups, 14, "value__input_i20_ai", false);
            __InitMsgs(value_groups, 15, "value__output_o00_ai", false);
            __InitMsgs(value_groups, 16, "value__output_o10_ai", false);
            __InitMsgs(value_groups, 17, "value__output_o20_ai", false);
            __InitMsgs(value_groups, 18, "value__polarity_inversion_p00_ai", false);
            __InitMsgs(value_groups, 19, "value__polarity_inversion_p10_ai", false);
            __InitMsgs(value_groups, 20, "value__polarity_inversion_p20_ai", false);
            __InitMsgs(value_groups, 21, "value__configuration_c00_ai", false);
            __InitMsgs(value_groups, 22, "value__configuration_c10_ai", false);
            __InitMsgs(value_groups, 23, "value__configuration_c20_ai", false);

            // Runs only after all 24 slots are filled. It applies SetDefaultData to the tx
            // messages only, so the fields a setter has not touched start with whatever
            // SetDefaultData puts there. __Init itself calls no TransferData.
            foreach (var msg in m_msgs_tx) {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// The single place that chooses between an immediate and a deferred write; only
        /// __SetValueUInt calls it.
        /// </summary>
        private void __TransferDataTx(int idx) {
            if (m_tx_auto_flush) {
                // Sends the slot's whole tx message now. If this throws, the exception reaches the
                // caller of the property setter; the field already written into the message stays
                // there, and no flush flag is set.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            } else {
                // Setting the flag again on a slot that is already flagged changes nothing, so any
                // number of writes to one slot still cost a single transfer at Flush.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Every read goes to the bus and nothing is cached between calls. Two properties of the
        /// same slot read one after the other make two transfers.
        /// </summary>
        private uint __GetValueUInt(int idx, string id) {
            // The transfer comes before the field read, so the returned value comes from this
            // call's transfer and not from an earlier one.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id must name a field of the group held in slot idx; the properties supply each
            // slot and id pair by hand.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value) {
            // The field is written into the tx message before the transfer decision, so both the
            // immediate path and the deferred path send the new value.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            // Only slots 3–11 and 15–23 are ever passed here, because those are the only
            // properties with setters.
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends every flagged slot in rising index order, one transfer per slot however many of
        /// its fields were set. It works whatever AutoFlush is set to. With no flags set it makes
        /// no transfers.
        /// </summary>
        public void Flush() {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i) {
                if (m_tx_flush_needed[i]) {
                    // The flag is cleared only after TransferData returns. If the transfer throws,
                    // this slot and any later flagged slots stay flagged, and a later Flush tries
                    // them again.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Switching to false defers the setters' transfers. Switching to true stores the flag
        /// first and then flushes the pending slots, so writes made while it was off reach the
        /// device at that point.
        /// </summary>
        public bool AutoFlush {
            get {
                return m_tx_auto_flush;
            }
            set {
                // Assigned before Flush runs. If Flush throws, the property already reads true
                // while some slots are still flagged; later setters then transfer at once, and
                // those flagged slots wait for the next Flush.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush) {
                    // Also called when AutoFlush was already true. In that case no slot is
                    // normally flagged, so no transfer is made.
                    Flush();
                }
            }
        }
    }
}
