/*
 * Defines the XML model of a license document and the objects that hand it to COM callers.
 * XmlSerializer fills OsozEdiLic and its nested client, product, package, database-kind, server,
 * option and module classes from matching elements. The get-only interface properties create an
 * empty child object on first read, so callers never receive null. Options and modules are reached
 * through OpcjeLicencji and ModulyLicencji. These wrappers hold a reference to the license and
 * work directly on its serialized lists, so Init and indexer results are the same objects a later
 * serialization would write.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace lantero
{
    /// <summary>
    /// Root object that XmlSerializer builds from the license element. The lower-case child
    /// properties are the serialized slots. The capitalized get-only properties below return the
    /// same objects through interfaces.
    /// </summary>
    [XmlRoot(ElementName = "licencja", Namespace = "http://www.mitaria.pl/ks")]
    public class OsozEdiLic : IOsozEdiLic
    {
        [XmlElement(ElementName = "id-lic", Namespace = "http://www.mitaria.pl/ks")]
        public string IdLic
        {
            get;
            set;
        }

        [XmlElement(ElementName = "nr-lic", Namespace = "http://www.mitaria.pl/ks")]
        public string NrLic
        {
            get;
            set;
        }

        [XmlElement(ElementName = "lice", Namespace = "http://www.mitaria.pl/ks")]
        public string Lice
        {
            get;
            set;
        }

        /// <summary>
        /// Read as xs:dateTime text. When the element is absent, the property keeps
        /// default(DateTime).
        /// </summary>
        [XmlElement(ElementName = "data-wygenerowania", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataWygenerowania
        {
            get;
            set;
        }

        [XmlElement(ElementName = "data-modyfikacji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataModyfikacji
        {
            get;
            set;
        }

        [XmlElement(ElementName = "data-subskrypcji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataSubskrypcji
        {
            get;
            set;
        }

        /// <summary>
        /// An absent element leaves 0. Text that is not an integer makes Deserialize throw.
        /// </summary>
        [XmlElement(ElementName = "liczba-stanowisk", Namespace = "http://www.mitaria.pl/ks")]
        public int LiczbaStanowisk
        {
            get;
            set;
        }

        [XmlElement(ElementName = "status", Namespace = "http://www.mitaria.pl/ks")]
        public string Status
        {
            get;
            set;
        }

        [XmlElement(ElementName = "schemat", Namespace = "http://www.mitaria.pl/ks")]
        public string Schemat
        {
            get;
            set;
        }

        [XmlElement(ElementName = "czzp", Namespace = "http://www.mitaria.pl/ks")]
        public string Czzp
        {
            get;
            set;
        }


        /// <summary>
        /// Both klient and opiekun use KlientClass, so the two elements share one child layout.
        /// </summary>
        [XmlElement(ElementName = "klient", Namespace = "http://www.mitaria.pl/ks")]
        public KlientClass klient
        {
            get;
            set;
        }


        [XmlElement(ElementName = "opiekun", Namespace = "http://www.mitaria.pl/ks")]
        public KlientClass opiekun
        {
            get;
            set;
        }


        [XmlElement(ElementName = "produkt", Namespace = "http://www.mitaria.pl/ks")]
        public ProduktClass produkt
        {
            get;
            set;
        }


        [XmlElement(ElementName = "pakiet", Namespace = "http://www.mitaria.pl/ks")]
        public PakietClass pakiet
        {
            get;
            set;
        }

        [XmlElement(ElementName = "rodzaj-bd", Namespace = "http://www.mitaria.pl/ks")]
        public RodzajBazDanychClass rodzajBazDanych
        {
            get;
            set;
        }

        [XmlElement(ElementName = "serwer", Namespace = "http://www.mitaria.pl/ks")]
        public SerwerClass serwer
        {
            get;
            set;
        }


        /// <summary>
        /// This public OpcjeLicencji is the serialized container of option elements. The explicit
        /// IOsozEdiLic.OpcjeLicencji member further down wraps it for interface callers.
        /// </summary>
        [XmlElement(ElementName = "opcje", Namespace = "http://www.mitaria.pl/ks")]
        public OpcjeClass OpcjeLicencji
        {
            get;
            set;
        }

        [XmlElement(ElementName = "moduly", Namespace = "http://www.mitaria.pl/ks")]
        public ModulyClass ModulyLicencji
        {
            get;
            set;
        }

        [XmlElement(ElementName = "id-gr-replikacji", Namespace = "http://www.mitaria.pl/ks")]
        public string IdGrReplikacji
        {
            get;
            set;
        }


        public bool IsCorrect()
        {
            return false;
        }

        /// <summary>
        /// With no setter, XmlSerializer skips this property. Reading it stores a new empty
        /// KlientClass in klient when none was deserialized, so a later serialization emits an
        /// empty klient element that was not in the source.
        /// </summary>
        public IKlient Klient {
            get
            {
                if (klient == null)
                {
                    klient = new KlientClass();
                }
                return klient;
            }
        }

        public ISerwer Serwer
        {
            get
            {
                if (serwer == null)
                {
                    serwer = new SerwerClass();
                }
                return serwer;
            }
        }

        public IRodzajBazDanych RodzajBazDanych
        {
            get
            {
                if (rodzajBazDanych == null)
                {
                    rodzajBazDanych = new RodzajBazDanychClass();
                }
                return rodzajBazDanych;
            }
        }

        public IProdukt Produkt
        {
            get
            {
                if (produkt == null)
                {
                    produkt = new ProduktClass();
                }
                return produkt;
            }
        }

        public IPakiet Pakiet
        {
            get
            {
                if (pakiet == null)
                {
                    pakiet = new PakietClass();
                }
                return pakiet;
            }
        }

        /// <summary>
        /// Gives the opiekun element the same lazy, never-null IKlient access that Klient gives
        /// klient.
        /// </summary>
        public IKlient Opiekun
        {
            get
            {
                if (opiekun == null)
                {
                    opiekun = new KlientClass();
                }
                return opiekun;
            }
        }

        /// <summary>
        /// Wrapper cache: each license object creates at most one OpcjeLicencji, and every later
        /// interface read reuses it.
        /// </summary>
        [XmlIgnore]
        private OpcjeLicencji opcjeLicencji;

        [XmlIgnore]
        IOpcje IOsozEdiLic.OpcjeLicencji
        {
            get
            {
                // The container must exist before the wrapper is used, because the wrapper's Init
                // and Count dereference licencja.OpcjeLicencji without a null check.
                if (this.OpcjeLicencji == null)
                {
                    this.OpcjeLicencji = new OpcjeClass();
                }
                if (opcjeLicencji == null)
                {
                   opcjeLicencji = new OpcjeLicencji(this);
                }            
                return opcjeLicencji;
            }
        }

        [XmlIgnore]
        private ModulyLicencji modulyLicencji;

        [XmlIgnore]
        IModuly IOsozEdiLic.ModulyLicencji
        {
            get
            {
                // Same order as the options accessor: create ModulyClass first, then the cached
                // ModulyLicencji wrapper that reads it.
                if (this.ModulyLicencji == null)
                {
                    this.ModulyLicencji = new ModulyClass();
                }
                if (modulyLicencji == null)
                {
                    modulyLicencji = new ModulyLicencji(this);
                }            
                return modulyLicencji;
            }
        }

    }


    [XmlRoot(ElementName = "opcje", Namespace = "http://www.mitaria.pl/ks")]
    public class OpcjeClass
    {
        /// <summary>
        /// An XmlElement attribute on a List maps repeated opcja elements that sit directly under
        /// opcje, with no extra wrapper element. The list stays null when there are none.
        /// </summary>
        [XmlElement(ElementName = "opcja", Namespace = "http://www.mitaria.pl/ks")]
        public List<Opcja> Opcja { get; set; }
    }

    [XmlRoot(ElementName = "opcja", Namespace = "http://www.mitaria.pl/ks")]
    public class Opcja : IOpcja
    {
        [XmlElement(ElementName = "opcja-nr", Namespace = "http://www.mitaria.pl/ks")]
        public string OpcjaNr { get; set; }

        [XmlElement(ElementName = "nr-katalogowy", Namespace = "http://www.mitaria.pl/ks")]
        public string NrKatalogowy { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "opis", Namespace = "http://www.mitaria.pl/ks")]
        public string Opis { get; set; }

        [XmlElement(ElementName = "data-subskrypcji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataSubskrypcji { get; set; }

        [XmlElement(ElementName = "wartosc", Namespace = "http://www.mitaria.pl/ks")]
        public string Wartosc { get; set; }

        [XmlElement(ElementName = "data-wygasniecia", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataWygasniecia { get; set; }
    }


    [XmlRoot(ElementName = "moduly", Namespace = "http://www.mitaria.pl/ks")]
    public class ModulyClass
    {
        /// <summary>
        /// Repeated modul elements are collected straight into this list. It stays null when the
        /// moduly element has no modul children.
        /// </summary>
        [XmlElement(ElementName = "modul", Namespace = "http://www.mitaria.pl/ks")]
        public List<Modul> Modul { get; set; }
    }

    [XmlRoot(ElementName = "modul", Namespace = "http://www.mitaria.pl/ks")]
    public class Modul : IModul
    {
        [XmlElement(ElementName = "modul-nr", Namespace = "http://www.mitaria.pl/ks")]
        public string ModulNr { get; set; }

        [XmlElement(ElementName = "nr-katalogowy", Namespace = "http://www.mitaria.pl/ks")]
        public string NrKatalogowy { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "data-subskrypcji", Namespace = "http://www.mitaria.pl/ks")]
        public DateTime DataSubskrypcji { get; set; }
    }


    [XmlRoot(ElementName = "klient", Namespace = "http://www.mitaria.pl/ks")]
    public class KlientClass : IKlient
    {
        [XmlElement(ElementName = "id-knt-ks", Namespace = "http://www.mitaria.pl/ks")]
        public string IdKntKs { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "adres", Namespace = "http://www.mitaria.pl/ks")]
        public string Adres { get; set; }

        [XmlElement(ElementName = "nip", Namespace = "http://www.mitaria.pl/ks")]
        public string NIP { get; set; }

        [XmlElement(ElementName = "koncesja", Namespace = "http://www.mitaria.pl/ks")]
        public string Koncesja { get; set; }

        /// <summary>
        /// Integer element. An absent element gives 0.
        /// </summary>
        [XmlElement(ElementName = "rok-dzialalnosci", Namespace = "http://www.mitaria.pl/ks")]
        public int RokDzialalnosci { get; set; }

    }

    [XmlRoot(ElementName = "produkt", Namespace = "http://www.mitaria.pl/ks")]
    public class ProduktClass : IProdukt
    {
        [XmlElement(ElementName = "id-produktu", Namespace = "http://www.mitaria.pl/ks")]
        public int IdProduktu { get; set; }

        [XmlElement(ElementName = "symbol", Namespace = "http://www.mitaria.pl/ks")]
        public string Symbol { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "opis", Namespace = "http://www.mitaria.pl/ks")]
        public string Opis { get; set; }

        [XmlElement(ElementName = "id-aplikacji", Namespace = "http://www.mitaria.pl/ks")]
        public int IdAplikacji { get; set; }
    }

    [XmlRoot(ElementName = "pakiet", Namespace = "http://www.mitaria.pl/ks")]
    public class PakietClass : IPakiet
    {
        [XmlElement(ElementName = "id-pakiet", Namespace = "http://www.mitaria.pl/ks")]
        public int IdPakiet { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "opis", Namespace = "http://www.mitaria.pl/ks")]
        public string Opis { get; set; }
    }

    [XmlRoot(ElementName = "rodzaj-bd", Namespace = "http://www.mitaria.pl/ks")]
    public class RodzajBazDanychClass : IRodzajBazDanych
    {
        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

        [XmlElement(ElementName = "symbol", Namespace = "http://www.mitaria.pl/ks")]
        public string Symbol { get; set; }
    }

    [XmlRoot(ElementName = "serwer", Namespace = "http://www.mitaria.pl/ks")]
    public class SerwerClass : ISerwer
    {
        [XmlElement(ElementName = "id", Namespace = "http://www.mitaria.pl/ks")]
        public int Id { get; set; }

        [XmlElement(ElementName = "nazwa", Namespace = "http://www.mitaria.pl/ks")]
        public string Nazwa { get; set; }

    }
   


    /// <summary>
    /// A live view over licencja.OpcjeLicencji.Opcja that keeps no copy. Every read and change goes
    /// to the list that XmlSerializer filled.
    /// </summary>
    public class OpcjeLicencji : IOpcje
    {
        OsozEdiLic licencja;

        public OpcjeLicencji()
        {
            // Throwing here ensures that every usable instance has been given a license through
            // the other constructor.
            throw new Exception("Klasa nie może być w ten sposób tworzona");
        }

        public OpcjeLicencji(OsozEdiLic licencja)
        {
            this.licencja = licencja;
        }

        /// <summary>
        /// Pads the list with empty Opcja objects and never shrinks it. For example, with 2
        /// existing options Init(5) adds 3, while Init(1) or a negative count adds nothing. A null
        /// list is created first.
        /// </summary>
        public void Init(int count)
        {
            if (licencja.OpcjeLicencji.Opcja == null)
            {
                licencja.OpcjeLicencji.Opcja = new List<Opcja>();
            }
            while (licencja.OpcjeLicencji.Opcja.Count < count)
            {
                licencja.OpcjeLicencji.Opcja.Add(new Opcja());
            }
        }

        /// <summary>
        /// A missing list counts as 0, so Count is safe to read before any Init call.
        /// </summary>
        public int Count
        {
            get
            {
                if (licencja.OpcjeLicencji.Opcja == null)
                {
                    return 0;
                }
                return licencja.OpcjeLicencji.Opcja.Count;
            }
        }

        /// <summary>
        /// Returns the stored Opcja itself, so setting properties through IOpcja changes the
        /// license data. The index must lie in 0..Count-1. Otherwise the List indexer throws, and a
        /// null list throws as well, so call Init before indexing.
        /// </summary>
        public IOpcja this[int index]
        {
            get
            {
                if (licencja.OpcjeLicencji == null)
                {
                    licencja.OpcjeLicencji = new OpcjeClass();
                }
                return licencja.OpcjeLicencji.Opcja[index];
            }
        }
    }

    /// <summary>
    /// Module counterpart of OpcjeLicencji. It reads and writes licencja.ModulyLicencji.Modul in
    /// place.
    /// </summary>
    public class ModulyLicencji : IModuly
    {
        OsozEdiLic licencja;

        public ModulyLicencji()
        {
            throw new Exception("Klasa nie może być w ten sposób tworzona");
        }

        public ModulyLicencji(OsozEdiLic licencja)
        {
            this.licencja = licencja;
        }

        /// <summary>
        /// Adds empty Modul entries until Count reaches count. For example, a null list with
        /// Init(3) becomes a list of three. Existing entries are left unchanged.
        /// </summary>
        public void Init(int count)
        {
            if (licencja.ModulyLicencji.Modul == null)
            {
                licencja.ModulyLicencji.Modul = new List<Modul>();
            }
            while (licencja.ModulyLicencji.Modul.Count < count)
            {
                licencja.ModulyLicencji.Modul.Add(new Modul());
            }
        }

        public int Count
        {
            get
            {
                if (licencja.ModulyLicencji.Modul == null)
                {
                    return 0;
                }
                return licencja.ModulyLicencji.Modul.Count;
            }
        }

        /// <summary>
        /// The index must be below Count, and the list must exist, which Init ensures. The returned
        /// Modul is the stored instance, not a copy.
        /// </summary>
        public IModul this[int index]
        {
            get
            {
                if (licencja.ModulyLicencji == null)
                {
                    licencja.ModulyLicencji = new ModulyClass();
                }
                return licencja.ModulyLicencji.Modul[index];
            }
        }
    }
}
