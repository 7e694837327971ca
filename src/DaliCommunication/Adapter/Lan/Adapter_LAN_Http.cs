using System;
using System.Net;
using System.Net.Http;

namespace DaliCommunication.Adapter.Lan
{
    /// <summary>
    /// Plain HTTP helpers for LAN controllers: one shared HttpClient, the info request.
    /// </summary>
    public class Adapter_LAN_Http
    {
        private static HttpClient httpClient;
        private static readonly object sync = new object();

        /// <summary>
        /// Shared client (user agent "PC-Tool", 10 s timeout; the controllers' own certificates are taken).
        /// </summary>
        public static HttpClient GetHttpClient()
        {
            lock (sync)
            {
                if (httpClient == null)
                {
                    ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => true;
                    httpClient = new HttpClient(new HttpClientHandler { ServerCertificateCustomValidationCallback = (m, cert, chain, errors) => true });   // Mono's handler ignores the callback above
                    httpClient.Timeout = TimeSpan.FromSeconds(10);
                    httpClient.DefaultRequestHeaders.Add("user-agent", "PC-Tool");
                }
                return httpClient;
            }
        }

        /// <summary>
        /// GET /api/bmsapi/application-controller/info; null when the controller doesn't answer.
        /// </summary>
        private static Common.JsonItem ReadInfo(string parIpAddress, bool parHttp)
        {
            try
            {
                HttpResponseMessage response = GetHttpClient().GetAsync((parHttp ? "http://" : "https://") + parIpAddress + "/api/bmsapi/application-controller/info").Result;
                if (!response.IsSuccessStatusCode)
                    return null;
                string json = response.Content.ReadAsStringAsync().Result;
                return new Common.JsonConverter().Parse(ref json);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes the controller's info (version, gtin, ...) into the unit's properties.
        /// </summary>
        public static void UpdateDaliUnitDeviceInfo(string parIpAddress, DaliUnit_Base parDaliUnit)
        {
            if (parDaliUnit == null || parDaliUnit.daliUnitProperties == null || string.IsNullOrEmpty(parIpAddress))
                return;
            Common.JsonItem info = ReadInfo(parIpAddress, true);
            if (info != null)
                parDaliUnit.daliUnitProperties.HelperSetDeviceInfoByJson(info);
        }

        /// <summary>
        /// Connection state of a controller: -1 = no answer, 0 = it answers (known device).
        /// </summary>
        public int CheckDeviceExistAndIsNotNew(string parIpAddress, bool parHttp)
        {
            return ReadInfo(parIpAddress, parHttp) != null ? 0 : -1;
        }
    }
}
