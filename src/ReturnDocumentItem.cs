/*
 * Adds the PriceWithNds, SumWithNds, Nds and NdsPercent amounts to the DocumentItem cost values,
 * plus an alcohol category code and the producer's name, INN and KPP. Each amount is an internal
 * decimal property set only inside the assembly.
 */
using System;
using System.Runtime.InteropServices;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// A line of a return: its sale values and producer beside the cost values of DocumentItem.
	/// </summary>
	[ComVisible(false)]
	public abstract class ReturnDocumentItem : DocumentItem
	{
		/// <summary>
		/// Derived COM classes such as ReturnedInvoiceItem show this value only through the
		/// read-only double and two-place text members below, so a COM caller cannot change it.
		/// </summary>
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
