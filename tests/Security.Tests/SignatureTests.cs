/*
 * Covers the refusal paths of the licence-check exports. A licence signed with a freshly made RSA
 * key is rejected with one fixed message whether it arrives as a file path, as text, or as a UTF-8
 * buffer in unmanaged memory with its byte length. An unsigned licence gets its own message, and a
 * missing file gives a message that names the path.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using lantero;
using Xunit;

namespace Security.Tests
{
    public class SignatureTests
    {
        private const string Refused = "Niepoprawny plik licencji";

        /// <summary>
        /// Adds an enveloped signature whose empty reference covers the whole document and appends
        /// it to the root element. PreserveWhitespace keeps the signed text the same as the text
        /// that is later parsed. The key is disposed once the signature is made.
        /// </summary>
        private static string SignWithThrowawayKey(string licence)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.LoadXml(licence);
            using (RSA key = RSA.Create(2048))
            {
                SignedXml signed = new SignedXml(doc);
                signed.SigningKey = key;
                Reference reference = new Reference("");
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                signed.AddReference(reference);
                signed.ComputeSignature();
                doc.DocumentElement.AppendChild(doc.ImportNode(signed.GetXml(), true));
            }
            return doc.OuterXml;
        }

        [Fact]
        public void LicenceSignedByAnotherKeyIsRefusedFromFileStringAndMemory()
        {
            string signed = SignWithThrowawayKey(LicenseDataTests.Licence);
            string message;

            // The same signed text goes through all three entry points, so all three must refuse
            // it in the same way.
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, signed);
                Assert.False(Exports.CheckLicense(path, out message));
                Assert.Equal(Refused, message);
            }
            finally
            {
                File.Delete(path);
            }

            Assert.False(Exports.CheckLicenseString(signed, out message));
            Assert.Equal(Refused, message);

            byte[] bytes = Encoding.UTF8.GetBytes(signed);
            // The buffer has no terminating zero, so only the length that is passed bounds it; the
            // finally block frees it.
            IntPtr pointer = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, pointer, bytes.Length);
                Assert.False(Exports.CheckLicenseStringEx(pointer, bytes.Length, out message));
                Assert.Equal(Refused, message);
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        [Fact]
        public void UnsignedLicenceIsRefusedAsUnsigned()
        {
            Assert.False(Exports.CheckLicenseString(LicenseDataTests.Licence, out string message));
            Assert.Equal("Dokument nie jest podpisany elektronicznie!", message);
        }

        [Fact]
        public void MissingFileGivesTheIoError()
        {
            // A fresh random name ensures the file does not exist. The test checks only that the
            // path appears in the message, not the rest of its wording.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Assert.False(Exports.CheckLicense(path, out string message));
            Assert.Contains(path, message);
        }
    }
}
