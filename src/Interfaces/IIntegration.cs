/*
 * Declares a COM-visible integration object that imports and exports nomenclature, groups,
 * products, choice bindings, price lists and assembly charts. Only Connect takes a server and
 * credentials. The import and export methods take none, so they depend on state Connect leaves on
 * the same object, and Connect has to be called first.
 */
namespace pritaLia.Interfaces
{
    using System;
    using System.Runtime.InteropServices;


    [ComVisible(true)]
    [Guid("F2132F5E-14C5-42BC-9F6B-BEC2E1E72574")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IIntegration
    {
        void Connect(string server, string login, string password);

        void ImportNomenclature([MarshalAs(UnmanagedType.IDispatch)] INomenclature nomenclature, int importType);

        void ImportGroups([MarshalAs(UnmanagedType.IDispatch)] INomenclature nomenclature, int importType);

        void ImportProducts([MarshalAs(UnmanagedType.IDispatch)] INomenclature nomenclature, bool importChoiceBindigs, int importType);

        void ImportChoiceBindings([MarshalAs(UnmanagedType.IDispatch)] IChoiceBindingInfoList сhoiceBindingList);

        INomenclature ExportNomenclature(bool includeDeleted);

        void ImportPriceList([MarshalAs(UnmanagedType.IDispatch)] ITreeMenuChangeDocument document);

        ITreeMenuChangeDocument ExportPriceList(string number);

        void ImportAssemblyCharts([MarshalAs(UnmanagedType.IDispatch)] IAssemblyChartList assemblyCharts);

        IAssemblyChartList ExportAssemblyCharts(bool allHistory);
    }
}
