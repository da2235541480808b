using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
	/// <summary>
	/// Dual COM interface for one written-off line of an order, held in IOrder.OrderWriteoffs. Its
	/// fields match the write-off part of IOrderDocumentItem: the removal type, the product and the
	/// amount. Member order is part of the COM layout.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("C135FD25-B602-4890-BA0B-D5DCB629F044")]
	public interface IOrderWriteoffItem
	{
		// Код причины списания
		string RemovalTypeId { get; set; }
		// Название причины списания
		string RemovalTypeName { get; set; }
		// Идентификатор (артикул) блюда
		string Article { get; set; }
		// Название блюда
		string Nomenclature { get; set; }
		// Тип блюда (0 - блюдо, 1 - товар, 2 - набор блюд)
		int NomenclatureType { get; set; }
		// Тип блюда (строковое представление Int32)
		string NomenclatureType_Int32AsString { get; set; }
		// Название типа блюда
		string NomenclatureTypeName { get; set; }
		// Внешний ean код блюда
		string NomenclatureOuterEanCode { get; set; }
		// Код единицы измерения
		string MeasureUnitCode { get; set; }
		// Название единицы измерения
		string MeasureUnitName { get; set; }
		// Категория учета
		string AccountingCategory { get; set; }
		// Код категории учета
		string AccountingCategoryCode { get; set; }
		// Количество блюда
		double NomenclatureAmount { get; set; }
		// Количество блюда (строковое представление Decimal)
		string NomenclatureAmount_DecimalAsString { get; set; }
	}
}
