namespace pritaLia
{
	/// <summary>
	/// The version of the exchange protocol between the accounting client and this library.
	/// </summary>
	internal static class Version
	{
		private const string ProtocolVersion = "1.0";

		public static string GetProtocolVersion()
		{
			return ProtocolVersion;
		}
	}
}
