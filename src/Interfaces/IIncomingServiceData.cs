/*
 * Declares a read-only incoming service document: its account, number and dates, supplier, staff
 * member, store, conception, department and juristic person, plus due and payment dates and two
 * flags given only as strings. Its lines are returned as IInvoiceItem, the same item interface
 * IInvoiceData uses, so code that reads invoice lines can read these lines too.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("D911C751-95A5-4DF4-8AE4-005D3F265F56")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IIncomingServiceData
    {
        string AccountName { get; }
        string AccountCode { get; }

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

        string DueDate_DateTimeAsString { get; }
        string PaymentDate_DateTimeAsString { get; }

        /// <summary>
        /// Timely and Correspond have no typed bool member here, only their string form, unlike
        /// Processed above.
        /// </summary>
        string Timely_BooleanAsString { get; }
        string Correspond_BooleanAsString { get; }


        IInvoiceItem[] InvoiceItems { get; }
        IInvoiceItem GetFirstInvoiceItem();
        IInvoiceItem GetNextInvoiceItem();
    }
}
