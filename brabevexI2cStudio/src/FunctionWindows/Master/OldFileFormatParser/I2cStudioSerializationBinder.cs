/*
 * Redirects type lookups while old files are deserialized. Assembly names are mapped to the full
 * names of assemblies this one references, and most old application type names are moved into the
 * OldFileFormatParser namespace, so the legacy classes here are built instead of the current ones.
 * The constructor fills the name tables once, and BindToType uses them for each type read.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
	internal class I2cStudioSerializationBinder : SerializationBinder
	{
		private string m_i2capi_full_name;
		private Dictionary<string, string> m_other_full_names;

		public I2cStudioSerializationBinder()
		{
            Assembly current = Assembly.GetExecutingAssembly();
            AssemblyName[] referenced = current.GetReferencedAssemblies();

			m_other_full_names = new Dictionary<string, string>();

			foreach (AssemblyName an in referenced)
			{
				// Every referenced i2capi assembly lands in one field, so if several names match,
				// the last one seen is the one used.
				if (an.Name.StartsWith("i2capi"))
				{
					m_i2capi_full_name = an.FullName;
				}
				else
				{
					m_other_full_names[an.Name] = an.FullName;
				}
			}
		}

		public override Type BindToType(string assembly_name, string type_name)
		{
			string full_name;
			// the keys are short assembly names; a stored full name ("name, Version=...") starts with it
			string short_name = assembly_name.Split(',')[0].Trim();
			
			if (assembly_name.StartsWith("i2capi"))
			{
				full_name = m_i2capi_full_name;
			}
			else if (m_other_full_names.ContainsKey(short_name))
			{
				full_name = m_other_full_names[short_name];
			}
			else
			{
				full_name = assembly_name;
			}

            if (type_name.StartsWith("brabevex.I2cStudio")
                && !type_name.StartsWith("brabevex.I2cStudio.HardwareValues")
                && !type_name.StartsWith("brabevex.I2cStudio.MasterValues")
            )
            {
                // For example, brabevex.I2cStudio.DorlenexValuePath becomes the legacy class in
                // this namespace, while HardwareValues and MasterValues types keep their names.
                type_name = type_name.Replace("brabevex.I2cStudio", "brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser");
            }

			return (Type.GetType(string.Format("{0}, {1}", type_name, full_name)));
		}
	}
}
