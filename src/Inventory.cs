/*
 * Holds an inventory document whose header values and lines COM callers can both read and write.
 * Its lines live in a ListAsArray that callers reach three ways: a read-only array view, a
 * clear-and-add pair, and a first/next walk.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible inventory document. Unlike the other goods documents, COM callers may set its
	/// values and lines.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B32E871D-8AB6-4FD5-962D-C1CA3EFBDB83")]
	public class Inventory : IInventory
	{
		internal readonly ListAsArray<IInventoryItem> items = new ListAsArray<IInventoryItem>();

		public string Number { get; set; }

		public DateTime Date { get; set; }

		public string Date_DateTimeAsString
		{
			get { return Date.ToString("dd.MM.yyyy HH.mm.ss"); }
			// Parses text in the same pattern the getter writes, so a value that is read out can
			// be written back unchanged.
			set { Date = XmlHelper.LoadDateTime(value, "dd.MM.yyyy HH.mm.ss", "date"); }
		}

		public bool Processed { get; set; }

		public string Processed_BooleanAsString
		{
			get { return Processed.ToString(); }
			// Boolean.Parse accepts "True" or "False" in any letter case and with surrounding
			// spaces; it throws on anything else, including null.
			set { Processed = Boolean.Parse(value); }
		}

		public string AccountShortageCode { get; set; }

		public string AccountShortageName { get; set; }

		public string AccountSurplusCode { get; set; }

		public string AccountSurplusName { get; set; }

		public string DepartmentCode { get; set; }

		public string DepartmentName { get; set; }

		public string JuristicPersonINN { get; set; }

		public string JuristicPersonName { get; set; }

		public string Comment { get; set; }

		public IInventoryItem[] InventoryItem
		{
			// Each read returns a fresh copy, so writing into the returned array does not change
			// the lines; use ClearInventoryItem and AddInventoryItem instead.
			get { return items.Values; }
		}

		public void ClearInventoryItem()
		{
			// Also resets the walk cursor to the start.
			items.Clear();
		}

		public void AddInventoryItem(IInventoryItem item)
		{
			// Adding does not move the cursor, so a walk in progress still reaches the new line. A
			// null line would end a walk early, because null also marks the end.
			items.Add(item);
		}

		public IInventoryItem GetFirstInventoryItem()
		{
			return items.GetFirst();
		}

		public IInventoryItem GetNextInventoryItem()
		{
			return items.GetNext();
		}
	}
}
