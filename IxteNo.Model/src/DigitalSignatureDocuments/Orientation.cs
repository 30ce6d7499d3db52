/*
 * Square is 3; Portrait and Landscape are aliases for Vertical 1 and Horizontal 2.
 */
namespace IxteNo.Model.DigitalSignatureDocuments
{
    public enum Orientation
    {
        Vertical = 1,
        Horizontal = 2,
        Square = 3,
        Portrait = Vertical,
        Landscape = Horizontal
    }
}
