/*
 * Looks up the Simplified Chinese display text for a string key in one large static switch. When
 * no case matches, it returns the key unchanged and clears the caller's flag. The only state that
 * outlives a call is the bool the caller passes by reference, so one flag can follow a whole run
 * of lookups and show afterwards whether any key missed. The results are of several kinds: plain
 * labels, string.Format templates with numbered placeholders, file-dialog filter strings, and
 * untranslated file names or Latin codes. Many keys return exactly the same text, so the output
 * alone does not identify the key that produced it. The class is declared partial, so the compiler
 * merges it with any other partial declaration of DaliProfessional_Generated in the same namespace
 * and assembly.
 */
namespace DaliProfessional_Common
{
    /// <summary>
    /// Static lookup table for the Simplified Chinese texts. It holds no fields, so each call
    /// depends only on the key passed in.
    /// </summary>
    public partial class DaliProfessional_Generated
    {
        /// <summary>
        /// Maps a text key to its Simplified Chinese text. Matching is exact, ordinal and
        /// case-sensitive, so "IDS_None" and "IDS_none" are two separate keys with two separate
        /// entries. The flag is only ever cleared, never set. A caller must set it to true before
        /// the call, and a false passed in stays false even when the key is found. Because of this,
        /// one flag can collect misses across several lookups in a row.
        /// </summary>
        public static string GetTranslation_zho(string id, ref bool resolved)
        {
            // The key is the fallback value, so an unknown key comes back unchanged rather than as
            // null or an empty string. A null key matches no case label and takes the default
            // branch, so null is returned and the flag is cleared.
            string result = id;
            // The switch matches by value, not by position, so entries can be added in any order.
            // Each key may appear as a case label only once, because C# rejects duplicate labels
            // at compile time. Different keys may share the same text, and many here do. A key
            // does not have to start with "IDS_"; any exact string can be one.
            switch (id)
            {
                // The letters after "IDS_", such as C_, P_, L_, M_ or V_, are just characters of
                // the key here. The method never splits or parses a key, so changing or dropping
                // that infix gives a different string that falls to the default branch.
                case "IDS_C_Options":
                    result = "选项";
                    // Leaving through this break skips the default branch, so on a hit the flag
                    // keeps whatever the caller put in. Every case ends this way, and a case
                    // section without it would not compile, because C# forbids falling from one
                    // section into the next.
                    break;
                // This key sits apart from most other P_ keys, and nothing requires grouping by
                // prefix. The similar "IDS_P_SendConfigurationCommandsAllowed" further down is a
                // separate entry with its own text, so neither can stand in for the other.
                case "IDS_P_SendCommandsAllowed":
                    result = "允许发送命令";
                    break;
                // The text contains no braces, so passing it through string.Format does no harm
                // with any number of arguments. Extra arguments are ignored, and none is required.
                case "IDS_P_ShowLevelPercent":
                    result = "显示亮度百分比";
                    break;
                // "IDS_About" and "IDS_M_About" return the same text. A caller that only sees the
                // returned string cannot tell which of the two keys produced it, and changing the
                // wording of one does not change the other.
                case "IDS_About":
                    result = "关于";
                    break;
                // Keys can share an English stem and still return different texts: this key and
                // "IDS_V_AbsoluteTime" further down give different strings. A key must be chosen
                // by its full name, never by its stem.
                case "IDS_AbsoluteTime":
                    result = "系统时间";
                    break;
                // "IDS_Active" and "IDS_L_DoActivate" both give this two-character text, while
                // "IDS_P_Activated" and "IDS_V_PirEnabled" give a three-character form ending in
                // 的. Each key carries its own literal; no text is derived from another.
                case "IDS_Active":
                    result = "激活";
                    break;
                // Every result is a compile-time string literal, and literals are interned, so
                // repeated calls with the same key return the same string instance. Comparing two
                // results with == in C# still compares content, so code should not depend on
                // identity.
                case "IDS_ActualAccessLevel":
                    result = "实际访问权限";
                    break;
                // The plain form with no placeholder. "IDS_Add2" right after it carries the {0}
                // version. string.Format on this plain text with an argument returns the text
                // unchanged and silently drops the argument.
                case "IDS_Add":
                    result = "添加";
                    break;
                // The text holds a {0} placeholder for string.Format. Shown without formatting,
                // the braces appear literally. Formatting it with no argument throws
                // FormatException.
                case "IDS_Add2":
                    result = "添加{0}";
                    break;
                // The general address word. "IDS_P_Address" and "IDS_P_IpAddress" return a text
                // that names IP explicitly, so one lookup cannot replace the other without
                // changing what the user reads.
                case "IDS_Address":
                    result = "地址";
                    break;
                // A separate label from "IDS_Address" directly above. The two entries share no
                // text, even though one key extends the other.
                case "IDS_AddressType":
                    result = "寻址";
                    break;
                // Four keys return this exact text: this one, "IDS_LampFailure",
                // "IDS_P_GMB_MpcErrorLamp" and "IDS_V_LampFailure". Each is a separate literal, so
                // a wording change must be made at each of the four cases.
                case "IDS_AdjRegState_BallastLampFailure":
                    result = "灯具故障";
                    break;
                // The AdjRegState_ status keys in this block are independent entries. Nothing here
                // orders them or moves from one state to another, so any sequence the user sees is
                // up to the caller.
                case "IDS_AdjRegState_ChangeBallasts":
                    result = "设置驱动器参数";
                    break;
                case "IDS_AdjRegState_ScanBallasts":
                    result = "读取驱动器数据";
                    break;
                // This text and the one for "IDS_AdjRegStateGeometry_SwitchOffAndWait" are
                // identical, including the one-second figure, while
                // "IDS_AdjRegStateLightlevel_GotoMinAndWait" says two seconds. The figures are
                // fixed text; this method waits for nothing and measures nothing.
                case "IDS_AdjRegStateGeometry_GotoMaxAndWait":
                    result = "处理中，请等待1秒";
                    break;
                // Contains full-width commas (U+FF0C) and a full-width full stop (U+3002). These
                // are ordinary characters both to string.Format and to any split on ASCII ',' or
                // '.', so splitting on ASCII punctuation leaves this text in one piece.
                case "IDS_AdjRegStateGeometry_Hint":
                    result = "如果亮度调节不理想，可以通过校准来改进。为此，你需要使用照度测量设备";
                    break;
                case "IDS_AdjRegStateGeometry_NoAdditionalLight":
                    result = "额外的光照不够";
                    break;
                // The Geometry step texts in this block describe separate prompts. The method
                // gives them no order and checks no state, so each is available at any time,
                // whatever step the caller is in.
                case "IDS_AdjRegStateGeometry_PositionIlluminanceMeter":
                    result = "位置照度计";
                    break;
                case "IDS_AdjRegStateGeometry_SensorOverload":
                    result = "感应器过载";
                    break;
                // The text prompts for a measured value to be entered and submitted. It is only a
                // prompt: this method parses and validates no number.
                case "IDS_AdjRegStateGeometry_SetValue":
                    result = "输入照度计的测量值并提交";
                    break;
                case "IDS_AdjRegStateGeometry_SwitchOffAndWait":
                    result = "处理中，请等待1秒";
                    break;
                case "IDS_AdjRegStateGeometry_Wait":
                    result = "请等待，直到亮度稳定";
                    break;
                // The one Lightlevel entry in this block. It stands between the Geometry keys and
                // the unrelated "IDS_AdjustRegulation", which shows that position in the switch
                // carries no grouping meaning.
                case "IDS_AdjRegStateLightlevel_GotoMinAndWait":
                    result = "处理中，请等待2秒";
                    break;
                case "IDS_AdjustRegulation":
                    result = "调整校准";
                    break;
                // A short quantifier label. Like the other single-word entries it comes back
                // without padding or trailing spaces, so the caller handles any spacing when
                // joining it to other words.
                case "IDS_All":
                    result = "所有";
                    break;
                case "IDS_Amount":
                    result = "数量";
                    break;
                case "IDS_Attention":
                    result = "注意";
                    break;
                // The singular key here and "IDS_Ballasts" below return the same text. A caller
                // that picks the key by count, one or many, still gets identical output.
                case "IDS_Ballast":
                    result = "驱动器";
                    break;
                case "IDS_Ballasts":
                    result = "驱动器";
                    break;
                // Three keys give this text: "IDS_Brightness", "IDS_P_Level" and "IDS_V_ByLevel".
                // The brightness word in longer texts such as "IDS_P_LevelMin" is a separate
                // literal and does not follow changes made here.
                case "IDS_Brightness":
                    result = "亮度";
                    break;
                case "IDS_Browse":
                    result = "浏览";
                    break;
                // Five keys give this two-character text: "IDS_Button", "IDS_PushbuttonPb",
                // "IDS_N_CouplerButton", "IDS_N_ActionButtonLightList" and "IDS_L_InputButton".
                // They cannot be told apart by their output.
                case "IDS_Button":
                    result = "按键";
                    break;
                // Returns the same text as "IDS_B_Cancel". Both keys exist side by side and each
                // resolves on its own, so a caller may use either prefix.
                case "IDS_Cancel":
                    result = "取消";
                    break;
                case "IDS_CannotBeRead":
                    result = "无法读取";
                    break;
                // A single-word label. It is unrelated to "IDS_C_InputChannelBasic" and the
                // channel texts further down, which are separate literals.
                case "IDS_Channel":
                    result = "通道";
                    break;
                // Same text as "IDS_L_CheckConfiguration". "IDS_CheckConfigurationOk" in the next
                // entry gives a different result, so the "Ok" suffix does change the text.
                case "IDS_CheckConfiguration":
                    result = "检查配置";
                    break;
                case "IDS_CheckConfigurationOk":
                    result = "配置有效";
                    break;
                // "IDS_ChecksumOk", "IDS_CompareChecksum" and "IDS_P_Checksum" return three
                // different texts. Only the exact key chooses the result, never a shared word
                // inside it.
                case "IDS_ChecksumOk":
                    result = "校验正确";
                    break;
                case "IDS_ColorControl":
                    result = "颜色控制";
                    break;
                // Five keys return this text: "IDS_ColourTemperature", "IDS_P_ColorTemperature",
                // "IDS_P_OemColourTemperature", "IDS_P_PmdColorTemperature" and
                // "IDS_V_ColourTemperatur". Spellings of "Colour" and "Color" are different keys,
                // so "IDS_ColorTemperature" with no infix is unresolved.
                case "IDS_ColourTemperature":
                    result = "色温";
                    break;
                case "IDS_Command":
                    result = "命令";
                    break;
                // Same text as "IDS_P_Comment". It is a label only; no comment content is stored
                // or returned here.
                case "IDS_Comment":
                    result = "注释";
                    break;
                case "IDS_CompareChecksum":
                    result = "比较校验值";
                    break;
                case "IDS_Computer":
                    result = "计算机";
                    break;
                case "IDS_ComputerName":
                    result = "计算机名";
                    break;
                // The bare configuration word. Longer forms such as "IDS_ConfigurationData" and
                // "IDS_L_ConfigurationMemory" are separate literals that start with the same
                // characters.
                case "IDS_Configuration":
                    result = "配置";
                    break;
                case "IDS_ConfigurationData":
                    result = "配置数据";
                    break;
                // Six keys share this text: "IDS_ConfigurationGroup", "IDS_Group", "IDS_Groups",
                // "IDS_N_BLGroup", "IDS_P_Groups" and "IDS_L_Group". Changing one of them leaves
                // the other five as they are.
                case "IDS_ConfigurationGroup":
                    result = "分组";
                    break;
                case "IDS_Confirmation":
                    result = "确认";
                    break;
                // Five keys return this text: "IDS_Connect", "IDS_M_Connect", "IDS_C_Connection",
                // "IDS_P_ConnectionList" and "IDS_P_ConnectionTyp". The key spelling decides the
                // match; the text is the same for all five.
                case "IDS_Connect":
                    result = "连接";
                    break;
                // Same text as "IDS_V_GoOn" and "IDS_B_GoOn". Three separate keys, one displayed
                // word.
                case "IDS_Continue":
                    result = "继续";
                    break;
                case "IDS_Controller":
                    result = "控制器";
                    break;
                // Returns exactly the same string as "IDS_M_ClockSet" further down. The slash
                // between date and time is a literal character and has no meaning to any
                // formatting.
                case "IDS_ControllerDateTime":
                    result = "调整DALI PRO控制器的日期/时间";
                    break;
                case "IDS_ControllerStop":
                    result = "停止控制器";
                    break;
                case "IDS_Converter":
                    result = "信号转换器";
                    break;
                // The plain label. "IDS_Copy3" in the next entry is the variant with a {0}
                // placeholder, so use that one when an argument has to be inserted.
                case "IDS_Copy":
                    result = "拷贝";
                    break;
                // There is only one placeholder, despite the 3 in the key. string.Format with the
                // argument "A" returns "拷贝A". The digit in the key has no link to the argument
                // count, and a second argument would be ignored.
                case "IDS_Copy3":
                    result = "拷贝{0}";
                    break;
                case "IDS_Copyright":
                    result = "版权";
                    break;
                // Five keys return this text: "IDS_Coupler", "IDS_Couplers", "IDS_N_Couplers",
                // "IDS_N_InputCoupler" and "IDS_L_Coupler". As with the ballast pair, singular and
                // plural give the same output.
                case "IDS_Coupler":
                    result = "耦合器";
                    break;
                case "IDS_Couplers":
                    result = "耦合器";
                    break;
                case "IDS_CouplerSignal":
                    result = "耦合信号";
                    break;
                case "IDS_Created":
                    result = "创建于";
                    break;
                // The diagnose, update and report entries only supply labels. Creating files is
                // done elsewhere; this lookup touches no file system.
                case "IDS_CreateDiagnoseFile":
                    result = "创建诊断文件";
                    break;
                case "IDS_CreateUpdateFile":
                    result = "创建更新文件";
                    break;
                case "IDS_Current":
                    result = "当前";
                    break;
                // Same text as "IDS_I_NoDaliVoltage". This key mixes an all-capital word with
                // underscores, and every character, capitals included, must match exactly.
                case "IDS_DALI_Voltage_No":
                    result = "没有DALI电压";
                    break;
                // The space between the Latin word and the Chinese word is part of the text.
                // "IDS_DaliGroup" and "IDS_DaliVersion" keep such a space, while
                // "IDS_DaliLineFailure" has none, so spacing must not be assumed from one entry to
                // the next.
                case "IDS_DaliError2":
                    result = "DALI 错误";
                    break;
                case "IDS_DaliGroup":
                    result = "DALI 分组";
                    break;
                case "IDS_DaliLineFailure":
                    result = "DALI线路故障";
                    break;
                // Returns the same string as "IDS_P_DaliVersion", space included. A lookup through
                // either key yields an equal result.
                case "IDS_DaliVersion":
                    result = "DALI 版本";
                    break;
                // Same text as "IDS_C_Default". The key names suggest different uses, but the
                // displayed word is identical.
                case "IDS_Data":
                    result = "数据";
                    break;
                case "IDS_Date":
                    result = "日期";
                    break;
                // The slash is a literal character; nothing splits the text on it, and the whole
                // phrase comes back as one string.
                case "IDS_DateTimeAutomatic":
                    result = "与电脑日期/时间同步";
                    break;
                // Here a space stands before the date part but not around the slash. Spacing
                // differs from entry to entry and is returned exactly as written.
                case "IDS_DateTimeController":
                    result = "控制器 日期/时间";
                    break;
                case "IDS_DateTimeManual":
                    result = "设置手动";
                    break;
                case "IDS_DaylightSavingTime":
                    result = "夏令时";
                    break;
                // Day, hour, minute and second units are separate keys ("IDS_Days", "IDS_Hours",
                // "IDS_Minutes", "IDS_Seconds"). The method builds no counted or plural forms, so
                // a caller showing a number with a unit joins the two itself.
                case "IDS_Days":
                    result = "天";
                    break;
                case "IDS_DefaultValue":
                    result = "默认值";
                    break;
                // Four keys share this text: "IDS_Delete", "IDS_Remove", "IDS_M_Delete" and
                // "IDS_M_Remove". A log of returned texts cannot show which action was labelled.
                case "IDS_Delete":
                    result = "删除";
                    break;
                // The placeholder sits at the end: string.Format with the argument "X" gives
                // "删除X". Assigning the unformatted text to a label would show the literal "{0}" to
                // the user.
                case "IDS_Delete2":
                    result = "删除{0}";
                    break;
                // Like "IDS_Delete2" it needs exactly one argument. "IDS_Delete" and
                // "IDS_DeleteAll" therefore differ in how they must be called, not only in
                // wording.
                case "IDS_DeleteAll":
                    // Same {0} rule: the argument is inserted after the fixed text.
                    result = "删除所有{0}";
                    break;
                case "IDS_Description":
                    result = "描述";
                    break;
                case "IDS_DescriptionExecuteScene":
                    result = "执行场景";
                    break;
                case "IDS_DetectedDifferences":
                    result = "探测到差异";
                    break;
                // Seven keys return this text: "IDS_L_Device", "IDS_N_InputDevice",
                // "IDS_N_OutputDevice", "IDS_C_RealDevice", "IDS_P_OutputTitle",
                // "IDS_P_OriginalDevice" and "IDS_L_FilterDevice". The L_ key sits among
                // unprefixed ones, which has no effect on matching.
                case "IDS_L_Device":
                    result = "设备";
                    break;
                // The plain count label. "IDS_L_NumberOfDevices" adds a "({0})" placeholder to the
                // same two words, so the two are not interchangeable once string.Format is used.
                case "IDS_Device_Count":
                    result = "设备数量";
                    break;
                case "IDS_DeviceIndex":
                    result = "设备索引";
                    break;
                // Same text as "IDS_P_DeviceType" and "IDS_P_ComType". Three keys, one displayed
                // phrase.
                case "IDS_DeviceType":
                    result = "设备类型";
                    break;
                case "IDS_Diagnose":
                    result = "诊断";
                    break;
                case "IDS_DiagnoseAddCurrentProject":
                    result = "添加当前项目";
                    break;
                case "IDS_DiagnoseFilePath":
                    result = "诊断文件路径";
                    break;
                case "IDS_DiagnoseInfo":
                    result = "诊断信息";
                    break;
                case "IDS_DiagnoseStepAddFiles":
                    // The {0} sits mid-text, so the argument is wrapped by the surrounding words.
                    result = "添加{0}文件";
                    break;
                // Same text as "IDS_Clear". The diagnose step keys that follow are separate
                // lookups; this method imposes no order among them, so any step sequence shown to
                // the user comes from the caller.
                case "IDS_DiagnoseStepCleanUp":
                    result = "清除";
                    break;
                case "IDS_DiagnoseStepCloseZip":
                    result = "关闭压缩文件";
                    break;
                case "IDS_DiagnoseStepCollectSystemInfo":
                    result = "收集系统信息";
                    break;
                case "IDS_DiagnoseStepCreateZip":
                    result = "创建压缩文件";
                    break;
                case "IDS_Different":
                    result = "不同的";
                    break;
                // Four keys return this text: "IDS_Disabled", "IDS_Status_NotAvailable",
                // "IDS_V_Nothing" and "IDS_V_Disabled". "IDS_V_Disable", one letter shorter, gives
                // a different two-character text.
                case "IDS_Disabled":
                    result = "无效的";
                    break;
                case "IDS_DischargeLamp":
                    result = "放电灯";
                    break;
                case "IDS_Domain":
                    result = "域名";
                    break;
                case "IDS_DoNotUnplug":
                    result = "不要拔掉设备插头";
                    break;
                // Four keys share this text: "IDS_Down", "IDS_V_Scale", "IDS_V_DimmingDown" and
                // "IDS_V_Down". Its counterpart "IDS_Up" is shared by three keys.
                case "IDS_Down":
                    result = "调暗";
                    break;
                // Keys with the E_ infix are ordinary keys. An unknown error key, like any miss,
                // returns the key itself, so the user sees the raw identifier rather than an empty
                // message, and the flag turns false.
                case "IDS_E_ControllerStop":
                    result = "控制器无法停止";
                    break;
                case "IDS_E_InvalidValue":
                    result = "无效值";
                    break;
                case "IDS_E_NotValidUpdateFile":
                    result = "不是有效的更新文件";
                    break;
                case "IDS_E_PasswordChange":
                    result = "控制器密码没有变更";
                    break;
                case "IDS_E_StartingProcess":
                    result = "启动过程错误";
                    break;
                case "IDS_EmergencyLight":
                    result = "紧急照明";
                    break;
                // Returns the same text as "IDS_Encoders" next. Singular and plural collapse to
                // one output here as well.
                case "IDS_Encoder":
                    result = "编码器";
                    break;
                case "IDS_Encoders":
                    result = "编码器";
                    break;
                case "IDS_Entry":
                    result = "入口";
                    break;
                case "IDS_Error":
                    result = "错误";
                    break;
                // A hit returns the four characters "EULA", while a miss on a misspelt key returns
                // the whole key, at least eight characters starting with "IDS_". The flag, not the
                // script of the text, tells the two cases apart.
                case "IDS_EULA":
                    result = "EULA";
                    break;
                case "IDS_EulaFileName":
                    // Returns a file name rather than display text, and the name is not
                    // translated.
                    result = "Calvarix EULA English.rtf";
                    break;
                // Same text as "IDS_Events" a few entries below. The event-related keys that add a
                // second word, such as "IDS_EventLightLevel", are distinct literals.
                case "IDS_Event":
                    result = "事件";
                    break;
                case "IDS_EventLightLevel":
                    result = "亮度水平";
                    break;
                case "IDS_Events":
                    result = "事件";
                    break;
                case "IDS_EventTime":
                    result = "相对时间";
                    break;
                case "IDS_ExploreDiagnoseFilePath":
                    result = "搜索诊断文件路径";
                    break;
                // The slash joins two alternatives in one label. A single string is returned, not
                // two, and nothing here picks either alternative.
                case "IDS_ExtendedSettings":
                    result = "显示/隐藏扩展设置";
                    break;
                case "IDS_File":
                    result = "文件";
                    break;
                // A description and the "*.bin" pattern joined by one bar, giving one
                // description–pattern pair. This entry and the next each name a single extension,
                // so a dialog built from either shows only that file type.
                case "IDS_Filter_FirmwareBin":
                    result = "固件文件(*.bin)|*.bin";
                    break;
                case "IDS_Filter_FirmwareUpdate":
                    // The filter follows the Windows Forms file dialog form "description|pattern".
                    // The part before the bar is shown to the user, and the part after it selects
                    // the files. If FileDialog.Filter is given text whose bars do not pair
                    // description with pattern, it throws ArgumentException.
                    result = "固件文件(*.ofw)|*.ofw";
                    break;
                // A dialog-title text, not a filter. It contains no bar and must not be passed
                // where a filter string is expected.
                case "IDS_Firmware_Open":
                    result = "打开固件二进制输入文件";
                    break;
                // Firmware file keys run from 1 to 5 without padding. A key built with any other
                // number is unresolved.
                case "IDS_FirmwareFile1":
                    result = "固件文件1";
                    break;
                case "IDS_FirmwareFile2":
                    result = "固件文件2";
                    break;
                case "IDS_FirmwareFile3":
                    result = "固件文件3";
                    break;
                case "IDS_FirmwareFile4":
                    result = "固件文件4";
                    break;
                case "IDS_FirmwareFile5":
                    result = "固件文件5";
                    break;
                // The plural label without a digit. It is separate from the numbered
                // "IDS_FirmwareFile1" to "IDS_FirmwareFile5" above, so appending a number to this
                // key yields a different lookup.
                case "IDS_FirmwareFiles":
                    result = "固件文件";
                    break;
                case "IDS_FirmwareUpdate":
                    result = "固件更新";
                    break;
                case "IDS_FirmwareUpdateFinished":
                    result = "固件更新结束";
                    break;
                // Contains full-width exclamation marks, parentheses, a comma and a question mark.
                // None of them is a brace, so string.Format returns the text unchanged.
                case "IDS_FirmwareUpdateWarning":
                    result = "警告！在固件更新过程中，请保证设备正常供电，否则设备可能不可用（变砖）！请确认是否继续？";
                    break;
                // The too-new, too-old and wrong-hardware messages are three separate keys with
                // three texts. The method compares no version numbers; it only hands back the
                // message the caller picks.
                case "IDS_FirmwareVersionTooNew":
                    result = "固件版本太新";
                    break;
                case "IDS_FirmwareVersionTooOld":
                    result = "固件版本太旧";
                    break;
                case "IDS_FirmwareWrongHardware":
                    result = "固件版本与硬件不匹配";
                    break;
                case "IDS_FluorescentLamp":
                    result = "荧光灯";
                    break;
                // Day keys use the English names exactly as DayOfWeek.ToString() spells them, so
                // "IDS_" + DayOfWeek.Friday.ToString() forms this key, and adding "Short" forms
                // the next. All seven days have both a full and a short entry in this table.
                case "IDS_Friday":
                    result = "星期五";
                    break;
                case "IDS_FridayShort":
                    result = "周五";
                    break;
                case "IDS_Function":
                    result = "功能";
                    break;
                // Same text as "IDS_VersionFirmware" and "IDS_P_FirmwareVersion". "IDS_L_Firmware"
                // gives a shorter text without the version word.
                case "IDS_FWVersion":
                    result = "固件版本";
                    break;
                case "IDS_GearState":
                    result = "装置状态";
                    break;
                // A single label. "IDS_L_GlobalSetting" and "IDS_L_GeneralProperties" start with
                // the same two characters but are separate literals.
                case "IDS_General":
                    result = "常规";
                    break;
                // The text here is not the same as the one for "IDS_P_GeometryFactor". The shared
                // English stem does not mean a shared translation.
                case "IDS_Geometry":
                    result = "调整系数";
                    break;
                case "IDS_GeometryMeasurementFinished":
                    result = "调整系数校准成功，现在请调整到需要的亮度值";
                    break;
                // The 12T keys cover Left_1 to Left_6, Right_1 to Right_6 and Bottom. The 6T keys
                // further down stop at 3 on each side. A side/number pair outside these ranges is
                // unresolved.
                case "IDS_GlassTouch_12T":
                    result = "GT 12T";
                    break;
                // Same text as "IDS_GlassTouch_6T_Bottom". The bottom button has one key per panel
                // type and no number.
                case "IDS_GlassTouch_12T_Bottom":
                    result = "底部";
                    break;
                // The 12T texts are a side character followed by an ASCII digit, and the digit
                // matches the one at the end of the key, so "IDS_GlassTouch_12T_Left_4" returns
                // "左4".
                case "IDS_GlassTouch_12T_Left_1":
                    result = "左1";
                    break;
                case "IDS_GlassTouch_12T_Left_2":
                    result = "左2";
                    break;
                case "IDS_GlassTouch_12T_Left_3":
                    result = "左3";
                    break;
                case "IDS_GlassTouch_12T_Left_4":
                    result = "左4";
                    break;
                case "IDS_GlassTouch_12T_Left_5":
                    result = "左5";
                    break;
                case "IDS_GlassTouch_12T_Left_6":
                    result = "左6";
                    break;
                case "IDS_GlassTouch_12T_Right_1":
                    result = "右1";
                    break;
                case "IDS_GlassTouch_12T_Right_2":
                    result = "右2";
                    break;
                case "IDS_GlassTouch_12T_Right_3":
                    result = "右3";
                    break;
                case "IDS_GlassTouch_12T_Right_4":
                    result = "右4";
                    break;
                case "IDS_GlassTouch_12T_Right_5":
                    result = "右5";
                    break;
                case "IDS_GlassTouch_12T_Right_6":
                    result = "右6";
                    break;
                // The model code comes back as Latin text, "GT 6T", which is six characters long.
                // The 6TR entry further on appends a space and an R.
                case "IDS_GlassTouch_6T":
                    result = "GT 6T";
                    break;
                case "IDS_GlassTouch_6T_Bottom":
                    result = "底部";
                    break;
                // Unlike the 12T entries, these texts contain no digit. Index 1, 2 and 3 on each
                // side map to top, middle and bottom, so "IDS_GlassTouch_6T_Left_2" returns "左中".
                case "IDS_GlassTouch_6T_Left_1":
                    result = "左上";
                    break;
                case "IDS_GlassTouch_6T_Left_2":
                    result = "左中";
                    break;
                case "IDS_GlassTouch_6T_Left_3":
                    result = "左下";
                    break;
                case "IDS_GlassTouch_6T_Right_1":
                    result = "右上";
                    break;
                case "IDS_GlassTouch_6T_Right_2":
                    result = "右中";
                    break;
                case "IDS_GlassTouch_6T_Right_3":
                    result = "右下";
                    break;
                // No per-button keys for this variant appear in the table, so a key such as
                // "IDS_GlassTouch_6TR_Left_1" is unresolved and comes back unchanged.
                case "IDS_GlassTouch_6TR":
                    result = "GT 6T R";
                    break;
                case "IDS_Group":
                    result = "分组";
                    break;
                case "IDS_Groups":
                    result = "分组";
                    break;
                // The slash joins two names for the same code in one string. "IDS_P_Gtin" returns
                // only the Latin abbreviation, and "IDS_P_OemGtin" puts OEM and a space in front
                // of this text.
                case "IDS_GTIN":
                    result = "GTIN/产品代码";
                    break;
                case "IDS_HalogenLamp":
                    result = "卤素灯";
                    break;
                case "IDS_Hardware":
                    result = "硬件";
                    break;
                // Hardware-model entries return Latin text that reads the same in every language.
                // As with other untranslated values, only the flag shows that the lookup hit.
                case "IDS_HardwareMagic":
                    result = "Magic";
                    break;
                case "IDS_HardwareMagicv2":
                    result = "Magic v2";
                    break;
                case "IDS_HardwareProfessional4Ports512MB":
                    result = "DALI PRO CONT-4";
                    break;
                case "IDS_HardwareProfessional4Ports512RTC":
                    result = "DALI PRO CONT-4 RTC";
                    break;
                case "IDS_Hint":
                    result = "提示";
                    break;
                case "IDS_Homepage":
                    result = "首页";
                    break;
                case "IDS_HomepageSyrovio":
                    result = "www.vendor-homepage.example";
                    break;
                case "IDS_Hours":
                    result = "小时";
                    break;
                case "IDS_IlluminancemeterValue":
                    result = "来自照度计的值";
                    break;
                case "IDS_Import":
                    result = "导入";
                    break;
                case "IDS_IncandescentLamp":
                    result = "白炽灯";
                    break;
                case "IDS_Information":
                    result = "信息";
                    break;
                // Same text as "IDS_L_Input". The plural key and the L_ key cannot be told apart
                // from their output.
                case "IDS_Inputs":
                    result = "输入";
                    break;
                // Contains the Latin ".Net" with a leading dot and a space on each side. It is
                // fixed text, and no runtime version is queried here.
                case "IDS_InstalledDotNetVersions":
                    result = "已安装的 .Net 版本";
                    break;
                case "IDS_Invalid":
                    result = "无效";
                    break;
                // Shares its text with "IDS_AdjRegState_BallastLampFailure" and the two other
                // lamp-failure keys. Four cases have to be kept in step if the wording changes.
                case "IDS_LampFailure":
                    result = "灯具故障";
                    break;
                case "IDS_LanDevicesShared":
                    result = "共享局域网内的设备";
                    break;
                case "IDS_LanDevicesUsed":
                    result = "局域网内使用已使用的设备";
                    break;
                // Same text as "IDS_M_Language". Changing the language lookup itself is not
                // possible from here, because this method only serves the Chinese table.
                case "IDS_Language":
                    result = "语言";
                    break;
                case "IDS_Led":
                    result = "发光二极管";
                    break;
                case "IDS_License":
                    result = "许可证";
                    break;
                case "IDS_LightCmdAutomatic":
                    result = "自动调光指令";
                    break;
                // One of several single-character results; its string Length is 1. Layout that
                // sizes controls from text length will give it very little width.
                case "IDS_LightCmdManual":
                    result = "光";
                    break;
                case "IDS_LightlevelAdditionalLight":
                    result = "注意：没有额外的光线时无法达到该照度";
                    break;
                case "IDS_LightLevelMeasurementError":
                    result = "照度测量错误";
                    break;
                case "IDS_LightLevelMeasurementFinished":
                    result = "照度测量成功完成";
                    break;
                // Same text as "IDS_L_InputLight". The lower-case s in "Lightsensor" is part of
                // the key and must match exactly.
                case "IDS_Lightsensor":
                    result = "光感应器";
                    break;
                // The full-width parentheses are ordinary characters (U+FF08 and U+FF09). A search
                // for ASCII '(' does not find them.
                case "IDS_LoadShed":
                    result = "负载限制（高峰限电）";
                    break;
                case "IDS_Maybe":
                    result = "可能";
                    break;
                case "IDS_MeasureGeometry":
                    result = "调整参数校准";
                    break;
                case "IDS_MeasureLightLevel":
                    result = "固定照度值";
                    break;
                case "IDS_Measurement":
                    result = "测量";
                    break;
                case "IDS_MeasurementFinished":
                    result = "测量完成";
                    break;
                case "IDS_MeasurementNotOK":
                    result = "测量失败";
                    break;
                case "IDS_MeasurementStart":
                    result = "开始测量";
                    break;
                // Same text as "IDS_P_Minute". "IDS_P_OnlyMinutes" is a longer, separate phrase.
                case "IDS_Minutes":
                    result = "分钟";
                    break;
                case "IDS_Mix":
                    result = "超过一种设备类型";
                    break;
                case "IDS_Monday":
                    result = "星期一";
                    break;
                case "IDS_MondayShort":
                    result = "周一";
                    break;
                // Same text as "IDS_P_IdName". A name label only; this method checks no name for
                // validity or uniqueness.
                case "IDS_Name":
                    result = "名称";
                    break;
                case "IDS_NameAlreadyExists":
                    result = "该名称已经存在";
                    break;
                case "IDS_NameInvalid":
                    result = "名称无效";
                    break;
                // Same text as "IDS_M_ProjectNew". The menu key and the plain key give one
                // displayed phrase.
                case "IDS_NewProject":
                    result = "新建项目";
                    break;
                // "IDS_No" and "IDS_Yes" are single-character texts that sit far apart in the
                // table; their positions have no effect on the lookup.
                case "IDS_No":
                    result = "否";
                    break;
                case "IDS_No_Device":
                    result = "没有设备";
                    break;
                case "IDS_NoConfigurationOnController":
                    result = "控制器中无配置文件";
                    break;
                // Capitalised form. The lower-case "IDS_none" further down is a distinct key,
                // because matching is case-sensitive.
                case "IDS_None":
                    result = "无";
                    break;
                case "IDS_NoSerialNumber":
                    result = "没有序列号";
                    break;
                // The key is spelt with a lower-case c after "Not", so "IDS_NotConnected" is a
                // different string and misses.
                case "IDS_Notconnected":
                    result = "连接失败";
                    break;
                case "IDS_NotCreated":
                    result = "创建失败";
                    break;
                case "IDS_NotUsed":
                    result = "未被使用";
                    break;
                case "IDS_Number":
                    result = "数字";
                    break;
                // "IDS_Off" and "IDS_On" are single characters. "IDS_V_On" repeats the On text,
                // while no V_ key returns the Off character.
                case "IDS_Off":
                    result = "关";
                    break;
                case "IDS_Offline":
                    result = "离线";
                    break;
                // "IDS_OK", with two capital letters, and "IDS_B_Ok" both give this text. A lookup
                // for "IDS_Ok" matches neither and falls to the default branch.
                case "IDS_OK":
                    result = "好的";
                    break;
                case "IDS_On":
                    result = "开";
                    break;
                // Same text as "IDS_P_IsOnline". "IDS_Offline" has its own two-character text;
                // there is no P_ offline key.
                case "IDS_Online":
                    result = "在线";
                    break;
                // Five keys share this text: "IDS_Open", "IDS_State_Open", "IDS_C_SwitchOn",
                // "IDS_P_SwitchOn" and "IDS_M_ProjectOpen".
                case "IDS_Open":
                    result = "打开";
                    break;
                // Like "IDS_EulaFileName", the result is a file name in Latin with a space and an
                // ".rtf" extension, returned as it stands. "IDS_ReleaseFileName" follows the same
                // pattern.
                case "IDS_OssFileName":
                    result = "OSS English.rtf";
                    break;
                case "IDS_OutputDirectory":
                    result = "输出目录";
                    break;
                case "IDS_Overloaded":
                    result = "过载";
                    break;
                // Three keys give this text: "IDS_Panel_Report", "IDS_Report" and
                // "IDS_LP_ReportHtml". "IDS_ReportCreate" and "IDS_ReportSave" add a verb.
                case "IDS_Panel_Report":
                    result = "报告";
                    break;
                case "IDS_Parameter":
                    result = "参数";
                    break;
                // Three keys give this text: "IDS_Password", "IDS_P_PassWord" and
                // "IDS_P_AppliedPassword". The capital W in "IDS_P_PassWord" is part of its key,
                // and "IDS_P_Password" would miss.
                case "IDS_Password":
                    result = "密码";
                    break;
                // Same text as "IDS_M_PasswordSet". The many PasswordController entries that
                // follow each carry a complete phrase; none is assembled from parts.
                case "IDS_PasswordController":
                    result = "控制器密码";
                    break;
                case "IDS_PasswordControllerChange":
                    result = "修改控制器密码";
                    break;
                case "IDS_PasswordControllerChanged":
                    result = "控制器密码修改成功";
                    break;
                case "IDS_PasswordControllerDeleted":
                    result = "控制器密码已移除";
                    break;
                case "IDS_PasswordControllerEnter":
                    result = "输入控制器密码";
                    break;
                case "IDS_PasswordControllerInvalid":
                    result = "无效的控制器密码";
                    break;
                case "IDS_PasswordControllerNewEnter":
                    result = "输入新的控制器密码";
                    break;
                case "IDS_PasswordControllerResetConfirm":
                    result = "确认重置控制器密码";
                    break;
                // The two reset variants put their qualifier in ASCII parentheses, unlike the
                // full-width ones used in many other texts. A search for ASCII '(' finds these but
                // not U+FF08.
                case "IDS_PasswordControllerResetDirect":
                    result = "重置控制器密码(直接)";
                    break;
                case "IDS_PasswordControllerResetFile":
                    result = "重置控制器密码(文件)";
                    break;
                case "IDS_PasswordControllerResetRequest":
                    result = "请求控制器密码重置";
                    break;
                case "IDS_PasswordCurrent":
                    result = "当前密码";
                    break;
                case "IDS_PasswordNew":
                    result = "新密码";
                    break;
                case "IDS_PasswordNewRepeat":
                    result = "重复新密码";
                    break;
                // A message only. Nothing in this method compares passwords, so any mismatch check
                // lives with the caller.
                case "IDS_PasswordNotEqual":
                    result = "密码不相同";
                    break;
                // The not-set and set protection messages are a pair of separate keys. The caller
                // chooses between them, and the method keeps no record of protection state.
                case "IDS_PasswordStateNotSet":
                    result = "控制器没有密码保护";
                    break;
                case "IDS_PasswordStateSet":
                    result = "控制器有密码保护";
                    break;
                case "IDS_PhysicalMinLevel":
                    result = "最小物理亮度值";
                    break;
                case "IDS_Pirsensor":
                    result = "红外线感应器";
                    break;
                case "IDS_PlugAndPlay":
                    result = "即插即用";
                    break;
                // Four keys give this text: "IDS_Port", "IDS_Ports", "IDS_P_Port" and
                // "IDS_C_Ports". The per-port texts with a letter are separate entries.
                case "IDS_Port":
                    result = "端口";
                    break;
                case "IDS_Ports":
                    result = "端口";
                    break;
                case "IDS_Print":
                    result = "打印";
                    break;
                case "IDS_Priority":
                    result = "优先级";
                    break;
                case "IDS_Product":
                    result = "产品";
                    break;
                // Three keys share this text: "IDS_ProductName", "IDS_P_GtinText" and
                // "IDS_P_GtinInfo".
                case "IDS_ProductName":
                    result = "产品名称";
                    break;
                // Same text as "IDS_L_Property". "IDS_P_Type" and other P_ keys keep their own
                // words.
                case "IDS_Property":
                    result = "属性";
                    break;
                case "IDS_PropertyColourTemperatureDontChange":
                    result = "色温不可改变";
                    break;
                case "IDS_PropertyLevelDontChange":
                    result = "亮度不可改变";
                    break;
                // The four push-button keys A to D return colour names, not letters, so a caller
                // cannot recover the letter from the text. Lower-case letters and letters after D
                // have no entries.
                case "IDS_Pushbutton_A":
                    result = "紫";
                    break;
                case "IDS_Pushbutton_B":
                    result = "粉";
                    break;
                case "IDS_Pushbutton_C":
                    result = "橙";
                    break;
                case "IDS_Pushbutton_D":
                    result = "白";
                    break;
                // Same text as "IDS_L_Buttoncoupler", whose lower-case c must be matched exactly.
                case "IDS_PushbuttonCoupler":
                    result = "按键耦合器";
                    break;
                case "IDS_PushbuttonPb":
                    result = "按键";
                    break;
                // Same text as "IDS_P_RandomAddress". A label only; no address is produced here.
                case "IDS_RandomAddress":
                    result = "随机地址";
                    break;
                case "IDS_ReferenceBallast":
                    result = "参考驱动器";
                    break;
                case "IDS_ReferenceBallastValueInvalid":
                    result = "无效的驱动器值";
                    break;
                // Three keys give this text: "IDS_Regulation", "IDS_N_ActionRegulationLightList"
                // and "IDS_V_StartRegulation". The scaled variants add words in front.
                case "IDS_Regulation":
                    result = "恒照度控制";
                    break;
                case "IDS_RegulationActivate":
                    result = "上传配置才能使这些数值生效";
                    break;
                case "IDS_Relay":
                    result = "继电器";
                    break;
                case "IDS_RelayInternal":
                    result = "内置继电器";
                    break;
                // Shares its text with "IDS_Delete" and the two M_ variants, so remove and delete
                // read the same to the user.
                case "IDS_Remove":
                    result = "删除";
                    break;
                case "IDS_Repeat":
                    result = "重复";
                    break;
                case "IDS_Report":
                    result = "报告";
                    break;
                case "IDS_ReportCreate":
                    result = "创建报告";
                    break;
                case "IDS_ReportGoToTop":
                    result = "移到开始处";
                    break;
                case "IDS_ReportSave":
                    result = "保存报告";
                    break;
                case "IDS_ResetDevice":
                    result = "重置设备";
                    break;
                // The three restart entries are complete sentences. None takes an argument, and
                // none restarts anything; they are only texts.
                case "IDS_RestartSoftware":
                    result = "同时重启软件";
                    break;
                case "IDS_RestartSoftwareLanguage":
                    result = "重启程序以便使用选择的语言";
                    break;
                case "IDS_RestartSoftwareRestoreLayout":
                    result = "重启程序以便显示恢复后的布局";
                    break;
                case "IDS_Result":
                    result = "结果";
                    break;
                // Latin letters, a space and three characters. Six keys return exactly this
                // string, among them "IDS_T_ComTypeSliderRgb", "IDS_T_GroupMixRgb", "IDS_L_Rgb"
                // and "IDS_P_VisibleRgb".
                case "IDS_RGB":
                    result = "RGB 红绿蓝";
                    break;
                case "IDS_RTC":
                    result = "定时器";
                    break;
                case "IDS_RtcNotSupported":
                    result = "不支持定时器";
                    break;
                case "IDS_RtcNotSupportedHelp":
                    result = "请使用DALI PRO CONT-4 RTC 型号 或者 从配置里删除定时器功能";
                    break;
                // Three keys give this text: "IDS_RtcTime", "IDS_Time" and "IDS_P_Time".
                // "IDS_L_RtcTime" is a separate key with a longer text.
                case "IDS_RtcTime":
                    result = "时间";
                    break;
                case "IDS_Saturday":
                    result = "星期六";
                    break;
                case "IDS_SaturdayShort":
                    result = "周六";
                    break;
                // Four keys give this text: "IDS_Scene", "IDS_Scenes", "IDS_P_Scene" and
                // "IDS_LP_Scenes". The numbered scene entries below append a digit with no space.
                case "IDS_Scene":
                    result = "场景";
                    break;
                // Scene keys use two-digit numbers from 01 to 05. A key built as "IDS_Scene_1" or
                // "IDS_Scene_06" is unresolved and comes back as the key itself.
                case "IDS_Scene_01":
                    result = "场景1";
                    break;
                case "IDS_Scene_02":
                    result = "场景2";
                    break;
                case "IDS_Scene_03":
                    result = "场景3";
                    break;
                case "IDS_Scene_04":
                    result = "场景4";
                    break;
                case "IDS_Scene_05":
                    result = "场景5";
                    break;
                case "IDS_Scenes":
                    result = "场景";
                    break;
                case "IDS_SceneStepping":
                    result = "切到下一个场景";
                    break;
                case "IDS_SearchBallasts":
                    result = "搜索驱动器";
                    break;
                case "IDS_SearchCanceled":
                    result = "搜索已取消";
                    break;
                case "IDS_SearchCouplers":
                    result = "搜索耦合器";
                    break;
                // Same text as "IDS_L_SecondsUnits". A one-character unit that the caller appends
                // after a number.
                case "IDS_Seconds":
                    result = "秒";
                    break;
                case "IDS_Selected":
                    result = "已选择的";
                    break;
                case "IDS_Send":
                    result = "发送";
                    break;
                case "IDS_SendFirmwareToDevice":
                    result = "发送固件到设备中";
                    break;
                // Same text as "IDS_Sensors". The sensor-specific entries that follow are complete
                // phrases.
                case "IDS_Sensor":
                    result = "感应器";
                    break;
                case "IDS_SensorAverageValue":
                    result = "平均感应器值";
                    break;
                case "IDS_SensorCoupler":
                    result = "感应器耦合器";
                    break;
                case "IDS_SensorLevelDifferenceInsufficient":
                    result = "感应器测得的照度变化太小";
                    break;
                // Same text as "IDS_P_SensorValue". "IDS_SensorAverageValue" adds a qualifier and
                // is separate.
                case "IDS_SensorMeasurementValue":
                    result = "感应器测量值";
                    break;
                case "IDS_Sensors":
                    result = "感应器";
                    break;
                case "IDS_SensorValueInvalid":
                    result = "无效的感应器值";
                    break;
                case "IDS_Sequence":
                    result = "顺序变光";
                    break;
                // Same text as "IDS_P_VisibleSequencer". "IDS_Sequence" just above gives a
                // shorter, different text.
                case "IDS_Sequencer":
                    result = "顺序变光步进";
                    break;
                // Three keys give this text: "IDS_Serial", "IDS_SerialNumber" and
                // "IDS_P_SerialNumber". "IDS_P_OemSerial" and "IDS_P_DaliSerialNumber" add a
                // prefix.
                case "IDS_Serial":
                    result = "序列号";
                    break;
                case "IDS_SerialNumber":
                    result = "序列号";
                    break;
                case "IDS_ServiceMode":
                    result = "服务模式";
                    break;
                // The unit in square brackets is literal. Square brackets, unlike braces, mean
                // nothing to string.Format, so this text formats to itself.
                case "IDS_SettlingTime":
                    result = "变量 [ms]";
                    break;
                // The same word as the entry above with a different bracketed unit. The two texts
                // differ only in the two Latin letters inside the brackets.
                case "IDS_SettlingTimeTe":
                    result = "变量 [Te]";
                    break;
                case "IDS_Shortaddress":
                    result = "短地址";
                    break;
                case "IDS_ShortCircuit":
                    result = "短路";
                    break;
                // A unit in full-width parentheses. Like the bracketed units above, it is fixed
                // text and no size is inserted.
                case "IDS_SizeBytes":
                    result = "大小（字节）";
                    break;
                // Same text as "IDS_N_ActionSliderLightList". The slider-with-qualifier entries
                // further down are separate phrases.
                case "IDS_Slider":
                    result = "滑动条";
                    break;
                case "IDS_Start":
                    result = "开始";
                    break;
                // Same text as "IDS_B_StartUpdate". "IDS_Update" returns a longer phrase.
                case "IDS_StartUpdate":
                    result = "开始更新";
                    break;
                // Four keys share this text: "IDS_State", "IDS_Status", "IDS_C_State" and
                // "IDS_T_State".
                case "IDS_State":
                    result = "状态";
                    break;
                // "IDS_State_Open" returns the same text as "IDS_Open", while this closed form
                // ends in 的 and differs from "IDS_B_Close".
                case "IDS_State_Closed":
                    result = "关闭的";
                    break;
                case "IDS_State_Open":
                    result = "打开";
                    break;
                case "IDS_StateCurrent":
                    result = "当前状态";
                    break;
                case "IDS_Status":
                    result = "状态";
                    break;
                // Shares its text with "IDS_Disabled", "IDS_V_Nothing" and "IDS_V_Disabled".
                case "IDS_Status_NotAvailable":
                    result = "无效的";
                    break;
                // Same text as "IDS_L_Steps". "IDS_P_StepCount" is a separate key with a different
                // phrase.
                case "IDS_Steps":
                    result = "步骤";
                    break;
                // Five keys share this text: "IDS_Stop", "IDS_WizardStop", "IDS_B_Stop",
                // "IDS_L_Stop" and "IDS_V_Stop".
                case "IDS_Stop":
                    result = "停止";
                    break;
                case "IDS_StoreLightLevel":
                    result = "保存亮度值";
                    break;
                case "IDS_Success":
                    result = "成功";
                    break;
                case "IDS_Sunday":
                    result = "星期天";
                    break;
                case "IDS_SundayShort":
                    result = "周日";
                    break;
                // Six keys return this text: "IDS_Switch", "IDS_N_CouplerSwitch",
                // "IDS_N_ActionSwitchLightList", "IDS_P_SupportDeviceType7", "IDS_V_Switch" and
                // "IDS_L_KnxSwitch".
                case "IDS_Switch":
                    result = "开关";
                    break;
                case "IDS_SwitchedOffDaliPorts":
                    result = "关闭所有DALI端口";
                    break;
                // An instruction in several steps separated by full-width commas. The Latin USB is
                // fixed text, and the method reads no device state.
                case "IDS_SwitchOffDevice":
                    result = "拔出USB，关闭电源，等待几秒后，再次接通电源";
                    break;
                // Same text as "IDS_V_Toggle". The toggle texts with a qualifier all start with
                // these same four characters.
                case "IDS_SwitchToggle":
                    result = "开关循环";
                    break;
                case "IDS_Thursday":
                    result = "星期四";
                    break;
                case "IDS_ThursdayShort":
                    result = "周四";
                    break;
                case "IDS_Time":
                    result = "时间";
                    break;
                case "IDS_TimeStart":
                    result = "起始时间";
                    break;
                // The separator is a full-width colon (U+FF1A), not ASCII ':'. Code that splits on
                // ':' gets this text back whole.
                case "IDS_TimeStartUnit":
                    result = "小时：分钟";
                    break;
                // Same text as "IDS_P_Title". "IDS_P_TitleFull" adds two characters.
                case "IDS_Title":
                    result = "标题";
                    break;
                case "IDS_TouchpanelTP":
                    result = "触控屏";
                    break;
                case "IDS_Tuesday":
                    result = "星期二";
                    break;
                case "IDS_TuesdayShort":
                    result = "周二";
                    break;
                // Same text as "IDS_P_Type". "IDS_DeviceType" is a separate phrase.
                case "IDS_Type":
                    result = "类型";
                    break;
                case "IDS_Unknown":
                    result = "未知";
                    break;
                // Three keys share this text: "IDS_Up", "IDS_V_DimmingUp" and "IDS_V_Up".
                case "IDS_Up":
                    result = "调亮";
                    break;
                case "IDS_Update":
                    result = "开始固件更新";
                    break;
                case "IDS_UpdateFile_Directory":
                    result = "固件更新文件目录";
                    break;
                case "IDS_UpdateFile_Open":
                    result = "打开固件更新文件";
                    break;
                case "IDS_Upload":
                    result = "上传配置";
                    break;
                case "IDS_UploadCanceled":
                    result = "上传取消";
                    break;
                case "IDS_Usage":
                    result = "使用方法";
                    break;
                case "IDS_UserName":
                    result = "用户名";
                    break;
                // Four keys share this text: "IDS_Value", "IDS_Values", "IDS_L_Value" and
                // "IDS_P_Value".
                case "IDS_Value":
                    result = "值";
                    break;
                case "IDS_Values":
                    result = "值";
                    break;
                case "IDS_Version":
                    result = "版本";
                    break;
                // The four beta notices are four keys with four texts, numbered 1 to 4 without
                // padding. Showing all four takes four lookups, and "IDS_VersionBeta0" or
                // "IDS_VersionBeta5" would miss.
                case "IDS_VersionBeta1":
                    result = "这是测试版本！";
                    break;
                case "IDS_VersionBeta2":
                    result = "使用风险自负！";
                    break;
                case "IDS_VersionBeta3":
                    result = "此软件不允许对外分发！";
                    break;
                case "IDS_VersionBeta4":
                    result = "该版本没有任何担保也无服务支持！";
                    break;
                case "IDS_VersionBetaExpired":
                    // The {0} placeholder takes the value that ends the text's sentence.
                    // Formatting it with no argument throws FormatException.
                    result = "该版本自{0}已经过期";
                    break;
                case "IDS_VersionFirmware":
                    result = "固件版本";
                    break;
                // The major and minor version labels are separate keys. Neither reads or formats a
                // version number.
                case "IDS_VersionMajor":
                    result = "主版本号";
                    break;
                case "IDS_VersionMinor":
                    result = "次版本号";
                    break;
                case "IDS_VersionSoftware":
                    result = "软件版本号";
                    break;
                case "IDS_Warning":
                    result = "警告";
                    break;
                case "IDS_Warning_SystemFailureLevelGlobalChanged":
                    result = "在与紧急照明有关安装项目中，请注意系统失效时引起的亮度改变";
                    break;
                case "IDS_Wednesday":
                    result = "星期三";
                    break;
                case "IDS_WednesdayShort":
                    result = "周三";
                    break;
                case "IDS_WindowsVersion":
                    result = "操作系统";
                    break;
                case "IDS_Yes":
                    result = "是";
                    break;
                // Three keys give this text: "IDS_Zone", "IDS_Zones" and "IDS_P_Regions".
                case "IDS_Zone":
                    result = "区域";
                    break;
                case "IDS_Zones":
                    result = "区域";
                    break;
                // From here on the keys are no longer in alphabetical order. To find out whether a
                // key exists, search for its exact quoted text rather than scanning by position.
                case "IDS_AddressFilter":
                    result = "地址筛选";
                    break;
                case "IDS_ArcPwrCtrlCmd":
                    result = "电弧功率控制命令";
                    break;
                case "IDS_Available":
                    result = "可用的";
                    break;
                case "IDS_Broadcast":
                    result = "广播";
                    break;
                // Same text as the clean-up diagnose step key. Two unrelated keys, one word.
                case "IDS_Clear":
                    result = "清除";
                    break;
                case "IDS_Columns":
                    result = "列";
                    break;
                case "IDS_CommandFilter":
                    result = "命令筛选";
                    break;
                // The command-category labels in this stretch each end with the same two-character
                // command word. Each is still a complete literal, and no suffix is added at run
                // time.
                case "IDS_ConfigCmd":
                    result = "配置命令";
                    break;
                case "IDS_ControlCmd":
                    result = "控制命令";
                    break;
                case "IDS_ControlDeviceCmd":
                    result = "控制设备命令";
                    break;
                case "IDS_ControlGearCmd":
                    result = "控制装置命令";
                    break;
                case "IDS_DeviceTypeCmd":
                    result = "设备类型命令";
                    break;
                case "IDS_EventCmd":
                    result = "事件命令";
                    break;
                case "IDS_ExchangeCmd":
                    result = "数据交换命令";
                    break;
                // Returns a different text from "IDS_Import", although the keys are opposites.
                // Each direction is its own literal.
                case "IDS_Export":
                    result = "输出";
                    break;
                // The placeholder sits between two parts of the text with no spaces: string.Format
                // with the argument "a.txt" returns "文件a.txt不能打开".
                case "IDS_FileCouldNotBeOpened":
                    result = "文件{0}不能打开";
                    break;
                // Same text as "IDS_P_FileName". "IDS_FileOpen" adds a verb.
                case "IDS_FileName":
                    result = "文件名";
                    break;
                case "IDS_FileOpen":
                    result = "打开文件";
                    break;
                case "IDS_FileSpy":
                    result = "文件分析";
                    break;
                // Same text as "IDS_L_Filter". The specific filter entries, such as address,
                // command and port, prefix their own words.
                case "IDS_Filter":
                    result = "筛选";
                    break;
                // Lower-case form, separate from "IDS_None"; both must be kept if both spellings
                // are passed in.
                case "IDS_none":
                    result = "无";
                    break;
                case "IDS_OnlineSpy":
                    result = "实时呈现";
                    break;
                case "IDS_SyrovioCmd":
                    result = "OSRAM特殊命令";
                    break;
                case "IDS_SyrovioCouplerCmd":
                    result = "OSRAM耦合命令";
                    break;
                // The page keys without a number. "IDS_PageDown10" and "IDS_PageUp10" further down
                // are separate keys with their own texts.
                case "IDS_PageDown":
                    result = "下一页";
                    break;
                case "IDS_PageUp":
                    result = "上一页";
                    break;
                case "IDS_Path":
                    result = "路径";
                    break;
                case "IDS_Play":
                    result = "播放";
                    break;
                case "IDS_QueryCmd":
                    result = "询问命令";
                    break;
                // Same text as "IDS_RecorderRunning" a few entries down. A running recorder and
                // the record command therefore show the same word.
                case "IDS_Record":
                    result = "记录";
                    break;
                case "IDS_RecorderRunning":
                    result = "记录";
                    break;
                case "IDS_RecordOptions":
                    result = "记录选项";
                    break;
                case "IDS_Special":
                    result = "特殊地址";
                    break;
                case "IDS_SpecialCmd":
                    result = "特殊命令";
                    break;
                // A short phrase that contains a Latin word. The spy option and filter entries
                // after it use only the Chinese word for spy.
                case "IDS_Spy":
                    result = "DALI侦测";
                    break;
                case "IDS_SpyFilterHasNoMatches":
                    result = "侦测筛选器找不到匹配";
                    break;
                case "IDS_SpyOptions":
                    result = "侦测选项";
                    break;
                case "IDS_WizardStop":
                    result = "停止";
                    break;
                case "IDS_PortFilter":
                    result = "端口筛选";
                    break;
                // The text is Latin capitals identical to the last part of the key, which is
                // another case where only the flag tells a hit from a miss.
                case "IDS_N_Dali":
                    result = "DALI";
                    break;
                case "IDS_N_Couplers":
                    result = "耦合器";
                    break;
                // Label and value are separated by a full-width colon. "IDS_N_ViewDevices" in the
                // next entry follows the same form.
                case "IDS_N_ViewInputs":
                    result = "视图：单一输入";
                    break;
                case "IDS_N_ViewDevices":
                    result = "视图：设备";
                    break;
                // Same text as "IDS_L_SingleGear", including the full-width parentheses.
                case "IDS_N_SingleGears":
                    result = "单个灯具（驱动器）";
                    break;
                case "IDS_N_BLGroup":
                    result = "分组";
                    break;
                case "IDS_N_CouplerButton":
                    result = "按键";
                    break;
                case "IDS_N_CouplerSwitch":
                    result = "开关";
                    break;
                case "IDS_N_UdpSenderButton":
                    result = "连接到按键";
                    break;
                case "IDS_N_UdpSenderSwitch":
                    result = "使用开关";
                    break;
                case "IDS_N_UdpSenderPir":
                    result = "连接到移动感应器";
                    break;
                case "IDS_N_UdpSenderLightLevel":
                    result = "亮度监控";
                    break;
                // Four keys share this text: "IDS_N_ActionPirGear", "IDS_C_PirLightOn",
                // "IDS_N_ActionPirRelay" and "IDS_C_MovementDetection".
                case "IDS_N_ActionPirGear":
                    result = "移动检测";
                    break;
                case "IDS_N_ActionImpulsGear":
                    result = "改变亮度";
                    break;
                case "IDS_N_ActionEncoderGear":
                    result = "编码功能";
                    break;
                // Same text as "IDS_T_ActionSequenzer". The key spelling with "zer" must be
                // matched exactly.
                case "IDS_N_ActionSequenzer":
                    result = "序列发生器";
                    break;
                case "IDS_N_ActionImpulsRelay":
                    result = "继电器功能";
                    break;
                // The slash inside the text is literal. On and off are named in one label, not
                // looked up separately.
                case "IDS_N_ActionSwitchRelay":
                    result = "开/关继电器";
                    break;
                // Three keys give this text: the button, Impuls and switch sequencer-manager keys.
                // The input kind named in the key does not show in the output.
                case "IDS_N_ActionButtonSequencerManager":
                    result = "序列控制";
                    break;
                case "IDS_N_ActionImpulsSequencerManager":
                    result = "序列控制";
                    break;
                case "IDS_N_ActionButtonLightList":
                    result = "按键";
                    break;
                case "IDS_N_ActionSwitchLightList":
                    result = "开关";
                    break;
                case "IDS_N_ActionRegulationLightList":
                    result = "恒照度控制";
                    break;
                case "IDS_N_ActionTwilightConditionLightList":
                    result = "暗光条件";
                    break;
                // Same text as "IDS_P_VisibleKnx". The Latin prefix has no space before the
                // Chinese word.
                case "IDS_N_ActionKnxLightList":
                    result = "KNX功能";
                    break;
                case "IDS_N_ActionSliderLightList":
                    result = "滑动条";
                    break;
                case "IDS_N_ActionSliderLevelLightList":
                    result = "滑动亮度";
                    break;
                case "IDS_N_ActionSliderMiredLightList":
                    result = "滑动色温";
                    break;
                case "IDS_N_ActionSliderRgbLightList":
                    result = "滑动颜色";
                    break;
                // Same text as "IDS_L_LeadingLevel". "IDS_T_LeadingLevel" returns a different
                // two-character ending.
                case "IDS_N_ActionLeadingLevelLightList":
                    result = "主灯";
                    break;
                // Same text as "IDS_N_ActionFailureLightList". Relay and light-list failure
                // actions read the same.
                case "IDS_N_ActionFailureRelay":
                    result = "故障处理";
                    break;
                case "IDS_N_ActionMapping":
                    result = "映射动作";
                    break;
                // The input-device and output-device keys return one and the same text, so the
                // direction named in the key is lost in the output.
                case "IDS_N_InputDevice":
                    result = "设备";
                    break;
                case "IDS_N_OutputDevice":
                    result = "设备";
                    break;
                case "IDS_N_ActionDevice":
                    result = "控制";
                    break;
                // The L-IN texts start with the Latin prefix "L-IN". Some have a space after it
                // and some do not ("L-IN 动作感应" against "L-IN按键"), and the spacing is returned
                // exactly.
                case "IDS_T_ComTypePresence":
                    result = "L-IN 动作感应";
                    break;
                case "IDS_T_ComTypeEncoder":
                    result = "L-IN 编码器";
                    break;
                case "IDS_T_ComTypeSliderLevel":
                    result = "L-IN 亮度";
                    break;
                // Five keys return this text: "IDS_T_ComTypeSliderMired",
                // "IDS_T_BallastColourMix", "IDS_T_GroupMix", "IDS_L_TunableWhite" and
                // "IDS_P_VisibleTunableWhite".
                case "IDS_T_ComTypeSliderMired":
                    result = "可调色温";
                    break;
                case "IDS_T_ComTypeSliderRgb":
                    result = "RGB 红绿蓝";
                    break;
                // Most L-OUT texts join the prefix to the word with no space, but
                // "IDS_T_OutputUdpState" further down has one. Spacing cannot be assumed from the
                // prefix.
                case "IDS_T_OutputUdpButton":
                    result = "L-OUT按键";
                    break;
                case "IDS_T_OutputUdpSwitch":
                    result = "L-OUT开关";
                    break;
                case "IDS_T_OutputUdpPir":
                    result = "L-OUT运动";
                    break;
                case "IDS_T_OutputUdpLevel":
                    result = "L-OUT光强监测";
                    break;
                case "IDS_T_BallastColourMix":
                    result = "可调色温";
                    break;
                case "IDS_T_GroupMix":
                    result = "可调色温";
                    break;
                case "IDS_T_GroupMixRgb":
                    result = "RGB 红绿蓝";
                    break;
                case "IDS_T_ActionSequenzer":
                    result = "序列发生器";
                    break;
                case "IDS_T_KnxInput":
                    result = "KNX输入按键";
                    break;
                // Same text as "IDS_Data". A default category therefore appears under the data
                // word.
                case "IDS_C_Default":
                    result = "数据";
                    break;
                case "IDS_C_Extended":
                    result = "扩展";
                    break;
                case "IDS_C_Visibility":
                    result = "可见性";
                    break;
                case "IDS_C_RealDevice":
                    result = "设备";
                    break;
                case "IDS_C_RealDeviceColour":
                    result = "颜色设备";
                    break;
                case "IDS_C_VirtualDevice":
                    result = "虚拟设备";
                    break;
                case "IDS_C_GearProperties":
                    result = "装置属性";
                    break;
                case "IDS_C_PirLightOn":
                    result = "移动检测";
                    break;
                // Step keys exist for 1 and 2 only. The digit follows the word with no space.
                case "IDS_C_Step1":
                    result = "步骤1";
                    break;
                case "IDS_C_Step2":
                    result = "步骤2";
                    break;
                case "IDS_C_PirLightOff":
                    result = "关灯";
                    break;
                case "IDS_C_SwitchOn":
                    result = "打开";
                    break;
                case "IDS_C_SwitchOff":
                    result = "关闭";
                    break;
                // The text begins with an ASCII digit 4, matching the digit that starts the key's
                // last part.
                case "IDS_C_4BitDimming":
                    result = "4比特调光";
                    break;
                case "IDS_P_Title":
                    result = "标题";
                    break;
                case "IDS_P_TitleFull":
                    result = "标题满格";
                    break;
                case "IDS_P_ShortAddress":
                    result = "kurz地址";
                    break;
                case "IDS_P_RandomAddress":
                    result = "随机地址";
                    break;
                case "IDS_P_Changed":
                    result = "最后修改";
                    break;
                case "IDS_P_FileName":
                    result = "文件名";
                    break;
                // A label with Latin APP in capitals. The other Visible keys in this stretch use
                // only Chinese words.
                case "IDS_P_VisibleLan":
                    result = "手机应用APP";
                    break;
                case "IDS_P_VisibleKnx":
                    result = "KNX功能";
                    break;
                case "IDS_P_VisibleRtc":
                    result = "定时器功能";
                    break;
                case "IDS_P_VisibleSequencer":
                    result = "顺序变光步进";
                    break;
                case "IDS_P_VisibleDivider":
                    result = "区域分隔器";
                    break;
                case "IDS_P_Index":
                    result = "索引";
                    break;
                case "IDS_P_EnergySaveRelay":
                    result = "能源节省继电器";
                    break;
                case "IDS_P_LevelSysFailure":
                    result = "系统故障亮度";
                    break;
                // The power-on level and power-on behaviour keys return different phrases that
                // start with the same four characters.
                case "IDS_P_LevelPowerOn":
                    result = "接通电源时亮度";
                    break;
                case "IDS_P_PowerOnBehaviour":
                    result = "接通电源时动作";
                    break;
                case "IDS_P_SysFailureBehaviour":
                    result = "系统故障时动作";
                    break;
                case "IDS_P_OffsetGroup":
                    result = "偏移分组";
                    break;
                case "IDS_P_OffsetValue":
                    result = "偏移";
                    break;
                case "IDS_P_OffsetDynamic":
                    result = "动态的";
                    break;
                case "IDS_P_RelayIndex":
                    result = "继电器";
                    break;
                // Same text as "IDS_N_UdpSenderLightLevel".
                case "IDS_P_LevelMonitor":
                    result = "亮度监控";
                    break;
                // Returns the general switch word. The 7 in the key does not appear in the text.
                case "IDS_P_SupportDeviceType7":
                    result = "开关";
                    break;
                case "IDS_P_Gtin":
                    result = "GTIN";
                    break;
                case "IDS_P_GtinText":
                    result = "产品名称";
                    break;
                case "IDS_P_SerialNumber":
                    result = "序列号";
                    break;
                case "IDS_P_FirmwareVersion":
                    result = "固件版本";
                    break;
                case "IDS_P_DaliVersion":
                    result = "DALI 版本";
                    break;
                case "IDS_P_DeviceType":
                    result = "设备类型";
                    break;
                // Same text as "IDS_P_IpAddress". "IDS_L_IpAddress" further down puts a space
                // between the Latin letters and the word, so the two results are not equal as
                // strings.
                case "IDS_P_Address":
                    result = "IP地址";
                    break;
                case "IDS_P_Existing":
                    result = "退出";
                    break;
                case "IDS_P_Activated":
                    result = "激活的";
                    break;
                // The short, double and long press-enabled keys form a set of three. The matching
                // action labels are "IDS_P_ShortAction", "IDS_P_DoubleAction" and
                // "IDS_P_LongAction".
                case "IDS_P_ShortPressEnabled":
                    result = "启用短按功能";
                    break;
                case "IDS_P_DoublePressEnabled":
                    result = "启用双击功能";
                    break;
                case "IDS_P_LongPressEnabled":
                    result = "启用长按功能";
                    break;
                case "IDS_P_Id":
                    result = "识别代码";
                    break;
                case "IDS_P_IdName":
                    result = "名称";
                    break;
                case "IDS_P_MasterGear":
                    result = "主装置";
                    break;
                // The plain label. The numbered fade-time keys further down are the value texts,
                // selected by index.
                case "IDS_P_FadeTime":
                    result = "渐变时间";
                    break;
                // The qualifier is in full-width parentheses. This key and "IDS_P_FadeTime" return
                // different texts.
                case "IDS_P_FadeTimeLightOff":
                    result = "淡出时间（占用后）";
                    break;
                case "IDS_P_ShortAction":
                    result = "短按";
                    break;
                case "IDS_P_LongAction":
                    result = "长按";
                    break;
                case "IDS_P_DoubleAction":
                    result = "双击功能";
                    break;
                // Shares its text with "IDS_Brightness" and "IDS_V_ByLevel".
                case "IDS_P_Level":
                    result = "亮度";
                    break;
                // Same text as "IDS_P_ColorId" and "IDS_P_Rgb". Three keys, one word.
                case "IDS_P_Color":
                    result = "颜色";
                    break;
                case "IDS_P_ColorTemperature":
                    result = "色温";
                    break;
                case "IDS_P_ColorTemperatureRange":
                    result = "色温范围";
                    break;
                case "IDS_P_Intensity":
                    result = "光输出";
                    break;
                case "IDS_P_ColorId":
                    result = "颜色";
                    break;
                case "IDS_P_Scene":
                    result = "场景";
                    break;
                case "IDS_P_Scale":
                    result = "调暗到";
                    break;
                case "IDS_P_PirTimerDisabled":
                    result = "移动感应延时已禁用";
                    break;
                case "IDS_P_PirLightIgnore":
                    result = "移动感应可控制灯光";
                    break;
                case "IDS_P_PirConnection":
                    result = "关灯后移动感应器的状态";
                    break;
                case "IDS_P_SupportFedback":
                    result = "开启监测";
                    break;
                case "IDS_P_SupportLock":
                    result = "锁定";
                    break;
                // Same text as "IDS_P_Mode". The PIR-specific key has no text of its own.
                case "IDS_P_PirMode":
                    result = "模式";
                    break;
                case "IDS_P_ScaleLimitEnableStep":
                    result = "亮度限制";
                    break;
                case "IDS_P_ScaleLimitStep":
                    result = "限制";
                    break;
                case "IDS_P_SwitchMode":
                    result = "开关模式";
                    break;
                case "IDS_P_SwitchOn":
                    result = "打开";
                    break;
                // The on-level and off-level keys pair with the switch-on and switch-off labels
                // around them. Each adds the brightness word to the action.
                case "IDS_P_LevelOn":
                    result = "打开亮度";
                    break;
                case "IDS_P_SwitchOff":
                    result = "关闭";
                    break;
                case "IDS_P_LevelOff":
                    result = "关闭亮度";
                    break;
                case "IDS_P_LevelMin":
                    result = "最小亮度";
                    break;
                case "IDS_P_LevelMax":
                    result = "最大亮度";
                    break;
                case "IDS_P_MiredMin":
                    result = "最小色温";
                    break;
                case "IDS_P_MiredMax":
                    result = "最大色温";
                    break;
                // Same text as "IDS_P_Action". A failure setting and a general action read the
                // same.
                case "IDS_P_FailureOn":
                    result = "执行";
                    break;
                case "IDS_P_Action":
                    result = "执行";
                    break;
                case "IDS_P_TimeDelayStep":
                    result = "时间延迟";
                    break;
                case "IDS_P_Invert":
                    result = "翻转";
                    break;
                // Same text as "IDS_L_Effect". Several effect-related V_ keys later extend this
                // word.
                case "IDS_P_EffectEnable":
                    result = "灯光效果";
                    break;
                case "IDS_P_OnlyInTwilight":
                    result = "仅在暗光条件模式下";
                    break;
                case "IDS_P_EnableDimming":
                    result = "调光功能";
                    break;
                case "IDS_P_GeometryFactor":
                    result = "几何因数";
                    break;
                case "IDS_P_Tolerance":
                    result = "误差";
                    break;
                case "IDS_P_LightOffEnabled":
                    result = "光能调到灭";
                    break;
                case "IDS_P_ReferenceSensorValue":
                    result = "参考感应器值";
                    break;
                case "IDS_P_ReferenceBallastLevel":
                    result = "参考驱动器输出值";
                    break;
                case "IDS_P_Loop":
                    result = "循环";
                    break;
                case "IDS_P_TimeAction":
                    result = "序列时间";
                    break;
                case "IDS_P_TimeDelay":
                    result = "延时";
                    break;
                // One of the seven keys that return the device word listed at "IDS_L_Device".
                case "IDS_P_OutputTitle":
                    result = "设备";
                    break;
                case "IDS_P_SequencerTitle":
                    result = "序列标题";
                    break;
                case "IDS_P_Comment":
                    result = "注释";
                    break;
                case "IDS_P_Intervall":
                    result = "检查间隔";
                    break;
                case "IDS_P_MinMired":
                    result = "最大色温";
                    break;
                case "IDS_P_MaxMired":
                    result = "最小色温";
                    break;
                // Shares its text with "IDS_Zone" and "IDS_Zones".
                case "IDS_P_Regions":
                    result = "区域";
                    break;
                case "IDS_P_UsePanel":
                    result = "可在智能手机上使用用";
                    break;
                case "IDS_P_UseDaliUnit":
                    result = "在专业场合可用";
                    break;
                // Same text as "IDS_L_UserProfil", whose spelling must be matched exactly.
                case "IDS_P_AppLanAccessDataText":
                    result = "用户资料";
                    break;
                case "IDS_P_Label":
                    result = "标签";
                    break;
                case "IDS_P_WeekMask":
                    result = "星期";
                    break;
                case "IDS_P_Time":
                    result = "时间";
                    break;
                // Same text as "IDS_V_Trim". "IDS_V_TrimUp" and "IDS_V_TrimDown" give their own
                // phrases.
                case "IDS_P_ChangeSpeed":
                    result = "改变速度";
                    break;
                case "IDS_P_ComType":
                    result = "设备类型";
                    break;
                // Same text as "IDS_P_User". An access flag and a user field read the same.
                case "IDS_P_AccessFlag":
                    result = "用户";
                    break;
                case "IDS_P_PassWord":
                    result = "密码";
                    break;
                case "IDS_P_Obsolete":
                    result = "废弃的";
                    break;
                case "IDS_V_Nothing":
                    result = "无效的";
                    break;
                // The V_ entries from here on are option values. "IDS_V_GoToLevel" and
                // "IDS_V_GoToLastLevel" differ by a two-character insertion.
                case "IDS_V_GoToLevel":
                    result = "调到亮度";
                    break;
                case "IDS_V_GoToLastLevel":
                    result = "调到最后的亮度";
                    break;
                case "IDS_V_GoToScene":
                    result = "调用场景";
                    break;
                case "IDS_V_Scale":
                    result = "调暗";
                    break;
                case "IDS_V_StartRegulation":
                    result = "恒照度控制";
                    break;
                case "IDS_V_StartRegulationScaled":
                    result = "扩展的恒照度控制";
                    break;
                case "IDS_V_Toggle":
                    result = "开关循环";
                    break;
                // The toggle variants differ only in the qualifier in full-width parentheses. The
                // part before the parenthesis is the same for level, last level and scene.
                case "IDS_V_ToggleLevel":
                    result = "开关循环（亮度）";
                    break;
                case "IDS_V_ToggleLastLevel":
                    result = "开关循环（最后亮度）";
                    break;
                case "IDS_V_ToggleScene":
                    result = "开关循环（场景）";
                    break;
                // Same text as "IDS_L_KnxDimm". The Up and Down variants below have their own
                // texts.
                case "IDS_V_Dimming":
                    result = "调光";
                    break;
                case "IDS_V_DimmingUp":
                    result = "调亮";
                    break;
                case "IDS_V_DimmingDown":
                    result = "调暗";
                    break;
                case "IDS_V_ChangeMired":
                    result = "改变色温";
                    break;
                case "IDS_V_ChangeRgb":
                    result = "改变颜色";
                    break;
                // Full-automatic and half-automatic each come in three forms: plain, one reduction
                // and two reductions. The qualifier follows a full-width comma.
                case "IDS_V_FullAutomatic":
                    result = "全自动";
                    break;
                case "IDS_V_FullAutomaticOneReduction":
                    result = "全自动，一级变暗";
                    break;
                case "IDS_V_FullAutomaticTwoReduction":
                    result = "全自动，两级变暗";
                    break;
                case "IDS_V_HalfAutomatic":
                    result = "半自动";
                    break;
                case "IDS_V_HalfAutomaticOneReduction":
                    result = "半自动，一级变暗";
                    break;
                case "IDS_V_HalfAutomaticTwoReduction":
                    result = "半自动，两级变暗";
                    break;
                case "IDS_V_StoreScene":
                    result = "存储场景";
                    break;
                case "IDS_V_StoreSetpoint":
                    result = "存储设置值";
                    break;
                case "IDS_V_PirDisabled":
                    result = "锁住的";
                    break;
                // The 30 in both the key and the text is fixed. The method reads and converts no
                // time value.
                case "IDS_V_PirEnabled30s":
                    result = "30秒后激活";
                    break;
                // Same text as "IDS_P_Activated". "IDS_V_PirDisabled" uses a different word, not a
                // negated form.
                case "IDS_V_PirEnabled":
                    result = "激活的";
                    break;
                case "IDS_V_Switch":
                    result = "开关";
                    break;
                // Same text as "IDS_B_Blink". "IDS_L_BlinkSpeed" is separate.
                case "IDS_V_Blink":
                    result = "闪烁";
                    break;
                case "IDS_V_ToggleMode":
                    result = "循环切换";
                    break;
                // The serial and parallel modes are two keys with two-character texts each.
                case "IDS_V_SerialMode":
                    result = "串联";
                    break;
                case "IDS_V_ParallelMode":
                    result = "并联";
                    break;
                case "IDS_V_Normal":
                    result = "正常";
                    break;
                case "IDS_V_GoToColourTemperature":
                    result = "调到色温";
                    break;
                case "IDS_V_DimmingMired":
                    result = "改变颜色";
                    break;
                case "IDS_V_DimmingMiredUp":
                    result = "色调更冷";
                    break;
                case "IDS_V_DimmingMiredDown":
                    result = "色调更暖";
                    break;
                // Each RGB channel has three keys, base, Up and Down, nine in all. A key built as
                // "IDS_V_Dimming" plus colour plus direction must use "Red", "Green" or "Blue"
                // with an initial capital, and "Up" or "Down" exactly.
                case "IDS_V_DimmingRed":
                    result = "改变红色";
                    break;
                case "IDS_V_DimmingRedUp":
                    result = "红增加";
                    break;
                case "IDS_V_DimmingRedDown":
                    result = "红减少";
                    break;
                case "IDS_V_DimmingGreen":
                    result = "改变绿色";
                    break;
                case "IDS_V_DimmingGreenUp":
                    result = "绿增加";
                    break;
                case "IDS_V_DimmingGreenDown":
                    result = "绿减少";
                    break;
                case "IDS_V_DimmingBlue":
                    result = "改变蓝色";
                    break;
                case "IDS_V_DimmingBlueUp":
                    result = "蓝增加";
                    break;
                case "IDS_V_DimmingBlueDown":
                    result = "蓝减少";
                    break;
                // Returns the RGB prefix and a space before the Chinese words. The RGBW
                // colour-circle key further down adds a W and a fourth colour word.
                case "IDS_V_DimmingRgbCircle":
                    result = "RGB 红绿蓝色盘";
                    break;
                case "IDS_V_RelayOff":
                    result = "继电器断开";
                    break;
                case "IDS_V_RelayOn":
                    result = "继电器接通";
                    break;
                case "IDS_V_RelayToggle":
                    result = "继电器通断循环切换";
                    break;
                case "IDS_V_ReStart":
                    result = "重启";
                    break;
                case "IDS_V_Break":
                    result = "中断";
                    break;
                // Same text as "IDS_Continue" and "IDS_B_GoOn".
                case "IDS_V_GoOn":
                    result = "继续";
                    break;
                // Same text as "IDS_P_ChangeSpeed".
                case "IDS_V_Trim":
                    result = "改变速度";
                    break;
                case "IDS_V_TrimUp":
                    result = "速度更快";
                    break;
                case "IDS_V_TrimDown":
                    result = "速度更慢";
                    break;
                // Fade-time keys run from 0 to 15 without padding. Index 0 means no fade. For n
                // from 1 upward the text is 0.5 × √2ⁿ seconds rounded to one decimal. For example,
                // n = 1 gives 0.707, shown as 0.7; n = 4 gives 2.0; n = 9 gives 0.5 × 22.63 =
                // 11.3; and n = 15 gives 0.5 × 181.0 = 90.5. Any index outside 0 to 15 is
                // unresolved.
                case "IDS_V_FadeTime_0":
                    result = "无渐变";
                    break;
                case "IDS_V_FadeTime_1":
                    result = "0.7 秒";
                    break;
                case "IDS_V_FadeTime_2":
                    result = "1.0 秒";
                    break;
                case "IDS_V_FadeTime_3":
                    result = "1.4 秒";
                    break;
                case "IDS_V_FadeTime_4":
                    result = "2.0 秒";
                    break;
                case "IDS_V_FadeTime_5":
                    result = "2.8 秒";
                    break;
                case "IDS_V_FadeTime_6":
                    result = "4.0 秒";
                    break;
                case "IDS_V_FadeTime_7":
                    result = "5.7 秒";
                    break;
                case "IDS_V_FadeTime_8":
                    result = "8.0 秒";
                    break;
                case "IDS_V_FadeTime_9":
                    result = "11.3 秒";
                    break;
                case "IDS_V_FadeTime_10":
                    result = "16.0 秒";
                    break;
                case "IDS_V_FadeTime_11":
                    result = "22.6 秒";
                    break;
                case "IDS_V_FadeTime_12":
                    result = "32.0 秒";
                    break;
                case "IDS_V_FadeTime_13":
                    result = "45.3 秒";
                    break;
                case "IDS_V_FadeTime_14":
                    result = "64.0 秒";
                    break;
                case "IDS_V_FadeTime_15":
                    result = "90.5 秒";
                    break;
                // Colour value keys: red, green and blue here, and white further down as
                // "IDS_V_ColourWhite". Each text is a single character.
                case "IDS_V_ColourRed":
                    result = "红";
                    break;
                case "IDS_V_ColourGreen":
                    result = "绿";
                    break;
                case "IDS_V_ColourBlue":
                    result = "蓝";
                    break;
                // The two colour-temperature values are one character each. The key after this one
                // must be spelt exactly as written to match.
                case "IDS_V_ColourTempWarm":
                    result = "暖";
                    break;
                case "IDS_V_ColourTempCould":
                    result = "冷";
                    break;
                case "IDS_V_NoChange":
                    result = "无变化";
                    break;
                case "IDS_Tt_DeleteAction":
                    result = "移除动作";
                    break;
                case "IDS_Tt_DeleteActionMapping":
                    result = "移除映射的动作";
                    break;
                case "IDS_Tt_RegulationDialog":
                    result = "建立恒照度控制";
                    break;
                case "IDS_Tt_AccessDialog":
                    result = "编辑用户访问权限";
                    break;
                case "IDS_Tt_RemovedConnection":
                    result = "已删除的连接";
                    break;
                // A menu label. It performs no conversion of any input; it only names the action.
                case "IDS_M_ItemMakeRemoteInput":
                    result = "作为网络输入";
                    break;
                case "IDS_E_NoRegulationExist":
                    result = "没有恒照度控制";
                    break;
                case "IDS_E_NoSceneDefined":
                    result = "未选择有效场景";
                    break;
                // Another key that returns the coupler text shared by the Coupler and Couplers
                // keys.
                case "IDS_N_InputCoupler":
                    result = "耦合器";
                    break;
                // This text differs from the one for "IDS_TouchpanelTP" in its middle character,
                // so the two touch-panel keys are not interchangeable in output.
                case "IDS_N_Touchpanel":
                    result = "触摸屏";
                    break;
                case "IDS_N_Presence":
                    result = "存在";
                    break;
                // Shares its text with "IDS_ProductName" and "IDS_P_GtinText".
                case "IDS_P_GtinInfo":
                    result = "产品名称";
                    break;
                case "IDS_P_InputDeviceDaliVersion":
                    result = "输入设备版本";
                    break;
                case "IDS_P_CurrentConsumption":
                    result = "电流消耗";
                    break;
                case "IDS_P_Play":
                    result = "运行状态";
                    break;
                case "IDS_P_PlugPlayMode":
                    result = "即插即用状态";
                    break;
                case "IDS_P_ChangeConfigurationSupported":
                    result = "可更改配置";
                    break;
                case "IDS_P_ChangeConfiguration":
                    result = "设备已更改";
                    break;
                case "IDS_P_LockState":
                    result = "锁定状态";
                    break;
                case "IDS_P_PasswordSupported":
                    result = "支持密码保护";
                    break;
                case "IDS_P_AppliedPassword":
                    result = "密码";
                    break;
                case "IDS_P_SystemChanged":
                    result = "系统已变更";
                    break;
                case "IDS_P_RevertPossible":
                    result = "可还原";
                    break;
                case "IDS_P_LanPasswordExist":
                    result = "局域网密码已激活";
                    break;
                case "IDS_P_CommunicationEnabled":
                    result = "启用通讯";
                    break;
                // Another key that returns the connect word, alongside "IDS_Connect" and
                // "IDS_C_Connection".
                case "IDS_P_ConnectionTyp":
                    result = "连接";
                    break;
                case "IDS_P_IsOnline":
                    result = "在线";
                    break;
                case "IDS_P_LineVoltage":
                    result = "线电压";
                    break;
                case "IDS_P_DaliVoltage":
                    result = "DALI电压";
                    break;
                case "IDS_P_DaliSupply":
                    result = "DALI供电";
                    break;
                // Same text as "IDS_L_DhcpEnable". "IDS_L_DhcpDisable" differs only in its first
                // two characters.
                case "IDS_P_DhcpEnable":
                    result = "启用动态主机配置协议";
                    break;
                // Same text as "IDS_P_Address", with no space between the Latin letters and the
                // word.
                case "IDS_P_IpAddress":
                    result = "IP地址";
                    break;
                // Same text as "IDS_L_SubnetMask".
                case "IDS_P_SubnetMask":
                    result = "子网掩码";
                    break;
                case "IDS_P_GatewayIpAddress":
                    result = "网关IP地址";
                    break;
                case "IDS_P_MulticastIpAddress":
                    result = "多播IP地址";
                    break;
                // The TCP and UDP port labels join the protocol name and the port word with a
                // hyphen. No port number is included.
                case "IDS_P_PortTcp":
                    result = "TCP/IP-端口";
                    break;
                case "IDS_P_PortUdp":
                    result = "UDP/IP-端口";
                    break;
                // Same text as "IDS_V_Enable".
                case "IDS_V_Enabled":
                    result = "启用";
                    break;
                // Shares its text with "IDS_Disabled", "IDS_Status_NotAvailable" and
                // "IDS_V_Nothing".
                case "IDS_V_Disabled":
                    result = "无效的";
                    break;
                case "IDS_V_NotSupported":
                    result = "不支持";
                    break;
                case "IDS_C_State":
                    result = "状态";
                    break;
                // The scan and write memory-bank labels differ only in their first character.
                case "IDS_Tt_ScanMemoryBank":
                    result = "读存储库";
                    break;
                case "IDS_Tt_WriteMemoryBank":
                    result = "写存储库";
                    break;
                case "IDS_E_DaliUnitCom":
                    result = "设备通讯错误";
                    break;
                case "IDS_C_GearBasic":
                    result = "装置信息";
                    break;
                // Bank keys exist only for the bare "IDS_C_Bank_" and for banks 0, 2, 4, 5 and 7,
                // plus the named and three-digit banks further down. A bank number built into a
                // key outside this set is unresolved.
                case "IDS_C_Bank_":
                    result = "存储块";
                    break;
                case "IDS_C_Bank_0":
                    result = "存储块0";
                    break;
                case "IDS_C_Bank_2":
                    result = "存储块2";
                    break;
                case "IDS_C_Bank_4":
                    result = "存储块4";
                    break;
                case "IDS_C_Bank_5":
                    result = "存储块5";
                    break;
                case "IDS_C_Bank_7":
                    result = "存储块7";
                    break;
                // Latin capitals and the Chinese word are joined by an ASCII hyphen.
                // "IDS_P_GMB_DCLightLevel" and "IDS_P_GMB_DCLevel" use a space instead.
                case "IDS_C_DCLevel":
                    result = "DC-水平";
                    break;
                // Same text as "IDS_P_LinearDimmFunction".
                case "IDS_C_LinearDimmFunction":
                    result = "线性调光功能";
                    break;
                case "IDS_C_BurnInTimer":
                    result = "老化定时器";
                    break;
                // Named bank keys sit beside the numbered ones. A bank lookup must use the same
                // form as its key, name or digits, since "IDS_C_Bank_Power" and "IDS_C_Bank_1" are
                // unrelated strings.
                case "IDS_C_Bank_Power":
                    result = "电源";
                    break;
                // The Latin OEM is kept in the text without a space before the Chinese word,
                // unlike "IDS_P_OemGtin", which has one.
                case "IDS_C_Bank_OEM":
                    result = "OEM存储块";
                    break;
                case "IDS_P_OemGtin":
                    result = "OEM GTIN/产品代码";
                    break;
                case "IDS_P_OemSerial":
                    result = "OEM 序列号";
                    break;
                case "IDS_P_OemLampType":
                    result = "灯类型";
                    break;
                case "IDS_C_Bank_Demo":
                    result = "存储块演示";
                    break;
                case "IDS_P_OSMB_Test":
                    result = "测试";
                    break;
                case "IDS_P_DCLevelSupported":
                    result = "支持 DC-水平";
                    break;
                case "IDS_P_LinearDimmFunction":
                    result = "线性调光功能";
                    break;
                case "IDS_P_BurnInTimerSupported":
                    result = "支持老化时间";
                    break;
                case "IDS_P_Checksum":
                    result = "校验和";
                    break;
                case "IDS_P_LockByte":
                    result = "锁定字节";
                    break;
                case "IDS_P_LastMemoryBank":
                    result = "最后存储库";
                    break;
                // One of the six keys that share the group text listed at
                // "IDS_ConfigurationGroup".
                case "IDS_P_Groups":
                    result = "分组";
                    break;
                // Same text as "IDS_P_LinearDimmingCurve". "IDS_P_DimmingCurve" drops the first
                // two characters.
                case "IDS_P_GMB_DimmingCurve":
                    result = "线性调光曲线";
                    break;
                case "IDS_P_GMB_DaliParameterLock":
                    result = "DALI参数锁定";
                    break;
                case "IDS_P_GMB_BurnInTime":
                    result = "老化时间";
                    break;
                case "IDS_P_GMB_DCLightLevel":
                    result = "DC 亮度";
                    break;
                case "IDS_P_GMB_DetectedLampNumber":
                    result = "已检测到的灯数量";
                    break;
                case "IDS_P_SerialNumberSyrovio":
                    result = "OSRAM设备的扩展序列号";
                    break;
                // Four keys return this text and four others return the matching version text: the
                // GMB_, GMB_Info, GMB_Mpc4 and GMB_Mpc3 variants.
                case "IDS_P_GMB_MpcNumber":
                    result = "多目的中心的数量";
                    break;
                case "IDS_P_GMB_MpcVersion":
                    result = "多目的中心的版本";
                    break;
                case "IDS_P_GMB_DiagShutDown":
                    result = "关机字节诊断信息";
                    break;
                case "IDS_P_GMB_QtiConfig":
                    result = "QTi 配置字节";
                    break;
                // The Latin symbol is embedded with a space on each side.
                case "IDS_P_GMB_UoutToHigh":
                    result = "输出电压 Uout 太高";
                    break;
                case "IDS_P_GMB_FilamentMissing":
                    result = "断灯丝";
                    break;
                case "IDS_P_GMB_DiodeProtection":
                    result = "二极管保护";
                    break;
                case "IDS_P_GMB_NoIgnition":
                    result = "点亮失败";
                    break;
                case "IDS_P_GMB_CapMode":
                    result = "容性负载";
                    break;
                case "IDS_P_GMB_I2CError":
                    result = "I2C错误";
                    break;
                case "IDS_P_GMB_EndOfLampLife":
                    result = "灯管寿命终止";
                    break;
                case "IDS_P_GMB_FilamentFailure":
                    result = "灯丝失效";
                    break;
                // The bit-flag texts from here to "IDS_P_GMB_EnaEnergySaverLamps" end in the same
                // final character 位. Each is still a complete literal.
                case "IDS_P_GMB_DCLevelLock":
                    result = "DC-水平锁定位";
                    break;
                case "IDS_P_GMB_BurnInFunctionality":
                    result = "老化功能位";
                    break;
                case "IDS_P_GMB_LampIdentification":
                    result = "灯型号识别位";
                    break;
                case "IDS_P_GMB_NewLampIdentification":
                    result = "新灯识别位";
                    break;
                case "IDS_P_GMB_LampIdentified":
                    result = "灯识别位";
                    break;
                case "IDS_P_GMB_EnaEnergySaverLamps":
                    result = "启用节能型T5灯管位";
                    break;
                case "IDS_P_GMB_DCLevel":
                    result = "DC 亮度水平";
                    break;
                case "IDS_P_LastAddress":
                    result = "最后可寻址的存储位置的地址";
                    break;
                case "IDS_P_GMB_InfoMpcNumber":
                    result = "多目的中心的数量";
                    break;
                case "IDS_P_GMB_InfoMpcVersion":
                    result = "多目的中心的版本";
                    break;
                case "IDS_P_GMB_InfoLampOpCounter":
                    result = "灯工作时间计数器";
                    break;
                case "IDS_P_GMB_InfoIntOpTemp":
                    result = "内部工作温度";
                    break;
                case "IDS_P_GMB_InfoMaxIntOpTemp":
                    result = "最大内部工作温度";
                    break;
                case "IDS_P_GMB_InfoTimeIntegrator":
                    result = "过温时间积分器";
                    break;
                // One of the longest keys in the table. Matching is still exact, so every
                // character and every capital must be reproduced by the caller.
                case "IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents":
                    result = "电源过压关断事件的数量";
                    break;
                case "IDS_P_GMB_InfoMaxMeasuredSupplyVoltage":
                    result = "最大可测得的电源电压值";
                    break;
                case "IDS_P_GMB_InfoTotalOvervoltageDuration":
                    result = "过压持续的总时间";
                    break;
                case "IDS_P_GMB_Mpc4MpcNumber":
                    result = "多目的中心的数量";
                    break;
                case "IDS_P_GMB_Mpc4MpcVersion":
                    result = "多目的中心的版本";
                    break;
                case "IDS_P_GMB_Mpc4Tdi":
                    result = "启用按键调光";
                    break;
                case "IDS_P_GMB_Mpc4TdiCtrl":
                    result = "按键调光控制字节";
                    break;
                case "IDS_P_GMB_Mpc4TdiConfig":
                    result = "按键调光配置字节";
                    break;
                // The Mpc4 button-dimming entries repeat the same leading words, so they read as
                // one family in a list. Each one is still its own literal.
                case "IDS_P_GMB_Mpc4TdiMode":
                    result = "按键调光模式位";
                    break;
                case "IDS_P_GMB_Mpc4CorFunc":
                    result = "走廊功能位";
                    break;
                case "IDS_P_GMB_Mpc4TdiRegulate":
                    result = "按键调光恒照度控制位";
                    break;
                case "IDS_P_GMB_Mpc4TdiOff":
                    result = "按键调光关闭位";
                    break;
                case "IDS_P_GMB_Mpc4TdiHoliday":
                    result = "按键调光假日模式位";
                    break;
                case "IDS_P_GMB_Mpc4TdiStdBy":
                    result = "按键调光待机模式位";
                    break;
                case "IDS_P_GMB_Mpc4TdiBlink":
                    result = "按键调光闪烁模式位";
                    break;
                case "IDS_P_GMB_Mpc4TdiOpEna":
                    result = "按键调光操作启用位";
                    break;
                // The short, double and long push enable bits mirror the P_ press-enabled keys but
                // return different texts.
                case "IDS_P_GMB_Mpc4ShortPushEna":
                    result = "按键调光短按启用位";
                    break;
                case "IDS_P_GMB_Mpc4DblPushEna":
                    result = "按键调光双击启用位";
                    break;
                case "IDS_P_GMB_Mpc4LongPushEna":
                    result = "按键调光长按启用位";
                    break;
                case "IDS_P_GMB_Mpc4PSensorEna":
                    result = "人员探测感应器启用位";
                    break;
                case "IDS_P_GMB_Mpc4LSensorEna":
                    result = "光感应器启用位";
                    break;
                case "IDS_P_GMB_Mpc4AutoDisPSEna":
                    result = "当光线充足时自动取消人员探测感应器启用位";
                    break;
                case "IDS_P_GMB_Mpc4HolidayEna":
                    result = "假日模式使能位";
                    break;
                case "IDS_P_GMB_Mpc4TdiPwrOnLev":
                    result = "按键调光接通电源时亮度";
                    break;
                case "IDS_P_GMB_Mpc4TdiSwOnLev":
                    result = "按键调光开灯时亮度";
                    break;
                // Contains an ASCII slash and a full-width colon. Both are literal, and nothing
                // splits on them.
                case "IDS_P_GMB_Mpc4CFFdUpTme":
                    result = "走廊功能/按键调光：渐亮时间";
                    break;
                case "IDS_P_GMB_Mpc4LSTimeConst":
                    result = "光感应器调节时间常数";
                    break;
                case "IDS_P_GMB_Mpc4PDReEnaThrs":
                    result = "存在检测重新启用阀值";
                    break;
                case "IDS_P_GMB_Mpc4PSTimeout":
                    result = "存在检测延时";
                    break;
                case "IDS_P_GMB_Mpc4TdiStandByTime":
                    result = "按键调光待机时间";
                    break;
                // The hold-time and level keys run from 0 to 2, while the fade-time keys have only
                // 1 and 2. "IDS_P_GMB_Mpc4CFFadeTime0" is unresolved.
                case "IDS_P_GMB_Mpc4CFHoldTime0":
                    result = "走廊功能维持时间0";
                    break;
                case "IDS_P_GMB_Mpc4CFHoldTime1":
                    result = "走廊功能维持时间1";
                    break;
                case "IDS_P_GMB_Mpc4CFHoldTime2":
                    result = "走廊功能维持时间2";
                    break;
                // Two labels joined by an ASCII slash. It is still one string, returned for one
                // key.
                case "IDS_P_GMB_Mpc4CFFadeTime1":
                    result = "走廊功能渐变时间1/按键调光渐暗时间";
                    break;
                case "IDS_P_GMB_Mpc4CFFadeTime2":
                    result = "走廊功能渐变时间2";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel0":
                    result = "走廊功能亮度0";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel1":
                    result = "走廊功能亮度1";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel2":
                    result = "走廊功能亮度2";
                    break;
                // The Mpc3 number and version entries repeat the texts of the Mpc4 and Info
                // variants.
                case "IDS_P_GMB_Mpc3MpcNumber":
                    result = "多目的中心的数量";
                    break;
                case "IDS_P_GMB_Mpc3MpcVersion":
                    result = "多目的中心的版本";
                    break;
                case "IDS_P_GMB_Mpc3PowerInfo":
                    result = "电源信息";
                    break;
                case "IDS_P_GMB_Mpc3PowerConsumption":
                    result = "功耗";
                    break;
                case "IDS_C_InputChannelBasic":
                    result = "基础输入通道";
                    break;
                // The percent sign in square brackets is literal, and string.Format leaves both
                // the brackets and the percent sign unchanged.
                case "IDS_P_RealInputValueProzent":
                    result = "输入值[%]";
                    break;
                case "IDS_P_Resolution":
                    result = "分辨率";
                    break;
                case "IDS_P_ConfigurationId":
                    result = "配置值";
                    break;
                // Another of the keys that return the device word shared by seven keys.
                case "IDS_P_OriginalDevice":
                    result = "设备";
                    break;
                case "IDS_P_ReplaceDevice":
                    result = "被取代";
                    break;
                case "IDS_P_ReplaceCouplerFlag":
                    result = "更换耦合器";
                    break;
                case "IDS_P_UnusedDevice":
                    result = "自由设备";
                    break;
                case "IDS_P_ConfigName":
                    result = "配置名称";
                    break;
                case "IDS_P_TimeUpload":
                    result = "上传时间";
                    break;
                case "IDS_P_Creator":
                    result = "创建者";
                    break;
                // Same text as "IDS_P_AccessFlag".
                case "IDS_P_User":
                    result = "用户";
                    break;
                case "IDS_P_PictureFileName":
                    result = "图片文件名";
                    break;
                case "IDS_P_BackImageZoom":
                    result = "图片缩放";
                    break;
                case "IDS_ConnectToLanDevice":
                    result = "连接到局域网设备";
                    break;
                case "IDS_Release":
                    result = "版本说明";
                    break;
                case "IDS_ReleaseFileName":
                    // Returns a file name rather than display text.
                    result = "Release Notes Chinese.rtf";
                    break;
                // One placeholder followed by a space: string.Format with the argument "name"
                // yields "参数name 不能是空的". With no arguments it throws FormatException.
                case "IDS_ArgumentException":
                    result = "参数{0} 不能是空的";
                    break;
                case "IDS_InvalidBoundArgument":
                    // Uses placeholders {0}, {1} and {2}, and {1} appears twice. string.Format
                    // therefore needs at least three arguments; with fewer it throws
                    // FormatException. The apostrophes are literal text, because only braces are
                    // special to string.Format.
                    result = "对于{1}，值{0}是无效的。'Value' 应该是介于'{2}'和'3'之间. 参数名:{1}";
                    break;
                case "IDS_InvalidLowBoundArgument":
                    // Uses {0} and {1}, with {1} appearing twice, so two arguments are enough.
                    result = "对于{1}，值{0}是无效的。'Maximum' 必须是大于或等于0. 参数名:{1}";
                    break;
                case "IDS_InvalidOperationExceptionInteger":
                    // Uses {0}, {1} and {2}, with {1} appearing three times. One argument fills
                    // every {1} position, and three arguments are needed in all.
                    result = "对于{1}，值{0}是无效的。'{1}'必须是大于或等于{2}. 参数名:{1}";
                    break;
                // The 10 is fixed in both page keys and their texts. These are separate from
                // "IDS_PageUp" and "IDS_PageDown", and no other step size has a key.
                case "IDS_PageUp10":
                    result = "上升10 级";
                    break;
                case "IDS_PageDown10":
                    result = "下降10 级";
                    break;
                case "IDS_Editor":
                    result = "编辑者";
                    break;
                // The slash joins two alternatives in one text.
                case "IDS_N_ActionSwitchEnablePresence":
                    result = "开启/锁定移动检测";
                    break;
                case "IDS_C_Timing":
                    result = "时序";
                    break;
                case "IDS_E_NoPresenceExist":
                    result = "没有定义移动检测";
                    break;
                // Same text as "IDS_P_Guid". The Latin GUID follows the Chinese words with no
                // space.
                case "IDS_P_ValidGuid":
                    result = "全局唯一标识符GUID";
                    break;
                case "IDS_P_UserAccessRight":
                    result = "用户访问权限";
                    break;
                case "IDS_N_ActionSwitchEnableCondition":
                    result = "状态开关";
                    break;
                case "IDS_N_ActionFailureLightList":
                    result = "故障处理";
                    break;
                case "IDS_C_Lan":
                    result = "局域网";
                    break;
                case "IDS_P_AvoidMulticast":
                    result = "避免多播";
                    break;
                case "IDS_P_UseInGroup":
                    result = "使用于分组";
                    break;
                case "IDS_P_UseInRegion":
                    result = "使用在区域";
                    break;
                // One of the four keys that return the port word.
                case "IDS_P_Port":
                    result = "端口";
                    break;
                case "IDS_OnlyInCondition":
                    result = "仅在条件";
                    break;
                case "IDS_V_GoToMasterLevel":
                    result = "进入主亮度";
                    break;
                case "IDS_V_ToggleMasterLevel":
                    result = "开关到主亮度";
                    break;
                // The qualifier is in full-width parentheses. The plain and scaled forms differ by
                // three characters inside them.
                case "IDS_V_ToggleRegulation":
                    result = "开关循环（恒照度调节）";
                    break;
                case "IDS_V_ToggleRegulationScaled":
                    result = "开关循环（扩展的恒照度调节）";
                    break;
                case "IDS_V_SuppressPresenceDetection":
                    result = "锁定移动检测";
                    break;
                case "IDS_V_EnablePresenceDetection":
                    result = "允许移动检测";
                    break;
                case "IDS_V_Default":
                    result = "默认";
                    break;
                case "IDS_Tt_DeleteGroup":
                    result = "移除分组";
                    break;
                // A key without the "IDS_" prefix, matched exactly like the others.
                case "SerialNumberInvalid":
                    result = "无效序列号";
                    break;
                // Another key without the "IDS_" prefix. It is matched like any other and returns
                // an error text.
                case "WriteConfiguration":
                    result = "写配置错误";
                    break;
                case "IDS_Tt_DeleteRegion":
                    result = "移除区域";
                    break;
                case "IDS_P_TitleCoupler":
                    result = "耦合器标识";
                    break;
                case "IDS_P_VisibleCouplerTree":
                    result = "树状列表上的耦合器";
                    break;
                // The three visibility keys cover input only, coupler only, and both. Their texts
                // are all different.
                case "IDS_VisibleAsInput":
                    result = "仅用于输入";
                    break;
                case "IDS_VisibleAsCoupler":
                    result = "仅用于耦合器";
                    break;
                case "IDS_VisibleAsInputAndCoupler":
                    result = "输入和耦合器";
                    break;
                case "IDS_N_UdpSenderSensorValue":
                    result = "监控感应器值";
                    break;
                case "IDS_T_OutputUdpSensorValue":
                    result = "感应器值";
                    break;
                // B_ keys return short button texts. "IDS_B_Cancel", "IDS_B_Ok" and "IDS_B_Stop"
                // repeat texts found under unprefixed keys.
                case "IDS_B_BlinkStart":
                    result = "开始闪烁链";
                    break;
                case "IDS_B_Cancel":
                    result = "取消";
                    break;
                case "IDS_B_Close":
                    result = "关闭";
                    break;
                case "IDS_B_Ok":
                    result = "好的";
                    break;
                case "IDS_B_Stop":
                    result = "停止";
                    break;
                case "IDS_M_AddDevices":
                    result = "添加设备";
                    break;
                case "IDS_L_CheckLampFailure":
                    result = "检查灯故障";
                    break;
                case "IDS_M_Delete":
                    result = "删除";
                    break;
                case "IDS_M_DeleteUnusedGroups":
                    result = "删除所有未使用的分组";
                    break;
                case "IDS_M_LocateDevices":
                    result = "定位设备";
                    break;
                case "IDS_M_MakeGroups":
                    result = "创建分组";
                    break;
                case "IDS_M_MakeGroupUnusedGears":
                    result = "对所有未使用的驱动器创建一个分组";
                    break;
                case "IDS_M_Remove":
                    result = "删除";
                    break;
                case "IDS_M_RemoveUnused":
                    result = "移除所有未使用的设备";
                    break;
                case "IDS_M_SearchDevices":
                    result = "搜索DALI设备";
                    break;
                case "IDS_M_Sort":
                    result = "按照字母顺序分类";
                    break;
                case "IDS_Q_FunctionDelete":
                    result = "这个功能将被删除";
                    break;
                // An all-ports label. The per-port texts with a letter, A to D, are separate keys
                // further down.
                case "IDS_L_AllPorts":
                    result = "所有端口";
                    break;
                case "IDS_L_BlinkSpeed":
                    result = "闪烁间隔";
                    break;
                case "IDS_L_DeviceName":
                    result = "设备名";
                    break;
                case "IDS_L_DeviceToAction":
                    result = "行动";
                    break;
                case "IDS_L_DeviceToLocate":
                    result = "本地设备";
                    break;
                case "IDS_L_Filter":
                    result = "筛选";
                    break;
                case "IDS_L_FilterZone":
                    result = "区域筛选";
                    break;
                case "IDS_L_Group":
                    result = "分组";
                    break;
                case "IDS_L_Merge":
                    result = "合并";
                    break;
                case "IDS_L_Rename":
                    result = "重命名";
                    break;
                case "IDS_L_Rgb":
                    result = "RGB 红绿蓝";
                    break;
                case "IDS_L_TunableWhite":
                    result = "可调色温";
                    break;
                case "IDS_L_SecondsUnits":
                    result = "秒";
                    break;
                case "IDS_L_Coupler":
                    result = "耦合器";
                    break;
                // Same text as "IDS_Inputs".
                case "IDS_L_Input":
                    result = "输入";
                    break;
                case "IDS_L_InputButton":
                    result = "按键";
                    break;
                case "IDS_L_InputLight":
                    result = "光感应器";
                    break;
                case "IDS_L_InputMovement":
                    result = "移动感应器";
                    break;
                case "IDS_L_OriginalDevice":
                    result = "原始设备";
                    break;
                case "IDS_L_ReplaceDevice":
                    result = "取代设备";
                    break;
                // Differs from "IDS_P_UseInGroup" in both key and text. The Used and Use forms
                // must not be confused when building a key.
                case "IDS_P_UsedInGroup":
                    result = "已使用于分组";
                    break;
                case "IDS_P_UsedInRegion":
                    result = "被用在区域";
                    break;
                case "IDS_LP_ActionMapping":
                    result = "图表";
                    break;
                case "IDS_LP_DeviceCheck":
                    result = "设备测试";
                    break;
                case "IDS_L_Property":
                    result = "属性";
                    break;
                case "IDS_LP_Region":
                    result = "区域呈现";
                    break;
                case "IDS_LP_ReportHtml":
                    result = "报告";
                    break;
                case "IDS_LP_Scenes":
                    result = "场景";
                    break;
                case "IDS_LP_Statistic":
                    result = "DALI资源状态";
                    break;
                case "IDS_LP_Tree":
                    result = "树状列表";
                    break;
                case "IDS_B_SelectByEvent":
                    result = "通过事件选择";
                    break;
                // Same text as "IDS_About".
                case "IDS_M_About":
                    result = "关于";
                    break;
                // The same string as "IDS_ControllerDateTime", slash included.
                case "IDS_M_ClockSet":
                    result = "调整DALI PRO控制器的日期/时间";
                    break;
                case "IDS_M_Connect":
                    result = "连接";
                    break;
                case "IDS_M_Disconnect":
                    result = "断开连接";
                    break;
                case "IDS_M_Language":
                    result = "语言";
                    break;
                case "IDS_M_PasswordLan":
                    result = "设置局域网登入密码";
                    break;
                case "IDS_M_PasswordSet":
                    result = "控制器密码";
                    break;
                case "IDS_M_PanelSet":
                    result = "仪表盘";
                    break;
                case "IDS_M_PanelReset":
                    result = "恢复默认布局";
                    break;
                case "IDS_M_PlugPlayMode":
                    result = "设置控制器为即插即用模式";
                    break;
                case "IDS_M_ProjectDownload":
                    result = "从 DALI PRO 控制器读取配置";
                    break;
                case "IDS_M_ProjectNew":
                    result = "新建项目";
                    break;
                case "IDS_M_ProjectOpen":
                    result = "打开";
                    break;
                case "IDS_M_ProjectResent":
                    result = "最近的文件";
                    break;
                case "IDS_M_ProjectSave":
                    result = "保存";
                    break;
                case "IDS_M_ProjectSaveAs":
                    result = "另存为";
                    break;
                case "IDS_M_Tools":
                    result = "工具";
                    break;
                // The text has a space inside a Chinese phrase. It is returned exactly, space
                // included, so the layout keeps the gap.
                case "IDS_M_Upload":
                    result = "将配置写入到 控制器";
                    break;
                case "IDS_LP_DeviceSearch":
                    result = "设备搜索";
                    break;
                case "IDS_LP_LocalisationInput":
                    result = "本土化耦合器";
                    break;
                case "IDS_LP_LocalisationGear":
                    result = "本土化驱动器";
                    break;
                case "IDS_L_LightSensorInRegulation":
                    result = "恒照度调节的光感应器";
                    break;
                case "IDS_L_PirInFunction":
                    result = "移动感应器的功能";
                    break;
                // Port keys use the capital letters A to D. Lower-case or other letters are
                // unresolved; the same holds for the other per-port keys further down.
                case "IDS_L_Port_A":
                    result = "端口A";
                    break;
                case "IDS_L_Port_B":
                    result = "端口B";
                    break;
                case "IDS_L_Port_C":
                    result = "端口C";
                    break;
                case "IDS_L_Port_D":
                    result = "端口D";
                    break;
                case "IDS_L_Total":
                    result = "总共";
                    break;
                case "IDS_L_Value":
                    result = "值";
                    break;
                case "IDS_P_LanPassword":
                    result = "局域网密码";
                    break;
                case "IDS_Tt_ChangeLanParameter":
                    result = "更改局域网参数";
                    break;
                case "IDS_L_DhcpEnable":
                    result = "启用动态主机配置协议";
                    break;
                case "IDS_L_DhcpDisable":
                    result = "禁止动态主机配置协议";
                    break;
                case "IDS_L_LanProperies":
                    result = "局域网属性";
                    break;
                case "IDS_M_DisableBattery":
                    result = "禁止实时时钟电池";
                    break;
                case "IDS_L_GlobalSetting":
                    result = "常规配置";
                    break;
                case "IDS_L_Project":
                    result = "项目";
                    break;
                case "IDS_B_LanBlinkStart":
                    result = "设备闪烁";
                    break;
                case "IDS_B_LanBlinkStop":
                    result = "闪烁停止";
                    break;
                case "IDS_L_SearchController":
                    result = "搜索控制器";
                    break;
                // Same text as "IDS_P_UseLan".
                case "IDS_L_UseLan":
                    result = "使用局域网";
                    break;
                case "IDS_L_NoDeviceExisting":
                    result = "未找到设备";
                    break;
                // A worked call: string.Format with the argument 12 returns "设备数量 (12)".
                case "IDS_L_NumberOfDevices":
                    // The placeholder sits inside parentheses, and the parentheses are literal
                    // text.
                    result = "设备数量 ({0})";
                    break;
                case "IDS_L_LastConfiguration":
                    result = "最后的配置";
                    break;
                // The port voltage keys run A to D with the port letter mid-text, so
                // "IDS_P_DaliVoltagePortC" returns a text with C after the port word.
                case "IDS_P_DaliVoltagePortA":
                    result = "端口A的DALI电压";
                    break;
                case "IDS_P_DaliVoltagePortB":
                    result = "端口B的DALI电压";
                    break;
                case "IDS_P_DaliVoltagePortC":
                    result = "端口C的DALI电压";
                    break;
                case "IDS_P_DaliVoltagePortD":
                    result = "端口D的DALI电压";
                    break;
                case "IDS_I_CouplerNotExisiting":
                    result = "耦合器不存在";
                    break;
                // The identification texts end in the single ellipsis character U+2026, not three
                // full stops, so "耦合器识别中…".Length is 7.
                case "IDS_I_CouplerIdentification":
                    result = "耦合器识别中…";
                    break;
                case "IDS_I_PropertyIdentification":
                    result = "属性识别中…";
                    break;
                case "IDS_I_CouplerSearchError":
                    result = "搜索耦合器时发生错误…";
                    break;
                // This text has no trailing ellipsis, while "IDS_I_SearchGear" below has one. Each
                // text is returned as written.
                case "IDS_I_SearchCoupler":
                    result = "搜索并对耦合器分配地址";
                    break;
                case "IDS_I_SearchGear":
                    result = "搜索并对灯具（驱动器）分配地址…";
                    break;
                case "IDS_I_SearchNotPossible":
                    result = "未能搜索";
                    break;
                // Contains a space after its first word, unlike the coupler counterpart above.
                case "IDS_I_GearIdentification":
                    result = "驱动器 识别中…";
                    break;
                case "IDS_I_GearNotExisiting":
                    result = "未找到驱动器";
                    break;
                case "IDS_I_GearSearchError":
                    result = "搜索装置时发生错误";
                    break;
                case "IDS_I_SearchFinish":
                    result = "搜索结束";
                    break;
                case "IDS_I_NoDeviceInfo":
                    result = "无设备信息";
                    break;
                case "IDS_L_DeviceClass":
                    result = "设备分类";
                    break;
                case "IDS_L_Overview":
                    result = "概况";
                    break;
                case "IDS_P_PlugPlayType":
                    result = "输入设备类型";
                    break;
                // The placeholder sits at the end: string.Format with the argument "COM3" returns
                // "连接到COM3".
                case "IDS_I_ConnectedTo":
                    result = "连接到{0}";
                    break;
                // Same text as "IDS_Continue".
                case "IDS_B_GoOn":
                    result = "继续";
                    break;
                case "IDS_I_ConnectionClosed":
                    result = "连接终止";
                    break;
                case "IDS_L_Run":
                    result = "运行";
                    break;
                case "IDS_L_Stop":
                    result = "停止";
                    break;
                case "IDS_I_NoLineVoltage":
                    result = "无输入线路电压";
                    break;
                // Same text as "IDS_DALI_Voltage_No".
                case "IDS_I_NoDaliVoltage":
                    result = "没有DALI电压";
                    break;
                case "IDS_B_SimulateButton":
                    result = "模拟按键";
                    break;
                case "IDS_L_FunctionToGroup":
                    result = "组的功能";
                    break;
                case "IDS_M_OnlyNetworking":
                    result = "联网";
                    break;
                case "IDS_M_OnlyTouchPanel":
                    result = "触控面板";
                    break;
                case "IDS_M_TouchPanelNetworking":
                    result = "触控面板和网络";
                    break;
                // Same text as "IDS_L_VirtualGear", full-width parentheses included.
                case "IDS_M_AddVirtualGear":
                    result = "虚拟灯具（驱动器）";
                    break;
                case "IDS_L_SingleGear":
                    result = "单个灯具（驱动器）";
                    break;
                case "IDS_L_CombinedGead":
                    result = "灯具（驱动器）组合";
                    break;
                case "IDS_L_LeadingLevel":
                    result = "主灯";
                    break;
                case "IDS_L_InputSliderLevel":
                    result = "亮度滑动条";
                    break;
                case "IDS_L_InputSliderTunableWhite":
                    result = "色温滑动条";
                    break;
                case "IDS_L_Buttoncoupler":
                    result = "按键耦合器";
                    break;
                case "IDS_L_RtcEvent":
                    result = "时间事件";
                    break;
                case "IDS_L_RtcMake":
                    result = "创建定时器";
                    break;
                case "IDS_L_RtcSwitch":
                    result = "定时开关";
                    break;
                case "IDS_L_SensorCoupler":
                    result = "感应器耦合器";
                    break;
                case "IDS_L_UserProfil":
                    result = "用户资料";
                    break;
                case "IDS_L_UserProfilMake":
                    result = "添加用户配置文件";
                    break;
                case "IDS_L_UserProfilDeleteAll":
                    result = "删除所有用户配置文件";
                    break;
                case "IDS_L_NoGear":
                    result = "无驱动器";
                    break;
                case "IDS_N_Network":
                    result = "网络";
                    break;
                case "IDS_M_AddDevicesToRegion":
                    result = "添加设备到区域";
                    break;
                // The four copy-and-move-to-region menu keys return four different texts that
                // share the region word.
                case "IDS_M_CopyToNewRegion":
                    result = "拷贝到新区域";
                    break;
                case "IDS_M_CopyToOtherRegion":
                    result = "拷贝到其它区域";
                    break;
                case "IDS_M_CopyToThisRegion":
                    result = "拷贝到这个区域";
                    break;
                case "IDS_M_MoveToOtherRegion":
                    result = "移动到其它区域";
                    break;
                case "IDS_L_CheckDevices":
                    result = "检查设备";
                    break;
                case "IDS_L_Rroblem":
                    result = "问题";
                    break;
                case "IDS_L_RroblemGear":
                    result = "驱动器问题";
                    break;
                case "IDS_L_Used":
                    result = "已使用";
                    break;
                // A spaced ASCII hyphen separates the two halves of one message.
                case "IDS_I_ConnectionOkStartUpload":
                    result = "配置成功 - 上传可以开始了";
                    break;
                case "IDS_I_DoCheckDevice":
                    result = "设备数据不完整 - 请启动设备搜索";
                    break;
                case "IDS_I_Finish":
                    result = "完成";
                    break;
                case "IDS_I_StartConfiguration":
                    result = "配置即将开始";
                    break;
                // The E_Cancel texts start with the same word and an unspaced ASCII hyphen. Only
                // the part after the hyphen differs.
                case "IDS_E_CancelMake":
                    result = "取消-配置构建错误";
                    break;
                case "IDS_E_CancelCompile":
                    result = "取消-配置构建（代码）错误";
                    break;
                case "IDS_E_CancelToMatchConnection":
                    result = "取消-连接设备不只一个";
                    break;
                case "IDS_E_CancelNoStart":
                    result = "取消-不能启动设备";
                    break;
                case "IDS_E_CancelNoStop":
                    result = "取消-不能停止设备";
                    break;
                case "IDS_E_CancelRemoveUsb":
                    result = "取消-请移除USB线";
                    break;
                case "IDS_E_CancelVersion":
                    result = "取消-没找到设备版本";
                    break;
                case "IDS_E_CancelWriteConfig":
                    result = "取消-保存配置错误";
                    break;
                case "IDS_L_ConfigurationMemory":
                    result = "配置存储";
                    break;
                case "IDS_L_EventListen":
                    result = "事件列表";
                    break;
                case "IDS_L_Missing":
                    result = "丢失";
                    break;
                case "IDS_L_ProblemConfig":
                    result = "配置问题";
                    break;
                case "IDS_L_RroblemCoupler":
                    result = "耦合器问题";
                    break;
                case "IDS_L_ProjectFileMemory":
                    result = "项目文件存储";
                    break;
                case "IDS_L_RelatedDevices":
                    result = "相关设备";
                    break;
                case "IDS_L_ResourceUsing":
                    result = "资源使用";
                    break;
                case "IDS_L_Steps":
                    result = "步骤";
                    break;
                case "IDS_L_TransmitConfiguration":
                    result = "发送配置";
                    break;
                case "IDS_L_VariablePersistente":
                    result = "全局变量";
                    break;
                case "IDS_L_VariableVolatile":
                    result = "易变变量";
                    break;
                case "IDS_L_Virtual":
                    result = "虚拟的";
                    break;
                case "IDS_P_FeedbackEnable":
                    result = "启用反馈";
                    break;
                case "IDS_M_LightLevelMonitor":
                    result = "光感应器监测";
                    break;
                // Ends with a full-width question mark (U+FF1F), not ASCII '?'.
                case "IDS_L_StoreChangeData":
                    result = "存储修改数据？";
                    break;
                // Same text as "IDS_FirmwareUpdate".
                case "IDS_B_FirmwareUpdate":
                    result = "固件更新";
                    break;
                case "IDS_M_CheckLanFunction":
                    result = "检查局域网功能";
                    break;
                case "IDS_M_ImportFromLan":
                    result = "从局域网的其它设备输入";
                    break;
                case "IDS_M_MakeConnection":
                    result = "连接到其它DALI PRO控制器";
                    break;
                case "IDS_L_Userprofiles":
                    result = "用户配置文件";
                    break;
                case "IDS_M_DeleteUnusedRegions":
                    result = "删除未使用区域";
                    break;
                case "IDS_E_KnxOutputNotConfigured":
                    result = "KNX输出配置不够";
                    break;
                case "IDS_L_AllRegions":
                    result = "所有区域";
                    break;
                case "IDS_L_KnxInputs":
                    result = "KNX输入";
                    break;
                case "IDS_L_KnxOutputs":
                    result = "KNX输出";
                    break;
                case "IDS_B_AllLampsOn":
                    result = "打开所有灯";
                    break;
                case "IDS_B_ScanAgain":
                    result = "再次扫描";
                    break;
                case "IDS_C_Debug":
                    result = "调试";
                    break;
                // Same text as "IDS_L_EventListen".
                case "IDS_P_DebugEventListName":
                    result = "事件列表";
                    break;
                case "IDS_P_DebugVariableArray":
                    result = "变量数组";
                    break;
                case "IDS_I_NoFailureDetected":
                    result = "未检测到故障";
                    break;
                case "IDS_I_BatteryDisabled":
                    result = "实时时钟电池已被禁止";
                    break;
                // A Latin prefix followed by a space.
                case "IDS_T_KnxOutputLight":
                    result = "KNX 灯";
                    break;
                case "IDS_B_Blink":
                    result = "闪烁";
                    break;
                // Ends with a full-width question mark.
                case "IDS_B_QueryLevel":
                    result = "亮度？";
                    break;
                case "IDS_P_DebugVariableArraySetPoint":
                    result = "变量数组设置点";
                    break;
                case "IDS_Q_GroupDelete":
                    result = "该分组将被删除";
                    break;
                case "IDS_L_ChangeToButton":
                    result = "变为自复位按键";
                    break;
                case "IDS_L_ChangeToSwitch":
                    result = "变为普通开关";
                    break;
                case "IDS_T_LeadingLevel":
                    result = "主亮度";
                    break;
                case "IDS_M_DeleteUnusedDevices":
                    result = "删除未使用设备";
                    break;
                case "IDS_C_Connection":
                    result = "连接";
                    break;
                case "IDS_P_DaliPro":
                    result = "DALI PRO 专业级";
                    break;
                case "IDS_P_Guid":
                    result = "全局唯一标识符GUID";
                    break;
                case "IDS_P_External":
                    result = "外部的";
                    break;
                case "IDS_P_ConnectionList":
                    result = "连接";
                    break;
                case "IDS_E_DeviceAlreadyConnectedAsOutput":
                    result = "作为输出装置已连接";
                    break;
                case "IDS_E_DeviceAlreadyUsed":
                    result = "设备已被使用";
                    break;
                case "IDS_E_DeviceAlreadyUsedInColor":
                    result = "设备已被使用在混色灯具中";
                    break;
                case "IDS_E_NoDeviceSelected":
                    result = "未选择设备";
                    break;
                case "IDS_L_ConnectionMake":
                    result = "创建连接";
                    break;
                case "IDS_L_SelectMasterGear":
                    result = "选择主装置";
                    break;
                case "IDS_N_ActionLeadingLevelInternLightList":
                    result = "内部主亮度";
                    break;
                case "IDS_E_GearIsVirtual":
                    result = "驱动器是虚拟的";
                    break;
                case "IDS_L_Lan_Inputs":
                    result = "局域网输入";
                    break;
                case "IDS_L_Lan_Outputs":
                    result = "局域网输出";
                    break;
                case "IDS_N_AppActionButtonUdp":
                    result = "通过局域网发送的按键命令";
                    break;
                case "IDS_N_AppActionPirUdp":
                    result = "通过局域网发送的移动感应";
                    break;
                case "IDS_N_AppActionLightLevelUdp":
                    result = "通过局域网发送的移动感应";
                    break;
                case "IDS_N_AppActionSwitchUdp":
                    result = "通过局域网发送的开关";
                    break;
                case "IDS_M_ReplaceDaliUnit":
                    result = "更换控制器";
                    break;
                case "IDS_P_LightAutoOnEnabled":
                    result = "灯可以自动亮";
                    break;
                // The minimum of 2, given in full-width parentheses, is fixed text; nothing here
                // counts devices.
                case "IDS_E_CheckMulticastNotEnougtDevices":
                    result = "发现的设备数量不够（最少2个）";
                    break;
                // Ends with the single ellipsis character, so the string's Length is 3.
                case "IDS_L_Check":
                    result = "检查…";
                    break;
                case "IDS_L_CheckCheckMulticast":
                    result = "检查多播";
                    break;
                case "IDS_L_Monitor":
                    result = "监控";
                    break;
                case "IDS_L_PC_Tool":
                    result = "电脑软件（工具）";
                    break;
                case "IDS_L_Query":
                    result = "激活查询";
                    break;
                case "IDS_L_Send_Receive":
                    // "\\" is a C# escape for one backslash, so the displayed text has a single
                    // backslash between the two words.
                    result = "发送\\接收";
                    break;
                case "IDS_L_ShowOnlyUsedDevices":
                    result = "仅显示已使用的设备";
                    break;
                case "IDS_L_FunctionsAndZones":
                    result = "功能和区域";
                    break;
                case "IDS_L_NoFunctionExisting":
                    result = "未找到功能";
                    break;
                case "IDS_L_NoZoneExisting":
                    result = "未找到区域";
                    break;
                case "IDS_L_Output":
                    result = "输出";
                    break;
                // A one-character joining word. A caller composing a phrase from it and other
                // lookups must supply any spaces.
                case "IDS_L_For":
                    result = "为";
                    break;
                case "IDS_L_Function":
                    result = "功能";
                    break;
                case "IDS_L_BallastProperties":
                    result = "驱动器属性";
                    break;
                case "IDS_L_BallastStatistic":
                    result = "驱动器统计";
                    break;
                case "IDS_L_Manufacture":
                    result = "制造厂";
                    break;
                case "IDS_L_NumberOfGearTypes":
                    result = "驱动器种类的数量";
                    break;
                case "IDS_L_PartSyrovioGear":
                    result = "OSRAM驱动器订货号";
                    break;
                case "IDS_L_VirtualGear":
                    result = "虚拟灯具（驱动器）";
                    break;
                case "IDS_L_BallastKonfiguration":
                    result = "驱动器配置";
                    break;
                case "IDS_L_CouplerProperties":
                    result = "耦合器属性";
                    break;
                case "IDS_L_CouplerStatistic":
                    result = "耦合器统计";
                    break;
                case "IDS_L_OtherLightOff":
                    result = "关闭其它所有的灯";
                    break;
                case "IDS_L_OtherLightOn":
                    result = "打开其它所有的灯";
                    break;
                case "IDS_P_UseInMixLight":
                    result = "在混合光中使用";
                    break;
                case "IDS_P_ChangeLevel":
                    result = "更改亮度";
                    break;
                case "IDS_V_StartEffect":
                    result = "开始灯光效果";
                    break;
                case "IDS_V_StopEffect":
                    result = "停止灯光效果";
                    break;
                // Same text as "IDS_L_Lan_Ne".
                case "IDS_P_VisibleLanNet":
                    result = "局域网级联";
                    break;
                case "IDS_L_Lan_App":
                    result = "手机APP应用配置器";
                    break;
                case "IDS_L_Lan_Ne":
                    result = "局域网级联";
                    break;
                case "IDS_P_UpdateLevel":
                    result = "更新亮度";
                    break;
                case "IDS_N_ActionPirRelay":
                    result = "移动检测";
                    break;
                case "IDS_M_NewGroup":
                    result = "新分组";
                    break;
                case "IDS_M_RemoveFromFunction":
                    result = "从功能里移除";
                    break;
                case "IDS_M_RemoveFromGroup":
                    result = "从分组里移除";
                    break;
                case "IDS_N_ActionEffectLight":
                    result = "特殊灯光效果";
                    break;
                case "IDS_P_OnlyMinutes":
                    result = "仅几分钟";
                    break;
                // Same text as "IDS_Minutes".
                case "IDS_P_Minute":
                    result = "分钟";
                    break;
                case "IDS_P_Order":
                    result = "秩序";
                    break;
                case "IDS_P_Type":
                    result = "类型";
                    break;
                case "IDS_E_ConnectionNotPossible":
                    result = "无法连接";
                    break;
                case "IDS_E_ConnectionExisting":
                    result = "连接已经存在";
                    break;
                case "IDS_E_NoPowerSearch":
                    result = "无总线电压，不能进行设备搜索";
                    break;
                case "IDS_N_ActionButtonRelay":
                    result = "按键继电器";
                    break;
                // Same text as "IDS_N_ActionTwilightConditionLightList".
                case "IDS_N_ActionTwilightConditionRelay":
                    result = "暗光条件";
                    break;
                case "IDS_P_TwiligtConnection":
                    result = "暗光开关连接";
                    break;
                // Same text as "IDS_On".
                case "IDS_V_On":
                    result = "开";
                    break;
                case "IDS_V_Unchange":
                    result = "没有改变";
                    break;
                // Same text as "IDS_L_Feature".
                case "IDS_C_Feature":
                    result = "特性";
                    break;
                case "IDS_P_ExtemdedLog":
                    result = "扩充日志功能";
                    break;
                case "IDS_P_VisibleTunableWhite":
                    result = "可调色温";
                    break;
                case "IDS_P_VisibleRgb":
                    result = "RGB 红绿蓝";
                    break;
                case "IDS_M_ShowFeature":
                    result = "特性设置";
                    break;
                // Five keys share this text: "IDS_L_DaylightSimulation", "IDS_P_EffectMood",
                // "IDS_N_ActionEffectDayLightSimulation", "IDS_L_Mood" and
                // "IDS_P_DaylightSimulationSingle".
                case "IDS_L_DaylightSimulation":
                    result = "照明配置文件";
                    break;
                case "IDS_L_Effect":
                    result = "灯光效果";
                    break;
                case "IDS_P_LinearDimmingCurve":
                    result = "线性调光曲线";
                    break;
                case "IDS_P_SupportUdpFedback":
                    result = "显示状态";
                    break;
                case "IDS_P_CalibrateSensorValue":
                    result = "感应器校准值";
                    break;
                case "IDS_V_ToggleEffect":
                    result = "开关循环灯光效果状态";
                    break;
                case "IDS_V_Enable":
                    result = "启用";
                    break;
                // "IDS_V_Disable" and "IDS_V_Disabled" differ by one letter in the key and return
                // different texts.
                case "IDS_V_Disable":
                    result = "禁用";
                    break;
                case "IDS_P_SequenceExclusive":
                    result = "专门运行";
                    break;
                case "IDS_M_VirtualSetInactive":
                    result = "设置所有虚拟设备为非激活态";
                    break;
                case "IDS_L_NumberOfGear":
                    result = "驱动器数量";
                    break;
                case "IDS_P_InRegionVisible":
                    result = "区域可见";
                    break;
                case "IDS_P_LastUsedVersion":
                    result = "最后使用的版本";
                    break;
                case "IDS_P_LightCanGoOff":
                    result = "关灯";
                    break;
                case "IDS_P_AlternativeLightValue":
                    result = "可选亮度";
                    break;
                case "IDS_N_InputEffectDayLightSimulation":
                    result = "照明配置参数";
                    break;
                case "IDS_N_InputEffectRgb":
                    result = "RGB顺序变色数据";
                    break;
                case "IDS_P_PowerOnAutostart":
                    result = "接通电源时开始";
                    break;
                case "IDS_V_GoToColourDoubleLight":
                    result = "彩色双灯";
                    break;
                case "IDS_V_GoToColourTemperatureAndLevel":
                    result = "调到亮度和色温";
                    break;
                case "IDS_N_ActionEffectRgb":
                    result = "RGB顺序变色";
                    break;
                case "IDS_N_ActionEffectDayLightSimulation":
                    result = "照明配置文件";
                    break;
                case "IDS_L_InputLeadingLevel":
                    result = "远处光亮度";
                    break;
                case "IDS_L_InputSliderRgb":
                    result = "RGB控制";
                    break;
                // Same text as "IDS_P_Feedback".
                case "IDS_C_Feedback":
                    result = "反馈";
                    break;
                // The broadcast port keys run A to D. The port letter follows the port word in the
                // text.
                case "IDS_P_BroadcastEvgPort_A":
                    result = "端口A广播驱动器控制信号";
                    break;
                case "IDS_P_BroadcastEvgPort_B":
                    result = "端口B广播驱动器控制信号";
                    break;
                case "IDS_P_BroadcastEvgPort_C":
                    result = "端口C广播驱动器控制信号";
                    break;
                case "IDS_P_BroadcastEvgPort_D":
                    result = "端口D广播驱动器控制信号";
                    break;
                case "IDS_P_DelayedAction":
                    result = "延迟动作（短按）";
                    break;
                case "IDS_P_Feedback":
                    result = "反馈";
                    break;
                case "IDS_P_ButtonMode":
                    result = "按键模式";
                    break;
                case "IDS_P_MoodSize":
                    result = "照明配置文件数量";
                    break;
                case "IDS_P_EffectMood":
                    result = "照明配置文件";
                    break;
                // Mood values are single Latin letters returned untranslated. Letters A to O exist
                // across this table, so a key built from any other letter is unresolved.
                case "IDS_V_Mood_A":
                    result = "A";
                    break;
                case "IDS_V_Mood_B":
                    result = "B";
                    break;
                case "IDS_V_Mood_C":
                    result = "C";
                    break;
                case "IDS_T_ComTypeRegulationParameter":
                    result = "恒照度调节参数";
                    break;
                case "IDS_C_Calibration":
                    result = "校准";
                    break;
                case "IDS_ReferenceRegulationValue":
                    result = "恒照度调节值";
                    break;
                case "IDS_P_ReferenceRegulationParameter":
                    result = "调节参数";
                    break;
                case "IDS_V_StopSequenceIfLightOff":
                    result = "灯灭时停止";
                    break;
                case "IDS_V_StopSequenceIfLightOn":
                    result = "灯亮时停止";
                    break;
                case "IDS_I_NoCalibration":
                    result = "未校准";
                    break;
                case "IDS_P_TitleSubCoupler":
                    result = "耦合器子标识";
                    break;
                case "IDS_P_BroadcastPort":
                    result = "广播端口";
                    break;
                case "IDS_M_SelectDevices":
                    result = "选择设备";
                    break;
                case "IDS_L_Mood":
                    result = "照明配置文件";
                    break;
                case "IDS_L_ControlsInZones":
                    result = "区域内可见控制";
                    break;
                case "IDS_L_ExternApplication":
                    result = "外部应用";
                    break;
                case "IDS_L_InternDaliPro":
                    result = "内部";
                    break;
                case "IDS_L_ErrorReport":
                    result = "错误报告";
                    break;
                case "IDS_L_ErrorAndWarnings":
                    result = "错误和警告";
                    break;
                // Three keys give this text: "IDS_L_SensorCalibration", "IDS_V_SensorCalibration"
                // and "IDS_P_CalibrateSensorValue".
                case "IDS_L_SensorCalibration":
                    result = "感应器校准值";
                    break;
                case "IDS_V_SensorCalibration":
                    result = "感应器校准值";
                    break;
                case "IDS_B_LoadFirmwareFile":
                    result = "加载固件";
                    break;
                case "IDS_B_StartUpdate":
                    result = "开始更新";
                    break;
                // The qualifier is in full-width parentheses. "IDS_L_AfterUploadLightOn" further
                // down uses the same qualifier.
                case "IDS_L_AfterUpdateLightOn":
                    result = "更新后灯全亮（取决于驱动器的设置）";
                    break;
                case "IDS_L_NoFileLoad":
                    result = "没有文件可加载";
                    break;
                case "IDS_L_ResetGearParameter":
                    result = "恢复所有装置默认参数";
                    break;
                case "IDS_L_ResetGearAddress":
                    result = "恢复所有装置短地址";
                    break;
                case "IDS_L_ResetCoupler":
                    result = "恢复所有耦合器短地址和默认参数";
                    break;
                case "IDS_L_IncludeInTool":
                    result = "包含在工具里";
                    break;
                case "IDS_E_OverflowLightOn":
                    result = "灯亮后感应器照度值溢出，太亮";
                    break;
                case "IDS_E_ReduceSensorValue":
                    // The literal percent sign after {0} is not special to string.Format. For an
                    // argument of 80 the text shows "80%".
                    result = "改变感应器的位置以降低感应器检测值在{0}%以下";
                    break;
                case "IDS_P_PirTimerEnabled":
                    result = "移动延时定时器";
                    break;
                case "IDS_C_MovementDetection":
                    result = "移动检测";
                    break;
                // The switch-on and switch-off detection labels join two words with an ASCII
                // hyphen.
                case "IDS_C_MovementDetectionSwitchOn":
                    result = "开灯-移动检测";
                    break;
                case "IDS_C_MovementDetectionSwitchOff":
                    result = "关灯-移动检测";
                    break;
                case "IDS_Tt_SensorCalibration":
                    result = "校准感应器";
                    break;
                case "IDS_E_DeviceTypeSwitchConnected":
                    result = "仅开关设备类型已连接";
                    break;
                case "IDS_E_OverflowLightOff":
                    result = "灯灭时溢出";
                    break;
                case "IDS_E_VirtualDevices":
                    result = "虚拟设备";
                    break;
                case "IDS_L_MeasurementWithLightOff":
                    result = "关灯时测量";
                    break;
                case "IDS_L_MeasurementWithLightOn":
                    result = "开灯时测量";
                    break;
                case "IDS_L_ResultLightOff":
                    result = "关灯结果";
                    break;
                case "IDS_L_ResultLightOn":
                    result = "开灯结果";
                    break;
                case "IDS_L_ResultSensorCalib":
                    result = "感应器校准值结果";
                    break;
                case "IDS_L_WaitForLightMeasurement":
                    result = "等待照度测量";
                    break;
                case "IDS_L_StartTest":
                    result = "开始测试";
                    break;
                case "IDS_L_SwitchPointOverview":
                    result = "开关量概述";
                    break;
                // Same text as "IDS_P_SwitchOffDelay".
                case "IDS_P_LightOffDelay":
                    result = "关灯延时";
                    break;
                case "IDS_L_BallastAddresses":
                    result = "驱动器短地址";
                    break;
                case "IDS_L_CouplerAddresses":
                    result = "耦合器短地址";
                    break;
                // An ASCII hyphen separates the two halves.
                case "IDS_I_DoCheckCurrent":
                    result = "DALI电流太高-请检查线路";
                    break;
                case "IDS_L_DaliCurrent":
                    result = "DALI电流";
                    break;
                case "IDS_L_DaliCurrentToHigh":
                    result = "DALI电流太高";
                    break;
                case "IDS_M_CaptureFromJalvono":
                    result = "项目已经被导入。请与控制器连接，执行设备搜索，导入的功能需要手动检查";
                    break;
                case "IDS_M_CleanUpProject":
                    result = "清理项目";
                    break;
                case "IDS_P_ReferenceLightValue":
                    result = "参考光照度值";
                    break;
                case "IDS_P_ReferenceMode":
                    result = "参考模式";
                    break;
                case "IDS_V_ReferenceSensor":
                    result = "绝对感应器读数值";
                    break;
                case "IDS_V_ReferenceLight":
                    result = "相对光输出";
                    break;
                case "IDS_P_SwitchOnDelay":
                    result = "开灯延时";
                    break;
                case "IDS_P_SwitchOffDelay":
                    result = "关灯延时";
                    break;
                case "IDS_P_IndependentOfPir":
                    result = "与移动检测无关";
                    break;
                case "IDS_M_RemoveUnusedVirtual":
                    result = "删除所有未使用的虚拟设备";
                    break;
                case "IDS_P_SensorCombination":
                    result = "感应器组合";
                    break;
                case "IDS_V_AverageValue":
                    result = "平均值";
                    break;
                case "IDS_V_MinimalValue":
                    result = "最小值";
                    break;
                case "IDS_L_AfterUploadLightOn":
                    result = "上传后灯全亮（取决于驱动器的设置）";
                    break;
                case "IDS_M_OpenAsTemplate":
                    result = "作为一个模板打开";
                    break;
                case "IDS_I_CopyNotComplete":
                    result = "可能拷贝不完整";
                    break;
                case "IDS_I_GearFromMixNotUsable":
                    result = "作为组合使用驱动器不能被单独使用";
                    break;
                case "IDS_I_LeveltMonitorAlreadyUsed":
                    result = "亮度监控已使用";
                    break;
                case "IDS_I_SetPlugPlay":
                    result = "控制器已设置成即插即用模式";
                    break;
                case "IDS_I_SetPlugPlayMotPossible":
                    result = "控制器不能设置成即插即用模式";
                    break;
                case "IDS_I_UsedInOffsetGroup":
                    result = "在另一个偏移分组里已经被使用";
                    break;
                case "IDS_E_PowerFailure":
                    result = "驱动器电源已断开";
                    break;
                case "IDS_V_SetRegulationValue":
                    result = "设置恒照度值";
                    break;
                case "IDS_P_ViewVisible":
                    result = "可见";
                    break;
                case "IDS_N_View":
                    result = "视图";
                    break;
                case "IDS_N_ActionButtonSliderLightList":
                    result = "亮度调控";
                    break;
                case "IDS_P_ShowOnlyEditDevies":
                    result = "仅显示可编辑设备";
                    break;
                case "IDS_P_BackgroundLight":
                    result = "背景光";
                    break;
                case "IDS_P_BlinkBackground":
                    result = "用于闪烁的背景光";
                    break;
                case "IDS_P_QueryLampFailure":
                    result = "查询灯失败";
                    break;
                // Only indexes 1 and 2 exist, and the index is repeated in square brackets in the
                // text.
                case "IDS_P_Feedback_1":
                    result = "反馈[1]";
                    break;
                case "IDS_P_Feedback_2":
                    result = "反馈[2]";
                    break;
                // Same text as "IDS_L_InputSliderRgb".
                case "IDS_N_ActionButtonSliderRgbLightList":
                    result = "RGB控制";
                    break;
                case "IDS_N_ActionButtonSliderMiredLightList":
                    result = "可调色温控制";
                    break;
                case "IDS_N_AppActionImpulsUdp":
                    result = "局域网-信号-发送";
                    break;
                // The third key that returns the colour word.
                case "IDS_P_Rgb":
                    result = "颜色";
                    break;
                case "IDS_P_Mode":
                    result = "模式";
                    break;
                case "IDS_P_PhysMinMired":
                    result = "物理最大色温";
                    break;
                case "IDS_P_PhysMaxMired":
                    result = "物理最小色温";
                    break;
                case "IDS_P_StepCount":
                    result = "步数";
                    break;
                case "IDS_I_OpenTemplate":
                    result = "使用现存的项目作为新的工程项目模板";
                    break;
                case "IDS_I_NoBallastSelected":
                    result = "通过图标选择驱动器";
                    break;
                case "IDS_P_ShowNumericValue":
                    result = "显示色温值";
                    break;
                case "IDS_M_MakeInZoneVisible":
                    result = "添加设备到实际区域";
                    break;
                case "IDS_P_SceneCount":
                    result = "最大场景数量";
                    break;
                // Same text as "IDS_L_OffsetTime".
                case "IDS_P_OffsetTime":
                    result = "偏移时间";
                    break;
                // The four limit keys are MinLimit, MaxLimit, MinTime and MaxTime. The Limit texts
                // add a two-character prefix to the Time texts.
                case "IDS_P_MinLimit":
                    result = "限制不早于";
                    break;
                case "IDS_P_MaxLimit":
                    result = "限制不迟于";
                    break;
                case "IDS_P_MinTime":
                    result = "不早于";
                    break;
                case "IDS_P_MaxTime":
                    result = "不迟于";
                    break;
                case "IDS_V_ToggleColourAndLevel":
                    result = "循环切换（颜色/亮度）";
                    break;
                case "IDS_V_ToggleColourAndLastLevel":
                    result = "开关循环（颜色/最后亮度）";
                    break;
                case "IDS_V_GoToColour":
                    result = "调到颜色";
                    break;
                case "IDS_V_GoToColourAndLevel":
                    result = "却换到颜色与亮度";
                    break;
                case "IDS_V_ToggleColourTemperatureAndLevel":
                    result = "循环切换（亮度/色温)";
                    break;
                case "IDS_V_ToggleColourTemperatureAndLastLevel":
                    result = "开关循环（色温/最后亮度）";
                    break;
                // Colour-sequence keys exist for letters A to F plus "Single". Daylight-simulation
                // keys further down go from A to O.
                case "IDS_P_ColourSequenceMoodA":
                    result = "RGB序列A";
                    break;
                case "IDS_P_ColourSequenceMoodB":
                    result = "RGB序列B";
                    break;
                case "IDS_P_ColourSequenceMoodC":
                    result = "RGB序列C";
                    break;
                case "IDS_P_ColourSequenceMoodD":
                    result = "RGB序列D";
                    break;
                // Same text as "IDS_V_RgbSequence".
                case "IDS_P_ColourSequenceSingle":
                    result = "RGB序列";
                    break;
                case "IDS_P_DaylightSimulationSingle":
                    result = "照明配置文件";
                    break;
                // The daylight-simulation mood keys run A to O, plus Single, and the letter in the
                // text matches the letter in the key.
                case "IDS_P_DaylightSimulationMoodA":
                    result = "照明配置文件A";
                    break;
                case "IDS_P_DaylightSimulationMoodB":
                    result = "照明配置文件B";
                    break;
                case "IDS_P_DaylightSimulationMoodC":
                    result = "照明配置文件C";
                    break;
                case "IDS_P_DaylightSimulationMoodD":
                    result = "照明配置文件D";
                    break;
                case "IDS_I_LanPasswordChanged":
                    result = "局域网密码已改变";
                    break;
                case "IDS_I_LanPasswordNotChanged":
                    result = "错误，局域网密码不能更改";
                    break;
                case "IDS_I_WrongPassword":
                    result = "错误的密码";
                    break;
                case "IDS_L_PasswordLanEnter":
                    result = "输入局域网密码";
                    break;
                case "IDS_V_GoToLastLevelColour":
                    result = "调到最后的亮度/颜色";
                    break;
                case "IDS_V_GoToLastLevelColourTemp":
                    result = "调到最后的亮度/色温";
                    break;
                case "IDS_V_ToggleLastLevelColour":
                    result = "开关循环（最后亮度/颜色）";
                    break;
                case "IDS_V_ToggleLevelColourTemp":
                    result = "循环切换（亮度/色温）";
                    break;
                case "IDS_V_ToggleLastLevelColourTemp":
                    result = "开关循环（最后亮度/色温）";
                    break;
                case "IDS_E_DaliUnitCanNotBeOpen":
                    result = "错误，设备不能被打开";
                    break;
                case "IDS_L_BackgroundLight":
                    result = "未选择的驱动器";
                    break;
                case "IDS_L_BackgroundLightSelect":
                    result = "减少干扰以简化选择";
                    break;
                case "IDS_L_LocalizedGearOn":
                    result = "开启已映射的驱动器";
                    break;
                case "IDS_L_LocalizedGearOff":
                    result = "关闭已映射的驱动器";
                    break;
                case "IDS_LP_LocalisationGearOptions":
                    result = "映射选项";
                    break;
                case "IDS_V_DimmingRgbCircleWhite":
                    result = "RGBW 红绿蓝白色盘";
                    break;
                case "IDS_T_GroupMixRgbw":
                    result = "RGB 红绿蓝";
                    break;
                case "IDS_V_ColourWhite":
                    result = "白";
                    break;
                case "IDS_E_ColourTempOutsideLimits":
                    result = "色温超出限值";
                    break;
                case "IDS_L_LimitAstro":
                    result = "仅限值";
                    break;
                case "IDS_L_OffsetTime":
                    result = "偏移时间";
                    break;
                // Three keys share this text: "IDS_L_Rgbw", "IDS_RGBW" and "IDS_P_VisibleRgbw".
                case "IDS_L_Rgbw":
                    result = "RGBW 红绿蓝白";
                    break;
                case "IDS_RGBW":
                    result = "RGBW 红绿蓝白";
                    break;
                // The two halves of the message are separate keys, _1 and _2. Each ends with an
                // ASCII full stop, and a caller showing both joins them itself.
                case "IDS_E_NoLanPassword_1":
                    result = "设备没有被保护！局域网访问未设置密码保护.";
                    break;
                case "IDS_E_NoLanPassword_2":
                    result = "请输入局域网密码以保护设备不受非法访问.";
                    break;
                // The app button, dimmer, RGB and TW entries exist under both the N_ and T_
                // infixes, with identical texts in each pair.
                case "IDS_N_AppButton":
                    result = "APP按键";
                    break;
                case "IDS_N_AppDimmer":
                    result = "APP调光器";
                    break;
                case "IDS_N_AppRgb":
                    result = "APP 色盘 RGB 红绿蓝";
                    break;
                case "IDS_N_AppTw":
                    result = "APP可调色温旋钮";
                    break;
                case "IDS_T_AppButton":
                    result = "APP按键";
                    break;
                case "IDS_T_AppDimmer":
                    result = "APP调光器";
                    break;
                case "IDS_T_AppRgb":
                    result = "APP 色盘 RGB 红绿蓝";
                    break;
                case "IDS_T_AppTw":
                    result = "APP可调色温旋钮";
                    break;
                case "IDS_L_RgbGroup":
                    result = "RGB 红绿蓝分组";
                    break;
                case "IDS_L_RgbwGroup":
                    result = "RGBW 红绿蓝白分组";
                    break;
                case "IDS_L_TwGroup":
                    result = "色温分组";
                    break;
                case "IDS_V_AutoRgbChange":
                    result = "自动彩色变换";
                    break;
                case "IDS_V_RgbSequence":
                    result = "RGB序列";
                    break;
                case "IDS_E_SensorNoAnswer":
                    result = "感应器无应答";
                    break;
                case "IDS_E_SensorNotConnected":
                    result = "感应器未连接";
                    break;
                case "IDS_E_SensorIsVirtual":
                    result = "感应器是虚拟的";
                    break;
                case "IDS_E_SensorNotExisting":
                    result = "感应器不存在";
                    break;
                case "IDS_E_GearNotExisting":
                    result = "驱动器不存在";
                    break;
                case "IDS_L_LanIn":
                    result = "局域网级联-输入";
                    break;
                case "IDS_L_LanOut":
                    result = "局域网级联-输出";
                    break;
                case "IDS_L_Motion":
                    result = "移动";
                    break;
                case "IDS_P_TimeHoldSequence":
                    result = "静态时间";
                    break;
                case "IDS_P_TimeDelaySequence":
                    result = "渐变时间";
                    break;
                case "IDS_T_InputUdpButton":
                    result = "L-IN按键";
                    break;
                case "IDS_T_InputUdpSwitch":
                    result = "L-IN开关";
                    break;
                case "IDS_T_InputUdpPir":
                    result = "L-IN 移动感应";
                    break;
                case "IDS_T_InputUdpLevel":
                    result = "L-IN 亮度";
                    break;
                case "IDS_L_AutoUpdateLimits":
                    result = "自动调整最小值和最大值限制";
                    break;
                case "IDS_I_EcgInUnusedGroups":
                    result = "未显示已经分组的驱动器";
                    break;
                case "IDS_M_ZoneImport":
                    result = "导入区域";
                    break;
                // Same text as "IDS_L_KnxSwitchState".
                case "IDS_P_SwitchState":
                    result = "开关状态";
                    break;
                case "IDS_E_MoreThan64Ecg":
                    // The {0} here receives the port. Formatting without an argument throws
                    // FormatException.
                    result = "在端口 {0} 的驱动器数量超过了64个";
                    break;
                case "IDS_P_DefaultButtonAction":
                    result = "按键默认动作";
                    break;
                case "IDS_P_TimeDelayMin":
                    result = "延时最小值";
                    break;
                case "IDS_P_TimeDelayMax":
                    result = "延时最大值";
                    break;
                case "IDS_P_RandomDelay":
                    result = "随机延时";
                    break;
                // The random time keys are on and off, each with min and max, four entries in all.
                // The level keys further on add min and max.
                case "IDS_P_RandomTimeOnMin":
                    result = "开灯的最小随机时间";
                    break;
                case "IDS_P_RandomTimeOnMax":
                    result = "开灯的最大随机时间";
                    break;
                case "IDS_P_RandomTimeOffMin":
                    result = "关灯的最小随机时间";
                    break;
                case "IDS_P_RandomTimeOffMax":
                    result = "关灯的最大随机时间";
                    break;
                case "IDS_P_RandomLevelMin":
                    result = "最小随机亮度";
                    break;
                case "IDS_P_RandomLevelMax":
                    result = "最大随机亮度";
                    break;
                // Mood letters are spread through the table: A to C earlier, D here, E and F
                // below, and G to O later.
                case "IDS_V_Mood_D":
                    result = "D";
                    break;
                // A spaced ASCII hyphen inside, and a full-width full stop at the end.
                case "IDS_I_InvalidDeviceData":
                    result = "设备数据无效 - 在上传配置以前，请再次搜索设备。";
                    break;
                // E and F use a different leading word from A to D. A caller formatting by pattern
                // cannot assume one prefix for all.
                case "IDS_P_ColourSequenceMoodE":
                    result = "颜色序列E";
                    break;
                case "IDS_P_ColourSequenceMoodF":
                    result = "颜色序列F";
                    break;
                case "IDS_V_Mood_E":
                    result = "E";
                    break;
                case "IDS_V_Mood_F":
                    result = "F";
                    break;
                // A placeholder with a space on each side: string.Format with the argument "B"
                // returns "在端口 B 的耦合器地址超过了64个". The 64 is fixed text.
                case "IDS_E_MoreThan64Coupler":
                    result = "在端口 {0} 的耦合器地址超过了64个";
                    break;
                case "IDS_E_InvalidCalibrationValue":
                    result = "无效感应器校准值";
                    break;
                case "IDS_I_InvalidCalibrationValue":
                    result = "无效校验值. 请优化感应器的布置";
                    break;
                case "IDS_E_RegulationNotStarted":
                    result = "恒照度调节还未开始";
                    break;
                // The third sequencer-manager key that returns the shared text.
                case "IDS_N_ActionSwitchSequencerManager":
                    result = "序列控制";
                    break;
                // Channel sizes are written as digits followed by the bit or byte word.
                // "IDS_P_Knx2ByteBaosChannel" further down has no Latin prefix.
                case "IDS_P_Knx1BitBaosChannel":
                    result = "1比特KNX数据点";
                    break;
                case "IDS_P_Knx4BitBaosChannel":
                    result = "4比特KNX数据点";
                    break;
                case "IDS_P_Knx1ByteBaosChannel":
                    result = "1字节KNX数据点";
                    break;
                case "IDS_P_Knx1BitStatusBaosChannel":
                    result = "1比特KNX数据点(状态)";
                    break;
                case "IDS_I_CleanUpEd2Change":
                    result = "在这个项目里，DALI 2版本的设备仅通过缩短的序列号存储, 已发现的设备要与项目里的设备进行合并吗(基于GTIN,序列号分段和短地址)？";
                    break;
                case "IDS_L_RepairFunction":
                    result = "修复功能";
                    break;
                case "IDS_I_SimulationEventsRunState":
                    result = "对于事件模拟，控制器必须处于运行态.";
                    break;
                // Same text as "IDS_L_SunFollow".
                case "IDS_N_ActionSunFollowLightList":
                    result = "日光跟随";
                    break;
                case "IDS_P_SensorValueMin":
                    result = "最小感应器值";
                    break;
                case "IDS_P_SensorValueMax":
                    result = "最大感应器值";
                    break;
                case "IDS_V_StartSunFollow":
                    result = "开始跟随日光";
                    break;
                case "IDS_V_StopSunFollow":
                    result = "停止跟随日光";
                    break;
                case "IDS_E_LampFailureDetected":
                    result = "检测到灯故障";
                    break;
                case "IDS_L_ColorDeviceTypeSetUp":
                    result = "颜色设备类型 - 设备设置";
                    break;
                // The missing-gear messages exist for red, green, blue and, further down, white.
                // They differ only in the colour word.
                case "IDS_E_NoGearForRed":
                    result = "未选择红色的驱动器";
                    break;
                case "IDS_E_NoGearForGreen":
                    result = "未选择绿色的驱动器";
                    break;
                case "IDS_E_NoGearForBlue":
                    result = "未选择蓝色的驱动器";
                    break;
                case "IDS_V_StopSequenceIfLightOnAndNotScaled":
                    result = "如果灯亮起而未按扩展恒照度调节则停止";
                    break;
                case "IDS_E_NoCalibration":
                    result = "恒照度调节尚未校准";
                    break;
                case "IDS_E_NoDaylightSimulation":
                    result = "尚未选择照明配置文件";
                    break;
                case "IDS_E_NoRgbSequence":
                    result = "未选择RGB序列";
                    break;
                case "IDS_P_DimmingCurve":
                    result = "调光曲线";
                    break;
                case "IDS_L_GearParameter":
                    result = "驱动器配置参数";
                    break;
                case "IDS_L_GearDT207Parameter":
                    result = "驱动器-DT6-配置参数";
                    break;
                case "IDS_L_GearDT209Parameter":
                    result = "驱动器-DT8(可调色温)-配置参数";
                    break;
                case "IDS_P_RepeatUdpMessage":
                    result = "重复UDP反馈消息";
                    break;
                case "IDS_E_OverflowTwilight":
                    result = "光线太强，关灯前光感应器已溢出";
                    break;
                case "IDS_P_LightCanStayOff":
                    result = "灯可以一直保持关闭";
                    break;
                case "IDS_L_LightOn":
                    result = "开灯";
                    break;
                case "IDS_L_LightOff":
                    result = "关灯";
                    break;
                case "IDS_M_AutoMakeRgb":
                    result = "自动从多通道驱动器创建RGB设备";
                    break;
                case "IDS_L_AutoMakeRgbInfo":
                    result = "自动从未被使用的多通道驱动器创建RGB设备";
                    break;
                // The placeholder follows a full-width colon: string.Format with the argument 3
                // returns "新创建设备的数量：3".
                case "IDS_L_AutoMakeRgbResult":
                    result = "新创建设备的数量：{0}";
                    break;
                case "IDS_L_AutoMakeRgbNegativ":
                    result = "没有新的RGB设备被创建";
                    break;
                case "IDS_P_LightSynchronisation":
                    result = "光同步";
                    break;
                case "IDS_V_SetLastLevel":
                    result = "设置成最后亮度";
                    break;
                case "IDS_P_MacAddress":
                    result = "MAC 地址";
                    break;
                case "IDS_P_SwarmMode":
                    result = "组团联动模式";
                    break;
                case "IDS_V_ByLevel":
                    result = "亮度";
                    break;
                case "IDS_V_ByScaledRegulation":
                    result = "扩展的恒照度控制";
                    break;
                case "IDS_T_KnxOutputLightMonitor":
                    result = "KNX光感监控";
                    break;
                case "IDS_V_GoToLevelVariable":
                    result = "调到到保存亮度";
                    break;
                case "IDS_V_ToggleLevelVariable":
                    result = "开关循环（保存亮度）";
                    break;
                case "IDS_V_StoreLevelVariableAndUpdate":
                    result = "存储亮度并更新";
                    break;
                case "IDS_V_ToggleLevelEffect":
                    result = "开关循环（灯光效果）";
                    break;
                case "IDS_N_ActionMultiSwitchLightList":
                    result = "多阶开关功能";
                    break;
                case "IDS_M_DeleteLanConnection":
                    result = "删除所有局域网级联";
                    break;
                case "IDS_Q_DeleteLanConnection":
                    result = "删除所有存储的局域网级联数据？";
                    break;
                // Three switch keys, A to C, match the limit of three stated in
                // "IDS_E_ToManySwitches" just below. A lookup for "IDS_P_SwitchD" is unresolved.
                case "IDS_P_SwitchA":
                    result = "开关A";
                    break;
                case "IDS_P_SwitchB":
                    result = "开关B";
                    break;
                case "IDS_P_SwitchC":
                    result = "开关C";
                    break;
                case "IDS_E_ToManySwitches":
                    result = "连接了太多开关（最大可以3个）";
                    break;
                case "IDS_L_RtcSwitchDate":
                    result = "时间开关 - 日期";
                    break;
                case "IDS_N_MultiSwitch":
                    result = "多阶开关";
                    break;
                case "IDS_I_RemoveSimilarGroup":
                    result = "同一分组概述于";
                    break;
                case "IDS_L_AdvancedFeatures":
                    result = "高级特性";
                    break;
                case "IDS_Q_ChangeFunction":
                    result = "真的要改变此功能？";
                    break;
                case "IDS_I_UsedOutsideZoneSeparator":
                    result = "在区域分隔器之外已被使用";
                    break;
                case "IDS_I_UsedInZoneSeparator":
                    result = "在区域分隔器内已被使用";
                    break;
                case "IDS_P_SwitchSynchronisation":
                    result = "开关同步";
                    break;
                case "IDS_P_GMB_MpcDriverOperationTime":
                    result = "驱动器工作时间";
                    break;
                case "IDS_P_GMB_MpcMainPowerUpCounter":
                    result = "主电源上电计数器";
                    break;
                case "IDS_P_GMB_MpcLampOnCount":
                    result = "灯亮计数器";
                    break;
                case "IDS_P_GMB_MpcLampOperationTimeRelativ":
                    result = "灯运行的相对时间";
                    break;
                case "IDS_P_GMB_MpcLampOperationTime":
                    result = "灯运行时间";
                    break;
                case "IDS_P_GMB_MpcDriverInputVoltage":
                    result = "驱动器输入电压";
                    break;
                case "IDS_P_GMB_MpcDriverInputPower":
                    result = "驱动器输入功率";
                    break;
                case "IDS_P_GMB_MpcDriverEnergyConsumption":
                    result = "驱动器能耗";
                    break;
                case "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ":
                    result = "驱动器相对能耗";
                    break;
                case "IDS_C_Bank_ValuableData":
                    result = "可估量数据";
                    break;
                case "IDS_C_Bank_ValuableDataError":
                    result = "可估量数据发生错误";
                    break;
                case "IDS_P_GMB_MpcPowerFactor":
                    result = "功率因数";
                    break;
                case "IDS_P_GMB_MpcInputFrequency":
                    result = "电源频率";
                    break;
                case "IDS_P_GMB_MpcSurgeCount":
                    result = "浪涌电压冲击的次数";
                    break;
                case "IDS_P_GMB_MpcOutputVoltage":
                    result = "输出电压";
                    break;
                case "IDS_P_GMB_MpcOutputCurrent":
                    result = "输出电流";
                    break;
                case "IDS_P_GMB_MpcMaxOutputPower":
                    result = "最大输出功率";
                    break;
                // Error entries come in pairs: a state key and the same key with "Count" appended.
                // The count texts add one of two counter words.
                case "IDS_P_GMB_MpcErrorOverall":
                    result = "设备错误";
                    break;
                case "IDS_P_GMB_MpcErrorOverallCount":
                    result = "设备错误计数器";
                    break;
                case "IDS_P_GMB_MpcErrorUndervoltage":
                    result = "欠压错误";
                    break;
                case "IDS_P_GMB_MpcErrorUndervoltageCount":
                    result = "欠压错误计数器";
                    break;
                case "IDS_P_GMB_MpcErrorOvervoltage":
                    result = "过压错误";
                    break;
                case "IDS_P_GMB_MpcErrorOvervoltageCount":
                    result = "过压错误计数器";
                    break;
                case "IDS_P_GMB_MpcErrorOutputPowerLimit":
                    result = "输出功率限制错误";
                    break;
                case "IDS_P_GMB_MpcErrorOutputPowerLimitCount":
                    result = "输出功率限制错误计数器";
                    break;
                case "IDS_P_GMB_MpcErrorThermalDerating":
                    result = "设备热降额错误";
                    break;
                case "IDS_P_GMB_MpcErrorThermalDeratingCount":
                    result = "设备热降额错误计数器";
                    break;
                case "IDS_P_GMB_MpcErrorThermalShutDown":
                    result = "设备热关断错误";
                    break;
                case "IDS_P_GMB_MpcErrorThermalShutDownCount":
                    result = "设备热关断错误计数器";
                    break;
                // Shares the lamp-failure text with three other keys.
                case "IDS_P_GMB_MpcErrorLamp":
                    result = "灯具故障";
                    break;
                case "IDS_P_GMB_MpcErrorLampCount":
                    result = "灯失效计数值";
                    break;
                case "IDS_P_GMB_MpcErrorLampShortCircuit":
                    result = "灯短路";
                    break;
                case "IDS_P_GMB_MpcErrorLampShortCircuitCount":
                    result = "灯短路计数值";
                    break;
                case "IDS_P_GMB_MpcErrorLampOpenCircuit":
                    result = "灯开路";
                    break;
                case "IDS_P_GMB_MpcErrorLampOpenCircuitCount":
                    result = "灯开路计数值";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalDerating":
                    result = "灯热降额";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalDeratingCount":
                    result = "灯热降额计数值";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalShutDown":
                    result = "灯设备热关断";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalShutDownCount":
                    result = "灯设备热关断计数值";
                    break;
                case "IDS_P_GMB_MpcDriverTemperature":
                    result = "驱动器温度";
                    break;
                case "IDS_P_GMB_MpcDriverMinTemperature":
                    result = "驱动器最小温度";
                    break;
                case "IDS_P_GMB_MpcDriverMaxTemperature":
                    result = "驱动器最大温度";
                    break;
                case "IDS_P_GMB_MpcDriverMinMarginTemperature":
                    result = "驱动器最小余量温度";
                    break;
                case "IDS_P_GMB_MpcLampTemperature":
                    result = "灯温度";
                    break;
                case "IDS_P_GMB_MpcLampMaxTemperature":
                    result = "灯最大温度";
                    break;
                case "IDS_P_GMB_MpcConstantLumenFactor":
                    result = "流明系数";
                    break;
                case "IDS_L_Overflow":
                    result = "溢出";
                    break;
                case "IDS_L_NotAvailable":
                    result = "不可用";
                    break;
                case "IDS_L_NotImplmented":
                    result = "没有实施";
                    break;
                // The failure port keys run A to D, with the port letter after the port word.
                case "IDS_P_FailurePort_A":
                    result = "端口A失效";
                    break;
                case "IDS_P_FailurePort_B":
                    result = "端口B失效";
                    break;
                case "IDS_P_FailurePort_C":
                    result = "端口C失效";
                    break;
                case "IDS_P_FailurePort_D":
                    result = "端口D失效";
                    break;
                case "IDS_C_Ports":
                    result = "端口";
                    break;
                // Same text as "IDS_P_VisibleSwarm".
                case "IDS_C_Swarm":
                    result = "组团联动功能";
                    break;
                case "IDS_P_VisibleSwarm":
                    result = "组团联动功能";
                    break;
                case "IDS_N_ActionLeadingLevelRelay":
                    result = "继电器电平";
                    break;
                // Range keys exist for 1 and 2 only.
                case "IDS_C_Range1":
                    result = "范围1";
                    break;
                case "IDS_C_Range2":
                    result = "范围2";
                    break;
                case "IDS_P_VisibleValuableData":
                    result = "云/物联网";
                    break;
                // The full-width parentheses enclose two spaces and stay empty. A spaced ASCII
                // hyphen follows.
                case "IDS_P_WeekMaskOn":
                    result = "星期（  ） - 开灯";
                    break;
                case "IDS_P_TimeOn":
                    result = "时间 - 打开";
                    break;
                case "IDS_P_WeekMaskOff":
                    result = "星期（  ） - 关灯";
                    break;
                case "IDS_P_TimeOff":
                    result = "时间 - 关闭";
                    break;
                case "IDS_V_LampFailure":
                    result = "灯具故障";
                    break;
                case "IDS_V_MissingGear":
                    result = "驱动器丢失";
                    break;
                case "IDS_V_LampFailureAndMissingGear":
                    result = "灯失效，同时驱动器丢失";
                    break;
                case "IDS_L_RtcSwitch2Date":
                    result = "时间开关 - 两阶";
                    break;
                case "IDS_P_DateStart":
                    result = "日期 - 开始";
                    break;
                case "IDS_P_SensorValue":
                    result = "感应器测量值";
                    break;
                case "IDS_E_DoublePushNotSupported":
                    result = "不支持双击";
                    break;
                case "IDS_E_LongPushNotSupported":
                    result = "不支持长按";
                    break;
                case "IDS_E_ShortPushNotSupported":
                    result = "不支持短按";
                    break;
                case "IDS_C_CaseStart":
                    result = "区域分隔器 - 启动状态";
                    break;
                case "IDS_C_RealDeviceEcu":
                    result = "e:cue 设备";
                    break;
                case "IDS_P_ExceptionDaysEnable":
                    result = "开启例外日期";
                    break;
                case "IDS_P_ExceptionDays":
                    result = "例外日期";
                    break;
                // Four keys share this text: "IDS_L_Location", "Position", "IDS_P_Position" and
                // "IDS_L_KnxPosition".
                case "IDS_L_Location":
                    result = "位置";
                    break;
                case "IDS_P_IgnoreOnOff":
                    result = "忽略灯的开/关";
                    break;
                case "IDS_I_NoSuitableGear":
                    result = "没有适合的可用驱动器";
                    break;
                case "IDS_V_GoToMasterLevelRegulation":
                    result = "调到主亮度/恒照度调节";
                    break;
                // ASCII parentheses enclose two options joined by a slash.
                case "IDS_V_ToggleMasterLevelRegulation":
                    result = "循环切换(主亮度/恒照度调节)";
                    break;
                case "IDS_E_DoubleTimeSwitchAction":
                    result = "定时开关功能的多种功能组合";
                    break;
                case "IDS_P_OemContentFormatVersion":
                    result = "内容格式版本";
                    break;
                case "IDS_P_OemMaximumInputPower":
                    result = "额定最大输入功率";
                    break;
                case "IDS_P_OemInitialLuminousFlux":
                    result = "初始光通量";
                    break;
                case "IDS_P_OemColourTemperature":
                    result = "色温";
                    break;
                // Same text as "IDS_P_PmdColorRenderingIndex".
                case "IDS_P_OemColourRenderingIndex":
                    result = "显色指数";
                    break;
                case "IDS_P_OemExpectedLiftimeLighSource":
                    result = "光源的平均使用寿命";
                    break;
                case "IDS_P_OemExpectedLiftimeBallast":
                    result = "光源的预期寿命(突然失效)";
                    break;
                case "IDS_P_OemMaxSwitchingCycles":
                    result = "光源允许的最大开关/调光次数";
                    break;
                case "IDS_P_OemInputPowerError":
                    result = "额定输入功率偏差报警阈值";
                    break;
                case "IDS_P_OemMinInputAcVoltage":
                    result = "灯具允许的最小输入电压";
                    break;
                case "IDS_P_OemMaxInputAcVoltage":
                    result = "灯具允许的最大输入电压";
                    break;
                case "IDS_I_SearchGearAgain":
                    result = "请再次搜索驱动器设备";
                    break;
                // Same text as "IDS_P_PmdLuminaireIdentification".
                case "IDS_P_OemFixtureIdentification":
                    result = "灯具标识";
                    break;
                case "IDS_P_LuminaireTitle":
                    result = "灯具标题";
                    break;
                case "IDS_P_ObjectFunction":
                    result = "实际功能";
                    break;
                case "IDS_P_DataType":
                    result = "数据类型";
                    break;
                case "IDS_L_KnxBaos":
                    result = "KNX-接口";
                    break;
                case "IDS_L_KnxBaosActualState":
                    result = "实际KNX-接口状态";
                    break;
                case "IDS_L_MemoryBank":
                    result = "存储库";
                    break;
                case "IDS_I_NoValidConfigurationData":
                    result = "配置数据不可用";
                    break;
                // A placeholder with spaces around it: string.Format with a path argument inserts
                // the path unchanged between those spaces. Backslashes in the argument are not
                // altered.
                case "IDS_I_ConfigurationDataFolder":
                    result = "配置数据自动归档在目录 {0} 中";
                    break;
                case "IDS_T_KnxInputPercent":
                    result = "KNX输入百分比";
                    break;
                case "IDS_V_AbsoluteTime":
                    result = "绝对时间";
                    break;
                case "IDS_V_Sunrise":
                    result = "日出";
                    break;
                case "IDS_V_Sundown":
                    result = "日落";
                    break;
                case "IDS_I_CrownFunction":
                    result = "仅重复使用带皇冠的驱动器于光感控制功能。对于中央控制功能，请多次使用输入设备。";
                    break;
                case "IDS_I_NoEcgUsed":
                    result = "没有使用DALI 驱动器";
                    break;
                case "IDS_E_ConnectionTypeExisting":
                    result = "功能类型仅可能存在一次";
                    break;
                case "IDS_E_FunctionDoubleUse":
                    result = "该功能不能被多次使用";
                    break;
                case "IDS_L_Not":
                    result = "不";
                    break;
                case "IDS_P_ManufactorId":
                    result = "工厂识别码";
                    break;
                case "IDS_N_ActionKnxPercentLightList":
                    result = "KNX百分比功能";
                    break;
                case "IDS_M_AddView":
                    result = "添加视图";
                    break;
                case "IDS_M_EditUserProfil":
                    result = "编辑用户配置文件";
                    break;
                case "IDS_M_MoveToOtherView":
                    result = "移到其他视图";
                    break;
                case "IDS_E_DeviceConfiguration":
                    result = "设备配置期间产生问题";
                    break;
                // The placeholder comes after the first two characters: string.Format with the
                // argument "X" inserts X there.
                case "IDS_E_FeatureNotSet":
                    result = "特性{0}在控制器里没有被启用。配置无法上传，请联系OSRAM客服";
                    break;
                case "IDS_P_Knx1BitBaosNotSet":
                    result = "1比特KNX数据点未设置";
                    break;
                case "IDS_P_Knx4BitBaosNotSet":
                    result = "4比特KNX数据点未设置";
                    break;
                case "IDS_P_Knx1ByteBaosNotSet":
                    result = "1字节KNX数据点未设置";
                    break;
                // Ends with an ASCII full stop.
                case "IDS_E_LostConnection":
                    result = "与控制器失连，请重连.";
                    break;
                case "IDS_E_UploadError":
                    result = "上传过程中出现错误。请检查控制器的连接。拔掉控制器的插头，重新通电。重启PC软件。";
                    break;
                // Same text as "IDS_Active".
                case "IDS_L_DoActivate":
                    result = "激活";
                    break;
                case "IDS_L_Feature":
                    result = "特性";
                    break;
                case "IDS_L_Registrykey":
                    result = "注册密码";
                    break;
                case "IDS_P_VisibleRgbw":
                    result = "RGBW 红绿蓝白";
                    break;
                case "IDS_L_DeviceFeature":
                    result = "设备特性";
                    break;
                // White completes the red, green and blue missing-gear messages.
                case "IDS_E_NoGearForWhite":
                    result = "未选择白色的驱动器";
                    break;
                case "IDS_L_KnxBaosSelect":
                    result = "选择KNX-接口";
                    break;
                case "IDS_E_DuplicateDeviceName":
                    result = "检测到重复的设备名称！请给设备重新命名，其名称必须是唯一的。";
                    break;
                case "IDS_L_DiscardChanges":
                    result = "放弃更改？";
                    break;
                case "IDS_P_StartUpSynchronize":
                    result = "启动时同步";
                    break;
                case "IDS_L_FilterNotRenamed":
                    result = "未重命名";
                    break;
                case "IDS_L_FilterNotGrouped":
                    result = "未分组";
                    break;
                case "IDS_L_FilterNotMerged":
                    result = "未合并";
                    break;
                case "IDS_L_FilterSingleInput":
                    result = "单一输入";
                    break;
                case "IDS_L_FilterDevice":
                    result = "设备";
                    break;
                // string.Format with the argument "1.2.3" returns "更新到固件版本1.2.3". The next entry
                // takes its version the same way.
                case "IDS_L_UpdateToVersion":
                    result = "更新到固件版本{0}";
                    break;
                case "IDS_L_UpdatePresentVersion":
                    result = "当前固件版本{0}";
                    break;
                case "IDS_L_UpdateNotPossible":
                    result = "错误，无法更新";
                    break;
                case "IDS_L_UpdateNoDevice":
                    result = "没有检测到 DALI PRO 控制器，无法更新";
                    break;
                case "IDS_L_PressStart":
                    // Angle brackets are literal text, not placeholders.
                    result = "按 <Start Update> 启动更新程序";
                    break;
                // The angle-bracketed name has no spaces around it here, unlike
                // "IDS_L_PressStart".
                case "IDS_L_PressCloseExit":
                    result = "按<Close>退出";
                    break;
                case "IDS_L_UpdateInProgress":
                    result = "正在更新中";
                    break;
                case "IDS_L_UpdateTransfer":
                    result = "正在传输数据，请等待…";
                    break;
                case "IDS_L_UpdateInstall":
                    result = "正在 安装更新，请等待…";
                    break;
                case "IDS_L_UpdateDone":
                    result = "更新完成，请通断开 USB 与 DALI PRO 以重启设备";
                    break;
                case "IDS_P_SendConfigurationCommandsAllowed":
                    result = "允许发送的配置命令";
                    break;
                case "IDS_P_MemoryBankConfigClone":
                    result = "克隆存储库配置";
                    break;
                case "IDS_P_BroadcastDevice":
                    result = "广播设备";
                    break;
                case "IDS_P_SimulateBehavior":
                    result = "仿真行为";
                    break;
                case "IDS_P_AnalyseStatusByte":
                    result = "分析状态字节";
                    break;
                case "IDS_P_HighByteSensitive16Bit":
                    result = "高字节敏感16位";
                    break;
                case "IDS_P_StartWithOne":
                    result = "DALI地址从1开始";
                    break;
                case "IDS_P_DeleteChannelWithoutPlugPlayType":
                    result = "删除没有热插拔类型的通道";
                    break;
                case "IDS_P_GenerateAutoTitel":
                    result = "生成自动标题";
                    break;
                case "IDS_P_UseLan":
                    result = "使用局域网";
                    break;
                case "IDS_P_UseProtocol":
                    result = "使用协议";
                    break;
                case "IDS_P_AutoResetReplayAnalyse":
                    result = "自动复位重启分析";
                    break;
                case "IDS_P_DisableApplicationAutoConnection":
                    result = "禁止应用自动连接";
                    break;
                case "IDS_P_WriteDataBuffered":
                    result = "写数据缓冲";
                    break;
                // The 60Hz is fixed text. No frequency calculation happens in this lookup.
                case "IDS_P_CalculateWith60Hz":
                    result = "使用60Hz计算";
                    break;
                case "IDS_P_DontScanPlugPlayTypeZero":
                    result = "不要扫描即插即用类型0";
                    break;
                case "IDS_P_DefaultLevelPhysMin":
                    result = "默认最小物理亮度";
                    break;
                case "IDS_P_ByteControlLevelShow":
                    result = "显示字节控制亮度";
                    break;
                case "IDS_L_ColourSequences":
                    result = "颜色序列";
                    break;
                case "IDS_L_EditColourSequences":
                    result = "编辑颜色序列";
                    break;
                case "IDS_L_EditDaylightSimulations":
                    result = "编辑照明配置文件";
                    break;
                // The month range in ASCII parentheses uses a spaced hyphen.
                case "IDS_L_FlagDaylightSaving":
                    result = "夏令时(四月 - 九月)";
                    break;
                case "IDS_L_LocationPreview":
                    result = "位置预览";
                    break;
                case "IDS_L_Preview":
                    result = "预览";
                    break;
                case "IDS_T_AppRgbw":
                    result = "RGBW APP应用";
                    break;
                case "IDS_C_BroadcastIcon":
                    result = "广播端口(通过图标激活)";
                    break;
                case "IDS_P_VisibleMaintenance":
                    result = "维护功能";
                    break;
                case "IDS_E_DeviceDeactivated":
                    result = "设备未被激活";
                    break;
                case "IDS_N_ActionLeadingLevelEnableCondition":
                    result = "主灯赋能";
                    break;
                case "IDS_M_CheckCommunication":
                    result = "检查通讯";
                    break;
                // The ampersands between spaces are literal characters.
                case "IDS_N_ActionButtonSliderRgbwLightList":
                    result = "按键 & 滑动条 & RGBW";
                    break;
                case "IDS_N_AppRgbw":
                    result = "RGBW APP应用";
                    break;
                case "IDS_T_KnxOutputBlind":
                    result = "KNX 窗帘控制";
                    break;
                case "IDS_P_VisibleOfflineAddressing":
                    result = "虚拟设备寻址";
                    break;
                case "IDS_P_PreselectPort":
                    result = "设备预选";
                    break;
                case "IDS_P_PreselectShortAddress":
                    result = "预留的短地址";
                    break;
                case "IDS_P_ColorMode":
                    result = "颜色模式";
                    break;
                // A placeholder after the port word: string.Format with the argument "A" returns a
                // text that starts with "端口A " and keeps the space.
                case "IDS_E_ToManyPreselectGears":
                    result = "端口{0} 预选的虚拟灯具（驱动器）数量过多";
                    break;
                case "IDS_P_Knx1BitUpDownBaosChannel":
                    result = "一位KNX数据点(向上/向下)";
                    break;
                case "IDS_P_Knx1BitStopBaosChannel":
                    result = "一位KNX数据点(停止)";
                    break;
                // Same text as "IDS_Up".
                case "IDS_V_Up":
                    result = "调亮";
                    break;
                // Same text as "IDS_Down".
                case "IDS_V_Down":
                    result = "调暗";
                    break;
                case "IDS_N_ActionSwitchKnxBlind":
                    result = "开关KNX 窗帘控制功能";
                    break;
                case "IDS_N_ActionButtonKnxBlind":
                    result = "按键KNX 窗帘控制功能";
                    break;
                case "IDS_M_CheckDaliCommunication":
                    result = "检查DALI通讯";
                    break;
                case "IDS_M_Settings":
                    result = "设置";
                    break;
                case "IDS_L_KnxBaosSearch":
                    result = "KNX-接口搜索";
                    break;
                // The position and position-feedback keys return the same text.
                case "IDS_P_Knx8BitPositionBaosChannel":
                    result = "1个字节KNX数据点(位置)";
                    break;
                case "IDS_P_Knx8BitLamelleBaosChannel":
                    result = "1个字节KNX数据点(层)";
                    break;
                case "IDS_P_Knx8BitPositionFeedbackBaosChannel":
                    result = "1个字节KNX数据点(位置)";
                    break;
                case "IDS_P_Knx8BitLamelleFeedbackBaosChannel":
                    result = "1个字节KNX数据点(层状态)";
                    break;
                // Another key without the "IDS_" prefix, matched exactly as written.
                case "Position":
                    result = "位置";
                    break;
                // An unprefixed key that returns the same text as "IDS_P_Lamella" and
                // "IDS_P_LamellaEnable".
                case "Lamella":
                    result = "层";
                    break;
                case "PositionLamella":
                    result = "位置和层";
                    break;
                case "IDS_P_Position":
                    result = "位置";
                    break;
                case "IDS_P_Lamella":
                    result = "层";
                    break;
                case "IDS_P_LamellaEnable":
                    result = "层";
                    break;
                case "IDS_L_ProjectReload":
                    result = "这个项目需要重新加载";
                    break;
                case "IDS_N_ActionKnxSceneLightList":
                    result = "KNX场景功能";
                    break;
                case "IDS_T_KnxInputScene":
                    result = "KNX输入场景";
                    break;
                case "IDS_P_SceneNumber":
                    result = "KNX场景数";
                    break;
                // One placeholder after the port word, as in "IDS_E_ToManyPreselectGears".
                // string.Format needs one argument.
                case "IDS_E_ToManyPreselectInputs":
                    result = "端口{0} 预选的虚拟灯具（驱动器）数量过多";
                    break;
                case "IDS_Q_DeleteCoupler":
                    result = "移除整个设备？";
                    break;
                case "IDS_Q_DeleteCouplerOrInput":
                    result = "同时删除耦合器的其它输入？";
                    break;
                case "IDS_E_BaosComError":
                    result = "设备通信错误";
                    break;
                case "IDS_E_BaosConnectError":
                    result = "设备无法连接";
                    break;
                case "IDS_E_BaosInvalidIpAddress":
                    result = "IP-地址无效";
                    break;
                case "IDS_E_BaosIpAddressChanged":
                    result = "IP-地址已被更改";
                    break;
                case "IDS_E_BaosIsChanged":
                    result = "设备已被更改";
                    break;
                case "IDS_E_BaosNoDevice":
                    result = "未发现设备";
                    break;
                // The port number in parentheses is fixed text, not a placeholder.
                // "IDS_E_NoSearchUdp" carries another fixed number in the same position.
                case "IDS_E_BaosNoSearchUdp":
                    result = "无法启动UDP-通讯端口(端口3671)进行设备搜索。";
                    break;
                case "IDS_L_SequencerEditor":
                    result = "序列编辑器";
                    break;
                case "IDS_Q_DeleteLastIsSequence":
                    result = "这个序列输出的最后一个功能。确定删除吗?";
                    break;
                case "IDS_E_RegulationDialogNoUsable":
                    result = "恒照度调节对话框不适宜合成光(可调色温，RGB 红绿蓝，RGBW 红绿蓝白)。请使用感应器校准对话框。";
                    break;
                case "IDS_P_DimToWarm":
                    result = "调暗到暖色";
                    break;
                case "IDS_V_GoToLevelDimToWarm":
                    result = "切换到调光(渐暗渐暖)";
                    break;
                case "IDS_V_RestartEffect":
                    result = "重启灯光效果";
                    break;
                case "IDS_P_SimplifyTestFunction":
                    result = "简化测试功能";
                    break;
                case "IDS_T_KnxInputMotion":
                    result = "KNX输入移动感应";
                    break;
                case "IDS_P_Variable":
                    result = "变量";
                    break;
                case "IDS_P_Value":
                    result = "值";
                    break;
                case "IDS_E_OutputConnectFirst":
                    result = "第一次连接到输出";
                    break;
                case "IDS_C_IOT":
                    result = "IOT 物联网";
                    break;
                case "IDS_M_AutoMakePirLanSender":
                    result = "自动生成局域网输出IOT运动感应器";
                    break;
                case "IDS_P_TimeRunning":
                    result = "运行时间";
                    break;
                case "IDS_V_UpStartStop":
                    result = "调亮 (开始/停止）";
                    break;
                case "IDS_V_DownStartStop":
                    result = "调暗(开始/停止）";
                    break;
                case "IDS_P_MotionBlockingTime":
                    result = "运动感应锁止时间";
                    break;
                case "IDS_P_TwoChannelSpecialModus":
                    result = "两通道特殊方法";
                    break;
                case "IDS_Q_WithRemoveFunctionDelete":
                    result = "确定移除设备？功能将被删除";
                    break;
                case "IDS_P_OemInternalDriverRefTemp":
                    result = "内部驱动器参考温度";
                    break;
                case "IDS_L_TransmitCommands":
                    result = "转移命令";
                    break;
                case "IDS_V_UpLongPress":
                    result = "调亮 (长按）";
                    break;
                case "IDS_V_DownLongPress":
                    result = "调暗(长按）";
                    break;
                case "IDS_E_DamagedButtonCoupler":
                    result = "按键耦合器已损坏及设备数据已毁坏。请更换该设备。";
                    break;
                case "IDS_M_MergeEcu":
                    result = "合并 e: bus GlassTouch 触控面板";
                    break;
                case "IDS_N_ActionImpulsKnxBlind":
                    result = "KNX 窗帘功能";
                    break;
                case "IDS_N_ActionCaseStart":
                    result = "初始化区域分隔器";
                    break;
                case "IDS_L_AdvancedEcgProperties":
                    result = "云应用的高级驱动器属性";
                    break;
                case "IDS_P_AutoOpenLastFile":
                    result = "自动打开最后加载文件";
                    break;
                case "IDS_L_GeneralProperties":
                    result = "常规属性";
                    break;
                // The fourth key that returns the state word.
                case "IDS_T_State":
                    result = "状态";
                    break;
                case "IDS_L_NoZoneSeperator":
                    result = "没有区域分隔器";
                    break;
                case "IDS_L_NumberOfDoors":
                    result = "门的数量";
                    break;
                case "IDS_L_StartWizard":
                    result = "开始向导";
                    break;
                // A placeholder at the end for the door number: string.Format with the argument 2
                // returns "开关门2".
                case "IDS_L_SwitchDoor":
                    result = "开关门{0}";
                    break;
                case "IDS_L_ZoneSeparatorWizard":
                    result = "区域分隔器向导";
                    break;
                case "IDS_N_ActionSwitchStateVariableContol":
                    result = "开关状态变量控制";
                    break;
                case "IDS_N_ActionStateVariableLightList":
                    result = "状态变量功能";
                    break;
                case "IDS_I_DeleteRealGears":
                    result = "现有的驱动器已从相关端口的配置表里移除";
                    break;
                case "IDS_L_BroadcastPorts":
                    result = "驱动器广播控制端口";
                    break;
                case "IDS_L_DeviceMissing":
                    result = "设备丢失";
                    break;
                case "IDS_L_NoAnswerFromDevice":
                    result = "设备无应答";
                    break;
                // Singular and plural keys return the same text.
                case "IDS_L_StateVariable":
                    result = "状态变量";
                    break;
                case "IDS_L_StateVariables":
                    result = "状态变量";
                    break;
                case "IDS_L_WrongValue":
                    result = "数值错误";
                    break;
                case "IDS_P_Synchronization":
                    result = "同步";
                    break;
                case "IDS_P_StateCount":
                    result = "状态计数";
                    break;
                case "IDS_P_StateValue":
                    result = "状态值";
                    break;
                case "IDS_N_ActionKnxRegulationLightList":
                    result = "恒照度控制功能";
                    break;
                case "IDS_T_KnxInputLightlevel":
                    result = "KNX 亮度值输入";
                    break;
                case "IDS_P_Knx2ByteBaosChannel":
                    result = "2字节数据点";
                    break;
                case "IDS_P_Knx2ByteBaosNotSet":
                    result = "未设置2字节数据点";
                    break;
                case "IDS_B_SimulateMotion":
                    result = "模拟运动";
                    break;
                case "IDS_B_SimulateSwitchOn":
                    result = "模拟开灯";
                    break;
                case "IDS_B_SimulateSwitchOff":
                    result = "模拟关灯";
                    break;
                case "IDS_L_OverLan":
                    result = "通过局域网";
                    break;
                case "IDS_L_SimulationNoLan":
                    result = "模拟(未连接局域网)";
                    break;
                case "IDS_L_TestMode":
                    result = "测试模式";
                    break;
                case "IDS_V_ToLightList":
                    result = "整个分组的调光功能";
                    break;
                case "IDS_V_ToSingleGear":
                    result = "单一驱动器的监控功能";
                    break;
                case "IDS_N_ActionKnxButtonLightList":
                    result = "KNX 按键";
                    break;
                // The four sensor range keys are level min and max, and colour temperature min and
                // max.
                case "IDS_P_LevelMinSensor":
                    result = "感应器最小照度值";
                    break;
                case "IDS_P_LevelMaxSensor":
                    result = "感应器最大照度值";
                    break;
                case "IDS_P_ColourTempMinSensor":
                    result = "感应器最小色温值";
                    break;
                case "IDS_P_ColourTempMaxSensor":
                    result = "感应器最大色温值";
                    break;
                case "IDS_V_LightLevel":
                    result = "亮度水平";
                    break;
                case "IDS_V_ColourTemperatur":
                    result = "色温";
                    break;
                case "IDS_L_CheckState":
                    result = "检查状态";
                    break;
                case "IDS_V_Table":
                    result = "表格";
                    break;
                case "IDS_V_TableDraroria":
                    result = "DRARORIA曲线";
                    break;
                case "IDS_L_ForUploadNoDaliVoltage":
                    result = "控制器配置过程中未检测到DALI总线电压";
                    break;
                case "IDS_V_Stop":
                    result = "停止";
                    break;
                case "IDS_P_DaylightSimulationMoodE":
                    result = "照明配置文件E";
                    break;
                case "IDS_P_DaylightSimulationMoodF":
                    result = "照明配置文件F";
                    break;
                case "IDS_P_DaylightSimulationMoodG":
                    result = "照明配置文件G";
                    break;
                case "IDS_P_DaylightSimulationMoodH":
                    result = "照明配置文件H";
                    break;
                case "IDS_P_DaylightSimulationMoodI":
                    result = "照明配置文件I";
                    break;
                case "IDS_P_DaylightSimulationMoodJ":
                    result = "照明配置文件J";
                    break;
                case "IDS_P_DaylightSimulationMoodK":
                    result = "照明配置文件K";
                    break;
                case "IDS_P_DaylightSimulationMoodL":
                    result = "照明配置文件L";
                    break;
                case "IDS_P_DaylightSimulationMoodM":
                    result = "照明配置文件M";
                    break;
                case "IDS_P_DaylightSimulationMoodN":
                    result = "照明配置文件N";
                    break;
                case "IDS_P_DaylightSimulationMoodO":
                    result = "照明配置文件O";
                    break;
                case "IDS_V_Mood_G":
                    result = "G";
                    break;
                case "IDS_V_Mood_H":
                    result = "H";
                    break;
                case "IDS_V_Mood_I":
                    result = "I";
                    break;
                case "IDS_V_Mood_J":
                    result = "J";
                    break;
                case "IDS_V_Mood_K":
                    result = "K";
                    break;
                case "IDS_V_Mood_L":
                    result = "L";
                    break;
                case "IDS_V_Mood_M":
                    result = "M";
                    break;
                case "IDS_V_Mood_N":
                    result = "N";
                    break;
                case "IDS_V_Mood_O":
                    result = "O";
                    break;
                case "IDS_V_EffectNextMood":
                    result = "下一个灯光效果氛围";
                    break;
                case "IDS_L_CheckConfiguration":
                    result = "检查配置";
                    break;
                // The three-digit bank keys repeat their digits in the text, so
                // "IDS_C_Bank_Bank202" returns a text starting with 202.
                case "IDS_C_Bank_Bank202":
                    result = "库202(有用能量)";
                    break;
                case "IDS_C_Bank_Bank203":
                    result = "库203(视在能量)";
                    break;
                case "IDS_P_GMB_DriverApparentEnergyConsumption":
                    result = "驱动器视在能耗";
                    break;
                case "IDS_P_GMB_DriverInputApparentPower":
                    result = "驱动视在输入功率";
                    break;
                // The Scale and Full variants follow their base key. Spacing around the hyphen
                // varies between entries.
                case "IDS_P_GMB_DriverEnergyConsumptionScale":
                    result = "驱动器能耗 - 比例因子";
                    break;
                case "IDS_P_GMB_DriverEnergyConsumptionFull":
                    result = "驱动器能耗 - 满载";
                    break;
                case "IDS_P_GMB_DriverInputPowerScale":
                    result = "驱动器输入功耗 - 按比例";
                    break;
                case "IDS_P_GMB_DriverInputPowerFull":
                    result = "驱动器输入功耗 - 满载";
                    break;
                case "IDS_T_KnxOutputError":
                    result = "KNX 错误";
                    break;
                case "IDS_C_Bank_Bank204":
                    result = "库204(负荷端有用能耗)";
                    break;
                case "IDS_C_Bank_Bank205":
                    result = "库205(驱动器诊断和维护)";
                    break;
                case "IDS_C_Bank_Bank206":
                    result = "库206(光源诊断和维护)";
                    break;
                case "IDS_C_Bank_Bank207":
                    result = "库207(灯具维护数据)";
                    break;
                case "IDS_P_GMB_DriverApparentEnergyConsumptionScale":
                    result = "驱动器视在能耗 - 比例因子";
                    break;
                case "IDS_P_GMB_DriverApparentEnergyConsumptionFull":
                    result = "驱动器视在能耗  - 满载";
                    break;
                case "IDS_P_GMB_DriverInputApparentPowerScale":
                    result = "驱动器视在输入功率 - 比例因子";
                    break;
                case "IDS_P_GMB_DriverInputApparentPowerFull":
                    result = "驱动器视在输入功率 - 满载";
                    break;
                case "IDS_P_GMB_LoadEnergyConsumptionScale":
                    result = "负载能耗 - 比例因子";
                    break;
                case "IDS_P_GMB_LoadEnergyConsumption":
                    result = "负载能耗";
                    break;
                case "IDS_P_GMB_LoadEnergyConsumptionFull":
                    result = "负载能耗-满载";
                    break;
                case "IDS_P_GMB_LoadOutputPowerScale":
                    result = "负载输出功率 - 按比例";
                    break;
                case "IDS_P_GMB_LoadOutputPower":
                    result = "负载输出功率";
                    break;
                case "IDS_P_GMB_LoadOutputPowerFull":
                    result = "负载输出功率 - 满载";
                    break;
                case "IDS_P_GMB_OutputCurrentPercent":
                    result = "输出电流百分比";
                    break;
                case "IDS_P_GMB_LampOnCountRelativ":
                    result = "开灯相对计数器";
                    break;
                // Same text as "IDS_V_FunctionGroup".
                case "IDS_P_KnxFunctionGroup":
                    result = "功能分组";
                    break;
                case "IDS_P_ApplicationId":
                    result = "应用代码ID";
                    break;
                case "IDS_V_Individual":
                    result = "个体";
                    break;
                case "IDS_V_FunctionGroup":
                    result = "功能分组";
                    break;
                // The error-line keys run A to D, with the line letter embedded in the text.
                case "IDS_L_KnxErrorLineA":
                    result = "常规。总线A发生错误";
                    break;
                case "IDS_L_KnxErrorLineB":
                    result = "常规。总线B发生错误";
                    break;
                case "IDS_L_KnxErrorLineC":
                    result = "常规。总线C发生错误";
                    break;
                case "IDS_L_KnxErrorLineD":
                    result = "常规。总线D发生错误";
                    break;
                case "IDS_L_KnxSwitch":
                    result = "开关";
                    break;
                case "IDS_L_KnxDimm":
                    result = "调光";
                    break;
                case "IDS_L_KnxDimmValue":
                    result = "调光值";
                    break;
                case "IDS_L_KnxErrorState":
                    result = "错误状态";
                    break;
                case "IDS_L_KnxSwitchState":
                    result = "开关状态";
                    break;
                case "IDS_L_KnxDimmState":
                    result = "调光状态";
                    break;
                case "IDS_L_KnxSceneNumber":
                    result = "场景数量";
                    break;
                case "IDS_L_KnxUpDonw":
                    result = "调亮/调暗";
                    break;
                case "IDS_L_KnxSlatStepStop":
                    result = "百叶窗板条 步进/停止";
                    break;
                case "IDS_L_KnxPosition":
                    result = "位置";
                    break;
                case "IDS_L_KnxSlat":
                    result = "百叶窗板条";
                    break;
                case "IDS_L_KnxPositionState":
                    result = "位置状态";
                    break;
                case "IDS_L_KnxSlatState":
                    result = "百叶窗板条状态";
                    break;
                // Function-code keys exist for 1 to 5 only.
                case "IDS_L_KnxFunctionCode_1":
                    result = "照明控制 - 执行设备";
                    break;
                case "IDS_L_KnxFunctionCode_2":
                    result = "照明场景 - 执行设备";
                    break;
                case "IDS_L_KnxFunctionCode_3":
                    result = "百叶窗/开合帘 - 感应器";
                    break;
                case "IDS_L_KnxFunctionCode_4":
                    result = "DALI感应器";
                    break;
                // Same text as "IDS_V_Individual".
                case "IDS_L_KnxFunctionCode_5":
                    result = "个体";
                    break;
                case "IDS_E_KnxFunctionGroupNotSet":
                    result = "未设置功能分组";
                    break;
                case "IDS_L_AutoGeneration":
                    result = "设备自动产生";
                    break;
                case "IDS_E_NoSearchUdp":
                    result = "无法启动UDP-通讯端口(端口3416)进行设备搜索。";
                    break;
                case "IDS_P_OnlyTemplate":
                    result = "用户配置文件集";
                    break;
                case "IDS_C_Bank_Bank001":
                    result = "库001(存储库1的扩展)";
                    break;
                case "IDS_P_PmdContentFormatId":
                    result = "内容格式代码";
                    break;
                case "IDS_P_PmdLuminaireYearOfManufacture":
                    result = "灯具制造年份";
                    break;
                case "IDS_P_PmdLuminaireWeekOfManufacture":
                    result = "灯具制造周";
                    break;
                case "IDS_P_PmdNominalInputPower":
                    result = "额定输入功率";
                    break;
                case "IDS_P_PmdPowerAtMinDimLevel":
                    result = "最小调光功率";
                    break;
                case "IDS_P_PmdNominalMinAcMainsVoltage":
                    result = "额定最小交流市电电压";
                    break;
                case "IDS_P_PmdNominalMaxAcMainsVoltage":
                    result = "额定最大交流市电电压";
                    break;
                case "IDS_P_PmdNominalLightOutput":
                    result = "额定光输出";
                    break;
                case "IDS_P_PmdColorRenderingIndex":
                    result = "显色指数";
                    break;
                case "IDS_P_PmdColorTemperature":
                    result = "色温";
                    break;
                case "IDS_P_PmdLightDistributionType":
                    result = "光分布类型";
                    break;
                case "IDS_P_PmdLuminaireColor":
                    result = "灯具颜色";
                    break;
                case "IDS_P_PmdLuminaireIdentification":
                    result = "灯具标识";
                    break;
                case "IDS_V_NotSpecified":
                    result = "未标明";
                    break;
                case "IDS_V_Type_I":
                    result = "类型 I";
                    break;
                case "IDS_V_Type_II":
                    result = "II 类";
                    break;
                case "IDS_V_Type_III":
                    result = "III 类";
                    break;
                case "IDS_V_Type_IV":
                    result = "IV 类";
                    break;
                case "IDS_V_Type_V":
                    result = "V 类";
                    break;
                // Same text as "IDS_N_Areas".
                case "IDS_N_Areas":
                    result = "楼层";
                    break;
                case "IDS_N_Area":
                    result = "楼层";
                    break;
                case "IDS_P_VisibleArea":
                    result = "在树状列表内的楼层";
                    break;
                case "IDS_Q_DeleteVirtualDevices":
                    result = "要移除所有的虚拟设备吗？";
                    break;
                case "IDS_P_SimpleDesign":
                    result = "网页配置可以使用";
                    break;
                case "IDS_C_CouplerMode":
                    result = "耦合器模式";
                    break;
                case "IDS_P_TitleTemplateCoupler":
                    result = "耦合器标题文件";
                    break;
                case "IDS_P_CouplerModePort_A":
                    result = "耦合器模式端口A";
                    break;
                case "IDS_P_CouplerModePort_B":
                    result = "耦合器模式端口B";
                    break;
                case "IDS_P_CouplerModePort_C":
                    result = "耦合器模式端口C";
                    break;
                case "IDS_P_CouplerModePort_D":
                    result = "耦合器模式端口D";
                    break;
                case "IDS_V_CouplerModeSyrovio":
                    result = "SYROVIO 厂商";
                    break;
                // Same text as "IDS_C_ControlDevice".
                case "IDS_V_CouplerModeIec":
                    result = "DALI 2";
                    break;
                case "IDS_V_CouplerModeAuto":
                    result = "自动";
                    break;
                case "IDS_C_Template":
                    result = "配置文件";
                    break;
                case "IDS_P_TemplateTitle":
                    result = "配置文件标题";
                    break;
                case "IDS_P_TemplateGuid":
                    result = "配置文件GUID";
                    break;
                case "IDS_P_TemplateComment":
                    result = "配置文件注释";
                    break;
                case "IDS_C_ControlDevice":
                    result = "DALI 2";
                    break;
                case "IDS_P_ProtocolMode":
                    result = "协议模式";
                    break;
                case "IDS_P_Instance":
                    result = "实例";
                    break;
                case "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire":
                    result = "额定平均使用寿命";
                    break;
                case "IDS_P_GMB_InternalControlGearReferenceTemperature":
                    result = "内部驱动器参考温度";
                    break;
                case "IDS_P_GMB_RatedMedianUsefulLightSourceStarts":
                    result = "光源启动寿命额定平均数";
                    break;
                case "IDS_C_CloudData":
                    result = "云数据";
                    break;
                case "IDS_P_SupportDT8":
                    result = "支持DT8";
                    break;
                case "IDS_C_History":
                    result = "历史";
                    break;
                // The create, last-save, upload and last-search date-time keys are labels. None of
                // them formats a date.
                case "IDS_P_DateTimeCreate":
                    result = "创建";
                    break;
                case "IDS_P_DateTimeLastSave":
                    result = "最近一次的变更";
                    break;
                case "IDS_P_DateTimeUpload":
                    result = "上传";
                    break;
                case "IDS_P_DateTimeLastSearch":
                    result = "上次搜索";
                    break;
                case "IDS_E_InternComError":
                    result = "内部通讯错误";
                    break;
                case "IDS_E_FileTransfer":
                    result = "结果数据传输错误";
                    break;
                case "IDS_E_ToManyCollisions":
                    result = "太多DALI冲突";
                    break;
                case "IDS_I_ErrorDeviceSearch":
                    result = "设备搜索错误";
                    break;
                case "IDS_I_StartDataTransfer":
                    result = "开始数据传输";
                    break;
                case "IDS_E_DataTransfer":
                    result = "数据传输错误";
                    break;
                case "IDS_E_DataGeneration":
                    result = "生成数据时发生错误";
                    break;
                case "IDS_L_NoAction":
                    result = "无动作";
                    break;
                case "IDS_L_ReadEcgData":
                    result = "读取驱动器数据";
                    break;
                case "IDS_L_ReadCouplerData":
                    result = "读取耦合器数据";
                    break;
                case "IDS_I_ReuseLastSearch":
                    // Two placeholders, {0} and {1}, so string.Format needs two arguments.
                    result = "再次被使用从上个设备{0}的搜索结果在{1}上吗？";
                    break;
                case "IDS_N_Luminaire":
                    result = "灯具";
                    break;
                case "IDS_P_AdditionalInformation":
                    result = "补充信息";
                    break;
                case "IDS_P_ContactInformation":
                    result = "联系信息";
                    break;
                // "IDS_L_EMail" and "IDS_L_Email" differ only in the case of one letter, and both
                // give this text. With exact matching, each spelling needs its own case.
                case "IDS_L_EMail":
                    result = "电子邮件";
                    break;
                case "IDS_N_ActionSwarmCorridorGear":
                    result = "走廊联动";
                    break;
                case "IDS_N_SwarmZoneState":
                    result = "组团联动的区域状态";
                    break;
                case "IDS_P_AutoLightOff":
                    result = "自动关灯";
                    break;
                case "IDS_I_UsedOnlyInZoneSeparator":
                    result = "只有当区域分隔器激活使用时才有效";
                    break;
                case "IDS_I_UsedOnlyInSwarm":
                    result = "只有当区域的组团联动功能激活时才有效";
                    break;
                case "IDS_P_RegulationSynchronize":
                    result = "同步恒照度调节";
                    break;
                case "IDS_P_TitleBase":
                    result = "主名称";
                    break;
                case "IDS_P_TemplateVersionMajor":
                    result = "配置文件主版本";
                    break;
                case "IDS_P_LevelReduction":
                    result = "亮度调暗";
                    break;
                case "IDS_P_TimeDelayReduction":
                    result = "减少时间延迟";
                    break;
                case "IDS_P_DaliSerialNumber":
                    result = "DALI 序列号";
                    break;
                case "IDS_P_TemplateVersionMinor":
                    result = "配置文件次版本";
                    break;
                case "IDS_P_TemplateVersion":
                    result = "配置文件版本";
                    break;
                case "IDS_I_DownloadFinishMerge":
                    result = "配置已导入。请连接到 DALI 设备进行合并。";
                    break;
                case "IDS_I_NoStoredConfiguration":
                    result = "没有已存储的配置";
                    break;
                case "IDS_E_ConfigErrorDownload":
                    result = "读取配置时出错";
                    break;
                case "IDS_L_DeviceLogIn":
                    result = "登入设备";
                    break;
                case "IDS_L_MakeConnection":
                    result = "建立连接";
                    break;
                case "IDS_L_GenerateKey":
                    result = "生成密钥";
                    break;
                case "IDS_L_RequestConnection":
                    result = "请求连接";
                    break;
                case "IDS_L_GetCertificate":
                    result = "获得证书";
                    break;
                case "IDS_Z_Only":
                    result = "仅有的";
                    break;
                case "IDS_Z_And":
                    result = "和";
                    break;
                // Same text as "IDS_L_BallastAddresses".
                case "IDS_L_BallastAddress":
                    result = "驱动器短地址";
                    break;
                case "IDS_L_GtinAndTitle":
                    result = "GTIN/产品名称";
                    break;
                case "IDS_L_AllGtin":
                    result = "全部设备";
                    break;
                case "IDS_L_NoValidGtin":
                    result = "设备的 GTIN/产品代码不可用";
                    break;
                case "IDS_L_DaliDeviceError":
                    result = "DALI 设备错误";
                    break;
                case "IDS_L_LogSettings":
                    result = "日志文件设置";
                    break;
                case "IDS_L_FileDownload":
                    result = "文件下载";
                    break;
                case "IDS_L_DeviceRestart":
                    result = "设备重启";
                    break;
                case "IDS_P_PmdExpectedLivetime":
                    result = "预计寿命";
                    break;
                case "IDS_E_NoConnectionPossible":
                    result = "无可用的设备连接，请重启设备";
                    break;
                case "IDS_P_VisibleMultiController ":
                    result = "其它支持的项目类型";
                    break;
                // Same text as "IDS_L_Speed".
                case "IDS_P_ColourSequenceSpeed":
                    result = "速度";
                    break;
                case "IDS_V_Fast":
                    result = "快速";
                    break;
                case "IDS_V_Slow":
                    result = "慢速";
                    break;
                case "IDS_P_DefaultProjectType":
                    result = "默认项目类型";
                    break;
                case "IDS_L_SetDefaultProjectType":
                    result = "设置默认项目类型";
                    break;
                // A worked call: string.Format with the argument 4 returns "清理完成。修改次数：4".
                case "IDS_E_CleanUpFinish":
                    // The {0} takes the count of changes and sits after the colon.
                    result = "清理完成。修改次数：{0}";
                    break;
                case "IDS_I_ReuploadNoData":
                    result = "没有存储的配置可以上传";
                    break;
                case "IDS_I_ReuploadPossible":
                    result = "可以上传配置数据";
                    break;
                case "IDS_L_RtcTime":
                    result = "内置时钟的时间";
                    break;
                case "IDS_L_Speed":
                    result = "速度";
                    break;
                // The text sets 1 second in place of 1 minute, a factor of 60. The next entry sets
                // it in place of 10 minutes, a factor of 600.
                case "IDS_L_Speed_1m1s":
                    result = "1秒代替1分钟";
                    break;
                case "IDS_L_Speed_10m1s":
                    result = "1秒代替10分钟";
                    break;
                case "IDS_E_NoValidDataForTest":
                    result = "没有有效的配置数据用于测试功能";
                    break;
                // The percent signs and the two hyphens are all literal.
                case "IDS_P_DimmingSpeed":
                    result = "调光速度(1% - -100%)";
                    break;
                case "IDS_L_SunFollow":
                    result = "日光跟随";
                    break;
                case "IDS_L_VirtualWiring":
                    result = "虚拟连接";
                    break;
                case "IDS_L_FilterType":
                    result = "类型筛选";
                    break;
                case "IDS_I_ConnectToController":
                    result = "请连接控制器";
                    break;
                case "IDS_P_McFirmwareVersion":
                    result = "微处理器固件版本";
                    break;
                case "IDS_E_TlsWrongLogIn":
                    result = "登录信息错误";
                    break;
                // Same text as "IDS_E_BaosConnectError".
                case "IDS_E_TlsNotPossible":
                    result = "设备无法连接";
                    break;
                case "IDS_E_TlsNoAdmin":
                    result = "请使用管理员Admin用户凭证进行登录";
                    break;
                case "IDS_P_DaliData":
                    result = "DALI 数据";
                    break;
                case "IDS_L_ResultErrorAndWarnings":
                    result = "结果、错误和警告";
                    break;
                case "IDS_L_FilterControllerOutputs":
                    result = "根据控制器筛选输出设备";
                    break;
                case "IDS_L_FilterControllerInputs":
                    result = "根据控制器筛选输入设备";
                    break;
                case "IDS_L_UseDhcp":
                    result = "使用 DHCP 自动获取地址";
                    break;
                case "IDS_L_FilePassword":
                    result = "文件密码";
                    break;
                case "IDS_E_PasswordToShort":
                    // The minimum length given here is display text only. Nothing in this method
                    // checks a password.
                    result = "密码太短，最少6个字符。";
                    break;
                case "IDS_E_IpAddressExist":
                    result = "IP 地址已经存在";
                    break;
                case "IDS_E_TransmissionNotPossible":
                    result = "无法将配置传输到设备。";
                    break;
                case "IDS_I_ConfigSaved":
                    result = "配置数据已保存。";
                    break;
                case "IDS_I_TransmissionSuccessful":
                    result = "配置传输成功。";
                    break;
                case "IDS_I_InterfaceChanged":
                    result = "接口名称已改变";
                    break;
                case "IDS_I_InterfaceNotExisting":
                    result = "接口不存在，此连接将被删除";
                    break;
                case "IDS_I_ControllerTitleChanged":
                    result = "控制器名称已改变";
                    break;
                case "IDS_I_ControllerNotRechable":
                    result = "控制器当前不在线";
                    break;
                case "IDS_I_ReadOutConfiguration":
                    result = "读取配置";
                    break;
                case "IDS_P_MasterProject":
                    result = "主项目";
                    break;
                case "IDS_P_ErrorBits":
                    result = "错误码";
                    break;
                // Same text as "IDS_P_SupportDT1".
                case "IDS_C_RealDeviceEmergency":
                    result = "应急照明";
                    break;
                case "IDS_P_VisiblePresetConfig":
                    result = "预定义的配置";
                    break;
                case "IDS_P_LevelEmergency":
                    result = "应急照明亮度";
                    break;
                case "IDS_N_ActionButtonStateVariableContol":
                    result = "按键状态变量控制";
                    break;
                case "IDS_N_ActionImpulsStateVariableContol":
                    result = "设置状态变量控制";
                    break;
                case "IDS_T_OutputUdpState":
                    result = "L-OUT 状态";
                    break;
                case "IDS_P_OperationMode":
                    result = "工作模式";
                    break;
                case "IDS_N_SceneReservation":
                    result = "灯光场景预留";
                    break;
                case "IDS_N_EmergencyLightInput":
                    result = "仅用于应急照明";
                    break;
                case "IDS_P_RatedDuration":
                    result = "额定持续时间";
                    break;
                case "IDS_P_LevelEmergencyMin":
                    result = "应急照明最小亮度";
                    break;
                case "IDS_P_LevelEmergencyMax":
                    result = "应急照明最大亮度";
                    break;
                case "IDS_P_ProlongTime":
                    result = "延长时间";
                    break;
                case "IDS_P_LightCanBeOff":
                    result = "允许关灯";
                    break;
                case "IDS_N_ActionLightSensorStateVariableContol":
                    result = "光感应器状态变量控制";
                    break;
                // Same text as "IDS_N_ActionSwitchStateVariableContol".
                case "IDS_N_ActionUdpStateVariableContol":
                    result = "开关状态变量控制";
                    break;
                case "IDS_N_ActionKnxStateVariableContol":
                    result = "设置状态变量控制";
                    break;
                // Seven thresholds, indexes 0 to 6. Each one names the step from state n to state
                // n+1, so together they separate eight states, 0 to 7.
                case "IDS_P_ThresholdValue_0":
                    result = "阈值 0 -> 1";
                    break;
                case "IDS_P_ThresholdValue_1":
                    result = "阈值 1 -> 2";
                    break;
                case "IDS_P_ThresholdValue_2":
                    result = "阈值 2 -> 3";
                    break;
                case "IDS_P_ThresholdValue_3":
                    result = "阈值 3 -> 4";
                    break;
                case "IDS_P_ThresholdValue_4":
                    result = "阈值 4 -> 5";
                    break;
                case "IDS_P_ThresholdValue_5":
                    result = "阈值 5 -> 6";
                    break;
                case "IDS_P_ThresholdValue_6":
                    result = "阈值 6 -> 7";
                    break;
                case "IDS_L_CheckDevicesExisting":
                    result = "检查设备是否存在";
                    break;
                case "IDS_L_CheckConnection":
                    result = "检查连接";
                    break;
                case "IDS_E_DeviceNotInNetwork":
                    result = "设备不在网络中，可能正在进行更新或该访问受防火墙限制。 ";
                    break;
                case "IDS_E_DeviceIsNew":
                    result = "这是一个新的设备。 请通过web浏览器界面进行首次用户配置。";
                    break;
                case "IDS_E_DeviceWrongTime":
                    // Two placeholders: {0} before {1} in the text. Both arguments are needed.
                    result = "设备时间设置错误(设备时间为{0}，本地时间为{1})。 请通过web浏览器界面查看时间设置。";
                    break;
                case "IDS_L_Cloud":
                    result = "云";
                    break;
                case "IDS_L_CloudLogin":
                    result = "云登录";
                    break;
                case "IDS_L_CloudUpdate":
                    result = "云升级";
                    break;
                case "IDS_L_ProjectAndSearch":
                    result = "项目和上次设备搜索结果";
                    break;
                case "IDS_L_OnlyProject":
                    result = "仅打开项目";
                    break;
                case "IDS_L_RemoteAccessLogin":
                    result = "远程访问登录";
                    break;
                case "IDS_L_UploadCloud":
                    result = "通过云端上传";
                    break;
                case "IDS_L_RemoteAccess":
                    result = "远程访问";
                    break;
                case "IDS_L_Email":
                    result = "电子邮件";
                    break;
                case "IDS_L_Change":
                    result = "更改";
                    break;
                case "IDS_L_RemoteAccessOn":
                    result = "激活服务";
                    break;
                case "IDS_L_RemoteAccessOff":
                    result = "关闭服务";
                    break;
                case "IDS_L_SystemSettings":
                    result = "系统设置";
                    break;
                case "IDS_L_SystemDateTime":
                    result = "系统日期和时间";
                    break;
                case "IDS_L_Manually":
                    result = "手动";
                    break;
                // Latin abbreviation only.
                case "IDS_L_Ntp":
                    result = "NTP";
                    break;
                case "IDS_L_GlobalPositioning":
                    result = "全球定位";
                    break;
                // The direction is fixed in ASCII parentheses in the label. No coordinate is
                // converted here.
                case "IDS_L_Latitude":
                    result = "纬度(北)";
                    break;
                case "IDS_L_Longitude":
                    result = "经度(东)";
                    break;
                case "IDS_L_TimeZone":
                    result = "时区";
                    break;
                case "IDS_L_NetworkSettings":
                    result = "网络设置";
                    break;
                case "IDS_L_Ethernet":
                    result = "以太网";
                    break;
                case "IDS_L_StaticIp":
                    result = "静态IP";
                    break;
                // Has a space between the Latin letters and the word, unlike "IDS_P_IpAddress".
                case "IDS_L_IpAddress":
                    result = "IP 地址";
                    break;
                case "IDS_L_SubnetMask":
                    result = "子网掩码";
                    break;
                case "IDS_L_GatewayAddress":
                    result = "网关地址";
                    break;
                case "IDS_L_WiFiAp":
                    result = "Wi-Fi AP 接入点";
                    break;
                case "IDS_L_Advanced":
                    result = "高级";
                    break;
                case "IDS_L_FactoryDefault":
                    result = "恢复到出厂默认状态";
                    break;
                // Ends with a full-width question mark. "IDS_L_FactoryDefault" is the matching
                // label.
                case "IDS_Q_FactoryDefault":
                    result = "确定要恢复系统到出厂默认状态？";
                    break;
                case "IDS_L_Firmware":
                    result = "固件";
                    break;
                case "IDS_L_SelectFirmwareFile":
                    result = "选择固件文件";
                    break;
                case "IDS_L_CurrentVersion":
                    // This text has no numbered placeholder. Passed through string.Format, the
                    // doubled braces turn into single ones, giving "{version}", and no argument is
                    // read. Shown unformatted, the doubled braces appear as written.
                    result = "固件版本:{{version}}";
                    break;
                case "IDS_L_ComponentsList":
                    result = "完整的部件清单";
                    break;
                case "IDS_L_GmtOffset":
                    result = "格林尼治时间偏移";
                    break;
                case "IDS_L_DnsAddress":
                    result = "DNS地址";
                    break;
                case "IDS_L_SystemRestart":
                    result = "系统重启";
                    break;
                // Ends with an ASCII question mark, while "IDS_Q_FactoryDefault" ends with a
                // full-width one.
                case "IDS_Q_SystemRestart":
                    result = "您确定要重启系统吗?";
                    break;
                case "IDS_L_System":
                    result = "系统";
                    break;
                case "IDS_L_KeepUpdated":
                    result = "保持我的设备自动更新";
                    break;
                case "IDS_L_OnlineFirmwareUpdate":
                    result = "在线固件升级";
                    break;
                case "IDS_L_OfflineFirmwareUpdate":
                    result = "离线固件更新";
                    break;
                case "IDS_L_Synchronize":
                    result = "同步";
                    break;
                case "IDS_L_DeviceInformation":
                    result = "设备信息";
                    break;
                case "IDS_L_FunctionTests":
                    result = "功能测试";
                    break;
                case "IDS_L_DurationTests":
                    result = "持续时间测试";
                    break;
                case "IDS_L_DurationTestWindow":
                    result = "允许持续时间测试的时间段";
                    break;
                case "IDS_P_SupportDT1":
                    result = "应急照明";
                    break;
                // Reserve-port keys exist for A and B only.
                case "IDS_P_ReservePortA":
                    result = "快速映射 端口A";
                    break;
                case "IDS_P_ReservePortB":
                    result = "快速映射 端口B";
                    break;
                case "IDS_M_DeviceService":
                    result = "设备服务功能";
                    break;
                case "IDS_P_VisibleFastMapping":
                    result = "快速映射 \u00A0";
                    break;
                case "IDS_L_DownloadAllReports":
                    result = "下载所有的报告";
                    break;
                // The report intervals are once and twice per month, weekly, daily, once and twice
                // per year, quarterly and monthly, eight keys in all.
                case "IDS_L_OncePerMonth":
                    result = "每月一次";
                    break;
                case "IDS_L_TwicePerMonth":
                    result = "每月两次";
                    break;
                case "IDS_L_Weekly":
                    result = "每周";
                    break;
                case "IDS_L_Daily":
                    result = "每天";
                    break;
                case "IDS_L_OncePerYear":
                    result = "每年一次";
                    break;
                case "IDS_L_TwicePerYear":
                    result = "每年两次";
                    break;
                case "IDS_L_Quarterly":
                    result = "每季度";
                    break;
                case "IDS_L_Monthly":
                    result = "每月";
                    break;
                case "IDS_L_ListReports":
                    result = "报告清单";
                    break;
                case "IDS_L_Interval":
                    result = "间隔";
                    break;
                case "IDS_L_ReportConfiguration":
                    result = "报告配置";
                    break;
                case "IDS_L_OnlyInside":
                    result = "只在之间";
                    break;
                case "IDS_L_Download":
                    result = "下载";
                    break;
                case "IDS_L_Last":
                    result = "下一个";
                    break;
                case "IDS_L_Next":
                    result = "下一个";
                    break;
                case "IDS_V_GoToLastScene":
                    result = "切换到最后一个场景";
                    break;
                case "IDS_L_DeviceNotReachable":
                    result = "设备无法访问";
                    break;
                case "IDS_L_EMailAdmin":
                    result = "用于管理订阅服务的电子邮件收件人";
                    break;
                case "IDS_M_UnusedSetInactive":
                    result = "将所有未使用的设备置于非活动状态";
                    break;
                case "IDS_M_AllSetActive":
                    result = "将所有设备移至活跃状态";
                    break;
                case "IDS_L_ChangeGuid":
                    result = "重新分配GUID";
                    break;
                // The text ends with a space and an ASCII question mark.
                case "IDS_L_ChangeGuidQuery":
                    result = "对项目中的所有设备重新创建GUID ?";
                    break;
                // Only this branch touches the flag. The result still holds the key from the first
                // assignment, so the caller gets the key back as displayable text.
                default:
                    resolved = false;
                    break;
            }
            // Every path reaches this return. A found key yields its text, and an unknown key,
            // including null, yields the key itself.
            return result;
        }
    }
}
