/*
 * Adds only a removal type id and name, both plain strings, to the product values and amount
 * inherited from OrderProductItem.
 */
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// COM-visible written-off line of an order.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B3EA6F38-D289-4DC4-867D-E58CE157872E")]
	public class OrderWriteoffItem : OrderProductItem, IOrderWriteoffItem
	{
		public string RemovalTypeId { get; set; }

		public string RemovalTypeName { get; set; }
	}
}
