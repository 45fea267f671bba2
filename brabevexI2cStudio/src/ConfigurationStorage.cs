using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Class used to store settings. Needs an object to serialize and a version to
	/// traces differences between same objects with different versions.
	/// </summary>
    [Serializable()]
    public class ConfigurationStorage : ISerializable, IDeserializationCallback, IEquatable<ConfigurationStorage>,ICloneable
	{
	    /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.ConfigurationStorage"/> class.
        /// </summary>
        /// <param name="creator">An object from which the class of this instance is defined.</param>
	    /// <param name="version">Version number associated to the creator argument.</param>
		public ConfigurationStorage(object creator, Version version)
		{
			m_values = new Dictionary<string,object>();
			// Only the full name of the runtime type is kept, not the object itself. A null
			// creator throws NullReferenceException.
			m_creator = creator.GetType().FullName;
			m_version = version;
		}
        /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.ConfigurationStorage"/> class.
        /// </summary>
        /// <param name="creator">Fully qualified type name from which to store the class data.</param>
	    /// <param name="version">Version number associated to the creator argument.</param>
		public ConfigurationStorage(string creator, Version version)
		{
			m_values = new Dictionary<string,object>();
			m_creator = creator;
			m_version = version;
		}
        /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.ConfigurationStorage"/> class from the stored data.
        /// </summary>
        /// <param name="info">An object that holds all the data needed to serialize or deserialize the current Exception object.</param>
        /// <param name="context">Describes the source and destination of the serialized stream specified by info.</param>
		protected ConfigurationStorage(SerializationInfo info, StreamingContext context)
		{
            // Missing keys fall back: creator to null, version to 1.0, and names and values
            // together to empty lists.
            try {
                m_creator = info.GetString("creator");
            }
            catch (SerializationException) {
                m_creator = null;
            }
            try {
        	    m_version = (Version)info.GetValue("version", typeof(Version));
            }
            catch (SerializationException) {
                m_version = new Version(1,0);
            }
            try {
                // The lists are only kept here. The dictionary is built in OnDeserialization
                // because objects inside the lists are not guaranteed to be fully deserialized
                // while this constructor runs, so Values is null until then.
                m_loaded_names = (ArrayList)info.GetValue("names", typeof(ArrayList));
			    m_loaded_values = (ArrayList)info.GetValue("values", typeof(ArrayList));
            }
            catch (SerializationException) {
                m_loaded_names = new ArrayList();
                m_loaded_values = new ArrayList();
            }
			//On deserealization is called after.
		}
        /// <summary>
        /// Reimplementation of <see cref="IDeserializationCallback.OnDeserialization"/> method.
        /// Performs supplementary operations on <see cref="ConfigurationStorage"/> deserialization.
        /// If the amount of names and values does not match, the storage is left empty.
        /// </summary>
        /// <param name="sender">Sender object.</param>
	    public void OnDeserialization(Object sender)
	    {
	        try {
    	        m_values = new Dictionary<string,object>();
                // A count mismatch leaves the storage empty rather than pairing names with the
                // wrong values.
                if(m_loaded_names.Count != m_loaded_values.Count) {
                    return;
                }
                for (int loc=0;loc < m_loaded_names.Count;loc++) {
                    // A name that is not a string is skipped along with the value at the same
                    // index.
                    string loaded = m_loaded_names[loc] as String;
                    if (loaded != null) {
                        // A duplicate name makes Add throw ArgumentException, and the entries
                        // added before it are kept.
                        m_values.Add(loaded,m_loaded_values[loc]);
                    }
                }
            }
            finally {
                // The staging lists are released whatever happens above.
                m_loaded_names=null;
                m_loaded_values=null;
            }
	    }
        /// <summary>
        /// Populates a <see cref="System.Runtime.Serialization.SerializationInfo"/> 
        /// with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">An object that holds all the data needed to serialize or deserialize the current Exception object.</param>
        /// <param name="context">Describes the source and destination of the serialized stream specified by info.</param>
		public virtual void GetObjectData(SerializationInfo info ,  StreamingContext context)
		{
			// Names and values are filled in the same pass, so index i of names always matches
			// index i of values.
			ArrayList loaded_names = new ArrayList();
			ArrayList loaded_values = new ArrayList();
			foreach (KeyValuePair<string, object> entry in m_values)
			{
				loaded_names.Add(entry.Key);
				loaded_values.Add(entry.Value);
			}
			// Records the type under the I2cStudio assembly name, so reading it back needs this
			// type to be resolvable in an assembly of that name.
			info.AssemblyName = "I2cStudio";
			info.AddValue("creator", m_creator);
			info.AddValue("version", m_version);
            info.AddValue("names", loaded_names);
            info.AddValue("values", loaded_values);
		}
        /// <summary>
        /// Performs an equals operation according to the .NET IDE recommendation for overriden
        /// Object::Equals(Object) method. If the value of the parameter is null, the function
        /// returns false to indicate that both Objects are not equals.
        /// </summary>
        /// <param name="obj">The object which be compared to this one.</param>
        /// <returns>True if both object have significant same value, otherwise returns false.</returns>
        public bool Equals(ConfigurationStorage obj)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(obj, null)) {
                return false;
            }
            // Optimization for a common success case.
            if (Object.ReferenceEquals(obj, this)) {
                return true;
            }
            // Creator names compare by value and case-sensitively. Versions compare by component,
            // so 1.0 and 1.0.0 differ.
            if (m_creator != obj.m_creator) {
                return false;
            }
            if (m_version != obj.m_version) {
                return false;
            }
            // If both don't have the same amount of elements, they are not equal, no need to go deeper
            if (m_values.Count != obj.m_values.Count) {
                return false;
            }
            object distant_value;
            foreach (KeyValuePair<string, object> local_value in m_values) {
                if (!(obj.m_values.ContainsKey(local_value.Key))) {
                    return false;
                }
                distant_value = obj.m_values[local_value.Key];
                // A null value matches only a null value. Otherwise the other side's value decides
                // equality through its Equals.
                if (distant_value == null) {
                    if (local_value.Value != null) {
                        return false;
                    }
                    continue;
                }
                if(!(distant_value.Equals(local_value.Value))) {
                    return false;
                }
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
            // If parameter cannot be cast to ConfigurationStorage return false.
            return this.Equals(obj as ConfigurationStorage);
        }
        /// <summary>
        /// Performs an equals operation according to the .NET IDE recommendation for overriden
        /// Object::Equals(Object) method. If the value of the parameter is null, the function
        /// returns false to indicate that both Objects are not equals.
        /// </summary>
        /// <param name="obj1">The object which be compared to this one.</param>
        /// <param name="obj2">The object which be compared to this one.</param>
        /// <returns>True if both object have significant same value, otherwise returns false.</returns>
        public static bool operator ==(ConfigurationStorage obj1, ConfigurationStorage obj2)
        {
            // Two nulls are equal, and a null and an instance never are.
            if (Object.ReferenceEquals(obj1, null)) {
                return Object.ReferenceEquals(obj2, null);
            }
            return obj1.Equals(obj2);
        }
        /// <summary>
        /// Performs an not-equals operation according to the .NET IDE recommendation for overriden
        /// Object::Equals(Object) method. If the value of the parameter is null, the function
        /// returns false to indicate that both Objects are not equals.
        /// </summary>
        /// <param name="obj1">The object which be compared to this one.</param>
        /// <param name="obj2">The object which be compared to this one.</param>
        /// <returns>True if both object have significant same value, otherwise returns false.</returns>
        public static bool operator !=(ConfigurationStorage obj1, ConfigurationStorage obj2)
        {
            if (Object.ReferenceEquals(obj1, null)) {
                return !Object.ReferenceEquals(obj2, null);
            }
            return !obj1.Equals(obj2);
        }
    	/// <summary>
        /// Calculates the hash code for the instance.
        /// </summary>
        /// <returns>The computed hash code.</returns>
        public override int GetHashCode()
        {
            int local_hash = 0;
            foreach (KeyValuePair<string, object> local_value in m_values) {
                // Each entry folds its key and value in with XOR, so dictionary order never
                // changes the hash.
                local_hash = local_hash ^ local_value.Key.GetHashCode() ^ (local_value.Value == null ? 0 : local_value.Value.GetHashCode());
            }
        	return local_hash ^ m_creator.GetHashCode() ^ m_version.GetHashCode();
        }
        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>The clone of this instance.</returns>
        public object Clone()
        {
            // MemberwiseClone copies every field. The dictionary and version are then replaced so
            // the copy can change apart from this one.
            ConfigurationStorage clone = (ConfigurationStorage)this.MemberwiseClone();
            clone.m_creator = (string)m_creator.Clone();
            clone.m_values = new Dictionary<string,object>();
            clone.m_version = (Version)m_version.Clone();
            foreach (KeyValuePair<string, object> entry in m_values) {
                string key = (string)entry.Key.Clone();
                // Values that implement ICloneable are cloned, and anything else is shared by
                // reference between the two storages.
                ICloneable icloning_obj = entry.Value as ICloneable;
                if (icloning_obj != null) {
                    clone.m_values.Add(key, icloning_obj.Clone());
                } else {
                    clone.m_values.Add(key, entry.Value);
                }
            }
            return clone;
        }
        /// <summary>
        /// Gets the internal storage.
        /// </summary>
        /// <value>The internal storage.</value>
		public Dictionary<string,object> Values { get { return m_values; } }
        /// <summary>
        /// Gets the value corresponding to the name in argument.
        /// </summary>
        /// <param name="name">Name of the value to find.</param>
        /// <typeparam name="T">Type of the value.</typeparam>
        /// <exception cref="KeyNotFoundException">
        /// If the value is not in the internal storage.
        /// </exception>
        /// <exception cref="InvalidCastException">
        /// If the specified type does not match with the value in storage.
        /// </exception>
		public T GetValue<T>(string name)
		{
			// Unboxing needs the exact stored type: a boxed int read as long throws
			// InvalidCastException.
			return (T)m_values[name];
		}
        /// <summary>
        /// Gets the value corresponding to the name in argument. If the value is not in storage,
        /// or does not match the specified type, return the default value and store it in the storage.
        /// </summary>
        /// <param name="name">Name of the value to find.</param>
        /// <param name="default_value">Default value.</param>
        /// <typeparam name="T">Type of the value.</typeparam>
		public T GetValueWithDefault<T>(string name, T default_value)
		{
		    T published_value;
		    // A missing or mistyped entry is replaced by the default, and the default is returned.
		    // If "Speed" holds the string "100", GetValueWithDefault<int>("Speed", 400) returns
		    // 400 and stores 400 in place of "100". A stored null read as a value type throws
		    // NullReferenceException, which passes through.
		    if (m_values.ContainsKey(name)) {
		        try {
    		        published_value = (T)m_values[name];
		        }
                catch (InvalidCastException) {
                    published_value = default_value;
                    m_values[name] = default_value;
                }
		    } else {
                published_value = default_value;
                m_values[name] = default_value;
		    }
			return published_value;
		}
        /// <summary>
        /// Sets or adds the specified value in the storage,
        /// according to the matching name.
        /// </summary>
        /// <param name="name">Name of the value.</param>
        /// <param name="value">Value.</param>
		public void SetOrAddValue(string name, object value)
		{
		    // Adds a new name or overwrites the existing value. A null name throws
		    // ArgumentNullException.
		    if (m_values.ContainsKey(name)) {
    			m_values[name] = value;
		    } else {
    			m_values.Add(name,value);
		    }
		}
        /// <summary>
        /// Gets the type of the creator, an object defining the type of this class.
        /// </summary>
        /// <value>The type of the creator.</value>
        public string TypeOfCreator { get { return m_creator; } }
        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public Version Version { get { return m_version; } }

        private Dictionary<string, object> m_values;
        private string m_creator;
        private Version m_version;
        /// <summary>
        /// These lists hold the deserialized lists only between the constructor and
        /// OnDeserialization, and are null otherwise.
        /// </summary>
        private ArrayList m_loaded_names;
        private ArrayList m_loaded_values;
    }
}
