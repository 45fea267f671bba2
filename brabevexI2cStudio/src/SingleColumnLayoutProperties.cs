using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Contains information that describes a column's layout properties.
	/// </summary>
	public class SingleColumnLayoutProperties
	{
		/// <summary>
		/// FIXED widths are in pixels; RELATIVE widths are a relative value.
		/// </summary>
		public enum ELayoutValueType
		{
			FIXED = 0,
			RELATIVE=1
		};

		private			ELayoutValueType	m_layout_value_type;
		private			int					m_width_value;

		public ELayoutValueType LayoutValueType		
		{
			get
			{
				return m_layout_value_type;
			}
		}

		public int WidthValue						
		{
			get
			{
				return m_width_value;
			}
		}

		/// <summary>
		/// Constructor - Initializes a new instance of the SingleColumnLayoutProperties class.
		/// </summary>
		/// <param name="value_type">The type of the width value property.</param>
		/// <param name="width_value">The width value in px or as a relative value.</param>
		public SingleColumnLayoutProperties(ELayoutValueType value_type,
											int				 width_value)
		{
			m_layout_value_type = value_type;
			m_width_value = width_value;
		}
	}
}
