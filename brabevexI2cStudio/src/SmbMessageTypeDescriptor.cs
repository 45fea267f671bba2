/*
 * A fixed table of SMBus message types that callers enumerate by index or look up by id.
 * GetDescriptorCount and GetDescriptor walk the static array in declaration order, and
 * GetDescriptorById scans it for a matching id. Each entry's properties are set only in the
 * private constructor, so the entries are built once with the array.
 */
using System;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Describes one SMBus message type: its name, which fields its command form shows and which
    /// data it transmits. MasterDataCommandSmb stores the TypeId; the name doubles as the id, so
    /// older files that stored the type name ("Send Byte") find their descriptor again.
    /// </summary>
    public class SmbMessageTypeDescriptor
    {
        /// <summary>
        /// The data a message type transmits and so the data input its form shows.
        /// </summary>
        public enum RxTxType
        {
            /// <summary>
            /// Used by Quick Command and the read types, which send no data value.
            /// </summary>
            RXTX_NONE,
            RXTX_BYTE,
            RXTX_WORD,
            RXTX_32,
            RXTX_64,
            RXTX_ARRAY
        }

        /// <summary>
        /// Order matters: GetDescriptor indices follow it, and entry 0 is the fallback for an
        /// unknown id. Arguments run name, PEC, direction, command, transmit. Quick Command is the
        /// only entry that shows a direction field and no PEC field.
        /// </summary>
        private static readonly SmbMessageTypeDescriptor[] m_descriptors = new SmbMessageTypeDescriptor[]
        {
            new SmbMessageTypeDescriptor("Quick Command", false, true, false, RxTxType.RXTX_NONE),
            new SmbMessageTypeDescriptor("Send Byte", true, false, false, RxTxType.RXTX_BYTE),
            new SmbMessageTypeDescriptor("Receive Byte", true, false, false, RxTxType.RXTX_NONE),
            new SmbMessageTypeDescriptor("Write Byte", true, false, true, RxTxType.RXTX_BYTE),
            new SmbMessageTypeDescriptor("Read Byte", true, false, true, RxTxType.RXTX_NONE),
            new SmbMessageTypeDescriptor("Write Word", true, false, true, RxTxType.RXTX_WORD),
            new SmbMessageTypeDescriptor("Read Word", true, false, true, RxTxType.RXTX_NONE),
            new SmbMessageTypeDescriptor("Write 32", true, false, true, RxTxType.RXTX_32),
            new SmbMessageTypeDescriptor("Read 32", true, false, true, RxTxType.RXTX_NONE),
            new SmbMessageTypeDescriptor("Write 64", true, false, true, RxTxType.RXTX_64),
            new SmbMessageTypeDescriptor("Read 64", true, false, true, RxTxType.RXTX_NONE),
            new SmbMessageTypeDescriptor("Process Call", true, false, true, RxTxType.RXTX_WORD),
            new SmbMessageTypeDescriptor("Block Write", true, false, true, RxTxType.RXTX_ARRAY),
            new SmbMessageTypeDescriptor("Block Read", true, false, true, RxTxType.RXTX_NONE),
            new SmbMessageTypeDescriptor("Block Write - Block Read Process Call", true, false, true, RxTxType.RXTX_ARRAY),
        };

        private SmbMessageTypeDescriptor(string type_name, bool pec_field, bool direction_field, bool command_field, RxTxType transmit_field)
        {
            TypeName = type_name;
            PecField = pec_field;
            DirectionField = direction_field;
            CommandField = command_field;
            TransmitField = transmit_field;
        }

        public string TypeName { get; private set; }

        /// <summary>
        /// The id is the name itself, so renaming an entry would break lookups of ids already
        /// stored under the old name.
        /// </summary>
        public string TypeId
        {
            get { return TypeName; }
        }

        public bool PecField { get; private set; }

        public bool DirectionField { get; private set; }

        public bool CommandField { get; private set; }

        public RxTxType TransmitField { get; private set; }

        public bool CompareType(string type_name)
        {
            // Ordinal, case-sensitive equality. For example, "send byte" does not match "Send
            // Byte".
            return TypeName == type_name;
        }

        public static int GetDescriptorCount()
        {
            return m_descriptors.Length;
        }

        public static SmbMessageTypeDescriptor GetDescriptor(int index)
        {
            // An index outside 0 to GetDescriptorCount() - 1 throws IndexOutOfRangeException.
            return m_descriptors[index];
        }

        /// <summary>
        /// An unknown id gives the first descriptor.
        /// </summary>
        public static SmbMessageTypeDescriptor GetDescriptorById(string type_id)
        {
            // Linear scan with a case-sensitive match. The names are distinct, so at most one
            // entry matches. A null id matches none and falls through to the fallback.
            foreach (SmbMessageTypeDescriptor descriptor in m_descriptors)
            {
                if (descriptor.TypeId == type_id)
                {
                    return descriptor;
                }
            }
            return m_descriptors[0];
        }
    }
}
