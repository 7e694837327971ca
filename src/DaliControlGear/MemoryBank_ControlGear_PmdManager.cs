/*
 * Builds memory-bank descriptions for control gear from a numeric bank type id. MakePmdMemoryBank
 * switches on the id and hands off to one private builder per layout, returning null for any id it
 * does not list. Each builder creates a MemoryBank_ControlGear bound to the given device, sets its
 * multiPurposCenter mode and bankTypeId, then registers MemoryDescriptor entries that pair a
 * DataItemDiscriptor with a byte offset or an offset range inside the bank, most with a number,
 * list, string or bool editor attached. Only the OEM builder takes its bank number from the caller
 * and reads the device's version.Wert; the others use a fixed bank number and a fixed layout. The
 * class holds only constants, so builders share no state and one instance can produce any number
 * of independent banks.
 */
using System.Text;
using System.Xml.Serialization;
using Common;
using DaliCommunication;
using DaliControlGear;

namespace DaliControlGear
{
    public class MemoryBank_ControlGear_PmdManager
    {
        /// <summary>
        /// Bank type ids accepted by MakePmdMemoryBank. The three OEM ids all go to one builder,
        /// which keeps the exact id so it can add the indoor-only items for conPmdId_OemIndoor.
        /// </summary>
        public const int conPmdId_Oem = 32768;              //0x8000
        public const int conPmdId_OemIndoor = 32769;        //0x8001
        public const int conPmdId_OemOutdoor = 32770;       //0x8002
       
        /// <summary>
        /// Ids routed to the fixed-layout builders. Each builder writes its own constant back into
        /// bankTypeId, so the id a returned bank reports always equals the id it was built from.
        /// </summary>
        public const int conPmdId_Part251_Bank001 = 33025;  //0x8101
        public const int conPmdId_Part252_Bank202 = 33226;  //0x81CA
        public const int conPmdId_Part252_Bank203 = 33227;  //0x81CB
        public const int conPmdId_Part252_Bank204 = 33228;  //0x81CC
        public const int conPmdId_Part253_Bank205 = 33229;  //0x81CD
        public const int conPmdId_Part253_Bank206 = 33230;  //0x81CE
        public const int conPmdId_Part253_Bank207 = 33231;  //0x81CF

        /// <summary>
        /// Routed to a builder that repeats bank 202's descriptor layout but places it in bank
        /// 0x01, the same bank number the Part251 builder uses.
        /// </summary>
        public const int conPmdId_Part252_Bank1_Test = 32771;  //0x8003

        /// <summary>
        /// Entry point that picks the builder for parBankTypeId. parMemoryBank is forwarded only
        /// for the three OEM ids; every other builder passes a literal bank number, so a call with
        /// conPmdId_Part252_Bank202 and parMemoryBank 5 still yields bank 0xCA. Any id not listed,
        /// including 0, gives null, so callers must check the result before use.
        /// </summary>
        public MemoryBank_ControlGear MakePmdMemoryBank(int parBankTypeId, byte parMemoryBank,  ControlGear parDevice)
        {
            switch (parBankTypeId)
            {

                // Three labels fall through to one call; passing parBankTypeId along lets the
                // builder tell indoor from plain OEM and outdoor.
                case conPmdId_Oem:
                case conPmdId_OemIndoor:
                case conPmdId_OemOutdoor:
                    return MakeMemoryBank_Oem(parMemoryBank, parDevice, parBankTypeId);

                // Each remaining case maps one id to one builder that takes only the device,
                // ignoring parMemoryBank.
                case conPmdId_Part251_Bank001:
                    return MakeMemoryBank_Pmd251_Bank001(parDevice);

                case conPmdId_Part252_Bank202:
                    return MakeMemoryBank_Pmd252_Bank202(parDevice);
                case conPmdId_Part252_Bank203:
                    return MakeMemoryBank_Pmd252_Bank203(parDevice);
                case conPmdId_Part252_Bank204:
                    return MakeMemoryBank_Pmd252_Bank204(parDevice);
                case conPmdId_Part253_Bank205:
                    return MakeMemoryBank_Pmd253_Bank205(parDevice);
                case conPmdId_Part253_Bank206:
                    return MakeMemoryBank_Pmd253_Bank206(parDevice);
                case conPmdId_Part253_Bank207:
                    return MakeMemoryBank_Pmd253_Bank207(parDevice);
                case conPmdId_Part252_Bank1_Test:
                    return MakeMemoryBank_Pmd252_Bank1_Test(parDevice);
              
                   
            }

            // Reached only when no case matched. The switch has no default branch and throws
            // nothing, so an unknown id surfaces to the caller as null.
            return null;
        }

        /// <summary>
        /// Builds an OEM-style bank whose number comes from the caller. Header and GTIN items are
        /// added first, then the layout forks on the device version. Version 1 gets a four-byte
        /// serial plus a lamp-type byte. Any other version gets an eight-byte serial, and only
        /// conPmdId_OemIndoor then adds the indoor block. As a result, conPmdId_Oem and
        /// conPmdId_OemOutdoor produce the same descriptors on a given device and differ only in
        /// bankTypeId.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Oem(byte parMemoryBank, ControlGear parDevice, int parBankTypeId)
        {
            // The bank number here is the caller's value, unlike every other builder, which passes
            // a literal. The third constructor argument is true in every builder of this class.
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, parMemoryBank, true);
            // ValuableData is set only in this builder; all fixed-layout builders set Nothing.
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.ValuableData;

            // Stores whichever of the three OEM ids was passed. This keeps indoor, outdoor and
            // plain OEM banks distinguishable even when their descriptor lists are identical.
            lMemBankCg.bankTypeId = parBankTypeId;

            
            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            // Header names get the bank number appended in decimal, with no padding: bank 3 gives
            // lastAddress_3, while the Part251 builder writes lastAddress_001. OEM banks built for
            // different numbers therefore keep distinct header names. Offset 0x01 is described
            // only in this builder; the fixed builders go straight from 0x00 to 0x02.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_" + parMemoryBank.ToString(), "IDS_P_LastAddress", "IDS_C_Bank_ValuableData", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("checksum_" + parMemoryBank.ToString(), "IDS_P_Checksum", "IDS_C_Bank_ValuableData", true), 0x01));
            // The lock byte passes only three descriptor arguments, leaving out the true that the
            // last-address and checksum items pass.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_" + parMemoryBank.ToString(), "IDS_P_LockByte", "IDS_C_Bank_ValuableData"), 0x02));
  
            // GTIN spans 0x03 to 0x08, six bytes. Wherever an editor's byte count can be compared
            // with a range in this class it equals end minus start plus one (0x15 to 0x17 with
            // count 3), so ranges read as inclusive of the end offset. The OEM item names carry no
            // bank suffix, so two OEM banks share them.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("gMB_OemGtin", "IDS_P_OemGtin", "IDS_C_Bank_OEM", false,"oemGtin"), 0x03, 0x08, true));
            
            // parDevice and its version must be non-null here, since version.Wert is read
            // directly. Wert equal to 1 selects the short layout; any other value, including 0,
            // takes the else branch with the eight-byte serial.
            if (parDevice.version.Wert == 1)
            {

                // Short serial at 0x09 to 0x0C is four bytes. The lamp type follows at 0x0E, so
                // 0x0D gets no descriptor in this layout.
                lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("gMB_OemSerial", "IDS_P_OemSerial", "IDS_C_Bank_OEM"), 0x09, 0x0C, true));
                lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("gMB_OemLampType", "IDS_P_OemLampType", "IDS_C_Bank_OEM"), 0x0E));
            }
            else
            {
                // Long serial at 0x09 to 0x10 is eight bytes. It ends exactly where the indoor
                // block begins at 0x11.
                lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("gMB_OemSerial", "IDS_P_OemSerial", "IDS_C_Bank_OEM",false,"oemSerial"), 0x09, 0x10, true));

                // Only the indoor id adds more items; plain OEM and outdoor stop after the serial.
                if (parBankTypeId == conPmdId_OemIndoor)
                {

                    // Each indoor item follows one pattern: create a descriptor, attach an editor
                    // whose byte-count argument and U1/U2/U3 format match the offset span, then
                    // register it. The local is reused, but each pass builds a new descriptor and
                    // editor, so no object is shared between items.
                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemContentFormatVersion", "IDS_P_OemContentFormatVersion", "IDS_C_Bank_OEM", false, "contentFormatVersion");
                    // Two bytes at 0x11 to 0x12 with count 2 and format U2. The range 0 to 65535
                    // is 2^16 − 1, the full unsigned two-byte span.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x11, 0x12, true));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemMaximumInputPower", "IDS_P_OemMaximumInputPower", "IDS_C_Bank_OEM", false, "maximumInputPower");
                    // Input power in W at 0x13 to 0x14, the same two-byte U2 shape as the item
                    // above.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "W", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x13, 0x14, true));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemInitialLuminousFlux", "IDS_P_OemInitialLuminousFlux", "IDS_C_Bank_OEM", false, "initialLuminousFlux");
                    // Three bytes at 0x15 to 0x17 with count 3 and format U3. This is the only
                    // three-byte numeric item in the indoor block.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "lumen", 3, Common.DataItemEditor_Number.TypeMpcFormat.U3);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x15, 0x17, true));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemColourTemperature", "IDS_P_OemColourTemperature", "IDS_C_Bank_OEM", false, "colourTemperature");
                    // Colour temperature at 0x18 to 0x19, two bytes, U2, unit string Kelvin.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "Kelvin", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x18, 0x19, true));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemColourRenderingIndex", "IDS_P_OemColourRenderingIndex", "IDS_C_Bank_OEM", false, "colourRenderingIndex");
                    // One byte at 0x1A with range 0 to 255, the whole unsigned byte.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1A));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemExpectedLiftimeLighSource", "IDS_P_OemExpectedLiftimeLighSource", "IDS_C_Bank_OEM", false, "expectedLifetimeLightSource");
                    // One byte with a fourth argument of 1000 and a maximum of 255000, which
                    // equals 255 × 1000, the largest byte value times that argument. The ballast
                    // lifetime at 0x1C repeats this pairing.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255000, 0, 1000, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "h", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1B));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemExpectedLiftimeBallast", "IDS_P_OemExpectedLiftimeBallast", "IDS_C_Bank_OEM", false, "expectedLifetimeBallast");
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255000, 0, 1000, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "h", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1C));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemMaxSwitchingCycles", "IDS_P_OemMaxSwitchingCycles", "IDS_C_Bank_OEM", false, "maxSwitchingCycles");
                    // Here the fourth argument is 2000 and the maximum 500000. That is 250 × 2000,
                    // so the top of the range sits below 255 × 2000 = 510000.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 500000, 0, 2000, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "cyles", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1D));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemInputPowerError", "IDS_P_OemInputPowerError", "IDS_C_Bank_OEM", false, "inputPowerError");
                    // Input power error in percent, one byte at 0x1E, range 0 to 255.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "%", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1E));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemMinInputAcVoltage", "IDS_P_OemMinInputAcVoltage", "IDS_C_Bank_OEM", false, "minInputAcVoltage");
                    // Minimum and maximum AC input voltage take two bytes each, 0x1F to 0x20 and
                    // 0x21 to 0x22, both over the full U2 range.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "V", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1F, 0x20, true));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemMaxInputAcVoltage", "IDS_P_OemMaxInputAcVoltage", "IDS_C_Bank_OEM", false, "maxInputAcVoltage");
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "V", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x21, 0x22, true));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemFixtureIdentification", "IDS_P_OemFixtureIdentification", "IDS_C_Bank_OEM", false, "fixtureIdentification");
                    // Text at 0x26 to 0x3B is 22 bytes, edited as a string. Offsets 0x23 to 0x25,
                    // between the maximum voltage item and this one, get no descriptor.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_String();
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x26, 0x3B, true));

                    lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_OemInternalDriverRefTemp", "IDS_P_OemInternalDriverRefTemp", "IDS_C_Bank_OEM", false, "internalDriverReferenceTemperature");
                    // Last indoor item, a single byte at 0x3C directly after the identification
                    // text ends at 0x3B.
                    lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "°C", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
                    lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x3C));
                }
            }

           
            // The bank returned holds at least five items: the three header entries, GTIN and
            // serial. The version and id branches decide what is added beyond that.
            return lMemBankCg;
        }

        /// <summary>
        /// Fixed layout in bank 0x01 for conPmdId_Part251_Bank001, with no version branch, so every
        /// device gets the same descriptors. Items run without gaps from 0x03 to 0x77. The header
        /// names carry the literal suffix _001 rather than a caller-supplied number.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd251_Bank001(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0x01, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part251_Bank001;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            // The header has last address and lock byte only; 0x01 gets no descriptor in this
            // bank.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_001", "IDS_P_LastAddress", "IDS_C_Bank_Bank001", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_001", "IDS_P_LockByte", "IDS_C_Bank_Bank001"), 0x02));

            // GTIN and serial reuse the descriptor names, resource keys and IDS_C_Bank_OEM
            // category of the OEM builder's eight-byte-serial branch, at the same offsets 0x03 to
            // 0x08 and 0x09 to 0x10.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("gMB_OemGtin", "IDS_P_OemGtin", "IDS_C_Bank_OEM", false, "oemGtin"), 0x03, 0x08, true));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("gMB_OemSerial", "IDS_P_OemSerial", "IDS_C_Bank_OEM",false,"oemSerial"), 0x09, 0x10, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdContentFormatId", "IDS_P_PmdContentFormatId", "IDS_C_Bank_OEM", false, "contentFormatId");
            // Two-byte U2 item at 0x11 to 0x12, the same offsets and editor shape as the OEM
            // indoor content format version.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x11, 0x12, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLuminaireYearOfManufacture", "IDS_P_PmdLuminaireYearOfManufacture", "IDS_C_Bank_OEM", false, "luminaireYearOfManufacture");
            // Year uses one byte with range 0 to 99.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 99, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x13));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLuminaireWeekOfManufacture", "IDS_P_PmdLuminaireWeekOfManufacture", "IDS_C_Bank_OEM", false, "luminaireWeekOfManufacture");
            // Week uses one byte but starts at 1, so its range is 1 to 53 and a raw 0 falls
            // outside it.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(1, 53, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x14));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdNominalInputPower", "IDS_P_PmdNominalInputPower", "IDS_C_Bank_OEM", false, "nominalInputPower");
            // Nominal input power and power at minimum dim level follow back to back, two bytes
            // each at 0x15 to 0x16 and 0x17 to 0x18.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "W", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x15, 0x16, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdPowerAtMinDimLevel", "IDS_P_PmdPowerAtMinDimLevel", "IDS_C_Bank_OEM", false, "powerAtMinDimLevel");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "W", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x17, 0x18, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdNominalMinAcMainsVoltage", "IDS_P_PmdNominalMinAcMainsVoltage", "IDS_C_Bank_OEM", false, "nominalMinAcMainsVoltage");
            // Both mains voltage items bound the editor to 90 to 480 V over two bytes, narrower
            // than the 0 to 65535 the OEM indoor voltages allow.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(90, 480, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "V", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x19, 0x1A, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdNominalMaxAcMainsVoltage", "IDS_P_PmdNominalMaxAcMainsVoltage", "IDS_C_Bank_OEM", false, "nominalMaxAcMainsVoltage");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(90, 480, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "V", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1B, 0x1C, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdNominalLightOutput", "IDS_P_PmdNominalLightOutput", "IDS_C_Bank_OEM", false, "nominalLightOutput");
            // Three bytes at 0x1D to 0x1F. The maximum 16777215 is 2^24 − 1, the largest
            // three-byte unsigned value.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 16777215, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "Lm", 3, Common.DataItemEditor_Number.TypeMpcFormat.U3);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1D, 0x1F, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdColourRenderingIndex", "IDS_P_PmdColorRenderingIndex", "IDS_C_Bank_OEM", false, "colourRenderingIndex");
            // One byte at 0x20 with range 0 to 254.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 254, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 1, Common.DataItemEditor_Number.TypeMpcFormat.U1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x20));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdColourTemperature", "IDS_P_PmdColorTemperature", "IDS_C_Bank_OEM", false, "colourTemperature");
            // Two bytes at 0x21 to 0x22, unit string K.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65535, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "K", 2, Common.DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x21, 0x22, true));
          
            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdLightDistributionType", "IDS_P_PmdLightDistributionType", "IDS_C_Bank_OEM", false, "lightDistributionType");
            // A one-byte choice list: raw values 0 to 5 and 255 each get a label, and 6 to 254 get
            // none. The labels are fetched by Common.Resource.GetString while this builder runs,
            // so they are looked up once per bank built, not each time the list is used.
            var lData_List = new Common.DataItemEditor_ListToByte();
            lData_List.AddItem(0, Common.Resource.GetString("IDS_V_NotSpecified"));
            lData_List.AddItem(1, Common.Resource.GetString("IDS_V_Type_I"));
            lData_List.AddItem(2, Common.Resource.GetString("IDS_V_Type_II"));
            lData_List.AddItem(3, Common.Resource.GetString("IDS_V_Type_III"));
            lData_List.AddItem(4, Common.Resource.GetString("IDS_V_Type_IV"));
            lData_List.AddItem(5, Common.Resource.GetString("IDS_V_Type_V"));
            // 255 has its own IDS_Unknown label, separate from the not-specified label on 0.
            lData_List.AddItem(255, Common.Resource.GetString("IDS_Unknown"));
            lDataItemDiscriptor.DataItemEditor = lData_List;
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x23));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdLuminaireColor", "IDS_P_PmdLuminaireColor", "IDS_C_Bank_OEM", false, "luminaireColor");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_String();
            // Colour text spans 0x24 to 0x3B, 24 bytes.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x24, 0x3B, true));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("gMB_PmdLuminaireIdentification", "IDS_P_PmdLuminaireIdentification", "IDS_C_Bank_OEM", false, "luminaireIdentification");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_String();
            // Identification text spans 0x3C to 0x77, 60 bytes, and ends the layout.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x3C, 0x77, true));

            return lMemBankCg;
        }


        /// <summary>
        /// Builds bank 0xCA, which is 202 decimal, for conPmdId_Part252_Bank202. Each of its two
        /// quantities is described three ways over overlapping bytes: a one-byte scale, the value
        /// bytes after it, and a Full item spanning scale plus value. Banks 203 and 204 and the
        /// Test builder repeat this structure at the same offsets with their own names and keys.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd252_Bank202(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0xCA, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part252_Bank202;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            // Header names carry _202 and category IDS_C_Bank_Bank202. The last-address item
            // passes true as the fourth argument; the lock byte leaves it out. Offset 0x03 gets no
            // descriptor in this bank.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_202", "IDS_P_LastAddress", "IDS_C_Bank_Bank202", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_202", "IDS_P_LockByte", "IDS_C_Bank_Bank202"), 0x02));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverEnergyConsumptionScale", "IDS_P_GMB_DriverEnergyConsumptionScale", "IDS_C_Bank_Bank202", true);
            // The scale editor uses a six-argument overload: range −10 to 10, byte-count argument
            // 0, format F. Every scale item in banks 202 to 204 and the Test builder uses this
            // same call.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverEnergyConsumption", "IDS_P_GMB_MpcDriverEnergyConsumption", "IDS_C_Bank_Bank202", true, "driverEnergyConsumption");
            // Value bytes 0x05 to 0x0A are six bytes, matching count 6 and format C6. The maximum
            // 281474976710652 is 2^48 − 4, three below the largest six-byte value 2^48 − 1. The
            // descriptor passes only the two offsets, without the trailing true used by the OEM
            // and Part251 ranges.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 6, DataItemEditor_Number.TypeMpcFormat.C6);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x05, 0x0A));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverEnergyConsumptionFull", "IDS_P_GMB_DriverEnergyConsumptionFull", "IDS_C_Bank_Bank202", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "Wh", 6, DataItemEditor_Number.TypeMpcFormat.C6AS);
            // Full spans 0x04 to 0x0A, the scale byte plus the six value bytes, so it overlaps
            // both descriptors above. It uses format C6AS and unit Wh, while the plain value item
            // has an empty unit.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04, 0x0A));


            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputPowerScale", "IDS_P_GMB_DriverInputPowerScale", "IDS_C_Bank_Bank202", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            // The second scale byte sits at 0x0B, between the end of the energy span at 0x0A and
            // the start of the power value at 0x0C.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputPower", "IDS_P_GMB_MpcDriverInputPower", "IDS_C_Bank_Bank202", true, "driverInputPower");
            // Four bytes at 0x0C to 0x0F with format A4. The maximum 429496729.3 equals 4294967293
            // × 0.1, that is (2^32 − 3) / 10, shown with Decimals_1 resolution.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 429496729.3, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 4, DataItemEditor_Number.TypeMpcFormat.A4);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0C, 0x0F));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputPowerFull", "IDS_P_GMB_DriverInputPowerFull", "IDS_C_Bank_Bank202", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "W", 4, DataItemEditor_Number.TypeMpcFormat.C4AS);
            // Full spans 0x0B to 0x0F, the power scale byte plus the four power bytes, overlapping
            // both previous items. It uses format C4AS, unit W and byte count 4.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B, 0x0F));

      
            return lMemBankCg;
        }

        /// <summary>
        /// Bank 0xCB (203) with the same offsets as bank 202: scale at 0x04, value 0x05 to 0x0A,
        /// Full 0x04 to 0x0A, then scale 0x0B, value 0x0C to 0x0F, Full 0x0B to 0x0F. Each builder
        /// repeats its own literal offsets, so a layout change made in one is not picked up by the
        /// others.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd252_Bank203(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0xCB, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part252_Bank203;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            // Header names carry _203 and category IDS_C_Bank_Bank203, the same pattern as bank
            // 202.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_203", "IDS_P_LastAddress", "IDS_C_Bank_Bank203", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_203", "IDS_P_LockByte", "IDS_C_Bank_Bank203"), 0x02));
        
            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverApparentEnergyConsumptionScale", "IDS_P_GMB_DriverApparentEnergyConsumptionScale", "IDS_C_Bank_Bank203", true);
  	        lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04));

            // Six-byte C6 value with the 2^48 − 4 ceiling, as in bank 202.
            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverApparentEnergyConsumption", "IDS_P_GMB_DriverApparentEnergyConsumption", "IDS_C_Bank_Bank203", true, "driverApparentEnergyConsumption");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 6, DataItemEditor_Number.TypeMpcFormat.C6);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x05, 0x0A));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverApparentEnergyConsumptionFull", "IDS_P_GMB_DriverApparentEnergyConsumptionFull", "IDS_C_Bank_Bank203", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "Wh", 6, DataItemEditor_Number.TypeMpcFormat.C6AS);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04, 0x0A));


            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputApparentPowerScale", "IDS_P_GMB_DriverInputApparentPowerScale", "IDS_C_Bank_Bank203", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B));

            // Four-byte A4 value at 0x0C to 0x0F with the same 429496729.3 limit as bank 202's
            // input power.
            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputApparentPower", "IDS_P_GMB_DriverInputApparentPower", "IDS_C_Bank_Bank203", true, "driverInputApparentPower");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 429496729.3, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 4, DataItemEditor_Number.TypeMpcFormat.A4);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0C, 0x0F));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputApparentPowerFull", "IDS_P_GMB_DriverInputApparentPowerFull", "IDS_C_Bank_Bank203", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "W", 4, DataItemEditor_Number.TypeMpcFormat.C4AS);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B, 0x0F));

      
            return lMemBankCg;
        }

        /// <summary>
        /// Bank 0xCC (204) with the same six-item scale, value and Full pattern as banks 202 and
        /// 203, here for load energy and load output power.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd252_Bank204(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0xCC, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part252_Bank204;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_204", "IDS_P_LastAddress", "IDS_C_Bank_Bank204", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_204", "IDS_P_LockByte", "IDS_C_Bank_Bank204"), 0x02));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLoadEnergyConsumptionScale", "IDS_P_GMB_LoadEnergyConsumptionScale", "IDS_C_Bank_Bank204", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLoadEnergyConsumption", "IDS_P_GMB_LoadEnergyConsumption", "IDS_C_Bank_Bank204", true, "loadEnergyConsumption");
            // Six-byte C6 load energy value at 0x05 to 0x0A, overlapped by the Full item
            // registered next.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 6, DataItemEditor_Number.TypeMpcFormat.C6);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x05, 0x0A));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLoadEnergyConsumptionFull", "IDS_P_GMB_LoadEnergyConsumptionFull", "IDS_C_Bank_Bank204", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "Wh", 6, DataItemEditor_Number.TypeMpcFormat.C6AS);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04, 0x0A));


            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLoadOutputPowerScale", "IDS_P_GMB_LoadOutputPowerScale", "IDS_C_Bank_Bank204", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLoadOutputPower", "IDS_P_GMB_LoadOutputPower", "IDS_C_Bank_Bank204", true, "loadOutputPower");
            // Four-byte A4 load output power at 0x0C to 0x0F. The Full item that follows reads the
            // 0x0B scale byte together with these four bytes.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 429496729.3, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 4, DataItemEditor_Number.TypeMpcFormat.A4);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0C, 0x0F));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLoadOutputPowerFull", "IDS_P_GMB_LoadOutputPowerFull", "IDS_C_Bank_Bank204", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "W", 4, DataItemEditor_Number.TypeMpcFormat.C4AS);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B, 0x0F));

          
            return lMemBankCg;
        }

        /// <summary>
        /// Bank 0xCD (205) holds counters, mains readings and paired error items. Unlike banks 202
        /// to 204, each offset from 0x04 to 0x1C belongs to exactly one descriptor, with no
        /// overlaps. The header has no version byte, so 0x03 stays undescribed.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd253_Bank205(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0xCD, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part253_Bank205;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_205", "IDS_P_LastAddress", "IDS_C_Bank_Bank205", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_205", "IDS_P_LockByte", "IDS_C_Bank_Bank205"), 0x02));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverOperationTime", "IDS_P_GMB_MpcDriverOperationTime", "IDS_C_Bank_Bank205", true, "driverOperationTime");
            // Four bytes at 0x04 to 0x07, unit s, format C4t. The maximum 4294967293 is 2^32 − 3,
            // two below the largest four-byte value.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 4294967293, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "s", 4, DataItemEditor_Number.TypeMpcFormat.C4t);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04, 0x07));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdMainPowerUpCount", "IDS_P_GMB_MpcMainPowerUpCounter", "IDS_C_Bank_Bank205", true, "mainPowerUpCount");
            // Three bytes at 0x08 to 0x0A. The maximum 16777213 is 2^24 − 3, the same
            // two-below-maximum spacing as the item above.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 16777213, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 3, DataItemEditor_Number.TypeMpcFormat.C3);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x08, 0x0A));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputVoltage", "IDS_P_GMB_MpcDriverInputVoltage", "IDS_C_Bank_Bank205", true, "driverInputVoltage");
            // Two bytes with a fourth argument of 0.1 and a maximum of 6553.3, which equals 65533
            // × 0.1. Bank 206's output voltage repeats this pairing, and its output current uses
            // 0.001 with 65.533.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 6553.3, 0, 0.1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "Vrms", 2, DataItemEditor_Number.TypeMpcFormat.A2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B, 0x0C));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdInputFrequency", "IDS_P_GMB_MpcInputFrequency", "IDS_C_Bank_Bank205", true, "inputFrequency");
            // One byte at 0x0D with format C1 but a byte-count argument of 0, a combination
            // repeated by every C1 item in banks 205 and 206.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "Hz", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0D));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdPowerFactor", "IDS_P_GMB_MpcPowerFactor", "IDS_C_Bank_Bank205", true, "powerFactor");
            // Power factor spans 0 to 1 with a fourth argument of 0.01, so (1 − 0) / 0.01 = 100
            // steps fit in the byte at 0x0E.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 1, 0, 0.01, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0E));

            // Error items come in pairs from 0x0F to 0x1A: a flag edited by
            // DataItemEditor_Bool(true) at an odd offset, then its count at the next even offset.
            // Each flag passes true as the fourth descriptor argument and each count passes false.
            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorOverall", "IDS_P_GMB_MpcErrorOverall", "IDS_C_Bank_Bank205", true, "errorOverall");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0F));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorOverallCount", "IDS_P_GMB_MpcErrorOverallCount", "IDS_C_Bank_Bank205", false, "errorOverallCount");
            // The count is one byte with range 0 to 255; every count in this bank and in bank 206
            // uses the same editor.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x10));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorUndervoltage", "IDS_P_GMB_MpcErrorUndervoltage", "IDS_C_Bank_Bank205", true, "errorUndervoltage");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x11));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorUndervoltageCount", "IDS_P_GMB_MpcErrorUndervoltageCount", "IDS_C_Bank_Bank205", false, "errorUndervoltageCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x12));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorOvervoltage", "IDS_P_GMB_MpcErrorOvervoltage", "IDS_C_Bank_Bank205", true, "errorOvervoltage");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x13));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorOvervoltageCount", "IDS_P_GMB_MpcErrorOvervoltageCount", "IDS_C_Bank_Bank205", false, "errorOvervoltageCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x14));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorOutputPowerLimit", "IDS_P_GMB_MpcErrorOutputPowerLimit", "IDS_C_Bank_Bank205", true, "errorOutputPowerLimit");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x15));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorOutputPowerLimitCount", "IDS_P_GMB_MpcErrorOutputPowerLimitCount", "IDS_C_Bank_Bank205", false, "errorOutputPowerLimitCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x16));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorThermalDerating", "IDS_P_GMB_MpcErrorThermalDerating", "IDS_C_Bank_Bank205", true, "errorThermalDerating");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x17));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorThermalDeratingCount", "IDS_P_GMB_MpcErrorThermalDeratingCount", "IDS_C_Bank_Bank205", false, "errorThermalDeratingCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x18));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorThermalShutDown", "IDS_P_GMB_MpcErrorThermalShutDown", "IDS_C_Bank_Bank205", true, "errorThermalShutDown");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x19));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorThermalShutDownCount", "IDS_P_GMB_MpcErrorThermalShutDownCount", "IDS_C_Bank_Bank205", false, "errorThermalShutDownCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1A));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_MpcDriverTemperature", "IDS_P_GMB_MpcDriverTemperature", "IDS_C_Bank_Bank205", true, "driverTemperature");
            // One byte with range −60 to 195 and a third argument of −60. Since 195 − (−60) + 1 =
            // 256, the range covers exactly the values one byte can hold.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-60, 195, -60, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "°C", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1B));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdOutputCurrentPercent", "IDS_P_GMB_OutputCurrentPercent", "IDS_C_Bank_Bank205", true, "outputCurrentPercent");
            // Last item in this bank, one byte at 0x1C with range 0 to 100 and unit %.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "%", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1C));

            return lMemBankCg;
        }

        /// <summary>
        /// Bank 0xCE (206) adds a version byte at 0x03 to the header, then lamp counters, operation
        /// times, output readings and lamp error pairs. Items run from 0x04 to 0x20 with no gaps or
        /// overlaps.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd253_Bank206(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0xCE, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part253_Bank206;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_206", "IDS_P_LastAddress", "IDS_C_Bank_Bank206", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_206", "IDS_P_LockByte", "IDS_C_Bank_Bank206"), 0x02));
            // Version byte at 0x03 named version_206. Only banks 206 and 207 describe a version
            // byte; the other fixed banks leave 0x03 empty or, in bank 0x01, use it for GTIN.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("version_206", "IDS_Version", "IDS_C_Bank_Bank206", true), 0x03));

            // Relative and total lamp-on counts sit side by side, three bytes each at 0x04 to 0x06
            // and 0x07 to 0x09, both capped at 2^24 − 3.
            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLampOnCountRelativ", "IDS_P_GMB_LampOnCountRelativ", "IDS_C_Bank_Bank206", true, "lampOnCountRelativ");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 16777213, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 3, DataItemEditor_Number.TypeMpcFormat.C3);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04, 0x06));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLampOnCount", "IDS_P_GMB_MpcLampOnCount", "IDS_C_Bank_Bank206", true, "lampOnCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 16777213, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 3, DataItemEditor_Number.TypeMpcFormat.C3);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x07, 0x09));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLampOperationTimeRelativ", "IDS_P_GMB_MpcLampOperationTimeRelativ", "IDS_C_Bank_Bank206", true, "lampOperationTimeRelativ");
            // Relative and total operation times take four bytes each, 0x0A to 0x0D and 0x0E to
            // 0x11, with the same 4294967293 ceiling as the driver operation time in bank 205.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 4294967293, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "s", 4, DataItemEditor_Number.TypeMpcFormat.C4t);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0A, 0x0D));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLampOperationTime", "IDS_P_GMB_MpcLampOperationTime", "IDS_C_Bank_Bank206", true, "lampOperationTime");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 4294967293, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "s", 4, DataItemEditor_Number.TypeMpcFormat.C4t);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0E, 0x11));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdOutputVoltage", "IDS_P_GMB_MpcOutputVoltage", "IDS_C_Bank_Bank206", true, "outputVoltage");
            // Two bytes at 0x12 to 0x13 with a fourth argument of 0.1; 6553.3 = 65533 × 0.1.
            // Format here is U2, where bank 205's input voltage uses A2.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 6553.3, 0, 0.1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "V", 2, DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x12, 0x13));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdOutputCurrent", "IDS_P_GMB_MpcOutputCurrent", "IDS_C_Bank_Bank206", true, "outputCurrent");
            // Two bytes at 0x14 to 0x15 with a fourth argument of 0.001; 65.533 = 65533 × 0.001,
            // shown with Decimals_2 resolution.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 65.533, 0, 0.001, Common.DataItemEditor_Number.TypeResolution.Decimals_2, "A", 2, DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x14, 0x15));

            // Lamp error pairs follow bank 205's flag-then-count pattern from 0x16 to 0x1F. Here
            // the flags fall on even offsets and the counts on odd ones.
            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLamp", "IDS_P_GMB_MpcErrorLamp", "IDS_C_Bank_Bank206", true, "errorLamp");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x16));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampCount", "IDS_P_GMB_MpcErrorLampCount", "IDS_C_Bank_Bank206", false, "errorLampCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x17));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampShortCircuit", "IDS_P_GMB_MpcErrorLampShortCircuit", "IDS_C_Bank_Bank206", true, "errorLampShortCircuit");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x18));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampShortCircuitCount", "IDS_P_GMB_MpcErrorLampShortCircuitCount", "IDS_C_Bank_Bank206", false, "errorLampShortCircuitCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x19));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampOpenCircuit", "IDS_P_GMB_MpcErrorLampOpenCircuit", "IDS_C_Bank_Bank206", true, "errorLampOpenCircuit");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1A));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampOpenCircuitCount", "IDS_P_GMB_MpcErrorLampOpenCircuitCount", "IDS_C_Bank_Bank206", false, "errorLampOpenCircuitCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1B));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampThermalDerating", "IDS_P_GMB_MpcErrorLampThermalDerating", "IDS_C_Bank_Bank206", true, "errorLampThermalDerating");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1C));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampThermalDeratingCount", "IDS_P_GMB_MpcErrorLampThermalDeratingCount", "IDS_C_Bank_Bank206", false, "errorLampThermalDeratingCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1D));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampThermalShutDown", "IDS_P_GMB_MpcErrorLampThermalShutDown", "IDS_C_Bank_Bank206", true, "errorLampThermalShutDown");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Bool(true);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1E));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdErrorLampThermalShutDownCount", "IDS_P_GMB_MpcErrorLampThermalShutDownCount", "IDS_C_Bank_Bank206", false, "errorLampThermalShutDownCount");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 255, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x1F));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdLampTemperature", "IDS_P_GMB_MpcLampTemperature", "IDS_C_Bank_Bank206", true, "lampTemperature");
            // Same −60-based one-byte temperature editor as the driver temperature in bank 205, at
            // 0x20, the last item of this bank.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-60, 195, -60, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "°C", 0, DataItemEditor_Number.TypeMpcFormat.C1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x20));

            return lMemBankCg;
        }

        /// <summary>
        /// Bank 0xCF (207) holds the header with a version byte at 0x03, then three fixed ratings
        /// from 0x04 to 0x07. Each rating passes false as the fourth descriptor argument.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd253_Bank207(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0xCF, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part253_Bank207;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_207", "IDS_P_LastAddress", "IDS_C_Bank_Bank207", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_207", "IDS_P_LockByte", "IDS_C_Bank_Bank207"), 0x02));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("version_207", "IDS_Version", "IDS_C_Bank_Bank207", true), 0x03));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdRatedMedianUsefullLifeOfLuminaire", "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire", "IDS_C_Bank_Bank207", false, "ratedMedianUsefullLifeOfLuminaire");
            // One byte with a fourth argument of 1000; the maximum 254000 equals 254 × 1000, so it
            // stops one step below 255 × 1000.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 254000, 0, 1000, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "h", 1, DataItemEditor_Number.TypeMpcFormat.U1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdInternalControlGearReferenceTemperature", "IDS_P_GMB_InternalControlGearReferenceTemperature", "IDS_C_Bank_Bank207", false, "internalControlGearReferenceTemperature");
            // One byte in signed format S1 with range −60 to 194 and a third argument of −60; 194
            // − (−60) = 254 steps above that base.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-60, 194, -60, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "°C", 1, DataItemEditor_Number.TypeMpcFormat.S1);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x05));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdRatedMedianUsefulLightSourceStarts", "IDS_P_GMB_RatedMedianUsefulLightSourceStarts", "IDS_C_Bank_Bank207", false, "ratedMedianUsefulLightSourceStarts");
            // Two bytes at 0x06 to 0x07 with a fourth argument of 100; the maximum 6553400 equals
            // 65534 × 100.
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 6553400, 0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_0, "", 2, DataItemEditor_Number.TypeMpcFormat.U2);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x06, 0x07));

            return lMemBankCg;
        }



        /// <summary>
        /// Builds bank 0x01 tagged conPmdId_Part252_Bank1_Test, using bank 202's offsets, editors,
        /// descriptor names, resource keys and category. Only the two header names differ, using
        /// the suffix _1T. It shares bank number 0x01 with the Part251 builder, so the two are told
        /// apart by bankTypeId, not by bank number.
        /// </summary>
        private MemoryBank_ControlGear MakeMemoryBank_Pmd252_Bank1_Test(ControlGear parDevice)
        {
            MemoryBank_ControlGear lMemBankCg = new MemoryBank_ControlGear(parDevice, 0x01, true);
            lMemBankCg.multiPurposCenter = MemoryBank_ControlGear.TypeMultiPurposCenter.Nothing;

            lMemBankCg.bankTypeId = conPmdId_Part252_Bank1_Test;


            Common.DataItemDiscriptor lDataItemDiscriptor = null;
            // Header and data items carry the category key IDS_C_Bank_Bank202, not a bank-1 key,
            // matching the bank 202 builder item for item.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lastAddress_1T", "IDS_P_LastAddress", "IDS_C_Bank_Bank202", true), 0x00));
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(new Common.DataItemDiscriptor("lockByte_1T", "IDS_P_LockByte", "IDS_C_Bank_Bank202"), 0x02));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverEnergyConsumptionScale", "IDS_P_GMB_DriverEnergyConsumptionScale", "IDS_C_Bank_Bank202", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            // From here the items repeat bank 202 exactly: scale 0x04, value 0x05 to 0x0A, Full
            // 0x04 to 0x0A, scale 0x0B, value 0x0C to 0x0F, Full 0x0B to 0x0F.
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverEnergyConsumption", "IDS_P_GMB_MpcDriverEnergyConsumption", "IDS_C_Bank_Bank202", true, "driverEnergyConsumption");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 6, DataItemEditor_Number.TypeMpcFormat.C6);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x05, 0x0A));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverEnergyConsumptionFull", "IDS_P_GMB_DriverEnergyConsumptionFull", "IDS_C_Bank_Bank202", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "Wh", 6, DataItemEditor_Number.TypeMpcFormat.C6AS);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x04, 0x0A));


            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputPowerScale", "IDS_P_GMB_DriverInputPowerScale", "IDS_C_Bank_Bank202", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(-10, 10, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 0, DataItemEditor_Number.TypeMpcFormat.F);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputPower", "IDS_P_GMB_MpcDriverInputPower", "IDS_C_Bank_Bank202", true, "driverInputPower");
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 429496729.3, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "", 4, DataItemEditor_Number.TypeMpcFormat.A4);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0C, 0x0F));

            lDataItemDiscriptor = new Common.DataItemDiscriptor("GMB_PmdDriverInputPowerFull", "IDS_P_GMB_DriverInputPowerFull", "IDS_C_Bank_Bank202", true);
            lDataItemDiscriptor.DataItemEditor = new Common.DataItemEditor_Number(0, 281474976710652, 0, 1, Common.DataItemEditor_Number.TypeResolution.Decimals_1, "W", 4, DataItemEditor_Number.TypeMpcFormat.C4AS);
            lMemBankCg.AddMemoryDescriptor(new MemoryDescriptor(lDataItemDiscriptor, 0x0B, 0x0F));


            // Returns the bank with the same seven descriptors as bank 202 plus the test header
            // names.
            return lMemBankCg;
        }
    }
}
