/*
 * Declares a COM interface derived only from IUnknown, with an integer Id and a BSTR Nazwa;
 * IOsozEdiLic.Serwer returns it.
 */
using System;
using System.Runtime.InteropServices;

namespace lantero
{
    [Guid("FCAB7427-0966-4047-AF35-C9AF09113B07"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISerwer
    {
        int Id { get; set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
