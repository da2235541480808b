/*
 * Obsolete per-line sales view, still returned by ISaleData through SalesItems and
 * GetFirstSaleItem/GetNextSaleItem. It repeats on every line the store, department and
 * legal-entity fields that ISaleDataItem leaves to the document header. It lacks the nomenclature
 * tax rate and the target-dish fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace pritaLia.Interfaces
{
    #region ISaleitem
    /// <summary>
    /// The Obsolete message sends C# callers to ISaleDataItem. The GUID, dual type and member order
    /// must still stay unchanged, because COM clients compiled against this interface depend on
    /// that layout.
    /// </summary>
    [Obsolete("Используйте ISaleDataItem")]
    [System.Runtime.InteropServices.GuidAttribute("C11800B1-1D52-40EA-9799-143D5F0766AA")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ISaleItem
    {
        Int32 Operation { get; }
        string Operation_Int32AsString { get; }
        string OperationName { get; }

        Int32 WriteoffType { get; }
        string WriteoffType_Int32AsString { get; }
        string WriteoffTypeName { get; }

        string StoreCode { get; }
        string StoreName { get; }

        string AccountingCategory { get; }
        string AccountingCategoryCode { get; }

        Double Amount { get; }
        string Amount_DecimalAsString { get; }

        string Article { get; }
        string Nomenclature { get; }

        Int32 NomenclatureType { get; }
        string NomenclatureType_Int32AsString { get; }
        string NomenclatureTypeName { get; }

        string NomenclatureOuterEanCode { get; }
        string MeasureUnitCode { get; }
        string MeasureUnitName { get; }

        Double PriceWithNds { get; }
        string PriceWithNds_DecimalAsString { get; }

        Double SumWithNds { get; }
        string SumWithNds_DecimalAsString { get; }

        Double Nds { get; }
        string Nds_DecimalAsString { get; }

        Double NdsPercent { get; }
        string NdsPercent_DecimalAsString { get; }

        Double CostPriceByUnit { get; }
        string CostPriceByUnit_DecimalAsString { get; }

        Double CostPrice { get; }
        string CostPrice_DecimalAsString { get; }

        string DepartmentCode { get; }
        string DepartmentName { get; }

        string JuristicPersonINN { get; }
        string JuristicPersonName { get; }

        /// <summary>
        /// The sold-with dish is the only dish link on this line; ISaleDataItem adds a separate
        /// TargetDish group beside it.
        /// </summary>
        string SoldWithDishCode { get; }
        string SoldWithDishName { get; }
        string SoldWithDishOuterEanCode { get; }
    }
    #endregion ISaleitem
}
