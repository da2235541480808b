/*
 * Holds one transfer document for COM callers: values are set only from inside the assembly, and
 * the lines sit in a ListAsArray. Callers either take the lines as a whole array or walk them one
 * by one, and both ways read the same list.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible transfer between an outgoing and an incoming department, legal entity and store;
	/// read-only for COM callers.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("B83FEEED-D6EA-4473-8912-F2D2FC3D91F1")]
	public class InternalTransfer : IInternalTransfer
	{
		/// <summary>
		/// Code inside the assembly fills the lines through this field; the reference is readonly,
		/// but the list behind it can still be added to or replaced.
		/// </summary>
		internal readonly ListAsArray<IInternalTransferItem> items = new ListAsArray<IInternalTransferItem>();

		public string Number { get; internal set; }

		public DateTime Date { get; internal set; }

		/// <summary>
		/// Written as two-digit day and month, four-digit year and 24-hour time, with dots between
		/// all parts; there is no setter, so COM callers can only read this text.
		/// </summary>
		public string Date_DateTimeAsString { get { return Date.ToString("dd.MM.yyyy HH.mm.ss"); } }

		public bool Processed { get; internal set; }

		/// <summary>
		/// bool.ToString gives "True" or "False".
		/// </summary>
		public string Processed_BooleanAsString { get { return Processed.ToString(); } }

		public string DepartmentOutcomeCode { get; internal set; }

		public string DepartmentOutcomeName { get; internal set; }

		public string JuristicPersonOutcomeINN { get; internal set; }

		public string JuristicPersonOutcomeName { get; internal set; }

		public string StoreOutcomeCode { get; internal set; }

		public string StoreOutcomeName { get; internal set; }

		public string DepartmentIncomeCode { get; internal set; }

		public string DepartmentIncomeName { get; internal set; }

		public string JuristicPersonIncomeINN { get; internal set; }

		public string JuristicPersonIncomeName { get; internal set; }

		public string StoreIncomeCode { get; internal set; }

		public string StoreIncomeName { get; internal set; }

		public string ConceptionName { get; internal set; }

		public string ConceptionCode { get; internal set; }

		public string Comment { get; internal set; }

		public IInternalTransferItem[] InternalTransferItems
		{
			// Each read returns a new array copied from the list, so writing into the returned
			// array does not change the transfer's lines.
			get { return items.Values; }
		}

		/// <summary>
		/// GetFirst resets the one cursor this transfer has, so any earlier walk starts over; past
		/// the last line GetNext returns null.
		/// </summary>
		public IInternalTransferItem GetFirstInternalTransferItem()
		{
			return items.GetFirst();
		}

		public IInternalTransferItem GetNextInternalTransferItem()
		{
			return items.GetNext();
		}
	}
}
