using System.Runtime.InteropServices;
using pritaLia.Interfaces;

namespace pritaLia
{
	/// <summary>
	/// COM-visible transformation document; its lines are those of ProductionDocument.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("925A263B-6850-47F3-BCD1-4F1DDBEB8352")]
	public class Transformation : ProductionDocument, ITransformation
	{
	}
}
