using System;
using System.Linq;
using pritaLia;
using pritaLia.Interfaces;
using pritaLia.Internal;
using Resto.Data;
using Xunit;

namespace braratroCoffeHouseInterface.Tests
{
	public class OrderTimeSheetTests : StandInTest
	{
		private static readonly DateTime Day = new DateTime(2024, 3, 5, 10, 0, 0);

		/// <summary>
		/// The filter covers 00:00:00 to 23:59:59 on 5 March. Subtracting one second keeps the next
		/// midnight out.
		/// </summary>
		private static readonly DocumentFilter March5 = new DocumentFilter
		{
			DateFrom = Day.Date, DateTo = Day.Date.AddDays(1).AddSeconds(-1)
		};

		private static ExternalDocument Doc(ExternalDocumentType type, string number, DateTime date, params ExternalDocumentItem[] items)
		{
			return new ExternalDocument
			{
				Type = type, Number = number, Date = date, Processed = true,
				DepartmentCode = "D1", DepartmentName = "Зал", JuristicPersonINN = "7700000001", JuristicPersonName = "ООО Кофе",
				Comment = "c-" + number, Items = items.ToList()
			};
		}

		/// <summary>
		/// EndDate is start plus minutes, so 615 minutes from 10:00 gives 20:15. The schedule runs
		/// 540–1080 minutes, which is 9:00–18:00, with 30 non-paid minutes.
		/// </summary>
		private static ExternalDocumentItem Attendance(string employee, int minutes, int nonPaid, string dayNight)
		{
			return new ExternalDocumentItem
			{
				EmployeeCode = employee, EmployeeName = "Name " + employee, Date = Day, AccountingDate = Day.Date,
				StartDate = Day, EndDate = Day.AddMinutes(minutes), DurationMinutes = minutes, NonPaidMinutes = nonPaid,
				AttendanceTypeCode = "W", AttendanceTypeName = "Работа", AttendancePayRatePercent = 100, IsAttendance = true,
				ScheduleCode = "S1", ScheduleName = "Day", ScheduleStartMinutes = 540, ScheduleEndMinutes = 1080,
				ScheduleDurationMinutes = 540, ScheduleNonPaidMinutes = 30, DayNightType = dayNight
			};
		}

		[Fact]
		public void LoadOrders()
		{
			var closedA = Day.AddMinutes(5);
			// 2 × 150 = 300, less a discount of 30, gives a sum of 270.
			var sale = new ExternalDocumentItem
			{
				OrderId = "A", OrderNumber = 11, CheckNumber = "101", OrderClosed = closedA, TypeOfActivityCode = 3,
				Article = "00042", Nomenclature = "Латте", MeasureUnitName = "порц", Amount = 2, Price = 150, Sum = 270,
				DiscountSum = 30, Nds = 45, NdsPercent = 20, SoldWithDishCode = "00001"
			};
			var payment = new ExternalDocumentItem
			{
				OrderId = "A", OrderNumber = 11, PaymentTypeId = "CASH", PaymentTypeName = "Наличные", Sum = 270,
				IsPaymentFiscal = true, CardTypeName = "Gold"
			};
			var discount = new ExternalDocumentItem
			{
				OrderId = "B", OrderNumber = 12, CheckNumber = "102", DiscountId = "D10", DiscountName = "Десять", DiscountSum = 12.5m
			};
			var writeoff = new ExternalDocumentItem
			{
				OrderId = "B", OrderNumber = 12, RemovalTypeId = "R1", RemovalTypeName = "Брак",
				Article = "00043", Nomenclature = "Круассан", Amount = 1.25m, Sum = 99
			};
			// The four lines are added as sale, payment, discount and write-off, which is the
			// order the ItemTypeCode assertions rely on.
			var session = Doc(ExternalDocumentType.SESSION_ORDERS, "S-7", Day, sale, payment, discount, writeoff);
			session.SessionNumber = 7;
			session.SessionFiscalNumber = "F7";
			session.CashRegisterNumber = 2;
			session.CashRegisterSerial = "SN2";
			// S-8 is dated the next day and X-1 is another type, so only S-7 is exported.
			Put(session,
				Doc(ExternalDocumentType.SESSION_ORDERS, "S-8", Day.AddDays(1), sale),
				Doc(ExternalDocumentType.SALES_DOCUMENT, "X-1", Day, sale));
			SignIn();

			IOrdersDocuments result = Braratro1CAdapter.ConvertOrders(Export(March5, ExternalDocumentType.SESSION_ORDERS), March5);

			var doc = Assert.Single(result.OrdersDocumentArray);
			Assert.Equal("S-7", doc.Number);
			Assert.Equal("05.03.2024 10.00.00", doc.Date_DateTimeAsString);
			Assert.Equal("7", doc.SessionNumber_Int32AsString);
			Assert.Equal("F7", doc.SessionFiscalNumber);
			Assert.Equal(2, doc.CashRegisterNumber);
			Assert.Equal("SN2", doc.CashRegisterSerialNumber);
			Assert.Equal("ООО Кофе", doc.JuristicPersonName);
			Assert.Equal("c-S-7", doc.Comment);

			var lines = doc.OrderDocumentItems;
			// Each line keeps its position and gets type codes 1 to 4.
			Assert.Equal(new[] { 1, 2, 3, 4 }, lines.Select(l => l.ItemTypeCode));
			Assert.Equal(new[] { "Продажа", "Оплата", "Скидка", "Списание" }, lines.Select(l => l.ItemTypeName));
			Assert.Equal("270.00", lines[0].SumWithNds_DecimalAsString);
			Assert.Equal("30.00", lines[0].NomenclatureDiscountSum_DecimalAsString);
			// The sale line shows a zero payment sum, and the payment line below shows a zero sum
			// with NDS.
			Assert.Equal("0.00", lines[0].PaymentSum_DecimalAsString);
			Assert.Equal("05.03.2024 10.05.00", lines[0].OrderClosed_DateTimeAsString);
			Assert.Equal("270.00", lines[1].PaymentSum_DecimalAsString);
			Assert.Equal("0.00", lines[1].SumWithNds_DecimalAsString);
			Assert.Equal("12.50", lines[2].DiscountSum_DecimalAsString);
			Assert.Equal("R1", lines[3].RemovalTypeId);

			var orders = doc.Orders;
			// Lines are grouped by OrderId into orders A and B, in order of first appearance. The
			// payment joins A's sale.
			Assert.Equal(new[] { "A", "B" }, orders.Select(o => o.OrderId));
			var a = orders[0];
			Assert.Equal("11", a.OrderNumber_Int32AsString);
			Assert.Equal("101", a.CheckNum);
			Assert.Equal("05.03.2024 10.05.00", a.OrderClosed_DateTimeAsString);
			Assert.Equal(3, a.TypeOfActivity);
			var s = Assert.Single(a.OrderSales);
			Assert.Equal("Латте", s.Nomenclature);
			Assert.Equal("2.0000", s.NomenclatureAmount_DecimalAsString);
			Assert.Equal("150.00", s.NomenclaturePrice_DecimalAsString);
			// The numeric sum is a double, while the text forms use fixed decimal places.
			Assert.Equal(270d, s.SumWithNds);
			Assert.Equal("20.00", s.NdsPercent_DecimalAsString);
			Assert.Equal("00001", s.SoldWithDishCode);
			var p = Assert.Single(a.OrderPayments);
			Assert.Equal("CASH", p.PaymentTypeId);
			Assert.Equal("270.00", p.PaymentSum_DecimalAsString);
			Assert.Equal("True", p.IsPaymentFiscal_BooleanAsString);
			Assert.Empty(a.OrderDiscounts);
			Assert.Empty(a.OrderWriteoffs);

			var b = orders[1];
			Assert.Equal(12, b.OrderNumber);
			Assert.Empty(b.OrderSales);
			Assert.Empty(b.OrderPayments);
			var d = Assert.Single(b.OrderDiscounts);
			Assert.Equal("Десять", d.DiscountName);
			Assert.Equal(12.5d, d.DiscountSum);
			var w = Assert.Single(b.OrderWriteoffs);
			Assert.Equal("Брак", w.RemovalTypeName);
			Assert.Equal("Круассан", w.Nomenclature);
			Assert.Equal("1.2500", w.NomenclatureAmount_DecimalAsString);

			// The same line converted again is equal to it until its service type differs.
			var again = Braratro1CAdapter.ConvertOrders(Export(March5, ExternalDocumentType.SESSION_ORDERS), March5).OrdersDocumentArray.Single().OrderDocumentItems[0];
			// Equality compares values; two separately converted lines are distinct instances.
			Assert.Equal(lines[0], again);
			again.OrderServiceType = 2;
			Assert.NotEqual(lines[0], again);
		}

		[Fact]
		public void LoadEmloyeeTimeSheet()
		{
			// 615 minutes prints as "10:15" and 45 minutes as "0:45".
			var late = Attendance("E2", 615, 45, null);
			late.Comment = "late";
			late.ConceptionCode = "C1";
			// T-2 is dated the day before and T-3 is another type, so only T-1 is exported.
			Put(Doc(ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING, "T-1", Day, Attendance("E1", 510, 30, null), late),
				Doc(ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING, "T-2", Day.AddDays(-1), Attendance("E3", 60, 0, null)),
				Doc(ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING_WITH_DAYS_NIGHTS_AND_OTHER_GROUPING, "T-3", Day, Attendance("E4", 60, 0, "День")));
			SignIn();

			IEmloyeeTimeSheets result = Braratro1CAdapter.ConvertEmloyeeTimeSheet(Export(March5, ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING));

			var sheet = Assert.Single(result.EmloyeeTimeSheetArray);
			Assert.Equal("D1", sheet.DepartmentCode);
			Assert.Equal("7700000001", sheet.JuristicPersonINN);
			Assert.Equal("c-T-1", sheet.Comment);
			var items = sheet.EmloyeeTimeSheetItems;
			Assert.Equal(new[] { "E1", "E2" }, items.Select(i => i.EmployeeCode));
			var item = items[1];
			Assert.Equal("Name E2", item.EmployeeName);
			Assert.Equal("05.03.2024 10.00.00", item.Date_DateTimeAsString);
			// The accounting date prints without a time.
			Assert.Equal("05.03.2024", item.AccountingDate_DateTimeAsString);
			Assert.Equal("05.03.2024 20.15.00", item.EndDate_DateTimeAsString);
			Assert.Equal("615", item.DurationMinutes_Int32AsString);
			Assert.Equal("10:15", item.Duration);
			Assert.Equal("0:45", item.NonPaid);
			Assert.Equal("9:00", item.ScheduleStart);
			Assert.Equal("18:00", item.ScheduleEnd);
			Assert.Equal("0:30", item.ScheduleNonPaid);
			Assert.Equal("W", item.AttendanceTypeCode);
			Assert.Equal("100", item.AttendancePayRatePercent_Int32AsString);
			Assert.Equal("True", item.IsAttendance_BooleanAsString);
			// The comment and conception are taken per line, not from the document.
			Assert.Equal("late", item.Comment);
			Assert.Equal("C1", item.ConceptionCode);
		}

		[Fact]
		public void LoadEmloyeeTimeSheetWithDaysNightsAndSchedulers()
		{
			var type = ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING_WITH_DAYS_NIGHTS_AND_OTHER_GROUPING;
			// T-2 is at 12:00, so it is still in range. 1500 minutes prints as "25:00": hours do
			// not wrap at 24. 65 minutes prints as "1:05".
			var other = Doc(type, "T-2", Day.AddHours(2), Attendance("E3", 1500, 65, "Ночь"));
			other.DepartmentName = "Бар";
			// T-3 is two days later and T-4 is another type; neither is exported.
			Put(Doc(type, "T-1", Day, Attendance("E1", 480, 30, "День"), Attendance("E2", 60, 0, "Ночь")),
				other,
				Doc(type, "T-3", Day.AddDays(2), Attendance("E4", 60, 0, "День")),
				Doc(ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING, "T-4", Day, Attendance("E5", 60, 0, null)));
			SignIn();

			IEmloyeeTimeSheetCuts result = Braratro1CAdapter.ConvertToEmloyeeTimeSheetCuts(Export(March5, type));

			var cuts = result.EmloyeeTimeSheetArray;
			// Lines from every exported document are flattened into one list: E1 and E2 from T-1,
			// then E3 from T-2.
			Assert.Equal(new[] { "E1", "E2", "E3" }, cuts.Select(c => c.EmployeeCode));
			var first = cuts[0];
			Assert.Equal("Name E1", first.Employee);
			// Department is the document's DepartmentName.
			Assert.Equal("Зал", first.Department);
			Assert.Equal("Работа", first.AttendanceType);
			Assert.Equal("05.03.2024", first.AttendanceDate);
			Assert.Equal("День", first.DayNightType);
			// Duration is in minutes as a long, so 480 is "8:00".
			Assert.Equal(480L, first.Duration);
			Assert.Equal("8:00", first.DurationString);
			Assert.Equal(30d, first.DinnerTime);
			Assert.Equal("0:30", first.DinnerTimeString);
			var last = cuts[2];
			Assert.Equal("Бар", last.Department);
			Assert.Equal("25:00", last.DurationString);
			Assert.Equal("1:05", last.DurationOfDinnerString);
		}

		[Fact]
		public void NothingExportedGivesNoTimesheets()
		{
			// Only session orders exist, so both time-sheet exports are empty.
			Put(Doc(ExternalDocumentType.SESSION_ORDERS, "S-1", Day, new ExternalDocumentItem { OrderId = "A" }));
			SignIn();

			// An empty export gives null, not an empty result.
			Assert.Null(Braratro1CAdapter.ConvertEmloyeeTimeSheet(Export(March5, ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING)));
			Assert.Null(Braratro1CAdapter.ConvertToEmloyeeTimeSheetCuts(
				Export(March5, ExternalDocumentType.EMPLOYEE_TIME_ACCOUNTING_WITH_DAYS_NIGHTS_AND_OTHER_GROUPING)));
		}
	}
}
