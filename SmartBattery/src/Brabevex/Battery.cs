/*
 * Turns traced Smart Battery Data SMBus messages into readable text in a RichTextBox, and
 * describes which bus addresses and command codes that decoding covers. DeviceDescription gives
 * the device identity with its address ranges, and SmbCommands gives each command code's payload
 * kind, word or block. InterpretData is the entry point for decoding: it sets two shared font
 * fields from the target box, then switches on the command code to one Interpret_ method per
 * register. Each of those writes a bold heading, then plain value lines, most ending with the raw
 * word in hex.
 */
using System;
using System.Collections;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using static brabevex.I2cApi.DotNet.SmbMessageParser;
using brabevex.I2cApi.DotNet;
using System.Windows.Forms;
using System.Drawing;


namespace Brabevex
  {
  /// <summary>
  /// Holds no state beyond the two fonts captured by InterpretData. The static description, the
  /// command map and the decoder can be used on their own, but each Interpret_ method reads the
  /// font fields and so relies on InterpretData having set them first.
  /// </summary>
  sealed class Battery
    {
    /// <summary>
    /// Plain font for value text, copied from the target box's Font on every InterpretData call so
    /// that it follows whichever box is being written to.
    /// </summary>
    Font m_std_font;
    /// <summary>
    /// Bold variant of m_std_font, built anew on each InterpretData call and used for headings and
    /// bit-field labels.
    /// </summary>
    Font m_bold_font;

    /// <summary>
    /// Builds the device identity together with the inclusive address ranges this decoder claims:
    /// 0x00–0x03, 0x08–0x77 and 0x7C–0x7F. This leaves 0x04–0x07 and 0x78–0x7B outside every range.
    /// A new ArrayList and Device are created on each call.
    /// </summary>
    public static Device DeviceDescription()
      {
      ArrayList iAdresses = new ArrayList();
      iAdresses.Add(new I2cAddressRange(new I2cAddress(0x00, false), new I2cAddress(0x03, false)));
      iAdresses.Add(new I2cAddressRange(new I2cAddress(0x08, false), new I2cAddress(0x77, false)));
      iAdresses.Add(new I2cAddressRange(new I2cAddress(0x7C, false), new I2cAddress(0x7F, false)));
      return new Device("SBS Forum", // vendor
                        "Smart Battery Data", // product
                        "Smart Battery Data - Revision 1.1", // revision
                        iAdresses,
                        DeviceType.DEVICE_TYPE_SMART_BATTERY);
      }

    /// <summary>
    /// Maps each command code to its payload shape: codes 0x00 through 0x1c are 16-bit words and
    /// 0x20 through 0x23 are byte blocks, while 0x1d–0x1f have no entry. The codes here match the
    /// cases InterpretData switches on. Adding a register therefore means adding it in both places
    /// and writing an Interpret_ method for it.
    /// </summary>
    public Cmd2TypeMap SmbCommands()
      {
      Cmd2TypeMap cmdMap = new Cmd2TypeMap();
      cmdMap.Add(0x00, MessageType.WORD);
      cmdMap.Add(0x01, MessageType.WORD);
      cmdMap.Add(0x02, MessageType.WORD);
      cmdMap.Add(0x03, MessageType.WORD);
      cmdMap.Add(0x04, MessageType.WORD);
      cmdMap.Add(0x05, MessageType.WORD);
      cmdMap.Add(0x06, MessageType.WORD);
      cmdMap.Add(0x07, MessageType.WORD);
      cmdMap.Add(0x08, MessageType.WORD);
      cmdMap.Add(0x09, MessageType.WORD);
      cmdMap.Add(0x0a, MessageType.WORD);
      cmdMap.Add(0x0b, MessageType.WORD);
      cmdMap.Add(0x0c, MessageType.WORD);
      cmdMap.Add(0x0d, MessageType.WORD);
      cmdMap.Add(0x0e, MessageType.WORD);
      cmdMap.Add(0x0f, MessageType.WORD);
      cmdMap.Add(0x10, MessageType.WORD);
      cmdMap.Add(0x11, MessageType.WORD);
      cmdMap.Add(0x12, MessageType.WORD);
      cmdMap.Add(0x13, MessageType.WORD);
      cmdMap.Add(0x14, MessageType.WORD);
      cmdMap.Add(0x15, MessageType.WORD);
      cmdMap.Add(0x16, MessageType.WORD);
      cmdMap.Add(0x17, MessageType.WORD);
      cmdMap.Add(0x18, MessageType.WORD);
      cmdMap.Add(0x19, MessageType.WORD);
      cmdMap.Add(0x1a, MessageType.WORD);
      cmdMap.Add(0x1b, MessageType.WORD);
      cmdMap.Add(0x1c, MessageType.WORD);
      // Block entries are the registers whose bytes the 0x20–0x23 interpreters read from msg.data.
      cmdMap.Add(0x20, MessageType.BLOCK);
      cmdMap.Add(0x21, MessageType.BLOCK);
      cmdMap.Add(0x22, MessageType.BLOCK);
      cmdMap.Add(0x23, MessageType.BLOCK);

      return cmdMap;
      }


    #region *************** display battery status *******************

    /// <summary>
    /// Renders bits stop_bit down to start_bit of data as '0' and '1' characters, most significant
    /// first, so the digits read in the same order as the bit labels beside them. Both bounds are
    /// inclusive: for data 0x0400, start 10 and stop 12, the loop visits bits 12, 11 and 10 and
    /// returns "001". If start_bit exceeds stop_bit the loop never runs and the result is empty.
    /// </summary>
    string Word2BitString(ushort data, int start_bit, int stop_bit)
      {
      string bit_string = "";

      // The test i > start_bit - 1 is the same as i >= start_bit, which is what makes start_bit
      // inclusive.
      for(int i = stop_bit; i > start_bit - 1; i--)
        {
        if((data & (1 << i)) != 0)
          {
          bit_string = bit_string + "1";
          }
        else
          {
          bit_string = bit_string + "0";
          }

        }
      return bit_string;
      }

    /// <summary>
    /// Converts a byte list to a string by casting each byte straight to char. Byte values
    /// therefore map one-to-one onto characters U+0000 to U+00FF, with no text encoding applied. An
    /// empty list gives an empty string.
    /// </summary>
    string ArrayListByte2String(ArrayListByte data)
      {
      string datastring = "";
      for(int i = 0; i < data.Count; i++)
        {
        datastring = datastring + (char)data[i];
        }
      return datastring;
      }

    /// <summary>
    /// Decodes command 0x00. The word is not decoded further and is printed only in hex. Like every
    /// interpreter, it sets SelectionFont before each SelectedText assignment so that the inserted
    /// run takes that font: bold for the heading, plain for the value.
    /// </summary>
    void Interpret_ManufacturerAccess(SmbTracerMessageCmdWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;

      // Commands 0x00–0x04 may be read or written, so the heading checks the message type.
      // Anything other than READ_WORD is labelled as a write.
      if(msg.Type == SmbTracerMessageCmd.MessageType.READ_WORD)
        {
        result.SelectedText = "Reading \"Manufacturer Access\" (0x00)\n";
        }
      else
        {
        result.SelectedText = "Writing \"Manufacturer Access\" (0x00)\n";
        }

      result.SelectionFont = m_std_font;
      result.SelectedText = "  0x" + msg.data_word.ToString("X4") + "\n\n";
      }

    /// <summary>
    /// Decodes command 0x01, where zero means the alarm is off. Otherwise the same word is shown
    /// two ways, as mAh and, divided by 100, as Wh, since the unit depends on Battery Mode bit 15
    /// and this message does not carry it. For example, 300 prints "300 mAh @ C/5" and "3 Wh @
    /// P/5".
    /// </summary>
    void Interpret_RemainingCapacityAlarm(SmbTracerMessageCmdWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;

      if(msg.Type == SmbTracerMessageCmd.MessageType.READ_WORD)
        {
        result.SelectedText = "Reading \"Remaining Capacity Alarm\" (0x01)\n";
        }
      else
        {
        result.SelectedText = "Writing \"Remaining Capacity Alarm\" (0x01)\n";
        }
      result.SelectionFont = m_std_font;

      if(msg.data_word == 0)
        {
        result.SelectedText = "  Disabled (0x0000)\n\n";
        }
      else
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " mAh @ C/5\n  " +
          (msg.data_word / 100.0).ToString() + " Wh @ P/5" + " (0x" + msg.data_word.ToString("X4") + ")\n\n";
        }
      }

    /// <summary>
    /// Decodes command 0x02 as a minute count, where zero means disabled; for example, 10 prints
    /// "10 min (0x000A)".
    /// </summary>
    void Interpret_RemainingTimeAlarm(SmbTracerMessageCmdWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;

      if(msg.Type == SmbTracerMessageCmd.MessageType.READ_WORD)
        {
        result.SelectedText = "Reading \"Remaining Time Alarm\" (0x02)\n";
        }
      else
        {
        result.SelectedText = "Writing \"Remaining Time Alarm\" (0x02)\n";
        }
      result.SelectionFont = m_std_font;

      if(msg.data_word == 0)
        {
        result.SelectedText = "  Disabled (0x0000)\n\n";
        }
      else
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " min" + " (0x" +
          msg.data_word.ToString("X4") + ")\n\n";
        }
      }

    /// <summary>
    /// Decodes command 0x03 field by field from bit 15 down. The upper byte is shown for both
    /// directions. For writes, bits 7–0 are printed as one raw group and the method returns.
    /// Polarity differs per bit: for bits 14 and 13 a 0 means enabled, while for bits 9 and 8 a 1
    /// means set. Example: reading 0x6001 shows mA mode, both broadcasts disabled, secondary role,
    /// and an internal charge controller supported.
    /// </summary>
    void Interpret_BatteryMode(SmbTracerMessageCmdWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;

      if(msg.Type == SmbTracerMessageCmd.MessageType.READ_WORD)
        {
        result.SelectedText = "Reading \"Battery Mode\" (0x03)\n";
        }
      else
        {
        result.SelectedText = "Writing \"Battery Mode\" (0x03)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "  15:    Capacity Mode: ";
      result.SelectionFont = m_std_font;
      // Bit 15 picks the unit family reported here. This method only reports it; other
      // interpreters do not read it and print both units regardless.
      if(((msg.data_word & 0x8000) == 0) == true)
        {
        result.SelectedText = "report in mA or mAh (0)\n";
        }
      else
        {
        result.SelectedText = "report in 10 mW or 10 mWh (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "  14:    Charger Mode: ";
      result.SelectionFont = m_std_font;
      // The label text is split over two insertions, and the long run of spaces aligns the
      // continuation under the label.
      result.SelectedText = "\"Charging Voltage\" and \"Charging Current\" \n";
      result.SelectedText += "                          boardcasts to Smart Battery Charger: ";
      if(((msg.data_word & 0x4000) == 0) == true)
        {
        result.SelectedText += "enable (0)\n";
        }
      else
        {
        result.SelectedText += "disable (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "  13:    Alarm Mode: ";
      result.SelectionFont = m_std_font;
      result.SelectedText += "\"Alarm Warning\" broadcasts to Host and Smart \n";
      result.SelectedText += "                        Battery Charger: ";
      if(((msg.data_word & 0x2000) == 0) == true)
        {
        result.SelectedText += "enable (0)\n";
        }
      else
        {
        result.SelectedText += "disable (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "  12-10: ";

      result.SelectionFont = m_std_font;
      // Bits 10–12 are printed raw as three binary digits, most significant first.
      result.SelectedText += "Reserved (" + Word2BitString(msg.data_word, 10, 12) + ")\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText = "   9:    Primary Battery: ";
      result.SelectionFont = m_std_font;
      // Comparing the zero test to false means this branch runs when bit 9 is set.
      if(((msg.data_word & 0x200) == 0) == false)
        {
        result.SelectedText += "Battery operating in its primary role (1)\n";
        }
      else
        {
        result.SelectedText += "Battery operating in its secondary role (0)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "   8:    Charge Controller Enabled: ";
      result.SelectionFont = m_std_font;
      result.SelectedText += "internal charge control: ";
      if(((msg.data_word & 0x100) == 0) == true)
        {
        result.SelectedText += "disable (0)\n";
        }
      else
        {
        result.SelectedText += "enable (1)\n";
        }


      // For writes, the lower byte is printed as raw bits and the method returns, so the flag
      // lines below appear only for reads.
      if(msg.Type == SmbTracerMessageCmd.MessageType.WRITE_WORD)
        {
        result.SelectionFont = m_bold_font;
        result.SelectedText = "   7-0:  ";
        result.SelectionFont = m_std_font;
        result.SelectedText += "Reserved (" + Word2BitString(msg.data_word, 0, 7) + ")\n\n";

        return;
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "   7:    Condition Flag: ";
      result.SelectionFont = m_std_font;
      if(((msg.data_word & 0x80) == 0) == false)
        {
        result.SelectedText += "conditioning cycle requested (1)\n";
        }
      else
        {
        result.SelectedText += "Battery OK (0)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "   6-2:  ";
      result.SelectionFont = m_std_font;
      // Bits 2–6 are printed as five raw binary digits.
      result.SelectedText += "Reserved (" + Word2BitString(msg.data_word, 2, 6) + ")\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText = "   1:    Primary Battery Support: ";
      result.SelectionFont = m_std_font;
      if(((msg.data_word & 0x2) == 0) == true)
        {
        result.SelectedText += "not supported (0)\n";
        }
      else
        {
        result.SelectedText += "primary or secondary battery support (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "   0:    Internal Charge Controller: ";
      result.SelectionFont = m_std_font;
      if(((msg.data_word & 0x1) == 0) == true)
        {
        result.SelectedText += "not supported (0)\n\n";
        }
      else
        {
        result.SelectedText += "supported (1)\n\n";
        }

      }

    /// <summary>
    /// Decodes command 0x04 as a signed value. The unchecked cast reinterprets the word in two's
    /// complement, so 0xFE0C becomes -500 and prints "-500 mA" and "-5 W". Both units are printed
    /// together, as in the capacity registers.
    /// </summary>
    void Interpret_AtRate(SmbTracerMessageCmdWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;

      if(msg.Type == SmbTracerMessageCmd.MessageType.READ_WORD)
        {
        result.SelectedText = "Reading \"At Rate\" (0x04)\n";
        }
      else
        {
        result.SelectedText = "Writing \"At Rate\" (0x04)\n";
        }

      result.SelectionFont = m_std_font;

      short rate = unchecked((short)msg.data_word);

      // A zero rate prints the bare number, and the hex suffix below is appended directly after
      // it.
      if(rate == 0)
        {
        result.SelectedText = "  " + rate.ToString();
        }
      else
        {
        result.SelectedText = "  " + rate.ToString() + " mA\n  "
         + (rate / 100.0).ToString() + " W ";
        }

      result.SelectedText += "(0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x05 as a minute count, where 65535 (0xFFFF) is a sentinel printed as text
    /// instead of a number. The hex suffix is appended in both branches.
    /// </summary>
    void Interpret_AtRateTimeToFull(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"At Rate Time To Full\" (0x05)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " min";
        }
      else
        {
        result.SelectedText = "  battery is not charged";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Same layout as At Rate Time To Full, for command 0x06, with 65535 shown as not discharging.
    /// </summary>
    void Interpret_AtRateTimeToEmpty(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"At Rate Time To Empty\" (0x06)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " min";
        }
      else
        {
        result.SelectedText = "  battery is not discharged";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x07 as a boolean: any nonzero word is true, so 0x0001 and 0x00FF both print
    /// "true".
    /// </summary>
    void Interpret_AtRateOk(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"At Rate OK\" (0x07)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 0)
        {
        result.SelectedText = "  true";
        }
      else
        {
        result.SelectedText = "  false";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x08 as an unsigned count of tenths of a kelvin; for example, 2981 gives
    /// 298.10 K and 24.95 °C. Both figures use F2, so they always show two decimals, with the
    /// current culture's decimal separator.
    /// </summary>
    void Interpret_Temperature(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      double tempKelvin = msg.data_word / 10d;
      double tempCelsius = tempKelvin - 273.15;

      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Temperature\" (0x08)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + tempKelvin.ToString("F2") + " °K" + "\n  "
        + tempCelsius.ToString("F2") + " °C";

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x09 as an unsigned millivolt count, printed in decimal and in hex.
    /// </summary>
    void Interpret_Voltage(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Voltage\" (0x09)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + msg.data_word.ToString() + " mV";
      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x0a as signed milliamps through an unchecked two's-complement cast. The
    /// sign picks the wording, so 0xFF38 (-200) prints "discharging with -200 mA", keeping the
    /// minus sign in the number.
    /// </summary>
    void Interpret_Current(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      short current = unchecked((short)msg.data_word);

      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Current\" (0x0a)\n";
      result.SelectionFont = m_std_font;

      if(current > 0)
        {
        result.SelectedText = "  charging with " + current.ToString() + " mA";
        }
      else if(current < 0)
        {
        result.SelectedText = "  discharging with " + current.ToString() + " mA";
        }
      else
        {
        result.SelectedText = "  0 mA";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Same signed decoding and wording as Current, for command 0x0b.
    /// </summary>
    void Interpret_AverageCurrent(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      short current = unchecked((short)msg.data_word);

      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Average Current\" (0x0b)\n";
      result.SelectionFont = m_std_font;

      if(current > 0)
        {
        result.SelectedText = "  charging with " + current.ToString() + " mA";
        }
      else if(current < 0)
        {
        result.SelectedText = "  discharging with " + current.ToString() + " mA";
        }
      else
        {
        result.SelectedText = "  0 mA";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x0c as a percentage. Only 0 to 100 are accepted; anything from 101 up
    /// prints "Invalid value", with the raw hex still shown.
    /// </summary>
    void Interpret_MaxError(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Max Error\" (0x0c)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word < 101)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " %";
        }
      else
        {
        result.SelectedText = "  Invalid value";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Same 0–100 range check as Max Error, for command 0x0d.
    /// </summary>
    void Interpret_RelativeStateOfCharge(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Relative State Of Charge\" (0x0d)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word < 101)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " %";
        }
      else
        {
        result.SelectedText = "  Invalid value";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x0e as a percentage with no range check, so values above 100 are printed as
    /// they are.
    /// </summary>
    void Interpret_AbsoluteStateOfCharge(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Absolute State Of Charge\" (0x0e)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + msg.data_word.ToString() + " %";

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x0f. Like the other capacity registers, it prints the word both as mAh and,
    /// divided by 100, as Wh, leaving the reader to pick the unit from Battery Mode bit 15. For
    /// example, 4400 prints "4400 mAh @ C/5" and "44 Wh @ P/5".
    /// </summary>
    void Interpret_RemainingCapacity(SmbTracerMessageCmdWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Remaining Capacity\" (0x0f)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + msg.data_word.ToString() + " mAh @ C/5\n  "
         + (msg.data_word / 100.0).ToString() + " Wh @ P/5" + " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Same dual-unit output as Remaining Capacity, for command 0x10.
    /// </summary>
    void Interpret_FullChargeCapacity(SmbTracerMessageCmdWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Full Charge Capacity\" (0x10)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + msg.data_word.ToString() + " mAh @ C/5\n  "
       + (msg.data_word / 100.0).ToString() + " Wh @ P/5" + " (0x" +
        msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Minute count for command 0x11, with 65535 printed as not discharging.
    /// </summary>
    void Interpret_RunTimeToEmpty(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Run Time To Empty\" (0x11)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " min";
        }
      else
        {
        result.SelectedText = "  battery is not discharged";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Same as Run Time To Empty, for command 0x12.
    /// </summary>
    void Interpret_AverageTimeToEmpty(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Average Time To Empty\" (0x12)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " min";
        }
      else
        {
        result.SelectedText = "  battery is not discharged";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Minute count for command 0x13, with 65535 printed as not charging.
    /// </summary>
    void Interpret_AverageTimeToFull(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Average Time To Full\" (0x13)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " min";
        }
      else
        {
        result.SelectedText = "  battery is not charged";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x14 in milliamps, with 65535 printed as a request for constant voltage
    /// instead of a current. The ushort is concatenated in decimal without an explicit ToString.
    /// </summary>
    void Interpret_ChargingCurrent(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Charging Current\" (0x14)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word + " mA";
        }
      else
        {
        result.SelectedText = "  constant voltage needed";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x15 in millivolts, with 65535 printed as a request for constant current.
    /// </summary>
    void Interpret_ChargingVoltage(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Charging Voltage\" (0x15)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word + " mV";
        }
      else
        {
        result.SelectedText = "  constant current needed";
        }
      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x16 flag by flag from bit 15 down. Each line gives a bold label, the
    /// meaning of the bit's current state and the bit value in parentheses; the low nibble follows
    /// as an error code. Example: 0x00C0 reports Initialized and Discharging set, all alarms clear,
    /// and error code OK (0).
    /// </summary>
    void Interpret_BatteryStatus(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      // The heading and the first bit label are inserted together so that both take the bold font.
      result.SelectedText = "Reading \"Battery Status\" (0x16)\n" +
      "  15:   Over Charged Alarm: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x8000) == 0x0)
        {
        result.SelectedText += "charging is no longer detected (0)\n";
        }
      else
        {
        result.SelectedText += "battery is fully charged and charging is complete (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "  14:   Terminate Charge Alarm: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x4000) == 0x0)
        {
        result.SelectedText += "charging is no longer detected (0)\n";
        }
      else
        {
        result.SelectedText += "charging should suspend temporarily (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "  13:   ";
      result.SelectionFont = m_std_font;
      // Reserved single bits call Word2BitString with equal bounds, which gives one digit.
      result.SelectedText += "Reserved (" + Word2BitString(msg.data_word, 13, 13) + ")\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText += "  12:   Over Temp Alarm: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x1000) == 0x0)
        {
        result.SelectedText += "temperature drops into acceptable range (0)\n";
        }
      else
        {
        result.SelectedText += "temperature is above pre-set limit (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "  11:   Terminate Discharge Alarm: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x0800) == 0x0)
        {
        result.SelectedText += "discharge is no longer detected (0)\n";
        }
      else
        {
        result.SelectedText += "battery capacity depleted (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "  10:   ";
      result.SelectionFont = m_std_font;
      result.SelectedText += "Reserved (" + Word2BitString(msg.data_word, 10, 10) + ")\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   9:   Remaining Capacity Alarm: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x0200) == 0x0)
        {
        // The wrapped second line is indented to sit under the text that follows the label.
        result.SelectedText += "\"Remaining Capacity\" > \"Remaining Capacity Alarm\" or\n";
        result.SelectedText += "                                       \"Remaining Capacity Alarm\" == 0 (0)\n";
        }
      else
        {
        result.SelectedText += "\"Remaining Capacity\" < \"Remaining Capacity Alarm\" (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   8:   Remaining Time Alarm: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x0100) == 0x0)
        {
        result.SelectedText += "\"Average Time To Empty\" > \"Remaining Time Alarm\" or\n";
        result.SelectedText += "                                  \"Remaining Time Alarm\" == 0 (0)\n";
        }
      else
        {
        result.SelectedText += "\"Average Time To Empty\" < \"Remaining Time Alarm\" (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   7:   Initialized: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x0080) == 0x0)
        {
        result.SelectedText += "calibration or configuration information has been \n";
        result.SelectedText += "                        lost and accurracy is significantly impaired (0)\n";
        }
      else
        {
        result.SelectedText += "first calibrated or configured at time of manufacture (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   6:   Discharging: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x0040) == 0x0)
        {
        result.SelectedText += "battery is accepting a charge current (0)\n";
        }
      else
        {
        result.SelectedText += "battery is discharging (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   5:   Fully Charged: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x0020) == 0x0)
        {
        result.SelectedText += "battery is no longer considered in a full state (0)\n";
        }
      else
        {
        result.SelectedText += "battery is full and further charge is not required (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   4:   Fully Discharged: ";
      result.SelectionFont = m_std_font;
      if((msg.data_word & 0x0010) == 0x0)
        {
        result.SelectedText += "\"Relative State Of Charge\" > 20% (0)\n";
        }
      else
        {
        result.SelectedText += "battery capacity is depleted (1)\n";
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   3-0: Error Code: ";
      result.SelectionFont = m_std_font;

      // The low four bits select the error code. Codes 0–7 have names; 8–15 fall to default, which
      // prints the number, so 0x000A gives "Reserved (10)".
      switch(msg.data_word & 0x0F)
        {
        case 0x00:
          result.SelectedText += "OK (0)\n\n";
          break;
        case 0x01:
          result.SelectedText += "Busy (1)\n\n";
          break;
        case 0x02:
          result.SelectedText += "Reserved Command (2)\n\n";
          break;
        case 0x03:
          result.SelectedText += "Unsupported Command (3)\n\n";
          break;
        case 0x04:
          result.SelectedText += "Access Denied (4)\n\n";
          break;
        case 0x05:
          result.SelectedText += "Overflow/Underflow (5)\n\n";
          break;
        case 0x06:
          result.SelectedText += "Bad Size (6)\n\n";
          break;
        case 0x07:
          result.SelectedText += "Unknown Error (7)\n\n";
          break;
        default:
          result.SelectedText += "Reserved (" + (msg.data_word & 0x0F) + ")\n\n";
          break;
        }
      }

    void Interpret_CycleCount(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Cycle Count\" (0x17)\n";
      result.SelectionFont = m_std_font;

      if(msg.data_word != 65535)
        {
        result.SelectedText = "  " + msg.data_word.ToString() + " cycles";
        }
      else
        {
        result.SelectedText = "  >= 65535 cycles";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    void Interpret_DesignCapacity(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Design Capacity\" (0x18)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + msg.data_word.ToString() + " mAh @ C/5\n  "
         + (msg.data_word / 100.0).ToString() + " Wh @ P/5" + " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    void Interpret_DesignVoltage(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Design Voltage\" (0x19)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + msg.data_word.ToString() + " mV";
      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x1a by splitting the word into four nibbles: bits 15–12, 11–8, 7–4 and 3–0.
    /// Each nibble is printed with its four binary digits, and the byte values widen to ushort for
    /// Word2BitString. Example: 0x0031 gives both scales 0, version 3 shown as "1.1 with optional
    /// PEC", and revision 1.
    /// </summary>
    void Interpret_SpecificationInfo(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      byte iPScale = (byte)((msg.data_word >> 12) & 0x0f);
      byte vScale = (byte)((msg.data_word >> 8) & 0x0f);
      byte version = (byte)((msg.data_word >> 4) & 0x0f);
      byte revision = (byte)(msg.data_word & 0x0f);

      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Specification Info\" (0x1a)\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText += "  15-12: IP Scale: ";
      result.SelectionFont = m_std_font;
      result.SelectedText += iPScale + " (" + Word2BitString(iPScale, 0, 3) + ")\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText += "  11-8:  V Scale: ";
      result.SelectionFont = m_std_font;
      result.SelectedText += vScale + " (" + Word2BitString(vScale, 0, 3) + ")\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   7-4:  Version: ";
      result.SelectionFont = m_std_font;
      // Version nibbles 1 to 3 have names; 0 and 4–15 print "Reserved".
      switch(version)
        {
        case 1:
          result.SelectedText += "1.0";
          break;
        case 2:
          result.SelectedText += "1.1";
          break;
        case 3:
          result.SelectedText += "1.1 with optional PEC";
          break;
        default:
          result.SelectedText += "Reserved";
          break;
        }

      result.SelectedText += " (" + Word2BitString(version, 0, 3) + ")\n";

      result.SelectionFont = m_bold_font;
      result.SelectedText += "   0-3:  Revision: ";
      result.SelectionFont = m_std_font;
      // Only revision 1 is named; every other nibble value prints "Reserved".
      if(revision == 1)
        {
        result.SelectedText += "Version 1.0 and 1.1";
        }
      else
        {
        result.SelectedText += "Reserved";
        }

      result.SelectedText += " (" + Word2BitString(revision, 0, 3) + ")\n";
      }

    /// <summary>
    /// Decodes command 0x1b as a packed word: bits 15–9 hold a year offset added to 1980, bits 8–5
    /// the month and bits 4–0 the day. For 0x006F the year field is 0, giving 1980, the month field
    /// is 3 and the day field 15, printed zero-padded as 03 and 15. The 7-bit year field reaches at
    /// most 1980 + 127.
    /// </summary>
    void Interpret_ManufacturerDate(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      byte day, month;
      int year = ((msg.data_word >> 9) & 0x7F) + 1980;
      month = (byte)((msg.data_word >> 5) & 0x0F);
      day = (byte)(msg.data_word & 0x1F);

      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Manufacturer Date\" (0x1b)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + year.ToString();

      // Month values 0 and 13–15 print "reserved". The day check likewise rejects only 0, since
      // five bits cannot exceed 31.
      if(month > 0 && month <= 12)
        {
        result.SelectedText += "/" + month.ToString().PadLeft(2, '0');
        }
      else
        {
        result.SelectedText += "/reserved";
        }

      if(day > 0 && day <= 31)
        {
        result.SelectedText += "/" + day.ToString().PadLeft(2, '0');
        }
      else
        {
        result.SelectedText += "/reserved";
        }

      result.SelectedText += " (0x" + msg.data_word.ToString("X4") + ")\n\n";
      }

    /// <summary>
    /// Decodes command 0x1c; the serial number is shown only as four hex digits.
    /// </summary>
    void Interpret_SerialNumber(SmbTracerMessageReadWord msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Serial Number\" (0x1c)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  0x" + msg.data_word.ToString("X4") + "\n\n";
      }

    /// <summary>
    /// Decodes command 0x20 by turning the block's bytes into characters, one per byte.
    /// </summary>
    void Interpret_ManufacturerName(SmbTracerMessageBlockRead msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Manufacturer Name\" (0x20)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + ArrayListByte2String(msg.data) + "\n\n";
      }

    /// <summary>
    /// Same byte-to-character output as Manufacturer Name, for command 0x21.
    /// </summary>
    void Interpret_DeviceName(SmbTracerMessageBlockRead msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Device Name\" (0x21)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  " + ArrayListByte2String(msg.data) + "\n\n";
      }

    /// <summary>
    /// Decodes command 0x22 by converting the block to text and looking it up in a fixed table of
    /// chemistry codes.
    /// </summary>
    void Interpret_DeviceChemistry(SmbTracerMessageBlockRead msg, RichTextBox result)
      {
      string chemistryCode = "";
      string chemistryName = "";

      chemistryCode = ArrayListByte2String(msg.data);

      // Matching ignores case. Codes not in the list leave chemistryName empty, so the raw string
      // is shown instead.
      switch(chemistryCode.ToLower())
        {
        case "pbac":
          chemistryName = "Lead Acid";
          break;
        case "lion":
          chemistryName = "Lithium Ion";
          break;
        case "nicd":
          chemistryName = "Nickel Cadmium";
          break;
        case "nimh":
          chemistryName = "Nickel Metal Hybrid";
          break;
        case "nizn":
          chemistryName = "Nickel Zinc";
          break;
        case "ram":
          chemistryName = "Rechargeable Alkaline-Manganese";
          break;
        case "znar":
          chemistryName = "Zink Air";
          break;
        case "lip":
          chemistryName = "Lithium Polymer";
          break;
        }

      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Device Chemistry\" (0x22)\n";
      result.SelectionFont = m_std_font;

      // Shows the full name when the code matched; otherwise shows the code text as received, in
      // its original case.
      if(chemistryName != "")
        {
        result.SelectedText = "  " + chemistryName + "\n\n";
        }
      else
        {
        result.SelectedText = "  " + chemistryCode + "\n\n";
        }
      }

    /// <summary>
    /// Decodes command 0x23 as raw bytes, each printed as 0x plus two hex digits and a trailing
    /// space, so bytes 0x01 and 0xAB give "  0x01 0xAB ". An empty block leaves only the indent
    /// before the two newlines.
    /// </summary>
    void Interpret_ManufacturerData(SmbTracerMessageBlockRead msg, RichTextBox result)
      {
      result.SelectionFont = m_bold_font;
      result.SelectedText = "Reading \"Manufacturer Data\" (0x23)\n";
      result.SelectionFont = m_std_font;

      result.SelectedText = "  ";
      for(int i = 0; i < msg.data.Count; i++)
        {
        result.SelectedText += "0x" + msg.data[i].ToString("X2") + " ";
        }
      result.SelectedText = result.SelectedText + "\n\n";
      }

    /// <summary>
    /// Entry point for decoding: casts the message to a command message, refreshes both fonts from
    /// the target box, then dispatches on the command code. The fonts must be set before dispatch
    /// because every interpreter reads them, and a new bold Font is made on every call. Each case
    /// casts to the message class its interpreter expects, and a failing cast throws
    /// InvalidCastException. Codes with no case, such as 0x1d, produce no text.
    /// </summary>
    public void InterpretData(SmbTracerMessage data, RichTextBox result)
      {
      // Throws InvalidCastException if the message is not an SmbTracerMessageCmd, before any text
      // is written.
      SmbTracerMessageCmd cmd = (SmbTracerMessageCmd)data;
      m_std_font = result.Font;
      m_bold_font = new Font(m_std_font, FontStyle.Bold);
      switch(cmd.command)
        {
        // Codes 0x00–0x04 take SmbTracerMessageCmdWord because their interpreters handle both
        // reads and writes. From 0x05 to 0x1c the cast requires a read-word message, and 0x20–0x23
        // require block reads.
        case 0x00:
          Interpret_ManufacturerAccess((SmbTracerMessageCmdWord)data, result);
          break;
        case 0x01:
          Interpret_RemainingCapacityAlarm((SmbTracerMessageCmdWord)data, result);
          break;
        case 0x02:
          Interpret_RemainingTimeAlarm((SmbTracerMessageCmdWord)data, result);
          break;
        case 0x03:
          Interpret_BatteryMode((SmbTracerMessageCmdWord)data, result);
          break;
        case 0x04:
          Interpret_AtRate((SmbTracerMessageCmdWord)data, result);
          break;
        case 0x05:
          Interpret_AtRateTimeToFull((SmbTracerMessageReadWord)data, result);
          break;
        case 0x06:
          Interpret_AtRateTimeToEmpty((SmbTracerMessageReadWord)data, result);
          break;
        case 0x07:
          Interpret_AtRateOk((SmbTracerMessageReadWord)data, result);
          break;
        case 0x08:
          Interpret_Temperature((SmbTracerMessageReadWord)data, result);
          break;
        case 0x09:
          Interpret_Voltage((SmbTracerMessageReadWord)data, result);
          break;
        case 0x0a:
          Interpret_Current((SmbTracerMessageReadWord)data, result);
          break;
        case 0x0b:
          Interpret_AverageCurrent((SmbTracerMessageReadWord)data, result);
          break;
        case 0x0c:
          Interpret_MaxError((SmbTracerMessageReadWord)data, result);
          break;
        case 0x0d:
          Interpret_RelativeStateOfCharge((SmbTracerMessageReadWord)data, result);
          break;
        case 0x0e:
          Interpret_AbsoluteStateOfCharge((SmbTracerMessageReadWord)data, result);
          break;
        case 0x0f:
          Interpret_RemainingCapacity((SmbTracerMessageReadWord)data, result);
          break;
        case 0x10:
          Interpret_FullChargeCapacity((SmbTracerMessageReadWord)data, result);
          break;
        case 0x11:
          Interpret_RunTimeToEmpty((SmbTracerMessageReadWord)data, result);
          break;
        case 0x12:
          Interpret_AverageTimeToEmpty((SmbTracerMessageReadWord)data, result);
          break;
        case 0x13:
          Interpret_AverageTimeToFull((SmbTracerMessageReadWord)data, result);
          break;
        case 0x14:
          Interpret_ChargingCurrent((SmbTracerMessageReadWord)data, result);
          break;
        case 0x15:
          Interpret_ChargingVoltage((SmbTracerMessageReadWord)data, result);
          break;
        case 0x16:
          Interpret_BatteryStatus((SmbTracerMessageReadWord)data, result);
          break;
        case 0x17:
          Interpret_CycleCount((SmbTracerMessageReadWord)data, result);
          break;
        case 0x18:
          Interpret_DesignCapacity((SmbTracerMessageReadWord)data, result);
          break;
        case 0x19:
          Interpret_DesignVoltage((SmbTracerMessageReadWord)data, result);
          break;
        case 0x1a:
          Interpret_SpecificationInfo((SmbTracerMessageReadWord)data, result);
          break;
        case 0x1b:
          Interpret_ManufacturerDate((SmbTracerMessageReadWord)data, result);
          break;
        case 0x1c:
          Interpret_SerialNumber((SmbTracerMessageReadWord)data, result);
          break;
        case 0x20:
          Interpret_ManufacturerName((SmbTracerMessageBlockRead)data, result);
          break;
        case 0x21:
          Interpret_DeviceName((SmbTracerMessageBlockRead)data, result);
          break;
        case 0x22:
          Interpret_DeviceChemistry((SmbTracerMessageBlockRead)data, result);
          break;
        case 0x23:
          Interpret_ManufacturerData((SmbTracerMessageBlockRead)data, result);
          break;
        }
      }

    #endregion
  }
}
