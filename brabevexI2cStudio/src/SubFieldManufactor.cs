/*
 * Translates the maker code bytes of a register image (offsets 64 to 71) to maker names and back,
 * for a field shown as a combo box. Init fills a 4 by 256 table where the row is the byte that
 * holds the code and the column is the code itself. CreateAvailValList flattens the filled cells
 * row by row into the selection list, and SetCurrentIndex turns a list position back into bytes,
 * writing 0x7F into each byte before the chosen row. GetCurrentValue goes the other way by finding
 * the first byte that is neither zero nor 0x7F, while GetCurrentIndex packs bytes 64 to 67 into
 * one int used for range checks. The register array is held by reference, so writes land in the
 * caller's array, and Init must run before any lookup because the table is empty until then.
 */
using System;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Manufactor SubField (byte 64-71)
	/// </summary>
	public class SubFieldManufactor : SubField
	{		
		/// <summary>
		/// Offset of the first maker code byte; the class reads and writes offsets 64 to 71
		/// (cManuByte to cManuByte + cManuByteMaxAll).
		/// </summary>
		public const int cManuByte    = 64;  /*  bytes*/
		/// <summary>
		/// Equals the highest row of m_Manuf, and the loops below use the literal 3 to match, so
		/// byte 64 + 3 = 67 is the last byte that can hold a code or a continuation mark.
		/// </summary>
		public const int cManuByteMax = 3;  /*  bytes*/
		/// <summary>
		/// Display and mask use this as the last offset (64 + 7 = 71), so they cover eight bytes
		/// while name lookup and list selection touch only the first four.
		/// </summary>
		public const int cManuByteMaxAll = 7;  /*  bytes*/
		/// <summary>
		/// 255 is also the last column of m_Manuf, so any byte value from 0 to 255 indexes the
		/// table without leaving its bounds.
		/// </summary>
		public const int cManuMax     = 255;  /*  max. value for first byte*/

		/// <summary>
		/// Stores the caller's array before Init, so the register buffer is already attached while
		/// Init runs.
		/// </summary>
		public SubFieldManufactor(int[] nRegValues)	: base()					  
		{
			// Assigning the array stores a reference, so every later write by SetCurrentIndex
			// changes the caller's array directly.
			m_nRegValues = nRegValues;
			Init();
		}

		/// <summary>
		/// Init runs before CopyData, so whatever CopyData sets is not reset afterwards by Init's
		/// defaults.
		/// </summary>
		public SubFieldManufactor(SubField SubField)
		{
			// Without this call m_Manuf would stay all null, leaving the selection list empty and
			// every name lookup null.
			Init();
			CopyData(SubField);
		}


		/// <summary>
		/// Row is the byte offset from cManuByte (0 to 3) and column is the code stored in that
		/// byte. Column 0 is never filled, so a zero byte means "no maker in this row". Null cells
		/// are skipped everywhere, and the row-major order of the filled cells defines the combo
		/// box order.
		/// </summary>
		private string[,] m_Manuf = new string[4, 256];

		protected override void Init()
		{
			// The base runs first, so the settings below replace anything it assigns to the same
			// fields.
			base.Init();

			m_nFieldLen  = 6;
			m_ValueType  = enmValueType.eHex;
			m_DispType   = enmDisplayType.eComboBox;
			m_sUnit = 		  "";
			DefineBits( cManuByte - 1, 0, 8);


			// Row 0 entries, selected when byte 64 holds the code.
			m_Manuf[0, 1] = "AMD";
			m_Manuf[0, 2] = "AMI";
			m_Manuf[0, 4] = "Fujitsu";
			m_Manuf[0, 7] = "Hitachi";
			m_Manuf[0, 8] = "Inmos";
			m_Manuf[0, 11] = "Intersil";
			m_Manuf[0, 13] = "Mostek";
			m_Manuf[0, 14] = "Motorola";
			m_Manuf[0, 16] = "NEC";
			m_Manuf[0, 19] = "Conexant (Rockwell)";
			m_Manuf[0, 21] = "Philips Semi. (Signetics)";
			m_Manuf[0, 22] = "Synertek";
			m_Manuf[0, 25] = "Xicor";
			m_Manuf[0, 26] = "Zilog";
			m_Manuf[0, 28] = "Mitsubishi";
			m_Manuf[0, 31] = "Atmel";
			m_Manuf[0, 32] = "SGS/Thomson";
			m_Manuf[0, 35] = "Wafer Scale Integration";
			m_Manuf[0, 37] = "Tristar";
			m_Manuf[0, 38] = "Visic";
			m_Manuf[0, 41] = "MicrochipTechnology";
			m_Manuf[0, 42] = "Ricoh Ltd.";
			m_Manuf[0, 44] = "Micron Technology";
			m_Manuf[0, 47] = "ACTEL";
			m_Manuf[0, 49] = "Catalyst";
			m_Manuf[0, 50] = "Panasonic";
			m_Manuf[0, 52] = "Cypress";
			m_Manuf[0, 55] = "Zarlink (formerly Plessey)";
			m_Manuf[0, 56] = "UTMC";
			m_Manuf[0, 59] = "Integrated CMOS (Vertex)";
			m_Manuf[0, 61] = "Tektronix";
			m_Manuf[0, 62] = "Sun Microsystems";
			m_Manuf[0, 64] = "MOSEL";
			m_Manuf[0, 67] = "Xerox";
			m_Manuf[0, 69] = "SunDisk";
			m_Manuf[0, 70] = "Elan Circuit Tech.";
			m_Manuf[0, 73] = "Xilinx";
			m_Manuf[0, 74] = "Compaq";
			m_Manuf[0, 76] = "SCI";
			m_Manuf[0, 79] = "I3 Design System";
			m_Manuf[0, 81] = "Crosspoint Solutions";
			m_Manuf[0, 82] = "Alliance Semiconductor";
			m_Manuf[0, 84] = "Hewlett-Packard";
			m_Manuf[0, 87] = "New Media";
			m_Manuf[0, 88] = "MHS Electronic";
			m_Manuf[0, 91] = "Kawasaki Steel";
			m_Manuf[0, 93] = "TECMAR";
			m_Manuf[0, 94] = "Exar";
			m_Manuf[0, 97] = "Northern Telecom";
			m_Manuf[0, 98] = "Sanyo";
			m_Manuf[0, 100] = "Crystal Semiconductor";
			m_Manuf[0, 103] = "Asparix";
			m_Manuf[0, 104] = "Convex Computer";
			m_Manuf[0, 107] = "Transwitch";
			m_Manuf[0, 109] = "Cannon";
			m_Manuf[0, 110] = "Altera";
			m_Manuf[0, 112] = "QUALCOMM";
			m_Manuf[0, 115] = "AMS (Austria Micro)";
			m_Manuf[0, 117] = "Aster Electronics";
			m_Manuf[0, 118] = "Bay Networks (Synoptic)";
			m_Manuf[0, 121] = "Thesys";
			m_Manuf[0, 122] = "Solbourne Computer";
			m_Manuf[0, 124] = "Dialog";
			// No column from 125 to 130 is filled in rows 0 to 2, so the entry at column 131
			// follows directly in the list. Column 127 (0x7F) must stay empty in every row,
			// because GetCurrentValue reads 0x7F as a continuation code and would skip past such
			// an entry.
			m_Manuf[0, 131] = "Fairchild";
			m_Manuf[0, 133] = "GTE";
			m_Manuf[0, 134] = "Harris";
			m_Manuf[0, 137] = "Intel";
			m_Manuf[0, 138] = "I.T.T.";
			m_Manuf[0, 140] = "Monolithic Memories";
			m_Manuf[0, 143] = "National";
			m_Manuf[0, 145] = "RCA";
			m_Manuf[0, 146] = "Raytheon";
			m_Manuf[0, 148] = "Seeq";
			m_Manuf[0, 151] = "CalteZa";
			m_Manuf[0, 152] = "Toshiba";
			m_Manuf[0, 155] = "Eurotechnique";
			m_Manuf[0, 157] = "Lucent (AT&T)";
			m_Manuf[0, 158] = "Exel";
			m_Manuf[0, 161] = "Lattice Semi.";
			m_Manuf[0, 162] = "NCR";
			m_Manuf[0, 164] = "IBM";
			m_Manuf[0, 167] = "Intl. CMOS Technology";
			m_Manuf[0, 168] = "SSSI";
			m_Manuf[0, 171] = "VLSI";
			m_Manuf[0, 173] = "Hyundai Electronics";
			m_Manuf[0, 174] = "OKI Semiconductor";
			m_Manuf[0, 176] = "Sharp";
			m_Manuf[0, 179] = "IDT";
			m_Manuf[0, 181] = "DEC";
			m_Manuf[0, 182] = "LSI Logic";
			m_Manuf[0, 185] = "Thinking Machine";
			m_Manuf[0, 186] = "Thomson CSF";
			m_Manuf[0, 188] = "Honeywell";
			m_Manuf[0, 191] = "SST";
			m_Manuf[0, 193] = "Infineon (formerly Siemens)";
			m_Manuf[0, 194] = "Macronix";
			m_Manuf[0, 196] = "Plus Logic";
			m_Manuf[0, 199] = "European Silicon Str.";
			m_Manuf[0, 200] = "Apple Computer";
			m_Manuf[0, 203] = "Protocol Engines";
			m_Manuf[0, 205] = "Seiko Instruments";
			m_Manuf[0, 206] = "Samsung";
			m_Manuf[0, 208] = "Klic";
			m_Manuf[0, 211] = "Tandem";
			m_Manuf[0, 213] = "Intg. Silicon Solutions";
			m_Manuf[0, 214] = "Brooktree";
			m_Manuf[0, 217] = "Performance Semi.";
			m_Manuf[0, 218] = "Winbond Electronic";
			m_Manuf[0, 220] = "Bright Micro";
			m_Manuf[0, 223] = "PCMCIA";
			m_Manuf[0, 224] = "LG Semiconductor";
			m_Manuf[0, 227] = "Array Microsystems";
			m_Manuf[0, 229] = "Analog Devices";
			m_Manuf[0, 230] = "PMC-Sierra";
			m_Manuf[0, 233] = "Quality Semiconductor";
			m_Manuf[0, 234] = "Nimbus Technology";
			m_Manuf[0, 236] = "Micronas (ITT Intermetall)";
			m_Manuf[0, 239] = "NEXCOM";
			m_Manuf[0, 241] = "Sony";
			m_Manuf[0, 242] = "Cray Research";
			m_Manuf[0, 244] = "Vitesse";
			m_Manuf[0, 247] = "Zentrum or ZMD";
			m_Manuf[0, 248] = "TRW";
			m_Manuf[0, 251] = "Allied-Signal";
			m_Manuf[0, 253] = "Media Vision";
			m_Manuf[0, 254] = "Level One Communication";

			// Row 1 entries, selected when byte 65 holds the code and byte 64 is zero or the
			// continuation code 0x7F.
			m_Manuf[1, 1] = "Cirrus Logic";
			m_Manuf[1, 2] = "National Instruments";
			m_Manuf[1, 4] = "Alcatel Mietec";
			m_Manuf[1, 7] = "JTAG Technologies";
			m_Manuf[1, 8] = "Loral";
			m_Manuf[1, 11] = "Bestlink Systems";
			m_Manuf[1, 13] = "GENNUM";
			m_Manuf[1, 14] = "VideoLogic";
			m_Manuf[1, 16] = "Chip Express";
			m_Manuf[1, 19] = "TCSI";
			m_Manuf[1, 21] = "Hughes Aircraft";
			m_Manuf[1, 22] = "Lanstar Semiconductor";
			m_Manuf[1, 25] = "Music Semi";
			m_Manuf[1, 26] = "Ericsson Components";
			m_Manuf[1, 28] = "Eon Silicon Devices";
			m_Manuf[1, 31] = "Integ. Memories Tech.";
			m_Manuf[1, 32] = "Corollary Inc.";
			m_Manuf[1, 35] = "EIV (Switzerland)";
			m_Manuf[1, 37] = "Zarlink (formerly Mitel)";
			m_Manuf[1, 38] = "Clearpoint";
			m_Manuf[1, 41] = "Vanguard";
			m_Manuf[1, 42] = "Hagiwara Sys-Com";
			m_Manuf[1, 44] = "Celestica";
			m_Manuf[1, 47] = "Rohm Company Ltd.";
			m_Manuf[1, 49] = "Libit Signal Processing";
			m_Manuf[1, 50] = "Enhanced Memories Inc.";
			m_Manuf[1, 52] = "Adaptec Inc.";
			m_Manuf[1, 55] = "AMIC Technology";
			m_Manuf[1, 56] = "Adobe Systems";
			m_Manuf[1, 59] = "Newport Digital";
			m_Manuf[1, 61] = "T Square";
			m_Manuf[1, 62] = "Seiko Epson";
			m_Manuf[1, 64] = "Viking Components";
			m_Manuf[1, 67] = "Suwa Electronics";
			m_Manuf[1, 69] = "Micron CMS";
			m_Manuf[1, 70] = "American Computer & Digital Components Inc";
			m_Manuf[1, 73] = "CPU Design";
			m_Manuf[1, 74] = "Price Point";
			m_Manuf[1, 76] = "Tellabs";
			m_Manuf[1, 79] = "Transcend Information";
			m_Manuf[1, 81] = "CKD Corporation Ltd.";
			m_Manuf[1, 82] = "Capital Instruments, Inc.";
			m_Manuf[1, 84] = "Linvex Technology";
			m_Manuf[1, 87] = "Dynamem, Inc.";
			m_Manuf[1, 88] = "NERA ASA";
			m_Manuf[1, 91] = "Acorn Computers";
			m_Manuf[1, 93] = "Oak Technology, Inc.";
			m_Manuf[1, 94] = "Itec Memory";
			m_Manuf[1, 97] = "Wintec Industries";
			m_Manuf[1, 98] = "Super PC Memory";
			m_Manuf[1, 100] = "Galvantech";
			m_Manuf[1, 103] = "GateField";
			m_Manuf[1, 104] = "Integrated Memory System";
			m_Manuf[1, 107] = "Goldenram";
			m_Manuf[1, 109] = "Cimaron Communications";
			m_Manuf[1, 110] = "Nippon Steel Semi. Corp.";
			m_Manuf[1, 112] = "AMCC";
			m_Manuf[1, 115] = "Digital Microwave";
			m_Manuf[1, 117] = "MIMOS Semiconductor";
			m_Manuf[1, 118] = "Advanced Fibre";
			m_Manuf[1, 121] = "Acbel Polytech Inc.";
			m_Manuf[1, 122] = "Apacer Technology";
			m_Manuf[1, 124] = "FOXCONN";
			m_Manuf[1, 131] = "ILC Data Device";
			m_Manuf[1, 133] = "Micro Linear";
			m_Manuf[1, 134] = "Univ. Of NC";
			m_Manuf[1, 137] = "Nchip";
			m_Manuf[1, 138] = "Galileo Tech";
			m_Manuf[1, 140] = "Graychip";
			m_Manuf[1, 143] = "Robert Bosch";
			m_Manuf[1, 145] = "DATARAM";
			m_Manuf[1, 146] = "United Microelec Corp.";
			m_Manuf[1, 148] = "Smart Modular";
			m_Manuf[1, 151] = "Qlogic";
			m_Manuf[1, 152] = "Kingston";
			m_Manuf[1, 155] = "SpaSE";
			m_Manuf[1, 157] = "Programmable Micro Corp";
			m_Manuf[1, 158] = "DoD";
			m_Manuf[1, 161] = "Dallas Semiconductor";
			m_Manuf[1, 162] = "Omnivision";
			m_Manuf[1, 164] = "Novatel Wireless";
			m_Manuf[1, 167] = "Cabletron";
			m_Manuf[1, 168] = "Silicon Technology";
			m_Manuf[1, 171] = "Vantis";
			m_Manuf[1, 173] = "Century";
			m_Manuf[1, 174] = "Hal Computers";
			m_Manuf[1, 176] = "Juniper Networks";
			m_Manuf[1, 179] = "Tundra Semiconductor";
			m_Manuf[1, 181] = "LightSpeed Semi.";
			m_Manuf[1, 182] = "ZSP Corp.";
			m_Manuf[1, 185] = "Dynachip";
			m_Manuf[1, 186] = "PNY Electronics";
			m_Manuf[1, 188] = "MMC Networks";
			m_Manuf[1, 191] = "Broadcom";
			m_Manuf[1, 193] = "V3 Semiconductor";
			m_Manuf[1, 194] = "Flextronics (formerly Orbit)";
			m_Manuf[1, 196] = "Transmeta";
			m_Manuf[1, 199] = "Enhance 3000 Inc";
			m_Manuf[1, 200] = "Tower Semiconductor";
			m_Manuf[1, 203] = "Maxim Integrated Product";
			m_Manuf[1, 205] = "Centaur Technology";
			m_Manuf[1, 206] = "Unigen Corporation";
			m_Manuf[1, 208] = "Memory Card Technology";
			m_Manuf[1, 211] = "Aica Kogyo, Ltd.";
			m_Manuf[1, 213] = "MSC Vertriebs GmbH";
			m_Manuf[1, 214] = "AKM Company, Ltd.";
			m_Manuf[1, 217] = "GSI Technology";
			m_Manuf[1, 218] = "Dane-Elec (C Memory)";
			m_Manuf[1, 220] = "Lara Technology";
			m_Manuf[1, 223] = "Tanisys Technology";
			m_Manuf[1, 224] = "Truevision";
			m_Manuf[1, 227] = "MGV Memory";
			m_Manuf[1, 229] = "Gadzoox Networks";
			m_Manuf[1, 230] = "Multi Dimensional Cons.";
			m_Manuf[1, 233] = "Triscend";
			m_Manuf[1, 234] = "XaQti";
			m_Manuf[1, 236] = "Clear Logic";
			m_Manuf[1, 239] = "Advantage Memory";
			m_Manuf[1, 241] = "LeCroy";
			m_Manuf[1, 242] = "Yamaha Corporation";
			m_Manuf[1, 244] = "NetLogic Microsystems";
			m_Manuf[1, 247] = "BF Goodrich Data.";
			m_Manuf[1, 248] = "Epigram";
			m_Manuf[1, 251] = "Admor Memory";
			m_Manuf[1, 253] = "Quadratics Superconductor";
			m_Manuf[1, 254] = "3COM";

			// Row 2 entries, selected through byte 66.
			m_Manuf[2, 1] = "Camintonn Corporation";
			m_Manuf[2, 2] = "ISOA Incorporated";
			m_Manuf[2, 4] = "ADMtek Incorporated";
			m_Manuf[2, 7] = "MOSAID Technologies";
			m_Manuf[2, 8] = "Ardent Technologies";
			m_Manuf[2, 11] = "Allayer Technologies";
			m_Manuf[2, 13] = "Oasis Semiconductor";
			m_Manuf[2, 14] = "Novanet Semiconductor";
			m_Manuf[2, 16] = "Power General";
			m_Manuf[2, 19] = "Telocity";
			m_Manuf[2, 21] = "Symagery Microsystems";
			m_Manuf[2, 22] = "C-Port Corporation";
			m_Manuf[2, 25] = "Malleable Technologies";
			m_Manuf[2, 26] = "Kendin Communications";
			m_Manuf[2, 28] = "Sanmina Corporation";
			m_Manuf[2, 31] = "Actrans System Inc.";
			m_Manuf[2, 32] = "ALPHA Technologies";
			m_Manuf[2, 35] = "Align Manufacturing";
			m_Manuf[2, 37] = "Chameleon Systems";
			m_Manuf[2, 38] = "Aplus Flash Technology";
			m_Manuf[2, 41] = "ADTEC Corporation";
			m_Manuf[2, 42] = "Kentron Technologies";
			m_Manuf[2, 44] = "ASIC Designs Inc";
			m_Manuf[2, 47] = "Siemens AG";
			m_Manuf[2, 49] = "Itautec Philco SA";
			m_Manuf[2, 50] = "Radiata Inc.";
			m_Manuf[2, 52] = "Legend";
			m_Manuf[2, 55] = "Enikia Incorporated";
			m_Manuf[2, 56] = "SwitchOn Networks";
			m_Manuf[2, 59] = "ESS Technology";
			m_Manuf[2, 61] = "Excess Bandwidth";
			m_Manuf[2, 62] = "West Bay Semiconductor";
			m_Manuf[2, 64] = "Newport Communications";
			m_Manuf[2, 67] = "Intellitech Corporation";
			m_Manuf[2, 69] = "Ishoni Networks";
			m_Manuf[2, 70] = "Silicon Spice";
			m_Manuf[2, 73] = "Centillium Communications";
			m_Manuf[2, 74] = "W.L. Gore";
			m_Manuf[2, 76] = "GlobeSpan";
			m_Manuf[2, 79] = "Saifun Semiconductors";
			m_Manuf[2, 80] = "MetaLink Technologies";
			m_Manuf[2, 82] = "Feiya Technology";
			m_Manuf[2, 84] = "Shikatronics";
			m_Manuf[2, 87] = "Com-Tier";
			m_Manuf[2, 88] = "Malaysia Micro Solutions";
			m_Manuf[2, 91] = "Anadyne Microelectronics";
			m_Manuf[2, 93] = "Mellanox Technologies";
			m_Manuf[2, 94] = "Tenx Technologies";
			m_Manuf[2, 97] = "Skyup Technology";
			m_Manuf[2, 98] = "HiNT Corporation";
			m_Manuf[2, 100] = "MCI Computer GMBH";
			m_Manuf[2, 103] = "AVED Memory";
			m_Manuf[2, 104] = "Legerity";
			m_Manuf[2, 107] = "nCUBE";
			m_Manuf[2, 109] = "FDK Corporation";
			m_Manuf[2, 110] = "High Bandwidth Access";
			m_Manuf[2, 112] = "BRECIS";
			m_Manuf[2, 115] = "Chicory Systems";
			m_Manuf[2, 117] = "Fast-Chip";
			m_Manuf[2, 118] = "Zucotto Wireless";
			m_Manuf[2, 121] = "eSilicon";
			m_Manuf[2, 122] = "Morphics Technology";
			m_Manuf[2, 124] = "Silicon Wave";
			m_Manuf[2, 131] = "Agate Semiconductor";
			m_Manuf[2, 133] = "HYPERTEC";
			m_Manuf[2, 134] = "Adhoc Technologies";
			m_Manuf[2, 137] = "Switchcore";
			m_Manuf[2, 138] = "Cisco Systems, Inc.";
			m_Manuf[2, 140] = "WorkX AG";
			m_Manuf[2, 143] = "E-M Solutions";
			m_Manuf[2, 145] = "Advanced Hardware Arch.";
			m_Manuf[2, 146] = "Inova Semiconductors GmbH";
			m_Manuf[2, 148] = "Delkin Devices";
			m_Manuf[2, 151] = "SiberCore Technologies";
			m_Manuf[2, 152] = "Southland Microsystems";
			m_Manuf[2, 155] = "Great Technology Microcomputer";
			m_Manuf[2, 157] = "HADCO Corporation";
			m_Manuf[2, 158] = "Corsair";
			m_Manuf[2, 161] = "Cygnal Integrated Products Incorporated";
			m_Manuf[2, 162] = "Artesyn Technologies";
			m_Manuf[2, 164] = "Peregrine Semiconductor";
			m_Manuf[2, 167] = "MIPS Technologies";
			m_Manuf[2, 168] = "Chrysalis ITS";
			m_Manuf[2, 171] = "Win Technologies";
			m_Manuf[2, 173] = "Extreme Packet Devices";
			m_Manuf[2, 174] = "RF Micro Devices";
			m_Manuf[2, 176] = "Sarnoff Corporation";
			m_Manuf[2, 179] = "Benchmark Elect. (AVEX)";
			m_Manuf[2, 181] = "SpecTek Incorporated";
			m_Manuf[2, 182] = "Hi/fn";
			m_Manuf[2, 185] = "AANetcom Incorporated";
			m_Manuf[2, 186] = "Micro Memory Bank";
			m_Manuf[2, 188] = "Virata Corporation";
			m_Manuf[2, 191] = "DSP Group";
			m_Manuf[2, 193] = "Chip2Chip Incorporated";
			m_Manuf[2, 194] = "Phobos Corporation";
			m_Manuf[2, 196] = "Nordic VLSI ASA";
			m_Manuf[2, 199] = "Alchemy Semiconductor";
			m_Manuf[2, 200] = "Agilent Technologies";
			m_Manuf[2, 203] = "HanBit Electronics";
			m_Manuf[2, 205] = "Element 14";
			m_Manuf[2, 206] = "Pycon";
			m_Manuf[2, 208] = "Sibyte, Incorporated";
			m_Manuf[2, 211] = "I&C Technology";
			m_Manuf[2, 213] = "Elektrobit";
			m_Manuf[2, 214] = "Megic";
			m_Manuf[2, 217] = "Hyperchip";
			m_Manuf[2, 218] = "Gemstone Communications";
			m_Manuf[2, 220] = "3ParData";
			m_Manuf[2, 223] = "Helix AG";
			m_Manuf[2, 224] = "Domosys";
			m_Manuf[2, 227] = "Chiaro";
			m_Manuf[2, 229] = "Exbit Technology A/S";
			m_Manuf[2, 230] = "Integrated Technology Express";
			m_Manuf[2, 233] = "Jasmine Networks";
			m_Manuf[2, 234] = "Caspian Networks";
			m_Manuf[2, 236] = "Silicon Access Networks";
			m_Manuf[2, 239] = "MultiLink Technology";
			m_Manuf[2, 241] = "World Wide Packets";
			m_Manuf[2, 242] = "APW";
			m_Manuf[2, 244] = "Xstream Logic";
			m_Manuf[2, 247] = "Realchip";
			m_Manuf[2, 248] = "Galaxy Power";
			m_Manuf[2, 251] = "Accelerant Networks";
			m_Manuf[2, 253] = "SandCraft";
			m_Manuf[2, 254] = "Elpida";

			// Row 3 entries, selected through byte 67. Ranges with no names are left null and
			// never appear in the list.
			m_Manuf[3, 1] = "Solectron";
			m_Manuf[3, 2] = "Optosys Technologies";
			m_Manuf[3, 4] = "TriMedia Technologies";
			m_Manuf[3, 7] = "Optillion";
			m_Manuf[3, 8] = "Terago Communications";
			m_Manuf[3, 11] = "Nanya Technology";
			m_Manuf[3, 13] = "Mysticom";
			m_Manuf[3, 14] = "LightSand Communications";
			m_Manuf[3, 16] = "Agere Systems";
			m_Manuf[3, 19] = "Golden Empire";
			m_Manuf[3, 21] = "Tioga Technologies";
			m_Manuf[3, 22] = "Netlist";
			m_Manuf[3, 25] = "Centon Electronics";
			m_Manuf[3, 26] = "Tyco Electronics";
			m_Manuf[3, 28] = "Zettacom";
			m_Manuf[3, 31] = "Aspex Technology";
			m_Manuf[3, 32] = "F5 Networks";
			m_Manuf[3, 35] = "Acorn Networks";
			m_Manuf[3, 37] = "Kingmax Semiconductor";
			m_Manuf[3, 38] = "BOPS";
			m_Manuf[3, 41] = "eMemory Technology";
			m_Manuf[3, 42] = "Procket Networks";
			m_Manuf[3, 44] = "Trebia Networks";
			m_Manuf[3, 47] = "Ample Communications";
			m_Manuf[3, 49] = "Astute Networks";
			// Assigned out of column order, but a cell's list position comes only from its row and
			// column, so this name appears between columns 32 and 35 in the combo box.
			m_Manuf[3, 34] = "Azanda Network Devices";
			m_Manuf[3, 52] = "Tekmos";
			m_Manuf[3, 55] = "Firecron Ltd";
			m_Manuf[3, 56] = "Resonext Communications";
			m_Manuf[3, 59] = "Concept Computer";
			m_Manuf[3, 61] = "3Dlabs";
			m_Manuf[3, 62] = "c?t Magazine";
			m_Manuf[3, 64] = "Silicon Packets";
			m_Manuf[3, 67] = "Semicon Devices Singapore";
			m_Manuf[3, 69] = "Improv Systems";
			m_Manuf[3, 70] = "INDUSYS GmbH";
			// Row 3 has no names between columns 70 and 131, so in the list Melco comes right
			// after INDUSYS GmbH.
			m_Manuf[3, 131] = "Melco";
			m_Manuf[3, 133] = "Cyan Technologies";
			m_Manuf[3, 134] = "Global Locate";
			m_Manuf[3, 137] = "Ikanos Communications";
			m_Manuf[3, 138] = "Princeton Technology";
			m_Manuf[3, 140] = "Elite Flash Storage";
			m_Manuf[3, 143] = "ATI Technologies";
			m_Manuf[3, 145] = "NeoMagic";
			m_Manuf[3, 146] = "AuroraNetics";
			m_Manuf[3, 148] = "Muskin";
			m_Manuf[3, 151] = "TeraLogic";
			m_Manuf[3, 152] = "Cicada Semiconductor";
			m_Manuf[3, 155] = "Magis Works";
			m_Manuf[3, 157] = "Cogency Semiconductor";
			m_Manuf[3, 158] = "Chipcon AS";
			m_Manuf[3, 161] = "Programmable Silicon Solutions";
			m_Manuf[3, 162] = "ChipWrights";
		    m_Manuf[3, 164] = "Quicklogic";
			m_Manuf[3, 167] = "Flasys";
			m_Manuf[3, 168] = "BitBlitz Communications";
			m_Manuf[3, 171] = "Purple Ray";
			m_Manuf[3, 173] = "Delta Electronics";
			m_Manuf[3, 174] = "Onex Communications";
			m_Manuf[3, 176] = "Memory Experts Intl";
			m_Manuf[3, 179] = "Dibcom";
			m_Manuf[3, 181] = "API NetWorks";
			m_Manuf[3, 182] = "Bay Microsystems";
			m_Manuf[3, 185] = "Tachys Technologies";
			m_Manuf[3, 186] = "Equator Technology";
			m_Manuf[3, 188] = "SILCOM";
			m_Manuf[3, 191] = "Sanera Systems";
			m_Manuf[3, 193] = "Viasystems Group";
			m_Manuf[3, 194] = "Simtek";
			m_Manuf[3, 196] = "Satron Handelsges";
			m_Manuf[3, 199] = "Corrent";
			m_Manuf[3, 200] = "Infrant Technologies";
		}
	

		/// <summary>
		/// Set current index in the field.
		/// </summary>
		/// <param name="nIndex"></param>
		/// <returns>true on success, false otherwise</returns>
		public override bool SetCurrentIndex(int nIndex)
		{
			// n counts the filled cells passed so far, which makes it the list position of the
			// current cell, the same position CreateAvailValList gives that cell.
			int OuterIndex, InnerIndex, n;
			bool bFound=false;

			// Bytes 64 to 67 are cleared first, so only the row of the chosen entry and the
			// continuation codes before it end up non-zero. If nIndex is past the last entry, all
			// four bytes stay zero and false is returned.
			n=0;
			for (OuterIndex = 0; OuterIndex <= 3; OuterIndex++)
			{
				m_nRegValues[cManuByte+OuterIndex] = 0;
			}

			// Both loops stop as soon as bFound is set, so only the first qualifying cell is
			// written. Example: SetCurrentIndex(0) stops at [0, 1] and writes byte 64 = 1;
			// SetCurrentIndex(126) passes the 126 row 0 entries, stops at [1, 1] and writes byte
			// 64 = 0x7F, byte 65 = 1.
			for (OuterIndex = 0; OuterIndex <= 3 && !bFound; OuterIndex++)
			{
				for (InnerIndex = 0; InnerIndex <= 255 && !bFound; InnerIndex++)
				{
					if (m_Manuf[OuterIndex, InnerIndex] != null)
					{
						// Uses ">=" rather than "==", so a negative nIndex selects the first
						// entry.
						if (n>=nIndex)
						{
							// Writes the column code into the byte of its row, after the
							// continuation code 0x7F in each byte before it; the bytes after
							// it keep the zero set above.
							for (int nBank = 0; nBank < OuterIndex; nBank++)
							{
								m_nRegValues[cManuByte+nBank] = 0x7F;
							}
							m_nRegValues[cManuByte+OuterIndex] = InnerIndex;
							bFound = true;;
						}
						// Counting happens only for filled cells, so the null gaps in each row
						// never take up a list position.
						n++;
					}
				}
			}
			// The table has 450 filled cells, so positions up to 449 give true; only a larger
			// position returns false.
			return bFound;
		}

		/// <summary>
		/// Packs bytes 64 to 67 little-endian into one int. For example, byte 65 = 0x98 with the
		/// rest zero gives 0x9800 = 38912.
		/// </summary>
		public override int GetCurrentIndex()
		{
			int nIndex;
			// Only bytes 64 to 67 are packed; bytes 68 to 71 never affect the value. After
			// SetCurrentIndex(126) this gives 0x7F + (0x01 << 8) = 0x17F = 383. A byte 67 of 0x80
			// or more lands in the sign bit, so the result is negative.
			nIndex = (int)m_nRegValues[cManuByte+0] +
					 ((int)m_nRegValues[cManuByte+1]<<8) +
						 ((int)m_nRegValues[cManuByte+2]<<16) +
						 ((int)m_nRegValues[cManuByte+3]<<24);
			return nIndex;
		}

		/// <summary>
		/// The first byte among 64 to 67 that is neither zero nor the continuation code 0x7F
		/// decides the row. All zero gives "", and a code with no table entry gives null.
		/// </summary>
		public override string GetCurrentValue()
		{
			string FirstString;
			int index;
			bool bFound;

			FirstString = "";
			bFound = false;
			// Zero bytes count as empty and 0x7F bytes as continuation marks; both are skipped.
			// Byte 64 = 0x7F with byte 65 = 0x01 therefore resolves to m_Manuf[1, 1], "Cirrus
			// Logic". The loop reads only bytes 64 to 67.
			for (index = 0; index <= 3 && !bFound; index++)
			{
				if (m_nRegValues[cManuByte+index] != 0 && m_nRegValues[cManuByte+index] != 0x7F)
				{
					// The row comes from the byte's position, not from how many 0x7F bytes came
					// before it, so byte 64 = 0 with byte 65 = 1 gives the same name as 0x7F
					// followed by 1. The byte value is used directly as the column index, so it
					// must lie in 0 to 255.
					FirstString = m_Manuf[index, m_nRegValues[cManuByte+index]];
					bFound = true;
				}
			}
			return FirstString;
		}

		/// <summary>
		/// The offsets are printed in hex, so the prefix reads "Byte 40-47: " for offsets 64 to 71.
		/// </summary>
		public override string GetDispByteString()
		{
			string FirstString;

			FirstString = string.Format("Byte {0:X}-{1:X}: ", cManuByte, cManuByte+cManuByteMaxAll);
			// {0:X} adds no zero padding, so bytes 0x7F, 0x01 and six zeros print as "0x7F 0x1 0x0
			// 0x0 0x0 0x0 0x0 0x0!". All eight bytes are shown, although only the first four
			// affect the name.
			FirstString = FirstString + string.Format("0x{0:X} 0x{1:X} 0x{2:X} 0x{3:X} 0x{4:X} 0x{5:X} 0x{6:X} 0x{7:X}!",
				 (int) m_nRegValues[cManuByte], (int) m_nRegValues[cManuByte+1], (int) m_nRegValues[cManuByte+2], (int) m_nRegValues[cManuByte+3], 
				 (int) m_nRegValues[cManuByte+4], (int) m_nRegValues[cManuByte+5], (int) m_nRegValues[cManuByte+6], (int) m_nRegValues[cManuByte+7]);
			return FirstString;
		}

		public override void GetDefinedBits(out int nByte, out int nPos, out int nBits)
		{
			// Reports one whole byte, offset 64, from bit 0, eight bits wide. The mask from
			// GetDefinedBitsMask instead spans the eight bytes 64 to 71.
			nByte = cManuByte;
			nPos = 0;
			nBits = 8;
		}

		/// <summary>
		/// Expects an array of at least 256 elements. It marks all eight bytes, 64 to 71, as owned
		/// by this field and clears every other position.
		/// </summary>
		public override void GetDefinedBitsMask(int[] nRegValues)
		{
			// Every position from 0 to 255 is written, so anything already in the array is
			// overwritten rather than combined with this field's mask.
			for ( int index = 0; index <= 255; index++)
			{
				if (index >= cManuByte && index <= cManuByte+cManuByteMaxAll)
					nRegValues[index] = 0xff;
				else
					nRegValues[index] = 0x0;
			}
		}

		public override bool IsValueValid()
		{
			// Returns true for any register contents, including a code with no table entry, for
			// which GetCurrentValue returns null.
			bool bRet = true;

			return bRet;
		}

		/// <summary>
		/// Range checks compare against GetCurrentIndex, the packed byte value, read unsigned so a
		/// code of 0x80 or more in byte 67 is not taken as below the minimum. The correction goes
		/// through SetCurrentIndex, which takes a position in the list: position 0 is the entry of
		/// the smallest packed value (byte 64 = 1).
		/// </summary>
		public override void SetDefaultValue()
		{
			double dMin, dMax;
			
			// Runs before the range checks, so they test the register contents it leaves behind.
			GetDefaultValue();
			GetValueRange(out dMin, out dMax);
			// Compared as a signed int here, so a negative packed value (byte 67 of 0x80 or more)
			// never counts as above dMax. The correction passes (int)dMax as a list position, not
			// a packed value; a position past 449 leaves bytes 64 to 67 all zero.
			if (GetCurrentIndex() > dMax)
				SetCurrentIndex((int) dMax);
			// An all-zero field packs to 0. If dMin is above 0, the field is replaced by list
			// position 0, which writes byte 64 = 1 ("AMD").
			if ((uint) GetCurrentIndex() < dMin)
				SetCurrentIndex(0);
		}
	
  		/// <summary>
  		/// Must walk the cells in the same row-major order as SetCurrentIndex, so that a list
  		/// position maps back to the same cell.
  		/// </summary>
  		protected override void CreateAvailValList()
		{
			int OuterIndex, InnerIndex;

			// Clearing first means each call rebuilds the list instead of appending a second copy
			// of every name.
			m_AvailValList.Clear();
			for (OuterIndex = 0; OuterIndex <= 3; OuterIndex++)
			{
				for (InnerIndex = 0; InnerIndex <= 255; InnerIndex++)
				{
					// Null cells are skipped, so position i in the list is the i-th filled cell in
					// row-major order, the same cell SetCurrentIndex(i) writes. The order in which
					// Init assigns names has no effect.
					if (m_Manuf[OuterIndex, InnerIndex] != null)
					{
						m_AvailValList.Add(m_Manuf[OuterIndex, InnerIndex]);
					}
				}
			}
		}

		protected override int GetMaxInt()
		{
			// The largest value a non-negative packed GetCurrentIndex result can reach.
			return Int32.MaxValue;
		}

		protected override int GetMinInt()
		{
			// 1 is the packed value of the first entry (byte 64 = 1 and the other bytes zero). An
			// all-zero field packs to 0, which is below this.
			return 1;
		}

	}
}
