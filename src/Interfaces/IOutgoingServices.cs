namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded outgoing service documents, as an array or walked with
	/// GetFirstOutgoingServiceData and GetNextOutgoingServiceData.
	/// </summary>
	[ComVisible(true)]
	[Guid("7B7399A3-62C2-4441-B22F-3B3A2F2714F2")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IOutgoingServices
	{
		IOutgoingServiceData[] OutgoingServiceData { get; }
		IOutgoingServiceData GetFirstOutgoingServiceData();
		IOutgoingServiceData GetNextOutgoingServiceData();
	}
}
