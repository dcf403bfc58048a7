/*
 * Feeds one unsigned sample licence to the data-reading exports, first from a temp file and then
 * from text, and compares the parsed object field by field through AssertLicence. These readers
 * return data even though SignatureTests shows that the same text fails the check as unsigned. Two
 * more tests use the returned collections: Init grows a list while keeping its parsed entries, and
 * a licence with no modules starts with an empty list that can then be grown and written to.
 */
using System;
using System.IO;
using lantero;
using Xunit;

namespace Security.Tests
{
    public class LicenseDataTests
    {
        /// <summary>
        /// Every element sits in a default XML namespace. The sample has no signature, and it omits
        /// the address, names and modification date.
        /// </summary>
        public const string Licence =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<licencja xmlns=""http://www.mitaria.pl/ks"">
  <id-lic>L-17</id-lic>
  <nr-lic>2026/17</nr-lic>
  <data-wygenerowania>2026-03-01T10:30:00</data-wygenerowania>
  <liczba-stanowisk>5</liczba-stanowisk>
  <status>aktywna</status>
  <klient>
    <nazwa>Apteka Pod Lipami</nazwa>
    <nip>5260001122</nip>
  </klient>
  <produkt>
    <id-produktu>3</id-produktu>
    <symbol>KS-APW</symbol>
  </produkt>
  <opcje>
    <opcja><opcja-nr>1</opcja-nr><wartosc>TAK</wartosc></opcja>
    <opcja><opcja-nr>2</opcja-nr><wartosc>10</wartosc></opcja>
  </opcje>
  <moduly>
    <modul><modul-nr>M1</modul-nr><data-subskrypcji>2027-01-31T00:00:00</data-subskrypcji></modul>
  </moduly>
</licencja>";

        private static void AssertLicence(IOsozEdiLic lic)
        {
            Assert.Equal("L-17", lic.IdLic);
            Assert.Equal("2026/17", lic.NrLic);
            // DateTime equality compares ticks and ignores Kind, so 2026-03-01T10:30:00 only has
            // to parse to 10:30 on 1 March.
            Assert.Equal(new DateTime(2026, 3, 1, 10, 30, 0), lic.DataWygenerowania);
            Assert.Equal(5, lic.LiczbaStanowisk);
            Assert.Equal("aktywna", lic.Status);
            Assert.Equal("Apteka Pod Lipami", lic.Klient.Nazwa);
            Assert.Equal("5260001122", lic.Klient.NIP);
            // The text of id-produktu is read as the integer 3, while option and module numbers
            // stay strings.
            Assert.Equal(3, lic.Produkt.IdProduktu);
            Assert.Equal("KS-APW", lic.Produkt.Symbol);
            Assert.Equal(2, lic.OpcjeLicencji.Count);
            Assert.Equal("2", lic.OpcjeLicencji[1].OpcjaNr);
            Assert.Equal("10", lic.OpcjeLicencji[1].Wartosc);
            Assert.Equal(1, lic.ModulyLicencji.Count);
            Assert.Equal("M1", lic.ModulyLicencji[0].ModulNr);
            Assert.Equal(new DateTime(2027, 1, 31), lic.ModulyLicencji[0].DataSubskrypcji);
        }

        [Fact]
        public void GetLicenseDataReadsFile()
        {
            // GetTempFileName creates an empty file, and the finally block deletes it even when an
            // assertion fails.
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, Licence);
                Exports.GetLicenseData(path, out IOsozEdiLic lic);
                AssertLicence(lic);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetLicenseDataStringReadsText()
        {
            Exports.GetLicenseDataString(Licence, out IOsozEdiLic lic);
            AssertLicence(lic);
        }

        [Fact]
        public void InitGrowsOptionsAndKeepsThose()
        {
            Exports.GetLicenseDataString(Licence, out IOsozEdiLic lic);
            // Init(4) on the two parsed options gives a Count of 4. Indexes 0 and 1 keep their
            // values, and index 3 comes back with a null OpcjaNr.
            lic.OpcjeLicencji.Init(4);
            Assert.Equal(4, lic.OpcjeLicencji.Count);
            Assert.Equal("TAK", lic.OpcjeLicencji[0].Wartosc);
            Assert.Equal("10", lic.OpcjeLicencji[1].Wartosc);
            Assert.Null(lic.OpcjeLicencji[3].OpcjaNr);
        }

        [Fact]
        public void LicenceWithoutModulesHasNoneUntilInit()
        {
            // A minimal licence with only id-lic gives an empty module list rather than a null
            // one.
            Exports.GetLicenseDataString(@"<licencja xmlns=""http://www.mitaria.pl/ks""><id-lic>L-1</id-lic></licencja>", out IOsozEdiLic lic);
            Assert.Equal(0, lic.ModulyLicencji.Count);
            lic.ModulyLicencji.Init(1);
            Assert.Equal(1, lic.ModulyLicencji.Count);
            lic.ModulyLicencji[0].ModulNr = "M9";
            Assert.Equal("M9", lic.ModulyLicencji[0].ModulNr);
            // With no such element in the text, Opiekun is still an object, and its Nazwa is null.
            Assert.Null(lic.Opiekun.Nazwa);
        }
    }
}
