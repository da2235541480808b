using System;
using System.Runtime.InteropServices;

namespace pritaLia
{
	/// <summary>
	/// A goods document line: the product and cost values, and its store. The department and
	/// legal-entity values repeat the document's header for clients that still read them from the line.
	/// </summary>
	[ComVisible(false)]
	public abstract class DocumentItem : GoodsItem
	{
		public string StoreCode { get; internal set; }

		public string StoreName { get; internal set; }

		[Obsolete]
		public string DepartmentCode { get; internal set; }

		[Obsolete]
		public string DepartmentName { get; internal set; }

		[Obsolete]
		public string JuristicPersonINN { get; internal set; }

		[Obsolete]
		public string JuristicPersonName { get; internal set; }
	}
}
