/*
 * Drives one accelerometer at a single I2C address through a register map loaded from a
 * description file, and exposes each field of each register group as a typed property. The
 * constructor builds the map and the master, then __Init finds thirty value groups by the id of a
 * field in each. For every group it creates a transmit message and a receive message at the same
 * index in parallel arrays. Every getter transfers that group's receive message and then extracts
 * one field, so every read goes to the bus. Every setter writes one field into the group's
 * transmit message, then either sends it at once or, when AutoFlush is false, marks the index for
 * Flush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Properties are organised by the index they pass to the helpers, and fields sharing an index
    /// share one pair of messages. Index 11 carries eight fields, 14 carries five, 15 seven, 16
    /// two, 17 five, 18, 19 and 20 eight each, 21 six, 25 three, 26 two, 27 six, and 28 and 29 four
    /// each. Indices 0 to 10, 12, 13 and 22 to 24 each carry one value, such as a threshold, an
    /// offset or an axis reading.
    /// </summary>
    public class Adxl346
    {
        /// <summary>
        /// Maps register groups from the description file onto this device address; it is set up
        /// before m_dorlenex_master.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map = null;
        /// <summary>
        /// Performs every bus transfer made by this object: each property read, each immediate
        /// write, and each deferred write sent by Flush all go through its TransferData.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master = null;
        /// <summary>
        /// Device address passed to GetValueGroups and to the constructor of every message in
        /// __InitMsgs; it is assigned in the constructor before __Init reads it.
        /// </summary>
        private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// Holds one transmit message per value group, at indices 0 to 29 as assigned in __Init. A
        /// setter changes only one field of a message. The message's other fields keep whatever was
        /// last stored in them through this object, starting from the defaults loaded by
        /// SetDefaultData, and they stay part of the message that is transferred. Reads never copy
        /// device values into these messages.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx = null;
        /// <summary>
        /// Holds receive messages at the same indices as m_msgs_tx. Its element type is the base
        /// message class so that an entry can be either a separate receive message or, for a
        /// process call, the transmit entry itself. Setters never touch a separate receive message,
        /// so a value set while AutoFlush is false is not in what a getter returns.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx = null;
        /// <summary>
        /// True sends each set at once. False defers the set until Flush runs or until AutoFlush is
        /// set back to true.
        /// </summary>
        private bool m_tx_auto_flush = true;
        /// <summary>
        /// Pending-write flags, parallel to m_msgs_tx. Only __TransferDataTx sets an entry and only
        /// Flush clears one. Several deferred sets to fields of one group therefore leave a single
        /// flag and produce one later transfer that carries all of their last values.
        /// </summary>
        private bool[] m_tx_flush_needed = null;

        /// <summary>
        /// Like every enum in this class, it is backed by byte. Its member values are the raw field
        /// values: setters cast the member to byte, which widens to uint, and getters cast the raw
        /// uint back to the enum.
        /// </summary>
        public enum TypeActInactCtlActAcDc : byte
        {
            /// <summary>
            /// DC Coupled Operation
            /// </summary>
            DetectActivityOfDCCoupledOperation = 0,
            /// <summary>
            /// AC Coupled Operation
            /// </summary>
            DetectActivityOfACCoupledOperation = 1,
        }

        public enum TypeActInactCtlActX : byte
        {
            /// <summary>
            /// Disable X
            /// </summary>
            DisableXAxisActivityDetection = 0,
            /// <summary>
            /// Enable X
            /// </summary>
            EnableXAxisActivityDetection = 1,
        }

        public enum TypeActInactCtlActY : byte
        {
            /// <summary>
            /// Disable Y
            /// </summary>
            DisableYAxisActivityDetection = 0,
            /// <summary>
            /// Enable Y
            /// </summary>
            EnableYAxisActivityDetection = 1,
        }

        public enum TypeActInactCtlActZ : byte
        {
            /// <summary>
            /// Disable Z
            /// </summary>
            DisableZAxisActivityDetection = 0,
            /// <summary>
            /// Enable Z
            /// </summary>
            EnableZAxisActivityDetection = 1,
        }

        public enum TypeActInactCtlInactAcDc : byte
        {
            /// <summary>
            /// DC Coupled Operation
            /// </summary>
            DetectInactivityOfDCCoupledOperation = 0,
            /// <summary>
            /// AC Coupled Operation
            /// </summary>
            DetectInactivityOfACCoupledOperation = 1,
        }

        public enum TypeActInactCtlInactX : byte
        {
            /// <summary>
            /// Disable X
            /// </summary>
            DisableXAxisInactivityDetection = 0,
            /// <summary>
            /// Enable X
            /// </summary>
            EnableXAxisInactivityDetection = 1,
        }

        public enum TypeActInactCtlInactY : byte
        {
            /// <summary>
            /// Disable Y
            /// </summary>
            DisableYAxisInactivityDetection = 0,
            /// <summary>
            /// Enable Y
            /// </summary>
            EnableYAxisInactivityDetection = 1,
        }

        public enum TypeActInactCtlInactZ : byte
        {
            /// <summary>
            /// Disable Z
            /// </summary>
            DisableZAxisInactivityDetection = 0,
            /// <summary>
            /// Enable Z
            /// </summary>
            EnableZAxisInactivityDetection = 1,
        }

        public enum TypeActTapStatusActXSrc : byte
        {
            /// <summary>
            /// No Involvement
            /// </summary>
            NoInvolvementInActivityEventInXAxis = 0,
            /// <summary>
            /// Involvement
            /// </summary>
            InvolvementInActivityEventInXAxis = 1,
        }

        public enum TypeActTapStatusActYSrc : byte
        {
            /// <summary>
            /// No Involvement
            /// </summary>
            NoInvolvementInActivityEventInYAxis = 0,
            /// <summary>
            /// Involvement
            /// </summary>
            InvolvementInActivityEventInYAxis = 1,
        }

        public enum TypeActTapStatusActZSrc : byte
        {
            /// <summary>
            /// No Involvement
            /// </summary>
            NoInvolvementInActivityEventInZAxis = 0,
            /// <summary>
            /// Involvement
            /// </summary>
            InvolvementInActivityEventInZAxis = 1,
        }

        public enum TypeActTapStatusAsleep : byte
        {
            /// <summary>
            /// Not Asleep
            /// </summary>
            ThePartIsNotAsleep = 0,
            /// <summary>
            /// Asleep
            /// </summary>
            ThePartIsAsleep = 1,
        }

        public enum TypeActTapStatusTapXSrc : byte
        {
            /// <summary>
            /// No Involvement
            /// </summary>
            NoInvolvementInTapEventInXAxis = 0,
            /// <summary>
            /// Involvement
            /// </summary>
            InvolvementInTapEventInXAxis = 1,
        }

        public enum TypeActTapStatusTapYSrc : byte
        {
            /// <summary>
            /// No Involvement
            /// </summary>
            NoInvolvementInTapEventInYAxis = 0,
            /// <summary>
            /// Involvement
            /// </summary>
            InvolvementInTapEventInYAxis = 1,
        }

        public enum TypeActTapStatusTapZSrc : byte
        {
            /// <summary>
            /// No Involvement
            /// </summary>
            NoInvolvementInTapEventInZAxis = 0,
            /// <summary>
            /// Involvement
            /// </summary>
            InvolvementInTapEventInZAxis = 1,
        }

        public enum TypeBwRateLowPower : byte
        {
            /// <summary>
            /// Normal
            /// </summary>
            NormalOperation = 0,
            /// <summary>
            /// Low Power
            /// </summary>
            ReducedPowerOperation = 1,
        }

        /// <summary>
        /// Members run from 0 to 15 in the order of their summaries. For example, Value_100 is
        /// written as raw 10, and a raw 10 read back maps to Value_100.
        /// </summary>
        public enum TypeBwRateRateBits : byte
        {
            /// <summary>
            /// 0.10Hz
            /// </summary>
            Value_0_10 = 0,
            /// <summary>
            /// 0.20Hz
            /// </summary>
            Value_0_20 = 1,
            /// <summary>
            /// 0.39Hz
            /// </summary>
            Value_0_39 = 2,
            /// <summary>
            /// 0.78Hz
            /// </summary>
            Value_0_78 = 3,
            /// <summary>
            /// 1.56Hz
            /// </summary>
            Value_1_56 = 4,
            /// <summary>
            /// 3.13Hz
            /// </summary>
            Value_3_13 = 5,
            /// <summary>
            /// 6.25Hz
            /// </summary>
            Value_6_25 = 6,
            /// <summary>
            /// 12.5Hz
            /// </summary>
            Value_12_5 = 7,
            /// <summary>
            /// 25Hz
            /// </summary>
            Value_25 = 8,
            /// <summary>
            /// 50Hz
            /// </summary>
            Value_50 = 9,
            /// <summary>
            /// 100Hz
            /// </summary>
            Value_100 = 10,
            /// <summary>
            /// 200Hz
            /// </summary>
            Value_200 = 11,
            /// <summary>
            /// 400Hz
            /// </summary>
            Value_400 = 12,
            /// <summary>
            /// 800Hz
            /// </summary>
            Value_800 = 13,
            /// <summary>
            /// 1600Hz
            /// </summary>
            Value_1600 = 14,
            /// <summary>
            /// 3200Hz
            /// </summary>
            Value_3200 = 15,
        }

        public enum TypeDataFormatFullRes : byte
        {
            /// <summary>
            /// 10-bit
            /// </summary>
            Value_10BitMode = 0,
            /// <summary>
            /// Full Resolution
            /// </summary>
            FullResolution = 1,
        }

        public enum TypeDataFormatIntInvert : byte
        {
            /// <summary>
            /// Active High
            /// </summary>
            SetInterruptsToActiveHigh = 0,
            /// <summary>
            /// Active Low
            /// </summary>
            SetInterruptsToActiveLow = 1,
        }

        public enum TypeDataFormatJustify : byte
        {
            /// <summary>
            /// Sign Extended
            /// </summary>
            RightJustifiedModeWithSignExtension = 0,
            /// <summary>
            /// MSB Justified
            /// </summary>
            LeftMSBJustifiedMode = 1,
        }

        /// <summary>
        /// Raw values 0 to 3 map to the four ranges in their summaries. DataFormatRange writes one
        /// of them into group 21 together with the other five data-format fields.
        /// </summary>
        public enum TypeDataFormatRange : byte
        {
            /// <summary>
            /// +-2g
            /// </summary>
            Value_2g = 0,
            /// <summary>
            /// +-4g
            /// </summary>
            Value_4g = 1,
            /// <summary>
            /// +-8g
            /// </summary>
            Value_8g = 2,
            /// <summary>
            /// +-16g
            /// </summary>
            Value_16g = 3,
        }

        public enum TypeDataFormatSelfTest : byte
        {
            /// <summary>
            /// Disable
            /// </summary>
            DisableTheSelfTestForce = 0,
            /// <summary>
            /// Enable
            /// </summary>
            EnablesTheSelfTestForce = 1,
        }

        public enum TypeDataFormatSpi : byte
        {
            /// <summary>
            /// 4-Wire
            /// </summary>
            Value_4WireSPI = 0,
            /// <summary>
            /// 3-Wire
            /// </summary>
            Value_3WireSPI = 1,
        }

        /// <summary>
        /// FIFOCTLFIFOMode writes raw values 0 to 3 into group 25, where they travel in the same
        /// message as the trigger and sample-count fields.
        /// </summary>
        public enum TypeFifoCtlFifoMode : byte
        {
            /// <summary>
            /// FIFO bypassed
            /// </summary>
            BypassFIFOBypassed = 0,
            /// <summary>
            /// FIFO collect up to 32 values in FIFO
            /// </summary>
            FIFOCollectUpTo32ValuesInFIFO = 1,
            /// <summary>
            /// Stream FIFO holds the last 32 data values
            /// </summary>
            StreamFIFOHoldsTheLast32DataValues = 2,
            /// <summary>
            /// Trigger. Holds the last data samples before the trigger event
            /// </summary>
            TriggerFIFOHoldsTheLastDataSamplesBeforeTheTriggerEvent = 3,
        }

        public enum TypeFifoCtlTrigger : byte
        {
            /// <summary>
            /// Trigger INT1
            /// </summary>
            SetsTheTriggerEventOfTriggerModeToBeLinkedToINT1 = 0,
            /// <summary>
            /// Trigger INT2
            /// </summary>
            SetsTheTriggerEventOfTriggerModeToBeLinkedToINT2 = 1,
        }

        public enum TypeFifoStatusFifoTrig : byte
        {
            /// <summary>
            /// Event has not occurred
            /// </summary>
            FIFOTriggerEventHasNotOccurred = 0,
            /// <summary>
            /// Event has occurred
            /// </summary>
            FIFOTriggerEventOccurring = 1,
        }

        public enum TypeIntEnableActivity : byte
        {
            /// <summary>
            /// Disable Activity
            /// </summary>
            DisableActivityFunctionInterrupts = 0,
            /// <summary>
            /// Enable Activity
            /// </summary>
            EnableActivityFunctionInterrupts = 1,
        }

        public enum TypeIntEnableDataReady : byte
        {
            /// <summary>
            /// Disable Data Ready
            /// </summary>
            DisableDataReadyFunctionInterrupts = 0,
            /// <summary>
            /// Enable Data Ready
            /// </summary>
            EnableDataReadyFunctionInterrupts = 1,
        }

        public enum TypeIntEnableDoubleTap : byte
        {
            /// <summary>
            /// Disable Double Tap
            /// </summary>
            DisableDoubleTapFunctionInterrupts = 0,
            /// <summary>
            /// Enable Double Tap
            /// </summary>
            EnableDoubleTapFunctionInterrupts = 1,
        }

        public enum TypeIntEnableFreeFall : byte
        {
            /// <summary>
            /// Disable Free Fall
            /// </summary>
            DisableFreeFallFunctionInterrupts = 0,
            /// <summary>
            /// Enable Free Fall
            /// </summary>
            EnableFreeFallFunctionInterrupts = 1,
        }

        public enum TypeIntEnableInactivity : byte
        {
            /// <summary>
            /// Disable Inactivity
            /// </summary>
            DisableInactivityFunctionInterrupts = 0,
            /// <summary>
            /// Enable Inactivity
            /// </summary>
            EnableInactivityFunctionInterrupts = 1,
        }

        public enum TypeIntEnableOverrun : byte
        {
            /// <summary>
            /// Disable Overrun
            /// </summary>
            DisableOverrunFunctionInterrupts = 0,
            /// <summary>
            /// Enable Overrun
            /// </summary>
            EnableOverrunFunctionInterrupts = 1,
        }

        public enum TypeIntEnableSingleTap : byte
        {
            /// <summary>
            /// Disable Single Tap
            /// </summary>
            DisableSingleTapFunctionInterrupts = 0,
            /// <summary>
            /// Enable Single Tap
            /// </summary>
            EnableSingleTapFunctionInterrupts = 1,
        }

        public enum TypeIntEnableWatermark : byte
        {
            /// <summary>
            /// Disable Watermark
            /// </summary>
            DisableWatermarkFunctionInterrupts = 0,
            /// <summary>
            /// Enable Watermark
            /// </summary>
            EnableWatermarkFunctionInterrupts = 1,
        }

        public enum TypeIntMapActivity : byte
        {
            /// <summary>
            /// Int1 Activity
            /// </summary>
            SendActivityInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Activity
            /// </summary>
            SendActivityInterruptToINT2Pin = 1,
        }

        public enum TypeIntMapDataReady : byte
        {
            /// <summary>
            /// Int1 Data Ready
            /// </summary>
            SendDataReadyInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Data Ready
            /// </summary>
            SendDataReadyInterruptToINT2Pin = 1,
        }

        public enum TypeIntMapDoubleTap : byte
        {
            /// <summary>
            /// Int1 Double Tap
            /// </summary>
            SendDoubleTapInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Double Tap
            /// </summary>
            SendDoubleTapInterruptToINT2Pin = 1,
        }

        public enum TypeIntMapFreeFall : byte
        {
            /// <summary>
            /// Int1 Free Fall
            /// </summary>
            SendFreeFallInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Free Fall
            /// </summary>
            SendFreeFallInterruptToINT2Pin = 1,
        }

        public enum TypeIntMapInactivity : byte
        {
            /// <summary>
            /// Int1 Inactivity
            /// </summary>
            SendInactivityInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Inactivity
            /// </summary>
            SendInactivityInterruptToINT2Pin = 1,
        }

        public enum TypeIntMapOverrun : byte
        {
            /// <summary>
            /// Int1 Overrun
            /// </summary>
            SendOverrunInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Overrun
            /// </summary>
            SendOverrunInterruptToINT2Pin = 1,
        }

        public enum TypeIntMapSingleTap : byte
        {
            /// <summary>
            /// Int1 Single Tap
            /// </summary>
            SendSingleTapInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Single Tap
            /// </summary>
            SendSingleTapInterruptToINT2Pin = 1,
        }

        public enum TypeIntMapWatermark : byte
        {
            /// <summary>
            /// Int1 Watermark
            /// </summary>
            SendWatermarkInterruptToINT1Pin = 0,
            /// <summary>
            /// Int2 Watermark
            /// </summary>
            SendWatermarkInterruptToINT2Pin = 1,
        }

        public enum TypeIntSourceActivity : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            ActivityFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            ActivityFunctionHasTriggered = 1,
        }

        public enum TypeIntSourceDataReady : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            ActivityFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            ActivityFunctionHasTriggered = 1,
        }

        public enum TypeIntSourceDoubleTap : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            DataReadyFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            DataReadyFunctionHasTriggered = 1,
        }

        public enum TypeIntSourceFreeFall : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            FreeFallFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            FreeFallFunctionHasTriggered = 1,
        }

        public enum TypeIntSourceInactivity : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            InactivityFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            InactivityFunctionHasTriggered = 1,
        }

        public enum TypeIntSourceOverrun : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            ActivityFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            ActivityFunctionHasTriggered = 1,
        }

        public enum TypeIntSourceSingleTap : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            OverrunFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            OverrunFunctionHasTriggered = 1,
        }

        public enum TypeIntSourceWatermark : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            WatermarkFunctionEventNotOccurred = 0,
            /// <summary>
            /// Has
            /// </summary>
            WatermarkFunctionHasTriggered = 1,
        }

        /// <summary>
        /// Orient2DOrient reads raw values 0 to 3 into these members. Whether the reading is
        /// meaningful is reported separately by OrientV2, which is read in its own transfer.
        /// </summary>
        public enum TypeOrient2dOrient : byte
        {
            /// <summary>
            /// Portrait
            /// </summary>
            PortraitPositiveX = 0,
            /// <summary>
            /// Portrait
            /// </summary>
            PortraitNegativX = 1,
            /// <summary>
            /// Landscape
            /// </summary>
            LandscapePositiveY = 2,
            /// <summary>
            /// Landscape
            /// </summary>
            LandscapeNegativeY = 3,
        }
        /// <summary>
        /// Has no member for 0 and no summaries. Because the getter casts any raw value, a raw 0 or
        /// 7 yields an enum value that equals none of these members, so code switching on it needs
        /// a default case.
        /// </summary>
        public enum TypeOrient3dOrient : byte
        {
            TopZ = 1,
            LeftY = 2,
            FrontX = 3,
            BackX = 4,
            RightY = 5,
            BottomZ = 6
        }
        
        /// <summary>
        /// Raw values 0 to 7 map to the angles in the summaries, which grow roughly in steps of
        /// five degrees.
        /// </summary>
        public enum TypeOrientConfDeadzone : byte
        {
            /// <summary>
            /// 5.1 Degree
            /// </summary>
            Value_5_1 = 0,
            /// <summary>
            /// 10.2 Degree
            /// </summary>
            Value_10_2 = 1,
            /// <summary>
            /// 15.2 Degree
            /// </summary>
            Value_15_2 = 2,
            /// <summary>
            /// 20.4 Degree
            /// </summary>
            Value_20_4 = 3,
            /// <summary>
            /// 25.5 Degree
            /// </summary>
            Value_25_5 = 4,
            /// <summary>
            /// 30.8 Degree
            /// </summary>
            Value_30_8 = 5,
            /// <summary>
            /// 36.1 Degree
            /// </summary>
            Value_36_1 = 6,
            /// <summary>
            /// 41.4 Degree
            /// </summary>
            Value_41_4 = 7,
        }

        /// <summary>
        /// Raw values 0 to 7 map to the rates in the summaries, each step doubling the rate from
        /// 3.125Hz up to 400Hz.
        /// </summary>
        public enum TypeOrientConfDevisor : byte
        {
            /// <summary>
            /// 3.125Hz
            /// </summary>
            ODR9 = 0,
            /// <summary>
            /// 6.25Hz
            /// </summary>
            ODR22 = 1,
            /// <summary>
            /// 12.5Hz
            /// </summary>
            ODR50 = 2,
            /// <summary>
            /// 25Hz
            /// </summary>
            ODR100 = 3,
            /// <summary>
            /// 50Hz
            /// </summary>
            ODR200 = 4,
            /// <summary>
            /// 100Hz
            /// </summary>
            ODR400 = 5,
            /// <summary>
            /// 200Hz
            /// </summary>
            ODR800 = 6,
            /// <summary>
            /// 400Hz
            /// </summary>
            ODR1600 = 7,
        }

        public enum TypeOrientConfInt3d : byte
        {
            /// <summary>
            /// 2D
            /// </summary>
            Value_2D = 0,
            /// <summary>
            /// 3D
            /// </summary>
            Value_3D = 1,
        }

        public enum TypeOrientConfIntOrient : byte
        {
            /// <summary>
            /// Disabled
            /// </summary>
            OrientationInterruptDisabled = 0,
            /// <summary>
            /// Enabled
            /// </summary>
            OrientationInterruptEnabled = 1,
        }

        public enum TypeOrientV2 : byte
        {
            /// <summary>
            /// Not Valid
            /// </summary>
            Value_2DOrientationNotValid = 0,
            /// <summary>
            /// Valid
            /// </summary>
            Value_2DOrientationValid = 1,
        }

        public enum TypeOrientV3 : byte
        {
            /// <summary>
            /// Not Valid
            /// </summary>
            Value_3DOrientationNotValid = 0,
            /// <summary>
            /// Valid
            /// </summary>
            Value_3DOrientationValid = 1,
        }

        public enum TypePowerCtlAutoSleep : byte
        {
            /// <summary>
            /// Disable
            /// </summary>
            DisableAutomaticSwitchingToSleepMode = 0,
            /// <summary>
            /// Enable
            /// </summary>
            SwitchToSleepModeWhenInactivityIsDetected = 1,
        }

        public enum TypePowerCtlLink : byte
        {
            /// <summary>
            /// Concurrent
            /// </summary>
            InactivityAndActivityFunctionsAreConcurrent = 0,
            /// <summary>
            /// Linked
            /// </summary>
            DelaysTheStartOfTheActivityFunctionUntilInactivityIsDetected = 1,
        }

        public enum TypePowerCtlMeasure : byte
        {
            /// <summary>
            /// Standby
            /// </summary>
            StandbyMode = 0,
            /// <summary>
            /// Measurement
            /// </summary>
            MeasurementMode = 1,
        }

        public enum TypePowerCtlSleep : byte
        {
            /// <summary>
            /// Normal
            /// </summary>
            NormalOperation = 0,
            /// <summary>
            /// Sleep
            /// </summary>
            SleepMode = 1,
        }

        /// <summary>
        /// A larger raw value means a lower rate here: raw 0 is 8Hz and raw 3 is 1Hz.
        /// </summary>
        public enum TypePowerCtlWakeup : byte
        {
            /// <summary>
            /// 8Hz
            /// </summary>
            FrequencyReadingInSleepMode8Hz = 0,
            /// <summary>
            /// 4Hz
            /// </summary>
            FrequencyReadingInSleepMode4Hz = 1,
            /// <summary>
            /// 2Hz
            /// </summary>
            FrequencyReadingInSleepMode2Hz = 2,
            /// <summary>
            /// 1Hz
            /// </summary>
            FrequencyReadingInSleepMode1Hz = 3,
        }

        public enum TypeTapAxesImprovedTap : byte
        {
            /// <summary>
            /// Disable
            /// </summary>
            ImprovedTapDetectionDisabled = 0,
            /// <summary>
            /// Enable
            /// </summary>
            ImprovedTapDetectionEnabled = 1,
        }

        public enum TypeTapAxesSuppress : byte
        {
            /// <summary>
            /// Possible
            /// </summary>
            DoubleTapDetectionPossible = 0,
            /// <summary>
            /// Suppressed
            /// </summary>
            DoubleTapDetectionSuppressed = 1,
        }

        public enum TypeTapAxesTapXEn : byte
        {
            /// <summary>
            /// X Disabled
            /// </summary>
            ExcludesXAxisFromParticipation = 0,
            /// <summary>
            /// X Enabled
            /// </summary>
            EnableXAxisParticipationInTapDetection = 1,
        }

        public enum TypeTapAxesTapYEn : byte
        {
            /// <summary>
            /// Y Disabled
            /// </summary>
            ExcludesYAxisFromParticipation = 0,
            /// <summary>
            /// Y Enabled
            /// </summary>
            EnableYAxisParticipationInTapDetection = 1,
        }

        public enum TypeTapAxesTapZEn : byte
        {
            /// <summary>
            /// Z Disabled
            /// </summary>
            ExcludesZAxisFromParticipation = 0,
            /// <summary>
            /// Z Enabled
            /// </summary>
            EnableZAxisParticipationInTapDetection = 1,
        }

        public enum TypeTapSignXsign : byte
        {
            /// <summary>
            /// Negative
            /// </summary>
            AccelerationInTheNegativeXAxisDirection = 0,
            /// <summary>
            /// Positive
            /// </summary>
            AccelerationInThePositiveXAxisDirection = 1,
        }

        public enum TypeTapSignXtap : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            NoInvolvementOfXAxisInTapEvent = 0,
            /// <summary>
            /// Is
            /// </summary>
            InvolvementOfXAxisInTapEvent = 1,
        }

        public enum TypeTapSignYsign : byte
        {
            /// <summary>
            /// Negative
            /// </summary>
            AccelerationInTheNegativeYAxisDirection = 0,
            /// <summary>
            /// Positive
            /// </summary>
            AccelerationInThePositiveYAxisDirection = 1,
        }

        public enum TypeTapSignYtap : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            NoInvolvementOfYAxisInTapEvent = 0,
            /// <summary>
            /// Is
            /// </summary>
            InvolvementOfYAxisInTapEvent = 1,
        }

        public enum TypeTapSignZsign : byte
        {
            /// <summary>
            /// Negative
            /// </summary>
            AccelerationInTheNegativeZAxisDirection = 0,
            /// <summary>
            /// Positive
            /// </summary>
            AccelerationInThePositiveZAxisDirection = 1,
        }

        public enum TypeTapSignZtap : byte
        {
            /// <summary>
            /// Not
            /// </summary>
            NoInvolvementOfZAxisInTapEvent = 0,
            /// <summary>
            /// Is
            /// </summary>
            InvolvementOfZAxisInTapEvent = 1,
        }

        /// <summary>
        /// The register map must point to the directory and bind the file to this address before
        /// DorlenexMaster is built from it. __Init runs last because it needs m_i2c_addr and the master.
        /// A file that lacks any expected group throws from the constructor.
        /// </summary>
        public Adxl346(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // A fresh map for each instance, so the directory and the file binding set below apply
            // only to this object's lookups.
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            // The caller's directory is added to the map's directory list before the file is bound
            // to the address.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the fixed file name to this address only. Every group id that __Init looks up
            // later must be present in the file bound here.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adxl346.dorlenex");

            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            // Stored here because __Init passes it both to GetValueGroups and to every message it
            // creates.
            m_i2c_addr = i2c_addr;

            // Starts in immediate mode, so sets made right after construction reach the device at
            // once. No set can occur before __Init allocates m_tx_flush_needed.
            m_tx_auto_flush = true;

            __Init();
        }

        /// <summary>
        /// Read-only. Each access reads group 0 from the bus and cuts the raw uint to its low 8
        /// bits with the byte cast.
        /// </summary>
        public byte DeviceID
        {
            get
            {
            	return (byte)__GetValueUInt(0, "value__device_id");
            }
        }

        /// <summary>
        /// Scaled value: the getter divides the raw field by 0.016, and the setter multiplies by
        /// 0.016 and truncates toward zero. Setting 100 stores (uint)1.6 = 1, and reading that back
        /// gives 1 / 0.016 = 62.5. A round trip therefore returns the nearest lower multiple of
        /// 62.5, and any input below 62.5 stores 0.
        /// </summary>
        public double ThreshTap
        {
            get
            {
            	return __GetValueUInt(1, "value__thresh_tap") / 0.016;
            }
            set
            {
                // The product is cast straight to uint and handed to set_DataAsUInt without
                // clamping. What happens to a value too large for the field is decided there.
                __SetValueUInt(1, "value__thresh_tap", (uint)(value * 0.016));
            }
        }

        /// <summary>
        /// Signed field, read through __GetValueInt and scaled by 0.06410256 the same way. Setting
        /// -20 gives -1.282, which (int) truncates toward zero to -1, and reading -1 back yields
        /// about -15.6. Any input whose magnitude is below roughly 15.6 stores 0.
        /// </summary>
        public double OFSX
        {
            get
            {
            	return __GetValueInt(2, "value__ofsx") / 0.06410256;
            }
            set
            {
                __SetValueInt(2, "value__ofsx", (int)(value * 0.06410256));
            }
        }

        /// <summary>
        /// Same signed scaling and truncation as OFSX, applied to group 3.
        /// </summary>
        public double OFSY
        {
            get
            {
            	return __GetValueInt(3, "value__ofsy") / 0.06410256;
            }
            set
            {
                __SetValueInt(3, "value__ofsy", (int)(value * 0.06410256));
            }
        }

        /// <summary>
        /// Same signed scaling and truncation as OFSX, applied to group 4.
        /// </summary>
        public double OFSZ
        {
            get
            {
            	return __GetValueInt(4, "value__ofsz") / 0.06410256;
            }
            set
            {
                __SetValueInt(4, "value__ofsz", (int)(value * 0.06410256));
            }
        }

        /// <summary>
        /// Uses a factor of 0.0016. Setting 1000 stores (uint)1.6 = 1, which reads back as 625, so
        /// anything under 625 stores 0.
        /// </summary>
        public double DUR
        {
            get
            {
            	return __GetValueUInt(5, "value__dur") / 0.0016;
            }
            set
            {
                __SetValueUInt(5, "value__dur", (uint)(value * 0.0016));
            }
        }

        /// <summary>
        /// Uses a factor of 0.8. Setting 10 stores 8 and reads back as 10, while setting 3 stores
        /// (uint)2.4 = 2 and reads back as 2.5. Inputs below 1.25 store 0.
        /// </summary>
        public double Latent
        {
            get
            {
            	return __GetValueUInt(6, "value__latent") / 0.8;
            }
            set
            {
                __SetValueUInt(6, "value__latent", (uint)(value * 0.8));
            }
        }

        /// <summary>
        /// Same 0.8 factor and truncation as Latent, applied to group 7.
        /// </summary>
        public double Window
        {
            get
            {
            	return __GetValueUInt(7, "value__window") / 0.8;
            }
            set
            {
                __SetValueUInt(7, "value__window", (uint)(value * 0.8));
            }
        }

        /// <summary>
        /// Same 0.016 factor as ThreshTap, applied to group 8, so a set value reads back as the
        /// nearest lower multiple of 62.5.
        /// </summary>
        public double ThreshAct
        {
            get
            {
            	return __GetValueUInt(8, "value__thresh_act") / 0.016;
            }
            set
            {
                __SetValueUInt(8, "value__thresh_act", (uint)(value * 0.016));
            }
        }

        /// <summary>
        /// Same 0.016 factor as ThreshTap, applied to group 9.
        /// </summary>
        public double ThreshInact
        {
            get
            {
            	return __GetValueUInt(9, "value__thresh_inact") / 0.016;
            }
            set
            {
                __SetValueUInt(9, "value__thresh_inact", (uint)(value * 0.016));
            }
        }

        /// <summary>
        /// Unscaled: the setter widens the byte to uint, and the getter cuts the raw value back to
        /// 8 bits.
        /// </summary>
        public byte TimeInact
        {
            get
            {
            	return (byte)__GetValueUInt(10, "value__time_inact");
            }
            set
            {
                __SetValueUInt(10, "value__time_inact", value);
            }
        }

        /// <summary>
        /// First of the eight fields in group 11. Its id is the one __Init used to locate the
        /// group; the other seven properties extract their fields from the same pair of messages by
        /// their own ids.
        /// </summary>
        public TypeActInactCtlActAcDc ActInactControlACTACDC
        {
            get
            {
            	return (TypeActInactCtlActAcDc)__GetValueUInt(11, "value__act_inact_control_act_acdc");
            }
            set
            {
                // Writing this field transfers group 11's transmit message. Its seven other fields
                // hold what was last set through this object, or the defaults if they were never
                // set, not values read from the device.
                __SetValueUInt(11, "value__act_inact_control_act_acdc", (byte)value);
            }
        }

        public TypeActInactCtlActX ActInactControlACTXEN
        {
            get
            {
            	return (TypeActInactCtlActX)__GetValueUInt(11, "value__act_inact_control_act_x_en");
            }
            set
            {
                __SetValueUInt(11, "value__act_inact_control_act_x_en", (byte)value);
            }
        }

        public TypeActInactCtlActY ActInactControlACTYEN
        {
            get
            {
            	return (TypeActInactCtlActY)__GetValueUInt(11, "value__act_inact_control_act_y_en");
            }
            set
            {
                __SetValueUInt(11, "value__act_inact_control_act_y_en", (byte)value);
            }
        }

        public TypeActInactCtlActZ ActInactControlACTZEN
        {
            get
            {
            	return (TypeActInactCtlActZ)__GetValueUInt(11, "value__act_inact_control_act_z_en");
            }
            set
            {
                __SetValueUInt(11, "value__act_inact_control_act_z_en", (byte)value);
            }
        }

        public TypeActInactCtlInactAcDc ActInactControlINACTACDC
        {
            get
            {
            	return (TypeActInactCtlInactAcDc)__GetValueUInt(11, "value__act_inact_control_inact_acdc");
            }
            set
            {
                __SetValueUInt(11, "value__act_inact_control_inact_acdc", (byte)value);
            }
        }

        public TypeActInactCtlInactX ActInactControlINACTXEN
        {
            get
            {
            	return (TypeActInactCtlInactX)__GetValueUInt(11, "value__act_inact_control_inact_x_en");
            }
            set
            {
                __SetValueUInt(11, "value__act_inact_control_inact_x_en", (byte)value);
            }
        }

        public TypeActInactCtlInactY ActInactControlINACTYEN
        {
            get
            {
            	return (TypeActInactCtlInactY)__GetValueUInt(11, "value__act_inact_control_inact_y_en");
            }
            set
            {
                __SetValueUInt(11, "value__act_inact_control_inact_y_en", (byte)value);
            }
        }

        public TypeActInactCtlActZ ActInactControlINACTZEN
        {
            get
            {
            	return (TypeActInactCtlActZ)__GetValueUInt(11, "value__act_inact_control_inact_z_en");
            }
            set
            {
                __SetValueUInt(11, "value__act_inact_control_inact_z_en", (byte)value);
            }
        }

        /// <summary>
        /// Unscaled byte, the only field of group 12.
        /// </summary>
        public byte ThreshFF
        {
            get
            {
            	return (byte)__GetValueUInt(12, "value__thresh_ff");
            }
            set
            {
                __SetValueUInt(12, "value__thresh_ff", value);
            }
        }

        /// <summary>
        /// Uses a factor of 0.2. Setting 100 stores 20 and reads back as 100, while setting 7
        /// stores (uint)1.4 = 1 and reads back as 5. Inputs below 5 store 0.
        /// </summary>
        public double TimeFF
        {
            get
            {
            	return __GetValueUInt(13, "value__time_ff") / 0.2;
            }
            set
            {
                __SetValueUInt(13, "value__time_ff", (uint)(value * 0.2));
            }
        }

        /// <summary>
        /// First of the five fields in group 14, and the id __Init used to find it. Setting any of
        /// the five transfers the whole group message, including the other four as last set or
        /// defaulted.
        /// </summary>
        public TypeTapAxesImprovedTap TapAxesImprovedTap
        {
            get
            {
            	return (TypeTapAxesImprovedTap)__GetValueUInt(14, "value__tap_axes_improved_tap");
            }
            set
            {
                __SetValueUInt(14, "value__tap_axes_improved_tap", (byte)value);
            }
        }

        public TypeTapAxesSuppress TapAxesSuppress
        {
            get
            {
            	return (TypeTapAxesSuppress)__GetValueUInt(14, "value__tap_axes_suppress");
            }
            set
            {
                __SetValueUInt(14, "value__tap_axes_suppress", (byte)value);
            }
        }

        public TypeTapAxesTapXEn TapAxesTAPXEN
        {
            get
            {
            	return (TypeTapAxesTapXEn)__GetValueUInt(14, "value__tap_axes_tap_x_en");
            }
            set
            {
                __SetValueUInt(14, "value__tap_axes_tap_x_en", (byte)value);
            }
        }

        public TypeTapAxesTapYEn TapAxesTAPYEN
        {
            get
            {
            	return (TypeTapAxesTapYEn)__GetValueUInt(14, "value__tap_axes_tap_y_en");
            }
            set
            {
                __SetValueUInt(14, "value__tap_axes_tap_y_en", (byte)value);
            }
        }

        public TypeTapAxesTapZEn TapAxesTAPZEN
        {
            get
            {
            	return (TypeTapAxesTapZEn)__GetValueUInt(14, "value__tap_axes_tap_z_en");
            }
            set
            {
                __SetValueUInt(14, "value__tap_axes_tap_z_en", (byte)value);
            }
        }

        /// <summary>
        /// Read-only, one of seven fields in group 15. Each property makes its own transfer, so
        /// reading all seven costs seven transfers and their values may come from different
        /// moments.
        /// </summary>
        public TypeActTapStatusActXSrc ActTapStatusACTXSRC
        {
            get
            {
            	return (TypeActTapStatusActXSrc)__GetValueUInt(15, "value__act_tap_status_act_x_src");
            }
        }

        public TypeActTapStatusActYSrc ActTapStatusACTYSRC
        {
            get
            {
            	return (TypeActTapStatusActYSrc)__GetValueUInt(15, "value__act_tap_status_act_y_src");
            }
        }

        public TypeActTapStatusActZSrc ActTapStatusACTZSRC
        {
            get
            {
            	return (TypeActTapStatusActZSrc)__GetValueUInt(15, "value__act_tap_status_act_z_src");
            }
        }

        public TypeActTapStatusAsleep ActTapStatusAsleep
        {
            get
            {
            	return (TypeActTapStatusAsleep)__GetValueUInt(15, "value__act_tap_status_asleep");
            }
        }

        public TypeActTapStatusTapXSrc ActTapStatusTAPXSRC
        {
            get
            {
            	return (TypeActTapStatusTapXSrc)__GetValueUInt(15, "value__act_tap_status_tap_x_src");
            }
        }

        public TypeActTapStatusTapYSrc ActTapStatusTAPYSRC
        {
            get
            {
            	return (TypeActTapStatusTapYSrc)__GetValueUInt(15, "value__act_tap_status_tap_y_src");
            }
        }

        public TypeActTapStatusTapZSrc ActTapStatusTAPZSRC
        {
            get
            {
            	return (TypeActTapStatusTapZSrc)__GetValueUInt(15, "value__act_tap_status_tap_z_src");
            }
        }

        /// <summary>
        /// Shares group 16 with BWRateRate. Setting either one sends the other's value as held in
        /// the transmit message.
        /// </summary>
        public TypeBwRateLowPower BWRateLowPower
        {
            get
            {
            	return (TypeBwRateLowPower)__GetValueUInt(16, "value__bw_rate_low_power");
            }
            set
            {
                __SetValueUInt(16, "value__bw_rate_low_power", (byte)value);
            }
        }

        /// <summary>
        /// Writes the raw enum value, 0 to 15, into group 16.
        /// </summary>
        public TypeBwRateRateBits BWRateRate
        {
            get
            {
            	return (TypeBwRateRateBits)__GetValueUInt(16, "value__bw_rate_rate");
            }
            set
            {
                __SetValueUInt(16, "value__bw_rate_rate", (byte)value);
            }
        }

        /// <summary>
        /// First of the five fields in group 17, and the id __Init used to find it.
        /// </summary>
        public TypePowerCtlLink PowerCTLLink
        {
            get
            {
            	return (TypePowerCtlLink)__GetValueUInt(17, "value__power_ctl_link");
            }
            set
            {
                __SetValueUInt(17, "value__power_ctl_link", (byte)value);
            }
        }

        public TypePowerCtlAutoSleep PowerCTLAutoSleep
        {
            get
            {
            	return (TypePowerCtlAutoSleep)__GetValueUInt(17, "value__power_ctl_auto_sleep");
            }
            set
            {
                __SetValueUInt(17, "value__power_ctl_auto_sleep", (byte)value);
            }
        }

        /// <summary>
        /// Shares group 17 with the link, auto-sleep, sleep and wake-up fields. With AutoFlush
        /// false, setting several of them before Flush sends one transfer that holds all their last
        /// values.
        /// </summary>
        public TypePowerCtlMeasure PowerCTLMeasure
        {
            get
            {
            	return (TypePowerCtlMeasure)__GetValueUInt(17, "value__power_ctl_measure");
            }
            set
            {
                __SetValueUInt(17, "value__power_ctl_measure", (byte)value);
            }
        }

        public TypePowerCtlSleep PowerCTLSleep
        {
            get
            {
            	return (TypePowerCtlSleep)__GetValueUInt(17, "value__power_ctl_sleep");
            }
            set
            {
                __SetValueUInt(17, "value__power_ctl_sleep", (byte)value);
            }
        }

        public TypePowerCtlWakeup PowerCTLWakeUp
        {
            get
            {
            	return (TypePowerCtlWakeup)__GetValueUInt(17, "value__power_ctl_wake_up");
            }
            set
            {
                __SetValueUInt(17, "value__power_ctl_wake_up", (byte)value);
            }
        }

        /// <summary>
        /// First of the eight fields in group 18, each a 0 or 1 value from its enum. It is the id
        /// used to locate the group.
        /// </summary>
        public TypeIntEnableDataReady INTEnableDataReady
        {
            get
            {
            	return (TypeIntEnableDataReady)__GetValueUInt(18, "value__int_enable_data_ready");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_data_ready", (byte)value);
            }
        }

        public TypeIntEnableSingleTap INTEnableSingleTap
        {
            get
            {
            	return (TypeIntEnableSingleTap)__GetValueUInt(18, "value__int_enable_single_tap");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_single_tap", (byte)value);
            }
        }

        public TypeIntEnableDoubleTap INTEnableDoubleTap
        {
            get
            {
            	return (TypeIntEnableDoubleTap)__GetValueUInt(18, "value__int_enable_double_tap");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_double_tap", (byte)value);
            }
        }

        public TypeIntEnableActivity INTEnableActivity
        {
            get
            {
            	return (TypeIntEnableActivity)__GetValueUInt(18, "value__int_enable_activity");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_activity", (byte)value);
            }
        }

        public TypeIntEnableInactivity INTEnableInactivity
        {
            get
            {
            	return (TypeIntEnableInactivity)__GetValueUInt(18, "value__int_enable_inactivity");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_inactivity", (byte)value);
            }
        }

        public TypeIntEnableFreeFall INTEnableFreeFall
        {
            get
            {
            	return (TypeIntEnableFreeFall)__GetValueUInt(18, "value__int_enable_free_fall");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_free_fall", (byte)value);
            }
        }

        public TypeIntEnableWatermark INTEnableWatermark
        {
            get
            {
            	return (TypeIntEnableWatermark)__GetValueUInt(18, "value__int_enable_watermark");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_watermark", (byte)value);
            }
        }

        public TypeIntEnableOverrun INTEnableOverrun
        {
            get
            {
            	return (TypeIntEnableOverrun)__GetValueUInt(18, "value__int_enable_overrun");
            }
            set
            {
                __SetValueUInt(18, "value__int_enable_overrun", (byte)value);
            }
        }

        /// <summary>
        /// First of the eight fields in group 19, and the id __Init used to find it. The other map
        /// properties write into the same transmit message.
        /// </summary>
        public TypeIntMapDataReady INTMapDataReady
        {
            get
            {
            	return (TypeIntMapDataReady)__GetValueUInt(19, "value__int_map_data_ready");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_data_ready", (byte)value);
            }
        }

        public TypeIntMapSingleTap INTMapSingleTap
        {
            get
            {
            	return (TypeIntMapSingleTap)__GetValueUInt(19, "value__int_map_single_tap");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_single_tap", (byte)value);
            }
        }

        public TypeIntMapDoubleTap INTMapDoubleTap
        {
            get
            {
            	return (TypeIntMapDoubleTap)__GetValueUInt(19, "value__int_map_double_tap");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_double_tap", (byte)value);
            }
        }

        public TypeIntMapActivity INTMapActivity
        {
            get
            {
            	return (TypeIntMapActivity)__GetValueUInt(19, "value__int_map_activity");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_activity", (byte)value);
            }
        }

        public TypeIntMapInactivity INTMapInactivity
        {
            get
            {
            	return (TypeIntMapInactivity)__GetValueUInt(19, "value__int_map_inactivity");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_inactivity", (byte)value);
            }
        }

        public TypeIntMapFreeFall INTMapFreeFall
        {
            get
            {
            	return (TypeIntMapFreeFall)__GetValueUInt(19, "value__int_map_free_fall");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_free_fall", (byte)value);
            }
        }

        public TypeIntMapWatermark INTMapWatermark
        {
            get
            {
            	return (TypeIntMapWatermark)__GetValueUInt(19, "value__int_map_watermark");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_watermark", (byte)value);
            }
        }

        public TypeIntMapOverrun INTMapOverrun
        {
            get
            {
            	return (TypeIntMapOverrun)__GetValueUInt(19, "value__int_map_overrun");
            }
            set
            {
                __SetValueUInt(19, "value__int_map_overrun", (byte)value);
            }
        }

        /// <summary>
        /// Read-only, first of the eight fields in group 20. Checking every source means eight
        /// separate transfers, each reflecting the device at its own moment.
        /// </summary>
        public TypeIntSourceDataReady INTSourceDataReady
        {
            get
            {
            	return (TypeIntSourceDataReady)__GetValueUInt(20, "value__int_source_data_ready");
            }
        }

        public TypeIntSourceSingleTap INTSourceSingleTap
        {
            get
            {
            	return (TypeIntSourceSingleTap)__GetValueUInt(20, "value__int_source_single_tap");
            }
        }

        public TypeIntSourceDoubleTap INTSourceDoubleTap
        {
            get
            {
            	return (TypeIntSourceDoubleTap)__GetValueUInt(20, "value__int_source_double_tap");
            }
        }

        public TypeIntSourceActivity INTSourceActivity
        {
            get
            {
            	return (TypeIntSourceActivity)__GetValueUInt(20, "value__int_source_activity");
            }
        }

        public TypeIntSourceInactivity INTSourceInactivity
        {
            get
            {
            	return (TypeIntSourceInactivity)__GetValueUInt(20, "value__int_source_inactivity");
            }
        }

        public TypeIntSourceFreeFall INTSourceFreeFall
        {
            get
            {
            	return (TypeIntSourceFreeFall)__GetValueUInt(20, "value__int_source_free_fall");
            }
        }

        public TypeIntSourceWatermark INTSourceWatermark
        {
            get
            {
            	return (TypeIntSourceWatermark)__GetValueUInt(20, "value__int_source_watermark");
            }
        }

        public TypeIntSourceOverrun INTSourceOverrun
        {
            get
            {
            	return (TypeIntSourceOverrun)__GetValueUInt(20, "value__int_source_overrun");
            }
        }

        /// <summary>
        /// First of the six fields in group 21, and the id __Init used to find it.
        /// </summary>
        public TypeDataFormatSelfTest DataFormatSelfTest
        {
            get
            {
            	return (TypeDataFormatSelfTest)__GetValueUInt(21, "value__data_format_self_test");
            }
            set
            {
                __SetValueUInt(21, "value__data_format_self_test", (byte)value);
            }
        }

        public TypeDataFormatSpi DataFormatSPI
        {
            get
            {
            	return (TypeDataFormatSpi)__GetValueUInt(21, "value__data_format_spi");
            }
            set
            {
                __SetValueUInt(21, "value__data_format_spi", (byte)value);
            }
        }

        public TypeDataFormatIntInvert DataFormatIntInvert
        {
            get
            {
            	return (TypeDataFormatIntInvert)__GetValueUInt(21, "value__data_format_int_invert");
            }
            set
            {
                __SetValueUInt(21, "value__data_format_int_invert", (byte)value);
            }
        }

        public TypeDataFormatFullRes DataFormatFullRes
        {
            get
            {
            	return (TypeDataFormatFullRes)__GetValueUInt(21, "value__data_format_full_res");
            }
            set
            {
                __SetValueUInt(21, "value__data_format_full_res", (byte)value);
            }
        }

        public TypeDataFormatJustify DataFormatJustify
        {
            get
            {
            	return (TypeDataFormatJustify)__GetValueUInt(21, "value__data_format_justify");
            }
            set
            {
                __SetValueUInt(21, "value__data_format_justify", (byte)value);
            }
        }

        /// <summary>
        /// Writes raw 0 to 3 into group 21. Like the other data-format setters, it also sends the
        /// five sibling fields held in the transmit message.
        /// </summary>
        public TypeDataFormatRange DataFormatRange
        {
            get
            {
            	return (TypeDataFormatRange)__GetValueUInt(21, "value__data_format_range");
            }
            set
            {
                __SetValueUInt(21, "value__data_format_range", (byte)value);
            }
        }

        /// <summary>
        /// Signed axis reading from group 22, read through __GetValueInt and narrowed to short,
        /// with no scaling applied.
        /// </summary>
        public short DataX
        {
            get
            {
            	return (short)__GetValueInt(22, "value__data_x");
            }
        }

        /// <summary>
        /// Group 23, a separate group from X and Z, so the three axes are read in three separate
        /// transfers.
        /// </summary>
        public short DataY
        {
            get
            {
            	return (short)__GetValueInt(23, "value__data_y");
            }
        }

        /// <summary>
        /// Group 24, read in its own transfer after whatever X and Y reads the caller made.
        /// </summary>
        public short DataZ
        {
            get
            {
            	return (short)__GetValueInt(24, "value__data_z");
            }
        }

        /// <summary>
        /// First of the three fields in group 25, and the id __Init used to find it.
        /// </summary>
        public TypeFifoCtlFifoMode FIFOCTLFIFOMode
        {
            get
            {
            	return (TypeFifoCtlFifoMode)__GetValueUInt(25, "value__fifo_ctl_fifo_mode");
            }
            set
            {
                __SetValueUInt(25, "value__fifo_ctl_fifo_mode", (byte)value);
            }
        }

        public TypeFifoCtlTrigger FIFOCTLTrigger
        {
            get
            {
            	return (TypeFifoCtlTrigger)__GetValueUInt(25, "value__fifo_ctl_trigger");
            }
            set
            {
                __SetValueUInt(25, "value__fifo_ctl_trigger", (byte)value);
            }
        }

        /// <summary>
        /// Unscaled byte in group 25: the setter widens it to uint, and the getter keeps the low 8
        /// bits.
        /// </summary>
        public byte FIFOCTLSamples
        {
            get
            {
            	return (byte)__GetValueUInt(25, "value__fifo_ctl_samples");
            }
            set
            {
                __SetValueUInt(25, "value__fifo_ctl_samples", value);
            }
        }

        /// <summary>
        /// Read-only, one of the two fields in group 26, and the id used to locate it.
        /// </summary>
        public TypeFifoStatusFifoTrig FIFOStatusFIFOTrig
        {
            get
            {
            	return (TypeFifoStatusFifoTrig)__GetValueUInt(26, "value__fifo_status_fifo_trig");
            }
        }

        /// <summary>
        /// Read-only count from group 26, cut to 8 bits; it is read in a separate transfer from
        /// FIFOStatusFIFOTrig.
        /// </summary>
        public byte FIFOStatusEntries
        {
            get
            {
            	return (byte)__GetValueUInt(26, "value__fifo_status_entries");
            }
        }

        /// <summary>
        /// Read-only, first of the six fields in group 27, and the id __Init used to find it.
        /// </summary>
        public TypeTapSignXsign TAPSignXSign
        {
            get
            {
            	return (TypeTapSignXsign)__GetValueUInt(27, "value__tap_sign_x_sign");
            }
        }

        public TypeTapSignYsign TAPSignYSign
        {
            get
            {
            	return (TypeTapSignYsign)__GetValueUInt(27, "value__tap_sign_y_sign");
            }
        }

        public TypeTapSignZsign TAPSignZSign
        {
            get
            {
            	return (TypeTapSignZsign)__GetValueUInt(27, "value__tap_sign_z_sign");
            }
        }

        public TypeTapSignXtap TAPSignXTAP
        {
            get
            {
            	return (TypeTapSignXtap)__GetValueUInt(27, "value__tap_sign_x_tap");
            }
        }

        public TypeTapSignYtap TAPSignYTAP
        {
            get
            {
            	return (TypeTapSignYtap)__GetValueUInt(27, "value__tap_sign_y_tap");
            }
        }

        public TypeTapSignZtap TAPSignZTAP
        {
            get
            {
            	return (TypeTapSignZtap)__GetValueUInt(27, "value__tap_sign_z_tap");
            }
        }

        /// <summary>
        /// First of the four fields in group 28, and the id __Init used to find it.
        /// </summary>
        public TypeOrientConfIntOrient OrientConfIntOrient
        {
            get
            {
            	return (TypeOrientConfIntOrient)__GetValueUInt(28, "value__orient_conf_int_orient");
            }
            set
            {
                __SetValueUInt(28, "value__orient_conf_int_orient", (byte)value);
            }
        }

        public TypeOrientConfDeadzone OrientConfDeadzone
        {
            get
            {
            	return (TypeOrientConfDeadzone)__GetValueUInt(28, "value__orient_conf_deadzone");
            }
            set
            {
                __SetValueUInt(28, "value__orient_conf_deadzone", (byte)value);
            }
        }

        public TypeOrientConfInt3d OrientConfInt3D
        {
            get
            {
            	return (TypeOrientConfInt3d)__GetValueUInt(28, "value__orient_conf_int_3d");
            }
            set
            {
                __SetValueUInt(28, "value__orient_conf_int_3d", (byte)value);
            }
        }

        public TypeOrientConfDevisor OrientConfDivisor
        {
            get
            {
            	return (TypeOrientConfDevisor)__GetValueUInt(28, "value__orient_conf_divisor");
            }
            set
            {
                __SetValueUInt(28, "value__orient_conf_divisor", (byte)value);
            }
        }

        /// <summary>
        /// Read-only, first of the four fields in group 29. Reading OrientV2 and then
        /// Orient2DOrient takes two transfers, so the validity flag and the orientation may not
        /// come from the same moment.
        /// </summary>
        public TypeOrientV2 OrientV2
        {
            get
            {
            	return (TypeOrientV2)__GetValueUInt(29, "value__orient_v2");
            }
        }

        public TypeOrient2dOrient Orient2DOrient
        {
            get
            {
            	return (TypeOrient2dOrient)__GetValueUInt(29, "value__orient_2d_orient");
            }
        }

        public TypeOrientV3 OrientV3
        {
            get
            {
            	return (TypeOrientV3)__GetValueUInt(29, "value__orient_v3");
            }
        }

        /// <summary>
        /// Casts the raw value to an enum that has no member for 0, so an unnamed value can be
        /// returned.
        /// </summary>
        public TypeOrient3dOrient Orient3DOrient
        {
            get
            {
            	return (TypeOrient3dOrient)__GetValueUInt(29, "value__orient_3d_orient");
            }
        }

        /// <summary>
        /// Binds slot idx to the value group that contains field id. It looks the group up by that
        /// field's id and builds a transmit message for the address. On the receive side it builds
        /// a separate receive message, or, when process_call is true, reuses the transmit message
        /// as the receive entry. Every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_group_idx = value_groups.FindIndexById(id);
            // An id absent from the loaded file gives -1. The method then throws System.Exception,
            // which aborts construction before any later slot is filled.
            if (value_group_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The message wraps the whole group found at value_group_idx, so every field id of
            // that group can later be set in it.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            if (!process_call)
            {
                // A separate object, so getters at this index never see values that setters put
                // into the transmit message.
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                // Aliasing the entries makes the getter extract from the same object the setter
                // writes into.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Requires the master and m_i2c_addr from the constructor. It allocates three parallel
        /// arrays of 30 entries, fills slots 0 to 29 in order, then loads defaults into every
        /// transmit message. A new group needs a larger array size and a new __InitMsgs call at the
        /// next index, with matching property indices.
        /// </summary>
        private void __Init()
        {
            // Groups the map associates with this address; each __InitMsgs call below searches
            // this collection.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Size 30 covers indices 0 to 29, as used here and in the properties. A property using
            // index 30 or above would throw IndexOutOfRangeException.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[30];
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[30];
            // All flags start false, so Flush does nothing until a deferred set occurs.
            m_tx_flush_needed = new bool[30];

            // Each id here is also used by a property at the same index. Properties for other
            // fields of a group rely on those fields being inside the group found by this id.
            __InitMsgs(value_groups, 0, "value__device_id", false);
            __InitMsgs(value_groups, 1, "value__thresh_tap", false);
            __InitMsgs(value_groups, 2, "value__ofsx", false);
            __InitMsgs(value_groups, 3, "value__ofsy", false);
            __InitMsgs(value_groups, 4, "value__ofsz", false);
            __InitMsgs(value_groups, 5, "value__dur", false);
            __InitMsgs(value_groups, 6, "value__latent", false);
            __InitMsgs(value_groups, 7, "value__window", false);
            __InitMsgs(value_groups, 8, "value__thresh_act", false);
            __InitMsgs(value_groups, 9, "value__thresh_inact", false);
            __InitMsgs(value_groups, 10, "value__time_inact", false);
            // Slot 11 is located by the activity AC/DC field but also serves the seven other
            // activity and inactivity fields.
            __InitMsgs(value_groups, 11, "value__act_inact_control_act_acdc", false);
            __InitMsgs(value_groups, 12, "value__thresh_ff", false);
            __InitMsgs(value_groups, 13, "value__time_ff", false);
            __InitMsgs(value_groups, 14, "value__tap_axes_improved_tap", false);
            __InitMsgs(value_groups, 15, "value__act_tap_status_act_x_src", false);
            __InitMsgs(value_groups, 16, "value__bw_rate_low_power", false);
            __InitMsgs(value_groups, 17, "value__power_ctl_link", false);
            __InitMsgs(value_groups, 18, "value__int_enable_data_ready", false);
            __InitMsgs(value_groups, 19, "value__int_map_data_ready", false);
            __InitMsgs(value_groups, 20, "value__int_source_data_ready", false);
            __InitMsgs(value_groups, 21, "value__data_format_self_test", false);
            __InitMsgs(value_groups, 22, "value__data_x", false);
            __InitMsgs(value_groups, 23, "value__data_y", false);
            __InitMsgs(value_groups, 24, "value__data_z", false);
            __InitMsgs(value_groups, 25, "value__fifo_ctl_fifo_mode", false);
            __InitMsgs(value_groups, 26, "value__fifo_status_fifo_trig", false);
            __InitMsgs(value_groups, 27, "value__tap_sign_x_sign", false);
            __InitMsgs(value_groups, 28, "value__orient_conf_int_orient", false);
            __InitMsgs(value_groups, 29, "value__orient_v2", false);

            // Runs only after all 30 slots are filled, so no entry is null. The defaults loaded
            // here are what the first set on a multi-field group sends for the fields not yet set.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// Common tail of both setters, called after the field has already been stored in the
        /// transmit message.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // Immediate mode sends the message at once and leaves the slot's flag untouched.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only marks the slot. Repeated sets to the same slot before Flush give a single
                // transfer carrying the last values.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Always transfers the receive message before extracting, so no read is served from an
        /// earlier transfer. Reading two fields of one group costs two transfers.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // Extracts by field id from the group's message; the caller casts the uint to byte, an
            // enum or a double.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        private void __SetValueUInt(int idx, string id, uint value)
        {
            // Stores the value in the message first, so it is there whether it is sent now or
            // marked for Flush.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Signed counterpart of __GetValueUInt, used by the offset and axis properties.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        private void __SetValueInt(int idx, string id, int value)
        {
            // Signed counterpart of __SetValueUInt; only the three offset setters call it.
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each marked transmit message in ascending index order, not in the order the sets
        /// were made. With AutoFlush false, setting group 21 and then group 17 sends 17 first. With
        /// nothing pending it only scans the 30 flags.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared only after the transfer returns. If TransferData throws, this slot
                    // and every later marked slot stay marked for the next Flush.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Setting it to false defers later sets. Setting it to true stores the flag and then
        /// flushes everything pending, so no slot is left marked once the call returns normally.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // Stored before Flush runs. If Flush throws, the object is already in immediate
                // mode with some slots still marked, and later immediate sets do not clear those
                // marks.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    // Runs on every assignment of true, including when the flag was already true,
                    // in which case there is usually nothing pending to send.
                    Flush();
                }
            }
        }
    }
}
