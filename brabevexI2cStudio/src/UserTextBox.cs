/*
 * A text box that filters typed characters and can hold an I2C address. In WndProc, characters are
 * accepted or dropped using either a validation string, used as an allow list or a deny list, or a
 * hexadecimal mode that guards a leading "0x". In address mode, TextChangeHandle parses the text
 * through ConvertInput into m_readInteger and silently caps it at the 7-bit or 10-bit maximum.
 * TextLeaveHandle then also moves reserved 7-bit values to a neighbour, pads hex digits and
 * reports the correction. On entry, an I2cAddressDialog can replace the text. Settings are shared
 * under m_lockGUI.
 */
using System;
using System.Windows.Forms;


namespace brabevex.I2cStudio {

	/// <summary>
	/// Summary for UserTextbox
	/// </summary>
	public class UserTextBox : System.Windows.Forms.TextBox {
		
		/// <summary>
	  /// Summary for EAddressRange
	  /// </summary>
		public enum EAddressRange {
			/// <summary>
			/// Each value is the largest address of its width: 2^7-1 and 2^10-1.
			/// </summary>
			ADDRESS_7_BIT = 127,
			ADDRESS_10_BIT = 1023
		}

		// in milliseconds
		private const int maxClickTime = 300;

		#region Datafields

		/// <summary>
		/// SIGN_KEYDOWN and SIGN_CHAR are compared with message.Msg in WndProc. SIGN_BACK, SIGN_TAB
		/// and SIGN_RETURN are compared with the character in WParam of a SIGN_CHAR message, and
		/// SIGN_CLEAR with WParam of a SIGN_KEYDOWN message.
		/// </summary>
		private const int SIGN_KEYDOWN = 0x0100;
		private const int SIGN_CHAR = 0x0102;
		private const int SIGN_BACK = 0x08;
		private const int SIGN_TAB = 0x09;
		private const int SIGN_RETURN = 0x0d;
		private const int SIGN_CLEAR = 0x2E;

		/// <summary>
		/// Read by OnEnter and OnClick to select the whole text when the box gains focus.
		/// </summary>
		private bool m_selectAllOnGotFocus;

		/// <summary>
		/// Remembers whether Enter or Click came last, so OnClick selects all only on the first
		/// click after entering.
		/// </summary>
		private enum ETBEvents {
			Enter, Click, None
		}

		private ETBEvents lastEvent = ETBEvents.None;

		private DateTime lastEnterTime;

		/// <summary>
		/// Outside hex mode, this lists the characters that are allowed when m_validSigns is true,
		/// or forbidden when it is false.
		/// </summary>
		private string m_validationString;
		private bool m_validSigns;
		/// <summary>
		/// In hex mode, WndProc takes a leading decimal number or "0x" followed by hex digits, and
		/// it blocks backspace and delete from breaking the "0x" prefix.
		/// </summary>
		private bool m_hexanumericInput;
		/// <summary>
		/// When set, ForceHexanumericInput runs on every text change and on entry, so the text
		/// keeps its "0x" prefix.
		/// </summary>
		private bool m_onlyHexanumericInput;
		/// <summary>
		/// Enables address parsing and clamping. m_I2cAddress10Bit selects the 0..1023 range
		/// instead of the 7-bit rules.
		/// </summary>
		private bool m_I2cAddressInput;
		private bool m_I2cAddress10Bit;
		/// <summary>
		/// Last value parsed by ConvertInput, possibly clamped. It is reset to 0 at the start of
		/// each text change and stays 0 for empty or unparsable text.
		/// </summary>
		private int m_readInteger;
		/// <summary>
		/// Optional check box that mirrors the address width chosen in the dialog. It may stay
		/// null.
		/// </summary>
		private CheckBox m_10BitAddress;
		/// <summary>
		/// Created first in the constructor, because the property setters called there lock on it.
		/// Property accessors take it while reading or writing settings.
		/// </summary>
		private object m_lockGUI;
		/// <summary>
		/// Stays null until ShowAddressDialogAccess is set. While it is null, ShowI2cAddressDialog
		/// reads false and ignores writes.
		/// </summary>
		private Framework.FrameworkData m_frameworkData = null;

		/// <summary>
		/// Property SelectAllGotFocus
		/// </summary>
		public bool SelectAllGotFocus {
			// Copies the field under m_lockGUI, as the other properties do, so a reader never sees
			// a half-made change.
			get {
				bool _ret;
				lock (m_lockGUI) {
					_ret = m_selectAllOnGotFocus;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					m_selectAllOnGotFocus = value;
				}
			}
		}

		/// <summary>
		/// Property ValidationString
		/// </summary>
		public string ValidationString {
			get {
				string _ret;
				lock (m_lockGUI) {
					_ret = m_validationString;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					m_validationString = value;
				}
			}
		}

		/// <summary>
		/// Property ValidSigns
		/// </summary>
		public bool ValidSigns {
			get {
				bool _ret;
				lock (m_lockGUI) {
					_ret = m_validSigns;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					m_validSigns = value;
				}
			}
		}

		/// <summary>
		/// Property HexanumericInput
		/// </summary>
		public bool HexanumericInput {
			get {
				bool _ret;
				lock (m_lockGUI) {
					_ret = m_hexanumericInput;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					m_hexanumericInput = value;
				}
			}
		}

		/// <summary>
		/// Holds the HexanumericInput value from before OnlyHexanumericInput was switched on, so
		/// that switching it off can restore it.
		/// </summary>
		bool m_oldHexanumericInput;

		/// <summary>
		/// Property OnlyHexanumericInput
		/// </summary>
		public bool OnlyHexanumericInput {
			get {
				bool _ret;
				lock (m_lockGUI) {
					_ret = m_onlyHexanumericInput;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					// ForceHexanumericInput changes Text at once, which raises TextChanged. The
					// handler takes m_lockGUI again on the same thread, which lock allows.
					if (value == true) {
						m_oldHexanumericInput = m_hexanumericInput;
						m_onlyHexanumericInput = true;
						m_hexanumericInput = true;
						ForceHexanumericInput();
					}
					else {
						// Restores only after a real on-to-off change, so a repeated false keeps
						// the current HexanumericInput.
						if (m_onlyHexanumericInput)
							m_hexanumericInput = m_oldHexanumericInput;
						m_onlyHexanumericInput = false;
					}
				}
			}
		}

		/// <summary>
		/// Property I2cAddressInput
		/// </summary>
		public bool I2cAddressInput {
			get {
				bool _ret;
				lock (m_lockGUI) {
					_ret = m_I2cAddressInput;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					m_I2cAddressInput = value;
					// Turning address mode on checks the current text at once, with the same
					// clamping and padding as leaving the box.
					if (m_I2cAddressInput) {
						TextLeaveHandle(this, null);
					}
				}
			}
		}

		/// <summary>
		/// Property I2cAddress10Bit
		/// </summary>
		public bool I2cAddress10Bit {
			get {
				bool _ret;
				lock (m_lockGUI) {
					_ret = m_I2cAddress10Bit;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					// A width change rechecks the text only in address mode. For example, going
					// from 10-bit to 7-bit with "0x3FF" clamps it to "0x7F".
					m_I2cAddress10Bit = value;
					if (m_I2cAddressInput) {
						TextLeaveHandle(this, null);
					}
				}
			}
		}

		/// <summary>
		/// Value from the last text change or leave check, not a fresh parse. Compare ReadValue.
		/// </summary>
		public int ReadInteger {
			get {
				int _ret;
				lock (m_lockGUI) {
					_ret = m_readInteger;
				}
				return _ret;
			}
		}

		/// <summary>
		/// Parses the current Text on every call: "0x1A" gives 26, "42" gives 42, and "", "0x" give
		/// 0. Invalid digits or values above 65535 make Convert.ToUInt16 throw, and nothing here
		/// catches it.
		/// </summary>
		public int ReadValue {
			get {
				int _ret;
				lock (m_lockGUI) {
					if (base.Text.Length >= 2 && base.Text.Substring(0, 2).ToUpper() == "0X") {
						if (base.Text.Length > 2)
							_ret = Convert.ToUInt16(base.Text.Substring(2, base.Text.Length - 2), 16);
						else
							_ret = 0;
					}
					else if (base.Text.Length > 0)
						_ret = Convert.ToUInt16(base.Text, 10);
					else
						_ret = 0;
				}
				return _ret;
			}
		}

		/// <summary>
	  /// Property SetTenBitAddressCheckBox
	  /// </summary>
		public CheckBox SetTenBitAddressCheckBox {
			// Write-only. The check box is updated only after the address dialog returns OK.
			set {
				lock (m_lockGUI) {
					m_10BitAddress = value;
				}
			}
		}

		/// <summary>
		/// Property ShowAddressDialogAccess
		/// </summary>
		public Framework.FrameworkData ShowAddressDialogAccess {
			set {
				lock (m_lockGUI) {
					m_frameworkData = value;
				}
			}
		}

		/// <summary>
		/// Property ShowI2cAddressDialog
		/// </summary>
		public bool ShowI2cAddressDialog {
			// Passes through to the framework data's dialog flag. EnterHandle opens the dialog
			// only while this is true.
			get {
				bool _ret = false;
				lock (m_lockGUI) {
					if (m_frameworkData != null)
						_ret = m_frameworkData.I2cDialogDataItems.ShowI2cAddressDialog;
				}
				return _ret;
			}
			set {
				lock (m_lockGUI) {
					if (m_frameworkData != null)
						m_frameworkData.I2cDialogDataItems.ShowI2cAddressDialog = value;
				}
			}
		}
		
		/// <summary>
		/// Summary for TypeUserTextBoxReturn
		/// </summary>
		public delegate void TypeUserTextBoxReturn(object sender, EventArgs args);
		
		/// <summary>
	  /// Summary for UserTextBoxReturn
	  /// </summary>
		public event TypeUserTextBoxReturn UserTextBoxReturn;

		/// <summary>
		/// Summary for AddressChangedOnError
		/// </summary>
		public event EventHandler AddressChangedOnError;

		/// <summary>
		/// Summary for OnAddressChangedOnError
		/// </summary>
		private void OnAddressChangedOnError(EventArgs args) {
			// Raised only after TextLeaveHandle had to change an invalid address.
			if (AddressChangedOnError != null)
				AddressChangedOnError(this, args);
		}

		/// <summary>
		/// Summary for TextLeaveHandle
		/// </summary>
		private void TextLeaveHandle(object sender, EventArgs e) {
			// Runs on Leave and on LostFocus, both subscribed, on a Return key and from the
			// address property setters. It does nothing outside address mode.
			if (m_I2cAddressInput) {
				bool hexInput = false;
				try {
					if (base.Text == string.Empty)
						return;
					// Text starting with x is not parsed. Only that character is removed, and the
					// change event parses the rest.
					if (Char.ToLower(base.Text[0]) != 'x') { // Pfade mit springendem x zugrückweisen
						hexInput = ConvertInput();
						bool valueOverflow = false;
						// 7-bit rules: above 127 becomes 127, 4..7 becomes 3 and 120..123 becomes
						// 119. Each correction keeps the notation the user typed.
						if (!m_I2cAddress10Bit) {
							if (m_readInteger > 0x7f) {																															// ReadInteger > 127
								valueOverflow = true;
								m_readInteger = 0x7f;
								if (hexInput) {
									base.Text = "0x7F";
									base.SelectionStart = 4;
									base.SelectionLength = 0;
								}
								else {
									base.Text = "127";
									base.SelectionStart = 3;
									base.SelectionLength = 0;
								}
							}
							else if (m_readInteger >= 4 && m_readInteger <= 7) {												// ReadInteger >= 4 && ReadInteger <= 7
								valueOverflow = true;
								m_readInteger = 0x3;
								if (hexInput) {
									base.Text = "0x03";
									base.SelectionStart = 4;
									base.SelectionLength = 0;
								}
								else {
									base.Text = "3";
									base.SelectionStart = 3;
									base.SelectionLength = 0;
								}
							}
							else if (m_readInteger >= 0x78 && m_readInteger <= 0x7B) {									// ReadInteger >= 120 && ReadInteger <= 123
								valueOverflow = true;
								m_readInteger = 0x77;
								if (hexInput) {
									base.Text = "0x77";
									base.SelectionStart = 4;
									base.SelectionLength = 0;
								}
								else {
									base.Text = "119";
									base.SelectionStart = 3;
									base.SelectionLength = 0;
								}
							}
							// Hex text that is not already four characters is padded to two
							// uppercase digits: "0x5" becomes "0x05", and a bare "0x" becomes
							// "0x00". Each += raises TextChanged again.
							if (base.Text.Length >= 2) {
								if (base.Text[1].ToString().ToUpper() == "X" && base.Text.Length != 4) {
									string _tempString = base.Text.Substring(2, base.Text.Length - 2);
									base.Text = "0x";
									for (int i = 0; i < (2 - _tempString.Length); i++)
										base.Text += "0";
									base.Text += _tempString.ToUpper();
								}
							}
						}
						else {
							// 10-bit rules: only values above 1023 are corrected, to 1023. Hex
							// text is padded to three digits, so "0x5" becomes "0x005".
							if (m_readInteger > 0x3ff) {																																// ReadInteger > 1023
								valueOverflow = true;
								m_readInteger = 0x3ff;
								if (hexInput) {
									base.Text = "0x3FF";
									base.SelectionStart = 5;
									base.SelectionLength = 0;
								}
								else {
									base.Text = "1023";
									base.SelectionStart = 4;
									base.SelectionLength = 0;
								}
							}
							if (base.Text.Length >= 2) {
								if (base.Text[1].ToString().ToUpper() == "X" && base.Text.Length != 5) {
									string _tempString = base.Text.Substring(2, base.Text.Length - 2);
									base.Text = "0x";
									for (int i = 0; i < (3 - _tempString.Length); i++)
										base.Text += "0";
									base.Text += _tempString.ToUpper();
								}
							}
						}
						// The message box and event come only after a value was changed above.
						// Padding alone does not report anything.
						if (valueOverflow) {
							Framework.MessageBoxShow("Invalid I2C address.\r\nValid range for 7 bit: 0..3, 8...119, 124..127\r\nValid range for 10 bit: 0..1023", "Error I2C Address", MessageBoxButtons.OK, MessageBoxIcon.Error);
							OnAddressChangedOnError(EventArgs.Empty);
						}
					}
					else {
						base.Text = base.Text.Substring(1, base.Text.Length - 1);												// Den eingetippten x Entfernen
					}
				}
				catch(Exception exc) {
					Framework.ExceptionHandler(exc, null, "UserTextBox", "private void TextLeaveHandle()", Framework.EExceptionPriority.HIGH);
				}
			}
		}	// private void TextLeaveHandle(object sender, System.EventArgs e)

		/// <summary>
		/// Summary for TextChangeHandle
		/// </summary>
		private void TextChangeHandle(object sender, EventArgs args) {
			// Cleared before anything else, so outside address mode ReadInteger stays 0.
			m_readInteger = 0;
			try {
				bool _hexInput;
				lock (m_lockGUI) {
					if (m_onlyHexanumericInput)
						ForceHexanumericInput();
					// While typing, only the upper bound is enforced, without a message. For
					// example, in 7-bit mode "0x80" parses to 128 and becomes "0x7F" with the
					// caret at the end. The reserved ranges are left for TextLeaveHandle.
					if (m_I2cAddressInput) {
						if (base.Text == string.Empty)
							return;
						_hexInput = ConvertInput();
						if (!m_I2cAddress10Bit) {
							if (m_readInteger > 0x7f) {
								m_readInteger = 0x7f;
								if (_hexInput) {
									base.Text = "0x7F";
									base.SelectionStart = 4;
									base.SelectionLength = 0;
								}
								else {
									base.Text = "127";
									base.SelectionStart = 3;
									base.SelectionLength = 0;
								}
							}
						}
						else {
							if (m_readInteger > 0x3ff) {
								m_readInteger = 0x3ff;
								if (_hexInput) {
									base.Text = "0x3FF";
									base.SelectionStart = 5;
									base.SelectionLength = 0;
								}
								else {
									base.Text = "1023";
									base.SelectionStart = 4;
									base.SelectionLength = 0;
								}
							}
						}
					}
				}
			}
			catch(Exception exc) {
				Framework.ExceptionHandler(exc, null, "UserTextBox", 
					"private void TextChangeHandle(object sender, System.EventArgs args)", Framework.EExceptionPriority.HIGH);
			}
		} // private void TextChangeHandle(object sender, System.EventArgs args)

		/// <summary>
	  /// Summary for TextMouseUp
	  /// </summary>
		private void TextMouseUp(object sender, MouseEventArgs e) {
			// Clicking keeps the caret out of the "0x" prefix.
			TestForPosition((TextBox)sender);
		} // private void TextMouseUp(MouseEventArgs e)

		/// <summary>
	  /// Summary for TextMouseDown
	  /// </summary>
		private void TextMouseDown(object sender, MouseEventArgs e) {
			// A mouse press also runs the entry logic, so clicking an already focused box can open
			// the address dialog.
			EnterHandle(sender, null);
		} // private void TextMouseDown(object sender, MouseEventArgs e)

		/// <summary>
		/// Summary for TextKeyUp
		/// </summary>
		private void TextKeyUp(object sender, KeyEventArgs e) {
			// Only the Left arrow can move the caret back into the prefix from the right, so only
			// it is checked.
			if (e.KeyCode == Keys.Left)
				TestForPosition((TextBox)sender);
		} // private void TextKeyUp(object sender, KeyEventArgs e)

		/// <summary>
	  /// Summary for EnterHandle
	  /// </summary>
		private void EnterHandle(object sender, EventArgs args) {
			if (ShowI2cAddressDialog) {
				// Detached while the modal dialog is open, so focus returning to the box does not
				// open the dialog again. The finally block reattaches it even on failure.
				Enter -= new System.EventHandler(this.EnterHandle);
				try {
					I2cAddressDialog _AddressDialog = new I2cAddressDialog();
					_AddressDialog.StartPosition = FormStartPosition.CenterParent;
					_AddressDialog.TenBitAddress = I2cAddress10Bit;
					// ReadValue can throw on text it cannot parse. The empty catch then skips the
					// dialog.
					_AddressDialog.I2cAddress = ReadValue;
					if (_AddressDialog.ShowDialog(this) == DialogResult.OK) {
						// The setter checks the old text against the new width before the new text
						// is written. Writing Text then raises TextChanged for the new value.
						I2cAddress10Bit = _AddressDialog.TenBitAddress;
						if (m_10BitAddress != null)
							m_10BitAddress.Checked = I2cAddress10Bit;
						// Formats as uppercase hex with at least two digits: 5 gives "0x05", 300
						// gives "0x12C".
						string _tempString = String.Format("{0:x}", _AddressDialog.I2cAddress).ToUpper();
						if (_tempString.Length < 2)
							_tempString = _tempString.PadLeft(2, '0');
						base.Text = "0x" + _tempString;
					}
				}
				catch(Exception) { }
				finally {
					Enter += new System.EventHandler(this.EnterHandle);
				}
			}
			else if (m_onlyHexanumericInput)
				ForceHexanumericInput();
		} // private void EnterHandle(object sender, EventArgs args)

		#endregion

		#region Constructor
		/// <summary>
		/// Construktor
		/// </summary>
		public UserTextBox() {
			// With m_validSigns true and an empty ValidationString, the allow list is empty.
			// Outside hex mode, every character other than backspace, tab and Return is dropped
			// until ValidationString is set.
			m_lockGUI = new object();
			ValidationString = "";
			m_validSigns = true;
			HexanumericInput = false;
			m_I2cAddressInput = false;
			m_I2cAddress10Bit = false;
			m_readInteger = 0;
			m_10BitAddress = null;
			// Leave and LostFocus both call TextLeaveHandle, so leaving the box can run the check
			// twice. The second run sees text that is already corrected.
			base.TextChanged += new System.EventHandler(this.TextChangeHandle);
			base.Leave += new System.EventHandler(TextLeaveHandle);
			base.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TextMouseUp);
			base.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextKeyUp);
			base.LostFocus += new System.EventHandler(this.TextLeaveHandle);
			base.Enter += new System.EventHandler(this.EnterHandle);
			base.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextMouseDown);
		}
		#endregion

		#region private Functions
		/// <summary>
	  /// Summary for TestForPosition
	  /// </summary>
	  private void TestForPosition(TextBox sender) {
			// Moves a caret at position 1, between "0" and "x", to 2. A caret at 0 is left alone
			// so text can still be selected from the start.
			if (m_hexanumericInput && sender.Text.Length >= 2 && sender.Text.Substring(0, 2).ToUpper() == "0X" && sender.SelectionStart < 2 && sender.SelectionStart != 0)
				sender.SelectionStart = 2;
		}

		/// <summary>
		/// Summary for ConvertInput
		/// </summary>
		private bool ConvertInput() {
			// Returns true for "0x" notation, including a bare "0x" read as 0, and false for
			// decimal or empty text.
			m_readInteger = 0;
			try {
				if (base.Text.Length >= 2 && base.Text.Substring(0, 2).ToUpper() == "0X") {
					if (base.Text.Length > 2)
						m_readInteger = Convert.ToUInt16(base.Text.Substring(2, base.Text.Length - 2), 16);
					return true;
				}
				else if (base.Text.Length > 0)
					m_readInteger = Convert.ToUInt16(base.Text, 10);
				return false;
			}
			catch (Exception) {
				// Bad digits or a value over 65535 clear the text, with m_readInteger left at 0.
				// The TextChanged this raises returns early on empty text in address mode.
				base.Text = "";
				return false;
			}
		}

	  /// <summary>
	  /// Summary for ForceHexanumericInput
	  /// </summary>
	  private void ForceHexanumericInput() {
			// Examples: "" becomes "0x"; "12" becomes "0x12"; "05", "x5" and "5x" all become "0x",
			// because text with a leading 0 or any x is dropped. Text already starting with "0x"
			// is kept.
			if (base.Text == string.Empty) {
				base.Text = "0x";
				return;
			}
			if (base.Text.Length < 2 || base.Text.ToUpper().IndexOf("0X", 0, 2) == -1) {
				string t = "";
				if (base.Text.ToUpper().IndexOf("X") == -1) {
					if (!base.Text[0].Equals('0'))
						t += base.Text;
				}
				base.Text = "0x" + t;
				SelectionStart = base.Text.Length;
				SelectionLength = 0;
			}
		}
		#endregion

		#region override Functions
		/// <summary>
		/// Summary for OnEnter
		/// </summary>
		protected override void OnEnter(EventArgs e) {

			// Selects all on entry. OnClick repeats this because the focusing click follows.
			if (m_selectAllOnGotFocus)
				SelectAll();

			lastEvent = ETBEvents.Enter;
			lastEnterTime = DateTime.Now;
			base.OnEnter (e);
		}	// protected override void OnEnter(System.EventArgs e)

		/// <summary>
		/// Summary for OnClick
		/// </summary>
		protected override void OnClick(EventArgs e) {
			// Selects all only for the first click within maxClickTime of entering, so the click
			// that gave focus keeps the whole text selected. Later clicks place the caret
			// normally.
			if( (m_selectAllOnGotFocus)
		    && (lastEvent != ETBEvents.Click) )
				if ((DateTime.Now - lastEnterTime).TotalMilliseconds < maxClickTime)
					SelectAll();
			
			lastEvent = ETBEvents.Click;
			base.OnClick (e);
		}	// protected override void OnClick(System.EventArgs e)

		/// <summary>
		/// Summary for WndProc
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message message) {
			// Settings are copied under the lock and checked afterwards. Passing the message to
			// base.WndProc inserts the character, and returning without it drops the character.
			if (message.Msg == SIGN_CHAR) {
				string _validationString;
				bool _validSigns = true;
				bool _hexanumericInput = false;
				bool _I2cAddressInput = false;

				lock (m_lockGUI) {
					if (!m_hexanumericInput) {
						_validationString = (string)m_validationString.Clone();
						_validSigns = m_validSigns;
					}
					else {
						_validationString = "0123456789abcdefABCDEF";
						_hexanumericInput = true;
					}
					_I2cAddressInput = m_I2cAddressInput;
				}

				switch ((char)(int)message.WParam) {
					case (char)SIGN_BACK: {
						// For backspace in hex mode with an "x" second, "0x" alone is kept unless
						// the whole prefix is selected. In longer text, the caret must be past
						// position 2 or the whole text selected. For example, a caret at 2 in
						// "0x1F" would delete the x, so it is blocked.
						if ((_hexanumericInput == false) || (base.Text.Length < 2))
							base.WndProc(ref message);
						else if (base.Text.Length > 1) {
							if (_hexanumericInput && (base.Text.ToUpper()[1] == 'X')) {						// base.Text[1] == 'x'
								 switch (base.Text.Length) {
								   case 2:	if (((this.SelectionStart == 0) && (this.SelectionLength < 2))
								    			|| ((this.SelectionStart == 1) && (this.SelectionLength < 1)))
								    		return;
								    		break;
								   default:	if ((this.SelectionStart < 3) && (this.SelectionLength < base.Text.Length))
								    		return;
								    		break;
								 }
							}
							base.WndProc(ref message);
						}
						break;
					}
					case (char)SIGN_TAB: {
						base.WndProc(ref message);
						break;
					}
					// In address mode, the text is clamped and padded before UserTextBoxReturn is
					// raised, with null arguments, so handlers read the corrected value.
					case (char)SIGN_RETURN: {
						if (_I2cAddressInput)
							TextLeaveHandle(this, null);
							
						if (UserTextBoxReturn != null)
							UserTextBoxReturn(this, null);
						
						base.WndProc(ref message);
						break;
					}
					default: {
						// Outside hex mode, characters are checked against the validation string,
						// as an allow list when _validSigns is true and as a deny list when it is
						// false.
						if (_hexanumericInput == false) {
							if (_validSigns) {
								if (_validationString.IndexOf("" + (char)(int)message.WParam) >= 0)
									base.WndProc(ref message);
							}
							else if (_validationString.IndexOf("" + (char)(int)message.WParam) < 0)
								base.WndProc(ref message);
						}
						else {
							// Hex mode: an empty box takes only a digit. After a single character,
							// a non-digit is taken only if it is one of the character codes 120 or
							// 88, the text is "0" and the caret is after it.
							switch (base.Text.Length) {
								case 0: {
									if (Char.IsDigit((char)(int)message.WParam))
										base.WndProc(ref message);
									break;
								}
								case 1: {
									if (!Char.IsDigit((char)(int)message.WParam)) {
										if((((UInt16)(int)message.WParam) == (UInt16)120 || ((UInt16)(int)message.WParam) == (UInt16)88)
								    	 && (this.Text[0] == '0' && this.SelectionStart > 0))
											base.WndProc(ref message);
									}
									else
										base.WndProc(ref message);
									break;
								}
								default: {
										 // Text not starting with 0 is treated as a decimal number
										 // and takes only digits.
										 if (this.Text[0] != '0') {
											if (Char.IsDigit((char)(int)message.WParam))
												base.WndProc(ref message);
										}
									else {
										// After "0x", any hex digit is accepted. For other text
										// starting with 0, digits are accepted, as is code 120 or
										// 88 when the caret is at 1.
										if ((this.Text[1] == 'x') || (this.Text[1] == 'X')) {
											if ("0123456789abcdefABCDEF".IndexOf("" + (char)(int)message.WParam) >= 0)
												base.WndProc(ref message);
											}
											else {
												if (!Char.IsDigit((char)(int)message.WParam)) {
													if((((UInt16)(int)message.WParam) == (UInt16)120 || ((UInt16)(int)message.WParam) == (UInt16)88)
													&& (this.SelectionStart == 1))
														base.WndProc(ref message);
												}
												else
													base.WndProc(ref message);
										}
									}
									break;
								}
							} // switch (base.Text.Length) {
						}
						break;
					}
				} // switch ((char)(int)message.WParam) {
		  }
			else if (((message.Msg == SIGN_KEYDOWN) && (UInt16)(int)message.WParam == SIGN_CLEAR) 
				&& (HexanumericInput == true)) {
				// Delete removes the character after the caret, so the guard here uses position 2
				// where backspace uses 3. In "0x1F", a caret at 1 would delete the x and is
				// blocked.
				if (base.Text.Length > 1) {
					if ((base.Text[1] == 'x') || (base.Text[1] == 'X')) {						// base.Text[1] == 'x'
						switch (base.Text.Length) {
							case 2: {
								if (((this.SelectionStart == 0) 
									&& ( (this.SelectionLength == 0) || (this.SelectionLength == 1) )))
									return;
								break;
							}
							default: {
								if ((this.SelectionStart < 2) && (this.SelectionLength < base.Text.Length))
									return;
								break;
							}
						}
						base.WndProc(ref message);
					}
					else
						base.WndProc(ref message);
				}
				else
					base.WndProc(ref message);
			}
			else
				base.WndProc(ref message);
		}	// protected override void WndProc(ref System.Windows.Forms.Message message)
		#endregion
	}	// class UserTextBox
}
