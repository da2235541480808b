using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// COM-visible production document; its lines are those of ProductionDocument.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("17B28DD6-0FFF-46A7-BCB9-ABE271E40DC6")]
	public class Production : ProductionDocument, IProduction
	{
	}
}
