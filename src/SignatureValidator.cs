/*
 * Checks the XML digital signature of a license supplied as bytes, a string or a file path. Each
 * of the three methods loads the document without a resolver and with whitespace preserved, then
 * takes the first ds:Signature element or, failing that, the first Signature element. It then
 * tries each certificate text in CertDataEx.CertDataStr after CertDataEx.InitCertData. The result
 * is true as soon as one certificate verifies the signature and false after all of them fail,
 * which includes an empty list. A document with no signature element throws
 * SignatureNotFoundException instead of returning false.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Security.Cryptography.Xml;


namespace lantero
{
    public static class SignatureValidator
    {
        public static bool VerifyXmlByte(byte[] license)
        {
            if (license == null)
            {
                throw new ArgumentNullException();
            }

            MemoryStream ms =new MemoryStream();
            ms.Write(license, 0, license.Length);
            // The stream must be rewound after writing, or Load would start reading at its end.
            ms.Position = 0;

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            // Whitespace is part of the signed content, so stripping it on load would change the
            // digests and make a valid signature fail.
            document.PreserveWhitespace = true;
            document.Load(ms);
            ms.Close();
            ms.Dispose();
            SignedXml signedXml = new SignedXml(document);

            // GetElementsByTagName matches the qualified name exactly as written, so the ds prefix
            // is tried first, then an unprefixed Signature element.
            XmlNodeList nodeList = document.GetElementsByTagName("ds:Signature");

            if (nodeList.Count == 0)
            {
                nodeList = document.GetElementsByTagName("Signature");
            }

            if (nodeList.Count == 0)
            {
                throw new SignatureNotFoundException("Dokument nie jest podpisany elektronicznie!");
            }

            // Only the first matching signature element is checked, even when the document
            // contains several.
            signedXml.LoadXml((XmlElement)nodeList[0]);
            CertDataEx.InitCertData();

            for (int i = 0; i < CertDataEx.CertDataStr.Length; i++)
            {
                X509Certificate2 certificate = new X509Certificate2(Encoding.UTF8.GetBytes(CertDataEx.CertDataStr[i]));
                // Passing true checks only the signature against this certificate's key. The
                // certificate's chain and validity period are not validated.
                if (signedXml.CheckSignature(certificate, true))
                    return true;
            }
            return false;
        }

        public static bool VerifyXmlString(string license)
        {
            if (license == null)
            {
                throw new ArgumentNullException("license");
            }

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.PreserveWhitespace = true;
            document.LoadXml(license);
            SignedXml signedXml = new SignedXml(document);

            XmlNodeList nodeList = document.GetElementsByTagName("ds:Signature");

            if (nodeList.Count == 0)
            {
                nodeList = document.GetElementsByTagName("Signature");
            }

            if (nodeList.Count == 0)
            {
                throw new SignatureNotFoundException("Dokument nie jest podpisany elektronicznie!");
            }

            signedXml.LoadXml((XmlElement)nodeList[0]);
            CertDataEx.InitCertData();

            for (int i = 0; i < CertDataEx.CertDataStr.Length; i++)
            {
                X509Certificate2 certificate = new X509Certificate2(Encoding.UTF8.GetBytes(CertDataEx.CertDataStr[i]));
                if (signedXml.CheckSignature(certificate, true))
                    return true;
            }
            return false;
        }


        public static bool VerifyXmlFile(string FileName)
        {
            if (FileName == null)
            {
                throw new ArgumentNullException("FileName");
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.PreserveWhitespace = true;

            using (Stream fileStream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                // The XmlDocument reads the file by name on its own, so parse errors and missing
                // files surface as exceptions to the caller.
                document.Load(FileName);
                fileStream.Close();
            }
            SignedXml signedXml = new SignedXml(document);

            XmlNodeList nodeList = document.GetElementsByTagName("ds:Signature");

            if (nodeList.Count == 0)
            {
                nodeList = document.GetElementsByTagName("Signature");
            }

            if (nodeList.Count == 0)
            {
                throw new SignatureNotFoundException("Dokument nie jest podpisany elektronicznie!");
            }

            signedXml.LoadXml((XmlElement)nodeList[0]);
            CertDataEx.InitCertData();

            for (int i = 0; i < CertDataEx.CertDataStr.Length; i++)
            {
                X509Certificate2 certificate = new X509Certificate2(Encoding.UTF8.GetBytes(CertDataEx.CertDataStr[i]));
                if (signedXml.CheckSignature(certificate, true))
                    return true;
            }
            return false;
        }

        private static X509Certificate2 GetCertificate()
        {
            return new X509Certificate2(Encoding.UTF8.GetBytes(CertData.GetData()));
        }
    }



}
