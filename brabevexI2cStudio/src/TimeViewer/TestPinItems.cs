using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace brabevex.I2cStudio.TimeViewer 
{
	/// <summary>
	/// TestPinItem abstract class for all possible test pin signals
	/// </summary>
	public abstract class TestPinItem 
	{
		public abstract TestPinItemType Type { get; set; }
	}


	#region internalTransition
	/// <summary>
	/// Internal transition item holds transition with begin and end coordinates.
	/// The intLowHigh, intHighLow or intStop events can be safed inside this item.
	/// This is used during data acquisition, so this type of item is internal only.
	/// </summary>
	public class internalTransition : TestPinItem, ICloneable
	{
		private BigInteger m_temp = new BigInteger();

		public TestPinItemType m_type = TestPinItemType.intLowHigh;
		private BigInteger m_x1_coord = new BigInteger();
		/// <summary>
		/// X2 starts at zero, so AsTransition gives -1 for it whenever the offset is positive and
		/// X2 was never set.
		/// </summary>
		private BigInteger m_x2_coord = 0;

		#region ICloneable Members

		public object Clone()
		{
			internalTransition clone = new internalTransition();

			clone.Type		= m_type;
			// Both coordinates are cloned so the copy does not share BigInteger instances with
			// this item.
			clone.X1Coord	= (BigInteger)m_x1_coord.Clone();
			clone.X2Coord	= (BigInteger)m_x2_coord.Clone();

			return clone;
		}

		public Transition AsTransition(BigInteger biOffset)
		{
			Transition t = new Transition();

			// A coordinate before the offset cannot be shown relative to it, so it becomes -1. For
			// example, offset 100 with x1 40 gives -1, and x1 130 gives 30.
			if(biOffset > m_x1_coord)
			{
				m_temp = -1;
			}
			else
			{
				// m_temp is a shared field, so calling this on one instance from two threads at
				// once can mix the results.
				m_temp = m_x1_coord - biOffset;
			}

			// IntValue narrows the value to int, so a distance past the int range will not keep
			// its value.
			t.X1Coord = m_temp.IntValue();
         
			if(biOffset > m_x2_coord)
			{
				m_temp = -1;
			}
			else
			{
				m_temp = m_x2_coord - biOffset;
			}
			
			t.X2Coord = m_temp.IntValue();

			// Solange es nur die folgenden Typen gibt kann dieses hier folgen
			if(m_type == TestPinItemType.intLowHigh)
			{
				t.Type = TestPinItemType.LowHigh;
			}
			else if(m_type == TestPinItemType.intHighLow)
			{
				t.Type = TestPinItemType.HighLow;
			}
			else if (m_type == TestPinItemType.intArea)
			{
				t.Type = TestPinItemType.Area;
			}
			else if (m_type == TestPinItemType.intNotDrawable)
			{
				t.Type = TestPinItemType.NotDrawable;
			}
			else if (m_type == TestPinItemType.intStartHigh)
			{
				t.Type = TestPinItemType.StartHigh;
			}
			else if (m_type == TestPinItemType.intStartLow)
			{
				t.Type = TestPinItemType.StartLow;
			}
			else if (m_type == TestPinItemType.intStop)
			{
				t.Type = TestPinItemType.Stop;
			}

			return t;
		}
		#endregion

		public override TestPinItemType Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		public BigInteger X1Coord
		{
			get
			{
				return m_x1_coord;
			}
			set
			{
				m_x1_coord = value;
			}
		}

		public BigInteger X2Coord
		{
			get
			{
				return m_x2_coord;
			}
			set
			{
				m_x2_coord = value;
			}
		}
	}
	#endregion

	
	#region Transition
	/// <summary>
	/// external transition item holds transition with begin and end coordinates.
	/// The LowHigh, HighLow, Area or Stop events can be safed inside this item.
	/// This is used during time acquisition, so this type of item is visible
	/// to the user.
	/// </summary>
	public class Transition : TestPinItem, ICloneable
	{
		/// <summary>
		/// Starts as the internal intLowHigh kind, so code that builds one must set the display
		/// type itself.
		/// </summary>
		public TestPinItemType m_type = TestPinItemType.intLowHigh;
		private int m_x1_coord;
		private int m_x2_coord;

		#region ICloneable Members

		public object Clone()
		{
			Transition clone = new Transition();

			clone.Type = m_type;
			clone.X1Coord = m_x1_coord;
			clone.X2Coord = m_x2_coord;

			return clone;
		}
		#endregion

		public override TestPinItemType Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		public int X1Coord
		{
			get
			{
				return m_x1_coord;
			}
			set
			{
				m_x1_coord = value;
			}
		}
      
		public int X2Coord
		{
			get
			{
				return m_x2_coord;
			}
			set
			{
				m_x2_coord = value;
			}
		}
	}
	#endregion

	
	#region Transition2
	/// <summary>
	/// external transition item holds transition with begin and end coordinates.
	/// The LowHigh, HighLow, Area or Stop events can be safed inside this item.
	/// This is used during time acquisition, so this type of item is visible
	/// to the user.
	/// </summary>
	public class Transition2 : TestPinItem, ICloneable
	{
		/// <summary>
		/// Coordinates are unsigned, so unlike Transition this type cannot hold -1 for a point
		/// before the offset.
		/// </summary>
		public TestPinItemType m_type = TestPinItemType.intLowHigh;
		private ulong m_x1_coord;
		private ulong m_x2_coord;

		#region ICloneable Members

		public object Clone()
		{
			Transition2 clone = new Transition2();

			clone.Type = m_type;
			clone.X1Coord = m_x1_coord;
			clone.X2Coord = m_x2_coord;

			return clone;
		}
		#endregion

		public override TestPinItemType Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		public ulong X1Coord
		{
			get
			{
				return m_x1_coord;
			}
			set
			{
				m_x1_coord = value;
			}
		}
      
		public ulong X2Coord
		{
			get
			{
				return m_x2_coord;
			}
			set
			{
				m_x2_coord = value;
			}
		}
	}
	#endregion
}   
