/*
 * Declares one read-only line of an internal transfer: the product, unit, accounting category,
 * amount, unit and total cost, and product Nds percent. Each numeric value is paired with a string
 * twin.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("2B757D3D-41B4-45F4-8B21-2202506A782F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInternalTransferItem
    {
        string Article { get; }
        string Nomenclature { get; }
        int NomenclatureType { get; }
        string NomenclatureType_Int32AsString { get; }
        string NomenclatureTypeName { get; }
        string NomenclatureOuterEanCode { get; }

        string MeasureUnitCode { get; }
        string MeasureUnitName { get; }

        string AccountingCategory { get; }
        string AccountingCategoryCode { get; }

        double Amount { get; }
        string Amount_DecimalAsString { get; }

        double CostPriceByUnit { get; }
        string CostPriceByUnit_DecimalAsString { get; }

        double CostPrice { get; }
        string CostPrice_DecimalAsString { get; }

        double NdsProductPercent { get; }
        string NdsProductPercent_DecimalAsString { get; }

        //Not used
        [Obsolete]
        string StoreOutcomeCode { get; }
        /// <summary>
        /// The store, department and juristic person of both sides repeat here as obsolete members,
        /// and the parent document declares the same values. The attribute only warns .NET callers,
        /// and the members keep their vtable slots in this dual interface.
        /// </summary>
        [Obsolete]
        string StoreOutcomeName { get; }
        [Obsolete]
        string DepartmentOutcomeCode { get; }
        [Obsolete]
        string DepartmentOutcomeName { get; }
        [Obsolete]
        string JuristicPersonOutcomeINN { get; }
        [Obsolete]
        string JuristicPersonOutcomeName { get; }

        /// <summary>
        /// Income-side members follow the outcome-side ones. Keep this order, because COM clients
        /// bound through the vtable depend on slot positions.
        /// </summary>
        [Obsolete]
        string StoreIncomeCode { get; }
        [Obsolete]
        string StoreIncomeName { get; }
        [Obsolete]
        string DepartmentIncomeCode { get; }
        [Obsolete]
        string DepartmentIncomeName { get; }
        [Obsolete]
        string JuristicPersonIncomeINN { get; }
        [Obsolete]
        string JuristicPersonIncomeName { get; }
    }
}
