/*
 * Turns a text key into the Dutch string shown for it, through one static method and no fields.
 * The method starts from the key itself, lets a single string switch replace it with the matching
 * literal, and on no match leaves the key in place and clears the caller's resolved flag. That ref
 * flag is the only state involved, and the caller owns it. Some returned texts are
 * composite-format templates, file names or technical labels rather than prose, and every text
 * comes back exactly as its literal is written.
 */
using System;
using System.Text;

namespace DaliProfessional_Common
{
  /// <summary>
  /// Stateless holder for the Dutch text table. It has no fields, so concurrent calls share nothing
  /// and every call reads the same fixed set of entries. Adding a text means adding one case label
  /// with its assignment and break.
  /// </summary>
  public partial class DaliProfessional_Generated
  {
    /// <summary>
    /// Looks up the Dutch text for one key by exact, case-sensitive ordinal string comparison. On a
    /// hit the text is returned and resolved is left untouched. On a miss the key itself is
    /// returned and resolved is set to false. Nothing here ever sets resolved to true, so the
    /// caller must set it to true before the call. Because the flag is only ever cleared, one bool
    /// can be passed through a series of lookups: afterwards it is true only if none of them
    /// missed. It is a ref parameter rather than out because an out parameter would have to be
    /// assigned on every path, including hits.
    /// </summary>
    public static string GetTranslation_nld(string id, ref bool resolved)
    {
      // Seeding res with the key before the switch is what makes a miss return the key, because
      // the default branch only clears resolved and never assigns res. Without this initial value
      // res would be unassigned on that path and the method would not compile.
      string res = id;
      // Every case label must be unique: a second label with the same key is a compile error, so
      // each key has exactly one text. The order of the cases has no effect on which text is
      // returned. Keys that differ only in letter case are separate entries.
      switch(id)
      {
        // Each case ends in break because C# does not let control fall from one non-empty case
        // into the next. Leaving a break out is a compile error, so a key can never pick up the
        // text of the case below it.
        case "IDS_C_Options":
          res = @"Opties";
          break;
        // The apostrophe in commando's needs no escaping. Inside an @ string only a double quote
        // is special, and it would have to be written twice.
        case "IDS_P_SendCommandsAllowed":
          res = @"Verzenden commando's toegestaan";
          break;
        // The text is one run-together word with inner capitals, and it is returned that way,
        // because nothing in this method inserts spaces or changes case.
        case "IDS_P_ShowLevelPercent":
          res = @"ToonNiveauPercentage";
          break;
        case "IDS_About":
          res = @"Over";
          break;
        // IDS_AbsoluteTime and IDS_V_AbsoluteTime are separate keys with separate texts,
        // Systeemtijd here and Absolute tijd there, so the key a caller passes decides which
        // wording appears. IDS_EventTime supplies the matching Relatieve tijd.
        case "IDS_AbsoluteTime":
          res = @"Systeemtijd";
          break;
        case "IDS_Active":
          res = @"Actief";
          break;
        case "IDS_ActualAccessLevel":
          res = @"Huidig toegangsrecht";
          break;
        case "IDS_Add":
          res = @"Toevoegen";
          break;
        case "IDS_Add2":
          // {0} is a composite-format placeholder filled in by the caller. A translation may move
          // it within the sentence but must keep the same index. If the text is passed to
          // String.Format, any literal brace added to it must be doubled.
          res = @"Toevoegen {0}";
          break;
        case "IDS_Address":
          res = @"Adres";
          break;
        case "IDS_AddressType":
          res = @"Adressering";
          break;
        // Defecte lamp is also the text of IDS_LampFailure, IDS_P_GMB_MpcErrorLamp and
        // IDS_V_LampFailure. Each key has its own assignment, so rewording one of them leaves the
        // other three as they are.
        case "IDS_AdjRegState_BallastLampFailure":
          res = @"Defecte lamp";
          break;
        case "IDS_AdjRegState_ChangeBallasts":
          res = @"Instellen ballast gegevens";
          break;
        case "IDS_AdjRegState_ScanBallasts":
          res = @"Uitlezen ballast gegevens";
          break;
        // Unlike the two ...AndWait texts that state a wait of one or two seconds, this one names
        // no duration, so it stays accurate however long the wait lasts.
        case "IDS_AdjRegStateGeometry_GotoMaxAndWait":
          res = @"Wordt verwerkt, moment alstublieft";
          break;
        // Two sentences are held in one string and returned as one value, so a caller that shows
        // the text shows both sentences together.
        case "IDS_AdjRegStateGeometry_Hint":
          res = @"Bij ongunstige regelgedrag kan dit verbeterd worden door kalibratie.  Hiervoor is een luxmeter nodig.";
          break;
        case "IDS_AdjRegStateGeometry_NoAdditionalLight":
          res = @"Te weinig omgevingslicht";
          break;
        case "IDS_AdjRegStateGeometry_PositionIlluminanceMeter":
          res = @"Luxmeter positioneren";
          break;
        case "IDS_AdjRegStateGeometry_SensorOverload":
          res = @"Sensor is overstuurd";
          break;
        // Begins with dan (then), so the sentence reads as the step after another instruction
        // rather than as a first step.
        case "IDS_AdjRegStateGeometry_SetValue":
          res = @"Voer dan de waarde van de luxmeter in en bevestig dit";
          break;
        case "IDS_AdjRegStateGeometry_SwitchOffAndWait":
          // The one-second wait is literal text. If the actual wait ever changes, this text and
          // IDS_AdjRegStateLightlevel_GotoMinAndWait, which says two seconds, have to be edited by
          // hand.
          res = @"In bewerking, a.u.b. 1 seconde wachten";
          break;
        case "IDS_AdjRegStateGeometry_Wait":
          res = @"Wacht a.u.b. tot de lichtwaarde stabiel blijft.";
          break;
        case "IDS_AdjRegStateLightlevel_GotoMinAndWait":
          res = @"In bewerking, a.u.b. 2 seconden wachten";
          break;
        case "IDS_AdjustRegulation":
          res = @"Regulatie aanpassen";
          break;
        case "IDS_All":
          res = @"Allemaal";
          break;
        case "IDS_Amount":
          res = @"Aantal";
          break;
        case "IDS_Attention":
          res = @"Attentie";
          break;
        // Singular and plural are separate keys, Ballast and Ballasts. The table has no plural
        // rule, so a caller that needs the form for a count must choose the key itself.
        case "IDS_Ballast":
          res = @"Ballast";
          break;
        case "IDS_Ballasts":
          res = @"Ballasts";
          break;
        case "IDS_Brightness":
          res = @"Helderheid";
          break;
        case "IDS_Browse":
          res = @"Zoeken";
          break;
        case "IDS_Button":
          res = @"Knop";
          break;
        // IDS_Cancel returns Afbreken while IDS_B_Cancel returns Annuleren. The same English word
        // in two keys can map to different Dutch verbs, and changing one leaves the other
        // untouched.
        case "IDS_Cancel":
          res = @"Afbreken";
          break;
        case "IDS_CannotBeRead":
          // Starts in lower case with no subject: the text reads as a predicate that needs a name
          // in front of it. Capitalising it would make it read wrongly mid-sentence.
          res = @"kan niet uitgelezen worden";
          break;
        case "IDS_Channel":
          res = @"Kanaal";
          break;
        case "IDS_CheckConfiguration":
          res = @"Configuratie controleren";
          break;
        case "IDS_CheckConfigurationOk":
          res = @"Configuratie is geldig";
          break;
        // The é in oké is stored directly in the literal. The source file has to stay in an
        // encoding that keeps such characters, or the returned text changes with it. The same
        // holds for ë, ï, ü and µ elsewhere in the table.
        case "IDS_ChecksumOk":
          res = @"Controlesom oké";
          break;
        case "IDS_ColorControl":
          res = @"Kleur regeling";
          break;
        case "IDS_ColourTemperature":
          res = @"Kleurtemperatuur";
          break;
        case "IDS_Command":
          res = @"Commando";
          break;
        case "IDS_Comment":
          res = @"Commentaar";
          break;
        case "IDS_CompareChecksum":
          res = @"Vergelijkbare controlesom";
          break;
        case "IDS_Computer":
          res = @"Computer";
          break;
        case "IDS_ComputerName":
          res = @"Computernaam";
          break;
        case "IDS_Configuration":
          res = @"Configuratie";
          break;
        case "IDS_ConfigurationData":
          res = @"Configuratiegegevens";
          break;
        case "IDS_ConfigurationGroup":
          res = @"Groep";
          break;
        case "IDS_Confirmation":
          res = @"Bevestiging";
          break;
        case "IDS_Connect":
          res = @"Verbinden";
          break;
        // Ga door here differs from the Ga verder returned by IDS_V_GoOn and IDS_B_GoOn; the three
        // keys are independent.
        case "IDS_Continue":
          res = @"Ga door";
          break;
        case "IDS_ControlGearFailure":
          res = @"Fout in stuurapparaat";
          break;
        case "IDS_Controller":
          res = @"Controller";
          break;
        // IDS_M_ClockSet returns this same sentence. The two keys are independent, so an edit to
        // one wording must be repeated in the other to keep them equal.
        case "IDS_ControllerDateTime":
          res = @"Stel de datum en tijd in van de DALI Professional";
          break;
        case "IDS_ControllerStop":
          res = @"Stop de controller";
          break;
        case "IDS_Converter":
          res = @"Signaal converter";
          break;
        case "IDS_Copy":
          res = @"Kopiëren";
          break;
        // With the argument Scène 1, composite formatting gives Kopiëer Scène 1. Passed to
        // String.Format without any argument, the template throws FormatException because index 0
        // has no value. Shown without formatting, it displays the literal {0}.
        case "IDS_Copy3":
          res = @"Kopiëer {0}";
          break;
        case "IDS_Copyright":
          res = @"Copyright";
          break;
        case "IDS_Coupler":
          res = @"Coupler";
          break;
        case "IDS_Couplers":
          res = @"Couplers";
          break;
        case "IDS_CouplerSignal":
          res = @"Coupler signaal";
          break;
        case "IDS_Created":
          // A lower-case single word, so it reads as part of a larger sentence rather than as a
          // standalone label.
          res = @"gecreëerd";
          break;
        case "IDS_CreateDiagnoseFile":
          res = @"Creëer diagnose bestand";
          break;
        case "IDS_CreateUpdateFile":
          res = @"Creëer een update bestand";
          break;
        // Current is rendered as Stroom, an electric current, whereas IDS_StateCurrent and
        // IDS_PasswordCurrent use huidig(e). The English word inside a key does not fix its Dutch
        // translation, so each key must be read on its own.
        case "IDS_Current":
          res = @"Stroom";
          break;
        case "IDS_DALI_Voltage_No":
          res = @"Geen DALI spanning";
          break;
        // There is no case for IDS_DaliError, only this numbered key. A lookup of IDS_DaliError
        // falls to the default branch and returns IDS_DaliError with resolved set to false.
        case "IDS_DaliError2":
          res = @"DALI fout";
          break;
        case "IDS_DaliGroup":
          res = @"DALI groep";
          break;
        case "IDS_DaliLineFailure":
          res = @"DALI lijn fout";
          break;
        case "IDS_DaliVersion":
          res = @"DALI versie";
          break;
        case "IDS_Data":
          res = @"Data";
          break;
        case "IDS_Date":
          res = @"Datum";
          break;
        // The automatic and manual date/time texts are plain labels with no placeholder, so no
        // actual date or time is ever inserted into them here.
        case "IDS_DateTimeAutomatic":
          res = @"Stel gelijk met datum/tijd van de PC";
          break;
        case "IDS_DateTimeController":
          res = @"Datum/tijd van controller";
          break;
        case "IDS_DateTimeManual":
          res = @"Handmatige instelling";
          break;
        case "IDS_DaylightSavingTime":
          res = @"Zomertijdinstelling";
          break;
        // The bracketed ending covers one and more in a single text: Dag(en) here, and likewise
        // Uur/Uren, Minuut(en) and Seconde(n). Each key returns one fixed string, with no choice
        // made by count.
        case "IDS_Days":
          res = @"Dag(en)";
          break;
        case "IDS_DefaultValue":
          res = @"Standaard waarde";
          break;
        case "IDS_Delete":
          res = @"Verwijderen";
          break;
        case "IDS_Delete2":
          // Here {0} comes first, while IDS_Add2 puts it last. Its position follows Dutch word
          // order, not the key, and the caller's argument is unaffected.
          res = @"{0} verwijderen";
          break;
        case "IDS_DeleteAll":
          // The caller's {0} is joined directly after verwijderen with no space, and the text ends
          // in a space. Both are returned exactly as written, because nothing here trims.
          res = @"Alles verwijderen{0} ";
          break;
        case "IDS_Description":
          res = @"Omschrijving";
          break;
        case "IDS_DescriptionExecuteScene":
          res = @"Scène afspelen";
          break;
        case "IDS_DetectedDifferences":
          // This text also ends in a trailing space. Code that compares or concatenates the result
          // will see that space.
          res = @"Waargenomen verschillen ";
          break;
        // Apparaat is shared by many keys, among them IDS_Hardware, IDS_N_InputDevice,
        // IDS_N_OutputDevice, IDS_C_RealDevice and IDS_L_FilterDevice. Equal texts do not link the
        // keys; each is assigned separately.
        case "IDS_L_Device":
          res = @"Apparaat";
          break;
        case "IDS_Device_Count":
          res = @"Aantal bus deelnemers";
          break;
        case "IDS_DeviceIndex":
          res = @"Apparaat index";
          break;
        // The term is left in English. IDS_P_DeviceType returns Device Type with a capital T and
        // IDS_P_ComType returns Device type, so an ordinal comparison finds this result equal to
        // IDS_P_ComType's but not to IDS_P_DeviceType's.
        case "IDS_DeviceType":
          res = @"Device type";
          break;
        case "IDS_Diagnose":
          res = @"Diagnose";
          break;
        case "IDS_DiagnoseAddCurrentProject":
          res = @"Actueel project toevoegen";
          break;
        case "IDS_DiagnoseFilePath":
          res = @"Pad naar diagnose bestand";
          break;
        // The diagnose step texts are separate, unnumbered labels, so any order among them comes
        // from whoever requests them. Only the add-files step carries a placeholder.
        case "IDS_DiagnoseInfo":
          res = @"Diagnose informatie";
          break;
        case "IDS_DiagnoseStepAddFiles":
          // {0} sits inside the sentence, between Voeg and bestanden toe; a translation must keep
          // exactly one placeholder.
          res = @"Voeg {0} bestanden toe";
          break;
        case "IDS_DiagnoseStepCleanUp":
          res = @"Opschonen";
          break;
        case "IDS_DiagnoseStepCloseZip":
          res = @"Sluit het ZIP bestand";
          break;
        case "IDS_DiagnoseStepCollectSystemInfo":
          res = @"Verzamelt systeem informatie";
          break;
        case "IDS_DiagnoseStepCreateZip":
          res = @"Creëert een Zip bestand";
          break;
        case "IDS_Different":
          res = @"Verschillend";
          break;
        case "IDS_Disabled":
          // The text ends in a trailing space, and it is returned as written. IDS_V_Nothing and
          // IDS_V_Disabled return the identical string, including that space, so the three results
          // compare equal.
          res = @"Gedeactiveerd ";
          break;
        // The lamp kinds are separate keys: IDS_DischargeLamp, IDS_FluorescentLamp,
        // IDS_HalogenLamp, IDS_IncandescentLamp and IDS_Led. Only the last stays as the
        // abbreviation LED; the others are full Dutch compound nouns.
        case "IDS_DischargeLamp":
          res = @"Gasontladingslamp";
          break;
        case "IDS_Domain":
          res = @"Domein";
          break;
        // The capitals in NIET are part of the string itself, so the emphasis travels with the
        // text wherever it is shown. IDS_FirmwareUpdateWarning uses the same capitalised NIET.
        case "IDS_DoNotUnplug":
          res = @"Apparaat NIET loskoppelen!";
          break;
        case "IDS_Down":
          res = @"Terug";
          break;
        case "IDS_E_ControllerStop":
          res = @"Controller kan niet gestopt worden";
          break;
        case "IDS_E_InvalidValue":
          res = @"Ongeldige waarde";
          break;
        case "IDS_E_NotValidUpdateFile":
          res = @"Dit is geen geldig update bestand";
          break;
        case "IDS_E_PasswordChange":
          res = @"Controller password is niet gewijzigd";
          break;
        case "IDS_E_StartingProcess":
          res = @"Fout bij opstarten van het proces";
          break;
        case "IDS_EmergencyLight":
          res = @"Noodverlichting";
          break;
        case "IDS_Encoder":
          res = @"Encoder";
          break;
        case "IDS_Encoders":
          res = @"Encoders";
          break;
        case "IDS_Entry":
          res = @"Ingave";
          break;
        case "IDS_Error":
          res = @"Fout";
          break;
        case "IDS_EULA":
          res = @"EULA";
          break;
        case "IDS_EulaFileName":
          // This entry returns a file name, not display prose. Changing the text changes the file
          // name the caller receives.
          res = @"Calvarix EULA English.rtf";
          break;
        case "IDS_Event":
          res = @"Gebeurtenis";
          break;
        case "IDS_EventLightLevel":
          res = @"Lichtniveau";
          break;
        case "IDS_Events":
          res = @"Gebeurtenissen";
          break;
        case "IDS_EventTime":
          res = @"Relatieve tijd";
          break;
        case "IDS_ExploreDiagnoseFilePath":
          res = @"Verkenner pad naar diagnose bestand";
          break;
        // One label names both actions, tonen and verbergen, joined by a slash, so the same text
        // fits whether the settings are currently shown or hidden.
        case "IDS_ExtendedSettings":
          res = @"Tonen/verbergen van uitgebreide instellingen";
          break;
        case "IDS_File":
          res = @"Bestand";
          break;
        case "IDS_Filter_FirmwareBin":
          // The text follows the Windows Forms file-dialog filter layout: the part before the pipe
          // is the description shown to the user, the part after is the wildcard pattern. Only the
          // description is Dutch; the pipe and *.bin must stay. Assigning FileDialog.Filter a
          // string with an odd number of pipe-separated parts throws ArgumentException.
          res = @"Firmware bestand (*.bin)|*.bin";
          break;
        case "IDS_Filter_FirmwareUpdate":
          // Same description|pattern layout as the entry above, for *.ofw. Translate only the part
          // before the pipe.
          res = @"Firmware bestand (*.ofw)|*.ofw";
          break;
        case "IDS_Firmware_Open":
          res = @"Open het Firmware binaire input bestand";
          break;
        // The five numbered keys carry their number into the text unchanged, so IDS_FirmwareFile3
        // gives Firmware bestand 3. There is no sixth key, so IDS_FirmwareFile6 comes back as the
        // key with resolved set to false.
        case "IDS_FirmwareFile1":
          res = @"Firmware bestand 1";
          break;
        case "IDS_FirmwareFile2":
          res = @"Firmware bestand 2";
          break;
        case "IDS_FirmwareFile3":
          res = @"Firmware bestand 3";
          break;
        case "IDS_FirmwareFile4":
          res = @"Firmware bestand 4";
          break;
        case "IDS_FirmwareFile5":
          res = @"Firmware bestand 5";
          break;
        case "IDS_FirmwareFiles":
          res = @"Firmware bestanden";
          break;
        // IDS_B_FirmwareUpdate returns the same words; the two assignments are kept separately.
        case "IDS_FirmwareUpdate":
          res = @"Firmware update";
          break;
        case "IDS_FirmwareUpdateFinished":
          res = @"De Firmware update is beëindigd";
          break;
        // Three sentences in one string, ending in the question Wilt u doorgaan?, so the text
        // reads correctly only where the user can answer that question.
        case "IDS_FirmwareUpdateWarning":
          res = @"Waarschuwing! Na een Firmware update kan het apparaat niet meer te bedienen zijn! Schakel het apparaat tijdens een Firmware update NIET uit! Wilt u doorgaan?";
          break;
        // The two version messages differ only in nieuw and oud. IDS_FirmwareWrongHardware covers
        // a mismatch with the controller itself rather than a version.
        case "IDS_FirmwareVersionTooNew":
          res = @"De firmware van de controller is te nieuw";
          break;
        case "IDS_FirmwareVersionTooOld":
          res = @"De firmware van de controller is te oud";
          break;
        case "IDS_FirmwareWrongHardware":
          res = @"De firmware is met deze controller niet bruikbaar";
          break;
        case "IDS_FluorescentLamp":
          res = @"Fluorescentielamp";
          break;
        case "IDS_Friday":
          res = @"Vrijdag";
          break;
        case "IDS_FridayShort":
          res = @"Vr";
          break;
        case "IDS_Function":
          res = @"Functie";
          break;
        // Firmware versie is also returned by IDS_VersionFirmware and IDS_P_FirmwareVersion: three
        // keys and three separate assignments.
        case "IDS_FWVersion":
          res = @"Firmware versie";
          break;
        case "IDS_GearState":
          res = @"Apparaat status";
          break;
        case "IDS_General":
          res = @"Algemeen";
          break;
        // IDS_Geometry reads Regulatie factor, IDS_P_GeometryFactor reads Geometrie factor and
        // IDS_MeasureGeometry reads Regelfactor kalibratie. Keys about the same quantity return
        // different words, so a rewording has to be checked against each key.
        case "IDS_Geometry":
          res = @"Regulatie factor";
          break;
        // One string holds both the outcome of the measurement and the next instruction, so they
        // cannot be shown apart without splitting the text.
        case "IDS_GeometryMeasurementFinished":
          res = @"Regulatie factor calibratie is succesvol afgesloten  Nu a.u.b. het gewenste lichtniveau vastleggen";
          break;
        // The layout names come back as short letter-and-digit codes, not Dutch words. The 6TR
        // layout has no button entries of its own in this table.
        case "IDS_GlassTouch_12T":
          res = @"GT 12T";
          break;
        case "IDS_GlassTouch_12T_Bottom":
          res = @"onder";
          break;
        // On the 12T layout the number in the key appears unchanged in the text (links 1 to links
        // 6, rechts 1 to rechts 6). The bottom key has the same text, onder, in both layouts.
        case "IDS_GlassTouch_12T_Left_1":
          res = @"links 1";
          break;
        case "IDS_GlassTouch_12T_Left_2":
          res = @"links 2";
          break;
        case "IDS_GlassTouch_12T_Left_3":
          res = @"links 3";
          break;
        case "IDS_GlassTouch_12T_Left_4":
          res = @"links 4";
          break;
        case "IDS_GlassTouch_12T_Left_5":
          res = @"links 5";
          break;
        case "IDS_GlassTouch_12T_Left_6":
          res = @"links 6";
          break;
        case "IDS_GlassTouch_12T_Right_1":
          res = @"rechts 1";
          break;
        case "IDS_GlassTouch_12T_Right_2":
          res = @"rechts 2";
          break;
        case "IDS_GlassTouch_12T_Right_3":
          res = @"rechts 3";
          break;
        case "IDS_GlassTouch_12T_Right_4":
          res = @"rechts 4";
          break;
        case "IDS_GlassTouch_12T_Right_5":
          res = @"rechts 5";
          break;
        case "IDS_GlassTouch_12T_Right_6":
          res = @"rechts 6";
          break;
        case "IDS_GlassTouch_6T":
          res = @"GT 6T";
          break;
        case "IDS_GlassTouch_6T_Bottom":
          res = @"onder";
          break;
        case "IDS_GlassTouch_6T_Left_1":
          // On the 6T keys the index 1 to 3 becomes a position word (boven, midden, onder) on each
          // side. On the 12T keys above, the index stays a plain number from 1 to 6. The texts are
          // therefore not interchangeable between the two layouts.
          res = @"links boven";
          break;
        case "IDS_GlassTouch_6T_Left_2":
          res = @"links midden";
          break;
        case "IDS_GlassTouch_6T_Left_3":
          res = @"links onder";
          break;
        case "IDS_GlassTouch_6T_Right_1":
          res = @"rechts boven";
          break;
        case "IDS_GlassTouch_6T_Right_2":
          res = @"rechts midden";
          break;
        case "IDS_GlassTouch_6T_Right_3":
          res = @"rechts onder";
          break;
        case "IDS_GlassTouch_6TR":
          res = @"GT 6T R";
          break;
        // Groep is also the text of IDS_ConfigurationGroup, IDS_N_BLGroup and IDS_L_Group.
        // IDS_Groups and IDS_P_Groups both return the plural Groepen.
        case "IDS_Group":
          res = @"Groep";
          break;
        case "IDS_Groups":
          res = @"Groepen";
          break;
        // The text holds two terms separated by a comma, the code name and the Dutch word for
        // order number. It is one string, not two entries.
        case "IDS_GTIN":
          res = @"GTIN, Bestelnummer";
          break;
        case "IDS_HalogenLamp":
          res = @"Halogeenlamp";
          break;
        case "IDS_Hardware":
          res = @"Apparaat";
          break;
        // These hardware entries return fixed model designations rather than Dutch words, so
        // editing them changes the model name the user sees.
        case "IDS_HardwareMagic":
          res = @"Magic";
          break;
        case "IDS_HardwareMagicv2":
          res = @"Magic v2";
          break;
        case "IDS_HardwareProfessional4Ports512MB":
          res = @"DALI PRO CONT-4";
          break;
        case "IDS_HardwareProfessional4Ports512RTC":
          res = @"DALI PRO CONT-4 RTC";
          break;
        case "IDS_Hint":
          res = @"Aanwijzing";
          break;
        case "IDS_Homepage":
          res = @"Homepage";
          break;
        case "IDS_HomepageSyrovio":
          // The value is a web address, not Dutch prose. It is returned verbatim and has no
          // translated form.
          res = @"www.calvarix-light.example";
          break;
        case "IDS_Hours":
          res = @"Uur/Uren";
          break;
        case "IDS_IlluminancemeterValue":
          res = @"Waarde van de luxmeter";
          break;
        case "IDS_Import":
          res = @"Importeren";
          break;
        case "IDS_IncandescentLamp":
          res = @"Gloeilamp";
          break;
        case "IDS_Information":
          res = @"Informatie";
          break;
        case "IDS_Inputs":
          res = @"Inputs";
          break;
        case "IDS_InstalledDotNetVersions":
          res = @"Geinstalleerde .Netversies";
          break;
        case "IDS_Invalid":
          res = @"Ongeldig";
          break;
        case "IDS_LampFailure":
          res = @"Defecte lamp";
          break;
        case "IDS_LanDevicesShared":
          res = @"Deel dit apparaat in het LAN";
          break;
        case "IDS_LanDevicesUsed":
          res = @"Gebruikte apparaten in het LAN";
          break;
        case "IDS_Language":
          res = @"Taal";
          break;
        case "IDS_Led":
          res = @"LED";
          break;
        case "IDS_License":
          res = @"Licentie";
          break;
        case "IDS_LightCmdAutomatic":
          res = @"Automatische licht opdrachten";
          break;
        case "IDS_LightCmdManual":
          res = @"Handmatige licht opdrachten";
          break;
        // Starts with Let op: and ends with an exclamation mark, so the warning tone is carried
        // entirely by the words and punctuation in the string.
        case "IDS_LightlevelAdditionalLight":
          res = @"Let op: Dit lichtniveau kan niet worden bereikt zonder aanvullend licht!";
          break;
        case "IDS_LightLevelMeasurementError":
          res = @"Fout in de lichtniveau meting";
          break;
        case "IDS_LightLevelMeasurementFinished":
          res = @"Lichtniveau meting succesvol voltooid";
          break;
        case "IDS_Lightsensor":
          res = @"Lichtsensor";
          break;
        case "IDS_LoadShed":
          res = @"Belasting afschakeling";
          break;
        case "IDS_Maybe":
          res = @"Misschien";
          break;
        case "IDS_MeasureGeometry":
          res = @"Regelfactor kalibratie";
          break;
        case "IDS_MeasureLightLevel":
          res = @"Lichtniveau vastleggen";
          break;
        case "IDS_Measurement":
          res = @"Meting";
          break;
        case "IDS_MeasurementFinished":
          res = @"Meting voltooid";
          break;
        case "IDS_MeasurementNotOK":
          res = @"Meting niet succesvol";
          break;
        case "IDS_MeasurementStart":
          res = @"Meting starten";
          break;
        case "IDS_Minutes":
          res = @"Minuut(en)";
          break;
        // The 1 is written as a numeral inside the sentence and is not a placeholder, so no
        // argument can change it.
        case "IDS_Mix":
          res = @"Meer dan 1 device type";
          break;
        // Each full weekday name has a two-letter short form under the matching ...Short key: Ma,
        // Di, Wo, Do, Vr, Za and Zo.
        case "IDS_Monday":
          res = @"Maandag";
          break;
        case "IDS_MondayShort":
          res = @"Ma";
          break;
        // IDS_P_IdName also returns Naam. IDS_NameAlreadyExists and IDS_NameInvalid extend the
        // word rather than formatting a value into it, so the name itself never appears in these
        // texts.
        case "IDS_Name":
          res = @"Naam";
          break;
        case "IDS_NameAlreadyExists":
          res = @"Naam bestaat al";
          break;
        case "IDS_NameInvalid":
          res = @"Naam ongeldig";
          break;
        case "IDS_NewProject":
          res = @"Nieuw project";
          break;
        // IDS_No and IDS_Yes, Nee and Ja, form a pair, and IDS_Maybe adds Misschien as a third
        // answer. All three are single words with no punctuation.
        case "IDS_No":
          res = @"Nee";
          break;
        case "IDS_No_Device":
          res = @"Geen apparaat";
          break;
        case "IDS_NoConfigurationOnController":
          res = @"Geen configuratie opgeslagen op de controller";
          break;
        case "IDS_None":
          res = @"Niet beschikbaar";
          break;
        case "IDS_NoSerialNumber":
          res = @"Geen serienummer";
          break;
        // The key is spelled with a lower-case c and matching is ordinal, so IDS_NotConnected with
        // a capital C has no case and returns unchanged with resolved set to false.
        case "IDS_Notconnected":
          res = @"Niet verbonden";
          break;
        case "IDS_NotCreated":
          res = @"Niet aangemaakt";
          break;
        case "IDS_NotUsed":
          res = @"Niet gebruikt";
          break;
        case "IDS_Number":
          res = @"Nummer";
          break;
        case "IDS_Off":
          res = @"Uit";
          break;
        // Offline and Online stay in English, as does OK. IDS_P_IsOnline returns the same Online.
        case "IDS_Offline":
          res = @"Offline";
          break;
        case "IDS_OK":
          res = @"OK";
          break;
        case "IDS_On":
          res = @"Aan";
          break;
        case "IDS_Online":
          res = @"Online";
          break;
        case "IDS_Open":
          res = @"Open";
          break;
        case "IDS_OssFileName":
          // Like IDS_EulaFileName, this returns a file name verbatim rather than a translated
          // phrase.
          res = @"OSS Dutch.rtf";
          break;
        case "IDS_OutputDirectory":
          res = @"Uitvoermap";
          break;
        case "IDS_Overloaded":
          res = @"Overbelast";
          break;
        case "IDS_Panel_Report":
          res = @"Report";
          break;
        case "IDS_Parameter":
          res = @"Parameters";
          break;
        // None of the password texts that follow carries a placeholder, so no password or user
        // value is ever formatted into them.
        case "IDS_Password":
          res = @"Wachtwoord";
          break;
        case "IDS_PasswordController":
          res = @"Controller wachtwoord";
          break;
        case "IDS_PasswordControllerChange":
          res = @"Wijzig controller wachtwoord";
          break;
        case "IDS_PasswordControllerChanged":
          res = @"Controller wachtwoord gewijzigd";
          break;
        case "IDS_PasswordControllerDeleted":
          res = @"Controller wachtwoord verwijderd";
          break;
        case "IDS_PasswordControllerEnter":
          res = @"Voer controller wachtwoord in";
          break;
        case "IDS_PasswordControllerInvalid":
          res = @"Ongeldig controller wachtwoord";
          break;
        case "IDS_PasswordControllerNewEnter":
          res = @"Voer nieuw Controller wachtwoord in";
          break;
        // The reset texts differ only by the bracketed qualifier (Direct) or (File), which is
        // written in English inside the Dutch sentence.
        case "IDS_PasswordControllerResetConfirm":
          res = @"Bevestig de controller wachtwoord reset";
          break;
        case "IDS_PasswordControllerResetDirect":
          res = @"Reset het controller wachtwoord (Direct)";
          break;
        case "IDS_PasswordControllerResetFile":
          res = @"Reset het controller wachtwoord (File)";
          break;
        case "IDS_PasswordControllerResetRequest":
          res = @"Verzoek tot reset van het controller wachtwoord";
          break;
        case "IDS_PasswordCurrent":
          res = @"Huidig wachtwoord";
          break;
        case "IDS_PasswordNew":
          res = @"Nieuw wachtwoord";
          break;
        case "IDS_PasswordNewRepeat":
          res = @"Herhaal nieuwe wachtwoord";
          break;
        case "IDS_PasswordNotEqual":
          res = @"Wachtwoorden komen niet overeen";
          break;
        case "IDS_PasswordStateNotSet":
          res = @"De controller is niet beveiligd met een wachtwoord";
          break;
        // Ends in a trailing space, which is returned as written. IDS_PasswordStateNotSet has no
        // trailing space, so code comparing the two texts must allow for it.
        case "IDS_PasswordStateSet":
          res = @"De controller is met een wachtwoord beveiligd ";
          break;
        // min. is an abbreviation whose full stop belongs to the text, because nothing here adds
        // or removes punctuation.
        case "IDS_PhysicalMinLevel":
          res = @"Fysiek min. niveau";
          break;
        case "IDS_Pirsensor":
          res = @"PIR sensor";
          break;
        case "IDS_PlugAndPlay":
          // In Windows Forms control text a single & marks the next letter as the keyboard access
          // key and is not displayed, while && displays one ampersand. The @ string keeps both
          // characters, so a control that processes mnemonics shows Plug & Play.
          res = @"Plug && Play";
          break;
        // Poort and Poorten are the singular and plural. IDS_P_Port also returns Poort, and
        // IDS_C_Ports returns Poorten.
        case "IDS_Port":
          res = @"Poort";
          break;
        case "IDS_Ports":
          res = @"Poorten";
          break;
        case "IDS_Print":
          res = @"Afdrukken";
          break;
        case "IDS_Priority":
          res = @"Prioriteit";
          break;
        case "IDS_Product":
          res = @"Product";
          break;
        case "IDS_ProductName":
          res = @"Productnaam";
          break;
        case "IDS_Property":
          res = @"Eigenschap";
          break;
        // Both DontChange texts begin with the imperative Verander and carry niet in the middle,
        // so a shortened version must keep niet or it says the opposite.
        case "IDS_PropertyColourTemperatureDontChange":
          res = @"Verander de kleurtemperatuur niet";
          break;
        case "IDS_PropertyLevelDontChange":
          res = @"Verander de lichtwaarde niet";
          break;
        case "IDS_Pushbutton_A":
          // Push-buttons A to D are labelled with colour names, not letters, so the letter appears
          // only in the key. A caller that needs the letter has to use the key, not the text.
          res = @"Violet";
          break;
        case "IDS_Pushbutton_B":
          res = @"Roze";
          break;
        case "IDS_Pushbutton_C":
          res = @"Oranje";
          break;
        case "IDS_Pushbutton_D":
          res = @"Wit";
          break;
        case "IDS_PushbuttonCoupler":
          res = @"Pushbutton Coupler";
          break;
        // PB and TP are returned as two-letter abbreviations that match the letters in their keys,
        // IDS_PushbuttonPb and IDS_TouchpanelTP.
        case "IDS_PushbuttonPb":
          res = @"PB";
          break;
        // IDS_RandomAddress returns Random Adres, half English, while IDS_P_RandomAddress returns
        // Willekeurig adres. The two keys are not linked.
        case "IDS_RandomAddress":
          res = @"Random Adres";
          break;
        case "IDS_ReferenceBallast":
          res = @"Referentie ballast";
          break;
        case "IDS_ReferenceBallastValueInvalid":
          res = @"Ongeldige referentie ballast waarde";
          break;
        case "IDS_Regulation":
          res = @"Regeling";
          break;
        // The sentence ends in a trailing space, and the space is returned with it.
        case "IDS_RegulationActivate":
          res = @"Upload de configuratie voor de activering van de waarden ";
          break;
        // IDS_P_RelayIndex returns the same word, Relais.
        case "IDS_Relay":
          res = @"Relais";
          break;
        case "IDS_RelayInternal":
          res = @"Ingebouwd relais";
          break;
        case "IDS_Remove":
          // Equal texts under different keys are separate entries: IDS_Delete, IDS_Remove and
          // IDS_M_Delete all return Verwijderen. Editing one of them does not change the others.
          res = @"Verwijderen";
          break;
        case "IDS_Repeat":
          res = @"Herhalen";
          break;
        // IDS_Report, IDS_Panel_Report and IDS_LP_ReportHtml return the English Report, while
        // IDS_ReportCreate and IDS_ReportSave use the Dutch Rapport. Each is its own entry.
        case "IDS_Report":
          res = @"Report";
          break;
        case "IDS_ReportCreate":
          res = @"Rapport maken";
          break;
        case "IDS_ReportGoToTop":
          res = @"Ga naar het begin";
          break;
        case "IDS_ReportSave":
          res = @"Rapport opslaan";
          break;
        case "IDS_ResetDevice":
          res = @"Reset apparaat";
          break;
        case "IDS_RestartSoftware":
          // Starts with en (and) in lower case, so it reads as the continuation of another message
          // rather than a sentence on its own.
          res = @"en start de software opnieuw";
          break;
        case "IDS_RestartSoftwareLanguage":
          res = @"Herstart het programma om de geselecteerde taal te gebruiken";
          break;
        case "IDS_RestartSoftwareRestoreLayout":
          res = @"Herstart het programma voor de herstelde lay-out weergave";
          break;
        case "IDS_Result":
          res = @"Resultaat";
          break;
        case "IDS_RGB":
          res = @"RGB";
          break;
        // The key abbreviates the clock as RTC but the text is Timer. IDS_L_RtcTime, by contrast,
        // keeps the letters, as RTC-tijd.
        case "IDS_RTC":
          res = @"Timer";
          break;
        case "IDS_RtcNotSupported":
          res = @"Timer niet ondersteund";
          break;
        case "IDS_RtcNotSupportedHelp":
          res = @"Gebruik een DALI PRO CONT-4 RTC of verwijder de timer uit de configuratie";
          break;
        case "IDS_RtcTime":
          res = @"Tijd";
          break;
        case "IDS_Saturday":
          res = @"Zaterdag";
          break;
        case "IDS_SaturdayShort":
          res = @"Za";
          break;
        case "IDS_Scene":
          res = @"Scène";
          break;
        // The key pads the scene number to two digits and the text drops the padding: IDS_Scene_01
        // gives Scène 1 and IDS_Scene_05 gives Scène 5. Only five are listed, so IDS_Scene_06
        // misses and comes back as the key.
        case "IDS_Scene_01":
          res = @"Scène 1";
          break;
        case "IDS_Scene_02":
          res = @"Scène 2";
          break;
        case "IDS_Scene_03":
          res = @"Scène 3";
          break;
        case "IDS_Scene_04":
          res = @"Scène 4";
          break;
        case "IDS_Scene_05":
          res = @"Scène 5";
          break;
        case "IDS_Scenes":
          res = @"Scènes";
          break;
        case "IDS_SceneStepping":
          res = @"Ga naar volgende scène";
          break;
        case "IDS_SearchBallasts":
          res = @"Zoeken naar ECG";
          break;
        case "IDS_SearchCanceled":
          res = @"Zoeken afgebroken";
          break;
        case "IDS_SearchCouplers":
          res = @"Zoeken naar couplers";
          break;
        case "IDS_Seconds":
          res = @"Seconde(n)";
          break;
        case "IDS_Selected":
          res = @"Geselecteerd";
          break;
        case "IDS_Send":
          res = @"Zenden";
          break;
        case "IDS_SendFirmwareToDevice":
          res = @"Zend de firmware naar het apparaat";
          break;
        case "IDS_Sensor":
          res = @"Sensor";
          break;
        case "IDS_SensorAverageValue":
          res = @"Gemiddelde sensor waarde";
          break;
        case "IDS_SensorCoupler":
          res = @"Sensor coupler";
          break;
        case "IDS_SensorLevelDifferenceInsufficient":
          res = @"Onvoldoende verandering van lichtniveau op de sensor";
          break;
        case "IDS_SensorMeasurementValue":
          res = @"Sensor waarde";
          break;
        case "IDS_Sensors":
          res = @"Sensoren";
          break;
        case "IDS_SensorValueInvalid":
          res = @"Ongeldige sensor waarde";
          break;
        case "IDS_Sequence":
          res = @"Sequence";
          break;
        case "IDS_Sequencer":
          res = @"Sequencer";
          break;
        // IDS_Serial and IDS_SerialNumber both return Serienummer, as does IDS_P_SerialNumber.
        case "IDS_Serial":
          res = @"Serienummer";
          break;
        case "IDS_SerialNumber":
          res = @"Serienummer";
          break;
        case "IDS_ServiceMode":
          res = @"Service modus";
          break;
        // The two settling-time labels differ only in the unit inside the square brackets; the
        // brackets and the unit are literal text.
        case "IDS_SettlingTime":
          res = @"Delta [ms]";
          break;
        case "IDS_SettlingTimeTe":
          res = @"Delta [Te]";
          break;
        // The key has a lower-case a in Shortaddress, so under ordinal matching IDS_ShortAddress
        // would not find it. IDS_P_ShortAddress is a different key with its own text.
        case "IDS_Shortaddress":
          res = @"Short-address";
          break;
        case "IDS_ShortCircuit":
          res = @"Kortsluiting";
          break;
        case "IDS_SizeBytes":
          res = @"Grootte (bytes)";
          break;
        case "IDS_Slider":
          res = @"Schuifregelaar";
          break;
        case "IDS_Start":
          res = @"Start";
          break;
        case "IDS_StartUpdate":
          res = @"Start update";
          break;
        // IDS_State and IDS_Status both return Status, as do IDS_C_State and IDS_T_State.
        case "IDS_State":
          res = @"Status";
          break;
        case "IDS_State_Closed":
          res = @"Gesloten";
          break;
        case "IDS_State_Open":
          res = @"Open";
          break;
        case "IDS_StateCurrent":
          res = @"Huidige status";
          break;
        case "IDS_Status":
          res = @"Status";
          break;
        // Niet beschikbaar is shared with IDS_None and IDS_L_NotAvailable.
        case "IDS_Status_NotAvailable":
          res = @"Niet beschikbaar";
          break;
        case "IDS_Steps":
          res = @"Stappen";
          break;
        case "IDS_Stop":
          res = @"Stop";
          break;
        case "IDS_StoreLightLevel":
          res = @"Lichtniveau opslaan";
          break;
        case "IDS_Success":
          res = @"Succesvol";
          break;
        case "IDS_Sunday":
          res = @"Zondag";
          break;
        case "IDS_SundayShort":
          res = @"Zo";
          break;
        case "IDS_Switch":
          res = @"Schakelaar";
          break;
        // The trailing space after uitgeschakeld is returned unchanged.
        case "IDS_SwitchedOffDaliPorts":
          res = @"Alle DALI poorten uitgeschakeld ";
          break;
        // Two instructions are joined in one string, separated by a full stop, so the text is
        // shown as a whole or not at all.
        case "IDS_SwitchOffDevice":
          res = @"Haal de USB stekker los en schakel de netspanning uit. Wacht enkele seconden en schakel opnieuw in";
          break;
        // IDS_V_Toggle assigns the same words with a regular string literal. Neither literal
        // contains a backslash, so both produce identical strings and the two results compare
        // equal.
        case "IDS_SwitchToggle":
          res = @"Toggle/omschakelen";
          break;
        case "IDS_Thursday":
          res = @"Donderdag";
          break;
        case "IDS_ThursdayShort":
          res = @"Do";
          break;
        case "IDS_Time":
          res = @"Tijd";
          break;
        case "IDS_TimeStart":
          res = @"Begintijd";
          break;
        case "IDS_TimeStartUnit":
          // uu:mm abbreviates the Dutch words uur and minuten. It stands where an English text
          // would show hh:mm.
          res = @"uu:mm";
          break;
        // IDS_P_Title also returns Titel.
        case "IDS_Title":
          res = @"Titel";
          break;
        case "IDS_TouchpanelTP":
          res = @"TP";
          break;
        case "IDS_Tuesday":
          res = @"Dinsdag";
          break;
        case "IDS_TuesdayShort":
          res = @"Di";
          break;
        case "IDS_Type":
          res = @"Type";
          break;
        case "IDS_Unknown":
          res = @"Onbekend";
          break;
        case "IDS_Up":
          res = @"Omhoog";
          break;
        case "IDS_Update":
          res = @"Start firmware update";
          break;
        case "IDS_UpdateFile_Directory":
          res = @"Firmware update bestandsmap";
          break;
        case "IDS_UpdateFile_Open":
          res = @"Open Firmware update bestand";
          break;
        case "IDS_Upload":
          res = @"Upload configuratie";
          break;
        case "IDS_UploadCanceled":
          res = @"Upload geannuleerd";
          break;
        case "IDS_Usage":
          res = @"Gebruik";
          break;
        case "IDS_UserName":
          res = @"Gebruikersnaam";
          break;
        case "IDS_Value":
          res = @"Waarde";
          break;
        case "IDS_Values":
          res = @"Waarden";
          break;
        case "IDS_Version":
          res = @"Versies";
          break;
        // Each beta notice is a separate key holding one sentence. Read together, Beta1 to Beta4
        // form one warning, but the table returns them one at a time, so their order depends on
        // how they are requested.
        case "IDS_VersionBeta1":
          res = @"Dit is een Beta versie!";
          break;
        case "IDS_VersionBeta2":
          res = @"Gebruiken voor eigen risico!";
          break;
        case "IDS_VersionBeta3":
          res = @"Het is niet toegestaan om deze software te verspreiden!";
          break;
        case "IDS_VersionBeta4":
          res = @"Geen garantie en geen recht op ondersteuning bij het gebruik van deze versie!";
          break;
        case "IDS_VersionBetaExpired":
          // {0} fills the point after which the version has expired (verlopen sinds {0}).
          res = @"Deze versie is verlopen sinds {0}!";
          break;
        case "IDS_VersionFirmware":
          res = @"Firmware versie";
          break;
        case "IDS_VersionMajor":
          res = @"Hoofdversie";
          break;
        case "IDS_VersionMinor":
          res = @"Onderliggende versie";
          break;
        case "IDS_VersionSoftware":
          res = @"Software versie";
          break;
        case "IDS_Warning":
          res = @"Waarschuwing";
          break;
        // System Failure Level stays in English inside the Dutch sentence. IDS_P_LevelSysFailure
        // gives the Dutch label Lichtniveau bij systeemfout.
        case "IDS_Warning_SystemFailureLevelGlobalChanged":
          res = @"Wees voorzichtig met System Failure Level wijzigingen in noodstroom relevante installaties";
          break;
        case "IDS_Wednesday":
          res = @"Woensdag";
          break;
        case "IDS_WednesdayShort":
          res = @"Wo";
          break;
        case "IDS_WindowsVersion":
          res = @"Besturingssysteem";
          break;
        case "IDS_Yes":
          res = @"Ja";
          break;
        // IDS_Zones and IDS_P_Regions both return Zones.
        case "IDS_Zone":
          res = @"Zone";
          break;
        case "IDS_Zones":
          res = @"Zones";
          break;

        // From here on the keys carry extra prefixes such as IDS_N_, IDS_T_, IDS_C_, IDS_P_ and
        // IDS_V_. The switch treats these as ordinary characters of the key and parses no prefix,
        // so a key must be passed with its full prefix.
        case "IDS_AddressFilter":
          res = @"Adresfilter";
          break;
        // Arc Power Control stays in English; only Commando's is Dutch.
        case "IDS_ArcPwrCtrlCmd":
          res = @"Arc Power Control Commando's";
          break;
        case "IDS_Available":
          res = @"Beschikbaar";
          break;
        // Broadcast is left in English, as in the later Broadcast ECG-poort texts.
        case "IDS_Broadcast":
          res = @"Broadcast";
          break;
        case "IDS_Clear":
          res = @"Wissen";
          break;
        case "IDS_Columns":
          res = @"Kolommen";
          break;
        case "IDS_CommandFilter":
          res = @"Opdrachtfilter";
          break;
        case "IDS_ConfigCmd":
          res = @"Configuratieopdrachten";
          break;
        case "IDS_ControlCmd":
          res = @"Besturingsopdrachten";
          break;
        case "IDS_ControlDeviceCmd":
          res = @"Commando's van apparaat";
          break;
        case "IDS_ControlGearCmd":
          res = @"Commando's van control gear";
          break;
        case "IDS_DeviceTypeCmd":
          res = @"Device type opdrachten";
          break;
        case "IDS_EventCmd":
          res = @"Gebeurtenisopdrachten";
          break;
        case "IDS_ExchangeCmd":
          res = @"Opdrachten voor gegevensuitwisseling";
          break;
        case "IDS_Export":
          res = @"Exporteren";
          break;
        case "IDS_FileCouldNotBeOpened":
          // {0} is placed unquoted in the middle of the sentence, so a file name containing spaces
          // runs straight into the surrounding words.
          res = @"Bestand {0} kan niet worden geopend";
          break;
        case "IDS_FileName":
          res = @"Bestandsnaam";
          break;
        // Ends in three separate full stops rather than one ellipsis character, and all three are
        // returned.
        case "IDS_FileOpen":
          res = @"Open bestand...";
          break;
        case "IDS_FileSpy":
          res = @"Bestandsanalyse";
          break;
        case "IDS_Filter":
          res = @"Filter";
          break;
        // Differs from IDS_None only in the capital N. Because the switch compares ordinally, each
        // of the two keys has its own text: Geen here, Niet beschikbaar there.
        case "IDS_none":
          res = @"Geen";
          break;
        case "IDS_OnlineSpy":
          res = @"Live weergave";
          break;
        case "IDS_SyrovioCmd":
          res = @"SYROVIO-specifieke opdrachten";
          break;
        case "IDS_SyrovioCouplerCmd":
          res = @"SYROVIO-coupler opdrachten";
          break;
        // Pagina omlaag and Pagina omhoog are plain labels. IDS_PageUp10 and IDS_PageDown10 later
        // carry their step of 10 as literal text.
        case "IDS_PageDown":
          res = @"Pagina omlaag";
          break;
        case "IDS_PageUp":
          res = @"Pagina omhoog";
          break;
        case "IDS_Path":
          res = @"Pad";
          break;
        case "IDS_Play":
          res = @"Speel af";
          break;
        case "IDS_QueryCmd":
          res = @"Query-opdrachten";
          break;
        case "IDS_Record":
          res = @"Opname";
          break;
        case "IDS_RecorderRunning":
          res = @"Opnemen";
          break;
        case "IDS_RecordOptions":
          res = @"Opname-opties";
          break;
        // Addr. is an abbreviation with its own full stop.
        case "IDS_Special":
          res = @"Speciale Addr.";
          break;
        case "IDS_SpecialCmd":
          res = @"Speciale opdrachten";
          break;
        case "IDS_Spy":
          res = @"DALI Spy";
          break;
        case "IDS_SpyFilterHasNoMatches":
          res = @"Spy filter heeft geen overeenkomsten";
          break;
        case "IDS_SpyOptions":
          res = @"Spy opties";
          break;
        // Stop is returned alike by IDS_Stop, IDS_B_Stop, IDS_L_Stop, IDS_V_Stop and this key.
        case "IDS_WizardStop":
          res = @"Stop";
          break;
        case "IDS_PortFilter":
          res = @"Poort filter";
          break;
        case "IDS_N_Dali":
          res = @"DALI";
          break;
        case "IDS_N_Couplers":
          res = @"Coupler";
          break;
        // The colon separates the heading Weergave from the detail, so both view texts share the
        // prefix Weergave: and differ only after it.
        case "IDS_N_ViewInputs":
          res = @"Weergave: enkele ingangen";
          break;
        case "IDS_N_ViewDevices":
          res = @"Weergave: apparaat";
          break;
        case "IDS_N_SingleGears":
          res = @"Enkele ballast";
          break;
        case "IDS_N_BLGroup":
          res = @"Groep";
          break;
        case "IDS_N_CouplerButton":
          res = @"Knop";
          break;
        case "IDS_N_CouplerSwitch":
          res = @"Schakelaar";
          break;
        // The UdpSender texts name the kind of input sent (knop, schakelaar, aanwezigheidssensor,
        // lichtniveau). None of them mentions UDP or LAN.
        case "IDS_N_UdpSenderButton":
          res = @"Verbinding met knop";
          break;
        case "IDS_N_UdpSenderSwitch":
          res = @"Gebruik schakelaar";
          break;
        case "IDS_N_UdpSenderPir":
          res = @"Verbinding met aanwezigheidssensor";
          break;
        case "IDS_N_UdpSenderLightLevel":
          res = @"Lichtniveau monitor";
          break;
        case "IDS_N_ActionPirGear":
          res = @"Bewegingsdetectie";
          break;
        case "IDS_N_ActionImpulsGear":
          res = @"Lichtniveau wijzigen";
          break;
        // Encoder Functie: already ends in a colon, as does Relais functie: below, so a caller
        // that appends its own colon would show two.
        case "IDS_N_ActionEncoderGear":
          res = @"Encoder Functie:";
          break;
        case "IDS_N_ActionSequenzer":
          res = @"Sequencer";
          break;
        case "IDS_N_ActionImpulsRelay":
          res = @"Relais functie:";
          break;
        case "IDS_N_ActionSwitchRelay":
          res = @"Schakel relais";
          break;
        // IDS_N_ActionButtonSequencerManager, IDS_N_ActionImpulsSequencerManager and
        // IDS_N_ActionSwitchSequencerManager all return Sequencer besturing, so the text alone
        // does not tell the user which of the three is meant.
        case "IDS_N_ActionButtonSequencerManager":
          res = @"Sequencer besturing";
          break;
        case "IDS_N_ActionImpulsSequencerManager":
          res = @"Sequencer besturing";
          break;
        case "IDS_N_ActionButtonLightList":
          res = @"Knop";
          break;
        case "IDS_N_ActionSwitchLightList":
          res = @"Schakelaar";
          break;
        case "IDS_N_ActionRegulationLightList":
          res = @"Regeling";
          break;
        case "IDS_N_ActionTwilightConditionLightList":
          res = @"Schemering voorwaarde";
          break;
        // KNX stays as the protocol name, joined to functie by a hyphen.
        case "IDS_N_ActionKnxLightList":
          res = @"KNX-functie";
          break;
        case "IDS_N_ActionSliderLightList":
          res = @"Schuifregelaar";
          break;
        case "IDS_N_ActionSliderLevelLightList":
          res = @"Schuifregelaar niveau";
          break;
        case "IDS_N_ActionSliderMiredLightList":
          res = @"Schuifregelaar tunable white";
          break;
        case "IDS_N_ActionSliderRgbLightList":
          res = @"Schuifregelaar RGB";
          break;
        // Master light is English. IDS_L_LeadingLevel returns the same, while IDS_T_LeadingLevel
        // returns Master level.
        case "IDS_N_ActionLeadingLevelLightList":
          res = @"Master light";
          break;
        case "IDS_N_ActionFailureRelay":
          res = @"Storingsafhandelaar";
          break;
        case "IDS_N_ActionMapping":
          res = @"Actietoewijzing";
          break;
        case "IDS_N_InputDevice":
          res = @"Apparaat";
          break;
        case "IDS_N_OutputDevice":
          res = @"Apparaat";
          break;
        case "IDS_N_ActionDevice":
          res = @"Besturing";
          break;
        // Each of these texts is the short form L-IN- or L-OUT- followed by the kind of signal.
        // IDS_T_ComTypePresence and IDS_T_InputUdpPir both return L-IN-beweging, but as keys they
        // are unrelated.
        case "IDS_T_ComTypePresence":
          res = @"L-IN-beweging";
          break;
        case "IDS_T_ComTypeEncoder":
          res = @"L-IN-encoder";
          break;
        case "IDS_T_ComTypeSliderLevel":
          res = @"L-IN-niveau";
          break;
        case "IDS_T_ComTypeSliderMired":
          res = @"Net tunable white";
          break;
        case "IDS_T_ComTypeSliderRgb":
          res = @"Net RGB";
          break;
        case "IDS_T_OutputUdpButton":
          res = @"L-OUT-knop";
          break;
        case "IDS_T_OutputUdpSwitch":
          res = @"L-OUT-schakelaar";
          break;
        case "IDS_T_OutputUdpPir":
          res = @"L-OUT beweging";
          break;
        case "IDS_T_OutputUdpLevel":
          res = @"L-OUT Lichtmonitor";
          break;
        // IDS_T_BallastColourMix returns Tunable White with a space and IDS_T_GroupMix returns
        // TunableWhite without one, so the two strings are not equal under ordinal comparison.
        case "IDS_T_BallastColourMix":
          res = @"Tunable White";
          break;
        case "IDS_T_GroupMix":
          res = @"TunableWhite";
          break;
        case "IDS_T_GroupMixRgb":
          res = @"RGB";
          break;
        case "IDS_T_ActionSequenzer":
          res = @"Sequencer";
          break;
        case "IDS_T_KnxInput":
          res = @"KNX Ingangsknop";
          break;
        case "IDS_C_Default":
          res = @"Data";
          break;
        case "IDS_C_Extended":
          res = @"Verlengd";
          break;
        case "IDS_C_Visibility":
          res = @"Zichtbaarheid";
          break;
        case "IDS_C_RealDevice":
          res = @"Apparaat";
          break;
        case "IDS_C_RealDeviceColour":
          res = @"Kleur-apparaat";
          break;
        case "IDS_C_VirtualDevice":
          res = @"Virtueel apparaat";
          break;
        case "IDS_C_GearProperties":
          res = @"ECG-eigenschappen";
          break;
        case "IDS_C_PirLightOn":
          res = @"Bewegingsdetectie";
          break;
        // The step numbers are written as digits in the text, matching the digit in the key.
        case "IDS_C_Step1":
          res = @"Stap 1";
          break;
        case "IDS_C_Step2":
          res = @"Stap 2";
          break;
        case "IDS_C_PirLightOff":
          res = @"Licht uit";
          break;
        // IDS_C_SwitchOn and IDS_C_SwitchOff give Inschakelen and Uitzetten. IDS_P_SwitchOn and
        // IDS_P_SwitchOff return the same two words from regular literals.
        case "IDS_C_SwitchOn":
          res = @"Inschakelen";
          break;
        case "IDS_C_SwitchOff":
          res = @"Uitzetten";
          break;
        // 4 bit is fixed text, not a formatted number.
        case "IDS_C_4BitDimming":
          res = @"4 bit dimmen";
          break;
        case "IDS_P_Title":
          res = @"Titel";
          break;
        case "IDS_P_TitleFull":
          res = @"Volledige titel";
          break;
        case "IDS_P_ShortAddress":
          res = @"Short addres";
          break;
        case "IDS_P_RandomAddress":
          res = @"Willekeurig adres";
          break;
        case "IDS_P_Changed":
          res = @"Gewijzigd";
          break;
        case "IDS_P_FileName":
          res = @"Bestandsnaam";
          break;
        case "IDS_P_VisibleLan":
          res = @"Smartphone-app";
          break;
        case "IDS_P_VisibleKnx":
          res = @"KNX-functionaliteit";
          break;
        case "IDS_P_VisibleRtc":
          res = @"Timerfunctie";
          break;
        case "IDS_P_VisibleSequencer":
          res = @"Sequencer";
          break;
        case "IDS_P_VisibleDivider":
          res = @"Zone scheiding";
          break;
        case "IDS_P_Index":
          res = @"Inhoudsopgave";
          break;
        case "IDS_P_EnergySaveRelay":
          res = @"Energiebesparing relais";
          break;
        case "IDS_P_LevelSysFailure":
          res = @"Lichtniveau bij systeemfout";
          break;
        case "IDS_P_LevelPowerOn":
          res = @"Inschakelniveau";
          break;
        case "IDS_P_PowerOnBehaviour":
          res = @"Gedrag bij inschakelen";
          break;
        case "IDS_P_SysFailureBehaviour":
          res = @"Gedrag bij systeemstoringen";
          break;
        case "IDS_P_OffsetGroup":
          res = @"Offset groep";
          break;
        case "IDS_P_OffsetValue":
          res = @"Offset";
          break;
        case "IDS_P_OffsetDynamic":
          res = @"Dynamisch";
          break;
        case "IDS_P_RelayIndex":
          res = @"Relais";
          break;
        case "IDS_P_LevelMonitor":
          res = @"Niveau monitor";
          break;
        case "IDS_P_SupportDeviceType7":
          res = @"Schakelaar";
          break;
        case "IDS_P_Gtin":
          res = @"GTIN";
          break;
        case "IDS_P_GtinText":
          res = @"Productnaam";
          break;
        case "IDS_P_SerialNumber":
          res = @"Serienummer";
          break;
        case "IDS_P_FirmwareVersion":
          res = @"Firmware versie";
          break;
        // IDS_P_DaliVersion gives DALI-versie: with a hyphen and a colon, while IDS_DaliVersion
        // gives DALI versie with neither. They are different strings, chosen by key.
        case "IDS_P_DaliVersion":
          res = @"DALI-versie:";
          break;
        case "IDS_P_DeviceType":
          res = @"Device Type";
          break;
        // IP adres is shared with IDS_P_IpAddress and IDS_L_IpAddress, while
        // IDS_P_GatewayIpAddress writes IP-adres with a hyphen.
        case "IDS_P_Address":
          res = @"IP adres";
          break;
        case "IDS_P_Existing":
          res = @"Bestaand";
          break;
        case "IDS_P_Activated":
          res = @"Geactiveerd";
          break;
        // The three press texts end in ingeschakeld. IDS_P_ShortAction, IDS_P_LongAction and
        // IDS_P_DoubleAction name the same actions without it, and a double press is worded as
        // Dubbelklikken.
        case "IDS_P_ShortPressEnabled":
          res = @"Kort indrukken ingeschakeld";
          break;
        case "IDS_P_DoublePressEnabled":
          res = @"Dubbelklikken ingeschakeld";
          break;
        case "IDS_P_LongPressEnabled":
          res = @"Lang indrukken ingeschakeld";
          break;
        case "IDS_P_Id":
          res = @"ID";
          break;
        case "IDS_P_IdName":
          res = @"Naam";
          break;
        case "IDS_P_MasterGear":
          res = @"Master ECG";
          break;
        // Fade tijd mixes the English fade with the Dutch tijd. IDS_P_TimeDelaySequence returns
        // the same two words.
        case "IDS_P_FadeTime":
          res = @"Fade tijd";
          break;
        case "IDS_P_FadeTimeLightOff":
          res = @"Fade-out tijd na aanwezigheid";
          break;
        case "IDS_P_ShortAction":
          res = @"Kort indrukken";
          break;
        case "IDS_P_LongAction":
          res = @"Lang indrukken";
          break;
        case "IDS_P_DoubleAction":
          res = @"Dubbelklikken";
          break;
        case "IDS_P_Level":
          res = @"Niveau";
          break;
        // Kleur is returned by IDS_P_Color, IDS_P_ColorId and IDS_P_Rgb.
        case "IDS_P_Color":
          res = @"Kleur";
          break;
        case "IDS_P_ColorTemperature":
          res = @"Kleurtemperatuur";
          break;
        case "IDS_P_ColorTemperatureRange":
          res = @"Kleurtemperatuurbereik:";
          break;
        case "IDS_P_Intensity":
          res = @"Lichtopbrengst";
          break;
        case "IDS_P_ColorId":
          res = @"Kleur";
          break;
        case "IDS_P_Scene":
          res = @"Scène";
          break;
        // Ends in the preposition naar, so the text expects a level after it to complete the
        // phrase.
        case "IDS_P_Scale":
          res = @"Verlagen naar";
          break;
        case "IDS_P_PirTimerDisabled":
          res = @"Pir-timer uitgeschakeld";
          break;
        case "IDS_P_PirLightIgnore":
          res = @"Bewegingsdetectie kan lichtniveau veranderen";
          break;
        case "IDS_P_PirConnection":
          res = @"Bewegingsdetectie na licht uitshakeling";
          break;
        case "IDS_P_SupportFedback":
          res = @"Monitoren inschakelen";
          break;
        case "IDS_P_SupportLock":
          res = @"Vergrendelen inschakelen";
          break;
        case "IDS_P_PirMode":
          res = @"Modus";
          break;
        case "IDS_P_ScaleLimitEnableStep":
          // This is a regular string, not an @ string. Because the text holds no backslash, it
          // produces the same characters as the @ form. Texts that contain a backslash must be
          // escaped in this form.
          res = "Limietniveau";
          break;
        // Limiet and Limietniveau, above, differ by one word; each key has its own literal.
        case "IDS_P_ScaleLimitStep":
          res = @"Limiet";
          break;
        case "IDS_P_SwitchMode":
          res = @"Schakel modus";
          break;
        case "IDS_P_SwitchOn":
          res = "Inschakelen";
          break;
        // Niveau aan and Lichtwaarde Uit label the on and off levels. The capital U in Uit is part
        // of the text.
        case "IDS_P_LevelOn":
          res = @"Niveau aan";
          break;
        case "IDS_P_SwitchOff":
          res = "Uitzetten";
          break;
        case "IDS_P_LevelOff":
          res = @"Lichtwaarde Uit";
          break;
        // Minimum niveau and Maximaal niveau are regular string literals and produce the same
        // characters an @ literal would.
        case "IDS_P_LevelMin":
          res = "Minimum niveau";
          break;
        case "IDS_P_LevelMax":
          res = "Maximaal niveau";
          break;
        // IDS_P_MiredMin returns the word MiredMin unchanged, while IDS_P_MinMired, a different
        // key, returns Max kleurtemperatuur. Swapping the word order in a key changes the text
        // entirely, because matching is by exact string.
        case "IDS_P_MiredMin":
          res = @"MiredMin";
          break;
        case "IDS_P_MiredMax":
          res = @"MiredMax";
          break;
        // IDS_P_FailureOn and IDS_P_Action both return Actie, one from a regular literal and one
        // from an @ literal, and the returned strings are equal.
        case "IDS_P_FailureOn":
          res = "Actie";
          break;
        case "IDS_P_Action":
          res = @"Actie";
          break;
        // Vertraging is also the text of IDS_P_TimeDelay.
        case "IDS_P_TimeDelayStep":
          res = "Vertraging";
          break;
        case "IDS_P_Invert":
          res = @"Omkeren";
          break;
        case "IDS_P_EffectEnable":
          res = @"Effect";
          break;
        case "IDS_P_OnlyInTwilight":
          res = @"Alleen in de schemering";
          break;
        case "IDS_P_EnableDimming":
          res = @"Dimfunctie";
          break;
        case "IDS_P_GeometryFactor":
          res = @"Geometrie factor";
          break;
        case "IDS_P_Tolerance":
          res = @"Tolerantie";
          break;
        case "IDS_P_LightOffEnabled":
          res = @"Licht kan uitschakelen";
          break;
        case "IDS_P_ReferenceSensorValue":
          res = @"Referentie sensorwaarde:";
          break;
        case "IDS_P_ReferenceBallastLevel":
          res = @"Referentie-ECG-lichtwaarde";
          break;
        // Loop stays in English.
        case "IDS_P_Loop":
          res = @"Loop";
          break;
        case "IDS_P_TimeAction":
          res = @"Tijd in de sequentieregeling";
          break;
        case "IDS_P_TimeDelay":
          res = @"Vertraging";
          break;
        case "IDS_P_OutputTitle":
          res = @"Apparaat";
          break;
        case "IDS_P_SequencerTitle":
          res = @"Titel van de sequencer";
          break;
        case "IDS_P_Comment":
          res = @"Commentaar";
          break;
        // Controleer interval is a label only; no interval value is formatted into it.
        case "IDS_P_Intervall":
          res = @"Controleer interval";
          break;
        case "IDS_P_MinMired":
          // Mired is one million divided by the colour temperature in kelvin, so the smallest
          // mired value is the highest colour temperature. For example, 153 mired is about 6536 K
          // and 370 mired is about 2703 K. That is why the MinMired key reads Max
          // kleurtemperatuur.
          res = @"Max kleurtemperatuur";
          break;
        case "IDS_P_MaxMired":
          // This is the counterpart of MinMired: the largest mired value is the lowest kelvin
          // value, so the text says Minimale kleurtemperatuur.
          res = @"Minimale kleurtemperatuur";
          break;
        case "IDS_P_Regions":
          res = @"Zones";
          break;
        case "IDS_P_UsePanel":
          res = @"Bruikbaar op smartphone";
          break;
        case "IDS_P_UseDaliUnit":
          res = @"Bruikbaar in Professioneel";
          break;
        case "IDS_P_AppLanAccessDataText":
          res = @"Gebruikersprofiel";
          break;
        case "IDS_P_Label":
          res = @"Etiket";
          break;
        // Weekdagen names the whole week selection. The individual day names come from the weekday
        // keys, and IDS_P_WeekMaskOn and IDS_P_WeekMaskOff add - Aan and - Uit.
        case "IDS_P_WeekMask":
          res = @"Weekdagen";
          break;
        case "IDS_P_Time":
          res = @"Tijd";
          break;
        case "IDS_P_ChangeSpeed":
          res = @"Verander snelheid";
          break;
        case "IDS_P_ComType":
          res = @"Device type";
          break;
        // IDS_P_AccessFlag and IDS_P_User both return Gebruiker.
        case "IDS_P_AccessFlag":
          res = @"Gebruiker";
          break;
        case "IDS_P_PassWord":
          res = @"Wachtwoord";
          break;
        case "IDS_P_Obsolete":
          res = @"Verouderd";
          break;
        case "IDS_V_Nothing":
          res = @"Gedeactiveerd ";
          break;
        case "IDS_V_GoToLevel":
          res = @"Ga naar niveau";
          break;
        case "IDS_V_GoToLastLevel":
          res = @"Ga naar het laatste niveau";
          break;
        case "IDS_V_GoToScene":
          res = @"Ga naar scène";
          break;
        case "IDS_V_Scale":
          res = @"Verlagen";
          break;
        case "IDS_V_StartRegulation":
          res = @"Regeling";
          break;
        case "IDS_V_StartRegulationScaled":
          res = @"Geschaalde regeling";
          break;
        // The Toggle texts share one pattern: the English word Toggle followed by the target in
        // parentheses, such as Toggle (niveau) or Toggle (scène). Toggle/omschakelen, without
        // parentheses, is the plain form.
        case "IDS_V_Toggle":
          res = "Toggle/omschakelen";
          break;
        case "IDS_V_ToggleLevel":
          res = "Toggle (niveau)";
          break;
        case "IDS_V_ToggleLastLevel":
          res = "Toggle (laatste niveau)";
          break;
        case "IDS_V_ToggleScene":
          res = "Toggle (scène)";
          break;
        // Dimmen, Opwaarts dimmen and Terug dimmen are the general dim command and its two
        // directions.
        case "IDS_V_Dimming":
          res = @"Dimmen";
          break;
        case "IDS_V_DimmingUp":
          res = @"Opwaarts dimmen";
          break;
        case "IDS_V_DimmingDown":
          res = @"Terug dimmen";
          break;
        case "IDS_V_ChangeMired":
          res = @"Kleurtemperatuur wijzigen";
          break;
        case "IDS_V_ChangeRgb":
          res = @"Verander de kleur";
          break;
        // Volledig automatisch here and Volautomatisch in the two reduction texts are different
        // spellings held in separate literals, so a text search for one will not find the other.
        case "IDS_V_FullAutomatic":
          res = @"Volledig automatisch";
          break;
        // One reduction and two reductions are spelled out as één and twee. The é characters sit
        // directly in this regular literal and need no escape.
        case "IDS_V_FullAutomaticOneReduction":
          res = "Volautomatisch, één reductie";
          break;
        case "IDS_V_FullAutomaticTwoReduction":
          res = "Volautomatisch, twee reducties";
          break;
        case "IDS_V_HalfAutomatic":
          res = @"Half automatisch";
          break;
        case "IDS_V_HalfAutomaticOneReduction":
          res = "Half automatisch, één reductie";
          break;
        case "IDS_V_HalfAutomaticTwoReduction":
          res = "Half automatisch, twee reducties";
          break;
        case "IDS_V_StoreScene":
          res = @"Scène opslaan";
          break;
        case "IDS_V_StoreSetpoint":
          res = @"Setpoint opslaan";
          break;
        // Geblokkeerd, Geactiveerd na 30 s and Geactiveerd are three separate states.
        // IDS_P_Activated also returns Geactiveerd.
        case "IDS_V_PirDisabled":
          res = @"Geblokkeerd";
          break;
        case "IDS_V_PirEnabled30s":
          // The 30 s in the text is literal. The text does not change if the delay it describes
          // changes.
          res = @"Geactiveerd na 30 s";
          break;
        case "IDS_V_PirEnabled":
          res = "Geactiveerd";
          break;
        case "IDS_V_Switch":
          res = "Schakelaar";
          break;
        // Knipperen is also returned by IDS_B_Blink.
        case "IDS_V_Blink":
          res = "Knipperen";
          break;
        case "IDS_V_ToggleMode":
          res = "Wisselschakelaar";
          break;
        // The ë in Seriële is a literal character in a regular string; only a backslash would need
        // escaping.
        case "IDS_V_SerialMode":
          res = "Seriële verbinding";
          break;
        case "IDS_V_ParallelMode":
          res = "Parallelle verbinding";
          break;
        case "IDS_V_Normal":
          res = "Normaal";
          break;
        case "IDS_V_GoToColourTemperature":
          res = @"Ga naar Kleurtemperatuur";
          break;
        case "IDS_V_DimmingMired":
          res = "Kleur wijzigen";
          break;
        case "IDS_V_DimmingMiredUp":
          res = "Kouder";
          break;
        case "IDS_V_DimmingMiredDown":
          res = "Warmer";
          break;
        // Each colour channel has three texts: a change label, and Verhoog or Verlaag for the two
        // directions. Red, green and blue follow the same shape, so a new channel would need all
        // three keys.
        case "IDS_V_DimmingRed":
          res = "Rood wijzigen";
          break;
        case "IDS_V_DimmingRedUp":
          res = "Verhoog rood";
          break;
        case "IDS_V_DimmingRedDown":
          res = "Verlaag rood";
          break;
        case "IDS_V_DimmingGreen":
          res = "Groen wijzigen";
          break;
        case "IDS_V_DimmingGreenUp":
          res = "Verhoog groen";
          break;
        case "IDS_V_DimmingGreenDown":
          res = "Verlaag groen";
          break;
        case "IDS_V_DimmingBlue":
          res = "Blauw wijzigen";
          break;
        case "IDS_V_DimmingBlueUp":
          res = "Verhoog blauw";
          break;
        case "IDS_V_DimmingBlueDown":
          res = "Verlaag blauw";
          break;
        case "IDS_V_DimmingRgbCircle":
          res = "RGB-cirkel";
          break;
        // The relay texts follow one pattern, Relais plus uit, aan or toggle, with toggle left in
        // English.
        case "IDS_V_RelayOff":
          res = "Relais uit";
          break;
        case "IDS_V_RelayOn":
          res = "Relais aan";
          break;
        case "IDS_V_RelayToggle":
          res = "Relais toggle";
          break;
        case "IDS_V_ReStart":
          res = "Herstarten";
          break;
        case "IDS_V_Break":
          res = @"Onderbreken";
          break;
        case "IDS_V_GoOn":
          res = "Ga verder";
          break;
        // Verander snelheid is shared with IDS_P_ChangeSpeed. The faster and slower variants spell
        // out sneller and langzamer.
        case "IDS_V_Trim":
          res = @"Verander snelheid";
          break;
        case "IDS_V_TrimUp":
          res = "Snelheid sneller";
          break;
        case "IDS_V_TrimDown":
          res = "Snelheid langzamer";
          break;
        // Step 0 is no fade. The labels for steps 1 to 15 follow 0.5 × √2^n seconds, so each step
        // is about 1.41 times the previous one. For example, n = 1 gives 0.71 s, shown as 0,7 s; n
        // = 8 gives 8.0 s; n = 15 gives 90.5 s.
        case "IDS_V_FadeTime_0":
          res = @"Geen fade";
          break;
        case "IDS_V_FadeTime_1":
          res = @"0,7 s";
          break;
        // Worked from the fade rule: 0.5 × √2^2 = 0.5 × 2 = 1.0 s, written 1,0 s with the decimal
        // comma Dutch uses. The comma is text only, because nothing here parses the label back
        // into a number.
        case "IDS_V_FadeTime_2":
          res = @"1,0 s";
          break;
        // 0.5 × √2^3 = 0.5 × 2.828 = 1.414 s, rounded to one decimal as 1,4 s.
        case "IDS_V_FadeTime_3":
          res = @"1,4 s";
          break;
        case "IDS_V_FadeTime_4":
          res = @"2.0 s";
          break;
        // 0.5 × √2^5 = 0.5 × 5.657 = 2.83 s, shown as 2,8 s.
        case "IDS_V_FadeTime_5":
          res = @"2,8 s";
          break;
        // 0.5 × √2^6 = 0.5 × 8 = 4.0 s, written 4,0 s.
        case "IDS_V_FadeTime_6":
          res = @"4,0 s";
          break;
        // 0.5 × √2^7 = 0.5 × 11.31 = 5.66 s, shown as 5,7 s.
        case "IDS_V_FadeTime_7":
          res = @"5,7 s";
          break;
        case "IDS_V_FadeTime_8":
          res = @"8,0 s";
          break;
        // 0.5 × √2^9 = 0.5 × 22.63 = 11.31 s, shown as 11,3 s.
        case "IDS_V_FadeTime_9":
          res = @"11,3 s";
          break;
        // 0.5 × √2^10 = 0.5 × 32 = 16 s, shown as 16,0 s.
        case "IDS_V_FadeTime_10":
          res = @"16,0 s";
          break;
        // 0.5 × √2^11 = 0.5 × 45.25 = 22.63 s, shown as 22,6 s.
        case "IDS_V_FadeTime_11":
          res = @"22,6 s";
          break;
        case "IDS_V_FadeTime_12":
          res = @"32,0 s";
          break;
        // 0.5 × √2^13 = 0.5 × 90.51 = 45.25 s, shown as 45,3 s.
        case "IDS_V_FadeTime_13":
          res = @"45,3 s";
          break;
        // 0.5 × √2^14 = 0.5 × 128 = 64 s, shown as 64,0 s. Every label is fixed text, so changing
        // the step values means rewriting each label by hand.
        case "IDS_V_FadeTime_14":
          res = @"64,0 s";
          break;
        case "IDS_V_FadeTime_15":
          // Step 15 is the last entry, so the sixteen fade labels cover the indices 0 to 15.
          // Adding a further step would need both a new key and a new value computed from the same
          // formula.
          res = @"90,5 s";
          break;
        // The colour words Rood, Groen and Blauw match the channel names in the dimming texts
        // above, where they appear in lower case.
        case "IDS_V_ColourRed":
          res = "Rood";
          break;
        case "IDS_V_ColourGreen":
          res = "Groen";
          break;
        case "IDS_V_ColourBlue":
          res = "Blauw";
          break;
        case "IDS_V_ColourTempWarm":
          res = "Warm";
          break;
        case "IDS_V_ColourTempCould":
          res = "Koud";
          break;
        // IDS_V_NoChange returns Geen verandering while IDS_V_Unchange returns Zonder verandering;
        // the two keys are independent.
        case "IDS_V_NoChange":
          res = @"Geen verandering";
          break;
        case "IDS_Tt_DeleteAction":
          res = @"Actie verwijderen";
          break;
        case "IDS_Tt_DeleteActionMapping":
          res = @"Actietoewijzing verwijderen";
          break;
        case "IDS_Tt_RegulationDialog":
          res = @"Regeling instellen";
          break;
        case "IDS_Tt_AccessDialog":
          res = @"Gebruikerstoegang bewerken";
          break;
        case "IDS_Tt_RemovedConnection":
          res = @"Verbinding verwijderd";
          break;
        case "IDS_M_ItemMakeRemoteInput":
          res = @"Netwerkinvoer maken";
          break;
        // These E_ texts are complete sentences, and none takes a placeholder.
        case "IDS_E_NoRegulationExist":
          res = @"Er is geen regeling beschikbaar";
          break;
        case "IDS_E_NoSceneDefined":
          res = @"Geen geldige scène geselecteerd";
          break;
        case "IDS_N_InputCoupler":
          res = @"Coupler";
          break;
        case "IDS_N_Touchpanel":
          res = @"Touchpanel";
          break;
        case "IDS_N_Presence":
          res = @"Aanwezigheid";
          break;
        case "IDS_P_GtinInfo":
          res = @"Productnaam";
          break;
        case "IDS_P_InputDeviceDaliVersion":
          res = @"Versie invoerapparaat";
          break;
        // Here Current is rendered as Huidig, the present value, not as the Stroom of IDS_Current.
        case "IDS_P_CurrentConsumption":
          res = @"Huidig verbruik";
          break;
        case "IDS_P_Play":
          res = @"Afspeelstatus";
          break;
        // This text writes Plug en Play with the word en, so it holds no ampersand and needs none
        // of the && handling used in the other Plug && Play texts.
        case "IDS_P_PlugPlayMode":
          res = @"Plug en Play-status";
          break;
        case "IDS_P_ChangeConfigurationSupported":
          res = @"Configuratie wijzigen ondersteund";
          break;
        case "IDS_P_ChangeConfiguration":
          res = @"Apparaat gewijzigd";
          break;
        case "IDS_P_LockState":
          res = @"Vergrendel toestand";
          break;
        case "IDS_P_PasswordSupported":
          res = @"Wachtwoordbeveiliging ondersteund";
          break;
        case "IDS_P_AppliedPassword":
          res = @"Wachtwoord";
          break;
        case "IDS_P_SystemChanged":
          res = @"Systeem gewijzigd";
          break;
        case "IDS_P_RevertPossible":
          res = @"Terugzetten mogelijk";
          break;
        case "IDS_P_LanPasswordExist":
          res = @"LAN-wachtwoord actief";
          break;
        case "IDS_P_CommunicationEnabled":
          res = @"Communicatie ingeschakeld";
          break;
        case "IDS_P_ConnectionTyp":
          res = @"Verbinding";
          break;
        case "IDS_P_IsOnline":
          res = @"Online";
          break;
        // Netspanning is the mains voltage. IDS_P_DaliVoltage returns DALI-spanning: with a
        // trailing colon, and IDS_P_DaliSupply returns DALI-voeding.
        case "IDS_P_LineVoltage":
          res = @"Netspanning";
          break;
        case "IDS_P_DaliVoltage":
          res = @"DALI-spanning:";
          break;
        case "IDS_P_DaliSupply":
          res = @"DALI-voeding";
          break;
        // IDS_L_DhcpEnable returns the same DHCP inschakelen, and IDS_L_DhcpDisable gives the
        // opposite.
        case "IDS_P_DhcpEnable":
          res = @"DHCP inschakelen";
          break;
        case "IDS_P_IpAddress":
          res = @"IP adres";
          break;
        // IDS_L_SubnetMask returns the same Subnetmasker.
        case "IDS_P_SubnetMask":
          res = @"Subnetmasker";
          break;
        case "IDS_P_GatewayIpAddress":
          res = @"Gateway IP-adres";
          break;
        case "IDS_P_MulticastIpAddress":
          res = @"Multicast IP-adres";
          break;
        // The protocol names TCP/IP and UDP/IP keep their slash and are joined to poort by a
        // hyphen.
        case "IDS_P_PortTcp":
          res = @"TCP/IP-poort";
          break;
        case "IDS_P_PortUdp":
          res = @"UDP/IP-poort";
          break;
        case "IDS_V_Enabled":
          res = @"Ingeschakeld";
          break;
        case "IDS_V_Disabled":
          res = @"Gedeactiveerd ";
          break;
        case "IDS_V_NotSupported":
          res = @"Niet ondersteund";
          break;
        case "IDS_C_State":
          res = @"Status";
          break;
        case "IDS_Tt_ScanMemoryBank":
          res = @"Geheugenbank lezen";
          break;
        case "IDS_Tt_WriteMemoryBank":
          res = @"Geheugenbank schrijven";
          break;
        case "IDS_E_DaliUnitCom":
          res = @"Fout in de communicatie met het apparaat";
          break;
        case "IDS_C_GearBasic":
          res = @"Basis ECG";
          break;
        // Both the key and the text end in an underscore. The key must be passed with that
        // underscore to match, and the text comes back ending in it.
        case "IDS_C_Bank_":
          res = @"Bank_";
          break;
        // Only banks 0, 2, 4, 5 and 7 have plain numbered keys here. IDS_C_Bank_1 has no case, so
        // it misses and returns IDS_C_Bank_1 with resolved set to false.
        case "IDS_C_Bank_0":
          res = @"Bank 0";
          break;
        case "IDS_C_Bank_2":
          res = @"Bank 2";
          break;
        case "IDS_C_Bank_4":
          res = @"Bank 4";
          break;
        case "IDS_C_Bank_5":
          res = @"Bank 5";
          break;
        case "IDS_C_Bank_7":
          res = @"Bank 7";
          break;
        case "IDS_C_DCLevel":
          res = @"DC-niveau";
          break;
        case "IDS_C_LinearDimmFunction":
          res = @"Lineaire dimfunctie";
          break;
        case "IDS_C_BurnInTimer":
          res = @"Inbrandtimer";
          break;
        case "IDS_C_Bank_Power":
          res = @"Vermogen";
          break;
        case "IDS_C_Bank_OEM":
          res = @"Bank-OEM";
          break;
        // OEM stays as the abbreviation in IDS_P_OemGtin and IDS_P_OemSerial.
        case "IDS_P_OemGtin":
          res = @"OEM GTIN";
          break;
        case "IDS_P_OemSerial":
          res = @"OEM serienummer";
          break;
        case "IDS_P_OemLampType":
          res = @"Type lamp";
          break;
        case "IDS_C_Bank_Demo":
          res = @"Bank Demo";
          break;
        case "IDS_P_OSMB_Test":
          res = @"Test";
          break;
        case "IDS_P_DCLevelSupported":
          res = @"DC-niveau ondersteund";
          break;
        case "IDS_P_LinearDimmFunction":
          res = @"Lineaire dimfunctie";
          break;
        case "IDS_P_BurnInTimerSupported":
          res = @"Inbrandtimer ondersteund";
          break;
        case "IDS_P_Checksum":
          res = @"Controlesom";
          break;
        case "IDS_P_LockByte":
          res = @"Byte vergrendelen";
          break;
        case "IDS_P_LastMemoryBank":
          res = @"Laatste bank";
          break;
        case "IDS_P_Groups":
          res = @"Groepen";
          break;
        // Lineaire dimcurve is also returned by IDS_P_LinearDimmingCurve, and
        // IDS_C_LinearDimmFunction and IDS_P_LinearDimmFunction both return Lineaire dimfunctie.
        case "IDS_P_GMB_DimmingCurve":
          res = @"Lineaire dimcurve";
          break;
        case "IDS_P_GMB_DaliParameterLock":
          res = @"DALI-parametervergrendeling";
          break;
        case "IDS_P_GMB_BurnInTime":
          res = @"Inbrand tijd";
          break;
        case "IDS_P_GMB_DCLightLevel":
          res = @"DC Lichtniveau";
          break;
        case "IDS_P_GMB_DetectedLampNumber":
          res = @"Gedetecteerd lampnummer";
          break;
        case "IDS_P_SerialNumberSyrovio":
          res = @"Uitgebreid SYROVIO-serienummer van apparaat";
          break;
        // Multifunctioneel Centrum Aantal ends in a trailing space. The same string, space
        // included, is assigned by IDS_P_GMB_InfoMpcNumber, IDS_P_GMB_Mpc4MpcNumber and
        // IDS_P_GMB_Mpc3MpcNumber, while the matching version texts have no trailing space.
        case "IDS_P_GMB_MpcNumber":
          res = @"Multifunctioneel Centrum Aantal ";
          break;
        case "IDS_P_GMB_MpcVersion":
          res = @"Versie van Multifunctioneel Centrum";
          break;
        case "IDS_P_GMB_DiagShutDown":
          res = @"Diagnose van afschakeling infobyte";
          break;
        case "IDS_P_GMB_QtiConfig":
          res = @"QTi-configuratiebyte";
          break;
        case "IDS_P_GMB_UoutToHigh":
          res = @"Spanning Uout te hoog";
          break;
        case "IDS_P_GMB_FilamentMissing":
          res = @"Lampgloeidraad ontbreekt";
          break;
        case "IDS_P_GMB_DiodeProtection":
          res = @"Diode bescherming";
          break;
        case "IDS_P_GMB_NoIgnition":
          res = @"Ontsteking mislukt";
          break;
        case "IDS_P_GMB_CapMode":
          res = @"Capacitieve werking:";
          break;
        case "IDS_P_GMB_I2CError":
          res = @"I2C-fout";
          break;
        case "IDS_P_GMB_EndOfLampLife":
          res = @"Einde levensduur lamp";
          break;
        case "IDS_P_GMB_FilamentFailure":
          res = @"Filamentfout";
          break;
        // These six bit labels are written in English and end in the word bit. They are returned
        // as written and still count as hits.
        case "IDS_P_GMB_DCLevelLock":
          res = @"DC-level lock bit";
          break;
        case "IDS_P_GMB_BurnInFunctionality":
          res = @"Burn in functionality bit";
          break;
        case "IDS_P_GMB_LampIdentification":
          res = @"Lamp identification bit";
          break;
        case "IDS_P_GMB_NewLampIdentification":
          res = @"New lamp identification bit";
          break;
        case "IDS_P_GMB_LampIdentified":
          res = @"Lamp identified bit";
          break;
        case "IDS_P_GMB_EnaEnergySaverLamps":
          res = @"Enable energy saver lamps bit";
          break;
        case "IDS_P_GMB_DCLevel":
          res = @"DC-lichtniveau";
          break;
        case "IDS_P_LastAddress":
          res = @"Adres van de laatste adresseerbare geheugenlocatie";
          break;
        case "IDS_P_GMB_InfoMpcNumber":
          res = @"Multifunctioneel Centrum Aantal ";
          break;
        case "IDS_P_GMB_InfoMpcVersion":
          res = @"Versie van Multifunctioneel Centrum";
          break;
        case "IDS_P_GMB_InfoLampOpCounter":
          res = @"Lamp bedrijfsuren teller";
          break;
        case "IDS_P_GMB_InfoIntOpTemp":
          res = @"Interne bedrijfstemperatuur";
          break;
        case "IDS_P_GMB_InfoMaxIntOpTemp":
          res = @"Maximale interne bedrijfstemperatuur";
          break;
        case "IDS_P_GMB_InfoTimeIntegrator":
          res = @"Overtemperatuur tijd integrator";
          break;
        case "IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents":
          res = @"Aantal uitschakelingen door overspanning van voeding";
          break;
        case "IDS_P_GMB_InfoMaxMeasuredSupplyVoltage":
          res = @"Maximaal gemeten voedingsspanning";
          break;
        case "IDS_P_GMB_InfoTotalOvervoltageDuration":
          res = @"Totale duur van lijnoverspanning";
          break;
        case "IDS_P_GMB_Mpc4MpcNumber":
          res = @"Multifunctioneel Centrum Aantal ";
          break;
        case "IDS_P_GMB_Mpc4MpcVersion":
          res = @"Versie van Multifunctioneel Centrum";
          break;
        // The two-word English feature name at the start of the Mpc4 labels stays untranslated,
        // while the rest of each label is Dutch.
        case "IDS_P_GMB_Mpc4Tdi":
          res = @"Touch Dim actief";
          break;
        case "IDS_P_GMB_Mpc4TdiCtrl":
          res = @"Touch Dim Control byte";
          break;
        case "IDS_P_GMB_Mpc4TdiConfig":
          res = @"Touch Dim Configuratie byte";
          break;
        case "IDS_P_GMB_Mpc4TdiMode":
          res = @"Touch Dim modus bit";
          break;
        case "IDS_P_GMB_Mpc4CorFunc":
          res = @"Corridor functie bit";
          break;
        case "IDS_P_GMB_Mpc4TdiRegulate":
          res = @"Touch Dim lichtregeling bit";
          break;
        case "IDS_P_GMB_Mpc4TdiOff":
          res = @"Touch Dim uit bit";
          break;
        case "IDS_P_GMB_Mpc4TdiHoliday":
          res = @"Touch Dim vakantiemodus bit";
          break;
        case "IDS_P_GMB_Mpc4TdiStdBy":
          res = @"Touch Dim stand-by modus bit";
          break;
        case "IDS_P_GMB_Mpc4TdiBlink":
          res = @"Touch Dim knippermodus bit";
          break;
        case "IDS_P_GMB_Mpc4TdiOpEna":
          res = @"Touch Dim werking ingeschakeld bit";
          break;
        case "IDS_P_GMB_Mpc4ShortPushEna":
          res = @"Touch Dim kort indrukken ingeschakeld bit";
          break;
        case "IDS_P_GMB_Mpc4DblPushEna":
          res = @"Touch Dim dubbele push ingeschakeld bit";
          break;
        case "IDS_P_GMB_Mpc4LongPushEna":
          res = @"Touch Dim lang indrukken ingeschakeld bit";
          break;
        case "IDS_P_GMB_Mpc4PSensorEna":
          res = @"Aanwezigheidsdetectie sensor ingeschakeld bit";
          break;
        case "IDS_P_GMB_Mpc4LSensorEna":
          res = @"Lichtsensor ingeschakeld bit";
          break;
        case "IDS_P_GMB_Mpc4AutoDisPSEna":
          res = @"Automatische deactivering van de bewegingsmelder wanneer er voldoende licht is Bit";
          break;
        case "IDS_P_GMB_Mpc4HolidayEna":
          res = @"Vakantiemodus ingeschakeld bit";
          break;
        // IDS_P_GMB_Mpc4TdiPwrOnLev and IDS_P_GMB_Mpc4TdiSwOnLev return identical text, so the
        // user cannot tell the two settings apart by their label.
        case "IDS_P_GMB_Mpc4TdiPwrOnLev":
          res = @"Touch Dim Inschakellichtniveau";
          break;
        case "IDS_P_GMB_Mpc4TdiSwOnLev":
          res = @"Touch Dim Inschakellichtniveau";
          break;
        case "IDS_P_GMB_Mpc4CFFdUpTme":
          res = @"Corridor functie/Touch Dim: Fade Up Tijd";
          break;
        case "IDS_P_GMB_Mpc4LSTimeConst":
          res = @"Lichtsensor regeling tijdconstante";
          break;
        case "IDS_P_GMB_Mpc4PDReEnaThrs":
          res = @"Aanwezigheidsdetectie drempel opnieuw inschakelen";
          break;
        case "IDS_P_GMB_Mpc4PSTimeout":
          res = @"Time-out voor aanwezigheidsdetectie";
          break;
        case "IDS_P_GMB_Mpc4TdiStandByTime":
          res = @"Touch Dim Stand-by tijd";
          break;
        // Hold times and levels are numbered 0 to 2, but the fade times start at 1.
        // IDS_P_GMB_Mpc4CFFadeTime0 has no case and comes back unchanged with resolved set to
        // false.
        case "IDS_P_GMB_Mpc4CFHoldTime0":
          res = @"Corridor functie houdtijd 0";
          break;
        case "IDS_P_GMB_Mpc4CFHoldTime1":
          res = @"Corridor functie houdtijd 1";
          break;
        case "IDS_P_GMB_Mpc4CFHoldTime2":
          res = @"Corridor functie houdtijd 2";
          break;
        // A slash joins two names for one setting, a corridor fade time and a fade down time whose
        // words stay in English.
        case "IDS_P_GMB_Mpc4CFFadeTime1":
          res = @"Corridor functie fade-tijd 1/Touch Dim Fade Down Time";
          break;
        case "IDS_P_GMB_Mpc4CFFadeTime2":
          res = @"Corridor functie fade tijd 2";
          break;
        case "IDS_P_GMB_Mpc4CFLevel0":
          res = @"Corridor functie lichtniveau 0";
          break;
        case "IDS_P_GMB_Mpc4CFLevel1":
          res = @"Corridor functie lichtniveau 1";
          break;
        case "IDS_P_GMB_Mpc4CFLevel2":
          res = @"Corridor functie lichtniveau 2";
          break;
        case "IDS_P_GMB_Mpc3MpcNumber":
          res = @"Multifunctioneel Centrum Aantal ";
          break;
        case "IDS_P_GMB_Mpc3MpcVersion":
          res = @"Versie van Multifunctioneel Centrum";
          break;
        case "IDS_P_GMB_Mpc3PowerInfo":
          res = @"Verbruik informatie";
          break;
        case "IDS_P_GMB_Mpc3PowerConsumption":
          res = @"Energieverbruik";
          break;
        case "IDS_C_InputChannelBasic":
          res = @"Ingangskanaal Basis";
          break;
        // The unit % sits in square brackets as literal text. A percent sign means nothing to
        // composite formatting, so the text passes through String.Format unchanged.
        case "IDS_P_RealInputValueProzent":
          res = @"Invoerwaarde [%]";
          break;
        case "IDS_P_Resolution":
          res = @"Resolutie";
          break;
        // Ends in a colon, as several label texts in the table do.
        case "IDS_P_ConfigurationId":
          res = @"Configuratiewaarde:";
          break;
        case "IDS_P_OriginalDevice":
          res = @"Apparaat";
          break;
        case "IDS_P_ReplaceDevice":
          res = @"Vervangen door";
          break;
        case "IDS_P_ReplaceCouplerFlag":
          res = @"Coupler vervangen";
          break;
        case "IDS_P_UnusedDevice":
          res = @"Vrij beschikbaar apparaat";
          break;
        case "IDS_P_ConfigName":
          res = @"Configuratienaam:";
          break;
        case "IDS_P_TimeUpload":
          res = @"Uploadtijd";
          break;
        case "IDS_P_Creator":
          res = @"Gemaakt door";
          break;
        case "IDS_P_User":
          res = @"Gebruiker";
          break;
        case "IDS_P_PictureFileName":
          res = @"Naam afbeeldingsbestand";
          break;
        case "IDS_P_BackImageZoom":
          res = @"Foto zoom";
          break;
        case "IDS_ConnectToLanDevice":
          res = @"Aansluiten met LAN apparaat";
          break;
        // Release Notes stays in English. IDS_ReleaseFileName returns a file name built from the
        // same words.
        case "IDS_Release":
          res = @"Release Notes";
          break;
        case "IDS_ReleaseFileName":
          // Another file-name entry. Any change to the text is a change to the name that is handed
          // back.
          res = @"Release Notes Dutch.rtf";
          break;
        // {0} is the parameter name, so with Level composite formatting gives Parameter Level mag
        // niet null zijn.
        case "IDS_ArgumentException":
          res = @"Parameter {0} mag niet null zijn";
          break;
        case "IDS_InvalidBoundArgument":
          // The placeholders are {0} the value, {1} the parameter name (used twice), {2} the lower
          // bound and {3} the upper bound. Filled with composite formatting, the arguments 150,
          // Level, 0 and 100 give: Waarde van '150' is niet geldig voor 'Level'. 'Waarde' moet
          // tussen '0' en '100' liggen. Parameter naam: Level.
          res = @"Waarde van '{0}' is niet geldig voor '{1}'. 'Waarde' moet tussen '{2}' en '{3}' liggen. Parameter naam: {1}";
          break;
        case "IDS_InvalidLowBoundArgument":
          // {1} appears twice. Under composite formatting a repeated index reuses the same
          // argument, so the caller passes the parameter name once. The bound 0 is literal text
          // here, not a placeholder.
          res = @"Waarde van '{0}' is niet geldig voor '{1}'. 'Maximum' moet groter zijn dan of gelijk aan 0. Parameter naam: {1}";
          break;
        case "IDS_InvalidOperationExceptionInteger":
          // Here {2} is the lower limit, so the text needs three arguments, not four. {1} is again
          // repeated from a single argument.
          res = @"Waarde van '{0}' is niet geldig voor '{1}'. '{1}' moet groter zijn dan of gelijk aan {2}. Parameter naam: {1}";
          break;
        // The step of 10 is literal text, not a placeholder, in both paging texts.
        case "IDS_PageUp10":
          res = @"Omhoog met 10";
          break;
        case "IDS_PageDown10":
          res = @"Omlaag met 10";
          break;
        case "IDS_Editor":
          res = @"Editor";
          break;
        case "IDS_N_ActionSwitchEnablePresence":
          res = @"Bewegingssensor schakelaar vergrendelen";
          break;
        case "IDS_C_Timing":
          res = @"Timing";
          break;
        case "IDS_E_NoPresenceExist":
          res = @"Geen aanwezigheid gedefinieerd";
          break;
        // IDS_P_ValidGuid and IDS_P_Guid both return GUID.
        case "IDS_P_ValidGuid":
          res = @"GUID";
          break;
        case "IDS_P_UserAccessRight":
          res = @"Toegangsrechten voor gebruikers";
          break;
        case "IDS_N_ActionSwitchEnableCondition":
          res = @"Schakelaar voor toestand";
          break;
        case "IDS_N_ActionFailureLightList":
          res = @"Storingsafhandelaar";
          break;
        case "IDS_C_Lan":
          res = @"LAN";
          break;
        case "IDS_P_AvoidMulticast":
          res = @"Vermijd multicast";
          break;
        // Gebruikt in groep(en) and Gebruikt in zone(s) cover singular and plural with a bracketed
        // ending, whereas IDS_P_UsedInGroup and IDS_P_UsedInRegion return the singular only.
        case "IDS_P_UseInGroup":
          res = @"Gebruikt in groep(en)";
          break;
        case "IDS_P_UseInRegion":
          res = @"Gebruikt in zone(s)";
          break;
        case "IDS_P_Port":
          res = @"Poort";
          break;
        case "IDS_OnlyInCondition":
          res = @"Alleen in toestand";
          break;
        case "IDS_V_GoToMasterLevel":
          res = @"Ga naar masterniveau";
          break;
        case "IDS_V_ToggleMasterLevel":
          res = @"Omschakelen naar masterniveau";
          break;
        // Toggle (Regeling) capitalises the word in parentheses, unlike Toggle (niveau); each
        // literal is returned exactly as written.
        case "IDS_V_ToggleRegulation":
          res = "Toggle (Regeling)";
          break;
        case "IDS_V_ToggleRegulationScaled":
          res = "Toggle (Regeling geschaald)";
          break;
        // Vergrendelen and ontgrendelen are the pair for suppressing and enabling motion
        // detection.
        case "IDS_V_SuppressPresenceDetection":
          res = @"Bewegingsdetectie vergrendelen";
          break;
        case "IDS_V_EnablePresenceDetection":
          res = @"Bewegingsdetectie ontgrendelen";
          break;
        case "IDS_V_Default":
          res = @"Standaard";
          break;
        case "IDS_Tt_DeleteGroup":
          res = @"Groep verwijderen";
          break;
        // Keys without the IDS_ prefix are matched like all the others. Nothing here adds or
        // strips a prefix, so the caller must pass SerialNumberInvalid exactly as written.
        case "SerialNumberInvalid":
          res = @"Serienummer ongeldig";
          break;
        case "WriteConfiguration":
          res = @"Fout bij het schrijven van configuratie";
          break;
        case "IDS_Tt_DeleteRegion":
          res = @"Zone verwijderen";
          break;
        case "IDS_P_TitleCoupler":
          res = @"Titel Coupler";
          break;
        case "IDS_P_VisibleCouplerTree":
          res = @"Coupler in de boom";
          break;
        // The three visibility texts name the options input only, coupler only, and both.
        case "IDS_VisibleAsInput":
          res = @"Alleen invoer";
          break;
        case "IDS_VisibleAsCoupler":
          res = @"Alleen Coupler";
          break;
        case "IDS_VisibleAsInputAndCoupler":
          res = @"Ingang en Coupler";
          break;
        case "IDS_N_UdpSenderSensorValue":
          res = "Sensorwaarde monitoren";
          break;
        case "IDS_T_OutputUdpSensorValue":
          res = "Sensorwaarde";
          break;
        case "IDS_B_BlinkStart":
          res = @"Beginnen met knipperen";
          break;
        // IDS_B_Cancel returns Annuleren and IDS_B_Close returns Afsluiten; neither shares its
        // text with IDS_Cancel.
        case "IDS_B_Cancel":
          res = @"Annuleren";
          break;
        case "IDS_B_Close":
          res = @"Afsluiten";
          break;
        // IDS_B_Ok and IDS_OK differ in the case of the k, so under ordinal matching they are
        // different keys, and both return OK.
        case "IDS_B_Ok":
          res = @"OK";
          break;
        case "IDS_B_Stop":
          res = @"Stop";
          break;
        case "IDS_M_AddDevices":
          res = @"Apparaten toevoegen";
          break;
        case "IDS_L_CheckLampFailure":
          res = @"Controle op lampfouten";
          break;
        // IDS_M_Remove also returns Verwijderen, alongside the other keys that share this text.
        case "IDS_M_Delete":
          res = @"Verwijderen";
          break;
        case "IDS_M_DeleteUnusedGroups":
          res = @"Alle niet gebruikte groepen verwijderen";
          break;
        case "IDS_M_LocateDevices":
          res = @"Apparaten lokaliseren";
          break;
        case "IDS_M_MakeGroups":
          res = @"Groepen maken";
          break;
        case "IDS_M_MakeGroupUnusedGears":
          res = @"Groep maken voor alle ongebruikte voorschakelapparaten";
          break;
        case "IDS_M_Remove":
          res = @"Verwijderen";
          break;
        case "IDS_M_RemoveUnused":
          res = @"Alle niet-gebruikte apparaten verwijderen";
          break;
        case "IDS_M_SearchDevices":
          res = @"DALI-apparaten zoeken";
          break;
        case "IDS_M_Sort":
          res = @"Sorteer alfabetisch";
          break;
        // These Q_ texts end in a full stop and state what will happen rather than asking.
        case "IDS_Q_FunctionDelete":
          res = @"De functie wordt verwijderd.";
          break;
        case "IDS_L_AllPorts":
          res = @"Alle poorten";
          break;
        case "IDS_L_BlinkSpeed":
          res = @"Knipper interval";
          break;
        case "IDS_L_DeviceName":
          res = @"Apparaatnaam";
          break;
        case "IDS_L_DeviceToAction":
          res = @"Actie";
          break;
        case "IDS_L_DeviceToLocate":
          res = @"Apparaten om te lokaliseren";
          break;
        case "IDS_L_Filter":
          res = @"Filter";
          break;
        case "IDS_L_FilterZone":
          res = @"Zones filteren";
          break;
        case "IDS_L_Group":
          res = @"Groep";
          break;
        case "IDS_L_Merge":
          res = @"Samenvoegen";
          break;
        case "IDS_L_Rename":
          res = @"Hernoemen";
          break;
        case "IDS_L_Rgb":
          res = @"RGB";
          break;
        case "IDS_L_TunableWhite":
          res = @"Tunable White";
          break;
        // s is the one-letter unit, while the fade texts write their unit as s after a space.
        case "IDS_L_SecondsUnits":
          res = @"s";
          break;
        case "IDS_L_Coupler":
          res = @"Coupler";
          break;
        case "IDS_L_Input":
          res = @"Invoer";
          break;
        case "IDS_L_InputButton":
          res = @"Knop";
          break;
        case "IDS_L_InputLight":
          res = @"Lichtsensor";
          break;
        case "IDS_L_InputMovement":
          res = @"Bewegingssensor";
          break;
        case "IDS_L_OriginalDevice":
          res = @"Origineel apparaat";
          break;
        case "IDS_L_ReplaceDevice":
          res = @"Apparaat vervangen";
          break;
        case "IDS_P_UsedInGroup":
          res = @"Gebruikt in groep";
          break;
        case "IDS_P_UsedInRegion":
          res = @"Gebruikt in zone";
          break;
        case "IDS_LP_ActionMapping":
          res = @"Grafische voorstelling";
          break;
        case "IDS_LP_DeviceCheck":
          res = @"Apparaat test";
          break;
        case "IDS_L_Property":
          res = @"Eigenschappen";
          break;
        case "IDS_LP_Region":
          res = @"Zones presentatie";
          break;
        case "IDS_LP_ReportHtml":
          res = @"Report";
          break;
        case "IDS_LP_Scenes":
          res = @"Scène";
          break;
        case "IDS_LP_Statistic":
          res = @"DALI resource-status";
          break;
        case "IDS_LP_Tree":
          res = @"Boom";
          break;
        case "IDS_B_SelectByEvent":
          res = @"Selecteer op evenement";
          break;
        // IDS_M_About and IDS_About both return Over, and IDS_M_Language and IDS_Language both
        // return Taal.
        case "IDS_M_About":
          res = @"Over";
          break;
        case "IDS_M_ClockSet":
          res = @"Stel de datum en tijd in van de DALI Professional";
          break;
        case "IDS_M_Connect":
          res = @"Verbinden";
          break;
        case "IDS_M_Disconnect":
          res = @"Loskoppelen";
          break;
        case "IDS_M_Language":
          res = @"Taal";
          break;
        case "IDS_M_PasswordLan":
          res = @"Wachtwoord instellen";
          break;
        case "IDS_M_PasswordSet":
          res = @"Controller wachtwoord";
          break;
        case "IDS_M_PanelSet":
          res = @"Panelen";
          break;
        case "IDS_M_PanelReset":
          res = @"Reset layout";
          break;
        case "IDS_M_PlugPlayMode":
          // The doubled ampersand works the same way as in IDS_PlugAndPlay: with mnemonic
          // processing on, one & is displayed.
          res = @"Zet de controller in Plug && Play modus";
          break;
        case "IDS_M_ProjectDownload":
          res = @"Download Configuratie van SYROVIO DALI PROFESSIONAL Controller";
          break;
        case "IDS_M_ProjectNew":
          res = @"Nieuw project";
          break;
        case "IDS_M_ProjectOpen":
          res = @"Open";
          break;
        case "IDS_M_ProjectResent":
          res = @"Recente bestanden";
          break;
        case "IDS_M_ProjectSave":
          res = @"Opslaan";
          break;
        case "IDS_M_ProjectSaveAs":
          res = @"Opslaan als";
          break;
        case "IDS_M_Tools":
          res = @"Tools";
          break;
        case "IDS_M_Upload":
          res = @"Upload naar Controller";
          break;
        case "IDS_LP_DeviceSearch":
          res = @"Apparaat zoeken";
          break;
        case "IDS_LP_LocalisationInput":
          res = @"Lokalisatie Coupler";
          break;
        case "IDS_LP_LocalisationGear":
          res = @"Lokalisatie ECG";
          break;
        case "IDS_L_LightSensorInRegulation":
          res = @"Lichtsensoren in regelingen";
          break;
        case "IDS_L_PirInFunction":
          res = @"Bewegingssensoren in Functies";
          break;
        // Port letters appear in several key families, spelled differently: IDS_L_Port_A has an
        // underscore, IDS_P_DaliVoltagePortA has none. A key built from a port letter must follow
        // the spelling of its own family.
        case "IDS_L_Port_A":
          res = @"Poort A";
          break;
        case "IDS_L_Port_B":
          res = @"Poort B";
          break;
        case "IDS_L_Port_C":
          res = @"Poort C";
          break;
        case "IDS_L_Port_D":
          res = @"Poort D";
          break;
        case "IDS_L_Total":
          res = @"Totaal";
          break;
        case "IDS_L_Value":
          res = @"Waarde";
          break;
        case "IDS_P_LanPassword":
          res = @"LAN-wachtwoord";
          break;
        case "IDS_Tt_ChangeLanParameter":
          res = @"LAN-parameters wijzigen";
          break;
        case "IDS_L_DhcpEnable":
          res = @"DHCP inschakelen";
          break;
        case "IDS_L_DhcpDisable":
          res = @"DHCP uitschakelen";
          break;
        case "IDS_L_LanProperies":
          res = @"LAN-eigenschappen";
          break;
        // IDS_I_BatteryDisabled reports the outcome of this action with the words nu
        // uitgeschakeld.
        case "IDS_M_DisableBattery":
          res = @"Schakel de batterij van de realtimeklok uit";
          break;
        case "IDS_L_GlobalSetting":
          res = @"Algemene instellingen";
          break;
        case "IDS_L_Project":
          res = @"Project";
          break;
        case "IDS_B_LanBlinkStart":
          res = @"Apparaat laten knipperen";
          break;
        case "IDS_B_LanBlinkStop":
          res = @"Stop knipperen";
          break;
        case "IDS_L_SearchController":
          res = @"Zoek de controller";
          break;
        case "IDS_L_UseLan":
          res = @"LAN gebruiken";
          break;
        case "IDS_L_NoDeviceExisting":
          res = @"Geen apparaat aanwezig";
          break;
        case "IDS_L_NumberOfDevices":
          // The count goes inside the brackets, so an argument of 3 gives Aantal apparaten (3).
          res = @"Aantal apparaten ({0})";
          break;
        case "IDS_L_LastConfiguration":
          res = @"Laatste configuratie";
          break;
        case "IDS_P_DaliVoltagePortA":
          res = @"DALI-spanningspoort A";
          break;
        case "IDS_P_DaliVoltagePortB":
          res = @"DALI-spanningspoort B";
          break;
        case "IDS_P_DaliVoltagePortC":
          res = @"DALI-spanningspoort C";
          break;
        case "IDS_P_DaliVoltagePortD":
          res = @"DALI-spanningspoort D";
          break;
        case "IDS_I_CouplerNotExisiting":
          res = @"Coupler niet aanwezig";
          break;
        // The progress texts Identificatie van de Coupler... and Eigenschappen identificatie...
        // end in three full stops that are part of the string.
        case "IDS_I_CouplerIdentification":
          res = @"Identificatie van de Coupler...";
          break;
        case "IDS_I_PropertyIdentification":
          res = @"Eigenschappen identificatie...";
          break;
        case "IDS_I_CouplerSearchError":
          res = @"Fout bij zoeken naar Coupler";
          break;
        case "IDS_I_SearchCoupler":
          res = @"Zoeken en adresseren voor Coupler";
          break;
        case "IDS_I_SearchGear":
          res = @"Zoeken en adresseren voor ballasten...";
          break;
        case "IDS_I_SearchNotPossible":
          res = @"Zoeken niet mogelijk";
          break;
        case "IDS_I_GearIdentification":
          res = @"Ballast identificatie...";
          break;
        case "IDS_I_GearNotExisiting":
          res = @"Ballast bestaat niet";
          break;
        case "IDS_I_GearSearchError":
          res = @"Fout tijdens het zoeken naar ECG";
          break;
        case "IDS_I_SearchFinish":
          res = @"Zoekopdracht voltooid";
          break;
        case "IDS_I_NoDeviceInfo":
          res = @"Geen apparaatinformatie";
          break;
        case "IDS_L_DeviceClass":
          res = @"Apparaatklasse";
          break;
        case "IDS_L_Overview":
          res = @"Overzicht";
          break;
        case "IDS_P_PlugPlayType":
          res = @"Input device type";
          break;
        case "IDS_I_ConnectedTo":
          // {0} is what the connection is made to; the placeholder closes the sentence.
          res = @"Verbonden met {0}";
          break;
        case "IDS_B_GoOn":
          res = @"Ga verder";
          break;
        case "IDS_I_ConnectionClosed":
          res = @"Verbinding beëindigd";
          break;
        // In bedrijf and Stop label the running and stopped states.
        case "IDS_L_Run":
          res = @"In bedrijf";
          break;
        case "IDS_L_Stop":
          res = @"Stop";
          break;
        // Geen DALI spanning is returned alike by IDS_I_NoDaliVoltage and IDS_DALI_Voltage_No.
        case "IDS_I_NoLineVoltage":
          res = @"Geen lijnspanning";
          break;
        case "IDS_I_NoDaliVoltage":
          res = @"Geen DALI spanning";
          break;
        case "IDS_B_SimulateButton":
          res = @"Simuleer een knop";
          break;
        case "IDS_L_FunctionToGroup":
          res = @"Functie voor groepen";
          break;
        case "IDS_M_OnlyNetworking":
          res = @"Netwerken";
          break;
        case "IDS_M_OnlyTouchPanel":
          res = @"Touch panel";
          break;
        case "IDS_M_TouchPanelNetworking":
          res = @"Touch panel en netwerken";
          break;
        case "IDS_M_AddVirtualGear":
          res = @"Virtuele ballast";
          break;
        case "IDS_L_SingleGear":
          res = @"Enkelvoudige ECG";
          break;
        case "IDS_L_CombinedGead":
          res = @"Ballast combinatie";
          break;
        case "IDS_L_LeadingLevel":
          res = @"Master light";
          break;
        case "IDS_L_InputSliderLevel":
          res = @"Schuifniveau";
          break;
        case "IDS_L_InputSliderTunableWhite":
          res = @"Schuifregelaar tunable white";
          break;
        case "IDS_L_Buttoncoupler":
          res = @"Knop Coupler";
          break;
        case "IDS_L_RtcEvent":
          res = @"Tijd gebeurtenis";
          break;
        case "IDS_L_RtcMake":
          res = @"Timer maken";
          break;
        case "IDS_L_RtcSwitch":
          res = @"Tijd schakelaar";
          break;
        case "IDS_L_SensorCoupler":
          res = @"Sensor coupler";
          break;
        case "IDS_L_UserProfil":
          res = @"Gebruikersprofiel";
          break;
        case "IDS_L_UserProfilMake":
          res = @"Gebruikersprofiel toevoegen";
          break;
        case "IDS_L_UserProfilDeleteAll":
          res = @"Alle gebruikersprofielen verwijderen";
          break;
        case "IDS_L_NoGear":
          res = @"Geen ballast";
          break;
        case "IDS_N_Network":
          res = @"Netwerk";
          break;
        case "IDS_M_AddDevicesToRegion":
          res = @"Apparaten toevoegen aan zone";
          break;
        case "IDS_M_CopyToNewRegion":
          res = @"Kopiëren in nieuwe zone";
          break;
        case "IDS_M_CopyToOtherRegion":
          res = @"Kopiëren in andere zone";
          break;
        case "IDS_M_CopyToThisRegion":
          res = @"Kopiëren in deze zone";
          break;
        case "IDS_M_MoveToOtherRegion":
          res = @"Verplaatsen naar andere zone";
          break;
        case "IDS_L_CheckDevices":
          res = @"Apparaten controleren";
          break;
        case "IDS_L_Rroblem":
          res = @"Probleem";
          break;
        case "IDS_L_RroblemGear":
          res = @"Ballast problemen";
          break;
        case "IDS_L_Used":
          res = @"Toegepast";
          break;
        // Two parts, the check result and the next step, are joined by a hyphen and returned as
        // one string.
        case "IDS_I_ConnectionOkStartUpload":
          res = @"Configuratie oké - upload kan worden gestart.";
          break;
        case "IDS_I_DoCheckDevice":
          res = @"Apparaatgegevens niet compleet - start het zoeken naar apparaten.";
          break;
        case "IDS_I_Finish":
          res = @"Klaar";
          break;
        case "IDS_I_StartConfiguration":
          res = @"Configuratie wordt gestart";
          break;
        // Each of the eight cancel reasons carries the prefix Annuleren - in its own literal. The
        // prefix is not added here, so changing it means editing every one of these texts.
        case "IDS_E_CancelMake":
          res = @"Annuleren - Fout in configuratie-build";
          break;
        case "IDS_E_CancelCompile":
          res = @"Annuleren - Fout in configuratie-build (code)";
          break;
        case "IDS_E_CancelToMatchConnection":
          res = @"Annuleren - Meer dan 1 verbinding met het apparaat";
          break;
        case "IDS_E_CancelNoStart":
          res = @"Annuleren - Apparaat kan niet worden gestart";
          break;
        case "IDS_E_CancelNoStop":
          res = @"Annuleren - Apparaat kan niet worden gestopt";
          break;
        case "IDS_E_CancelRemoveUsb":
          res = @"Annuleren - Verwijder de USB-kabel";
          break;
        case "IDS_E_CancelVersion":
          res = @"Annuleren - Apparaatversie niet gevonden";
          break;
        case "IDS_E_CancelWriteConfig":
          res = @"Annuleren - Fout bij opslaan van de configuratie";
          break;
        case "IDS_L_ConfigurationMemory":
          res = @"Configuratie geheugen";
          break;
        case "IDS_L_EventListen":
          res = @"Gebeurtenis lijsten";
          break;
        case "IDS_L_Missing":
          res = @"Ontbreekt";
          break;
        case "IDS_L_ProblemConfig":
          res = @"Configuratie probleem";
          break;
        case "IDS_L_RroblemCoupler":
          res = @"Coupler problemen";
          break;
        case "IDS_L_ProjectFileMemory":
          res = @"Project-bestandsgeheugen";
          break;
        case "IDS_L_RelatedDevices":
          res = @"Gerelateerde apparaten";
          break;
        case "IDS_L_ResourceUsing":
          res = @"Gebruik van hulpbronnen";
          break;
        case "IDS_L_Steps":
          res = @"Stappen";
          break;
        case "IDS_L_TransmitConfiguration":
          res = @"Configuratie verzenden";
          break;
        // Aanhoudende and Volatile name the two kinds of variable memory, with Volatile left in
        // English.
        case "IDS_L_VariablePersistente":
          res = @"Aanhoudende variabelen";
          break;
        case "IDS_L_VariableVolatile":
          res = @"Volatile variabelen";
          break;
        case "IDS_L_Virtual":
          res = @"Virtueel";
          break;
        case "IDS_P_FeedbackEnable":
          res = @"Feedback inschakelen";
          break;
        case "IDS_M_LightLevelMonitor":
          res = @"Lichtsensor monitor";
          break;
        // The question mark is part of the text; the table holds no separate question form.
        case "IDS_L_StoreChangeData":
          res = @"Gewijzigde gegevens opslaan?";
          break;
        case "IDS_B_FirmwareUpdate":
          res = @"Firmware update";
          break;
        case "IDS_M_CheckLanFunction":
          res = @"LAN-functionaliteit controleren";
          break;
        case "IDS_M_ImportFromLan":
          res = @"Importeren van andere apparaten via LAN";
          break;
        case "IDS_M_MakeConnection":
          res = @"Maak verbinding met een ander DALI Professional-apparaat";
          break;
        case "IDS_L_Userprofiles":
          res = @"Gebruikersprofielen";
          break;
        case "IDS_M_DeleteUnusedRegions":
          res = @"Ongebruikte zones verwijderen";
          break;
        case "IDS_E_KnxOutputNotConfigured":
          res = @"KNX-uitgang niet voldoende geconfigureerd";
          break;
        case "IDS_L_AllRegions":
          res = @"Alle zones";
          break;
        case "IDS_L_KnxInputs":
          res = @"KNX-ingangen";
          break;
        case "IDS_L_KnxOutputs":
          res = @"KNX-uitgangen";
          break;
        case "IDS_B_AllLampsOn":
          res = @"Alle lampen aan";
          break;
        case "IDS_B_ScanAgain":
          res = @"Scan opnieuw";
          break;
        case "IDS_C_Debug":
          res = @"Debuggen";
          break;
        case "IDS_P_DebugEventListName":
          res = @"Gebeurtenis lijst";
          break;
        case "IDS_P_DebugVariableArray":
          res = @"Variabele reeks";
          break;
        case "IDS_I_NoFailureDetected":
          res = @"Geen storing gedetecteerd";
          break;
        case "IDS_I_BatteryDisabled":
          res = @"Realtime klok batterij nu uitgeschakeld";
          break;
        case "IDS_T_KnxOutputLight":
          res = @"KNX-licht";
          break;
        case "IDS_B_Blink":
          res = @"Knipperen";
          break;
        // Niveau? is a one-word question used as a label, and its question mark is literal.
        case "IDS_B_QueryLevel":
          res = @"Niveau?";
          break;
        case "IDS_P_DebugVariableArraySetPoint":
          res = @"Instelpunt variabele reeks";
          break;
        case "IDS_Q_GroupDelete":
          res = @"De groep wordt verwijderd.";
          break;
        case "IDS_L_ChangeToButton":
          res = @"Wijzig naar drukknop";
          break;
        case "IDS_L_ChangeToSwitch":
          res = @"Wijzig naar schakelaar";
          break;
        case "IDS_T_LeadingLevel":
          res = @"Master level";
          break;
        case "IDS_M_DeleteUnusedDevices":
          res = @"Ongebruikte apparaten verwijderen";
          break;
        case "IDS_C_Connection":
          res = @"Verbinding";
          break;
        case "IDS_P_DaliPro":
          res = @"DALI Professional";
          break;
        case "IDS_P_Guid":
          res = @"GUID";
          break;
        case "IDS_P_External":
          res = @"Extern";
          break;
        case "IDS_P_ConnectionList":
          res = @"Verbindingen";
          break;
        case "IDS_E_DeviceAlreadyConnectedAsOutput":
          res = @"Toestel reeds aangesloten als uitgang";
          break;
        case "IDS_E_DeviceAlreadyUsed":
          res = @"Apparaat al in gebruik";
          break;
        case "IDS_E_DeviceAlreadyUsedInColor":
          res = @"Apparaat wordt reeds gebruikt in kleurentoepassing";
          break;
        case "IDS_E_NoDeviceSelected":
          res = @"Geen apparaat geselecteerd";
          break;
        case "IDS_L_ConnectionMake":
          res = @"Verbinding maken";
          break;
        case "IDS_L_SelectMasterGear":
          res = @"Selecteer Master ECG";
          break;
        case "IDS_N_ActionLeadingLevelInternLightList":
          res = @"Master Licht Intern";
          break;
        case "IDS_E_GearIsVirtual":
          res = @"ECG is virtueel";
          break;
        case "IDS_L_Lan_Inputs":
          res = @"LAN-ingangen";
          break;
        case "IDS_L_Lan_Outputs":
          res = @"LAN-uitgangen";
          break;
        case "IDS_N_AppActionButtonUdp":
          res = @"LAN-zend drukknop";
          break;
        case "IDS_N_AppActionPirUdp":
          res = @"LAN-zend-bewegingsmelder";
          break;
        case "IDS_N_AppActionLightLevelUdp":
          res = @"LAN-zend-bewegingsmelder";
          break;
        case "IDS_N_AppActionSwitchUdp":
          res = @"LAN-zend-Schakelaar";
          break;
        case "IDS_M_ReplaceDaliUnit":
          res = @"Vervang controller";
          break;
        case "IDS_P_LightAutoOnEnabled":
          res = @"Licht kan automatisch aan gaan";
          break;
        // The minimum of two is literal text in brackets; nothing here checks a device count.
        case "IDS_E_CheckMulticastNotEnougtDevices":
          res = @"Niet genoeg apparaten gevonden (minimaal 2).";
          break;
        case "IDS_L_Check":
          res = @"Controleren...";
          break;
        case "IDS_L_CheckCheckMulticast":
          res = @"Controleer Multicast";
          break;
        case "IDS_L_Monitor":
          res = @"Monitor";
          break;
        case "IDS_L_PC_Tool":
          res = @"PC (Tool)";
          break;
        case "IDS_L_Query":
          res = @"Actieve zoekopdracht";
          break;
        case "IDS_L_Send_Receive":
          // This is a regular string, not an @ string, so \\ yields one backslash and the user
          // sees Verzenden \ Ontvangen. Rewritten as an @ string, the text would need a single
          // backslash instead.
          res = "Verzenden \\ Ontvangen";
          break;
        case "IDS_L_ShowOnlyUsedDevices":
          res = @"Toon alleen gebruikte apparaten";
          break;
        case "IDS_L_FunctionsAndZones":
          res = @"Functies en zones";
          break;
        case "IDS_L_NoFunctionExisting":
          res = @"Geen bestaande functies";
          break;
        case "IDS_L_NoZoneExisting":
          res = @"Geen bestaande zones";
          break;
        case "IDS_L_Output":
          res = @"Uitgang:";
          break;
        case "IDS_L_For":
          // A single lower-case preposition. Together with IDS_Z_Only and IDS_Z_And, it supplies
          // pieces of a sentence rather than whole labels.
          res = @"voor";
          break;
        case "IDS_L_Function":
          res = @"Functie";
          break;
        case "IDS_L_BallastProperties":
          res = @"Ballast eigenschappen";
          break;
        case "IDS_L_BallastStatistic":
          res = @"ECG statistiek";
          break;
        case "IDS_L_Manufacture":
          res = @"Fabrikant-ID";
          break;
        case "IDS_L_NumberOfGearTypes":
          res = @"Aantal verschillende ballasttypes";
          break;
        case "IDS_L_PartSyrovioGear":
          res = @"Aandeel SYROVIO ballasten";
          break;
        case "IDS_L_VirtualGear":
          res = @"Virtuele ballast";
          break;
        case "IDS_L_BallastKonfiguration":
          res = @"Ballast configuratie";
          break;
        case "IDS_L_CouplerProperties":
          res = @"Eigenschappen Coupler";
          break;
        case "IDS_L_CouplerStatistic":
          res = @"Coupler statistiek";
          break;
        // The two texts differ only in uit or in at the end.
        case "IDS_L_OtherLightOff":
          res = @"Schakel al het andere licht uit";
          break;
        case "IDS_L_OtherLightOn":
          res = @"Schakel al het andere licht in";
          break;
        case "IDS_P_UseInMixLight":
          res = @"Gebruik in mixlicht";
          break;
        case "IDS_P_ChangeLevel":
          res = @"Niveau wijzigen";
          break;
        case "IDS_V_StartEffect":
          res = @"Start effect";
          break;
        case "IDS_V_StopEffect":
          res = @"Stop effect";
          break;
        case "IDS_P_VisibleLanNet":
          res = @"LAN-interconnectiviteit";
          break;
        case "IDS_L_Lan_App":
          res = @"App-configurator";
          break;
        case "IDS_L_Lan_Ne":
          res = @"LAN-crosslinking";
          break;
        case "IDS_P_UpdateLevel":
          res = @"Update niveau";
          break;
        case "IDS_N_ActionPirRelay":
          res = @"Bewegingsdetectie";
          break;
        case "IDS_M_NewGroup":
          res = @"Nieuwe groep";
          break;
        case "IDS_M_RemoveFromFunction":
          res = @"Uit functie verwijderen";
          break;
        case "IDS_M_RemoveFromGroup":
          res = @"Verwijderen uit de groep";
          break;
        case "IDS_N_ActionEffectLight":
          res = @"Effect speciaal";
          break;
        // IDS_P_OnlyMinutes and IDS_P_Minute differ: Alleen minuten is a restriction, Minuut a
        // unit.
        case "IDS_P_OnlyMinutes":
          res = @"Alleen minuten";
          break;
        case "IDS_P_Minute":
          res = @"Minuut";
          break;
        case "IDS_P_Order":
          res = @"Volgorde";
          break;
        case "IDS_P_Type":
          res = @"Type";
          break;
        case "IDS_E_ConnectionNotPossible":
          res = @"Verbinding niet mogelijk";
          break;
        case "IDS_E_ConnectionExisting":
          res = @"Verbinding bestaat al";
          break;
        case "IDS_E_NoPowerSearch":
          res = @"Geen lijnspanning. Apparaat zoeken niet mogelijk.";
          break;
        case "IDS_N_ActionButtonRelay":
          res = @"Knop relais";
          break;
        case "IDS_N_ActionTwilightConditionRelay":
          res = @"Schemeringstoestand";
          break;
        case "IDS_P_TwiligtConnection":
          res = @"Schemerschakelaar Aansluiting";
          break;
        // IDS_V_On and IDS_On both return Aan.
        case "IDS_V_On":
          res = @"Aan";
          break;
        case "IDS_V_Unchange":
          res = @"Zonder verandering";
          break;
        case "IDS_C_Feature":
          res = @"Kenmerken";
          break;
        case "IDS_P_ExtemdedLog":
          res = @"Uitgebreide logfunctie";
          break;
        case "IDS_P_VisibleTunableWhite":
          res = @"Tunable White";
          break;
        case "IDS_P_VisibleRgb":
          res = @"RGB";
          break;
        case "IDS_M_ShowFeature":
          res = @"Functie-instellingen";
          break;
        case "IDS_L_DaylightSimulation":
          res = @"Lichtprofiel";
          break;
        case "IDS_L_Effect":
          res = @"Effect";
          break;
        case "IDS_P_LinearDimmingCurve":
          res = @"Lineaire dimcurve";
          break;
        case "IDS_P_SupportUdpFedback":
          res = @"Toon status";
          break;
        case "IDS_P_CalibrateSensorValue":
          res = @"Sensorkalibratiewaarde:";
          break;
        case "IDS_V_ToggleEffect":
          res = @"Status van effect wisselen";
          break;
        case "IDS_V_Enable":
          res = @"Inschakelen";
          break;
        case "IDS_V_Disable":
          res = @"Uitschakelen";
          break;
        case "IDS_P_SequenceExclusive":
          res = @"Exclusief uitvoeren";
          break;
        case "IDS_M_VirtualSetInactive":
          res = @"Zet alle virtuele apparaten op inactief";
          break;
        case "IDS_L_NumberOfGear":
          res = @"Aantal voorschakelapparaten";
          break;
        case "IDS_P_InRegionVisible":
          res = @"In zones zichtbaar";
          break;
        case "IDS_P_LastUsedVersion":
          res = @"Laatst gebruikte versie";
          break;
        case "IDS_P_LightCanGoOff":
          res = @"Licht uitschakelen";
          break;
        case "IDS_P_AlternativeLightValue":
          res = @"Alternatief lichtniveau";
          break;
        case "IDS_N_InputEffectDayLightSimulation":
          res = @"Lichtprofiel data";
          break;
        case "IDS_N_InputEffectRgb":
          res = @"RGB-reeks gegevens";
          break;
        case "IDS_P_PowerOnAutostart":
          res = @"Automatisch starten bij inschakelen";
          break;
        case "IDS_V_GoToColourDoubleLight":
          res = @"Kleur dubbel licht";
          break;
        case "IDS_V_GoToColourTemperatureAndLevel":
          res = @"Ga naar niveau en kleurtemperatuur";
          break;
        case "IDS_N_ActionEffectRgb":
          res = @"RGB-reeksen";
          break;
        case "IDS_N_ActionEffectDayLightSimulation":
          res = @"Lichtprofiel";
          break;
        case "IDS_L_InputLeadingLevel":
          res = @"Lichtniveau op afstand";
          break;
        case "IDS_L_InputSliderRgb":
          res = @"RGB-bediening";
          break;
        case "IDS_C_Feedback":
          res = @"Feedback";
          break;
        // The broadcast port keys put an underscore before the letter, IDS_P_BroadcastEvgPort_A to
        // _D, and the letter passes into the text unchanged.
        case "IDS_P_BroadcastEvgPort_A":
          res = @"Broadcast ECG-poort A";
          break;
        case "IDS_P_BroadcastEvgPort_B":
          res = @"Broadcast ECG-poort B";
          break;
        case "IDS_P_BroadcastEvgPort_C":
          res = @"Broadcast ECG-poort C";
          break;
        case "IDS_P_BroadcastEvgPort_D":
          res = @"Broadcast ECG-poort D";
          break;
        // The parenthesis names the kind of press the delay applies to and is part of the text.
        case "IDS_P_DelayedAction":
          res = @"Vertraagde actie (kort indrukken)";
          break;
        case "IDS_P_Feedback":
          res = @"Feedback";
          break;
        case "IDS_P_ButtonMode":
          res = @"Knop modus";
          break;
        case "IDS_P_MoodSize":
          res = @"Aantal lichtprofielen";
          break;
        case "IDS_P_EffectMood":
          res = @"Lichtprofiel";
          break;
        case "IDS_V_Mood_A":
          // Mood labels are the bare letter from the key, with no Dutch word around it. The
          // Lichtprofiel A to O entries use the same letters, so the letter in a profile text and
          // its mood label correspond.
          res = @"A";
          break;
        case "IDS_V_Mood_B":
          res = @"B";
          break;
        case "IDS_V_Mood_C":
          res = @"C";
          break;
        case "IDS_T_ComTypeRegulationParameter":
          res = @"Regeling parameter:";
          break;
        case "IDS_C_Calibration":
          res = @"Kalibratie";
          break;
        case "IDS_ReferenceRegulationValue":
          res = @"Regelwaarde:";
          break;
        case "IDS_P_ReferenceRegulationParameter":
          res = @"Regelparameter:";
          break;
        case "IDS_V_StopSequenceIfLightOff":
          res = @"Stop als het licht uit is";
          break;
        case "IDS_V_StopSequenceIfLightOn":
          res = @"Stop als het licht aan is";
          break;
        // IDS_I_NoCalibration returns Geen kalibratie and IDS_E_NoCalibration returns Regeling
        // niet gekalibreerd, so the info and error keys are worded differently.
        case "IDS_I_NoCalibration":
          res = @"Geen kalibratie";
          break;
        case "IDS_P_TitleSubCoupler":
          res = @"Titel Sub-Coupler";
          break;
        case "IDS_P_BroadcastPort":
          res = @"Broadcast Port";
          break;
        case "IDS_M_SelectDevices":
          res = @"Selecteer apparaten";
          break;
        case "IDS_L_Mood":
          res = @"Lichtprofiel";
          break;
        case "IDS_L_ControlsInZones":
          res = @"Zichtbaarheid van bedieningselementen in zones";
          break;
        case "IDS_L_ExternApplication":
          res = @"Externe toepassing";
          break;
        case "IDS_L_InternDaliPro":
          res = @"Intern";
          break;
        case "IDS_L_ErrorReport":
          res = @"Foutenrapport";
          break;
        case "IDS_L_ErrorAndWarnings":
          res = @"Fout en waarschuwingen";
          break;
        case "IDS_L_SensorCalibration":
          res = @"Sensorkalibratie";
          break;
        // IDS_V_SensorCalibration and IDS_L_SensorCalibration both return Sensorkalibratie.
        case "IDS_V_SensorCalibration":
          res = @"Sensorkalibratie";
          break;
        case "IDS_B_LoadFirmwareFile":
          res = @"Firmwarebestand laden";
          break;
        case "IDS_B_StartUpdate":
          res = @"Start update";
          break;
        // The parenthesis states the condition under which lamps come on. IDS_L_AfterUploadLightOn
        // uses the same bracketed condition.
        case "IDS_L_AfterUpdateLightOn":
          res = @"Na update gaan lampen aan (afhankelijk van ECG-configuratie)";
          break;
        case "IDS_L_NoFileLoad":
          res = @"Geen bestand geladen";
          break;
        // The reset texts keep short addresses in English inside the Dutch sentence.
        case "IDS_L_ResetGearParameter":
          res = @"Reset alle ECG parameters";
          break;
        case "IDS_L_ResetGearAddress":
          res = @"Reset alle short addresses";
          break;
        case "IDS_L_ResetCoupler":
          res = @"Reset alle short addresses en parameters van de Coupler";
          break;
        // Starts in lower case, so it reads as the end of a sentence begun elsewhere.
        case "IDS_L_IncludeInTool":
          res = @"inbegrepen in de tool";
          break;
        case "IDS_E_OverflowLightOn":
          res = @"Sensoroverloop met licht aan";
          break;
        case "IDS_E_ReduceSensorValue":
          // The percent sign is literal text after the placeholder, so the caller supplies the
          // bare number. For example, 80 gives onder 80%.
          res = @"Wijzig de sensorpositie om de sensorwaarde te verlagen tot onder {0}%";
          break;
        case "IDS_P_PirTimerEnabled":
          res = @"Timer voor bewegingsvertraging";
          break;
        case "IDS_C_MovementDetection":
          res = @"Bewegingsdetectie";
          break;
        case "IDS_C_MovementDetectionSwitchOn":
          res = @"Inschakelen - Bewegingsdetectie";
          break;
        case "IDS_C_MovementDetectionSwitchOff":
          res = @"Uitschakelen - Bewegingsdetectie";
          break;
        case "IDS_Tt_SensorCalibration":
          res = @"Kalibreer de sensoren";
          break;
        case "IDS_E_DeviceTypeSwitchConnected":
          res = @"Alleen device type Switch aangesloten";
          break;
        case "IDS_E_OverflowLightOff":
          res = @"Overloop met licht uit";
          break;
        case "IDS_E_VirtualDevices":
          res = @"Virtuele apparaten";
          break;
        // The measurement and result texts pair off by light off and light on, so Meting met licht
        // uit goes with Resultaat met licht uit.
        case "IDS_L_MeasurementWithLightOff":
          res = @"Meting met licht uit";
          break;
        case "IDS_L_MeasurementWithLightOn":
          res = @"Meting met licht aan";
          break;
        case "IDS_L_ResultLightOff":
          res = @"Resultaat met licht uit";
          break;
        case "IDS_L_ResultLightOn":
          res = @"Resultaat met licht aan";
          break;
        case "IDS_L_ResultSensorCalib":
          res = @"Resultaat sensor kalibratie waarde";
          break;
        case "IDS_L_WaitForLightMeasurement":
          res = @"Wacht op lichtmeting";
          break;
        case "IDS_L_StartTest":
          res = @"Test starten";
          break;
        case "IDS_L_SwitchPointOverview":
          res = @"Overzicht schakelpunten";
          break;
        case "IDS_P_LightOffDelay":
          res = @"Uitschakelvertraging";
          break;
        case "IDS_L_BallastAddresses":
          res = @"ECG short addresses";
          break;
        case "IDS_L_CouplerAddresses":
          res = @"Coupler short addresses";
          break;
        case "IDS_I_DoCheckCurrent":
          res = @"DALI-stroom te hoog - controleer de bedrading";
          break;
        case "IDS_L_DaliCurrent":
          res = @"DALI-stroom";
          break;
        case "IDS_L_DaliCurrentToHigh":
          res = @"DALI stroom te hoog";
          break;
        case "IDS_M_CaptureFromJalvono":
          res = @"Project is geïmporteerd. Maak verbinding met controller en voer het apparaat zoeken uit. Geïmporteerde functies moeten handmatig worden gecontroleerd.";
          break;
        case "IDS_M_CleanUpProject":
          res = @"Project opschonen";
          break;
        case "IDS_P_ReferenceLightValue":
          res = @"Referentie lichtwaarde:";
          break;
        case "IDS_P_ReferenceMode":
          res = @"Referentie modus";
          break;
        // These two values are the choices for IDS_P_ReferenceMode: an absolute sensor value, or
        // one relative to light output.
        case "IDS_V_ReferenceSensor":
          res = @"Absolute sensorwaarde";
          break;
        case "IDS_V_ReferenceLight":
          res = @"Ten opzichte van lichtopbrengst";
          break;
        // IDS_P_SwitchOffDelay and IDS_P_LightOffDelay both return Uitschakelvertraging.
        case "IDS_P_SwitchOnDelay":
          res = @"Inschakelvertraging";
          break;
        case "IDS_P_SwitchOffDelay":
          res = @"Uitschakelvertraging";
          break;
        case "IDS_P_IndependentOfPir":
          res = @"Onafhankelijk van bewegingsdetectie";
          break;
        case "IDS_M_RemoveUnusedVirtual":
          res = @"Alle niet gebruikte virtuele apparaten verwijderen";
          break;
        case "IDS_P_SensorCombination":
          res = @"Sensorcombinatie";
          break;
        // Gemiddelde waarde and Minimale waarde are the two options for combining sensors.
        case "IDS_V_AverageValue":
          res = @"Gemiddelde waarde";
          break;
        case "IDS_V_MinimalValue":
          res = @"Minimale waarde";
          break;
        case "IDS_L_AfterUploadLightOn":
          res = @"Na upload licht inschakelen (afhankelijk van ECG-configuratie)";
          break;
        case "IDS_M_OpenAsTemplate":
          res = @"Openen als sjabloon";
          break;
        case "IDS_I_CopyNotComplete":
          res = @"Kopie is mogelijk niet volledig";
          break;
        case "IDS_I_GearFromMixNotUsable":
          res = @"ECG van een combinatie kan niet apart worden gebruikt";
          break;
        case "IDS_I_LeveltMonitorAlreadyUsed":
          res = @"Level Monitor is al in gebruik";
          break;
        case "IDS_I_SetPlugPlay":
          // Same doubled-ampersand rule: with mnemonic processing on, the text displays as Plug &
          // Play.
          res = @"Controller is ingesteld op Plug && Play-modus";
          break;
        // This text has a single &. Where no mnemonic processing applies, it shows as written. In
        // a Windows Forms control that processes mnemonics, the single & is taken as an access-key
        // marker and not displayed.
        case "IDS_I_SetPlugPlayMotPossible":
          res = @"Controller naar Plug & Play-modus is niet mogelijk";
          break;
        case "IDS_I_UsedInOffsetGroup":
          res = @"Al gebruikt in een offsetgroep";
          break;
        case "IDS_E_PowerFailure":
          res = @"ECG-voeding is onderbroken";
          break;
        case "IDS_V_SetRegulationValue":
          res = @"Regelwaarde instellen";
          break;
        case "IDS_P_ViewVisible":
          res = @"Zichtbaar in";
          break;
        case "IDS_N_View":
          res = @"Weergave";
          break;
        case "IDS_N_ActionButtonSliderLightList":
          res = @"DIM Control";
          break;
        case "IDS_P_ShowOnlyEditDevies":
          res = @"Toon alleen bewerkte  apparaten.";
          break;
        case "IDS_P_BackgroundLight":
          res = @"Achtergrondverlichting";
          break;
        case "IDS_P_BlinkBackground":
          res = @"Achtergrondverlichting bij knipperen";
          break;
        case "IDS_P_QueryLampFailure":
          res = @"Lampfout opvragen";
          break;
        // The index in square brackets repeats the number from the key, so IDS_P_Feedback_2 gives
        // Feedback[2].
        case "IDS_P_Feedback_1":
          res = @"Feedback[1]";
          break;
        case "IDS_P_Feedback_2":
          res = @"Feedback[2]";
          break;
        case "IDS_N_ActionButtonSliderRgbLightList":
          res = @"RGB-bediening";
          break;
        case "IDS_N_ActionButtonSliderMiredLightList":
          res = @"Tunable White regeling";
          break;
        case "IDS_N_AppActionImpulsUdp":
          res = @"LAN-zendsignaal";
          break;
        case "IDS_P_Rgb":
          res = @"Kleur";
          break;
        case "IDS_P_Mode":
          res = @"Modus";
          break;
        case "IDS_P_PhysMinMired":
          // The same mired inversion applies to the physical limits: PhysMinMired is the highest
          // colour temperature the gear can produce.
          res = @"Fysieke maximale kleurtemperatuur";
          break;
        case "IDS_P_PhysMaxMired":
          // PhysMaxMired is the physical lowest colour temperature, for the same reciprocal reason
          // as the entry above.
          res = @"Fysieke minimale kleurtemperatuur";
          break;
        case "IDS_P_StepCount":
          res = @"Aantal stappen";
          break;
        case "IDS_I_OpenTemplate":
          res = @"Gebruik van een bestaand project als sjabloon voor een nieuw project.";
          break;
        case "IDS_I_NoBallastSelected":
          // The whole text, instruction included, is wrapped in parentheses that are returned with
          // it.
          res = @"(Selecteer ECG via setup-pictogram)";
          break;
        case "IDS_P_ShowNumericValue":
          res = @"Numerieke waarde van kleurtemperatuur tonen";
          break;
        case "IDS_M_MakeInZoneVisible":
          res = @"Apparaat toevoegen aan de huidige zone";
          break;
        case "IDS_P_SceneCount":
          res = @"Maximale scènes in functie";
          break;
        case "IDS_P_OffsetTime":
          res = @"Offset tijd";
          break;
        // Min and max map to before and after. MinLimit gives Beperking niet voor and MaxLimit
        // gives Beperking niet na, so a lower bound reads as not before and an upper bound as not
        // after. MinTime and MaxTime follow the same pairing without Beperking.
        case "IDS_P_MinLimit":
          res = @"Beperking niet voor";
          break;
        case "IDS_P_MaxLimit":
          res = @"Beperking niet na";
          break;
        case "IDS_P_MinTime":
          res = @"Niet voor";
          break;
        case "IDS_P_MaxTime":
          res = @"Niet na";
          break;
        // Inside the parentheses a slash joins colour and level, as in Toggle (kleur/niveau).
        case "IDS_V_ToggleColourAndLevel":
          res = "Toggle (kleur/niveau)";
          break;
        case "IDS_V_ToggleColourAndLastLevel":
          res = "Toggle (kleur/laatste niveau)";
          break;
        case "IDS_V_GoToColour":
          res = @"Ga naar kleur";
          break;
        case "IDS_V_GoToColourAndLevel":
          res = @"Ga naar kleur en niveau";
          break;
        case "IDS_V_ToggleColourTemperatureAndLevel":
          res = "Toggle (niveau/kleurtemperatuur)";
          break;
        case "IDS_V_ToggleColourTemperatureAndLastLevel":
          res = "Toggle (kleurtemperatuur/laatste niveau)";
          break;
        // Colour sequence moods A to D read RGB-reeks followed by the letter.
        // IDS_P_ColourSequenceSingle returns the same words without a letter.
        case "IDS_P_ColourSequenceMoodA":
          res = @"RGB-reeks A";
          break;
        case "IDS_P_ColourSequenceMoodB":
          res = @"RGB-reeks B";
          break;
        case "IDS_P_ColourSequenceMoodC":
          res = @"RGB-reeks C";
          break;
        case "IDS_P_ColourSequenceMoodD":
          res = @"RGB-reeks D";
          break;
        case "IDS_P_ColourSequenceSingle":
          res = @"RGB-reeks";
          break;
        // The daylight profile entries run from A to O, each returning Lichtprofiel and its
        // letter. IDS_P_DaylightSimulationSingle has no letter.
        case "IDS_P_DaylightSimulationSingle":
          res = @"Lichtprofiel";
          break;
        case "IDS_P_DaylightSimulationMoodA":
          res = @"Lichtprofiel A";
          break;
        case "IDS_P_DaylightSimulationMoodB":
          res = @"Lichtprofiel B";
          break;
        case "IDS_P_DaylightSimulationMoodC":
          res = @"Lichtprofiel C";
          break;
        case "IDS_P_DaylightSimulationMoodD":
          res = @"Lichtprofiel D";
          break;
        case "IDS_I_LanPasswordChanged":
          res = @"LAN-wachtwoord gewijzigd";
          break;
        case "IDS_I_LanPasswordNotChanged":
          res = @"Fout, LAN-wachtwoord kan niet worden gewijzigd";
          break;
        case "IDS_I_WrongPassword":
          res = @"Verkeerd wachtwoord";
          break;
        case "IDS_L_PasswordLanEnter":
          res = @"Voer LAN-wachtwoord in";
          break;
        // kleurtemp. is abbreviated with a full stop inside the text, as in the two Toggle texts
        // that follow.
        case "IDS_V_GoToLastLevelColour":
          res = @"Ga naar laatste niveau/kleur";
          break;
        case "IDS_V_GoToLastLevelColourTemp":
          res = @"Ga naar laatste niveau/kleurtemp.";
          break;
        case "IDS_V_ToggleLastLevelColour":
          res = "Toggle (Laatste niveau/kleur)";
          break;
        case "IDS_V_ToggleLevelColourTemp":
          res = "Toggle (Niveau/kleurtemp.)";
          break;
        case "IDS_V_ToggleLastLevelColourTemp":
          res = "Toggle (Laatste niveau/kleurtemp.)";
          break;
        case "IDS_E_DaliUnitCanNotBeOpen":
          res = @"Fout, apparaat kan niet worden geopend";
          break;
        // IDS_L_BackgroundLight returns Niet geselecteerd ECG while IDS_P_BackgroundLight returns
        // Achtergrondverlichting. The two keys differ only by prefix, yet their texts are
        // unrelated.
        case "IDS_L_BackgroundLight":
          res = @"Niet geselecteerd ECG";
          break;
        case "IDS_L_BackgroundLightSelect":
          res = @"Verminder interferentie voor eenvoudige selectie";
          break;
        // Ends in a trailing space; the off text below does not.
        case "IDS_L_LocalizedGearOn":
          res = @"Gelokaliseerde ECG inschakelen ";
          break;
        case "IDS_L_LocalizedGearOff":
          res = @"Gelokaliseerde ECG uitschakelen";
          break;
        case "IDS_LP_LocalisationGearOptions":
          res = @"Lokaliseringsinstellingen";
          break;
        case "IDS_V_DimmingRgbCircleWhite":
          res = @"RGB-loep met wit";
          break;
        case "IDS_T_GroupMixRgbw":
          res = @"RGB";
          break;
        case "IDS_V_ColourWhite":
          res = @"Wit";
          break;
        case "IDS_E_ColourTempOutsideLimits":
          res = @"Kleurtemperatuur buiten de limieten";
          break;
        case "IDS_L_LimitAstro":
          res = @"Alleen limiet";
          break;
        case "IDS_L_OffsetTime":
          res = @"Offset tijd";
          break;
        // IDS_L_Rgbw and IDS_RGBW both return RGBW.
        case "IDS_L_Rgbw":
          res = @"RGBW";
          break;
        case "IDS_RGBW":
          res = @"RGBW";
          break;
        // The two parts of the LAN password notice are separate keys: _1 states the problem and _2
        // the remedy.
        case "IDS_E_NoLanPassword_1":
          res = @"Apparaat niet beveiligd! LAN toegang zonder wachtwoordbeveiliging.";
          break;
        case "IDS_E_NoLanPassword_2":
          res = @"Voer het LAN-wachtwoord in om het apparaat te beschermen tegen onbevoegde toegang.";
          break;
        // The N_App texts spell out App Tunable White, while the T_App texts use short forms such
        // as App TW.
        case "IDS_N_AppButton":
          res = @"App-knop";
          break;
        case "IDS_N_AppDimmer":
          res = @"App-dimmer";
          break;
        case "IDS_N_AppRgb":
          res = @"App-RGB";
          break;
        case "IDS_N_AppTw":
          res = @"App Tunable White";
          break;
        case "IDS_T_AppButton":
          res = @"App-knop";
          break;
        case "IDS_T_AppDimmer":
          res = @"App-dimmer";
          break;
        case "IDS_T_AppRgb":
          res = @"App-RGB";
          break;
        case "IDS_T_AppTw":
          res = @"App TW";
          break;
        case "IDS_L_RgbGroup":
          res = @"RGB-groep";
          break;
        case "IDS_L_RgbwGroup":
          res = @"RGBW-groep";
          break;
        case "IDS_L_TwGroup":
          res = @"TW-groep";
          break;
        case "IDS_V_AutoRgbChange":
          res = @"Automatische kleurwisseling";
          break;
        case "IDS_V_RgbSequence":
          res = @"RGB-reeks";
          break;
        case "IDS_E_SensorNoAnswer":
          res = @"Geen antwoord van Sensor";
          break;
        case "IDS_E_SensorNotConnected":
          res = @"Sensor niet aangesloten";
          break;
        case "IDS_E_SensorIsVirtual":
          res = @"Sensor is virtueel";
          break;
        case "IDS_E_SensorNotExisting":
          res = @"Geen sensor aanwezig";
          break;
        case "IDS_E_GearNotExisting":
          res = @"ECG niet aanwezig";
          break;
        case "IDS_L_LanIn":
          res = @"LAN-crosslinking - Input";
          break;
        case "IDS_L_LanOut":
          res = @"LAN-crosslinking - Output";
          break;
        case "IDS_L_Motion":
          res = @"Beweging";
          break;
        case "IDS_P_TimeHoldSequence":
          res = @"Statische tijd";
          break;
        case "IDS_P_TimeDelaySequence":
          res = @"Fade tijd";
          break;
        case "IDS_T_InputUdpButton":
          res = @"L-IN-knop";
          break;
        case "IDS_T_InputUdpSwitch":
          res = @"L-IN-schakelaar";
          break;
        case "IDS_T_InputUdpPir":
          res = @"L-IN-beweging";
          break;
        case "IDS_T_InputUdpLevel":
          res = @"L-IN-niveau";
          break;
        case "IDS_L_AutoUpdateLimits":
          res = @"Minimale en maximale limieten automatisch aanpassen";
          break;
        case "IDS_I_EcgInUnusedGroups":
          res = @"ECG's in ongebruikte groepen worden niet weergegeven";
          break;
        case "IDS_M_ZoneImport":
          res = @"Zone importeren";
          break;
        case "IDS_P_SwitchState":
          res = @"Schakelstatus";
          break;
        case "IDS_E_MoreThan64Ecg":
          // 64 is the number of DALI short addresses, 0 to 63, on one line. {0} is the port named
          // in the message.
          res = @"Meer dan 64 ECG's op poort {0}";
          break;
        case "IDS_P_DefaultButtonAction":
          res = @"Standaardfunctie knop";
          break;
        // The delay and random values come in pairs ending in min and max, with one key for each
        // end.
        case "IDS_P_TimeDelayMin":
          res = @"Vertraging min";
          break;
        case "IDS_P_TimeDelayMax":
          res = @"Vertraging max";
          break;
        case "IDS_P_RandomDelay":
          res = @"Willekeurige vertraging";
          break;
        case "IDS_P_RandomTimeOnMin":
          res = @"Willekeurige inschakeltijd min";
          break;
        case "IDS_P_RandomTimeOnMax":
          res = @"Willekeurige inschakeltijd max";
          break;
        case "IDS_P_RandomTimeOffMin":
          res = @"Willekeurige uitschakeltijd min";
          break;
        case "IDS_P_RandomTimeOffMax":
          res = @"Willekeurige uitschakeltijd max";
          break;
        case "IDS_P_RandomLevelMin":
          res = @"Willekeurig niveau min";
          break;
        case "IDS_P_RandomLevelMax":
          res = @"Willekeurig niveau max";
          break;
        case "IDS_V_Mood_D":
          res = @"D";
          break;
        case "IDS_I_InvalidDeviceData":
          res = @"Apparaatgegevens nu ongeldig - voordat de configuratie wordt geüpload, moet het zoeken naar apparaten worden herhaald.";
          break;
        case "IDS_P_ColourSequenceMoodE":
          res = @"Kleurreeks E";
          break;
        case "IDS_P_ColourSequenceMoodF":
          res = @"Kleurreeks F";
          break;
        case "IDS_V_Mood_E":
          res = @"E";
          break;
        case "IDS_V_Mood_F":
          res = @"F";
          break;
        case "IDS_E_MoreThan64Coupler":
          // The 64 here is the same DALI per-line short-address limit as in IDS_E_MoreThan64Ecg,
          // counted for coupler addresses. {0} is the port.
          res = @"Meer dan 64 Coupler adressen op poort {0}";
          break;
        case "IDS_E_InvalidCalibrationValue":
          res = @"Ongeldige sensor kalibratiewaarde";
          break;
        case "IDS_I_InvalidCalibrationValue":
          res = @"Ongeldige kalibratiewaarde. Corrigeer de plaatsing van de sensor.";
          break;
        case "IDS_E_RegulationNotStarted":
          res = @"Regeling is niet gestart";
          break;
        case "IDS_N_ActionSwitchSequencerManager":
          res = @"Sequencer besturing";
          break;
        // The datapoint size in each label is literal text (1 bit, 4 bit, 1 Byte) and is never
        // computed.
        case "IDS_P_Knx1BitBaosChannel":
          res = @"1 bit KNX datapunt";
          break;
        case "IDS_P_Knx4BitBaosChannel":
          res = @"4 bit KNX datapunt";
          break;
        case "IDS_P_Knx1ByteBaosChannel":
          res = @"1 Byte KNX datapunt";
          break;
        case "IDS_P_Knx1BitStatusBaosChannel":
          res = @"1 bit KNX datapunt (status)";
          break;
        // One long question. GTIN and short address inside the parentheses are literal terms.
        case "IDS_I_CleanUpEd2Change":
          res = @"In het project werden de DALI2 apparaten alleen opgeslagen met een verkort serienummer. Moeten de gevonden apparaten worden samengevoegd met de apparaten van het project (op basis van GTIN, serienummerfragment en short address)?";
          break;
        case "IDS_L_RepairFunction":
          res = @"Reparatie functie";
          break;
        case "IDS_I_SimulationEventsRunState":
          res = @"Voor simulatie van gebeurtenissen moet de controller in de run-status staan.";
          break;
        case "IDS_N_ActionSunFollowLightList":
          res = @"Zonlicht volgen";
          break;
        case "IDS_P_SensorValueMin":
          res = @"Min sensorwaarde";
          break;
        case "IDS_P_SensorValueMax":
          res = @"Maximale sensorwaarde:";
          break;
        case "IDS_V_StartSunFollow":
          res = @"Start zonlicht volgen";
          break;
        case "IDS_V_StopSunFollow":
          res = @"Stop zonlicht volgen";
          break;
        case "IDS_E_LampFailureDetected":
          // Ends with the preposition in, so the text needs a location after it to read as a
          // complete sentence.
          res = @"Lampstoring gedetecteerd in";
          break;
        case "IDS_L_ColorDeviceTypeSetUp":
          res = @"Colour device type - apparaatconfiguratie";
          break;
        case "IDS_E_NoGearForRed":
          res = @"Geen ECG voor rood geselecteerd";
          break;
        case "IDS_E_NoGearForGreen":
          res = @"Geen ECG voor groen geselecteerd";
          break;
        case "IDS_E_NoGearForBlue":
          res = @"Geen ECG voor blauw geselecteerd";
          break;
        case "IDS_V_StopSequenceIfLightOnAndNotScaled":
          res = @"Stop als het licht aan is en niet aangepast";
          break;
        case "IDS_E_NoCalibration":
          res = @"Regeling niet gekalibreerd";
          break;
        case "IDS_E_NoDaylightSimulation":
          res = @"Geen lichtprofiel geselecteerd";
          break;
        case "IDS_E_NoRgbSequence":
          res = @"Geen RGB-reeks geselecteerd";
          break;
        case "IDS_P_DimmingCurve":
          res = @"Dimcurve";
          break;
        case "IDS_L_GearParameter":
          res = @"ECG configuratie parameter:";
          break;
        // The number in the key differs from the number in the text: this key says 207 and its
        // text device type 6, and the next key says 209 with device type 8. A search of the texts
        // by the key number finds nothing.
        case "IDS_L_GearDT207Parameter":
          res = @"ECG - device type 6 - configuratie parameter";
          break;
        case "IDS_L_GearDT209Parameter":
          res = @"ECG -  device type 8 (TW) - configuratie parameter";
          break;
        case "IDS_P_RepeatUdpMessage":
          res = @"Herhaal UDP-feedbackbericht";
          break;
        case "IDS_E_OverflowTwilight":
          res = @"Sensoroverloop voordat het licht kan worden uitgeschakeld";
          break;
        case "IDS_P_LightCanStayOff":
          res = @"Licht kan uit blijven";
          break;
        case "IDS_L_LightOn":
          res = @"Licht aan";
          break;
        case "IDS_L_LightOff":
          res = @"Licht uit";
          break;
        case "IDS_M_AutoMakeRgb":
          res = @"Automatisch RGB-apparaten maken van meerkanaals ECG's";
          break;
        case "IDS_L_AutoMakeRgbInfo":
          res = @"Automatisch RGB-apparaten maken van meerkanaals ECG's die nog niet zijn gebruikt";
          break;
        case "IDS_L_AutoMakeRgbResult":
          // {0} is the count of newly made devices. The text has no plural handling, so the same
          // wording is used for any number.
          res = @"Aantal nieuw gemaakte apparaten: {0}";
          break;
        // This separate text has no placeholder, unlike IDS_L_AutoMakeRgbResult, so it can be
        // shown without any argument.
        case "IDS_L_AutoMakeRgbNegativ":
          res = @"Er zijn geen nieuwe RGB-apparaten gemaakt";
          break;
        case "IDS_P_LightSynchronisation":
          res = @"Licht synchronisatie";
          break;
        case "IDS_V_SetLastLevel":
          res = @"Laatste niveau instellen";
          break;
        case "IDS_P_MacAddress":
          res = @"Mac adres";
          break;
        case "IDS_P_SwarmMode":
          res = @"Swarm modus";
          break;
        case "IDS_V_ByLevel":
          res = @"Niveau";
          break;
        case "IDS_V_ByScaledRegulation":
          res = @"Geschaalde regeling";
          break;
        case "IDS_T_KnxOutputLightMonitor":
          res = @"KNX-lichtmonitor";
          break;
        case "IDS_V_GoToLevelVariable":
          res = @"Ga naar opgeslagen niveau";
          break;
        case "IDS_V_ToggleLevelVariable":
          res = @"Toggle (opgeslagen niveau)";
          break;
        case "IDS_V_StoreLevelVariableAndUpdate":
          res = @"Lichtniveau opslaan en bijwerken";
          break;
        case "IDS_V_ToggleLevelEffect":
          res = @"Toggle (effect)";
          break;
        case "IDS_N_ActionMultiSwitchLightList":
          res = @"Multi-Switch Functie";
          break;
        case "IDS_M_DeleteLanConnection":
          res = @"Alle LAN-interconnecties verwijderen";
          break;
        case "IDS_Q_DeleteLanConnection":
          res = @"Wilt u echt alle opgeslagen LAN-interconnectiegegevens verwijderen?";
          break;
        case "IDS_P_SwitchA":
          res = @"Schakelaar A";
          break;
        case "IDS_P_SwitchB":
          res = @"Schakelaar B";
          break;
        case "IDS_P_SwitchC":
          res = @"Schakelaar C";
          break;
        case "IDS_E_ToManySwitches":
          // The limit of three in this text matches the three entries IDS_P_SwitchA to
          // IDS_P_SwitchC. The number is literal text, so any change to the limit needs this text
          // edited by hand.
          res = @"Te veel schakelaars aangesloten (max. 3 mogelijk)";
          break;
        case "IDS_L_RtcSwitchDate":
          res = @"Tijdschakelaar - datum";
          break;
        case "IDS_N_MultiSwitch":
          res = @"Multischakelaar";
          break;
        // Ends in the preposition in, so a group name has to follow for the sentence to be
        // complete.
        case "IDS_I_RemoveSimilarGroup":
          res = @"Dezelfde groepering samengevat in";
          break;
        case "IDS_L_AdvancedFeatures":
          res = @"Geavanceerde functies";
          break;
        case "IDS_Q_ChangeFunction":
          res = @"Wilt u echt van functie veranderen?";
          break;
        case "IDS_I_UsedOutsideZoneSeparator":
          res = @"Al gebruikt buiten deze zone scheider";
          break;
        case "IDS_I_UsedInZoneSeparator":
          res = @"Reeds gebruikt in zone scheider";
          break;
        case "IDS_P_SwitchSynchronisation":
          res = @"Schakel synchronisatie:";
          break;
        case "IDS_P_GMB_MpcDriverOperationTime":
          res = @"Bedrijfsuren van de driver";
          break;
        case "IDS_P_GMB_MpcMainPowerUpCounter":
          res = @"Apparaat inschakelingen teller";
          break;
        case "IDS_P_GMB_MpcLampOnCount":
          res = @"Inschakelteller lamp";
          break;
        case "IDS_P_GMB_MpcLampOperationTimeRelativ":
          res = @"Relatieve lamp bedrijfstijd";
          break;
        case "IDS_P_GMB_MpcLampOperationTime":
          res = @"Bedrijfsuren lamp";
          break;
        case "IDS_P_GMB_MpcDriverInputVoltage":
          res = @"Ingangsspanning driver";
          break;
        case "IDS_P_GMB_MpcDriverInputPower":
          res = @"Ingangsvermogen van de driver";
          break;
        case "IDS_P_GMB_MpcDriverEnergyConsumption":
          res = @"Energieverbruik driver";
          break;
        case "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ":
          res = @"Relatief energieverbruik driver";
          break;
        case "IDS_C_Bank_ValuableData":
          res = @"Valuable Data";
          break;
        case "IDS_C_Bank_ValuableDataError":
          res = @"Valuable Data - fout";
          break;
        case "IDS_P_GMB_MpcPowerFactor":
          res = @"Power factor";
          break;
        case "IDS_P_GMB_MpcInputFrequency":
          res = @"Netfrequentie";
          break;
        case "IDS_P_GMB_MpcSurgeCount":
          res = @"Aantal piekstroomimpulsen";
          break;
        case "IDS_P_GMB_MpcOutputVoltage":
          res = @"Uitgangsspanning";
          break;
        case "IDS_P_GMB_MpcOutputCurrent":
          res = @"Uitgangsstroom:";
          break;
        case "IDS_P_GMB_MpcMaxOutputPower":
          res = @"Maximaal uitgangsvermogen:";
          break;
        // Each device or lamp error has a ...Count key whose text names a counter (teller) for it,
        // for example Fout onderspanning and Fout onderspanningsteller.
        case "IDS_P_GMB_MpcErrorOverall":
          res = @"Apparaatfout";
          break;
        case "IDS_P_GMB_MpcErrorOverallCount":
          res = @"Apparaatfout teller";
          break;
        case "IDS_P_GMB_MpcErrorUndervoltage":
          res = @"Fout onderspanning";
          break;
        case "IDS_P_GMB_MpcErrorUndervoltageCount":
          res = @"Fout onderspanningsteller";
          break;
        case "IDS_P_GMB_MpcErrorOvervoltage":
          res = @"Fout overspanning";
          break;
        case "IDS_P_GMB_MpcErrorOvervoltageCount":
          res = @"Fout overspanningsteller";
          break;
        case "IDS_P_GMB_MpcErrorOutputPowerLimit":
          res = @"Fout uitgangsvermogenslimiet";
          break;
        case "IDS_P_GMB_MpcErrorOutputPowerLimitCount":
          res = @"Fout uitgangsvermogen limiet teller";
          break;
        case "IDS_P_GMB_MpcErrorThermalDerating":
          res = @"Fout thermische reductie apparaat";
          break;
        case "IDS_P_GMB_MpcErrorThermalDeratingCount":
          res = @"Fout apparaat thermische derating teller";
          break;
        case "IDS_P_GMB_MpcErrorThermalShutDown":
          res = @"Fout apparaat thermische uitschakeling";
          break;
        // This counter text ends in a trailing space that comes back with it.
        case "IDS_P_GMB_MpcErrorThermalShutDownCount":
          res = @"Fout teller voor thermische uitschakeling ";
          break;
        case "IDS_P_GMB_MpcErrorLamp":
          res = @"Defecte lamp";
          break;
        case "IDS_P_GMB_MpcErrorLampCount":
          res = @"Lamp defect teller";
          break;
        case "IDS_P_GMB_MpcErrorLampShortCircuit":
          res = @"Lamp kortsluiting";
          break;
        case "IDS_P_GMB_MpcErrorLampShortCircuitCount":
          res = @"Lamp kortsluiting teller";
          break;
        case "IDS_P_GMB_MpcErrorLampOpenCircuit":
          res = @"Lamp open circuit";
          break;
        case "IDS_P_GMB_MpcErrorLampOpenCircuitCount":
          res = @"Lamp open circuit teller";
          break;
        case "IDS_P_GMB_MpcErrorLampThermalDerating":
          res = @"Thermische reductie lamp";
          break;
        case "IDS_P_GMB_MpcErrorLampThermalDeratingCount":
          res = @"Thermische derating teller lamp";
          break;
        case "IDS_P_GMB_MpcErrorLampThermalShutDown":
          res = @"Thermische uitschakeling lamp";
          break;
        case "IDS_P_GMB_MpcErrorLampThermalShutDownCount":
          res = @"Thermische uitschakelteller lamp";
          break;
        case "IDS_P_GMB_MpcDriverTemperature":
          res = @"Driver temperatuur";
          break;
        case "IDS_P_GMB_MpcDriverMinTemperature":
          res = @"Min. temperatuur driver";
          break;
        case "IDS_P_GMB_MpcDriverMaxTemperature":
          res = @"Max. temperatuur driver";
          break;
        case "IDS_P_GMB_MpcDriverMinMarginTemperature":
          res = @"Minimum marge drivertemperatuur ";
          break;
        case "IDS_P_GMB_MpcLampTemperature":
          res = @"Lamp temperatuur";
          break;
        case "IDS_P_GMB_MpcLampMaxTemperature":
          res = @"Maximale lamp temperatuur";
          break;
        case "IDS_P_GMB_MpcConstantLumenFactor":
          res = @"Lumen factor";
          break;
        case "IDS_L_Overflow":
          res = @"Overloop";
          break;
        case "IDS_L_NotAvailable":
          res = @"Niet beschikbaar";
          break;
        case "IDS_L_NotImplmented":
          res = @"Niet geïmplementeerd";
          break;
        // The failure port keys put an underscore before the letter, IDS_P_FailurePort_A to _D.
        case "IDS_P_FailurePort_A":
          res = @"Storing op poort A";
          break;
        case "IDS_P_FailurePort_B":
          res = @"Storing op poort B";
          break;
        case "IDS_P_FailurePort_C":
          res = @"Storing op poort C";
          break;
        case "IDS_P_FailurePort_D":
          res = @"Storing op poort D";
          break;
        case "IDS_C_Ports":
          res = @"Poorten";
          break;
        case "IDS_C_Swarm":
          res = @"Swarm functie";
          break;
        case "IDS_P_VisibleSwarm":
          res = @"Swarm functie";
          break;
        case "IDS_N_ActionLeadingLevelRelay":
          res = @"Niveau naar relais";
          break;
        // Bereik 1 and Bereik 2 carry the range number as a digit taken from the key.
        case "IDS_C_Range1":
          res = @"Bereik 1";
          break;
        case "IDS_C_Range2":
          res = @"Bereik 2";
          break;
        case "IDS_P_VisibleValuableData":
          res = @"Cloud/IoT";
          break;
        case "IDS_P_WeekMaskOn":
          res = @"Weekdagen - Aan";
          break;
        case "IDS_P_TimeOn":
          res = @"Tijd - Aan";
          break;
        case "IDS_P_WeekMaskOff":
          res = @"Weekdagen - Uit";
          break;
        case "IDS_P_TimeOff":
          res = @"Tijd - Uit";
          break;
        // The third text names both conditions together, a lamp failure and a missing ECG.
        case "IDS_V_LampFailure":
          res = @"Defecte lamp";
          break;
        case "IDS_V_MissingGear":
          res = @"ECG ontbreekt";
          break;
        case "IDS_V_LampFailureAndMissingGear":
          res = @"Lampstoring en ontbrekend ECG";
          break;
        case "IDS_L_RtcSwitch2Date":
          res = @"Schakelklok - 2 bereiken";
          break;
        case "IDS_P_DateStart":
          res = @"Datum - start";
          break;
        case "IDS_P_SensorValue":
          res = @"Sensor waarde";
          break;
        // Each of the three press types has a not-supported message with the same ending, niet
        // ondersteund.
        case "IDS_E_DoublePushNotSupported":
          res = @"Dubbelklikken niet ondersteund";
          break;
        case "IDS_E_LongPushNotSupported":
          res = @"Lang indrukken niet ondersteund";
          break;
        case "IDS_E_ShortPushNotSupported":
          res = @"Kort indrukken niet ondersteund";
          break;
        case "IDS_C_CaseStart":
          res = @"Zone scheidings - status start";
          break;
        case "IDS_C_RealDeviceEcu":
          res = @"e:cue-apparaat";
          break;
        case "IDS_P_ExceptionDaysEnable":
          res = @"Uitzonderingsdagen inschakelen";
          break;
        case "IDS_P_ExceptionDays":
          res = @"Uitzonderingsdagen";
          break;
        case "IDS_L_Location":
          res = @"Locatie";
          break;
        case "IDS_P_IgnoreOnOff":
          res = @"Negeer licht aan/uit";
          break;
        case "IDS_I_NoSuitableGear":
          res = @"Geen geschikt ECG beschikbaar";
          break;
        case "IDS_V_GoToMasterLevelRegulation":
          res = @"Ga naar masterniveau/regeling";
          break;
        case "IDS_V_ToggleMasterLevelRegulation":
          res = "Toggle (masterniveau/regeling)";
          break;
        case "IDS_E_DoubleTimeSwitchAction":
          res = @"Combinatie van meer dan één functie met tijdschakelfunctie";
          break;
        case "IDS_P_OemContentFormatVersion":
          res = @"Inhoudsformaat versie";
          break;
        case "IDS_P_OemMaximumInputPower":
          res = @"Maximaal nominaal ingangsvermogen";
          break;
        case "IDS_P_OemInitialLuminousFlux":
          res = @"Initiële lichtstroom";
          break;
        case "IDS_P_OemColourTemperature":
          res = @"Kleurtemperatuur";
          break;
        case "IDS_P_OemColourRenderingIndex":
          res = @"Kleurweergave-index";
          break;
        case "IDS_P_OemExpectedLiftimeLighSource":
          res = @"Mediane levensduur van de lichtbron";
          break;
        case "IDS_P_OemExpectedLiftimeBallast":
          res = @"Verwachte levensduur van de lichtbron (abrupte storingen)";
          break;
        case "IDS_P_OemMaxSwitchingCycles":
          res = @"Maximaal toegestane schakel-/dimcycli voor de lichtbron";
          break;
        case "IDS_P_OemInputPowerError":
          res = @"Drempel van nominale afwijking van het ingangsvermogen voor waarschuwing";
          break;
        // The minimum and maximum voltage texts differ only in Minimaal and Maximaal.
        case "IDS_P_OemMinInputAcVoltage":
          res = @"Minimaal toegestane ingangsspanning van de armatuur";
          break;
        case "IDS_P_OemMaxInputAcVoltage":
          res = @"Maximaal toegestane ingangsspanning van de armatuur";
          break;
        case "IDS_I_SearchGearAgain":
          res = @"Herhaal het zoeken naar ECG-apparaten";
          break;
        case "IDS_P_OemFixtureIdentification":
          res = @"Armatuur identificatie";
          break;
        case "IDS_P_LuminaireTitle":
          res = @"Armatuurtitel";
          break;
        case "IDS_P_ObjectFunction":
          res = @"Object functie:";
          break;
        case "IDS_P_DataType":
          res = @"Data type";
          break;
        case "IDS_L_KnxBaos":
          res = @"KNX-interface";
          break;
        case "IDS_L_KnxBaosActualState":
          res = @"Werkelijke KNX-interfacestatus";
          break;
        case "IDS_L_MemoryBank":
          res = @"Geheugenbank";
          break;
        case "IDS_I_NoValidConfigurationData":
          res = @"Geen geldige configuratiegegevens beschikbaar";
          break;
        case "IDS_I_ConfigurationDataFolder":
          // {0} is the folder name, placed at the end of the sentence.
          res = @"Configuratiegegevens worden automatisch gearchiveerd in de map {0}";
          break;
        case "IDS_T_KnxInputPercent":
          res = @"KNX-invoerpercentage";
          break;
        case "IDS_V_AbsoluteTime":
          res = @"Absolute tijd";
          break;
        case "IDS_V_Sunrise":
          res = @"zonsopkomst";
          break;
        case "IDS_V_Sundown":
          res = @"Zonsondergang";
          break;
        case "IDS_I_CrownFunction":
          res = @"Gebruik ECG's met kronen alleen voor optisch overlappende groepen. Gebruik voor centrale functies de invoerapparaten meerdere malen.";
          break;
        case "IDS_I_NoEcgUsed":
          res = @"Er worden geen DALI ECG gebruikt";
          break;
        case "IDS_E_ConnectionTypeExisting":
          res = @"Functietype mag maar één keer bestaan";
          break;
        case "IDS_E_FunctionDoubleUse":
          res = @"Functie mag niet meerdere keren worden gebruikt";
          break;
        // A single word, Niet, used as a fragment with no punctuation.
        case "IDS_L_Not":
          res = @"Niet";
          break;
        // IDS_P_ManufactorId and IDS_L_Manufacture both return Fabrikant-ID.
        case "IDS_P_ManufactorId":
          res = @"Fabrikant-ID";
          break;
        case "IDS_N_ActionKnxPercentLightList":
          res = @"KNX procent functie";
          break;
        case "IDS_M_AddView":
          res = @"Weergave toevoegen";
          break;
        case "IDS_M_EditUserProfil":
          res = @"Gebruikersprofiel bewerken";
          break;
        case "IDS_M_MoveToOtherView":
          res = @"Verplaatsen in andere weergave";
          break;
        case "IDS_E_DeviceConfiguration":
          res = @"Problemen tijdens apparaatconfiguratie";
          break;
        case "IDS_E_FeatureNotSet":
          // {0} names the feature. The sentence reads correctly only with a feature name placed in
          // it.
          res = @"Functie {0} is niet ingeschakeld in de controller.";
          break;
        case "IDS_P_Knx1BitBaosNotSet":
          res = @"1 Bit KNX datapunt niet ingesteld";
          break;
        case "IDS_P_Knx4BitBaosNotSet":
          res = @"4 Bit KNX datapunt niet ingesteld";
          break;
        case "IDS_P_Knx1ByteBaosNotSet":
          res = @"1 Byte KNX datapunt niet ingesteld";
          break;
        // Two sentences, the problem and the step to take, in one string.
        case "IDS_E_LostConnection":
          res = @"Verbinding met de controller verbroken. Breng de verbinding weer tot stand.";
          break;
        // Three sentences of instructions held in one string.
        case "IDS_E_UploadError":
          res = @"Fout in het uploadproces. Verwijder de USB-kabel en koppel de controller los van de netvoeding. Start de PC software opnieuw op.";
          break;
        case "IDS_L_DoActivate":
          res = @"Activeren";
          break;
        // Feature and Feature Key stay in English.
        case "IDS_L_Feature":
          res = @"Feature";
          break;
        case "IDS_L_Registrykey":
          res = @"Feature Key";
          break;
        case "IDS_P_VisibleRgbw":
          res = @"RGBW";
          break;
        case "IDS_L_DeviceFeature":
          res = @"Apparaatfunctie";
          break;
        case "IDS_E_NoGearForWhite":
          res = @"Geen ECG voor wit geselecteerd";
          break;
        case "IDS_L_KnxBaosSelect":
          res = @"Selecteer KNX-interface";
          break;
        case "IDS_E_DuplicateDeviceName":
          res = @"Dubbele apparaattitel gedetecteerd! Geef het apparaat een unieke naam.";
          break;
        case "IDS_L_DiscardChanges":
          res = @"Veranderingen ongedaan maken?";
          break;
        case "IDS_P_StartUpSynchronize":
          res = @"Synchronisatie opstarten";
          break;
        case "IDS_L_FilterNotRenamed":
          res = @"Niet hernoemd";
          break;
        case "IDS_L_FilterNotGrouped":
          res = @"Niet gegroepeerd";
          break;
        case "IDS_L_FilterNotMerged":
          res = @"niet samengevoegd";
          break;
        case "IDS_L_FilterSingleInput":
          res = @"Enkele ingang";
          break;
        case "IDS_L_FilterDevice":
          res = @"Apparaat";
          break;
        case "IDS_L_UpdateToVersion":
          // {0} receives the target firmware version. IDS_L_UpdatePresentVersion below takes the
          // current version in the same way.
          res = @"Update naar firmwareversie {0}";
          break;
        case "IDS_L_UpdatePresentVersion":
          res = @"Huidige firmwareversie {0}";
          break;
        case "IDS_L_UpdateNotPossible":
          res = @"Fout, update niet mogelijk.";
          break;
        case "IDS_L_UpdateNoDevice":
          res = @"Geen DALI Professional aanwezig.";
          break;
        case "IDS_L_PressStart":
          // The text in angle brackets quotes a button caption. If that caption's entry changes,
          // this text has to be changed with it so that the two still match.
          res = @"Druk op <Start Update> om de procedure te starten";
          break;
        // The caption in angle brackets is in English, and the text ends in one ellipsis
        // character, a single char, rather than the three full stops other texts use.
        case "IDS_L_PressCloseExit":
          res = @"Druk op <Close> om af te sluiten…";
          break;
        case "IDS_L_UpdateInProgress":
          res = @"Update wordt uitgevoerd";
          break;
        case "IDS_L_UpdateTransfer":
          res = @"Gegevens worden overgedragen, een ogenblik geduld...";
          break;
        case "IDS_L_UpdateInstall":
          res = @"Update wordt geïnstalleerd, even geduld aub...";
          break;
        case "IDS_L_UpdateDone":
          res = @"Update voltooid, koppel DALI Professional los van USB om het apparaat opnieuw op te starten.";
          break;
        case "IDS_P_SendConfigurationCommandsAllowed":
          res = @"Configuratieopdrachten verzenden toegestaan";
          break;
        // Several texts from here repeat the key without its IDS_P_ prefix; for example,
        // IDS_P_UseLan gives UseLan. These are still hits, so resolved stays as it was, and a
        // caller cannot tell them from translated texts by the flag.
        case "IDS_P_MemoryBankConfigClone":
          res = @"MemoryBankConfigClone";
          break;
        case "IDS_P_BroadcastDevice":
          res = @"BroadcastDevice";
          break;
        case "IDS_P_SimulateBehavior":
          res = @"SimulateBehavior";
          break;
        case "IDS_P_AnalyseStatusByte":
          res = @"AnalyseStatusByte";
          break;
        case "IDS_P_HighByteSensitive16Bit":
          res = @"HighByteSensitive16Bit";
          break;
        // Unlike its neighbours, this one is a Dutch sentence rather than the key name.
        case "IDS_P_StartWithOne":
          res = @"DALI-adressen beginnen met 1";
          break;
        case "IDS_P_DeleteChannelWithoutPlugPlayType":
          res = @"DeleteChannelWithoutPlugPlayType";
          break;
        case "IDS_P_GenerateAutoTitel":
          res = @"GenerateAutoTitel";
          break;
        case "IDS_P_UseLan":
          res = @"UseLan";
          break;
        case "IDS_P_UseProtocol":
          res = @"UseProtocol";
          break;
        case "IDS_P_AutoResetReplayAnalyse":
          res = @"AutoResetReplayAnalyse";
          break;
        case "IDS_P_DisableApplicationAutoConnection":
          res = @"DisableApplicationAutoConnection";
          break;
        case "IDS_P_WriteDataBuffered":
          res = @"WriteDataBuffered";
          break;
        case "IDS_P_CalculateWith60Hz":
          res = @"CalculateWith60Hz";
          break;
        case "IDS_P_DontScanPlugPlayTypeZero":
          res = @"DontScanPlugPlayTypeZero";
          break;
        case "IDS_P_DefaultLevelPhysMin":
          res = @"DefaultLevelPhysMin";
          break;
        case "IDS_P_ByteControlLevelShow":
          res = @"ByteControlLevelShow";
          break;
        // Kleurreeksen ends in a trailing space, which is returned with it.
        case "IDS_L_ColourSequences":
          res = @"Kleurreeksen ";
          break;
        case "IDS_L_EditColourSequences":
          res = @"Kleurreeksen bewerken";
          break;
        case "IDS_L_EditDaylightSimulations":
          res = @"Lichtprofiel wijzigen";
          break;
        case "IDS_L_FlagDaylightSaving":
          // The month range is fixed text, not computed from a calendar.
          res = @"Zomertijd (april - september)";
          break;
        case "IDS_L_LocationPreview":
          res = @"Locatie voorbeeld";
          break;
        case "IDS_L_Preview":
          res = @"Voorbeeld";
          break;
        case "IDS_T_AppRgbw":
          res = @"App RGBW";
          break;
        case "IDS_C_BroadcastIcon":
          res = @"Broadcast Poort  (activeren met pictogram)";
          break;
        case "IDS_P_VisibleMaintenance":
          res = @"Onderhoudsfunctionaliteit";
          break;
        case "IDS_E_DeviceDeactivated":
          res = @"Apparaat is niet geactiveerd";
          break;
        case "IDS_N_ActionLeadingLevelEnableCondition":
          res = @"Masterlight geactiveerd Functie";
          break;
        case "IDS_M_CheckCommunication":
          res = @"Controleer communicatie";
          break;
        // Two single ampersands separate the parts. Under mnemonic processing a single & is taken
        // as an access-key marker rather than shown; where no mnemonics are processed, both appear
        // as written.
        case "IDS_N_ActionButtonSliderRgbwLightList":
          res = @"Button & Slider & RGBW";
          break;
        case "IDS_N_AppRgbw":
          res = @"App RGBW";
          break;
        case "IDS_T_KnxOutputBlind":
          res = @"KNX Jalouzie";
          break;
        case "IDS_P_VisibleOfflineAddressing":
          res = @"Adressering van virtuele apparaten";
          break;
        case "IDS_P_PreselectPort":
          res = @"Apparaatvoorkeuze";
          break;
        case "IDS_P_PreselectShortAddress":
          res = @"Gereserveerd short address";
          break;
        case "IDS_P_ColorMode":
          res = @"Kleur mode";
          break;
        case "IDS_E_ToManyPreselectGears":
          // {0} is the port, as in the other per-port limit messages.
          res = @"Te veel gepreselecteerde virtuele ECG op poort {0}";
          break;
        case "IDS_P_Knx1BitUpDownBaosChannel":
          res = @"1 bit KNX datapunt (omhoog/omlaag)";
          break;
        case "IDS_P_Knx1BitStopBaosChannel":
          res = @"1 Bit KNX datapunt (Stop)";
          break;
        // omhoog and omlaag are lower case, unlike the Omhoog of IDS_Up; each literal is returned
        // as written.
        case "IDS_V_Up":
          res = @"omhoog";
          break;
        case "IDS_V_Down":
          res = @"omlaag";
          break;
        case "IDS_N_ActionSwitchKnxBlind":
          res = @"Schakel KNX jaloeziefunctie";
          break;
        case "IDS_N_ActionButtonKnxBlind":
          res = @"Knop KNX jaloeziefunctie";
          break;
        case "IDS_M_CheckDaliCommunication":
          res = @"Controleer DALI-communicatie";
          break;
        case "IDS_M_Settings":
          res = @"Instellingen";
          break;
        case "IDS_L_KnxBaosSearch":
          res = @"KNX-interface zoeken";
          break;
        // 8Bit in the key and 1 byte in the text name the same size, since 8 bits make one byte.
        // IDS_P_Knx8BitPositionFeedbackBaosChannel returns exactly this text too, so the two
        // cannot be told apart by label.
        case "IDS_P_Knx8BitPositionBaosChannel":
          res = @"1 byte KNX datapunt (positie)";
          break;
        case "IDS_P_Knx8BitLamelleBaosChannel":
          res = @"1 byte KNX datapunt (lamel)";
          break;
        case "IDS_P_Knx8BitPositionFeedbackBaosChannel":
          res = @"1 byte KNX datapunt (positie)";
          break;
        case "IDS_P_Knx8BitLamelleFeedbackBaosChannel":
          res = @"1 byte KNX datapunt (lamellenstatus)";
          break;
        // The keys Position, Lamella and PositionLamella also have no IDS_ prefix. They are
        // separate entries from IDS_P_Position and IDS_P_Lamella, even though some of the texts
        // are the same.
        case "Position":
          res = @"Positie";
          break;
        case "Lamella":
          res = @"Lamellen";
          break;
        case "PositionLamella":
          res = @"Positie en lamel";
          break;
        case "IDS_P_Position":
          res = @"Positie";
          break;
        case "IDS_P_Lamella":
          res = @"Lamellen";
          break;
        // IDS_P_LamellaEnable and IDS_P_Lamella both return Lamellen.
        case "IDS_P_LamellaEnable":
          res = @"Lamellen";
          break;
        case "IDS_L_ProjectReload":
          res = @"Het project moet opnieuw worden geladen";
          break;
        case "IDS_N_ActionKnxSceneLightList":
          res = @"KNX-scènefunctie";
          break;
        // IDS_P_SceneNumber returns KNX Scènenummer, while IDS_L_KnxSceneNumber returns only
        // Scènenummer.
        case "IDS_T_KnxInputScene":
          res = @"KNX Ingang Scène";
          break;
        case "IDS_P_SceneNumber":
          res = @"KNX Scènenummer";
          break;
        case "IDS_E_ToManyPreselectInputs":
          // {0} is the port, matching the wording of IDS_E_ToManyPreselectGears.
          res = @"Te veel voorgeselecteerde virtuele ingangen op poort {0}";
          break;
        case "IDS_Q_DeleteCoupler":
          res = @"Het hele apparaat moet worden verwijderd?";
          break;
        case "IDS_Q_DeleteCouplerOrInput":
          res = @"Moeten de andere ingangen van de Coupler ook worden gewist?";
          break;
        // These communication error texts each end in a full stop as complete sentences.
        case "IDS_E_BaosComError":
          res = @"Fout in de communicatie met het apparaat.";
          break;
        case "IDS_E_BaosConnectError":
          res = @"Kan geen verbinding maken met het apparaat.";
          break;
        case "IDS_E_BaosInvalidIpAddress":
          res = @"IP-adres niet geldig.";
          break;
        case "IDS_E_BaosIpAddressChanged":
          res = @"IP-adres is gewijzigd.";
          break;
        case "IDS_E_BaosIsChanged":
          res = @"Apparaat is gewijzigd.";
          break;
        case "IDS_E_BaosNoDevice":
          res = @"Geen apparaat gevonden.";
          break;
        case "IDS_E_BaosNoSearchUdp":
          // The port number is part of the message text and is not read from anywhere. If the port
          // used for the search changes, the text must be edited here.
          res = @"Kan UDP-Communication (poort 3671) voor apparaat zoeken niet starten.";
          break;
        case "IDS_L_SequencerEditor":
          res = @"Sequencer-editor";
          break;
        case "IDS_Q_DeleteLastIsSequence":
          res = @"Laatste functie voor de output in deze sequentieregeling. Echt verwijderen?";
          break;
        // The commas inside the parentheses list three light combinations as literal text; there
        // are no format items here.
        case "IDS_E_RegulationDialogNoUsable":
          res = @"De besturingsdialoog is niet geschikt voor lichtcombinaties (TW, RGB, RGBW). Gebruik de sensor kalibratie dialoog.";
          break;
        case "IDS_P_DimToWarm":
          res = @"Dim naar warm";
          break;
        case "IDS_V_GoToLevelDimToWarm":
          res = @"Ga naar niveau (gedimd naar warm)";
          break;
        case "IDS_V_RestartEffect":
          res = @"Herstart effect";
          break;
        // Ends in a trailing space, which is returned unchanged.
        case "IDS_P_SimplifyTestFunction":
          res = @"Vereenvoudigde testfunctie ";
          break;
        case "IDS_T_KnxInputMotion":
          res = @"KNX Ingang Beweging";
          break;
        case "IDS_P_Variable":
          res = @"Variabele";
          break;
        case "IDS_P_Value":
          res = @"Waarde";
          break;
        case "IDS_E_OutputConnectFirst":
          res = @"Maak eerst verbinding met een uitgang";
          break;
        case "IDS_C_IOT":
          res = @"IoT";
          break;
        case "IDS_M_AutoMakePirLanSender":
          res = @"Automatisch genereren van IoT-bewegingssensor LAN-uitgangen";
          break;
        case "IDS_P_TimeRunning":
          res = @"Looptijd";
          break;
        // Start/Stop and lang indrukken in parentheses qualify the up and down actions. All four
        // are separate keys.
        case "IDS_V_UpStartStop":
          res = @"Omhoog (Start/Stop)";
          break;
        case "IDS_V_DownStartStop":
          res = @"Omlaag (Start/Stop)";
          break;
        case "IDS_P_MotionBlockingTime":
          res = @"Bewegingsblokkeringstijd";
          break;
        case "IDS_P_TwoChannelSpecialModus":
          res = @"Tweekanaals speciale modus";
          break;
        case "IDS_Q_WithRemoveFunctionDelete":
          res = @"Apparaat echt verwijderen? De functie wordt gewist";
          break;
        case "IDS_P_OemInternalDriverRefTemp":
          res = @"Interne driver referentie temperatuur";
          break;
        case "IDS_L_TransmitCommands":
          res = @"Opdrachten overdragen";
          break;
        case "IDS_V_UpLongPress":
          res = @"Omhoog (lang indrukken)";
          break;
        case "IDS_V_DownLongPress":
          res = @"Omlaag (lang indrukken)";
          break;
        case "IDS_E_DamagedButtonCoupler":
          res = @"Beschadigde Button Coupler met beschadigde apparaatgegevens. Vervang het onderdeel alsjeblieft.";
          break;
        case "IDS_M_MergeEcu":
          res = @"Samenvoegen e:bus GlassTouch";
          break;
        case "IDS_N_ActionImpulsKnxBlind":
          res = @"KNX-jaloeziefunctie";
          break;
        case "IDS_N_ActionCaseStart":
          res = @"Initiatie zonescheider";
          break;
        case "IDS_L_AdvancedEcgProperties":
          res = @"Geavanceerde ECG-eigenschappen voor cloudtoepassingen";
          break;
        case "IDS_P_AutoOpenLastFile":
          res = @"Automatisch laatste bestand openen";
          break;
        case "IDS_L_GeneralProperties":
          res = @"Algemene eigenschappen";
          break;
        case "IDS_T_State":
          res = @"Status";
          break;
        case "IDS_L_NoZoneSeperator":
          res = @"Geen zonescheider";
          break;
        case "IDS_L_NumberOfDoors":
          res = @"Aantal deuren";
          break;
        case "IDS_L_StartWizard":
          res = @"Start wizzard";
          break;
        case "IDS_L_SwitchDoor":
          // {0} is appended after deur. The text contains two spaces before the placeholder, and
          // these are returned unchanged.
          res = @"Schakelaar deur  {0}";
          break;
        case "IDS_L_ZoneSeparatorWizard":
          res = @"Zone scheiding wizard";
          break;
        case "IDS_N_ActionSwitchStateVariableContol":
          res = @"Schakeltoestand variabele controle:";
          break;
        case "IDS_N_ActionStateVariableLightList":
          res = @"Status variabele functie";
          break;
        case "IDS_I_DeleteRealGears":
          res = @"Bestaande ECG's worden op de betreffende poorten uit de configuratie verwijderd.";
          break;
        case "IDS_L_BroadcastPorts":
          res = @"Broadcast ECG-poorten";
          break;
        case "IDS_L_DeviceMissing":
          res = @"Apparaat ontbreekt";
          break;
        case "IDS_L_NoAnswerFromDevice":
          res = @"Geen antwoord van apparaat";
          break;
        // Toestandsvariabele and Toestandsvariabelen are singular and plural, and with no plural
        // rule each is its own key.
        case "IDS_L_StateVariable":
          res = @"Toestandsvariabele";
          break;
        case "IDS_L_StateVariables":
          res = @"Toestandsvariabelen";
          break;
        case "IDS_L_WrongValue":
          res = @"Verkeerde waarde";
          break;
        case "IDS_P_Synchronization":
          res = @"Synchronisatie";
          break;
        case "IDS_P_StateCount":
          res = @"Aantal staten";
          break;
        case "IDS_P_StateValue":
          res = @"Staat waarde";
          break;
        case "IDS_N_ActionKnxRegulationLightList":
          res = @"Regelfunctie:";
          break;
        case "IDS_T_KnxInputLightlevel":
          res = @"KNX ingangslichtniveau";
          break;
        case "IDS_P_Knx2ByteBaosChannel":
          res = @"2 Byte datapunt";
          break;
        case "IDS_P_Knx2ByteBaosNotSet":
          res = @"2 Byte datapunt niet ingesteld";
          break;
        case "IDS_B_SimulateMotion":
          res = @"Beweging simuleren";
          break;
        // Both simulate texts end in a trailing space, unlike IDS_B_SimulateMotion.
        case "IDS_B_SimulateSwitchOn":
          res = @"Inschakelen simuleren ";
          break;
        case "IDS_B_SimulateSwitchOff":
          res = @"Uitschakelen simuleren ";
          break;
        case "IDS_L_OverLan":
          res = @"Via LAN";
          break;
        case "IDS_L_SimulationNoLan":
          res = @"Simulatie (geen LAN-verbinding)";
          break;
        case "IDS_L_TestMode":
          res = @"Testmodus";
          break;
        case "IDS_V_ToLightList":
          res = @"Lichtfunctie voor hele groep";
          break;
        case "IDS_V_ToSingleGear":
          res = @"Monitorfunctie naar enkele ECG";
          break;
        case "IDS_N_ActionKnxButtonLightList":
          res = @"KNX-knop";
          break;
        // The four sensor mapping labels pair a level or a colour temperature with the minimum or
        // the maximum sensor value.
        case "IDS_P_LevelMinSensor":
          res = @"Niveau voor min sensorwaarde";
          break;
        case "IDS_P_LevelMaxSensor":
          res = @"Niveau voor maximale sensorwaarde";
          break;
        case "IDS_P_ColourTempMinSensor":
          res = @"Kleurtemperatuur voor min sensorwaarde";
          break;
        case "IDS_P_ColourTempMaxSensor":
          res = @"Kleurtemperatuur voor maximale sensorwaarde";
          break;
        case "IDS_V_LightLevel":
          res = @"Lichtniveau";
          break;
        case "IDS_V_ColourTemperatur":
          res = @"Kleurtemperatuur";
          break;
        case "IDS_L_CheckState":
          res = @"Controleer staat";
          break;
        case "IDS_V_Table":
          res = @"Tabel";
          break;
        case "IDS_V_TableDraroria":
          res = @"Draroria curve";
          break;
        case "IDS_L_ForUploadNoDaliVoltage":
          res = @"Geen DALI-spanning tijdens configuratie van de controller";
          break;
        case "IDS_V_Stop":
          res = @"Stop";
          break;
        // The lettered profiles continue to O, and IDS_V_Mood_G to IDS_V_Mood_O below return the
        // bare letters.
        case "IDS_P_DaylightSimulationMoodE":
          res = @"Lichtprofiel E";
          break;
        case "IDS_P_DaylightSimulationMoodF":
          res = @"Lichtprofiel F";
          break;
        case "IDS_P_DaylightSimulationMoodG":
          res = @"Lichtprofiel G";
          break;
        case "IDS_P_DaylightSimulationMoodH":
          res = @"Lichtprofiel H";
          break;
        case "IDS_P_DaylightSimulationMoodI":
          res = @"Lichtprofiel I";
          break;
        case "IDS_P_DaylightSimulationMoodJ":
          res = @"Lichtprofiel J";
          break;
        case "IDS_P_DaylightSimulationMoodK":
          res = @"Lichtprofiel K";
          break;
        case "IDS_P_DaylightSimulationMoodL":
          res = @"Lichtprofiel L";
          break;
        case "IDS_P_DaylightSimulationMoodM":
          res = @"Lichtprofiel M";
          break;
        case "IDS_P_DaylightSimulationMoodN":
          res = @"Lichtprofiel N";
          break;
        case "IDS_P_DaylightSimulationMoodO":
          res = @"Lichtprofiel O";
          break;
        case "IDS_V_Mood_G":
          res = @"G";
          break;
        case "IDS_V_Mood_H":
          res = @"H";
          break;
        case "IDS_V_Mood_I":
          res = @"I";
          break;
        case "IDS_V_Mood_J":
          res = @"J";
          break;
        case "IDS_V_Mood_K":
          res = @"K";
          break;
        case "IDS_V_Mood_L":
          res = @"L";
          break;
        case "IDS_V_Mood_M":
          res = @"M";
          break;
        case "IDS_V_Mood_N":
          res = @"N";
          break;
        case "IDS_V_Mood_O":
          res = @"O";
          break;
        case "IDS_V_EffectNextMood":
          res = @"Volgende stemming effect";
          break;
        // IDS_L_CheckConfiguration and IDS_CheckConfiguration both return Configuratie
        // controleren.
        case "IDS_L_CheckConfiguration":
          res = @"Configuratie controleren";
          break;
        // Bank numbers in these keys have three digits and keep them in the text, as in Bank 202.
        // IDS_C_Bank_Bank001 likewise gives Bank 001 with its leading zeros, unlike the scene
        // keys, which drop the padding.
        case "IDS_C_Bank_Bank202":
          res = @"Bank 202 (actief vermogen)";
          break;
        case "IDS_C_Bank_Bank203":
          res = @"Bank 203 (Schijnbaar vermogen)";
          break;
        // The driver energy and power values come in Scale and Full variants, shown by an ending
        // such as - Schaalfactor, - Schaal or - Volledig after the base text.
        case "IDS_P_GMB_DriverApparentEnergyConsumption":
          res = @"Schijnbaar vermogen driver";
          break;
        case "IDS_P_GMB_DriverInputApparentPower":
          res = @"Ingangsvermogen van de driver";
          break;
        case "IDS_P_GMB_DriverEnergyConsumptionScale":
          res = @"Energieverbruik driver - Schaalfactor";
          break;
        case "IDS_P_GMB_DriverEnergyConsumptionFull":
          res = @"Energieverbruik driver - Volledig";
          break;
        case "IDS_P_GMB_DriverInputPowerScale":
          res = @"Ingangsvermogen driver - Schaal";
          break;
        case "IDS_P_GMB_DriverInputPowerFull":
          res = @"Driver ingangsvermogen - volledig";
          break;
        case "IDS_T_KnxOutputError":
          res = @"KNX-fout";
          break;
        case "IDS_C_Bank_Bank204":
          res = @"Bank 204 (actief vermogen belastingzijde)";
          break;
        case "IDS_C_Bank_Bank205":
          res = @"Bank 205 (ECG-diagnose en onderhoud)";
          break;
        case "IDS_C_Bank_Bank206":
          res = @"Bank 206 (Lamp-diagnose en onderhoud)";
          break;
        case "IDS_C_Bank_Bank207":
          res = @"Bank 207 (onderhoudsgegevens armatuur)";
          break;
        case "IDS_P_GMB_DriverApparentEnergyConsumptionScale":
          res = @"Schijnbaar vermogen driver - Schaalfactor";
          break;
        case "IDS_P_GMB_DriverApparentEnergyConsumptionFull":
          res = @"Schijnbaar vermogen driver - Volledig";
          break;
        case "IDS_P_GMB_DriverInputApparentPowerScale":
          res = @"Schijnbaar ingangsvermogen driver - Schaalfactor";
          break;
        case "IDS_P_GMB_DriverInputApparentPowerFull":
          res = @"Schijnbaar ingangsvermogen driver - Volledig";
          break;
        case "IDS_P_GMB_LoadEnergyConsumptionScale":
          res = @"Energieverbruik laden - Schaalfactor";
          break;
        case "IDS_P_GMB_LoadEnergyConsumption":
          res = @"Energieverbruik laden";
          break;
        case "IDS_P_GMB_LoadEnergyConsumptionFull":
          res = @"Energieverbruik laden - Volledig";
          break;
        case "IDS_P_GMB_LoadOutputPowerScale":
          res = @"Uitgangsvermogen laden - Schaal";
          break;
        case "IDS_P_GMB_LoadOutputPower":
          res = @"Uitgangsvermogen laden:";
          break;
        case "IDS_P_GMB_LoadOutputPowerFull":
          res = @"Uitgangsvermogen laden - Volledig";
          break;
        case "IDS_P_GMB_OutputCurrentPercent":
          res = @"Percentage uitgangsstroom";
          break;
        case "IDS_P_GMB_LampOnCountRelativ":
          res = @"Relatieve lamp inschakelingsteller ";
          break;
        case "IDS_P_KnxFunctionGroup":
          res = @"Functiegroep";
          break;
        case "IDS_P_ApplicationId":
          res = @"Applicatie ID";
          break;
        case "IDS_V_Individual":
          res = @"Individueel";
          break;
        case "IDS_V_FunctionGroup":
          res = @"Functiegroep";
          break;
        // Algemeen.Foutregel A joins two words with a full stop and no space, and the letter A to
        // D matches the key.
        case "IDS_L_KnxErrorLineA":
          res = @"Algemeen.Foutregel A";
          break;
        case "IDS_L_KnxErrorLineB":
          res = @"Algemeen.Foutregel B";
          break;
        case "IDS_L_KnxErrorLineC":
          res = @"Algemeen.Foutregel C";
          break;
        case "IDS_L_KnxErrorLineD":
          res = @"Algemeen.Foutregel D";
          break;
        case "IDS_L_KnxSwitch":
          res = @"Schakelaar";
          break;
        case "IDS_L_KnxDimm":
          res = @"Dimmen";
          break;
        case "IDS_L_KnxDimmValue":
          res = @"Gedimde waarde";
          break;
        case "IDS_L_KnxErrorState":
          res = @"Foutstatus";
          break;
        case "IDS_L_KnxSwitchState":
          res = @"Schakelstatus:";
          break;
        case "IDS_L_KnxDimmState":
          res = @"Gedimde status";
          break;
        case "IDS_L_KnxSceneNumber":
          res = @"Scènenummer";
          break;
        case "IDS_L_KnxUpDonw":
          res = @"Op/Neer";
          break;
        case "IDS_L_KnxSlatStepStop":
          res = @"Lamellen stap/stop";
          break;
        case "IDS_L_KnxPosition":
          res = @"Positie";
          break;
        case "IDS_L_KnxSlat":
          res = @"Lamellen";
          break;
        case "IDS_L_KnxPositionState":
          res = @"Positie status";
          break;
        case "IDS_L_KnxSlatState":
          res = @"Lamellen status";
          break;
        // The function codes are numbered 1 to 5, so code 0 or 6 has no case and returns the key
        // unchanged with resolved set to false.
        case "IDS_L_KnxFunctionCode_1":
          res = @"Lichtregeling - Acuator";
          break;
        case "IDS_L_KnxFunctionCode_2":
          res = @"Lichtscène - Acuator";
          break;
        case "IDS_L_KnxFunctionCode_3":
          res = @"Jaloezieën/rolluiken - Sensor";
          break;
        case "IDS_L_KnxFunctionCode_4":
          res = @"DALI-sensor";
          break;
        case "IDS_L_KnxFunctionCode_5":
          res = @"Individueel";
          break;
        case "IDS_E_KnxFunctionGroupNotSet":
          res = @"Functiegroep niet ingesteld";
          break;
        case "IDS_L_AutoGeneration":
          res = @"Automatisch genereren van apparaat";
          break;
        case "IDS_E_NoSearchUdp":
          // Like IDS_E_BaosNoSearchUdp, the port number is fixed in the text rather than filled in
          // by a placeholder.
          res = @"Kan UDP-Communication (poort 3416) voor apparaat zoeken niet starten.";
          break;
        case "IDS_P_OnlyTemplate":
          res = @"Sjabloon verzameling";
          break;
        case "IDS_C_Bank_Bank001":
          res = @"Bank 001 (geheugenbank 1 extensie)";
          break;
        case "IDS_P_PmdContentFormatId":
          res = @"ID inhoudsindeling";
          break;
        case "IDS_P_PmdLuminaireYearOfManufacture":
          res = @"Armatuur bouwjaar";
          break;
        case "IDS_P_PmdLuminaireWeekOfManufacture":
          res = @"Armatuur productie week";
          break;
        case "IDS_P_PmdNominalInputPower":
          res = @"Nominaal ingangsvermogen";
          break;
        case "IDS_P_PmdPowerAtMinDimLevel":
          res = @"Vermogen op minimaal dimniveau";
          break;
        case "IDS_P_PmdNominalMinAcMainsVoltage":
          res = @"Nominale minimale AC-netspanning";
          break;
        case "IDS_P_PmdNominalMaxAcMainsVoltage":
          res = @"Nominale maximale AC-netspanning";
          break;
        case "IDS_P_PmdNominalLightOutput":
          res = @"Nominale lichtopbrengst";
          break;
        case "IDS_P_PmdColorRenderingIndex":
          res = @"Kleurweergave-index";
          break;
        case "IDS_P_PmdColorTemperature":
          res = @"Kleurtemperatuur";
          break;
        case "IDS_P_PmdLightDistributionType":
          res = @"Type lichtverdeling:";
          break;
        case "IDS_P_PmdLuminaireColor":
          res = @"Armatuurkleur";
          break;
        case "IDS_P_PmdLuminaireIdentification":
          res = @"Armatuur identificatie";
          break;
        case "IDS_V_NotSpecified":
          res = @"Niet gespecificeerd";
          break;
        case "IDS_V_Type_I":
          res = @"Type I";
          break;
        case "IDS_V_Type_II":
          res = @"Type II";
          break;
        case "IDS_V_Type_III":
          res = @"Type III";
          break;
        case "IDS_V_Type_IV":
          res = @"Type IV";
          break;
        case "IDS_V_Type_V":
          res = @"Type V";
          break;
        // Gebied and Gebieden are singular and plural, and IDS_P_VisibleArea adds in de boom.
        case "IDS_N_Areas":
          res = @"Gebieden";
          break;
        case "IDS_N_Area":
          res = @"Gebied";
          break;
        case "IDS_P_VisibleArea":
          res = @"Gebied in de boom";
          break;
        case "IDS_Q_DeleteVirtualDevices":
          res = @"Moeten alle virtuele apparaten ook worden verwijderd?";
          break;
        case "IDS_P_SimpleDesign":
          res = @"Webconfiguratie bruikbaar";
          break;
        case "IDS_C_CouplerMode":
          res = @"Couplersmodus";
          break;
        case "IDS_P_TitleTemplateCoupler":
          res = @"Profieltitel Coupler ";
          break;
        // The coupler mode port keys put an underscore before the letter, like the failure and
        // broadcast port keys.
        case "IDS_P_CouplerModePort_A":
          res = @"Couplersmodus Poort A";
          break;
        case "IDS_P_CouplerModePort_B":
          res = @"Couplersmodus Poort B";
          break;
        case "IDS_P_CouplerModePort_C":
          res = @"Couplersmodus Poort C";
          break;
        case "IDS_P_CouplerModePort_D":
          res = @"Couplersmodus Poort D";
          break;
        case "IDS_V_CouplerModeSyrovio":
          res = @"SYROVIO";
          break;
        // IDS_V_CouplerModeIec and IDS_C_ControlDevice both return DALI 2.
        case "IDS_V_CouplerModeIec":
          res = @"DALI 2";
          break;
        case "IDS_V_CouplerModeAuto":
          res = @"Auto";
          break;
        // Sjabloon and Profiel are used side by side: IDS_C_Template returns Sjabloon, while
        // IDS_P_TemplateTitle, IDS_P_TemplateGuid and IDS_P_TemplateComment begin with Profiel.
        case "IDS_C_Template":
          res = @"Sjabloon";
          break;
        case "IDS_P_TemplateTitle":
          res = @"Profiel titel";
          break;
        case "IDS_P_TemplateGuid":
          res = @"Profiel GUID";
          break;
        case "IDS_P_TemplateComment":
          res = @"Profiel opmerking";
          break;
        case "IDS_C_ControlDevice":
          res = @"DALI 2";
          break;
        case "IDS_P_ProtocolMode":
          res = @"Protocol modus";
          break;
        case "IDS_P_Instance":
          res = @"Instantie";
          break;
        case "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire":
          res = @"Geschatte gemiddelde nuttige levensduur";
          break;
        case "IDS_P_GMB_InternalControlGearReferenceTemperature":
          res = @"Interne ECG-referentietemperatuur";
          break;
        case "IDS_P_GMB_RatedMedianUsefulLightSourceStarts":
          res = @"Geschatte gemiddelde nuttige levensduur van lichtbron begint";
          break;
        case "IDS_C_CloudData":
          res = @"Cloudgegevens";
          break;
        case "IDS_P_SupportDT8":
          res = @"Ondersteuning DT8";
          break;
        // These history labels name dates, but no date is ever formatted into them.
        case "IDS_C_History":
          res = @"Geschiedenis";
          break;
        case "IDS_P_DateTimeCreate":
          res = @"Aanmaakdatum";
          break;
        case "IDS_P_DateTimeLastSave":
          res = @"Laatste wijziging";
          break;
        case "IDS_P_DateTimeUpload":
          res = @"Uploaden";
          break;
        case "IDS_P_DateTimeLastSearch":
          res = @"Laatste zoekopdracht";
          break;
        case "IDS_E_InternComError":
          res = @"Intern communicatiefout";
          break;
        case "IDS_E_FileTransfer":
          res = @"Fout in resultaat voor gegevensoverdracht";
          break;
        case "IDS_E_ToManyCollisions":
          res = @"Te veel DALI conflicten";
          break;
        case "IDS_I_ErrorDeviceSearch":
          res = @"Fout bij het zoeken van apparaat";
          break;
        case "IDS_I_StartDataTransfer":
          res = @"Gegevensoverdracht starten";
          break;
        case "IDS_E_DataTransfer":
          res = @"Fout bij gegevensoverdracht";
          break;
        case "IDS_E_DataGeneration":
          res = @"Genereer gegevensfout";
          break;
        case "IDS_L_NoAction":
          res = @"Geen actie";
          break;
        case "IDS_L_ReadEcgData":
          res = @"ECG gegevens lezen";
          break;
        case "IDS_L_ReadCouplerData":
          res = @"Coupler gegevens lezen";
          break;
        case "IDS_I_ReuseLastSearch":
          // Two placeholders are filled in order, {0} before {1}. A translation must keep both
          // indices.
          res = @"Moet het resultaat van de laatste apparaatzoekopdracht van {0} bij {1} opnieuw worden gebruikt?";
          break;
        case "IDS_N_Luminaire":
          res = @"Armatuur";
          break;
        case "IDS_P_AdditionalInformation":
          res = @"Extra informatie";
          break;
        case "IDS_P_ContactInformation":
          res = @"Contactgegevens";
          break;
        // IDS_L_EMail and IDS_L_Email differ only in the case of M, so under ordinal matching they
        // are two keys. They return E-mail and e-mail, which differ in the case of E.
        case "IDS_L_EMail":
          res = @"E-mail";
          break;
        case "IDS_N_ActionSwarmCorridorGear":
          res = @"Swarm corridor";
          break;
        case "IDS_N_SwarmZoneState":
          res = @"Swarm zone status";
          break;
        case "IDS_P_AutoLightOff":
          res = @"Automatisch licht uit";
          break;
        case "IDS_I_UsedOnlyInZoneSeparator":
          res = @"Alleen mogelijk als de zone scheider actief is voor de zone";
          break;
        case "IDS_I_UsedOnlyInSwarm":
          res = @"Alleen mogelijk als de Swarm functie actief is voor de zone";
          break;
        case "IDS_P_RegulationSynchronize":
          res = @"Regeling synchroniseren";
          break;
        case "IDS_P_TitleBase":
          res = @"Basistitel";
          break;
        // Major and minor template versions have separate keys, and IDS_P_TemplateVersion names
        // the combined version Profiel versie.
        case "IDS_P_TemplateVersionMajor":
          res = @"Belangrijkste sjabloonversie";
          break;
        case "IDS_P_LevelReduction":
          res = @"Niveau reductie";
          break;
        case "IDS_P_TimeDelayReduction":
          res = @"Tijdvertraging reductie";
          break;
        case "IDS_P_DaliSerialNumber":
          res = @"DALI-serienummer";
          break;
        case "IDS_P_TemplateVersionMinor":
          res = @"Minor sjabloonversie";
          break;
        case "IDS_P_TemplateVersion":
          res = @"Profiel versie";
          break;
        case "IDS_I_DownloadFinishMerge":
          res = @"Configuratie is geïmporteerd.";
          break;
        case "IDS_I_NoStoredConfiguration":
          res = @"Geen opgeslagen configuratie";
          break;
        case "IDS_E_ConfigErrorDownload":
          res = @"Fout bij uitlezen van de configuratie";
          break;
        // The login steps are separate labels, and nothing here ties them into a sequence.
        case "IDS_L_DeviceLogIn":
          res = @"Log in op het apparaat";
          break;
        case "IDS_L_MakeConnection":
          res = @"Verbinding maken";
          break;
        case "IDS_L_GenerateKey":
          res = @"Genereer sleutel";
          break;
        case "IDS_L_RequestConnection":
          res = @"Verbinding aanvragen";
          break;
        case "IDS_L_GetCertificate":
          res = @"Certificaat halen";
          break;
        case "IDS_Z_Only":
          // alleen and en below are lower-case connecting words for building a sentence. Their
          // order in the finished sentence is set wherever they are joined, not here.
          res = @"alleen";
          break;
        case "IDS_Z_And":
          res = @"en";
          break;
        // IDS_L_BallastAddress is the singular of IDS_L_BallastAddresses, and both keep short
        // address in English.
        case "IDS_L_BallastAddress":
          res = @"ECG short address";
          break;
        case "IDS_L_GtinAndTitle":
          res = @"GTIN/productnaam";
          break;
        case "IDS_L_AllGtin":
          res = @"Alle apparaten";
          break;
        case "IDS_L_NoValidGtin":
          res = @"Apparaten zonder geldig GTIN";
          break;
        case "IDS_L_DaliDeviceError":
          res = @"DALI-apparaatfout";
          break;
        case "IDS_L_LogSettings":
          res = @"Instellingen logbestand";
          break;
        case "IDS_L_FileDownload":
          res = @"Bestanden downloaden";
          break;
        case "IDS_L_DeviceRestart":
          res = @"Apparaat opnieuw opstarten";
          break;
        case "IDS_P_PmdExpectedLivetime":
          res = @"Verwachte levensduur";
          break;
        case "IDS_E_NoConnectionPossible":
          res = @"Geen verbinding met het apparaat mogelijk.";
          break;
        // The key ends in a space and matches only a caller string with that same trailing space.
        // A trimmed key falls through to the default branch and comes back unchanged, with
        // resolved set to false.
        case "IDS_P_VisibleMultiController ":
          res = @"Andere controller ondersteund";
          break;
        // Snelheid is shared with IDS_L_Speed, and Snel and Langzaam are the options.
        case "IDS_P_ColourSequenceSpeed":
          res = @"Snelheid";
          break;
        case "IDS_V_Fast":
          res = @"Snel";
          break;
        case "IDS_V_Slow":
          res = @"Langzaam";
          break;
        case "IDS_P_DefaultProjectType":
          res = @"Standaard projecttype";
          break;
        case "IDS_L_SetDefaultProjectType":
          res = @"Standaard projecttype instellen";
          break;
        case "IDS_E_CleanUpFinish":
          // {0} is the number of changes. As in IDS_L_AutoMakeRgbResult, the wording does not vary
          // with the count.
          res = @"Opschonen afgewerkt. Aantal veranderingen: {0}";
          break;
        case "IDS_I_ReuploadNoData":
          res = @"Geen opgeslagen upload configuratie";
          break;
        case "IDS_I_ReuploadPossible":
          res = @"Configuratiegegevens uploaden mogelijk";
          break;
        case "IDS_L_RtcTime":
          res = @"RTC-tijd";
          break;
        case "IDS_L_Speed":
          res = @"Snelheid";
          break;
        case "IDS_L_Speed_1m1s":
          // One minute in one second is 60 times real time. The 10 min entry below is 600 times
          // real time.
          res = @"1 minuut in 1 s";
          break;
        case "IDS_L_Speed_10m1s":
          res = @"10 min in 1 s";
          break;
        case "IDS_E_NoValidDataForTest":
          res = @"Geen geldige configuratiegegevens voor testfunctie.";
          break;
        case "IDS_P_DimmingSpeed":
          // The range 1% to 100% is literal text, not derived from any limit in this method.
          res = @"Dimsnelheid (1%-100%)";
          break;
        // Zonlicht volgen is also returned by IDS_N_ActionSunFollowLightList.
        case "IDS_L_SunFollow":
          res = @"Zonlicht volgen";
          break;
        case "IDS_L_VirtualWiring":
          res = @"Virtuele bedrading";
          break;
        case "IDS_L_FilterType":
          res = @"Filter type";
          break;
        case "IDS_I_ConnectToController":
          res = @"Maak a.u.b. verbinding met de controller";
          break;
        // The µ sign at the start is a single non-ASCII character stored in the literal.
        case "IDS_P_McFirmwareVersion":
          res = @"µC-firmware versie";
          break;
        // The three TLS texts describe a wrong login, a failed connection and a login without
        // admin rights.
        case "IDS_E_TlsWrongLogIn":
          res = @"Verkeerde inloggegevens";
          break;
        case "IDS_E_TlsNotPossible":
          res = @"Verbinding met apparaat niet mogelijk";
          break;
        case "IDS_E_TlsNoAdmin":
          res = @"Gebruik de Admin-gebruikersreferentie om in te loggen";
          break;
        case "IDS_P_DaliData":
          res = @"DALI-gegevens";
          break;
        case "IDS_L_ResultErrorAndWarnings":
          res = @"Resultaten, fouten en waarschuwingen";
          break;
        case "IDS_L_FilterControllerOutputs":
          res = @"Uitgangen filteren per controller";
          break;
        case "IDS_L_FilterControllerInputs":
          res = @"Ingangen filteren per controller";
          break;
        case "IDS_L_UseDhcp":
          res = @"DHCP gebruiken";
          break;
        case "IDS_L_FilePassword":
          res = @"Bestandswachtwoord";
          break;
        case "IDS_E_PasswordToShort":
          // The minimum of six characters is only literal text; nothing in this method enforces
          // it. The number must be kept in step by hand with whatever check is applied.
          res = @"Wachtwoord is te kort, er worden minimaal 6 tekens verwacht.";
          break;
        case "IDS_E_IpAddressExist":
          res = @"IP-adres bestaat al";
          break;
        case "IDS_E_TransmissionNotPossible":
          res = @"Overdracht van de configuratie naar het apparaat niet mogelijk.";
          break;
        case "IDS_I_ConfigSaved":
          res = @"De configuratiegegevens zijn opgeslagen.";
          break;
        case "IDS_I_TransmissionSuccessful":
          res = @"Overdracht van de configuratie succesvol.";
          break;
        case "IDS_I_InterfaceChanged":
          res = @"Interfacetitel gewijzigd";
          break;
        case "IDS_I_InterfaceNotExisting":
          res = @"Interface bestaat niet en de verbinding wordt verwijderd";
          break;
        case "IDS_I_ControllerTitleChanged":
          res = @"Naam van controller is gewijzigd";
          break;
        case "IDS_I_ControllerNotRechable":
          res = @"Controller momenteel niet in het netwerk";
          break;
        case "IDS_I_ReadOutConfiguration":
          res = @"Configuratie uitlezen";
          break;
        case "IDS_P_MasterProject":
          res = @"Masterproject";
          break;
        case "IDS_P_ErrorBits":
          res = @"Error bits";
          break;
        // Noodverlichting is shared with IDS_EmergencyLight and IDS_P_SupportDT1.
        case "IDS_C_RealDeviceEmergency":
          res = @"Noodverlichting";
          break;
        case "IDS_P_VisiblePresetConfig":
          res = @"Vooraf gedefinieerde configuratie";
          break;
        case "IDS_P_LevelEmergency":
          res = @"Noodverlichting lichtwaarde";
          break;
        case "IDS_N_ActionButtonStateVariableContol":
          res = @"Knop status variabele controle";
          break;
        case "IDS_N_ActionImpulsStateVariableContol":
          res = @"Stel toestandsvariabele in";
          break;
        case "IDS_T_OutputUdpState":
          res = @"L-OUT-status";
          break;
        // Operation Mode stays in English, capitalised as a title.
        case "IDS_P_OperationMode":
          res = @"Operation Mode";
          break;
        case "IDS_N_SceneReservation":
          res = @"Scène reservering";
          break;
        case "IDS_N_EmergencyLightInput":
          res = @"Alleen noodverlichting";
          break;
        case "IDS_P_RatedDuration":
          res = @"Nominale duur";
          break;
        case "IDS_P_LevelEmergencyMin":
          res = @"Minimum niveau voor noodverlivhting";
          break;
        case "IDS_P_LevelEmergencyMax":
          res = @"Maximaal niveau voor noodverlivhting";
          break;
        case "IDS_P_ProlongTime":
          res = @"Verleng tijd";
          break;
        // A slash joins two verbs, zijn and blijven, so one label covers both being off and
        // staying off.
        case "IDS_P_LightCanBeOff":
          res = @"Licht kan uit zijn/blijven";
          break;
        case "IDS_N_ActionLightSensorStateVariableContol":
          res = @"Lichtsensor toestandsvariabele regeling";
          break;
        case "IDS_N_ActionUdpStateVariableContol":
          res = @"Schakeltoestand variabele regeling";
          break;
        // IDS_N_ActionKnxStateVariableContol and IDS_N_ActionImpulsStateVariableContol both return
        // Stel toestandsvariabele in.
        case "IDS_N_ActionKnxStateVariableContol":
          res = @"Stel toestandsvariabele in";
          break;
        case "IDS_P_ThresholdValue_0":
          // Threshold n separates state n from state n+1. The seven thresholds 0 to 6 divide the
          // range into eight states, numbered 0 to 7.
          res = @"Drempel 0 -> 1";
          break;
        case "IDS_P_ThresholdValue_1":
          res = @"Drempel 1 -> 2";
          break;
        case "IDS_P_ThresholdValue_2":
          res = @"Drempel 2 -> 3";
          break;
        case "IDS_P_ThresholdValue_3":
          res = @"Drempel 3 -> 4";
          break;
        case "IDS_P_ThresholdValue_4":
          res = @"Drempel 4 -> 5";
          break;
        case "IDS_P_ThresholdValue_5":
          res = @"Drempel 5 -> 6";
          break;
        case "IDS_P_ThresholdValue_6":
          res = @"Drempel 6 -> 7";
          break;
        case "IDS_L_CheckDevicesExisting":
          res = @"Controleer of er apparaten beschikbaar zijn";
          break;
        case "IDS_L_CheckConnection":
          res = @"Controleer verbinding";
          break;
        // One sentence lists three possible causes, separated by commas and of.
        case "IDS_E_DeviceNotInNetwork":
          res = @"Het apparaat bevindt zich niet in het netwerk, voert updates uit of is niet bereikbaar via de firewall.";
          break;
        case "IDS_E_DeviceIsNew":
          res = @"Dit is een nieuw apparaat. Gelieve de eerste gebruikersconfiguratie uit te voeren via de WebUI.";
          break;
        case "IDS_E_DeviceWrongTime":
          // The sentence itself labels {0} as the device time and {1} as the local time, so the
          // order of the arguments decides which time appears in which slot.
          res = @"Tijdinstelling op het apparaat is verkeerd (tijd op apparaat: {0}, lokale tijd: {1}). Controleer de tijd instellingen met behulp van de WebUI.";
          break;
        // Cloud and Remote-Access stay in English in the labels that follow.
        case "IDS_L_Cloud":
          res = @"Cloud";
          break;
        case "IDS_L_CloudLogin":
          res = @"Cloud login";
          break;
        case "IDS_L_CloudUpdate":
          res = @"Cloud update";
          break;
        case "IDS_L_ProjectAndSearch":
          res = @"Project en laatste apparaat zoeken";
          break;
        case "IDS_L_OnlyProject":
          res = @"Alleen project opnenen";
          break;
        case "IDS_L_RemoteAccessLogin":
          res = @"Remote-Access login";
          break;
        case "IDS_L_UploadCloud":
          res = @"Upload via cloud";
          break;
        case "IDS_L_RemoteAccess":
          res = @"Remote-Access";
          break;
        case "IDS_L_Email":
          res = @"e-mail";
          break;
        case "IDS_L_Change":
          res = @"Wijzigen";
          break;
        // Activeer service and Deactiveer service are the on/off pair for remote access.
        case "IDS_L_RemoteAccessOn":
          res = @"Activeer service";
          break;
        case "IDS_L_RemoteAccessOff":
          res = @"Deactiveer service";
          break;
        case "IDS_L_SystemSettings":
          res = @"Systeem instellingen";
          break;
        case "IDS_L_SystemDateTime":
          res = @"Systeemdatum en tijd";
          break;
        case "IDS_L_Manually":
          res = @"Handmatig";
          break;
        case "IDS_L_Ntp":
          res = @"NTP";
          break;
        case "IDS_L_GlobalPositioning":
          res = @"Wereldwijde positionering";
          break;
        // The direction in parentheses, Noord and Oost, is part of the label. It tells the user
        // which direction a value names but checks no value.
        case "IDS_L_Latitude":
          res = @"Breedtegraad (Noord)";
          break;
        case "IDS_L_Longitude":
          res = @"Lengtegraad (Oost)";
          break;
        // Tijdzone and GMT-offset are separate labels for related settings.
        case "IDS_L_TimeZone":
          res = @"Tijdzone";
          break;
        case "IDS_L_NetworkSettings":
          res = @"Netwerkinstellingen";
          break;
        case "IDS_L_Ethernet":
          res = @"Ethernet";
          break;
        case "IDS_L_StaticIp":
          res = @"Statisch IP";
          break;
        case "IDS_L_IpAddress":
          res = @"IP adres";
          break;
        case "IDS_L_SubnetMask":
          res = @"Subnetmasker";
          break;
        case "IDS_L_GatewayAddress":
          res = @"Gateway-adres";
          break;
        // Wi-Fi-AP joins its terms with hyphens and is returned as written.
        case "IDS_L_WiFiAp":
          res = @"Wi-Fi-AP";
          break;
        case "IDS_L_Advanced":
          res = @"Geavanceerd";
          break;
        // IDS_L_FactoryDefault is the label and IDS_Q_FactoryDefault the confirming question;
        // IDS_L_SystemRestart and IDS_Q_SystemRestart follow the same pattern.
        case "IDS_L_FactoryDefault":
          res = @"Resetten naar fabrieksinstellingen";
          break;
        case "IDS_Q_FactoryDefault":
          res = @"Weet u zeker dat u het systeem wilt terugzetten naar de fabrieksinstellingen?";
          break;
        case "IDS_L_Firmware":
          res = @"Firmware";
          break;
        case "IDS_L_SelectFirmwareFile":
          res = @"Selecteer firmwarebestand";
          break;
        case "IDS_L_CurrentVersion":
          res = @"Huidige versie";
          break;
        case "IDS_L_ComponentsList":
          res = @"Volledige componentenlijst";
          break;
        case "IDS_L_GmtOffset":
          res = @"GMT-offset";
          break;
        case "IDS_L_DnsAddress":
          res = @"DNS-adres";
          break;
        case "IDS_L_SystemRestart":
          res = @"Systeem opnieuw opstarten";
          break;
        case "IDS_Q_SystemRestart":
          res = @"Weet u zeker dat u het systeem opnieuw wilt opstarten?";
          break;
        case "IDS_L_System":
          res = @"Systeem";
          break;
        case "IDS_L_KeepUpdated":
          res = @"Mijn apparaat automatisch up-to-date houden";
          break;
        case "IDS_L_OnlineFirmwareUpdate":
          res = @"Online firmware-update";
          break;
        case "IDS_L_OfflineFirmwareUpdate":
          res = @"Offline firmware update";
          break;
        case "IDS_L_Synchronize":
          res = @"Synchroniseren";
          break;
        case "IDS_L_DeviceInformation":
          res = @"Apparaat Informatie";
          break;
        case "IDS_L_FunctionTests":
          res = @"Functie testen";
          break;
        case "IDS_L_DurationTests":
          res = @"Duurtesten";
          break;
        case "IDS_L_DurationTestWindow":
          res = @"Duur Testtijdvenster";
          break;
        // Noodverlichting is reused here for a device type key.
        case "IDS_P_SupportDT1":
          res = @"Noodverlichting";
          break;
        // Only ports A and B have Fast Mapping keys, so IDS_P_ReservePortC has no case and comes
        // back unchanged with resolved set to false.
        case "IDS_P_ReservePortA":
          res = @"Fast Mapping Port A";
          break;
        case "IDS_P_ReservePortB":
          res = @"Fast Mapping Port B";
          break;
        case "IDS_M_DeviceService":
          res = @"Apparaat servicefuncties";
          break;
        case "IDS_P_VisibleFastMapping":
          res = @"Fast Mapping";
          break;
        case "IDS_L_DownloadAllReports":
          res = @"Alle rapportages downloaden";
          break;
        // The report intervals, from daily to yearly, are separate keys, and none carries a
        // formatted number.
        case "IDS_L_OncePerMonth":
          res = @"Een keer per maand";
          break;
        case "IDS_L_TwicePerMonth":
          res = @"Twee keer per maand";
          break;
        case "IDS_L_Weekly":
          res = @"Wekelijks";
          break;
        case "IDS_L_Daily":
          res = @"Dagelijks";
          break;
        case "IDS_L_OncePerYear":
          res = @"Eén keer per jaar";
          break;
        case "IDS_L_TwicePerYear":
          res = @"Twee keer per jaar";
          break;
        case "IDS_L_Quarterly":
          res = @"Per kwartaal";
          break;
        case "IDS_L_Monthly":
          res = @"Per maand";
          break;
        // Starts in lower case, lijst, unlike the neighbouring labels.
        case "IDS_L_ListReports":
          res = @"lijst van oude rapporten";
          break;
        case "IDS_L_Interval":
          res = @"Interval";
          break;
        case "IDS_L_ReportConfiguration":
          res = @"Rapport Configuratie";
          break;
        // Alleen tussen expects two bounds after it, so on its own the phrase is incomplete.
        case "IDS_L_OnlyInside":
          res = @"Alleen tussen";
          break;
        case "IDS_L_Download":
          res = @"Downloaden";
          break;
        // Laatste and Volgende name the previous and next items.
        case "IDS_L_Last":
          res = @"Laatste";
          break;
        case "IDS_L_Next":
          res = @"Volgende";
          break;
        case "IDS_V_GoToLastScene":
          res = @"Ga naar de laatste scène";
          break;
        case "IDS_L_DeviceNotReachable":
          res = @"Apparaat niet bereikbaar";
          break;
        case "IDS_L_EMailAdmin":
          res = @"E-mail ontvanger om inschrijvingen te beheren";
          break;
        case "IDS_M_UnusedSetInactive":
          res = @"Stel alle ongebruikte apparaten in op inactief";
          break;
        case "IDS_M_AllSetActive":
          res = @"Zet alle apparaten op actief";
          break;
        case "IDS_M_ProjectDownload_Garrorio":
          res = @"Download Configuratie van FLEX CU IoT DALI-2 HCL TW Controller";
          break;
        // IDS_L_ChangeGuid is the action label, and IDS_L_ChangeGuidQuery, the last entry before
        // the default branch, asks for confirmation as a full question.
        case "IDS_L_ChangeGuid":
          res = @"GUID vernieuwen";
          break;
        case "IDS_L_ChangeGuidQuery":
          res = @"Moet er voor alle apparaten in het project een nieuwe GUID worden gegenereerd?";
          break;
        // Only an unknown key reaches this branch. A null id also lands here, because a string
        // switch on null matches no case label, and so does an empty id. In each case res still
        // holds the id unchanged from its initialisation, so null comes back as null and an empty
        // string as an empty string.
        default:
          resolved = false;
          break;
      }
      // Returns the Dutch text on a hit, or exactly the id that was passed in on a miss. The text
      // is returned as written, with no trimming, formatting or case change.
      return res;
    }
  }
}
