using System;
using System.Collections.Generic;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using BusTypes = brabevex.I2cApi.DotNet.Board.BusTypes;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The MasterConfigDialog implements all fonctionality excluding the
	/// update of the GUI for the option dialog for I2C-Master-support.
	/// </summary>
	public partial class MasterConfigDialog : Form
	{
		/// <summary>
		/// Also used by FormatSamplingRateString as the threshold from which rates are shown in
		/// MHz.
		/// </summary>
		private const uint	I2C_BITRATE_MAX			= 1000000;
		/// <summary>
		/// Zero disables the lower limit: no uint rate is below 0, so for a clock/data bus
		/// m_bitrate_low_out_of_spec_index stays -1.
		/// </summary>
		private const uint	I2C_BITRATE_MIN			= 0;
		private const uint	SMB_BITRATE_MAX			= 100000;
		private const uint	SMB_BITRATE_MIN			= 10000;
		private const string	OUT_OF_I2C_SPEC		= "Out of I2C specification";
		private const string	OUT_OF_SMB_SPEC		= "Out of SMB specification";



		/// <summary>
		/// The maximum sampling rate. It denotes the baudrate which is
		/// announced a valid. E.g I2C normal mode. So all higher sampling
		/// rates are marked as out of the specification.
		/// If no maximum sampling rate is set ('0') all baudrates are marked
		/// as valid.
		/// See also property \c m_bitrate_high_out_of_spec_index.
		/// </summary>
		private uint m_max_sampling_rate;

		/// <summary>
		/// The minimum sampling rate. It denotes the baudrate which is
		/// announced a valid. E.g I2C normal mode. So all lower sampling
		/// rates are marked as out of specification.
		/// If no minimum sampling rate is set ('0') all baudrates are marked
		/// as valid.
		/// See also property \c m_bitrate_low_out_of_spec_index.
		/// </summary>
		private uint m_min_sampling_rate;

		/// <summary>
		/// The index of the bitrate which is the first which is marked as out of
		/// specification.
		/// A maximum sampling rate must be set to mark a bitrate out of spec.
		/// </summary>
		private int m_bitrate_high_out_of_spec_index;

		/// <summary>
		/// The index of the bitrate which is the last which is marked as out of
		/// specification.
		/// A minimum sampling rate must be set to mark a bitrate out of spec.
		/// </summary>
		private int m_bitrate_low_out_of_spec_index;



		/// <summary>
		/// Constructor just preparing the dialog to be loaded.
		/// </summary>
		public MasterConfigDialog( )
		{
			InitializeComponent( );
		}

		/// <summary>
		/// The property which holds the configuration.
		/// In case of displaying in the dialog the property holds the values to
		/// be displayed - \see void SetConfiguration( ). Initially this must be
		/// set.
		/// After closing the dialog the dialog sets this property to the values
		/// selected in the dialog and returns it to caller.
		/// </summary>
		public MasterValues Configuration { get; set; }

		/// <summary>
		/// Regarding to the set property hardware informations will be displayed
		/// You must hand over a previously set HwInfo. 
		/// This is mandatory. The property can only be set from outside.
		/// </summary>
		public HardwareInfo HardwareInfo { private get; set; }

		/// <summary>
		/// Regarding to the set property hardware informations will be displayed.
		/// You must hand over a previously set HwInfo. 
		/// This is mandatory. The property can only be set from outside.
		/// </summary>
		public HardwareValues HardwareValues { private get; set; }

		/// <summary>
		/// Checks if the configuration has changed since loading the dialog
		/// and enables the disables \c m_btn_reset.
		/// </summary>
		/// <param name="sender">Object sending this message.</param>
		/// <param name="e">Event arguments holding additional info of the
		///					change in the GUI.</param>
		void EnableDisableReset( object sender, EventArgs e )
		{
			// Reset is enabled whenever the GUI state differs from Configuration, as judged by
			// MasterValues.Equals. This handler also runs while the lists are filled and while
			// SetConfiguration runs during OnLoad.
			if( GetConfiguration( ).Equals( Configuration ) )
			{
				m_btn_reset.Enabled = false;
				return;
			}

			m_btn_reset.Enabled = true;
		}

		/// <summary>
		/// Fills the available high speed sampling rates into the GUI.
		/// It also enables or disables the GUI element for the high speed
		/// sampling rate regarding to the fact if a high speed baudrate is
		/// available.
		/// </summary>
		void FillHighSpeedBitrateList( )
		{
			// BeginUpdate/EndUpdate suppress redrawing while the list is rebuilt.
			m_cbx_high_speed.BeginUpdate( );

			m_cbx_high_speed.Items.Clear( );
			foreach( uint sampling_rate in HardwareInfo.MasterSamplingRateHs )
			{
				var s_samp_rate = FormatSamplingRateString( sampling_rate );
				m_cbx_high_speed.Items.Add( s_samp_rate );
			}

			m_cbx_high_speed.EndUpdate( );

			// check if any high speed sampling rate is available
			if( HardwareInfo.MasterSamplingRateHs.Length != 0 )
			{
				// Preselects the first rate. SetConfiguration later replaces this with the
				// configured rate.
				m_cbx_high_speed.SelectedIndex = 0;
				m_chk_high_speed.Enabled = true;
			}
			else // no baudrate available
				m_chk_high_speed.Enabled = false;

			// The high-speed panel always starts disabled. Only m_chk_high_speed_CheckedChanged
			// enables it, so a configuration with UseHighSpeed false leaves it disabled.
			m_tlp_high_speed.Enabled = false;
		}

		/// <summary>
		/// Fill the low / full speed sampling rates the GUI.
		/// </summary>
		void FillLowFullSpeedBitrateList( )
		{
			// initical out of spec index
			m_bitrate_high_out_of_spec_index = -1;
			// -1 means that no rate lies beyond that limit.
			m_bitrate_low_out_of_spec_index = -1;


			//
			// check is required for the SMBus because this doesn't allow
			// all standard I2C baudrates
			//
			if( HardwareValues.BusType == BusTypes.BUS_TYPE_I2C )
			{
				// A clock/data bus gets the I2C limits (up to 1 MHz). Every other bus type gets
				// the SMBus limits of 10 kHz to 100 kHz.
				m_max_sampling_rate = I2C_BITRATE_MAX;
				m_min_sampling_rate = I2C_BITRATE_MIN;
			}
			else
			{
				m_max_sampling_rate = SMB_BITRATE_MAX;
				m_min_sampling_rate = SMB_BITRATE_MIN;
			}


			m_cbx_bitrate_low_full_speed.BeginUpdate( );

			m_cbx_bitrate_low_full_speed.Items.Clear( );
			for( int i = 0; i < HardwareInfo.MasterSamplingRate.Length; i++ )
			{
				string sampling_rate_string =
					FormatSamplingRateString( HardwareInfo.MasterSamplingRate[i] );
				m_cbx_bitrate_low_full_speed.Items.Add( sampling_rate_string );

				// check if current baudrate is out of spec and caches the
				// boundary index
				if( HardwareInfo.MasterSamplingRate[i]  > m_max_sampling_rate )
				{
					// cache the index of the baudrate above the upper limit
					m_bitrate_high_out_of_spec_index = i;
				} else if( HardwareInfo.MasterSamplingRate[i] < m_min_sampling_rate )
				{ // just cach the last for the lower limit because is must be untouched
					// Each match overwrites the cached index, so both fields end up holding the
					// last matching list position.
					m_bitrate_low_out_of_spec_index = i;
				}
			}

			m_cbx_bitrate_low_full_speed.EndUpdate( );


			// With an empty list nothing is selected and the combo box itself is disabled.
			if( HardwareInfo.MasterSamplingRate.Length != 0 )
			{
				m_cbx_bitrate_low_full_speed.SelectedIndex = 0;
				m_tlp_bitrate_low_full_speed.Enabled = true;
			}
			else // no baudrate available
				m_cbx_bitrate_low_full_speed.Enabled = false;
		}


		/// <summary>
		/// Returns a formatted representation of a given sampling rate.
		/// E.g.: 100kHz, 400 kHz, ...
		/// </summary>
		/// <param name="sampling_rate">Sampling rate to be formatted into a
		///								string.</param>
		/// <returns>String representing the sampling rate.</returns>
		public string FormatSamplingRateString( uint sampling_rate )
		{
			// Examples: 1000000 gives "1.00 MHz", 400000 gives "400.00 kHz", 999 gives "999.00
			// Hz". The decimal separator follows the current culture.
			if( sampling_rate >= I2C_BITRATE_MAX )
				return string.Format( "{0:F2} MHz", sampling_rate/1e6 );
			else if( sampling_rate >= 1000 )
				return string.Format( "{0:F2} kHz", sampling_rate/1e3 );

			return string.Format( "{0:F2} Hz", (double)sampling_rate );
		}

		/// <summary>
		/// Converts a given index to the corresponding sampling rate.
		/// </summary>
		/// <param name="sampling_rate_list">List of all available sampling rates
		///									 the index references to.</param>
		/// <param name="index">An index hovering into the
		///						\c sampling_rate_list.</param>
		/// <returns>The corresponding sampling rate. If the index is
		///			out of bounds of \c sampling_rate_list -1 is returned.</returns>
		private int IndexToBitrate( uint[] sampling_rate_list, int index )
		{
			// A negative index, such as SelectedIndex -1 when nothing is selected, matches no
			// entry and yields -1.
			for( int i = 0; i < sampling_rate_list.Length; ++i )
			{
				if( i == index )
					return (int)sampling_rate_list[i];
			}

			// index out of bounds
			return -1;
		}

		/// <summary>
		/// Converts a given sampling rate to the corresponding index.
		/// </summary>
		/// <param name="sampling_rate_list">List of all available 
		///									 \c sampling_rate.</param>
		/// <param name="sampling_rate">Sampling rate converted to 
		/// 							the corresponding index.</param>
		/// <returns>The corresponding index. If the \c s_sampling_rate is not
		///			represented by the \c sampling_rate_list -1 is returned.</returns>
		private int BitrateToIndex( uint[] sampling_rate_list, int sampling_rate )
		{
			// A rate that is not in the list yields -1. Assigning that to SelectedIndex clears the
			// selection.
			for( int i = 0; i < sampling_rate_list.Length; ++i )
			{
				if( sampling_rate_list[i] == sampling_rate )
					return i;
			}

			// index out of bounds
			return -1;
		}



		/// <summary>
		/// Collects all settings from the GUI.
		/// </summary>
		/// <returns>All settings represented by the GUI.</returns>
		private MasterValues GetConfiguration( )
		{
			// This runs on every change event, so it must cope with empty lists and missing
			// selections.
			var config = new MasterValues( );

			// collecting the settings
			// to be prepared in case of failing implementation
			config.BitRate = IndexToBitrate( HardwareInfo.MasterSamplingRate,
										m_cbx_bitrate_low_full_speed.SelectedIndex );
			// Without any high-speed rates, BitRateHs is always 0.
			if( HardwareInfo.MasterSamplingRateHs.Length != 0 )
			{
				config.BitRateHs = IndexToBitrate( HardwareInfo.MasterSamplingRateHs,
											m_cbx_high_speed.SelectedIndex );
			} else
			{
				// dialog has been opened to be pseudo edititable
				config.BitRateHs = 0;
			}
			// Maps list position to master code: index 0 gives 8, 1 gives 10, 2 gives 12, 3 gives
			// 14. SetConfiguration applies the inverse.
			config.HighSpeedMasterCode = (byte)( 2 * ( 4 + m_cbx_high_speed_master_code.SelectedIndex ) );
			config.SendLoop = m_chk_send_loop.Checked;
			config.StopOnArbitrationLost = m_chk_stop_tx_on_arbitration_lost.Checked;
			config.StopOnError = m_chk_stop_tx_on_error.Checked;
			config.UseHighSpeed = m_chk_high_speed.Checked;

			return config;
		}

		/// <summary>
		/// Sets the GUI elements regarding to the current information.
		/// </summary>
		private void SetConfiguration( )
		{
			// setting on GUI
			m_cbx_bitrate_low_full_speed.SelectedIndex =
				BitrateToIndex( HardwareInfo.MasterSamplingRate, Configuration.BitRate );
			// Setting Checked raises CheckedChanged only if the value actually changes, and that
			// handler switches the high-speed panel.
			m_chk_high_speed.Checked = Configuration.UseHighSpeed;
			// A BitRateHs that is missing from the list, for example 0, clears the selection.
			m_cbx_high_speed.SelectedIndex =
				BitrateToIndex( HardwareInfo.MasterSamplingRateHs, Configuration.BitRateHs );
			// Inverse of the mapping in GetConfiguration. Codes 8..15 give indices 0..3 and codes
			// 5..7 give -1. Any other code gives an index the ComboBox rejects with
			// ArgumentOutOfRangeException.
			m_cbx_high_speed_master_code.SelectedIndex =
				( Configuration.HighSpeedMasterCode - 2 * 4 ) / 2;
			m_chk_send_loop.Checked = Configuration.SendLoop;
			m_chk_stop_tx_on_error.Checked = Configuration.StopOnError;
			m_chk_stop_tx_on_arbitration_lost.Checked = Configuration.StopOnArbitrationLost;
		}



		/// <summary>
		/// Reads the selected settings after closing the dialog.
		/// </summary>
		/// <param name="e">Event in case of closing the dialog.</param>
		protected override void OnClosed( EventArgs e )
		{
			// Configuration is replaced only on OK. On Cancel the caller's object stays untouched.
			base.OnClosed( e );

			if( this.DialogResult == DialogResult.OK )
				Configuration = GetConfiguration( );
		}

		/// <summary>
		/// Loading GUI on loading the dialog.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			// check if mandatory properties are set
			string build_exception_string;
			if( Language.IsGerman )
			{
				build_exception_string = "Die Property \"{0}\" muss vor dem Öffnen des Dialogs gesetzt werden.";
			}
			else
			{ // ...else in any case English as backup language
				build_exception_string = "The property \"{0}\" must be set before opening the dialog.";
			}

			// Each mandatory property is checked before any fill method dereferences it.
			if( Configuration == null )
			{
				this.Close( );
				throw new Exception(
					string.Format( build_exception_string, "Configuration" ) );
			}

			if( HardwareValues == null )
			{
				this.Close( );
				throw new Exception(
					string.Format( build_exception_string, "HardwareValues" ) );
			}

			if( HardwareInfo == null )
			{
				this.Close( );
				throw new Exception(
					string.Format( build_exception_string, "HardwareInfo" ) );
			}

			// Order matters. The low/full fill sets the limits from HardwareValues, the high-speed
			// fill leaves its panel disabled, and SetConfiguration goes last so it overrides the
			// default index 0 selections.
			FillLowFullSpeedBitrateList( );
			FillHighSpeedBitrateList( );
			SetConfiguration( );
		}



		/// <summary>
		/// Handles the click event to the button m_btn_reset.
		/// Restores the last settings loaded into the dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btn_reset_Click( object sender, EventArgs e )
		{
			// Configuration still holds the values loaded at open, because it is only replaced
			// when the dialog closes with OK.
			SetConfiguration( );
		}

		/// <summary>
		/// Handles the checked changed event of the check box m_chk_high_speed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_chk_high_speed_CheckedChanged( object sender, EventArgs e )
		{
			// enabling / disabling the high speed bitrate settings according
			// to the corresp. GUI element
			m_tlp_high_speed.Enabled = m_chk_high_speed.Checked;
		}
	}
}
