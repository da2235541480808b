namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded internal transfers, as an array or walked with GetFirstInternalTransfer
	/// and GetNextInternalTransfer.
	/// </summary>
	[ComVisible(true)]
	[Guid("92FBF70B-036F-46AA-8BDB-1ECE1E119572")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IInternalTransfers
	{
		IInternalTransfer[] InternalTransferArray { get; }
		IInternalTransfer GetFirstInternalTransfer();
		IInternalTransfer GetNextInternalTransfer();
	}
}
