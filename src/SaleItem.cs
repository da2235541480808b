/*
 * Represents one flattened sales line for COM callers: Convert copies line fields from a
 * SaleDataItem and header fields from its SaleData. The properties have internal setters, so apart
 * from the public decimal fields and AmountXML, callers can only read. Money and quantity values
 * live in decimal fields and are exposed as double, as a string via XmlHelper.SaveDecimal and, for
 * amount, as a writable XML string; integer codes also come as invariant-culture strings. Equals
 * compares the fields one by one, and GetHashCode uses Article alone.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
    /// <summary>
    /// Marked obsolete in favour of SaleDataItem; ClassInterfaceType.None leaves ISaleItem as the
    /// only COM view of it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("79209959-D44C-4f9f-93DF-29B77FD73C46")]
    [ComVisible(true)]
    [Obsolete("Используйте SaleDataItem")]
    public class SaleItem : ISaleItem
    {
        /// <summary>
        /// Internal setters mean only code in this assembly, such as Convert, can set these values.
        /// </summary>
        public int Operation { get; internal set; }

        /// <summary>
        /// Invariant culture fixes the negative sign, so an Operation of -5 always gives "-5"
        /// whatever the thread's culture.
        /// </summary>
        public string Operation_Int32AsString { get { return Operation.ToString(CultureInfo.InvariantCulture); } }

        public string OperationName { get; internal set; }

        public int WriteoffType { get; internal set; }

        public string WriteoffType_Int32AsString { get { return WriteoffType.ToString(CultureInfo.InvariantCulture); } }

        public string WriteoffTypeName { get; internal set; }

        public string StoreCode { get; internal set; }

        public string StoreName { get; internal set; }

        public string AccountingCategory { get; internal set; }

        public string AccountingCategoryCode { get; internal set; }

        /// <summary>
        /// A public field rather than a property; Amount, Amount_DecimalAsString and AmountXML all
        /// read from it.
        /// </summary>
        public decimal amountDecimal;

        /// <summary>
        /// The cast to double may round: a decimal carries up to 28-29 significant digits, a double
        /// about 15-17.
        /// </summary>
        public double Amount { get { return (double) amountDecimal; } }

        /// <summary>
        /// Passes 4 as the second SaveDecimal argument where the money strings below pass 2.
        /// </summary>
        public string Amount_DecimalAsString { get { return XmlHelper.SaveDecimal(amountDecimal, 4); } }

        /// <summary>
        /// The one string member that writes the amount; get returns the same text as
        /// Amount_DecimalAsString, and set replaces amountDecimal with what XmlHelper.LoadDecimal
        /// parses.
        /// </summary>
        public string AmountXML
        {
            get { return XmlHelper.SaveDecimal(amountDecimal, 4); }
            set { amountDecimal = XmlHelper.LoadDecimal(value); }
        }

        public string Article { get; internal set; }

        public string Nomenclature { get; internal set; }

        public int NomenclatureType { get; internal set; }

        public string NomenclatureType_Int32AsString { get { return NomenclatureType.ToString(CultureInfo.InvariantCulture); } }

        public string NomenclatureTypeName { get; internal set; }

        public string NomenclatureOuterEanCode { get; internal set; }

        public string MeasureUnitCode { get; internal set; }

        public string MeasureUnitName { get; internal set; }

        /// <summary>
        /// Like amountDecimal, a public field read by both the double and the string views below
        /// it.
        /// </summary>
        public decimal priceWithNdsDecimal;

        public double PriceWithNds { get { return (double) priceWithNdsDecimal; } }

        /// <summary>
        /// The price, sum, Nds and cost strings all pass 2 to SaveDecimal, unlike Amount's 4.
        /// </summary>
        public string PriceWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(priceWithNdsDecimal, 2); } }

        public decimal sumWithNdsDecimal;

        public double SumWithNds { get { return (double) sumWithNdsDecimal; } }

        public string SumWithNds_DecimalAsString { get { return XmlHelper.SaveDecimal(sumWithNdsDecimal, 2); } }

        public decimal ndsDecimal;

        public double Nds { get { return (double) ndsDecimal; } }

        public string Nds_DecimalAsString { get { return XmlHelper.SaveDecimal(ndsDecimal, 2); } }

        public decimal ndsPercentDecimal;

        public double NdsPercent { get { return (double) ndsPercentDecimal; } }

        public string NdsPercent_DecimalAsString { get { return XmlHelper.SaveDecimal(ndsPercentDecimal, 2); } }

        public decimal costPriceByUnitDecimal;

        public double CostPriceByUnit { get { return (double) costPriceByUnitDecimal; } }

        public string CostPriceByUnit_DecimalAsString { get { return XmlHelper.SaveDecimal(costPriceByUnitDecimal, 2); } }

        public decimal costPriceDecimal;

        public double CostPrice { get { return (double) costPriceDecimal; } }

        public string CostPrice_DecimalAsString { get { return XmlHelper.SaveDecimal(costPriceDecimal, 2); } }

        public string DepartmentCode  { get; internal set; }

        public string DepartmentName { get; internal set; }

        public string JuristicPersonINN { get; internal set; }

        public string JuristicPersonName { get; internal set; }

        public string SoldWithDishCode { get; internal set; }

        public string SoldWithDishName { get; internal set; }

        public string SoldWithDishOuterEanCode { get; internal set; }

        /// <summary>
        /// Store, department and juristic-person fields come from saleData and the rest from
        /// saleDataItem, so every line of one document repeats the same header values. Decimal
        /// fields are copied directly, so no double conversion touches them.
        /// </summary>
        internal static SaleItem Convert(SaleDataItem saleDataItem, SaleData saleData)
        {
            return new SaleItem
            {
                Operation = saleDataItem.Operation,
                OperationName = saleDataItem.OperationName,
                WriteoffType = saleDataItem.WriteoffType,
                WriteoffTypeName = saleDataItem.WriteoffTypeName,
                StoreCode = saleData.StoreCode,
                StoreName = saleData.StoreName,
                AccountingCategory = saleDataItem.AccountingCategory,
                AccountingCategoryCode = saleDataItem.AccountingCategoryCode,
                MeasureUnitCode = saleDataItem.MeasureUnitCode,
                MeasureUnitName = saleDataItem.MeasureUnitName,
                NomenclatureType = saleDataItem.NomenclatureType,
                NomenclatureTypeName = saleDataItem.NomenclatureTypeName,
                NomenclatureOuterEanCode = saleDataItem.NomenclatureOuterEanCode,
                amountDecimal = saleDataItem.amountDecimal,
                Article = saleDataItem.Article,
                Nomenclature = saleDataItem.Nomenclature,
                priceWithNdsDecimal = saleDataItem.priceWithNdsDecimal,
                sumWithNdsDecimal = saleDataItem.sumWithNdsDecimal,
                ndsDecimal = saleDataItem.ndsDecimal,
                ndsPercentDecimal = saleDataItem.ndsPercentDecimal,
                costPriceByUnitDecimal = saleDataItem.costPriceByUnitDecimal,
                costPriceDecimal = saleDataItem.costPriceDecimal,
                DepartmentCode = saleData.DepartmentCode,
                DepartmentName = saleData.DepartmentName,
                JuristicPersonINN = saleData.JuristicPersonINN,
                JuristicPersonName = saleData.JuristicPersonName,
                SoldWithDishCode = saleDataItem.SoldWithDishCode,
                SoldWithDishName = saleDataItem.SoldWithDishName,
                SoldWithDishOuterEanCode = saleDataItem.SoldWithDishOuterEanCode,
            };
        }

        /// <summary>
        /// Compares fields in a fixed order and returns false at the first mismatch; a null or
        /// non-SaleItem argument is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as SaleItem;
            if (other == null)
                return false;
            // The two-argument Equals is the static object.Equals: it boxes ints and decimals and
            // treats two nulls as equal, so two rows with null text in a field still match on it.
            if (!Equals(other.Operation, Operation))
                return false;
            // Strings compare by ordinal, case-sensitive value, so "Sale" and "sale" differ.
            if (!Equals(other.OperationName, this.OperationName))
                return false;
            if (!Equals(other.WriteoffType, WriteoffType))
                return false;
            if (!Equals(other.WriteoffTypeName, WriteoffTypeName))
                return false;
            if (!Equals(other.StoreCode, StoreCode))
                return false;
            if (!Equals(other.StoreName, StoreName))
                return false;
            if (!Equals(other.AccountingCategory, AccountingCategory))
                return false;
            if (!Equals(other.AccountingCategoryCode, AccountingCategoryCode))
                return false;
            // Decimal equality is by value, so an amount of 1.0m equals 1.00m though their scales
            // differ.
            if (!Equals(other.amountDecimal, amountDecimal))
                return false;
            if (!Equals(other.Article, Article))
                return false;
            if (!Equals(other.Nomenclature, Nomenclature))
                return false;
            if (!Equals(other.NomenclatureType, NomenclatureType))
                return false;
            if (!Equals(other.NomenclatureTypeName, NomenclatureTypeName))
                return false;
            if (!Equals(other.NomenclatureOuterEanCode, NomenclatureOuterEanCode))
                return false;
            if (!Equals(other.MeasureUnitCode, MeasureUnitCode))
                return false;
            if (!Equals(other.MeasureUnitName, MeasureUnitName))
                return false;
            if (!Equals(other.priceWithNdsDecimal, priceWithNdsDecimal))
                return false;
            if (!Equals(other.sumWithNdsDecimal, sumWithNdsDecimal))
                return false;
            if (!Equals(other.ndsDecimal, ndsDecimal))
                return false;
            if (!Equals(other.ndsPercentDecimal, ndsPercentDecimal))
                return false;
            if (!Equals(other.costPriceByUnitDecimal, costPriceByUnitDecimal))
                return false;
            if (!Equals(other.costPriceDecimal, costPriceDecimal))
                return false;
            if (!Equals(other.DepartmentCode, DepartmentCode))
                return false;
            if (!Equals(other.DepartmentName, DepartmentName))
                return false;
            if (!Equals(other.JuristicPersonINN, JuristicPersonINN))
                return false;
            if (!Equals(other.JuristicPersonName, JuristicPersonName))
                return false;
            if (!Equals(other.SoldWithDishCode, SoldWithDishCode))
                return false;
            if (!Equals(other.SoldWithDishName, SoldWithDishName))
                return false;
            return true;
        }

        /// <summary>
        /// Hashes Article, which Equals compares, so rows that Equals treats as equal hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // A null Article hashes to 0 instead of throwing; rows sharing an Article but
            // differing elsewhere collide, and Equals then separates them.
            return Article == null ? 0 : Article.GetHashCode();
        }
    }
}
