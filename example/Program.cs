/*
 * Takes one licence file path, prints whether Exports.CheckLicense accepts it along with its
 * message, then reads the same file through Exports.GetLicenseData and prints the licence's
 * identifiers, dates, seat count, client, product, each option and each module.
 */
using System;
using lantero;

namespace Example
{
    // The licensed program's part: check the licence file, then read its data through IOsozEdiLic.
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exit code 2 means a wrong argument count, and 0 means the listing finished.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example <licence file>");
                return 2;
            }

            bool ok = Exports.CheckLicense(args[0], out string message);
            Console.WriteLine("CheckLicense: " + ok + " (" + message + ")");

            // This call does not depend on the result of the check, so the listing below is
            // printed whatever ok holds.
            Exports.GetLicenseData(args[0], out IOsozEdiLic lic);
            Console.WriteLine("Licence: " + lic.IdLic + ", nr " + lic.NrLic + ", status " + lic.Status);
            Console.WriteLine("Generated: " + lic.DataWygenerowania.ToString("yyyy-MM-dd") + ", modified: " + lic.DataModyfikacji.ToString("yyyy-MM-dd") + ", subscription: " + lic.DataSubskrypcji.ToString("yyyy-MM-dd"));
            Console.WriteLine("Seats: " + lic.LiczbaStanowisk);
            Console.WriteLine("Client: " + lic.Klient.Nazwa + ", NIP " + lic.Klient.NIP + ", " + lic.Klient.Adres);
            Console.WriteLine("Product: " + lic.Produkt.Symbol + " " + lic.Produkt.Nazwa);
            // The option and module collections are walked by index using Count.
            for (int i = 0; i < lic.OpcjeLicencji.Count; i++)
            {
                IOpcja opcja = lic.OpcjeLicencji[i];
                Console.WriteLine("Option " + opcja.OpcjaNr + " " + opcja.Nazwa + " = " + opcja.Wartosc + ", expires " + opcja.DataWygasniecia.ToString("yyyy-MM-dd"));
            }
            for (int i = 0; i < lic.ModulyLicencji.Count; i++)
            {
                IModul modul = lic.ModulyLicencji[i];
                Console.WriteLine("Module " + modul.ModulNr + " " + modul.Nazwa + ", subscription " + modul.DataSubskrypcji.ToString("yyyy-MM-dd"));
            }
            return 0;
        }
    }
}
