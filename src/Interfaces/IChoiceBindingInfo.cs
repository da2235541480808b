namespace pritaLia.Interfaces
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Modifier bindings of one product, identified by ProductId or ProductArticle.
	/// </summary>
	[ComVisible(true)]
	[Guid("C46E8441-F2A8-45E5-AE12-C3EEEE70E37A")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IChoiceBindingInfo
	{
		string ProductId { get; set; }
		string ProductArticle { get; set; }
		IChoiceBinding[] Items { get; set; }
		void ItemsClearArray();
		void ItemsAddItem(IChoiceBinding item);
		IChoiceBinding ItemsGetFirstElement();
		IChoiceBinding ItemsGetNextElement();
	}
}
