/*
 * Checks that each kind of goods document stored in the in-memory ExportService comes back out of
 * the export and out of its Braratro1CAdapter converter with header and line fields in place. A
 * conversion test builds one wanted document numbered W at noon on Day with Doc and Line.
 * ExportAmongOthers stores it beside decoys, signs in and exports, so only W survives the date
 * window and the type. The converter's result is then read field by field. The last three tests
 * store two or three documents of one kind and check that a department filter, a store filter or
 * UseOnlyDate decides which of them come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using pritaLia;
using pritaLia.Internal;
using Resto.Data;
using Xunit;

#pragma warning disable 612, 618 // the obsolete line members repeat the header

namespace braratroCoffeHouseInterface.Tests
{
	/// <summary>
	/// Goods document loads as DocumentLoader runs them behind the licence check: export through
	/// the filter, then the job's converter.
	/// </summary>
	public class GoodsDocumentTests : StandInTest
	{
		/// <summary>
		/// Every wanted document falls at noon on this day, so a window of one hour either side, or
		/// of the whole day, can keep or drop documents by their time alone.
		/// </summary>
		private static readonly DateTime Day = new DateTime(2024, 3, 5, 12, 0, 0);

		/// <summary>
		/// These are the six goods kinds. ExportAmongOthers stores one decoy of each kind other
		/// than the wanted one, which tests the export's type filter against five near misses.
		/// </summary>
		private static readonly ExternalDocumentType[] GoodsTypes =
		{
			ExternalDocumentType.WRITEOFF_DOCUMENT, ExternalDocumentType.PRODUCTION_DOCUMENT,
			ExternalDocumentType.TRANSFORMATION_DOCUMENT, ExternalDocumentType.INTERNAL_TRANSFER,
			ExternalDocumentType.INCOMING_INVENTORY, ExternalDocumentType.DISASSEMBLE_DOCUMENT
		};

		/// <summary>
		/// Each document is marked processed, so exports that leave out unprocessed documents still
		/// find it. Each also carries department D1, store S1, conception C1 and legal person 7701,
		/// which the assertions read back.
		/// </summary>
		private static ExternalDocument Doc(ExternalDocumentType type, string number, DateTime date, params ExternalDocumentItem[] items)
		{
			var document = new ExternalDocument
			{
				Type = type, Number = number, Date = date, Processed = true, Comment = "note",
				DepartmentCode = "D1", DepartmentName = "Kitchen", JuristicPersonINN = "7701", JuristicPersonName = "Cafe LLC",
				ConceptionCode = "C1", ConceptionName = "Main", StoreCode = "S1", StoreName = "Main store"
			};
			document.Items.AddRange(items);
			return document;
		}

		/// <summary>
		/// Each line has amount 1.5 at 2.5 a unit, so its cost price of 3.75 is 1.5 × 2.5. The
		/// storeCode argument lets a test put a line in a different store from its document.
		/// </summary>
		private static ExternalDocumentItem Line(string article, string storeCode = "S1")
		{
			return new ExternalDocumentItem
			{
				Article = article, Nomenclature = "Flour", NomenclatureType = 1, MeasureUnitCode = "kg",
				StoreCode = storeCode, StoreName = "Main store", Amount = 1.5m, CostPriceByUnit = 2.5m, CostPrice = 3.75m,
				NdsProductPercent = 10m, Operation = 7, OperationName = "op"
			};
		}

		/// <summary>
		/// Puts the wanted document beside one of the same kind a day earlier and one of every other
		/// goods kind on the same day, then exports the wanted kind for the hours around it.
		/// </summary>
		private static List<ExternalDocument> ExportAmongOthers(ExternalDocument wanted)
		{
			// The same-kind decoy lies one day earlier, outside the window of one hour either side
			// of noon, so the date must drop it, not the type.
			Put(wanted, Doc(wanted.Type, "OLD", Day.AddDays(-1), Line("A")));
			Put(GoodsTypes.Where(t => t != wanted.Type).Select(t => Doc(t, "OTHER", Day, Line("A"))).ToArray());
			SignIn();
			var exported = Export(new DocumentFilter { DateFrom = Day.AddHours(-1), DateTo = Day.AddHours(1) }, wanted.Type);
			// Only W may survive: the same-kind decoy fails on date and the five others fail on
			// type.
			Assert.Equal(new[] { "W" }, exported.Select(d => d.Number));
			return exported;
		}

		/// <summary>
		/// All wanted documents share number W, noon on Day and department D1, so every converter's
		/// header is checked the same way. The date string gives day, month and year separated by
		/// dots, then hours, minutes and seconds separated by dots.
		/// </summary>
		private static void AssertHeader(string number, string date, string department)
		{
			Assert.Equal("W", number);
			Assert.Equal("05.03.2024 12.00.00", date);
			Assert.Equal("D1", department);
		}

		[Fact]
		public void LoadWriteoffsData()
		{
			var line = Line("A");
			line.WriteoffType = 2;
			line.WriteoffTypeName = "Spoiled";
			line.TargetDishCode = "DISH";
			line.SoldWithDishAccountingCategoryCode = "CAT";
			var document = Doc(ExternalDocumentType.WRITEOFF_DOCUMENT, "W", Day, line);
			document.WriteoffAccountCode = "5.1";
			document.SessionNumber = 12;
			document.CashRegisterNumber = 3;

			var writeoff = Braratro1CAdapter.ConvertWriteoff(ExportAmongOthers(document), new DocumentFilter()).WriteoffArray.Single();

			AssertHeader(writeoff.Number, writeoff.Date_DateTimeAsString, writeoff.DepartmentCode);
			// The session number 12 and the cash register number 3 come out as strings.
			Assert.Equal("5.1", writeoff.WriteoffAccountCode);
			Assert.Equal("12", writeoff.SessionNumber);
			Assert.Equal("3", writeoff.CashRegNumber);
			var item = writeoff.GetFirstWriteoffDocItem();
			Assert.Equal("2", item.WriteoffType_Int32AsString);
			Assert.Equal("Spoiled", item.WriteoffTypeName);
			Assert.Equal("DISH", item.TargetDishCode);
			Assert.Equal("CAT", item.SoldWithDishAccountingCategoryCode);
			// Amounts are written with four decimals, so 1.5 becomes "1.5000". Line never sets
			// JuristicPersonName, so "Cafe LLC" reaches the item from the document header.
			Assert.Equal("1.5000", item.Amount_DecimalAsString);
			Assert.Equal("Cafe LLC", item.JuristicPersonName);
			// A null next item shows that the single line gave a single item.
			Assert.Null(writeoff.GetNextWriteoffDocItem());
		}

		/// <summary>
		/// Builds one outcome line and one income line, told apart by the Income flag. Only the
		/// income line carries TargetDishAccountingCategoryCode, so the production and
		/// transformation tests can see which list each line lands in.
		/// </summary>
		private static ExternalDocument ProductionDocument(ExternalDocumentType type)
		{
			var income = Line("IN");
			income.Income = true;
			income.TargetDishAccountingCategoryCode = "CAT";
			return Doc(type, "W", Day, Line("OUT"), income);
		}

		[Fact]
		public void LoadProductionsData()
		{
			var document = ProductionDocument(ExternalDocumentType.PRODUCTION_DOCUMENT);

			var production = Braratro1CAdapter.ConvertProduction(ExportAmongOthers(document), new DocumentFilter()).ProductionArray.Single();

			AssertHeader(production.Number, production.Date_DateTimeAsString, production.DepartmentCode);
			Assert.Equal("Main", production.ConceptionName);
			// The unflagged line goes to OutcomeItems and the flagged one to IncomeItems.
			Assert.Equal(new[] { "OUT" }, production.OutcomeItems.Select(i => i.Article));
			var income = production.IncomeItems.Single();
			Assert.Equal("IN", income.Article);
			Assert.Equal("CAT", income.TargetDishAccountingCategoryCode);
			Assert.Equal("7", income.Operation_Int32AsString);
			// The cost price keeps two decimals, giving 3.75. Operation 7 comes from the line and
			// the department name Kitchen from the header.
			Assert.Equal("3.75", income.CostPrice_DecimalAsString);
			Assert.Equal("Kitchen", income.DepartmentName);
		}

		[Fact]
		public void LoadTransformationsData()
		{
			var document = ProductionDocument(ExternalDocumentType.TRANSFORMATION_DOCUMENT);

			var transformation = Braratro1CAdapter.ConvertTransformation(ExportAmongOthers(document), new DocumentFilter()).TransformationArray.Single();

			AssertHeader(transformation.Number, transformation.Date_DateTimeAsString, transformation.DepartmentCode);
			Assert.Equal("note", transformation.Comment);
			Assert.Equal(new[] { "IN" }, transformation.IncomeItems.Select(i => i.Article));
			var outcome = transformation.GetFirstOutcomeItems();
			Assert.Equal("OUT", outcome.Article);
			// The NdsProductPercent of 10 is written with two decimals as "10.00", while amounts
			// get four.
			Assert.Equal("10.00", outcome.NdsProductPercent_DecimalAsString);
			Assert.Equal("S1", outcome.StoreCode);
			Assert.Null(transformation.GetNextOutcomeItems());
		}

		[Fact]
		public void LoadInternalTransfersData()
		{
			var document = Doc(ExternalDocumentType.INTERNAL_TRANSFER, "W", Day, Line("A"));
			// The Target fields describe the receiving side. The header's own department, store
			// and legal person are the sending side.
			document.TargetDepartmentCode = "D2";
			document.TargetJuristicPersonINN = "7702";
			document.TargetStoreCode = "S2";
			document.TargetStoreName = "Bar store";

			var transfer = Braratro1CAdapter.ConvertInternalTransfer(ExportAmongOthers(document), new DocumentFilter()).InternalTransferArray.Single();

			// For a transfer, the shared header check reads the outcome department, that is, the
			// sending side.
			AssertHeader(transfer.Number, transfer.Date_DateTimeAsString, transfer.DepartmentOutcomeCode);
			Assert.Equal("C1", transfer.ConceptionCode);
			Assert.Equal("7701", transfer.JuristicPersonOutcomeINN);
			Assert.Equal("S1", transfer.StoreOutcomeCode);
			Assert.Equal("D2", transfer.DepartmentIncomeCode);
			Assert.Equal("7702", transfer.JuristicPersonIncomeINN);
			Assert.Equal("Bar store", transfer.StoreIncomeName);
			var item = transfer.InternalTransferItems.Single();
			Assert.Equal("A", item.Article);
			// Each item carries both stores: S1, the sending store, from the line, and S2, the
			// receiving store, from the header's TargetStoreCode. It also carries the receiving
			// department D2. The unit cost of 2.5 is written as "2.50".
			Assert.Equal("1.5000", item.Amount_DecimalAsString);
			Assert.Equal("2.50", item.CostPriceByUnit_DecimalAsString);
			Assert.Equal("S1", item.StoreOutcomeCode);
			Assert.Equal("S2", item.StoreIncomeCode);
			Assert.Equal("D2", item.DepartmentIncomeCode);
		}

		[Fact]
		public void LoadInventoriesData()
		{
			var line = Line("A");
			// A shortage of half a unit at 2.5 a unit costs 1.25. The negative values keep their
			// sign and the same number of decimals as positive ones.
			line.DiffAmount = -0.5m;
			line.DiffCost = -1.25m;
			var document = Doc(ExternalDocumentType.INCOMING_INVENTORY, "W", Day, line);
			// AccountCode becomes the shortage account and WriteoffAccountCode the surplus
			// account.
			document.AccountCode = "SHORT";
			document.WriteoffAccountCode = "SURPLUS";

			var inventory = Braratro1CAdapter.ConvertInventories(ExportAmongOthers(document), new DocumentFilter()).InventoryArray.Single();

			AssertHeader(inventory.Number, inventory.Date_DateTimeAsString, inventory.DepartmentCode);
			Assert.Equal("SHORT", inventory.AccountShortageCode);
			Assert.Equal("SURPLUS", inventory.AccountSurplusCode);
			var item = inventory.InventoryItem.Single();
			Assert.Equal("S1", item.StoreCode);
			Assert.Equal("-0.5000", item.DiffAmount_DecimalAsString);
			Assert.Equal("-1.25", item.DiffCost_DecimalAsString);
			// Amount is a number here, while DiffAmount is a string, so the line's 1.5 is compared
			// as a double.
			Assert.Equal(1.5, item.Amount);
			Assert.Equal("7701", item.JuristicPersonINN);
		}

		[Fact]
		public void LoadDisassembleData()
		{
			var line = Line("A");
			line.ContainerCode = "BOX";
			line.AmountInContainer = 6m;
			line.MainProductAmountPercent = 80m;
			var document = Doc(ExternalDocumentType.DISASSEMBLE_DOCUMENT, "W", Day, line);

			// A disassemble document comes back with typed values rather than strings: the date
			// equals Day exactly and the numbers compare as numbers.
			var disassemble = Braratro1CAdapter.ConvertDisassembleDocument(ExportAmongOthers(document), new DocumentFilter()).Documents.Single();

			Assert.Equal("W", disassemble.Number);
			Assert.Equal(Day, disassemble.Date);
			Assert.Equal("D1", disassemble.DepartmentCode);
			Assert.Equal("C1", disassemble.ConceptionCode);
			var item = disassemble.ItemsGetFirstElement();
			Assert.Equal(7, item.Operation);
			Assert.Equal("BOX", item.ContainerCode);
			// AmountInContainerHasValue shows that the 6 set on the line was carried over, not
			// left unset.
			Assert.True(item.AmountInContainerHasValue);
			Assert.Equal(6, item.AmountInContainer);
			Assert.Equal(80, item.MainProductAmountPercent);
			// 3.75 is the line's cost price, that is, amount 1.5 times 2.5 a unit.
			Assert.Equal(3.75, item.CostPrice);
		}

		[Fact]
		public void DepartmentFilterNarrowsResult()
		{
			// The two writeoffs on Day differ only in department, D1 and D2, and the filter asks
			// for D2 alone.
			var other = Doc(ExternalDocumentType.WRITEOFF_DOCUMENT, "D2-DOC", Day, Line("A"));
			other.DepartmentCode = "D2";
			Put(Doc(ExternalDocumentType.WRITEOFF_DOCUMENT, "D1-DOC", Day, Line("A")), other);
			SignIn();
			// The window runs from midnight of Day to noon the next day, so both documents are in
			// range and only the department decides.
			var filter = new DocumentFilter { DateFrom = Day.Date, DateTo = Day.AddDays(1) };
			filter.AddDepartmentId("D2");

			// The same filter goes to both the export and the converter.
			var writeoffs = Braratro1CAdapter.ConvertWriteoff(Export(filter, ExternalDocumentType.WRITEOFF_DOCUMENT), filter);

			Assert.Equal(new[] { "D2-DOC" }, writeoffs.WriteoffArray.Select(w => w.Number));
		}

		[Fact]
		public void StoreFilterNarrowsResult()
		{
			// S2-DOC clears its own store code, so S2 appears only on its line. The in-memory
			// ExportService matches a store code on the header or on any line, so this document is
			// found through its line.
			var other = Doc(ExternalDocumentType.INCOMING_INVENTORY, "S2-DOC", Day, Line("A", "S2"));
			other.StoreCode = null;
			// S1-DOC has S1 on both its header and its line, so it fails the S2 filter either way.
			Put(Doc(ExternalDocumentType.INCOMING_INVENTORY, "S1-DOC", Day, Line("A")), other);
			SignIn();
			var filter = new DocumentFilter { DateFrom = Day.Date, DateTo = Day.AddDays(1) };
			filter.AddStoreCode("S2");

			var inventories = Braratro1CAdapter.ConvertInventories(Export(filter, ExternalDocumentType.INCOMING_INVENTORY), filter);

			Assert.Equal(new[] { "S2-DOC" }, inventories.InventoryArray.Select(i => i.Number));
		}

		[Fact]
		public void UseOnlyDateWidensRangeToWholeDays()
		{
			// Three productions without lines, at 08:00 and 23:30 on Day and at 00:30 the next
			// day.
			Put(Doc(ExternalDocumentType.PRODUCTION_DOCUMENT, "MORNING", Day.Date.AddHours(8)),
				Doc(ExternalDocumentType.PRODUCTION_DOCUMENT, "LATE", Day.Date.AddHours(23.5)),
				Doc(ExternalDocumentType.PRODUCTION_DOCUMENT, "NEXT", Day.Date.AddDays(1).AddMinutes(30)));
			SignIn();
			// A window from noon to noon holds none of them. The in-memory ExportService then
			// gives null rather than an empty list.
			var filter = new DocumentFilter { DateFrom = Day, DateTo = Day };
			Assert.Null(Export(filter, ExternalDocumentType.PRODUCTION_DOCUMENT));

			// UseOnlyDate stretches the same noon-to-noon window to the whole of Day. That catches
			// 08:00 and 23:30 but not 00:30 of the next day.
			filter.UseOnlyDate = true;
			var productions = Braratro1CAdapter.ConvertProduction(Export(filter, ExternalDocumentType.PRODUCTION_DOCUMENT), filter);

			Assert.Equal(new[] { "MORNING", "LATE" }, productions.ProductionArray.Select(p => p.Number));
		}
	}
}
