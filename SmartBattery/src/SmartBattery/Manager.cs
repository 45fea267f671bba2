/*
 * Decodes SMBus traffic for a Smart Battery System Manager into formatted text in a RichTextBox.
 * The host first reads the device description and the command map, which registers word commands
 * 0x01, 0x02 and 0x04. Each traced message then goes to InterpretData, which takes the box's
 * current font, builds a bold copy, and hands the message to the matching Interpret_ method. Those
 * methods write through the box's SelectionFont and SelectedText, switching between bold labels
 * and plain values. They share helpers that print the register name, single bits and raw bit
 * ranges, and each register is printed from bit 15 down to bit 0.
 */
using System.Collections;
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using static brabevex.I2cApi.DotNet.SmbMessageParser;
using System.Drawing; // for Font type


namespace SmartBattery
{
   /// <summary>
   /// This class is used to interpret smbus read / write commands to
   /// the SBS Smart Battery System Manager.
   /// </summary>
   internal sealed class Manager
   {
      /// <summary>
      /// Plain font taken from the output box on every InterpretData call; it is null until the
      /// first call, so the helpers below must only run from there.
      /// </summary>
      private Font m_std_font;
      /// <summary>
      /// Bold copy of the plain font, rebuilt on each InterpretData call and used for register
      /// names and bit labels.
      /// </summary>
      private Font m_bold_font;

      /// <summary>
      /// Used by the PlugIn class, to get the needed Device description
      /// to support the SBS Manager devices
      /// </summary>
      /// <returns>DeviceDescription object describing the Manager
      /// device</returns>
      public static Device DeviceDescription ()
      {
         // Three address ranges, each given as first and last address: 0x00-0x03, 0x08-0x77 and
         // 0x7c-0x7f, so 0x04-0x07 and 0x78-0x7b fall outside every range.
         ArrayList addr_ranges = new ArrayList ();
         addr_ranges.Add (
            new I2cAddressRange (
                new I2cAddress (0x00, false), new I2cAddress (0x03, false)));
         addr_ranges.Add (
            new I2cAddressRange (
                new I2cAddress (0x08, false), new I2cAddress (0x77, false)));
         addr_ranges.Add (
            new I2cAddressRange (
                new I2cAddress (0x7c, false), new I2cAddress (0x7f, false)));

         return new Device ("SBS Forum",
            "Smart Battery System Manager",
            "Smart Battery System Manager" +
            " - Revision 1.0 (Release Candidate b)",
            addr_ranges, DeviceType.DEVICE_TYPE_SMART_BATTERY);
      }


      /// <summary>
      /// Called from the PlugIn class to receive the mapping of all
      /// commands to read / write type.
      /// </summary>
      /// <returns>Cmd2TypeMap object containing all commands and their
      /// read / write type</returns>
      public Cmd2TypeMap SmbCommands ()
      {
         // Commands 1, 2 and 4 are each registered as word transfers; they are the same three
         // values InterpretData switches on, so adding a register means changing both places.
         Cmd2TypeMap map = new Cmd2TypeMap ();

         map.Add(1,
            MessageType.WORD);

         map.Add(2,
            MessageType.WORD);

         map.Add(4,
            MessageType.WORD);

         return map;
      }


      /// <summary>
      /// Converts a number into a multi-digit string of 1/0 characters
      /// </summary>
      /// <param name="data">Number to be converted</param>
      /// <param name="start_bit">Defines first printed bit</param>
      /// <param name="stop_bit">Defines last printed bit</param>
      /// <returns>multi-digit string including 1/0 characters</returns>
	   private string Word2BitString (ushort data, int start_bit, int stop_bit)
      {
         String retval = "";

         // Walks from stop_bit down to start_bit so the most significant bit comes first; for data
         // 0x2000 with bits 12 to 15 the result is "0010". If start_bit is greater than stop_bit
         // the loop never runs and an empty string is returned.
         for (int i = stop_bit; i > (start_bit - 1); i--)
         {
            if ((data & (1 << i)) == 0)
            {
               retval = retval + "0";
            }
            else
            {
               retval = retval + "1";
            }
         }

         return retval;
      }


      /// <summary>
      /// Outputs the specified bit and its state, either 1 or 0, in a
      /// textual format.
      /// </summary>
      private void OutputBit (
         SmbTracerMessageCmdWord msg,
         byte bit, byte bit_number_str_len,
	      string bit_name, string bit_0, string bit_1,
	      RichTextBox result)
      {
	      // The bit number is right-aligned in two places after two spaces, then the whole label
	      // is padded to bit_number_str_len. With bit 6 and length 9, "   6: " becomes "   6:
	      // ", the same nine-character width as a range label such as "  15-12: ", so rows line
	      // up.
	      result.SelectionFont = m_bold_font;
	      result.SelectedText =
	         ("  " + bit.ToString().PadLeft(2) + ": ").PadRight(bit_number_str_len);

 	      // An empty name skips the name part; reserved bits use this so that only the bit number
 	      // and value appear.
 	      if (bit_name != "")
         {
            result.SelectedText = bit_name + ": ";
         }

	      result.SelectionFont = m_std_font;
	      // The value text is chosen by the bit's state and followed by the raw bit in
	      // parentheses; for example, bit 4 of 0x0010 prints bit_1 followed by " (1)".
	      if ((msg.data_word & (1 << bit)) == 0)
	      {
		      result.SelectedText = bit_0 + " (0)\n";
         }
	      else
         {
	         result.SelectedText = bit_1 + " (1)\n";
         }
      }


      /// <summary>
      /// Outputs the SBS name of the interpreted command
      /// </summary>
      private void OutputRegisterName (
         SmbTracerMessageCmd msg,
         string name, RichTextBox result)
      {
         result.SelectionFont = m_bold_font;
         // Only byte and word reads and writes get a Reading/Writing prefix; any other message
         // type prints the name without one.
         switch (msg.Type)
         {
            case SmbTracerMessage.MessageType.READ_BYTE:
            case SmbTracerMessage.MessageType.READ_WORD:
               result.SelectedText = "Reading ";
               break;
            case SmbTracerMessage.MessageType.WRITE_BYTE:
            case SmbTracerMessage.MessageType.WRITE_WORD:
               result.SelectedText = "Writing ";
               break;
         }
	      // The command code is printed as two upper-case hex digits, so command 1 shows as
	      // (0x01).
	      result.SelectedText =
	         "\"" + name + "\"" +
		      " (0x" + msg.command.ToString("X2") +")\n";
      }


      /// <summary>
      /// Interprets the BatterySystemState command (0x01)
      /// </summary>
      private void Interpret_BatterySystemState (
         SmbTracerMessageCmdWord msg, RichTextBox result)
      {
         // Each of the four nibbles gets a bold label and plain decoded text; the lower three are
         // decoded only for messages that are not WRITE_WORD.
         OutputRegisterName (msg, "Battery System State", result);
         result.SelectionFont = m_bold_font;
         result.SelectedText = "  15-12: SMB: ";
         result.SelectionFont = m_std_font;

         // The top nibble selects the host connection. Only the one-hot values 1, 2, 4 and 8 and
         // the all-ones value 0xf have a meaning, so a value like 0x3 prints as reserved.
         switch ((msg.data_word >> 12) & 0x0f)
         {
            case 0x1:
	            result.SelectedText = "SMBus host is connected to: " +
		            "battery A";
               break;
            case 0x2:
	            result.SelectedText = "SMBus host is connected to: " +
		            "battery B";
               break;
            case 0x4:
	            result.SelectedText = "SMBus host is connected to: " +
		            "battery C";
               break;
            case 0x8:
	            result.SelectedText = "SMBus host is connected to: " +
		            "battery D";
               break;
            case 0xf:
	            result.SelectedText = "SMBus host is connected to: " +
		            "composite";
               break;
            default:
	            result.SelectedText = "reserved";
               break;
         }
         // The raw nibble is appended in every case; for example, 0x2000 prints "SMBus host is
         // connected to: battery B (0010)".
         result.SelectedText =
	         " (" + Word2BitString (msg.data_word, 12, 15) + ")\n";

         result.SelectionFont = m_bold_font;
         result.SelectedText = "  11-8:  Power By: ";
         result.SelectionFont = m_std_font;

         // Only WRITE_WORD treats bits 11-8 as reserved; every other message type, reads included,
         // is decoded.
         if (msg.Type == SmbTracerMessage.MessageType.WRITE_WORD)
         {
	         result.SelectedText =
		         "reserved (" + Word2BitString (msg.data_word, 8, 11) + ")\n";
         }
         else
         {
            // When all four power bits are clear, the text reads AC power on one line; otherwise
            // each of D, C, B and A gets its own line, with the later lines indented.
            if ((msg.data_word & 0x0f00) == 0)
            {
		         result.SelectedText =
		            "system is powered by: AC power (0000)\n";
            }
            else
            {
		         // Bits 11 to 8 are tested from D down to A, the same descending order used for
		         // the other nibbles.
		         if ((msg.data_word & 0x0800) == 0)
		         {
		            result.SelectedText =
		               "system is powered by: battery D: false (0)\n";
		         }
		         else
		         {
		            result.SelectedText =
		               "system is powered by: battery D: true (1)\n";
		         }

		         if ((msg.data_word & 0x0400) == 0)
		         {
		            result.SelectedText =
		            "                      system is powered by: battery C: false (0)\n";
		         }
		         else
		         {
		            result.SelectedText =
		            "                      system is powered by: battery C: true (1)\n";
		         }

		         if ((msg.data_word & 0x0200) == 0)
		         {
		            result.SelectedText =
		            "                      system is powered by: battery B: false (0)\n";
		         }
		         else
		         {
		            result.SelectedText =
		            "                      system is powered by: battery B: true (1)\n";
		         }

		         if ((msg.data_word & 0x0100) == 0)
		         {
		            result.SelectedText =
		            "                      system is powered by: battery A: false (0)\n";
		         }
		         else
		         {
		            result.SelectedText =
		            "                      system is powered by: battery A: true (1)\n";
		         }
            }
         }

	      result.SelectionFont = m_bold_font;
         result.SelectedText = "   7-4:  Charge: ";
         result.SelectionFont = m_std_font;

         // The charge bits follow the same rule: reserved on word writes, otherwise one line per
         // battery from D (bit 7) down to A (bit 4).
         if (msg.Type == SmbTracerMessage.MessageType.WRITE_WORD)
         {
	         result.SelectedText =
		         "reserved (" + Word2BitString (msg.data_word, 4, 7) + ")\n";
         }
         else
         {
		      if ((msg.data_word & 0x0080) == 0)
		      {
		         result.SelectedText =
		            "battery D: not charged (0)\n";
		      }
		      else
		      {
		         result.SelectedText =
		            "battery D: charged (1)\n";
		      }

		      if ((msg.data_word & 0x0040) == 0)
		      {
		         result.SelectedText =
		            "                    battery C: not charged (0)\n";
		      }
		      else
		      {
		         result.SelectedText =
		            "                    battery C: charged (1)\n";
		      }

		      if ((msg.data_word & 0x0020) == 0)
		      {
		         result.SelectedText =
		            "                    battery B: not charged (0)\n";
		      }
		      else
		      {
		         result.SelectedText =
		            "                    battery B: charged (1)\n";
		      }

		      if ((msg.data_word & 0x0010) == 0)
		      {
		         result.SelectedText =
		            "                    battery A: not charged (0)\n";
		      }
		      else
		      {
		         result.SelectedText =
		            "                    battery A: charged (1)\n";
		      }
         }

	      result.SelectionFont = m_bold_font;
         result.SelectedText = "   3-0:  Present: ";
         result.SelectionFont = m_std_font;

         // The present bits 3 to 0 map D to A; their continuation lines are indented one space
         // deeper than the charge lines, matching the one-character-longer label.
         if (msg.Type == SmbTracerMessage.MessageType.WRITE_WORD)
         {
	         result.SelectedText =
		         "reserved (" + Word2BitString (msg.data_word, 0, 3) + ")\n";
         }
         else
         {
            if ((msg.data_word & 0x0008) == 0)
            {
		         result.SelectedText =
		            "battery D: not present (0)\n";
	         }
		      else
		      {
		         result.SelectedText =
		            "battery D: present (1)\n";
		      }

		      if ((msg.data_word & 0x0004) == 0)
		      {
		         result.SelectedText =
		            "                     battery C: not present (0)\n";
		      }
		      else
		      {
		         result.SelectedText =
		            "                     battery C: present (1)\n";
		      }

		      if ((msg.data_word & 0x0002) == 0)
		      {
		         result.SelectedText =
		            "                     battery B: not present (0)\n";
		      }
		      else
		      {
		         result.SelectedText =
		            "                     battery B: present (1)\n";
		      }

		      if ((msg.data_word & 0x0001) == 0)
		      {
		         result.SelectedText =
		            "                     battery A: not present (0)\n";
		      }
		      else
		      {
		         result.SelectedText =
		            "                     battery A: present (1)\n";
		      }
         }
      }


	   /// <summary>
	   /// Interprets the BatterySystemStateCont command (0x02)
	   /// </summary>
	   private void Interpret_BatterySystemStateCont (
	      SmbTracerMessageCmdWord msg, RichTextBox result)
      {
         OutputRegisterName (
            msg, "Battery System State Cont", result);

	      // The reserved high nibble is printed as raw bits only; its nine-character label matches
	      // the width OutputBit pads each single-bit label to.
	      result.SelectionFont = m_bold_font;
         result.SelectedText = "  15-12: ";
         result.SelectionFont = m_std_font;
         result.SelectedText = "Reserved (" +
            Word2BitString (msg.data_word, 12, 15) + ")\n";

         // The calibrate flags for batteries D to A sit in bits 11 to 8 and read the same on reads
         // and writes.
         OutputBit (msg, 11, 9,
            "Calibrate D", "false", "true", result);
         OutputBit (msg, 10, 9,
            "Calibrate C", "false", "true", result);
         OutputBit (msg, 9, 9,
            "Calibrate B", "false", "true", result);
         OutputBit (msg, 8, 9,
            "Calibrate A", "false", "true", result);
         OutputBit (msg, 7, 9,
	                 "", "Reserved", "Reserved", result);

         // From here on the texts depend on direction. READ_WORD gets the status meaning and every
         // other message type gets the command meaning, so bits that matter only one way print as
         // reserved on the other.
         if (msg.Type == SmbTracerMessage.MessageType.READ_WORD)
         {
            // Bit 6 reports whether a calibration cycle is running on reads and asks to start one
            // otherwise.
            OutputBit (msg, 6, 9,
               "Calibrate",
               "calibration cycle: not in progress",
		         "calibration cyle: in progress",
               result);
         }
         else
         {
            OutputBit (msg, 6, 9,
               "Calibrate",
               "calibration cycle: do not initiate",
               "calibration cyle: initiate",
               result);
         }

         if (msg.Type == SmbTracerMessage.MessageType.READ_WORD)
         {
            // Bit 5 has no meaning on reads and requests a charger power-on reset otherwise.
            OutputBit (
               msg, 5,9,
               "Charger POR",
			      "reserved", "reserved",
			      result);
         }
         else
         {
            OutputBit (msg, 5, 9,
               "Charger POR",
               "charger power-on reset: do not initiate",
               "charger power-on reset: initiate", result);
         }

         // Charging Inhibit is the only bit from 6 down whose text is the same on reads and
         // writes.
         OutputBit (msg, 4, 9,
            "Charging Inhibit", "charging: allowed",
            "charging: inhibit", result);

         if (msg.Type == SmbTracerMessage.MessageType.READ_WORD)
         {
            // Bits 3 to 0 are status only: they are decoded on READ_WORD and printed as reserved
            // for all other types.
            OutputBit (msg, 3, 9,
               "Calibrate Request",
               "calibration required: false", "calibration required: true",
               result);
         }
         else
         {
            OutputBit (msg, 3, 9,
               "Calibrate Request", "reserved", "reserved",
               result);
         }

         if (msg.Type == SmbTracerMessage.MessageType.READ_WORD)
         {
            OutputBit (msg, 2, 9,
               "Calibrate Request Support",
               "calibrate request: not supported",
               "calibrate request: supported", result);
         }
         else
         {
            OutputBit (msg, 2, 9,
               "Calibrate Request Support",
			      "reserved", "reserved",
			      result);
         }

         if (msg.Type == SmbTracerMessage.MessageType.READ_WORD)
         {
            OutputBit (msg, 1, 9,
               "Power Not Good", "AC power: ok", "AC power: too low",
               result);
         }
         else
         {
            OutputBit (msg, 1, 9,
               "Power Not Good", "reserved", "reserved",
               result);
         }

         if (msg.Type == SmbTracerMessage.MessageType.READ_WORD)
         {
            // The text here maps a 0 bit to "AC: not present" and a 1 bit to "AC: present".
            OutputBit (msg, 0, 9,
               "AC Present", "AC: not present", "AC: present",
					result);
         }
         else
         {
            OutputBit (msg, 0, 9,
               "AC Present", "reserved", "reserved",
               result);
         }
      }


	   /// <summary>
	   /// Interprets the BatterySystemInfo command (0x04)
	   /// </summary>
	   private void Interpret_BatterySystemInfo (
	      SmbTracerMessageReadWord msg, RichTextBox result)
      {
	      OutputRegisterName (msg, "Battery System Info", result);

	      // A ushort shifted right by 12 keeps only its top four bits, so ip_scale needs no mask
	      // and ranges 0 to 15. The v_scale value needs the mask to drop the top nibble.
	      byte ip_scale = (byte)(msg.data_word >> 12);
         byte v_scale  = (byte)((msg.data_word >> 8) & 0x0f);

	      result.SelectionFont = m_bold_font;
	      result.SelectedText = "  15-12: IP Scale: ";
	      result.SelectionFont = m_std_font;
	      // Scales 0 to 3 print as their number and 4 to 15 as reserved; the raw bits follow
	      // either way.
	      if (ip_scale < 4)
	      {
		      result.SelectedText = ip_scale.ToString();
	      }
	      else
	      {
		      result.SelectedText = "reserved";
	      }
	      result.SelectedText = " (" +
	         Word2BitString (msg.data_word, 12, 15) + ")\n";

	      result.SelectionFont = m_bold_font;
	      result.SelectedText = "  11-8:  V Scale: ";
	      result.SelectionFont = m_std_font;
	      if (v_scale < 4)
	      {
		      result.SelectedText = v_scale.ToString();
	      }
	      else
	      {
		      result.SelectedText = "reserved";
      	}
      	result.SelectedText = " (" +
	         Word2BitString (msg.data_word, 8, 11) + ")\n";


	      result.SelectionFont = m_bold_font;
      	result.SelectedText = "   7-4:  Battery System Revision: ";
      	result.SelectionFont = m_std_font;
      	// Bits 7-4 name the revision: 8 is 1.0, 9 is 1.0 with PEC, and every other value is
      	// reserved. For data 0x1289 the scales are 1 and 2, the revision is 8 giving "1.0", and
      	// bits 3-0 (1001) mark D and A as supported.
      	switch ((msg.data_word >> 4) & 0x0f)
      	{
		      case 8:
			      result.SelectedText = "1.0";
     			   break;
		      case 9:
			      result.SelectedText = "1.0 with optional PEC";
			      break;
     			default:
			      result.SelectedText = "reserved";
     			   break;
      	}
      	result.SelectedText = " (" +
  	      	Word2BitString (msg.data_word, 4, 7) + ")\n";

      	result.SelectionFont = m_bold_font;
      	result.SelectedText = "   3-0:  Batteries Supported: ";
      	result.SelectionFont = m_std_font;
      	// The supported batteries run D to A over bits 3 to 0, one line each; the last line ends
      	// with an extra blank line, unlike the other registers.
      	if ((msg.data_word & 0x0008) == 0)
      	{
		      result.SelectedText =
		         "battery D: not supported (0)\n";
      	}
      	else
      	{
		      result.SelectedText =
		         "battery D: supported (1)\n";
	      }

	      if ((msg.data_word & 0x0004) == 0)
	      {
		      result.SelectedText =
		         "                                  battery C: not supported (0)\n";
      	}
      	else
      	{
		      result.SelectedText =
		         "                                  battery C: supported (1)\n";
	      }

	      if ((msg.data_word & 0x0002) == 0)
	      {
		      result.SelectedText =
		         "                                  battery B: not supported (0)\n";
      	}
      	else
      	{
		      result.SelectedText =
		         "                                  battery B: supported (1)\n";
	      }

	      if ((msg.data_word & 0x0001) == 0)
	      {
		      result.SelectedText =
		         "                                  battery A: not supported (0)\n\n";
      	}
      	else
      	{
		      result.SelectedText =
		         "                                  battery A: supported (1)\n\n";
      	}

      }


      /// <summary>
      /// Interprets the passed SmbTracerMessage.
      /// Because this Plug-In is part of LogPlot, all I2C
      /// writes other then those specified in the SBS Manager Spec,
      /// and which therefore should be interpreted by this Plug-In,
      /// will have already been recognized as non-Battery
      /// transfers, and only an unspecified empty-string will
      /// have be passed to this Plug-In.
      /// </summary>
      /// <param name="data">SmbTracerMessage to be interpreted.
      /// </param>
      public void InterpretData (
         SmbTracerMessage data, RichTextBox result)
      {
         // The cast throws InvalidCastException if the message is not a command message, so only
         // command traffic may be passed in.
         SmbTracerMessageCmd msg = (SmbTracerMessageCmd) data;
         // Fonts are refreshed from the box on every call, so a changed box font is picked up and
         // every helper below sees non-null fonts.
         m_std_font  = result.Font;
         m_bold_font = new Font (m_std_font, FontStyle.Bold);

         // Commands other than 1, 2 and 4 match no case, and nothing is written for them.
         switch (msg.command)
         {
            // BatterySystemState
            case  1:
               Interpret_BatterySystemState (
                  (SmbTracerMessageCmdWord)data,
                  result);
               break;

            // BatterySystemStateCont
            case  2:
               Interpret_BatterySystemStateCont (
                  (SmbTracerMessageCmdWord)data,
                  result);
               break;

            // BatterySystemInfo
            case  4:
               // Command 4 is cast to the read-word message type while 1 and 2 use the
               // command-word type, so a command 4 message that is not an SmbTracerMessageReadWord
               // throws InvalidCastException here.
               Interpret_BatterySystemInfo (
                  (SmbTracerMessageReadWord)data,
                  result);
               break;
         }
      }

   }
}
