using System;
using brabevex.I2cApi.DotNet;

namespace brabevex {
	namespace Dorlenex {
		namespace WolfsonMicroelectronics {
			/* WM8523 DigitalToAnalogConverter Version 3.2 */
			public class Wm8523 {
				public enum TypeAifCtrl1Bclk : byte { /* AIFCTRL1-0x05-AIF-BCLK -> AIF Control 1: AIF - Bclk */
					BCLKUseRisingEdgeSlaveModeNormalPolarityMasterMode=0x00, /* BCLK use rising edge (slave mode) or normal polarity (master mode). */
					BCLKUseFallingEdgeSlaveModeInvertedPolarityMasterMode=0x01, /* BCLK use falling edge (slave mode) or inverted polarity (master mode). */
				}

				public enum TypeAifCtrl1Deemphasis : byte { /* AIFCTRL1-0x05-DAC-DEEMP -> AIF Control 1: DAC - Deemp */
					DACNoDeEmphasis=0x00, /* DAC NO De-emphasis */
					DACDeEmphasisEnabled=0x01, /* DAC De-emphasis enabled */
				}

				public enum TypeAifCtrl1Interface : byte { /* AIFCTRL1-0x05-Format -> AIF Control 1: FORMAT */
					AudioDataInterfaceFormatRightJustified=0x00, /* Audio data interface Format right justified */
					AudioDataInterfaceFormatLeftJustified=0x01, /* Audio data interface Format left justified */
					AudioDataInterfaceFormatI2S=0x02, /* Audio data interface Format I2S */
					AudioDataInterfaceFormatDSPMode=0x03, /* Audio data interface Format DSP mode */
				}

				/// <summary>
				/// The member values are raw field codes. For example, 0x02 selects 24-bit words,
				/// not 2 bits.
				/// </summary>
				public enum TypeAifCtrl1Length : byte { /* AIFCTRL1-0x05-AIF-length -> AIF Control 1: AIF - length */
					AudioDataWordLength16Bit=0x00, /* Audio data word length 16 bit */
					AudioDataWordLength20Bit=0x01, /* Audio data word length 20 bit */
					AudioDataWordLength24Bit=0x02, /* Audio data word length 24 bit */
					AudioDataWordLength32Bit=0x03, /* Audio data word length 32 bit */
				}

				public enum TypeAifCtrl1Lrclk : byte { /* AIFCTRL1-0x05-AIF-LRCLK -> AIF Control 1: AIF - LRCLK */
					LRCLKNormalPolarity=0x00, /* LRCLK normal polarity */
					LRCLKInvertedPolarity=0x01, /* LRCLK inverted polarity */
				}

				public enum TypeAifCtrl1Ms : byte { /* AIFCTRL1-0x05-MSTR -> AIF Control 1: MSTR */
					SlaveMode=0x00, /* Slave Mode */
					MasterMode=0x01, /* Master Mode */
				}

				/// <summary>
				/// The member values are raw field codes, not division factors. For example, 0x01
				/// selects MCLK/8.
				/// </summary>
				public enum TypeAifCtrl2Divider : byte { /* AIFCTRL2-0x06-Bclkdiv -> AIF Control 2: Bclkdiv */
					BCLKDividerMCLK4=0x00, /* BCLK divider MCLK/4, use in Master Mode only */
					BCLKDividerMCLK8=0x01, /* BCLK divider MCLK/8, use in Master Mode only */
					BCLKDivider32Fs=0x02, /* BCLK divider 32Fs, use in Master Mode only */
					BCLKDivider64Fs=0x03, /* BCLK divider 64Fs, use in Master Mode only */
					BCLKDivider128Fs=0x04, /* BCLK divider 128Fs, use in Master Mode only */
				}

				public enum TypeAifCtrl2Monomix : byte { /* AIFCTRL2-0x06-Monomix -> AIF Control 2: Monomix */
					StereoNormalOperation=0x00, /* Stereo (normal operation) */
					MonoLeftDataToDACR=0x01, /* Mono (left data to DACR) */
					MonoRightDataToDACL=0x02, /* Mono (right data to DACL) */
					DigitalMonoMixLR2=0x03, /* Digital Mono Mix  L +R /2 */
				}

				/// <summary>
				/// The member values are raw field codes, not ratios. For example, 0x03 selects 256
				/// fs.
				/// </summary>
				public enum TypeAifCtrl2Ratio : byte { /* AIFCTRL2-0x06-SR -> AIF Control 2: SR */
					MCLKLRCLKRatioAutoDetect=0x00, /* Auto     detect MCLK/LRCLK ratio */
					MCLKLRCLKRatio128Fs=0x01, /* 128Fs  MCLK/LRCLK ratio, (128.0kHz &lt; fs &lt;= 224.4kHz) */
					MCLKLRCLKRatio192Fs=0x02, /* 192Fs  MCLK/LRCLK ratio, (27kHz &lt;= fs &lt;= 50kHz) */
					MCLKLRCLKRatio256Fs=0x03, /* 256Fs  MCLK/LRCLK ratio, (27kHz &lt;= fs &lt;= 50kHz) */
					MCLKLRCLKRatio384Fs=0x04, /* 384Fs  MCLK/LRCLK ratio, (27kHz &lt;= fs &lt;= 50kHz) */
					MCLKLRCLKRatio512Fs=0x05, /* 512Fs  MCLK/LRCLK ratio, (27kHz &lt;= fs &lt;= 50kHz) */
					MCLKLRCLKRatio768Fs=0x06, /* 768Fs  MCLK/LRCLK ratio, (27kHz &lt;= fs &lt;= 50kHz) */
					MCLKLRCLKRatio1152Fs=0x07, /* 1152Fs MCLK/LRCLK ratio, (27kHz &lt;= fs &lt;= 50kHz) */
				}

				public enum TypeDacCtrl3Decrease : byte { /* DACCTRL3-0x06-DACVOLDOWNRAMP -> DAC Control 3: DAC Vol Down RAMP */
					DACDigitalVolumeDecreaseInstantlyStep=0x00, /* DAC Digital Volume decrease instantly - step change */
					DACDigitalVolumeRampIncrease=0x01, /* DAC Digital Volume ramp increase */
				}

				public enum TypeDacCtrl3Increase : byte { /* DACCTRL3-0x06-DACVOLUPRAMP -> DAC Control 3: DAC Vol Up RAMP */
					DACDigitalVolumeIncreaseInstantlyStep=0x00, /* DAC Digital Volume increase instantly - step change */
					DACDigitalVolumeRampIncrease=0x01, /* DAC Digital Volume ramp increase */
				}

				public enum TypeDacCtrl3Left : byte { /* DACCTRL3-0x06-DACLMUTE -> DAC Control 3: DAC LMUTE */
					LeftDACNormalOperation=0x00, /* Left DAC normal operation */
					LeftDACMute=0x01, /* Left DAC Mute */
				}

				public enum TypeDacCtrl3Right : byte { /* DACCTRL3-0x06-DACRMUTE -> DAC Control 3: DAC RMUTE */
					RightDACNormalOperation=0x00, /* Right DAC normal operation */
					RightDACMute=0x01, /* Right DAC Mute */
				}

				public enum TypeDacCtrl3Zero : byte { /* DACCTRL3-0x06-DACZC -> DAC Control 3: DAC ZC */
					ZeroCrossDoNotUse=0x00, /* Zero Cross do not use */
					ZeroCrossUse=0x01, /* Zero Cross use */
				}

				/// <summary>
				/// When set, this latches the stored volume and applies both channels together.
				/// When clear, the volume is only latched.
				/// </summary>
				public enum TypeDacGainLUpdate : byte { /* DACGainL-0x07-DACLVU -> DAC Gain L: DAC LVU */
					LeftDACDigitalVolumeLatchButNoUpdate=0x00, /* Left DAC digital volume latch but no update */
					LeftDACDigitalVolumeLatchAndUpdateLR=0x01, /* Left DAC digital volume latch and update L+R */
				}

				public enum TypeDacGainRUpdate : byte { /* DACGainR-0x08-DACRVU -> DAC Gain R: DAC RVU */
					RightDACDigitalVolumeLatchButNoUpdate=0x00, /* Right DAC digital volume latch but no update */
					RightDACDigitalVolumeLatchAndUpdateLR=0x01, /* Right DAC digital volume latch and update L+R */
				}

				/// <summary>
				/// Raw code = 400 + 4 × dB, in steps of 0.25 dB, over 0x000 to 0x1C0. For example,
				/// -6 dB gives 400 - 24 = 376 = 0x178, 0 dB is 0x190 = 400, and +12 dB is 448 =
				/// 0x1C0. Code 0 is mute.
				/// </summary>
				public enum TypeDacGainVolume : ushort { /* DACGainL-0x07-DACLVOL -> DAC Gain L: DAC LVOL, DACGainR-0x08-DACRVOL -> DAC Gain R: DAC RVOL */
					Value_M_100_00=0x0000, /* -100.00 dB (mute) */
					Value_M_99_75=0x0001, /* -99.75 dB */
					Value_M_99_50=0x0002, /* -99.50 dB */
					Value_M_99_25=0x0003, /* -99.25 dB */
					Value_M_99_00=0x0004, /* -99.00 dB */
					Value_M_98_75=0x0005, /* -98.75 dB */
					Value_M_98_50=0x0006, /* -98.50 dB */
					Value_M_98_25=0x0007, /* -98.25 dB */
					Value_M_98_00=0x0008, /* -98.00 dB */
					Value_M_97_75=0x0009, /* -97.75 dB */
					Value_M_97_50=0x000A, /* -97.50 dB */
					Value_M_97_25=0x000B, /* -97.25 dB */
					Value_M_97_00=0x000C, /* -97.00 dB */
					Value_M_96_75=0x000D, /* -96.75 dB */
					Value_M_96_50=0x000E, /* -96.50 dB */
					Value_M_96_25=0x000F, /* -96.25 dB */
					Value_M_96_00=0x0010, /* -96.00 dB */
					Value_M_95_75=0x0011, /* -95.75 dB */
					Value_M_95_50=0x0012, /* -95.50 dB */
					Value_M_95_25=0x0013, /* -95.25 dB */
					Value_M_95_00=0x0014, /* -95.00 dB */
					Value_M_94_75=0x0015, /* -94.75 dB */
					Value_M_94_50=0x0016, /* -94.50 dB */
					Value_M_94_25=0x0017, /* -94.25 dB */
					Value_M_94_00=0x0018, /* -94.00 dB */
					Value_M_93_75=0x0019, /* -93.75 dB */
					Value_M_93_50=0x001A, /* -93.50 dB */
					Value_M_93_25=0x001B, /* -93.25 dB */
					Value_M_93_00=0x001C, /* -93.00 dB */
					Value_M_92_75=0x001D, /* -92.75 dB */
					Value_M_92_50=0x001E, /* -92.50 dB */
					Value_M_92_25=0x001F, /* -92.25 dB */
					Value_M_92_00=0x0020, /* -92.00 dB */
					Value_M_91_75=0x0021, /* -91.75 dB */
					Value_M_91_50=0x0022, /* -91.50 dB */
					Value_M_91_25=0x0023, /* -91.25 dB */
					Value_M_91_00=0x0024, /* -91.00 dB */
					Value_M_90_75=0x0025, /* -90.75 dB */
					Value_M_90_50=0x0026, /* -90.50 dB */
					Value_M_90_25=0x0027, /* -90.25 dB */
					Value_M_90_00=0x0028, /* -90.00 dB */
					Value_M_89_75=0x0029, /* -89.75 dB */
					Value_M_89_50=0x002A, /* -89.50 dB */
					Value_M_89_25=0x002B, /* -89.25 dB */
					Value_M_89_00=0x002C, /* -89.00 dB */
					Value_M_88_75=0x002D, /* -88.75 dB */
					Value_M_88_50=0x002E, /* -88.50 dB */
					Value_M_88_25=0x002F, /* -88.25 dB */
					Value_M_88_00=0x0030, /* -88.00 dB */
					Value_M_87_75=0x0031, /* -87.75 dB */
					Value_M_87_50=0x0032, /* -87.50 dB */
					Value_M_87_25=0x0033, /* -87.25 dB */
					Value_M_87_00=0x0034, /* -87.00 dB */
					Value_M_86_75=0x0035, /* -86.75 dB */
					Value_M_86_50=0x0036, /* -86.50 dB */
					Value_M_86_25=0x0037, /* -86.25 dB */
					Value_M_86_00=0x0038, /* -86.00 dB */
					Value_M_85_75=0x0039, /* -85.75 dB */
					Value_M_85_50=0x003A, /* -85.50 dB */
					Value_M_85_25=0x003B, /* -85.25 dB */
					Value_M_85_00=0x003C, /* -85.00 dB */
					Value_M_84_75=0x003D, /* -84.75 dB */
					Value_M_84_50=0x003E, /* -84.50 dB */
					Value_M_84_25=0x003F, /* -84.25 dB */
					Value_M_84_00=0x0040, /* -84.00 dB */
					Value_M_83_75=0x0041, /* -83.75 dB */
					Value_M_83_50=0x0042, /* -83.50 dB */
					Value_M_83_25=0x0043, /* -83.25 dB */
					Value_M_83_00=0x0044, /* -83.00 dB */
					Value_M_82_75=0x0045, /* -82.75 dB */
					Value_M_82_50=0x0046, /* -82.50 dB */
					Value_M_82_25=0x0047, /* -82.25 dB */
					Value_M_82_00=0x0048, /* -82.00 dB */
					Value_M_81_75=0x0049, /* -81.75 dB */
					Value_M_81_50=0x004A, /* -81.50 dB */
					Value_M_81_25=0x004B, /* -81.25 dB */
					Value_M_81_00=0x004C, /* -81.00 dB */
					Value_M_80_75=0x004D, /* -80.75 dB */
					Value_M_80_50=0x004E, /* -80.50 dB */
					Value_M_80_25=0x004F, /* -80.25 dB */
					Value_M_80_00=0x0050, /* -80.00 dB */
					Value_M_79_75=0x0051, /* -79.75 dB */
					Value_M_79_50=0x0052, /* -79.50 dB */
					Value_M_79_25=0x0053, /* -79.25 dB */
					Value_M_79_00=0x0054, /* -79.00 dB */
					Value_M_78_75=0x0055, /* -78.75 dB */
					Value_M_78_50=0x0056, /* -78.50 dB */
					Value_M_78_25=0x0057, /* -78.25 dB */
					Value_M_78_00=0x0058, /* -78.00 dB */
					Value_M_77_75=0x0059, /* -77.75 dB */
					Value_M_77_50=0x005A, /* -77.50 dB */
					Value_M_77_25=0x005B, /* -77.25 dB */
					Value_M_77_00=0x005C, /* -77.00 dB */
					Value_M_76_75=0x005D, /* -76.75 dB */
					Value_M_76_50=0x005E, /* -76.50 dB */
					Value_M_76_25=0x005F, /* -76.25 dB */
					Value_M_76_00=0x0060, /* -76.00 dB */
					Value_M_75_75=0x0061, /* -75.75 dB */
					Value_M_75_50=0x0062, /* -75.50 dB */
					Value_M_75_25=0x0063, /* -75.25 dB */
					Value_M_75_00=0x0064, /* -75.00 dB */
					Value_M_74_75=0x0065, /* -74.75 dB */
					Value_M_74_50=0x0066, /* -74.50 dB */
					Value_M_74_25=0x0067, /* -74.25 dB */
					Value_M_74_00=0x0068, /* -74.00 dB */
					Value_M_73_75=0x0069, /* -73.75 dB */
					Value_M_73_50=0x006A, /* -73.50 dB */
					Value_M_73_25=0x006B, /* -73.25 dB */
					Value_M_73_00=0x006C, /* -73.00 dB */
					Value_M_72_75=0x006D, /* -72.75 dB */
					Value_M_72_50=0x006E, /* -72.50 dB */
					Value_M_72_25=0x006F, /* -72.25 dB */
					Value_M_72_00=0x0070, /* -72.00 dB */
					Value_M_71_75=0x0071, /* -71.75 dB */
					Value_M_71_50=0x0072, /* -71.50 dB */
					Value_M_71_25=0x0073, /* -71.25 dB */
					Value_M_71_00=0x0074, /* -71.00 dB */
					Value_M_70_75=0x0075, /* -70.75 dB */
					Value_M_70_50=0x0076, /* -70.50 dB */
					Value_M_70_25=0x0077, /* -70.25 dB */
					Value_M_70_00=0x0078, /* -70.00 dB */
					Value_M_69_75=0x0079, /* -69.75 dB */
					Value_M_69_50=0x007A, /* -69.50 dB */
					Value_M_69_25=0x007B, /* -69.25 dB */
					Value_M_69_00=0x007C, /* -69.00 dB */
					Value_M_68_75=0x007D, /* -68.75 dB */
					Value_M_68_50=0x007E, /* -68.50 dB */
					Value_M_68_25=0x007F, /* -68.25 dB */
					Value_M_68_00=0x0080, /* -68.00 dB */
					Value_M_67_75=0x0081, /* -67.75 dB */
					Value_M_67_50=0x0082, /* -67.50 dB */
					Value_M_67_25=0x0083, /* -67.25 dB */
					Value_M_67_00=0x0084, /* -67.00 dB */
					Value_M_66_75=0x0085, /* -66.75 dB */
					Value_M_66_50=0x0086, /* -66.50 dB */
					Value_M_66_25=0x0087, /* -66.25 dB */
					Value_M_66_00=0x0088, /* -66.00 dB */
					Value_M_65_75=0x0089, /* -65.75 dB */
					Value_M_65_50=0x008A, /* -65.50 dB */
					Value_M_65_25=0x008B, /* -65.25 dB */
					Value_M_65_00=0x008C, /* -65.00 dB */
					Value_M_64_75=0x008D, /* -64.75 dB */
					Value_M_64_50=0x008E, /* -64.50 dB */
					Value_M_64_25=0x008F, /* -64.25 dB */
					Value_M_64_00=0x0090, /* -64.00 dB */
					Value_M_63_75=0x0091, /* -63.75 dB */
					Value_M_63_50=0x0092, /* -63.50 dB */
					Value_M_63_25=0x0093, /* -63.25 dB */
					Value_M_63_00=0x0094, /* -63.00 dB */
					Value_M_62_75=0x0095, /* -62.75 dB */
					Value_M_62_50=0x0096, /* -62.50 dB */
					Value_M_62_25=0x0097, /* -62.25 dB */
					Value_M_62_00=0x0098, /* -62.00 dB */
					Value_M_61_75=0x0099, /* -61.75 dB */
					Value_M_61_50=0x009A, /* -61.50 dB */
					Value_M_61_25=0x009B, /* -61.25 dB */
					Value_M_61_00=0x009C, /* -61.00 dB */
					Value_M_60_75=0x009D, /* -60.75 dB */
					Value_M_60_50=0x009E, /* -60.50 dB */
					Value_M_60_25=0x009F, /* -60.25 dB */
					Value_M_60_00=0x00A0, /* -60.00 dB */
					Value_M_59_75=0x00A1, /* -59.75 dB */
					Value_M_59_50=0x00A2, /* -59.50 dB */
					Value_M_59_25=0x00A3, /* -59.25 dB */
					Value_M_59_00=0x00A4, /* -59.00 dB */
					Value_M_58_75=0x00A5, /* -58.75 dB */
					Value_M_58_50=0x00A6, /* -58.50 dB */
					Value_M_58_25=0x00A7, /* -58.25 dB */
					Value_M_58_00=0x00A8, /* -58.00 dB */
					Value_M_57_75=0x00A9, /* -57.75 dB */
					Value_M_57_50=0x00AA, /* -57.50 dB */
					Value_M_57_25=0x00AB, /* -57.25 dB */
					Value_M_57_00=0x00AC, /* -57.00 dB */
					Value_M_56_75=0x00AD, /* -56.75 dB */
					Value_M_56_50=0x00AE, /* -56.50 dB */
					Value_M_56_25=0x00AF, /* -56.25 dB */
					Value_M_56_00=0x00B0, /* -56.00 dB */
					Value_M_55_75=0x00B1, /* -55.75 dB */
					Value_M_55_50=0x00B2, /* -55.50 dB */
					Value_M_55_25=0x00B3, /* -55.25 dB */
					Value_M_55_00=0x00B4, /* -55.00 dB */
					Value_M_54_75=0x00B5, /* -54.75 dB */
					Value_M_54_50=0x00B6, /* -54.50 dB */
					Value_M_54_25=0x00B7, /* -54.25 dB */
					Value_M_54_00=0x00B8, /* -54.00 dB */
					Value_M_53_75=0x00B9, /* -53.75 dB */
					Value_M_53_50=0x00BA, /* -53.50 dB */
					Value_M_53_25=0x00BB, /* -53.25 dB */
					Value_M_53_00=0x00BC, /* -53.00 dB */
					Value_M_52_75=0x00BD, /* -52.75 dB */
					Value_M_52_50=0x00BE, /* -52.50 dB */
					Value_M_52_25=0x00BF, /* -52.25 dB */
					Value_M_52_00=0x00C0, /* -52.00 dB */
					Value_M_51_75=0x00C1, /* -51.75 dB */
					Value_M_51_50=0x00C2, /* -51.50 dB */
					Value_M_51_25=0x00C3, /* -51.25 dB */
					Value_M_51_00=0x00C4, /* -51.00 dB */
					Value_M_50_75=0x00C5, /* -50.75 dB */
					Value_M_50_50=0x00C6, /* -50.50 dB */
					Value_M_50_25=0x00C7, /* -50.25 dB */
					Value_M_50_00=0x00C8, /* -50.00 dB */
					Value_M_49_75=0x00C9, /* -49.75 dB */
					Value_M_49_50=0x00CA, /* -49.50 dB */
					Value_M_49_25=0x00CB, /* -49.25 dB */
					Value_M_49_00=0x00CC, /* -49.00 dB */
					Value_M_48_75=0x00CD, /* -48.75 dB */
					Value_M_48_50=0x00CE, /* -48.50 dB */
					Value_M_48_25=0x00CF, /* -48.25 dB */
					Value_M_48_00=0x00D0, /* -48.00 dB */
					Value_M_47_75=0x00D1, /* -47.75 dB */
					Value_M_47_50=0x00D2, /* -47.50 dB */
					Value_M_47_25=0x00D3, /* -47.25 dB */
					Value_M_47_00=0x00D4, /* -47.00 dB */
					Value_M_46_75=0x00D5, /* -46.75 dB */
					Value_M_46_50=0x00D6, /* -46.50 dB */
					Value_M_46_25=0x00D7, /* -46.25 dB */
					Value_M_46_00=0x00D8, /* -46.00 dB */
					Value_M_45_75=0x00D9, /* -45.75 dB */
					Value_M_45_50=0x00DA, /* -45.50 dB */
					Value_M_45_25=0x00DB, /* -45.25 dB */
					Value_M_45_00=0x00DC, /* -45.00 dB */
					Value_M_44_75=0x00DD, /* -44.75 dB */
					Value_M_44_50=0x00DE, /* -44.50 dB */
					Value_M_44_25=0x00DF, /* -44.25 dB */
					Value_M_44_00=0x00E0, /* -44.00 dB */
					Value_M_43_75=0x00E1, /* -43.75 dB */
					Value_M_43_50=0x00E2, /* -43.50 dB */
					Value_M_43_25=0x00E3, /* -43.25 dB */
					Value_M_43_00=0x00E4, /* -43.00 dB */
					Value_M_42_75=0x00E5, /* -42.75 dB */
					Value_M_42_50=0x00E6, /* -42.50 dB */
					Value_M_42_25=0x00E7, /* -42.25 dB */
					Value_M_42_00=0x00E8, /* -42.00 dB */
					Value_M_41_75=0x00E9, /* -41.75 dB */
					Value_M_41_50=0x00EA, /* -41.50 dB */
					Value_M_41_25=0x00EB, /* -41.25 dB */
					Value_M_41_00=0x00EC, /* -41.00 dB */
					Value_M_40_75=0x00ED, /* -40.75 dB */
					Value_M_40_50=0x00EE, /* -40.50 dB */
					Value_M_40_25=0x00EF, /* -40.25 dB */
					Value_M_40_00=0x00F0, /* -40.00 dB */
					Value_M_39_75=0x00F1, /* -39.75 dB */
					Value_M_39_50=0x00F2, /* -39.50 dB */
					Value_M_39_25=0x00F3, /* -39.25 dB */
					Value_M_39_00=0x00F4, /* -39.00 dB */
					Value_M_38_75=0x00F5, /* -38.75 dB */
					Value_M_38_50=0x00F6, /* -38.50 dB */
					Value_M_38_25=0x00F7, /* -38.25 dB */
					Value_M_38_00=0x00F8, /* -38.00 dB */
					Value_M_37_75=0x00F9, /* -37.75 dB */
					Value_M_37_50=0x00FA, /* -37.50 dB */
					Value_M_37_25=0x00FB, /* -37.25 dB */
					Value_M_37_00=0x00FC, /* -37.00 dB */
					Value_M_36_75=0x00FD, /* -36.75 dB */
					Value_M_36_50=0x00FE, /* -36.50 dB */
					Value_M_36_25=0x00FF, /* -36.25 dB */
					Value_M_36_00=0x0100, /* -36.00 dB */
					Value_M_35_75=0x0101, /* -35.75 dB */
					Value_M_35_50=0x0102, /* -35.50 dB */
					Value_M_35_25=0x0103, /* -35.25 dB */
					Value_M_35_00=0x0104, /* -35.00 dB */
					Value_M_34_75=0x0105, /* -34.75 dB */
					Value_M_34_50=0x0106, /* -34.50 dB */
					Value_M_34_25=0x0107, /* -34.25 dB */
					Value_M_34_00=0x0108, /* -34.00 dB */
					Value_M_33_75=0x0109, /* -33.75 dB */
					Value_M_33_50=0x010A, /* -33.50 dB */
					Value_M_33_25=0x010B, /* -33.25 dB */
					Value_M_33_00=0x010C, /* -33.00 dB */
					Value_M_32_75=0x010D, /* -32.75 dB */
					Value_M_32_50=0x010E, /* -32.50 dB */
					Value_M_32_25=0x010F, /* -32.25 dB */
					Value_M_32_00=0x0110, /* -32.00 dB */
					Value_M_31_75=0x0111, /* -31.75 dB */
					Value_M_31_50=0x0112, /* -31.50 dB */
					Value_M_31_25=0x0113, /* -31.25 dB */
					Value_M_31_00=0x0114, /* -31.00 dB */
					Value_M_30_75=0x0115, /* -30.75 dB */
					Value_M_30_50=0x0116, /* -30.50 dB */
					Value_M_30_25=0x0117, /* -30.25 dB */
					Value_M_30_00=0x0118, /* -30.00 dB */
					Value_M_29_75=0x0119, /* -29.75 dB */
					Value_M_29_50=0x011A, /* -29.50 dB */
					Value_M_29_25=0x011B, /* -29.25 dB */
					Value_M_29_00=0x011C, /* -29.00 dB */
					Value_M_28_75=0x011D, /* -28.75 dB */
					Value_M_28_50=0x011E, /* -28.50 dB */
					Value_M_28_25=0x011F, /* -28.25 dB */
					Value_M_28_00=0x0120, /* -28.00 dB */
					Value_M_27_75=0x0121, /* -27.75 dB */
					Value_M_27_50=0x0122, /* -27.50 dB */
					Value_M_27_25=0x0123, /* -27.25 dB */
					Value_M_27_00=0x0124, /* -27.00 dB */
					Value_M_26_75=0x0125, /* -26.75 dB */
					Value_M_26_50=0x0126, /* -26.50 dB */
					Value_M_26_25=0x0127, /* -26.25 dB */
					Value_M_26_00=0x0128, /* -26.00 dB */
					Value_M_25_75=0x0129, /* -25.75 dB */
					Value_M_25_50=0x012A, /* -25.50 dB */
					Value_M_25_25=0x012B, /* -25.25 dB */
					Value_M_25_00=0x012C, /* -25.00 dB */
					Value_M_24_75=0x012D, /* -24.75 dB */
					Value_M_24_50=0x012E, /* -24.50 dB */
					Value_M_24_25=0x012F, /* -24.25 dB */
					Value_M_24_00=0x0130, /* -24.00 dB */
					Value_M_23_75=0x0131, /* -23.75 dB */
					Value_M_23_50=0x0132, /* -23.50 dB */
					Value_M_23_25=0x0133, /* -23.25 dB */
					Value_M_23_00=0x0134, /* -23.00 dB */
					Value_M_22_75=0x0135, /* -22.75 dB */
					Value_M_22_50=0x0136, /* -22.50 dB */
					Value_M_22_25=0x0137, /* -22.25 dB */
					Value_M_22_00=0x0138, /* -22.00 dB */
					Value_M_21_75=0x0139, /* -21.75 dB */
					Value_M_21_50=0x013A, /* -21.50 dB */
					Value_M_21_25=0x013B, /* -21.25 dB */
					Value_M_21_00=0x013C, /* -21.00 dB */
					Value_M_20_75=0x013D, /* -20.75 dB */
					Value_M_20_50=0x013E, /* -20.50 dB */
					Value_M_20_25=0x013F, /* -20.25 dB */
					Value_M_20_00=0x0140, /* -20.00 dB */
					Value_M_19_75=0x0141, /* -19.75 dB */
					Value_M_19_50=0x0142, /* -19.50 dB */
					Value_M_19_25=0x0143, /* -19.25 dB */
					Value_M_19_00=0x0144, /* -19.00 dB */
					Value_M_18_75=0x0145, /* -18.75 dB */
					Value_M_18_50=0x0146, /* -18.50 dB */
					Value_M_18_25=0x0147, /* -18.25 dB */
					Value_M_18_00=0x0148, /* -18.00 dB */
					Value_M_17_75=0x0149, /* -17.75 dB */
					Value_M_17_50=0x014A, /* -17.50 dB */
					Value_M_17_25=0x014B, /* -17.25 dB */
					Value_M_17_00=0x014C, /* -17.00 dB */
					Value_M_16_75=0x014D, /* -16.75 dB */
					Value_M_16_50=0x014E, /* -16.50 dB */
					Value_M_16_25=0x014F, /* -16.25 dB */
					Value_M_16_00=0x0150, /* -16.00 dB */
					Value_M_15_75=0x0151, /* -15.75 dB */
					Value_M_15_50=0x0152, /* -15.50 dB */
					Value_M_15_25=0x0153, /* -15.25 dB */
					Value_M_15_00=0x0154, /* -15.00 dB */
					Value_M_14_75=0x0155, /* -14.75 dB */
					Value_M_14_50=0x0156, /* -14.50 dB */
					Value_M_14_25=0x0157, /* -14.25 dB */
					Value_M_14_00=0x0158, /* -14.00 dB */
					Value_M_13_75=0x0159, /* -13.75 dB */
					Value_M_13_50=0x015A, /* -13.50 dB */
					Value_M_13_25=0x015B, /* -13.25 dB */
					Value_M_13_00=0x015C, /* -13.00 dB */
					Value_M_12_75=0x015D, /* -12.75 dB */
					Value_M_12_50=0x015E, /* -12.50 dB */
					Value_M_12_25=0x015F, /* -12.25 dB */
					Value_M_12_00=0x0160, /* -12.00 dB */
					Value_M_11_75=0x0161, /* -11.75 dB */
					Value_M_11_50=0x0162, /* -11.50 dB */
					Value_M_11_25=0x0163, /* -11.25 dB */
					Value_M_11_00=0x0164, /* -11.00 dB */
					Value_M_10_75=0x0165, /* -10.75 dB */
					Value_M_10_50=0x0166, /* -10.50 dB */
					Value_M_10_25=0x0167, /* -10.25 dB */
					Value_M_10_00=0x0168, /* -10.00 dB */
					Value_M_9_75=0x0169, /* -9.75 dB */
					Value_M_9_50=0x016A, /* -9.50 dB */
					Value_M_9_25=0x016B, /* -9.25 dB */
					Value_M_9_00=0x016C, /* -9.00 dB */
					Value_M_8_75=0x016D, /* -8.75 dB */
					Value_M_8_50=0x016E, /* -8.50 dB */
					Value_M_8_25=0x016F, /* -8.25 dB */
					Value_M_8_00=0x0170, /* -8.00 dB */
					Value_M_7_75=0x0171, /* -7.75 dB */
					Value_M_7_50=0x0172, /* -7.50 dB */
					Value_M_7_25=0x0173, /* -7.25 dB */
					Value_M_7_00=0x0174, /* -7.00 dB */
					Value_M_6_75=0x0175, /* -6.75 dB */
					Value_M_6_50=0x0176, /* -6.50 dB */
					Value_M_6_25=0x0177, /* -6.25 dB */
					Value_M_6_00=0x0178, /* -6.00 dB */
					Value_M_5_75=0x0179, /* -5.75 dB */
					Value_M_5_50=0x017A, /* -5.50 dB */
					Value_M_5_25=0x017B, /* -5.25 dB */
					Value_M_5_00=0x017C, /* -5.00 dB */
					Value_M_4_75=0x017D, /* -4.75 dB */
					Value_M_4_50=0x017E, /* -4.50 dB */
					Value_M_4_25=0x017F, /* -4.25 dB */
					Value_M_4_00=0x0180, /* -4.00 dB */
					Value_M_3_75=0x0181, /* -3.75 dB */
					Value_M_3_50=0x0182, /* -3.50 dB */
					Value_M_3_25=0x0183, /* -3.25 dB */
					Value_M_3_00=0x0184, /* -3.00 dB */
					Value_M_2_75=0x0185, /* -2.75 dB */
					Value_M_2_50=0x0186, /* -2.50 dB */
					Value_M_2_25=0x0187, /* -2.25 dB */
					Value_M_2_00=0x0188, /* -2.00 dB */
					Value_M_1_75=0x0189, /* -1.75 dB */
					Value_M_1_50=0x018A, /* -1.50 dB */
					Value_M_1_25=0x018B, /* -1.25 dB */
					Value_M_1_00=0x018C, /* -1.00 dB */
					Value_M_0_75=0x018D, /* -0.75 dB */
					Value_M_0_50=0x018E, /* -0.50 dB */
					Value_M_0_25=0x018F, /* -0.25 dB */
					Value_0_00=0x0190, /* 0.00 dB */
					Value_0_25=0x0191, /* 0.25 dB */
					Value_0_50=0x0192, /* 0.50 dB */
					Value_0_75=0x0193, /* 0.75 dB */
					Value_1_00=0x0194, /* 1.00 dB */
					Value_1_25=0x0195, /* 1.25 dB */
					Value_1_50=0x0196, /* 1.50 dB */
					Value_1_75=0x0197, /* 1.75 dB */
					Value_2_00=0x0198, /* 2.00 dB */
					Value_2_25=0x0199, /* 2.25 dB */
					Value_2_50=0x019A, /* 2.50 dB */
					Value_2_75=0x019B, /* 2.75 dB */
					Value_3_00=0x019C, /* 3.00 dB */
					Value_3_25=0x019D, /* 3.25 dB */
					Value_3_50=0x019E, /* 3.50 dB */
					Value_3_75=0x019F, /* 3.75 dB */
					Value_4_00=0x01A0, /* 4.00 dB */
					Value_4_25=0x01A1, /* 4.25 dB */
					Value_4_50=0x01A2, /* 4.50 dB */
					Value_4_75=0x01A3, /* 4.75 dB */
					Value_5_00=0x01A4, /* 5.00 dB */
					Value_5_25=0x01A5, /* 5.25 dB */
					Value_5_50=0x01A6, /* 5.50 dB */
					Value_5_75=0x01A7, /* 5.75 dB */
					Value_6_00=0x01A8, /* 6.00 dB */
					Value_6_25=0x01A9, /* 6.25 dB */
					Value_6_50=0x01AA, /* 6.50 dB */
					Value_6_75=0x01AB, /* 6.75 dB */
					Value_7_00=0x01AC, /* 7.00 dB */
					Value_7_25=0x01AD, /* 7.25 dB */
					Value_7_50=0x01AE, /* 7.50 dB */
					Value_7_75=0x01AF, /* 7.75 dB */
					Value_8_00=0x01B0, /* 8.00 dB */
					Value_8_25=0x01B1, /* 8.25 dB */
					Value_8_50=0x01B2, /* 8.50 dB */
					Value_8_75=0x01B3, /* 8.75 dB */
					Value_9_00=0x01B4, /* 9.00 dB */
					Value_9_25=0x01B5, /* 9.25 dB */
					Value_9_50=0x01B6, /* 9.50 dB */
					Value_9_75=0x01B7, /* 9.75 dB */
					Value_10_00=0x01B8, /* 10.00 dB */
					Value_10_25=0x01B9, /* 10.25 dB */
					Value_10_50=0x01BA, /* 10.50 dB */
					Value_10_75=0x01BB, /* 10.75 dB */
					Value_11_00=0x01BC, /* 11.00 dB */
					Value_11_25=0x01BD, /* 11.25 dB */
					Value_11_50=0x01BE, /* 11.50 dB */
					Value_11_75=0x01BF, /* 11.75 dB */
					Value_12_00=0x01C0, /* 12.00 dB */
				}

				public enum TypePsCtrl1Power : byte { /* PSCTRL1-0x03-SYSENA -> Power State Control 1: SYSENA */
					/// <summary>
					/// Switching power fully off may return some fields in other groups to their
					/// defaults on the chip, while the cached transmit copies here keep the old
					/// values. The next write to such a group sends those old values again.
					/// </summary>
					SystemPowerControlOff=0x00, /* System power fully OFF, takes about 4certain registers may be reset to default, specificallyORegister 0x05:  AIF Control 1:  BCLKINV, LRCLKINVORegister 0x06:    AIF Control 2:   BCLKDIV, SRORegister 0x06:    DAC Control 3:  DACDSMRESET, DACZCORegister 0x08:    DAC Gain R:      DACRVUORegister 0x1C:   Zero Detect:     ZEROPINORegister 0x1E:   Power State1OO0: System Power Control: OFF, takes about 4 */
					SystemPowerControlPowerDown=0x01, /* System power fully OFF, takes about 4us, default power-down state000: System Power Control: Power Down */
					SystemPowerControlPowerUpToMute=0x02, /* System power fully ON but DAC is in mute state *(default state), takes about 2.3@48kHzO010: System Power Control: Power Up to Mute */
					SystemPowerControlPowerUpToUnmute=0x03, /* Normal operation, takes about 2.3O011: System Power Control: Power Up to Un-Mute */
				}

				/// <summary>
				/// The count is in samples, so the wait in time depends on the sample rate. For
				/// example, 1024 samples at 48 kHz is about 21.3 ms.
				/// </summary>
				public enum TypeZeroDetectCount : byte { /* zero_detect-0x1C-zd_count -> Zero Detect: zd_count */
					ZeroDetectCount1024=0x00, /* Zero: wait 1024 samples before setting ZERODETL, ZERODETR and ZERODETALL = 1 */
					ZeroDetectCount2048=0x01, /* Zero: wait 2048 samples before setting ZERODETL, ZERODETR and ZERODETALL = 1 */
				}
				/// <summary>
				/// One description map per instance, holding only this device's file.
				/// </summary>
				private DorlenexMap m_dorlenex_map;
				private DorlenexMaster m_dorlenex_master;
				private I2cAddress m_i2c_addr;
				private DorlenexMasterMessageTx[] m_msgs_tx;
				private DorlenexMasterMessage[] m_msgs_rx;
				private bool m_tx_auto_flush;
				/// <summary>
				/// One pending flag per group, indexed like m_msgs_tx. A flag is set only while
				/// AutoFlush is off and is cleared by Flush.
				/// </summary>
				private bool[] m_tx_flush_needed;

				/// <summary>
				/// The register description is looked up as "wm8523.dorlenex" inside dorlenex_directory and
				/// bound to this I2C address. __Init fails if the file lacks any of the ten
				/// expected groups.
				/// </summary>
				public Wm8523(Board board, I2cAddress i2c_addr, string dorlenex_directory) {
					m_dorlenex_map = new DorlenexMap();
					m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
					m_dorlenex_map.SetDorlenexFile(i2c_addr, "wm8523.dorlenex");
					m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
					m_i2c_addr = i2c_addr;
					// AutoFlush starts on, so each setter causes a bus transfer unless the caller
					// turns it off.
					m_tx_auto_flush = true;
					__Init();
				}

				/// <summary>
				/// Write-only, with no getter. It shares message slot 0 with nothing else, so each
				/// write transfers only this group.
				/// </summary>
				public UInt16 DeviceIDReset { /* Device ID: ID -> reset -> Device ID: ID: Reset */
					set { __SetValueUInt(0, "value__device_id_reset", value); }
				}

				/// <summary>
				/// Read-only, and every get causes a bus read.
				/// </summary>
				public UInt16 DeviceIDCHIPID { /* Device ID: ID -> CHIPID -> Device ID: ID: CHIPID */
					get { return (UInt16)__GetValueUInt(1, "value__device_id_chip_id"); }
				}

				/// <summary>
				/// The getter and setter use different message objects. A value written and not yet
				/// flushed is not seen by the getter.
				/// </summary>
				public Byte RevisionCHIPREV { /* Revision: CHIPREV -> Revision: CHIPREV */
					get { return (Byte)__GetValueUInt(2, "value__revision_chip_rev"); }
					set { __SetValueUInt(2, "value__revision_chip_rev", value); }
				}

				/// <summary>
				/// Changing the power state also resends the other fields of group 3 from the
				/// cached transmit copy.
				/// </summary>
				public TypePsCtrl1Power PSCTRL1SYSENA { /* PSCTRL1-0x03-SYSENA -> Power State Control 1: SYSENA */
					// The read value is truncated to a byte before the enum cast. A field code
					// with no matching member comes back as an undefined enum value rather than an
					// error.
					get { return (TypePsCtrl1Power)(Byte)__GetValueUInt(3, "value__ps_ctrl1_sys_ena"); }
					set { __SetValueUInt(3, "value__ps_ctrl1_sys_ena", (Byte)value); }
				}

				public TypeAifCtrl1Deemphasis AIFCTRL1DACDEEMP { /* AIFCTRL1-0x05-DAC-DEEMP -> AIF Control 1: DAC - Deemp */
					get { return (TypeAifCtrl1Deemphasis)(Byte)__GetValueUInt(4, "value__aif_ctrl1_dac_deemp"); }
					set { __SetValueUInt(4, "value__aif_ctrl1_dac_deemp", (Byte)value); }
				}

				/// <summary>
				/// Shares group 4 with format, word length, clock inversions and de-emphasis.
				/// Setting this field alone also resends those fields from the transmit copy.
				/// </summary>
				public TypeAifCtrl1Ms AIFCTRL1AIFMSTR { /* AIFCTRL1-0x05-MSTR -> AIF Control 1: MSTR */
					get { return (TypeAifCtrl1Ms)(Byte)__GetValueUInt(4, "value__aif_ctrl1_aif_mstr"); }
					set { __SetValueUInt(4, "value__aif_ctrl1_aif_mstr", (Byte)value); }
				}

				public TypeAifCtrl1Lrclk AIFCTRL1AIFLRCLKINV { /* AIFCTRL1-0x05-AIF-LRCLK -> AIF Control 1: AIF - LRCLK */
					get { return (TypeAifCtrl1Lrclk)(Byte)__GetValueUInt(4, "value__aif_ctrl1_aif_lrclk_inv"); }
					set { __SetValueUInt(4, "value__aif_ctrl1_aif_lrclk_inv", (Byte)value); }
				}

				public TypeAifCtrl1Bclk AIFCTRL1AIFBCLKINV { /* AIFCTRL1-0x05-AIF-BCLK -> AIF Control 1: AIF - Bclk */
					get { return (TypeAifCtrl1Bclk)(Byte)__GetValueUInt(4, "value__aif_ctrl1_aif_bclk_inv"); }
					set { __SetValueUInt(4, "value__aif_ctrl1_aif_bclk_inv", (Byte)value); }
				}

				public TypeAifCtrl1Length AIFCTRL1AIFWL { /* AIFCTRL1-0x05-AIF-length -> AIF Control 1: AIF - length */
					get { return (TypeAifCtrl1Length)(Byte)__GetValueUInt(4, "value__aif_ctrl1_aif_wl"); }
					set { __SetValueUInt(4, "value__aif_ctrl1_aif_wl", (Byte)value); }
				}

				public TypeAifCtrl1Interface AIFCTRL1AIFFMT { /* AIFCTRL1-0x05-Format -> AIF Control 1: FORMAT */
					get { return (TypeAifCtrl1Interface)(Byte)__GetValueUInt(4, "value__aif_ctrl1_aif_fmt"); }
					set { __SetValueUInt(4, "value__aif_ctrl1_aif_fmt", (Byte)value); }
				}

				/// <summary>
				/// Shares group 5 with the BCLK divider and the ratio, so those are rewritten from
				/// the transmit copy too.
				/// </summary>
				public TypeAifCtrl2Monomix AIFCTRL2DACOPMUX { /* AIFCTRL2-0x06-Monomix -> AIF Control 2: Monomix */
					get { return (TypeAifCtrl2Monomix)(Byte)__GetValueUInt(5, "value__aif_ctrl2_dac_op_mux"); }
					set { __SetValueUInt(5, "value__aif_ctrl2_dac_op_mux", (Byte)value); }
				}

				/// <summary>
				/// BCLK divider values are meant for master mode only, which is selected in group 4
				/// through AIFCTRL1AIFMSTR.
				/// </summary>
				public TypeAifCtrl2Divider AIFCTRL2AIFBCLKDIV { /* AIFCTRL2-0x06-Bclkdiv -> AIF Control 2: Bclkdiv */
					get { return (TypeAifCtrl2Divider)(Byte)__GetValueUInt(5, "value__aif_ctrl2_aif_bclkdiv"); }
					set { __SetValueUInt(5, "value__aif_ctrl2_aif_bclkdiv", (Byte)value); }
				}

				/// <summary>
				/// Auto detect is code 0. The other codes fix the ratio and apply within the
				/// sample-rate ranges listed on each member.
				/// </summary>
				public TypeAifCtrl2Ratio AIFCTRL2AIFSR { /* AIFCTRL2-0x06-SR -> AIF Control 2: SR */
					get { return (TypeAifCtrl2Ratio)(Byte)__GetValueUInt(5, "value__aif_ctrl2_aif_sr"); }
					set { __SetValueUInt(5, "value__aif_ctrl2_aif_sr", (Byte)value); }
				}

				/// <summary>
				/// The zero-cross, mute and ramp properties all share group 6. With AutoFlush off,
				/// setting several of them gives one transfer of the combined group.
				/// </summary>
				public TypeDacCtrl3Zero DACCTRL3DACZC { /* DACCTRL3-0x06-DACZC -> DAC Control 3: DAC ZC */
					get { return (TypeDacCtrl3Zero)(Byte)__GetValueUInt(6, "value__dac_ctrl3_dac_zc"); }
					set { __SetValueUInt(6, "value__dac_ctrl3_dac_zc", (Byte)value); }
				}

				/// <summary>
				/// Muting one channel resends the other channel's mute field from the transmit
				/// copy, not the value read from the chip.
				/// </summary>
				public TypeDacCtrl3Right DACCTRL3DACRMUTE { /* DACCTRL3-0x06-DACRMUTE -> DAC Control 3: DAC RMUTE */
					get { return (TypeDacCtrl3Right)(Byte)__GetValueUInt(6, "value__dac_ctrl3_dacr_mute"); }
					set { __SetValueUInt(6, "value__dac_ctrl3_dacr_mute", (Byte)value); }
				}

				public TypeDacCtrl3Left DACCTRL3DACLMUTE { /* DACCTRL3-0x06-DACLMUTE -> DAC Control 3: DAC LMUTE */
					get { return (TypeDacCtrl3Left)(Byte)__GetValueUInt(6, "value__dac_ctrl3_dacl_mute"); }
					set { __SetValueUInt(6, "value__dac_ctrl3_dacl_mute", (Byte)value); }
				}

				public TypeDacCtrl3Increase DACCTRL3DACVOLUPRAMP { /* DACCTRL3-0x06-DACVOLUPRAMP -> DAC Control 3: DAC Vol Up RAMP */
					get { return (TypeDacCtrl3Increase)(Byte)__GetValueUInt(6, "value__dac_ctrl3_dac_vol_up_ramp"); }
					set { __SetValueUInt(6, "value__dac_ctrl3_dac_vol_up_ramp", (Byte)value); }
				}

				public TypeDacCtrl3Decrease DACCTRL3DACVOLDOWNRAMP { /* DACCTRL3-0x06-DACVOLDOWNRAMP -> DAC Control 3: DAC Vol Down RAMP */
					get { return (TypeDacCtrl3Decrease)(Byte)__GetValueUInt(6, "value__dac_ctrl3_dac_vol_down_ramp"); }
					set { __SetValueUInt(6, "value__dac_ctrl3_dac_vol_down_ramp", (Byte)value); }
				}

				/// <summary>
				/// The update field lives in group 7 together with the left volume. Setting it
				/// transfers the stored left volume as well.
				/// </summary>
				public TypeDacGainLUpdate DACGainLDACLVU { /* DACGainL-0x07-DACLVU -> DAC Gain L: DAC LVU */
					get { return (TypeDacGainLUpdate)(Byte)__GetValueUInt(7, "value__dac_gain_l_dacl_vu"); }
					set { __SetValueUInt(7, "value__dac_gain_l_dacl_vu", (Byte)value); }
				}

				/// <summary>
				/// The raw value is cast to the enum without a range check. A code above 0x1C0 read
				/// from the chip comes back as an undefined enum value.
				/// </summary>
				public TypeDacGainVolume DACGainLDACLVOL { /* DACGainL-0x07-DACLVOL -> DAC Gain L: DAC LVOL */
					get { return (TypeDacGainVolume)(UInt16)__GetValueUInt(7, "value__dac_gain_l_dacl_vol"); }
					// Writing the volume also rewrites the update bit of group 7 from the transmit
					// copy. Whether the new level takes effect depends on that bit as last set
					// through DACGainLDACLVU.
					set { __SetValueUInt(7, "value__dac_gain_l_dacl_vol", (UInt16)value); }
				}

				/// <summary>
				/// Same as the left side, but for group 8 with the right volume.
				/// </summary>
				public TypeDacGainRUpdate DACGainRDACRVU { /* DACGainR-0x08-DACRVU -> DAC Gain R: DAC RVU */
					get { return (TypeDacGainRUpdate)(Byte)__GetValueUInt(8, "value__dac_gain_r_dacr_vu"); }
					set { __SetValueUInt(8, "value__dac_gain_r_dacr_vu", (Byte)value); }
				}

				public TypeDacGainVolume DACGainRDACRVOL { /* DACGainR-0x08-DACRVOL -> DAC Gain R: DAC RVOL */
					get { return (TypeDacGainVolume)(UInt16)__GetValueUInt(8, "value__dac_gain_r_dacr_vol"); }
					// Writing the volume also rewrites the update bit of group 8 from the transmit
					// copy, so set DACGainRDACRVU first when the write should take effect.
					set { __SetValueUInt(8, "value__dac_gain_r_dacr_vol", (UInt16)value); }
				}

				/// <summary>
				/// Selects 1024 or 2048 samples before the zero flags are set. It is the only field
				/// used from group 9.
				/// </summary>
				public TypeZeroDetectCount ZeroDetectZDCOUNT { /* zero_detect-0x1C-zd_count -> Zero Detect: zd_count */
					get { return (TypeZeroDetectCount)(Byte)__GetValueUInt(9, "value__zero_detect_zd_count"); }
					set { __SetValueUInt(9, "value__zero_detect_zd_count", (Byte)value); }
				}

				/// <summary>
				/// The id names one field of the group, and it is used only to find the group that
				/// field belongs to. The same message then serves every property that passes this
				/// idx.
				/// </summary>
				private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
					int vg_idx = value_groups.FindIndexById(id);
					// A missing id means the loaded register description does not match the field
					// names this class was built against. Construction fails here rather than on a
					// later property access.
					if(vg_idx == -1)
						throw new Exception("This class has been created using an other version of the DORLENEX file.");
					m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
					// process_call selects whether reads use a separate receive message or share
					// the transmit message. Every call in __Init passes false, so reads and writes
					// always use different message objects.
					if(process_call == false)
						m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]);
					else
						m_msgs_rx[idx] = m_msgs_tx[idx];
				}

				/// <summary>
				/// Indices 0 to 9 must match the group indices hard-coded in the property
				/// accessors. The three arrays are sized 10 to match, and adding a group means
				/// growing all three and adding another __InitMsgs call.
				/// </summary>
				private void __Init() {
					DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
					m_msgs_tx = new DorlenexMasterMessageTx[10];
					m_msgs_rx = new DorlenexMasterMessage[10];
					m_tx_flush_needed = new bool[10];
					__InitMsgs(value_groups, 0, "value__device_id_reset", false);
					__InitMsgs(value_groups, 1, "value__device_id_chip_id", false);
					__InitMsgs(value_groups, 2, "value__revision_chip_rev", false);
					__InitMsgs(value_groups, 3, "value__ps_ctrl1_sys_ena", false);
					__InitMsgs(value_groups, 4, "value__aif_ctrl1_dac_deemp", false);
					__InitMsgs(value_groups, 5, "value__aif_ctrl2_dac_op_mux", false);
					__InitMsgs(value_groups, 6, "value__dac_ctrl3_dac_zc", false);
					__InitMsgs(value_groups, 7, "value__dac_gain_l_dacl_vu", false);
					__InitMsgs(value_groups, 8, "value__dac_gain_r_dacr_vu", false);
					__InitMsgs(value_groups, 9, "value__zero_detect_zd_count", false);
					// Every slot must be filled before this loop, or the foreach fails on a null
					// element. The defaults are only loaded into the local transmit copies and are
					// not sent to the chip. Until a setter runs, the chip keeps its own state, and
					// the first write to a group sends these defaults for its other fields.
					foreach(DorlenexMasterMessageTx msg_tx in m_msgs_tx)
						msg_tx.SetDefaultData();
				}

				/// <summary>
				/// When AutoFlush is off, only a pending flag is set. Several setters on the same
				/// group then cost a single transfer at Flush, and the last value set for each
				/// field wins.
				/// </summary>
				private void __TransferDataTx(int idx) {
					if(m_tx_auto_flush == true)
						m_dorlenex_master.TransferData(m_msgs_tx[idx]);
					else
						m_tx_flush_needed[idx] = true;
				}

				/// <summary>
				/// Every read is a fresh bus transfer through the receive message, even when
				/// AutoFlush is off. A read therefore returns the chip's state and does not show
				/// writes still waiting for Flush.
				/// </summary>
				private uint __GetValueUInt(int idx, string id) {
					// The receive message is a separate object from the transmit one, because
					// __Init passes false for process_call. Reading never updates the cached
					// transmit data, so a value read here is not carried into later writes of the
					// same group.
					m_dorlenex_master.TransferData(m_msgs_rx[idx]);
					return m_msgs_rx[idx].get_DataAsUInt(id);
				}

				/// <summary>
				/// Only the cached transmit copy of the group is changed here, and the whole group
				/// then goes out. Every other field in the same group is sent with whatever that
				/// copy holds (its defaults or the last value set through this object), not with
				/// what was last read from the chip.
				/// </summary>
				private void __SetValueUInt(int idx, string id, uint value) {
					m_msgs_tx[idx].set_DataAsUInt(id, value);
					__TransferDataTx(idx);
				}

				/// <summary>
				/// Pending groups go out in ascending index order (0 to 9), not in the order their
				/// setters were called. Where the chip needs a given order, for example the power
				/// state in group 3 before or after the interface groups 4 and 5, write with
				/// AutoFlush on or call Flush between steps.
				/// </summary>
				public void Flush() {
					for(int i=0; i<m_tx_flush_needed.Length; i++)
						if(m_tx_flush_needed[i] == true) {
							m_dorlenex_master.TransferData(m_msgs_tx[i]);
							// The flag is cleared only after the transfer returns. If TransferData
							// throws, that group and every later one stay pending, so a repeat
							// Flush retries them.
							m_tx_flush_needed[i] = false;
						}
				}

				/// <summary>
				/// Turning AutoFlush on sends everything that is pending at once. Turning it off
				/// sends nothing; writes are held until Flush or until AutoFlush is set back to
				/// true.
				/// </summary>
				public bool AutoFlush {
					get { return m_tx_auto_flush; }
					set {
						m_tx_auto_flush = value;
						// The field is set before Flush runs. Any setter called during or after
						// this point therefore transfers directly.
						if(m_tx_auto_flush == true)
							Flush();
					}
				}

			} /* class Wm8523 */
		} /*  namespace WolfsonMicroelectronics */
	} /*  namespace Dorlenex */
} /*  namespace brabevex */
