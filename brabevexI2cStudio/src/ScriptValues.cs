namespace brabevex.I2cStudio
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    /// <summary>
    /// Store I2C-Script values related to a function window.
    /// </summary>
    [SuppressMessage(
        "Microsoft.MSInternal",
        "CA903:InternalsShouldNotBeVisible",
        Justification = "Not applicable here")]
    [Serializable]
    public class ScriptValues : ISerializable, ICloneable, IEquatable<ScriptValues>
    {
        /// <summary>
        /// the current script
        /// </summary>
        public String SourceCode;

        /// <summary>
        /// csc compiler command line parameters
        /// </summary>
        public string[] ReferencedAssemblies;

        /// <summary>
        /// the startup class to execute
        /// </summary>
        public string MainClass;

        /// <summary>
        /// the print configuration
        /// </summary>
        public ConfigurationStorage PrintConfig;

        /// <summary>
        /// Initializes a new instance of the ScriptValues class.
        /// </summary>
        public ScriptValues()
        {
            // SourceCode and MainClass start as empty strings, not null, because Clone and
            // GetHashCode call methods on them without null checks.
            SourceCode = "";
            ReferencedAssemblies = null;
            MainClass = "";
            PrintConfig = null;
        }

        /// <summary>
        /// Initializes a new instance of the ScriptValues class.
        /// </summary>
        /// <param name="info">sterialization info</param>
        /// <param name="context">contextual information about the source or destination</param>
        protected ScriptValues(SerializationInfo info, StreamingContext context)
        {
            // Each entry is read on its own. A missing key throws SerializationException and falls
            // back to the constructor default, so data saved without some of these entries still
            // loads.
            try
            {
                SourceCode = info.GetString("Script");
            }
            catch (SerializationException)
            {
                SourceCode = "";
            }

            try
            {
                ReferencedAssemblies = (string[])info.GetValue("References", typeof(string[]));
            }
            catch (SerializationException)
            {
                ReferencedAssemblies = null;
            }

            try
            {
                MainClass = info.GetString("StartupObject");
            }
            catch (SerializationException)
            {
                MainClass = "";
            }

            try
            {
                PrintConfig = (ConfigurationStorage)info.GetValue("PrintConfig", typeof(ConfigurationStorage));
            }
            catch (SerializationException)
            {
                PrintConfig = null;
            }
        }

        /// <summary>
        /// Get the real data.
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">contextual information about the source or destination</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key names differ from the field names and must match those read in the
            // deserializing constructor.
            info.AddValue("StartupObject", MainClass);
            info.AddValue("References", ReferencedAssemblies);
            info.AddValue("Script", SourceCode);
            info.AddValue("PrintConfig", PrintConfig);
        }

        /// <summary>
        /// Create a copy of this object.
        /// </summary>
        /// <returns>the copy</returns>
        public object Clone()
        {
            ScriptValues sv = new ScriptValues();
            // String.Clone returns the same instance. Sharing it is harmless because strings are
            // immutable.
            sv.SourceCode = (string)SourceCode.Clone();
            if (ReferencedAssemblies != null)
            {
                // This is a new array holding the same strings, so replacing elements in the copy
                // leaves the original unchanged.
                sv.ReferencedAssemblies = (string[])ReferencedAssemblies.Clone();
            }
            else
            {
                sv.ReferencedAssemblies = null;
            }

            sv.MainClass = (string)MainClass.Clone();
            if (PrintConfig != null)
            {
                sv.PrintConfig = (ConfigurationStorage)PrintConfig.Clone();
            }
            else
            {
                sv.PrintConfig = null;
            }

            return sv;
        }

        /// <summary>
        /// Do two ScriptValues objects contain the same information?
        /// </summary>
        /// <param name="o">the definition to compare</param>
        /// <returns>true if information is the same</returns>
        public bool Equals(ScriptValues o)
        {
            if (o == null)
            {
                return false;
            }

            if (o.SourceCode != SourceCode)
            {
                return false;
            }

            // A null list and a non-null list are unequal, even when the non-null list is empty.
            if ((o.ReferencedAssemblies == null) != (ReferencedAssemblies == null))
            {
                return false;
            }

            if (ReferencedAssemblies != null)
            {
                if (o.ReferencedAssemblies.Length != ReferencedAssemblies.Length)
                {
                    return false;
                }

                // Element order matters: the same references in a different order compare unequal.
                for (int i = 0; i < o.ReferencedAssemblies.Length; ++i)
                {
                    if (o.ReferencedAssemblies[i] != ReferencedAssemblies[i])
                    {
                        return false;
                    }
                }
            }

            if (o.MainClass != MainClass)
            {
                return false;
            }

            if (o.PrintConfig != PrintConfig)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Do two ScriptValues objects contain the same information?
        /// </summary>
        /// <param name="obj">the definition to compare</param>
        /// <returns>true if information is the same</returns>
        public override bool Equals(object obj)
        {
            // An object of any other type becomes null here, so the comparison returns false.
            return Equals(obj as ScriptValues);
        }

        /// <summary>
        /// Get hash code.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            return SourceCode.GetHashCode()
                ^ ArrayHash(ReferencedAssemblies)
                ^ MainClass.GetHashCode()
                ^ (PrintConfig != null ? PrintConfig.GetHashCode() : 0);
        }

        /// <summary>
        /// Get a hash code from the elements of a string array, in order.
        /// </summary>
        /// <param name="values">the array, may be null</param>
        /// <returns>hash code</returns>
        private static int ArrayHash(string[] values)
        {
            if (values == null)
            {
                return 0;
            }

            int hash = 17;
            foreach (string s in values)
            {
                hash = unchecked(hash * 31 + (s != null ? s.GetHashCode() : 0));
            }

            return hash;
        }
    }
}
