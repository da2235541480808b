// Stand-in for the back-office server's reference data service and its External* types: what the
// server stores on import and gives back on export. Only the members the library calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Resto.Common;
using Resto.Framework.Common;

namespace Resto.Data
{
	public class ExternalNomenclature
	{
		public ExternalNomenclature()
		{
			Groups = new List<ExternalMenuGroup>();
			MenuItems = new List<ExternalMenuItem>();
		}

		public List<ExternalMenuGroup> Groups { get; private set; }
		public List<ExternalMenuItem> MenuItems { get; private set; }
	}

	public class ExternalMenuGroup
	{
		public Guid? Guid { get; set; }
		public Guid? ParentGuid { get; set; }
		public string ParentArticle { get; set; }
		public string Article { get; set; }
		public bool? Deleted { get; set; }
		public int Type { get; set; }
		public string FastCode { get; set; }
		public string Name { get; set; }
		public int? Position { get; set; }
	}

	public class ExternalMenuItem
	{
		public ExternalMenuItem()
		{
			Barcodes = new List<string>();
			Modifiers = new List<ExternalModifier>();
		}

		public Guid? Guid { get; set; }
		public string Article { get; set; }
		public string Name { get; set; }
		public bool? Deleted { get; set; }
		public string FastCode { get; set; }
		public bool? IncludedInMenu { get; set; }
		public bool? CookWithMainDish { get; set; }
		public bool? ChequePrintable { get; set; }
		public decimal? Price { get; set; }
		public bool? PrechequePrintable { get; set; }
		public int? Position { get; set; }
		public decimal? ValueAddedTax { get; set; }
		public bool? UseBalanceForSell { get; set; }
		public int Type { get; set; }
		public Guid? ParentGuid { get; set; }
		public string ParentArticle { get; set; }
		public string CookingPlaceType { get; set; }
		public List<string> Barcodes { get; set; }
		public string MeasureUnit { get; set; }
		public string AccountingCategoryCode { get; set; }
		public string OuterEanCode { get; set; }
		public List<ExternalModifier> Modifiers { get; private set; }
	}

	/// <summary>One modifier bound to a product.</summary>
	public class ExternalModifier
	{
		public Guid? ProductId { get; set; }
		public string ProductArticle { get; set; }
		public bool? IsGroupModifier { get; set; }
		public decimal? MinAmount { get; set; }
		public decimal? MaxAmount { get; set; }
	}

	/// <summary>The modifiers bound to one product, named by Guid or article.</summary>
	public class ExternalChoiceBindingInfo
	{
		public ExternalChoiceBindingInfo()
		{
			Modifier = new List<ExternalModifier>();
		}

		public Guid? ProductGuid { get; set; }
		public string ProductArticle { get; set; }
		public List<ExternalModifier> Modifier { get; private set; }
	}

	/// <summary>A price list.</summary>
	public class ExternalTreeMenuChangeDocument
	{
		public ExternalTreeMenuChangeDocument(DateTime date)
		{
			Date = date;
			Items = new List<ExternalTreeMenuChangeDocumentItem>();
		}

		public DateTime Date { get; private set; }
		public string Number { get; set; }
		public string ConceptionCode { get; set; }
		public bool? DeletePreviousMenu { get; set; }
		public bool Deleted { get; set; }
		public bool Proccessed { get; set; }
		public string Comment { get; set; }
		public bool IncludeAllModifiers { get; set; }
		public List<ExternalTreeMenuChangeDocumentItem> Items { get; private set; }
	}

	/// <summary>One product of a price list: its base price and its prices per category.</summary>
	public class ExternalTreeMenuChangeDocumentItem
	{
		public ExternalTreeMenuChangeDocumentItem()
		{
			PricesForCategories = new Dictionary<string, decimal>();
			IncludeForCategories = new Dictionary<string, bool>();
		}

		public Guid? ProductId { get; set; }
		public string ProductArticle { get; set; }
		public string DepartmentId { get; set; }
		public bool Including { get; set; }
		public int? Num { get; set; }
		public decimal? NewPrice { get; set; }
		public Dictionary<string, decimal> PricesForCategories { get; set; }
		public Dictionary<string, bool> IncludeForCategories { get; set; }
	}

	public class ExternalAssemblyChart
	{
		public ExternalAssemblyChart()
		{
			Items = new List<ExternalAssemblyChartItem>();
		}

		public Guid? ProductGuid { get; set; }
		public string ProductArticle { get; set; }
		public DateTime DateFrom { get; set; }
		public DateTime? DateTo { get; set; }
		public decimal? Amount { get; set; }
		public string Appearance { get; set; }
		public string Description { get; set; }
		public string Organoleptic { get; set; }
		public string OutputComment { get; set; }
		public string Technology { get; set; }
		public int WriteoffStrategy { get; set; }
		public List<ExternalAssemblyChartItem> Items { get; private set; }
	}

	public class ExternalAssemblyChartItem
	{
		public ExternalAssemblyChartItem()
		{
			Departments = new List<string>();
		}

		public Guid? ProductGuid { get; set; }
		public string ProductArticle { get; set; }
		public decimal? GrossWeight { get; set; }
		public decimal? NetWeight { get; set; }
		public decimal? OutWeight { get; set; }
		public int? StoreSpecification { get; set; }
		public List<string> Departments { get; private set; }
	}
}

namespace Resto.Data.Integration
{
	/// <summary>
	/// Keeps what is imported, in memory, and exports it back. Groups and products are the same
	/// entry when their Guids match, or, without a Guid, their articles; a repeated import
	/// replaces the entry in place. importType is ignored.
	/// </summary>
	public class ReferenceIntegrationService
	{
		private readonly List<ExternalMenuGroup> groups = new List<ExternalMenuGroup>();
		private readonly List<ExternalMenuItem> products = new List<ExternalMenuItem>();
		private readonly Dictionary<string, ExternalTreeMenuChangeDocument> priceLists = new Dictionary<string, ExternalTreeMenuChangeDocument>();
		private readonly List<ExternalAssemblyChart> charts = new List<ExternalAssemblyChart>();

		public ServiceCall<object> ImportNomenclature(ClientInfo clientInfo, ExternalNomenclature nomenclature, int importType)
		{
			return Run(() =>
			{
				StoreGroups(nomenclature.Groups);
				StoreProducts(nomenclature.MenuItems, true);
			});
		}

		public ServiceCall<object> ImportGroups(ClientInfo clientInfo, List<ExternalMenuGroup> menuGroups, int importType)
		{
			return Run(() => StoreGroups(menuGroups));
		}

		/// <summary>
		/// Without importChoiceBindings the products' own bindings are ignored: a stored product
		/// keeps the ones it had, a new one gets none.
		/// </summary>
		public ServiceCall<object> ImportProducts(ClientInfo clientInfo, List<ExternalMenuItem> menuItems, bool importChoiceBindings, int importType)
		{
			return Run(() => StoreProducts(menuItems, importChoiceBindings));
		}

		/// <summary>Replaces the bindings of each named product; an unknown product is refused.</summary>
		public ServiceCall<object> ImportChoiceBindings(ClientInfo clientInfo, List<ExternalChoiceBindingInfo> bindings)
		{
			return Run(() =>
			{
				foreach (var binding in bindings)
				{
					var product = products.FirstOrDefault(p => Same(p.Guid, p.Article, binding.ProductGuid, binding.ProductArticle));
					if (product == null)
						throw new RestoException("No product " + (binding.ProductGuid.HasValue ? binding.ProductGuid.ToString() : binding.ProductArticle));
					product.Modifiers.Clear();
					product.Modifiers.AddRange(binding.Modifier);
				}
			});
		}

		public ServiceCall<ExternalNomenclature> ExportNomenclature(ClientInfo clientInfo, bool includeDeleted)
		{
			return new ServiceCall<ExternalNomenclature>(() =>
			{
				var result = new ExternalNomenclature();
				result.Groups.AddRange(groups.Where(g => includeDeleted || g.Deleted != true));
				result.MenuItems.AddRange(products.Where(p => includeDeleted || p.Deleted != true));
				return result;
			});
		}

		public ServiceCall<object> ImportPriceList(ClientInfo clientInfo, ExternalTreeMenuChangeDocument document)
		{
			return Run(() => priceLists[document.Number ?? string.Empty] = document);
		}

		public ServiceCall<ExternalTreeMenuChangeDocument> ExportPriceList(ClientInfo clientInfo, string number)
		{
			return new ServiceCall<ExternalTreeMenuChangeDocument>(() =>
			{
				ExternalTreeMenuChangeDocument document;
				if (!priceLists.TryGetValue(number ?? string.Empty, out document))
					throw new RestoException("No price list " + number);
				return document;
			});
		}

		public ServiceCall<object> ImportAssemblyCharts(ClientInfo clientInfo, List<ExternalAssemblyChart> assemblyCharts)
		{
			return Run(() => charts.AddRange(assemblyCharts));
		}

		/// <summary>Without allHistory, only the charts in force now.</summary>
		public ServiceCall<List<ExternalAssemblyChart>> ExportAssemblyCharts(ClientInfo clientInfo, bool allHistory)
		{
			return new ServiceCall<List<ExternalAssemblyChart>>(() =>
			{
				var now = DateTime.Now;
				return charts.Where(c => allHistory || (c.DateFrom <= now && (c.DateTo == null || c.DateTo > now))).ToList();
			});
		}

		private static ServiceCall<object> Run(Action body)
		{
			return new ServiceCall<object>(() =>
			{
				body();
				return null;
			});
		}

		private static bool Same(Guid? guid, string article, Guid? otherGuid, string otherArticle)
		{
			return otherGuid.HasValue ? guid == otherGuid : article == otherArticle;
		}

		private void StoreGroups(IEnumerable<ExternalMenuGroup> imported)
		{
			foreach (var group in imported)
			{
				var index = groups.FindIndex(g => Same(g.Guid, g.Article, group.Guid, group.Article));
				if (index < 0)
					groups.Add(group);
				else
					groups[index] = group;
			}
		}

		private void StoreProducts(IEnumerable<ExternalMenuItem> imported, bool withBindings)
		{
			foreach (var product in imported)
			{
				var index = products.FindIndex(p => Same(p.Guid, p.Article, product.Guid, product.Article));
				if (!withBindings)
				{
					product.Modifiers.Clear();
					if (index >= 0)
						product.Modifiers.AddRange(products[index].Modifiers);
				}
				if (index < 0)
					products.Add(product);
				else
					products[index] = product;
			}
		}
	}
}
