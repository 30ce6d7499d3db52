// Stand-in for the back end: the host (loopback, http://127.0.0.1:5080 unless --urls says otherwise), accounts read at start, and the /stub endpoints for the tester.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
    public class Reply
    {
        public int Status;
        public object Body;
        public Reply(int status, object body) { Status = status; Body = body; }
    }

    public class Call
    {
        public JsonNode Body;
        public HttpContext Http;
        public string this[string key] => Program.Str(Body, key);
    }

    public static class Program
    {
        internal static readonly JsonSerializerOptions JsonOut = new JsonSerializerOptions { PropertyNamingPolicy = null, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        private static readonly JsonSerializerOptions JsonIn = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        private static readonly JsonNodeOptions NodeOptions = new JsonNodeOptions { PropertyNameCaseInsensitive = true };

        public static void Main(string[] args) => Create(args).Run();

        /// <summary>Builds the stand-in; "--urls http://127.0.0.1:0" picks a free port (read app.Urls after StartAsync), "--accounts FILE" loads accounts.</summary>
        public static WebApplication Create(params string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
                builder.WebHost.UseUrls("http://127.0.0.1:5080");
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var state = new State();
            var accountsFile = builder.Configuration["accounts"];
            if (!string.IsNullOrEmpty(accountsFile))
                foreach (var account in JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(accountsFile), JsonIn))
                    state.AddAccount(account);
            builder.Services.AddSingleton(state);

            var app = builder.Build();
            // The authorization client calls "frontend//notification/reply" and "frontend//cancel": one slash is as good as two.
            app.Use((http, next) =>
            {
                http.Request.Path = new PathString(Regex.Replace(http.Request.Path.Value ?? "", "/{2,}", "/"));
                return next(http);
            });
            app.UseRouting();
            Api.Map(app, state);
            MapStub(app, state);
            app.Lifetime.ApplicationStarted.Register(() =>
                Console.WriteLine($"Back-end stand-in listening on {string.Join(", ", app.Urls)} with {state.Accounts.Count} account(s)"));
            return app;
        }

        #region Tester endpoints
        private static void MapStub(WebApplication app, State s)
        {
            app.MapGet("/stub/sms", (HttpContext http) =>
            {
                var digits = State.Digits(http.Request.Query["number"]);
                lock (s)
                    return Write(http, s.SmsSent.Where(m => State.Digits(m.Number).EndsWith(digits)).ToList());
            });

            app.MapGet("/stub/service-certificate", () => s.ServiceCertificate.ExportCertificatePem());

            Post(app, s, "/stub/accounts", c =>
            {
                try
                {
                    return s.AddAccount(c.Body.Deserialize<Account>(JsonIn));
                }
                catch (Exception e) when (e is ArgumentException || e is JsonException || e is NullReferenceException)
                {
                    return new Reply(409, new { Code = "409", Message = e.Message });
                }
            });

            // A consumer asks a citizen (owner: phone number or NIC) for an authorization; it stays PENDING until the citizen answers in the app.
            Post(app, s, "/stub/authorizations", c =>
            {
                var owner = s.FindByNumber(c["owner"]) ?? s.Accounts.FirstOrDefault(a => c["owner"] != null && (a.Nic == c["owner"] || a.DocNumber == c["owner"]));
                var consumer = c.Body?["consumer"];
                if (owner == null || (Str(consumer, "description") == null && Str(consumer, "nic") == null))
                    return new Reply(400, new { Code = "400", Message = "owner (a known phone number or NIC) and consumer.description or consumer.nic are required" });
                var code = c["informationType"] ?? "PHONE_AUTHENT";
                var authz = new Authz
                {
                    Number = s.NextNumber("AUT"),
                    // A GUID, as the app reads it from the last word of an authorization's push message.
                    RequestNumber = Guid.NewGuid().ToString(),
                    Owner = owner,
                    ConsumerNic = Str(consumer, "nic"),
                    ConsumerFirstName = Str(consumer, "firstName"),
                    ConsumerLastName = Str(consumer, "lastName"),
                    ConsumerCode = Str(consumer, "code"),
                    ConsumerNif = Str(consumer, "nif"),
                    ConsumerDescription = Str(consumer, "description"),
                    InfoCode = code,
                    InfoDescription = c["informationDescription"] ?? code,
                    RequestDescription = c["description"],
                    Validity = c["validity"],
                    Attributes = c.Body?["attributes"] is JsonArray ? List(c.Body["attributes"]) : null,
                    AdditionalInfo = (c.Body?["additionalInfo"] as JsonObject)?.ToDictionary(p => p.Key, p => p.Value?.ToString())
                };
                authz.Deadline = authz.Created.AddMinutes(int.TryParse(c["replyMinutes"], out var minutes) ? minutes : code.EndsWith("_AUTHENT") ? 5 : 7 * 24 * 60);
                s.Authorizations.Add(authz);
                Console.WriteLine($"[authorization {authz.RequestNumber}] {code} for {owner.Number} asked by {authz.ConsumerDescription ?? authz.ConsumerNic}");
                return Api.ToJson(authz);
            });

            app.MapGet("/stub/authorizations", (HttpContext http) =>
            {
                lock (s)
                {
                    var authz = s.FindAuthz(http.Request.Query["requestNumber"].ToString(), null);
                    return authz == null ? Write(http, new { Code = "404", Message = "unknown request number" }, 404) : Write(http, Api.ToJson(authz));
                }
            });
        }
        #endregion

        #region Plumbing
        // A POST endpoint: the JSON body in, the handler's object out as JSON (a Reply sets the HTTP status); one request at a time.
        public static void Post(WebApplication app, State s, string path, Func<Call, object> handler)
        {
            app.MapPost(path, async (HttpContext http) =>
            {
                var text = await new StreamReader(http.Request.Body).ReadToEndAsync();
                JsonNode body;
                try
                {
                    body = string.IsNullOrWhiteSpace(text) ? null : JsonNode.Parse(text, NodeOptions);
                }
                catch (Exception)
                {
                    await Write(http, new { Code = "400", Message = "invalid JSON" }, 400);
                    return;
                }
                object result;
                lock (s)
                    result = handler(new Call { Body = body, Http = http });
                await (result is Reply reply ? Write(http, reply.Body, reply.Status) : Write(http, result));
            });
        }

        public static Task Write(HttpContext http, object body, int status = 200)
        {
            http.Response.StatusCode = status;
            return http.Response.WriteAsJsonAsync(body, JsonOut);
        }

        public static string Str(JsonNode node, string key)
        {
            var value = (node as JsonObject)?[key] as JsonValue;
            return value == null ? null : value.TryGetValue(out string text) ? text : value.ToJsonString();
        }

        public static List<string> List(JsonNode node) =>
            (node as JsonArray)?.Select(n => n is JsonValue v && v.TryGetValue(out string text) ? text : n?.ToJsonString()).ToList() ?? new List<string>();
        #endregion
    }
}
