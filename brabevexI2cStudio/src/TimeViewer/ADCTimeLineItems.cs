/*
 * Defines the items a signal time-line view holds: a list item with BigInteger x bounds, a
 * pretrigger line, and line, point and rectangle items with int coordinates. Each class derives
 * from SignalItem, reports its kind through an overridden read-only Type, and offers a write-only
 * SetType to change it. Each implements ICloneable by building a new instance and copying fields
 * across. The point, rectangle and pretrigger clones copy only their coordinates, so they start
 * again from their default type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;

namespace brabevex.I2cStudio.TimeViewer 
{
	#region SignalLIST
	/// <summary>
	/// Sample point to be added to list 
	/// </summary>
	public class internalSignalList : SignalItem, ICloneable
	{
		/// <summary>
		/// Defaults to intLine. Type has no setter here, so after construction the kind changes
		/// only through SetType or by writing this public field.
		/// </summary>
		public SignalItemType m_type = SignalItemType.intLine;
		/// <summary>
		/// Each BigInteger field starts as its own new instance, so the getters do not return null
		/// unless a setter is given null.
		/// </summary>
		private BigInteger m_x1_coord = new BigInteger();
		private BigInteger m_x2_coord = new BigInteger();
		private BigInteger m_x_trigger = new BigInteger();
		/// <summary>
		/// Starts at -1 until Index is assigned.
		/// </summary>
		private int m_index = -1;
		private double m_intervall;
		private ulong m_life_counter;
		/// <summary>
		/// Public, and created empty by the constructor, so it is not null unless something outside
		/// replaces it.
		/// </summary>
		public System.Collections.ArrayList arrIntGraphList;

		public internalSignalList() 
		{
			arrIntGraphList = new ArrayList();
		}

		#region ICloneable Members

		public object Clone()
		{
			internalSignalList m_clone = new internalSignalList();

			m_clone.m_type			= m_type;
			m_clone.m_x1_coord		= (BigInteger)m_x1_coord.Clone();
			m_clone.m_x2_coord		= (BigInteger)m_x2_coord.Clone();
			m_clone.m_index			= m_index;
			m_clone.m_intervall		= m_intervall;
			m_clone.m_life_counter	= m_life_counter;
			m_clone.m_x_trigger		= m_x_trigger;
			// ArrayList.Clone is shallow: the clone gets its own list, so adding or removing
			// entries leaves this one unchanged, but both lists hold the same element objects.
			m_clone.arrIntGraphList	= (System.Collections.ArrayList)arrIntGraphList.Clone();

			return m_clone;
		}


		/// <summary>
		/// ulong is a value type, so this returns the same number as LifeCounter as an independent
		/// value; changing the result does not touch the counter.
		/// </summary>
		public ulong LifeCounterClone()
		{
			ulong counter = m_life_counter;
			return counter;
		}

		#endregion

		/// <summary>
		/// Read-only override of the SignalItem type; the write-only SetType below is the property
		/// path for changing m_type.
		/// </summary>
		public override SignalItemType Type
		{
			get
			{
				return m_type;
			}
		}

		public SignalItemType SetType
		{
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

		public BigInteger PreTriggerXCoord
		{
			get
			{
				return m_x_trigger;
			}
			set
			{
				m_x_trigger = value;
			}
		}

		public int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				m_index = value;
			}
		}

		public double Intervall
		{
			get
			{
				return m_intervall;
			}
			set
			{
				m_intervall = value;
			}
		}

		public ulong LifeCounter
		{
			get
			{
				return m_life_counter;
			}
			set
			{
				m_life_counter = value;
			}
		}
	}
	#endregion

	/// <summary>
	/// Pretrigger signal item.
	/// </summary>
	public class PretriggerLine : SignalItem , ICloneable
	{
		/// <summary>
		/// Starts as Pretrigger. Clone does not copy this field, so a clone reports Pretrigger even
		/// after SetType has changed the original.
		/// </summary>
		public SignalItemType m_type = SignalItemType.Pretrigger; 
		private int m_x_coord;

		#region ICloneable Members

		public object Clone()
		{
			PretriggerLine clone = new PretriggerLine();
         
			clone.X1Coord = m_x_coord;

			return clone;
		}

		#endregion

		public override SignalItemType Type
		{
			get
			{
				return m_type;
			}
		}

		public SignalItemType SetType
		{
			set
			{
				m_type = value;
			}
		}
      
		public int X1Coord
		{
			get
			{
				return m_x_coord;
			}
			set
			{
				m_x_coord = value;
			}
		}
	}
	/// <summary>
	/// Signal impulse represented by a line with begin and end coordinates
	/// </summary>
	public class SignalLine : SignalItem , ICloneable
	{
		/// <summary>
		/// Has no initializer, so a new SignalLine holds the enum's zero value until SetType is
		/// called.
		/// </summary>
		public SignalItemType m_type;
		private int m_x1_coord;
		private int m_y1_coord;
		private int m_x2_coord;
		private int m_y2_coord;
   
		#region ICloneable Members

		public object Clone()
		{
			// The type is copied along with the coordinates, so the clone keeps this line's type.
			SignalLine clone = new SignalLine();
			clone.m_type = m_type;

			clone.X1Coord = m_x1_coord;
			clone.Y1Coord = m_y1_coord;
			clone.X2Coord = m_x2_coord;
			clone.Y2Coord = m_y2_coord;

			return clone;
		}
		#endregion

		public override SignalItemType Type
		{
			get
			{
				return m_type;
			}
		}

		public SignalItemType SetType
		{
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
      
		public int Y1Coord
		{
			get
			{
				return m_y1_coord;
			}
			set
			{
				m_y1_coord = value;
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

		public int Y2Coord
		{
			get
			{
				return m_y2_coord;
			}
			set
			{
				m_y2_coord = value;
			}
		}
	}
   
	/// <summary>
	/// Sample point signal item.
	/// </summary>
	public class SignalPoint : SignalItem, ICloneable
	{
		/// <summary>
		/// Clone copies only the two coordinates, so a clone starts as SamplePoint whatever SetType
		/// gave the original.
		/// </summary>
		public SignalItemType m_type = SignalItemType.SamplePoint;
		private int m_x1_coord;
		private int m_y1_coord;

		#region ICloneable Members

		public object Clone()
		{
			SignalPoint clone = new SignalPoint();
         
			clone.X1Coord = m_x1_coord;
			clone.Y1Coord = m_y1_coord;

			return clone;
		}
		#endregion

		public override SignalItemType Type
		{
			get
			{
				return m_type;
			}
		}

		public SignalItemType SetType
		{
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
      
		public int Y1Coord
		{
			get
			{
				return m_y1_coord;
			}
			set
			{
				m_y1_coord = value;
			}
		}
	}
	
	/// <summary>
	/// Rectangle signal item.
	/// </summary>
	public class SignalRect : SignalItem, ICloneable
	{
		/// <summary>
		/// As with SignalPoint, Clone leaves this field out, so every clone starts as Rect.
		/// </summary>
		public SignalItemType m_type = SignalItemType.Rect;
      
		private int m_x1_coord;
		private int m_y1_coord;
		private int m_x2_coord;
		private int m_y2_coord;
      
		#region ICloneable Members

		public object Clone()
		{
			SignalRect clone = new SignalRect();

			clone.X1Coord = m_x1_coord;
			clone.Y1Coord = m_y1_coord;
			clone.X2Coord = m_x2_coord;
			clone.Y2Coord = m_y2_coord;

			return clone;
		}
		#endregion

		public override SignalItemType Type
		{
			get
			{
				return m_type;
			}
		}

		public SignalItemType SetType
		{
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
      
		public int Y1Coord
		{
			get
			{
				return m_y1_coord;
			}
			set
			{
				m_y1_coord = value;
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

		public int Y2Coord
		{
			get
			{
				return m_y2_coord;
			}
			set
			{
				m_y2_coord = value;
			}
		}
	}
}   
