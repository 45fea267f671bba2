/*
 * Redirects assembly names recorded in serialized data to the assemblies this build references, so
 * data written against other assembly versions still binds. The constructor captures the full
 * names of the referenced assemblies, and BindToType swaps them in by short name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
    class I2cStudioSerializationBinder : SerializationBinder
    {
        private readonly string m_i2capi_full_name;
        private readonly Dictionary<string, string> m_other_full_names;

        public I2cStudioSerializationBinder()
        {
            m_other_full_names = new Dictionary<string, string>();

            foreach (AssemblyName name in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
            {
                // Every referenced assembly whose name starts with "i2capi" overwrites the same
                // field, so if several match, the last one listed wins.
                if (name.Name.StartsWith("i2capi"))
                {
                    m_i2capi_full_name = name.FullName;
                }
                else
                {
                    m_other_full_names[name.Name] = name.FullName;
                }
            }
        }

        public override Type BindToType(string assembly_name, string type_name)
        {
            string assembly_str;
            // the keys are short assembly names; a stored full name ("name, Version=...") starts with it
            string short_name = assembly_name.Split(',')[0].Trim();

            // Any stored name starting with "i2capi" binds to the referenced one regardless of
            // version. Other known short names take the referenced full name, and unknown
            // assemblies keep the stored name.
            if (assembly_name.StartsWith("i2capi"))
            {
                assembly_str = m_i2capi_full_name;
            }
            else if (m_other_full_names.ContainsKey(short_name))
            {
                assembly_str = m_other_full_names[short_name];
            }
            else
            {
                assembly_str = assembly_name;
            }

            // Type.GetType with an assembly-qualified name returns null when the type cannot be
            // found.
            return Type.GetType(string.Format("{0}, {1}", type_name, assembly_str));
        }
    }
}
