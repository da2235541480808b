using System;
using System.Runtime.InteropServices;

namespace pritaLia
{
	/// <summary>
	/// Header values every exported document has. COM clients read them through the document's
	/// own interface; only this assembly fills them.
	/// </summary>
	[ComVisible(false)]
	public abstract class DocumentHeader
	{
		public string Number { get; internal set; }

		public DateTime Date { get; internal set; }

		public string Date_DateTimeAsString { get { return Date.ToString("dd.MM.yyyy HH.mm.ss"); } }

		public bool Processed { get; internal set; }

		public string Processed_BooleanAsString { get { return Processed.ToString(); } }

		public string DepartmentCode { get; internal set; }

		public string DepartmentName { get; internal set; }

		public string JuristicPersonINN { get; internal set; }

		public string JuristicPersonName { get; internal set; }

		public string ConceptionName { get; internal set; }

		public string ConceptionCode { get; internal set; }

		public string Comment { get; internal set; }
	}
}
