/*
 * Converts between the internal menu objects (assembly charts, menu groups, menu items, modifiers,
 * nomenclature and tree menu change documents) and their External counterparts, with one Convert
 * overload for each direction. Each conversion copies the scalar fields and converts child
 * collections by calling the matching overload on every child, so a Nomenclature passes through
 * its groups, menu items and their modifiers. Identifiers move between the Guid? and string forms
 * through the Convert(string) / Convert(Guid?) pair, and nullable external values are collapsed
 * with GetValueOrFakeDefault on the way in. Tree menu change items are flattened into per-category
 * rows on the way in and regrouped by article plus id on the way out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Resto.Common;
using Resto.Common.Extensions;
using Resto.Data;

namespace pritaLia.Internal
{
	internal class Adapter
	{
		#region AssemblyCharts

		public static ExternalAssemblyChart Convert(AssemblyChart chart)
		{
			var result = new ExternalAssemblyChart
			{
				ProductGuid = Convert(chart.ProductId),
				ProductArticle = chart.ProductArticle,
				DateFrom = chart.DateFrom,
				DateTo = chart.NullableDateTo,
				Amount = chart.AmountInternal,
				Appearance = chart.Appearance,
				Description = chart.Description,
				Organoleptic = chart.Organoleptic,
				OutputComment = chart.OutputComment,
				Technology = chart.Technology,
				WriteoffStrategy = chart.WriteoffStrategy
			};
			// The cast makes the call bind to the AssemblyChartItem overload of Convert, so each
			// item is converted to an ExternalAssemblyChartItem.
			result.Items.AddRange(chart.Items.Select(x => Convert((AssemblyChartItem)x)));

			return result;
		}

		/// <summary>
		/// This is the inverse of the conversion above. Amount is nullable on the external side and
		/// is collapsed through GetValueOrFakeDefault before it reaches AmountInternal.
		/// </summary>
		public static AssemblyChart Convert(ExternalAssemblyChart chart)
		{
			var result = new AssemblyChart
			{
				ProductId = Convert(chart.ProductGuid),
				ProductArticle = chart.ProductArticle,
				DateFrom = chart.DateFrom,
				NullableDateTo = chart.DateTo,
				AmountInternal = chart.Amount.GetValueOrFakeDefault<decimal>(),
				Appearance = chart.Appearance,
				Description = chart.Description,
				Organoleptic = chart.Organoleptic,
				OutputComment = chart.OutputComment,
				Technology = chart.Technology,
				WriteoffStrategy = chart.WriteoffStrategy
			};
			// The method group resolves to Convert(ExternalAssemblyChartItem), and the resulting
			// list is handed to ItemsInternal.Set.
			result.ItemsInternal.Set(chart.Items.Select(Convert).ToList());

			return result;
		}

		public static ExternalAssemblyChartItem Convert(AssemblyChartItem item)
		{
			var result = new ExternalAssemblyChartItem
			{
				ProductGuid = Convert(item.ProductId),
				ProductArticle = item.ProductArticle,
				GrossWeight = item.GrossWeightInternal,
				NetWeight = item.NetWeightInternal,
				OutWeight = item.NullableOutWeight,
				StoreSpecification = item.StoreSpecification
			};
			result.Departments.AddRange(item.Departments);

			return result;
		}

		/// <summary>
		/// GrossWeight, NetWeight and StoreSpecification are collapsed from nullable to plain
		/// values, but OutWeight stays nullable through NullableOutWeight.
		/// </summary>
		public static AssemblyChartItem Convert(ExternalAssemblyChartItem item)
		{
			var result = new AssemblyChartItem
			{
				ProductId = Convert(item.ProductGuid),
				ProductArticle = item.ProductArticle,
				GrossWeightInternal = item.GrossWeight.GetValueOrFakeDefault<decimal>(),
				NetWeightInternal = item.NetWeight.GetValueOrFakeDefault<decimal>(),
				NullableOutWeight = item.OutWeight,
				StoreSpecification = item.StoreSpecification.GetValueOrFakeDefault<int>()
			};
			result.DepartmentsInternal.Set(item.Departments);

			return result;
		}

		#endregion AssemblyCharts

		#region ChoiceBinding

		/// <summary>
		/// External Modifier entries become ChoiceBinding items through Convert(ExternalModifier),
		/// and the product Guid string is parsed into the internal id.
		/// </summary>
		public static ChoiceBindingInfo Convert(ExternalChoiceBindingInfo external)
		{
			var result = new ChoiceBindingInfo
			{
				ProductArticle = external.ProductArticle,
				ProductId = Convert(external.ProductGuid)
			};
			result.ItemsInternal.Set(external.Modifier.Select(Convert).ToList());

			return result;
		}

		public static ExternalChoiceBindingInfo Convert(ChoiceBindingInfo info)
		{
			var result = new ExternalChoiceBindingInfo
			{
				ProductArticle = info.ProductArticle,
				ProductGuid = Convert(info.ProductId)
			};

			// Each stored value is cast to ChoiceBinding so that Convert(ChoiceBinding) is chosen
			// and produces an ExternalModifier.
			result.Modifier.AddRange(
				info.ItemsInternal.Values.Select(x => Convert ((ChoiceBinding)x)).ToList());

			return result;
		}

		/// <summary>
		/// Both Id and ParentId go through Convert(Guid?), so a missing parent gives a null
		/// ParentGuid rather than an empty string.
		/// </summary>
		public static ExternalMenuGroup Convert(MenuGroup menuGroup)
		{
			return new ExternalMenuGroup
			{
				Guid = Convert(menuGroup.Id),
				ParentGuid = Convert(menuGroup.ParentId),
				ParentArticle = menuGroup.ParentArticle,
				Article = menuGroup.Article,
				Deleted = menuGroup.Deleted,
				Type = menuGroup.Type,
				FastCode = menuGroup.FastCode,
				Name = menuGroup.Name,
				Position = menuGroup.NullablePosition
			};
		}

		/// <summary>
		/// Deleted is nullable on the external side and is collapsed through GetValueOrFakeDefault.
		/// Guid and ParentGuid are parsed back through Convert(string).
		/// </summary>
		public static MenuGroup Convert(ExternalMenuGroup menuGroup)
		{
			return new MenuGroup
			{
				Id = Convert(menuGroup.Guid),
				ParentId = Convert(menuGroup.ParentGuid),
				ParentArticle = menuGroup.ParentArticle,
				Article = menuGroup.Article,
				Deleted = menuGroup.Deleted.GetValueOrFakeDefault<bool>(),
				Type = menuGroup.Type,
				FastCode = menuGroup.FastCode,
				Name = menuGroup.Name,
				NullablePosition = menuGroup.Position
			};
		}

		/// <summary>
		/// A null or empty string means no id and gives null. Any other text must be a valid Guid,
		/// otherwise the Guid constructor throws a FormatException.
		/// </summary>
		public static Guid? Convert (string id)
		{
			if (string.IsNullOrEmpty(id))
				return null;
			
			return new Guid(id);
		}

		/// <summary>
		/// Null gives null. Otherwise the Guid is written in its default hyphenated form of 32 hex
		/// digits, which Convert(string) can parse back.
		/// </summary>
		public static string Convert (Guid? id)
		{
			if (id == null)
				return null;
			
			return id.Value.ToString();
		}

		/// <summary>
		/// The result is a new list, so the converted object does not share its Barcodes list with
		/// the source. Null stays null.
		/// </summary>
		public static List<string> Convert(List<string> items)
		{
			if (items == null)
				return null;

			return new List<string>(items);
		}

		/// <summary>
		/// Null and empty both become "", so the key built from it is the same whichever of the two
		/// a field holds.
		/// </summary>
		public static string GetStringKey(string str)
		{
			return !string.IsNullOrEmpty(str) ? str : string.Empty;
		}

		#endregion

		#region MenuItems

		/// <summary>
		/// Barcodes are copied into a new list through Convert(List&lt;string&gt;). Modifiers come
		/// from ChoiceBindingsInternal, each value cast to ChoiceBinding to pick its overload.
		/// </summary>
		public static ExternalMenuItem Convert(MenuItem item)
		{
			var result = new ExternalMenuItem
			{
				Article = item.Article,
				Name = item.Name,
				Deleted = item.Deleted,
				FastCode = item.FastCode,
				IncludedInMenu = item.NullableIncludedInMenu,
				CookWithMainDish = item.NullableCookWithMainDish,
				ChequePrintable = item.NullablePrintInCheque,
				Price = item.NullablePrice,
				PrechequePrintable = item.NullablePrintInPrecheque,
				Position = item.NullablePosition,
				ValueAddedTax = item.NullableValueAddedTax,
				UseBalanceForSell = item.NullableUseBalanceForSell,
				Type = item.Type,
				ParentGuid = Convert(item.ParentId),
				ParentArticle = item.ParentArticle,
				Guid = Convert(item.Id),
				CookingPlaceType = item.CookingPlaceType,
				Barcodes = Convert(item.BarcodesInternal.Values.ToList()),
				MeasureUnit = item.MeasureUnit,
				AccountingCategoryCode = item.AccountingCategoryCode,
				OuterEanCode = item.OuterEanCode
			};

			result.Modifiers.AddRange (item.ChoiceBindingsInternal.Values.Select(x => Convert ((ChoiceBinding)x)).ToList());

			return result;
		}

		public static MenuItem Convert(ExternalMenuItem item)
		{
			var result = new MenuItem
			{
				Article = item.Article,
				Name = item.Name,
				Deleted = item.Deleted.GetValueOrFakeDefault<bool>(),
				FastCode = item.FastCode,
				NullableIncludedInMenu = item.IncludedInMenu,
				NullableCookWithMainDish = item.CookWithMainDish,
				NullablePrintInCheque = item.ChequePrintable,
				NullablePrice = item.Price,
				NullablePrintInPrecheque = item.PrechequePrintable,
				NullablePosition = item.Position,
				NullableValueAddedTax = item.ValueAddedTax,
				NullableUseBalanceForSell = item.UseBalanceForSell,
				Type = item.Type,
				ParentId = Convert(item.ParentGuid),
				ParentArticle = item.ParentArticle,
				Id = Convert(item.Guid),
				CookingPlaceType = item.CookingPlaceType,
				MeasureUnit = item.MeasureUnit,
				AccountingCategoryCode = item.AccountingCategoryCode,
				OuterEanCode = item.OuterEanCode
			};

			// The modifiers and barcodes are set after the object initializer, through the
			// internal collections' Set calls, rather than as initializer properties.
			result.ChoiceBindingsInternal.Set(item.Modifiers.Select(Convert).ToList());
			result.BarcodesInternal.Set(Convert(item.Barcodes));
			return result;
		}

		#endregion MenuItems

		#region Modifiers (ChoiceBinding)

		/// <summary>
		/// Converts one internal ChoiceBinding into an ExternalModifier: the binding's Id and
		/// Article become ProductId and ProductArticle, and the min and max amounts are copied.
		/// </summary>
		public static ExternalModifier Convert(ChoiceBinding choiceBinding)
		{
			return new ExternalModifier
			{
				ProductId = Convert(choiceBinding.Id),
				ProductArticle = choiceBinding.Article,
				IsGroupModifier = choiceBinding.NullableIsGroupModifier,
				MinAmount = choiceBinding.MinAmountInternal,
				MaxAmount = choiceBinding.MaxAmountInternal
			};
		}

		/// <summary>
		/// MinAmount and MaxAmount are nullable on the external side and are collapsed through
		/// GetValueOrFakeDefault. IsGroupModifier stays nullable.
		/// </summary>
		public static ChoiceBinding Convert(ExternalModifier modifier)
		{
			return new ChoiceBinding
			{
				Id = Convert(modifier.ProductId),
				Article = modifier.ProductArticle,
				MaxAmountInternal = modifier.MaxAmount.GetValueOrFakeDefault<decimal>(),
				MinAmountInternal = modifier.MinAmount.GetValueOrFakeDefault<decimal>(),
				NullableIsGroupModifier = modifier.IsGroupModifier
			};
		}

		#endregion Modifiers (ChoiceBinding)

		#region Nomenclature

		public static ExternalNomenclature Convert(Nomenclature nomenclature)
		{
			var result = new ExternalNomenclature();
			// Groups are converted before menu items. Each stored value is cast so the MenuGroup
			// and MenuItem overloads are chosen.
			result.Groups.AddRange(nomenclature.GroupsInternal.Values.Select(x => Convert((MenuGroup)x)).ToList());
			result.MenuItems.AddRange(nomenclature.ItemsInternal.Values.Select(x => Convert((MenuItem)x)).ToList());
			return result;
		}

		public static Nomenclature Convert(ExternalNomenclature nomenclature)
		{
			var result = new Nomenclature();
			result.GroupsInternal.Set(nomenclature.Groups.Select(Convert).ToList());
			result.ItemsInternal.Set(nomenclature.MenuItems.Select(Convert).ToList());
			return result;
		}

		#endregion Nomenclature

		/// <summary>
		/// DeletePreviousMenu is collapsed from nullable. The items go through the list overload
		/// below, which splits each external item into several internal rows.
		/// </summary>
		public static TreeMenuChangeDocument Convert(ExternalTreeMenuChangeDocument document)
		{
			var result = new TreeMenuChangeDocument
			{
				ConceptionCode = document.ConceptionCode,
				Date = document.Date,
				DeletePreviousMenu = document.DeletePreviousMenu.GetValueOrFakeDefault<bool>(),
				Number = document.Number,
				Deleted = document.Deleted,
				Processed = document.Proccessed,
				Comment = document.Comment,
				IncludeAllModifiers = document.IncludeAllModifiers,
			};
			result.ItemsInternal.Set(Convert(document.Items));

			return result;
		}

		public static ExternalTreeMenuChangeDocument Convert(TreeMenuChangeDocument document)
		{
			// Date is given to the ExternalTreeMenuChangeDocument constructor rather than set as a
			// property.
			var result = new ExternalTreeMenuChangeDocument(document.Date)
			{
				ConceptionCode = document.ConceptionCode,
				DeletePreviousMenu = document.DeletePreviousMenu,
				Number = document.Number,
				Deleted = document.Deleted,
				Proccessed = document.Processed,
				Comment = document.Comment,
				IncludeAllModifiers = document.IncludeAllModifiers
			};
			// Cast<TreeMenuChangeDocumentItem> turns the stored values into a typed list for the
			// regrouping overload; it throws if a value is of another type.
			result.Items.AddRange(Convert(document.ItemsInternal.Values.Cast<TreeMenuChangeDocumentItem>().ToList()));

			return result;
		}

		/// <summary>
		/// Each external item becomes one row per PricesForCategories entry plus one base row. For
		/// example, prices {"A": 10, "B": 12} with IncludeForCategories {"A": false} and Including
		/// true give the rows A (10, false), B (12, true) and a base row with NewPrice and
		/// Including true.
		/// </summary>
		public static List<TreeMenuChangeDocumentItem> Convert(List<ExternalTreeMenuChangeDocumentItem> items)
		{
			var result = new List<TreeMenuChangeDocumentItem>();

			foreach (var item in items)
			{
				foreach (var kvp in item.PricesForCategories)
				{
					// A category without its own inclusion flag takes the general one.
					bool including;
					// A category row keeps the category key in Category and the category price in
					// NullableNewPrice.
					result.Add(new TreeMenuChangeDocumentItem
					{
						DepartmentId = item.DepartmentId,

						Including = item.IncludeForCategories.TryGetValue(kvp.Key, out including) ? including : item.Including,
						NullableNum = item.Num,
						ProductArticle = item.ProductArticle,
						ProductId = Convert(item.ProductId),
						NullableNewPrice = kvp.Value,
						Category = kvp.Key
					});
				}

				// The base row has no Category, and the regrouping overload relies on that empty
				// Category to tell it apart from the per-category rows.
				result.Add(new TreeMenuChangeDocumentItem
				{
					DepartmentId = item.DepartmentId,

					Including = item.Including,
					NullableNewPrice = item.NewPrice,
					NullableNum = item.Num,
					ProductArticle = item.ProductArticle,
					ProductId = Convert(item.ProductId)
				});
			}

			return result;
		}

		/// <summary> Гуид блюда + артикул блюда </summary>
		public static List<ExternalTreeMenuChangeDocumentItem> Convert(List<TreeMenuChangeDocumentItem> items)
		{
			// Items are grouped by article plus product id, so every per-category row for one
			// product folds into a single external item. Only the first row seen for a key
			// supplies DepartmentId and Num; Including comes from the base row when there is one.
			var productDic = new Dictionary<string, ExternalTreeMenuChangeDocumentItem>();
			foreach (var item in items)
			{
				// The key is the article text followed by the id text. For example, article "A1"
				// with no id gives the key "A1".
				var key = GetStringKey(item.ProductArticle) + GetStringKey(item.ProductId);
				ExternalTreeMenuChangeDocumentItem externalItem;
				if (!productDic.TryGetValue(key, out externalItem))
				{
					externalItem = new ExternalTreeMenuChangeDocumentItem
					{
						DepartmentId = item.DepartmentId,
						Including = item.Including,
						Num = item.NullableNum,
						ProductArticle = item.ProductArticle,
						ProductId = Convert(item.ProductId),
						PricesForCategories = new Dictionary<string, decimal>(),
						IncludeForCategories = new Dictionary<string, bool>()
					};
					productDic.Add(key, externalItem);
				}
				// An empty Category marks the base row, whose price and inclusion flag apply to
				// the item as a whole.
				if (string.IsNullOrEmpty(item.Category))
				{
					externalItem.NewPrice = item.NullableNewPrice;
					externalItem.Including = item.Including;
				}
				else
				{
					// A category row without a price is stored as 0. When a category repeats for
					// one key, the later row overwrites the earlier one.
					externalItem.PricesForCategories[item.Category] = item.NullableNewPrice.GetValueOrDefault();
					externalItem.IncludeForCategories[item.Category] = item.Including;
				}
			}

			// Items without Num sort last through int.MaxValue. OrderBy is stable, so equal keys
			// keep their first-seen order. For example, Num values 3, null and 1 come out as 1, 3,
			// null.
			return productDic.Values.OrderBy(i => i.Num != null
													  ? i.Num.GetValueOrDefault()
													  : int.MaxValue).ToList();
		} 
	}
}
