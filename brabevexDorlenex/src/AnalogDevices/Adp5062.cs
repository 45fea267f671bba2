/*
 * Exposes the fields of a device at one I2C address as typed properties, each backed by one of
 * sixteen register-group messages built from a register description file. The constructor loads
 * that file for the address, and __Init creates a transmit message seeded with default data and a
 * separate receive message for each group. Every getter reads its whole group from the bus through
 * the receive message and extracts one field by id. Every setter changes one field in the transmit
 * message and either sends it at once or, when AutoFlush is off, marks the group as pending until
 * Flush runs. Reads never update the transmit buffers, so values that were set but not yet sent
 * exist only there.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
	/// <summary>
	/// Each instance is bound to one I2C address. The message arrays all hold sixteen entries
	/// indexed by register group, and the group index hard-coded in each property must match the
	/// index that __Init assigned to that group's field id.
	/// </summary>
	public class Adp5062
	{

		/// <summary>
		/// Holds the directory and the description file for this address. It is handed to the
		/// master at construction and not touched again here.
		/// </summary>
		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Performs every bus transfer, for reads, immediate writes and Flush alike.
		/// </summary>
		private DorlenexMaster m_dorlenex_master;
		/// <summary>
		/// Used both to look up the value groups in __Init and to address each message.
		/// </summary>
		private I2cAddress m_i2c_addr;
		/// <summary>
		/// Transmit messages, one per group index 0-15. Setters write into them, and they are
		/// seeded only by SetDefaultData, never from a read.
		/// </summary>
		private DorlenexMasterMessageTx[] m_msgs_tx;
		/// <summary>
		/// Receive messages with the same indexing. They are typed as the base message so
		/// __InitMsgs can store the transmit message here when process_call is true, but every call
		/// in __Init passes false.
		/// </summary>
		private DorlenexMasterMessage[] m_msgs_rx;
		/// <summary>
		/// When true, each setter transfers its group immediately. When false, setters only raise
		/// the group's flag in m_tx_flush_needed.
		/// </summary>
		private bool m_tx_auto_flush;
		/// <summary>
		/// Per-group pending flag, raised by deferred setters and cleared by Flush once that
		/// group's transfer returns.
		/// </summary>
		private bool[] m_tx_flush_needed;

		public enum TypeBatteryShortTbatShr : byte
		{
			Value_1   = 0,
			Value_2   = 1,
			Value_4   = 2,
			Value_10  = 3,
			Value_30  = 4,
			Value_60  = 5,
			Value_120 = 6,
			Value_180 = 7
		}
		public enum TypeBatteryShortVbatShr : byte
		{
			Value_2_0 = 0,
			Value_2_1 = 1,
			Value_2_2 = 2,
			Value_2_3 = 3,
			Value_2_4 = 4,
			Value_2_5 = 5,
			Value_2_6 = 6,
			Value_2_7 = 7
		}
		public enum TypeChargerStatus1ChargerStatus : byte
		{
			Off                               = 0,
			TrickleCharge                     = 1,
			FastChargeCCMode                  = 2,
			FastChargeCVMode                  = 3,
			ChargeComplete                    = 4,
			LDOMode                           = 5,
			TrickleOrFastChargeTimerExpired   = 6,
			BatteryDetection                  = 7
		}
		public enum TypeChargerStatus1Chdone : byte
		{
			EndOfChargeCycleNotReached = 0,
			EndOfChargeCycleReached    = 1
		}
		public enum TypeChargerStatus1ThermLim : byte
		{
			NotLimitedByTemperature = 0,
			LimitedByTemperature    = 1
		}
		public enum TypeChargerStatus1VinIlim : byte
		{
			VINxCurrentNotLimited = 0,
			VINxCurrentLimited    = 1
		}
		public enum TypeChargerStatus1VinOk : byte
		{
			VINxVVINOKRISEVVINOKFALL   = 0,
			VINxVVINOKRISEVVINOKFALL__1 = 1
		}
		public enum TypeChargerStatus1VinOv : byte
		{
			VINxVVINOV   = 0,
			VINxVVINOV__1 = 1
		}
		public enum TypeChargerStatus2BatteryStatus : byte
		{
			BatteryMonitorOff         = 0,
			NoBattery                 = 1,
			VBATSNSVTRK               = 2,
			VTRKDEADVBATSNSVWEAK      = 3,
			VBATSNSVWEAK              = 4
		}
		public enum TypeChargerStatus2RchLimInfo : byte
		{
			VBATSNSVRCH   = 0,
			VBATSNSVRCH__1 = 1
		}
		/// <summary>
		/// Codes 5 and 6 have no member, so such a reading comes back as an unnamed numeric value
		/// of this type.
		/// </summary>
		public enum TypeChargerStatus2ThrStatus : byte
		{
			Off          = 0,
			BatteryCold  = 1,
			BatteryCool  = 2,
			BatteryWarm  = 3,
			BatteryHot   = 4,
			ThermistorOK = 7
		}
		/// <summary>
		/// Names step by 50 up to Value_1100 at code 21, then by 100 to Value_1300 at code 23. A
		/// raw field above 23 casts to an unnamed value.
		/// </summary>
		public enum TypeChargingCurrentIchg : byte
		{
			Value_50    = 0,
			Value_100   = 1,
			Value_150   = 2,
			Value_200   = 3,
			Value_250   = 4,
			Value_300   = 5,
			Value_350   = 6,
			Value_400   = 7,
			Value_450   = 8,
			Value_500   = 9,
			Value_550   = 10,
			Value_600   = 11,
			Value_650   = 12,
			Value_700   = 13,
			Value_750   = 14,
			Value_800   = 15,
			Value_850   = 16,
			Value_900   = 17,
			Value_950   = 18,
			Value_1000  = 19,
			Value_1050  = 20,
			Value_1100  = 21,
			Value_1200  = 22,
			Value_1300  = 23
		}
		public enum TypeChargingCurrentItrkDead : byte
		{
			Value_5  = 0,
			Value_10 = 1,
			Value_20 = 2,
			Value_80 = 3
		}
		public enum TypeFaultBatShr : byte
		{
			BatteryNotShort = 0,
			BatteryShort    = 1
		}
		public enum TypeFaultOverTemp : byte
		{
			NoOvertemperature = 0,
			Overtemperature   = 1
		}
		public enum TypeFunctionalSettings1DisIc1 : byte
		{
			NormalOperation = 0,
			Disabled        = 1
		}
		public enum TypeFunctionalSettings1DisLdo : byte
		{
			LDOEnabled  = 0,
			LDODisabled = 1
		}
		public enum TypeFunctionalSettings1EnBmon : byte
		{
			BatteryMonitorVVINxVVINOKRISEOrVVINOKFALLDisabled = 0,
			BatteryMonitorVVINxVVINOKRISEOrVVINOKFALLEnabled  = 1
		}
		public enum TypeFunctionalSettings1EnChg : byte
		{
			BatteryChargingDisabled = 0,
			BatteryChargingEnabled  = 1
		}
		public enum TypeFunctionalSettings1EnEoc : byte
		{
			EndOfChargeNotAllowed = 0,
			EndOfChargeAllowed    = 1
		}
		public enum TypeFunctionalSettings1EnThr : byte
		{
			THRCurrentSourceVVINxVVINOKRISEOrVVINOKFALLDisabled = 0,
			THRCurrentSourceVVINxVVINOKRISEOrVVINOKFALLEnabled  = 1
		}
		public enum TypeFunctionalSettings2EnChgVlim : byte
		{
			VoltageLimitDisabled = 0,
			VoltageLimitEnabled  = 1
		}
		public enum TypeFunctionalSettings2EnJeita : byte
		{
			JEITAComplianceDisabled = 0,
			JEITAComplianceEnabled  = 1
		}
		/// <summary>
		/// Code 3 has no member.
		/// </summary>
		public enum TypeFunctionalSettings2IdealDiode : byte
		{
			IdealDiodeOperatesWhenVISOSxVISBBx                      = 0,
			IdealDiodeOperatesWhenVISOSxVISBBxAndVBATSNSVWEAK        = 1,
			IdealDiodeDisabled                                       = 2
		}
		public enum TypeFunctionalSettings2JeitaSelect : byte
		{
			JEITA1 = 0,
			JEITA2 = 1
		}
		public enum TypeFunctionalSettings2Vsystem : byte
		{
			Value_4_3 = 0,
			Value_4_4 = 1,
			Value_4_5 = 2,
			Value_4_6 = 3,
			Value_4_7 = 4,
			Value_4_8 = 5,
			Value_4_9 = 6,
			Value_5_0 = 7
		}
		public enum TypeIendC10Eoc : byte
		{
			ICHG10NotTerminationCurrent = 0,
			ICHG10TerminationCurrent    = 1
		}
		public enum TypeIendC20Eoc : byte
		{
			ICHG20NotTerminationCurrent = 0,
			ICHG20TerminationCurrent    = 1
		}
		public enum TypeIendC5Eoc : byte
		{
			ICHG5NotTerminationCurrent = 0,
			ICHG5TerminationCurrent    = 1
		}
		public enum TypeIendIend : byte
		{
			Value_12_5  = 0,
			Value_32_5  = 1,
			Value_52_5  = 2,
			Value_72_5  = 3,
			Value_92_5  = 4,
			Value_117_5 = 5,
			Value_142_5 = 6,
			Value_170_0 = 7
		}
		public enum TypeIendSysEnSet : byte
		{
			SYSENIsActivatedWhenLDOIsActiveAndTheSystemVoltageIsAvailable = 0,
			SYSENActivatedByISOBxVoltageTheBatteryChargingMode            = 1,
			SYSENIsActivatedAndTheIsolationFETIsDisabledWhenTheBatteryDropsBelowVWEAK = 2,
			SYSENIsActiveInLDOModeWhenTheChargerIsDisabledSYSENIsActiveInTheChargingModeWhenVISOBxVWEAK = 3
		}
		public enum TypeInterruptActive : byte
		{
			InterruptNotTriggered = 0,
			InterruptTriggered    = 1
		}
		public enum TypeInterruptEnable : byte
		{
			InterruptDisabled = 0,
			InterruptEnabled  = 1
		}
		public enum TypeTerminationSettingsChgVlim : byte
		{
			Value_3_2 = 0,
			Value_3_4 = 1,
			Value_3_7 = 2,
			Value_3_8 = 3
		}
		/// <summary>
		/// Codes start at 5, so a raw reading of 0 to 4 becomes an unnamed value such as
		/// (TypeTerminationSettingsVtrm)0. Codes 47 and 48 share the 4_44 label, told apart by the
		/// __1 suffix.
		/// </summary>
		public enum TypeTerminationSettingsVtrm : byte
		{
			Value_3_60   = 5,
			Value_3_62   = 6,
			Value_3_64   = 7,
			Value_3_66   = 8,
			Value_3_68   = 9,
			Value_3_70   = 10,
			Value_3_72   = 11,
			Value_3_74   = 12,
			Value_3_76   = 13,
			Value_3_78   = 14,
			Value_3_80   = 15,
			Value_3_82   = 16,
			Value_3_84   = 17,
			Value_3_86   = 18,
			Value_3_88   = 19,
			Value_3_90   = 20,
			Value_3_92   = 21,
			Value_3_94   = 22,
			Value_3_96   = 23,
			Value_3_98   = 24,
			Value_4_00   = 25,
			Value_4_02   = 26,
			Value_4_04   = 27,
			Value_4_06   = 28,
			Value_4_08   = 29,
			Value_4_10   = 30,
			Value_4_12   = 31,
			Value_4_14   = 32,
			Value_4_16   = 33,
			Value_4_18   = 34,
			Value_4_20   = 35,
			Value_4_22   = 36,
			Value_4_24   = 37,
			Value_4_26   = 38,
			Value_4_28   = 39,
			Value_4_30   = 40,
			Value_4_32   = 41,
			Value_4_34   = 42,
			Value_4_36   = 43,
			Value_4_38   = 44,
			Value_4_40   = 45,
			Value_4_42   = 46,
			Value_4_44   = 47,
			Value_4_44__1 = 48,
			Value_4_46   = 49,
			Value_4_48   = 50,
			Value_4_50   = 51
		}
		public enum TypeTimerSettingsChgTmrPeriod : byte
		{
			Trickle30SecFast300Minutes = 0,
			Trickle60SecFast600Minutes = 1
		}
		public enum TypeTimerSettingsEnChgTimer : byte
		{
			TrickleFastChargeTimerDisabled = 0,
			TrickleFastChargeTimerEnabled  = 1
		}
		public enum TypeTimerSettingsEnTend : byte
		{
			ChargeCompletedTimerDisabled = 0,
			ChargeCompletedTimerEnabled  = 1
		}
		public enum TypeTimerSettingsEnWd : byte
		{
			WatchdogDisabled = 0,
			WatchdogEnabled  = 1
		}
		public enum TypeTimerSettingsResetWd : byte
		{
			WatchdogTimerNotChanged = 0,
			WatchdogTimerReset      = 1
		}
		public enum TypeTimerSettingsWdPeriod : byte
		{
			Watchdog32SecSafety40Minutes = 0,
			Watchdog64SecSafety40Minutes = 1
		}
		public enum TypeVoltageThresholdsDisRch : byte
		{
			RechargeEnabled  = 0,
			RechargeDisabled = 1
		}
		public enum TypeVoltageThresholdsVrch : byte
		{
			Value_80  = 0,
			Value_140 = 1,
			Value_200 = 2,
			Value_260 = 3
		}
		public enum TypeVoltageThresholdsVtrkDead : byte
		{
			Value_2_0 = 0,
			Value_2_5 = 1,
			Value_2_6 = 2,
			Value_2_9 = 3
		}
		public enum TypeVoltageThresholdsVweak : byte
		{
			Value_2_7 = 0,
			Value_2_8 = 1,
			Value_2_9 = 2,
			Value_3_0 = 3,
			Value_3_1 = 4,
			Value_3_2 = 5,
			Value_3_3 = 6,
			Value_3_4 = 7
		}
		public enum TypeVpinxPinSettingsIlim : byte
		{
			Value_100  = 0,
			Value_150  = 1,
			Value_200  = 2,
			Value_250  = 3,
			Value_300  = 4,
			Value_400  = 5,
			Value_500  = 6,
			Value_600  = 7,
			Value_700  = 8,
			Value_800  = 9,
			Value_900  = 10,
			Value_1000 = 11,
			Value_1200 = 12,
			Value_1500 = 13,
			Value_1800 = 14,
			Value_2100 = 15
		}

		/// <summary>
		/// The register description file name is fixed, so dorlenex_directory must contain
		/// "adp5062.dorlenex". Construction throws if the file lacks any of the sixteen value-group ids
		/// used below.
		/// </summary>
		public Adp5062(Board board, I2cAddress i2c_addr, string dorlenex_directory)
		{
			m_dorlenex_map = new DorlenexMap();
			m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
			// The file is registered against this address, and __Init later fetches value groups
			// with that same address.
			m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5062.dorlenex");
			m_dorlenex_master = new  DorlenexMaster(board, m_dorlenex_map);
			m_i2c_addr = i2c_addr;
			// Setters start out writing straight to the device until AutoFlush is set to false.
			m_tx_auto_flush = true;

			// Must run after m_i2c_addr and m_dorlenex_master are assigned, since it looks up value
			// groups by that address.
			__Init();
		}

		/// <summary>
		/// Every getter does a full bus transfer of its group before extracting the field. Reading
		/// MANUF and then MODEL, both in group 0, therefore costs two transfers.
		/// </summary>
		public byte ManufacturerAndModelIDMANUF
		{
			get { return (byte)__GetValueUInt(0, "value__manufacturer_and_model_id_manuf"); }
		}
		public byte ManufacturerAndModelIDMODEL
		{
			get { return (byte)__GetValueUInt(0, "value__manufacturer_and_model_id_model"); }
		}
		public byte SiliconRevisionREV
		{
			get { return (byte)__GetValueUInt(1, "value__silicon_revision_rev"); }
		}
		/// <summary>
		/// Shares group 2 with ILIM. Setting RFU transfers the group's transmit message, which also
		/// carries ILIM's last-set or default value, not the value last read.
		/// </summary>
		public byte VINxPinSettingsRFU
		{
			get { return (byte)__GetValueUInt(2, "value__vinx_pin_settings_rfu"); }
			set { __SetValueUInt(2, "value__vinx_pin_settings_rfu", value); }
		}
		public TypeVpinxPinSettingsIlim VINxPinSettingsILIM
		{
			// The uint from the field is narrowed to byte and then cast to the enum. A field value
			// of 15 gives Value_2100, and 16 gives an unnamed value.
			get { return (TypeVpinxPinSettingsIlim)(byte)__GetValueUInt(2, "value__vinx_pin_settings_ilim"); }
			set { __SetValueUInt(2, "value__vinx_pin_settings_ilim", (byte)value); }
		}
		/// <summary>
		/// VTRM and CHGVLIM both live in group 3's transmit message, so writing either one also
		/// sends the other's buffered value.
		/// </summary>
		public TypeTerminationSettingsVtrm TerminationSettingsVTRM
		{
			get { return (TypeTerminationSettingsVtrm)(byte)__GetValueUInt(3, "value__termination_settings_vtrm"); }
			set { __SetValueUInt(3, "value__termination_settings_vtrm", (byte)value); }
		}
		public TypeTerminationSettingsChgVlim TerminationSettingsCHGVLIM
		{
			get { return (TypeTerminationSettingsChgVlim)(byte)__GetValueUInt(3, "value__termination_settings_chg_vlim"); }
			set { __SetValueUInt(3, "value__termination_settings_chg_vlim", (byte)value); }
		}
		public TypeChargingCurrentIchg ChargingCurrentICHG
		{
			get { return (TypeChargingCurrentIchg)(byte)__GetValueUInt(4, "value__charging_current_ichg"); }
			set { __SetValueUInt(4, "value__charging_current_ichg", (byte)value); }
		}
		public TypeChargingCurrentItrkDead ChargingCurrentITRKDEAD
		{
			get { return (TypeChargingCurrentItrkDead)(byte)__GetValueUInt(4, "value__charging_current_itrk_dead"); }
			set { __SetValueUInt(4, "value__charging_current_itrk_dead", (byte)value); }
		}
		/// <summary>
		/// Four properties share group 5. Example: with AutoFlush false, setting VRCH to Value_200
		/// and VWEAK to Value_3_0 raises m_tx_flush_needed[5] once, and the next Flush sends a
		/// single transfer carrying both.
		/// </summary>
		public TypeVoltageThresholdsDisRch VoltageThresholdsDISRCH
		{
			get { return (TypeVoltageThresholdsDisRch)(byte)__GetValueUInt(5, "value__voltage_thresholds_dis_rch"); }
			set { __SetValueUInt(5, "value__voltage_thresholds_dis_rch", (byte)value); }
		}
		public TypeVoltageThresholdsVrch VoltageThresholdsVRCH
		{
			get { return (TypeVoltageThresholdsVrch)(byte)__GetValueUInt(5, "value__voltage_thresholds_vrch"); }
			set { __SetValueUInt(5, "value__voltage_thresholds_vrch", (byte)value); }
		}
		public TypeVoltageThresholdsVtrkDead VoltageThresholdsVTRKDEAD
		{
			get { return (TypeVoltageThresholdsVtrkDead)(byte)__GetValueUInt(5, "value__voltage_thresholds_vtrk_dead"); }
			set { __SetValueUInt(5, "value__voltage_thresholds_vtrk_dead", (byte)value); }
		}
		public TypeVoltageThresholdsVweak VoltageThresholdsVWEAK
		{
			get { return (TypeVoltageThresholdsVweak)(byte)__GetValueUInt(5, "value__voltage_thresholds_vweak"); }
			set { __SetValueUInt(5, "value__voltage_thresholds_vweak", (byte)value); }
		}
		/// <summary>
		/// Six properties share group 6, and any setter among them sends the whole group's transmit
		/// buffer.
		/// </summary>
		public TypeTimerSettingsEnTend TimerSettingsENTEND
		{
			get { return (TypeTimerSettingsEnTend)(byte)__GetValueUInt(6, "value__timer_settings_en_tend"); }
			set { __SetValueUInt(6, "value__timer_settings_en_tend", (byte)value); }
		}
		public TypeTimerSettingsEnChgTimer TimerSettingsENCHGTIMER
		{
			get { return (TypeTimerSettingsEnChgTimer)(byte)__GetValueUInt(6, "value__timer_settings_en_chg_timer"); }
			set { __SetValueUInt(6, "value__timer_settings_en_chg_timer", (byte)value); }
		}
		public TypeTimerSettingsChgTmrPeriod TimerSettingsCHGTMRPERIOD
		{
			get { return (TypeTimerSettingsChgTmrPeriod)(byte)__GetValueUInt(6, "value__timer_settings_chg_tmr_period"); }
			set { __SetValueUInt(6, "value__timer_settings_chg_tmr_period", (byte)value); }
		}
		public TypeTimerSettingsEnWd TimerSettingsENWD
		{
			get { return (TypeTimerSettingsEnWd)(byte)__GetValueUInt(6, "value__timer_settings_en_wd"); }
			set { __SetValueUInt(6, "value__timer_settings_en_wd", (byte)value); }
		}
		public TypeTimerSettingsWdPeriod TimerSettingsWDPERIOD
		{
			get { return (TypeTimerSettingsWdPeriod)(byte)__GetValueUInt(6, "value__timer_settings_wd_period"); }
			set { __SetValueUInt(6, "value__timer_settings_wd_period", (byte)value); }
		}
		/// <summary>
		/// Write-only, since there is no getter. After WatchdogTimerReset is written, group 6's
		/// transmit buffer keeps that code, so every later setter on group 6 sends it again.
		/// </summary>
		public TypeTimerSettingsResetWd TimerSettingsRESETWD
		{
			set { __SetValueUInt(6, "value__timer_settings_reset_wd", (byte)value); }
		}
		public TypeFunctionalSettings1DisIc1 FunctionalSettings1DISIC1
		{
			get { return (TypeFunctionalSettings1DisIc1)(byte)__GetValueUInt(7, "value__functional_settings_1_dis_ic1"); }
			set { __SetValueUInt(7, "value__functional_settings_1_dis_ic1", (byte)value); }
		}
		public TypeFunctionalSettings1EnBmon FunctionalSettings1ENBMON
		{
			get { return (TypeFunctionalSettings1EnBmon)(byte)__GetValueUInt(7, "value__functional_settings_1_en_bmon"); }
			set { __SetValueUInt(7, "value__functional_settings_1_en_bmon", (byte)value); }
		}
		public TypeFunctionalSettings1EnThr FunctionalSettings1ENTHR
		{
			get { return (TypeFunctionalSettings1EnThr)(byte)__GetValueUInt(7, "value__functional_settings_1_en_thr"); }
			set { __SetValueUInt(7, "value__functional_settings_1_en_thr", (byte)value); }
		}
		public TypeFunctionalSettings1DisLdo FunctionalSettings1DISLDO
		{
			get { return (TypeFunctionalSettings1DisLdo)(byte)__GetValueUInt(7, "value__functional_settings_1_dis_ldo"); }
			set { __SetValueUInt(7, "value__functional_settings_1_dis_ldo", (byte)value); }
		}
		public TypeFunctionalSettings1EnEoc FunctionalSettings1ENEOC
		{
			get { return (TypeFunctionalSettings1EnEoc)(byte)__GetValueUInt(7, "value__functional_settings_1_en_eoc"); }
			set { __SetValueUInt(7, "value__functional_settings_1_en_eoc", (byte)value); }
		}
		public TypeFunctionalSettings1EnChg FunctionalSettings1ENCHG
		{
			get { return (TypeFunctionalSettings1EnChg)(byte)__GetValueUInt(7, "value__functional_settings_1_en_chg"); }
			set { __SetValueUInt(7, "value__functional_settings_1_en_chg", (byte)value); }
		}
		public TypeFunctionalSettings2EnJeita FunctionalSettings2ENJEITA
		{
			get { return (TypeFunctionalSettings2EnJeita)(byte)__GetValueUInt(8, "value__functional_settings_2_en_jeita"); }
			set { __SetValueUInt(8, "value__functional_settings_2_en_jeita", (byte)value); }
		}
		public TypeFunctionalSettings2JeitaSelect FunctionalSettings2JEITASELECT
		{
			get { return (TypeFunctionalSettings2JeitaSelect)(byte)__GetValueUInt(8, "value__functional_settings_2_jeita_select"); }
			set { __SetValueUInt(8, "value__functional_settings_2_jeita_select", (byte)value); }
		}
		public TypeFunctionalSettings2EnChgVlim FunctionalSettings2ENCHGVLIM
		{
			get { return (TypeFunctionalSettings2EnChgVlim)(byte)__GetValueUInt(8, "value__functional_settings_2_en_chg_vlim"); }
			set { __SetValueUInt(8, "value__functional_settings_2_en_chg_vlim", (byte)value); }
		}
		public TypeFunctionalSettings2IdealDiode FunctionalSettings2IDEALDIODE
		{
			get { return (TypeFunctionalSettings2IdealDiode)(byte)__GetValueUInt(8, "value__functional_settings_2_ideal_diode"); }
			set { __SetValueUInt(8, "value__functional_settings_2_ideal_diode", (byte)value); }
		}
		public TypeFunctionalSettings2Vsystem FunctionalSettings2VSYSTEM
		{
			get { return (TypeFunctionalSettings2Vsystem)(byte)__GetValueUInt(8, "value__functional_settings_2_vsystem"); }
			set { __SetValueUInt(8, "value__functional_settings_2_vsystem", (byte)value); }
		}
		/// <summary>
		/// The seven enable flags share group 9 and the single TypeInterruptEnable enum.
		/// </summary>
		public TypeInterruptEnable InterruptEnableENTHERMLIMINT
		{
			get { return (TypeInterruptEnable)(byte)__GetValueUInt(9, "value__interrupt_enable_en_therm_lim_int"); }
			set { __SetValueUInt(9, "value__interrupt_enable_en_therm_lim_int", (byte)value); }
		}
		public TypeInterruptEnable InterruptEnableENWDINT
		{
			get { return (TypeInterruptEnable)(byte)__GetValueUInt(9, "value__interrupt_enable_en_wd_int"); }
			set { __SetValueUInt(9, "value__interrupt_enable_en_wd_int", (byte)value); }
		}
		public TypeInterruptEnable InterruptEnableENTSDINT
		{
			get { return (TypeInterruptEnable)(byte)__GetValueUInt(9, "value__interrupt_enable_en_tsd_int"); }
			set { __SetValueUInt(9, "value__interrupt_enable_en_tsd_int", (byte)value); }
		}
		public TypeInterruptEnable InterruptEnableENTHRINT
		{
			get { return (TypeInterruptEnable)(byte)__GetValueUInt(9, "value__interrupt_enable_en_thr_int"); }
			set { __SetValueUInt(9, "value__interrupt_enable_en_thr_int", (byte)value); }
		}
		public TypeInterruptEnable InterruptEnableENBATINT
		{
			get { return (TypeInterruptEnable)(byte)__GetValueUInt(9, "value__interrupt_enable_en_bat_int"); }
			set { __SetValueUInt(9, "value__interrupt_enable_en_bat_int", (byte)value); }
		}
		public TypeInterruptEnable InterruptEnableENCHGINT
		{
			get { return (TypeInterruptEnable)(byte)__GetValueUInt(9, "value__interrupt_enable_en_chg_int"); }
			set { __SetValueUInt(9, "value__interrupt_enable_en_chg_int", (byte)value); }
		}
		public TypeInterruptEnable InterruptEnableENVININT
		{
			get { return (TypeInterruptEnable)(byte)__GetValueUInt(9, "value__interrupt_enable_en_vin_int"); }
			set { __SetValueUInt(9, "value__interrupt_enable_en_vin_int", (byte)value); }
		}
		/// <summary>
		/// Group 10 is read-only here. Reading the seven flags one after another makes seven
		/// separate transfers, so they can reflect different moments.
		/// </summary>
		public TypeInterruptActive InterruptActiveTHERMLIMINT
		{
			get { return (TypeInterruptActive)(byte)__GetValueUInt(10, "value__interrupt_active_therm_lim_int"); }
		}
		public TypeInterruptActive InterruptActiveWDINT
		{
			get { return (TypeInterruptActive)(byte)__GetValueUInt(10, "value__interrupt_active_wd_int"); }
		}
		public TypeInterruptActive InterruptActiveTSDINT
		{
			get { return (TypeInterruptActive)(byte)__GetValueUInt(10, "value__interrupt_active_tsd_int"); }
		}
		public TypeInterruptActive InterruptActiveTHRINT
		{
			get { return (TypeInterruptActive)(byte)__GetValueUInt(10, "value__interrupt_active_thr_int"); }
		}
		public TypeInterruptActive InterruptActiveBATINT
		{
			get { return (TypeInterruptActive)(byte)__GetValueUInt(10, "value__interrupt_active_bat_int"); }
		}
		public TypeInterruptActive InterruptActiveCHGINT
		{
			get { return (TypeInterruptActive)(byte)__GetValueUInt(10, "value__interrupt_active_chg_int"); }
		}
		public TypeInterruptActive InterruptActiveVININT
		{
			get { return (TypeInterruptActive)(byte)__GetValueUInt(10, "value__interrupt_active_vin_int"); }
		}
		/// <summary>
		/// Group 11 is read-only. As with every getter, each property access reads the group again.
		/// </summary>
		public TypeChargerStatus1VinOv ChargerStatus1VINOV
		{
			get { return (TypeChargerStatus1VinOv)(byte)__GetValueUInt(11, "value__charger_status_1_vin_ov"); }
		}
		public TypeChargerStatus1VinOk ChargerStatus1VINOK
		{
			get { return (TypeChargerStatus1VinOk)(byte)__GetValueUInt(11, "value__charger_status_1_vin_ok"); }
		}
		public TypeChargerStatus1VinIlim ChargerStatus1VINILIM
		{
			get { return (TypeChargerStatus1VinIlim)(byte)__GetValueUInt(11, "value__charger_status_1_vin_ilim"); }
		}
		public TypeChargerStatus1ThermLim ChargerStatus1THERMLIM
		{
			get { return (TypeChargerStatus1ThermLim)(byte)__GetValueUInt(11, "value__charger_status_1_therm_lim"); }
		}
		public TypeChargerStatus1Chdone ChargerStatus1CHDONE
		{
			get { return (TypeChargerStatus1Chdone)(byte)__GetValueUInt(11, "value__charger_status_1_chdone"); }
		}
		public TypeChargerStatus1ChargerStatus ChargerStatus1CHARGERSTATUS
		{
			get { return (TypeChargerStatus1ChargerStatus)(byte)__GetValueUInt(11, "value__charger_status_1_charger_status"); }
		}
		/// <summary>
		/// THRSTATUS can return the unnamed codes 5 and 6, since the enum has no members for them.
		/// </summary>
		public TypeChargerStatus2ThrStatus ChargerStatus2THRSTATUS
		{
			get { return (TypeChargerStatus2ThrStatus)(byte)__GetValueUInt(12, "value__charger_status_2_thr_status"); }
		}
		public TypeChargerStatus2RchLimInfo ChargerStatus2RCHLIMINFO
		{
			get { return (TypeChargerStatus2RchLimInfo)(byte)__GetValueUInt(12, "value__charger_status_2_rch_lim_info"); }
		}
		public TypeChargerStatus2BatteryStatus ChargerStatus2BATTERYSTATUS
		{
			get { return (TypeChargerStatus2BatteryStatus)(byte)__GetValueUInt(12, "value__charger_status_2_battery_status"); }
		}
		/// <summary>
		/// Setting a fault field sends group 13's transmit buffer, which holds default or
		/// previously set values for the other two fault fields, not the values just read.
		/// </summary>
		public TypeFaultBatShr FaultBATSHR
		{
			get { return (TypeFaultBatShr)(byte)__GetValueUInt(13, "value__fault_bat_shr"); }
			set { __SetValueUInt(13, "value__fault_bat_shr", (byte)value); }
		}
		public TypeFaultOverTemp FaultTSD130C
		{
			get { return (TypeFaultOverTemp)(byte)__GetValueUInt(13, "value__fault_tsd_130c"); }
			set { __SetValueUInt(13, "value__fault_tsd_130c", (byte)value); }
		}
		public TypeFaultOverTemp FaultTSD140C
		{
			get { return (TypeFaultOverTemp)(byte)__GetValueUInt(13, "value__fault_tsd_140c"); }
			set { __SetValueUInt(13, "value__fault_tsd_140c", (byte)value); }
		}
		/// <summary>
		/// Group 14 holds the two battery-short settings, and writing one also sends the buffered
		/// value of the other.
		/// </summary>
		public TypeBatteryShortTbatShr BatteryShortTBATSHR
		{
			get { return (TypeBatteryShortTbatShr)(byte)__GetValueUInt(14, "value__battery_short_tbat_shr"); }
			set { __SetValueUInt(14, "value__battery_short_tbat_shr", (byte)value); }
		}
		public TypeBatteryShortVbatShr BatteryShortVBATSHR
		{
			get { return (TypeBatteryShortVbatShr)(byte)__GetValueUInt(14, "value__battery_short_vbat_shr"); }
			set { __SetValueUInt(14, "value__battery_short_vbat_shr", (byte)value); }
		}
		/// <summary>
		/// Five properties share group 15, so each setter here sends all five buffered values.
		/// </summary>
		public TypeIendIend IENDIEND
		{
			get { return (TypeIendIend)(byte)__GetValueUInt(15, "value__iend_iend"); }
			set { __SetValueUInt(15, "value__iend_iend", (byte)value); }
		}
		public TypeIendC20Eoc IENDC20EOC
		{
			get { return (TypeIendC20Eoc)(byte)__GetValueUInt(15, "value__iend_c20_eoc"); }
			set { __SetValueUInt(15, "value__iend_c20_eoc", (byte)value); }
		}
		public TypeIendC10Eoc IENDC10EOC
		{
			get { return (TypeIendC10Eoc)(byte)__GetValueUInt(15, "value__iend_c10_eoc"); }
			set { __SetValueUInt(15, "value__iend_c10_eoc", (byte)value); }
		}
		public TypeIendC5Eoc IENDC5EOC
		{
			get { return (TypeIendC5Eoc)(byte)__GetValueUInt(15, "value__iend_c5_eoc"); }
			set { __SetValueUInt(15, "value__iend_c5_eoc", (byte)value); }
		}
		public TypeIendSysEnSet IENDSYSENSET
		{
			get { return (TypeIendSysEnSet)(byte)__GetValueUInt(15, "value__iend_sys_en_set"); }
			set { __SetValueUInt(15, "value__iend_sys_en_set", (byte)value); }
		}


		/// <summary>
		/// Resolves id to a value-group index and fills slot idx of both arrays. With process_call
		/// true, the receive slot aliases the transmit message so reads and writes share one
		/// buffer. With false, the two are independent.
		/// </summary>
		private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
		{
			int vg_idx = value_groups.FindIndexById(id);
			// FindIndexById gives -1 when the description file has no such id.
			if ( vg_idx == -1)
			{
				// This runs from the constructor, so the exception propagates out of new Adp5062
				// and no instance is returned.
				throw new Exception( "This class has been created using an other version of the DORLENEX file." );
			}
			// The transmit message covers the whole value group that contains this field id, not
			// just the one field.
			m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
			if (process_call)
			{
				m_msgs_rx[idx] = m_msgs_tx[idx];
			}
			else
			{
				m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
			}
		}

		/// <summary>
		/// Each id passed is one field of its group, and the group found for it is shared by every
		/// property using the same index. For example, all VoltageThresholds properties use 5
		/// because dis_rch is registered at 5, so changing an index here requires changing the
		/// matching properties.
		/// </summary>
		private void __Init()
		{
			// Must run after m_i2c_addr is set, because the groups are looked up per address.
			DorlenexMaster.ValueGroups vgs = m_dorlenex_master.GetValueGroups(m_i2c_addr);
			m_msgs_tx          = new DorlenexMasterMessageTx[16];
			m_msgs_rx          = new DorlenexMasterMessage[16];
			// Sixteen entries, matching the sixteen __InitMsgs calls below. Flush iterates this
			// array's full length.
			m_tx_flush_needed = new bool[16];
			__InitMsgs(vgs,  0, "value__manufacturer_and_model_id_manuf", false);
			__InitMsgs(vgs,  1, "value__silicon_revision_rev", false);
			__InitMsgs(vgs,  2, "value__vinx_pin_settings_rfu", false);
			__InitMsgs(vgs,  3, "value__termination_settings_vtrm", false);
			__InitMsgs(vgs,  4, "value__charging_current_ichg", false);
			__InitMsgs(vgs,  5, "value__voltage_thresholds_dis_rch", false);
			__InitMsgs(vgs,  6, "value__timer_settings_en_tend", false);
			__InitMsgs(vgs,  7, "value__functional_settings_1_dis_ic1", false);
			__InitMsgs(vgs,  8, "value__functional_settings_2_en_jeita", false);
			__InitMsgs(vgs,  9, "value__interrupt_enable_en_therm_lim_int", false);
			__InitMsgs(vgs, 10, "value__interrupt_active_therm_lim_int", false);
			__InitMsgs(vgs, 11, "value__charger_status_1_vin_ov", false);
			__InitMsgs(vgs, 12, "value__charger_status_2_thr_status", false);
			__InitMsgs(vgs, 13, "value__fault_bat_shr", false);
			__InitMsgs(vgs, 14, "value__battery_short_tbat_shr", false);
			__InitMsgs(vgs, 15, "value__iend_iend", false);
			// Seeds each transmit buffer with the file's default data. Nothing is sent here, so
			// the device is untouched until a setter or Flush runs. Every slot was filled above,
			// so the loop meets no null entry.
			foreach ( DorlenexMasterMessageTx msg_tx in m_msgs_tx)
			{
				msg_tx.SetDefaultData();
			}
		}

		/// <summary>
		/// Called only after the transmit buffer has been updated, so an immediate transfer already
		/// carries the new field value.
		/// </summary>
		private void __TransferDataTx(int idx)
		{
			if (m_tx_auto_flush)
			{
				m_dorlenex_master.TransferData(m_msgs_tx[idx]);
			}
			else
			{
				// Only the flag is raised. Repeated deferred writes to one group collapse into a
				// single later transfer carrying the latest buffer.
				m_tx_flush_needed[idx] = true;
			}
		}

		/// <summary>
		/// Never looks at m_tx_flush_needed or the transmit buffer. With AutoFlush off, reading a
		/// field just set returns the device's current value, not the pending one.
		/// </summary>
		private uint __GetValueUInt(int idx, string id)
		{
			// The transfer fills the receive buffer, and the field is extracted only afterwards,
			// so the result is always fresh from the bus.
			m_dorlenex_master.TransferData(m_msgs_rx[idx]);
			return m_msgs_rx[idx].get_DataAsUInt(id);
		}

		/// <summary>
		/// Stores the value first and transfers second, so the transfer sees the change. The
		/// narrowing to byte happens in the caller's cast before the widening to uint here.
		/// </summary>
		private void __SetValueUInt(int idx, string id, uint value)
		{
			m_msgs_tx[idx].set_DataAsUInt(id, value);
			__TransferDataTx(idx);
		}

		/// <summary>
		/// Sends pending groups in ascending index order. Calling it with nothing pending does
		/// nothing.
		/// </summary>
		public void Flush()
		{
			for (int idx=0 ; idx < m_tx_flush_needed.Length ; idx++)
			{
				if (m_tx_flush_needed[idx])
				{
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					// The flag is cleared only after TransferData returns. If a transfer throws,
					// that group and all higher ones stay pending for the next Flush.
					m_tx_flush_needed[idx] = false;
				}
			}
		}

		/// <summary>
		/// Turning it off sends nothing. Turning it on flushes all deferred groups at once.
		/// </summary>
		public bool AutoFlush
		{
			get { return m_tx_auto_flush;}
			set
			{
				m_tx_auto_flush = value;
				if (m_tx_auto_flush)
				{
					// Runs even when the property was already true. In that state, flags are
					// raised only if an earlier Flush threw, so this normally finds nothing to
					// send.
					Flush();
				}
			}
		}
	}
}
