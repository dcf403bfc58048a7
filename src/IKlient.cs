/*
 * COM interface, based on IUnknown, for a client's data fields, with strings marshalled as BSTR.
 * KlientClass implements it, and the license returns it for both the client and the opiekun
 * element.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace lantero
{
    [Guid("2BF4B2C5-2BEC-4A7B-AB70-9F228470D757")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IKlient
    {
        string IdKntKs { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        string Adres { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        string NIP { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        string Koncesja { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Integer year field, passed without an explicit marshalling attribute.
        /// </summary>
        int RokDzialalnosci { get; set; }
    }
}
