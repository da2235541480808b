/*
 * Older COM-visible loader that takes a date range instead of a filter and fetches documents with
 * GetDocuments, one document type per method. Each server method connects, requests its single
 * type between dateFrom and dateTo with the IncludeUnprocessed flag, waits synchronously, and
 * converts a non-null result with the matching Braratro1CAdapter method and the static
 * DefaultDocumentFilter. IncludeUnprocessed reads and writes that static filter, so a value set
 * through one instance applies to every instance in the process. Errors are logged and rethrown
 * without a client notification, and the two file methods use XmlHelper instead of a server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using Resto.Data;
using Resto.Framework.Common;
using Resto.Data.Integration;
using System.Diagnostics;

namespace pritaLia {
	/// <summary>
	/// The Obsolete attribute makes the compiler warn managed callers that use this class. The COM
	/// attributes match DocumentLoader's, but with a distinct Guid, so both classes can be
	/// registered at the same time.
	/// </summary>
	[Obsolete("Используйте DocumentLoader")]
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C7BEF228-ADB5-41a1-A5C6-47489DE553AB")]
	public class InvoiceDataLoader : Interfaces.IInvoiceDataLoader {
		/// <summary>
		/// Created once per process with the parameterless constructor and shared by all instances;
		/// it is the only filter the adapters here receive, and it holds the IncludeUnprocessed
		/// state.
		/// </summary>
		internal static readonly DocumentFilter DefaultDocumentFilter = new DocumentFilter();

		private static readonly LogWrapper logWrapper;

		/// <summary>
		/// Calls the same Internal.IntegrationBase.Init as DocumentLoader, so a client that only
		/// uses this loader still initializes the integration layer before its first connection.
		/// </summary>
		static InvoiceDataLoader() {
			logWrapper = new LogWrapper(typeof(InvoiceDataLoader));
			Internal.IntegrationBase.Init();
		}

		/// <summary>
		/// Logs only the assembly file version, read from the executing assembly's file on disk.
		/// </summary>
		public InvoiceDataLoader() {
			Log.Debug("InvoiceDataLoader constructor called");
			FileVersionInfo dllVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			Log.Info("Version: " + dllVersion.FileVersion);
		}

		/// <summary>
		/// Private, unlike the protected logger of DocumentLoader, so derived classes cannot reach
		/// it.
		/// </summary>
		private static log4net.ILog Log
		{
			get { return logWrapper.Log; }
		}

		#region Implementation of IInvoiceDataLoader

		/// <summary>
		/// Every server method passes this value to GetDocuments. The setter writes to the static
		/// DefaultDocumentFilter, so it also changes concurrent calls made through other instances.
		/// </summary>
		public bool IncludeUnprocessed
		{
			get { return DefaultDocumentFilter.IncludeUnprocessed; }
			set { DefaultDocumentFilter.IncludeUnprocessed = value; }
		}

		/// <summary>
		/// Writes the invoices with XmlHelper, in a container of the configured crypter. A failure
		/// is logged there, not thrown.
		/// </summary>
		public void SaveInvoiceData(string fileName, Interfaces.IInvoiceData[] invoiceData) {
			// Cast<InvoiceData> throws InvalidCastException before anything is written if any
			// element is a different IInvoiceData implementation, and a null array throws
			// ArgumentNullException.
			Internal.XmlHelper.SaveXmlClass(fileName, invoiceData.Cast<InvoiceData>().ToArray());
		}

		/// <summary>
		/// Reads the invoices SaveInvoiceData wrote and returns those dated within the range, both
		/// ends included. A file that cannot be read is logged and the error rethrown.
		/// </summary>
		public Interfaces.IInvoiceData[] LoadInvoiceDataFromFile(string fileName, DateTime dateFrom, DateTime dateTo) {
			var invoices = Internal.XmlHelper.LoadXmlClass<InvoiceData[]>(fileName);
			// The comparison includes the time of day, so a dateTo at midnight excludes an invoice
			// dated later on that same day.
			return invoices.Where(i => i.Date >= dateFrom && i.Date <= dateTo).ToArray();
		}

		/// <summary>
		/// Every server method in this class calls GetDocuments with the range, a list holding
		/// exactly one document type, IncludeUnprocessed and false as the last argument.
		/// </summary>
		public Interfaces.IProfitTakings LoadProfitTakingData(string server, string login, string password, DateTime dateFrom, DateTime dateTo) 
		{
			try {
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load ProfitTaking from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom,
					dateTo,
					new List<ExternalDocumentType>(new[] {
																 ExternalDocumentType.PROFIT_TAKING_DOCUMENT
					}),
					IncludeUnprocessed,
					false).CallSync();
				
				// A null list is returned as null without conversion. Otherwise the adapter gets
				// DefaultDocumentFilter, whose settings are a new DocumentFilter's defaults plus
				// whatever IncludeUnprocessed was last set to.
				return documents == null ? null : Internal.Braratro1CAdapter.ConvertProfitTaking(documents, DefaultDocumentFilter);
			}
			catch (Exception ex) {
				// Logged at Debug level as the full ex.ToString(), so with log4net the failure
				// appears only when debug output is enabled for this logger; the exception still
				// reaches the caller.
				Log.Debug(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Same sequence as LoadProfitTakingData, differing only in the OUTGOING_INVOICE type and
		/// its converter.
		/// </summary>
		public Interfaces.IOutgoingInvoices LoadOutgoingInvoicesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo)
		{
			try
			{
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load OutgoingInvoices from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom,
					dateTo,
					new List<ExternalDocumentType>(new[] {
																 ExternalDocumentType.OUTGOING_INVOICE
					}),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertOutgoingInvoice(documents, DefaultDocumentFilter);
			}
			catch (Exception ex)
			{
				Log.Debug(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Same sequence, for WRITEOFF_DOCUMENT and ConvertWriteoff.
		/// </summary>
		public Interfaces.IWriteoffs LoadWriteoffsData(string server, string login, string password, DateTime dateFrom, DateTime dateTo)
		{
			try
			{
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load Writeoffs from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom,
					dateTo,
					new List<ExternalDocumentType>(new[] {
																 ExternalDocumentType.WRITEOFF_DOCUMENT
					}),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertWriteoff(documents, DefaultDocumentFilter);
			}
			catch (Exception ex)
			{
				Log.Debug(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Same sequence, for PRODUCTION_DOCUMENT and ConvertProduction.
		/// </summary>
		public Interfaces.IProductions LoadProductionsData(string server, string login, string password, DateTime dateFrom, DateTime dateTo)
		{
			try
			{
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load Productions from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom,
					dateTo,
					new List<ExternalDocumentType>(new[] {
																 ExternalDocumentType.PRODUCTION_DOCUMENT
					}),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertProduction(documents, DefaultDocumentFilter);
			}
			catch (Exception ex)
			{
				Log.Debug(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Same sequence, for TRANSFORMATION_DOCUMENT and ConvertTransformation.
		/// </summary>
		public Interfaces.ITransformations LoadTransformationsData(string server, string login, string password, DateTime dateFrom, DateTime dateTo)
		{
			try
			{
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load Transformations from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom,
					dateTo,
					new List<ExternalDocumentType>(new[] {
																 ExternalDocumentType.TRANSFORMATION_DOCUMENT
					}),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertTransformation(documents, DefaultDocumentFilter);
			}
			catch (Exception ex)
			{
				Log.Debug(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Same sequence, for INTERNAL_TRANSFER and ConvertInternalTransfer.
		/// </summary>
		public Interfaces.IInternalTransfers LoadInternalTransfersData(string server, string login, string password, DateTime dateFrom, DateTime dateTo)
		{
			try
			{
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load InternalTransfers from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom,
					dateTo,
					new List<ExternalDocumentType>(new[] {
																 ExternalDocumentType.INTERNAL_TRANSFER
					}),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertInternalTransfer(documents, DefaultDocumentFilter);
			}
			catch (Exception ex)
			{
				Log.Debug(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Same sequence, for INCOMING_INVOICE; its result can be written to a file with
		/// SaveInvoiceData.
		/// </summary>
		public Interfaces.IInvoices LoadInvoiceData(string server, string login, string password, DateTime dateFrom, DateTime dateTo) {
			try {
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load InvoiceData from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom, dateTo,
					new List<ExternalDocumentType>(new[] {
                                                   ExternalDocumentType.INCOMING_INVOICE}),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertInvoice(documents, DefaultDocumentFilter);
			}
			catch (Exception ex) {
				Log.Debug(ex.ToString());
				throw;
			}
		}
		/// <summary>
		/// Same sequence, for SALES_DOCUMENT and ConvertSales, still logging failures only at Debug
		/// level.
		/// </summary>
		public Interfaces.ISales LoadSalesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo) {
			try {
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load Sales from {0} to {1}", dateFrom, dateTo);
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom, dateTo,
					new List<ExternalDocumentType>(new[] {
                                                   ExternalDocumentType.SALES_DOCUMENT}),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertSales(documents, DefaultDocumentFilter);
			}
			catch (Exception ex)
			{
				Log.Debug(ex.ToString());
				throw;
			}
		}

		public Interfaces.IInventories LoadInventoriesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo) {
			try {
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load Inventories from {0} to {1}", dateFrom, dateTo);
				// The one-element list is built with ToList here, which gives the same content as
				// the new List form used in the methods above.
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom, dateTo,
					(
						new[] {
							   ExternalDocumentType.INCOMING_INVENTORY
						}).ToList(),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertInventories(documents, DefaultDocumentFilter);
			}
			catch (Exception ex) {
				// From this method on, failures are logged at Error level with the exception
				// object attached, instead of as Debug text.
				Log.Error("Error in inventory loading.", ex);
				throw;
			}
		}

		public Interfaces.IReturnedInvoices LoadReturnedInvoicesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo) {
			try {
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load ReturnedInvoices from {0} to {1}", dateFrom, dateTo);
				// Same sequence, for RETURNED_INVOICE and ConvertReturnedInvoice.
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom, dateTo,
					(
						new[] {
							   ExternalDocumentType.RETURNED_INVOICE
						}).ToList(),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertReturnedInvoice(documents, DefaultDocumentFilter);
			}
			catch (Exception ex) {
				Log.Error("Error in returnned invoices loading.", ex);
				throw;
			}
		}

		public Interfaces.ICashFlows LoadCashFlowData(string server, string login, string password, DateTime dateFrom, DateTime dateTo) {
			try {
				Internal.IntegrationBase.ConnectToServer(server, login, password);
				Log.DebugFormat("Load CashFlow from {0} to {1}", dateFrom, dateTo);
				// Same sequence, for CASH_FLOW and ConvertCashFlows, with a null result returned
				// as null.
				List<ExternalDocument> documents =
					TransferServiceClientFactory.ExportService.GetDocuments(
					dateFrom, dateTo,
					(
						new[] {
							   ExternalDocumentType.CASH_FLOW
						}).ToList(),
					IncludeUnprocessed,
					false).CallSync();

				return documents == null ? null : Internal.Braratro1CAdapter.ConvertCashFlows(documents, DefaultDocumentFilter);
			}
			catch (Exception ex) {
				Log.Error("Error in returned cashFlow loading.", ex);
				throw;
			}
		}


		#endregion
	}
}
