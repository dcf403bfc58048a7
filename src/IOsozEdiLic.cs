/*
 * Declares a COM interface derived only from IUnknown that exposes string, date and integer
 * properties, plus read-only references to other interfaces in this namespace (IProdukt, IPakiet,
 * IRodzajBazDanych, ISerwer and others). Clients call it through the vtable, so each getter and
 * setter takes a slot in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace lantero
{
    /// <summary>
    /// The fixed Guid is the IID that clients query for. InterfaceIsIUnknown provides no IDispatch,
    /// so only early-bound callers can use this interface, and adding, removing or reordering
    /// members shifts the slots that existing clients rely on.
    /// </summary>
    [Guid("3FE6CAE0-5354-4BF9-B222-E01A4689AE40"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOsozEdiLic
    {
        string IdLic { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NrLic { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Lice { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This DateTime has no MarshalAs attribute, so it crosses the COM boundary as an OLE
        /// Automation DATE.
        /// </summary>
        DateTime DataWygenerowania { get; set; }

        DateTime DataModyfikacji { get; set; }

        DateTime DataSubskrypcji { get; set; }

        int LiczbaStanowisk { get; set; }

        string Status { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Schemat { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string Czzp { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A getter-only interface property returns an interface pointer, and under COM rules the
        /// caller owns that reference and must release it.
        /// </summary>
        IKlient Klient { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IKlient Opiekun { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IProdukt Produkt { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IPakiet Pakiet { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IRodzajBazDanych RodzajBazDanych { [return: MarshalAs(UnmanagedType.Interface)] get; }

        ISerwer Serwer { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IOpcje OpcjeLicencji { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IModuly ModulyLicencji { [return: MarshalAs(UnmanagedType.Interface)] get; }

        string IdGrReplikacji { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
