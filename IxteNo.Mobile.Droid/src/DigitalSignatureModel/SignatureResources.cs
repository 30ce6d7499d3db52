// Blank placeholders for the signature's watermark and banner art, which the project does not hold.
using System;

namespace IxteNo.Mobile.Droid.DigitalSignatureModel
{
    /// <summary>The images drawn in a visible signature (PNG).</summary>
    public static class SignatureResources
    {
        private const string BlankPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP4//8/AwAI/AL+eMSysAAAAABJRU5ErkJggg==";

        public static byte[] ImageSignatureWatermark => Convert.FromBase64String(BlankPng);

        public static byte[] ImageSignatureBanner => Convert.FromBase64String(BlankPng);
    }
}
