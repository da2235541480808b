using System.Collections.Generic;
using Resto.Data;

namespace pritaLia.Internal
{
	internal static partial class Braratro1CAdapter
	{
		// The kinds of an order line, as OrderDocumentItem.ItemTypeCode and ItemTypeName give them.
		internal const int SaleItemTypeCode = 1;
		internal const int PaymentItemTypeCode = 2;
		internal const int DiscountItemTypeCode = 3;
		internal const int WriteoffItemTypeCode = 4;
		internal const string SaleItemTypeName = "Продажа";
		internal const string PaymentItemTypeName = "Оплата";
		internal const string DiscountItemTypeName = "Скидка";
		internal const string WriteoffItemTypeName = "Списание";

		/// <summary>
		/// One orders document per session document. Each line becomes a flat order document line
		/// and also joins its order (grouped by OrderId, in the order first seen). The filter was
		/// already applied by the export and is not used here.
		/// </summary>
		internal static OrdersDocuments ConvertOrders(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new OrdersDocuments();
			foreach (var source in documents)
			{
				var target = new OrdersDocument
				{
					Number = source.Number,
					Date = source.Date,
					Processed = source.Processed,
					DepartmentCode = source.DepartmentCode,
					DepartmentName = source.DepartmentName,
					JuristicPersonINN = source.JuristicPersonINN,
					JuristicPersonName = source.JuristicPersonName,
					ConceptionName = source.ConceptionName,
					ConceptionCode = source.ConceptionCode,
					SessionNumber = source.SessionNumber,
					SessionFiscalNumber = source.SessionFiscalNumber,
					CashRegisterNumber = source.CashRegisterNumber,
					CashRegisterSerialNumber = source.CashRegisterSerial,
					Comment = source.Comment
				};
				var orders = new Dictionary<string, Order>();
				foreach (var line in source.Items)
				{
					var item = ConvertOrderLine(line);
					target.items.Add(item);
					Order order;
					if (!orders.TryGetValue(line.OrderId, out order))
					{
						order = new Order
						{
							OrderNumber = line.OrderNumber,
							OrderId = line.OrderId,
							CheckNum = line.CheckNumber,
							OrderClosed = line.OrderClosed,
							TypeOfActivity = line.TypeOfActivityCode
						};
						orders.Add(line.OrderId, order);
						target.orders.Add(order);
					}
					AddToOrder(order, item);
				}
				result.array.Add(target);
			}
			return result;
		}

		/// <summary>
		/// Copies the line as it is, except its Sum (a sale's sum with VAT or a payment's sum) and
		/// DiscountSum (a sale's discount or a discount line's sum), which go to the column of the
		/// line's kind.
		/// </summary>
		private static OrderDocumentItem ConvertOrderLine(ExternalDocumentItem line)
		{
			var item = new OrderDocumentItem
			{
				OrderNumber = line.OrderNumber,
				OrderId = line.OrderId,
				CheckNumber = line.CheckNumber,
				OrderClosed = line.OrderClosed,
				TypeOfActivity = line.TypeOfActivityCode,
				orderServiceType = line.OrderServiceType,
				Article = line.Article,
				Nomenclature = line.Nomenclature,
				NomenclatureType = line.NomenclatureType,
				NomenclatureTypeName = line.NomenclatureTypeName,
				NomenclatureOuterEanCode = line.NomenclatureOuterEanCode,
				MeasureUnitCode = line.MeasureUnitCode,
				MeasureUnitName = line.MeasureUnitName,
				AccountingCategory = line.AccountingCategory,
				AccountingCategoryCode = line.AccountingCategoryCode,
				SoldWithDishCode = line.SoldWithDishCode,
				SoldWithDishName = line.SoldWithDishName,
				SoldWithDishOuterEanCode = line.SoldWithDishOuterEanCode,
				nomenclaturePriceDecimal = line.Price,
				nomenclatureAmountDecimal = line.Amount,
				ndsSumDecimal = line.Nds,
				ndsPercentDecimal = line.NdsPercent,
				PaymentTypeId = line.PaymentTypeId,
				PaymentTypeName = line.PaymentTypeName,
				IsPaymentFiscal = line.IsPaymentFiscal,
				CounteragentCode = line.CounteragentCode,
				CounteragentName = line.CounteragentName,
				CardTypeName = line.CardTypeName,
				DiscountId = line.DiscountId,
				DiscountName = line.DiscountName,
				RemovalTypeId = line.RemovalTypeId,
				RemovalTypeName = line.RemovalTypeName
			};
			if (!string.IsNullOrEmpty(line.PaymentTypeId))
			{
				SetKind(item, PaymentItemTypeCode, PaymentItemTypeName);
				item.paymentSumDecimal = line.Sum;
			}
			else if (!string.IsNullOrEmpty(line.DiscountId))
			{
				SetKind(item, DiscountItemTypeCode, DiscountItemTypeName);
				item.discountSumDecimal = line.DiscountSum;
			}
			else if (!string.IsNullOrEmpty(line.RemovalTypeId))
				SetKind(item, WriteoffItemTypeCode, WriteoffItemTypeName);
			else
			{
				SetKind(item, SaleItemTypeCode, SaleItemTypeName);
				item.sumWithNdsDecimal = line.Sum;
				item.nomenclatureDiscountSumDecimal = line.DiscountSum;
			}
			return item;
		}

		private static void SetKind(OrderDocumentItem item, int code, string name)
		{
			item.ItemTypeCode = code;
			item.ItemTypeName = name;
		}

		private static void AddToOrder(Order order, OrderDocumentItem item)
		{
			switch (item.ItemTypeCode)
			{
				case PaymentItemTypeCode:
					order.payments.Add(new OrderPaymentItem
					{
						PaymentTypeId = item.PaymentTypeId,
						PaymentTypeName = item.PaymentTypeName,
						paymentSumDecimal = item.paymentSumDecimal,
						IsPaymentFiscal = item.IsPaymentFiscal,
						CounteragentCode = item.CounteragentCode,
						CounteragentName = item.CounteragentName,
						CardTypeName = item.CardTypeName
					});
					break;
				case DiscountItemTypeCode:
					order.discounts.Add(new OrderDiscountItem
					{
						DiscountId = item.DiscountId,
						DiscountName = item.DiscountName,
						discountSumDecimal = item.discountSumDecimal
					});
					break;
				case WriteoffItemTypeCode:
					order.writeoffs.Add(new OrderWriteoffItem
					{
						RemovalTypeId = item.RemovalTypeId,
						RemovalTypeName = item.RemovalTypeName,
						Article = item.Article,
						Nomenclature = item.Nomenclature,
						NomenclatureType = item.NomenclatureType,
						NomenclatureTypeName = item.NomenclatureTypeName,
						NomenclatureOuterEanCode = item.NomenclatureOuterEanCode,
						MeasureUnitCode = item.MeasureUnitCode,
						MeasureUnitName = item.MeasureUnitName,
						AccountingCategory = item.AccountingCategory,
						AccountingCategoryCode = item.AccountingCategoryCode,
						nomenclatureAmountDecimal = item.nomenclatureAmountDecimal
					});
					break;
				default:
					order.sales.Add(new OrderSaleItem
					{
						Article = item.Article,
						Nomenclature = item.Nomenclature,
						NomenclatureType = item.NomenclatureType,
						NomenclatureTypeName = item.NomenclatureTypeName,
						NomenclatureOuterEanCode = item.NomenclatureOuterEanCode,
						MeasureUnitCode = item.MeasureUnitCode,
						MeasureUnitName = item.MeasureUnitName,
						AccountingCategory = item.AccountingCategory,
						AccountingCategoryCode = item.AccountingCategoryCode,
						SoldWithDishCode = item.SoldWithDishCode,
						SoldWithDishName = item.SoldWithDishName,
						SoldWithDishOuterEanCode = item.SoldWithDishOuterEanCode,
						nomenclaturePriceDecimal = item.nomenclaturePriceDecimal,
						nomenclatureAmountDecimal = item.nomenclatureAmountDecimal,
						sumWithNdsDecimal = item.sumWithNdsDecimal,
						nomenclatureDiscountSumDecimal = item.nomenclatureDiscountSumDecimal,
						ndsSumDecimal = item.ndsSumDecimal,
						ndsPercentDecimal = item.ndsPercentDecimal
					});
					break;
			}
		}

		/// <summary>Null when nothing was exported; otherwise one timesheet per document.</summary>
		internal static EmloyeeTimeSheets ConvertEmloyeeTimeSheet(List<ExternalDocument> documents)
		{
			if (documents == null)
				return null;
			var result = new EmloyeeTimeSheets();
			foreach (var source in documents)
			{
				var sheet = new EmloyeeTimeSheet
				{
					DepartmentCode = source.DepartmentCode,
					DepartmentName = source.DepartmentName,
					JuristicPersonINN = source.JuristicPersonINN,
					JuristicPersonName = source.JuristicPersonName,
					Comment = source.Comment
				};
				foreach (var line in source.Items)
				{
					sheet.items.Add(new EmloyeeTimeSheetItem
					{
						Date = line.Date,
						AccountingDate = line.AccountingDate,
						EmployeeCode = line.EmployeeCode,
						EmployeeName = line.EmployeeName,
						TypeCode = line.TypeCode,
						TypeName = line.TypeName,
						StartDate = line.StartDate,
						EndDate = line.EndDate,
						DurationMinutes = line.DurationMinutes,
						NonPaidMinutes = line.NonPaidMinutes,
						Comment = line.Comment,
						ConceptionCode = line.ConceptionCode,
						ConceptionName = line.ConceptionName,
						ScheduleCode = line.ScheduleCode,
						ScheduleName = line.ScheduleName,
						ScheduleDurationMinutes = line.ScheduleDurationMinutes,
						ScheduleStartMinutes = line.ScheduleStartMinutes,
						ScheduleEndMinutes = line.ScheduleEndMinutes,
						ScheduleNonPaidMinutes = line.ScheduleNonPaidMinutes,
						AttendanceTypeCode = line.AttendanceTypeCode,
						AttendanceTypeName = line.AttendanceTypeName,
						AttendancePayRatePercent = line.AttendancePayRatePercent,
						IsAttendance = line.IsAttendance
					});
				}
				result.array.Add(sheet);
			}
			return result;
		}

		/// <summary>
		/// Null when nothing was exported; otherwise one cut per attendance row of every document.
		/// The cut's duration is the row's minutes and its dinner time the row's non-paid minutes.
		/// </summary>
		internal static EmloyeeTimeSheetCuts ConvertToEmloyeeTimeSheetCuts(List<ExternalDocument> documents)
		{
			if (documents == null)
				return null;
			var result = new EmloyeeTimeSheetCuts();
			foreach (var source in documents)
			{
				foreach (var line in source.Items)
				{
					result.array.Add(new EmloyeeTimeSheetCut
					{
						AttendanceType = line.AttendanceTypeName,
						AttendanceDate = line.Date.ToString("dd.MM.yyyy"),
						DayNightType = line.DayNightType,
						DinnerTime = line.NonPaidMinutes,
						Duration = line.DurationMinutes,
						Employee = line.EmployeeName,
						Department = source.DepartmentName,
						EmployeeCode = line.EmployeeCode
					});
				}
			}
			return result;
		}
	}
}
