/*
 * Adds an income price and an income sum to a returned-invoice line. Each one is a decimal filled
 * inside the assembly and shown to COM as a double and as text from SaveDecimal with 2.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// A line of an incoming returned invoice, with its income, sale and cost values.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("680EFAD0-3FF5-4D49-B7C7-F4615B010204")]
	public class IncomingReturnedInvoiceItem : ReturnDocumentItem, IIncomingReturnedInvoiceItem
	{
		internal decimal IncomePriceDecimal { get; set; }

		public double IncomePrice { get { return Decimal.ToDouble(IncomePriceDecimal); } }

		public string IncomePrice_DecimalAsString { get { return XmlHelper.SaveDecimal(IncomePriceDecimal, 2); } }

		/// <summary>
		/// IncomeSum is stored on its own and is not computed from IncomePrice.
		/// </summary>
		internal decimal IncomeSumDecimal { get; set; }

		public double IncomeSum { get { return Decimal.ToDouble(IncomeSumDecimal); } }

		public string IncomeSum_DecimalAsString { get { return XmlHelper.SaveDecimal(IncomeSumDecimal, 2); } }
	}
}
