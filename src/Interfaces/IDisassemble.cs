namespace pritaLia.Interfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A product disassembly document: header values and its lines, as an array or walked with
	/// ItemsGetFirstElement/ItemsGetNextElement.
	/// </summary>
	[ComVisible(true)]
	[Guid("DA92C07C-538A-45F7-9F36-531643C4D433")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDisassemble
	{
		string Number { get; set; }
		DateTime Date { get; set; }
		bool Processed { get; set; }
		string DepartmentCode { get; set; }
		string DepartmentName { get; set; }
		string JuristicPersonINN { get; set; }
		string JuristicPersonName { get; set; }
		string Comment { get; set; }
		string ConceptionName { get; set; }
		string ConceptionCode { get; set; }
		IDisassembleItem[] Items { get; set; }
		void ItemsClearArray();
		void ItemsAddItem(IDisassembleItem item);
		IDisassembleItem ItemsGetFirstElement();
		IDisassembleItem ItemsGetNextElement();
	}
}
