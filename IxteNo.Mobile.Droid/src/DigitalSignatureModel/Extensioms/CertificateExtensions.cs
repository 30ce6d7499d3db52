using System.Collections.Generic;
using System.Text;
using Org.BouncyCastle.X509;

namespace IxteNo.Mobile.Droid.DigitalSignatureModel.Extensioms
{
    public static class CertificateExtensions
    {
        /// <summary>The certificates of a PEM chain, in the order they stand (the signer's first).</summary>
        public static IEnumerable<X509Certificate> ToX509Certificate(this string certificateChain)
        {
            return new X509CertificateParser().ReadCertificates(Encoding.ASCII.GetBytes(certificateChain));
        }
    }
}
