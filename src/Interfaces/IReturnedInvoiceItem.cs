/*
 * Describes one line of a returned invoice as exposed to COM: store, product identity and type,
 * measure unit, accounting category, quantity, prices, tax and cost figures, and producer details.
 * Every Double and the Int32 NomenclatureType come with a string twin, so a client can read either
 * form.
 */
using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    #region IReturnedInvoiceItem
    [System.Runtime.InteropServices.GuidAttribute("9A92FD20-B641-4479-A256-6C0A9123F78F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IReturnedInvoiceItem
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

        Double Amount { get; }
        string Amount_DecimalAsString { get; }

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

        Double NdsProductPercent { get; }
        string NdsProductPercent_DecimalAsString { get; }

        string AlcoCategoryCode { get; }

        string ProducerJurPersonName { get; }
        string ProducerJurPersonInn { get; }
        string ProducerJurPersonKpp { get; }        

        /// <summary>
        /// The four obsolete members below repeat the department and legal-entity fields that
        /// IReturnedInvoice already carries on its header. They remain part of the dual interface,
        /// and removing them would change the layout that early-bound COM clients were compiled
        /// against. Obsolete with no message only raises a compiler warning for C# callers.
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
    #endregion IReturnedInvoiceItem
}
