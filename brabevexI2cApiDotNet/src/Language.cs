namespace brabevex.I2cApi.DotNet
{
	/// Languages of the API's messages
	public enum LanguageId
	{
		ENGLISH,
		GERMAN
	}

	/// Language of the API's messages; the program sets it at start from the user's culture.
	public static class Language
	{
		public static LanguageId LangId { get; set; }
	}
}
