namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Settable list of disassembly documents, as an array or walked with DocumentsGetFirstElement and
	/// DocumentsGetNextElement.
	/// </summary>
	[ComVisible(true)]
	[Guid("2659426F-20D0-4880-AADF-A285631AF7F6")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDisassembles
	{
		IDisassemble[] Documents { get; set; }
		void DocumentsClearArray();
		void DocumentsAddItem(IDisassemble item);
		IDisassemble DocumentsGetFirstElement();
		IDisassemble DocumentsGetNextElement();
	}
}
