using System;
using Resto.Data;
using Resto.Framework.Common;

namespace pritaLia.Internal
{
	/// <summary>
	/// The shared start of every entry class: the synchronizer that service results come back
	/// through, and the sign-in that the licence check guards.
	/// </summary>
	internal static class IntegrationBase
	{
		private static readonly object initLock = new object();
		private static bool inited;

		/// <summary>Registers the synchronizer once, however often it is called.</summary>
		public static void Init()
		{
			lock (initLock)
			{
				if (inited)
					return;
				ServiceCall.Synchronizer = new Synchronizer();
				inited = true;
			}
		}

		/// <summary>
		/// Signs in, then checks the licence. When the check throws, the session is signed out
		/// again, so no later call can go around it.
		/// </summary>
		public static void ConnectToServer(string server, string login, string password)
		{
			ServerSession.SignIn(server, login, password);
			try
			{
				LicenseHelper.CheckLicense();
			}
			catch (Exception)
			{
				ServerSession.SignOut();
				throw;
			}
		}
	}
}
