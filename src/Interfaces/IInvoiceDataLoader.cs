/*
 * Declares a COM-visible loader that fetches document collections from a server for a date range.
 * It can also write invoice data to a file and read it back for a range. Each server method takes
 * its own server, login and password, so no connect call is declared. The method names overlap
 * those of IDocumentLoader, but the parameter lists differ, so one class can implement both
 * interfaces.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;
    using log4net;

    [ComVisible(true)]
    [Guid("236B7841-3BC7-4E4F-99B7-49A593934768")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceDataLoader
    {
        void SaveInvoiceData(string fileName, IInvoiceData[] invoiceData);
        IInvoiceData[] LoadInvoiceDataFromFile(string fileName, DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// The only setting declared on the loader. None of the load methods takes an unprocessed
        /// flag as a parameter.
        /// </summary>
        bool IncludeUnprocessed { get; set; }

        IProfitTakings LoadProfitTakingData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        IOutgoingInvoices LoadOutgoingInvoicesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        IWriteoffs LoadWriteoffsData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        IProductions LoadProductionsData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        ITransformations LoadTransformationsData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        IInternalTransfers LoadInternalTransfersData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        IInvoices LoadInvoiceData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        ISales LoadSalesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        IInventories LoadInventoriesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        IReturnedInvoices LoadReturnedInvoicesData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
        ICashFlows LoadCashFlowData(string server, string login, string password, DateTime dateFrom, DateTime dateTo);
    }
}
