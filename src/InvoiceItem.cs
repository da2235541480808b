using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// A line of an incoming invoice or service document. Invoices are also saved to a file with
	/// XmlSerializer, so every stored value has a public setter or is a public field, and the
	/// computed views are get-only.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0AAAF4CD-999D-442E-8CCD-A06B9DC55818")]
	public class InvoiceItem : IInvoiceItem
	{
		public string Article { get; set; }

		public string Nomenclature { get; set; }

		public int NomenclatureType { get; set; }

		public string NomenclatureType_Int32AsString { get { return NomenclatureType.ToString(CultureInfo.InvariantCulture); } }

		public string NomenclatureTypeName { get; set; }

		public string NomenclatureOuterEanCode { get; set; }

		public string MeasureUnitCode { get; set; }

		public string MeasureUnitName { get; set; }

		public string StoreCode { get; set; }

		public string StoreName { get; set; }

		public string AccountingCategory { get; set; }

		public string AccountingCategoryCode { get; set; }

		public decimal amountDecimal;

		public double Amount { get { return Decimal.ToDouble(amountDecimal); } }

		public string Amount_DecimalAsString { get { return XmlHelper.SaveDecimal(amountDecimal, 4); } }

		public decimal priceWithNdsDecimal;

		public double PriceWithNds { get { return Decimal.ToDouble(priceWithNdsDecimal); } }

		public string PriceWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(priceWithNdsDecimal, 2); } }

		public decimal sumWithNdsDecimal;

		public double SumWithNds { get { return Decimal.ToDouble(sumWithNdsDecimal); } }

		public string SumWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(sumWithNdsDecimal, 2); } }

		public decimal ndsDecimal;

		public double Nds { get { return Decimal.ToDouble(ndsDecimal); } }

		public string Nds_DecimalAsString { get { return XmlHelper.SaveDecimal(ndsDecimal, 2); } }

		public decimal ndsPercentDecimal;

		public double NdsPercent { get { return Decimal.ToDouble(ndsPercentDecimal); } }

		public string NdsPercent_DecimalAsString { get { return XmlHelper.SaveDecimal(ndsPercentDecimal, 2); } }

		public string OuterProductCode { get; set; }

		public string OuterProductName { get; set; }

		public string ContainerCode { get; set; }

		public string ContainerName { get; set; }

		/// <summary>Null when the line has no container: the double is then 0 and the text null.</summary>
		public decimal? amountInContainerDecimal;

		public double AmountInContainer { get { return Decimal.ToDouble(amountInContainerDecimal ?? 0m); } }

		public string AmountInContainer_DecimalAsString { get { return amountInContainerDecimal != null ? XmlHelper.SaveDecimal(amountInContainerDecimal.Value, 4) : null; } }

		public string CustomsDeclarationNumber { get; set; }

		public string AlcoCategoryCode { get; set; }

		public string ProducerJurPersonName { get; set; }

		public string ProducerJurPersonInn { get; set; }

		public string ProducerJurPersonKpp { get; set; }

		/// <summary>The document's department; the line has none of its own.</summary>
		public string DepartmentCode { get; set; }

		// The three below are obsolete on IInvoiceItem. They are not marked [Obsolete] here,
		// because XmlSerializer leaves obsolete members out and the saved file would lose them.
		public string DepartmentName { get; set; }

		public string JuristicPersonINN { get; set; }

		public string JuristicPersonName { get; set; }
	}
}
