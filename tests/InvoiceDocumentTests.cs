using System;
using System.Collections.Generic;
using pritaLia;
using pritaLia.Interfaces;
using pritaLia.Internal;
using Resto.Data;
using Xunit;

namespace braratroCoffeHouseInterface.Tests
{
	/// <summary>
	/// Invoice, return and service loads, behind the licence: the stand-in holds the asked kind in
	/// and out of the range and another kind in it; one document comes back with its values.
	/// </summary>
	public class InvoiceDocumentTests : StandInTest
	{
		/// <summary>
		/// Has seconds so that the "dd.MM.yyyy HH.mm.ss" text can be checked, as in "05.12.2026
		/// 14.30.15".
		/// </summary>
		private static readonly DateTime InRange = new DateTime(2026, 12, 5, 14, 30, 15);

		private static ExternalDocument Doc(ExternalDocumentType type, string number, DateTime date)
		{
			// Every field holds a distinct value, so a field mapped to the wrong output fails its
			// assertion.
			return new ExternalDocument
			{
				Type = type, Number = number, Date = date, Processed = true, Comment = "note",
				DepartmentCode = "D1", DepartmentName = "Hall", JuristicPersonINN = "7701", JuristicPersonName = "Cafe",
				ConceptionCode = "C1", ConceptionName = "Bar", StoreCode = "S1",
				CounteragentCode = "K1", CounteragentName = "Farm", CounteragentINN = "5005",
				CounteragentStoreCode = "KS", CounteragentStoreName = "Depot",
				AccountCode = "A1", AccountName = "Revenue", WriteoffAccountCode = "W1", WriteoffAccountName = "Loss",
				StaffCode = "U1", StaffName = "Anna", IncomingNumber = "IN-7", IncomingDate = new DateTime(2026, 12, 3, 10, 0, 0),
				BaseDocumentNumber = "B-5", BaseDocumentDate = new DateTime(2026, 11, 20, 9, 30, 0), Invoice = "INV-9",
				TransportInvoiceNumber = "T-3", DueDate = new DateTime(2026, 12, 20), Timely = true, Correspond = false,
				SessionNumber = 12, CashRegisterNumber = 3,
				Items = new List<ExternalDocumentItem>
				{
					new ExternalDocumentItem
					{
						// Amount has five decimals and comes back as "1.2346". Prices come back
						// with two places, so 10.5 gives "10.50", and amounts with four, so 0.5
						// gives "0.5000".
						Operation = 2, OperationName = "Sale", WriteoffType = 1, WriteoffTypeName = "Dish",
						StoreCode = "S1", StoreName = "Main", Article = "A-100", Nomenclature = "Milk",
						NomenclatureType = 1, NomenclatureTypeName = "Goods", NomenclatureOuterEanCode = "460",
						MeasureUnitCode = "kg", MeasureUnitName = "Kilogram", AccountingCategory = "Dairy", AccountingCategoryCode = "AC",
						Amount = 1.23456m, Price = 10.5m, Sum = 12.96m, Nds = 1.18m, NdsPercent = 10m, NdsProductPercent = 20m,
						CostPriceByUnit = 7.25m, CostPrice = 8.95m, IncomePrice = 9.1m, IncomeSum = 11.23m, AmountInContainer = 0.5m,
						OuterProductCode = "OP", OuterProductName = "Crate", ContainerCode = "CN", ContainerName = "Box",
						CustomsDeclarationNumber = "GTD", AlcoCategoryCode = "AL", ProducerJurPersonName = "Dairy Co",
						ProducerJurPersonInn = "6006", ProducerJurPersonKpp = "KPP",
						TargetDishCode = "TD", TargetDishName = "Latte", TargetDishOuterEanCode = "470",
						TargetDishAccountingCategoryCode = "TC", TargetDishAccountingCategoryName = "Drinks",
					},
				},
			};
		}

		/// <summary>Exports the asked kind for 1-13 Dec 2026 and converts it, as DocumentLoader does.</summary>
		private static T Load<T>(ExternalDocumentType type, Func<List<ExternalDocument>, DocumentFilter, T> convert)
		{
			// The other kind is OUTGOING_INVOICE when INCOMING_INVOICE is asked for, and
			// INCOMING_INVOICE otherwise. It is never the asked kind.
			var other = type == ExternalDocumentType.INCOMING_INVOICE ? ExternalDocumentType.OUTGOING_INVOICE : ExternalDocumentType.INCOMING_INVOICE;
			// Number 2 is the asked kind but dated 30 Nov, and number 3 is in range but of the
			// other kind. Only number 1 may come back.
			Put(Doc(type, "2", new DateTime(2026, 11, 30)), Doc(other, "3", InRange), Doc(type, "1", InRange));
			SignIn();
			var filter = new DocumentFilter { DateFrom = new DateTime(2026, 12, 1), DateTo = new DateTime(2026, 12, 13) };
			return convert(Export(filter, type), filter);
		}

		// Number, date text, processed text, department, legal entity, conception and comment.
		private static readonly string[] Header = { "1", "05.12.2026 14.30.15", "True", "D1", "Hall", "7701", "Cafe", "Bar", "C1", "note" };

		private static void AssertInvoice(IInvoiceData d)
		{
			// The date keeps its time of day, not just the day.
			Assert.Equal(InRange, d.Date);
			Assert.Equal(Header, new[] { d.Number, d.Date_DateTimeAsString, d.Processed_BooleanAsString, d.DepartmentCode, d.DepartmentName,
				d.JuristicPersonINN, d.JuristicPersonName, d.ConceptionName, d.ConceptionCode, d.Comment });
			// Supplier fields come from the counteragent fields, and staff from staff. PaymentDate
			// is null because Doc sets none. DueDate at midnight still prints "00.00.00".
			Assert.Equal(new[] { "IN-7", "03.12.2026 10.00.00", "5005", "K1", "Farm", "U1", "Anna", "INV-9", "Depot", "KS", "T-3",
				"20.12.2026 00.00.00", null, "True", "False" },
				new[] { d.IncomingNumber, d.IncomingDate_DateTimeAsString, d.SupplierINN, d.SupplierCode, d.SupplierName, d.StaffCode,
				d.StaffName, d.Invoice, d.SupplierStoreName, d.SupplierStoreCode, d.TransportInvoiceNumber, d.DueDate_DateTimeAsString,
				d.PaymentDate_DateTimeAsString, d.Timely_BooleanAsString, d.Correspond_BooleanAsString });
			var i = Assert.Single(d.InvoiceItems);
			// The first-item accessor returns the same instance as the array, not a copy.
			Assert.Same(i, d.GetFirstInvoiceItem());
			// The numeric Amount keeps full precision while its text is rounded to four places.
			Assert.Equal(1.23456, i.Amount);
			// The last four values come from the document, not the line: the line inherits the
			// department and legal entity.
			Assert.Equal(new[] { "A-100", "Milk", "1", "Goods", "460", "kg", "Kilogram", "S1", "Main", "Dairy", "AC", "1.2346", "10.50",
				"12.96", "1.18", "10.00", "OP", "Crate", "CN", "Box", "0.5000", "GTD", "AL", "Dairy Co", "6006", "KPP", "D1", "Hall", "7701", "Cafe" },
				new[] { i.Article, i.Nomenclature, i.NomenclatureType_Int32AsString, i.NomenclatureTypeName, i.NomenclatureOuterEanCode,
				i.MeasureUnitCode, i.MeasureUnitName, i.StoreCode, i.StoreName, i.AccountingCategory, i.AccountingCategoryCode,
				i.Amount_DecimalAsString, i.PriceWithNds_DecimalAsString, i.SumWithNds_DecimalAsString, i.Nds_DecimalAsString,
				i.NdsPercent_DecimalAsString, i.OuterProductCode, i.OuterProductName, i.ContainerCode, i.ContainerName,
				i.AmountInContainer_DecimalAsString, i.CustomsDeclarationNumber, i.AlcoCategoryCode, i.ProducerJurPersonName,
				i.ProducerJurPersonInn, i.ProducerJurPersonKpp, i.DepartmentCode,
#pragma warning disable 612, 618
				i.DepartmentName, i.JuristicPersonINN, i.JuristicPersonName });
#pragma warning restore 612, 618
		}

		// The goods columns every return and outgoing line has: product, store, amount and cost.
		private static readonly string[] Goods = { "S1", "Main", "A-100", "Milk", "1", "Goods", "460", "kg", "Kilogram", "Dairy", "AC",
			"1.2346", "10.50", "12.96", "1.18", "10.00", "7.25", "8.95", "20.00", "D1", "Hall", "7701", "Cafe" };

#pragma warning disable 612, 618
		/// <summary>
		/// Warnings 612 and 618 are raised for members marked Obsolete. Several members checked
		/// here are marked that way.
		/// </summary>
		[Fact]
		public void LoadInvoiceData()
		{
			var result = Load(ExternalDocumentType.INCOMING_INVOICE, Braratro1CAdapter.ConvertInvoice);

			AssertInvoice(Assert.Single(result.InvoiceData));
		}

		[Fact]
		public void LoadIncomingServiceData()
		{
			var result = Load(ExternalDocumentType.INCOMING_SERVICE, Braratro1CAdapter.ConvertIncomingService);

			var d = Assert.Single(result.IncomingServiceData);
			// Incoming service data must carry every invoice value, plus the account.
			AssertInvoice((IInvoiceData)d);
			Assert.Equal(new[] { "A1", "Revenue" }, new[] { d.AccountCode, d.AccountName });
		}

		[Fact]
		public void LoadOutgoingServiceData()
		{
			var result = Load(ExternalDocumentType.OUTGOING_SERVICE, Braratro1CAdapter.ConvertOutgoingService);

			var d = Assert.Single(result.OutgoingServiceData);
			AssertInvoice((IInvoiceData)d);
			// RegisterNumber comes from CashRegisterNumber, which is 3; SessionNumber is 12.
			Assert.Equal(new object[] { 3, 12, "A1", "Revenue" }, new object[] { d.RegisterNumber, d.SessionNumber, d.AccountCode, d.AccountName });
		}

		[Fact]
		public void LoadOutgoingInvoicesData()
		{
			var result = Load(ExternalDocumentType.OUTGOING_INVOICE, Braratro1CAdapter.ConvertOutgoingInvoice);

			var d = Assert.Single(result.OutgoingInvoiceArray);
			Assert.Equal(Header, new[] { d.Number, d.Date_DateTimeAsString, d.Processed_BooleanAsString, d.DepartmentCode, d.DepartmentName,
				d.JuristicPersonINN, d.JuristicPersonName, d.ConceptionName, d.ConceptionCode, d.Comment });
			// Revenue comes from AccountCode/AccountName, customer from the counteragent, and user
			// from staff.
			Assert.Equal(new[] { "A1", "Revenue", "W1", "Loss", "5005", "K1", "Farm", "Depot", "KS", "U1", "Anna" },
				new[] { d.RevenueAccountCode, d.RevenueAccountName, d.WriteoffAccountCode, d.WriteoffAccountName, d.CustomerINN,
				d.CustomerCode, d.CustomerName, d.CustomerStoreName, d.CustomerStoreCode, d.UserCode, d.UserName });
			var i = Assert.Single(d.OutgoingInvoiceItems);
			Assert.Same(i, d.GetFirstOutgoingInvoiceItem());
			Assert.Equal(10.5, i.PriceWithNds);
			Assert.Equal(Goods, new[] { i.StoreCode, i.StoreName, i.Article, i.Nomenclature, i.NomenclatureType_Int32AsString,
				i.NomenclatureTypeName, i.NomenclatureOuterEanCode, i.MeasureUnitCode, i.MeasureUnitName, i.AccountingCategory,
				i.AccountingCategoryCode, i.Amount_DecimalAsString, i.PriceWithNds_DecimalAsString, i.SumWithNds_DecimalAsString,
				i.Nds_DecimalAsString, i.NdsPercent_DecimalAsString, i.CostPriceByUnit_DecimalAsString, i.CostPrice_DecimalAsString,
				i.NdsProductPercent_DecimalAsString, i.DepartmentCode, i.DepartmentName, i.JuristicPersonINN, i.JuristicPersonName });
			// Operation and write-off type are printed as integers. The target dish fields come
			// from the line.
			Assert.Equal(new[] { "2", "Sale", "1", "Dish", "Latte", "TD", "470", "Drinks", "TC" },
				new[] { i.Operation_Int32AsString, i.OperationName, i.WriteoffType_Int32AsString, i.WriteoffTypeName, i.TargetDishName,
				i.TargetDishCode, i.TargetDishOuterEanCode, i.TargetDishAccountingCategoryName, i.TargetDishAccountingCategoryCode });
		}

		[Fact]
		public void LoadReturnedInvoicesData()
		{
			var result = Load(ExternalDocumentType.RETURNED_INVOICE, Braratro1CAdapter.ConvertReturnedInvoice);

			var d = Assert.Single(result.ReturnedInvoiceArray);
			Assert.Equal(Header, new[] { d.Number, d.Date_DateTimeAsString, d.Processed_BooleanAsString, d.DepartmentCode, d.DepartmentName,
				d.JuristicPersonINN, d.JuristicPersonName, d.ConceptionName, d.ConceptionCode, d.Comment });
			// IncomingInvoiceNumber and IncomingInvoiceDate come from the base document fields,
			// "B-5" on 20 Nov.
			Assert.Equal(new[] { "A1", "Revenue", "W1", "Loss", "5005", "K1", "Farm", "INV-9", "B-5", "20.11.2026 09.30.00" },
				new[] { d.RevenueAccountCode, d.RevenueAccountName, d.WriteoffAccountCode, d.WriteoffAccountName, d.CustomerINN,
				d.CustomerCode, d.CustomerName, d.Invoice, d.IncomingInvoiceNumber, d.IncomingInvoiceDate_DateTimeAsString });
			var i = Assert.Single(d.ReturnedInvoiceItems);
			Assert.Same(i, d.GetFirstReturnedInvoiceItem());
			Assert.Equal(Goods, new[] { i.StoreCode, i.StoreName, i.Article, i.Nomenclature, i.NomenclatureType_Int32AsString,
				i.NomenclatureTypeName, i.NomenclatureOuterEanCode, i.MeasureUnitCode, i.MeasureUnitName, i.AccountingCategory,
				i.AccountingCategoryCode, i.Amount_DecimalAsString, i.PriceWithNds_DecimalAsString, i.SumWithNds_DecimalAsString,
				i.Nds_DecimalAsString, i.NdsPercent_DecimalAsString, i.CostPriceByUnit_DecimalAsString, i.CostPrice_DecimalAsString,
				i.NdsProductPercent_DecimalAsString, i.DepartmentCode, i.DepartmentName, i.JuristicPersonINN, i.JuristicPersonName });
			Assert.Equal(new[] { "AL", "Dairy Co", "6006", "KPP" },
				new[] { i.AlcoCategoryCode, i.ProducerJurPersonName, i.ProducerJurPersonInn, i.ProducerJurPersonKpp });
		}

		[Fact]
		public void LoadIncomingReturnedInvoicesData()
		{
			var result = Load(ExternalDocumentType.INCOMING_RETURNED_INVOICE, Braratro1CAdapter.ConvertIncomingReturnedInvoice);

			var d = Assert.Single(result.IncomingReturnedInvoiceArray);
			// Returns the same instance as the array's first element.
			Assert.Same(d, result.GetFirstIncomingReturnedInvoice());
			Assert.Equal(Header, new[] { d.Number, d.Date_DateTimeAsString, d.Processed_BooleanAsString, d.DepartmentCode, d.DepartmentName,
				d.JuristicPersonINN, d.JuristicPersonName, d.ConceptionName, d.ConceptionCode, d.Comment });
			// Here the base document appears as OutgoingInvoiceNumber and OutgoingInvoiceDate.
			Assert.Equal(new[] { "A1", "Revenue", "W1", "Loss", "5005", "K1", "Farm", "INV-9", "B-5", "20.11.2026 09.30.00" },
				new[] { d.RevenueAccountCode, d.RevenueAccountName, d.WriteoffAccountCode, d.WriteoffAccountName, d.CustomerINN,
				d.CustomerCode, d.CustomerName, d.Invoice, d.OutgoingInvoiceNumber, d.OutgoingInvoiceDate_DateTimeAsString });
			var i = Assert.Single(d.IncomingReturnedInvoiceItems);
			Assert.Same(i, d.GetFirstIncomingReturnedInvoiceItem());
			Assert.Equal(Goods, new[] { i.StoreCode, i.StoreName, i.Article, i.Nomenclature, i.NomenclatureType_Int32AsString,
				i.NomenclatureTypeName, i.NomenclatureOuterEanCode, i.MeasureUnitCode, i.MeasureUnitName, i.AccountingCategory,
				i.AccountingCategoryCode, i.Amount_DecimalAsString, i.PriceWithNds_DecimalAsString, i.SumWithNds_DecimalAsString,
				i.Nds_DecimalAsString, i.NdsPercent_DecimalAsString, i.CostPriceByUnit_DecimalAsString, i.CostPrice_DecimalAsString,
				i.NdsProductPercent_DecimalAsString, i.DepartmentCode, i.DepartmentName, i.JuristicPersonINN, i.JuristicPersonName });
			// IncomePrice 9.1 prints as "9.10" and IncomeSum as "11.23", with two decimal places.
			Assert.Equal(new[] { "9.10", "11.23", "AL", "Dairy Co", "6006", "KPP" }, new[] { i.IncomePrice_DecimalAsString,
				i.IncomeSum_DecimalAsString, i.AlcoCategoryCode, i.ProducerJurPersonName, i.ProducerJurPersonInn, i.ProducerJurPersonKpp });
		}
#pragma warning restore 612, 618
	}
}
