/*
 * Extends ListView so that clicking a column header re-sorts the list and toggles the sort
 * direction. The list always uses the details view with full-row selection. The list's item sorter
 * is a CompareListItems built around this instance. Per-column sort settings are stored as
 * RowSorterHelper entries, and GetRowSorterHelper returns the one registered for LastSortedColumn.
 * Header clicks are ignored while Tracking is set.
 */
namespace brabevex.I2cStudio
{
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// Summary description for ListViewSortable.
	/// </summary>
	public class ListViewSortable : System.Windows.Forms.ListView
	{
		#region Attributes
		/// <summary>
		/// Index of the column currently sorted on. It starts at column 0 unless
		/// InitialSortedColumn changes it.
		/// </summary>
		private int lastSortedColumn = 0;
		private bool setInitialSortColumn = false;
		private bool tracking = false;
		private int pressedHeaderItem = -1;
		private ArrayList rowSorterList = new ArrayList();
		#endregion

		#region Constructor
		public ListViewSortable()
		{
			FullRowSelect = true;

			View = View.Details;
			HeaderStyle = ColumnHeaderStyle.Clickable;
			this.ListViewItemSorter = new CompareListItems(this);
			ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DefaultColumnClick);
		}
		#endregion

		#region Public interface
		internal int LastSortedColumn
		{
			get
			{
				return lastSortedColumn;
			}
			set
			{
				lastSortedColumn = value;
				// Repaints the control after the sort column changes.
				Invalidate();
			}
		}
		/// <summary>
		/// Only the first assignment takes effect, and later ones are ignored. Unlike
		/// LastSortedColumn, it does not repaint.
		/// </summary>
		public int InitialSortedColumn
		{
			set
			{
				if(!setInitialSortColumn)
				{
					setInitialSortColumn = true;
					lastSortedColumn = value;
				}
			}
		}
		internal bool Tracking
		{
			get
			{
				return tracking;
			}
			set
			{
				tracking = value;
			}
		}
		internal int PressedHeaderItem
		{
			get
			{
				return pressedHeaderItem;
			}
			set
			{
				pressedHeaderItem = value;
			}
		}

		/// <summary>
		/// Appends without replacing, so when a column is registered twice, GetRowSorterHelper
		/// returns the first entry.
		/// </summary>
		public void SetColumnSortFormat(int columnIndex, ListViewSortableFormatType format)
		{
			rowSorterList.Add(new RowSorterHelper(columnIndex, format));
		}

		public void SetColumnSortFormat(int columnIndex, ListViewSortableFormatType format, ListSortEvent callBack)
		{
			rowSorterList.Add(new RowSorterHelper(columnIndex, format, callBack));
		}

		#endregion

		#region Private methods
		private bool IsRowSelected(int row)
		{
			ListViewItem tempItem = (ListViewItem)Items[row];
			return tempItem.Selected;
		}

		/// <summary>
		/// Linear search that skips null entries and returns null when the sorted column has no
		/// registered format.
		/// </summary>
		internal RowSorterHelper GetRowSorterHelper()
		{
			for(int i = 0; i < rowSorterList.Count; i++)
			{
				RowSorterHelper tempSorter = (RowSorterHelper)rowSorterList[i];
				if(tempSorter != null)
				{
					if(tempSorter.ColumnIndex == this.LastSortedColumn)
					{
						return tempSorter;
					}
				}
			}

			return null;
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion

		#region UI Callbacks

		/// <summary>
		/// Cycles the shared sort order: None and Ascending become Descending, and Descending
		/// becomes Ascending. Clicking a different column continues the same cycle rather than
		/// starting afresh. Setting Sorting makes the ListView sort its items again.
		/// </summary>
		private void DefaultColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e) 
		{
			if(!this.Tracking)
			{
				this.LastSortedColumn = e.Column;
				this.PressedHeaderItem = e.Column;
				if(this.Sorting == System.Windows.Forms.SortOrder.None)
				{
					this.Sorting = SortOrder.Descending;
				}
				else if(this.Sorting == System.Windows.Forms.SortOrder.Ascending)
				{
					this.Sorting = SortOrder.Descending;
				}
				else
				{
					this.Sorting = SortOrder.Ascending;
				}
			}
		}
		#endregion
	}
	#region Helper class definition
	/// <summary>
	/// Pairs a column index with its sort format and an optional callback. The callback stays null
	/// when the two-argument constructor is used.
	/// </summary>
	internal class RowSorterHelper
	{
		private int columnIndex;
		private ListViewSortableFormatType format;
		private ListSortEvent sortEvent = null;
		
		public RowSorterHelper(int columnIndex, ListViewSortableFormatType format)
		{
			this.columnIndex = columnIndex;
			this.format = format;
		}
		
		public RowSorterHelper(int columnIndex, ListViewSortableFormatType format, ListSortEvent sortEvent)
		{
			this.columnIndex = columnIndex;
			this.format = format;
			this.sortEvent = sortEvent;
		}

		public int ColumnIndex
		{
			get
			{
				return columnIndex;
			}
			set
			{
				columnIndex = value;
			}
		}
		public ListViewSortableFormatType Format
		{
			get
			{
				return format;
			}
			set
			{
				format = value;
			}
		}
		public ListSortEvent SortEvent
		{
			get
			{
				return sortEvent;
			}
			set
			{
				sortEvent = value;
			}
		}
	}
	#endregion
}
