/*
 * Carries an incoming invoice both to COM callers and to an XML file. The text views beside the
 * stored values only format those values and are never written to the file. The lines reach
 * XmlSerializer through InvoiceItemsXML, which reads and fills the same list that InvoiceItems and
 * the first/next walk use.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	/// <summary>
	/// An incoming invoice. Invoices are also saved to a file with XmlSerializer, so every stored
	/// value has a public setter or is a public field, and the computed views are get-only.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CEECFD21-D405-4FC3-B38E-49DD772287E6")]
	public class InvoiceData : IInvoiceData
	{
		/// <summary>
		/// One list serves the interface array view, the XML array view and the first/next walk.
		/// Reading either array view copies the list, and the XML setter replaces its contents.
		/// </summary>
		internal ListAsArray<IInvoiceItem> items = new ListAsArray<IInvoiceItem>();

		public string Number { get; set; }

		public DateTime Date { get; set; }

		public string Date_DateTimeAsString { get { return Date.ToString("dd.MM.yyyy HH.mm.ss"); } }

		public bool Processed { get; set; }

		public string Processed_BooleanAsString { get { return Processed.ToString(); } }

		public string IncomingNumber { get; set; }

		/// <summary>
		/// A public field rather than a property, so XmlSerializer still stores it. Null means
		/// there is no incoming date, and the text view then returns null instead of a date.
		/// </summary>
		public DateTime? incomingDate;

		public string IncomingDate_DateTimeAsString { get { return incomingDate != null ? incomingDate.Value.ToString("dd.MM.yyyy HH.mm.ss") : null; } }

		public string SupplierINN { get; set; }

		public string SupplierCode { get; set; }

		public string SupplierName { get; set; }

		public string StaffCode { get; set; }

		public string StaffName { get; set; }

		public string Invoice { get; set; }

		public string ConceptionName { get; set; }

		public string ConceptionCode { get; set; }

		public string SupplierStoreName { get; set; }

		public string SupplierStoreCode { get; set; }

		public string DepartmentCode { get; set; }

		public string DepartmentName { get; set; }

		public string JuristicPersonINN { get; set; }

		public string JuristicPersonName { get; set; }

		public string Comment { get; set; }

		public string TransportInvoiceNumber { get; set; }

		public DateTime? dueDate;

		public string DueDate_DateTimeAsString { get { return dueDate != null ? dueDate.Value.ToString("dd.MM.yyyy HH.mm.ss") : null; } }

		public DateTime? paymentDate;

		public string PaymentDate_DateTimeAsString { get { return paymentDate != null ? paymentDate.Value.ToString("dd.MM.yyyy HH.mm.ss") : null; } }

		/// <summary>
		/// The two flags are nullable like the dates above: when unset their text views give null,
		/// otherwise "True" or "False".
		/// </summary>
		public bool? timely;

		public string Timely_BooleanAsString { get { return timely != null ? timely.Value.ToString() : null; } }

		public bool? correspond;

		public string Correspond_BooleanAsString { get { return correspond != null ? correspond.Value.ToString() : null; } }

		/// <summary>
		/// XmlSerializer cannot write an array of interfaces, so it skips this view and
		/// InvoiceItemsXML carries the lines instead.
		/// </summary>
		[XmlIgnore]
		public IInvoiceItem[] InvoiceItems
		{
			get { return items.Values; }
		}

		/// <summary>The same lines as InvoiceItems, in the concrete type XmlSerializer needs.</summary>
		[XmlArray("InvoiceItems")]
		public InvoiceItem[] InvoiceItemsXML
		{
			// Cast throws InvalidCastException if any line is an IInvoiceItem of a type other than
			// InvoiceItem.
			get { return items.Values.Cast<InvoiceItem>().ToArray(); }
			// Set copies the array first and resets the walk cursor, so after loading,
			// GetFirstInvoiceItem starts at the first loaded line.
			set { items.Set(value); }
		}

		/// <summary>
		/// Past the last line, GetNextInvoiceItem returns null.
		/// </summary>
		public IInvoiceItem GetFirstInvoiceItem()
		{
			return items.GetFirst();
		}

		public IInvoiceItem GetNextInvoiceItem()
		{
			return items.GetNext();
		}
	}
}
