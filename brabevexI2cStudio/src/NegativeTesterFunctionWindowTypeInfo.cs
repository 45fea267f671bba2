/*
 * Resolves type names during deserialization by passing each lookup to ToolMethods.BindToType.
 */
using System;

namespace brabevex.I2cStudio
{
	public sealed class NegativeTesterFunctionWindowTypeInfo : System.Runtime.Serialization.SerializationBinder
	{
		public override Type BindToType(string assembly_name, string type_name)
		{
			return ToolMethods.BindToType(assembly_name, type_name);
		}
	}
}
