/*
 * Turns captured I2C traffic to the EEPROM at address 0x50 into a formatted E-EDID report in a
 * RichTextBox. InterpretData walks the trace records in order and sends writes to InterpretDataTx
 * and reads to InterpretDataRx. A one-byte write of 0x00 arms AddrPntValid, so that the next read
 * of at least 128 bytes is decoded. A write of at least 129 bytes that starts with 0x00 is decoded
 * directly. Either path builds a VesaData from 128 bytes and calls Parse, which runs the section
 * writers in a fixed order; each writer appends styled text through the Draw helpers. The output
 * box, fonts, flag and parsed block are instance fields shared by every method, so InterpretData
 * must set them before anything is drawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using brabevex.I2cStudio;

namespace brabevex
{
	namespace I2cStudio
	{
		class Edid
		{
		   /// <summary>
		   /// Taken from the output box's own font in InterpretData; values are drawn in it.
		   /// </summary>
		   private Font m_std_font;
		   /// <summary>
		   /// Bold variant of m_std_font, used for category titles and entry labels.
		   /// </summary>
		   private Font m_bold_font;
		   /// <summary>
		   /// Bold and underlined variant of m_std_font, used only for the read and write headings.
		   /// </summary>
		   private Font m_msg_font;
		
		   /// <summary>
		   /// Replaced each time a complete 128-byte block is captured. Every Parse* method reads
		   /// from it, so they may run only after it has been assigned.
		   /// </summary>
		   private VesaData ParsedEedid;
		
		   /// <summary>
		   /// Each Draw helper sets SelectionFont and then assigns SelectedText. That inserts the
		   /// text at the caret in the chosen font, so text appears in the order of the calls.
		   /// </summary>
		   private RichTextBox result;
		
		   /// <summary>
		   /// Set true only by a one-byte write of 0x00. It is cleared by any other one-byte write,
		   /// by any longer write, and by the read that consumes it.
		   /// </summary>
		   private bool AddrPntValid;

			
			/// <summary>
			/// The address range starts and ends at 0x50, so it admits that single address.
			/// </summary>
			public static Device DeviceDescription
			{
				get { 
					I2cAddressRange range = new I2cAddressRange(new I2cAddress(0x50, false), new I2cAddress(0x50, false));
					ArrayList allowed_addresses = new ArrayList();
					allowed_addresses.Add(range);		
					return new Device("VESA", "E-EDID", "VESA E-EDID 1.3 (DDC)", allowed_addresses, DeviceType.DEVICE_TYPE_MEMORY_EEPROM); 
				}
			}
		
		
		   /// <summary>
		   /// Follows the heading with a blank line, which separates it from the first category.
		   /// </summary>
		   private void DrawHead(string head)
		   {
			result.SelectionFont = m_msg_font;
			result.SelectedText = head+"\n\n";	
		   }
		
		   private void DrawCategory(string descrip)
		   {
			result.SelectionFont = m_bold_font;
			result.SelectedText = descrip+"\n";
		   }
		
		   /// <summary>
		   /// Sets the font before each insertion because SelectionFont applies only to text
		   /// inserted after it is set. The label is bold with a leading space, and the value is in
		   /// the standard font.
		   /// </summary>
		   private void DrawEntry(string descrip, string val)
		   {
			result.SelectionFont = m_bold_font;
			result.SelectedText = " "+descrip+": ";

			result.SelectionFont = m_std_font;
			result.SelectedText = val+"\n";
		   }
		
		   /// <summary>
		   /// Puts a space between the value and the unit. ParseStandardTimings2 passes "Hz\n" as
		   /// the unit to add a blank line after each entry.
		   /// </summary>
		   private void DrawEntry(string descrip, string val, string unit)
		   {
			result.SelectionFont = m_bold_font;
			result.SelectedText = " "+descrip+": " ;

			result.SelectionFont = m_std_font;
			result.SelectedText = val+" "+unit+"\n";
		   }
		
		
		   private void ParseVendorProduct()
		   {
			DrawCategory("Vendor/Product Identification");
			DrawEntry("Manufacturer Name", ParsedEedid.ManufacturerName);
			// X4 pads to four hex digits, so a code of 0x1A2 prints as "0x01A2"; the serial number
			// is padded the same way to eight digits.
			DrawEntry("Product Code", "0x"+ParsedEedid.ProductCode.ToString("X4"));
			DrawEntry("Serial Number", "0x"+ParsedEedid.SerialNumber.ToString("X8"));
			// Week and year are joined with a slash exactly as VesaData holds them, with no
			// conversion.
			DrawEntry("Manufacture Date", ParsedEedid.ManufactureWeek+"/"+ParsedEedid.ManufactureYear );
		   }
		
		   private void ParseEDID()
		   {
			// Category titles from here on start with "\n", which leaves a blank line between
			// sections; the first section needs none because the heading already ends with one.
			DrawCategory("\nEDID");
			DrawEntry("Version", ParsedEedid.Version.ToString()+"."+ParsedEedid.Revision.ToString());
		   }
		
		   private void ParseBasicDisplay()
		   {
			DrawCategory("\nBasic Display Parameters/Features");
			// Analog input lists the level standard and sync flags, while digital input lists only
			// the DFP flag. A level standard that matches no case produces no line.
			if(ParsedEedid.VideoInputDefinition.AnalogDigitalSignalLevel == VideoInputDefinitionData.AnalogDigitalSignalLevelEnum.ANALOG)
			{
				DrawEntry("Signal Level", "Analog");
				switch(ParsedEedid.VideoInputDefinition.SignalLevelStandard)
				{
					case VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_0700_0300:	DrawEntry("Signal Level Standard", "0.700, 0.300"); break;
					case VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_0714_0286:	DrawEntry("Signal Level Standard", "0.714, 0.286"); break;
					case VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_1000_0400:	DrawEntry("Signal Level Standard", "1.000, 0.400"); break;
					case VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_0700_000:	DrawEntry("Signal Level Standard", "0.700, 0.000"); break;
				}
				DrawEntry("Setup", ParsedEedid.VideoInputDefinition.Setup.ToString());
				DrawEntry("Separate Sync", ParsedEedid.VideoInputDefinition.SeparateSync.ToString());
				DrawEntry("Composite Sync",  ParsedEedid.VideoInputDefinition.CompositeSync.ToString());
				DrawEntry("Green Sync", ParsedEedid.VideoInputDefinition.GreenSync.ToString());
				DrawEntry("Vertical Sync",  ParsedEedid.VideoInputDefinition.VerticalSync.ToString());
			}
			else
			{
				DrawEntry("Signal Level", "Digital");
				DrawEntry("DFP 1.x",  ParsedEedid.VideoInputDefinition.VesaDFP.ToString());
			}
	
			DrawEntry("Max. Horiz. Image Size",  ParsedEedid.MaxHorizontalImageSize.ToString(), "cm");
			DrawEntry("Max. Vert. Image Size",  ParsedEedid.MaxVerticalImageSize.ToString(), "cm");

			// f2 keeps two decimals, so a value of 2.2 prints as "2.20".
			DrawEntry("Display Transfer Characteristic",  ParsedEedid.DisplayTransferCharacteristic.ToString("f2"));

			DrawEntry("Standby",  ParsedEedid.FeatureSupport.Standby.ToString());
			DrawEntry("Active Off",  ParsedEedid.FeatureSupport.ActiveOff.ToString());
			// The display type is written only when it matches one of the four cases.
			switch(ParsedEedid.FeatureSupport.DisplayType)
			{	
				case FeatureSupportData.DisplayTypeEnum.MONOCHROME: DrawEntry("Display Type", "Monochrome"); break;
				case FeatureSupportData.DisplayTypeEnum.NON_RGB: DrawEntry("Display Type", "Non-RGB"); break;
				case FeatureSupportData.DisplayTypeEnum.RGB: DrawEntry("Display Type", "RGB"); break;
				case FeatureSupportData.DisplayTypeEnum.UNDEFINED: DrawEntry("Display Type", "Undefined"); break;
			}	
			DrawEntry("SRGB",  ParsedEedid.FeatureSupport.SRGB.ToString());
			DrawEntry("Preferred Timing Mode",  ParsedEedid.FeatureSupport.PreferredTiming.ToString());
			DrawEntry("Default GTF",  ParsedEedid.FeatureSupport.DefaultGTF.ToString());
		   }
		
		   private void ParseColor()
		   {
			DrawCategory("\nChromaticity/Default White Point");
			// Chromaticity values are printed with four decimals, for example 0.64 becomes
			// "0.6400".
			DrawEntry("Red X",  ParsedEedid.RedX.ToString("f4"));
			DrawEntry("Red Y",  ParsedEedid.RedY.ToString("f4"));
			DrawEntry("Green X",  ParsedEedid.GreenX.ToString("f4"));
			DrawEntry("Green Y",  ParsedEedid.GreenY.ToString("f4"));
			DrawEntry("Blue X",  ParsedEedid.BlueX.ToString("f4"));
			DrawEntry("Blue Y",  ParsedEedid.BlueY.ToString("f4"));
			DrawEntry("White X",  ParsedEedid.WhiteX.ToString("f4"));
			DrawEntry("White Y",  ParsedEedid.WhiteY.ToString("f4"));
		   }
		
		   private void ParseEstablishedTimings()
		   {
			DrawCategory("\nEstablished Timings");
			DrawEntry("720 x 400 @ 70 Hz",  ParsedEedid.EstablishedTimings.Timing_720X_400Y_70Hz.ToString());
			DrawEntry("720 x 400 @ 88 Hz",  ParsedEedid.EstablishedTimings.Timing_720X_400Y_88Hz.ToString());
			DrawEntry("640 x 480 @ 60 Hz",  ParsedEedid.EstablishedTimings.Timing_640X_480Y_60Hz.ToString());
			DrawEntry("640 x 480 @ 67 Hz",  ParsedEedid.EstablishedTimings.Timing_640X_480Y_67Hz.ToString());
			DrawEntry("640 x 480 @ 72 Hz",  ParsedEedid.EstablishedTimings.Timing_640X_480Y_72Hz.ToString());
			DrawEntry("640 x 480 @ 75 Hz",  ParsedEedid.EstablishedTimings.Timing_640X_480Y_75Hz.ToString());
			DrawEntry("800 x 600 @ 56 Hz",  ParsedEedid.EstablishedTimings.Timing_800X_600Y_56Hz.ToString());
			DrawEntry("800 x 600 @ 60 Hz",  ParsedEedid.EstablishedTimings.Timing_800X_600Y_60Hz.ToString());
			DrawEntry("800 x 600 @ 72 Hz",  ParsedEedid.EstablishedTimings.Timing_800X_600Y_72Hz.ToString());
			DrawEntry("800 x 600 @ 75 Hz",  ParsedEedid.EstablishedTimings.Timing_800X_600Y_75Hz.ToString());
			DrawEntry("832 x 624 @ 75 Hz",  ParsedEedid.EstablishedTimings.Timing_832X_624Y_75Hz.ToString());
			DrawEntry("1024 x 768 @ 87 Hz (I)",  ParsedEedid.EstablishedTimings.Timing_1024X_768Y_87Hz_I.ToString());
			DrawEntry("1024 x 768 @ 60 Hz",  ParsedEedid.EstablishedTimings.Timing_1024X_768Y_60Hz.ToString());
			DrawEntry("1024 x 768 @ 70 Hz",  ParsedEedid.EstablishedTimings.Timing_1024X_768Y_70Hz.ToString());
			DrawEntry("1024 x 768 @ 75 Hz",  ParsedEedid.EstablishedTimings.Timing_1024X_768Y_75Hz.ToString());
			DrawEntry("1280 x 1024 @ 75 Hz",  ParsedEedid.EstablishedTimings.Timing_1280X_1024Y_75Hz.ToString());
			DrawEntry("1152 x 870 @ 75 Hz",  ParsedEedid.EstablishedTimings.Timing_1152X_870Y_75Hz.ToString());
		   }
		
		   private void ParseStandardTimings()
		   {
			// Eight standard timing slots are checked. Unused slots are skipped, but titles keep
			// the slot index, so gaps in the numbering show which slots were empty.
			for (int i=0; i<8; i++)
			{
				StandardTimingsData currstd = ParsedEedid.StandardTimings[i];
			
				if (currstd.FieldUsed == true)
				{
					DrawCategory("\nStandard Timings " + i.ToString());
					DrawEntry("Horiz. Active Pixels", currstd.HorizontalActivePixels.ToString());
					switch(currstd.ImageAspectRatio)
					{
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_16_10: DrawEntry("Image Aspect Ratio", "16:10"); break;
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_4_3: DrawEntry("Image Aspect Ratio", "4:3"); break;
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_5_4: DrawEntry("Image Aspect Ratio", "5:4"); break;
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_16_9: DrawEntry("Image Aspect Ratio", "16:9"); break;
					}
					DrawEntry("Refresh Rate", currstd.RefreshRate.ToString(), "Hz");
				}
			}
		   }
		
		   private void ParseDetailedTiming(int i)
		   {
			DetailedTimingData det = ParsedEedid.DetailedTiming[i];
			if (det.FieldUsed == false) return;
		
			DrawCategory("\nDetailed Timing "+ i.ToString());
		
			// PixelClock is divided by 100 to give MHz, so 10800 prints as "108.00" MHz.
			DrawEntry("Pixel Clock", (det.PixelClock / 100.0).ToString("f2"), "MHz");
			DrawEntry("Horizontal Active", det.HorizontalActive.ToString());
			DrawEntry("Horizontal Blanking", det.HorizontalBlanking.ToString());
			DrawEntry("Vertical Active", det.VerticalActive.ToString());
			DrawEntry("Vertical Blanking", det.VerticalBlanking.ToString());
			DrawEntry("Horizontal Sync. Offset", det.HorizontalSyncOffset.ToString());
			DrawEntry("Horizontal Sync Pulse Width", det.HorizontalSyncPulseWidth.ToString());
			DrawEntry("Vertical Sync. Offset", det.VerticalSyncOffset.ToString());
			DrawEntry("Vertical Sync. Pulse Width", det.VerticalSyncPulseWidth.ToString());
			DrawEntry("Horizontal Image Size", det.HorizontalImageSize.ToString());
			DrawEntry("Vertical Image Size", det.VerticalImageSize.ToString());
			DrawEntry("Horizontal Border", det.HorizontalBorder.ToString());
			DrawEntry("Vertical Border", det.VerticalBorder.ToString());

			DrawEntry("Interlaced", det.Interlaced.ToString());
			switch(det.StereoMode)
			{ 
				case DetailedTimingData.StereoModeEnum.NON_STEREO: DrawEntry("Stereo Mode", "No Stereo"); break;
				case DetailedTimingData.StereoModeEnum.FIELD_SEQ_STEREO_RIGHT: DrawEntry("Stereo Mode", "Field Seq. Stereo, Right"); break;
				case DetailedTimingData.StereoModeEnum.FIELD_SEQ_STEREO_LEFT: DrawEntry("Stereo Mode", "Field Seq. Stereo, Left"); break;
				case DetailedTimingData.StereoModeEnum.INTERLEAVED_2WAY_STEREO_RIGHT: DrawEntry("Stereo Mode", "2-Way Interleaved Stereo, Right"); break;
				case DetailedTimingData.StereoModeEnum.INTERLEAVED_2WAY_STEREO_LEFT: DrawEntry("Stereo Mode", "2-Way Interleaved Stereo, Left"); break;
				case DetailedTimingData.StereoModeEnum.INTERLEAVED_4WAY_STEREO: DrawEntry("Stereo Mode", "4-Way Interleaved Stereo"); break;
				case DetailedTimingData.StereoModeEnum.INTERLEAVED_SIDE_BY_SIDE_STEREO: DrawEntry("Stereo Mode", "Side-By-Side Interleaved Stereo"); break;
			}
			// Each sync-signal value maps to one fixed description; a value matching none of the
			// cases prints no sync line.
			switch(det.SyncSignal)
			{
				case DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_FALSE__RGB_FALSE: DrawEntry("Sync Signal", "Analog Composite, Serrate: False, RGB: False"); break;
				case DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_FALSE__RGB_TRUE: DrawEntry("Sync Signal", "Analog Composite, Serrate: False, RGB: True"); break;
				case DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_TRUE__RGB_FALSE: DrawEntry("Sync Signal", "Analog Composite, Serrate: True, RGB: False"); break;
				case DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_TRUE__RGB_TRUE: DrawEntry("Sync Signal", "Analog Composite, Serrate: True, RGB: True"); break;
				
				case DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_FALSE__RGB_FALSE: DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: False, RGB: False"); break;
				case DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_FALSE__RGB_TRUE: DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: False, RGB: True"); break;
				case DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_TRUE__RGB_FALSE: DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: True, RGB: False"); break;
				case DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_TRUE__RGB_TRUE: DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: True, RGB: True"); break;
				
				case DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_FALSE__POLARITY_NEG: DrawEntry("Sync Signal", "Digital Composite, Serrate: False, Polarity: Negative"); break;
				case DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_FALSE__POLARITY_POS: DrawEntry("Sync Signal", "Digital Composite, Serrate: False, Polarity: Positive"); break;
				case DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_TRUE__POLARITY_NEG: DrawEntry("Sync Signal", "Digital Composite, Serrate: True, Polarity: Negative"); break;
				case DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_TRUE__POLARITY_POS: DrawEntry("Sync Signal", "Digital Composite, Serrate: True, Polarity: Positive"); break;
				
				case DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_NEG__H_POLARITY_NEG: DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Negative, H. Polarity: Negative"); break;
				case DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_NEG__H_POLARITY_POS: DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Negative, H. Polarity: Positive"); break;
				case DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_POS__H_POLARITY_NEG: DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Positive, H. Polarity: Negative"); break;
				case DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_POS__H_POLARITY_POS: DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Positive, H. Polarity: Positive"); break;
			}	
		   }
		
		   /// <summary>
		   /// Only serial number, ASCII string and name types produce output. For any other type
		   /// the slot prints nothing, not even a category title.
		   /// </summary>
		   private void ParseMonitorDetailsString(int i)
		   {
			MonitorDetailsStringData details = ParsedEedid.MonitorDetailsString[i];
			if (details.FieldUsed == false) return;
			switch(details.DataType)
			{
				case MonitorDetailsStringData.DataTypeEnum.SERIAL_NUMBER: DrawCategory("\nSerial Number "+ i.ToString()); DrawEntry( "Serial Number", details.Data);; break;
				case MonitorDetailsStringData.DataTypeEnum.ASCII_STRING: DrawCategory("\nASCII String "+ i.ToString()); DrawEntry("ASCII String", details.Data); break;
				case MonitorDetailsStringData.DataTypeEnum.NAME: DrawCategory("\nName "+ i.ToString());  DrawEntry("Name", details.Data); break;
				
			}			
		   }
		
		   private void ParseMonitorRangeLimits(int i)
		   {
			MonitorRangeLimitsData limits = ParsedEedid.MonitorRangeLimits[i];
			if (limits.FieldUsed == false) return;
		
			DrawCategory("\nMonitor Range Limits "+ i.ToString());
		
			DrawEntry( "Minimum Vertical Rate", limits.MinimumVerticalRate.ToString(), "Hz" );
			DrawEntry("Maximum Vertical Rate", limits.MaximumVerticalRate.ToString(), "Hz");
			DrawEntry("Minimum Horizontal Rate", limits.MinimumHorizontalRate.ToString(), "kHz");
			DrawEntry("Maximum Horizontal Rate", limits.MaximumHorizontalRate.ToString(), "kHz");
			DrawEntry("Maximum Pixel Clock", limits.MaximumPixelClock.ToString(), "MHz");
		
			// The secondary curve parameters appear only when SecondaryGTF is set.
			if (limits.SecondaryGTF == true)
			{
				DrawEntry("STF Frequency", limits.StartFrequency.ToString());
				DrawEntry("STF C", limits.C.ToString());
				DrawEntry("STF M", limits.M.ToString());
				DrawEntry("STF K", limits.K.ToString());
				DrawEntry("STF J", limits.J.ToString());
			}
		   }
		
		   private void ParseColorPoint(int i)
		   {
			ColorPointData cp = ParsedEedid.ColorPoint[i];
			if (cp.FieldUsed == false) return;
		
			DrawCategory("\nColor Point "+ i.ToString());
			DrawEntry("White Point Index Number 0", cp.WhitePointIndex0.ToString());
			DrawEntry("White X 0", cp.WhiteX0.ToString("f4"));
			DrawEntry("White Y 0", cp.WhiteY0.ToString("f4"));
			DrawEntry("White Gamma 0", cp.WhiteGamma0.ToString("f4"));
			DrawEntry("White Point Index Number 1", cp.WhitePointIndex1.ToString());
			DrawEntry("White X 1", cp.WhiteX1.ToString("f4"));
			DrawEntry("White Y 1", cp.WhiteY1.ToString("f4"));
			DrawEntry("White Gamma 1", cp.WhiteGamma1.ToString("f4"));
		   }
		
		   private void ParseStandardTimings2(int i)
		   {
			MonitorStandardTimingData mst = ParsedEedid.MonitorStandardTiming[i];
			if(mst.FieldUsed == false) return;
		
			DrawCategory("\nStandard Timing "+ i.ToString());
	
			// Each slot carries six timings, and each one is printed only if its own FieldUsed is
			// set.
			for(int j=0; j<6; j++)
			{
				if(mst.StandardTiming[j].FieldUsed == true)
				{
					DrawEntry("Horiz. Active Pixels", mst.StandardTiming[j].HorizontalActivePixels.ToString());
					switch(mst.StandardTiming[j].ImageAspectRatio)
					{
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_16_10: DrawEntry("Image Aspect Ratio", "16:10"); break;
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_4_3: DrawEntry("Image Aspect Ratio", "4:3"); break;
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_5_4: DrawEntry("Image Aspect Ratio", "5:4"); break;
						case StandardTimingsData.ImageAspectRatioEnum.RATIO_16_9: DrawEntry("Image Aspect Ratio", "16:9"); break;
					}
					// The unit "Hz\n" adds a blank line after each timing, which separates
					// consecutive timings under one title.
					DrawEntry("Refresh Rate", mst.StandardTiming[j].RefreshRate.ToString(), "Hz\n");
				}
			}

		   }
		
		   private void ParseManufacturerSpecified(int i)
		   {
			ManufacturerSpecifiedData mspec = ParsedEedid.ManufacturerSpecified[i];
			// Builds a hex dump by appending each byte as two digits plus a space, so {0x01, 0xAB}
			// gives "01 AB ".
			string dat = "";		

			if(mspec.FieldUsed == false) return;
		
			DrawCategory("\nManufacturer Specified "+ i.ToString());
			// The type byte is shown as two hex digits without a 0x prefix.
			DrawEntry("Type", mspec.Type.ToString("X2"));
			for(int j=0; j<mspec.Data.Length; j++) dat = dat + mspec.Data[j].ToString("X2") + " ";
			DrawEntry("Data", dat);		
		   }
		
		   private void ParseMisc()
		   {
			DrawCategory("\nExtension Flag");
			DrawEntry("Extension Flag", ParsedEedid.ExtensionFlag.ToString());
			DrawCategory("\nChecksum");
			DrawEntry("Checksum", ParsedEedid.Checksum.ToString());
			DrawEntry("Checksum Ok", ParsedEedid.IsChecksumOk.ToString());
		
		   }
		
		   /// <summary>
		   /// The call order fixes the report layout: header sections first, then the descriptor
		   /// slots, then the trailer.
		   /// </summary>
		   private void Parse()
		   {
			ParseVendorProduct();
			ParseEDID();
			ParseBasicDisplay();
			ParseColor();
			ParseEstablishedTimings();
			ParseStandardTimings();
		
			// There are four descriptor slots. For each index, all six decoders are tried, and
			// each one returns early unless its own FieldUsed flag for that index is set.
			for (int i=0; i<4; i++)
			{
				ParseDetailedTiming(i);
				ParseMonitorDetailsString(i);
				ParseMonitorRangeLimits(i);
				ParseStandardTimings2(i);
				ParseColorPoint(i);
				ParseManufacturerSpecified(i);
			}
			ParseMisc();
		   }
		
		
		   private void InterpretDataTx(ParsedTraceData data)
		   {
			// An empty write is ignored and leaves AddrPntValid unchanged.
			if (data.data.Count == 0) return;
		
			// A one-byte write sets the read position. Only offset 0x00 arms decoding of the next
			// read; any other offset disarms it.
			if (data.data.Count == 1)
			{
				if (data.data[0] == 0x00) 
				{
				    AddrPntValid = true;
				}
				else
				{
				    AddrPntValid = false;
				}
			}
			else
			{
				// The heading is drawn for every multi-byte write, even one rejected by the checks
				// below.
				DrawHead("Writing EEPROM");
				AddrPntValid = false;
				// The write needs one offset byte plus 128 data bytes; any bytes after index 128
				// are ignored.
				if (data.data.Count < 129) return;
				if (data.data[0] != 0x00) return;
				
				ArrayListByte buf = new ArrayListByte();
				// Skips data[0], the offset byte, and copies data[1] through data[128].
				for(int i = 0; i<128; i++)
				{
					buf.Add(data.data[i+1]);
				}
		
				ParsedEedid = new VesaData(buf.ToArray());
				Parse();
	
			}
		  }

		   private void InterpretDataRx(ParsedTraceData data)
		   {
		
			// Reads shorter than 128 bytes are dropped without a heading. For longer reads only
			// the first 128 bytes are used.
			if (data.data.Count < 128) return; 
			
			DrawHead("Reading EEPROM");
			// Without a preceding 0x00 pointer write, the heading is shown but nothing is decoded.
			if (AddrPntValid == false)
			{
				return;
			}
			// The flag is cleared so a later read without a fresh pointer write is not decoded as
			// the start of the block.
			AddrPntValid = false;
		
			ArrayListByte buf = new ArrayListByte();
			for(int i = 0; i<128; i++)
			{
				buf.Add(data.data[i]);
			}
		
			ParsedEedid = new VesaData(buf.ToArray());
			Parse();
		   }
		
		   /// <summary>
		   /// Each call resets the fonts and AddrPntValid, so pointer state never carries over from
		   /// an earlier call. Records are handled in list order, which matters because the pointer
		   /// write must come before its read. Records that are neither TX nor RX are ignored. The
		   /// cast throws if an element is not a ParsedTraceData.
		   /// </summary>
		   public void InterpretData(ArrayList data, RichTextBox result)
		   {
		    this.result = result;
			m_std_font = result.Font;
			// The Font(Font, FontStyle) constructor copies the family and size of the box font and
			// changes only the style.
			m_bold_font = new Font(m_std_font, FontStyle.Bold);
			m_msg_font = new Font(m_std_font, FontStyle.Bold | FontStyle.Underline);
			AddrPntValid = false;
		
			for(int i=0; i<data.Count; i++)
			{
				ParsedTraceData traceData = (ParsedTraceData)data[i];
				if (traceData.data_direction == ParsedTraceData.DataDirection.DIRECTION_TX)
				{
					InterpretDataTx(traceData);
				}		
				else if (traceData.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX)
				{
		    			InterpretDataRx(traceData);
				}
			}
			
		   }
			


		}
	}
}
