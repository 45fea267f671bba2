/*
 * Exposes the chip at one I2C address through read-only properties and one trigger method, with
 * the layout taken from "mpl115a2.dorlenex". __Init binds seven value groups to fixed indices,
 * each with a send message and a separate receive message. Getters transfer the receive message
 * and decode one field. The coefficient getters scale the signed raw value by a power of two. The
 * trigger sends the default send data of group 6, either at once or at Flush time, depending on
 * AutoFlush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.FreescaleSemiconductor
{
    /// <summary>
    /// Driver for the pressure sensor at one I2C address, backed by "mpl115a2.dorlenex"; getters read
    /// the chip each time.
    /// </summary>
    public class Mpl115a2
    {
        private DorlenexMap             m_dorlenex_map;
        private DorlenexMaster          m_dorlenex_master;
        private I2cAddress         m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        private DorlenexMasterMessage[] m_msgs_rx;
		private bool               m_tx_auto_flush;
		/// <summary>
		/// Only index 6 can become pending, because __TriggerValueEmpty(6) is the only caller of
		/// __TransferDataTx.
		/// </summary>
		private bool[]             m_tx_flush_needed;

        public Mpl115a2(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // create DorlenexMap
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory );
            m_dorlenex_map.SetDorlenexFile( i2c_addr, "mpl115a2.dorlenex" );

            // create DorlenexMaster
            m_dorlenex_master = new DorlenexMaster( board, m_dorlenex_map );

            m_i2c_addr = i2c_addr;

			m_tx_auto_flush = true;

            __Init();
        }

        public ushort Property_10BitPressureADCOutput
        {
            // The raw unsigned field is narrowed to ushort by an unchecked cast.
            get { return (ushort)__GetValueUInt( 0, "value__10bit_pressure_adc_output" ); }
        }

        public ushort Property_10BitTemperatureADCOutput
        {
            get { return (ushort)__GetValueUInt( 1, "value__10bit_temperature_adc_output" ); }
        }

        public double A0Coefficient
        {
            // The raw signed value is divided by 8, so a raw 100 gives 12.5.
            get { return __GetValueInt( 2, "value__a0_coefficient" ) * ( 1.0 / 8.0 ); }
        }

        public double B1Coefficient
        {
            // Divided by 8192 (2^13), so a raw -4096 gives -0.5.
            get { return __GetValueInt( 3, "value__b1_coefficient" ) * ( 1.0 / 8192.0 ); }
        }

        public double B2Coefficient
        {
            // Divided by 16384 (2^14), so a raw 8192 gives 0.5.
            get { return __GetValueInt( 4, "value__b2_coefficient" ) * ( 1.0 / 16384.0 ); }
        }

        public double C12Coefficient
        {
            // Scaled by 1/4194304 (2^22), e.g. a raw value of 4096 gives 1/1024.
            get { return __GetValueInt( 5, "value__c12_coefficient" ) * ( 1.0 / 4194304.0 ); }
        }

        /// <summary>
        /// Nothing in this class sets the fields of group 6, so its send message carries only the
        /// defaults from __Init. The method does not wait, so getters return whatever the chip
        /// holds when they are called.
        /// </summary>
        public void StartPressureAndTemperatureConversion()
        {
            __TriggerValueEmpty( 6 );
        }

        private void __InitMsgs( DorlenexMaster.ValueGroups value_groups, int idx,
                                 string id, bool process_call )
        {
            int idx_value_group = value_groups.FindIndexById( id );

            if ( idx_value_group == -1 )
                throw new Exception( "This class has been created using an other version of the DORLENEX file." );

            m_msgs_tx[idx] = new DorlenexMasterMessageTx( m_i2c_addr, value_groups[idx_value_group] );
            if ( !process_call )
                m_msgs_rx[idx] = new DorlenexMasterMessageRx( m_i2c_addr, value_groups[idx_value_group] );
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups( m_i2c_addr );
            // Seven slots, one for each __InitMsgs call; the foreach below calls SetDefaultData on
            // every one of them.
            m_msgs_tx = new DorlenexMasterMessageTx[7];
			m_msgs_rx = new DorlenexMasterMessage [7];
			m_tx_flush_needed = new bool[7];

            __InitMsgs( value_groups, 0, "value__10bit_pressure_adc_output", false );
            __InitMsgs( value_groups, 1, "value__10bit_temperature_adc_output", false );
            __InitMsgs( value_groups, 2, "value__a0_coefficient", false );
            __InitMsgs( value_groups, 3, "value__b1_coefficient", false );
            __InitMsgs( value_groups, 4, "value__b2_coefficient", false );
            __InitMsgs( value_groups, 5, "value__c12_coefficient", false );
            __InitMsgs( value_groups, 6, "value__start_pressure_and_temperature_conversion", false );

            foreach ( DorlenexMasterMessageTx msg_tx in m_msgs_tx )
                msg_tx.SetDefaultData();
        }

		private void __TransferDataTx( int idx )
		{
			if ( m_tx_auto_flush )
			    m_dorlenex_master.TransferData( m_msgs_tx[idx] );
			else
				m_tx_flush_needed[idx] = true;
		}

        private uint __GetValueUInt( int idx, string id )
        {
            m_dorlenex_master.TransferData( m_msgs_rx[idx] );
            return m_msgs_rx[idx].get_DataAsUInt( id );
        }

        private int __GetValueInt( int idx, string id )
        {
            m_dorlenex_master.TransferData( m_msgs_rx[idx] );
            return m_msgs_rx[idx].get_DataAsInt( id );
        }
        /// <summary>
        /// No field is written before the transfer. With AutoFlush off, several calls collapse into
        /// a single send at Flush.
        /// </summary>
        private void __TriggerValueEmpty( int idx )
        {
            __TransferDataTx( idx );
        }

        public void Flush()
		{
			for ( int i = 0 ; i < m_tx_flush_needed.Length ; i++ )
			{
				if ( m_tx_flush_needed[i] )
				{
					m_dorlenex_master.TransferData( m_msgs_tx[i] );
					m_tx_flush_needed[i] = false;
				}
			}
		}

		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			set { m_tx_auto_flush = value;
			      if ( m_tx_auto_flush )
				      Flush();
				}
		}

    }
}
