// Placeholder: this self-signed certificate stands in for the maker's licence-signing certificates,
// which are not part of this project. Its private key was deleted when it was made and nobody holds it,
// so no licence checks against it: every licence is refused and the signature check stays in force.

namespace lantero
{
    public static class CertData
    {
        private const string Placeholder =
            "-----BEGIN CERTIFICATE-----\n" +
            "MIIDRTCCAi2gAwIBAgIURsyZKRHhPQAY4DYUkl5Uu/JtyM8wDQYJKoZIhvcNAQEL\n" +
            "BQAwMjEwMC4GA1UEAwwnbGFudGVybyBwbGFjZWhvbGRlciBsaWNlbmNlIGNlcnRp\n" +
            "ZmljYXRlMB4XDTI2MTIxMzE3MjEwN1oXDTM2MTIxMDE3MjEwN1owMjEwMC4GA1UE\n" +
            "AwwnbGFudGVybyBwbGFjZWhvbGRlciBsaWNlbmNlIGNlcnRpZmljYXRlMIIBIjAN\n" +
            "BgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA01rXV/22LG3lK9Vt7pM8Nr01ECzT\n" +
            "wpXKaGzjFEjHkn+SC2l5sz06Wvq8JSQ0SriCznW4WBO7JgXC7fnStKGAz4GsXpe6\n" +
            "k6YWIDLkF26iWxGGaTQw2cMV1vML9Z2Brb9RduZOM1cWpcM0VB1MNh3F4vaAwNIn\n" +
            "2Ljx/Z7akks9u+G/CV76aP1J0FWUHo8eOPl8uwx2g1LfeZJamK9gIcspb+sIEShi\n" +
            "2DmQqiiV7RKNMyv/3xfT1r/UXRJpp1l5iuw8nYPoRNRCS8Memj1m2et6dopIgRHD\n" +
            "9i/iBmhWDQyrAnPdK2/7hnUZDEDBmOTvX2A8jb1beHKTry0HSHVbuusewQIDAQAB\n" +
            "o1MwUTAdBgNVHQ4EFgQUaGZpxDRjvrGIbYnTCsn5YjXrLmIwHwYDVR0jBBgwFoAU\n" +
            "aGZpxDRjvrGIbYnTCsn5YjXrLmIwDwYDVR0TAQH/BAUwAwEB/zANBgkqhkiG9w0B\n" +
            "AQsFAAOCAQEAU1+feEUVozpRuFemkG7VRfG30Q1VVtdQ+M1171pEbDa5wOubeLgX\n" +
            "c0UGXXf9ryJEXMOFsflI09A9+j9xjv8aHQGJrz/xjEtTi/pcxN+R0D+7LBG8A+Hf\n" +
            "RAPzIWrXhzh2vXeISP+SOOJs9PZkFM9Fp1ExFTTrii95Hy1tkad2kG1QvxXwOFFJ\n" +
            "nNTHEQjG3YpsHW9/BfEVyo/EeMscTmpnKRdVDbF0wYOAubIrLeYfvDagryiPc/Dv\n" +
            "YuNC8x6gjd/s0iGqTP91v7akC4HDciAHKtBx9loXtPztBKyrIii5d6N4/IkW09gE\n" +
            "372+U2NB5X8sDTulLIVnYQTscHpHJRS/zg==\n" +
            "-----END CERTIFICATE-----\n";

        public static string GetData()
        {
            return Placeholder;
        }
    }

    public static class CertDataEx
    {
        public static string[] CertDataStr;

        public static void InitCertData()
        {
            CertDataStr = new string[] { CertData.GetData() };
        }
    }
}
