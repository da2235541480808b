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
	public class IncomingReturnedInvoiceItem : DocumentItem, IIncomingReturnedInvoiceItem
	{
		internal decimal IncomePriceDecimal { get; set; }

		public double IncomePrice { get { return Decimal.ToDouble(IncomePriceDecimal); } }

		public string IncomePrice_DecimalAsString { get { return XmlHelper.SaveDecimal(IncomePriceDecimal, 2); } }

		internal decimal IncomeSumDecimal { get; set; }

		public double IncomeSum { get { return Decimal.ToDouble(IncomeSumDecimal); } }

		public string IncomeSum_DecimalAsString { get { return XmlHelper.SaveDecimal(IncomeSumDecimal, 2); } }

		internal decimal PriceWithNdsDecimal { get; set; }

		public double PriceWithNds { get { return Decimal.ToDouble(PriceWithNdsDecimal); } }

		public string PriceWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(PriceWithNdsDecimal, 2); } }

		internal decimal SumWithNdsDecimal { get; set; }

		public double SumWithNds { get { return Decimal.ToDouble(SumWithNdsDecimal); } }

		public string SumWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(SumWithNdsDecimal, 2); } }

		internal decimal NdsDecimal { get; set; }

		public double Nds { get { return Decimal.ToDouble(NdsDecimal); } }

		public string Nds_DecimalAsString { get { return XmlHelper.SaveDecimal(NdsDecimal, 2); } }

		internal decimal NdsPercentDecimal { get; set; }

		public double NdsPercent { get { return Decimal.ToDouble(NdsPercentDecimal); } }

		public string NdsPercent_DecimalAsString { get { return XmlHelper.SaveDecimal(NdsPercentDecimal, 2); } }

		public string AlcoCategoryCode { get; internal set; }

		public string ProducerJurPersonName { get; internal set; }

		public string ProducerJurPersonInn { get; internal set; }

		public string ProducerJurPersonKpp { get; internal set; }
	}
}
