using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    /// <summary>
    /// One modifier bound to a product, identified by Id or Article. IsGroupModifierHasValue tells
    /// an unset flag from false.
    /// </summary>
    [ComVisible(true)]
    [Guid("5E08A8B4-32DE-4365-BD94-1DD15FE79300")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IChoiceBinding
    {
        string Id { get; set; }
        string Article { get; set; }
        bool IsGroupModifier { get; set; }
        bool IsGroupModifierHasValue { get; }
        double MinAmount { get; set; }
        double MaxAmount { get; set; }
    }
}
