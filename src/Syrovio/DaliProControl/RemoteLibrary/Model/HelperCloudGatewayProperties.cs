/*
 * Fixed list of property ids that DevicePropertyList.WriteToXml keeps when asked to write limited
 * properties only. One shared instance is made on first use of Singelton. CheckProperty compares
 * with ==, which is ordinal and case-sensitive, so "Level" does not match "level".
 */
using System.Collections.Generic;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class HelperCloudGatewayProperties
    {
        private static HelperCloudGatewayProperties singeltonInstance;

        /// <summary>
        /// Created on first access and then reused. The constructor stays public, so separate
        /// instances holding the same ids can also exist.
        /// </summary>
        public static HelperCloudGatewayProperties Singelton
        {
            get
            {
                if (singeltonInstance == null)
                {
                    singeltonInstance = new HelperCloudGatewayProperties();
                }

                return singeltonInstance;
            }
        }

        private List<string> list = new List<string>();

        public HelperCloudGatewayProperties()
        {
            list.Add("gMB_OemColourRenderingIndex");
            list.Add("gMB_PmdColourRenderingIndex");
            list.Add("colourTemperature");
            list.Add("gMB_OemColourTemperature");
            list.Add("gMB_PmdColourTemperature");
            list.Add("GMB_MpcDriverEnergyConsumption");
            list.Add("GMB_PmdDriverEnergyConsumption");
            list.Add("GMB_PmdDriverEnergyConsumption0_1");
            list.Add("GMB_MpcDriverInputPower");
            list.Add("GMB_PmdDriverInputPower");
            list.Add("GMB_PmdDriverInputPower0_1");
            list.Add("GMB_MpcDriverOperationTime");
            list.Add("GMB_PmdDriverOperationTime");
            list.Add("GMB_MpcDriverTemperature");
            list.Add("GMB_PmdDriverTemperature");
            list.Add("GMB_MpcErrorLamp");
            list.Add("GMB_PmdErrorLamp");
            list.Add("GMB_MpcErrorOverall");
            list.Add("GMB_PmdErrorOverall");
            list.Add("GMB_MpcLampOperationTime");
            list.Add("GMB_PmdLampOperationTime");
            list.Add("level");
        }

        /// <summary>
        /// Linear scan that returns false for null or unmatched ids.
        /// </summary>
        public bool CheckProperty(string parCloudId)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] == parCloudId)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
