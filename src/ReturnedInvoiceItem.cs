using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// A line of a returned invoice; its values are those of ReturnDocumentItem.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("06EA750C-7975-4F8F-91FD-3FF9B65207FC")]
	public class ReturnedInvoiceItem : ReturnDocumentItem, IReturnedInvoiceItem
	{
	}
}
