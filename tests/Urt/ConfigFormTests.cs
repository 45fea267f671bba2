/*
 * Drives ConfigForm through its named controls against a simulated board list. Each test enables
 * the master licence on the first simulated board and turns it off again in finally, so other
 * tests see the board unlicensed. The first test enters a remote address and compares the form's
 * termination and threshold lists with the HardwareInfo that a separate Board connection reports.
 * The second clears stored settings in the current user's registry, changes the port and each
 * list, presses OK, and checks that a newly opened form reads the same values back.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using brabevex.I2cApi.Cpp;
using brabevex.I2cApi.DotNet;
using i2ctelos_config;
using Xunit;

/// The URT configuration program's jobs through ConfigForm, on the stand-in board. The board is
/// listed only with a master licence (the form requires a master), which the tests set themselves.
public class ConfigFormTests
{
	static ConfigForm Open()
	{
		ConfigForm form = new ConfigForm();
		form.Show();
		// DoEvents processes queued window messages so the shown form has handled them before its
		// controls are read.
		Application.DoEvents();
		return form;
	}

	static T Find<T>( Form form, string name ) where T : Control
	{
		// Searching all children finds controls inside nested containers; a missing name makes the
		// index throw, so a renamed control fails the test here.
		return (T)form.Controls.Find( name, true )[0];
	}

	[Fact]
	public void RefreshedBoardListOffersTheStandInBoardsChoices()
	{
		ConfigForm form = Open();
		try {
			ComboBox termination = Find<ComboBox>( form, "m_termination" );
			ComboBox low = Find<ComboBox>( form, "m_low_level_threshold" );
			ComboBox high = Find<ComboBox>( form, "m_high_level_threshold" );
			ComboBox speed = Find<ComboBox>( form, "m_highspeed" );
			// Before any board is found, the termination and threshold lists are disabled.
			Assert.False( termination.Enabled || low.Enabled || high.Enabled );

			SimulatedAdapter.Boards[0].SetLicense( "master", true );
			TextBox address = Find<TextBox>( form, "m_remote_address" );
			address.Text = "127.0.0.1";
			address.Focus();
			// Moving focus from the address box to the password box, not a button, is what the
			// test relies on to make the form act on the typed address.
			Find<TextBox>( form, "m_remote_password" ).Focus();
			Application.DoEvents();

			HardwareInfo info;
			// A separate connection to the same address on the scheduler port supplies the
			// expected board data; it is disposed once the first HardwareInfo is read.
			using (Board board = new Board( "127.0.0.1", Board.GetSchedulerIpPort(), "" )) {
				info = board.ListOfBoards[0];
			}
			// The form shows "Off" as item 0, so the loop compares only the board's termination
			// entries from index 1 on.
			Assert.Equal( "Off", termination.Items[0] );
			for (int i = 1; i < info.Termination.Length; ++i) {
				Assert.Equal( info.Termination[i], termination.Items[i] );
			}
			Assert.Equal( info.LowLevelThreshold, ToBytes( low ) );
			Assert.Equal( info.HighLevelThreshold, ToBytes( high ) );
			// Items are boxed bytes, so the expected defaults must be bytes too for Equal to
			// match.
			Assert.Equal( (byte)30, low.SelectedItem );
			Assert.Equal( (byte)70, high.SelectedItem );
			Assert.False( speed.Enabled );
			Assert.Equal( 0, speed.SelectedIndex );
		} finally {
			SimulatedAdapter.Boards[0].SetLicense( "master", false );
			form.Dispose();
		}
	}

	static byte[] ToBytes( ComboBox box )
	{
		// The unboxing cast throws unless every item is a byte.
		byte[] b = new byte[box.Items.Count];
		for (int i = 0; i < b.Length; ++i) { b[i] = (byte)box.Items[i]; }
		return b;
	}

	[Fact]
	public void SettingsStoredByOkAreReadBackByANewForm()
	{
		SimulatedAdapter.Boards[0].SetLicense( "master", true );
		try {
			// From no stored settings, so each list starts at its default and the choice differs from it
			Registry.CurrentUser.DeleteSubKeyTree( @"Software\brabevex Systementwicklung GmbH\brabevex I2C Studio\urt", false );
			ConfigForm form = Open();
			string[] lists = { "m_termination", "m_low_level_threshold", "m_high_level_threshold" };
			object[] chosen = new object[lists.Length];
			Find<NumericUpDown>( form, "m_remote_port" ).Value = 3007;
			for (int i = 0; i < lists.Length; ++i) {
				ComboBox box = Find<ComboBox>( form, lists[i] );
				// The next index wraps to 0 after the last, e.g. index 2 of 3 items becomes 0.
				box.SelectedIndex = (box.SelectedIndex + 1) % box.Items.Count;
				chosen[i] = box.SelectedItem;
			}
			// OK stores the settings and closes the form, which after DoEvents is disposed.
			Find<Button>( form, "m_button_ok" ).PerformClick();
			Application.DoEvents();
			Assert.True( form.IsDisposed );

			using (ConfigForm again = Open()) {
				// NumericUpDown.Value is a decimal, hence 3007m.
				Assert.Equal( 3007m, Find<NumericUpDown>( again, "m_remote_port" ).Value );
				for (int i = 0; i < lists.Length; ++i) {
					Assert.Equal( chosen[i], Find<ComboBox>( again, lists[i] ).SelectedItem );
				}
			}
		} finally {
			SimulatedAdapter.Boards[0].SetLicense( "master", false );
		}
	}
}
