// Stand-in for the back-office server, in process and in memory: sign-in, the service factory and
// the document export service. Sign-in is a plain stand-in: it checks no password and needs no
// network.
using System;
using System.Collections.Generic;
using System.Linq;
using Resto.Data.Integration;
using Resto.Framework.Common;

namespace Resto.Data
{
	/// <summary>The signed-in session; null while nobody is signed in.</summary>
	public class ServerSession
	{
		public static ServerSession CurrentSession { get; private set; }

		public string ServerUrl { get; private set; }

		public string Login { get; private set; }

		public static ServerSession SignIn(string serverUrl, string login, string password)
		{
			if (string.IsNullOrEmpty(login))
				throw new RestoException("Login is empty: cannot sign in to " + serverUrl);
			CurrentSession = new ServerSession { ServerUrl = serverUrl, Login = login };
			return CurrentSession;
		}

		public static void SignOut()
		{
			CurrentSession = null;
		}
	}

	public static class TransferServiceClientFactory
	{
		static TransferServiceClientFactory()
		{
			Reset();
		}

		public static ExportService ExportService { get; private set; }

		public static ReferenceIntegrationService ReferenceIntegrationService { get; private set; }

		/// <summary>Signs out and empties the server and the recorded notifications.</summary>
		public static void Reset()
		{
			ServerSession.SignOut();
			ExportService = new ExportService();
			ReferenceIntegrationService = new ReferenceIntegrationService();
			lock (NotificationHelper.Sent)
			{
				NotificationHelper.Sent.Clear();
			}
		}
	}
}

namespace Resto.Data.Integration
{
	/// <summary>
	/// Holds the documents put into it and exports those that match. An export with no match
	/// gives null.
	/// </summary>
	public class ExportService
	{
		public ExportService()
		{
			Documents = new List<ExternalDocument>();
		}

		public List<ExternalDocument> Documents { get; private set; }

		public ServiceCall<List<ExternalDocument>> ExportDocuments(DocumentExportFilter filter)
		{
			return new ServiceCall<List<ExternalDocument>>(() => Find(filter.DateFrom, filter.DateTo, filter.Types,
				filter.IncludeUnprocessed, filter.DepartmentCodesFilter, filter.StoreCodesFilter));
		}

		public ServiceCall<List<ExternalDocument>> GetDocuments(DateTime dateFrom, DateTime dateTo,
			List<ExternalDocumentType> types, bool includeUnprocessed, bool includeDeleted)
		{
			return new ServiceCall<List<ExternalDocument>>(() => Find(dateFrom, dateTo, types, includeUnprocessed, null, null));
		}

		private List<ExternalDocument> Find(DateTime dateFrom, DateTime dateTo, List<ExternalDocumentType> types,
			bool includeUnprocessed, List<string> departmentCodes, List<string> storeCodes)
		{
			var found = Documents.Where(d =>
				(types == null || types.Contains(d.Type)) &&
				d.Date >= dateFrom && d.Date <= dateTo &&
				(includeUnprocessed || d.Processed) &&
				(departmentCodes == null || departmentCodes.Contains(d.DepartmentCode)) &&
				(storeCodes == null || storeCodes.Contains(d.StoreCode) || d.Items.Any(i => storeCodes.Contains(i.StoreCode))))
				.ToList();
			return found.Count == 0 ? null : found;
		}
	}
}
