/*
 * Exposes the ADC's sampling-completion and transmission-completion events. Each event keeps its
 * own handler list, which is changed and invoked only through methods marked Synchronized, so all
 * of them lock on the same Adc instance. TriggerSamplingCompletion raises the sampling event for
 * this object. The fields keep native pointers alongside the managed sample data.
 */
using System;
using System.Runtime.CompilerServices;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class Adc
	{
#region Delegates
		///
		public delegate void EventHandler( Adc adc );
#endregion
#region Methods
		///
		public void TriggerSamplingCompletion() { raise_OnSamplingCompletion( this ); }
#endregion
#region Events
		public event Adc.EventHandler OnSamplingCompletion {
			// Delegate.Combine and Delegate.Remove build a new invocation list on each call.
			// Removing the last handler yields null, which the raise methods check for.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_event_sampling_completion = (Adc.EventHandler)
					Delegate.Combine( m_event_sampling_completion, value );
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_event_sampling_completion = (Adc.EventHandler)
					Delegate.Remove( m_event_sampling_completion, value );
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_OnSamplingCompletion( Adc adc ) {
			// Handlers run while the instance lock is held, so a slow handler delays subscribing,
			// unsubscribing and raising the other event.
			if (m_event_sampling_completion != null) {
				m_event_sampling_completion( adc );
			}
		}

		public event Adc.EventHandler OnTransmissionCompletion {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_event_transmission_completion = (Adc.EventHandler)
					Delegate.Combine( m_event_transmission_completion, value );
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_event_transmission_completion = (Adc.EventHandler)
					Delegate.Remove( m_event_transmission_completion, value );
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected void raise_OnTransmissionCompletion( Adc adc ) {
			if (m_event_transmission_completion != null) {
				m_event_transmission_completion( adc );
			}
		}
#endregion
#region Private Member
		unsafe private CAdc *m_adc;

		private Adc.EventHandler m_event_sampling_completion;
		private Adc.EventHandler m_event_transmission_completion;

		private AdcData m_adc_data;
		unsafe private SAdcData *m_adc_data_unmanaged;

		unsafe private ConvertSamplingCompletion *m_convert_sampling_completion;
		unsafe private ConvertTransmissionCompletion *m_convert_transmission_completion;
#endregion
	}
}
