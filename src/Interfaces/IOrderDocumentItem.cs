using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one flat row of IOrdersDocument.OrderDocumentItems. A single row
    /// shape covers sales, payments, discounts and write-offs, and ItemTypeCode and ItemTypeName
    /// say which kind of row it is. Fields that do not belong to a row's kind are not part of that
    /// row's data. For example, PaymentSum on a sale row or the NomenclatureAmount on a payment row
    /// carries nothing for that row. Each row repeats the order header (number, id, check, closing
    /// time, TypeOfActivity), so a row can be read without its IOrder. The sale fields match
    /// IOrderSaleItem and the payment fields match IOrderPaymentItem. Every double, int, bool and
    /// DateTime has a string pair for clients that pass values as text. Keep the two halves of each
    /// pair consistent when filling a row. Member order is part of the COM layout.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("94B13FA3-1819-4064-89BA-112B967ABB8B")]
    public interface IOrderDocumentItem
    {
        // Имя типа строки
        string ItemTypeName { get; set; }
        // Код типа строки
        int ItemTypeCode { get; set; }
        // Код типа строки (строковое предстваление Int32)
        string ItemTypeCode_Int32AsString { get; set; }
        // Номер заказа
        int OrderNumber { get; set; }
        // Номер заказа (строковое представление Int32)
        string OrderNumber_Int32AsString { get; set; }
        // Ид заказа
        string OrderId { get; set; }
        // Номер чека
        string CheckNumber { get; set; }
        // Время закрытия заказа
        DateTime OrderClosed { get; set; }
        // Время закрытия заказа (строковое представление DateTime)
        string OrderClosed_DateTimeAsString { get; set; }
        // Код ТТ
        int TypeOfActivity { get; set; }
        // Код ТТ (строковое представление Int32)
        string TypeOfActivity_Int32AsString { get; set; }
        // Код события 
        int OrderServiceType { get; set; }
        // Код события (строковое представление Int32)
        string OrderServiceType_Int32AsString { get; set; }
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
        // Сумма с НДС (строковое представление Decimal)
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
        // Код вида оплаты
        string PaymentTypeId { get; set; }
        // Название вида оплаты
        string PaymentTypeName { get; set; }
        // Сумма оплаты
        double PaymentSum { get; set; }
        // Сумма оплаты (строковое представление Decimal)
        string PaymentSum_DecimalAsString { get; set; }
        // Является ли платеж фискальным
        bool IsPaymentFiscal { get; set; }
        // Является ли платеж фискальным (строковое представление Boolean)
        string IsPaymentFiscal_BooleanAsString { get; set; }
        // Код контрагента
        string CounteragentCode { get; set; }
        // Название контрагента
        string CounteragentName { get; set; }
        // Категория карточки
        string CardTypeName { get; set; }
        // Код скидки
        string DiscountId { get; set; }
        // Название скидки
        string DiscountName { get; set; }
        // Сумма скидки
        double DiscountSum { get; set; }
        // Сумма скидки (строковое представление Decimal)
        string DiscountSum_DecimalAsString { get; set; }
        // Код причины списания
        string RemovalTypeId { get; set; }
        // Название причины списания
        string RemovalTypeName { get; set; }
    }
}
