/*
 * Declares a read-only internal transfer document that moves goods from an outcome side to an
 * income side. Each side has its own department, juristic person and store, and the document
 * carries a number, date, processed flag, conception and comment. Its lines are available as an
 * array and through a first/next pair. The next call takes no argument, so its position is state
 * kept by the implementing object.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("BB091007-DD4C-4EDC-9CCB-CE75378263EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInternalTransfer
    {
        string Number { get; }
        DateTime Date { get; }
        string Date_DateTimeAsString { get; }

        bool Processed { get; }
        string Processed_BooleanAsString { get; }

        string DepartmentOutcomeCode { get; }
        string DepartmentOutcomeName { get; }

        string JuristicPersonOutcomeINN { get; }
        string JuristicPersonOutcomeName { get; }

        string StoreOutcomeCode { get; }
        string StoreOutcomeName { get; }

        string DepartmentIncomeCode { get; }
        string DepartmentIncomeName { get; }

        string JuristicPersonIncomeINN { get; }
        string JuristicPersonIncomeName { get; }

        string StoreIncomeCode { get; }
        string StoreIncomeName { get; }
        string ConceptionName { get; }
        string ConceptionCode { get; }

        string Comment { get; }

        IInternalTransferItem[] InternalTransferItems { get; }
        IInternalTransferItem GetFirstInternalTransferItem();
        IInternalTransferItem GetNextInternalTransferItem();
    }
}
