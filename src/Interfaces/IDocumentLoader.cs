/*
 * Declares a COM-visible loader that fetches one kind of document collection from a server per
 * method. Every method takes the server address, login and password plus a filter object. Each
 * call therefore carries its own connection details, and no connect step or shared session is
 * declared. Results come back as collection interfaces, one per document kind, so callers pick the
 * method that matches the kind they need.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Dual interface with a fixed Guid, so COM clients may bind through the vtable or by name
    /// through IDispatch. The vtable follows member declaration order. Add members only at the end,
    /// and never reorder or rename them, or existing clients break.
    /// </summary>
    [ComVisible(true)]
    [Guid("570DC9DE-320E-4860-A6A7-01A65AAC6C41")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDocumentLoader
    {
        /// <summary>
        /// The filter is marshaled as an IDispatch pointer, so a late-bound COM client can pass any
        /// object implementing IDocumentFilter. The same parameter list repeats on every method
        /// below.
        /// </summary>
        IProfitTakings LoadProfitTakingData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IOutgoingInvoices LoadOutgoingInvoicesData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IWriteoffs LoadWriteoffsData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IProductions LoadProductionsData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        ITransformations LoadTransformationsData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IInternalTransfers LoadInternalTransfersData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IInvoices LoadInvoiceData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        ISales LoadSalesData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IInventories LoadInventoriesData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IReturnedInvoices LoadReturnedInvoicesData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IIncomingReturnedInvoices LoadIncomingReturnedInvoicesData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        ICashFlows LoadCashFlowData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IOrdersDocuments LoadOrders(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IIncomingServices LoadIncomingServiceData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IOutgoingServices LoadOutgoingServiceData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);

        IEmloyeeTimeSheets LoadEmloyeeTimeSheet(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        IEmloyeeTimeSheetCuts LoadEmloyeeTimeSheetWithDaysNightsAndSchedulers(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        
        IDisassembles LoadDisassembleData(string server, string login, string password, [MarshalAs(UnmanagedType.IDispatch)] IDocumentFilter filter);
        }
}
