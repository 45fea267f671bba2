/*
 * Writes an I2C trace as a fixed-width ASCII table to a StreamWriter, with one bordered block per
 * trace message. WriteBackend copies the base-class display options to the formatter and computes
 * the column widths once. It then builds the '=' separator and the sub-separator, writes the
 * header, and walks the virtual index range in blocks of 100 under the formatter mutex, calling
 * WriteMessage for each index, before ending with a footer. WriteMessage picks raw, register,
 * value or plug-in rendering from TracerMode and from the plug-in lookup. Each writer emits
 * number, flags, address and time cells, then wraps long text over continuation rows. All builders
 * read the shared m_column_width, so it must be filled before any row is written.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{

	/// <summary>
	/// Exporter built on TraceDataExportBase. The Output* switches, TracerMode, AbsoluteTime*
	/// settings and the VirtualStartIndex/VirtualStopIndexSaturated range used below are inherited
	/// members, not declared here.
	/// </summary>
	public class TraceData2Ascii : TraceDataExportBase
	{
		/// <summary>
		/// Assigned only in WriteBackend, and every Write* helper writes through it. WriteMessage
		/// therefore works only after WriteBackend has stored the stream.
		/// </summary>
		private System.IO.StreamWriter m_stream;
		/// <summary>
		/// Replaced whenever DorlenexTraceValueList is set. It supplies the sub-messages and time
		/// strings for each index, and its DataAsHex flag chooses between HexSplit and DecSplit.
		/// </summary>
		private DorlenexTraceFormatter m_dorlenex_formatter;
		/// <summary>
		/// Requested total width. LineWidth raises it to MinLineWidth on read, so the stored value
		/// may be smaller than the width actually used.
		/// </summary>
		private int m_line_width;
		/// <summary>
		/// One width per HeaderPos slot from NO to DATA (eight entries). Zero means the column is
		/// left out, and every row, separator and blank-cell builder skips zero slots the same way,
		/// which keeps the '|' borders aligned.
		/// </summary>
		private int[] m_column_width;
		/// <summary>
		/// Full '=' line, cached by WriteBackend. It is written before and after the header and
		/// after each message, and CreateFooter uses its length.
		/// </summary>
		private string m_created_separator;
		/// <summary>
		/// Cached line written between the sub-messages of one message, never after the last one.
		/// </summary>
		private string m_created_sub_separator;
		/// <summary>
		/// Position of each part in m_column_width
		/// </summary>
		private enum HeaderPos
		{
			NO = 0,
			FLAGS = 1,
			ADDR = 2,
			MSG_TIME = 3,
			ABS_TIME = 4,
			IDLE_TIME = 5,
			LENGTH = 6,
			DATA = 7,
			/// <summary>
			/// REGISTER and REGISTERS index only the header text arrays in CreateHeader. The width
			/// array has just eight entries, so their cells use the LENGTH and DATA widths instead.
			/// </summary>
			REGISTER = 8,
			REGISTERS = 9
		}

		/// <summary>
		/// An 81-character target applies until LineWidth is set; reads still never go below
		/// MinLineWidth.
		/// </summary>
		public TraceData2Ascii()
		{
			m_line_width = 81;
		}

		/// <summary>
		/// Overridden so that assigning a list also builds a new formatter bound to that list.
		/// </summary>
		public override DorlenexTraceValueList DorlenexTraceValueList
		{
			get {
				return base.DorlenexTraceValueList;
			}
            set {
                base.DorlenexTraceValueList = value;
                // Setting the list discards the old formatter, so options copied to it in
                // WriteBackend are applied again on every export.
                m_dorlenex_formatter = new DorlenexTraceFormatter(value, 100);
            }
		}

		/// <summary>
		/// Returns the larger of the stored width and the minimum. For example, with the width set
		/// to 40 and a minimum of 66, reads return 66 and CalculateColumnWidth lays out 66
		/// characters.
		/// </summary>
		public int LineWidth {
			get { return Math.Max(m_line_width, MinLineWidth); }
		    set { m_line_width = value; }
		}

		/// <summary>
		/// Adds each nonzero minimum column width plus 3 for its " | " border, then adds 2 in
		/// register mode or 4 in value mode. Example in raw mode with number 3, flags 13, address
		/// 6, message time 12, length 8 and data 6: 48 + 6*3 = 66, plus 0 for raw, gives 66.
		/// </summary>
		public int MinLineWidth {
			get {
				int width = 0;

				int[] c = CalculateMinColumnWidth();
				foreach (int value in c) {
					if (value > 0) {
                        width += (value + 3);
					}
				}

				int result = 0;
				if (TracerMode == DataMode.REGISTER) {
					result = 2;
				} else if (TracerMode == DataMode.VALUE) {
					result = 4;
				}
				return width + result;
			}
		}

		/// <summary>
		/// Calculate the width of the output columns
		/// </summary>
		/// <returns>array</returns>
		private int[] CalculateColumnWidth()
		{
			// Tracks the longest alias in the map, so the address column can hold the prefix,
			// address and name when there is room.
			int max_diff_i2c_add_name = 0;
			int i2c_add_name = 0;
			// Fixed-width columns are set first, then the remaining width is shared among address,
			// length and data according to mode and switches.
			int[] column = new int[8];

			if (OutputMessageNumber) {
				// At least 3 wide to fit the "No." header. With 12345 messages the count has 5
				// digits, so the column is 5 wide.
				column[(int)HeaderPos.NO] = Math.Max(DorlenexTraceValueList.Count.ToString().Length, 3);
			} else {
				column[(int)HeaderPos.NO] = 0;
			}

			if (OutputFlags) {
				switch (TracerMode) {
					case DataMode.RAW:
						// A blank message is formatted only to measure the flag text. Raw and
						// register flags are 13 characters on every branch (5+3+3+2 and 5+6+2), so
						// the content does not matter.
						column[(int)HeaderPos.FLAGS] = CreateRawFlags(new DorlenexTraceFormatter.RawSubMessage()).Length;
						break;

					case DataMode.REGISTER:
						column[(int)HeaderPos.FLAGS] = CreateRegisterFlags(new DorlenexTraceFormatter.RegisterMessage()).Length;
						break;

					case DataMode.VALUE:
						column[(int)HeaderPos.FLAGS] = CreateValueFlags(new DorlenexTraceFormatter.ValueMessage()).Length;
						break;
				}
			} else {
				column[(int)HeaderPos.FLAGS] = 0;
			}

			DorlenexMap dorlenex_map = DorlenexTraceValueList.DorlenexMap;
			foreach (I2cAddress i2c_add in dorlenex_map.I2cAddresses) {
				i2c_add_name = dorlenex_map.GetAlias(i2c_add).Length;
				if (i2c_add_name > max_diff_i2c_add_name) {
					max_diff_i2c_add_name = i2c_add_name;
				}
			}

			// len("0x") + "XX/XX" + the longest I2C address name
			int len_hex_address = 6 + max_diff_i2c_add_name;

			if (OutputMessageTime) {
				column[(int)HeaderPos.MSG_TIME] = 12; // "00:00:00.000"
			} else {
				column[(int)HeaderPos.MSG_TIME] = 0;
			}

			if (OutputAbsoluteTime) {
				if (!AbsoluteTimeCompleteFormat) {
					column[(int)HeaderPos.ABS_TIME] = 10; // "0:00:00.000"
				} else {
					column[(int)HeaderPos.ABS_TIME] = 19;
				}
			} else {
				column[(int)HeaderPos.ABS_TIME] = 0;
			}

			if (OutputIdleTime) {
				column[(int)HeaderPos.IDLE_TIME] = 12; // "00:00:00.000"
			} else {
				column[(int)HeaderPos.IDLE_TIME] = 0;
			}

			// Example: LineWidth 81 with number 3, flags 13 and message time 12 gives 79 - (6 + 16
			// + 15) = 42. ADDR and DATA are zeroed first so they take no share, and LENGTH is
			// still 0 at this point.
			int remaining_width = LineWidth - 2; // 2 spaces at first and last position must be taken into account
			column[(int)HeaderPos.ADDR] = 0;
			column[(int)HeaderPos.DATA] = 0;
			for (int i = 0; i < column.Length; i++) {
				if (column[i] != 0) {
					remaining_width -= (column[i] + 3); // three chars for one column => " | "
				}
			}

			// When the fixed columns use up the line, ADDR, LENGTH and DATA keep width 0. They are
			// then omitted from the separators and from the blank cells.
			if (remaining_width <= 0) {
				return column;
			}

			if (TracerMode == DataMode.RAW) {
				if (!OutputAddress && !OutputLength && !OutputData) {
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = 0;
					column[(int)HeaderPos.DATA] = 0;
				} else if (!OutputAddress && !OutputLength && OutputData) {
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = 0;
					// A single variable column takes everything left except its own 3-character
					// border.
					column[(int)HeaderPos.DATA] = remaining_width - 3; // Two spaces at start, two spaces at end and one extra for the seperator = (4-1) = 3
				} else if (!OutputAddress && OutputLength && !OutputData) {
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = remaining_width - 3;
					column[(int)HeaderPos.DATA] = 0;
				} else if (OutputAddress && !OutputLength && !OutputData) {
					column[(int)HeaderPos.ADDR] = remaining_width - 3;
					column[(int)HeaderPos.LENGTH] = 0;
					column[(int)HeaderPos.DATA] = 0;
				} else if (OutputAddress && !OutputLength && OutputData) {
					// Address is capped at its natural length and data takes the rest. Example:
					// remaining 42 and a 6-character alias give next_column 21-3=18 and address
					// min(18, 12) = 12, so data is 42-12-3 = 27.
					int next_column = (int)Math.Floor((double)remaining_width / 2) - 3;
					column[(int)HeaderPos.ADDR] = Math.Min(next_column, len_hex_address);
					column[(int)HeaderPos.LENGTH] = 0;
					column[(int)HeaderPos.DATA] = remaining_width - column[(int)HeaderPos.ADDR] - 3;
				} else if (OutputAddress && OutputLength && !OutputData) {
					int next_column = (int)Math.Floor((double)remaining_width / 2) - 3;
					column[(int)HeaderPos.ADDR] = Math.Min(next_column, len_hex_address);
					column[(int)HeaderPos.LENGTH] = remaining_width - column[(int)HeaderPos.ADDR] - 3;
					column[(int)HeaderPos.DATA] = 0;
				} else if (!OutputAddress && OutputLength && OutputData) {
					int next_column = (int)Math.Floor((double)remaining_width / 2) - 3;
					column[(int)HeaderPos.ADDR] = 0;
					// Length never exceeds 9 characters and data takes the rest.
					column[(int)HeaderPos.LENGTH] = Math.Min(next_column, 9);
					column[(int)HeaderPos.DATA] = remaining_width - column[(int)HeaderPos.LENGTH] - 3;
				} else if (OutputAddress && OutputLength && OutputData) {
					// Three-way split. Example: remaining 42 gives next_column 14-3 = 11, so
					// address is min(11, 12) = 11, length is min(11, 9) = 9 and data is 42-11-9-3
					// = 19.
					int next_column = (int)Math.Floor((double)(remaining_width) / 3) - 3;
					column[(int)HeaderPos.ADDR] = Math.Min(next_column, len_hex_address);
					column[(int)HeaderPos.LENGTH] = Math.Min(next_column, 9); // To store the length up to 2^32 (only one character for the space and one for the comma)
					column[(int)HeaderPos.DATA] = remaining_width - column[(int)HeaderPos.ADDR] - column[(int)HeaderPos.LENGTH] - 3;
				}
			} else if (TracerMode == DataMode.REGISTER) {
				// In register mode the LENGTH slot holds the register name cell and DATA holds the
				// value, and both are controlled by OutputData.
				if (!OutputAddress && !OutputData) {
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = 0;
					column[(int)HeaderPos.DATA] = 0;
				} else if (OutputAddress && !OutputData) {
					column[(int)HeaderPos.ADDR] = remaining_width - 3;
					column[(int)HeaderPos.LENGTH] = 0;
					column[(int)HeaderPos.DATA] = 0;
				} else if (!OutputAddress && OutputData) {
					// Example: remaining 42 gives next_column 18, so the register cell (LENGTH) is
					// 42-18-3 = 21 and the value cell (DATA) is 18.
					int next_column = (int)Math.Floor((double)remaining_width / 2) - 3;
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = remaining_width - next_column - 3;
					column[(int)HeaderPos.DATA] = next_column;
				} else if (OutputAddress && OutputData) {
					// On narrow lines fixed widths are used regardless of the remaining space. Up
					// to 20 columns the value cell is dropped; up to 27 it gets 4 characters.
					if (remaining_width <= 20) {
						column[(int)HeaderPos.ADDR] = 6; // length of "0x01FF"
						column[(int)HeaderPos.LENGTH] = 8; // length of "0xFF (4)"
						column[(int)HeaderPos.DATA] = 0;
					} else if (remaining_width <= 27) {
						column[(int)HeaderPos.ADDR] = 6; // length of "0x01FF"
						column[(int)HeaderPos.LENGTH] = 8; // length of "0xFF (4)"
						column[(int)HeaderPos.DATA] = 4; // TST_
					} else {
						// Above 27 columns, value and address each take about a third, capped for
						// the address, and the register cell gets the remainder.
						int next_column = (int)Math.Floor((double)remaining_width / 3) - 3;
						column[(int)HeaderPos.ADDR] = Math.Min(next_column, len_hex_address);
						column[(int)HeaderPos.LENGTH] = remaining_width - column[(int)HeaderPos.ADDR] - next_column - 3;
						column[(int)HeaderPos.DATA] = next_column;
					}
				}
			} else if (TracerMode == DataMode.VALUE) {
				// In value mode LENGTH holds the "name: value" text and DATA holds the list of
				// used registers.
				if (!OutputAddress && !OutputUsedRegister && !OutputData) {
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = 0;
					column[(int)HeaderPos.DATA] = 0;
				} else if (OutputAddress && !OutputUsedRegister && !OutputData) {
					column[(int)HeaderPos.ADDR] = remaining_width - 3;
					column[(int)HeaderPos.LENGTH] = 0;
					column[(int)HeaderPos.DATA] = 0;
				} else if (!OutputAddress && OutputUsedRegister && !OutputData) {
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = remaining_width - 3;
					column[(int)HeaderPos.DATA] = 0;
				} else if (!OutputAddress && !OutputUsedRegister && OutputData) {
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = remaining_width - 3;
					column[(int)HeaderPos.DATA] = 0;
				} else if (!OutputAddress && OutputUsedRegister && OutputData) {
					int next_column = (int)Math.Floor((double)remaining_width / 2) - 3;
					column[(int)HeaderPos.ADDR] = 0;
					column[(int)HeaderPos.LENGTH] = remaining_width - next_column - 3;
					column[(int)HeaderPos.DATA] = next_column;
				} else if (OutputAddress && !OutputUsedRegister && OutputData) {
					int next_column = (int)Math.Floor((double)remaining_width / 2) - 3;
					column[(int)HeaderPos.ADDR] = Math.Min(next_column, len_hex_address);
					column[(int)HeaderPos.LENGTH] = remaining_width - column[(int)HeaderPos.ADDR] - 3;
					column[(int)HeaderPos.DATA] = 0;
				} else if (OutputAddress && OutputUsedRegister && !OutputData) {
					int next_column = (int)Math.Floor((double)remaining_width / 2) - 3;
					column[(int)HeaderPos.ADDR] = Math.Min(next_column, len_hex_address);
                    column[(int)HeaderPos.ADDR] = next_column;
					column[(int)HeaderPos.LENGTH] = remaining_width - column[(int)HeaderPos.ADDR] - 3;
					column[(int)HeaderPos.DATA] = 0;
				} else if (OutputAddress && OutputUsedRegister && OutputData) {
					// Same narrow-line fallbacks and third-split as register mode, with DATA
					// holding the register list instead of the value.
					if (remaining_width <= 20) {
						column[(int)HeaderPos.ADDR] = 6; // length of "0x01FF"
						column[(int)HeaderPos.LENGTH] = 8; // length of "0xFF (4)"
						column[(int)HeaderPos.DATA] = 0;
					} else if (remaining_width <= 27) {
						column[(int)HeaderPos.ADDR] = 6; // length of "0x01FF"
						column[(int)HeaderPos.LENGTH] = 8; // length of "0xFF (4)"
						column[(int)HeaderPos.DATA] = 4; // TST_
					} else {
						int next_column = (int)Math.Floor((double)remaining_width / 3) - 3;
						column[(int)HeaderPos.ADDR] = Math.Min(next_column, len_hex_address);
						column[(int)HeaderPos.LENGTH] = remaining_width - column[(int)HeaderPos.ADDR] - next_column - 3;
						column[(int)HeaderPos.DATA] = next_column;
					}
				}
			}

			return column;
		}

		/// <summary>
		/// Fixed minimum widths per enabled column, independent of the line width. It is used only
		/// by MinLineWidth, and the address minimum of 6 leaves out alias names.
		/// </summary>
		private int[] CalculateMinColumnWidth()
		{
			int[] column = new int[8];

			for (int i = 0; i < column.Length; i++) {
				column[i] = 0;
			}

			// The list may not be set yet when MinLineWidth is read. Count is read under the
			// list's mutex.
			if (OutputMessageNumber && DorlenexTraceValueList != null) {
				DorlenexTraceValueList.MutexEnter();
				try {
					column[(int)HeaderPos.NO] = Math.Max(DorlenexTraceValueList.Count.ToString().Length, 3);
				} finally {
					DorlenexTraceValueList.MutexExit();
				}
			}

			if (OutputFlags) {
				switch (TracerMode) {
					case DataMode.RAW:
						column[(int)HeaderPos.FLAGS] = CreateRawFlags(new DorlenexTraceFormatter.RawSubMessage()).Length;
						break;

					case DataMode.REGISTER:
						column[(int)HeaderPos.FLAGS] = CreateRegisterFlags(new DorlenexTraceFormatter.RegisterMessage()).Length;
						break;

					case DataMode.VALUE:
						column[(int)HeaderPos.FLAGS] = CreateValueFlags(new DorlenexTraceFormatter.ValueMessage()).Length;
						break;
				}
			}

			if (OutputAddress) {
				// len("0x") + "XX/XX"
				column[(int)HeaderPos.ADDR] = 6;
			}

			if (OutputMessageTime) {
				column[(int)HeaderPos.MSG_TIME] = 12; // "00:00:00.000"
			}

			if (OutputAbsoluteTime) {
				if (!AbsoluteTimeCompleteFormat) {
					column[(int)HeaderPos.ABS_TIME] = 12; // "00:00:00.000"
				} else {
					column[(int)HeaderPos.ABS_TIME] = 33;
				}
			}

			if (OutputIdleTime) {
				column[(int)HeaderPos.IDLE_TIME] = 10;
			}

			if (TracerMode == DataMode.RAW) {
				if (OutputLength) {
					column[(int)HeaderPos.LENGTH] = 8;
				}
				if (OutputData) {
					column[(int)HeaderPos.DATA] = 6;
				}
			} else if (TracerMode == DataMode.REGISTER) {
				// Register mode reserves 6 for the register cell and 8 for the value cell
				// together, since both follow OutputData.
				if (OutputData) {
					column[(int)HeaderPos.LENGTH] = 6;
					column[(int)HeaderPos.DATA] = 8;
				}
			} else if (TracerMode == DataMode.VALUE) {
				if (OutputUsedRegister) {
					column[(int)HeaderPos.LENGTH] = 8;
				}
				if (OutputData) {
					column[(int)HeaderPos.DATA] = 8;
				}
			}

			return column;
		}

		// Create single lines 
		private string CreateSeparator()
		{
			// header
			System.Text.StringBuilder header = new System.Text.StringBuilder("+");
			// Each present column becomes width+2 '=' characters and a '+'. Widths 3 and 13 give
			// "+=====+===============+", which matches the " | " spacing of the data rows.
			foreach (int column in m_column_width) {
				if (column != 0) {
					// column and spaces
					header.Append(new string('=', column + 2) + "+");
				}
			}
			return header.ToString();
		}

		private string CreateSubSeparator()
		{
			// Number and time columns are printed as open space so they read as continuing from
			// the first row, while the other columns get '-' rules. Each cell is width+3 long, the
			// same as in the full separator.
			System.Text.StringBuilder line = new System.Text.StringBuilder();
			if (TracerMode == DataMode.RAW) {
				for (int i = 0; i < m_column_width.Length; i++) {
					if (m_column_width[i] != 0) {
						switch (i) {
							case (int)HeaderPos.NO:
							case (int)HeaderPos.MSG_TIME:
							case (int)HeaderPos.ABS_TIME:
							case (int)HeaderPos.IDLE_TIME:
								line.Append("|" + new string(' ', m_column_width[i] + 2));
								break;

							default:
								line.Append("+" + new string('-', m_column_width[i] + 2));
								break;
						}
					}
				}
				// Closing '+' so the line is as long as m_created_separator.
				line.Append("+");
			} else if (TracerMode == DataMode.REGISTER) {
				for (int i = 0; i < m_column_width.Length; i++) {
					if (m_column_width[i] != 0) {
						switch (i) {
							case (int)HeaderPos.NO:
							case (int)HeaderPos.MSG_TIME:
							case (int)HeaderPos.ABS_TIME:
							case (int)HeaderPos.IDLE_TIME:
								line.Append("|" + new string(' ', m_column_width[i] + 2));
								break;

							default:
								line.Append("+" + new string('-', m_column_width[i] + 2));
								break;
						}
					}
				}
				line.Append("+");
			}
			// Value mode also leaves the flags column open. The modes are mutually exclusive, so
			// this plain 'if' never adds to a line built above.
			if (TracerMode == DataMode.VALUE) {
				for (int i = 0; i < m_column_width.Length; i++) {
					if (m_column_width[i] != 0) {
						if ((i == (int)HeaderPos.NO) || (i == (int)HeaderPos.FLAGS) || (i == (int)HeaderPos.MSG_TIME) || (i == (int)HeaderPos.ABS_TIME) || (i == (int)HeaderPos.IDLE_TIME)) {
							line.Append("|" + new string(' ', m_column_width[i] + 2));
						} else {
							line.Append("+" + new string('-', m_column_width[i] + 2));
						}
					}
				}
				line.Append("+");
			}
			return line.ToString();
		}

		// Create header: |No.|Flags|Addr.|Nachr. Dauer|Abs. Zeit|Leerlaufzeit|Länge|Daten|Register|Registers|
		private string CreateHeader()
		{
			// Header texts indexed by HeaderPos, including the REGISTER and REGISTERS entries that
			// have no width slot.
			string[] h = new string[] {
				"No.",
				"Flags",
				"Addr.",
				"Msg. Time",
				"Abs. Time",
				"Idle Time",
				"Length",
				"Data",
				"Register",
				"Registers"
			};
			string[] th = new string[] {
				"Nr.",
				"Status",
				"Adr.",
				"Nachr. Dauer",
				"Abs. Zeit",
				"Leerlaufzeit",
				"Länge",
				"Daten",
				"Register",
				"Register"
			};

            string[] header = new string[th.Length];
            // Copies the German texts when Language.IsGerman is set, otherwise the English ones.
            System.Array.Copy(Language.IsGerman ? th : h, header, header.Length);

			// Every header cell is left-aligned and padded to its column width, then bordered by "
			// | ". A text longer than its width is not cut.
			System.Text.StringBuilder line = new System.Text.StringBuilder("| ");
			if (OutputMessageNumber) {
				line.Append(header[(int)HeaderPos.NO].PadRight(m_column_width[(int)HeaderPos.NO]) + " | ");
			}
			if (OutputFlags) {
				line.Append(header[(int)HeaderPos.FLAGS].PadRight(m_column_width[(int)HeaderPos.FLAGS]) + " | ");
			}
			if (OutputAddress) {
				line.Append(header[(int)HeaderPos.ADDR].PadRight(m_column_width[(int)HeaderPos.ADDR]) + " | ");
			}
			if (OutputMessageTime) {
                line.Append(header[(int)HeaderPos.MSG_TIME].PadRight(m_column_width[(int)HeaderPos.MSG_TIME]) + " | ");
			}
			if (OutputAbsoluteTime) {
                line.Append(header[(int)HeaderPos.ABS_TIME].PadRight(m_column_width[(int)HeaderPos.ABS_TIME]) + " | ");
			}
			if (OutputIdleTime) {
                line.Append(header[(int)HeaderPos.IDLE_TIME].PadRight(m_column_width[(int)HeaderPos.IDLE_TIME]) + " | ");
			}
			if (TracerMode == DataMode.RAW) {
				if (OutputLength) {
                    line.Append(header[(int)HeaderPos.LENGTH].PadRight(m_column_width[(int)HeaderPos.LENGTH]) + " | ");
				}
				if (OutputData) {
                    line.Append(header[(int)HeaderPos.DATA].PadRight(m_column_width[(int)HeaderPos.DATA]) + " | ");
				}
			} else if (TracerMode == DataMode.REGISTER) {
				if (OutputData) {
					// Register mode writes "Register" in the LENGTH-width cell and "Data" in the
					// DATA-width cell. Both are written only when OutputData is set, matching the
					// width layout.
					line.Append(header[(int)HeaderPos.REGISTER].PadRight(m_column_width[(int)HeaderPos.LENGTH]) + " | " +
								header[(int)HeaderPos.DATA].PadRight(m_column_width[(int)HeaderPos.DATA]) + " | ");
				}
			} else {
				if (OutputData) {
					// Value mode writes the data header over the LENGTH width and the registers
					// header over the DATA width. The registers header appears only when data
					// output is also on.
					line.Append(header[(int)HeaderPos.DATA].PadRight(m_column_width[(int)HeaderPos.LENGTH]) + " | ");
					if (OutputUsedRegister) {
						line.Append(header[(int)HeaderPos.REGISTERS].PadRight(m_column_width[(int)HeaderPos.DATA]) + " | ");
					}
				}
			}
			return line.ToString();
		}

		// Footer of the ascii file
		private string CreateFooter()
		{
			// The fixed text is right-aligned to the separator length. If it is longer than the
			// separator, PadLeft leaves it unchanged.
			int len = m_created_separator.Length;
			return "Sample Devices Inc. (https://www.devices.example)".PadLeft(len, ' ');
		}

		// create empty columns
		private string CreateEmptyColumns(int start, int end)
		{
			// Builds blank cells for the slots in [start, end) as the prefix of continuation rows.
			// Raw data passes Length-1 to blank every slot except DATA. Register and value data
			// pass Length-2 to leave out LENGTH and DATA, whose text follows.
			System.Text.StringBuilder cols = new System.Text.StringBuilder("| ");
			for (int i = start; i < end; i++) {
				if (m_column_width[i] != 0) {
					cols.Append(new string(' ', m_column_width[i]) + " | ");
				}
			}
			return cols.ToString();
		}

		private string CreateRawFlags(DorlenexTraceFormatter.RawSubMessageBase msg)
		{
			DorlenexTraceFormatter.RawSubMessage raw_msg;
			System.Text.StringBuilder flags = new System.Text.StringBuilder();
			// Status always takes 5 characters so the other flags stay in fixed positions.
			string status = msg.status;
			switch (status) {
				case "OK":
					flags.Append("OK   ");
					break;
				case "NACK":
					flags.Append("NACK ");
					break;
				case "ADDR":
					flags.Append("ADDR ");
					break;
				case "ERR":
					flags.Append("ERR  ");
					break;
				default:
					flags.Append("     ");
					break;
			}

			// Error sub-messages have only a status, and 8 spaces take the place of the direction,
			// start/stop and speed fields, keeping the total at 13.
			raw_msg = msg as DorlenexTraceFormatter.RawSubMessage;
			if (raw_msg == null) {
				flags.Append("        ");
				return flags.ToString();
			}

			status = raw_msg.direction;
			if ((status == "TX") || (status == "RX")) {
				flags.Append(raw_msg.direction + " ");
			} else {
				flags.Append("   ");
			}

			status = raw_msg.start_stop;
			switch (status) {
				case "SP":
                    flags.Append(raw_msg.start_stop + " ");
					break;
				// The start/stop values are two characters, with a space for a missing S or P, so
				// each branch appends 3 characters.
				case "S ":
					flags.Append(raw_msg.start_stop + " ");
					break;
				case " P":
					flags.Append(raw_msg.start_stop + " ");
					break;
				default:
					flags.Append("   ");
					break;
			}

			status = raw_msg.speed;
			if ((status == "LS") || (status == "HS")) {
                flags.Append(raw_msg.speed);
			} else {
				flags.Append("  ");
			}

			return flags.ToString();
		}

		private string CreateRegisterFlags(DorlenexTraceFormatter.RegisterMessageBase msg)
		{
			DorlenexTraceFormatter.RegisterMessage reg_msg;
			System.Text.StringBuilder flags = new System.Text.StringBuilder();
			string status = msg.status;
			switch (status) {
				case "OK":
					flags.Append("OK   ");
					break;
				case "NACK":
					flags.Append("NACK ");
					break;
				case "ERR":
					flags.Append("ERR  ");
					break;
				default:
					flags.Append("     ");
					break;
			}

			// Non-register messages fill the 8 characters of PEC and direction with spaces, so the
			// width stays 13 (5 + 8).
			reg_msg = msg as DorlenexTraceFormatter.RegisterMessage;
			if (reg_msg == null) {
				flags.Append("        ");
				return flags.ToString();
			}

			// PEC status is shown as a 6-character "PEC_x " code, where x is O, N or E.
			status = reg_msg.pec_status;
			switch (status) {
				case "OK":
					flags.Append("PEC_O ");
					break;
				case "NACK":
					flags.Append("PEC_N ");
					break;
				case "ERR":
					flags.Append("PEC_E ");
					break;
				default:
					flags.Append("      ");
					break;
			}

			status = reg_msg.direction;
			if ((status == "TX") || (status == "RX")) {
				flags.Append(reg_msg.direction);
			} else {
				flags.Append("  ");
			}
			return flags.ToString();
		}

		private string CreateValueFlags(DorlenexTraceFormatter.ValueMessageBase msg)
		{
			DorlenexTraceFormatter.ValueMessage value_msg;
			System.Text.StringBuilder flags = new System.Text.StringBuilder();
			switch (msg.status) {
				case "OK":
					flags.Append("OK  ");
					break;
				case "ERR":
					flags.Append("ERR ");
					break;
				default:
					flags.Append("    ");
					break;
			}

			// Non-value messages fill 9 spaces after the 4-character status, for 13 in all. A
			// value message reaches 13 only when its direction is two characters, because the
			// direction is appended as is.
			value_msg = msg as DorlenexTraceFormatter.ValueMessage;
			if (value_msg == null) {
				flags.Append("         ");
				return flags.ToString();
			}

			switch (value_msg.pec_status) {
				case "OK":
					flags.Append("OK  ");
					break;
				case "ERR":
				// A PEC NACK is shown the same as a PEC error.
				case "NACK":
					flags.Append("ERR ");
					break;
				default:
					flags.Append("    ");
					break;
			}

			switch (value_msg.out_of_range) {
				case "OK":
					flags.Append("OK ");
					break;
				case "RANGE":
					// "<>" marks a value outside its range.
					flags.Append("<> ");
					break;
				default:
					flags.Append("   ");
					break;
			}

			switch (value_msg.direction) {
				case "":
				case null:
					flags.Append("  ");
					break;
				default:
					flags.Append(value_msg.direction);
					break;
			}
			return flags.ToString();
		}

		/// <summary>
		/// Only the status is shown for plug-in messages. The padding brings the text to 9
		/// characters in value mode and 13 otherwise.
		/// </summary>
		private string CreatePlugInsFlags(DorlenexTraceFormatter.PlugInMessageBase msg)
		{
			string flags = "";
			switch (msg.status) {
				case "OK":
					flags = "OK  ";
					break;
				case "ERR":
					flags = "ERR ";
					break;
				default:
					flags = "    ";
					break;
			}

			if (TracerMode == DataMode.VALUE) {
				return flags += "     ";
			}

			return flags += "         ";
		}

		/// <summary>
		/// Formats a time string
		/// </summary>
		private string FormatTimeString(string time)
		{
            int pos_sep_time = 0;
			System.Globalization.NumberFormatInfo num_info = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
			// Looks for either ':' or the first character of the current culture's currency
			// decimal separator.
			char[] sep_time_list = { ':', num_info.CurrencyDecimalSeparator[0] };

			pos_sep_time = time.IndexOfAny(sep_time_list);
			// Left-pads so the first separator lands at index 3. "1:02:03.456" has it at index 1
			// and gets two spaces; a separator beyond index 3 leaves the text unchanged.
			if ((pos_sep_time != -1) && (pos_sep_time <= 3)) {
				time = new string(' ', (3 - pos_sep_time)) + time;
			}

			// Only strings shorter than 10 characters are padded. Longer times keep their full
			// length.
			return time.PadRight(10, ' ');
		}

		// To craete a message time, an absolut time or a idle time
		private string CreateTime(int index, int sub_index)
		{
			// Holds whichever time string is being formatted. It stays empty on continuation rows,
			// so those cells become blanks of the same width.
			string idle_time = "";
			string time = "";

			// Times appear only on the first row of a message (sub_index 0). Later sub-messages
			// get blank cells so the columns stay aligned.
			if (sub_index == 0) {
				if (OutputMessageTime) {
					idle_time = FormatTimeString(m_dorlenex_formatter.GetMsgTime(index));
					// Time strings are right-aligned within their column.
					time += (idle_time.PadLeft(m_column_width[(int)HeaderPos.MSG_TIME], ' ')) + " | ";
				}
				if (OutputAbsoluteTime) {
					if (!AbsoluteTimeCompleteFormat) {
						// The short or the complete absolute format is chosen to match the width
						// picked in CalculateColumnWidth. Both are shifted by AbsoluteTimeOffset.
						idle_time = FormatTimeString(m_dorlenex_formatter.GetAbsTime(index, AbsoluteTimeOffset));
					} else {
						idle_time = FormatTimeString(m_dorlenex_formatter.GetAbsTimeComplete(index, AbsoluteTimeOffset));
					}

					time += (idle_time.PadLeft(m_column_width[(int)HeaderPos.ABS_TIME], ' ')) + " | ";
				}
				if (OutputIdleTime) {
					idle_time = FormatTimeString(m_dorlenex_formatter.GetToPrevMsgTime(index));
					time += (idle_time.PadLeft(m_column_width[(int)HeaderPos.IDLE_TIME], ' ')) + " | ";
				}
			} else {
				if (OutputMessageTime) {
					time += (idle_time.PadLeft(m_column_width[(int)HeaderPos.MSG_TIME], ' ')) + " | ";
				}
				if (OutputAbsoluteTime) {
					time += (idle_time.PadLeft(m_column_width[(int)HeaderPos.ABS_TIME], ' ')) + " | ";
				}
				if (OutputIdleTime) {
					time += (idle_time.PadLeft(m_column_width[(int)HeaderPos.IDLE_TIME], ' ')) + " | ";
				}
			}
			return time;
		}

		/// <summary>
		/// Used to split the msg
		/// </summary>
		private List<string> SplitString2List(string data_string, int width, string char_before_next_word, string char_after_previous_word)
		{
			// A zero width means the column is omitted, and the empty list makes callers write no
			// rows for it. Text that fits comes back as one padded entry. Longer text is wrapped
			// by the hex or decimal splitter, following the formatter's DataAsHex flag.
			if (width == 0) {
				return new List<string>();
			} else if (data_string.Length <= width) {
				return new List<string> { data_string.PadRight(width, ' ') };
			} else {
				if (!m_dorlenex_formatter.DataAsHex) {
					return DecSplit(data_string, width, char_before_next_word, char_after_previous_word);
				}
				return HexSplit(data_string, width, char_before_next_word, char_after_previous_word);
			}
		}

		/// <summary>
		/// Split the string in hexadecimal format
		/// </summary>
		private List<string> HexSplit(string data_string, int width, string char_before_next_word, string char_after_previous_word)
		{
			// Returns rows that are each padded to exactly width characters. string_len counts the
			// characters not yet consumed, and the loop ends once it reaches zero or below.
			List<string> result = new List<string>();
			string sub_result = "";
			int last_whitespace_pos;
			int split_string_pos = 0;
			int string_len = data_string.Length;

			do {
				if ((split_string_pos + width) > data_string.Length) {
					sub_result = data_string.Substring(split_string_pos, (data_string.Length - split_string_pos));
                } else {
					sub_result = data_string.Substring(split_string_pos, width);
				}

				int working_width;
				bool marker_added = false;
				// A newline in the chunk ends the row early and appends char_after_previous_word.
				// Example: "AB\nCD", width 4, marker "!" gives "AB! " and advances 3, which steps
				// over the '\n'; the next row is "CD  ".
				if (sub_result.IndexOf("\n") != -1) {
					sub_result = (sub_result.Substring(0, sub_result.IndexOf("\n")) + char_after_previous_word);
					working_width = sub_result.Length;
					marker_added = char_after_previous_word.Length > 0;
					sub_result = sub_result.PadRight(width, ' ');
				} else {
					working_width = width;
					// When the character just after a full chunk is a space, the chunk ends on a
					// word boundary. It is taken whole and the space is skipped. Example: "AA BB
					// CC DD" at width 5 gives "AA BB", then "CC DD".
					if ((((split_string_pos + working_width) + 1) < data_string.Length) && (data_string[(split_string_pos + working_width)] == ' ')) {
						split_string_pos += (working_width + 1);
						string_len -= (working_width + 1);
						result.Add(sub_result.PadRight(width, ' '));
						continue;
					}
				}

				// Otherwise, if more text follows and the chunk does not end with the marker, the
				// row is cut back to the last char_before_next_word and that delimiter is skipped.
				// With no delimiter in the chunk, it is cut hard at width.
				if (!marker_added && ((sub_result[(sub_result.Length - 1)].ToString() != char_after_previous_word) && ((split_string_pos + working_width) < data_string.Length))) {
					last_whitespace_pos = sub_result.LastIndexOf(char_before_next_word);
					if (last_whitespace_pos != -1) {
						// Keeps the cut inside the string so Substring cannot run past its end.
						if ((split_string_pos + last_whitespace_pos) >= data_string.Length) {
							last_whitespace_pos = (data_string.Length - split_string_pos) - 1;
						}
						sub_result = data_string.Substring(split_string_pos, last_whitespace_pos);
						split_string_pos += (last_whitespace_pos + 1);
						string_len -= (last_whitespace_pos + 1);
					} else {
						split_string_pos += working_width;
						string_len -= working_width;
					}
				} else {
					split_string_pos += working_width;
					string_len -= working_width;
				}
                result.Add(sub_result.PadRight(width, ' '));
			} while (string_len > 0);
			return result;
		}

		/// <summary>
		/// Split the string in decimal format
		/// </summary>
		private List<string> DecSplit(string data_string, int width, string char_before_next_word, string char_after_previous_word)
		{
			// Works like HexSplit but has no check for a space right after a full chunk.
			List<string> result = new List<string>();
			string sub_result = "";
			int last_whitespace;
			int split_string_pos = 0;
			int string_len = data_string.Length;
			int dig_per_line = 4;

			// Rounds the width down to a multiple of 4, so 18 becomes 16. Each row is padded only
			// to this reduced width.
			width -= (width % dig_per_line);

			do {
				if (((split_string_pos + width) > data_string.Length)) {
					sub_result = data_string.Substring(split_string_pos, (data_string.Length - split_string_pos));
				} else {
					sub_result = data_string.Substring(split_string_pos, width);
				}
				int p_width;
				bool marker_added = false;
				// A newline ends the row early. Adding the one-character marker makes the advance
				// skip the '\n', as in HexSplit.
				if (sub_result.IndexOf("\n") != -1) {
					sub_result = (sub_result.Substring(0, sub_result.IndexOf("\n")) + char_after_previous_word);
					p_width = sub_result.Length;
					marker_added = char_after_previous_word.Length > 0;
					sub_result = sub_result.PadRight(width, ' ');
				} else {
					p_width = width;
				}

				// Cuts back to the last delimiter when more text follows. Otherwise it advances by
				// the full (reduced) width.
				if (!marker_added && ((sub_result[(sub_result.Length - 1)].ToString() != char_after_previous_word) && ((split_string_pos + p_width) < data_string.Length))) {
					last_whitespace = sub_result.LastIndexOf(char_before_next_word);
					if (last_whitespace != -1) {
						if ((split_string_pos + last_whitespace) >= data_string.Length) {
							last_whitespace = (data_string.Length - split_string_pos) - 1;
						}
						sub_result = data_string.Substring(split_string_pos, last_whitespace);
						split_string_pos += (last_whitespace + 1);
						string_len -= (last_whitespace + 1);
					} else {
						split_string_pos += p_width;
						string_len -= p_width;
					}
				} else {
					split_string_pos += p_width;
					string_len -= p_width;
				}
				result.Add(sub_result.PadRight(width, ' '));
			} while (string_len > 0);

			return result;
		}

		//|             | OK RX  |  0  |  |
		private List<string> CreateRawData(string data)
		{
			List<string> lst;
			string sub_string = "";

			// Wraps at spaces, and "!" marks rows that ended at a newline in the data.
			lst = SplitString2List(data, m_column_width[(int)HeaderPos.DATA], " ", "!");

			// Zero or one row needs no continuation prefix, so the list is returned unchanged.
			if (lst.Count <= 1) {
				return lst;
			}

			List<string> result = new List<string>();
			// The first row is returned bare because the caller has already written the other
			// cells on that line. Later rows start with blank cells for every slot except DATA, so
			// their text falls under the data column.
			foreach (string i in lst) {
				sub_string += i;
				result.Add(sub_string);
				sub_string = CreateEmptyColumns(0, (m_column_width.Length - 1));
			}
			return result;
		}

		private List<string> CreateRegisterData(string register, string data)
		{
			List<string> split_string;
			List<string> lst;
			List<string> result;
			int len_dat = 0;
			int len_reg = 0;
			int max_itr = 0;
			string output;
			string dummy = "";

			result = new List<string>();

			// With no value, as for an error description, the register text spans both cells. Its
			// width is LENGTH + DATA + 3 because the border between them is absorbed; for example
			// 21 + 18 + 3 = 42.
			if ((data == "") && OutputData) { // Only the register will be printed
				split_string = SplitString2List(register, (m_column_width[(int)HeaderPos.DATA] + m_column_width[(int)HeaderPos.LENGTH] + 3), " ", "");
				output = "";
				foreach (string i in split_string) {
					output += i;
					result.Add(output);
					output = CreateEmptyColumns(0, (m_column_width.Length - 2));
				}
			} else {
				if (OutputData) {
					split_string = SplitString2List(data, m_column_width[(int)HeaderPos.DATA], " ", "!");
					len_dat = split_string.Count;

					// Register names wrap at spaces, with a space as the end-of-line marker.
					lst = SplitString2List(register, m_column_width[(int)HeaderPos.LENGTH], " ", " ");
					len_reg = lst.Count;
				} else {
					split_string = new List<string>();
					lst = new List<string>();
				}

				// The row count is the larger of the two wrapped lists. The shorter side is filled
				// with blank cells of its column width.
				max_itr = ((len_dat < len_reg) ? len_reg : len_dat);
				output = "";
				for (int i = 0; i < max_itr; i++) {
					if (OutputData) {
						if (i < len_reg) {
							output += lst[i];
						} else {
							output += dummy.PadRight(m_column_width[(int)HeaderPos.LENGTH], ' ');
						}

						if (OutputData) {
							output += " | ";
						}

						if (i < len_dat) {
							output += split_string[i];
						} else {
							output += dummy.PadRight(m_column_width[(int)HeaderPos.DATA], ' ');
						}
					}

					result.Add(output);
					// Continuation rows get blank cells for every slot before LENGTH, so the
					// register and value cells line up under their headers.
					output = CreateEmptyColumns(0, (m_column_width.Length - 2));
				}
			}
			return result;
		}

		private List<string> CreateValueData(string data, IEnumerable<string> registers)
		{
			List<string> split_string;
			List<string> lst;
			List<string> result;
			int len_dat = 0;
			int len_reg = 0;
			int max_itr = 0;
			string output;
			string dummy = "";

			result = new List<string>();

			// A null register list means an error text, which spans both cells, or only the LENGTH
			// cell when no register column is written. The plug-in path passes an empty list
			// instead, so its value uses only the LENGTH cell.
			if ((registers == null) && OutputData) { // Only the data will be printed
				split_string = SplitString2List(data, (m_column_width[(int)HeaderPos.LENGTH] + m_column_width[(int)HeaderPos.DATA] + (OutputUsedRegister ? 3 : 0)), " ", " ");
				output = "";
				foreach (string i in split_string) {
					output += i;
					result.Add(output);
					output = CreateEmptyColumns(0, (m_column_width.Length - 2));
				}
			} else {
				if (OutputData) {
					split_string = SplitString2List(data, m_column_width[(int)HeaderPos.LENGTH], " ", " ");
					len_dat = split_string.Count;
				} else {
					split_string = new List<string>();
				}

				if (OutputUsedRegister && registers != null) {
					string used_count = "";
					foreach (string reg in registers) {
						// Each register is padded to the DATA width before splitting, so every
						// register tends to fall on its own row. Example with width 8 and ["R1",
						// "R2"]: "R1      R2      " splits into "R1      " and "R2      ".
						used_count += reg.PadRight(m_column_width[(int)HeaderPos.DATA], ' ');
					}

					lst = SplitString2List(used_count, m_column_width[(int)HeaderPos.DATA], " ", " ");
					len_reg = lst.Count;
				} else {
					lst = new List<string>();
				}

				// Rows continue until both the data text and the register list are used up, with
				// blanks filling the shorter one.
				max_itr = ((len_dat < len_reg) ? len_reg : len_dat);
				output = "";
				for (int i = 0; i < max_itr; i++) {
					if (OutputData) {
						if (i < len_dat) {
							output += split_string[i];
						} else {
							output += dummy.PadRight(m_column_width[(int)HeaderPos.LENGTH], ' ');
						}

						if (OutputUsedRegister) {
							// The border between the data and register cells is written only when
							// the register column exists.
							output += " | ";
						}
					}

					if (OutputUsedRegister) {
						if (i < len_reg) {
							output += lst[i];
						} else {
							output += dummy.PadRight(m_column_width[(int)HeaderPos.DATA], ' ');
						}
					}

					result.Add(output);
					output = CreateEmptyColumns(0, (m_column_width.Length - 2));
				}
			}
			return result;
		}

		private string CreateAddress(DorlenexTraceFormatter.RawSubMessage raw_sub_msg)
		{
			// The address and its alias are joined with a single space. The writers cut the result
			// to the address column width.
			return raw_sub_msg.i2c_addr + " " + raw_sub_msg.i2c_addr_alias;
		}

		private string CreateAddress(DorlenexTraceFormatter.RegisterMessage reg_msg)
		{
			return reg_msg.i2c_addr + " " + reg_msg.i2c_addr_alias;
		}

		private string CreateAddress(DorlenexTraceFormatter.ValueMessage val_msg)
		{
			return val_msg.i2c_addr + " " + val_msg.i2c_addr_alias;
		}

		private string CreateAddress(DorlenexTraceFormatter.PlugInMessage plugins_sub_msg)
		{
			return plugins_sub_msg.i2c_addr + " " + plugins_sub_msg.i2c_addr_alias;
		}

		/// <summary>
		/// Write one message into the file
		/// </summary>
		private void WriteRawMessage(DorlenexTraceFormatter.RawSubMessageBase[] msg, int index)
		{
			// Writes one or more table rows per sub-message, with the sub-separator only between
			// sub-messages. WriteMessage adds the closing '=' separator.
			DorlenexTraceFormatter.RawSubMessageBase raw_sub_msgbase;
			DorlenexTraceFormatter.RawSubMessage raw_sub_msg;
			DorlenexTraceFormatter.RawSubMessageError raw_sub_msg_error;
			string dummy = "";
			// Remembers the last address written within this message. A sub-message with the same
			// address gets a blank cell so repeats are not printed again.
			string address = "";

			for (int i = 0; i < msg.Length; i++) {
				raw_sub_msgbase = msg[i];
				raw_sub_msg = raw_sub_msgbase as DorlenexTraceFormatter.RawSubMessage;
				raw_sub_msg_error = raw_sub_msgbase as DorlenexTraceFormatter.RawSubMessageError;

				m_stream.Write("| ");

				// Number of the message
				if (OutputMessageNumber) {
					// The message number is printed only on the first sub-message row.
					if (i == 0) {
						m_stream.Write(index.ToString().PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					}
				}

				// Flags
				if (OutputFlags) {
					// Only full raw sub-messages get flags here; error entries get a blank flags
					// cell.
					if (raw_sub_msg != null) {
						m_stream.Write(CreateRawFlags(raw_sub_msgbase).PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					}
				}

				// Address
				if (OutputAddress) {
					if ((raw_sub_msg != null) && (CreateAddress(raw_sub_msg) != address)) {
						address = CreateAddress(raw_sub_msg);
						// An address longer than the column is cut. For example, a 16-character
						// address in a 12-wide column keeps its first 12 characters.
						if (address.Length > m_column_width[(int)HeaderPos.ADDR]) {
							address = address.Remove(m_column_width[(int)HeaderPos.ADDR], (address.Length - m_column_width[(int)HeaderPos.ADDR]));
						}

						m_stream.Write(address.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
					}
				}

				// Time
				m_stream.Write(CreateTime(index, i));

				// Length
				if (OutputLength) {
					if (raw_sub_msg != null) {
						m_stream.Write(raw_sub_msg.data_length.PadLeft(m_column_width[(int)HeaderPos.LENGTH], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.LENGTH], ' ') + " | ");
					}
				}

				// Data
				if (OutputData) {
					// Each wrapped data row is ended with WriteLine. Continuation rows carry their
					// own blank prefix from CreateRawData.
					List<string> temp;
					if (raw_sub_msg != null) {
						temp = CreateRawData(raw_sub_msg.data);
						for (int j = 0; j < temp.Count; j++) {
							m_stream.WriteLine((temp[j] + " |"));
						}
					} else if (raw_sub_msg_error != null) {
						// An error's description is placed in the data cell, wrapped like data.
						temp = CreateRawData(raw_sub_msg_error.error_description);
						for (int j = 0; j < temp.Count; j++) {
							m_stream.WriteLine((temp[j] + " |"));
						}
					} else {
						m_stream.WriteLine(dummy.PadLeft(m_column_width[(int)HeaderPos.DATA], ' ') + " |");
					}
				} else {
					// Without a data column the row ends right after the last enabled cell.
					m_stream.WriteLine("");
				}
				if ((i + 1) < msg.Length) {
					m_stream.WriteLine(m_created_sub_separator);
				}
			}
		}

		private void WriteRegisterMessage(DorlenexTraceFormatter.RegisterMessageBase[] msg, int index)
		{
			DorlenexTraceFormatter.RegisterMessage reg_msg;
			DorlenexTraceFormatter.RegisterMessageBase reg_msgbase;
			DorlenexTraceFormatter.RegisterMessageError reg_msg_error;
			string dummy = "";
			string address = "";

			for (int i = 0; i < msg.Length; i++) {
				m_stream.Write("| ");
				reg_msgbase = msg[i];
				reg_msg = reg_msgbase as DorlenexTraceFormatter.RegisterMessage;
				reg_msg_error = reg_msgbase as DorlenexTraceFormatter.RegisterMessageError;

				// Number of the message
				if (OutputMessageNumber) {
					if (i == 0) {
						m_stream.Write((index.ToString()).PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					}
				}

				// Flags
				if (OutputFlags) {
					// Flags are built from any non-null entry. Error entries show their status
					// plus blank space for the PEC and direction fields.
					if (reg_msgbase != null) {
						m_stream.Write(CreateRegisterFlags(reg_msgbase).PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					}
				}

				// Address
				if (OutputAddress) {
					if ((reg_msg != null) && (CreateAddress(reg_msg) != address)) {
						address = CreateAddress(reg_msg);
						if (address.Length > m_column_width[(int)HeaderPos.ADDR]) {
							address = address.Remove(m_column_width[(int)HeaderPos.ADDR], (address.Length - m_column_width[(int)HeaderPos.ADDR]));
						}

						m_stream.Write(address.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
					}
				}

				// Time
				m_stream.Write(CreateTime(index, i));

				// Data
				if (OutputData) {
					List<string> temp;
					if (reg_msg != null) {
						// The register cell text is the name followed by the register value in
						// parentheses, while the message value goes to the data cell.
						temp = CreateRegisterData((reg_msg.reg_name + String.Format(" ({0})", reg_msg.reg_value)), reg_msg.value);
						for (int j = 0; j < temp.Count; j++) {
							if (j < (temp.Count - 1)) {
								m_stream.WriteLine(temp[j] + " |");
							} else {
								// The last wrapped row is not ended here; the WriteLine after the
								// data section ends it in every case.
								m_stream.Write(temp[j] + " |");
							}
						}
					} else if (reg_msg_error != null) {
						// An empty value makes CreateRegisterData spread the error text over both
						// cells.
						temp = CreateRegisterData(reg_msg_error.error_description, "");
						for (int j = 0; j < temp.Count; j++) {
							if (j < (temp.Count - 1)) {
								m_stream.WriteLine(temp[j] + " |");
							} else {
								m_stream.Write(temp[j] + " |");
							}
						}
					} else {
						// With neither a register entry nor an error, both cells are written
						// blank.
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.LENGTH], ' ') + " | ");
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.DATA], ' ') + " | ");
					}
				}
				m_stream.WriteLine("");

				if ((i + 1) < msg.Length) {
					m_stream.WriteLine(m_created_sub_separator);
				}
			}
		}

		// Write Message in Value mode
		private void WriteValueMessage(DorlenexTraceFormatter.ValueMessageBase[] msg, int index)
		{
			DorlenexTraceFormatter.ValueMessageBase value_msgbase;
			DorlenexTraceFormatter.ValueMessage value_msg;
			DorlenexTraceFormatter.ValueMessageError value_msg_error;
			string dummy = "";
			string address = "";

			for (int i = 0; i < msg.Length; i++) {
				m_stream.Write("| ");
				value_msgbase = msg[i];
				value_msg = value_msgbase as DorlenexTraceFormatter.ValueMessage;
				value_msg_error = value_msgbase as DorlenexTraceFormatter.ValueMessageError;

				// Number of the message
				if (OutputMessageNumber) {
					if (i == 0) {
						m_stream.Write((index.ToString()).PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					}
				}

				// Flags
				if (OutputFlags) {
					if (value_msgbase != null) {
						m_stream.Write(CreateValueFlags(value_msgbase).PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					}
				}

				// Address
				if (OutputAddress) {
					if (value_msg != null) {
						if (CreateAddress(value_msg) != address) {
							address = CreateAddress(value_msg);
							if (address.Length > m_column_width[(int)HeaderPos.ADDR]) {
								address = address.Remove(m_column_width[(int)HeaderPos.ADDR], (address.Length - m_column_width[(int)HeaderPos.ADDR]));
							}
							m_stream.Write(address.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
						} else {
							m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
						}
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
					}
				}

				// Time
				m_stream.Write(CreateTime(index, i));

				// Data
				if (OutputData) {
					List<string> temp;

					if (value_msg != null) {
						// The value text is the name, a colon and the value. The register list
						// feeds the second cell when OutputUsedRegister is set.
						temp = CreateValueData((value_msg.name + String.Format(": {0}", value_msg.value)), (value_msg.registers));
						for (int j = 0; j < temp.Count; j++) {
							if (j < (temp.Count - 1)) {
								m_stream.WriteLine(temp[j] + " |");
							} else {
								m_stream.Write(temp[j] + " |");
							}
						}

					} else if (value_msg_error != null) {
						// A null register list makes the error text use the combined cell width in
						// CreateValueData.
						temp = CreateValueData(value_msg_error.error_description, null);
						for (int j = 0; j < temp.Count; j++) {
							if (j < (temp.Count - 1)) {
								m_stream.WriteLine(temp[j] + " |");
							} else {
								m_stream.Write(temp[j] + " |");
							}
						}
					} else {
						if (OutputData) {
							m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.LENGTH], ' ') + " | ");
						}

						if (OutputUsedRegister) {
							m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.DATA], ' ') + " |");
						}
					}
				}
				// Ends the last row of the sub-message whether or not data cells were written.
				m_stream.WriteLine();

				if (i < (msg.Length - 1)) {
					m_stream.WriteLine(m_created_sub_separator);
				}
			}
		}

		private void WritePlugInsMessage(DorlenexTraceFormatter.PlugInMessageBase[] msg, int index)
		{
			DorlenexTraceFormatter.PlugInMessageBase plug_msgbase;
			DorlenexTraceFormatter.PlugInMessage plug_msg;
			DorlenexTraceFormatter.PlugInMessageError plug_msg_error;
			string dummy = "";
			string address = "";

			for (int i = 0; i < msg.Length; i++) {
				m_stream.Write("| ");
				plug_msgbase = msg[i];
				plug_msg = plug_msgbase as DorlenexTraceFormatter.PlugInMessage;
				plug_msg_error = plug_msgbase as DorlenexTraceFormatter.PlugInMessageError;

				// Number of the message
				if (OutputMessageNumber) {
					if (i == 0) {
						m_stream.Write((index.ToString()).PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.NO], ' ') + " | ");
					}
				}

				// Flags
				if (OutputFlags) {
					if (plug_msgbase != null) {
						m_stream.Write(CreatePlugInsFlags(plug_msgbase).PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.FLAGS], ' ') + " | ");
					}
				}

				// Address
				if (OutputAddress) {
					if (plug_msg != null) {
						if (CreateAddress(plug_msg) != address) {
							address = CreateAddress(plug_msg);
							if (address.Length > m_column_width[(int)HeaderPos.ADDR]) {
								address = address.Remove(m_column_width[(int)HeaderPos.ADDR], (address.Length - m_column_width[(int)HeaderPos.ADDR]));
							}
							m_stream.Write(address.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
						} else {
							m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
						}
					} else {
						m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.ADDR], ' ') + " | ");
					}
				}

				// Time
				m_stream.Write(CreateTime(index, i));

				// Data
				if (OutputData) {
					List<string> temp;

					if (plug_msg != null) {
						// An empty but non-null register list keeps the value in the LENGTH cell.
						// When OutputUsedRegister is set, the register cell becomes a single blank
						// row.
						temp = CreateValueData(plug_msg.value, new List<string>() { });
						for (int j = 0; j < temp.Count; j++) {
							if (j < (temp.Count - 1)) {
								m_stream.WriteLine(temp[j] + " |");
							} else {
								m_stream.Write(temp[j] + " |");
							}
						}

					} else if (plug_msg_error != null) {
						// As in value mode, passing null lets the error description span both data
						// cells.
						temp = CreateValueData(plug_msg_error.error_description, null);
						for (int j = 0; j < temp.Count; j++) {
							if (j < (temp.Count - 1)) {
								m_stream.WriteLine(temp[j] + " |");
							} else {
								m_stream.Write(temp[j] + " |");
							}
						}
					} else {
                        // With neither a plug-in entry nor an error, blank cells are written for
                        // the data text and, if enabled, the register column.
                        m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.LENGTH], ' ') + " | ");
						if (OutputUsedRegister) {
							m_stream.Write(dummy.PadLeft(m_column_width[(int)HeaderPos.DATA], ' ') + " |");
						}
					}
				}
				m_stream.WriteLine();

				if (i < (msg.Length - 1)) {
					m_stream.WriteLine(m_created_sub_separator);
				}
			}
		}

		/// <summary>
		/// Write one message into the file
		/// The mutex of m_dorlenex_formatter must be entered when
		/// this method is called by another thread
		/// </summary>
		public void WriteMessage(int index)
		{
			if (TracerMode == DataMode.RAW) {
				DorlenexTraceFormatter.RawSubMessageBase[] raw_msg;
				raw_msg = m_dorlenex_formatter.GetRawMsg(index).ToArray();
				WriteRawMessage(raw_msg, index);
			} else if (TracerMode == DataMode.REGISTER) {
				DorlenexTraceFormatter.PlugInMessageBase[] plugIns_msg;
				DorlenexTraceFormatter.PlugInMessageError plugIns_msg_err;
				// In register and value modes the plug-in output is checked first. Element 0 is
				// read, so the formatter must return at least one entry for this index.
				plugIns_msg = m_dorlenex_formatter.GetPlugInMsg(index).ToArray();
				plugIns_msg_err = plugIns_msg[0] as DorlenexTraceFormatter.PlugInMessageError;
				
				// Only an "Unknown IC" error as the first entry falls back to the plain register
				// rendering. Any other result, including other errors, is written as plug-in
				// output.
				if ((plugIns_msg_err != null) && (plugIns_msg_err.error_description == "Unknown IC")) {
					DorlenexTraceFormatter.RegisterMessageBase[] reg_msg;
					reg_msg = m_dorlenex_formatter.GetRegisterMsg(index).ToArray();
					WriteRegisterMessage(reg_msg, index);
				} else {
					WritePlugInsMessage(plugIns_msg, index);
				}
			} else {
				DorlenexTraceFormatter.PlugInMessageBase[] plugIns_msg;
				DorlenexTraceFormatter.PlugInMessageError plugIns_msg_err;
				plugIns_msg = m_dorlenex_formatter.GetPlugInMsg(index).ToArray();
                plugIns_msg_err = plugIns_msg[0] as DorlenexTraceFormatter.PlugInMessageError;
				
				// Value mode uses the same fallback, rendering plain value messages when the
				// plug-in lookup reports an unknown IC.
				if ((plugIns_msg_err != null) && (plugIns_msg_err.error_description == "Unknown IC")) {
					DorlenexTraceFormatter.ValueMessageBase[] value_msg;
					value_msg = m_dorlenex_formatter.GetValueMsg(index).ToArray();
					WriteValueMessage(value_msg, index);
				} else {
					WritePlugInsMessage(plugIns_msg, index);
				}
			}
			// Every message block ends with the full separator, which also serves as the border
			// above the next message.
			m_stream.WriteLine(m_created_separator);
		}

		/// <summary>
		/// Write data to file
		/// </summary>
		protected override void WriteBackend(System.IO.StreamWriter stream)
		{
			bool wait_for_gui = false;
			// The formatter is created in the DorlenexTraceValueList setter, so a missing list is
			// rejected before the formatter is used.
			if (DorlenexTraceValueList == null) {
				throw new Exception("The DorlenexTraceValueList property has not been set.");
			}

			// The address and data display options are copied to the formatter before any text is
			// built, so widths and split mode follow the current settings.
			m_dorlenex_formatter.I2cAddressesAs8Bit = this.I2cAddressesAs8Bit;
			m_dorlenex_formatter.I2cAddressesAsHex = this.I2cAddressesAsHex;
			m_dorlenex_formatter.DataAsHex = this.DataAsHex;
			m_stream = stream;

			// Widths, separators and the header are built under the formatter's mutex because
			// CalculateColumnWidth reads the list count and address map.
			m_dorlenex_formatter.MutexEnter();
			try {
				m_column_width = CalculateColumnWidth();
				m_created_separator = CreateSeparator();
				m_created_sub_separator = CreateSubSeparator();
				//Write header
				m_stream.WriteLine(m_created_separator);
				m_stream.WriteLine(CreateHeader());
				m_stream.WriteLine(m_created_separator);
			} finally {
				m_dorlenex_formatter.MutexExit();
			}
			
			//Write all messages in blocks to the file 
			for (int i = VirtualStartIndex; i <= VirtualStopIndexSaturated; i += 100) {
				m_dorlenex_formatter.MutexEnter();
				try {
					CheckForUnmodifiedData();
					for (int j = 0; j < 100; j++) {
						if ((i + j) > VirtualStopIndexSaturated) {
							break;
						}
						WriteMessage(i + j);
						// A false return from OnStatusChanged stops the export. Both loops are
						// left, and the final check and footer still follow.
						wait_for_gui = !OnStatusChanged(i + j);
                        
						if (wait_for_gui) {
							break;
						}
					}
					if (wait_for_gui) {
						break;
					}
				} finally {
					m_dorlenex_formatter.MutexExit();
				}
			}
			// Called once more after the last block, as it is at the start of each block.
			CheckForUnmodifiedData();

			// Write footer
			m_stream.WriteLine(CreateFooter());
		}
	}
}
