using System;

using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// Dual COM interface for one production line, read-only. It carries only cost values, with no
    /// sale price or sum. Doubles have Decimal string pairs for exact amounts. The TargetDish
    /// fields name the dish the product went into.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("69EE2C63-FB80-4C21-BC55-6E00D9306796")]
    public interface IProductionItem
    {
        // Код операции
        int Operation { get; }
        // Код операции (строковое представление Int32)
        string Operation_Int32AsString { get; }
        // Название операции
        string OperationName { get; }
        // Код склада
        string StoreCode { get; }
        // Название склада
        string StoreName { get; }
        // Идентификатор (артикул) продукта
        string Article { get; }
        // Название продукта
        string Nomenclature { get; }
        // Тип продукта(0 – блюдо, 1 – товар, 2 – набор блюд)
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
        /// Obsolete; kept so the positions of the members above stay fixed. Read DepartmentCode
        /// from IProduction.
        /// </summary>
        [Obsolete()]
        string DepartmentCode { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read DepartmentName from IProduction.
        /// </summary>
        [Obsolete()]
        string DepartmentName { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read JuristicPersonINN from IProduction.
        /// </summary>
        [Obsolete()]
        string JuristicPersonINN { get; }

        /// <summary>
        /// Obsolete; kept for the interface layout. Read JuristicPersonName from IProduction.
        /// </summary>
        [Obsolete()]
        string JuristicPersonName { get; }

        #endregion
    }
}
