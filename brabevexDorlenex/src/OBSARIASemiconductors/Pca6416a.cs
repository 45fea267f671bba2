/*
 * Presents the device at one I2C address as sixteen input fields, sixteen output fields, sixteen
 * polarity-inversion fields and sixteen configuration fields, with each field exposed as a
 * property backed by a DORLENEX value group. The constructor loads the DORLENEX file for that
 * address. __Init then builds one transmit message and one receive message for each of eight
 * groups, and each group holds eight fields. Every property read transfers the group's receive
 * message and returns one field from it. Every write changes one field in the cached transmit
 * message and then sends the whole group, or marks the group dirty until Flush while AutoFlush is
 * false.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
   public class Pca6416a
   {
      /// <summary>
      /// Each instance has its own map, which holds only the directory passed in and the file
      /// binding for m_i2c_addr.
      /// </summary>
      private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
      /// <summary>
      /// Carries every bus transfer. It is built from the board and m_dorlenex_map, so it must
      /// exist before __Init asks it for the value groups.
      /// </summary>
      private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
      private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

      /// <summary>
      /// Indexed by slot: 0–1 inputs, 2–3 outputs, 4–5 polarity inversion, 6–7 configuration. Each
      /// message caches the last written values of all fields in its group, and starts from the
      /// DORLENEX defaults.
      /// </summary>
      private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
      /// <summary>
      /// Uses the same slot indexing as m_msgs_tx. It is typed as the base message so a slot could
      /// alias a transmit message, but every slot here gets a separate receive message, so reads
      /// never change what later writes send.
      /// </summary>
      private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

      /// <summary>
      /// When true, each setter sends its group at once. The constructor starts it as true.
      /// </summary>
      private bool m_tx_auto_flush;
      /// <summary>
      /// Holds one dirty flag per slot. A flag is set only while auto flush is off, and Flush
      /// clears it.
      /// </summary>
      private bool[] m_tx_flush_needed;

      /// <summary>
      /// The DORLENEX file is bound to this address only. Construction already talks to the value group
      /// lookup, and it throws if the file lacks any group that __Init expects.
      /// </summary>
      public Pca6416a(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
      {
         // Only dorlenex_directory is searched, and the file is bound to i2c_addr alone.
         m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
         m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
         m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca6416a.dorlenex");
         m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
         m_i2c_addr = i2c_addr;
         m_tx_auto_flush = true;
         // Runs last because it needs m_dorlenex_master to fetch the groups and m_i2c_addr to
         // stamp on each message. Nothing is sent to the chip during construction.
         __Init();
      }

      /// <summary>
      /// The setters cast the enum to byte, so the field is written as 0 for Output and 1 for
      /// Input.
      /// </summary>
      public enum TypeConfiguration : byte
      {
         Output = 0,
         Input = 1,
      };

      public enum TypeInversion : byte
      {
         NotInverted = 0,
         Inverted = 1,
      };

      /// <summary>
      /// Read-only. Each get transfers the whole group (slot 0 for I07..I00, slot 1 for I17..I10)
      /// and keeps one field, so reading all eight pins of a group costs eight transfers, possibly
      /// taken at eight different moments.
      /// </summary>
      public byte InputI07  { get{ return (byte) __GetValueUInt(0, "value__input_i07");}}
      public byte InputI06  { get{ return (byte) __GetValueUInt(0, "value__input_i06");}}
      public byte InputI05  { get{ return (byte) __GetValueUInt(0, "value__input_i05");}}
      public byte InputI04  { get{ return (byte) __GetValueUInt(0, "value__input_i04");}}
      public byte InputI03  { get{ return (byte) __GetValueUInt(0, "value__input_i03");}}
      public byte InputI02  { get{ return (byte) __GetValueUInt(0, "value__input_i02");}}
      public byte InputI01  { get{ return (byte) __GetValueUInt(0, "value__input_i01");}}
      public byte InputI00  { get{ return (byte) __GetValueUInt(0, "value__input_i00");}}
      public byte InputI17  { get{ return (byte) __GetValueUInt(1, "value__input_i17");}}
      public byte InputI16  { get{ return (byte) __GetValueUInt(1, "value__input_i16");}}
      public byte InputI15  { get{ return (byte) __GetValueUInt(1, "value__input_i15");}}
      public byte InputI14  { get{ return (byte) __GetValueUInt(1, "value__input_i14");}}
      public byte InputI13  { get{ return (byte) __GetValueUInt(1, "value__input_i13");}}
      public byte InputI12  { get{ return (byte) __GetValueUInt(1, "value__input_i12");}}
      public byte InputI11  { get{ return (byte) __GetValueUInt(1, "value__input_i11");}}
      public byte InputI10  { get{ return (byte) __GetValueUInt(1, "value__input_i10");}}

      /// <summary>
      /// Setting OutputO03 changes only o03 in the cached slot 2 message. The whole group is then
      /// sent, with o07..o00 taken from the cache (last written values or DORLENEX defaults), not
      /// read back from the chip. The getter transfers the receive message and ignores this cache.
      /// </summary>
      public byte OutputO07  { get{ return (byte) __GetValueUInt(2, "value__output_o07");} set{__SetValueUInt(2, "value__output_o07", value);}}
      public byte OutputO06  { get{ return (byte) __GetValueUInt(2, "value__output_o06");} set{__SetValueUInt(2, "value__output_o06", value);}}
      public byte OutputO05  { get{ return (byte) __GetValueUInt(2, "value__output_o05");} set{__SetValueUInt(2, "value__output_o05", value);}}
      public byte OutputO04  { get{ return (byte) __GetValueUInt(2, "value__output_o04");} set{__SetValueUInt(2, "value__output_o04", value);}}
      public byte OutputO03  { get{ return (byte) __GetValueUInt(2, "value__output_o03");} set{__SetValueUInt(2, "value__output_o03", value);}}
      public byte OutputO02  { get{ return (byte) __GetValueUInt(2, "value__output_o02");} set{__SetValueUInt(2, "value__output_o02", value);}}
      public byte OutputO01  { get{ return (byte) __GetValueUInt(2, "value__output_o01");} set{__SetValueUInt(2, "value__output_o01", value);}}
      public byte OutputO00  { get{ return (byte) __GetValueUInt(2, "value__output_o00");} set{__SetValueUInt(2, "value__output_o00", value);}}
      public byte OutputO17  { get{ return (byte) __GetValueUInt(3, "value__output_o17");} set{__SetValueUInt(3, "value__output_o17", value);}}
      public byte OutputO16  { get{ return (byte) __GetValueUInt(3, "value__output_o16");} set{__SetValueUInt(3, "value__output_o16", value);}}
      public byte OutputO15  { get{ return (byte) __GetValueUInt(3, "value__output_o15");} set{__SetValueUInt(3, "value__output_o15", value);}}
      public byte OutputO14  { get{ return (byte) __GetValueUInt(3, "value__output_o14");} set{__SetValueUInt(3, "value__output_o14", value);}}
      public byte OutputO13  { get{ return (byte) __GetValueUInt(3, "value__output_o13");} set{__SetValueUInt(3, "value__output_o13", value);}}
      public byte OutputO12  { get{ return (byte) __GetValueUInt(3, "value__output_o12");} set{__SetValueUInt(3, "value__output_o12", value);}}
      public byte OutputO11  { get{ return (byte) __GetValueUInt(3, "value__output_o11");} set{__SetValueUInt(3, "value__output_o11", value);}}
      public byte OutputO10  { get{ return (byte) __GetValueUInt(3, "value__output_o10");} set{__SetValueUInt(3, "value__output_o10", value);}}

      /// <summary>
      /// Uses slots 4 and 5 with the same split between read and write. The enum is cast to byte
      /// before it reaches __SetValueUInt.
      /// </summary>
      public TypeInversion PolarityInversionN07  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n07");} set{__SetValueUInt(4, "value__polarity_inversion_n07", (byte) value);}}
      public TypeInversion PolarityInversionN06  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n06");} set{__SetValueUInt(4, "value__polarity_inversion_n06", (byte) value);}}
      public TypeInversion PolarityInversionN05  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n05");} set{__SetValueUInt(4, "value__polarity_inversion_n05", (byte) value);}}
      public TypeInversion PolarityInversionN04  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n04");} set{__SetValueUInt(4, "value__polarity_inversion_n04", (byte) value);}}
      public TypeInversion PolarityInversionN03  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n03");} set{__SetValueUInt(4, "value__polarity_inversion_n03", (byte) value);}}
      public TypeInversion PolarityInversionN02  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n02");} set{__SetValueUInt(4, "value__polarity_inversion_n02", (byte) value);}}
      public TypeInversion PolarityInversionN01  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n01");} set{__SetValueUInt(4, "value__polarity_inversion_n01", (byte) value);}}
      public TypeInversion PolarityInversionN00  { get{ return (TypeInversion) __GetValueUInt(4, "value__polarity_inversion_n00");} set{__SetValueUInt(4, "value__polarity_inversion_n00", (byte) value);}}
      public TypeInversion PolarityInversionN17  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n17");} set{__SetValueUInt(5, "value__polarity_inversion_n17", (byte) value);}}
      public TypeInversion PolarityInversionN16  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n16");} set{__SetValueUInt(5, "value__polarity_inversion_n16", (byte) value);}}
      public TypeInversion PolarityInversionN15  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n15");} set{__SetValueUInt(5, "value__polarity_inversion_n15", (byte) value);}}
      public TypeInversion PolarityInversionN14  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n14");} set{__SetValueUInt(5, "value__polarity_inversion_n14", (byte) value);}}
      public TypeInversion PolarityInversionN13  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n13");} set{__SetValueUInt(5, "value__polarity_inversion_n13", (byte) value);}}
      public TypeInversion PolarityInversionN12  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n12");} set{__SetValueUInt(5, "value__polarity_inversion_n12", (byte) value);}}
      public TypeInversion PolarityInversionN11  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n11");} set{__SetValueUInt(5, "value__polarity_inversion_n11", (byte) value);}}
      public TypeInversion PolarityInversionN10  { get{ return (TypeInversion) __GetValueUInt(5, "value__polarity_inversion_n10");} set{__SetValueUInt(5, "value__polarity_inversion_n10", (byte) value);}}

      /// <summary>
      /// Uses slots 6 and 7 and behaves like the output properties: a set sends the whole
      /// configuration group built from the transmit cache.
      /// </summary>
      public TypeConfiguration ConfigurationC07  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c07");} set{__SetValueUInt(6, "value__configuration_c07", (byte) value);}}
      public TypeConfiguration ConfigurationC06  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c06");} set{__SetValueUInt(6, "value__configuration_c06", (byte) value);}}
      public TypeConfiguration ConfigurationC05  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c05");} set{__SetValueUInt(6, "value__configuration_c05", (byte) value);}}
      public TypeConfiguration ConfigurationC04  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c04");} set{__SetValueUInt(6, "value__configuration_c04", (byte) value);}}
      public TypeConfiguration ConfigurationC03  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c03");} set{__SetValueUInt(6, "value__configuration_c03", (byte) value);}}
      public TypeConfiguration ConfigurationC02  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c02");} set{__SetValueUInt(6, "value__configuration_c02", (byte) value);}}
      public TypeConfiguration ConfigurationC01  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c01");} set{__SetValueUInt(6, "value__configuration_c01", (byte) value);}}
      public TypeConfiguration ConfigurationC00  { get{ return (TypeConfiguration) __GetValueUInt(6, "value__configuration_c00");} set{__SetValueUInt(6, "value__configuration_c00", (byte) value);}}
      public TypeConfiguration ConfigurationC17  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c17");} set{__SetValueUInt(7, "value__configuration_c17", (byte) value);}}
      public TypeConfiguration ConfigurationC16  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c16");} set{__SetValueUInt(7, "value__configuration_c16", (byte) value);}}
      public TypeConfiguration ConfigurationC15  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c15");} set{__SetValueUInt(7, "value__configuration_c15", (byte) value);}}
      public TypeConfiguration ConfigurationC14  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c14");} set{__SetValueUInt(7, "value__configuration_c14", (byte) value);}}
      public TypeConfiguration ConfigurationC13  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c13");} set{__SetValueUInt(7, "value__configuration_c13", (byte) value);}}
      public TypeConfiguration ConfigurationC12  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c12");} set{__SetValueUInt(7, "value__configuration_c12", (byte) value);}}
      public TypeConfiguration ConfigurationC11  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c11");} set{__SetValueUInt(7, "value__configuration_c11", (byte) value);}}
      public TypeConfiguration ConfigurationC10  { get{ return (TypeConfiguration) __GetValueUInt(7, "value__configuration_c10");} set{__SetValueUInt(7, "value__configuration_c10", (byte) value);}}

      /// <summary>
      /// Builds the message pair for slot idx from the value group named id. All eight calls in
      /// __Init pass false for process_call.
      /// </summary>
      private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
      {
         // The group is looked up by the same id that this class uses for the first field of that
         // group, for example "value__output_o07" for slot 2. Its other fields are then addressed
         // inside the message by their own ids.
         int vg_idx = value_groups.FindIndexById(id);
         // A missing group id means the DORLENEX file does not match the field names hard-coded in this
         // class.
         if (-1 == vg_idx)
         {
            throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
         }

         // Both messages are built from the same value group and the same address.
         m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
         if (false == process_call)
         {
            m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
         }
         else
         {
            // In this branch the slot's reads go through the transmit message object itself.
            m_msgs_rx[idx] = m_msgs_tx[idx];
         }
      }

      private void __Init()
      {
         // Fetched once. The three arrays below are sized 8 to match the eight slots filled next.
         var vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);
         m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[8];
         m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[8];
         m_tx_flush_needed = new bool[8];
         // The slot numbers here are the first argument of every property, so reordering these
         // calls means changing the properties too.
         __InitMsgs(vgs, 0, "value__input_i07", false);
         __InitMsgs(vgs, 1, "value__input_i17", false);
         __InitMsgs(vgs, 2, "value__output_o07", false);
         __InitMsgs(vgs, 3, "value__output_o17", false);
         __InitMsgs(vgs, 4, "value__polarity_inversion_n07", false);
         __InitMsgs(vgs, 5, "value__polarity_inversion_n17", false);
         __InitMsgs(vgs, 6, "value__configuration_c07", false);
         __InitMsgs(vgs, 7, "value__configuration_c17", false);

         // Seeds each transmit cache with the DORLENEX defaults so that the first single-field write
         // has known values for the other bits. Nothing is sent to the chip here.
         foreach(var msg_tx in m_msgs_tx)
         {
            msg_tx.SetDefaultData();
         }
      }

      /// <summary>
      /// With deferral, later writes to the same slot only update the cache, so a single Flush
      /// sends them together in one transfer.
      /// </summary>
      private void __TransferDataTx(int idx)
      {
         if (true == m_tx_auto_flush)
         {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
         }
         else
         {
            m_tx_flush_needed[idx] = true;
         }

      }

      /// <summary>
      /// Performs a bus transaction on every call and never returns a cached value.
      /// </summary>
      private uint __GetValueUInt(int idx, string id)
      {
         m_dorlenex_master.TransferData(m_msgs_rx[idx]);
         return m_msgs_rx[idx].get_DataAsUInt(id);
      }

      /// <summary>
      /// The cache is updated before the transfer, so the message that is sent already holds the
      /// new value.
      /// </summary>
      private void __SetValueUInt(int idx, string id, uint value)
      {
         m_msgs_tx[idx].set_DataAsUInt(id, value);
         __TransferDataTx(idx);
      }

      /// <summary>
      /// Sends the dirty slots in ascending order. Each flag is cleared only after its transfer
      /// returns, so if TransferData throws, that slot and the later ones stay pending for the next
      /// call. For example, with AutoFlush false, setting OutputO07, OutputO03 and ConfigurationC10
      /// flags slots 2 and 7, and Flush then makes two transfers: group 2, then group 7.
      /// </summary>
      public void Flush()
      {
         for(int ii = 0; ii < m_tx_flush_needed.Length; ii++)
         {
            if (true == m_tx_flush_needed[ii])
            {
               m_dorlenex_master.TransferData(m_msgs_tx[ii]);
               m_tx_flush_needed[ii] = false;
            }
         }
      }

      /// <summary>
      /// Setting false only defers sending. Setting true flushes any pending slots at once, and if
      /// AutoFlush was already true no flags are set, so nothing is sent.
      /// </summary>
      public bool AutoFlush
      {
         get
         {
            return m_tx_auto_flush;
         }
         set
         {
            m_tx_auto_flush = value;
            if (true == m_tx_auto_flush)
            {
               Flush();
            }
         }
      }
   }
}
