/*
 * Adds twelve obsolete header members to the goods values of GoodsItem, six for the outgoing side
 * and six for the incoming side. COM callers can read each of them, but only code inside the
 * assembly can set them.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// COM-visible transfer line, read-only for COM callers. The obsolete outgoing and incoming
	/// members repeat the transfer's header.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("57FED154-9616-4C6C-9BB0-2582D92CEB4C")]
	public class InternalTransferItem : GoodsItem, IInternalTransferItem
	{
		/// <summary>
		/// [Obsolete] without arguments only warns at compile time, so code that still uses these
		/// members keeps building.
		/// </summary>
		[Obsolete]
		public string StoreOutcomeCode { get; internal set; }

		[Obsolete]
		public string StoreOutcomeName { get; internal set; }

		[Obsolete]
		public string DepartmentOutcomeCode { get; internal set; }

		[Obsolete]
		public string DepartmentOutcomeName { get; internal set; }

		[Obsolete]
		public string JuristicPersonOutcomeINN { get; internal set; }

		[Obsolete]
		public string JuristicPersonOutcomeName { get; internal set; }

		/// <summary>
		/// The incoming members mirror the outgoing ones above, covering store, department and
		/// legal entity.
		/// </summary>
		[Obsolete]
		public string StoreIncomeCode { get; internal set; }

		[Obsolete]
		public string StoreIncomeName { get; internal set; }

		[Obsolete]
		public string DepartmentIncomeCode { get; internal set; }

		[Obsolete]
		public string DepartmentIncomeName { get; internal set; }

		[Obsolete]
		public string JuristicPersonIncomeINN { get; internal set; }

		[Obsolete]
		public string JuristicPersonIncomeName { get; internal set; }
	}
}
