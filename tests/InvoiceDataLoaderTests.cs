using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net.Appender;
using pritaLia;
using pritaLia.Interfaces;
using pritaLia.Internal;
using Resto.Data;
using Resto.Framework.Common;
using Xunit;

namespace braratroCoffeHouseInterface.Tests
{
	/// <summary>
	/// The legacy loader: date-range loads, and invoices saved to a file and read back.
	/// </summary>
	public class InvoiceDataLoaderTests : StandInTest, IDisposable
	{
		/// <summary>
		/// The range is 1–13 Dec 2026, so an invoice dated 14 Dec or 20 Dec falls outside it. Both
		/// bounds are date-only.
		/// </summary>
		private static readonly DateTime From = new DateTime(2026, 12, 1), To = new DateTime(2026, 12, 13);
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own file name. No test
		/// can read another test's file.
		/// </summary>
		private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

		public void Dispose()
		{
			// File.Delete does not throw when the file is absent, so this also holds after a test
			// that never writes the file.
			File.Delete(file);
		}

		/// <summary>An invoice with every value set, each one different.</summary>
		private static ExternalDocument Invoice(string number, DateTime date, bool processed)
		{
			// Fill runs first, and the lines below then overwrite Type, Date, Processed and Items.
			// Those fields hold the test's values, not generated ones.
			var document = Fill(new ExternalDocument(), number);
			document.Type = ExternalDocumentType.INCOMING_INVOICE;
			document.Date = date;
			document.Processed = processed;
			// The items are seeded "1a" and "1b", so their strings differ from the document's and
			// from each other.
			document.Items = new List<ExternalDocumentItem> { Fill(new ExternalDocumentItem(), number + "a"), Fill(new ExternalDocumentItem(), number + "b") };
			return document;
		}

		/// <summary>
		/// Sets every writable property that has a handled type. A string gets its name plus the
		/// seed, so Number with seed "1" becomes "Number1". The n-th property gets n+0.1234m, n, an
		/// alternating bool, or 1 Nov 2026 10:20:30 plus n days. n counts skipped properties too,
		/// so the values shift if the properties change order.
		/// </summary>
		private static T Fill<T>(T target, string seed)
		{
			var n = 0;
			foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite))
			{
				n++;
				var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
				if (type == typeof(string)) p.SetValue(target, p.Name + seed);
				else if (type == typeof(decimal)) p.SetValue(target, n + 0.1234m);
				else if (type == typeof(int)) p.SetValue(target, n);
				else if (type == typeof(bool)) p.SetValue(target, n % 2 == 0);
				else if (type == typeof(DateTime)) p.SetValue(target, new DateTime(2026, 11, 1, 10, 20, 30).AddDays(n));
			}
			return target;
		}

		private static List<ExternalDocument> GetDocuments(InvoiceDataLoader loader)
		{
			// The IncludeUnprocessed flag comes from the loader, so the test controls the export
			// through the loader's property.
			return TransferServiceClientFactory.ExportService.GetDocuments(From, To,
				new List<ExternalDocumentType> { ExternalDocumentType.INCOMING_INVOICE }, loader.IncludeUnprocessed, false).CallSync();
		}

		[Fact]
		public void DateRangeLoadFollowsIncludeUnprocessed()
		{
			// Invoice 1 is processed and in range, invoice 2 is unprocessed and in range, and
			// invoice 3 is out of range. Invoice 3 must never come back.
			Put(Invoice("1", new DateTime(2026, 12, 2), true), Invoice("2", new DateTime(2026, 12, 3), false),
				Invoice("3", new DateTime(2026, 12, 14), true));
			SignIn();
			var loader = new InvoiceDataLoader();

			loader.IncludeUnprocessed = false;
			var processed = Braratro1CAdapter.ConvertInvoice(GetDocuments(loader), InvoiceDataLoader.DefaultDocumentFilter);
			loader.IncludeUnprocessed = true;
			var all = Braratro1CAdapter.ConvertInvoice(GetDocuments(loader), InvoiceDataLoader.DefaultDocumentFilter);

			Assert.Equal(new[] { "Number1" }, processed.InvoiceData.Select(i => i.Number));
			Assert.Equal(new[] { "Number1", "Number2" }, all.InvoiceData.Select(i => i.Number));
		}

		[Fact]
		public void SavedInvoicesComeBackForTheRangeWithEveryValue()
		{
			// The first invoice carries a time of day within the range. The second is dated after
			// To.
			var invoices = Braratro1CAdapter.ConvertInvoice(new List<ExternalDocument>
				{ Invoice("1", new DateTime(2026, 12, 2, 8, 0, 0), true), Invoice("2", new DateTime(2026, 12, 20), false) }, null).InvoiceData;
			var loader = new InvoiceDataLoader();

			loader.SaveInvoiceData(file, invoices);
			// Only the in-range invoice is read back from the file.
			var loaded = Assert.Single(loader.LoadInvoiceDataFromFile(file, From, To));

			AssertSameValues(invoices[0], loaded);
			Assert.Equal(2, loaded.InvoiceItems.Length);
			for (var i = 0; i < 2; i++)
				AssertSameValues(invoices[0].InvoiceItems[i], loaded.InvoiceItems[i]);
		}

		private static void AssertSameValues<T>(T expected, T actual)
		{
			// Arrays are skipped here; the items are compared one by one by the caller.
			foreach (var p in typeof(T).GetProperties().Where(p => !p.PropertyType.IsArray))
			{
				// Without this check, a property that Fill cannot set would compare null with null
				// and pass.
				Assert.NotNull(p.GetValue(expected));
				Assert.Equal(p.GetValue(expected), p.GetValue(actual));
			}
		}

		[Fact]
		public void FileThatIsNoContainerIsReadRaw()
		{
			var invoices = Braratro1CAdapter.ConvertInvoice(new List<ExternalDocument> { Invoice("1", From, true) }, null)
				.InvoiceData.Cast<InvoiceData>().ToArray();
			// Writes a bare InvoiceData[] rather than what SaveInvoiceData writes. The loader must
			// still read it.
			using (var stream = File.Create(file))
				SerializerCache.GetSerializer(typeof(InvoiceData[])).Serialize(stream, invoices);

			var loaded = new InvoiceDataLoader().LoadInvoiceDataFromFile(file, From, To);

			Assert.Equal("Number1", Assert.Single(loaded).Number);
		}

		[Fact]
		public void MissingFileIsLoggedAndTheErrorRethrown()
		{
			var log = new MemoryAppender();
			log4net.Config.BasicConfigurator.Configure(log);

			// The file was never created, so the load fails.
			Assert.Throws<RestoException>(() => new InvoiceDataLoader().LoadInvoiceDataFromFile(file, From, To));

			Assert.Contains(log.GetEvents(), e => e.RenderedMessage == "Cannot load xml from file: " + file);
		}
	}
}
