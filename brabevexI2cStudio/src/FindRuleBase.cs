using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using System.Runtime.Serialization.Formatters.Soap;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Base for all find rules. Rules that do not override Configuration return null and ignore
    /// assignments.
    /// </summary>
    public abstract class FindRuleBase
    {
        protected FindRuleBase()
        {
        }

        public virtual ConfigurationStorage Configuration
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// None of the rule configurations shown store RuleType; the Clone methods copy it.
        /// </summary>
        public FindRuleBase.FindRuleType RuleType { get; set; }

        public abstract FindRuleHeader RuleHeader { get; set; }

        /**
         * Search pattern for acknowledge state of a start byte or a data byte.
         */
        public enum ByteStatus
        {
            ACK_NACK,
            ACK,
            NACK,
            NO_CONFIRMATION
        };
        /**
         * Data status of ACKNACK and ADDRESS rule.
         */
        public enum DataStatus
        {
            NACK,
            ACK
        }
        /**
         * State of a search events.
         */
        public enum Events
        {
            I2C_PROTOCOL_ERROR,
            SMBUS_POWER_DOWN,
            SMBUS_POWER_UP,
            TRACER_RESTARTED
        };
        /**
         * Triggersearch types.
         */
        public enum FindRuleType
        {
            ADDRESS,
            DATA,
            DATA_ANY_POS,
            EVENT,
            DORLENEX_REGISTER,
            DORLENEX_VALUE,
            LENGTH,
            MESSAGE,
            SUBMESSAGE,
            TESTPIN,
            TIME,
            DATA_STATUS,
            DEFAULT
        }
        /**
         * Frequency units.
         */
        public enum FreqUnit
        {
            HZ,
            KHZ,
            MHZ
        }
        /**
         * Find node states to OR or AND when more then one rule node.
         */
        public enum LogicOperatorType
        {
            AND,
            OR,
            XOR
        }
        /**
         * Search pattern for direction of a submessage.
         */
        public enum SubMsgDirectionType
        {
            TX,
            RX,
            TX_RX
        }
        /**
         * Search patern for start and stop condition of a
         * submessage.
         */
        public enum SubmessageStartStop
        {
            START,
            NO_START,
            STOP,
            NO_STOP
        }
        /**
         * Search pattern for testpin states.
         */
        public enum TestpinStates
        {
            FALLING_EDGE,
            HIGH,
            LOW,
            RISING_EDGE
        }
    }
}
