/*
 * Drives one device at a given I2C address through a DorlenexMaster and exposes each device field
 * as a typed property, backed by one of 25 message slots. The constructor points a DorlenexMap at
 * a description file for the address, builds the master and then runs __Init. __Init looks up each
 * field group by id and creates a transmit message and a receive message for it, filling slots 0
 * to 24 in index order. Getters transfer the slot's receive message and pull one field out.
 * Setters store one field in the slot's transmit message and then either send it at once or mark
 * the slot for Flush, depending on AutoFlush. The nested byte-backed enums name the raw codes that
 * the properties read and write.
 */
using System;
using brabevex.I2cApi.DotNet;


namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Holds per-device state only: the map and master built for this address, plus three arrays
    /// indexed alike, so slot n of m_msgs_tx, m_msgs_rx and m_tx_flush_needed all refer to the same
    /// field group. Each property picks its slot with a hard-coded index, and that index has to
    /// match the order in which __Init fills the arrays.
    /// </summary>
    public class Max77387
    {
        /// <summary>
        /// Used only in the constructor, where it gets the search directory and the file name for
        /// this address before it is handed to the master.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Makes every TransferData call in this class and supplies the value groups that __Init
        /// builds its messages from.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Set before __Init runs, because __InitMsgs addresses every message it creates to this
        /// value.
        /// </summary>
        I2cAddress m_i2c_addr;
        /// <summary>
        /// Transmit messages, one per slot. In this class their field data is changed only by
        /// SetDefaultData in __Init and by set_DataAsUInt in setters. Reads go through m_msgs_rx
        /// instead.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base DorlenexMasterMessage so that a slot can hold either a separate
        /// DorlenexMasterMessageRx or, when __InitMsgs gets process_call true, the same object as
        /// the transmit slot.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// Chooses the write path in __TransferDataTx: true sends on every set, false only marks
        /// the slot. The constructor sets it to true.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// Dirty flags for deferred writes. __TransferDataTx raises them while auto-flush is off,
        /// and Flush clears them one by one. A slot that is set many times still has just one flag,
        /// so repeated writes to one group collapse into a single later transfer.
        /// </summary>
        bool[] m_tx_flush_needed;
        /// <summary>
        /// The order matters here. The map needs its directory and the per-address file before the
        /// master is built from it, and m_i2c_addr and m_dorlenex_master must both be set before
        /// __Init asks for value groups. Neither the constructor nor __Init calls TransferData
        /// itself.
        /// </summary>
        public Max77387(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // A fresh map for each instance, so the directory and file setting below apply only to
            // this instance's master.
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the fixed description file name to this address. Every id that __Init looks up
            // must exist in that file's groups, or __InitMsgs throws and construction fails.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "max77387.dorlenex");
            // The master receives the map fully configured; this class does not touch the map
            // again after this line.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto-flush starts on, so every setter writes immediately until a caller sets
            // AutoFlush to false.
            m_tx_auto_flush = true;
            // Runs last because it depends on the master and the address set above.
            __Init();
        }

        /// <summary>
        /// Slot 0 holds a single field. The getter transfers that slot's receive message and
        /// narrows the uint result with a byte cast. In the default unchecked context that cast
        /// keeps the low 8 bits, so a raw 0x1FF would read back as 0xFF.
        /// </summary>
        public byte           CHIPID1DIETYPE { get { return (byte)__GetValueUInt(0, "value__chip_id1_die_type");        } }
        /// <summary>
        /// __Init found slot 1 through this dash field's id, and the revision property on the next
        /// line reads from the same message, so both values come from one group.
        /// </summary>
        public byte           CHIPID2DIEDASH { get { return (byte)__GetValueUInt(1, "value__chip_id2_die_dash");        } }
        /// <summary>
        /// Each read calls TransferData again, so reading dash and then revision makes two
        /// transfers of slot 1, not one.
        /// </summary>
        public byte            CHIPID2DIEREV { get { return  (byte)__GetValueUInt(1,  "value__chip_id2_die_rev");       } }
        /// <summary>
        /// Slot 2 backs eight read-only flag properties; __Init finds it through the led1 id. Each
        /// getter casts the raw uint straight to its enum, so a code with no named member still
        /// comes back, as a numeric enum value.
        /// </summary>
        public TypeStatus1Led1Short   STATUS1LED1SHORT { get { return  (TypeStatus1Led1Short)   __GetValueUInt(2, "value__status1_led1_short");      } }
        public TypeStatus1Led2Short   STATUS1LED2SHORT { get { return  (TypeStatus1Led2Short)   __GetValueUInt(2, "value__status1_led2_short");      } }
        /// <summary>
        /// Like the other status getters, this one transfers the whole slot-2 group just to pull
        /// out one field. Polling all eight flags therefore makes eight transfers, and two flags
        /// read in turn can come from different transfers.
        /// </summary>
        public TypeStatus1RegInPower   STATUS1REGINUVLO { get { return  (TypeStatus1RegInPower)   __GetValueUInt(2, "value__status1_reg_in_uvlo");      } }
        public TypeStatus1InPowerAndTemp   STATUS1INUVLOTHERM { get { return  (TypeStatus1InPowerAndTemp)   __GetValueUInt(2, "value__status1_in_uvlo_therm");      } }
        public TypeStatus1NtcResistor   STATUS1NTCTHERM { get { return  (TypeStatus1NtcResistor)   __GetValueUInt(2, "value__status1_ntc_therm");      } }
        public TypeStatus1NtcShort    STATUS1NTCSHORT { get { return  (TypeStatus1NtcShort)    __GetValueUInt(2, "value__status1_ntc_short");      } }
        public TypeStatus1OvervoltageAnalog     STATUS1OVPA { get { return  (TypeStatus1OvervoltageAnalog)     __GetValueUInt(2, "value__status1_ovp_a");      } }
        public TypeStatus1OvervoltageDigital     STATUS1OVPD { get { return  (TypeStatus1OvervoltageDigital)     __GetValueUInt(2, "value__status1_ovp_d");      } }
        /// <summary>
        /// Slot 3 is the second read-only group of eight flags; __Init looks it up through the
        /// maxflash id.
        /// </summary>
        public TypeStatus2MaxFlash   STATUS2MAXFLASH { get { return  (TypeStatus2MaxFlash)   __GetValueUInt(3, "value__status2_maxflash");      } }
        public TypeStatus2TorchFlashEvent    STATUS2DONE { get { return  (TypeStatus2TorchFlashEvent)    __GetValueUInt(3, "value__status2_done");      } }
        public TypeStatus2Tx1Mask    STATUS2TX1MASK { get { return  (TypeStatus2Tx1Mask)    __GetValueUInt(3, "value__status2_tx1_mask");      } }
        public TypeStatus2Tx2Mask    STATUS2TX2MASK { get { return  (TypeStatus2Tx2Mask)    __GetValueUInt(3, "value__status2_tx2_mask");      } }
        public TypeStatus2FlashTimer   STATUS2FLASHTMR { get { return  (TypeStatus2FlashTimer)   __GetValueUInt(3, "value__status2_flash_tmr");      } }
        public TypeStatus2TorchTimer    STATUS2TORCHTMR { get { return  (TypeStatus2TorchTimer)    __GetValueUInt(3, "value__status2_torch_tmr");      } }
        public TypeStatus2InductorCurrentLimit     STATUS2ILIM { get { return  (TypeStatus2InductorCurrentLimit)     __GetValueUInt(3, "value__status2_ilim");      } }
        /// <summary>
        /// Last of the slot 3 getters. None of the properties for slots 0 to 3 has a setter, so no
        /// setter here ever stages or sends those slots.
        /// </summary>
        public TypeStatus2Reset     STATUS2NRESET { get { return  (TypeStatus2Reset)     __GetValueUInt(3, "value__status2_nreset");      } }
        /// <summary>
        /// From here on most properties have setters. A setter casts the enum to byte, which widens
        /// to uint for __SetValueUInt. That call stores the field in slot 4's transmit message and
        /// then sends or stages the slot. Getter and setter share the same index and id, but the
        /// getter reads through m_msgs_rx, so right after a staged set the getter does not show the
        /// staged value.
        /// </summary>
        public TypeIflash1Enable     IFLASH1FLASH1EN { get { return  (TypeIflash1Enable)     __GetValueUInt(4, "value__iflash1_flash1_en");   } set { __SetValueUInt(4, "value__iflash1_flash1_en", (byte)value); } }
        /// <summary>
        /// Shares slot 4 with the enable field above. With auto-flush on, setting enable and then
        /// current makes two transfers of the same transmit message. The first of them carries
        /// whatever current value that message held before.
        /// </summary>
        public TypeIflash1FlashCurrent      IFLASH1FLASH1 { get { return  (TypeIflash1FlashCurrent)      __GetValueUInt(4,  "value__iflash1_flash1");   } set { __SetValueUInt(4,  "value__iflash1_flash1", (byte)value); } }
        /// <summary>
        /// Slot 5 pairs the second enable and current fields, the same way slot 4 does for the
        /// first.
        /// </summary>
        public TypeIflash2Enable     IFLASH2FLASH2EN { get { return  (TypeIflash2Enable)     __GetValueUInt(5, "value__iflash2_flash2_en");   } set { __SetValueUInt(5, "value__iflash2_flash2_en", (byte)value); } }
        public TypeIflash2FlashCurrent      IFLASH2FLASH2 { get { return  (TypeIflash2FlashCurrent)      __GetValueUInt(5,  "value__iflash2_flash2");   } set { __SetValueUInt(5,  "value__iflash2_flash2", (byte)value); } }
        /// <summary>
        /// Slot 6 groups three torch fields: enable, current and dimming. Any setter here transfers
        /// the slot-6 transmit message, so the other two fields go out with whatever that message
        /// holds. That is the defaults from __Init or earlier sets, not values read through the
        /// getters.
        /// </summary>
        public TypeItorch1Enable     ITORCH1TORCH1EN { get { return  (TypeItorch1Enable)     __GetValueUInt(6, "value__itorch1_torch1_en");   } set { __SetValueUInt(6, "value__itorch1_torch1_en", (byte)value); } }
        public TypeItorch1TorchCurrent      ITORCH1TORCH1 { get { return  (TypeItorch1TorchCurrent)      __GetValueUInt(6,  "value__itorch1_torch1");   } set { __SetValueUInt(6,  "value__itorch1_torch1", (byte)value); } }
        public TypeItorch1Dimming     ITORCH1TORCH1DIM { get { return  (TypeItorch1Dimming)     __GetValueUInt(6, "value__itorch1_torch1_dim");   } set { __SetValueUInt(6, "value__itorch1_torch1_dim", (byte)value); } }
        /// <summary>
        /// Slot 7 mirrors slot 6 for the second output's three torch fields.
        /// </summary>
        public TypeItorch2Enable     ITORCH2TORCH2EN { get { return  (TypeItorch2Enable)     __GetValueUInt(7, "value__itorch2_torch2_en");   } set { __SetValueUInt(7, "value__itorch2_torch2_en", (byte)value); } }
        public TypeItorch2TorchCurrent      ITORCH2TORCH2 { get { return  (TypeItorch2TorchCurrent)      __GetValueUInt(7,  "value__itorch2_torch2");   } set { __SetValueUInt(7,  "value__itorch2_torch2", (byte)value); } }
        public TypeItorch2Dimming     ITORCH2TORCH2DIM { get { return  (TypeItorch2Dimming)     __GetValueUInt(7, "value__itorch2_torch2_dim");   } set { __SetValueUInt(7, "value__itorch2_torch2_dim", (byte)value); } }
        /// <summary>
        /// Slot 8 holds four mode-select fields. To change several of them with one transfer, set
        /// AutoFlush to false, set the fields, then call Flush or set AutoFlush back to true. Slot
        /// 8 is then sent once, carrying all four values.
        /// </summary>
        public TypeModeSelTorchEnPulldown      MODESELTORCHENPD { get { return  (TypeModeSelTorchEnPulldown)      __GetValueUInt(8,  "value__mode_sel_torch_en_pd");   } set { __SetValueUInt(8,  "value__mode_sel_torch_en_pd", (byte)value); } }
        public TypeModeSelFlashStbPulldown    MODESELFLASHSTBPD { get { return  (TypeModeSelFlashStbPulldown)    __GetValueUInt(8, "value__mode_sel_flash_stb_pd");   } set { __SetValueUInt(8, "value__mode_sel_flash_stb_pd", (byte)value); } }
        /// <summary>
        /// The torch and flash mode enums name codes 0 to 5 only. A setter still passes on any byte
        /// cast to the enum type, because nothing here checks that the value is a named member.
        /// </summary>
        public TypeModeSelTorchMode     MODESELTORCHMODE { get { return  (TypeModeSelTorchMode)     __GetValueUInt(8, "value__mode_sel_torch_mode");   } set { __SetValueUInt(8, "value__mode_sel_torch_mode", (byte)value); } }
        public TypeModeSelFlashMode     MODESELFLASHMODE { get { return  (TypeModeSelFlashMode)     __GetValueUInt(8, "value__mode_sel_flash_mode");   } set { __SetValueUInt(8, "value__mode_sel_flash_mode", (byte)value); } }
        /// <summary>
        /// Slot 9 holds the first mask's enable, pull-down and current fields; slot 10 below
        /// repeats the same layout for the second mask.
        /// </summary>
        public TypeTx1MaskEnable     TX1MASKTX1MASKEN { get { return  (TypeTx1MaskEnable)     __GetValueUInt(9, "value__tx1_mask_tx1_mask_en");   } set { __SetValueUInt(9, "value__tx1_mask_tx1_mask_en", (byte)value); } }
        public TypeTx1MaskPullDownResistor     TX1MASKTX1MASKPD { get { return  (TypeTx1MaskPullDownResistor)     __GetValueUInt(9, "value__tx1_mask_tx1_mask_pd");   } set { __SetValueUInt(9, "value__tx1_mask_tx1_mask_pd", (byte)value); } }
        /// <summary>
        /// Its enum has 64 members, codes 0 to 63, the same member list as the flash current enums
        /// but as a separate type.
        /// </summary>
        public TypeTx1MaskFlashCurrent      TX1MASKFLASHTX1MASK { get { return  (TypeTx1MaskFlashCurrent)      __GetValueUInt(9,  "value__tx1_mask_flash_tx1_mask");   } set { __SetValueUInt(9,  "value__tx1_mask_flash_tx1_mask", (byte)value); } }
        public TypeTx2MaskEnable     TX2MASKTX2MASKEN { get { return  (TypeTx2MaskEnable)     __GetValueUInt(10, "value__tx2_mask_tx2_mask_en");   } set { __SetValueUInt(10, "value__tx2_mask_tx2_mask_en", (byte)value); } }
        public TypeTx2MaskPullDownResistor     TX2MASKTX2MASKPD { get { return  (TypeTx2MaskPullDownResistor)     __GetValueUInt(10, "value__tx2_mask_tx2_mask_pd");   } set { __SetValueUInt(10, "value__tx2_mask_tx2_mask_pd", (byte)value); } }
        public TypeTx2MaskFlashCurrent      TX2MASKFLASHTX2MASK { get { return  (TypeTx2MaskFlashCurrent)      __GetValueUInt(10,  "value__tx2_mask_flash_tx2_mask");   } set { __SetValueUInt(10,  "value__tx2_mask_flash_tx2_mask", (byte)value); } }
        /// <summary>
        /// Slot 11 holds the flash ramp-up and ramp-down codes, and slot 12 below holds the torch
        /// pair. Within one slot, setting both up and down with auto-flush on makes two transfers.
        /// </summary>
        public TypeFlashRampSelRampUp     FLASHRAMPSELFLASHRU { get { return  (TypeFlashRampSelRampUp)     __GetValueUInt(11, "value__flash_ramp_sel_flash_ru");   } set { __SetValueUInt(11, "value__flash_ramp_sel_flash_ru", (byte)value); } }
        public TypeFlashRampSelRampDown     FLASHRAMPSELFLASHRD { get { return  (TypeFlashRampSelRampDown)     __GetValueUInt(11, "value__flash_ramp_sel_flash_rd");   } set { __SetValueUInt(11, "value__flash_ramp_sel_flash_rd", (byte)value); } }
        public TypeTorchRampSelRampUp     TORCHRAMPSELTORCHRU { get { return  (TypeTorchRampSelRampUp)     __GetValueUInt(12, "value__torch_ramp_sel_torch_ru");   } set { __SetValueUInt(12, "value__torch_ramp_sel_torch_ru", (byte)value); } }
        public TypeTorchRampSelRampDown     TORCHRAMPSELTORCHRD { get { return  (TypeTorchRampSelRampDown)     __GetValueUInt(12, "value__torch_ramp_sel_torch_rd");   } set { __SetValueUInt(12, "value__torch_ramp_sel_torch_rd", (byte)value); } }
        /// <summary>
        /// Slot 13 pairs a timer mode with a timer code from a 128-member enum, codes 0 to 127.
        /// </summary>
        public TypeFlashTmrCntlTimerMode     FLASHTMRCNTLFLASHTMRCNTL { get { return  (TypeFlashTmrCntlTimerMode)     __GetValueUInt(13, "value__flash_tmr_cntl_flash_tmr_cntl");   } set { __SetValueUInt(13, "value__flash_tmr_cntl_flash_tmr_cntl", (byte)value); } }
        public TypeFlashTmrCntlFlashTimer     FLASHTMRCNTLFLASHTMR { get { return  (TypeFlashTmrCntlFlashTimer)     __GetValueUInt(13, "value__flash_tmr_cntl_flash_tmr");   } set { __SetValueUInt(13, "value__flash_tmr_cntl_flash_tmr", (byte)value); } }
        /// <summary>
        /// Slot 14 is the torch counterpart; its timer enum has 32 members, codes 0 to 31.
        /// </summary>
        public TypeTorchTmrCntlTimerMode     TORCHTMRCNTLTORCHTMRCNTL { get { return  (TypeTorchTmrCntlTimerMode)     __GetValueUInt(14, "value__torch_tmr_cntl_torch_tmr_cntl");   } set { __SetValueUInt(14, "value__torch_tmr_cntl_torch_tmr_cntl", (byte)value); } }
        public TypeTorchTmrCntlTorchTimer     TORCHTMRCNTLTORCHTMR { get { return  (TypeTorchTmrCntlTorchTimer)     __GetValueUInt(14, "value__torch_tmr_cntl_torch_tmr");   } set { __SetValueUInt(14, "value__torch_tmr_cntl_torch_tmr", (byte)value); } }
        /// <summary>
        /// Slot 15 holds hysteresis and threshold. The hysteresis enum names only codes 0, 1, 2, 6
        /// and 7, so a raw 3, 4 or 5 comes back as an enum value with no name, and ToString on it
        /// gives the number.
        /// </summary>
        public TypeMaxflash1Hysteresis     MAXFLASH1MAXFLASHHYS { get { return  (TypeMaxflash1Hysteresis)     __GetValueUInt(15, "value__maxflash1_maxflash_hys");   } set { __SetValueUInt(15, "value__maxflash1_maxflash_hys", (byte)value); } }
        public TypeMaxflash1Threshold     MAXFLASH1MAXFLASHTH { get { return  (TypeMaxflash1Threshold)     __GetValueUInt(15, "value__maxflash1_maxflash_th");   } set { __SetValueUInt(15, "value__maxflash1_maxflash_th", (byte)value); } }
        /// <summary>
        /// Slot 16 holds the rising and falling timer codes, each from 0 to 15.
        /// </summary>
        public TypeMaxflash2TimerRisingInputVoltage     MAXFLASH2LBTMRR { get { return  (TypeMaxflash2TimerRisingInputVoltage)     __GetValueUInt(16, "value__maxflash2_lb_tmr_r");   } set { __SetValueUInt(16, "value__maxflash2_lb_tmr_r", (byte)value); } }
        public TypeMaxflash2TimerFallingInputVoltage     MAXFLASH2LBTMRF { get { return  (TypeMaxflash2TimerFallingInputVoltage)     __GetValueUInt(16, "value__maxflash2_lb_tmr_f");   } set { __SetValueUInt(16, "value__maxflash2_lb_tmr_f", (byte)value); } }
        /// <summary>
        /// Slots 17 and 18 are read-only and return the raw field as a plain byte with no enum,
        /// narrowed the same way as the chip id reads.
        /// </summary>
        public byte     MAXFLASH3MAXFLASH1IMIN { get { return (byte)__GetValueUInt(17, "value__maxflash3_max_flash1_imin");        } }
        public byte     MAXFLASH4MAXFLASH2IMIN { get { return (byte)__GetValueUInt(18, "value__maxflash4_max_flash2_imin");        } }
        /// <summary>
        /// Slot 19 holds the on/off control and the flash and torch threshold codes, each threshold
        /// from 0 to 7. Setting all three with auto-flush on sends slot 19 three times.
        /// </summary>
        public TypeNtcOnOffControl     NTCNTCEN { get { return  (TypeNtcOnOffControl)     __GetValueUInt(19, "value__ntc_ntc_en");   } set { __SetValueUInt(19, "value__ntc_ntc_en", (byte)value); } }
        public TypeNtcThresholdFlashMode     NTCNTCTHFLASH { get { return  (TypeNtcThresholdFlashMode)     __GetValueUInt(19, "value__ntc_ntc_th_flash");   } set { __SetValueUInt(19, "value__ntc_ntc_th_flash", (byte)value); } }
        public TypeNtcThresholdTorchMode     NTCNTCTHTORCH { get { return  (TypeNtcThresholdTorchMode)     __GetValueUInt(19, "value__ntc_ntc_th_torch");   } set { __SetValueUInt(19, "value__ntc_ntc_th_torch", (byte)value); } }
        /// <summary>
        /// Slot 20 holds three converter fields, each with codes 0 to 3.
        /// </summary>
        public TypeDcdcCntl1OvervoltageThreshold     DCDCCNTL1OVPTH { get { return  (TypeDcdcCntl1OvervoltageThreshold)     __GetValueUInt(20, "value__dcdc_cntl1_ovp_th");   } set { __SetValueUInt(20, "value__dcdc_cntl1_ovp_th", (byte)value); } }
        public TypeDcdcCntl1PwmFrequency     DCDCCNTL1FREQPWM { get { return  (TypeDcdcCntl1PwmFrequency)     __GetValueUInt(20, "value__dcdc_cntl1_freq_pwm");   } set { __SetValueUInt(20, "value__dcdc_cntl1_freq_pwm", (byte)value); } }
        public TypeDcdcCntl1Mode     DCDCCNTL1DCDCMODE { get { return  (TypeDcdcCntl1Mode)     __GetValueUInt(20, "value__dcdc_cntl1_dcdc_mode");   } set { __SetValueUInt(20, "value__dcdc_cntl1_dcdc_mode", (byte)value); } }
        /// <summary>
        /// Slot 21 holds adaptive regulation, gain and operation mode; operation mode has eight
        /// codes, 0 to 7.
        /// </summary>
        public TypeDcdcCntl2AdaptiveRegulation     DCDCCNTL2DCDCADPTREG { get { return  (TypeDcdcCntl2AdaptiveRegulation)     __GetValueUInt(21, "value__dcdc_cntl2_dcdc_adpt_reg");   } set { __SetValueUInt(21, "value__dcdc_cntl2_dcdc_adpt_reg", (byte)value); } }
        public TypeDcdcCntl2Gain     DCDCCNTL2DCDCGAIN { get { return  (TypeDcdcCntl2Gain)     __GetValueUInt(21, "value__dcdc_cntl2_dcdc_gain");   } set { __SetValueUInt(21, "value__dcdc_cntl2_dcdc_gain", (byte)value); } }
        public TypeDcdcCntl2OperationMode      DCDCCNTL2DCDCOPERATION { get { return  (TypeDcdcCntl2OperationMode)      __GetValueUInt(21,  "value__dcdc_cntl2_dcdc_operation");   } set { __SetValueUInt(21,  "value__dcdc_cntl2_dcdc_operation", (byte)value); } }
        /// <summary>
        /// Slot 22 holds the current limit, codes 0 to 3, and the soft-start threshold, codes 0 to
        /// 63.
        /// </summary>
        public TypeDcdcLimCurrentLimit     DCDCLIMDCDCLIM { get { return  (TypeDcdcLimCurrentLimit)     __GetValueUInt(22, "value__dcdc_lim_dcdc_lim");   } set { __SetValueUInt(22, "value__dcdc_lim_dcdc_lim", (byte)value); } }
        public TypeDcdcLimSoftStartThreshold     DCDCLIMDCDCSS { get { return  (TypeDcdcLimSoftStartThreshold)     __GetValueUInt(22, "value__dcdc_lim_dcdc_ss");   } set { __SetValueUInt(22, "value__dcdc_lim_dcdc_ss", (byte)value); } }
        /// <summary>
        /// Slots 23 and 24 are read-only. Their enums name all 256 codes from 0 to 255, so every
        /// value the cast can produce has a member.
        /// </summary>
        public TypeDcdcOutOutputVoltage     DCDCOUTDCDCOUT { get { return  (TypeDcdcOutOutputVoltage)     __GetValueUInt(23, "value__dcdc_out_dcdc_out");  } }
        public TypeDcdcOutMaxOutputVoltage     DCDCOUTMAXDCDCOUTMAX { get { return  (TypeDcdcOutMaxOutputVoltage)     __GetValueUInt(24, "value__dcdc_out_max_dcdc_out_max");  } }
        /// <summary>
        /// Builds the message pair for one slot. It finds the value group that contains the given
        /// id and creates a transmit message for that group at this address. For the receive slot
        /// it either creates a separate receive message or, with process_call true, reuses the
        /// transmit object so that one message serves both reads and writes. Every call in __Init
        /// passes false, so each slot gets two distinct objects.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById returns -1 when no group has the id; any other result indexes
            // value_groups.
            var value_group_idx = value_groups.FindIndexById(id);
            // A missing id stops construction with a plain Exception. The throw escapes the
            // constructor, so the partly filled object never reaches the caller.
            if (value_group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The group is fetched by the same index here and for the receive message, so both
            // messages describe the same group.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            if (!process_call)
            {
                // A separate receive object keeps read results apart from the field values staged
                // in the transmit message.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                // With process_call true, a getter would transfer the very object that setters
                // write into, so reads and writes would share one message's data.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Must run after m_dorlenex_master and m_i2c_addr are set, because it asks the master for this
        /// address's value groups.
        /// </summary>
        void __Init()
        {
            // Fetches this address's groups once; all 25 lookups below search this same
            // collection.
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays have length 25, matching the 25 __InitMsgs calls for indices 0 to
            // 24. A property index outside that range would throw IndexOutOfRangeException when
            // the property is used.
            m_msgs_tx = new DorlenexMasterMessageTx[25];
            m_msgs_rx = new DorlenexMasterMessage[25];
            // Every flag starts false, so a Flush right after construction transfers nothing.
            m_tx_flush_needed = new bool[25];
            // Each call passes the id of one field in a group, and the properties reach the
            // group's other fields through the same index. For example, slot 1 is found by the
            // dash id and also serves the revision property.
            __InitMsgs(value_groups, 0, "value__chip_id1_die_type", false);
            __InitMsgs(value_groups, 1, "value__chip_id2_die_dash", false);
            __InitMsgs(value_groups, 2, "value__status1_led1_short", false);
            __InitMsgs(value_groups, 3, "value__status2_maxflash", false);
            __InitMsgs(value_groups, 4, "value__iflash1_flash1_en", false);
            __InitMsgs(value_groups, 5, "value__iflash2_flash2_en", false);
            __InitMsgs(value_groups, 6, "value__itorch1_torch1_en", false);
            __InitMsgs(value_groups, 7, "value__itorch2_torch2_en", false);
            __InitMsgs(value_groups, 8, "value__mode_sel_torch_en_pd", false);
            __InitMsgs(value_groups, 9, "value__tx1_mask_tx1_mask_en", false);
            __InitMsgs(value_groups, 10, "value__tx2_mask_tx2_mask_en", false);
            __InitMsgs(value_groups, 11, "value__flash_ramp_sel_flash_ru", false);
            __InitMsgs(value_groups, 12, "value__torch_ramp_sel_torch_ru", false);
            __InitMsgs(value_groups, 13, "value__flash_tmr_cntl_flash_tmr_cntl", false);
            __InitMsgs(value_groups, 14, "value__torch_tmr_cntl_torch_tmr_cntl", false);
            __InitMsgs(value_groups, 15, "value__maxflash1_maxflash_hys", false);
            __InitMsgs(value_groups, 16, "value__maxflash2_lb_tmr_r", false);
            __InitMsgs(value_groups, 17, "value__maxflash3_max_flash1_imin", false);
            __InitMsgs(value_groups, 18, "value__maxflash4_max_flash2_imin", false);
            __InitMsgs(value_groups, 19, "value__ntc_ntc_en", false);
            __InitMsgs(value_groups, 20, "value__dcdc_cntl1_ovp_th", false);
            __InitMsgs(value_groups, 21, "value__dcdc_cntl2_dcdc_adpt_reg", false);
            __InitMsgs(value_groups, 22, "value__dcdc_lim_dcdc_lim", false);
            __InitMsgs(value_groups, 23, "value__dcdc_out_dcdc_out", false);
            // Slots 23 and 24 are found by two different ids, so they are two separate groups even
            // though their enums have identical members.
            __InitMsgs(value_groups, 24, "value__dcdc_out_max_dcdc_out_max", false);
            // Runs only once all 25 slots are filled, because a failed lookup throws before this
            // point. It seeds each transmit message's data, which is what setters later send for
            // the fields they don't touch.
            foreach (var tx_msg in m_msgs_tx)
            {
                tx_msg.SetDefaultData();
            }
        }
        /// <summary>
        /// Chooses the write path for one slot. With auto-flush on it transfers the transmit
        /// message at once, and any exception from TransferData propagates out of the setter. The
        /// new field value stays stored in the transmit message and goes out with the next write to
        /// that slot, but it is not flagged for Flush.
        /// </summary>
        void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Setting a flag that is already true changes nothing, so the slot is sent once no
                // matter how many of its fields were set.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Transfers the slot's receive message, then extracts the named field as a uint, so each
        /// property read costs one transfer. It ignores m_tx_flush_needed, so a read while writes
        /// are staged goes straight through without flushing them first.
        /// </summary>
        uint __GetValueUInt(int idx, string id)
        {
            // Comes before the extraction so that the field is taken after this transfer rather
            // than from what the message held after an earlier read.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]); 
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Stores the value in the slot's transmit message first and only then hands the slot to
        /// __TransferDataTx. In the reverse order, the transfer would go out without the new field
        /// value.
        /// </summary>
        void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value); 
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Walks the slots in ascending index order and sends each flagged transmit message once.
        /// For example, with auto-flush off, setting IFLASH1FLASH1EN, IFLASH1FLASH1 and then
        /// ITORCH1TORCH1 flags slots 4 and 6. Flush then sends slot 4 once with both fields and
        /// slot 6 once, in index order rather than setter order. If a transfer throws, that slot
        /// and every later flagged slot keep their flags, so the next Flush starts again from the
        /// failed slot.
        /// </summary>
        public void Flush()
        {
            // Bounded by the flag array's length, 25, so it covers exactly the slots __Init
            // filled.
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared after the transfer, not before, so a transfer that throws leaves the
                    // slot pending.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Getting reports the current write path. Setting true switches setters back to immediate
        /// transfers and then sends everything staged while it was false; setting false only stops
        /// immediate sends and transfers nothing. Setting true while already true also runs Flush.
        /// That call normally finds no flags, since flags are raised only while auto-flush is off,
        /// but a Flush that threw earlier can leave some behind, and this call retries them.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set 
            { 
                // Assigned before Flush, so that if Flush throws, setters already use the
                // immediate path.
                m_tx_auto_flush = value; 
                if (m_tx_auto_flush)
                    Flush();
            }
        }
        /// <summary>
        /// Raw codes 0 to 3 for DCDCCNTL1DCDCMODE in slot 20. Each nested enum here is byte-backed,
        /// and its member value equals the raw field code, since the properties cast directly
        /// between the enum and the uint field value.
        /// </summary>
        public enum  TypeDcdcCntl1Mode : byte
        {
        AdaptiveMode = 0,
        PrebiasedAdaptiveMode = 1,
        ForcedActiveMode = 2,
        DropoutMode = 3,

        };
        /// <summary>
        /// Four codes, 0 to 3, read and written through DCDCCNTL1OVPTH in slot 20.
        /// </summary>
        public enum  TypeDcdcCntl1OvervoltageThreshold : byte
        {
        Value_4_5 = 0,
        Value_4_8 = 1,
        Value_5_1 = 2,
        Value_5_4 = 3,

        };
        /// <summary>
        /// Four codes for DCDCCNTL1FREQPWM, also in slot 20, so setting it transfers the mode and
        /// threshold fields along with it.
        /// </summary>
        public enum  TypeDcdcCntl1PwmFrequency : byte
        {
        Value_78KHz = 0,
        Value_19KHz = 1,
        Value_488Hz = 2,
        Value_122Hz = 3,

        };
        /// <summary>
        /// Codes 0 to 3 for DCDCCNTL2DCDCADPTREG in slot 21.
        /// </summary>
        public enum  TypeDcdcCntl2AdaptiveRegulation : byte
        {
        Value_120 = 0,
        Value_150 = 1,
        Value_180 = 2,
        Value_210 = 3,

        };
        /// <summary>
        /// Two codes for DCDCCNTL2DCDCGAIN; any other raw value would read back as an unnamed enum
        /// value.
        /// </summary>
        public enum  TypeDcdcCntl2Gain : byte
        {
        Standard = 0,
        Enhancement = 1,

        };
        /// <summary>
        /// Eight codes, 0 to 7, for DCDCCNTL2DCDCOPERATION. Each name is one identifier used only
        /// as the label for its code.
        /// </summary>
        public enum  TypeDcdcCntl2OperationMode : byte
        {
        ModeSkipFrequency1MHzFixedDCMin3125 = 0,
        ModeSkipFrequency4MHzAutoAdjustDCMin3125 = 1,
        ModeFPWMFrequency4MHzFixedDCMin125 = 2,
        ModeFPWMFrequency4MHzAutoAdjustDCMin3125 = 3,
        ModeFPWMFrequency1MHzFixedDCMin3125 = 4,
        ModeFPWMFrequency2MHzFixedDCMin125 = 5,
        ModeFPWMFrequency2MHzAutoAdjustDCMin3125 = 6,
        ModeSkipFrequency2MHzAutoAdjustDCMin3125 = 7,

        };
        /// <summary>
        /// Codes 0 to 3 for DCDCLIMDCDCLIM in slot 22.
        /// </summary>
        public enum  TypeDcdcLimCurrentLimit : byte
        {
        Value_1_25 = 0,
        Value_1_5 = 1,
        Value_1_75 = 2,
        Value_2_0 = 3,

        };
        /// <summary>
        /// 64 members, codes 0 to 63 in steps of one, for DCDCLIMDCDCSS. Its setter sends this
        /// field together with the current limit in slot 22.
        /// </summary>
        public enum  TypeDcdcLimSoftStartThreshold : byte
        {
        Value_2_30 = 0,
        Value_2_35 = 1,
        Value_2_40 = 2,
        Value_2_44 = 3,
        Value_2_49 = 4,
        Value_2_53 = 5,
        Value_2_58 = 6,
        Value_2_63 = 7,
        Value_2_67 = 8,
        Value_2_72 = 9,
        Value_2_76 = 10,
        Value_2_81 = 11,
        Value_2_86 = 12,
        Value_2_90 = 13,
        Value_2_95 = 14,
        Value_2_99 = 15,
        Value_3_04 = 16,
        Value_3_07 = 17,
        Value_3_13 = 18,
        Value_3_18 = 19,
        Value_3_22 = 20,
        Value_3_27 = 21,
        Value_3_32 = 22,
        Value_3_36 = 23,
        Value_3_41 = 24,
        Value_3_45 = 25,
        Value_3_50 = 26,
        Value_3_55 = 27,
        Value_3_59 = 28,
        Value_3_62 = 29,
        Value_3_68 = 30,
        Value_3_73 = 31,
        Value_3_78 = 32,
        Value_3_82 = 33,
        Value_3_87 = 34,
        Value_3_91 = 35,
        Value_3_96 = 36,
        Value_4_00 = 37,
        Value_4_05 = 38,
        Value_4_10 = 39,
        Value_4_14 = 40,
        Value_4_19 = 41,
        Value_4_24 = 42,
        Value_4_28 = 43,
        Value_4_33 = 44,
        Value_4_37 = 45,
        Value_4_42 = 46,
        Value_4_47 = 47,
        Value_4_51 = 48,
        Value_4_56 = 49,
        Value_4_60 = 50,
        Value_4_65 = 51,
        Value_4_70 = 52,
        Value_4_74 = 53,
        Value_4_79 = 54,
        Value_4_83 = 55,
        Value_4_88 = 56,
        Value_4_92 = 57,
        Value_4_97 = 58,
        Value_5_02 = 59,
        Value_5_06 = 60,
        Value_5_11 = 61,
        Value_5_15 = 62,
        Value_5_20 = 63,

        };
        /// <summary>
        /// 256 members cover every code from 0 to 255, so DCDCOUTMAXDCDCOUTMAX always returns a
        /// named member. The property has no setter.
        /// </summary>
        public enum  TypeDcdcOutMaxOutputVoltage : byte
        {
        Value_2_3000 = 0,
        Value_2_3125 = 1,
        Value_2_3239 = 2,
        Value_2_3353 = 3,
        Value_2_3467 = 4,
        Value_2_3581 = 5,
        Value_2_3695 = 6,
        Value_2_3809 = 7,
        Value_2_3923 = 8,
        Value_2_4037 = 9,
        Value_2_4151 = 10,
        Value_2_4265 = 11,
        Value_2_4379 = 12,
        Value_2_4493 = 13,
        Value_2_4607 = 14,
        Value_2_4721 = 15,
        Value_2_4835 = 16,
        Value_2_4949 = 17,
        Value_2_5063 = 18,
        Value_2_5177 = 19,
        Value_2_5291 = 20,
        Value_2_5405 = 21,
        Value_2_5519 = 22,
        Value_2_5633 = 23,
        Value_2_5747 = 24,
        Value_2_5861 = 25,
        Value_2_5975 = 26,
        Value_2_6089 = 27,
        Value_2_6203 = 28,
        Value_2_6317 = 29,
        Value_2_6431 = 30,
        Value_2_6545 = 31,
        Value_2_6659 = 32,
        Value_2_6773 = 33,
        Value_2_6887 = 34,
        Value_2_7001 = 35,
        Value_2_7115 = 36,
        Value_2_7229 = 37,
        Value_2_7343 = 38,
        Value_2_7457 = 39,
        Value_2_7571 = 40,
        Value_2_7685 = 41,
        Value_2_7799 = 42,
        Value_2_7913 = 43,
        Value_2_8027 = 44,
        Value_2_8141 = 45,
        Value_2_8255 = 46,
        Value_2_8369 = 47,
        Value_2_8483 = 48,
        Value_2_8597 = 49,
        Value_2_8711 = 50,
        Value_2_8825 = 51,
        Value_2_8939 = 52,
        Value_2_9053 = 53,
        Value_2_9167 = 54,
        Value_2_9281 = 55,
        Value_2_9395 = 56,
        Value_2_9509 = 57,
        Value_2_9623 = 58,
        Value_2_9737 = 59,
        Value_2_9851 = 60,
        Value_2_9965 = 61,
        Value_3_0079 = 62,
        Value_3_0193 = 63,
        Value_3_0307 = 64,
        Value_3_0421 = 65,
        Value_3_0535 = 66,
        Value_3_0649 = 67,
        Value_3_0763 = 68,
        Value_3_0877 = 69,
        Value_3_0991 = 70,
        Value_3_1105 = 71,
        Value_3_1219 = 72,
        Value_3_1333 = 73,
        Value_3_1447 = 74,
        Value_3_1561 = 75,
        Value_3_1675 = 76,
        Value_3_1789 = 77,
        Value_3_1903 = 78,
        Value_3_2017 = 79,
        Value_3_2131 = 80,
        Value_3_2245 = 81,
        Value_3_2359 = 82,
        Value_3_2473 = 83,
        Value_3_2587 = 84,
        Value_3_2701 = 85,
        Value_3_2815 = 86,
        Value_3_2929 = 87,
        Value_3_3043 = 88,
        Value_3_3157 = 89,
        Value_3_3271 = 90,
        Value_3_3385 = 91,
        Value_3_3499 = 92,
        Value_3_3613 = 93,
        Value_3_3727 = 94,
        Value_3_3841 = 95,
        Value_3_3955 = 96,
        Value_3_4069 = 97,
        Value_3_4183 = 98,
        Value_3_4297 = 99,
        Value_3_4411 = 100,
        Value_3_4525 = 101,
        Value_3_4639 = 102,
        Value_3_4753 = 103,
        Value_3_4867 = 104,
        Value_3_4981 = 105,
        Value_3_5095 = 106,
        Value_3_5209 = 107,
        Value_3_5323 = 108,
        Value_3_5437 = 109,
        Value_3_5551 = 110,
        Value_3_5665 = 111,
        Value_3_5779 = 112,
        Value_3_5893 = 113,
        Value_3_6007 = 114,
        Value_3_6121 = 115,
        Value_3_6235 = 116,
        Value_3_6349 = 117,
        Value_3_6463 = 118,
        Value_3_6577 = 119,
        Value_3_6691 = 120,
        Value_3_6805 = 121,
        Value_3_6919 = 122,
        Value_3_7033 = 123,
        Value_3_7147 = 124,
        Value_3_7261 = 125,
        Value_3_7375 = 126,
        Value_3_7489 = 127,
        Value_3_7603 = 128,
        Value_3_7717 = 129,
        Value_3_7831 = 130,
        Value_3_7945 = 131,
        Value_3_8059 = 132,
        Value_3_8173 = 133,
        Value_3_8287 = 134,
        Value_3_8401 = 135,
        Value_3_8515 = 136,
        Value_3_8629 = 137,
        Value_3_8743 = 138,
        Value_3_8857 = 139,
        Value_3_8971 = 140,
        Value_3_9085 = 141,
        Value_3_9199 = 142,
        Value_3_9313 = 143,
        Value_3_9427 = 144,
        Value_3_9541 = 145,
        Value_3_9655 = 146,
        Value_3_9769 = 147,
        Value_3_9883 = 148,
        Value_3_9997 = 149,
        Value_4_0111 = 150,
        Value_4_0225 = 151,
        Value_4_0339 = 152,
        Value_4_0453 = 153,
        Value_4_0567 = 154,
        Value_4_0681 = 155,
        Value_4_0795 = 156,
        Value_4_0909 = 157,
        Value_4_1023 = 158,
        Value_4_1137 = 159,
        Value_4_1251 = 160,
        Value_4_1365 = 161,
        Value_4_1479 = 162,
        Value_4_1593 = 163,
        Value_4_1707 = 164,
        Value_4_1821 = 165,
        Value_4_1935 = 166,
        Value_4_2049 = 167,
        Value_4_2163 = 168,
        Value_4_2277 = 169,
        Value_4_2391 = 170,
        Value_4_2505 = 171,
        Value_4_2619 = 172,
        Value_4_2733 = 173,
        Value_4_2847 = 174,
        Value_4_2961 = 175,
        Value_4_3075 = 176,
        Value_4_3189 = 177,
        Value_4_3303 = 178,
        Value_4_3417 = 179,
        Value_4_3531 = 180,
        Value_4_3645 = 181,
        Value_4_3759 = 182,
        Value_4_3873 = 183,
        Value_4_3987 = 184,
        Value_4_4101 = 185,
        Value_4_4215 = 186,
        Value_4_4329 = 187,
        Value_4_4443 = 188,
        Value_4_4557 = 189,
        Value_4_4671 = 190,
        Value_4_4785 = 191,
        Value_4_4899 = 192,
        Value_4_5013 = 193,
        Value_4_5127 = 194,
        Value_4_5241 = 195,
        Value_4_5355 = 196,
        Value_4_5469 = 197,
        Value_4_5583 = 198,
        Value_4_5697 = 199,
        Value_4_5811 = 200,
        Value_4_5925 = 201,
        Value_4_6039 = 202,
        Value_4_6153 = 203,
        Value_4_6267 = 204,
        Value_4_6381 = 205,
        Value_4_6495 = 206,
        Value_4_6609 = 207,
        Value_4_6723 = 208,
        Value_4_6837 = 209,
        Value_4_6951 = 210,
        Value_4_7065 = 211,
        Value_4_7179 = 212,
        Value_4_7293 = 213,
        Value_4_7407 = 214,
        Value_4_7521 = 215,
        Value_4_7635 = 216,
        Value_4_7749 = 217,
        Value_4_7863 = 218,
        Value_4_7977 = 219,
        Value_4_8091 = 220,
        Value_4_8205 = 221,
        Value_4_8319 = 222,
        Value_4_8433 = 223,
        Value_4_8547 = 224,
        Value_4_8661 = 225,
        Value_4_8775 = 226,
        Value_4_8889 = 227,
        Value_4_9003 = 228,
        Value_4_9117 = 229,
        Value_4_9231 = 230,
        Value_4_9345 = 231,
        Value_4_9459 = 232,
        Value_4_9573 = 233,
        Value_4_9687 = 234,
        Value_4_9801 = 235,
        Value_4_9915 = 236,
        Value_5_0029 = 237,
        Value_5_0143 = 238,
        Value_5_0257 = 239,
        Value_5_0371 = 240,
        Value_5_0485 = 241,
        Value_5_0599 = 242,
        Value_5_0713 = 243,
        Value_5_0827 = 244,
        Value_5_0941 = 245,
        Value_5_1055 = 246,
        Value_5_1169 = 247,
        Value_5_1283 = 248,
        Value_5_1397 = 249,
        Value_5_1511 = 250,
        Value_5_1625 = 251,
        Value_5_1739 = 252,
        Value_5_1853 = 253,
        Value_5_1875 = 254,
        Value_5_2000 = 255,

        };
        /// <summary>
        /// The same 256 members as the enum above but a separate type, so values from
        /// DCDCOUTDCDCOUT and DCDCOUTMAXDCDCOUTMAX can be compared only after casting both to byte.
        /// </summary>
        public enum  TypeDcdcOutOutputVoltage : byte
        {
        Value_2_3000 = 0,
        Value_2_3125 = 1,
        Value_2_3239 = 2,
        Value_2_3353 = 3,
        Value_2_3467 = 4,
        Value_2_3581 = 5,
        Value_2_3695 = 6,
        Value_2_3809 = 7,
        Value_2_3923 = 8,
        Value_2_4037 = 9,
        Value_2_4151 = 10,
        Value_2_4265 = 11,
        Value_2_4379 = 12,
        Value_2_4493 = 13,
        Value_2_4607 = 14,
        Value_2_4721 = 15,
        Value_2_4835 = 16,
        Value_2_4949 = 17,
        Value_2_5063 = 18,
        Value_2_5177 = 19,
        Value_2_5291 = 20,
        Value_2_5405 = 21,
        Value_2_5519 = 22,
        Value_2_5633 = 23,
        Value_2_5747 = 24,
        Value_2_5861 = 25,
        Value_2_5975 = 26,
        Value_2_6089 = 27,
        Value_2_6203 = 28,
        Value_2_6317 = 29,
        Value_2_6431 = 30,
        Value_2_6545 = 31,
        Value_2_6659 = 32,
        Value_2_6773 = 33,
        Value_2_6887 = 34,
        Value_2_7001 = 35,
        Value_2_7115 = 36,
        Value_2_7229 = 37,
        Value_2_7343 = 38,
        Value_2_7457 = 39,
        Value_2_7571 = 40,
        Value_2_7685 = 41,
        Value_2_7799 = 42,
        Value_2_7913 = 43,
        Value_2_8027 = 44,
        Value_2_8141 = 45,
        Value_2_8255 = 46,
        Value_2_8369 = 47,
        Value_2_8483 = 48,
        Value_2_8597 = 49,
        Value_2_8711 = 50,
        Value_2_8825 = 51,
        Value_2_8939 = 52,
        Value_2_9053 = 53,
        Value_2_9167 = 54,
        Value_2_9281 = 55,
        Value_2_9395 = 56,
        Value_2_9509 = 57,
        Value_2_9623 = 58,
        Value_2_9737 = 59,
        Value_2_9851 = 60,
        Value_2_9965 = 61,
        Value_3_0079 = 62,
        Value_3_0193 = 63,
        Value_3_0307 = 64,
        Value_3_0421 = 65,
        Value_3_0535 = 66,
        Value_3_0649 = 67,
        Value_3_0763 = 68,
        Value_3_0877 = 69,
        Value_3_0991 = 70,
        Value_3_1105 = 71,
        Value_3_1219 = 72,
        Value_3_1333 = 73,
        Value_3_1447 = 74,
        Value_3_1561 = 75,
        Value_3_1675 = 76,
        Value_3_1789 = 77,
        Value_3_1903 = 78,
        Value_3_2017 = 79,
        Value_3_2131 = 80,
        Value_3_2245 = 81,
        Value_3_2359 = 82,
        Value_3_2473 = 83,
        Value_3_2587 = 84,
        Value_3_2701 = 85,
        Value_3_2815 = 86,
        Value_3_2929 = 87,
        Value_3_3043 = 88,
        Value_3_3157 = 89,
        Value_3_3271 = 90,
        Value_3_3385 = 91,
        Value_3_3499 = 92,
        Value_3_3613 = 93,
        Value_3_3727 = 94,
        Value_3_3841 = 95,
        Value_3_3955 = 96,
        Value_3_4069 = 97,
        Value_3_4183 = 98,
        Value_3_4297 = 99,
        Value_3_4411 = 100,
        Value_3_4525 = 101,
        Value_3_4639 = 102,
        Value_3_4753 = 103,
        Value_3_4867 = 104,
        Value_3_4981 = 105,
        Value_3_5095 = 106,
        Value_3_5209 = 107,
        Value_3_5323 = 108,
        Value_3_5437 = 109,
        Value_3_5551 = 110,
        Value_3_5665 = 111,
        Value_3_5779 = 112,
        Value_3_5893 = 113,
        Value_3_6007 = 114,
        Value_3_6121 = 115,
        Value_3_6235 = 116,
        Value_3_6349 = 117,
        Value_3_6463 = 118,
        Value_3_6577 = 119,
        Value_3_6691 = 120,
        Value_3_6805 = 121,
        Value_3_6919 = 122,
        Value_3_7033 = 123,
        Value_3_7147 = 124,
        Value_3_7261 = 125,
        Value_3_7375 = 126,
        Value_3_7489 = 127,
        Value_3_7603 = 128,
        Value_3_7717 = 129,
        Value_3_7831 = 130,
        Value_3_7945 = 131,
        Value_3_8059 = 132,
        Value_3_8173 = 133,
        Value_3_8287 = 134,
        Value_3_8401 = 135,
        Value_3_8515 = 136,
        Value_3_8629 = 137,
        Value_3_8743 = 138,
        Value_3_8857 = 139,
        Value_3_8971 = 140,
        Value_3_9085 = 141,
        Value_3_9199 = 142,
        Value_3_9313 = 143,
        Value_3_9427 = 144,
        Value_3_9541 = 145,
        Value_3_9655 = 146,
        Value_3_9769 = 147,
        Value_3_9883 = 148,
        Value_3_9997 = 149,
        Value_4_0111 = 150,
        Value_4_0225 = 151,
        Value_4_0339 = 152,
        Value_4_0453 = 153,
        Value_4_0567 = 154,
        Value_4_0681 = 155,
        Value_4_0795 = 156,
        Value_4_0909 = 157,
        Value_4_1023 = 158,
        Value_4_1137 = 159,
        Value_4_1251 = 160,
        Value_4_1365 = 161,
        Value_4_1479 = 162,
        Value_4_1593 = 163,
        Value_4_1707 = 164,
        Value_4_1821 = 165,
        Value_4_1935 = 166,
        Value_4_2049 = 167,
        Value_4_2163 = 168,
        Value_4_2277 = 169,
        Value_4_2391 = 170,
        Value_4_2505 = 171,
        Value_4_2619 = 172,
        Value_4_2733 = 173,
        Value_4_2847 = 174,
        Value_4_2961 = 175,
        Value_4_3075 = 176,
        Value_4_3189 = 177,
        Value_4_3303 = 178,
        Value_4_3417 = 179,
        Value_4_3531 = 180,
        Value_4_3645 = 181,
        Value_4_3759 = 182,
        Value_4_3873 = 183,
        Value_4_3987 = 184,
        Value_4_4101 = 185,
        Value_4_4215 = 186,
        Value_4_4329 = 187,
        Value_4_4443 = 188,
        Value_4_4557 = 189,
        Value_4_4671 = 190,
        Value_4_4785 = 191,
        Value_4_4899 = 192,
        Value_4_5013 = 193,
        Value_4_5127 = 194,
        Value_4_5241 = 195,
        Value_4_5355 = 196,
        Value_4_5469 = 197,
        Value_4_5583 = 198,
        Value_4_5697 = 199,
        Value_4_5811 = 200,
        Value_4_5925 = 201,
        Value_4_6039 = 202,
        Value_4_6153 = 203,
        Value_4_6267 = 204,
        Value_4_6381 = 205,
        Value_4_6495 = 206,
        Value_4_6609 = 207,
        Value_4_6723 = 208,
        Value_4_6837 = 209,
        Value_4_6951 = 210,
        Value_4_7065 = 211,
        Value_4_7179 = 212,
        Value_4_7293 = 213,
        Value_4_7407 = 214,
        Value_4_7521 = 215,
        Value_4_7635 = 216,
        Value_4_7749 = 217,
        Value_4_7863 = 218,
        Value_4_7977 = 219,
        Value_4_8091 = 220,
        Value_4_8205 = 221,
        Value_4_8319 = 222,
        Value_4_8433 = 223,
        Value_4_8547 = 224,
        Value_4_8661 = 225,
        Value_4_8775 = 226,
        Value_4_8889 = 227,
        Value_4_9003 = 228,
        Value_4_9117 = 229,
        Value_4_9231 = 230,
        Value_4_9345 = 231,
        Value_4_9459 = 232,
        Value_4_9573 = 233,
        Value_4_9687 = 234,
        Value_4_9801 = 235,
        Value_4_9915 = 236,
        Value_5_0029 = 237,
        Value_5_0143 = 238,
        Value_5_0257 = 239,
        Value_5_0371 = 240,
        Value_5_0485 = 241,
        Value_5_0599 = 242,
        Value_5_0713 = 243,
        Value_5_0827 = 244,
        Value_5_0941 = 245,
        Value_5_1055 = 246,
        Value_5_1169 = 247,
        Value_5_1283 = 248,
        Value_5_1397 = 249,
        Value_5_1511 = 250,
        Value_5_1625 = 251,
        Value_5_1739 = 252,
        Value_5_1853 = 253,
        Value_5_1875 = 254,
        Value_5_2000 = 255,

        };
        /// <summary>
        /// Eight codes, 0 to 7, for FLASHRAMPSELFLASHRD in slot 11.
        /// </summary>
        public enum  TypeFlashRampSelRampDown : byte
        {
        Value_384Us = 0,
        Value_640Us = 1,
        Value_1152Us = 2,
        Value_2176Us = 3,
        Value_4224Us = 4,
        Value_8320Us = 5,
        Value_16512Ms = 6,
        Value_32896Ms = 7,

        };
        /// <summary>
        /// The same members as the ramp-down enum, as a separate type for FLASHRAMPSELFLASHRU;
        /// using one in place of the other needs an explicit cast.
        /// </summary>
        public enum  TypeFlashRampSelRampUp : byte
        {
        Value_384Us = 0,
        Value_640Us = 1,
        Value_1152Us = 2,
        Value_2176Us = 3,
        Value_4224Us = 4,
        Value_8320Us = 5,
        Value_16512Ms = 6,
        Value_32896Ms = 7,

        };
        /// <summary>
        /// 128 members, codes 0 to 127, for FLASHTMRCNTLFLASHTMR in slot 13.
        /// </summary>
        public enum  TypeFlashTmrCntlFlashTimer : byte
        {
        Value_0_128 = 0,
        Value_0_384 = 1,
        Value_0_640 = 2,
        Value_0_896 = 3,
        Value_1_410 = 4,
        Value_1_920 = 5,
        Value_2_430 = 6,
        Value_2_940 = 7,
        Value_3_970 = 8,
        Value_4_990 = 9,
        Value_6_010 = 10,
        Value_7_040 = 11,
        Value_8_060 = 12,
        Value_9_000 = 13,
        Value_10_110 = 14,
        Value_11_140 = 15,
        Value_13_180 = 16,
        Value_15_230 = 17,
        Value_17_280 = 18,
        Value_19_330 = 19,
        Value_21_370 = 20,
        Value_23_420 = 21,
        Value_25_470 = 22,
        Value_27_520 = 23,
        Value_29_570 = 24,
        Value_31_610 = 25,
        Value_33_660 = 26,
        Value_35_710 = 27,
        Value_37_760 = 28,
        Value_39_810 = 29,
        Value_41_860 = 30,
        Value_43_900 = 31,
        Value_48_000 = 32,
        Value_52_090 = 33,
        Value_56_190 = 34,
        Value_60_280 = 35,
        Value_64_380 = 36,
        Value_68_470 = 37,
        Value_72_570 = 38,
        Value_76_670 = 39,
        Value_80_760 = 40,
        Value_84_860 = 41,
        Value_88_950 = 42,
        Value_93_050 = 43,
        Value_97_150 = 44,
        Value_101_240 = 45,
        Value_105_340 = 46,
        Value_109_430 = 47,
        Value_113_530 = 48,
        Value_117_630 = 49,
        Value_121_720 = 50,
        Value_125_820 = 51,
        Value_129_910 = 52,
        Value_134_010 = 53,
        Value_138_110 = 54,
        Value_142_200 = 55,
        Value_146_300 = 56,
        Value_150_390 = 57,
        Value_154_490 = 58,
        Value_158_590 = 59,
        Value_162_680 = 60,
        Value_166_780 = 61,
        Value_170_880 = 62,
        Value_174_980 = 63,
        Value_183_170 = 64,
        Value_191_360 = 65,
        Value_199_550 = 66,
        Value_207_740 = 67,
        Value_215_940 = 68,
        Value_224_130 = 69,
        Value_232_320 = 70,
        Value_240_510 = 71,
        Value_248_700 = 72,
        Value_256_900 = 73,
        Value_265_090 = 74,
        Value_273_280 = 75,
        Value_281_470 = 76,
        Value_289_660 = 77,
        Value_297_860 = 78,
        Value_306_050 = 79,
        Value_314_240 = 80,
        Value_322_430 = 81,
        Value_330_620 = 82,
        Value_338_820 = 83,
        Value_347_010 = 84,
        Value_355_200 = 85,
        Value_363_390 = 86,
        Value_371_580 = 87,
        Value_379_780 = 88,
        Value_387_970 = 89,
        Value_396_160 = 90,
        Value_404_350 = 91,
        Value_412_540 = 92,
        Value_420_740 = 93,
        Value_428_930 = 94,
        Value_437_120 = 95,
        Value_445_310 = 96,
        Value_453_500 = 97,
        Value_461_700 = 98,
        Value_469_890 = 99,
        Value_478_080 = 100,
        Value_486_270 = 101,
        Value_494_460 = 102,
        Value_502_660 = 103,
        Value_510_850 = 104,
        Value_519_040 = 105,
        Value_527_230 = 106,
        Value_535_420 = 107,
        Value_543_620 = 108,
        Value_551_810 = 109,
        Value_560_000 = 110,
        Value_568_190 = 111,
        Value_576_380 = 112,
        Value_584_580 = 113,
        Value_592_770 = 114,
        Value_600_960 = 115,
        Value_609_150 = 116,
        Value_617_340 = 117,
        Value_625_540 = 118,
        Value_633_730 = 119,
        Value_641_920 = 120,
        Value_650_110 = 121,
        Value_658_300 = 122,
        Value_666_500 = 123,
        Value_674_690 = 124,
        Value_682_880 = 125,
        Value_691_070 = 126,
        Value_699_260 = 127,

        };
        /// <summary>
        /// Two codes for FLASHTMRCNTLFLASHTMRCNTL, the other slot-13 field.
        /// </summary>
        public enum  TypeFlashTmrCntlTimerMode : byte
        {
        OneShotTimerMode = 0,
        MaximumTimerMode = 1,

        };
        /// <summary>
        /// Two codes for IFLASH1FLASH1EN in slot 4.
        /// </summary>
        public enum  TypeIflash1Enable : byte
        {
        FLED1DisableInFlashMode = 0,
        FLED1EnableInFlashMode = 1,

        };
        /// <summary>
        /// 64 members, codes 0 to 63, for IFLASH1FLASH1. The same member list appears in three more
        /// enums below, each as its own type.
        /// </summary>
        public enum  TypeIflash1FlashCurrent : byte
        {
        Value_15_625 = 0,
        Value_31_250 = 1,
        Value_46_875 = 2,
        Value_62_500 = 3,
        Value_78_125 = 4,
        Value_93_750 = 5,
        Value_109_375 = 6,
        Value_125_000 = 7,
        Value_140_625 = 8,
        Value_156_250 = 9,
        Value_171_875 = 10,
        Value_187_500 = 11,
        Value_203_125 = 12,
        Value_218_750 = 13,
        Value_234_375 = 14,
        Value_250_000 = 15,
        Value_265_625 = 16,
        Value_281_250 = 17,
        Value_296_875 = 18,
        Value_312_500 = 19,
        Value_328_125 = 20,
        Value_343_750 = 21,
        Value_359_375 = 22,
        Value_375_000 = 23,
        Value_390_625 = 24,
        Value_406_250 = 25,
        Value_421_875 = 26,
        Value_437_500 = 27,
        Value_453_125 = 28,
        Value_468_750 = 29,
        Value_484_375 = 30,
        Value_500_000 = 31,
        Value_515_625 = 32,
        Value_531_250 = 33,
        Value_546_875 = 34,
        Value_562_500 = 35,
        Value_578_125 = 36,
        Value_593_750 = 37,
        Value_609_375 = 38,
        Value_625_000 = 39,
        Value_640_625 = 40,
        Value_656_250 = 41,
        Value_671_875 = 42,
        Value_687_500 = 43,
        Value_703_125 = 44,
        Value_718_750 = 45,
        Value_734_375 = 46,
        Value_750_000 = 47,
        Value_765_625 = 48,
        Value_781_250 = 49,
        Value_796_875 = 50,
        Value_812_500 = 51,
        Value_828_125 = 52,
        Value_843_750 = 53,
        Value_859_375 = 54,
        Value_875_000 = 55,
        Value_890_625 = 56,
        Value_906_250 = 57,
        Value_921_875 = 58,
        Value_937_500 = 59,
        Value_953_125 = 60,
        Value_968_750 = 61,
        Value_984_375 = 62,
        Value_1000_000 = 63,

        };
        /// <summary>
        /// Two codes for IFLASH2FLASH2EN in slot 5.
        /// </summary>
        public enum  TypeIflash2Enable : byte
        {
        FLED2DisableInFlashMode = 0,
        FLED2EnableInFlashMode = 1,

        };
        /// <summary>
        /// Codes 0 to 63 for IFLASH2FLASH2; a TypeIflash1FlashCurrent value must be cast before it
        /// can be assigned here.
        /// </summary>
        public enum  TypeIflash2FlashCurrent : byte
        {
        Value_15_625 = 0,
        Value_31_250 = 1,
        Value_46_875 = 2,
        Value_62_500 = 3,
        Value_78_125 = 4,
        Value_93_750 = 5,
        Value_109_375 = 6,
        Value_125_000 = 7,
        Value_140_625 = 8,
        Value_156_250 = 9,
        Value_171_875 = 10,
        Value_187_500 = 11,
        Value_203_125 = 12,
        Value_218_750 = 13,
        Value_234_375 = 14,
        Value_250_000 = 15,
        Value_265_625 = 16,
        Value_281_250 = 17,
        Value_296_875 = 18,
        Value_312_500 = 19,
        Value_328_125 = 20,
        Value_343_750 = 21,
        Value_359_375 = 22,
        Value_375_000 = 23,
        Value_390_625 = 24,
        Value_406_250 = 25,
        Value_421_875 = 26,
        Value_437_500 = 27,
        Value_453_125 = 28,
        Value_468_750 = 29,
        Value_484_375 = 30,
        Value_500_000 = 31,
        Value_515_625 = 32,
        Value_531_250 = 33,
        Value_546_875 = 34,
        Value_562_500 = 35,
        Value_578_125 = 36,
        Value_593_750 = 37,
        Value_609_375 = 38,
        Value_625_000 = 39,
        Value_640_625 = 40,
        Value_656_250 = 41,
        Value_671_875 = 42,
        Value_687_500 = 43,
        Value_703_125 = 44,
        Value_718_750 = 45,
        Value_734_375 = 46,
        Value_750_000 = 47,
        Value_765_625 = 48,
        Value_781_250 = 49,
        Value_796_875 = 50,
        Value_812_500 = 51,
        Value_828_125 = 52,
        Value_843_750 = 53,
        Value_859_375 = 54,
        Value_875_000 = 55,
        Value_890_625 = 56,
        Value_906_250 = 57,
        Value_921_875 = 58,
        Value_937_500 = 59,
        Value_953_125 = 60,
        Value_968_750 = 61,
        Value_984_375 = 62,
        Value_1000_000 = 63,

        };
        /// <summary>
        /// Two codes for ITORCH1TORCH1DIM in slot 6.
        /// </summary>
        public enum  TypeItorch1Dimming : byte
        {
        DACTorchDimming = 0,
        PWMTorchDimming = 1,

        };
        /// <summary>
        /// Two codes for ITORCH1TORCH1EN in slot 6.
        /// </summary>
        public enum  TypeItorch1Enable : byte
        {
        FLED1DisableInTorchMode = 0,
        FLED1EnableInTorchMode = 1,

        };
        /// <summary>
        /// 64 members, codes 0 to 63, for ITORCH1TORCH1. Each name is kept as a single label, and
        /// the member value is the code.
        /// </summary>
        public enum  TypeItorch1TorchCurrent : byte
        {
        DAC391PWM125Duty3125 = 0,
        DAC782PWM250Duty3125 = 1,
        DAC1173PWM375Duty3125 = 2,
        DAC1564PWM500Duty3125 = 3,
        DAC1955PWM625Duty3125 = 4,
        DAC2346PWM750Duty3125 = 5,
        DAC2737PWM875Duty3125 = 6,
        DAC3128PWM1000Duty3125 = 7,
        DAC3519PWM125Duty625 = 8,
        DAC3910PWM250Duty625 = 9,
        DAC4301PWM375Duty625 = 10,
        DAC4692PWM500Duty625 = 11,
        DAC5083PWM625Duty625 = 12,
        DAC5474PWM750Duty625 = 13,
        DAC5865PWM875Duty625 = 14,
        DAC6256PWM1000Duty625 = 15,
        DAC6647PWM125Duty9375 = 16,
        DAC7038PWM250Duty9375 = 17,
        DAC7429PWM375Duty9375 = 18,
        DAC7820PWM500Duty9375 = 19,
        DAC8211PWM625Duty9375 = 20,
        DAC8602PWM750Duty9375 = 21,
        DAC8993PWM875Duty9375 = 22,
        DAC9384PWM1000Duty9375 = 23,
        DAC9775PWM125Duty125 = 24,
        DAC10166PWM250Duty125 = 25,
        DAC10557PWM375Duty125 = 26,
        DAC10948PWM500Duty125 = 27,
        DAC11339PWM625Duty125 = 28,
        DAC11730PWM750Duty125 = 29,
        DAC12121PWM875Duty125 = 30,
        DAC12512PWM1000Duty125 = 31,
        DAC12903PWM125Duty15625 = 32,
        DAC13294PWM250Duty15625 = 33,
        DAC13685PWM375Duty15625 = 34,
        DAC14076PWM500Duty15625 = 35,
        DAC14467PWM625Duty15625 = 36,
        DAC14858PWM750Duty15625 = 37,
        DAC15249PWM875Duty15625 = 38,
        DAC15640PWM1000Duty15625 = 39,
        DAC16031PWM125Duty1875 = 40,
        DAC16422PWM250Duty1875 = 41,
        DAC16813PWM375Duty1875 = 42,
        DAC17204PWM500Duty1875 = 43,
        DAC17595PWM625Duty1875 = 44,
        DAC17986PWM750Duty1875 = 45,
        DAC18377PWM875Duty1875 = 46,
        DAC18768PWM1000Duty1875 = 47,
        DAC19159PWM125Duty21875 = 48,
        DAC19550PWM250Duty21875 = 49,
        DAC19941PWM375Duty21875 = 50,
        DAC20332PWM500Duty21875 = 51,
        DAC20723PWM625Duty21875 = 52,
        DAC21114PWM750Duty21875 = 53,
        DAC21505PWM875Duty21875 = 54,
        DAC21896PWM1000Duty21875 = 55,
        DAC22287PWM125Duty25 = 56,
        DAC22678PWM250Duty25 = 57,
        DAC23069PWM375Duty25 = 58,
        DAC23460PWM500Duty25 = 59,
        DAC23851PWM625Duty25 = 60,
        DAC24242PWM750Duty25 = 61,
        DAC24610PWM875Duty25 = 62,
        DAC25000PWM1000Duty25 = 63,

        };
        /// <summary>
        /// Two codes for ITORCH2TORCH2DIM in slot 7.
        /// </summary>
        public enum  TypeItorch2Dimming : byte
        {
        DACTorchDimming = 0,
        PWMTorchDimming = 1,

        };
        /// <summary>
        /// Two codes for ITORCH2TORCH2EN in slot 7.
        /// </summary>
        public enum  TypeItorch2Enable : byte
        {
        FLED2DisableInTorchMode = 0,
        FLED2EnableInTorchMode = 1,

        };
        /// <summary>
        /// The same 64 members as the first torch current enum, as a separate type for
        /// ITORCH2TORCH2.
        /// </summary>
        public enum  TypeItorch2TorchCurrent : byte
        {
        DAC391PWM125Duty3125 = 0,
        DAC782PWM250Duty3125 = 1,
        DAC1173PWM375Duty3125 = 2,
        DAC1564PWM500Duty3125 = 3,
        DAC1955PWM625Duty3125 = 4,
        DAC2346PWM750Duty3125 = 5,
        DAC2737PWM875Duty3125 = 6,
        DAC3128PWM1000Duty3125 = 7,
        DAC3519PWM125Duty625 = 8,
        DAC3910PWM250Duty625 = 9,
        DAC4301PWM375Duty625 = 10,
        DAC4692PWM500Duty625 = 11,
        DAC5083PWM625Duty625 = 12,
        DAC5474PWM750Duty625 = 13,
        DAC5865PWM875Duty625 = 14,
        DAC6256PWM1000Duty625 = 15,
        DAC6647PWM125Duty9375 = 16,
        DAC7038PWM250Duty9375 = 17,
        DAC7429PWM375Duty9375 = 18,
        DAC7820PWM500Duty9375 = 19,
        DAC8211PWM625Duty9375 = 20,
        DAC8602PWM750Duty9375 = 21,
        DAC8993PWM875Duty9375 = 22,
        DAC9384PWM1000Duty9375 = 23,
        DAC9775PWM125Duty125 = 24,
        DAC10166PWM250Duty125 = 25,
        DAC10557PWM375Duty125 = 26,
        DAC10948PWM500Duty125 = 27,
        DAC11339PWM625Duty125 = 28,
        DAC11730PWM750Duty125 = 29,
        DAC12121PWM875Duty125 = 30,
        DAC12512PWM1000Duty125 = 31,
        DAC12903PWM125Duty15625 = 32,
        DAC13294PWM250Duty15625 = 33,
        DAC13685PWM375Duty15625 = 34,
        DAC14076PWM500Duty15625 = 35,
        DAC14467PWM625Duty15625 = 36,
        DAC14858PWM750Duty15625 = 37,
        DAC15249PWM875Duty15625 = 38,
        DAC15640PWM1000Duty15625 = 39,
        DAC16031PWM125Duty1875 = 40,
        DAC16422PWM250Duty1875 = 41,
        DAC16813PWM375Duty1875 = 42,
        DAC17204PWM500Duty1875 = 43,
        DAC17595PWM625Duty1875 = 44,
        DAC17986PWM750Duty1875 = 45,
        DAC18377PWM875Duty1875 = 46,
        DAC18768PWM1000Duty1875 = 47,
        DAC19159PWM125Duty21875 = 48,
        DAC19550PWM250Duty21875 = 49,
        DAC19941PWM375Duty21875 = 50,
        DAC20332PWM500Duty21875 = 51,
        DAC20723PWM625Duty21875 = 52,
        DAC21114PWM750Duty21875 = 53,
        DAC21505PWM875Duty21875 = 54,
        DAC21896PWM1000Duty21875 = 55,
        DAC22287PWM125Duty25 = 56,
        DAC22678PWM250Duty25 = 57,
        DAC23069PWM375Duty25 = 58,
        DAC23460PWM500Duty25 = 59,
        DAC23851PWM625Duty25 = 60,
        DAC24242PWM750Duty25 = 61,
        DAC24610PWM875Duty25 = 62,
        DAC25000PWM1000Duty25 = 63,

        };
        /// <summary>
        /// Names codes 0, 1, 2, 6 and 7. Because of the gap, 3, 4 and 5 have no member, and
        /// Enum.IsDefined returns false for them.
        /// </summary>
        public enum  TypeMaxflash1Hysteresis : byte
        {
        HysteresisOff = 0,
        Value_50MV = 1,
        Value_100MV = 2,
        Value_300MV = 6,
        Value_350MV = 7,

        };
        /// <summary>
        /// 32 members, codes 0 to 31, for MAXFLASH1MAXFLASHTH. Code 0 is named Off, and the rest
        /// rise by one.
        /// </summary>
        public enum  TypeMaxflash1Threshold : byte
        {
        Off = 0,
        Value_2400V = 1,
        Value_2433V = 2,
        Value_2466V = 3,
        Value_2499V = 4,
        Value_2532V = 5,
        Value_2565V = 6,
        Value_2598V = 7,
        Value_2631V = 8,
        Value_2664V = 9,
        Value_2697V = 10,
        Value_2730V = 11,
        Value_2763V = 12,
        Value_2796V = 13,
        Value_2829V = 14,
        Value_2862V = 15,
        Value_2895V = 16,
        Value_2928V = 17,
        Value_2961V = 18,
        Value_2994V = 19,
        Value_3027V = 20,
        Value_3060V = 21,
        Value_3093V = 22,
        Value_3126V = 23,
        Value_3159V = 24,
        Value_3192V = 25,
        Value_3225V = 26,
        Value_3258V = 27,
        Value_3291V = 28,
        Value_3324V = 29,
        Value_3366V = 30,
        Value_3400V = 31,

        };
        /// <summary>
        /// 16 members, codes 0 to 15, for MAXFLASH2LBTMRF in slot 16.
        /// </summary>
        public enum  TypeMaxflash2TimerFallingInputVoltage : byte
        {
        Value_256 = 0,
        Value_512 = 1,
        Value_610 = 2,
        Value_708 = 3,
        Value_806 = 4,
        Value_904 = 5,
        Value_1002 = 6,
        Value_1100 = 7,
        Value_1198 = 8,
        Value_1296 = 9,
        Value_1394 = 10,
        Value_1492 = 11,
        Value_1590 = 12,
        Value_1688 = 13,
        Value_1792 = 14,
        Value_2048 = 15,

        };
        /// <summary>
        /// The same members as a separate type, for MAXFLASH2LBTMRR, the other slot-16 field.
        /// </summary>
        public enum  TypeMaxflash2TimerRisingInputVoltage : byte
        {
        Value_256 = 0,
        Value_512 = 1,
        Value_610 = 2,
        Value_708 = 3,
        Value_806 = 4,
        Value_904 = 5,
        Value_1002 = 6,
        Value_1100 = 7,
        Value_1198 = 8,
        Value_1296 = 9,
        Value_1394 = 10,
        Value_1492 = 11,
        Value_1590 = 12,
        Value_1688 = 13,
        Value_1792 = 14,
        Value_2048 = 15,

        };
        /// <summary>
        /// Six codes, 0 to 5, for MODESELFLASHMODE in slot 8; 6 and 7 have no member.
        /// </summary>
        public enum  TypeModeSelFlashMode : byte
        {
        FlashModeDisabled = 0,
        FlashModeEnabledUsingTORCHEN = 1,
        FlashModeEnabledUsingFLASHSTB = 2,
        FlashModeEnabledUsingTORCHENOrFLASHSTB = 3,
        FlashModeEnabledUsingTORCHENAndFLASHSTB = 4,
        FlashModeEnabledRegardlessOfLogicInputs = 5,

        };
        /// <summary>
        /// Two codes for MODESELFLASHSTBPD in slot 8.
        /// </summary>
        public enum  TypeModeSelFlashStbPulldown : byte
        {
        PulldownResistorFLASHSTBInputNotEnabled = 0,
        PulldownResistorFLASHSTBInputEnabled = 1,

        };
        /// <summary>
        /// Two codes for MODESELTORCHENPD in slot 8.
        /// </summary>
        public enum  TypeModeSelTorchEnPulldown : byte
        {
        PulldownResistorTORCHENInputNotEnabled = 0,
        PulldownResistorTORCHENInputEnabled = 1,

        };
        /// <summary>
        /// Six codes, 0 to 5, for MODESELTORCHMODE. Setting it also sends the other three slot-8
        /// fields as they are held in the transmit message.
        /// </summary>
        public enum  TypeModeSelTorchMode : byte
        {
        TorchModeDisabled = 0,
        TorchModeEnabledUsingTORCHEN = 1,
        TorchModeEnabledUsingFLASHSTB = 2,
        TorchModeEnabledUsingTORCHENOrFLASHSTB = 3,
        TorchModeEnabledUsingTORCHENAndFLASHSTB = 4,
        TorchModeEnabledRegardlessOfLogicInputs = 5,

        };
        /// <summary>
        /// Two codes for NTCNTCEN in slot 19.
        /// </summary>
        public enum  TypeNtcOnOffControl : byte
        {
        NTCInputDisable = 0,
        NTCInputEnable = 1,

        };
        /// <summary>
        /// Eight codes, 0 to 7, for NTCNTCTHFLASH in slot 19.
        /// </summary>
        public enum  TypeNtcThresholdFlashMode : byte
        {
        Value_200 = 0,
        Value_250 = 1,
        Value_300 = 2,
        Value_350 = 3,
        Value_400 = 4,
        Value_450 = 5,
        Value_500 = 6,
        Value_550 = 7,

        };
        /// <summary>
        /// The same members as the flash threshold enum, as a separate type for NTCNTCTHTORCH.
        /// </summary>
        public enum  TypeNtcThresholdTorchMode : byte
        {
        Value_200 = 0,
        Value_250 = 1,
        Value_300 = 2,
        Value_350 = 3,
        Value_400 = 4,
        Value_450 = 5,
        Value_500 = 6,
        Value_550 = 7,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1INUVLOTHERM flag in slot 2.
        /// </summary>
        public enum  TypeStatus1InPowerAndTemp : byte
        {
        INValidPowerAndNoTepmperatureFault = 0,
        INNoValidPowerOrTemperatureFault = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1LED1SHORT flag in slot 2.
        /// </summary>
        public enum  TypeStatus1Led1Short : byte
        {
        LED1NotShorted = 0,
        LED1Shorted = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1LED2SHORT flag in slot 2.
        /// </summary>
        public enum  TypeStatus1Led2Short : byte
        {
        LED2NotShorted = 0,
        LED2Shorted = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1NTCTHERM flag in slot 2.
        /// </summary>
        public enum  TypeStatus1NtcResistor : byte
        {
        NTCWithinNormalOperationRange = 0,
        NTCOvertemperatureDetected = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1NTCSHORT flag in slot 2; member names are used as
        /// they stand.
        /// </summary>
        public enum  TypeStatus1NtcShort : byte
        {
        NTCNotShortedToGround = 0,
        TCShortedToGround = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1OVPA flag in slot 2.
        /// </summary>
        public enum  TypeStatus1OvervoltageAnalog : byte
        {
        OVPANotDetected = 0,
        OVPADetected = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1OVPD flag in slot 2.
        /// </summary>
        public enum  TypeStatus1OvervoltageDigital : byte
        {
        OVPDNotDetected = 0,
        OVPDDetected = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS1REGINUVLO flag in slot 2.
        /// </summary>
        public enum  TypeStatus1RegInPower : byte
        {
        REGINValidPower = 0,
        REGINNoValidPower = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2FLASHTMR flag in slot 3.
        /// </summary>
        public enum  TypeStatus2FlashTimer : byte
        {
        FlashTimerNotExpired = 0,
        FlashTimerExpired = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2ILIM flag in slot 3.
        /// </summary>
        public enum  TypeStatus2InductorCurrentLimit : byte
        {
        InductorPeakCurrentLimitNotReached = 0,
        InductorPeakCurrentLimitReached = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2MAXFLASH flag in slot 3.
        /// </summary>
        public enum  TypeStatus2MaxFlash : byte
        {
        MAXFLASHNotOccuredDuringLastFlashEvent = 0,
        MAXFLASHOccuredDuringLastFlashEvent = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2NRESET flag in slot 3.
        /// </summary>
        public enum  TypeStatus2Reset : byte
        {
        I2CRegistersNotReset = 0,
        I2CRegistersReset = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2DONE flag in slot 3. Here code 0 is the in-progress
        /// state, so a zero reading is not a "nothing happened" value.
        /// </summary>
        public enum  TypeStatus2TorchFlashEvent : byte
        {
        TorchFlashEventInProgress = 0,
        TorchFlashEventCompleted = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2TORCHTMR flag in slot 3.
        /// </summary>
        public enum  TypeStatus2TorchTimer : byte
        {
        TorchTimerNotExpired = 0,
        TorchTimerExpired = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2TX1MASK flag in slot 3.
        /// </summary>
        public enum  TypeStatus2Tx1Mask : byte
        {
        TX1MASKNotOccurred = 0,
        TX1MASKOccurred = 1,

        };
        /// <summary>
        /// Two codes for the read-only STATUS2TX2MASK flag in slot 3.
        /// </summary>
        public enum  TypeStatus2Tx2Mask : byte
        {
        TX2MASKNotOccurred = 0,
        TX2MASKOccurred = 1,

        };
        /// <summary>
        /// Eight codes, 0 to 7, for TORCHRAMPSELTORCHRD in slot 12.
        /// </summary>
        public enum  TypeTorchRampSelRampDown : byte
        {
        Value_16392Ms = 0,
        Value_32776Ms = 1,
        Value_65544Ms = 2,
        Value_131080Ms = 3,
        Value_262152Ms = 4,
        Value_524296Ms = 5,
        Value_1048S = 6,
        Value_2097S = 7,

        };
        /// <summary>
        /// The same members as a separate type, for TORCHRAMPSELTORCHRU, the other slot-12 field.
        /// </summary>
        public enum  TypeTorchRampSelRampUp : byte
        {
        Value_16392Ms = 0,
        Value_32776Ms = 1,
        Value_65544Ms = 2,
        Value_131080Ms = 3,
        Value_262152Ms = 4,
        Value_524296Ms = 5,
        Value_1048S = 6,
        Value_2097S = 7,

        };
        /// <summary>
        /// Two codes for TORCHTMRCNTLTORCHTMRCNTL in slot 14. Code 1 has a different name here than
        /// in the flash timer mode enum, so the two types don't line up by name.
        /// </summary>
        public enum  TypeTorchTmrCntlTimerMode : byte
        {
        OneShotTimerMode = 0,
        TimerModeDisabled = 1,

        };
        /// <summary>
        /// 32 members, codes 0 to 31, for TORCHTMRCNTLTORCHTMR in slot 14.
        /// </summary>
        public enum  TypeTorchTmrCntlTorchTimer : byte
        {
        Value_122_880 = 0,
        Value_253_950 = 1,
        Value_385_020 = 2,
        Value_516_096 = 3,
        Value_778_240 = 4,
        Value_1040_380 = 5,
        Value_1302_530 = 6,
        Value_1564_670 = 7,
        Value_2088_960 = 8,
        Value_2351_100 = 9,
        Value_2613_250 = 10,
        Value_2875_390 = 11,
        Value_3137_540 = 12,
        Value_3399_680 = 13,
        Value_3661_820 = 14,
        Value_5758_976 = 15,
        Value_6807_552 = 16,
        Value_7856_130 = 17,
        Value_8904_700 = 18,
        Value_9953_280 = 19,
        Value_11001_860 = 20,
        Value_12050_430 = 21,
        Value_13099_010 = 22,
        Value_14147_580 = 23,
        Value_15196_160 = 24,
        Value_16244_740 = 25,
        Value_17293_310 = 26,
        Value_18341_890 = 27,
        Value_19390_460 = 28,
        Value_20439_040 = 29,
        Value_21487_616 = 30,
        Value_22536_192 = 31,

        };
        /// <summary>
        /// Two codes for TX1MASKTX1MASKEN in slot 9.
        /// </summary>
        public enum  TypeTx1MaskEnable : byte
        {
        TX1MaskOnOffControlNotEnabled = 0,
        TX1MaskOnOffControlEnabled = 1,

        };
        /// <summary>
        /// 64 members, codes 0 to 63, for TX1MASKFLASHTX1MASK in slot 9.
        /// </summary>
        public enum  TypeTx1MaskFlashCurrent : byte
        {
        Value_15_625 = 0,
        Value_31_250 = 1,
        Value_46_875 = 2,
        Value_62_500 = 3,
        Value_78_125 = 4,
        Value_93_750 = 5,
        Value_109_375 = 6,
        Value_125_000 = 7,
        Value_140_625 = 8,
        Value_156_250 = 9,
        Value_171_875 = 10,
        Value_187_500 = 11,
        Value_203_125 = 12,
        Value_218_750 = 13,
        Value_234_375 = 14,
        Value_250_000 = 15,
        Value_265_625 = 16,
        Value_281_250 = 17,
        Value_296_875 = 18,
        Value_312_500 = 19,
        Value_328_125 = 20,
        Value_343_750 = 21,
        Value_359_375 = 22,
        Value_375_000 = 23,
        Value_390_625 = 24,
        Value_406_250 = 25,
        Value_421_875 = 26,
        Value_437_500 = 27,
        Value_453_125 = 28,
        Value_468_750 = 29,
        Value_484_375 = 30,
        Value_500_000 = 31,
        Value_515_625 = 32,
        Value_531_250 = 33,
        Value_546_875 = 34,
        Value_562_500 = 35,
        Value_578_125 = 36,
        Value_593_750 = 37,
        Value_609_375 = 38,
        Value_625_000 = 39,
        Value_640_625 = 40,
        Value_656_250 = 41,
        Value_671_875 = 42,
        Value_687_500 = 43,
        Value_703_125 = 44,
        Value_718_750 = 45,
        Value_734_375 = 46,
        Value_750_000 = 47,
        Value_765_625 = 48,
        Value_781_250 = 49,
        Value_796_875 = 50,
        Value_812_500 = 51,
        Value_828_125 = 52,
        Value_843_750 = 53,
        Value_859_375 = 54,
        Value_875_000 = 55,
        Value_890_625 = 56,
        Value_906_250 = 57,
        Value_921_875 = 58,
        Value_937_500 = 59,
        Value_953_125 = 60,
        Value_968_750 = 61,
        Value_984_375 = 62,
        Value_1000_000 = 63,

        };
        /// <summary>
        /// Two codes for TX1MASKTX1MASKPD in slot 9.
        /// </summary>
        public enum  TypeTx1MaskPullDownResistor : byte
        {
        TX1MaskPullDownResistorNotEnabled = 0,
        TX1MaskPullDownResistorEnabled = 1,

        };
        /// <summary>
        /// Two codes for TX2MASKTX2MASKEN in slot 10.
        /// </summary>
        public enum  TypeTx2MaskEnable : byte
        {
        TX2MaskOnOffControlNotEnabled = 0,
        TX2MaskOnOffControlEnabled = 1,

        };
        /// <summary>
        /// 64 members, codes 0 to 63, for TX2MASKFLASHTX2MASK in slot 10; it is a separate type
        /// from the first mask's current enum.
        /// </summary>
        public enum  TypeTx2MaskFlashCurrent : byte
        {
        Value_15_625 = 0,
        Value_31_250 = 1,
        Value_46_875 = 2,
        Value_62_500 = 3,
        Value_78_125 = 4,
        Value_93_750 = 5,
        Value_109_375 = 6,
        Value_125_000 = 7,
        Value_140_625 = 8,
        Value_156_250 = 9,
        Value_171_875 = 10,
        Value_187_500 = 11,
        Value_203_125 = 12,
        Value_218_750 = 13,
        Value_234_375 = 14,
        Value_250_000 = 15,
        Value_265_625 = 16,
        Value_281_250 = 17,
        Value_296_875 = 18,
        Value_312_500 = 19,
        Value_328_125 = 20,
        Value_343_750 = 21,
        Value_359_375 = 22,
        Value_375_000 = 23,
        Value_390_625 = 24,
        Value_406_250 = 25,
        Value_421_875 = 26,
        Value_437_500 = 27,
        Value_453_125 = 28,
        Value_468_750 = 29,
        Value_484_375 = 30,
        Value_500_000 = 31,
        Value_515_625 = 32,
        Value_531_250 = 33,
        Value_546_875 = 34,
        Value_562_500 = 35,
        Value_578_125 = 36,
        Value_593_750 = 37,
        Value_609_375 = 38,
        Value_625_000 = 39,
        Value_640_625 = 40,
        Value_656_250 = 41,
        Value_671_875 = 42,
        Value_687_500 = 43,
        Value_703_125 = 44,
        Value_718_750 = 45,
        Value_734_375 = 46,
        Value_750_000 = 47,
        Value_765_625 = 48,
        Value_781_250 = 49,
        Value_796_875 = 50,
        Value_812_500 = 51,
        Value_828_125 = 52,
        Value_843_750 = 53,
        Value_859_375 = 54,
        Value_875_000 = 55,
        Value_890_625 = 56,
        Value_906_250 = 57,
        Value_921_875 = 58,
        Value_937_500 = 59,
        Value_953_125 = 60,
        Value_968_750 = 61,
        Value_984_375 = 62,
        Value_1000_000 = 63,

        };
        /// <summary>
        /// Two codes for TX2MASKTX2MASKPD, the last slot-10 field.
        /// </summary>
        public enum  TypeTx2MaskPullDownResistor : byte
        {
        TX2MaskPullDownResistorNotEnabled = 0,
        TX2MaskPullDownResistorEnabled = 1,

        };


    }
}
