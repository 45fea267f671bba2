/*
 * Exposes a two-byte manufacturing date, held in a shared register array, as text of the form
 * WW/20YY. The week is stored as two BCD digits at index 94, and the last two digits of the year
 * as BCD at cDateByte (0x5D, index 93). SetCurrentValue parses and clamps text, then packs it into
 * both registers; GetCurrentValue and IsValueValid unpack the same nibbles. CreateAvailValList
 * builds each week/year string so that SetCurrentIndex can send a list position back through
 * SetCurrentValue. SetDefaultValue replaces the two bytes only when the decoded date is out of
 * range.
 */
using System;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Manufacturing date field (week/year) stored as BCD.
    /// </summary>
    
    public class SubFieldManDate : SubField
    {
        //Register address of the date
        public const int cDateByte = 0x5D;
        public const int cDateByteMax = 0x01;

        /// <summary>
        /// Keeps a reference to the caller's register array, so every later write lands in that
        /// same array; Init runs afterwards to set the field's type and limits.
        /// </summary>
        public SubFieldManDate(int[] nRegValues)
        {
            m_nRegValues = nRegValues;
            Init();
        }
        public SubFieldManDate(SubField SubField)
        {
            Init();
            CopyData(SubField);
        }

        protected override void Init()
        {
            base.Init();

            m_ValueType = enmValueType.eInteger;
            m_DispType = enmDisplayType.eField;
            m_nFieldLen = 2 ; //2 bytes

            m_sUnit = "";
            // GetMinInt and GetMaxInt return these limits unchanged, cast to int.
            m_fMin = 256;
            m_fMax = 21145;
            
        }

         
        /// <summary>
        /// Starts from the week and year already stored, so text without a slash changes only the
        /// week. Both parts are parsed before any register is written, so a parse failure (empty
        /// text, null, non-digits or an Int16 overflow) is caught and returns false with the
        /// registers unchanged. Example: "12/2011" gives week 12 and year 11, written as 0x12 at
        /// index 94 and 0x11 at 0x5D.
        /// </summary>
        public override bool SetCurrentValue(string sValue)
        {            
            //sValue 01/2011 
            int nIndex;

          
            //Actual Values
            int nWW = ((m_nRegValues[94] & 0xF0) >> 4) * 10;
            nWW += m_nRegValues[94] & 0x0F;

            int nYY = (m_nRegValues[cDateByte] & 0xF0) >> 4;
            nYY *= 10;
            nYY += m_nRegValues[cDateByte] & 0x0F;
           
            
            // ------ convert value to register ------

            string sTempValue;
            try
            {
                string[] sArrRes = sValue.Split(new Char []{'/'}, 16);
                
                if (sArrRes.Length > 0)
                {
                    sTempValue = sArrRes[0];
                    sTempValue = sTempValue.Trim();
                    nWW = System.Convert.ToInt16(sTempValue);
                }

                if (nWW < 1) nWW = 1;
                // Out-of-range weeks are clamped rather than rejected: "60/2011" stores week 53
                // and "0/2011" stores week 1.
                if (nWW > 53) nWW = 53;

                if (sArrRes.Length > 1)
                {
                    sTempValue = sArrRes[1];
                    sTempValue = sTempValue.Trim();
                    // Only the last two digits of the year are kept, so "2011" and "11" both give
                    // 11, and "1999" gives 99.
                    if (sTempValue.Length > 2 )
                    {
                        sTempValue = sTempValue.Substring(sTempValue.Length - 2 ,2);
                    }
                    nYY = System.Convert.ToInt16(sTempValue);
                }

                if (nYY < 0 ) nYY = 0;
                if (nYY >99 ) nYY = 99;

                //Convert it to BCD
                nIndex = nWW/10;
                // The tens digit goes to the high nibble and the ones digit to the low nibble:
                // week 7 becomes 0x07 and week 42 becomes 0x42.
                nIndex <<=4 ;
                m_nRegValues[94] = nIndex;
                nIndex = nWW % 10;
                m_nRegValues[94] |= nIndex;

                nIndex = nYY /10;
                nIndex <<=4;
                m_nRegValues[cDateByte] = nIndex & 0xF0 ;

                nIndex = (nYY ) % 10 ;
                m_nRegValues[cDateByte] |= nIndex & 0x0F ;             
            }
            catch(System.Exception )
            {
                return false;
            }
            return true;
        }

        public override bool SetCurrentIndex(int nIndex)
        {
            // The list holds 53 entries per year, with years in the outer loop, so position nYY*53
            // + (nWW-1) is that date; index 53 is "01/2001".
            if (nIndex < 0 || nIndex >= m_AvailValList.Count)
                return false;

            return SetCurrentValue((string)m_AvailValList[nIndex]);
        }

        /// <summary>
        /// Prints each nibble as a decimal digit after a fixed "20" century and does not check that
        /// nibbles are at most 9; 0x12 and 0x11 give "12/2011".
        /// </summary>
        public override string GetCurrentValue()
        {
            //return current date e.g. 01/2011
           
            int nIndex;
            string sRetVal = "";

            // Convert it back to WW/20YY
            nIndex = (m_nRegValues[94] & 0xF0) >> 4 ;
            sRetVal = nIndex.ToString();
            nIndex = (m_nRegValues[94] & 0x0F);
            sRetVal+=nIndex.ToString();
            sRetVal+="/20";
            

            nIndex = (m_nRegValues[cDateByte] & 0xF0) >> 4 ;
            sRetVal += nIndex.ToString();
            nIndex = (m_nRegValues[cDateByte] & 0x0F);
            sRetVal+=nIndex.ToString();

           return sRetVal;
        }

        public override string GetDispByteString()
        {
            //do not display Byte String for the date
            return "";
        }


        /// <summary>
        /// Reports only cDateByte, bits 0 to 7, as this field's defined position.
        /// </summary>
        public override void GetDefinedBits(out int nByte,out int nPos,out int nBits)
        {
            nByte = cDateByte;
            nPos = 0;
            nBits = 8;
        }

        public override void GetDefinedBitsMask(int[] nRegValues)
        {
            // The caller's array needs at least 256 entries; only indices 93 (cDateByte) and 94
            // are marked 0xFF.
            for (int i = 0; i <= 255;i++)
            {
                nRegValues[i] = ((i >= cDateByte) && (i <= 94))? 0xFF : 0x00 ;                
            }

          
        }

        /// <summary>
        /// Every check runs, and any failure makes the result false: each BCD nibble must be 0–9,
        /// the week tens digit at most 5, and the decoded week 1–53. Example: 0x54 decodes to 54
        /// and fails, while 0x1A fails on its ones digit.
        /// </summary>
        public override bool IsValueValid() 
        {
            bool bRetVal = true;
       
            int nWW, nWWTens, nWWOnes, nYYTens, nYYOnes;

         
            //Actual Values
            nWWTens = (m_nRegValues[94] & 0xF0) >> 4;
            nWWOnes = m_nRegValues[94] & 0x0F;
            nWW = nWWTens * 10 + nWWOnes;

            nYYTens = (m_nRegValues[cDateByte] & 0xF0) >> 4;
            nYYOnes = m_nRegValues[cDateByte] & 0x0F;

            if (nWWOnes > 9)
                bRetVal = false;

            if (nWWTens > 5)
                bRetVal = false;

            if ((nWW <= 0) || (nWW > 53)) 
                bRetVal = false;

            if (nYYOnes > 9)
                bRetVal = false;

            if (nYYTens > 9)
                bRetVal = false;
            

            return bRetVal ;
        }

        public override void SetDefaultValue()
        {
            int nWW, nYY, nTemp;

         
            //Actual Values
            nWW = ((m_nRegValues[94] & 0xF0) >> 4) * 10;
            nWW += m_nRegValues[94] & 0x0F;

            nYY = (m_nRegValues[cDateByte] & 0xF0) >> 4;
            nYY *= 10;
            nYY += m_nRegValues[cDateByte] & 0x0F;

            // The registers are left alone when they decode to a date in range. Otherwise
            // m_fDefaultVal, as set by GetDefaultValue, is split so that its low byte goes to the
            // year at cDateByte and its next byte to the week at 94.
            if ((nWW < 1) || (nWW > 53) || (nYY < 0) || (nYY > 99))
            {
                GetDefaultValue();
                nTemp = (int)m_fDefaultVal;
                m_nRegValues[cDateByte] = nTemp & 0x00FF;
                m_nRegValues[94] = (nTemp & 0xFF00 ) >> 8;
               
            }
        }



        protected override void CreateAvailValList()
        {
            int nIndex;
           
            //populate list of available values
            m_AvailValList.Clear();

      
            // Builds 100 years × 53 weeks = 5300 strings, year outer and week inner, zero-padded
            // like GetCurrentValue so that list entries match its output.
            for (int nYY = 0 ;nYY <= 99 ; nYY++)
            {
                for (int nWW = 1; nWW <=53; nWW++)
                {
                    string sTempVal;
                    nIndex = nWW/10;
                    sTempVal = nIndex.ToString();
                    nIndex = (nWW % 10);
                    sTempVal+=nIndex.ToString();
                    sTempVal+="/20";
                
                    //Year displayed as 20xx
                    nIndex = nYY /10;
                    sTempVal+= nIndex.ToString();
                    nIndex = (nYY % 10);
                    sTempVal+=nIndex.ToString();

                    m_AvailValList.Add(sTempVal);
                }
            }
        }

        protected override int GetMaxInt()
        {
            return (int) m_fMax;
        }

        protected override int GetMinInt()
        {
            return (int) m_fMin;
        }
    }
}
