/*
 * A Windows Forms user control whose members are virtual defaults: Export does nothing, the
 * settings property hands back an empty bag and ignores assignments, and the format extension is
 * empty. Derived controls can report progress percentages and format changes through two events.
 * The nested Serialization class keeps settings in a Hashtable and stores them as two parallel
 * lists of keys and values, rebuilding the table when they are read back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class ExportControl :
		System.Windows.Forms.UserControl
	{
		public delegate void StatusEventHandler(int percent);
		public event StatusEventHandler StatusEvent;
		protected void OnStatusEvent(int percent) { 
			if(StatusEvent != null)
				StatusEvent(percent); 
		}

		public delegate void FormatEventHandler(string format_extension);
		public event FormatEventHandler FormatChangedEvent;
		protected void OnFormatChangedEvent(string format_extension) { 
			if(FormatChangedEvent != null)
				FormatChangedEvent(format_extension); 
		}

		[Serializable]
		public class Serialization : ISerializable {
			public Hashtable m_values;

			public Serialization () {
				m_values = new Hashtable();
			}

			public Serialization (System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
			{
				ArrayList key_list = (ArrayList)info.GetValue("names", typeof(ArrayList));
				ArrayList value_list = (ArrayList)info.GetValue("values", typeof(ArrayList));

				// If the two lists differ in length the constructor returns early, leaving
				// m_values null.
				if(key_list.Count != value_list.Count)
					return;

				//copy the data into member variables
				m_values = new Hashtable();
				// Keys and values are paired by index, so key i goes with value i; a duplicate key
				// makes Hashtable.Add throw.
				for(int x = 0; x < key_list.Count; ++x) {
					m_values.Add(key_list[x], value_list[x]);
				}

			}
			
			public void GetObjectData (System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
			{
				// Split out the keys and values  
				IDictionaryEnumerator ienum;
				ArrayList key_list = new ArrayList();
				ArrayList value_list = new ArrayList();

				ienum = m_values.GetEnumerator();
				ienum.Reset();
				while(ienum.MoveNext()) {
					key_list.Add(ienum.Key);
					value_list.Add(ienum.Value);
				}

				info.AssemblyName = "I2cStudio";
				info.AddValue("names", key_list);
				info.AddValue("values", value_list);
			}

			public override int GetHashCode()
			{
				IDictionaryEnumerator ienum;
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				ienum = m_values.GetEnumerator();
				ienum.Reset();
				while(ienum.MoveNext()) {
					sb.Append(ienum.Key);
					sb.Append(ienum.Value);
				}

				// The hash comes from the concatenated key and value text in enumeration order, so
				// a single pair "a" with "bc" hashes the same as "ab" with "c", since both give
				// "abc".
				return sb.ToString().GetHashCode();
			}
		}

		public ExportControl() {}
		public ExportControl (DorlenexTraceValueList dorlenex_trace_value_list, HardwareInfo hw_info) {}

		public virtual void Export (string path) {}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Serialization SerializationInfo {
			get { 
				// Each read returns a new empty instance.
				return new Serialization();
			}
			set {}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string Format_Extension {
			get { return ""; }
		}

	}
}
