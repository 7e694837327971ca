/*
 * Maps string-table ids to German user-interface text through one large string switch inside a
 * static method. A caller passes an id and a flag by reference. A matching case replaces a local
 * copy of the id with its German text. An unmatched id falls through to the default branch, which
 * clears the flag and leaves the id itself as the result. The method reads and writes only its
 * parameters and one local, so calls share no state. Some returned texts contain composite-format
 * placeholders such as {0}, so those results still have to go through string.Format with matching
 * arguments.
 */
namespace DaliProfessional_Common
{
    public partial class DaliProfessional_Generated
    {
        /// <summary>
        /// Returns the German text for id, or id unchanged when no case matches. resolved is
        /// written only on a miss, where it becomes false; on a hit it keeps whatever value the
        /// caller passed in. A caller that wants a true/false answer must therefore set it to true
        /// before the call. Example: "IDS_Cancel" returns "Abbrechen" and leaves the flag alone;
        /// "IDS_Nope" returns "IDS_Nope" and sets the flag to false. A null id matches no case
        /// label, so it reaches default, returns null and clears the flag.
        /// </summary>
        public static string GetTranslation_deu(string id, ref bool resolved)
        {
            // temp starts as the id, so a miss needs no assignment of its own. Falling out of the
            // switch without a match returns the caller's own key rather than null or an empty
            // string. An untranslated id therefore shows up as its key text wherever the result is
            // displayed, which makes gaps in the table visible instead of silent.
            string temp = id;
            // C# compares string case labels exactly, ordinally and case-sensitively. "IDS_None"
            // and "IDS_none" below are therefore two separate entries with different texts. An id
            // that differs only in casing or surrounding whitespace reaches default. Case labels
            // in one switch must be distinct constants, so each id can appear only once; adding a
            // second case for an existing id does not compile. A case's position has no effect on
            // which one matches, so new entries can go anywhere, and the grouping and blank lines
            // are only for reading.
            switch (id)
            {
                #region String table
                // Letters after the IDS_ prefix, such as C, P, L, V, E, I, M, N, T, Tt, B, Q, LP
                // and Z, are just part of the key string; the switch gives them no meaning.
                // Lookups work on the whole literal, so renaming a key here without renaming every
                // place that passes it turns those lookups into misses that return the raw id.
                case "IDS_C_Options": { temp = "Optionen"; break; };
                case "IDS_P_SendCommandsAllowed": { temp = "Kommandos senden erlaubt"; break; };

                // The labels in this group are plain texts with no placeholders. Each can be shown
                // directly without string.Format. Passing them through string.Format anyway is
                // harmless because they contain no braces.
                case "IDS_P_ShowLevelPercent": { temp = "Anzeige Lichtwert in Prozent"; break; };

                // Several ids return identical text. IDS_Add and IDS_Add2 both give "Hinzufügen"
                // (add), and later IDS_Delete, IDS_Clear and IDS_M_Delete all give "Löschen". The
                // mapping therefore cannot be inverted: looking up an id from a German text would
                // be ambiguous. Changing one of these texts does not change its twins.
                case "IDS_About": { temp = "Über"; break; };
                case "IDS_AbsoluteTime": { temp = "Systemzeit"; break; };
                case "IDS_Active": { temp = "Aktiv"; break; };
                case "IDS_ActualAccessLevel": { temp = "Aktuelles Zugriffsrecht"; break; };
                case "IDS_Add": { temp = "Hinzufügen"; break; };
                case "IDS_Add2": { temp = "Hinzufügen"; break; };
                case "IDS_Address": { temp = "Adresse"; break; };
                case "IDS_AddressType": { temp = "Adressierung"; break; };

                // Status texts for the regulation adjustment and calibration steps. GotoMaxAndWait
                // and SwitchOffAndWait both ask the user to wait one second, while GotoMinAndWait
                // asks for two seconds. These durations are literal words in the texts, not
                // placeholders, so a caller cannot fill in a different value. Changing a wait time
                // means editing the wording here in every language table.
                case "IDS_AdjRegState_BallastLampFailure": { temp = "Lampenfehler"; break; };
                case "IDS_AdjRegState_ChangeBallasts": { temp = "EVG Daten schreiben"; break; };
                case "IDS_AdjRegState_ScanBallasts": { temp = "EVG Daten lesen"; break; };
                case "IDS_AdjRegStateGeometry_GotoMaxAndWait": { temp = "In Bearbeitung, bitte eine Sekunde warten"; break; };
                // The hint is returned exactly as written, including the two spaces between its
                // sentences. This method does no trimming or normalising of any text, so
                // whitespace inside a string reaches the display unchanged.
                case "IDS_AdjRegStateGeometry_Hint": { temp = "Bei ungünstigem Regelverhalten kann durch die Kalibrierung eine Verbesserung erreicht werden.  Dazu ist ein Lichtmeßgerät notwendig."; break; };
                case "IDS_AdjRegStateGeometry_NoAdditionalLight": { temp = "Nicht genügend künstliches Licht vorhanden."; break; };
                case "IDS_AdjRegStateGeometry_PositionIlluminanceMeter": { temp = "Lichtmessgerät positionieren"; break; };
                case "IDS_AdjRegStateGeometry_SensorOverload": { temp = "Sensor übersteuert"; break; };
                case "IDS_AdjRegStateGeometry_SetValue": { temp = "Dann Wert vom Lichtmeßgerät eintragen und bestätigen"; break; };
                case "IDS_AdjRegStateGeometry_SwitchOffAndWait": { temp = "In Bearbeitung, bitte eine Sekunde warten"; break; };
                // This text ends with a space after its full stop. Appending another string
                // directly to it yields one separating space. Trimming the result would remove it.
                case "IDS_AdjRegStateGeometry_Wait": { temp = "Bitte warten bis sich der Lichtwert nicht mehr ändert. "; break; };
                case "IDS_AdjRegStateLightlevel_GotoMinAndWait": { temp = "In Bearbeitung, bitte 2 Sekunden warten"; break; };

                case "IDS_AdjustRegulation": { temp = "Regulierung anpassen"; break; };
                case "IDS_All": { temp = "Alle"; break; };
                case "IDS_Amount": { temp = "Anzahl"; break; };
                case "IDS_Attention": { temp = "Achtung"; break; };
                // Ballast is rendered as the German abbreviation EVG (electronic control gear),
                // with EVGs as the plural. Many later entries, such as search, localisation,
                // statistics and error texts, reuse that abbreviation, so a change of terminology
                // has to touch all of them to stay consistent.
                case "IDS_Ballast": { temp = "EVG"; break; };
                case "IDS_Ballasts": { temp = "EVGs"; break; };
                case "IDS_Brightness": { temp = "Helligkeit"; break; };
                case "IDS_Browse": { temp = "Suchen"; break; };
                case "IDS_Button": { temp = "Taster"; break; };
                case "IDS_Cancel": { temp = "Abbrechen"; break; };
                case "IDS_CannotBeRead": { temp = "kann nicht gelesen werden"; break; };
                case "IDS_Channel": { temp = "Kanal"; break; };

                // Texts for validating a configuration and comparing checksums. CheckConfiguration
                // here and IDS_L_CheckConfiguration further down return the same "Konfiguration
                // überprüfen" (check configuration), so either key gives identical output.
                case "IDS_CheckConfiguration": { temp = "Konfiguration überprüfen"; break; };
                case "IDS_CheckConfigurationOk": { temp = "Konfiguration ist gültig"; break; };
                case "IDS_ChecksumOk": { temp = "Prüfsumme in Ordnung"; break; };
                case "IDS_ColorControl": { temp = "Farbsteuerung"; break; };
                case "IDS_ColourTemperature": { temp = "Farbtemperatur"; break; };
                case "IDS_Command": { temp = "Kommando"; break; };
                case "IDS_Comment": { temp = "Kommentar"; break; };
                case "IDS_CompareChecksum": { temp = "Vergleiche Prüfsumme"; break; };
                // Computer stays "Computer" in German, while ComputerName uses the separate word
                // "Rechnername". The two are independent entries, so changing one leaves the other
                // untouched.
                case "IDS_Computer": { temp = "Computer"; break; };
                case "IDS_ComputerName": { temp = "Rechnername"; break; };
                case "IDS_Configuration": { temp = "Konfiguration"; break; };
                case "IDS_ConfigurationData": { temp = "Konfigurationsdaten"; break; };
                case "IDS_ConfigurationGroup": { temp = "Gruppe"; break; };
                case "IDS_Confirmation": { temp = "Bestätigung"; break; };
                case "IDS_Connect": { temp = "Verbinden"; break; };
                case "IDS_Continue": { temp = "Weiter"; break; };

                // Controller-related labels. ControllerDateTime returns the same text as
                // IDS_M_ClockSet in the menu region. The two stay equal only as long as both lines
                // are edited together.
                case "IDS_ControlGearFailure": { temp = "Gerätefehler"; break; };
                case "IDS_Controller": { temp = "Steuerung"; break; };
                case "IDS_ControllerDateTime": { temp = "DALI Professional Datum/Uhrzeit einstellen"; break; };
                case "IDS_ControllerStop": { temp = "Steuerung anhalten"; break; };
                case "IDS_Converter": { temp = "Signalkonverter"; break; };
                case "IDS_Copy": { temp = "Kopieren"; break; };
                // The text contains {0}. string.Format(text, "Szene 1") gives "Kopiere Szene 1"
                // (copy scene 1). Displayed without formatting, the braces appear literally.
                case "IDS_Copy3": { temp = "Kopiere {0}"; break; };
                case "IDS_Copyright": { temp = "Urheberrecht"; break; };
                case "IDS_Coupler": { temp = "Koppler"; break; };
                // German uses the same word for singular and plural here, so Coupler and Couplers
                // both return "Koppler". Other entries below (IDS_N_Couplers, IDS_L_Coupler,
                // IDS_N_InputCoupler) return it as well.
                case "IDS_Couplers": { temp = "Koppler"; break; };
                case "IDS_CouplerSignal": { temp = "Kopplersignal"; break; };
                case "IDS_Created": { temp = "erzeugt"; break; };
                case "IDS_CreateDiagnoseFile": { temp = "Diagnosedatei erzeugen"; break; };
                case "IDS_CreateUpdateFile": { temp = "Erzeuge Update Datei"; break; };
                case "IDS_Current": { temp = "Strom"; break; };
                // DALI bus status and error texts. "Keine DALI Spannung" (no DALI voltage) appears
                // again under IDS_I_NoDaliVoltage, so two keys lead to the same message.
                case "IDS_DALI_Voltage_No": { temp = "Keine DALI Spannung"; break; };
                case "IDS_DaliError2": { temp = "Dali Fehler"; break; };
                case "IDS_DaliGroup": { temp = "DALI Gruppe"; break; };
                case "IDS_DaliLineFailure": { temp = "DALI-Leitungsfehler"; break; };
                case "IDS_DaliVersion": { temp = "DALI Version"; break; };
                case "IDS_Data": { temp = "Daten"; break; };
                case "IDS_Date": { temp = "Datum"; break; };
                // Date and time setting texts. The automatic option reads "set to PC date/time"
                // and the manual one "manual setting"; both are plain labels with no placeholders
                // for the actual date.
                case "IDS_DateTimeAutomatic": { temp = "Auf PC Datum/Uhrzeit setzen"; break; };
                case "IDS_DateTimeController": { temp = "Datum/Uhrzeit der Steuerung"; break; };
                case "IDS_DateTimeManual": { temp = "Manuelle Einstellung"; break; };
                case "IDS_DaylightSavingTime": { temp = "Sommerzeitumstellung"; break; };
                // Unit labels such as "Tag(e)", "Stunde(n)", "Minute(n)" and "Sekunde(n)" put the
                // plural ending in parentheses. One text then serves both singular and plural, and
                // a caller needs no count-dependent choice.
                case "IDS_Days": { temp = "Tag(e)"; break; };
                case "IDS_DefaultValue": { temp = "Standardwert"; break; };
                case "IDS_Delete": { temp = "Löschen"; break; };
                // Two delete texts take a placeholder. Delete2 is "{0} löschen", and DeleteAll is
                // "Alle {0} löschen"; formatting DeleteAll with "Gruppen" gives "Alle Gruppen
                // löschen" (delete all groups). The inserted word follows German word order, so it
                // goes before the verb.
                case "IDS_Delete2": { temp = "{0} löschen"; break; };
                case "IDS_DeleteAll": { temp = "Alle {0} löschen"; break; };
                case "IDS_Description": { temp = "Beschreibung"; break; };
                case "IDS_DescriptionExecuteScene": { temp = "Szene ausführen"; break; };
                case "IDS_DetectedDifferences": { temp = "Erkannte Unterschiede"; break; };
                // IDS_L_Device sits among the plain IDS_ entries. Placement does not affect
                // matching, so it is found like any other case.
                case "IDS_L_Device": { temp = "Gerät"; break; };
                case "IDS_Device_Count": { temp = "Anzahl Busteilnehmer"; break; };
                case "IDS_DeviceIndex": { temp = "Geräteindex"; break; };
                case "IDS_DeviceType": { temp = "Gerätetyp"; break; };
                case "IDS_Diagnose": { temp = "Diagnose"; break; };
                case "IDS_DiagnoseAddCurrentProject": { temp = "Aktuelles Projekt hinzufügen"; break; };
                case "IDS_DiagnoseFilePath": { temp = "Pfad der Diagnosedatei"; break; };
                case "IDS_DiagnoseInfo": { temp = "Diagnose info"; break; };
                // The diagnose steps name the stages of building a diagnosis archive. AddFiles
                // carries {0} before the noun, so a count of 3 formats to "3 Dateien hinzufügen"
                // (add 3 files). The other steps take no arguments.
                case "IDS_DiagnoseStepAddFiles": { temp = "{0} Dateien hinzufügen"; break; };
                case "IDS_DiagnoseStepCleanUp": { temp = "Aufräumen"; break; };
                case "IDS_DiagnoseStepCloseZip": { temp = "Zip-Datei schließen"; break; };
                case "IDS_DiagnoseStepCollectSystemInfo": { temp = "System information zusammenstellen"; break; };
                case "IDS_DiagnoseStepCreateZip": { temp = "Zip-Datei erzeugen"; break; };
                case "IDS_Different": { temp = "Unterschiedlich"; break; };
                case "IDS_Disabled": { temp = "Deaktiviert"; break; };
                case "IDS_DischargeLamp": { temp = "Entladungslampe"; break; };
                case "IDS_Domain": { temp = "Domäne"; break; };
                case "IDS_DoNotUnplug": { temp = "Gerät bitte NICHT ausstecken"; break; };
                case "IDS_Down": { temp = "Abwärts"; break; };
                // The IDS_E_ entries are error texts. E_NotValidUpdateFile begins in lower case
                // ("ist keine gültige Updatedatei", is not a valid update file), so it reads as
                // the second half of a sentence that starts with a file name.
                case "IDS_E_ControllerStop": { temp = "Steuerung kann nicht angehalten werden"; break; };
                case "IDS_E_InvalidValue": { temp = "Ungültiger Wert"; break; };
                case "IDS_E_NotValidUpdateFile": { temp = "ist keine gültige Updatedatei"; break; };
                case "IDS_E_PasswordChange": { temp = "Passwort der Steuerung nicht geändert"; break; };
                case "IDS_E_StartingProcess": { temp = "Fehler beim Starten des Prozesses"; break; };
                case "IDS_EmergencyLight": { temp = "Notlicht"; break; };
                // Encoder gives "Drehrad" (rotary wheel), while Encoders gives "Encoder " with a
                // trailing space. Callers receive that space as part of the text.
                case "IDS_Encoder": { temp = "Drehrad"; break; };
                case "IDS_Encoders": { temp = "Encoder "; break; };
                case "IDS_Entry": { temp = "Eintrag"; break; };
                case "IDS_Error": { temp = "Fehler"; break; };
                case "IDS_EULA": { temp = "EULA"; break; };
                // Some entries return file names rather than display text, and the name comes back
                // exactly as written, spaces included. A lookup for these keys therefore selects
                // which document is opened for this language, and the returned name must match a
                // file that actually exists.
                case "IDS_EulaFileName": { temp = "Calvarix EULA English.rtf"; break; };
                case "IDS_Event": { temp = "Ereignis"; break; };
                case "IDS_EventLightLevel": { temp = "Lichtwert"; break; };
                // Events returns the same singular "Ereignis" (event) as Event, so both keys
                // display identically.
                case "IDS_Events": { temp = "Ereignis"; break; };
                case "IDS_EventTime": { temp = "Relative Zeit"; break; };
                case "IDS_ExploreDiagnoseFilePath": { temp = "Pfad der Diagnosedatei mit MS-Explorer öffnen"; break; };
                case "IDS_ExtendedSettings": { temp = "Anzeigen/Verstecken der erweiterten Einstellungen"; break; };
                case "IDS_File": { temp = "Datei"; break; };
                // These two are file-dialog filter strings in the .NET description|pattern form.
                // The part before the bar is shown to the user, and the part after it (*.bin or
                // *.ofw) selects files. When editing the German description, the bar and the
                // pattern must stay intact, or the filter stops matching files.
                case "IDS_Filter_FirmwareBin": { temp = "Firmware-Datei (*.bin)|*.bin"; break; };
                case "IDS_Filter_FirmwareUpdate": { temp = "Firmware-Datei (*.ofw)|*.ofw"; break; };
                case "IDS_Firmware_Open": { temp = "Firmware-Binärdatei öffnen"; break; };
                // Firmware file slots are numbered 1 to 5 in both id and text. A lookup for a
                // sixth slot has no case and returns its own id.
                case "IDS_FirmwareFile1": { temp = "Firmwaredatei 1"; break; };
                case "IDS_FirmwareFile2": { temp = "Firmwaredatei 2"; break; };
                case "IDS_FirmwareFile3": { temp = "Firmwaredatei 3"; break; };
                case "IDS_FirmwareFile4": { temp = "Firmwaredatei 4"; break; };
                case "IDS_FirmwareFile5": { temp = "Firmwaredatei 5"; break; };
                case "IDS_FirmwareFiles": { temp = "Firmwaredateien"; break; };
                case "IDS_FirmwareUpdate": { temp = "Firmware-Aktualisierung"; break; };
                case "IDS_FirmwareUpdateFinished": { temp = "Firmware-Aktualisierung beendet"; break; };
                // This warning ends with a question ("Wollen Sie fortsetzen?", do you want to
                // continue?). It is a complete message with no placeholders.
                case "IDS_FirmwareUpdateWarning": { temp = "Warnung! Nach der Firmware-Aktualisierung kann das Gerät eventuell nicht mehr verwendet werden! Schalten Sie das Gerät während der Firmware-Aktualisierung NICHT aus! Wollen Sie fortsetzen?"; break; };
                // The three firmware compatibility messages say: the controller firmware is too
                // new, too old, or unusable with this device. They are plain texts, so no version
                // numbers are inserted.
                case "IDS_FirmwareVersionTooNew": { temp = "Die Firmware der Steuerung ist zu neu"; break; };
                case "IDS_FirmwareVersionTooOld": { temp = "Die Firmware der Steuerung ist zu alt"; break; };
                case "IDS_FirmwareWrongHardware": { temp = "Firmware mit diesem Gerät nicht nutzbar"; break; };
                case "IDS_FluorescentLamp": { temp = "Leuchtstofflampe"; break; };
                // Each weekday has a full name and a two-letter short form (Mo, Di, Mi, Do, Fr,
                // Sa, So). The pairs sit in alphabetical order of their English ids, so Friday
                // appears before Monday; order has no effect on lookup.
                case "IDS_Friday": { temp = "Freitag"; break; };
                case "IDS_FridayShort": { temp = "Fr"; break; };
                case "IDS_Function": { temp = "Funktion"; break; };
                case "IDS_FWVersion": { temp = "Firmware Version"; break; };
                case "IDS_GearState": { temp = "Gerätestatus"; break; };
                case "IDS_General": { temp = "Allgemein"; break; };
                // Geometry is rendered as "Regelfaktor" (control factor), and the following
                // message reports that measuring it finished. That message keeps the double space
                // between its two sentences exactly as written.
                case "IDS_Geometry": { temp = "Regelfaktor"; break; };
                case "IDS_GeometryMeasurementFinished": { temp = "Vermessung des Regelfaktors wurde erfolgreich beendet  Bitte jetzt gewünschten Lichtwert festlegen"; break; };
                // Button position labels for two touch-panel layouts. The 12-button layout numbers
                // six positions per side (links/rechts 1 to 6) plus "unten" (bottom). The 6-button
                // layout names its three positions per side oben, mitte and unten (top, middle,
                // bottom). All position ids are numbered from 1.
                case "IDS_GlassTouch_12T": { temp = "GT 12T"; break; };
                case "IDS_GlassTouch_12T_Bottom": { temp = "unten"; break; };
                case "IDS_GlassTouch_12T_Left_1": { temp = "links 1"; break; };
                case "IDS_GlassTouch_12T_Left_2": { temp = "links 2"; break; };
                case "IDS_GlassTouch_12T_Left_3": { temp = "links 3"; break; };
                case "IDS_GlassTouch_12T_Left_4": { temp = "links 4"; break; };
                case "IDS_GlassTouch_12T_Left_5": { temp = "links 5"; break; };
                case "IDS_GlassTouch_12T_Left_6": { temp = "links 6"; break; };
                case "IDS_GlassTouch_12T_Right_1": { temp = "rechts 1"; break; };
                case "IDS_GlassTouch_12T_Right_2": { temp = "rechts 2"; break; };
                case "IDS_GlassTouch_12T_Right_3": { temp = "rechts 3"; break; };
                case "IDS_GlassTouch_12T_Right_4": { temp = "rechts 4"; break; };
                case "IDS_GlassTouch_12T_Right_5": { temp = "rechts 5"; break; };
                case "IDS_GlassTouch_12T_Right_6": { temp = "rechts 6"; break; };
                case "IDS_GlassTouch_6T": { temp = "GT 6T"; break; };
                case "IDS_GlassTouch_6T_Bottom": { temp = "unten"; break; };
                case "IDS_GlassTouch_6T_Left_1": { temp = "links oben"; break; };
                case "IDS_GlassTouch_6T_Left_2": { temp = "links mitte"; break; };
                case "IDS_GlassTouch_6T_Left_3": { temp = "links unten"; break; };
                case "IDS_GlassTouch_6T_Right_1": { temp = "rechts oben"; break; };
                case "IDS_GlassTouch_6T_Right_2": { temp = "rechts mitte"; break; };
                case "IDS_GlassTouch_6T_Right_3": { temp = "rechts unten"; break; };
                case "IDS_GlassTouch_6TR": { temp = "GT 6T R"; break; };
                // Group and Groups return "Gruppe" and "Gruppen"; IDS_ConfigurationGroup,
                // IDS_N_BLGroup and IDS_L_Group also return "Gruppe".
                case "IDS_Group": { temp = "Gruppe"; break; };
                case "IDS_Groups": { temp = "Gruppen"; break; };
                case "IDS_GTIN": { temp = "GTIN, Bestellnummer"; break; };
                case "IDS_HalogenLamp": { temp = "Halogenlampe"; break; };
                // Hardware returns "Gerät" (device), the same word as IDS_L_Device,
                // IDS_N_InputDevice, IDS_N_OutputDevice and several later keys. The surrounding UI
                // context, not the text, tells these apart.
                case "IDS_Hardware": { temp = "Gerät"; break; };
                case "IDS_HardwareMagic": { temp = "Magic"; break; };
                case "IDS_HardwareMagicv2": { temp = "Magic v2"; break; };
                case "IDS_HardwareProfessional4Ports512MB": { temp = "DALI PRO CONT-4"; break; };
                case "IDS_HardwareProfessional4Ports512RTC": { temp = "DALI PRO CONT-4 RTC"; break; };
                case "IDS_Hint": { temp = "Hinweis"; break; };
                case "IDS_Homepage": { temp = "Internetseite"; break; };
                case "IDS_HomepageSyrovio": { temp = "www.vendor-homepage.example"; break; };
                case "IDS_Hours": { temp = "Stunde(n)"; break; };
                // The illuminance meter texts belong to the calibration flow above; this one
                // labels the value read from the meter ("Wert am Lichtmessgerät").
                case "IDS_IlluminancemeterValue": { temp = "Wert am Lichtmessgerät"; break; };
                case "IDS_Import": { temp = "Importieren"; break; };
                case "IDS_IncandescentLamp": { temp = "Glühlampe"; break; };
                case "IDS_Information": { temp = "Information"; break; };
                case "IDS_Inputs": { temp = "Eingänge"; break; };
                // Diagnostic labels for the system information collected into the diagnosis file:
                // installed .NET versions here and the operating-system version further down.
                case "IDS_InstalledDotNetVersions": { temp = "Installierte .Net Versionen"; break; };
                case "IDS_Invalid": { temp = "Ungültig"; break; };
                case "IDS_LampFailure": { temp = "Lampenfehler"; break; };
                case "IDS_LanDevicesShared": { temp = "Im LAN freigegebene Geräte"; break; };
                case "IDS_LanDevicesUsed": { temp = "Verwendete LAN Geräte"; break; };
                case "IDS_Language": { temp = "Sprache"; break; };
                case "IDS_Led": { temp = "LED"; break; };
                case "IDS_License": { temp = "Lizenz"; break; };
                // Automatic and manual light-command labels ("Auto Licht Kommandos", "Manuelle
                // Licht Kommandos").
                case "IDS_LightCmdAutomatic": { temp = "Auto Licht Kommandos"; break; };
                case "IDS_LightCmdManual": { temp = "Manuelle Licht Kommandos"; break; };
                // This warning says the chosen light level cannot be reached without additional
                // light. It is separate from AdjRegStateGeometry_NoAdditionalLight earlier, which
                // reports that not enough artificial light is present.
                case "IDS_LightlevelAdditionalLight": { temp = "Achtung: Ohne zusätzliches Licht kann dieser Lichtwert nicht erreicht werden!"; break; };
                case "IDS_LightLevelMeasurementError": { temp = "Fehler bei Messung des Lichtwertes"; break; };
                case "IDS_LightLevelMeasurementFinished": { temp = "Messung des Lichtwertes wurde erfolgreich beendet"; break; };
                case "IDS_Lightsensor": { temp = "Lichtsensor"; break; };
                case "IDS_LoadShed": { temp = "Lastabwurf"; break; };
                case "IDS_Maybe": { temp = "Vielleicht"; break; };
                // Measurement step labels. Geometry factor measurement ("Regelfaktor einmessen")
                // and light-level setting ("Lichtwert festlegen") are separate actions, each with
                // its own finished and error messages nearby.
                case "IDS_MeasureGeometry": { temp = "Regelfaktor einmessen"; break; };
                case "IDS_MeasureLightLevel": { temp = "Lichtwert festlegen"; break; };
                case "IDS_Measurement": { temp = "Messung"; break; };
                case "IDS_MeasurementFinished": { temp = "Messung beendet"; break; };
                case "IDS_MeasurementNotOK": { temp = "Messung nicht erfolgreich"; break; };
                case "IDS_MeasurementStart": { temp = "Messung starten"; break; };
                case "IDS_Minutes": { temp = "Minute(n)"; break; };
                // Mix means "Mehr als ein Gerätetyp" (more than one device type); it is a
                // descriptive text, not the word "mix".
                case "IDS_Mix": { temp = "Mehr als ein Gerätetyp"; break; };
                case "IDS_Monday": { temp = "Montag"; break; };
                case "IDS_MondayShort": { temp = "Mo"; break; };
                case "IDS_Name": { temp = "Name"; break; };
                case "IDS_NameAlreadyExists": { temp = "Name existiert bereits"; break; };
                case "IDS_NameInvalid": { temp = "Name ungültig"; break; };
                case "IDS_NewProject": { temp = "Neues Projekt"; break; };
                case "IDS_No": { temp = "Nein"; break; };
                case "IDS_No_Device": { temp = "Kein Busteilnehmer"; break; };
                // NoConfigurationOnController is a full sentence: no configuration is stored on
                // the controller.
                case "IDS_NoConfigurationOnController": { temp = "Es ist keine Konfiguration auf der Steuerung gespeichert"; break; };
                case "IDS_None": { temp = "Nicht vorhanden"; break; };
                case "IDS_NoSerialNumber": { temp = "Keine Seriennummer"; break; };
                case "IDS_Notconnected": { temp = "Nicht verbunden"; break; };
                case "IDS_NotCreated": { temp = "nicht erzeugt"; break; };
                case "IDS_NotUsed": { temp = "Nicht verwendet"; break; };
                case "IDS_Number": { temp = "Nummer"; break; };
                // On and off states: Off "Aus", Offline "Getrennt" (disconnected), On "An", Online
                // "Verbunden" (connected). IDS_V_On later returns "An" again.
                case "IDS_Off": { temp = "Aus"; break; };
                case "IDS_Offline": { temp = "Getrennt"; break; };
                case "IDS_OK": { temp = "OK"; break; };
                case "IDS_On": { temp = "An"; break; };
                case "IDS_Online": { temp = "Verbunden"; break; };
                case "IDS_Open": { temp = "Öffnen"; break; };
                // Another entry that yields a file name. The name is returned unchanged, so it has
                // to match the shipped file exactly.
                case "IDS_OssFileName": { temp = "OSS German.rtf"; break; };
                case "IDS_OutputDirectory": { temp = "Ausgabeverzeichnis"; break; };
                case "IDS_Overloaded": { temp = "Übersteuert"; break; };
                case "IDS_Panel_Report": { temp = "Report"; break; };
                case "IDS_Parameter": { temp = "Parameter"; break; };
                case "IDS_Password": { temp = "Passwort"; break; };
                // Controller password texts. ResetDirect and ResetFile differ only in the
                // parenthesised word, "Direkt" or "Datei" (file). StateSet and StateNotSet are the
                // two full sentences saying whether the controller is password protected.
                case "IDS_PasswordController": { temp = "Passwort der Steuerung"; break; };
                case "IDS_PasswordControllerChange": { temp = "Passwort der Steuerung ändern"; break; };
                case "IDS_PasswordControllerChanged": { temp = "Passwort der Steuerung geändert"; break; };
                case "IDS_PasswordControllerDeleted": { temp = "Passwort der Steuerung entfernt"; break; };
                case "IDS_PasswordControllerEnter": { temp = "Passwort der Steuerung eingeben"; break; };
                case "IDS_PasswordControllerInvalid": { temp = "Ungültiges Passwort der Steuerung"; break; };
                case "IDS_PasswordControllerNewEnter": { temp = "Neues Passwort der Steuerung eingeben"; break; };
                case "IDS_PasswordControllerResetConfirm": { temp = "Passwort der Steuerung zurücksetzen bestätigen"; break; };
                case "IDS_PasswordControllerResetDirect": { temp = "Passwort der Steuerung zurücksetzen (Direkt)"; break; };
                case "IDS_PasswordControllerResetFile": { temp = "Passwort der Steuerung zurücksetzen (Datei)"; break; };
                case "IDS_PasswordControllerResetRequest": { temp = "Zurücksetzen des Passworts der Steuerung anfordern"; break; };
                case "IDS_PasswordCurrent": { temp = "Momentanes Passwort"; break; };
                case "IDS_PasswordNew": { temp = "Neues Passwort"; break; };
                case "IDS_PasswordNewRepeat": { temp = "Neues Passwort wiederholen"; break; };
                case "IDS_PasswordNotEqual": { temp = "Passwörter stimmen nicht überein"; break; };
                case "IDS_PasswordStateNotSet": { temp = "Die Steuerung ist nicht passwortgeschützt"; break; };
                case "IDS_PasswordStateSet": { temp = "Die Steuerung ist passwortgeschützt"; break; };
                case "IDS_PhysicalMinLevel": { temp = "Mindestwert gerätebegrenzt"; break; };
                case "IDS_Pirsensor": { temp = "PIR Sensor"; break; };
                // The returned text contains a doubled ampersand, and this method returns both
                // characters as written; it does no unescaping. How they finally appear depends on
                // the control that displays the string. The same doubling appears in the
                // plug-and-play menu and status texts further down.
                case "IDS_PlugAndPlay": { temp = "Plug && Play"; break; };
                case "IDS_Port": { temp = "Port"; break; };
                case "IDS_Ports": { temp = "Ports"; break; };
                case "IDS_Print": { temp = "Drucken"; break; };
                case "IDS_Priority": { temp = "Priorität"; break; };
                case "IDS_Product": { temp = "Produkt"; break; };
                case "IDS_ProductName": { temp = "Produktbezeichnung"; break; };
                case "IDS_Property": { temp = "Eigenschaft"; break; };
                // "Do not change" options for colour temperature and light level. Both are
                // whole-phrase labels.
                case "IDS_PropertyColourTemperatureDontChange": { temp = "Farbtemperatur nicht ändern"; break; };
                case "IDS_PropertyLevelDontChange": { temp = "Lichtwert nicht verändern"; break; };
                // Pushbutton ids A to D are labelled by colour instead of letter: Lila, Rosa,
                // Orange, Weiß (purple, pink, orange, white). A fifth letter has no case and would
                // come back as its id.
                case "IDS_Pushbutton_A": { temp = "Lila"; break; };
                case "IDS_Pushbutton_B": { temp = "Rosa"; break; };
                case "IDS_Pushbutton_C": { temp = "Orange"; break; };
                case "IDS_Pushbutton_D": { temp = "Weiß"; break; };
                case "IDS_PushbuttonCoupler": { temp = "Tastenkoppler"; break; };
                case "IDS_PushbuttonPb": { temp = "PB"; break; };
                // RandomAddress here and IDS_P_RandomAddress below return the same "Zufällige
                // Adresse" (random address).
                case "IDS_RandomAddress": { temp = "Zufällige Adresse"; break; };
                case "IDS_ReferenceBallast": { temp = "Referenzgerät"; break; };
                // This error text keeps the English word "Reference" inside the German sentence;
                // it is returned exactly as written.
                case "IDS_ReferenceBallastValueInvalid": { temp = "Ungültiger Wert des Reference EVGs"; break; };
                case "IDS_Regulation": { temp = "Regelung"; break; };
                // This message tells the user to upload the configuration so that the new
                // regulation values take effect.
                case "IDS_RegulationActivate": { temp = "Zur Aktivierung der Werte Konfiguration aufspielen"; break; };
                case "IDS_Relay": { temp = "Relais"; break; };
                case "IDS_RelayInternal": { temp = "Eingebautes Relais"; break; };
                case "IDS_Remove": { temp = "Entfernen"; break; };
                case "IDS_Repeat": { temp = "Wiederholen"; break; };
                case "IDS_Report": { temp = "Report"; break; };
                case "IDS_ReportCreate": { temp = "Report erzeugen"; break; };
                case "IDS_ReportGoToTop": { temp = "An den Anfang positionieren"; break; };
                case "IDS_ReportSave": { temp = "Report speichern"; break; };
                case "IDS_ResetDevice": { temp = "Setze Gerät zurück"; break; };
                // This entry begins in lower case with "und" (and), so it reads as the
                // continuation of another sentence, such as a preceding instruction, rather than
                // as a standalone label.
                case "IDS_RestartSoftware": { temp = "und das Programm neu starten"; break; };
                case "IDS_RestartSoftwareLanguage": { temp = "Zur Verwendung der selektierten Sprache ist ein Neustart notwendig"; break; };
                case "IDS_RestartSoftwareRestoreLayout": { temp = "Nach einem Neustart der Software ist das Layout zurückgesetzt."; break; };
                case "IDS_Result": { temp = "Ergebnis"; break; };
                case "IDS_RGB": { temp = "RGB"; break; };
                // RTC is rendered as "Zeitgeber" (timer). RtcNotSupportedHelp suggests using the
                // RTC hardware variant or removing timers from the configuration. RtcTime and
                // IDS_Time both return "Zeit".
                case "IDS_RTC": { temp = "Zeitgeber"; break; };
                case "IDS_RtcNotSupported": { temp = "Zeitgeber nicht unterstützt"; break; };
                case "IDS_RtcNotSupportedHelp": { temp = "DALI PRO CONT-4 RTC verwenden oder Zeitgeber aus der Konfiguration entfernen"; break; };
                case "IDS_RtcTime": { temp = "Zeit"; break; };
                case "IDS_Saturday": { temp = "Samstag"; break; };
                case "IDS_SaturdayShort": { temp = "Sa"; break; };
                case "IDS_Scene": { temp = "Szene"; break; };
                // Scene ids are zero-padded (01 to 05) while their texts are not ("Szene 1" to
                // "Szene 5"). Only five numbered scenes exist here, so an id such as IDS_Scene_06
                // reaches default and comes back unchanged.
                case "IDS_Scene_01": { temp = "Szene 1"; break; };
                case "IDS_Scene_02": { temp = "Szene 2"; break; };
                case "IDS_Scene_03": { temp = "Szene 3"; break; };
                case "IDS_Scene_04": { temp = "Szene 4"; break; };
                case "IDS_Scene_05": { temp = "Szene 5"; break; };
                case "IDS_Scenes": { temp = "Szenen"; break; };
                case "IDS_SceneStepping": { temp = "Nächste Szene aufrufen"; break; };
                // Device search labels. SearchCanceled and UploadCanceled further down are the
                // matching abort messages for search and upload.
                case "IDS_SearchBallasts": { temp = "Suche EVG"; break; };
                case "IDS_SearchCanceled": { temp = "Suche abgebrochen"; break; };
                case "IDS_SearchCouplers": { temp = "Kopplersuche"; break; };
                case "IDS_Seconds": { temp = "Sekunde(n)"; break; };
                case "IDS_Selected": { temp = "Ausgewählt"; break; };
                case "IDS_Send": { temp = "Senden"; break; };
                case "IDS_SendFirmwareToDevice": { temp = "Sende die Firmware an das Gerät"; break; };
                case "IDS_Sensor": { temp = "Sensor"; break; };
                // Sensor value texts used by regulation and calibration: the average value, the
                // measured value, and the error when the sensor level changes too little.
                case "IDS_SensorAverageValue": { temp = "Durchschnittlicher Sensorwert"; break; };
                case "IDS_SensorCoupler": { temp = "Sensorkoppler"; break; };
                case "IDS_SensorLevelDifferenceInsufficient": { temp = "Ungenügende Änderung des Lichtwertes am Sensor"; break; };
                case "IDS_SensorMeasurementValue": { temp = "Sensormesswert"; break; };
                case "IDS_Sensors": { temp = "Sensoren"; break; };
                case "IDS_SensorValueInvalid": { temp = "Ungültiger Wert des Sensor"; break; };
                case "IDS_Sequence": { temp = "Sequenz"; break; };
                case "IDS_Sequencer": { temp = "Ablaufsteuerung"; break; };
                // Serial and SerialNumber both return "Seriennummer", as does IDS_P_SerialNumber
                // later.
                case "IDS_Serial": { temp = "Seriennummer"; break; };
                case "IDS_SerialNumber": { temp = "Seriennummer"; break; };
                case "IDS_ServiceMode": { temp = "Service Modus"; break; };
                // The settling-time labels carry their units in brackets, milliseconds and Te. The
                // unit lives only in this text; no conversion happens here.
                case "IDS_SettlingTime": { temp = "Delta [ms]"; break; };
                case "IDS_SettlingTimeTe": { temp = "Delta [Te]"; break; };
                case "IDS_Shortaddress": { temp = "Kurzadresse"; break; };
                case "IDS_ShortCircuit": { temp = "Kurzschluss"; break; };
                case "IDS_SizeBytes": { temp = "Größe (Bytes)"; break; };
                case "IDS_Slider": { temp = "Schieberegler"; break; };
                // Start "Beginnen", StartUpdate "Update wird gestartet" (update is being started);
                // the state labels follow. State_Closed and State_Open read closed and open.
                case "IDS_Start": { temp = "Beginnen"; break; };
                case "IDS_StartUpdate": { temp = "Update wird gestartet"; break; };
                case "IDS_State": { temp = "Zustand"; break; };
                case "IDS_State_Closed": { temp = "Geschlossen"; break; };
                case "IDS_State_Open": { temp = "Offen"; break; };
                case "IDS_StateCurrent": { temp = "Aktueller Status"; break; };
                // Status and IDS_C_State both return "Status", and IDS_State returns "Zustand";
                // all three are different keys for state labels.
                case "IDS_Status": { temp = "Status"; break; };
                case "IDS_Status_NotAvailable": { temp = "Nicht verfügbar"; break; };
                case "IDS_Steps": { temp = "Schritte"; break; };
                case "IDS_Stop": { temp = "Anhalten"; break; };
                case "IDS_StoreLightLevel": { temp = "Lichtwert Speichern"; break; };
                case "IDS_Success": { temp = "Erfolg"; break; };
                case "IDS_Sunday": { temp = "Sonntag"; break; };
                case "IDS_SundayShort": { temp = "So"; break; };
                case "IDS_Switch": { temp = "Schalter"; break; };
                // This status says all DALI ports are switched off. SwitchOffDevice after it is an
                // instruction sentence: unplug USB, disconnect mains, wait a few seconds, switch
                // back on.
                case "IDS_SwitchedOffDaliPorts": { temp = "Alle DALI Ports ausgeschalten"; break; };
                case "IDS_SwitchOffDevice": { temp = "USB ausstecken und von der Netzspannung trennen. Ein paar Sekunden warten, wieder einschalten"; break; };
                case "IDS_SwitchToggle": { temp = "Umschalten"; break; };
                case "IDS_Thursday": { temp = "Donnerstag"; break; };
                case "IDS_ThursdayShort": { temp = "Do"; break; };
                case "IDS_Time": { temp = "Zeit"; break; };
                case "IDS_TimeStart": { temp = "Startzeit"; break; };
                // TimeStartUnit returns "hh:mm", a hint shown next to the start time. It is plain
                // text here; no time formatting is done with it.
                case "IDS_TimeStartUnit": { temp = "hh:mm"; break; };
                case "IDS_Title": { temp = "Titel"; break; };
                case "IDS_TouchpanelTP": { temp = "TP"; break; };
                case "IDS_Tuesday": { temp = "Dienstag"; break; };
                case "IDS_TuesdayShort": { temp = "Di"; break; };
                case "IDS_Type": { temp = "Typ"; break; };
                case "IDS_Unknown": { temp = "Unbekannt"; break; };
                case "IDS_Up": { temp = "Aufwärts"; break; };
                // Update returns "Firmwareaktualisierung starten" (start firmware update), a
                // longer text than the key suggests; the following update-file keys label a
                // directory and an open dialog.
                case "IDS_Update": { temp = "Firmwareaktualisierung starten"; break; };
                case "IDS_UpdateFile_Directory": { temp = "Firmware-Update Dateiverzeichnis"; break; };
                case "IDS_UpdateFile_Open": { temp = "Firmware-Update Datei öffnen"; break; };
                case "IDS_Upload": { temp = "Konfiguration hochladen"; break; };
                case "IDS_UploadCanceled": { temp = "Hochladen abgebrochen"; break; };
                case "IDS_Usage": { temp = "Verwendung"; break; };
                case "IDS_UserName": { temp = "Benutzername"; break; };
                case "IDS_Value": { temp = "Wert"; break; };
                case "IDS_Values": { temp = "Werte"; break; };
                case "IDS_Version": { temp = "Version"; break; };
                // Four beta notices, numbered 1 to 4, each a separate sentence. BetaExpired
                // carries {0} for the moment since which the version has expired, so the caller
                // must format it with that value.
                case "IDS_VersionBeta1": { temp = "Dies ist eine Beta Version!"; break; };
                case "IDS_VersionBeta2": { temp = "Verwendung auf eigene Gefahr!"; break; };
                case "IDS_VersionBeta3": { temp = "Die Software darf nicht verteilt werden!"; break; };
                case "IDS_VersionBeta4": { temp = "Keine Gewährleistung und kein Serviceanspruch bei Verwendung dieser Version!"; break; };
                case "IDS_VersionBetaExpired": { temp = "Diese Version ist seit {0} abgelaufen!"; break; };
                // Version labels: firmware, major, minor and program version. They contain no
                // placeholders for the numbers themselves.
                case "IDS_VersionFirmware": { temp = "Firmware-Version"; break; };
                case "IDS_VersionMajor": { temp = "Hauptversion"; break; };
                case "IDS_VersionMinor": { temp = "Unterversion"; break; };
                case "IDS_VersionSoftware": { temp = "Programmversion"; break; };
                case "IDS_Warning": { temp = "Warnung"; break; };
                // This warning concerns changing the system failure level in installations
                // relevant to emergency power. The English term "System Failure Level" stays
                // inside the German text.
                case "IDS_Warning_SystemFailureLevelGlobalChanged": { temp = "Vorsicht bei Änderung des System Failure Level in Notstromrelevanten Installationen"; break; };
                case "IDS_Wednesday": { temp = "Mittwoch"; break; };
                case "IDS_WednesdayShort": { temp = "Mi"; break; };
                case "IDS_WindowsVersion": { temp = "Betriebssystem"; break; };
                case "IDS_Yes": { temp = "Ja"; break; };
                case "IDS_Zone": { temp = "Zone"; break; };
                case "IDS_Zones": { temp = "Zonen"; break; };
                // Texts for the command spy and filter views. CommandFilter, ConfigCmd, ControlCmd
                // and the other command-class labels each end in "Befehle" (commands), naming the
                // classes a filter can select.
                case "IDS_AddressFilter": { temp = "Adressfilter"; break; };
                case "IDS_Available": { temp = "Verfügbar"; break; };
                case "IDS_Broadcast": { temp = "Übertragung"; break; };
                case "IDS_Clear": { temp = "Löschen"; break; };
                case "IDS_Columns": { temp = "Spalten"; break; };
                case "IDS_CommandFilter": { temp = "Befehle Filter"; break; };
                case "IDS_ConfigCmd": { temp = "Konfiguration Befehle"; break; };
                case "IDS_ControlCmd": { temp = "Steuerung Befehle"; break; };
                case "IDS_ControlDeviceCmd": { temp = "Steuergerät Befehle"; break; };
                case "IDS_DeviceTypeCmd": { temp = "Device Typ Befehle"; break; };
                case "IDS_EventCmd": { temp = "Ereignis Befehle"; break; };
                case "IDS_ExchangeCmd": { temp = "Datenaustausch Befehle"; break; };
                case "IDS_Export": { temp = "Exportieren"; break; };
                // FileCouldNotBeOpened carries {0} for the file name. Formatting with "a.txt"
                // gives "Datei a.txt kann nicht geöffnet werden".
                case "IDS_FileCouldNotBeOpened": { temp = "Datei {0} kann nicht geöffnet werden"; break; };
                case "IDS_FileName": { temp = "Dateiname"; break; };
                case "IDS_FileOpen": { temp = "Datei öffnen..."; break; };
                case "IDS_FileSpy": { temp = "Dateianalyse"; break; };
                case "IDS_Filter": { temp = "Filter"; break; };
                // IDS_none (lower case) returns "Keine" while IDS_None returns "Nicht vorhanden".
                // Because matching is case-sensitive, callers must pass the exact casing to get
                // the intended word.
                case "IDS_none": { temp = "Keine"; break; };
                case "IDS_OnlineSpy": { temp = "Live Ansicht"; break; };
                case "IDS_SyrovioCmd": { temp = "SYROVIO spezifische Befehle"; break; };
                case "IDS_SyrovioCouplerCmd": { temp = "SYROVIO Koppler Befehle"; break; };
                case "IDS_PageDown": { temp = "Seite herunter"; break; };
                case "IDS_PageUp": { temp = "Seite hoch"; break; };
                case "IDS_Path": { temp = "Pfad"; break; };
                // Play keeps the English word, while Record, RecorderRunning and RecordOptions use
                // German ("Aufnahme", "aufnehmen", "Aufnahmeoptionen").
                case "IDS_Play": { temp = "Play"; break; };
                case "IDS_QueryCmd": { temp = "Abfrage Befehle"; break; };
                case "IDS_Record": { temp = "Aufnahme"; break; };
                case "IDS_RecorderRunning": { temp = "aufnehmen"; break; };
                case "IDS_RecordOptions": { temp = "Aufnahmeoptionen"; break; };
                case "IDS_SpecialCmd": { temp = "Spezial Befehle"; break; };
                case "IDS_Spy": { temp = "DALI Spy"; break; };
                case "IDS_SpyFilterHasNoMatches": { temp = "Spy Filter hat keine Ergebnisse"; break; };
                case "IDS_SpyOptions": { temp = "Spy Optionen"; break; };
                // WizardStop "Stopp" and PortFilter "Portfilter" close the spy group. IDS_L_Stop
                // later also returns "Stopp".
                case "IDS_WizardStop": { temp = "Stopp"; break; };
                case "IDS_PortFilter": { temp = "Portfilter"; break; };

                // The IDS_N_ entries are node labels, mostly for tree views. The two
                // ViewInputs/ViewDevices texts begin with "Sichtweise:" (view:), naming the two
                // ways the tree can be arranged.
                case "IDS_N_Dali": { temp = "DALI"; break; };
                case "IDS_N_Couplers": { temp = "Koppler"; break; };

                case "IDS_N_ViewInputs": { temp = "Sichtweise: einzelne Eingänge"; break; };
                case "IDS_N_ViewDevices": { temp = "Sichtweise: Geräte"; break; };

                case "IDS_N_SingleGears": { temp = "Einzelne EVGs"; break; };
                case "IDS_N_BLGroup": { temp = "Gruppe"; break; };

                // Coupler and network-sender node labels. CouplerButton returns "Taster" (push
                // button) and CouplerSwitch "Schalter" (switch). The UdpSender texts name LAN
                // outputs for buttons, switches, motion and light-level monitoring.
                case "IDS_N_CouplerButton": { temp = "Taster"; break; };
                case "IDS_N_CouplerSwitch": { temp = "Schalter"; break; };
                case "IDS_N_UdpSenderButton": { temp = "Verbindung-zu-Taster"; break; };
                case "IDS_N_UdpSenderSwitch": { temp = "Schalter nutzen"; break; };
                case "IDS_N_UdpSenderPir": { temp = "Verbindung-zu-Bewegungssensor"; break; };
                case "IDS_N_UdpSenderLightLevel": { temp = "Lichtwert Monitor"; break; };

                // Action node labels for gear, sequencer and relay functions.
                // ActionButtonSequencerManager and ActionImpulsSequencerManager both return
                // "Sequenzersteuerung", and so does ActionSwitchSequencerManager later, so the
                // text alone does not tell these three apart.
                case "IDS_N_ActionPirGear": { temp = "Bewegungserkennung"; break; };
                case "IDS_N_ActionImpulsGear": { temp = "Lichtwert ändern"; break; };
                case "IDS_N_ActionEncoderGear": { temp = "Encoderfunktion"; break; };
                case "IDS_N_ActionSequenzer": { temp = "Ablaufsteuerung"; break; };
                case "IDS_N_ActionImpulsRelay": { temp = "Relais Funktion"; break; };
                case "IDS_N_ActionSwitchRelay": { temp = "Relais schalten"; break; };
                case "IDS_N_ActionButtonSequencerManager": { temp = "Sequenzersteuerung"; break; };
                case "IDS_N_ActionImpulsSequencerManager": { temp = "Sequenzersteuerung"; break; };

                // Light-list action labels. The three slider variants extend "Slider" with Level,
                // Tunable White or RGB, and LeadingLevel is "Master Licht", the same text as
                // IDS_L_LeadingLevel and IDS_T_LeadingLevel.
                case "IDS_N_ActionButtonLightList": { temp = "Taster"; break; };
                case "IDS_N_ActionSwitchLightList": { temp = "Schalter"; break; };
                case "IDS_N_ActionRegulationLightList": { temp = "Regelung"; break; };
                case "IDS_N_ActionTwilightConditionLightList": { temp = "Dämmungsdetektor"; break; };
                case "IDS_N_ActionKnxLightList": { temp = "KNX Funktion"; break; };

                case "IDS_N_ActionSliderLightList": { temp = "Slider"; break; };
                case "IDS_N_ActionSliderLevelLightList": { temp = "Slider Level"; break; };

                case "IDS_N_ActionSliderMiredLightList": { temp = "Slider Tunable White"; break; };

                case "IDS_N_ActionSliderRgbLightList": { temp = "Slider RGB"; break; };

                case "IDS_N_ActionLeadingLevelLightList": { temp = "Master Licht"; break; };

                // ActionFailureRelay and, later, ActionFailureLightList both return
                // "Fehlerfunktion" (failure function). ActionMapping is "Funktionssammlung"
                // (function collection).
                case "IDS_N_ActionFailureRelay": { temp = "Fehlerfunktion"; break; };
                case "IDS_N_ActionMapping": { temp = "Funktionssammlung"; break; };

                // InputDevice and OutputDevice both return "Gerät", while ActionDevice returns
                // "Steuerung" (controller).
                case "IDS_N_InputDevice": { temp = "Gerät"; break; };
                case "IDS_N_OutputDevice": { temp = "Gerät"; break; };

                case "IDS_N_ActionDevice": { temp = "Steuerung"; break; };

                // Communication-type labels. L-IN and L-OUT prefixes mark LAN inputs and outputs,
                // and the two slider types use "Net" instead. Later IDS_T_InputUdp entries use the
                // longer "LAN-IN" form for similar inputs.
                case "IDS_T_ComTypePresence": { temp = "L-IN Anwesenheit"; break; };
                case "IDS_T_ComTypeEncoder": { temp = "L-IN Encoder"; break; };
                case "IDS_T_ComTypeSliderLevel": { temp = "L-IN Lichtwert"; break; };
                case "IDS_T_ComTypeSliderMired": { temp = "Net Farbtemperatur"; break; };
                case "IDS_T_ComTypeSliderRgb": { temp = "Net RGB"; break; };
                case "IDS_T_OutputUdpButton": { temp = "L-OUT Taster"; break; };
                case "IDS_T_OutputUdpSwitch": { temp = "L-OUT Schalter"; break; };
                case "IDS_T_OutputUdpPir": { temp = "L-OUT Bewegung"; break; };
                case "IDS_T_OutputUdpLevel": { temp = "L-OUT Lichtwertmonitor"; break; };

                // BallastColourMix and GroupMix both return "Tunable White", and GroupMixRgb
                // returns "RGB". GroupMixRgbw later also returns "RGB", not "RGBW".
                case "IDS_T_BallastColourMix": { temp = "Tunable White"; break; };
                case "IDS_T_GroupMix": { temp = "Tunable White"; break; };
                case "IDS_T_GroupMixRgb": { temp = "RGB"; break; };

                case "IDS_T_ActionSequenzer": { temp = "Ablaufsteuerung"; break; };

                case "IDS_T_KnxInput": { temp = "KNX Eingang Taster"; break; };

                // IDS_C_ entries are category labels, such as for grouping properties. Default is
                // "Daten" (data), Extended "Erweitert" and Visibility "Sichtbarkeit".
                case "IDS_C_Default": { temp = "Daten"; break; };
                case "IDS_C_Extended": { temp = "Erweitert"; break; };
                case "IDS_C_Visibility": { temp = "Sichtbarkeit"; break; };

                // Device category labels: real device, colour device, planned (virtual) device and
                // gear properties.
                case "IDS_C_RealDevice": { temp = "Gerät"; break; };
                case "IDS_C_RealDeviceColour": { temp = "Farb-Gerät"; break; };
                case "IDS_C_VirtualDevice": { temp = "Geplantes Gerät"; break; };
                case "IDS_C_GearProperties": { temp = "EVG Eigenschaften"; break; };

                // Motion-detection category labels. Step1 and Step2 keep the English "Step",
                // PirLightOff is "Licht aus", and 4BitDimming is "4 Bit Dimmen".
                case "IDS_C_PirLightOn": { temp = "Bewegungserkennung"; break; };
                case "IDS_C_Step1": { temp = "Step 1"; break; };
                case "IDS_C_Step2": { temp = "Step 2"; break; };
                case "IDS_C_PirLightOff": { temp = "Licht aus"; break; };
                case "IDS_C_SwitchOn": { temp = "Einschalten"; break; };
                case "IDS_C_SwitchOff": { temp = "Ausschalten"; break; };
                case "IDS_C_4BitDimming": { temp = "4 Bit Dimmen"; break; };

                // IDS_P_ entries are property labels. Several repeat plain IDS_ entries word for
                // word, such as Title "Titel" and ShortAddress "Kurzadresse".
                case "IDS_P_Title": { temp = "Titel"; break; };
                case "IDS_P_TitleFull": { temp = "Vollständiger Titel"; break; };
                case "IDS_P_ShortAddress": { temp = "Kurzadresse"; break; };
                case "IDS_P_RandomAddress": { temp = "Zufällige Adresse"; break; };
                case "IDS_P_Changed": { temp = "Geändert"; break; };
                case "IDS_P_FileName": { temp = "Dateiname"; break; };

                // Visibility switches for feature areas: smartphone app, KNX, timer, sequencer and
                // zone divider. VisibleLan is labelled "Smartphone App", not LAN.
                case "IDS_P_VisibleLan": { temp = "Smartphone App"; break; };
                case "IDS_P_VisibleKnx": { temp = "KNX Funktionen"; break; };
                case "IDS_P_VisibleRtc": { temp = "Zeitgeber Funktionen"; break; };
                case "IDS_P_VisibleSequencer": { temp = "Ablaufsteuerung"; break; };
                case "IDS_P_VisibleDivider": { temp = "Zonentrenner"; break; };

                case "IDS_P_Index": { temp = "Index"; break; };

                // EnergySaveRelay reads "reserved for switching gear", a description of the
                // relay's use rather than a translation of the key.
                case "IDS_P_EnergySaveRelay": { temp = "Reserviert für EVG schalten"; break; };

                // Fallback levels for system failure and power on, and the matching behaviour
                // selectors. The LevelSysFailure text speaks of control-gear failure
                // ("Steuergeräteausfall"), while SysFailureBehaviour speaks of controller failure
                // ("Steuerungsausfall").
                case "IDS_P_LevelSysFailure": { temp = "Lichtwert bei Steuergeräteausfall"; break; };
                case "IDS_P_LevelPowerOn": { temp = "Einschalt-Lichtwert"; break; };

                case "IDS_P_PowerOnBehaviour": { temp = "Verhalten bei Netz ein"; break; };
                case "IDS_P_SysFailureBehaviour": { temp = "Verhalten bei Steuerungsausfall"; break; };
                // Offset group properties: group, value and the "Dynamisch" (dynamic) flag.
                case "IDS_P_OffsetGroup": { temp = "Offsetgruppe"; break; };
                case "IDS_P_OffsetValue": { temp = "Offset"; break; };
                case "IDS_P_OffsetDynamic": { temp = "Dynamisch"; break; };

                // RelayIndex and SupportDeviceType7 both return "Relais". Device type 7 in DALI is
                // the switching-function device type, so the relay label matches that flag.
                case "IDS_P_RelayIndex": { temp = "Relais"; break; };
                case "IDS_P_LevelMonitor": { temp = "Level Monitor"; break; };
                case "IDS_P_SupportDeviceType7": { temp = "Relais"; break; };

                // Gtin is kept as "GTIN", and GtinText, GtinInfo and IDS_ProductName all return
                // "Produktbezeichnung" (product designation).
                case "IDS_P_Gtin": { temp = "GTIN"; break; };
                case "IDS_P_GtinText": { temp = "Produktbezeichnung"; break; };

                case "IDS_P_SerialNumber": { temp = "Seriennummer"; break; };
                case "IDS_P_FirmwareVersion": { temp = "Firmware Version"; break; };
                case "IDS_P_DaliVersion": { temp = "DALI Version"; break; };
                case "IDS_P_DeviceType": { temp = "Gerätetyp"; break; };
                // P_Address is labelled "IP-Adresse", not the generic "Adresse" that IDS_Address
                // returns. The P_ key is therefore specific to network devices. IDS_P_IpAddress
                // later returns the same text.
                case "IDS_P_Address": { temp = "IP-Adresse"; break; };
                case "IDS_P_Existing": { temp = "Existiert"; break; };
                case "IDS_P_Activated": { temp = "Aktiviert"; break; };

                // Press-type flags: short, double and long press enabled. The action labels below
                // use the same three words without "aktiviert".
                case "IDS_P_ShortPressEnabled": { temp = "Kurzdruck aktiviert"; break; };
                case "IDS_P_DoublePressEnabled": { temp = "Doppeldruck aktiviert"; break; };
                case "IDS_P_LongPressEnabled": { temp = "Langdruck aktiviert"; break; };

                case "IDS_P_Id": { temp = "ID"; break; };

                case "IDS_P_IdName": { temp = "Name"; break; };

                // MasterGear keeps "Master" and uses EVG for the gear, matching the master-light
                // texts elsewhere.
                case "IDS_P_MasterGear": { temp = "Master EVG"; break; };

                // FadeTime is labelled "Dimmgeschwindigkeit" (dimming speed), and FadeTimeLightOff
                // the fade-out time after presence ends.
                case "IDS_P_FadeTime": { temp = "Dimmgeschwindigkeit"; break; };
                case "IDS_P_FadeTimeLightOff": { temp = "Abblendzeit nach Anwesenheit"; break; };
                case "IDS_P_ShortAction": { temp = "Kurzdruck"; break; };
                case "IDS_P_LongAction": { temp = "Langdruck"; break; };
                case "IDS_P_DoubleAction": { temp = "Doppeldruck"; break; };

                // Level and colour properties. Color and ColorId both return "Farbe", as does
                // IDS_P_Rgb later; Intensity is "Lichtstrom" (luminous flux).
                case "IDS_P_Level": { temp = "Lichtwert"; break; };
                case "IDS_P_Color": { temp = "Farbe"; break; };
                case "IDS_P_ColorTemperature": { temp = "Farbtemperatur"; break; };
                case "IDS_P_ColorTemperatureRange": { temp = "Farbtemperatur Bereich"; break; };

                case "IDS_P_Intensity": { temp = "Lichtstrom"; break; };

                case "IDS_P_ColorId": { temp = "Farbe"; break; };

                case "IDS_P_Scene": { temp = "Szene"; break; };

                // Scale is "Absenken auf" (reduce to); the value action IDS_V_Scale below is
                // "Absenken".
                case "IDS_P_Scale": { temp = "Absenken auf"; break; };

                // PIR properties. PirTimerDisabled says switching off via PIR is blocked,
                // PirLightIgnore that motion detection can change the light, and PirConnection
                // covers motion detection after light off.
                case "IDS_P_PirTimerDisabled": { temp = "Ausschalten über Pir sperren"; break; };
                case "IDS_P_PirLightIgnore": { temp = "Bewegungserkennung kann Licht ändern"; break; };
                case "IDS_P_PirConnection": { temp = "Bewegungserkennung nach Licht aus"; break; };
                case "IDS_P_SupportFedback": { temp = "Taster LED unterstützen"; break; };
                case "IDS_P_SupportLock": { temp = "Sperre für Speichern aktivieren"; break; };

                case "IDS_P_PirMode": { temp = "Mode"; break; };

                // ScaleLimitEnableStep "EVG begrenzen" (limit gear) switches the limit on, and
                // ScaleLimitStep holds its value.
                case "IDS_P_ScaleLimitEnableStep": { temp = "EVG begrenzen"; break; };
                case "IDS_P_ScaleLimitStep": { temp = "Begrenzungswert"; break; };

                case "IDS_P_SwitchMode": { temp = "Schalter Verschaltung"; break; };

                // On/off switch properties, each paired with its light level: SwitchOn with
                // LevelOn, SwitchOff with LevelOff.
                case "IDS_P_SwitchOn": { temp = "Einschalten"; break; };
                case "IDS_P_LevelOn": { temp = "Lichtwert An"; break; };
                case "IDS_P_SwitchOff": { temp = "Ausschalten"; break; };
                case "IDS_P_LevelOff": { temp = "Lichtwert Aus"; break; };

                // Level limits are translated. The mired limits stay "Mired Min/Max", keeping the
                // unit name.
                case "IDS_P_LevelMin": { temp = "Minimaler Lichtwert"; break; };
                case "IDS_P_LevelMax": { temp = "Maximaler Lichtwert"; break; };

                case "IDS_P_MiredMin": { temp = "Mired Min"; break; };
                case "IDS_P_MiredMax": { temp = "Mired Max"; break; };

                // FailureOn and Action both return "Aktion".
                case "IDS_P_FailureOn": { temp = "Aktion"; break; };
                case "IDS_P_Action": { temp = "Aktion"; break; };

                case "IDS_P_TimeDelayStep": { temp = "Zeitverzögerung"; break; };
                case "IDS_P_Invert": { temp = "Invertiert"; break; };
                case "IDS_P_EffectEnable": { temp = "Effekt"; break; };
                case "IDS_P_OnlyInTwilight": { temp = "Nur in Dämmerung"; break; };
                case "IDS_P_EnableDimming": { temp = "Dimmfunktion"; break; };

                // Regulation properties: geometry factor, tolerance, whether the light may go off,
                // and the reference sensor and gear levels recorded by calibration.
                case "IDS_P_GeometryFactor": { temp = "Geometriefaktor"; break; };
                case "IDS_P_Tolerance": { temp = "Toleranz"; break; };
                case "IDS_P_LightOffEnabled": { temp = "Licht kann ausgeschaltet werden"; break; };

                case "IDS_P_ReferenceSensorValue": { temp = "Referenz-Sensorwert"; break; };
                case "IDS_P_ReferenceBallastLevel": { temp = "Referenz-EVG-Lichtwert"; break; };

                case "IDS_P_Loop": { temp = "Schleife"; break; };

                // Sequencer timing labels. TimeAction is the time within the sequencer, and
                // TimeDelay a delay.
                case "IDS_P_TimeAction": { temp = "Zeit in der Ablaufsteuerung"; break; };
                case "IDS_P_TimeDelay": { temp = "Verzögerung"; break; };

                case "IDS_P_OutputTitle": { temp = "Gerät"; break; };
                case "IDS_P_SequencerTitle": { temp = "Sequenzer Name"; break; };

                case "IDS_P_Comment": { temp = "Kommentar"; break; };

                case "IDS_P_Intervall": { temp = "Überprüfungsintervall"; break; };

                // The mired limits are labelled with inverted colour temperatures, because mired
                // is 1,000,000 divided by kelvin. The smaller mired value is the higher
                // temperature: 153 mired is about 6536 K and 370 mired about 2703 K. MinMired
                // therefore reads "Maximale Farbtemperatur" and MaxMired "Minimale".
                case "IDS_P_MinMired": { temp = "Maximale Farbtemperatur"; break; };
                case "IDS_P_MaxMired": { temp = "Minimale Farbtemperatur"; break; };

                case "IDS_P_Regions": { temp = "Zonen"; break; };

                // Usability flags for smartphones and for the professional unit, then the
                // user-profile label for LAN app access.
                case "IDS_P_UsePanel": { temp = "Verwendbar in Smartphones"; break; };
                case "IDS_P_UseDaliUnit": { temp = "Verwendbar im Professional"; break; };

                case "IDS_P_AppLanAccessDataText": { temp = "Benutzerprofil"; break; };

                case "IDS_P_Label": { temp = "Beschriftung"; break; };

                // WeekMask is "Wochentage" (weekdays), paired with Time "Uhrzeit". The On/Off
                // variants further down append " - An" and " - Aus".
                case "IDS_P_WeekMask": { temp = "Wochentage"; break; };
                case "IDS_P_Time": { temp = "Uhrzeit"; break; };
                case "IDS_P_ChangeSpeed": { temp = "Änderungsgeschwindigkeit"; break; };
                case "IDS_P_ComType": { temp = "Device Typ"; break; };

                // Access properties: user, password, and the "Obsolete" marker left in English.
                case "IDS_P_AccessFlag": { temp = "Benutzer"; break; };
                case "IDS_P_PassWord": { temp = "Passwort"; break; };
                case "IDS_P_Obsolete": { temp = "Obsolete"; break; };

                // IDS_V_ entries are value labels for selectable options. V_Nothing returns
                // "Deaktiviert", the same text as V_Disabled and IDS_Disabled.
                case "IDS_V_Nothing": { temp = "Deaktiviert"; break; };

                // Go-to and regulation options. StartRegulationScaled is "Abgesenkte Regulierung"
                // in meaning: regulation at a reduced level.
                case "IDS_V_GoToLevel": { temp = "Lichtwert"; break; };
                case "IDS_V_GoToLastLevel": { temp = "Auf letzten Lichtwert"; break; };
                case "IDS_V_GoToScene": { temp = "Szenen aufrufen"; break; };
                case "IDS_V_Scale": { temp = "Absenken"; break; };
                case "IDS_V_StartRegulation": { temp = "Regelung"; break; };
                case "IDS_V_StartRegulationScaled": { temp = "Abgesenkte Regelung"; break; };

                // Toggle variants name what they toggle to in parentheses: level, last level or
                // scene.
                case "IDS_V_Toggle": { temp = "Umschalten"; break; };
                case "IDS_V_ToggleLevel": { temp = "Umschalten (Lichtwert)"; break; };
                case "IDS_V_ToggleLastLevel": { temp = "Umschalten (letzter Lichtwert)"; break; };
                case "IDS_V_ToggleScene": { temp = "Umschalten (Szene)"; break; };

                // Dimming options: generic, brighter ("heller") and darker ("dunkler").
                case "IDS_V_Dimming": { temp = "Dimmen"; break; };
                case "IDS_V_DimmingUp": { temp = "Dimmen heller"; break; };
                case "IDS_V_DimmingDown": { temp = "Dimmen dunkler"; break; };

                // Colour change options: colour temperature and RGB colour change.
                case "IDS_V_ChangeMired": { temp = "Farbtemperatur wechseln"; break; };
                case "IDS_V_ChangeRgb": { temp = "Farbewechsel"; break; };

                // Automatic presence modes. Full and half automatic each come plain or with one or
                // two reduction stages, named in the parenthesised "(Absenkung)".
                case "IDS_V_FullAutomatic": { temp = "Vollautomatik"; break; };
                case "IDS_V_FullAutomaticOneReduction": { temp = "Vollautomatik - Eine Stufe (Absenkung)"; break; };
                case "IDS_V_FullAutomaticTwoReduction": { temp = "Vollautomatik - Zwei Stufen (Absenkung)"; break; };
                case "IDS_V_HalfAutomatic": { temp = "Halbautomatik"; break; };
                case "IDS_V_HalfAutomaticOneReduction": { temp = "Halbautomatik - Eine Stufe (Absenkung)"; break; };
                case "IDS_V_HalfAutomaticTwoReduction": { temp = "Halbautomatik - Zwei Stufen (Absenkung)"; break; };
                case "IDS_V_StoreScene": { temp = "Szene Speichern"; break; };
                case "IDS_V_StoreSetpoint": { temp = "Regelungssollwert speichern"; break; };

                // PIR modes: blocked, enabled after 30 s, and enabled. The 30 seconds are literal
                // text, not a placeholder.
                case "IDS_V_PirDisabled": { temp = "Gesperrt"; break; };
                case "IDS_V_PirEnabled30s": { temp = "Aktiviert nach 30 s"; break; };
                case "IDS_V_PirEnabled": { temp = "Aktiviert"; break; };


                case "IDS_V_Switch": { temp = "Schalten"; break; };
                case "IDS_V_Blink": { temp = "Blinken"; break; };

                // Switch wiring modes: toggle, serial and parallel circuit.
                case "IDS_V_ToggleMode": { temp = "Wechselschaltung"; break; };
                case "IDS_V_SerialMode": { temp = "Serienschaltung"; break; };
                case "IDS_V_ParallelMode": { temp = "Parallelschaltung"; break; };

                case "IDS_V_Normal": { temp = "Normal"; break; };

                // Colour-temperature values. Steps are labelled by feel, colder ("Kälter") and
                // warmer ("Wärmer"), rather than by number.
                case "IDS_V_GoToColourTemperature": { temp = "Lichtfarbe"; break; };
                case "IDS_V_DimmingMired": { temp = "Lichtfarbe einstellen"; break; };
                case "IDS_V_DimmingMiredUp": { temp = "Kälter"; break; };
                case "IDS_V_DimmingMiredDown": { temp = "Wärmer"; break; };

                // Red, green and blue each have a set, increase and decrease label in the same
                // pattern, so a channel's three ids differ only by suffix.
                case "IDS_V_DimmingRed": { temp = "Rot einstellen"; break; };
                case "IDS_V_DimmingRedUp": { temp = "Rot erhöhen"; break; };
                case "IDS_V_DimmingRedDown": { temp = "Rot erniedrigen"; break; };

                case "IDS_V_DimmingGreen": { temp = "Grün einstellen"; break; };
                case "IDS_V_DimmingGreenUp": { temp = "Grün erhöhen"; break; };
                case "IDS_V_DimmingGreenDown": { temp = "Grün erniedrigen"; break; };

                case "IDS_V_DimmingBlue": { temp = "Blau einstellen"; break; };
                case "IDS_V_DimmingBlueUp": { temp = "Blau erhöhen"; break; };
                case "IDS_V_DimmingBlueDown": { temp = "Blau erniedrigen"; break; };

                case "IDS_V_DimmingRgbCircle": { temp = "RGB einstellen"; break; };


                // Relay values: off, on and toggle.
                case "IDS_V_RelayOff": { temp = "Relais Aus"; break; };
                case "IDS_V_RelayOn": { temp = "Relais An"; break; };
                case "IDS_V_RelayToggle": { temp = "Relais umschalten"; break; };

                // Sequencer control values: restart, pause, continue and speed trim up or down.
                case "IDS_V_ReStart": { temp = "Neustart"; break; };
                case "IDS_V_Break": { temp = "Pause"; break; };
                case "IDS_V_GoOn": { temp = "Weiter"; break; };
                case "IDS_V_Trim": { temp = "Geschwindigkeit ändern"; break; };
                case "IDS_V_TrimUp": { temp = "Geschwindigkeit schneller"; break; };
                case "IDS_V_TrimDown": { temp = "Geschwindigkeit langsamer"; break; };

                // The labels match the DALI fade-time formula 0.5·√(2^n) seconds, rounded to one
                // decimal, with n = 0 meaning immediate ("Sofort"). Example: n = 4 gives 0.5·√16 =
                // 2.0 s, and n = 9 gives 0.5·√512 ≈ 11.3 s. Every two steps double the time. Ids
                // run 0 to 15; an index of 16 reaches default.
                case "IDS_V_FadeTime_0": { temp = "Sofort"; break; };
                case "IDS_V_FadeTime_1": { temp = "0.7 s"; break; };
                case "IDS_V_FadeTime_2": { temp = "1.0 s"; break; };
                case "IDS_V_FadeTime_3": { temp = "1.4 s"; break; };
                case "IDS_V_FadeTime_4": { temp = "2.0 s"; break; };
                case "IDS_V_FadeTime_5": { temp = "2.8 s"; break; };
                case "IDS_V_FadeTime_6": { temp = "4.0 s"; break; };
                case "IDS_V_FadeTime_7": { temp = "5.7 s"; break; };
                case "IDS_V_FadeTime_8": { temp = "8.0 s"; break; };
                case "IDS_V_FadeTime_9": { temp = "11.3 s"; break; };
                case "IDS_V_FadeTime_10": { temp = "16.0 s"; break; };
                case "IDS_V_FadeTime_11": { temp = "22.6 s"; break; };
                case "IDS_V_FadeTime_12": { temp = "32.0 s"; break; };
                case "IDS_V_FadeTime_13": { temp = "45.3 s"; break; };
                case "IDS_V_FadeTime_14": { temp = "64.0 s"; break; };
                case "IDS_V_FadeTime_15": { temp = "90.5 s"; break; };

                // Colour names for the RGB channels, then warm and cold colour temperatures and
                // "Keine Änderung" (no change).
                case "IDS_V_ColourRed": { temp = "Rot"; break; };
                case "IDS_V_ColourGreen": { temp = "Grün"; break; };
                case "IDS_V_ColourBlue": { temp = "Blau"; break; };

                case "IDS_V_ColourTempWarm": { temp = "Warm"; break; };
                case "IDS_V_ColourTempCould": { temp = "Kalt"; break; };
                case "IDS_V_NoChange": { temp = "Keine Änderung"; break; };

                // IDS_Tt_ entries are tooltip texts for delete, regulation, access and connection
                // actions.
                case "IDS_Tt_DeleteAction": { temp = "Aktion entfernen"; break; };
                case "IDS_Tt_DeleteActionMapping": { temp = "Funktionssammlung entfernen"; break; };
                case "IDS_Tt_RegulationDialog": { temp = "Regelung einstellen"; break; };
                case "IDS_Tt_AccessDialog": { temp = "Benutzerrechte ändern"; break; };
                case "IDS_Tt_RemovedConnection": { temp = "Verbindung entfernen"; break; };

                // Menu item for creating a LAN input.
                case "IDS_M_ItemMakeRemoteInput": { temp = "LAN Eingang erstellen"; break; };


                // Error texts: no regulation exists, and no valid scene is selected.
                case "IDS_E_NoRegulationExist": { temp = "Keine Regulung vorhanden"; break; };
                case "IDS_E_NoSceneDefined": { temp = "Keine gültige Szene ausgewählt"; break; };
                // Node labels for input coupler, touch panel and presence.
                case "IDS_N_InputCoupler": { temp = "Koppler"; break; };
                case "IDS_N_Touchpanel": { temp = "Touchpanel"; break; };
                case "IDS_N_Presence": { temp = "Anwesenheit"; break; };

                // Read-only device information labels, such as product designation, input device
                // version, current consumption and running the configuration.
                case "IDS_P_GtinInfo": { temp = "Produktbezeichnung"; break; };
                case "IDS_P_InputDeviceDaliVersion": { temp = "Input Device Version"; break; };
                case "IDS_P_CurrentConsumption": { temp = "Strom"; break; };
                case "IDS_P_Play": { temp = "Konfiguration ausführen"; break; };

                // Controller state properties: plug-and-play state, whether the configuration can
                // be changed, scene lock and password protection.
                case "IDS_P_PlugPlayMode": { temp = "Plug and Play Zustand"; break; };

                case "IDS_P_ChangeConfigurationSupported": { temp = "Konfiguration ändern möglich"; break; };
                case "IDS_P_ChangeConfiguration": { temp = "Gerät geändert"; break; };

                case "IDS_P_LockState": { temp = "Szenen gesperrt"; break; };

                case "IDS_P_PasswordSupported": { temp = "Passwortschutz aktivert"; break; };
                case "IDS_P_AppliedPassword": { temp = "Passwort"; break; };

                case "IDS_P_SystemChanged": { temp = "System geändert"; break; };
                case "IDS_P_RevertPossible": { temp = "Wiederherstellung möglich"; break; };

                // Connection state properties for LAN password, communication, connection type,
                // online state and line and DALI voltage.
                case "IDS_P_LanPasswordExist": { temp = "LAN Passwort aktiv"; break; };
                case "IDS_P_CommunicationEnabled": { temp = "Kommunikation Aktiviert"; break; };
                case "IDS_P_ConnectionTyp": { temp = "Verbindung"; break; };

                case "IDS_P_IsOnline": { temp = "Online"; break; };
                case "IDS_P_LineVoltage": { temp = "Netzspannung"; break; };
                case "IDS_P_DaliVoltage": { temp = "DALI Spannung"; break; };

                case "IDS_P_DaliSupply": { temp = "DALI Versorgung"; break; };

                // Network settings labels: DHCP, IP, subnet mask, gateway, multicast, TCP and UDP
                // ports, and avoiding multicast. They describe fields only; no address values are
                // included.
                case "IDS_P_DhcpEnable": { temp = "DHCP Aktiviert"; break; };
                case "IDS_P_IpAddress": { temp = "IP-Adresse"; break; };
                case "IDS_P_SubnetMask": { temp = "Subnet maske"; break; };
                case "IDS_P_GatewayIpAddress": { temp = "Gateway IP-Adresse"; break; };
                case "IDS_P_MulticastIpAddress": { temp = "Multicast IP-Adresse"; break; };
                case "IDS_P_PortTcp": { temp = "TCP/IP-Port"; break; };
                case "IDS_P_PortUdp": { temp = "UDP/IP-Port"; break; };
                case "IDS_P_AvoidMulticast": { temp = "Multicast vermeiden"; break; };

                // Membership labels. UseInGroup and UseInRegion return the plain nouns "Gruppen"
                // and "Zonen".
                case "IDS_P_UseInGroup": { temp = "Gruppen"; break; };
                case "IDS_P_UseInRegion": { temp = "Zonen"; break; };

                case "IDS_P_Port": { temp = "Port"; break; };

                case "IDS_OnlyInCondition": { temp = "Nur bei Bedingung"; break; };

                // Master-level, regulation and presence-detection values; the suppress and enable
                // texts form a pair.
                case "IDS_V_GoToMasterLevel": { temp = "Auf Master-Lichtwert"; break; };

                case "IDS_V_ToggleMasterLevel": { temp = "Umschalten (Master-Lichtwert)"; break; };

                case "IDS_V_ToggleRegulation": { temp = "Umschalten (Regelung)"; break; };
                case "IDS_V_ToggleRegulationScaled": { temp = "Umschalten (Regelung abgesenkt)"; break; };

                case "IDS_V_SuppressPresenceDetection": { temp = "Bewegungsdetektion sperren"; break; };

                case "IDS_V_EnablePresenceDetection": { temp = "Bewegungsdetektion freigeben"; break; };

                // Generic value words: enabled, disabled and not supported.
                case "IDS_V_Enabled": { temp = "Aktiviert"; break; };
                case "IDS_V_Disabled": { temp = "Deaktiviert"; break; };

                case "IDS_V_NotSupported": { temp = "Nicht unterstützt"; break; };

                case "IDS_C_State": { temp = "Status"; break; };

                // Memory-bank tooltips: read out a bank, and write changed data back to it.
                case "IDS_Tt_ScanMemoryBank": { temp = "Memory Bank auslesen"; break; };
                case "IDS_Tt_WriteMemoryBank": { temp = "Geänderte Daten in die Memory Bank schreiben"; break; };

                case "IDS_E_DaliUnitCom": { temp = "Fehler in der Kommunikation zum Gerät"; break; };
                case "IDS_C_GearBasic": { temp = "EVG Basic"; break; };

                // Memory-bank categories. Only banks 0, 2, 4, 5 and 7 have numeric entries here,
                // so an id for another number, such as IDS_C_Bank_1, reaches default and returns
                // the id itself. IDS_C_Bank_ without a digit returns "Bank_", underscore included.
                case "IDS_C_Bank_": { temp = "Bank_"; break; };
                case "IDS_C_Bank_0": { temp = "Bank 0"; break; };
                case "IDS_C_Bank_2": { temp = "Bank 2"; break; };
                case "IDS_C_Bank_4": { temp = "Bank 4"; break; };
                case "IDS_C_Bank_5": { temp = "Bank 5"; break; };
                case "IDS_C_Bank_7": { temp = "Bank 7"; break; };

                // Bank feature categories: DC level, linear dimming and burn-in timer.
                case "IDS_C_DCLevel": { temp = "DC-Lichtwert"; break; };
                case "IDS_C_LinearDimmFunction": { temp = "Lineare Dimmfunktion"; break; };
                case "IDS_C_BurnInTimer": { temp = "Einbrennfunktion"; break; };

                // The Power, OEM and Demo bank categories keep English words.
                case "IDS_C_Bank_Power": { temp = "Power"; break; };
                case "IDS_C_Bank_OEM": { temp = "Bank OEM"; break; };

                // OEM bank fields: GTIN, serial number and lamp type.
                case "IDS_P_OemGtin": { temp = "OEM GTIN"; break; };
                case "IDS_P_OemSerial": { temp = "OEM Seriennummer"; break; };
                case "IDS_P_OemLampType": { temp = "Lampentyp"; break; };

                case "IDS_C_Bank_Demo": { temp = "Bank Demo"; break; };

                // Support flags read from a bank. Test stays in English.
                case "IDS_P_OSMB_Test": { temp = "Test"; break; };
                case "IDS_P_DCLevelSupported": { temp = "DC-Spannungs unterstützt"; break; };
                case "IDS_P_LinearDimmFunction": { temp = "Lineare Dimmfunktion"; break; };
                case "IDS_P_BurnInTimerSupported": { temp = "Einbrennfunktion vorhanden"; break; };

                // Bank header fields: checksum, lock byte, last bank and groups.
                case "IDS_P_Checksum": { temp = "Checksumme"; break; };
                case "IDS_P_LockByte": { temp = "Lock Byte"; break; };
                case "IDS_P_LastMemoryBank": { temp = "Letzte Bank"; break; };
                case "IDS_P_Groups": { temp = "Gruppen"; break; };

                // IDS_P_GMB_ entries label values read from gear memory banks. These first ones
                // cover dimming curve, parameter lock, burn-in time, DC level and detected lamp
                // data.
                case "IDS_P_GMB_DimmingCurve": { temp = "Lineare Dimmkurve"; break; };
                case "IDS_P_GMB_DaliParameterLock": { temp = "DALI Parameter verschließen"; break; };
                case "IDS_P_GMB_BurnInTime": { temp = "Einbrennzeit"; break; };
                case "IDS_P_GMB_DCLightLevel": { temp = "DC Lichtwert"; break; };
                case "IDS_P_GMB_DetectedLampNumber": { temp = "Lampendatensatznummer"; break; };

                case "IDS_P_SerialNumberSyrovio": { temp = "Erweiterte SYROVIO Seriennummer des Geräts"; break; };

                // MPC number and version texts repeat across several MPC sections (Info, Mpc4,
                // Mpc3) under different keys with identical German.
                case "IDS_P_GMB_MpcNumber": { temp = "Multi-Purpose-Center Nummer"; break; };
                case "IDS_P_GMB_MpcVersion": { temp = "Multi-Purpose-Center Version"; break; };

                // Shutdown diagnosis fields. Names ending in "Bit" or "byte" mark single flags or
                // whole bytes; the text only labels them and does no bit decoding.
                case "IDS_P_GMB_DiagShutDown": { temp = "Abschaltdiagnose Infobyte"; break; };
                case "IDS_P_GMB_QtiConfig": { temp = "QTi Konfigurationsbyte"; break; };
                case "IDS_P_GMB_UoutToHigh": { temp = "Ausgangsspannung zu hoch"; break; };
                case "IDS_P_GMB_FilamentMissing": { temp = "Fehlende Lampenwendel"; break; };
                case "IDS_P_GMB_DiodeProtection": { temp = "Diodenschutz"; break; };
                case "IDS_P_GMB_NoIgnition": { temp = "Zündung fehlgeschlagen"; break; };
                case "IDS_P_GMB_CapMode": { temp = "Kapazitivbetrieb"; break; };
                case "IDS_P_GMB_I2CError": { temp = "I2C Fehler"; break; };
                case "IDS_P_GMB_EndOfLampLife": { temp = "Lampenlebensdauerende"; break; };
                case "IDS_P_GMB_FilamentFailure": { temp = "Wendelfehler"; break; };
                case "IDS_P_GMB_DCLevelLock": { temp = "DC-Spannungs-Verriegelungsbit"; break; };
                case "IDS_P_GMB_BurnInFunctionality": { temp = "Einbrennfunktionsbit"; break; };
                case "IDS_P_GMB_LampIdentification": { temp = "Lampenerkennungsbit"; break; };
                case "IDS_P_GMB_NewLampIdentification": { temp = "Bit für neue Lampenerkennung"; break; };
                case "IDS_P_GMB_LampIdentified": { temp = "Lampe erkannt Bit"; break; };
                case "IDS_P_GMB_EnaEnergySaverLamps": { temp = "Bit für Freigabe der Energiesparlampen"; break; };
                case "IDS_P_GMB_DCLevel": { temp = "DC Lichtwert"; break; };

                // LastAddress labels the address of the last addressable memory-bank location.
                case "IDS_P_LastAddress": { temp = "Adresse des letzten adressierbaren Memorybank Speicherorts"; break; };

                // Info-bank fields: lamp operating hours, internal temperature, its maximum, the
                // over-temperature integrator, and supply over-voltage counts, peak and duration.
                case "IDS_P_GMB_InfoMpcNumber": { temp = "Multi-Purpose-Center Nummer"; break; };
                case "IDS_P_GMB_InfoMpcVersion": { temp = "Multi-Purpose-Center Version"; break; };
                case "IDS_P_GMB_InfoLampOpCounter": { temp = "Lampenbetriebsstundenzähler"; break; };

                case "IDS_P_GMB_InfoIntOpTemp": { temp = "Geräteinterne Betriebstemperatur"; break; };
                case "IDS_P_GMB_InfoMaxIntOpTemp": { temp = "Maximale interne Betriebstemperatur"; break; };
                case "IDS_P_GMB_InfoTimeIntegrator": { temp = "Übertemperaturintegrator"; break; };
                case "IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents": { temp = "Zahl der Netzüberspannungsabschaltungen"; break; };
                case "IDS_P_GMB_InfoMaxMeasuredSupplyVoltage": { temp = "Maximal gemessene Natzüberspannung"; break; };

                case "IDS_P_GMB_InfoTotalOvervoltageDuration": { temp = "Dauer der Netzüberspannnung"; break; };

                // Touch-dim and corridor-function bank fields. The Tdi flags end in "Bit", and the
                // configuration and state entries in "byte".
                case "IDS_P_GMB_Mpc4MpcNumber": { temp = "Multi-Purpose-Center Nummer"; break; };
                case "IDS_P_GMB_Mpc4MpcVersion": { temp = "Multi-Purpose-Center Version"; break; };
                case "IDS_P_GMB_Mpc4Tdi": { temp = "Touch Dim Aktiv"; break; };
                case "IDS_P_GMB_Mpc4TdiCtrl": { temp = "Touch Dim Zustandsbyte"; break; };
                case "IDS_P_GMB_Mpc4TdiConfig": { temp = "Touch Dim Konfigurationsbyte"; break; };
                case "IDS_P_GMB_Mpc4TdiMode": { temp = "Touch Dim Modus Bit"; break; };
                case "IDS_P_GMB_Mpc4CorFunc": { temp = "Korridorfunktionsbit"; break; };
                case "IDS_P_GMB_Mpc4TdiRegulate": { temp = "Touch Dim Regelungsbit"; break; };
                case "IDS_P_GMB_Mpc4TdiOff": { temp = "Touch Dim Aus Bit"; break; };
                case "IDS_P_GMB_Mpc4TdiHoliday": { temp = "Touch Dim Urlaubsmodus Bit"; break; };
                case "IDS_P_GMB_Mpc4TdiStdBy": { temp = "Touch Dim Stand-bymodus Bit"; break; };
                case "IDS_P_GMB_Mpc4TdiBlink": { temp = "Touch Dim Blinkmodus Bit"; break; };
                case "IDS_P_GMB_Mpc4TdiOpEna": { temp = "Touch Dim Betrieb erlaubt Bit"; break; };
                case "IDS_P_GMB_Mpc4ShortPushEna": { temp = "Touch Dim Einfachklick erlaubt Bit"; break; };
                case "IDS_P_GMB_Mpc4DblPushEna": { temp = "Touch Dim Doppelklick erlaubt Bit"; break; };
                case "IDS_P_GMB_Mpc4LongPushEna": { temp = "Touch Dim Langdruck erlaubt Bit"; break; };
                case "IDS_P_GMB_Mpc4PSensorEna": { temp = "Bewegungssensor erlaubt Bit"; break; };
                case "IDS_P_GMB_Mpc4LSensorEna": { temp = "Lichtsensor erlaubt Bit"; break; };
                case "IDS_P_GMB_Mpc4AutoDisPSEna": { temp = "Automatische Deaktivierung des Bewegungsmelders bei ausreichend Licht Bit"; break; };
                case "IDS_P_GMB_Mpc4HolidayEna": { temp = "Urlaubsmodus erlaubt Bit"; break; };
                // Touch-dim levels and corridor timing. CFLevel0 to CFLevel2 are labelled
                // "Lichtwert 1" to "3" (one-based text, zero-based ids), while CFHoldTime0 to 2
                // keep 0 to 2 in the text.
                case "IDS_P_GMB_Mpc4TdiPwrOnLev": { temp = "Touch Dim Lichtwert bei Netz ein"; break; };
                case "IDS_P_GMB_Mpc4TdiSwOnLev": { temp = "Touch Dim Lichtwert bei Taste ein"; break; };
                case "IDS_P_GMB_Mpc4CFFdUpTme": { temp = "Korridorfunktion/ Touch Dim: Aufblendzeit"; break; };
                case "IDS_P_GMB_Mpc4LSTimeConst": { temp = "Lichtsensor Regelungszeitkonstante"; break; };
                case "IDS_P_GMB_Mpc4PDReEnaThrs": { temp = "Bewegungsmelder Wiedereinschaltschwelle"; break; };
                case "IDS_P_GMB_Mpc4PSTimeout": { temp = "Bewegungsmelder Timeout"; break; };
                case "IDS_P_GMB_Mpc4TdiStandByTime": { temp = "Touch Dim Stand-by Zeit"; break; };
                case "IDS_P_GMB_Mpc4CFHoldTime0": { temp = "Korridorfunktion Haltezeit 0"; break; };
                case "IDS_P_GMB_Mpc4CFHoldTime1": { temp = "Korridorfunktion Haltezeit 1"; break; };
                case "IDS_P_GMB_Mpc4CFHoldTime2": { temp = "Korridorfunktion Haltezeit 2"; break; };
                case "IDS_P_GMB_Mpc4CFFadeTime1": { temp = "Korridorfunktion Überblendzeit 1/ Touch Dim Abblendzeit"; break; };
                case "IDS_P_GMB_Mpc4CFFadeTime2": { temp = "Korridorfunktion Überblendzeit 2"; break; };
                case "IDS_P_GMB_Mpc4CFLevel0": { temp = "Korridorfunktion Lichtwert 1"; break; };
                case "IDS_P_GMB_Mpc4CFLevel1": { temp = "Korridorfunktion Lichtwert 2"; break; };
                case "IDS_P_GMB_Mpc4CFLevel2": { temp = "Korridorfunktion Lichtwert 3"; break; };

                // MPC3 power fields: info and consumption.
                case "IDS_P_GMB_Mpc3MpcNumber": { temp = "Multi-Purpose-Center Nummer"; break; };
                case "IDS_P_GMB_Mpc3MpcVersion": { temp = "Multi-Purpose-Center Version"; break; };
                case "IDS_P_GMB_Mpc3PowerInfo": { temp = "Power Info"; break; };
                case "IDS_P_GMB_Mpc3PowerConsumption": { temp = "Leistungsverbrauch"; break; };

                // Input channel properties: real input value in percent, resolution, configuration
                // id, and device replacement fields.
                case "IDS_C_InputChannelBasic": { temp = "Input Channel Basic"; break; };

                case "IDS_P_RealInputValueProzent": { temp = "Eingangwert [%]"; break; };
                case "IDS_P_Resolution": { temp = "Auflösung"; break; };
                case "IDS_P_ConfigurationId": { temp = "Konfigurationswert"; break; };
                case "IDS_P_OriginalDevice": { temp = "Gerät"; break; };
                case "IDS_P_ReplaceDevice": { temp = "Ersetzen durch"; break; };
                case "IDS_P_ReplaceCouplerFlag": { temp = "Coupler Ersetzen"; break; };
                case "IDS_P_UnusedDevice": { temp = "Freies Gerät"; break; };
                // Project metadata labels: configuration name, commissioning time, creator, user
                // and background picture with zoom.
                case "IDS_P_ConfigName": { temp = "Konfiguration Name"; break; };
                case "IDS_P_TimeUpload": { temp = "In Betrieb genommen am"; break; };
                case "IDS_P_Creator": { temp = "Erzeugt mit"; break; };
                case "IDS_P_User": { temp = "Benutzer"; break; };
                case "IDS_P_PictureFileName": { temp = "Bild-Datei"; break; };
                case "IDS_P_BackImageZoom": { temp = "Bild-Zoom"; break; };

                // Connection and release-notes entries; ReleaseFileName is another returned file
                // name.
                case "IDS_ConnectToLanDevice": { temp = "Mit Netzwerkgerät verbinden"; break; };

                case "IDS_Release": { temp = "Release Notes"; break; };
                case "IDS_ReleaseFileName": { temp = "Release Notes German.rtf"; break; };
                // Argument-error texts for composite formatting. ArgumentException needs {0}, the
                // parameter name, and formatting with "id" gives "Parameter id darf nicht null
                // sein". Missing arguments make string.Format throw a FormatException.
                case "IDS_ArgumentException": { temp = "Parameter {0} darf nicht null sein"; break; };
                // This text uses {0} to {3}, with {1} appearing twice. string.Format(text, 150,
                // "Level", 0, 100) gives "Wert '150' ist für 'Level' nicht zulässig. 'Wert' sollte
                // zwischen '0' und '100' liegen. Parametername: Level". Four arguments are
                // required.
                case "IDS_InvalidBoundArgument": { temp = "Wert '{0}' ist für '{1}' nicht zulässig. 'Wert' sollte zwischen '{2}' und '{3}' liegen. Parametername: {1}"; break; };
                // Needs {0} (value) and {1} (name, used twice); the lower bound 0 is literal text,
                // not a placeholder.
                case "IDS_InvalidLowBoundArgument": { temp = "Wert '{0}' ist für '{1}' nicht zulässig. 'Maximum' muss größer oder gleich 0 sein. Parametername: {1}"; break; };
                // Needs {0} value, {1} name (three times) and {2} minimum. Example: (-1, "Count",
                // 0) yields "... 'Count' muss größer oder gleich 0 sein. Parametername: Count".
                case "IDS_InvalidOperationExceptionInteger": { temp = "Wert '{0}' ist für '{1}' nicht zulässig. '{1}' muss größer oder gleich {2} sein. Parametername: {1}"; break; };
                // Paging by ten: "Hoch bei 10" and "Runter bei 10". The 10 is fixed text.
                case "IDS_PageUp10": { temp = "Hoch bei 10"; break; };
                case "IDS_PageDown10": { temp = "Runter bei 10"; break; };
                // Presence-switch and condition labels, plus timing, presence error, GUID, user
                // rights and LAN category.
                case "IDS_N_ActionSwitchEnablePresence": { temp = "Schalter für Bewegungssensor sperren"; break; };
                case "IDS_C_Timing": { temp = "Zeiten"; break; };
                case "IDS_E_NoPresenceExist": { temp = "Keine Präsenzmelder definiert"; break; };
                case "IDS_P_ValidGuid": { temp = "GUID"; break; };
                case "IDS_P_UserAccessRight": { temp = "Benutzerrechte"; break; };
                case "IDS_N_ActionSwitchEnableCondition": { temp = "Schalter als Bedingung"; break; };
                case "IDS_N_ActionFailureLightList": { temp = "Fehlerfunktion"; break; };
                case "IDS_C_Lan": { temp = "LAN"; break; };

                // Astronomical time options: sunrise, sunset and absolute time.
                case "IDS_V_Sunrise": { temp = "Sonnenaufgang"; break; };
                case "IDS_V_Sundown": { temp = "Sonnenuntergang"; break; };

                case "IDS_V_AbsoluteTime": { temp = "Absolute Zeit"; break; };

                // Overwrite flag for DALI data properties.
                case "IDS_P_OverwriteDaliData": { temp = "DALI-Data Eigenschaften überschreiben"; break; };

                #endregion

                #region Tooltip & Menu
                // The region markers only fold text in an editor. Entries after this point are
                // matched exactly like those before it. Rename and scene-link labels start the
                // group.
                case "IDS_L_NewName": { temp = "Neuer Name"; break; };
                case "IDS_L_ExistingSzene": { temp = "Bestehende Szene"; break; };
                case "IDS_L_ChangeName": { temp = "Name ändern"; break; };
                case "IDS_L_LinkingToSzene": { temp = "Verknüfen mit existierenden Szene"; break; };

                // The GUID query is a yes/no question asking whether a new GUID should be
                // generated for all devices in the project.
                case "IDS_L_ChangeGuid": { temp = "GUID erneuern"; break; };
                case "IDS_L_ChangeGuidQuery": { temp = "Soll für alle Geräte im Projekt eine neue GUID generiert werden?"; break; };
                // Wi-Fi properties. WifiSsid and WifiKey stay in English, and C_Wifi is "W-LAN".
                case "IDS_P_WifiSsid": { temp = "WIFI SSID"; break; };
                case "IDS_P_WifiKey": { temp = "WIFI Key"; break; };
                case "IDS_C_Wifi": { temp = "W-LAN"; break; };

                // List labels for events, missing items, configuration and coupler problems,
                // project and resources, and persistent or volatile variables.
                case "IDS_L_EventListen": { temp = "Ereignis Listen"; break; };
                case "IDS_L_Missing": { temp = "Fehlt"; break; };
                case "IDS_L_ProblemConfig": { temp = "Probleme in der Konfiguration"; break; };
                case "IDS_L_RroblemCoupler": { temp = "Koppler-Probleme"; break; };
                case "IDS_L_ProjectFileMemory": { temp = "Projekt"; break; };
                case "IDS_L_RelatedDevices": { temp = "Gerätebezug"; break; };
                case "IDS_L_ResourceUsing": { temp = "Resourcenverbrauch"; break; };
                case "IDS_L_Steps": { temp = "Schritte"; break; };
                case "IDS_L_TransmitConfiguration": { temp = "Konfiguration übertragen"; break; };
                case "IDS_L_VariablePersistente": { temp = "Persistenz Variablen"; break; };
                case "IDS_L_VariableVolatile": { temp = "Volatile Variablen"; break; };
                case "IDS_L_Virtual": { temp = "Virtuell"; break; };

                // V_Default is "Zentrale Einstellung" (central setting), not a literal "default".
                case "IDS_V_Default": { temp = "Zentrale Einstellung"; break; };

                case "IDS_Tt_DeleteGroup": { temp = "Gruppe entfernen"; break; };

                // These two keys lack the IDS_ prefix. Callers must pass exactly
                // "SerialNumberInvalid" or "WriteConfiguration"; the prefix convention is not
                // enforced anywhere here.
                case "SerialNumberInvalid": { temp = "Ungültige Seriennummer"; break; };
                case "WriteConfiguration": { temp = "Fehler beim schreiben der Konfiguration"; break; };
                case "IDS_Tt_DeleteRegion": { temp = "Zone entfernen"; break; };
                case "IDS_P_TitleCoupler": { temp = "Koppler Titel"; break; };
                case "IDS_P_VisibleCouplerTree": { temp = "Koppler im Baum"; break; };

                // Visibility values: inputs only, couplers only, or both.
                case "IDS_VisibleAsInput": { temp = "nur Eingänge"; break; };
                case "IDS_VisibleAsCoupler": { temp = "nur Koppler"; break; };
                case "IDS_VisibleAsInputAndCoupler": { temp = "Eingänge und Koppler"; break; };

                // Sensor value monitor node and type labels.
                case "IDS_N_UdpSenderSensorValue": { temp = "Monitor Sensor Wert"; break; };
                case "IDS_T_OutputUdpSensorValue": { temp = "Sensorwert"; break; };



                // IDS_B_ entries are button captions. B_Cancel is "Abbruch", while IDS_Cancel is
                // "Abbrechen", so the two cancel keys give different words.
                case "IDS_B_BlinkStart": { temp = "Blinkfolge beginnen"; break; };
                case "IDS_B_Cancel": { temp = "Abbruch"; break; };
                case "IDS_B_Close": { temp = "Schließen"; break; };
                case "IDS_B_Ok": { temp = "OK"; break; };
                case "IDS_B_Stop": { temp = "Anhalten"; break; };

                // Device management menu and list labels: add, delete unused groups, locate, make
                // groups, remove unused, search and sort.
                case "IDS_M_AddDevices": { temp = "Geräte hinzufügen"; break; };
                case "IDS_L_CheckLampFailure": { temp = "Abfrage Lampenfehler"; break; };
                case "IDS_M_Delete": { temp = "Löschen"; break; };
                case "IDS_M_DeleteUnusedGroups": { temp = "Alle nicht verwendeten Gruppen löschen"; break; };
                case "IDS_M_LocateDevices": { temp = "Geräte lokalisieren"; break; };
                case "IDS_M_MakeGroups": { temp = "Gruppen erzeugen"; break; };
                case "IDS_M_MakeGroupUnusedGears": { temp = "Gruppe für nicht verwendete EVGs erzeugen"; break; };
                case "IDS_M_Remove": { temp = "Entfernen"; break; };
                case "IDS_M_RemoveUnused": { temp = "Alle nicht verwendete Geräte entfernen"; break; };
                case "IDS_M_SearchDevices": { temp = "DALI Geräte suchen"; break; };
                case "IDS_M_Sort": { temp = "Alphabetisch sortieren"; break; };
                // Q_FunctionDelete is a statement that the function will be deleted.
                // IDS_Q_WithRemoveFunctionDelete later combines it with a question.
                case "IDS_Q_FunctionDelete": { temp = "Die Funktion wird gelöscht."; break; };
                // List labels for ports, blink interval, device names, actions, filters, grouping,
                // merge, rename, colour types and input kinds.
                case "IDS_L_AllPorts": { temp = "Alle Ports"; break; };
                case "IDS_L_BlinkSpeed": { temp = "Blinkintervall"; break; };
                case "IDS_L_DeviceName": { temp = "Gerätename"; break; };
                case "IDS_L_DeviceToAction": { temp = "Aktionen"; break; };
                case "IDS_L_DeviceToLocate": { temp = "Geräte zum lokalisieren"; break; };
                case "IDS_L_Filter": { temp = "Filter"; break; };
                case "IDS_L_FilterZone": { temp = "Filter Zonen"; break; };
                case "IDS_L_Group": { temp = "Gruppe"; break; };
                case "IDS_L_Merge": { temp = "Ersetzen"; break; };
                case "IDS_L_Rename": { temp = "Umbenennen"; break; };
                case "IDS_L_Rgb": { temp = "RGB"; break; };
                case "IDS_L_TunableWhite": { temp = "Tunable White"; break; };
                case "IDS_L_SecondsUnits": { temp = "s"; break; };
                case "IDS_L_Coupler": { temp = "Koppler"; break; };
                case "IDS_L_Input": { temp = "Eingang"; break; };
                case "IDS_L_InputButton": { temp = "Taster"; break; };
                case "IDS_L_InputLight": { temp = "Lichtsensor"; break; };
                case "IDS_L_InputMovement": { temp = "Bewegungssensor"; break; };
                case "IDS_L_OriginalDevice": { temp = "Original Gerät"; break; };
                case "IDS_L_ReplaceDevice": { temp = "Ersatz Gerät"; break; };

                // Usage labels for group and zone.
                case "IDS_P_UsedInGroup": { temp = "Verwendet in Gruppe"; break; };
                case "IDS_P_UsedInRegion": { temp = "Verwendet in Zone"; break; };

                // IDS_LP_ entries are panel titles: function view, device test, zones, report,
                // scenes, statistics and tree.
                case "IDS_LP_ActionMapping": { temp = "Funktionsdarstellung"; break; };
                case "IDS_LP_DeviceCheck": { temp = "Gerätetest"; break; };
                case "IDS_L_Property": { temp = "Eigenschaften"; break; };
                case "IDS_LP_Region": { temp = "Zonenübersicht"; break; };
                case "IDS_LP_ReportHtml": { temp = "Report"; break; };
                case "IDS_LP_Scenes": { temp = "Szene"; break; };
                case "IDS_LP_Statistic": { temp = "Status DALI Ressourcen"; break; };
                case "IDS_LP_Tree": { temp = "Baum"; break; };
                case "IDS_B_SelectByEvent": { temp = "Selektieren bei Ereignis"; break; };

                // Main menu labels. M_ClockSet repeats IDS_ControllerDateTime, and M_PasswordSet
                // repeats IDS_PasswordController.
                case "IDS_M_About": { temp = "Über"; break; };
                case "IDS_M_ClockSet": { temp = "DALI Professional Datum/Uhrzeit einstellen"; break; };
                case "IDS_M_Connect": { temp = "Verbinden"; break; };
                case "IDS_M_Disconnect": { temp = "Trennen"; break; };
                case "IDS_M_Language": { temp = "Sprache"; break; };
                case "IDS_M_PasswordLan": { temp = "Lan Passwort setzen"; break; };
                case "IDS_M_PasswordSet": { temp = "Passwort der Steuerung"; break; };
                case "IDS_M_PanelSet": { temp = "Panels"; break; };
                case "IDS_M_PanelReset": { temp = "Layout zurücksetzen"; break; };
                // The doubled ampersand is returned as two characters, as in IDS_PlugAndPlay.
                case "IDS_M_PlugPlayMode": { temp = "Controller in Plug && Play Mode setzen"; break; };
                case "IDS_M_ProjectDownload": { temp = "Konfiguration aus der SYROVIO DALI PROFESSIONAL Steuerung herunterladen"; break; };
                // Project file menu entries: new, open, recent files, save, save as, tools, and
                // upload to the controller.
                case "IDS_M_ProjectNew": { temp = "Neues Projekt"; break; };
                case "IDS_M_ProjectOpen": { temp = "Öffnen"; break; };
                case "IDS_M_ProjectResent": { temp = "Zuletzt geöffnete Dateien"; break; };
                case "IDS_M_ProjectSave": { temp = "Speichern"; break; };
                case "IDS_M_ProjectSaveAs": { temp = "Speichern unter"; break; };
                case "IDS_M_Tools": { temp = "Tools"; break; };
                case "IDS_M_Upload": { temp = "Zur Steuerung hochladen"; break; };

                // Panel titles for device search and for coupler and gear localisation.
                case "IDS_LP_DeviceSearch": { temp = "Gerätesuche"; break; };
                case "IDS_LP_LocalisationInput": { temp = "Koppler Lokalisierung"; break; };
                case "IDS_LP_LocalisationGear": { temp = "EVG Lokalisierung"; break; };

                // Labels for sensors used in regulation and PIR sensors used in functions.
                case "IDS_L_LightSensorInRegulation": { temp = "Lichtsensoren in Regelungen"; break; };
                case "IDS_L_PirInFunction": { temp = "Bewegungssensor in Funktionen"; break; };


                // One label per DALI port, A to D, plus Total. Four ports are the only ones
                // covered by the port-specific keys in this table, such as the voltage, broadcast,
                // failure and coupler-mode entries.
                case "IDS_L_Port_A": { temp = "Port A"; break; };
                case "IDS_L_Port_B": { temp = "Port B"; break; };
                case "IDS_L_Port_C": { temp = "Port C"; break; };
                case "IDS_L_Port_D": { temp = "Port D"; break; };
                case "IDS_L_Total": { temp = "Total"; break; };

                case "IDS_L_Value": { temp = "Wert"; break; };

                // LAN password property and the tooltip for changing LAN settings.
                case "IDS_P_LanPassword": { temp = "LAN Passwort"; break; };
                case "IDS_Tt_ChangeLanParameter": { temp = "LAN Einstellungen ändern"; break; };

                // DHCP enable and disable labels, then LAN settings and the RTC battery menu item.
                case "IDS_L_DhcpEnable": { temp = "DHCP aktivieren"; break; };
                case "IDS_L_DhcpDisable": { temp = "DHCP deaktivieren"; break; };

                case "IDS_L_LanProperies": { temp = "LAN Einstellungen"; break; };
                case "IDS_M_DisableBattery": { temp = "Real Time Clock Batterie deaktivieren"; break; };

                // Global settings and project labels.
                case "IDS_L_GlobalSetting": { temp = "Allgemeine Einstellungen"; break; };
                case "IDS_L_Project": { temp = "Projekt"; break; };




                // Device blink start and stop buttons.
                case "IDS_B_LanBlinkStart": { temp = "Gerät blinken lassen"; break; };
                case "IDS_B_LanBlinkStop": { temp = "Blinken anhalten"; break; };

                // Controller search and LAN usage labels.
                case "IDS_L_SearchController": { temp = "Steuerung suchen"; break; };
                case "IDS_L_UseLan": { temp = "LAN verwenden"; break; };

                // NumberOfDevices carries "({0})". Formatting with 12 gives "Anzahl der Geräte
                // (12)".
                case "IDS_L_NoDeviceExisting": { temp = "Keine Geräte vorhanden"; break; };
                case "IDS_L_NumberOfDevices": { temp = "Anzahl der Geräte ({0})"; break; };
                case "IDS_L_LastConfiguration": { temp = "Letzte Konfiguration"; break; };

                // DALI voltage per port A to D. Each port has its own fixed key.
                case "IDS_P_DaliVoltagePortA": { temp = "DALI Spannung Port A"; break; };
                case "IDS_P_DaliVoltagePortB": { temp = "DALI Spannung Port B"; break; };
                case "IDS_P_DaliVoltagePortC": { temp = "DALI Spannung Port C"; break; };
                case "IDS_P_DaliVoltagePortD": { temp = "DALI Spannung Port D"; break; };

                // IDS_I_ entries are information and progress texts for coupler and gear search,
                // identification and errors. "Exisiting" in the keys is spelled as written, and
                // callers must match it exactly.
                case "IDS_I_CouplerNotExisiting": { temp = "Keine Koppler vorhanden"; break; };
                case "IDS_I_CouplerIdentification": { temp = "Koppler identifizieren"; break; };

                case "IDS_I_PropertyIdentification": { temp = "Eigenschaften identifizieren"; break; };
                case "IDS_I_CouplerSearchError": { temp = "Fehler bei der Koppler Suche"; break; };

                case "IDS_I_SearchCoupler": { temp = "Nach Koppler suchen/adressieren"; break; };
                case "IDS_I_SearchGear": { temp = "Nach EVG suchen/adressieren..."; break; };
                case "IDS_I_SearchNotPossible": { temp = "Suche kann nicht durchgeführt werden"; break; };
                case "IDS_I_GearIdentification": { temp = "EVG identifizieren"; break; };
                case "IDS_I_GearNotExisiting": { temp = "Keine EVG vorhanden"; break; };
                case "IDS_I_GearSearchError": { temp = "Fehler bei der EVG Suche"; break; };
                case "IDS_I_SearchFinish": { temp = "Suche abgeschlossen"; break; };
                case "IDS_I_NoDeviceInfo": { temp = "Keine Geräte information"; break; };

                // Device class, overview and plug-and-play type labels.
                case "IDS_L_DeviceClass": { temp = "Geräteklasse"; break; };
                case "IDS_L_Overview": { temp = "Übersicht"; break; };
                case "IDS_P_PlugPlayType": { temp = "Eingang Gerätetyp"; break; };

                // ConnectedTo carries {0}, such as a connection name, giving "Verbunden mit X".
                case "IDS_I_ConnectedTo": { temp = "Verbunden mit {0}"; break; };
                case "IDS_B_GoOn": { temp = "Weiter"; break; };
                case "IDS_I_ConnectionClosed": { temp = "Verbindung beendet"; break; };

                // Run-state labels. Run is "Normal" and Stop is "Stopp".
                case "IDS_L_Run": { temp = "Normal"; break; };
                case "IDS_L_Stop": { temp = "Stopp"; break; };

                // Missing-voltage notices and the button-simulation caption.
                case "IDS_I_NoLineVoltage": { temp = "Keine Netzspannung"; break; };
                case "IDS_I_NoDaliVoltage": { temp = "Keine DALI Spannung"; break; };
                case "IDS_B_SimulateButton": { temp = "Taster simulieren"; break; };

                // Menu labels for functions on groups, networking and touch-panel modes, and
                // adding a virtual gear.
                case "IDS_L_FunctionToGroup": { temp = "Funktion auf Gruppen"; break; };
                case "IDS_M_OnlyNetworking": { temp = "Vernetzung"; break; };
                case "IDS_M_OnlyTouchPanel": { temp = "Touchpanel"; break; };
                case "IDS_M_TouchPanelNetworking": { temp = "Touchpanel und Vernetzung"; break; };
                case "IDS_M_AddVirtualGear": { temp = "Virtuelles EVG"; break; };

                // Light composition labels: single gear, gear combination and master light.
                case "IDS_L_SingleGear": { temp = "Einzelnes EVG"; break; };
                case "IDS_L_CombinedGead": { temp = "EVGs Kombination"; break; };
                case "IDS_L_LeadingLevel": { temp = "Master Licht"; break; };

                // Input and timer labels: sliders, button and sensor couplers, timer events and
                // switches, and user profiles.
                case "IDS_L_InputSliderLevel": { temp = "Slider Lichtwert"; break; };
                case "IDS_L_InputSliderTunableWhite": { temp = "Slider Farbtemperatur"; break; };
                case "IDS_L_Buttoncoupler": { temp = "Tasterkoppler"; break; };
                case "IDS_L_RtcEvent": { temp = "Zeitereignis"; break; };
                case "IDS_L_RtcMake": { temp = "Zeitgeber erzeugen"; break; };
                case "IDS_L_RtcSwitch": { temp = "Zeitschalter"; break; };
                case "IDS_L_SensorCoupler": { temp = "Sensorkoppler"; break; };
                case "IDS_L_UserProfil": { temp = "Benutzerprofil"; break; };
                case "IDS_L_UserProfilMake": { temp = "Benutzerprofil hinzufügen"; break; };
                case "IDS_L_UserProfilDeleteAll": { temp = "Alle Benutzerprofile löschen"; break; };
                case "IDS_L_NoGear": { temp = "keine EVGs"; break; };

                // Network node label.
                case "IDS_N_Network": { temp = "Netzwerk"; break; };

                // Zone menu actions: add devices, copy to a new, other or this zone, and move.
                case "IDS_M_AddDevicesToRegion": { temp = "Geräte der Zone hinzufügen"; break; };
                case "IDS_M_CopyToNewRegion": { temp = "In eine neue Zone kopieren"; break; };
                case "IDS_M_CopyToOtherRegion": { temp = "In eine andere Zone kopieren"; break; };
                case "IDS_M_CopyToThisRegion": { temp = "In diese Zone kopieren"; break; };
                case "IDS_M_MoveToOtherRegion": { temp = "In eine andere Zone verschieben"; break; };

                // Device check labels; the problem keys carry "Rroblem" in the name and must be
                // matched as written.
                case "IDS_L_CheckDevices": { temp = "Geräte überprüfen"; break; };
                case "IDS_L_Rroblem": { temp = "Problem"; break; };
                case "IDS_L_RroblemGear": { temp = "EVG Probleme"; break; };
                case "IDS_L_Used": { temp = "Verwendet"; break; };

                // Upload progress. ConnectionOkStartUpload and DoCheckDevice are full sentences;
                // Finish and StartConfiguration are short.
                case "IDS_I_ConnectionOkStartUpload": { temp = "Konfiguration OK - Hochladen kann gestartet werden."; break; };
                case "IDS_I_DoCheckDevice": { temp = "Gerätedaten nicht vollständig - bitte die Suche nach Geräten starten"; break; };
                case "IDS_I_Finish": { temp = "Fertig"; break; };

                case "IDS_I_StartConfiguration": { temp = "Konfiguration starten"; break; };

                // Every cancel reason starts with "Abbruch - " (abort), followed by the cause. The
                // prefix lives in each text, so a caller needs no prefix of its own.
                case "IDS_E_CancelMake": { temp = "Abbruch - Fehler in der Konfigurationserzeugung"; break; };
                case "IDS_E_CancelCompile": { temp = "Abbruch - Fehler in der Konfigurationserzeugung (Code)"; break; };
                case "IDS_E_CancelToMatchConnection": { temp = "Abbruch - Mehr als eine Verbindung zum Gerät"; break; };
                case "IDS_E_CancelNoStart": { temp = "Abbruch - Gerät kann nicht gestartet werden"; break; };
                case "IDS_E_CancelNoStop": { temp = "Abbruch - Gerät kann nicht angehalten werden"; break; };
                case "IDS_E_CancelRemoveUsb": { temp = "Abbruch - Bitte USB Kabel entfernen"; break; };
                case "IDS_E_CancelVersion": { temp = "Abbruch - Geräteversion nicht gefunden"; break; };
                case "IDS_E_CancelWriteConfig": { temp = "Abbruch - Fehler beim Speichern der Konfiguration"; break; };


                // Configuration memory, feedback and light-level monitor labels.
                case "IDS_L_ConfigurationMemory": { temp = "Konfigurations Speicher"; break; };

                case "IDS_P_FeedbackEnable": { temp = "Feedback aktiviert"; break; };
                case "IDS_M_LightLevelMonitor": { temp = "Lichtsensor Monitor"; break; };

                // Labels for storing changed data, firmware update, LAN tests, importing over LAN,
                // connecting to another unit, and user profiles.
                case "IDS_L_StoreChangeData": { temp = "Geänderte Daten speichern"; break; };

                case "IDS_B_FirmwareUpdate": { temp = "Firmware aktualisieren"; break; };
                case "IDS_M_CheckLanFunction": { temp = "LAN Funktion testen"; break; };
                case "IDS_M_ImportFromLan": { temp = "Über LAN aus anderen Geräten importieren"; break; };
                case "IDS_M_MakeConnection": { temp = "Verbindung zu einem anderen DALI Professional Gerät herstellen"; break; };
                case "IDS_L_Userprofiles": { temp = "Benutzerprofile"; break; };

                // Menu item for deleting unused zones.
                case "IDS_M_DeleteUnusedRegions": { temp = "Nicht verwendete Zonen löschen"; break; };

                // KNX output configuration error.
                case "IDS_E_KnxOutputNotConfigured": { temp = "KNX Output nicht ausreichend konfiguriert"; break; };

                // Zone and KNX I/O labels, plus lamp test buttons.
                case "IDS_L_AllRegions": { temp = "Alle Zonen"; break; };
                case "IDS_L_KnxInputs": { temp = "KNX Eingänge"; break; };
                case "IDS_L_KnxOutputs": { temp = "KNX Ausgänge"; break; };
                case "IDS_B_AllLampsOn": { temp = "Alle Lampen an"; break; };
                case "IDS_B_ScanAgain": { temp = "Erneut überprüfen"; break; };


                // Debug category and property labels; DebugEventListName stays "EventList".
                case "IDS_C_Debug": { temp = "Debug"; break; };
                case "IDS_P_DebugEventListName": { temp = "EventList"; break; };
                case "IDS_P_DebugVariableArray": { temp = "Variablen Array"; break; };

                // Information texts: no failure found, and RTC battery now disabled.
                case "IDS_I_NoFailureDetected": { temp = "Kein Fehler gefunden"; break; };

                case "IDS_I_BatteryDisabled": { temp = "Batterie der Echtzeituhr nun deaktiviert"; break; };

                // KNX light output type.
                case "IDS_T_KnxOutputLight": { temp = "KNX Licht"; break; };

                // Blink and level-query buttons; QueryLevel ends with a question mark
                // ("Lichtwert?").
                case "IDS_B_Blink": { temp = "Blinken"; break; };
                case "IDS_B_QueryLevel": { temp = "Lichtwert?"; break; };

                // Debug set-point label; it is mostly English.
                case "IDS_P_DebugVariableArraySetPoint": { temp = "Variablen Array Set Point"; break; };

                // Connection category, group delete notice and button/switch conversions.
                case "IDS_C_Connection": { temp = "Verknüpfung"; break; };

                case "IDS_Q_GroupDelete": { temp = "Die Gruppe wird gelöscht."; break; };
                case "IDS_L_ChangeToButton": { temp = "In Taster umwandeln"; break; };
                case "IDS_L_ChangeToSwitch": { temp = "In Schalter umwandeln"; break; };

                // Master light type and unused-device deletion.
                case "IDS_T_LeadingLevel": { temp = "Master Licht"; break; };

                case "IDS_M_DeleteUnusedDevices": { temp = "Nicht verwendete Geräte löschen"; break; };

                // DALI Professional, GUID, external and connection-list properties.
                case "IDS_P_DaliPro": { temp = "DALI Professional"; break; };
                case "IDS_P_Guid": { temp = "GUID"; break; };

                case "IDS_P_External": { temp = "Extern"; break; };

                case "IDS_P_ConnectionList": { temp = "Verbindungen"; break; };

                // Errors when connecting devices that are already in use, and when nothing is
                // selected.
                case "IDS_E_DeviceAlreadyConnectedAsOutput": { temp = "Mit dem EVG bereits als Ausgang verbunden"; break; };
                case "IDS_E_DeviceAlreadyUsed": { temp = "Gerät wird bereits verwendet"; break; };
                case "IDS_E_DeviceAlreadyUsedInColor": { temp = "Gerät wird bereits in Farbanwendungen verwendet"; break; };
                case "IDS_E_NoDeviceSelected": { temp = "Kein Gerät ausgewählt"; break; };

                // Connection and master-gear selection labels.
                case "IDS_L_ConnectionMake": { temp = "Verbindung herstellen"; break; };
                case "IDS_L_SelectMasterGear": { temp = "Master EVG auswählen"; break; };

                // Internal master light node, and the error that a gear is virtual.
                case "IDS_N_ActionLeadingLevelInternLightList": { temp = "Master Licht Intern"; break; };
                case "IDS_E_GearIsVirtual": { temp = "EVG ist virtual"; break; };

                // LAN input/output lists and LAN sender nodes.
                case "IDS_L_Lan_Inputs": { temp = "LAN Eingänge"; break; };
                case "IDS_L_Lan_Outputs": { temp = "LAN Ausgänge"; break; };
                case "IDS_N_AppActionButtonUdp": { temp = "LAN-Sender-Button"; break; };
                case "IDS_N_AppActionPirUdp": { temp = "LAN-Sender-Bewegung"; break; };
                case "IDS_N_AppActionLightLevelUdp": { temp = "LAN-Sender-Bewegung"; break; };
                case "IDS_N_AppActionSwitchUdp": { temp = "LAN-Sender-Schalter"; break; };

                // Controller replacement and automatic light-on property.
                case "IDS_M_ReplaceDaliUnit": { temp = "Controller ersetzen"; break; };
                case "IDS_P_LightAutoOnEnabled": { temp = "Licht kann automatisch wieder eingeschaltet werden"; break; };

                // The minimum of two devices is fixed text in this message, not a placeholder.
                case "IDS_E_CheckMulticastNotEnougtDevices": { temp = "Zu wenig Geräte gefunden (minimal 2)"; break; };
                case "IDS_L_Check": { temp = "Überprüfen..."; break; };
                case "IDS_L_CheckCheckMulticast": { temp = "Test Multicast"; break; };

                // Monitor, PC tool and query labels.
                case "IDS_L_Monitor": { temp = "Monitor"; break; };
                case "IDS_L_PC_Tool": { temp = "PC (Tool)"; break; };
                case "IDS_L_Query": { temp = "Aktive Abfrage"; break; };
                // The C# literal "\\" is one backslash, so the returned text is "Senden\Empfangen"
                // (send\receive).
                case "IDS_L_Send_Receive": { temp = "Senden\\Empfangen"; break; };

                // Filter and overview labels for used devices, functions and zones; For is the
                // lone word "für".
                case "IDS_L_ShowOnlyUsedDevices": { temp = "Nur verwendete Geräte anzeigen"; break; };
                case "IDS_L_FunctionsAndZones": { temp = "Funktionen und Zonen"; break; };
                case "IDS_L_NoFunctionExisting": { temp = "Keine Funktionen vorhanden"; break; };
                case "IDS_L_NoZoneExisting": { temp = "Keine Zonen vorhanden"; break; };
                case "IDS_L_Output": { temp = "Ausgang"; break; };
                case "IDS_L_For": { temp = "für"; break; };
                case "IDS_L_Function": { temp = "Funktion"; break; };

                // Ballast and coupler statistics labels, including the count of gear types and the
                // share of vendor gear.
                case "IDS_L_BallastProperties": { temp = "EVG Eigenschaften"; break; };
                case "IDS_L_BallastStatistic": { temp = "EVG Statistik"; break; };
                case "IDS_L_Manufacture": { temp = "Hersteller"; break; };
                case "IDS_L_NumberOfGearTypes": { temp = "Anzahl unterschiedlicher EVG Typen"; break; };
                case "IDS_L_PartSyrovioGear": { temp = "Anteil SYROVIO EVG"; break; };
                case "IDS_L_VirtualGear": { temp = "Virtuelle EVG"; break; };
                case "IDS_L_BallastKonfiguration": { temp = "EVG Konfigurationen"; break; };

                case "IDS_L_CouplerProperties": { temp = "Koppler Eigenschaften"; break; };
                case "IDS_L_CouplerStatistic": { temp = "Koppler Statistik"; break; };

                // Actions for switching all other luminaires off or on.
                case "IDS_L_OtherLightOff": { temp = "Alle anderen Leuchten ausschalten"; break; };
                case "IDS_L_OtherLightOn": { temp = "Alle anderen Leuchten einschalten"; break; };

                // Mixed-light and level-change properties, plus effect start and stop.
                case "IDS_P_UseInMixLight": { temp = "Mischlicht"; break; };
                case "IDS_P_ChangeLevel": { temp = "Lichtwert ändern"; break; };

                case "IDS_V_StartEffect": { temp = "Start Effekt"; break; };
                case "IDS_V_StopEffect": { temp = "Stopp Effekt"; break; };

                // LAN networking visibility and the app and network labels, plus a level-update
                // property.
                case "IDS_P_VisibleLanNet": { temp = "LAN Vernetzung"; break; };

                case "IDS_L_Lan_App": { temp = "App Konfigurator"; break; };
                case "IDS_L_Lan_Ne": { temp = "LAN Vernetzung"; break; };
                case "IDS_P_UpdateLevel": { temp = "Lichtwerte aktualisieren"; break; };

                // PIR relay, new group and remove-from-function-or-group labels.
                case "IDS_N_ActionPirRelay": { temp = "Bewegungserkennung"; break; };

                case "IDS_M_NewGroup": { temp = "Neue Gruppe"; break; };

                case "IDS_M_RemoveFromFunction": { temp = "Aus der Funktion entfernen"; break; };
                case "IDS_M_RemoveFromGroup": { temp = "Aus der Gruppe entfernen"; break; };

                // Special effect node.
                case "IDS_N_ActionEffectLight": { temp = "Effekt Spezial"; break; };

                // Time-display properties: minutes only, minute and order; Type "Typ".
                case "IDS_P_OnlyMinutes": { temp = "Nur Minuten"; break; };
                case "IDS_P_Minute": { temp = "Minute"; break; };
                case "IDS_P_Order": { temp = "Reihenfolge"; break; };

                case "IDS_P_Type": { temp = "Typ"; break; };


                // Connection errors, and no mains power for search.
                case "IDS_E_ConnectionNotPossible": { temp = "Verbindung nicht möglich"; break; };
                case "IDS_E_ConnectionExisting": { temp = "Verbindung besteht bereits"; break; };

                case "IDS_E_NoPowerSearch": { temp = "Keine Netzspannung vorhanden. Gerätesuche nicht möglich!"; break; };

                // Relay button and twilight nodes with their behaviour property.
                case "IDS_N_ActionButtonRelay": { temp = "Taster Relais"; break; };
                case "IDS_N_ActionTwilightConditionRelay": { temp = "Dämmungsdetektor"; break; };

                case "IDS_P_TwiligtConnection": { temp = "Dämmerungsschalter Verhalten"; break; };

                // V_On "An" and V_Unchange "Ohne Änderung" (without change).
                case "IDS_V_On": { temp = "An"; break; };
                case "IDS_V_Unchange": { temp = "Ohne Änderung"; break; };

                // Feature category, extended logging and colour visibility properties, and the
                // feature menu.
                case "IDS_C_Feature": { temp = "Funktionalität"; break; };
                case "IDS_P_ExtemdedLog": { temp = "Erweiterte Log-Funktion"; break; };
                case "IDS_P_VisibleTunableWhite": { temp = "Tunable White"; break; };
                case "IDS_P_VisibleRgb": { temp = "RGB"; break; };
                case "IDS_M_ShowFeature": { temp = "Funktionalitäten einstellen"; break; };

                // Daylight simulation is rendered "Lichtprofile" (light profiles), and Effect
                // "Effekt".
                case "IDS_L_DaylightSimulation": { temp = "Lichtprofile"; break; };

                case "IDS_L_Effect": { temp = "Effekt"; break; };


                // Linear curve, state-display feedback and calibration sensor value properties.
                case "IDS_P_LinearDimmingCurve": { temp = "Lineare Dimmkurve"; break; };
                case "IDS_P_SupportUdpFedback": { temp = "Zustand anzeigen"; break; };

                case "IDS_P_CalibrateSensorValue": { temp = "Kalibrierungssensorwert"; break; };

                // Effect toggle, enable and disable values.
                case "IDS_V_ToggleEffect": { temp = "Effekt-Zustand umschalten"; break; };
                case "IDS_V_Enable": { temp = "Aktivieren"; break; };
                case "IDS_V_Disable": { temp = "Deaktivieren"; break; };

                // Exclusive sequence, set-virtual-inactive menu, gear count, zone visibility and
                // last used version.
                case "IDS_P_SequenceExclusive": { temp = "Ausführung exclusiv"; break; };

                case "IDS_M_VirtualSetInactive": { temp = "Alle virtuellen Geräte auf inaktiv setzen"; break; };

                case "IDS_L_NumberOfGear": { temp = "Anzahl der EVGs"; break; };

                case "IDS_P_InRegionVisible": { temp = "In Zonen sichtbar"; break; };
                case "IDS_P_LastUsedVersion": { temp = "Letzte verwendete Version"; break; };

                // Light-off and alternative level properties.
                case "IDS_P_LightCanGoOff": { temp = "Licht ausschalten"; break; };
                case "IDS_P_AlternativeLightValue": { temp = "Alternativer Lichtwert"; break; };


                // Effect input nodes for light profiles and RGB profiles.
                case "IDS_N_InputEffectDayLightSimulation": { temp = "Lichtprofil Daten"; break; };
                case "IDS_N_InputEffectRgb": { temp = "RGB Profildaten"; break; };



                // Autostart property.
                case "IDS_P_PowerOnAutostart": { temp = "Automatisch starten"; break; };


                // Colour go-to values: double light, and brightness with colour temperature.
                case "IDS_V_GoToColourDoubleLight": { temp = "Doppel-Licht"; break; };
                case "IDS_V_GoToColourTemperatureAndLevel": { temp = "Helligkeit und Lichtfarbe"; break; };



                // Effect action nodes.
                case "IDS_N_ActionEffectRgb": { temp = "RGB Profile"; break; };
                case "IDS_N_ActionEffectDayLightSimulation": { temp = "Lichtprofil"; break; };

                // Remote level and RGB control inputs.
                case "IDS_L_InputLeadingLevel": { temp = "Remote Lichtwert"; break; };
                case "IDS_L_InputSliderRgb": { temp = "RGB Control"; break; };

                // Feedback category; P_Feedback later returns the same word.
                case "IDS_C_Feedback": { temp = "Feedback"; break; };

                // Broadcast gear flags per port A to D, one fixed key for each port.
                case "IDS_P_BroadcastEvgPort_A": { temp = "Broadcast EVG Port A"; break; };
                case "IDS_P_BroadcastEvgPort_B": { temp = "Broadcast EVG Port B"; break; };
                case "IDS_P_BroadcastEvgPort_C": { temp = "Broadcast EVG Port C"; break; };
                case "IDS_P_BroadcastEvgPort_D": { temp = "Broadcast EVG Port D"; break; };

                // Delayed short-press actions, feedback and button mode.
                case "IDS_P_DelayedAction": { temp = "Verzögerte Aktionen (Kurzdruck)"; break; };

                case "IDS_P_Feedback": { temp = "Feedback"; break; };
                case "IDS_P_ButtonMode": { temp = "Button Mode"; break; };

                // Profile count and selection. Mood letters A to C come first here; D to O are
                // added further down.
                case "IDS_P_MoodSize": { temp = "Anzahl der Lichtprofile"; break; };

                case "IDS_P_EffectMood": { temp = "Lichtprofil"; break; };

                case "IDS_V_Mood_A": { temp = "A"; break; };
                case "IDS_V_Mood_B": { temp = "B"; break; };
                case "IDS_V_Mood_C": { temp = "C"; break; };

                // Regulation parameter type, calibration category and reference values.
                case "IDS_T_ComTypeRegulationParameter": { temp = "Regelungsparameter"; break; };

                case "IDS_C_Calibration": { temp = "Kalibrierung"; break; };
                case "IDS_ReferenceRegulationValue": { temp = "Regelungswert"; break; };

                case "IDS_P_ReferenceRegulationParameter": { temp = "Regelungsparameter"; break; };

                // Sequence stop conditions: light off, light on, and later light on but not
                // reduced.
                case "IDS_V_StopSequenceIfLightOff": { temp = "Stopp wenn Licht aus"; break; };
                case "IDS_V_StopSequenceIfLightOn": { temp = "Stopp wenn Licht an"; break; };

                // No-calibration notice, sub-coupler title, broadcast port, device selection,
                // mood, and zone control visibility.
                case "IDS_I_NoCalibration": { temp = "Keine Kalibrierung"; break; };

                case "IDS_P_TitleSubCoupler": { temp = "Sub-Koppler Titel"; break; };

                case "IDS_P_BroadcastPort": { temp = "Broadcast Port"; break; };

                case "IDS_M_SelectDevices": { temp = "Geräte auswählen"; break; };

                case "IDS_L_Mood": { temp = "Lichtprofil"; break; };

                case "IDS_L_ControlsInZones": { temp = "Sichtbarkeit der Bedienelemente in Zonen"; break; };

                // External versus internal application labels.
                case "IDS_L_ExternApplication": { temp = "Externe Applikation"; break; };
                case "IDS_L_InternDaliPro": { temp = "Intern"; break; };

                // Error report labels.
                case "IDS_L_ErrorReport": { temp = "Fehlerbericht"; break; };
                case "IDS_L_ErrorAndWarnings": { temp = "Fehler und Warnungen"; break; };

                // Sensor calibration label and value; both return the same text.
                case "IDS_L_SensorCalibration": { temp = "Sensor Kalibrierung"; break; };

                case "IDS_V_SensorCalibration": { temp = "Sensor Kalibrierung"; break; };

                // Firmware loading and start buttons. StartUpdate's text "Update starten" is the
                // name quoted in angle brackets by IDS_L_PressStart further down.
                case "IDS_B_LoadFirmwareFile": { temp = "Firmware File laden"; break; };
                case "IDS_B_StartUpdate": { temp = "Update starten"; break; };
                // This note says the light comes on after the update, depending on gear settings.
                case "IDS_L_AfterUpdateLightOn": { temp = "Nach Update Licht an (abhängig von EVG Einstellungen)"; break; };

                case "IDS_L_NoFileLoad": { temp = "Kein File geladen"; break; };

                // Reset actions for gear parameters, gear addresses, and coupler parameters with
                // addresses.
                case "IDS_L_ResetGearParameter": { temp = "Alle EVG Parameter zurücksetzen"; break; };
                case "IDS_L_ResetGearAddress": { temp = "Alle EVG Kurzadressen zurücksetzen"; break; };

                case "IDS_L_ResetCoupler": { temp = "Alle Koppler Parameter und Kurzadressen zurücksetzen"; break; };

                // "im Programm enthalten" (included in the program) is lower case, a fragment.
                case "IDS_L_IncludeInTool": { temp = "im Programm enthalten"; break; };

                // ReduceSensorValue puts {0} before " %". A value of 80 gives "... unter 80 % zu
                // reduzieren". The percent sign is literal text.
                case "IDS_E_OverflowLightOn": { temp = "Sensor Übersteuerung mit Licht an"; break; };
                case "IDS_E_ReduceSensorValue": { temp = "Sensorposition ändern um Sensorwert unter {0} % zu reduzieren"; break; };

                // PIR timer and movement detection categories; the three detection categories all
                // read "Bewegungserkennung".
                case "IDS_P_PirTimerEnabled": { temp = "Ablauf nach Bewegungserkennung"; break; };

                case "IDS_C_MovementDetection": { temp = "Bewegungserkennung"; break; };
                case "IDS_C_MovementDetectionSwitchOn": { temp = "Bewegungserkennung"; break; };
                case "IDS_C_MovementDetectionSwitchOff": { temp = "Bewegungserkennung"; break; };

                // Calibration tooltip and switch-device-type error.
                case "IDS_Tt_SensorCalibration": { temp = "Sensoren kalibrieren"; break; };

                case "IDS_E_DeviceTypeSwitchConnected": { temp = "Nur EVG vom Device Type Switch angeschlossen"; break; };

                // Overflow and virtual-device errors.
                case "IDS_E_OverflowLightOff": { temp = "Überlauf mit Licht aus"; break; };
                case "IDS_E_VirtualDevices": { temp = "Virtuelle Geräte"; break; };

                // Calibration measurement phases and results with the light off and on.
                case "IDS_L_MeasurementWithLightOff": { temp = "Messung mit Licht aus"; break; };
                case "IDS_L_MeasurementWithLightOn": { temp = "Messung mit Licht an"; break; };
                case "IDS_L_ResultLightOff": { temp = "Ergebnis bei Licht aus"; break; };
                case "IDS_L_ResultLightOn": { temp = "Ergebnis bei Licht an"; break; };
                case "IDS_L_ResultSensorCalib": { temp = "Ergebnis Sensor-Kalibrierungswert"; break; };
                case "IDS_L_WaitForLightMeasurement": { temp = "Auf Lichtmessung warten"; break; };
                case "IDS_L_StartTest": { temp = "Test beginnen"; break; };

                // Switch-point overview and off-delay.
                case "IDS_L_SwitchPointOverview": { temp = "Schaltpunkte übersicht"; break; };
                case "IDS_P_LightOffDelay": { temp = "Ausschaltverzögerung"; break; };

                // Short address lists for ballasts and couplers.
                case "IDS_L_BallastAddresses": { temp = "EVG Kurzadressen"; break; };
                case "IDS_L_CouplerAddresses": { temp = "Koppler-Kurzadressen"; break; };

                // DALI current messages; the first asks the user to check the wiring.
                case "IDS_I_DoCheckCurrent": { temp = "DALI Strom zu hoch - bitte Verdrahten überprüfen"; break; };

                case "IDS_L_DaliCurrent": { temp = "DALI Strom"; break; };
                case "IDS_L_DaliCurrentToHigh": { temp = "DALI Strom zu hoch"; break; };

                // A multi-sentence message shown after a project import, with no placeholders.
                case "IDS_M_CaptureFromJalvono": { temp = "Projekt wurde importiert. Bitte mit dem Controller verbinden und eine Gerätesuche durchführen. Importierte Funktionen müssen manuell überprüf werden."; break; };
                case "IDS_M_CleanUpProject": { temp = "Projekt reparieren"; break; };

                // Reference mode options: absolute sensor value, or relative to light output.
                case "IDS_P_ReferenceLightValue": { temp = "Reference-Lichtwert"; break; };
                case "IDS_P_ReferenceMode": { temp = "Referenz-Wert Betriebsart"; break; };
                case "IDS_V_ReferenceSensor": { temp = "Absolute Sensorwert"; break; };
                case "IDS_V_ReferenceLight": { temp = "Relativ zur Lichtausgangsleistung"; break; };

                // Switch-on and switch-off delays.
                case "IDS_P_SwitchOnDelay": { temp = "Einschalt-Verzögerung"; break; };
                case "IDS_P_SwitchOffDelay": { temp = "Ausschalt-Verzögerung"; break; };

                // PIR independence, removing unused virtual devices, and sensor combination by
                // average or minimum.
                case "IDS_P_IndependentOfPir": { temp = "Unabhängig von Bewegungserkennung"; break; };

                case "IDS_M_RemoveUnusedVirtual": { temp = "Alle nicht verwendete virtuelle Geräte entfernen"; break; };

                case "IDS_P_SensorCombination": { temp = "Sensorkombination"; break; };
                case "IDS_V_AverageValue": { temp = "Mittelwert"; break; };
                case "IDS_V_MinimalValue": { temp = "Minimalwert"; break; };

                // After-upload light note and open-as-template menu.
                case "IDS_L_AfterUploadLightOn": { temp = "Nach dem Hochladen Licht an (abhängig von EVG Einstellungen)"; break; };

                case "IDS_M_OpenAsTemplate": { temp = "Als Template öffnen"; break; };

                // Copy and gear-combination notices and level monitor usage.
                case "IDS_I_CopyNotComplete": { temp = "Kopie nicht vollständig möglich"; break; };

                case "IDS_I_GearFromMixNotUsable": { temp = "EKG aus einer Kombination kann nicht separat verwendet werden"; break; };

                case "IDS_I_LeveltMonitorAlreadyUsed": { temp = "Level Monitor wird bereits verwendet"; break; };

                // The ampersand doubling from IDS_PlugAndPlay recurs here; the texts confirm or
                // refuse switching into plug-and-play mode.
                case "IDS_I_SetPlugPlay": { temp = "Controller in den Plug && Play Modus gesetzt"; break; };
                case "IDS_I_SetPlugPlayMotPossible": { temp = "Controller in den Plug && Play Modus setzen ist nicht möglich"; break; };



                // Offset group usage, power failure and set-regulation value.
                case "IDS_I_UsedInOffsetGroup": { temp = "Bereits in einer Offset-Gruppe verwendet"; break; };

                case "IDS_E_PowerFailure": { temp = "EVG Spannungsversorgung wurde unterbrochen"; break; };

                case "IDS_V_SetRegulationValue": { temp = "Regelungswert setzen"; break; };

                // View visibility and node labels.
                case "IDS_P_ViewVisible": { temp = "Sichtbar in"; break; };

                case "IDS_N_View": { temp = "View"; break; };

                // Slider action node, edited-devices filter, background light and feedback slots 1
                // and 2.
                case "IDS_N_ActionButtonSliderLightList": { temp = "DIM Control"; break; };

                case "IDS_P_ShowOnlyEditDevies": { temp = "Nur bearbeitete Geräte zeigen"; break; };
                case "IDS_P_BackgroundLight": { temp = "Hintergrundlicht"; break; };
                case "IDS_P_BlinkBackground": { temp = "Hintergrundlicht beim blinken"; break; };
                case "IDS_P_QueryLampFailure": { temp = "Abfrage Lampenfehler"; break; };
                case "IDS_P_Feedback_1": { temp = "Feedback[1]"; break; };
                case "IDS_P_Feedback_2": { temp = "Feedback[2]"; break; };

                // RGB and tunable-white control nodes.
                case "IDS_N_ActionButtonSliderRgbLightList": { temp = "RGB Control"; break; };

                case "IDS_N_ActionButtonSliderMiredLightList": { temp = "Tunable White Control"; break; };

                // LAN signal sender, RGB colour and mode properties.
                case "IDS_N_AppActionImpulsUdp": { temp = "LAN-Send-Signal"; break; };
                case "IDS_P_Rgb": { temp = "Farbe"; break; };
                case "IDS_P_Mode": { temp = "Mode"; break; };
                // The physical mired limits are swapped the same way as IDS_P_MinMired: the lowest
                // mired value is the highest colour temperature.
                case "IDS_P_PhysMinMired": { temp = "Physikalisch maximale Farbtemperatur"; break; };
                case "IDS_P_PhysMaxMired": { temp = "Physikalisch minimale Farbtemperatur"; break; };


                // Step count, template help and no-ballast hint in parentheses.
                case "IDS_P_StepCount": { temp = "Anzahl der Schritte"; break; };

                case "IDS_I_OpenTemplate": { temp = "Verwendung eines bestehenden Projekts als Vorlage für ein neues Projekt."; break; };
                case "IDS_I_NoBallastSelected": { temp = "(Wähle EVG über das Setup Icon aus)"; break; };

                // Numeric colour temperature display, zone menu and scene count.
                case "IDS_P_ShowNumericValue": { temp = "Farbtemperatur Zahlenwert anzeigen"; break; };

                case "IDS_M_MakeInZoneVisible": { temp = "Gerät der aktuellen Zone hinzufügen"; break; };

                case "IDS_P_SceneCount": { temp = "Maximale Szenen in der Funktion"; break; };

                // Offset and time limits: not before and not after.
                case "IDS_P_OffsetTime": { temp = "Offset Zeit"; break; };

                case "IDS_P_MinLimit": { temp = "Limit nicht vor"; break; };
                case "IDS_P_MaxLimit": { temp = "Limit nicht nach"; break; };
                case "IDS_P_MinTime": { temp = "Nicht vor"; break; };
                case "IDS_P_MaxTime": { temp = "Nicht nach"; break; };

                // Colour and level toggle and go-to values; the text names its parts in
                // parentheses.
                case "IDS_V_ToggleColourAndLevel": { temp = "Umschalten (Farbe/Lichtwert)"; break; };
                case "IDS_V_ToggleColourAndLastLevel": { temp = "Umschalten (Farbe/letzter Lichtwert)"; break; };
                case "IDS_V_GoToColour": { temp = "Lichtfarbe"; break; };
                case "IDS_V_GoToColourAndLevel": { temp = "Lichtfarbe und Helligkeit"; break; };
                case "IDS_V_ToggleColourTemperatureAndLevel": { temp = "Umschalten (Lichtwert/Farbtemperatur)"; break; };
                case "IDS_V_ToggleColourTemperatureAndLastLevel": { temp = "Umschalten (Farbtemperatur/letzter Lichtwert)"; break; };

                // RGB profiles A to D plus a single profile; E and F appear later under a
                // different word.
                case "IDS_P_ColourSequenceMoodA": { temp = "RGB Profil A"; break; };
                case "IDS_P_ColourSequenceMoodB": { temp = "RGB Profil B"; break; };
                case "IDS_P_ColourSequenceMoodC": { temp = "RGB Profil C"; break; };
                case "IDS_P_ColourSequenceMoodD": { temp = "RGB Profil D"; break; };
                case "IDS_P_ColourSequenceSingle": { temp = "RGB Profil"; break; };

                // Light profiles: a single one plus A to D here, and E to O further down.
                case "IDS_P_DaylightSimulationSingle": { temp = "Lichtprofil"; break; };
                case "IDS_P_DaylightSimulationMoodA": { temp = "Lichtprofil A"; break; };
                case "IDS_P_DaylightSimulationMoodB": { temp = "Lichtprofil B"; break; };
                case "IDS_P_DaylightSimulationMoodC": { temp = "Lichtprofil C"; break; };
                case "IDS_P_DaylightSimulationMoodD": { temp = "Lichtprofil D"; break; };

                // LAN password change results and entry prompt.
                case "IDS_I_LanPasswordChanged": { temp = "LAN Passwort wurde geändert"; break; };
                case "IDS_I_LanPasswordNotChanged": { temp = "Fehler, LAN Passwort konnte nicht geändert werden"; break; };
                case "IDS_I_WrongPassword": { temp = "Falsches Passwort"; break; };
                case "IDS_L_PasswordLanEnter": { temp = "LAN Passwort eingeben"; break; };

                // Last-level colour go-to and toggle values. Two toggle texts use the spelling
                // "Toogle", which is returned as written.
                case "IDS_V_GoToLastLevelColour": { temp = "Gehe zu Lichtwert/Farbe"; break; };
                case "IDS_V_GoToLastLevelColourTemp": { temp = "Gehe zu Lichtwert/Farbtemp."; break; };
                case "IDS_V_ToggleLastLevelColour": { temp = "Toogle (letzter Lichtwert/Farbe)"; break; };
                case "IDS_V_ToggleLevelColourTemp": { temp = "Umschalten (Lichtwert/Farbtemp.)"; break; };
                case "IDS_V_ToggleLastLevelColourTemp": { temp = "Toogle (letzter Lichtwert/Farbtemp.)"; break; };

                // Unit open error.
                case "IDS_E_DaliUnitCanNotBeOpen": { temp = "Fehler, das Gerät kann nicht geöffnet werden"; break; };

                // Background light and localisation options for gear.
                case "IDS_L_BackgroundLight": { temp = "Nicht ausgewählte EVG"; break; };

                case "IDS_L_BackgroundLightSelect": { temp = "Störung reduieren bei einfacher Selektion"; break; };

                case "IDS_L_LocalizedGearOn": { temp = "Lokalisierte EVG einschalten"; break; };
                case "IDS_L_LocalizedGearOff": { temp = "Lokalisierte EVG ausschalten"; break; };

                case "IDS_LP_LocalisationGearOptions": { temp = "Lokalisierungs-Einstellungen"; break; };

                // RGBW circle and white colour values.
                case "IDS_V_DimmingRgbCircleWhite": { temp = "RGB einstellen mit Weiß"; break; };

                case "IDS_T_GroupMixRgbw": { temp = "RGB"; break; };
                case "IDS_V_ColourWhite": { temp = "Weiß"; break; };

                // Colour temperature limit error.
                case "IDS_E_ColourTempOutsideLimits": { temp = "Farbtemperatur außerhalb gültigen Bereichs"; break; };

                // Astro limit and offset time labels.
                case "IDS_L_LimitAstro": { temp = "Nur Begrenzung"; break; };
                case "IDS_L_OffsetTime": { temp = "Offset Zeit"; break; };

                // RGBW labels.
                case "IDS_L_Rgbw": { temp = "RGBW"; break; };
                case "IDS_RGBW": { temp = "RGBW"; break; };

                // Two-part warning about a missing LAN password, split into _1 and _2. A caller
                // has to fetch both keys to show the whole message.
                case "IDS_E_NoLanPassword_1": { temp = "Gerät nicht geschützt! LAN- Zugang ohne Passwortschutz."; break; };
                case "IDS_E_NoLanPassword_2": { temp = "Bitte LAN-Passwort eingeben, um das Gerät vor unautorisiertem Zugang zu schützen."; break; };

                // App node and type labels. The T_ form shortens Tunable White to "TW".
                case "IDS_N_AppButton": { temp = "App Taster"; break; };
                case "IDS_N_AppDimmer": { temp = "App Dimmer"; break; };
                case "IDS_N_AppRgb": { temp = "App RGB"; break; };
                case "IDS_N_AppTw": { temp = "App Tunable White"; break; };

                case "IDS_T_AppButton": { temp = "App Taster"; break; };
                case "IDS_T_AppDimmer": { temp = "App Dimmer"; break; };
                case "IDS_T_AppRgb": { temp = "App RGB"; break; };
                case "IDS_T_AppTw": { temp = "App TW"; break; };

                // Colour group labels.
                case "IDS_L_RgbGroup": { temp = "RGB Gruppe"; break; };
                case "IDS_L_RgbwGroup": { temp = "RGBW Gruppe"; break; };
                case "IDS_L_TwGroup": { temp = "TW Gruppe"; break; };


                // Automatic colour change and RGB sequence values.
                case "IDS_V_AutoRgbChange": { temp = "Automatischer Farbwechsel"; break; };

                case "IDS_V_RgbSequence": { temp = "RGB Profil"; break; };

                // Sensor and gear existence errors.
                case "IDS_E_SensorNoAnswer": { temp = "Keine Antwort vom Sensor"; break; };
                case "IDS_E_SensorNotConnected": { temp = "Sensor nicht angeschlossen"; break; };
                case "IDS_E_SensorIsVirtual": { temp = "Sensor ist virtuell"; break; };
                case "IDS_E_SensorNotExisting": { temp = "Kein Sensor vorhanden"; break; };
                case "IDS_E_GearNotExisting": { temp = "Keine EVG vorhanden"; break; };

                // LAN networking input and output labels.
                case "IDS_L_LanIn": { temp = "LAN Vernetzung - Input"; break; };

                case "IDS_L_LanOut": { temp = "LAN Vernetzung - Output"; break; };

                // Motion label, then hold and fade times for sequences.
                case "IDS_L_Motion": { temp = "Bewegung"; break; };

                case "IDS_P_TimeHoldSequence": { temp = "Haltezeit"; break; };
                case "IDS_P_TimeDelaySequence": { temp = "Fade Time"; break; };

                // LAN input types use the "LAN-IN" prefix.
                case "IDS_T_InputUdpButton": { temp = "LAN-IN Taster"; break; };
                case "IDS_T_InputUdpSwitch": { temp = "LAN-IN Schalter"; break; };
                case "IDS_T_InputUdpPir": { temp = "LAN-IN Bewegung"; break; };
                case "IDS_T_InputUdpLevel": { temp = "LAN-IN Lichtwert"; break; };


                // Automatic min/max limit adjustment.
                case "IDS_L_AutoUpdateLimits": { temp = "Automatische Anpassung der Min- und Maximalgrenzen"; break; };

                // Notice that gear in unused groups is not shown.
                case "IDS_I_EcgInUnusedGroups": { temp = "EVG in nicht verwendeten Gruppen werden nicht mit angezeigt"; break; };

                // Zone import and switch state.
                case "IDS_M_ZoneImport": { temp = "Zone importieren"; break; };

                case "IDS_P_SwitchState": { temp = "Schaltzustand"; break; };

                // The number 64 is fixed text, matching DALI's 64 short addresses per line; {0}
                // takes the port. Formatting with "A" gives "Mehr als 64 EVG an Port A".
                case "IDS_E_MoreThan64Ecg": { temp = "Mehr als 64 EVG an Port {0}"; break; };

                // Default button function.
                case "IDS_P_DefaultButtonAction": { temp = "Taster default Funktion"; break; };



                // Random timing properties come in min/max pairs: delay, on time, off time and
                // level.
                case "IDS_P_TimeDelayMin": { temp = "Minimale Verzögerung"; break; };
                case "IDS_P_TimeDelayMax": { temp = "Maximale Verzögerung"; break; };
                case "IDS_P_RandomDelay": { temp = "zufällige Verzögerung"; break; };

                case "IDS_P_RandomTimeOnMin": { temp = "Zufalls An-Zeit minimum"; break; };
                case "IDS_P_RandomTimeOnMax": { temp = "Zufalls An-Zeit maximum"; break; };
                case "IDS_P_RandomTimeOffMin": { temp = "Zufalls Aus-Zeit minimum"; break; };
                case "IDS_P_RandomTimeOffMax": { temp = "Zufalls Aus-Zeit maximum"; break; };

                case "IDS_P_RandomLevelMin": { temp = "Zufalls-Lichtwert minimum"; break; };
                case "IDS_P_RandomLevelMax": { temp = "Zufalls-Lichtwert maximum"; break; };

                // Mood letter D.
                case "IDS_V_Mood_D": { temp = "D"; break; };


                // Notice that device data is incomplete and the search must be repeated before
                // uploading.
                case "IDS_I_InvalidDeviceData": { temp = "Gerätedaten sind jetzt unvollständig - vor dem Hochladen der Konfiguration muss die Gerätesuche wiederholt werden."; break; };


                // Profiles E and F are named "Farbsequenz" (colour sequence), while A to D use
                // "RGB Profil". The same kind of setting therefore reads differently depending on
                // the letter.
                case "IDS_P_ColourSequenceMoodE": { temp = "Farbsequenz E"; break; };
                case "IDS_P_ColourSequenceMoodF": { temp = "Farbsequenz F"; break; };

                case "IDS_V_Mood_E": { temp = "E"; break; };
                case "IDS_V_Mood_F": { temp = "F"; break; };

                // 64 is again fixed text, here for coupler addresses; {0} is the port.
                case "IDS_E_MoreThan64Coupler": { temp = "Mehr als 64 Koppleradressen an Port {0}"; break; };

                // Calibration value errors.
                case "IDS_E_InvalidCalibrationValue": { temp = "Ungültiger Sensor Kalibrierungswert"; break; };
                case "IDS_I_InvalidCalibrationValue": { temp = "Ungültiger Kalibrierungswert. Bitte die anordnung des Sensors korrigieren."; break; };

                // Regulation start notice and the sequencer switch node.
                case "IDS_E_RegulationNotStarted": { temp = "Regelung wird nicht gestartet"; break; };

                case "IDS_N_ActionSwitchSequencerManager": { temp = "Sequenzersteuerung"; break; };

                // KNX datapoint sizes: 1 bit, 4 bit and 1 byte, plus a 1-bit status variant.
                case "IDS_P_Knx1BitBaosChannel": { temp = "1 Bit KNX Datenpunkt"; break; };
                case "IDS_P_Knx4BitBaosChannel": { temp = "4 Bit KNX Datenpunkt"; break; };
                case "IDS_P_Knx1ByteBaosChannel": { temp = "1 Byte KNX Datenpunkt"; break; };
                case "IDS_P_Knx1BitStatusBaosChannel": { temp = "1 Bit KNX Datenpunkt (status)"; break; };

                // A long yes/no question about merging devices found by search with project
                // devices.
                case "IDS_I_CleanUpEd2Change": { temp = "In dem Projekt wurden DALI Edition 2 Geräte nur mit verkürzter Seriennummer gespeichert. Sollen die gefundenen Geräte mit den Geräten aus dem Projekt zusammengeführt werden (basierend GTIN, Seriennummerfragment und Kurzadresse)?"; break; };

                // Repair function, simulation run-state notice and sun-follow node.
                case "IDS_L_RepairFunction": { temp = "Reperatur Funktion"; break; };

                case "IDS_I_SimulationEventsRunState": { temp = "Zur Simulation von Ereignissen muss sich der Controller im Run-Zustand befinden."; break; };

                case "IDS_N_ActionSunFollowLightList": { temp = "Sonnenlicht folgen"; break; };

                // Sensor value range properties, min and max.
                case "IDS_P_SensorValueMin": { temp = "Minimaler Sensorwert"; break; };
                case "IDS_P_SensorValueMax": { temp = "Maximaler Sensorwert"; break; };

                // Sun-follow start and stop.
                case "IDS_V_StartSunFollow": { temp = "Start Sonnenlicht folgen"; break; };
                case "IDS_V_StopSunFollow": { temp = "Stop Sonnenlicht folgen"; break; };

                // "Lampenfehler erkannt in" ends with "in", so the caller appends the location.
                case "IDS_E_LampFailureDetected": { temp = "Lampenfehler erkannt in"; break; };

                // Colour device type setup and missing-channel gear errors for red, green and
                // blue.
                case "IDS_L_ColorDeviceTypeSetUp": { temp = "Color Device Type - Geräteeinstellung"; break; };


                case "IDS_E_NoGearForRed": { temp = "Kein EVG für Rot ausgewählt"; break; };
                case "IDS_E_NoGearForGreen": { temp = "Kein EVG für Grün ausgewählt"; break; };
                case "IDS_E_NoGearForBlue": { temp = "Kein EVG für Blau ausgewählt"; break; };

                // Stop condition when the light is on and not reduced.
                case "IDS_V_StopSequenceIfLightOnAndNotScaled": { temp = "Stopp wenn Licht an und nicht abgesenkt"; break; };

                // Missing calibration, daylight profile and RGB profile errors.
                case "IDS_E_NoCalibration": { temp = "Regelung nicht kalibriert"; break; };
                case "IDS_E_NoDaylightSimulation": { temp = "Keine Lichtprofil ausgewählt"; break; };
                case "IDS_E_NoRgbSequence": { temp = "Keine RGB Profil ausgewählt"; break; };

                // Dimming curve property.
                case "IDS_P_DimmingCurve": { temp = "Dimm Kurve"; break; };

                // The key numbers follow IEC 62386 part numbers: part 207 is DALI device type 6
                // (LED) and part 209 is device type 8 (colour). That is why DT207 reads "Device
                // Type 6" and DT209 "Device Type 8 (TW)".
                case "IDS_L_GearParameter": { temp = "EVG Konfigurationsparameter"; break; };
                case "IDS_L_GearDT207Parameter": { temp = "EVG - Device Type 6 - Konfigurationsparameter"; break; };
                case "IDS_L_GearDT209Parameter": { temp = "EVG - Device Type 8 (TW) - Konfigurationsparameter"; break; };

                // UDP status repeat, twilight overflow and light on/off labels.
                case "IDS_P_RepeatUdpMessage": { temp = "UDP Statusnachricht wiederholen"; break; };

                case "IDS_E_OverflowTwilight": { temp = "Sensorüberlauf bevor das Licht ausgeschaltet werden kann"; break; };

                case "IDS_P_LightCanStayOff": { temp = "Licht kann aus bleiben"; break; };
                case "IDS_L_LightOn": { temp = "Licht an"; break; };
                case "IDS_L_LightOff": { temp = "Licht aus"; break; };

                // Automatic RGB creation. AutoMakeRgbResult needs {0}, the count: 3 gives "Anzahl
                // der neu erstellten Geräte: 3".
                case "IDS_M_AutoMakeRgb": { temp = "Automatisch RGB Geräte aus Mehrkanal-EVG erzeugen"; break; };
                case "IDS_L_AutoMakeRgbInfo": { temp = "Automatisch RGB Geräte aus noch nicht verwendeten Mehrkanal-EVG erzeugen"; break; };
                case "IDS_L_AutoMakeRgbResult": { temp = "Anzahl der neu erstellten Geräte: {0}"; break; };
                case "IDS_L_AutoMakeRgbNegativ": { temp = "Es wurden keine neuen RGB Geräte erzeugt"; break; };

                // Light sync, set last level, MAC address and swarm mode.
                case "IDS_P_LightSynchronisation": { temp = "Licht-Synchronisierung"; break; };

                case "IDS_V_SetLastLevel": { temp = "Letzten Lichtwert setzen"; break; };

                case "IDS_P_MacAddress": { temp = "MAC-Adresse"; break; };

                case "IDS_P_SwarmMode": { temp = "Swarm Mode"; break; };

                // Selection values by level or by reduced regulation.
                case "IDS_V_ByLevel": { temp = "Lichtwert"; break; };
                case "IDS_V_ByScaledRegulation": { temp = "Abgesenkte Regelung"; break; };

                // KNX light monitor type.
                case "IDS_T_KnxOutputLightMonitor": { temp = "KNX Licht Monitor"; break; };

                // Stored-level values and effect toggle.
                case "IDS_V_GoToLevelVariable": { temp = "Auf gepeicherten Lichtwert"; break; };
                case "IDS_V_ToggleLevelVariable": { temp = "Umschalten (gespeicherter Lichtwert)"; break; };
                case "IDS_V_StoreLevelVariableAndUpdate": { temp = "Lichtwert Speichern und Aktuallisieren"; break; };
                case "IDS_V_ToggleLevelEffect": { temp = "Umschalten (Effekt)"; break; };

                // Multi-switch node.
                case "IDS_N_ActionMultiSwitchLightList": { temp = "Mehrfach-Schalterfunktion"; break; };

                // Delete LAN connection menu and its confirmation question.
                case "IDS_M_DeleteLanConnection": { temp = "Gesamte LAN-Vernetzung löschen"; break; };

                case "IDS_Q_DeleteLanConnection": { temp = "Alle gespeicherten LAN Vernetzungsdaten löschen?"; break; };

                // Three switch slots, A to C. The next error states a maximum of three switches as
                // fixed text, matching these three keys.
                case "IDS_P_SwitchA": { temp = "Schalter A"; break; };
                case "IDS_P_SwitchB": { temp = "Schalter B"; break; };
                case "IDS_P_SwitchC": { temp = "Schalter C"; break; };

                case "IDS_E_ToManySwitches": { temp = "Zu viele Schalter (maximal 3 möglich)"; break; };

                // Timer date, multi-switch node and a notice about merged groupings.
                case "IDS_L_RtcSwitchDate": { temp = "Zeitschalter-Datum"; break; };

                case "IDS_N_MultiSwitch": { temp = "Mehrfachschalter"; break; };
                case "IDS_I_RemoveSimilarGroup": { temp = "Gleiche Gruppierung zusammengefasst in"; break; };

                // Advanced features label and change-function confirmation.
                case "IDS_L_AdvancedFeatures": { temp = "Erweiterte Funktionen"; break; };

                case "IDS_Q_ChangeFunction": { temp = "Funktion wirklich wechseln?"; break; };

                // Zone separator usage notices.
                case "IDS_I_UsedOutsideZoneSeparator": { temp = "Bereits außerhalb dieses Zonentrenners verwendet"; break; };
                case "IDS_I_UsedInZoneSeparator": { temp = "Bereits in einem Zonentrenner verwendet"; break; };

                // Switch synchronisation.
                case "IDS_P_SwitchSynchronisation": { temp = "Schalter-Synchronisierung"; break; };

                // Diagnostics bank labels: operating times and counters.
                case "IDS_P_GMB_MpcDriverOperationTime": { temp = "Gerät Betriebsstunden"; break; };
                case "IDS_P_GMB_MpcMainPowerUpCounter": { temp = "Gerät Einschalt-Zähler"; break; };

                case "IDS_P_GMB_MpcLampOnCount": { temp = "Lampe Einschalt-Zähler"; break; };
                case "IDS_P_GMB_MpcLampOperationTimeRelativ": { temp = "Relative Lampen Betriebsstunden"; break; };
                case "IDS_P_GMB_MpcLampOperationTime": { temp = "Lampen Betriebsstunden"; break; };

                // Input voltage, power and energy labels; the relative variant adds "Relativer".
                case "IDS_P_GMB_MpcDriverInputVoltage": { temp = "Gerät Eingangsspannung"; break; };
                case "IDS_P_GMB_MpcDriverInputPower": { temp = "Gerät Eingangsleistung"; break; };

                case "IDS_P_GMB_MpcDriverEnergyConsumption": { temp = "Gerät Energieverbrauch"; break; };
                case "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ": { temp = "Relativer Geräte-Energieverbrauch"; break; };

                // Bank categories keep the English "Valuable Data".
                case "IDS_C_Bank_ValuableData": { temp = "Valuable Data"; break; };
                case "IDS_C_Bank_ValuableDataError": { temp = "Valuable Data - Fehler"; break; };

                // Power factor, frequency and surge count.
                case "IDS_P_GMB_MpcPowerFactor": { temp = "Leistungsfaktor"; break; };
                case "IDS_P_GMB_MpcInputFrequency": { temp = "Netzfrequenz"; break; };
                case "IDS_P_GMB_MpcSurgeCount": { temp = "Anzahl der Surge Impulse"; break; };

                // Output voltage, current and maximum power.
                case "IDS_P_GMB_MpcOutputVoltage": { temp = "Ausgangsspannung"; break; };
                case "IDS_P_GMB_MpcOutputCurrent": { temp = "Ausgangsstrom"; break; };
                case "IDS_P_GMB_MpcMaxOutputPower": { temp = "Maximale Ausgangsleistung"; break; };

                // Every error has a paired count key that appends "Count" to the id and "-Zähler"
                // (counter) to the text. Example: ErrorUndervoltage gives "Unterspannungsfehler",
                // and ErrorUndervoltageCount gives "Unterspannungsfehler-Zähler".
                case "IDS_P_GMB_MpcErrorOverall": { temp = "Gerätefehler"; break; };
                case "IDS_P_GMB_MpcErrorOverallCount": { temp = "Gerätefehler-Zähler"; break; };

                case "IDS_P_GMB_MpcErrorUndervoltage": { temp = "Unterspannungsfehler"; break; };
                case "IDS_P_GMB_MpcErrorUndervoltageCount": { temp = "Unterspannungsfehler-Zähler"; break; };
                case "IDS_P_GMB_MpcErrorOvervoltage": { temp = "Überspannungsfehler"; break; };
                case "IDS_P_GMB_MpcErrorOvervoltageCount": { temp = "Überspannungsfehler-Zähler"; break; };

                case "IDS_P_GMB_MpcErrorOutputPowerLimit": { temp = "Ausgangsleistungsbegrenzung"; break; };
                case "IDS_P_GMB_MpcErrorOutputPowerLimitCount": { temp = "Ausgangsleistungsbegrenzung-Zähler"; break; };

                // Thermal derating and shutdown labels, each with its counter. Two shutdown
                // counter texts include a space after the hyphen, which is returned as written.
                case "IDS_P_GMB_MpcErrorThermalDerating": { temp = "Geräte Übertemperatur-Reduzierung"; break; };
                case "IDS_P_GMB_MpcErrorThermalDeratingCount": { temp = "Geräte Übertemperatur-Reduzierung-Zähler"; break; };
                case "IDS_P_GMB_MpcErrorThermalShutDown": { temp = "Geräte Übertemperatur-Abschaltung"; break; };
                case "IDS_P_GMB_MpcErrorThermalShutDownCount": { temp = "Geräte Übertemperatur- Abschaltung-Zähler"; break; };

                // Lamp errors follow the same error/counter pairing: general, short circuit, open
                // circuit, thermal derating and thermal shutdown.
                case "IDS_P_GMB_MpcErrorLamp": { temp = "Lampenfehler"; break; };
                case "IDS_P_GMB_MpcErrorLampCount": { temp = "Lampenfehler-Zähler"; break; };
                case "IDS_P_GMB_MpcErrorLampShortCircuit": { temp = "Lampenkurzschluss"; break; };
                case "IDS_P_GMB_MpcErrorLampShortCircuitCount": { temp = "Lampenkurzschluss-Zähler"; break; };
                case "IDS_P_GMB_MpcErrorLampOpenCircuit": { temp = "Offene Lampenleitung"; break; };
                case "IDS_P_GMB_MpcErrorLampOpenCircuitCount": { temp = "Offene Lampenleitung-Zähler"; break; };
                case "IDS_P_GMB_MpcErrorLampThermalDerating": { temp = "Lampen Übertemperatur-Reduzierung"; break; };
                case "IDS_P_GMB_MpcErrorLampThermalDeratingCount": { temp = "Lampen Übertemperatur-Reduzierung-Zähler"; break; };
                case "IDS_P_GMB_MpcErrorLampThermalShutDown": { temp = "Lampen Übertemperatur-Abschaltung"; break; };
                case "IDS_P_GMB_MpcErrorLampThermalShutDownCount": { temp = "Lampen Übertemperatur- Abschaltung-Zähler"; break; };

                // Driver and lamp temperature labels, including minimum, maximum and margin.
                case "IDS_P_GMB_MpcDriverTemperature": { temp = "Gerätetemperatur"; break; };
                case "IDS_P_GMB_MpcDriverMinTemperature": { temp = "Minimale Gerätetemperatur"; break; };
                case "IDS_P_GMB_MpcDriverMaxTemperature": { temp = "Maximale Gerätetemperatur"; break; };
                case "IDS_P_GMB_MpcDriverMinMarginTemperature": { temp = "Minimale Margin Gerätetemperatur"; break; };
                case "IDS_P_GMB_MpcLampTemperature": { temp = "Lampentemperatur"; break; };
                case "IDS_P_GMB_MpcLampMaxTemperature": { temp = "Maximale Lampentemperatur"; break; };

                // Constant lumen factor.
                case "IDS_P_GMB_MpcConstantLumenFactor": { temp = "Lumen Faktor"; break; };

                // Value status words: overflow, not available and not implemented.
                case "IDS_L_Overflow": { temp = "Überlauf"; break; };
                case "IDS_L_NotAvailable": { temp = "Nicht verfügbar"; break; };
                case "IDS_L_NotImplmented": { temp = "Nicht implementiert"; break; };

                // Failure flag per port A to D.
                case "IDS_P_FailurePort_A": { temp = "Fehler an Port A"; break; };
                case "IDS_P_FailurePort_B": { temp = "Fehler an Port B"; break; };
                case "IDS_P_FailurePort_C": { temp = "Fehler an Port C"; break; };
                case "IDS_P_FailurePort_D": { temp = "Fehler an Port D"; break; };

                // Port and swarm categories; VisibleSwarm repeats "Schwarmfunktion".
                case "IDS_C_Ports": { temp = "Ports"; break; };

                case "IDS_C_Swarm": { temp = "Schwarmfunktion"; break; };

                case "IDS_P_VisibleSwarm": { temp = "Schwarmfunktion"; break; };

                // Level-to-relay node.
                case "IDS_N_ActionLeadingLevelRelay": { temp = "Lichtwert zu Relais"; break; };

                // Two numbered ranges; a third range has no key here.
                case "IDS_C_Range1": { temp = "Bereich 1"; break; };
                case "IDS_C_Range2": { temp = "Bereich 2"; break; };

                // Valuable-data visibility is labelled "Cloud/IoT".
                case "IDS_P_VisibleValuableData": { temp = "Cloud/IoT"; break; };

                // Weekday and time settings for switching on, then for switching off.
                case "IDS_P_WeekMaskOn": { temp = "Wochentage - An"; break; };
                case "IDS_P_TimeOn": { temp = "Uhrzeit - An"; break; };

                case "IDS_P_WeekMaskOff": { temp = "Wochentage - Aus"; break; };
                case "IDS_P_TimeOff": { temp = "Uhrzeit - Aus"; break; };

                // Failure options: lamp failure, missing gear, or both.
                case "IDS_V_LampFailure": { temp = "Lampenfehler"; break; };
                case "IDS_V_MissingGear": { temp = "Fehlendes EVG"; break; };
                case "IDS_V_LampFailureAndMissingGear": { temp = "Lampenfehler und fehlendes EVG"; break; };

                // The timer label names its two ranges in the text.
                case "IDS_L_RtcSwitch2Date": { temp = "Zeitschalter - 2 Bereiche"; break; };

                // Start date and sensor value labels.
                case "IDS_P_DateStart": { temp = "Datum - Ab"; break; };

                case "IDS_P_SensorValue": { temp = "Sensorwert"; break; };

                // Unsupported press errors: double, long and short.
                case "IDS_E_DoublePushNotSupported": { temp = "Doppeldruck nicht unterstützt"; break; };
                case "IDS_E_LongPushNotSupported": { temp = "Langdruck nicht unterstützt"; break; };
                case "IDS_E_ShortPushNotSupported": { temp = "Kurzdruck nicht unterstützt"; break; };

                // Zone separator initial-state category.
                case "IDS_C_CaseStart": { temp = "Zonentrenner - Anfangszustand"; break; };

                // Vendor-specific device category.
                case "IDS_C_RealDeviceEcu": { temp = "e:cue Gerät"; break; };

                // Exception days flag and list, then the location label.
                case "IDS_P_ExceptionDaysEnable": { temp = "Ausnahmetage aktiviert"; break; };
                case "IDS_P_ExceptionDays": { temp = "Ausnahmetage"; break; };

                case "IDS_L_Location": { temp = "Standort"; break; };

                // Ignore on/off, no suitable gear, and master-level regulation values.
                case "IDS_P_IgnoreOnOff": { temp = "Licht An/Aus ignorieren"; break; };

                case "IDS_I_NoSuitableGear": { temp = "Kein geeignetes EVG vorhanden"; break; };

                case "IDS_V_GoToMasterLevelRegulation": { temp = "Auf Master-Lichtwert/Regelung"; break; };
                case "IDS_V_ToggleMasterLevelRegulation": { temp = "Toggle (Master-Lichtwert/Regelung)"; break; };
                // Error for combining several functions with a time switch.
                case "IDS_E_DoubleTimeSwitchAction": { temp = "Kombination mehrerer Funktionen mit Zeitschaltfunktion"; break; };

                // OEM luminaire data labels: format version, power, flux, colour temperature and
                // rendering index, lifetimes, switching cycles, power alarm threshold and input
                // voltage limits.
                case "IDS_P_OemContentFormatVersion": { temp = "Inhaltsformatversion"; break; };
                case "IDS_P_OemMaximumInputPower": { temp = "Maximale Nenneingangsleistung"; break; };
                case "IDS_P_OemInitialLuminousFlux": { temp = "Anfangslichtstrom"; break; };
                case "IDS_P_OemColourTemperature": { temp = "Farbtemperatur"; break; };
                case "IDS_P_OemColourRenderingIndex": { temp = "Farbwiedergabeindex"; break; };
                case "IDS_P_OemExpectedLiftimeLighSource": { temp = "Mittlere Nutzungsdauer der Lichtquelle"; break; };
                case "IDS_P_OemExpectedLiftimeBallast": { temp = "Erwartete Lebensdauer der Lichtquelle (abrupte Ausfälle)"; break; };
                case "IDS_P_OemMaxSwitchingCycles": { temp = "Maximal zulässige Schalt-/Dimmzyklen für die Lichtquelle"; break; };
                case "IDS_P_OemInputPowerError": { temp = "Schwelle der nominalen Eingangsleistungsabweichung für Alarm"; break; };
                case "IDS_P_OemMinInputAcVoltage": { temp = "Minimal zulässige Eingangsspannung der Leuchte"; break; };
                case "IDS_P_OemMaxInputAcVoltage": { temp = "Maximal zulässige Eingangsspannung der Leuchte"; break; };
                // Request to repeat the gear search.
                case "IDS_I_SearchGearAgain": { temp = "Bitte die EVG Gerätesuche wiederholen"; break; };

                // Fixture, luminaire, object function and data type labels.
                case "IDS_P_OemFixtureIdentification": { temp = "Geräteidentifikation"; break; };

                case "IDS_P_LuminaireTitle": { temp = "Leuchtentitel"; break; };

                case "IDS_P_ObjectFunction": { temp = "Objektfunktion"; break; };
                case "IDS_P_DataType": { temp = "Datentyp"; break; };

                // KNX interface labels.
                case "IDS_L_KnxBaos": { temp = "KNX-Schnittstelle"; break; };
                case "IDS_L_KnxBaosActualState": { temp = "Aktueller KNX-Schnittstellen Status"; break; };

                // Memory bank label.
                case "IDS_L_MemoryBank": { temp = "Speicherbank"; break; };


                // Configuration data notices. ConfigurationDataFolder needs {0}, the folder path.
                case "IDS_I_NoValidConfigurationData": { temp = "Keine gültigen Konfigurationsdaten vorhanden"; break; };

                case "IDS_I_ConfigurationDataFolder": { temp = "Konfigurationsdaten werden im Verzeichnis {0} automatisch archiviert"; break; };

                // KNX percent input.
                case "IDS_T_KnxInputPercent": { temp = "KNX Eingang Prozent"; break; };

                // Two-sentence instruction about gear marked with a crown and about central
                // functions.
                case "IDS_I_CrownFunction": { temp = "EVG mit Krönchen nur für optisch überlappende Gruppen verwenden. Für Zentralfunktionen die Eingabegeräte mehrfach verwenden."; break; };
                case "IDS_I_NoEcgUsed": { temp = "Es werden keine DALI EVGs verwendet"; break; };

                // Function-type and double-use errors, then the single word "Nicht".
                case "IDS_E_ConnectionTypeExisting": { temp = "Funktionstyp darf nur einmal vorhanden sein"; break; };

                case "IDS_E_FunctionDoubleUse": { temp = "Funktion darf nicht mehrfach verwendet werden"; break; };

                case "IDS_L_Not": { temp = "Nicht"; break; };

                // Manufacturer id, KNX percent function, view and profile menus, and moving to
                // another view.
                case "IDS_P_ManufactorId": { temp = "Hersteller ID"; break; };

                case "IDS_N_ActionKnxPercentLightList": { temp = "KNX Prozent Funktion"; break; };

                case "IDS_M_AddView": { temp = "View hinzufügen"; break; };

                case "IDS_M_EditUserProfil": { temp = "Benutzerprofil ändern"; break; };
                case "IDS_M_MoveToOtherView": { temp = "In eine anderen View verschieben"; break; };

                // FeatureNotSet needs {0}, the feature name. The rest of the message says upload
                // is impossible and refers to service.
                case "IDS_E_DeviceConfiguration": { temp = "Probleme wärend der Gerätekonfiguration"; break; };
                case "IDS_E_FeatureNotSet": { temp = "Feature {0} ist im Controller nicht aktiviert. Hochladen nicht möglich. Bitte kontaktieren Sie den SYROVIO-Service."; break; };

                // Messages for KNX datapoints that are not set, one for each datapoint size.
                case "IDS_P_Knx1BitBaosNotSet": { temp = "1 Bit KNX Datenpunkt nicht gesetzt"; break; };
                case "IDS_P_Knx4BitBaosNotSet": { temp = "4 Bit KNX Datenpunkt nicht gesetzt"; break; };
                case "IDS_P_Knx1ByteBaosNotSet": { temp = "1 Byte KNX Datenpunkt nicht gesetzt"; break; };

                // Connection-lost and upload-error messages with several sentences each.
                case "IDS_E_LostConnection": { temp = "Verbindung zum Controller verloren. Bitte die Verbindung erneut herstellen."; break; };
                case "IDS_E_UploadError": { temp = "Fehler beim Hochladen Bitte überprüfen Sie die Verbindung zum Controller. Entfernen sie das USB Kabel und unterbrechen sie die Netzversorgung des Controllers. Starten Sie die PC-Software neu."; break; };

                // Feature activation labels, including the unlock code "Freischaltcode".
                case "IDS_L_DoActivate": { temp = "Aktivieren"; break; };
                case "IDS_L_Feature": { temp = "Feature"; break; };
                case "IDS_L_Registrykey": { temp = "Freischaltcode"; break; };
                case "IDS_P_VisibleRgbw": { temp = "RGBW"; break; };

                // Device feature, white gear error and KNX interface selection.
                case "IDS_L_DeviceFeature": { temp = "Geräte Feature"; break; };

                case "IDS_E_NoGearForWhite": { temp = "Kein EVG für Weiß ausgewählt"; break; };

                case "IDS_L_KnxBaosSelect": { temp = "KNX-Schnittstelle auswählen"; break; };

                // Duplicate device name error asking for a unique title.
                case "IDS_E_DuplicateDeviceName": { temp = "Doppelter Gerätetitel erkannt! Bitte benennen Sie das Gerät in einen eindeutigen Titel um."; break; };

                // Discard changes question and filter labels for items not renamed, not grouped or
                // not merged.
                case "IDS_L_DiscardChanges": { temp = "Änderungen verwerfen?"; break; };
                case "IDS_P_StartUpSynchronize": { temp = "Anfangs-Synchronisierung"; break; };
                case "IDS_L_FilterNotRenamed": { temp = "Nicht umbenannt"; break; };
                case "IDS_L_FilterNotGrouped": { temp = "Nicht gruppiert"; break; };
                case "IDS_L_FilterNotMerged": { temp = "Nicht ersetzt"; break; };
                case "IDS_L_FilterSingleInput": { temp = "Einzel-Eingang"; break; };
                case "IDS_L_FilterDevice": { temp = "Gerät"; break; };
                // Version texts need {0}, a firmware version string, such as "Aktuelle
                // Firmware-Version 1.2".
                case "IDS_L_UpdateToVersion": { temp = "Aktuallisierung auf Firmware-Version {0}"; break; };
                case "IDS_L_UpdatePresentVersion": { temp = "Aktuelle Firmware-Version {0}"; break; };
                case "IDS_L_UpdateNotPossible": { temp = "Fehler, Update nicht möglich."; break; };
                case "IDS_L_UpdateNoDevice": { temp = "Kein DALI Professional vorhanden. Aktualisierung nicht möglich."; break; };
                // The angle-bracketed names repeat the captions of IDS_B_StartUpdate ("Update
                // starten") and IDS_B_Close ("Schließen"). If those captions change, these texts
                // no longer name the buttons the user sees unless they are edited too.
                case "IDS_L_PressStart": { temp = "Drücken Sie auf <Update starten>, um den Vorgang zu starten"; break; };
                case "IDS_L_PressCloseExit": { temp = "Drücken Sie <Schließen> zum beenden..."; break; };
                // Update progress and completion texts; UpdateDone tells the user to unplug USB to
                // restart the device.
                case "IDS_L_UpdateInProgress": { temp = "Aktualisierung läuft"; break; };
                case "IDS_L_UpdateTransfer": { temp = "Daten werden übertragen, bitte warten..."; break; };
                case "IDS_L_UpdateInstall": { temp = "Update wird installiert, bitte warten..."; break; };
                case "IDS_L_UpdateDone": { temp = "Aktualisierung abgeschlossen, bitte trennen Sie DALI Professional von USB, um das Gerät neu zu starten."; break; };
                // These option keys mostly return their own English names unchanged, such as
                // "MemoryBankConfigClone". A hit on one of them still returns that text, and such
                // a hit looks the same as a miss on the outside; only the resolved flag tells them
                // apart.
                case "IDS_P_SendConfigurationCommandsAllowed": { temp = "Konfiguration Kommandos senden erlaubt"; break; };
                case "IDS_P_MemoryBankConfigClone": { temp = "MemoryBankConfigClone"; break; };
                case "IDS_P_BroadcastDevice": { temp = "BroadcastDevice"; break; };
                case "IDS_P_SimulateBehavior": { temp = "SimulateBehavior"; break; };
                case "IDS_P_AnalyseStatusByte": { temp = "AnalyseStatusByte"; break; };
                case "IDS_P_HighByteSensitive16Bit": { temp = "HighByteSensitive16Bit"; break; };
                // StartWithOne is one of the few in this block with German text: DALI addresses
                // begin with 1.
                case "IDS_P_StartWithOne": { temp = "DALI Adressen beginnen mit 1"; break; };
                case "IDS_P_DeleteChannelWithoutPlugPlayType": { temp = "DeleteChannelWithoutPlugPlayType"; break; };
                case "IDS_P_GenerateAutoTitel": { temp = "GenerateAutoTitel"; break; };
                case "IDS_P_UseLan": { temp = "UseLan"; break; };
                case "IDS_P_UseProtocol": { temp = "UseProtocol"; break; };
                case "IDS_P_AutoResetReplayAnalyse": { temp = "AutoResetReplayAnalyse"; break; };
                case "IDS_P_DisableApplicationAutoConnection": { temp = "DisableApplicationAutoConnection"; break; };
                case "IDS_P_WriteDataBuffered": { temp = "WriteDataBuffered"; break; };
                case "IDS_P_CalculateWith60Hz": { temp = "CalculateWith60Hz"; break; };
                case "IDS_P_DontScanPlugPlayTypeZero": { temp = "DontScanPlugPlayTypeZero"; break; };
                case "IDS_P_DefaultLevelPhysMin": { temp = "DefaultLevelPhysMin"; break; };
                case "IDS_P_ByteControlLevelShow": { temp = "ByteControlLevelShow"; break; };
                // Colour sequence and light profile editing, daylight saving and location preview
                // labels.
                case "IDS_L_ColourSequences": { temp = "Farbsequenzen"; break; };
                case "IDS_L_EditColourSequences": { temp = "Farbsequenzen ändern"; break; };
                case "IDS_L_EditDaylightSimulations": { temp = "Lichtprofil ändern"; break; };
                case "IDS_L_FlagDaylightSaving": { temp = "Sommerzeit (April - September)"; break; };
                case "IDS_L_LocationPreview": { temp = "Standort Vorschau"; break; };
                case "IDS_L_Preview": { temp = "Vorschau"; break; };
                // RGBW app, broadcast icon category and maintenance visibility.
                case "IDS_T_AppRgbw": { temp = "App RGBW"; break; };
                case "IDS_C_BroadcastIcon": { temp = "Broadcast Port (über Icon aktivieren)"; break; };
                case "IDS_P_VisibleMaintenance": { temp = "Wartungsfunktionen"; break; };
                // Deactivated device error and master-light condition node.
                case "IDS_E_DeviceDeactivated": { temp = "Gerät ist nicht aktiviert"; break; };
                case "IDS_N_ActionLeadingLevelEnableCondition": { temp = "Masterlicht aktiviert Funktion"; break; };
                // Communication check menu and RGBW nodes.
                case "IDS_M_CheckCommunication": { temp = "Kommunikation überprüfen"; break; };
                case "IDS_N_ActionButtonSliderRgbwLightList": { temp = "Button & Slider & RGB"; break; };
                case "IDS_N_AppRgbw": { temp = "App RGBW"; break; };
                // KNX blind output and offline addressing labels.
                case "IDS_T_KnxOutputBlind": { temp = "KNX Jalousie"; break; };
                case "IDS_P_VisibleOfflineAddressing": { temp = "Virtuelle Geräte adressieren"; break; };
                // Preselect port and reserved short address.
                case "IDS_P_PreselectPort": { temp = "Gerät Vorauswahl"; break; };
                case "IDS_P_PreselectShortAddress": { temp = "Reservierte Kurzadresse"; break; };
                case "IDS_P_ColorMode": { temp = "Farbmode"; break; };
                // Needs {0}, the port; the same pattern recurs for inputs further down.
                case "IDS_E_ToManyPreselectGears": { temp = "Zu viele für Port {0} vorausgewählte virtuelle EVGs"; break; };
                // KNX blind datapoints: up/down and stop, then up and down values.
                case "IDS_P_Knx1BitUpDownBaosChannel": { temp = "1 Bit BKNX Datenpunkt (Hoch/Runter)"; break; };
                case "IDS_P_Knx1BitStopBaosChannel": { temp = "1 Bit KNX Datenpunkt (Stopp)"; break; };
                case "IDS_V_Up": { temp = "Hoch"; break; };
                case "IDS_V_Down": { temp = "Runter"; break; };
                // KNX blind action nodes for switch and button.
                case "IDS_N_ActionSwitchKnxBlind": { temp = "Schalter KNX Rollladen Funktion"; break; };
                case "IDS_N_ActionButtonKnxBlind": { temp = "Taster KNX Jalousie Funktion"; break; };
                // DALI communication check, settings, and KNX interface search.
                case "IDS_M_CheckDaliCommunication": { temp = "DALI Kommunikation überprüfen"; break; };
                case "IDS_M_Settings": { temp = "Einstellungen"; break; };
                case "IDS_L_KnxBaosSearch": { temp = "KNX-Interface Suche"; break; };
                // KNX 1-byte datapoints for position and slat, each with a status variant.
                case "IDS_P_Knx8BitPositionBaosChannel": { temp = "1 Byte KNX Datenpunkt (Position)"; break; };
                case "IDS_P_Knx8BitLamelleBaosChannel": { temp = "1 Byte KNX Datenpunkt (Lamellenposition)"; break; };
                case "IDS_P_Knx8BitPositionFeedbackBaosChannel": { temp = "1 Byte KNX Datenpunkt (Position Status)"; break; };
                case "IDS_P_Knx8BitLamelleFeedbackBaosChannel": { temp = "1 Byte KNX Datenpunkt (Lamellenposition Status)"; break; };
                // These three keys have no prefix and differ from IDS_P_Position and IDS_P_Lamella
                // only in that. Both forms return the same texts.
                case "Position": { temp = "Position"; break; };
                case "Lamella": { temp = "Lamellenposition"; break; };
                case "PositionLamella": { temp = "Position und Lamellenposition"; break; };
                case "IDS_P_Position": { temp = "Position"; break; };
                case "IDS_P_Lamella": { temp = "Lamellenposition"; break; };
                // Slat enable, project reload notice, KNX scene function, input and scene number.
                case "IDS_P_LamellaEnable": { temp = "Lamellen"; break; };
                case "IDS_L_ProjectReload": { temp = "Das Projekt muss neu geladen werden"; break; };
                case "IDS_N_ActionKnxSceneLightList": { temp = "KNX Szene Funktion"; break; };
                case "IDS_T_KnxInputScene": { temp = "KNX Eingang Szene"; break; };
                case "IDS_P_SceneNumber": { temp = "KNX Szene Nummer"; break; };
                // {0} is the port, as in the gear variant above.
                case "IDS_E_ToManyPreselectInputs": { temp = "Zu viele für Port {0} vorausgewählte virtuelle Inpus"; break; };
                // Delete questions for a whole device and for the other inputs of a coupler.
                case "IDS_Q_DeleteCoupler": { temp = "Das gesamte Gerät soll entfernt werden?"; break; };
                case "IDS_Q_DeleteCouplerOrInput": { temp = "Sollen auch die anderen Eingänge des Kopplers gelöscht werden?"; break; };
                // KNX interface errors. BaosNoSearchUdp names UDP port 3671 as fixed text inside
                // the message, not as a placeholder, so it cannot be filled in at run time.
                case "IDS_E_BaosComError": { temp = "Fehler in der Kommunikation mit dem Gerät."; break; };
                case "IDS_E_BaosConnectError": { temp = "Es kann keine Verbindung zum Gerät hergestellt werden."; break; };
                case "IDS_E_BaosInvalidIpAddress": { temp = "IP-Adresse nicht gültig."; break; };
                case "IDS_E_BaosIpAddressChanged": { temp = "Die IP-Adresse wurde geändert."; break; };
                case "IDS_E_BaosIsChanged": { temp = "Gerät wurde geändert."; break; };
                case "IDS_E_BaosNoDevice": { temp = "Kein Gerät gefunden."; break; };
                case "IDS_E_BaosNoSearchUdp": { temp = "UDP-Kommunikation (Port 3671) zur Gerätesuche kann nicht gestartet werden."; break; };
                // Sequencer editor and last-function delete question.
                case "IDS_L_SequencerEditor": { temp = "Ablaufsteuerung Editor"; break; };
                case "IDS_Q_DeleteLastIsSequence": { temp = "Letzte Funktion für diesen Ausgang in dieser Ablaufsteuerung. Wirklich löschen?"; break; };
                // Two-sentence notice that the regulation dialog does not suit light combinations.
                case "IDS_E_RegulationDialogNoUsable": { temp = "Der Regelungs-Dialog ist für Licht-Kombinationen (TW, RGB, RGBW) nicht geeignet. Bitte den Sensor-Kalibrierungs Dialog verwenden."; break; };
                // Dim-to-warm property and level value, effect restart and simplified tests.
                case "IDS_P_DimToWarm": { temp = "Dim nach warm"; break; };
                case "IDS_V_GoToLevelDimToWarm": { temp = "Lichtwert (dim nach warm)"; break; };
                case "IDS_V_RestartEffect": { temp = "Neustart Effekt"; break; };
                case "IDS_P_SimplifyTestFunction": { temp = "Vereinfachte Testfunktionen"; break; };
                // KNX motion input, variable and value properties, and connect-output-first error.
                case "IDS_T_KnxInputMotion": { temp = "KNX Eingang Bewegung"; break; };
                case "IDS_P_Variable": { temp = "Variable"; break; };
                case "IDS_P_Value": { temp = "Wert"; break; };
                case "IDS_E_OutputConnectFirst": { temp = "Zuerst zu einem Ausgang verbinden"; break; };
                // IoT category and automatic PIR LAN sender menu.
                case "IDS_C_IOT": { temp = "IoT"; break; };
                case "IDS_M_AutoMakePirLanSender": { temp = "Automatisch IoT Bewegungssensor LAN Ausgänge erzeugen"; break; };
                // Running time and blind start/stop values.
                case "IDS_P_TimeRunning": { temp = "Laufzeit"; break; };
                case "IDS_V_UpStartStop": { temp = "Hoch (Start/Stopp)"; break; };
                case "IDS_V_DownStartStop": { temp = "Runter (Start/Stopp)"; break; };
                // Motion blocking time and two-channel special mode.
                case "IDS_P_MotionBlockingTime": { temp = "Bewegungsblockierungszeit"; break; };
                case "IDS_P_TwoChannelSpecialModus": { temp = "Zwei Kanal Sondermodus"; break; };
                // Combined removal question that repeats the function-delete notice.
                case "IDS_Q_WithRemoveFunctionDelete": { temp = "Gerät wirklich entfernen? Die Funktion wird gelöscht."; break; };
                // Driver reference temperature, command transfer and long-press blind values.
                case "IDS_P_OemInternalDriverRefTemp": { temp = "Interne Treiber reference Temperatur"; break; };
                case "IDS_L_TransmitCommands": { temp = "Kommandos übertragen"; break; };
                case "IDS_V_UpLongPress": { temp = "Hoch (Langdruck)"; break; };
                case "IDS_V_DownLongPress": { temp = "Runter (Langdruck)"; break; };
                // Damaged button-coupler error asking to replace the device.
                case "IDS_E_DamagedButtonCoupler": { temp = "Beschädigter Tasterkoppler mit zerstörten Gerätedaten. Bitte Gerät austauschen."; break; };
                // Merge menu, KNX blind node and zone separator start node.
                case "IDS_M_MergeEcu": { temp = "e:bus GlassTouch zusammenführen"; break; };
                case "IDS_N_ActionImpulsKnxBlind": { temp = "KNX Rolladen Funktion"; break; };
                case "IDS_N_ActionCaseStart": { temp = "Zonentrenner Anfang"; break; };
                // Advanced gear properties, auto-open and general property labels.
                case "IDS_L_AdvancedEcgProperties": { temp = "Erweiterte EVG Eigenschaften für Cloud Anwendungen"; break; };
                case "IDS_P_AutoOpenLastFile": { temp = "Automatisch letztes File öffnen"; break; };
                case "IDS_L_GeneralProperties": { temp = "Allgemeine Eigenschaften"; break; };
                // State, zone separator and door wizard labels. SwitchDoor needs {0}, the door
                // number: 2 gives "Schalter Tür 2".
                case "IDS_T_State": { temp = "Zustand"; break; };
                case "IDS_L_NoZoneSeperator": { temp = "Kein Zonentrenner"; break; };
                case "IDS_L_NumberOfDoors": { temp = "Anzahl der Türen"; break; };
                case "IDS_L_StartWizard": { temp = "Wizard starten"; break; };
                case "IDS_L_SwitchDoor": { temp = "Schalter Tür {0}"; break; };
                case "IDS_L_ZoneSeparatorWizard": { temp = "Zonentrenner Wizard"; break; };
                // State variable switch and function nodes.
                case "IDS_N_ActionSwitchStateVariableContol": { temp = "Schalter Zustandsvariable"; break; };
                case "IDS_N_ActionStateVariableLightList": { temp = "Zustandsvariable Funktion"; break; };
                // Notice that existing gear on the affected ports is removed from the
                // configuration.
                case "IDS_I_DeleteRealGears": { temp = "Existierende EVG werden an den betreffenden Ports aus der Konfiguration entfernt."; break; };
                // Broadcast ports, device missing or not answering, and state variable labels.
                case "IDS_L_BroadcastPorts": { temp = "Broadcast EVG Ports"; break; };
                case "IDS_L_DeviceMissing": { temp = "Gerät fehlt"; break; };
                case "IDS_L_NoAnswerFromDevice": { temp = "Keine Antwort vom Gerät"; break; };
                case "IDS_L_StateVariable": { temp = "Zustandsvariable"; break; };
                case "IDS_L_StateVariables": { temp = "Zustandsvariablen"; break; };
                // Wrong value, synchronisation, state count and state value.
                case "IDS_L_WrongValue": { temp = "Falscher Wert"; break; };
                case "IDS_P_Synchronization": { temp = "Synchronisieren"; break; };
                case "IDS_P_StateCount": { temp = "Anzahl der Zustände"; break; };
                case "IDS_P_StateValue": { temp = "Zustandswert"; break; };
                // KNX regulation node and light-level input.
                case "IDS_N_ActionKnxRegulationLightList": { temp = "Regelung"; break; };
                case "IDS_T_KnxInputLightlevel": { temp = "KNX Eingang Lichtwert"; break; };
                // 2-byte KNX datapoint and its not-set text.
                case "IDS_P_Knx2ByteBaosChannel": { temp = "2 Byte KNX Datenpunkt"; break; };
                case "IDS_P_Knx2ByteBaosNotSet": { temp = "1 Byte Datenpunkt nicht gesetzt"; break; };
                // Simulation buttons for motion and switching.
                case "IDS_B_SimulateMotion": { temp = "Bewegung simulieren"; break; };
                case "IDS_B_SimulateSwitchOn": { temp = "Einschalten simulieren"; break; };
                case "IDS_B_SimulateSwitchOff": { temp = "Ausschalten simulieren"; break; };
                // LAN-related simulation and test mode labels.
                case "IDS_L_OverLan": { temp = "Über LAN"; break; };
                case "IDS_L_SimulationNoLan": { temp = "Simulation ( keine LAN Verbindung )"; break; };
                case "IDS_L_TestMode": { temp = "Test Mode"; break; };
                // Targets for a value: the whole group or a single gear.
                case "IDS_V_ToLightList": { temp = "Lichtfunktion zur ganzen Gruppe"; break; };
                case "IDS_V_ToSingleGear": { temp = "Monitorfunktion zu Einzel-EVG"; break; };
                // KNX button function node.
                case "IDS_N_ActionKnxButtonLightList": { temp = "KNX Tasterfunktion"; break; };
                // Levels and colour temperatures assigned to the sensor value extremes.
                case "IDS_P_LevelMinSensor": { temp = "Lichtwert für minimalen Sensorwert"; break; };
                case "IDS_P_LevelMaxSensor": { temp = "Lichtwert für maximalen Sensorwert"; break; };
                case "IDS_P_ColourTempMinSensor": { temp = "Farbtemperatur für minimalen Sensorwert"; break; };
                case "IDS_P_ColourTempMaxSensor": { temp = "Farbtemperatur für maximalen Sensorwert"; break; };
                // Value words for level and colour temperature.
                case "IDS_V_LightLevel": { temp = "Lichtwert"; break; };
                case "IDS_V_ColourTemperatur": { temp = "Farbtemperatur"; break; };
                // State query label, then curve table options.
                case "IDS_L_CheckState": { temp = "Zustand abfragen"; break; };
                case "IDS_V_Table": { temp = "Tabelle"; break; };
                case "IDS_V_TableDraroria": { temp = "Draroria Kurve"; break; };
                // No DALI voltage during configuration.
                case "IDS_L_ForUploadNoDaliVoltage": { temp = "Keine DALI-Spannung während der Steuerungskonfiguration"; break; };
                // Stop value.
                case "IDS_V_Stop": { temp = "Stopp"; break; };
                // Light profiles E to O extend the A to D entries above, giving fifteen letters in
                // total; a sixteenth letter has no key and reaches default.
                case "IDS_P_DaylightSimulationMoodE": { temp = "Lichtprofil E"; break; };
                case "IDS_P_DaylightSimulationMoodF": { temp = "Lichtprofil F"; break; };
                case "IDS_P_DaylightSimulationMoodG": { temp = "Lichtprofil G"; break; };
                case "IDS_P_DaylightSimulationMoodH": { temp = "Lichtprofil H"; break; };
                case "IDS_P_DaylightSimulationMoodI": { temp = "Lichtprofil I"; break; };
                case "IDS_P_DaylightSimulationMoodJ": { temp = "Lichtprofil J"; break; };
                case "IDS_P_DaylightSimulationMoodK": { temp = "Lichtprofil K"; break; };
                case "IDS_P_DaylightSimulationMoodL": { temp = "Lichtprofil L"; break; };
                case "IDS_P_DaylightSimulationMoodM": { temp = "Lichtprofil M"; break; };
                case "IDS_P_DaylightSimulationMoodN": { temp = "Lichtprofil N"; break; };
                case "IDS_P_DaylightSimulationMoodO": { temp = "Lichtprofil O"; break; };
                // Mood letters G to O extend A to F above. Each text is just the letter.
                case "IDS_V_Mood_G": { temp = "G"; break; };
                case "IDS_V_Mood_H": { temp = "H"; break; };
                case "IDS_V_Mood_I": { temp = "I"; break; };
                case "IDS_V_Mood_J": { temp = "J"; break; };
                case "IDS_V_Mood_K": { temp = "K"; break; };
                case "IDS_V_Mood_L": { temp = "L"; break; };
                case "IDS_V_Mood_M": { temp = "M"; break; };
                case "IDS_V_Mood_N": { temp = "N"; break; };
                case "IDS_V_Mood_O": { temp = "O"; break; };
                // Next mood and configuration check labels.
                case "IDS_V_EffectNextMood": { temp = "Nächste Effektstimmung"; break; };
                case "IDS_L_CheckConfiguration": { temp = "Konfiguration überprüfen"; break; };
                // Memory-bank categories 202 and 203; the bank number appears both in the key and
                // in the text.
                case "IDS_C_Bank_Bank202": { temp = "Bank 202 (Stromverbrauch)"; break; };
                case "IDS_C_Bank_Bank203": { temp = "Bank 203 (Scheinleistung)"; break; };
                // Apparent energy and power fields, each with scale and full variants.
                case "IDS_P_GMB_DriverApparentEnergyConsumption": { temp = "Gerät Energieverbrauch (Scheinleistung)"; break; };
                case "IDS_P_GMB_DriverInputApparentPower": { temp = "Gerät Eingangsscheinleistung"; break; };
                case "IDS_P_GMB_DriverEnergyConsumptionScale": { temp = "Gerät Energieverbrauch - Skalierungsfaktor"; break; };
                case "IDS_P_GMB_DriverEnergyConsumptionFull": { temp = "Gerät Energieverbrauch - Full"; break; };
                case "IDS_P_GMB_DriverInputPowerScale": { temp = "Gerät Eingangsleistung - Skalierungsfaktor"; break; };
                case "IDS_P_GMB_DriverInputPowerFull": { temp = "Gerät Eingangsleistung - Full"; break; };
                // KNX error output.
                case "IDS_T_KnxOutputError": { temp = "KNX Fehler"; break; };
                // Bank categories 204 to 207 for load consumption, gear diagnostics, lamp
                // diagnostics and luminaire maintenance.
                case "IDS_C_Bank_Bank204": { temp = "Bank 204 (Stromverbrauch Lastseite)"; break; };
                case "IDS_C_Bank_Bank205": { temp = "Bank 205 (EVG Diagnose und  Wartung)"; break; };
                case "IDS_C_Bank_Bank206": { temp = "Bank 206 (Lampe Diagnose und Wartung)"; break; };
                case "IDS_C_Bank_Bank207": { temp = "Bank 207 (Leuchten Wartungsdaten)"; break; };
                // Scale and full variants of the apparent energy and power fields.
                case "IDS_P_GMB_DriverApparentEnergyConsumptionScale": { temp = "Gerät Energieverbrauch (Scheinleistung) - Skalierungsfaktor"; break; };
                case "IDS_P_GMB_DriverApparentEnergyConsumptionFull": { temp = "Gerät Energieverbrauch (Scheinleistung) - Full"; break; };
                case "IDS_P_GMB_DriverInputApparentPowerScale": { temp = "Gerät Eingangsscheinleistung - Skalierungsfaktor"; break; };
                case "IDS_P_GMB_DriverInputApparentPowerFull": { temp = "Gerät Eingangsscheinleistung - Full"; break; };
                // Load energy and output power fields with scale and full variants.
                case "IDS_P_GMB_LoadEnergyConsumptionScale": { temp = "Last Energieverbrauch - Skalierungsfaktor"; break; };
                case "IDS_P_GMB_LoadEnergyConsumption": { temp = "Last Energieverbrauch"; break; };
                case "IDS_P_GMB_LoadEnergyConsumptionFull": { temp = "Last Energieverbrauch - Full"; break; };
                case "IDS_P_GMB_LoadOutputPowerScale": { temp = "Last Ausgangsleistung - Skalierungsfaktor"; break; };
                case "IDS_P_GMB_LoadOutputPower": { temp = "Last Ausgangsleistung"; break; };
                case "IDS_P_GMB_LoadOutputPowerFull": { temp = "Last Ausgangsleistung - Full"; break; };
                // Output current percent and relative lamp-on counter.
                case "IDS_P_GMB_OutputCurrentPercent": { temp = "Prozentualer Ausgangstrom"; break; };
                case "IDS_P_GMB_LampOnCountRelativ": { temp = "Relativer Lampen Einschalt-Zähler"; break; };
                // KNX function group and application id, with individual versus group values.
                case "IDS_P_KnxFunctionGroup": { temp = "Funktionsgruppe"; break; };
                case "IDS_P_ApplicationId": { temp = "Applikation ID"; break; };
                case "IDS_V_Individual": { temp = "Individuell"; break; };
                case "IDS_V_FunctionGroup": { temp = "Funktionsgruppe"; break; };
                // KNX error labels per line A to D.
                case "IDS_L_KnxErrorLineA": { temp = "Allgemein.Fehler Linie A"; break; };
                case "IDS_L_KnxErrorLineB": { temp = "Allgemein.Fehler Linie B"; break; };
                case "IDS_L_KnxErrorLineC": { temp = "Allgemein.Fehler Linie C"; break; };
                case "IDS_L_KnxErrorLineD": { temp = "Allgemein.Fehler Linie D"; break; };
                // KNX object labels for switching, dimming, scene, blinds and their states.
                // SlatState also reads "Position Status", the same text as PositionState.
                case "IDS_L_KnxSwitch": { temp = "Schalten"; break; };
                case "IDS_L_KnxDimm": { temp = "Dimmen"; break; };
                case "IDS_L_KnxDimmValue": { temp = "Dimmwert"; break; };
                case "IDS_L_KnxErrorState": { temp = "Fehler Status"; break; };
                case "IDS_L_KnxSwitchState": { temp = "Schalten Status"; break; };
                case "IDS_L_KnxDimmState": { temp = "Dimmen Status"; break; };
                case "IDS_L_KnxSceneNumber": { temp = "Szene Nummer"; break; };
                case "IDS_L_KnxUpDonw": { temp = "Auf/Ab"; break; };
                case "IDS_L_KnxSlatStepStop": { temp = "Lamelle Schritt/Stopp"; break; };
                case "IDS_L_KnxPosition": { temp = "Position"; break; };
                case "IDS_L_KnxSlat": { temp = "Lamelle"; break; };
                case "IDS_L_KnxPositionState": { temp = "Position Status"; break; };
                case "IDS_L_KnxSlatState": { temp = "Position Status"; break; };
                // KNX function codes numbered 1 to 5. An id with another number has no case and
                // returns the id itself.
                case "IDS_L_KnxFunctionCode_1": { temp = "Lichtsteuerung - Aktor"; break; };
                case "IDS_L_KnxFunctionCode_2": { temp = "Lichtszenen - Aktor"; break; };
                case "IDS_L_KnxFunctionCode_3": { temp = "Jalousie - Sensor"; break; };
                case "IDS_L_KnxFunctionCode_4": { temp = "DALI - Sensor"; break; };
                case "IDS_L_KnxFunctionCode_5": { temp = "Individuell"; break; };
                // Function group not set, and automatic device generation.
                case "IDS_E_KnxFunctionGroupNotSet": { temp = "Funktionsgruppe nicht gesetzt"; break; };
                case "IDS_L_AutoGeneration": { temp = "Geräte automatisch erzeugen"; break; };
                // The UDP port number 3416 is fixed text inside the message, as in the KNX variant
                // above.
                case "IDS_E_NoSearchUdp": { temp = "UDP-Kommunikation (Port 3416) zur Gerätesuche kann nicht gestartet werden."; break; };
                // Template collection and bank 001 category.
                case "IDS_P_OnlyTemplate": { temp = "Template Sammlung"; break; };
                case "IDS_C_Bank_Bank001": { temp = "Bank 001 (Memory Bank 1 Erweiterung)"; break; };
                // Luminaire data fields from the memory-bank extension: format id, manufacture
                // year and week, power, voltage limits, light output, rendering, colour,
                // distribution type and identification.
                case "IDS_P_PmdContentFormatId": { temp = "Inhaltsformat ID"; break; };
                case "IDS_P_PmdLuminaireYearOfManufacture": { temp = "Herstellungsjahr der Leuchte"; break; };
                case "IDS_P_PmdLuminaireWeekOfManufacture": { temp = "Herstellungswoche der Leuchte"; break; };
                case "IDS_P_PmdNominalInputPower": { temp = "Nenneingangsleistung"; break; };
                case "IDS_P_PmdPowerAtMinDimLevel": { temp = "Leistung beim niedrigsten Dimmwert"; break; };
                case "IDS_P_PmdNominalMinAcMainsVoltage": { temp = "Nominale minimale AC Netzspannung"; break; };
                case "IDS_P_PmdNominalMaxAcMainsVoltage": { temp = "Nominale maximale AC Netzspannung"; break; };
                case "IDS_P_PmdNominalLightOutput": { temp = "Nominale Helligkeit"; break; };
                case "IDS_P_PmdColorRenderingIndex": { temp = "Farbwiedergabeindex"; break; };
                case "IDS_P_PmdColorTemperature": { temp = "Farbtemperatur"; break; };
                case "IDS_P_PmdLightDistributionType": { temp = "Lichtverteilungstyp"; break; };
                case "IDS_P_PmdLuminaireColor": { temp = "Lichtfarbe"; break; };
                case "IDS_P_PmdLuminaireIdentification": { temp = "Leuchten Identifikation"; break; };
                case "IDS_V_NotSpecified": { temp = "Nicht spezifiziert"; break; };
                case "IDS_V_Type_I": { temp = "Typ I"; break; };
                case "IDS_V_Type_II": { temp = "Typ II"; break; };
                case "IDS_V_Type_III": { temp = "Typ III"; break; };
                case "IDS_V_Type_IV": { temp = "Typ IV"; break; };
                case "IDS_V_Type_V": { temp = "Typ V"; break; };
                // Area labels.
                case "IDS_N_Areas": { temp = "Bereiche"; break; };
                case "IDS_N_Area": { temp = "Bereich"; break; };
                case "IDS_P_VisibleArea": { temp = "Bereiche im Baum"; break; };
                // Question about removing all virtual devices.
                case "IDS_Q_DeleteVirtualDevices": { temp = "Sollen auch alle virtuelen Geräte entfernt werden?"; break; };
                // Web configuration, coupler mode and per-port coupler mode properties.
                case "IDS_P_SimpleDesign": { temp = "Web Konfiguration verwendbar"; break; };
                case "IDS_C_CouplerMode": { temp = "Coupler Mode"; break; };
                case "IDS_P_TitleTemplateCoupler": { temp = "Profil Titel Koppler"; break; };
                case "IDS_P_CouplerModePort_A": { temp = "Koppler Modus Port A"; break; };
                case "IDS_P_CouplerModePort_B": { temp = "Koppler Modus Port B"; break; };
                case "IDS_P_CouplerModePort_C": { temp = "Koppler Modus Port C"; break; };
                case "IDS_P_CouplerModePort_D": { temp = "Koppler Modus Port D"; break; };
                // Coupler mode values: vendor mode, DALI 2 and automatic.
                case "IDS_V_CouplerModeSyrovio": { temp = "SYROVIO"; break; };
                case "IDS_V_CouplerModeIec": { temp = "DALI 2"; break; };
                case "IDS_V_CouplerModeAuto": { temp = "Automatisch"; break; };
                // Template properties: title, GUID and comment.
                case "IDS_C_Template": { temp = "Vorlage"; break; };
                case "IDS_P_TemplateTitle": { temp = "Profil name"; break; };
                case "IDS_P_TemplateGuid": { temp = "Profil GUID"; break; };
                case "IDS_P_TemplateComment": { temp = "Profil Kommentar"; break; };
                // Control device category, protocol mode and instance.
                case "IDS_C_ControlDevice": { temp = "DALI 2"; break; };
                case "IDS_P_ProtocolMode": { temp = "Protokoll Modus"; break; };
                case "IDS_P_Instance": { temp = "Instanz"; break; };
                // Rated lifetime, reference temperature and start counts.
                case "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire": { temp = "Bewertete mittlere Nutzungsdauer"; break; };
                case "IDS_P_GMB_InternalControlGearReferenceTemperature": { temp = "Interne EVG Referenztemperatur"; break; };
                case "IDS_P_GMB_RatedMedianUsefulLightSourceStarts": { temp = "Bewertete mittlere Einschaltvorgänge"; break; };
                // Cloud data category and DT8 support.
                case "IDS_C_CloudData": { temp = "Cloud Daten"; break; };
                case "IDS_P_SupportDT8": { temp = "Unterstützung DT8"; break; };

                // History category.
                case "IDS_C_History": { temp = "Letzte Aktionen"; break; };

                // Project timestamps: created, last saved, uploaded and last search. They are
                // labels only.
                case "IDS_P_DateTimeCreate": { temp = "Erzeugt"; break; };
                case "IDS_P_DateTimeLastSave": { temp = "Letzte Änderung"; break; };
                case "IDS_P_DateTimeUpload": { temp = "Hochgeladen"; break; };
                case "IDS_P_DateTimeLastSearch": { temp = "Letzte suche"; break; };

                // Communication and transfer errors.
                case "IDS_E_InternComError": { temp = "Interner Kommunikationsfehler"; break; };
                case "IDS_E_FileTransfer": { temp = "Fehler bei der Ergebnisdatenübertragung"; break; };
                case "IDS_E_ToManyCollisions": { temp = "Zu viele DALI-Kollisionen"; break; };
                case "IDS_I_ErrorDeviceSearch": { temp = "Fehler bei der Gerätesuche"; break; };
                case "IDS_I_StartDataTransfer": { temp = "Datentransfer starten"; break; };
                case "IDS_E_DataTransfer": { temp = "Fehler beim Datentransfer"; break; };
                case "IDS_E_DataGeneration": { temp = "Fehler beim Daten erzeugen"; break; };
                // Action labels for reading gear and coupler data.
                case "IDS_L_NoAction": { temp = "Keine Aktion"; break; };
                case "IDS_L_ReadEcgData": { temp = "EVG Daten lesen"; break; };
                case "IDS_L_ReadCouplerData": { temp = "Kopplerdaten lesen"; break; };
                // Needs {0} date and {1} time in that order ("vom {0} um {1}", from {0} at {1}).
                // Passing only one argument makes string.Format throw.
                case "IDS_I_ReuseLastSearch": { temp = "Soll das Ergebnis der letzten Gerätesuche vom {0} um {1} wieder verwendet werden?"; break; };

                // Luminaire node, additional and contact information, and e-mail label.
                case "IDS_N_Luminaire": { temp = "Leuchte"; break; };
                case "IDS_P_AdditionalInformation": { temp = "Zusätzliche Informationen"; break; };
                case "IDS_P_ContactInformation": { temp = "Kontaktinformationen"; break; };
                case "IDS_L_EMail": { temp = "E-Mail"; break; };

                // Swarm corridor node and zone state.
                case "IDS_N_ActionSwarmCorridorGear": { temp = "Swarm Korridor"; break; };
                case "IDS_N_SwarmZoneState": { temp = "Swarm Zonenzustand"; break; };

                // Automatic light off.
                case "IDS_P_AutoLightOff": { temp = "Automatisch Licht aus"; break; };

                // Notices that an option needs the zone separator, or swarm, active for the zone.
                case "IDS_I_UsedOnlyInZoneSeparator": { temp = "Nur möglich, wenn der Zonentrenner für die Zone aktiv ist"; break; };
                case "IDS_I_UsedOnlyInSwarm": { temp = "Nur möglich, wenn die Schwarmfunktion für die Zone aktiv ist"; break; };

                // Regulation sync, base title and major template version.
                case "IDS_P_RegulationSynchronize": { temp = "Regelung synchronisieren"; break; };

                case "IDS_P_TitleBase": { temp = "Basistitel"; break; };

                case "IDS_P_TemplateVersionMajor": { temp = "Major Templateversion"; break; };

                // Level reduction and its delay.
                case "IDS_P_LevelReduction": { temp = "Lichtwert Absenkung"; break; };
                case "IDS_P_TimeDelayReduction": { temp = "Zeitverzögerung Absenkung"; break; };

                // DALI serial number, minor template version and template version.
                case "IDS_P_DaliSerialNumber": { temp = "DALI Seriennummer"; break; };

                case "IDS_P_TemplateVersionMinor": { temp = "Minor Templateversion"; break; };
                case "IDS_P_TemplateVersion": { temp = "Profilversion"; break; };

                // Import notice asking to connect for a merge.
                case "IDS_I_DownloadFinishMerge": { temp = "Konfiguration wurde importiert. Bitte mit der DaliUnit verbinden um einen Merge durchzuführen."; break; };

                // No stored configuration and download error.
                case "IDS_I_NoStoredConfiguration": { temp = "Keine gespeicherte Konfiguration"; break; };

                case "IDS_E_ConfigErrorDownload": { temp = "Fehler beim Auslesen der Konfiguration"; break; };

                // Login and connection labels.
                case "IDS_L_DeviceLogIn": { temp = "Am Gerät anmelden"; break; };
                case "IDS_L_MakeConnection": { temp = "Verbindung herstellen"; break; };

                // Key generation, connection request and certificate labels.
                case "IDS_L_GenerateKey": { temp = "Schlüssel generieren"; break; };
                case "IDS_L_RequestConnection": { temp = "Verbindung anfordern"; break; };
                case "IDS_L_GetCertificate": { temp = "Zertifikat erhalten"; break; };

                // Single connective words "nur" (only) and "und" (and), lower case, for joining
                // other texts.
                case "IDS_Z_Only": { temp = "nur"; break; };
                case "IDS_Z_And": { temp = "und"; break; };

                // Ballast address, GTIN filters and device error labels.
                case "IDS_L_BallastAddress": { temp = "EVG Kurzadresse"; break; };

                case "IDS_L_GtinAndTitle": { temp = "GTIN/Produktname"; break; };
                case "IDS_L_AllGtin": { temp = "Alle Geräte"; break; };
                case "IDS_L_NoValidGtin": { temp = "Geräte ohne gültige GTIN"; break; };

                case "IDS_L_DaliDeviceError": { temp = "DALI Gerätefehler"; break; };

                // Log settings, file download, restart and expected lifetime.
                case "IDS_L_LogSettings": { temp = "Logfile Einstellungen"; break; };
                case "IDS_L_FileDownload": { temp = "Dateien herunterladen"; break; };
                case "IDS_L_DeviceRestart": { temp = "Gerät neu starten"; break; };
                case "IDS_P_PmdExpectedLivetime": { temp = "Erwartete Nutzungsdauer"; break; };

                // Connection error asking to restart the device.
                case "IDS_E_NoConnectionPossible": { temp = "Verbindung zum Gerät nicht möglich. Bitte das Gerät neu starten."; break; };
                // This case label ends with a space, so only an id carrying that trailing space
                // matches; "IDS_P_VisibleMultiController" without it reaches default.
                case "IDS_P_VisibleMultiController ": { temp = "Andere Steuerungen erlaubt"; break; };

                // Colour sequence speed with fast and slow values.
                case "IDS_P_ColourSequenceSpeed": { temp = "Geschwindigkeit"; break; };

                case "IDS_V_Fast": { temp = "Schnell"; break; };
                case "IDS_V_Slow": { temp = "Langsam"; break; };

                // Default project type labels.
                case "IDS_P_DefaultProjectType": { temp = "Default Projekt-Typ"; break; };

                case "IDS_L_SetDefaultProjectType": { temp = "Default Projekt Type setzen"; break; };

                // Needs {0}, the number of changes: 5 gives "... Anzahl der Änderungen: 5".
                case "IDS_E_CleanUpFinish": { temp = "Projekt repariert. Anzahl der Änderungen: {0}"; break; };

                // Reupload availability notices.
                case "IDS_I_ReuploadNoData": { temp = "Keine Konfigurationsdaten gespeichert"; break; };
                case "IDS_I_ReuploadPossible": { temp = "Upload von Konfigurationsdaten möglich"; break; };

                // RTC time and speed labels.
                case "IDS_L_RtcTime": { temp = "RTC Zeit"; break; };
                case "IDS_L_Speed": { temp = "Geschwindigkeit"; break; };

                // Simulation speeds as fixed text. "1 min in 1 s" is a 60-fold speed-up and "10
                // min in 1 s" a 600-fold one.
                case "IDS_L_Speed_1m1s": { temp = "1 min in 1 s"; break; };
                case "IDS_L_Speed_10m1s": { temp = "10 min in 1 s"; break; };

                // No valid data for the test function.
                case "IDS_E_NoValidDataForTest": { temp = "Es sind keine gültigen Konfigurationsdaten für die Testfunktion vorhanden."; break; };

                // Dimming speed, labelled with its 1% to 100% range.
                case "IDS_P_DimmingSpeed": { temp = "Dimmgeschwindigkeit (1%-100%)"; break; };

                // Sun-follow, virtual wiring and filter type labels, and the connect prompt.
                case "IDS_L_SunFollow": { temp = "Sonnenlicht folgen"; break; };
                case "IDS_L_VirtualWiring": { temp = "Virtuale Verdrahtung"; break; };

                case "IDS_L_FilterType": { temp = "Filter Typ"; break; };
                case "IDS_I_ConnectToController": { temp = "Bitte mit der Steuerung verbinden"; break; };

                // The micro sign in "µC" is part of the text and is returned unchanged.
                case "IDS_P_McFirmwareVersion": { temp = "µC Firmware Version"; break; };

                // TLS login errors.
                case "IDS_E_TlsWrongLogIn": { temp = "Falsche Anmeldedaten"; break; };
                case "IDS_E_TlsNotPossible": { temp = "Verbindung zum Gerät nicht möglich"; break; };
                case "IDS_E_TlsNoAdmin": { temp = "Bitte verwenden Sie die Anmeldeinformationen des Administrators, um sich anzumelden"; break; };

                // DALI data, results and controller filter labels.
                case "IDS_P_DaliData": { temp = "DALI Daten"; break; };

                case "IDS_L_ResultErrorAndWarnings": { temp = "Ergebnisse, Fehler und Warnungen"; break; };

                case "IDS_L_FilterControllerOutputs": { temp = "Filter Ausgänge nach Steuerung"; break; };
                case "IDS_L_FilterControllerInputs": { temp = "Filter Eingänge nach Steuerung"; break; };

                // DHCP use and file password.
                case "IDS_L_UseDhcp": { temp = "DHCP verwenden"; break; };


                case "IDS_L_FilePassword": { temp = "Datei Passwort"; break; };
                // The minimum of 6 characters is fixed text. This method does no checking; any
                // length check happens separately, and its value has to agree with this text.
                case "IDS_E_PasswordToShort": { temp = "Das Passwort ist zu kurz, es werden mindestens 6 Zeichen erwartet."; break; };
                // IP conflict, transmission results and saved-configuration notices.
                case "IDS_E_IpAddressExist": { temp = "IP-Adresse existiert bereits"; break; };
                case "IDS_E_TransmissionNotPossible": { temp = "Übertragung der Konfiguration an das Gerät nicht möglich."; break; };
                case "IDS_I_ConfigSaved": { temp = "Die Konfigurationsdaten wurden gespeichert."; break; };
                case "IDS_I_TransmissionSuccessful": { temp = "Übertragung der Konfiguration erfolgreich."; break; };

                // Interface and controller change notices.
                case "IDS_I_InterfaceChanged": { temp = "Interface-Name hat sich geändert"; break; };
                case "IDS_I_InterfaceNotExisting": { temp = "Schnittstelle nicht vorhanden und die Verbindung wird entfernt"; break; };
                case "IDS_I_ControllerTitleChanged": { temp = "Der Name der Steuerung hat sich geändert"; break; };
                case "IDS_I_ControllerNotRechable": { temp = "Steuerung derzeit nicht im Netzwerk"; break; };

                // Readout label, master project and error bits.
                case "IDS_I_ReadOutConfiguration": { temp = "Konfiguration auslesen"; break; };

                case "IDS_P_MasterProject": { temp = "Zentralproject"; break; };
                case "IDS_P_ErrorBits": { temp = "Error Bits"; break; };

                // Emergency light category, preset configuration and emergency level.
                case "IDS_C_RealDeviceEmergency": { temp = "Notlicht"; break; };

                case "IDS_P_VisiblePresetConfig": { temp = "Vorbereitete Konfiguration"; break; };

                case "IDS_P_LevelEmergency": { temp = "Notlicht Lichtwert"; break; };

                // State variable button and set nodes, and the state output type.
                case "IDS_N_ActionButtonStateVariableContol": { temp = "Taster Zustandsvariable"; break; };
                case "IDS_N_ActionImpulsStateVariableContol": { temp = "Zustandsvariable setzen"; break; };

                case "IDS_T_OutputUdpState": { temp = "L-OUT Zustand"; break; };

                // Operation mode, scene reservation and emergency-only input.
                case "IDS_P_OperationMode": { temp = "Operation Mode"; break; };

                case "IDS_N_SceneReservation": { temp = "Szenenreservierung"; break; };

                case "IDS_N_EmergencyLightInput": { temp = "Nur Notlicht"; break; };

                // Rated duration and emergency level limits.
                case "IDS_P_RatedDuration": { temp = "Bemessungsdauer"; break; };

                case "IDS_P_LevelEmergencyMin": { temp = "Notlicht minimaler Lichtwert"; break; };
                case "IDS_P_LevelEmergencyMax": { temp = "Notlicht maximaler Lichtwert"; break; };

                // Prolong time and light-can-be-off.
                case "IDS_P_ProlongTime": { temp = "Prolong Zeit"; break; };
                case "IDS_P_LightCanBeOff": { temp = "Licht kann aus bleiben"; break; };

                // State variable control nodes for light sensor, UDP and KNX.
                case "IDS_N_ActionLightSensorStateVariableContol": { temp = "Lichtsensor Zustandsvariable"; break; };
                case "IDS_N_ActionUdpStateVariableContol": { temp = "Schalter Zustandsvariable"; break; };
                case "IDS_N_ActionKnxStateVariableContol": { temp = "Zustandsvariable setzen"; break; };

                // Threshold n is labelled as the step from state n to state n+1, so seven
                // thresholds (0 to 6) separate eight states (0 to 7). Example: ThresholdValue_3
                // reads "Schwellwert 3 -> 4".
                case "IDS_P_ThresholdValue_0": { temp = "Schwellwert 0 -> 1"; break; };
                case "IDS_P_ThresholdValue_1": { temp = "Schwellwert 1 -> 2"; break; };
                case "IDS_P_ThresholdValue_2": { temp = "Schwellwert 2 -> 3"; break; };
                case "IDS_P_ThresholdValue_3": { temp = "Schwellwert 3 -> 4"; break; };
                case "IDS_P_ThresholdValue_4": { temp = "Schwellwert 4 -> 5"; break; };
                case "IDS_P_ThresholdValue_5": { temp = "Schwellwert 5 -> 6"; break; };
                case "IDS_P_ThresholdValue_6": { temp = "Schwellwert 6 -> 7"; break; };

                // Connection diagnosis texts. DeviceNotInNetwork and DeviceIsNew are full
                // sentences.
                case "IDS_L_CheckDevicesExisting": { temp = "Überprüfen Sie, ob Geräte vorhanden sind"; break; };
                case "IDS_L_CheckConnection": { temp = "Verbindung überprüfen"; break; };
                case "IDS_E_DeviceNotInNetwork": { temp = "Das Gerät ist nicht im Netzwerk, führt Updates durch oder ist über die Firewall nicht erreichbar."; break; };
                case "IDS_E_DeviceIsNew": { temp = "Dies ist ein neues Gerät. Bitte führen Sie die erste Benutzerkonfiguration über die WebUI durch."; break; };
                // Needs {0}, the device time, and {1}, the local time, in that order.
                case "IDS_E_DeviceWrongTime": { temp = "Die Zeiteinstellung am Gerät ist falsch (Uhrzeit am Gerät: {0}, Ortszeit: {1}). Bitte überprüfen Sie die Zeiteinstellungen mit der WebUI."; break; };

                // Cloud and remote access labels.
                case "IDS_L_Cloud": { temp = "Cloud"; break; };
                case "IDS_L_CloudLogin": { temp = "Cloud Login"; break; };
                case "IDS_L_CloudUpdate": { temp = "Cloud Update"; break; };

                case "IDS_L_ProjectAndSearch": { temp = "Projekt und letzte Gerätesuche"; break; };
                case "IDS_L_OnlyProject": { temp = "Nur Projekt öffnen"; break; };
                case "IDS_L_RemoteAccessLogin": { temp = "Remote-Access login"; break; };

                case "IDS_L_UploadCloud": { temp = "Hochladen über die Cloud"; break; };

                case "IDS_L_RemoteAccess": { temp = "Remote-Access"; break; };
                case "IDS_L_Email": { temp = "E-Mail"; break; };
                case "IDS_L_Change": { temp = "Ändern"; break; };

                // Remote service on and off.
                case "IDS_L_RemoteAccessOn": { temp = "Service aktivieren"; break; };
                case "IDS_L_RemoteAccessOff": { temp = "Service deaktivieren"; break; };

                // System date/time and geographic position settings; latitude is labelled north
                // and longitude east.
                case "IDS_L_SystemSettings": { temp = "System-Einstellungen"; break; };
                case "IDS_L_SystemDateTime": { temp = "Systemdatum & -uhrzeit"; break; };
                case "IDS_L_Manually": { temp = "Manuell"; break; };
                case "IDS_L_Ntp": { temp = "NTP"; break; };
                case "IDS_L_GlobalPositioning": { temp = "Globale Positionierung"; break; };
                case "IDS_L_Latitude": { temp = "Breitengrad (Nord)"; break; };
                case "IDS_L_Longitude": { temp = "Längengrad (Ost)"; break; };
                case "IDS_L_TimeZone": { temp = "Zeitzone"; break; };

                // Network settings labels.
                case "IDS_L_NetworkSettings": { temp = "Netzwerkeinstellungen"; break; };
                case "IDS_L_Ethernet": { temp = "Ethernet"; break; };
                case "IDS_L_StaticIp": { temp = "Statische IP"; break; };
                case "IDS_L_IpAddress": { temp = "IP Adresse"; break; };
                case "IDS_L_SubnetMask": { temp = "Subnetzmaske"; break; };
                case "IDS_L_GatewayAddress": { temp = "Gateway Adresse"; break; };
                case "IDS_L_DnsAddress": { temp = "DNS Adresse"; break; };
                case "IDS_L_WiFiAp": { temp = "Wi-Fi AP"; break; };

                // Advanced and factory reset labels with a confirmation question.
                case "IDS_L_Advanced": { temp = "Fortgeschritten"; break; };
                case "IDS_L_FactoryDefault": { temp = "Zurücksetzen auf die Werkseinstellungen"; break; };
                case "IDS_Q_FactoryDefault": { temp = "Sind Sie sicher, dass Sie das System auf die Werkseinstellungen zurücksetzen möchten?"; break; };

                // Firmware update labels; CurrentVersion ends with a colon so that a value can
                // follow.
                case "IDS_L_Firmware": { temp = "Firmware Update"; break; };
                case "IDS_L_SelectFirmwareFile": { temp = "Firmware-Datei auswählen"; break; };
                case "IDS_L_CurrentVersion": { temp = "Aktuelle Version:"; break; };
                case "IDS_L_ComponentsList": { temp = "Vollständige Komponentenliste"; break; };

                // GMT offset.
                case "IDS_L_GmtOffset": { temp = "GMT Offset"; break; };

                // System restart label and question.
                case "IDS_L_SystemRestart": { temp = "Systemneustart"; break; };
                case "IDS_Q_SystemRestart": { temp = "Möchten Sie das System wirklich neu starten?"; break; };

                // System, auto-update and online/offline firmware labels.
                case "IDS_L_System": { temp = "System"; break; };

                case "IDS_L_KeepUpdated": { temp = "Halten Sie mein Gerät automatisch auf dem neuesten Stand"; break; };
                case "IDS_L_OnlineFirmwareUpdate": { temp = "Online Firmware Update"; break; };
                case "IDS_L_OfflineFirmwareUpdate": { temp = "Offline Firmware Update"; break; };

                // Sync, device information and test labels.
                case "IDS_L_Synchronize": { temp = "Synchronisieren"; break; };

                case "IDS_L_DeviceInformation": { temp = "Geräteinformation"; break; };

                case "IDS_L_FunctionTests": { temp = "Funktionstests"; break; };

                case "IDS_L_DurationTests": { temp = "Dauertests"; break; };

                // Report list, configuration and download labels.
                case "IDS_L_ListReports": { temp = "Liste aller Reports"; break; };
                case "IDS_L_ReportConfiguration": { temp = "Konfiguration der Berichte"; break; };

                case "IDS_L_DownloadAllReports": { temp = "Alle Berichte herunterladen"; break; };

                // Monthly-to-daily intervals, then yearly-to-monthly ones.
                case "IDS_L_OncePerMonth": { temp = "Ein Mal im Monat"; break; };
                case "IDS_L_TwicePerMonth": { temp = "Zweimal im Monat"; break; };
                case "IDS_L_Weekly": { temp = "Wöchentlich"; break; };
                case "IDS_L_Daily": { temp = "Täglich"; break; };

                case "IDS_L_OncePerYear": { temp = "Einmal pro Jahr"; break; };
                case "IDS_L_TwicePerYear": { temp = "Zweimal pro Jahr"; break; };
                case "IDS_L_Quarterly": { temp = "Vierteljährlich"; break; };
                case "IDS_L_Monthly": { temp = "Monatlich"; break; };


                // Duration test time window.
                case "IDS_L_DurationTestWindow": { temp = "Dauertest Zeitfenster"; break; };

                // SupportDT1 reads "Notlicht" (emergency light); DALI device type 1 is emergency
                // lighting.
                case "IDS_P_SupportDT1": { temp = "Notlicht"; break; };

                // Fast mapping properties, only for ports A and B.
                case "IDS_P_ReservePortA": { temp = "Fast Mapping Port A"; break; };
                case "IDS_P_ReservePortB": { temp = "Fast Mapping Port B"; break; };

                // Device service menu and fast mapping visibility.
                case "IDS_M_DeviceService": { temp = "Geräteservice Funktionen"; break; };

                case "IDS_P_VisibleFastMapping": { temp = "Fast Mapping"; break; };

                // Interval, range, download, last and next labels.
                case "IDS_L_Interval": { temp = "Intervall"; break; };
                case "IDS_L_OnlyInside": { temp = "Nur zwischen"; break; };
                case "IDS_L_Download": { temp = "Herunterladen"; break; };
                case "IDS_L_Last": { temp = "Letzter"; break; };
                case "IDS_L_Next": { temp = "Nächster"; break; };


                // Last scene value.
                case "IDS_V_GoToLastScene": { temp = "Letzte Szene aufrufen"; break; };

                // Unreachable device notice.
                case "IDS_L_DeviceNotReachable": { temp = "Gerät nicht erreichbar"; break; };

                // Admin rights description and twilight sensor interval.
                case "IDS_L_EMailAdmin": { temp = "Admin Rechte zur Verwaltung von registrierten Nutzer-Abonnements"; break; };
                case "IDS_P_TwilightSensorInterval": { temp = "Dämmungsdetektor Sensor Intervall"; break; };

                // Emergency error and regulation influence.
                case "IDS_L_EmergencyError": { temp = "Notlicht Fehler"; break; };
                case "IDS_P_ChangeRegulation": { temp = "Regelung beeinflussen"; break; };

                // Automatic coupler modes that name the detected mode in parentheses.
                case "IDS_V_CouplerModeAutoSyrovio": { temp = "Automatisch (SYROVIO)"; break; };
                case "IDS_V_CouplerModeAutoIec": { temp = "Automatisch (DALI 2)"; break; };

                // Presence suppression combined with light off.
                case "IDS_V_SuppressPresenceDetectionAndLightOff": { temp = "Bewegungsdetektion sperren und Licht aus"; break; };

                // Effect mood selection, fade node and trigger.
                case "IDS_V_EffectSelectMood": { temp = "Effekt Lichtprofil auswählen"; break; };

                case "IDS_N_ActionEffectFade": { temp = "Fade"; break; };
                case "IDS_N_InputEffectFade": { temp = "Fade Trigger"; break; };

                // Variable id, size and API-changeable properties.
                case "IDS_P_VariableId": { temp = "Variable ID"; break; };

                case "IDS_P_Size": { temp = "Größe"; break; };
                case "IDS_P_ChangeByApi": { temp = "Über die API änderbar"; break; };

                // Profiles A to F keep the English spelling "Profile".
                case "IDS_P_ProfileMoodA": { temp = "Profile A"; break; };
                case "IDS_P_ProfileMoodB": { temp = "Profile B"; break; };
                case "IDS_P_ProfileMoodC": { temp = "Profile C"; break; };
                case "IDS_P_ProfileMoodD": { temp = "Profile D"; break; };
                case "IDS_P_ProfileMoodE": { temp = "Profile E"; break; };
                case "IDS_P_ProfileMoodF": { temp = "Profile F"; break; };

                // 2-byte tunable-white KNX datapoint.
                case "IDS_P_Knx2ByteTwBaosChannel": { temp = "2 Byte Datenpunkt (TW)"; break; };

                // Address change permissions for short and random addresses.
                case "IDS_P_ChangeShortAddressAllowed": { temp = "Kurzadressen ändern"; break; };
                case "IDS_P_ChangeRandomwAddressAllowed": { temp = "Zufallsadressen änern"; break; };

                // Scan options for configuration parameters and light scenes.
                case "IDS_P_ScanConfigurationProperties": { temp = "Konfigurationsparameter auslesen"; break; };
                case "IDS_P_ScanLightScenes": { temp = "Lichtszenen auslesen"; break; };

                // Labels for default login fields; they hold no credential values.
                case "IDS_P_DefaultUserName": { temp = "Default Benutzername"; break; };
                case "IDS_P_DefaultPassword": { temp = "Default Passwort"; break; };
                case "IDS_P_DefaultMobileUserName": { temp = "Default Mobile App Benutzername"; break; };
                case "IDS_P_DefaultMobilePassword": { temp = "Default Mobile App Passwort"; break; };

                // KNX message filter.
                case "IDS_P_KnxMessageFilter": { temp = "KNX Nachrichtenfilter"; break; };

                // Level reduction target and autostart when the light is on.
                case "IDS_P_LevelReductionTo": { temp = "Lichtreduzierung auf"; break; };
                case "IDS_P_LightOnAutostart": { temp = "Starten wenn Licht an"; break; };

                // Group-dependent effect API and group light state menu.
                case "IDS_P_EffectApiGroupDepending": { temp = "Effekt API gruppenabhängig"; break; };

                case "IDS_M_GroupLightState": { temp = "Gruppenlichtstatus"; break; };

                // Fast fade-up and app ordering properties.
                case "IDS_P_FastFadeUp": { temp = "Schnelles hochdimmen"; break; };

                case "IDS_P_AppOrderMode": { temp = "App Reihenfolge"; break; };
                case "IDS_P_AppOrderId": { temp = "App Reihenfolge ID"; break; };

                // Order-by-id value.
                case "IDS_V_ById": { temp = "Bei ID"; break; };


                // Bulk inactive/active menu items.
                case "IDS_M_UnusedSetInactive": { temp = "Alle nicht verwendete Geräte auf inaktiv setzen"; break; };
                case "IDS_M_AllSetActive": { temp = "Alle Geräte auf aktiv setzen"; break; };

                // Ignoring extra buttons in sensors.
                case "IDS_P_IgnoreButtonsInSensors": { temp = "Zusätzliche Taster in Sensoren ignorieren"; break; };

                // Classic connection and encryption-off properties.
                case "IDS_P_AlwaysClassicConnection": { temp = "Nur klassische Verbindung verwenden"; break; };

                case "IDS_P_ControlNoEncryption": { temp = "Interconnection ohne Verschlüsselung"; break; };
                case "IDS_P_AppNoEncryption": { temp = "Smartphone App ohne Verschlüsselung"; break; };

                // Download menu naming a second controller type.
                case "IDS_M_ProjectDownload_Ldv": { temp = "Konfiguration aus der FLEX CU IoT DALI-2 HCL TW Steuerung herunterladen"; break; };

                // Emergency profile, wired LAN category, ignore DALI data and KNX scene datapoint.
                case "IDS_P_EmergencyLightProfile": { temp = "Notlicht Profil"; break; };

                case "IDS_C_WiredLanInterface": { temp = "LAN-Anschluss"; break; };

                case "IDS_P_IgnoreDaliData": { temp = "DALI Data ignorieren"; break; };

                case "IDS_P_Knx1ByteBaosChannelScene": { temp = "1 Byte KNX Datenpunkt (Szene)"; break; };

                // Reached by any id without a case, null included. Only this branch writes
                // resolved, and temp still holds the id, so a miss returns the key itself.
                // Example: "IDS_C_Bank_1" returns "IDS_C_Bank_1" with resolved set to false.
                default:
                    resolved = false;
                    break;

                    #endregion
            }
            // Both paths end here. A hit returns the German text set in its case, and a miss
            // returns the unchanged id, or null for a null id.
            return temp;
        }
    }
}
