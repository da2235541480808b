namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded write-offs, as an array or walked with GetFirstWriteoff and
	/// GetNextWriteoff.
	/// </summary>
	[ComVisible(true)]
	[Guid("98EE6F7C-4581-4CBD-8D68-A346DDFE3EEA")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IWriteoffs
	{
		IWriteoff[] WriteoffArray { get; }
		IWriteoff GetFirstWriteoff();
		IWriteoff GetNextWriteoff();
	}
}
