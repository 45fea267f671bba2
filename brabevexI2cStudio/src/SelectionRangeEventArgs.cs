using System;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Designed class for a selection range event argument.
	/// </summary>
	public class SelectionRangeEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the range passed in by the sender.
		/// </summary>
		private SelectionRange	m_range;




		/// <summary>
		/// Constructor of 'SelectionRangeEventArgs' class.
		/// </summary>
		public SelectionRangeEventArgs (SelectionRange range)
		{
			this.m_range = range;
		}




		public SelectionRange Range
		{
			get { return m_range; }
		}
	}
}
