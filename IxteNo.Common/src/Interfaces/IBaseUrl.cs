/*
 * Declares one lookup, Get, that maps a uri string to a string.
 */
namespace IxteNo.Common.Interfaces
{
    public interface IBaseUrl
    {
        string Get(string uri);
    }
}
