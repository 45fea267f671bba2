using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
    internal sealed partial class DorlenexTraceRegisterParserSmb
    {
        public DorlenexTraceRegisterDataContainer Parse(int combined_msg_index)
        {
            DorlenexTraceRegisterDataContainer result = new DorlenexTraceRegisterDataContainer();
            result.combined_msg_index = combined_msg_index;
            result.parsed_msgs = m_msgs.GetCompleteMessage(combined_msg_index);
            try {
                ParseBackend(combined_msg_index, result);
            } catch (DorlenexTraceRegisterError tre) {
                result.parsed_registers.Add(tre);
            }
            return result;
        }

        /// <summary>
        /// The last data byte is the PEC: CRC-8 (x^8+x^2+x+1) over the address byte with its
        /// direction bit and every byte before the PEC.
        /// </summary>
        private bool IsPecOk(ParsedTraceData msg) {
            byte crc=Crc8(0,AddressByte(msg));
            for (int i=0;i<msg.data.Count-1;i++) {
                crc=Crc8(crc,msg.data[i]);
            }
            return crc==msg.data[msg.data.Count-1];
        }

        /// <summary>
        /// A read's PEC covers the write part (address, command byte) and the read part (address
        /// again, data before the PEC).
        /// </summary>
        private bool IsPecOk(ParsedTraceData tx_msg,ParsedTraceData rx_msg) {
            byte crc=Crc8(0,AddressByte(tx_msg));
            for (int i=0;i<tx_msg.data.Count;i++) {
                crc=Crc8(crc,tx_msg.data[i]);
            }
            crc=Crc8(crc,AddressByte(rx_msg));
            for (int i=0;i<rx_msg.data.Count-1;i++) {
                crc=Crc8(crc,rx_msg.data[i]);
            }
            return crc==rx_msg.data[rx_msg.data.Count-1];
        }

        private static byte AddressByte(ParsedTraceData msg) {
            return (byte)((msg.i2c_address.Address<<1)|(msg.data_direction==ParsedTraceData.DataDirection.DIRECTION_RX ? 1 : 0));
        }

        private static byte Crc8(byte crc,byte data) {
            crc^=data;
            for (int i=0;i<8;i++) {
                crc=(byte)((crc&0x80)!=0 ? (crc<<1)^0x07 : crc<<1);
            }
            return crc;
        }
    }
}
