/*
 * Holds one document's header fields and its list of IDisassembleItem entries for COM clients,
 * which reach it only through IDisassemble because ClassInterfaceType.None generates no class
 * interface. The Items array, the clear and add methods and the first/next pair all act on the one
 * ItemsInternal list created in the constructor.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("020A88B6-DCAC-45E7-AC22-A2055F99B6C9")]
	public class Disassemble : IDisassemble
	{
		public Disassemble() { ItemsInternal = new ListAsArray<IDisassembleItem>(); }

		#region Properties

		public string Number { get; set; }

		public DateTime Date { get; set; }

		public bool Processed { get; set; }

		public string DepartmentCode { get; set; }

		public string DepartmentName { get; set; }

		public string JuristicPersonINN { get; set; }

		public string JuristicPersonName { get; set; }

		public string Comment { get; set; }

		public string ConceptionName { get; set; }

		public string ConceptionCode { get; set; }

		internal ListAsArray<IDisassembleItem> ItemsInternal { get; private set; }

		/// <summary>
		/// Assigning Items passes the array to ItemsInternal.Set, the same list that ItemsAddItem
		/// and ItemsClearArray change.
		/// </summary>
		public IDisassembleItem[] Items { get { return ItemsInternal.Values; } set { ItemsInternal.Set(value); } }

		public void ItemsClearArray()
		{
			ItemsInternal.Clear();
		}

		public void ItemsAddItem(IDisassembleItem item)
		{
			ItemsInternal.Add(item);
		}

		public IDisassembleItem ItemsGetFirstElement()
		{
			return ItemsInternal.GetFirst();
		}

		public IDisassembleItem ItemsGetNextElement()
		{
			return ItemsInternal.GetNext();
		}

		#endregion
	}
}
