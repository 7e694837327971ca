/*
 * Wraps HTTP access to a device's REST interface at one IP address, in either an authenticated
 * HTTPS mode or an unauthenticated HTTP mode, chosen by which constructor runs. In the
 * authenticated mode CheckConnection must run before any Rest call. It creates the shared
 * HttpClient, logs in at /auth/login when no header is held or the held one is older than 25
 * minutes, and installs the returned Authorization header as a default header. RestGet, RestPut
 * and RestDelete reuse that client and block on each request with a fixed timeout. They report
 * failure as null or NotFound instead of throwing. A single JsonConverter is kept and cleared
 * before each parse.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Common;

namespace DaliCommunication.Adapter
{
    public class Adapter_Lan_HttpAuthorization : Element
    {
        private string ipAddress = string.Empty;
        /// <summary>
        /// Token returned by the login call and sent as the Authorization default header;
        /// authHeaderDateTime records when it was obtained or handed in.
        /// </summary>
        private string authHeader = string.Empty;
        private DateTime authHeaderDateTime = DateTime.MinValue;
        private string userName = string.Empty;
        private string password = string.Empty;
        /// <summary>
        /// Scheme used only by the Rest methods; the login request always uses https.
        /// </summary>
        private string http = "https";
        private bool flagNoAuthHeader = false;
        private DateTime deviceAuthHeaderDateTime = DateTime.MinValue;

        private HttpClient httpClient = null;
        private CancellationTokenSource httpCancellationTokenSource = null;
        private JsonConverter jsonConverter = null;

        /// <summary>
        /// Authenticated mode. The stamp of now makes a passed-in header count as fresh for 25
        /// minutes. No client is created here, so CheckConnection must run before any Rest call.
        /// </summary>
        public Adapter_Lan_HttpAuthorization(string parUserName, string parPassword, string parIpAddress, string parAuthHeader)
        {
            xmlName = "Adapter_Lan_HttpAuthorization";
            name = "Adapter Http Authorization";

            ipAddress = parIpAddress;
            authHeader = parAuthHeader;
            userName = parUserName;
            password = parPassword;

            authHeaderDateTime = DateTime.Now;
        }

        /// <summary>
        /// Unauthenticated mode: plain http and no login, with the client created at once so the
        /// Rest methods work without CheckConnection.
        /// </summary>
        public Adapter_Lan_HttpAuthorization(string parIpAddress)
        {
            xmlName = "Adapter_Lan_HttpAuthorization";
            name = "Adapter Http Authorization";

            ipAddress = parIpAddress;
            http = "http";
            flagNoAuthHeader = true;

            if (httpClient == null)
            {
                httpClient = new HttpClient();
                httpClient.DefaultRequestHeaders.Add("user-agent", "PC-Tool");
                ServicePointManager.ServerCertificateValidationCallback +=
                        (sender, cert, chain, sslPolicyErrors) => true;
            }
        } // end Adapter_Lan_HttpAuthorization

        /// <summary>
        /// Returns true when requests can be made. In unauthenticated mode only a non-empty address
        /// is checked and nothing is sent.
        /// </summary>
        public bool CheckConnection()
        {
            if (flagNoAuthHeader)
            {
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    return true;
                }

                return false;
            }

            if (string.IsNullOrEmpty(ipAddress) || string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return false;
            }
            
            // Marks that the client was just created, so its default headers get added exactly
            // once below.
            bool flagHttpClientNull = false;

            if (httpClient == null)
            {
                httpClient = new HttpClient();
                flagHttpClientNull = true;
            }

            bool flagRepeat = false;

            if (string.IsNullOrEmpty(authHeader))
            {
                flagRepeat = true;
            }
            else
            {
                // Example: a header obtained at 10:00 and checked at 10:26 gives 26 minutes, which
                // is more than 25, so a new login follows.
                TimeSpan ts = DateTime.Now.Subtract(authHeaderDateTime);

                // This should be 30 min, but there is some delay. So we use 25 min.
                if (ts.TotalMinutes > 25)
                {
                    flagRepeat = true;
                } 
                else if (flagHttpClientNull)
                {
                    httpClient.DefaultRequestHeaders.Add("user-agent", "PC-Tool");
                    httpClient.DefaultRequestHeaders.Add("Authorization", authHeader);
                    ServicePointManager.ServerCertificateValidationCallback +=
                            (sender, cert, chain, sslPolicyErrors) => true;
                    return true;
                }
            }
        
            // Reached on a new client whose header is missing or stale; the Authorization header
            // is added only after the login succeeds.
            if (flagHttpClientNull)
            {
                // Need to install only one time.
                httpClient.DefaultRequestHeaders.Add("user-agent", "PC-Tool");
                ServicePointManager.ServerCertificateValidationCallback +=
                        (sender, cert, chain, sslPolicyErrors) => true;
            }
     
            // When false, the header is fresh and already on the existing client, so the method
            // returns true at the end without a request.
            if (flagRepeat)
            {
                // Backslashes are escaped before quotes so that the backslashes added for quotes
                // aren't doubled. For example, a"b becomes a\"b, whereas the reverse order would
                // give a\\"b and end the JSON string early.
                string jsonUserName = userName.Replace("\\", "\\\\").Replace("\"", "\\\"");
                string jsonPassword = password.Replace("\\", "\\\\").Replace("\"", "\\\"");
                HttpContent content = new StringContent("{\"username\": \"" + jsonUserName + "\", \"password\": \"" + jsonPassword + "\"}", Encoding.UTF8, "application/json");
                // Adds the user agent only when none is set, so a repeated login on an existing
                // client doesn't append a second value.
                if (httpClient.DefaultRequestHeaders.UserAgent.Count == 0)
                {
                    httpClient.DefaultRequestHeaders.Add("user-agent", "PC-Tool");
                }

                httpCancellationTokenSource = new CancellationTokenSource();
                var task = httpClient.PostAsync("https://" + ipAddress + "/auth/login", content, httpCancellationTokenSource.Token);

                task.Wait(4000);
                httpCancellationTokenSource = null;

                HttpResponseMessage response = task.Result;
                
                // Success is judged by the reason phrase text, not by the status code.
                if (response.ReasonPhrase == "OK")
                {
                    string responseResult = response.Content.ReadAsStringAsync().Result;
                  
                    if (jsonConverter == null)
                    {
                        jsonConverter = new JsonConverter();
                    }
                    else
                    {
                        jsonConverter.Clear();
                    }

                    JsonItem jsonItem = jsonConverter.Parse(ref responseResult);
                    if (jsonItem != null)
                    {
                        // Check that user is an admin.
                        bool isAnAdmin = false;
                        JsonItem user = jsonItem.GetPropertySubJson("user");
                        if (user != null)
                        {
                            JsonItem roles = user.GetPropertySubJson("roles");
                            if(roles != null)
                            {
                                if(roles.GetPropertySubJson("admin") != null)
                                {
                                    isAnAdmin = true;
                                }
                            }
                        }

                        if (isAnAdmin == true)
                        {
                            authHeader = jsonItem.GetPropertyString("authHeader");
                            authHeaderDateTime = DateTime.Now;

                            // DefaultRequestHeaders.Add appends another value instead of replacing
                            // one, so the old token is removed first.
                            if (httpClient.DefaultRequestHeaders.Contains("Authorization"))
                            {
                                httpClient.DefaultRequestHeaders.Remove("Authorization");
                            }
                            httpClient.DefaultRequestHeaders.Add("Authorization", authHeader);
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        } // end CheckConnection

        // REST API
        public JsonItem RestGet(string parUrl)
        {            
            // parUrl is appended directly after the address, so it needs to start with a slash,
            // such as /devices.
            string url = http + "://" + ipAddress + parUrl;
            try
            {
                var task = httpClient.GetAsync(url);
                
                // If the request hasn't finished within 5 seconds, the status check fails and null
                // is returned.
                task.Wait(5000);

                if (task.Status == TaskStatus.RanToCompletion)
                {
                    HttpResponseMessage response = task.Result;

                    if (response.ReasonPhrase == "OK")
                    {
                        string responseResult = response.Content.ReadAsStringAsync().Result;

                        if (jsonConverter == null)
                        {
                            jsonConverter = new JsonConverter();
                        }
                        else
                        {
                            jsonConverter.Clear();
                        }

                        return jsonConverter.Parse(ref responseResult);
                    }
                }
            }
            catch { }

            return null;
        } //end RestGet

        /// <summary>
        /// A null item is sent as an empty body.
        /// </summary>
        public HttpStatusCode RestPut(string parUrl, JsonItem parJsonItem)
        {
            string payload = string.Empty;
            if (parJsonItem != null)
            {
                payload = parJsonItem.ToString();
            }
            return RestPut(parUrl, payload);
        } // end RestPut

        public HttpStatusCode RestPut(string parUrl, string parPayload)
        {            
            try
            {
                string url = http + "://" + ipAddress + parUrl;
                if (parPayload == null)
                {
                    parPayload = string.Empty;
                }
                var content = new StringContent(parPayload, Encoding.UTF8, "application/json");

                httpCancellationTokenSource = new CancellationTokenSource();
                var task = httpClient.PutAsync(url, content, httpCancellationTokenSource.Token);
                // A response slower than 2 seconds is reported as NotFound, even if the device
                // applied the change.
                task.Wait(2000);
                httpCancellationTokenSource = null;

                if (task.Status == TaskStatus.RanToCompletion)
                {
                    HttpResponseMessage response = task.Result;
                    // Only the reason phrase "OK" returns the real status code. A 204 with "No
                    // Content", for example, maps to NotFound like every other failure.
                    if ((response != null) && (response.ReasonPhrase == "OK"))
                    {
                        return response.StatusCode;
                    }
                }
            }
            catch { }

            return HttpStatusCode.NotFound;
        } //end RestPut

        //REST API DELETE
        public HttpStatusCode RestDelete(string parUrl)
        {
            try
            {
                string url = http + "://" + ipAddress + parUrl;

                httpCancellationTokenSource = new CancellationTokenSource();
                var task = httpClient.DeleteAsync(url, httpCancellationTokenSource.Token);
                // Same rules as RestPut, with a 4-second wait.
                task.Wait(4000);
                httpCancellationTokenSource = null;

                if (task.Status == TaskStatus.RanToCompletion)
                {
                    HttpResponseMessage response = task.Result;
                    if ((response != null) && (response.ReasonPhrase == "OK"))
                    {
                        return response.StatusCode;
                    }
                }
            }
            catch { }

            return HttpStatusCode.NotFound;
        } // end RestDelete
    } // end Adapter_Lan_HttpAuthorization
} // end DaliCommunication.Adapter
