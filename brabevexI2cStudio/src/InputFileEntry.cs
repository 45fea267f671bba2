using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// ASCII-hex input file representation.
	/// This is one single record to be stored into the database.
	/// </summary>
	public class InputFileEntry
	{
		#region File errors

		/// <summary>
		/// The string which is returned in case the file does not exist.
		/// </summary>
		private const string FILE_DOES_NOT_EXIST = "The file does not exist.";

		/// <summary>
		/// The string which is returned in case of a unexpected file invalidness.
		/// E.g.  The expected file format does not match.
		/// </summary>
		private const string FILE_FORMAT_ERROR = "The expected file format does not match.";

		#endregion //File errors

		#region Construction

		/// <summary>
		/// Initializes the entry.
		/// </summary>
		/// <param name="user_name"></param>
		/// <param name="file_name"></param>
		/// <param name="file_type"></param>
		public InputFileEntry( string user_name,
							   string file_name,
							   EFileType file_type )
		{
			// Null and empty file names are rejected. UserName may be null.
			if( file_name == null )
				throw new ArgumentNullException( "file_name" );
			if( file_name.Length == 0 )
				throw new ArgumentException( "Filename is missing.", "file_name" );

			FileName = file_name;
			FileType = file_type;
			// FileContent stays null until LoadFile succeeds.
			FileContent = null;
			LoadError = string.Empty;
			UserName = user_name;
		}

		#endregion // construction

		#region methods

		/// <summary>
		/// File type the entry is holding.
		/// </summary>
		public EFileType FileType { get; private set; }

		/// <summary>
		/// Name for presenting to the user.
		/// </summary>
		public string UserName { get; private set; }

		/// <summary>
		/// Name with full path.
		/// </summary>
		public string FileName { get; private set; }

		/// <summary>
		/// The content of the loaded file.
		/// </summary>
		public byte[] FileContent { get; private set; }

		/// <summary>
		/// Textual error info when failing to load.
		/// </summary>
		public string LoadError { get; private set; }

		/// <summary>
		/// Generates an string indicating that a file cannot be closed.
		/// </summary>
		/// <param name="filename">File which couldn't be closed.</param>
		/// <returns>Textual error info for the GUI.</returns>
		public string FileCloseError( string filename )
		{
			return string.Format( "The file \"{0}\" cannot be closed.", filename );
		}

		/// <summary>
		/// Generates an error text indicating that a file cannot be opened +
		/// the file name.
		/// </summary>
		/// <param name="filename">File which couldn't be opened.</param>
		/// <returns>Textual error info for the GUI.</returns>
		private string FileNotAccessibleError( string filename )
		{
			return string.Format( "The file \"{0}\" cannot be opened.", filename );
		}

		/// <summary>
		/// Generates an error text indicating that a file cannot be read +
		/// the file name.
		/// </summary>
		/// <param name="filename">File which couldn't be loaded.</param>
		/// <returns>Textual error info for the GUI.</returns>
		private string InternalFileOperationError( string filename )
		{
			return string.Format( "The file \"{0}\" cannot be read.", filename );
		}


		/// <summary>
		/// Loads the file from the local path set in \c FileName.
		///  -Checks file accessiblility
		///  -Interprets the content of the file.
		///  
		/// If an error occured during loading the file the error can be requested
		/// with \c str = LoadError;
		/// </summary>
		public void LoadFile( )
		{
			var data_records = new List<DataRecord>( );
			FileServices file_services = null;

			// Reset first, so a failed reload never leaves content from an earlier load.
			this.LoadError = string.Empty;
			this.FileContent = null;

			// Try to load the file and check the currentness of the file
			try
			{
				file_services = new FileServices( this.FileName );

				if( !file_services.Exists )
				{
					LoadError = FILE_DOES_NOT_EXIST;
					return;
				}

				// The nested try separates an open failure from failures in the FileServices
				// constructor or in Exists, which get the generic read message.
				try
				{
					file_services.OpenRead( );
				}
				catch
				{
					LoadError = FileNotAccessibleError( this.FileName );
					return;
				}
			}
			catch
			{
				// Unexpected error
				LoadError = InternalFileOperationError( this.FileName );
				return;
			}

			// now retrieve the file content
			try
			{
				// Any exception while reading, not only FormatException, is reported as a format
				// error.
				data_records = file_services.ReadData( this.FileType );
			}
			catch( System.FormatException )
			{
				LoadError = FILE_FORMAT_ERROR;
				return;
			}
			catch
			{
				LoadError = FILE_FORMAT_ERROR;
				return;
			}


			try
			{
				// A close failure discards the data just read, and FileContent stays null.
				file_services.Close( );
			}
			catch
			{
				LoadError = FileCloseError( this.FileName );
				return;
			}

			//
			// Evaluate the found file content to be only one data block
			//
			if( data_records.Count < 1 )
			{
				LoadError = FILE_FORMAT_ERROR;
				return;
			}
			Debug.Assert( data_records.Count >= 1 );
			// Only the first record is kept and any further records are dropped. An empty list
			// is reported as a format error.
			this.FileContent = data_records[0].DataBuffer.ByteArray;
		}

		#endregion //methods
	}
}
