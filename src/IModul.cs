/*
 * Declares the COM interfaces for license modules. IModul exposes one module entry, and IModuly is
 * the collection accessor that ModulyLicencji implements over the license's module list.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace lantero
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("FF7F4A54-9993-489E-98EF-9CB8EE52EFB2")]
    public interface IModul
    {
        
        string ModulNr { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }


        
        string NrKatalogowy { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }


        DateTime DataSubskrypcji { get; set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4B8864E9-9683-41B9-97E2-6D715FA726C3")]
    public interface IModuly
    {
        /// <summary>
        /// Pads the module list to at least count entries and never removes any. Call it before
        /// indexing past the current Count.
        /// </summary>
        void Init([MarshalAs(UnmanagedType.I4)] int count);

        
        /// <summary>
        /// Returns the stored module object for index 0..Count-1, so property changes reach the
        /// license data.
        /// </summary>
        IModul this[[MarshalAs(UnmanagedType.I4)] int index] { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        int Count { [return: MarshalAs(UnmanagedType.I4)]  get; }
    }

}
