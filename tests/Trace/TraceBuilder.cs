using brabevex.I2cApi.DotNet;

/// Builds tracer messages as the tracer records them: START, address and data frames with their
/// acknowledge, STOP, each 10 ticks after the one before.
sealed class TraceBuilder
{
	public readonly TracerMessageList Msgs = new TracerMessageList();

	public ParsedTracerMessageList Parsed { get { return new ParsedTracerMessageList( Msgs, 100 ); } }

	public TraceBuilder Start() { return Add( TracerMessageType.MSG_FRAME_START, 0, TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE ); }

	public TraceBuilder Stop() { return Add( TracerMessageType.MSG_FRAME_STOP, 0, TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE ); }

	public TraceBuilder Data( byte b, bool ack = true ) {
		return Add( TracerMessageType.MSG_FRAME_DATA, b, ack ? TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK : TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK );
	}

	/// a frame whose acknowledge bit was not recorded
	public TraceBuilder Unconfirmed( byte b ) { return Add( TracerMessageType.MSG_FRAME_DATA, b, TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE ); }

	/// START, the address with the write bit and the bytes, all acknowledged
	public TraceBuilder Write( byte addr, params byte[] data ) {
		Start().Data( (byte)(addr << 1) );
		foreach (byte b in data) Data( b );
		return this;
	}

	/// START, the address with the read bit and the bytes; the master NACKs the last one
	public TraceBuilder Read( byte addr, params byte[] data ) {
		Start().Data( (byte)(addr << 1 | 1) );
		for (int i = 0; i < data.Length; i++) Data( data[i], i < data.Length - 1 );
		return this;
	}

	TraceBuilder Add( TracerMessageType type, byte b, TracerMessageDataConfirmation conf ) {
		TracerMessage msg = new TracerMessage();
		msg.type = type;
		msg.data.data = b;
		msg.data.confirmation = conf;
		msg.timestamp = m_ts += 10;
		Msgs.Add( msg );
		return this;
	}

	ulong m_ts;
}
