/*
 * Declares a COM interface derived only from IUnknown, with one integer identifier and two string
 * properties marshaled as BSTR; IOsozEdiLic.Pakiet returns it.
 */
using System;
using System.Runtime.InteropServices;

namespace lantero
{
    [Guid("11F51AFF-95BD-4554-8032-DCE68E2220AC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPakiet
    {
        int IdPakiet { get; set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Opis { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
