/*
 * Exposes, as a COM-visible class, loaders that connect to a server with the given credentials,
 * export one document type through the transfer service and convert the result with a per-type
 * adapter. Most public methods pass their filter, a converter and an ExternalDocumentType to the
 * generic ExportOneTypeDocument, which casts the filter to DocumentFilter, connects, exports
 * synchronously, converts and logs each step. The two employee time sheet loaders instead share
 * PreProcessEmployeeTimeSheetExportWithGivenFilter for connecting and exporting, then convert with
 * their own adapters. The static constructor initializes the integration layer before any instance
 * exists, and failures in either export path are logged, sent as a client notification and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

using Resto.Common;
using Resto.Common.Localization;
using Resto.Data;
using Resto.Framework.Common;
using Resto.Data.Integration;
using System.Diagnostics;

namespace pritaLia {
	/// <summary>
	/// ClassInterfaceType.None makes COM clients reach this class only through the interfaces it
	/// implements, and the fixed Guid is the CLSID used at COM registration, so changing it breaks
	/// clients bound to the old value.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("09CF265E-8560-4a9c-9BF5-DE8A8A8FB46A")]
	public class DocumentLoader : Interfaces.IDocumentLoader {
		/// <summary>
		/// Shared by all instances and assigned once in the static constructor, so Log is usable
		/// from any instance method.
		/// </summary>
		private static readonly LogWrapper logWrapper;
		/// <summary>
		/// Set per instance from GetType(), so a derived type reports its own full name as the
		/// source of client notifications sent by both export helpers.
		/// </summary>
		private readonly string className;
		
		/// <summary>
		/// Runs once before the first use of the type, so Internal.IntegrationBase.Init has
		/// completed before any constructor or loader method calls ConnectToServer.
		/// </summary>
		static DocumentLoader() {
			logWrapper = new LogWrapper(typeof(DocumentLoader));
			Internal.IntegrationBase.Init();
		}

		/// <summary>
		/// Each construction logs the protocol version and the file version of the executing
		/// assembly, read from the assembly file at its location on disk.
		/// </summary>
		public DocumentLoader() {
			className = GetType().FullName;
			Log.Debug("DocumentLoader constructor called");
			FileVersionInfo dllVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			Log.InfoFormat("Protocol version: {0}, Dll Version: {1}", Version.GetProtocolVersion(), dllVersion.FileVersion);
		}
		
		/// <summary>
		/// Protected so that derived classes write through the same logger as this class.
		/// </summary>
		protected static log4net.ILog Log
		{
			get { return logWrapper.Log; }
		}

		#region Implementation of IDocumentLoader

		/// <summary>
		/// Each load method of this shape differs only in the adapter and ExternalDocumentType it
		/// passes; T is inferred from the adapter's return type, and the adapter receives both the
		/// exported list and the filter already cast to DocumentFilter.
		/// </summary>
		public Interfaces.IProfitTakings LoadProfitTakingData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertProfitTaking,
				ExternalDocumentType.PROFIT_TAKING_DOCUMENT);
		}

		public Interfaces.IOutgoingInvoices LoadOutgoingInvoicesData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertOutgoingInvoice,
				ExternalDocumentType.OUTGOING_INVOICE);
		}

		public Interfaces.IWriteoffs LoadWriteoffsData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertWriteoff,
				ExternalDocumentType.WRITEOFF_DOCUMENT);
		}

		public Interfaces.IProductions LoadProductionsData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertProduction,
				ExternalDocumentType.PRODUCTION_DOCUMENT);
		}

		public Interfaces.ITransformations LoadTransformationsData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertTransformation,
				ExternalDocumentType.TRANSFORMATION_DOCUMENT);
		}

		public Interfaces.IInternalTransfers LoadInternalTransfersData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertInternalTransfer,
				ExternalDocumentType.INTERNAL_TRANSFER);
		}

		public Interfaces.IInvoices LoadInvoiceData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertInvoice,
				ExternalDocumentType.INCOMING_INVOICE);
		}

		public Interfaces.ISales LoadSalesData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertSales,
				ExternalDocumentType.SALES_DOCUMENT);
		}

		public Interfaces.IInventories LoadInventoriesData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertInventories,
				ExternalDocumentType.INCOMING_INVENTORY);
		}

		public Interfaces.IReturnedInvoices LoadReturnedInvoicesData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertReturnedInvoice,
				ExternalDocumentType.RETURNED_INVOICE);
		}

		public Interfaces.IIncomingReturnedInvoices LoadIncomingReturnedInvoicesData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertIncomingReturnedInvoice,
				ExternalDocumentType.INCOMING_RETURNED_INVOICE);
		}

		public Interfaces.ICashFlows LoadCashFlowData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertCashFlows,
				ExternalDocumentType.CASH_FLOW);
		}

		public Interfaces.IOrdersDocuments LoadOrders(
			string server,
			string login,
			string password,
			Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertOrders,
				ExternalDocumentType.SESSION_ORDERS);
		}

		public Interfaces.IIncomingServices LoadIncomingServiceData(
			string server, 
			string login, 
			string password,
			Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertIncomingService,
				ExternalDocumentType.INCOMING_SERVICE);
		}

		public Interfaces.IOutgoingServices LoadOutgoingServiceData(
			string server, 
			string login, 
			string password,
			Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertOutgoingService,
				ExternalDocumentType.OUTGOING_SERVICE);
		}

		/// <summary>
		/// Goes through its own helper rather than ExportOneTypeDocument, because
		/// ConvertEmloyeeTimeSheet takes only the document list and not the filter.
		/// </summary>
		public Interfaces.IEmloyeeTimeSheets LoadEmloyeeTimeSheet(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ProcessEmployeeTimeSheetExportWithGivenFilter(server, login, password, filter, ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING);		
		}

		/// <summary>
		/// The filter is cast here, before the helper's try block, so an IDocumentFilter that is
		/// not a DocumentFilter throws InvalidCastException without being logged or reported as a
		/// notification.
		/// </summary>
		public Interfaces.IEmloyeeTimeSheetCuts LoadEmloyeeTimeSheetWithDaysNightsAndSchedulers(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ProcessEmployeeTimeSheetCutsExportWithGivenFilter(server, login, password, (DocumentFilter)filter, ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING_WITH_DAYS_NIGHTS_AND_OTHER_GROUPING);
		}

		public Interfaces.IDisassembles LoadDisassembleData(string server, string login, string password, Interfaces.IDocumentFilter filter)
		{
			return ExportOneTypeDocument(
				server,
				login,
				password,
				filter,
				Internal.Braratro1CAdapter.ConvertDisassembleDocument,
				ExternalDocumentType.DISASSEMBLE_DOCUMENT);
		}

		/// <summary>
		/// The list from the shared pre-processing step goes straight to the adapter, including the
		/// null returned when the service exports nothing.
		/// </summary>
		private EmloyeeTimeSheets ProcessEmployeeTimeSheetExportWithGivenFilter(
			string server, 
			string login, 
			string password,
			Interfaces.IDocumentFilter documentFilter,
			ExternalDocumentType employeeTimeAccounting)
		{
			var exportedDocs = PreProcessEmployeeTimeSheetExportWithGivenFilter(server, login, password, documentFilter, employeeTimeAccounting);
			return Internal.Braratro1CAdapter.ConvertEmloyeeTimeSheet(exportedDocs);
		}

		/// <summary>
		/// Same flow as the time sheet path above, with a different document type and
		/// ConvertToEmloyeeTimeSheetCuts as the converter.
		/// </summary>
		private EmloyeeTimeSheetCuts ProcessEmployeeTimeSheetCutsExportWithGivenFilter(
			string server, 
			string login, 
			string password, 
			DocumentFilter documentFilter, 
			ExternalDocumentType filterType)
		{
			var exportList = PreProcessEmployeeTimeSheetExportWithGivenFilter(server, login, password, documentFilter, filterType);
			return Internal.Braratro1CAdapter.ConvertToEmloyeeTimeSheetCuts(exportList);
		}

		/// <summary>
		/// Connects, exports documents of filterType and returns the raw list, or null when the
		/// service returns nothing; it never converts. Both time sheet loaders use it, so its log
		/// lines and notification text refer to the time sheet export whichever type was requested.
		/// </summary>
		private List<ExternalDocument> PreProcessEmployeeTimeSheetExportWithGivenFilter(string server, string login, string password, Interfaces.IDocumentFilter filter, ExternalDocumentType filterType)
		{
			try
			{
				var documentFilter = (DocumentFilter)filter;
				Log.Info("LoadEmloyeeTimeSheet");

				// Connecting happens on every call, before the export, so consecutive calls may
				// target different servers with different credentials.
				Internal.IntegrationBase.ConnectToServer(server, login, password);

				Log.DebugFormat(@"DocumentFilter: " + documentFilter);

				// ToExportFilter narrows the caller's filter to filterType, and CallSync blocks
				// the calling thread until the export service answers.
				var documents = 
					TransferServiceClientFactory.ExportService
						.ExportDocuments(documentFilter.ToExportFilter(filterType))
						.CallSync();

				if (documents == null)
				{
					Log.Info("Nothing export");
					return null;
				}

				Log.Info("Exported...");
				return documents;
			}
			catch (Exception e)
			{
				const string message = "Error in returned LoadEmloyeeTimeSheet loading.";
				Log.Error(message, e);
				NotificationHelper.SendClientNotification(
					ProblemSeverity.ERROR,
					string.Format("Ошибка выгрузки Учета рабочего времени из {0}", server),
					className,
					e);
				// A bare throw keeps the original stack trace, so the caller gets the service's
				// own exception after it has been logged and notified.
				throw;
			}
		}

		/// <summary>
		/// Shared body of the single-type loaders. For example, LoadSalesData passes ConvertSales
		/// and SALES_DOCUMENT, so the service is asked for sales documents only and T becomes the
		/// type ConvertSales returns.
		/// </summary>
		private T ExportOneTypeDocument<T>(
			string server,
			string login,
			string password,
			Interfaces.IDocumentFilter filter,
			Func<List<ExternalDocument>, DocumentFilter, T> adapter,
			ExternalDocumentType type)
		{
			try
			{
				// The cast sits inside the try, so a foreign IDocumentFilter implementation raises
				// InvalidCastException that is logged, notified and rethrown like any export
				// error.
				var documentFilter = (DocumentFilter)filter;
				Log.Info("Export: " + type._Value);

				Internal.IntegrationBase.ConnectToServer(server, login, password);

				Log.DebugFormat(@"DocumentFilter: " + documentFilter);

				var documents =
					TransferServiceClientFactory.ExportService
						.ExportDocuments(documentFilter.ToExportFilter(type))
						.CallSync();

				// Only a null result skips the adapter and yields default(T); an empty but
				// non-null list still goes through the adapter.
				if (documents == null)
				{
					Log.Info("Nothing export");
					return default(T);
				}

				Log.Info("Exported...");
				// The adapter also receives the filter, so the conversion has access to the same
				// filter settings that drove the export.
				var convertedDocument = adapter(documents, documentFilter);
				Log.Info("Converted");
				return convertedDocument;
			}
			catch (Exception e)
			{
				const string message = "Error exporting.";
				Log.Error(message, e);
				// The notification text includes the document type's localized name from
				// GetLocalName and the server address, so the client can tell which export failed
				// and where.
				NotificationHelper.SendClientNotification(
					ProblemSeverity.ERROR,
					string.Format("Ошибка выгрузки {0} из {1}", type.GetLocalName(), server),
					className,
					e);
				throw;
			}
		}

		#endregion
	}
}
