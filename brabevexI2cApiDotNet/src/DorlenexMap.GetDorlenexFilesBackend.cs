using System;
using System.Collections;
using System.IO;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class DorlenexMap
	{
		//---------------------------------------------------------------------------
		// read the header of every DORLENEX file in one directory; a file or directory
		// that can't be read adds its message to errors (if given) and is skipped
		//---------------------------------------------------------------------------
		private ArrayList GetDorlenexFilesBackend(string dir, ArrayList errors)
		{
			ArrayList files = new ArrayList();
			string[] names;

			try
			{
				names = Directory.GetFiles(dir, "*.dorlenex");
			}
			catch(System.Exception ex)
			{
				if(errors != null)
					errors.Add(ex.Message);
				return files;
			}
			Array.Sort(names);

			DorlenexReader reader = new DorlenexReader();
			for(int i=0; i<names.Length; i++)
			{
				try
				{
					Device device = new Device();
					device.dorlenex_file = names[i];
					ConvertDorlenexDevice2Device(reader.ReadHeader(names[i], m_ck), device);
					files.Add(device);
				}
				catch(ExceptionDorlenexReader ex)
				{
					if(errors != null)
						errors.Add(ex.Message);
				}
			}
			return files;
		}
	}
}
