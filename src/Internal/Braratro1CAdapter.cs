/*
 * Turns the server's exported documents (ExternalDocument with its ExternalDocumentItem lines)
 * into the COM objects of each document kind: invoices, returns and services, goods movements,
 * sales, profit takings, cash flows, session orders and employee timesheets. Each Convert method
 * creates its result collection, builds one target document per source document with its lines,
 * and returns the collection. Shared helpers copy groups of values that repeat across kinds.
 * FillHeader copies the common header. FillGoods copies a line's product and cost. FillItem adds
 * the store and the header's department and legal entity. Generic helpers fill returns, incoming
 * invoices and order products. Order conversion also groups the flat lines by OrderId into Order
 * objects with one sublist per line kind, and no method keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Resto.Data;
using pritaLia.Interfaces;

namespace pritaLia.Internal
{
	/// <summary>
	/// Converts the documents the server exports into the COM documents the accounting client
	/// reads: one COM document per exported document, in the exported order.
	/// </summary>
	internal static class Braratro1CAdapter
	{
		/// <summary>Copies the header values every document has.</summary>
		internal static void FillHeader(DocumentHeader target, ExternalDocument source)
		{
			// Values are assigned as they come, null strings included; nothing is checked, trimmed
			// or converted.
			target.Number = source.Number;
			target.Date = source.Date;
			target.Processed = source.Processed;
			target.DepartmentCode = source.DepartmentCode;
			target.DepartmentName = source.DepartmentName;
			target.JuristicPersonINN = source.JuristicPersonINN;
			target.JuristicPersonName = source.JuristicPersonName;
			target.ConceptionName = source.ConceptionName;
			target.ConceptionCode = source.ConceptionCode;
			target.Comment = source.Comment;
		}

		/// <summary>Copies a goods line's product and cost values.</summary>
		internal static void FillGoods(GoodsItem target, ExternalDocumentItem source)
		{
			target.Article = source.Article;
			target.Nomenclature = source.Nomenclature;
			target.NomenclatureType = source.NomenclatureType;
			target.NomenclatureTypeName = source.NomenclatureTypeName;
			target.NomenclatureOuterEanCode = source.NomenclatureOuterEanCode;
			target.MeasureUnitCode = source.MeasureUnitCode;
			target.MeasureUnitName = source.MeasureUnitName;
			target.AccountingCategory = source.AccountingCategory;
			target.AccountingCategoryCode = source.AccountingCategoryCode;
			target.AmountDecimal = source.Amount;
			target.CostPriceByUnitDecimal = source.CostPriceByUnit;
			target.CostPriceDecimal = source.CostPrice;
			target.NdsProductPercentDecimal = source.NdsProductPercent;
		}

		/// <summary>
		/// Copies a goods line's product, store and cost values, and the header's department and
		/// legal entity into the line's obsolete members.
		/// </summary>
#pragma warning disable 612, 618
		internal static void FillItem(DocumentItem target, ExternalDocumentItem source, ExternalDocument header)
		{
			// FillGoods runs first, so the store values and the header values set below are added
			// on top of the product and cost values.
			FillGoods(target, source);
			target.StoreCode = source.StoreCode;
			target.StoreName = source.StoreName;
			// Department and legal entity come from the document header, not the line, so every
			// line of one document repeats the same values.
			target.DepartmentCode = header.DepartmentCode;
			target.DepartmentName = header.DepartmentName;
			target.JuristicPersonINN = header.JuristicPersonINN;
			target.JuristicPersonName = header.JuristicPersonName;
		}
#pragma warning restore 612, 618

		#region Invoices, returns and services
		// Invoice, return and service converters. Supplier and customer values come from the exported
		// counteragent, the revenue or service account from its account, the user or staff member from
		// its staff, and the invoice a return refers to from its base document. The filter has already
		// been applied by the export.
		internal static Invoices ConvertInvoice(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Invoices();
			// Select is deferred, so no document is converted until Set enumerates the sequence; a
			// null documents list makes Select throw ArgumentNullException.
			result.array.Set(documents.Select(d => FillInvoice(new InvoiceData(), d)));
			return result;
		}

		internal static IncomingServices ConvertIncomingService(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new IncomingServices();
			result.array.Set(documents.Select(d =>
			{
				// A service document gets the whole incoming-invoice fill, lines included, and
				// then adds the document's account on top.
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
				// The register and session numbers are assigned directly here, whereas write-offs,
				// sales and profit takings format them as invariant-culture text.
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
				// The exported counteragent fills the Customer members here, whereas incoming
				// invoices put it into the Supplier members; the exported account becomes the
				// revenue account.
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
				// FillHeader runs after the initializer and sets Number, Date, department, legal
				// entity, conception and comment, none of which the initializer touches.
				FillHeader(invoice, d);
				// Each line gets its own price, sum, VAT and target dish values first; FillItem
				// then adds product, cost, store and the header's department and legal entity.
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
				// FillReturn takes the already-initialized object and returns it, so the base
				// document's number and date are set in the initializer and the shared return
				// header is added afterwards.
				var invoice = FillReturn(new ReturnedInvoice
				{
					IncomingInvoiceNumber = d.BaseDocumentNumber,
					IncomingInvoiceDate = d.BaseDocumentDate,
				}, d);
				// Plain return lines need nothing beyond FillReturnItem; incoming returns below
				// also copy the income price and sum.
				invoice.items.Set(d.Items.Select(i => FillReturnItem(new ReturnedInvoiceItem(), i, d)));
				return invoice;
			}));
			return result;
		}

		internal static IncomingReturnedInvoices ConvertIncomingReturnedInvoice(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new IncomingReturnedInvoices();
			result.array.Set(documents.Select(d =>
			{
				// The same exported base document number and date land in OutgoingInvoiceNumber
				// and OutgoingInvoiceDate here, instead of the IncomingInvoice members used for
				// plain returns.
				var invoice = FillReturn(new IncomingReturnedInvoice
				{
					OutgoingInvoiceNumber = d.BaseDocumentNumber,
					OutgoingInvoiceDate = d.BaseDocumentDate,
				}, d);
				// IncomePrice and IncomeSum are copied only for incoming return lines; everything
				// else both return kinds share through FillReturnItem.
				invoice.items.Set(d.Items.Select(i => FillReturnItem(new IncomingReturnedInvoiceItem
				{
					IncomePriceDecimal = i.IncomePrice,
					IncomeSumDecimal = i.IncomeSum,
				}, i, d)));
				return invoice;
			}));
			return result;
		}

		/// <summary>Copies the header values every return has.</summary>
		private static T FillReturn<T>(T target, ExternalDocument source) where T : ReturnDocument
		{
			FillHeader(target, source);
			// As with outgoing invoices, the exported account is the revenue account and the
			// counteragent the customer; the counteragent's store values are not copied for
			// returns.
			target.RevenueAccountCode = source.AccountCode;
			target.RevenueAccountName = source.AccountName;
			target.WriteoffAccountCode = source.WriteoffAccountCode;
			target.WriteoffAccountName = source.WriteoffAccountName;
			target.CustomerINN = source.CounteragentINN;
			target.CustomerCode = source.CounteragentCode;
			target.CustomerName = source.CounteragentName;
			target.Invoice = source.Invoice;
			return target;
		}

		/// <summary>Copies the line values every return has.</summary>
		private static T FillReturnItem<T>(T target, ExternalDocumentItem source, ExternalDocument header) where T : ReturnDocumentItem
		{
			// FillItem runs first, then price, sum and VAT go to the WithNds members; the cost
			// values FillGoods wrote stay on the line as well.
			FillItem(target, source, header);
			target.PriceWithNdsDecimal = source.Price;
			target.SumWithNdsDecimal = source.Sum;
			target.NdsDecimal = source.Nds;
			target.NdsPercentDecimal = source.NdsPercent;
			// Of the line kinds built here, only return lines and incoming invoice lines copy the
			// alcohol category and the producer's legal entity.
			target.AlcoCategoryCode = source.AlcoCategoryCode;
			target.ProducerJurPersonName = source.ProducerJurPersonName;
			target.ProducerJurPersonInn = source.ProducerJurPersonInn;
			target.ProducerJurPersonKpp = source.ProducerJurPersonKpp;
			return target;
		}

		/// <summary>Copies an incoming invoice's header and lines; service documents share them.</summary>
		private static T FillInvoice<T>(T target, ExternalDocument source) where T : InvoiceData
		{
			// Invoices do not go through FillHeader; the header values they share with other
			// documents are assigned one by one next to the supplier, staff and payment values.
			target.Number = source.Number;
			target.Date = source.Date;
			target.Processed = source.Processed;
			target.IncomingNumber = source.IncomingNumber;
			// incomingDate, dueDate, paymentDate, timely and correspond are written to lower-case
			// members, as are the line amounts and prices below.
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
			// Invoice lines are built without FillItem. Product, store and money values come from
			// the line, and department and legal entity from the document, so all lines of a
			// document share those two.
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

		#endregion

		#region Goods movement documents
		// Converters of the goods movement documents: write-offs, production, transformation,
		// transfers, inventories and disassembly.
		internal static Writeoffs ConvertWriteoff(List<ExternalDocument> documents, DocumentFilter filter)
		{
			// Write-offs are built with foreach and Add instead of Select and Set, so each
			// document is converted immediately, in the exported order, and a null list throws
			// NullReferenceException at the loop.
			var result = new Writeoffs();
			foreach (var document in documents)
			{
				// Session and cash register numbers are formatted with the invariant culture, so
				// the text does not depend on the current culture of the machine.
				var writeoff = new Writeoff
				{
					WriteoffAccountName = document.WriteoffAccountName,
					WriteoffAccountCode = document.WriteoffAccountCode,
					SessionNumber = document.SessionNumber.ToString(CultureInfo.InvariantCulture),
					CashRegNumber = document.CashRegisterNumber.ToString(CultureInfo.InvariantCulture)
				};
				// The initializer and FillHeader set different members, so the order of the two
				// steps does not change the result.
				FillHeader(writeoff, document);
				foreach (var source in document.Items)
				{
					// A write-off line keeps both its target dish and the dish it was sold with;
					// FillItem then adds product, cost, store, department and legal entity.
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
				// The document is added only after all of its lines, once it is complete.
				result.array.Add(writeoff);
			}
			return result;
		}

		internal static Productions ConvertProduction(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Productions();
			foreach (var document in documents)
			{
				// Production and transformation share ConvertProductionDocument and differ only in
				// the object type created.
				result.array.Add(ConvertProductionDocument(new Production(), document));
			}
			return result;
		}

		internal static Transformations ConvertTransformation(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Transformations();
			foreach (var document in documents)
			{
				result.array.Add(ConvertProductionDocument(new Transformation(), document));
			}
			return result;
		}

		/// <summary>
		/// Fills the header and puts each line into the incoming or the outgoing list by its Income
		/// flag.
		/// </summary>
		private static T ConvertProductionDocument<T>(T target, ExternalDocument document) where T : ProductionDocument
		{
			// The header comes from FillHeader; a production document has no account or
			// counteragent values.
			FillHeader(target, document);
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
				// The line is completely filled before it is placed. A line with Income true goes
				// to incomeItems and any other to outcomeItems, so a document whose lines all have
				// Income false gets no incoming lines.
				FillItem(item, source, document);
				(source.Income ? target.incomeItems : target.outcomeItems).Add(item);
			}
			return target;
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
				// Internal transfers skip FillHeader because department, legal entity and store
				// come as an outgoing and an incoming pair rather than a single value.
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
					// Each line copies six outgoing and six incoming values from the transfer
					// built above, so the transfer must be filled before its lines; the line's own
					// store values are not used.
					var item = new InternalTransferItem
					{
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
					};
					// FillGoods is used instead of FillItem, so the line's store and the header's
					// single department are not written; the paired values set above stand
					// instead.
					FillGoods(item, source);
					transfer.items.Add(item);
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
				// Inventories also skip FillHeader and set no conception; only number, date,
				// processed flag, accounts, department, legal entity and comment are set.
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
					// Each line is built in full before AddInventoryItem receives it, with amount,
					// cost, VAT percent, DiffAmount and DiffCost from the export and the header's
					// department and legal entity.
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
				// Disassembles set their header member by member, conception included, without
				// FillHeader.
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
					// Lines go to ItemsInternal, and the money and amount values to the Internal
					// members; AmountInContainer goes into NullableAmountInContainer as exported.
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
				// Documents are added to the result's DocumentsInternal list rather than to an
				// array member as in the other converters.
				result.DocumentsInternal.Add(disassemble);
			}
			return result;
		}

		#endregion

		#region Sales, profit takings and cash flows
		/// <summary>
		/// Sales documents: the revenue account is the exported account, the write-off account the
		/// exported write-off account.
		/// </summary>
		internal static Sales ConvertSales(List<ExternalDocument> documents, DocumentFilter filter)
		{
			var result = new Sales();
			// The method group ConvertSale is passed to Select, so each sale is converted only
			// when Set enumerates the sequence.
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
			// A sale carries the store on its header, taken from the document, and its session and
			// register numbers as invariant-culture text.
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
			// ToList materializes the lines, so SetItems receives a list with every line already
			// converted. NdsProductPercent goes to ndsNomenclaturePercentDecimal and Nds to
			// ndsDecimal, so both VAT values are kept.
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
			// The cash register number is kept twice: as exported in CashRegisterNumber and as
			// invariant-culture text in CashRegNumber.
			var profitTaking = new ProfitTaking
			{
				CashRegisterNumber = source.CashRegisterNumber,
				CashRegisterSerial = source.CashRegisterSerial,
				SessionNumber = source.SessionNumber.ToString(CultureInfo.InvariantCulture),
				CashRegNumber = source.CashRegisterNumber.ToString(CultureInfo.InvariantCulture),
			};
			FillHeader(profitTaking, source);
			// Each payment line keeps its sum, card, payment type, card holder, advance product
			// and activity type, plus the document's department and legal entity; the birthday
			// goes to the lower-case cardHolderBirthday member.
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
			// A cash flow has no lines: the sum, account and counteragent are all document-level
			// values.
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

		#endregion

		#region Session orders and employee timesheets
		// The kinds of an order line, as OrderDocumentItem.ItemTypeCode and ItemTypeName give them.
		internal const int SaleItemTypeCode = 1;
		/// <summary>
		/// These codes are constants so that they can serve as case labels in the switch in
		/// AddToOrder.
		/// </summary>
		internal const int PaymentItemTypeCode = 2;
		internal const int DiscountItemTypeCode = 3;
		internal const int WriteoffItemTypeCode = 4;
		/// <summary>
		/// ItemTypeName receives these names exactly as written; only the code decides which
		/// sublist a line joins.
		/// </summary>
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
				// The session number, fiscal session number, register number and register serial
				// are copied as exported, with no conversion to text.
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
				// The OrderId lookup is rebuilt for each session document, so the same OrderId in
				// two documents yields two separate Order objects. Dictionary rejects null keys,
				// so a line with a null OrderId makes TryGetValue throw ArgumentNullException.
				var orders = new Dictionary<string, Order>();
				foreach (var line in source.Items)
				{
					// Every line joins the flat items list, whatever its kind, before it is
					// grouped into an order.
					var item = ConvertOrderLine(line);
					target.items.Add(item);
					Order order;
					if (!orders.TryGetValue(line.OrderId, out order))
					{
						// An Order takes its number, check number, closed flag and activity type
						// from the first line seen with its OrderId; later lines of the same order
						// do not change them.
						order = new Order
						{
							OrderNumber = line.OrderNumber,
							OrderId = line.OrderId,
							CheckNum = line.CheckNumber,
							OrderClosed = line.OrderClosed,
							TypeOfActivity = line.TypeOfActivityCode
						};
						// The dictionary finds an order again, while target.orders keeps the order
						// in which orders first appeared. For example, lines with order ids A, B,
						// A give orders A then B, and A holds the first and third lines.
						orders.Add(line.OrderId, order);
						target.orders.Add(order);
					}
					// AddToOrder runs for a new order and for one found in the dictionary alike,
					// so an order's first line is grouped too.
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
			// The checks run in this order, so the first non-empty id decides the kind. A line
			// with both a payment type id and a discount id counts as a payment, and its
			// DiscountSum is not copied.
			if (!string.IsNullOrEmpty(line.PaymentTypeId))
			{
				SetKind(item, PaymentItemTypeCode, PaymentItemTypeName);
				// A payment's Sum goes to paymentSumDecimal; sumWithNdsDecimal is not set on
				// payment lines.
				item.paymentSumDecimal = line.Sum;
			}
			else if (!string.IsNullOrEmpty(line.DiscountId))
			{
				// A discount line keeps DiscountSum as discountSumDecimal, and its Sum is not
				// copied.
				SetKind(item, DiscountItemTypeCode, DiscountItemTypeName);
				item.discountSumDecimal = line.DiscountSum;
			}
			else if (!string.IsNullOrEmpty(line.RemovalTypeId))
				SetKind(item, WriteoffItemTypeCode, WriteoffItemTypeName);
			else
			{
				// A line with none of the three ids is a sale. For example, Sum 100 and
				// DiscountSum 10 give sumWithNdsDecimal 100 and nomenclatureDiscountSumDecimal 10,
				// while a write-off line gets neither sum.
				SetKind(item, SaleItemTypeCode, SaleItemTypeName);
				item.sumWithNdsDecimal = line.Sum;
				item.nomenclatureDiscountSumDecimal = line.DiscountSum;
			}
			return item;
		}

		/// <summary>
		/// Setting code and name together keeps them paired; AddToOrder reads only the code set
		/// here.
		/// </summary>
		private static void SetKind(OrderDocumentItem item, int code, string name)
		{
			item.ItemTypeCode = code;
			item.ItemTypeName = name;
		}

		private static void AddToOrder(Order order, OrderDocumentItem item)
		{
			// Each case copies only its kind's values from the flat line into a new sublist item;
			// the flat line itself also stays in the document's items.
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
				// A write-off item gets the removal type here and, through FillOrderProduct, the
				// product and amount; it has no price or sum.
				case WriteoffItemTypeCode:
					order.writeoffs.Add(FillOrderProduct(new OrderWriteoffItem
					{
						RemovalTypeId = item.RemovalTypeId,
						RemovalTypeName = item.RemovalTypeName
					}, item));
					break;
				// The default case covers SaleItemTypeCode and any other code, so a line lands in
				// sales unless it is a payment, discount or write-off.
				default:
					order.sales.Add(FillOrderProduct(new OrderSaleItem
					{
						SoldWithDishCode = item.SoldWithDishCode,
						SoldWithDishName = item.SoldWithDishName,
						SoldWithDishOuterEanCode = item.SoldWithDishOuterEanCode,
						nomenclaturePriceDecimal = item.nomenclaturePriceDecimal,
						sumWithNdsDecimal = item.sumWithNdsDecimal,
						nomenclatureDiscountSumDecimal = item.nomenclatureDiscountSumDecimal,
						ndsSumDecimal = item.ndsSumDecimal,
						ndsPercentDecimal = item.ndsPercentDecimal
					}, item));
					break;
			}
		}

		/// <summary>Copies an order line's product values and amount.</summary>
		private static T FillOrderProduct<T>(T target, OrderDocumentItem source) where T : OrderProductItem
		{
			target.Article = source.Article;
			target.Nomenclature = source.Nomenclature;
			target.NomenclatureType = source.NomenclatureType;
			target.NomenclatureTypeName = source.NomenclatureTypeName;
			target.NomenclatureOuterEanCode = source.NomenclatureOuterEanCode;
			target.MeasureUnitCode = source.MeasureUnitCode;
			target.MeasureUnitName = source.MeasureUnitName;
			target.AccountingCategory = source.AccountingCategory;
			target.AccountingCategoryCode = source.AccountingCategoryCode;
			// Only the amount is copied; price, sum and VAT are set by the caller, for sales only.
			target.nomenclatureAmountDecimal = source.nomenclatureAmountDecimal;
			return target;
		}

		/// <summary>Null when nothing was exported; otherwise one timesheet per document.</summary>
		internal static EmloyeeTimeSheets ConvertEmloyeeTimeSheet(List<ExternalDocument> documents)
		{
			// A null list gives a null result, whereas an empty list gives an empty
			// EmloyeeTimeSheets, so callers must handle both cases.
			if (documents == null)
				return null;
			var result = new EmloyeeTimeSheets();
			foreach (var source in documents)
			{
				// A timesheet header has no number, date or conception; those come per line.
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
					// Each line carries its own date, accounting date, employee, schedule and
					// attendance values, with minutes and the pay rate percent as exported.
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
			// Same null handling as ConvertEmloyeeTimeSheet: null in gives null out, and an empty
			// list gives an empty result.
			if (documents == null)
				return null;
			var result = new EmloyeeTimeSheetCuts();
			foreach (var source in documents)
			{
				// Cuts form one flat list across all documents, in document order and then line
				// order. Each cut takes its department name from its document, and every line
				// becomes a cut, since IsAttendance is not checked.
				foreach (var line in source.Items)
				{
					// AttendanceDate becomes text with a two-digit day, a two-digit month and a
					// four-digit year joined by dots; no format provider is passed, so the current
					// culture's calendar applies.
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

		#endregion
	}
}
