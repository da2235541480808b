/*
 * Exposes one record with a sum, card, payment type, card holder details, advance product and
 * activity type to COM clients as read-only values. Setters are internal, so only code in this
 * assembly fills an item. Several values also have a text form built from the same stored field.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using pritaLia.Interfaces;
using pritaLia.Internal;

namespace pritaLia
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("EE82C8D3-FFCE-4a24-A824-B271C4DF4C04")]
	public class ProfitTakingItem : IProfitTakingItem
	{
		#region Properties

		internal decimal SumDecimal { get; set; }

		public double Sum { get { return Decimal.ToDouble(SumDecimal); } }

		public string Sum_DecimalAsString { get { return XmlHelper.SaveDecimal(SumDecimal, 2); } }

		public string Card { get; internal set; }

		public string PaymentTypeId { get; internal set; }

		public string PaymentTypeName { get; internal set; }

		public string CardHolderCompanyINN { get; internal set; }

		public string CardHolderCompanyName { get; internal set; }

		public string CardHolderLastName { get; internal set; }

		public string CardHolderFirstName { get; internal set; }

		public string CardHolderMiddleName { get; internal set; }

		internal DateTime? cardHolderBirthday;

		/// <summary>
		/// Null when no birthday was set; otherwise the date alone in dd.MM.yyyy form, with the
		/// time of day dropped.
		/// </summary>
		public string CardHolderBirthday_DateTimeAsString { get { return (cardHolderBirthday != null) ? cardHolderBirthday.Value.ToString("dd.MM.yyyy") : null; } }

		public string CardHolderCode { get; internal set; }

		public string AdvanceProductName { get; internal set; }

		public string AdvanceProductCode { get; internal set; }

		public int TypeOfActivityCode { get; internal set; }

		/// <summary>
		/// Formats with the invariant culture, so the text does not depend on the machine's
		/// regional settings.
		/// </summary>
		public string TypeOfActivityCode_Int32AsString { get { return TypeOfActivityCode.ToString(CultureInfo.InvariantCulture); } }

		public string TypeOfActivityName { get; internal set; }
		#region Obsolete
		/// <summary>
		/// The four obsolete properties can still be set inside the assembly, but Equals does not
		/// compare them, so items that differ only here are equal.
		/// </summary>
		[Obsolete]
		public string DepartmentCode { get; internal set; }
		[Obsolete]
		public string DepartmentName { get; internal set; }
		[Obsolete]
		public string JuristicPersonINN { get; internal set; }
		[Obsolete]
		public string JuristicPersonName { get; internal set; }
	    #endregion
		#endregion
		#region operator

		/// <summary>
		/// Returns false at the first differing value. Strings use ordinal ==, SumDecimal compares
		/// by decimal value, and the nullable birthday is equal only when both are null or both
		/// hold the same DateTime.
		/// </summary>
		public override bool Equals(object obj)
		{
			var item = obj as ProfitTakingItem;
			if (item == null) return false;
			if (item.SumDecimal != SumDecimal) return false;
			if (item.Card != Card) return false;
			if (item.PaymentTypeId != PaymentTypeId) return false;
			if (item.PaymentTypeName != PaymentTypeName) return false;
			if (item.CardHolderCompanyINN != CardHolderCompanyINN) return false;
			if (item.CardHolderCompanyName != CardHolderCompanyName) return false;
			if (item.CardHolderLastName != CardHolderLastName) return false;
			if (item.CardHolderFirstName != CardHolderFirstName) return false;
			if (item.CardHolderMiddleName != CardHolderMiddleName) return false;
			if (item.CardHolderCode != CardHolderCode) return false;
			if (item.AdvanceProductName != AdvanceProductName) return false;
			if (item.AdvanceProductCode != AdvanceProductCode) return false;
			if (item.TypeOfActivityCode != TypeOfActivityCode) return false;
			if (item.TypeOfActivityName != TypeOfActivityName) return false;
			if (item.cardHolderBirthday != cardHolderBirthday) return false;
			return true;
		}

		/// <summary>
		/// Hashes PaymentTypeId, which Equals compares, so items that Equals treats as equal hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return PaymentTypeId == null ? 0 : PaymentTypeId.GetHashCode();
		}

		#endregion
	}
}
