using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Resto.Data;

namespace pritaLia.Internal
{
	internal static partial class Braratro1CAdapter
	{
		/// <summary>
		/// Sales documents: the revenue account is the exported account, the write-off account the
		/// exported write-off account.
		/// </summary>
		internal static Sales ConvertSales(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Sales();
			result.array.Set(documents.Select(ConvertSale));
			return result;
		}

		internal static ProfitTakings ConvertProfitTaking(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new ProfitTakings();
			result.array.Set(documents.Select(ConvertProfitTakingDocument));
			return result;
		}

		internal static CashFlows ConvertCashFlows(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new CashFlows();
			result.array.Set(documents.Select(ConvertCashFlow));
			return result;
		}

		private static SaleData ConvertSale(ExternalDocument source)
		{
			var sale = new SaleData
			{
				RevenueAccountCode = source.AccountCode,
				RevenueAccountName = source.AccountName,
				WriteoffAccountCode = source.WriteoffAccountCode,
				WriteoffAccountName = source.WriteoffAccountName,
				SessionNumber = source.SessionNumber.ToString(CultureInfo.InvariantCulture),
				CashRegNumber = source.CashRegisterNumber.ToString(CultureInfo.InvariantCulture),
				StoreCode = source.StoreCode,
				StoreName = source.StoreName,
			};
			FillHeader(sale, source);
			sale.SetItems(source.Items.Select(i => new SaleDataItem
			{
				Operation = i.Operation,
				OperationName = i.OperationName,
				WriteoffType = i.WriteoffType,
				WriteoffTypeName = i.WriteoffTypeName,
				AccountingCategory = i.AccountingCategory,
				AccountingCategoryCode = i.AccountingCategoryCode,
				amountDecimal = i.Amount,
				Article = i.Article,
				Nomenclature = i.Nomenclature,
				NomenclatureType = i.NomenclatureType,
				NomenclatureTypeName = i.NomenclatureTypeName,
				NomenclatureOuterEanCode = i.NomenclatureOuterEanCode,
				MeasureUnitCode = i.MeasureUnitCode,
				MeasureUnitName = i.MeasureUnitName,
				priceWithNdsDecimal = i.Price,
				sumWithNdsDecimal = i.Sum,
				ndsDecimal = i.Nds,
				ndsPercentDecimal = i.NdsPercent,
				ndsNomenclaturePercentDecimal = i.NdsProductPercent,
				costPriceByUnitDecimal = i.CostPriceByUnit,
				costPriceDecimal = i.CostPrice,
				SoldWithDishCode = i.SoldWithDishCode,
				SoldWithDishName = i.SoldWithDishName,
				SoldWithDishOuterEanCode = i.SoldWithDishOuterEanCode,
				TargetDishName = i.TargetDishName,
				TargetDishCode = i.TargetDishCode,
				TargetDishOuterEanCode = i.TargetDishOuterEanCode,
				TargetDishAccountingCategoryName = i.TargetDishAccountingCategoryName,
				TargetDishAccountingCategoryCode = i.TargetDishAccountingCategoryCode,
			}).ToList());
			return sale;
		}

#pragma warning disable 612, 618
		private static ProfitTaking ConvertProfitTakingDocument(ExternalDocument source)
		{
			var profitTaking = new ProfitTaking
			{
				CashRegisterNumber = source.CashRegisterNumber,
				CashRegisterSerial = source.CashRegisterSerial,
				SessionNumber = source.SessionNumber.ToString(CultureInfo.InvariantCulture),
				CashRegNumber = source.CashRegisterNumber.ToString(CultureInfo.InvariantCulture),
			};
			FillHeader(profitTaking, source);
			profitTaking.items.Set(source.Items.Select(i => new ProfitTakingItem
			{
				SumDecimal = i.Sum,
				Card = i.Card,
				PaymentTypeId = i.PaymentTypeId,
				PaymentTypeName = i.PaymentTypeName,
				CardHolderCompanyINN = i.CardHolderCompanyINN,
				CardHolderCompanyName = i.CardHolderCompanyName,
				CardHolderLastName = i.CardHolderLastName,
				CardHolderFirstName = i.CardHolderFirstName,
				CardHolderMiddleName = i.CardHolderMiddleName,
				cardHolderBirthday = i.CardHolderBirthday,
				CardHolderCode = i.CardHolderCode,
				AdvanceProductName = i.AdvanceProductName,
				AdvanceProductCode = i.AdvanceProductCode,
				TypeOfActivityCode = i.TypeOfActivityCode,
				TypeOfActivityName = i.TypeOfActivityName,
				DepartmentCode = source.DepartmentCode,
				DepartmentName = source.DepartmentName,
				JuristicPersonINN = source.JuristicPersonINN,
				JuristicPersonName = source.JuristicPersonName,
			}));
			return profitTaking;
		}
#pragma warning restore 612, 618

		private static CashFlow ConvertCashFlow(ExternalDocument source)
		{
			var cashFlow = new CashFlow
			{
				SumDecimal = source.Sum,
				AccountCode = source.AccountCode,
				AccountName = source.AccountName,
				CounteragentCode = source.CounteragentCode,
				CounteragentName = source.CounteragentName,
			};
			FillHeader(cashFlow, source);
			return cashFlow;
		}
	}
}
