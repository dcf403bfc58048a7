using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;
using lantero;

namespace lantero
{

    public static class Exports
    {
        public static void GetLicenseData([MarshalAs(UnmanagedType.BStr)] string fileName, [MarshalAs(UnmanagedType.Interface)] out IOsozEdiLic  instance)
        {
            FixFPU.Invoke();
            AppDomain currentDomain = AppDomain.CurrentDomain;
            instance = null;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                using (XmlTextReader myReader = new XmlTextReader(fileStream))
                {
                    myReader.XmlResolver = null;
                    myReader.ReadToDescendant("licencja");
                    System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(OsozEdiLic));
                    object o = ser.Deserialize(myReader);
                    instance = (lantero.OsozEdiLic)o;
                    myReader.Close();
                }
                fileStream.Close();
            }
            FixFPU.Invoke();
        }

        public static void GetLicenseDataString([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.Interface)] out IOsozEdiLic instance)
        {
            FixFPU.Invoke();
            instance = null;
            using (TextReader fileStream = new StringReader(license))
            {
                using (XmlTextReader myReader = new XmlTextReader(fileStream))
                {
                    myReader.XmlResolver = null;
                    myReader.ReadToDescendant("licencja");
                    System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(OsozEdiLic));
                    object o = ser.Deserialize(myReader);
                    instance = (lantero.OsozEdiLic)o;
                    myReader.Close();
                }
                fileStream.Close();
            }
            FixFPU.Invoke();
        }

        public static bool CheckLicenseString([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] out string message)
        {
            FixFPU.Invoke();
            try
            {
                message = "OK";
                try
                {
                    bool res = lantero.SignatureValidator.VerifyXmlString(license);
                    if (!res)
                    {
                        message = "Niepoprawny plik licencji";
                    }
                    return res;
                }
                catch (Exception ex)
                {
                    message = ex.Message;
                    return false;
                }
            }
            finally
            {
                FixFPU.Invoke();
            }
        }


        public static bool CheckLicenseStringEx(IntPtr pointer, [MarshalAs(UnmanagedType.I4)] int length, [MarshalAs(UnmanagedType.BStr)] out string  message)
        {
            FixFPU.Invoke();
            try
            {
                message = "OK";

                try
                {

                    byte[] org = new byte[length];

                    Marshal.Copy(pointer, org, 0, length);
                    bool res = lantero.SignatureValidator.VerifyXmlByte(org);
                    org = null;

                    if (!res)
                    {
                        message = "Niepoprawny plik licencji";
                    }

                    return res;
                }
                catch (Exception ex)
                {
                    message = ex.Message;
                    return false;
                }

            }
            finally
            {
                FixFPU.Invoke();
            }
        }

        public static bool CheckLicense([MarshalAs(UnmanagedType.BStr)] string fileName, [MarshalAs(UnmanagedType.BStr)] out string message)
        {
            FixFPU.Invoke();
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                message = "OK";
                try
                {
                    bool res = SignatureValidator.VerifyXmlFile(fileName);
                    if (!res)
                    {
                        message = "Niepoprawny plik licencji";
                    }
                    return res;
                }
                catch (Exception ex)
                {
                    message = ex.Message;
                    return false;
                }
            }
            finally
            {
                FixFPU.Invoke();
            }
        }
    }
}
