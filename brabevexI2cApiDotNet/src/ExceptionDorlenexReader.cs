using System;

namespace brabevex.I2cApi.DotNet
{
	//---------------------------------------------------------------------------
	//! The DorlenexReader class throws this kind of exception if a parse error
	//! occurs.
	//---------------------------------------------------------------------------
	public class ExceptionDorlenexReader : Exception
	{
		/// <summary>
		/// SetDorlenexFile catches this exception to retry the read from a relocated file, and the
		/// Serialization setter catches it to skip the file.
		/// </summary>
		public ExceptionDorlenexReader(string msg) : base(msg)
		{
		}
    }
}
