/*
 * Declares one writable inventory line: store, product, unit, accounting category, amount and cost
 * values, and DiffAmount and DiffCost. Each numeric value is paired with a string twin for
 * late-bound clients.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("FF19261E-F93C-4418-9B0A-CDB0FC9B76D4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInventoryItem
    {
        string StoreCode { get; set; }
        string StoreName { get; set; }

        string Article { get; set; }
        string Nomenclature { get; set; }
        int NomenclatureType { get; set; }
        string NomenclatureType_Int32AsString { get; set; }
        string NomenclatureTypeName { get; set; }
        string NomenclatureOuterEanCode { get; set; }

        string MeasureUnitCode { get; set; }
        string MeasureUnitName { get; set; }

        string AccountingCategory { get; set; }
        string AccountingCategoryCode { get; set; }

        /// <summary>
        /// Every value here has a setter, so callers can build lines themselves and pass them to
        /// IInventory.AddInventoryItem.
        /// </summary>
        double Amount { get; set; }
        string Amount_DecimalAsString { get; set; }

        double CostPriceByUnit { get; set; }
        string CostPriceByUnit_DecimalAsString { get; set; }

        double CostPrice { get; set; }
        string CostPrice_DecimalAsString { get; set; }

        double NdsProductPercent { get; set; }
        string NdsProductPercent_DecimalAsString { get; set; }

        double DiffAmount { get; set; }
        string DiffAmount_DecimalAsString { get; set; }

        double DiffCost { get; set; }
        string DiffCost_DecimalAsString { get; set; }

        //Not used
        [Obsolete]
        string DepartmentCode { get; set; }
        /// <summary>
        /// Obsolete members stay writable and keep their slots. The attribute warns .NET callers
        /// only, and deleting the members would renumber the vtable of this dual interface for
        /// bound COM clients.
        /// </summary>
        [Obsolete]
        string DepartmentName { get; set; }
        [Obsolete]
        string JuristicPersonINN { get; set; }
        [Obsolete]
        string JuristicPersonName { get; set; }
    }
}
