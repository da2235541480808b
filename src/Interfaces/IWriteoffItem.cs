/*
 * Obsolete per-line write-off view, still returned by ISaleData through WriteoffItems and
 * GetFirstWriteoffItem/GetNextWriteoffItem. It has no write-off type or EAN codes, uses
 * NdsNomenclaturePercent where IWriteoffDocItem uses NdsProductPercent, and carries department and
 * legal-entity fields on every line.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace pritaLia.Interfaces
{
    #region IWriteoffItem
    /// <summary>
    /// The Obsolete message points C# callers to IWriteoffDocItem. The GUID, dual type and member
    /// order must stay unchanged, since they define the contract that already-compiled COM clients
    /// rely on.
    /// </summary>
    [Obsolete("Используйте IWriteoffDocItem")]
    [System.Runtime.InteropServices.GuidAttribute("5824FC71-36EF-4923-8744-1590BF79EE13")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IWriteoffItem
    {
        Int32 Operation { get; }
        string Operation_Int32AsString { get; }
        string OperationName { get; }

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

        string MeasureUnitCode { get; }
        string MeasureUnitName { get; }

        Double NdsNomenclaturePercent { get; }
        string NdsNomenclaturePercent_DecimalAsString { get; }

        Double CostPriceByUnit { get; }
        string CostPriceByUnit_DecimalAsString { get; }

        Double CostPrice { get; }
        string CostPrice_DecimalAsString { get; }

        string DepartmentCode { get; }
        string DepartmentName { get; }

        string JuristicPersonINN { get; }
        string JuristicPersonName { get; }

        string TargetDishName { get; }
        string TargetDishCode { get; }
    }
    #endregion IWriteoffItem
}
