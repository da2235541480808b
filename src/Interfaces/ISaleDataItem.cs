/*
 * One line of a sales document as seen from COM: the operation and write-off kinds, product
 * identity and type, measure unit, quantity, prices, tax and cost figures, and links to two
 * related dishes. Unlike the obsolete ISaleItem, it has no store, department or legal-entity
 * fields; those sit on the ISaleData header. It adds the nomenclature tax rate and the target
 * dish's accounting category.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace pritaLia.Interfaces
{
    #region ISaleDataItem
    [System.Runtime.InteropServices.GuidAttribute("CF8F076D-69D0-4AED-9FE3-DEB06AB51ADC")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ISaleDataItem
    {
        /// <summary>
        /// Each coded value appears three ways: the Int32 itself, its string form, and a separate
        /// name. A late-bound client can read whichever of the three it needs.
        /// </summary>
        Int32 Operation { get; }
        string Operation_Int32AsString { get; }
        string OperationName { get; }

        Int32 WriteoffType { get; }
        string WriteoffType_Int32AsString { get; }
        string WriteoffTypeName { get; }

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

        Double NdsNomenclaturePercent { get; }
        string NdsNomenclaturePercent_DecimalAsString { get; }

        Double CostPriceByUnit { get; }
        string CostPriceByUnit_DecimalAsString { get; }

        Double CostPrice { get; }
        string CostPrice_DecimalAsString { get; }

        string SoldWithDishCode { get; }
        string SoldWithDishName { get; }
        string SoldWithDishOuterEanCode { get; }

        string TargetDishName { get; }
        string TargetDishCode { get; }
        string TargetDishOuterEanCode { get; }
        string TargetDishAccountingCategoryName { get; }
        string TargetDishAccountingCategoryCode { get; }
    }
    #endregion ISaleDataItem
}
