/*
 * One line of a write-off document exposed to COM: write-off and operation kinds, store, product
 * identity and type, measure unit, accounting category, quantity, cost and tax rate, plus links to
 * a target dish and a sold-with dish. Compared with the obsolete IWriteoffItem, it adds the
 * write-off type, the outer EAN codes and the sold-with dish group.
 */
using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    #region IWriteoffDocItem
    [System.Runtime.InteropServices.GuidAttribute("4B6CFC7B-1827-4044-8DB6-6A06D7541025")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IWriteoffDocItem
    {
        Int32 WriteoffType { get; }
        string WriteoffType_Int32AsString { get; }
        string WriteoffTypeName { get; }

        Int32 Operation { get; }
        string Operation_Int32AsString { get; }
        string OperationName { get; }

        string StoreCode { get; }
        string StoreName { get; }

        string Article { get; }
        string Nomenclature { get; }

        Int32 NomenclatureType { get; }
        string NomenclatureType_Int32AsString { get; }
        string NomenclatureTypeName { get; }

        string NomenclatureOuterEanCode { get; }
        string MeasureUnitCode { get; }
        string MeasureUnitName { get; }

        string AccountingCategory { get; }
        string AccountingCategoryCode { get; }

        Double Amount { get; }
        string Amount_DecimalAsString { get; }

        Double CostPriceByUnit { get; }
        string CostPriceByUnit_DecimalAsString { get; }

        Double CostPrice { get; }
        string CostPrice_DecimalAsString { get; }

        Double NdsProductPercent { get; }
        string NdsProductPercent_DecimalAsString { get; }

        string TargetDishName { get; }
        string TargetDishCode { get; }
        string TargetDishOuterEanCode { get; }

        /// <summary>
        /// Here only the sold-with dish carries an accounting category; on ISaleDataItem the
        /// category belongs to the target dish instead.
        /// </summary>
        string SoldWithDishCode { get; }
        string SoldWithDishName { get; }
        string SoldWithDishOuterEanCode { get; }
        string SoldWithDishAccountingCategoryName { get; }
        string SoldWithDishAccountingCategoryCode { get; }

        /// <summary>
        /// The four obsolete department and legal-entity members repeat fields from the IWriteoff
        /// header. Removing them would break COM clients compiled against this layout.
        /// </summary>
        [Obsolete()]
        string DepartmentCode { get; }

        [Obsolete()]
        string DepartmentName { get; }

        [Obsolete()]
        string JuristicPersonINN { get; }

        [Obsolete()]
        string JuristicPersonName { get; }
    }
    #endregion IWriteoffDocItem
}
