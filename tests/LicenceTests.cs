using System;
using pritaLia;
using pritaLia.Interfaces;
using Resto.Data;
using Resto.Framework.Common;
using Xunit;

namespace braratroCoffeHouseInterface.Tests
{
	/// <summary>
	/// Every entry class signs in and then meets the licence server stand-in, which refuses.
	/// </summary>
	public class LicenceTests : StandInTest
	{
		private static DocumentFilter Filter()
		{
			return new DocumentFilter { DateFrom = new DateTime(2026, 12, 1), DateTo = new DateTime(2026, 12, 13) };
		}

		/// <summary>
		/// The session must be cleared after the refusal, so a failed sign-in leaves no current
		/// session behind.
		/// </summary>
		private static void AssertRefused(Exception e)
		{
			Assert.IsType<RestoException>(e);
			Assert.Contains("Can not get license connection for " + Server, e.Message);
			Assert.Null(ServerSession.CurrentSession);
		}

		[Fact]
		public void DocumentLoaderEndsInLicenceRefusalAndNotifiesTheClient()
		{
			var e = Record.Exception(() => new DocumentLoader().LoadInvoiceData(Server, "admin", "secret", Filter()));

			AssertRefused(e);
			// Exactly one notification is sent. The message text, the Source and the exception
			// instance must all match what the loader raises.
			var notification = Assert.Single(Notifications);
			Assert.Equal(ProblemSeverity.ERROR, notification.Severity);
			Assert.Equal("Ошибка выгрузки приходных накладных из " + Server, notification.Message);
			Assert.Equal(typeof(DocumentLoader).FullName, notification.Source);
			Assert.Same(e, notification.Exception);
		}

		[Fact]
		public void InvoiceDataLoaderEndsInLicenceRefusal()
		{
			// This loader reports nothing to the client; it only throws.
			var e = Record.Exception(() => new InvoiceDataLoader().LoadInvoiceData(Server, "admin", "secret", new DateTime(2026, 12, 1), new DateTime(2026, 12, 13)));

			AssertRefused(e);
			Assert.Empty(Notifications);
		}

		[Fact]
		public void IntegrationConnectEndsInLicenceRefusalAndNotifiesTheClient()
		{
			var e = Record.Exception(() => new Integration().Connect(Server, "admin", "secret"));

			AssertRefused(e);
			var notification = Assert.Single(Notifications);
			// The expected message must match the loader's text character for character.
			Assert.Equal("Ошибка соеденения с сервером [" + Server + "], login: [admin]", notification.Message);
			Assert.Same(e, notification.Exception);
		}

		[Fact]
		public void EmptyLoginIsRefusedAtSignIn()
		{
			// The empty login is refused at sign-in, so the licence server is never reached.
			var e = Record.Exception(() => new Integration().Connect(Server, "", "secret"));

			Assert.IsType<RestoException>(e);
			Assert.Contains("Login is empty", e.Message);
			Assert.Null(ServerSession.CurrentSession);
		}

		[Fact]
		public void ClientsOwnFilterObjectIsReportedLikeAServerError()
		{
			// A filter that is not a DocumentFilter fails with an InvalidCastException. It is
			// still notified, and the session is still cleared.
			var e = Record.Exception(() => new DocumentLoader().LoadSalesData(Server, "admin", "secret", new ClientFilter()));

			Assert.IsType<InvalidCastException>(e);
			Assert.Same(e, Assert.Single(Notifications).Exception);
			Assert.Null(ServerSession.CurrentSession);
		}

		/// <summary>A COM client's own filter object, which the loader cannot export with.</summary>
		private class ClientFilter : IDocumentFilter
		{
			public DateTime DateFrom { get; set; }
			public DateTime DateTo { get; set; }
			public bool IncludeUnprocessed { get; set; }
			public bool UseBusinessSettings { get; set; }
			/// <summary>
			/// Each getter returns a new empty array.
			/// </summary>
			public string[] StoresFilter { get { return new string[0]; } }
			public string[] DepartmentsFilter { get { return new string[0]; } }
			public bool UseOnlyDate { get; set; }
			public int AnalyticsByDate { get; set; }
			public int CutDownDishes { get; set; }
			public void AddStoreCode(string storeCode) { }
			public void SetAllStores() { }
			public void AddDepartmentId(string departmentId) { }
			public void SetAllDepartment() { }
		}
	}
}
