/*
 * Holds a requester object and a base address string; both are set once in the constructor, are
 * read-only afterwards and are not checked.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using IxteNo.Model.Enum;
using IxteNo.Model.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxteNo.DataClient.Core
{
  public class ApiClientConfig
  {
    public object Requester { get; }
    public string BaseAddress { get; }
    public ApiClientConfig(object requester, string baseAddress)
    {
      Requester = requester;
      BaseAddress = baseAddress;
    }
  }
}
