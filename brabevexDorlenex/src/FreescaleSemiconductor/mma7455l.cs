/*
 * Wraps one device at one I2C address behind typed properties, taking the value-group layout from
 * "mma7455l.dorlenex" in a directory the caller gives. The constructor builds the map and the
 * master, then __Init looks up 23 value groups, each by one field id, and stores a send message
 * and a receive message per group in parallel arrays under a fixed index. Getters transfer the
 * receive message through the master and decode one field by its id. Setters write one field into
 * the send message and then either transfer it at once or, while AutoFlush is off, mark its index
 * for Flush. The index passed by each property must match the order of the calls in __Init.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.FreescaleSemiconductor
{
    /// <summary>
    /// Driver for one chip at one I2C address; each property maps to a value group in
    /// "mma7455l.dorlenex", and every getter performs a bus read, so two getters on the same register
    /// read it twice.
    /// </summary>
    public class Mma7455l
    {
        /// <summary>
        /// Passed to the master at construction and not used again; it holds only the one directory
        /// and the file binding made in the constructor.
        /// </summary>
        private DorlenexMap             m_dorlenex_map;
        private DorlenexMaster          m_dorlenex_master;
        private I2cAddress         m_i2c_addr;
        /// <summary>
        /// Send messages at indices 0 to 22 in __Init order. Each one keeps its group's data
        /// between setter calls, starting from SetDefaultData, so a field never set through this
        /// object keeps that default and never takes a value a getter read.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive messages at the same indices. They are typed as the base class because
        /// __InitMsgs may store the send message here instead.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// True until the AutoFlush setter changes it; while it is false, setters only mark
		/// m_tx_flush_needed.
		/// </summary>
		private bool               m_tx_auto_flush;
		/// <summary>
		/// One pending flag per message index. __TransferDataTx sets it and Flush clears it after
		/// that index's transfer.
		/// </summary>
		private bool[]             m_tx_flush_needed;

        public Mma7455l(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // create DorlenexMap
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add( dorlenex_directory );
            // Binds the layout file to this address; __Init later asks the master for the value
            // groups of the same address.
            m_dorlenex_map.SetDorlenexFile( i2c_addr, "mma7455l.dorlenex" );

            // create DorlenexMaster
            m_dorlenex_master = new DorlenexMaster( board, m_dorlenex_map );

            m_i2c_addr = i2c_addr;

			// By default each setter goes straight to the bus.
			m_tx_auto_flush = true;

            // Runs last because it needs both the master and m_i2c_addr; it throws if the file
            // lacks any of the expected group ids.
            __Init();
        }

        public enum TypeControl1Dfbw : byte
        {
            DigitalFilterBandWidth625Hz = 0,
            DigitalFilterBandWidth125Hz = 1
        }

        public enum TypeControl1Intpin : byte
        {
            INT1PinINT1RegisterINT2PinINT2Register = 0,
            INT2PinINT1RegisterINT1PinINT2Register = 1
        }

        public enum TypeControl1Intreg : byte
        {
            INT1LevelDetectionINT2PulseDetection = 0,
            INT1PulseDetectionINT2LevelDetection = 1,
            INT1SinglePulseDetectionINT2PulseDetection = 2
        }

        public enum TypeControl1Thopt : byte
        {
            ThresholdAbsolute = 0,
            ThresholdPositiveNegative = 1
        }

        /// <summary>
        /// Here Enabled is 0 and Disabled is 1, the reverse of the other two-value enums. The same
        /// holds for the Y and Z enums below.
        /// </summary>
        public enum TypeControl1Xda : byte
        {
            XAxisDetectionDisabled = 1,
            XAxisDetectionEnabled = 0
        }

        public enum TypeControl1Yda : byte
        {
            YAxisDetectionDisabled = 1,
            YAxisDetectionEnabled = 0
        }

        public enum TypeControl1Zda : byte
        {
            ZAxisDetectionDisabled = 1,
            ZAxisDetectionEnabled = 0
        }

        public enum TypeControl2Drvo : byte
        {
            SDASDOPinStandardDriveStrength = 0,
            SDASDOPinStrongDriveStrength = 1
        }

        public enum TypeControl2Ldpl : byte
        {
            LevelDetectionPolarityPositiveDetectingConditionOR3Axes = 0,
            LevelDetectionPolarityNegativeDetectingConditionAND3Axes = 1
        }

        public enum TypeControl2Pdpl : byte
        {
            PulseDetectionPolarityPositiveDetectingConditionOR3Axes = 0,
            PulseDetectionPolarityNegativeDetectingConditionAND3Axes = 1
        }

        /// <summary>
        /// Shared by both the INT1 and the INT2 getters.
        /// </summary>
        public enum TypeDetectionInt : byte
        {
            DetectionControlIRQDetected = 1,
            DetectionControlIRQNotDetected = 0
        }

        public enum TypeDetectionSourceLdx : byte
        {
            LevelDetectionOnXAxisDetected = 1,
            LevelDetectionOnXAxisNotDetected = 0
        }

        public enum TypeDetectionSourceLdy : byte
        {
            LevelDetectionOnYAxisDetected = 1,
            LevelDetectionOnYAxisNotDetected = 0
        }

        public enum TypeDetectionSourceLdz : byte
        {
            LevelDetectionOnZAxisDetected = 1,
            LevelDetectionOnZAxisNotDetected = 0
        }

        public enum TypeDetectionSourcePdx : byte
        {
            PulseIsDetectedOnXAxisAtSinglePulseDetection = 1,
            PulseIsNotDetectedOnXAxisAtSinglePulseDetection = 0
        }

        public enum TypeDetectionSourcePdy : byte
        {
            PulseIsDetectedOnYAxisAtSinglePulseDetection = 1,
            PulseIsNotDetectedOnYAxisAtSinglePulseDetection = 0
        }

        public enum TypeDetectionSourcePdz : byte
        {
            PulseIsDetectedOnZAxisAtSinglePulseDetection = 1,
            PulseIsNotDetectedOnZAxisAtSinglePulseDetection = 0
        }

        public enum TypeI2cDeviceAddressI2cdis : byte
        {
            I2CAndSPIAvailable = 0,
            I2CDisabled = 1
        }

        public enum TypeInterruptLatchResetClrInt1 : byte
        {
            ClearINT1AndLDXLDYLDZOrPDXPDYPDZ = 1,
            DoNotClearINT1AndLDXLDYLDZOrPDXPDYPDZ = 0
        }

        public enum TypeInterruptLatchResetClrInt2 : byte
        {
            ClearINT2AndLDXLDYLDZOrPDXPDYPDZ = 1,
            DoNotClearINT1AndLDXLDYLDZOrPDXPDYPDZ = 0
        }

        public enum TypeModeControlDrpd : byte
        {
            DataReadyStatusToINT1DRDYPin = 0,
            DataReadyStatusNotToINT1DRDYPin = 1
        }

        public enum TypeModeControlGlvl : byte
        {
            /// <summary>
            /// The codes do not follow the range order: 8g is 0, 2g is 1 and 4g is 2. The setter
            /// sends these codes unchanged.
            /// </summary>
            Value_8g = 0,
            Value_4g = 2,
            Value_2g = 1
        }

        public enum TypeModeControlMode : byte
        {
            Standby = 0,
            Measurement = 1,
            LevelDetection = 2,
            PulseDetection = 3
        }

        public enum TypeModeControlSpi3w : byte
        {
            SPIMode4Wire = 0,
            SPIMode3Wire = 1
        }

        public enum TypeModeControlSton : byte
        {
            SelfTestNotEnabled = 0,
            SelfTestEnabled = 1
        }

        public enum TypeStatusDovr : byte
        {
            DataNotOverWritten = 0,
            DataOverWritten = 1
        }

        public enum TypeStatusDrdy : byte
        {
            DataNotReady = 0,
            DataReady = 1
        }

        public enum TypeStatusPerr : byte
        {
            ParityErrorInTrimDataNotDetected = 0,
            ParityErrorInTrimDataDetected = 1
        }

        /// <summary>
        /// The int decoded from the field is narrowed to short by an unchecked cast in the default
        /// context, so any bits above 16 would be dropped.
        /// </summary>
        public short Property_10BitsOutputValueX
        {
            get { return (short)__GetValueInt( 0, "value__10_bits_output_value_x" ); }
        }

        public short Property_10BitsOutputValueY
        {
            get { return (short)__GetValueInt( 1, "value__10_bits_output_value_y" ); }
        }

        public short Property_10BitsOutputValueZ
        {
            get { return (short)__GetValueInt( 2, "value__10_bits_output_value_z" ); }
        }

        /// <summary>
        /// Same narrowing as above, but to sbyte, so only the low 8 bits survive.
        /// </summary>
        public sbyte Property_8BitsOutputValueX
        {
            get { return (sbyte)__GetValueInt( 3, "value__8_bits_output_value_x" ); }
        }

        public sbyte Property_8BitsOutputValueY
        {
            get { return (sbyte)__GetValueInt( 4, "value__8_bits_output_value_y" ); }
        }

        public sbyte Property_8BitsOutputValueZ
        {
            get { return (sbyte)__GetValueInt( 5, "value__8_bits_output_value_z" ); }
        }

        public TypeStatusDrdy StatusDRDY
        {
            // __Init looked up index 6 by "value__status_drdy" alone; DOVR and PERR are read from
            // the same message by their own ids, so all three must lie in that group.
            get { return (TypeStatusDrdy)__GetValueUInt( 6, "value__status_drdy" ); }
        }

        public TypeStatusDovr StatusDOVR
        {
            get { return (TypeStatusDovr)__GetValueUInt( 6, "value__status_dovr" ); }
        }

        public TypeStatusPerr StatusPERR
        {
            get { return (TypeStatusPerr)__GetValueUInt( 6, "value__status_perr" ); }
        }

        public TypeDetectionSourceLdx DetectionSourceLDX
        {
            // Index 7 was found by the LDX id; the PDX to PDZ and INT1/INT2 fields below are
            // decoded from that same message by their own ids.
            get { return (TypeDetectionSourceLdx)__GetValueUInt( 7, "value__detection_source_ldx" ); }
        }

        public TypeDetectionSourceLdy DetectionSourceLDY
        {
            get { return (TypeDetectionSourceLdy)__GetValueUInt( 7, "value__detection_source_ldy" ); }
        }

        public TypeDetectionSourceLdz DetectionSourceLDZ
        {
            get { return (TypeDetectionSourceLdz)__GetValueUInt( 7, "value__detection_source_ldz" ); }
        }

        public TypeDetectionSourcePdx DetectionSourcePDX
        {
            get { return (TypeDetectionSourcePdx)__GetValueUInt( 7, "value__detection_source_pdx" ); }
        }

        public TypeDetectionSourcePdy DetectionSourcePDY
        {
            get { return (TypeDetectionSourcePdy)__GetValueUInt( 7, "value__detection_source_pdy" ); }
        }

        public TypeDetectionSourcePdz DetectionSourcePDZ
        {
            get { return (TypeDetectionSourcePdz)__GetValueUInt( 7, "value__detection_source_pdz" ); }
        }

        public TypeDetectionInt DetectionSourceINT1
        {
            get { return (TypeDetectionInt)__GetValueUInt( 7, "value__detection_source_int1" ); }
        }

        public TypeDetectionInt DetectionSourceINT2
        {
            get { return (TypeDetectionInt)__GetValueUInt( 7, "value__detection_source_int2" ); }
        }

        public TypeI2cDeviceAddressI2cdis I2CDeviceAddressI2CDIS
        {
            get { return (TypeI2cDeviceAddressI2cdis)__GetValueUInt( 8, "value__i2c_device_address_i2cdis" ); }

            // DVAD at the same index has no setter, so the send message keeps its default DVAD
            // when I2CDIS is written.
            set { __SetValueUInt( 8, "value__i2c_device_address_i2cdis", (uint)value ); }
        }

        public byte I2CDeviceAddressDVAD
        {
            get { return (byte)__GetValueUInt( 8, "value__i2c_device_address_dvad" ); }
        }

        public byte UserInformation
        {
            get { return (byte)__GetValueUInt( 9, "value__user_information" ); }
        }

        public byte WhoAmIValue
        {
            get { return (byte)__GetValueUInt( 10, "value__who_am_i_value" ); }
        }

        public short OffsetDriftX
        {
            get { return (short)__GetValueInt( 11, "value__offset_drift_x" ); }

            // The short widens to int without loss before set_DataAsInt stores it.
            set { __SetValueInt( 11, "value__offset_drift_x", value ); }
        }

        public short OffsetDriftY
        {
            get { return (short)__GetValueInt( 12, "value__offset_drift_y" ); }

            set { __SetValueInt( 12, "value__offset_drift_y", value ); }
        }

        public short OffsetDriftZ
        {
            get { return (short)__GetValueInt( 13, "value__offset_drift_z" ); }

            set { __SetValueInt( 13, "value__offset_drift_z", value ); }
        }

        public TypeModeControlMode ModeControlMode
        {
            get { return (TypeModeControlMode)__GetValueUInt( 14, "value__mode_control_mode" ); }

            // Five properties share index 14. Setting several of them while AutoFlush is off leads
            // to one transfer of that message in Flush, which carries the last value set for each
            // field.
            set { __SetValueUInt( 14, "value__mode_control_mode", (uint)value ); }
        }

        public TypeModeControlGlvl ModeControlGLVL
        {
            get { return (TypeModeControlGlvl)__GetValueUInt( 14, "value__mode_control_glvl" ); }

            // (uint)value sends the enum's code, so Value_4g goes out as 2.
            set { __SetValueUInt( 14, "value__mode_control_glvl", (uint)value ); }
        }

        public TypeModeControlSton ModeControlSTON
        {
            get { return (TypeModeControlSton)__GetValueUInt( 14, "value__mode_control_ston" ); }

            set { __SetValueUInt( 14, "value__mode_control_ston", (uint)value ); }
        }

        public TypeModeControlSpi3w ModeControlSPI3W
        {
            get { return (TypeModeControlSpi3w)__GetValueUInt( 14, "value__mode_control_spi3w" ); }

            set { __SetValueUInt( 14, "value__mode_control_spi3w", (uint)value ); }
        }

        public TypeModeControlDrpd ModeControlDRPD
        {
            get { return (TypeModeControlDrpd)__GetValueUInt( 14, "value__mode_control_drpd" ); }

            set { __SetValueUInt( 14, "value__mode_control_drpd", (uint)value ); }
        }

        public TypeInterruptLatchResetClrInt1 InterruptLatchResetCLRINT1
        {
            get { return (TypeInterruptLatchResetClrInt1)__GetValueUInt( 15, "value__interrupt_latch_reset_clr_int1" ); }

            set { __SetValueUInt( 15, "value__interrupt_latch_reset_clr_int1", (uint)value ); }
        }

        public TypeInterruptLatchResetClrInt2 InterruptLatchResetCLRINT2
        {
            get { return (TypeInterruptLatchResetClrInt2)__GetValueUInt( 15, "value__interrupt_latch_reset_clr_int2" ); }

            set { __SetValueUInt( 15, "value__interrupt_latch_reset_clr_int2", (uint)value ); }
        }

        /// <summary>
        /// Seven properties share index 16, and each setter sends or queues the whole message for
        /// that index.
        /// </summary>
        public TypeControl1Intpin ControlINTPIN
        {
            get { return (TypeControl1Intpin)__GetValueUInt( 16, "value__control_intpin" ); }

            set { __SetValueUInt( 16, "value__control_intpin", (uint)value ); }
        }

        public TypeControl1Intreg ControlINTREG
        {
            get { return (TypeControl1Intreg)__GetValueUInt( 16, "value__control_intreg" ); }

            set { __SetValueUInt( 16, "value__control_intreg", (uint)value ); }
        }

        public TypeControl1Xda ControlXDA
        {
            get { return (TypeControl1Xda)__GetValueUInt( 16, "value__control_xda" ); }

            set { __SetValueUInt( 16, "value__control_xda", (uint)value ); }
        }

        public TypeControl1Yda ControlYDA
        {
            get { return (TypeControl1Yda)__GetValueUInt( 16, "value__control_yda" ); }

            set { __SetValueUInt( 16, "value__control_yda", (uint)value ); }
        }

        public TypeControl1Zda ControlZDA
        {
            get { return (TypeControl1Zda)__GetValueUInt( 16, "value__control_zda" ); }

            set { __SetValueUInt( 16, "value__control_zda", (uint)value ); }
        }

        public TypeControl1Thopt ControlTHOPT
        {
            get { return (TypeControl1Thopt)__GetValueUInt( 16, "value__control_thopt" ); }

            set { __SetValueUInt( 16, "value__control_thopt", (uint)value ); }
        }

        public TypeControl1Dfbw ControlDFBW
        {
            get { return (TypeControl1Dfbw)__GetValueUInt( 16, "value__control_dfbw" ); }

            set { __SetValueUInt( 16, "value__control_dfbw", (uint)value ); }
        }

        public TypeControl2Ldpl ControlLDPL
        {
            get { return (TypeControl2Ldpl)__GetValueUInt( 17, "value__control_ldpl" ); }

            set { __SetValueUInt( 17, "value__control_ldpl", (uint)value ); }
        }

        public TypeControl2Pdpl ControlPDPL
        {
            get { return (TypeControl2Pdpl)__GetValueUInt( 17, "value__control_pdpl" ); }

            set { __SetValueUInt( 17, "value__control_pdpl", (uint)value ); }
        }

        public TypeControl2Drvo ControlDRVO
        {
            get { return (TypeControl2Drvo)__GetValueUInt( 17, "value__control_drvo" ); }

            set { __SetValueUInt( 17, "value__control_drvo", (uint)value ); }
        }

        public sbyte LevelDetectionThresholdLimitValue
        {
            get { return (sbyte)__GetValueInt( 18, "value__level_detection_threshold_limit_value" ); }

            // An sbyte widens to int, so negative thresholds reach set_DataAsInt with their sign.
            set { __SetValueInt( 18, "value__level_detection_threshold_limit_value", value ); }
        }

        public byte PulseDetectionThresholdLimitValue
        {
            get { return (byte)__GetValueUInt( 19, "value__pulse_detection_threshold_limit_value" ); }

            set { __SetValueUInt( 19, "value__pulse_detection_threshold_limit_value", value ); }
        }

        public double PulseDurationValue
        {
            // The raw field is halved: a raw 5 reads as 2.5.
            get { return __GetValueUInt( 20, "value__pulse_duration_value" ) * ( 1.0 / 2.0 ); }

            // Doubling and then casting to uint drops the fraction, so 3.7 becomes 7.4 and then 7,
            // which reads back as 3.5.
            set { __SetValueUInt( 20, "value__pulse_duration_value", (uint)( value * 2.0 ) ); }
        }

        public byte LatencyTimeValue
        {
            get { return (byte)__GetValueUInt( 21, "value__latency_time_value" ); }

            set { __SetValueUInt( 21, "value__latency_time_value", value ); }
        }

        public byte TimeWindowFor2ndPulseValue
        {
            get { return (byte)__GetValueUInt( 22, "value__time_window_for_2nd_pulse_value" ); }

            set { __SetValueUInt( 22, "value__time_window_for_2nd_pulse_value", value ); }
        }

        /// <summary>
        /// Resolves id to a group position and builds the send message for that group at idx. With
        /// process_call false, as in every call in __Init, a separate receive message is built;
        /// with true, the receive slot reuses the send message, so reads and writes would share one
        /// data buffer.
        /// </summary>
        private void __InitMsgs( DorlenexMaster.ValueGroups value_groups, int idx,
                                 string id, bool process_call )
        {
            int idx_value_group = value_groups.FindIndexById( id );

            // A missing id means the file's groups do not fit this class; the constructor then
            // fails and no object is returned.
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
            // Groups are fetched for m_i2c_addr, the address that SetDorlenexFile bound in the
            // constructor.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups( m_i2c_addr );
            // All three arrays have 23 slots, one for each __InitMsgs call below. A slot left
            // unfilled would make the foreach below throw on null.
            m_msgs_tx = new DorlenexMasterMessageTx[23];
			m_msgs_rx = new DorlenexMasterMessage [23];
			m_tx_flush_needed = new bool[23];

            // Each id names one field of its group; other properties at the same index read their
            // own fields from the message found here.
            __InitMsgs( value_groups,  0, "value__10_bits_output_value_x", false );
            __InitMsgs( value_groups,  1, "value__10_bits_output_value_y", false );
            __InitMsgs( value_groups,  2, "value__10_bits_output_value_z", false );
            __InitMsgs( value_groups,  3, "value__8_bits_output_value_x", false );
            __InitMsgs( value_groups,  4, "value__8_bits_output_value_y", false );
            __InitMsgs( value_groups,  5, "value__8_bits_output_value_z", false );
            __InitMsgs( value_groups,  6, "value__status_drdy", false );
            __InitMsgs( value_groups,  7, "value__detection_source_ldx", false );
            __InitMsgs( value_groups,  8, "value__i2c_device_address_i2cdis", false );
            __InitMsgs( value_groups,  9, "value__user_information", false );
            __InitMsgs( value_groups, 10, "value__who_am_i_value", false );
            __InitMsgs( value_groups, 11, "value__offset_drift_x", false );
            __InitMsgs( value_groups, 12, "value__offset_drift_y", false );
            __InitMsgs( value_groups, 13, "value__offset_drift_z", false );
            __InitMsgs( value_groups, 14, "value__mode_control_mode", false );
            __InitMsgs( value_groups, 15, "value__interrupt_latch_reset_clr_int1", false );
            __InitMsgs( value_groups, 16, "value__control_intpin", false );
            __InitMsgs( value_groups, 17, "value__control_ldpl", false );
            __InitMsgs( value_groups, 18, "value__level_detection_threshold_limit_value", false );
            __InitMsgs( value_groups, 19, "value__pulse_detection_threshold_limit_value", false );
            __InitMsgs( value_groups, 20, "value__pulse_duration_value", false );
            __InitMsgs( value_groups, 21, "value__latency_time_value", false );
            __InitMsgs( value_groups, 22, "value__time_window_for_2nd_pulse_value", false );

            // Starts every send buffer from the file's defaults. Nothing is transferred here, so
            // the chip is untouched until a setter runs or Flush sends a pending write.
            foreach ( DorlenexMasterMessageTx msg_tx in m_msgs_tx )
                msg_tx.SetDefaultData();
        }

		private void __TransferDataTx( int idx )
		{
			// Checked on each write: with AutoFlush on, the whole message at idx goes out now;
			// otherwise repeated writes to one index just keep its flag set.
			if ( m_tx_auto_flush )
			    m_dorlenex_master.TransferData( m_msgs_tx[idx] );
			else
				m_tx_flush_needed[idx] = true;
		}

        private uint __GetValueUInt( int idx, string id )
        {
            // Always transfers, whatever AutoFlush is, so a getter returns the chip's value and
            // not a write still pending at that index.
            m_dorlenex_master.TransferData( m_msgs_rx[idx] );
            return m_msgs_rx[idx].get_DataAsUInt( id );
        }

        private void __SetValueUInt( int idx, string id, uint value )
        {
            // Changes only the send buffer. The receive message at the same index is untouched, so
            // a later getter still reads the chip.
            m_msgs_tx[idx].set_DataAsUInt( id, value );
			__TransferDataTx( idx );
        }

        private int __GetValueInt( int idx, string id )
        {
            m_dorlenex_master.TransferData( m_msgs_rx[idx] );
            return m_msgs_rx[idx].get_DataAsInt( id );
        }

        private void __SetValueInt( int idx, string id, int value )
        {
            m_msgs_tx[idx].set_DataAsInt( id, value );
			__TransferDataTx( idx );
        }

        public void Flush()
		{
			// Walks the indices in ascending order and sends each pending message once.
			for ( int i = 0 ; i < m_tx_flush_needed.Length ; i++ )
			{
				if ( m_tx_flush_needed[i] )
				{
					m_dorlenex_master.TransferData( m_msgs_tx[i] );
					// Cleared only after the transfer, so if TransferData throws, this flag and
					// those of higher indices stay set and a later Flush tries them again.
					m_tx_flush_needed[i] = false;
				}
			}
		}

		public bool AutoFlush
		{
			get { return m_tx_auto_flush; }
			// The new value is stored before Flush runs, so switching on sends pending writes in
			// index order. Switching off sends nothing.
			set { m_tx_auto_flush = value;
			      if ( m_tx_auto_flush )
				      Flush();
				}
		}
    }
}
