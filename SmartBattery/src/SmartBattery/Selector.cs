/*
 * Decodes traced SMBus word messages for a smart battery selector into formatted text in a
 * RichTextBox. A static device description lists the accepted bus address ranges, and SmbCommands
 * lists the three word-sized command codes this decoder understands. InterpretData is the entry
 * point for each message: it captures the box's current font and a bold copy, then dispatches on
 * the command code to a per-register routine. Each routine writes the register header through
 * OutputRegisterName, then one labelled line per bit field, each ending with the raw field bits
 * from Word2BitString.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.SmbMessageParser;
using static brabevex.I2cApi.DotNet.PlugInInterface;

namespace SmartBattery {
    /// <summary>
    /// Holds only the two fonts used while writing one message; every decoding step writes straight
    /// into the caller's RichTextBox and keeps no other state between calls.
    /// </summary>
    sealed class Selector {
		
        /// <summary>
        /// Plain font taken from the output box on each InterpretData call. It and the bold font
        /// are null until that method has run, so the private Interpret_ methods must only be
        /// reached through it.
        /// </summary>
        Font m_std_font;
        Font m_bold_font;

		/// <summary>
		/// Builds the device record for this decoder. Its three address ranges leave out 0x04-0x07
		/// and 0x78-0x7b, so addresses in those gaps are not listed for it.
		/// </summary>
		public static Device DeviceDescription() {
			
			ArrayList addresses = new ArrayList();
			addresses.Add(new I2cAddressRange(new I2cAddress(0x00,false),new I2cAddress(0x03,false)));
			addresses.Add(new I2cAddressRange(new I2cAddress(0x08,false),new I2cAddress(0x77,false)));
			addresses.Add(new I2cAddressRange(new I2cAddress(0x7c,false),new I2cAddress(0x7f,false)));
			return new Device("SBS Forum", "Smart Battery Selector", "Smart Battery Selector - Revision 1.1", addresses, DeviceType.DEVICE_TYPE_SMART_BATTERY );

		}

		/// <summary>
		/// Declares every command code decoded below as a word transfer. These are the same three
		/// codes InterpretData dispatches on, and a code added here prints nothing until a matching
		/// case is added there, since that switch has no default.
		/// </summary>
		public Cmd2TypeMap SmbCommands() {
			
			Cmd2TypeMap commands = new Cmd2TypeMap();
			commands.Add(0x01, MessageType.WORD); // Selector State
			commands.Add(0x02, MessageType.WORD); // Selector Presets
			commands.Add(0x04, MessageType.WORD); // Selector Info
			return commands;

		}

        /// <summary>
        /// Renders bits stop_bit down to start_bit, inclusive, most significant first, so the text
        /// reads in the same order as the field label. For data 0x2345, start 12 and stop 15 give
        /// "0010". If start_bit is greater than stop_bit the loop never runs and the result is
        /// empty.
        /// </summary>
        private string Word2BitString(ushort data, int start_bit, int stop_bit) {
            string bit_string = "";
            for (int i = stop_bit; i > (start_bit - 1); i--) {
                if ((data & (0x0001 << i)) == 0) {
                    bit_string += "0";
                } else {
                    bit_string += "1";
                }
            }
            return bit_string;
        }

        /// <summary>
        /// Writes the bold header line naming the register and its command code in two hex digits.
        /// Only READ_WORD and WRITE_WORD get a "Reading"/"Writing" prefix; any other message type
        /// gets the name alone.
        /// </summary>
        private void OutputRegisterName(SmbTracerMessageCmd msg, string name, RichTextBox result) {
            // SelectionFont set before each SelectedText assignment decides the font of the text
            // inserted next. Every insertion lands at the caret and the caret then follows it, so
            // the assignments build the output in order.
            result.SelectionFont = m_bold_font;
            switch (msg.Type) {
                case SmbTracerMessage.MessageType.READ_WORD:
                    result.SelectedText = "Reading ";
                    break;
                case SmbTracerMessage.MessageType.WRITE_WORD:
                    result.SelectedText = "Writing ";
                    break;
            }
            result.SelectedText = "\"" + name + "\" (0x" + msg.command.ToString("X2") + ")\n";
        }

        /// <summary>
        /// Decodes the four nibbles of the state word. Each of the upper three fields is pulled out
        /// with a shift followed by a 0x0f mask; shift binds tighter than &amp;, so the result is
        /// always in 0..15. Several codes mean different things on reads and writes, so msg.Type is
        /// consulted in those cases.
        /// </summary>
        private void Interpret_SelectorState(SmbTracerMessageCmdWord msg, RichTextBox result) {
            OutputRegisterName(msg, "Selector State", result);
            result.SelectionFont = m_bold_font;
            result.SelectedText = "  15-12: SMB: ";
            result.SelectionFont = m_std_font;

            // For 0x2345 this field is 2, which prints "battery B". Only zero and the one-hot
            // codes 1, 2, 4, 8 name a connection. All ones prints "not changed" on writes and
            // "reserved" on reads.
            switch (msg.data_word >> 12 & 0x0f) {
                case 0x00:
                    result.SelectedText = "SMBus host is connected to: no/unknown battery";
                    break;
                case 0x01:
                    result.SelectedText = "SMBus host is connected to: battery A";
                    break;
                case 0x02:
                    result.SelectedText = "SMBus host is connected to: battery B";
                    break;
                case 0x04:
                    result.SelectedText = "SMBus host is connected to: battery C";
                    break;
                case 0x08:
                    result.SelectedText = "SMBus host is connected to: battery D";
                    break;
                case 0x0f:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "reserved";
                    } else {
                        result.SelectedText = "not changed";
                    }
                    break;
                default:
                    result.SelectedText = "reserved";
                    break;
            }
            result.SelectedText = " ("+ Word2BitString(msg.data_word, 12, 15) + ")\n";

            result.SelectionFont = m_bold_font;
            result.SelectedText = "  11-8:  Power By: ";
            result.SelectionFont = m_std_font;

            // For 0x2345 this field is 3, which falls to the default case and prints "reserved".
            switch (msg.data_word >> 8 & 0x0f) {
                case 0x00:
                    result.SelectedText = "system is powered by: AC power";
                    break;
                case 0x01:
                    result.SelectedText = "system commnuicates with and is powered by: battery A\n                      charger: disabled/unknown";
                    break;
                case 0x02:
                    result.SelectedText = "system commnuicates with and is powered by: battery B\n                      charger: disabled/unknown";
                    break;
                case 0x04:
                    result.SelectedText = "system commnuicates with and is powered by: battery C\n                      charger: disabled/unknown";
                    break;
                // On reads, 0x0e, 0x0d, 0x0b and 0x07 are the nibble complements of the one-hot
                // codes 0x01, 0x02, 0x04 and 0x08. They name the same battery A, B, C or D, here
                // with the charger enabled. On writes those codes print "reserved".
                case 0x07:
                    if(msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                       result.SelectedText = "system commnuicates with and is powered by: battery D\n                      charger: enabled";
                    } else {
                        result.SelectedText = "reserved";
                    }
                    break;
                case 0x08:
                    result.SelectedText = "system commnuicates with and is powered by: battery D\n                      charger: disabled/unknown";
                    break;
                 case 0x0b:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "system commnuicates with and is powered by: battery C\n                      charger: enabled";
                    } else {
                        result.SelectedText = "reserved";
                    }
                    break;
                 case 0x0d:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "system commnuicates with and is powered by: battery B\n                      charger: enabled";
                    } else {
                        result.SelectedText = "reserved";
                    }
                    break;
                 case 0x0e:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "system commnuicates with and is powered by: battery A\n                      charger: enabled";
                    } else {
                        result.SelectedText = "reserved";
                     }
                    break;
                 // All ones on a read means AC power with the charger enabled, while on a write it
                 // means the field is left unchanged.
                 case 0x0f:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "system is powered by: AC power\n                      charger: enabled";
                    } else {
                        result.SelectedText = "not changed";
                    }
                    break;
                    default:
                    result.SelectedText = "reserved";
                    break;
            }
            result.SelectedText = " ("+ Word2BitString(msg.data_word, 8, 11) + ")\n";

            result.SelectionFont = m_bold_font;
            result.SelectedText = "   7-4:  Charge: ";
            result.SelectionFont = m_std_font;
            // Uses the same code layout as the power field: a one-hot code names the battery on
            // the charger with AC absent. On reads, its nibble complement names the same battery
            // with AC present, and all ones means no battery with AC present.
            switch (msg.data_word >> 4 & 0x0f) {
                case 0x00:
                    result.SelectedText = "battery connected to charger: unknown/none";
                    break;
                case 0x01:
                    result.SelectedText = "battery connected to charger: battery A\n                    AC: not present";
                    break;
                case 0x02:
                    result.SelectedText = "battery connected to charger: battery B\n                    AC: not present";
                    break;
                case 0x04:
                    result.SelectedText = "battery connected to charger: battery C\n                    AC: not present";
                    break;
                case 0x07:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "battery connected to charger: battery D\n                    AC: present";
                    } else {
                        result.SelectedText = "reserved";
                    }
                    break;
                case 0x08:
                    result.SelectedText = "battery connected to charger: battery D\n                    AC: not present";
                    break;
                case 0x0b:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "battery connected to charger: battery C\n                    AC: present";
                    } else {
                        result.SelectedText = "reserved";
                    }
                    break;
                case 0x0d:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "battery connected to charger: battery B\n                    AC: present";
                    } else {
                        result.SelectedText = "reserved";
                    }
                    break;
                case 0x0e:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "battery connected to charger: battery A\n                    AC: present";
                    } else {
                        result.SelectedText = "reserved";
                    }
                    break;
                case 0x0f:
                    if (msg.Type == SmbTracerMessage.MessageType.READ_WORD) {
                        result.SelectedText = "battery connected to charger: unknown/none\n                    AC: present";
                    } else {
                        result.SelectedText = "not changed";
                    }
                    break;
                default:
                    result.SelectedText = "reserved";
                    break;
            }
            result.SelectedText = " (" + Word2BitString(msg.data_word, 4, 7) + ")\n";

            result.SelectionFont = m_bold_font;
            result.SelectedText = "   3-0:  Present: ";
            result.SelectionFont = m_std_font;
            // The presence bits are only decoded for reads; on a write the whole nibble is shown
            // as reserved with its raw bits.
            if (msg.Type == SmbTracerMessage.MessageType.WRITE_WORD) {
                result.SelectedText = "reserved (" + Word2BitString(msg.data_word, 0, 3) + ")\n";
            }else{
                // Bits 3 down to 0 are printed for batteries D, C, B, A in that order. The
                // continuation lines are padded so they line up under the first entry after the
                // field label.
                if ((msg.data_word & 0x0008) == 0) {
                    result.SelectedText = "battery D: not present (0)\n";
                } else {
                    result.SelectedText = "battery D: present (1)\n";
                }
                if ((msg.data_word & 0x0004) == 0) {
                    result.SelectedText = "                     battery C: not present (0)\n";
                } else {
                    result.SelectedText = "                     battery C: present (1)\n";
                }
                if ((msg.data_word & 0x0002) == 0) {
                    result.SelectedText = "                     battery B: not present (0)\n";
                } else {
                    result.SelectedText = "                     battery B: present (1)\n";
                }
                if ((msg.data_word & 0x0001) == 0) {
                    result.SelectedText = "                     battery A: not present (0)\n";
                } else {
                    result.SelectedText = "                     battery A: present (1)\n";
                }
            }
        }

        /// <summary>
        /// Decodes the presets word. The upper byte is shown only as reserved raw bits, and the two
        /// lower nibbles are decoded the same way for reads and writes, since msg.Type is never
        /// checked here.
        /// </summary>
        private void Interpret_SelectorPresets(SmbTracerMessageCmdWord msg, RichTextBox result) {
            OutputRegisterName(msg, "Selector Presets", result);
            result.SelectionFont = m_bold_font;
            result.SelectedText = "  15-8: ";
            result.SelectionFont = m_std_font;
            result.SelectedText = "Reserved";
            result.SelectedText = " (" + Word2BitString(msg.data_word, 8, 15) + ")\n";

            result.SelectionFont = m_bold_font;
            result.SelectedText = "   7-4: Use Next: ";
            result.SelectionFont = m_std_font;

            // Zero leaves the choice to the selector and a one-hot value names a battery. Any
            // mixed value, such as 0x3, is printed as reserved.
            switch (msg.data_word >> 4 & 0x0f) {
                case 0x00:
                    result.SelectedText = "next to be discharged: choosen by selector";
                    break;
                case 0x01:
                    result.SelectedText = "next to be discharged: battery A";
                    break;
                case 0x02:
                    result.SelectedText = "next to be discharged: battery B";
                    break;
                case 0x04:
                    result.SelectedText = "next to be discharged: battery C";
                    break;
                case 0x08:
                    result.SelectedText = "next to be discharged: battery D";
                    break;
                default:
                    result.SelectedText = "reserved";
                    break;
            }
            result.SelectedText = " (" + Word2BitString(msg.data_word, 4, 7) + ")\n";


            result.SelectionFont = m_bold_font;
            result.SelectedText = "   3-0: OK To Use: ";
            result.SelectionFont = m_std_font;
            // Each of bits 3 to 0 is an independent allow flag for batteries D to A. Every flag
            // gets its own line even when all four are clear.
            if ((msg.data_word & 0x0008) == 0) {
                result.SelectedText = "battery D: disallow the use (0)\n";
            } else {
                result.SelectedText = "battery D: allow the use (1)\n";
            }
            if ((msg.data_word & 0x0004) == 0) {
                result.SelectedText = "                      battery C: disallow the use (0)\n";
            } else {
                result.SelectedText = "                      battery C: allow the use (1)\n";
            }
            if ((msg.data_word & 0x0002) == 0) {
                result.SelectedText = "                      battery B: disallow the use (0)\n";
            } else {
                result.SelectedText = "                      battery B: allow the use (1)\n";
            }
            if ((msg.data_word & 0x0001) == 0) {
                result.SelectedText = "                      battery A: disallow the use (0)\n";
            } else {
                result.SelectedText = "                      battery A: allow the use (1)\n";
            }
        }

        /// <summary>
        /// Takes a read-word message, so InterpretData casts to that type for this command only.
        /// Bits 15-9 are shown as reserved, bit 8 as the charging-indicator flag, bits 7-4 as a
        /// revision code and bits 3-0 as per-battery support flags. For 0x012F it prints charger
        /// status reporting supported, revision 1.1 and all four batteries supported.
        /// </summary>
        private void Interpret_SelectorInfo(SmbTracerMessageReadWord msg, RichTextBox result) {
            OutputRegisterName(msg, "Selector Info", result);
            result.SelectionFont = m_bold_font;
            result.SelectedText = "  15-9: ";
            result.SelectionFont = m_std_font;
            result.SelectedText = "Reserved (" + Word2BitString(msg.data_word, 9, 15) + ")\n";

            result.SelectionFont = m_bold_font;
            result.SelectedText = "   8:   Charging Indicator: ";
            result.SelectionFont = m_std_font;
            if ((msg.data_word & 0x0100) == 0) {
                result.SelectedText = "charger status reporting: not supported (0)\n";
            } else {
                result.SelectedText = "charger status reporting: supported (1)\n";
            }

            result.SelectionFont = m_bold_font;
            result.SelectedText = "   7-4: Selector Revision: ";
            result.SelectionFont = m_std_font;
            // Only codes 1 to 3 name a revision; zero and every code from 4 to 15 print
            // "Reserved".
            switch (msg.data_word >> 4 & 0x0f) {
                case 0x01:
                    result.SelectedText = "1.0";
                    break;
                case 0x02:
                    result.SelectedText = "1.1";
                    break;
                case 0x03:
                    result.SelectedText = "1.1 with optional PEC";
                    break;
                default:
                    result.SelectedText = "Reserved";
                    break;
            }
            result.SelectedText = " (" + Word2BitString(msg.data_word, 4, 7) + ")\n";


            result.SelectionFont = m_bold_font;
            result.SelectedText = "   3-0: Batteries Supported: ";
            result.SelectionFont = m_std_font;
            if ((msg.data_word & 0x0008) == 0) {
                result.SelectedText = "battery D: not supported (0)\n";
            } else {
                result.SelectedText = "battery D: supported (1)\n";
            }
            if ((msg.data_word & 0x0004) == 0) {
                result.SelectedText = "                                 battery C: not supported (0)\n";
            } else {
                result.SelectedText = "                                 battery C: supported (1)\n";
            }
            if ((msg.data_word & 0x0002) == 0) {
                result.SelectedText = "                                 battery B: not supported (0)\n";
            } else {
                result.SelectedText = "                                 battery B: supported (1)\n";
            }
            if ((msg.data_word & 0x0001) == 0) {
                // This routine alone ends with a blank line, whichever way the battery A bit is
                // set.
                result.SelectedText = "                                 battery A: not supported (0)\n\n";
            } else {
                result.SelectedText = "                                 battery A: supported (1)\n\n";
            }
        }

        /// <summary>
        /// The message must be a command message whose runtime type fits the cast for its code;
        /// otherwise the cast throws InvalidCastException. Codes other than 0x01, 0x02 and 0x04
        /// write nothing at all, not even a header.
        /// </summary>
        public void InterpretData(SmbTracerMessage data, RichTextBox result) {
            SmbTracerMessageCmd cmd_data = (SmbTracerMessageCmd)data;
            // The fonts are refreshed on every call, so a change to the box's font takes effect
            // from the next message on. They are set before the dispatch because every Interpret_
            // routine reads both fields.
            m_std_font = result.Font;
            m_bold_font = new Font(m_std_font, FontStyle.Bold);

            switch (cmd_data.command) {
                case 0x01:
                    Interpret_SelectorState((SmbTracerMessageCmdWord)data, result);
                    break;
                case 0x02:
                    Interpret_SelectorPresets((SmbTracerMessageCmdWord)data, result);
                    break;
                case 0x04:
                    Interpret_SelectorInfo((SmbTracerMessageReadWord)data, result);
                    break;
            }
        }
    }
}
