using System;

using Common;
using CloudEmma;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Checks the REST link of an IoT unit: once a second the controller info is requested; an Ok
    /// answer counts with its delay, an error answer as error, no answer by the next request as
    /// lost.
    /// </summary>
    public class CheckRestCommunicationStabilityForm : CheckCommunicationStabilityForm
    {
        private RestDeviceAdapter restDeviceAdapter;

        public void SetData(RestDeviceAdapter parRestDeviceAdapter)
        {
            restDeviceAdapter = parRestDeviceAdapter;
        }

        protected override bool CanSend()
        {
            return restDeviceAdapter != null;
        }

        protected override void SendQuery()
        {
            RestDeviceResult result = restDeviceAdapter.DoCallRestGet("/api/bmsapi/application-controller/info", DlgInfoResult);
            if (result.result != RestDeviceResult.TypeResult.Wait) DlgInfoResult(result);
        }

        private void DlgInfoResult(RestDeviceResult parRestDeviceResult)
        {
            lock (count) count.Answer(DateTime.Now, parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok);
        }
    }
}
