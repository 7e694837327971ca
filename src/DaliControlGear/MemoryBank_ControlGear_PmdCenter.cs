/*
 * Gives static access to Pmd memory bank creation through one lazily created shared manager. It
 * also resolves the scale for six Pmd power and energy properties: GetScaleProperty reads a scale
 * byte from the given bank and turns it into a power of ten plus a property id suffix.
 */
using Common;
using System;
using DaliCommunication;

namespace DaliControlGear
{
    public class MemoryBank_ControlGear_PmdCenter
    {
        static MemoryBank_ControlGear_PmdManager pmdManager = null;

        public static MemoryBank_ControlGear MakePmdMemoryBank(int parBankTypeId, byte parMemoryBank, ControlGear parDevice)
        {
            if (pmdManager == null)
            {
                pmdManager = new MemoryBank_ControlGear_PmdManager();
            }
            return pmdManager.MakePmdMemoryBank(parBankTypeId, parMemoryBank, parDevice);
        }

        /// <summary>
        /// Returns false only for an unknown id, with parUnit and parExtendedPropertyId cleared and
        /// parB left unchanged. A known id returns true even when the scale read fails; in that
        /// case parB is unchanged and parExtendedPropertyId stays empty.
        /// </summary>
        public static bool GetScaleProperty(string parPropertyId, ref string parExtendedPropertyId, ref double parB, ref string parUnit, MemoryBank_ControlGear parMemoryBank)
        {
            parExtendedPropertyId = string.Empty;
            parUnit = string.Empty;
            string scaleProperty = string.Empty;

            switch (parPropertyId)
            {
                case "GMB_PmdDriverEnergyConsumption":
                    scaleProperty = "GMB_PmdDriverEnergyConsumptionScale";
                    parUnit = "Wh";
                    break;

                case "GMB_PmdDriverInputPower":
                    scaleProperty = "GMB_PmdDriverInputPowerScale";
                    parUnit = "W";
                    break;

                case "GMB_PmdDriverApparentEnergyConsumption":
                    scaleProperty = "GMB_PmdDriverApparentEnergyConsumptionScale";
                    parUnit = "Wh";
                    break;

                case "GMB_PmdDriverInputApparentPower":
                    scaleProperty = "GMB_PmdDriverInputApparentPowerScale";
                    parUnit = "W";
                    break;

                case "GMB_PmdLoadEnergyConsumption":
                    scaleProperty = "GMB_PmdLoadEnergyConsumptionScale";
                    parUnit = "Wh";
                    break;

                case "GMB_PmdLoadOutputPower":
                    scaleProperty = "GMB_PmdLoadOutputPowerScale";
                    parUnit = "W";
                    break;

                default:
                    return false;
            }

           

            if (!String.IsNullOrEmpty(scaleProperty))
            {
                UInt32 r = 0;
                bool t = false;
                t = parMemoryBank.GetValueByName(scaleProperty, ref r);
                if (t)
                {
                    // The low byte of r is read as a signed exponent. For example, r = 0xFE gives
                    // rv = -2, parB = 0.01 and the id GMB_PmdDriverInputPower0_01, while r = 0x03
                    // gives 1000 and the suffix 1000.
                    sbyte rv = (sbyte)((byte)(r & 0xFF));
                    parB = Math.Pow(10, rv);
                    string s = parB.ToString();
                    // ToString uses the current culture, so both decimal separators are replaced
                    // to give the same suffix in either culture.
                    s = s.Replace('.', '_');
                    s = s.Replace(',', '_');
                    parExtendedPropertyId = parPropertyId + s;
                }
            }

            return true;
        }
    }
}
