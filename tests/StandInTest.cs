using System.Collections.Generic;
using pritaLia;
using pritaLia.Internal;
using Resto.Data;
using Resto.Framework.Common;
using Xunit;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace braratroCoffeHouseInterface.Tests
{
	/// <summary>
	/// Starts every test with an empty server stand-in and nobody signed in. A test that begins
	/// behind the licence check signs in on the stand-in itself, then calls what the loaders call
	/// after ConnectToServer.
	/// </summary>
	public abstract class StandInTest
	{
		protected const string Server = "http://localhost:8080/resto";

		protected StandInTest()
		{
			TransferServiceClientFactory.Reset();
			IntegrationBase.Init();
		}

		protected static void SignIn()
		{
			ServerSession.SignIn(Server, "admin", "secret");
		}

		protected static void Put(params ExternalDocument[] documents)
		{
			TransferServiceClientFactory.ExportService.Documents.AddRange(documents);
		}

		/// <summary>The export DocumentLoader makes for the filter and type.</summary>
		internal static List<ExternalDocument> Export(DocumentFilter filter, ExternalDocumentType type)
		{
			return TransferServiceClientFactory.ExportService.ExportDocuments(filter.ToExportFilter(type)).CallSync();
		}

		protected static List<ClientNotification> Notifications
		{
			get { return NotificationHelper.Sent; }
		}
	}
}
