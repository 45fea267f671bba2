/*
 * Models one step of an I2C bus sequence: a condition type, the run of SDA/SCL signal states that
 * produce it, and a byte value with a flag saying whether that value is valid. Every constructor
 * and Copy go through CopyObj, which copies the signal array element by element, so an instance
 * shares no BusSignal objects with its source. GetSignalsTime and CopySignals let a caller measure
 * conditions and lay their signals end to end in one shared array. The two text methods translate
 * between condition types and command-list strings, with the transmit flag choosing which set of
 * strings applies.
 */
namespace brabevex.I2cStudio
{
    public class BitCondition
    {
        public enum EBitConditionType
        {
            LOW,				// SDA and SCL are set low
            HIGH,				// SDA and SCL are set high
            NACK,				// ACK/NACK bit of byte transferred must be NACK
            NACK_IGNORE,		// ACK/NACK bit of byte transferred is ignored
            S,					// Set condition for start bit
            P,					// Set condition for stop bit
            RECEIVE_BYTE,		// Receive byte into variable (byte can be defined into command list)
            ACK_SEND,			// I2C device transmits Acknowledge (ACK)
            NACK_SEND,			// I2C device transmits NO Acknowledge (NACK)
        }

        public EBitConditionType CurrentBitCondition { get; set; }						// BitConditionType

        public BusSignal[] Signals { get; set; }											// Array of bus signals for this condition

        public int CurrentByteValue { get; set; }												// Byte value to be used during RECEIVE_BYTE condition

        /// <summary>
        /// Set to false by the condition-type constructor; CopyObj carries it over and Compare
        /// checks it alongside CurrentByteValue.
        /// </summary>
        public bool ValidByteValue { get; set; }

        //--------------------------------------------------------------
        public BitCondition()
        {

            // With a null source, CopyObj gives the new instance one default BusSignal (both lines
            // low, length 1), so Signals is not null after this constructor.
            CopyObj(null);
        }

        //--------------------------------------------------------------
        public BitCondition(EBitConditionType bit_condition, BusSignal[] signals)
        {
            // Builds a temporary instance and copies it into this one, so the caller's signals
            // array is deep-copied rather than kept, and a null array ends up as one default
            // signal. CurrentByteValue still holds its default of 0 at this point, so the new
            // condition starts with byte value 0.
            BitCondition obj = new BitCondition();
            obj.CurrentBitCondition = bit_condition;
            obj.CurrentByteValue = CurrentByteValue;
            obj.ValidByteValue = false;
            obj.Signals = signals;
            CopyObj(obj);
        }

        //--------------------------------------------------------------
        public BitCondition(BitCondition src)
        {
            CopyObj(src);
        }

        //--------------------------------------------------------------
        public void Copy(BitCondition src)
        {
            CopyObj(src);
        }

        //--------------------------------------------------------------
        public bool Compare(BitCondition src)
        {
            return CompareCopyTwoObjects(src);
        }

        //--------------------------------------------------------------
        public ulong GetSignalsTime()
        {
            // Total duration of the condition in TCKs, for example signals of length 2, 1 and 3
            // give 6.
            ulong length = 0;

            for (int i = 0; i < Signals.Length; i++)
                length += Signals[i].Length;

            return length;
        }

        //--------------------------------------------------------------
        public void CopySignals(BusSignal[] signals, ref int pos)
        {
            // Writes copies of this condition's signals into the caller's array starting at pos,
            // and advances pos past each one. Copying stops when the array is full, so any
            // remaining signals are dropped. For example, three signals written into a length-4
            // array at pos 2 fill indexes 2 and 3 and leave pos at 4.
            int n = Signals.Length - 1;

            if (n >= 0)
            {
                int num = signals.Length - 1;

                for (int j = 0; j <= n && pos <= num; j++)
                    signals[pos++] = new BusSignal(Signals[j]);
            }
        }

        //--------------------------------------------------------------
        public string GetConditionListTextFromCondition(bool transmit)
        {
            // Only conditions in the set chosen by transmit get text; any other condition returns
            // an empty string, for example RECEIVE_BYTE when transmit is true.
            string text = "";

            if (transmit == true)
            {
                switch (CurrentBitCondition)
                {
                    case EBitConditionType.S:
                        text = "S";
                        break;

                    case EBitConditionType.P:
                        text = "P";
                        break;

                    case EBitConditionType.HIGH:
                        text = "1";
                        break;

                    case EBitConditionType.LOW:
                        text = "0";
                        break;

                    case EBitConditionType.NACK:
                        text = "NACK";
                        break;

                    case EBitConditionType.NACK_IGNORE:
                        text = "NACK (ignore)";
                        break;
                }
            }
            else
            {
                switch (CurrentBitCondition)
                {
                    case EBitConditionType.NACK_SEND:
                        text = "NACK";
                        break;

                    case EBitConditionType.ACK_SEND:
                        text = "ACK";
                        break;

                    case EBitConditionType.RECEIVE_BYTE:
                        text = "[byte]";
                        break;
                }
            }
            return text;
        }

        //--------------------------------------------------------------
        public BitCondition.EBitConditionType GetConditionListConditionFromText(bool transmit, string text)
        {
            // Also overwrites this instance's CurrentBitCondition. Text not recognised in the
            // chosen set leaves it as S, so "1" with transmit false yields S. "NACK" maps to NACK
            // when transmitting and to NACK_SEND otherwise, which mirrors
            // GetConditionListTextFromCondition.
            CurrentBitCondition = EBitConditionType.S;

            if (transmit == true)
            {
                switch (text)
                {
                    case "S":
                        CurrentBitCondition = EBitConditionType.S;
                        break;

                    case "P":
                        CurrentBitCondition = EBitConditionType.P;
                        break;

                    case "1":
                        CurrentBitCondition = EBitConditionType.HIGH;
                        break;

                    case "0":
                        CurrentBitCondition = EBitConditionType.LOW;
                        break;

                    case "NACK":
                        CurrentBitCondition = EBitConditionType.NACK;
                        break;

                    case "NACK (ignore)":
                        CurrentBitCondition = EBitConditionType.NACK_IGNORE;
                        break;
                }
            }
            else
            {
                switch (text)
                {
                    case "NACK":
                        CurrentBitCondition = EBitConditionType.NACK_SEND;
                        break;

                    case "ACK":
                        CurrentBitCondition = EBitConditionType.ACK_SEND;
                        break;

                    case "[byte]":
                        CurrentBitCondition = EBitConditionType.RECEIVE_BYTE;
                        break;
                }
            }

            return CurrentBitCondition;
        }

        //--------------------------------------------------------------
        private void CopyObj(BitCondition src)
        {
            if (src != null)
            {
                CurrentBitCondition = src.CurrentBitCondition;
                CurrentByteValue = src.CurrentByteValue;
                ValidByteValue = src.ValidByteValue;

                // A zero-length source array assigns nothing, so Signals keeps its previous value,
                // which is null on an instance still being constructed. A null source array is
                // replaced by one default signal.
                if (src.Signals != null)
                {
                    int n = src.Signals.Length - 1;

                    if (n >= 0)
                    {
                        Signals = new BusSignal[n + 1];

                        for (int i = 0; i <= n; i++)
                        {
                            // Each element is a new BusSignal with its fields copied, so later
                            // changes to the source's signals do not reach this instance.
                            Signals[i] = new BusSignal();
                            Signals[i].Sda = src.Signals[i].Sda;
                            Signals[i].Scl = src.Signals[i].Scl;
                            Signals[i].Length = src.Signals[i].Length;
                        }
                    }
                }
                else
                {
                    this.Signals = new BusSignal[1];
                    this.Signals[0] = new BusSignal();
                }
            }
            else
            {
                this.Signals = new BusSignal[1];
                this.Signals[0] = new BusSignal();
            }
        }

        //--------------------------------------------------------------
        private bool CompareCopyTwoObjects(BitCondition src)
        {
            // Stays false unless both Signals arrays exist, so a condition with null Signals never
            // compares equal, not even to itself. Two empty arrays compare equal.
            bool retval = false;

            if (this.CurrentBitCondition != src.CurrentBitCondition)
                return false;

            if (this.CurrentByteValue != src.CurrentByteValue)
                return false;

            if (this.ValidByteValue != src.ValidByteValue)
                return false;

            if (src.Signals != null && this.Signals != null)
            {
                retval = true;

                if (this.Signals.Length != src.Signals.Length)
                    return false;

                int n = src.Signals.Length - 1;

                if (n >= 0)
                {
                    for (int i = 0; i <= n; i++)
                    {
                        // A null element in either array makes the conditions unequal.
                        if (this.Signals[i] == null || src.Signals[i] == null)
                            return false;

                        if (this.Signals[i].Sda != src.Signals[i].Sda)
                            return false;

                        if (this.Signals[i].Scl != src.Signals[i].Scl)
                            return false;

                        if (this.Signals[i].Length != src.Signals[i].Length)
                            return false;
                    }
                }
            }

            return retval;
        }
    }
}
