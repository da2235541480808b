// Stand-in for the back-office server's document export types (Resto.Data): the document types,
// the export filter, and one header and one line shape carrying the union of the values the
// library's converters read. Generic names (counteragent, account) stand where the client calls
// the same value supplier, customer, revenue account and so on.
using System;
using System.Collections.Generic;

namespace Resto.Data
{
	public sealed class ExternalDocumentType
	{
		public static readonly ExternalDocumentType PROFIT_TAKING_DOCUMENT = new ExternalDocumentType("PROFIT_TAKING_DOCUMENT");
		public static readonly ExternalDocumentType OUTGOING_INVOICE = new ExternalDocumentType("OUTGOING_INVOICE");
		public static readonly ExternalDocumentType WRITEOFF_DOCUMENT = new ExternalDocumentType("WRITEOFF_DOCUMENT");
		public static readonly ExternalDocumentType PRODUCTION_DOCUMENT = new ExternalDocumentType("PRODUCTION_DOCUMENT");
		public static readonly ExternalDocumentType TRANSFORMATION_DOCUMENT = new ExternalDocumentType("TRANSFORMATION_DOCUMENT");
		public static readonly ExternalDocumentType INTERNAL_TRANSFER = new ExternalDocumentType("INTERNAL_TRANSFER");
		public static readonly ExternalDocumentType INCOMING_INVOICE = new ExternalDocumentType("INCOMING_INVOICE");
		public static readonly ExternalDocumentType SALES_DOCUMENT = new ExternalDocumentType("SALES_DOCUMENT");
		public static readonly ExternalDocumentType INCOMING_INVENTORY = new ExternalDocumentType("INCOMING_INVENTORY");
		public static readonly ExternalDocumentType RETURNED_INVOICE = new ExternalDocumentType("RETURNED_INVOICE");
		public static readonly ExternalDocumentType INCOMING_RETURNED_INVOICE = new ExternalDocumentType("INCOMING_RETURNED_INVOICE");
		public static readonly ExternalDocumentType CASH_FLOW = new ExternalDocumentType("CASH_FLOW");
		public static readonly ExternalDocumentType SESSION_ORDERS = new ExternalDocumentType("SESSION_ORDERS");
		public static readonly ExternalDocumentType INCOMING_SERVICE = new ExternalDocumentType("INCOMING_SERVICE");
		public static readonly ExternalDocumentType OUTGOING_SERVICE = new ExternalDocumentType("OUTGOING_SERVICE");
		public static readonly ExternalDocumentType EMPLOYEE_TIME_ACCOUNTING = new ExternalDocumentType("EMPLOYEE_TIME_ACCOUNTING");
		public static readonly ExternalDocumentType EMPLOYEE_TIME_ACCOUNTING_WITH_DAYS_NIGHTS_AND_OTHER_GROUPING = new ExternalDocumentType("EMPLOYEE_TIME_ACCOUNTING_WITH_DAYS_NIGHTS_AND_OTHER_GROUPING");
		public static readonly ExternalDocumentType DISASSEMBLE_DOCUMENT = new ExternalDocumentType("DISASSEMBLE_DOCUMENT");

		private ExternalDocumentType(string value)
		{
			_Value = value;
		}

		public string _Value { get; private set; }

		public override string ToString()
		{
			return _Value;
		}
	}

	/// <summary>
	/// What an export asks for. A null code list means every department or store.
	/// </summary>
	public class DocumentExportFilter
	{
		public DocumentExportFilter(DateTime dateFrom, DateTime dateTo, bool includeUnprocessed)
		{
			DateFrom = dateFrom;
			DateTo = dateTo;
			IncludeUnprocessed = includeUnprocessed;
		}

		public DateTime DateFrom { get; private set; }
		public DateTime DateTo { get; private set; }
		public bool IncludeUnprocessed { get; private set; }
		public List<string> DepartmentCodesFilter { get; set; }
		public List<string> StoreCodesFilter { get; set; }
		public List<ExternalDocumentType> Types { get; set; }
	}

	/// <summary>A document header as the server exports it.</summary>
	public class ExternalDocument
	{
		public ExternalDocument()
		{
			Items = new List<ExternalDocumentItem>();
		}

		public ExternalDocumentType Type { get; set; }
		public string Number { get; set; }
		public DateTime Date { get; set; }
		public bool Processed { get; set; }
		public string Comment { get; set; }
		public string DepartmentCode { get; set; }
		public string DepartmentName { get; set; }
		public string JuristicPersonINN { get; set; }
		public string JuristicPersonName { get; set; }
		public string ConceptionCode { get; set; }
		public string ConceptionName { get; set; }
		/// <summary>The document's store; for a transfer, the store the goods leave.</summary>
		public string StoreCode { get; set; }
		public string StoreName { get; set; }
		/// <summary>For a transfer, the receiving department, legal entity and store.</summary>
		public string TargetDepartmentCode { get; set; }
		public string TargetDepartmentName { get; set; }
		public string TargetJuristicPersonINN { get; set; }
		public string TargetJuristicPersonName { get; set; }
		public string TargetStoreCode { get; set; }
		public string TargetStoreName { get; set; }
		/// <summary>Supplier or customer.</summary>
		public string CounteragentCode { get; set; }
		public string CounteragentName { get; set; }
		public string CounteragentINN { get; set; }
		public string CounteragentStoreCode { get; set; }
		public string CounteragentStoreName { get; set; }
		/// <summary>Revenue, service, shortage or cash account.</summary>
		public string AccountCode { get; set; }
		public string AccountName { get; set; }
		/// <summary>Write-off or surplus account.</summary>
		public string WriteoffAccountCode { get; set; }
		public string WriteoffAccountName { get; set; }
		/// <summary>The employee who made the document.</summary>
		public string StaffCode { get; set; }
		public string StaffName { get; set; }
		public string IncomingNumber { get; set; }
		public DateTime? IncomingDate { get; set; }
		/// <summary>For a return, the invoice the goods came with.</summary>
		public string BaseDocumentNumber { get; set; }
		public DateTime? BaseDocumentDate { get; set; }
		public string Invoice { get; set; }
		public string TransportInvoiceNumber { get; set; }
		public DateTime? DueDate { get; set; }
		public DateTime? PaymentDate { get; set; }
		public bool? Timely { get; set; }
		public bool? Correspond { get; set; }
		public int SessionNumber { get; set; }
		public string SessionFiscalNumber { get; set; }
		public int CashRegisterNumber { get; set; }
		public string CashRegisterSerial { get; set; }
		public decimal Sum { get; set; }
		public List<ExternalDocumentItem> Items { get; set; }
	}

	/// <summary>A document line as the server exports it.</summary>
	public class ExternalDocumentItem
	{
		public int Operation { get; set; }
		public string OperationName { get; set; }
		public int WriteoffType { get; set; }
		public string WriteoffTypeName { get; set; }
		/// <summary>For production, transformation and disassembly: a line that comes in.</summary>
		public bool Income { get; set; }
		public string StoreCode { get; set; }
		public string StoreName { get; set; }
		public string Article { get; set; }
		public string Nomenclature { get; set; }
		public int NomenclatureType { get; set; }
		public string NomenclatureTypeName { get; set; }
		public string NomenclatureOuterEanCode { get; set; }
		public string MeasureUnitCode { get; set; }
		public string MeasureUnitName { get; set; }
		public string AccountingCategory { get; set; }
		public string AccountingCategoryCode { get; set; }
		public decimal Amount { get; set; }
		public decimal Price { get; set; }
		public decimal Sum { get; set; }
		public decimal Nds { get; set; }
		public decimal NdsPercent { get; set; }
		public decimal NdsProductPercent { get; set; }
		public decimal CostPriceByUnit { get; set; }
		public decimal CostPrice { get; set; }
		public decimal IncomePrice { get; set; }
		public decimal IncomeSum { get; set; }
		public decimal DiffAmount { get; set; }
		public decimal DiffCost { get; set; }
		public decimal DiscountSum { get; set; }
		public decimal MainProductAmountPercent { get; set; }
		public decimal? AmountInContainer { get; set; }
		public string OuterProductCode { get; set; }
		public string OuterProductName { get; set; }
		public string ContainerCode { get; set; }
		public string ContainerName { get; set; }
		public string CustomsDeclarationNumber { get; set; }
		public string AlcoCategoryCode { get; set; }
		public string ProducerJurPersonName { get; set; }
		public string ProducerJurPersonInn { get; set; }
		public string ProducerJurPersonKpp { get; set; }
		public string TargetDishCode { get; set; }
		public string TargetDishName { get; set; }
		public string TargetDishOuterEanCode { get; set; }
		public string TargetDishAccountingCategoryCode { get; set; }
		public string TargetDishAccountingCategoryName { get; set; }
		public string SoldWithDishCode { get; set; }
		public string SoldWithDishName { get; set; }
		public string SoldWithDishOuterEanCode { get; set; }
		public string SoldWithDishAccountingCategoryCode { get; set; }
		public string SoldWithDishAccountingCategoryName { get; set; }
		// Payments, cards and counteragents
		public string PaymentTypeId { get; set; }
		public string PaymentTypeName { get; set; }
		public bool IsPaymentFiscal { get; set; }
		public string Card { get; set; }
		public string CardTypeName { get; set; }
		public string CounteragentCode { get; set; }
		public string CounteragentName { get; set; }
		public string CardHolderCode { get; set; }
		public string CardHolderCompanyINN { get; set; }
		public string CardHolderCompanyName { get; set; }
		public string CardHolderLastName { get; set; }
		public string CardHolderFirstName { get; set; }
		public string CardHolderMiddleName { get; set; }
		public DateTime? CardHolderBirthday { get; set; }
		public string AdvanceProductCode { get; set; }
		public string AdvanceProductName { get; set; }
		public int TypeOfActivityCode { get; set; }
		public string TypeOfActivityName { get; set; }
		// Orders: a payment line has PaymentTypeId, a discount line DiscountId, a written-off line
		// RemovalTypeId; any other line is a sale.
		public int OrderNumber { get; set; }
		public string OrderId { get; set; }
		public string CheckNumber { get; set; }
		public DateTime OrderClosed { get; set; }
		public int? OrderServiceType { get; set; }
		public string DiscountId { get; set; }
		public string DiscountName { get; set; }
		public string RemovalTypeId { get; set; }
		public string RemovalTypeName { get; set; }
		// Employee attendance
		public string EmployeeCode { get; set; }
		public string EmployeeName { get; set; }
		public DateTime Date { get; set; }
		public DateTime AccountingDate { get; set; }
		public string TypeCode { get; set; }
		public string TypeName { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public int DurationMinutes { get; set; }
		public int NonPaidMinutes { get; set; }
		public string Comment { get; set; }
		public string ConceptionCode { get; set; }
		public string ConceptionName { get; set; }
		public string ScheduleCode { get; set; }
		public string ScheduleName { get; set; }
		public int ScheduleDurationMinutes { get; set; }
		public int ScheduleStartMinutes { get; set; }
		public int ScheduleEndMinutes { get; set; }
		public int ScheduleNonPaidMinutes { get; set; }
		public string AttendanceTypeCode { get; set; }
		public string AttendanceTypeName { get; set; }
		public int AttendancePayRatePercent { get; set; }
		public bool IsAttendance { get; set; }
		public string DayNightType { get; set; }
	}
}
