/*
 * Caches one HttpClient per requester runtime type name, so all instances of a class share the
 * client made by the first creator stored.
 */
using System;
using System.Net.Http;
using System.Collections.Concurrent;

namespace IxteNo.DataClient.Core
{
  internal class HttpClientFactory
  {

    static readonly ConcurrentDictionary<string, HttpClient> Clients = new ConcurrentDictionary<string, HttpClient>();

    internal static HttpClient Get(object requester, Func<HttpClient> clientCreator)
    {
      HttpClient client;
      var key = requester.GetType().FullName;

      // When two threads miss at the same time, the update delegate keeps whichever client was
      // stored first.
      return Clients.TryGetValue(key, out client) ? client : Clients.AddOrUpdate(key, x => clientCreator(), (xKey, httpClient) => httpClient);
    }
  }
}
