/*
 * Declares a read-only incoming returned invoice document: number, date and processed flag, the
 * revenue and write-off accounts, the customer, the outgoing invoice it refers to, and its
 * department, juristic person and conception. Every member is get-only, so COM clients can read
 * the document but not change it through this interface.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("ACD11EFD-CFAC-41DB-A46E-D7003D70E84E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IIncomingReturnedInvoice
    {
        string Number { get; }
        DateTime Date { get; }
        string Date_DateTimeAsString { get; }

        bool Processed { get; }
        string Processed_BooleanAsString { get; }

        string RevenueAccountCode { get; }
        string RevenueAccountName { get; }

        string WriteoffAccountCode { get; }
        string WriteoffAccountName { get; }

        string CustomerINN { get; }
        string CustomerCode { get; }
        string CustomerName { get; }

        string Invoice { get; }

        string OutgoingInvoiceNumber { get; }
        string OutgoingInvoiceDate_DateTimeAsString { get; }

        string ConceptionName { get; }
        string ConceptionCode { get; }

        string DepartmentCode { get; }
        string DepartmentName { get; }

        string JuristicPersonINN { get; }
        string JuristicPersonName { get; }

        string Comment { get; }

        IIncomingReturnedInvoiceItem[] IncomingReturnedInvoiceItems { get; }
        IIncomingReturnedInvoiceItem GetFirstIncomingReturnedInvoiceItem();
        /// <summary>
        /// Takes no argument, so the item it returns depends on position state kept by the
        /// implementing object between calls.
        /// </summary>
        IIncomingReturnedInvoiceItem GetNextIncomingReturnedInvoiceItem();
    }
}
