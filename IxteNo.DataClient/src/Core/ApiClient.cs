/*
 * Sends HTTP requests through an HttpClient taken from HttpClientFactory for the config's
 * Requester. That client asks for JSON, times out after a given number of milliseconds and accepts
 * a server only if its public key matches one of two pinned keys. Each constructor adds one kind
 * of credential: a JSON web token, Basic credentials picked by an enum, or PIN headers. The public
 * methods serialize the model with Json.NET and pass a request thunk to a private Execute helper.
 * The helper runs it, deserializes a success body into the requested type, and turns a failure
 * into either a handler callback with a default or marker result, or an exception.
 */
using IxteNo.Model.Exceptions;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.Enum;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using IxteNo.Model.Service;

namespace IxteNo.DataClient.Core
{
    public class ApiClient
    {
        /// <summary>
        /// Media type used both for the Accept header and for every JSON request body built below.
        /// </summary>
        private const string ApplicationJsonContentType = "application/json";

        /// <summary>
        /// Assigned once in a constructor; all later header changes and requests go through the
        /// instance HttpClientFactory returned.
        /// </summary>
        private HttpClient HttpClient { get; }

        /// <summary>
        /// Token constructor: standard client setup, then an optional authorization header whose
        /// form depends on the base address.
        /// </summary>
        public ApiClient(ApiClientConfig apiClientConfig, int timeOut, string jsonWebToken = null)
        {
            // HttpClientFactory.Get receives the Requester and a builder lambda that configures a
            // new client; when the lambda actually runs is up to that factory.
            this.HttpClient = HttpClientFactory.Get(apiClientConfig.Requester,
                () =>
                {
                    // Pointing the callback at ValidateServerCertificate makes that method's
                    // return value decide whether the TLS handshake accepts the server.
                    var handler = new ServerUrlHandler()
                    {
                        ServerCertificateCustomValidationCallback = ValidateServerCertificate,
                    };

                    // BaseAddress lets Post, Put, Get and Delete take relative paths, and new Uri
                    // throws UriFormatException if the configured address is not absolute. The
                    // timeout is in milliseconds: timeOut 30000 gives 30 seconds, after which
                    // HttpClient cancels the request with a TaskCanceledException.
                    var client = new HttpClient(handler)
                    {
                        BaseAddress = new Uri(apiClientConfig.BaseAddress),
                        Timeout = new TimeSpan(0, 0, 0, 0, timeOut)
                    };

                    // Clearing first leaves application/json as the only accepted media type.
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue(ApplicationJsonContentType));

                    return client;
                }
            );

            // With no token, the headers stay exactly as the builder set them.
            if (jsonWebToken != null)
            {
                // Only this one base address gets the token with the standard Bearer scheme; every
                // other address receives it raw below.
                if (apiClientConfig.BaseAddress == "https://login.example/AuthorizationSystemFrontend/authorizationsystem/frontend/")
                {
                    this.HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", jsonWebToken);
                }
                else
                {
                    // Clear drops every default header, including the Accept header the builder
                    // added. The token then becomes the whole Authorization value, and
                    // TryAddWithoutValidation lets it through without a scheme. Example: token abc
                    // is sent as Authorization: abc, not Bearer abc.
                    this.HttpClient.DefaultRequestHeaders.Clear();
                    this.HttpClient.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", jsonWebToken);
                }
            }
        }
        /// <summary>
        /// Basic-authentication constructor: the same client setup, then a fixed credential pair
        /// chosen by the enum.
        /// </summary>
        public ApiClient(ApiClientConfig apiClientConfig, int timeOut, EnumBasicAuthentication basicAuthentication)
        {
            this.HttpClient = HttpClientFactory.Get(apiClientConfig.Requester,
                () =>
                {
                    var handler = new ServerUrlHandler()
                    {
                        ServerCertificateCustomValidationCallback = ValidateServerCertificate,
                    };
                    var client = new HttpClient(handler)
                    {              
                        BaseAddress = new Uri(apiClientConfig.BaseAddress),
                        Timeout = new TimeSpan(0, 0, 0, 0, timeOut)
                    };

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue(ApplicationJsonContentType));

                    return client;
                }
            );

            // Filled only by a matching case; an enum value with no case leaves the client without
            // an Authorization header from this constructor.
            string authInfo = "";
            string apikey = "";

            switch (basicAuthentication)
            {
                // The header value is base64 of user:password encoded as ISO-8859-1 bytes. For
                // example, u:p gives bytes 75 3A 70 and the header basic dTpw. Setting
                // Authorization replaces any value the client already carried.
                case EnumBasicAuthentication.AppEldeVan:
                    authInfo = string.Format("{0}:{1}", "<app-username>", "<app-password>");
                    apikey = Convert.ToBase64String(Encoding.GetEncoding("iso-8859-1").GetBytes(authInfo));
                    HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("basic", apikey);
                    break;
                // Same encoding and scheme, with the second credential pair.
                case EnumBasicAuthentication.BAIISUsr:
                    authInfo = string.Format("{0}:{1}", "<service-username>", "<service-password>");
                    apikey = Convert.ToBase64String(Encoding.GetEncoding("iso-8859-1").GetBytes(authInfo));
                    HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("basic", apikey);
                    break;
            }
        }
        /// <summary>
        /// PIN constructor: the same client setup, then Pin and SignaturePin headers for calls that
        /// need them.
        /// </summary>
        public ApiClient(ApiClientConfig apiClientConfig, int timeOut, string pin, string signaturePin = null)
        {
            this.HttpClient = HttpClientFactory.Get(apiClientConfig.Requester,
                () =>
                {
                    var handler = new ServerUrlHandler()
                    {
                        ServerCertificateCustomValidationCallback = ValidateServerCertificate,
                    };
                    var client = new HttpClient(handler)
                    {
                        BaseAddress = new Uri(apiClientConfig.BaseAddress),
                        Timeout = new TimeSpan(0, 0, 0, 0, timeOut)
                    };

                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue(ApplicationJsonContentType));

                    return client;
                }
            );

            // Only when pin is given, Clear removes every default header, Accept included, before
            // the two PIN headers are added without format checks.
            if (pin != null)
            {
                this.HttpClient.DefaultRequestHeaders.Clear();
                this.HttpClient.DefaultRequestHeaders.TryAddWithoutValidation("Pin", pin);
                this.HttpClient.DefaultRequestHeaders.TryAddWithoutValidation("SignaturePin", signaturePin);
            }
        }

        /// <summary>
        /// Static, so AddHeader calls on all ApiClient instances take turns, and no other AddHeader
        /// interleaves with the check, remove and add below.
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// Replaces rather than appends. After AddHeader("X", "1") and AddHeader("X", "2"), the
        /// client sends only X: 2. Add checks the name and value and throws for a malformed value
        /// or a content header name such as Content-Type.
        /// </summary>
        public void AddHeader(string headerName, string headerValue)
        {
            lock (Lock)
            {
                if (this.HttpClient.DefaultRequestHeaders.Any(x => x.Key == headerName))
                {
                    this.HttpClient.DefaultRequestHeaders.Remove(headerName);
                }

                this.HttpClient.DefaultRequestHeaders.Add(headerName, headerValue);
            }
        }

        /// <summary>
        /// Serializes model with Json.NET's default settings, then takes the string-body path
        /// below.
        /// </summary>
        public T MakeJsonPostRequest<T, TIn>(string path, TIn model,
            IDictionary<string, string> headers = null, Action<string> errorHandler = null)
        {
            return MakeJsonPostRequest<T>(path, JsonConvert.SerializeObject(model), headers, errorHandler);
        }

        /// <summary>
        /// This route builds its own HttpRequestMessage, so path must be an absolute URI; see
        /// MakeJsonRequest.
        /// </summary>
        public T MakeJsonPostRequest<T>(string path, string json, IDictionary<string, string> headers = null,
            Action<string> errorHandler = null)
        {
            return MakeJsonRequest<T>(HttpMethod.Post, path, json, headers, errorHandler);
        }

        /// <summary>
        /// PUT counterpart of the model overload above, with the same absolute-path rule.
        /// </summary>
        public T MakeJsonPutRequest<T, TIn>(string path, TIn model,
            IDictionary<string, string> headers = null, Action<string> errorHandler = null)
        {
            return MakeJsonPutRequest<T>(path, JsonConvert.SerializeObject(model), headers, errorHandler);
        }

        /// <summary>
        /// Same as the JSON POST route, but with HttpMethod.Put.
        /// </summary>
        public T MakeJsonPutRequest<T>(string path, string json, IDictionary<string, string> headers = null,
            Action<string> errorHandler = null)
        {
            return MakeJsonRequest<T>(HttpMethod.Put, path, json, headers, errorHandler);
        }

        #region OverrideMethods
        /// <summary>
        /// Blocking JSON POST relative to BaseAddress; failures reach a string handler. The
        /// Action&lt;Result&gt; overload below has the same shape, so the handler's type must pick
        /// one: omitting the handler or passing a bare null is ambiguous to the compiler.
        /// </summary>
        public T Post<T, TIn>(string path, TIn model, Action<string> errorHandler = null)
        {
            var json = JsonConvert.SerializeObject(model);
            var content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType);
            // The body is built once before the lambda, which captures it; Execute blocks on the
            // send.
            return Execute<T>(() => HttpClient.PostAsync(path, content), errorHandler);
        }

        /// <summary>
        /// Same request, but failures reach the handler as a Result carrying Code and Message
        /// instead of plain text.
        /// </summary>
        public T Post<T, TIn>(string path, TIn model, Action<Result> errorHandler = null)
        {
            var json = JsonConvert.SerializeObject(model);
            var content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType);
            return Execute<T>(() => HttpClient.PostAsync(path, content), errorHandler);
        }

        /// <summary>
        /// Awaits the send instead of blocking the caller's thread; the same handler-type rule as
        /// Post applies.
        /// </summary>
        public async Task<T> PostAsync<T, TIn>(string path, TIn model, Action<string> errorHandler = null)
        {
            var json = JsonConvert.SerializeObject(model);
            var content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType);
            return await ExecuteAsync<T>(() => HttpClient.PostAsync(path, content), errorHandler);
        }

        /// <summary>
        /// Awaited POST whose failures reach the handler as a Result.
        /// </summary>
        public async Task<T> PostAsync<T, TIn>(string path, TIn model, Action<Result> errorHandler = null)
        {
            var json = JsonConvert.SerializeObject(model);
            var content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType);
            return await ExecuteAsync<T>(() => HttpClient.PostAsync(path, content), errorHandler);
        }

        /// <summary>
        /// Takes only TIn, so it does not clash with the two-type-argument PostAsync. The success
        /// body always becomes a ValidateDocumentResponse, and with a handler a timeout returns a
        /// response marked ApiErrorType.Timeout instead of null.
        /// </summary>
        public async Task<ValidateDocumentResponse> PostAsync<TIn>(string path, TIn model, Action<Result> errorHandler = null)
        {
            var json = JsonConvert.SerializeObject(model);
            var content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType);
            return await ExecuteAsyncValidateDocument<ValidateDocumentResponse>(() => HttpClient.PostAsync(path, content), errorHandler);
        }

        /// <summary>
        /// Like the call above, but for GetValidatedocumentResponsePoolingResponse, and it adds a
        /// NoNetwork marker when the request itself cannot be completed.
        /// </summary>
        public async Task<GetValidatedocumentResponsePoolingResponse> PostAsyncPooling<TIn>(string path, TIn model, Action<Result> errorHandler = null)
        {
            var json = JsonConvert.SerializeObject(model);
            var content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType);
            return await ExecuteAsyncValidateDocumentPooling<GetValidatedocumentResponsePoolingResponse>(() => HttpClient.PostAsync(path, content), errorHandler);
        }

        /// <summary>
        /// POST with an empty text body. A failed status calls the handler with the response and
        /// then throws an Exception holding the body.
        /// </summary>
        public void Post(string path, Action<HttpResponseMessage> errorHandler = null)
        {
            Execute(() => HttpClient.PostAsync(path, new StringContent(string.Empty)), errorHandler);
        }

        /// <summary>
        /// StringContent without a media type is sent as text/plain in UTF-8, so model goes
        /// verbatim and is not wrapped as JSON.
        /// </summary>
        public void PostAsText(string path, string model, Action<HttpResponseMessage> errorHandler = null)
        {
            Execute(() => HttpClient.PostAsync(path, new StringContent(model)), errorHandler);
        }

        /// <summary>
        /// StreamContent reads data during the send, from the stream's current position.
        /// </summary>
        public void PostStream(string path, Stream data, Action<HttpResponseMessage> errorHandler = null)
        {
            Execute(() => HttpClient.PostAsync(path, new StreamContent(data)), errorHandler);
        }

        /// <summary>
        /// Blocking JSON PUT relative to BaseAddress, with the string-handler failure rules of
        /// Execute.
        /// </summary>
        public T Put<T, TIn>(string path, TIn model, Action<string> errorHandler = null)
        {
            var json = JsonConvert.SerializeObject(model);
            var content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType);
            return Execute<T>(() => HttpClient.PutAsync(path, content), errorHandler);
        }

        /// <summary>
        /// Text PUT; like PostAsText, any failed status ends in an exception after the handler
        /// runs.
        /// </summary>
        public void PutAsText(string path, string model, Action<HttpResponseMessage> errorHandler = null)
        {
            Execute(() => HttpClient.PutAsync(path, new StringContent(model)), errorHandler);
        }

        /// <summary>
        /// Blocking GET whose body is deserialized into T; failures follow the string-handler rules
        /// of Execute.
        /// </summary>
        public T Get<T>(string path, Action<string> errorHandler = null)
        {
            return Execute<T>(() => HttpClient.GetAsync(path), errorHandler);
        }        

        /// <summary>
        /// Returns the body text unparsed. A failed status calls the handler with the response,
        /// then throws.
        /// </summary>
        public string Get(string path, Action<HttpResponseMessage> errorHandler = null)
        {
            return ExecuteAsString(() => HttpClient.GetAsync(path), errorHandler);
        }

        /// <summary>
        /// Buffers the whole body in memory before returning it.
        /// </summary>
        public MemoryStream GetStream(string path, Action<HttpResponseMessage> errorHandler = null)
        {
            MemoryStream result = null;

            // The lambda assigns result as a side effect. Execute blocks until the lambda's task
            // finishes, so result is set before it is returned.
            Execute(async () =>
            {
                // A relative path still resolves against BaseAddress in SendAsync; the message is
                // disposed when the lambda ends.
                using (var request = new HttpRequestMessage(HttpMethod.Get, path))
                {
                    HttpResponseMessage httpResult = await HttpClient.SendAsync(request);
                    using (var contentStream = await httpResult.Content.ReadAsStreamAsync())
                    {
                        // The body is copied even for a failed status; Execute then throws, so
                        // that stream never reaches the caller.
                        result = new MemoryStream();
                        await contentStream.CopyToAsync(result);
                        // Rewinds to the first byte, because CopyToAsync leaves the position at
                        // the end.
                        result.Position = 0;
                        return httpResult;
                    }
                }
            }, errorHandler);
            return result;
        }

        /// <summary>
        /// Nothing is read on success; a failed status calls the handler, then throws.
        /// </summary>
        public void Delete(string path, Action<HttpResponseMessage> errorHandler = null)
        {
            Execute(() => HttpClient.DeleteAsync(path), errorHandler);
        } 
        #endregion

        /// <summary>
        /// Builds a fresh request for each call with a UTF-8 JSON body. new Uri(path) accepts only
        /// an absolute URI and throws UriFormatException for a relative one, so BaseAddress plays
        /// no part on this route.
        /// </summary>
        private T MakeJsonRequest<T>(HttpMethod method, string path, string json,
            IDictionary<string, string> headers, Action<string> errorHandler = null)
        {
            var request = new HttpRequestMessage
            {
                RequestUri = new Uri(path),
                Method = method,
                Content = new StringContent(json, Encoding.UTF8, ApplicationJsonContentType)
            };

            // A per-request header may not repeat one already on the request or among the client's
            // defaults. A repeat throws GenericException before anything is sent. Example: a
            // client built with a pin already carries Pin, so passing Pin here throws.
            if (headers != null)
                foreach (var header in headers)
                {
                    if (request.Headers.Contains(header.Key) || HttpClient.DefaultRequestHeaders.Contains(header.Key))
                    {
                        throw new GenericException("Duplicated Header Found: " + header.Key);
                    }
                    request.Headers.Add(header.Key, header.Value);
                }

            // Goes through the string-handler Execute, so any failure text reaches errorHandler.
            T result = Execute<T>(() => HttpClient.SendAsync(request), errorHandler);

            return result;
        }

        /// <summary>
        /// Blocking core for string-handler calls. Because it waits with .Result, failures of the
        /// send arrive wrapped in AggregateException. A success body is deserialized into TResult.
        /// Any other outcome either goes to errorHandler as a message, with default(TResult)
        /// returned (null for reference types), or, when there is no handler, leaves as
        /// GenericException.
        /// </summary>
        private static TResult Execute<TResult>(Func<Task<HttpResponseMessage>> funcToExecute, Action<string> errorHandler = null)
        {
            try
            {
                var result = funcToExecute.Invoke().Result;
                // Any 2xx status counts as success; for a reference type, an empty body
                // deserializes to null, and that null is what the caller receives.
                if (result.IsSuccessStatusCode)
                {
                    var response = result.Content.ReadAsStringAsync().Result;
                    var jsonresult = JsonConvert.DeserializeObject<TResult>(response);
                    return jsonresult;
                }

                if (errorHandler != null)
                {
                    string message = null;
                    // For 409 and 401, the server's own Message is used when the body parses as
                    // ErrorResponse. A body that does not parse falls back to the generic retry
                    // text. So does an empty body: it deserializes to null, which makes reading
                    // Message throw.
                    if (result.StatusCode == HttpStatusCode.Conflict)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            var messageDeserialized = JsonConvert.DeserializeObject<ErrorResponse>(errorResult);
                            message = messageDeserialized.Message;
                        }
                        catch
                        {
                            message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else if (result.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            var messageDeserialized = JsonConvert.DeserializeObject<ErrorResponse>(errorResult);
                            message = messageDeserialized.Message;
                        }
                        catch
                        {
                            message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else
                    {
                        // Every other failed status, such as 404 or 500, gets the generic retry
                        // text without its body being read.
                        message = "Houve um erro no pedido. Tente novamente.";
                    }

                    errorHandler?.Invoke(message);

                    // The handler has already been told, so the caller gets default(TResult) and
                    // has to treat it as failure.
                    return default(TResult);
                }
                else
                {
                    // Without a handler, the body becomes the exception message. This throw is
                    // inside the try, so the last catch wraps it in GenericException before it
                    // leaves the method.
                    throw new Exception(result.Content.ReadAsStringAsync().Result);
                }
            }
            catch (AggregateException aggregateException)
            {
                // GetBaseException unwraps only the AggregateException layers. A
                // TaskCanceledException here means the client's timeout elapsed or the send was
                // cancelled.
                var baseException = aggregateException.GetBaseException();
                if (baseException is TaskCanceledException)
                {
                    if (errorHandler != null)
                    {
                        errorHandler.Invoke("Houve um erro no pedido, por favor tente novamente.");
                        return default(TResult);
                    }
                    else
                    {
                        throw new GenericException("Error executing http request", baseException);
                    }
                }

                // Only a WebException one level inside the unwrapped exception gets the connection
                // message. Any other shape, or a missing handler, is rethrown as GenericException
                // below.
                var baseBaseException = baseException?.InnerException;

                if (baseBaseException is WebException)
                {
                    var exception = baseBaseException as WebException;
                    if (errorHandler != null)
                    {
                        errorHandler.Invoke("Houve um erro no pedido, verifique a sua ligação à internet.");
                        return default(TResult);
                    }
                }

                throw new GenericException("Error executing http request", baseException);
            }
            catch (Exception e)
            {
                // Catches failures that arrive unwrapped. These include a success body that fails
                // to deserialize, whose handler then also gets the check-your-connection text.
                if (errorHandler != null)
                {
                    errorHandler.Invoke("Houve um erro no pedido, verifique a sua ligação à internet.");
                    return default(TResult);
                }
                throw new GenericException("Error executing http request", e);
            }
        }

        /// <summary>
        /// Same flow as the string version, except that the handler receives a Result. On 409 the
        /// whole body is deserialized into Result, so the server's fields pass through as sent. The
        /// fixed texts are written into Message of the fresh Result, and Code is left unset.
        /// </summary>
        private static TResult Execute<TResult>(Func<Task<HttpResponseMessage>> funcToExecute, Action<Result> errorHandler = null)
        {
            // Created before the try, so every catch can fill in and pass the same instance.
            Result messageDeserialized = new Result();
            try
            {
                var result = funcToExecute.Invoke().Result;
                if (result.IsSuccessStatusCode)
                {
                    var response = result.Content.ReadAsStringAsync().Result;
                    var jsonresult = JsonConvert.DeserializeObject<TResult>(response);
                    return jsonresult;
                }

                if (errorHandler != null)
                {
                    if (result.StatusCode == HttpStatusCode.Conflict)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else if (result.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            // An empty 401 body builds the Result from the status itself: Code
                            // becomes "401" from the enum's integer value, and Message becomes
                            // "Unauthorized" from its name.
                            if (!string.IsNullOrEmpty(errorResult))
                            {
                                messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                            }
                            else
                            {
                                messageDeserialized.Code = ((int)result.StatusCode).ToString();
                                messageDeserialized.Message = result.StatusCode.ToString();
                            }
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else
                    {
                        messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                    }

                    errorHandler?.Invoke(messageDeserialized);

                    // As in the string version, the caller gets default(TResult) once the handler
                    // has been called.
                    return default(TResult);
                }
                else
                {
                    throw new Exception(result.Content.ReadAsStringAsync().Result);
                }
            }
            catch (TaskCanceledException ex)
            {
                // A TaskCanceledException thrown unwrapped is rethrown as GenericException even
                // when a handler is set. One wrapped by .Result goes to the next catch instead,
                // where a handler is told to retry.
                throw new GenericException("Error executing http request", ex);
            }
            catch (AggregateException aggregateException)
            {
                var baseException = aggregateException.GetBaseException();
                if (baseException is TaskCanceledException)
                {
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, por favor tente novamente.";
                        errorHandler.Invoke(messageDeserialized);
                        return default(TResult);
                    }
                    else
                    {
                        throw new GenericException("Error executing http request", baseException);
                    }
                }

                // Same WebException check as the string version; any other failure, or no handler,
                // is thrown as GenericException.
                var baseBaseException = baseException?.InnerException;

                if (baseBaseException is WebException)
                {
                    var exception = baseBaseException as WebException;
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                        errorHandler.Invoke(messageDeserialized);
                        return default(TResult);
                    }
                }
                throw new GenericException("Error executing http request", baseException);
            }
            catch (Exception e)
            {
                if (errorHandler != null)
                {
                    // With a handler, every remaining failure is reported as a connection problem
                    // inside the shared Result.
                    messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                    errorHandler.Invoke(messageDeserialized);
                    return default(TResult);
                }
                throw new GenericException("Error executing http request", e);
            }
        }

        /// <summary>
        /// Awaited twin of the string Execute. Because the send is awaited, its failures arrive
        /// unwrapped rather than inside AggregateException, so a timeout's TaskCanceledException
        /// reaches the last catch and the handler gets the connection text. The AggregateException
        /// branch is reached, for example, when one of the blocking .Result body reads fails.
        /// </summary>
        private static async Task<TResult> ExecuteAsync<TResult>(Func<Task<HttpResponseMessage>> funcToExecute, Action<string> errorHandler = null)
        {
            try
            {
                var result = await funcToExecute.Invoke();
                if (result.IsSuccessStatusCode)
                {
                    // The send was awaited, but the body is still read by blocking on .Result.
                    var response = result.Content.ReadAsStringAsync().Result;
                    var jsonresult = JsonConvert.DeserializeObject<TResult>(response);
                    return jsonresult;
                }

                if (errorHandler != null)
                {
                    string message = null;
                    if (result.StatusCode == HttpStatusCode.Conflict)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            var messageDeserialized = JsonConvert.DeserializeObject<ErrorResponse>(errorResult);
                            message = messageDeserialized.Message;
                        }
                        catch
                        {
                            message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else if (result.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            var messageDeserialized = JsonConvert.DeserializeObject<ErrorResponse>(errorResult);
                            message = messageDeserialized.Message;
                        }
                        catch
                        {
                            message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else
                    {
                        message = "Houve um erro no pedido. Tente novamente.";
                    }

                    errorHandler?.Invoke(message);

                    return default(TResult);
                }
                else
                {
                    // As in the blocking version, this throw is caught by the last catch and
                    // leaves as GenericException.
                    throw new Exception(result.Content.ReadAsStringAsync().Result);
                }
            }
            catch (AggregateException aggregateException)
            {
                var baseException = aggregateException.GetBaseException();
                if (baseException is TaskCanceledException)
                {
                    if (errorHandler != null)
                    {
                        errorHandler.Invoke("Houve um erro no pedido, por favor tente novamente.");
                        return default(TResult);
                    }
                    else
                    {
                        throw new GenericException("Error executing http request", baseException);
                    }
                }

                var baseBaseException = baseException?.InnerException;

                if (baseBaseException is WebException)
                {
                    var exception = baseBaseException as WebException;
                    if (errorHandler != null)
                    {
                        errorHandler.Invoke("Houve um erro no pedido, verifique a sua ligação à internet.");
                        return default(TResult);
                    }
                }

                throw new GenericException("Error executing http request", baseException);
            }
            catch (Exception e)
            {
                if (errorHandler != null)
                {
                    errorHandler.Invoke("Houve um erro no pedido, verifique a sua ligação à internet.");
                    return default(TResult);
                }
                throw new GenericException("Error executing http request", e);
            }
        }

        /// <summary>
        /// Awaited counterpart of the Result Execute, with the same status handling. It has no
        /// separate TaskCanceledException catch, so an awaited timeout falls to the last catch, and
        /// the handler gets the connection message in a Result.
        /// </summary>
        private static async Task<TResult> ExecuteAsync<TResult>(Func<Task<HttpResponseMessage>> funcToExecute, Action<Result> errorHandler = null)
        {
            Result messageDeserialized = new Result();
            try
            {
                var result = await funcToExecute.Invoke();
                if (result.IsSuccessStatusCode)
                {
                    var response = result.Content.ReadAsStringAsync().Result;
                    var jsonresult = JsonConvert.DeserializeObject<TResult>(response);
                    return jsonresult;
                }
                
                if (errorHandler != null)
                {
                    if (result.StatusCode == HttpStatusCode.Conflict)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else if (result.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            if (!string.IsNullOrEmpty(errorResult))
                            {
                                // Empty 401 bodies follow the same rule as before, giving Code
                                // "401" and Message "Unauthorized".
                                messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                            }
                            else
                            {
                                messageDeserialized.Code = ((int)result.StatusCode).ToString();
                                messageDeserialized.Message = result.StatusCode.ToString();
                            }
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else
                    {
                        messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                    }

                    errorHandler?.Invoke(messageDeserialized);

                    return default(TResult);
                }
                else
                {
                    throw new Exception(result.Content.ReadAsStringAsync().Result);
                }
            }
            catch (AggregateException aggregateException)
            {
                var baseException = aggregateException.GetBaseException();
                if (baseException is TaskCanceledException)
                {
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, por favor tente novamente.";
                        errorHandler.Invoke(messageDeserialized);
                        return default(TResult);
                    }
                    else
                    {
                        throw new GenericException("Error executing http request", baseException);
                    }
                }

                var baseBaseException = baseException?.InnerException;

                if (baseBaseException is WebException)
                {
                    var exception = baseBaseException as WebException;
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                        errorHandler.Invoke(messageDeserialized);
                        return default(TResult);
                    }
                }

                throw new GenericException("Error executing http request", baseException);
            }
            catch (Exception e)
            {
                if (errorHandler != null)
                {
                    // Also reached by an awaited timeout or a request failure, since await does
                    // not wrap them.
                    messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                    errorHandler.Invoke(messageDeserialized);
                    return default(TResult);
                }
                throw new GenericException("Error executing http request", e);
            }
        }

        /// <summary>
        /// Result-handler flow whose success body is always parsed as ValidateDocumentResponse.
        /// With a handler, failures return null, except a timeout, which returns a response with
        /// Status false and ApiErrorType.Timeout so callers can tell it apart from other failures.
        /// </summary>
        private static async Task<ValidateDocumentResponse> ExecuteAsyncValidateDocument<TResult>(Func<Task<HttpResponseMessage>> funcToExecute, Action<Result> errorHandler = null)
        {
            Result messageDeserialized = new Result();
            try
            {
                var result = await funcToExecute.Invoke();
                if (result.IsSuccessStatusCode)
                {
                    var response = result.Content.ReadAsStringAsync().Result;
                    var jsonresult = JsonConvert.DeserializeObject<ValidateDocumentResponse>(response);
                    return jsonresult;
                }

                if (errorHandler != null)
                {
                    if (result.StatusCode == HttpStatusCode.Conflict)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else if (result.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            if (!string.IsNullOrEmpty(errorResult))
                            {
                                messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                            }
                            else
                            {
                                messageDeserialized.Code = ((int)result.StatusCode).ToString();
                                messageDeserialized.Message = result.StatusCode.ToString();
                            }
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else
                    {
                        messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                    }

                    errorHandler?.Invoke(messageDeserialized);

                    // Returns null rather than a marker; only the timeout catch below returns a
                    // typed failure.
                    return null;
                }
                else
                {
                    throw new Exception(result.Content.ReadAsStringAsync().Result);
                }
            }
            catch (AggregateException aggregateException)
            {
                // Reached only when something blocks with .Result, such as a body read, since the
                // awaited send throws unwrapped.
                var baseException = aggregateException.GetBaseException();
                if (baseException is TaskCanceledException)
                {
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, por favor tente novamente.";
                        errorHandler.Invoke(messageDeserialized);
                        return null;
                    }
                    else
                    {
                        throw new GenericException("Error executing http request", baseException);
                    }
                }

                var baseBaseException = baseException?.InnerException;

                if (baseBaseException is WebException)
                {
                    var exception = baseBaseException as WebException;
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                        errorHandler.Invoke(messageDeserialized);
                        return null;
                    }
                }

                throw new GenericException("Error executing http request", baseException);
            }
            catch (TaskCanceledException ex)
            {
                // Because the send is awaited, a timeout arrives here unwrapped. This catch has to
                // stay above catch (Exception), because C# rejects a more specific catch placed
                // after a general one.
                if (errorHandler != null)
                {
                    // The handler gets a longer-than-usual wait message, while the returned marker
                    // lets the caller branch on ApiErrorType.Timeout without parsing that text.
                    messageDeserialized.Message = "O processo está a demorar mais tempo que o habitual, verifique a sua ligação à internet ou tente novamente mais tarde.";
                    errorHandler.Invoke(messageDeserialized);
                    return new ValidateDocumentResponse()
                    {
                        Status = false,
                        ApiErrorType = ApiErrorType.Timeout
                    };
                }
                else
                {
                    throw new GenericException("Error executing http request", ex);
                }

            }
            catch (Exception e)
            {
                if (errorHandler != null)
                {
                    messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                    errorHandler.Invoke(messageDeserialized);
                    // Any other failure, such as a network error or a bad success body, yields
                    // null after the connection message.
                    return null;
                }
                throw new GenericException("Error executing http request", e);
            }
        }

        /// <summary>
        /// Same as the document call above, for GetValidatedocumentResponsePoolingResponse, with
        /// one more typed failure. An HttpRequestException from the awaited send, thrown when the
        /// request cannot complete, returns a marker with ApiErrorType.NoNetwork.
        /// </summary>
        private static async Task<GetValidatedocumentResponsePoolingResponse> ExecuteAsyncValidateDocumentPooling<TResult>(Func<Task<HttpResponseMessage>> funcToExecute, Action<Result> errorHandler = null)
        {
            Result messageDeserialized = new Result();
            try
            {
                var result = await funcToExecute.Invoke();
                if (result.IsSuccessStatusCode)
                {
                    var response = result.Content.ReadAsStringAsync().Result;
                    var jsonresult = JsonConvert.DeserializeObject<GetValidatedocumentResponsePoolingResponse>(response);
                    return jsonresult;
                }

                if (errorHandler != null)
                {
                    if (result.StatusCode == HttpStatusCode.Conflict)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else if (result.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        try
                        {
                            var errorResult = result.Content.ReadAsStringAsync().Result;
                            if (!string.IsNullOrEmpty(errorResult))
                            {
                                messageDeserialized = JsonConvert.DeserializeObject<Result>(errorResult);
                            }
                            else
                            {
                                messageDeserialized.Code = ((int)result.StatusCode).ToString();
                                messageDeserialized.Message = result.StatusCode.ToString();
                            }
                        }
                        catch
                        {
                            messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                        }
                    }
                    else
                    {
                        messageDeserialized.Message = "Houve um erro no pedido. Tente novamente.";
                    }

                    errorHandler?.Invoke(messageDeserialized);

                    // A failed status returns null; typed markers come only from the timeout and
                    // request-failure catches.
                    return null;
                }
                else
                {
                    throw new Exception(result.Content.ReadAsStringAsync().Result);
                }
            }
            catch (AggregateException aggregateException)
            {
                var baseException = aggregateException.GetBaseException();
                if (baseException is TaskCanceledException)
                {
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, por favor tente novamente.";
                        errorHandler.Invoke(messageDeserialized);
                        return null;
                    }
                    else
                    {
                        throw new GenericException("Error executing http request", baseException);
                    }
                }

                var baseBaseException = baseException?.InnerException;

                if (baseBaseException is WebException)
                {
                    var exception = baseBaseException as WebException;
                    if (errorHandler != null)
                    {
                        messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                        errorHandler.Invoke(messageDeserialized);
                        return null;
                    }
                }

                throw new GenericException("Error executing http request", baseException);
            }
            catch (TaskCanceledException ex)
            {
                if (errorHandler != null)
                {
                    // With a handler, a timeout gives Status false and ApiErrorType.Timeout, as in
                    // the document call.
                    messageDeserialized.Message = "O processo está a demorar mais tempo que o habitual, verifique a sua ligação à internet ou tente novamente mais tarde.";
                    errorHandler.Invoke(messageDeserialized);
                    return new GetValidatedocumentResponsePoolingResponse()
                    {
                        Status = false,
                        ApiErrorType = ApiErrorType.Timeout
                    };
                }
                else
                {
                    throw new GenericException("Error executing http request", ex);
                }

            }
            catch (HttpRequestException ex)
            {
                // This catch also has to stay above catch (Exception). TaskCanceledException and
                // HttpRequestException are unrelated types, so their order relative to each other
                // does not change which one runs.
                if (errorHandler != null)
                {
                    messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                    errorHandler.Invoke(messageDeserialized);
                    return new GetValidatedocumentResponsePoolingResponse()
                    {
                        Status = false,
                        ApiErrorType = ApiErrorType.NoNetwork
                    };
                }
                else
                {
                    throw new GenericException("Error executing http request", ex);
                }

            }
            catch (Exception e)
            {
                if (errorHandler != null)
                {
                    messageDeserialized.Message = "Houve um erro no pedido, verifique a sua ligação à internet.";
                    errorHandler.Invoke(messageDeserialized);
                    // With a handler, any remaining failure returns null, so the caller sees no
                    // ApiErrorType for it.
                    return null;
                }
                throw new GenericException("Error executing http request", e);
            }
        }

        /// <summary>
        /// Bare runner for calls that return nothing. It has no try, so failures of the send itself
        /// escape .Result as AggregateException. On a failed status the handler sees the whole
        /// HttpResponseMessage first. An Exception carrying the body is thrown afterwards in every
        /// case, so the handler cannot turn a failure into a normal return.
        /// </summary>
        private static void Execute(Func<Task<HttpResponseMessage>> funcToExecute, Action<HttpResponseMessage> errorHandler = null)
        {
            var result = funcToExecute.Invoke().Result;
            if (result.IsSuccessStatusCode)
            {
                return;
            }

            errorHandler?.Invoke(result);

            throw new Exception(result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Same rules as the bare runner, but a success returns the body text.
        /// </summary>
        private static string ExecuteAsString(Func<Task<HttpResponseMessage>> funcToExecute, Action<HttpResponseMessage> errorHandler = null)
        {
            var result = funcToExecute.Invoke().Result;
            if (result.IsSuccessStatusCode)
            {
                return result.Content.ReadAsStringAsync().Result;
            }

            errorHandler?.Invoke(result);

            throw new Exception(result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Accepts the server certificate only when its public key equals one of two pinned keys.
        /// The key is compared as the uppercase hex string that GetPublicKeyString returns, and
        /// acceptance rests on that comparison alone. A null certificate makes both comparisons
        /// null, and the method returns false.
        /// </summary>
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain,
           SslPolicyErrors sslPolicyErrors)
        {
            // Normalized to GetPublicKeyString's form: Replace with null deletes the spaces and
            // ToUpper makes a to f uppercase, so "30 82 0a" would become "30820A".
            var hkmcgovCert =
                "30 82 01 0a 02 82 01 01 00 b8 c4 28 05 95 0c d7 fb ba 69 41 29 51 76 30 e7 89 ee 81 e5 34 df 5d e1 e4 e3 9b f1 fa cb 3d a0 a0 b7 21 cf 8a e4 62 9f 85 74 80 18 88 83 70 4b 41 1c 98 ee b9 14 88 d6 30 7e 32 d8 f8 9b 0b 17 24 24 92 eb ab f8 a1 8f b6 18 88 25 64 34 01 de 50 d3 38 4c 49 38 91 59 da 1e d0 6e 69 17 3c 40 52 9d 74 f9 63 56 f1 1c 5b 53 ad f3 b4 52 fc 6f 68 0f a7 59 9e b7 af 1f 24 8f 74 fb 88 a3 c6 f9 49 4a 37 44 63 c3 bf ed 88 94 0d 69 e1 4a a0 76 a6 e8 36 b1 03 91 e8 e1 29 0d bc 58 64 4f 19 70 78 75 46 20 4f a0 bf 67 06 c9 60 49 8a 34 61 ab 85 b2 e7 01 73 92 83 5f cb 26 2e 66 1a 94 87 2c ed dd 99 48 03 5f 99 d9 a9 f3 6f 59 6d fa 38 19 57 af b9 32 2f de d3 f4 cf 15 06 08 85 a3 f3 47 41 db 20 22 ae 7b 2f 94 83 41 ca 00 b8 2c 31 6a 69 19 4c 63 d4 17 58 97 bf 78 b4 49 6a b4 bf 17 02 03 01 00 01"
                    .Replace(" ", null)
                    .ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            // Already unspaced and uppercase, so the same normalization leaves it as written.
            var autenticacaoCert =
               "3082010A0282010100A59AD8508F71B595F0895B2D4BFD1C0FB9E44D77D69C2586E09F1440B96C3D7AB90FF231258DA3C55AC2819460222C5594CF2FD76DDD2C2B17EF7658C49C9D60128D3FB88ECA76DB43B8309A5CD5D938180F409C3164DA5524C414AB165E25943F4E5C5A464805A4829222C349DA5FB0345A0CDFFAE2EDFDC368F4935B41151EE7E462990D2B4C61060E4863B3E5F4DDB39D099AB9420AF78C5EC27D4EB11BE30EA53A75215C00B6638999FF2F5BC39350BF59CE83898A711C7CB50597419ED2C401242F332446F6FD787634B44768DEDFC196D2F175AFB4641A0333642723DBCF4F2DABC98CA7108D3065ECE580E89C83FD686601C90CA960E35E4C2828598F0203010001"
               .Replace(" ", null)
               .ToUpper(System.Globalization.CultureInfo.InvariantCulture);

            // The ?. turns a null certificate's key into null, which equals neither string; the
            // key string is fetched separately for each comparison.
            return hkmcgovCert == certificate?.GetPublicKeyString() || autenticacaoCert == certificate?.GetPublicKeyString();
        }

        /// <summary>
        /// Shape of the error body read by the string-handler helpers on 409 and 401; only Message
        /// is passed on.
        /// </summary>
        private class ErrorResponse
        {
            public string Code { get; set; }
            public string Message { get; set; }
        }
    }
}
