using System.Collections.Generic;
using System.Globalization;
using pritaLia.Interfaces;
using Resto.Data;

namespace pritaLia.Internal
{
	/// <summary>
	/// Converters of the goods movement documents: write-offs, production, transformation,
	/// transfers, inventories and disassembly.
	/// </summary>
	internal static partial class Braratro1CAdapter
	{
		internal static Writeoffs ConvertWriteoff(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Writeoffs();
			foreach (var document in documents)
			{
				var writeoff = new Writeoff
				{
					WriteoffAccountName = document.WriteoffAccountName,
					WriteoffAccountCode = document.WriteoffAccountCode,
					SessionNumber = document.SessionNumber.ToString(CultureInfo.InvariantCulture),
					CashRegNumber = document.CashRegisterNumber.ToString(CultureInfo.InvariantCulture)
				};
				FillHeader(writeoff, document);
				foreach (var source in document.Items)
				{
					var item = new WriteoffDocItem
					{
						WriteoffType = source.WriteoffType,
						WriteoffTypeName = source.WriteoffTypeName,
						Operation = source.Operation,
						OperationName = source.OperationName,
						TargetDishName = source.TargetDishName,
						TargetDishCode = source.TargetDishCode,
						TargetDishOuterEanCode = source.TargetDishOuterEanCode,
						SoldWithDishCode = source.SoldWithDishCode,
						SoldWithDishName = source.SoldWithDishName,
						SoldWithDishOuterEanCode = source.SoldWithDishOuterEanCode,
						SoldWithDishAccountingCategoryName = source.SoldWithDishAccountingCategoryName,
						SoldWithDishAccountingCategoryCode = source.SoldWithDishAccountingCategoryCode
					};
					FillItem(item, source, document);
					writeoff.items.Add(item);
				}
				result.array.Add(writeoff);
			}
			return result;
		}

		internal static Productions ConvertProduction(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Productions();
			foreach (var document in documents)
			{
				var production = new Production();
				FillHeader(production, document);
				FillProductionItems(document, production.incomeItems, production.outcomeItems);
				result.array.Add(production);
			}
			return result;
		}

		internal static Transformations ConvertTransformation(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Transformations();
			foreach (var document in documents)
			{
				var transformation = new Transformation();
				FillHeader(transformation, document);
				FillProductionItems(document, transformation.incomeItems, transformation.outcomeItems);
				result.array.Add(transformation);
			}
			return result;
		}

		/// <summary>Puts each line into the incoming or the outgoing list by its Income flag.</summary>
		private static void FillProductionItems(ExternalDocument document,
			ListAsArray<IProductionItem> incomeItems, ListAsArray<IProductionItem> outcomeItems)
		{
			foreach (var source in document.Items)
			{
				var item = new ProductionItem
				{
					Operation = source.Operation,
					OperationName = source.OperationName,
					TargetDishName = source.TargetDishName,
					TargetDishCode = source.TargetDishCode,
					TargetDishOuterEanCode = source.TargetDishOuterEanCode,
					TargetDishAccountingCategoryName = source.TargetDishAccountingCategoryName,
					TargetDishAccountingCategoryCode = source.TargetDishAccountingCategoryCode
				};
				FillItem(item, source, document);
				(source.Income ? incomeItems : outcomeItems).Add(item);
			}
		}

		/// <summary>
		/// The document's own department, legal entity and store are the outgoing side, its
		/// Target values the incoming side; the lines repeat both in their obsolete members.
		/// </summary>
#pragma warning disable 612, 618
		internal static InternalTransfers ConvertInternalTransfer(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new InternalTransfers();
			foreach (var document in documents)
			{
				var transfer = new InternalTransfer
				{
					Number = document.Number,
					Date = document.Date,
					Processed = document.Processed,
					DepartmentOutcomeCode = document.DepartmentCode,
					DepartmentOutcomeName = document.DepartmentName,
					JuristicPersonOutcomeINN = document.JuristicPersonINN,
					JuristicPersonOutcomeName = document.JuristicPersonName,
					StoreOutcomeCode = document.StoreCode,
					StoreOutcomeName = document.StoreName,
					DepartmentIncomeCode = document.TargetDepartmentCode,
					DepartmentIncomeName = document.TargetDepartmentName,
					JuristicPersonIncomeINN = document.TargetJuristicPersonINN,
					JuristicPersonIncomeName = document.TargetJuristicPersonName,
					StoreIncomeCode = document.TargetStoreCode,
					StoreIncomeName = document.TargetStoreName,
					ConceptionName = document.ConceptionName,
					ConceptionCode = document.ConceptionCode,
					Comment = document.Comment
				};
				foreach (var source in document.Items)
				{
					transfer.items.Add(new InternalTransferItem
					{
						Article = source.Article,
						Nomenclature = source.Nomenclature,
						NomenclatureType = source.NomenclatureType,
						NomenclatureTypeName = source.NomenclatureTypeName,
						NomenclatureOuterEanCode = source.NomenclatureOuterEanCode,
						MeasureUnitCode = source.MeasureUnitCode,
						MeasureUnitName = source.MeasureUnitName,
						AccountingCategory = source.AccountingCategory,
						AccountingCategoryCode = source.AccountingCategoryCode,
						AmountDecimal = source.Amount,
						CostPriceByUnitDecimal = source.CostPriceByUnit,
						CostPriceDecimal = source.CostPrice,
						NdsProductPercentDecimal = source.NdsProductPercent,
						StoreOutcomeCode = transfer.StoreOutcomeCode,
						StoreOutcomeName = transfer.StoreOutcomeName,
						DepartmentOutcomeCode = transfer.DepartmentOutcomeCode,
						DepartmentOutcomeName = transfer.DepartmentOutcomeName,
						JuristicPersonOutcomeINN = transfer.JuristicPersonOutcomeINN,
						JuristicPersonOutcomeName = transfer.JuristicPersonOutcomeName,
						StoreIncomeCode = transfer.StoreIncomeCode,
						StoreIncomeName = transfer.StoreIncomeName,
						DepartmentIncomeCode = transfer.DepartmentIncomeCode,
						DepartmentIncomeName = transfer.DepartmentIncomeName,
						JuristicPersonIncomeINN = transfer.JuristicPersonIncomeINN,
						JuristicPersonIncomeName = transfer.JuristicPersonIncomeName
					});
				}
				result.array.Add(transfer);
			}
			return result;
		}

		/// <summary>
		/// The document's account is the shortage account, its write-off account the surplus
		/// account.
		/// </summary>
		internal static Inventories ConvertInventories(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Inventories();
			foreach (var document in documents)
			{
				var inventory = new Inventory
				{
					Number = document.Number,
					Date = document.Date,
					Processed = document.Processed,
					AccountShortageCode = document.AccountCode,
					AccountShortageName = document.AccountName,
					AccountSurplusCode = document.WriteoffAccountCode,
					AccountSurplusName = document.WriteoffAccountName,
					DepartmentCode = document.DepartmentCode,
					DepartmentName = document.DepartmentName,
					JuristicPersonINN = document.JuristicPersonINN,
					JuristicPersonName = document.JuristicPersonName,
					Comment = document.Comment
				};
				foreach (var source in document.Items)
				{
					inventory.AddInventoryItem(new InventoryItem
					{
						StoreCode = source.StoreCode,
						StoreName = source.StoreName,
						Article = source.Article,
						Nomenclature = source.Nomenclature,
						NomenclatureType = source.NomenclatureType,
						NomenclatureTypeName = source.NomenclatureTypeName,
						NomenclatureOuterEanCode = source.NomenclatureOuterEanCode,
						MeasureUnitCode = source.MeasureUnitCode,
						MeasureUnitName = source.MeasureUnitName,
						AccountingCategory = source.AccountingCategory,
						AccountingCategoryCode = source.AccountingCategoryCode,
						AmountDecimal = source.Amount,
						CostPriceByUnitDecimal = source.CostPriceByUnit,
						CostPriceDecimal = source.CostPrice,
						NdsProductPercentDecimal = source.NdsProductPercent,
						DiffAmountDecimal = source.DiffAmount,
						DiffCostDecimal = source.DiffCost,
						DepartmentCode = document.DepartmentCode,
						DepartmentName = document.DepartmentName,
						JuristicPersonINN = document.JuristicPersonINN,
						JuristicPersonName = document.JuristicPersonName
					});
				}
				result.array.Add(inventory);
			}
			return result;
		}
#pragma warning restore 612, 618

		internal static Disassembles ConvertDisassembleDocument(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Disassembles();
			foreach (var document in documents)
			{
				var disassemble = new Disassemble
				{
					Number = document.Number,
					Date = document.Date,
					Processed = document.Processed,
					DepartmentCode = document.DepartmentCode,
					DepartmentName = document.DepartmentName,
					JuristicPersonINN = document.JuristicPersonINN,
					JuristicPersonName = document.JuristicPersonName,
					Comment = document.Comment,
					ConceptionName = document.ConceptionName,
					ConceptionCode = document.ConceptionCode
				};
				foreach (var source in document.Items)
				{
					disassemble.ItemsInternal.Add(new DisassembleItem
					{
						Operation = source.Operation,
						OperationName = source.OperationName,
						StoreCode = source.StoreCode,
						StoreName = source.StoreName,
						Article = source.Article,
						Nomenclature = source.Nomenclature,
						NomenclatureType = source.NomenclatureType,
						NomenclatureTypeName = source.NomenclatureTypeName,
						NomenclatureOuterEanCode = source.NomenclatureOuterEanCode,
						MeasureUnitCode = source.MeasureUnitCode,
						MeasureUnitName = source.MeasureUnitName,
						AccountingCategory = source.AccountingCategory,
						AccountingCategoryCode = source.AccountingCategoryCode,
						AmountInternal = source.Amount,
						CostPriceByUnitInternal = source.CostPriceByUnit,
						CostPriceInternal = source.CostPrice,
						NdsProductPercentInternal = source.NdsProductPercent,
						ContainerCode = source.ContainerCode,
						ContainerName = source.ContainerName,
						NullableAmountInContainer = source.AmountInContainer,
						MainProductAmountPercentInternal = source.MainProductAmountPercent
					});
				}
				result.DocumentsInternal.Add(disassemble);
			}
			return result;
		}
	}
}
