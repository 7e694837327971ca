/*
 * Fetches a list of driver records as JSON over HTTP on a background task and feeds each DALI
 * entry into the device data provider's CSV data. StartDownload stores the provider and starts the
 * task without awaiting it. DownloadAsync needs the HttpClient set beforehand and does nothing
 * without it.
 */
using System;
using System.Net.Http;
using Common;
using System.Threading.Tasks;

namespace DaliCommunication
{
    public class DriverDataDownload
    {
        private HttpClient httpClient;
        public HttpClient HttpClient
        {
            set { this.httpClient = value; }
        }
        private DeviceDataProvider deviceDataProvider;

        public void StartDownload(DeviceDataProvider parDeviceDataProvider)
        {
            this.deviceDataProvider = parDeviceDataProvider;
            Task.Run(() => this.DownloadAsync());
        }
        private JsonConverter jsonConverter;
        public bool flagDataValid = false;

        private async Task DownloadAsync()
        {
            if (this.httpClient != null)
            {
                string uri = "https://ddstore.example/ddstore/api/v1/ddinfos?offset=-1&limit=20&filter=dali&scope=cloud";
                HttpResponseMessage response = null;
                // Only a reply with reason phrase OK and a JSON media type is parsed; any other
                // reply is dropped without notice.
                response = await httpClient.GetAsync(uri);

                // Gültige Antwort
                if (response != null && response.ReasonPhrase == "OK" && response.Content.Headers.ContentType != null && response.Content.Headers.ContentType.MediaType == "application/json")
                {
                    string jsonString = response.Content.ReadAsStringAsync().Result;
                    if (this.jsonConverter == null)
                    {
                        // Created on first use and reused by later downloads.
                        this.jsonConverter = new JsonConverter();
                    }
                    JsonItem jsonItem = this.jsonConverter.Parse(ref jsonString);
                    this.ReadDriverJson(jsonItem);
                }
            }
        }

        /// <summary>
        /// Expects a JSON array of records. For each record whose interfaceType contains dali, a
        /// doubled space before (G is collapsed, e.g. Name  (G2) becomes Name (G2). The GTIN and
        /// name are then added as a Ballast entry.
        /// </summary>
        public void ReadDriverJson(JsonItem parJsonItem)
        {
            if (parJsonItem != null)
            {
                int ddinfoArraySize = parJsonItem.GetArrayCount();
                // Becomes true once any CsvFileExtend call returned true, and the file is closed
                // only in that case.
                bool validData = false;
                for (int nrDdinfo = 0; nrDdinfo < ddinfoArraySize; nrDdinfo++)
                {
                    JsonItem ddinfo = parJsonItem.GetArrayItemAsCollection(nrDdinfo);

                    if (ddinfo != null)
                    {
                        String gtin = ddinfo.GetPropertyString("gtin");
                        String deviceTypeName = ddinfo.GetPropertyString("deviceTypeName");
                        if (ddinfo.GetPropertyString("interfaceType").Contains("dali"))
                        {
                            deviceTypeName = deviceTypeName.Replace("  (G", " (G");

                            if (this.deviceDataProvider != null)
                            {
                                validData |= this.deviceDataProvider.CsvFileExtend(DeviceDataProviderItem.DeviceClass.Ballast, gtin, deviceTypeName);
                            }
                        }
                    }
                }

                // Am Schluss speichern
                if (this.deviceDataProvider != null)
                {
                    if (validData == true)
                    {
                        this.deviceDataProvider.CsvFileClose();
                    }
                }
            }
        }
    }
}
