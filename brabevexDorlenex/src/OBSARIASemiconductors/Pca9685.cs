/*
 * Gives typed property access to the registers behind one I2C address, as described by a register
 * map file that DorlenexMap loads and DorlenexMaster transfers over the board. The constructor
 * builds the map and the master, then __Init resolves 41 value groups into numbered slots, each
 * holding a transmit message seeded with defaults and a receive message. Every getter goes through
 * __GetValueUInt, which reads the slot from the device before extracting one field. Every setter
 * goes through __SetValueUInt, which edits the slot's transmit buffer and then either sends it at
 * once or marks it for Flush, depending on AutoFlush. All properties share the slot arrays and
 * pending flags, so the slot number in each property must match the index __Init gave that group's
 * id.
 */
namespace brabevex.Dorlenex.OBSARIASemiconductors
{
	using System;


    using brabevex.I2cApi.DotNet;



	/// <summary>
	/// Each instance owns its own map and master for a single address. The constructor sets every
	/// field below before any property can be used.
	/// </summary>
	public class Pca9685
	{
			/// <summary>
			/// Holds the register-file directory and the file bound to m_i2c_addr. Within this
			/// class it is used only to build m_dorlenex_master.
			/// </summary>
			private DorlenexMap m_dorlenex_map;

			/// <summary>
			/// Carries every bus transfer: reads in __GetValueUInt, immediate writes in
			/// __TransferDataTx and deferred writes in Flush. It also supplies the value groups
			/// that __Init looks up.
			/// </summary>
			private   DorlenexMaster m_dorlenex_master;

			/// <summary>
			/// Every message is built for this address, and it is the key used to fetch the value
			/// groups. It must be set before __Init runs.
			/// </summary>
			private   I2cAddress m_i2c_addr;
			
			/// <summary>
			/// Transmit buffers keep the last value set for every field of their group. They start
			/// from the DORLENEX defaults and are never refreshed by reads.
			/// </summary>
			private	  DorlenexMasterMessageTx[] m_msgs_tx;
			/// <summary>
			/// Receive messages per slot, typed as the common base so that a slot can hold either a
			/// separate receive message or, when __InitMsgs gets process_call, the transmit message
			/// itself.
			/// </summary>
			private	  DorlenexMasterMessage[] m_msgs_rx;
			
			/// <summary>
			/// When true, each setter transmits its slot at once. When false, writes only set
			/// m_tx_flush_needed until Flush runs or AutoFlush is turned back on.
			/// </summary>
			private	  Boolean m_tx_auto_flush;
			
			/// <summary>
			/// One flag per slot, with the same length as the message arrays. A slot written
			/// several times while auto flush is off is sent once by Flush, carrying the last value
			/// written to each of its fields.
			/// </summary>
			private	  Boolean[] m_tx_flush_needed;





			/// <summary>
			/// The DORLENEX directory must contain "pca9685.dorlenex". __Init throws if that file lacks any
			/// value group this class expects.
			/// </summary>
			public Pca9685 ( Board board, 
							I2cAddress i2c_addr,
							string dorlenex_directory							// This is the directory where the DORLENEX file is located.
							)
			{
				
				
				// The map must be fully configured before it is passed to DorlenexMaster below.
				m_dorlenex_map = new DorlenexMap();
						
				m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
				
				
				// Assign the I2C addresses to the DORLENEX/register map
				// This is particularly useful for register maps of devices (slaves) that are placed
				// on/behind a mux (which has an DORLENEX file itself assigned to a single master I2C address).
				m_dorlenex_map.SetDorlenexFile ( i2c_addr, "pca9685.dorlenex" );


				//--- Create the corresponding DorlenexMaster object ---
				m_dorlenex_master = new DorlenexMaster( board, m_dorlenex_map );
				
				


				// Stored before __Init, which passes it to GetValueGroups and to every message
				// constructor. Moving this below __Init would build all 41 messages for an unset
				// address.
				m_i2c_addr = i2c_addr;
				
				// Starts in immediate mode, so each property set reaches the bus without a call to
				// Flush.
				m_tx_auto_flush = true;
				
				// Runs last because it needs both m_dorlenex_master and m_i2c_addr. If an expected
				// group id is missing, the exception from __InitMsgs escapes the constructor and
				// no object is returned.
				__Init();
			}






			//generate-code-start
			public enum TypeLedxOffHLedFullOff : byte
			{

				/// <summary>
				/// Enum values are the raw field values that the (byte) cast in the matching setter
				/// writes, so 0x01 here goes out as field value 1.
				/// </summary>
				OFFRegisterDefinesDelayUntilLEDOFF = 0x01,
				ONDefinesLEDOnOFFDefinesLEDOffTime = 0x00,
				
			}




			public enum TypeLedxOnHLedFullOn : byte
			{

				ONRegisterDefinesDelayUntilLEDOn = 0x01,
				ONDefinesLEDOnOFFDefinesLEDOffTime = 0x00,
				
			}




			public enum TypeMode1AllCall : byte
			{

				ResponseToLEDAllCall = 0x01,
				NoResponseToLEDAllCall = 0x00,
				
			}




			public enum TypeMode1AutoIncrement : byte
			{

				AutoIncrementEnable = 0x01,
				AutoIncrementDisable = 0x00,
				
			}




			public enum TypeMode1ExtClock : byte
			{

				UseEXTClockPin = 0x01,
				UseInternalClock = 0x00,
				
			}




			public enum TypeMode1Restart : byte
			{

				RestartEnable = 0x01,
				Low = 0x00,
				
			}




			public enum TypeMode1Sleep : byte
			{

				LowPowerMode = 0x01,
				NormalMode = 0x00,
				
			}




			public enum TypeMode1Sub1 : byte
			{

				ResponseToSubaddress1 = 0x01,
				NoResponseToSubaddress1 = 0x00,
				
			}




			public enum TypeMode1Sub2 : byte
			{

				ResponseToSubaddress2 = 0x01,
				NoResponseToSubaddress2 = 0x00,
				
			}




			public enum TypeMode1Sub3 : byte
			{

				ResponseToSubaddress3 = 0x01,
				NoResponseToSubaddress3 = 0x00,
				
			}




			public enum TypeMode2OutputChanged : byte
			{

				OutputChangedOnACK = 0x01,
				OutputChangedOnSTOP = 0x00,
				
			}




			public enum TypeMode2OutputDrive : byte
			{

				LEDOutputConfiguredTotemPole = 0x01,
				LEDOutputConfiguredOpenDrain = 0x00,
				
			}




			public enum TypeMode2OutputInverted : byte
			{

				OutputInverted = 0x01,
				OutputNotInverted = 0x00,
				
			}




			public enum TypeMode2OutputNotEnable : byte
			{

				/// <summary>
				/// This field takes three values, so it spans at least two bits, unlike the one-bit
				/// fields above. A getter casts whatever raw value comes back, so it can return a
				/// number outside these named members.
				/// </summary>
				LEDHighImpedance = 0x02,
				LED1AtOutputDrive1LED0AtOutputDrive0 = 0x01,
				LED0 = 0x00,
				
			}





			/// <summary>
			/// Writing any MODE1 field sends all of slot 0. The other MODE1 fields go out as last
			/// set through this object, or as their DORLENEX defaults, not as read from the device. The
			/// same holds for every slot shared by several properties.
			/// </summary>
			public TypeMode1Restart Mode1RESTART
			{
				// Each read transfers the whole slot 0 receive message and then picks out one
				// field. Reading four MODE1 properties in a row therefore costs four transfers.
				get { return (TypeMode1Restart)__GetValueUInt( 0,"value__mode_1_restart"); }
				set { __SetValueUInt( 0,"value__mode_1_restart",(byte)value); }
			}




			public TypeMode1ExtClock Mode1EXTCLK
			{
				get { return (TypeMode1ExtClock)__GetValueUInt( 0,"value__mode_1_extclk"); }
				set { __SetValueUInt( 0,"value__mode_1_extclk",(byte)value); }
			}




			public TypeMode1AutoIncrement Mode1AI
			{
				get { return (TypeMode1AutoIncrement)__GetValueUInt( 0,"value__mode_1_ai"); }
				set { __SetValueUInt( 0,"value__mode_1_ai",(byte)value); }
			}




			public TypeMode1Sleep Mode1SLEEP
			{
				get { return (TypeMode1Sleep)__GetValueUInt( 0,"value__mode_1_sleep"); }
				set { __SetValueUInt( 0,"value__mode_1_sleep",(byte)value); }
			}




			public TypeMode1Sub1 Mode1SUB1
			{
				get { return (TypeMode1Sub1)__GetValueUInt( 0,"value__mode_1_sub1"); }
				set { __SetValueUInt( 0,"value__mode_1_sub1",(byte)value); }
			}




			public TypeMode1Sub2 Mode1SUB2
			{
				get { return (TypeMode1Sub2)__GetValueUInt( 0,"value__mode_1_sub2"); }
				set { __SetValueUInt( 0,"value__mode_1_sub2",(byte)value); }
			}




			public TypeMode1Sub1 Mode1SUB3
			{
				get { return (TypeMode1Sub1)__GetValueUInt( 0,"value__mode_1_sub3"); }
				set { __SetValueUInt( 0,"value__mode_1_sub3",(byte)value); }
			}




			public TypeMode1AllCall Mode1ALLCALL
			{
				get { return (TypeMode1AllCall)__GetValueUInt( 0,"value__mode_1_allcall"); }
				set { __SetValueUInt( 0,"value__mode_1_allcall",(byte)value); }
			}




			public TypeMode2OutputInverted Mode2INVRT
			{
				get { return (TypeMode2OutputInverted)__GetValueUInt( 1,"value__mode_2_invrt"); }
				set { __SetValueUInt( 1,"value__mode_2_invrt",(byte)value); }
			}




			public TypeMode2OutputChanged Mode2OCH
			{
				get { return (TypeMode2OutputChanged)__GetValueUInt( 1,"value__mode_2_och"); }
				set { __SetValueUInt( 1,"value__mode_2_och",(byte)value); }
			}




			public TypeMode2OutputDrive Mode2OUTDRV
			{
				get { return (TypeMode2OutputDrive)__GetValueUInt( 1,"value__mode_2_outdrv"); }
				set { __SetValueUInt( 1,"value__mode_2_outdrv",(byte)value); }
			}




			public TypeMode2OutputNotEnable Mode2OUTNE
			{
				get { return (TypeMode2OutputNotEnable)__GetValueUInt( 1,"value__mode_2_outne"); }
				set { __SetValueUInt( 1,"value__mode_2_outne",(byte)value); }
			}




			/// <summary>
			/// Each subaddress byte has a slot of its own (2, 3 and 4), so setting one sends only
			/// that one group.
			/// </summary>
			public byte SUBADR1
			{
				get { return (byte)__GetValueUInt( 2,"value__subadr1"); }
				set { __SetValueUInt( 2,"value__subadr1",value); }
			}




			public byte SUBADR2
			{
				get { return (byte)__GetValueUInt( 3,"value__subadr2"); }
				set { __SetValueUInt( 3,"value__subadr2",value); }
			}




			public byte SUBADR3
			{
				get { return (byte)__GetValueUInt( 4,"value__subadr3"); }
				set { __SetValueUInt( 4,"value__subadr3",value); }
			}




			/// <summary>
			/// LED channel n uses slot 5 + 2n for its ON group and 6 + 2n for its OFF group. For
			/// LED7 that gives 5 + 14 = 19 and 20, matching the properties below.
			/// </summary>
			public UInt16 LED0ON
			{
				get { return (UInt16)__GetValueUInt( 5,"value__led0_on"); }
				set { __SetValueUInt( 5,"value__led0_on", value); }
			}




			/// <summary>
			/// The ON count and this full-on flag are separate fields of the same receive message,
			/// so reading both costs two transfers of slot 5.
			/// </summary>
			public TypeLedxOnHLedFullOn LED0ONHLED0FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 5,"value__led0_on_h_led0_full_on"); }
				set { __SetValueUInt( 5,"value__led0_on_h_led0_full_on",(byte)value); }
			}




			public UInt16 LED0OFF
			{
				get { return (UInt16)__GetValueUInt( 6,"value__led0_off"); }
				set { __SetValueUInt( 6,"value__led0_off", value); }
			}




			public TypeLedxOffHLedFullOff LED0OFFHLED0FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 6,"value__led0_off_h_led0_full_off"); }
				set { __SetValueUInt( 6,"value__led0_off_h_led0_full_off",(byte)value); }
			}




			public UInt16 LED1ON
			{
				get { return (UInt16)__GetValueUInt( 7,"value__led1_on"); }
				set { __SetValueUInt( 7,"value__led1_on", value); }
			}




			public TypeLedxOnHLedFullOn LED1ONHLED1FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 7,"value__led1_on_h_led1_full_on"); }
				set { __SetValueUInt( 7,"value__led1_on_h_led1_full_on",(byte)value); }
			}




			public UInt16 LED1OFF
			{
				get { return (UInt16)__GetValueUInt( 8,"value__led1_off"); }
				set { __SetValueUInt( 8,"value__led1_off", value); }
			}




			public TypeLedxOffHLedFullOff LED1OFFHLED1FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 8,"value__led1_off_h_led1_full_off"); }
				set { __SetValueUInt( 8,"value__led1_off_h_led1_full_off",(byte)value); }
			}




			public UInt16 LED2ON
			{
				get { return (UInt16)__GetValueUInt( 9,"value__led2_on"); }
				set { __SetValueUInt( 9,"value__led2_on", value); }
			}




			public TypeLedxOnHLedFullOn LED2ONHLED2FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 9,"value__led2_on_h_led2_full_on"); }
				set { __SetValueUInt( 9,"value__led2_on_h_led2_full_on",(byte)value); }
			}




			public UInt16 LED2OFF
			{
				get { return (UInt16)__GetValueUInt( 10,"value__led2_off"); }
				set { __SetValueUInt( 10,"value__led2_off", value); }
			}




			public TypeLedxOffHLedFullOff LED2OFFHLED2FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 10,"value__led2_off_h_led2_full_off"); }
				set { __SetValueUInt( 10,"value__led2_off_h_led2_full_off",(byte)value); }
			}




			public UInt16 LED3ON
			{
				get { return (UInt16)__GetValueUInt( 11,"value__led3_on"); }
				set { __SetValueUInt( 11,"value__led3_on", value); }
			}




			public TypeLedxOnHLedFullOn LED3ONHLED3FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 11,"value__led3_on_h_led3_full_on"); }
				set { __SetValueUInt( 11,"value__led3_on_h_led3_full_on",(byte)value); }
			}




			public UInt16 LED3OFF
			{
				get { return (UInt16)__GetValueUInt( 12,"value__led3_off"); }
				set { __SetValueUInt( 12,"value__led3_off", value); }
			}




			public TypeLedxOffHLedFullOff LED3OFFHLED3FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 12,"value__led3_off_h_led3_full_off"); }
				set { __SetValueUInt( 12,"value__led3_off_h_led3_full_off",(byte)value); }
			}




			public UInt16 LED4ON
			{
				get { return (UInt16)__GetValueUInt( 13,"value__led4_on"); }
				set { __SetValueUInt( 13,"value__led4_on", value); }
			}




			public TypeLedxOnHLedFullOn LED4ONHLED4FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 13,"value__led4_on_h_led4_full_on"); }
				set { __SetValueUInt( 13,"value__led4_on_h_led4_full_on",(byte)value); }
			}




			public UInt16 LED4OFF
			{
				get { return (UInt16)__GetValueUInt( 14,"value__led4_off"); }
				set { __SetValueUInt( 14,"value__led4_off", value); }
			}




			public TypeLedxOffHLedFullOff LED4OFFHLED4FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 14,"value__led4_off_h_led4_full_off"); }
				set { __SetValueUInt( 14,"value__led4_off_h_led4_full_off",(byte)value); }
			}




			public UInt16 LED5ON
			{
				get { return (UInt16)__GetValueUInt( 15,"value__led5_on"); }
				set { __SetValueUInt( 15,"value__led5_on", value); }
			}




			public TypeLedxOnHLedFullOn LED5ONHLED5FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 15,"value__led5_on_h_led5_full_on"); }
				set { __SetValueUInt( 15,"value__led5_on_h_led5_full_on",(byte)value); }
			}




			public UInt16 LED5OFF
			{
				get { return (UInt16)__GetValueUInt( 16,"value__led5_off"); }
				set { __SetValueUInt( 16,"value__led5_off", value); }
			}




			public TypeLedxOffHLedFullOff LED5OFFHLED5FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 16,"value__led5_off_h_led5_full_off"); }
				set { __SetValueUInt( 16,"value__led5_off_h_led5_full_off",(byte)value); }
			}




			public UInt16 LED6ON
			{
				get { return (UInt16)__GetValueUInt( 17,"value__led6_on"); }
				set { __SetValueUInt( 17,"value__led6_on", value); }
			}




			public TypeLedxOnHLedFullOn LED6ONHLED6FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 17,"value__led6_on_h_led6_full_on"); }
				set { __SetValueUInt( 17,"value__led6_on_h_led6_full_on",(byte)value); }
			}




			public UInt16 LED6OFF
			{
				get { return (UInt16)__GetValueUInt( 18,"value__led6_off"); }
				set { __SetValueUInt( 18,"value__led6_off", value); }
			}




			public TypeLedxOffHLedFullOff LED6OFFHLED6FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 18,"value__led6_off_h_led6_full_off"); }
				set { __SetValueUInt( 18,"value__led6_off_h_led6_full_off",(byte)value); }
			}




			public UInt16 LED7ON
			{
				get { return (UInt16)__GetValueUInt( 19,"value__led7_on"); }
				set { __SetValueUInt( 19,"value__led7_on", value); }
			}




			public TypeLedxOnHLedFullOn LED7ONHLED7FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 19,"value__led7_on_h_led7_full_on"); }
				set { __SetValueUInt( 19,"value__led7_on_h_led7_full_on",(byte)value); }
			}




			public UInt16 LED7OFF
			{
				get { return (UInt16)__GetValueUInt( 20,"value__led7_off"); }
				set { __SetValueUInt( 20,"value__led7_off", value); }
			}




			public TypeLedxOffHLedFullOff LED7OFFHLED7FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 20,"value__led7_off_h_led7_full_off"); }
				set { __SetValueUInt( 20,"value__led7_off_h_led7_full_off",(byte)value); }
			}




			public UInt16 LED8ON
			{
				get { return (UInt16)__GetValueUInt( 21,"value__led8_on"); }
				set { __SetValueUInt( 21,"value__led8_on", value); }
			}




			public TypeLedxOnHLedFullOn LED8ONHLED8FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 21,"value__led8_on_h_led8_full_on"); }
				set { __SetValueUInt( 21,"value__led8_on_h_led8_full_on",(byte)value); }
			}




			public UInt16 LED8OFF
			{
				get { return (UInt16)__GetValueUInt( 22,"value__led8_off"); }
				set { __SetValueUInt( 22,"value__led8_off", value); }
			}




			public TypeLedxOffHLedFullOff LED8OFFHLED8FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 22,"value__led8_off_h_led8_full_off"); }
				set { __SetValueUInt( 22,"value__led8_off_h_led8_full_off",(byte)value); }
			}




			public UInt16 LED9ON
			{
				get { return (UInt16)__GetValueUInt( 23,"value__led9_on"); }
				set { __SetValueUInt( 23,"value__led9_on", value); }
			}




			public TypeLedxOnHLedFullOn LED9ONHLED9FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 23,"value__led9_on_h_led9_full_on"); }
				set { __SetValueUInt( 23,"value__led9_on_h_led9_full_on",(byte)value); }
			}




			public UInt16 LED9OFF
			{
				get { return (UInt16)__GetValueUInt( 24,"value__led9_off"); }
				set { __SetValueUInt( 24,"value__led9_off", value); }
			}




			public TypeLedxOffHLedFullOff LED9OFFHLED9FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 24,"value__led9_off_h_led9_full_off"); }
				set { __SetValueUInt( 24,"value__led9_off_h_led9_full_off",(byte)value); }
			}




			public UInt16 LED10ON
			{
				get { return (UInt16)__GetValueUInt( 25,"value__led10_on"); }
				set { __SetValueUInt( 25,"value__led10_on", value); }
			}




			public TypeLedxOnHLedFullOn LED10ONHLED10FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 25,"value__led10_on_h_led10_full_on"); }
				set { __SetValueUInt( 25,"value__led10_on_h_led10_full_on",(byte)value); }
			}




			public UInt16 LED10OFF
			{
				get { return (UInt16)__GetValueUInt( 26,"value__led10_off"); }
				set { __SetValueUInt( 26,"value__led10_off", value); }
			}




			public TypeLedxOffHLedFullOff LED10OFFHLED10FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 26,"value__led10_off_h_led10_full_off"); }
				set { __SetValueUInt( 26,"value__led10_off_h_led10_full_off",(byte)value); }
			}




			public UInt16 LED11ON
			{
				get { return (UInt16)__GetValueUInt( 27,"value__led11_on"); }
				set { __SetValueUInt( 27,"value__led11_on", value); }
			}




			public TypeLedxOnHLedFullOn LED11ONHLED11FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 27,"value__led11_on_h_led11_full_on"); }
				set { __SetValueUInt( 27,"value__led11_on_h_led11_full_on",(byte)value); }
			}




			public UInt16 LED11OFF
			{
				get { return (UInt16)__GetValueUInt( 28,"value__led11_off"); }
				set { __SetValueUInt( 28,"value__led11_off", value); }
			}




			public TypeLedxOffHLedFullOff LED11OFFHLED11FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 28,"value__led11_off_h_led11_full_off"); }
				set { __SetValueUInt( 28,"value__led11_off_h_led11_full_off",(byte)value); }
			}




			public UInt16 LED12ON
			{
				get { return (UInt16)__GetValueUInt( 29,"value__led12_on"); }
				set { __SetValueUInt( 29,"value__led12_on", value); }
			}




			public TypeLedxOnHLedFullOn LED12ONHLED12FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 29,"value__led12_on_h_led12_full_on"); }
				set { __SetValueUInt( 29,"value__led12_on_h_led12_full_on",(byte)value); }
			}




			public UInt16 LED12OFF
			{
				get { return (UInt16)__GetValueUInt( 30,"value__led12_off"); }
				set { __SetValueUInt( 30,"value__led12_off", value); }
			}




			public TypeLedxOffHLedFullOff LED12OFFHLED12FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 30,"value__led12_off_h_led12_full_off"); }
				set { __SetValueUInt( 30,"value__led12_off_h_led12_full_off",(byte)value); }
			}




			public UInt16 LED13ON
			{
				get { return (UInt16)__GetValueUInt( 31,"value__led13_on"); }
				set { __SetValueUInt( 31,"value__led13_on", value); }
			}




			public TypeLedxOnHLedFullOn LED13ONHLED13FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 31,"value__led13_on_h_led13_full_on"); }
				set { __SetValueUInt( 31,"value__led13_on_h_led13_full_on",(byte)value); }
			}




			public UInt16 LED13OFF
			{
				get { return (UInt16)__GetValueUInt( 32,"value__led13_off"); }
				set { __SetValueUInt( 32,"value__led13_off", value); }
			}




			public TypeLedxOffHLedFullOff LED13OFFHLED13FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 32,"value__led13_off_h_led13_full_off"); }
				set { __SetValueUInt( 32,"value__led13_off_h_led13_full_off",(byte)value); }
			}




			public UInt16 LED14ON
			{
				get { return (UInt16)__GetValueUInt( 33,"value__led14_on"); }
				set { __SetValueUInt( 33,"value__led14_on", value); }
			}




			public TypeLedxOnHLedFullOn LED14ONHLED14FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 33,"value__led14_on_h_led14_full_on"); }
				set { __SetValueUInt( 33,"value__led14_on_h_led14_full_on",(byte)value); }
			}




			public UInt16 LED14OFF
			{
				get { return (UInt16)__GetValueUInt( 34,"value__led14_off"); }
				set { __SetValueUInt( 34,"value__led14_off", value); }
			}




			public TypeLedxOffHLedFullOff LED14OFFHLED14FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 34,"value__led14_off_h_led14_full_off"); }
				set { __SetValueUInt( 34,"value__led14_off_h_led14_full_off",(byte)value); }
			}




			public UInt16 LED15ON
			{
				get { return (UInt16)__GetValueUInt( 35,"value__led15_on"); }
				set { __SetValueUInt( 35,"value__led15_on", value); }
			}




			public TypeLedxOnHLedFullOn LED15ONHLED15FULLON
			{
				get { return (TypeLedxOnHLedFullOn)__GetValueUInt( 35,"value__led15_on_h_led15_full_on"); }
				set { __SetValueUInt( 35,"value__led15_on_h_led15_full_on",(byte)value); }
			}




			public UInt16 LED15OFF
			{
				get { return (UInt16)__GetValueUInt( 36,"value__led15_off"); }
				set { __SetValueUInt( 36,"value__led15_off", value); }
			}




			public TypeLedxOffHLedFullOff LED15OFFHLED15FULLOFF
			{
				get { return (TypeLedxOffHLedFullOff)__GetValueUInt( 36,"value__led15_off_h_led15_full_off"); }
				set { __SetValueUInt( 36,"value__led15_off_h_led15_full_off",(byte)value); }
			}




			/// <summary>
			/// The all-LED groups in slots 37 and 38 have setters only, so they cannot be read back
			/// through this class. Their transmit buffers are the only record of what was last
			/// written.
			/// </summary>
			public UInt16 ALLLEDON
			{
				
				set { __SetValueUInt( 37,"value__all_led_on", value); }
			}




			public TypeLedxOnHLedFullOn ALLLEDONHALLLEDFULLON
			{
				
				set { __SetValueUInt( 37,"value__all_led_on_h_all_led_full_on",(byte)value); }
			}




			public UInt16 ALLLEDOFF
			{
				
				set { __SetValueUInt( 38,"value__all_led_off", value); }
			}




			public TypeLedxOffHLedFullOff ALLLEDOFFHALLLEDFULLOFF
			{
				
				set { __SetValueUInt( 38,"value__all_led_off_h_all_led_full_off",(byte)value); }
			}




			/// <summary>
			/// Slot 39 holds the prescale group. As with every setter here, while AutoFlush is off
			/// the new value waits in the buffer until Flush.
			/// </summary>
			public byte PRESCALE
			{
				get { return (byte)__GetValueUInt( 39,"value__pre_scale"); }
				set { __SetValueUInt( 39,"value__pre_scale",value); }
			}




			/// <summary>
			/// Slot 40 is the highest index, which is why the arrays in __Init have length 41.
			/// </summary>
			public byte ALLCALLADR
			{
				get { return (byte)__GetValueUInt( 40,"value__allcalladr"); }
				set { __SetValueUInt( 40,"value__allcalladr",value); }
			}
			//generate-code-end





			private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,int idx,string id,bool process_call)
			{
				int									vg_idx;
				
				
				// The group is resolved by the id of one of its fields. The other properties of
				// the same slot later read and write their own field ids within the same message.
				vg_idx = value_groups.FindIndexById(id);
				// The id is missing from the loaded DORLENEX file, so construction fails rather than
				// leaving a null slot.
				if (vg_idx == -1)
				{ 
					throw new System.Exception("This class has been created using an other version of the DORLENEX file."); 
				}
				
				// The transmit message is bound to this address and the resolved group. Its data
				// gets defaults only after every slot exists, at the end of __Init.
				m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr,value_groups[vg_idx]);
				
				// With process_call, both arrays reference one message object for the slot. Every
				// call in __Init passes false, so each slot gets separate receive and transmit
				// messages.
				if(process_call)
				{
					m_msgs_rx[idx] = m_msgs_tx[idx];
				}
				else
				{
					m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr,value_groups[vg_idx]);
				}
			}


			/// <summary>
			/// Builds the slots in index order and then seeds every transmit buffer. A missing id
			/// stops it partway, and the constructor then throws, so a half-built object is never
			/// returned.
			/// </summary>
			private void __Init()
			{
				//generate-code-start
				DorlenexMaster.ValueGroups				value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
				
				// The three arrays must share this length, because Flush walks the flags and
				// indexes m_msgs_tx with the same counter. Adding a slot means raising all three
				// lengths and adding an __InitMsgs call.
				m_msgs_tx = new DorlenexMasterMessageTx[41];
				m_msgs_rx = new DorlenexMasterMessage[41];
				
				m_tx_flush_needed = new bool[41];

				__InitMsgs(value_groups,0,"value__mode_1_restart",false);
				__InitMsgs(value_groups,1,"value__mode_2_invrt",false);
				__InitMsgs(value_groups,2,"value__subadr1",false);
				__InitMsgs(value_groups,3,"value__subadr2",false);
				__InitMsgs(value_groups,4,"value__subadr3",false);
				__InitMsgs(value_groups,5,"value__led0_on",false);
				__InitMsgs(value_groups,6,"value__led0_off",false);
				__InitMsgs(value_groups,7,"value__led1_on",false);
				__InitMsgs(value_groups,8,"value__led1_off",false);
				__InitMsgs(value_groups,9,"value__led2_on",false);
				__InitMsgs(value_groups,10,"value__led2_off",false);
				__InitMsgs(value_groups,11,"value__led3_on",false);
				__InitMsgs(value_groups,12,"value__led3_off",false);
				__InitMsgs(value_groups,13,"value__led4_on",false);
				__InitMsgs(value_groups,14,"value__led4_off",false);
				__InitMsgs(value_groups,15,"value__led5_on",false);
				__InitMsgs(value_groups,16,"value__led5_off",false);
				__InitMsgs(value_groups,17,"value__led6_on",false);
				__InitMsgs(value_groups,18,"value__led6_off",false);
				__InitMsgs(value_groups,19,"value__led7_on",false);
				__InitMsgs(value_groups,20,"value__led7_off",false);
				__InitMsgs(value_groups,21,"value__led8_on",false);
				__InitMsgs(value_groups,22,"value__led8_off",false);
				__InitMsgs(value_groups,23,"value__led9_on",false);
				__InitMsgs(value_groups,24,"value__led9_off",false);
				__InitMsgs(value_groups,25,"value__led10_on",false);
				__InitMsgs(value_groups,26,"value__led10_off",false);
				__InitMsgs(value_groups,27,"value__led11_on",false);
				__InitMsgs(value_groups,28,"value__led11_off",false);
				__InitMsgs(value_groups,29,"value__led12_on",false);
				__InitMsgs(value_groups,30,"value__led12_off",false);
				__InitMsgs(value_groups,31,"value__led13_on",false);
				__InitMsgs(value_groups,32,"value__led13_off",false);
				__InitMsgs(value_groups,33,"value__led14_on",false);
				__InitMsgs(value_groups,34,"value__led14_off",false);
				__InitMsgs(value_groups,35,"value__led15_on",false);
				__InitMsgs(value_groups,36,"value__led15_off",false);
				__InitMsgs(value_groups,37,"value__all_led_on",false);
				__InitMsgs(value_groups,38,"value__all_led_off",false);
				__InitMsgs(value_groups,39,"value__pre_scale",false);
				__InitMsgs(value_groups,40,"value__allcalladr",false);



				// Every entry is non-null here, because each __InitMsgs call above either assigns
				// its slot or throws.
				foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
				{
					msg.SetDefaultData();
				}
				//generate-code-end
			}




			/// <summary>
			/// Called only by __SetValueUInt after the buffer is edited. It chooses between an
			/// immediate transfer and marking the slot as pending.
			/// </summary>
			private void __TransferDataTx(int idx)
			{
				if (m_tx_auto_flush == true)
				{
					m_dorlenex_master.TransferData(m_msgs_tx[idx]);
				}
				else
				{
					// Setting the flag again for a slot that is already pending changes nothing,
					// so repeated writes collapse into one later transfer.
					m_tx_flush_needed[idx] = true;
				}
			}


           
            
            
            
            /// <summary>
            /// Every call transfers the slot's receive message before extracting the field named by
            /// id, so each getter costs one bus transaction. Reads happen even while AutoFlush is
            /// off, so a value that was set but not yet flushed reads back as the device's previous
            /// value.
            /// </summary>
            private uint __GetValueUInt(   
                            int                 idx,
							string 				id)
			{
				m_dorlenex_master.TransferData(m_msgs_rx[idx]);
				
				return m_msgs_rx[idx].get_DataAsUInt(id);
			}



            /// <summary>
            /// Changes only the one field named by id in the slot's transmit buffer, and the other
            /// fields keep their buffered values. Example: with AutoFlush on, setting LED3OFF
            /// writes value__led3_off in slot 12 and sends slot 12 at once. With AutoFlush off,
            /// slot 12 is only flagged.
            /// </summary>
            private void __SetValueUInt(   
                            int                 idx,
							string 				id,
                            uint 				value)
			{
				m_msgs_tx[idx].set_DataAsUInt(id, value);
			   
			    __TransferDataTx(idx);
			}
			
			
			/// <summary>
			/// Sends pending slots in ascending index order, so MODE1 and MODE2 groups go out
			/// before LED, prescale or address groups queued at the same time. Nothing is sent for
			/// slots that were not written since the last flush.
			/// </summary>
			public void Flush()
			{
				for (int i=0; i < m_tx_flush_needed.Length; i++)
				{
					if (m_tx_flush_needed[i] == true)
					{
						m_dorlenex_master.TransferData(m_msgs_tx[i]);
						// The flag is cleared only after the transfer returns. If TransferData
						// throws, this slot and any later pending slots stay flagged for the next
						// Flush.
						m_tx_flush_needed[i] = false;
					}
				}
			}
			
			
			
			public bool AutoFlush
			{
				get { return m_tx_auto_flush;}
				
				set
				{ 
					// The field changes before flushing. Turning auto flush off sends nothing, and
					// anything already pending stays pending until Flush runs or AutoFlush is set
					// back to true.
					m_tx_auto_flush = value;
					
					if (m_tx_auto_flush == true)
					{
						this.Flush(); // The user probably expects that things are transmitted immediately.
					}
				}
			}
		    
	}
}
