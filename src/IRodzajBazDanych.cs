/*
 * Declares a COM interface derived only from IUnknown that holds two string properties marshaled
 * as BSTR; callers reach it through IOsozEdiLic.RodzajBazDanych.
 */
using System;
using System.Runtime.InteropServices;

namespace lantero
{
    [Guid("FF306A2C-2061-4579-B263-FE322DE8C3B4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRodzajBazDanych
    {
        string Nazwa { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Symbol { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
