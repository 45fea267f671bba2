using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Collections.Generic;

using brabevex.I2cApi.DotNet;
using brabevex.I2cApi.DotNet.Board;
using brabevex.I2cApi.DotNet.BoardRemote;

namespace brabevex.I2cStudio
{
   /// <summary>
   /// This wraps a SerializationInfo so that every lookup tries the current field name first and
   /// then the names used by older file formats. Rename rules are chosen by the class name passed
   /// to the constructor.
   /// </summary>
   public class ExtendedSerializationInfo
   {
      // class names of class nav to load for every supported version, in ascending order.
      // new and other classes have to be implemented as member of one of these classes.
      // Prior to the version number 2.1 the class name was hard coded full typename,
      // namespace and classname. The namespaces were changed for the SharpDevelop compilation 
      // of the application. With the version of the i2cremote dll to 2.1 all classes 
      // are referenced  through subnamespaces. E.g.
      // Namespace:brabevex.I2cStudio followed by the classname TfwMainWindow.
      // These namespaces are removed for every class name.

#region Type names
      private const string TYPENAME_MASTER_FUNCTION_WINDOW  = "MasterFunctionWindow";
      private const string TYPENAME_SCRIPT_FUNCTION_WINDOW  = "ScriptFunctionWindow";
      private const string TYPENAME_TRACE_FUNCTION_WINDOW   = "TraceFunctionWindow";
      private const string TYPENAME_MASTER_VALUES           = "MasterValues";
      private const string TYPENAME_SCRIPT_VALUES           = "ScriptValues";
      private const string TYPENAME_TRACER_VALUES           = "TracerValues";
      private const string TYPENAME_PREF_DIALOG_DATA        = "PrefDialogData";
      private const string TYPENAME_WORKSPACE_DATA          = "WorkspaceData";
      private const string TYPENAME_I2CSTUDIO_DOC           = "I2cStudioDoc";
      private const string TYPENAME_FRAMEWORK_DATA          = "FrameworkData";
      private const string TYPENAME_MASTER_DATA_CONTROL     = "MasterDataControl";
      private const string TYPENAME_MASTERDATA_TREEVIEW     = "MasterDataTreeViewControl";
      private const string TYPENAME_VERSION_CONTROL         = "VersionControl";
      private const string TYPENAME_VERSION_INFO            = "VersionInfo";
#endregion 

#region Version 2.1
      /// <summary>
      /// Version numbers are only selectors for the rename tables: 0 is the oldest format and 1 the
      /// newer one. Comparisons such as "version &lt; VERSION_21" rely on this ascending order.
      /// </summary>
      private const uint VERSION_21                         = 1;
      private const string TYPENAME_ADC_VALUES_V21          = "TraceFunctionWindow.AdcValues";
      private const string TYPENAME_HARDWARE_VALUES_V21     = "HardwareValues";
      private const string TYPENAME_MASTER_VALUES_V21       = "MasterFunctionWindow.MasterValues";
      private const string TYPENAME_SCRIPT_VALUES_V21       = "ScriptFunctionWindow.ScriptValues";
      private const string TYPENAME_TRACER_VALUES_V21       = "TraceFunctionWindow.TracerValues";
#endregion
#region Version 2.0
      private const uint  VERSION_20                        = 0;
      private const string TYPENAME_ADC_VALUES_V20          = "TraceFunctionWindow.BoardValues.CAdcValues";
      private const string TYPENAME_HARDWARE_VALUES_V20     = "BoardValues.CHardwareValues";
      private const string TYPENAME_MASTER_VALUES_V20       = "MasterFunctionWindow.BoardValues.CMasterValues";
      private const string TYPENAME_SCRIPT_VALUES_V20       = "ScriptFunctionWindow.BoardValues.CScriptValues";
      private const string TYPENAME_TRACER_VALUES_V20       = "TraceFunctionWindow.BoardValues.CTracerValues";
#endregion

      /// <summary>
      /// This is the stripped class name used to choose renames and prefixes. It is null when the
      /// two-argument constructor was used.
      /// </summary>
      private string                   m_class_name;
      /// <summary>
      /// This is the stream's own type name. The stripping of the namespace depends on the
      /// constructor used, and it feeds the HardwareValues prefix.
      /// </summary>
      private string                   m_old_full_typename;
      private SerializationInfo        m_info;
      private StreamingContext         m_context;

      /// <summary>
      /// Basic constructorr. If this constructor is used, the information about the serialized object could
      /// be wrong what means that serialization could fail. If written, use the constructor of this class where the
      /// class name is passed!
      /// </summary>
      /// <param name="info">The actual serialization information</param>
      /// <param name="context">The context that describes the origin and destination of the serialized stream.</param>
      public ExtendedSerializationInfo(SerializationInfo info, StreamingContext context)
      {
         this.m_class_name = null;
         m_context         = context;
         m_info            = info;
         // This keeps the full type name with its namespace and leaves the class name null. As a
         // result, none of the class-specific renames or prefixes in GetOldVarName and
         // GetTypeNamePrefix apply to objects built with this constructor.
         m_old_full_typename = info.FullTypeName;
      }

      /// <summary>
      /// Preferred constructoer wich has to be used. It is necessary to know the type name of the object to be serialized.
      /// To avoid problems with the class names used by the serializatiuon, set a string where the name of the class of the object is contained.
      /// </summary>
      /// <param name="class_name"> Used to pass the name of the class, which should be serialized</param>
      /// <param name="info"> The actual serialization information</param>
      /// <param name="context">The context that describes the origin and destination of the serialized stream.</param>
      public ExtendedSerializationInfo(string class_name, SerializationInfo info, StreamingContext context)
      {
         // Both names are stripped of the namespace so they compare equal to the TYPENAME_
         // constants.
         this.m_class_name = BuildFullTypeName(class_name);
         m_context         = context;
         m_info            = info;
         m_old_full_typename = BuildFullTypeName(info.FullTypeName);
      }

      /// <summary>
      /// Return a serialized array list
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public ArrayList GetArrayList(string var_name)
      {
         try
         {
            return (ArrayList)m_info.GetValue(var_name, typeof(System.Collections.ArrayList));
         }
         catch (SerializationException)
         {
            // The trace-window special cases run only after the direct lookup under the new name
            // has failed. They rebuild the list from indexed entries instead of looking for a
            // single stored ArrayList.
            try
            {
               //special case for TfwTraceWindow
               if (m_class_name == TYPENAME_TRACE_FUNCTION_WINDOW)
               {
                  if (var_name == "m_output_control_info")
                     return GetSerializationInfo();
                  else if (var_name == "m_output_control_size")
                     return GetOutputControlSize();
               }
               //try old typename
               return(ArrayList)m_info.GetValue(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21), typeof(System.Collections.ArrayList));
            }
            catch(SerializationException)
            {
               try
               {
                  //try old typename and old varname
                  string old_long_var_name = GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20);
                  return (ArrayList)m_info.GetValue(old_long_var_name, typeof(System.Collections.ArrayList));
               }
               catch (SerializationException e)
               {
                  throw e;
               }
            }
         }
      }

      /// <summary>
      /// A generic version of Method GetArrayList(string var_name). Written for a smooth transistion from System.ArrayList to GenericList<>
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public List<T> GetGenericList<T>(string var_name)
      {
         List<T> return_value = null;

         // Generic lists have no fallback to old names. A missing key throws
         // SerializationException directly to the caller.
         return_value = (List<T>)m_info.GetValue(var_name, typeof(List<T>));

         return return_value;
      }

      /// <summary>
      /// A special version of Method GetArrayList(string var_name) used for GenericList<>
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public List<string> GetGenericArrayList<T>(string var_name)
      {
         List<string> return_value = null;

         // Strings are stored as a string[] and copied into a new list. Passing a null array to
         // the List constructor throws ArgumentNullException.
         string[] object_list = (string[])m_info.GetValue(var_name, typeof(string[]));
         return_value = new List<string>(object_list);
        
         return return_value;
      }

      /// <summary>
      /// A special version of Method GetArrayList(string var_name) used for GenericList<>
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public List<OutputControl.Serialization> GetGenericOutputControlInfoList(string var_name)
      {
         List<OutputControl.Serialization> return_value = null;

         OutputControl.Serialization[] object_list = null;

         try
         {
            object_list = (OutputControl.Serialization[])m_info.GetValue(var_name, typeof(OutputControl.Serialization[]));
            return_value = new List<OutputControl.Serialization>(object_list);
         }
         catch (InvalidCastException)
         {
            ArrayList cast_list = GetArrayList("m_output_control_info");
            object_list = (OutputControl.Serialization[])cast_list.ToArray(typeof(OutputControl.Serialization));
         }

         return_value = new List<OutputControl.Serialization>(object_list);

         return return_value;
      }

      /// <summary>
      /// Special method to read the Schedulers list. It could not work for old files (<= Version 2.0).
      /// If there is something wrong, an empty scheduler list is returned.
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <returns>List of schedulers</returns>
      public Schedulers GetSchedulersList(string var_name)
      {
         // Any failure, including a cast failure on an element, returns the list built so far.
         // Schedulers added before the failing element remain in the result, so a partial list is
         // possible as well as an empty one.
         Schedulers scheduler_list = new Schedulers();
         try
         {
            ArrayList object_list = GetArrayList(var_name);
            for(int i = 0; i < object_list.Count; i++)
            {
               scheduler_list.Add((Scheduler)object_list[i]);
            }
         }
         catch(SerializationException)
         {
            // if some exception is thrown the Schedulers object returnd is empty
            // no need to do anything else here, just avoid crashing:
         }
         catch (SystemException)
         {
            // if some exception is thrown the Schedulers object returnd is empty
         }
         return scheduler_list;
      }

      /// <summary>
      /// Return a serialized boolean
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public bool GetBoolean(string var_name)
      {
         try
         {
            return m_info.GetBoolean(var_name);
         }
         catch (SerializationException)
         {
            try
            {
               //now try again with old type name and old type version
               return m_info.GetBoolean(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21));
            }
            catch (SerializationException)
            {
               try
               {
                  //now try again with old type name and old type version
                  return m_info.GetBoolean(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20));
               }
               catch (SerializationException e)
               {
                  throw e;
               }
            }
         }
      }

      /// <summary>
      /// Because tpye was changed from enum to uint in Version2.0 an old version must be converted.
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <returns>Bus type</returns>
      public BusTypes GetBusType(string var_name)
      {
         try
         {
            // The bus type is stored as a uint and cast to the enum without a range check. A
            // stored number with no named member still comes back as that numeric value.
            return (BusTypes)m_info.GetUInt32(var_name);
         }
         catch (SerializationException)
         {
            try
            {
               //now try again with old type name and old type version
               return (BusTypes)m_info.GetUInt32(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21));
            }
            catch (SerializationException)
            {
               try
               {
                  //now try again with old type name and old type version
                  return (BusTypes)m_info.GetUInt32(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20));
               }
               catch (SerializationException e)
               {
                  throw e;
               }
            }
         }
      }

      /// <summary>
      /// Return a serialized byte
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public byte GetByte(string var_name)
      {
         try
         {
            return m_info.GetByte(var_name);
         }
         catch (SerializationException)
         {
            try
            {
               //now try with old type name and old type version
               return m_info.GetByte(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21));
            }
            catch (SerializationException)
            {
               try
               {
                  //now try with old type name and old type version
                  return m_info.GetByte(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20));
               }
               catch (SerializationException e)
               {
                  throw e;
               }
            }
         }
      }

      /// <summary>
      /// Special method for getting ArrayListByte from serialization stream. Trigger arrays of old files
      /// are read byte by byte.
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public ArrayListByte GetArrayListByte(string var_name)
      {
         m_info.GetEnumerator();
         ArrayListByte return_value = new ArrayListByte();

         try
         {
            return_value.ByteArray = (byte[])m_info.GetValue(var_name, typeof(byte[]));
            return return_value;
         }
         catch (SerializationException)
         {
            try
            {
               return_value.ByteArray = (byte[])m_info.GetValue(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21), typeof(byte[]));
               return return_value;
            }
            catch (SerializationException)
            {
               int index = 0;
               // Only names starting with "m_trigger" use the per-byte layout of version 2.0.
               // Every other byte array is still read as one stored byte[].
               if(var_name.StartsWith("m_trigger"))
               {
                  // Old trigger arrays are read as exactly 37 single-byte entries, keys [0] to
                  // [36]. If any entry is missing, GetByte throws and no partial array is
                  // returned.
                  byte[] byte_list = new byte[37];
                  for(index = 0; index < byte_list.Length; index++)
                  {
                     byte_list[index] = m_info.GetByte(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20) + index.ToString() + "]");
                  }
                  return_value.ByteArray = byte_list;
                  return return_value;
               }
               
               return_value.ByteArray = (byte[])m_info.GetValue(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20), typeof(byte[]));
               return return_value;
            }
         }
      }

      /// <summary>
      /// Return a serialized 32-bit integer
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public int GetInt32(string var_name)
      {
         try
         {
            return m_info.GetInt32(var_name);
         }
         catch (SerializationException)
         {
            try
            {
               //now try again with old type name and old type version
               return m_info.GetInt32(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21));
            }
            catch (SerializationException)
            {
               try
               {
                  //now try again with old type name and old type version
                  return m_info.GetInt32(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20));
               }
               catch (SerializationException e)
               {
                  throw e;
               }
            }
         }
      }

      /// <summary>
      /// Return serialized DORLENEX map data
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public DorlenexMap.SerializationData GetDorlenexMap(string var_name)
      {
         try
         {
            // DORLENEX map data has only one fallback, the same name under a fixed
            // "TraceFunctionWindow." prefix. No per-version renaming is applied.
            return (DorlenexMap.SerializationData)m_info.GetValue(var_name, typeof(DorlenexMap.SerializationData));
         }
         catch (SerializationException)
         {
            try
            {
               //now try again with old version value
               return (DorlenexMap.SerializationData)m_info.GetValue("TraceFunctionWindow." + var_name, typeof(DorlenexMap.SerializationData));
            }
            catch (SerializationException e)
            {
               throw e;
            }
         }
      }

      /// <summary>
      /// Special method for getting the layout. If old format is found, its type is converted
      /// </summary>
      /// <param name="chosen_layout">Name of the current layout</param>
      public ToolBarControl.ETfwLayout GetLayout(string chosen_layout)
      {
         try
         {
            // The layout is stored as a uint and cast to the enum. The only fallback is the
            // "TraceFunctionWindow."-prefixed key, with no renaming.
            return (ToolBarControl.ETfwLayout)m_info.GetUInt32(chosen_layout);
         }
         catch (SerializationException)
         {
            try
            {
               //now try with old type name and old type version
               return (ToolBarControl.ETfwLayout)m_info.GetUInt32("TraceFunctionWindow." + chosen_layout);
            }
            catch (SerializationException e)
            {
               throw e;
            }
         }
      }

      /// <summary>
      /// Gets the serialization info of an output control
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public OutputControl.Serialization GetOutputControlSerializationInfo(string var_name)
      {
         try
         {
            // This goes through GetValue, so the old-name fallbacks and the exception wrapping
            // there apply here too.
            return (OutputControl.Serialization)GetValue(var_name, typeof(OutputControl.Serialization));
         }
         catch (SerializationException e)
         {
            throw e;
         }
      }

      /// <summary>
      /// Return a serialized string
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public string GetString(string var_name)
      {
         try
         {
            return m_info.GetString(var_name);
         }
         catch (SerializationException)
         {
            try
            {
               //now try again with old version value
               return m_info.GetString(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21));
            }
            catch (SerializationException)
            {
               //now try again with old version value
               return m_info.GetString(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20));
            }
         }
      }

      /// <summary>
      /// Method to read type of document string(String) and split the values (Enum and Value).
      /// </summary>
      /// <param name="type_of_doc_string">The variable name of the object to be reloaded</param>
      /// <returns>The object containing BoardType and SerialNumber</returns>
      public TypeOfDoc GetTypeOfDoc(string type_of_doc_string)
      {
         TypeOfDoc type_of_doc = new TypeOfDoc();
         // A null string returns null before any parsing, and so does an unknown board name.
         // Callers must therefore handle null as well as a filled TypeOfDoc.
         if (type_of_doc_string == null)
            return null;
         try
         {
            // The board type is the text before the first space. If the string has no space,
            // IndexOf returns -1 and Substring throws, which ends in a null result. The board name
            // must match an enum name exactly, including case.
            string boardtype_string = type_of_doc_string.Substring(0, type_of_doc_string.IndexOf(" "));
            if (boardtype_string == BoardType.Master_BA600.ToString())
               type_of_doc.BoardType = BoardType.Master_BA600;
            else if (boardtype_string == BoardType.Master_PCI.ToString())
               type_of_doc.BoardType = BoardType.Master_PCI;
            else if (boardtype_string == BoardType.Slave_BA600.ToString())
               type_of_doc.BoardType = BoardType.Slave_BA600;
            else if (boardtype_string == BoardType.Slave_ESA.ToString())
               type_of_doc.BoardType = BoardType.Slave_ESA;
            else if (boardtype_string == BoardType.Trace_MCA600.ToString())
               type_of_doc.BoardType = BoardType.Trace_MCA600;
            else if (boardtype_string == BoardType.Master_S3.ToString())
               type_of_doc.BoardType = BoardType.Master_S3;
            else if (boardtype_string == BoardType.Master_S4.ToString())
               type_of_doc.BoardType = BoardType.Master_S4;
            else
               return null;

            // The serial number is the text between the first 'x' and the last character, so the
            // last character is always dropped. For "Master_PCI (0x1A2F)" the length is 19 and the
            // 'x' is at index 13, which gives a length of 19 - 13 - 2 = 4 and the text "1A2F".
            // None of the board names listed above contains an 'x', so the first 'x' is the one in
            // the serial part.
            int serialnumber_length = type_of_doc_string.Length - type_of_doc_string.IndexOf("x") - 2;
            string serialnumber_string = type_of_doc_string.Substring(type_of_doc_string.IndexOf("x") + 1, serialnumber_length);

            // throws Exception: Der auszuwertende String "01B" ist falsch formatiert. if no serialnumber is in type_of_doc_string. 
            // This could occour if a simulated file is opened.
            type_of_doc.SerialNumber = UInt16.Parse(serialnumber_string, NumberStyles.HexNumber);
         }
         catch (SystemException)
         {
            return null;
         }

         return type_of_doc;
      }

      /// <summary>
      /// Return a serialized UInt32
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public UInt32 GetUInt32(string var_name)
      {
         try
         {
            return m_info.GetUInt32(var_name);
         }
         catch (SerializationException)
         {
            try
            {
               //now try again with old version value
               return m_info.GetUInt32(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21));
            }
            catch (SerializationException)
            {
               try
               {
                  //now try again with old version value
                  return m_info.GetUInt32(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20));
               }
               catch (SerializationException)
               {
                  // The bare throw keeps the original stack trace of the failing lookup of version
                  // 2.0.
                  throw;
               }
            }
         }
      }

      /// <summary>
      /// Returns a serialized UInt16
      /// In old framework version ushort were serialized in principle correct. But the ushort was the first object serialized of the shared framework data object.
      /// Because of error in framework (BUGREPORT:MISC:106) the framework data object was not deserialized but a serialization exception was thrown. But until this
      /// exception the ushorts were deserialized without errors in case of SimBa. In case of TOPAS(TFW) the last values of the frustoom operation device are read correct and after 
      /// that finally the same serialization exception is thrown.
      /// 
      /// TOPAS bug:
      /// TOPAS(TFW) save in the ushorts in framework data object info[delete_after_load] and info[action]. The mistake within the framework has the consequence that the ushorts hwType and
      /// busType of the operation device in the frustoom window are not deserialized. So instead of 2(OperationBusTypes.ISA) and 22(OperationHardwareTypes.FRUSTOOM)the value 0 is the result.
      /// The result is as following:
      /// A TOPAS(TFW) Framework save action throws an exception, because FrustoomMasterAdvanced pci bus is not chosen(ushort value 22 is mapped, but in the internal serialized framework data object
      /// frusoom is the selected operation hardware type and this type could not operated on via pci bus). If delete_after_load is set via TOPAS(TFW) framework save operation the wrong value
      /// for ushort is used because this ushort is read out correct in version 2.1 but not for older frameworks. In that case trace window openes, closes and opens again. 
      /// A framework save operation did work correctly.
      /// 
      /// SimBa bug: 
      /// SimBa(SimTFW) has this problem to 100 %. Every saved file with SimTFW is unusable, because all values for selected bus opration hardware are ushorts and are read incorrect in every case
      /// of the mistake within the deserialization of the serialized framework data object. The bug does not occures in all cases for SimTFW. For TopTFW all hardware assigned is read out correct.
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      public UInt16 GetUShort(string var_name)
      {
         // UInt16 values are read only under the given name. There is no fallback to old type or
         // field names.
         return m_info.GetUInt16(var_name);
      }

      /// <summary>
      /// Return a serialized object
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="object_type">The type of the object we try to get</param>
      public object GetValue(string var_name, Type object_type)
      {
         try
         {
            return m_info.GetValue(var_name, object_type);
         }
         catch (SerializationException)
         {
            try
            {
               //now trya again with old version values
               Object value1 = m_info.GetValue(GetTypeNamePrefix(m_class_name, VERSION_21) + "." + GetOldVarName(var_name, VERSION_21), GetOldObjectType(object_type, VERSION_21));
               return CreateNewObject(value1, VERSION_21);
            }
            catch (SerializationException)
            {
               try
               {
                  //now try again with new type name and old type version
                  Object value0 = m_info.GetValue(GetTypeNamePrefix(m_class_name, VERSION_20) + "." + GetOldVarName(var_name, VERSION_20), GetOldObjectType(object_type, VERSION_20));
                  return CreateNewObject(value0, VERSION_20);
               }
               catch (SerializationException e)
               {
                  throw e;
               }
            }
         }
         catch(SystemException e)
         {
            throw new SerializationException(e.Message);
         }
      }

      private string BuildFullTypeName(string full_typename)
      {
         // Every occurrence of the namespace text is removed, for example
         // "brabevex.I2cStudio.TraceFunctionWindow" becomes "TraceFunctionWindow". The class-name
         // comparisons elsewhere depend on this stripped form. A null argument throws
         // NullReferenceException.
         return full_typename.Replace("brabevex.I2cStudio.", String.Empty);
      }

      /// <summary>
      /// Gets old var name
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="version">version number</param>
      private string GetOldVarName(string var_name, uint version)
      {
         //overwritte class/var names
         if(var_name.EndsWith(TYPENAME_VERSION_INFO) || m_class_name == TYPENAME_VERSION_CONTROL)
            return "VersionControl.Version_Info";
         
         if (m_class_name == TYPENAME_MASTER_FUNCTION_WINDOW)
         {
            return GetSpecialMasterFunctionWindowControlName(var_name, version);
         }
         if (m_class_name == TYPENAME_MASTERDATA_TREEVIEW)
         {
            return GetSpecialMasterDataTreeViewName(var_name, version);
         }
         if(m_class_name == TYPENAME_I2CSTUDIO_DOC)
         {
            return GetSpecialI2cStudioDocName(var_name, version);
         }
         if(m_class_name == TYPENAME_FRAMEWORK_DATA)
         {
            return GetSpecialFrameworkDataName(var_name, version);
         }
         if(m_class_name == TYPENAME_TRACE_FUNCTION_WINDOW)
         {
            return GetSpecialTraceFunctionWindowName(var_name, version);
         }
         if(m_class_name == TYPENAME_WORKSPACE_DATA)
         {
            return GetSpecialWorkspaceDataName(var_name, version);
         }
         // The default rule for version 2.0 lowercases the first character, for example
         // "LineWidth" becomes "lineWidth". An empty var_name makes Substring throw
         // ArgumentOutOfRangeException, not SerializationException, so it is not handled by the
         // fallback chains of the getters.
         if(version == VERSION_20)
         {
            if (m_class_name == TYPENAME_SCRIPT_VALUES)
            {
               return GetSpecialScriptValueName(var_name);
            }
            //default:
            return var_name.Substring(0,1).ToLower() + var_name.Substring(1);
         }
         else //for all other namespaces var name in:
         {
            //default:
            return var_name;
         }
      }

      /// <summary>
      /// Gets old object type
      /// </summary>
      /// <param name="type">The type of any object</param>
      /// <param name="version">version number</param>
      private Type GetOldObjectType(Type type, uint version)
      {
         // This must stay paired with CreateNewObject. The old Version read from the file is only
         // converted back to a VersionControl there, so GetValue returns the type the caller asked
         // for.
         if(type == typeof(VersionControl))
            return typeof(Version);
         else
            return type;
      }

      /// <summary>
      /// Creates new object
      /// </summary>
      /// <param name="old_object">Objectg from serialzed file</param>
      /// <param name="version">version number</param>
      private object CreateNewObject(object old_object, uint version)
      {
         //to create the object we have always to know how it was converted
         if(old_object is Version)
         {
            // Older files stored a plain Version where newer ones store a VersionControl. The old
            // value is wrapped here: its Revision feeds the constructor and the Version itself
            // becomes VersionInfo. Any other object is returned unchanged.
            VersionControl new_version = new VersionControl(((Version)old_object).Revision);
            new_version.VersionInfo = old_object as Version;
            return new_version;
         }
         else
            return old_object;
      }

      /// <summary>
      /// Special method for trace window to get the size
      /// </summary>
      private ArrayList GetOutputControlSize()
      {
         // The count is read through GetUInt32, so it goes through the renaming fallbacks, for
         // example "m_numberOfControls" in version 2.0. A missing count is treated as zero.
         uint number_of_controls = 0;
         try
         {
            number_of_controls = GetUInt32("m_number_of_controls");
         }
         catch (SerializationException)
         {
            number_of_controls = 0;
         }
         ArrayList size_of_controls = new ArrayList();

         //special case for number of controls: there is no m_number_of_controls for first version
         if(number_of_controls == 0)
         {
            Size time_viewer_size = new Size();
            Size message_viewer_size = new Size();
            Size data_viewer_size = new Size();

            try
            {
               data_viewer_size.Width = m_info.GetInt32(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_timeViewerWidth");
               // A stored width of zero leaves the list empty, and the remaining five fields are
               // not read.
               if (data_viewer_size.Width != 0)
               {
                  data_viewer_size.Height = m_info.GetInt32(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_timeViewerHeight");
                  message_viewer_size.Width = m_info.GetInt32(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_messageViewerWidth");
                  message_viewer_size.Height = m_info.GetInt32(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_messageViewerHeight");
                  time_viewer_size.Width = m_info.GetInt32(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_dataViewerWidth");
                  time_viewer_size.Height = m_info.GetInt32(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_dataViewerHeight");
                  // The order of insertion here (data, message, time) decides which size each
                  // output control gets.
                  size_of_controls.AddRange(new object[] { data_viewer_size, message_viewer_size, time_viewer_size });
               }
            }
            catch (SerializationException e)
            {
               throw e;
            }
         }
         else
         {
            int i;
            try
            {
               // Each size is a separate entry indexed from 0 to count - 1. If the newer field
               // spelling fails, the loop below retries every index with the spelling of version
               // 2.0.
               for (i = 0; i < number_of_controls; i++)
               {
                  string temp_number_of_controls = ".m_output_control_size[" + i.ToString() + "]";
                  size_of_controls.Insert(i, m_info.GetValue(TYPENAME_TRACE_FUNCTION_WINDOW + temp_number_of_controls, typeof(Size)));
               }
            }
            catch (SerializationException)
            {
               try
               {
                  for (i = 0; i < number_of_controls; i++)
                  {
                     string temp_number_of_controls = ".m_outputControl_Size[" + i.ToString() + "]";
                     size_of_controls.Insert(i, m_info.GetValue(TYPENAME_TRACE_FUNCTION_WINDOW + temp_number_of_controls, typeof(Size)));
                  }
               }
               catch (SerializationException e)
               {
                  throw e;
               }
            }
         }
         return size_of_controls;
      }

      /// <summary>
      /// Special method for trace window to get the output control serialization
      /// </summary>
      private ArrayList GetSerializationInfo()
      {
         uint number_of_controls = GetUInt32("m_number_of_controls");
         ArrayList serialization_list = new ArrayList();

         // Each control index is resolved on its own: first the newer indexed key, then the old
         // indexed key, then the three fixed viewer fields.
         for (int i = 0; i < number_of_controls; i++)
         {
            try
            {
               string temp_number_of_controls = ".m_output_control_info[" + i.ToString() + "]";
               serialization_list.Insert(i, (OutputControl.Serialization)m_info.GetValue(TYPENAME_TRACE_FUNCTION_WINDOW + temp_number_of_controls, typeof(OutputControl.Serialization)));
            }
            catch (SerializationException)
            {
               try
               {
                  string temp_number_of_controls = ".m_outputControl_Info[" + i.ToString() + "]";
                  serialization_list.Insert(i, (OutputControl.Serialization)m_info.GetValue(TYPENAME_TRACE_FUNCTION_WINDOW + temp_number_of_controls, typeof(OutputControl.Serialization)));
               }
               catch (SerializationException)
               {
                  // Fields that are missing stay null, so the list can contain null entries.
                  OutputControl.Serialization time_viewer    = null;
                  OutputControl.Serialization message_viewer = null;
                  OutputControl.Serialization data_viewer    = null;

                  try
                  {
                     time_viewer = (OutputControl.Serialization)m_info.GetValue(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_time_viewer_info", typeof(OutputControl.Serialization));
                  }
                  catch (SerializationException)
                  {
                     time_viewer = null;
                  }

                  try
                  {
                     data_viewer = (OutputControl.Serialization)m_info.GetValue(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_data_viewer_info", typeof(OutputControl.Serialization));
                  }
                  catch (SerializationException)
                  {
                     data_viewer = null;
                  }

                  try
                  {
                     message_viewer = (OutputControl.Serialization)m_info.GetValue(TYPENAME_TRACE_FUNCTION_WINDOW + ".m_message_viewer_info", typeof(OutputControl.Serialization));
                  }
                  catch (SerializationException)
                  {
                     message_viewer = null;
                  }

                  // This fallback appends three entries for every index it handles. With a count
                  // above one, the list can therefore hold more entries than there are controls.
                  // The order is time, message, data.
                  serialization_list.AddRange(new object[] { time_viewer, message_viewer, data_viewer });
               }
            }
            
         }
         return serialization_list;
      }

      /// <summary>
      /// Special method for FrameworkData alignment
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="version">version number</param>
      private string GetSpecialFrameworkDataName(string var_name, uint version)
      {
         string new_name = "";

         switch (var_name)
         {
            case "framework_preferences":
               // For version 2.0 the preferences were stored as "I2cDialogDataItems". Every other
               // FrameworkData rename below applies regardless of version.
               if (version == VERSION_20)
               {
                  new_name = "I2cDialogDataItems";
               }
               else if (version == VERSION_21)
               {
                  new_name = var_name;
               }
               break;
            case "workspace_path":
               {
                  new_name = "WorkspacePath";
               }
               break;
            case "workspace_name":
               {
                  new_name = "WorkspaceName";
               }
               break;
            case "state_of_framework_window":
               {
                  new_name = "WindowState";
               }
               break;
            case "recent_file_list":
               {
                  new_name = "RecentFiles";
               }
               break;
            case "recent_workspace_list":
               {
                  new_name = "RecentWorkspaces";
               }
               break;    
            case "used_lpt_port":
               {
                  new_name = "UsedLptPort";
               }
               break;
            case "statusbar_visible_flag":
               {
                  new_name = "StatusBarVisible";
               }
               break;
            case "toolbar_visible_flag":
               {
                  new_name = "ToolBarVisible";
               }
               break;
            case "workspace_visible":
               {
                  new_name = "WorkspaceVisible";
               }
               break;
            case "workspace_width":
               {
                  new_name = "WorkspaceWidth";
               }
               break;
            case "remote_scheduler_list":
               {
                  new_name = "ListOfRemoteScheduler";
               }
               break;
            default:
               {
                  new_name = var_name;
               }
               break;
         }
         return new_name;
      }

      /// <summary>
      /// Special method for I2cStudioDoc alignment
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="version">version number</param>
      private string GetSpecialI2cStudioDocName(string var_name, uint version)
      {
         string new_name = "";

         switch (var_name)
         {
            // I2cStudioDoc fields were renamed for both old versions. Version 2.1 uses lowercase
            // with underscores, and version 2.0 uses capitalised words after "m_".
            case "i2c_document_type":
               if (version == VERSION_21)
               {
                  new_name = "m_doc_type";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_DocType";
               }
               break;
            case "i2c_document_path":
               if (version == VERSION_21)
               {
                  new_name = "m_path";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_Path";
               }
               break;
            case "i2c_document_relative_path":
               if (version == VERSION_21)
               {
                  new_name = "m_relativ_path";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_RelativPath";
               }
               break;
            case "i2c_document_filename":
               if (version == VERSION_21)
               {
                  new_name = "m_filename";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_Filename";
               }
               break;
            case "i2c_document_file_extension":
               if (version == VERSION_21)
               {
                  new_name = "m_file_extension";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_FileExtension";
               }
               break;
            case "i2c_document_title":
               if (version == VERSION_21)
               {
                  new_name = "m_text";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_Text";
               }
               break;
            case "is_open_flag":
               if (version == VERSION_21)
               {
                  new_name = "m_is_opened";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_IsOpened";
               }
               break;
            case "used_hardware":
               if (version == VERSION_21)
               {
                  new_name = "m_type_of_board";
               }
               else if (version == VERSION_20)
               {
                  new_name = "m_TypeOfBoard";
               }
               break;
            default:
               {
                  new_name = var_name;
               }
               break;
         }
         return new_name;
      }

      /// <summary>
      /// Special method for MasterFunctionWindow alignment
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="version">version number</param>
      private string GetSpecialMasterFunctionWindowControlName(string var_name, uint version)
      {
         switch(var_name)
         {
            case "m_master_data_control":
               // Only version 2.0 files use "masterDataControl". Version 2.1 files and newer keep
               // the current name.
               if(version < VERSION_21)
                  return "masterDataControl";
               else
                  return var_name;
            default:
               return var_name;
         }
      }

      /// <summary>
      /// Special method for MasterDataTreeViewControl alignment
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="version">version number</param>
      private string GetSpecialMasterDataTreeViewName(string var_name, uint version)
      {
         switch(var_name)
         {
            // These renames apply to every version. They are returned without a version check.
            case "number_of_i2c_messages":
               return "NumI2cMsgs";
            case "number_of_smb_messages":
               return "NumSmbMsgs";
            default:
               return var_name;
         }
      }

      /// <summary>
      /// Special method for Script Values alignment
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      private string GetSpecialScriptValueName(string var_name)
      {
         string new_name = "";

         switch (var_name)
         {
            case "StartupObject":
               {
                  new_name = "theStartObject";
               }
               break;
            case "References":
               {
                  new_name = "theReferences";
               }
               break;
            case "Script":
               {
                  new_name = "theScript";
               }
               break;
            default:
               {
                  new_name = var_name;
               }
               break;
         }

         // The switch always assigns a name, so this check is only a guard that keeps an empty
         // string from being returned.
         if (new_name == "")
         {
            new_name = var_name;
         }
         return new_name;
      }

      /// <summary>
      /// Special method for TraceFunctionWindow alignment
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="version">version number</param>
      private string GetSpecialTraceFunctionWindowName(string var_name, uint version)
      {
         string new_name = "";

         // Keys are compared exactly and case-sensitively. Any name not listed is returned
         // unchanged for both versions.
         switch (var_name)
         {
            //special case: align versions of TfwTraceFunctionWindow
            case "m_find_dialog_info":
               if (version == VERSION_20)
                  new_name = "m_findDialogInfo";
               break;
            // Trigger arrays changed shape between versions. Files of version 2.1 hold the whole
            // byte[] under a name ending in "[0]". Files of version 2.0 hold one byte per entry,
            // so only the open prefix "m_triggerData[" is returned here. GetArrayListByte appends
            // the index and the closing "]", for example "...m_triggerData[5]".
            case "m_trigger_data":
               if (version == VERSION_21)
                  new_name = "m_trigger_data[0]";
               else if (version == VERSION_20)
                  new_name = "m_triggerData[";
               break;
            case "m_trigger_dont_care":
               if (version == VERSION_21)
                  new_name = "m_trigger_dont_care[0]";
               else if (version == VERSION_20)
                  new_name = "m_triggerDontCare[";
               break;
            case "m_number_of_controls":
               if (version == VERSION_20)
                  new_name = "m_numberOfControls";
               break;
            case "m_output_control_info":
               if (version == VERSION_20)
                  new_name = "m_outputControl_Info";
               break;
            case "m_output_control_size":
               if (version == VERSION_20)
                  new_name = "m_outputControl_Size";
               break;
            case "m_single_layout_last_tp":
               if (version == VERSION_20)
                  new_name = "m_layout_1_last_tp";
               break;
            case "m_combined_layout_last_tp":
               if (version == VERSION_20)
                  new_name = "m_layout_2_last_tp";
               break;
            case "m_address_checked":
               if (version == VERSION_20)
                  new_name = "m_Address_checked";
               break;
            case "m_length_checked":
               if (version == VERSION_20)
                  new_name = "m_Length_checked";
               break;
            case "m_flags_checked":
               if (version == VERSION_20)
                  new_name = "m_Flags_checked";
               break;
            case "m_message_number_checked":
               if (version == VERSION_20)
                  new_name = "m_MessageNumber_checked";
               break;
            case "m_absolute_time_checked":
               if (version == VERSION_20)
                  new_name = "m_AbsoluteTime_checked";
               break;
            case "m_idle_time_checked":
               if (version == VERSION_20)
                  new_name = "m_IdleTime_checked";
               break;
            case "m_message_time_checked":
               if (version == VERSION_20)
                  new_name = "m_MessageTime_checked";
               break;
            case "m_line_width":
               if (version == VERSION_20)
                  new_name = "m_lineWidth";
               break;
            case "m_start_message":
               if (version == VERSION_20)
                  new_name = "m_startMessage";
               break;
            case "m_stop_message":
               if (version == VERSION_20)
                  new_name = "m_stopMessage";
               break;
            default:
               new_name = var_name;
               break;
         }

         // Cases with no rename for the given version leave new_name empty. This restores the
         // unchanged name, so version 2.1 falls through to the current field name.
         if (new_name == "")
         {
            new_name = var_name;
         }
         return new_name;
      }

      /// <summary>
      /// Special method for WorkspaceData alignment
      /// </summary>
      /// <param name="var_name">The variable name of the object to be reloaded</param>
      /// <param name="version">version number</param>
      private string GetSpecialWorkspaceDataName(string var_name, uint version)
      {
         // The name starts out unchanged, so only the document list is renamed. Every other
         // WorkspaceData field keeps its current name.
         string new_name = var_name;

         switch (var_name)
         {

            case "i2c_document_list":
               if (version == VERSION_20)
               {
                  new_name = "documentList";
               }
               else if(version == VERSION_21)
               {
                  new_name = "m_document_list";
               }
               break;
            default:
               break;
         }

         return new_name;
      }

      /// <summary>
      /// Returns the type name of the serialized object
      /// </summary>
      /// <param name="class_name">The class name of the object to be reloaded</param>
      /// <param name="version">the version of the i2cremote dll from which the serialized file is originated</param>
      private string GetTypeNamePrefix(string class_name, uint version)
      {
         string prefix = null;

         // VERSION_20 uses the nested "BoardValues" type names. Every other version value uses the
         // 2.1 names.
         if(version == VERSION_20)
         {
            switch(class_name)
            {
               case "AdcValues":
                  prefix = TYPENAME_ADC_VALUES_V20;
                  break;
               // This case matches the bare class name "HardwareValues". The constant happens to
               // hold exactly that text.
               case TYPENAME_HARDWARE_VALUES_V21:
                  // The hardware values prefix is built from the stream's own type name with the
                  // namespace removed, not from a fixed constant. The result therefore depends on
                  // which object is being deserialized.
                  prefix = m_old_full_typename + ".BoardValues.CHardwareValues";
                  break;
               case TYPENAME_MASTER_VALUES:
                  prefix = TYPENAME_MASTER_VALUES_V20;
                  break;
               case TYPENAME_SCRIPT_VALUES:
                  prefix = TYPENAME_SCRIPT_VALUES_V20;
                  break;
               case TYPENAME_TRACER_VALUES:
                  prefix = TYPENAME_TRACER_VALUES_V20;
                  break;
            }
         }
         else
         {
            switch(class_name)
            {
               case "AdcValues":
                  prefix = TYPENAME_ADC_VALUES_V21;
                  break;
               case TYPENAME_HARDWARE_VALUES_V21:
                  prefix = m_old_full_typename + ".HardwareValues";
                  break;
               case TYPENAME_MASTER_VALUES:
                  prefix = TYPENAME_MASTER_VALUES_V21;
                  break;
               case TYPENAME_SCRIPT_VALUES:
                  prefix = TYPENAME_SCRIPT_VALUES_V21;
                  break;
               case TYPENAME_TRACER_VALUES:
                  prefix = TYPENAME_TRACER_VALUES_V21;
                  break;
            }
         }

         //not version dependend
         if(prefix == null)
         {
            switch(class_name)
            {
               case TYPENAME_MASTER_FUNCTION_WINDOW:
                  prefix = TYPENAME_MASTER_FUNCTION_WINDOW;
                  break;
               case TYPENAME_SCRIPT_FUNCTION_WINDOW:
                  prefix = TYPENAME_SCRIPT_FUNCTION_WINDOW;
                  break;
               case TYPENAME_TRACE_FUNCTION_WINDOW:
                  prefix = TYPENAME_TRACE_FUNCTION_WINDOW;
                  break;
               case TYPENAME_PREF_DIALOG_DATA:
                  prefix = TYPENAME_PREF_DIALOG_DATA;
                  break;
               case TYPENAME_I2CSTUDIO_DOC:
                  prefix = TYPENAME_I2CSTUDIO_DOC;
                  break;
               case TYPENAME_FRAMEWORK_DATA:
                  prefix = TYPENAME_FRAMEWORK_DATA;
                  break;
               case TYPENAME_MASTER_DATA_CONTROL:
               case TYPENAME_MASTERDATA_TREEVIEW:
                  prefix = TYPENAME_MASTER_DATA_CONTROL;
                  break;
               //special case for type "WorkspaceData" class wise we don't have to distinguish two versions
               //because old file formats can't be read by this framework revision(conversion would be too complex).
               case TYPENAME_WORKSPACE_DATA:
                  prefix = TYPENAME_WORKSPACE_DATA;
                  break;
               default:
                  // The default uses the field m_class_name and ignores the class_name argument.
                  // When the class name is null, which is the case after the first constructor,
                  // the prefix is null and the fallback keys built by the callers start with a
                  // bare ".".
                  prefix = m_class_name;
                  break;
            }
         }
         return prefix;
      }
   }
}
