using System;
using iTextSharp.text.pdf;

namespace IxteNo.Mobile.Droid.DigitalSignatureModel
{
    /// <summary>
    /// Where and how the visible signature is drawn: the signer's name and identification number
    /// shown in it, the page (at least 1) and the position on that page.
    /// </summary>
    public class SignatureAppearanceConfig
    {
        private int _SignaturePage = 0;

        internal string SignerName { get; set; }
        internal string SerialNumberBI { get; set; }
        internal PdfSignatureAppearance SignatureAppearance { get; set; }
        public bool IsVisible { get; set; }
        public int SignaturePage
        {
            get { return _SignaturePage; }
            set { _SignaturePage = value <= 0 ? 1 : value; }
        }
        public float LocationX { get; set; }
        public float LocationY { get; set; }
        public string FieldName { get; set; }

        public void ValidConfiguration()
        {
            if (SignatureAppearance == null)
                throw new Exception("Signature appearance not found");

            if (string.IsNullOrWhiteSpace(SignerName))
                throw new Exception("Signer name not found");

            if (string.IsNullOrWhiteSpace(SerialNumberBI))
                throw new Exception("Serial number of edentity card not found");
        }
    }
}
