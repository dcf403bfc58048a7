/*
 * Static entry points for unmanaged callers, with parameters marshalled as BSTRs and COM
 * interfaces. Two functions deserialize a license into IOsozEdiLic, from a file or from a string,
 * without checking its signature. Three functions check a signature, from a string, a memory block
 * or a file, through SignatureValidator and return a bool together with a message. Each entry
 * point calls FixFPU.Invoke before and after its work. In the check functions the closing call
 * sits in finally, so it runs on every return path.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace lantero
{

    public static class Exports
    {
        /// <summary>
        /// Exceptions from opening the file or deserializing are not caught here. The out value is
        /// set to null first, so it has a defined value before any work starts.
        /// </summary>
        public static void GetLicenseData([MarshalAs(UnmanagedType.BStr)] string fileName, [MarshalAs(UnmanagedType.Interface)] out IOsozEdiLic  instance)
        {
            FixFPU.Invoke();
            instance = null;
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                using (XmlTextReader myReader = new XmlTextReader(fileStream))
                {
                    // With no resolver, external DTDs and entities are not fetched while reading.
                    myReader.XmlResolver = null;
                    // Moves the reader to the first element named licencja, so the serializer
                    // starts there even when the license is nested inside a larger XML document.
                    myReader.ReadToDescendant("licencja");
                    XmlSerializer ser = new XmlSerializer(typeof(OsozEdiLic));
                    instance = (OsozEdiLic)ser.Deserialize(myReader);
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
            using (TextReader stringReader = new StringReader(license))
            {
                using (XmlTextReader myReader = new XmlTextReader(stringReader))
                {
                    myReader.XmlResolver = null;
                    myReader.ReadToDescendant("licencja");
                    XmlSerializer ser = new XmlSerializer(typeof(OsozEdiLic));
                    instance = (OsozEdiLic)ser.Deserialize(myReader);
                    myReader.Close();
                }
                stringReader.Close();
            }
            FixFPU.Invoke();
        }

        /// <summary>
        /// Returns true with "OK", false with a fixed message when no certificate verifies, or
        /// false with the exception text, for example when the XML does not parse or has no
        /// signature element.
        /// </summary>
        public static bool CheckLicenseString([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] out string message)
        {
            FixFPU.Invoke();
            try
            {
                message = "OK";
                try
                {
                    bool res = SignatureValidator.VerifyXmlString(license);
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


        /// <summary>
        /// Copies length bytes from unmanaged memory at pointer. The block must hold at least that
        /// many readable bytes. A negative length makes the array allocation throw, which the catch
        /// turns into false plus the message.
        /// </summary>
        public static bool CheckLicenseStringEx(IntPtr pointer, [MarshalAs(UnmanagedType.I4)] int length, [MarshalAs(UnmanagedType.BStr)] out string  message)
        {
            FixFPU.Invoke();
            try
            {
                message = "OK";

                try
                {

                    byte[] license = new byte[length];

                    Marshal.Copy(pointer, license, 0, length);
                    bool res = SignatureValidator.VerifyXmlByte(license);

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

        /// <summary>
        /// Same result convention as CheckLicenseString, but the signed XML is read from the file
        /// at this path.
        /// </summary>
        public static bool CheckLicense([MarshalAs(UnmanagedType.BStr)] string fileName, [MarshalAs(UnmanagedType.BStr)] out string message)
        {
            FixFPU.Invoke();
            try
            {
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
