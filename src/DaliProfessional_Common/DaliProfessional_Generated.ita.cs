/*
 * Maps a string key to a fixed Italian display text. A single switch compares the key with
 * string-literal case labels and stores the matching text in a local that starts out as the key
 * itself. On a match the text is returned and the caller's ref flag is left as it was. On no match
 * the default branch clears that flag and the key comes back unchanged, so a caller can tell a
 * miss apart and fall back. Nothing here sets the flag to true, so callers must set it before the
 * call; some texts also hold composite-format slots such as {0} that callers fill afterwards.
 */
using System;
using System.Text;

namespace DaliProfessional_Common
{
    public partial class DaliProfessional_Generated
    {
        /// <summary>
        /// Keeps no state between calls: it reads only its arguments and writes only the local
        /// result and, on a miss, the ref flag. Example with resolved preset to true: "IDS_Yes"
        /// returns "Sì" and resolved stays true, while "IDS_Maybe2" matches no label, returns
        /// "IDS_Maybe2" and sets resolved to false. If the caller presets resolved to false, the
        /// flag reads false either way, and a hit and a miss can then only be told apart by
        /// comparing the result with the key.
        /// </summary>
        static public string GetTranslation_ita(string id, ref bool resolved)
        {
            // The result starts as the key, and that is why a miss returns the key word for word:
            // the default branch only clears the flag and assigns no text. A null key matches no
            // string label, so it reaches the default and comes back as null with the flag
            // cleared. An empty key also matches nothing and returns itself.
            string results = id;
            // A C# switch over a string compares ordinally and is case-sensitive. So "IDS_None"
            // and "IDS_none" are two separate keys, and letter case and spaces in the key must
            // match a label exactly. Case order has no effect on which branch runs, because every
            // label must be unique; a second identical label fails to compile. Fall-through is not
            // allowed, so each new case needs its own break. Several keys can share one text by
            // stacking labels or, as done throughout, by repeating the literal.
            switch (id)
            {
// These first cases are not sorted with the rest. Order plays no part in matching, so a new key
// can go anywhere. Search for an existing key before adding one, though, because a repeated label
// stops the build.
case "IDS_C_Options":
                    results = "Opzioni";
                    break;
                // This key sits apart from the other P_ keys; grouping by prefix only helps
                // reading. Keys with similar names, such as this one and
                // IDS_P_SendConfigurationCommandsAllowed, are separate entries with separate
                // literals, and editing one never changes the other.
                case "IDS_P_SendCommandsAllowed":
                    results = "Invio comandi consentito";
                    break;
                // The percent-level label has no format slot. Any number shown with it has to be
                // joined on by the caller rather than formatted into this string.
                case "IDS_P_ShowLevelPercent":
                    results = "Livello di luminosità percentuale";
                    break;
                // IDS_About and IDS_M_About both return Informazioni, and IDS_Information returns
                // the singular Informazione. Each is its own literal, so rewording one of them
                // leaves the others as they were.
                case "IDS_About":
                    results = "Informazioni";
                    break;
                // IDS_AbsoluteTime and IDS_V_AbsoluteTime differ only by the V_ prefix, yet they
                // return unrelated texts (a system-clock label versus Tempo assoluto). A key must
                // be chosen by its exact name, not by how much it resembles another.
                case "IDS_AbsoluteTime":
                    results = "Clock di sistema";
                    break;
                case "IDS_Active":
                    results = "Attivo";
                    break;
                case "IDS_ActualAccessLevel":
                    results = "Livello di accesso";
                    break;
                case "IDS_Add":
                    results = "Aggiungi";
                    break;
                // The returned text is a composite format string, and {0} is a slot, not literal
                // text. Given to string.Format with one argument it is filled in: with "Gruppo"
                // the result is "Aggiungi Gruppo". Shown as is, the braces appear on screen; given
                // to string.Format with no argument, the slot has no value and a FormatException
                // is thrown.
                case "IDS_Add2":
                    results = "Aggiungi {0}";
                    break;
                case "IDS_Address":
                    results = "Indirizzo";
                    break;
                // IDS_Address and IDS_AddressType are distinct entries. The second returns a
                // single noun for the addressing scheme, not a longer form of the first, so
                // neither text is built from the other.
                case "IDS_AddressType":
                    results = "Indirizzamento";
                    break;
                // "Guasto lampada" is returned for this key and also for IDS_LampFailure,
                // IDS_P_GMB_MpcErrorLamp and IDS_V_LampFailure. Each copy is its own literal, so
                // changing the wording in one place leaves the other three unchanged.
                case "IDS_AdjRegState_BallastLampFailure":
                    results = "Guasto lampada";
                    break;
                case "IDS_AdjRegState_ChangeBallasts":
                    results = "Impostare dati ECG";
                    break;
                // The ChangeBallasts and ScanBallasts states return short instructions with no
                // slot. Any state-specific value, such as a count or an address, has to be shown
                // next to the text rather than inside it.
                case "IDS_AdjRegState_ScanBallasts":
                    results = "Leggi parametri ECG";
                    break;
                // This key and IDS_AdjRegStateGeometry_SwitchOffAndWait return the same literal,
                // trailing space included. That space is part of the returned text, so it counts
                // in length checks and shows up before anything appended. The one-second figure is
                // fixed text; nothing here ties it to a timer value.
                case "IDS_AdjRegStateGeometry_GotoMaxAndWait":
                    results = "In esecuzione, attendere 1 secondo ";
                    break;
                // The hint literal has two spaces between its sentences. Literals are returned
                // exactly as written, with no trimming or whitespace clean-up.
                case "IDS_AdjRegStateGeometry_Hint":
                    results = "In caso di condizioni ambientali sfavorevoli, la regolazione può essere calibrata manualmente.  Per questa operazione è necessario un dispositivo per la misura dell'illuminamento";
                    break;
                // Each geometry-calibration status key maps to exactly one line: too little
                // ambient light, place the meter, sensor above maximum, type in the meter value.
                // The method never picks among them; the key the caller passes decides which line
                // comes back.
                case "IDS_AdjRegStateGeometry_NoAdditionalLight":
                    results = "Luce ambientale insufficiente";
                    break;
                case "IDS_AdjRegStateGeometry_PositionIlluminanceMeter":
                    results = "Posizionare strumento di misura dell'illuminamento";
                    break;
                case "IDS_AdjRegStateGeometry_SensorOverload":
                    results = "Lettura del sensore oltre la soglia massima";
                    break;
                case "IDS_AdjRegStateGeometry_SetValue":
                    results = "Digitare il valore restituito dallo strumento e procedere";
                    break;
                case "IDS_AdjRegStateGeometry_SwitchOffAndWait":
                    results = "In esecuzione, attendere 1 secondo ";
                    break;
                case "IDS_AdjRegStateGeometry_Wait":
                    results = "Attendere finché il livello di luce sia stabile";
                    break;
                // This wait message names two seconds and, unlike the one-second pair above, has
                // no trailing space. Returned strings are used character for character, so even
                // this small difference reaches whatever shows or compares them.
                case "IDS_AdjRegStateLightlevel_GotoMinAndWait":
                    results = "In esecuzione, attendere 2 secondi";
                    break;
                // IDS_AdjustRegulation names the optimisation action. It is unrelated in text to
                // IDS_Regulation and IDS_V_StartRegulation, which both return the bare noun
                // Regolazione.
                case "IDS_AdjustRegulation":
                    results = "Ottimizza regolazione";
                    break;
                case "IDS_All":
                    results = "Tutto";
                    break;
                // IDS_Amount and IDS_Number both return Numero, and IDS_Device_Count uses a longer
                // phrase. One display word can therefore stand for several meanings, and only the
                // key tells them apart.
                case "IDS_Amount":
                    results = "Numero";
                    break;
                // IDS_Attention returns Attenzione, while IDS_Warning returns Avviso. These are
                // two separate caution words, so picking the key also picks which word appears.
                case "IDS_Attention":
                    results = "Attenzione";
                    break;
                // The singular key returns the abbreviation ECG, but the plural key returns a
                // different word, Alimentatori. Singular and plural entries are written
                // independently; nothing here forms a plural from a singular.
                case "IDS_Ballast":
                    results = "ECG";
                    break;
                case "IDS_Ballasts":
                    results = "Alimentatori";
                    break;
                // IDS_Brightness is a single noun. The related percent label under
                // IDS_P_ShowLevelPercent is a whole phrase with no link to this literal.
                case "IDS_Brightness":
                    results = "Luminosità";
                    break;
                // Cerca is also the first word of IDS_SearchBallasts and IDS_SearchCouplers, but
                // each literal repeats it rather than building on this key. Rewording this entry
                // has no effect on those.
                case "IDS_Browse":
                    results = "Cerca";
                    break;
                case "IDS_Button":
                    results = "Pulsante";
                    break;
                // Cancella is returned for IDS_Cancel, IDS_Delete, IDS_Clear and IDS_M_Delete,
                // while IDS_B_Cancel returns Annulla. Texts are not unique, so a display string
                // cannot be mapped back to a single key.
                case "IDS_Cancel":
                    results = "Cancella";
                    break;
                // The unreadable-value label is a fixed phrase with no slot for the value that
                // could not be read.
                case "IDS_CannotBeRead":
                    results = "Non leggibile";
                    break;
                case "IDS_Channel":
                    results = "Canale";
                    break;
                // This key and IDS_L_CheckConfiguration return the same text, and the Ok variant
                // below gives the success wording. Keeping two keys with one text lets each screen
                // be reworded later on its own.
                case "IDS_CheckConfiguration":
                    results = "Verifica configurazione";
                    break;
                case "IDS_CheckConfigurationOk":
                    results = "Configurazione valida";
                    break;
                // IDS_ChecksumOk keeps the English word "ok" inside the Italian text; the literal
                // is returned unchanged and in that case.
                case "IDS_ChecksumOk":
                    results = "Checksum ok";
                    break;
                // IDS_ColorControl and IDS_ColourTemperature use different spellings of colour in
                // their key names. Only the exact spelling matches, since the comparison is
                // ordinal.
                case "IDS_ColorControl":
                    results = "Controllo colore";
                    break;
                case "IDS_ColourTemperature":
                    results = "Temperatura di colore";
                    break;
                // IDS_Command and IDS_Comment differ by a single letter in the key but return
                // unrelated texts. A typo in a caller's key either hits the neighbouring entry or
                // falls to the default branch.
                case "IDS_Command":
                    results = "Comando";
                    break;
                case "IDS_Comment":
                    results = "Commento";
                    break;
                case "IDS_CompareChecksum":
                    results = "Confronta checksum";
                    break;
                // The text equals the key's tail, yet this is still a hit and leaves the flag
                // alone. A miss would return the whole key, "IDS_Computer" here, not the bare
                // word.
                case "IDS_Computer":
                    results = "Computer";
                    break;
                // IDS_ComputerName returns the English term Hostname, not an Italian phrase.
                // Whatever the text is, a matching case always counts as resolved.
                case "IDS_ComputerName":
                    results = "Hostname";
                    break;
                // IDS_Configuration, IDS_ConfigurationData and IDS_ConfigurationGroup return three
                // unrelated texts. The last is simply Gruppo, the same word IDS_Group returns.
                case "IDS_Configuration":
                    results = "Configurazione";
                    break;
                case "IDS_ConfigurationData":
                    results = "Dati di configurazione";
                    break;
                case "IDS_ConfigurationGroup":
                    results = "Gruppo";
                    break;
                // The confirmation label is a plain noun. Yes/no answer words come from IDS_Yes
                // and IDS_No, which are separate entries.
                case "IDS_Confirmation":
                    results = "Conferma";
                    break;
                // IDS_Connect and IDS_M_Connect both return Collegare, and IDS_M_Disconnect
                // returns Disconnettere. The connect verbs are plain words with no slot for a
                // device name.
                case "IDS_Connect":
                    results = "Collegare";
                    break;
                case "IDS_Continue":
                    results = "Continua";
                    break;
                // This failure label sits among general words; its text does not include the
                // gear's address or port. Anything like that has to be shown beside it.
                case "IDS_ControlGearFailure":
                    results = "Unità operativa in errore";
                    break;
                case "IDS_Controller":
                    results = "Controller";
                    break;
                // This text and the one for IDS_M_ClockSet are identical, and both name the
                // controller family inside the literal. Renaming the family in one does not carry
                // over to the other.
                case "IDS_ControllerDateTime":
                    results = "Regola data e ora del controller DALI Professional";
                    break;
                // IDS_ControllerStop returns the action, and IDS_E_ControllerStop returns the
                // matching failure message. The E_ prefix marks the error text, but the switch
                // treats it as ordinary characters.
                case "IDS_ControllerStop":
                    results = "Arrestare il controller";
                    break;
                case "IDS_Converter":
                    results = "Convertitore";
                    break;
                // This key has no slot; IDS_Copy3 below has one. The digit in a key name is not a
                // slot count: IDS_Add2, IDS_Copy3 and IDS_Delete2 each hold exactly one {0}.
                // Example: IDS_Copy3 formatted with "Scena 1" gives "Copia Scena 1".
                case "IDS_Copy":
                    results = "Copia";
                    break;
                case "IDS_Copy3":
                    results = "Copia {0}";
                    break;
                case "IDS_Copyright":
                    results = "Copyright";
                    break;
                // The singular and plural coupler keys return the English words unchanged.
                // IDS_N_Couplers, IDS_N_InputCoupler and IDS_L_Coupler also return Coupler, in the
                // singular.
                case "IDS_Coupler":
                    results = "Coupler";
                    break;
                case "IDS_Couplers":
                    results = "Couplers";
                    break;
                // The coupler-signal label has no slot, so the source coupler's name is not part
                // of the returned text.
                case "IDS_CouplerSignal":
                    results = "Segnale dal coupler";
                    break;
                case "IDS_Created":
                    results = "Creato";
                    break;
                // IDS_CreateDiagnoseFile and IDS_CreateUpdateFile are separate action labels, each
                // with a fixed verb phrase.
                case "IDS_CreateDiagnoseFile":
                    results = "Crea file diagnostica";
                    break;
                case "IDS_CreateUpdateFile":
                    results = "Creare file di aggiornamento";
                    break;
                case "IDS_Current":
                    results = "Corrente";
                    break;
                // This key and IDS_I_NoDaliVoltage both return Assenza linea DALI, the
                // no-DALI-voltage wording. Each copy can be edited on its own.
                case "IDS_DALI_Voltage_No":
                    results = "Assenza linea DALI";
                    break;
                // The 2 in IDS_DaliError2 is part of the key, not a slot count or a version; the
                // text has no placeholder.
                case "IDS_DaliError2":
                    results = "Errore DALI";
                    break;
                // IDS_DaliGroup adds the bus name to the group noun. Plain IDS_Group returns just
                // Gruppo.
                case "IDS_DaliGroup":
                    results = "Gruppo DALI";
                    break;
                case "IDS_DaliLineFailure":
                    results = "Errore linea DALI";
                    break;
                case "IDS_DaliVersion":
                    results = "Versione DALI";
                    break;
                case "IDS_Data":
                    results = "Dati";
                    break;
                case "IDS_Date":
                    results = "Data";
                    break;
                // The automatic and manual date/time keys return option labels. The automatic one
                // says the date and time come from the PC, but nothing here reads a clock; the
                // method returns text only.
                case "IDS_DateTimeAutomatic":
                    results = "Imposta data/ora come da PC";
                    break;
                case "IDS_DateTimeController":
                    results = "Data/ora controller";
                    break;
                case "IDS_DateTimeManual":
                    results = "Impostazione manuale";
                    break;
                // The daylight-saving label is returned in English. IDS_L_FlagDaylightSaving gives
                // a separate Italian wording with a month range written into the literal.
                case "IDS_DaylightSavingTime":
                    results = "Daylight saving time";
                    break;
                case "IDS_Days":
                    results = "Giorni";
                    break;
                // The default-value label is a fixed noun phrase; the default number itself is
                // never part of this text.
                case "IDS_DefaultValue":
                    results = "Valore di default";
                    break;
                case "IDS_Delete":
                    results = "Cancella";
                    break;
                // IDS_Delete2 and IDS_DeleteAll each hold one {0}. With "Gruppi" they give
                // "Cancella Gruppi" and "Cancella tutto Gruppi" respectively, so the argument
                // should be a noun that reads well after either phrase.
                case "IDS_Delete2":
                    results = "Cancella {0}";
                    break;
                case "IDS_DeleteAll":
                    results = "Cancella tutto {0}";
                    break;
                case "IDS_Description":
                    results = "Descrizione";
                    break;
                // The scene-call description is a fixed verb phrase and carries no scene number.
                // IDS_Scene_01 to IDS_Scene_05 hold the numbered labels.
                case "IDS_DescriptionExecuteScene":
                    results = "Chiama scena";
                    break;
                case "IDS_DetectedDifferences":
                    results = "Riscontrate differenze";
                    break;
                // IDS_L_Device sits among unprefixed keys. Prefixes such as L_, P_ or V_ are just
                // characters of the key; the switch attaches no meaning to them.
                case "IDS_L_Device":
                    results = "Dispositivo";
                    break;
                // IDS_Device_Count uses an underscore before Count, unlike IDS_DeviceIndex and
                // IDS_DeviceType. Only that exact spelling matches.
                case "IDS_Device_Count":
                    results = "Numero di dispositivi";
                    break;
                case "IDS_DeviceIndex":
                    results = "Indice dispositivo";
                    break;
                case "IDS_DeviceType":
                    results = "Tipo dispositivo";
                    break;
                // The diagnose keys label a diagnostic-file workflow. Each step has its own fixed
                // text, and the order of the steps is not encoded here.
                case "IDS_Diagnose":
                    results = "Diagnostica";
                    break;
                case "IDS_DiagnoseAddCurrentProject":
                    results = "Aggiungi al progetto corrente";
                    break;
                case "IDS_DiagnoseFilePath":
                    results = "Percorso del file di diagnostica";
                    break;
                case "IDS_DiagnoseInfo":
                    results = "Info diagnostica";
                    break;
                // This step text is the same literal as IDS_Add2, one {0} included. Filled with a
                // file-group name, for example "log", it yields "Aggiungi log".
                case "IDS_DiagnoseStepAddFiles":
                    results = "Aggiungi {0}";
                    break;
                // The clean-up, close-zip, system-info and create-zip step labels carry no
                // progress numbers or file names. Each is a fixed phrase.
                case "IDS_DiagnoseStepCleanUp":
                    results = "Pulisci";
                    break;
                case "IDS_DiagnoseStepCloseZip":
                    results = "Chiudi file zip";
                    break;
                case "IDS_DiagnoseStepCollectSystemInfo":
                    results = "Informazioni di sistema";
                    break;
                case "IDS_DiagnoseStepCreateZip":
                    results = "Crea file zip";
                    break;
                // IDS_Different is a single adjective. It is separate from
                // IDS_DetectedDifferences, which returns a whole phrase.
                case "IDS_Different":
                    results = "Diverso";
                    break;
                // The text is the feminine Disabilitata, and IDS_V_Disabled and IDS_V_Nothing
                // return the same; IDS_V_Enabled returns the masculine Abilitato. The gender is
                // fixed in each literal and does not adapt to the noun shown next to it.
                case "IDS_Disabled":
                    results = "Disabilitata";
                    break;
                // Lamp-type keys (discharge, fluorescent, halogen, incandescent, LED) each return
                // one noun phrase. A lamp type with no case here comes back as its key, with the
                // flag cleared.
                case "IDS_DischargeLamp":
                    results = "Lampada a scarica";
                    break;
                case "IDS_Domain":
                    results = "Dominio";
                    break;
                // This do-not-unplug warning writes NON in capitals, and IDS_FirmwareUpdateWarning
                // repeats the same capitalised word. The emphasis lives only in the literals, not
                // in any markup.
                case "IDS_DoNotUnplug":
                    results = "NON scollegare il dispositivo";
                    break;
                case "IDS_Down":
                    results = "Giù";
                    break;
                // E_ keys hold error wording. This one reports that stopping the controller
                // failed; no error code or exception text is joined to it here.
                case "IDS_E_ControllerStop":
                    results = "Impossibile arrestare il controller";
                    break;
                case "IDS_E_InvalidValue":
                    results = "Valore non valido";
                    break;
                case "IDS_E_NotValidUpdateFile":
                    results = "File di aggiornamento non valido";
                    break;
                // This password-change failure text is fixed. The matching success wording is
                // under IDS_PasswordControllerChanged.
                case "IDS_E_PasswordChange":
                    results = "Password del controller non modificata";
                    break;
                case "IDS_E_StartingProcess":
                    results = "Errore in fase di avviamento";
                    break;
                // The emergency-light label is a plain noun phrase. IDS_C_RealDeviceEmergency
                // returns a version with different capitalisation.
                case "IDS_EmergencyLight":
                    results = "Luce di emergenza";
                    break;
                // The singular encoder key returns a descriptive Italian phrase, but the plural
                // returns the English Encoder. Singular and plural are separate choices, so
                // neither can be derived from the other.
                case "IDS_Encoder":
                    results = "Quadrante a rotazione";
                    break;
                case "IDS_Encoders":
                    results = "Encoder";
                    break;
                case "IDS_Entry":
                    results = "Voce";
                    break;
                case "IDS_Error":
                    results = "Errore";
                    break;
                // IDS_EULA returns only the acronym. The file holding the licence text is named by
                // the next key.
                case "IDS_EULA":
                    results = "EULA";
                    break;
                // Returns a file name with an extension, not display prose. A caller that uses it
                // as a path gets this exact name, spaces included.
                case "IDS_EulaFileName":
                    results = "Calvarix EULA English.rtf";
                    break;
                case "IDS_Event":
                    results = "Evento";
                    break;
                // IDS_EventLightLevel and IDS_V_LightLevel both return Livello luce. IDS_Events is
                // the plural of IDS_Event and is written out separately.
                case "IDS_EventLightLevel":
                    results = "Livello luce";
                    break;
                case "IDS_Events":
                    results = "Eventi";
                    break;
                // The event-time label reads as relative time. The absolute counterpart is under
                // IDS_V_AbsoluteTime; the two keys are not named as a pair.
                case "IDS_EventTime":
                    results = "Tempo relativo";
                    break;
                case "IDS_ExploreDiagnoseFilePath":
                    results = "Esplora percorso file di diagnostica";
                    break;
                // The extended-settings text is one label for both show and hide, joined by a
                // slash in the literal. The same string covers either state.
                case "IDS_ExtendedSettings":
                    results = "Mostra/nascondi comandi avanzati";
                    break;
                case "IDS_File":
                    results = "File";
                    break;
                // Each filter text is a description and a pattern separated by one vertical bar.
                // That is the pair layout .NET file dialogs expect in their Filter property. The
                // bar and the asterisk wildcard must stay intact when the description is reworded;
                // a dialog given a string without them rejects it or matches the wrong files.
                case "IDS_Filter_FirmwareBin":
                    results = "Firmware (*.bin)|*.bin";
                    break;
                case "IDS_Filter_FirmwareUpdate":
                    results = "Firmware (*.ofw)|*.ofw";
                    break;
                // This label and the firmware filters above name different extensions, bin and
                // ofw. Each text stands alone, so an extension change has to be made in every
                // literal that mentions it.
                case "IDS_Firmware_Open":
                    results = "File binario Open Firmware";
                    break;
                // The five firmware-file labels differ only by their trailing digit, and each
                // digit is written into its own literal. A sixth file would need a new case;
                // IDS_FirmwareFile6 currently misses and returns its key.
                case "IDS_FirmwareFile1":
                    results = "Firmware file 1";
                    break;
                case "IDS_FirmwareFile2":
                    results = "Firmware file 2";
                    break;
                case "IDS_FirmwareFile3":
                    results = "Firmware file 3";
                    break;
                case "IDS_FirmwareFile4":
                    results = "Firmware file 4";
                    break;
                case "IDS_FirmwareFile5":
                    results = "Firmware file 5";
                    break;
                case "IDS_FirmwareFiles":
                    results = "Firmware files";
                    break;
                // IDS_FirmwareUpdate returns only the verb Aggiornare, while IDS_Update returns a
                // longer start phrase. The two are separate entries.
                case "IDS_FirmwareUpdate":
                    results = "Aggiornare";
                    break;
                case "IDS_FirmwareUpdateFinished":
                    results = "Aggiornamento Firmware completato";
                    break;
                // This warning spans several sentences, including a closing question, in one
                // literal. It holds no line breaks; any wrapping is left to whatever shows it.
                case "IDS_FirmwareUpdateWarning":
                    results = "Attenzione! Dopo un aggiornamento firmware il dispositivo potrebbe essere inutilizzabile! NON scollegare l'alimentazione durante l'aggiornamento.  Vuoi proseguire?";
                    break;
                // The too-new and too-old firmware messages name no version numbers.
                // IDS_L_UpdateToVersion and IDS_L_UpdatePresentVersion are the entries with a
                // version slot.
                case "IDS_FirmwareVersionTooNew":
                    results = "Il firmware del controllore è troppo nuovo";
                    break;
                case "IDS_FirmwareVersionTooOld":
                    results = "Il firmware del controllore è troppo vecchio";
                    break;
                case "IDS_FirmwareWrongHardware":
                    results = "Firmare non adatto a questo hardware";
                    break;
                case "IDS_FluorescentLamp":
                    results = "Lampada a fluorescenza";
                    break;
                // Each weekday has a full-name key and a Short key with a two-letter form. The
                // two-letter form is its own literal, not a cut-down full name, so Ve for Venerdì
                // stays as written even if the full name changes.
                case "IDS_Friday":
                    results = "Venerdì";
                    break;
                case "IDS_FridayShort":
                    results = "Ve";
                    break;
                // The function label is a single noun. IDS_L_Function returns the same word, and
                // either key may be edited without affecting the other.
                case "IDS_Function":
                    results = "Funzione";
                    break;
                case "IDS_FWVersion":
                    results = "Versione firmware";
                    break;
                case "IDS_GearState":
                    results = "Stato del dispositivo di illuminazione";
                    break;
                case "IDS_General":
                    results = "Generale";
                    break;
                // IDS_Geometry returns a regulation-factor phrase, while IDS_P_GeometryFactor
                // returns a different one. The similar key names do not tie their texts together.
                case "IDS_Geometry":
                    results = "Fattore di regolazione";
                    break;
                // The finished message contains two sentences separated by two spaces, both inside
                // one literal.
                case "IDS_GeometryMeasurementFinished":
                    results = "Calibrazione con fattore di regolazione completata con successo.  Imposta ora il livello di luminosità desiderato";
                    break;
                // The 12T family returns a model label, numbered left and right positions 1 to 6,
                // and one bottom-centre label. The position number appears both in the key and in
                // the text, so renumbering means editing both places.
                case "IDS_GlassTouch_12T":
                    results = "GT 12T";
                    break;
                case "IDS_GlassTouch_12T_Bottom":
                    results = "Sotto - Centrale";
                    break;
                case "IDS_GlassTouch_12T_Left_1":
                    results = "Sinistra 1";
                    break;
                case "IDS_GlassTouch_12T_Left_2":
                    results = "Sinistra 2";
                    break;
                case "IDS_GlassTouch_12T_Left_3":
                    results = "Sinistra 3";
                    break;
                case "IDS_GlassTouch_12T_Left_4":
                    results = "Sinistra 4";
                    break;
                case "IDS_GlassTouch_12T_Left_5":
                    results = "Sinistra 5";
                    break;
                case "IDS_GlassTouch_12T_Left_6":
                    results = "Sinistra 6";
                    break;
                case "IDS_GlassTouch_12T_Right_1":
                    results = "Destra 1";
                    break;
                case "IDS_GlassTouch_12T_Right_2":
                    results = "Destra 2";
                    break;
                case "IDS_GlassTouch_12T_Right_3":
                    results = "Destra 3";
                    break;
                case "IDS_GlassTouch_12T_Right_4":
                    results = "Destra 4";
                    break;
                case "IDS_GlassTouch_12T_Right_5":
                    results = "Destra 5";
                    break;
                case "IDS_GlassTouch_12T_Right_6":
                    results = "Destra 6";
                    break;
                // The 6T family labels left and right positions as top, centre and bottom instead
                // of numbers. Index 1 maps to Alto and index 3 to Basso on each side.
                case "IDS_GlassTouch_6T":
                    results = "GT 6T";
                    break;
                // The 12T and 6T bottom keys return the same Sotto - Centrale literal, with spaces
                // around the hyphen.
                case "IDS_GlassTouch_6T_Bottom":
                    results = "Sotto - Centrale";
                    break;
                case "IDS_GlassTouch_6T_Left_1":
                    results = "Sinistra - Alto";
                    break;
                case "IDS_GlassTouch_6T_Left_2":
                    results = "Sinistra - Centro";
                    break;
                case "IDS_GlassTouch_6T_Left_3":
                    results = "Sinistra - Basso";
                    break;
                case "IDS_GlassTouch_6T_Right_1":
                    results = "Destra - Alto";
                    break;
                case "IDS_GlassTouch_6T_Right_2":
                    results = "Destra - Centro";
                    break;
                case "IDS_GlassTouch_6T_Right_3":
                    results = "Destra - Basso";
                    break;
                // The 6TR model label differs from the 6T label only by a trailing R after a
                // space.
                case "IDS_GlassTouch_6TR":
                    results = "GT 6T R";
                    break;
                case "IDS_Group":
                    results = "Gruppo";
                    break;
                case "IDS_Groups":
                    results = "Gruppi";
                    break;
                // The GTIN key returns the older EAN term, while IDS_P_Gtin returns GTIN. Two keys
                // for one concept give two different texts.
                case "IDS_GTIN":
                    results = "Codice EAN";
                    break;
                case "IDS_HalogenLamp":
                    results = "Lampada alogena";
                    break;
                case "IDS_Hardware":
                    results = "Hardware";
                    break;
                // The hardware keys return model names as written, with no translation. The v2
                // entry appends its suffix after a space.
                case "IDS_HardwareMagic":
                    results = "Magic";
                    break;
                case "IDS_HardwareMagicv2":
                    results = "Magic v2";
                    break;
                // The two 4-port hardware keys differ in the key and in the text. Their names end
                // in 512MB and 512RTC; the text of the second ends in RTC.
                case "IDS_HardwareProfessional4Ports512MB":
                    results = "DALI PRO CONT-4";
                    break;
                case "IDS_HardwareProfessional4Ports512RTC":
                    results = "DALI PRO CONT-4 RTC";
                    break;
                case "IDS_Hint":
                    results = "Riferimento";
                    break;
                case "IDS_Homepage":
                    results = "Pagina iniziale";
                    break;
                // Returns a web host name, not Italian prose. It is plain text with no scheme, and
                // this method neither checks nor opens it.
                case "IDS_HomepageSyrovio":
                    results = "www.vendor-homepage.example";
                    break;
                case "IDS_Hours":
                    results = "Ore";
                    break;
                // The meter-value label has no slot, so the value the user types is shown apart
                // from it. IDS_AdjRegStateGeometry_SetValue gives the instruction to enter it.
                case "IDS_IlluminancemeterValue":
                    results = "Valore dallo strumento di misura dell'illuminamento";
                    break;
                case "IDS_Import":
                    results = "Importa";
                    break;
                case "IDS_IncandescentLamp":
                    results = "Lampada a incandescenza";
                    break;
                case "IDS_Information":
                    results = "Informazione";
                    break;
                case "IDS_Inputs":
                    results = "Ingressi";
                    break;
                // The installed-runtime label keeps the lowercase spelling .net as written.
                case "IDS_InstalledDotNetVersions":
                    results = "Versioni .net installate";
                    break;
                case "IDS_Invalid":
                    results = "Non valido";
                    break;
                case "IDS_LampFailure":
                    results = "Guasto lampada";
                    break;
                // The shared and used LAN device labels are independent phrases. Neither text
                // includes a device count or name.
                case "IDS_LanDevicesShared":
                    results = "Condividi dispositivo in rete";
                    break;
                case "IDS_LanDevicesUsed":
                    results = "Dispositivi utilizzati in rete";
                    break;
                case "IDS_Language":
                    results = "Lingua";
                    break;
                // LED is returned in capitals. Like other short technical words, it has an
                // explicit case, so the lookup counts as a hit.
                case "IDS_Led":
                    results = "LED";
                    break;
                case "IDS_License":
                    results = "Licenza";
                    break;
                // The automatic and manual light-command labels form a pair; each is a separate
                // literal.
                case "IDS_LightCmdAutomatic":
                    results = "Comandi luce in automatico";
                    break;
                case "IDS_LightCmdManual":
                    results = "Comandi luce in mauale";
                    break;
                // This text begins with a capitalised warning word and a colon inside the literal,
                // so any prefix a caller adds comes before that word.
                case "IDS_LightlevelAdditionalLight":
                    results = "Attenzione: Il livello di luce selezionato, non può essere raggiunto senza una fonte di luce addizionale";
                    break;
                // The measurement error and success messages are fixed texts with no measured
                // value in them.
                case "IDS_LightLevelMeasurementError":
                    results = "Errore nella misura del livello di luminosità";
                    break;
                case "IDS_LightLevelMeasurementFinished":
                    results = "Misura del livello di luminosità eseguita con successo";
                    break;
                case "IDS_Lightsensor":
                    results = "Sensore luce";
                    break;
                // The load-shed label is a plain noun phrase, with no percentage or power figure
                // included.
                case "IDS_LoadShed":
                    results = "Riduzione potenza";
                    break;
                // IDS_Maybe returns Forse. With IDS_Yes and IDS_No it gives three separate answer
                // words, each its own literal.
                case "IDS_Maybe":
                    results = "Forse";
                    break;
                // IDS_MeasureGeometry and IDS_MeasureLightLevel return the calibration-factor and
                // set-level action labels. Names and texts do not line up word for word.
                case "IDS_MeasureGeometry":
                    results = "Calibrazione fattore di regolazione";
                    break;
                case "IDS_MeasureLightLevel":
                    results = "Imposta il livello di luce";
                    break;
                case "IDS_Measurement":
                    results = "Misura";
                    break;
                // The finished, not-finished and start measurement keys are three independent
                // status texts, none of which carries a value.
                case "IDS_MeasurementFinished":
                    results = "Misura completata";
                    break;
                case "IDS_MeasurementNotOK":
                    results = "Misura non completata";
                    break;
                case "IDS_MeasurementStart":
                    results = "Inizia misura";
                    break;
                case "IDS_Minutes":
                    results = "Minuti";
                    break;
                // The mixed-type label keeps the English term device type inside the Italian
                // sentence.
                case "IDS_Mix":
                    results = "Più di un device type";
                    break;
                case "IDS_Monday":
                    results = "Lunedì";
                    break;
                case "IDS_MondayShort":
                    results = "Lu";
                    break;
                // IDS_Name, IDS_P_IdName and the name errors return related words. The
                // already-exists and invalid messages do not include the offending name.
                case "IDS_Name":
                    results = "Nome";
                    break;
                case "IDS_NameAlreadyExists":
                    results = "Nome già utilizzato";
                    break;
                case "IDS_NameInvalid":
                    results = "Nome non valido";
                    break;
                // IDS_NewProject and IDS_M_ProjectNew return the same Nuovo progetto text from two
                // separate cases.
                case "IDS_NewProject":
                    results = "Nuovo progetto";
                    break;
                case "IDS_No":
                    results = "No";
                    break;
                case "IDS_No_Device":
                    results = "Nessun dispositivo";
                    break;
                case "IDS_NoConfigurationOnController":
                    results = "Nessuna configurazione salvata nel controller";
                    break;
                // IDS_None and IDS_none both return Nessuno, and the keys differ only in letter
                // case. Because matching is case-sensitive, both labels are needed for both
                // spellings to resolve.
                case "IDS_None":
                    results = "Nessuno";
                    break;
                // The no-serial-number message contains no device address; the affected device is
                // identified outside this text.
                case "IDS_NoSerialNumber":
                    results = "Numero di serie non trovato";
                    break;
                // The not-connected and not-created labels are past-participle phrases with no
                // slot.
                case "IDS_Notconnected":
                    results = "Non collegato";
                    break;
                case "IDS_NotCreated":
                    results = "Non generato";
                    break;
                case "IDS_NotUsed":
                    results = "Non utilizzato";
                    break;
                case "IDS_Number":
                    results = "Numero";
                    break;
                case "IDS_Off":
                    results = "Spento";
                    break;
                // Words such as Offline, Online, OK and RGB have explicit cases even though the
                // text matches the key's tail. A miss would return the full prefixed key, for
                // example "IDS_OK", not the short word, so these cases are what keep the short
                // form on screen.
                case "IDS_Offline":
                    results = "Offline";
                    break;
                case "IDS_OK":
                    results = "OK";
                    break;
                case "IDS_On":
                    results = "Acceso";
                    break;
                case "IDS_Online":
                    results = "Online";
                    break;
                case "IDS_Open":
                    results = "Apri";
                    break;
                // Returns a file name with the language written into it. The release-notes key
                // below follows the same pattern, so each language can name its own file.
                case "IDS_OssFileName":
                    results = "OSS Italiano.rtf";
                    break;
                case "IDS_OutputDirectory":
                    results = "Directory di output";
                    break;
                // The overloaded label is an adjective with no current or load figure in it.
                case "IDS_Overloaded":
                    results = "Sovraccarico";
                    break;
                // IDS_Panel_Report, IDS_Report and IDS_LP_ReportHtml all return Report, each from
                // its own case.
                case "IDS_Panel_Report":
                    results = "Report";
                    break;
                case "IDS_Parameter":
                    results = "Parametri";
                    break;
                // IDS_Password, IDS_PasswordController and IDS_M_PasswordSet return related
                // labels. IDS_M_PasswordSet and IDS_PasswordController both return Password
                // controller.
                case "IDS_Password":
                    results = "Password";
                    break;
                case "IDS_PasswordController":
                    results = "Password controller";
                    break;
                // The change, changed, deleted and invalid controller-password texts form a
                // sequence of messages. None of them includes the password or any part of it.
                case "IDS_PasswordControllerChange":
                    results = "Modifica password controller";
                    break;
                case "IDS_PasswordControllerChanged":
                    results = "Password controller modificata";
                    break;
                case "IDS_PasswordControllerDeleted":
                    results = "Password controller rimossa";
                    break;
                // The enter and new-enter prompts are separate keys, so one prompt can be reworded
                // without touching the other.
                case "IDS_PasswordControllerEnter":
                    results = "Inserire password controller";
                    break;
                case "IDS_PasswordControllerInvalid":
                    results = "Password controller non valida";
                    break;
                case "IDS_PasswordControllerNewEnter":
                    results = "Inserire nuova password controller";
                    break;
                // The reset keys return a confirm, a direct, a file-based and a request wording.
                // The words direct and file are in parentheses inside the literals.
                case "IDS_PasswordControllerResetConfirm":
                    results = "Conferma reset password controller";
                    break;
                case "IDS_PasswordControllerResetDirect":
                    results = "Reset password controller (diretto)";
                    break;
                case "IDS_PasswordControllerResetFile":
                    results = "Reset password controller (File)";
                    break;
                case "IDS_PasswordControllerResetRequest":
                    results = "Richiesta reset password controller";
                    break;
                // The current, new and repeat-new password labels are three field captions with no
                // validation rules in them. The length rule appears in IDS_E_PasswordToShort.
                case "IDS_PasswordCurrent":
                    results = "Password corrente";
                    break;
                case "IDS_PasswordNew":
                    results = "Nuova password";
                    break;
                case "IDS_PasswordNewRepeat":
                    results = "Ripeti nuova password";
                    break;
                // The mismatch message only reports that two entries differ; the comparison itself
                // happens outside this method.
                case "IDS_PasswordNotEqual":
                    results = "Le password non coincidono";
                    break;
                // The not-set and set protection messages are two complete sentences, each
                // returned whole.
                case "IDS_PasswordStateNotSet":
                    results = "Il controller non è protetto da password";
                    break;
                case "IDS_PasswordStateSet":
                    results = "Il controller è protetto da password";
                    break;
                // The physical-minimum label carries no level value. IDS_P_DefaultLevelPhysMin is
                // a separate, longer phrase.
                case "IDS_PhysicalMinLevel":
                    results = "Livello fisico minimo";
                    break;
                case "IDS_Pirsensor":
                    results = "Sensore PIR";
                    break;
                // The literal holds two ampersand characters and is returned as is; this method
                // does no unescaping. Whatever displays the text decides whether the pair shows as
                // one ampersand. The plug-and-play menu and status texts further down use the same
                // doubled form.
                case "IDS_PlugAndPlay":
                    results = "Plug && Play";
                    break;
                case "IDS_Port":
                    results = "Porta";
                    break;
                case "IDS_Ports":
                    results = "Porte";
                    break;
                // IDS_Print and IDS_Priority are neighbouring keys with unrelated texts. Only an
                // exact match picks one of them.
                case "IDS_Print":
                    results = "Stampa";
                    break;
                case "IDS_Priority":
                    results = "Priorità";
                    break;
                case "IDS_Product":
                    results = "Prodotto";
                    break;
                // IDS_ProductName, IDS_P_GtinText and IDS_L_GtinAndTitle all deal with the product
                // name, but only the first two share Nome prodotto. The third adds GTIN and a
                // trailing colon.
                case "IDS_ProductName":
                    results = "Nome prodotto";
                    break;
                case "IDS_Property":
                    results = "Proprietà";
                    break;
                // The colour-temperature and level don't-change keys return past-participle
                // phrases stating the value was left alone. IDS_V_NoChange and IDS_V_Unchange
                // return Nessun cambiamento instead.
                case "IDS_PropertyColourTemperatureDontChange":
                    results = "Temperatura di colore non modificata";
                    break;
                case "IDS_PropertyLevelDontChange":
                    results = "Livello non modificato";
                    break;
                // Each button letter key returns the letter and a colour word together in one
                // literal. IDS_V_ColourWhite returns the same D bianco text as IDS_Pushbutton_D,
                // letter included.
                case "IDS_Pushbutton_A":
                    results = "A viola";
                    break;
                case "IDS_Pushbutton_B":
                    results = "B rosa";
                    break;
                case "IDS_Pushbutton_C":
                    results = "C arancione";
                    break;
                case "IDS_Pushbutton_D":
                    results = "D bianco";
                    break;
                // The coupler, PB and TP labels are returned in English or as abbreviations,
                // exactly as written.
                case "IDS_PushbuttonCoupler":
                    results = "Pushbutton Coupler";
                    break;
                case "IDS_PushbuttonPb":
                    results = "PB";
                    break;
                // IDS_RandomAddress returns English text, while IDS_P_RandomAddress returns the
                // Italian Indirizzo casuale. IDS_Shortaddress and IDS_P_ShortAddress are a similar
                // pair.
                case "IDS_RandomAddress":
                    results = "Random Address";
                    break;
                // The reference-ballast label and its invalid-value message are separate entries,
                // and the message contains no value.
                case "IDS_ReferenceBallast":
                    results = "Riferimento alimentatore";
                    break;
                case "IDS_ReferenceBallastValueInvalid":
                    results = "Valore degli ECG di riferimento non valido";
                    break;
                // IDS_Regulation returns the bare noun. IDS_RegulationActivate returns a full
                // instruction to upload the configuration.
                case "IDS_Regulation":
                    results = "Regolazione";
                    break;
                case "IDS_RegulationActivate":
                    results = "Carica la configurazione per l'attivazione dei valori";
                    break;
                // IDS_Relay keeps the English Relay, and IDS_RelayInternal extends it with an
                // Italian adjective. Other relay texts further down use the Italian relé or relè.
                case "IDS_Relay":
                    results = "Relay";
                    break;
                case "IDS_RelayInternal":
                    results = "Relay integrato";
                    break;
                case "IDS_Remove":
                    results = "Rimuovere";
                    break;
                case "IDS_Repeat":
                    results = "Ripeti";
                    break;
                case "IDS_Report":
                    results = "Report";
                    break;
                // The create and save report actions are separate keys. IDS_ReportGoToTop labels
                // returning to the top of a report.
                case "IDS_ReportCreate":
                    results = "Crea report";
                    break;
                case "IDS_ReportGoToTop":
                    results = "Torna all'inizio";
                    break;
                case "IDS_ReportSave":
                    results = "Salva report";
                    break;
                // The reset-device label is a fixed phrase naming no device address.
                case "IDS_ResetDevice":
                    results = "Reset del dispositivo";
                    break;
                // The text starts with a lowercase conjunction, so on its own it is a fragment.
                // Any joining with other text happens outside this method.
                case "IDS_RestartSoftware":
                    results = "e riavvia il software";
                    break;
                // The two restart notices give different reasons (a language change and a restored
                // layout), each in its own full sentence.
                case "IDS_RestartSoftwareLanguage":
                    results = "Riavvia il programma per usare la lingua selezionata";
                    break;
                case "IDS_RestartSoftwareRestoreLayout":
                    results = "Riavvia il programma per visualizzare il layout ripristinato";
                    break;
                case "IDS_Result":
                    results = "Risultato";
                    break;
                case "IDS_RGB":
                    results = "RGB";
                    break;
                // IDS_RTC returns Timer. The not-supported help line names the same model string
                // that IDS_HardwareProfessional4Ports512RTC returns, so a model rename has to be
                // made in both literals.
                case "IDS_RTC":
                    results = "Timer";
                    break;
                case "IDS_RtcNotSupported":
                    results = "Timer non supportato";
                    break;
                case "IDS_RtcNotSupportedHelp":
                    results = "Utilizzare DALI PRO CONT-4 RTC o rimuovere il timer dalla configurazione";
                    break;
                // IDS_RtcTime and IDS_Time both return Data e Ora, while IDS_L_RtcTime returns a
                // different wording.
                case "IDS_RtcTime":
                    results = "Data e Ora";
                    break;
                // Saturday and its short form follow the same paired pattern as the other
                // weekdays; Sa is its own literal.
                case "IDS_Saturday":
                    results = "Sabato";
                    break;
                case "IDS_SaturdayShort":
                    results = "Sa";
                    break;
                // The scene keys carry two-digit numbers 01 to 05, while the texts use single
                // digits. A sixth scene needs its own case; IDS_Scene_06 currently misses and
                // returns its key with the flag cleared.
                case "IDS_Scene":
                    results = "Scena";
                    break;
                case "IDS_Scene_01":
                    results = "Scena 1";
                    break;
                case "IDS_Scene_02":
                    results = "Scena 2";
                    break;
                case "IDS_Scene_03":
                    results = "Scena 3";
                    break;
                case "IDS_Scene_04":
                    results = "Scena 4";
                    break;
                case "IDS_Scene_05":
                    results = "Scena 5";
                    break;
                // IDS_Scenes returns Scene, and IDS_LP_Scenes returns the singular Scena. The
                // plural key is not reused for the panel label.
                case "IDS_Scenes":
                    results = "Scene";
                    break;
                // The scene-stepping text is an action phrase about going to the next scene, not a
                // scene name.
                case "IDS_SceneStepping":
                    results = "Vai alla scena successiva";
                    break;
                // The search-ballasts, search-canceled and search-couplers texts have no count
                // slot. The number of found devices must be shown on its own.
                case "IDS_SearchBallasts":
                    results = "Cerca ECG";
                    break;
                case "IDS_SearchCanceled":
                    results = "Ricerca cancellata";
                    break;
                case "IDS_SearchCouplers":
                    results = "Cerca couplers";
                    break;
                // Seconds, minutes, hours and days each have a capitalised noun key.
                // IDS_L_SecondsUnits returns the short lowercase unit sec.
                case "IDS_Seconds":
                    results = "Secondi";
                    break;
                case "IDS_Selected":
                    results = "Selezionato";
                    break;
                case "IDS_Send":
                    results = "Invia";
                    break;
                // The send-firmware label is a fixed action phrase with no target device in it.
                case "IDS_SendFirmwareToDevice":
                    results = "Invia il firmware al dispositivo";
                    break;
                case "IDS_Sensor":
                    results = "Sensore";
                    break;
                // The sensor labels (average value, measurement value, invalid value) carry no
                // numbers; readings are shown outside these texts.
                case "IDS_SensorAverageValue":
                    results = "Valore medio sensore";
                    break;
                // IDS_SensorCoupler returns English text, and IDS_L_SensorCoupler returns the same
                // literal from its own case.
                case "IDS_SensorCoupler":
                    results = "Sensor coupler";
                    break;
                // This message reports that the light change the sensor saw was too small. No
                // threshold value is part of the text.
                case "IDS_SensorLevelDifferenceInsufficient":
                    results = "Il sensore ha rilevato una variazione del livello di luce insufficiente";
                    break;
                case "IDS_SensorMeasurementValue":
                    results = "Valore del sensore";
                    break;
                case "IDS_Sensors":
                    results = "Sensori";
                    break;
                case "IDS_SensorValueInvalid":
                    results = "Valore sensore non valido";
                    break;
                // IDS_Sequence returns Sequenza, while IDS_Sequencer, IDS_N_ActionSequenzer,
                // IDS_T_ActionSequenzer and IDS_P_VisibleSequencer all return the English word
                // Sequencer.
                case "IDS_Sequence":
                    results = "Sequenza";
                    break;
                case "IDS_Sequencer":
                    results = "Sequencer";
                    break;
                // IDS_Serial, IDS_SerialNumber and IDS_P_SerialNumber all return Numero seriale.
                // IDS_P_DaliSerialNumber and IDS_P_OemSerial use other wordings.
                case "IDS_Serial":
                    results = "Numero seriale";
                    break;
                case "IDS_SerialNumber":
                    results = "Numero seriale";
                    break;
                // The service-mode label mixes an Italian noun with the English service, as
                // written.
                case "IDS_ServiceMode":
                    results = "Modalità service";
                    break;
                // The two settling-time labels put their units in square brackets, ms and Te. The
                // units are fixed text; nothing here converts between them.
                case "IDS_SettlingTime":
                    results = "Delta [ms]";
                    break;
                case "IDS_SettlingTimeTe":
                    results = "Delta [Te]";
                    break;
                // The short-address text keeps the English term with a hyphen.
                case "IDS_Shortaddress":
                    results = "Short-address";
                    break;
                case "IDS_ShortCircuit":
                    results = "Cortocircuito";
                    break;
                // The size label puts the Byte unit in parentheses. The size number is not part of
                // the text.
                case "IDS_SizeBytes":
                    results = "Dimensioni (Byte)";
                    break;
                case "IDS_Slider":
                    results = "Slider";
                    break;
                case "IDS_Start":
                    results = "Start";
                    break;
                // IDS_StartUpdate and IDS_B_StartUpdate both return Inizia aggiornamento, while
                // IDS_Start returns the English Start.
                case "IDS_StartUpdate":
                    results = "Inizia aggiornamento";
                    break;
                case "IDS_State":
                    results = "Stato";
                    break;
                // The closed and open state labels are adjectives in the masculine form.
                // IDS_StateCurrent returns Stato attuale.
                case "IDS_State_Closed":
                    results = "Chiuso";
                    break;
                case "IDS_State_Open":
                    results = "Aperto";
                    break;
                case "IDS_StateCurrent":
                    results = "Stato attuale";
                    break;
                case "IDS_Status":
                    results = "Stato";
                    break;
                // The not-available status and IDS_L_NotAvailable return the same Non disponibile
                // text.
                case "IDS_Status_NotAvailable":
                    results = "Non disponibile";
                    break;
                case "IDS_Steps":
                    results = "Passi";
                    break;
                // IDS_Stop, IDS_WizardStop, IDS_B_Stop, IDS_L_Stop and IDS_V_Stop all return the
                // English Stop, each from its own case.
                case "IDS_Stop":
                    results = "Stop";
                    break;
                // The store-light-level label is a verb phrase; the level value stored is not
                // included.
                case "IDS_StoreLightLevel":
                    results = "Memorizza livello luce";
                    break;
                case "IDS_Success":
                    results = "Successo";
                    break;
                case "IDS_Sunday":
                    results = "Domenica";
                    break;
                // Sunday's short form Do ends the weekday set. Monday through Saturday and Sunday
                // each have their own pair of cases.
                case "IDS_SundayShort":
                    results = "Do";
                    break;
                case "IDS_Switch":
                    results = "Interruttore";
                    break;
                // The switched-off-ports text speaks of all DALI ports without naming them.
                // Individual port labels are under IDS_L_Port_A to IDS_L_Port_D.
                case "IDS_SwitchedOffDaliPorts":
                    results = "Disattiva tutte le porte DALI";
                    break;
                // This instruction holds three sentences in one literal, telling the user to
                // unplug USB, remove power, wait and restore power. The order of those steps is
                // fixed in the text.
                case "IDS_SwitchOffDevice":
                    results = "Scollegare cavo USB e togliere alimentazione al controller. Attendere qualche secondo, poi ripristinare l'alimentazione.";
                    break;
                case "IDS_SwitchToggle":
                    results = "Toggle";
                    break;
                case "IDS_Thursday":
                    results = "Giovedì";
                    break;
                case "IDS_ThursdayShort":
                    results = "Gi";
                    break;
                case "IDS_Time":
                    results = "Data e Ora";
                    break;
                case "IDS_TimeStart":
                    results = "Orario di inizio";
                    break;
                // The start-time unit label returns the characters hh:mm as a hint to the user.
                // Here it is only text and is not applied as a time format.
                case "IDS_TimeStartUnit":
                    results = "hh:mm";
                    break;
                case "IDS_Title":
                    results = "Titolo";
                    break;
                // The touch-panel key returns the bare abbreviation TP.
                case "IDS_TouchpanelTP":
                    results = "TP";
                    break;
                case "IDS_Tuesday":
                    results = "Martedì";
                    break;
                case "IDS_TuesdayShort":
                    results = "Ma";
                    break;
                case "IDS_Type":
                    results = "Tipo";
                    break;
                // IDS_Unknown returns Sconosciuto. A key with no case here does not come back as
                // this word; it comes back as the key itself.
                case "IDS_Unknown":
                    results = "Sconosciuto";
                    break;
                case "IDS_Up":
                    results = "Su";
                    break;
                case "IDS_Update":
                    results = "Inizia aggiornamento firmware";
                    break;
                // The update-file directory and open labels are captions; no path is part of the
                // returned text.
                case "IDS_UpdateFile_Directory":
                    results = "Cartella file aggiornamento firmware";
                    break;
                case "IDS_UpdateFile_Open":
                    results = "Apri il file di aggiornamento firmware";
                    break;
                // IDS_Upload and IDS_M_Upload return different phrases for uploading the
                // configuration. IDS_UploadCanceled reports a cancelled upload.
                case "IDS_Upload":
                    results = "Carica la configurazione";
                    break;
                case "IDS_UploadCanceled":
                    results = "Caricamento annullato";
                    break;
                case "IDS_Usage":
                    results = "Uso";
                    break;
                // The user-name label is a caption. The name itself is never part of this text.
                case "IDS_UserName":
                    results = "Nome utente";
                    break;
                case "IDS_Value":
                    results = "Valore";
                    break;
                case "IDS_Values":
                    results = "Valori";
                    break;
                case "IDS_Version":
                    results = "Versione";
                    break;
                // Four numbered keys each hold one sentence of a warning. Joining them, and
                // choosing their order, is left to the caller.
                case "IDS_VersionBeta1":
                    results = "Questa è una versione Beta!";
                    break;
                case "IDS_VersionBeta2":
                    results = "Utilizzo a proprio rischio!";
                    break;
                case "IDS_VersionBeta3":
                    results = "Non è consentita la distribuzione del software!";
                    break;
                case "IDS_VersionBeta4":
                    results = "Non sono previsti nessuna garanzia e nessun supporto, per l'utilizzo di questa versione!";
                    break;
                // This text holds one {0}. Formatting it with "X" gives "Questa versione è scaduta
                // il X!", with the argument placed before the closing exclamation mark.
                case "IDS_VersionBetaExpired":
                    results = "Questa versione è scaduta il {0}!";
                    break;
                case "IDS_VersionFirmware":
                    results = "Versione di Firmware";
                    break;
                // The major and minor version captions carry no numbers.
                // IDS_P_TemplateVersionMajor and IDS_P_TemplateVersionMinor are separate captions
                // for template versions.
                case "IDS_VersionMajor":
                    results = "Versione principale";
                    break;
                case "IDS_VersionMinor":
                    results = "Versione minore";
                    break;
                case "IDS_VersionSoftware":
                    results = "Versione del software";
                    break;
                case "IDS_Warning":
                    results = "Avviso";
                    break;
                // This warning keeps the English term System Failure Level inside the Italian
                // sentence.
                case "IDS_Warning_SystemFailureLevelGlobalChanged":
                    results = "Prestare attenzione alla modifica del System Failure Level in situazioni di emergenza";
                    break;
                case "IDS_Wednesday":
                    results = "Mercoledì";
                    break;
                case "IDS_WednesdayShort":
                    results = "Me";
                    break;
                // The Windows-version key returns a generic operating-system label, not a version
                // string.
                case "IDS_WindowsVersion":
                    results = "Sistema operativo";
                    break;
                // The text contains an accented character. It is returned as a normal .NET UTF-16
                // string, so the accent survives as long as callers do not narrow the encoding.
                case "IDS_Yes":
                    results = "Sì";
                    break;
                case "IDS_Zone":
                    results = "Zona";
                    break;
                case "IDS_Zones":
                    results = "Zone";
                    break;
                // These keys cover command filters and the bus recorder. Their texts are labels
                // only, and the only placeholder among them is in IDS_FileCouldNotBeOpened.
                case "IDS_AddressFilter":
                    results = "Filtro indirizzi";
                    break;
                case "IDS_ArcPwrCtrlCmd":
                    results = "Comandi di controllo della potenza dell'arco";
                    break;
                case "IDS_Available":
                    results = "Disponibile";
                    break;
                // The broadcast key returns a general Italian word for transmission. Later
                // broadcast-port keys return English-mixed phrases instead.
                case "IDS_Broadcast":
                    results = "Trasmissione";
                    break;
                case "IDS_Clear":
                    results = "Cancella";
                    break;
                case "IDS_Columns":
                    results = "Colonne";
                    break;
                case "IDS_CommandFilter":
                    results = "Filtro comandi";
                    break;
                // The config, control, control-device, control-gear, device-type, event and
                // exchange command keys each name one command category in its own literal.
                case "IDS_ConfigCmd":
                    results = "Comandi di configurazione";
                    break;
                case "IDS_ControlCmd":
                    results = "Comandi di controllo";
                    break;
                case "IDS_ControlDeviceCmd":
                    results = "Comandi del dispositivo di controllo";
                    break;
                case "IDS_ControlGearCmd":
                    results = "Comandi del dispositivo di illuminazione";
                    break;
                case "IDS_DeviceTypeCmd":
                    results = "Comandi tipo dispositivo";
                    break;
                case "IDS_EventCmd":
                    results = "Comandi evento";
                    break;
                case "IDS_ExchangeCmd":
                    results = "Comandi per lo scambio dati";
                    break;
                case "IDS_Export":
                    results = "Esportare";
                    break;
                // One {0} takes the file name. With "config.xml" the result is "Impossibile aprire
                // il file config.xml", with the name appended and no quotes added.
                case "IDS_FileCouldNotBeOpened":
                    results = "Impossibile aprire il file {0}";
                    break;
                case "IDS_FileName":
                    results = "Nome file";
                    break;
                // The text ends in a single ellipsis character, not three dots. Other texts, such
                // as IDS_I_CouplerIdentification, use three separate dots; each literal keeps its
                // own form.
                case "IDS_FileOpen":
                    results = "Apri il file…";
                    break;
                case "IDS_FileSpy":
                    results = "Analisi file";
                    break;
                case "IDS_Filter":
                    results = "Filtro";
                    break;
                case "IDS_none":
                    results = "Nessuno";
                    break;
                // The online spy key returns a phrase meaning live, while IDS_FileSpy returns a
                // file-analysis label. Both are views of the same recorder feature.
                case "IDS_OnlineSpy":
                    results = "Dal vivo";
                    break;
                // The two vendor-named command category keys name the vendor inside their
                // literals, so a vendor name change must be made in each.
                case "IDS_SyrovioCmd":
                    results = "Comandi specifici SYROVIO";
                    break;
                case "IDS_SyrovioCouplerCmd":
                    results = "Comandi del coupler SYROVIO";
                    break;
                // IDS_PageDown and IDS_PageUp are plain paging labels. IDS_PageDown10 and
                // IDS_PageUp10 further down return phrases that state a step of 10.
                case "IDS_PageDown":
                    results = "Pagina giù";
                    break;
                case "IDS_PageUp":
                    results = "Pagina su";
                    break;
                // The path label starts with a lowercase letter, unlike most captions. Case is
                // preserved exactly as written.
                case "IDS_Path":
                    results = "percorso";
                    break;
                case "IDS_Play":
                    results = "Eseguire";
                    break;
                case "IDS_QueryCmd":
                    results = "Comandi di interrogazione";
                    break;
                case "IDS_Record":
                    results = "Registra";
                    break;
                // The recorder-running text is a lowercase gerund, returned without any prefix or
                // status marker.
                case "IDS_RecorderRunning":
                    results = "registrando";
                    break;
                case "IDS_RecordOptions":
                    results = "Opzioni di registrazione";
                    break;
                // The special-address text uses the abbreviation Indir. with a trailing dot inside
                // the literal.
                case "IDS_Special":
                    results = "Indir. Speciale";
                    break;
                case "IDS_SpecialCmd":
                    results = "Comandi speciali";
                    break;
                case "IDS_Spy":
                    results = "Spia DALI";
                    break;
                // The no-matches message names Spy, while IDS_Spy returns Spia DALI. The two keys
                // spell the concept differently.
                case "IDS_SpyFilterHasNoMatches":
                    results = "Nessun risultato per il filtro Spy";
                    break;
                case "IDS_SpyOptions":
                    results = "Opzioni Spy";
                    break;
                case "IDS_WizardStop":
                    results = "Stop";
                    break;
                case "IDS_PortFilter":
                    results = "Filtro porte";
                    break;
                // N_ keys label kinds of nodes. Several return the same word as other keys:
                // IDS_N_InputDevice and IDS_N_OutputDevice both give Dispositivo, and
                // IDS_N_BLGroup gives Gruppo.
                case "IDS_N_Dali":
                    results = "DALI";
                    break;
                case "IDS_N_Couplers":
                    results = "Coupler";
                    break;
                // The two view keys start with the word Vista and a colon inside the literal, so
                // the colon is part of the text and not added by a caller.
                case "IDS_N_ViewInputs":
                    results = "Vista: input singoli";
                    break;
                case "IDS_N_ViewDevices":
                    results = "Vista: dispositivo";
                    break;
                case "IDS_N_SingleGears":
                    results = "Ballast singolo";
                    break;
                case "IDS_N_BLGroup":
                    results = "Gruppo";
                    break;
                case "IDS_N_CouplerButton":
                    results = "Pulsante";
                    break;
                case "IDS_N_CouplerSwitch":
                    results = "Interruttore";
                    break;
                // The four UDP sender keys return phrases, some with hyphens between words and
                // some without. The hyphens are characters of the text.
                case "IDS_N_UdpSenderButton":
                    results = "Connetti-al-pulsante";
                    break;
                case "IDS_N_UdpSenderSwitch":
                    results = "Usa l'interruttore";
                    break;
                case "IDS_N_UdpSenderPir":
                    results = "Connetti-al-sensore di presenza";
                    break;
                case "IDS_N_UdpSenderLightLevel":
                    results = "Monitor del livello di luminosità";
                    break;
                // IDS_N_ActionPirGear, IDS_C_PirLightOn, IDS_N_ActionPirRelay and
                // IDS_C_MovementDetection all return Rilevazione di movimento, each from its own
                // case.
                case "IDS_N_ActionPirGear":
                    results = "Rilevazione di movimento";
                    break;
                case "IDS_N_ActionImpulsGear":
                    results = "Cambia il livello di luminosità";
                    break;
                case "IDS_N_ActionEncoderGear":
                    results = "Funzione Encoder";
                    break;
                case "IDS_N_ActionSequenzer":
                    results = "Sequencer";
                    break;
                // The relay-action keys use the accented relé, while IDS_V_RelayOff and the other
                // V_ relay keys use relè with the other accent. Each literal keeps its own accent
                // character.
                case "IDS_N_ActionImpulsRelay":
                    results = "Funzione relé";
                    break;
                case "IDS_N_ActionSwitchRelay":
                    results = "Relé interruttore";
                    break;
                // IDS_N_ActionButtonSequencerManager, IDS_N_ActionImpulsSequencerManager and
                // IDS_N_ActionSwitchSequencerManager return the same Controllo sequenza. The input
                // kind shows only in the key, not in the text.
                case "IDS_N_ActionButtonSequencerManager":
                    results = "Controllo sequenza";
                    break;
                case "IDS_N_ActionImpulsSequencerManager":
                    results = "Controllo sequenza";
                    break;
                // The light-list action keys return short labels. The button and switch variants
                // return the same words as IDS_Button and IDS_Switch, from separate literals.
                case "IDS_N_ActionButtonLightList":
                    results = "Pulsante";
                    break;
                case "IDS_N_ActionSwitchLightList":
                    results = "Interruttore";
                    break;
                case "IDS_N_ActionRegulationLightList":
                    results = "Regolazione";
                    break;
                case "IDS_N_ActionTwilightConditionLightList":
                    results = "Condizione crepuscolare";
                    break;
                case "IDS_N_ActionKnxLightList":
                    results = "Funzione KNX";
                    break;
                case "IDS_N_ActionSliderLightList":
                    results = "Slider";
                    break;
                case "IDS_N_ActionSliderLevelLightList":
                    results = "Livello slider";
                    break;
                case "IDS_N_ActionSliderMiredLightList":
                    results = "Slider Tunable White";
                    break;
                case "IDS_N_ActionSliderRgbLightList":
                    results = "Slider RGB";
                    break;
                // IDS_N_ActionLeadingLevelLightList and IDS_L_LeadingLevel both return Luce
                // Principale, with a capital P in each literal.
                case "IDS_N_ActionLeadingLevelLightList":
                    results = "Luce Principale";
                    break;
                case "IDS_N_ActionFailureRelay":
                    results = "Gestore guasti";
                    break;
                case "IDS_N_ActionMapping":
                    results = "Raccolta delle funzionalità";
                    break;
                // The input-device, output-device and action-device keys give Dispositivo,
                // Dispositivo and Controllo. The input/output difference does not show in the
                // returned words.
                case "IDS_N_InputDevice":
                    results = "Dispositivo";
                    break;
                case "IDS_N_OutputDevice":
                    results = "Dispositivo";
                    break;
                case "IDS_N_ActionDevice":
                    results = "Controllo";
                    break;
                // T_ keys return type labels that carry the literal tags L-IN and L-OUT, which
                // nothing here expands. IDS_T_ComTypePresence and IDS_T_InputUdpPir return the
                // same Movimento L-IN.
                case "IDS_T_ComTypePresence":
                    results = "Movimento L-IN";
                    break;
                case "IDS_T_ComTypeEncoder":
                    results = "L-IN Encoder";
                    break;
                case "IDS_T_ComTypeSliderLevel":
                    results = "L-IN Livello di luminosità";
                    break;
                // The two net slider type labels begin with the English word Net, unlike the L-IN
                // slider label above them.
                case "IDS_T_ComTypeSliderMired":
                    results = "Net Temperatura di colore";
                    break;
                case "IDS_T_ComTypeSliderRgb":
                    results = "Net RGB";
                    break;
                case "IDS_T_OutputUdpButton":
                    results = "Pulsante L-OUT";
                    break;
                case "IDS_T_OutputUdpSwitch":
                    results = "Interruttore L-OUT";
                    break;
                case "IDS_T_OutputUdpPir":
                    results = "Movimento L-OUT";
                    break;
                case "IDS_T_OutputUdpLevel":
                    results = "Monitor luminosità L-OUT";
                    break;
                // IDS_T_BallastColourMix and IDS_T_GroupMix return the same colour-temperature
                // text, while IDS_T_GroupMixRgb and IDS_T_GroupMixRgbw both return RGB.
                case "IDS_T_BallastColourMix":
                    results = "Temperatura di colore";
                    break;
                case "IDS_T_GroupMix":
                    results = "Temperatura di colore";
                    break;
                case "IDS_T_GroupMixRgb":
                    results = "RGB";
                    break;
                case "IDS_T_ActionSequenzer":
                    results = "Sequencer";
                    break;
                case "IDS_T_KnxInput":
                    results = "Pulsante di Input KNX";
                    break;
                // C_ keys label categories of settings. IDS_C_Default returns Dati, the same word
                // as IDS_Data, from its own literal.
                case "IDS_C_Default":
                    results = "Dati";
                    break;
                case "IDS_C_Extended":
                    results = "Esteso";
                    break;
                case "IDS_C_Visibility":
                    results = "Visibilità";
                    break;
                case "IDS_C_RealDevice":
                    results = "Dispositivo";
                    break;
                // The real-device colour label joins two words with a hyphen inside the literal,
                // unlike the plain real-device label above.
                case "IDS_C_RealDeviceColour":
                    results = "Dispositivo-colore";
                    break;
                case "IDS_C_VirtualDevice":
                    results = "Dispositivo virtuale";
                    break;
                case "IDS_C_GearProperties":
                    results = "Proprietà dispositivo di illuminazione";
                    break;
                case "IDS_C_PirLightOn":
                    results = "Rilevazione di movimento";
                    break;
                // The two step labels carry their step numbers in the text. Further steps would
                // need new cases.
                case "IDS_C_Step1":
                    results = "Passo 1";
                    break;
                case "IDS_C_Step2":
                    results = "Passo 2";
                    break;
                case "IDS_C_PirLightOff":
                    results = "Luce spenta";
                    break;
                case "IDS_C_SwitchOn":
                    results = "Accendi";
                    break;
                case "IDS_C_SwitchOff":
                    results = "Spegni";
                    break;
                // The 4-bit dimming category is returned in English, digit included.
                case "IDS_C_4BitDimming":
                    results = "4 Bit Dimming";
                    break;
                // P_ keys label properties. IDS_P_Title and IDS_Title both return Titolo, and
                // IDS_P_TitleFull extends it.
                case "IDS_P_Title":
                    results = "Titolo";
                    break;
                case "IDS_P_TitleFull":
                    results = "Titolo completo";
                    break;
                case "IDS_P_ShortAddress":
                    results = "Indirizzo breve";
                    break;
                case "IDS_P_RandomAddress":
                    results = "Indirizzo casuale";
                    break;
                case "IDS_P_Changed":
                    results = "Cambiato";
                    break;
                case "IDS_P_FileName":
                    results = "Nome del file";
                    break;
                // The visibility property keys map internal feature names to user-facing labels;
                // for example IDS_P_VisibleLan returns a smartphone-app phrase, not the word LAN.
                case "IDS_P_VisibleLan":
                    results = "App per smartphone";
                    break;
                case "IDS_P_VisibleKnx":
                    results = "Funzione KNX";
                    break;
                case "IDS_P_VisibleRtc":
                    results = "Funzione Timer";
                    break;
                case "IDS_P_VisibleSequencer":
                    results = "Sequencer";
                    break;
                case "IDS_P_VisibleDivider":
                    results = "Separatore di zona";
                    break;
                case "IDS_P_Index":
                    results = "Indice";
                    break;
                // The energy-save relay, system-failure level, power-on level and behaviour keys
                // are independent captions with no level values in them.
                case "IDS_P_EnergySaveRelay":
                    results = "Relé per risparmio energetico";
                    break;
                case "IDS_P_LevelSysFailure":
                    results = "Livello Errore di Sistema";
                    break;
                case "IDS_P_LevelPowerOn":
                    results = "Livello di accensione";
                    break;
                case "IDS_P_PowerOnBehaviour":
                    results = "Comportamento all'accensione";
                    break;
                case "IDS_P_SysFailureBehaviour":
                    results = "Comportamento in caso di guasto del sistema";
                    break;
                // IDS_P_OffsetGroup, IDS_P_OffsetValue and IDS_P_OffsetDynamic return three
                // separate captions; the last is a bare adjective.
                case "IDS_P_OffsetGroup":
                    results = "Offset del gruppo";
                    break;
                case "IDS_P_OffsetValue":
                    results = "Offset";
                    break;
                case "IDS_P_OffsetDynamic":
                    results = "Dinamico";
                    break;
                case "IDS_P_RelayIndex":
                    results = "Relay";
                    break;
                case "IDS_P_LevelMonitor":
                    results = "Monitor di livello";
                    break;
                // IDS_P_SupportDeviceType7 returns the word for switch. The digit in the key is
                // not carried into the text.
                case "IDS_P_SupportDeviceType7":
                    results = "Interruttore";
                    break;
                // IDS_P_Gtin returns GTIN unchanged, while IDS_GTIN returns the EAN wording. The
                // two keys differ only by the P_ prefix and letter case.
                case "IDS_P_Gtin":
                    results = "GTIN";
                    break;
                case "IDS_P_GtinText":
                    results = "Nome prodotto";
                    break;
                case "IDS_P_SerialNumber":
                    results = "Numero seriale";
                    break;
                case "IDS_P_FirmwareVersion":
                    results = "Versione del firmware";
                    break;
                case "IDS_P_DaliVersion":
                    results = "Versione DALI";
                    break;
                case "IDS_P_DeviceType":
                    results = "Tipo di dispositivo";
                    break;
                // IDS_P_Address, IDS_P_IpAddress and IDS_L_IpAddress all return Indirizzo IP, so
                // this property is labelled as an IP address.
                case "IDS_P_Address":
                    results = "Indirizzo IP";
                    break;
                case "IDS_P_Existing":
                    results = "Esistere";
                    break;
                case "IDS_P_Activated":
                    results = "attivato";
                    break;
                // The short, double and long press enable captions and the matching action
                // captions use different nouns for press, pressione and spinta. Each literal keeps
                // its own choice.
                case "IDS_P_ShortPressEnabled":
                    results = "Pressione breve abilitata";
                    break;
                case "IDS_P_DoublePressEnabled":
                    results = "Doppia spinta abilitata";
                    break;
                case "IDS_P_LongPressEnabled":
                    results = "Pressione lunga abilitata";
                    break;
                case "IDS_P_Id":
                    results = "ID";
                    break;
                case "IDS_P_IdName":
                    results = "Nome";
                    break;
                // The master-gear caption is a fixed phrase. IDS_L_SelectMasterGear returns the
                // selection prompt separately.
                case "IDS_P_MasterGear":
                    results = "Equipaggiamento principale";
                    break;
                // The fade-time caption and its after-presence variant are separate keys. The fade
                // values themselves are the IDS_V_FadeTime_ entries further down.
                case "IDS_P_FadeTime":
                    results = "Tempo di dissolvenza";
                    break;
                case "IDS_P_FadeTimeLightOff":
                    results = "Tempo di dissolvenza dopo la presenza";
                    break;
                case "IDS_P_ShortAction":
                    results = "Spinta breve";
                    break;
                case "IDS_P_LongAction":
                    results = "Spinta lunga";
                    break;
                case "IDS_P_DoubleAction":
                    results = "Doppia spinta";
                    break;
                case "IDS_P_Level":
                    results = "Livello";
                    break;
                // IDS_P_Color and IDS_P_ColorId both return Colore, and IDS_P_Rgb returns the same
                // word further down.
                case "IDS_P_Color":
                    results = "Colore";
                    break;
                case "IDS_P_ColorTemperature":
                    results = "Temperatura di colore";
                    break;
                case "IDS_P_ColorTemperatureRange":
                    results = "Intervallo di temperatura di colore";
                    break;
                case "IDS_P_Intensity":
                    results = "Emissione luminosa";
                    break;
                case "IDS_P_ColorId":
                    results = "Colore";
                    break;
                case "IDS_P_Scene":
                    results = "Scena";
                    break;
                // IDS_P_Scale returns a phrase that ends in a preposition, and IDS_V_Scale returns
                // the noun form. The scaling value is not part of either.
                case "IDS_P_Scale":
                    results = "Abbassando a";
                    break;
                // The PIR timer, light-ignore and connection captions are full phrases;
                // IDS_P_PirLightIgnore reads as a sentence, not a noun.
                case "IDS_P_PirTimerDisabled":
                    results = "Timer Pir disabilitato";
                    break;
                case "IDS_P_PirLightIgnore":
                    results = "Il rilevamento del movimento può cambiare la luce";
                    break;
                case "IDS_P_PirConnection":
                    results = "Rilevamento del movimento dopo lo spegnimento della luce";
                    break;
                case "IDS_P_SupportFedback":
                    results = "Abilita monitor";
                    break;
                case "IDS_P_SupportLock":
                    results = "Abilita blocco";
                    break;
                case "IDS_P_PirMode":
                    results = "Modalità";
                    break;
                // IDS_P_ScaleLimitEnableStep and IDS_P_ScaleLimitStep return the limit-level and
                // limit captions, and neither holds a value.
                case "IDS_P_ScaleLimitEnableStep":
                    results = "Livello limite";
                    break;
                case "IDS_P_ScaleLimitStep":
                    results = "Limite";
                    break;
                case "IDS_P_SwitchMode":
                    results = "Cambia modalità";
                    break;
                // The switch-on, level-on, switch-off and level-off captions are four independent
                // literals; two are verbs and two are level phrases.
                case "IDS_P_SwitchOn":
                    results = "Accendere";
                    break;
                case "IDS_P_LevelOn":
                    results = "Livello su";
                    break;
                case "IDS_P_SwitchOff":
                    results = "Spegnere";
                    break;
                case "IDS_P_LevelOff":
                    results = "livellare";
                    break;
                case "IDS_P_LevelMin":
                    results = "Livello minimo";
                    break;
                case "IDS_P_LevelMax":
                    results = "Livello massimo";
                    break;
                // These two captions return the English tokens MiredMin and MiredMax unchanged.
                // IDS_P_MinMired and IDS_P_MaxMired further down return Italian texts instead.
                case "IDS_P_MiredMin":
                    results = "MiredMin";
                    break;
                case "IDS_P_MiredMax":
                    results = "MiredMax";
                    break;
                // IDS_P_FailureOn and IDS_P_Action both return Azione. IDS_L_DeviceToAction
                // returns it too.
                case "IDS_P_FailureOn":
                    results = "Azione";
                    break;
                case "IDS_P_Action":
                    results = "Azione";
                    break;
                case "IDS_P_TimeDelayStep":
                    results = "Ritardo";
                    break;
                // The invert and effect captions are single words, and each stands alone.
                case "IDS_P_Invert":
                    results = "Invertire";
                    break;
                case "IDS_P_EffectEnable":
                    results = "Effetto";
                    break;
                case "IDS_P_OnlyInTwilight":
                    results = "Solo al crepuscolo";
                    break;
                case "IDS_P_EnableDimming":
                    results = "Funzione di attenuazione";
                    break;
                // The geometry-factor and tolerance captions carry no numbers; the values are
                // shown apart from them.
                case "IDS_P_GeometryFactor":
                    results = "Fattore di geometria";
                    break;
                case "IDS_P_Tolerance":
                    results = "Tolleranza";
                    break;
                case "IDS_P_LightOffEnabled":
                    results = "La luce può spegnersi";
                    break;
                // The reference sensor value and reference ballast level captions are separate
                // phrases. IDS_P_ReferenceLightValue and IDS_P_ReferenceRegulationParameter add
                // two more reference captions.
                case "IDS_P_ReferenceSensorValue":
                    results = "Valore del sensore di riferimento";
                    break;
                case "IDS_P_ReferenceBallastLevel":
                    results = "Valore di riferimento del dispositivo di illuminazione";
                    break;
                // IDS_P_Loop, IDS_P_TimeAction and IDS_P_TimeDelay caption sequence timing.
                // IDS_P_TimeDelay and IDS_P_TimeDelayStep both return Ritardo.
                case "IDS_P_Loop":
                    results = "Ciclo continuo";
                    break;
                case "IDS_P_TimeAction":
                    results = "Tempo nella sequenza";
                    break;
                case "IDS_P_TimeDelay":
                    results = "Ritardo";
                    break;
                case "IDS_P_OutputTitle":
                    results = "Dispositivo";
                    break;
                case "IDS_P_SequencerTitle":
                    results = "Titolo del Sequencer";
                    break;
                case "IDS_P_Comment":
                    results = "Commento";
                    break;
                // The interval caption names the check interval; the interval value is not
                // included.
                case "IDS_P_Intervall":
                    results = "Controlla intervallo";
                    break;
                // The min-mired caption returns the maximum colour temperature, and the max-mired
                // caption the minimum. Mired is one million divided by kelvin: 2700 K is about 370
                // mired and 6500 K about 154 mired. The smallest mired value is therefore the
                // highest colour temperature.
                case "IDS_P_MinMired":
                    results = "Temperatura di colore massima";
                    break;
                case "IDS_P_MaxMired":
                    results = "Min temperatura di colore";
                    break;
                case "IDS_P_Regions":
                    results = "Zone";
                    break;
                // The use-panel and use-unit captions name where the item can be used; the second
                // keeps the English word Professional.
                case "IDS_P_UsePanel":
                    results = "Utilizzabile su Smartphone";
                    break;
                case "IDS_P_UseDaliUnit":
                    results = "Utilizzabile in Professional";
                    break;
                case "IDS_P_AppLanAccessDataText":
                    results = "Profilo utente";
                    break;
                case "IDS_P_Label":
                    results = "Etichetta";
                    break;
                // IDS_P_WeekMask returns a weekday caption. IDS_P_WeekMaskOn and IDS_P_WeekMaskOff
                // further down add On and Off after a hyphen.
                case "IDS_P_WeekMask":
                    results = "Giorni feriali";
                    break;
                case "IDS_P_Time":
                    results = "Tempo";
                    break;
                case "IDS_P_ChangeSpeed":
                    results = "Cambia velocità";
                    break;
                case "IDS_P_ComType":
                    results = "Tipo di dispositivo";
                    break;
                // IDS_P_AccessFlag returns the word for user, the same as IDS_P_User, and
                // IDS_P_PassWord returns an Italian phrase for password rather than the English
                // word.
                case "IDS_P_AccessFlag":
                    results = "Utente";
                    break;
                case "IDS_P_PassWord":
                    results = "Parola d'ordine";
                    break;
                // The obsolete caption is a single adjective. Nothing here hides or filters
                // obsolete items.
                case "IDS_P_Obsolete":
                    results = "Obsoleto";
                    break;
                // V_ keys label the values of settings. IDS_V_Nothing returns the disabled
                // wording, not a word meaning nothing.
                case "IDS_V_Nothing":
                    results = "Disabilitata";
                    break;
                case "IDS_V_GoToLevel":
                    results = "Vai al livello";
                    break;
                case "IDS_V_GoToLastLevel":
                    results = "Vai all'ultimo livello";
                    break;
                // The go-to and toggle value labels for level, last level and scene each have
                // their own case. The target value is never part of the text.
                case "IDS_V_GoToScene":
                    results = "Vai alla scena";
                    break;
                case "IDS_V_Scale":
                    results = "Abbassamento";
                    break;
                case "IDS_V_StartRegulation":
                    results = "Regolazione";
                    break;
                case "IDS_V_StartRegulationScaled":
                    results = "Regolamento in scala";
                    break;
                // IDS_V_Toggle returns the English Toggle, while the toggle variants that follow
                // use an Italian verb with the target in parentheses.
                case "IDS_V_Toggle":
                    results = "Toggle";
                    break;
                case "IDS_V_ToggleLevel":
                    results = "Commuta (livello)";
                    break;
                case "IDS_V_ToggleLastLevel":
                    results = "Commuta (ultimo livello)";
                    break;
                case "IDS_V_ToggleScene":
                    results = "Commuta (scena)";
                    break;
                case "IDS_V_Dimming":
                    results = "Oscuramento";
                    break;
                case "IDS_V_DimmingUp":
                    results = "Oscuramento";
                    break;
                case "IDS_V_DimmingDown":
                    results = "Diminuire l'oscuramento";
                    break;
                // The change-mired and change-RGB value labels return verb phrases about colour.
                // IDS_V_DimmingMired returns the same Cambia colore as IDS_V_ChangeRgb.
                case "IDS_V_ChangeMired":
                    results = "Cambia la temperatura del colore";
                    break;
                case "IDS_V_ChangeRgb":
                    results = "Cambia colore";
                    break;
                // The full-automatic and half-automatic PIR modes come with zero, one or two
                // reductions. The count is spelled out as a word inside each literal.
                case "IDS_V_FullAutomatic":
                    results = "Completamente automatico";
                    break;
                case "IDS_V_FullAutomaticOneReduction":
                    results = "Completamente automatico, una riduzione";
                    break;
                case "IDS_V_FullAutomaticTwoReduction":
                    results = "Completamente automatico, due riduzioni";
                    break;
                case "IDS_V_HalfAutomatic":
                    results = "Mezzo automatico";
                    break;
                case "IDS_V_HalfAutomaticOneReduction":
                    results = "Semiautomatico, una riduzione";
                    break;
                case "IDS_V_HalfAutomaticTwoReduction":
                    results = "Semiautomatico, due riduzioni";
                    break;
                // The store-scene and store-setpoint labels are verb phrases. The stored value is
                // not part of the text.
                case "IDS_V_StoreScene":
                    results = "Memorizza la scena";
                    break;
                case "IDS_V_StoreSetpoint":
                    results = "Memorizza setpoint";
                    break;
                // IDS_V_PirDisabled returns a word meaning hidden, IDS_V_PirEnabled returns the
                // lowercase attivato, and the 30-second variant has the delay written into its
                // literal.
                case "IDS_V_PirDisabled":
                    results = "Nascosto";
                    break;
                case "IDS_V_PirEnabled30s":
                    results = "Attivato dopo 30 s";
                    break;
                case "IDS_V_PirEnabled":
                    results = "attivato";
                    break;
                // IDS_V_Switch, IDS_V_Blink and IDS_V_ToggleMode are separate mode labels; the
                // toggle mode is worded as a bistable switch.
                case "IDS_V_Switch":
                    results = "Interruttore";
                    break;
                case "IDS_V_Blink":
                    results = "Lampeggio";
                    break;
                case "IDS_V_ToggleMode":
                    results = "Interruttore bistabile";
                    break;
                // The serial and parallel connection modes return full noun phrases and are
                // separate entries.
                case "IDS_V_SerialMode":
                    results = "Connessione seriale";
                    break;
                case "IDS_V_ParallelMode":
                    results = "Connessione parallela";
                    break;
                case "IDS_V_Normal":
                    results = "Normale";
                    break;
                // The colour-temperature go-to and dimming labels follow the same pattern as the
                // level ones. The up and down variants read as colder and warmer.
                case "IDS_V_GoToColourTemperature":
                    results = "Vai a Temperatura colore";
                    break;
                case "IDS_V_DimmingMired":
                    results = "Cambia colore";
                    break;
                case "IDS_V_DimmingMiredUp":
                    results = "Più freddo";
                    break;
                case "IDS_V_DimmingMiredDown":
                    results = "Più caldo";
                    break;
                // Red, green and blue dimming each have a change, an up and a down label. The
                // colour word comes first in some literals and second in others, as written.
                case "IDS_V_DimmingRed":
                    results = "Cambia rosso";
                    break;
                case "IDS_V_DimmingRedUp":
                    results = "Aumento rosso";
                    break;
                case "IDS_V_DimmingRedDown":
                    results = "Rosso diminuzione";
                    break;
                case "IDS_V_DimmingGreen":
                    results = "Cambia verde";
                    break;
                case "IDS_V_DimmingGreenUp":
                    results = "Aumento verde";
                    break;
                case "IDS_V_DimmingGreenDown":
                    results = "Verde diminuzione";
                    break;
                case "IDS_V_DimmingBlue":
                    results = "Cambia blu";
                    break;
                case "IDS_V_DimmingBlueUp":
                    results = "Aumento blu";
                    break;
                case "IDS_V_DimmingBlueDown":
                    results = "Blu diminuzione";
                    break;
                // The RGB circle label returns the RGB token twice in one literal. It is returned
                // exactly as stored.
                case "IDS_V_DimmingRgbCircle":
                    results = "cerchio RGB RGB";
                    break;
                // The relay off, on and toggle labels use the accented relè and are three
                // independent literals.
                case "IDS_V_RelayOff":
                    results = "Relè spento";
                    break;
                case "IDS_V_RelayOn":
                    results = "Relè attivato";
                    break;
                case "IDS_V_RelayToggle":
                    results = "Commutatore relè";
                    break;
                // IDS_V_ReStart, IDS_V_Break and IDS_V_GoOn label sequence controls. IDS_V_GoOn
                // and IDS_B_GoOn both return Vai avanti.
                case "IDS_V_ReStart":
                    results = "Riavvia";
                    break;
                case "IDS_V_Break":
                    results = "Interrompere";
                    break;
                case "IDS_V_GoOn":
                    results = "Vai avanti";
                    break;
                // IDS_V_Trim and IDS_P_ChangeSpeed both return Cambia velocità. The up and down
                // trim labels give higher and lower speed.
                case "IDS_V_Trim":
                    results = "Cambia velocità";
                    break;
                case "IDS_V_TrimUp":
                    results = "Velocità più alta";
                    break;
                case "IDS_V_TrimDown":
                    results = "Velocità più bassa";
                    break;
                // Index 0 means no fade, and the texts for 1 to 15 fit the DALI fade-time series
                // of 0.5 × √2 to the power n seconds. For example n = 9 gives 0.5 × 22.63 ≈ 11.3
                // s, and n = 15 gives 0.5 × 2^7.5 ≈ 90.5 s. The texts are fixed literals, not
                // computed, so a changed rounding must be edited in each case.
                case "IDS_V_FadeTime_0":
                    results = "nessuna dissolvenza";
                    break;
                case "IDS_V_FadeTime_1":
                    results = "0,7 s";
                    break;
                case "IDS_V_FadeTime_2":
                    results = "1.0 s";
                    break;
                case "IDS_V_FadeTime_3":
                    results = "1,4 s";
                    break;
                case "IDS_V_FadeTime_4":
                    results = "2.0 s";
                    break;
                case "IDS_V_FadeTime_5":
                    results = "2,8 s";
                    break;
                case "IDS_V_FadeTime_6":
                    results = "4.0 s";
                    break;
                case "IDS_V_FadeTime_7":
                    results = "5,7 s";
                    break;
                case "IDS_V_FadeTime_8":
                    results = "8,0 s";
                    break;
                case "IDS_V_FadeTime_9":
                    results = "11,3 s";
                    break;
                case "IDS_V_FadeTime_10":
                    results = "16,0 s";
                    break;
                case "IDS_V_FadeTime_11":
                    results = "22,6 s";
                    break;
                case "IDS_V_FadeTime_12":
                    results = "32.0 s";
                    break;
                case "IDS_V_FadeTime_13":
                    results = "45,3 s";
                    break;
                case "IDS_V_FadeTime_14":
                    results = "64,0 s";
                    break;
                case "IDS_V_FadeTime_15":
                    results = "90,5 s";
                    break;
                // The red, green and blue colour names are plain nouns with no channel value.
                case "IDS_V_ColourRed":
                    results = "Rosso";
                    break;
                case "IDS_V_ColourGreen":
                    results = "Verde";
                    break;
                case "IDS_V_ColourBlue":
                    results = "Blu";
                    break;
                // The warm and cold colour-temperature value labels are single adjectives. The
                // cold key is matched only under its exact spelling, IDS_V_ColourTempCould.
                case "IDS_V_ColourTempWarm":
                    results = "Caldo";
                    break;
                case "IDS_V_ColourTempCould":
                    results = "Freddo";
                    break;
                // IDS_V_NoChange and IDS_V_Unchange return the same Nessun cambiamento text, each
                // from its own case.
                case "IDS_V_NoChange":
                    results = "Nessun cambiamento";
                    break;
                // Tt_ keys hold tooltip-like action texts for removing actions, mappings, groups
                // and zones and for opening dialogs. None carries the name of the affected item.
                case "IDS_Tt_DeleteAction":
                    results = "Rimuovi azione";
                    break;
                case "IDS_Tt_DeleteActionMapping":
                    results = "Rimuovi la mappatura delle azioni";
                    break;
                case "IDS_Tt_RegulationDialog":
                    results = "Impostazione della regolazione";
                    break;
                case "IDS_Tt_AccessDialog":
                    results = "Modifica accesso utente";
                    break;
                case "IDS_Tt_RemovedConnection":
                    results = "Connessione rimossa";
                    break;
                // The remote-input menu text is a fixed verb phrase.
                case "IDS_M_ItemMakeRemoteInput":
                    results = "Inserisci input di rete";
                    break;
                // The no-regulation and no-scene errors are complete statements with no item
                // names.
                case "IDS_E_NoRegulationExist":
                    results = "Non esiste una regolazione";
                    break;
                case "IDS_E_NoSceneDefined":
                    results = "Nessuna scena valida selezionata";
                    break;
                // IDS_N_InputCoupler returns Coupler, IDS_N_Touchpanel the Italian touch-panel
                // phrase, and IDS_N_Presence Presenza.
                case "IDS_N_InputCoupler":
                    results = "Coupler";
                    break;
                case "IDS_N_Touchpanel":
                    results = "Pannello touch";
                    break;
                case "IDS_N_Presence":
                    results = "Presenza";
                    break;
                // IDS_P_GtinInfo returns the product-name phrase in lowercase, unlike
                // IDS_P_GtinText and IDS_ProductName, which capitalise it.
                case "IDS_P_GtinInfo":
                    results = "nome del prodotto";
                    break;
                case "IDS_P_InputDeviceDaliVersion":
                    results = "Versione dispositivo di input";
                    break;
                // The current-consumption caption has no unit. Units, where shown, come from other
                // texts.
                case "IDS_P_CurrentConsumption":
                    results = "Consumo attuale";
                    break;
                case "IDS_P_Play":
                    results = "Stato di esecuzione";
                    break;
                // The play, plug-and-play mode, change-configuration and lock-state captions form
                // a status block. The plug-and-play caption here writes and as a word, not as
                // doubled ampersands.
                case "IDS_P_PlugPlayMode":
                    results = "Stato Plug and Play";
                    break;
                case "IDS_P_ChangeConfigurationSupported":
                    results = "Modifica configurazione supportata";
                    break;
                case "IDS_P_ChangeConfiguration":
                    results = "Dispositivo cambiato";
                    break;
                case "IDS_P_LockState":
                    results = "Stato di blocco";
                    break;
                // The password-supported and applied-password captions are separate; the applied
                // one returns only the word Password.
                case "IDS_P_PasswordSupported":
                    results = "Protezione con password supportata";
                    break;
                case "IDS_P_AppliedPassword":
                    results = "Password";
                    break;
                // The system-changed and revert-possible captions are short phrases with no
                // timestamps.
                case "IDS_P_SystemChanged":
                    results = "Sistema cambiato";
                    break;
                case "IDS_P_RevertPossible":
                    results = "Ripristina possibile";
                    break;
                // The LAN password and communication captions report states. The password itself
                // never appears in any of them.
                case "IDS_P_LanPasswordExist":
                    results = "Password LAN attiva";
                    break;
                case "IDS_P_CommunicationEnabled":
                    results = "Comunicazione abilitata";
                    break;
                case "IDS_P_ConnectionTyp":
                    results = "Connessione";
                    break;
                // The is-online caption returns the lowercase phrase in linea, while IDS_Online
                // returns Online.
                case "IDS_P_IsOnline":
                    results = "in linea";
                    break;
                // Line voltage, DALI voltage and DALI supply are captions only. Measured values
                // and units are shown separately.
                case "IDS_P_LineVoltage":
                    results = "Tensione di Linea";
                    break;
                case "IDS_P_DaliVoltage":
                    results = "Tensione DALI";
                    break;
                case "IDS_P_DaliSupply":
                    results = "Potenza DALI";
                    break;
                // IDS_P_DhcpEnable and IDS_L_DhcpEnable return the same Abilita DHCP text, while
                // IDS_L_UseDhcp returns Usa DHCP.
                case "IDS_P_DhcpEnable":
                    results = "Abilita DHCP";
                    break;
                // The IP, subnet, gateway and multicast address captions carry no addresses, and
                // IDS_P_SubnetMask returns the same text as IDS_L_SubnetMask.
                case "IDS_P_IpAddress":
                    results = "Indirizzo IP";
                    break;
                case "IDS_P_SubnetMask":
                    results = "Maschera di sottorete";
                    break;
                case "IDS_P_GatewayIpAddress":
                    results = "Indirizzo IP del gateway";
                    break;
                case "IDS_P_MulticastIpAddress":
                    results = "Indirizzo IP multicast";
                    break;
                // The TCP and UDP port captions name their protocol with a slash and IP. The port
                // numbers are not part of the text.
                case "IDS_P_PortTcp":
                    results = "Porta TCP/IP";
                    break;
                case "IDS_P_PortUdp":
                    results = "Porta UDP/IP";
                    break;
                // IDS_V_Enabled, IDS_V_Disabled and IDS_V_NotSupported form a value set. Only the
                // first uses the masculine ending.
                case "IDS_V_Enabled":
                    results = "Abilitato";
                    break;
                case "IDS_V_Disabled":
                    results = "Disabilitata";
                    break;
                case "IDS_V_NotSupported":
                    results = "Non supportato";
                    break;
                case "IDS_C_State":
                    results = "Stato";
                    break;
                // The scan and write memory-bank tooltips name the action but not the bank number.
                case "IDS_Tt_ScanMemoryBank":
                    results = "Leggi banco di memoria";
                    break;
                case "IDS_Tt_WriteMemoryBank":
                    results = "Scrivi banco di memoria";
                    break;
                // The communication-error text is a full sentence with no error code.
                case "IDS_E_DaliUnitCom":
                    results = "Errore nella comunicazione con il dispositivo";
                    break;
                case "IDS_C_GearBasic":
                    results = "Equipaggiamento di base";
                    break;
                // IDS_C_Bank_ returns Banco_ with its underscore, separate from the numbered
                // entries. Only banks 0, 2, 4, 5 and 7 have numbered cases here, so IDS_C_Bank_1
                // misses and comes back as its key.
                case "IDS_C_Bank_":
                    results = "Banco_";
                    break;
                case "IDS_C_Bank_0":
                    results = "Banco 0";
                    break;
                case "IDS_C_Bank_2":
                    results = "Banco 2";
                    break;
                case "IDS_C_Bank_4":
                    results = "Banco 4";
                    break;
                case "IDS_C_Bank_5":
                    results = "Banco 5";
                    break;
                case "IDS_C_Bank_7":
                    results = "Banco 7";
                    break;
                // The DC level, linear-dimming and burn-in captions are category labels. The P_
                // keys further down hold matching property captions.
                case "IDS_C_DCLevel":
                    results = "Livello CC";
                    break;
                case "IDS_C_LinearDimmFunction":
                    results = "Funzione dimmer lineare";
                    break;
                case "IDS_C_BurnInTimer":
                    results = "Timer di accensione";
                    break;
                // The bank names for power, OEM and demo are fixed. IDS_C_Bank_Demo returns a
                // phrase where banca is used instead of banco.
                case "IDS_C_Bank_Power":
                    results = "Energia";
                    break;
                case "IDS_C_Bank_OEM":
                    results = "Banco OEM";
                    break;
                // The OEM GTIN, serial and lamp-type captions label manufacturer fields; none
                // holds a value.
                case "IDS_P_OemGtin":
                    results = "GTIN OEM";
                    break;
                case "IDS_P_OemSerial":
                    results = "Numero di Serie OEM";
                    break;
                case "IDS_P_OemLampType":
                    results = "Tipo di lampada";
                    break;
                case "IDS_C_Bank_Demo":
                    results = "Demo banca";
                    break;
                case "IDS_P_OSMB_Test":
                    results = "Test";
                    break;
                // The DC-level-supported, linear-dimming and burn-in-supported captions mirror the
                // C_ category keys above, in separate literals.
                case "IDS_P_DCLevelSupported":
                    results = "Livello DC supportato";
                    break;
                case "IDS_P_LinearDimmFunction":
                    results = "Funzione dimmer lineare";
                    break;
                case "IDS_P_BurnInTimerSupported":
                    results = "Timer di burn-in supportato";
                    break;
                // The checksum, lock byte and last memory bank captions are field names; the raw
                // bytes are shown apart from them.
                case "IDS_P_Checksum":
                    results = "Checksum";
                    break;
                case "IDS_P_LockByte":
                    results = "Byte di blocco";
                    break;
                case "IDS_P_LastMemoryBank":
                    results = "Ultimo banco";
                    break;
                case "IDS_P_Groups":
                    results = "Gruppi";
                    break;
                // GMB_ keys label memory-bank fields. The dimming-curve caption says linear even
                // though the key does not, and that word is part of the literal.
                case "IDS_P_GMB_DimmingCurve":
                    results = "Curva di attenuazione lineare";
                    break;
                case "IDS_P_GMB_DaliParameterLock":
                    results = "Blocco parametri DALI";
                    break;
                case "IDS_P_GMB_BurnInTime":
                    results = "Tempo di Burn In";
                    break;
                case "IDS_P_GMB_DCLightLevel":
                    results = "Livello di luce CC";
                    break;
                case "IDS_P_GMB_DetectedLampNumber":
                    results = "Numero lampada rilevato";
                    break;
                case "IDS_P_SerialNumberSyrovio":
                    results = "Numero di serie SYROVIO esteso del dispositivo";
                    break;
                // The MPC number caption is returned for four keys: MpcNumber, InfoMpcNumber,
                // Mpc4MpcNumber and Mpc3MpcNumber. The version caption is likewise shared by four
                // keys.
                case "IDS_P_GMB_MpcNumber":
                    results = "Numero di centri multiuso";
                    break;
                case "IDS_P_GMB_MpcVersion":
                    results = "Versione del Centro Polivalente";
                    break;
                case "IDS_P_GMB_DiagShutDown":
                    results = "Byte di informazione per diagnosi di arresto";
                    break;
                case "IDS_P_GMB_QtiConfig":
                    results = "Byte di configurazione QTi";
                    break;
                // The Uout, filament, diode, ignition, capacitive-mode and I2C captions label
                // status flags; each is a fixed phrase for a single flag.
                case "IDS_P_GMB_UoutToHigh":
                    results = "Tensione Uout troppo alta";
                    break;
                case "IDS_P_GMB_FilamentMissing":
                    results = "Manca il filamento della lampada";
                    break;
                case "IDS_P_GMB_DiodeProtection":
                    results = "Protezione a diodi";
                    break;
                case "IDS_P_GMB_NoIgnition":
                    results = "Accensione fallita";
                    break;
                case "IDS_P_GMB_CapMode":
                    results = "Funzionamento capacitivo";
                    break;
                case "IDS_P_GMB_I2CError":
                    results = "Errore I2C";
                    break;
                // The end-of-life and filament-failure captions are separate entries with no
                // counters.
                case "IDS_P_GMB_EndOfLampLife":
                    results = "Fine vita della lampada";
                    break;
                case "IDS_P_GMB_FilamentFailure":
                    results = "Rottura del filamento";
                    break;
                // The DC-level-lock, burn-in, lamp-identification and energy-saver captions all
                // end with or contain the word bit, naming single flag bits.
                case "IDS_P_GMB_DCLevelLock":
                    results = "Bit di blocco del livello CC";
                    break;
                case "IDS_P_GMB_BurnInFunctionality":
                    results = "Bit di funzionalità burn in";
                    break;
                case "IDS_P_GMB_LampIdentification":
                    results = "Bit di identificazione della lampada";
                    break;
                case "IDS_P_GMB_NewLampIdentification":
                    results = "Nuovo bit di identificazione della lampada";
                    break;
                case "IDS_P_GMB_LampIdentified":
                    results = "Bit lampada identificata";
                    break;
                case "IDS_P_GMB_EnaEnergySaverLamps":
                    results = "Bit di abilitazione lampade a risparmio energetico";
                    break;
                case "IDS_P_GMB_DCLevel":
                    results = "Livello di luce CC";
                    break;
                // The last-address caption is a long phrase about the last addressable memory
                // location; the address value is not included.
                case "IDS_P_LastAddress":
                    results = "Indirizzo dell'ultima posizione di memoria indirizzabile";
                    break;
                case "IDS_P_GMB_InfoMpcNumber":
                    results = "Numero di centri multiuso";
                    break;
                case "IDS_P_GMB_InfoMpcVersion":
                    results = "Versione del Centro Polivalente";
                    break;
                // The info block captions cover operating counter, internal temperature, maximum
                // internal temperature and overtemperature time integrator. Units are not part of
                // these texts.
                case "IDS_P_GMB_InfoLampOpCounter":
                    results = "Contatore di funzionamento della lampada";
                    break;
                case "IDS_P_GMB_InfoIntOpTemp":
                    results = "Temperatura di funzionamento interna";
                    break;
                case "IDS_P_GMB_InfoMaxIntOpTemp":
                    results = "Temperatura massima di funzionamento interna";
                    break;
                case "IDS_P_GMB_InfoTimeIntegrator":
                    results = "Integratore del tempo di sovratemperatura";
                    break;
                // The supply-overvoltage captions name a shutdown-event count, a maximum measured
                // voltage and a total duration. Each is its own phrase.
                case "IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents":
                    results = "Numero di eventi di spegnimento per sovratensione di alimentazione";
                    break;
                case "IDS_P_GMB_InfoMaxMeasuredSupplyVoltage":
                    results = "Tensione di alimentazione massima misurata";
                    break;
                case "IDS_P_GMB_InfoTotalOvervoltageDuration":
                    results = "Durata totale della sovratensione di linea";
                    break;
                case "IDS_P_GMB_Mpc4MpcNumber":
                    results = "Numero di centri multiuso";
                    break;
                case "IDS_P_GMB_Mpc4MpcVersion":
                    results = "Versione del Centro Polivalente";
                    break;
                // The Mpc4 captions label touch-dim and corridor-function bits and bytes. Several
                // end in bit or byte, which marks a single flag or a whole configuration byte.
                case "IDS_P_GMB_Mpc4Tdi":
                    results = "Touch Dim Attivo";
                    break;
                case "IDS_P_GMB_Mpc4TdiCtrl":
                    results = "Byte di stato Touch Dim";
                    break;
                case "IDS_P_GMB_Mpc4TdiConfig":
                    results = "Byte di configurazione Touch Dim";
                    break;
                case "IDS_P_GMB_Mpc4TdiMode":
                    results = "Bit di modalità Touch Dim";
                    break;
                case "IDS_P_GMB_Mpc4CorFunc":
                    results = "Bit funzione corridoio";
                    break;
                case "IDS_P_GMB_Mpc4TdiRegulate":
                    results = "Bit di regolazione Touch Dim";
                    break;
                case "IDS_P_GMB_Mpc4TdiOff":
                    results = "Bit di spegnimento Touch Dim";
                    break;
                case "IDS_P_GMB_Mpc4TdiHoliday":
                    results = "Bit modalità vacanza Touch Dim";
                    break;
                // The stand-by and blink touch-dim captions end with a trailing space inside the
                // literal. The space is returned with the text.
                case "IDS_P_GMB_Mpc4TdiStdBy":
                    results = "Bit modalità stand-by Touch Dim ";
                    break;
                case "IDS_P_GMB_Mpc4TdiBlink":
                    results = "Bit di modalità lampeggio Touch Dim ";
                    break;
                case "IDS_P_GMB_Mpc4TdiOpEna":
                    results = "Bit di abilitazione operazione Touch Dim";
                    break;
                // The short, double and long push enable captions start with a lowercase word.
                // Case is returned as written.
                case "IDS_P_GMB_Mpc4ShortPushEna":
                    results = "abilitato bit Touch Dim pressione breve";
                    break;
                case "IDS_P_GMB_Mpc4DblPushEna":
                    results = "abilitato bit Touch Dim pressione doppia";
                    break;
                case "IDS_P_GMB_Mpc4LongPushEna":
                    results = "abilitato bit Touch Dim pressione lunga";
                    break;
                // The presence-sensor, light-sensor, auto-disable and holiday captions name enable
                // bits. The auto-disable caption is a long phrase with the PS abbreviation inside
                // it.
                case "IDS_P_GMB_Mpc4PSensorEna":
                    results = "abilitato bit sensore di rilevamento di presenza";
                    break;
                case "IDS_P_GMB_Mpc4LSensorEna":
                    results = "abilitato bit sensore di luce";
                    break;
                case "IDS_P_GMB_Mpc4AutoDisPSEna":
                    results = "Disabilitazione automatica di PS nel caso di abilitazione bit luce sufficiente";
                    break;
                case "IDS_P_GMB_Mpc4HolidayEna":
                    results = "Bit abilitato per la modalità vacanza";
                    break;
                // The touch-dim power-on and switch-on level captions, and the corridor fade-up
                // time, carry no values.
                case "IDS_P_GMB_Mpc4TdiPwrOnLev":
                    results = "Touch Dim Livello di luce all'accensione";
                    break;
                case "IDS_P_GMB_Mpc4TdiSwOnLev":
                    results = "Touch Dim Livello luce alla pressione del tasto";
                    break;
                case "IDS_P_GMB_Mpc4CFFdUpTme":
                    results = "Funzionalità corridoio/Touch Dim: tempo di Fade Up";
                    break;
                // The light-sensor time constant, presence re-enable threshold, presence timeout
                // and stand-by time captions are independent phrases.
                case "IDS_P_GMB_Mpc4LSTimeConst":
                    results = "Costante di tempo di regolazione del sensore di luce";
                    break;
                case "IDS_P_GMB_Mpc4PDReEnaThrs":
                    results = "Soglia di riattivazione del rilevamento di presenza";
                    break;
                case "IDS_P_GMB_Mpc4PSTimeout":
                    results = "Timeout rilevamento presenza";
                    break;
                case "IDS_P_GMB_Mpc4TdiStandByTime":
                    results = "Touch Dim tempo di stand-by";
                    break;
                // The corridor hold times 0 to 2 and levels 0 to 2 carry their index in the key
                // and in the text. A fourth slot would need new cases.
                case "IDS_P_GMB_Mpc4CFHoldTime0":
                    results = "Tempo di attesa funzionalità corridoio 0";
                    break;
                case "IDS_P_GMB_Mpc4CFHoldTime1":
                    results = "Tempo di attesa funzionalità corridoio 1";
                    break;
                case "IDS_P_GMB_Mpc4CFHoldTime2":
                    results = "Tempo di attesa funzionalità corridoio 2";
                    break;
                // The corridor fade time 1 caption also covers the touch-dim fade-down time after
                // a slash, so one literal names two fields.
                case "IDS_P_GMB_Mpc4CFFadeTime1":
                    results = "Funzionalità corridoio Tempo di dissolvenza 1/Touch Dim Fade Down Time";
                    break;
                case "IDS_P_GMB_Mpc4CFFadeTime2":
                    results = "Tempo di dissolvenza funzionalità corridoio 2";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel0":
                    results = "Funzionalità corridoio livello luce 0";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel1":
                    results = "Funzionalità corridoio livello luce 1";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel2":
                    results = "Funzionalità corridoio livello luce 2";
                    break;
                case "IDS_P_GMB_Mpc3MpcNumber":
                    results = "Numero di centri multiuso";
                    break;
                case "IDS_P_GMB_Mpc3MpcVersion":
                    results = "Versione del Centro Polivalente";
                    break;
                // The Mpc3 power-info and power-consumption captions are separate phrases; the
                // consumption unit is not part of the text.
                case "IDS_P_GMB_Mpc3PowerInfo":
                    results = "Informazioni sull'alimentazione";
                    break;
                case "IDS_P_GMB_Mpc3PowerConsumption":
                    results = "Consumo di energia";
                    break;
                // The input-channel basic category and its percent input caption belong together.
                // The percent sign sits in square brackets inside the literal.
                case "IDS_C_InputChannelBasic":
                    results = "Canale di ingresso di base";
                    break;
                case "IDS_P_RealInputValueProzent":
                    results = "Valore di ingresso [%]";
                    break;
                case "IDS_P_Resolution":
                    results = "Risoluzione";
                    break;
                // The resolution and configuration-value captions are plain labels.
                case "IDS_P_ConfigurationId":
                    results = "Valore di configurazione";
                    break;
                // The original-device, replace-device and replace-coupler-flag captions describe a
                // device swap. The flag caption returns a phrase about replacing the input device.
                case "IDS_P_OriginalDevice":
                    results = "Dispositivo";
                    break;
                case "IDS_P_ReplaceDevice":
                    results = "Sostituire con";
                    break;
                case "IDS_P_ReplaceCouplerFlag":
                    results = "Sostituire il dispositivo di input";
                    break;
                case "IDS_P_UnusedDevice":
                    results = "Dispositivo libero";
                    break;
                // The configuration name, upload time, creator and user captions hold no values.
                // IDS_P_User and IDS_P_AccessFlag both return Utente.
                case "IDS_P_ConfigName":
                    results = "Nome configurazione";
                    break;
                case "IDS_P_TimeUpload":
                    results = "Tempo di caricamento";
                    break;
                case "IDS_P_Creator":
                    results = "Creatore";
                    break;
                case "IDS_P_User":
                    results = "Utente";
                    break;
                case "IDS_P_PictureFileName":
                    results = "Nome file immagine";
                    break;
                // The picture file name and zoom captions label an image setting. The zoom factor
                // is not part of the text.
                case "IDS_P_BackImageZoom":
                    results = "Zoom immagine";
                    break;
                case "IDS_ConnectToLanDevice":
                    results = "Collegare al dispositivo LAN";
                    break;
                case "IDS_Release":
                    results = "Note di rilascio";
                    break;
                // Returns a file name for release notes in a given language, like the OSS file key
                // above. The spaces and extension are part of the name.
                case "IDS_ReleaseFileName":
                    results = "Release Notes Italian.rtf";
                    break;
                // These argument-error texts are composite format strings. This one takes one
                // parameter name in {0}: "level" gives "Il parametro level non può essere nullo".
                case "IDS_ArgumentException":
                    results = "Il parametro {0} non può essere nullo";
                    break;
                // Four slots {0} to {3}, with {1} used twice; apostrophes around them are literal
                // characters. With ("150","level","0","100") the result begins "Il valore di '150'
                // non è valido per 'level'" and ends "tra '0' e '100'. Nome del parametro: level".
                // Fewer than four arguments makes string.Format throw.
                case "IDS_InvalidBoundArgument":
                    results = "Il valore di '{0}' non è valido per '{1}'. Il 'valore' dovrebbe essere compreso tra '{2}' e '{3}'. Nome del parametro: {1}";
                    break;
                // Two slots, {0} and {1}, with {1} used twice. The bound of 0 is written into the
                // literal and is not a slot.
                case "IDS_InvalidLowBoundArgument":
                    results = "Il valore di '{0}' non è valido per '{1}'. Il 'massimo' dove essere maggiore o uguale a 0. Nome del parametro: {1}";
                    break;
                // Three slots: {0}, {1} used three times, and {2} for the lower bound. With
                // ("-1","count","0") the text says count must be at least 0, and the parameter
                // name at the end repeats count.
                case "IDS_InvalidOperationExceptionInteger":
                    results = "Il valore di '{0}' non è valido per '{1}'. '{1}' dove essere maggiore o uguale a {2}. Nome del parametro: {1}";
                    break;
                // The paging-by-10 labels have the step of 10 written into each literal. Changing
                // the step means editing both texts.
                case "IDS_PageUp10":
                    results = "In aumento di 10";
                    break;
                case "IDS_PageDown10":
                    results = "Giù di 10";
                    break;
                case "IDS_Editor":
                    results = "Editor";
                    break;
                // The motion-detection switch lock node returns a long phrase; the related enable
                // and suppress values are separate V_ entries.
                case "IDS_N_ActionSwitchEnablePresence":
                    results = "Blocco dell'interruttore di rilevamento del movimento";
                    break;
                case "IDS_C_Timing":
                    results = "Tempistiche";
                    break;
                // The no-presence error is a fixed phrase with no zone name.
                case "IDS_E_NoPresenceExist":
                    results = "Nessuna presenza definita";
                    break;
                // IDS_P_ValidGuid and IDS_P_Guid both return GUID, and IDS_P_TemplateGuid returns
                // a longer profile phrase.
                case "IDS_P_ValidGuid":
                    results = "GUID";
                    break;
                case "IDS_P_UserAccessRight":
                    results = "Diritti di accesso dell'utente";
                    break;
                case "IDS_N_ActionSwitchEnableCondition":
                    results = "Cambia per condizione";
                    break;
                case "IDS_N_ActionFailureLightList":
                    results = "Gestore guasti";
                    break;
                // IDS_C_Lan returns LAN unchanged, and the multicast, group, zone and port
                // captions that follow are Italian phrases.
                case "IDS_C_Lan":
                    results = "LAN";
                    break;
                case "IDS_P_AvoidMulticast":
                    results = "Evita il multicast";
                    break;
                case "IDS_P_UseInGroup":
                    results = "Utilizzare in gruppo";
                    break;
                case "IDS_P_UseInRegion":
                    results = "Utilizzare nelle zone";
                    break;
                case "IDS_P_Port":
                    results = "Porta";
                    break;
                // The only-in-condition label is a lowercase phrase after its first word, separate
                // from the twilight-only caption IDS_P_OnlyInTwilight.
                case "IDS_OnlyInCondition":
                    results = "Solo in condizioni";
                    break;
                // The master-level go-to and toggle values and the regulation toggle values follow
                // the go-to/toggle pattern; the scaled variant says riscalata in parentheses.
                case "IDS_V_GoToMasterLevel":
                    results = "Vai al livello principale";
                    break;
                case "IDS_V_ToggleMasterLevel":
                    results = "Passa al livello principale";
                    break;
                case "IDS_V_ToggleRegulation":
                    results = "Commuta (regolazione)";
                    break;
                case "IDS_V_ToggleRegulationScaled":
                    results = "Commuta (regolazione riscalata)";
                    break;
                // The suppress and enable presence values are a pair of opposite verbs, each in
                // its own literal.
                case "IDS_V_SuppressPresenceDetection":
                    results = "Blocca il rilevamento del movimento";
                    break;
                case "IDS_V_EnablePresenceDetection":
                    results = "Sblocca il rilevamento del movimento";
                    break;
                case "IDS_V_Default":
                    results = "Predefinito";
                    break;
                case "IDS_Tt_DeleteGroup":
                    results = "Rimuovi gruppo";
                    break;
                // These two keys have no IDS_ prefix. The lookup works on any exact string, so
                // unprefixed keys resolve just like prefixed ones.
                case "SerialNumberInvalid":
                    results = "Numero di serie non valido";
                    break;
                case "WriteConfiguration":
                    results = "Errore scrittura configurazione";
                    break;
                case "IDS_Tt_DeleteRegion":
                    results = "Rimuovi zona";
                    break;
                // The coupler title and coupler-in-tree captions use the Italian accoppiatore,
                // while many other coupler texts keep the English Coupler.
                case "IDS_P_TitleCoupler":
                    results = "Titolo accoppiatore";
                    break;
                case "IDS_P_VisibleCouplerTree":
                    results = "Accoppiatore nell'albero";
                    break;
                // The three visible-as values give input only, coupler only, and both. The first
                // two start lowercase and the last is capitalised.
                case "IDS_VisibleAsInput":
                    results = "solo ingresso";
                    break;
                case "IDS_VisibleAsCoupler":
                    results = "solo accoppiatore";
                    break;
                case "IDS_VisibleAsInputAndCoupler":
                    results = "Ingresso e accoppiatore";
                    break;
                // The sensor-value UDP sender and its T_ type label return different phrases for
                // the same concept.
                case "IDS_N_UdpSenderSensorValue":
                    results = "Monitorare il valore del sensore";
                    break;
                case "IDS_T_OutputUdpSensorValue":
                    results = "Valore sensore";
                    break;
                // B_ keys label buttons. IDS_B_Ok returns OK like IDS_OK, and IDS_B_Cancel returns
                // Annulla, unlike IDS_Cancel.
                case "IDS_B_BlinkStart":
                    results = "Inizio lampeggio sequenziale";
                    break;
                case "IDS_B_Cancel":
                    results = "Annulla";
                    break;
                case "IDS_B_Close":
                    results = "Chiudi";
                    break;
                case "IDS_B_Ok":
                    results = "OK";
                    break;
                case "IDS_B_Stop":
                    results = "Stop";
                    break;
                // M_ keys hold menu texts. IDS_M_Delete returns Cancella, the same as IDS_Delete,
                // and the add, locate and group items are verb phrases.
                case "IDS_M_AddDevices":
                    results = "Aggiungi dispositivi";
                    break;
                case "IDS_L_CheckLampFailure":
                    results = "Verifica se una lampada si è rotta";
                    break;
                case "IDS_M_Delete":
                    results = "Cancella";
                    break;
                case "IDS_M_DeleteUnusedGroups":
                    results = "Elimina tutti i gruppi non utilizzati";
                    break;
                case "IDS_M_LocateDevices":
                    results = "Localizza i dispositivi";
                    break;
                case "IDS_M_MakeGroups":
                    results = "Crea gruppi";
                    break;
                // The make-group-for-unused-gears item uses the word reattori for gear, unlike ECG
                // or ballast elsewhere; each literal has its own term.
                case "IDS_M_MakeGroupUnusedGears":
                    results = "Crea un gruppo per tutti i reattori inutilizzati";
                    break;
                case "IDS_M_Remove":
                    results = "Rimuovere";
                    break;
                // The remove-unused and sort items are complete commands; the alphabetical sort
                // text names its ordering in words only.
                case "IDS_M_RemoveUnused":
                    results = "Rimuovi tutti i dispositivi non utilizzati";
                    break;
                case "IDS_M_SearchDevices":
                    results = "Cerca dispositivi DALI";
                    break;
                case "IDS_M_Sort":
                    results = "Ordina in ordine alfabetico";
                    break;
                // Q_ keys hold confirmation questions or statements; this one states that the
                // function will be deleted and ends with a period.
                case "IDS_Q_FunctionDelete":
                    results = "La funzione verrà eliminata.";
                    break;
                // L_ keys hold labels. IDS_L_AllPorts returns Tutte le porte, a phrase unrelated
                // to the per-port labels further down.
                case "IDS_L_AllPorts":
                    results = "Tutte le porte";
                    break;
                case "IDS_L_BlinkSpeed":
                    results = "Intervallo di lampeggio";
                    break;
                case "IDS_L_DeviceName":
                    results = "Nome del dispositivo";
                    break;
                case "IDS_L_DeviceToAction":
                    results = "Azione";
                    break;
                case "IDS_L_DeviceToLocate":
                    results = "Dispositivi da localizzare";
                    break;
                case "IDS_L_Filter":
                    results = "Filtro";
                    break;
                case "IDS_L_FilterZone":
                    results = "Filtra zone";
                    break;
                case "IDS_L_Group":
                    results = "Gruppo";
                    break;
                case "IDS_L_Merge":
                    results = "Unisci";
                    break;
                case "IDS_L_Rename":
                    results = "Rinominare";
                    break;
                case "IDS_L_Rgb":
                    results = "RGB";
                    break;
                case "IDS_L_TunableWhite":
                    results = "Temperatura di colore";
                    break;
                // IDS_L_SecondsUnits returns the lowercase unit sec. Any number shown with it is
                // placed by the caller.
                case "IDS_L_SecondsUnits":
                    results = "sec";
                    break;
                // The input labels cover button, light sensor and motion sensor. IDS_L_InputLight
                // returns the same text as IDS_Lightsensor.
                case "IDS_L_Coupler":
                    results = "Coupler";
                    break;
                case "IDS_L_Input":
                    results = "Ingresso";
                    break;
                case "IDS_L_InputButton":
                    results = "Pulsante";
                    break;
                case "IDS_L_InputLight":
                    results = "Sensore luce";
                    break;
                case "IDS_L_InputMovement":
                    results = "Sensore di movimento";
                    break;
                // The original and replace device labels are the L_ counterparts of the P_
                // captions above, with slightly different wording.
                case "IDS_L_OriginalDevice":
                    results = "Dispositivo originale";
                    break;
                case "IDS_L_ReplaceDevice":
                    results = "Sostituisci dispositivo";
                    break;
                // The used-in-group and used-in-zone captions are past-participle phrases; the
                // group or zone name is not included.
                case "IDS_P_UsedInGroup":
                    results = "Usato in gruppo";
                    break;
                case "IDS_P_UsedInRegion":
                    results = "Usato in zona";
                    break;
                // LP_ keys name panels. IDS_LP_ActionMapping returns a word meaning chart, and
                // IDS_LP_Statistic returns a DALI resource-state phrase.
                case "IDS_LP_ActionMapping":
                    results = "Grafico";
                    break;
                case "IDS_LP_DeviceCheck":
                    results = "Test dispositivo";
                    break;
                case "IDS_L_Property":
                    results = "Proprietà";
                    break;
                case "IDS_LP_Region":
                    results = "Presentazione delle zone";
                    break;
                case "IDS_LP_ReportHtml":
                    results = "Report";
                    break;
                case "IDS_LP_Scenes":
                    results = "Scena";
                    break;
                case "IDS_LP_Statistic":
                    results = "Stato risorse DALI";
                    break;
                case "IDS_LP_Tree":
                    results = "Albero";
                    break;
                // The select-by-event button text is a fixed phrase.
                case "IDS_B_SelectByEvent":
                    results = "Seleziona per evento";
                    break;
                case "IDS_M_About":
                    results = "Informazioni";
                    break;
                // The clock-set menu item returns the same text as IDS_ControllerDateTime, with
                // the controller family named in both literals.
                case "IDS_M_ClockSet":
                    results = "Regola data e ora del controller DALI Professional";
                    break;
                case "IDS_M_Connect":
                    results = "Collegare";
                    break;
                case "IDS_M_Disconnect":
                    results = "Disconnettere";
                    break;
                case "IDS_M_Language":
                    results = "Lingua";
                    break;
                // The LAN password and controller password menu items are separate;
                // IDS_M_PasswordSet returns the same text as IDS_PasswordController.
                case "IDS_M_PasswordLan":
                    results = "Imposta password lan";
                    break;
                case "IDS_M_PasswordSet":
                    results = "Password controller";
                    break;
                case "IDS_M_PanelSet":
                    results = "Pannelli";
                    break;
                case "IDS_M_PanelReset":
                    results = "Resetta layout";
                    break;
                // The plug-and-play menu text holds the same doubled ampersand as IDS_PlugAndPlay,
                // here in lowercase.
                case "IDS_M_PlugPlayMode":
                    results = "Imposta il controller in modalità plug && play";
                    break;
                // The download menu item names a vendor and product family inside the literal.
                // IDS_M_ProjectDownload_Ldv further down does the same for another controller
                // family.
                case "IDS_M_ProjectDownload":
                    results = "Scarica configurazione dal controller SYROVIO DALI PROFESSIONAL";
                    break;
                case "IDS_M_ProjectNew":
                    results = "Nuovo progetto";
                    break;
                case "IDS_M_ProjectOpen":
                    results = "Apri";
                    break;
                // The recent-files, save, save-as and tools items are plain menu captions.
                case "IDS_M_ProjectResent":
                    results = "File recenti";
                    break;
                case "IDS_M_ProjectSave":
                    results = "Salva";
                    break;
                case "IDS_M_ProjectSaveAs":
                    results = "Salva con nome";
                    break;
                case "IDS_M_Tools":
                    results = "Strumenti";
                    break;
                case "IDS_M_Upload":
                    results = "Caricare nel controller";
                    break;
                // The device search and localisation panel names use different terms for couplers
                // and gear: accoppiatori in one and ECG in the other.
                case "IDS_LP_DeviceSearch":
                    results = "Ricerca dispositivo";
                    break;
                case "IDS_LP_LocalisationInput":
                    results = "Localizzazione degli accoppiatori";
                    break;
                case "IDS_LP_LocalisationGear":
                    results = "Localizzazione ECG";
                    break;
                // The light-sensor-in-regulation and PIR-in-function labels are phrases; the PIR
                // one ends with a trailing space.
                case "IDS_L_LightSensorInRegulation":
                    results = "Sensori di luce nella regolazione";
                    break;
                case "IDS_L_PirInFunction":
                    results = "Funzioni del sensore di movimento ";
                    break;
                // The four port labels A to D carry their letter in each literal. A port E would
                // need its own case.
                case "IDS_L_Port_A":
                    results = "Porta A";
                    break;
                case "IDS_L_Port_B":
                    results = "Porta B";
                    break;
                case "IDS_L_Port_C":
                    results = "Porta C";
                    break;
                case "IDS_L_Port_D":
                    results = "Porta D";
                    break;
                case "IDS_L_Total":
                    results = "Totale";
                    break;
                case "IDS_L_Value":
                    results = "Valore";
                    break;
                // IDS_P_LanPassword and IDS_Tt_ChangeLanParameter are caption and tooltip; neither
                // includes the password.
                case "IDS_P_LanPassword":
                    results = "Password LAN";
                    break;
                case "IDS_Tt_ChangeLanParameter":
                    results = "Modifica parametri LAN";
                    break;
                // The DHCP enable and disable labels are worded differently: one is an imperative
                // and the other a past participle.
                case "IDS_L_DhcpEnable":
                    results = "Abilita DHCP";
                    break;
                case "IDS_L_DhcpDisable":
                    results = "DHCP disabilitato";
                    break;
                case "IDS_L_LanProperies":
                    results = "Proprietà LAN";
                    break;
                // The disable-battery menu item names the real-time-clock battery;
                // IDS_I_BatteryDisabled further down reports the result.
                case "IDS_M_DisableBattery":
                    results = "Disabilita la batteria dell'orologio in tempo reale";
                    break;
                case "IDS_L_GlobalSetting":
                    results = "Impostazioni generali";
                    break;
                case "IDS_L_Project":
                    results = "Progetto";
                    break;
                // The LAN blink start and stop buttons are a pair of opposite actions in separate
                // literals.
                case "IDS_B_LanBlinkStart":
                    results = "Lampeggio dispositivo";
                    break;
                case "IDS_B_LanBlinkStop":
                    results = "Interrompi lampeggio";
                    break;
                // The search-controller, use-LAN and no-device labels are fixed phrases.
                case "IDS_L_SearchController":
                    results = "Cerca controller";
                    break;
                case "IDS_L_UseLan":
                    results = "Usa LAN";
                    break;
                case "IDS_L_NoDeviceExisting":
                    results = "Nessun dispositivo esistente";
                    break;
                // One {0} sits inside parentheses: formatting with 12 gives "Numero di dispositivi
                // (12)". The parentheses are literal characters.
                case "IDS_L_NumberOfDevices":
                    results = "Numero di dispositivi ({0})";
                    break;
                case "IDS_L_LastConfiguration":
                    results = "Ultima configurazione";
                    break;
                // The DALI voltage captions for ports A to D each carry the port letter at the end
                // of the literal.
                case "IDS_P_DaliVoltagePortA":
                    results = "Porta di tensione DALI A";
                    break;
                case "IDS_P_DaliVoltagePortB":
                    results = "Porta di tensione DALI B";
                    break;
                case "IDS_P_DaliVoltagePortC":
                    results = "Porta di tensione DALI C";
                    break;
                case "IDS_P_DaliVoltagePortD":
                    results = "Porta di tensione DALI D";
                    break;
                // I_ keys hold info and progress messages. The identification texts end with three
                // dots inside the literal.
                case "IDS_I_CouplerNotExisiting":
                    results = "Accoppiatore non esistente";
                    break;
                case "IDS_I_CouplerIdentification":
                    results = "Identificazione accoppiatore...";
                    break;
                case "IDS_I_PropertyIdentification":
                    results = "Identificazione delle proprietà...";
                    break;
                case "IDS_I_CouplerSearchError":
                    results = "Errore durante la ricerca dell'accoppiatore";
                    break;
                case "IDS_I_SearchCoupler":
                    results = "Ricerca e indirizzamento per accoppiatore";
                    break;
                case "IDS_I_SearchGear":
                    results = "Ricerca e indirizzamento reattori...";
                    break;
                case "IDS_I_SearchNotPossible":
                    results = "Ricerca non possibile";
                    break;
                case "IDS_I_GearIdentification":
                    results = "Identificazione del reattore";
                    break;
                case "IDS_I_GearNotExisiting":
                    results = "Reattore non esistente";
                    break;
                case "IDS_I_GearSearchError":
                    results = "Errore durante la ricerca dei dispositivi di illuminazione";
                    break;
                // The search-finished, no-device-info and device-class labels are fixed texts with
                // no counts.
                case "IDS_I_SearchFinish":
                    results = "Ricerca terminata";
                    break;
                case "IDS_I_NoDeviceInfo":
                    results = "Nessuna informazione sul dispositivo";
                    break;
                case "IDS_L_DeviceClass":
                    results = "Classe dispositivo";
                    break;
                case "IDS_L_Overview":
                    results = "Panoramica";
                    break;
                case "IDS_P_PlugPlayType":
                    results = "Tipo di dispositivo di input";
                    break;
                // One {0} takes the connected target: "COM3" gives "Collegato a COM3".
                case "IDS_I_ConnectedTo":
                    results = "Collegato a {0}";
                    break;
                case "IDS_B_GoOn":
                    results = "Vai avanti";
                    break;
                // The connection-closed, run and stop labels are fixed. IDS_L_Stop returns the
                // English Stop like the other stop keys.
                case "IDS_I_ConnectionClosed":
                    results = "Connessione terminata";
                    break;
                case "IDS_L_Run":
                    results = "Esegui";
                    break;
                case "IDS_L_Stop":
                    results = "Stop";
                    break;
                // The no-line-voltage and no-DALI-voltage messages are separate. The second
                // repeats the text of IDS_DALI_Voltage_No.
                case "IDS_I_NoLineVoltage":
                    results = "Nessuna tensione di linea";
                    break;
                case "IDS_I_NoDaliVoltage":
                    results = "Assenza linea DALI";
                    break;
                // The simulate-button text is fixed; IDS_B_SimulateMotion and the switch
                // simulations further down are separate buttons.
                case "IDS_B_SimulateButton":
                    results = "Pulsante Simula";
                    break;
                case "IDS_L_FunctionToGroup":
                    results = "Funzione ai gruppi";
                    break;
                // The networking and touch-panel menu options give network, touch panel, and both.
                // The combined text joins the two with e.
                case "IDS_M_OnlyNetworking":
                    results = "Rete";
                    break;
                case "IDS_M_OnlyTouchPanel":
                    results = "Pannello touch";
                    break;
                case "IDS_M_TouchPanelNetworking":
                    results = "Pannello touch e rete";
                    break;
                // The virtual, single and combined gear labels use the word reattore.
                // IDS_L_CombinedGead is matched only under that exact spelling.
                case "IDS_M_AddVirtualGear":
                    results = "Reattore virtuale";
                    break;
                case "IDS_L_SingleGear":
                    results = "Reattore singolo";
                    break;
                case "IDS_L_CombinedGead":
                    results = "Combinazione di reattori";
                    break;
                // The leading-level and slider input labels return Italian phrases, except the
                // tunable-white slider, which keeps the English term.
                case "IDS_L_LeadingLevel":
                    results = "Luce Principale";
                    break;
                case "IDS_L_InputSliderLevel":
                    results = "Livello di scorrimento";
                    break;
                case "IDS_L_InputSliderTunableWhite":
                    results = "Slider tunable white";
                    break;
                case "IDS_L_Buttoncoupler":
                    results = "Pulsante accoppiatore";
                    break;
                // The RTC event, make and switch labels name timer actions; IDS_L_RtcSwitch2Date
                // further down adds a two-range variant.
                case "IDS_L_RtcEvent":
                    results = "Evento temporale";
                    break;
                case "IDS_L_RtcMake":
                    results = "Crea timer";
                    break;
                case "IDS_L_RtcSwitch":
                    results = "Interruttore orario";
                    break;
                case "IDS_L_SensorCoupler":
                    results = "Sensor coupler";
                    break;
                // The user-profile labels cover one profile, add a profile and delete all.
                // IDS_L_UserProfil returns the same text as IDS_P_AppLanAccessDataText.
                case "IDS_L_UserProfil":
                    results = "Profilo utente";
                    break;
                case "IDS_L_UserProfilMake":
                    results = "Aggiungi profilo utente";
                    break;
                case "IDS_L_UserProfilDeleteAll":
                    results = "Elimina tutti i profili utente";
                    break;
                case "IDS_L_NoGear":
                    results = "Nessun reattore";
                    break;
                // IDS_N_Network and IDS_M_OnlyNetworking both return Rete, each from its own case.
                case "IDS_N_Network":
                    results = "Rete";
                    break;
                // The zone copy and move menu items each name their target in words: new zone,
                // other zone, this zone.
                case "IDS_M_AddDevicesToRegion":
                    results = "Aggiungi dispositivi alla zona";
                    break;
                case "IDS_M_CopyToNewRegion":
                    results = "Copia in una nuova zona";
                    break;
                case "IDS_M_CopyToOtherRegion":
                    results = "Copia in un'altra zona";
                    break;
                case "IDS_M_CopyToThisRegion":
                    results = "Copia in questa zona";
                    break;
                case "IDS_M_MoveToOtherRegion":
                    results = "Sposta in un'altra zona";
                    break;
                // The problem labels are matched under their exact key spellings, IDS_L_Rroblem
                // and IDS_L_RroblemGear. A caller using a differently spelled key would fall to
                // the default branch.
                case "IDS_L_CheckDevices":
                    results = "Controlla i dispositivi";
                    break;
                case "IDS_L_Rroblem":
                    results = "Problema";
                    break;
                case "IDS_L_RroblemGear":
                    results = "Problemi ai ballast";
                    break;
                case "IDS_L_Used":
                    results = "Già utilizzato";
                    break;
                // The upload-ready and device-check messages are complete sentences with a dash
                // between a status and an instruction.
                case "IDS_I_ConnectionOkStartUpload":
                    results = "Configurazione ok - il caricamento può essere avviato.";
                    break;
                case "IDS_I_DoCheckDevice":
                    results = "Dati del dispositivo non completi - avviare la ricerca del dispositivo.";
                    break;
                case "IDS_I_Finish":
                    results = "Finire";
                    break;
                case "IDS_I_StartConfiguration":
                    results = "La configurazione verrà avviata";
                    break;
                // E_Cancel keys each start with Annulla and a separator. Most use a dash;
                // IDS_E_CancelNoStop uses a colon.
                case "IDS_E_CancelMake":
                    results = "Annulla - Errore nella compilazione della configurazione";
                    break;
                case "IDS_E_CancelCompile":
                    results = "Annulla - Errore nella compilazione della configurazione (codice)";
                    break;
                case "IDS_E_CancelToMatchConnection":
                    results = "Annulla - Più una connessione al dispositivo";
                    break;
                case "IDS_E_CancelNoStart":
                    results = "Annulla - Impossibile avviare il dispositivo";
                    break;
                case "IDS_E_CancelNoStop":
                    results = "Annulla: il dispositivo non può essere arrestato";
                    break;
                case "IDS_E_CancelRemoveUsb":
                    results = "Annulla - Rimuovere il cavo USB";
                    break;
                case "IDS_E_CancelVersion":
                    results = "Annulla - Versione del dispositivo non trovata";
                    break;
                case "IDS_E_CancelWriteConfig":
                    results = "Annulla - Errore nel salvataggio della configurazione";
                    break;
                // The configuration memory, event list and missing labels are plain nouns;
                // IDS_L_Missing is a single adjective.
                case "IDS_L_ConfigurationMemory":
                    results = "Memoria di configurazione";
                    break;
                case "IDS_L_EventListen":
                    results = "Elenchi di eventi";
                    break;
                case "IDS_L_Missing":
                    results = "Mancante";
                    break;
                case "IDS_L_ProblemConfig":
                    results = "Problema di configurazione";
                    break;
                case "IDS_L_RroblemCoupler":
                    results = "Problemi di accoppiatore";
                    break;
                case "IDS_L_ProjectFileMemory":
                    results = "Memoria file di progetto";
                    break;
                case "IDS_L_RelatedDevices":
                    results = "Dispositivi correlati";
                    break;
                case "IDS_L_ResourceUsing":
                    results = "Utilizzo delle risorse";
                    break;
                case "IDS_L_Steps":
                    results = "Passi";
                    break;
                case "IDS_L_TransmitConfiguration":
                    results = "Configurazione di trasmissione";
                    break;
                // The persistent and volatile variable labels are a pair of plural phrases.
                case "IDS_L_VariablePersistente":
                    results = "Variabili persistenti";
                    break;
                case "IDS_L_VariableVolatile":
                    results = "Variabili volatili";
                    break;
                case "IDS_L_Virtual":
                    results = "Virtuale";
                    break;
                // The feedback-enable caption and IDS_P_SupportFedback return different phrases
                // for similar settings.
                case "IDS_P_FeedbackEnable":
                    results = "Abilita feedback";
                    break;
                case "IDS_M_LightLevelMonitor":
                    results = "Monitor sensore di luce";
                    break;
                case "IDS_L_StoreChangeData":
                    results = "Salva i dati modificati?";
                    break;
                // The firmware update button text is separate from IDS_FirmwareUpdate and
                // IDS_B_StartUpdate, which return other wordings.
                case "IDS_B_FirmwareUpdate":
                    results = "Aggiornamento del firmware";
                    break;
                case "IDS_M_CheckLanFunction":
                    results = "Controlla la funzionalità LAN";
                    break;
                case "IDS_M_ImportFromLan":
                    results = "Importa da altri dispositivi per LAN";
                    break;
                // The make-connection menu item names a product family inside the literal;
                // IDS_L_MakeConnection further down returns a shorter phrase.
                case "IDS_M_MakeConnection":
                    results = "Stabilire connessione verso un altro dispositivo Dali Professional";
                    break;
                case "IDS_L_Userprofiles":
                    results = "Profili utente";
                    break;
                case "IDS_M_DeleteUnusedRegions":
                    results = "Cancellare zone non utilizzate";
                    break;
                // The KNX output error is a fixed phrase. The inputs and outputs labels that
                // follow are plain plurals.
                case "IDS_E_KnxOutputNotConfigured":
                    results = "Configurazione uscita KNX incompleta";
                    break;
                case "IDS_L_AllRegions":
                    results = "Tutte le zone";
                    break;
                case "IDS_L_KnxInputs":
                    results = "Ingressi KNX";
                    break;
                case "IDS_L_KnxOutputs":
                    results = "Uscite KNX";
                    break;
                // The all-lamps-on and scan-again buttons are fixed commands.
                case "IDS_B_AllLampsOn":
                    results = "Tutte le luci accese";
                    break;
                case "IDS_B_ScanAgain":
                    results = "Nuova scansione";
                    break;
                // The debug category and its event-list and variable-array captions are labels
                // only.
                case "IDS_C_Debug":
                    results = "Debug";
                    break;
                case "IDS_P_DebugEventListName":
                    results = "Lista Eventi";
                    break;
                case "IDS_P_DebugVariableArray":
                    results = "Array di variabili";
                    break;
                // The no-failure and battery-disabled messages report results; neither includes a
                // device name.
                case "IDS_I_NoFailureDetected":
                    results = "Nessun errore trovato";
                    break;
                case "IDS_I_BatteryDisabled":
                    results = "Batteria del real time clock disabilitata";
                    break;
                case "IDS_T_KnxOutputLight":
                    results = "Luce KNX";
                    break;
                case "IDS_B_Blink":
                    results = "Lampeggio";
                    break;
                // The query-level button ends with a question mark inside the literal.
                case "IDS_B_QueryLevel":
                    results = "Livello?";
                    break;
                case "IDS_P_DebugVariableArraySetPoint":
                    results = "Array variabile di setpoint";
                    break;
                // This group-delete notice is a statement, not a question, despite its Q_ prefix.
                case "IDS_Q_GroupDelete":
                    results = "Il gruppo verrà cancellato";
                    break;
                // The change-to-button and change-to-switch labels are opposite conversions in
                // separate literals.
                case "IDS_L_ChangeToButton":
                    results = "Cambia in bottone";
                    break;
                case "IDS_L_ChangeToSwitch":
                    results = "Cambia in interruttore";
                    break;
                // IDS_T_LeadingLevel returns a master-level phrase, while IDS_L_LeadingLevel
                // returns Luce Principale.
                case "IDS_T_LeadingLevel":
                    results = "Livello master";
                    break;
                case "IDS_M_DeleteUnusedDevices":
                    results = "Cancellare dispositivi non utilizzati";
                    break;
                // The connection category and IDS_P_ConnectionList both return Connessione, as
                // does IDS_P_ConnectionTyp.
                case "IDS_C_Connection":
                    results = "Connessione";
                    break;
                case "IDS_P_DaliPro":
                    results = "DALI Professional";
                    break;
                case "IDS_P_Guid":
                    results = "GUID";
                    break;
                case "IDS_P_External":
                    results = "Esterno";
                    break;
                case "IDS_P_ConnectionList":
                    results = "Connessione";
                    break;
                // The already-connected, already-used and no-selection errors are fixed sentences;
                // the affected device is not named.
                case "IDS_E_DeviceAlreadyConnectedAsOutput":
                    results = "ECG già connesso come uscita";
                    break;
                case "IDS_E_DeviceAlreadyUsed":
                    results = "Dispositivo già in uso";
                    break;
                case "IDS_E_DeviceAlreadyUsedInColor":
                    results = "Dispositivo già in uso per i colori";
                    break;
                case "IDS_E_NoDeviceSelected":
                    results = "Nessun dispositivo selezionato";
                    break;
                // The make-connection and select-master labels are prompts with no device names.
                case "IDS_L_ConnectionMake":
                    results = "Crea connessione";
                    break;
                case "IDS_L_SelectMasterGear":
                    results = "Seleziona master ECG";
                    break;
                case "IDS_N_ActionLeadingLevelInternLightList":
                    results = "Luce master interna";
                    break;
                case "IDS_E_GearIsVirtual":
                    results = "ECG virtuale";
                    break;
                // The LAN inputs and outputs labels are a pair of plural phrases.
                case "IDS_L_Lan_Inputs":
                    results = "Ingressi LAN";
                    break;
                case "IDS_L_Lan_Outputs":
                    results = "Uscite LAN";
                    break;
                // The app UDP action labels join words with hyphens and underscores inside the
                // literals. The separators are returned as written.
                case "IDS_N_AppActionButtonUdp":
                    results = "Pulsante-Invio_via_LAN";
                    break;
                case "IDS_N_AppActionPirUdp":
                    results = "Movimento-Invio_via_LAN";
                    break;
                case "IDS_N_AppActionLightLevelUdp":
                    results = "Movimento-Invio_via_LAN";
                    break;
                case "IDS_N_AppActionSwitchUdp":
                    results = "Interruttore-Invio_via_Lan";
                    break;
                // The replace-controller menu item is a fixed phrase.
                case "IDS_M_ReplaceDaliUnit":
                    results = "Sostituire controllore";
                    break;
                case "IDS_P_LightAutoOnEnabled":
                    results = "Le luci possono accendersi automaticamente";
                    break;
                // The multicast check error has its minimum of 2 written into the text; nothing
                // here checks a device count.
                case "IDS_E_CheckMulticastNotEnougtDevices":
                    results = "Troppo pochi dispositivi trovati (min. 2)";
                    break;
                case "IDS_L_Check":
                    results = "Test ...";
                    break;
                case "IDS_L_CheckCheckMulticast":
                    results = "Multicast test";
                    break;
                case "IDS_L_Monitor":
                    results = "Monitoraggio";
                    break;
                // IDS_L_PC_Tool keeps its parentheses, and IDS_L_Query returns an active-query
                // phrase.
                case "IDS_L_PC_Tool":
                    results = "PC (Tool)";
                    break;
                case "IDS_L_Query":
                    results = "Query attiva";
                    break;
                case "IDS_L_Send_Receive":
                    results = "Invia/ricevi";
                    break;
                // The show-only-used-devices label is a filter caption. The filtering happens
                // outside this method.
                case "IDS_L_ShowOnlyUsedDevices":
                    results = "Mostra solo dispositivi usati";
                    break;
                // The functions-and-zones and no-function/no-zone labels are fixed phrases.
                case "IDS_L_FunctionsAndZones":
                    results = "Funzioni e zone";
                    break;
                case "IDS_L_NoFunctionExisting":
                    results = "Nessuna funzione presente";
                    break;
                case "IDS_L_NoZoneExisting":
                    results = "Nessuna zona presente";
                    break;
                case "IDS_L_Output":
                    results = "Uscita";
                    break;
                // IDS_L_For returns the lowercase preposition per, a single word meant to be
                // combined with other text.
                case "IDS_L_For":
                    results = "per";
                    break;
                case "IDS_L_Function":
                    results = "Funzione";
                    break;
                // The ballast properties, statistic, manufacturer and gear-type count labels use
                // the abbreviation ECG or plain Italian nouns.
                case "IDS_L_BallastProperties":
                    results = "Proprietà ECG";
                    break;
                case "IDS_L_BallastStatistic":
                    results = "Statistica ECG";
                    break;
                case "IDS_L_Manufacture":
                    results = "Costruttore";
                    break;
                case "IDS_L_NumberOfGearTypes":
                    results = "Numero di ECG di tipo diverso";
                    break;
                case "IDS_L_PartSyrovioGear":
                    results = "Parte ECG SYROVIO";
                    break;
                case "IDS_L_VirtualGear":
                    results = "ECG virtuale";
                    break;
                // The ballast configuration label is matched under the exact key
                // IDS_L_BallastKonfiguration.
                case "IDS_L_BallastKonfiguration":
                    results = "Configurazione ECG";
                    break;
                // The coupler properties and statistic labels keep the English Coupler.
                case "IDS_L_CouplerProperties":
                    results = "Proprietà Coupler";
                    break;
                case "IDS_L_CouplerStatistic":
                    results = "Statistica Coupler";
                    break;
                // The other-lights off and on labels are opposite commands in separate literals.
                case "IDS_L_OtherLightOff":
                    results = "Spegni tutte le altre luci";
                    break;
                case "IDS_L_OtherLightOn":
                    results = "Accendi tutte le altre luci";
                    break;
                case "IDS_P_UseInMixLight":
                    results = "Usa mix di luce";
                    break;
                case "IDS_P_ChangeLevel":
                    results = "Cambia livello luce";
                    break;
                // The start and stop effect values are a pair; IDS_V_ToggleEffect further down
                // covers switching between them.
                case "IDS_V_StartEffect":
                    results = "Inizia effetti";
                    break;
                case "IDS_V_StopEffect":
                    results = "Termina effetti";
                    break;
                // The LAN interconnection caption and the two LAN labels that follow use different
                // wordings for related features.
                case "IDS_P_VisibleLanNet":
                    results = "Interconnettività LAN";
                    break;
                case "IDS_L_Lan_App":
                    results = "Configuratore App";
                    break;
                case "IDS_L_Lan_Ne":
                    results = "Interconnessione LAN";
                    break;
                case "IDS_P_UpdateLevel":
                    results = "Aggiorna livello";
                    break;
                case "IDS_N_ActionPirRelay":
                    results = "Rilevazione di movimento";
                    break;
                // The new-group and remove-from menu items are fixed verb phrases.
                case "IDS_M_NewGroup":
                    results = "Nuovo gruppo";
                    break;
                case "IDS_M_RemoveFromFunction":
                    results = "Rimuovi dalla funzione";
                    break;
                case "IDS_M_RemoveFromGroup":
                    results = "Rimuovi dal gruppo";
                    break;
                case "IDS_N_ActionEffectLight":
                    results = "Effetto speciale";
                    break;
                // The only-minutes, minute, order and type captions are short labels; IDS_P_Type
                // returns the same text as IDS_Type.
                case "IDS_P_OnlyMinutes":
                    results = "Solo minuti";
                    break;
                case "IDS_P_Minute":
                    results = "Minuto";
                    break;
                case "IDS_P_Order":
                    results = "Ordine";
                    break;
                case "IDS_P_Type":
                    results = "Tipo";
                    break;
                // The connection errors state impossibility and duplication without naming the
                // endpoints.
                case "IDS_E_ConnectionNotPossible":
                    results = "Connessione non possibile";
                    break;
                case "IDS_E_ConnectionExisting":
                    results = "Connessione già esistente";
                    break;
                // The no-power search error holds two sentences in one literal.
                case "IDS_E_NoPowerSearch":
                    results = "Tensione di linea nulla. La ricerca dei dispositivi non è possibile";
                    break;
                // The button and twilight relay nodes return phrases. The twilight one keeps the
                // English Twilight, as does the caption after it.
                case "IDS_N_ActionButtonRelay":
                    results = "Relè pulsante";
                    break;
                case "IDS_N_ActionTwilightConditionRelay":
                    results = "Condizione Twilight";
                    break;
                case "IDS_P_TwiligtConnection":
                    results = "Commuta connessione Twilight";
                    break;
                // IDS_V_On returns Acceso like IDS_On, and IDS_V_Unchange returns the no-change
                // phrase.
                case "IDS_V_On":
                    results = "Acceso";
                    break;
                case "IDS_V_Unchange":
                    results = "Nessun cambiamento";
                    break;
                // The feature category and its extended-log, tunable white and RGB captions are
                // labels; the last two keep their English terms.
                case "IDS_C_Feature":
                    results = "Funzionalità";
                    break;
                case "IDS_P_ExtemdedLog":
                    results = "Funzionalità di log estesa";
                    break;
                case "IDS_P_VisibleTunableWhite":
                    results = "Tunable white";
                    break;
                case "IDS_P_VisibleRgb":
                    results = "RGB";
                    break;
                case "IDS_M_ShowFeature":
                    results = "Impostazione funzionalità";
                    break;
                // The effect label, linear curve and UDP feedback captions are separate;
                // IDS_P_SupportUdpFedback returns a show-state phrase.
                case "IDS_L_Effect":
                    results = "Effetto";
                    break;
                case "IDS_P_LinearDimmingCurve":
                    results = "Curva di dimming lineare";
                    break;
                case "IDS_P_SupportUdpFedback":
                    results = "Mostra stato";
                    break;
                // The calibrate-sensor caption carries no value; IDS_L_ResultSensorCalib further
                // down labels the resulting value.
                case "IDS_P_CalibrateSensorValue":
                    results = "Valore di calibrazione del sensore";
                    break;
                case "IDS_V_ToggleEffect":
                    results = "Commuta stato dell'effetto";
                    break;
                // The enable and disable values are infinitive verbs, unlike IDS_V_Enabled and
                // IDS_V_Disabled, which are adjectives.
                case "IDS_V_Enable":
                    results = "Abilitare";
                    break;
                case "IDS_V_Disable":
                    results = "Disabilitare";
                    break;
                // The sequence-exclusive caption and the virtual-inactive menu item are separate
                // phrases.
                case "IDS_P_SequenceExclusive":
                    results = "Esegui esclusivamente";
                    break;
                case "IDS_M_VirtualSetInactive":
                    results = "Disattivare tutti i dispositivi virtuali";
                    break;
                case "IDS_L_NumberOfGear":
                    results = "Numero di ECG";
                    break;
                // The visible-in-zones, last-used-version, light-off and alternative-level
                // captions are independent labels.
                case "IDS_P_InRegionVisible":
                    results = "Visibile nelle zone";
                    break;
                case "IDS_P_LastUsedVersion":
                    results = "Ultima versione utilizzata";
                    break;
                case "IDS_P_LightCanGoOff":
                    results = "Spegnere la luce";
                    break;
                case "IDS_P_AlternativeLightValue":
                    results = "Livello alternativo luce";
                    break;
                // The daylight and RGB effect inputs return data-profile and RGB-sequence phrases.
                // IDS_N_InputEffectRgb returns the same text as IDS_N_ActionEffectRgb.
                case "IDS_N_InputEffectDayLightSimulation":
                    results = "Dati profilo di illuminazione";
                    break;
                case "IDS_N_InputEffectRgb":
                    results = "Sequenza RGB";
                    break;
                // The power-on autostart caption mixes Italian with English words as written.
                case "IDS_P_PowerOnAutostart":
                    results = "Start con power-on";
                    break;
                // The double-light and temperature-and-level colour values are separate V_ labels
                // with no numbers.
                case "IDS_V_GoToColourDoubleLight":
                    results = "Doppia luce colore";
                    break;
                case "IDS_V_GoToColourTemperatureAndLevel":
                    results = "Vai al livello e alla temperatura di colore";
                    break;
                case "IDS_N_ActionEffectRgb":
                    results = "Sequenza RGB";
                    break;
                case "IDS_N_ActionEffectDayLightSimulation":
                    results = "Profilo di illuminazione";
                    break;
                // The remote light level and RGB control input labels are fixed phrases.
                case "IDS_L_InputLeadingLevel":
                    results = "Livello luce remoto";
                    break;
                case "IDS_L_InputSliderRgb":
                    results = "Controllo RGB";
                    break;
                // IDS_C_Feedback and IDS_P_Feedback both return the English Feedback.
                case "IDS_C_Feedback":
                    results = "Feedback";
                    break;
                // The broadcast captions for ports A to D keep English words and carry the port
                // letter at the end.
                case "IDS_P_BroadcastEvgPort_A":
                    results = "Broadcast ECG Port A";
                    break;
                case "IDS_P_BroadcastEvgPort_B":
                    results = "Broadcast ECG Port B";
                    break;
                case "IDS_P_BroadcastEvgPort_C":
                    results = "Broadcast ECG Port C";
                    break;
                case "IDS_P_BroadcastEvgPort_D":
                    results = "Broadcast ECG Port D";
                    break;
                // The delayed-action caption names the short press in parentheses, so the
                // condition is part of the text.
                case "IDS_P_DelayedAction":
                    results = "Azione ritardata (pressione breve)";
                    break;
                case "IDS_P_Feedback":
                    results = "Feedback";
                    break;
                // The button-mode, mood-size and effect-mood captions are labels; IDS_P_EffectMood
                // returns the same text as IDS_N_ActionEffectDayLightSimulation.
                case "IDS_P_ButtonMode":
                    results = "Modalità pulsante";
                    break;
                case "IDS_P_MoodSize":
                    results = "Numero dei profili di illuminazone";
                    break;
                case "IDS_P_EffectMood":
                    results = "Profilo di illuminazione";
                    break;
                // The mood value keys return single capital letters. A to C are here, D, E and F
                // further down, and G to O later still; each letter is its own case.
                case "IDS_V_Mood_A":
                    results = "A";
                    break;
                case "IDS_V_Mood_B":
                    results = "B";
                    break;
                case "IDS_V_Mood_C":
                    results = "C";
                    break;
                // The regulation-parameter type, calibration category and regulation value labels
                // are separate nouns.
                case "IDS_T_ComTypeRegulationParameter":
                    results = "Parametro di regolazione";
                    break;
                case "IDS_C_Calibration":
                    results = "Calibrazione";
                    break;
                case "IDS_ReferenceRegulationValue":
                    results = "Valore di regolazione";
                    break;
                case "IDS_P_ReferenceRegulationParameter":
                    results = "Parametro regolazione";
                    break;
                // The stop-if-light-off and stop-if-light-on values are opposite conditions in
                // separate literals.
                case "IDS_V_StopSequenceIfLightOff":
                    results = "Stop se la luce è spenta";
                    break;
                case "IDS_V_StopSequenceIfLightOn":
                    results = "Stop se la luce è accesa";
                    break;
                // IDS_I_NoCalibration and IDS_E_NoCalibration return different wordings for an
                // uncalibrated state.
                case "IDS_I_NoCalibration":
                    results = "No calibrazione";
                    break;
                // The sub-coupler title and broadcast port captions are fixed phrases.
                case "IDS_P_TitleSubCoupler":
                    results = "Titolo sub-accoppiatore";
                    break;
                case "IDS_P_BroadcastPort":
                    results = "Porta di trasmissione broadcast";
                    break;
                // The select-devices menu item and the controls-in-zones label are separate texts.
                case "IDS_M_SelectDevices":
                    results = "Selezionare dispositivo";
                    break;
                case "IDS_L_ControlsInZones":
                    results = "Visibilità controlli nelle zone";
                    break;
                // The external and internal application labels are a pair; the internal one is a
                // single word.
                case "IDS_L_ExternApplication":
                    results = "Applicazione esterna";
                    break;
                case "IDS_L_InternDaliPro":
                    results = "Interna";
                    break;
                // The error report and errors-and-warnings labels are headers;
                // IDS_L_ResultErrorAndWarnings further down extends the second.
                case "IDS_L_ErrorReport":
                    results = "Registro degli errori";
                    break;
                case "IDS_L_ErrorAndWarnings":
                    results = "Errori e avvisi";
                    break;
                case "IDS_L_SensorCalibration":
                    results = "Calibrazione sensore";
                    break;
                // IDS_V_SensorCalibration and IDS_L_SensorCalibration return the same text from
                // separate cases.
                case "IDS_V_SensorCalibration":
                    results = "Calibrazione sensore";
                    break;
                // The firmware load, start update and light-after-update labels belong together.
                // The light-after-update text has a parenthetical note inside the literal.
                case "IDS_B_LoadFirmwareFile":
                    results = "Carica file del firmware";
                    break;
                case "IDS_B_StartUpdate":
                    results = "Inizia aggiornamento";
                    break;
                case "IDS_L_AfterUpdateLightOn":
                    results = "Dopo l'aggiornamento accendi le luci (dipendente dalla configurazione dell' ECG)";
                    break;
                // The no-file-loaded label is a fixed phrase.
                case "IDS_L_NoFileLoad":
                    results = "Nessun file caricato";
                    break;
                // The three reset labels cover gear parameters, gear short addresses, and coupler
                // parameters and addresses. Each is one complete phrase.
                case "IDS_L_ResetGearParameter":
                    results = "Reset di tutti i parametri dei dispositivi di illuminazione";
                    break;
                case "IDS_L_ResetGearAddress":
                    results = "Reset di tutti gli short address dei dispositivi di illuminazione";
                    break;
                case "IDS_L_ResetCoupler":
                    results = "Reset di tutti i prametri e tutti gli short address dei Coupler";
                    break;
                // The include-in-tool label is a fixed participle phrase.
                case "IDS_L_IncludeInTool":
                    results = "Incluso nel programma";
                    break;
                // The overflow-with-lights-on error is one of three overflow texts;
                // IDS_E_OverflowLightOff and IDS_E_OverflowTwilight are the others.
                case "IDS_E_OverflowLightOn":
                    results = "Saturazione del sensore con luci accese";
                    break;
                // One {0} followed by a space and a percent sign. Formatting with 80 gives a text
                // ending "sotto lo 80 %", with the percent sign written into the literal.
                case "IDS_E_ReduceSensorValue":
                    results = "Spostare il sensore per ridurre il valore sotto lo {0} %";
                    break;
                // The PIR timer caption and the movement-detection categories are labels; the
                // switch-on and switch-off categories have a dash inside the literal.
                case "IDS_P_PirTimerEnabled":
                    results = "Timer movimento ritardato";
                    break;
                case "IDS_C_MovementDetection":
                    results = "Rilevazione di movimento";
                    break;
                case "IDS_C_MovementDetectionSwitchOn":
                    results = "Accensione - Rilevazione movimento";
                    break;
                case "IDS_C_MovementDetectionSwitchOff":
                    results = "Spegnimento - Rilevazione movimento";
                    break;
                // The sensor calibration tooltip, device-type-switch error and virtual-device
                // error are fixed phrases.
                case "IDS_Tt_SensorCalibration":
                    results = "Calibrazione dei sensori";
                    break;
                case "IDS_E_DeviceTypeSwitchConnected":
                    results = "Solo dispositivi di tipo interruttore connessi";
                    break;
                case "IDS_E_OverflowLightOff":
                    results = "Saturazione con luci spente";
                    break;
                case "IDS_E_VirtualDevices":
                    results = "Dispositivo virtuale";
                    break;
                // The measurement and result labels for lights off and on come in pairs. The
                // resulting calibration value label is separate.
                case "IDS_L_MeasurementWithLightOff":
                    results = "Misura con luci spente";
                    break;
                case "IDS_L_MeasurementWithLightOn":
                    results = "Misura con luci accese";
                    break;
                case "IDS_L_ResultLightOff":
                    results = "Risultato luci spente";
                    break;
                case "IDS_L_ResultLightOn":
                    results = "Risultato luci accese";
                    break;
                case "IDS_L_ResultSensorCalib":
                    results = "Valore risultante calibrazione sensore";
                    break;
                // The wait, start-test and switch-point labels are fixed.
                // IDS_L_SwitchPointOverview returns a switch-off-delay phrase.
                case "IDS_L_WaitForLightMeasurement":
                    results = "Attendere misura luce";
                    break;
                case "IDS_L_StartTest":
                    results = "Inizia test";
                    break;
                case "IDS_L_SwitchPointOverview":
                    results = "Ritardo di spegnimento";
                    break;
                case "IDS_P_LightOffDelay":
                    results = "Spegni ritardo";
                    break;
                // The ballast and coupler address labels keep the English Short address inside the
                // Italian phrase.
                case "IDS_L_BallastAddresses":
                    results = "Short address degli ECG";
                    break;
                case "IDS_L_CouplerAddresses":
                    results = "Short address dei Coupler";
                    break;
                // The DALI current labels and the check-current message mention a too-high current
                // without a value.
                case "IDS_I_DoCheckCurrent":
                    results = "Corrente DALI troppo alta - Controllare cablaggio";
                    break;
                case "IDS_L_DaliCurrent":
                    results = "Corrente DALI";
                    break;
                case "IDS_L_DaliCurrentToHigh":
                    results = "Corrente DALI troppo alta";
                    break;
                // This import notice holds three sentences in one literal, telling the user to
                // connect, search devices and check imported functions by hand.
                case "IDS_M_CaptureFromJalvono":
                    results = "Il progetto è stato importato. Collegarsi al controllore ed eseguire ricerca dispositivi. Le funzioni importate devono essere controllate manualmente.";
                    break;
                // The clean-up menu item and the reference captions that follow are fixed labels.
                case "IDS_M_CleanUpProject":
                    results = "Ripulire il progetto";
                    break;
                case "IDS_P_ReferenceLightValue":
                    results = "Valore riferimento luce";
                    break;
                case "IDS_P_ReferenceMode":
                    results = "Modalità riferimento";
                    break;
                // The two reference-mode values give absolute sensor value and relative to light
                // output.
                case "IDS_V_ReferenceSensor":
                    results = "Valore assoluto sensore";
                    break;
                case "IDS_V_ReferenceLight":
                    results = "Relativo all'output della luce";
                    break;
                // The switch-on and switch-off delay captions and the independent-of-PIR caption
                // are separate phrases.
                case "IDS_P_SwitchOnDelay":
                    results = "Ritardo accensione";
                    break;
                case "IDS_P_SwitchOffDelay":
                    results = "Ritardo spegnimento";
                    break;
                case "IDS_P_IndependentOfPir":
                    results = "Indipendente dal rilevamento di movimento";
                    break;
                // The remove-unused-virtual menu item is a complete command phrase.
                case "IDS_M_RemoveUnusedVirtual":
                    results = "Rimuovi tutti i dispositivi virtuali non utilizzati";
                    break;
                // The sensor-combination caption and its average and minimum values are labels;
                // the combining itself happens outside this method.
                case "IDS_P_SensorCombination":
                    results = "Combinazione sensori";
                    break;
                case "IDS_V_AverageValue":
                    results = "Valore medio";
                    break;
                case "IDS_V_MinimalValue":
                    results = "Valore minimo";
                    break;
                // The light-after-upload label has the same parenthetical note as the after-update
                // label, in a separate literal.
                case "IDS_L_AfterUploadLightOn":
                    results = "Dopo upload luci accese (dipende dalla configurazione dell' ECG)";
                    break;
                // The open-as-template menu item and the copy-not-complete message are fixed
                // texts.
                case "IDS_M_OpenAsTemplate":
                    results = "Apri come template";
                    break;
                case "IDS_I_CopyNotComplete":
                    results = "Non è possibile completare la copia";
                    break;
                // The gear-from-mix, level-monitor-used and offset-group messages explain why an
                // item cannot be used; none names the item.
                case "IDS_I_GearFromMixNotUsable":
                    results = "ECG proveniente da una combinazione non può essere usato separatamente";
                    break;
                case "IDS_I_LeveltMonitorAlreadyUsed":
                    results = "Livello di monitor già utilizzato";
                    break;
                // Both plug-and-play status messages hold the doubled ampersand, like the other
                // plug-and-play texts.
                case "IDS_I_SetPlugPlay":
                    results = "Controllore è in modalità plug && play";
                    break;
                case "IDS_I_SetPlugPlayMotPossible":
                    results = "La modalità plug && play del controllore non è possibile";
                    break;
                case "IDS_I_UsedInOffsetGroup":
                    results = "Già utilizzato in un gruppo off-set";
                    break;
                // The power-failure error names the ECG with an apostrophe followed by a space
                // inside the literal.
                case "IDS_E_PowerFailure":
                    results = "L' alimentazione dell' ECG è stata interrotta";
                    break;
                // The set-regulation value and the visible-in/view labels are short phrases.
                case "IDS_V_SetRegulationValue":
                    results = "Imposta valore regolazione";
                    break;
                case "IDS_P_ViewVisible":
                    results = "Visibile in";
                    break;
                case "IDS_N_View":
                    results = "Vista";
                    break;
                // The DIM control, show-edited, background light and blink background captions are
                // separate labels.
                case "IDS_N_ActionButtonSliderLightList":
                    results = "Controllo DIM";
                    break;
                case "IDS_P_ShowOnlyEditDevies":
                    results = "Mostra solo dispositivi editati";
                    break;
                case "IDS_P_BackgroundLight":
                    results = "Luce di background";
                    break;
                case "IDS_P_BlinkBackground":
                    results = "Luce di background per lampeggio";
                    break;
                // The lamp-failure query caption is a fixed phrase.
                case "IDS_P_QueryLampFailure":
                    results = "Ricerca guasto lampada";
                    break;
                // The two feedback captions carry their index in square brackets inside the
                // literal.
                case "IDS_P_Feedback_1":
                    results = "Valore ritorno[1]";
                    break;
                case "IDS_P_Feedback_2":
                    results = "Valore ritorno[2]";
                    break;
                // The RGB and tunable-white control nodes mirror the DIM control node, each in its
                // own literal.
                case "IDS_N_ActionButtonSliderRgbLightList":
                    results = "Controllo RGB";
                    break;
                case "IDS_N_ActionButtonSliderMiredLightList":
                    results = "Controllo Tunable White";
                    break;
                // The UDP impulse action joins words with hyphens inside the literal.
                case "IDS_N_AppActionImpulsUdp":
                    results = "LAN-Invio-Segnale";
                    break;
                case "IDS_P_Rgb":
                    results = "Colore";
                    break;
                // The mode and physical mired captions are labels. The physical min/max mired
                // texts follow the same inversion as the min/max mired captions above.
                case "IDS_P_Mode":
                    results = "Modalità";
                    break;
                case "IDS_P_PhysMinMired":
                    results = "Massimo valore fisico temperature di colore";
                    break;
                case "IDS_P_PhysMaxMired":
                    results = "Minimo valore fisico temperatura di colore";
                    break;
                // The step-count caption carries no number.
                case "IDS_P_StepCount":
                    results = "Numero di passi";
                    break;
                // The open-template info and no-ballast-selected texts are fixed; the second is
                // wrapped in parentheses inside the literal.
                case "IDS_I_OpenTemplate":
                    results = "Utilizza il progetto corrente come template per un nuovo progetto";
                    break;
                case "IDS_I_NoBallastSelected":
                    results = "(Seleziona ECG in base all'icona di setup)";
                    break;
                // The show-numeric-value caption names colour temperature and holds no value.
                case "IDS_P_ShowNumericValue":
                    results = "Mostra valore numerico della temperatura di colore";
                    break;
                // The make-visible-in-zone menu item is a fixed phrase.
                case "IDS_M_MakeInZoneVisible":
                    results = "Aggiungi dispositivo alla zona corrente";
                    break;
                // The scene-count caption names a maximum but does not contain the number.
                case "IDS_P_SceneCount":
                    results = "Massimo di scene nelle funzione";
                    break;
                // The offset time and min/max limit captions are labels. The min and max limits
                // read as not-before and not-after.
                case "IDS_P_OffsetTime":
                    results = "Tempo di offset";
                    break;
                case "IDS_P_MinLimit":
                    results = "Limite non prima";
                    break;
                case "IDS_P_MaxLimit":
                    results = "Limite non dopo";
                    break;
                case "IDS_P_MinTime":
                    results = "Non prima";
                    break;
                case "IDS_P_MaxTime":
                    results = "Non dopo";
                    break;
                // The colour and level toggle values put their targets in parentheses with a slash
                // between them.
                case "IDS_V_ToggleColourAndLevel":
                    results = "Cambia  (colore/livello)";
                    break;
                case "IDS_V_ToggleColourAndLastLevel":
                    results = "Cambia (colore/ultimo livello)";
                    break;
                // The go-to-colour values cover colour alone, and colour with level; each is its
                // own literal.
                case "IDS_V_GoToColour":
                    results = "Vai al colore";
                    break;
                case "IDS_V_GoToColourAndLevel":
                    results = "Vai al colore e al livello";
                    break;
                // The colour-temperature toggle values are two separate literals, one for level
                // and one for last level.
                case "IDS_V_ToggleColourTemperatureAndLevel":
                    results = "Cambia (livello/temperatura di colore)";
                    break;
                case "IDS_V_ToggleColourTemperatureAndLastLevel":
                    results = "Cambia (temperaturadi colore/ultimo livello)";
                    break;
                // The RGB sequence captions A to D share one pattern but are written out
                // separately. E and F appear further down with a different wording.
                case "IDS_P_ColourSequenceMoodA":
                    results = "RGB sequenza A";
                    break;
                case "IDS_P_ColourSequenceMoodB":
                    results = "RGB sequenza B";
                    break;
                case "IDS_P_ColourSequenceMoodC":
                    results = "RGB sequenza C";
                    break;
                case "IDS_P_ColourSequenceMoodD":
                    results = "RGB sequenza D";
                    break;
                // The single colour-sequence caption returns the same text as IDS_V_RgbSequence
                // and IDS_N_InputEffectRgb.
                case "IDS_P_ColourSequenceSingle":
                    results = "Sequenza RGB";
                    break;
                // The daylight-simulation captions for single and A to D mood return the
                // lighting-profile phrase with the letter at the end. E to O follow much further
                // down.
                case "IDS_P_DaylightSimulationSingle":
                    results = "Profilo di illuminazione";
                    break;
                case "IDS_P_DaylightSimulationMoodA":
                    results = "Profilo di illuminazione A";
                    break;
                case "IDS_P_DaylightSimulationMoodB":
                    results = "Profilo di illuminazione B";
                    break;
                case "IDS_P_DaylightSimulationMoodC":
                    results = "Profilo di illuminazione C";
                    break;
                case "IDS_P_DaylightSimulationMoodD":
                    results = "Profilo di illuminazione D";
                    break;
                // The LAN password changed, not-changed and wrong-password messages are fixed
                // texts with no password.
                case "IDS_I_LanPasswordChanged":
                    results = "Password LAN cambiata";
                    break;
                case "IDS_I_LanPasswordNotChanged":
                    results = "Errore, non è stato possibile cambiare la password LAN";
                    break;
                case "IDS_I_WrongPassword":
                    results = "Password errata";
                    break;
                // The LAN password prompt is a single imperative phrase.
                case "IDS_L_PasswordLanEnter":
                    results = "Digita la password LAN";
                    break;
                // The go-to-last-level values for colour and colour temperature put both targets
                // in one literal, separated by a slash.
                case "IDS_V_GoToLastLevelColour":
                    results = "Vai all'ultimo livello/colore";
                    break;
                case "IDS_V_GoToLastLevelColourTemp":
                    results = "Vai all'ultimo livello/temperatura di colore";
                    break;
                // The toggle values for last level/colour, level/colour temperature and last
                // level/colour temperature each have their own case.
                case "IDS_V_ToggleLastLevelColour":
                    results = "Cambia (Ultimo livello/colore)";
                    break;
                case "IDS_V_ToggleLevelColourTemp":
                    results = "Cambia (Livello/temperatura di colore)";
                    break;
                case "IDS_V_ToggleLastLevelColourTemp":
                    results = "Cambia (Ultimo livello/temperatura di colore)";
                    break;
                // The cannot-open error holds a comma-separated message; the device name is not
                // included.
                case "IDS_E_DaliUnitCanNotBeOpen":
                    results = "Errore, dispositivo non può essere aperto";
                    break;
                // The background-light labels cover an unselected ECG and a selection hint.
                case "IDS_L_BackgroundLight":
                    results = "ECG non selezionato";
                    break;
                case "IDS_L_BackgroundLightSelect":
                    results = "Riduci disturbo con una semplice selezione";
                    break;
                // The localised-gear on and off labels and the options panel name are fixed
                // phrases.
                case "IDS_L_LocalizedGearOn":
                    results = "Accendi ECG mappati";
                    break;
                case "IDS_L_LocalizedGearOff":
                    results = "Spegni ECG mappati";
                    break;
                case "IDS_LP_LocalisationGearOptions":
                    results = "Opzioni mappatura";
                    break;
                // The RGB circle with white value is separate from IDS_V_DimmingRgbCircle, which
                // returns another wording.
                case "IDS_V_DimmingRgbCircleWhite":
                    results = "Cerchio RGB con bianco";
                    break;
                // IDS_T_GroupMixRgbw returns RGB, the same as IDS_T_GroupMixRgb, so RGBW groups
                // show the shorter token in that place.
                case "IDS_T_GroupMixRgbw":
                    results = "RGB";
                    break;
                case "IDS_V_ColourWhite":
                    results = "D bianco";
                    break;
                // The out-of-limits colour-temperature error holds no limit values.
                case "IDS_E_ColourTempOutsideLimits":
                    results = "Temperatura di colore fuori dai limiti";
                    break;
                // The astro-limit and offset-time labels are short phrases; IDS_L_OffsetTime
                // returns the same text as IDS_P_OffsetTime.
                case "IDS_L_LimitAstro":
                    results = "Solo limite";
                    break;
                case "IDS_L_OffsetTime":
                    results = "Tempo di offset";
                    break;
                // IDS_L_Rgbw and IDS_RGBW both return RGBW.
                case "IDS_L_Rgbw":
                    results = "RGBW";
                    break;
                case "IDS_RGBW":
                    results = "RGBW";
                    break;
                // The no-LAN-password warning is split across two keys. Each key returns one
                // sentence, and showing both is up to the caller.
                case "IDS_E_NoLanPassword_1":
                    results = "Dispositivo non protetto! Accesso LAN senza password.";
                    break;
                case "IDS_E_NoLanPassword_2":
                    results = "Inserire una password LAN per proteggere il dispositivo da accessi non autorizzati.";
                    break;
                // The N_ and T_ app keys return the same text in pairs for button, dimmer and RGB.
                // For TW, IDS_N_AppTw returns an Italian phrase while IDS_T_AppTw returns the
                // abbreviation.
                case "IDS_N_AppButton":
                    results = "App Pulsante";
                    break;
                case "IDS_N_AppDimmer":
                    results = "App Dimmer";
                    break;
                case "IDS_N_AppRgb":
                    results = "RGB App";
                    break;
                case "IDS_N_AppTw":
                    results = "App Bianco regolabile";
                    break;
                case "IDS_T_AppButton":
                    results = "App Pulsante";
                    break;
                case "IDS_T_AppDimmer":
                    results = "App Dimmer";
                    break;
                case "IDS_T_AppRgb":
                    results = "RGB App";
                    break;
                case "IDS_T_AppTw":
                    results = "App TW";
                    break;
                // The RGB, RGBW and TW group labels each prefix the Italian word for group.
                case "IDS_L_RgbGroup":
                    results = "Gruppo RGB";
                    break;
                case "IDS_L_RgbwGroup":
                    results = "Gruppo RGBW";
                    break;
                case "IDS_L_TwGroup":
                    results = "Gruppo TW";
                    break;
                // The auto-RGB-change and RGB-sequence values are two separate labels.
                case "IDS_V_AutoRgbChange":
                    results = "Cambio automatico del colore";
                    break;
                case "IDS_V_RgbSequence":
                    results = "Sequenza RGB";
                    break;
                // The sensor errors report no answer, not connected, virtual and not existing.
                // IDS_E_GearNotExisting covers the gear case in the same style.
                case "IDS_E_SensorNoAnswer":
                    results = "Nessuna risposta dal sensore";
                    break;
                case "IDS_E_SensorNotConnected":
                    results = "Sensore non connesso";
                    break;
                case "IDS_E_SensorIsVirtual":
                    results = "Il sensore è virtuale";
                    break;
                case "IDS_E_SensorNotExisting":
                    results = "Il sensore non esiste";
                    break;
                case "IDS_E_GearNotExisting":
                    results = "L' ECG non esiste";
                    break;
                // The LAN in and out labels mix Italian and English after a dash.
                case "IDS_L_LanIn":
                    results = "LAN connessione - Ingresso";
                    break;
                case "IDS_L_LanOut":
                    results = "LAN connessione - Output";
                    break;
                // The motion label and the sequence hold and fade time captions are fixed.
                case "IDS_L_Motion":
                    results = "Movimento";
                    break;
                case "IDS_P_TimeHoldSequence":
                    results = "Tempo statico";
                    break;
                case "IDS_P_TimeDelaySequence":
                    results = "Tempo di fade";
                    break;
                // The L-IN input type labels for button, switch, PIR and level follow the L-OUT
                // pattern above. The PIR one returns the same text as IDS_T_ComTypePresence.
                case "IDS_T_InputUdpButton":
                    results = "Pulsante L-IN";
                    break;
                case "IDS_T_InputUdpSwitch":
                    results = "Interruttore L-IN";
                    break;
                case "IDS_T_InputUdpPir":
                    results = "Movimento L-IN";
                    break;
                case "IDS_T_InputUdpLevel":
                    results = "Livello L-IN";
                    break;
                // The auto-update-limits label names maximum and minimum level in words only.
                case "IDS_L_AutoUpdateLimits":
                    results = "Regola automaticamente livello massimo e minimo";
                    break;
                // The unused-groups info text states that such gear is not shown; the filtering
                // happens elsewhere.
                case "IDS_I_EcgInUnusedGroups":
                    results = "Gli ECG appartenenti a gruppi inutilizzati non vengono mostrati";
                    break;
                // The zone import menu item and the switch-state caption are short phrases.
                case "IDS_M_ZoneImport":
                    results = "Importa la zona";
                    break;
                case "IDS_P_SwitchState":
                    results = "Commuta zona";
                    break;
                // One {0} for the port. "A" gives "Più di 64 ECG sulla porta A". The 64 matches
                // the DALI short-address range of 0 to 63 and is fixed text.
                case "IDS_E_MoreThan64Ecg":
                    results = "Più di 64 ECG sulla porta {0}";
                    break;
                // The default button action caption is a fixed phrase.
                case "IDS_P_DefaultButtonAction":
                    results = "Azione di default del pulsante";
                    break;
                // The delay min/max and random-delay captions are labels without values.
                case "IDS_P_TimeDelayMin":
                    results = "Ritardo minimo";
                    break;
                case "IDS_P_TimeDelayMax":
                    results = "Ritardo massimo";
                    break;
                case "IDS_P_RandomDelay":
                    results = "Ritardo casuale";
                    break;
                // The random on-time, off-time and level captions each come as min and max pairs
                // in separate literals.
                case "IDS_P_RandomTimeOnMin":
                    results = "Tempo di accesione minimo casuale";
                    break;
                case "IDS_P_RandomTimeOnMax":
                    results = "Tempo di accensione massimo casuale";
                    break;
                case "IDS_P_RandomTimeOffMin":
                    results = "Tempo di spegnimento minimo casuale";
                    break;
                case "IDS_P_RandomTimeOffMax":
                    results = "Tempo di spegnimento massimo casuale";
                    break;
                case "IDS_P_RandomLevelMin":
                    results = "Livello minimo casuale";
                    break;
                case "IDS_P_RandomLevelMax":
                    results = "Livello massimo casuale";
                    break;
                case "IDS_V_Mood_D":
                    results = "D";
                    break;
                // The invalid-device-data message holds two sentences; the second tells the user
                // to repeat the device search.
                case "IDS_I_InvalidDeviceData":
                    results = "I dati dei dispositivi non sono validi. Prima di caricare la configurazione ripetere la ricerca dei dispositivi";
                    break;
                // Colour sequences E and F use a different opening word than A to D, each as its
                // own literal.
                case "IDS_P_ColourSequenceMoodE":
                    results = "Sequenza colore E";
                    break;
                case "IDS_P_ColourSequenceMoodF":
                    results = "Sequenza colore F";
                    break;
                case "IDS_V_Mood_E":
                    results = "E";
                    break;
                case "IDS_V_Mood_F":
                    results = "F";
                    break;
                // One {0} for the port, like the ECG version, with 64 written into the text.
                case "IDS_E_MoreThan64Coupler":
                    results = "Più di 64 indirizzi di accoppiatori sulla porta {0}";
                    break;
                // The invalid-calibration error and info texts differ; the info text adds an
                // instruction in a second sentence.
                case "IDS_E_InvalidCalibrationValue":
                    results = "Valore di calibrazione del sensore non valido";
                    break;
                case "IDS_I_InvalidCalibrationValue":
                    results = "Valore di calibrazione non valido. Migliorare la disposizione dei sensori.";
                    break;
                // The regulation-not-started error is fixed.
                case "IDS_E_RegulationNotStarted":
                    results = "Regolazione non iniziata";
                    break;
                case "IDS_N_ActionSwitchSequencerManager":
                    results = "Controllo sequenza";
                    break;
                // The KNX datapoint captions name widths of 1 bit, 4 bit and 1 byte, plus a 1-bit
                // status. The widths are written into each literal.
                case "IDS_P_Knx1BitBaosChannel":
                    results = "Datapoint KNX ad 1 Bit";
                    break;
                case "IDS_P_Knx4BitBaosChannel":
                    results = "Datapoint KNX ad 4 Bit";
                    break;
                case "IDS_P_Knx1ByteBaosChannel":
                    results = "Datapoint KNX ad 1 Byte";
                    break;
                case "IDS_P_Knx1BitStatusBaosChannel":
                    results = "Datapoint KNX ad 1 Bit (stato)";
                    break;
                case "IDS_I_CleanUpEd2Change":
                    results = "Nel progetto i dispositivi DALI Edition 2 \u00A0sono stati allocati con un numero di serie abbreviato. I dispositivi trovati devono essere riuniti ai dispositivi del progetto (sulla base di GTIN, serial number abbreviato e short address) ?";
                    break;
                // The repair-function label is fixed.
                case "IDS_L_RepairFunction":
                    results = "Funzione di riparazione";
                    break;
                // The simulation info says the controller must be in run state. Nothing here
                // checks that state.
                case "IDS_I_SimulationEventsRunState":
                    results = "Per la simulazione degli eventi il controllore deve essere in stato run.";
                    break;
                // The sun-follow node, sensor min/max captions and start/stop values form one
                // feature; each is a separate literal.
                case "IDS_N_ActionSunFollowLightList":
                    results = "Segui la luce del sole";
                    break;
                case "IDS_P_SensorValueMin":
                    results = "Minimo valore del sensore";
                    break;
                case "IDS_P_SensorValueMax":
                    results = "Massimo valore del sensore";
                    break;
                case "IDS_V_StartSunFollow":
                    results = "Inizia a seguire la luce del sole";
                    break;
                case "IDS_V_StopSunFollow":
                    results = "Termina di seguire la luce del sole";
                    break;
                // The lamp-failure-detected text ends with a preposition and no slot, so any
                // location has to be appended by the caller.
                case "IDS_E_LampFailureDetected":
                    results = "Rilevato guasto lampada in";
                    break;
                // The colour device-type setup label joins two phrases with a dash.
                case "IDS_L_ColorDeviceTypeSetUp":
                    results = "Dispositivo di tipo colore - Setup del dispositivo";
                    break;
                // The no-gear-for-colour errors name red, green and blue. IDS_E_NoGearForWhite
                // further down covers white.
                case "IDS_E_NoGearForRed":
                    results = "Nessun ECG selezionato per il rosso";
                    break;
                case "IDS_E_NoGearForGreen":
                    results = "Nessun ECG selezionato per il verde";
                    break;
                case "IDS_E_NoGearForBlue":
                    results = "Nessun ECG selezionato per il blu";
                    break;
                // The stop-if-on-and-not-scaled value is a longer variant of
                // IDS_V_StopSequenceIfLightOn.
                case "IDS_V_StopSequenceIfLightOnAndNotScaled":
                    results = "Termina se la luce è accesa e non scalata";
                    break;
                // The no-calibration, no-daylight-simulation and no-RGB-sequence errors are fixed
                // texts.
                case "IDS_E_NoCalibration":
                    results = "Regolazione non calibrata";
                    break;
                case "IDS_E_NoDaylightSimulation":
                    results = "Nessun profilo di illuminazione selezionato";
                    break;
                case "IDS_E_NoRgbSequence":
                    results = "Nessuna sequenza RGB selezionata";
                    break;
                // The dimming curve caption and gear parameter label are plain phrases.
                case "IDS_P_DimmingCurve":
                    results = "Curva di dimming";
                    break;
                case "IDS_L_GearParameter":
                    results = "Parametro di configurazione dell' ECG";
                    break;
                case "IDS_L_GearDT207Parameter":
                    results = "ECG - Dispositivo di tipo 6 - Configurazione dei parametri";
                    break;
                case "IDS_L_GearDT209Parameter":
                    results = "ECG - Dispositivo di tipo 8 (TW) - Configurazione dei parametri";
                    break;
                // The repeat-UDP-message caption mixes feed back and UDP into the Italian text.
                case "IDS_P_RepeatUdpMessage":
                    results = "Ripeti messaggio di feed back in UDP";
                    break;
                // The twilight overflow error says the sensor saturates before the light can
                // switch on; no threshold is included.
                case "IDS_E_OverflowTwilight":
                    results = "Saturazione del sensore prima che la luce possa essere accesa";
                    break;
                // The light-can-stay-off caption and the light on/off labels are fixed.
                case "IDS_P_LightCanStayOff":
                    results = "La luce può rimanere spenta";
                    break;
                case "IDS_L_LightOn":
                    results = "Luce accesa";
                    break;
                case "IDS_L_LightOff":
                    results = "Luce spenta";
                    break;
                // The auto-make-RGB menu item and its info text describe creating devices from
                // multi-channel gear; the info adds "not yet used".
                case "IDS_M_AutoMakeRgb":
                    results = "Crea automaticamente dispositivi RGB dagli ECG multicanale";
                    break;
                case "IDS_L_AutoMakeRgbInfo":
                    results = "Crea automaticamente dispositivi RGB dagli ECG multicanale che non sono stati ancora utilizzati";
                    break;
                // One {0} for the number of devices created: 3 gives "Numero di nuovi dispositivi
                // creati: 3". The negative case has a separate key with no slot.
                case "IDS_L_AutoMakeRgbResult":
                    results = "Numero di nuovi dispositivi creati: {0}";
                    break;
                case "IDS_L_AutoMakeRgbNegativ":
                    results = "Nessun nuovo dispositivo RGB è stato creato";
                    break;
                // The light synchronisation caption and set-last-level value are separate labels.
                case "IDS_P_LightSynchronisation":
                    results = "Sincronizzazione luce";
                    break;
                case "IDS_V_SetLastLevel":
                    results = "Imposta ultimo livello";
                    break;
                // The MAC address and swarm mode captions hold no values; the swarm caption keeps
                // the English word.
                case "IDS_P_MacAddress":
                    results = "Indirizzo MAC";
                    break;
                case "IDS_P_SwarmMode":
                    results = "Modalità Swarm";
                    break;
                // The by-level and by-scaled-regulation values are the options of one setting. The
                // second returns the same text as IDS_V_StartRegulationScaled.
                case "IDS_V_ByLevel":
                    results = "Livello";
                    break;
                case "IDS_V_ByScaledRegulation":
                    results = "Regolamento in scala";
                    break;
                // The KNX light monitor type label is a fixed phrase.
                case "IDS_T_KnxOutputLightMonitor":
                    results = "Monitor luce KNX";
                    break;
                // The level-variable values cover go to, toggle and store and update, each in its
                // own literal.
                case "IDS_V_GoToLevelVariable":
                    results = "Vai al livello salvato";
                    break;
                case "IDS_V_ToggleLevelVariable":
                    results = "Commuta (al livello salvato)";
                    break;
                case "IDS_V_StoreLevelVariableAndUpdate":
                    results = "Salva il livello di luminosità e aggiorna";
                    break;
                // The toggle-effect level value puts effetto in parentheses, matching the other
                // toggle labels.
                case "IDS_V_ToggleLevelEffect":
                    results = "Commuta (effetto)";
                    break;
                // The multi-switch function node and IDS_N_MultiSwitch return different phrases
                // for related concepts.
                case "IDS_N_ActionMultiSwitchLightList":
                    results = "Funzione multi-interruttore";
                    break;
                // The delete-LAN-connection menu item and its question are a pair; the question
                // ends with a question mark.
                case "IDS_M_DeleteLanConnection":
                    results = "Cancella tutte le interconnessioni LAN";
                    break;
                case "IDS_Q_DeleteLanConnection":
                    results = "Cancellare tutte le interconnessioni LAN salvate?";
                    break;
                // The switch A, B and C captions match the maximum of three switches named in
                // IDS_E_ToManySwitches. A fourth switch would need new texts in both places.
                case "IDS_P_SwitchA":
                    results = "Interruttore A";
                    break;
                case "IDS_P_SwitchB":
                    results = "Interruttore B";
                    break;
                case "IDS_P_SwitchC":
                    results = "Interruttore C";
                    break;
                case "IDS_E_ToManySwitches":
                    results = "Troppi interruttori connessi (max 3)";
                    break;
                // The RTC date switch label joins two words with a dash.
                case "IDS_L_RtcSwitchDate":
                    results = "Tempo interruttore - data";
                    break;
                case "IDS_N_MultiSwitch":
                    results = "Multi interruttore";
                    break;
                // The similar-group info text ends with a preposition and no slot, so the target
                // group is appended by the caller.
                case "IDS_I_RemoveSimilarGroup":
                    results = "Stessi gruppi riassunti in";
                    break;
                // The advanced features label and the change-function question are fixed; the
                // question ends with a space before the question mark.
                case "IDS_L_AdvancedFeatures":
                    results = "Funzioni avanzate";
                    break;
                case "IDS_Q_ChangeFunction":
                    results = "Cambiare funzione ?";
                    break;
                // The outside and inside zone-separator messages are opposites in separate
                // literals.
                case "IDS_I_UsedOutsideZoneSeparator":
                    results = "Già utilizzato al di fuori di questo separatore di zona";
                    break;
                case "IDS_I_UsedInZoneSeparator":
                    results = "Già utilizzato nel separatore di zona";
                    break;
                // The switch synchronisation caption is a fixed phrase.
                case "IDS_P_SwitchSynchronisation":
                    results = "Cambia sincronizzazione";
                    break;
                // These Mpc captions label driver and lamp operating data: operation time,
                // power-up counter, lamp-on count, relative and absolute lamp time, input voltage,
                // power and energy. Units are not part of these texts.
                case "IDS_P_GMB_MpcDriverOperationTime":
                    results = "Tempo funzionamento del driver";
                    break;
                case "IDS_P_GMB_MpcMainPowerUpCounter":
                    results = "Contatore power up principale";
                    break;
                case "IDS_P_GMB_MpcLampOnCount":
                    results = "Contatore lampada accesa";
                    break;
                case "IDS_P_GMB_MpcLampOperationTimeRelativ":
                    results = "Tempo relativo funzionamento lampada";
                    break;
                case "IDS_P_GMB_MpcLampOperationTime":
                    results = "Tempo funzionamento lampada";
                    break;
                case "IDS_P_GMB_MpcDriverInputVoltage":
                    results = "Tensione di ingresso del driver";
                    break;
                case "IDS_P_GMB_MpcDriverInputPower":
                    results = "Potenza di ingresso del driver";
                    break;
                case "IDS_P_GMB_MpcDriverEnergyConsumption":
                    results = "Consumo di energia del driver";
                    break;
                case "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ":
                    results = "Consumo di energia relativo del driver";
                    break;
                // The valuable-data bank names come as a plain name and an error variant with a
                // dash.
                case "IDS_C_Bank_ValuableData":
                    results = "Dati con valore";
                    break;
                case "IDS_C_Bank_ValuableDataError":
                    results = "Dati con valore - Errore";
                    break;
                // The power factor, input frequency, surge count and output captions are field
                // labels. The surge caption ends with a trailing space inside the literal.
                case "IDS_P_GMB_MpcPowerFactor":
                    results = "Fattore di potenza";
                    break;
                case "IDS_P_GMB_MpcInputFrequency":
                    results = "Frequenza di rete";
                    break;
                case "IDS_P_GMB_MpcSurgeCount":
                    results = "Numero di impulsi di tipo surge ";
                    break;
                case "IDS_P_GMB_MpcOutputVoltage":
                    results = "Tensione di uscita";
                    break;
                case "IDS_P_GMB_MpcOutputCurrent":
                    results = "Corrente di uscita";
                    break;
                case "IDS_P_GMB_MpcMaxOutputPower":
                    results = "Massima potenza di uscita";
                    break;
                // Each Mpc error flag caption has a Count partner: overall, undervoltage,
                // overvoltage, power limit, thermal derating and thermal shutdown. Flag and
                // counter are separate literals.
                case "IDS_P_GMB_MpcErrorOverall":
                    results = "Errore dispositivo";
                    break;
                case "IDS_P_GMB_MpcErrorOverallCount":
                    results = "Contatore errore dispositivo";
                    break;
                case "IDS_P_GMB_MpcErrorUndervoltage":
                    results = "Errore di sotto tensione";
                    break;
                case "IDS_P_GMB_MpcErrorUndervoltageCount":
                    results = "Errore contatore sottotensione";
                    break;
                case "IDS_P_GMB_MpcErrorOvervoltage":
                    results = "Errore di sovratensione";
                    break;
                case "IDS_P_GMB_MpcErrorOvervoltageCount":
                    results = "Errore contatore sovratensione";
                    break;
                case "IDS_P_GMB_MpcErrorOutputPowerLimit":
                    results = "Errore nel limite di potenza di uscita";
                    break;
                case "IDS_P_GMB_MpcErrorOutputPowerLimitCount":
                    results = "Errore nel contatore del limite di potenza di uscita";
                    break;
                case "IDS_P_GMB_MpcErrorThermalDerating":
                    results = "Errore declassamento termico dispositivo";
                    break;
                case "IDS_P_GMB_MpcErrorThermalDeratingCount":
                    results = "Errore contatore declassamento termico dispositivo";
                    break;
                case "IDS_P_GMB_MpcErrorThermalShutDown":
                    results = "Errore spegnimento termico del dispositivo";
                    break;
                case "IDS_P_GMB_MpcErrorThermalShutDownCount":
                    results = "Errore contatore spegnimento termico dispositivo";
                    break;
                // The lamp error captions pair each flag with a counter. IDS_P_GMB_MpcErrorLamp
                // returns the same Guasto lampada as the other lamp-failure keys.
                case "IDS_P_GMB_MpcErrorLamp":
                    results = "Guasto lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampCount":
                    results = "Contatore guasti lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampShortCircuit":
                    results = "Cortocircuito lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampShortCircuitCount":
                    results = "Contatore di cortocircuiti della lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampOpenCircuit":
                    results = "Circuito aperto lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampOpenCircuitCount":
                    results = "Contatore circuito aperto lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalDerating":
                    results = "Declassamento termico della lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalDeratingCount":
                    results = "Contatore derating termico lampada";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalShutDown":
                    results = "Spegnimento termico dispositivo lampada Lamp";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalShutDownCount":
                    results = "Contatore spegnimento termico dispositivo lampada";
                    break;
                // The driver and lamp temperature captions cover current, minimum, maximum and
                // minimum margin values; none includes a unit.
                case "IDS_P_GMB_MpcDriverTemperature":
                    results = "Temperatura del driver";
                    break;
                case "IDS_P_GMB_MpcDriverMinTemperature":
                    results = "Temperatura minima del driver";
                    break;
                case "IDS_P_GMB_MpcDriverMaxTemperature":
                    results = "Temperatura massima del driver";
                    break;
                case "IDS_P_GMB_MpcDriverMinMarginTemperature":
                    results = "Margine minimo temperatura del driver";
                    break;
                case "IDS_P_GMB_MpcLampTemperature":
                    results = "Temperatura della lampada";
                    break;
                case "IDS_P_GMB_MpcLampMaxTemperature":
                    results = "Temperatura massima della lampada";
                    break;
                // The constant lumen factor caption is a short label with no value.
                case "IDS_P_GMB_MpcConstantLumenFactor":
                    results = "Fattore lumen";
                    break;
                // The overflow, not-available and not-implemented labels are fixed.
                // IDS_L_NotImplmented is matched only under that exact spelling.
                case "IDS_L_Overflow":
                    results = "Overflow";
                    break;
                case "IDS_L_NotAvailable":
                    results = "Non disponibile";
                    break;
                case "IDS_L_NotImplmented":
                    results = "Non implementato";
                    break;
                // The failure-on-port captions for A to D carry the port letter at the end of each
                // literal.
                case "IDS_P_FailurePort_A":
                    results = "Guasto sulla porta A";
                    break;
                case "IDS_P_FailurePort_B":
                    results = "Guasto sulla porta B";
                    break;
                case "IDS_P_FailurePort_C":
                    results = "Guasto sulla porta C";
                    break;
                case "IDS_P_FailurePort_D":
                    results = "Guasto sulla porta D";
                    break;
                // The ports category returns Porte, the same as IDS_Ports.
                case "IDS_C_Ports":
                    results = "Porte";
                    break;
                // IDS_C_Swarm and IDS_P_VisibleSwarm both return the same swarm-function text.
                case "IDS_C_Swarm":
                    results = "Funzione sciame";
                    break;
                case "IDS_P_VisibleSwarm":
                    results = "Funzione sciame";
                    break;
                // The leading-level relay node is a fixed phrase.
                case "IDS_N_ActionLeadingLevelRelay":
                    results = "Livello a relè";
                    break;
                // The two range category labels carry their digit in the text.
                case "IDS_C_Range1":
                    results = "Gamma 1";
                    break;
                case "IDS_C_Range2":
                    results = "Gamma 2";
                    break;
                // The valuable-data visibility caption returns a Cloud/IoT token with a slash.
                case "IDS_P_VisibleValuableData":
                    results = "Cloud/IoT";
                    break;
                // The week-mask on/off captions put the state after a dash, and the time-on
                // caption does the same. IDS_P_TimeOff returns a different phrase without a dash.
                case "IDS_P_WeekMaskOn":
                    results = "Giorni della settimana - On";
                    break;
                case "IDS_P_TimeOn":
                    results = "Ora - On";
                    break;
                case "IDS_P_WeekMaskOff":
                    results = "Giorni della settimana - Off";
                    break;
                case "IDS_P_TimeOff":
                    results = "Tempo scaduto";
                    break;
                // The lamp-failure, missing-gear and combined values form one setting. The
                // combined text joins the other two with ed.
                case "IDS_V_LampFailure":
                    results = "Guasto lampada";
                    break;
                case "IDS_V_MissingGear":
                    results = "ECG mancante";
                    break;
                case "IDS_V_LampFailureAndMissingGear":
                    results = "Guasto lampada ed ECG mancante";
                    break;
                // The two-range RTC switch label has its range count written into the text.
                case "IDS_L_RtcSwitch2Date":
                    results = "Interruttore orario - 2 gamme";
                    break;
                // The date-start and sensor-value captions are fixed labels.
                case "IDS_P_DateStart":
                    results = "Data - inizio";
                    break;
                case "IDS_P_SensorValue":
                    results = "Lettura del sensore";
                    break;
                // The not-supported errors for double, long and short push are separate literals
                // with the same ending.
                case "IDS_E_DoublePushNotSupported":
                    results = "Pressione doppia non supportata";
                    break;
                case "IDS_E_LongPushNotSupported":
                    results = "Pressione lunga non supportata";
                    break;
                case "IDS_E_ShortPushNotSupported":
                    results = "Pressione breve non supportata";
                    break;
                // The case-start category joins two phrases with a dash.
                case "IDS_C_CaseStart":
                    results = "Separatore di zona - inizio stato";
                    break;
                case "IDS_C_RealDeviceEcu":
                    results = "dispositivo zenrezo";
                    break;
                // The exception-days enable and list captions are a pair.
                case "IDS_P_ExceptionDaysEnable":
                    results = "Abilita giorni di eccezione";
                    break;
                case "IDS_P_ExceptionDays":
                    results = "Giorni di eccezione";
                    break;
                // The location label is a single noun.
                case "IDS_L_Location":
                    results = "Luogo";
                    break;
                // The ignore-on/off caption has a slash inside the literal.
                case "IDS_P_IgnoreOnOff":
                    results = "Ignora luce accesa/spenta";
                    break;
                // The no-suitable-gear info is a fixed phrase.
                case "IDS_I_NoSuitableGear":
                    results = "Nessun ECG adatto disponibile";
                    break;
                // The master-level/regulation go-to and toggle values put both targets in one
                // literal with a slash. The toggle one keeps the English Toggle.
                case "IDS_V_GoToMasterLevelRegulation":
                    results = "Vai al livello master/regolazione";
                    break;
                case "IDS_V_ToggleMasterLevelRegulation":
                    results = "Toggle (livello master/regolazione)";
                    break;
                // The double time-switch error is a fixed sentence.
                case "IDS_E_DoubleTimeSwitchAction":
                    results = "Combinazione di più funzioni con funzionalità di time switch";
                    break;
                // The OEM captions label manufacturer data such as format version, input power,
                // luminous flux, colour temperature, rendering index, lifetimes, switching cycles
                // and voltage limits. None includes units or values.
                case "IDS_P_OemContentFormatVersion":
                    results = "Versione formato contenuto";
                    break;
                case "IDS_P_OemMaximumInputPower":
                    results = "Potenza nominale massima in ingresso";
                    break;
                case "IDS_P_OemInitialLuminousFlux":
                    results = "Flusso luminoso iniziale";
                    break;
                case "IDS_P_OemColourTemperature":
                    results = "Temperatura di colore";
                    break;
                case "IDS_P_OemColourRenderingIndex":
                    results = "Indice di resa cromatica";
                    break;
                case "IDS_P_OemExpectedLiftimeLighSource":
                    results = "Vita utile media della sorgente luminosa";
                    break;
                case "IDS_P_OemExpectedLiftimeBallast":
                    results = "Durata prevista della sorgente luminosa (guasti improvvisi)";
                    break;
                case "IDS_P_OemMaxSwitchingCycles":
                    results = "Cicli di commutazione/dimmerazione massimi consentiti per la sorgente luminosa";
                    break;
                case "IDS_P_OemInputPowerError":
                    results = "Soglia della deviazione della potenza di ingresso nominale per l'avviso";
                    break;
                case "IDS_P_OemMinInputAcVoltage":
                    results = "Tensione di ingresso minima consentita del dispositivo";
                    break;
                case "IDS_P_OemMaxInputAcVoltage":
                    results = "Tensione di ingresso massima consentita del dispositivo";
                    break;
                // The search-gear-again info is an instruction with no device name.
                case "IDS_I_SearchGearAgain":
                    results = "Ripetere la ricerca del dispositivo ECG";
                    break;
                // The fixture identification and luminaire title captions are separate phrases.
                case "IDS_P_OemFixtureIdentification":
                    results = "Identificazione del dispositivo";
                    break;
                case "IDS_P_LuminaireTitle":
                    results = "Titolo dispositivo";
                    break;
                // The object function and data type captions are short labels.
                case "IDS_P_ObjectFunction":
                    results = "Funzione oggetto";
                    break;
                case "IDS_P_DataType":
                    results = "Tipo di dati";
                    break;
                // The KNX interface label and its actual-state label are fixed; the state value is
                // shown apart from them.
                case "IDS_L_KnxBaos":
                    results = "Interfaccia KNX";
                    break;
                case "IDS_L_KnxBaosActualState":
                    results = "Stato effettivo dell'interfaccia KNX";
                    break;
                // The memory bank label has no bank number.
                case "IDS_L_MemoryBank":
                    results = "Banco di memoria";
                    break;
                // The no-valid-configuration message is fixed.
                case "IDS_I_NoValidConfigurationData":
                    results = "Nessun dato di configurazione valido disponibile";
                    break;
                // One {0} for the archive directory. Formatting with a folder path puts the path
                // at the end of the sentence, with no quotes added.
                case "IDS_I_ConfigurationDataFolder":
                    results = "I dati di configurazione vengono archiviati automaticamente nella directory {0}";
                    break;
                // The KNX percent input type label is fixed.
                case "IDS_T_KnxInputPercent":
                    results = "Percentuale ingresso KNX";
                    break;
                // The absolute time, sunrise and sundown values are the three time-base options,
                // each a single literal.
                case "IDS_V_AbsoluteTime":
                    results = "Tempo assoluto";
                    break;
                case "IDS_V_Sunrise":
                    results = "Alba";
                    break;
                case "IDS_V_Sundown":
                    results = "Tramonto";
                    break;
                // The crown-function info is one complete sentence.
                case "IDS_I_CrownFunction":
                    results = "Utilizzare l'ECG con corona solo per gruppi otticamente sovrapposti.";
                    break;
                // The no-ECG-used info is fixed.
                case "IDS_I_NoEcgUsed":
                    results = "Non vengono utilizzati ballast elettronici DALI";
                    break;
                // The connection-type and double-use errors state single-use rules in words only;
                // nothing here enforces them.
                case "IDS_E_ConnectionTypeExisting":
                    results = "Il tipo di funzione può esistere solo una volta";
                    break;
                case "IDS_E_FunctionDoubleUse":
                    results = "La funzione non può essere utilizzata più volte";
                    break;
                // IDS_L_Not returns the single word Non, meant to be combined with other text.
                case "IDS_L_Not":
                    results = "Non";
                    break;
                // The manufacturer ID caption holds no ID value.
                case "IDS_P_ManufactorId":
                    results = "ID produttore";
                    break;
                // The KNX percent node is a fixed phrase.
                case "IDS_N_ActionKnxPercentLightList":
                    results = "Funzione percentuale KNX";
                    break;
                // The add-view, edit-profile and move-to-view menu items are fixed commands.
                case "IDS_M_AddView":
                    results = "Aggiungi vista";
                    break;
                case "IDS_M_EditUserProfil":
                    results = "Modifica profilo utente";
                    break;
                case "IDS_M_MoveToOtherView":
                    results = "Sposta in un'altra vista";
                    break;
                // The device configuration error is fixed.
                case "IDS_E_DeviceConfiguration":
                    results = "Problemi durante la configurazione del dispositivo";
                    break;
                // One {0} for the feature name: "KNX" gives "La funzione KNX non è abilitata nel
                // controller."
                case "IDS_E_FeatureNotSet":
                    results = "La funzione {0} non è abilitata nel controller.";
                    break;
                // The KNX not-set captions for 1 bit, 4 bit and 1 byte are separate literals with
                // different word orders.
                case "IDS_P_Knx1BitBaosNotSet":
                    results = "Datapoint KNX 1 Bit non impostato";
                    break;
                case "IDS_P_Knx4BitBaosNotSet":
                    results = "Datapoint KNX a 4 bit non impostato";
                    break;
                case "IDS_P_Knx1ByteBaosNotSet":
                    results = "1 Byte Datapoint KNX non impostato";
                    break;
                // The lost-connection and upload errors each end with a period inside the literal.
                case "IDS_E_LostConnection":
                    results = "Connessione persa al controller.";
                    break;
                case "IDS_E_UploadError":
                    results = "Errore nel processo di caricamento.";
                    break;
                // The activate, feature and registry key labels are short words.
                case "IDS_L_DoActivate":
                    results = "Attivare";
                    break;
                case "IDS_L_Feature":
                    results = "Funzionalità";
                    break;
                case "IDS_L_Registrykey":
                    results = "Chiave di registro";
                    break;
                // IDS_P_VisibleRgbw returns RGBW, and IDS_L_DeviceFeature is a separate caption.
                case "IDS_P_VisibleRgbw":
                    results = "RGBW";
                    break;
                case "IDS_L_DeviceFeature":
                    results = "Funzionalità del dispositivo";
                    break;
                // The no-gear-for-white error completes the red, green and blue set above.
                case "IDS_E_NoGearForWhite":
                    results = "Nessun ECG selezionato per il bianco";
                    break;
                // The select-KNX-interface label is a fixed prompt.
                case "IDS_L_KnxBaosSelect":
                    results = "Seleziona l'interfaccia KNX";
                    break;
                // The duplicate-title error ends with an exclamation mark; the duplicated title is
                // not included.
                case "IDS_E_DuplicateDeviceName":
                    results = "Rilevato titolo dispositivo duplicato!";
                    break;
                // The discard-changes question ends with a question mark.
                case "IDS_L_DiscardChanges":
                    results = "Non salvare le modifiche?";
                    break;
                // The start-up synchronise caption is a fixed phrase.
                case "IDS_P_StartUpSynchronize":
                    results = "Avvia la sincronizzazione";
                    break;
                // The filter labels cover not renamed, not grouped, not merged, single input and
                // device. Each is its own literal.
                case "IDS_L_FilterNotRenamed":
                    results = "Non rinominato";
                    break;
                case "IDS_L_FilterNotGrouped":
                    results = "Non raggruppato";
                    break;
                case "IDS_L_FilterNotMerged":
                    results = "Non unito";
                    break;
                case "IDS_L_FilterSingleInput":
                    results = "Ingresso singolo";
                    break;
                case "IDS_L_FilterDevice":
                    results = "Dispositivo";
                    break;
                // The update-to and present-version labels each hold one {0} for a firmware
                // version: "2.1" gives "Aggiorna alla versione del firmware 2.1".
                case "IDS_L_UpdateToVersion":
                    results = "Aggiorna alla versione del firmware {0}";
                    break;
                case "IDS_L_UpdatePresentVersion":
                    results = "Versione firmware attuale {0}";
                    break;
                // The update not-possible and no-device messages are fixed texts.
                case "IDS_L_UpdateNotPossible":
                    results = "Errore, aggiornamento non possibile.";
                    break;
                case "IDS_L_UpdateNoDevice":
                    results = "Nessun DALI professional presente.";
                    break;
                case "IDS_L_PressStart":
                    results = "Premi \\u003cAvvia aggiornamento\\u003e per avviare la procedura";
                    break;
                case "IDS_L_PressCloseExit":
                    results = "Premi \\u003cChiudi\\u003e per uscire...";
                    break;
                // The update progress messages cover in progress, transfer, install and done. The
                // order of these stages is not encoded here; the caller picks which text to show.
                case "IDS_L_UpdateInProgress":
                    results = "Aggiornamento in corso";
                    break;
                case "IDS_L_UpdateTransfer":
                    results = "Trasferimento dati in corso, attendere prego...";
                    break;
                case "IDS_L_UpdateInstall":
                    results = "È in corso l'installazione dell'aggiornamento, attendere...";
                    break;
                case "IDS_L_UpdateDone":
                    results = "Aggiornamento completato, scollegare DALI Professional dall'USB per riavviare il dispositivo.";
                    break;
                // The send-configuration-commands caption is a fixed phrase.
                case "IDS_P_SendConfigurationCommandsAllowed":
                    results = "Invia comandi di configurazione consentiti";
                    break;
                // These captions label service options such as memory-bank clone, broadcast
                // device, behaviour simulation and status-byte analysis. Some keep English words
                // inside the Italian.
                case "IDS_P_MemoryBankConfigClone":
                    results = "Copia della configurazione dei banchi di memoria";
                    break;
                case "IDS_P_BroadcastDevice":
                    results = "Dispositivo broadcast";
                    break;
                case "IDS_P_SimulateBehavior":
                    results = "Simula comportamento";
                    break;
                case "IDS_P_AnalyseStatusByte":
                    results = "Analizza byte di stato";
                    break;
                case "IDS_P_HighByteSensitive16Bit":
                    results = "sensibile al byte alto di 16 bit";
                    break;
                // The start-with-one caption states that DALI addresses begin at 1; it is display
                // text only and does not shift any address.
                case "IDS_P_StartWithOne":
                    results = "Gli indirizzi DALI iniziano con 1";
                    break;
                // The delete-channel caption keeps the English PlugPlay Type inside the text.
                case "IDS_P_DeleteChannelWithoutPlugPlayType":
                    results = "Elimina Canale Senza PlugPlay Type";
                    break;
                // The auto-title, use-LAN, protocol and replay-analyse captions are fixed labels.
                case "IDS_P_GenerateAutoTitel":
                    results = "Genera Titolo automatico";
                    break;
                case "IDS_P_UseLan":
                    results = "Usa Lan";
                    break;
                case "IDS_P_UseProtocol":
                    results = "Protocollo d'uso";
                    break;
                case "IDS_P_AutoResetReplayAnalyse":
                    results = "Analizza AutoResetReplay";
                    break;
                // The disable-auto-connection and buffered-write captions are fixed phrases.
                case "IDS_P_DisableApplicationAutoConnection":
                    results = "Disabilita la connessione automatica dell'applicazione";
                    break;
                case "IDS_P_WriteDataBuffered":
                    results = "Scrivi i dati bufferizzati";
                    break;
                // The 60Hz caption has the frequency written into the literal; nothing here
                // switches any calculation.
                case "IDS_P_CalculateWith60Hz":
                    results = "Calcola con 60Hz";
                    break;
                // The skip-type-zero caption and the physical-minimum default caption are
                // separate.
                case "IDS_P_DontScanPlugPlayTypeZero":
                    results = "Non rilevare dispositivi con PlugPlayType zero";
                    break;
                case "IDS_P_DefaultLevelPhysMin":
                    results = "Livello minimo fisico di default";
                    break;
                // The show-control-byte caption is a fixed phrase.
                case "IDS_P_ByteControlLevelShow":
                    results = "Mostra byte di controllo livello";
                    break;
                // The colour sequence and daylight simulation editing labels are separate. The
                // daylight one returns a change-profile wording.
                case "IDS_L_ColourSequences":
                    results = "Sequenze di colori";
                    break;
                case "IDS_L_EditColourSequences":
                    results = "Modifica sequenze di colori";
                    break;
                case "IDS_L_EditDaylightSimulations":
                    results = "Cambia il profilo di illuminazione";
                    break;
                // The daylight-saving flag caption has its month range written into the literal.
                // Nothing here applies that range to a date.
                case "IDS_L_FlagDaylightSaving":
                    results = "Ora legale (aprile - settembre)";
                    break;
                // The location preview and preview labels are fixed.
                case "IDS_L_LocationPreview":
                    results = "Anteprima della posizione";
                    break;
                case "IDS_L_Preview":
                    results = "Anteprima";
                    break;
                // IDS_T_AppRgbw returns App RGBW, the same as IDS_N_AppRgbw.
                case "IDS_T_AppRgbw":
                    results = "App RGBW";
                    break;
                // The broadcast-icon category puts a note in parentheses inside the literal.
                case "IDS_C_BroadcastIcon":
                    results = "Porta di trasmissione (attiva tramite icona)";
                    break;
                // The maintenance visibility caption is fixed.
                case "IDS_P_VisibleMaintenance":
                    results = "Funzionalità di manutenzione";
                    break;
                // The device-deactivated error is fixed.
                case "IDS_E_DeviceDeactivated":
                    results = "Il dispositivo non è attivato";
                    break;
                // The masterlight enable node keeps an English compound inside the Italian phrase.
                case "IDS_N_ActionLeadingLevelEnableCondition":
                    results = "Abilita azione masterlight";
                    break;
                // The check-communication menu item and IDS_M_CheckDaliCommunication are separate;
                // the second adds DALI.
                case "IDS_M_CheckCommunication":
                    results = "Controlla la comunicazione";
                    break;
                // The button/slider RGBW node is a long phrase joining its parts with e.
                case "IDS_N_ActionButtonSliderRgbwLightList":
                    results = "Pulsante e dispositivo di scorrimento e RGBW";
                    break;
                case "IDS_N_AppRgbw":
                    results = "App RGBW";
                    break;
                // The KNX blind type label is fixed.
                case "IDS_T_KnxOutputBlind":
                    results = "Persiane KNX";
                    break;
                // The virtual addressing and preselect captions label offline-addressing fields
                // without values.
                case "IDS_P_VisibleOfflineAddressing":
                    results = "Indirizzamento dispositivo virtuale";
                    break;
                case "IDS_P_PreselectPort":
                    results = "Preselezione dispositivo Device";
                    break;
                case "IDS_P_PreselectShortAddress":
                    results = "Indirizzo breve riservato";
                    break;
                // The colour mode caption is a fixed phrase.
                case "IDS_P_ColorMode":
                    results = "Modalità colore";
                    break;
                // One {0} for the port in the too-many-virtual-ballasts error.
                // IDS_E_ToManyPreselectInputs has the same shape for inputs.
                case "IDS_E_ToManyPreselectGears":
                    results = "Troppi ballast virtuali preselezionati sulla porta {0}";
                    break;
                // The KNX 1-bit up/down and stop captions name the function in parentheses.
                case "IDS_P_Knx1BitUpDownBaosChannel":
                    results = "Punto dati KNX a 1 bit (su/giù)";
                    break;
                case "IDS_P_Knx1BitStopBaosChannel":
                    results = "Punto dati KNX 1 Bit (Stop)";
                    break;
                // IDS_V_Up and IDS_V_Down return the same words as IDS_Up and IDS_Down, from
                // separate cases.
                case "IDS_V_Up":
                    results = "Su";
                    break;
                case "IDS_V_Down":
                    results = "Giù";
                    break;
                // The KNX blind switch and button nodes are parallel phrases in separate literals.
                case "IDS_N_ActionSwitchKnxBlind":
                    results = "Interruttore funzione persiana KNX";
                    break;
                case "IDS_N_ActionButtonKnxBlind":
                    results = "Pulsante funzione persiana KNX";
                    break;
                // The check-DALI-communication and settings menu items are fixed.
                case "IDS_M_CheckDaliCommunication":
                    results = "Controlla la comunicazione DALI";
                    break;
                case "IDS_M_Settings":
                    results = "Regolazioni";
                    break;
                // The KNX interface search label is fixed.
                case "IDS_L_KnxBaosSearch":
                    results = "Ricerca nell'interfaccia KNX";
                    break;
                // The 1-byte position and slat captions come in command and feedback variants,
                // each as its own literal.
                case "IDS_P_Knx8BitPositionBaosChannel":
                    results = "Punto dati KNX da 1 byte (posizione)";
                    break;
                case "IDS_P_Knx8BitLamelleBaosChannel":
                    results = "Punto dati KNX da 1 byte (lamella)";
                    break;
                case "IDS_P_Knx8BitPositionFeedbackBaosChannel":
                    results = "Punto dati KNX da 1 byte (posizione)";
                    break;
                case "IDS_P_Knx8BitLamelleFeedbackBaosChannel":
                    results = "Datapoint KNX 1 Byte (stato lamelle)";
                    break;
                // These three keys have no IDS_ prefix and return position, slat, and both. Being
                // exact strings, they resolve like any other key.
                case "Position":
                    results = "Posizione";
                    break;
                case "Lamella":
                    results = "Lamella";
                    break;
                case "PositionLamella":
                    results = "Posizione e lamelle";
                    break;
                // IDS_P_Position, IDS_P_Lamella and IDS_P_LamellaEnable return short nouns. The
                // last two return the same Lamella as the unprefixed key above.
                case "IDS_P_Position":
                    results = "Posizione";
                    break;
                case "IDS_P_Lamella":
                    results = "Lamella";
                    break;
                case "IDS_P_LamellaEnable":
                    results = "Lamella";
                    break;
                // The project-reload notice is fixed.
                case "IDS_L_ProjectReload":
                    results = "Il progetto deve essere ricaricato";
                    break;
                // The KNX scene node, input type and scene number caption belong together; none
                // includes a scene number.
                case "IDS_N_ActionKnxSceneLightList":
                    results = "Funzione scena KNX";
                    break;
                case "IDS_T_KnxInputScene":
                    results = "Scena di ingresso KNX";
                    break;
                case "IDS_P_SceneNumber":
                    results = "Numero scena KNX";
                    break;
                // One {0} for the port in the too-many-virtual-inputs error.
                case "IDS_E_ToManyPreselectInputs":
                    results = "Troppi ingressi virtuali preselezionati sulla porta {0}";
                    break;
                // The coupler delete questions ask about the whole device, and about the other
                // inputs of the coupler.
                case "IDS_Q_DeleteCoupler":
                    results = "L'intero dispositivo dovrebbe essere rimosso?";
                    break;
                case "IDS_Q_DeleteCouplerOrInput":
                    results = "Devono essere cancellati anche gli altri ingressi dell'accoppiatore?";
                    break;
                // The KNX interface errors cover communication, connect, invalid IP, IP changed,
                // device changed and no device. Each ends with a period inside the literal.
                case "IDS_E_BaosComError":
                    results = "Errore nella comunicazione con il dispositivo.";
                    break;
                case "IDS_E_BaosConnectError":
                    results = "Impossibile connettersi al dispositivo.";
                    break;
                case "IDS_E_BaosInvalidIpAddress":
                    results = "Indirizzo IP non valido.";
                    break;
                case "IDS_E_BaosIpAddressChanged":
                    results = "L'indirizzo IP è stato modificato.";
                    break;
                case "IDS_E_BaosIsChanged":
                    results = "Il dispositivo è stato cambiato.";
                    break;
                case "IDS_E_BaosNoDevice":
                    results = "Nessun dispositivo trovato.";
                    break;
                // The UDP port number is part of the literal, not a slot, so the message always
                // names that number whatever port is actually in use.
                case "IDS_E_BaosNoSearchUdp":
                    results = "Impossibile avviare la comunicazione UDP (porta 3671) per la ricerca del dispositivo.";
                    break;
                // The sequencer editor label is fixed.
                case "IDS_L_SequencerEditor":
                    results = "Editor del sequencer";
                    break;
                // The delete-last-in-sequence question holds a statement and a question in one
                // literal.
                case "IDS_Q_DeleteLastIsSequence":
                    results = "Ultima funzione in output in questa sequenza. Dobbiamo cancellare?";
                    break;
                // The regulation dialog error lists the unsupported light combinations in
                // parentheses inside the text.
                case "IDS_E_RegulationDialogNoUsable":
                    results = "La finestra di regolazione non è adatta per le combinazioni di luce (TW, RGB, RGBW).";
                    break;
                // The dim-to-warm caption and go-to-level value describe raising colour
                // temperature while dimming, in their own wordings.
                case "IDS_P_DimToWarm":
                    results = "Dim per aumentare la temperatura di colore";
                    break;
                case "IDS_V_GoToLevelDimToWarm":
                    results = "Vai al livello (dimming per aumentare la temperatura di colore)";
                    break;
                // The restart-effect value and the simplify-test caption are fixed.
                case "IDS_V_RestartEffect":
                    results = "Effetto di riavvio";
                    break;
                case "IDS_P_SimplifyTestFunction":
                    results = "Funzione di test di semplificazione";
                    break;
                // The KNX motion input type keeps the English Motion.
                case "IDS_T_KnxInputMotion":
                    results = "Ingresso KNX Motion";
                    break;
                // The variable and value captions are short nouns; IDS_P_Value returns the same
                // Valore as IDS_Value.
                case "IDS_P_Variable":
                    results = "Variabile";
                    break;
                case "IDS_P_Value":
                    results = "Valore";
                    break;
                // The connect-output-first error is fixed.
                case "IDS_E_OutputConnectFirst":
                    results = "Collegare prima a un'uscita";
                    break;
                // The IoT category and the auto-make LAN sender menu item are separate texts.
                case "IDS_C_IOT":
                    results = "IoT";
                    break;
                case "IDS_M_AutoMakePirLanSender":
                    results = "Genera automaticamente uscite LAN per sensori di movimento IoT";
                    break;
                // The time-running caption is fixed.
                case "IDS_P_TimeRunning":
                    results = "Tempo di esecuzione";
                    break;
                // The up and down start/stop values put the extra words in parentheses.
                case "IDS_V_UpStartStop":
                    results = "Su (Avvio/Arresta)";
                    break;
                case "IDS_V_DownStartStop":
                    results = "Giù (Avvio/Arresta)";
                    break;
                // The motion blocking time and two-channel mode captions are fixed labels.
                case "IDS_P_MotionBlockingTime":
                    results = "Tempo di blocco del movimento";
                    break;
                case "IDS_P_TwoChannelSpecialModus":
                    results = "Modalità speciale a due canali";
                    break;
                // The remove-with-function question holds a question and a statement in one
                // literal.
                case "IDS_Q_WithRemoveFunctionDelete":
                    results = "Rimuovere davvero il dispositivo? La funzione è cancellata.";
                    break;
                // The internal driver reference temperature caption is fixed.
                case "IDS_P_OemInternalDriverRefTemp":
                    results = "Temperatura di riferimento del driver interno";
                    break;
                // The transmit commands label is fixed.
                case "IDS_L_TransmitCommands":
                    results = "Trasferisci comandi";
                    break;
                // The up and down long-press values put the press type in parentheses.
                case "IDS_V_UpLongPress":
                    results = "Su (pressione lunga)";
                    break;
                case "IDS_V_DownLongPress":
                    results = "Giù (pressione lunga)";
                    break;
                // The damaged coupler error is one sentence.
                case "IDS_E_DamagedButtonCoupler":
                    results = "Accoppiatore del pulsante danneggiato con dati del dispositivo distrutti.";
                    break;
                // The merge menu item names a bus and a product line inside the literal.
                case "IDS_M_MergeEcu":
                    results = "Unisci e:bus GlassTouch";
                    break;
                // The KNX blind node and case-start node are fixed phrases.
                case "IDS_N_ActionImpulsKnxBlind":
                    results = "Funzione persiana KNX";
                    break;
                case "IDS_N_ActionCaseStart":
                    results = "Avvio separatore di zona";
                    break;
                // The advanced ECG properties label names cloud applications inside the text.
                case "IDS_L_AdvancedEcgProperties":
                    results = "Proprietà ECG avanzate per applicazioni cloud";
                    break;
                // The auto-open and general properties labels are fixed.
                case "IDS_P_AutoOpenLastFile":
                    results = "Apri automaticamente l'ultimo file";
                    break;
                case "IDS_L_GeneralProperties":
                    results = "Proprietà generali";
                    break;
                // IDS_T_State returns Stato, the same as IDS_State, IDS_Status and IDS_C_State.
                case "IDS_T_State":
                    results = "Stato";
                    break;
                // The zone-separator wizard labels include a door count caption and a start label.
                case "IDS_L_NoZoneSeperator":
                    results = "Nessun separatore di zona";
                    break;
                case "IDS_L_NumberOfDoors":
                    results = "Numero di porte";
                    break;
                case "IDS_L_StartWizard":
                    results = "Avvia procedura guidata";
                    break;
                // One {0} for the door number: 2 gives "Cambia porta 2".
                case "IDS_L_SwitchDoor":
                    results = "Cambia porta {0}";
                    break;
                case "IDS_L_ZoneSeparatorWizard":
                    results = "Assistente separatore di zona";
                    break;
                // The state-variable nodes and labels (switch control, light list, singular and
                // plural) are separate literals.
                case "IDS_N_ActionSwitchStateVariableContol":
                    results = "Commuta il controllo della variabile di stato";
                    break;
                case "IDS_N_ActionStateVariableLightList":
                    results = "Funzione variabile di stato";
                    break;
                case "IDS_I_DeleteRealGears":
                    results = "Gli ECG esistenti vengono rimossi dalla configurazione nelle relative porte.";
                    break;
                case "IDS_L_BroadcastPorts":
                    results = "Porte ECG di trasmissione";
                    break;
                // The device missing, no answer and wrong value labels are fixed.
                case "IDS_L_DeviceMissing":
                    results = "Dispositivo mancante";
                    break;
                case "IDS_L_NoAnswerFromDevice":
                    results = "Nessuna risposta dal dispositivo";
                    break;
                case "IDS_L_StateVariable":
                    results = "Variabile di stato";
                    break;
                case "IDS_L_StateVariables":
                    results = "Variabili di stato";
                    break;
                case "IDS_L_WrongValue":
                    results = "Valore sbagliato";
                    break;
                // The synchronisation, state count and state value captions carry no numbers.
                case "IDS_P_Synchronization":
                    results = "Sincronizzazione";
                    break;
                case "IDS_P_StateCount":
                    results = "Conteggio dello stato";
                    break;
                case "IDS_P_StateValue":
                    results = "Valore dello stato";
                    break;
                // The KNX regulation node and light level input type are fixed phrases.
                case "IDS_N_ActionKnxRegulationLightList":
                    results = "Funzione di regolazione";
                    break;
                case "IDS_T_KnxInputLightlevel":
                    results = "Livello luce ingresso KNX";
                    break;
                // The 2-byte datapoint caption and its not-set partner are separate literals.
                case "IDS_P_Knx2ByteBaosChannel":
                    results = "Punto dati a 2 byte";
                    break;
                case "IDS_P_Knx2ByteBaosNotSet":
                    results = "Datapoint a 2 byte non impostato";
                    break;
                // The simulate buttons cover motion, switch on and switch off. Each capitalises
                // its second word in the literal.
                case "IDS_B_SimulateMotion":
                    results = "Simula movimento";
                    break;
                case "IDS_B_SimulateSwitchOn":
                    results = "Simula Accensione";
                    break;
                case "IDS_B_SimulateSwitchOff":
                    results = "Simula Spegnimento";
                    break;
                // The over-LAN, simulation and test mode labels are fixed; the over-LAN text
                // starts lowercase.
                case "IDS_L_OverLan":
                    results = "su LAN";
                    break;
                case "IDS_L_SimulationNoLan":
                    results = "Simulazione (nessuna connessione LAN)";
                    break;
                case "IDS_L_TestMode":
                    results = "Modalità di prova";
                    break;
                // The light-list and single-gear values describe where a function applies.
                case "IDS_V_ToLightList":
                    results = "Funzione luce per tutto il gruppo";
                    break;
                case "IDS_V_ToSingleGear":
                    results = "Funzione di monitoraggio su ECG singolo";
                    break;
                // The KNX button node keeps Knx in mixed case, as written.
                case "IDS_N_ActionKnxButtonLightList":
                    results = "Pulsante Knx";
                    break;
                // The sensor min/max level and colour temperature captions come in pairs; each
                // names the sensor end it belongs to.
                case "IDS_P_LevelMinSensor":
                    results = "Livello per il valore minimo del sensore";
                    break;
                case "IDS_P_LevelMaxSensor":
                    results = "Livello per il valore massimo del sensore";
                    break;
                case "IDS_P_ColourTempMinSensor":
                    results = "Temperatura del colore per il valore minimo del sensore";
                    break;
                case "IDS_P_ColourTempMaxSensor":
                    results = "Temperatura del colore per il valore massimo del sensore";
                    break;
                // IDS_V_LightLevel and IDS_V_ColourTemperatur return the light level and colour
                // temperature labels. The second key is matched only under that exact spelling.
                case "IDS_V_LightLevel":
                    results = "Livello luce";
                    break;
                case "IDS_V_ColourTemperatur":
                    results = "Temperatura di colore";
                    break;
                // The check-state label is fixed.
                case "IDS_L_CheckState":
                    results = "Controlla lo stato";
                    break;
                // The table and curve values are the two options of one setting; the curve text
                // names a curve family inside the literal.
                case "IDS_V_Table":
                    results = "Tabella";
                    break;
                case "IDS_V_TableDraroria":
                    results = "Curva Draroria";
                    break;
                // The no-DALI-voltage-during-configuration message is fixed.
                case "IDS_L_ForUploadNoDaliVoltage":
                    results = "Nessuna tensione DALI durante la configurazione del controller";
                    break;
                // IDS_V_Stop returns the English Stop, like the other stop keys.
                case "IDS_V_Stop":
                    results = "Stop";
                    break;
                // Daylight-simulation moods E to O continue the A-to-D set. Some literals
                // capitalise Illuminazione and some do not; each is returned as written.
                case "IDS_P_DaylightSimulationMoodE":
                    results = "Profilo di illuminazione E";
                    break;
                case "IDS_P_DaylightSimulationMoodF":
                    results = "Profilo di Illuminazione F";
                    break;
                case "IDS_P_DaylightSimulationMoodG":
                    results = "Profilo di illuminazione G";
                    break;
                case "IDS_P_DaylightSimulationMoodH":
                    results = "Profilo di Illuminazione H";
                    break;
                case "IDS_P_DaylightSimulationMoodI":
                    results = "Profilo di illuminazione I";
                    break;
                case "IDS_P_DaylightSimulationMoodJ":
                    results = "Profilo di Illuminazione J";
                    break;
                case "IDS_P_DaylightSimulationMoodK":
                    results = "Profilo di illuminazione K";
                    break;
                case "IDS_P_DaylightSimulationMoodL":
                    results = "Profilo di Illuminazione L";
                    break;
                case "IDS_P_DaylightSimulationMoodM":
                    results = "Profilo di illuminazione M";
                    break;
                case "IDS_P_DaylightSimulationMoodN":
                    results = "Profilo di Illuminazione N";
                    break;
                case "IDS_P_DaylightSimulationMoodO":
                    results = "Profilo di illuminazione O";
                    break;
                // Mood letters G to O each have their own case, returning one letter.
                case "IDS_V_Mood_G":
                    results = "G";
                    break;
                case "IDS_V_Mood_H":
                    results = "H";
                    break;
                case "IDS_V_Mood_I":
                    results = "I";
                    break;
                case "IDS_V_Mood_J":
                    results = "J";
                    break;
                case "IDS_V_Mood_K":
                    results = "K";
                    break;
                case "IDS_V_Mood_L":
                    results = "l";
                    break;
                case "IDS_V_Mood_M":
                    results = "M";
                    break;
                case "IDS_V_Mood_N":
                    results = "N";
                    break;
                case "IDS_V_Mood_O":
                    results = "O";
                    break;
                // The next-mood effect value is a fixed phrase.
                case "IDS_V_EffectNextMood":
                    results = "Effetto prossima atmosfera";
                    break;
                // IDS_L_CheckConfiguration returns the same text as IDS_CheckConfiguration.
                case "IDS_L_CheckConfiguration":
                    results = "Verifica configurazione";
                    break;
                // The bank 202 and 203 labels have their bank number and energy kind in
                // parentheses inside the text.
                case "IDS_C_Bank_Bank202":
                    results = "Banco 202 (energia attiva)";
                    break;
                case "IDS_C_Bank_Bank203":
                    results = "Banco 203 (energia apparente)";
                    break;
                // The driver energy and power captions come as base, scale-factor and full
                // variants. Each variant is its own literal, joined with a dash.
                case "IDS_P_GMB_DriverApparentEnergyConsumption":
                    results = "Consumo energetico apparente del driver";
                    break;
                case "IDS_P_GMB_DriverInputApparentPower":
                    results = "Potenza apparente in ingresso del driver";
                    break;
                case "IDS_P_GMB_DriverEnergyConsumptionScale":
                    results = "Consumo energetico del driver - Fattore di scala";
                    break;
                case "IDS_P_GMB_DriverEnergyConsumptionFull":
                    results = "Consumo di energia del driver - Completo";
                    break;
                case "IDS_P_GMB_DriverInputPowerScale":
                    results = "Potenza in ingresso del driver - Fattore di Scala";
                    break;
                case "IDS_P_GMB_DriverInputPowerFull":
                    results = "Potenza in ingresso del driver - Completo";
                    break;
                // The KNX error type label is fixed.
                case "IDS_T_KnxOutputError":
                    results = "Errore KNX";
                    break;
                // The bank 204 to 207 labels describe their content in parentheses, each with the
                // bank number written in.
                case "IDS_C_Bank_Bank204":
                    results = "Banco 204 (energia attiva a valle)";
                    break;
                case "IDS_C_Bank_Bank205":
                    results = "Banco 205 (diagnostica e manutenzione ECG)";
                    break;
                case "IDS_C_Bank_Bank206":
                    results = "Banco 206 (Diagnostica e manutenzione lampade)";
                    break;
                case "IDS_C_Bank_Bank207":
                    results = "Banco 207 (dati manutenzione dispositivo)";
                    break;
                // The apparent energy and power captions follow the same base, scale and full
                // pattern. Some literals use the English Full.
                case "IDS_P_GMB_DriverApparentEnergyConsumptionScale":
                    results = "Consumo energetico apparente del driver - Fattore di scala";
                    break;
                case "IDS_P_GMB_DriverApparentEnergyConsumptionFull":
                    results = "Consumo energetico apparente del driver - Pieno";
                    break;
                case "IDS_P_GMB_DriverInputApparentPowerScale":
                    results = "Potenza apparente ingresso driver - Fattore di scala";
                    break;
                case "IDS_P_GMB_DriverInputApparentPowerFull":
                    results = "Potenza apparente in ingresso del driver - Full";
                    break;
                // The load energy and output power captions follow the base, scale and full
                // pattern, each in its own literal.
                case "IDS_P_GMB_LoadEnergyConsumptionScale":
                    results = "Consumo energetico del carico - Fattore di scala";
                    break;
                case "IDS_P_GMB_LoadEnergyConsumption":
                    results = "Consumo energetico del carico";
                    break;
                case "IDS_P_GMB_LoadEnergyConsumptionFull":
                    results = "Consumo energetico del carico - Full";
                    break;
                case "IDS_P_GMB_LoadOutputPowerScale":
                    results = "Potenza di uscita del carico - Fattore di Scala";
                    break;
                case "IDS_P_GMB_LoadOutputPower":
                    results = "Potenza di uscita del carico";
                    break;
                case "IDS_P_GMB_LoadOutputPowerFull":
                    results = "Potenza di uscita del carico - Completa";
                    break;
                // The output current percent and relative lamp-on counter captions are fixed.
                case "IDS_P_GMB_OutputCurrentPercent":
                    results = "Corrente di uscita percentuale";
                    break;
                case "IDS_P_GMB_LampOnCountRelativ":
                    results = "Contatore relativo accensione lampada";
                    break;
                // IDS_P_KnxFunctionGroup and IDS_V_FunctionGroup both return the function-group
                // text, and IDS_V_Individual returns Individuale.
                case "IDS_P_KnxFunctionGroup":
                    results = "Gruppo di funzioni";
                    break;
                case "IDS_P_ApplicationId":
                    results = "ID applicazione";
                    break;
                case "IDS_V_Individual":
                    results = "Individuale";
                    break;
                case "IDS_V_FunctionGroup":
                    results = "Gruppo di funzioni";
                    break;
                // The KNX error-line labels for A to D begin with a Generale. prefix. The dot is
                // part of the text.
                case "IDS_L_KnxErrorLineA":
                    results = "Generale.Riga di errore A";
                    break;
                case "IDS_L_KnxErrorLineB":
                    results = "Generale.Riga di errore B";
                    break;
                case "IDS_L_KnxErrorLineC":
                    results = "Generale.Riga di errore C";
                    break;
                case "IDS_L_KnxErrorLineD":
                    results = "Generale.Riga di errore D";
                    break;
                // The KNX switch, dim and state labels are short captions. IDS_L_KnxDimm keeps the
                // English Dimm.
                case "IDS_L_KnxSwitch":
                    results = "Interruttore";
                    break;
                case "IDS_L_KnxDimm":
                    results = "Dimm";
                    break;
                case "IDS_L_KnxDimmValue":
                    results = "Valore dimmer";
                    break;
                case "IDS_L_KnxErrorState":
                    results = "Stato di errore";
                    break;
                case "IDS_L_KnxSwitchState":
                    results = "Cambia stato";
                    break;
                case "IDS_L_KnxDimmState":
                    results = "Stato di attenuazione";
                    break;
                // The KNX scene, up/down, slat step, position and slat labels are separate. The
                // up/down key is matched only as IDS_L_KnxUpDonw.
                case "IDS_L_KnxSceneNumber":
                    results = "Numero di scena";
                    break;
                case "IDS_L_KnxUpDonw":
                    results = "Su/Giù";
                    break;
                case "IDS_L_KnxSlatStepStop":
                    results = "Passo/stop lamelle";
                    break;
                case "IDS_L_KnxPosition":
                    results = "Posizione";
                    break;
                case "IDS_L_KnxSlat":
                    results = "lamelle";
                    break;
                case "IDS_L_KnxPositionState":
                    results = "Stato della posizione";
                    break;
                case "IDS_L_KnxSlatState":
                    results = "stato lamelle";
                    break;
                // KNX function codes 1 to 5 each return a function name. Code 5 returns
                // Individuale, the same as IDS_V_Individual.
                case "IDS_L_KnxFunctionCode_1":
                    results = "Controllo dell'illuminazione - Attuatore";
                    break;
                case "IDS_L_KnxFunctionCode_2":
                    results = "Scena di luce - Attuatore";
                    break;
                case "IDS_L_KnxFunctionCode_3":
                    results = "sensore Tende/Persiane";
                    break;
                case "IDS_L_KnxFunctionCode_4":
                    results = "Sensore DALI";
                    break;
                case "IDS_L_KnxFunctionCode_5":
                    results = "Individuale";
                    break;
                // The function-group-not-set error is fixed.
                case "IDS_E_KnxFunctionGroupNotSet":
                    results = "Gruppo funzione non impostato";
                    break;
                // The auto-generation label is fixed.
                case "IDS_L_AutoGeneration":
                    results = "Generazione automatica del dispositivo";
                    break;
                // The UDP port number is written into the literal, as in the KNX search error, so
                // the text names that port whatever is actually used.
                case "IDS_E_NoSearchUdp":
                    results = "Impossibile avviare la comunicazione UDP (porta 3416) per la ricerca del dispositivo.";
                    break;
                // The only-template caption is fixed.
                case "IDS_P_OnlyTemplate":
                    results = "Collezione di modelli";
                    break;
                // The bank 001 label puts the extension note in parentheses.
                case "IDS_C_Bank_Bank001":
                    results = "Banco 001 (Estensione banco di memoria 1)";
                    break;
                // The PMD captions label luminaire data such as format, year and week of
                // manufacture, power, voltage, light output, colour and identification. None
                // includes values.
                case "IDS_P_PmdContentFormatId":
                    results = "ID formato contenuto";
                    break;
                case "IDS_P_PmdLuminaireYearOfManufacture":
                    results = "Anno di fabbricazione del dispositivo";
                    break;
                case "IDS_P_PmdLuminaireWeekOfManufacture":
                    results = "Settimana di produzione del dispositivo";
                    break;
                case "IDS_P_PmdNominalInputPower":
                    results = "Potenza nominale in ingresso";
                    break;
                case "IDS_P_PmdPowerAtMinDimLevel":
                    results = "Potenza al minimo livello di luminosità";
                    break;
                case "IDS_P_PmdNominalMinAcMainsVoltage":
                    results = "Tensione di rete AC minima nominale";
                    break;
                case "IDS_P_PmdNominalMaxAcMainsVoltage":
                    results = "Tensione di rete AC massima nominale";
                    break;
                case "IDS_P_PmdNominalLightOutput":
                    results = "Potenza luminosa nominale";
                    break;
                case "IDS_P_PmdColorRenderingIndex":
                    results = "Indice di resa cromatica";
                    break;
                case "IDS_P_PmdColorTemperature":
                    results = "Temperatura di colore";
                    break;
                case "IDS_P_PmdLightDistributionType":
                    results = "Tipo di distribuzione della luce";
                    break;
                case "IDS_P_PmdLuminaireColor":
                    results = "Colore dispositivo";
                    break;
                case "IDS_P_PmdLuminaireIdentification":
                    results = "Identificazione del dispositivo d'illuminazione";
                    break;
                // The not-specified value is fixed.
                case "IDS_V_NotSpecified":
                    results = "Non specificato";
                    break;
                case "IDS_V_Type_I":
                    results = "Tipo I";
                    break;
                case "IDS_V_Type_II":
                    results = "Tipo II";
                    break;
                case "IDS_V_Type_III":
                    results = "Tipo III";
                    break;
                case "IDS_V_Type_IV":
                    results = "Tipo IV";
                    break;
                case "IDS_V_Type_V":
                    results = "Tipo V";
                    break;
                // IDS_N_Areas returns Zone, while IDS_N_Area returns Area, so singular and plural
                // use different words.
                case "IDS_N_Areas":
                    results = "Zone";
                    break;
                case "IDS_N_Area":
                    results = "Area";
                    break;
                // The area-in-tree caption is fixed.
                case "IDS_P_VisibleArea":
                    results = "Area nell'albero";
                    break;
                // The delete-virtual-devices question is fixed.
                case "IDS_Q_DeleteVirtualDevices":
                    results = "Devono essere rimossi anche tutti i dispositivi virtuali?";
                    break;
                // The simple-design caption names web configuration.
                case "IDS_P_SimpleDesign":
                    results = "Configurazione web utilizzabile";
                    break;
                // The coupler mode category and per-port captions A to D carry the port letter.
                // The word order differs in the port C literal.
                case "IDS_C_CouplerMode":
                    results = "Modalità accoppiatore";
                    break;
                case "IDS_P_TitleTemplateCoupler":
                    results = "Profilo del titolo dell'accoppiatore";
                    break;
                case "IDS_P_CouplerModePort_A":
                    results = "Modalità accoppiatore Porta A";
                    break;
                case "IDS_P_CouplerModePort_B":
                    results = "Modalità accoppiatore Porta B";
                    break;
                case "IDS_P_CouplerModePort_C":
                    results = "Porta modalità accoppiatore C";
                    break;
                case "IDS_P_CouplerModePort_D":
                    results = "Modalità accoppiatore Porta D";
                    break;
                // The coupler mode values give a vendor token, DALI 2 and Auto.
                // IDS_V_CouplerModeIec and IDS_C_ControlDevice both return DALI 2.
                case "IDS_V_CouplerModeSyrovio":
                    results = "SYROVIO";
                    break;
                case "IDS_V_CouplerModeIec":
                    results = "DALI 2";
                    break;
                case "IDS_V_CouplerModeAuto":
                    results = "Auto";
                    break;
                // The template captions cover title, GUID and comment. IDS_P_TemplateGuid returns
                // a phrase with two profile words.
                case "IDS_C_Template":
                    results = "Modello";
                    break;
                case "IDS_P_TemplateTitle":
                    results = "Titolo del profilo";
                    break;
                case "IDS_P_TemplateGuid":
                    results = "GUID profilo Profile";
                    break;
                case "IDS_P_TemplateComment":
                    results = "Commento del profilo";
                    break;
                case "IDS_C_ControlDevice":
                    results = "DALI 2";
                    break;
                // The protocol mode and instance captions are short labels.
                case "IDS_P_ProtocolMode":
                    results = "Modalità protocollo";
                    break;
                case "IDS_P_Instance":
                    results = "Esempio";
                    break;
                // The rated useful-life, reference temperature and useful-starts captions are
                // fixed phrases.
                case "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire":
                    results = "Vita utile mediana stimata";
                    break;
                case "IDS_P_GMB_InternalControlGearReferenceTemperature":
                    results = "Temperatura di riferimento ECG interna";
                    break;
                case "IDS_P_GMB_RatedMedianUsefulLightSourceStarts":
                    results = "Inizia la fonte di luce utile mediana stimata";
                    break;
                // The cloud data category and DT8 support caption are fixed.
                case "IDS_C_CloudData":
                    results = "Dati cloud";
                    break;
                case "IDS_P_SupportDT8":
                    results = "Supporto DT8";
                    break;
                // The history captions cover create, last save, upload and last search timestamps.
                // The timestamps themselves are not part of the text.
                case "IDS_C_History":
                    results = "Storia";
                    break;
                case "IDS_P_DateTimeCreate":
                    results = "Creare";
                    break;
                case "IDS_P_DateTimeLastSave":
                    results = "Ultima modifica";
                    break;
                case "IDS_P_DateTimeUpload":
                    results = "Caricare";
                    break;
                case "IDS_P_DateTimeLastSearch":
                    results = "Ultima ricerca";
                    break;
                // The internal communication, file transfer and collision errors are fixed.
                case "IDS_E_InternComError":
                    results = "Errore di comunicazione interna";
                    break;
                case "IDS_E_FileTransfer":
                    results = "Errore nel trasferimento dei dati dei risultati";
                    break;
                case "IDS_E_ToManyCollisions":
                    results = "Troppe collisioni DALI";
                    break;
                // The device search error, start transfer, transfer error and generation error
                // messages are fixed.
                case "IDS_I_ErrorDeviceSearch":
                    results = "Errore di ricerca del dispositivo";
                    break;
                case "IDS_I_StartDataTransfer":
                    results = "Inizia il trasferimento dei dati";
                    break;
                case "IDS_E_DataTransfer":
                    results = "Errore di trasferimento dati";
                    break;
                case "IDS_E_DataGeneration":
                    results = "Errore di generazione dei dati";
                    break;
                // The no-action and read ECG/coupler data labels are fixed.
                case "IDS_L_NoAction":
                    results = "Nessuna azione";
                    break;
                case "IDS_L_ReadEcgData":
                    results = "Leggi i dati ECG";
                    break;
                case "IDS_L_ReadCouplerData":
                    results = "Leggi i dati dell'accoppiatore";
                    break;
                // Two slots, {0} then {1}, for the start and end of the last search: "A" and "B"
                // give "...da A a B deve essere riutilizzato?". Passing them in the other order
                // swaps them in the sentence.
                case "IDS_I_ReuseLastSearch":
                    results = "Il risultato dell'ultima ricerca del dispositivo da {0} a {1} deve essere riutilizzato?";
                    break;
                // The luminaire node and information captions are fixed labels.
                case "IDS_N_Luminaire":
                    results = "Dispositivo di illuminazione";
                    break;
                case "IDS_P_AdditionalInformation":
                    results = "Informazioni aggiuntive";
                    break;
                case "IDS_P_ContactInformation":
                    results = "Informazioni sui contatti";
                    break;
                // IDS_L_EMail returns E-mail, while IDS_L_Email returns the lowercase e-mail. The
                // keys differ only in letter case.
                case "IDS_L_EMail":
                    results = "E-mail";
                    break;
                // The swarm corridor node and swarm zone state node are fixed phrases.
                case "IDS_N_ActionSwarmCorridorGear":
                    results = "Corridoio dello sciame";
                    break;
                case "IDS_N_SwarmZoneState":
                    results = "Stato della zona sciame";
                    break;
                // The auto-light-off caption is fixed.
                case "IDS_P_AutoLightOff":
                    results = "Spegnimento automatico della luce";
                    break;
                // The zone-separator-only and swarm-only messages are parallel sentences.
                case "IDS_I_UsedOnlyInZoneSeparator":
                    results = "Possibile solo se il separatore di zona è attivo per la zona";
                    break;
                case "IDS_I_UsedOnlyInSwarm":
                    results = "Possibile solo se la funzione sciame è attiva per la zona";
                    break;
                // The regulation synchronise and title base captions are fixed.
                case "IDS_P_RegulationSynchronize":
                    results = "Sincronizza regolazione";
                    break;
                case "IDS_P_TitleBase":
                    results = "Titolo base";
                    break;
                // The template version major, minor and combined captions are separate literals
                // with no numbers.
                case "IDS_P_TemplateVersionMajor":
                    results = "Versione modello maggiore";
                    break;
                // The level reduction and delay reduction captions are fixed.
                case "IDS_P_LevelReduction":
                    results = "Riduzione del livello";
                    break;
                case "IDS_P_TimeDelayReduction":
                    results = "Riduzione del ritardo di tempo";
                    break;
                // The DALI serial number caption differs from IDS_SerialNumber and
                // IDS_P_SerialNumber, which return Numero seriale.
                case "IDS_P_DaliSerialNumber":
                    results = "Numero di serie DALI";
                    break;
                case "IDS_P_TemplateVersionMinor":
                    results = "Versione modello minore";
                    break;
                case "IDS_P_TemplateVersion":
                    results = "Versione profilo";
                    break;
                // The download-merge, no-stored-configuration and download error messages are
                // fixed.
                case "IDS_I_DownloadFinishMerge":
                    results = "La configurazione è stata importata.";
                    break;
                case "IDS_I_NoStoredConfiguration":
                    results = "Nessuna configurazione memorizzata";
                    break;
                case "IDS_E_ConfigErrorDownload":
                    results = "Errore nella lettura della configurazione";
                    break;
                // The log-in, make connection, generate key, request connection and get
                // certificate labels name connection steps. Their order is not encoded here; each
                // key returns one step label.
                case "IDS_L_DeviceLogIn":
                    results = "Accedi al dispositivo";
                    break;
                case "IDS_L_MakeConnection":
                    results = "Stabilire una connessione";
                    break;
                case "IDS_L_GenerateKey":
                    results = "Genera chiave";
                    break;
                case "IDS_L_RequestConnection":
                    results = "Richiedi connessione";
                    break;
                case "IDS_L_GetCertificate":
                    results = "Ottieni il certificato";
                    break;
                // IDS_Z_Only and IDS_Z_And return single lowercase words meant to be combined with
                // other text.
                case "IDS_Z_Only":
                    results = "solo";
                    break;
                case "IDS_Z_And":
                    results = "e";
                    break;
                // The ballast address and GTIN/title labels are fixed; the GTIN label ends with a
                // colon inside the literal.
                case "IDS_L_BallastAddress":
                    results = "Indirizzo breve dell'ECG";
                    break;
                case "IDS_L_GtinAndTitle":
                    results = "GTIN/Nome prodotto:";
                    break;
                // The all-GTIN and no-valid-GTIN filter labels are fixed.
                case "IDS_L_AllGtin":
                    results = "Tutti i dispositivi";
                    break;
                case "IDS_L_NoValidGtin":
                    results = "Dispositivi senza GTIN valido";
                    break;
                // The DALI device error, log settings, file download and restart labels are fixed.
                case "IDS_L_DaliDeviceError":
                    results = "Errore dispositivo DALI";
                    break;
                case "IDS_L_LogSettings":
                    results = "Impostazioni del file di registro";
                    break;
                case "IDS_L_FileDownload":
                    results = "Download di file";
                    break;
                case "IDS_L_DeviceRestart":
                    results = "Riavvio del dispositivo";
                    break;
                // The PMD expected lifetime caption is fixed.
                case "IDS_P_PmdExpectedLivetime":
                    results = "Durata prevista";
                    break;
                // The no-connection error is fixed.
                case "IDS_E_NoConnectionPossible":
                    results = "Nessuna connessione al dispositivo possibile.";
                    break;
                case "IDS_P_VisibleMultiController ":
                    results = "Altro controller supportato";
                    break;
                // The colour sequence speed caption and the fast/slow values form one setting.
                case "IDS_P_ColourSequenceSpeed":
                    results = "Velocità";
                    break;
                case "IDS_V_Fast":
                    results = "Veloce";
                    break;
                case "IDS_V_Slow":
                    results = "Lento";
                    break;
                // The default project type caption and its set label are fixed.
                case "IDS_P_DefaultProjectType":
                    results = "Tipo di progetto predefinito";
                    break;
                case "IDS_L_SetDefaultProjectType":
                    results = "Imposta il tipo di progetto predefinito";
                    break;
                // The clean-up finished message ends with a period inside the literal.
                case "IDS_E_CleanUpFinish":
                    results = "Finitura di pulizia.";
                    break;
                // The reupload no-data and possible messages are a pair.
                case "IDS_I_ReuploadNoData":
                    results = "Nessuna configurazione di caricamento memorizzata";
                    break;
                case "IDS_I_ReuploadPossible":
                    results = "Possibilità di caricare i dati di configurazione";
                    break;
                // The RTC time and speed labels are fixed.
                case "IDS_L_RtcTime":
                    results = "Tempo RTC";
                    break;
                case "IDS_L_Speed":
                    results = "Velocità";
                    break;
                // The two speed options put their ratios in the text: one minute in one second
                // runs 60 times faster than real time, ten minutes in one second 600 times faster.
                // Nothing here applies those factors.
                case "IDS_L_Speed_1m1s":
                    results = "1 minuto in 1 s";
                    break;
                case "IDS_L_Speed_10m1s":
                    results = "10 minuti in 1 secondo";
                    break;
                // The no-valid-data-for-test message is fixed.
                case "IDS_E_NoValidDataForTest":
                    results = "Nessun dato di configurazione valido per la funzione di test.";
                    break;
                // The dimming speed caption has its 1%-100% range written in parentheses. Nothing
                // here limits a value to that range.
                case "IDS_P_DimmingSpeed":
                    results = "Velocità di oscuramento (1%-100%)";
                    break;
                // The sun-follow, virtual wiring and filter type labels are fixed.
                case "IDS_L_SunFollow":
                    results = "Segui il sole";
                    break;
                case "IDS_L_VirtualWiring":
                    results = "Cablaggio virtuale";
                    break;
                case "IDS_L_FilterType":
                    results = "Tipo di filtro";
                    break;
                // The connect-to-controller prompt is fixed.
                case "IDS_I_ConnectToController":
                    results = "Si prega di connettersi al controller";
                    break;
                // The firmware caption begins with the micro sign µ, a non-ASCII character
                // returned as is.
                case "IDS_P_McFirmwareVersion":
                    results = "µC Versione Firmware";
                    break;
                // The secure-connection errors cover wrong log-in, not possible and no admin. Each
                // is a fixed sentence.
                case "IDS_E_TlsWrongLogIn":
                    results = "Dati di accesso errati";
                    break;
                case "IDS_E_TlsNotPossible":
                    results = "Connessione al dispositivo non possibile";
                    break;
                case "IDS_E_TlsNoAdmin":
                    results = "Si prega di utilizzare le credenziali dell'utente amministratore per l'accesso";
                    break;
                // The DALI data caption and the results/errors/warnings label are fixed.
                case "IDS_P_DaliData":
                    results = "Dati DALI";
                    break;
                case "IDS_L_ResultErrorAndWarnings":
                    results = "Risultati, errori e avvisi";
                    break;
                // The controller output and input filter labels are a pair.
                case "IDS_L_FilterControllerOutputs":
                    results = "Filtra le uscite per controller";
                    break;
                case "IDS_L_FilterControllerInputs":
                    results = "Filtra gli ingressi per controller";
                    break;
                // The use-DHCP and file password labels are fixed.
                case "IDS_L_UseDhcp":
                    results = "Usa DHCP";
                    break;
                case "IDS_L_FilePassword":
                    results = "Password file";
                    break;
                // The message states a minimum of 6 characters inside the literal. Nothing here
                // checks a password's length.
                case "IDS_E_PasswordToShort":
                    results = "La password è troppo corta, sono previsti almeno 6 caratteri.";
                    break;
                // The IP-exists, transmission-not-possible, saved and successful messages are
                // fixed sentences.
                case "IDS_E_IpAddressExist":
                    results = "L'indirizzo IP esiste già";
                    break;
                case "IDS_E_TransmissionNotPossible":
                    results = "Trasmissione della configurazione al dispositivo non possibile.";
                    break;
                case "IDS_I_ConfigSaved":
                    results = "I dati di configurazione sono stati salvati.";
                    break;
                case "IDS_I_TransmissionSuccessful":
                    results = "Trasmissione della configurazione riuscita.";
                    break;
                // The interface and controller change messages report changes without naming old
                // or new titles.
                case "IDS_I_InterfaceChanged":
                    results = "Il titolo dell'interfaccia è cambiato";
                    break;
                case "IDS_I_InterfaceNotExisting":
                    results = "Interfaccia non esistente e la connessione verrà rimossa";
                    break;
                case "IDS_I_ControllerTitleChanged":
                    results = "Il titolo del controller è stato modificato";
                    break;
                case "IDS_I_ControllerNotRechable":
                    results = "Controller attualmente non in rete";
                    break;
                case "IDS_I_ReadOutConfiguration":
                    results = "Leggi configurazione";
                    break;
                // The master project caption is returned in English.
                case "IDS_P_MasterProject":
                    results = "Master Project";
                    break;
                // The error bits caption is fixed.
                case "IDS_P_ErrorBits":
                    results = "Bit di errore";
                    break;
                // The emergency device category, preset configuration and emergency level captions
                // are fixed labels.
                case "IDS_C_RealDeviceEmergency":
                    results = "Luce di Emergenza";
                    break;
                case "IDS_P_VisiblePresetConfig":
                    results = "Configurazione Predefinita";
                    break;
                case "IDS_P_LevelEmergency":
                    results = "Livello di emergenza";
                    break;
                // The L-Out state type and operation mode caption are fixed.
                case "IDS_T_OutputUdpState":
                    results = "Stato L-Out";
                    break;
                case "IDS_P_OperationMode":
                    results = "Modalità Operativa";
                    break;
                // The scene reservation and emergency-only input nodes are fixed phrases.
                case "IDS_N_SceneReservation":
                    results = "Prenotazione Scena";
                    break;
                case "IDS_N_EmergencyLightInput":
                    results = "Solo Luce di Emergenza";
                    break;
                // The rated duration and emergency min/max level captions are fixed.
                case "IDS_P_RatedDuration":
                    results = "Periodo di valutazione";
                    break;
                case "IDS_P_LevelEmergencyMin":
                    results = "Livello minimo di Emergenza";
                    break;
                case "IDS_P_LevelEmergencyMax":
                    results = "Livello massimo di Emergenza";
                    break;
                // The prolong time and light-can-be-off captions are fixed.
                case "IDS_P_ProlongTime":
                    results = "Aumenta il tempo";
                    break;
                case "IDS_P_LightCanBeOff":
                    results = "Le luci possono spegnersi";
                    break;
                // The state-variable control nodes for sensor, switch and KNX are parallel phrases
                // in separate literals.
                case "IDS_N_ActionLightSensorStateVariableContol":
                    results = "Controllo di stato via sensore";
                    break;
                case "IDS_N_ActionUdpStateVariableContol":
                    results = "Controllo di stato via interruttore";
                    break;
                case "IDS_N_ActionKnxStateVariableContol":
                    results = "Imposta controllo di stato";
                    break;
                // The seven threshold captions separate eight states, 0 to 7. Caption n reads
                // n->n+1, so IDS_P_ThresholdValue_3 returns "Soglia 3->4". An eighth threshold
                // would need a new case.
                case "IDS_P_ThresholdValue_0":
                    results = "Soglia 0->1";
                    break;
                case "IDS_P_ThresholdValue_1":
                    results = "Soglia 1->2";
                    break;
                case "IDS_P_ThresholdValue_2":
                    results = "Soglia 2->3";
                    break;
                case "IDS_P_ThresholdValue_3":
                    results = "Soglia 3->4";
                    break;
                case "IDS_P_ThresholdValue_4":
                    results = "Soglia 4->5";
                    break;
                case "IDS_P_ThresholdValue_5":
                    results = "Soglia 5->6";
                    break;
                case "IDS_P_ThresholdValue_6":
                    results = "Soglia 6->7";
                    break;
                // The check-devices and check-connection labels are fixed.
                case "IDS_L_CheckDevicesExisting":
                    results = "Verifica se i dispositivi esistono";
                    break;
                case "IDS_L_CheckConnection":
                    results = "Verifica la connessione";
                    break;
                // The not-in-network and new-device messages are full sentences; the new-device
                // one points to the Web-UI inside the text.
                case "IDS_E_DeviceNotInNetwork":
                    results = "Il dispositivo non è in rete, si sta aggiornando oppure non è raggiungibile";
                    break;
                case "IDS_E_DeviceIsNew":
                    results = "Questo è un nuovo dispositivo. Per favore effettua la prima configurazione attraverso la Web-UI.";
                    break;
                // Two slots: {0} for the device time and {1} for the local time, in that order.
                // With "10:00" and "10:05" the first parenthesis reads "tempo del dispositivo:
                // 10:00, tempo locale: 10:05".
                case "IDS_E_DeviceWrongTime":
                    results = "Le impostazioni temporali del dispositivo sono errate (tempo del dispositivo: {0}, tempo locale: {1}). Per favore verifica le impostazioni temporali usando la Web-UI.";
                    break;
                // The cloud, login and update labels keep English words. IDS_L_CloudUpdate adds an
                // Italian noun.
                case "IDS_L_Cloud":
                    results = "Cloud";
                    break;
                case "IDS_L_CloudLogin":
                    results = "Cloud Login";
                    break;
                case "IDS_L_CloudUpdate":
                    results = "Aggiornamento Cloud";
                    break;
                // The project-and-search and only-project labels are the two open options.
                case "IDS_L_ProjectAndSearch":
                    results = "Progetto e ultima ricerca dispositivi";
                    break;
                case "IDS_L_OnlyProject":
                    results = "Apri solo il progetto";
                    break;
                // The remote access labels cover log-in, cloud upload, access, e-mail, change, and
                // service on and off.
                case "IDS_L_RemoteAccessLogin":
                    results = "Login per l'accesso remoto";
                    break;
                case "IDS_L_UploadCloud":
                    results = "Caricamento via cloud";
                    break;
                case "IDS_L_RemoteAccess":
                    results = "Accesso Remoto";
                    break;
                case "IDS_L_Email":
                    results = "e-mail";
                    break;
                case "IDS_L_Change":
                    results = "Cambio";
                    break;
                case "IDS_L_RemoteAccessOn":
                    results = "Attiva il servizio";
                    break;
                case "IDS_L_RemoteAccessOff":
                    results = "Disattiva il servizio";
                    break;
                // The system settings labels cover date and time, manual, NTP and positioning.
                // IDS_L_GlobalPositioning returns Posizione.
                case "IDS_L_SystemSettings":
                    results = "Impostazioni di sistema";
                    break;
                case "IDS_L_SystemDateTime":
                    results = "Data e ora del sistema";
                    break;
                case "IDS_L_Manually":
                    results = "Manuale";
                    break;
                case "IDS_L_Ntp":
                    results = "NTP";
                    break;
                case "IDS_L_GlobalPositioning":
                    results = "Posizione";
                    break;
                // The latitude and longitude captions have their compass direction in parentheses
                // inside the literal. Nothing here converts the signs.
                case "IDS_L_Latitude":
                    results = "Latitudine (Nord)";
                    break;
                case "IDS_L_Longitude":
                    results = "Longitudine (Est)";
                    break;
                // The time zone and network settings labels are fixed.
                case "IDS_L_TimeZone":
                    results = "Fuso orario";
                    break;
                case "IDS_L_NetworkSettings":
                    results = "Impostazioni di rete";
                    break;
                // The Ethernet, static IP and address labels are field captions. IDS_L_SubnetMask
                // returns the same text as IDS_P_SubnetMask.
                case "IDS_L_Ethernet":
                    results = "Ethernet";
                    break;
                case "IDS_L_StaticIp":
                    results = "IP statico";
                    break;
                case "IDS_L_IpAddress":
                    results = "Indirizzo IP";
                    break;
                case "IDS_L_SubnetMask":
                    results = "Maschera di sottorete";
                    break;
                case "IDS_L_GatewayAddress":
                    results = "Indirizzo gateway";
                    break;
                // The Wi-Fi AP and advanced labels are short captions.
                case "IDS_L_WiFiAp":
                    results = "AP Wi-Fi";
                    break;
                case "IDS_L_Advanced":
                    results = "Avanzate";
                    break;
                // The L_ key labels the factory-reset action and the Q_ key holds its confirmation
                // question. The system restart pair below follows the same pattern.
                case "IDS_L_FactoryDefault":
                    results = "Ripristina le impostazioni di fabbrica";
                    break;
                case "IDS_Q_FactoryDefault":
                    results = "Sei sicuro di voler ripristinare il sistema alle impostazioni di fabbrica?";
                    break;
                // The firmware, select file, current version and components labels are fixed.
                case "IDS_L_Firmware":
                    results = "Firmware";
                    break;
                case "IDS_L_SelectFirmwareFile":
                    results = "Seleziona il file del firmware";
                    break;
                case "IDS_L_CurrentVersion":
                    results = "Versione corrente";
                    break;
                case "IDS_L_ComponentsList":
                    results = "Elenco completo dei componenti";
                    break;
                // The GMT offset and DNS address labels are fixed.
                case "IDS_L_GmtOffset":
                    results = "Offset rispetto a GMT";
                    break;
                case "IDS_L_DnsAddress":
                    results = "Indirizzo DNS";
                    break;
                case "IDS_L_SystemRestart":
                    results = "Riavvio del sistema";
                    break;
                case "IDS_Q_SystemRestart":
                    results = "Sei sicuro di voler riavviare il sistema?";
                    break;
                // The system and keep-updated labels are fixed; the second is a full sentence.
                case "IDS_L_System":
                    results = "Sistema";
                    break;
                case "IDS_L_KeepUpdated":
                    results = "Mantieni il mio dispositivo aggiornato automaticamente";
                    break;
                // The online and offline firmware update labels are a pair.
                case "IDS_L_OnlineFirmwareUpdate":
                    results = "Aggiornamento del firmware online";
                    break;
                case "IDS_L_OfflineFirmwareUpdate":
                    results = "Aggiornamento del firmware offline";
                    break;
                // The synchronise and device information labels are fixed.
                case "IDS_L_Synchronize":
                    results = "Sincronizza";
                    break;
                case "IDS_L_DeviceInformation":
                    results = "Informazioni sul dispositivo";
                    break;
                // The function tests, duration tests and duration test window labels are fixed.
                case "IDS_L_FunctionTests":
                    results = "Test Funzionali";
                    break;
                case "IDS_L_DurationTests":
                    results = "Test di Durata";
                    break;
                case "IDS_L_DurationTestWindow":
                    results = "Finestra temporale test di durata";
                    break;
                // IDS_P_SupportDT1 returns the emergency-light label, the same as
                // IDS_C_RealDeviceEmergency.
                case "IDS_P_SupportDT1":
                    results = "Luce di Emergenza";
                    break;
                // Fast-mapping captions exist only for ports A and B, unlike the four-port sets
                // elsewhere; IDS_P_ReservePortC misses.
                case "IDS_P_ReservePortA":
                    results = "Mapping veloce porta A";
                    break;
                case "IDS_P_ReservePortB":
                    results = "Mapping veloce porta B";
                    break;
                // The device service menu item and download-all-reports label are fixed.
                case "IDS_M_DeviceService":
                    results = "Funzioni di servizio per il dispositivo";
                    break;
                case "IDS_L_DownloadAllReports":
                    results = "Scarica tutti i report";
                    break;
                // The report interval labels cover once or twice per month, weekly, daily, once or
                // twice per year, quarterly and monthly. Each is its own literal.
                case "IDS_L_OncePerMonth":
                    results = "Una volta al mese";
                    break;
                case "IDS_L_TwicePerMonth":
                    results = "Due volte al mese";
                    break;
                case "IDS_L_Weekly":
                    results = "Settimanale";
                    break;
                case "IDS_L_Daily":
                    results = "Quotidiano";
                    break;
                case "IDS_L_OncePerYear":
                    results = "Una volta all'anno";
                    break;
                case "IDS_L_TwicePerYear":
                    results = "Due volte all'anno";
                    break;
                case "IDS_L_Quarterly":
                    results = "Ogni trimestre";
                    break;
                case "IDS_L_Monthly":
                    results = "Ogni mese";
                    break;
                // The list, interval, report configuration, download, last and next labels are
                // fixed.
                case "IDS_L_ListReports":
                    results = "Lista dei report precedenti";
                    break;
                case "IDS_L_Interval":
                    results = "Intervallo";
                    break;
                case "IDS_L_ReportConfiguration":
                    results = "Configurazione del rapporto";
                    break;
                case "IDS_L_Download":
                    results = "Scarica";
                    break;
                case "IDS_L_Last":
                    results = "Ultimo";
                    break;
                case "IDS_L_Next":
                    results = "Prossimo";
                    break;
                // The device-not-reachable and admin e-mail labels are fixed.
                case "IDS_L_DeviceNotReachable":
                    results = "Dispositivo non raggiungibile";
                    break;
                case "IDS_L_EMailAdmin":
                    results = "Contatto E-mail per la gestione delle sottoscrizioni";
                    break;
                // The unused-inactive and all-active menu items are opposite commands.
                case "IDS_M_UnusedSetInactive":
                    results = "Disabilita tutti i dispositivi non utilizzati";
                    break;
                case "IDS_M_AllSetActive":
                    results = "Attiva tutti i dispositivi";
                    break;
                // The download menu item names another controller family inside the literal,
                // separate from IDS_M_ProjectDownload.
                case "IDS_M_ProjectDownload_Ldv":
                    results = "Scarica configurazione dal controller FLEX CU IoT DALI-2 HCL TW";
                    break;
                // The renew GUID label and its question are a pair; the question asks about every
                // device in the project.
                case "IDS_L_ChangeGuid":
                    results = "Rinnova GUID";
                    break;
                case "IDS_L_ChangeGuidQuery":
                    results = "È necessario generare un nuovo GUID per tutti i dispositivi nel progetto?";
                    break;
                // Reached for every key without a label, including null and keys that differ only
                // in case or whitespace. The result still holds the key from its first assignment.
                default:
                    // This is the only write to the flag: hits leave it untouched, so it ends
                    // false only after a miss.
                    resolved = false;
                    break;
            }

            // Returns either the matched literal or, after a miss, the key as passed in, which is
            // null when the key was null.
            return results;
        }
    }
}
