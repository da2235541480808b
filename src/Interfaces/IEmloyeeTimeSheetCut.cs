/*
 * Declares one flat, writable time-sheet record: a single attendance entry with its date, day or
 * night type, dinner time and duration, plus the employee and department it belongs to, with no
 * child items.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("2FC8FF23-31B7-4320-8A8E-7AF9611904C2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEmloyeeTimeSheetCut
    {
        string AttendanceType { get; set; }
        string AttendanceDate { get; set; }
        string DayNightType { get; set; }
        double DinnerTime { get; set; }
        long Duration { get; set; }
        string DinnerTimeString { get; set; }
        string DurationString { get; set; }
        string DurationOfDinnerString { get; set; }
        string Employee { get; set; }
        string Department { get; set; }
        string EmployeeCode { get; set; }
    }
}
