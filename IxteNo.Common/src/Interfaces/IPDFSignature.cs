/*
 * Declares PDF signing in two calls: preparation returning three byte arrays, then finishing from
 * a signed hash.
 */
namespace IxteNo.Common.Interfaces
{
	public interface IPDFSignature
	{
		(byte[], byte[], byte[]) PreparePdfToSign(byte[] data, string certificateChain);
		byte[] FinishSigningDocument(byte[] hashSigned, byte[] secondDigest, string certificate, byte[] DestFile);
	}
}
