namespace brabevex.I2cStudio
{
	/// <summary>
	/// Version and expiry of this build of I2C Studio, as the assembly's version and configuration
	/// attributes give them.
	/// </summary>
	public static class I2cStudioVersionInfo
	{
		/// <summary>
		/// The version like "V1.2" or "V1.2.3", with " (Beta)" for a build that is no release.
		/// </summary>
		public static string VersionShort
		{
			get { return ToolMethods.GetVersionShort(); }
		}

		/// <summary>
		/// The version with all four numbers, like "V1.2.3.4".
		/// </summary>
		public static string VersionLong
		{
			get { return ToolMethods.GetVersionLong(); }
		}

		/// <summary>
		/// "Expires: date", "Expired", or empty when the build has no expiration date.
		/// </summary>
		public static string ExpirationDate
		{
			get { return VerifyExpirationDate.Verify(); }
		}

		/// <summary>
		/// True once the expiration date of this build has passed.
		/// </summary>
		public static bool IsExpired
		{
			get { return VerifyExpirationDate.Verify() == "Expired"; }
		}
	}
}
