/*
 * Builds the field layout of one kind of Mpc memory bank for a control gear device.
 * MakeMpcMemoryBank picks a builder by bank type id; only the ValuableData id 0x1C00 has one, and
 * any other id yields null. The builder creates a MemoryBank_ControlGear for the given device and
 * bank number and tags it with its type. It then registers one MemoryDescriptor per data item.
 * Each descriptor pairs a DataItemDiscriptor (name, resource ids, flags and an optional editor
 * that sets range, resolution, unit, byte count and format) with the byte offset or offset range
 * the item occupies. No state is kept between calls, and each call returns a new bank.
 */
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class MemoryBank_ControlGear_MpcManager
    {
        /// <summary>
        /// Bank type ids for Mpc banks. In the code shown only conMpcId_ValuableData is matched by
        /// the switch below, so passing any of the other ids to MakeMpcMemoryBank returns null.
        /// </summary>
        public const int conMpcId_InfoPage = 0x200;
        public const int conMpcId_InfoPageOTp90 = 0x201;
        public const int conMpcId_PowerConumption = 0x300;
        public const int conMpcId_TDI_Corridor = 0x400;
        public const int conMpcId_Outdor_3DIM = 0x500;
        public const int conMpcId_ConsLum = 0x600;
        public const int conMpcId_QTi = 0x700;
        public const int conMpcId_PTo = 0x800;
        public const int conMpcId_OT_Config = 0x900;
        public const int conMpcId_ThermProt = 0xA00;
        public const int conMpcId_Emergency = 0xB00;
        public const int conMpcId_ValuableData = 0x1C00;


        /// <summary>
        /// Returns a new, fully described bank for a known bank type id, or null for every other
        /// id, so callers must check the result for null. For example, parBankTypeId 0x1C00 gives a
        /// ValuableData bank, while 0x200 falls to default and gives null.
        /// </summary>
        public MemoryBank_ControlGear MakeMpcMemoryBank(int parBankTypeId, byte parMemoryBank, ControlGear parDevice)
        {
            MemoryBank_ControlGear result = null;

            switch (parBankTypeId)
            {
                // Both parMemoryBank and parDevice pass through unchanged. The bank number later
                // becomes part of the names of the three header items.
                case conMpcId_ValuableData:
                    result = MakeMemoryBank_ValuableData(parMemoryBank, parDevice);
                    return result;

                default:
                    return null;
            }
        }

        /// <summary>
        /// MpcId = 0x1C00
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_ValuableData(byte parMemoryBank, ControlGear parDevice)
        {
            // The bank is created for the given device and bank number. Everything after this only
            // adds descriptors, in ascending offset order from 0x00 up to 0x4A.
            MemoryBank_ControlGear result = new MemoryBank_ControlGear(parDevice, parMemoryBank, true);
            // These two fields record which kind of bank this is. bankTypeId gets the same 0x1C00
            // value that selected this builder in MakeMpcMemoryBank.
            result.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.ValuableData;
            result.bankTypeId = conMpcId_ValuableData;

            // One local is reused for every item that needs an editor. Each block assigns a new
            // DataItemDiscriptor, sets its editor and then adds it, so an editor line must stay
            // between its own constructor call and its AddMemoryDescriptor call.
            DataItemDiscriptor dataItemDiscriptor = null;

            // The three header items at offsets 0x00, 0x01 and 0x02 are single bytes without an
            // editor. Their names get the bank number appended, so bank 5 gives lastAddress_5,
            // checksum_5 and lockByte_5. Header items of different banks therefore keep distinct
            // names, while every later item uses a fixed name.
            result.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_" + parMemoryBank.ToString(),
                                                                "IDS_P_LastAddress",
                                                                "IDS_C_Bank_ValuableData",
                                                                true),
                                                                0x00));

            result.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_" + parMemoryBank.ToString(),
                                                                "IDS_P_Checksum",
                                                                "IDS_C_Bank_ValuableData",
                                                                true),
                                                                0x01));

            result.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_" + parMemoryBank.ToString(),
                                                                "IDS_P_LockByte",
                                                                "IDS_C_Bank_ValuableData",
                                                                false),
                                                                0x02));

            // Multi-byte items pass both a start and an end offset. Here 0x07 to 0x0A covers four
            // bytes, matching the byte count 4 given to the editor. From this item on, the
            // descriptor constructor also takes a fifth string argument.
            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverOperationTime",
                                                                "IDS_P_GMB_MpcDriverOperationTime",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "driverOperationTime");
            // These editor settings (0 to 0xFFFFFFFD, Minute resolution, 4 bytes, format C4t)
            // recur unchanged for the two lamp operation time items below, which also span four
            // bytes each.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFFFFFFFD, DataItemEditor_Number.TypeResolution.Minute, string.Empty, 4, DataItemEditor_Number.TypeMpcFormat.C4t);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x07, 0x0A));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcMainPowerUpCount",
                                                                "IDS_P_GMB_MpcMainPowerUpCounter",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "mainPowerUpCount");
            // Counters use three bytes: 0x0B to 0x0D here and 0x0E to 0x10 for the lamp-on count.
            // Each matches the byte count 3, with an upper bound of 0xFFFFFD and no decimals.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFFFFFD, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 3, DataItemEditor_Number.TypeMpcFormat.C3);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x0B, 0x0D));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcLampOnCount",
                                                                "IDS_P_GMB_MpcLampOnCount",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "lampOnCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFFFFFD, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 3, DataItemEditor_Number.TypeMpcFormat.C3);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x0E, 0x10));

            // The relative and absolute lamp operation times sit next to each other, at 0x11 to
            // 0x14 and 0x15 to 0x18.
            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcLampOperationTimeRelativ",
                                                                "IDS_P_GMB_MpcLampOperationTimeRelativ",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "lampOperationTimeRelativ");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFFFFFFFD, DataItemEditor_Number.TypeResolution.Minute, string.Empty, 4, DataItemEditor_Number.TypeMpcFormat.C4t);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x11, 0x14));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcLampOperationTime",
                                                                "IDS_P_GMB_MpcLampOperationTime",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "lampOperationTime");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFFFFFFFD, DataItemEditor_Number.TypeResolution.Minute, string.Empty, 4, DataItemEditor_Number.TypeMpcFormat.C4t);




            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x15, 0x18));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverInputVoltage",
                                                                "IDS_P_GMB_MpcDriverInputVoltage",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "driverInputVoltage");
            // Scaled items pass a minimum, a maximum and a step. With step 0.1, the bound 6553.3
            // equals 65533 steps, which fits in the two bytes 0x19 to 0x1A named by byte count 2.
            // Input power at 0x1B to 0x1C uses the same bounds with unit W.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 6553.3d, 0, 0.1d, DataItemEditor_Number.TypeResolution.Decimals_1, "Vrms", 2, DataItemEditor_Number.TypeMpcFormat.A2);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x19, 0x1A));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverInputPower",
                                                                "IDS_P_GMB_MpcDriverInputPower",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "driverInputPower");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 6553.3d, 0, 0.1d, DataItemEditor_Number.TypeResolution.Decimals_1, "W", 2, DataItemEditor_Number.TypeMpcFormat.A2);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x1B, 0x1C));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverEnergyConsumption",
                                                                "IDS_P_GMB_MpcDriverEnergyConsumption",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "driverEnergyConsumption");
            // Energy items take four bytes. With step 0.1, the bound 429496729.3 equals 4294967293
            // steps, which lies within the 32-bit range of 0x1D to 0x20.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 429496729.3d, 0, 0.1d, DataItemEditor_Number.TypeResolution.Decimals_1, "Wh", 4, DataItemEditor_Number.TypeMpcFormat.C4);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x1D, 0x20));

            // This repeats the editor of the item above, at 0x21 to 0x24, but passes false as the
            // fourth descriptor argument, as the error counts further down also do.
            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverEnergyConsumptionRelativ",
                                                                "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ",
                                                                "IDS_C_Bank_ValuableData",
                                                                false, "driverEnergyConsumptionRelativ");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 429496729.3d, 0, 0.1d, DataItemEditor_Number.TypeResolution.Decimals_1, "Wh", 4, DataItemEditor_Number.TypeMpcFormat.C4);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x21, 0x24));


            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcPowerFactor",
                                                                "IDS_P_GMB_MpcPowerFactor",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "powerFactor");

            // Power factor is a single byte at 0x25, with range 0 to 1 and step 0.01. Its editor
            // gets byte count 0, as does every other single-byte item in this method that names a
            // byte count.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 1d, 0, 0.01d, DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x25));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcInputFrequency",
                                                                "IDS_P_GMB_MpcInputFrequency",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "inputFrequency");
            // Input frequency at 0x26 uses the unscaled editor form: a range of 0 to 100 with no
            // step argument, unlike the scaled items above.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 100, DataItemEditor_Number.TypeResolution.Decimals_1, "Hz", 0x00, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x26));

            // The surge count at 0x27 is added without an editor, so no range, unit or format is
            // set for it here.
            result.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("GMB_MpcSurgeCount",
                                                                "IDS_P_GMB_MpcSurgeCount",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "surgeCount"),
                                                                0x27));


            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcOutputVoltage",
                                                                "IDS_P_GMB_MpcOutputVoltage",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "outputVoltage");
            // Output voltage, output current and max output power use an editor form without the
            // format argument. They still declare two bytes each, matching their offset pairs
            // 0x28/0x29, 0x2A/0x2B and 0x2C/0x2D.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 6553.3d, 0, 0.1d, DataItemEditor_Number.TypeResolution.Decimals_1, "V", 2);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x28, 0x29));


            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcOutputCurrent",
                                                                "IDS_P_GMB_MpcOutputCurrent",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "outputCurrent");
            // With step 0.001, the bound 65.533 again equals 65533 steps, so the current has the
            // same two-byte range as the voltage item above.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 65.533d, 0, 0.001d, DataItemEditor_Number.TypeResolution.Decimals_2, "A", 2);


            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x2A, 0x2B));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcMaxOutputPower",
                                                                "IDS_P_GMB_MpcMaxOutputPower",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "maxOutputPower");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 6553.3d, 0, 0.1d, DataItemEditor_Number.TypeResolution.Decimals_2, "W", 2);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x2C, 0x2D));



            // From here to 0x3F the items use the error category IDS_C_Bank_ValuableDataError and
            // come in pairs. Each pair is a flag byte with a bool editor, then a count at the next
            // offset, bounded 0 to 0xFF. For example, the overall error flag is at 0x2E and its
            // count at 0x2F.
            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorOverall",
                                                                "IDS_P_GMB_MpcErrorOverall",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                true, "errorOverall");
            // Every flag in this error group gets a DataItemEditor_Bool constructed with true, and
            // passes true as its fourth descriptor argument.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x2E));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorOverallCount",
                                                                "IDS_P_GMB_MpcErrorOverallCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorOverallCount");
            // Each count is a single byte, so the range 0 to 0xFF covers the whole byte. Counts
            // pass false as the fourth descriptor argument, while their flags pass true.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x2F));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorUndervoltage",
                                                                "IDS_P_GMB_MpcErrorUndervoltage",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                true, "errorUndervoltage");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x30));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorUndervoltageCount",
                                                                "IDS_P_GMB_MpcErrorUndervoltageCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorUndervoltageCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x31));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorOvervoltage",
                                                                "IDS_P_GMB_MpcErrorOvervoltage",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                true, "errorOvervoltage");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x32));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorOvervoltageCount",
                                                                "IDS_P_GMB_MpcErrorOvervoltageCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorOvervoltageCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x33));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorOutputPowerLimit",
                                                                "IDS_P_GMB_MpcErrorOutputPowerLimit",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                true, "errorOutputPowerLimit");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x34));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorOutputPowerLimitCount",
                                                                "IDS_P_GMB_MpcErrorOutputPowerLimitCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorOutputPowerLimitCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x35));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorThermalDerating",
                                                                "IDS_P_GMB_MpcErrorThermalDerating",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                true, "errorThermalDerating");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x36));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorThermalDeratingCount",
                                                                "IDS_P_GMB_MpcErrorThermalDeratingCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorThermalDeratingCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x37));

            // The lamp error pairs occupy 0x3A/0x3B, 0x3C/0x3D and 0x3E/0x3F, each following the
            // same flag-then-count pattern.
            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorLamp",
                                                                    "IDS_P_GMB_MpcErrorLamp",
                                                                    "IDS_C_Bank_ValuableDataError",
                                                                    true, "errorLamp");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x3A));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorLampCount",
                                                                "IDS_P_GMB_MpcErrorLampCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorLampCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x3B));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorLampShortCircuit",
                                                                "IDS_P_GMB_MpcErrorLampShortCircuit",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                true, "errorLampShortCircuit");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x3C));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorLampShortCircuitCount",
                                                                "IDS_P_GMB_MpcErrorLampShortCircuitCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorLampShortCircuitCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x3D));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorLampOpenCircuit",
                                                                "IDS_P_GMB_MpcErrorLampOpenCircuit",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                true, "errorLampOpenCircuit");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool(true);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x3E));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcErrorLampOpenCircuitCount",
                                                                "IDS_P_GMB_MpcErrorLampOpenCircuitCount",
                                                                "IDS_C_Bank_ValuableDataError",
                                                                false, "errorLampOpenCircuitCount");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0xFF, DataItemEditor_Number.TypeResolution.Decimals_0, string.Empty, 0, DataItemEditor_Number.TypeMpcFormat.C1);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x3F));


            // The items return to the general category IDS_C_Bank_ValuableData. The three
            // temperature items at 0x44, 0x45 and 0x46 each hold one byte and share the range -40
            // to 120 °C with format T.
            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverTemperature",
                                                                "IDS_P_GMB_MpcDriverTemperature",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "driverTemperature");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(-40, 120, DataItemEditor_Number.TypeResolution.Decimals_1, "°C", 0, DataItemEditor_Number.TypeMpcFormat.T);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x44));


            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverMinTemperature",
                                                                "IDS_P_GMB_MpcDriverMinTemperature",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "driverMinTemperature");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(-40, 120, DataItemEditor_Number.TypeResolution.Decimals_1, "°C", 0, DataItemEditor_Number.TypeMpcFormat.T);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x45));


            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverMaxTemperature",
                                                                "IDS_P_GMB_MpcDriverMaxTemperature",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "driverMaxTemperature");
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(-40, 120, DataItemEditor_Number.TypeResolution.Decimals_1, "°C", 0, DataItemEditor_Number.TypeMpcFormat.T);
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x46));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcDriverMinMarginTemperature",
                                                                "IDS_P_GMB_MpcDriverMinMarginTemperature",
                                                                "IDS_C_Bank_ValuableData",
                                                                false, "DriverMinMarginTemperature");
            // The minimum margin temperature at 0x47 uses the short editor form: range 0 to 20,
            // with no byte count or format argument.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 20d, DataItemEditor_Number.TypeResolution.Decimals_1, "°C");
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x47));

            dataItemDiscriptor = new DataItemDiscriptor("GMB_MpcConstantLumenFactor",
                                                                "IDS_P_GMB_MpcConstantLumenFactor",
                                                                "IDS_C_Bank_ValuableData",
                                                                true, "constantLumenFactor");
            // 0x3E8 * 0.1 evaluates to 100.0, so the constant lumen factor at 0x4A is edited as 0
            // to 100 %.
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(0, 0x3E8 * 0.1d, DataItemEditor_Number.TypeResolution.Decimals_1, "%");
            result.AddMemoryDescriptor(new MemoryDescriptor(dataItemDiscriptor, 0x4a));

            // The returned bank holds every descriptor added above with no further setup, and
            // MakeMpcMemoryBank passes it straight to its caller.
            return result;
        }

    }
}
