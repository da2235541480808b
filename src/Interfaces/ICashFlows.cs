namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Settable list of cash flow documents. Restart a GetFirstCashFlow/GetNextCashFlow walk after
	/// Clear or Add.
	/// </summary>
	[ComVisible(true)]
	[Guid("13C21772-2008-406B-9675-A4C1CC9BEF80")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICashFlows
	{
		ICashFlow[] CashFlowArray { get; set; }
		void ClearCashFlowArray();
		void AddCashFlowArray(ICashFlow item);
		ICashFlow GetFirstCashFlow();
		ICashFlow GetNextCashFlow();
	}
}
