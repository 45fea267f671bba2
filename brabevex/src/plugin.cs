/*
 * Decodes I2C trace entries for an EEPROM at address 0x50 as a 128-byte EDID block and writes a
 * text report into a RichTextBox. InterpretData resets the shared buffer and pointer flag, then
 * routes each entry by direction. A one-byte write of 0x00 arms the flag, and a later read of at
 * least 128 bytes consumes it and is decoded. A write of 0x00 followed by 128 bytes is decoded
 * directly. Each decode builds a new VesaData and runs Parse, whose section methods append to
 * m_result through the Draw helpers in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text;

using brabevex.I2cApi.DotNet;

public sealed class PlugIn : PlugInInterface
{
    /// <summary>
    /// Replaced on each decode. Parse and every section method read the latest block through this
    /// field, so it must be set before Parse runs.
    /// </summary>
    private brabevex.I2cStudio.VesaData    m_vesa_data;
    /// <summary>
    /// Every Draw helper appends here. The field stays null until the first InterpretData call
    /// creates it.
    /// </summary>
    private StringBuilder       m_result;
    /// <summary>
    /// Set only by a one-byte write of 0x00. Any other write clears it, and the next read that gets
    /// past the length check consumes it.
    /// </summary>
    private bool                m_addr_pnt_valid;

    public override VersionNumber Version
    {
        get
        {
            VersionNumber version = new VersionNumber();
            version.major = 1;
            version.minor = 0;
            version.build = 0;
            return version;
        }
    }

    /// <summary>
    /// The plug-in decodes one device only, so the index is not needed.
    /// </summary>
    public override int UsedDevice
    {
        set {}
    }

    public override System.Collections.ArrayList SupportedDevices
    {
        get
        {
            // Start and end are the same address, so the range covers 0x50 alone.
            I2cAddressRange range = new I2cAddressRange(
                new I2cAddress(0x50, false),
                new I2cAddress(0x50, false ) );

            System.Collections.ArrayList sup_addr = new System.Collections.ArrayList();
            sup_addr.Add(range);

            // The plug-in advertises exactly one EEPROM device, whose address list is the single
            // range built above.
            return new System.Collections.ArrayList { new PlugInInterface.Device(
                "VESA",
                "E-EDID",
                "VESA E-EDID 1.3 (DDC)",
                sup_addr, PlugInInterface.DeviceType.DEVICE_TYPE_MEMORY_EEPROM ) };
        }
    }

    private void DrawHead( string head )
    {
        // The two newlines leave a blank line after the heading.
        m_result.Append(head);
        m_result.Append("\n\n");
    }

    private void DrawCategory( string descrip )
    {
        // Appends only one newline. Section calls prefix their title with a newline to get a blank
        // line before it.
        m_result.Append(descrip);
        m_result.Append("\n");
    }

    private void DrawEntry( string descrip, string val )
    {
        // Each entry is indented by one space and ends its own line. Both strings are inserted as
        // given.
        m_result.AppendFormat(" {0}: {1}\n", descrip, val);
    }

    private void DrawEntry( string descrip, string val, string unit )
    {
        // The unit follows the value after one space. A unit that ends in a newline adds a blank
        // line after the entry.
        m_result.AppendFormat(" {0}: {1} {2}\n", descrip, val, unit);
    }

    private void ParseVendorProduct()
    {
        DrawCategory("Vendor/Product Identification");

        DrawEntry("Manufacturer Name", m_vesa_data.ManufacturerName);
        // Four upper-case, zero-padded hex digits. The serial number below uses eight.
        DrawEntry("Product Code: ", String.Format( "0x{0:X4}", m_vesa_data.ProductCode) );
        DrawEntry("Serial Number", String.Format( "0x{0:X8}", m_vesa_data.SerialNumber) );
        // Printed as week/year exactly as the properties return them, with no conversion.
        DrawEntry("Manufacture Date", String.Format(
            "{0}/{1}", m_vesa_data.ManufactureWeek, m_vesa_data.ManufactureYear) );
    }

    private void ParseEDID()
    {
        DrawCategory("\nEDID");

        // Printed as Version.Revision, for example 1.3.
        DrawEntry("Version", String.Format(
            "{0}.{1}", m_vesa_data.Version, m_vesa_data.Revision ) );
    }

    private void ParseBasicDisplay()
    {
        DrawCategory("\nBasic Display Parameters/Features");

        // Analog input lists the level standard and the sync flags. Any other value takes the
        // digital branch, which prints only the DFP flag.
        if(m_vesa_data.VideoInputDefinition.AnalogDigitalSignalLevel == brabevex.I2cStudio.VideoInputDefinitionData.AnalogDigitalSignalLevelEnum.ANALOG) {
            DrawEntry("Signal Level", "Analog");

            // There is no default case, so a value outside these four prints no Signal Level
            // Standard line.
            switch(m_vesa_data.VideoInputDefinition.SignalLevelStandard) {
            case brabevex.I2cStudio.VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_0700_0300:
                DrawEntry("Signal Level Standard", "0.700, 0.300");
                break;
            case brabevex.I2cStudio.VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_0714_0286:
                DrawEntry("Signal Level Standard", "0.714, 0.286");
                break;
            case brabevex.I2cStudio.VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_1000_0400:
                DrawEntry("Signal Level Standard", "1.000, 0.400");
                break;
            case brabevex.I2cStudio.VideoInputDefinitionData.SignalLevelStandardEnum.LEVEL_0700_000:
                DrawEntry("Signal Level Standard", "0.700, 0.000");
                break;
            }

            DrawEntry("Setup", m_vesa_data.VideoInputDefinition.Setup.ToString() );
            DrawEntry("Separate Sync", m_vesa_data.VideoInputDefinition.SeparateSync.ToString() );
            DrawEntry("Composite Sync", m_vesa_data.VideoInputDefinition.CompositeSync.ToString() );
            DrawEntry("Green Sync", m_vesa_data.VideoInputDefinition.GreenSync.ToString() );
            DrawEntry("Vertical Sync", m_vesa_data.VideoInputDefinition.VerticalSync.ToString() );
        }
        else {
            DrawEntry("Signal Level", "Digital");
            DrawEntry("DFP 1.x", m_vesa_data.VideoInputDefinition.VesaDFP.ToString() );
        }

        DrawEntry( "Max. Horiz. Image Size", m_vesa_data.MaxHorizontalImageSize.ToString(), "cm" );
        DrawEntry( "Max. Vert. Image Size", m_vesa_data.MaxVerticalImageSize.ToString(), "cm" );

        // Printed with two decimals, so 2.2 shows as 2.20.
        DrawEntry("Display Transfer Characteristic", m_vesa_data.DisplayTransferCharacteristic.ToString("f2") );

        DrawEntry("Standby", m_vesa_data.FeatureSupport.Standby.ToString() );
        DrawEntry("Active Off", m_vesa_data.FeatureSupport.ActiveOff.ToString() );
        // An unlisted value prints no Display Type line, as with the other enum switches in this
        // file.
        switch(m_vesa_data.FeatureSupport.DisplayType) {
        case brabevex.I2cStudio.FeatureSupportData.DisplayTypeEnum.MONOCHROME:
            DrawEntry("Display Type", "Monochrome");
            break;
        case brabevex.I2cStudio.FeatureSupportData.DisplayTypeEnum.NON_RGB:
            DrawEntry("Display Type", "Non-RGB");
            break;
        case brabevex.I2cStudio.FeatureSupportData.DisplayTypeEnum.RGB:
            DrawEntry("Display Type", "RGB");
            break;
        case brabevex.I2cStudio.FeatureSupportData.DisplayTypeEnum.UNDEFINED:
            DrawEntry("Display Type", "Undefined");
            break;
        }
        DrawEntry("SRGB", m_vesa_data.FeatureSupport.SRGB.ToString() );
        DrawEntry("Preferred Timing Mode", m_vesa_data.FeatureSupport.PreferredTiming.ToString() );
        DrawEntry("Default GTF", m_vesa_data.FeatureSupport.DefaultGTF.ToString() );
    }

    private void ParseColor()
    {
        DrawCategory("\nChromaticity/Default White Point");

        // Every chromaticity coordinate is printed with four decimals.
        DrawEntry("Red X", m_vesa_data.RedX.ToString("f4") );
        DrawEntry("Red Y", m_vesa_data.RedY.ToString("f4") );
        DrawEntry("Green X", m_vesa_data.GreenX.ToString("f4") );
        DrawEntry("Green Y", m_vesa_data.GreenY.ToString("f4") );
        DrawEntry("Blue X", m_vesa_data.BlueX.ToString("f4") );
        DrawEntry("Blue Y", m_vesa_data.BlueY.ToString("f4") );
        DrawEntry("White X", m_vesa_data.WhiteX.ToString("f4") );
        DrawEntry("White Y", m_vesa_data.WhiteY.ToString("f4") );
    }

    private void ParseEstablishedTimings()
    {
        DrawCategory("\nEstablished Timings");

        // One line per timing flag, printed as True or False. The resolution and rate come only
        // from the label text.
        DrawEntry( "720 x 400 @ 70 Hz", m_vesa_data.EstablishedTimings.Timing_720X_400Y_70Hz.ToString() );
        DrawEntry( "720 x 400 @ 88 Hz", m_vesa_data.EstablishedTimings.Timing_720X_400Y_88Hz.ToString() );
        DrawEntry( "640 x 480 @ 60 Hz", m_vesa_data.EstablishedTimings.Timing_640X_480Y_60Hz.ToString() );
        DrawEntry( "640 x 480 @ 67 Hz", m_vesa_data.EstablishedTimings.Timing_640X_480Y_67Hz.ToString() );
        DrawEntry( "640 x 480 @ 72 Hz", m_vesa_data.EstablishedTimings.Timing_640X_480Y_72Hz.ToString() );
        DrawEntry( "640 x 480 @ 75 Hz", m_vesa_data.EstablishedTimings.Timing_640X_480Y_75Hz.ToString() );
        DrawEntry( "800 x 600 @ 56 Hz", m_vesa_data.EstablishedTimings.Timing_800X_600Y_56Hz.ToString() );
        DrawEntry( "800 x 600 @ 60 Hz", m_vesa_data.EstablishedTimings.Timing_800X_600Y_60Hz.ToString() );
        DrawEntry( "800 x 600 @ 72 Hz", m_vesa_data.EstablishedTimings.Timing_800X_600Y_72Hz.ToString() );
        DrawEntry( "800 x 600 @ 75 Hz", m_vesa_data.EstablishedTimings.Timing_800X_600Y_75Hz.ToString() );
        DrawEntry( "832 x 624 @ 75 Hz", m_vesa_data.EstablishedTimings.Timing_832X_624Y_75Hz.ToString() );
        DrawEntry( "1024 x 768 @ 87 Hz (I)", m_vesa_data.EstablishedTimings.Timing_1024X_768Y_87Hz_I.ToString() );
        DrawEntry( "1024 x 768 @ 60 Hz", m_vesa_data.EstablishedTimings.Timing_1024X_768Y_60Hz.ToString() );
        DrawEntry( "1024 x 768 @ 70 Hz", m_vesa_data.EstablishedTimings.Timing_1024X_768Y_70Hz.ToString() );
        DrawEntry( "1024 x 768 @ 75 Hz", m_vesa_data.EstablishedTimings.Timing_1024X_768Y_75Hz.ToString() );
        DrawEntry( "1280 x 1024 @ 75 Hz", m_vesa_data.EstablishedTimings.Timing_1280X_1024Y_75Hz.ToString() );
        DrawEntry( "1152 x 870 @ 75 Hz", m_vesa_data.EstablishedTimings.Timing_1152X_870Y_75Hz.ToString() );
    }

    private void ParseStandardTimings()
    {
        brabevex.I2cStudio.StandardTimingsData data;

        // There are eight fixed slots, and unused ones print nothing. The header uses the slot
        // index (0-7), so gaps in the numbering show skipped slots.
        for(int i = 0; i < 8; ++i) {

            data = m_vesa_data.StandardTimings[i];

            if(data.FieldUsed) {
                DrawCategory("\nStandard Timings " + i);

                DrawEntry("Horiz. Active Pixels", data.HorizontalActivePixels.ToString() );

                switch(data.ImageAspectRatio) {
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_16_10:
                    DrawEntry("Image Aspect Ratio", "16:10");
                    break;
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_4_3:
                    DrawEntry("Image Aspect Ratio", "4:3");
                    break;
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_5_4:
                    DrawEntry("Image Aspect Ratio", "5:4");
                    break;
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_16_9:
                    DrawEntry("Image Aspect Ratio", "16:9");
                    break;
                }

                DrawEntry("Refresh Rate", data.RefreshRate.ToString(), "Hz" );
            }
        }
    }

    /// <summary>
    /// Called for each of the four descriptor slots. Returns with no output unless this slot's view
    /// reports FieldUsed.
    /// </summary>
    private void ParseDetailedTiming(int i)
    {
        brabevex.I2cStudio.DetailedTimingData data = m_vesa_data.DetailedTiming[i];

        if(!data.FieldUsed) {
            return;
        }

        DrawCategory("\nDetailed Timing " + i);

        // Divides by 100 and prints two decimals as MHz, so 10800 gives 108.00 MHz.
        DrawEntry("Pixel Clock", (data.PixelClock/100.0).ToString("f2"), "MHz");
        DrawEntry("Horizontal Active", data.HorizontalActive.ToString() );
        DrawEntry("Horizontal Blanking", data.HorizontalBlanking.ToString() );
        DrawEntry("Vertical Active", data.VerticalActive.ToString() );
        DrawEntry("Vertical Blanking", data.VerticalBlanking.ToString() );
        DrawEntry("Horizontal Sync. Offset", data.HorizontalSyncOffset.ToString() );
        DrawEntry("Horizontal Sync Pulse Width", data.HorizontalSyncPulseWidth.ToString() );
        DrawEntry("Vertical Sync. Offset", data.VerticalSyncOffset.ToString() );
        DrawEntry("Vertical Sync. Pulse Width", data.VerticalSyncPulseWidth.ToString() );
        DrawEntry("Horizontal Image Size", data.HorizontalImageSize.ToString() );
        DrawEntry("Vertical Image Size", data.VerticalImageSize.ToString() );
        DrawEntry("Horizontal Border", data.HorizontalBorder.ToString() );
        DrawEntry("Vertical Border", data.VerticalBorder.ToString() );
        DrawEntry("Interlaced", data.Interlaced.ToString() );

        switch(data.StereoMode) {
        case brabevex.I2cStudio.DetailedTimingData.StereoModeEnum.NON_STEREO:
            DrawEntry("Stereo Mode", "No Stereo");
            break;
        case brabevex.I2cStudio.DetailedTimingData.StereoModeEnum.FIELD_SEQ_STEREO_RIGHT:
            DrawEntry("Stereo Mode", "Field Seq. Stereo, Right");
            break;
        case brabevex.I2cStudio.DetailedTimingData.StereoModeEnum.FIELD_SEQ_STEREO_LEFT:
            DrawEntry("Stereo Mode", "Field Seq. Stereo, Left");
            break;
        case brabevex.I2cStudio.DetailedTimingData.StereoModeEnum.INTERLEAVED_2WAY_STEREO_RIGHT:
            DrawEntry("Stereo Mode", "2-Way Interleaved Stereo, Right");
            break;
        case brabevex.I2cStudio.DetailedTimingData.StereoModeEnum.INTERLEAVED_2WAY_STEREO_LEFT:
            DrawEntry("Stereo Mode", "2-Way Interleaved Stereo, Left");
            break;
        case brabevex.I2cStudio.DetailedTimingData.StereoModeEnum.INTERLEAVED_4WAY_STEREO:
            DrawEntry("Stereo Mode", "4-Way Interleaved Stereo");
            break;
        case brabevex.I2cStudio.DetailedTimingData.StereoModeEnum.INTERLEAVED_SIDE_BY_SIDE_STEREO:
            DrawEntry("Stereo Mode", "Side-By-Side Interleaved Stereo");
            break;
        }

        // Sixteen cases cover analog, bipolar analog, digital composite and digital separate sync,
        // each with its two flags. An unlisted value prints no line.
        switch(data.SyncSignal) {
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_FALSE__RGB_FALSE:
            DrawEntry("Sync Signal", "Analog Composite, Serrate: False, RGB: False");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_FALSE__RGB_TRUE:
            DrawEntry("Sync Signal", "Analog Composite, Serrate: False, RGB: True");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_TRUE__RGB_FALSE:
            DrawEntry("Sync Signal", "Analog Composite, Serrate: True, RGB: False");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.ANALOG_COMP__SEP_TRUE__RGB_TRUE:
            DrawEntry("Sync Signal", "Analog Composite, Serrate: True, RGB: True");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_FALSE__RGB_FALSE:
            DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: False, RGB: False");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_FALSE__RGB_TRUE:
            DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: False, RGB: True");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_TRUE__RGB_FALSE:
            DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: True, RGB: False");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.BIPOLAR_ANALOG_COMP__SEP_TRUE__RGB_TRUE:
            DrawEntry("Sync Signal", "Bipolar Analog Composite, Serrate: True, RGB: True");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_FALSE__POLARITY_NEG:
            DrawEntry("Sync Signal", "Digital Composite, Serrate: False, Polarity: Negative");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_FALSE__POLARITY_POS:
            DrawEntry("Sync Signal", "Digital Composite, Serrate: False, Polarity: Positive");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_TRUE__POLARITY_NEG:
            DrawEntry("Sync Signal", "Digital Composite, Serrate: True, Polarity: Negative");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_COMP__SEP_TRUE__POLARITY_POS:
            DrawEntry("Sync Signal", "Digital Composite, Serrate: True, Polarity: Positive");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_NEG__H_POLARITY_NEG:
            DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Negative, H. Polarity: Negative");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_NEG__H_POLARITY_POS:
            DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Negative, H. Polarity: Positive");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_POS__H_POLARITY_NEG:
            DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Positive, H. Polarity: Negative");
            break;
        case brabevex.I2cStudio.DetailedTimingData.SyncSignalEnum.DIGITAL_SEP__V_POLARITY_POS__H_POLARITY_POS:
            DrawEntry("Sync Signal", "Digital Separate, V. Polarity: Positive, H. Polarity: Positive");
            break;
        }
    }

    private void ParseMonitorDetailsString(int i)
    {
        brabevex.I2cStudio.MonitorDetailsStringData data = m_vesa_data.MonitorDetailsString[i];

        if(!data.FieldUsed) {
            return;
        }

        // Only three data types are printed. A used slot of any other type produces no header and
        // no entry.
        switch(data.DataType) {
        case brabevex.I2cStudio.MonitorDetailsStringData.DataTypeEnum.SERIAL_NUMBER:
            DrawCategory("\nSerial Number " + i);
            DrawEntry("Serial Number", data.Data);
            break;
        case brabevex.I2cStudio.MonitorDetailsStringData.DataTypeEnum.ASCII_STRING:
            DrawCategory("\nASCII String " + i);
            DrawEntry("ASCII String", data.Data);
            break;
        case brabevex.I2cStudio.MonitorDetailsStringData.DataTypeEnum.NAME:
            DrawCategory("\nName " + i);
            DrawEntry("Name", data.Data);
            break;
        }
    }

    private void ParseMonitorRangeLimits(int i)
    {
        brabevex.I2cStudio.MonitorRangeLimitsData data = m_vesa_data.MonitorRangeLimits[i];

        if(!data.FieldUsed) {
            return;
        }

        DrawCategory("\nMonitor Range Limits " + i);

        DrawEntry("Minimum Vertical Rate", data.MinimumVerticalRate.ToString(), "Hz");
        DrawEntry("Maximum Vertical Rate", data.MaximumVerticalRate.ToString(), "Hz");
        DrawEntry("Minimum Horizontal Rate", data.MinimumHorizontalRate.ToString(), "kHz");
        DrawEntry("Maximum Horizontal Rate", data.MaximumHorizontalRate.ToString(), "kHz");
        DrawEntry("Maximum Pixel Clock", data.MaximumPixelClock.ToString(), "MHz");

        // The secondary curve values print only when SecondaryGTF is true, and they have no unit.
        if(data.SecondaryGTF) {
            DrawEntry("STF Frequency", data.StartFrequency.ToString() );
            DrawEntry("STF C", data.C.ToString() );
            DrawEntry("STF M", data.M.ToString() );
            DrawEntry("STF K", data.K.ToString() );
            DrawEntry("STF J", data.J.ToString() );
        }
    }

    private void ParseColorPoint(int i)
    {
        brabevex.I2cStudio.ColorPointData data = m_vesa_data.ColorPoint[i];

        // Same gate as the other slot views: ColorPointData.FieldUsed passes only when the slot's
        // first five bytes match its marker.
        if(!data.FieldUsed) {
            return;
        }

        DrawCategory("\nColor Point " + i);

        // The index prints as a plain number. Coordinates and gamma are fractions decoded on each
        // read and shown with four decimals.
        DrawEntry("White Point Index Number 0", data.WhitePointIndex0.ToString() );
        DrawEntry("White X 0", data.WhiteX0.ToString("f4") );
        DrawEntry("White Y 0", data.WhiteY0.ToString("f4") );
        DrawEntry("White Gamma 0", data.WhiteGamma0.ToString("f4") );
        DrawEntry("White Point Index Number 1", data.WhitePointIndex1.ToString() );
        DrawEntry("White X 1", data.WhiteX1.ToString("f4") );
        DrawEntry("White Y 1", data.WhiteY1.ToString("f4") );
        DrawEntry("White Gamma 1", data.WhiteGamma1.ToString("f4") );
    }

    private void ParseStandardTimings2(int i)
    {
        brabevex.I2cStudio.MonitorStandardTimingData data = m_vesa_data.MonitorStandardTiming[i];

        // Treats slot i as a group of six standard timings under one header. The header prints
        // once the slot is used, even if none of the six entries is.
        if(!data.FieldUsed) {
            return;
        }

        DrawCategory("\nStandard Timing " + i);

        for(int j = 0; j < 6; ++j) {
            if(data.StandardTiming[j].FieldUsed) {
                DrawEntry("Horiz. Active Pixels", data.StandardTiming[j].HorizontalActivePixels.ToString() );

                switch(data.StandardTiming[j].ImageAspectRatio) {
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_16_10:
                    DrawEntry("Image Aspect Ratio", "16:10");
                    break;
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_4_3:
                    DrawEntry("Image Aspect Ratio", "4:3");
                    break;
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_5_4:
                    DrawEntry("Image Aspect Ratio", "5:4");
                    break;
                case brabevex.I2cStudio.StandardTimingsData.ImageAspectRatioEnum.RATIO_16_9:
                    DrawEntry("Image Aspect Ratio", "16:9");
                    break;
                }

                // The unit "Hz\n" ends each timing with a blank line, which keeps the up to six
                // entries apart.
                DrawEntry("Refresh Rate", data.StandardTiming[j].RefreshRate.ToString(), "Hz\n" );
            }
        }
    }

    private void ParseManufacturerSpecified(int i)
    {
        brabevex.I2cStudio.ManufacturerSpecifiedData data = m_vesa_data.ManufacturerSpecified[i];

        if(!data.FieldUsed) {
            return;
        }

        // A separate builder joins the bytes into one value string before it goes to DrawEntry.
        StringBuilder databuilder = new StringBuilder();

        DrawCategory("\nManufacturer Specified " + i);

        DrawEntry("Type", data.Type.ToString("X2") );

        for(int j = 0; j < data.Data.Length; ++j) {
            // Each byte is written as two hex digits plus a space, so the string ends with a
            // space. An empty Data array gives an empty value.
            databuilder.AppendFormat("{0:X2} ", data.Data[j] );
        }

        DrawEntry("Data", databuilder.ToString() );
    }

    private void ParseMisc()
    {
        // Printed after all four slots. The checksum uses its default ToString, not hex, and is
        // followed by the verdict from IsChecksumOk.
        DrawCategory("\nExtension Flag");
        DrawEntry("Extension Flag", m_vesa_data.ExtensionFlag.ToString() );

        DrawCategory("\nChecksum");
        DrawEntry("Checksum", m_vesa_data.Checksum.ToString() );
        DrawEntry("Checksum Ok", m_vesa_data.IsChecksumOk.ToString() );
    }

    private void Parse()
    {
        // Fixed order: the header blocks, then the four descriptor slots, then the trailer.
        ParseVendorProduct();
        ParseEDID();
        ParseBasicDisplay();
        ParseColor();
        ParseEstablishedTimings();
        ParseStandardTimings();

        // Each slot is offered to all six descriptor views in turn. Each view prints only if its
        // own FieldUsed check passes, so a slot appears under every heading whose check matches.
        for(int i = 0; i < 4; ++i) {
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
        // no data
        if(data.data.Count == 0){
            // An empty write is ignored and leaves the flag unchanged.
            return;
        }

        // A lone byte is taken as an address-pointer write.
        if(data.data.Count == 1) {
            // point to address 0x00
            if(data.data[0] == 0x00) {
                // Only offset 0x00 arms the flag, because a later read is decoded as a block
                // starting at byte 0. Any other offset disarms it.
                m_addr_pnt_valid = true;
            }
            else {
                m_addr_pnt_valid = false;
            }
        }
        else {
            // The heading is written even when the checks below reject the data.
            DrawHead("Writing EEPROM");

            // EEPROM is not intented to be written
            m_addr_pnt_valid = false;

            // not enough data for reading
            if(data.data.Count < 129) {
                return;
            }

            // first byte is the offset
            if(data.data[0] != 0x00) {
                return;
            }

            // Copies bytes 1 to 128, skipping the offset byte. A write of 129 bytes is the
            // minimum, and anything after byte 128 is ignored.
            List<byte> block = new List<byte>();

            for(int i = 0; i < 128; ++i) {
                block.Add( data.data[i + 1] );
            }

            // Replaces the previous block, so the following Parse reports only this write.
            m_vesa_data = new brabevex.I2cStudio.VesaData(block);

            Parse();
        }
    }

    private void InterpretDataRx(ParsedTraceData data)
    {
        // not enough data for reading
        if(data.data.Count < 128) {
            // Reads shorter than 128 bytes are dropped before any heading is written.
            return;
        }

        DrawHead("Reading EEPROM");

        // EEPROM is not intended to be read
        if(!m_addr_pnt_valid) {
            // Without a preceding pointer write of 0x00, the read gets a heading but no decode.
            return;
        }
        // Consuming the flag means each further read needs a new pointer write. With back-to-back
        // reads, only the first is decoded.
        m_addr_pnt_valid = false;

        List<byte> block = new List<byte>();

        // Uses the first 128 bytes; the rest of a longer read is ignored.
        for(int i = 0; i < 128; ++i) {
            block.Add( data.data[i] );
        }

        m_vesa_data = new brabevex.I2cStudio.VesaData(block);

        Parse();
    }

    /// <summary>
    /// Builds the text for one complete or combined transfer. The result buffer and the address-pointer flag are
    /// reset on every call, so no state carries over from an earlier entry. A read is decoded only
    /// if a pointer write came before it within the same entry.
    /// </summary>
    public override void InterpretData(System.Collections.ArrayList data, System.Windows.Forms.RichTextBox result)
    {
        m_result = new StringBuilder();
        m_addr_pnt_valid = false;

        // Entries are handled in list order, so a pointer write must come before the read it arms.
        // Entries with any other direction are skipped and leave the flag unchanged.
        foreach(ParsedTraceData pd in data) {

            if(pd.data_direction == ParsedTraceData.DataDirection.DIRECTION_TX) {
                InterpretDataTx(pd);
            }
            else if (pd.data_direction == ParsedTraceData.DataDirection.DIRECTION_RX) {
                InterpretDataRx(pd);
            }
        }

        // Setting SelectedText replaces the box's current selection, or inserts at the caret if
        // nothing is selected. It does not clear the box, and an empty buffer inserts nothing.
        result.SelectedText = m_result.ToString();
    }

    /// <summary>
    /// The EEPROM knows no SMBus commands.
    /// </summary>
    public override void InterpretData(SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
    {
    }
}
