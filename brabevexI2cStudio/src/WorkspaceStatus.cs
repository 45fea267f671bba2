using System;
using System.IO;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Information about a document handled by the workspace.
    /// </summary>
    [Serializable()]
    public class WorkspaceStatus : ISerializable, IDeserializationCallback, IEquatable<WorkspaceStatus>, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.WorkspaceStatus"/> class.
        /// </summary>
        public WorkspaceStatus()
        {
            // A new status is closed, of undefined type and idle, with no name or board. The file
            // name, folder and extension stay null until Filename is set.
            m_doc_state = DocState.CLOSED;
            m_doc_type = DocType.UNDEFINED;
            m_name = null;
            m_hardware_info = null;
            m_hardware_available = false;
            m_working_state = DocWorkingState.IDLE;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.WorkspaceStatus"/> class from the stored data.
        /// </summary>
        /// <param name="info">An object that holds all the data needed to serialize or deserialize the current Exception object.</param>
        /// <param name="context">Describes the source and destination of the serialized stream specified by info.</param>
        protected WorkspaceStatus(SerializationInfo info, StreamingContext context)
        {
            // Each field is read on its own because GetValue throws SerializationException for a
            // missing name. A stream lacking one key restores only that field to its default
            // rather than failing the whole load.
            try {
                m_doc_state = (DocState)info.GetValue("DocState", typeof(DocState));
            }
            catch (SerializationException) {
                m_doc_state = DocState.CLOSED;
            }
            try {
                m_doc_type = (DocType)info.GetValue("DocType", typeof(DocType));
            }
            catch (SerializationException) {
                m_doc_type = DocType.UNDEFINED;
            }
            // Board type and serial number are restored together. If either is missing, the
            // document has no board at all, which matches GetObjectData writing both or neither.
            m_hardware_info = new HardwareInfo();
            try {
                m_hardware_info.BoardType = (BoardType)info.GetValue("BoardType", typeof(BoardType));
                m_hardware_info.SerialNumber = info.GetUInt16("BoardSerialNumber");
            }
            catch (SerializationException) {
                m_hardware_info = null;
            }
            try {
                m_filename = info.GetString("Path");
            } catch (SerializationException) {
                m_filename = null;
            }
            // A reloaded document starts STOPPED, not IDLE as a new one does. Name, folder and
            // extension are still unset here and are derived from the path in OnDeserialization.
            // HardwareAvailable is not stored and reads false.
            m_working_state = DocWorkingState.STOPPED;
        }
        /// <summary>
        /// Gets or sets the state of the document.
        /// </summary>
        /// <value>The state of the document.</value>
        public DocState DocState
        {
            // Accessors lock on the instance itself, the same monitor that Name and Filename hold
            // while updating several fields as one step.
            get { lock(this) { return m_doc_state; } }
            set { lock(this) { m_doc_state = value; } }
        }
        /// <summary>
        /// Gets or sets the type of the document.
        /// </summary>
        /// <value>The type of the document.</value>
        public DocType DocType
        {
            get { lock(this) { return m_doc_type; } }
            set { lock(this) { m_doc_type = value; } }
        }
        /// <summary>
        /// Gets or sets the state of the document.
        /// </summary>
        /// <value>The state of the document.</value>
        public DocWorkingState DocWorkingState
        {
            get { lock(this) { return m_working_state; } }
            set { lock(this) { m_working_state = value; } }
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { lock(this) { return m_name; } }
            set
            {
                lock(this)
                {
                    m_name = value;
                    // Keeps the current folder and extension and swaps only the name. With folder
                    // C:\boards and extension .i2c, setting probe2 gives C:\boards\probe2.i2c.
                    // Path.Combine throws on a null folder, so Filename must be set before Name.
                    m_filename = Path.Combine(m_filepath, value + m_fileextension);
                }
            }
        }
        /// <summary>
        /// Gets or sets the filename.
        /// </summary>
        /// <value>The filename.</value>
        public string Filename
        {
            get { lock(this) { return m_filename; } }
            set
            {
                lock(this)
                {
                    m_filename = value;
                    // Re-derives folder, name and extension from the new file, so Name afterwards
                    // returns the file name without its extension.
                    this.SplitFilename(value);
                }
            }
        }
        /// <summary>
        /// Gets or sets the hardware information.
        /// </summary>
        /// <value>The hardware information.</value>
        public HardwareInfo HardwareInfo
        {
            get { lock(this) { return m_hardware_info; } }
            set { lock(this) { m_hardware_info = value; } }
        }
        /// <summary>
        /// Gets or sets whether the hardware is available.
        /// </summary>
        /// <value>Whether the hardware is available.</value>
        public bool HardwareAvailable
        {
            get { lock(this) { return m_hardware_available; } }
            set { lock(this) { m_hardware_available = value; } }
        }
        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>The clone of this instance.</returns>
        public object Clone()
        {
            // Starts from the default constructor and then overwrites every field, so the clone
            // Equals this instance. The board goes through HardwareInfo's own Clone.
            WorkspaceStatus clone = new WorkspaceStatus();
            clone.m_doc_state = m_doc_state;
            clone.m_doc_type = m_doc_type;
            clone.m_working_state = m_working_state;
            if (m_name != null) {
                clone.m_name = (string)m_name.Clone();
            } else {
                clone.m_name = null;
            }
            if (m_filename != null) {
                clone.m_filename = (string)m_filename.Clone();
            } else {
                clone.m_filename = null;
            }
            if (m_filepath != null) {
                clone.m_filepath = (string)m_filepath.Clone();
            } else {
                clone.m_filepath = null;
            }
            if (m_fileextension != null) {
                clone.m_fileextension = (string)m_fileextension.Clone();
            } else {
                clone.m_fileextension = null;
            }
            if (m_hardware_info != null) {
                clone.m_hardware_info = (HardwareInfo)m_hardware_info.Clone();
            } else {
                clone.m_hardware_info = null;
            }
            clone.m_hardware_available = m_hardware_available;
            return clone;
        }
        /// <summary>
        /// Populates a <see cref="System.Runtime.Serialization.SerializationInfo"/> 
        /// with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">An object that holds all the data needed to serialize or deserialize the current Exception object.</param>
        /// <param name="context">Describes the source and destination of the serialized stream specified by info.</param>
        public virtual void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            // Only state, type, board and full path are written. Working state, availability and
            // the name parts are not, so they come back as STOPPED, false and re-split from Path.
            info.AddValue ("DocState", m_doc_state);
            info.AddValue ("DocType", m_doc_type);
            // Board keys are left out when no board is attached, and the reading constructor
            // treats their absence as no board.
            if (m_hardware_info != null) {
                info.AddValue ("BoardType", m_hardware_info.BoardType);
                info.AddValue ("BoardSerialNumber", m_hardware_info.SerialNumber);
            }
            info.AddValue ("Path", m_filename);
        }
        /// <summary>
	    /// Reimplementation of <see cref="IDeserializationCallback.OnDeserialization"/> method.
	    /// Performs supplementary operations on <see cref="WorkspaceStatus"/> deserialization.
	    /// </summary>
	    /// <param name="sender">Sender object.</param>
	    /// <remarks>
	    /// Currently, this method only splits the filename according to current operating system
	    /// file organisation convention.
	    /// </remarks>
	    public void OnDeserialization(object sender)
	    {
	        // Runs after the whole object graph is restored and rebuilds folder, name and
	        // extension from the stored path.
	        this.SplitFilename(m_filename);
	    }
	    /// <summary>
        /// Performs an equals operation according to the .NET IDE recommendation for overriden
        /// Object::Equals(Object) method. If the value of the parameter is null, the function
        /// returns false to indicate that both Objects are not equals.
        /// </summary>
        /// <param name="obj">The object which be compared to this one.</param>
        /// <returns>True if both object have significant same value, otherwise returns false.</returns>
        public bool Equals(WorkspaceStatus obj)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(obj, null)) {
                return false;
            }
            // The hardware information must be filled in for both or for neither
            if (m_hardware_info == null) {
                if (obj.m_hardware_info != null) {
                    return false;
                }
            } else {
                if (obj.m_hardware_info == null) {
                    return false;
                } else {
                    // Boards match on type and serial number only.
                    if (m_hardware_info.BoardType != obj.HardwareInfo.BoardType ||
                        m_hardware_info.SerialNumber != obj.HardwareInfo.SerialNumber)
                    {
                        return false;
                    }
                }
            }
            // HardwareAvailable takes no part in equality, so two statuses that differ only in
            // board availability are equal. Strings compare by value and case-sensitively.
            if (m_doc_state != obj.m_doc_state ||
                m_doc_type != obj.m_doc_type ||
                m_working_state != obj.m_working_state ||
                m_name != obj.m_name ||
                m_filename != obj.m_filename ||
                m_filepath != obj.m_filepath ||
                m_fileextension != obj.m_fileextension)
            {
                return false;
            }
            // OK, both Objects are equals
            return true;
        }
        /// <summary>
        /// Performs an equals operation according to the .NET IDE recommendation for overriden
        /// Object::Equals(Object) method. If the value of the parameter is null, the function
        /// returns false to indicate that both Objects are not equals.
        /// </summary>
        /// <param name="obj">The object which be compared to this one.</param>
        /// <returns>True if both object have significant same value, otherwise returns false.</returns>
        public override bool Equals(object obj)
        {
            // If parameter cannot be cast to WorkspaceStatus return false.
            return this.Equals(obj as WorkspaceStatus);
        }
        public override int GetHashCode()
        {
            // Combines the fields with XOR, and a null reference field contributes 0.
            return m_doc_state.GetHashCode() ^
                   m_doc_type.GetHashCode() ^
                   m_working_state.GetHashCode() ^
                   (m_name == null ? 0 : m_name.GetHashCode()) ^
                   (m_filename == null ? 0 : m_filename.GetHashCode()) ^
                   (m_filepath == null ? 0 : m_filepath.GetHashCode()) ^
                   (m_fileextension == null ? 0 : m_fileextension.GetHashCode()) ^
                   (m_hardware_info == null ? 0 : m_hardware_info.GetHashCode());
        }
        /// <summary>
        /// Splits specified filename to extract the path, name and extension of the file.
        /// </summary>
        /// <param name="filename">Filename.</param>
        private void SplitFilename(string filename)
        {
            m_fileextension = string.Empty;
            m_filepath = string.Empty;
            // The Path methods return null for a null filename, so a null Filename leaves folder,
            // extension and name null. Example: C:\boards\probe.i2c splits into C:\boards, .i2c
            // and probe.
            m_filepath = Path.GetDirectoryName(filename);
            m_fileextension = Path.GetExtension(filename);
            m_name = Path.GetFileNameWithoutExtension(filename);
        }
        private DocState m_doc_state;
        private DocType m_doc_type;
        private DocWorkingState m_working_state;
        private string m_name;
        private string m_filename;
        private string m_filepath;
        private string m_fileextension;
        private HardwareInfo m_hardware_info;
        private bool m_hardware_available;

    }
}
