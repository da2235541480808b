using System.Collections.Generic;
using System.Linq;
using Resto.Data;

namespace pritaLia.Internal
{
	/// <summary>
	/// Invoice, return and service converters. Supplier and customer values come from the
	/// exported counteragent, the revenue or service account from its account, the user or staff
	/// member from its staff, and the invoice a return refers to from its base document. The
	/// filter has already been applied by the export.
	/// </summary>
	internal static partial class Braratro1CAdapter
	{
		internal static Invoices ConvertInvoice(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Invoices();
			result.array.Set(documents.Select(d => FillInvoice(new InvoiceData(), d)));
			return result;
		}

		internal static IncomingServices ConvertIncomingService(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new IncomingServices();
			result.array.Set(documents.Select(d =>
			{
				var service = FillInvoice(new IncomingServiceData(), d);
				service.AccountCode = d.AccountCode;
				service.AccountName = d.AccountName;
				return service;
			}));
			return result;
		}

		internal static OutgoingServices ConvertOutgoingService(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new OutgoingServices();
			result.array.Set(documents.Select(d =>
			{
				var service = FillInvoice(new OutgoingServiceData(), d);
				service.RegisterNumber = d.CashRegisterNumber;
				service.SessionNumber = d.SessionNumber;
				service.AccountCode = d.AccountCode;
				service.AccountName = d.AccountName;
				return service;
			}));
			return result;
		}

		internal static OutgoingInvoices ConvertOutgoingInvoice(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new OutgoingInvoices();
			result.array.Set(documents.Select(d =>
			{
				var invoice = new OutgoingInvoice
				{
					RevenueAccountCode = d.AccountCode,
					RevenueAccountName = d.AccountName,
					WriteoffAccountCode = d.WriteoffAccountCode,
					WriteoffAccountName = d.WriteoffAccountName,
					CustomerINN = d.CounteragentINN,
					CustomerCode = d.CounteragentCode,
					CustomerName = d.CounteragentName,
					CustomerStoreCode = d.CounteragentStoreCode,
					CustomerStoreName = d.CounteragentStoreName,
					UserCode = d.StaffCode,
					UserName = d.StaffName,
				};
				FillHeader(invoice, d);
				invoice.items.Set(d.Items.Select(i =>
				{
					var item = new OutgoingInvoiceItem
					{
						Operation = i.Operation,
						OperationName = i.OperationName,
						WriteoffType = i.WriteoffType,
						WriteoffTypeName = i.WriteoffTypeName,
						PriceWithNdsDecimal = i.Price,
						SumWithNdsDecimal = i.Sum,
						NdsDecimal = i.Nds,
						NdsPercentDecimal = i.NdsPercent,
						TargetDishCode = i.TargetDishCode,
						TargetDishName = i.TargetDishName,
						TargetDishOuterEanCode = i.TargetDishOuterEanCode,
						TargetDishAccountingCategoryCode = i.TargetDishAccountingCategoryCode,
						TargetDishAccountingCategoryName = i.TargetDishAccountingCategoryName,
					};
					FillItem(item, i, d);
					return item;
				}));
				return invoice;
			}));
			return result;
		}

		internal static ReturnedInvoices ConvertReturnedInvoice(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new ReturnedInvoices();
			result.array.Set(documents.Select(d =>
			{
				var invoice = new ReturnedInvoice
				{
					RevenueAccountCode = d.AccountCode,
					RevenueAccountName = d.AccountName,
					WriteoffAccountCode = d.WriteoffAccountCode,
					WriteoffAccountName = d.WriteoffAccountName,
					CustomerINN = d.CounteragentINN,
					CustomerCode = d.CounteragentCode,
					CustomerName = d.CounteragentName,
					Invoice = d.Invoice,
					IncomingInvoiceNumber = d.BaseDocumentNumber,
					IncomingInvoiceDate = d.BaseDocumentDate,
				};
				FillHeader(invoice, d);
				invoice.items.Set(d.Items.Select(i =>
				{
					var item = new ReturnedInvoiceItem
					{
						PriceWithNdsDecimal = i.Price,
						SumWithNdsDecimal = i.Sum,
						NdsDecimal = i.Nds,
						NdsPercentDecimal = i.NdsPercent,
						AlcoCategoryCode = i.AlcoCategoryCode,
						ProducerJurPersonName = i.ProducerJurPersonName,
						ProducerJurPersonInn = i.ProducerJurPersonInn,
						ProducerJurPersonKpp = i.ProducerJurPersonKpp,
					};
					FillItem(item, i, d);
					return item;
				}));
				return invoice;
			}));
			return result;
		}

		internal static IncomingReturnedInvoices ConvertIncomingReturnedInvoice(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new IncomingReturnedInvoices();
			result.array.Set(documents.Select(d =>
			{
				var invoice = new IncomingReturnedInvoice
				{
					RevenueAccountCode = d.AccountCode,
					RevenueAccountName = d.AccountName,
					WriteoffAccountCode = d.WriteoffAccountCode,
					WriteoffAccountName = d.WriteoffAccountName,
					CustomerINN = d.CounteragentINN,
					CustomerCode = d.CounteragentCode,
					CustomerName = d.CounteragentName,
					Invoice = d.Invoice,
					OutgoingInvoiceNumber = d.BaseDocumentNumber,
					OutgoingInvoiceDate = d.BaseDocumentDate,
				};
				FillHeader(invoice, d);
				invoice.items.Set(d.Items.Select(i =>
				{
					var item = new IncomingReturnedInvoiceItem
					{
						IncomePriceDecimal = i.IncomePrice,
						IncomeSumDecimal = i.IncomeSum,
						PriceWithNdsDecimal = i.Price,
						SumWithNdsDecimal = i.Sum,
						NdsDecimal = i.Nds,
						NdsPercentDecimal = i.NdsPercent,
						AlcoCategoryCode = i.AlcoCategoryCode,
						ProducerJurPersonName = i.ProducerJurPersonName,
						ProducerJurPersonInn = i.ProducerJurPersonInn,
						ProducerJurPersonKpp = i.ProducerJurPersonKpp,
					};
					FillItem(item, i, d);
					return item;
				}));
				return invoice;
			}));
			return result;
		}

		/// <summary>Copies an incoming invoice's header and lines; service documents share them.</summary>
		private static T FillInvoice<T>(T target, ExternalDocument source) where T : InvoiceData
		{
			target.Number = source.Number;
			target.Date = source.Date;
			target.Processed = source.Processed;
			target.IncomingNumber = source.IncomingNumber;
			target.incomingDate = source.IncomingDate;
			target.SupplierINN = source.CounteragentINN;
			target.SupplierCode = source.CounteragentCode;
			target.SupplierName = source.CounteragentName;
			target.StaffCode = source.StaffCode;
			target.StaffName = source.StaffName;
			target.Invoice = source.Invoice;
			target.ConceptionName = source.ConceptionName;
			target.ConceptionCode = source.ConceptionCode;
			target.SupplierStoreName = source.CounteragentStoreName;
			target.SupplierStoreCode = source.CounteragentStoreCode;
			target.DepartmentCode = source.DepartmentCode;
			target.DepartmentName = source.DepartmentName;
			target.JuristicPersonINN = source.JuristicPersonINN;
			target.JuristicPersonName = source.JuristicPersonName;
			target.Comment = source.Comment;
			target.TransportInvoiceNumber = source.TransportInvoiceNumber;
			target.dueDate = source.DueDate;
			target.paymentDate = source.PaymentDate;
			target.timely = source.Timely;
			target.correspond = source.Correspond;
			target.items.Set(source.Items.Select(i => new InvoiceItem
			{
				Article = i.Article,
				Nomenclature = i.Nomenclature,
				NomenclatureType = i.NomenclatureType,
				NomenclatureTypeName = i.NomenclatureTypeName,
				NomenclatureOuterEanCode = i.NomenclatureOuterEanCode,
				MeasureUnitCode = i.MeasureUnitCode,
				MeasureUnitName = i.MeasureUnitName,
				StoreCode = i.StoreCode,
				StoreName = i.StoreName,
				AccountingCategory = i.AccountingCategory,
				AccountingCategoryCode = i.AccountingCategoryCode,
				amountDecimal = i.Amount,
				priceWithNdsDecimal = i.Price,
				sumWithNdsDecimal = i.Sum,
				ndsDecimal = i.Nds,
				ndsPercentDecimal = i.NdsPercent,
				OuterProductCode = i.OuterProductCode,
				OuterProductName = i.OuterProductName,
				ContainerCode = i.ContainerCode,
				ContainerName = i.ContainerName,
				amountInContainerDecimal = i.AmountInContainer,
				CustomsDeclarationNumber = i.CustomsDeclarationNumber,
				AlcoCategoryCode = i.AlcoCategoryCode,
				ProducerJurPersonName = i.ProducerJurPersonName,
				ProducerJurPersonInn = i.ProducerJurPersonInn,
				ProducerJurPersonKpp = i.ProducerJurPersonKpp,
				DepartmentCode = source.DepartmentCode,
				DepartmentName = source.DepartmentName,
				JuristicPersonINN = source.JuristicPersonINN,
				JuristicPersonName = source.JuristicPersonName,
			}));
			return target;
		}
	}
}
