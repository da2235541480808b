/*
 * Declares a read-only invoice document: number, date and processed flag, the supplier's incoming
 * number and date, supplier, staff member, store, conception, department, juristic person,
 * transport invoice number, due and payment dates and two string-only flags. Its lines are
 * IInvoiceItem values, reachable as an array or through a first/next pair whose position is held
 * by the implementing object.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("DD88C6B2-3A08-4002-8CA8-2E9FB1C32D57")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceData
    {
        string Number { get; }
        DateTime Date { get; }
        string Date_DateTimeAsString { get; }

        bool Processed { get; }
        string Processed_BooleanAsString { get; }

        string IncomingNumber { get; }
        string IncomingDate_DateTimeAsString { get; }

        string SupplierINN { get; }
        string SupplierCode { get; }
        string SupplierName { get; }

        string StaffCode { get; }
        string StaffName { get; }

        string Invoice { get; }

        string ConceptionName { get; }
        string ConceptionCode { get; }

        string SupplierStoreName { get; }
        string SupplierStoreCode { get; }

        string DepartmentCode { get; }
        string DepartmentName { get; }

        string JuristicPersonINN { get; }
        string JuristicPersonName { get; }

        string Comment { get; }

        string TransportInvoiceNumber { get; }

        /// <summary>
        /// Due and payment dates come only in string form, with no typed DateTime member, so their
        /// format is set by the implementation.
        /// </summary>
        string DueDate_DateTimeAsString { get; }
        string PaymentDate_DateTimeAsString { get; }

        string Timely_BooleanAsString { get; }
        string Correspond_BooleanAsString { get; }

        IInvoiceItem[] InvoiceItems { get; }
        IInvoiceItem GetFirstInvoiceItem();
        IInvoiceItem GetNextInvoiceItem();
    }
}
