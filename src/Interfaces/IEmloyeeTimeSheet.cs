/*
 * Declares a writable employee time sheet for one department and juristic person. Its items are
 * held as an array and also behind add, clear and first/next calls.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("CBF174E1-6E7A-44B6-B887-2BA4764A870E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEmloyeeTimeSheet
    {
        string DepartmentCode { get; set; }
        string DepartmentName { get; set; }

        string JuristicPersonINN { get; set; }
        string JuristicPersonName { get; set; }

        string Comment { get; set; }

        IEmloyeeTimeSheetItem[] EmloyeeTimeSheetItems { get; set; }

        void ClearEmloyeeTimeSheetItems();
        void AddEmloyeeTimeSheetItems(IEmloyeeTimeSheetItem item);
        IEmloyeeTimeSheetItem GetFirstEmloyeeTimeSheetItem();
        /// <summary>
        /// Takes no argument, so the position it advances from is state kept inside the
        /// implementing object.
        /// </summary>
        IEmloyeeTimeSheetItem GetNextEmloyeeTimeSheetItem();
    }
}
