/*
 * Runs the API's master, tracer, SMBus, ARP, ADC and negative tester jobs on the simulated adapter
 * and checks what comes back from the bus. Each test opens the first listed board through
 * OpenBoard and disposes of it when its using block ends. The helpers set the slave's offset with
 * the first byte of a write, then read back with an offset write and a read joined in one
 * MasterMessageList. Tests that change board state (licence, ARP address) restore it in a finally
 * block, so later tests still find the memory slave at 0x50.
 */
using System.Collections.Generic;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;
using Xunit;

/// The API's jobs on the simulated adapter (one board, memory slave at 0x50). One class, so the
/// tests run one after the other on the one board.
public class AdapterJobsTests
{
	/// <summary>
	/// The memory slave that the read and write tests use; the ARP test moves it to another address
	/// and puts it back here.
	/// </summary>
	static readonly I2cAddress Slave = new I2cAddress( 0x50, false );

	static Board OpenBoard()
	{
		Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" );
		board.Open( board.ListOfBoards[0] );
		return board;
	}

	static ArrayListByte Bytes( params byte[] b )
	{
		ArrayListByte list = new ArrayListByte();
		list.ByteArray = b;
		return list;
	}

	/// <summary>
	/// The first byte sent is the slave's offset and the rest is stored from there. For example,
	/// offset 0x10 with 11 22 33 sends 10 11 22 33, then reads back 3 bytes from 0x10.
	/// </summary>
	static byte[] WriteAndReadBack( Board board, I2cAddress addr, byte offset, params byte[] data )
	{
		List<byte> tx = new List<byte> { offset };
		tx.AddRange( data );
		board.Master.TransferData( new MasterMessageTx( addr, Bytes( tx.ToArray() ) ) );
		return ReadAt( board, addr, offset, (uint)data.Length );
	}

	/// Sets the slave's offset and reads count bytes from there, joined by a repeated START
	static byte[] ReadAt( Board board, I2cAddress addr, byte offset, uint count )
	{
		MasterMessageList ml = new MasterMessageList();
		ml.Add( new MasterMessageTx( addr, Bytes( offset ) ) );
		MasterMessageRx rx = new MasterMessageRx( addr, count );
		ml.Add( rx );
		board.Master.TransferData( ml );
		return rx.Data.ByteArray;
	}

	[Fact]
	public void FoundBoardOpensAndReportsNoLicenceUntilATestSetsOne()
	{
		using (Board board = OpenBoard()) {
			HardwareInfo info = board.HardwareInfoOfOpenBoard;
			Assert.Equal( BoardType.DUMMY, info.BoardType );
			Assert.False( info.Master || info.Tracer || info.Adc || info.NegativeTester || info.SoftwareLicenses.Labview );
			Assert.True( ServiceContracts.IsNotAvailable( info.ServiceContract.Master ) );
			// A second Board may not open a board that the first one still holds open.
			using (Board second = new Board( "127.0.0.1", 3000, "" )) {
				Assert.Throws<ExceptionDeviceOpen>( () => second.Open( info ) );
			}
		}
		// The licence is set only after the first board is disposed of, so the reopened board
		// reports it; the finally block clears it again for the other tests.
		SimulatedAdapter.Boards[0].SetLicense( "labview", true );
		try {
			using (Board board = OpenBoard()) {
				Assert.True( board.HardwareInfoOfOpenBoard.software_licenses.labview );
			}
		} finally {
			SimulatedAdapter.Boards[0].SetLicense( "labview", false );
		}
	}

	[Fact]
	public void MasterWriteThenReadReturnsTheBytes()
	{
		using (Board board = OpenBoard()) {
			Assert.Equal( new byte[] { 0x11, 0x22, 0x33 }, WriteAndReadBack( board, Slave, 0x10, 0x11, 0x22, 0x33 ) );
		}
	}

	[Fact]
	public void MasterReadAtEmptyAddressRaisesAddressNack()
	{
		using (Board board = OpenBoard()) {
			Assert.Throws<ExceptionMasterAddress>( () => board.Master.TransferData( new MasterMessageRx( new I2cAddress( 0x23, false ), 1 ) ) );
			Assert.Equal( Board.I2cBusStates.I2C_BUS_STATE_NORMAL, board.I2cBusState );
		}
	}

	[Fact]
	public void TracerListsTheMastersMessagesInOrder()
	{
		using (Board board = OpenBoard()) {
			TracerMessageList msgs = new TracerMessageList();
			board.Tracer.TracerMsgList = msgs;
			board.Tracer.Enabled = true;
			board.Master.TransferData( new MasterMessageTx( Slave, Bytes( 0x00, 0xAB ) ) );
			board.Tracer.Enabled = false;
			// Five messages: START, the address byte 0xA0 (0x50 shifted left with the write bit
			// clear), the offset 0x00, the data 0xAB, and STOP. The data array is aligned with
			// them by index, so its entries at 0 and 4 are never checked.
			Assert.Equal( 5, board.Tracer.ReceiveMessages() );

			TracerMessageType[] types = { TracerMessageType.MSG_FRAME_START, TracerMessageType.MSG_FRAME_DATA,
				TracerMessageType.MSG_FRAME_DATA, TracerMessageType.MSG_FRAME_DATA, TracerMessageType.MSG_FRAME_STOP };
			byte[] data = { 0, 0xA0, 0x00, 0xAB, 0 };
			for (int i = 0; i < types.Length; ++i) {
				Assert.Equal( types[i], msgs[i].type );
				if (types[i] == TracerMessageType.MSG_FRAME_DATA) {
					Assert.Equal( data[i], msgs[i].data.data );
					Assert.Equal( TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK, msgs[i].data.confirmation );
				}
				if (i > 0) {
					Assert.True( msgs[i].timestamp > msgs[i - 1].timestamp );
				}
			}
		}
	}

	[Fact]
	public void SmbusReadWordWithPecReturnsTheWordWritten()
	{
		using (Board board = OpenBoard()) {
			SmbMaster smb = new SmbMaster( board );
			smb.TransferData( new SmbMasterMessageWriteWord( Slave, 0x20, 0xBEEF, true ) );
			SmbMasterMessageReadWord read = new SmbMasterMessageReadWord( Slave, 0x20, true );
			// The cast selects the TransferData overload for SMBus messages.
			smb.TransferData( (SmbMasterMessage)read );
			Assert.Equal( 0xBEEF, read.Data );
		}
	}

	[Fact]
	public void ArpAssignsAnAddressTheDeviceThenAnswersAt()
	{
		using (Board board = OpenBoard()) {
			SmbArpMaster arp = new SmbArpMaster( board );
			I2cAddress assigned = new I2cAddress( 0x30, false );
			arp.ResetDevice();
			arp.PrepareToArp();
			SmbArpMaster.Udid udid = arp.GetUdid();
			try {
				arp.AssignAddress( udid, assigned );
				// Once the device has an address, the general UDID query finds no device.
				Assert.Null( arp.GetUdid() );
				Assert.Equal( new byte[] { 0x5A }, WriteAndReadBack( board, assigned, 0x01, 0x5A ) );
				// The old address 0x50 no longer answers.
				Assert.Throws<ExceptionMasterAddress>( () => board.Master.TransferData( new MasterMessageRx( Slave, 1 ) ) );
				// the directed commands reach the device at the address it was given
				SmbArpMaster.Udid directed = new SmbArpMaster.Udid();
				arp.GetUdid( assigned, directed );
				Assert.Equal( udid.RawUdid, directed.RawUdid );
				arp.ResetDevice( assigned );
				// Resetting the device at its assigned address makes it answer the general UDID
				// query again.
				Assert.NotNull( arp.GetUdid() );
			} finally {
				arp.AssignAddress( udid, Slave );
			}
		}
	}

	[Fact]
	public void AdcSamplesShowTheStartConditionOfATransfer()
	{
		using (Board board = OpenBoard()) {
			board.Adc.SamplingRate = 1600000;
			board.Adc.Start();
			board.Master.TransferData( new MasterMessageTx( Slave, Bytes( 0x00 ) ) );
			Assert.True( board.Adc.SamplingCompleted );
			AdcData data = new AdcData();
			board.Adc.TransferData( data );

			byte[] scl = data.data_scl.ByteArray, sda = data.data_sda.ByteArray;
			// An index above 0 means SDA started high; SCL is still high (255) at the first low
			// SDA sample, which is a START condition.
			int first_sda_low = System.Array.IndexOf( sda, (byte)0 );
			Assert.True( first_sda_low > 0 );
			Assert.Equal( 255, scl[first_sda_low] );
			Assert.Equal( 1600000u, data.sampling_rate );
			Assert.True( data.timestamp_stop > data.timestamp_start );
		}
	}

	[Fact]
	public void NegativeTesterMasterRunsItsLevelsOnTheBus()
	{
		using (Board board = OpenBoard())
		using (NegativeTesterMaster master = new NegativeTesterMaster()) {
			// Writes address 0x50 (0xA0), then offset 0x07, then data 0x6C, so the read that
			// follows at offset 0x07 must return 0x6C.
			master.SendStart();
			master.SendByte( 0xA0 );
			master.ReceiveAckBit( false );
			master.SendByte( 0x07 );
			master.ReceiveAckBit( false );
			master.SendByte( 0x6C );
			master.ReceiveAckBit( false );
			master.SendStop();
			board.NegativeTester.StartMaster( master.GetMessages() );
			Assert.Equal( NegativeTester.EResult.SUCCESS, board.NegativeTester.Result );
			Assert.Equal( new byte[] { 0x6C }, ReadAt( board, Slave, 0x07, 1 ) );

			master.Clear();
			master.NackBehaviour = NegativeTester.ENackBehaviour.NACK_GENERATE_STOP;
			master.SendStart();
			// 0x46 is address 0x23 with the write bit clear, where no slave answers (see the
			// address NACK test). With NACK_GENERATE_STOP, this ends the run with ERROR.
			master.SendByte( 0x46 );
			master.ReceiveAckBit( false );
			master.SendStop();
			board.NegativeTester.StartMaster( master.GetMessages() );
			Assert.Equal( NegativeTester.EResult.ERROR, board.NegativeTester.Result );
		}
	}
}
