/*
 * Builds an in-memory device catalogue and answers queries against it. Each entry holds one named
 * property as text, keyed by product code (GTIN), device class, an optional sub-code, a channel
 * index and a number. The constructor fills the catalogue once and in a fixed order: hand-written
 * coupler, gateway, panel and repeater layouts, then helper-built DALI-2 layouts, then a long list
 * of ballast names, then extra ballast names read from a CSV file under the user's documents
 * folder. After that, a one-shot timer hands the provider to a download component. Callers read
 * entries through GetInfoAsString overloads, one per key shape, and through GetInfoAsByte wrappers
 * that parse numbers; GetList folds category and short names into one record per code.
 * CsvFileExtend adds names learned at run time to both the catalogue and the file, and UpdateGtin
 * attaches or drops an extra memory bank on an input device depending on the code it reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;

namespace DaliCommunication
{
    public class DeviceDataProvider : Element
    {
        /// <summary>
        /// These titles are public const strings. C# copies a const's value into every assembly
        /// that references it at compile time, so changing one here takes effect in other
        /// assemblies only after they are rebuilt. The GTIN constants below behave the same way.
        /// </summary>
        public const string conTitle_DaliProCon4 = "DALI Professional";
        public const string conTitle_DaliProCon4Rtc = "DALI Professional RTC";
        public const string conTitle_DaliProClassic = "DALI PRO Con 4 (RTC)";
        public const string conTitle_DaliProIoT = "DALI PRO 2 IoT";
        public const string conTitle_DaliProIoT_Ldv = "DALI PRO 2 IoT LEDV";
        public const string conTitle_DaliProIoT_Ldv2 = "FLEX CU IoT DALI-2 HCL TW";
        public const string conTitle_Magic = "DALI Magic";

        /// <summary>
        /// These codes must stay const because CheckIfSyrovioDali2Sensor uses them as case labels,
        /// which have to be compile-time constants.
        /// </summary>
        public const string Gtin_DaliPro_PushbuttonCoupler = "4008321496461";
        /// <summary>
        /// The sensor-type codes from here down to the dummy entry each get one coupler-class block
        /// in InitClass: deviceSize 2, with presence at index 0 and light at index 1. Their values
        /// are plain digit strings. The lookups compare them case-insensitively, which for digits
        /// amounts to exact equality.
        /// </summary>
        public const string Gtin_DaliPro_SensorCoupler = "4008321379269";
        public const string Gtin_DaliPro_HighbayAdapter = "4008321774132";
        public const string Gtin_DaliPro_SensorLSPD_LI = "4052899043954";
        public const string Gtin_DaliPro_SensorCouplerHF = "4052899141728";
        public const string Gtin_DaliPro_SensorCouplerE = "4052899230491";
        public const string Gtin_DaliPro_SensorCouplerUF = "4052899984608";
        /// <summary>
        /// The dummy code gets the same full sensor-coupler block as the physical couplers, with
        /// its own productName and shortName. Every layout lookup therefore answers for it exactly
        /// as for a real sensor coupler.
        /// </summary>
        public const string Gtin_DaliPro_SensorDummy = "4052123456789";
        public const string Gtin_Wago_SensorCoupler = "4050821708407";
        public const string Gtin_Siemens_PushbuttonCoupler = "4001869417332";
        public const string Gtin_Siemens_SensorCoupler = "4001869428154";
        /// <summary>
        /// The gateway is the only code in InitClass with existSubGtin "1". The four panel codes
        /// that follow are stored only as sub-codes beneath it. UpdateGtin compares an input
        /// device's reported code against this constant to decide whether to attach the panel
        /// memory bank.
        /// </summary>
        public const string Gtin_DaliPro_EcuGateway = "4008321957085";
        /// <summary>
        /// Panel codes never appear as an entry's main code. To read them, pass the gateway code as
        /// xGtin and the panel code as subGtin, using the subGtin overloads of GetInfoAsString or
        /// GetInfoAsByte; a lookup with a panel code as xGtin finds nothing.
        /// </summary>
        public const string Gtin_Ecu_Glastouch_6 = "4008321957108";
        public const string Gtin_Ecu_Glastouch_6TR = "4008321957054";
        public const string Gtin_Ecu_Glastouch_12 = "4008321957115";
        public const string Gtin_Ecu_TouchPanel = "4008321957009";

        // DALI 2 SensorCouplers
        public const string Gtin_Dali2_PushbuttonCoupler = "4062172087575";  // DALI-2 PUSHBUTTON COUPLER
        /// <summary>
        /// InitClass sorts these DALI-2 codes, together with the pushbutton coupler above, by the
        /// helper it calls. The pushbutton coupler and the next six codes get both class layouts.
        /// The CI, CM and HB sensors get only the control-coupler layout, and the PD-only one gets
        /// a single-channel variant of it.
        /// </summary>
        public const string Gtin_Dali2_DaliCouplerMulti3 = "4062172072113";  // DALI-2 DALI COUPLER MULTI3
        public const string Gtin_Dali2_SensorLSPD_LI = "4062172072069";  // DALI-2 DALI SENSOR LS/PD LI
        public const string Gtin_Dali2_HighbayAdapter = "4062172072137";  // DALI-2 HIGHBAY ADAPTER
        public const string Gtin_Dali2_SensorCouplerE = "4062172072212";  // DALI-2 SENSOR COUPLER E
        public const string Gtin_Dali2_SensorCouplerHF = "4062172072199";  // DALI-2 SENSOR COUPLER HF
        public const string Gtin_Dali2_SensorLSPD_UF = "4062172072045";  // DALI-2 SENSOR LS/PD UF
        /// <summary>
        /// These CI and CM codes, like the HB LI one below, are registered only in the
        /// control-coupler class. A coupler-class query for them finds no layout entry; a
        /// productName query in that class may still return a generic name when the numeric
        /// fallback in GetInfoAsString covers the code.
        /// </summary>
        public const string Gtin_Dali2_SensorLSPD_O_CI = "4052899630444";  // DALI-2 SENSOR LS/PD O CI
        public const string Gtin_Dali2_SensorLSPD_C_CI = "4052899630451";  // DALI-2 SENSOR LS/PD C CI
        public const string Gtin_Dali2_SensorLSPD_W_CM = "4052899630468";  // DALI-2 SENSOR LS/PD W CM
        /// <summary>
        /// This motion-only code goes through HelperMakeDali2Sensor_OnlyMotion, which records one
        /// presence channel instead of the usual presence and light pair.
        /// </summary>
        public const string Gtin_Dali2_SensorPD_HB_CM = "4052899630475";  // DALI-2 SENSOR PD HB CM 
        public const string Gtin_Dali2_SensorLSPD_LI_HB = "4052899630482";  // DALI-2 SENSOR LS PD HB LI

        /// <summary>
        /// Both repeater codes are registered twice: as Ballast with only a productName in
        /// InitGenerated, and in the control-coupler class with a six-channel layout in InitClass.
        /// Which record a caller gets depends only on the class it passes.
        /// </summary>
        public const string Gtin_Dali2_DALI_REP_LI_G2 = "4055462450890";  // DALI-2 DALI REP LI G2
        public const string Gtin_Dali2_DALI_REP_SO_G2 = "4055462450913";  // DALI-2 DALI REP SO G2

        /// <summary>
        /// HelperMakeDali2Button builds this panel with eight buttons, so its single index 0 has
        /// channelSize "8" and its button entries use numbers 0 to 7.
        /// </summary>
        public const string Gtin_Dali2_Panel_8T_Sunricher = "6971542121802";  // DALI 2.0 Panel 8T

        #region Calvarix

        /// <summary>
        /// Codes in this region reuse the helpers of the DALI-2 block above. The pushbutton coupler
        /// and the four G2 sensors get both class layouts. The eight sensors after them get the
        /// control-coupler layout only.
        /// </summary>
        public const string Gtin_Dali2_PushbuttonCoupler_G2_Calvarix = "6977078993739"; // DALI COUPLER PUSHB G2 Calvarix
        public const string Gtin_Dali2_SensorLSPD_CI_G2_Calvarix = "6977078993715"; // SENSOR LS PD CI G2 BT1 Calvarix
        public const string Gtin_Dali2_SensorE_G2_Calvarix = "6937186116390"; // DALI COUPLER E G2 FS1 Calvarix
        public const string Gtin_Dali2_SensorLSPD_LI_UF_G2_Calvarix = "6937186116376"; // SENSOR LS PD LI UF G2 BT1 Calvarix 
        public const string Gtin_Dali2_SensorLSPD_LI_G2_Calvarix = "6937186116352"; // SENSOR LS PD LI G2 FS1 Calvarix 
        public const string Gtin_Dali2_SensorLSPD_O_CI_FS_Calvarix = "6977770438200"; // DALI-2 SENSOR LS/PD O CI FS1 Calvarix 
        public const string Gtin_Dali2_SensorLSPD_C_CI_FS1_Calvarix = "6977770438224"; // DALI-2 SENSOR LS/PD C CI FS1 CALVARIX 
        public const string Gtin_Dali2_SensorLSPD_W_CM_FS1_Calvarix = "6977770438248"; // DALI-2 SENSOR LS/PD W CM FS1 CALVARIX 
        public const string Gtin_Dali2_SensorLSPD_HB_CM_FS1_Calvarix = "6977770438262"; // DALI-2 SENSOR LS/PD HB CM FS1 CALVARIX 
        public const string Gtin_Dali2_SensorLSPD_HB_LI_UNV1_Calvarix = "6977078993791"; // DALI-2 SENSOR LS/PD HB LI UNV1 CALVARIX
        public const string Gtin_Dali2_SensorLS_PD_MB_LI_UNV1_Calvarix = "6977078998499"; // DALI-2 SENSOR LS/PD MB LI UNV1 CALVARIX
        public const string Gtin_Dali2_SensorLSPD_LB_LI_UNV1_Calvarix = "6977078998512"; // DALI-2 SENSOR LS/PD LB LI UNV1 CALVARIX
        public const string Gtin_Dali2_SensorLSPD_O_LI_UNV1_Calvarix = "6977078998536"; // DALI-2 SENSOR LS/PD O LI UNV1 CALVARIX

        #endregion Calvarix

        #region Draroria    

        /// <summary>
        /// Three of these four values repeat digit for digit in the Ledv constants below. The HB 21
        /// value and the Ledv 6 value are different codes.
        /// </summary>
        public const string Gtin_Dali2_LS_PD_HB_21_Draroria = "4058075857537";
        public const string Gtin_Dali2_LS_PD_8_Draroria = "4058075841949";
        public const string Gtin_Dali2_LS_PD_40X5_Draroria = "4058075843868";
        public const string Gtin_Dali2_LS_PD_24_Draroria = "4058075843882";
        /// <summary>
        /// Constants compare by value, so a lookup made through a Ledv name reaches the entry
        /// registered under the matching name above. The catalogue entries themselves are not
        /// stored twice.
        /// </summary>
        public const string Gtin_Dali2_Ledv_LS_PD_6_IR_CI = "4058075837621";
        public const string Gtin_Dali2_Ledv_LS_PD_8_IR_CI = "4058075841949";
        public const string Gtin_Dali2_Ledv_LS_PD_40X5_IR_CI = "4058075843868";
        public const string Gtin_Dali2_Ledv_LS_PD_24_IR_CM = "4058075843882";

        #endregion Draroria

        /// <summary>
        /// Created in StartCsvFileAndCloudAction and handed this provider when the one-shot timer
        /// fires. It stays null until InitClass has filled the catalogue.
        /// </summary>
        private DriverDataDownload driverDataDownload = null;
        /// <summary>
        /// One-shot timer. It is created with an infinite period, so it fires once, and its own
        /// callback then disposes it and sets this field to null.
        /// </summary>
        private System.Threading.Timer driverDataDownloadTimer = null;
        /// <summary>
        /// Created by the first CsvFileExtend call that gets past the duplicate checks, then kept.
        /// CsvFileClose closes it but keeps the object, so a later extend call reopens the same
        /// file name through the isOpen check.
        /// </summary>
        private ExcelCsvWriter csvWriterDeviceData = null;

        /// <summary>
        /// Fills the catalogue only while the container is null or empty, so calling it again after
        /// a successful fill adds nothing. The order of steps matters. Layouts come first,
        /// generated ballast names next, and the CSV load last, because CsvFileLoad skips any row
        /// whose code already has a productName, and that check only works once every built-in
        /// entry is present. The constructor calls this method, so every new provider also
        /// schedules its own download timer.
        /// </summary>
        public void InitClass()
        {
            if (this.container == null || this.container.Count == 0)
            {
                // This panel title is stored under the gateway, with the panel as sub-code, before
                // any other entry. The gateway section below writes the same key again, and a
                // subGtin lookup returns whichever of the two the container yields first.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_TouchPanel, "titelBase", Resource.GetString("IDS_TouchpanelTP")));
                // This literal code gets only type, titelBase and shortName. It has no productName
                // entry, so a productName lookup for it goes to the numeric-range fallback in
                // GetInfoAsString. It also has no category entry, so its GetList record keeps a
                // null category.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, "4008321478948", "type", TypeDeviceTitelClass.DaliUnit.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, "4008321478948", "titelBase", "Professional"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, "4008321478948", "shortName", "Professional"));

                // Pushbutton coupler, coupler class. Device-level entries come first, then one
                // channelSize per index 0 to 3, then per-number entries at number 1 under each
                // index. For example, titelBase at index 2, number 1 gives the IDS_Pushbutton_C
                // resource text, and plugAndPlayType there is "1", the value every pushbutton
                // channel in this catalogue carries.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, "productName", "DALI PB Coupler"));
                // The type property stores an enum member's name through ToString, for example
                // "InputCoupler". Readers get that text back, not the enum value, so they have to
                // compare or parse by name.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                // The stored title is the text Resource.GetString returned while InitClass ran.
                // Later changes in what the resources return do not rewrite entries already in the
                // catalogue.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, "titelBase", Resource.GetString("IDS_PushbuttonPb")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, "shortName", "DALI PB Coupler"));
                // category is one of the two properties GetList collects. The values used in this
                // catalogue are "PushButtonCoupler", "SensorCoupler", "Gateway" and "GlassTouch".
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, "category", "PushButtonCoupler"));
                // deviceSize counts the indices, and each index then needs its own channelSize
                // entry; here that is four entries of "1". A lookup for a missing index, such as
                // 4, returns null rather than a default.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, "deviceSize", "4"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, "existSubGtin", "0"));
                // Passing a single number after the code makes an index-level entry. The index
                // overload of GetInfoAsString reads these, with the number fixed at 255.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 2, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 3, "channelSize", "1"));
                // With two numbers after the code, the first is the index and the second the
                // number, the order in which the per-number lookup matches them. So (0, 1) here is
                // index 0, number 1.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 0, 1, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 0, 1, "titelBase", Resource.GetString("IDS_Pushbutton_A")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 1, 1, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 1, 1, "titelBase", Resource.GetString("IDS_Pushbutton_B")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 2, 1, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 2, 1, "titelBase", Resource.GetString("IDS_Pushbutton_C")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 3, 1, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_PushbuttonCoupler, 3, 1, "titelBase", Resource.GetString("IDS_Pushbutton_D")));


                // Sensor coupler, coupler class. Index 0 carries presence with plugAndPlayType "2"
                // and index 1 carries light with "3", each at number 1. The blocks down to the
                // dummy entry repeat this shape and differ only in productName and shortName.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, "productName", "DALI PRO Sensor Coupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, "shortName", "DALI PRO Sensor Coupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, 1, "channelSize", "1"));
                // Type numbers depend on the class. This coupler-class presence channel uses "2",
                // while the control-coupler layouts use "3" for presence and "4" for light.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCoupler, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                // Same two-index sensor shape as the block above; only the two name entries
                // change.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, "productName", "DALI HIGHBAY ADAPTER"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, "shortName", "DALI HIGHBAY ADAPTER"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_HighbayAdapter, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, "productName", "DALI LS/PD LI"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, "shortName", "DALI LS/PD LI"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorLSPD_LI, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, "productName", "DALI PRO Sensor Coupler HF"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, "shortName", "DALI PRO Sensor Coupler HF"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerHF, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, "productName", "DALI PRO Sensor Coupler E"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, "shortName", "DALI PRO Sensor Coupler E"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerE, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                // productName and shortName hold the same long title here, so the GetList short
                // name and the productName lookup both show it in full.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, "productName", "ULTRAFLAT SENSOR LS/PD DALI LI UF"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, "shortName", "ULTRAFLAT SENSOR LS/PD DALI LI UF"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorCouplerUF, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                // The dummy sensor's shortName is shorter than its productName. GetList shows the
                // shorter one, and productName lookups return the longer one.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, "productName", "SYROVIO Input Device Sensor"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, "shortName", "SYROVIO Sensor"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_SensorDummy, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                #region Ecu Device

                // Gateway, coupler class. deviceSize "8", with channelSize "32" on every index 0
                // to 7, gives 8 × 32 = 256 channel slots. The panel entries below hang off this
                // same code through a subGtin and carry no index, so they never match the
                // index-level lookups used for these entries.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, "productName", "e:bus Gateway"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                // Unlike the other device titles, this titelBase is a fixed literal and is not
                // passed through Resource.GetString.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, "titelBase", "Torverex"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, "shortName", "e:bus Gateway"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, "category", "Gateway"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, "deviceSize", "8"));
                // existSubGtin "1" marks the gateway as the one code here whose sub-codes have
                // entries of their own. Every other block in InitClass and its helpers writes "0".
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, "existSubGtin", "1"));
                // Each of the eight gateway indices gets the same channelSize. A caller has to
                // pass the index: the device-level lookup finds no channelSize entry for the
                // gateway.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 0, "channelSize", "32"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 1, "channelSize", "32"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 2, "channelSize", "32"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 3, "channelSize", "32"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 4, "channelSize", "32"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 5, "channelSize", "32"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 6, "channelSize", "32"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, 7, "channelSize", "32"));


                // 6TR panel under the gateway. channelSize is "8": numbers 1 to 7 are buttons with
                // plugAndPlayType "1", and number 8 is the encoder with "5". Read these with the
                // subGtin-and-number overload; for example, titelBase at number 8 gives "Encoder".
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, "titelBase", Resource.GetString("IDS_GlassTouch_6TR")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, "category", "GlassTouch"));
                // The panel's channelSize sits at sub-code level with no index or number, so it is
                // read with the subGtin overload. The gateway's own channelSize entries use
                // indices instead.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, "channelSize", "8"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 1, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 1, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Bottom")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 2, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 2, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Left_1")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 3, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 3, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Right_1")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 4, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 4, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Left_2")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 5, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 5, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Right_2")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 6, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 6, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Left_3")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 7, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 7, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Right_3")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 8, "plugAndPlayType", "5"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6TR, 8, "titelBase", "Encoder"));


                // 6-button panel. channelSize is "7", with the same button titles as the 6TR panel
                // at numbers 1 to 7, but there is no number 8, so an encoder lookup here returns
                // null.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, "titelBase", Resource.GetString("IDS_GlassTouch_6T")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, "category", "GlassTouch"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, "channelSize", "7"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 1, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 1, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Bottom")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 2, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 2, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Left_1")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 3, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 3, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Right_1")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 4, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 4, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Left_2")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 5, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 5, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Right_2")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 6, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 6, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Left_3")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 7, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_6, 7, "titelBase", Resource.GetString("IDS_GlassTouch_6T_Right_3")));


                // 12-button panel. Number 1 is the bottom button, numbers 2 to 13 alternate left
                // and right rows 1 to 6, giving 13 buttons, and number 14 is the buzzer, which is
                // why channelSize is "14".
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, "titelBase", Resource.GetString("IDS_GlassTouch_12T")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, "category", "GlassTouch"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, "channelSize", "14"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 1, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 1, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Bottom")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 2, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 2, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Left_1")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 3, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 3, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Right_1")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 4, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 4, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Left_2")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 5, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 5, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Right_2")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 6, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 6, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Left_3")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 7, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 7, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Right_3")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 8, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 8, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Left_4")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 9, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 9, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Right_4")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 10, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 10, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Left_5")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 11, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 11, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Right_5")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 12, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 12, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Left_6")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 13, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 13, "titelBase", Resource.GetString("IDS_GlassTouch_12T_Right_6")));

                // The buzzer is the only channel with plugAndPlayType "6". Its title is a literal,
                // not a resource string.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 14, "plugAndPlayType", "6"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_Glastouch_12, 14, "titelBase", "Buzzer"));

                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_TouchPanel, "titelBase", Resource.GetString(Resource.GetString("IDS_TouchpanelTP"))));
                // All four panel kinds share category "GlassTouch", so category alone cannot tell
                // them apart; the sub-code, or its channelSize, does.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_TouchPanel, "category", "GlassTouch"));
                // channelSize "32" matches the loop below, which writes numbers 1 to 32.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_TouchPanel, "channelSize", "32"));
                // The counter is a byte, and the bound 32 keeps it well below 255. With a bound of
                // 255, i <= 255 would hold for every byte value and the loop would never end.
                for (byte i = 1; i <= 32; i++)
                {
                    this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_TouchPanel, i, "plugAndPlayType", "1"));
                    // Titles are built as "Button " plus the number, for example "Button 17", and
                    // are not passed through Resource.GetString.
                    this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_DaliPro_EcuGateway, Gtin_Ecu_TouchPanel, i, "titelBase", "Button " + i.ToString()));
                }
                #endregion Ecu Device


                // Another sensor coupler with the same two-index coupler-class layout as the
                // blocks above; only its names differ.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, "productName", "WAGO Sensor Coupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, "titelBase", Resource.GetString("IDS_Sensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, "shortName", "WAGO Sensor Coupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, "deviceSize", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, "existSubGtin", "0"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, 0, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, 1, "channelSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, 0, 1, "plugAndPlayType", "2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, 1, 1, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, Gtin_Wago_SensorCoupler, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

                #region Dali-2

                // The DALI-2 devices are built by helpers, which keeps each block uniform. The
                // mode-changeable helpers write two complete registrations, one under the coupler
                // class and one under the control-coupler class. HelperMakeDali2Sensor and the
                // other control-only helpers write just the control-coupler one.
                HelperMakeDali2ButtonCouplerModeChangeable(Gtin_Dali2_PushbuttonCoupler, "DALI Coupler Pushb G2");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_DaliCouplerMulti3, "DALI COUPLER MULTI3 G2");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorLSPD_LI, "DALI SENSOR LS/PD LI G2");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_HighbayAdapter, "DALI COUPLER LS HIGHBAY G2");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorCouplerE, "DALI COUPLER E G2");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorCouplerHF, "DALI COUPLER HF G2");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorLSPD_UF, "DALI SENSOR LS/PD LI UF G2");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_O_CI, "DALI-2 SENSOR LS/PD O CI");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_C_CI, "DALI-2 SENSOR LS/PD C CI");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_W_CM, "DALI-2 SENSOR LS/PD W CM");
                // The PD-only sensor gets a single presence channel, so a lookup for a light
                // channel at number 1 returns null.
                HelperMakeDali2Sensor_OnlyMotion(Gtin_Dali2_SensorPD_HB_CM, "DALI-2 SENSOR PD HB CM");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_LI_HB, "DALI-2 SENSOR LS/PD HB LI");
                // The title-base argument becomes the panel's titelBase as given. Each of its 8
                // buttons gets the IDS_Button resource text plus "-" plus its number, from "-0" to
                // "-7".
                HelperMakeDali2Button(Gtin_Dali2_Panel_8T_Sunricher, "DALI-2 Wall Switch 8 Key (Sunricher)", "Panel 8T", 8);

                #endregion Dali-2

                #region Calvarix

                // Same helper choice as the DALI-2 block: one pushbutton coupler and four G2
                // sensors with both class layouts, then eight sensors with the control-coupler
                // layout only.
                HelperMakeDali2ButtonCouplerModeChangeable(Gtin_Dali2_PushbuttonCoupler_G2_Calvarix, "DALI COUPLER PUSHB G2");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorLSPD_CI_G2_Calvarix, "DALI SENSOR LS/PD CI G2 BT1");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorE_G2_Calvarix, "DALI COUPLER E G2 FS1");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorLSPD_LI_UF_G2_Calvarix, "DALI SENSOR LS/PD LI UF G2 BT1");
                HelperMakeDali2SensorModeChangeable(Gtin_Dali2_SensorLSPD_LI_G2_Calvarix, "DALI SENSOR LS/PD LI G2 FS1");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_O_CI_FS_Calvarix, "DALI-2 SENSOR LS/PD O CI FS1");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_C_CI_FS1_Calvarix, "DALI-2 SENSOR LS/PD C CI FS1 CALVARIX");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_W_CM_FS1_Calvarix, "DALI-2 SENSOR LS/PD W CM FS1 CALVARIX");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_HB_CM_FS1_Calvarix, "DALI-2 SENSOR LS/PD HB CM FS1 CALVARIX");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_HB_LI_UNV1_Calvarix, "DALI-2 SENSOR LS/PD HB LI UNV1 CALVARIX");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLS_PD_MB_LI_UNV1_Calvarix, "DALI-2 SENSOR LS/PD MB LI UNV1 CALVARIX");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_LB_LI_UNV1_Calvarix, "DALI-2 SENSOR LS/PD LB LI UNV1 CALVARIX");
                HelperMakeDali2Sensor(Gtin_Dali2_SensorLSPD_O_LI_UNV1_Calvarix, "DALI-2 SENSOR LS/PD O LI UNV1 CALVARIX");

                #endregion Calvarix

                #region Draroria

                // These four sensors get only the control-coupler layout. Three of them share
                // values with Ledv constants, so a lookup through either name of such a pair finds
                // the same entries.
                HelperMakeDali2Sensor(DeviceDataProvider.Gtin_Dali2_LS_PD_HB_21_Draroria, "SENSOR DALI-2 LS-PD-HB-21 IR CM FS1");
                HelperMakeDali2Sensor(DeviceDataProvider.Gtin_Dali2_LS_PD_8_Draroria, "SENSOR DALI-2 LS-PD-8 IR CI FS1");
                HelperMakeDali2Sensor(DeviceDataProvider.Gtin_Dali2_LS_PD_40X5_Draroria, "SENSOR DALI-2 LS-PD-40X5 IR CI FS1");
                HelperMakeDali2Sensor(DeviceDataProvider.Gtin_Dali2_LS_PD_24_Draroria, "SENSOR DALI-2 LS-PD-24 IR CM FS1");

                #endregion Draroria

                #region Repeater

                // The repeaters are registered only under SyrovioControlCoupler, as one index
                // with six channels 0..5: presence, light, then buttons A to D. GetList reports
                // their category as SensorCoupler.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, "productName", "DALI REP LI G2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, "type", TypeDeviceTitelClass.ControlCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, "titelBase", "Repeater"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, "shortName", "DALI REP LI G2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, "deviceSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, "existSubGtin", "0"));

                // Index 0 alone carries all six channels, numbered 0 to 5, under deviceSize "1".
                // The coupler-class layouts instead give each channel its own index.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, "channelSize", "6"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 0, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 0, "titelBase", Resource.GetString("IDS_N_Presence")));
                // In the control-coupler class, light is plugAndPlayType "4" and presence "3",
                // each one higher than the coupler-class values "3" and "2".
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 1, "plugAndPlayType", "4"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 2, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 2, "titelBase", Resource.GetString("IDS_Pushbutton_A")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 3, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 3, "titelBase", Resource.GetString("IDS_Pushbutton_B")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 4, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 4, "titelBase", Resource.GetString("IDS_Pushbutton_C")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 5, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_LI_G2, 0, 5, "titelBase", Resource.GetString("IDS_Pushbutton_D")));

                // The second repeater matches the first in every key and value except productName
                // and shortName.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, "productName", "DALI REP SO G2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, "type", TypeDeviceTitelClass.ControlCoupler.ToString()));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, "titelBase", "Repeater"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, "shortName", "DALI REP SO G2"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, "category", "SensorCoupler"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, "deviceSize", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, "existSubGtin", "0"));

                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, "channelSize", "6"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 0, "plugAndPlayType", "3"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 0, "titelBase", Resource.GetString("IDS_N_Presence")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 1, "plugAndPlayType", "4"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 2, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 2, "titelBase", Resource.GetString("IDS_Pushbutton_A")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 3, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 3, "titelBase", Resource.GetString("IDS_Pushbutton_B")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 4, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 4, "titelBase", Resource.GetString("IDS_Pushbutton_C")));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 5, "plugAndPlayType", "1"));
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, Gtin_Dali2_DALI_REP_SO_G2, 0, 5, "titelBase", Resource.GetString("IDS_Pushbutton_D")));

                #endregion Repeater

                // InitGenerated runs after the layouts. Its entries are all Ballast, so they add
                // names without touching any coupler or control-coupler layout.
                InitGenerated();
                // Called last so that CsvFileLoad sees the complete built-in catalogue. It also
                // sets the CSV file name that CsvFileExtend needs before it can write.
                StartCsvFileAndCloudAction();
            }
        }


        /// <summary>
        /// This registers one code under two classes with different layouts. SyrovioCoupler gets
        /// four indices 0..3 (deviceSize 4), each with channelSize 1 and its button at number 1.
        /// SyrovioControlCoupler gets a single index 0 with channelSize 4 and buttons at numbers
        /// 0..3. The class the caller passes decides which layout it reads.
        /// </summary>
        private void HelperMakeDali2ButtonCouplerModeChangeable(string parGtin, string parTitle)
        {
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "productName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "titelBase", Resource.GetString("IDS_PushbuttonPb")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "shortName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "category", "PushButtonCoupler"));
            // deviceSize "4" here against "1" in the control-coupler half below is what lets one
            // code describe both layouts: four one-channel indices here, one four-channel index
            // there.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "deviceSize", "4"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "existSubGtin", "0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 0, "channelSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 1, "channelSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 2, "channelSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 3, "channelSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 0, 1, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 0, 1, "titelBase", Resource.GetString("IDS_Pushbutton_A")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 1, 1, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 1, 1, "titelBase", Resource.GetString("IDS_Pushbutton_B")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 2, 1, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 2, 1, "titelBase", Resource.GetString("IDS_Pushbutton_C")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 3, 1, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 3, 1, "titelBase", Resource.GetString("IDS_Pushbutton_D")));

            // Second registration for the same code. Nothing links the two halves, and a lookup
            // sees only the half that matches the class it passes.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "productName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "type", TypeDeviceTitelClass.ControlCoupler.ToString()));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "titelBase", Resource.GetString("IDS_PushbuttonPb")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "shortName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "category", "PushButtonCoupler"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "deviceSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "existSubGtin", "0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, "channelSize", "4"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "titelBase", Resource.GetString("IDS_Pushbutton_A")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 1, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 1, "titelBase", Resource.GetString("IDS_Pushbutton_B")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 2, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 2, "titelBase", Resource.GetString("IDS_Pushbutton_C")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 3, "plugAndPlayType", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 3, "titelBase", Resource.GetString("IDS_Pushbutton_D")));
        }


        /// <summary>
        /// This registers one code under two classes with different layouts. SyrovioCoupler gets
        /// deviceSize 2: index 0 is presence and index 1 is light, each at number 1 with
        /// plugAndPlayType 2 and 3. SyrovioControlCoupler gets one index with channelSize 2:
        /// presence at number 0 with type 3 and light at number 1 with type 4. The type numbers
        /// differ between the two classes, so a block must not be copied across classes unchanged.
        /// </summary>
        private void HelperMakeDali2SensorModeChangeable(string parGtin, string parTitle)
        {
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "productName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "type", TypeDeviceTitelClass.InputCoupler.ToString()));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "titelBase", Resource.GetString("IDS_Sensor")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "shortName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "category", "SensorCoupler"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "deviceSize", "2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, "existSubGtin", "0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 0, "channelSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 1, "channelSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 0, 1, "plugAndPlayType", "2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 0, 1, "titelBase", Resource.GetString("IDS_N_Presence")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 1, 1, "plugAndPlayType", "3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin, 1, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));

            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "productName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "type", TypeDeviceTitelClass.ControlCoupler.ToString()));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "titelBase", Resource.GetString("IDS_Sensor")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "shortName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "category", "SensorCoupler"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "deviceSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "existSubGtin", "0"));
            // In the control-coupler half, both sensors share index 0 and are told apart by their
            // number.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, "channelSize", "2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "plugAndPlayType", "3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "titelBase", Resource.GetString("IDS_N_Presence")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 1, "plugAndPlayType", "4"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));
        }


        /// <summary>
        /// Registers only the SyrovioControlCoupler layout, so a SyrovioCoupler lookup for such a
        /// code finds nothing. The layout is deviceSize 1 and channelSize 2, with presence at
        /// number 0 and light at number 1.
        /// </summary>
        private void HelperMakeDali2Sensor(string parGtin, string parTitle)
        {
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "productName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "type", TypeDeviceTitelClass.ControlCoupler.ToString()));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "titelBase", Resource.GetString("IDS_Sensor")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "shortName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "category", "SensorCoupler"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "deviceSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "existSubGtin", "0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, "channelSize", "2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "plugAndPlayType", "3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "titelBase", Resource.GetString("IDS_N_Presence")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 1, "plugAndPlayType", "4"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 1, "titelBase", Resource.GetString("IDS_Lightsensor")));
        }



        /// <summary>
        /// Registers a sensor in the control-coupler class only, with one channel: index 0,
        /// channelSize "1", and presence at number 0 with plugAndPlayType "3". There is no light
        /// entry, so number 1 lookups return null, and coupler-class lookups find no layout.
        /// </summary>
        private void HelperMakeDali2Sensor_OnlyMotion(string parGtin, string parTitle)
        {
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "productName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "type", TypeDeviceTitelClass.ControlCoupler.ToString()));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "titelBase", Resource.GetString("IDS_Sensor")));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "shortName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "category", "SensorCoupler"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "deviceSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "existSubGtin", "0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, "channelSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "plugAndPlayType", "3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, 0, "titelBase", Resource.GetString("IDS_N_Presence")));
        }

        /// <summary>
        /// Registers a button panel in the control-coupler class only: one index, channelSize equal
        /// to parButtonSize, and for each button a plugAndPlayType "1" entry plus a title, numbered
        /// from 0. parTitleBase becomes the device's titelBase, and parTitle fills productName and
        /// shortName. With parButtonSize 0 the result is channelSize "0" and no button entries.
        /// </summary>
        private void HelperMakeDali2Button(string parGtin, string parTitle, string parTitleBase, byte parButtonSize)
        {
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "productName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "type", TypeDeviceTitelClass.ControlCoupler.ToString()));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "titelBase", parTitleBase));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "shortName", parTitle));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "category", "PushButtonCoupler"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "deviceSize", "1"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, "existSubGtin", "0"));
            // channelSize is written as the decimal text of the byte parameter, so GetInfoAsByte
            // reads it back unchanged; "8" gives 8.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, "channelSize", parButtonSize.ToString()));
            // The counter is an int, so even with parButtonSize 255 the loop ends at i = 255. The
            // (byte) casts below never overflow, because i stays below parButtonSize, which is
            // itself a byte.
            for(int i= 0; i < parButtonSize; i++)
            {
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, (byte)i, "plugAndPlayType", "1"));
                // For example, if the IDS_Button resource gives the text T, button 3 is titled
                // "T-3". The suffix is the zero-based number, not a one-based label.
                this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin, 0, (byte)i, "titelBase", Resource.GetString("IDS_Button")+"-"+ i.ToString()));
            }
        }


        #region Csv-File

        /// <summary>
        /// Codes already loaded from, or appended to, DeviceNames.csv during this run.
        /// CsvFileExtend checks this set so that it does not append a code twice. CsvFileLoad adds
        /// only the class-0 rows it turns into entries.
        /// </summary>
        private Common.StringContainer gtinInCsvFile = new Common.StringContainer();
        /// <summary>
        /// Full path of DeviceNames.csv, set by CsvFileLoad. It stays empty until then, and while
        /// it is empty CsvFileExtend updates only the in-memory catalogue.
        /// </summary>
        private string csvDeviceDataFileName = string.Empty;

        #endregion Csv-FIle


        /// <summary>
        /// Sets xmlName and name before InitClass runs. Each new provider therefore fills its own
        /// catalogue, reads the CSV file and schedules its own download timer, all inside
        /// construction.
        /// </summary>
        public DeviceDataProvider()
        {
            this.xmlName = "DeviceDataProviderItem";
            this.name = "DeviceDataProviderItem";

            this.InitClass();
        }


        #region Base

        /// <summary>
        /// Publishes descriptors for the nested items, not for the provider itself. Only when deep
        /// is above 1 and deep - 1 is within deepMax does it initialize DeviceDataProviderItem's
        /// static descriptor list and append it. For example, deep 2 with deepMax 1 appends (2 - 1
        /// &lt;= 1), and deep 1 appends nothing.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax)
            {
            }

            if (deep > 1)
            {
                if ((deep - 1) <= deepMax)
                {
                    DeviceDataProviderItem.InitClass();
                    list.AddList(DeviceDataProviderItem.dataItemList);
                }
            }
        }

        #endregion Base



        #region get ListOfDevices


        /// <summary>
        /// Returns the record for parGtin from parGtinList, creating and registering one with only
        /// gtin set the first time a code is seen. A null or empty code yields null and changes
        /// nothing. Keys use the dictionary's default comparer, which is case-sensitive, unlike the
        /// case-insensitive compare in the lookups.
        /// </summary>
        private DeviceDataInfo GetListEntry(string parGtin, Dictionary<string, DeviceDataInfo> parGtinList)
        {
            DeviceDataInfo deviceDataInfo = null;

            try
            {
                if (!string.IsNullOrEmpty(parGtin))
                {
                    if (parGtinList.ContainsKey(parGtin))
                    {
                        deviceDataInfo = parGtinList[parGtin];
                    }
                    else
                    {
                        deviceDataInfo = new DeviceDataInfo();
                        deviceDataInfo.gtin = parGtin;
                        parGtinList.Add(parGtin, deviceDataInfo);
                    }
                }
            }
            catch { }

            return deviceDataInfo;
        }


        /// <summary>
        /// Builds a fresh dictionary on each call, with one DeviceDataInfo per code that has at
        /// least one category or shortName entry. Other properties are ignored, so a code named
        /// only by a Ballast productName never appears. Entries are not filtered by class, index or
        /// sub-code, so a code registered under both coupler classes yields a single record.
        /// </summary>
        public Dictionary<string, DeviceDataInfo> GetList()
        {
            Dictionary<string, DeviceDataInfo> list = new Dictionary<string, DeviceDataInfo>();

            try
            {
                DeviceDataInfo deviceDataInfo = null;

                foreach (DeviceDataProviderItem item in this.container)
                {
                    // Each entry sets one field of its code's record, and a later matching entry
                    // overwrites an earlier one. A record's category and shortName can therefore
                    // come from different entries, and a code with only a shortName, like the
                    // literal code early in InitClass, keeps a null category.
                    switch (item.propertyId)
                    {
                        case "category":
                            {
                                deviceDataInfo = this.GetListEntry(item.xGtin, list);
                                if (deviceDataInfo != null)
                                {
                                    deviceDataInfo.category = item.propertyValue;
                                }
                            }
                            break;

                        case "shortName":
                            {
                                deviceDataInfo = this.GetListEntry(item.xGtin, list);
                                if (deviceDataInfo != null)
                                {
                                    deviceDataInfo.shortName = item.propertyValue;
                                }
                            }
                            break;
                    }
                }
            }
            catch { }

            return list;
        }

        #region GetInfoAs

        /// <summary>
        /// Shortcut for the device-level lookup with no translation and no default. The productName
        /// fallback still applies, because it triggers on an empty default.
        /// </summary>
        public string GetInfoAsString(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin)
        {
            return this.GetInfoAsString(propertyId, parDeviceClass, xGtin, false, "");
        }


        /// <summary>
        /// Finds the first entry with the given property and class, a case-insensitive code match,
        /// no sub-code, and index and number both 255, which marks a device-level entry. A null or
        /// empty code returns null at once, before the default is considered. When nothing matches,
        /// a non-empty parDefaultValue is used; failing that, only productName gets the numeric
        /// fallback. With parMultilanguage set, whatever result was reached is passed through
        /// Resource.GetString.
        /// </summary>
        public string GetInfoAsString(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, bool parMultilanguage, string parDefaultValue)
        {
            string result = null;

            if (string.IsNullOrEmpty(xGtin))
            {
                return result;
            }

            foreach (DeviceDataProviderItem item in this.container)
            {
                if (item.propertyId == propertyId)
                {
                    if (item.deviceClass == parDeviceClass)
                    {
                        // string.Compare with ignoreCase true. For the all-digit codes this is
                        // exact equality, and a text code such as "MASK" would also match "mask".
                        if(string.Compare( item.xGtin, xGtin, true) == 0)
                        {
                            if (item.deviceIndex == 255)
                            {
                                if ((item.subGtin == null))
                                {
                                    if (item.number == 255)
                                    {
                                        result = item.propertyValue;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (result == null)
            {
                if (!string.IsNullOrEmpty(parDefaultValue))
                {
                    result = parDefaultValue;
                }
                else if (propertyId == "productName")
                {
                    
                    long gtin = 0;

                    try
                    {
                        if (xGtin != null)
                        {
                            try
                            {
                                // "MASK" is set to 0 directly and never reaches long.Parse. 0 lies
                                // in none of the ranges below, so it gets no generic name.
                                if (xGtin == "MASK")
                                {
                                    gtin = 0;
                                }
                                else
                                {
                                    // Non-numeric text and values beyond the long range throw here
                                    // and also end up as 0. Leading zeros parse away, so
                                    // "04008321420633" is treated as 4008321420633 for the range
                                    // test, although the catalogue match above compared the text
                                    // as written.
                                    gtin = long.Parse(xGtin);
                                }
                            }
                            catch
                            {
                                gtin = 0;
                            }
                        }

                        // Three 13-digit ranges map to the first generic name and a fourth range
                        // to the second. For example, "4008321500000", if absent from the
                        // catalogue, lies between 4008321000000 and 4008321999999 and gets the
                        // first name, while "1234567890123" lies in no range and stays null.
                        if (((gtin >= 4008321000000) && (gtin <= 4008321999999)) || ((gtin >= 4052899000000) && (gtin <= 4052899999999)) || ((gtin >= 4050300000000) && (gtin <= 4050300999999)))
                        {
                            result = "SYROVIO device";
                        }

                        else if ((gtin >= 4050737000000) && (gtin <= 4050737999999))
                        {
                            result = "Siteco device";
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Translation happens after the default and the fallback, so a caller's default and
            // the generic names are also looked up in the resources, and the result is whatever
            // Resource.GetString returns for that text.
            if (parMultilanguage)
            {
                if(result != null)
                {
                    result = Resource.GetString(result);
                }
            }

            return result;
        }

        /// <summary>
        /// Device-level entry of a sub-code: xGtin and subGtin both compare case-insensitively, and
        /// index and number must be 255. Passing null for subGtin matches entries without a
        /// sub-code, because string.Compare treats two nulls as equal. There is no empty-code
        /// check, default or fallback here. Example: "channelSize" for the gateway with the
        /// 12-button panel gives "14".
        /// </summary>
        public string GetInfoAsString(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, string subGtin)
        {
            foreach (DeviceDataProviderItem item in this.container)
            {
                if (item.propertyId == propertyId)
                {
                    if (item.deviceClass == parDeviceClass)
                    {
                        if (string.Compare(item.xGtin, xGtin, true) == 0)
                        {
                            if (string.Compare(item.subGtin, subGtin, true) == 0)
                            {
                                if (item.deviceIndex == 255)
                                {
                                    if (item.number == 255)
                                    {
                                        // Returns on the first match in container order, so when
                                        // two entries share a key, as the touch panel title does,
                                        // the one the container yields first wins.
                                        return item.propertyValue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This matches channel-level entries: deviceIndex must be equal, number must be 255 and no
        /// subGtin may be set. For example, "channelSize" for Gtin_DaliPro_EcuGateway,
        /// SyrovioCoupler, index 7 gives "32", and for Gtin_DaliPro_PushbuttonCoupler, index 3
        /// gives "1".
        /// </summary>
        public string GetInfoAsString(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, byte deviceIndex)
        {
            foreach (DeviceDataProviderItem item in this.container)
            {
                if (item.propertyId == propertyId)
                {
                    if (item.deviceClass == parDeviceClass)
                    {
                        if (string.Compare(item.xGtin, xGtin, true) == 0)
                        {
                            // Index-level lookups never match device-level entries, which sit at
                            // 255. Passing 255 here behaves like the device-level lookup, but
                            // without its empty-code check and fallback.
                            if (item.deviceIndex == deviceIndex)
                            {
                                if (item.subGtin == null)
                                {
                                    if (item.number == 255)
                                    {
                                        return item.propertyValue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This matches per-number entries of one channel. For example, "titelBase" for
        /// Gtin_Dali2_DALI_REP_LI_G2, SyrovioControlCoupler, index 0, number 1 gives the light
        /// sensor title. Numbering depends on the class: coupler-class entries in this catalogue
        /// sit at number 1 under each index, while control-coupler entries count from 0.
        /// </summary>
        public string GetInfoAsString(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, byte deviceIndex, byte number)
        {
            foreach (DeviceDataProviderItem item in this.container)
            {
                if (item.propertyId == propertyId)
                {
                    if (item.deviceClass == parDeviceClass)
                    {
                        if (string.Compare(item.xGtin, xGtin, true) == 0)
                        {
                            // Passing 255 for both the index and the number reproduces the
                            // device-level match, again with no default or fallback.
                            if (item.deviceIndex == deviceIndex)
                            {
                                if (item.subGtin == null)
                                {
                                    if (item.number == number)
                                    {
                                        return item.propertyValue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Per-number entry of a sub-code, with the index fixed at 255. Example: plugAndPlayType
        /// for the gateway with the 12-button panel at number 14 gives "6", and titelBase for the
        /// 6TR panel at number 8 gives "Encoder". Number 0 finds nothing for these panels, whose
        /// numbers start at 1.
        /// </summary>
        public string GetInfoAsString(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, string subGtin, byte number)
        {
            foreach (DeviceDataProviderItem item in this.container)
            {
                if (item.propertyId == propertyId)
                {
                    if (item.deviceClass == parDeviceClass)
                    {
                        if (string.Compare(item.xGtin, xGtin, true) == 0)
                        {
                            if (string.Compare(item.subGtin, subGtin, true) == 0)
                            {
                                if (item.deviceIndex == 255)
                                {
                                    if (item.number == number)
                                    {
                                        return item.propertyValue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        #endregion GetInfoAs

        #region GetInfoAsValue

        /// <summary>
        /// Each GetInfoAsByte overload forwards to the GetInfoAsString overload with the same key
        /// shape and parses the text with Byte.Parse. It returns true only when an entry exists and
        /// parses; otherwise value keeps what the caller passed in. Example: deviceSize of the
        /// pushbutton coupler in the coupler class gives 4 and true.
        /// </summary>
        public bool GetInfoAsByte(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, ref byte value)
        {
            // This calls the three-argument string overload, so a null or empty code returns false
            // at once. A productName query would get the generic fallback text, which does not
            // parse.
            string strValue = this.GetInfoAsString(propertyId, parDeviceClass, xGtin);
            if (strValue != null)
            {
                try
                {
                    // Text outside 0 to 255, such as "256", or non-numeric text throws inside the
                    // try and is caught, so the method returns false rather than a truncated
                    // value.
                    value = Byte.Parse(strValue);
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Example: channelSize for the gateway with the 6-button panel as sub-code gives 7.
        /// </summary>
        public bool GetInfoAsByte(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, string subGtin, ref byte value)
        {
            string strValue = this.GetInfoAsString(propertyId, parDeviceClass, xGtin, subGtin);
            if (strValue != null)
            {
                try
                {
                    value = Byte.Parse(strValue);
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Example: channelSize for the gateway at index 5 gives 32. Index 8 lies beyond indices 0
        /// to 7, so there is no entry and the result is false.
        /// </summary>
        public bool GetInfoAsByte(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, byte deviceIndex, ref byte value)
        {
            string strValue = this.GetInfoAsString(propertyId, parDeviceClass, xGtin, deviceIndex);
            if (strValue != null)
            {
                try
                {
                    value = Byte.Parse(strValue);
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Example: plugAndPlayType for a DALI-2 repeater in the control-coupler class at index 0,
        /// number 1 gives 4.
        /// </summary>
        public bool GetInfoAsByte(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, byte deviceIndex, byte number, ref byte value)
        {
            string strValue = this.GetInfoAsString(propertyId, parDeviceClass, xGtin, deviceIndex, number);
            if (strValue != null)
            {
                try
                {
                    value = Byte.Parse(strValue);
                    return true;
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Example: plugAndPlayType for the gateway with the 6TR panel at number 8 gives 5.
        /// titelBase there gives false, because "Encoder" is not a number.
        /// </summary>
        public bool GetInfoAsByte(string propertyId, DeviceDataProviderItem.DeviceClass parDeviceClass, string xGtin, string subGtin, byte number, ref byte value)
        {
            string strValue = this.GetInfoAsString(propertyId, parDeviceClass, xGtin, subGtin, number);
            if (strValue != null)
            {
                try
                {
                    value = Byte.Parse(strValue);
                    return true;
                }
                catch { }
            }
            return false;
        }

        #endregion GetInfoAsValue


        #endregion get ListOfDevices



        #region Dali2

        /// <summary>
        /// Returns true when parGtin equals one of the listed DALI-2 codes character for character.
        /// Null or any other text falls through to false, because a switch on a null string matches
        /// no case label. Unlike the lookups, the comparison is case-sensitive and there is no
        /// numeric parsing, so a code with leading zeros does not match.
        /// </summary>
        public bool CheckIfSyrovioDali2Sensor(string parGtin)
        {
            switch (parGtin)
            {
                // The list mixes codes registered with both class layouts and codes registered
                // only in the control-coupler class, so a true result does not say which layouts
                // exist for the code.
                case Gtin_Dali2_PushbuttonCoupler:
                case Gtin_Dali2_DaliCouplerMulti3:
                case Gtin_Dali2_SensorLSPD_LI:
                case Gtin_Dali2_HighbayAdapter:
                case Gtin_Dali2_SensorCouplerE:
                case Gtin_Dali2_SensorCouplerHF:
                case Gtin_Dali2_SensorLSPD_UF:
                case Gtin_Dali2_SensorLSPD_O_CI:
                case Gtin_Dali2_SensorLSPD_C_CI:
                case Gtin_Dali2_SensorLSPD_W_CM:
                case Gtin_Dali2_SensorPD_HB_CM:
                case Gtin_Dali2_SensorLSPD_LI_HB:
                case Gtin_Dali2_DALI_REP_LI_G2:
                case Gtin_Dali2_DALI_REP_SO_G2:
                case Gtin_Dali2_Panel_8T_Sunricher:
                // These three Ledv cases carry the same values as Gtin_Dali2_LS_PD_8_Draroria,
                // Gtin_Dali2_LS_PD_40X5_Draroria and Gtin_Dali2_LS_PD_24_Draroria, so they accept
                // those codes too. Both names of one value cannot be listed, because duplicate
                // case labels do not compile.
                case Gtin_Dali2_Ledv_LS_PD_6_IR_CI:
                case Gtin_Dali2_Ledv_LS_PD_8_IR_CI:
                case Gtin_Dali2_Ledv_LS_PD_40X5_IR_CI:
                case Gtin_Dali2_Ledv_LS_PD_24_IR_CM:
                    {
                        return true;
                    }
            }

            return false;
        }

        #endregion Dali2

       


        #region Cloud

        /// <summary>
        /// Loads the CSV names first, then gives the downloader the client returned by
        /// Adapter_LAN_Http.GetHttpClient and schedules the callback 20000 ms (20 s) later with an
        /// infinite period, so it fires once. System.Threading.Timer runs its callback on a
        /// thread-pool thread, not on the thread that built the catalogue.
        /// </summary>
        private void StartCsvFileAndCloudAction()
        {
            CsvFileLoad();

            this.driverDataDownload = new DriverDataDownload();
            this.driverDataDownload.HttpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();

            // Keeping the reference in a field stops the timer object from being garbage-collected
            // before it fires and lets the callback dispose it.
            this.driverDataDownloadTimer = new System.Threading.Timer(this.DlgDriverDataDownloadTimer, null, 20000, System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Runs once, on the thread pool. It disposes and clears the timer before starting the
        /// download, then passes this provider to StartDownload, so the downloader works against
        /// the same catalogue the rest of the program reads.
        /// </summary>
        public void DlgDriverDataDownloadTimer(object state)
        {
            this.driverDataDownloadTimer.Dispose();
            this.driverDataDownloadTimer = null;

            this.driverDataDownload.StartDownload(this);
        }


        /// <summary>
        /// Reads DeviceNames.csv from the data folder and adds a Ballast productName for each
        /// class-0 row whose code is not yet named. A row needs at least three fields, class, code
        /// and title; any further fields are ignored. The file name is stored even when the file
        /// cannot be opened, so CsvFileExtend can still create or write to that path later.
        /// </summary>
        public void CsvFileLoad()
        {
            ExcelCsvReader csvReader = new ExcelCsvReader();
            string productPath = GetDaliDeviceDataFolder();
            this.csvDeviceDataFileName = Path.Combine(productPath, "DeviceNames.csv");

            // If Open fails, nothing is loaded. The reader is closed only on the path that opened
            // it.
            if (csvReader.Open(this.csvDeviceDataFileName))
            {
                while (true)
                {
                    string[] line = csvReader.ReadLine();
                    if (line == null)
                    {
                        break;
                    }

                    // Rows with fewer than three fields are skipped without notice.
                    if (line.Length >= 3)
                    {
                        try
                        {
                            string strClass = line[0];
                            // Parsing as UInt64 and printing the number back normalises the code:
                            // "0004008321420633" becomes "4008321420633", which matches the
                            // catalogue's keys. An empty, negative or non-numeric field throws,
                            // and the outer catch skips the row.
                            UInt64 uGtin = UInt64.Parse(line[1]);
                            string strGtin = uGtin.ToString();

                            // The three-argument GetInfoAsString falls back to a generic
                            // productName for codes inside the numeric ranges it checks. Any code
                            // in those ranges therefore counts as known here, and its row is
                            // skipped even when the catalogue has no entry for it. Only codes
                            // outside those ranges that are not yet named under Ballast,
                            // SyrovioCoupler or SyrovioControlCoupler get loaded from the file.
                            if (this.GetInfoAsString("productName", DeviceDataProviderItem.DeviceClass.Ballast, strGtin) != null)
                            {
                                continue;
                            }
                            if (this.GetInfoAsString("productName", DeviceDataProviderItem.DeviceClass.SyrovioCoupler, strGtin) != null)
                            {
                                continue;
                            }
                            if (this.GetInfoAsString("productName", DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, strGtin) != null)
                            {
                                continue;
                            }

                            try
                            {
                                string titel = line[2];

                                // Only class-0 rows become entries, and all of them as Ballast. A
                                // non-numeric class field throws and the inner catch drops the
                                // row; a valid row of class 2 or 9 is skipped without error.
                                if(int.Parse(strClass) == 0)
                                {
                                    this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, strGtin, "productName", titel));
                                    // Recording the code here keeps CsvFileExtend from appending
                                    // the same code again during this run.
                                    this.gtinInCsvFile.Add(strGtin);
                                }
                            }
                            catch { }
                        }
                        catch { }
                    }
                }
                csvReader.Close();
            }
        }


        /// <summary>
        /// Adds a productName for a code learned at run time and appends it to DeviceNames.csv. It
        /// returns false, adding nothing, if the code already has a name under Ballast, the coupler
        /// class or the control-coupler class, or was already loaded or written. Otherwise it adds
        /// the entry under parDeviceClass and returns true, whether or not the file row could be
        /// written.
        /// </summary>
        public bool CsvFileExtend(DeviceDataProviderItem.DeviceClass parDeviceClass, string parGtin, string parTitle)
        {

            if (GetInfoAsString("productName", DeviceDataProviderItem.DeviceClass.Ballast, parGtin) != null)
            {
                return false;
            }
            if (GetInfoAsString("productName", DeviceDataProviderItem.DeviceClass.SyrovioCoupler, parGtin) != null)
            {
                return false;
            }
            if (GetInfoAsString("productName", DeviceDataProviderItem.DeviceClass.SyrovioControlCoupler, parGtin) != null)
            {
                return false;
            }
            // Checked after the catalogue tests. A code loaded from the file is already caught by
            // its Ballast entry; this set mainly stops repeats of codes written under a class the
            // three checks do not cover.
            if (this.gtinInCsvFile.Exist(parGtin))
            {
                return false;
            }
            // The catalogue entry is added before any file work, so the name is usable at once
            // even if the file cannot be opened.
            this.Add(new DeviceDataProviderItem(parDeviceClass, parGtin, "productName", parTitle));

            if(this.csvWriterDeviceData == null)
            {
                this.csvWriterDeviceData = new ExcelCsvWriter();
            }
            // The writer is opened only when it is closed and the file name is known. The name
            // comes from CsvFileLoad, which InitClass runs during construction.
            if ((!this.csvWriterDeviceData.isOpen) && (!string.IsNullOrEmpty(this.csvDeviceDataFileName)))
            {
                this.csvWriterDeviceData.Open(this.csvDeviceDataFileName, true);
            }
            if (this.csvWriterDeviceData.isOpen)
            {
                // These are the class codes written to the file: Ballast 0, IecCoupler 1,
                // SyrovioCoupler 2, and 9 for everything else. CsvFileLoad loads back only 0.
                switch (parDeviceClass)
                {
                    case DeviceDataProviderItem.DeviceClass.Ballast:
                        {
                            this.csvWriterDeviceData.WriteItem("0");
                            break;
                        }
                    case DeviceDataProviderItem.DeviceClass.IecCoupler:
                        {
                            this.csvWriterDeviceData.WriteItem("1");
                            break;
                        }
                    case DeviceDataProviderItem.DeviceClass.SyrovioCoupler:
                        {
                            this.csvWriterDeviceData.WriteItem("2");
                            break;
                        }
                    default:
                        {
                            this.csvWriterDeviceData.WriteItem("9");
                            break;
                        }
                }
                // The row holds the class code, the code and the title, then a line end: the same
                // three fields CsvFileLoad reads back.
                this.csvWriterDeviceData.WriteItem(parGtin);
                this.csvWriterDeviceData.WriteItem(parTitle);
                this.csvWriterDeviceData.NewLine();
                // The code is recorded only on the path where the writer was open, so the set
                // lists codes whose rows went to the writer.
                this.gtinInCsvFile.Add(parGtin);
            }

            return true;
        }


        /// <summary>
        /// Closes the writer if it is open. The writer object stays, and the next CsvFileExtend
        /// reopens the file.
        /// </summary>
        public void CsvFileClose()
        {
            if ((this.csvWriterDeviceData != null) && (this.csvWriterDeviceData.isOpen))
            {
                this.csvWriterDeviceData.Close();
            }
        }


        /// <summary>
        /// Builds the path from the Personal folder, a fixed folder name, the application's
        /// ProductName and "DaliDeviceData", creating it if it is missing. On Windows, Personal is
        /// the user's documents folder, and Directory.CreateDirectory also creates any missing
        /// parent folders.
        /// </summary>
        private string GetDaliDeviceDataFolder()
        {
            string result = null;

            result = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CALVARIX");
            // Application.ProductName comes from the product metadata of the application's
            // assembly, so applications with different product names get separate folders and
            // files.
            result = Path.Combine(result, System.Windows.Forms.Application.ProductName);
            result = Path.Combine(result, "DaliDeviceData");

            if (!Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }

            return result;
        }


        #endregion Cloud



        /// <summary>
        /// Adds the long built-in list of Ballast names, plus a few productComment entries. These
        /// carry no category or shortName, so they affect productName lookups and the CSV skip
        /// checks but not GetList. Several titles appear under two different codes; each code is
        /// its own key, so both resolve to the same name.
        /// </summary>
        private void InitGenerated()
        {
            // Codes in this group lie in the numeric ranges the productName fallback covers. If
            // one were removed, a Ballast productName lookup for it would return the generic name
            // instead of null, and CsvFileLoad would still skip it.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321420633", "productName", "HTI DALI 105/230...240 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321957344", "productName", "HTI DALI 315 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321956347", "productName", "PTo 50/220-240 3DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321959355", "productName", "PTo 70/220-240 3DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321956361", "productName", "PTo 100/220-240 3DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321956385", "productName", "PTo 150/220-240 3DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321863669", "productName", "PTo 250/220-240 3DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870380", "productName", "QTi DALI 1X14/24 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870403", "productName", "QTi DALI 1X18 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870366", "productName", "QTi DALI 1X21/39 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870809", "productName", "QTi DALI 1X28/54 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870342", "productName", "QTi DALI 1X35/49/80 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870427", "productName", "QTi DALI 1X36/220...240 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870823", "productName", "QTi DALI 1X58 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870861", "productName", "QTi DALI 2X14/24 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870526", "productName", "QTi DALI 2X18 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870489", "productName", "QTi DALI 2X21/39 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870502", "productName", "QTi DALI 2X28/54 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870465", "productName", "QTi DALI 2X35/49 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870441", "productName", "QTi DALI 2X35/49/80 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870885", "productName", "QTi DALI 2X36 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050300870847", "productName", "QTi DALI 2X58 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321069955", "productName", "QTi DALI 3X14/24 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321069979", "productName", "QTi DALI 3X18 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321070036", "productName", "QTi DALI 4X14/24 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321070050", "productName", "QTi DALI 4X18 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321060808", "productName", "QTi DALI-T/E 1X18...57/220...240 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321060822", "productName", "QTi DALI-T/E 2X18...42/220...240 DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899919440", "productName", "OTi DALI 35/220...240/1A0 LT2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899919433", "productName", "OTi DALI 50/220...240/1A4 LT2 FAN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321833143", "productName", "OTi DALI 2x300 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321694317", "productName", "OTi DALI 2x700 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321371560", "productName", "OTi DALI 75/220...240/24 1...4 CH"));
            // productComment is read with the device-level lookup, e.g.
            // GetInfoAsString("productComment", Ballast, code). The fallback covers only
            // productName, so codes without a comment return null.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321371560", "productComment", "Up to 4 short addresses in each device."));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899028098", "productName", "OTi DALI 50/220-240/1A4 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899028074", "productName", "OTi DALI 80/220-240/1A6 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899028050", "productName", "OTi DALI 80/220-240/2A1 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321867568", "productName", "OTi DALI 90/220-240/1A0 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899919457", "productName", "OTi DALI 25/220-240/700 LT2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321061195", "productName", "OTi DALI DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321624437", "productName", "OTi DALI DIM LI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321978202", "productName", "OT 150/220-240/700 3DIMLT+ E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321863515", "productName", "OT 90/220-240/700 3DIMLT+ E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321292599", "productName", "DALI REP LI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321301093", "productName", "DALI REP SO"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321533364", "productName", "DALI SWITCH SO"));
            // This code falls in the fourth numeric range, so if it were not listed, a Ballast
            // productName lookup would return the second generic name instead.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4050737481357", "productName", "NJ700 LED"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899324879", "productName", "OTi DALI 15/220-240 1A0 LT2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321964403", "productName", "OT 65/220-240/24 3DIM E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4008321863539", "productName", "OT 50/220-240/700 3DIMLT+ E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899925182", "productName", "OT 40/120-277/1A0 4DIMLT2 E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899925199", "productName", "OT 60/170-277/1A0 4DIMLT2 E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899925205", "productName", "OT 90/170-277/1A0 4DIMLT2 E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899925212", "productName", "OT 165/170-240/1A0 4DIMLT2 E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899245389", "productName", "OTi DALI 35/220-240/700 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899957022", "productName", "OTi DALI 35/220-240/400 D LT2 UF L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899188662", "productName", "OTi DALI 60/220-240/550 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899957046", "productName", "OTi DALI 75/200-240/700 D LT2 UF L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899318106", "productName", "PrevaLED CUBE-AC-1100-830-230V-G3 DALI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899318199", "productName", "PrevaLED CUBE-AC-1100-840-230V-G3 DALI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899318069", "productName", "PrevaLED CUBE-AC-2000-830-230V-G3 DALI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899318083", "productName", "PrevaLED CUBE-AC-2000-840-230V-G3 DALI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899318120", "productName", "PrevaLED CUBE-AC-3000-830-230V-G3 DALI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899318151", "productName", "PrevaLED CUBE-AC-3000-840-230V-G3 DALI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899969698", "productName", "PL-Flat_AC-DA-G2 1500-830 230-D0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899969704", "productName", "PL-Flat_AC-DA-G2 1500-840 230-D0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899969711", "productName", "PL-Flat_AC-DA-G2 2500-830 230-D0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899969728", "productName", "PL-Flat_AC-DA-G2 2500-840 230-D0"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899173781", "productName", "OT 50 /120-277/800 2DIMLT2 P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899173804", "productName", "OT 50 /120-277/1A2 2DIMLT2 P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899253414", "productName", "OT 100/120-277/800 2DIMLT2 P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899253438", "productName", "OT 110/120-277/1A4 2DIMLT2 P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899452916", "productName", "OTi DALI 50/220-240/24 1-4 CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899452916", "productComment", "Up to 4 short addresses in each device."));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899452893", "productName", "OTi DALI 80/220-240/24 1-4 CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899452893", "productComment", "Up to 4 short addresses in each device."));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899490772", "productName", "OTi DALI 50/220-240/24 TW"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899490758", "productName", "OTi DALI 80/220-240/24 TW"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899559516", "productName", "OTi DALI 100/220-240/700 D NFC IND L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899999664", "productName", "CN-OT DX 40/220-240/1A0 DIMA E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899999671", "productName", "CN-OT DX 75/220-240/1A0 DIMA E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899999688", "productName", "CN-OT DX 110/220-240/1A0 DIMA E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899999695", "productName", "CN-OT DX 165/220-240/1A0 DIMA E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172020749", "productName", "OTi DALI 25/220-240/300 D NFC F L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172020763", "productName", "OTi DALI 35/220-240/400 D NFC F L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172020787", "productName", "OTi DALI 75/220-240/500 D NFC F L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899559530", "productName", "OTi DALI 150/220-240/1A0 D NFC IND L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899590380", "productName", "OTi DX 35/220-240/400 D NFC L "));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899590403", "productName", "OTi DX 75/220-240/600 D NFC L "));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899990302", "productName", "OTi DALI 35/220-240/400 D NFC TW L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899990326", "productName", "OTi DALI 75/220-240/700 D NFC TW L"));
            // These codes lie outside every fallback range, so these entries are the only built-in
            // source of their names. Removing one would make its productName lookup return null
            // and let CsvFileLoad take a name for it from the file.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703338968", "productName", "MILANOinLED 20W/200-1050 1PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703338975", "productName", "MILANOinLED 40W/200-1050 1PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703338982", "productName", "MILANOinLED 75W/200-1050 1PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703338999", "productName", "MILANOinLED 110W/200-1050 1PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703339002", "productName", "MILANOinLED 20W/200-1050 4PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703339019", "productName", "MILANOinLED 40W/200-1050 4PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703339026", "productName", "MILANOinLED 75W/200-1050 4PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703339033", "productName", "MILANOinLED 110W/200-1050 4PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "8010703339040", "productName", "MILANOinLED 165W/350-1050 4PN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899541092", "productName", "OT 75/170-240/1A0 1DIMLT2 G1 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899981942", "productName", "OT 75/170-240/1A0 4DIMLT2 G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899541115", "productName", "OT 110/170-240/1A0 1DIMLT2 G1 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899981928", "productName", "OT 20/170-240/1A0 4DIMLT2 G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899981935", "productName", "OT 40/170-240/1A0 4DIMLT2 G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899981959", "productName", "OT 110/170-240/1A0 4DIMLT2 G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899517400", "productName", "OT 20/170-240/1A0 1DIMLT2 G1 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899517424", "productName", "OT 40/170-240/1A0 1DIMLT2 G1 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899548190", "productName", "Oti Compact 15 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899590960", "productName", "OT FIT 35/220-240/400 D LT2 UF L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899590984", "productName", "OT FIT 75/220-240/700 D LT2 UF L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899990166", "productName", "OT FIT 35/220-240/350 D NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899990180", "productName", "OT FIT 75/220-240/550 D NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899990128", "productName", "OT FIT 100/220-240/700 D NFC IND L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899990142", "productName", "OT FIT 150/220-240/1A0 D NFC IND L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899562639", "productName", "OTi DALI 10/220–240/700 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899548213", "productName", "OTi DALI 25/220-240/700 LT2 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899548237", "productName", "OTi DALI 35/220-240/1A0 LT2 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899548251", "productName", "OTi DALI 50/220-240/1A4 LT2 FAN NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172017947", "productName", "OTi DX 25/220-240/700 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172017961", "productName", "OTi DX 35/220-240/1A0 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172017909", "productName", "OTi DALI 25/220-240/700 NFC (PMD)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172017923", "productName", "OTi DALI 35/220-240/1A0 NFC (PMD)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899345829", "productName", "OTi 30/120-277/1A0 DX L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899345836", "productName", "OTi 50/120-277/1A4 DX L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899494206", "productName", "OTi DALI 60/220-240/550D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899494220", "productName", "OTi DALI 35/220-240/400D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899494244", "productName", "OTi DALI 90/220-240/700D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899494268", "productName", "OTi DALI 90/220-240/1A0 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899551763", "productName", "OTi DALI35/220-240/700 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899551787", "productName", "OTi DALI50/220-240/1A4 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172092968", "productName", "OTi DALI 35/220-240/700 NFC TW L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172092982", "productName", "OTi DALI 75/220-240/1A4 NFC TW L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172125116", "productName", "OTi DALI 100/220-240/750 D NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172050883", "productName", "OTi DX 100/220-240/700 D NFC IND L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172050920", "productName", "OTi DX 150/220-240/850 D NFC IND L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172082129", "productName", "OTi DALI 35/220-240/400 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172082167", "productName", "OTi DALI 60/220-240/550 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172082242", "productName", "OTi DALI 90/220-240/700 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172082327", "productName", "OTi DALI 90/220-240/1A0 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172082341", "productName", "OTi DALI35/220-240/700 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172082501", "productName", "OTi DALI50/220-240/1A4 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172053280", "productName", "ETi DALI 25/220-240/300 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172053327", "productName", "ETi DALI 75/220-240/500 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172053303", "productName", "ETi DALI 35/220-240/400 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172074940", "productName", "OTi DALI 25/220-240/700 NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172074964", "productName", "OTi DALI 35/220-240/1A0 NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172074988", "productName", "OTi DALI 50/220-240/1A4 NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172126212", "productName", "ETi DALI 25/220-240/500 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172126236", "productName", "ETi DALI 35/220-240/700 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172126250", "productName", "ETi DALI 75/220-240/1A4 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172143899", "productName", "OTi DALI 10/220-240/700 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172143929", "productName", "OTi DALI 15/220-240/1A0 LT2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172061766", "productName", "OTi DALI 15/220-240/1A0 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172114967", "productName", "OTi DALI 20/220-240/500 NFC I "));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172110068", "productName", "OTi DALI 20/220-240/500 NFC S"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899488144", "productName", "OTi DALI 25/220-240/700 LT2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172114981", "productName", "OTi DALI 30/220-240/700 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172110082", "productName", "OTi DALI 30/220-240/700 NFC S"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899488168", "productName", "OTi DALI 35/220-240/1A0 LT2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172115001", "productName", "OTi DALI 40/220-240/1A0 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172110105", "productName", "OTi DALI 40/220-240/1A0 NFC S"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172061889", "productName", "OTi DALI 50/220-240/1A4 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4052899488182", "productName", "OTi DALI50/220-240/1A4 LT2 FAN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172061865", "productName", "OTi DX 50/220-240/1A4 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172329767", "productName", "OTi DALI 30/220-240/24 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172274340", "productName", "OTi DALI 50/220-240/24 1CH G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172274364", "productName", "OTi DALI 80/220-240/24 1CH G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172274388", "productName", "OTi DALI 160/220-240/24 1CH G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172274289", "productName", "OTi DALI 50/220-240/ 24 4CH DT6/8 G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172274302", "productName", "OTi DALI 80/220-240/ 24 4CH DT6/8 G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172274326", "productName", "OTi DALI 160/220-240/ 24 2CH DT6/8 G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172177962", "productName", "OTi DALI 50/220-240/24 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172177986", "productName", "OTi DALI 80/220-240/24 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172178006", "productName", "OTi DALI 160/220-240/24 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172177900", "productName", "OTi DALI 50/220-240/24 4CHDT6/8"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172177924", "productName", "OTi DALI 80/220-240/24 4CHDT6/8"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172177948", "productName", "OTi DALI 160/220-240/24 2CHDT6/8"));
            // The repeater codes are also registered as Ballast. A lookup with Ballast finds these
            // names, while SyrovioControlCoupler finds the repeater layout built in InitClass.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, Gtin_Dali2_DALI_REP_LI_G2, "productName", "DALI REP LI G2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, Gtin_Dali2_DALI_REP_SO_G2, "productName", "DALI REP SO G2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172174275", "productName", "2D1 3623215-15D040"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172174299", "productName", "2D1 3623216-25D040"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172174312", "productName", "2D1 3623217-40D040"));
            // Like the group starting with 8010, codes starting with 6937 or 6977 lie outside the
            // fallback ranges, so only their entries here name them.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186141828", "productName", "AT D4i 50/120-277/1A4 NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186116437", "productName", "DALI-2 Repeater LI"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186116451", "productName", "DALI-2 Repeater SO"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770430518", "productName", "IT DALI 100/220-240/2A1 LT2 L"));
            // The same title appears under this code and the next one. Lookups key on the code, so
            // each code resolves to this title on its own.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078995375", "productName", "IT DALI 100/220-240/800 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172380133", "productName", "IT DALI 100/220-240/800 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172306218", "productName", "IT DALI 12/220-240/300 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078993999", "productName", "IT DALI 15/220-240/350 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172373883", "productName", "IT DALI 15/220-240/350 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172165693", "productName", "IT DALI 15/220-240/350 P5"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172174213", "productName", "IT DALI 15/220-240/350 P5 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112439", "productName", "IT DALI 15/220-240/350 P5 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112453", "productName", "IT DALI 20/220-240/1A0 E DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112514", "productName", "IT DALI 20/220-240/350 P5"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078994019", "productName", "IT DALI 20/220-240/500 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172373920", "productName", "IT DALI 20/220-240/500 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172286619", "productName", "IT DALI 200/220-240/1A0 E DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172286633", "productName", "IT DALI 240/120-240/1A0 P7"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770430471", "productName", "IT DALI 25/220-240/500 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172165716", "productName", "IT DALI 25/220-240/700 P5"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172174237", "productName", "IT DALI 25/220-240/700 P5 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112415", "productName", "IT DALI 25/220-240/700 P5 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172306232", "productName", "IT DALI 30/220-240/700 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078994033", "productName", "IT DALI 30/220-240/700 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186141408", "productName", "IT DALI 38/220-240/950 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112477", "productName", "IT DALI 40/220-240/1A0 E DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172165754", "productName", "IT DALI 40/220-240/1A0 P5"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172174251", "productName", "IT DALI 40/220-240/1A0 P5 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112392", "productName", "IT DALI 40/220-240/1A0 P5 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078995337", "productName", "IT DALI 40/220-240/450 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172380096", "productName", "IT DALI 40/220-240/450 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770430495", "productName", "IT DALI 40/220-240/750 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078994057", "productName", "IT DALI 42/220-240/1050 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172306256", "productName", "IT DALI 42/220-240/1050 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186100269", "productName", "IT DALI 42/220-240/1050 CS HE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186141385", "productName", "IT DALI 42/220-240/1A0 CS R"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186141644", "productName", "IT DALI 42/220-240/1A0 CS R"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172373982", "productName", "IT DALI 60/220-240/1400 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078994071", "productName", "IT DALI 60/220-240/1400 CS"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112491", "productName", "IT DALI 75/220-240/1A0 E DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770430457", "productName", "IT DALI 75/220-240/1A4 LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172380119", "productName", "IT DALI 75/220-240/550 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078995351", "productName", "IT DALI 75/220-240/550 D LT2 L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078998901", "productName", "IT DX 110/220-240/1A0 NFC E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078998802", "productName", "IT DX 24/220-240/1A0 NFC E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078998826", "productName", "IT DX 40/220-240/1A0 NFC E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078998864", "productName", "IT DX 75/220-240/1A0 NFC E"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172219051", "productName", "OT 110/170-240/0A7 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437128", "productName", "OT 110/170-240/0A7 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437104", "productName", "OT 110/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172219037", "productName", "OT 110/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436046", "productName", "OT 165/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172219075", "productName", "OT 165/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172053952", "productName", "OT 165/170-240/1A0 4DIMLT2 G2 CE DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432987", "productName", "OT 20/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172218917", "productName", "OT 20/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172219105", "productName", "OT 200/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436060", "productName", "OT 200/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172218931", "productName", "OT 40/170-240/0A7 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437005", "productName", "OT 40/170-240/0A7 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437029", "productName", "OT 40/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172218955", "productName", "OT 40/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437043", "productName", "OT 75/170-240/0A7 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172218979", "productName", "OT 75/170-240/0A7 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437067", "productName", "OT 75/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172218993", "productName", "OT 75/170-240/1A0 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172219013", "productName", "OT 75/170-240/1A5 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437081", "productName", "OT 75/170-240/1A5 4DIM NFC G3 CE (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078994354", "productName", "OT DX 110/170-240/1A0 DIMA NFC G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432765", "productName", "OT DX 165/170-240/1A0 DIMA NFC G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432789", "productName", "OT DX 200/170-240/1A0 DIMA NFC G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432680", "productName", "OT DX 24/170-240/0A7 DIMA NFC G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432703", "productName", "OT DX 40/170-240/1A0 DIMA NFC G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078997256", "productName", "OT DX 40/170-240/1A0/2C NFC E TW"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432727", "productName", "OT DX 75/170-240/1A0 DIMA NFC G2 CE"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111838", "productName", "OT DX 75/170-240/1A0 NFC E C G2"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078991582", "productName", "OT DX 75/170-240/1A0/2C NFC E TW"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186141361", "productName", "OTi 35/100-242/1A0 CS DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186141347", "productName", "OTi 35/100-242/1A0 CS DIM"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186106643", "productName", "OTi DALI 10/220-240/700 NFC"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186106667", "productName", "OTi DALI 10/220-240/700 NFC I"));
            // Titles are kept exactly as written, including case differences such as OTI against
            // OTi. Lookups compare only codes, case-insensitively, and never compare titles.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172151252", "productName", "OTI DALI 10/220-240/700 NFC I DATA (G6)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431386", "productName", "OTi DALI 10/220-240/700 NFC I IN"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172119191", "productName", "OTi DALI 100/220-240/24 1-4 CH P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186115157", "productName", "OTi DALI 100/220-240/24 4CH DT6/8 P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436503", "productName", "OTi DALI 100/220-240/700 D NFC IND L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436725", "productName", "OTi DALI 100/220-240/750 D NFC L DATA (G4)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431416", "productName", "OTi DALI 100/220-240/750 D NFC L IN DATA (G4)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111418", "productName", "OTi DALI 15/220-240/1A0 LT2 DATA (G6)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186107749", "productName", "OTi DALI 15/220-240/1A0 NFC DATA (G8)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431362", "productName", "OTi DALI 15/220-240/1A0 NFC IN DATA (G8)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437623", "productName", "OTi DALI 15/220-240/1A0 NFC LP"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437647", "productName", "OTi DALI 15/220-240/1A0 NFC LP I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186150189", "productName", "OTi DALI 15/220-240/1A0 NFC TW I DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186137708", "productName", "OTi DALI 150/220-240/1A0 D NFC HV L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436527", "productName", "OTi DALI 150/220-240/1A0 D NFC IND L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436626", "productName", "OTi DALI 150/220-240/700 D NFC IND L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431904", "productName", "OTi DALI 160/220-240/24 1CH G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431928", "productName", "OTi DALI 160/220-240/24 2CH DT6/8 G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432499", "productName", "OTi DALI 160/220-240/48 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186142733", "productName", "OTi DALI 20/220-240/500 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111432", "productName", "OTi DALI 20/220-240/500 NFC S"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172032087", "productName", "OTi DALI 210/220-240/24 1-4 CH P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186115133", "productName", "OTi DALI 210/220-240/24 4CH DT6/8 P"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078995139", "productName", "OTi DALI 25/220-240/200 D NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436787", "productName", "OTi DALI 25/220-240/300 D NFC F L DATA (G4)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111456", "productName", "OTi DALI 25/220-240/700 LT2 DATA (G6)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186103741", "productName", "OTi DALI 25/220-240/700 NFC DATA (G7)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172201797", "productName", "OTi DALI 25/220-240/700 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431393", "productName", "OTi DALI 25/220-240/700 NFC IN DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186106582", "productName", "OTi DALI 25/220-240/700 NFC L (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437784", "productName", "OTi DALI 25/220-240/700 NFC LP"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437807", "productName", "OTi DALI 25/220-240/700 NFC LP I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186134509", "productName", "OTi DALI 25/220-240/700 NFC TW I DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186115119", "productName", "OTi DALI 30/220-240/24 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186142757", "productName", "OTi DALI 30/220-240/700 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111470", "productName", "OTi DALI 30/220-240/700 NFC S"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436602", "productName", "OTi DALI 300/220-240/1A6 D NFC IND L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111494", "productName", "OTi DALI 35/220-240/1A0 LT2 DATA (G6)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437821", "productName", "OTi DALI 35/220-240/1A0 NFC DATA (G7)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172201810", "productName", "OTi DALI 35/220-240/1A0 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186106605", "productName", "OTi DALI 35/220-240/1A0 NFC L (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172123501", "productName", "OTi DALI 35/220-240/1A0 NFC TW"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186150141", "productName", "OTi DALI 35/220-240/1A0 NFC TW DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436688", "productName", "OTi DALI 35/220-240/400 D LT2 L DATA (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186114853", "productName", "OTi DALI 35/220-240/400 D LT2 UF L (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436749", "productName", "OTi DALI 35/220-240/400 D NFC F L DATA (G4)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431409", "productName", "OTi DALI 35/220-240/400 D NFC F L IN DATA (G4)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078995153", "productName", "OTi DALI 35/220-240/400 D NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112231", "productName", "OTi DALI 35/220-240/400 D NFC TW L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112279", "productName", "OTi DALI 35/220-240/700 LT2 L G2 DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112316", "productName", "OTI DALI 35/220-240/700 NFC TW L DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186142771", "productName", "OTi DALI 40/220-240/1A0 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437845", "productName", "OTi DALI 40/220-240/1A0 NFC LP"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437869", "productName", "OTi DALI 40/220-240/1A0 NFC LP I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111517", "productName", "OTi DALI 40/220-240/1A0 NFC S"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186108944", "productName", "OTi DALI 40/220-240/1A0 NFC T-B"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186108968", "productName", "OTi DALI 40/220-240/1A0 NFC T-G"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186131188", "productName", "OTi DALI 40/220-240/1A0 NFC T-PCBA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186108982", "productName", "OTi DALI 40/220-240/1A0 NFC T-W"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111531", "productName", "OTi DALI 50/220-240/1A4 LT2 FAN DATA (G6)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112293", "productName", "OTi DALI 50/220-240/1A4 LT2 L G2 DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437906", "productName", "OTi DALI 50/220-240/1A4 NFC DATA (G7)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078993401", "productName", "OTi DALI 50/220-240/1A4 NFC L (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431379", "productName", "OTi DALI 50/220-240/1A4 NFC L IN (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437883", "productName", "OTi DALI 50/220-240/1A4 NFC LP"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172123525", "productName", "OTi DALI 50/220-240/1A4 NFC TW"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186150165", "productName", "OTi DALI 50/220-240/1A4 NFC TW DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431881", "productName", "OTi DALI 50/220-240/24 1CH G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431966", "productName", "OTi DALI 50/220-240/24 4CH DT6/8 G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977078995177", "productName", "OTi DALI 50/220-240/400 D NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432451", "productName", "OTi DALI 50/220-240/48 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "4062172201834", "productName", "OTi DALI 60/220-240/1A4 NFC I"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436664", "productName", "OTi DALI 60/220-240/550 D LT2 L DATA (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112330", "productName", "OTI DALI 75/220-240/1A4 NFC TW L DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436763", "productName", "OTi DALI 75/220-240/500 D NFC F L DATA (G4)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436589", "productName", "OTi DALI 75/220-240/550 D NFC IND L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186114877", "productName", "OTi DALI 75/220-240/700 D LT2 UF L (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186112255", "productName", "OTi DALI 75/220-240/700 D NFC TW L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431867", "productName", "OTi DALI 80/220-240/24 1CH G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770431942", "productName", "OTi DALI 80/220-240/24 4CH DT6/8 G3"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186106629", "productName", "OTi DALI 80/220-240/2A1 NFC L DATA"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770432475", "productName", "OTi DALI 80/220-240/48 1CH"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436640", "productName", "OTi DALI 90/220-240/1000 D D LT2 L DATA (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770436701", "productName", "OTi DALI 90/220-240/700 D LT2 L DATA (G3)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111890", "productName", "OTi DX 100/220-240/700 D NFC IND L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111913", "productName", "OTi DX 150/220-240/850 D NFC IND L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437920", "productName", "OTi DX 25/220-240/700 NFC (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437944", "productName", "OTi DX 35/220-240/1A0 NFC (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111852", "productName", "OTi DX 35/220-240/400 D NFC L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111937", "productName", "OTi DX 35/220-240/700 NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6977770437968", "productName", "OTi DX 50/220-240/1A4 NFC (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111951", "productName", "OTi DX 50/220-240/1A4 NFC L"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111876", "productName", "OTi DX 75/220-240/600 D NFC L DATA (G2)"));
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186111975", "productName", "OTi DX 80/220-240/2A1 NFC L"));
            // Last generated entry. CsvFileLoad runs after this method returns, so a file row for
            // any code above is skipped.
            this.Add(new DeviceDataProviderItem(DeviceDataProviderItem.DeviceClass.Ballast, "6937186103925", "productName", "PL-FLAT AC G3 DALI 830 1500lm 23"));
        }

        #region Extend for input coupler by input device

        /// <summary>
        /// Keeps memory bank 2 of an input device in step with the code the device reports. When
        /// the device's "gtin" text equals the gateway code, bank 2 is created with four panel
        /// descriptors, kept if it already carries the gateway code, or rebuilt if it carries
        /// another code. For any other code, or when there is no "gtin" item, an existing bank 2 is
        /// destroyed.
        /// </summary>
        public void UpdateGtin(DaliInputDevice.InputDevice inputDevice)
        {
            StringObject gtinStringObject = inputDevice.memoryBank.GetDataItemStringObject("gtin");
            DaliInputDevice.MemoryBank_InputDevice mbPanel = inputDevice.GetMemoryBank(2);
            if ((gtinStringObject != null) && (gtinStringObject.text == DeviceDataProvider.Gtin_DaliPro_EcuGateway))
            {
                // A bank 2 left over from a different code is destroyed and rebuilt, so its old
                // descriptors are not reused for the panel layout.
                if ((mbPanel != null) && (mbPanel.gtin != gtinStringObject.text))
                {
                    mbPanel.Destroy();
                    mbPanel = null;
                }
                if (mbPanel == null)
                {
                    mbPanel = new DaliInputDevice.MemoryBank_InputDevice(inputDevice, 2);
                    // Setting gtin to the gateway code is what lets the next call recognise this
                    // bank and keep it rather than rebuild it.
                    mbPanel.gtin = DeviceDataProvider.Gtin_DaliPro_EcuGateway;
                    // bankExisting.ValidWert is set to true as soon as the bank is built.
                    mbPanel.bankExisting.ValidWert = true;
                    mbPanel.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("panelGtin"), 3, 8));
                    mbPanel.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("panelSerialNumber"), 9, 16));
                    // Given the same range arguments, 9 and 16, as panelSerialNumber; only the
                    // DPSerial format argument differs, so the same range is described under two
                    // names.
                    mbPanel.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("dpPanelSerialNumber"), 9, 16, TypeMemoryStringFormat.DPSerial));
                    mbPanel.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("panelChannelSize"), 17));
                    // The bank is added to the device only when it is newly built. A kept bank was
                    // obtained from the device through GetMemoryBank(2).
                    inputDevice.Add(mbPanel);
                }
            }
            else
            {
                if (mbPanel != null)
                {
                    // The local reference is not cleared here; nothing later in the method uses
                    // it.
                    mbPanel.Destroy();
                }
            }
        }

        #endregion Extend for input coupler by input device
    }
}
