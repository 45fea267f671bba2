/*
 * Defines the items drawn on the time scale of a time view and the list that holds them. TimeItem
 * is the abstract base and requires only a read-only TimeScaleItemType. TimeScale adds a time
 * string with its own text position plus a line given by two points, while Scale holds just the
 * two points. TimeScaleList keeps its items in a public ArrayList alongside a position and a
 * timebase text and tooltip. Each of these classes clones by creating a new instance and copying
 * fields, and the list clone shares its item objects with the original.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections;

namespace brabevex.I2cStudio.TimeViewer 
{
	/// <summary>
	/// TimeItem abstract class for all possible time scale signals
	/// This class is used by ADCTimeView
	/// </summary>
	public abstract class TimeItem
	{
		/// <summary>
		/// Only a getter is declared, so each subclass chooses how its type is stored; in TimeScale
		/// and Scale the type can change after construction only through the public m_type field.
		/// </summary>
		public abstract TimeScaleItemType Type{get;}
	}

	/// <summary>
	/// ADC2TimeView signal item.
	/// </summary>
	public class TimeScale : TimeItem, ICloneable
	{
		/// <summary>
		/// Has no initializer, so a new TimeScale holds the enum's zero value until m_type is
		/// assigned directly, because Type has no setter.
		/// </summary>
		public TimeScaleItemType m_type;

		/// <summary>
		/// Starts empty rather than null, so strTime returns a usable string before anything is
		/// assigned.
		/// </summary>
		private string m_time_string = "";
		/// <summary>
		/// Position of the time text, kept separate from the line end points in X1Coord to Y2Coord.
		/// </summary>
		private int m_string_x_coord;
		private int m_string_y_coord;
		private int m_x1_coord;
		private int m_y1_coord;
		private int m_x2_coord;
		private int m_y2_coord;
      
		#region ICloneable Members

		public object Clone()
		{
			// The clone carries this item's type along with its coordinates and time string.
			TimeScale clone = new TimeScale();
         
			clone.m_type			= m_type;
			clone.m_string_x_coord	= m_string_x_coord;
			clone.m_string_y_coord	= m_string_y_coord;
			clone.m_time_string		= m_time_string;
			clone.X1Coord			= m_x1_coord;
			clone.Y1Coord			= m_y1_coord;
			clone.X2Coord			= m_x2_coord;
			clone.Y2Coord			= m_y2_coord;

			return clone;
		}
		#endregion

		public override TimeScaleItemType Type
		{
			get
			{
				return m_type;
			}
		}
		public int StringXCoord
		{
			get
			{
				return m_string_x_coord;
			}
			set
			{
				m_string_x_coord = value;
			}
		}

		public int StringYCoord
		{
			get
			{
				return m_string_y_coord;
			}
			set
			{
				m_string_y_coord = value;
			}
		}
		public string strTime
		{
			get
			{
				return m_time_string;
			}
			set
			{
				m_time_string = value;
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
	/// Scale signal item.
	/// </summary>
	public class Scale : TimeItem, ICloneable
	{
		/// <summary>
		/// Fixed to Scale at construction. Clone does not copy it, so a clone reports Scale even if
		/// m_type was changed on the original.
		/// </summary>
		public TimeScaleItemType m_type = TimeScaleItemType.Scale;		
		private int m_x1_coord;
		private int m_y1_coord;
		private int m_x2_coord;
		private int m_y2_coord;
		
		#region ICloneable Members

		public object Clone()
		{
			Scale clone = new Scale();
         
			clone.X1Coord = m_x1_coord;
			clone.Y1Coord = m_y1_coord;
			clone.X2Coord = m_x2_coord;
			clone.Y2Coord = m_y2_coord;

			return clone;
		}
		#endregion

		public override TimeScaleItemType Type
		{
			get
			{
				return m_type;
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

	#region TimeItemList

	/// <summary>
	/// Time item list.
	/// </summary>
	public class TimeScaleList : ICloneable
	{
		/// <summary>
		/// Public, and created empty in the constructor, so it is not null unless something outside
		/// replaces it.
		/// </summary>
		public ArrayList arrTimeItems;

		private int m_x_coord;
		private int m_y_coord;
		/// <summary>
		/// Both strings start empty rather than null, so TimeBase and TimeBaseTooltip return usable
		/// text before any assignment.
		/// </summary>
		private string m_timebase_string = "";
		private string m_timebase_tooltip = "";

		public TimeScaleList() 
		{
			arrTimeItems = new ArrayList();
		}

		#region ICloneable Members
		public object Clone()
		{
			TimeScaleList clone = new TimeScaleList();

			clone.m_x_coord				= m_x_coord;
			clone.m_y_coord				= m_y_coord;
			clone.m_timebase_string		= m_timebase_string;
			clone.m_timebase_tooltip	= m_timebase_tooltip;
			// ArrayList.Clone is shallow: the new list can gain or lose items without affecting
			// this one, but both lists hold the same item objects, so editing an item through one
			// list shows in the other.
			clone.arrTimeItems			= ((System.Collections.ArrayList)arrTimeItems.Clone());

			return clone;
		}
		#endregion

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

		public int Y1Coord
		{
			get
			{
				return m_y_coord;
			}
			set
			{
				m_y_coord = value;
			}
		}

		public string TimeBase
		{
			get
			{
				return m_timebase_string;
			}
			set
			{
				m_timebase_string = value;
			}
		}
		public string TimeBaseTooltip
		{
			get
			{
				return m_timebase_tooltip;
			}
			set
			{
				m_timebase_tooltip = value;
			}
		}
	}
	#endregion
}
