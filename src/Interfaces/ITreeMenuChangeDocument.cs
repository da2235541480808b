/*
 * Unlike the other document interfaces, both interfaces here are read-write: a COM client builds a
 * menu change document by setting header fields and filling its items. Items can be replaced
 * wholesale through the Items property, or managed with ItemsClearArray and ItemsAddItem. They are
 * read back with the ItemsGetFirstElement/ItemsGetNextElement pair.
 */
using System;
using System.Runtime.InteropServices;

namespace pritaLia.Interfaces
{
    #region ITreeMenuChangeDocument
    [System.Runtime.InteropServices.GuidAttribute("43607DCE-FA42-4A15-81C1-F52D5A2AE645")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ITreeMenuChangeDocument
    {
        string Number { get; set; }
        DateTime Date { get; set; }

        Boolean Deleted { get; set; }        
        Boolean Processed { get; set; }
        
        Boolean DeletePreviousMenu { get; set; }        

        string ConceptionCode { get; set; }        
        string Comment { get; set; }
       
        Boolean IncludeAllModifiers { get; set; }

        ITreeMenuChangeDocumentItem[] Items { get; set; }
        void ItemsClearArray();
        void ItemsAddItem(ITreeMenuChangeDocumentItem item);
        ITreeMenuChangeDocumentItem ItemsGetFirstElement();
        ITreeMenuChangeDocumentItem ItemsGetNextElement();
    }    
    #endregion ITreeMenuChangeDocument

    #region ITreeMenuChangeDocumentItem
    [System.Runtime.InteropServices.GuidAttribute("3BD15D60-1587-4C0D-813C-BD525D04A46A")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface ITreeMenuChangeDocumentItem
    {
        string ProductId { get; set; }
        string ProductArticle { get; set; }        

        Boolean Including { get; set; }
        Double NewPrice { get; set; }
        /// <summary>
        /// Double and Int32 cannot hold null, so NewPrice and Num alone cannot show whether they
        /// were set. The read-only HasValue flags are how the interface reports that, and with no
        /// setter a client cannot assign them directly.
        /// </summary>
        Boolean NewPriceHasValue { get; }

        Int32 Num { get; set; }
        Boolean NumHasValue { get; }

        string DepartmentId { get; set; }

        string Category { get; set; }        
    }
    #endregion ITreeMenuChangeDocumentItem
}
