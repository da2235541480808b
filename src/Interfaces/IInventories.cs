namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Settable list of inventories; assigning null empties it. Restart a
	/// GetFirstInventory/GetNextInventory walk after Clear or Add.
	/// </summary>
	[ComVisible(true)]
	[Guid("971B9069-D59F-4E79-9474-C77D9028637B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IInventories
	{
		IInventory[] InventoryArray { get; set; }
		void ClearInventoryArray();
		void AddInventoryArray(IInventory item);
		IInventory GetFirstInventory();
		IInventory GetNextInventory();
	}
}
