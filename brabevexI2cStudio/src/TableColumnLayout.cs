using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Parameterizes the column layout of a table column layouter
	/// </summary>
	public class TableColumnLayout
	{
		// member variables
		private SingleColumnLayoutProperties[] m_columns;
		private int[] m_current_col_width;
		private int[] m_start_locations;
		private int m_total_width;
		private int m_cell_padding = 1;

		public int CellPadding
		{
			get { return m_cell_padding; }
		}
		
		// event handling
		public delegate void ColumnLayoutChangedEvent(TableColumnLayout sender);
		public event ColumnLayoutChangedEvent ColumnLayoutChanged;

		// properties
		public int Count
		{
			get { return m_columns.Length; }
		}
		public int GetFrontBorderLocation(int column_index)
		{
			return m_start_locations[column_index];
		}

		public int GetXLocation(int column_index)
		{
			return m_start_locations[column_index] + m_cell_padding;
		}

		public int GetWidth(int column_index)
		{
			// With padding 1 this is the column width minus 1. A column starting at 0 with width
			// 100 places its control at x 1 with width 99.
			return m_current_col_width[column_index] - (2 * m_cell_padding - 1) ;
		}

		// constructors
		/// <summary>
		/// Constructs a TableColumnLayout capable of laying out multiple controls in a horizontal row
		/// </summary>
		/// <param name="col_count">Specifies the number of columns</param>
		/// <param name="container">Specifies the container, in which the columns are laid out</param>
		public TableColumnLayout(int col_count, Control container)
		{
			// create new column layout properties
			this.m_columns = new SingleColumnLayoutProperties[col_count];
			
			// create current columnwidth-storage
			this.m_current_col_width = new int[col_count];
			
			// create start location storage
			this.m_start_locations = new int[col_count];

			// store the width which will be used to layout
			this.m_total_width = container.Width;


			SingleColumnLayoutProperties.ELayoutValueType val_type;
			val_type = SingleColumnLayoutProperties.ELayoutValueType.RELATIVE;

			// store default values
			for(int i=0; i< col_count; i++)
			{
				// Every column starts relative with the same units, so the width is initially
				// split evenly.
				this.m_columns[i] = new SingleColumnLayoutProperties(val_type, 1000);
			}

			// Calculate the initial layout
			this.ReCalculateLayout();
			
			// register event handler
			container.Layout += new LayoutEventHandler(container_Layout);
		}

		private void ReCalculateLayout()
		{
			// calculate the layout based upon actual total width
			double total_width = this.m_total_width;
			double remaining_relative_width_unit = 0;

			// subtract fix width columns and initialize current_col_width-array
			int i;
			for(i=0; i<this.m_columns.Length; i++)
			{
				if(this.m_columns[i].LayoutValueType == SingleColumnLayoutProperties.ELayoutValueType.FIXED)
				{
					total_width -= this.m_columns[i].WidthValue;
					this.m_current_col_width[i] = this.m_columns[i].WidthValue;
				}
				else
					remaining_relative_width_unit += this.m_columns[i].WidthValue;
			}

			// calculate the width for relative columns
			int var;
			for(var=0;var<this.m_columns.Length;var++)
			{
				if(this.m_columns[var].LayoutValueType == SingleColumnLayoutProperties.ELayoutValueType.RELATIVE)
				{
					double unit = (double)this.m_columns[var].WidthValue;
					// Relative columns split what fixed columns leave over in proportion to their
					// units. A total of 300 with one fixed column of 60 and relative units 1000
					// and 3000 gives 60, 60 and 180. Rounding can make the sum differ from the
					// total by a pixel.
					double column_width = ( unit * total_width) / remaining_relative_width_unit;
					this.m_current_col_width[var] = (int)Math.Round(column_width);
				}
			}

			// set start locations
			int xloc = 0;
			for(int cnt = 0; cnt < this.m_columns.Length; cnt++)
			{
				this.m_start_locations[cnt] = xloc;
				xloc += this.m_current_col_width[cnt];
			}
		}

		public void SetColumnProperties(SingleColumnLayoutProperties properties, int index)
		{
			this.m_columns[index] = properties;
			
			// calculate the new layout
			this.ReCalculateLayout();
			
			// inform the column layouter
			this.OnLayoutChanged();
		}

		# region eventhandling

		private void OnLayoutChanged()
		{
			if(ColumnLayoutChanged != null)
				ColumnLayoutChanged(this);
		}

		private void container_Layout(object sender, LayoutEventArgs e)
		{
			// check if the size has been changed
			int current_width = ((Control)sender).ClientRectangle.Width;
			// Only width changes trigger a recalculation. Any change in height is ignored.
			if(m_total_width != current_width)
			{
				// store the width which will be used to layout
				m_total_width = current_width;

				this.ReCalculateLayout();
				this.OnLayoutChanged();
			}
		}
	}
	# endregion
}
