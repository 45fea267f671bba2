/*
 * Defines byte-backed enums nested in the partial class Wm8350, each naming the small numeric
 * codes of one setting. The settings covered are input connections, IN3 amplifier options, the
 * per-pin GPIO function, interrupt edge, pull-up, pull-down, direction, debounce, polarity,
 * interrupt flag, mask and status, one shared debounce time, and the source, enable and
 * threshold-direction choices of four digital comparators. The enums hold no state and have no
 * methods, and regions group them under labels naming each setting group. There is one type per
 * pin or comparator, so a value for one can't be passed where another is expected without an
 * explicit cast. Every member has an explicit value, so reordering members or types never changes
 * a number.
 */
namespace brabevex.Dorlenex.WolfsonMicroelectronics
{
	public partial class Wm8350
	{
		
		#region INPUT_CONTROL	

		/// <summary>
		/// Like every enum here, this is byte-backed with its first member at 0. A field or array
		/// element of this type that is never assigned therefore reads as
		/// IN1LNNotConnectedToInputPGA, not as the connected choice.
		/// </summary>
		public enum TypeInputControlIn1ln : byte
        {
        	IN1LNNotConnectedToInputPGA = 0,
            IN1LNConnectedToInputPGANegativeTerminal = 1,
        }

		/// <summary>
		/// This is a separate type from the IN1LN enum even though both hold only 0 and 1.
		/// Converting between them takes a cast through byte:
		/// (TypeInputControlIn1lp)(byte)TypeInputControlIn1ln.IN1LNConnectedToInputPGANegativeTerminal
		/// yields IN1LPConnectedToInputPGAPositiveTerminal, because the number 1 is kept.
		/// </summary>
		public enum TypeInputControlIn1lp : byte
        {
        	IN1LPNotConnectedToInputPGA = 0,
            IN1LPConnectedToInputPGAPositiveTerminal = 1,
        }

		/// <summary>
		/// Only 0 and 1 are named. Casting a byte of 2 still compiles and stores 2, which matches
		/// no member, and ToString then returns "2". Enum.IsDefined can tell such a value apart
		/// before it is used.
		/// </summary>
		public enum TypeInputControlIn1rn : byte
        {
        	IN1RNNotConnectedToInputPGA = 0,
            IN1RNConnectedToRightChannelInputPGANegativeTerminal = 1,
        }

		public enum TypeInputControlIn1rp : byte
        {
        	IN1RPNotConnectedToInputPGA = 0,
            IN1RPConnectedToRightChannelInputPGAPositiveTerminal = 1,
        }

		/// <summary>
		/// The member names speak of the amplifier without a negative or positive terminal, unlike
		/// the four IN1 enums above. The values keep the same pattern: 0 is not connected, 1 is
		/// connected.
		/// </summary>
		public enum TypeInputControlIn2l : byte
        {
        	IN2LNotConnectedToInputPGAAmplifier = 0,
            IN2LConnectedToInputPGAAmplifier = 1,
        }

		#endregion INPUT_CONTROL

		#region IN3_CONTROL	

		/// <summary>
		/// The enable choice and the short choice for each IN3 side are separate types, so each can
		/// be set without the other. The default 0 of each gives a disabled amplifier with its
		/// resistor in circuit.
		/// </summary>
		public enum TypeIn3ControlIn3l : byte
        {
        	IN3LAmplifierDisabled = 0,
            IN3LAmplifierEnabled = 1,
        }

		/// <summary>
		/// Value 1 names the internal resistor shorted and 0 names it in circuit. The type says
		/// nothing about the amplifier enable, which is held in TypeIn3ControlIn3l.
		/// </summary>
		public enum TypeIn3ControlIn3lShort : byte
        {
        	IN3LAmplifierInternalResistorInCircuit = 0,
            IN3LAmplifierInternalResistorShorted = 1,
        }

		/// <summary>
		/// This mirrors the IN3L enable enum member for member with the same values. Code handling
		/// both sides still needs a separate case per type, since a TypeIn3ControlIn3l value can't
		/// be assigned here without a cast.
		/// </summary>
		public enum TypeIn3ControlIn3r : byte
        {
        	IN3RAmplifierDisabled = 0,
            IN3RAmplifierEnabled = 1,
        }

		public enum TypeIn3ControlIn3rShort : byte
        {
        	IN3RAmplifierInternalResistorInCircuit = 0,
            IN3RAmplifierInternalResistorShorted = 1,
        }

		#endregion IN3_CONTROL

		#region GPIO_SELECT_1	

		/// <summary>
		/// In every GPIO select enum, 0 names plain GPIO use in both directions, so default(T)
		/// leaves the pin as an ordinary GPIO. For this pin the named values run 0 through 5 with
		/// no gaps.
		/// </summary>
		public enum TypeGpioSelect1Gpio0 : byte
        {
        	GPIO0AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO0AlternateFunctionInputPWRONOutputPWRON = 1,
            GPIO0AlternateFunctionInputLDOENAOutputVRTC = 2,
            GPIO0AlternateFunctionInputLPWR1OutputPORB = 3,
            GPIO0AlternateFunctionInputPWROFFOutputRST = 4,
            /// <summary>
            /// Unlike members 0 to 4, this member names only an input function, with no output part
            /// in its name.
            /// </summary>
            GPIO0AlternateFunctionInputCHIPRESET = 5,
        }

		/// <summary>
		/// There are five members, 0 to 4. Value 5, which is named for GPIO0, has no name here, so
		/// reusing a GPIO0 code for GPIO1 through a byte cast can produce an unnamed value.
		/// </summary>
		public enum TypeGpioSelect1Gpio1 : byte
        {
        	GPIO1AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO1AlternateFunctionInputPWRONOutputDOCONF = 1,
            GPIO1AlternateFunctionInputLDOENAOutputRST = 2,
            GPIO1AlternateFunctionInputLPWR2OutputMEMRST = 3,
            GPIO1AlternateFunctionInputWAKEUPOutput32KHz = 4,
        }

		public enum TypeGpioSelect1Gpio2 : byte
        {
        	GPIO2AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO2AlternateFunctionInputPWRONOutputPWRON = 1,
            GPIO2AlternateFunctionInputWAKEUPOutputVRTC = 2,
            /// <summary>
            /// Apart from member 0, this is the only member of this enum whose input and output
            /// names are the same signal.
            /// </summary>
            GPIO2AlternateFunctionInput32KHzOutput32KHz = 3,
            GPIO2AlternateFunctionInputLPWR3OutputRST = 4,
        }

		public enum TypeGpioSelect1Gpio3 : byte
        {
        	GPIO3AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO3AlternateFunctionInputPWRONOutputPCLK = 1,
            GPIO3AlternateFunctionInputLDOENAOutputVRTC = 2,
            GPIO3AlternateFunctionInputPWROFFOutput32KHz = 3,
            GPIO3AlternateFunctionInputFLASHOutputMEMRST = 4,
        }

		#endregion GPIO_SELECT_1

		#region GPIO_SELECT_2	

		/// <summary>
		/// The values jump from 5 to 10, leaving 6 through 9 unnamed. A cast of 7 compiles but
		/// matches no member, so code that maps raw codes to this type can check Enum.IsDefined
		/// first.
		/// </summary>
		public enum TypeGpioSelect2Gpio4 : byte
        {
        	GPIO4AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO4AlternateFunctionInputMROutputMEMRST = 1,
            GPIO4AlternateFunctionInputFLASHOutputADA = 2,
            GPIO4AlternateFunctionInputHibernateLevelOutputFLASHOUT = 3,
            GPIO4AlternateFunctionInputMASKOutputVCCFAULT = 4,
            GPIO4AlternateFunctionInputCHIPRESETOutputMICSHT = 5,
            /// <summary>
            /// Value 10 names only an output function, while members 1 to 5 each name an input and
            /// an output.
            /// </summary>
            GPIO4AlternateFunctionOutputMICDET = 10,
        }

		/// <summary>
		/// The named values are 0 through 7 and 10, so 8 and 9 are gaps. A switch expression that
		/// lists all nine members still needs a discard arm, or an unnamed value such as 8 throws
		/// SwitchExpressionException at run time.
		/// </summary>
		public enum TypeGpioSelect2Gpio5 : byte
        {
        	GPIO5AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO5AlternateFunctionInputLPWR1OutputPCLK = 1,
            GPIO5AlternateFunctionInputADCLRCLKOutputADCLRCLK = 2,
            GPIO5AlternateFunctionInputHibernateEdgeOutput32KHz = 3,
            GPIO5AlternateFunctionInputPWROFFOutputBATTFAULT = 4,
            GPIO5AlternateFunctionInputHibernateLevelOutputMICSHT = 5,
            /// <summary>
            /// From this member through value 10, the names give only an output function, not an
            /// input.
            /// </summary>
            GPIO5AlternateFunctionOutputADA = 6,
            GPIO5AlternateFunctionOutputCODECOPCLK = 7,
            GPIO5AlternateFunctionOutputMICDET = 10,
        }

		/// <summary>
		/// The values run 0 to 6 with no gap, so unlike the GPIO4 and GPIO5 enums every value below
		/// 7 has a name.
		/// </summary>
		public enum TypeGpioSelect2Gpio6 : byte
        {
        	GPIO6AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO6AlternateFunctionInputLPWR2OutputMEMRST = 1,
            GPIO6AlternateFunctionInputFLASHOutputADA = 2,
            GPIO6AlternateFunctionInputHibernateEdgeOutputRTC = 3,
            GPIO6AlternateFunctionInputHibernateLevelOutputMICDET = 4,
            GPIO6AlternateFunctionInputOutputMICSHT = 5,
            GPIO6AlternateFunctionInputOutputADCLRCLKB = 6,
        }

		/// <summary>
		/// The named values are 0 to 6 and 12, so 7 to 11 have no name. Worked byte wrap: with an
		/// int n = 268 in an unchecked context, (TypeGpioSelect2Gpio7)(byte)n keeps 268 − 256 = 12
		/// and gives GPIO7AlternateFunctionOutputFLLCLK.
		/// </summary>
		public enum TypeGpioSelect2Gpio7 : byte
        {
        	GPIO7AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO7AlternateFunctionInputLPWR3OutputPCLK1MHz = 1,
            GPIO7AlternateFunctionInputMASKOutputVCCFAULT = 2,
            GPIO7AlternateFunctionInputHibernateLevelOutputBATTFAULT = 3,
            GPIO7AlternateFunctionOutputMICDET = 4,
            GPIO7AlternateFunctionOutputMICSHT = 5,
            GPIO7AlternateFunctionOutputADA = 6,
            /// <summary>
            /// This is the largest value among the select enums, and it is still well inside the
            /// byte range.
            /// </summary>
            GPIO7AlternateFunctionOutputFLLCLK = 12,
        }

		#endregion GPIO_SELECT_2

		#region GPIO_SELECT_3	

		/// <summary>
		/// The types are declared in the order GPIO10, 11, 8, 9. Their values are explicit, so this
		/// order has no effect on any number.
		/// </summary>
		public enum TypeGpioSelect3Gpio10 : byte
        {
        	GPIO10AlternateFunctionInputGPIOOutputGPIO = 0,
            /// <summary>
            /// Members 1 and 2 name only an output, while member 3 names both an input and an
            /// output.
            /// </summary>
            GPIO10AlternateFunctionOutputISINKC = 1,
            GPIO10AlternateFunctionOutputLINEGTBATT = 2,
            GPIO10AlternateFunctionInputPWROFFOutputCHIND = 3,
        }

		/// <summary>
		/// This has the same four values as GPIO10. The member that names an input is 2 here, while
		/// for GPIO10 it is 3.
		/// </summary>
		public enum TypeGpioSelect3Gpio11 : byte
        {
        	GPIO11AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO11AlternateFunctionOutputISINKD = 1,
            GPIO11AlternateFunctionInputWAKEUPOutputLINEGTBATT = 2,
            GPIO11AlternateFunctionOutputCHIND = 3,
        }

		/// <summary>
		/// Values 0 to 4 are contiguous, and every member beyond 0 names both an input and an
		/// output.
		/// </summary>
		public enum TypeGpioSelect3Gpio8 : byte
        {
        	GPIO8AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO8AlternateFunctionInputMROutputVCCFAULT = 1,
            GPIO8AlternateFunctionInputADCBCLKOutputADCBCLK = 2,
            GPIO8AlternateFunctionInputPWROFFOutputBATTFAULT = 3,
            GPIO8AlternateFunctionInputHibernateEdgeOutputRST = 4,
        }

		public enum TypeGpioSelect3Gpio9 : byte
        {
        	GPIO9AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO9AlternateFunctionInputHEARTBEATOutputVCCFAULT = 1,
            GPIO9AlternateFunctionInputMASKOutputLINEGTBATT = 2,
            GPIO9AlternateFunctionInputPWROFFOutputBATTFAULT = 3,
            GPIO9AlternateFunctionInputHibernateLevelOutputMEMRST = 4,
        }

		#endregion GPIO_SELECT_3

		#region GPIO_SELECT_4	

		/// <summary>
		/// This is the only enum in its region. Values 0 to 4 are contiguous, and member 1 is the
		/// only one beyond 0 whose name includes an input.
		/// </summary>
		public enum TypeGpioSelect4Gpio12 : byte
        {
        	GPIO12AlternateFunctionInputGPIOOutputGPIO = 0,
            GPIO12AlternateFunctionInputCHIPRESETOutputISINKE = 1,
            GPIO12AlternateFunctionOutputLINEGTBATT = 2,
            GPIO12AlternateFunctionOutputLINESW = 3,
            GPIO12AlternateFunctionOutput32KHz = 4,
        }

		#endregion GPIO_SELECT_4

		#region GPIO_INTERRUPT_MODE	

		/// <summary>
		/// Interrupt-mode enums come one per pin: 0 means rising edge only and 1 means both edges.
		/// They are declared in text order 0, 1, 10, 11, 12, then 2 to 9, which changes no value.
		/// </summary>
		public enum TypeGpioInterruptModeGpio0 : byte
        {
        	GPIO0InterruptRisingEdgeTriggered = 0,
            GPIO0InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio1 : byte
        {
        	GPIO1InterruptRisingEdgeTriggered = 0,
            GPIO1InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio10 : byte
        {
        	GPIO10InterruptRisingEdgeTriggered = 0,
            GPIO10InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio11 : byte
        {
        	GPIO11InterruptRisingEdgeTriggered = 0,
            GPIO11InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio12 : byte
        {
        	GPIO12InterruptRisingEdgeTriggered = 0,
            GPIO12InterruptRisingAndFallingEdgeTriggered = 1,
        }

		/// <summary>
		/// As with all enums in this region, 0 is the default, so an unset field of this type means
		/// rising-edge triggering only.
		/// </summary>
		public enum TypeGpioInterruptModeGpio2 : byte
        {
        	GPIO2InterruptRisingEdgeTriggered = 0,
            GPIO2InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio3 : byte
        {
        	GPIO3InterruptRisingEdgeTriggered = 0,
            GPIO3InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio4 : byte
        {
        	GPIO4InterruptRisingEdgeTriggered = 0,
            GPIO4InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio5 : byte
        {
        	GPIO5InterruptRisingEdgeTriggered = 0,
            GPIO5InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio6 : byte
        {
        	GPIO6InterruptRisingEdgeTriggered = 0,
            GPIO6InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio7 : byte
        {
        	GPIO7InterruptRisingEdgeTriggered = 0,
            GPIO7InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio8 : byte
        {
        	GPIO8InterruptRisingEdgeTriggered = 0,
            GPIO8InterruptRisingAndFallingEdgeTriggered = 1,
        }

		public enum TypeGpioInterruptModeGpio9 : byte
        {
        	GPIO9InterruptRisingEdgeTriggered = 0,
            GPIO9InterruptRisingAndFallingEdgeTriggered = 1,
        }

		#endregion GPIO_INTERRUPT_MODE

		#region GPIO_PULL_UP	

		/// <summary>
		/// Pull-up enums come one per pin, with 0 disabled as the default. The pull-up and
		/// pull-down choices for a pin are separate types, and nothing in these types links the two
		/// settings for the same pin.
		/// </summary>
		public enum TypeGpioPullUpGpio0 : byte
        {
        	GPIO0PullUpDisabled = 0,
            GPIO0PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio1 : byte
        {
        	GPIO1PullUpDisabled = 0,
            GPIO1PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio10 : byte
        {
        	GPIO10PullUpDisabled = 0,
            GPIO10PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio11 : byte
        {
        	GPIO11PullUpDisabled = 0,
            GPIO11PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio12 : byte
        {
        	GPIO12PullUpDisabled = 0,
            GPIO12PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio2 : byte
        {
        	GPIO2PullUpDisabled = 0,
            GPIO2PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio3 : byte
        {
        	GPIO3PullUpDisabled = 0,
            GPIO3PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio4 : byte
        {
        	GPIO4PullUpDisabled = 0,
            GPIO4PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio5 : byte
        {
        	GPIO5PullUpDisabled = 0,
            GPIO5PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio6 : byte
        {
        	GPIO6PullUpDisabled = 0,
            GPIO6PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio7 : byte
        {
        	GPIO7PullUpDisabled = 0,
            GPIO7PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio8 : byte
        {
        	GPIO8PullUpDisabled = 0,
            GPIO8PullUpEnabled = 1,
        }

		public enum TypeGpioPullUpGpio9 : byte
        {
        	GPIO9PullUpDisabled = 0,
            GPIO9PullUpEnabled = 1,
        }

		#endregion GPIO_PULL_UP

		#region GPIO_PULL_DOWN	

		/// <summary>
		/// Pull-down enums follow the same per-pin layout and values as the pull-up enums, so the
		/// up and down settings for one pin number can be held side by side in matching fields.
		/// </summary>
		public enum TypeGpioPullDownGpio0 : byte
        {
        	GPIO0PullDownDisabled = 0,
            GPIO0PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio1 : byte
        {
        	GPIO1PullDownDisabled = 0,
            GPIO1PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio10 : byte
        {
        	GPIO10PullDownDisabled = 0,
            GPIO10PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio11 : byte
        {
        	GPIO11PullDownDisabled = 0,
            GPIO11PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio12 : byte
        {
        	GPIO12PullDownDisabled = 0,
            GPIO12PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio2 : byte
        {
        	GPIO2PullDownDisabled = 0,
            GPIO2PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio3 : byte
        {
        	GPIO3PullDownDisabled = 0,
            GPIO3PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio4 : byte
        {
        	GPIO4PullDownDisabled = 0,
            GPIO4PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio5 : byte
        {
        	GPIO5PullDownDisabled = 0,
            GPIO5PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio6 : byte
        {
        	GPIO6PullDownDisabled = 0,
            GPIO6PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio7 : byte
        {
        	GPIO7PullDownDisabled = 0,
            GPIO7PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio8 : byte
        {
        	GPIO8PullDownDisabled = 0,
            GPIO8PullDownEnabled = 1,
        }

		public enum TypeGpioPullDownGpio9 : byte
        {
        	GPIO9PullDownDisabled = 0,
            GPIO9PullDownEnabled = 1,
        }

		#endregion GPIO_PULL_DOWN

		#region GPIO_CONTROL	

		/// <summary>
		/// This is a single shared setting rather than a per-pin one. Values 0 to 3 are all named:
		/// (TypeGpioControlTime)2 gives DebounceTimeForAllGPIOInputs1Ms, while
		/// (TypeGpioControlTime)4 compiles but has no name.
		/// </summary>
		public enum TypeGpioControlTime : byte
        {
        	/// <summary>
        	/// As value 0, this member is the default of the type, and it is the shortest of the
        	/// four times named.
        	/// </summary>
        	DebounceTimeForAllGPIOInputs64Us = 0,
            DebounceTimeForAllGPIOInputs05Ms = 1,
            DebounceTimeForAllGPIOInputs1Ms = 2,
            DebounceTimeForAllGPIOInputs4Ms = 3,
        }

		#endregion GPIO_CONTROL

		#region GPIO_CONFIGURATION	

		/// <summary>
		/// For the direction enums, 0 is output and 1 is input, so default(T) makes a pin an
		/// output. Here 0 does not mean off or absent, as it does in most of the other 0 and 1
		/// enums in this class.
		/// </summary>
		public enum TypeGpioConfigurationGpio0 : byte
        {
        	GPIO0PinDirectionOutput = 0,
            GPIO0PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio1 : byte
        {
        	GPIO1PinDirectionOutput = 0,
            GPIO1PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio10 : byte
        {
        	GPIO10PinDirectionOutput = 0,
            GPIO10PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio11 : byte
        {
        	GPIO11PinDirectionOutput = 0,
            GPIO11PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio12 : byte
        {
        	GPIO12PinDirectionOutput = 0,
            GPIO12PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio2 : byte
        {
        	GPIO2PinDirectionOutput = 0,
            GPIO2PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio3 : byte
        {
        	GPIO3PinDirectionOutput = 0,
            GPIO3PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio4 : byte
        {
        	GPIO4PinDirectionOutput = 0,
            GPIO4PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio5 : byte
        {
        	GPIO5PinDirectionOutput = 0,
            GPIO5PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio6 : byte
        {
        	GPIO6PinDirectionOutput = 0,
            GPIO6PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio7 : byte
        {
        	GPIO7PinDirectionOutput = 0,
            GPIO7PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio8 : byte
        {
        	GPIO8PinDirectionOutput = 0,
            GPIO8PinDirectionIntput = 1,
        }

		public enum TypeGpioConfigurationGpio9 : byte
        {
        	GPIO9PinDirectionOutput = 0,
            GPIO9PinDirectionIntput = 1,
        }

		#endregion GPIO_CONFIGURATION

		#region GPIO_DEBOUNCE	

		/// <summary>
		/// This is the per-pin debounce switch, where 1 turns debouncing on. The time itself isn't
		/// part of this type, since the members of TypeGpioControlTime name one time for all GPIO
		/// inputs.
		/// </summary>
		public enum TypeGpioDebounceGpio0 : byte
        {
        	GPIO0NotDebounced = 0,
            GPIO0Debounced = 1,
        }

		public enum TypeGpioDebounceGpio1 : byte
        {
        	GPIO1NotDebounced = 0,
            GPIO1Debounced = 1,
        }

		public enum TypeGpioDebounceGpio10 : byte
        {
        	GPIO10NotDebounced = 0,
            GPIO10Debounced = 1,
        }

		public enum TypeGpioDebounceGpio11 : byte
        {
        	GPIO11NotDebounced = 0,
            GPIO11Debounced = 1,
        }

		public enum TypeGpioDebounceGpio12 : byte
        {
        	GPIO12NotDebounced = 0,
            GPIO12Debounced = 1,
        }

		public enum TypeGpioDebounceGpio2 : byte
        {
        	GPIO2NotDebounced = 0,
            GPIO2Debounced = 1,
        }

		public enum TypeGpioDebounceGpio3 : byte
        {
        	GPIO3NotDebounced = 0,
            GPIO3Debounced = 1,
        }

		public enum TypeGpioDebounceGpio4 : byte
        {
        	GPIO4NotDebounced = 0,
            GPIO4Debounced = 1,
        }

		public enum TypeGpioDebounceGpio5 : byte
        {
        	GPIO5NotDebounced = 0,
            GPIO5Debounced = 1,
        }

		public enum TypeGpioDebounceGpio6 : byte
        {
        	GPIO6NotDebounced = 0,
            GPIO6Debounced = 1,
        }

		public enum TypeGpioDebounceGpio7 : byte
        {
        	GPIO7NotDebounced = 0,
            GPIO7Debounced = 1,
        }

		public enum TypeGpioDebounceGpio8 : byte
        {
        	GPIO8NotDebounced = 0,
            GPIO8Debounced = 1,
        }

		public enum TypeGpioDebounceGpio9 : byte
        {
        	GPIO9NotDebounced = 0,
            GPIO9Debounced = 1,
        }

		#endregion GPIO_DEBOUNCE

		#region GPIO_POLARITY	

		/// <summary>
		/// Value 0 names active low and 1 names active high, so a field of this type left at its
		/// default is active low.
		/// </summary>
		public enum TypeGpioPolarityGpio0 : byte
        {
        	GPIO0PinPolarityTypeActiveLow = 0,
            GPIO0PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio1 : byte
        {
        	GPIO1PinPolarityTypeActiveLow = 0,
            GPIO1PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio10 : byte
        {
        	GPIO10PinPolarityTypeActiveLow = 0,
            GPIO10PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio11 : byte
        {
        	GPIO11PinPolarityTypeActiveLow = 0,
            GPIO11PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio12 : byte
        {
        	GPIO12PinPolarityTypeActiveLow = 0,
            GPIO12PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio2 : byte
        {
        	GPIO2PinPolarityTypeActiveLow = 0,
            GPIO2PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio3 : byte
        {
        	GPIO3PinPolarityTypeActiveLow = 0,
            GPIO3PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio4 : byte
        {
        	GPIO4PinPolarityTypeActiveLow = 0,
            GPIO4PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio5 : byte
        {
        	GPIO5PinPolarityTypeActiveLow = 0,
            GPIO5PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio6 : byte
        {
        	GPIO6PinPolarityTypeActiveLow = 0,
            GPIO6PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio7 : byte
        {
        	GPIO7PinPolarityTypeActiveLow = 0,
            GPIO7PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio8 : byte
        {
        	GPIO8PinPolarityTypeActiveLow = 0,
            GPIO8PinPolarityTypeActiveHigh = 1,
        }

		public enum TypeGpioPolarityGpio9 : byte
        {
        	GPIO9PinPolarityTypeActiveLow = 0,
            GPIO9PinPolarityTypeActiveHigh = 1,
        }

		#endregion GPIO_POLARITY

		#region GPIO_INTERRUPT	

		/// <summary>
		/// Interrupt flag enums label a 0 or 1 per pin. They lack the Flags attribute and each
		/// covers one pin, so several pins can't be represented together in one value of any of
		/// these types.
		/// </summary>
		public enum TypeGpioInterruptGp0 : byte
        {
        	GPIO0InterruptNotOccurred = 0,
            GPIO0InterruptOccurred = 1,
        }

		/// <summary>
		/// The same 0 not occurred and 1 occurred layout repeats for every pin below; only the pin
		/// number in the type and member names changes.
		/// </summary>
		public enum TypeGpioInterruptGp1 : byte
        {
        	GPIO1InterruptNotOccurred = 0,
            GPIO1InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp10 : byte
        {
        	GPIO10InterruptNotOccurred = 0,
            GPIO10InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp11 : byte
        {
        	GPIO11InterruptNotOccurred = 0,
            GPIO11InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp12 : byte
        {
        	GPIO12InterruptNotOccurred = 0,
            GPIO12InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp2 : byte
        {
        	GPIO2InterruptNotOccurred = 0,
            GPIO2InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp3 : byte
        {
        	GPIO3InterruptNotOccurred = 0,
            GPIO3InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp4 : byte
        {
        	GPIO4InterruptNotOccurred = 0,
            GPIO4InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp5 : byte
        {
        	GPIO5InterruptNotOccurred = 0,
            GPIO5InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp6 : byte
        {
        	GPIO6InterruptNotOccurred = 0,
            GPIO6InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp7 : byte
        {
        	GPIO7InterruptNotOccurred = 0,
            GPIO7InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp8 : byte
        {
        	GPIO8InterruptNotOccurred = 0,
            GPIO8InterruptOccurred = 1,
        }

		public enum TypeGpioInterruptGp9 : byte
        {
        	GPIO9InterruptNotOccurred = 0,
            GPIO9InterruptOccurred = 1,
        }

		#endregion GPIO_INTERRUPT

		#region GPIO_MASK	

		/// <summary>
		/// For the mask enums, 1 masks the pin's interrupt and 0 does not, so default(T) leaves it
		/// unmasked.
		/// </summary>
		public enum TypeGpioMaskGp0 : byte
        {
        	GPIO0DoNotMaskInterrupt = 0,
            GPIO0MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp1 : byte
        {
        	GPIO1DoNotMaskInterrupt = 0,
            GPIO1MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp10 : byte
        {
        	GPIO10DoNotMaskInterrupt = 0,
            GPIO10MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp11 : byte
        {
        	GPIO11DoNotMaskInterrupt = 0,
            GPIO11MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp12 : byte
        {
        	GPIO12DoNotMaskInterrupt = 0,
            GPIO12MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp2 : byte
        {
        	GPIO2DoNotMaskInterrupt = 0,
            GPIO2MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp3 : byte
        {
        	GPIO3DoNotMaskInterrupt = 0,
            GPIO3MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp4 : byte
        {
        	GPIO4DoNotMaskInterrupt = 0,
            GPIO4MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp5 : byte
        {
        	GPIO5DoNotMaskInterrupt = 0,
            GPIO5MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp6 : byte
        {
        	GPIO6DoNotMaskInterrupt = 0,
            GPIO6MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp7 : byte
        {
        	GPIO7DoNotMaskInterrupt = 0,
            GPIO7MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp8 : byte
        {
        	GPIO8DoNotMaskInterrupt = 0,
            GPIO8MaskInterrupt = 1,
        }

		public enum TypeGpioMaskGp9 : byte
        {
        	GPIO9DoNotMaskInterrupt = 0,
            GPIO9MaskInterrupt = 1,
        }

		#endregion GPIO_MASK

		#region GPIO_STATUS	

		/// <summary>
		/// Each member name pairs an input meaning with an output meaning for the same value. The
		/// value doesn't record which one applies, because the pin's direction is a separate
		/// TypeGpioConfigurationGpio0 value.
		/// </summary>
		public enum TypeGpioStatusGp0 : byte
        {
        	/// <summary>
        	/// Member 0 also names clearing GP0EINT on the input side, while member 1 is named
        	/// NoEffekt there, so only a 0 carries that extra input meaning.
        	/// </summary>
        	LogicLevelGPIO0InputClearGP0EINTOutput0 = 0,
            LogicLevelGPIO0InputNoEffektOutput1 = 1,
        }

		/// <summary>
		/// The same pairing of input and output meanings repeats for each pin below, with the
		/// interrupt named after that pin's number.
		/// </summary>
		public enum TypeGpioStatusGp1 : byte
        {
        	LogicLevelGPIO1InputClearGP1EINTOutput0 = 0,
            LogicLevelGPIO1InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp10 : byte
        {
        	LogicLevelGPIO10InputClearGP10EINTOutput0 = 0,
            LogicLevelGPIO10InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp11 : byte
        {
        	LogicLevelGPIO11InputClearGP11EINTOutput0 = 0,
            LogicLevelGPIO11InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp12 : byte
        {
        	LogicLevelGPIO12InputClearGP12EINTOutput0 = 0,
            LogicLevelGPIO12InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp2 : byte
        {
        	LogicLevelGPIO2InputClearGP2EINTOutput0 = 0,
            LogicLevelGPIO2InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp3 : byte
        {
        	LogicLevelGPIO3InputClearGP3EINTOutput0 = 0,
            LogicLevelGPIO3InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp4 : byte
        {
        	LogicLevelGPIO4InputClearGP4EINTOutput0 = 0,
            LogicLevelGPIO4InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp5 : byte
        {
        	LogicLevelGPIO5InputClearGP5EINTOutput0 = 0,
            LogicLevelGPIO5InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp6 : byte
        {
        	LogicLevelGPIO6InputClearGP6EINTOutput0 = 0,
            LogicLevelGPIO6InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp7 : byte
        {
        	LogicLevelGPIO7InputClearGP7EINTOutput0 = 0,
            LogicLevelGPIO7InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp8 : byte
        {
        	LogicLevelGPIO8InputClearGP8EINTOutput0 = 0,
            LogicLevelGPIO8InputNoEffektOutput1 = 1,
        }

		public enum TypeGpioStatusGp9 : byte
        {
        	LogicLevelGPIO9InputClearGP9EINTOutput0 = 0,
            LogicLevelGPIO9InputNoEffektOutput1 = 1,
        }

		#endregion GPIO_STATUS

		#region GENERIC_COMPARATOR_1	

		/// <summary>
		/// Eight sources run 0 to 7 with every value named. The same layout repeats as separate
		/// types for comparators 2, 3 and 4, so a source chosen for one comparator needs a cast to
		/// use with another and keeps its number.
		/// </summary>
		public enum TypeGenericComparator1Srcsel : byte
        {
        	DCOMP1SourceSelectAUX1 = 0,
            DCOMP1SourceSelectAUX2 = 1,
            DCOMP1SourceSelectAUX3 = 2,
            DCOMP1SourceSelectAUX4 = 3,
            DCOMP1SourceSelectUSB = 4,
            DCOMP1SourceSelectLINE = 5,
            DCOMP1SourceSelectBATT = 6,
            /// <summary>
            /// Value 7 is the last source. Any value of 8 or more that is cast into this type has
            /// no name.
            /// </summary>
            DCOMP1SourceSelectTEMP = 7,
        }

		#endregion GENERIC_COMPARATOR_1

		#region GENERIC_COMPARATOR_CONTROL	

		/// <summary>
		/// Each comparator has its own enable type, with 0 disabled as the default. These types are
		/// independent of the source and threshold-direction types for the same comparator.
		/// </summary>
		public enum TypeGenericComparatorDcmp1 : byte
        {
        	DigitalComparator1Disabled = 0,
            DigitalComparator1Enabled = 1,
        }

		public enum TypeGenericComparatorDcmp2 : byte
        {
        	DigitalComparator2Disabled = 0,
            DigitalComparator2Enabled = 1,
        }

		public enum TypeGenericComparatorDcmp3 : byte
        {
        	DigitalComparator3Disabled = 0,
            DigitalComparator3Enabled = 1,
        }

		public enum TypeGenericComparatorDcmp4 : byte
        {
        	DigitalComparator4Disabled = 0,
            DigitalComparator4Enabled = 1,
        }

		#endregion GENERIC_COMPARATOR_CONTROL

		#region GENERIC_COMPARATOR_2	

		/// <summary>
		/// This matches the comparator 1 source enum value for value, so a
		/// (TypeGenericComparator2Srcsel)(byte) cast from it selects the same named source.
		/// </summary>
		public enum TypeGenericComparator2Srcsel : byte
        {
        	DCOMP2SourceSelectAUX1 = 0,
            DCOMP2SourceSelectAUX2 = 1,
            DCOMP2SourceSelectAUX3 = 2,
            DCOMP2SourceSelectAUX4 = 3,
            DCOMP2SourceSelectUSB = 4,
            DCOMP2SourceSelectLINE = 5,
            DCOMP2SourceSelectBATT = 6,
            DCOMP2SourceSelectTEMP = 7,
        }

		/// <summary>
		/// Value 0 names an interrupt when the source is less than the threshold and 1 when it is
		/// greater, so default(T) picks the less-than case.
		/// </summary>
		public enum TypeGenericComparator2Gt : byte
        {
        	DCOMP2InterruptWhenSourceIsLessThanThreshold = 0,
            DCOMP2InterruptWhenSourceIsGreaterThanThreshold = 1,
        }

		#endregion GENERIC_COMPARATOR_2

		#region GENERIC_COMPARATOR_3	

		public enum TypeGenericComparator3Srcsel : byte
        {
        	DCOMP3SourceSelectAUX1 = 0,
            DCOMP3SourceSelectAUX2 = 1,
            DCOMP3SourceSelectAUX3 = 2,
            DCOMP3SourceSelectAUX4 = 3,
            DCOMP3SourceSelectUSB = 4,
            DCOMP3SourceSelectLINE = 5,
            DCOMP3SourceSelectBATT = 6,
            DCOMP3SourceSelectTEMP = 7,
        }

		/// <summary>
		/// Comparator 3 has the same two values and meanings as the comparator 2 direction enum,
		/// but it is a distinct type.
		/// </summary>
		public enum TypeGenericComparator3Gt : byte
        {
        	DCOMP3InterruptWhenSourceIsLessThanThreshold = 0,
            DCOMP3InterruptWhenSourceIsGreaterThanThreshold = 1,
        }

		#endregion GENERIC_COMPARATOR_3

		#region GENERIC_COMPARATOR_4	

		public enum TypeGenericComparator4Srcsel : byte
        {
        	DCOMP4SourceSelectAUX1 = 0,
            DCOMP4SourceSelectAUX2 = 1,
            DCOMP4SourceSelectAUX3 = 2,
            DCOMP4SourceSelectAUX4 = 3,
            DCOMP4SourceSelectUSB = 4,
            DCOMP4SourceSelectLINE = 5,
            DCOMP4SourceSelectBATT = 6,
            DCOMP4SourceSelectTEMP = 7,
        }

		/// <summary>
		/// This is the last enum in the class. Like all the others it is public and nested, so code
		/// outside Wm8350 names it Wm8350.TypeGenericComparator4Gt, while other parts of the
		/// partial class can use the short name.
		/// </summary>
		public enum TypeGenericComparator4Gt : byte
        {
        	DCOMP4InterruptWhenSourceIsLessThanThreshold = 0,
            DCOMP4InterruptWhenSourceIsGreaterThanThreshold = 1,
        }

		#endregion GENERIC_COMPARATOR_4
	}
}
