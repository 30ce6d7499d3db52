/*
 * Each member's value is its numeric status code; Unauthorized is HTTP 401.
 */
namespace IxteNo.Model.Service
{
    public enum StateCode
    {
        Unauthorized = 401
    }
}
