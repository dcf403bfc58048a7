/*
 * Declares the COM interfaces for license options. IOpcja exposes one option, with string fields
 * as BSTR and dates as DateTime. IOpcje lets COM callers size, count and index the option list
 * that OpcjeLicencji manages over the license.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace lantero
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B68FD790-164C-4161-BBCC-19BD557A9D0F")]
    public interface IOpcja
    {        
        string OpcjaNr { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        string NrKatalogowy{ [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        DateTime DataSubskrypcji { get; set; }

        
        string Wartosc { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        
        DateTime DataWygasniecia { get; set; }
    }




    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("5278F7A5-84AE-4AC6-B622-E23D209CCC02")]
    public interface IOpcje
    {
        /// <summary>
        /// Grows the option list to at least count empty entries. A smaller or negative count
        /// leaves the list unchanged.
        /// </summary>
        void Init([MarshalAs(UnmanagedType.I4)] int count);
        /// <summary>
        /// Valid indexes run from 0 to Count-1, and the returned object is the live entry inside
        /// the license.
        /// </summary>
        IOpcja this[[MarshalAs(UnmanagedType.I4)] int index] { [return: MarshalAs(UnmanagedType.Interface)]  get; }

        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }
    }   

}
