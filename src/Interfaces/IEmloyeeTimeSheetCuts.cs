namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Settable list of timesheet extracts; its members carry the timesheet list's names. Restart a
	/// GetFirst/GetNext walk after Clear or Add.
	/// </summary>
	[ComVisible(true)]
	[Guid("A5DE9946-35FD-420B-BADC-134F2B2AE710")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEmloyeeTimeSheetCuts
	{
		IEmloyeeTimeSheetCut[] EmloyeeTimeSheetArray { get; set; }
		void ClearEmloyeeTimeSheetArray();
		void AddEmloyeeTimeSheetArray(IEmloyeeTimeSheetCut item);
		IEmloyeeTimeSheetCut GetFirstEmloyeeTimeSheet();
		IEmloyeeTimeSheetCut GetNextEmloyeeTimeSheet();
	}
}
