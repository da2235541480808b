namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded productions, as an array or walked with GetFirstProduction and
	/// GetNextProduction.
	/// </summary>
	[ComVisible(true)]
	[Guid("4AFC4541-2E5E-4525-98D4-BD5FE02B6CD5")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IProductions
	{
		IProduction[] ProductionArray { get; }
		IProduction GetFirstProduction();
		IProduction GetNextProduction();
	}
}
