/*
 * Declares one writable time-sheet entry for an employee: its date and accounting date, start and
 * end, worked and unpaid minutes, and the schedule and attendance type it was recorded against.
 * Most typed values have a string twin whose name ends in the source type plus AsString. Clients
 * that handle only strings can read and write through these twins.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("D4E74E23-4A8B-4918-B099-CE6B59E96502")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IEmloyeeTimeSheetItem
    {
        DateTime Date { get; set; }
        string Date_DateTimeAsString { get; set; }
        DateTime AccountingDate { get; set; }
        string AccountingDate_DateTimeAsString { get; set; }
        string EmployeeCode { get; set; }
        string EmployeeName { get; set; }
        string TypeCode { get; set; }
        string TypeName { get; set; }
        DateTime StartDate { get; set; }
        string StartDate_DateTimeAsString { get; set; }
        DateTime EndDate { get; set; }
        string EndDate_DateTimeAsString { get; set; }
        /// <summary>
        /// Duration appears three times: the int minutes, its string twin and a separate Duration
        /// string. The interface does not link them, so check the implementation before setting
        /// just one.
        /// </summary>
        int DurationMinutes { get; set; }
        string DurationMinutes_Int32AsString { get; set; }
        string Duration { get; set; }
        int NonPaidMinutes { get; set; }
        string NonPaidMinutes_Int32AsString { get; set; }
        string NonPaid { get; set; }
        string Comment { get; set; }
        string ConceptionCode { get; set; }
        string ConceptionName { get; set; }

        /// <summary>
        /// Schedule times are held as whole minutes in ints, each again with an _Int32AsString twin
        /// and a separate plain string.
        /// </summary>
        string ScheduleCode { get; set; }
        string ScheduleName { get; set; }
        int ScheduleDurationMinutes { get; set; }
        string ScheduleDurationMinutes_Int32AsString { get; set; }
        string ScheduleDuration { get; set; }
        int ScheduleStartMinutes { get; set; }
        string ScheduleStartMinutes_Int32AsString { get; set; }
        string ScheduleStart { get; set; }
        int ScheduleEndMinutes { get; set; }
        string ScheduleEndMinutes_Int32AsString { get; set; }
        string ScheduleEnd { get; set; }
        int ScheduleNonPaidMinutes { get; set; }
        string ScheduleNonPaidMinutes_Int32AsString { get; set; }
        string ScheduleNonPaid { get; set; }

        string AttendanceTypeCode { get; set; }
        string AttendanceTypeName { get; set; }
        int AttendancePayRatePercent { get; set; }
        string AttendancePayRatePercent_Int32AsString { get; set; }
        bool IsAttendance { get; set; }
        string IsAttendance_BooleanAsString { get; set; }
    }
}
