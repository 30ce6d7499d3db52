/*
 * Status codes; its only member has the value 500, an internal server error.
 */
namespace IxteNo.Model.Geral
{
    public enum StatusCode
    {
        DefaultInternalServerError = 500
    }
}
