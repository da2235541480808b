namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Read-only list of loaded transformations, as an array or walked with GetFirstTransformation and
	/// GetNextTransformation.
	/// </summary>
	[ComVisible(true)]
	[Guid("578C3EC0-4C77-4741-B96F-E743BE9CD59F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ITransformations
	{
		ITransformation[] TransformationArray { get; }
		ITransformation GetFirstTransformation();
		ITransformation GetNextTransformation();
	}
}
