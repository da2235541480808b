/*
 * Checks that each of three converters in Braratro1CAdapter turns exported documents into its own
 * result shape. ExportAmongOthers seeds every kind, signs in and exports with one shared filter,
 * and the test then passes that list and the same filter to the converter. Doc builds one document
 * with a sale line and a write-off line. The tests read them back through string-formatted
 * properties and first/next item calls. The expected strings fix the formatting: dates as
 * day.month.year with dots between time parts, quantities to four decimals, money and percentages
 * to two.
 */
using System;
using System.Collections.Generic;
using pritaLia;
using pritaLia.Interfaces;
using pritaLia.Internal;
using Resto.Data;
using Xunit;

#pragma warning disable 612, 618

namespace braratroCoffeHouseInterface.Tests
{
	/// <summary>
	/// Sales, profit takings and cash flows: the stand-in holds one document of each of these kinds
	/// inside the asked range and one after it; only the asked kind inside the range comes back.
	/// </summary>
	public class SalesDocumentTests : StandInTest
	{
		/// <summary>
		/// Both range ends sit at midnight, so the "-in" documents on 5 March fall inside and the
		/// "-late" ones on 11 March fall after DateTo. The same filter goes both to Export and to
		/// each converter.
		/// </summary>
		private static readonly DocumentFilter Filter = new DocumentFilter
		{
			DateFrom = new DateTime(2024, 3, 1),
			DateTo = new DateTime(2024, 3, 10),
			IncludeUnprocessed = true,
		};

		/// <summary>
		/// Every kind is seeded in each test, so a result holding a single document shows that the
		/// other two kinds were dropped somewhere between export and conversion.
		/// </summary>
		private static readonly ExternalDocumentType[] Kinds =
		{
			ExternalDocumentType.SALES_DOCUMENT, ExternalDocumentType.PROFIT_TAKING_DOCUMENT, ExternalDocumentType.CASH_FLOW,
		};

		/// <summary>
		/// Seeds two documents per kind, six in all, and signs in only after seeding. It returns
		/// the exported list before any conversion.
		/// </summary>
		private static List<ExternalDocument> ExportAmongOthers(ExternalDocumentType type)
		{
			foreach (var kind in Kinds)
			{
				// Numbers are built from the kind's _Value, which the tests read back as, for
				// example, "SALES_DOCUMENT-in". The 14:30:15 time checks that seconds survive
				// formatting.
				Put(Doc(kind, kind._Value + "-in", new DateTime(2024, 3, 5, 14, 30, 15)),
					Doc(kind, kind._Value + "-late", new DateTime(2024, 3, 11, 9, 0, 0)));
			}
			SignIn();
			return Export(Filter, type);
		}

		/// <summary>
		/// Every kind gets the same content, so fields that only one converter reads, such as
		/// payment card data or counteragent, are also present on the documents the other
		/// converters get.
		/// </summary>
		private static ExternalDocument Doc(ExternalDocumentType type, string number, DateTime date)
		{
			// This one line carries both sale and payment-card fields. The sales test reads it as
			// the first sale line, and the profit-taking test reads it as the first payment line.
			// Amount 1.5 times Price 120.5 gives the Sum 180.75.
			var sale = new ExternalDocumentItem
			{
				Operation = 0, OperationName = "Sale", AccountingCategory = "Drinks",
				AccountingCategoryCode = "AC1", Amount = 1.5m, Article = "L-01", Nomenclature = "Latte",
				NomenclatureType = 2, NomenclatureTypeName = "Dish", NomenclatureOuterEanCode = "460001",
				MeasureUnitCode = "pc", MeasureUnitName = "piece", Price = 120.5m, Sum = 180.75m, Nds = 30.12m,
				NdsPercent = 20m, NdsProductPercent = 10m, CostPriceByUnit = 40m, CostPrice = 60m,
				SoldWithDishCode = "SW1", SoldWithDishName = "Combo", SoldWithDishOuterEanCode = "460009",
				Card = "CARD-7", PaymentTypeId = "PT1", PaymentTypeName = "Bank card", CardHolderCode = "H1",
				CardHolderCompanyINN = "5501", CardHolderCompanyName = "Guest LLC", CardHolderLastName = "Ivanov",
				CardHolderFirstName = "Ivan", CardHolderMiddleName = "Ivanovich",
				CardHolderBirthday = new DateTime(1990, 7, 4), AdvanceProductCode = "AP1",
				AdvanceProductName = "Deposit", TypeOfActivityCode = 5, TypeOfActivityName = "Cafe",
			};
			// With Operation 1, this line ends up in WriteoffItems while the first line ends up in
			// SalesItems. It has no birthday, which the profit-taking test relies on.
			var writeoff = new ExternalDocumentItem
			{
				Operation = 1, OperationName = "Write-off", WriteoffType = 3, WriteoffTypeName = "Ingredient",
				Nomenclature = "Milk", Amount = 0.25m, NdsProductPercent = 10m, CostPriceByUnit = 80m,
				CostPrice = 20m, TargetDishCode = "L-01", TargetDishName = "Latte", TargetDishOuterEanCode = "460001",
				TargetDishAccountingCategoryCode = "AC1", TargetDishAccountingCategoryName = "Drinks", Sum = 10m,
			};
			// Sum 1234.5 comes back in the cash flow both as the double 1234.5 and as the string
			// "1234.50".
			return new ExternalDocument
			{
				Type = type, Number = number, Date = date, Processed = true, Comment = "note",
				DepartmentCode = "D1", DepartmentName = "Hall", JuristicPersonINN = "7701",
				JuristicPersonName = "Cafe LLC", ConceptionCode = "C1", ConceptionName = "Coffee",
				StoreCode = "S1", StoreName = "Bar", AccountCode = "A1", AccountName = "Revenue",
				WriteoffAccountCode = "W1", WriteoffAccountName = "Ingredients", CounteragentCode = "K1",
				CounteragentName = "Bank", SessionNumber = 12, CashRegisterNumber = 3, CashRegisterSerial = "SN-3",
				Sum = 1234.5m, Items = { sale, writeoff },
			};
		}

		[Fact]
		public void LoadSalesData()
		{
			ISales sales = Braratro1CAdapter.ConvertSales(ExportAmongOthers(ExternalDocumentType.SALES_DOCUMENT), Filter);

			var doc = Assert.Single(sales.SalesData);
			Assert.Equal("SALES_DOCUMENT-in", doc.Number);
			Assert.Equal("05.03.2024 14.30.15", doc.Date_DateTimeAsString);
			Assert.Equal("True", doc.Processed_BooleanAsString);
			// AccountCode and AccountName come back as RevenueAccountCode and RevenueAccountName
			// here. SessionNumber 12 and CashRegisterNumber 3 come back as the strings "12" and
			// "3".
			Assert.Equal(new[] { "A1", "Revenue", "W1", "Ingredients", "12", "3", "C1", "Coffee", "D1", "Hall", "7701", "Cafe LLC", "S1", "Bar", "note" },
				new[] { doc.RevenueAccountCode, doc.RevenueAccountName, doc.WriteoffAccountCode, doc.WriteoffAccountName,
					doc.SessionNumber, doc.CashRegNumber, doc.ConceptionCode, doc.ConceptionName, doc.DepartmentCode,
					doc.DepartmentName, doc.JuristicPersonINN, doc.JuristicPersonName, doc.StoreCode, doc.StoreName, doc.Comment });

			// SaleItems keeps both lines, while SalesItems and WriteoffItems below each hold just
			// one of them.
			Assert.Equal(2, doc.SaleItems.Length);
			var line = doc.GetFirstSaleDataItem();
			// Price and Sum come back as PriceWithNds and SumWithNds, and NdsProductPercent as
			// NdsNomenclaturePercent. Amount 1.5 is shown as "1.5000" and Price 120.5 as "120.50".
			Assert.Equal(new[] { "0", "Sale", "Drinks", "AC1", "1.5000", "L-01", "Latte", "2", "Dish", "460001", "pc", "piece",
					"120.50", "180.75", "30.12", "20.00", "10.00", "40.00", "60.00", "SW1", "Combo", "460009" },
				new[] { line.Operation_Int32AsString, line.OperationName, line.AccountingCategory, line.AccountingCategoryCode,
					line.Amount_DecimalAsString, line.Article, line.Nomenclature, line.NomenclatureType_Int32AsString,
					line.NomenclatureTypeName, line.NomenclatureOuterEanCode, line.MeasureUnitCode, line.MeasureUnitName,
					line.PriceWithNds_DecimalAsString, line.SumWithNds_DecimalAsString, line.Nds_DecimalAsString,
					line.NdsPercent_DecimalAsString, line.NdsNomenclaturePercent_DecimalAsString,
					line.CostPriceByUnit_DecimalAsString, line.CostPrice_DecimalAsString, line.SoldWithDishCode,
					line.SoldWithDishName, line.SoldWithDishOuterEanCode });
			// SumWithNds is compared with a double, so the decimal 180.75 is also exposed as a
			// double.
			Assert.Equal(180.75, line.SumWithNds);
			// After the first call returned the sale line, the next call returns the write-off
			// line.
			line = doc.GetNextSaleDataItem();
			Assert.Equal(new[] { "3", "Ingredient", "L-01", "Latte", "460001", "AC1", "Drinks" },
				new[] { line.WriteoffType_Int32AsString, line.WriteoffTypeName, line.TargetDishCode, line.TargetDishName,
					line.TargetDishOuterEanCode, line.TargetDishAccountingCategoryCode, line.TargetDishAccountingCategoryName });

			// The sold line gets store, department and legal-entity values from the document
			// header, since the item sets none of them.
			var sold = Assert.Single(doc.SalesItems);
			Assert.Equal(new[] { "Latte", "S1", "Bar", "D1", "7701", "180.75" },
				new[] { sold.Nomenclature, sold.StoreCode, sold.StoreName, sold.DepartmentCode, sold.JuristicPersonINN,
					sold.SumWithNds_DecimalAsString });
			var writtenOff = Assert.Single(doc.WriteoffItems);
			// GetFirstWriteoffItem returns the same object held in WriteoffItems, not an equal
			// copy.
			Assert.Same(writtenOff, doc.GetFirstWriteoffItem());
			// The write-off amount 0.25 is shown as "0.2500". Target dish name and code come from
			// the item's TargetDish fields.
			Assert.Equal(new[] { "1", "Write-off", "Milk", "0.2500", "10.00", "80.00", "20.00", "S1", "Bar", "D1", "Hall", "7701", "Cafe LLC", "Latte", "L-01" },
				new[] { writtenOff.Operation_Int32AsString, writtenOff.OperationName, writtenOff.Nomenclature,
					writtenOff.Amount_DecimalAsString, writtenOff.NdsNomenclaturePercent_DecimalAsString,
					writtenOff.CostPriceByUnit_DecimalAsString, writtenOff.CostPrice_DecimalAsString, writtenOff.StoreCode,
					writtenOff.StoreName, writtenOff.DepartmentCode, writtenOff.DepartmentName, writtenOff.JuristicPersonINN,
					writtenOff.JuristicPersonName, writtenOff.TargetDishName, writtenOff.TargetDishCode });
		}

		[Fact]
		public void LoadProfitTakingData()
		{
			IProfitTakings profitTakings = Braratro1CAdapter.ConvertProfitTaking(
				ExportAmongOthers(ExternalDocumentType.PROFIT_TAKING_DOCUMENT), Filter);

			var doc = Assert.Single(profitTakings.ProfitTakingArray);
			// The register number shows up twice: CashRegisterNumber_Int32AsString and
			// CashRegNumber both read "3", and the serial "SN-3" comes through on its own
			// property.
			Assert.Equal(new[] { "PROFIT_TAKING_DOCUMENT-in", "05.03.2024 14.30.15", "True", "3", "SN-3", "12", "3", "C1", "Coffee",
					"D1", "Hall", "7701", "Cafe LLC", "note" },
				new[] { doc.Number, doc.Date_DateTimeAsString, doc.Processed_BooleanAsString,
					doc.CashRegisterNumber_Int32AsString, doc.CashRegisterSerial, doc.SessionNumber, doc.CashRegNumber,
					doc.ConceptionCode, doc.ConceptionName, doc.DepartmentCode, doc.DepartmentName, doc.JuristicPersonINN,
					doc.JuristicPersonName, doc.Comment });

			// Both item lines become payment lines, the write-off line included.
			Assert.Equal(2, doc.ProfitTakingItems.Length);
			var line = doc.GetFirstProfitTakingItem();
			// The birthday is formatted as a date only, "04.07.1990". Card, payment and activity
			// fields come from the item, and department and legal entity come from the header.
			Assert.Equal(new[] { "180.75", "CARD-7", "PT1", "Bank card", "5501", "Guest LLC", "Ivanov", "Ivan", "Ivanovich",
					"04.07.1990", "H1", "Deposit", "AP1", "5", "Cafe", "D1", "Hall", "7701", "Cafe LLC" },
				new[] { line.Sum_DecimalAsString, line.Card, line.PaymentTypeId, line.PaymentTypeName,
					line.CardHolderCompanyINN, line.CardHolderCompanyName, line.CardHolderLastName,
					line.CardHolderFirstName, line.CardHolderMiddleName, line.CardHolderBirthday_DateTimeAsString,
					line.CardHolderCode, line.AdvanceProductName, line.AdvanceProductCode,
					line.TypeOfActivityCode_Int32AsString, line.TypeOfActivityName, line.DepartmentCode,
					line.DepartmentName, line.JuristicPersonINN, line.JuristicPersonName });
			line = doc.GetNextProfitTakingItem();
			Assert.Equal("10.00", line.Sum_DecimalAsString);
			// The write-off line sets no CardHolderBirthday, and the formatted value is null
			// rather than an empty string.
			Assert.Null(line.CardHolderBirthday_DateTimeAsString);
		}

		[Fact]
		public void LoadCashFlowData()
		{
			ICashFlows cashFlows = Braratro1CAdapter.ConvertCashFlows(ExportAmongOthers(ExternalDocumentType.CASH_FLOW), Filter);

			var doc = Assert.Single(cashFlows.CashFlowArray);
			// Cash flows expose the raw Date and Sum alongside their string forms, and Sum is read
			// as a double.
			Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 15), doc.Date);
			Assert.Equal(1234.5, doc.Sum);
			// Here AccountCode keeps its own name, unlike the sales RevenueAccountCode.
			// Counteragent fields are read only by this converter.
			Assert.Equal(new[] { "CASH_FLOW-in", "05.03.2024 14.30.15", "True", "D1", "Hall", "7701", "Cafe LLC", "Coffee", "C1",
					"note", "1234.50", "A1", "Revenue", "K1", "Bank" },
				new[] { doc.Number, doc.Date_DateTimeAsString, doc.Processed_BooleanAsString, doc.DepartmentCode,
					doc.DepartmentName, doc.JuristicPersonINN, doc.JuristicPersonName, doc.ConceptionName,
					doc.ConceptionCode, doc.Comment, doc.Sum_DecimalAsString, doc.AccountCode, doc.AccountName,
					doc.CounteragentCode, doc.CounteragentName });
		}
	}
}
