/*
 * Declares the COM-visible, read-only view of a returned-goods invoice: header fields (number,
 * date, processed flag, accounts, customer, department, legal entity, comment) plus its lines.
 * Date and Processed each have a string twin next to the typed value. The lines are reachable
 * either as an IReturnedInvoiceItem array or through a first/next method pair.
 */
using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    #region IReturnedInvoice
    /// <summary>
    /// The fixed GUID and the dual interface type let COM clients bind early through the vtable or
    /// late through IDispatch. Changing the GUID or reordering members breaks early-bound clients
    /// compiled against it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1552D5FB-8BF7-4FFF-ABC1-578F43E37AE0")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IReturnedInvoice
    {
        string Number { get; }
        DateTime Date { get; }
        string Date_DateTimeAsString { get; }
        Boolean Processed { get; }
        string Processed_BooleanAsString { get; }

        string RevenueAccountCode { get; }
        string RevenueAccountName { get; }
        string WriteoffAccountCode { get; }
        string WriteoffAccountName { get; }

        string CustomerINN { get; }
        string CustomerCode { get; }
        string CustomerName { get; }

        string Invoice { get; }

        string IncomingInvoiceNumber { get; }
        string IncomingInvoiceDate_DateTimeAsString { get; }

        string ConceptionName { get; }
        string ConceptionCode { get; }

        string DepartmentCode { get; }        
        string DepartmentName { get; }

        string JuristicPersonINN { get; }        
        string JuristicPersonName { get; }

        string Comment { get; }

        IReturnedInvoiceItem[] ReturnedInvoiceItems { get; }

        IReturnedInvoiceItem GetFirstReturnedInvoiceItem();
        IReturnedInvoiceItem GetNextReturnedInvoiceItem();
    }
    #endregion IReturnedInvoice
}
