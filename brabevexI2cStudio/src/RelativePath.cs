using System;
using System.IO;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Makes paths relative to a folder, so a workspace can be moved together with its files.
	/// </summary>
	public static class RelativePath
	{
		/// <summary>
		/// Returns path relative to base_directory, e.g. "sub/file.i2cm" or "../file.i2cm". A path
		/// that is relative already, or that has no relative form (other drive), is returned as
		/// it is.
		/// </summary>
		public static string AbsoluteToRelativePath(string base_directory, string path)
		{
			if (string.IsNullOrEmpty(base_directory) || string.IsNullOrEmpty(path) || !Path.IsPathRooted(path))
			{
				return path;
			}
			string directory = Path.GetFullPath(base_directory);
			if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				directory += Path.DirectorySeparatorChar;
			}
			Uri relative = new Uri(directory).MakeRelativeUri(new Uri(Path.GetFullPath(path)));
			if (relative.IsAbsoluteUri)
			{
				return path;
			}
			return Uri.UnescapeDataString(relative.ToString()).Replace('/', Path.DirectorySeparatorChar);
		}
	}
}
