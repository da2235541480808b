namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Settable list of timesheets. Restart a GetFirstEmloyeeTimeSheet/GetNextEmloyeeTimeSheet walk
	/// after Clear or Add.
	/// </summary>
	[ComVisible(true)]
	[Guid("3479033C-03D3-43C5-A30A-5C3668E3C1C5")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEmloyeeTimeSheets
	{
		IEmloyeeTimeSheet[] EmloyeeTimeSheetArray { get; set; }
		void ClearEmloyeeTimeSheetArray();
		void AddEmloyeeTimeSheetArray(IEmloyeeTimeSheet item);
		IEmloyeeTimeSheet GetFirstEmloyeeTimeSheet();
		IEmloyeeTimeSheet GetNextEmloyeeTimeSheet();
	}
}
