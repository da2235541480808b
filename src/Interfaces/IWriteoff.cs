/*
 * Read-only COM view of a write-off document: header fields (number, date, processed flag,
 * department, legal entity, write-off account, conception, cash session and register, comment).
 * Its IWriteoffDocItem lines are available as an array and through a first/next pair. As in the
 * other document views, Date and Processed each have a string twin beside the typed value.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace pritaLia.Interfaces
{
    #region IWriteoff
    [System.Runtime.InteropServices.GuidAttribute("D1A119FF-E78A-454A-8C8C-E89F8BE9009A")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IWriteoff
    {
        string Number { get; }
        DateTime Date { get; }
        string Date_DateTimeAsString { get; }
        Boolean Processed { get; }
        string Processed_BooleanAsString { get; }

        string DepartmentCode { get; }
        string DepartmentName { get; }

        string JuristicPersonINN { get; }
        string JuristicPersonName { get; }

        string WriteoffAccountName { get; }
        string WriteoffAccountCode { get; }

        string ConceptionName { get; }
        string ConceptionCode { get; }

        string SessionNumber { get; }
        string CashRegNumber { get; }

        string Comment { get; }

        IWriteoffDocItem[] WriteoffItems { get; }

        IWriteoffDocItem GetFirstWriteoffDocItem();
        IWriteoffDocItem GetNextWriteoffDocItem();
    }
    #endregion IWriteoff
}
