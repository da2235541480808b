/*
 * Declares a writable inventory document with shortage and surplus accounts, department, juristic
 * person and comment. The item array is get-only, so items change through the clear and add calls.
 * They are walked with a first/next pair whose position lives in the implementing object.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
	[Guid("A5696625-6046-4338-B469-F5BABD0AFC23")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IInventory
	{
		string Number { get; set; }
		DateTime Date { get; set; }
		string Date_DateTimeAsString { get; set; }
		bool Processed { get; set; }
		string Processed_BooleanAsString { get; set; }

        string AccountShortageCode { get; set; }
	    string AccountShortageName { get; set; }
        string AccountSurplusCode { get; set; }
        string AccountSurplusName { get; set; }

		string DepartmentCode { get; set; }
		string DepartmentName { get; set; }

		string JuristicPersonINN { get; set; }
		string JuristicPersonName { get; set; }

		string Comment { get; set; }

        IInventoryItem[] InventoryItem { get; }
        void ClearInventoryItem();
        void AddInventoryItem(IInventoryItem item);
        IInventoryItem GetFirstInventoryItem();
        IInventoryItem GetNextInventoryItem();
	}
}
