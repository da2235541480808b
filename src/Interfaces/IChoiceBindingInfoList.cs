/*
 * Declares the dual COM view of the per-product binding list that ChoiceBindingInfoList
 * implements. It has an Items array and clear, add and first/next members like the other lists.
 */
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// List of per-product modifier bindings, used for import.
    /// </summary>
    [ComVisible(true)]
    [Guid("2EB8A1B7-7C4C-4E53-8D41-17DDD2A782B6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IChoiceBindingInfoList
    {
        IChoiceBindingInfo[] Items { get; set; }
        void ItemsClearArray();
        void ItemsAddItem(IChoiceBindingInfo item);
        IChoiceBindingInfo ItemsGetFirstElement();
        IChoiceBindingInfo ItemsGetNextElement();
    }
}
