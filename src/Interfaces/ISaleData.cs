/*
 * Read-only COM view of a sales document: header fields, cash session and register numbers, store,
 * and its lines. Lines come in three shapes: the current ISaleDataItem collection and the obsolete
 * ISaleItem and IWriteoffItem ones. Each shape is offered as an array plus a first/next method
 * pair.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace pritaLia.Interfaces
{
    #region ISaleData
    
    [System.Runtime.InteropServices.GuidAttribute("9234BF6B-54AF-46A5-8184-A3856B031BDC")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ISaleData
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

        string SessionNumber { get; }
        string CashRegNumber { get; }

        string ConceptionName { get; }
        string ConceptionCode { get; }

        string DepartmentCode { get; }
        string DepartmentName { get; }

        string JuristicPersonINN { get; }
        string JuristicPersonName { get; }

        string StoreCode { get; }
        string StoreName { get; }

        string Comment { get; }

        ISaleDataItem[] SaleItems { get; }

        /// <summary>
        /// The obsolete SalesItems and WriteoffItems arrays and their first/next methods are still
        /// members of the dual interface, and removing them would break COM clients compiled
        /// against them. New code reads SaleItems or the GetFirstSaleDataItem/GetNextSaleDataItem
        /// pair.
        /// </summary>
        [Obsolete()]
        ISaleItem[] SalesItems { get; }

        [Obsolete()]
        IWriteoffItem[] WriteoffItems { get; }

        ISaleDataItem GetFirstSaleDataItem();
        ISaleDataItem GetNextSaleDataItem();

        [Obsolete()]
        ISaleItem GetFirstSaleItem();

        [Obsolete()]
        ISaleItem GetNextSaleItem();

        [Obsolete()]
        IWriteoffItem GetFirstWriteoffItem();

        [Obsolete()]
        IWriteoffItem GetNextWriteoffItem();
    }
    #endregion ISaleData
}
