using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one sold line of an order, held in IOrder.OrderSales. The
    /// SoldWithDish fields name the dish that this line was sold with. Every double has a
    /// *_DecimalAsString pair, so exact decimal amounts can pass as text where a double would round
    /// them. The fields match the sale part of IOrderDocumentItem. Member order is part of the COM
    /// layout.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("816C7AE3-B2BF-4BAF-984A-A6149AE83C65")]
    public interface IOrderSaleItem
    {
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
        // Код умножаемого блюда
        string SoldWithDishCode { get; set; }
        // Название умножаемого блюда
        string SoldWithDishName { get; set; }
        // Внешний ean код умножаемого блюда
        string SoldWithDishOuterEanCode { get; set; }
        // Цена блюда
        double NomenclaturePrice { get; set; }
        // Цена блюда (строковое представление Decimal)
        string NomenclaturePrice_DecimalAsString { get; set; }
        // Количество блюда
        double NomenclatureAmount { get; set; }
        // Количество блюда (строковое представление Decimal)
        string NomenclatureAmount_DecimalAsString { get; set; }
        // Сумма с НДС
        double SumWithNds { get; set; }
        // Сумма с НДС(строковое представление Decimal)
        string SumWithNds_DecimalAsString { get; set; }
        // Сумма скидки
        double NomenclatureDiscountSum { get; set; }
        // Сумма скидки (строковое представление Decimal)
        string NomenclatureDiscountSum_DecimalAsString { get; set; }
        // НДС
        double Nds { get; set; }
        // НДС (строковое представление Decimal)
        string Nds_DecimalAsString { get; set; }
        // НДС %
        double NdsPercent { get; set; }
        // НДС % (строковое представление Decimal)
        string NdsPercent_DecimalAsString { get; set; }
    }
}
