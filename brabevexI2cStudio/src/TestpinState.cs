/*
 * Holds the level a test pin must have, HIGH, LOW or DONTCARE, and checks a measured level against
 * it. The enum field is marked NonSerialized, so ISerializable writes the condition's name under
 * the key "m_condition", and the deserializing constructor turns that name back into the enum.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	#region generic serialization for form settings

	[Serializable]
	public class TestpinState : ISerializable
	{
		[NonSerialized]
        private ECondition m_condition;
    	private const string m_value_name_high		= "HIGH";
    	private const string m_value_name_low		= "LOW";
    	private const string m_value_name_dontcare	= "DONTCARE";

		public ECondition Condition
		{
			get { return m_condition; }
			set { m_condition = value; }
		}
        
        /// <summary>
        /// HIGH matches only true and LOW only false, while DONTCARE compares the input with itself
        /// and so matches both; for example, LOW with true sets match to false, and false == true
        /// returns false.
        /// </summary>
        public bool Match (bool condition)
        {
        	bool match =  false;
        	
        	switch (m_condition)
        	{
        		case ECondition.HIGH:		match = true;  break;
        		case ECondition.LOW:		match = false; break;
        		case ECondition.DONTCARE:	match = condition;  break;
        	}
        	
        	return match == condition;
        }
        
        public bool Equals (TestpinState obj)
        {
        	return m_condition == obj.m_condition;
        }

        public enum ECondition
        {
        	HIGH,
        	LOW,
        	DONTCARE
        }

        public override string ToString ()
		{
			return GetValueName ();
		}
		
		private string GetValueName ()
		{
			switch (m_condition)
			{
				case ECondition.HIGH: return m_value_name_high;
				case ECondition.LOW:  return m_value_name_low;
				default:              return m_value_name_dontcare;
			}
		}

		/// <summary>
		/// Accepts only the three exact, case-sensitive names and throws ArgumentException for
		/// anything else, such as "high".
		/// </summary>
		private void SetValueByName (string name)
		{
			m_condition = ECondition.DONTCARE;
			
			if (name.Equals (m_value_name_high))    { m_condition = ECondition.HIGH;     return; }
			if (name.Equals (m_value_name_low))     { m_condition = ECondition.LOW;      return; }
			if (name.Equals (m_value_name_dontcare)){ m_condition = ECondition.DONTCARE; return; }
	
			throw new ArgumentException("Invalid Parameter: " + name);
		}

        /// <summary>
        /// Leaves the condition at the enum default, HIGH, its first member.
        /// </summary>
        public TestpinState()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        	try
			{
				info.AddValue ("m_condition", GetValueName());
			}
			catch (Exception e)
			{
				Framework.ExceptionHandler(e, "Serialization failed", this.GetType().FullName, "private void GetObjectData(...)", Framework.EExceptionPriority.HIGH);
			}
        }

        /// <summary>
        /// Any failure, such as a missing key or an unknown name, is reported at NORMAL priority
        /// and the condition becomes DONTCARE.
        /// </summary>
        public TestpinState(SerializationInfo info, StreamingContext context)
        {
        	try
        	{
        		string name = info.GetString("m_condition");
        		SetValueByName (name);
			}
			catch (Exception e)
			{
				Framework.ExceptionHandler(e, "Deserialization failed. Setting default value.", this.GetType().FullName, "public TestpinState (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)", Framework.EExceptionPriority.NORMAL);
        		m_condition = ECondition.DONTCARE;
			}
		}
	}
	#endregion
}
