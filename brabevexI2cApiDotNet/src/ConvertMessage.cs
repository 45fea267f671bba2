/*
 * Copies tracer messages in both directions between the native STracerMessage layout and the
 * managed TracerMessage class, mapping each message type and data confirmation one to one. Both
 * methods write into an object the caller already owns instead of creating one. Both always copy
 * the 64-bit timestamp, whatever the message type.
 */
using System;

using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	internal sealed class ConvertMessage {
		/// <summary>
		/// Only MSG_FRAME_DATA writes msg.data; for other types the managed data keeps whatever it
		/// held before. A native type with no case here leaves msg.type unchanged.
		/// </summary>
		unsafe public static void ToManaged( STracerMessage *unmanaged_msg, TracerMessage msg ) {
			switch (unmanaged_msg->type) {
			case STracerMessage.Type.MSG_FRAME_START:
				msg.type   = TracerMessageType.MSG_FRAME_START;
				break;
			case STracerMessage.Type.MSG_FRAME_STOP:
				msg.type   = TracerMessageType.MSG_FRAME_STOP;
				break;
			case STracerMessage.Type.MSG_FRAME_DATA:
				msg.type   = TracerMessageType.MSG_FRAME_DATA;
				msg.data.data = unmanaged_msg->data;
				switch (unmanaged_msg->confirmation)
				{
				// Default shares the NONE branch, so any confirmation value not listed becomes
				// DATA_CONFIRMATION_NONE instead of keeping the old value.
				default:
				case STracerMessage.Confirmation.DATA_CONFIRMATION_NONE:
					msg.data.confirmation =
						TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE;
					break;
				case STracerMessage.Confirmation.DATA_CONFIRMATION_ACK:
					msg.data.confirmation =
						TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK;
					break;
				case STracerMessage.Confirmation.DATA_CONFIRMATION_NACK:
					msg.data.confirmation =
						TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK;
					break;
				}
				break;
			case STracerMessage.Type.MSG_I2C_PROTOCOL_ERROR:
				msg.type   = TracerMessageType.MSG_I2C_PROTOCOL_ERROR;
				break;
			case STracerMessage.Type.MSG_SMB_POWER_ON:
				msg.type   = TracerMessageType.MSG_SMB_POWER_ON;
				break;
			case STracerMessage.Type.MSG_SMB_POWER_OFF:
				msg.type   = TracerMessageType.MSG_SMB_POWER_OFF;
				break;
			case STracerMessage.Type.MSG_TRACER_RESTARTED:
				msg.type   = TracerMessageType.MSG_TRACER_RESTARTED;
				break;
			}
			msg.timestamp = unmanaged_msg->timestamp.cast_to_ulong();
		}

		unsafe public static void ToUnmanaged( TracerMessage msg, STracerMessage *unmanaged_msg ) {
			switch (msg.type)
			{
			case TracerMessageType.MSG_FRAME_START:
				unmanaged_msg->type = STracerMessage.Type.MSG_FRAME_START;
				break;
			case TracerMessageType.MSG_FRAME_STOP:
				unmanaged_msg->type = STracerMessage.Type.MSG_FRAME_STOP;
				break;
			case TracerMessageType.MSG_FRAME_DATA:
				unmanaged_msg->type = STracerMessage.Type.MSG_FRAME_DATA;
				unmanaged_msg->data = msg.data.data;
				// Here too, an unlisted managed confirmation falls through the shared default to
				// NONE.
				switch (msg.data.confirmation) {
				default:
				case TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE:
					unmanaged_msg->confirmation = STracerMessage.Confirmation.DATA_CONFIRMATION_NONE;
					break;
				case TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK:
					unmanaged_msg->confirmation = STracerMessage.Confirmation.DATA_CONFIRMATION_ACK;
					break;
				case TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK:
					unmanaged_msg->confirmation = STracerMessage.Confirmation.DATA_CONFIRMATION_NACK;
					break;
				}
				break;
			case TracerMessageType.MSG_I2C_PROTOCOL_ERROR:
				unmanaged_msg->type = STracerMessage.Type.MSG_I2C_PROTOCOL_ERROR;
				break;
			// MSG_DATA_LOST sets no native type, so the native type field keeps its previous value
			// and only the timestamp below is written.
			case TracerMessageType.MSG_DATA_LOST:
				break;
			case TracerMessageType.MSG_SMB_POWER_ON:
				unmanaged_msg->type   = STracerMessage.Type.MSG_SMB_POWER_ON;
				break;
			case TracerMessageType.MSG_SMB_POWER_OFF:
				unmanaged_msg->type   = STracerMessage.Type.MSG_SMB_POWER_OFF;
				break;
			case TracerMessageType.MSG_TRACER_RESTARTED:
				unmanaged_msg->type   = STracerMessage.Type.MSG_TRACER_RESTARTED;
				break;
			}
			// Splits the 64-bit timestamp into two 32-bit halves: 0x0000000500000007 gives hi 5
			// and low 7, because the uint cast keeps only the lower 32 bits.
			unmanaged_msg->timestamp.hi    = (uint)(msg.timestamp >> 32);
			unmanaged_msg->timestamp.low   = (uint)msg.timestamp;
		}
	}
}
