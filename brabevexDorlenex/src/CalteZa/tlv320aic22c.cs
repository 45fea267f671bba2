/*
 * Wraps a codec chip on an I2C bus as typed properties, one per register field, reading and
 * writing each field through messages built from a DORLENEX register description. The constructor
 * registers the description file for the chip's address and builds a DorlenexMaster on that map.
 * __Init then creates one outgoing and one incoming message for each of sixteen register slots and
 * loads the outgoing ones with defaults. A setter stores its value in the slot's outgoing buffer,
 * then either sends that buffer at once or marks the slot for Flush, depending on AutoFlush. A
 * getter always runs a transfer on the slot's incoming message and takes the field out by id.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.CalteZa
{
    public class Tlv320aic22c
    {
        /// <summary>
        /// Each enum holds raw field codes. Setters cast them to uint and getters cast the read
        /// value back, so a code the chip returns that has no member here still comes back as an
        /// unnamed enum value rather than failing. These four Control2 fields all live in slot 0.
        /// </summary>
        public enum TypeControl2Reset : byte {
            Codec1SoftwareResetNotAsserted = 0x00,
            Codec1SoftwareReset = 0x01
        }

        public enum TypeControl2Power : byte {
            Codec1PowerDownNotAsserted = 0x00,
            Codec1PowerDownAsserted = 0x01
        }

        public enum TypeControl2Digital : byte {
            Codec1DigitalLoopbackNotAsserted = 0x00,
            Codec1DigitalLoopbackAsserted = 0x01
        }

        public enum TypeControl2Analog : byte {
            Codec1AnalogLoopbackNotAsserted = 0x00,
            Codec1AnalogLoopbackAsserted = 0x01
        }
        /// <summary>
        /// The codes run from 0x00 to 0x21, plus 0x30. The setter writes the code as it stands with
        /// no range check, so any byte cast to this type reaches the register.
        /// </summary>
        public enum TypeControl3AdcGain : byte {
            Codec1ADCPGAGain00DB = 0x00,
            Codec1ADCPGAGain360DB = 0x01,
            Codec1ADCPGAGain345DB = 0x02,
            Codec1ADCPGAGain330DB = 0x03,
            Codec1ADCPGAGain315DB = 0x04,
            Codec1ADCPGAGain300DB = 0x05,
            Codec1ADCPGAGain285DB = 0x06,
            Codec1ADCPGAGain270DB = 0x07,
            Codec1ADCPGAGain255DB = 0x08,
            Codec1ADCPGAGain240DB = 0x09,
            Codec1ADCPGAGain225DB = 0x0a,
            Codec1ADCPGAGain210DB = 0x0b,
            Codec1ADCPGAGain195DB = 0x0c,
            Codec1ADCPGAGain180DB = 0x0d,
            Codec1ADCPGAGain165DB = 0x0e,
            Codec1ADCPGAGain150DB = 0x0f,
            Codec1ADCPGAGain135DB = 0x10,
            Codec1ADCPGAGain120DB = 0x11,
            Codec1ADCPGAGain105DB = 0x12,
            Codec1ADCPGAGain90DB = 0x13,
            Codec1ADCPGAGain75DB = 0x14,
            Codec1ADCPGAGain60DB = 0x15,
            Codec1ADCPGAGain45DB = 0x16,
            Codec1ADCPGAGain30DB = 0x17,
            Codec1ADCPGAGain15DB = 0x18,
            Codec1ADCPGAGain00DB__1 = 0x19,
            Codec1ADCPGAGain15DB__1 = 0x1a,
            Codec1ADCPGAGain30DB__1 = 0x1b,
            Codec1ADCPGAGain45DB__1 = 0x1c,
            Codec1ADCPGAGain60DB__1 = 0x1d,
            Codec1ADCPGAGain75DB__1 = 0x1e,
            Codec1ADCPGAGain90DB__1 = 0x1f,
            Codec1ADCPGAGain105DB__1 = 0x20,
            Codec1ADCPGAGain120DB__1 = 0x21,
            Codec1ADCPGAGainMuteDB = 0x30
        }

        /// <summary>
        /// Here code 0x00 is the selected state, the reverse of the Control8 line field, where 0x00
        /// means not selected.
        /// </summary>
        public enum TypeControl3Line : byte {
            Codec1LineOutputSelectedForAnalogOutput = 0x00,
            Codec1LineOutputNotSelectedForAnalogOutput = 0x01
        }
        /// <summary>
        /// This has the same code layout as the ADC gain enum, but it is written to slot 2 instead
        /// of slot 1.
        /// </summary>
        public enum TypeControl4DacGain : byte {
            Codec1DACPGAGain00DB = 0x00,
            Codec1DACPGAGain360DB = 0x01,
            Codec1DACPGAGain345DB = 0x02,
            Codec1DACPGAGain330DB = 0x03,
            Codec1DACPGAGain315DB = 0x04,
            Codec1DACPGAGain300DB = 0x05,
            Codec1DACPGAGain285DB = 0x06,
            Codec1DACPGAGain270DB = 0x07,
            Codec1DACPGAGain255DB = 0x08,
            Codec1DACPGAGain240DB = 0x09,
            Codec1DACPGAGain225DB = 0x0a,
            Codec1DACPGAGain210DB = 0x0b,
            Codec1DACPGAGain195DB = 0x0c,
            Codec1DACPGAGain180DB = 0x0d,
            Codec1DACPGAGain165DB = 0x0e,
            Codec1DACPGAGain150DB = 0x0f,
            Codec1DACPGAGain135DB = 0x10,
            Codec1DACPGAGain120DB = 0x11,
            Codec1DACPGAGain105DB = 0x12,
            Codec1DACPGAGain90DB = 0x13,
            Codec1DACPGAGain75DB = 0x14,
            Codec1DACPGAGain60DB = 0x15,
            Codec1DACPGAGain45DB = 0x16,
            Codec1DACPGAGain30DB = 0x17,
            Codec1DACPGAGain15DB = 0x18,
            Codec1DACPGAGain00DB__1 = 0x19,
            Codec1DACPGAGain15DB__1 = 0x1a,
            Codec1DACPGAGain30DB__1 = 0x1b,
            Codec1DACPGAGain45DB__1 = 0x1c,
            Codec1DACPGAGain60DB__1 = 0x1d,
            Codec1DACPGAGain75DB__1 = 0x1e,
            Codec1DACPGAGain90DB__1 = 0x1f,
            Codec1DACPGAGain105DB__1 = 0x20,
            Codec1DACPGAGain120DB__1 = 0x21,
            Codec1DACPGAGainMuteDB = 0x30
        }

        /// <summary>
        /// The eight Control5 selection fields all share slot 3. Changing any one of them resends
        /// that whole register, with the other seven fields as last set or as loaded defaults.
        /// </summary>
        public enum TypeControl5Hsin : byte {
            Codec1HandsetInputHSINNotSelected = 0x00,
            Codec1HandsetInputHSINSelected = 0x01
        }

        public enum TypeControl5Hdin : byte {
            Codec1HeadsetInputHDINNotSelected = 0x00,
            Codec1HeadsetInputHDINSelected = 0x01
        }

        public enum TypeControl5Mic : byte {
            Codec1MicrophoneInputMCINNotSelected = 0x00,
            Codec1MicrophoneInputMCINSelected = 0x01
        }

        public enum TypeControl5Line : byte {
            Codec1LineInputLNINNotSelected = 0x00,
            Codec1LineInputLNINSelected = 0x01
        }

        public enum TypeControl5Caller : byte {
            Codec1CallerIDAmplifierInputCIINNotSelected = 0x00,
            Codec1CallerIDAmplifierInputCIINSelected = 0x01
        }

        public enum TypeControl5Hsout : byte {
            Codec1HandsetOutputHSOUTNotSelected = 0x00,
            Codec1HandsetOutputHSOUTSelected = 0x01
        }

        public enum TypeControl5Hdout : byte {
            Codec1HeadsetOutputHDOUTNotSelected = 0x00,
            Codec1HeadsetOutputHDOUTSelected = 0x01
        }

        public enum TypeControl5Speaker : byte {
            Codec1SpeakerOutputSPOUTNotSelected = 0x00,
            Codec1SpeakerOutputSPOUTSelected = 0x01
        }
        /// <summary>
        /// These mirror the Control2 fields for the second codec and share slot 4.
        /// </summary>
        public enum TypeControl7Reset : byte {
            Codec2SoftwareResetNotAsserted = 0x00,
            Codec2SoftwareReset = 0x01
        }

        public enum TypeControl7Power : byte {
            Codec2PowerDownNotAsserted = 0x00,
            Codec2PowerDownAsserted = 0x01
        }

        public enum TypeControl7Digital : byte {
            Codec2DigitalLoopbackNotAsserted = 0x00,
            Codec2DigitalLoopbackAsserted = 0x01
        }

        public enum TypeControl7Analog : byte {
            Codec2AnalogLoopbackNotAsserted = 0x00,
            Codec2AnalogLoopbackAsserted = 0x01
        }
        /// <summary>
        /// This has the same code layout as the Control3 gain enum and goes to slot 5.
        /// </summary>
        public enum TypeControl8AdcGain : byte {
            Codec2ADCPGAGain00DB = 0x00,
            Codec2ADCPGAGain360DB = 0x01,
            Codec2ADCPGAGain345DB = 0x02,
            Codec2ADCPGAGain330DB = 0x03,
            Codec2ADCPGAGain315DB = 0x04,
            Codec2ADCPGAGain300DB = 0x05,
            Codec2ADCPGAGain285DB = 0x06,
            Codec2ADCPGAGain270DB = 0x07,
            Codec2ADCPGAGain255DB = 0x08,
            Codec2ADCPGAGain240DB = 0x09,
            Codec2ADCPGAGain225DB = 0x0a,
            Codec2ADCPGAGain210DB = 0x0b,
            Codec2ADCPGAGain195DB = 0x0c,
            Codec2ADCPGAGain180DB = 0x0d,
            Codec2ADCPGAGain165DB = 0x0e,
            Codec2ADCPGAGain150DB = 0x0f,
            Codec2ADCPGAGain135DB = 0x10,
            Codec2ADCPGAGain120DB = 0x11,
            Codec2ADCPGAGain105DB = 0x12,
            Codec2ADCPGAGain90DB = 0x13,
            Codec2ADCPGAGain75DB = 0x14,
            Codec2ADCPGAGain60DB = 0x15,
            Codec2ADCPGAGain45DB = 0x16,
            Codec2ADCPGAGain30DB = 0x17,
            Codec2ADCPGAGain15DB = 0x18,
            Codec2ADCPGAGain00DB__1 = 0x19,
            Codec2ADCPGAGain15DB__1 = 0x1a,
            Codec2ADCPGAGain30DB__1 = 0x1b,
            Codec2ADCPGAGain45DB__1 = 0x1c,
            Codec2ADCPGAGain60DB__1 = 0x1d,
            Codec2ADCPGAGain75DB__1 = 0x1e,
            Codec2ADCPGAGain90DB__1 = 0x1f,
            Codec2ADCPGAGain105DB__1 = 0x20,
            Codec2ADCPGAGain120DB__1 = 0x21,
            Codec2ADCPGAGainMuteDB = 0x30
        }

        public enum TypeControl8Line : byte {
            Codec2LineOutputLNOUTNotSelected = 0x00,
            Codec2LineOutputLNOUTSelected = 0x01
        }
        /// <summary>
        /// This has the same code layout as the Control4 gain enum and goes to slot 6.
        /// </summary>
        public enum TypeControl9DacGain : byte {
            Codec2DACPGAGain00DB = 0x00,
            Codec2DACPGAGain360DB = 0x01,
            Codec2DACPGAGain345DB = 0x02,
            Codec2DACPGAGain330DB = 0x03,
            Codec2DACPGAGain315DB = 0x04,
            Codec2DACPGAGain300DB = 0x05,
            Codec2DACPGAGain285DB = 0x06,
            Codec2DACPGAGain270DB = 0x07,
            Codec2DACPGAGain255DB = 0x08,
            Codec2DACPGAGain240DB = 0x09,
            Codec2DACPGAGain225DB = 0x0a,
            Codec2DACPGAGain210DB = 0x0b,
            Codec2DACPGAGain195DB = 0x0c,
            Codec2DACPGAGain180DB = 0x0d,
            Codec2DACPGAGain165DB = 0x0e,
            Codec2DACPGAGain150DB = 0x0f,
            Codec2DACPGAGain135DB = 0x10,
            Codec2DACPGAGain120DB = 0x11,
            Codec2DACPGAGain105DB = 0x12,
            Codec2DACPGAGain90DB = 0x13,
            Codec2DACPGAGain75DB = 0x14,
            Codec2DACPGAGain60DB = 0x15,
            Codec2DACPGAGain45DB = 0x16,
            Codec2DACPGAGain30DB = 0x17,
            Codec2DACPGAGain15DB = 0x18,
            Codec2DACPGAGain00DB__1 = 0x19,
            Codec2DACPGAGain15DB__1 = 0x1a,
            Codec2DACPGAGain30DB__1 = 0x1b,
            Codec2DACPGAGain45DB__1 = 0x1c,
            Codec2DACPGAGain60DB__1 = 0x1d,
            Codec2DACPGAGain75DB__1 = 0x1e,
            Codec2DACPGAGain90DB__1 = 0x1f,
            Codec2DACPGAGain105DB__1 = 0x20,
            Codec2DACPGAGain120DB__1 = 0x21,
            Codec2DACPGAGainMuteDB = 0x30
        }

        /// <summary>
        /// These mirror the Control5 selection fields and share slot 7.
        /// </summary>
        public enum TypeControl10Hsin : byte {
            Codec2HandsetInputHSINNotSelected = 0x00,
            Codec2HandsetInputHSINSelected = 0x01
        }

        public enum TypeControl10Hdin : byte {
            Codec2HeadsetInputHDINNotSelected = 0x00,
            Codec2HeadsetInputHDINSelected = 0x01
        }

        public enum TypeControl10Mic : byte {
            Codec2MicrophoneInputMCINNotSelected = 0x00,
            Codec2MicrophoneInputMCINSelected = 0x01
        }

        public enum TypeControl10Line : byte {
            Codec2LineInputLNINNotSelected = 0x00,
            Codec2LineInputLNINSelected = 0x01
        }

        public enum TypeControl10Caller : byte {
            Codec2CallerIDAmplifierInputCIINNotSelected = 0x00,
            Codec2CallerIDAmplifierInputCIINSelected = 0x01
        }

        public enum TypeControl10Hsout : byte {
            Codec2HandsetOutputHSOUTNotSelected = 0x00,
            Codec2HandsetOutputHSOUTSelected = 0x01
        }

        public enum TypeControl10Hdout : byte {
            Codec2HeadsetOutputHDOUTNotSelected = 0x00,
            Codec2HeadsetOutputHDOUTSelected = 0x01
        }

        public enum TypeControl10Speaker : byte {
            Codec2SpeakerOutputSPOUTNotSelected = 0x00,
            Codec2SpeakerOutputSPOUTSelected = 0x01
        }
        /// <summary>
        /// The codes are not in gain order. Mute is 0x02 and 0 dB is 0x03, so code size can't be
        /// used to compare gains.
        /// </summary>
        public enum TypeControl11Hand : byte {
            HandsetInputAmplifierGain14DB = 0x00,
            HandsetInputAmplifierGain23DB = 0x01,
            HandsetInputAmplifierGainMute = 0x02,
            HandsetInputAmplifierGain0DB = 0x03
        }

        public enum TypeControl11Head : byte {
            HeadsetInputAmplifierGain14DB = 0x00,
            HeadsetInputAmplifierGain23DB = 0x01,
            HeadsetInputAmplifierGainMute = 0x02,
            HeadsetInputAmplifierGain0DB = 0x03
        }

        /// <summary>
        /// There is no member for codes 0x04 to 0x06. Mute is 0x07.
        /// </summary>
        public enum TypeControl11Mic : byte {
            MicrophoneInputAmplifierGain32DB = 0x00,
            MicrophoneInputAmplifierGain20DB = 0x01,
            MicrophoneInputAmplifierGain42DB = 0x02,
            MicrophoneInputAmplifierGain0DB = 0x03,
            MicrophoneInputAmplifierGainMute = 0x07
        }

        public enum TypeControl11Speaker : byte {
            SpeakerOutputEnabled = 0x00,
            SpeakerOutputPowerDown = 0x01
        }
        /// <summary>
        /// There is no member for code 0x04.
        /// </summary>
        public enum TypeControl12Fsync : byte {
            FSYNCIs8KHzForMCLK24576MHz = 0x00,
            FSYNCIs8KHzForMCLK32768MHz = 0x01,
            FSYNCIs16KHzForMCLK24576MHz = 0x02,
            FSYNCIs16KHzForMCLK32768MHz = 0x03,
            FSYNCIs4864KHzForMCLK2457632768MHz = 0x05
        }
        public enum TypeControl13Handout : byte {
            HandsetOutputPoweredDownMute = 0x00,
            HandsetOutputEnabled = 0x01
        }

        public enum TypeControl13Handecho : byte {
            HandsetEchoGain12DB = 0x00,
            HandsetEchoGain14DB = 0x01,
            HandsetEchoGain16DB = 0x02,
            HandsetEchoGain18DB = 0x03,
            HandsetEchoGain20DB = 0x04,
            HandsetEchoGain22DB = 0x05,
            HandsetEchoGain24DB = 0x06,
            HandsetEchoGainMute = 0x07
        }

        /// <summary>
        /// Code 0x00 enables the flag, so the disabled state is the set bit.
        /// </summary>
        public enum TypeControl13Valid : byte {
            DataValidFlagEnabled = 0x00,
            DataValidFlagDisabled = 0x01
        }

        /// <summary>
        /// This enum has only one member, so any other code the chip reports comes back from
        /// Control13ID as an unnamed value.
        /// </summary>
        public enum TypeControl13Version : byte {
            DeviceIsATLV320AIC22C = 0x00
        }

        public enum TypeControl14Headout : byte {
            HeadsetOutputPoweredDownMute = 0x00,
            HeadsetOutputEnabled = 0x01
        }

        public enum TypeControl14Headecho : byte {
            HeadsetEchoGain12DB = 0x00,
            HeadsetEchoGain14DB = 0x01,
            HeadsetEchoGain16DB = 0x02,
            HeadsetEchoGain18DB = 0x03,
            HeadsetEchoGain20DB = 0x04,
            HeadsetEchoGain22DB = 0x05,
            HeadsetEchoGain24DB = 0x06,
            HeadsetEchoGainMute = 0x07
        }

        public enum TypeControl14Master : byte {
            AnalogMasterPowerDownNotActive = 0x00,
            AnalogMasterPowerDownActive = 0x01
        }

        public enum TypeControl14Line : byte {
            LineOutputLineInputAmplifiersPoweredDownVCOMFloating = 0x00,
            LineOutputLineInputAndVCOMEnabled = 0x01
        }

        public enum TypeControl14Pole : byte {
            AnalogFilterPoleSelectForLineAmplifierAt64KHz = 0x00,
            AnalogFilterPoleSelectForLineAmplifierAt32KHz = 0x01,
            AnalogFilterPoleSelectForLineAmplifierAt213KHz = 0x02,
            AnalogFilterPoleSelectForLineAmplifierAt16KHz = 0x03
        }
        /// <summary>
        /// There is no member for code 0x01. Linear is 0x00, and the companding modes are 0x02 and
        /// 0x03.
        /// </summary>
        public enum TypeControl15Law : byte {
            Codec1LinearModeSelected = 0x00,
            Codec1ALawModeSelected = 0x02,
            Codec1ULawModeSelected = 0x03
        }

        public enum TypeControl15ZeroAdc : byte {
            Codec1ADCZeroCrossingEnabled = 0x00,
            Codec1ADCZeroCrossingDisabled = 0x01
        }

        public enum TypeControl15ZeroDac : byte {
            Codec1DACZeroCrossingEnabled = 0x00,
            Codec1DACZeroCrossingDisabled = 0x01
        }

        public enum TypeControl15Hpf : byte {
            Codec1ADCChannelHPFNotBypassed = 0x00,
            Codec1ADCChannelHPFBypassed = 0x01
        }

        public enum TypeControl15ZeroCross : byte {
            Codec1ZeroCrossingEnabled = 0x00,
            Codec1ZeroCrossingDisabled = 0x01
        }

        public enum TypeControl15Threshold : byte {
            Codec1NumberOfLSBToDetermineZeroCrossingThreshold6 = 0x00,
            Codec1NumberOfLSBToDetermineZeroCrossingThreshold4 = 0x01,
            Codec1NumberOfLSBToDetermineZeroCrossingThreshold8 = 0x02,
            Codec1NumberOfLSBToDetermineZeroCrossingThreshold10 = 0x03
        }
        /// <summary>
        /// This matches the Control15 law codes for the second codec, in slot 13.
        /// </summary>
        public enum TypeControl16Law : byte {
            Codec2LinearModeSelected = 0x00,
            Codec2ALawModeSelected = 0x02,
            Codec2ULawModeSelected = 0x03
        }

        public enum TypeControl16ZeroAdc : byte {
            Codec2ADCZeroCrossingEnabled = 0x00,
            Codec2ADCZeroCrossingDisabled = 0x01
        }

        public enum TypeControl16ZeroDac : byte {
            Codec2DACZeroCrossingEnabled = 0x00,
            Codec2DACZeroCrossingDisabled = 0x01
        }

        public enum TypeControl16Hpf : byte {
            Codec2ADCChannelHPFNotBypassed = 0x00,
            Codec2ADCChannelHPFBypassed = 0x01
        }

        public enum TypeControl16ZeroCross : byte {
            Codec2ZeroCrossingEnabled = 0x00,
            Codec2ZeroCrossingDisabled = 0x01
        }

        public enum TypeControl16Threshold : byte {
            Codec2NumberOfLSBToDetermineZeroCrossingThreshold6 = 0x00,
            Codec2NumberOfLSBToDetermineZeroCrossingThreshold4 = 0x01,
            Codec2NumberOfLSBToDetermineZeroCrossingThreshold8 = 0x02,
            Codec2NumberOfLSBToDetermineZeroCrossingThreshold10 = 0x03
        }
        /// <summary>
        /// This field shares slot 15 with Control21VERSION.
        /// </summary>
        public enum TypeControl21Preamp : byte {
            PGAPreAmplificationUpdateControlEnabled = 0x00,
            PGAPreAmplificationUpdateControlDisabled = 0x01
        }

        /// <summary>
        /// Holds the register description. The DORLENEX file is tied to the chip's address here, and
        /// value groups are looked up by that address in __Init.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// The master is built on m_dorlenex_map and carries every transfer, both the immediate
        /// sends and the reads made by getters.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// This address selects both the DORLENEX file and the value groups in __Init. It must be
        /// set before __Init runs.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// There is one outgoing message per slot, indexed 0 to 15. Each one holds the full
        /// register image that a setter edits one field of before sending.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// This is typed as the base message class so that a slot could share its outgoing message
        /// when __InitMsgs is given process_call. Every shown call passes false, so each slot has a
        /// separate receive message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When this is true, each setter sends at once. When it is false, setters only mark slots
        /// in m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// There is one flag per slot, parallel to m_msgs_tx. Only __TransferDataTx sets a flag and
        /// only Flush clears one.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// The DORLENEX file is added to the map before DorlenexMaster is built on that map, and __Init runs
        /// last. This order matters because __Init asks the master for the value groups of this
        /// address.
        /// </summary>
        public Tlv320aic22c(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "tlv320aic22c.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // The address is stored after the master is built but before __Init, which reads
            // m_i2c_addr both to fetch value groups and to build each message.
            m_i2c_addr = i2c_addr;
            // Auto-flush starts on, so a new instance sends each setter's value immediately until
            // AutoFlush is set false.
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// The byte widens to uint when written. On read, the (byte) cast keeps only the low 8 bits
        /// of whatever the field holds.
        /// </summary>
        public byte Control2LREGC1
        {
            set { __SetValueUInt(0, "value__control2_lregc1", value); }
            get { return (byte)__GetValueUInt(0, "value__control2_lregc1"); }
        }

        /// <summary>
        /// The five Control2 properties all use slot 0, so each write sends the whole slot-0
        /// register, not just this field.
        /// </summary>
        public TypeControl2Analog Control2ALB
        {
            set { __SetValueUInt(0, "value__control2_alb", (uint)value); }
            get { return (TypeControl2Analog)__GetValueUInt(0, "value__control2_alb"); }
        }

        public TypeControl2Digital Control2DLB
        {
            set { __SetValueUInt(0, "value__control2_dlb", (uint)value); }
            get { return (TypeControl2Digital)__GetValueUInt(0, "value__control2_dlb"); }
        }

        public TypeControl2Power Control2C1PD
        {
            set { __SetValueUInt(0, "value__control2_c1pd", (uint)value); }
            get { return (TypeControl2Power)__GetValueUInt(0, "value__control2_c1pd"); }
        }

        public TypeControl2Reset Control2RESET
        {
            set { __SetValueUInt(0, "value__control2_reset", (uint)value); }
            get { return (TypeControl2Reset)__GetValueUInt(0, "value__control2_reset"); }
        }

        /// <summary>
        /// Slot 1 also holds Control3LINE, so a gain write resends the current LINE setting as
        /// well.
        /// </summary>
        public TypeControl3AdcGain Control3ADCGAIN
        {
            set { __SetValueUInt(1, "value__control3_adcgain", (uint)value); }
            get { return (TypeControl3AdcGain)__GetValueUInt(1, "value__control3_adcgain"); }
        }

        public TypeControl3Line Control3LINE
        {
            set { __SetValueUInt(1, "value__control3_line", (uint)value); }
            get { return (TypeControl3Line)__GetValueUInt(1, "value__control3_line"); }
        }

        public TypeControl4DacGain Control4DACGAIN
        {
            set { __SetValueUInt(2, "value__control4_dacgain", (uint)value); }
            get { return (TypeControl4DacGain)__GetValueUInt(2, "value__control4_dacgain"); }
        }

        /// <summary>
        /// Reading several Control5 properties makes one bus transfer each. Five reads mean five
        /// separate transfers of slot 3.
        /// </summary>
        public TypeControl5Hsin Control5HSIN
        {
            set { __SetValueUInt(3, "value__control5_hsin", (uint)value); }
            get { return (TypeControl5Hsin)__GetValueUInt(3, "value__control5_hsin"); }
        }

        public TypeControl5Hdin Control5HDIN
        {
            set { __SetValueUInt(3, "value__control5_hdin", (uint)value); }
            get { return (TypeControl5Hdin)__GetValueUInt(3, "value__control5_hdin"); }
        }

        public TypeControl5Mic Control5MCIN
        {
            set { __SetValueUInt(3, "value__control5_mcin", (uint)value); }
            get { return (TypeControl5Mic)__GetValueUInt(3, "value__control5_mcin"); }
        }

        public TypeControl5Line Control5LNIN
        {
            set { __SetValueUInt(3, "value__control5_lnin", (uint)value); }
            get { return (TypeControl5Line)__GetValueUInt(3, "value__control5_lnin"); }
        }

        public TypeControl5Caller Control5CIIN
        {
            set { __SetValueUInt(3, "value__control5_ciin", (uint)value); }
            get { return (TypeControl5Caller)__GetValueUInt(3, "value__control5_ciin"); }
        }

        public TypeControl5Hsout Control5HSOUT
        {
            set { __SetValueUInt(3, "value__control5_hsout", (uint)value); }
            get { return (TypeControl5Hsout)__GetValueUInt(3, "value__control5_hsout"); }
        }

        public TypeControl5Hdout Control5HDOUT
        {
            set { __SetValueUInt(3, "value__control5_hdout", (uint)value); }
            get { return (TypeControl5Hdout)__GetValueUInt(3, "value__control5_hdout"); }
        }

        public TypeControl5Speaker Control5SPOUT
        {
            set { __SetValueUInt(3, "value__control5_spout", (uint)value); }
            get { return (TypeControl5Speaker)__GetValueUInt(3, "value__control5_spout"); }
        }

        /// <summary>
        /// The byte widens to uint when written, and the getter keeps only the low 8 bits of the
        /// read value.
        /// </summary>
        public byte Control7LREGC2
        {
            set { __SetValueUInt(4, "value__control7_lregc2", value); }
            get { return (byte)__GetValueUInt(4, "value__control7_lregc2"); }
        }

        public TypeControl7Analog Control7ALB
        {
            set { __SetValueUInt(4, "value__control7_alb", (uint)value); }
            get { return (TypeControl7Analog)__GetValueUInt(4, "value__control7_alb"); }
        }

        public TypeControl7Digital Control7DLB
        {
            set { __SetValueUInt(4, "value__control7_dlb", (uint)value); }
            get { return (TypeControl7Digital)__GetValueUInt(4, "value__control7_dlb"); }
        }

        public TypeControl7Power Control7C2PD
        {
            set { __SetValueUInt(4, "value__control7_c2pd", (uint)value); }
            get { return (TypeControl7Power)__GetValueUInt(4, "value__control7_c2pd"); }
        }

        public TypeControl7Reset Control7RESET
        {
            set { __SetValueUInt(4, "value__control7_reset", (uint)value); }
            get { return (TypeControl7Reset)__GetValueUInt(4, "value__control7_reset"); }
        }

        /// <summary>
        /// Slot 5 also holds Control8LINE, which is sent along with any gain change.
        /// </summary>
        public TypeControl8AdcGain Control8ADCGAIN
        {
            set { __SetValueUInt(5, "value__control8_adcgain", (uint)value); }
            get { return (TypeControl8AdcGain)__GetValueUInt(5, "value__control8_adcgain"); }
        }

        public TypeControl8Line Control8LINE
        {
            set { __SetValueUInt(5, "value__control8_line", (uint)value); }
            get { return (TypeControl8Line)__GetValueUInt(5, "value__control8_line"); }
        }

        public TypeControl9DacGain Control9DACGAIN
        {
            set { __SetValueUInt(6, "value__control9_dacgain", (uint)value); }
            get { return (TypeControl9DacGain)__GetValueUInt(6, "value__control9_dacgain"); }
        }

        public TypeControl10Hsin Control10HSIN
        {
            set { __SetValueUInt(7, "value__control10_hsin", (uint)value); }
            get { return (TypeControl10Hsin)__GetValueUInt(7, "value__control10_hsin"); }
        }

        public TypeControl10Hdin Control10HDIN
        {
            set { __SetValueUInt(7, "value__control10_hdin", (uint)value); }
            get { return (TypeControl10Hdin)__GetValueUInt(7, "value__control10_hdin"); }
        }

        public TypeControl10Mic Control10MCIN
        {
            set { __SetValueUInt(7, "value__control10_mcin", (uint)value); }
            get { return (TypeControl10Mic)__GetValueUInt(7, "value__control10_mcin"); }
        }

        public TypeControl10Line Control10LNIN
        {
            set { __SetValueUInt(7, "value__control10_lnin", (uint)value); }
            get { return (TypeControl10Line)__GetValueUInt(7, "value__control10_lnin"); }
        }

        public TypeControl10Caller Control10CIIN
        {
            set { __SetValueUInt(7, "value__control10_ciin", (uint)value); }
            get { return (TypeControl10Caller)__GetValueUInt(7, "value__control10_ciin"); }
        }

        public TypeControl10Hsout Control10HSOUT
        {
            set { __SetValueUInt(7, "value__control10_hsout", (uint)value); }
            get { return (TypeControl10Hsout)__GetValueUInt(7, "value__control10_hsout"); }
        }

        public TypeControl10Hdout Control10HDOUT
        {
            set { __SetValueUInt(7, "value__control10_hdout", (uint)value); }
            get { return (TypeControl10Hdout)__GetValueUInt(7, "value__control10_hdout"); }
        }

        public TypeControl10Speaker Control10SPOUT
        {
            set { __SetValueUInt(7, "value__control10_spout", (uint)value); }
            get { return (TypeControl10Speaker)__GetValueUInt(7, "value__control10_spout"); }
        }

        /// <summary>
        /// The Control11 properties share slot 8 and are identified by their field ids, though this
        /// one's enum type is TypeControl11Hand.
        /// </summary>
        public TypeControl11Hand Control11HSIN
        {
            set { __SetValueUInt(8, "value__control11_hsin", (uint)value); }
            get { return (TypeControl11Hand)__GetValueUInt(8, "value__control11_hsin"); }
        }

        public TypeControl11Head Control11HDIN
        {
            set { __SetValueUInt(8, "value__control11_hdin", (uint)value); }
            get { return (TypeControl11Head)__GetValueUInt(8, "value__control11_hdin"); }
        }

        public TypeControl11Mic Control11MICIN
        {
            set { __SetValueUInt(8, "value__control11_micin", (uint)value); }
            get { return (TypeControl11Mic)__GetValueUInt(8, "value__control11_micin"); }
        }

        public TypeControl11Speaker Control11SPOUT
        {
            set { __SetValueUInt(8, "value__control11_spout", (uint)value); }
            get { return (TypeControl11Speaker)__GetValueUInt(8, "value__control11_spout"); }
        }

        /// <summary>
        /// The Control12 fields live in slot 9.
        /// </summary>
        public TypeControl12Fsync Control12FSYNC
        {
            set { __SetValueUInt(9, "value__control12_fsync", (uint)value); }
            get { return (TypeControl12Fsync)__GetValueUInt(9, "value__control12_fsync"); }
        }

        public double Control12LCD
        {
            set { __SetValueUInt(9, "value__control12_lcd", (uint)((value - 1.5) / 0.000)); }
            get {
                uint t = __GetValueUInt(9, "value__control12_lcd");
                return 1.5 + 0.000 * t;
            }
        }

        public TypeControl13Handout Control13HANDOUT
        {
            set { __SetValueUInt(10, "value__control13_hand_out", (uint)value); }
            get { return (TypeControl13Handout)__GetValueUInt(10, "value__control13_hand_out"); }
        }

        public TypeControl13Handecho Control13HECHO
        {
            set { __SetValueUInt(10, "value__control13_hecho", (uint)value); }
            get { return (TypeControl13Handecho)__GetValueUInt(10, "value__control13_hecho"); }
        }

        public TypeControl13Valid Control13DATAV
        {
            set { __SetValueUInt(10, "value__control13_datav", (uint)value); }
            get { return (TypeControl13Valid)__GetValueUInt(10, "value__control13_datav"); }
        }

        /// <summary>
        /// This property has a setter as well, so assigning it writes slot 10 along with HANDOUT,
        /// HECHO and DATAV.
        /// </summary>
        public TypeControl13Version Control13ID
        {
            set { __SetValueUInt(10, "value__control13_id", (uint)value); }
            get { return (TypeControl13Version)__GetValueUInt(10, "value__control13_id"); }
        }

        /// <summary>
        /// The four Control14 properties share slot 11.
        /// </summary>
        public TypeControl14Headout Control14HEADOUT
        {
            set { __SetValueUInt(11, "value__control14_head_out", (uint)value); }
            get { return (TypeControl14Headout)__GetValueUInt(11, "value__control14_head_out"); }
        }

        public TypeControl14Pole Control14POLE
        {
            set { __SetValueUInt(11, "value__control14_pole", (uint)value); }
            get { return (TypeControl14Pole)__GetValueUInt(11, "value__control14_pole"); }
        }

        public TypeControl14Master Control14MASTER
        {
            set { __SetValueUInt(11, "value__control14_master", (uint)value); }
            get { return (TypeControl14Master)__GetValueUInt(11, "value__control14_master"); }
        }

        public TypeControl14Line Control14LINE
        {
            set { __SetValueUInt(11, "value__control14_line", (uint)value); }
            get { return (TypeControl14Line)__GetValueUInt(11, "value__control14_line"); }
        }

        /// <summary>
        /// The six Control15 properties share slot 12. Each write sends all six fields from the
        /// outgoing buffer.
        /// </summary>
        public TypeControl15Law Control15LAW
        {
            set { __SetValueUInt(12, "value__control15_law", (uint)value); }
            get { return (TypeControl15Law)__GetValueUInt(12, "value__control15_law"); }
        }

        public TypeControl15ZeroAdc Control15ADCZERO
        {
            set { __SetValueUInt(12, "value__control15_adc_zero", (uint)value); }
            get { return (TypeControl15ZeroAdc)__GetValueUInt(12, "value__control15_adc_zero"); }
        }

        public TypeControl15ZeroDac Control15DACZERO
        {
            set { __SetValueUInt(12, "value__control15_dac_zero", (uint)value); }
            get { return (TypeControl15ZeroDac)__GetValueUInt(12, "value__control15_dac_zero"); }
        }

        public TypeControl15Hpf Control15HPF
        {
            set { __SetValueUInt(12, "value__control15_hpf", (uint)value); }
            get { return (TypeControl15Hpf)__GetValueUInt(12, "value__control15_hpf"); }
        }

        public TypeControl15ZeroCross Control15ZEROCROSS
        {
            set { __SetValueUInt(12, "value__control15_zero_cross", (uint)value); }
            get { return (TypeControl15ZeroCross)__GetValueUInt(12, "value__control15_zero_cross"); }
        }

        public TypeControl15Threshold Control15THRESHOLD
        {
            set { __SetValueUInt(12, "value__control15_threshold", (uint)value); }
            get { return (TypeControl15Threshold)__GetValueUInt(12, "value__control15_threshold"); }
        }

        /// <summary>
        /// The six Control16 properties share slot 13, laid out like slot 12.
        /// </summary>
        public TypeControl16Law Control16LAW
        {
            set { __SetValueUInt(13, "value__control16_law", (uint)value); }
            get { return (TypeControl16Law)__GetValueUInt(13, "value__control16_law"); }
        }

        public TypeControl16ZeroAdc Control16ADCZERO
        {
            set { __SetValueUInt(13, "value__control16_adc_zero", (uint)value); }
            get { return (TypeControl16ZeroAdc)__GetValueUInt(13, "value__control16_adc_zero"); }
        }

        public TypeControl16ZeroDac Control16DACZERO
        {
            set { __SetValueUInt(13, "value__control16_dac_zero", (uint)value); }
            get { return (TypeControl16ZeroDac)__GetValueUInt(13, "value__control16_dac_zero"); }
        }

        public TypeControl16Hpf Control16HPF
        {
            set { __SetValueUInt(13, "value__control16_hpf", (uint)value); }
            get { return (TypeControl16Hpf)__GetValueUInt(13, "value__control16_hpf"); }
        }

        public TypeControl16ZeroCross Control16ZEROCROSS
        {
            set { __SetValueUInt(13, "value__control16_zero_cross", (uint)value); }
            get { return (TypeControl16ZeroCross)__GetValueUInt(13, "value__control16_zero_cross"); }
        }

        public TypeControl16Threshold Control16THRESHOLD
        {
            set { __SetValueUInt(13, "value__control16_threshold", (uint)value); }
            get { return (TypeControl16Threshold)__GetValueUInt(13, "value__control16_threshold"); }
        }

        /// <summary>
        /// This is the only field shown for slot 14. As with the other byte properties, the getter
        /// truncates to the low 8 bits.
        /// </summary>
        public byte Control17FRAMES
        {
            set { __SetValueUInt(14, "value__control17_frames", value); }
            get { return (byte)__GetValueUInt(14, "value__control17_frames"); }
        }

        /// <summary>
        /// VERSION and PREAMP both live in slot 15, so writing either one resends both fields.
        /// </summary>
        public byte Control21VERSION
        {
            set { __SetValueUInt(15, "value__control21_version", value); }
            get { return (byte)__GetValueUInt(15, "value__control21_version"); }
        }

        public TypeControl21Preamp Control21PREAMP
        {
            set { __SetValueUInt(15, "value__control21_preamp", (uint)value); }
            get { return (TypeControl21Preamp)__GetValueUInt(15, "value__control21_preamp"); }
        }
        /// <summary>
        /// Builds the outgoing and incoming messages for one slot. The slot is found by the id of
        /// one field in its value group. If the loaded DORLENEX file has no group with that id, this
        /// throws, so a file whose names don't match fails at construction, not on first use.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The id needs only to belong to the wanted group. Any field id in that group would
            // find the same index.
            int vgi = value_groups.FindIndexById(id);
            if (vgi == -1) {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The outgoing message is bound to the chip address and to the group found by id.
            // Later setters address fields in it by their own ids.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vgi]);
            if (process_call)
            {
                // In this branch, reads and writes would share one buffer, so a read would
                // overwrite values staged for sending.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                // In the shown calls, every slot takes this branch, so getters never touch the
                // outgoing buffer. A value set while AutoFlush is off is not what the matching
                // getter reads back.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vgi]);
            }
        }
        /// <summary>
        /// This runs once from the constructor. The arrays are sized 16 to match the sixteen
        /// __InitMsgs calls at indices 0x00 to 0x0f, and each property's slot number must be the
        /// index whose group holds its field id. Adding a slot means growing all three arrays and
        /// adding a call here.
        /// </summary>
        private void __Init()
        {
            // These value groups come from the file that the constructor tied to this address. If
            // the master has no file for the address, later lookups here find nothing.
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[16];
            m_msgs_rx = new DorlenexMasterMessage[16];
            m_tx_flush_needed = new bool[16];
            // This is index 0, the slot used by the Control2 properties. Each call below pairs a
            // slot index with one field id from that register.
            __InitMsgs(value_groups, 0x00, "value__control2_lregc1", false);
            __InitMsgs(value_groups, 0x01, "value__control3_adcgain", false);
            __InitMsgs(value_groups, 0x02, "value__control4_dacgain", false);
            __InitMsgs(value_groups, 0x03, "value__control5_hsin", false);
            __InitMsgs(value_groups, 0x04, "value__control7_lregc2", false);
            __InitMsgs(value_groups, 0x05, "value__control8_adcgain", false);
            __InitMsgs(value_groups, 0x06, "value__control9_dacgain", false);
            __InitMsgs(value_groups, 0x07, "value__control10_hsin", false);
            __InitMsgs(value_groups, 0x08, "value__control11_hsin", false);
            __InitMsgs(value_groups, 0x09, "value__control12_fsync", false);
            __InitMsgs(value_groups, 0x0a, "value__control13_hand_out", false);
            __InitMsgs(value_groups, 0x0b, "value__control14_head_out", false);
            __InitMsgs(value_groups, 0x0c, "value__control15_law", false);
            __InitMsgs(value_groups, 0x0d, "value__control16_law", false);
            __InitMsgs(value_groups, 0x0e, "value__control17_frames", false);
            __InitMsgs(value_groups, 0x0f, "value__control21_version", false);
            // Loads each outgoing buffer with the defaults from the DORLENEX file. Without this, the
            // first write to one field would send whatever the buffer held for the other fields of
            // that register. Nothing is sent to the chip here.
            foreach (var msg in m_msgs_tx) {
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// This routes a setter's buffer either straight to the bus or into the pending set. With
        /// auto-flush off, several writes to the same slot set one flag, so Flush later sends that
        /// slot once with all the changes.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush){
                // The whole register image for the slot is sent, not just the field that changed.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else {
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Every call does a fresh transfer on the slot's receive message before extracting the
        /// field. Nothing is cached between getter calls, and each read costs a bus transaction.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The field is picked out by id from the whole register just transferred, so a getter
            // returns only its own bits of that register.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// The field is written into the buffer before the transfer decision. Whether or not the
        /// send happens now, the buffer already holds the new value, and a later Flush or another
        /// setter on the same slot carries it.
        /// </summary>
        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// This sends pending slots in ascending slot order, not in the order the setters ran. For
        /// example, with AutoFlush off, setting Control15LAW (slot 12) and then Control2RESET (slot
        /// 0) sends slot 0 first. Calling it with nothing pending sends nothing.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i) {
                if (m_tx_flush_needed[i]) {
                    // The flag is cleared only after the transfer returns. If a transfer throws,
                    // that slot stays marked, the slots after it are not sent, and a later Flush
                    // tries them again.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Turning this on first stores true and then sends any pending slots, so nothing staged
        /// while it was off is left behind. Turning it off sends nothing. Later setters only mark
        /// their slots until Flush runs or this is set true again.
        /// </summary>
        public bool AutoFlush
        {
            set
            {
                m_tx_auto_flush = value;
                if (value) {
                    Flush();
                }
            }
            get { return m_tx_auto_flush; }
        }
    }
}
