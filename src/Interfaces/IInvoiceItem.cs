using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one line of an incoming invoice or packing document, read through
    /// IOutgoingServiceData.InvoiceItems. The Guid fixes its identity for COM clients. Early-bound
    /// clients depend on the member order, so new members go at the end and none are reordered or
    /// removed. Every member is read-only, so a client can read a line but not fill it. Each double
    /// has a paired *_DecimalAsString property that carries the same value as text, because a
    /// double cannot hold every decimal exactly. The Int32 pair does the same for NomenclatureType.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("66B8DB30-8C90-433F-91DE-F1880EA66669")]
    public interface IInvoiceItem
    {
        // Номер товара у поставщика
        string Article { get; }
        // Название товара у поставщика
        string Nomenclature { get; }
        // Тип номенклатуры (0 - блюдо, 1 - товар, 2 - набор)
        int NomenclatureType { get; }
        // Тип номенклатуры (строковое представление Int32)
        string NomenclatureType_Int32AsString { get; }
        // Тип номенклатуры (название)
        string NomenclatureTypeName { get; }
        // Внешний ean код
        string NomenclatureOuterEanCode { get; }
        // Код единицы измерения
        string MeasureUnitCode { get; }
        // Название единицы измерения
        string MeasureUnitName { get; }
        // Код склада
        string StoreCode { get; }
        // Название склада
        string StoreName { get; }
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
        // Код тары
        string OuterProductCode { get; }
        // Название тары
        string OuterProductName { get; }
        // Код упаковки
        string ContainerCode { get; }
        // Название упаковки
        string ContainerName { get; }
        // Количество в таре
        double AmountInContainer { get; }
        // Количество в таре (строковое представление Decimal)
        string AmountInContainer_DecimalAsString { get; }
        // Номер ГТД
        string CustomsDeclarationNumber { get; }
        // Код алкогольной категории
        string AlcoCategoryCode { get; }
        // Наименование юр. лица производителя
        string ProducerJurPersonName { get; }
        // ИНН юр лица производителя
        string ProducerJurPersonInn { get; }
        // КПП юр лица производителя
        string ProducerJurPersonKpp { get; }
        // Код подразделения
        string DepartmentCode { get; }

        #region Obsolete members

        /// <summary>
        /// Obsolete members stay declared so the slots of the members above keep their positions
        /// for early-bound clients. Department data is read from the enclosing document instead.
        /// </summary>
        [Obsolete()]
        string DepartmentName { get; }

        /// <summary>
        /// Kept only to preserve the interface layout; the document-level JuristicPersonINN holds
        /// this value.
        /// </summary>
        [Obsolete()]
        string JuristicPersonINN { get; }

        /// <summary>
        /// Kept only to preserve the interface layout; the document-level JuristicPersonName holds
        /// this value.
        /// </summary>
        [Obsolete()]
        string JuristicPersonName { get; }

        #endregion
    }
}
