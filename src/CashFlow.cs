using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// COM-visible cash flow document, read-only: a sum of money moved through an account, with
	/// the counteragent on the other side.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("BD099C45-12C4-4950-B476-222A06A1346A")]
	public class CashFlow : DocumentHeader, ICashFlow
	{
		internal decimal SumDecimal { get; set; }

		public double Sum { get { return Decimal.ToDouble(SumDecimal); } }

		public string Sum_DecimalAsString { get { return XmlHelper.SaveDecimal(SumDecimal, 2); } }

		public string AccountCode { get; internal set; }

		public string AccountName { get; internal set; }

		public string CounteragentCode { get; internal set; }

		public string CounteragentName { get; internal set; }
	}
}
