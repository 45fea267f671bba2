/*
 * Orders two ListViewItem rows for a ListViewSortable, reading its current sort column, sort order
 * and RowSorterHelper again on each call. The helper's Format picks a string, float, date or
 * custom comparison. With no helper, the text is compared as strings. A descending order negates
 * whichever result was computed.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class CompareListItems : IComparer
	{
		private ListViewSortable listView = null;
		public CompareListItems(ListViewSortable lv)
		{
			listView = lv;
		}

		public int Compare(Object obj1, Object obj2)
		{
			ListViewItem itemA = (ListViewItem)obj1;
			ListViewItem itemB = (ListViewItem)obj2;
		
			RowSorterHelper helper = listView.GetRowSorterHelper();

			string valueA = itemA.Text;
			string valueB = itemB.Text;
			
			int result = 0;

			// Column 0 compares each item's own Text. Any other column compares the sub-item at
			// that index; for example, column 2 compares SubItems[2].Text.
			if(listView.LastSortedColumn != 0) 
			{
				valueA = itemA.SubItems[listView.LastSortedColumn].Text;
				valueB = itemB.SubItems[listView.LastSortedColumn].Text;
			}

			if(helper != null)
			{
				if(helper.Format == ListViewSortableFormatType.String) 
				{
					result = CompareStrings( valueA, valueB, listView.Sorting);
					return result;
				}
				if(helper.Format == ListViewSortableFormatType.Numeric) 
				{
					result = CompareNumbers( valueA, valueB, listView.Sorting);
					return result;
				}
				if(helper.Format == ListViewSortableFormatType.Date) 
				{
					result = CompareDates( valueA, valueB, listView.Sorting );
					return result;
				}
				// Custom format passes the raw items to the helper's SortEvent. If SortEvent is
				// null or Format matches none of these cases, control falls through and 0 is
				// returned, so the rows count as equal.
				if(helper.Format == ListViewSortableFormatType.Custom &&
					helper.SortEvent != null) 
				{
					result = helper.SortEvent((ListViewItem)obj1, (ListViewItem)obj2);

					if(listView.Sorting == SortOrder.Descending) 
					{
						// Negating turns -1 (A before B) into 1, which reverses the order for a
						// descending sort.
						result *= -1;
					}

					return result;
				}
			}
			else if(helper == null)
			{
				result = CompareStrings( valueA, valueB, listView.Sorting);
				return result;
			}

			return result;
		}

		private int CompareStrings(string string1, string string2, SortOrder sortOrder)
		{
			int result = String.Compare(string1, string2);

			if(sortOrder == SortOrder.Descending) 
			{
				result *= -1;
			}

			return result;
		}

		private int CompareNumbers(string string1, string string2, SortOrder sortOrder)
		{
			// Both cells must parse as float, otherwise float.Parse throws out of Compare.
			float firstNumber  = float.Parse(string1);
			float secondNumber = float.Parse(string2);
            
			int result = firstNumber.CompareTo(secondNumber);

			if(sortOrder == SortOrder.Descending) 
			{
				result *= -1;
			}

			return result;
		}

		private int CompareDates(string string1, string string2, SortOrder sortOrder)
		{
			DateTime firstDate = DateTime.Parse(string1);
			DateTime secondDate = DateTime.Parse(string2);
            
			int result = DateTime.Compare(firstDate, secondDate);

			if(sortOrder == SortOrder.Descending) 
			{
				result *= -1;
			}

			return result;
		}
	}
}
