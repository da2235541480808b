/*
 * Declares the dual COM view of one disassembly line: the operation and store, the product and its
 * cost values, and the container it sits in, each one settable by the client.
 */
namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// One disassembly line. AmountInContainer reads 0 when unset; AmountInContainerHasValue tells an
	/// unset value from a real 0.
	/// </summary>
	[ComVisible(true)]
	[Guid("05725F64-CE59-40A6-BCB5-C3E8C0688043")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDisassembleItem
	{
		int Operation { get; set; }
		string OperationName { get; set; }
		string StoreCode { get; set; }
		string StoreName { get; set; }
		string Article { get; set; }
		string Nomenclature { get; set; }
		int NomenclatureType { get; set; }
		string NomenclatureTypeName { get; set; }
		string NomenclatureOuterEanCode { get; set; }
		string MeasureUnitCode { get; set; }
		string MeasureUnitName { get; set; }
		string AccountingCategory { get; set; }
		string AccountingCategoryCode { get; set; }
		double Amount { get; set; }
		double CostPriceByUnit { get; set; }
		double CostPrice { get; set; }
		double NdsProductPercent { get; set; }
		string ContainerCode { get; set; }
		string ContainerName { get; set; }
		double AmountInContainer { get; set; }
		bool AmountInContainerHasValue { get; }
		/// <summary>
		/// This percentage has no HasValue twin, unlike AmountInContainer, so a 0 here has no
		/// separate unset state.
		/// </summary>
		double MainProductAmountPercent { get; set; }
	}
}
