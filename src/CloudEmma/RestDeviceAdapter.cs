/*
 * Wraps one HTTP client around a single controller address and turns each GET, PUT, POST, PATCH or
 * DELETE into a RestDeviceResult. Every public call funnels into DoCall, which builds the URL with
 * BaseUrl, adds the stored Authorization header and either runs Execute on the calling thread or
 * hands it to a task when a handler is given. Execute writes the shared connected flag, and
 * CheckConnection renews authHeader through the static Login when the header is missing or stale.
 * DeviceSearchStart chains a POST and repeated GETs on a background task until the controller
 * reports that the search has stopped.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Common;

namespace CloudEmma
{
    /// <summary>
    /// REST client of an IoT controller. With a handler a call runs in the background; ended within
    /// a second it returns its result (the caller takes an Ok itself), else it returns Wait and the
    /// handler gets the result. Without a handler the call waits and returns the result.
    /// With user and password (TLS login) every call carries the Authorization header of the login.
    /// </summary>
    public class RestDeviceAdapter : Element
    {
        public enum TypeConnectionMode
        {
            Local = 0,
            Cloud,
        }

        /// <summary>
        /// Used both as the search port and as the fallback port in BaseUrl whenever the host
        /// string carries no port of its own.
        /// </summary>
        private const string conDefaultPort = "27020";
        /// <summary>
        /// Milliseconds; the client gives up after 10 s, and the resulting exception ends up as an
        /// Error result in Execute or a null header in Login.
        /// </summary>
        private const int conTimeOut = 10000;
        /// <summary>
        /// Milliseconds DoCall blocks before a handler call is switched from returning its result
        /// directly to returning Wait.
        /// </summary>
        private const int conSyncWait = 1000;

        private readonly string host;
        private readonly string scheme;
        private readonly string userName;
        private readonly string password;
        /// <summary>
        /// Not readonly because CheckConnection replaces it after a new login; DoCall reads it for
        /// every request.
        /// </summary>
        private string authHeader;
        /// <summary>
        /// Set at construction and after every login attempt, failed ones included, so the 25
        /// minute age check in CheckConnection is measured from the last attempt.
        /// </summary>
        private DateTime authHeaderDateTime;
        private readonly HttpClient httpClient;
        /// <summary>
        /// Written by CheckConnection, Execute and Destroy; it reflects the outcome of the most
        /// recent request or login rather than a lasting session.
        /// </summary>
        private bool connected;

        public TypeConnectionMode ConnectionMode { get; private set; }

        /// <summary>
        /// Login done by the login dialog: https, the auth header is taken over.
        /// </summary>
        public RestDeviceAdapter(string parUserName, string parPassword, string parIpAddress, string parAuthHeader)
        {
            // Init runs first so ConnectionMode is Local; nothing shown here sets it to Cloud, so
            // CheckConnection(Cloud) returns false.
            Init();
            scheme = "https";
            host = parIpAddress;
            userName = parUserName;
            password = parPassword;
            authHeader = parAuthHeader;
            authHeaderDateTime = DateTime.Now;
            httpClient = MakeHttpClient();
        }

        /// <summary>
        /// "ip:port" without login: http.
        /// </summary>
        public RestDeviceAdapter(string parIpAddressAndPort)
        {
            // userName stays null here, so CheckConnection treats this instance as having no login
            // and never calls Login.
            Init();
            scheme = "http";
            host = parIpAddressAndPort;
            httpClient = MakeHttpClient();
        }

        private void Init()
        {
            xmlName = "RestDeviceAdapter";
            name = "REST";
            ConnectionMode = TypeConnectionMode.Local;
        }

        private static HttpClient MakeHttpClient()
        {
            // The controllers carry their own certificates; as in the LAN login, each is taken.
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => true;
            // The |= adds TLS 1.2 to the protocols already enabled process-wide instead of
            // replacing them.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            HttpClientHandler handler = new HttpClientHandler();
            // With automatic decompression the body read in Execute is already unpacked when the
            // controller answers a gzip Accept-Encoding request.
            handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            handler.ServerCertificateCustomValidationCallback = (message, cert, chain, sslPolicyErrors) => true;
            HttpClient client = new HttpClient(handler);
            client.Timeout = TimeSpan.FromMilliseconds(conTimeOut);
            // A new client is built on every call, so the login client in Login carries the same
            // user-agent and timeout as the main one.
            client.DefaultRequestHeaders.Add("user-agent", "PC-Tool");
            return client;
        }

        #region Connection
        public bool CheckConnection()
        {
            return CheckConnection(TypeConnectionMode.Local);
        }

        /// <summary>
        /// Without user: an address is enough. With user: the login is repeated when no header
        /// exists or it is older than 25 min; only an admin is taken.
        /// </summary>
        public bool CheckConnection(TypeConnectionMode parConnectionMode)
        {
            // An empty host can never connect; a mode other than ConnectionMode is rejected before
            // any network traffic.
            if (parConnectionMode != ConnectionMode || string.IsNullOrEmpty(host))
                return false;
            if (string.IsNullOrEmpty(userName))
                return true;
            // Example: a header taken 20 minutes ago is reused; at 26 minutes the code falls
            // through and logs in again.
            if (!string.IsNullOrEmpty(authHeader) && DateTime.Now.Subtract(authHeaderDateTime).TotalMinutes <= 25)
                return true;
            // BaseUrl(null) gives the host's own port or 27020; a failed login stores null, which
            // DoCall then omits from requests.
            authHeader = Login(BaseUrl(null), userName, password);
            authHeaderDateTime = DateTime.Now;
            connected = !string.IsNullOrEmpty(authHeader);
            return connected;
        }

        /// <summary>
        /// POST /auth/login; returns the authHeader when the user has the admin role, else null.
        /// </summary>
        public static string Login(string parBaseUrl, string parUserName, string parPassword)
        {
            try
            {
                // Login is static and does not use the instance client, so it disposes its own
                // client when done.
                using (HttpClient client = MakeHttpClient())
                {
                    JsonItem body = new JsonItem();
                    body.BuildAddProperty("username", parUserName);
                    body.BuildAddProperty("password", parPassword);
                    // Blocking on .Result turns network faults and the timeout into an exception,
                    // which the catch below maps to null.
                    HttpResponseMessage response = client.PostAsync(parBaseUrl + "/auth/login", new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")).Result;
                    if (!response.IsSuccessStatusCode)
                        return null;
                    string text = response.Content.ReadAsStringAsync().Result;
                    JsonItem answer = new JsonConverter().Parse(ref text);
                    JsonItem user = answer != null ? answer.GetPropertySubJson("user") : null;
                    JsonItem roles = user != null ? user.GetPropertySubJson("roles") : null;
                    // A user without an "admin" entry under user.roles is refused just like a
                    // wrong password: the result is null in both cases.
                    if (roles == null || roles.GetPropertySubJson("admin") == null)
                        return null;
                    return answer.GetPropertyString("authHeader");
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool IsConnected()
        {
            return connected;
        }

        /// <summary>
        /// Declared with new, so it runs only when called through a RestDeviceAdapter reference; a
        /// call through Element reaches only the base Destroy.
        /// </summary>
        public new void Destroy()
        {
            connected = false;
            // After disposal the shared client cannot send, so every later call on this instance
            // ends in Execute's catch with an Error result.
            httpClient.Dispose();
            base.Destroy();
        }
        #endregion

        #region GET
        public RestDeviceResult DoCallRestGet(string parUrl, RestDeviceResultHandler parHandler)
        {
            return DoCallRestGet(parUrl, null, null, parHandler, null);
        }

        public RestDeviceResult DoCallRestGet(string parUrl, string parCompression, RestDeviceResultHandler parHandler)
        {
            return DoCallRestGet(parUrl, null, parCompression, parHandler, null);
        }

        public RestDeviceResult DoCallRestGet(string parUrl, string parPort, string parCompression, RestDeviceResultHandler parHandler, object parTag = null)
        {
            return DoCall(HttpMethod.Get, parUrl, parPort, null, parCompression, parHandler, parTag);
        }
        #endregion

        #region PUT
        public RestDeviceResult DoCallRestPut(string parUrl, RestDeviceResultHandler parHandler)
        {
            return DoCallRestPut(parUrl, null, null, null, parHandler, null);
        }

        public RestDeviceResult DoCallRestPut(string parUrl, JsonItem parBody, RestDeviceResultHandler parHandler)
        {
            return DoCallRestPut(parUrl, null, parBody, null, parHandler, null);
        }

        public RestDeviceResult DoCallRestPut(string parUrl, JsonItem parBody, string parCompression, RestDeviceResultHandler parHandler)
        {
            return DoCallRestPut(parUrl, null, parBody, parCompression, parHandler, null);
        }

        public RestDeviceResult DoCallRestPut(string parUrl, string parPort, JsonItem parBody, string parCompression, RestDeviceResultHandler parHandler, object parTag = null)
        {
            // A null body still sends an empty application/json content, as JsonContent shows.
            return DoCall(HttpMethod.Put, parUrl, parPort, JsonContent(parBody), parCompression, parHandler, parTag);
        }
        #endregion

        #region POST
        public RestDeviceResult DoCallRestPost(string parUrl, RestDeviceResultHandler parHandler = null)
        {
            return DoCallRestPost(parUrl, null, null, null, parHandler);
        }

        public RestDeviceResult DoCallRestPost(string parUrl, JsonItem parBody, RestDeviceResultHandler parHandler = null)
        {
            return DoCallRestPost(parUrl, null, parBody, null, parHandler);
        }

        public RestDeviceResult DoCallRestPost(string parUrl, JsonItem parBody, string parCompression, RestDeviceResultHandler parHandler)
        {
            return DoCallRestPost(parUrl, null, parBody, parCompression, parHandler);
        }

        public RestDeviceResult DoCallRestPost(string parUrl, string parPort, JsonItem parBody, string parCompression, RestDeviceResultHandler parHandler)
        {
            // Unlike the other full overloads this one takes no tag, so results from it always
            // carry a null tag.
            return DoCall(HttpMethod.Post, parUrl, parPort, JsonContent(parBody), parCompression, parHandler, null);
        }

        public RestDeviceResult DoCallRestPostBinary(string parUrl, byte[] parContent, string parCompression, RestDeviceResultHandler parHandler, object parTag = null)
        {
            // A null array is sent as an empty body rather than rejected.
            ByteArrayContent content = new ByteArrayContent(parContent ?? new byte[0]);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return DoCall(HttpMethod.Post, parUrl, null, content, parCompression, parHandler, parTag);
        }
        #endregion

        #region PATCH, DELETE
        public RestDeviceResult DoCallRestPatch(string parUrl, string parPort, JsonItem parBody, string parCompression, RestDeviceResultHandler parHandler, object parTag = null)
        {
            // PATCH is built by name because it has no static HttpMethod property.
            return DoCall(new HttpMethod("PATCH"), parUrl, parPort, JsonContent(parBody), parCompression, parHandler, parTag);
        }

        public RestDeviceResult DoCallRestDelete(string parUrl, RestDeviceResultHandler parHandler)
        {
            return DoCallRestDelete(parUrl, null, parHandler, null);
        }

        public RestDeviceResult DoCallRestDelete(string parUrl, string parPort, RestDeviceResultHandler parHandler, object parTag)
        {
            return DoCall(HttpMethod.Delete, parUrl, parPort, null, null, parHandler, parTag);
        }
        #endregion

        #region Device search
        /// <summary>
        /// Starts the controller's device search and follows it until it ends: parProgress gets
        /// (running, state text) every second, parHandler the last state (Error if it can't start).
        /// </summary>
        public void DeviceSearchStart(int parPortMask, bool parSearchGear, bool parSearchCoupler, bool parStopPlayer,
            RestDeviceResultHandler parHandler, Action<bool, string> parProgress)
        {
            JsonItem body = new JsonItem();
            body.BuildAddProperty("portMask", parPortMask);
            body.BuildAddProperty("gear", parSearchGear);
            body.BuildAddProperty("coupler", parSearchCoupler);
            body.BuildAddProperty("stopPlayer", parStopPlayer);
            // The body is built on the caller's thread; the whole start-and-poll sequence then
            // runs on the thread pool so DeviceSearchStart returns at once.
            Task.Run(() =>
            {
                // The handler argument is null, so this and the polling GET run synchronously
                // inside the task and return their final result, never Wait.
                RestDeviceResult result = DoCallRestPost("/api/bmsapi/service/device-search/start", conDefaultPort, body, "gzip", null);
                // If the start POST fails the loop body never runs and parHandler receives that
                // Error result directly.
                while (result.result == RestDeviceResult.TypeResult.Ok)
                {
                    result = DoCallRestGet("/api/bmsapi/service/device-search", conDefaultPort, "gzip", null);
                    JsonItem state = result.bodyAsJsonItem;
                    // A failed GET, a missing body or a missing "running" property all count as
                    // not running, which ends the loop on the next check.
                    bool running = result.result == RestDeviceResult.TypeResult.Ok && state != null && state.GetPropertyBool("running", false);
                    if (parProgress != null)
                        parProgress(running, state != null ? state.GetPropertyString("state") : string.Empty);
                    if (!running)
                        break;
                    Thread.Sleep(1000);
                }
                // The handler gets the last GET result, which is the stopped state on success or
                // the failed GET's Error.
                if (parHandler != null)
                    parHandler(result);
            });
        }
        #endregion

        #region Call
        private static HttpContent JsonContent(JsonItem parBody)
        {
            return new StringContent(parBody != null ? parBody.ToJsonString() : string.Empty, Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// scheme://host[:port]; a port given in the call is used when the host has none, else 27020.
        /// </summary>
        private string BaseUrl(string parPort)
        {
            string hostPort = host;
            // Any colon counts as a port, so "ctrl:80" keeps 80 and the parPort argument is
            // ignored.
            if (hostPort.IndexOf(':') < 0)
            {
                ushort port;
                // Example: host "ctrl" with parPort "8080" gives "ctrl:8080"; parPort null, "abc"
                // or "70000" fails the ushort parse and gives "ctrl:27020".
                hostPort += ":" + (ushort.TryParse(parPort, out port) ? parPort : conDefaultPort);
            }
            return scheme + "://" + hostPort;
        }

        private RestDeviceResult DoCall(HttpMethod parMethod, string parUrl, string parPort, HttpContent parContent, string parCompression,
            RestDeviceResultHandler parHandler, object parTag)
        {
            // A URL starting with "http" is taken as absolute and used as given; anything else is
            // appended to the base, so it should begin with "/".
            string url = parUrl != null && parUrl.StartsWith("http") ? parUrl : BaseUrl(parPort) + parUrl;
            // Checked after building url only so the Error result can still report which URL was
            // meant.
            if (string.IsNullOrEmpty(host))
                return new RestDeviceResult(RestDeviceResult.TypeResult.Error, url) { tag = parTag };

            HttpRequestMessage request = new HttpRequestMessage(parMethod, url);
            request.Content = parContent;
            // Without a login authHeader stays empty and no Authorization header is sent.
            if (!string.IsNullOrEmpty(authHeader))
                request.Headers.TryAddWithoutValidation("Authorization", authHeader);
            // Any other compression value, null included, adds no Accept-Encoding header.
            if (parCompression == "gzip")
                request.Headers.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

            // Without a handler the caller's thread blocks for up to the 10 s client timeout.
            if (parHandler == null)
                return Execute(request, url, parTag);

            // A call that ends within conSyncWait returns its result (Ok or Error) to the caller,
            // which handles it itself; only a longer one returns Wait and reaches the handler.
            Task<RestDeviceResult> call = Task.Run(() => Execute(request, url, parTag));
            if (call.Wait(conSyncWait))
                return call.Result;
            // The continuation runs only for slow calls; an exception thrown by the handler is
            // logged as a warning instead of being lost in the task.
            call.ContinueWith(t =>
            {
                try { parHandler(t.Result); }
                catch (Exception ex)
                {
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.FILE, "REST " + url + ": " + ex.Message);
                }
            });
            return new RestDeviceResult(RestDeviceResult.TypeResult.Wait, url) { tag = parTag };
        }

        private RestDeviceResult Execute(HttpRequestMessage parRequest, string parUrl, object parTag)
        {
            RestDeviceResult result = new RestDeviceResult(RestDeviceResult.TypeResult.Error, parUrl);
            result.tag = parTag;
            try
            {
                using (HttpResponseMessage response = httpClient.SendAsync(parRequest).Result)
                {
                    // The status code is recorded even for failed responses, so callers can tell
                    // an HTTP error from a transport error, where it stays unset.
                    result.httpStatusCode = (int)response.StatusCode;
                    // Any HTTP answer, even 404 or 500, marks the controller reachable; only an
                    // exception resets connected.
                    connected = true;
                    if (!response.IsSuccessStatusCode)
                    {
                        result.errorText = response.ReasonPhrase;
                        return result;
                    }
                    byte[] body = response.Content.ReadAsByteArrayAsync().Result;
                    MediaTypeHeaderValue contentType = response.Content.Headers.ContentType;
                    ContentDispositionHeaderValue disposition = response.Content.Headers.ContentDisposition;
                    // A body is treated as JSON only when there is no Content-Disposition and the
                    // content type is missing or contains "json"; everything else is a file.
                    if (disposition == null && (contentType == null || contentType.MediaType.Contains("json")))
                    {
                        result.typeBody = RestDeviceResult.TypeBody.Json;
                        string text = Encoding.UTF8.GetString(body);
                        // A blank or whitespace-only body yields Ok with a null bodyAsJsonItem
                        // instead of a parse attempt.
                        result.bodyAsJsonItem = text.Trim().Length > 0 ? new JsonConverter().Parse(ref text) : null;
                    }
                    else
                    {
                        result.typeBody = RestDeviceResult.TypeBody.File;
                        result.bodyAsBinary = body;
                        // Example: no disposition and request path "/api/logs/trace.zip" gives
                        // "trace.zip"; a disposition filename "\"a.bin\"" gives a.bin without
                        // quotes.
                        result.fileName = disposition != null ? (disposition.FileName ?? string.Empty).Trim('"') : System.IO.Path.GetFileName(parRequest.RequestUri.AbsolutePath);
                    }
                    result.result = RestDeviceResult.TypeResult.Ok;
                }
            }
            catch (Exception ex)
            {
                connected = false;
                // Blocking .Result wraps failures in an AggregateException, so the inner message
                // is preferred as the more specific text.
                result.errorText = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
            }
            return result;
        }
        #endregion
    }
}
