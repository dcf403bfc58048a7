/*
 * Declares a COM interface derived only from IUnknown, with two integer properties and three
 * strings passed as BSTR. IOsozEdiLic.Produkt returns it, and its accessors take consecutive
 * vtable slots in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace lantero
{
    /// <summary>
    /// Product
    /// </summary>
    [Guid("F66D6360-A79C-4CA8-9669-D823D87CEEF7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProdukt
    {
        int IdProduktu { get; set; }

        string Symbol { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Opis { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        int IdAplikacji { get; set; }
    }
}
