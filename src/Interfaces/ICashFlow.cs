using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
	/// <summary>
	/// Dual COM interface for a cash flow document, read-only. Sum is the money moved through the
	/// account; the counteragent is the other side.
	/// </summary>
	[ComVisible(true)]
	[Guid("CD404DB3-3623-46D9-96E6-6A39E0CADDED")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICashFlow
	{
		string Number { get; }
		DateTime Date { get; }
		string Date_DateTimeAsString { get; }
		bool Processed { get; }
		string Processed_BooleanAsString { get; }

		string DepartmentCode { get; }
		string DepartmentName { get; }

		string JuristicPersonINN { get; }
		string JuristicPersonName { get; }

		string ConceptionName { get; }
		string ConceptionCode { get; }

		string Comment { get; }

		double Sum { get; }
		string Sum_DecimalAsString { get; }

		string AccountCode { get; }
		string AccountName { get; }

		string CounteragentCode { get; }
		string CounteragentName { get; }
	}
}
