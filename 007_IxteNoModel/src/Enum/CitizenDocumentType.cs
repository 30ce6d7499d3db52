namespace IxteNo.Model.Enum
{
    public enum CitizenDocumentType
    {
        CC = 1
    }
}
