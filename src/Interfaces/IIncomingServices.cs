namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded incoming service documents, as an array or walked with
	/// GetFirstIncomingServiceData and GetNextIncomingServiceData.
	/// </summary>
	[ComVisible(true)]
	[Guid("70A3BBAF-2938-4748-9B8A-0114E34C7BA1")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IIncomingServices
	{
		IIncomingServiceData[] IncomingServiceData { get; }
		IIncomingServiceData GetFirstIncomingServiceData();
		IIncomingServiceData GetNextIncomingServiceData();
	}
}
