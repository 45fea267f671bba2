using System;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Provides the predicate for determining if a given list contains
	/// already a specified entry.
	/// </summary>
	public class LoadedInputFileFinder
	{
		#region construction
		
		/// <summary>
		/// Initializes the predicate.
		/// </summary>
		/// <param name="file_name">File name to be searched/found - 
		/// 						with full path.</param>
		/// <param name="file_type">File type to be searched/found.</param>
		public LoadedInputFileFinder( string file_name,
									  EFileType file_type )
		{
			m_file_name = file_name;
			m_file_type = file_type;
			// The Predicate property wraps PredicateImplementation, for use with
			// List<InputFileEntry>.Find or Exists.
			Predicate = new Predicate<InputFileEntry>( PredicateImplementation );
		}

		#endregion //construction



		#region members

		/// <summary>
		/// File name to search the list for.
		/// </summary>
		private string		m_file_name;

		/// <summary>
		/// File type to search the list for.
		/// </summary>
		private EFileType	m_file_type;

		#endregion // members



		/// <summary>
		/// The predicate for searching input file lists.
		/// </summary>
		private bool PredicateImplementation( InputFileEntry entry )
		{
			if( entry == null )
				return false;
			if( m_file_name == null )
				return false;
			if( m_file_type != entry.FileType )
				return false;
			// Entries without content, including failed loads, never match, so such a file can be
			// loaded again.
			if( entry.FileContent == null )
				return false;
			if( entry.FileName == null )
				return false;

			// string.Equals is ordinal, so paths differing only in case do not match.
			return entry.FileName.Equals( m_file_name );
		}

		/// <summary>
		/// The predicate for determining if a given input file list contains
		/// a loaded entry with the searched file name and file type.
		/// </summary>
		public Predicate<InputFileEntry> Predicate { get; private set; }
	}
}
