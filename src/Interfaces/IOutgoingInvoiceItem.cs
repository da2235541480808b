using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one line of an outgoing invoice, read-only. Operation and
    /// WriteoffType come as a code with an Int32 string and a name. Each line carries both the sale
    /// values (price, sum and VAT with VAT included) and the cost values (CostPriceByUnit and
    /// CostPrice). NdsProductPercent is the product's own VAT rate and can differ from NdsPercent
    /// on the line. The TargetDish fields name the dish the product went into. Every double has a
    /// Decimal string pair for exact amounts.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("71C5D142-9827-4B4D-8AC1-103C677FCD66")]
    public interface IOutgoingInvoiceItem
    {
        // Код операции
        int Operation { get; }
        // Код операции (строковое представление Int32)
        string Operation_Int32AsString { get; }
        // Название операции
        string OperationName { get; }
        // Тип списания
        int WriteoffType { get; }
        // Тип списания (строковое представление Int32)
        string WriteoffType_Int32AsString { get; }
        // Название типа списания
        string WriteoffTypeName { get; }
        // Код склада
        string StoreCode { get; }
        // Название склада
        string StoreName { get; }
        // Идентификатор (артикул) продукта
        string Article { get; }
        // Название продукта
        string Nomenclature { get; }
        // Тип продукта (0 - блюдо, 1 - товар, 2 - набор блюд)
        int NomenclatureType { get; }
        // Тип продукта (строковое представление Int32)
        string NomenclatureType_Int32AsString { get; }
        // Название типа продукта
        string NomenclatureTypeName { get; }
        // Внешний ean код продукта
        string NomenclatureOuterEanCode { get; }
        // Код единицы измерения
        string MeasureUnitCode { get; }
        // Название единицы измерения
        string MeasureUnitName { get; }
        // Категория учета
        string AccountingCategory { get; }
        // Код категории учета
        string AccountingCategoryCode { get; }
        // Количество
        double Amount { get; }
        // Количество (строковое представление Decimal)
        string Amount_DecimalAsString { get; }
        // Цена с НДС
        double PriceWithNds { get; }
        // Цена с НДС (строковое представление Decimal)
        string PriceWithNds_DecimalAsString { get; }
        // Сумма с НДС
        double SumWithNds { get; }
        // Сумма с НДС (строковое представление Decimal)
        string SumWithNds_DecimalAsString { get; }
        // НДС
        double Nds { get; }
        // НДС (строковое представление Decimal)
        string Nds_DecimalAsString { get; }
        // НДС %
        double NdsPercent { get; }
        // НДС % (строковое представление Decimal)
        string NdsPercent_DecimalAsString { get; }
        // Себестоимость за единицу
        double CostPriceByUnit { get; }
        // Себестоимость за единицу (строковое представление Decimal)
        string CostPriceByUnit_DecimalAsString { get; }
        // Себестоимость
        double CostPrice { get; }
        // Себестоимость (строковое представление Decimal)
        string CostPrice_DecimalAsString { get; }
        // НДС % продукта
        double NdsProductPercent { get; }
        // НДС % продукта (строковое представление Decimal)
        string NdsProductPercent_DecimalAsString { get; }
        // Название целевого блюда
        string TargetDishName { get; }
        // Код целевого блюда
        string TargetDishCode { get; }
        // Внешний ean код целевого блюда
        string TargetDishOuterEanCode { get; }
        // Категория учета целевого блюда
        string TargetDishAccountingCategoryName { get; }
        // Код категории учета целевого блюда
        string TargetDishAccountingCategoryCode { get; }

        #region Obsolete members

        /// <summary>
        /// Obsolete; kept only so the positions of the members above stay fixed. Read
        /// DepartmentCode from IOutgoingInvoice.
        /// </summary>
        [Obsolete]
        string DepartmentCode { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read DepartmentName from IOutgoingInvoice.
        /// </summary>
        [Obsolete]
        string DepartmentName { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read JuristicPersonINN from IOutgoingInvoice.
        /// </summary>
        [Obsolete]
        string JuristicPersonINN { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read JuristicPersonName from IOutgoingInvoice.
        /// </summary>
        [Obsolete]
        string JuristicPersonName { get; }

        #endregion
    }
}
