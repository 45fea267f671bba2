/*
 * Builds, once per application domain in the static constructor, a lookup from the hash code of a
 * full type-name string to the matching System.Type. It covers application settings and window
 * types, several library serialization types and a few framework types. A lookup must hash the
 * same name string with string.GetHashCode to hit an entry. The table lives in a public static
 * field, so every caller shares one table, and the instance constructor adds nothing.
 */
using System;

namespace brabevex.I2cStudio
{
	public class BindToFixedType
	{
		/// <summary>
		/// Keys are boxed int hash codes of type-name strings and values are System.Type objects;
		/// the indexer returns null for a missing key.
		/// </summary>
		public static System.Collections.Hashtable TypeHashTable;
		static BindToFixedType()
		{
			TypeHashTable = new System.Collections.Hashtable();
			if(TypeHashTable.Count == 0){
				// Hashtable.Add throws ArgumentException if two names give the same key, and any
				// throw skips every entry after it.
				try{
						TypeHashTable.Add("brabevex.I2cStudio.PreviousSettings".GetHashCode(),typeof(PreviousSettings));
						TypeHashTable.Add("brabevex.I2cStudio.VersionControl".GetHashCode(),typeof(VersionControl));
						TypeHashTable.Add("brabevex.I2cStudio.I2cStudioDoc.DocumentType".GetHashCode(), typeof(I2cStudioDoc.DocumentType));
						TypeHashTable.Add("brabevex.I2cStudio.HardwareValues".GetHashCode(),typeof(HardwareValues));
						TypeHashTable.Add("brabevex.I2cStudio.TracerValues".GetHashCode(),typeof(TracerValues));
						TypeHashTable.Add("brabevex.I2cStudio.MasterValues".GetHashCode(),typeof(MasterValues));
						TypeHashTable.Add("brabevex.I2cStudio.ScriptValues".GetHashCode(),typeof(ScriptValues));
						TypeHashTable.Add("brabevex.I2cStudio.AdcValues".GetHashCode(),typeof(AdcValues));
						TypeHashTable.Add("brabevex.I2cStudio.FrameworkData".GetHashCode(),typeof(FrameworkData));
						TypeHashTable.Add("brabevex.I2cStudio.PrefDialogData".GetHashCode(),typeof(PrefDialogData));
						TypeHashTable.Add("brabevex.I2cStudio.Framework.ELptName".GetHashCode(),typeof(Framework.ELptName));
						// Types from the I2cApi library are keyed by that library's own namespace,
						// so the hashed string must match its full name, not a studio name.
						TypeHashTable.Add("brabevex.I2cApi.DotNet.TraceMode".GetHashCode(),typeof(brabevex.I2cApi.DotNet.TraceMode));
						TypeHashTable.Add("brabevex.I2cStudio.MasterDataControl".GetHashCode(),typeof(MasterDataControl));
						TypeHashTable.Add("brabevex.I2cStudio.MasterFunctionWindow".GetHashCode(),typeof(MasterFunctionWindow));
						TypeHashTable.Add("brabevex.I2cStudio.ScriptFunctionWindow".GetHashCode(),typeof(ScriptFunctionWindow));
						TypeHashTable.Add("brabevex.I2cStudio.TraceFunctionWindow".GetHashCode(),typeof(TraceFunctionWindow));
						TypeHashTable.Add("brabevex.I2cStudio.I2cStudioDoc".GetHashCode(),typeof(I2cStudioDoc));
						TypeHashTable.Add("brabevex.I2cStudio.WorkspaceData".GetHashCode(),typeof(WorkspaceData));
						TypeHashTable.Add("System.Drawing.Rectangle".GetHashCode(), typeof(System.Drawing.Rectangle));
						TypeHashTable.Add("System.Drawing.Point".GetHashCode(), typeof(System.Drawing.Point));
						TypeHashTable.Add("System.Windows.Forms.FormWindowState".GetHashCode(), typeof(System.Windows.Forms.FormWindowState));
						TypeHashTable.Add("System.Collections.ArrayList".GetHashCode(), typeof(System.Collections.ArrayList));
						TypeHashTable.Add("System.Version".GetHashCode(), typeof(System.Version));

						TypeHashTable.Add("System.Object".GetHashCode(), typeof(System.Object));
						TypeHashTable.Add("brabevex.I2cApi.DotNet.PlugInManager.SerializationData".GetHashCode(), typeof(brabevex.I2cApi.DotNet.PlugInManager.SerializationData));
						TypeHashTable.Add("brabevex.I2cApi.DotNet.I2cAddress".GetHashCode(), typeof(brabevex.I2cApi.DotNet.I2cAddress));
						TypeHashTable.Add("brabevex.I2cStudio.OutputControl.Serialization".GetHashCode(), typeof(OutputControl.Serialization));
						TypeHashTable.Add("brabevex.I2cApi.DotNet.BoardRemote.Scheduler".GetHashCode(), typeof( brabevex.I2cApi.DotNet.BoardRemote.Scheduler ));
						TypeHashTable.Add("brabevex.I2cApi.DotNet.DorlenexMap.SerializationData".GetHashCode(), typeof(brabevex.I2cApi.DotNet.DorlenexMap.SerializationData));
						TypeHashTable.Add("System.Drawing.Size".GetHashCode(), typeof(System.Drawing.Size));
			}catch( System.Exception exc){
				// A setup failure is reported at low priority rather than rethrown, so the type
				// still initialises, with a partly filled table.
				brabevex.I2cStudio.Framework.ExceptionHandler( exc , "Build Up Table Of Fixed Types", "BindToFixedType" , "BindToFixedType" , brabevex.I2cStudio.Framework.EExceptionPriority.LOW );
			}

			}
		}
		/// <summary>
		/// Instances carry no state; all lookups go through the static table.
		/// </summary>
		public BindToFixedType()
		{			
		}
	}
}
