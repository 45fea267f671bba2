/*
 * Exposes the fields of a device at one I2C address as typed properties, each tied to one of
 * fourteen value groups that DorlenexMaster builds from the description file named in the
 * constructor. __Init pairs every group index with a transmit message, preset to default data, and
 * a separate receive message. Each getter transfers its group's receive message and extracts one
 * field by string id. Each setter writes one field into the group's transmit message and either
 * sends it at once or marks it pending for Flush, as AutoFlush decides. A property's group index
 * must match the index __Init gave the group holding its field id.
 */
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
   /// <summary>
   /// One instance keeps state between property accesses: transmit buffers and pending flags per
   /// group persist, while every read goes back to the bus through the master.
   /// </summary>
   public class Adp5065
   {
      //--- Constructor/Init ---//
      public Adp5065(Board board, I2cAddress i2c_addr, string dorlenex_directory)
      {
         // The map must know the directory and the file for this address before DorlenexMaster is built
         // from it.
         m_dorlenex_map = new DorlenexMap();
         m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
         m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5065.dorlenex");
         // The master is built from the finished map; __Init later asks it for this address's
         // value groups, so the map must be complete at this point.
         m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
         // m_i2c_addr must be assigned before __Init, because __Init and __InitMsgs look up the
         // value groups and build every message with it; calling __Init first would use the
         // field's unset value.
         m_i2c_addr = i2c_addr;
         // Auto flush starts on, so each setter transfers its group immediately until a caller
         // sets AutoFlush to false; __Init does not read this flag.
         m_tx_auto_flush = true;
         // __Init throws if any of the fourteen group ids is absent for this address, so an
         // instance that finishes construction has every message slot filled.
         __Init();
      }

      //--- Persistent Properties ---//
      public byte ManufacturerAndModelIDMANUF
      {
         get
         {
            // Index 0 is the group __Init registered under the MANUF id; MODEL lives in the same
            // group, so reading both properties performs two separate transfers of the same
            // receive message. The uint is cast to byte, keeping only its low 8 bits.
            return (byte)__GetValueUInt(0, VALUE__MANUFACTURER_AND_MODEL_ID_MANUF);
         }
      }

      public byte ManufacturerAndModelIDMODEL
      {
         get
         {
            // Same group 0 as ManufacturerAndModelIDMANUF but a different field id; the transfer
            // is repeated rather than reusing the previous read.
            return (byte)__GetValueUInt(0, VALUE__MANUFACTURER_AND_MODEL_ID_MODEL);
         }
      }

      public byte SiliconRevisionREV
      {
         get
         {
            // Group 1 is used by no other property; like every getter it is read fresh from the
            // bus on each access.
            return (byte)__GetValueUInt(1, VALUE__SILICON_REVISION_REV);
         }
      }

      public byte VINxPinsSettingsRFU
      {
         get
         {
            // Group 2 is shared with VINxPinsSettingsILIM; this getter returns the raw field as a
            // byte without mapping it to any enum.
            return (byte)__GetValueUInt(2, VALUE__VINX_PINS_SETTINGS_RFU);
         }
         set
         {
            // Writing this field changes group 2's transmit message, in which ILIM keeps its
            // default or last written value; the receive message is not consulted, so a value read
            // earlier is not merged in.
            __SetValueUInt(2, VALUE__VINX_PINS_SETTINGS_RFU, value);
         }
      }

      public TypeVpinxPinsSettingsIlim VINxPinsSettingsILIM
      {
         get
         {
            // The cast maps code 0 to Value_100, 1 to Value_150, and codes 2 through 15 to
            // Value_200 through Value_1500 in steps of 100; for example code 9 comes back as
            // Value_900. A code with no named member still casts and is returned as a bare number.
            return (TypeVpinxPinsSettingsIlim)((byte)__GetValueUInt(2, VALUE__VINX_PINS_SETTINGS_ILIM));
         }
         set
         {
            // The enum is cast to byte and then widened to uint for set_DataAsUInt, so any byte
            // value, named or not, is passed through unchanged.
            __SetValueUInt(2, VALUE__VINX_PINS_SETTINGS_ILIM, (byte)(value));
         }
      }

      public TypeTerminationSettingsVtrm TerminationSettingsVTRM
      {
         get
         {
            // Codes run 0 to 46 and each step adds 0.02 to the member name: code 25 is Value_4_00
            // because 3.50 + 25 × 0.02 = 4.00, and 46 gives Value_4_42. Group 3 also holds
            // TerminationSettingsIEND.
            return (TypeTerminationSettingsVtrm)((byte)__GetValueUInt(3, VALUE__TERMINATION_SETTINGS_VTRM));
         }
         set
         {
            __SetValueUInt(3, VALUE__TERMINATION_SETTINGS_VTRM, (byte)(value));
         }
      }

      public TypeTerminationSettingsIend TerminationSettingsIEND
      {
         get
         {
            // IEND codes 0 to 3 map to Value_32_5, Value_52_5, Value_72_5 and Value_92_5, stepping
            // by 20; code 2 reads back as Value_72_5.
            return (TypeTerminationSettingsIend)((byte)__GetValueUInt(3, VALUE__TERMINATION_SETTINGS_IEND));
         }
         set
         {
            // Shares group 3 with VTRM, so a write here transfers the same transmit message that
            // carries VTRM's last written or default value.
            __SetValueUInt(3, VALUE__TERMINATION_SETTINGS_IEND, (byte)(value));
         }
      }

      public TypeChargingCurrentEoc ChargingCurrentC20EOC
      {
         get
         {
            // Group 4 carries four properties: C20EOC, C10EOC, ICHG and ITRKDEAD; each getter
            // re-reads the whole group and extracts only its own field. NotSet reads as 0 and Set
            // as 1.
            return (TypeChargingCurrentEoc)((byte)__GetValueUInt(4, VALUE__CHARGING_CURRENT_C20_EOC));
         }
         set
         {
            // With AutoFlush off, writes to several group 4 fields all set the single pending flag
            // for index 4, so one Flush transfer carries them together.
            __SetValueUInt(4, VALUE__CHARGING_CURRENT_C20_EOC, (byte)(value));
         }
      }

      public TypeChargingCurrentEoc ChargingCurrentC10EOC
      {
         get
         {
            // Reads group 4 again even if C20EOC was just read; the two flags are separate fields
            // of one message and each access costs its own transfer.
            return (TypeChargingCurrentEoc)((byte)__GetValueUInt(4, VALUE__CHARGING_CURRENT_C10_EOC));
         }
         set
         {
            __SetValueUInt(4, VALUE__CHARGING_CURRENT_C10_EOC, (byte)(value));
         }
      }

      public TypeChargingCurrentIchg ChargingCurrentICHG
      {
         get
         {
            // ICHG codes 0 to 7 map to Value_550 through Value_1250 in steps of 100; code 3 is
            // Value_850 since 550 + 3 × 100 = 850.
            return (TypeChargingCurrentIchg)((byte)__GetValueUInt(4, VALUE__CHARGING_CURRENT_ICHG));
         }
         set
         {
            __SetValueUInt(4, VALUE__CHARGING_CURRENT_ICHG, (byte)(value));
         }
      }

      public TypeChargingCurrentItrkDead ChargingCurrentITRKDEAD
      {
         get
         {
            // The enum names only codes 0, 1 and 2 (Value_5, Value_10, Value_20); if the field
            // holds any other code the cast still succeeds and yields an unnamed value.
            return (TypeChargingCurrentItrkDead)((byte)__GetValueUInt(4, VALUE__CHARGING_CURRENT_ITRK_DEAD));
         }
         set
         {
            // Writing an unnamed code such as (TypeChargingCurrentItrkDead)3 is not rejected here;
            // the byte goes into the field as is.
            __SetValueUInt(4, VALUE__CHARGING_CURRENT_ITRK_DEAD, (byte)(value));
         }
      }

      public TypeVoltageThresholdsVrch VoltageThresholdsVRCH
      {
         get
         {
            // Group 5 holds VRCH, VTRK_DEAD and VWEAK. VRCH codes 0 to 3 map to Value_80,
            // Value_140, Value_200 and Value_260, a step of 60 per code.
            return (TypeVoltageThresholdsVrch)((byte)__GetValueUInt(5, VALUE__VOLTAGE_THRESHOLDS_VRCH));
         }
         set
         {
            __SetValueUInt(5, VALUE__VOLTAGE_THRESHOLDS_VRCH, (byte)(value));
         }
      }

      public TypeVoltageThresholdsVtrkDead VoltageThresholdsVTRKDEAD
      {
         get
         {
            // Codes 0, 1 and 2 give Value_2_4, Value_2_5 and Value_2_6, but code 3 jumps to
            // Value_3_3, so the member names are not a linear function of the code.
            return (TypeVoltageThresholdsVtrkDead)((byte)__GetValueUInt(5, VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD));
         }
         set
         {
            // Any write to VRCH, VTRK_DEAD or VWEAK transfers group 5's transmit message with the
            // other two fields as last set or defaulted.
            __SetValueUInt(5, VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD, (byte)(value));
         }
      }

      public TypeVoltageThresholdsVweak VoltageThresholdsVWEAK
      {
         get
         {
            // Codes 0 to 7 map to Value_2_7 through Value_3_4 in steps of 0.1; code 5 is Value_3_2
            // because 2.7 + 5 × 0.1 = 3.2.
            return (TypeVoltageThresholdsVweak)((byte)__GetValueUInt(5, VALUE__VOLTAGE_THRESHOLDS_VWEAK));
         }
         set
         {
            __SetValueUInt(5, VALUE__VOLTAGE_THRESHOLDS_VWEAK, (byte)(value));
         }
      }

      public TypeTimerSettingsEnTend TimerSettingsENTEND
      {
         get
         {
            // Group 6 carries six fields: EN_TEND, EN_CHG_TIMER, CHG_TMR_PERIOD, EN_WD, WD_PERIOD
            // and the write-only RESET_WD; all share one transmit message and one pending flag.
            return (TypeTimerSettingsEnTend)((byte)__GetValueUInt(6, VALUE__TIMER_SETTINGS_EN_TEND));
         }
         set
         {
            // With AutoFlush on, each of the group 6 setters causes its own transfer; batching
            // them takes AutoFlush off, the writes, then one Flush.
            __SetValueUInt(6, VALUE__TIMER_SETTINGS_EN_TEND, (byte)(value));
         }
      }

      public TypeTimerSettingsEnChgTimer TimerSettingsENCHGTIMER
      {
         get
         {
            return (TypeTimerSettingsEnChgTimer)((byte)__GetValueUInt(6, VALUE__TIMER_SETTINGS_EN_CHG_TIMER));
         }
         set
         {
            __SetValueUInt(6, VALUE__TIMER_SETTINGS_EN_CHG_TIMER, (byte)(value));
         }
      }

      public TypeTimerSettingsChgTmrPeriod TimerSettingsCHGTMRPERIOD
      {
         get
         {
            // Code 0 is Trickle30SecFast300Minutes and code 1 is Trickle60SecFast600Minutes; no
            // other codes are named.
            return (TypeTimerSettingsChgTmrPeriod)((byte)__GetValueUInt(6, VALUE__TIMER_SETTINGS_CHG_TMR_PERIOD));
         }
         set
         {
            __SetValueUInt(6, VALUE__TIMER_SETTINGS_CHG_TMR_PERIOD, (byte)(value));
         }
      }

      public TypeTimerSettingsEnWd TimerSettingsENWD
      {
         get
         {
            return (TypeTimerSettingsEnWd)((byte)__GetValueUInt(6, VALUE__TIMER_SETTINGS_EN_WD));
         }
         set
         {
            __SetValueUInt(6, VALUE__TIMER_SETTINGS_EN_WD, (byte)(value));
         }
      }

      public TypeTimerSettingsWdPeriod TimerSettingsWDPERIOD
      {
         get
         {
            // Code 0 is Watchdog32SecSafety40Minutes and code 1 is Watchdog64SecSafety40Minutes.
            return (TypeTimerSettingsWdPeriod)((byte)__GetValueUInt(6, VALUE__TIMER_SETTINGS_WD_PERIOD));
         }
         set
         {
            __SetValueUInt(6, VALUE__TIMER_SETTINGS_WD_PERIOD, (byte)(value));
         }
      }

      /// <summary>
      /// Write-only: there is no getter, so the value last written is visible only in group 6's
      /// transmit message.
      /// </summary>
      public TypeTimerSettingsResetWd TimerSettingsRESETWD
      {
         set
         {
            // The written code stays in group 6's transmit message until this property is set
            // again, so later writes to any other group 6 field transfer a message still holding
            // it; setting WatchdogTimerNotChanged returns the field to 0.
            __SetValueUInt(6, VALUE__TIMER_SETTINGS_RESET_WD, (byte)(value));
         }
      }

      public TypeFunctionalSettings1EnJeita FunctionalSettings1ENJEITA
      {
         get
         {
            // Group 7 holds seven fields from EN_JEITA to EN_CHG, each with two named codes, 0 and
            // 1.
            return (TypeFunctionalSettings1EnJeita)((byte)__GetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA));
         }
         set
         {
            // Group 7 writes behave like group 6: one message and one pending flag serve all seven
            // fields.
            __SetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA, (byte)(value));
         }
      }

      public TypeFunctionalSettings1DisIpkSd FunctionalSettings1DISIPKSD
      {
         get
         {
            // Here code 0 is AutomaticShutdownEnabled and 1 is AutomaticShutdownDisabled, the
            // opposite polarity to the other group 7 switches, where 1 is the enabled or allowed
            // state.
            return (TypeFunctionalSettings1DisIpkSd)((byte)__GetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_DIS_IPK_SD));
         }
         set
         {
            __SetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_DIS_IPK_SD, (byte)(value));
         }
      }

      public TypeFunctionalSettings1EnBmon FunctionalSettings1ENBMON
      {
         get
         {
            return (TypeFunctionalSettings1EnBmon)((byte)__GetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_BMON));
         }
         set
         {
            __SetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_BMON, (byte)(value));
         }
      }

      public TypeFunctionalSettings1EnThr FunctionalSettings1ENTHR
      {
         get
         {
            return (TypeFunctionalSettings1EnThr)((byte)__GetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_THR));
         }
         set
         {
            __SetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_THR, (byte)(value));
         }
      }

      public TypeFunctionalSettings1EnEoc FunctionalSettings1ENEOC
      {
         get
         {
            return (TypeFunctionalSettings1EnEoc)((byte)__GetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_EOC));
         }
         set
         {
            __SetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_EOC, (byte)(value));
         }
      }

      public TypeFunctionalSettings1EnTrk FunctionalSettings1ENTRK
      {
         get
         {
            // Code 0 reads as TrickleChargerDisabledDCToDCConverterEnabled and code 1 as
            // TrickleChargerEnabledDCToDCConverterDisabled.
            return (TypeFunctionalSettings1EnTrk)((byte)__GetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_TRK));
         }
         set
         {
            __SetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_TRK, (byte)(value));
         }
      }

      public TypeFunctionalSettings1EnChg FunctionalSettings1ENCHG
      {
         get
         {
            return (TypeFunctionalSettings1EnChg)((byte)__GetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_CHG));
         }
         set
         {
            __SetValueUInt(7, VALUE__FUNCTIONAL_SETTINGS_1_EN_CHG, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENINDPEAKINT
      {
         get
         {
            // Group 8 holds eight enable fields, all typed as TypeInterruptEnable with 0 for
            // disabled and 1 for enabled; writing one transfers the message with the other seven
            // as last written or defaulted.
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_IND_PEAK_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_IND_PEAK_INT, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENTHERMLIMINT
      {
         get
         {
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_THERM_LIM_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_THERM_LIM_INT, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENWDINT
      {
         get
         {
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_WD_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_WD_INT, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENTSDINT
      {
         get
         {
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_TSD_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_TSD_INT, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENTHRINT
      {
         get
         {
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_THR_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_THR_INT, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENBATINT
      {
         get
         {
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_BAT_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_BAT_INT, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENCHGINT
      {
         get
         {
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_CHG_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_CHG_INT, (byte)(value));
         }
      }

      public TypeInterruptEnable InterruptEnableENVININT
      {
         get
         {
            return (TypeInterruptEnable)((byte)__GetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_VIN_INT));
         }
         set
         {
            __SetValueUInt(8, VALUE__INTERRUPT_ENABLE_EN_VIN_INT, (byte)(value));
         }
      }

      public TypeInterruptActive InterruptActiveINDPEAKINT
      {
         get
         {
            // Group 9 is read-only here: its eight fields share TypeInterruptActive, and each
            // getter re-reads the group, so two consecutive reads can differ if the device changes
            // between transfers.
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_IND_PEAK_INT));
         }
      }

      public TypeInterruptActive InterruptActiveTHERMLIMINT
      {
         get
         {
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_THERM_LIM_INT));
         }
      }

      public TypeInterruptActive InterruptActiveWDINT
      {
         get
         {
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_WD_INT));
         }
      }

      public TypeInterruptActive InterruptActiveTSDINT
      {
         get
         {
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_TSD_INT));
         }
      }

      public TypeInterruptActive InterruptActiveTHRINT
      {
         get
         {
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_THR_INT));
         }
      }

      public TypeInterruptActive InterruptActiveBATINT
      {
         get
         {
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_BAT_INT));
         }
      }

      public TypeInterruptActive InterruptActiveCHGINT
      {
         get
         {
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_CHG_INT));
         }
      }

      public TypeInterruptActive InterruptActiveVININT
      {
         get
         {
            return (TypeInterruptActive)((byte)__GetValueUInt(9, VALUE__INTERRUPT_ACTIVE_VIN_INT));
         }
      }

      public TypeChargerStatus1VinOv ChargerStatus1VINOV
      {
         get
         {
            // Group 10 holds six read-only status fields; no setter uses index 10, so its transmit
            // message and pending flag never change after __Init.
            return (TypeChargerStatus1VinOv)((byte)__GetValueUInt(10, VALUE__CHARGER_STATUS_1_VIN_OV));
         }
      }

      public TypeChargerStatus1VinOk ChargerStatus1VINOK
      {
         get
         {
            return (TypeChargerStatus1VinOk)((byte)__GetValueUInt(10, VALUE__CHARGER_STATUS_1_VIN_OK));
         }
      }

      public TypeChargerStatus1VinIlim ChargerStatus1VINILIM
      {
         get
         {
            return (TypeChargerStatus1VinIlim)((byte)__GetValueUInt(10, VALUE__CHARGER_STATUS_1_VIN_ILIM));
         }
      }

      public TypeChargerStatus1ThermLim ChargerStatus1THERMLIM
      {
         get
         {
            return (TypeChargerStatus1ThermLim)((byte)__GetValueUInt(10, VALUE__CHARGER_STATUS_1_THERM_LIM));
         }
      }

      public TypeChargerStatus1Chdone ChargerStatus1CHDONE
      {
         get
         {
            return (TypeChargerStatus1Chdone)((byte)__GetValueUInt(10, VALUE__CHARGER_STATUS_1_CHDONE));
         }
      }

      public TypeChargerStatus1ChargerStatus ChargerStatus1CHARGERSTATUS
      {
         get
         {
            // Codes 0 to 7 all have names, from Off at 0 through BatteryDetection at 7.
            return (TypeChargerStatus1ChargerStatus)((byte)__GetValueUInt(10, VALUE__CHARGER_STATUS_1_CHARGER_STATUS));
         }
      }

      public TypeChargerStatus2ThrStatus ChargerStatus2THRSTATUS
      {
         get
         {
            // Named codes are 0, 1, 2, 3, 4 and 7; codes 5 and 6 cast to unnamed values.
            return (TypeChargerStatus2ThrStatus)((byte)__GetValueUInt(11, VALUE__CHARGER_STATUS_2_THR_STATUS));
         }
      }

      public TypeChargerStatus2IpkStat ChargerStatus2IPKSTAT
      {
         get
         {
            return (TypeChargerStatus2IpkStat)((byte)__GetValueUInt(11, VALUE__CHARGER_STATUS_2_IPK_STAT));
         }
      }

      public TypeChargerStatus2BatteryStatus ChargerStatus2BATTERYSTATUS
      {
         get
         {
            // Named codes stop at 4 (VBATSNSVWEAK); any higher code is returned as an unnamed
            // value.
            return (TypeChargerStatus2BatteryStatus)((byte)__GetValueUInt(11, VALUE__CHARGER_STATUS_2_BATTERY_STATUS));
         }
      }

      public TypeFaultBatShr FaultBATSHR
      {
         get
         {
            // Group 12 is both readable and writable; getters ignore the transmit message, so
            // after a write with AutoFlush off a read returns what the device reports, not the
            // pending value.
            return (TypeFaultBatShr)((byte)__GetValueUInt(12, VALUE__FAULT_BAT_SHR));
         }
         set
         {
            // Writes to group 12 go through the same transmit-and-flag path as the configuration
            // groups.
            __SetValueUInt(12, VALUE__FAULT_BAT_SHR, (byte)(value));
         }
      }

      public TypeFaultIndPeakInt FaultINDPEAKINT
      {
         get
         {
            return (TypeFaultIndPeakInt)((byte)__GetValueUInt(12, VALUE__FAULT_IND_PEAK_INT));
         }
         set
         {
            __SetValueUInt(12, VALUE__FAULT_IND_PEAK_INT, (byte)(value));
         }
      }

      public TypeFaultOverTemp FaultTSD130C
      {
         get
         {
            // TSD130C and TSD140C share TypeFaultOverTemp, with 0 meaning NoOvertemperature and 1
            // Overtemperature.
            return (TypeFaultOverTemp)((byte)__GetValueUInt(12, VALUE__FAULT_TSD_130C));
         }
         set
         {
            __SetValueUInt(12, VALUE__FAULT_TSD_130C, (byte)(value));
         }
      }

      public TypeFaultOverTemp FaultTSD140C
      {
         get
         {
            return (TypeFaultOverTemp)((byte)__GetValueUInt(12, VALUE__FAULT_TSD_140C));
         }
         set
         {
            __SetValueUInt(12, VALUE__FAULT_TSD_140C, (byte)(value));
         }
      }

      public TypeBatteryShortTbatShr BatteryShortTBATSHR
      {
         get
         {
            // TBAT codes are not evenly spaced: 0 to 7 map to Value_1, 2, 4, 10, 30, 60, 120 and
            // 180; code 4 reads as Value_30.
            return (TypeBatteryShortTbatShr)((byte)__GetValueUInt(13, VALUE__BATTERY_SHORT_TBAT_SHR));
         }
         set
         {
            // Group 13 holds TBAT_SHR and VBAT_SHR; writing either transfers the message carrying
            // both as held in the transmit buffer.
            __SetValueUInt(13, VALUE__BATTERY_SHORT_TBAT_SHR, (byte)(value));
         }
      }

      public TypeBatteryShortVbatShr BatteryShortVBATSHR
      {
         get
         {
            // VBAT codes 0 to 7 map to Value_2_0 through Value_2_7, adding 0.1 per code.
            return (TypeBatteryShortVbatShr)((byte)__GetValueUInt(13, VALUE__BATTERY_SHORT_VBAT_SHR));
         }
         set
         {
            __SetValueUInt(13, VALUE__BATTERY_SHORT_VBAT_SHR, (byte)(value));
         }
      }

      //--- Private data ---//
      private DorlenexMap m_dorlenex_map;
      /// <summary>
      /// Performs every bus transfer and supplies the value groups; all getters, setters and Flush
      /// go through it.
      /// </summary>
      private DorlenexMaster m_dorlenex_master;
      /// <summary>
      /// Passed to every message constructor and to GetValueGroups, so all fourteen messages target
      /// this one address.
      /// </summary>
      private I2cAddress m_i2c_addr;
      /// <summary>
      /// One transmit message per group index 0 to 13; each starts from default data and is changed
      /// only by setters.
      /// </summary>
      private DorlenexMasterMessageTx[] m_msgs_tx;
      /// <summary>
      /// Typed as the base message class so a slot can hold either a receive message or, for a
      /// process call, the same object as the transmit slot; __Init passes false for every group,
      /// so each slot here holds a separate receive message.
      /// </summary>
      private DorlenexMasterMessage[] m_msgs_rx;
      /// <summary>
      /// When true, setters transfer immediately; when false, they only mark m_tx_flush_needed.
      /// </summary>
      private bool m_tx_auto_flush;
      /// <summary>
      /// Pending-write flag per group index; set by __TransferDataTx when auto flush is off and
      /// cleared by Flush after each transfer returns.
      /// </summary>
      private bool[] m_tx_flush_needed;
      /// <summary>
      /// String constants are field ids looked up in the value groups; byte constants are the
      /// numeric codes the enums below are built from.
      /// </summary>
      private const string VALUE__BATTERY_SHORT_TBAT_SHR = "value__battery_short_tbat_shr";
      private const string VALUE__BATTERY_SHORT_VBAT_SHR = "value__battery_short_vbat_shr";
      /// <summary>
      /// Declared in name order rather than numeric order; the codes themselves run 0 to 7.
      /// </summary>
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_1 = 0;
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_10 = 3;
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_120 = 6;
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_180 = 7;
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_2 = 1;
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_30 = 4;
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_4 = 2;
      private const byte VALUE__BATTERY_SHORT_TBAT_SHR_60 = 5;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_0 = 0;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_1 = 1;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_2 = 2;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_3 = 3;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_4 = 4;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_5 = 5;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_6 = 6;
      private const byte VALUE__BATTERY_SHORT_VBAT_SHR_2_7 = 7;
      private const string VALUE__CHARGER_STATUS_1_CHARGER_STATUS = "value__charger_status_1_charger_status";
      private const string VALUE__CHARGER_STATUS_1_CHDONE = "value__charger_status_1_chdone";
      private const byte VALUE__CHARGER_STATUS_1_CHDONE_END_OF_CHARGE_CYCLE_NOT_REACHED = 0;
      private const byte VALUE__CHARGER_STATUS_1_CHDONE_END_OF_CHARGE_CYCLE_REACHED = 1;
      private const string VALUE__CHARGER_STATUS_1_THERM_LIM = "value__charger_status_1_therm_lim";
      private const byte VALUE__CHARGER_STATUS_1_THERM_LIM_LIMITED_BY_TEMPERATURE = 1;
      private const byte VALUE__CHARGER_STATUS_1_THERM_LIM_NOT_LIMITED_BY_TEMPERATURE = 0;
      private const string VALUE__CHARGER_STATUS_1_VIN_ILIM = "value__charger_status_1_vin_ilim";
      private const byte VALUE__CHARGER_STATUS_1_VIN_ILIM_VINX_CURRENT_LIMITED = 1;
      private const byte VALUE__CHARGER_STATUS_1_VIN_ILIM_VINX_CURRENT_NOT_LIMITED = 0;
      private const string VALUE__CHARGER_STATUS_1_VIN_OK = "value__charger_status_1_vin_ok";
      private const byte VALUE__CHARGER_STATUS_1_VIN_OK_VINX_V_VINOK = 0;
      private const byte VALUE__CHARGER_STATUS_1_VIN_OK_VINX_V_VINOK_1 = 1;
      private const string VALUE__CHARGER_STATUS_1_VIN_OV = "value__charger_status_1_vin_ov";
      private const byte VALUE__CHARGER_STATUS_1_VIN_OV_VINX_V_VINOV = 0;
      private const byte VALUE__CHARGER_STATUS_1_VIN_OV_VINX_V_VINOV_1 = 1;
      private const string VALUE__CHARGER_STATUS_2_BATTERY_STATUS = "value__charger_status_2_battery_status";
      private const string VALUE__CHARGER_STATUS_2_IPK_STAT = "value__charger_status_2_ipk_stat";
      private const byte VALUE__CHARGER_STATUS_2_IPK_STAT_PEAK_CURRENT_NOT_REACHED = 0;
      private const byte VALUE__CHARGER_STATUS_2_IPK_STAT_PEAK_CURRENT_REACHED = 1;
      private const string VALUE__CHARGER_STATUS_2_THR_STATUS = "value__charger_status_2_thr_status";
      private const byte VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_COLD = 1;
      private const byte VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_COOL = 2;
      private const byte VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_HOT = 4;
      private const byte VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_WARM = 3;
      private const byte VALUE__CHARGER_STATUS_2_THR_STATUS_OFF = 0;
      /// <summary>
      /// THERMISTOR_OK is code 7, leaving 5 and 6 without a constant.
      /// </summary>
      private const byte VALUE__CHARGER_STATUS_2_THR_STATUS_THERMISTOR_OK = 7;
      private const string VALUE__CHARGING_CURRENT_C10_EOC = "value__charging_current_c10_eoc";
      private const string VALUE__CHARGING_CURRENT_C20_EOC = "value__charging_current_c20_eoc";
      private const string VALUE__CHARGING_CURRENT_ICHG = "value__charging_current_ichg";
      private const byte VALUE__CHARGING_CURRENT_ICHG_550 = 0;
      private const byte VALUE__CHARGING_CURRENT_ICHG_650 = 1;
      private const byte VALUE__CHARGING_CURRENT_ICHG_750 = 2;
      private const byte VALUE__CHARGING_CURRENT_ICHG_850 = 3;
      private const byte VALUE__CHARGING_CURRENT_ICHG_950 = 4;
      private const byte VALUE__CHARGING_CURRENT_ICHG_1050 = 5;
      private const byte VALUE__CHARGING_CURRENT_ICHG_1150 = 6;
      private const byte VALUE__CHARGING_CURRENT_ICHG_1250 = 7;
      private const string VALUE__CHARGING_CURRENT_ITRK_DEAD = "value__charging_current_itrk_dead";
      private const string VALUE__FAULT_BAT_SHR = "value__fault_bat_shr";
      private const byte VALUE__FAULT_BAT_SHR_BATTERY_NOT_SHORT = 0;
      private const byte VALUE__FAULT_BAT_SHR_BATTERY_SHORT = 1;
      private const string VALUE__FAULT_IND_PEAK_INT = "value__fault_ind_peak_int";
      private const byte VALUE__FAULT_IND_PEAK_INT_PEAK_CURRENT_LIMIT_NOT_OCCURRED = 0;
      private const byte VALUE__FAULT_IND_PEAK_INT_PEAK_CURRENT_LIMIT_OCCURRED = 1;
      private const string VALUE__FAULT_TSD_130C = "value__fault_tsd_130c";
      private const byte VALUE__FAULT_TSD_130C_NO_OVERTEMPERATURE = 0;
      private const byte VALUE__FAULT_TSD_130C_OVERTEMPERATURE = 1;
      private const string VALUE__FAULT_TSD_140C = "value__fault_tsd_140c";
      private const string VALUE__FUNCTIONAL_SETTINGS_1_DIS_IPK_SD = "value__functional_settings_1_dis_ipk_sd";
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_DIS_IPK_SD_AUTOMATIC_SHUTDOWN_DISABLED = 1;
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_DIS_IPK_SD_AUTOMATIC_SHUTDOWN_ENABLED = 0;
      private const string VALUE__FUNCTIONAL_SETTINGS_1_EN_BMON = "value__functional_settings_1_en_bmon";
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_BMON_BATTERY_MONITOR_V_VINX_V_VINOK_DISABLED = 0;
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_BMON_BATTERY_MONITOR_V_VINX_V_VINOK_ENABLED = 1;
      private const string VALUE__FUNCTIONAL_SETTINGS_1_EN_CHG = "value__functional_settings_1_en_chg";
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_CHG_DCTODC_CONVERTER_DISABLED = 0;
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_CHG_DCTODC_CONVERTER_ENABLED = 1;
      private const string VALUE__FUNCTIONAL_SETTINGS_1_EN_EOC = "value__functional_settings_1_en_eoc";
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_EOC_END_OF_CHARGE_NOT_ALLOWED = 0;
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_EOC_END_OF_CHARGE_ALLOWED = 1;
      private const string VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA = "value__functional_settings_1_en_jeita";
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA_JEITA_COMPLIANCE_DISABLED = 0;
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA_JEITA_COMPLIANCE_ENABLED = 1;
      private const string VALUE__FUNCTIONAL_SETTINGS_1_EN_THR = "value__functional_settings_1_en_thr";
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_THR_THR_CURRENT_SOURCE_V_VINX_V_VINOK_DISABLED = 0;
      private const byte VALUE__FUNCTIONAL_SETTINGS_1_EN_THR_THR_CURRENT_SOURCE_V_VINX_V_VINOK_ENABLED = 1;
      private const string VALUE__FUNCTIONAL_SETTINGS_1_EN_TRK = "value__functional_settings_1_en_trk";
      private const string VALUE__INTERRUPT_ACTIVE_BAT_INT = "value__interrupt_active_bat_int";
      private const string VALUE__INTERRUPT_ACTIVE_CHG_INT = "value__interrupt_active_chg_int";
      private const string VALUE__INTERRUPT_ACTIVE_IND_PEAK_INT = "value__interrupt_active_ind_peak_int";
      private const string VALUE__INTERRUPT_ACTIVE_THERM_LIM_INT = "value__interrupt_active_therm_lim_int";
      private const string VALUE__INTERRUPT_ACTIVE_THR_INT = "value__interrupt_active_thr_int";
      private const string VALUE__INTERRUPT_ACTIVE_TSD_INT = "value__interrupt_active_tsd_int";
      private const string VALUE__INTERRUPT_ACTIVE_VIN_INT = "value__interrupt_active_vin_int";
      private const string VALUE__INTERRUPT_ACTIVE_WD_INT = "value__interrupt_active_wd_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_BAT_INT = "value__interrupt_enable_en_bat_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_CHG_INT = "value__interrupt_enable_en_chg_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_IND_PEAK_INT = "value__interrupt_enable_en_ind_peak_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_THERM_LIM_INT = "value__interrupt_enable_en_therm_lim_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_THR_INT = "value__interrupt_enable_en_thr_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_TSD_INT = "value__interrupt_enable_en_tsd_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_VIN_INT = "value__interrupt_enable_en_vin_int";
      private const string VALUE__INTERRUPT_ENABLE_EN_WD_INT = "value__interrupt_enable_en_wd_int";
      private const string VALUE__MANUFACTURER_AND_MODEL_ID_MANUF = "value__manufacturer_and_model_id_manuf";
      private const string VALUE__MANUFACTURER_AND_MODEL_ID_MODEL = "value__manufacturer_and_model_id_model";
      private const string VALUE__SILICON_REVISION_REV = "value__silicon_revision_rev";
      private const string VALUE__TERMINATION_SETTINGS_IEND = "value__termination_settings_iend";
      private const byte VALUE__TERMINATION_SETTINGS_IEND_VALUE_32_5 = 0;
      private const byte VALUE__TERMINATION_SETTINGS_IEND_VALUE_52_5 = 1;
      private const byte VALUE__TERMINATION_SETTINGS_IEND_VALUE_72_5 = 2;
      private const byte VALUE__TERMINATION_SETTINGS_IEND_VALUE_92_5 = 3;
      private const string VALUE__TERMINATION_SETTINGS_VTRM = "value__termination_settings_vtrm";
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_50 = 0;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_52 = 1;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_54 = 2;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_56 = 3;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_58 = 4;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_60 = 5;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_62 = 6;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_64 = 7;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_66 = 8;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_68 = 9;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_70 = 10;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_72 = 11;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_74 = 12;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_76 = 13;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_78 = 14;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_80 = 15;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_82 = 16;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_84 = 17;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_86 = 18;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_88 = 19;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_90 = 20;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_92 = 21;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_94 = 22;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_96 = 23;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_98 = 24;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_00 = 25;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_02 = 26;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_04 = 27;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_06 = 28;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_08 = 29;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_10 = 30;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_12 = 31;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_14 = 32;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_16 = 33;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_18 = 34;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_20 = 35;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_22 = 36;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_24 = 37;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_26 = 38;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_28 = 39;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_30 = 40;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_32 = 41;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_34 = 42;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_36 = 43;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_38 = 44;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_40 = 45;
      private const byte VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_42 = 46;
      private const string VALUE__TIMER_SETTINGS_CHG_TMR_PERIOD = "value__timer_settings_chg_tmr_period";
      private const byte VALUE__TIMER_SETTINGS_CHG_TMR_PERIOD_TRICKLE_30_SEC_FAST_300_MINUTES = 0;
      private const byte VALUE__TIMER_SETTINGS_CHG_TMR_PERIOD_TRICKLE_60_SEC_FAST_600_MINUTES = 1;
      private const string VALUE__TIMER_SETTINGS_EN_CHG_TIMER = "value__timer_settings_en_chg_timer";
      private const byte VALUE__TIMER_SETTINGS_EN_CHG_TIMER_TRICKLE_FAST_CHARGE_TIMER_DISABLED = 0;
      private const byte VALUE__TIMER_SETTINGS_EN_CHG_TIMER_TRICKLE_FAST_CHARGE_TIMER_ENABLED = 1;
      private const string VALUE__TIMER_SETTINGS_EN_TEND = "value__timer_settings_en_tend";
      private const byte VALUE__TIMER_SETTINGS_EN_TEND_CHARGE_COMPLETED_TIMER_DISABLED = 0;
      private const byte VALUE__TIMER_SETTINGS_EN_TEND_CHARGE_COMPLETED_TIMER_ENABLED = 1;
      private const string VALUE__TIMER_SETTINGS_EN_WD = "value__timer_settings_en_wd";
      private const byte VALUE__TIMER_SETTINGS_EN_WD_WATCHDOG_DISABLED = 0;
      private const byte VALUE__TIMER_SETTINGS_EN_WD_WATCHDOG_ENABLED = 1;
      private const string VALUE__TIMER_SETTINGS_RESET_WD = "value__timer_settings_reset_wd";
      private const byte VALUE__TIMER_SETTINGS_RESET_WD_WATCHDOG_TIMER_NOT_CHANGED = 0;
      private const byte VALUE__TIMER_SETTINGS_RESET_WD_WATCHDOG_TIMER_RESET = 1;
      private const string VALUE__TIMER_SETTINGS_WD_PERIOD = "value__timer_settings_wd_period";
      private const byte VALUE__TIMER_SETTINGS_WD_PERIOD_WATCHDOG_32_SEC_SAFETY_40_MINUTES = 0;
      private const byte VALUE__TIMER_SETTINGS_WD_PERIOD_WATCHDOG_64_SEC_SAFETY_40_MINUTES = 1;
      private const string VALUE__VINX_PINS_SETTINGS_ILIM = "value__vinx_pins_settings_ilim";
      /// <summary>
      /// Declared in name order, so the values jump: 1000 to 1500 are codes 10 to 15 and sit before
      /// 150 at code 1.
      /// </summary>
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_100 = 0;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1000 = 10;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1100 = 11;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1200 = 12;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1300 = 13;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1400 = 14;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1500 = 15;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_150 = 1;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_200 = 2;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_300 = 3;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_400 = 4;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_500 = 5;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_600 = 6;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_700 = 7;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_800 = 8;
      private const byte VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_900 = 9;
      private const string VALUE__VINX_PINS_SETTINGS_RFU = "value__vinx_pins_settings_rfu";
      private const string VALUE__VOLTAGE_THRESHOLDS_VRCH = "value__voltage_thresholds_vrch";
      private const string VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD = "value__voltage_thresholds_vtrk_dead";
      private const byte VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_4 = 0;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_5 = 1;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_6 = 2;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_3_3 = 3;
      private const string VALUE__VOLTAGE_THRESHOLDS_VWEAK = "value__voltage_thresholds_vweak";
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_2_7 = 0;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_2_8 = 1;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_2_9 = 2;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_0 = 3;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_1 = 4;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_2 = 5;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_3 = 6;
      private const byte VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_4 = 7;

      //--- Type Constants ---//
      public enum TypeVpinxPinsSettingsIlim : byte
      {
         /// <summary>
         /// Each member's value is the raw field code, so casting between this enum and byte
         /// carries no conversion.
         /// </summary>
         Value_100 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_100,
         Value_150 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_150,
         Value_200 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_200,
         Value_300 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_300,
         Value_400 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_400,
         Value_500 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_500,
         Value_600 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_600,
         Value_700 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_700,
         Value_800 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_800,
         Value_900 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_900,
         Value_1000 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1000,
         Value_1100 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1100,
         Value_1200 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1200,
         Value_1300 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1300,
         Value_1400 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1400,
         Value_1500 = VALUE__VINX_PINS_SETTINGS_ILIM_VALUE_1500,
      }

      /// <summary>
      /// Forty-seven members, codes 0 to 46 without gaps.
      /// </summary>
      public enum TypeTerminationSettingsVtrm : byte
      {
         Value_3_50 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_50,
         Value_3_52 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_52,
         Value_3_54 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_54,
         Value_3_56 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_56,
         Value_3_58 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_58,
         Value_3_60 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_60,
         Value_3_62 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_62,
         Value_3_64 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_64,
         Value_3_66 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_66,
         Value_3_68 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_68,
         Value_3_70 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_70,
         Value_3_72 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_72,
         Value_3_74 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_74,
         Value_3_76 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_76,
         Value_3_78 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_78,
         Value_3_80 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_80,
         Value_3_82 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_82,
         Value_3_84 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_84,
         Value_3_86 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_86,
         Value_3_88 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_88,
         Value_3_90 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_90,
         Value_3_92 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_92,
         Value_3_94 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_94,
         Value_3_96 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_96,
         Value_3_98 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_3_98,
         Value_4_00 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_00,
         Value_4_02 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_02,
         Value_4_04 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_04,
         Value_4_06 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_06,
         Value_4_08 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_08,
         Value_4_10 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_10,
         Value_4_12 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_12,
         Value_4_14 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_14,
         Value_4_16 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_16,
         Value_4_18 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_18,
         Value_4_20 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_20,
         Value_4_22 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_22,
         Value_4_24 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_24,
         Value_4_26 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_26,
         Value_4_28 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_28,
         Value_4_30 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_30,
         Value_4_32 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_32,
         Value_4_34 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_34,
         Value_4_36 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_36,
         Value_4_38 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_38,
         Value_4_40 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_40,
         Value_4_42 = VALUE__TERMINATION_SETTINGS_VTRM_VALUE_4_42,
      }

      public enum TypeTerminationSettingsIend : byte
      {
         Value_32_5 = VALUE__TERMINATION_SETTINGS_IEND_VALUE_32_5,
         Value_52_5 = VALUE__TERMINATION_SETTINGS_IEND_VALUE_52_5,
         Value_72_5 = VALUE__TERMINATION_SETTINGS_IEND_VALUE_72_5,
         Value_92_5 = VALUE__TERMINATION_SETTINGS_IEND_VALUE_92_5,
      }

      /// <summary>
      /// Shared by the C20EOC and C10EOC properties; NotSet is 0 and Set is 1.
      /// </summary>
      public enum TypeChargingCurrentEoc : byte
      {
         NotSet = VALUE__CHARGER_STATUS_1_CHDONE_END_OF_CHARGE_CYCLE_NOT_REACHED,
         Set = VALUE__CHARGER_STATUS_1_CHDONE_END_OF_CHARGE_CYCLE_REACHED,
      }

      public enum TypeChargingCurrentIchg : byte
      {
         Value_550 = VALUE__CHARGING_CURRENT_ICHG_550,
         Value_650 = VALUE__CHARGING_CURRENT_ICHG_650,
         Value_750 = VALUE__CHARGING_CURRENT_ICHG_750,
         Value_850 = VALUE__CHARGING_CURRENT_ICHG_850,
         Value_950 = VALUE__CHARGING_CURRENT_ICHG_950,
         Value_1050 = VALUE__CHARGING_CURRENT_ICHG_1050,
         Value_1150 = VALUE__CHARGING_CURRENT_ICHG_1150,
         Value_1250 = VALUE__CHARGING_CURRENT_ICHG_1250,
      }

      /// <summary>
      /// Only three members, codes 0 to 2.
      /// </summary>
      public enum TypeChargingCurrentItrkDead : byte
      {
         Value_5 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_4,
         Value_10 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_5,
         Value_20 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_6,
      }

      /// <summary>
      /// Four members, codes 0 to 3, each 60 apart in name.
      /// </summary>
      public enum TypeVoltageThresholdsVrch : byte
      {
         Value_80 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_4,
         Value_140 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_5,
         Value_200 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_6,
         Value_260 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_3_3,
      }

      public enum TypeVoltageThresholdsVtrkDead : byte
      {
         Value_2_4 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_4,
         Value_2_5 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_5,
         Value_2_6 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_2_6,
         Value_3_3 = VALUE__VOLTAGE_THRESHOLDS_VTRK_DEAD_VALUE_3_3,
      }

      public enum TypeVoltageThresholdsVweak : byte
      {
         Value_2_7 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_2_7,
         Value_2_8 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_2_8,
         Value_2_9 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_2_9,
         Value_3_0 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_0,
         Value_3_1 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_1,
         Value_3_2 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_2,
         Value_3_3 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_3,
         Value_3_4 = VALUE__VOLTAGE_THRESHOLDS_VWEAK_VALUE_3_4,
      }

      public enum TypeTimerSettingsEnTend : byte
      {
         ChargeCompletedTimerDisabled = VALUE__TIMER_SETTINGS_EN_TEND_CHARGE_COMPLETED_TIMER_DISABLED,
         ChargeCompletedTimerEnabled = VALUE__TIMER_SETTINGS_EN_TEND_CHARGE_COMPLETED_TIMER_ENABLED,
      }

      public enum TypeTimerSettingsEnChgTimer : byte
      {
         TrickleFastChargeTimerDisabled = VALUE__TIMER_SETTINGS_EN_CHG_TIMER_TRICKLE_FAST_CHARGE_TIMER_DISABLED,
         TrickleFastChargeTimerEnabled = VALUE__TIMER_SETTINGS_EN_CHG_TIMER_TRICKLE_FAST_CHARGE_TIMER_ENABLED,
      }

      public enum TypeTimerSettingsChgTmrPeriod : byte
      {
         Trickle30SecFast300Minutes = VALUE__TIMER_SETTINGS_CHG_TMR_PERIOD_TRICKLE_30_SEC_FAST_300_MINUTES,
         Trickle60SecFast600Minutes = VALUE__TIMER_SETTINGS_CHG_TMR_PERIOD_TRICKLE_60_SEC_FAST_600_MINUTES,
      }

      public enum TypeTimerSettingsEnWd : byte
      {
         WatchdogDisabled = VALUE__TIMER_SETTINGS_EN_WD_WATCHDOG_DISABLED,
         WatchdogEnabled = VALUE__TIMER_SETTINGS_EN_WD_WATCHDOG_ENABLED,
      }

      public enum TypeTimerSettingsWdPeriod : byte
      {
         Watchdog32SecSafety40Minutes = VALUE__TIMER_SETTINGS_WD_PERIOD_WATCHDOG_32_SEC_SAFETY_40_MINUTES,
         Watchdog64SecSafety40Minutes = VALUE__TIMER_SETTINGS_WD_PERIOD_WATCHDOG_64_SEC_SAFETY_40_MINUTES,
      }

      /// <summary>
      /// Used only by the write-only TimerSettingsRESETWD property.
      /// </summary>
      public enum TypeTimerSettingsResetWd : byte
      {
         WatchdogTimerNotChanged = VALUE__TIMER_SETTINGS_RESET_WD_WATCHDOG_TIMER_NOT_CHANGED,
         WatchdogTimerReset = VALUE__TIMER_SETTINGS_RESET_WD_WATCHDOG_TIMER_RESET,
      }

      public enum TypeFunctionalSettings1EnJeita : byte
      {
         JEITAComplianceDisabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA_JEITA_COMPLIANCE_DISABLED,
         JEITAComplianceEnabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA_JEITA_COMPLIANCE_ENABLED,
      }

      public enum TypeFunctionalSettings1DisIpkSd : byte
      {
         AutomaticShutdownEnabled = VALUE__FUNCTIONAL_SETTINGS_1_DIS_IPK_SD_AUTOMATIC_SHUTDOWN_ENABLED,
         AutomaticShutdownDisabled = VALUE__FUNCTIONAL_SETTINGS_1_DIS_IPK_SD_AUTOMATIC_SHUTDOWN_DISABLED,
      }

      public enum TypeFunctionalSettings1EnBmon : byte
      {
         BatteryMonitorVVINxVVINOKDisabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_BMON_BATTERY_MONITOR_V_VINX_V_VINOK_DISABLED,
         BatteryMonitorVVINxVVINOKEnabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_BMON_BATTERY_MONITOR_V_VINX_V_VINOK_ENABLED,
      }

      public enum TypeFunctionalSettings1EnThr : byte
      {
         THRCurrentSourceVVINxVVINOKDisabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_THR_THR_CURRENT_SOURCE_V_VINX_V_VINOK_DISABLED,
         THRCurrentSourceVVINxVVINOKEnabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_THR_THR_CURRENT_SOURCE_V_VINX_V_VINOK_ENABLED,
      }

      public enum TypeFunctionalSettings1EnEoc : byte
      {
         EndOfChargeNotAllowed = VALUE__FUNCTIONAL_SETTINGS_1_EN_EOC_END_OF_CHARGE_NOT_ALLOWED,
         EndOfChargeAllowed = VALUE__FUNCTIONAL_SETTINGS_1_EN_EOC_END_OF_CHARGE_ALLOWED,
      }

      public enum TypeFunctionalSettings1EnTrk : byte
      {
         TrickleChargerDisabledDCToDCConverterEnabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA_JEITA_COMPLIANCE_DISABLED,
         TrickleChargerEnabledDCToDCConverterDisabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA_JEITA_COMPLIANCE_ENABLED,
      }

      public enum TypeFunctionalSettings1EnChg : byte
      {
         DCToDCConverterDisabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_CHG_DCTODC_CONVERTER_DISABLED,
         DCToDCConverterEnabled = VALUE__FUNCTIONAL_SETTINGS_1_EN_CHG_DCTODC_CONVERTER_ENABLED,
      }

      /// <summary>
      /// Shared by all eight group 8 properties; its values are the literals 0 and 1 rather than
      /// named constants.
      /// </summary>
      public enum TypeInterruptEnable : byte
      {
         InterruptDisabled = 0,
         InterruptEnabled = 1,
      }

      /// <summary>
      /// Shared by all eight group 9 properties, with 1 meaning the interrupt was triggered.
      /// </summary>
      public enum TypeInterruptActive : byte
      {
         InterruptNotTriggered = 0,
         InterruptTriggered = 1,
      }

      /// <summary>
      /// Codes 0 and 1; the __1 suffix marks the member for code 1.
      /// </summary>
      public enum TypeChargerStatus1VinOv : byte
      {
         VINxVVINOV = VALUE__CHARGER_STATUS_1_VIN_OK_VINX_V_VINOK,
         VINxVVINOV__1 = VALUE__CHARGER_STATUS_1_VIN_OK_VINX_V_VINOK_1,
      }

      public enum TypeChargerStatus1VinOk : byte
      {
         VINxVVINOK = VALUE__CHARGER_STATUS_1_VIN_OV_VINX_V_VINOV,
         VINxVVINOK__1 = VALUE__CHARGER_STATUS_1_VIN_OV_VINX_V_VINOV_1,
      }

      public enum TypeChargerStatus1VinIlim : byte
      {
         VINxCurrentNotLimited = VALUE__CHARGER_STATUS_1_VIN_ILIM_VINX_CURRENT_NOT_LIMITED,
         VINxCurrentLimited = VALUE__CHARGER_STATUS_1_VIN_ILIM_VINX_CURRENT_LIMITED,
      }

      public enum TypeChargerStatus1ThermLim : byte
      {
         NotLimitedByTemperature = VALUE__CHARGER_STATUS_1_THERM_LIM_NOT_LIMITED_BY_TEMPERATURE,
         LimitedByTemperature = VALUE__CHARGER_STATUS_1_THERM_LIM_LIMITED_BY_TEMPERATURE,
      }

      public enum TypeChargerStatus1Chdone : byte
      {
         EndOfChargeCycleNotReached = VALUE__CHARGER_STATUS_1_CHDONE_END_OF_CHARGE_CYCLE_NOT_REACHED,
         EndOfChargeCycleReached = VALUE__CHARGER_STATUS_1_CHDONE_END_OF_CHARGE_CYCLE_REACHED,
      }

      /// <summary>
      /// Off is 0 and members 1 to 7 are literal codes, so every 3-bit value has a name.
      /// </summary>
      public enum TypeChargerStatus1ChargerStatus : byte
      {
         Off = VALUE__CHARGER_STATUS_2_THR_STATUS_OFF,
         TrickleCharge = 1,
         FastChargeCCMode = 2,
         FastChargeCVMode = 3,
         ChargeComplete = 4,
         Suspend = 5,
         TrickleOrFastChargeTimerExpired = 6,
         BatteryDetection = 7,
      }

      public enum TypeChargerStatus2ThrStatus : byte
      {
         Off = VALUE__CHARGER_STATUS_2_THR_STATUS_OFF,
         BatteryCold = VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_COLD,
         BatteryCool = VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_COOL,
         BatteryWarm = VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_WARM,
         BatteryHot = VALUE__CHARGER_STATUS_2_THR_STATUS_BATTERY_HOT,
         ThermistorOK = VALUE__CHARGER_STATUS_2_THR_STATUS_THERMISTOR_OK,
      }

      public enum TypeChargerStatus2IpkStat : byte
      {
         PeakCurrentNotReached = VALUE__CHARGER_STATUS_2_IPK_STAT_PEAK_CURRENT_NOT_REACHED,
         PeakCurrentReached = VALUE__CHARGER_STATUS_2_IPK_STAT_PEAK_CURRENT_REACHED,
      }

      /// <summary>
      /// Codes 0 to 4 are literals; there is no constant block for this field.
      /// </summary>
      public enum TypeChargerStatus2BatteryStatus : byte
      {
         BatteryMonitorOff = 0,
         NoBattery = 1,
         VBATSNSVTRK = 2,
         VTRKVBATSNSVWEAK = 3,
         VBATSNSVWEAK = 4,
      }

      public enum TypeFaultBatShr : byte
      {
         BatteryNotShort = VALUE__FAULT_BAT_SHR_BATTERY_NOT_SHORT,
         BatteryShort = VALUE__FAULT_BAT_SHR_BATTERY_SHORT,
      }

      public enum TypeFaultIndPeakInt : byte
      {
         PeakCurrentLimitNotOccurred = VALUE__FAULT_IND_PEAK_INT_PEAK_CURRENT_LIMIT_NOT_OCCURRED,
         PeakCurrentLimitOccurred = VALUE__FAULT_IND_PEAK_INT_PEAK_CURRENT_LIMIT_OCCURRED,
      }

      /// <summary>
      /// Shared by FaultTSD130C and FaultTSD140C.
      /// </summary>
      public enum TypeFaultOverTemp : byte
      {
         NoOvertemperature = VALUE__FAULT_TSD_130C_NO_OVERTEMPERATURE,
         Overtemperature = VALUE__FAULT_TSD_130C_OVERTEMPERATURE,
      }

      /// <summary>
      /// Members are listed in code order 0 to 7, unlike the constants they use.
      /// </summary>
      public enum TypeBatteryShortTbatShr : byte
      {
         Value_1 = VALUE__BATTERY_SHORT_TBAT_SHR_1,
         Value_2 = VALUE__BATTERY_SHORT_TBAT_SHR_2,
         Value_4 = VALUE__BATTERY_SHORT_TBAT_SHR_4,
         Value_10 = VALUE__BATTERY_SHORT_TBAT_SHR_10,
         Value_30 = VALUE__BATTERY_SHORT_TBAT_SHR_30,
         Value_60 = VALUE__BATTERY_SHORT_TBAT_SHR_60,
         Value_120 = VALUE__BATTERY_SHORT_TBAT_SHR_120,
         Value_180 = VALUE__BATTERY_SHORT_TBAT_SHR_180,
      }

      public enum TypeBatteryShortVbatShr : byte
      {
         Value_2_0 = VALUE__BATTERY_SHORT_VBAT_SHR_2_0,
         Value_2_1 = VALUE__BATTERY_SHORT_VBAT_SHR_2_1,
         Value_2_2 = VALUE__BATTERY_SHORT_VBAT_SHR_2_2,
         Value_2_3 = VALUE__BATTERY_SHORT_VBAT_SHR_2_3,
         Value_2_4 = VALUE__BATTERY_SHORT_VBAT_SHR_2_4,
         Value_2_5 = VALUE__BATTERY_SHORT_VBAT_SHR_2_5,
         Value_2_6 = VALUE__BATTERY_SHORT_VBAT_SHR_2_6,
         Value_2_7 = VALUE__BATTERY_SHORT_VBAT_SHR_2_7,
      }

      //--- Private Functions ---//
      private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
      {
         // Resolves the group by id; a result of -1 means the loaded groups for this address have
         // no group with that id.
         int vg_idx = value_groups.FindIndexById(id);
         // Thrown during construction before any transfer, so a missing id stops the constructor
         // instead of leaving a null slot that a later getter or setter would hit.
         if (vg_idx == -1) throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
         // The transmit message is bound to the address and the found group; the same group object
         // backs the receive message below.
         m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
         // With process_call true the receive slot is the very same object, so a getter's transfer
         // and a setter's write would share one buffer.
         if (process_call == true)
         {
            m_msgs_rx[idx] = m_msgs_tx[idx];
         }
         else
         {
            // Otherwise reads use a distinct message object, so getter transfers act on a
            // different buffer from the one setters fill.
            m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
         }
      }

      /// <summary>
      /// Run once from the constructor; it allocates the three per-group arrays and fills every
      /// slot before any property can be used.
      /// </summary>
      private void __Init()
      {
         // Value groups are looked up for this address only, so the DORLENEX file must already be set
         // for it in the constructor.
         DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
         // All three arrays use length 14, matching group indices 0 to 13 below; Flush iterates
         // m_tx_flush_needed's length, so the sizes must stay equal.
         m_msgs_tx = new DorlenexMasterMessageTx[14];
         m_msgs_rx = new DorlenexMasterMessage[14];
         m_tx_flush_needed = new bool[14];
         // Each group is located by the id of one field it contains; properties then reach the
         // group's other fields by their own ids through the same index.
         __InitMsgs(value_groups, 0, VALUE__MANUFACTURER_AND_MODEL_ID_MANUF, false);
         __InitMsgs(value_groups, 1, VALUE__SILICON_REVISION_REV, false);
         __InitMsgs(value_groups, 2, VALUE__VINX_PINS_SETTINGS_RFU, false);
         __InitMsgs(value_groups, 3, VALUE__TERMINATION_SETTINGS_VTRM, false);
         __InitMsgs(value_groups, 4, VALUE__CHARGING_CURRENT_C20_EOC, false);
         __InitMsgs(value_groups, 5, VALUE__VOLTAGE_THRESHOLDS_VRCH, false);
         __InitMsgs(value_groups, 6, VALUE__TIMER_SETTINGS_EN_TEND, false);
         __InitMsgs(value_groups, 7, VALUE__FUNCTIONAL_SETTINGS_1_EN_JEITA, false);
         __InitMsgs(value_groups, 8, VALUE__INTERRUPT_ENABLE_EN_IND_PEAK_INT, false);
         __InitMsgs(value_groups, 9, VALUE__INTERRUPT_ACTIVE_IND_PEAK_INT, false);
         __InitMsgs(value_groups, 10, VALUE__CHARGER_STATUS_1_VIN_OV, false);
         __InitMsgs(value_groups, 11, VALUE__CHARGER_STATUS_2_THR_STATUS, false);
         __InitMsgs(value_groups, 12, VALUE__FAULT_BAT_SHR, false);
         __InitMsgs(value_groups, 13, VALUE__BATTERY_SHORT_TBAT_SHR, false);
         // Every transmit slot is non-null here because indices 0 to 13 were all assigned above;
         // default data gives each group a full starting value, so a setter's first write changes
         // only its own field.
         foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
         {
            msg_tx.SetDefaultData();
         }
      }

      /// <summary>
      /// Used by every setter right after the field is written into the transmit message.
      /// </summary>
      private void __TransferDataTx(int idx)
      {
         if (m_tx_auto_flush == true)
         {
            // The pending flag is not touched here; it is only set while auto flush is off, and
            // turning auto flush back on runs Flush first.
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
         }
         else
         {
            // Repeated writes to the same group set the same flag again, so the next Flush
            // performs only one transfer per group however many fields changed.
            m_tx_flush_needed[idx] = true;
         }
      }

      /// <summary>
      /// Read path for every getter: transfer first, then extract, so the value reflects the bus at
      /// call time and never any pending transmit data.
      /// </summary>
      private uint __GetValueUInt(int idx, string id)
      {
         m_dorlenex_master.TransferData(m_msgs_rx[idx]);
         // The caller narrows this uint to byte and usually casts it to the property's enum.
         return m_msgs_rx[idx].get_DataAsUInt(id);
      }

      private void __SetValueUInt(int idx, string id, uint value)
      {
         // Only the named field changes; other fields in the transmit message keep their default
         // or last written values.
         m_msgs_tx[idx].set_DataAsUInt(id, value);
         // The value is stored before the transfer decision, so with auto flush off the write is
         // kept in the buffer and only its sending is deferred.
         __TransferDataTx(idx);
      }

      //--- Public Functions ---//
      public void Flush()
      {
         // Walks groups in index order 0 to 13, so pending writes go out in group order, not in
         // the order the setters were called; for example setting a group 7 field and then a group
         // 3 field sends group 3 first.
         for (int i = 0; i < m_tx_flush_needed.Length; i++)
         {
            if (m_tx_flush_needed[i] == true)
            {
               m_dorlenex_master.TransferData(m_msgs_tx[i]);
               // The flag is cleared only after TransferData returns, so if it throws, this group
               // and all later pending groups stay flagged for the next Flush.
               m_tx_flush_needed[i] = false;
            }
         }
      }

      /// <summary>
      /// Switching modes changes only when setters transfer, never what they write into the
      /// transmit messages.
      /// </summary>
      public bool AutoFlush
      {
         get
         {
            return (m_tx_auto_flush);
         }
         set
         {
            // Setting false only stops immediate transfers; nothing already pending is sent or
            // dropped.
            m_tx_auto_flush = value;
            if (m_tx_auto_flush == true)
            {
               // Turning auto flush on sends every group written while it was off, so no pending
               // change is left once writes become immediate again; setting true when already true
               // still calls Flush, which does nothing if no flag is set.
               Flush();
            }
         }
      }
   }
}
