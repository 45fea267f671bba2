using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Exceptions of this class will be thrown back by all interfaces defined in this directory.
	/// </summary>
	public class ExceptionDorlenexMaster: ExceptionMaster
	{
		/// <summary>
		/// Constructor with message argument
		/// </summary>
		/// <param name="msg">The exception message</param>
		public ExceptionDorlenexMaster(string msg): base(msg)
		{}
	}

	/// <summary>
	/// The master interface to use a device described with an DORLENEX file.
	/// </summary>
	/// <remark>
	/// The exceptions defined in this package are thrown back by all interfaces defined in this directory.
	/// They could be converted into an ExceptionI2cApi exception using AsI2cApiException().
	/// </remark>
	public sealed partial class DorlenexMaster
	{
		/// <summary>
		/// Constructor which allows to use the DorlenexMasterTx and DorlenexMasterRx classes
		/// independently.
		/// </summary>
		/// <param name="board">The opened board.</param>
		/// <param name="dorlenex_map">An DORLENEX file map.</param>
		public DorlenexMaster(Board board, DorlenexMap dorlenex_map)
		{
			m_board	   = board;
			m_dorlenex_map = dorlenex_map;
			
			if (board == null)
			{
				m_tx = null;
				m_rx = null;
			}
			else
			{
				HardwareInfo hw = m_board.HardwareInfoOfOpenBoard;
				if (hw.software_licenses.dorlenex == false)
					throw new ExceptionDorlenexLicense();
		
				m_tx = new DorlenexMasterTx(board, dorlenex_map);
				m_rx = new DorlenexMasterRx(board, dorlenex_map);
			}
		}

		/// <summary>
		/// Every register of the specified DORLENEX device which are able to send data (e.g. read-only registers)
		/// will be placed in groups. Registers which are connected to the same bits are placed to the same group.
		/// The get_Values method returns a list of groups.
		///
		/// If two or more registers are connected to one another, all the values from them are
		/// placed in one group. The user have to ensure that these two registers are updated
		/// at the same time to ensure data consistency. Values placed in the same group are guarantee
		/// to be updated at the same time when the TransferData method is called.
		/// </summary>
		/// <param name="i2c_addr">The device specified with the I2C bus address respectively the Bus Alias.</param>
		/// <returns>
		/// Group of values. 
		/// All values from registers which are able to send data are placed inside these groups.</returns>
		public ValueGroups GetValueGroups(I2cAddress i2c_addr)
		{
			int i;
			DorlenexDevice dorlenex_device;
			ArrayList groups = new ArrayList();
			
			dorlenex_device = m_dorlenex_map.GetDorlenexDevice(i2c_addr);
			
			for (i = 0; i < dorlenex_device.values.Count; i++)
			{
				ArrayList new_value = new ArrayList();
				new_value.Add(dorlenex_device.values[i]);
				groups.Add(new_value);
			}
			
		
			FindGroups(groups); // now we can find the groups
		
			// convert the rawdata i have to the output data
			return Convert(groups, dorlenex_device);
		}

		/// <summary>
		/// Sends or receives data of the specified group to the DORLENEX device.
		/// </summary>
		/// <param name="msg">The message containing a group formerly returned by GetValues().</param>
		public void TransferData(DorlenexMasterMessage msg)
		{
			if (m_board == null)
				throw new ExceptionDorlenexLicense();

			HardwareInfo hw = m_board.HardwareInfoOfOpenBoard;
			if (hw.software_licenses.dorlenex == false)
				throw new ExceptionDorlenexLicense();
		
			if (msg is DorlenexMasterMessageTx)
				m_tx.TransferData(msg as DorlenexMasterMessageTx);
			else if (msg is DorlenexMasterMessageRx)
				m_rx.TransferData(msg as DorlenexMasterMessageRx);
		}


		private bool ContainSameRegister(DorlenexDevice.Value val1, DorlenexDevice.Value val2)
		{
			int i, i2;
			string reg1, reg2;
			
			for (i = 0; i < val1.sources.Count; i++)
			{
				DorlenexDevice.Value.Source s1 = val1.sources[i] as DorlenexDevice.Value.Source;
				reg1   = s1.reg;
				
				for (i2 = 0; i2 < val2.sources.Count; i2++)
				{
					DorlenexDevice.Value.Source s2 = val2.sources[i2] as DorlenexDevice.Value.Source;
					reg2 = s2.reg;
					

					if (string.Compare(reg1, reg2) == 0)
						return true;
				}	
			}

			return false;
		}
		
		
		private bool IsMergeNecessary(ArrayList val1, ArrayList val2)
		{
			int i, i2;
			DorlenexDevice.Value value1, value2;
			
			
			for (i = 0; i < val1.Count; i++)
			{
				value1 = val1[i] as DorlenexDevice.Value;
				
				for (i2 = 0; i2 < val2.Count; i2++)
				{
					value2 = val2[i2] as DorlenexDevice.Value;
					
					if (ContainSameRegister(value1, value2) == true)
						return true;
				}	
			}
			return false;
		}
		
		private void Merge(ArrayList values, int index1, int index2)
		{
			int i;
			ArrayList g1, g2;

			g1 = values[index1] as ArrayList;
			g2 = values[index2] as ArrayList;
				
			// add items from group2 to group1
			for (i = 0; i < g2.Count; i++)
				g1.Add(g2[i]);
				
			//remove the group2
			values.RemoveAt(index2);
		}

		private void FindGroups(ArrayList values)
		{
			int i, i2;
			ArrayList item1, item2;
			
			// find groups
			// start with the first item in values
			for (i = 0; i < (values.Count - 1); i++)
			{
				// take the first item for comparison
				item1 = values[i] as ArrayList;
				
				// start with the second item
				// If there is an item to merge with the first one, the item will be
				// added to the first item and the item will be deleted.
				
				for (i2 = i + 1; i2 < values.Count; i2++)
				{
					// take this items
					item2 = values[i2] as ArrayList;

					// we have to merge?
					if ( IsMergeNecessary(item1, item2) == true)
					{
						Merge(values, i, i2);
						
						// we have to go back one step because item1 is changed!!!
						i  = i - 1;
						break;
					}
				}
			}
		}

		private ValueGroups Convert(ArrayList groups, DorlenexDevice dorlenex_device)
		{
			int i, i2;
			ArrayList inner;
			ValueGroups.ValueGroup new_group;
			ValueGroups ret = new ValueGroups();

			for (i = 0; i < groups.Count; i++)
			{
				inner = groups[i] as ArrayList;
				new_group = new ValueGroups.ValueGroup();
				ret.Add(new_group);

				for (i2 = 0; i2 < inner.Count; i2++)
				{
					ValueGroups.ValueGroup.Value v = new ValueGroups.ValueGroup.Value(inner[i2] as DorlenexDevice.Value, dorlenex_device);

					new_group.Add(v);
				}
			}
			
			return ret;
		}

		/// <summary>
		/// 
		/// </summary>
		public sealed partial class ValueGroups : ArrayList
		{
			/// <summary>
			/// From the base class cast to the appropiate reference type.
			/// </summary>
			[System.Runtime.CompilerServices.IndexerName("ItemAsValueGroup")]
			public new ValueGroup this[int index]
			{
				get	{ return base[index] as ValueGroup; }
			}

			/// <summary>
			/// 
			/// </summary>
			public sealed partial class ValueGroup : ArrayList
			{
				/// <summary>
				/// From the base class cast to the appropiate reference type .
				/// </summary>
				[System.Runtime.CompilerServices.IndexerName("ItemAsValue")]
				public new Value this[int index]
				{
					get	{ return base[index] as Value; }
				}

				/// <summary>
				/// 
				/// </summary>
				public sealed partial class Value
				{
					/// <summary>
					/// 
					/// </summary>
					/// <param name="val"></param>
					/// <param name="dorlenex_device"></param>
					public Value(DorlenexDevice.Value val, DorlenexDevice dorlenex_device)
					{
						m_value = val;
						m_device = dorlenex_device;
						m_type  = dorlenex_device.types[val.type_name] as DorlenexDevice.Type;

						if (m_type is DorlenexDevice.TypeString)
						{
							string allowed_ascii = ( (DorlenexDevice.TypeString)m_type ).allowed_ascii;
							m_type_ascii = dorlenex_device.types[allowed_ascii] as DorlenexDevice.TypeAscii;
						}
						else
							m_type_ascii = null;
					}

					/// <summary>
					/// Value of the name attribute of the value element.
					/// </summary>
					public string Name
					{
						get { return m_value.name; }
					}

					/// <summary>
					/// An object with the specific data of the type element.
					/// </summary>
					public DorlenexDevice.Type Type
					{
						get { return m_type; }
					}

					/// <summary>
					/// An object which holds the allowed ascii values in case of a string type.
					/// </summary>
					public DorlenexDevice.TypeAscii TypeAscii
					{
						get { return m_type_ascii; }
					}

					/// <summary>
					/// Access direction of this value.
					/// </summary>
					public DorlenexDevice.Value.Direction Direction
					{
						get { return m_value.direction; }
					}

					/// <summary>
					/// Value of the unit attribute of the value element.
					/// </summary>
					public string Unit
					{
						get { return m_value.unit; }
					}

					/// <summary>
					/// Value of the id attribute of the value element.
					/// </summary>
					public string Id
					{
						get { return m_value.id; }
					}
					
					internal DorlenexDevice.Value DorlenexValue
					{
						get { return m_value; }
					}

					internal DorlenexDevice Device
					{
						get { return m_device; }
					}

					private DorlenexDevice.Value m_value;
					private DorlenexDevice m_device;
					private DorlenexDevice.Type m_type;
					private DorlenexDevice.TypeAscii m_type_ascii;
				}
			}
		}

		private Board m_board;
		private DorlenexMap m_dorlenex_map;
		private ValueGroups m_value_groups;
		private DorlenexMasterTx m_tx;
		private DorlenexMasterRx m_rx;
	}

	/// <summary>
	/// Common class for the DorlenexMasterMessageTx and DorlenexMasterMessageRx class.
	/// </summary>
	public abstract partial class DorlenexMasterMessage
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="i2c_addr">The I2C address of the addressed DORLENEX device.</param>
		/// <param name="value_group">A value group returned by DorlenexMaster.GetValueGroups() to
		/// specify the access.</param>
		/// <param name="check_range">If true, a Range Check is made when sending down a
		/// value to the DORLENEX device.</param>
		public DorlenexMasterMessage(I2cAddress i2c_addr, DorlenexMaster.ValueGroups.ValueGroup value_group, bool check_range)
		{
			int i;
		
			m_value_group = value_group;
			m_i2c_addr    = i2c_addr;
			m_check_range = check_range;
			m_data		  = new object[m_value_group.Count];
			
			for (i = 0; i < m_value_group.Count; i++)
				m_data[i] = null;
		}

		/// <summary>
		/// The addressed value group. One of the values of type ValueGroup delivered by DorlenexMaster.GetValues.
		/// </summary>
		public DorlenexMaster.ValueGroups.ValueGroup ValueGroup
		{
			get { return m_value_group; }
		}

		/// <summary>
		/// The I2C address.
		/// </summary>
		public I2cAddress Address
		{
			get { return m_i2c_addr; }
		}

		/// <summary>
		/// Amount of data elements in the Message object.
		/// This is the amount of values in the addressed group defined in the Value Group ValueGroup.
		/// </summary>
		public int DataCount
		{
			get { return m_data.Length; }
		}

		/// <summary>
		/// The DORLENEX type of a value specified with its index.
		/// </summary>
		/// <param name="index">Index of the data in the ValueGroup. 
		/// ValueGroup.Length returns the maximum index.</param>
		/// <returns></returns>
		public DorlenexDevice.Type get_Type(int index)
		{
			return ValueGroup[index].Type as DorlenexDevice.Type;
		}

		/// <summary>
		/// Sets a character id a TypeAscii case.
		/// </summary>
		/// <param name="index">Index of the data in the registerGroup. registerGroup.Length
		/// returns the maximum index.</param>
		/// <param name="data">The character (e.g 's').</param>
		public void set_DataAsAscii(int index, char data)
		{
			DorlenexDevice.TypeAscii type_ascii;
			
			type_ascii = get_Type(index) as DorlenexDevice.TypeAscii;
			
			if (type_ascii == null)
				throw new ExceptionDorlenexMaster("This value is not of type ASCII.");

			if ( (m_check_range == true) && (type_ascii.IsValid(data) == false) )
				throw new ExceptionDorlenexMaster("This specified character is not valid.");

			m_data[index] = data;
		}

		/// <summary>
		/// Sets a string. See also set_DataAsAscii.
		/// </summary>
		/// <param name="index">Index of the data in the registerGroup. registerGroup.Length
		/// returns the maximum index.</param>
		/// <param name="data">The string.</param>
		public void set_DataAsString(int index, string data)
		{
			DorlenexDevice.TypeString type_string;
			
			type_string = get_Type(index) as DorlenexDevice.TypeString;

			if (type_string == null)
				throw new ExceptionDorlenexMaster("This value is not of type string.");

			if (m_check_range == true)
			{
				if (data.Length > type_string.max_length)
					throw new ExceptionDorlenexMaster("This specified string is to long.");

				DorlenexDevice.TypeAscii type_ascii = m_value_group[index].TypeAscii;

				for (int i = 0; i < data.Length; i++)
				{
					if (type_ascii.IsValid(data[i]) == false)
						throw new ExceptionDorlenexMaster("This specified string contains an invalid character.");
				}
			}

			m_data[index] = data;
		}

		/// <summary>
		/// Gets the string data.
		/// </summary>
		/// <param name="index">Index of the data in the ValueGroup. 
		/// ValueGroup.Length returns the maximum index.</param>
		/// <returns></returns>
		public string get_DataAsString(int index)
		{
			if (m_data[index] == null)
                throw new ExceptionDorlenexMaster("No data available.");
   
			if (get_Type(index) is DorlenexDevice.TypeString == false)
				throw new ExceptionDorlenexMaster("This value is not of type string.");

			return m_data[index] as string;
		}

		/// <summary>
		/// Sets an array. A ArrayListByte class is used to transport the data.
		/// </summary>
		/// <param name="index">Index of the data in the registerGroup. Value group length
		/// returns the maximum index.</param>
		/// <param name="data">The data.</param>
		public void set_DataAsArray(int index, ArrayListByte data)
		{
			DorlenexDevice.TypeArray type_array;
			
			type_array = get_Type(index) as DorlenexDevice.TypeArray;

			if (type_array == null)
				throw new ExceptionDorlenexMaster("This value is not of type array.");

			if ( (m_check_range == true) && (data.Count > type_array.length) )
				throw new ExceptionDorlenexMaster("This specified array is to long.");

			m_data[index] = data;
		}

		/// <summary>
		/// Gets the a ArrayListByte object with the data.
		/// </summary>
		/// <param name="index">Index of the data in the registerGroup. Value group length
		/// returns the maximum index.</param>
		/// <returns></returns>
		public ArrayListByte get_DataAsArray(int index)
		{
			if (m_data[index] == null)
				throw new ExceptionDorlenexMaster("No data available.");

			if (get_Type(index) is DorlenexDevice.TypeArray == false)
				throw new ExceptionDorlenexMaster("This value is not of type array.");

			return m_data[index] as ArrayListByte;
		}
		
		/// <summary>
		/// Sets an (unsigned) integer.
		/// </summary>
		/// <param name="index">Index of the data in the ValueGroup (group of 
		/// values). ValueGroup.Length returns the maximum index.</param>
		/// <param name="data">The integer.</param>
		public void set_DataAsUInt(int index, UInt32 data)
		{
			DorlenexDevice.TypeInt type_int;
			
			type_int = get_Type(index) as DorlenexDevice.TypeInt;
			if (type_int == null)
				throw new ExceptionDorlenexMaster("This value is not of type integer.");
			if (type_int.signed_value == true)
				throw new ExceptionDorlenexMaster("This value is a signed value.");

			if (m_check_range == true)
			{
                if ( (data < type_int.start_range_u) || (data > type_int.stop_range_u) )
 					throw new ExceptionDorlenexMaster("This specified value is out of range.");		
			}

			m_data[index] = data;
		}

		/// <summary>
		/// Sets a signed integer.
		/// </summary>
		/// <param name="index">Index of the data in the ValueGroup (group of 
		/// values). ValueGroup.Length returns the maximum index.</param>
		[System.Runtime.CompilerServices.IndexerName("DataAsInt")]
		public int this[int index]
		{
			set
			{
				DorlenexDevice.TypeInt type_int;

				type_int = get_Type(index) as DorlenexDevice.TypeInt;
				if (type_int == null)
					throw new ExceptionDorlenexMaster("This value is not of type integer.");
				if (type_int.signed_value == false)
					throw new ExceptionDorlenexMaster("This value is an unsigned value.");

				if (m_check_range == true)
				{
					if ( (value < type_int.start_range_s) || (value > type_int.stop_range_s) )
						throw new ExceptionDorlenexMaster("This specified value is out of range.");		
				}

				m_data[index] = (UInt32)value;
			}
		}	

		private DorlenexMaster.ValueGroups.ValueGroup  m_value_group;
		private I2cAddress					m_i2c_addr;
		private bool						m_check_range;			// flag wheter to check the range or not
		private object[]					m_data;					// container for data
	}

	/// <summary>
	/// Access the specified DORLENEX device.
	/// <p>
	/// Accessing means that a message is send to or received from an DORLENEX device. This message contains only 
	/// values from the same group. A group is specified through GetValues. When executing TransferData all
	/// values in the specified group will be sent or received.
	/// </p>
	/// <p>
	/// Every value has a type which can be specified with get_Type (see also DorlenexMasterMessage.get_Type). Depending in the type of the value a specific access method have to be used. A value of type "string" has to be
	/// accessed through "set_DataAsString".
	/// </p>
	/// </summary>
	public sealed class DorlenexMasterMessageTx: DorlenexMasterMessage
	{
		/// <summary>
		/// For constructor description see class DorlenexMessage.
		/// </summary>
		/// <param name="i2c_addr"></param>
		/// <param name="value_group"></param>
		public DorlenexMasterMessageTx(I2cAddress i2c_addr, DorlenexMaster.ValueGroups.ValueGroup value_group): base(i2c_addr, value_group, true)
		{}
	}

	/// <summary>
	/// Access the specified DORLENEX device.
	/// <p>
	/// Accessing means that a message is send to or received from an DORLENEX device. This message contains only 
	/// values from the same group. A group is specified through GetValues. When executing TransferData all
	/// values in the specified group will be received.
	/// </p>
	/// <p>
	/// Every value has a type which can be specified with get_Type (see also DorlenexMasterMessage.get_Type). Depending in the type of the value a specific access method have to be used. A value of type "string" has to be
	/// accessed through "DataAsString".
	/// </p>
	/// </summary>
	public sealed class DorlenexMasterMessageRx: DorlenexMasterMessage
	{
		/// <summary>
		/// For constructor description see class DorlenexMessage.
		/// </summary>
		/// <param name="i2c_addr"></param>
		/// <param name="value_group"></param>
		public DorlenexMasterMessageRx(I2cAddress i2c_addr, DorlenexMaster.ValueGroups.ValueGroup value_group): base(i2c_addr, value_group, false)
		{}
	}
}
