namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Settable list of order documents. Restart a GetFirstOrdersDocument/GetNextOrdersDocument walk
	/// after Clear or Add.
	/// </summary>
	[ComVisible(true)]
	[Guid("881A568C-5522-4E13-8494-5FDB29DAB1C7")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IOrdersDocuments
	{
		IOrdersDocument[] OrdersDocumentArray { get; set; }
		void ClearOrdersDocumentArray();
		void AddOrdersDocumentArray(IOrdersDocument item);
		IOrdersDocument GetFirstOrdersDocument();
		IOrdersDocument GetNextOrdersDocument();
	}
}
