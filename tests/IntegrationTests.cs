/*
 * Checks that reference data imported through Integration comes back from its export calls as it
 * was imported: the nomenclature, choice bindings, price lists and assembly charts. Each test
 * signs in before it builds Integration. The expected results follow the rules of the in-memory
 * ReferenceIntegrationService, which matches groups and products by Guid or, when there is none,
 * by article. The last test captures log4net events and sent notifications to check how an id that
 * is not a Guid is reported.
 */
using System;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Config;
using pritaLia;
using pritaLia.Interfaces;
using Resto.Framework.Common;
using Xunit;

namespace braratroCoffeHouseInterface.Tests
{
	/// <summary>
	/// Reference data jobs, begun behind the licence: sign in on the stand-in, then call Integration.
	/// </summary>
	public class IntegrationTests : StandInTest
	{
		/// <summary>
		/// Fixed Guid strings let ids sent as text be compared after the round trip. GroupId also
		/// serves as a parent id and as a modifier id.
		/// </summary>
		private const string GroupId = "6f1c2a3b-0000-4000-8000-000000000001";
		private const string ProductId = "6f1c2a3b-0000-4000-8000-000000000002";

		private static Nomenclature Nomenclature(IMenuGroup[] groups, params IMenuItem[] items)
		{
			return new Nomenclature { Groups = groups, Items = items };
		}

		private static MenuItem Product(string id, string article, string name, params IChoiceBinding[] bindings)
		{
			return new MenuItem { Id = id, Article = article, Name = name, ChoiceBindings = bindings };
		}

		private static ChoiceBinding Binding(string article, double max)
		{
			return new ChoiceBinding { Article = article, MaxAmount = max };
		}

		[Fact]
		public void ImportedNomenclatureComesBack_DeletedOnlyWhenAsked()
		{
			// Position 3 is set so that PositionHasValue reads true on export.
			var group = new MenuGroup { Id = GroupId, Article = "G1", Name = "Drinks", Type = 2, Position = 3 };
			var product = Product(ProductId, "P1", "Latte", Binding("M1", 2));
			product.ParentId = GroupId;
			product.Price = 12.5;
			product.PrintInCheque = false;
			product.Barcodes = new[] { "460001" };
			SignIn();
			var integration = new Integration();
			// A deleted group G2 and a deleted product P2, neither with a Guid, are imported
			// beside the live ones to test the includeDeleted switch of the export.
			integration.ImportNomenclature(Nomenclature(
				new IMenuGroup[] { group, new MenuGroup { Article = "G2", Deleted = true } },
				product, new MenuItem { Article = "P2", Deleted = true }), 0);

			// Passing false leaves out deleted entries, so one group and one product remain.
			var live = integration.ExportNomenclature(false);
			var g = live.Groups.Single();
			Assert.Equal(new object[] { GroupId, "G1", "Drinks", 2, 3, true }, new object[] { g.Id, g.Article, g.Name, g.Type, g.Position, g.PositionHasValue });
			var p = live.Items.Single();
			// PrintInCheque was set to false and comes back false with its HasValue true.
			// IncludedInMenu and UseBalanceForSell were never set, so their HasValue stays false.
			Assert.Equal(new object[] { ProductId, GroupId, "Latte", 12.5, true, false, true, false, false },
				new object[] { p.Id, p.ParentId, p.Name, p.Price, p.PriceHasValue, p.PrintInCheque, p.PrintInChequeHasValue, p.IncludedInMenuHasValue, p.UseBalanceForSellHasValue });
			Assert.Equal(new[] { "460001" }, p.Barcodes);
			Assert.Equal(2.0, p.ChoiceBindings.Single(b => b.Article == "M1").MaxAmount);

			var all = integration.ExportNomenclature(true);
			// With deleted entries included, each list keeps import order: G1 before G2 and P1
			// before P2.
			Assert.Equal(new[] { "G1", "G2" }, all.Groups.Select(x => x.Article));
			Assert.Equal(new[] { "P1", "P2" }, all.Items.Select(x => x.Article));
			Assert.True(all.Items[1].Deleted);
			// A root product without a Guid comes back with no id and no parent, not an all-zero Guid.
			Assert.Equal(new string[] { null, null }, new[] { all.Items[1].Id, all.Items[1].ParentId });
		}

		[Fact]
		public void ImportGroupsThenProducts_WithoutBindingsKeepsTheStoredOnes()
		{
			SignIn();
			var integration = new Integration();
			// ImportGroups sends only the groups, ImportProducts only the items.
			integration.ImportGroups(Nomenclature(new IMenuGroup[] { new MenuGroup { Id = GroupId, Article = "G1", Name = "Food" } },
				Product(null, "X", "Not sent")), 0);
			integration.ImportProducts(Nomenclature(new IMenuGroup[] { new MenuGroup { Article = "G9" } },
				Product(ProductId, "P1", "Soup", Binding("M1", 1))), true, 0);
			// With importChoiceBindings true, the product's own binding M1 is stored.
			Assert.Equal(new[] { "M1" }, integration.ExportNomenclature(false).Items.Single().ChoiceBindings.Select(b => b.Article));

			// The ProductId is the same, so this replaces P1 in place and the new name is kept.
			// With importChoiceBindings false, the binding M2 is dropped and the stored M1 is
			// carried over.
			integration.ImportProducts(Nomenclature(new IMenuGroup[0], Product(ProductId, "P1", "Soup of the day", Binding("M2", 1))), false, 0);

			var exported = integration.ExportNomenclature(false);
			Assert.Equal("Food", exported.Groups.Single().Name);
			var p = exported.Items.Single();
			Assert.Equal("Soup of the day", p.Name);
			Assert.Equal(new[] { "M1" }, p.ChoiceBindings.Select(b => b.Article));
		}

		[Fact]
		public void ImportChoiceBindingsAttachesThemToTheirProduct()
		{
			SignIn();
			var integration = new Integration();
			// Both products are imported without bindings, so neither has any yet. P2 has no Guid
			// and can be found only by its article.
			integration.ImportProducts(Nomenclature(new IMenuGroup[0], Product(ProductId, "P1", "Tea"), Product(null, "P2", "Cake")), false, 0);
			// The binding names its product by the article P2 alone, so the service matches it by
			// article. A product it cannot find would be refused with an exception.
			var info = new ChoiceBindingInfo { ProductArticle = "P2" };
			info.ItemsAddItem(new ChoiceBinding { Id = GroupId, Article = "M7", IsGroupModifier = true, MinAmount = 1, MaxAmount = 3.5 });
			var list = new ChoiceBindingInfoList();
			list.ItemsAddItem(info);

			integration.ImportChoiceBindings(list);

			var items = integration.ExportNomenclature(false).Items;
			// P1 was not named, so it still has no bindings.
			Assert.Empty(items.Single(x => x.Article == "P1").ChoiceBindings);
			var b = items.Single(x => x.Article == "P2").ChoiceBindings.Single();
			// IsGroupModifierHasValue shows the flag arrived as set, and MinAmount 1 comes back as
			// 1.0.
			Assert.Equal(new object[] { GroupId, "M7", true, true, 1.0, 3.5 },
				new object[] { b.Id, b.Article, b.IsGroupModifier, b.IsGroupModifierHasValue, b.MinAmount, b.MaxAmount });
		}

		/// <summary>
		/// Including is true and DepartmentId is D1. A null category marks the product's base row,
		/// and a named category marks a per-category row.
		/// </summary>
		private static TreeMenuChangeDocumentItem Row(string productId, string article, double price, int num, string category = null)
		{
			return new TreeMenuChangeDocumentItem { ProductId = productId, ProductArticle = article, NewPrice = price, Num = num, Including = true, DepartmentId = "D1", Category = category };
		}

		[Fact]
		public void ImportedPriceListComesBackByNumberWithItsCategoryRows()
		{
			// The time of day checks that the date's time survives the export.
			var date = new DateTime(2026, 3, 1, 9, 30, 0);
			var document = new TreeMenuChangeDocument { Number = "PL-1", Date = date, ConceptionCode = "C1", Comment = "spring", DeletePreviousMenu = true, Processed = true };
			// The VIP row comes first and is not included, while the product's base row is.
			var vip = Row(ProductId, "P1", 90, 2, "VIP");
			vip.Including = false;
			document.Items = new ITreeMenuChangeDocumentItem[] { vip, Row(ProductId, "P1", 100, 2), Row(null, "P2", 50, 1) };
			SignIn();
			var integration = new Integration();
			// PL-2 is imported first, so the export by number must pick PL-1 out of two lists.
			integration.ImportPriceList(new TreeMenuChangeDocument { Number = "PL-2", Items = new ITreeMenuChangeDocumentItem[] { Row(null, "P9", 1, 1) } });
			integration.ImportPriceList(document);

			var exported = integration.ExportPriceList("PL-1");

			Assert.Equal(new object[] { "PL-1", date, "C1", "spring", true, true },
				new object[] { exported.Number, exported.Date, exported.ConceptionCode, exported.Comment, exported.DeletePreviousMenu, exported.Processed });
			// Grouped per product, ordered by Num: a product's category rows come before its base row.
			var rows = exported.Items;
			// P2 has Num 1, so its single row leads. P1, with Num 2, follows.
			Assert.Equal(new[] { "P2", "P1", "P1" }, rows.Select(r => r.ProductArticle));
			Assert.Equal(new[] { null, "VIP", null }, rows.Select(r => r.Category));
			Assert.Equal(new[] { 50.0, 90.0, 100.0 }, rows.Select(r => r.NewPrice));
			// rows[0] is P2, which had no ProductId and gets none back. rows[1] is the VIP row
			// that was not included, and rows[2] is P1's base row.
			Assert.Equal(new object[] { ProductId, 2, true, "D1", false, true, null },
				new object[] { rows[2].ProductId, rows[2].Num, rows[2].NumHasValue, rows[2].DepartmentId, rows[1].Including, rows[2].Including, rows[0].ProductId });
		}

		/// <summary>
		/// DateTo is set only when one is given, so a chart without an end reports DateToHasValue
		/// false. OutWeight is never set.
		/// </summary>
		private static AssemblyChart Chart(string article, DateTime from, DateTime? to)
		{
			var chart = new AssemblyChart { ProductId = ProductId, ProductArticle = article, DateFrom = from, Amount = 2.5, Technology = "Boil" };
			if (to.HasValue)
				chart.DateTo = to.Value;
			var item = new AssemblyChartItem { ProductArticle = "MILK", GrossWeight = 0.25, NetWeight = 0.2, StoreSpecification = 1, Departments = new[] { "D1" } };
			chart.ItemsAddItem(item);
			return chart;
		}

		[Fact]
		public void ImportedAssemblyChartsComeBack_AllHistoryOrOnlyThoseInForce()
		{
			// Dates are relative to today, so the test holds whenever it runs. OLD ended ten days
			// ago, NOW began then and has no end, and NEXT begins in ten days.
			var today = DateTime.Today;
			var charts = new AssemblyChartList();
			charts.ItemsAddItem(Chart("OLD", today.AddDays(-60), today.AddDays(-10)));
			charts.ItemsAddItem(Chart("NOW", today.AddDays(-10), null));
			charts.ItemsAddItem(Chart("NEXT", today.AddDays(10), null));
			SignIn();
			var integration = new Integration();
			integration.ImportAssemblyCharts(charts);

			Assert.Equal(new[] { "OLD", "NOW", "NEXT" }, integration.ExportAssemblyCharts(true).Items.Select(c => c.ProductArticle));
			// Without allHistory, the service keeps a chart only if its DateFrom is not after now
			// and its DateTo is missing or later than now. Only NOW passes that test.
			var chart = integration.ExportAssemblyCharts(false).Items.Single();
			Assert.Equal(new object[] { ProductId, "NOW", today.AddDays(-10), false, 2.5, "Boil" },
				new object[] { chart.ProductId, chart.ProductArticle, chart.DateFrom, chart.DateToHasValue, chart.Amount, chart.Technology });
			var item = chart.Items.Single();
			// OutWeight was never set, so its HasValue is false. StoreSpecification 1 comes back
			// as set.
			Assert.Equal(new object[] { "MILK", 0.25, 0.2, false, 1 },
				new object[] { item.ProductArticle, item.GrossWeight, item.NetWeight, item.OutWeightHasValue, item.StoreSpecification });
			Assert.Equal(new[] { "D1" }, item.Departments);
		}

		[Fact]
		public void AnIdThatIsNoGuidIsLoggedNotifiedAndRethrown()
		{
			// A MemoryAppender on the log4net repository of Integration's assembly collects the
			// logged events, so the test can look for the error among them.
			var log = new MemoryAppender();
			var repository = LogManager.GetRepository(typeof(Integration).Assembly);
			BasicConfigurator.Configure(repository, log);
			SignIn();
			var integration = new Integration();

			var thrown = Assert.Throws<FormatException>(() =>
				integration.ImportGroups(Nomenclature(new IMenuGroup[] { new MenuGroup { Id = "G-1", Name = "Bad" } }), 0));

			// Exactly one notification must have been sent, with severity ERROR and the thrown
			// exception attached.
			var sent = Notifications.Single();
			Assert.Equal(new object[] { ProblemSeverity.ERROR, "Ошибка импорта номенклатуры", thrown },
				new object[] { sent.Severity, sent.Message, sent.Exception });
			Assert.Contains(log.GetEvents(), e => e.Level == log4net.Core.Level.Error && e.ExceptionObject == thrown);
			((log4net.Repository.Hierarchy.Hierarchy)repository).Root.RemoveAppender(log);
			// The failed import left no group behind, not even among deleted ones.
			Assert.Empty(integration.ExportNomenclature(true).Groups);
		}
	}
}
