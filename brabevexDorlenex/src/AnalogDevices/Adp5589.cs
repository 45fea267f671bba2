/*
 * Wraps an ADP5589 keypad decoder and I/O expander behind typed properties, each one tied to a
 * named field inside one of 77 message slots built from a DORLENEX description file. The
 * constructor points a DorlenexMap at the given directory and file and creates the DorlenexMaster
 * for the board. __Init then resolves one field id per slot into a transmit message and a receive
 * partner, and loads default data into every transmit copy. Getters go through __GetValueUInt,
 * which runs a transfer on the slot's receive message and extracts the field by name. Setters go
 * through __SetValueUInt, which edits the slot's transmit copy and then sends it at once, or marks
 * it dirty when AutoFlush is off. Flush sends dirty slots in index order, and switching AutoFlush
 * back on calls it.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
///<summary>ADP5589 Keypad Decoder and I/O Expander.</summary>
public class Adp5589
{
    /// <summary>
    /// Feeds CLOCKDIVCFGCLKDIVEN, one of three properties on slot 65. Its setter casts the member
    /// to a byte and hands the number straight to set_DataAsUInt, so the enum exists only for
    /// readable call sites.
    /// </summary>
    public enum TypeClockDivCfgClkDivEn : byte
    {
        Disabled = 0, // Clock divider disabled
        Enabled = 1, // Clock divider enabled
    }

    /// <summary>
    /// Polarity choice for CLOCKDIVCFGCLKINV, which shares slot 65 with the divider value and the
    /// divider enable.
    /// </summary>
    public enum TypeClockDivCfgClkInv : byte
    {
        NotInverted = 0, // The clock is not inverted
        Inverted = 1, // The clock is inverted
    }

    /// <summary>
    /// The sense is inverted compared with the other enable enums, since zero means debouncing is
    /// on. Nineteen DEBOUNCEDIS properties use it, eight on slot 39 (GPI 8 to 1), eight on slot 40
    /// (GPI 16 to 9) and three on slot 41 (GPI 19 to 17).
    /// </summary>
    public enum TypeDebounceDis : byte
    {
        Enabled = 0, // Key events are debounced
        Disabled = 1, // Key events are not debounced
    }

    /// <summary>
    /// Decodes the identifier read by the sixteen FIFO identifier getters on slots 3 to 18. Keys 1
    /// to 88 run row by row over 8 rows of 11 columns, with value = row * 11 + column + 1. For
    /// example, R3C0 gives 3 * 11 + 0 + 1 = 34 and R7C10 gives 7 * 11 + 10 + 1 = 88. A read value
    /// with no named member, such as 120, still casts without error and shows as a bare number.
    /// </summary>
    public enum TypeFifoEventIdentifier : byte
    {
        /// <summary>
        /// Zero names an empty entry, so a FIFO position that holds no event decodes to this member
        /// rather than to a key.
        /// </summary>
        NoEvent = 0,
        Key1R0C0 = 1,
        Key2R0C1 = 2,
        Key3R0C2 = 3,
        Key4R0C3 = 4,
        Key5R0C4 = 5,
        Key6R0C5 = 6,
        Key7R0C6 = 7,
        Key8R0C7 = 8,
        Key9R0C8 = 9,
        Key10R0C9 = 10,
        Key11R0C10 = 11,
        Key12R1C0 = 12,
        Key13R1C1 = 13,
        Key14R1C2 = 14,
        Key15R1C3 = 15,
        Key16R1C4 = 16,
        Key17R1C5 = 17,
        Key18R1C6 = 18,
        Key19R1C7 = 19,
        Key20R1C8 = 20,
        Key21R1C9 = 21,
        Key22R1C10 = 22,
        Key23R2C0 = 23,
        Key24R2C1 = 24,
        Key25R2C2 = 25,
        Key26R2C3 = 26,
        Key27R2C4 = 27,
        Key28R2C5 = 28,
        Key29R2C6 = 29,
        Key30R2C7 = 30,
        Key31R2C8 = 31,
        Key32R2C9 = 32,
        Key33R2C10 = 33,
        Key34R3C0 = 34,
        Key35R3C1 = 35,
        Key36R3C2 = 36,
        Key37R3C3 = 37,
        Key38R3C4 = 38,
        Key39R3C5 = 39,
        Key40R3C6 = 40,
        Key41R3C7 = 41,
        Key42R3C8 = 42,
        Key43R3C9 = 43,
        Key44R3C10 = 44,
        Key45R4C0 = 45,
        Key46R4C1 = 46,
        Key47R4C2 = 47,
        Key48R4C3 = 48,
        Key49R4C4 = 49,
        Key50R4C5 = 50,
        Key51R4C6 = 51,
        Key52R4C7 = 52,
        Key53R4C8 = 53,
        Key54R4C9 = 54,
        Key55R4C10 = 55,
        Key56R5C0 = 56,
        Key57R5C1 = 57,
        Key58R5C2 = 58,
        Key59R5C3 = 59,
        Key60R5C4 = 60,
        Key61R5C5 = 61,
        Key62R5C6 = 62,
        Key63R5C7 = 63,
        Key64R5C8 = 64,
        Key65R5C9 = 65,
        Key66R5C10 = 66,
        Key67R6C0 = 67,
        Key68R6C1 = 68,
        Key69R6C2 = 69,
        Key70R6C3 = 70,
        Key71R6C4 = 71,
        Key72R6C5 = 72,
        Key73R6C6 = 73,
        Key74R6C7 = 74,
        Key75R6C8 = 75,
        Key76R6C9 = 76,
        Key77R6C10 = 77,
        Key78R7C0 = 78,
        Key79R7C1 = 79,
        Key80R7C2 = 80,
        Key81R7C3 = 81,
        Key82R7C4 = 82,
        Key83R7C5 = 83,
        Key84R7C6 = 84,
        Key85R7C7 = 85,
        Key86R7C8 = 86,
        Key87R7C9 = 87,
        Key88R7C10 = 88,
        /// <summary>
        /// Values 89 to 96 follow the last matrix key and step by row only: value = 89 + row, so
        /// the R5-to-ground key is 94.
        /// </summary>
        Key89R0GND = 89,
        Key90R1GND = 90,
        Key91R2GND = 91,
        Key92R3GND = 92,
        Key93R4GND = 93,
        Key94R5GND = 94,
        Key95R6GND = 95,
        Key96R7GND = 96,
        /// <summary>
        /// GPI events start at 97. Rows R0 to R7 take 97 to 104 (GPI number = row + 1), then
        /// columns C0 to C10 take 105 to 115 (GPI number = column + 9), so GPI13 on C4 is 105 + 4 =
        /// 109.
        /// </summary>
        GPI1R0 = 97,
        GPI2R1 = 98,
        GPI3R2 = 99,
        GPI4R3 = 100,
        GPI5R4 = 101,
        GPI6R5 = 102,
        GPI7R6 = 103,
        GPI8R7 = 104,
        GPI9C0 = 105,
        GPI10C1 = 106,
        GPI11C2 = 107,
        GPI12C3 = 108,
        GPI13C4 = 109,
        GPI14C5 = 110,
        GPI15C6 = 111,
        GPI16C7 = 112,
        GPI17C8 = 113,
        GPI18C9 = 114,
        GPI19C10 = 115,
        /// <summary>
        /// The two logic block outputs come right after the last GPI, at 116 and 117.
        /// </summary>
        Logic1 = 116,
        Logic2 = 117,
        /// <summary>
        /// Declared before Unused but numerically the largest at 127, the top of a seven-bit field.
        /// Declaration order has no effect on casts because every member carries an explicit value.
        /// </summary>
        WildcardForUnlock = 127,
        Unused = 118,
    }

    /// <summary>
    /// Core frequency codes for GENERALCFGBCOREFREQ on slot 75. Codes 0, 1, 2 and 3 map to 50, 100,
    /// 200 and 500 kHz, which is not a linear step, so treat the code as a lookup and not as a
    /// scale factor.
    /// </summary>
    public enum TypeGeneralCfgBCoreFreq : byte
    {
        Value_50KHz = 0, // 50 kHz
        Value_100KHz = 1, // 100 kHz
        Value_200KHz = 2, // 200 kHz
        Value_500KHz = 3, // 500 kHz
    }

    /// <summary>
    /// INT pin behaviour, written through GENERALCFGBINTCFG. Slot 75 carries all six general
    /// configuration properties, so this choice is sent together with the oscillator, frequency,
    /// tracking and reset fields.
    /// </summary>
    public enum TypeGeneralCfgBIntCfg : byte
    {
        INTPinRemainsAsserted = 0, // The INT pin becomes high only after the status register is read or the event register is read, depending on the Event Mode LCK[3] bit setting, making it an edge-triggered type pin.
        INTPinDeassertedFor50Us = 1, // The INT pin goes high for 50 µs at periodic 500 µs time intervals (event counter expires) even if there are additional events in the register, making it a level-triggered type pin.
    }

    /// <summary>
    /// Zero here turns tracking on, the opposite of the zero-means-off pattern used by most enable
    /// enums in this class. GENERALCFGBLCKTRKGPI is its only user.
    /// </summary>
    public enum TypeGeneralCfgBLckTrkGpi : byte
    {
        GPIsTracked = 0, // GPIs are tracked during lock in Bits[15:0] of the Ext-LOCK-EVENT-STATUS register and the Status_GPI_INT bit in the interrupt status register. An event is generated for a lock change.
        GPIsNotTracked = 1, // GPIs are not tracked during lock.
    }

    /// <summary>
    /// Uses the same zero-means-tracked sense as TypeGeneralCfgBLckTrkGpi. GENERALCFGBLCKTRKLOGIC
    /// writes it into slot 75 with the other general fields.
    /// </summary>
    public enum TypeGeneralCfgBLckTrkLogic : byte
    {
        LogicOutputsTracked = 0, // Logic outputs are tracked during lock (LY1, LY2, LY1 + LY2, and logic states) in Bits[16:15] of the Ext-LOCK-EVENT-STATUS register (0xE9[7:6]) and the Status-Logic INT bits in the interrupt status register (0x02). An event is generated for a lock change.
        LogicOutputsNotTracked = 1, // Logic outputs are not tracked during lock.
    }

    /// <summary>
    /// Oscillator switch for GENERALCFGBOSCEN, the field whose id __Init uses to find slot 75.
    /// </summary>
    public enum TypeGeneralCfgBOscEn : byte
    {
        Value_1MHzOscillatorDisabled = 0, // 1 MHz oscillator disabled.
        Value_1MHzOscillatorEnabled = 1, // 1 MHz oscillator enabled.
    }

    /// <summary>
    /// Chooses whether a low RST input resets the chip. Written through GENERALCFGBRSTCFG, the last
    /// of the six slot-75 properties.
    /// </summary>
    public enum TypeGeneralCfgBRstCfg : byte
    {
        RSTLowADP5589Resets = 0, // ADP5589 resets as long as RST is low.
        RSTLowADP5589DoesNotReset = 1, // ADP5589 does not reset as long as RST is low.
    }

    /// <summary>
    /// Per-pin event enable used by nineteen GPIEVENTEN properties, split 8, 8 and 3 across slots
    /// 33, 34 and 35.
    /// </summary>
    public enum TypeGpiEventEn : byte
    {
        GPIEventsDisabled = 0, // GPI events are disabled
        GPIEventsEnabled = 1, // GPI events are enabled
    }

    /// <summary>
    /// Trigger polarity per GPI, used by the GPIINTLEVEL properties on slots 30 to 32 in the same
    /// 8, 8, 3 split.
    /// </summary>
    public enum TypeGpiIntLevel : byte
    {
        ActiveLow = 0,
        ActiveHigh = 1,
    }

    /// <summary>
    /// Result type for the GPIINTSTAT getters on slots 19 to 21. No setter exposes these fields, so
    /// they can only be read.
    /// </summary>
    public enum TypeGpiIntStat : byte
    {
        NoInterrupt = 0,
        Interrupt = 1,
    }

    /// <summary>
    /// Per-pin interrupt enable for the GPIINTERRUPTEN properties on slots 36 to 38.
    /// </summary>
    public enum TypeGpiInterruptEn : byte
    {
        Disabled = 0, // GPI interrupt is disabled
        Enabled = 1, // GPI interrupt is enabled
    }

    /// <summary>
    /// Pin level reported by the read-only GPISTATUS getters on slots 22 to 24.
    /// </summary>
    public enum TypeGpiStatus : byte
    {
        Low = 0,
        High = 1,
    }

    /// <summary>
    /// Direction per GPIO, used by the GPIODIRECTION properties on slots 48 to 50.
    /// </summary>
    public enum TypeGpioDirection : byte
    {
        Input = 0,
        Output = 1,
    }

    /// <summary>
    /// Output level for the GPODATAOUT properties on slots 42 to 44.
    /// </summary>
    public enum TypeGpoDataOut : byte
    {
        Low = 0,
        High = 1,
    }

    /// <summary>
    /// Drive type for the GPOOUTMODE properties on slots 45 to 47.
    /// </summary>
    public enum TypeGpoOutMode : byte
    {
        PushPull = 0,
        OpenDrain = 1,
    }

    /// <summary>
    /// Enable flag for the six INTEN properties, all carried by slot 76, the highest index __Init
    /// builds.
    /// </summary>
    public enum TypeIntEn : byte
    {
        InterruptDisabled = 0, // Interrupt disabled.
        InterruptEnabled = 1, // Interrupt enabled.
    }

    /// <summary>
    /// Status type for the six INTSTATUS properties on slot 1. Unlike the other status slots, those
    /// properties also have setters, and the setters go through the transmit copy like any
    /// configuration write.
    /// </summary>
    public enum TypeIntStatus : byte
    {
        NoInterrupt = 0, // No interrupt
        Interrupt = 1, // Interrupt
    }

    /// <summary>
    /// Lock enable for LOCKCFGLOCKEN, the only property on slot 55.
    /// </summary>
    public enum TypeLockCfgLockEn : byte
    {
        Disabled = 0, // Lock disabled
        Enabled = 1, // Lock enabled
    }

    /// <summary>
    /// Function select for logic block 1 through LOGIC1CFGLOGIC1SEL on slot 66. Codes 0 to 7 need
    /// three bits. Codes 1 to 4 pick a gate or flip-flop, and 5 to 7 pick rise detection on a
    /// single input.
    /// </summary>
    public enum TypeLogic1CfgLogic1Sel : byte
    {
        OffDisabled = 0, // Off; disabled
        AND1 = 1, // AND1 logic function
        OR1 = 2, // OR1 logic function
        XOR1 = 3, // XOR1 logic function
        FF1 = 4, // FF1 logic flip-flop
        INLA1 = 5, // Rise-detection only for the INLA1 input
        INLB1 = 6, // Rise-detection only for the INLB1 input
        INLC1 = 7, // Rise-detection only for the INLC1 input
    }

    /// <summary>
    /// Uses the same code layout as TypeLogic1CfgLogic1Sel, applied to block 2 through
    /// LOGIC2CFGLOGIC2SEL on slot 67.
    /// </summary>
    public enum TypeLogic2CfgLogic2Sel : byte
    {
        OffDisable = 0, // Off; disabled
        AND2 = 1, // AND2 logic function
        OR2 = 2, // OR2 logic function
        XOR2 = 3, // XOR2 logic function
        FF2 = 4, // FF2 logic flip-flop
        INLA2 = 5, // Rise-detection only for the INLA2 input.
        INLB2 = 6, // Rise-detection only for the INLB2 input.
        INLC2 = 7, // Rise-detection only for the INLC2 input.
    }

    /// <summary>
    /// Chooses whether block 2 takes LA2 or block 1's output LY1 as its main input, which lets the
    /// two blocks be chained.
    /// </summary>
    public enum TypeLogic2CfgLy1Cascade : byte
    {
        InputLA2 = 0, // LA2 is the main input.
        OutputLY1 = 1, // LY1 is the main input.
    }

    /// <summary>
    /// Shared by eight inversion properties: LY1, LC1, LB1 and LA1 on slot 66, and LY2, LC2, LB2
    /// and LA2 on slot 67.
    /// </summary>
    public enum TypeLogicCfgInv : byte
    {
        NotInverted = 0,
        Inverted = 1,
    }

    /// <summary>
    /// Clear control for FF1 and FF2. Both clear properties live on slot 68 beside the two set
    /// properties.
    /// </summary>
    public enum TypeLogicFfCfgClr : byte
    {
        NotCleared = 0, // D Flip-Flop not cleared
        Cleared = 1, // D Flip-Flop cleared
    }

    /// <summary>
    /// Set control for FF1 and FF2, on the same slot 68 as the clear controls.
    /// </summary>
    public enum TypeLogicFfCfgSet : byte
    {
        NotSet = 0, // D Flip-Flop not set
        Set = 1, // D Flip-Flop set
    }

    /// <summary>
    /// Used by LOGICINTEVENTENLOGIC1EVENTEN and LOGICINTEVENTENLOGIC2EVENTEN on slot 69.
    /// </summary>
    public enum TypeLogicIntEventEnLogicEventEn : byte
    {
        InterruptNotGenerated = 0, // Interrupt is not generated
        InterruptGenerated = 1, // Interrupt is generated
    }

    /// <summary>
    /// Active level for each logic block's interrupt, one property per block on slot 69.
    /// </summary>
    public enum TypeLogicIntEventEnLogicIntLevel : byte
    {
        ActiveLow = 0,
        ActiveHigh = 1,
    }

    /// <summary>
    /// Debounce control for inputs feeding the logic blocks, one property per block on slot 69.
    /// Zero means debounced.
    /// </summary>
    public enum TypeLogicIntEventEnLyDbncDis : byte
    {
        Debounced = 0, // The push-button and GPI inputs to the logic block functions are debounced.
        NotDebounced = 1, // The push-button and GPI inputs to the logic block functions are not debounced.
    }

    /// <summary>
    /// The eight row enums on slot 71 follow one pattern: zero leaves the pin as GPIO number row +
    /// 1 and one makes it a keypad row, so R0 pairs with GPIO1 and R7 with GPIO8.
    /// </summary>
    public enum TypePinConfigAR0Config : byte
    {
        GPIO1 = 0, // GPIO or logic input
        Row0 = 1, // Keypad row output
    }

    public enum TypePinConfigAR1Config : byte
    {
        GPIO2 = 0, // GPIO or logic input
        Row1 = 1, // Keypad row output
    }

    public enum TypePinConfigAR2Config : byte
    {
        GPIO3 = 0, // GPIO or logic input
        Row2 = 1, // Keypad row output
    }

    /// <summary>
    /// R3 also has an alternate-function field on slot 74 (TypePinConfigDR3ExtendCfg), which can
    /// route logic or PWM output to this pin.
    /// </summary>
    public enum TypePinConfigAR3Config : byte
    {
        GPIO4 = 0, // GPIO or logic input
        Row3 = 1, // Keypad row output
    }

    /// <summary>
    /// R4 also has an alternate-function field on slot 74 that can turn the pin into RESET1.
    /// </summary>
    public enum TypePinConfigAR4Config : byte
    {
        GPIO5 = 0, // GPIO or logic input
        Row4 = 1, // Keypad row output
    }

    public enum TypePinConfigAR5Config : byte
    {
        GPIO6 = 0, // GPIO or logic input
        Row5 = 1, // Keypad row output
    }

    public enum TypePinConfigAR6Config : byte
    {
        GPIO7 = 0, // GPIO or logic input
        Row6 = 1, // Keypad row output
    }

    /// <summary>
    /// Last of the eight row enums, written through PINCONFIGAR7CONFIG.
    /// </summary>
    public enum TypePinConfigAR7Config : byte
    {
        GPIO8 = 0, // GPIO or logic input
        Row7 = 1, // Keypad row output
    }

    /// <summary>
    /// The column enums follow the row pattern with GPIO number = column + 9, so C0 is GPIO9 and C7
    /// is GPIO16. C0 to C7 sit on slot 72.
    /// </summary>
    public enum TypePinConfigBC0Config : byte
    {
        GPIO9 = 0, // GPIO or logic input
        Column0 = 1, // Keypad column input
    }

    public enum TypePinConfigBC1Config : byte
    {
        GPIO10 = 0, // GPIO or logic input
        Column1 = 1, // Keypad column input
    }

    public enum TypePinConfigBC2Config : byte
    {
        GPIO11 = 0, // GPIO or logic input
        Column2 = 1, // Keypad column input
    }

    public enum TypePinConfigBC3Config : byte
    {
        GPIO12 = 0, // GPIO or logic input
        Column3 = 1, // Keypad column input
    }

    /// <summary>
    /// C4 also has an alternate-function field on slot 74 that can make it RESET2.
    /// </summary>
    public enum TypePinConfigBC4Config : byte
    {
        GPIO13 = 0, // GPIO or logic input
        Column4 = 1, // Keypad column input
    }

    public enum TypePinConfigBC5Config : byte
    {
        GPIO14 = 0, // GPIO or logic input
        Column5 = 1, // Keypad column input
    }

    /// <summary>
    /// C6 also has an alternate-function field on slot 74 that can route the LC2 logic output to
    /// it.
    /// </summary>
    public enum TypePinConfigBC6Config : byte
    {
        GPIO15 = 0, // GPIO or logic input
        Column6 = 1, // Keypad column input
    }

    public enum TypePinConfigBC7Config : byte
    {
        GPIO16 = 0, // GPIO or logic input
        Column7 = 1, // Keypad column input
    }

    /// <summary>
    /// Declared ahead of C8 and C9, but member values are explicit, so order does not matter. C8 to
    /// C10 share slot 73.
    /// </summary>
    public enum TypePinConfigCC10Config : byte
    {
        GPIO19 = 0, // GPIO or logic input
        Column10 = 1, // Keypad column input
    }

    public enum TypePinConfigCC8Config : byte
    {
        GPIO17 = 0, // GPIO or logic input
        Column8 = 1, // Keypad column input
    }

    /// <summary>
    /// C9 also has an alternate-function field on slot 74 that can route LY2 to it.
    /// </summary>
    public enum TypePinConfigCC9Config : byte
    {
        GPIO18 = 0, // GPIO or logic input
        Column9 = 1, // Keypad column input
    }

    /// <summary>
    /// Alternate function for the C4 pin, set through PINCONFIGDC4EXTENDCFG on slot 74.
    /// </summary>
    public enum TypePinConfigDC4ExtendCfg : byte
    {
        C4GPIO13 = 0, // GPIO13 or Column 4
        C4RESET2 = 1, // RESET2 general-purpose reset
    }

    /// <summary>
    /// Alternate function for C6, set through PINCONFIGDC6EXTENDCFG.
    /// </summary>
    public enum TypePinConfigDC6ExtendCfg : byte
    {
        C6GPIO15 = 0, // GPIO15 or Column 6
        C6LC2 = 1, // LC2 logic output
    }

    /// <summary>
    /// Alternate function for C9, set through PINCONFIGDC9EXTENDCFG.
    /// </summary>
    public enum TypePinConfigDC9ExtendCfg : byte
    {
        C9GPIO18 = 0, // GPIO18 or Column 9
        C9LY2 = 1, // LY2 logic output
    }

    /// <summary>
    /// A single field picks the pull-up strength for all column pins with internal pull-ups. It
    /// sits on slot 74 next to the six extend fields.
    /// </summary>
    public enum TypePinConfigDPullSelect : byte
    {
        Value_300KΩ = 0, // The C10 to C0 with internal pull-ups are configured for 300 kΩ pull-ups.
        Value_100KΩ = 1, // The C10 to C0 with internal pull-ups are configured for 100 kΩ pull-ups.
    }

    /// <summary>
    /// Alternate function for R0, set through PINCONFIGDR0EXTENDCFG.
    /// </summary>
    public enum TypePinConfigDR0ExtendCfg : byte
    {
        R0GPIO1 = 0, // GPIO1 or Row 0
        R0LY1 = 1, // LY1 logic output
    }

    /// <summary>
    /// Three codes, so this field needs at least two bits. Code 2 routes the PWM or clock output to
    /// R3, and the property summary says the chip rewrites this field itself when the PWM or clock
    /// divider configuration is written.
    /// </summary>
    public enum TypePinConfigDR3ExtendCfg : byte
    {
        R3GPIO4 = 0, // GPIO4 or Row 3
        R3LC1 = 1, // LC1 logic output
        R3PWMOUTCLKOUT = 2, // PWMOUT clock output
    }

    /// <summary>
    /// Alternate function for R4, set through PINCONFIGDR4EXTENDCFG.
    /// </summary>
    public enum TypePinConfigDR4ExtendCfg : byte
    {
        R4GPIO5 = 0, // GPIO5 or Row 4
        R4RESET1 = 1, // RESET1 general-purpose reset
    }

    /// <summary>
    /// Key search time: code n gives (n + 1) * 10 ms, so code 2 gives 30 ms. POLLTIMECFGKEYPOLLTIME
    /// on slot 70 is its only user.
    /// </summary>
    public enum TypePollTimeCfgKeyPollTime : byte
    {
        Value_10 = 0, // Key Press Search Time = 10 ms
        Value_20 = 1, // Key Press Search Time = 20 ms
        Value_30 = 2, // Key Press Search Time = 30 ms
        Value_40 = 3, // Key Press Search Time = 40 ms
    }

    /// <summary>
    /// Generator enable, written through PWMCFGPWMEN on slot 64 together with the mode and the
    /// PWM_IN gating field.
    /// </summary>
    public enum TypePwmCfgPwmEn : byte
    {
        PWMDisabled = 0, // Generator is reset. PWM_OUT is low.
        PWMEnabled = 1, // PWM is enabled.
    }

    /// <summary>
    /// PWM_IN gating choice for PWMCFGPWMINAND on slot 64.
    /// </summary>
    public enum TypePwmCfgPwmInAnd : byte
    {
        Disabled = 0, // PWM_IN is not ANDed with the PWM_OUT signal prior to Gate 2.
        Enabled = 1, // PWM_IN is ANDed with the PWM_OUT signal prior to Gate 2.
    }

    /// <summary>
    /// Continuous or single-shot output for PWMCFGPWMMODE on slot 64.
    /// </summary>
    public enum TypePwmCfgPwmMode : byte
    {
        Continuous = 0, // PWM_OUT signal is continuous.
        OneShot = 1, // PWM_OUT signal is generated once.
    }

    /// <summary>
    /// Polarity shared by RESETCFGRESET1POL and RESETCFGRESET2POL, both on slot 61.
    /// </summary>
    public enum TypeResetCfgResetPol : byte
    {
        ActiveLow = 0,
        ActiveHigh = 1,
    }

    /// <summary>
    /// Pulse width codes 0 to 3 map to 500 µs, 1 ms, 2 ms and 10 ms. The steps are uneven, so the
    /// code is a lookup and not a multiplier.
    /// </summary>
    public enum TypeResetCfgResetPulseWidth : byte
    {
        Value_500Us = 0, // 500 μs
        Value_1Ms = 1, // 1 ms
        Value_2Ms = 2, // 2 ms
        Value_10Ms = 3, // 10 ms
    }

    /// <summary>
    /// Hold time before a reset fires. Code 0 is immediate, and code n from 1 to 7 gives 0.5 * (n +
    /// 1) seconds, so code 4 gives 2.5 s and code 7 gives 4.0 s.
    /// </summary>
    public enum TypeResetCfgResetTriggerTimer : byte
    {
        Immediate = 0, // Immediate
        Value_1_0 = 1, // 1.0 sec
        Value_1_5 = 2, // 1.5 sec
        Value_2_0 = 3, // 2.0 sec
        Value_2_5 = 4, // 2.5 sec
        Value_3_0 = 5, // 3.0 sec
        Value_3_5 = 6, // 3.5 sec
        Value_4_0 = 7, // 4.0 sec
    }

    /// <summary>
    /// RST passthrough switch, written by RESETCFGRSTPASSTHRUEN on slot 61.
    /// </summary>
    public enum TypeResetCfgRstPassthruEn : byte
    {
        Disabled = 0, // Disable RST passthrough
        Enabled = 1, // Enable RST passthrough
    }

    /// <summary>
    /// Four codes, so two bits per pin. Nineteen RPULLCONFIG properties use it: four per slot on
    /// slots 25 to 28 and three on slot 29. Code 3 turns the pull resistor off rather than picking
    /// a fourth resistor.
    /// </summary>
    public enum TypeRpullConfig : byte
    {
        Value_300KΩPullUp = 0, // pull-up.
        Value_300KΩPullDown = 1, // pull-down.
        Value_100KΩPullUp = 2, // 100 kΩ pull-up.
        Disabled = 3, // Disabled.
    }

    /// <summary>
    /// Lock state reported on slot 2. That slot is shared with the two logic output states and the
    /// event count, and has no setters.
    /// </summary>
    public enum TypeStatusLockStat : byte
    {
        Unlocked = 0, // Keyboard is unlocked
        Locked = 1, // Keyboard is locked
    }

    /// <summary>
    /// Level of logic block 1's output, read from slot 2.
    /// </summary>
    public enum TypeStatusLogic1Stat : byte
    {
        OutputLogicBlock1Low = 0,
        OutputLogicBlock1High = 1,
    }

    /// <summary>
    /// Level of logic block 2's output, read from slot 2.
    /// </summary>
    public enum TypeStatusLogic2Stat : byte
    {
        OutputLogicBlock2Low = 0,
        OutputLogicBlock2High = 1,
    }

    /// <summary>
    /// Only zero has a name. Any other timer count passed to UNLOCKTIMERSINTMASKTIMER must be a
    /// cast integer, and reading back a nonzero field gives an unnamed member.
    /// </summary>
    public enum TypeUnlockTimersIntMaskTimer : byte
    {
        Disabled = 0, // Disabled.
    }

    /// <summary>
    /// Only zero has a name, as with the mask timer. UNLOCKTIMERSUNLOCKTIMER shares slot 54 with
    /// it.
    /// </summary>
    public enum TypeUnlockTimersUnlockTimer : byte
    {
        Disabled = 0, // Disabled.
    }
    
    /// <summary>
    /// Tells the DorlenexMaster which description file to use for this chip's address. Built once
    /// in the constructor and not changed afterwards.
    /// </summary>
    private DorlenexMap m_dorlenex_map;
    /// <summary>
    /// Runs every transfer this class makes, and also supplies the value groups that __Init turns
    /// into messages.
    /// </summary>
    private DorlenexMaster m_dorlenex_master;
    /// <summary>
    /// Address placed into each message created by __InitMsgs.
    /// </summary>
    private I2cAddress m_i2c_addr;
    /// <summary>
    /// Indexed by slot 0 to 76. Each entry holds the outgoing image of one value group, seeded by
    /// SetDefaultData and changed one field at a time by setters.
    /// </summary>
    private DorlenexMasterMessageTx[] m_msgs_tx;
    /// <summary>
    /// Parallel to m_msgs_tx and used by getters. Declared with the base message type so a slot can
    /// reuse its transmit message when __InitMsgs is asked for a process call.
    /// </summary>
    private DorlenexMasterMessage[] m_msgs_rx;
    /// <summary>
    /// True sends each setter's slot right away; false defers it until Flush. Starts true.
    /// </summary>
    private bool m_tx_auto_flush;
    /// <summary>
    /// One dirty flag per slot. __TransferDataTx sets it while auto flush is off, and Flush clears
    /// it after sending.
    /// </summary>
    private bool[] m_tx_flush_needed;
    
    /// <summary>
    /// Builds the wrapper for one chip address. The map searches dorlenex_directory for
    /// adp5589.dorlenex, the master is tied to board and map, and __Init resolves all 77 slots. A
    /// missing group makes __Init throw, so a constructor that returns leaves every slot populated.
    /// </summary>
    public Adp5589(Board board,I2cAddress i2c_addr,string dorlenex_directory)
    {
        m_dorlenex_map = new DorlenexMap();
        // Add appends to the map's directory list, and for a freshly created map this path is the
        // one entry the lookup uses.
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        // Binds the description file to this address. __Init later asks the master for value
        // groups by the same address, so the two must match.
        m_dorlenex_map.SetDorlenexFile(i2c_addr,"adp5589.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board,m_dorlenex_map);
        m_i2c_addr=i2c_addr;
        // Immediate-write mode is the starting state; set AutoFlush to false to batch writes.
        m_tx_auto_flush=true;
        // Has to come after m_i2c_addr is stored, because __InitMsgs reads that field when it
        // creates messages.
        __Init();
    }
    
    ///<summary>Not used for interfacing.</summary>
    public byte IDMANID
    {
        // IDMANID and IDREVID are two fields of slot 0. Each getter runs its own receive transfer,
        // so reading both costs two transfers.
        get { return (byte)__GetValueUInt(0,"value__id_man_id"); }
    }

    ///<summary>Not used for interfacing.</summary>
    public byte IDREVID
    {
        get { return (byte)__GetValueUInt(0,"value__id_rev_id"); }
    }

    ///<summary>Identifies if the source of the Status_Logic2_INT bit is a GPI.</summary>
    public Adp5589.TypeIntStatus INTSTATUSLOGIC2INT
    {
        // First of six INTSTATUS properties on slot 1. The getter reads through m_msgs_rx[1] while
        // the setter edits m_msgs_tx[1], so with AutoFlush off a value just set is not what the
        // getter returns.
        get { return (Adp5589.TypeIntStatus)(byte)__GetValueUInt(1,"value__int_status_logic2_int"); }
        // Changes only this field in the transmit copy. The other five INTSTATUS fields are sent
        // with their transmit-copy values, not with whatever the last read returned.
        set { __SetValueUInt(1,"value__int_status_logic2_int",(byte)value); }
    }

    ///<summary>Identifies if the source of the Status_Logic1_INT bit is a GPI.</summary>
    public Adp5589.TypeIntStatus INTSTATUSLOGIC1INT
    {
        get { return (Adp5589.TypeIntStatus)(byte)__GetValueUInt(1,"value__int_status_logic1_int"); }
        set { __SetValueUInt(1,"value__int_status_logic1_int",(byte)value); }
    }

    ///<summary>Identifies if the source of the Status_LOCK_INT bit is a GPI.</summary>
    public Adp5589.TypeIntStatus INTSTATUSLOCKINT
    {
        get { return (Adp5589.TypeIntStatus)(byte)__GetValueUInt(1,"value__int_status_lock_int"); }
        set { __SetValueUInt(1,"value__int_status_lock_int",(byte)value); }
    }

    ///<summary>Identifies if the source of the Status_BY_INT bit is a GPI.</summary>
    public Adp5589.TypeIntStatus INTSTATUSOVRFLOWINT
    {
        get { return (Adp5589.TypeIntStatus)(byte)__GetValueUInt(1,"value__int_status_ovrflow_int"); }
        set { __SetValueUInt(1,"value__int_status_ovrflow_int",(byte)value); }
    }

    ///<summary>Identifies if the source of the Status_GPI_INT bit is a GPI.</summary>
    public Adp5589.TypeIntStatus INTSTATUSGPIINT
    {
        get { return (Adp5589.TypeIntStatus)(byte)__GetValueUInt(1,"value__int_status_gpi_int"); }
        set { __SetValueUInt(1,"value__int_status_gpi_int",(byte)value); }
    }

    ///<summary>Identifies if the source of the Status_Event_INT bit is a GPI.</summary>
    public Adp5589.TypeIntStatus INTSTATUSEVENTINT
    {
        get { return (Adp5589.TypeIntStatus)(byte)__GetValueUInt(1,"value__int_status_event_int"); }
        set { __SetValueUInt(1,"value__int_status_event_int",(byte)value); }
    }

    ///<summary>Identifies whether the output of Logic Block 2 (LY2) is high or low.</summary>
    public Adp5589.TypeStatusLogic2Stat STATUSLOGIC2STAT
    {
        // The four slot-2 getters each do their own transfer, so two of them read back to back can
        // reflect different moments on the chip.
        get { return (Adp5589.TypeStatusLogic2Stat)(byte)__GetValueUInt(2,"value__status_logic2_stat"); }
    }

    ///<summary>Identifies if the output of Logic Block 1 (LY1) is high or low.</summary>
    public Adp5589.TypeStatusLogic1Stat STATUSLOGIC1STAT
    {
        get { return (Adp5589.TypeStatusLogic1Stat)(byte)__GetValueUInt(2,"value__status_logic1_stat"); }
    }

    ///<summary>Identifies if the keyboard is locked.</summary>
    public Adp5589.TypeStatusLockStat STATUSLOCKSTAT
    {
        get { return (Adp5589.TypeStatusLockStat)(byte)__GetValueUInt(2,"value__status_lock_stat"); }
    }

    ///<summary>These bits represent the number of entries in the FIFO for event tracking.</summary>
    public byte STATUSEC
    {
        // Event count read from slot 2. As with its slot neighbours, it comes from a separate
        // transfer from any FIFO getter read after it.
        get { return (byte)__GetValueUInt(2,"value__status_ec"); }
    }

    ///<summary>The press/release state of event 1 (bit 7), representing Key1R0C0, or one of the other events in the range of keys and GPIs (Bits[6:0]). The subsequent queued events occupy the two-deep FIFO in 9-bit words at Register Location 0x03 to Register Location 0x12, providing a traceback buffer for 16 events. The organization of the keyboard events is described in Table 45. The GPIOs with a value in the Identifier bits can also generate these events if the pin is configured as an input and GPI events are enabled. The GPIOs generate events independent of the locked or unlocked state of the keyboard.</summary>
    public byte FIFO1EVENT1STATE
    {
        // State and identifier for one FIFO entry share slot 3 but come from two separate
        // transfers, so reading both reads slot 3 twice.
        get { return (byte)__GetValueUInt(3,"value__fifo_1_event1_state"); }
    }

    ///<summary>The identifier for FIFO1EVENT1.Bit 7 is the key press/release bit. The subsequent Bits[6:0], for the key identifier, represent the key position and are encoded in the same manner as the corresponding Identifier bits in the event register (EVENT_STAT < 7:0 >; see Table 45).</summary>
    public Adp5589.TypeFifoEventIdentifier FIFO1EVENT1IDENTIFIER
    {
        // The field is truncated to a byte and then cast to the enum without checking whether a
        // member exists for that value.
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(3,"value__fifo_1_event1_identifier"); }
    }

    /// <summary>
    /// Slots 4 to 18 repeat the FIFO1 pattern, with FIFO n on slot n + 2, so FIFO16 reads slot 18.
    /// </summary>
    public byte FIFO2EVENT2STATE
    {
        get { return (byte)__GetValueUInt(4,"value__fifo_2_event2_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO2EVENT2IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(4,"value__fifo_2_event2_identifier"); }
    }

    public byte FIFO3EVENT3STATE
    {
        get { return (byte)__GetValueUInt(5,"value__fifo_3_event3_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO3EVENT3IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(5,"value__fifo_3_event3_identifier"); }
    }

    public byte FIFO4EVENT4STATE
    {
        get { return (byte)__GetValueUInt(6,"value__fifo_4_event4_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO4EVENT4IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(6,"value__fifo_4_event4_identifier"); }
    }

    public byte FIFO5EVENT5STATE
    {
        get { return (byte)__GetValueUInt(7,"value__fifo_5_event5_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO5EVENT5IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(7,"value__fifo_5_event5_identifier"); }
    }

    public byte FIFO6EVENT6STATE
    {
        get { return (byte)__GetValueUInt(8,"value__fifo_6_event6_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO6EVENT6IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(8,"value__fifo_6_event6_identifier"); }
    }

    public byte FIFO7EVENT7STATE
    {
        get { return (byte)__GetValueUInt(9,"value__fifo_7_event7_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO7EVENT7IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(9,"value__fifo_7_event7_identifier"); }
    }

    public byte FIFO8EVENT8STATE
    {
        get { return (byte)__GetValueUInt(10,"value__fifo_8_event8_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO8EVENT8IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(10,"value__fifo_8_event8_identifier"); }
    }

    public byte FIFO9EVENT9STATE
    {
        get { return (byte)__GetValueUInt(11,"value__fifo_9_event9_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO9EVENT9IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(11,"value__fifo_9_event9_identifier"); }
    }

    public byte FIFO10EVENT10STATE
    {
        get { return (byte)__GetValueUInt(12,"value__fifo_10_event10_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO10EVENT10IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(12,"value__fifo_10_event10_identifier"); }
    }

    public byte FIFO11EVENT11STATE
    {
        get { return (byte)__GetValueUInt(13,"value__fifo_11_event11_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO11EVENT11IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(13,"value__fifo_11_event11_identifier"); }
    }

    public byte FIFO12EVENT12STATE
    {
        get { return (byte)__GetValueUInt(14,"value__fifo_12_event12_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO12EVENT12IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(14,"value__fifo_12_event12_identifier"); }
    }

    public byte FIFO13EVENT13STATE
    {
        get { return (byte)__GetValueUInt(15,"value__fifo_13_event13_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO13EVENT13IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(15,"value__fifo_13_event13_identifier"); }
    }

    public byte FIFO14EVENT14STATE
    {
        get { return (byte)__GetValueUInt(16,"value__fifo_14_event14_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO14EVENT14IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(16,"value__fifo_14_event14_identifier"); }
    }

    public byte FIFO15EVENT15STATE
    {
        get { return (byte)__GetValueUInt(17,"value__fifo_15_event15_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO15EVENT15IDENTIFIER
    {
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(17,"value__fifo_15_event15_identifier"); }
    }

    public byte FIFO16EVENT16STATE
    {
        get { return (byte)__GetValueUInt(18,"value__fifo_16_event16_state"); }
    }

    public Adp5589.TypeFifoEventIdentifier FIFO16EVENT16IDENTIFIER
    {
        // Last FIFO slot. Slot 19, right after it, starts the GPI interrupt status group.
        get { return (Adp5589.TypeFifoEventIdentifier)(byte)__GetValueUInt(18,"value__fifo_16_event16_identifier"); }
    }

    /// <summary>
    /// Slot 19 covers GPI 8 down to 1, slot 20 GPI 16 down to 9, and slot 21 GPI 19 down to 17.
    /// Within each slot the properties run from the highest GPI number down.
    /// </summary>
    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI8INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_8_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI7INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_7_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI6INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_6_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI5INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_5_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI4INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_4_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI3INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_3_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI2INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_2_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATAGPI1INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(19,"value__gpi_int_stat_a_gpi_1_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI16INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_16_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI15INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_15_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI14INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_14_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI13INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_13_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI12INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_12_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI11INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_11_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI10INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_10_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATBGPI9INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(20,"value__gpi_int_stat_b_gpi_9_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATCGPI19INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(21,"value__gpi_int_stat_c_gpi_19_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATCGPI18INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(21,"value__gpi_int_stat_c_gpi_18_int"); }
    }

    public Adp5589.TypeGpiIntStat GPIINTSTATCGPI17INT
    {
        get { return (Adp5589.TypeGpiIntStat)(byte)__GetValueUInt(21,"value__gpi_int_stat_c_gpi_17_int"); }
    }

    /// <summary>
    /// Live pin levels on slots 22 to 24, laid out like the interrupt status slots. Polling one pin
    /// repeatedly makes one transfer per read.
    /// </summary>
    public Adp5589.TypeGpiStatus GPISTATUSAGPI8STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_8_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSAGPI7STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_7_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSAGPI6STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_6_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSAGPI5STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_5_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSAGPI4STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_4_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSAGPI3STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_3_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSAGPI2STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_2_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSAGPI1STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(22,"value__gpi_status_a_gpi_1_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI16STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_16_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI15STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_15_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI14STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_14_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI13STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_13_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI12STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_12_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI11STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_11_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI10STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_10_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSBGPI9STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(23,"value__gpi_status_b_gpi_9_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSCGPI19STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(24,"value__gpi_status_c_gpi_19_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSCGPI18STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(24,"value__gpi_status_c_gpi_18_stat"); }
    }

    public Adp5589.TypeGpiStatus GPISTATUSCGPI17STAT
    {
        get { return (Adp5589.TypeGpiStatus)(byte)__GetValueUInt(24,"value__gpi_status_c_gpi_17_stat"); }
    }

    /// <summary>
    /// Slot 25 holds R3 to R0, slot 26 R7 to R4, slot 27 C3 to C0, slot 28 C7 to C4 and slot 29 C10
    /// to C8.
    /// </summary>
    public Adp5589.TypeRpullConfig RPULLCONFIGAR3PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(25,"value__rpull_config_a_r3_pull_cfg"); }
        // Setting one pin's pull sends the whole slot from its transmit copy. Right after
        // construction, R2, R1 and R0 therefore go out with their SetDefaultData values unless
        // they were set earlier through this object.
        set { __SetValueUInt(25,"value__rpull_config_a_r3_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGAR2PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(25,"value__rpull_config_a_r2_pull_cfg"); }
        set { __SetValueUInt(25,"value__rpull_config_a_r2_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGAR1PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(25,"value__rpull_config_a_r1_pull_cfg"); }
        set { __SetValueUInt(25,"value__rpull_config_a_r1_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGAR0PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(25,"value__rpull_config_a_r0_pull_cfg"); }
        set { __SetValueUInt(25,"value__rpull_config_a_r0_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGBR7PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(26,"value__rpull_config_b_r7_pull_cfg"); }
        set { __SetValueUInt(26,"value__rpull_config_b_r7_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGBR6PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(26,"value__rpull_config_b_r6_pull_cfg"); }
        set { __SetValueUInt(26,"value__rpull_config_b_r6_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGBR5PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(26,"value__rpull_config_b_r5_pull_cfg"); }
        set { __SetValueUInt(26,"value__rpull_config_b_r5_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGBR4PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(26,"value__rpull_config_b_r4_pull_cfg"); }
        set { __SetValueUInt(26,"value__rpull_config_b_r4_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGCC3PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(27,"value__rpull_config_c_c3_pull_cfg"); }
        set { __SetValueUInt(27,"value__rpull_config_c_c3_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGCC2PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(27,"value__rpull_config_c_c2_pull_cfg"); }
        set { __SetValueUInt(27,"value__rpull_config_c_c2_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGCC1PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(27,"value__rpull_config_c_c1_pull_cfg"); }
        set { __SetValueUInt(27,"value__rpull_config_c_c1_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGCC0PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(27,"value__rpull_config_c_c0_pull_cfg"); }
        set { __SetValueUInt(27,"value__rpull_config_c_c0_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGDC7PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(28,"value__rpull_config_d_c7_pull_cfg"); }
        set { __SetValueUInt(28,"value__rpull_config_d_c7_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGDC6PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(28,"value__rpull_config_d_c6_pull_cfg"); }
        set { __SetValueUInt(28,"value__rpull_config_d_c6_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGDC5PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(28,"value__rpull_config_d_c5_pull_cfg"); }
        set { __SetValueUInt(28,"value__rpull_config_d_c5_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGDC4PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(28,"value__rpull_config_d_c4_pull_cfg"); }
        set { __SetValueUInt(28,"value__rpull_config_d_c4_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGEC10PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(29,"value__rpull_config_e_c10_pull_cfg"); }
        set { __SetValueUInt(29,"value__rpull_config_e_c10_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGEC9PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(29,"value__rpull_config_e_c9_pull_cfg"); }
        set { __SetValueUInt(29,"value__rpull_config_e_c9_pull_cfg",(byte)value); }
    }

    public Adp5589.TypeRpullConfig RPULLCONFIGEC8PULLCFG
    {
        get { return (Adp5589.TypeRpullConfig)(byte)__GetValueUInt(29,"value__rpull_config_e_c8_pull_cfg"); }
        set { __SetValueUInt(29,"value__rpull_config_e_c8_pull_cfg",(byte)value); }
    }

    /// <summary>
    /// GPI trigger levels: slot 30 for GPI 8 to 1, slot 31 for 16 to 9, and slot 32 for 19 to 17.
    /// </summary>
    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI8INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_8_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_8_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI7INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_7_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_7_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI6INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_6_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_6_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI5INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_5_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_5_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI4INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_4_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_4_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI3INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_3_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_3_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI2INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_2_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_2_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELAGPI1INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(30,"value__gpi_int_level_a_gpi_1_int_level"); }
        set { __SetValueUInt(30,"value__gpi_int_level_a_gpi_1_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI16INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_16_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_16_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI15INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_15_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_15_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI14INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_14_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_14_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI13INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_13_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_13_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI12INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_12_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_12_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI11INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_11_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_11_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI10INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_10_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_10_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELBGPI9INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(31,"value__gpi_int_level_b_gpi_9_int_level"); }
        set { __SetValueUInt(31,"value__gpi_int_level_b_gpi_9_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELCGPI19INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(32,"value__gpi_int_level_c_gpi_19_int_level"); }
        set { __SetValueUInt(32,"value__gpi_int_level_c_gpi_19_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELCGPI18INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(32,"value__gpi_int_level_c_gpi_18_int_level"); }
        set { __SetValueUInt(32,"value__gpi_int_level_c_gpi_18_int_level",(byte)value); }
    }

    public Adp5589.TypeGpiIntLevel GPIINTLEVELCGPI17INTLEVEL
    {
        get { return (Adp5589.TypeGpiIntLevel)(byte)__GetValueUInt(32,"value__gpi_int_level_c_gpi_17_int_level"); }
        set { __SetValueUInt(32,"value__gpi_int_level_c_gpi_17_int_level",(byte)value); }
    }

    /// <summary>
    /// Event enables on slots 33 to 35 in the same 8, 8, 3 split. The FIFO1EVENT1STATE summary ties
    /// FIFO entries from a GPIO to this enable and to the pin being an input.
    /// </summary>
    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI8EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_8_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_8_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI7EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_7_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_7_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI6EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_6_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_6_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI5EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_5_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_5_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI4EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_4_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_4_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI3EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_3_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_3_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI2EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_2_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_2_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENAGPI1EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(33,"value__gpi_event_en_a_gpi_1_event_en"); }
        set { __SetValueUInt(33,"value__gpi_event_en_a_gpi_1_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI16EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_16_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_16_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI15EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_15_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_15_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI14EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_14_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_14_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI13EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_13_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_13_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI12EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_12_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_12_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI11EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_11_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_11_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI10EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_10_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_10_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENBGPI9EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(34,"value__gpi_event_en_b_gpi_9_event_en"); }
        set { __SetValueUInt(34,"value__gpi_event_en_b_gpi_9_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENCGPI19EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(35,"value__gpi_event_en_c_gpi_19_event_en"); }
        set { __SetValueUInt(35,"value__gpi_event_en_c_gpi_19_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENCGPI18EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(35,"value__gpi_event_en_c_gpi_18_event_en"); }
        set { __SetValueUInt(35,"value__gpi_event_en_c_gpi_18_event_en",(byte)value); }
    }

    public Adp5589.TypeGpiEventEn GPIEVENTENCGPI17EVENTEN
    {
        get { return (Adp5589.TypeGpiEventEn)(byte)__GetValueUInt(35,"value__gpi_event_en_c_gpi_17_event_en"); }
        set { __SetValueUInt(35,"value__gpi_event_en_c_gpi_17_event_en",(byte)value); }
    }

    /// <summary>
    /// Interrupt enables on slots 36 to 38, in the same split as the other per-GPI groups.
    /// </summary>
    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI8INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_8_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_8_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI7INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_7_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_7_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI6INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_6_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_6_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI5INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_5_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_5_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI4INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_4_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_4_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI3INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_3_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_3_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI2INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_2_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_2_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENAGPI1INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(36,"value__gpi_interrupt_en_a_gpi_1_int_en"); }
        set { __SetValueUInt(36,"value__gpi_interrupt_en_a_gpi_1_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI16INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_16_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_16_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI15INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_15_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_15_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI14INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_14_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_14_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI13INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_13_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_13_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI12INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_12_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_12_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI11INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_11_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_11_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI10INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_10_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_10_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENBGPI9INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(37,"value__gpi_interrupt_en_b_gpi_9_int_en"); }
        set { __SetValueUInt(37,"value__gpi_interrupt_en_b_gpi_9_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENCGPI19INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(38,"value__gpi_interrupt_en_c_gpi_19_int_en"); }
        set { __SetValueUInt(38,"value__gpi_interrupt_en_c_gpi_19_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENCGPI18INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(38,"value__gpi_interrupt_en_c_gpi_18_int_en"); }
        set { __SetValueUInt(38,"value__gpi_interrupt_en_c_gpi_18_int_en",(byte)value); }
    }

    public Adp5589.TypeGpiInterruptEn GPIINTERRUPTENCGPI17INTEN
    {
        get { return (Adp5589.TypeGpiInterruptEn)(byte)__GetValueUInt(38,"value__gpi_interrupt_en_c_gpi_17_int_en"); }
        set { __SetValueUInt(38,"value__gpi_interrupt_en_c_gpi_17_int_en",(byte)value); }
    }

    /// <summary>
    /// Debounce controls on slots 39 to 41. Zero means debounced for these fields.
    /// </summary>
    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI8DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_8_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_8_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI7DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_7_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_7_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI6DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_6_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_6_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI5DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_5_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_5_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI4DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_4_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_4_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI3DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_3_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_3_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI2DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_2_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_2_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISAGPI1DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(39,"value__debounce_dis_a_gpi_1_deb_dis"); }
        set { __SetValueUInt(39,"value__debounce_dis_a_gpi_1_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI16DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_16_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_16_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI15DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_15_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_15_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI14DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_14_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_14_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI13DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_13_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_13_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI12DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_12_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_12_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI11DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_11_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_11_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI10DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_10_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_10_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISBGPI9DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(40,"value__debounce_dis_b_gpi_9_deb_dis"); }
        set { __SetValueUInt(40,"value__debounce_dis_b_gpi_9_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISCGPI19DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(41,"value__debounce_dis_c_gpi_19_deb_dis"); }
        set { __SetValueUInt(41,"value__debounce_dis_c_gpi_19_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISCGPI18DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(41,"value__debounce_dis_c_gpi_18_deb_dis"); }
        set { __SetValueUInt(41,"value__debounce_dis_c_gpi_18_deb_dis",(byte)value); }
    }

    public Adp5589.TypeDebounceDis DEBOUNCEDISCGPI17DEBDIS
    {
        get { return (Adp5589.TypeDebounceDis)(byte)__GetValueUInt(41,"value__debounce_dis_c_gpi_17_deb_dis"); }
        set { __SetValueUInt(41,"value__debounce_dis_c_gpi_17_deb_dis",(byte)value); }
    }

    /// <summary>
    /// Output levels on slots 42 to 44. With AutoFlush on, each assignment is one transfer, so
    /// setting eight pins of slot 42 in a row sends slot 42 eight times; with AutoFlush off, the
    /// same eight assignments are sent once by Flush.
    /// </summary>
    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO8DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_8_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_8_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO7DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_7_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_7_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO6DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_6_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_6_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO5DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_5_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_5_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO4DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_4_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_4_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO3DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_3_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_3_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO2DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_2_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_2_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTAGPO1DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(42,"value__gpo_data_out_a_gpo_1_data"); }
        set { __SetValueUInt(42,"value__gpo_data_out_a_gpo_1_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO16DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_16_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_16_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO15DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_15_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_15_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO14DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_14_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_14_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO13DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_13_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_13_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO12DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_12_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_12_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO11DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_11_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_11_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO10DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_10_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_10_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTBGPO9DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(43,"value__gpo_data_out_b_gpo_9_data"); }
        set { __SetValueUInt(43,"value__gpo_data_out_b_gpo_9_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTCGPO19DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(44,"value__gpo_data_out_c_gpo_19_data"); }
        set { __SetValueUInt(44,"value__gpo_data_out_c_gpo_19_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTCGPO18DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(44,"value__gpo_data_out_c_gpo_18_data"); }
        set { __SetValueUInt(44,"value__gpo_data_out_c_gpo_18_data",(byte)value); }
    }

    public Adp5589.TypeGpoDataOut GPODATAOUTCGPO17DATA
    {
        get { return (Adp5589.TypeGpoDataOut)(byte)__GetValueUInt(44,"value__gpo_data_out_c_gpo_17_data"); }
        set { __SetValueUInt(44,"value__gpo_data_out_c_gpo_17_data",(byte)value); }
    }

    /// <summary>
    /// Drive modes on slots 45 to 47, one field per GPO.
    /// </summary>
    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO8OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_8_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_8_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO7OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_7_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_7_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO6OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_6_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_6_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO5OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_5_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_5_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO4OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_4_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_4_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO3OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_3_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_3_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO2OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_2_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_2_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEAGPO1OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(45,"value__gpo_out_mode_a_gpo_1_out_mode"); }
        set { __SetValueUInt(45,"value__gpo_out_mode_a_gpo_1_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO16OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_16_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_16_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO15OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_15_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_15_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO14OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_14_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_14_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO13OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_13_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_13_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO12OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_12_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_12_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO11OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_11_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_11_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO10OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_10_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_10_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODEBGPO9OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(46,"value__gpo_out_mode_b_gpo_9_out_mode"); }
        set { __SetValueUInt(46,"value__gpo_out_mode_b_gpo_9_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODECGPO19OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(47,"value__gpo_out_mode_c_gpo_19_out_mode"); }
        set { __SetValueUInt(47,"value__gpo_out_mode_c_gpo_19_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODECGPO18OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(47,"value__gpo_out_mode_c_gpo_18_out_mode"); }
        set { __SetValueUInt(47,"value__gpo_out_mode_c_gpo_18_out_mode",(byte)value); }
    }

    public Adp5589.TypeGpoOutMode GPOOUTMODECGPO17OUTMODE
    {
        get { return (Adp5589.TypeGpoOutMode)(byte)__GetValueUInt(47,"value__gpo_out_mode_c_gpo_17_out_mode"); }
        set { __SetValueUInt(47,"value__gpo_out_mode_c_gpo_17_out_mode",(byte)value); }
    }

    /// <summary>
    /// Direction per GPIO on slots 48 to 50.
    /// </summary>
    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO8DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_8_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_8_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO7DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_7_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_7_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO6DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_6_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_6_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO5DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_5_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_5_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO4DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_4_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_4_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO3DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_3_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_3_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO2DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_2_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_2_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONAGPIO1DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(48,"value__gpio_direction_a_gpio_1_dir"); }
        set { __SetValueUInt(48,"value__gpio_direction_a_gpio_1_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO16DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_16_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_16_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO15DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_15_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_15_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO14DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_14_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_14_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO13DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_13_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_13_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO12DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_12_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_12_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO11DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_11_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_11_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO10DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_10_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_10_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONBGPIO9DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(49,"value__gpio_direction_b_gpio_9_dir"); }
        set { __SetValueUInt(49,"value__gpio_direction_b_gpio_9_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONCGPIO19DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(50,"value__gpio_direction_c_gpio_19_dir"); }
        set { __SetValueUInt(50,"value__gpio_direction_c_gpio_19_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONCGPIO18DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(50,"value__gpio_direction_c_gpio_18_dir"); }
        set { __SetValueUInt(50,"value__gpio_direction_c_gpio_18_dir",(byte)value); }
    }

    public Adp5589.TypeGpioDirection GPIODIRECTIONCGPIO17DIR
    {
        get { return (Adp5589.TypeGpioDirection)(byte)__GetValueUInt(50,"value__gpio_direction_c_gpio_17_dir"); }
        set { __SetValueUInt(50,"value__gpio_direction_c_gpio_17_dir",(byte)value); }
    }

    /// <summary>
    /// Unlock key definitions use raw bytes rather than TypeFifoEventIdentifier, so pass a byte
    /// value such as one cast from a member.
    /// </summary>
    public byte UNLOCK1UNLOCK1STATE
    {
        get { return (byte)__GetValueUInt(51,"value__unlock1_unlock1_state"); }
        // The byte widens to uint implicitly, so no cast is written here, unlike the enum setters.
        set { __SetValueUInt(51,"value__unlock1_unlock1_state",value); }
    }

    public byte UNLOCK1UNLOCK1
    {
        get { return (byte)__GetValueUInt(51,"value__unlock1_unlock1"); }
        set { __SetValueUInt(51,"value__unlock1_unlock1",value); }
    }

    public byte UNLOCK2UNLOCK2STATE
    {
        get { return (byte)__GetValueUInt(52,"value__unlock2_unlock2_state"); }
        set { __SetValueUInt(52,"value__unlock2_unlock2_state",value); }
    }

    public byte UNLOCK2UNLOCK2
    {
        get { return (byte)__GetValueUInt(52,"value__unlock2_unlock2"); }
        set { __SetValueUInt(52,"value__unlock2_unlock2",value); }
    }

    /// <summary>
    /// Two raw byte fields of slot 53, read and written without enum types.
    /// </summary>
    public byte EXTLOCKEVENTEXTLOCKSTATE
    {
        get { return (byte)__GetValueUInt(53,"value__ext_lock_event_ext_lock_state"); }
        set { __SetValueUInt(53,"value__ext_lock_event_ext_lock_state",value); }
    }

    public byte EXTLOCKEVENTEXTLOCKEVENT
    {
        get { return (byte)__GetValueUInt(53,"value__ext_lock_event_ext_lock_event"); }
        set { __SetValueUInt(53,"value__ext_lock_event_ext_lock_event",value); }
    }

    /// <summary>
    /// Slot 54 holds both unlock timers, so writing one resends the other from the transmit copy.
    /// </summary>
    public Adp5589.TypeUnlockTimersIntMaskTimer UNLOCKTIMERSINTMASKTIMER
    {
        get { return (Adp5589.TypeUnlockTimersIntMaskTimer)(byte)__GetValueUInt(54,"value__unlock_timers_int_mask_timer"); }
        set { __SetValueUInt(54,"value__unlock_timers_int_mask_timer",(byte)value); }
    }

    public Adp5589.TypeUnlockTimersUnlockTimer UNLOCKTIMERSUNLOCKTIMER
    {
        get { return (Adp5589.TypeUnlockTimersUnlockTimer)(byte)__GetValueUInt(54,"value__unlock_timers_unlock_timer"); }
        set { __SetValueUInt(54,"value__unlock_timers_unlock_timer",(byte)value); }
    }

    /// <summary>
    /// The only property on slot 55.
    /// </summary>
    public Adp5589.TypeLockCfgLockEn LOCKCFGLOCKEN
    {
        get { return (Adp5589.TypeLockCfgLockEn)(byte)__GetValueUInt(55,"value__lock_cfg_lock_en"); }
        set { __SetValueUInt(55,"value__lock_cfg_lock_en",(byte)value); }
    }

    /// <summary>
    /// RESET1 triggers use slots 56 to 58, each with a level field and an event field, as raw
    /// bytes.
    /// </summary>
    public byte RESET1EVENTARESET1EVENTALEVEL
    {
        get { return (byte)__GetValueUInt(56,"value__reset1_event_a_reset1_event_a_level"); }
        set { __SetValueUInt(56,"value__reset1_event_a_reset1_event_a_level",value); }
    }

    public byte RESET1EVENTARESET1EVENTA
    {
        get { return (byte)__GetValueUInt(56,"value__reset1_event_a_reset1_event_a"); }
        set { __SetValueUInt(56,"value__reset1_event_a_reset1_event_a",value); }
    }

    public byte RESET1EVENTBRESET1EVENTBLEVEL
    {
        get { return (byte)__GetValueUInt(57,"value__reset1_event_b_reset1_event_b_level"); }
        set { __SetValueUInt(57,"value__reset1_event_b_reset1_event_b_level",value); }
    }

    public byte RESET1EVENTBRESET1EVENTB
    {
        get { return (byte)__GetValueUInt(57,"value__reset1_event_b_reset1_event_b"); }
        set { __SetValueUInt(57,"value__reset1_event_b_reset1_event_b",value); }
    }

    public byte RESET1EVENTCRESET1EVENTCLEVEL
    {
        get { return (byte)__GetValueUInt(58,"value__reset1_event_c_reset1_event_c_level"); }
        set { __SetValueUInt(58,"value__reset1_event_c_reset1_event_c_level",value); }
    }

    public byte RESET1EVENTCRESET1EVENTC
    {
        get { return (byte)__GetValueUInt(58,"value__reset1_event_c_reset1_event_c"); }
        set { __SetValueUInt(58,"value__reset1_event_c_reset1_event_c",value); }
    }

    /// <summary>
    /// RESET2 has two trigger slots, 59 and 60, against three for RESET1. The PINCONFIGDC4EXTENDCFG
    /// summary says writes here also change that pin setting on the chip.
    /// </summary>
    public byte RESET2EVENTARESET2EVENTALEVEL
    {
        get { return (byte)__GetValueUInt(59,"value__reset2_event_a_reset2_event_a_level"); }
        set { __SetValueUInt(59,"value__reset2_event_a_reset2_event_a_level",value); }
    }

    public byte RESET2EVENTARESET2EVENTA
    {
        get { return (byte)__GetValueUInt(59,"value__reset2_event_a_reset2_event_a"); }
        set { __SetValueUInt(59,"value__reset2_event_a_reset2_event_a",value); }
    }

    public byte RESET2EVENTBRESET2EVENTBLEVEL
    {
        get { return (byte)__GetValueUInt(60,"value__reset2_event_b_reset2_event_b_level"); }
        set { __SetValueUInt(60,"value__reset2_event_b_reset2_event_b_level",value); }
    }

    public byte RESET2EVENTBRESET2EVENTB
    {
        get { return (byte)__GetValueUInt(60,"value__reset2_event_b_reset2_event_b"); }
        set { __SetValueUInt(60,"value__reset2_event_b_reset2_event_b",value); }
    }

    /// <summary>
    /// Slot 61 carries five properties: two polarities, passthrough, trigger time and pulse width.
    /// </summary>
    public Adp5589.TypeResetCfgResetPol RESETCFGRESET2POL
    {
        get { return (Adp5589.TypeResetCfgResetPol)(byte)__GetValueUInt(61,"value__reset_cfg_reset2_pol"); }
        set { __SetValueUInt(61,"value__reset_cfg_reset2_pol",(byte)value); }
    }

    public Adp5589.TypeResetCfgResetPol RESETCFGRESET1POL
    {
        get { return (Adp5589.TypeResetCfgResetPol)(byte)__GetValueUInt(61,"value__reset_cfg_reset1_pol"); }
        set { __SetValueUInt(61,"value__reset_cfg_reset1_pol",(byte)value); }
    }

    public Adp5589.TypeResetCfgRstPassthruEn RESETCFGRSTPASSTHRUEN
    {
        get { return (Adp5589.TypeResetCfgRstPassthruEn)(byte)__GetValueUInt(61,"value__reset_cfg_rst_passthru_en"); }
        set { __SetValueUInt(61,"value__reset_cfg_rst_passthru_en",(byte)value); }
    }

    public Adp5589.TypeResetCfgResetTriggerTimer RESETCFGRESETTRIGGERTIME
    {
        // Trigger time code, decoded as described on TypeResetCfgResetTriggerTimer.
        get { return (Adp5589.TypeResetCfgResetTriggerTimer)(byte)__GetValueUInt(61,"value__reset_cfg_reset_trigger_time"); }
        set { __SetValueUInt(61,"value__reset_cfg_reset_trigger_time",(byte)value); }
    }

    public Adp5589.TypeResetCfgResetPulseWidth RESETCFGRESETPULSEWIDTH
    {
        get { return (Adp5589.TypeResetCfgResetPulseWidth)(byte)__GetValueUInt(61,"value__reset_cfg_reset_pulse_width"); }
        set { __SetValueUInt(61,"value__reset_cfg_reset_pulse_width",(byte)value); }
    }

    ///<summary>The offset time (in milliseconds) is based on the PWM core clock frequency (selected by the OSC_CFG Bits[2:0]) and the PWM_OFFT12 to PWM_OFFT0 bits (Register Location 0x3E) according to the following formula (see Figure 31):</summary>
    public ushort PWMOFFT
    {
        // The uint field is narrowed to ushort. The summary names offset bits 12 to 0, which gives
        // a range of 0 to 8191, well inside a ushort.
        get { return (ushort)__GetValueUInt(62,"value__pwm_offt"); }
        // A ushort widens to uint, so any value up to 65535 reaches set_DataAsUInt unchanged.
        set { __SetValueUInt(62,"value__pwm_offt",value); }
    }

    ///<summary>The ON time (expressed in milliseconds) is based on the PWM core clock frequency (OSC_CFG Register) and the PWM_ONT12 to PWM_ONT0 bits according to the following formula:</summary>
    public ushort PWMONT
    {
        // ON time has its own slot 63, so OFF and ON times go out in separate transfers. With
        // AutoFlush off, Flush sends slot 62 before slot 63 because it walks slots in ascending
        // order.
        get { return (ushort)__GetValueUInt(63,"value__pwm_ont"); }
        set { __SetValueUInt(63,"value__pwm_ont",value); }
    }

    ///<summary>This feature is useful, for instance, when the PWM generator signal is used to create a keypad backlight but the backlight LED should not be illuminated when the keypad is locked. Associating the PWM_IN feature with the LOCK bit (on Pin C7) allows this functionality. For example, when the keypad lock is enabled, the LOCK bit goes high, disabling PWM_OUT (see Table 73). The PWM generator must be enabled for this feature to work correctly.</summary>
    public Adp5589.TypePwmCfgPwmInAnd PWMCFGPWMINAND
    {
        // Slot 64 carries the gating, mode and enable fields, so writing the mode resends the
        // enable from the transmit copy.
        get { return (Adp5589.TypePwmCfgPwmInAnd)(byte)__GetValueUInt(64,"value__pwm_cfg_pwm_in_and"); }
        set { __SetValueUInt(64,"value__pwm_cfg_pwm_in_and",(byte)value); }
    }

    ///<summary>After PWM is enabled (Bit 0 in this register is set to High), the ON time is applied once and PWM_IN is ignored.</summary>
    public Adp5589.TypePwmCfgPwmMode PWMCFGPWMMODE
    {
        get { return (Adp5589.TypePwmCfgPwmMode)(byte)__GetValueUInt(64,"value__pwm_cfg_pwm_mode"); }
        set { __SetValueUInt(64,"value__pwm_cfg_pwm_mode",(byte)value); }
    }

    ///<summary>When only a PWM generator is required and no clock signal, the PWM core clock can be passed via the output path and not through the divider.</summary>
    public Adp5589.TypePwmCfgPwmEn PWMCFGPWMEN
    {
        get { return (Adp5589.TypePwmCfgPwmEn)(byte)__GetValueUInt(64,"value__pwm_cfg_pwm_en"); }
        set { __SetValueUInt(64,"value__pwm_cfg_pwm_en",(byte)value); }
    }

    /// <summary>
    /// Slot 65 holds clock inversion, divider value and divider enable.
    /// </summary>
    public Adp5589.TypeClockDivCfgClkInv CLOCKDIVCFGCLKINV
    {
        get { return (Adp5589.TypeClockDivCfgClkInv)(byte)__GetValueUInt(65,"value__clock_div_cfg_clk_inv"); }
        set { __SetValueUInt(65,"value__clock_div_cfg_clk_inv",(byte)value); }
    }

    public byte CLOCKDIVCFGCLKDIV
    {
        // The divider value is a raw byte with no enum, read from slot 65 like its two neighbours.
        get { return (byte)__GetValueUInt(65,"value__clock_div_cfg_clk_div"); }
        set { __SetValueUInt(65,"value__clock_div_cfg_clk_div",value); }
    }

    public Adp5589.TypeClockDivCfgClkDivEn CLOCKDIVCFGCLKDIVEN
    {
        get { return (Adp5589.TypeClockDivCfgClkDivEn)(byte)__GetValueUInt(65,"value__clock_div_cfg_clk_div_en"); }
        set { __SetValueUInt(65,"value__clock_div_cfg_clk_div_en",(byte)value); }
    }

    /// <summary>
    /// Slot 66 holds four inversions and the function select for block 1.
    /// </summary>
    public Adp5589.TypeLogicCfgInv LOGIC1CFGLY1INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(66,"value__logic_1_cfg_ly1_inv"); }
        set { __SetValueUInt(66,"value__logic_1_cfg_ly1_inv",(byte)value); }
    }

    public Adp5589.TypeLogicCfgInv LOGIC1CFGLC1INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(66,"value__logic_1_cfg_lc1_inv"); }
        set { __SetValueUInt(66,"value__logic_1_cfg_lc1_inv",(byte)value); }
    }

    public Adp5589.TypeLogicCfgInv LOGIC1CFGLB1INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(66,"value__logic_1_cfg_lb1_inv"); }
        set { __SetValueUInt(66,"value__logic_1_cfg_lb1_inv",(byte)value); }
    }

    public Adp5589.TypeLogicCfgInv LOGIC1CFGLA1INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(66,"value__logic_1_cfg_la1_inv"); }
        set { __SetValueUInt(66,"value__logic_1_cfg_la1_inv",(byte)value); }
    }

    public Adp5589.TypeLogic1CfgLogic1Sel LOGIC1CFGLOGIC1SEL
    {
        get { return (Adp5589.TypeLogic1CfgLogic1Sel)(byte)__GetValueUInt(66,"value__logic_1_cfg_logic1_sel"); }
        set { __SetValueUInt(66,"value__logic_1_cfg_logic1_sel",(byte)value); }
    }

    /// <summary>
    /// Slot 67 mirrors slot 66 for block 2 and adds the cascade select.
    /// </summary>
    public Adp5589.TypeLogic2CfgLy1Cascade LOGIC2CFGLY1CASCADE
    {
        get { return (Adp5589.TypeLogic2CfgLy1Cascade)(byte)__GetValueUInt(67,"value__logic_2_cfg_ly1_cascade"); }
        set { __SetValueUInt(67,"value__logic_2_cfg_ly1_cascade",(byte)value); }
    }

    public Adp5589.TypeLogicCfgInv LOGIC2CFGLY2INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(67,"value__logic_2_cfg_ly2_inv"); }
        set { __SetValueUInt(67,"value__logic_2_cfg_ly2_inv",(byte)value); }
    }

    public Adp5589.TypeLogicCfgInv LOGIC2CFGLC2INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(67,"value__logic_2_cfg_lc2_inv"); }
        set { __SetValueUInt(67,"value__logic_2_cfg_lc2_inv",(byte)value); }
    }

    public Adp5589.TypeLogicCfgInv LOGIC2CFGLB2INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(67,"value__logic_2_cfg_lb2_inv"); }
        set { __SetValueUInt(67,"value__logic_2_cfg_lb2_inv",(byte)value); }
    }

    public Adp5589.TypeLogicCfgInv LOGIC2CFGLA2INV
    {
        get { return (Adp5589.TypeLogicCfgInv)(byte)__GetValueUInt(67,"value__logic_2_cfg_la2_inv"); }
        set { __SetValueUInt(67,"value__logic_2_cfg_la2_inv",(byte)value); }
    }

    public Adp5589.TypeLogic2CfgLogic2Sel LOGIC2CFGLOGIC2SEL
    {
        get { return (Adp5589.TypeLogic2CfgLogic2Sel)(byte)__GetValueUInt(67,"value__logic_2_cfg_logic2_sel"); }
        set { __SetValueUInt(67,"value__logic_2_cfg_logic2_sel",(byte)value); }
    }

    /// <summary>
    /// Slot 68 holds the set and clear controls for both flip-flops.
    /// </summary>
    public Adp5589.TypeLogicFfCfgSet LOGICFFCFGFF2SET
    {
        get { return (Adp5589.TypeLogicFfCfgSet)(byte)__GetValueUInt(68,"value__logic_ff_cfg_ff2_set"); }
        set { __SetValueUInt(68,"value__logic_ff_cfg_ff2_set",(byte)value); }
    }

    public Adp5589.TypeLogicFfCfgClr LOGICFFCFGFF2CLR
    {
        get { return (Adp5589.TypeLogicFfCfgClr)(byte)__GetValueUInt(68,"value__logic_ff_cfg_ff2_clr"); }
        set { __SetValueUInt(68,"value__logic_ff_cfg_ff2_clr",(byte)value); }
    }

    public Adp5589.TypeLogicFfCfgSet LOGICFFCFGFF1SET
    {
        get { return (Adp5589.TypeLogicFfCfgSet)(byte)__GetValueUInt(68,"value__logic_ff_cfg_ff1_set"); }
        set { __SetValueUInt(68,"value__logic_ff_cfg_ff1_set",(byte)value); }
    }

    public Adp5589.TypeLogicFfCfgClr LOGICFFCFGFF1CLR
    {
        get { return (Adp5589.TypeLogicFfCfgClr)(byte)__GetValueUInt(68,"value__logic_ff_cfg_ff1_clr"); }
        set { __SetValueUInt(68,"value__logic_ff_cfg_ff1_clr",(byte)value); }
    }

    /// <summary>
    /// Slot 69 pairs debounce, event enable and interrupt level for each block, with block 2's
    /// fields declared first.
    /// </summary>
    public Adp5589.TypeLogicIntEventEnLyDbncDis LOGICINTEVENTENLY2DBNCDIS
    {
        get { return (Adp5589.TypeLogicIntEventEnLyDbncDis)(byte)__GetValueUInt(69,"value__logic_int_event_en_ly2_dbnc_dis"); }
        set { __SetValueUInt(69,"value__logic_int_event_en_ly2_dbnc_dis",(byte)value); }
    }

    public Adp5589.TypeLogicIntEventEnLogicEventEn LOGICINTEVENTENLOGIC2EVENTEN
    {
        get { return (Adp5589.TypeLogicIntEventEnLogicEventEn)(byte)__GetValueUInt(69,"value__logic_int_event_en_logic2_event_en"); }
        set { __SetValueUInt(69,"value__logic_int_event_en_logic2_event_en",(byte)value); }
    }

    public Adp5589.TypeLogicIntEventEnLogicIntLevel LOGICINTEVENTENLOGIC2INTLEVEL
    {
        get { return (Adp5589.TypeLogicIntEventEnLogicIntLevel)(byte)__GetValueUInt(69,"value__logic_int_event_en_logic2_int_level"); }
        set { __SetValueUInt(69,"value__logic_int_event_en_logic2_int_level",(byte)value); }
    }

    public Adp5589.TypeLogicIntEventEnLyDbncDis LOGICINTEVENTENLY1DBNCDIS
    {
        get { return (Adp5589.TypeLogicIntEventEnLyDbncDis)(byte)__GetValueUInt(69,"value__logic_int_event_en_ly1_dbnc_dis"); }
        set { __SetValueUInt(69,"value__logic_int_event_en_ly1_dbnc_dis",(byte)value); }
    }

    public Adp5589.TypeLogicIntEventEnLogicEventEn LOGICINTEVENTENLOGIC1EVENTEN
    {
        get { return (Adp5589.TypeLogicIntEventEnLogicEventEn)(byte)__GetValueUInt(69,"value__logic_int_event_en_logic1_event_en"); }
        set { __SetValueUInt(69,"value__logic_int_event_en_logic1_event_en",(byte)value); }
    }

    public Adp5589.TypeLogicIntEventEnLogicIntLevel LOGICINTEVENTENLOGIC1INTLEVEL
    {
        get { return (Adp5589.TypeLogicIntEventEnLogicIntLevel)(byte)__GetValueUInt(69,"value__logic_int_event_en_logic1_int_level"); }
        set { __SetValueUInt(69,"value__logic_int_event_en_logic1_int_level",(byte)value); }
    }

    public Adp5589.TypePollTimeCfgKeyPollTime POLLTIMECFGKEYPOLLTIME
    {
        // The only property on slot 70.
        get { return (Adp5589.TypePollTimeCfgKeyPollTime)(byte)__GetValueUInt(70,"value__poll_time_cfg_key_poll_time"); }
        set { __SetValueUInt(70,"value__poll_time_cfg_key_poll_time",(byte)value); }
    }

    /// <summary>
    /// Slot 71 holds the eight row configurations, declared R7 down to R0.
    /// </summary>
    public Adp5589.TypePinConfigAR7Config PINCONFIGAR7CONFIG
    {
        get { return (Adp5589.TypePinConfigAR7Config)(byte)__GetValueUInt(71,"value__pin_config_a_r7_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r7_config",(byte)value); }
    }

    public Adp5589.TypePinConfigAR6Config PINCONFIGAR6CONFIG
    {
        get { return (Adp5589.TypePinConfigAR6Config)(byte)__GetValueUInt(71,"value__pin_config_a_r6_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r6_config",(byte)value); }
    }

    public Adp5589.TypePinConfigAR5Config PINCONFIGAR5CONFIG
    {
        get { return (Adp5589.TypePinConfigAR5Config)(byte)__GetValueUInt(71,"value__pin_config_a_r5_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r5_config",(byte)value); }
    }

    public Adp5589.TypePinConfigAR4Config PINCONFIGAR4CONFIG
    {
        get { return (Adp5589.TypePinConfigAR4Config)(byte)__GetValueUInt(71,"value__pin_config_a_r4_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r4_config",(byte)value); }
    }

    public Adp5589.TypePinConfigAR3Config PINCONFIGAR3CONFIG
    {
        get { return (Adp5589.TypePinConfigAR3Config)(byte)__GetValueUInt(71,"value__pin_config_a_r3_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r3_config",(byte)value); }
    }

    public Adp5589.TypePinConfigAR2Config PINCONFIGAR2CONFIG
    {
        get { return (Adp5589.TypePinConfigAR2Config)(byte)__GetValueUInt(71,"value__pin_config_a_r2_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r2_config",(byte)value); }
    }

    public Adp5589.TypePinConfigAR1Config PINCONFIGAR1CONFIG
    {
        get { return (Adp5589.TypePinConfigAR1Config)(byte)__GetValueUInt(71,"value__pin_config_a_r1_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r1_config",(byte)value); }
    }

    public Adp5589.TypePinConfigAR0Config PINCONFIGAR0CONFIG
    {
        get { return (Adp5589.TypePinConfigAR0Config)(byte)__GetValueUInt(71,"value__pin_config_a_r0_config"); }
        set { __SetValueUInt(71,"value__pin_config_a_r0_config",(byte)value); }
    }

    /// <summary>
    /// Slot 72 holds the eight column configurations, C7 down to C0.
    /// </summary>
    public Adp5589.TypePinConfigBC7Config PINCONFIGBC7CONFIG
    {
        get { return (Adp5589.TypePinConfigBC7Config)(byte)__GetValueUInt(72,"value__pin_config_b_c7_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c7_config",(byte)value); }
    }

    public Adp5589.TypePinConfigBC6Config PINCONFIGBC6CONFIG
    {
        get { return (Adp5589.TypePinConfigBC6Config)(byte)__GetValueUInt(72,"value__pin_config_b_c6_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c6_config",(byte)value); }
    }

    public Adp5589.TypePinConfigBC5Config PINCONFIGBC5CONFIG
    {
        get { return (Adp5589.TypePinConfigBC5Config)(byte)__GetValueUInt(72,"value__pin_config_b_c5_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c5_config",(byte)value); }
    }

    public Adp5589.TypePinConfigBC4Config PINCONFIGBC4CONFIG
    {
        get { return (Adp5589.TypePinConfigBC4Config)(byte)__GetValueUInt(72,"value__pin_config_b_c4_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c4_config",(byte)value); }
    }

    public Adp5589.TypePinConfigBC3Config PINCONFIGBC3CONFIG
    {
        get { return (Adp5589.TypePinConfigBC3Config)(byte)__GetValueUInt(72,"value__pin_config_b_c3_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c3_config",(byte)value); }
    }

    public Adp5589.TypePinConfigBC2Config PINCONFIGBC2CONFIG
    {
        get { return (Adp5589.TypePinConfigBC2Config)(byte)__GetValueUInt(72,"value__pin_config_b_c2_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c2_config",(byte)value); }
    }

    public Adp5589.TypePinConfigBC1Config PINCONFIGBC1CONFIG
    {
        get { return (Adp5589.TypePinConfigBC1Config)(byte)__GetValueUInt(72,"value__pin_config_b_c1_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c1_config",(byte)value); }
    }

    public Adp5589.TypePinConfigBC0Config PINCONFIGBC0CONFIG
    {
        get { return (Adp5589.TypePinConfigBC0Config)(byte)__GetValueUInt(72,"value__pin_config_b_c0_config"); }
        set { __SetValueUInt(72,"value__pin_config_b_c0_config",(byte)value); }
    }

    /// <summary>
    /// Slot 73 holds C10 to C8.
    /// </summary>
    public Adp5589.TypePinConfigCC10Config PINCONFIGCC10CONFIG
    {
        get { return (Adp5589.TypePinConfigCC10Config)(byte)__GetValueUInt(73,"value__pin_config_c_c10_config"); }
        set { __SetValueUInt(73,"value__pin_config_c_c10_config",(byte)value); }
    }

    public Adp5589.TypePinConfigCC9Config PINCONFIGCC9CONFIG
    {
        get { return (Adp5589.TypePinConfigCC9Config)(byte)__GetValueUInt(73,"value__pin_config_c_c9_config"); }
        set { __SetValueUInt(73,"value__pin_config_c_c9_config",(byte)value); }
    }

    public Adp5589.TypePinConfigCC8Config PINCONFIGCC8CONFIG
    {
        get { return (Adp5589.TypePinConfigCC8Config)(byte)__GetValueUInt(73,"value__pin_config_c_c8_config"); }
        set { __SetValueUInt(73,"value__pin_config_c_c8_config",(byte)value); }
    }

    /// <summary>
    /// Slot 74 mixes the pull strength select with six extend-function fields.
    /// </summary>
    public Adp5589.TypePinConfigDPullSelect PINCONFIGDPULLSELECT
    {
        get { return (Adp5589.TypePinConfigDPullSelect)(byte)__GetValueUInt(74,"value__pin_config_d_pull_select"); }
        set { __SetValueUInt(74,"value__pin_config_d_pull_select",(byte)value); }
    }

    ///<summary>Bit 1 in this register is modified by writes to the RESET2EVENTA register (see Table 86). Clearing this bit enables the C4 pin for use as GPIO13.</summary>
    public Adp5589.TypePinConfigDC4ExtendCfg PINCONFIGDC4EXTENDCFG
    {
        // The summary says writes to the RESET2 event A slot change this field on the chip, but
        // m_msgs_tx[74] keeps its own copy. A later write to any slot-74 property sends that copy
        // back.
        get { return (Adp5589.TypePinConfigDC4ExtendCfg)(byte)__GetValueUInt(74,"value__pin_config_d_c4_extend_cfg"); }
        set { __SetValueUInt(74,"value__pin_config_d_c4_extend_cfg",(byte)value); }
    }

    ///<summary>Bit 1 in this register is modified by writes to the RESET1EVENT_A register (see Table 84). Clearing this bit enables the R4 pin for use as GPIO5.</summary>
    public Adp5589.TypePinConfigDR4ExtendCfg PINCONFIGDR4EXTENDCFG
    {
        // Same situation as C4, driven by the RESET1 event A slot. The transmit copy of slot 74
        // does not follow the chip-side change.
        get { return (Adp5589.TypePinConfigDR4ExtendCfg)(byte)__GetValueUInt(74,"value__pin_config_d_r4_extend_cfg"); }
        set { __SetValueUInt(74,"value__pin_config_d_r4_extend_cfg",(byte)value); }
    }

    ///<summary>Setting this bit (C6LC2) enables the C6 pin to be used to display this logic function. Clearing this bit enables the Pin C6 for use as GPIO15.</summary>
    public Adp5589.TypePinConfigDC6ExtendCfg PINCONFIGDC6EXTENDCFG
    {
        get { return (Adp5589.TypePinConfigDC6ExtendCfg)(byte)__GetValueUInt(74,"value__pin_config_d_c6_extend_cfg"); }
        set { __SetValueUInt(74,"value__pin_config_d_c6_extend_cfg",(byte)value); }
    }

    ///<summary>Bit 2 in this register is written by internal PWM/clock control. When writing to Register Location 0x40 (see Table 73), Bit 2 is updated on the write to the register based on the PWM_cfg_pwm_en and Clock_div_cfg_clk_div_en settings. The PWM function overrides the clock divider function if both are set. Clearing Bit 2 of this register enables the R3 pin for use as GPIO4.</summary>
    public Adp5589.TypePinConfigDR3ExtendCfg PINCONFIGDR3EXTENDCFG
    {
        // Per the summary, the chip updates this field itself after a PWM or clock divider write.
        // The getter shows the result because it reads through a fresh receive transfer and not
        // the transmit copy.
        get { return (Adp5589.TypePinConfigDR3ExtendCfg)(byte)__GetValueUInt(74,"value__pin_config_d_r3_extend_cfg"); }
        set { __SetValueUInt(74,"value__pin_config_d_r3_extend_cfg",(byte)value); }
    }

    ///<summary>Setting this bit (C9LY2) enables the C9 pin to be used to display this logic function. Clearing this bit enables the Pin C9 for use as GPIO18.</summary>
    public Adp5589.TypePinConfigDC9ExtendCfg PINCONFIGDC9EXTENDCFG
    {
        get { return (Adp5589.TypePinConfigDC9ExtendCfg)(byte)__GetValueUInt(74,"value__pin_config_d_c9_extend_cfg"); }
        set { __SetValueUInt(74,"value__pin_config_d_c9_extend_cfg",(byte)value); }
    }

    ///<summary>Setting this bit (R0LY1) enables the R0 pin to be used to display this logic function. Clearing this bit enables the Pin R0 for use as GPIO1.</summary>
    public Adp5589.TypePinConfigDR0ExtendCfg PINCONFIGDR0EXTENDCFG
    {
        get { return (Adp5589.TypePinConfigDR0ExtendCfg)(byte)__GetValueUInt(74,"value__pin_config_d_r0_extend_cfg"); }
        set { __SetValueUInt(74,"value__pin_config_d_r0_extend_cfg",(byte)value); }
    }

    /// <summary>
    /// Slot 75 holds the six general configuration fields.
    /// </summary>
    public Adp5589.TypeGeneralCfgBOscEn GENERALCFGBOSCEN
    {
        get { return (Adp5589.TypeGeneralCfgBOscEn)(byte)__GetValueUInt(75,"value__general_cfg_b_osc_en"); }
        set { __SetValueUInt(75,"value__general_cfg_b_osc_en",(byte)value); }
    }

    public Adp5589.TypeGeneralCfgBCoreFreq GENERALCFGBCOREFREQ
    {
        get { return (Adp5589.TypeGeneralCfgBCoreFreq)(byte)__GetValueUInt(75,"value__general_cfg_b_core_freq"); }
        set { __SetValueUInt(75,"value__general_cfg_b_core_freq",(byte)value); }
    }

    public Adp5589.TypeGeneralCfgBLckTrkLogic GENERALCFGBLCKTRKLOGIC
    {
        get { return (Adp5589.TypeGeneralCfgBLckTrkLogic)(byte)__GetValueUInt(75,"value__general_cfg_b_lck_trk_logic"); }
        set { __SetValueUInt(75,"value__general_cfg_b_lck_trk_logic",(byte)value); }
    }

    public Adp5589.TypeGeneralCfgBLckTrkGpi GENERALCFGBLCKTRKGPI
    {
        get { return (Adp5589.TypeGeneralCfgBLckTrkGpi)(byte)__GetValueUInt(75,"value__general_cfg_b_lck_trk_gpi"); }
        set { __SetValueUInt(75,"value__general_cfg_b_lck_trk_gpi",(byte)value); }
    }

    public Adp5589.TypeGeneralCfgBIntCfg GENERALCFGBINTCFG
    {
        get { return (Adp5589.TypeGeneralCfgBIntCfg)(byte)__GetValueUInt(75,"value__general_cfg_b_int_cfg"); }
        set { __SetValueUInt(75,"value__general_cfg_b_int_cfg",(byte)value); }
    }

    public Adp5589.TypeGeneralCfgBRstCfg GENERALCFGBRSTCFG
    {
        get { return (Adp5589.TypeGeneralCfgBRstCfg)(byte)__GetValueUInt(75,"value__general_cfg_b_rst_cfg"); }
        set { __SetValueUInt(75,"value__general_cfg_b_rst_cfg",(byte)value); }
    }

    /// <summary>
    /// Slot 76, the highest index, holds the six interrupt enables.
    /// </summary>
    public Adp5589.TypeIntEn INTENLOGIC2EN
    {
        get { return (Adp5589.TypeIntEn)(byte)__GetValueUInt(76,"value__int_en_logic2_en"); }
        set { __SetValueUInt(76,"value__int_en_logic2_en",(byte)value); }
    }

    public Adp5589.TypeIntEn INTENLOGIC1EN
    {
        get { return (Adp5589.TypeIntEn)(byte)__GetValueUInt(76,"value__int_en_logic1_en"); }
        set { __SetValueUInt(76,"value__int_en_logic1_en",(byte)value); }
    }

    public Adp5589.TypeIntEn INTENLOCKEN
    {
        get { return (Adp5589.TypeIntEn)(byte)__GetValueUInt(76,"value__int_en_lock_en"); }
        set { __SetValueUInt(76,"value__int_en_lock_en",(byte)value); }
    }

    public Adp5589.TypeIntEn INTENOVRFLOWIEN
    {
        get { return (Adp5589.TypeIntEn)(byte)__GetValueUInt(76,"value__int_en_ovrflow_ien"); }
        set { __SetValueUInt(76,"value__int_en_ovrflow_ien",(byte)value); }
    }

    public Adp5589.TypeIntEn INTENGPIIEN
    {
        get { return (Adp5589.TypeIntEn)(byte)__GetValueUInt(76,"value__int_en_gpi_ien"); }
        set { __SetValueUInt(76,"value__int_en_gpi_ien",(byte)value); }
    }

    public Adp5589.TypeIntEn INTENEVENTIEN
    {
        get { return (Adp5589.TypeIntEn)(byte)__GetValueUInt(76,"value__int_en_event_ien"); }
        set { __SetValueUInt(76,"value__int_en_event_ien",(byte)value); }
    }

    /// <summary>
    /// Resolves one slot. It looks up the value group that matches id, then creates the transmit
    /// message and its receive partner at position idx of the two arrays. __Init passes the first
    /// field name declared for each slot as id.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,int idx,string id,bool process_call)
    {
        // FindIndexById returns -1 when no value group matches the id.
        int index=value_groups.FindIndexById(id);
        // Throwing here ends construction, so a half-built object never reaches the caller, even
        // though slots before this one are already filled.
        if (index==-1)
        {
            throw new Exception("This class has been created using an other version of the DORLENEX file.");
        }
        // Built from the same value group as the receive side, so both messages cover the same
        // fields and names.
        m_msgs_tx[idx]=new DorlenexMasterMessageTx(m_i2c_addr,value_groups[index]);
        // With process_call, one object serves both directions. Every call in __Init passes false,
        // so separate receive messages are used throughout.
        if (process_call)
        {
            m_msgs_rx[idx]=m_msgs_tx[idx];
        }
        else
        {
            // A separate receive object keeps read data apart from the transmit copy, which is why
            // getters do not reflect unflushed writes.
            m_msgs_rx[idx]=new DorlenexMasterMessageRx(m_i2c_addr,value_groups[index]);
        }
    }

    /// <summary>
    /// Sizes all three arrays to 77 and fills slots 0 to 76 in order. These slot numbers must match
    /// the indices written into the property getters and setters, so adding a register means a new
    /// index in both places and a larger array size.
    /// </summary>
    private void __Init()
    {
        // Gets the groups for this address from the file bound in the constructor.
        var value_groups=m_dorlenex_master.GetValueGroups(m_i2c_addr);
        m_msgs_tx=new DorlenexMasterMessageTx[77];
        m_msgs_rx=new DorlenexMasterMessage[77];
        m_tx_flush_needed=new bool[77];
        // Slot 0 is the identification group read by IDMANID and IDREVID.
        __InitMsgs(value_groups,0,"value__id_man_id",false);
        __InitMsgs(value_groups,1,"value__int_status_logic2_int",false);
        __InitMsgs(value_groups,2,"value__status_logic2_stat",false);
        __InitMsgs(value_groups,3,"value__fifo_1_event1_state",false);
        __InitMsgs(value_groups,4,"value__fifo_2_event2_state",false);
        __InitMsgs(value_groups,5,"value__fifo_3_event3_state",false);
        __InitMsgs(value_groups,6,"value__fifo_4_event4_state",false);
        __InitMsgs(value_groups,7,"value__fifo_5_event5_state",false);
        __InitMsgs(value_groups,8,"value__fifo_6_event6_state",false);
        __InitMsgs(value_groups,9,"value__fifo_7_event7_state",false);
        __InitMsgs(value_groups,10,"value__fifo_8_event8_state",false);
        __InitMsgs(value_groups,11,"value__fifo_9_event9_state",false);
        __InitMsgs(value_groups,12,"value__fifo_10_event10_state",false);
        __InitMsgs(value_groups,13,"value__fifo_11_event11_state",false);
        __InitMsgs(value_groups,14,"value__fifo_12_event12_state",false);
        __InitMsgs(value_groups,15,"value__fifo_13_event13_state",false);
        __InitMsgs(value_groups,16,"value__fifo_14_event14_state",false);
        __InitMsgs(value_groups,17,"value__fifo_15_event15_state",false);
        __InitMsgs(value_groups,18,"value__fifo_16_event16_state",false);
        __InitMsgs(value_groups,19,"value__gpi_int_stat_a_gpi_8_int",false);
        __InitMsgs(value_groups,20,"value__gpi_int_stat_b_gpi_16_int",false);
        __InitMsgs(value_groups,21,"value__gpi_int_stat_c_gpi_19_int",false);
        __InitMsgs(value_groups,22,"value__gpi_status_a_gpi_8_stat",false);
        __InitMsgs(value_groups,23,"value__gpi_status_b_gpi_16_stat",false);
        __InitMsgs(value_groups,24,"value__gpi_status_c_gpi_19_stat",false);
        // Slots 25 to 29 are the five pull configuration groups, opened by their first pin field.
        __InitMsgs(value_groups,25,"value__rpull_config_a_r3_pull_cfg",false);
        __InitMsgs(value_groups,26,"value__rpull_config_b_r7_pull_cfg",false);
        __InitMsgs(value_groups,27,"value__rpull_config_c_c3_pull_cfg",false);
        __InitMsgs(value_groups,28,"value__rpull_config_d_c7_pull_cfg",false);
        __InitMsgs(value_groups,29,"value__rpull_config_e_c10_pull_cfg",false);
        __InitMsgs(value_groups,30,"value__gpi_int_level_a_gpi_8_int_level",false);
        __InitMsgs(value_groups,31,"value__gpi_int_level_b_gpi_16_int_level",false);
        __InitMsgs(value_groups,32,"value__gpi_int_level_c_gpi_19_int_level",false);
        __InitMsgs(value_groups,33,"value__gpi_event_en_a_gpi_8_event_en",false);
        __InitMsgs(value_groups,34,"value__gpi_event_en_b_gpi_16_event_en",false);
        __InitMsgs(value_groups,35,"value__gpi_event_en_c_gpi_19_event_en",false);
        __InitMsgs(value_groups,36,"value__gpi_interrupt_en_a_gpi_8_int_en",false);
        __InitMsgs(value_groups,37,"value__gpi_interrupt_en_b_gpi_16_int_en",false);
        __InitMsgs(value_groups,38,"value__gpi_interrupt_en_c_gpi_19_int_en",false);
        __InitMsgs(value_groups,39,"value__debounce_dis_a_gpi_8_deb_dis",false);
        __InitMsgs(value_groups,40,"value__debounce_dis_b_gpi_16_deb_dis",false);
        __InitMsgs(value_groups,41,"value__debounce_dis_c_gpi_19_deb_dis",false);
        __InitMsgs(value_groups,42,"value__gpo_data_out_a_gpo_8_data",false);
        __InitMsgs(value_groups,43,"value__gpo_data_out_b_gpo_16_data",false);
        __InitMsgs(value_groups,44,"value__gpo_data_out_c_gpo_19_data",false);
        __InitMsgs(value_groups,45,"value__gpo_out_mode_a_gpo_8_out_mode",false);
        __InitMsgs(value_groups,46,"value__gpo_out_mode_b_gpo_16_out_mode",false);
        __InitMsgs(value_groups,47,"value__gpo_out_mode_c_gpo_19_out_mode",false);
        __InitMsgs(value_groups,48,"value__gpio_direction_a_gpio_8_dir",false);
        __InitMsgs(value_groups,49,"value__gpio_direction_b_gpio_16_dir",false);
        __InitMsgs(value_groups,50,"value__gpio_direction_c_gpio_19_dir",false);
        __InitMsgs(value_groups,51,"value__unlock1_unlock1_state",false);
        __InitMsgs(value_groups,52,"value__unlock2_unlock2_state",false);
        __InitMsgs(value_groups,53,"value__ext_lock_event_ext_lock_state",false);
        __InitMsgs(value_groups,54,"value__unlock_timers_int_mask_timer",false);
        __InitMsgs(value_groups,55,"value__lock_cfg_lock_en",false);
        __InitMsgs(value_groups,56,"value__reset1_event_a_reset1_event_a_level",false);
        __InitMsgs(value_groups,57,"value__reset1_event_b_reset1_event_b_level",false);
        __InitMsgs(value_groups,58,"value__reset1_event_c_reset1_event_c_level",false);
        __InitMsgs(value_groups,59,"value__reset2_event_a_reset2_event_a_level",false);
        __InitMsgs(value_groups,60,"value__reset2_event_b_reset2_event_b_level",false);
        __InitMsgs(value_groups,61,"value__reset_cfg_reset2_pol",false);
        // PWM OFF and ON times each get their own slot, 62 and 63.
        __InitMsgs(value_groups,62,"value__pwm_offt",false);
        __InitMsgs(value_groups,63,"value__pwm_ont",false);
        __InitMsgs(value_groups,64,"value__pwm_cfg_pwm_in_and",false);
        __InitMsgs(value_groups,65,"value__clock_div_cfg_clk_inv",false);
        __InitMsgs(value_groups,66,"value__logic_1_cfg_ly1_inv",false);
        __InitMsgs(value_groups,67,"value__logic_2_cfg_ly1_cascade",false);
        __InitMsgs(value_groups,68,"value__logic_ff_cfg_ff2_set",false);
        __InitMsgs(value_groups,69,"value__logic_int_event_en_ly2_dbnc_dis",false);
        __InitMsgs(value_groups,70,"value__poll_time_cfg_key_poll_time",false);
        __InitMsgs(value_groups,71,"value__pin_config_a_r7_config",false);
        __InitMsgs(value_groups,72,"value__pin_config_b_c7_config",false);
        __InitMsgs(value_groups,73,"value__pin_config_c_c10_config",false);
        __InitMsgs(value_groups,74,"value__pin_config_d_pull_select",false);
        __InitMsgs(value_groups,75,"value__general_cfg_b_osc_en",false);
        // Highest slot, so the array length of 77 equals this index plus one.
        __InitMsgs(value_groups,76,"value__int_en_logic2_en",false);
        // Runs after all slots exist, so no entry in m_msgs_tx is null here. This gives every
        // transmit copy a known starting image, which is what the other fields of a slot carry
        // when a setter changes one of them.
        foreach (var x in m_msgs_tx)
        {
            x.SetDefaultData();
        }
    }

    /// <summary>
    /// Common end of each register setter: sends the slot now or records it for Flush. A slot
    /// changed several times while deferred is sent once with its latest data, because only a flag
    /// is kept.
    /// </summary>
    private void __TransferDataTx(int idx)
    {
        if (m_tx_auto_flush)
        {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        }
        else
        {
            // Setting an already-true flag again changes nothing, since the flag holds no count.
            m_tx_flush_needed[idx]=true;
        }
    }

    /// <summary>
    /// Reads one field by transferring the slot's receive message and then pulling the field out by
    /// name. Every call is a full transfer, even for fields that share a slot.
    /// </summary>
    private uint __GetValueUInt(int idx,string id)
    {
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        // Returned as uint. Callers narrow it to byte or ushort before any enum cast.
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }

    /// <summary>
    /// Edits one field of the slot's transmit copy, leaves the other fields as they were, then
    /// hands the slot to __TransferDataTx.
    /// </summary>
    private void __SetValueUInt(int idx,string id,uint value)
    {
        m_msgs_tx[idx].set_DataAsUInt(id,value);
        __TransferDataTx(idx);
    }

    /// <summary>
    /// Sends deferred slots in ascending index order, so slot order decides send order, not
    /// assignment order. For example, a GPIO direction set on slot 48 after output data on slot 42
    /// still goes out after the data. If a transfer throws, the loop stops with that slot and later
    /// slots still flagged, so a second Flush retries from there.
    /// </summary>
    public void Flush()
    {
        for (int i=0;i<m_tx_flush_needed.Length;i++)
        {
            if (m_tx_flush_needed[i])
            {
                m_dorlenex_master.TransferData(m_msgs_tx[i]);
                // Cleared only after the transfer returns, so a send that throws keeps its flag.
                m_tx_flush_needed[i]=false;
            }
        }
    }
    
    /// <summary>
    /// Switches between immediate and deferred writes; the getter just reports the current mode.
    /// </summary>
    public bool AutoFlush
    {
        get
        {
            return m_tx_auto_flush;
        }
        set
        {
            m_tx_auto_flush=value;
            // Switching auto flush on sends whatever is pending, so no deferred write is left
            // waiting. Switching it off sends nothing.
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
}

}
