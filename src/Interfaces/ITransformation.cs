/*
 * Read-only COM view of a production transformation document: header fields plus two separate
 * IProductionItem lists, one for income and one for outcome. Each list has its own array property
 * and its own first/next method pair, so walking one list does not go through the other's methods.
 */
using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    #region ITransformation
    [System.Runtime.InteropServices.GuidAttribute("F41637EF-7369-4A50-ADDD-7E4A5CDB5296")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ITransformation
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

        string ConceptionName { get; }
        string ConceptionCode { get; }

        string Comment { get; }

        IProductionItem[] IncomeItems { get; }
        IProductionItem[] OutcomeItems { get; }

        /// <summary>
        /// These method names are part of the IDispatch surface, so late-bound clients call them by
        /// exactly these strings; renaming them breaks such clients.
        /// </summary>
        IProductionItem GetFirstIncomeItems();
        IProductionItem GetNextIncomeItems();

        IProductionItem GetFirstOutcomeItems();
        IProductionItem GetNextOutcomeItems();
    }
    #endregion ITransformation
}
