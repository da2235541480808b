namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded profit takings, as an array or walked with GetFirstProfitTaking and
	/// GetNextProfitTaking.
	/// </summary>
	[ComVisible(true)]
	[Guid("4CA2DD47-89D9-44FB-99CC-94BBE7BA0714")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IProfitTakings
	{
		IProfitTaking[] ProfitTakingArray { get; }
		IProfitTaking GetFirstProfitTaking();
		IProfitTaking GetNextProfitTaking();
	}
}
