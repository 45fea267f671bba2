/*
 * Drives an LED controller with seven outputs, P0 to P6, over I2C, using a register description
 * file. The constructor binds that file to the device address, and __Init turns eighteen named
 * value groups into pairs of transmit and receive messages indexed by IDX. Each public property
 * maps to one field id inside one of those messages, so several properties share a single message
 * and a single bus transfer. Getters always run a read transfer on the receive message and take
 * their field from it. Setters write their field into the transmit buffer and either send the
 * whole group at once or, when AutoFlush is false, mark it for a later Flush. Each value group
 * exists twice, plain and with an AI suffix, under separate indices.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// LED driver for 7 LEDs.
    /// </summary>
    public class Tca6507
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="board">The board class.</param>
        /// <param name="i2c_addr">The device address.</param>
        /// <param name="dorlenex_directory">The path to the DORLENEX file.</param>
        public Tca6507(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // The register description file is looked up by its fixed file name inside
            // dorlenex_directory and bound to this address. __Init must run last, because it reads
            // value groups through m_dorlenex_master and uses m_i2c_addr.
            m_dorlenex_map = new DorlenexMap();
            // The directory is added to the map's search list, and the file name on the next line
            // is fixed. Only the folder can vary between callers.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, @"tca6507.dorlenex");
            m_dorlenex_master  = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr    = i2c_addr;
            // With auto flush on from the start, every setter call becomes an immediate bus write
            // unless the caller turns AutoFlush off.
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// SelectP0 to SelectP6 all use the message at IDX.RD_WR_SELECT and differ only in field
        /// id. A setter sends the whole group, so the other six select fields go out with whatever
        /// this object's transmit buffer holds for them, not with values read back from the device.
        /// </summary>
        public TypeSelect SelectP0
        {
            // The field is cast straight to the enum with no range check. A field value outside 0
            // to 7 comes back as an unnamed TypeSelect value rather than an error.
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p0"); }
            // The enum is narrowed to byte and then widened to uint for __SetValueUInt. The number
            // written is the enum's code, for example 6 for
            // LEDBlinkingWithIntensityCharacteristicsOfBANK0PWM0.
            set { __SetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p0", (byte)value); }
        }

        public TypeSelect SelectP1
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p1"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p1", (byte)value); }
        }

        public TypeSelect SelectP2
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p2"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p2", (byte)value); }
        }

        public TypeSelect SelectP3
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p3"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p3", (byte)value); }
        }

        public TypeSelect SelectP4
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p4"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p4", (byte)value); }
        }

        public TypeSelect SelectP5
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p5"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p5", (byte)value); }
        }

        public TypeSelect SelectP6
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p6"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT, @"value__select_p6", (byte)value); }
        }

        /// <summary>
        /// FADE ON time for BANK0.
        /// </summary>
        public TypeTiming FadeOnTimeBANK0
        {
            // The returned number is the TypeTiming code, not the number in its name. A field
            // holding 6 reads back as Value_512, and writing Value_512 stores 6.
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_ON_TIME, @"value__fadeon_time_bank0"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_ON_TIME, @"value__fadeon_time_bank0", (byte)value); }
        }

        /// <summary>
        /// FADE ON time for BANK1.
        /// </summary>
        public TypeTiming FadeOnTimeBANK1
        {
            // Both banks live in one message, so reading bank 1 also performs a full read transfer
            // of the group that holds bank 0.
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_ON_TIME, @"value__fadeon_time_bank1"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_ON_TIME, @"value__fadeon_time_bank1", (byte)value); }
        }

        /// <summary>
        /// FULLY ON time for BANK0
        /// </summary>
        public TypeTiming FullyOnTimeBANK0
        {
            // Each timing phase has its own message index, so changing fully-on time never resends
            // fade-on or fade-off data.
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME, @"value__fullyon_time_bank0"); }
            set { __SetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME, @"value__fullyon_time_bank0", (byte)value); }
        }

        /// <summary>
        /// FULLY ON time for BANK1.
        /// </summary>
        public TypeTiming FullyOnTimeBANK1
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME, @"value__fullyon_time_bank1"); }
            set { __SetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME, @"value__fullyon_time_bank1", (byte)value); }
        }

        /// <summary>
        /// FADE OFF time for BANK0.
        /// </summary>
        public TypeTiming FadeOffTimeBANK0
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME, @"value__fadeoff_time_bank0"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME, @"value__fadeoff_time_bank0", (byte)value); }
        }

        /// <summary>
        /// FADE OFF time for BANK1.
        /// </summary>
        public TypeTiming FadeOffTimeBANK1
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME, @"value__fadeoff_time_bank1"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME, @"value__fadeoff_time_bank1", (byte)value); }
        }

        /// <summary>
        /// FIRST FULLY OFF time for BANK0.
        /// </summary>
        public TypeTiming FirstFullyOffTimeBANK0
        {
            // The first and second fully-off times are separate value groups with separate
            // pending-flush flags.
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME, @"value__first_fullyoff_time_bank0"); }
            set { __SetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME, @"value__first_fullyoff_time_bank0", (byte)value); }
        }

        /// <summary>
        /// FIRST FULLY OFF time for BANK1.
        /// </summary>
        public TypeTiming FirstFullyOffTimeBANK1
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME, @"value__first_fullyoff_time_bank1"); }
            set { __SetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME, @"value__first_fullyoff_time_bank1", (byte)value); }
        }

        /// <summary>
        /// SECOND FULLY OFF time for BANK0.
        /// </summary>
        public TypeTiming SecondFullyOffTimeBANK0
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME, @"value__second_fullyoff_time_bank0"); }
            set { __SetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME, @"value__second_fullyoff_time_bank0", (byte)value); }
        }

        /// <summary>
        /// SECOND FULLY OFF time for BANK1.
        /// </summary>
        public TypeTiming SecondFullyOffTimeBANK1
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME, @"value__second_fullyoff_time_bank1"); }
            set { __SetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME, @"value__second_fullyoff_time_bank1", (byte)value); }
        }

        /// <summary>
        /// Intensity is a plain byte with no enum. The uint from the field goes through an
        /// unchecked cast, so only its low eight bits are returned.
        /// </summary>
        public byte MaximumIntensityBANK0
        {
            get { return (byte) __GetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY, @"value__maximum_intensity_bank0"); }
            set { __SetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY, @"value__maximum_intensity_bank0", value); }
        }

        public byte MaximumIntensityBANK1
        {
            get { return (byte) __GetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY, @"value__maximum_intensity_bank1"); }
            set { __SetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY, @"value__maximum_intensity_bank1", value); }
        }

        /// <summary>
        /// MASTER INTENSITY for ALD.
        /// </summary>
        public byte MasterIntensityALD
        {
            // This message carries four kinds of field: the master intensity, the two PWM
            // maximum-intensity selectors and the two one-shot flags. Setting any one of them
            // resends all of them from the transmit buffer.
            get { return (byte) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__master_intensity_ald"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__master_intensity_ald", value); }
        }

        /// <summary>
        /// MAXIMUM INTENSITY controlled by PWM0 for ALD MODE.
        /// </summary>
        public TypeMaximumIntensityPwm MaximumIntensityPWM0
        {
            // The result is cast to TypeMaximumIntensityPwm. Only 0 (FValue) and 1 (ALDValue) have
            // names.
            get { return (TypeMaximumIntensityPwm) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__maximum_intensity_pwm0"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__maximum_intensity_pwm0", (byte)value); }
        }

        /// <summary>
        /// MAXIMUM INTENSITY controlled by PWM1 for ALD MODE.
        /// </summary>
        public TypeMaximumIntensityPwm MaximumIntensityPWM1
        {
            get { return (TypeMaximumIntensityPwm) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__maximum_intensity_pwm1"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__maximum_intensity_pwm1", (byte)value); }
        }

        /// <summary>
        /// Same message as MasterIntensityALD. Reading it costs one full read of that group.
        /// </summary>
        public TypeOneShot OneShotPWM0
        {
            get { return (TypeOneShot) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__oneshot_pwm0"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__oneshot_pwm0", (byte)value); }
        }

        public TypeOneShot OneShotPWM1
        {
            get { return (TypeOneShot) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__oneshot_pwm1"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__oneshot_pwm1", (byte)value); }
        }

        /// <summary>
        /// Write-only: there is no getter. __Init still builds a receive message for
        /// WR_INITIALIZATION, but nothing in this class reads through it.
        /// </summary>
        public TypeInitialization InitializationBANK0
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION, @"value__initialization_bank0", (byte)value); }
        }

        public TypeInitialization InitializationBANK1
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION, @"value__initialization_bank1", (byte)value); }
        }

        /// <summary>
        /// The value is the TypeInitializationPwm code, 0 for Unmodified or 1 for Initialize,
        /// written into the same message as the bank initialization fields.
        /// </summary>
        public TypeInitializationPwm InitializePWM0
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION, @"value__initialize_pwm0", (byte)value); }
        }

        public TypeInitializationPwm InitializePWM1
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION, @"value__initialize_pwm1", (byte)value); }
        }

        /// <summary>
        /// The AI select fields use IDX.RD_WR_SELECT_AI. AI and plain properties therefore never
        /// share a transmit buffer or a flush flag, and writing one never resends the other.
        /// </summary>
        public TypeSelect SelectP0AI
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p0_ai", (byte)value); }
        }

        public TypeSelect SelectP1AI
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p1_ai", (byte)value); }
        }

        public TypeSelect SelectP2AI
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p2_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p2_ai", (byte)value); }
        }

        public TypeSelect SelectP3AI
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p3_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p3_ai", (byte)value); }
        }

        public TypeSelect SelectP4AI
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p4_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p4_ai", (byte)value); }
        }

        public TypeSelect SelectP5AI
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p5_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p5_ai", (byte)value); }
        }

        public TypeSelect SelectP6AI
        {
            get { return (TypeSelect) __GetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p6_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SELECT_AI, @"value__select_p6_ai", (byte)value); }
        }

        /// <summary>
        /// FADE ON time for BANK0 AI.
        /// </summary>
        public TypeTiming FadeOnTimeBANK0AI
        {
            // Same code mapping as the plain TypeTiming properties, through a separate AI message.
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_ON_TIME_AI, @"value__fadeon_time_bank0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_ON_TIME_AI, @"value__fadeon_time_bank0_ai", (byte)value); }
        }

        /// <summary>
        /// FADE ON time for BANK1 AI.
        /// </summary>
        public TypeTiming FadeOnTimeBANK1AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_ON_TIME_AI, @"value__fadeon_time_bank1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_ON_TIME_AI, @"value__fadeon_time_bank1_ai", (byte)value); }
        }

        /// <summary>
        /// FULLY ON time for BANK0 AI.
        /// </summary>
        public TypeTiming FullyOnTimeBANK0AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME_AI, @"value__fullyon_time_bank0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME_AI, @"value__fullyon_time_bank0_ai", (byte)value); }
        }

        /// <summary>
        /// FULLY ON time for BANK1 AI.
        /// </summary>
        public TypeTiming FullyOnTimeBANK1AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME_AI, @"value__fullyon_time_bank1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FULLY_ON_TIME_AI, @"value__fullyon_time_bank1_ai", (byte)value); }
        }

        /// <summary>
        /// FADE OFF time for BANK0 AI.
        /// </summary>
        public TypeTiming FadeOffTimeBANK0AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME_AI, @"value__fadeoff_time_bank0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME_AI, @"value__fadeoff_time_bank0_ai", (byte)value); }
        }

        /// <summary>
        /// FADE OFF time for BANK1 AI.
        /// </summary>
        public TypeTiming FadeOffTimeBANK1AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME_AI, @"value__fadeoff_time_bank1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FADE_OFF_TIME_AI, @"value__fadeoff_time_bank1_ai", (byte)value); }
        }

        /// <summary>
        /// FIRST FULLY OFF time for BANK0 AI.
        /// </summary>
        public TypeTiming FirstFullyOffTimeBANK0AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME_AI, @"value__first_fullyoff_time_bank0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME_AI, @"value__first_fullyoff_time_bank0_ai", (byte)value); }
        }

        /// <summary>
        /// FIRST FULLY OFF time for BANK1 AI.
        /// </summary>
        public TypeTiming FirstFullyOffTimeBANK1AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME_AI, @"value__first_fullyoff_time_bank1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_FIRST_FULLY_OFF_TIME_AI, @"value__first_fullyoff_time_bank1_ai", (byte)value); }
        }

        /// <summary>
        /// SECOND FULLY OFF time for BANK0 AI.
        /// </summary>
        public TypeTiming SecondFullyOffTimeBANK0AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME_AI, @"value__second_fullyoff_time_bank0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME_AI, @"value__second_fullyoff_time_bank0_ai", (byte)value); }
        }

        /// <summary>
        /// SECOND FULLY OFF time for BANK1 AI.
        /// </summary>
        public TypeTiming SecondFullyOffTimeBANK1AI
        {
            get { return (TypeTiming) __GetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME_AI, @"value__second_fullyoff_time_bank1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_SECOND_FULLY_OFF_TIME_AI, @"value__second_fullyoff_time_bank1_ai", (byte)value); }
        }

        /// <summary>
        /// As with the plain bank intensities, the getter keeps only the low byte of the field.
        /// </summary>
        public byte MaximumIntensityBANK0AI
        {
            get { return (byte) __GetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY_AI, @"value__maximum_intensity_bank0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY_AI, @"value__maximum_intensity_bank0_ai", value); }
        }

        public byte MaximumIntensityBANK1AI
        {
            get { return (byte) __GetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY_AI, @"value__maximum_intensity_bank1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_MAXIMUM_INTENSITY_AI, @"value__maximum_intensity_bank1_ai", value); }
        }

        /// <summary>
        /// Shares IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI with the AI PWM and one-shot properties
        /// below.
        /// </summary>
        public byte MasterIntensityALDAI
        {
            get { return (byte) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__master_intensity_ald_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__master_intensity_ald_ai", value); }
        }

        /// <summary>
        /// MAXIMUM INTENSITY controlled by PWM0 for ALD MODE
        /// </summary>
        public TypeMaximumIntensityPwm MaximumIntensityPWM0AI
        {
            get { return (TypeMaximumIntensityPwm) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__maximum_intensity_pwm0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__maximum_intensity_pwm0_ai", (byte)value); }
        }

        /// <summary>
        /// MAXIMUM INTENSITY controlled by PWM1 for ALD MODE
        /// </summary>
        public TypeMaximumIntensityPwm MaximumIntensityPWM1AI
        {
            get { return (TypeMaximumIntensityPwm) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__maximum_intensity_pwm1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__maximum_intensity_pwm1_ai", (byte)value); }
        }

        /// <summary>
        /// One-shot flag for PWM0 in the AI group. 0 is NormalMode and 1 is OneShotMode.
        /// </summary>
        public TypeOneShot OneShotPWM0AI
        {
            get { return (TypeOneShot) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__oneshot_pwm0_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__oneshot_pwm0_ai", (byte)value); }
        }

        public TypeOneShot OneShotPWM1AI
        {
            get { return (TypeOneShot) __GetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__oneshot_pwm1_ai"); }
            set { __SetValueUInt((int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__oneshot_pwm1_ai", (byte)value); }
        }

        /// <summary>
        /// Write-only, like InitializationBANK0. No getter reads the WR_INITIALIZATION_AI receive
        /// message.
        /// </summary>
        public TypeInitialization InitializationBANK0AI
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION_AI, @"value__initialization_bank0_ai", (byte)value); }
        }

        public TypeInitialization InitializationBANK1AI
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION_AI, @"value__initialization_bank1_ai", (byte)value); }
        }

        public TypeInitializationPwm InitializePWM0AI
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION_AI, @"value__initialize_pwm0_ai", (byte)value); }
        }

        public TypeInitializationPwm InitializePWM1AI
        {
            set { __SetValueUInt((int)IDX.WR_INITIALIZATION_AI, @"value__initialize_pwm1_ai", (byte)value); }
        }

        /// <summary>
        /// Per-output mode codes 0 to 7. Each select property stores one of these codes in its own
        /// field.
        /// </summary>
        public enum TypeSelect : byte
        {
            LEDOffHighImpedance = 0,
            /// <summary>
            /// Codes 0 and 1 carry the same state name, so both switch the output off. The suffix
            /// only keeps the enum member names distinct.
            /// </summary>
            LEDOffHighImpedance__1 = 1,
            LEDOnSteadilyWithMaximumIntensityValueOfPWM0ALDValueOrBRIGHTF0Value = 2,
            LEDOnSteadilyWithMaximumIntensityValueOfPWM1ALDValueOrBRIGHTF1Value = 3,
            LEDFullyOnOutputLow = 4,
            LEDOnAtBrightnessSetByOneShotMasterIntensityRegister = 5,
            LEDBlinkingWithIntensityCharacteristicsOfBANK0PWM0 = 6,
            LEDBlinkingWithIntensityCharacteristicsOfBANK1PWM1 = 7,
        }

        /// <summary>
        /// The number in each name grows faster than the code. Value_4096 is code 12 and
        /// Value_16320 is code 15, so 16 codes cover the whole range. Always pass the member, not
        /// the number in its name.
        /// </summary>
        public enum TypeTiming : byte
        {
            Value_0 = 0,
            Value_64 = 1,
            Value_128 = 2,
            Value_192 = 3,
            Value_256 = 4,
            Value_384 = 5,
            Value_512 = 6,
            Value_768 = 7,
            Value_1024 = 8,
            Value_1536 = 9,
            Value_2048 = 10,
            Value_3072 = 11,
            Value_4096 = 12,
            Value_5760 = 13,
            Value_8128 = 14,
            Value_16320 = 15,
        }

        /// <summary>
        /// Eight start regions, codes 0 to 7, used by the write-only bank initialization
        /// properties.
        /// </summary>
        public enum TypeInitialization : byte
        {
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionA1 = 0,
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionB1 = 1,
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionC1 = 2,
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionD = 3,
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionA2 = 4,
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionB2 = 5,
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionC2 = 6,
            /// <summary>
            /// BEGINNING AT REGION
            /// </summary>
            BeginningAtRegionE = 7,
        }

        /// <summary>
        /// Two-state code for the PWM initialization fields. 0 leaves the PWM unmodified.
        /// </summary>
        public enum TypeInitializationPwm : byte
        {
            Unmodified = 0,
            Initialize = 1,
        }

        /// <summary>
        /// Chooses the source of a PWM's maximum intensity. 0 is FValue and 1 is ALDValue.
        /// </summary>
        public enum TypeMaximumIntensityPwm : byte
        {
            FValue = 0,
            ALDValue = 1,
        }

        /// <summary>
        /// Two-state code for the one-shot fields.
        /// </summary>
        public enum TypeOneShot : byte
        {
            NormalMode = 0,
            OneShotMode = 1,
        }

        /// <summary>
        /// Turning this off makes setters only mark their message as pending. Turning it on sends
        /// everything marked so far before returning.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // The field is updated before Flush runs, and Flush does not check it. Setting
                // false never triggers a transfer, and setting true twice just finds nothing
                // pending the second time.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                    this.Flush();
            }
        }

        /// <summary>
        /// force a flush/resync
        /// </summary>
        public void Flush()
        {
            // Goes through the messages in IDX order and sends each pending message once, however
            // many of its fields were set. For example, setting SelectP0 and SelectP3 with
            // AutoFlush off causes a single transfer here.
            for (int i = 0 ; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
                    // If TransferData throws, the flag for this index stays true and later indices
                    // are not visited, so a later Flush retries from this message.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        #region Implementation
        /// <summary>
        /// Holds the search directory and the file binding for this address. It is passed to the
        /// master in the constructor.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer, for reads in __GetValueUInt and for writes in
        /// __TransferDataTx and Flush.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Write buffers, one per IDX value. Setters change fields here, and the buffers keep their
        /// contents between calls.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Read-side messages, one per IDX value. They are typed as the base message so that, when
        /// process_call is true, an entry can be the transmit message itself.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// One pending-write flag per message. It is set only while AutoFlush is false and cleared
        /// only by Flush after a successful transfer.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The values are array indices into the three message arrays, and NUMBER_OF_MESSAGES, here
        /// 18, sizes them. A new entry must go before NUMBER_OF_MESSAGES and needs its own
        /// __InitMsgs call in __Init.
        /// </summary>
        private enum IDX : int
        {
            RD_WR_SELECT = 0,
            RD_WR_FADE_ON_TIME,
            RD_WR_FULLY_ON_TIME,
            RD_WR_FADE_OFF_TIME,
            RD_WR_FIRST_FULLY_OFF_TIME,
            RD_WR_SECOND_FULLY_OFF_TIME,
            RD_WR_MAXIMUM_INTENSITY,
            RD_WR_ONE_SHOT_MASTER_INTENSITY,
            WR_INITIALIZATION,
            RD_WR_SELECT_AI,
            RD_WR_FADE_ON_TIME_AI,
            RD_WR_FULLY_ON_TIME_AI,
            RD_WR_FADE_OFF_TIME_AI,
            RD_WR_FIRST_FULLY_OFF_TIME_AI,
            RD_WR_SECOND_FULLY_OFF_TIME_AI,
            RD_WR_MAXIMUM_INTENSITY_AI,
            RD_WR_ONE_SHOT_MASTER_INTENSITY_AI,
            WR_INITIALIZATION_AI,
            NUMBER_OF_MESSAGES
        }

        /// <summary>
        /// Looks up a value group by id and stores matching transmit and receive messages at idx,
        /// both addressed to m_i2c_addr.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_group_idx = value_groups.FindIndexById(id);
            // An id not found in the loaded file stops construction here with an exception. No
            // partially built object is returned.
            if (value_group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            // Every call in __Init passes false, so each index gets a separate receive message,
            // and reads and writes never share one buffer.
            if (process_call)
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
        }

        private void __Init()
        {
            // Value groups are taken for this object's address, which the constructor bound to the
            // description file.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The arrays start filled with null. Each slot is filled by the matching __InitMsgs
            // call that follows.
            m_msgs_tx = new DorlenexMasterMessageTx[(int) IDX.NUMBER_OF_MESSAGES];
            m_msgs_rx = new DorlenexMasterMessage[(int) IDX.NUMBER_OF_MESSAGES];
            m_tx_flush_needed = new bool[(int) IDX.NUMBER_OF_MESSAGES];

            // Only the first field id of each group is checked here. Ids such as value__select_p1
            // are resolved only when a property uses them.
            __InitMsgs(value_groups, (int)IDX.RD_WR_SELECT, @"value__select_p0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FADE_ON_TIME, @"value__fadeon_time_bank0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FULLY_ON_TIME, @"value__fullyon_time_bank0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FADE_OFF_TIME, @"value__fadeoff_time_bank0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FIRST_FULLY_OFF_TIME, @"value__first_fullyoff_time_bank0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_SECOND_FULLY_OFF_TIME, @"value__second_fullyoff_time_bank0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_MAXIMUM_INTENSITY, @"value__maximum_intensity_bank0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY, @"value__master_intensity_ald", false);
            __InitMsgs(value_groups, (int)IDX.WR_INITIALIZATION, @"value__initialization_bank0", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_SELECT_AI, @"value__select_p0_ai", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FADE_ON_TIME_AI, @"value__fadeon_time_bank0_ai", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FULLY_ON_TIME_AI, @"value__fullyon_time_bank0_ai", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FADE_OFF_TIME_AI, @"value__fadeoff_time_bank0_ai", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_FIRST_FULLY_OFF_TIME_AI, @"value__first_fullyoff_time_bank0_ai", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_SECOND_FULLY_OFF_TIME_AI, @"value__second_fullyoff_time_bank0_ai", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_MAXIMUM_INTENSITY_AI, @"value__maximum_intensity_bank0_ai", false);
            __InitMsgs(value_groups, (int)IDX.RD_WR_ONE_SHOT_MASTER_INTENSITY_AI, @"value__master_intensity_ald_ai", false);
            __InitMsgs(value_groups, (int)IDX.WR_INITIALIZATION_AI, @"value__initialization_bank0_ai", false);

            // Relies on every transmit slot being filled, since a slot without an __InitMsgs call
            // would be null and throw here. The defaults become the buffer contents that later
            // partial writes send for untouched fields.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        /// <summary>
        /// Shared by all setters. With AutoFlush on, the message goes out now. Otherwise only its
        /// index is marked, so repeated writes to one group between flushes cost a single transfer.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Always reads from the device first and never looks at m_msgs_tx. A value set while
        /// AutoFlush is false is not what the getter reports until Flush has sent it.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Common path for every setter. The field is stored in the transmit buffer first, so the
        /// transfer or later flush sends the new value together with the group's other buffered
        /// fields.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }
        #endregion
    }
}
