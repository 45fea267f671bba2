/*
 * Holds one bus state, the levels of SDA and SCL, lasting Length TCKs. BitCondition keeps arrays
 * of these and sums their Length values for timing. Copy and Compare cover all three fields.
 */
using System;

namespace brabevex.I2cStudio
{
    public class BusSignal
    {
        public bool Scl { get; set; }						// Current state of SCL (High=true, Low=false)

        public bool Sda { get; set; }						// Current state of SDA (High=true, Low=false)

        public UInt64 Length { get; set; }						// Current length of the signal in TCKs

        //--------------------------------------------------------------
        public BusSignal()
        {
            Sda = false;
            Scl = false;
            // A default signal lasts one TCK with both lines low.
            Length = 1;
        }

        //--------------------------------------------------------------
        public BusSignal(bool sda, bool scl, UInt64 length)
        {
            Sda = sda;
            Scl = scl;
            Length = length;
        }

        //--------------------------------------------------------------
        public BusSignal(BusSignal src)
        {
            // A null source copies nothing, so this constructor then leaves SDA and SCL low and
            // Length at 0, unlike the parameterless constructor's 1.
            CopyObj(src);
        }

        //--------------------------------------------------------------
        public void Copy(BusSignal src)
        {
            CopyObj(src);
        }

        //--------------------------------------------------------------
        public bool Compare(BusSignal src)
        {
            return CompareCopyTwoObjects(src);
        }

        //--------------------------------------------------------------
        private void CopyObj(BusSignal src)
        {
            if (src != null)
            {
                this.Sda = src.Sda;
                this.Scl = src.Scl;
                this.Length = src.Length;
            }
        }

        //--------------------------------------------------------------
        private bool CompareCopyTwoObjects(BusSignal src)
        {
            // src must be non-null. The signals are equal only when SDA, SCL and Length all match.
            if (this.Sda != src.Sda)
                return false;

            if (this.Scl != src.Scl)
                return false;

            if (this.Length != src.Length)
                return false;

            return true;
        }
    }
}
