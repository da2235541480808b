using System;
using System.Collections.Generic;
using Resto.Data;

namespace pritaLia.Internal
{
	/// <summary>
	/// Converts the documents the server exports into the COM documents the accounting client
	/// reads: one COM document per exported document, in the exported order.
	/// </summary>
	internal static partial class Braratro1CAdapter
	{
		/// <summary>Copies the header values every document has.</summary>
		internal static void FillHeader(DocumentHeader target, ExternalDocument source)
		{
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

		/// <summary>
		/// Copies a goods line's product, store and cost values, and the header's department and
		/// legal entity into the line's obsolete members.
		/// </summary>
#pragma warning disable 612, 618
		internal static void FillItem(DocumentItem target, ExternalDocumentItem source, ExternalDocument header)
		{
			target.StoreCode = source.StoreCode;
			target.StoreName = source.StoreName;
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
			target.DepartmentCode = header.DepartmentCode;
			target.DepartmentName = header.DepartmentName;
			target.JuristicPersonINN = header.JuristicPersonINN;
			target.JuristicPersonName = header.JuristicPersonName;
		}
#pragma warning restore 612, 618
	}
}
