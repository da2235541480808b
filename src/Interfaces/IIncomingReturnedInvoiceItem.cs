/*
 * Declares one read-only line of an incoming returned invoice: the store, the product with its
 * type and outer EAN code, the unit and accounting category, and the amounts and money values for
 * the line. Numeric values are exposed as double alongside a string twin, so late-bound clients
 * can read either form.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("A67F4140-547F-4EE1-B27B-9EAB14F631C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IIncomingReturnedInvoiceItem
    {
        string StoreCode { get; }
        string StoreName { get; }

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

        double IncomePrice { get; }
        string IncomePrice_DecimalAsString { get; }
        
        double IncomeSum { get; }
        string IncomeSum_DecimalAsString { get; }

        double Amount { get; }
        string Amount_DecimalAsString { get; }

        double PriceWithNds { get; }
        string PriceWithNds_DecimalAsString { get; }

        double SumWithNds { get; }
        string SumWithNds_DecimalAsString { get; }

        double Nds { get; }
        string Nds_DecimalAsString { get; }

        double NdsPercent { get; }
        string NdsPercent_DecimalAsString { get; }

        double CostPriceByUnit { get; }
        string CostPriceByUnit_DecimalAsString { get; }

        double CostPrice { get; }
        string CostPrice_DecimalAsString { get; }

        double NdsProductPercent { get; }
        string NdsProductPercent_DecimalAsString { get; }

        string AlcoCategoryCode { get; }

        string ProducerJurPersonName { get; }
        string ProducerJurPersonInn { get; }
        string ProducerJurPersonKpp { get; }

        //Not used
        [Obsolete]
        string DepartmentCode { get; }
        /// <summary>
        /// These members are marked obsolete but must stay in their declared order. The attribute
        /// only warns .NET callers. Removing the members would shift the vtable slots of this dual
        /// interface for COM clients already bound to it.
        /// </summary>
        [Obsolete]
        string DepartmentName { get; }
        [Obsolete]
        string JuristicPersonINN { get; }
        [Obsolete]
        string JuristicPersonName { get; }
    }
}
