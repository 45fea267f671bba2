/*
 * Presents the device at one I2C address as five fields: one non-muxed data field and four mux
 * data fields, A to D, all held in a single DORLENEX value group in slot 0. Each property read
 * transfers that group's receive message and returns one field from it. Each write updates the
 * cached transmit message and sends the whole group, or marks it dirty while AutoFlush is false so
 * that Flush sends it later.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
   public class Pca8550
   {
      /// <summary>
      /// Each instance has its own map, which holds only the given directory and the file bound to
      /// m_i2c_addr.
      /// </summary>
      private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
      private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
      private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;

      /// <summary>
      /// Has one slot, whose cache starts from the DORLENEX defaults and keeps the last written
      /// value of each of the five fields.
      /// </summary>
      private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
      private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;

      private bool m_tx_auto_flush;
      private bool[] m_tx_flush_needed;

      /// <summary>
      /// Construction reads the value groups and throws if "value__nonmuxed_data" is absent from
      /// the DORLENEX file.
      /// </summary>
      public Pca8550(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
      {
         m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
         m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
         m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca8550.dorlenex");
         m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
         m_i2c_addr = i2c_addr;
         m_tx_auto_flush = true;
         // Must follow the assignment of m_dorlenex_master and m_i2c_addr, because it fetches
         // groups for that address.
         __Init();
      }

      /// <summary>
      /// All five fields share slot 0, so setting MuxDataA also sends NonMuxedData and MuxDataB..D
      /// from the cache, not from the device. With AutoFlush false, setting all five fields and
      /// then calling Flush makes one transfer.
      /// </summary>
      public byte NonMuxedData  { get{ return (byte) __GetValueUInt(0, "value__nonmuxed_data");} set{__SetValueUInt(0, "value__nonmuxed_data", value);}}
      public byte MuxDataD  { get{ return (byte) __GetValueUInt(0, "value__mux_data_d");} set{__SetValueUInt(0, "value__mux_data_d", value);}}
      public byte MuxDataC  { get{ return (byte) __GetValueUInt(0, "value__mux_data_c");} set{__SetValueUInt(0, "value__mux_data_c", value);}}
      public byte MuxDataB  { get{ return (byte) __GetValueUInt(0, "value__mux_data_b");} set{__SetValueUInt(0, "value__mux_data_b", value);}}
      public byte MuxDataA  { get{ return (byte) __GetValueUInt(0, "value__mux_data_a");} set{__SetValueUInt(0, "value__mux_data_a", value);}}

      /// <summary>
      /// A missing id means the DORLENEX file does not match this class. If process_call is true, the
      /// receive slot aliases the transmit message.
      /// </summary>
      private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
      {
         int vg_idx = value_groups.FindIndexById(id);
         if (-1 == vg_idx)
         {
            throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
         }

         m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
         if (false == process_call)
         {
            m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
         }
         else
         {
            m_msgs_rx[idx] = m_msgs_tx[idx];
         }
      }

      private void __Init()
      {
         var vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);
         m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[1];
         m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[1];
         m_tx_flush_needed = new bool[1];
         // The group id is the same id that NonMuxedData uses.
         __InitMsgs(vgs, 0, "value__nonmuxed_data", false);

         // Loads DORLENEX defaults into the transmit cache so that a first partial write does not send
         // undefined neighbouring fields.
         foreach(var msg_tx in m_msgs_tx)
         {
            msg_tx.SetDefaultData();
         }
      }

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
      /// Transfers on every call, so reading two fields in a row makes two transfers.
      /// </summary>
      private uint __GetValueUInt(int idx, string id)
      {
         m_dorlenex_master.TransferData(m_msgs_rx[idx]);
         return m_msgs_rx[idx].get_DataAsUInt(id);
      }

      private void __SetValueUInt(int idx, string id, uint value)
      {
         m_msgs_tx[idx].set_DataAsUInt(id, value);
         __TransferDataTx(idx);
      }

      /// <summary>
      /// Has at most one slot to send. Its flag is cleared only after the transfer succeeds.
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
      /// Setting true sends a pending write at once. Setting false sends nothing.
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
