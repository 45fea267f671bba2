using System;
using System.Collections.Generic;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/// The half of Adc that samples the bus lines of the board (through the driver stand-in).
	public sealed partial class Adc
	{
		unsafe internal Adc( CAdc *adc ) {
			m_adc = adc;
		}

		/// Raised when a capture is complete, like OnSamplingCompletion
		public event System.EventHandler SamplingCompletion;

		/// Raised when TransferData has delivered a capture, like OnTransmissionCompletion
		public event System.EventHandler TransmissionCompletion;

		/// Samples per second: one of HardwareInfo.adc_samplingrate
		unsafe public uint SamplingRate {
			get { return m_adc->Sim.AdcSamplingRate; }
			set {
				if (Array.IndexOf( m_adc->Sim.AdcSamplingRates, value ) < 0) { throw new ExceptionAdcSamplingRate( value ); }
				m_adc->Sim.AdcSamplingRate = value;
			}
		}

		/// Number of samples before the trigger
		public uint PreTrigger { get; set; }

		public bool UseStartAsTrigger { get; set; }
		public bool UseStopAsTrigger { get; set; }
		public bool UseAckAsTrigger { get; set; }
		public bool UseNackAsTrigger { get; set; }
		public bool UseErrorAsTrigger { get; set; }
		public bool UseTestpin1AsTrigger { get; set; }
		public bool UseTestpin2AsTrigger { get; set; }
		public uint MessageCountTrigger { get; set; }

		/// Triggers on these data bytes (bits set in dont_care are not compared)
		public void SetMessageDataTrigger( List<byte> data, List<byte> dont_care ) {
			m_data_trigger = data;
			m_data_trigger_dont_care = dont_care;
		}

		/// Arms the ADC: the board samples SCL and SDA up to the end of the next frame
		unsafe public void Start() {
			SimulatedBoard sim = m_adc->Sim;
			m_transmission_completed = false;
			sim.AdcSamplingCompleted -= SimSamplingCompleted;
			sim.AdcSamplingCompleted += SimSamplingCompleted;
			sim.AdcStart();
		}

		/// Starts sampling at once, without waiting for a trigger
		public void StartImmediately() { Start(); }

		/// Stops sampling
		unsafe public void Cancel() { m_adc->Sim.AdcCancel(); }

		unsafe public bool SamplingCompleted { get { return m_adc->Sim.AdcCompleted; } }

		public bool TransmissionCompleted { get { return m_transmission_completed; } }

		/// Copies the capture into adc_data
		unsafe public void TransferData( AdcData adc_data ) {
			SimulatedBoard sim = m_adc->Sim;
			List<byte> scl = new List<byte>(), sda = new List<byte>();
			sim.AdcGetData( scl, sda );
			adc_data.data_scl.ByteArray = scl.ToArray();
			adc_data.data_sda.ByteArray = sda.ToArray();
			adc_data.sampling_rate = sim.AdcSamplingRate;
			adc_data.pretrigger = PreTrigger;
			adc_data.timestamp_start = sim.AdcTimestampStart;
			adc_data.timestamp_stop = sim.AdcTimestampStop;
			m_adc_data = adc_data;
			m_transmission_completed = true;
			raise_OnTransmissionCompletion( this );
			if (TransmissionCompletion != null) {
				TransmissionCompletion( this, EventArgs.Empty );
			}
		}

		private void SimSamplingCompleted() {
			TriggerSamplingCompletion();
			if (SamplingCompletion != null) {
				SamplingCompletion( this, EventArgs.Empty );
			}
		}

		private bool m_transmission_completed;
		private List<byte> m_data_trigger, m_data_trigger_dont_care;
	}
}
