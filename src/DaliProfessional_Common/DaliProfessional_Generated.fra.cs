/*
 * Turns a string label identifier into French display text through one large switch inside a
 * single static method of a partial class. The caller passes the identifier and a bool variable by
 * reference. A matching case copies its literal into a local, and the method returns that local.
 * An identifier with no case comes back exactly as it was passed in, and only then is the flag
 * written, to false. Nothing outside the call is read or written, so concurrent calls share no
 * state and their order never matters.
 */
using System;
namespace DaliProfessional_Common
{
    /// <summary>
    /// Lookup table from a label identifier to its French text. The class keeps no fields, so the
    /// result of a call depends only on its arguments.
    /// </summary>
    public partial class DaliProfessional_Generated {
/// <summary>
/// Returns the French text for id, or id itself when no entry matches. The flag is only ever
/// cleared, on a miss, and nothing here sets it to true. A caller that wants to tell a hit from a
/// miss must set it to true before the call. Because the parameter is ref, the caller's variable
/// must already be assigned. Every value returned for a known id is a string literal, so a match
/// never yields null.
/// </summary>
public static string GetTranslation_fra(String id,ref bool resolved
            ) {
// Starting from the identifier is what makes an unknown id come back unchanged. Every case
// overwrites this value and the default branch leaves it alone. A null id therefore comes back as
// null and an empty id as an empty string, both with the flag cleared.
String resultKey = id;
            // The switch compares the whole string ordinally and case-sensitively. "IDS_None" and
            // "IDS_none" below are therefore separate entries, and an id with different case or
            // extra spaces falls to default. A null id matches no case label and also reaches
            // default. The order of the cases does not affect which one is taken, so an entry can
            // be added anywhere. Two cases with the same label will not compile.
            switch (id)
            {
    // The French text here is the same word as in the source, but the entry still has to stay.
    // Without it the id would reach default, come back as "IDS_C_Options" itself and be flagged
    // unresolved.
    case "IDS_C_Options":
        
    resultKey = "Options";
    // Every non-empty case must end in break or another jump. C# does not let control run on into
    // the next case, so a dropped break here is a compile error rather than a silent fall-through
    // into the following text. Keep the break when adding or editing an entry.
    break;
    
    case "IDS_P_SendCommandsAllowed":
        
    // Accented letters such as é sit directly inside the literals. The returned text is only
    // correct when the compiler reads this source in the encoding it was saved in. A mismatch does
    // not fail the build; it garbles every accented string the lookup returns, and nothing at run
    // time can repair that.
    resultKey = "Envoi de commandes autorisé";
    break;
    
    case "IDS_P_ShowLevelPercent":
        
    resultKey = "Afficher le pourcentage";
    break;
    
    case "IDS_About":
        
    // The capital À keeps its accent inside the literal. IDS_M_About, further down, returns
    // exactly the same text from its own case. An About label and an About menu entry therefore
    // look alike only while both literals are edited together; changing this one leaves the menu
    // text as it was.
    resultKey = "À propos";
    break;
    
    case "IDS_AbsoluteTime":
        
    // This id yields "Heure du système", while IDS_V_AbsoluteTime yields "Temps absolu" from a
    // case of its own. Both names end in AbsoluteTime, but nothing here ties the two texts
    // together, so a caller has to pick the id whose wording it actually wants to show.
    resultKey = "Heure du système";
    break;
    
    case "IDS_Active":
        
    resultKey = "Actif";
    break;
    
    case "IDS_ActualAccessLevel":
        
    resultKey = "Niveau d'accès actuel";
    break;
    
    case "IDS_Add":
        
    resultKey = "Ajouter";
    break;
    
    // {0} is a composite-format placeholder. If the text is passed to String.Format, the caller
    // must supply at least one argument, or String.Format throws FormatException. A literal brace
    // added to such a text would have to be written doubled, as "{{" or "}}".
    case "IDS_Add2":
        
    // Traced with String.Format and the single argument "groupe", the marker is replaced in place
    // and the result is "Ajouter groupe". Shown without formatting, the braces themselves would
    // appear on screen, because this lookup only picks the literal and never substitutes anything
    // into it.
    resultKey = "Ajouter {0}";
    break;
    
    case "IDS_Address":
        
    resultKey = "Adresse";
    break;
    
    case "IDS_AddressType":
        
    resultKey = "Adressage";
    break;
    
    case "IDS_AdjRegState_BallastLampFailure":
        
    // The same wording, "Défaut de la lampe", also comes back for IDS_LampFailure,
    // IDS_P_GMB_MpcErrorLamp and IDS_V_LampFailure, each from a separate case. A screen that lists
    // two of these side by side cannot tell them apart by text alone; only the id that was looked
    // up distinguishes them.
    resultKey = "Défaut de la lampe";
    break;
    
    case "IDS_AdjRegState_ChangeBallasts":
        
    // The two ballast-data steps differ only in their verb: "Définir" (set) for ChangeBallasts
    // here and "Lire" (read) for ScanBallasts next. Both end in the same "les données du ballast",
    // so a change to that shared phrase has to be made in both literals for the pair to keep
    // reading alike.
    resultKey = "Définir les données du ballast";
    break;
    
    case "IDS_AdjRegState_ScanBallasts":
        
    resultKey = "Lire les données du ballast";
    break;
    
    case "IDS_AdjRegStateGeometry_GotoMaxAndWait":
        
    // This id and IDS_AdjRegStateGeometry_SwitchOffAndWait return the identical "attendre 1
    // seconde" sentence, and IDS_AdjRegStateLightlevel_GotoMinAndWait asks for 2 secondes. These
    // durations are wording only. The lookup starts no timer, so whatever code does the waiting
    // must keep its own delay in step with the text shown.
    resultKey = "En cours, attendre 1 seconde";
    break;
    
    case "IDS_AdjRegStateGeometry_Hint":
        
    // The literal holds two spaces after "calibrage." and returns both unchanged. A control that
    // renders whitespace as given shows a wider gap between the two sentences than anywhere else.
    // The apostrophe in "d'un" needs no escaping inside a C# double-quoted string, and the
    // parenthesised word is ordinary text.
    resultKey = "Dans le cas d'un comportement de régulation défavorable, cela peut être amélioré par calibrage.  Pour cela il faut un appareil pour mesurer l'éclairage (luxmètre)";
    break;
    
    case "IDS_AdjRegStateGeometry_NoAdditionalLight":
        
    resultKey = "Pas assez de lumière complémentaire";
    break;
    
    case "IDS_AdjRegStateGeometry_PositionIlluminanceMeter":
        
    resultKey = "Positionner le luxmètre";
    break;
    
    case "IDS_AdjRegStateGeometry_SensorOverload":
        
    resultKey = "Saturation du capteur";
    break;
    
    case "IDS_AdjRegStateGeometry_SetValue":
        
    resultKey = "Rentrer la valeur du luxmètre et renvoyer";
    break;
    
    case "IDS_AdjRegStateGeometry_SwitchOffAndWait":
        
    resultKey = "En cours, attendre 1 seconde";
    break;
    
    case "IDS_AdjRegStateGeometry_Wait":
        
    resultKey = "Attendre jusqu'à ce que le niveau soit stable";
    break;
    
    case "IDS_AdjRegStateLightlevel_GotoMinAndWait":
        
    resultKey = "En cours, attendre 2 secondes";
    break;
    
    case "IDS_AdjustRegulation":
        
    resultKey = "Ajuster la régulation";
    break;
    
    case "IDS_All":
        
    resultKey = "Tout";
    break;
    
    case "IDS_Amount":
        
    resultKey = "Quantité";
    break;
    
    case "IDS_Attention":
        
    // IDS_Warning, further down, also returns the bare word "Attention", and
    // IDS_FirmwareUpdateWarning opens with "Attention !". Equal texts do not make equal ids: the
    // switch always compares the id and never the text. Going back from a displayed text to the id
    // that produced it is therefore ambiguous for words like this one.
    resultKey = "Attention";
    break;
    
    case "IDS_Ballast":
        
    resultKey = "Ballast";
    break;
    
    case "IDS_Ballasts":
        
    resultKey = "Ballasts";
    break;
    
    case "IDS_Brightness":
        
    resultKey = "Luminosité";
    break;
    
    case "IDS_Browse":
        
    resultKey = "Chercher";
    break;
    
    case "IDS_Button":
        
    resultKey = "Bouton";
    break;
    
    case "IDS_Cancel":
        
    // IDS_B_Cancel returns the same "Annuler", and the IDS_E_Cancel… messages further down all
    // start with "Annuler - " before naming a cause. A check on whether a shown text starts with
    // "Annuler" therefore matches the plain button text as well as every one of those error
    // messages.
    resultKey = "Annuler";
    break;
    
    case "IDS_CannotBeRead":
        
    resultKey = "Ne peut pas être lu";
    break;
    
    case "IDS_Channel":
        
    resultKey = "Canal";
    break;
    
    case "IDS_CheckConfiguration":
        
    // IDS_L_CheckConfiguration, near the end of the table, returns this exact text too. The pair
    // stays equal only because the same literal is written in two places. A rewording made here
    // has to be repeated there for both labels to keep matching.
    resultKey = "Vérification de la configuration";
    break;
    
    case "IDS_CheckConfigurationOk":
        
    resultKey = "La configuration est validée";
    break;
    
    case "IDS_ChecksumOk":
        
    resultKey = "Vérification ok";
    break;
    
    case "IDS_ColorControl":
        
    resultKey = "Contrôle de couleurs";
    break;
    
    case "IDS_ColourTemperature":
        
    // The plural "couleurs" is shared with IDS_V_ColourTemperatur, whose id matches only in that
    // exact spelling. IDS_P_ColorTemperature and the OEM and Pmd colour-temperature ids use the
    // singular "Température de couleur". Both wordings can appear side by side, depending on which
    // id a caller passes.
    resultKey = "Température de couleurs";
    break;
    
    case "IDS_Command":
        
    resultKey = "Commande";
    break;
    
    case "IDS_Comment":
        
    resultKey = "Commentaire";
    break;
    
    case "IDS_CompareChecksum":
        
    resultKey = "Comparaison des vérifications";
    break;
    
    case "IDS_Computer":
        
    resultKey = "Ordinateur";
    break;
    
    case "IDS_ComputerName":
        
    resultKey = "Nom de l'ordinateur";
    break;
    
    case "IDS_Configuration":
        
    resultKey = "Configuration";
    break;
    
    // Trailing spaces inside these literals are part of the returned text. Nothing here trims
    // them, so a caller that compares or measures the text sees them.
    case "IDS_ConfigurationData":
        
    resultKey = "Données de configuration ";
    break;
    
    case "IDS_ConfigurationGroup":
        
    // IDS_ConfigurationGroup, IDS_Group, IDS_N_BLGroup and IDS_L_Group all return the bare word
    // "Groupe", while IDS_Groups and IDS_P_Groups add the plural s. The id a caller uses decides
    // only which case is hit, not the word shown, so four different lookups end in one identical
    // label.
    resultKey = "Groupe";
    break;
    
    case "IDS_Confirmation":
        
    resultKey = "Confirmation";
    break;
    
    case "IDS_Connect":
        
    resultKey = "Connecter";
    break;
    
    case "IDS_Continue":
        
    resultKey = "Continuer";
    break;
    
    case "IDS_ControlGearFailure":
        
    resultKey = "Échec du cotrôleur";
    break;
    
    case "IDS_Controller":
        
    resultKey = "Contrôleur";
    break;
    
    case "IDS_ControllerDateTime":
        
    // IDS_M_ClockSet returns this exact sentence from a separate case. The slash in "date/heure"
    // is ordinary text. String.Format treats only curly braces specially, so slashes, quotes and
    // parentheses in any of these literals pass through untouched when a caller formats them.
    resultKey = "Définir la date/heure du contrôleur DALI Professional";
    break;
    
    case "IDS_ControllerStop":
        
    resultKey = "Arrêter le contrôleur";
    break;
    
    case "IDS_Converter":
        
    resultKey = "Convertisseur";
    break;
    
    case "IDS_Copy":
        
    resultKey = "Copier";
    break;
    
    case "IDS_Copy3":
        
    // Traced with the argument "zone", String.Format gives "Copier zone". Arguments beyond the
    // single marker are accepted and ignored. A caller that passes the same argument list to
    // several of these texts therefore does not fail on the ones that use fewer markers.
    resultKey = "Copier {0}";
    break;
    
    case "IDS_Copyright":
        
    resultKey = "Copyright";
    break;
    
    case "IDS_Coupler":
        
    resultKey = "Coupleur";
    break;
    
    case "IDS_Couplers":
        
    resultKey = "Coupleurs";
    break;
    
    case "IDS_CouplerSignal":
        
    resultKey = "Signal du coupleur";
    break;
    
    case "IDS_Created":
        
    resultKey = "Créé";
    break;
    
    case "IDS_CreateDiagnoseFile":
        
    resultKey = "Création d'un fichier de diagnostic";
    break;
    
    case "IDS_CreateUpdateFile":
        
    resultKey = "Création d'un fichier de mise à jour";
    break;
    
    case "IDS_Current":
        
    resultKey = "Courant";
    break;
    
    case "IDS_DALI_Voltage_No":
        
    // IDS_I_NoDaliVoltage returns this identical text. DALI stays in capitals in every literal
    // that names the bus, because the lookup applies no casing of its own: what is written here is
    // exactly what the caller receives.
    resultKey = "Pas de tension DALI";
    break;
    
    case "IDS_DaliError2":
        
    resultKey = "Erreur DALI";
    break;
    
    case "IDS_DaliGroup":
        
    resultKey = "Groupe DALI";
    break;
    
    case "IDS_DaliLineFailure":
        
    resultKey = "Problème ligne DALI";
    break;
    
    case "IDS_DaliVersion":
        
    resultKey = "Version DALI";
    break;
    
    case "IDS_Data":
        
    // The "(s)" ending lets one fixed text stand for both singular and plural. Jour(s), Heure(s),
    // Minute(s) and Seconde(s) use the same device, and no case here picks a form by count.
    // IDS_C_Default returns this very string from its own case.
    resultKey = "Donnée(s)";
    break;
    
    case "IDS_Date":
        
    resultKey = "Date";
    break;
    
    case "IDS_DateTimeAutomatic":
        
    resultKey = "Définir la date/l'heure par rapport au PC";
    break;
    
    case "IDS_DateTimeController":
        
    resultKey = "Date/heure du contrôleur";
    break;
    
    case "IDS_DateTimeManual":
        
    resultKey = "Définir manuellement";
    break;
    
    case "IDS_DaylightSavingTime":
        
    resultKey = "Transition automatique heure d'été/ heure d'hiver";
    break;
    
    case "IDS_Days":
        
    resultKey = "Jour(s)";
    break;
    
    case "IDS_DefaultValue":
        
    resultKey = "Valeur par défaut";
    break;
    
    case "IDS_Delete":
        
    resultKey = "Effacer";
    break;
    
    case "IDS_Delete2":
        
    // Traced with the argument "scène", String.Format yields "Effacer scène". IDS_Delete, without
    // the 2, returns the bare "Effacer" with no marker. Formatting that text with an argument
    // returns the word unchanged and drops the argument, so the numbered id is the one to use when
    // an object name must appear.
    resultKey = "Effacer {0}";
    break;
    
    // French word order puts the argument at the end here. The placeholder's position in each
    // French text, not its position in the source phrase, decides where the argument appears.
    case "IDS_DeleteAll":
        
    // Traced with the argument "les groupes", the result is "Tout effacer les groupes". The
    // argument lands after the verb only because that is where the marker sits in this literal.
    resultKey = "Tout effacer {0}";
    break;
    
    case "IDS_Description":
        
    resultKey = "Description";
    break;
    
    case "IDS_DescriptionExecuteScene":
        
    resultKey = "Exécution de la scène";
    break;
    
    case "IDS_DetectedDifferences":
        
    resultKey = "Différences détectées";
    break;
    
    case "IDS_L_Device":
        
    // "Appareil" is also the text for IDS_N_InputDevice, IDS_N_OutputDevice, IDS_C_RealDevice,
    // IDS_P_OutputTitle, IDS_P_OriginalDevice and IDS_L_FilterDevice. Input and output devices
    // therefore carry the same label, and only the surrounding screen context tells which one is
    // meant.
    resultKey = "Appareil";
    break;
    
    case "IDS_Device_Count":
        
    resultKey = "Nombre d'appareils";
    break;
    
    case "IDS_DeviceIndex":
        
    resultKey = "Index de l'appareil";
    break;
    
    case "IDS_DeviceType":
        
    resultKey = "Type d'appareil";
    break;
    
    case "IDS_Diagnose":
        
    resultKey = "Diagnostique";
    break;
    
    case "IDS_DiagnoseAddCurrentProject":
        
    resultKey = "Ajouter projet actuel";
    break;
    
    case "IDS_DiagnoseFilePath":
        
    resultKey = "Chemin d'accès ";
    break;
    
    case "IDS_DiagnoseInfo":
        
    resultKey = "Info diagnostique";
    break;
    
    // The placeholder opens this text: with the argument 3 it reads "3 fichiers ajoutés".
    case "IDS_DiagnoseStepAddFiles":
        
    resultKey = "{0} fichiers ajoutés";
    break;
    
    // The same French word is returned for several unrelated ids here and further down: delete,
    // remove, clear and this clean-up step. Each id owns its own literal, so rewording one leaves
    // the others as they are.
    case "IDS_DiagnoseStepCleanUp":
        
    resultKey = "Effacer";
    break;
    
    case "IDS_DiagnoseStepCloseZip":
        
    resultKey = "Fermer du fichier zip";
    break;
    
    case "IDS_DiagnoseStepCollectSystemInfo":
        
    resultKey = "Collecter les informations systèmes";
    break;
    
    case "IDS_DiagnoseStepCreateZip":
        
    resultKey = "Créer un fichier zip";
    break;
    
    case "IDS_Different":
        
    resultKey = "Différent";
    break;
    
    case "IDS_Disabled":
        
    resultKey = "Désactivé";
    break;
    
    case "IDS_DischargeLamp":
        
    resultKey = "Lampe à décharge";
    break;
    
    case "IDS_Domain":
        
    resultKey = "Domaine";
    break;
    
    case "IDS_DoNotUnplug":
        
    // The capitals in "NE PAS DEBRANCHER" are part of the literal, not produced by any casing
    // call, so the emphasis appears wherever the text is shown. IDS_FirmwareUpdateWarning uses the
    // same device with "NE PAS couper", while the rest of each sentence stays in normal case.
    resultKey = "NE PAS DEBRANCHER l'appareil";
    break;
    
    case "IDS_Down":
        
    resultKey = "Diminuer";
    break;
    
    case "IDS_E_ControllerStop":
        
    resultKey = "Impossible d'arrêter le contrôleur";
    break;
    
    case "IDS_E_InvalidValue":
        
    resultKey = "Valeur invalide";
    break;
    
    // This text starts in lower case and has no subject, so it only reads correctly after other
    // text placed in front of it.
    case "IDS_E_NotValidUpdateFile":
        
    resultKey = "n'est pas un fichier valide";
    break;
    
    case "IDS_E_PasswordChange":
        
    resultKey = "Le mot de passe du contrôleur n'a pas changé";
    break;
    
    case "IDS_E_StartingProcess":
        
    resultKey = "Erreur dans la procédure de lancement";
    break;
    
    case "IDS_EmergencyLight":
        
    // Emergency lighting is worded "Eclairage de secours" here. IDS_C_RealDeviceEmergency and
    // IDS_P_SupportDT1 use "Eclairage de sécurité", and IDS_P_LevelEmergency uses "Niveau
    // d'éclairage de sécurité". A text search for one of the two words finds only part of the
    // emergency labels; searching by id finds all of them.
    resultKey = "Eclairage de secours";
    break;
    
    case "IDS_Encoder":
        
    resultKey = "Codeur";
    break;
    
    case "IDS_Encoders":
        
    resultKey = "Codeurs";
    break;
    
    case "IDS_Entry":
        
    resultKey = "Entrée";
    break;
    
    case "IDS_Error":
        
    resultKey = "Erreur";
    break;
    
    case "IDS_EULA":
        
    resultKey = "EULA";
    break;
    
    // The value ends in .rtf: it is a file name rather than wording for the user. Changing it
    // changes the file name the caller gets back, not a label.
    case "IDS_EulaFileName":
        
    // The returned name contains spaces. Any caller that passes it on a command line has to quote
    // it, while the .NET file APIs accept it as a path without special handling. It is returned
    // exactly as written, so its casing and spacing must match the file on disk on case-sensitive
    // file systems.
    resultKey = "Calvarix EULA English.rtf";
    break;
    
    case "IDS_Event":
        
    resultKey = "Evènement";
    break;
    
    case "IDS_EventLightLevel":
        
    resultKey = "Niveau d'éclairement";
    break;
    
    case "IDS_Events":
        
    resultKey = "Evènements";
    break;
    
    case "IDS_EventTime":
        
    resultKey = "Temps relatif";
    break;
    
    case "IDS_ExploreDiagnoseFilePath":
        
    resultKey = "Explorer le répertoire du fichier de diagnostic";
    break;
    
    case "IDS_ExtendedSettings":
        
    resultKey = "Montrer/Cacher les paramètres avancés";
    break;
    
    case "IDS_File":
        
    resultKey = "Fichier";
    break;
    
    // This uses Windows Forms FileDialog.Filter syntax: a description, a vertical bar, then the
    // wildcard pattern. Only the part before the bar is wording. The pattern after it must stay
    // "*.bin" or the dialog lists other files. A filter without the bar makes the Filter setter
    // throw ArgumentException.
    case "IDS_Filter_FirmwareBin":
        
    resultKey = "Fichier firmware (*.bin)|*.bin";
    break;
    
    // Same filter layout as above, with "*.ofw" as the pattern that selects the files.
    case "IDS_Filter_FirmwareUpdate":
        
    resultKey = "Fichier firmware (*.ofw)|*.ofw";
    break;
    
    case "IDS_Firmware_Open":
        
    resultKey = "Ouvrir le fichier firmware en binaire";
    break;
    
    // The firmware file entries run from 1 to 5. A number outside that range has no entry and
    // comes back unresolved.
    case "IDS_FirmwareFile1":
        
    resultKey = "Fichier firmware 1";
    break;
    
    case "IDS_FirmwareFile2":
        
    resultKey = "Fichier firmware 2";
    break;
    
    case "IDS_FirmwareFile3":
        
    resultKey = "Fichier firmware 3";
    break;
    
    case "IDS_FirmwareFile4":
        
    resultKey = "Fichier firmware 4";
    break;
    
    case "IDS_FirmwareFile5":
        
    resultKey = "Fichier firmware 5";
    break;
    
    case "IDS_FirmwareFiles":
        
    resultKey = "Fichiers firmware";
    break;
    
    case "IDS_FirmwareUpdate":
        
    // IDS_B_FirmwareUpdate returns this same text. Its lower-case "firmware" differs from the
    // capital F in IDS_FWVersion's text. The switch does not care, but string equality in .NET is
    // case-sensitive by default, so the two spellings compare unequal.
    resultKey = "Mise à jour du firmware";
    break;
    
    case "IDS_FirmwareUpdateFinished":
        
    resultKey = "Mise à jour du firmware terminée";
    break;
    
    case "IDS_FirmwareUpdateWarning":
        
    resultKey = "Attention ! Après une mise à jour du firmware l'appareil peut être inutilisable !  NE PAS couper le courant de l'appareil pendant la mise à jour du firmware !  Voulez-vous continuer ?";
    break;
    
    case "IDS_FirmwareVersionTooNew":
        
    resultKey = "Le firmware du contrôleur est trop récent";
    break;
    
    case "IDS_FirmwareVersionTooOld":
        
    resultKey = "Le firmware du contrôleur est trop ancien";
    break;
    
    case "IDS_FirmwareWrongHardware":
        
    resultKey = "Le firmware n'est pas compatible avec cet appareil";
    break;
    
    case "IDS_FluorescentLamp":
        
    resultKey = "Lampe fluorescente";
    break;
    
    case "IDS_Friday":
        
    resultKey = "Vendredi";
    break;
    
    // Short day names are two letters each. All seven, Monday to Sunday, are spread through this
    // table under the same "...Short" naming.
    case "IDS_FridayShort":
        
    resultKey = "Ve";
    break;
    
    case "IDS_Function":
        
    resultKey = "Fonction";
    break;
    
    case "IDS_FWVersion":
        
    // IDS_VersionFirmware returns this same "Version du Firmware", while IDS_P_FirmwareVersion
    // writes "firmware" in lower case. The three ids are independent entries, and which spelling
    // appears depends only on the id the caller passes.
    resultKey = "Version du Firmware";
    break;
    
    case "IDS_GearState":
        
    resultKey = "Statut du produit";
    break;
    
    case "IDS_General":
        
    resultKey = "Général";
    break;
    
    case "IDS_Geometry":
        
    resultKey = "Facteur de régulation";
    break;
    
    case "IDS_GeometryMeasurementFinished":
        
    // Two sentences sit in one literal, joined by ". ". The text carries no newline character, so
    // a caller that wants them on separate lines has to split the string or insert the break
    // itself.
    resultKey = "Calibration du facteur de régulation terminée avec succès. Merci de fixer le niveau d'éclairement requis";
    break;
    
    // The 12T entries number six positions per side, Left_1 to Left_6 and Right_1 to Right_6, and
    // their texts just repeat the number.
    case "IDS_GlassTouch_12T":
        
    resultKey = "GT 12T";
    break;
    
    case "IDS_GlassTouch_12T_Bottom":
        
    // Both IDS_GlassTouch_12T_Bottom and IDS_GlassTouch_6T_Bottom return the lower-case "en bas",
    // the same two words that open the 6T text "en bas à gauche". Nothing here capitalises it, so
    // placed at the start of a line it begins with a small letter.
    resultKey = "en bas";
    break;
    
    case "IDS_GlassTouch_12T_Left_1":
        
    resultKey = "Gauche 1";
    break;
    
    case "IDS_GlassTouch_12T_Left_2":
        
    resultKey = "Gauche 2";
    break;
    
    case "IDS_GlassTouch_12T_Left_3":
        
    resultKey = "Gauche 3";
    break;
    
    case "IDS_GlassTouch_12T_Left_4":
        
    resultKey = "Gauche 4";
    break;
    
    case "IDS_GlassTouch_12T_Left_5":
        
    resultKey = "Gauche 5";
    break;
    
    case "IDS_GlassTouch_12T_Left_6":
        
    resultKey = "Gauche 6";
    break;
    
    case "IDS_GlassTouch_12T_Right_1":
        
    resultKey = "Droite 1";
    break;
    
    case "IDS_GlassTouch_12T_Right_2":
        
    resultKey = "Droite 2";
    break;
    
    case "IDS_GlassTouch_12T_Right_3":
        
    resultKey = "Droite 3";
    break;
    
    case "IDS_GlassTouch_12T_Right_4":
        
    resultKey = "Droite 4";
    break;
    
    case "IDS_GlassTouch_12T_Right_5":
        
    resultKey = "Droite 5";
    break;
    
    case "IDS_GlassTouch_12T_Right_6":
        
    resultKey = "Droite 6";
    break;
    
    case "IDS_GlassTouch_6T":
        
    resultKey = "GT 6T";
    break;
    
    case "IDS_GlassTouch_6T_Bottom":
        
    resultKey = "en bas";
    break;
    
    // The 6T entries use only three positions per side and name them by place instead of number:
    // index 1 is top ("en haut"), 2 is middle ("au milieu") and 3 is bottom ("en bas").
    case "IDS_GlassTouch_6T_Left_1":
        
    resultKey = "en haut à gauche";
    break;
    
    case "IDS_GlassTouch_6T_Left_2":
        
    resultKey = "au milieu à gauche";
    break;
    
    case "IDS_GlassTouch_6T_Left_3":
        
    resultKey = "en bas à gauche";
    break;
    
    case "IDS_GlassTouch_6T_Right_1":
        
    resultKey = "en haut à droite";
    break;
    
    case "IDS_GlassTouch_6T_Right_2":
        
    resultKey = "au milieu à droite";
    break;
    
    case "IDS_GlassTouch_6T_Right_3":
        
    resultKey = "en bas à droite";
    break;
    
    case "IDS_GlassTouch_6TR":
        
    // No position ids exist under this R variant. An id such as "IDS_GlassTouch_6TR_Left_1"
    // matches no case and comes back unresolved, even though the plain 6T and 12T families have
    // full position entries.
    resultKey = "GT 6T R";
    break;
    
    case "IDS_Group":
        
    resultKey = "Groupe";
    break;
    
    case "IDS_Groups":
        
    resultKey = "Groupes";
    break;
    
    case "IDS_GTIN":
        
    // Here GTIN is spelled out as "Code article international". IDS_P_Gtin returns the bare
    // abbreviation "GTIN", and IDS_P_OemGtin returns "OEM GTIN". A caller that wants the short
    // form in one place and the long form in another needs both ids.
    resultKey = "Code article international";
    break;
    
    case "IDS_HalogenLamp":
        
    resultKey = "Lampe halogène";
    break;
    
    case "IDS_Hardware":
        
    resultKey = "Matériel";
    break;
    
    case "IDS_HardwareMagic":
        
    resultKey = "Magic";
    break;
    
    case "IDS_HardwareMagicv2":
        
    resultKey = "Magic v2";
    break;
    
    case "IDS_HardwareProfessional4Ports512MB":
        
    resultKey = "DALI PRO CONT-4";
    break;
    
    case "IDS_HardwareProfessional4Ports512RTC":
        
    resultKey = "DALI PRO CONT-4 RTC";
    break;
    
    case "IDS_Hint":
        
    resultKey = "Référence";
    break;
    
    case "IDS_Homepage":
        
    resultKey = "Page d'accueil";
    break;
    
    case "IDS_HomepageSyrovio":
        
    resultKey = "www.lighting-vendor.example";
    break;
    
    case "IDS_Hours":
        
    resultKey = "Heure(s)";
    break;
    
    case "IDS_IlluminancemeterValue":
        
    resultKey = "Valeur du luxmètre";
    break;
    
    case "IDS_Import":
        
    resultKey = "Importer";
    break;
    
    case "IDS_IncandescentLamp":
        
    resultKey = "Lampe incandescente";
    break;
    
    case "IDS_Information":
        
    resultKey = "Information";
    break;
    
    case "IDS_Inputs":
        
    resultKey = "Entrées";
    break;
    
    case "IDS_InstalledDotNetVersions":
        
    resultKey = "Versions .Net installées";
    break;
    
    case "IDS_Invalid":
        
    resultKey = "Invalide";
    break;
    
    case "IDS_LampFailure":
        
    resultKey = "Défaut de la lampe";
    break;
    
    case "IDS_LanDevicesShared":
        
    resultKey = "Partager les appareils sur le LAN";
    break;
    
    case "IDS_LanDevicesUsed":
        
    resultKey = "Périphériques utilisés sur le LAN";
    break;
    
    case "IDS_Language":
        
    resultKey = "Langue";
    break;
    
    case "IDS_Led":
        
    resultKey = "LED";
    break;
    
    case "IDS_License":
        
    resultKey = "Licence";
    break;
    
    case "IDS_LightCmdAutomatic":
        
    resultKey = "Commandes automatiques de l'éclairage";
    break;
    
    case "IDS_LightCmdManual":
        
    resultKey = "Eclairage";
    break;
    
    case "IDS_LightlevelAdditionalLight":
        
    resultKey = "Attention : le niveau d'éclairement ne peut pas être atteint sans rajout d'éclairage !";
    break;
    
    case "IDS_LightLevelMeasurementError":
        
    resultKey = "Erreur dans le niveau de la mesure de luminosité";
    break;
    
    case "IDS_LightLevelMeasurementFinished":
        
    resultKey = "Mesure de la luminosité terminée avec succès";
    break;
    
    case "IDS_Lightsensor":
        
    resultKey = "Cellule de luminosité";
    break;
    
    case "IDS_LoadShed":
        
    resultKey = "Délestage";
    break;
    
    case "IDS_Maybe":
        
    resultKey = "Peut-être";
    break;
    
    case "IDS_MeasureGeometry":
        
    resultKey = "Calibration du facteur de régulation";
    break;
    
    case "IDS_MeasureLightLevel":
        
    resultKey = "Mémorisation du niveau d'éclairement";
    break;
    
    case "IDS_Measurement":
        
    resultKey = "Mesure";
    break;
    
    case "IDS_MeasurementFinished":
        
    resultKey = "Mesure terminée";
    break;
    
    case "IDS_MeasurementNotOK":
        
    resultKey = "La mesure n'a pas réussi";
    break;
    
    case "IDS_MeasurementStart":
        
    resultKey = "Commencer la mesure";
    break;
    
    case "IDS_Minutes":
        
    resultKey = "Minute(s)";
    break;
    
    case "IDS_Mix":
        
    resultKey = "Plus qu'un type d'appareil";
    break;
    
    case "IDS_Monday":
        
    resultKey = "Lundi";
    break;
    
    case "IDS_MondayShort":
        
    // Each short name is the first two letters of the full French name: Lundi gives "Lu", Mardi
    // "Ma", Mercredi "Me", Jeudi "Je", Vendredi "Ve", Samedi "Sa" and Dimanche "Di". All seven
    // pairs differ, so no two days collide in a compact view.
    resultKey = "Lu";
    break;
    
    case "IDS_Name":
        
    resultKey = "Nom";
    break;
    
    case "IDS_NameAlreadyExists":
        
    resultKey = "Le nom existe déjà";
    break;
    
    case "IDS_NameInvalid":
        
    resultKey = "Nom invalide";
    break;
    
    case "IDS_NewProject":
        
    // IDS_M_ProjectNew returns the same "Nouveau projet". The menu entry and this label show
    // identical text only while both literals agree.
    resultKey = "Nouveau projet";
    break;
    
    case "IDS_No":
        
    // IDS_No, IDS_Yes and IDS_Maybe return "Non", "Oui" and "Peut-être". These are display words,
    // not boolean values. Code that needs to read an answer back cannot parse them with bool.Parse
    // and needs its own mapping, or should keep the id instead of the text.
    resultKey = "Non";
    break;
    
    case "IDS_No_Device":
        
    resultKey = "Pas d'appareil";
    break;
    
    case "IDS_NoConfigurationOnController":
        
    resultKey = "Aucune configuration sauvegardée dans le contrôleur";
    break;
    
    // This key differs from "IDS_none" further down only in the case of one letter. The two are
    // separate entries with different texts: "Pas disponible" here and "Aucun " there.
    case "IDS_None":
        
    resultKey = "Pas disponible";
    break;
    
    case "IDS_NoSerialNumber":
        
    resultKey = "Pas de numéro de série";
    break;
    
    case "IDS_Notconnected":
        
    // The key is spelled "IDS_Notconnected" with a small c. Because matching is case-sensitive,
    // "IDS_NotConnected" finds no case and comes back unresolved. IDS_Offline, a separate entry,
    // returns "Déconnecté" rather than this text.
    resultKey = "Non connecté";
    break;
    
    case "IDS_NotCreated":
        
    resultKey = "Non créé";
    break;
    
    case "IDS_NotUsed":
        
    resultKey = "Non utilisé";
    break;
    
    case "IDS_Number":
        
    resultKey = "Numéro";
    break;
    
    case "IDS_Off":
        
    resultKey = "Off";
    break;
    
    case "IDS_Offline":
        
    resultKey = "Déconnecté";
    break;
    
    case "IDS_OK":
        
    // IDS_OK and IDS_B_Ok differ in the case of their tails, "OK" versus "Ok", and both return
    // "OK". Matching is case-sensitive, so "IDS_Ok" or "IDS_B_OK" matches neither and is returned
    // as typed with the flag cleared.
    resultKey = "OK";
    break;
    
    case "IDS_On":
        
    resultKey = "On";
    break;
    
    case "IDS_Online":
        
    resultKey = "En ligne";
    break;
    
    case "IDS_Open":
        
    resultKey = "Ouvrir";
    break;
    
    // Another .rtf file name, returned exactly as written.
    case "IDS_OssFileName":
        
    resultKey = "OSS French.rtf";
    break;
    
    case "IDS_OutputDirectory":
        
    resultKey = "Répertoire de sortie";
    break;
    
    case "IDS_Overloaded":
        
    resultKey = "Surcharge";
    break;
    
    case "IDS_Panel_Report":
        
    // IDS_Report and IDS_LP_ReportHtml return the same "Signaler". The three ids differ only in
    // where a caller uses them; their texts cannot be told apart.
    resultKey = "Signaler";
    break;
    
    case "IDS_Parameter":
        
    resultKey = "Paramètres";
    break;
    
    case "IDS_Password":
        
    // IDS_P_PassWord and IDS_P_AppliedPassword also return "Mot de passe". The camel-cased
    // "PassWord" key matches only with that capital W; "IDS_P_Password" finds no case.
    resultKey = "Mot de passe";
    break;
    
    case "IDS_PasswordController":
        
    // IDS_M_PasswordSet returns this same text. The change, changed, deleted, enter and invalid
    // texts that follow all contain the phrase "mot de passe du contrôleur", capitalised or not.
    // Rewording the phrase therefore means editing each of those literals one by one.
    resultKey = "Mot de passe du contrôleur";
    break;
    
    case "IDS_PasswordControllerChange":
        
    resultKey = "Changer le mot de passe du contrôleur";
    break;
    
    case "IDS_PasswordControllerChanged":
        
    resultKey = "Mot de passe du contrôleur changé";
    break;
    
    case "IDS_PasswordControllerDeleted":
        
    resultKey = "Mot de passe du contrôleur supprimé";
    break;
    
    case "IDS_PasswordControllerEnter":
        
    resultKey = "Entrer le mot de passe du contrôleur";
    break;
    
    case "IDS_PasswordControllerInvalid":
        
    resultKey = "Mot de passe du contrôleur invalide";
    break;
    
    case "IDS_PasswordControllerNewEnter":
        
    resultKey = "Entrer le nouveau mot de passe du contrôleur";
    break;
    
    case "IDS_PasswordControllerResetConfirm":
        
    resultKey = "Cofirmation de la réinitialisation du mot de passe du contrôleur";
    break;
    
    case "IDS_PasswordControllerResetDirect":
        
    resultKey = "Réinitialisation du mot de passe du contrôleur (Direct)";
    break;
    
    case "IDS_PasswordControllerResetFile":
        
    resultKey = "Réinitialisation du mot de passe du contrôleur (Fichier) ";
    break;
    
    case "IDS_PasswordControllerResetRequest":
        
    resultKey = "Requète de réinitialisation du mot de passe du contrôleur";
    break;
    
    case "IDS_PasswordCurrent":
        
    resultKey = "Mot de passe actuel ";
    break;
    
    case "IDS_PasswordNew":
        
    resultKey = "Nouveau mot de passe";
    break;
    
    case "IDS_PasswordNewRepeat":
        
    resultKey = "Répéter le mot de passe";
    break;
    
    case "IDS_PasswordNotEqual":
        
    resultKey = "Mot de passe non équivalent";
    break;
    
    case "IDS_PasswordStateNotSet":
        
    resultKey = "Le contrôleur n'est pas protégé par mot de passe";
    break;
    
    case "IDS_PasswordStateSet":
        
    resultKey = "Le contrôleur est protégé par mot de passe";
    break;
    
    case "IDS_PhysicalMinLevel":
        
    resultKey = "Niveau min physique";
    break;
    
    case "IDS_Pirsensor":
        
    resultKey = "Cellule DP";
    break;
    
    // In Windows Forms label and menu text a single '&' marks the next letter as an access key and
    // is not shown, while "&&" shows one literal '&'. This text therefore appears as "Plug &
    // play". With a single '&' the ampersand would disappear.
    case "IDS_PlugAndPlay":
        
    resultKey = "Plug && play";
    break;
    
    case "IDS_Port":
        
    resultKey = "Port";
    break;
    
    case "IDS_Ports":
        
    resultKey = "Ports";
    break;
    
    case "IDS_Print":
        
    resultKey = "Imprimer";
    break;
    
    case "IDS_Priority":
        
    resultKey = "Priorité";
    break;
    
    case "IDS_Product":
        
    resultKey = "Produit";
    break;
    
    case "IDS_ProductName":
        
    resultKey = "Nom du produit";
    break;
    
    case "IDS_Property":
        
    resultKey = "Propriété";
    break;
    
    case "IDS_PropertyColourTemperatureDontChange":
        
    resultKey = "Température de couleur inchangée";
    break;
    
    case "IDS_PropertyLevelDontChange":
        
    resultKey = "Niveau inchangé";
    break;
    
    case "IDS_Pushbutton_A":
        
    // The four pushbutton entries A to D each return their letter followed by a lower-case colour
    // word: violet, rose, orange, blanc. Only A to D exist, so an id ending in "_E" reaches
    // default.
    resultKey = "A violet";
    break;
    
    case "IDS_Pushbutton_B":
        
    resultKey = "B rose";
    break;
    
    case "IDS_Pushbutton_C":
        
    resultKey = "C orange";
    break;
    
    case "IDS_Pushbutton_D":
        
    resultKey = "D blanc";
    break;
    
    case "IDS_PushbuttonCoupler":
        
    resultKey = "Coupleur de boutons poussoirs";
    break;
    
    case "IDS_PushbuttonPb":
        
    resultKey = "BP";
    break;
    
    case "IDS_RandomAddress":
        
    resultKey = "Adresse aléatoire";
    break;
    
    case "IDS_ReferenceBallast":
        
    resultKey = "Référence du ballast";
    break;
    
    case "IDS_ReferenceBallastValueInvalid":
        
    resultKey = "Valeur du ballast de référence invalide";
    break;
    
    case "IDS_Regulation":
        
    resultKey = "Régulation";
    break;
    
    case "IDS_RegulationActivate":
        
    resultKey = "Pour activation des valeurs, charger la configuration";
    break;
    
    case "IDS_Relay":
        
    resultKey = "Relais";
    break;
    
    case "IDS_RelayInternal":
        
    resultKey = "Relais intégré";
    break;
    
    case "IDS_Remove":
        
    resultKey = "Effacer";
    break;
    
    case "IDS_Repeat":
        
    resultKey = "Répéter";
    break;
    
    case "IDS_Report":
        
    resultKey = "Signaler";
    break;
    
    case "IDS_ReportCreate":
        
    resultKey = "Créer un rapport";
    break;
    
    case "IDS_ReportGoToTop":
        
    resultKey = "Aller au début";
    break;
    
    case "IDS_ReportSave":
        
    resultKey = "Sauvegarder le rapport";
    break;
    
    case "IDS_ResetDevice":
        
    resultKey = "Réinitialisation de l'appareil";
    break;
    
    // Lower-case fragment beginning with "et". It continues a sentence that other text starts.
    case "IDS_RestartSoftware":
        
    resultKey = "et redémarrer le logiciel";
    break;
    
    case "IDS_RestartSoftwareLanguage":
        
    // Both restart prompts here begin "Redémarrer le programme pour" and stand alone as sentences.
    // IDS_RestartSoftware, just above, starts in lower case and uses "logiciel" instead of
    // "programme". Which noun appears depends on which id is looked up.
    resultKey = "Redémarrer le programme pour utiliser la langue choisie";
    break;
    
    case "IDS_RestartSoftwareRestoreLayout":
        
    resultKey = "Redémarrer le programme pour voir la disposition restaurée";
    break;
    
    case "IDS_Result":
        
    resultKey = "Résultat";
    break;
    
    case "IDS_RGB":
        
    // RGB is written in French as RVB, for rouge, vert, bleu. IDS_L_Rgb, IDS_T_GroupMixRgb and
    // IDS_P_VisibleRgb return the same three letters. IDS_RGBW, IDS_L_Rgbw and IDS_P_VisibleRgbw
    // return "RGBW" untranslated, so one screen can show both spellings.
    resultKey = "RVB";
    break;
    
    case "IDS_RTC":
        
    // The real-time clock id is shown as "Minuteur", and IDS_RtcNotSupported and
    // IDS_RtcNotSupportedHelp build on the same word. IDS_L_RtcTime instead reads "Heure RTC
    // (Horloge)", so both renderings can appear on one screen.
    resultKey = "Minuteur";
    break;
    
    case "IDS_RtcNotSupported":
        
    resultKey = "Minuteur non supporté";
    break;
    
    case "IDS_RtcNotSupportedHelp":
        
    resultKey = "Utiliser le DALI PRO CONT-4 RTC ou supprimer le minuteur de la configuration";
    break;
    
    case "IDS_RtcTime":
        
    resultKey = "Temps";
    break;
    
    case "IDS_Saturday":
        
    resultKey = "Samedi";
    break;
    
    case "IDS_SaturdayShort":
        
    resultKey = "Sa";
    break;
    
    case "IDS_Scene":
        
    resultKey = "Scène";
    break;
    
    // The key carries a two-digit number while the text shows one digit. An id for scene 3 has to
    // be "IDS_Scene_03"; "IDS_Scene_3" matches nothing and comes back unresolved. Only scenes 1 to
    // 5 have entries under this pattern.
    case "IDS_Scene_01":
        
    resultKey = "Scène 1";
    break;
    
    case "IDS_Scene_02":
        
    resultKey = "Scène 2";
    break;
    
    case "IDS_Scene_03":
        
    resultKey = "Scène 3";
    break;
    
    case "IDS_Scene_04":
        
    // Of the five scene texts, only this one ends with a space. A width calculation or equality
    // check that treats the five alike sees one extra character here, and trimming has to happen
    // on the caller's side because the lookup returns the literal as is.
    resultKey = "Scène 4 ";
    break;
    
    case "IDS_Scene_05":
        
    resultKey = "Scène 5";
    break;
    
    case "IDS_Scenes":
        
    resultKey = "Scènes";
    break;
    
    case "IDS_SceneStepping":
        
    resultKey = "Aller à la scène suivante";
    break;
    
    case "IDS_SearchBallasts":
        
    resultKey = "Rechercher les ballasts";
    break;
    
    case "IDS_SearchCanceled":
        
    resultKey = "Recherche annulée";
    break;
    
    case "IDS_SearchCouplers":
        
    resultKey = "Rechercher les coupleurs";
    break;
    
    case "IDS_Seconds":
        
    resultKey = "Seconde(s)";
    break;
    
    case "IDS_Selected":
        
    resultKey = "Sélectionné";
    break;
    
    case "IDS_Send":
        
    resultKey = "Envoi";
    break;
    
    case "IDS_SendFirmwareToDevice":
        
    resultKey = "Envoi du firmware dans le contrôleur";
    break;
    
    case "IDS_Sensor":
        
    // The earlier sensor ids render "sensor" as "Cellule". Many later ones, such as
    // IDS_P_SensorValueMin or IDS_E_SensorNoAnswer, use "capteur". A text search for one of the
    // two words finds only part of the sensor labels.
    resultKey = "Cellule";
    break;
    
    case "IDS_SensorAverageValue":
        
    resultKey = "Valeur moyenne de la cellule";
    break;
    
    case "IDS_SensorCoupler":
        
    resultKey = "Coupleur de cellule";
    break;
    
    case "IDS_SensorLevelDifferenceInsufficient":
        
    resultKey = "Changement insuffisant du niveau d'éclairement sur la cellule";
    break;
    
    case "IDS_SensorMeasurementValue":
        
    resultKey = "Valeur de la cellule";
    break;
    
    case "IDS_Sensors":
        
    resultKey = "Cellules";
    break;
    
    case "IDS_SensorValueInvalid":
        
    resultKey = "Valeur de la cellule invalide";
    break;
    
    case "IDS_Sequence":
        
    resultKey = "Séquence";
    break;
    
    case "IDS_Sequencer":
        
    resultKey = "Séquenceur";
    break;
    
    case "IDS_Serial":
        
    // IDS_Serial, IDS_SerialNumber and IDS_P_SerialNumber all return "Numéro de série".
    // IDS_NoSerialNumber builds on the same words as "Pas de numéro de série", so the phrase
    // appears in four literals.
    resultKey = "Numéro de série";
    break;
    
    case "IDS_SerialNumber":
        
    resultKey = "Numéro de série";
    break;
    
    case "IDS_ServiceMode":
        
    resultKey = "Mode service";
    break;
    
    case "IDS_SettlingTime":
        
    // The unit sits in square brackets, which String.Format passes through untouched, since only
    // curly braces are markers. IDS_SettlingTimeTe below keeps the same layout with another
    // bracketed unit, so the two labels differ only inside the brackets.
    resultKey = "Delta [ms]";
    break;
    
    case "IDS_SettlingTimeTe":
        
    resultKey = "Delta [Te]";
    break;
    
    case "IDS_Shortaddress":
        
    resultKey = "Adresse courte";
    break;
    
    case "IDS_ShortCircuit":
        
    resultKey = "Court-circuit ";
    break;
    
    case "IDS_SizeBytes":
        
    resultKey = "Taille (Octets)";
    break;
    
    case "IDS_Slider":
        
    resultKey = "Curseur";
    break;
    
    case "IDS_Start":
        
    resultKey = "Démarrer";
    break;
    
    // The hint under "IDS_L_PressStart" quotes this same wording in angle brackets, so the two
    // read alike only while they stay the same.
    case "IDS_StartUpdate":
        
    resultKey = "Démarrer la mise à jour";
    break;
    
    case "IDS_State":
        
    // IDS_State, IDS_C_State and IDS_T_State all return "Etat". The three keys differ only by
    // their prefix letter, and a caller building an id from a prefix gets the same word whichever
    // of the three it picks.
    resultKey = "Etat";
    break;
    
    case "IDS_State_Closed":
        
    resultKey = "Fermé";
    break;
    
    case "IDS_State_Open":
        
    resultKey = "Ouvrir";
    break;
    
    case "IDS_StateCurrent":
        
    resultKey = "Etat actuel";
    break;
    
    case "IDS_Status":
        
    resultKey = "Statut";
    break;
    
    case "IDS_Status_NotAvailable":
        
    // IDS_L_NotAvailable returns this same "Non disponible". IDS_None returns "Pas disponible",
    // which means much the same but is a different string, so an equality test between the two
    // fails.
    resultKey = "Non disponible";
    break;
    
    case "IDS_Steps":
        
    // IDS_L_Steps returns the same "Pas". In French this word also means "not", but the lookup
    // carries no context, so the caller's placement alone decides how it reads.
    resultKey = "Pas";
    break;
    
    case "IDS_Stop":
        
    // "Arrêter" is returned for IDS_Stop, IDS_WizardStop, IDS_B_Stop, IDS_L_Stop and IDS_V_Stop,
    // five separate cases with one literal each. Rewording the stop action everywhere means
    // editing all five.
    resultKey = "Arrêter";
    break;
    
    case "IDS_StoreLightLevel":
        
    resultKey = "Enregister un niveau d'éclairement";
    break;
    
    case "IDS_Success":
        
    resultKey = "Succès";
    break;
    
    case "IDS_Sunday":
        
    resultKey = "Dimanche";
    break;
    
    case "IDS_SundayShort":
        
    resultKey = "Di";
    break;
    
    case "IDS_Switch":
        
    // "Interrupteur" without a space also comes back for IDS_N_CouplerSwitch and
    // IDS_N_ActionSwitchLightList. IDS_V_Switch, IDS_L_KnxSwitch and IDS_P_SupportDeviceType7
    // return "Interrupteur " with a trailing space. The word reads the same, but the strings are
    // not equal.
    resultKey = "Interrupteur";
    break;
    
    case "IDS_SwitchedOffDaliPorts":
        
    resultKey = "Commutation de tous les ports DALI sur Off";
    break;
    
    case "IDS_SwitchOffDevice":
        
    // One literal holds two sentences, each ending in a period. Together they name three steps in
    // order: remove USB and power, wait, reconnect power. The wait is not measured anywhere here;
    // "quelques secondes" is wording only.
    resultKey = "Retirer l'USB et couper l'alimentation. Attendre quelques secondes, et rebrancher l'alimentation.";
    break;
    
    case "IDS_SwitchToggle":
        
    // "Bouton" is returned for IDS_Button, IDS_SwitchToggle, IDS_N_CouplerButton,
    // IDS_N_ActionButtonLightList, IDS_V_Toggle and IDS_L_InputButton. A toggle and a button
    // therefore share one label, and only the id a caller chose tells them apart.
    resultKey = "Bouton";
    break;
    
    case "IDS_Thursday":
        
    resultKey = "Jeudi";
    break;
    
    case "IDS_ThursdayShort":
        
    resultKey = "Je";
    break;
    
    case "IDS_Time":
        
    // IDS_RtcTime and IDS_P_Time also return "Temps". IDS_TimeStart uses the more specific "Heure
    // de démarrage", so "Temps" is not the only word for time in this table.
    resultKey = "Temps";
    break;
    
    case "IDS_TimeStart":
        
    resultKey = "Heure de démarrage";
    break;
    
    // The value is a hint that shows the user the expected hours-and-minutes layout. It is
    // returned as plain text and nothing here parses it.
    case "IDS_TimeStartUnit":
        
    resultKey = "hh:mm";
    break;
    
    case "IDS_Title":
        
    // IDS_P_Title returns the same "Titre", and IDS_P_TitleFull extends it to "Titre complet".
    // Each is its own literal.
    resultKey = "Titre";
    break;
    
    case "IDS_TouchpanelTP":
        
    resultKey = "TP";
    break;
    
    case "IDS_Tuesday":
        
    resultKey = "Mardi";
    break;
    
    case "IDS_TuesdayShort":
        
    resultKey = "Ma";
    break;
    
    case "IDS_Type":
        
    resultKey = "Type";
    break;
    
    case "IDS_Unknown":
        
    resultKey = "Inconnu";
    break;
    
    case "IDS_Up":
        
    // IDS_Up gives "Augmenter" and IDS_Down gives "Diminuer" (increase, decrease). IDS_V_Up and
    // IDS_V_Down give "Vers le haut " and "Vers le bas" (upwards, downwards). The ids are
    // independent and carry different verbs, so using one in place of the other changes the
    // wording.
    resultKey = "Augmenter";
    break;
    
    case "IDS_Update":
        
    resultKey = "Démarrer la mise à jour du Firmware";
    break;
    
    case "IDS_UpdateFile_Directory":
        
    resultKey = "Répertoire du fichier de mise à jour du Firmware";
    break;
    
    case "IDS_UpdateFile_Open":
        
    resultKey = "Ouvrir le fichier de mise à jour du Firmware";
    break;
    
    case "IDS_Upload":
        
    resultKey = "Configuration du transfert";
    break;
    
    case "IDS_UploadCanceled":
        
    resultKey = "Transfert annulé";
    break;
    
    case "IDS_Usage":
        
    resultKey = "Usage";
    break;
    
    case "IDS_UserName":
        
    resultKey = "Nom d'utilisateur";
    break;
    
    case "IDS_Value":
        
    resultKey = "Valeur";
    break;
    
    case "IDS_Values":
        
    resultKey = "Valeurs";
    break;
    
    case "IDS_Version":
        
    resultKey = "Version";
    break;
    
    // The beta notice is split into four ids, one sentence each, and each is looked up on its own.
    case "IDS_VersionBeta1":
        
    resultKey = "Ceci est une version Beta !";
    break;
    
    case "IDS_VersionBeta2":
        
    resultKey = "Usage à vos risques et périls !";
    break;
    
    case "IDS_VersionBeta3":
        
    resultKey = "Il n'est pas permis de distribuer le logiciel !";
    break;
    
    case "IDS_VersionBeta4":
        
    resultKey = "Aucune garantie et aucun soutien lors de l'utilisation de cette version !";
    break;
    
    // {0} is the only argument and sits directly before the exclamation mark, with no space
    // between them.
    case "IDS_VersionBetaExpired":
        
    resultKey = "Cette version est exiprée depuis {0}!";
    break;
    
    case "IDS_VersionFirmware":
        
    resultKey = "Version du Firmware";
    break;
    
    case "IDS_VersionMajor":
        
    resultKey = "Version majeur";
    break;
    
    case "IDS_VersionMinor":
        
    resultKey = "Version mineur";
    break;
    
    case "IDS_VersionSoftware":
        
    resultKey = "Version du logiciel";
    break;
    
    case "IDS_Warning":
        
    resultKey = "Attention";
    break;
    
    case "IDS_Warning_SystemFailureLevelGlobalChanged":
        
    resultKey = "Etre prudent avec les changements du niveau d'erreur du sytème dans les installations de sécurité";
    break;
    
    case "IDS_Wednesday":
        
    resultKey = "Mercredi";
    break;
    
    case "IDS_WednesdayShort":
        
    resultKey = "Me";
    break;
    
    case "IDS_WindowsVersion":
        
    resultKey = "Système d'exploitation";
    break;
    
    case "IDS_Yes":
        
    resultKey = "Oui";
    break;
    
    case "IDS_Zone":
        
    // IDS_N_Area also returns "Zone". IDS_Zones, IDS_P_Regions and IDS_N_Areas return "Zones".
    // Keys named Region and Area therefore show the same word as Zone on screen.
    resultKey = "Zone";
    break;
    
    case "IDS_Zones":
        
    resultKey = "Zones";
    break;
    
    case "IDS_AddressFilter":
        
    resultKey = "Filtre des adresses";
    break;
    
    case "IDS_ArcPwrCtrlCmd":
        
    resultKey = "Commandes de contrôle de l'intensité";
    break;
    
    case "IDS_Available":
        
    resultKey = "Disponible";
    break;
    
    case "IDS_Broadcast":
        
    resultKey = "Broadcast";
    break;
    
    case "IDS_Clear":
        
    resultKey = "Effacer";
    break;
    
    case "IDS_Columns":
        
    resultKey = "Colonnes";
    break;
    
    case "IDS_CommandFilter":
        
    resultKey = "Filtre de commande ";
    break;
    
    case "IDS_ConfigCmd":
        
    resultKey = "Commandes de configuration";
    break;
    
    case "IDS_ControlCmd":
        
    resultKey = "Commandes de contrôle";
    break;
    
    case "IDS_ControlDeviceCmd":
        
    resultKey = "Commandes de contrôle du produit";
    break;
    
    case "IDS_ControlGearCmd":
        
    resultKey = "Commandes de contrôle de l'appareil";
    break;
    
    case "IDS_DeviceTypeCmd":
        
    resultKey = "Commandes de types d'appareils ";
    break;
    
    case "IDS_EventCmd":
        
    resultKey = "Commandes d'événements ";
    break;
    
    case "IDS_ExchangeCmd":
        
    resultKey = "Commande d'échange de données";
    break;
    
    case "IDS_Export":
        
    resultKey = "Exporter";
    break;
    
    case "IDS_FileCouldNotBeOpened":
        
    // The marker sits mid-sentence. With "config.xml", String.Format yields "Le fichier config.xml
    // n'a pas pu être ouvert ", trailing space included. An argument that itself contains braces
    // is inserted as is, because only the format string is parsed, never the argument values.
    resultKey = "Le fichier {0} n'a pas pu être ouvert ";
    break;
    
    case "IDS_FileName":
        
    resultKey = "Nom du fichier ";
    break;
    
    // The ending is the single ellipsis character (U+2026), not three dots, so a comparison
    // against "..." will not match it.
    case "IDS_FileOpen":
        
    resultKey = "Ouvrez le fichier…";
    break;
    
    case "IDS_FileSpy":
        
    resultKey = "Analyse des fichiers";
    break;
    
    case "IDS_Filter":
        
    // IDS_L_Filter returns the same "Filtre". IDS_L_FilterZone and the other filter labels start
    // with other words ("Filtrer", "Non", "Entrée"), so only these two share the exact text.
    resultKey = "Filtre";
    break;
    
    // Lower-case twin of "IDS_None" above, with its own text. Matching is exact, so only an id
    // with this spelling gets "Aucun ".
    case "IDS_none":
        
    resultKey = "Aucun ";
    break;
    
    case "IDS_OnlineSpy":
        
    resultKey = "Vue en direct ";
    break;
    
    case "IDS_SyrovioCmd":
        
    resultKey = "Commandes spécifiques SYROVIO";
    break;
    
    case "IDS_SyrovioCouplerCmd":
        
    resultKey = "Commandes du coupleur SYROVIO";
    break;
    
    case "IDS_PageDown":
        
    resultKey = "Page vers le bas ";
    break;
    
    case "IDS_PageUp":
        
    resultKey = "Page vers le haut ";
    break;
    
    case "IDS_Path":
        
    resultKey = "Chemin";
    break;
    
    case "IDS_Play":
        
    resultKey = "Jouer ";
    break;
    
    case "IDS_QueryCmd":
        
    resultKey = "Commandes de requête";
    break;
    
    case "IDS_Record":
        
    // IDS_Record and IDS_M_ProjectSave both return "Enregistrer", because the French verb covers
    // both recording and saving. A screen that offers both actions shows the same word twice, and
    // only the id tells which is which.
    resultKey = "Enregistrer";
    break;
    
    case "IDS_RecorderRunning":
        
    resultKey = "Enregistrement";
    break;
    
    case "IDS_RecordOptions":
        
    resultKey = "Options d'enregistrement";
    break;
    
    case "IDS_Special":
        
    resultKey = "Adresse spéciale ";
    break;
    
    case "IDS_SpecialCmd":
        
    resultKey = "Commandes spéciales ";
    break;
    
    case "IDS_Spy":
        
    resultKey = "DALI espion";
    break;
    
    case "IDS_SpyFilterHasNoMatches":
        
    resultKey = "Aucune correspondance avec les filtres espion";
    break;
    
    case "IDS_SpyOptions":
        
    resultKey = "Options d'espionnage";
    break;
    
    case "IDS_WizardStop":
        
    resultKey = "Arrêter";
    break;
    
    case "IDS_PortFilter":
        
    resultKey = "Filtre de port ";
    break;
    
    case "IDS_N_Dali":
        
    resultKey = "DALI";
    break;
    
    case "IDS_N_Couplers":
        
    resultKey = "Coupleur";
    break;
    
    // The space before the colon follows French typographic practice. The space at the very end is
    // returned as well.
    case "IDS_N_ViewInputs":
        
    resultKey = "Afficher : Entrées individuelles ";
    break;
    
    case "IDS_N_ViewDevices":
        
    resultKey = "Afficher : Appareil ";
    break;
    
    case "IDS_N_SingleGears":
        
    resultKey = "Ballast individuel";
    break;
    
    case "IDS_N_BLGroup":
        
    resultKey = "Groupe";
    break;
    
    case "IDS_N_CouplerButton":
        
    resultKey = "Bouton";
    break;
    
    case "IDS_N_CouplerSwitch":
        
    resultKey = "Interrupteur";
    break;
    
    case "IDS_N_UdpSenderButton":
        
    resultKey = "Connectez-vous au bouton poussoir";
    break;
    
    case "IDS_N_UdpSenderSwitch":
        
    resultKey = "Utiliser l'interrupteur";
    break;
    
    case "IDS_N_UdpSenderPir":
        
    resultKey = "Connecter au capteur de présence ";
    break;
    
    case "IDS_N_UdpSenderLightLevel":
        
    resultKey = "Moniteur de niveau d'éclairage";
    break;
    
    case "IDS_N_ActionPirGear":
        
    // "Détection de mouvement " with a trailing space is also returned for IDS_C_PirLightOn,
    // IDS_N_ActionPirRelay and IDS_C_MovementDetection. Four keys with different prefixes thus
    // share one exact string, space included.
    resultKey = "Détection de mouvement ";
    break;
    
    case "IDS_N_ActionImpulsGear":
        
    resultKey = "Changer le niveau d'éclairage";
    break;
    
    case "IDS_N_ActionEncoderGear":
        
    resultKey = "Fonction d'encodeur ";
    break;
    
    case "IDS_N_ActionSequenzer":
        
    // "Séquenceur " with a trailing space comes back for IDS_N_ActionSequenzer and
    // IDS_T_ActionSequenzer. IDS_Sequencer and IDS_P_VisibleSequencer return "Séquenceur" without
    // it. The keys spelled "Sequenzer" match only as written.
    resultKey = "Séquenceur ";
    break;
    
    case "IDS_N_ActionImpulsRelay":
        
    resultKey = "Fonction de relais ";
    break;
    
    case "IDS_N_ActionSwitchRelay":
        
    resultKey = "Relais de commutation";
    break;
    
    case "IDS_N_ActionButtonSequencerManager":
        
    // IDS_N_ActionImpulsSequencerManager, next, and IDS_N_ActionSwitchSequencerManager, further
    // down, return this same "Contrôle de séquence ". The button, pulse and switch variants
    // therefore show no difference in text.
    resultKey = "Contrôle de séquence ";
    break;
    
    case "IDS_N_ActionImpulsSequencerManager":
        
    resultKey = "Contrôle de séquence ";
    break;
    
    case "IDS_N_ActionButtonLightList":
        
    resultKey = "Bouton";
    break;
    
    case "IDS_N_ActionSwitchLightList":
        
    resultKey = "Interrupteur";
    break;
    
    case "IDS_N_ActionRegulationLightList":
        
    // "Régulation" is also returned for IDS_Regulation and IDS_V_StartRegulation.
    // IDS_V_StartRegulationScaled and IDS_V_ByScaledRegulation add "à l'échelle ", trailing space
    // included.
    resultKey = "Régulation";
    break;
    
    case "IDS_N_ActionTwilightConditionLightList":
        
    resultKey = "Condition crépusculaire ";
    break;
    
    case "IDS_N_ActionKnxLightList":
        
    resultKey = "Fonction KNX ";
    break;
    
    case "IDS_N_ActionSliderLightList":
        
    // IDS_Slider returns the same "Curseur". The slider-level, mired and RGB variants below start
    // with "Niveau de curseur" or "Curseur pour", so only these two are exactly equal.
    resultKey = "Curseur";
    break;
    
    case "IDS_N_ActionSliderLevelLightList":
        
    resultKey = "Niveau de curseur ";
    break;
    
    case "IDS_N_ActionSliderMiredLightList":
        
    resultKey = "Curseur pour blanc dynamique";
    break;
    
    case "IDS_N_ActionSliderRgbLightList":
        
    resultKey = "Curseur pour RVB ";
    break;
    
    case "IDS_N_ActionLeadingLevelLightList":
        
    // IDS_L_LeadingLevel returns this same "Lumière maître ". IDS_T_LeadingLevel says "Niveau
    // maître" instead, so "leading level" has two renderings depending on the prefix.
    resultKey = "Lumière maître ";
    break;
    
    case "IDS_N_ActionFailureRelay":
        
    resultKey = "Gestionnaire de défaillance";
    break;
    
    case "IDS_N_ActionMapping":
        
    // "Fonction" is also the text for IDS_Function and IDS_L_Function. An action-mapping label and
    // a plain function label are therefore indistinguishable on screen.
    resultKey = "Fonction";
    break;
    
    case "IDS_N_InputDevice":
        
    resultKey = "Appareil";
    break;
    
    case "IDS_N_OutputDevice":
        
    resultKey = "Appareil";
    break;
    
    case "IDS_N_ActionDevice":
        
    resultKey = "Contrôle";
    break;
    
    case "IDS_T_ComTypePresence":
        
    resultKey = "L-IN Présence";
    break;
    
    case "IDS_T_ComTypeEncoder":
        
    // Some L-IN labels put the tag first ("L-IN Présence", and further down "L-IN Niveau" and
    // "L-IN Bouton poussoir"). Others put it last: this one and "Niveau L-IN" just below. A prefix
    // test for "L-IN" misses them. The L-OUT labels that follow always put their tag last.
    resultKey = "Encodeur L-IN";
    break;
    
    case "IDS_T_ComTypeSliderLevel":
        
    resultKey = "Niveau L-IN";
    break;
    
    case "IDS_T_ComTypeSliderMired":
        
    resultKey = "Net Blanc dynamique ";
    break;
    
    case "IDS_T_ComTypeSliderRgb":
        
    resultKey = "Net RVB ";
    break;
    
    case "IDS_T_OutputUdpButton":
        
    resultKey = "Bouton L-OUT";
    break;
    
    case "IDS_T_OutputUdpSwitch":
        
    resultKey = "Commutateur L-OUT";
    break;
    
    case "IDS_T_OutputUdpPir":
        
    resultKey = "Mouvement L-OUT";
    break;
    
    case "IDS_T_OutputUdpLevel":
        
    resultKey = "Moniteur de lumière L-OUT";
    break;
    
    case "IDS_T_BallastColourMix":
        
    // "Blanc dynamique " with a trailing space is also returned for IDS_T_GroupMix,
    // IDS_L_TunableWhite and IDS_P_VisibleTunableWhite. It is the French rendering of tunable
    // white used throughout the table.
    resultKey = "Blanc dynamique ";
    break;
    
    case "IDS_T_GroupMix":
        
    resultKey = "Blanc dynamique ";
    break;
    
    case "IDS_T_GroupMixRgb":
        
    resultKey = "RVB";
    break;
    
    case "IDS_T_ActionSequenzer":
        
    resultKey = "Séquenceur ";
    break;
    
    case "IDS_T_KnxInput":
        
    resultKey = "Bouton d'entrée KNX ";
    break;
    
    case "IDS_C_Default":
        
    resultKey = "Donnée(s)";
    break;
    
    case "IDS_C_Extended":
        
    resultKey = "Etendu ";
    break;
    
    case "IDS_C_Visibility":
        
    resultKey = "Visibilité ";
    break;
    
    case "IDS_C_RealDevice":
        
    resultKey = "Appareil";
    break;
    
    case "IDS_C_RealDeviceColour":
        
    resultKey = "Driver pour les couleurs ";
    break;
    
    case "IDS_C_VirtualDevice":
        
    resultKey = "Périphérique virtuel ";
    break;
    
    case "IDS_C_GearProperties":
        
    resultKey = "Propriétés du périphérique ";
    break;
    
    case "IDS_C_PirLightOn":
        
    resultKey = "Détection de mouvement ";
    break;
    
    case "IDS_C_Step1":
        
    // IDS_C_Step1 and IDS_C_Step2 are the only numbered step entries. The digit follows the key
    // directly, with no underscore, so "IDS_C_Step_1" matches nothing and comes back unresolved.
    resultKey = "Étape 1";
    break;
    
    case "IDS_C_Step2":
        
    resultKey = "Étape 2";
    break;
    
    case "IDS_C_PirLightOff":
        
    resultKey = "Lumière éteinte";
    break;
    
    case "IDS_C_SwitchOn":
        
    // IDS_P_SwitchOn returns "Allumer (ON)" and IDS_P_SwitchOff "Eteindre (OFF)", adding the
    // English state in parentheses. The plain pair here, "Allumer" and "Éteindre", has no such
    // suffix.
    resultKey = "Allumer";
    break;
    
    case "IDS_C_SwitchOff":
        
    resultKey = "Éteindre";
    break;
    
    case "IDS_C_4BitDimming":
        
    // The "4 bits" is fixed wording. Four bits hold sixteen values, 0 to 15, but the lookup
    // neither knows nor checks any value range.
    resultKey = "Gradation 4 bits";
    break;
    
    case "IDS_P_Title":
        
    resultKey = "Titre";
    break;
    
    case "IDS_P_TitleFull":
        
    resultKey = "Titre complet";
    break;
    
    case "IDS_P_ShortAddress":
        
    resultKey = "Adresse courte";
    break;
    
    case "IDS_P_RandomAddress":
        
    resultKey = "Adresse aléatoire ";
    break;
    
    case "IDS_P_Changed":
        
    resultKey = "Modifié";
    break;
    
    case "IDS_P_FileName":
        
    resultKey = "Nom de fichier";
    break;
    
    case "IDS_P_VisibleLan":
        
    resultKey = "Application smartphone ";
    break;
    
    case "IDS_P_VisibleKnx":
        
    resultKey = "fonctionnalité KNX";
    break;
    
    case "IDS_P_VisibleRtc":
        
    resultKey = "Fonctionnalité de minuterie";
    break;
    
    case "IDS_P_VisibleSequencer":
        
    resultKey = "Séquenceur";
    break;
    
    case "IDS_P_VisibleDivider":
        
    resultKey = "Séparateur de zone";
    break;
    
    case "IDS_P_Index":
        
    resultKey = "Index ";
    break;
    
    case "IDS_P_EnergySaveRelay":
        
    resultKey = "Relais d'économie d'énergie";
    break;
    
    case "IDS_P_LevelSysFailure":
        
    resultKey = "Niveau de défaillance du système";
    break;
    
    case "IDS_P_LevelPowerOn":
        
    resultKey = "Niveau d'éclairage à la mise sous tension";
    break;
    
    case "IDS_P_PowerOnBehaviour":
        
    resultKey = "Comportement à la mise sous tension";
    break;
    
    case "IDS_P_SysFailureBehaviour":
        
    resultKey = "Comportement en cas de défaillance du bus DALI";
    break;
    
    case "IDS_P_OffsetGroup":
        
    resultKey = "Décalage groupe";
    break;
    
    case "IDS_P_OffsetValue":
        
    resultKey = "Décalage";
    break;
    
    case "IDS_P_OffsetDynamic":
        
    resultKey = "Dynamique";
    break;
    
    case "IDS_P_RelayIndex":
        
    resultKey = "Relais";
    break;
    
    case "IDS_P_LevelMonitor":
        
    resultKey = "Moniteur de niveau";
    break;
    
    case "IDS_P_SupportDeviceType7":
        
    resultKey = "Interrupteur ";
    break;
    
    case "IDS_P_Gtin":
        
    resultKey = "GTIN";
    break;
    
    case "IDS_P_GtinText":
        
    // IDS_ProductName and IDS_P_GtinInfo also return "Nom du produit". A product-name field and a
    // GTIN-text field therefore share the label.
    resultKey = "Nom du produit";
    break;
    
    case "IDS_P_SerialNumber":
        
    resultKey = "Numéro de série";
    break;
    
    case "IDS_P_FirmwareVersion":
        
    resultKey = "Version du firmware";
    break;
    
    case "IDS_P_DaliVersion":
        
    resultKey = "Version DALI";
    break;
    
    case "IDS_P_DeviceType":
        
    resultKey = "Type d'appareil";
    break;
    
    case "IDS_P_Address":
        
    // IDS_P_IpAddress and IDS_L_IpAddress return the same "Adresse IP". IDS_Address, without the
    // P_ prefix, returns only "Adresse".
    resultKey = "Adresse IP";
    break;
    
    case "IDS_P_Existing":
        
    resultKey = "Existe";
    break;
    
    case "IDS_P_Activated":
        
    resultKey = "Activé";
    break;
    
    case "IDS_P_ShortPressEnabled":
        
    resultKey = "Pression courte activée";
    break;
    
    case "IDS_P_DoublePressEnabled":
        
    resultKey = "Double pression activée";
    break;
    
    case "IDS_P_LongPressEnabled":
        
    resultKey = "Appui long activé";
    break;
    
    case "IDS_P_Id":
        
    resultKey = "ID";
    break;
    
    case "IDS_P_IdName":
        
    resultKey = "Nom";
    break;
    
    case "IDS_P_MasterGear":
        
    resultKey = "Périphérique maître";
    break;
    
    case "IDS_P_FadeTime":
        
    // IDS_P_TimeDelaySequence, much further down, returns this same "Temps de fondu".
    // IDS_P_FadeTimeLightOff extends it with "après présence".
    resultKey = "Temps de fondu";
    break;
    
    case "IDS_P_FadeTimeLightOff":
        
    resultKey = "Temps de fondu après présence";
    break;
    
    case "IDS_P_ShortAction":
        
    resultKey = "Pression courte";
    break;
    
    case "IDS_P_LongAction":
        
    resultKey = "Pression longue";
    break;
    
    case "IDS_P_DoubleAction":
        
    resultKey = "Double pression";
    break;
    
    case "IDS_P_Level":
        
    resultKey = "Niveau";
    break;
    
    case "IDS_P_Color":
        
    // IDS_P_ColorId and IDS_P_Rgb also return "Couleur". Three differently named properties
    // therefore show one identical label.
    resultKey = "Couleur";
    break;
    
    case "IDS_P_ColorTemperature":
        
    resultKey = "Température de couleur";
    break;
    
    case "IDS_P_ColorTemperatureRange":
        
    resultKey = "Plage de la température de couleur ";
    break;
    
    case "IDS_P_Intensity":
        
    resultKey = "Sortie de lumière";
    break;
    
    case "IDS_P_ColorId":
        
    resultKey = "Couleur";
    break;
    
    case "IDS_P_Scene":
        
    // IDS_Scene returns the same "Scène". The numbered scene entries append a digit after a space,
    // so only these bare ids give the word on its own.
    resultKey = "Scène";
    break;
    
    case "IDS_P_Scale":
        
    // The text ends in the preposition "de". It reads as a complete label only when a value
    // follows it, such as a percentage added by the caller.
    resultKey = "L'abaissement de";
    break;
    
    case "IDS_P_PirTimerDisabled":
        
    resultKey = "Temporisation PIR désactivée";
    break;
    
    case "IDS_P_PirLightIgnore":
        
    resultKey = "La détection de mouvement peut changer la lumière";
    break;
    
    case "IDS_P_PirConnection":
        
    resultKey = "Détection de mouvement après l'arrêt de la lumière ";
    break;
    
    case "IDS_P_SupportFedback":
        
    resultKey = "Activer moniteur";
    break;
    
    case "IDS_P_SupportLock":
        
    resultKey = "Activer verrouillage";
    break;
    
    case "IDS_P_PirMode":
        
    // IDS_P_Mode returns the same "Mode". IDS_P_SwitchMode and IDS_P_ButtonMode add a noun after
    // it, so only these two are equal.
    resultKey = "Mode";
    break;
    
    case "IDS_P_ScaleLimitEnableStep":
        
    resultKey = "Limite du niveau";
    break;
    
    case "IDS_P_ScaleLimitStep":
        
    resultKey = "Limite";
    break;
    
    case "IDS_P_SwitchMode":
        
    resultKey = "Mode interrupteur ";
    break;
    
    case "IDS_P_SwitchOn":
        
    // The English state in parentheses is part of the literal. IDS_P_LevelOn and IDS_P_LevelOff
    // follow with "Niveau ON" and "Niveau OFF", keeping ON and OFF in capitals without
    // parentheses.
    resultKey = "Allumer (ON)";
    break;
    
    case "IDS_P_LevelOn":
        
    resultKey = "Niveau ON";
    break;
    
    case "IDS_P_SwitchOff":
        
    resultKey = "Eteindre (OFF)";
    break;
    
    case "IDS_P_LevelOff":
        
    resultKey = "Niveau OFF";
    break;
    
    case "IDS_P_LevelMin":
        
    resultKey = "Niveau min";
    break;
    
    case "IDS_P_LevelMax":
        
    resultKey = "Niveau maximum";
    break;
    
    case "IDS_P_MiredMin":
        
    // These two keep the mired wording in the text itself, so here Min names the smaller mired
    // value. IDS_P_MinMired instead reads as the maximum colour temperature. Both can appear on
    // one screen describing the same limit.
    resultKey = "Mired Min";
    break;
    
    case "IDS_P_MiredMax":
        
    resultKey = "Mired Max";
    break;
    
    case "IDS_P_FailureOn":
        
    resultKey = "Action";
    break;
    
    case "IDS_P_Action":
        
    resultKey = "Action";
    break;
    
    case "IDS_P_TimeDelayStep":
        
    resultKey = "Temporisation";
    break;
    
    case "IDS_P_Invert":
        
    resultKey = "Inverser";
    break;
    
    case "IDS_P_EffectEnable":
        
    resultKey = "Effet";
    break;
    
    case "IDS_P_OnlyInTwilight":
        
    resultKey = "Seulement au crépuscule";
    break;
    
    case "IDS_P_EnableDimming":
        
    resultKey = "Fonction de gradation";
    break;
    
    case "IDS_P_GeometryFactor":
        
    resultKey = "Facteur de géométrie";
    break;
    
    case "IDS_P_Tolerance":
        
    resultKey = "Tolérance";
    break;
    
    case "IDS_P_LightOffEnabled":
        
    resultKey = "Extinction autorisée";
    break;
    
    case "IDS_P_ReferenceSensorValue":
        
    resultKey = "Valeur du capteur de référence";
    break;
    
    case "IDS_P_ReferenceBallastLevel":
        
    resultKey = "Valeur de vitesse de référence";
    break;
    
    case "IDS_P_Loop":
        
    resultKey = "Boucle";
    break;
    
    case "IDS_P_TimeAction":
        
    resultKey = "Le temps dans le séquençage";
    break;
    
    case "IDS_P_TimeDelay":
        
    resultKey = "Retard";
    break;
    
    case "IDS_P_OutputTitle":
        
    resultKey = "Appareil";
    break;
    
    case "IDS_P_SequencerTitle":
        
    resultKey = "Titre de la séquence";
    break;
    
    case "IDS_P_Comment":
        
    // IDS_Comment returns the same "Commentaire". IDS_P_TemplateComment adds "du profil".
    resultKey = "Commentaire";
    break;
    
    case "IDS_P_Intervall":
        
    resultKey = "Vérifier Intervalle";
    break;
    
    // Mired is 1,000,000 divided by the colour temperature in kelvin, so the smallest mired value
    // is the highest temperature. That is why "MinMired" maps to "maximale". For example, 153
    // mired ≈ 6536 K and 370 mired ≈ 2703 K.
    case "IDS_P_MinMired":
        
    resultKey = "Température maximale de la couleur";
    break;
    
    // Mirror of the entry above: the largest mired value is the lowest colour temperature, hence
    // "minimale".
    case "IDS_P_MaxMired":
        
    resultKey = "Température minimale de la couleur";
    break;
    
    case "IDS_P_Regions":
        
    resultKey = "Zones";
    break;
    
    case "IDS_P_UsePanel":
        
    resultKey = "Utilisable sur Smartphone";
    break;
    
    case "IDS_P_UseDaliUnit":
        
    resultKey = "Utilisable sur Professionnel";
    break;
    
    case "IDS_P_AppLanAccessDataText":
        
    resultKey = "Profil de l'utilisateur";
    break;
    
    case "IDS_P_Label":
        
    resultKey = "Étiquette";
    break;
    
    case "IDS_P_WeekMask":
        
    resultKey = "Jour(s) de la semaine";
    break;
    
    case "IDS_P_Time":
        
    resultKey = "Temps";
    break;
    
    case "IDS_P_ChangeSpeed":
        
    resultKey = "Changement de vitesse";
    break;
    
    case "IDS_P_ComType":
        
    resultKey = "Type d'appareils";
    break;
    
    case "IDS_P_AccessFlag":
        
    resultKey = "Utilisateur";
    break;
    
    case "IDS_P_PassWord":
        
    resultKey = "Mot de passe";
    break;
    
    case "IDS_P_Obsolete":
        
    resultKey = "Obsolète";
    break;
    
    case "IDS_V_Nothing":
        
    // "Désactivé" is also returned for IDS_Disabled and IDS_V_Disabled. A "nothing" choice
    // therefore reads the same as a disabled state.
    resultKey = "Désactivé";
    break;
    
    case "IDS_V_GoToLevel":
        
    resultKey = "Aller au niveau";
    break;
    
    case "IDS_V_GoToLastLevel":
        
    resultKey = "Aller au dernier niveau";
    break;
    
    case "IDS_V_GoToScene":
        
    resultKey = "Allez à la scène";
    break;
    
    case "IDS_V_Scale":
        
    resultKey = "Abaissement";
    break;
    
    case "IDS_V_StartRegulation":
        
    resultKey = "Régulation";
    break;
    
    case "IDS_V_StartRegulationScaled":
        
    resultKey = "Régulation à l'échelle ";
    break;
    
    case "IDS_V_Toggle":
        
    resultKey = "Bouton";
    break;
    
    case "IDS_V_ToggleLevel":
        
    // The toggle variants share the verb "Basculer" and name the target in parentheses: niveau,
    // dernier niveau, scène, and later régulation, effet and colour combinations separated by " /
    // ". IDS_V_ToggleMasterLevel reads "Basculer au niveau master" without parentheses.
    resultKey = "Basculer (niveau)";
    break;
    
    case "IDS_V_ToggleLastLevel":
        
    resultKey = "Basculer (dernier niveau)";
    break;
    
    case "IDS_V_ToggleScene":
        
    resultKey = "Basculer (scène)";
    break;
    
    case "IDS_V_Dimming":
        
    resultKey = "Gradation";
    break;
    
    case "IDS_V_DimmingUp":
        
    resultKey = "Gradation vers le haut ";
    break;
    
    case "IDS_V_DimmingDown":
        
    resultKey = "Gradation vers le bas";
    break;
    
    case "IDS_V_ChangeMired":
        
    resultKey = "Changement de température de couleur";
    break;
    
    case "IDS_V_ChangeRgb":
        
    resultKey = "Changement de couleur ";
    break;
    
    case "IDS_V_FullAutomatic":
        
    // The six mode labels combine "Entièrement automatique" or "Semi-automatique" with no
    // reduction, ", une réduction" or ", deux réductions". That gives 2 × 3 = 6 texts, one per
    // key.
    resultKey = "Entièrement automatique";
    break;
    
    case "IDS_V_FullAutomaticOneReduction":
        
    resultKey = "Entièrement automatique, une réduction";
    break;
    
    case "IDS_V_FullAutomaticTwoReduction":
        
    resultKey = "Entièrement automatique, deux réductions";
    break;
    
    case "IDS_V_HalfAutomatic":
        
    resultKey = "Semi-automatique";
    break;
    
    case "IDS_V_HalfAutomaticOneReduction":
        
    resultKey = "Semi-automatique, une réduction";
    break;
    
    case "IDS_V_HalfAutomaticTwoReduction":
        
    resultKey = "Semi-automatique, deux réductions";
    break;
    
    case "IDS_V_StoreScene":
        
    resultKey = "Enregistrer scène";
    break;
    
    case "IDS_V_StoreSetpoint":
        
    resultKey = "Enregistrer consigne";
    break;
    
    case "IDS_V_PirDisabled":
        
    resultKey = "Bloqué";
    break;
    
    case "IDS_V_PirEnabled30s":
        
    // The 30 seconds is fixed wording. The lookup knows nothing of any timer, so a different delay
    // elsewhere would not change this text.
    resultKey = "Activé après 30 s";
    break;
    
    case "IDS_V_PirEnabled":
        
    resultKey = "Activé";
    break;
    
    case "IDS_V_Switch":
        
    resultKey = "Interrupteur ";
    break;
    
    case "IDS_V_Blink":
        
    // IDS_B_Blink returns the same "Clignotement". IDS_L_BlinkSpeed uses "clignotements" in the
    // plural inside a longer phrase.
    resultKey = "Clignotement";
    break;
    
    case "IDS_V_ToggleMode":
        
    resultKey = "Interrupteur à bascule";
    break;
    
    case "IDS_V_SerialMode":
        
    resultKey = "Connexion série";
    break;
    
    case "IDS_V_ParallelMode":
        
    resultKey = "Connexion parallèle";
    break;
    
    case "IDS_V_Normal":
        
    resultKey = "Normal";
    break;
    
    case "IDS_V_GoToColourTemperature":
        
    resultKey = "Aller à la température de couleur";
    break;
    
    case "IDS_V_DimmingMired":
        
    resultKey = "Changer la couleur";
    break;
    
    case "IDS_V_DimmingMiredUp":
        
    resultKey = "Plus froid";
    break;
    
    case "IDS_V_DimmingMiredDown":
        
    resultKey = "Plus chaud";
    break;
    
    case "IDS_V_DimmingRed":
        
    // Each primary colour has a change, an increase and a decrease text, built from "Changement",
    // "Augmentation" or "Diminution" and the colour word. Three colours times three forms give
    // nine labels.
    resultKey = "Changement rouge";
    break;
    
    case "IDS_V_DimmingRedUp":
        
    resultKey = "Augmentation rouge";
    break;
    
    case "IDS_V_DimmingRedDown":
        
    resultKey = "Diminution rouge";
    break;
    
    case "IDS_V_DimmingGreen":
        
    resultKey = "Changement vert";
    break;
    
    case "IDS_V_DimmingGreenUp":
        
    resultKey = "Augmentation vert";
    break;
    
    case "IDS_V_DimmingGreenDown":
        
    resultKey = "Diminution vert";
    break;
    
    case "IDS_V_DimmingBlue":
        
    resultKey = "Changement bleu";
    break;
    
    case "IDS_V_DimmingBlueUp":
        
    resultKey = "Augmentation bleue";
    break;
    
    case "IDS_V_DimmingBlueDown":
        
    resultKey = "Diminution bleue";
    break;
    
    case "IDS_V_DimmingRgbCircle":
        
    resultKey = "Cercle RVB";
    break;
    
    case "IDS_V_RelayOff":
        
    resultKey = "Arrêt du relais ";
    break;
    
    case "IDS_V_RelayOn":
        
    resultKey = "Marche du relais ";
    break;
    
    case "IDS_V_RelayToggle":
        
    resultKey = "Relais à bascule";
    break;
    
    case "IDS_V_ReStart":
        
    resultKey = "Redémarrer";
    break;
    
    case "IDS_V_Break":
        
    resultKey = "Pause";
    break;
    
    case "IDS_V_GoOn":
        
    // IDS_B_GoOn returns this same "Allez à " with its trailing space. The text ends in a
    // preposition, so a target such as a scene name is expected to follow.
    resultKey = "Allez à ";
    break;
    
    case "IDS_V_Trim":
        
    // IDS_P_ChangeSpeed returns the same "Changement de vitesse". IDS_V_TrimUp and IDS_V_TrimDown
    // follow with "Augmentation" and "Ralentissement".
    resultKey = "Changement de vitesse";
    break;
    
    case "IDS_V_TrimUp":
        
    resultKey = "Augmentation de la vitesse";
    break;
    
    case "IDS_V_TrimDown":
        
    resultKey = "Ralentissement de la vitesse";
    break;
    
    // Index 0 means no fade. The texts for indices 1 to 15 follow 0.5 × √(2^n) seconds, rounded to
    // one decimal and written with a comma as the decimal separator.
    case "IDS_V_FadeTime_0":
        
    resultKey = "Aucun fondu";
    break;
    
    // n = 1: 0.5 × √2 ≈ 0.5 × 1.414 ≈ 0.7 s. Each further index multiplies the time by about
    // 1.414, so every second index doubles it: n = 2 gives 1.0 s and n = 4 gives 2.0 s.
    case "IDS_V_FadeTime_1":
        
    resultKey = "0,7 s";
    break;
    
    case "IDS_V_FadeTime_2":
        
    // n = 2: 0.5 × √4 = 0.5 × 2 = 1.0 s exactly. Every even index gives an exact value, because
    // √(2^n) is then a whole power of two.
    resultKey = "1,0 s";
    break;
    
    case "IDS_V_FadeTime_3":
        
    // n = 3: 0.5 × √8 ≈ 0.5 × 2.828 ≈ 1.414, rounded to one decimal as "1,4 s".
    resultKey = "1,4 s";
    break;
    
    case "IDS_V_FadeTime_4":
        
    resultKey = "2,0 s";
    break;
    
    case "IDS_V_FadeTime_5":
        
    // n = 5: 0.5 × √32 ≈ 0.5 × 5.657 ≈ 2.83, written "2,8 s". This literal ends with a space after
    // the "s", which the others at even indices do not.
    resultKey = "2,8 s ";
    break;
    
    case "IDS_V_FadeTime_6":
        
    // n = 6: 0.5 × √64 = 0.5 × 8 = 4.0 s exactly.
    resultKey = "4,0 s";
    break;
    
    case "IDS_V_FadeTime_7":
        
    // n = 7: 0.5 × √128 ≈ 0.5 × 11.31 ≈ 5.66, rounded up to "5,7 s". Like index 5, this literal
    // ends with a space.
    resultKey = "5,7 s ";
    break;
    
    case "IDS_V_FadeTime_8":
        
    // n = 8: 0.5 × √256 = 0.5 × 16 = 8.0 s exactly, twice the value at n = 6.
    resultKey = "8,0 s";
    break;
    
    // n = 9: 0.5 × √512 ≈ 0.5 × 22.63 ≈ 11.3 s.
    case "IDS_V_FadeTime_9":
        
    resultKey = "11,3 s";
    break;
    
    // Fade indices in these keys are not zero-padded, unlike the scene keys: "IDS_V_FadeTime_9" is
    // followed by "IDS_V_FadeTime_10".
    case "IDS_V_FadeTime_10":
        
    // n = 10: 0.5 × √1024 = 0.5 × 32 = 16.0 s exactly.
    resultKey = "16,0 s";
    break;
    
    case "IDS_V_FadeTime_11":
        
    // n = 11: 0.5 × √2048 ≈ 0.5 × 45.25 ≈ 22.63, written "22,6 s".
    resultKey = "22,6 s";
    break;
    
    case "IDS_V_FadeTime_12":
        
    // n = 12: 0.5 × √4096 = 0.5 × 64 = 32.0 s exactly.
    resultKey = "32,0 s";
    break;
    
    case "IDS_V_FadeTime_13":
        
    // n = 13: 0.5 × √8192 ≈ 0.5 × 90.51 ≈ 45.25, rounded to "45,3 s".
    resultKey = "45,3 s";
    break;
    
    case "IDS_V_FadeTime_14":
        
    // n = 14: 0.5 × √16384 = 0.5 × 128 = 64.0 s exactly.
    resultKey = "64,0 s";
    break;
    
    // n = 15 is the last index: 0.5 × √32768 ≈ 0.5 × 181.0 ≈ 90.5 s. An index above 15 has no
    // entry and comes back unresolved.
    case "IDS_V_FadeTime_15":
        
    resultKey = "90,5 s";
    break;
    
    case "IDS_V_ColourRed":
        
    // The colour names here are single capitalised words. The dimming labels above use the same
    // colours in lower case after "Changement", "Augmentation" or "Diminution".
    resultKey = "Rouge";
    break;
    
    case "IDS_V_ColourGreen":
        
    resultKey = "Vert";
    break;
    
    case "IDS_V_ColourBlue":
        
    resultKey = "Bleu";
    break;
    
    case "IDS_V_ColourTempWarm":
        
    // Warm and cold come back as "Chaud" and "Froid". The cold entry is matched by the key spelled
    // "IDS_V_ColourTempCould", so only that exact string reaches "Froid".
    resultKey = "Chaud";
    break;
    
    case "IDS_V_ColourTempCould":
        
    resultKey = "Froid";
    break;
    
    case "IDS_V_NoChange":
        
    resultKey = "Pas de changement";
    break;
    
    case "IDS_Tt_DeleteAction":
        
    resultKey = "Supprimer l'action";
    break;
    
    case "IDS_Tt_DeleteActionMapping":
        
    resultKey = "Retirer la cartographie d'action";
    break;
    
    case "IDS_Tt_RegulationDialog":
        
    resultKey = "Configuration de la régulation";
    break;
    
    case "IDS_Tt_AccessDialog":
        
    resultKey = "Modifier l'accès utilisateur ";
    break;
    
    case "IDS_Tt_RemovedConnection":
        
    resultKey = "Connexion supprimée";
    break;
    
    case "IDS_M_ItemMakeRemoteInput":
        
    resultKey = "Saisir les données réseaux ";
    break;
    
    case "IDS_E_NoRegulationExist":
        
    resultKey = "Aucune régulation n'existe ";
    break;
    
    case "IDS_E_NoSceneDefined":
        
    resultKey = "Aucune scène valide sélectionnée";
    break;
    
    case "IDS_N_InputCoupler":
        
    // "Coupleur" is also returned for IDS_Coupler, IDS_N_Couplers and IDS_L_Coupler. Four keys
    // share the word, and each literal stands alone.
    resultKey = "Coupleur";
    break;
    
    case "IDS_N_Touchpanel":
        
    // IDS_M_OnlyTouchPanel returns the same "Ecran tactile". IDS_M_TouchPanelNetworking extends it
    // with "et mise en réseau".
    resultKey = "Ecran tactile";
    break;
    
    case "IDS_N_Presence":
        
    resultKey = "Présence";
    break;
    
    case "IDS_P_GtinInfo":
        
    resultKey = "Nom du produit";
    break;
    
    case "IDS_P_InputDeviceDaliVersion":
        
    resultKey = "Version du périphérique d'entrée ";
    break;
    
    case "IDS_P_CurrentConsumption":
        
    resultKey = "Consomation actuelle ";
    break;
    
    case "IDS_P_Play":
        
    resultKey = "Etat de lecture ";
    break;
    
    case "IDS_P_PlugPlayMode":
        
    // Here "plug et play" spells out the conjunction. No ampersand appears, so no doubling is
    // needed, unlike the texts that write "Plug && Play".
    resultKey = "Etat plug et play";
    break;
    
    case "IDS_P_ChangeConfigurationSupported":
        
    resultKey = "Modification de la configuration possible ";
    break;
    
    case "IDS_P_ChangeConfiguration":
        
    resultKey = "Changement du prériphérique ";
    break;
    
    case "IDS_P_LockState":
        
    resultKey = "Verrouiller l'état";
    break;
    
    case "IDS_P_PasswordSupported":
        
    resultKey = "Protection par mot de passe supportée";
    break;
    
    case "IDS_P_AppliedPassword":
        
    resultKey = "Mot de passe";
    break;
    
    case "IDS_P_SystemChanged":
        
    resultKey = "Système modifié";
    break;
    
    case "IDS_P_RevertPossible":
        
    resultKey = "Retour en arrière possible ";
    break;
    
    case "IDS_P_LanPasswordExist":
        
    resultKey = "Mot de passe LAN actif ";
    break;
    
    case "IDS_P_CommunicationEnabled":
        
    resultKey = "Communication activé ";
    break;
    
    case "IDS_P_ConnectionTyp":
        
    resultKey = "Lien";
    break;
    
    case "IDS_P_IsOnline":
        
    resultKey = "En ligne";
    break;
    
    case "IDS_P_LineVoltage":
        
    resultKey = "Tension secteur ";
    break;
    
    case "IDS_P_DaliVoltage":
        
    resultKey = "Tension DALI ";
    break;
    
    case "IDS_P_DaliSupply":
        
    resultKey = "Alimentation DALI ";
    break;
    
    case "IDS_P_DhcpEnable":
        
    // DHCP appears in several wordings: "Activer DHCP" here, "DHCP activé" and "DHCP désactivé"
    // for the IDS_L_Dhcp ids, and "Utiliser DHCP" for IDS_L_UseDhcp. A search for one wording
    // finds only its own id.
    resultKey = "Activer DHCP";
    break;
    
    case "IDS_P_IpAddress":
        
    resultKey = "Adresse IP";
    break;
    
    case "IDS_P_SubnetMask":
        
    resultKey = "Masque de sous-réseau";
    break;
    
    case "IDS_P_GatewayIpAddress":
        
    resultKey = "Passerelle Adresse IP";
    break;
    
    case "IDS_P_MulticastIpAddress":
        
    resultKey = "Adresse IP Multidiffusion";
    break;
    
    case "IDS_P_PortTcp":
        
    // The slash and hyphen are text. No port number is part of either label, so a caller shows the
    // number separately.
    resultKey = "TCP / IP-Port";
    break;
    
    case "IDS_P_PortUdp":
        
    resultKey = "UDP / IP-Port";
    break;
    
    case "IDS_V_Enabled":
        
    // "Activé" is also returned for IDS_P_Activated and IDS_V_PirEnabled. IDS_V_Enable, by
    // contrast, gives the infinitive "Activer".
    resultKey = "Activé";
    break;
    
    case "IDS_V_Disabled":
        
    resultKey = "Désactivé";
    break;
    
    case "IDS_V_NotSupported":
        
    resultKey = "Non supporté";
    break;
    
    case "IDS_C_State":
        
    resultKey = "Etat";
    break;
    
    case "IDS_Tt_ScanMemoryBank":
        
    resultKey = "Lecture emplacement mémoire";
    break;
    
    case "IDS_Tt_WriteMemoryBank":
        
    resultKey = "Ecriture emplacement mémoire";
    break;
    
    case "IDS_E_DaliUnitCom":
        
    resultKey = "Erreur dans la communication avec le périphérique ";
    break;
    
    case "IDS_C_GearBasic":
        
    resultKey = "Driver de base ";
    break;
    
    case "IDS_C_Bank_":
        
    // Key and text both end in an underscore. Only the exact string "IDS_C_Bank_" matches. Ids
    // with a digit appended reach the numbered entries, or default when that number has no case.
    resultKey = "Banque_";
    break;
    
    // Entries of the form "IDS_C_Bank_<n>" exist only for 0, 2, 4, 5 and 7. An id built for
    // another number, such as "IDS_C_Bank_1", reaches default.
    case "IDS_C_Bank_0":
        
    resultKey = "Banque 0";
    break;
    
    case "IDS_C_Bank_2":
        
    resultKey = "Banque 2";
    break;
    
    case "IDS_C_Bank_4":
        
    resultKey = "Banque 4";
    break;
    
    case "IDS_C_Bank_5":
        
    resultKey = "Banque 5";
    break;
    
    case "IDS_C_Bank_7":
        
    resultKey = "Banque 7";
    break;
    
    case "IDS_C_DCLevel":
        
    resultKey = "Niveau DC";
    break;
    
    case "IDS_C_LinearDimmFunction":
        
    // IDS_P_LinearDimmFunction returns this same text. IDS_P_LinearDimmingCurve uses "Courbe de
    // gradation linéaire", a different wording for a related id.
    resultKey = "Fonction linéaire de gradation";
    break;
    
    case "IDS_C_BurnInTimer":
        
    resultKey = "Compteur d'allumage";
    break;
    
    case "IDS_C_Bank_Power":
        
    resultKey = "Puissance";
    break;
    
    case "IDS_C_Bank_OEM":
        
    resultKey = "Banque OEM";
    break;
    
    case "IDS_P_OemGtin":
        
    resultKey = "OEM GTIN";
    break;
    
    case "IDS_P_OemSerial":
        
    resultKey = "Numéro de série OEM";
    break;
    
    case "IDS_P_OemLampType":
        
    resultKey = "Type de lampe";
    break;
    
    case "IDS_C_Bank_Demo":
        
    resultKey = "Banque Demo";
    break;
    
    case "IDS_P_OSMB_Test":
        
    resultKey = "Test";
    break;
    
    case "IDS_P_DCLevelSupported":
        
    resultKey = "Niveau DC supporté";
    break;
    
    case "IDS_P_LinearDimmFunction":
        
    resultKey = "Fonction linéaire de gradation";
    break;
    
    case "IDS_P_BurnInTimerSupported":
        
    resultKey = "Compteur d'allumage supporté";
    break;
    
    case "IDS_P_Checksum":
        
    resultKey = "Somme de contrôle ";
    break;
    
    case "IDS_P_LockByte":
        
    resultKey = "Octet de verrouillage";
    break;
    
    case "IDS_P_LastMemoryBank":
        
    resultKey = "Dernière banque ";
    break;
    
    case "IDS_P_Groups":
        
    resultKey = "Groupes";
    break;
    
    case "IDS_P_GMB_DimmingCurve":
        
    resultKey = "Courbe de gradation lineaire ";
    break;
    
    case "IDS_P_GMB_DaliParameterLock":
        
    resultKey = "Blocage des paramètres DALI ";
    break;
    
    case "IDS_P_GMB_BurnInTime":
        
    resultKey = "Temps d'allumage";
    break;
    
    case "IDS_P_GMB_DCLightLevel":
        
    resultKey = "DC - Niveau de luminosité";
    break;
    
    case "IDS_P_GMB_DetectedLampNumber":
        
    resultKey = "Nombre de lampes détectées";
    break;
    
    case "IDS_P_SerialNumberSyrovio":
        
    resultKey = "SYROVIO Numéro de série étendu de l'appareil";
    break;
    
    case "IDS_P_GMB_MpcNumber":
        
    // "Nombre de centres multifonctions " is also the text for IDS_P_GMB_InfoMpcNumber,
    // IDS_P_GMB_Mpc4MpcNumber and IDS_P_GMB_Mpc3MpcNumber. The matching version ids share "Version
    // du centre multifonctionnel ", so the memory-bank variants cannot be told apart by label.
    resultKey = "Nombre de centres multifonctions ";
    break;
    
    case "IDS_P_GMB_MpcVersion":
        
    resultKey = "Version du centre multifonctionnel ";
    break;
    
    case "IDS_P_GMB_DiagShutDown":
        
    resultKey = "Octets d'information du diagnostic d'arrêt";
    break;
    
    case "IDS_P_GMB_QtiConfig":
        
    resultKey = "Octet de configuration QTi";
    break;
    
    case "IDS_P_GMB_UoutToHigh":
        
    resultKey = "Tension de sortie Uout trop haute";
    break;
    
    case "IDS_P_GMB_FilamentMissing":
        
    resultKey = "Lampe à filament absente";
    break;
    
    case "IDS_P_GMB_DiodeProtection":
        
    resultKey = "Protection de diode";
    break;
    
    case "IDS_P_GMB_NoIgnition":
        
    resultKey = "Echec d'allumage";
    break;
    
    case "IDS_P_GMB_CapMode":
        
    resultKey = "Fonctionnement capacitif";
    break;
    
    case "IDS_P_GMB_I2CError":
        
    resultKey = "Erreur I2C";
    break;
    
    case "IDS_P_GMB_EndOfLampLife":
        
    resultKey = "Fin de vie de la lampe";
    break;
    
    case "IDS_P_GMB_FilamentFailure":
        
    resultKey = "Défaut du filament ";
    break;
    
    case "IDS_P_GMB_DCLevelLock":
        
    resultKey = "Bit de verrouillage de niveau DC ";
    break;
    
    case "IDS_P_GMB_BurnInFunctionality":
        
    resultKey = "Bit de fonctionnalité de rodage ";
    break;
    
    case "IDS_P_GMB_LampIdentification":
        
    resultKey = "Bit d'identification de la lampe";
    break;
    
    case "IDS_P_GMB_NewLampIdentification":
        
    resultKey = "Nouveau bit d'identification de la lampe";
    break;
    
    case "IDS_P_GMB_LampIdentified":
        
    resultKey = "Bit d'identification de la lampe ";
    break;
    
    case "IDS_P_GMB_EnaEnergySaverLamps":
        
    resultKey = "Bit pour activer les lampes à économie d'énergie";
    break;
    
    case "IDS_P_GMB_DCLevel":
        
    resultKey = "Niveau de lumière DC";
    break;
    
    case "IDS_P_LastAddress":
        
    resultKey = "Adresse du dernier emplacement de mémoire adressable";
    break;
    
    case "IDS_P_GMB_InfoMpcNumber":
        
    resultKey = "Nombre de centres multifonctions ";
    break;
    
    case "IDS_P_GMB_InfoMpcVersion":
        
    resultKey = "Version du centre multifonctionnel ";
    break;
    
    case "IDS_P_GMB_InfoLampOpCounter":
        
    resultKey = "Compteur de la lampe d'opérationnel ";
    break;
    
    case "IDS_P_GMB_InfoIntOpTemp":
        
    resultKey = "Température de fonctionnement interne";
    break;
    
    case "IDS_P_GMB_InfoMaxIntOpTemp":
        
    resultKey = "Température de fonctionnement interne maximale";
    break;
    
    case "IDS_P_GMB_InfoTimeIntegrator":
        
    resultKey = "Intégrateur de temps de surchauffe";
    break;
    
    case "IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents":
        
    resultKey = "Nombre d'arrêts dus à une surtension";
    break;
    
    case "IDS_P_GMB_InfoMaxMeasuredSupplyVoltage":
        
    resultKey = "Tension d'alimentation maximale mesurée ";
    break;
    
    case "IDS_P_GMB_InfoTotalOvervoltageDuration":
        
    resultKey = "Durée totale de la surtension de la ligne ";
    break;
    
    case "IDS_P_GMB_Mpc4MpcNumber":
        
    resultKey = "Nombre de centres multifonctions ";
    break;
    
    case "IDS_P_GMB_Mpc4MpcVersion":
        
    resultKey = "Version du centre multifonctionnel ";
    break;
    
    case "IDS_P_GMB_Mpc4Tdi":
        
    resultKey = "Touch DIM actif ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiCtrl":
        
    resultKey = "Bit de contrôle du Touch DIM";
    break;
    
    case "IDS_P_GMB_Mpc4TdiConfig":
        
    // This literal ends with two spaces, not one, and both are returned.
    resultKey = "Bit de configuration Touch DIM  ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiMode":
        
    resultKey = "Bit de mode Touch DIM";
    break;
    
    case "IDS_P_GMB_Mpc4CorFunc":
        
    resultKey = "Bit de fonctionnement Corridor ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiRegulate":
        
    resultKey = "Bit de réglage Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiOff":
        
    resultKey = "Bit d'arrêt Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiHoliday":
        
    resultKey = "Bit du mode de vacances Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiStdBy":
        
    resultKey = "Bit du mode Stand-by Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiBlink":
        
    resultKey = "Bit du mode de lumière clignotant Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiOpEna":
        
    resultKey = "Bit activé opérationnel Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4ShortPushEna":
        
    resultKey = "Bit activée appui court Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4DblPushEna":
        
    resultKey = "Bit activée double appui Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4LongPushEna":
        
    resultKey = "Bit activée appui long Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4PSensorEna":
        
    resultKey = "Bit du capteur de détection de présence activé";
    break;
    
    case "IDS_P_GMB_Mpc4LSensorEna":
        
    resultKey = "Bit du capteur de lumière activé ";
    break;
    
    case "IDS_P_GMB_Mpc4AutoDisPSEna":
        
    resultKey = "Bit de désactivation automatique de la fonction PS lorsque la luminosité est suffisante activée";
    break;
    
    case "IDS_P_GMB_Mpc4HolidayEna":
        
    resultKey = "Bit du mode vacances activé ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiPwrOnLev":
        
    resultKey = "Niveau de luminosité à la mise sous tension Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4TdiSwOnLev":
        
    resultKey = "Niveau de luminosité à l'allumage Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4CFFdUpTme":
        
    resultKey = "Fonction Corridor / Touch Dim: Temps de fondu vers le haut ";
    break;
    
    case "IDS_P_GMB_Mpc4LSTimeConst":
        
    resultKey = "Constante de temps de régulation du capteur de lumière";
    break;
    
    case "IDS_P_GMB_Mpc4PDReEnaThrs":
        
    resultKey = "Détection de présence seuil réactivé";
    break;
    
    case "IDS_P_GMB_Mpc4PSTimeout":
        
    resultKey = "Délai de détection de présence";
    break;
    
    case "IDS_P_GMB_Mpc4TdiStandByTime":
        
    resultKey = "Temps de veille Touch DIM ";
    break;
    
    case "IDS_P_GMB_Mpc4CFHoldTime0":
        
    // The hold times run from 0 to 2 and repeat the key's last digit at the end of the text, after
    // two spaces. The level entries below also run from 0 to 2, but the fade-time entries run only
    // from 1 to 2, so "IDS_P_GMB_Mpc4CFFadeTime0" finds no case.
    resultKey = "Temps de maintien de la fonctionnalité Corridor  0";
    break;
    
    case "IDS_P_GMB_Mpc4CFHoldTime1":
        
    resultKey = "Temps de maintien de la fonctionnalité Corridor  1";
    break;
    
    case "IDS_P_GMB_Mpc4CFHoldTime2":
        
    resultKey = "Temps de maintien de la fonctionnalité Corridor  2";
    break;
    
    case "IDS_P_GMB_Mpc4CFFadeTime1":
        
    resultKey = "Temps de fondu 1 de la fonctionnalité corridor / Temps de fondu vers le bas Touch DIM";
    break;
    
    case "IDS_P_GMB_Mpc4CFFadeTime2":
        
    resultKey = "Temps de fondu 2 de la fonctionnalité corridor";
    break;
    
    case "IDS_P_GMB_Mpc4CFLevel0":
        
    resultKey = "Niveau de luminosité de la fonctionnalité Corridor 0";
    break;
    
    case "IDS_P_GMB_Mpc4CFLevel1":
        
    resultKey = "Niveau de luminosité de la fonctionnalité Corridor 1";
    break;
    
    case "IDS_P_GMB_Mpc4CFLevel2":
        
    resultKey = "Niveau de luminosité de la fonctionnalité Corridor 2";
    break;
    
    case "IDS_P_GMB_Mpc3MpcNumber":
        
    resultKey = "Nombre de centres multifonctions ";
    break;
    
    case "IDS_P_GMB_Mpc3MpcVersion":
        
    resultKey = "Version du centre multifonctionnel ";
    break;
    
    case "IDS_P_GMB_Mpc3PowerInfo":
        
    resultKey = "Info energie ";
    break;
    
    case "IDS_P_GMB_Mpc3PowerConsumption":
        
    resultKey = "Consommation d'énergie";
    break;
    
    case "IDS_C_InputChannelBasic":
        
    resultKey = "Canal d'entrée de base";
    break;
    
    case "IDS_P_RealInputValueProzent":
        
    // The "[%]" is literal text. Outside a numeric format specifier, String.Format gives the
    // percent sign no meaning, so it passes through even if a caller formats this label.
    resultKey = "Valeur d'entrée [%]";
    break;
    
    case "IDS_P_Resolution":
        
    resultKey = "Résolution";
    break;
    
    case "IDS_P_ConfigurationId":
        
    resultKey = "Valeur de configuration";
    break;
    
    case "IDS_P_OriginalDevice":
        
    resultKey = "Appareil";
    break;
    
    case "IDS_P_ReplaceDevice":
        
    resultKey = "Remplacer par";
    break;
    
    case "IDS_P_ReplaceCouplerFlag":
        
    resultKey = "Remplacer le coupleur ";
    break;
    
    case "IDS_P_UnusedDevice":
        
    resultKey = "Périphérique libre ";
    break;
    
    case "IDS_P_ConfigName":
        
    resultKey = "Nom de la configuration";
    break;
    
    case "IDS_P_TimeUpload":
        
    resultKey = "Durée du téléchargement";
    break;
    
    case "IDS_P_Creator":
        
    resultKey = "Créateur";
    break;
    
    case "IDS_P_User":
        
    resultKey = "Utilisateur";
    break;
    
    case "IDS_P_PictureFileName":
        
    resultKey = "Nom du fichier image";
    break;
    
    case "IDS_P_BackImageZoom":
        
    resultKey = "Zoom image";
    break;
    
    case "IDS_ConnectToLanDevice":
        
    resultKey = "Se connecter au périphérique LAN";
    break;
    
    case "IDS_Release":
        
    resultKey = "Notes de version";
    break;
    
    case "IDS_ReleaseFileName":
        
    // Another .rtf file name that contains a space, returned exactly. Like the EULA name, it needs
    // quoting on a command line but not for the .NET file APIs.
    resultKey = "Notes de version English.rtf";
    break;
    
    // One placeholder, {0}, for the parameter name.
    case "IDS_ArgumentException":
        
    resultKey = "Paramètre {0} ne peut pas être nulle";
    break;
    
    case "IDS_InvalidBoundArgument":
        
    resultKey = "Valeur de '{0}' n'est pas valide pour '{1}'. La 'valeur' \u200B\u200Bdoit être comprise entre '{2}' et '{3}'. Nom du paramètre: {1}";
    break;
    
    // Only {0} and {1} are used, with {1} appearing twice. The 0 in "égale à 0" is fixed text, not
    // a placeholder.
    case "IDS_InvalidLowBoundArgument":
        
    resultKey = "Valeur de '{0}' n'est pas valide pour '{1}'. Le 'Maximum' doit être supérieure ou égale à 0. Nom du paramètre: {1}";
    break;
    
    // Uses {0}, {1} and {2}, with {1} appearing three times.
    case "IDS_InvalidOperationExceptionInteger":
        
    resultKey = "Valeur de '{0}' n'est pas valide pour '{1}'. '{1}' doit être supérieure ou égale à {2}. Nom du paramètre: {1}";
    break;
    
    case "IDS_PageUp10":
        
    // The step of 10 is written into both labels, "En hausse par 10" here and "En baisse par 10 "
    // next. The lookup has no notion of step size, so paging code that moves by another amount
    // would not match the text.
    resultKey = "En hausse par 10";
    break;
    
    case "IDS_PageDown10":
        
    resultKey = "En baisse par 10 ";
    break;
    
    case "IDS_Editor":
        
    resultKey = "Éditeur";
    break;
    
    case "IDS_N_ActionSwitchEnablePresence":
        
    resultKey = "Interrupteur pour verrouiller la détection de mouvement";
    break;
    
    case "IDS_C_Timing":
        
    // IDS_P_Synchronization returns the same "Synchronisation". IDS_P_LightSynchronisation and
    // IDS_P_SwitchSynchronisation build on it with "de l'éclairage" and "de l'interrupteur ".
    resultKey = "Synchronisation";
    break;
    
    case "IDS_E_NoPresenceExist":
        
    resultKey = "Pas de présence définie";
    break;
    
    case "IDS_P_ValidGuid":
        
    resultKey = "GUID";
    break;
    
    case "IDS_P_UserAccessRight":
        
    resultKey = "Droits d'accès utilisateur";
    break;
    
    case "IDS_N_ActionSwitchEnableCondition":
        
    resultKey = "Interrupteur pour la condition";
    break;
    
    case "IDS_N_ActionFailureLightList":
        
    resultKey = "Gestionnaire de défaillance";
    break;
    
    case "IDS_C_Lan":
        
    resultKey = "LAN";
    break;
    
    case "IDS_P_AvoidMulticast":
        
    resultKey = "Évitez Multicast";
    break;
    
    case "IDS_P_UseInGroup":
        
    resultKey = "Utilisation en groupe";
    break;
    
    case "IDS_P_UseInRegion":
        
    resultKey = "Utilisation en zone";
    break;
    
    case "IDS_P_Port":
        
    resultKey = "Port";
    break;
    
    case "IDS_OnlyInCondition":
        
    resultKey = "Seulement en état";
    break;
    
    case "IDS_V_GoToMasterLevel":
        
    resultKey = "Aller au niveau du master";
    break;
    
    case "IDS_V_ToggleMasterLevel":
        
    resultKey = "Basculer au niveau master";
    break;
    
    case "IDS_V_ToggleRegulation":
        
    resultKey = "Basculer (régulation)";
    break;
    
    case "IDS_V_ToggleRegulationScaled":
        
    resultKey = "Basculer (régulation à l'échelle)";
    break;
    
    case "IDS_V_SuppressPresenceDetection":
        
    resultKey = "Verrouillage de la détection de mouvement";
    break;
    
    case "IDS_V_EnablePresenceDetection":
        
    resultKey = "Déverrouillage de la détection de mouvement";
    break;
    
    case "IDS_V_Default":
        
    resultKey = "Par défaut";
    break;
    
    case "IDS_Tt_DeleteGroup":
        
    resultKey = "Supprimer le groupe";
    break;
    
    // This key and the next one have no "IDS_" prefix. Because matching is exact, a caller must
    // pass the bare name. The same holds for "Position", "Lamella" and "PositionLamella" further
    // down.
    case "SerialNumberInvalid":
        
    resultKey = "Numéro de série non valide";
    break;
    
    case "WriteConfiguration":
        
    resultKey = "Erreur de la configuration d'écriture";
    break;
    
    case "IDS_Tt_DeleteRegion":
        
    resultKey = "Retirer la zone";
    break;
    
    case "IDS_P_TitleCoupler":
        
    resultKey = "Titre du coupleur ";
    break;
    
    case "IDS_P_VisibleCouplerTree":
        
    resultKey = "Coupler dans l'arborescence ";
    break;
    
    case "IDS_VisibleAsInput":
        
    resultKey = "Seulement l'entrée ";
    break;
    
    case "IDS_VisibleAsCoupler":
        
    resultKey = "Seulement le coupleur ";
    break;
    
    case "IDS_VisibleAsInputAndCoupler":
        
    resultKey = "Entrée et coupleur ";
    break;
    
    case "IDS_N_UdpSenderSensorValue":
        
    resultKey = "Surveiller la valeur du capteur ";
    break;
    
    case "IDS_T_OutputUdpSensorValue":
        
    resultKey = "Valeur du capteur ";
    break;
    
    case "IDS_B_BlinkStart":
        
    resultKey = "Démarrer la chaîne de clignotement";
    break;
    
    case "IDS_B_Cancel":
        
    resultKey = "Annuler";
    break;
    
    // "IDS_L_PressCloseExit" quotes this wording, "<Fermer>", in angle brackets.
    case "IDS_B_Close":
        
    resultKey = "Fermer";
    break;
    
    case "IDS_B_Ok":
        
    resultKey = "OK";
    break;
    
    case "IDS_B_Stop":
        
    resultKey = "Arrêter";
    break;
    
    case "IDS_M_AddDevices":
        
    resultKey = "Ajouter des périphériques";
    break;
    
    case "IDS_L_CheckLampFailure":
        
    resultKey = "Vérification des erreurs";
    break;
    
    case "IDS_M_Delete":
        
    resultKey = "Effacer";
    break;
    
    case "IDS_M_DeleteUnusedGroups":
        
    resultKey = "Supprimer tous les groupes non utilisés";
    break;
    
    case "IDS_M_LocateDevices":
        
    resultKey = "Trouver des périphériques ";
    break;
    
    case "IDS_M_MakeGroups":
        
    resultKey = "Créer des groupes";
    break;
    
    case "IDS_M_MakeGroupUnusedGears":
        
    resultKey = "Créer un groupe pour tous les ballasts inutilisés";
    break;
    
    case "IDS_M_Remove":
        
    resultKey = "Effacer";
    break;
    
    case "IDS_M_RemoveUnused":
        
    resultKey = "Retirer tous les périphériques non utilisés";
    break;
    
    case "IDS_M_SearchDevices":
        
    resultKey = "Rechercher les préiphériques DALI ";
    break;
    
    case "IDS_M_Sort":
        
    resultKey = "Trier par ordre alphabétique";
    break;
    
    case "IDS_Q_FunctionDelete":
        
    // The Q_ texts are complete sentences ending in "." or "?", unlike the bare menu labels.
    // IDS_Q_GroupDelete follows the same pattern with "Le groupe sera supprimé.", so a caller can
    // show either one directly in a confirmation prompt.
    resultKey = "La fonction sera supprimée.";
    break;
    
    case "IDS_L_AllPorts":
        
    resultKey = "Tous les ports";
    break;
    
    case "IDS_L_BlinkSpeed":
        
    resultKey = "Intervalle des clignotements";
    break;
    
    case "IDS_L_DeviceName":
        
    resultKey = "Nom de l'appareil";
    break;
    
    case "IDS_L_DeviceToAction":
        
    resultKey = "Action";
    break;
    
    case "IDS_L_DeviceToLocate":
        
    resultKey = "Périphérique localisé";
    break;
    
    case "IDS_L_Filter":
        
    resultKey = "Filtre";
    break;
    
    case "IDS_L_FilterZone":
        
    resultKey = "Filtrer les zones";
    break;
    
    case "IDS_L_Group":
        
    resultKey = "Groupe";
    break;
    
    case "IDS_L_Merge":
        
    resultKey = "Fusionner";
    break;
    
    case "IDS_L_Rename":
        
    resultKey = "Renommer";
    break;
    
    case "IDS_L_Rgb":
        
    resultKey = "RVB";
    break;
    
    case "IDS_L_TunableWhite":
        
    resultKey = "Blanc dynamique ";
    break;
    
    case "IDS_L_SecondsUnits":
        
    // The seconds unit here is the lower-case abbreviation "sec". The fade-time texts use " s"
    // instead, so the two spellings coexist, each tied to its own ids.
    resultKey = "sec";
    break;
    
    case "IDS_L_Coupler":
        
    resultKey = "Coupleur";
    break;
    
    case "IDS_L_Input":
        
    resultKey = "Entrée ";
    break;
    
    case "IDS_L_InputButton":
        
    resultKey = "Bouton";
    break;
    
    case "IDS_L_InputLight":
        
    resultKey = "Cellule de luminosité";
    break;
    
    case "IDS_L_InputMovement":
        
    resultKey = "Détecteur de mouvements";
    break;
    
    case "IDS_L_OriginalDevice":
        
    resultKey = "Dispositif d'origine";
    break;
    
    case "IDS_L_ReplaceDevice":
        
    resultKey = "Remplacer le périphérique ";
    break;
    
    case "IDS_P_UsedInGroup":
        
    resultKey = "Utilisé dans le groupe";
    break;
    
    case "IDS_P_UsedInRegion":
        
    resultKey = "Utilisé dans la zone";
    break;
    
    case "IDS_LP_ActionMapping":
        
    resultKey = "Graph";
    break;
    
    case "IDS_LP_DeviceCheck":
        
    resultKey = "Test de l'appareil";
    break;
    
    case "IDS_L_Property":
        
    resultKey = "Propriétés";
    break;
    
    case "IDS_LP_Region":
        
    resultKey = "Présentation Zones";
    break;
    
    case "IDS_LP_ReportHtml":
        
    resultKey = "Signaler";
    break;
    
    case "IDS_LP_Scenes":
        
    resultKey = "Scène";
    break;
    
    case "IDS_LP_Statistic":
        
    resultKey = "Statut des ressources DALI";
    break;
    
    case "IDS_LP_Tree":
        
    resultKey = "Arborescence";
    break;
    
    case "IDS_B_SelectByEvent":
        
    resultKey = "Sélectionner par événement";
    break;
    
    case "IDS_M_About":
        
    resultKey = "À propos";
    break;
    
    case "IDS_M_ClockSet":
        
    resultKey = "Définir la date/heure du contrôleur DALI Professional";
    break;
    
    case "IDS_M_Connect":
        
    resultKey = "Connecter";
    break;
    
    case "IDS_M_Disconnect":
        
    resultKey = "Déconnecter";
    break;
    
    case "IDS_M_Language":
        
    // IDS_Language returns the same "Langue". IDS_RestartSoftwareLanguage carries the longer
    // prompt about restarting after a language change.
    resultKey = "Langue";
    break;
    
    case "IDS_M_PasswordLan":
        
    resultKey = "Définir le mot de passe LAN";
    break;
    
    case "IDS_M_PasswordSet":
        
    resultKey = "Mot de passe du contrôleur";
    break;
    
    case "IDS_M_PanelSet":
        
    resultKey = "Panels";
    break;
    
    case "IDS_M_PanelReset":
        
    resultKey = "Réinitialiser la disposition";
    break;
    
    case "IDS_M_PlugPlayMode":
        
    // The same "&&" escaping applies: in Windows Forms text this appears as "Régler le contrôleur
    // en mode Plug & Play". IDS_I_SetPlugPlay returns this identical literal, and
    // IDS_I_SetPlugPlayMotPossible extends it with "n'est pas possible".
    resultKey = "Régler le contrôleur en mode Plug && Play";
    break;
    
    case "IDS_M_ProjectDownload":
        
    resultKey = "Télécharger la configuration du contrôleur SYROVIO DALI PROFESSIONAL";
    break;
    
    case "IDS_M_ProjectNew":
        
    resultKey = "Nouveau projet";
    break;
    
    case "IDS_M_ProjectOpen":
        
    resultKey = "Ouvrir";
    break;
    
    case "IDS_M_ProjectResent":
        
    resultKey = "Fichiers récents";
    break;
    
    case "IDS_M_ProjectSave":
        
    resultKey = "Enregistrer";
    break;
    
    case "IDS_M_ProjectSaveAs":
        
    resultKey = "Enregistrer sous";
    break;
    
    case "IDS_M_Tools":
        
    resultKey = "Outils";
    break;
    
    case "IDS_M_Upload":
        
    resultKey = "Transférer les modifications vers le contrôleur";
    break;
    
    case "IDS_LP_DeviceSearch":
        
    resultKey = "Recherche de périphérique";
    break;
    
    case "IDS_LP_LocalisationInput":
        
    resultKey = "Localisation du coupleur ";
    break;
    
    case "IDS_LP_LocalisationGear":
        
    resultKey = "Localisation du périphérique";
    break;
    
    case "IDS_L_LightSensorInRegulation":
        
    resultKey = "Capteur de luminosité en régulation";
    break;
    
    case "IDS_L_PirInFunction":
        
    resultKey = "Détecteur de mouvement en marche ";
    break;
    
    // Port entries of this kind exist for A to D only. Any other letter reaches default.
    case "IDS_L_Port_A":
        
    resultKey = "Port A";
    break;
    
    case "IDS_L_Port_B":
        
    resultKey = "Port B";
    break;
    
    case "IDS_L_Port_C":
        
    resultKey = "Port C";
    break;
    
    case "IDS_L_Port_D":
        
    resultKey = "Port D";
    break;
    
    case "IDS_L_Total":
        
    resultKey = "Total";
    break;
    
    case "IDS_L_Value":
        
    resultKey = "Valeur";
    break;
    
    case "IDS_P_LanPassword":
        
    resultKey = "Mot de passe LAN";
    break;
    
    case "IDS_Tt_ChangeLanParameter":
        
    resultKey = "Changer les paramètres LAN";
    break;
    
    case "IDS_L_DhcpEnable":
        
    resultKey = "DHCP activé";
    break;
    
    case "IDS_L_DhcpDisable":
        
    resultKey = "DHCP désactivé";
    break;
    
    case "IDS_L_LanProperies":
        
    resultKey = "Propriétés LAN";
    break;
    
    case "IDS_M_DisableBattery":
        
    resultKey = "Désactiver la batterie de l'horloge en temps réel";
    break;
    
    case "IDS_L_GlobalSetting":
        
    resultKey = "Paramètre général";
    break;
    
    case "IDS_L_Project":
        
    resultKey = "Projet";
    break;
    
    case "IDS_B_LanBlinkStart":
        
    resultKey = "Clignotement périphérique";
    break;
    
    case "IDS_B_LanBlinkStop":
        
    resultKey = "Arrêt du clignotement ";
    break;
    
    case "IDS_L_SearchController":
        
    resultKey = "Recherche de contrôleur ";
    break;
    
    case "IDS_L_UseLan":
        
    resultKey = "Utiliser un réseau LAN ";
    break;
    
    case "IDS_L_NoDeviceExisting":
        
    resultKey = "Aucun périphérique existant ";
    break;
    
    // The placeholder sits inside parentheses: with the argument 12 the text reads "Nombre de
    // périphérique(s) (12)".
    case "IDS_L_NumberOfDevices":
        
    resultKey = "Nombre de périphérique(s) ({0})";
    break;
    
    case "IDS_L_LastConfiguration":
        
    resultKey = "Dernière configuration";
    break;
    
    case "IDS_P_DaliVoltagePortA":
        
    // Each port letter A to D is part of the text, and only the B entry ends with a space. A
    // caller that builds the id from a letter, as "IDS_P_DaliVoltagePort" plus "C", reaches these
    // four cases and nothing else.
    resultKey = "Tension du port DALI A";
    break;
    
    case "IDS_P_DaliVoltagePortB":
        
    resultKey = "Tension du port DALI B ";
    break;
    
    case "IDS_P_DaliVoltagePortC":
        
    resultKey = "Tension du port DALI C";
    break;
    
    case "IDS_P_DaliVoltagePortD":
        
    resultKey = "Tension du port DALI D";
    break;
    
    case "IDS_I_CouplerNotExisiting":
        
    resultKey = "Le coupleur n'existe pas";
    break;
    
    case "IDS_I_CouplerIdentification":
        
    // This status text ends in three separate periods after a space. IDS_I_SearchGear further down
    // ends in the single ellipsis character instead. A check for "..." finds this one but not that
    // one.
    resultKey = "Identification du coupler ...";
    break;
    
    case "IDS_I_PropertyIdentification":
        
    resultKey = "Identification des propriétés ...";
    break;
    
    case "IDS_I_CouplerSearchError":
        
    resultKey = "Erreur lors de la recherche du coupleur";
    break;
    
    case "IDS_I_SearchCoupler":
        
    resultKey = "Recherche et adressage pour coupleur";
    break;
    
    case "IDS_I_SearchGear":
        
    // The ending is U+2026, one character, not three periods. The string is therefore two
    // characters shorter than it looks when compared with a "..." spelling.
    resultKey = "Recherche et adressage ballasts …";
    break;
    
    case "IDS_I_SearchNotPossible":
        
    resultKey = "Rechercher impossible ";
    break;
    
    case "IDS_I_GearIdentification":
        
    resultKey = "Identification de ballast ...";
    break;
    
    case "IDS_I_GearNotExisiting":
        
    resultKey = "Ballast non existant";
    break;
    
    case "IDS_I_GearSearchError":
        
    resultKey = "Erreur lors de la recherche du driver ";
    break;
    
    case "IDS_I_SearchFinish":
        
    resultKey = "Recherche terminée";
    break;
    
    case "IDS_I_NoDeviceInfo":
        
    resultKey = "Aucune information de l'appareil";
    break;
    
    case "IDS_L_DeviceClass":
        
    resultKey = "Classe de l'appareil";
    break;
    
    case "IDS_L_Overview":
        
    resultKey = "Vue d'ensemble";
    break;
    
    case "IDS_P_PlugPlayType":
        
    resultKey = "Type de périphérique d'entrée";
    break;
    
    case "IDS_I_ConnectedTo":
        
    resultKey = "Connecté à {0}";
    break;
    
    case "IDS_B_GoOn":
        
    resultKey = "Allez à ";
    break;
    
    case "IDS_I_ConnectionClosed":
        
    resultKey = "Connexion terminée";
    break;
    
    case "IDS_L_Run":
        
    resultKey = "Lancer ";
    break;
    
    case "IDS_L_Stop":
        
    resultKey = "Arrêter";
    break;
    
    case "IDS_I_NoLineVoltage":
        
    resultKey = "Aucune tension de ligne";
    break;
    
    case "IDS_I_NoDaliVoltage":
        
    resultKey = "Pas de tension DALI";
    break;
    
    case "IDS_B_SimulateButton":
        
    resultKey = "Simuler bouton";
    break;
    
    case "IDS_L_FunctionToGroup":
        
    resultKey = "Fonction de groupes";
    break;
    
    case "IDS_M_OnlyNetworking":
        
    resultKey = "Mise en réseau";
    break;
    
    case "IDS_M_OnlyTouchPanel":
        
    resultKey = "Ecran tactile";
    break;
    
    case "IDS_M_TouchPanelNetworking":
        
    resultKey = "Ecran tactile et mise en réseau";
    break;
    
    case "IDS_M_AddVirtualGear":
        
    // IDS_L_VirtualGear returns this same "Ballast virtuel". IDS_C_VirtualDevice uses
    // "Périphérique virtuel " for a related id.
    resultKey = "Ballast virtuel";
    break;
    
    case "IDS_L_SingleGear":
        
    resultKey = "Ballast unique";
    break;
    
    case "IDS_L_CombinedGead":
        
    resultKey = "Combinaison de ballast";
    break;
    
    case "IDS_L_LeadingLevel":
        
    resultKey = "Lumière maître ";
    break;
    
    case "IDS_L_InputSliderLevel":
        
    resultKey = "Niveau du curseur";
    break;
    
    case "IDS_L_InputSliderTunableWhite":
        
    resultKey = "Curseur blanc dynamique ";
    break;
    
    case "IDS_L_Buttoncoupler":
        
    resultKey = "Coupleur de bouton poussoir ";
    break;
    
    case "IDS_L_RtcEvent":
        
    resultKey = "Evènement horaire";
    break;
    
    case "IDS_L_RtcMake":
        
    resultKey = "Mettre une minuterie ";
    break;
    
    case "IDS_L_RtcSwitch":
        
    resultKey = "Interrupteur horaire ";
    break;
    
    case "IDS_L_SensorCoupler":
        
    // IDS_SensorCoupler returns this same "Coupleur de cellule". The two keys differ only by their
    // L_ prefix.
    resultKey = "Coupleur de cellule";
    break;
    
    case "IDS_L_UserProfil":
        
    // IDS_P_AppLanAccessDataText returns this same "Profil de l'utilisateur". IDS_L_UserProfilMake
    // and IDS_L_UserProfilDeleteAll use "profil d'utilisateur" and "profils utilisateur", without
    // the article.
    resultKey = "Profil de l'utilisateur";
    break;
    
    case "IDS_L_UserProfilMake":
        
    resultKey = "Ajouter un profil d'utilisateur";
    break;
    
    case "IDS_L_UserProfilDeleteAll":
        
    resultKey = "Supprimer tous les profils utilisateur";
    break;
    
    case "IDS_L_NoGear":
        
    resultKey = "Pas de ballast";
    break;
    
    case "IDS_N_Network":
        
    resultKey = "Réseau";
    break;
    
    case "IDS_M_AddDevicesToRegion":
        
    resultKey = "Ajouter des périphériques à la zone";
    break;
    
    case "IDS_M_CopyToNewRegion":
        
    resultKey = "Copier dans une nouvelle zone";
    break;
    
    case "IDS_M_CopyToOtherRegion":
        
    resultKey = "Copier dans une autre zone";
    break;
    
    case "IDS_M_CopyToThisRegion":
        
    resultKey = "Copier dans cette zone";
    break;
    
    case "IDS_M_MoveToOtherRegion":
        
    resultKey = "Déplacer dans une autre zone ";
    break;
    
    case "IDS_L_CheckDevices":
        
    resultKey = "Contrôle des périphériques ";
    break;
    
    case "IDS_L_Rroblem":
        
    resultKey = "Problème";
    break;
    
    case "IDS_L_RroblemGear":
        
    resultKey = "Problèmes de ballast";
    break;
    
    case "IDS_L_Used":
        
    resultKey = "Utilisé";
    break;
    
    case "IDS_I_ConnectionOkStartUpload":
        
    resultKey = "Configuration ok - le téléchargement peut démarrer";
    break;
    
    case "IDS_I_DoCheckDevice":
        
    resultKey = "Données de l'appareil non complètes - s'il vous plaît lancer la recherche de l'appareil.";
    break;
    
    case "IDS_I_Finish":
        
    resultKey = "Terminer";
    break;
    
    case "IDS_I_StartConfiguration":
        
    resultKey = "La configuration sera lancée";
    break;
    
    case "IDS_E_CancelMake":
        
    // The cancel messages from here through the write-configuration one all read "Annuler - " plus
    // a cause: make, compile, more than one connection, no start, no stop, USB removal, version,
    // and write error. That is eight texts, each written out in full.
    resultKey = "Annuler - Erreur dans la construction de configuration";
    break;
    
    case "IDS_E_CancelCompile":
        
    resultKey = "Annuler - Erreur dans la construction de configuration (code)";
    break;
    
    case "IDS_E_CancelToMatchConnection":
        
    resultKey = "Annuler - Plus d'une connexion à un appareil";
    break;
    
    case "IDS_E_CancelNoStart":
        
    resultKey = "Annuler - L'appareil ne peut pas être démarré";
    break;
    
    case "IDS_E_CancelNoStop":
        
    resultKey = "Annuler - L'appareil ne peut pas être arrêté";
    break;
    
    case "IDS_E_CancelRemoveUsb":
        
    resultKey = "Annuler - S'il vous plaît retirer le câble USB";
    break;
    
    case "IDS_E_CancelVersion":
        
    resultKey = "Annuler - Version de l'appareil introuvable";
    break;
    
    case "IDS_E_CancelWriteConfig":
        
    resultKey = "Annuler - Erreur lors du transfert de la configuration";
    break;
    
    case "IDS_L_ConfigurationMemory":
        
    resultKey = "Mémoire de configuration";
    break;
    
    case "IDS_L_EventListen":
        
    resultKey = "Listes d'événements";
    break;
    
    case "IDS_L_Missing":
        
    resultKey = "Manquant";
    break;
    
    case "IDS_L_ProblemConfig":
        
    resultKey = "Problème de configuration";
    break;
    
    case "IDS_L_RroblemCoupler":
        
    resultKey = "Problème de coupleur";
    break;
    
    case "IDS_L_ProjectFileMemory":
        
    resultKey = "Mémoire de fichiers de projet";
    break;
    
    case "IDS_L_RelatedDevices":
        
    resultKey = "Périphériques associés ";
    break;
    
    case "IDS_L_ResourceUsing":
        
    resultKey = "Utilisation des ressources ";
    break;
    
    case "IDS_L_Steps":
        
    resultKey = "Pas";
    break;
    
    case "IDS_L_TransmitConfiguration":
        
    resultKey = "Transmettre la configuration";
    break;
    
    case "IDS_L_VariablePersistente":
        
    resultKey = "Variables persistantes";
    break;
    
    case "IDS_L_VariableVolatile":
        
    resultKey = "Variables volatiles";
    break;
    
    case "IDS_L_Virtual":
        
    resultKey = "Virtuel";
    break;
    
    case "IDS_P_FeedbackEnable":
        
    resultKey = "Activation du feedback ";
    break;
    
    case "IDS_M_LightLevelMonitor":
        
    resultKey = "Moniteur du capteur de lumière ";
    break;
    
    case "IDS_L_StoreChangeData":
        
    resultKey = "Mémoriser les modifications ?";
    break;
    
    case "IDS_B_FirmwareUpdate":
        
    resultKey = "Mise à jour du firmware";
    break;
    
    case "IDS_M_CheckLanFunction":
        
    resultKey = "Vérifier la fonctionnalité du réseau LAN";
    break;
    
    case "IDS_M_ImportFromLan":
        
    resultKey = "Importer à partir d'autres périphériques par le réseau LAN";
    break;
    
    case "IDS_M_MakeConnection":
        
    resultKey = "Faire la connexion à un autre contrôleur DALI Professional";
    break;
    
    case "IDS_L_Userprofiles":
        
    resultKey = "Profils d'utilisateurs";
    break;
    
    case "IDS_M_DeleteUnusedRegions":
        
    resultKey = "Supprimer les zones inutilisées";
    break;
    
    case "IDS_E_KnxOutputNotConfigured":
        
    resultKey = "sortie KNX insuffisamment configurée ";
    break;
    
    case "IDS_L_AllRegions":
        
    resultKey = "Toutes les zones";
    break;
    
    case "IDS_L_KnxInputs":
        
    resultKey = "KNX Entrées";
    break;
    
    case "IDS_L_KnxOutputs":
        
    resultKey = "KNX Sorties";
    break;
    
    case "IDS_B_AllLampsOn":
        
    resultKey = "Toutes les lampes ON";
    break;
    
    case "IDS_B_ScanAgain":
        
    resultKey = "Scanner à nouveau";
    break;
    
    case "IDS_C_Debug":
        
    resultKey = "Déboguer";
    break;
    
    case "IDS_P_DebugEventListName":
        
    resultKey = "Liste des événements";
    break;
    
    case "IDS_P_DebugVariableArray":
        
    resultKey = "Tableau de variables";
    break;
    
    case "IDS_I_NoFailureDetected":
        
    resultKey = "Aucun défaut détecté";
    break;
    
    case "IDS_I_BatteryDisabled":
        
    resultKey = "Batterie de l'horloge en temps réel maintenant désactivée";
    break;
    
    case "IDS_T_KnxOutputLight":
        
    resultKey = "Lumière KNX";
    break;
    
    case "IDS_B_Blink":
        
    resultKey = "Clignotement";
    break;
    
    case "IDS_B_QueryLevel":
        
    resultKey = "Niveau ?";
    break;
    
    case "IDS_P_DebugVariableArraySetPoint":
        
    resultKey = "Point de consigne de tableau de variables";
    break;
    
    case "IDS_Q_GroupDelete":
        
    resultKey = "Le groupe sera supprimé.";
    break;
    
    case "IDS_L_ChangeToButton":
        
    resultKey = "Changer vers bouton poussoir ";
    break;
    
    case "IDS_L_ChangeToSwitch":
        
    resultKey = "Changer vers interrupteur ";
    break;
    
    case "IDS_T_LeadingLevel":
        
    resultKey = "Niveau maître";
    break;
    
    case "IDS_M_DeleteUnusedDevices":
        
    resultKey = "Supprimer les périphériques inutilisés";
    break;
    
    case "IDS_C_Connection":
        
    resultKey = "Connexion";
    break;
    
    case "IDS_P_DaliPro":
        
    resultKey = "DALI Pro";
    break;
    
    case "IDS_P_Guid":
        
    resultKey = "GUID";
    break;
    
    case "IDS_P_External":
        
    resultKey = "Externe";
    break;
    
    case "IDS_P_ConnectionList":
        
    resultKey = "Connexions";
    break;
    
    case "IDS_E_DeviceAlreadyConnectedAsOutput":
        
    resultKey = "Périphérique déjà connecté en tant que sortie";
    break;
    
    case "IDS_E_DeviceAlreadyUsed":
        
    resultKey = "Périphérique déjà utilisé";
    break;
    
    case "IDS_E_DeviceAlreadyUsedInColor":
        
    resultKey = "Périphérique pour la couleur déjà utilisée";
    break;
    
    case "IDS_E_NoDeviceSelected":
        
    resultKey = "Aucun dispositif sélectionné";
    break;
    
    case "IDS_L_ConnectionMake":
        
    resultKey = "Etablir une connexion ";
    break;
    
    case "IDS_L_SelectMasterGear":
        
    resultKey = "Sélectionnez le périphérique maïtre ";
    break;
    
    case "IDS_N_ActionLeadingLevelInternLightList":
        
    resultKey = "Lumière maître interne ";
    break;
    
    case "IDS_E_GearIsVirtual":
        
    resultKey = "ECG est virtuel";
    break;
    
    case "IDS_L_Lan_Inputs":
        
    resultKey = "Entrées LAN ";
    break;
    
    case "IDS_L_Lan_Outputs":
        
    resultKey = "Sorties LAN ";
    break;
    
    case "IDS_N_AppActionButtonUdp":
        
    resultKey = "Bouton d'envoi LAN ";
    break;
    
    case "IDS_N_AppActionPirUdp":
        
    resultKey = "Mouvement d'envoi LAN ";
    break;
    
    case "IDS_N_AppActionLightLevelUdp":
        
    resultKey = "Mouvement d'envoi LAN ";
    break;
    
    case "IDS_N_AppActionSwitchUdp":
        
    resultKey = "Interrupteur d'envoi LAN ";
    break;
    
    case "IDS_M_ReplaceDaliUnit":
        
    resultKey = "Remplacer contrôleur";
    break;
    
    case "IDS_P_LightAutoOnEnabled":
        
    resultKey = "La lumière peut s'allumer automatiquement";
    break;
    
    case "IDS_E_CheckMulticastNotEnougtDevices":
        
    // The minimum of 2 is only stated in the text. The lookup counts nothing, so any check of that
    // limit is done elsewhere.
    resultKey = "Pas assez d'appareils trouvés (minimum 2).";
    break;
    
    case "IDS_L_Check":
        
    resultKey = "Vérifier...";
    break;
    
    case "IDS_L_CheckCheckMulticast":
        
    resultKey = "Vérifier la multidiffusion";
    break;
    
    case "IDS_L_Monitor":
        
    resultKey = "Moniteur";
    break;
    
    case "IDS_L_PC_Tool":
        
    resultKey = "PC (outil)";
    break;
    
    case "IDS_L_Query":
        
    resultKey = "Activer requête";
    break;
    
    // "\\" is the C# escape for one backslash, so the returned text is "Envoyer \ recevoir".
    case "IDS_L_Send_Receive":
        
    resultKey = "Envoyer \\ recevoir";
    break;
    
    case "IDS_L_ShowOnlyUsedDevices":
        
    resultKey = "Afficher les périphériques utilisés uniquement";
    break;
    
    case "IDS_L_FunctionsAndZones":
        
    resultKey = "Fonctions et zones";
    break;
    
    case "IDS_L_NoFunctionExisting":
        
    resultKey = "Aucune fonction existante";
    break;
    
    case "IDS_L_NoZoneExisting":
        
    resultKey = "Pas de zones existante";
    break;
    
    case "IDS_L_Output":
        
    resultKey = "Sortie";
    break;
    
    // This is a one-word fragment. Like "ne pas", "uniquement", "et" and the texts that end in
    // "dans", it only makes sense next to other text.
    case "IDS_L_For":
        
    resultKey = "pour";
    break;
    
    case "IDS_L_Function":
        
    resultKey = "Fonction";
    break;
    
    case "IDS_L_BallastProperties":
        
    resultKey = "Propriétés de ballast";
    break;
    
    case "IDS_L_BallastStatistic":
        
    resultKey = "Statistiques du ballast";
    break;
    
    case "IDS_L_Manufacture":
        
    resultKey = "Fabrication";
    break;
    
    case "IDS_L_NumberOfGearTypes":
        
    resultKey = "Nombre de différents types de ballast";
    break;
    
    case "IDS_L_PartSyrovioGear":
        
    resultKey = "Partie ballast SYROVIO";
    break;
    
    case "IDS_L_VirtualGear":
        
    resultKey = "Ballast virtuel";
    break;
    
    case "IDS_L_BallastKonfiguration":
        
    resultKey = "Configuration de ballast";
    break;
    
    case "IDS_L_CouplerProperties":
        
    resultKey = "Propriétés du coupler";
    break;
    
    case "IDS_L_CouplerStatistic":
        
    resultKey = "Statistiques du coupler";
    break;
    
    case "IDS_L_OtherLightOff":
        
    resultKey = "Eteindre tous les autres luminaires";
    break;
    
    case "IDS_L_OtherLightOn":
        
    resultKey = "Allumer tous les autres luminaires ";
    break;
    
    case "IDS_P_UseInMixLight":
        
    resultKey = "Utilisation en lumière mixte ";
    break;
    
    case "IDS_P_ChangeLevel":
        
    resultKey = "Modifier le niveau";
    break;
    
    case "IDS_V_StartEffect":
        
    resultKey = "Démarrer effet";
    break;
    
    case "IDS_V_StopEffect":
        
    resultKey = "Arrêt effet";
    break;
    
    case "IDS_P_VisibleLanNet":
        
    resultKey = "Interconnectivité LAN";
    break;
    
    case "IDS_L_Lan_App":
        
    resultKey = "Configurateur de l'App";
    break;
    
    case "IDS_L_Lan_Ne":
        
    resultKey = "Connexion réseau LAN";
    break;
    
    case "IDS_P_UpdateLevel":
        
    resultKey = "Niveau de mise à jour";
    break;
    
    case "IDS_N_ActionPirRelay":
        
    resultKey = "Détection de mouvement ";
    break;
    
    case "IDS_M_NewGroup":
        
    resultKey = "Nouveau groupe";
    break;
    
    case "IDS_M_RemoveFromFunction":
        
    resultKey = "Retirer la fonction";
    break;
    
    case "IDS_M_RemoveFromGroup":
        
    resultKey = "Retirer le groupe";
    break;
    
    case "IDS_N_ActionEffectLight":
        
    resultKey = "Effet spécial";
    break;
    
    case "IDS_P_OnlyMinutes":
        
    resultKey = "Seulement minutes";
    break;
    
    case "IDS_P_Minute":
        
    resultKey = "Minute";
    break;
    
    case "IDS_P_Order":
        
    resultKey = "Ordre";
    break;
    
    case "IDS_P_Type":
        resultKey = "Type";
        break;
    
    case "IDS_E_ConnectionNotPossible":
        resultKey = "Connexion impossible";
        break;
    
    case "IDS_E_ConnectionExisting":
        
    resultKey = "Connexion déjà existante";
    break;
    
    case "IDS_E_NoPowerSearch":
        
    // The first sentence repeats the text of IDS_I_NoLineVoltage and adds a period. The second
    // explains that device search cannot run. Both sit in one literal with no newline.
    resultKey = "Aucune tension de ligne. Recherche de périphériques impossibles.";
    break;
    
    case "IDS_N_ActionButtonRelay":
        
    resultKey = "Relais bouton poussoir ";
    break;
    
    case "IDS_N_ActionTwilightConditionRelay":
        
    resultKey = "Etat crépusculaire";
    break;
    
    case "IDS_P_TwiligtConnection":
        
    resultKey = "Changement de l'état crépusculaire";
    break;
    
    case "IDS_V_On":
        
    resultKey = "On";
    break;
    
    case "IDS_V_Unchange":
        
    resultKey = "Inchangé ";
    break;
    
    case "IDS_C_Feature":
        
    resultKey = "Caractéristiques ";
    break;
    
    case "IDS_P_ExtemdedLog":
        
    resultKey = "Fonction journal étendue";
    break;
    
    case "IDS_P_VisibleTunableWhite":
        
    resultKey = "Blanc dynamique ";
    break;
    
    case "IDS_P_VisibleRgb":
        resultKey = "RVB";
        break;
    
    case "IDS_M_ShowFeature":
        
    resultKey = "Réglage des fonctions";
    break;
    
    case "IDS_L_DaylightSimulation":
        
    // "Profil d'éclairage" is also returned for IDS_N_ActionEffectDayLightSimulation,
    // IDS_P_EffectMood, IDS_L_Mood and IDS_P_DaylightSimulationSingle. The lettered daylight
    // profiles add their letter after a space.
    resultKey = "Profil d'éclairage";
    break;
    
    case "IDS_L_Effect":
        
    resultKey = "Effet";
    break;
    
    case "IDS_P_LinearDimmingCurve":
        
    resultKey = "Courbe de gradation linéaire";
    break;
    
    case "IDS_P_SupportUdpFedback":
        
    resultKey = "Afficher l'état";
    break;
    
    case "IDS_P_CalibrateSensorValue":
        
    resultKey = "Valeur d'étalonnage du capteur";
    break;
    
    case "IDS_V_ToggleEffect":
        
    resultKey = "Etat de la bascule effet";
    break;
    
    case "IDS_V_Enable":
        
    // IDS_L_DoActivate returns the same "Activer". IDS_V_Disable, just below, gives the opposite
    // "Désactiver".
    resultKey = "Activer";
    break;
    
    case "IDS_V_Disable":
        resultKey = "Désactiver";
        break;
    
    case "IDS_P_SequenceExclusive":
        
    resultKey = "Exclusif ";
    break;
    
    case "IDS_M_VirtualSetInactive":
        
    resultKey = "Définir tous les périphériques virtuels en inactifs";
    break;
    
    case "IDS_L_NumberOfGear":
        
    resultKey = "Nombre de ballasts";
    break;
    
    case "IDS_P_InRegionVisible":
        
    resultKey = "Visible dans les zones";
    break;
    
    case "IDS_P_LastUsedVersion":
        
    resultKey = "Dernière version utilisée";
    break;
    
    case "IDS_P_LightCanGoOff":
        
    resultKey = "Eteindre la lumière";
    break;
    
    case "IDS_P_AlternativeLightValue":
        
    resultKey = "Niveau de lumière alternatif";
    break;
    
    case "IDS_N_InputEffectDayLightSimulation":
        
    resultKey = "Données du profil d'éclairage";
    break;
    
    case "IDS_N_InputEffectRgb":
        
    resultKey = "Données de séquence RVB";
    break;
    
    case "IDS_P_PowerOnAutostart":
        
    resultKey = "Commencer par la mise sous tension";
    break;
    
    case "IDS_V_GoToColourDoubleLight":
        
    resultKey = "Double lumière couleur ";
    break;
    
    case "IDS_V_GoToColourTemperatureAndLevel":
        
    resultKey = "Aller au niveau et à la température de couleur ";
    break;
    
    case "IDS_N_ActionEffectRgb":
        
    resultKey = "Séquences RVB";
    break;
    
    case "IDS_N_ActionEffectDayLightSimulation":
        
    resultKey = "Profil d'éclairage";
    break;
    
    case "IDS_L_InputLeadingLevel":
        
    resultKey = "Niveau d'éclairage à distance";
    break;
    
    case "IDS_L_InputSliderRgb":
        resultKey = "Contrôle RVB";
        break;
    
    case "IDS_C_Feedback":
        
    // IDS_P_Feedback returns the same "Retour d'information". The numbered IDS_P_Feedback_1 and _2
    // use "Commentaires" with a bracketed index instead.
    resultKey = "Retour d'information";
    break;
    
    // Broadcast port entries cover A to D, one id per port.
    case "IDS_P_BroadcastEvgPort_A":
        
    resultKey = "Broadcast ECG Port A";
    break;
    
    case "IDS_P_BroadcastEvgPort_B":
        
    resultKey = "Broadcast ECG Port B";
    break;
    
    case "IDS_P_BroadcastEvgPort_C":
        
    resultKey = "Broadcast ECG Port C";
    break;
    
    case "IDS_P_BroadcastEvgPort_D":
        resultKey = "Broadcast ECG Port D";
        break;
    
    case "IDS_P_DelayedAction":
        
    resultKey = "Action retardée (appui court)";
    break;
    
    case "IDS_P_Feedback":
        
    resultKey = "Retour d'information";
    break;
    
    case "IDS_P_ButtonMode":
        
    resultKey = "Mode bouton poussoir ";
    break;
    
    case "IDS_P_MoodSize":
        
    resultKey = "Nombre de profils d'éclairage";
    break;
    
    case "IDS_P_EffectMood":
        
    resultKey = "Profil d'éclairage";
    break;
    
    // Mood ids return only the letter. Letters A to O are spread through the table: A to C here,
    // then D, E and F, then G to O near the end. Any other letter reaches default.
    case "IDS_V_Mood_A":
        
    resultKey = "A";
    break;
    
    case "IDS_V_Mood_B":
        
    resultKey = "B";
    break;
    
    case "IDS_V_Mood_C":
        
    resultKey = "C";
    break;
    
    case "IDS_T_ComTypeRegulationParameter":
        
    // IDS_P_ReferenceRegulationParameter returns this same "Paramètre de régulation".
    // IDS_ReferenceRegulationValue uses "Valeur de régulation".
    resultKey = "Paramètre de régulation";
    break;
    
    case "IDS_C_Calibration":
        
    resultKey = "Étalonnage";
    break;
    
    case "IDS_ReferenceRegulationValue":
        
    resultKey = "Valeur de régulation";
    break;
    
    case "IDS_P_ReferenceRegulationParameter":
        
    resultKey = "Paramètre de régulation";
    break;
    
    case "IDS_V_StopSequenceIfLightOff":
        
    resultKey = "Arrêter si la lumière s'éteint ";
    break;
    
    case "IDS_V_StopSequenceIfLightOn":
        
    resultKey = "Arrêter si la lumière s'allume ";
    break;
    
    case "IDS_I_NoCalibration":
        
    resultKey = "Aucun étalonnage";
    break;
    
    case "IDS_P_TitleSubCoupler":
        
    resultKey = "Titre sous coupleur";
    break;
    
    case "IDS_P_BroadcastPort":
        
    resultKey = "Broadcast Port";
    break;
    
    case "IDS_M_SelectDevices":
        
    resultKey = "Sélectionner les périphériques";
    break;
    
    case "IDS_L_Mood":
        
    resultKey = "Profil d'éclairage";
    break;
    
    case "IDS_L_ControlsInZones":
        
    resultKey = "Visibilité des contrôles dans les zones";
    break;
    
    case "IDS_L_ExternApplication":
        
    resultKey = "Application externe ";
    break;
    
    case "IDS_L_InternDaliPro":
        
    resultKey = "Interne";
    break;
    
    case "IDS_L_ErrorReport":
        
    resultKey = "Rapport d'erreurs";
    break;
    
    case "IDS_L_ErrorAndWarnings":
        
    resultKey = "Erreurs et avertissements";
    break;
    
    case "IDS_L_SensorCalibration":
        
    // IDS_V_SensorCalibration returns this same text. IDS_Tt_SensorCalibration, for the plural
    // case, reads "Calibrer les capteurs".
    resultKey = "Calibration du capteur";
    break;
    
    case "IDS_V_SensorCalibration":
        
    resultKey = "Calibration du capteur";
    break;
    
    case "IDS_B_LoadFirmwareFile":
        
    resultKey = "Charger le fichier du firmware";
    break;
    
    case "IDS_B_StartUpdate":
        
    resultKey = "Démarrer la mise a jour";
    break;
    
    case "IDS_L_AfterUpdateLightOn":
        
    resultKey = "Après allumage du témoin de mise à jour (selon la configuration ECG)";
    break;
    
    case "IDS_L_NoFileLoad":
        
    resultKey = "Pas de fichier";
    break;
    
    case "IDS_L_ResetGearParameter":
        
    resultKey = "Réinitialiser tous les paramètres du périphérique";
    break;
    
    case "IDS_L_ResetGearAddress":
        
    resultKey = "Réinitialiser toutes les adresses du périphérique ";
    break;
    
    case "IDS_L_ResetCoupler":
        
    resultKey = "Réinitialiser toutes les adresses et les paramètres du coupleur";
    break;
    
    case "IDS_L_IncludeInTool":
        
    resultKey = "inclus dans l'outil";
    break;
    
    case "IDS_E_OverflowLightOn":
        
    resultKey = "Trop-plein de lumière sur le capteur ";
    break;
    
    // "{0}%" puts the percent sign straight after the argument: with 80 the phrase ends
    // "ci-dessous 80%". The percent sign is literal text for String.Format.
    case "IDS_E_ReduceSensorValue":
        
    resultKey = "Modifier la position du capteur pour réduire la valeur du capteur ci-dessous {0}%";
    break;
    
    case "IDS_P_PirTimerEnabled":
        
    resultKey = "Temporisation du délai de mouvement";
    break;
    
    case "IDS_C_MovementDetection":
        
    resultKey = "Détection de mouvement ";
    break;
    
    case "IDS_C_MovementDetectionSwitchOn":
        
    resultKey = "Allumer - Détection de mouvement";
    break;
    
    case "IDS_C_MovementDetectionSwitchOff":
        resultKey = "Eteindre - Détection de mouvement";
        break;
    
    case "IDS_Tt_SensorCalibration":
        
    resultKey = "Calibrer les capteurs";
    break;
    
    case "IDS_E_DeviceTypeSwitchConnected":
        
    // The angle brackets around "switch" are literal characters. String.Format and Windows Forms
    // labels both pass "<" and ">" through unchanged, so the text appears exactly as written.
    resultKey = "Seul périphérique >switch< connecté";
    break;
    
    case "IDS_E_OverflowLightOff":
        
    resultKey = "Trop-plein avec lumière éteinte ";
    break;
    
    case "IDS_E_VirtualDevices":
        
    resultKey = "Périphériques virtuels";
    break;
    
    case "IDS_L_MeasurementWithLightOff":
        
    resultKey = "Mesure avec lumière éteinte";
    break;
    
    case "IDS_L_MeasurementWithLightOn":
        
    resultKey = "Mesure avec lumière allumée";
    break;
    
    case "IDS_L_ResultLightOff":
        
    resultKey = "Résultat avec la lumière éteinte ";
    break;
    
    case "IDS_L_ResultLightOn":
        
    resultKey = "Résultat avec la lumière allumé";
    break;
    
    case "IDS_L_ResultSensorCalib":
        
    resultKey = "Résultat de la valeur d'étalonnage du capteur";
    break;
    
    case "IDS_L_WaitForLightMeasurement":
        
    resultKey = "Attendre la mesure de la lumière";
    break;
    
    case "IDS_L_StartTest":
        
    resultKey = "Démarrer test";
    break;
    
    case "IDS_L_SwitchPointOverview":
        
    resultKey = "Aperçu des points de commutation";
    break;
    
    case "IDS_P_LightOffDelay":
        
    resultKey = "Temporisation à l'extinction";
    break;
    
    case "IDS_L_BallastAddresses":
        
    resultKey = "Adresses courtes ECG";
    break;
    
    case "IDS_L_CouplerAddresses":
        
    resultKey = "Adresses courtes Coupleur ";
    break;
    
    case "IDS_I_DoCheckCurrent":
        
    resultKey = "Courant DALI trop élevé - s'il vous plaît vérifier le câblage";
    break;
    
    case "IDS_L_DaliCurrent":
        
    resultKey = "Courant DALI";
    break;
    
    case "IDS_L_DaliCurrentToHigh":
        
    resultKey = "Courant DALI trop élevé";
    break;
    
    case "IDS_M_CaptureFromJalvono":
        
    // The message holds three sentences in one literal, with no line breaks. Wrapping is left
    // entirely to whatever control displays it.
    resultKey = "Le projet a été importé. Veuillez vous connecter avec le contrôleur et effectuer la recherche de l'appareil. Les fonctions importées doivent être vérifiées manuellement.";
    break;
    
    case "IDS_M_CleanUpProject":
        
    resultKey = "Épurer le projet";
    break;
    
    case "IDS_P_ReferenceLightValue":
        
    resultKey = "Valeur de référence de la lumière";
    break;
    
    case "IDS_P_ReferenceMode":
        resultKey = "Mode de référence";
        break;
    
    case "IDS_V_ReferenceSensor":
        
    resultKey = "Valeur absolue du capteur ";
    break;
    
    case "IDS_V_ReferenceLight":
        
    resultKey = "Par rapport à la lumière en sortie ";
    break;
    
    case "IDS_P_SwitchOnDelay":
        
    resultKey = "Délai allumage";
    break;
    
    case "IDS_P_SwitchOffDelay":
        
    resultKey = "Délai extinction";
    break;
    
    case "IDS_P_IndependentOfPir":
        
    resultKey = "Indépendant de la détection de mouvement";
    break;
    
    case "IDS_M_RemoveUnusedVirtual":
        
    resultKey = "Supprimer tous les périphériques virtuels non utilisés";
    break;
    
    case "IDS_P_SensorCombination":
        
    resultKey = "Combinaison de capteurs";
    break;
    
    case "IDS_V_AverageValue":
        
    resultKey = "Valeur moyenne";
    break;
    
    case "IDS_V_MinimalValue":
        resultKey = "Valeur minimale";
        break;
    
    case "IDS_L_AfterUploadLightOn":
        
    resultKey = "Après le téléchargement allumage des luminaires (selon la configuration des ECG)";
    break;
    
    case "IDS_M_OpenAsTemplate":
        
    resultKey = "Ouvrir comme modèle";
    break;
    
    case "IDS_I_CopyNotComplete":
        
    resultKey = "La copie n'est pas totalement possible";
    break;
    
    case "IDS_I_GearFromMixNotUsable":
        
    resultKey = "L'ECG d'une combinaison ne peut pas être utilisé séparément.";
    break;
    
    case "IDS_I_LeveltMonitorAlreadyUsed":
        
    resultKey = "Contrôleur de niveau déjà utilisé";
    break;
    
    case "IDS_I_SetPlugPlay":
        
    resultKey = "Régler le contrôleur en mode Plug && Play";
    break;
    
    case "IDS_I_SetPlugPlayMotPossible":
        
    resultKey = "Régler le contrôleur en mode Plug && Play n'est pas possible";
    break;
    
    case "IDS_I_UsedInOffsetGroup":
        
    resultKey = "Déjà utilisé dans un groupe d'offset";
    break;
    
    case "IDS_E_PowerFailure":
        
    resultKey = "L'alimentation électrique de l'ECG a été interrompue";
    break;
    
    case "IDS_V_SetRegulationValue":
        
    resultKey = "Définir la valeur de régulation";
    break;
    
    case "IDS_P_ViewVisible":
        
    resultKey = "Visible dans";
    break;
    
    case "IDS_N_View":
        
    resultKey = "Vue";
    break;
    
    case "IDS_N_ActionButtonSliderLightList":
        
    resultKey = "Contrôle de gradation";
    break;
    
    case "IDS_P_ShowOnlyEditDevies":
        
    resultKey = "Afficher uniquement les périphériques traités";
    break;
    
    case "IDS_P_BackgroundLight":
        
    resultKey = "Rétro-éclairage";
    break;
    
    case "IDS_P_BlinkBackground":
        
    resultKey = "Rétro-éclairage pour clignotement";
    break;
    
    case "IDS_P_QueryLampFailure":
        
    resultKey = "Vérification erreur lampe";
    break;
    
    // The index appears in square brackets in the text, so _1 reads "[1]". Only _1 and _2 have
    // entries.
    case "IDS_P_Feedback_1":
        
    resultKey = "Commentaires [1]";
    break;
    
    case "IDS_P_Feedback_2":
        
    resultKey = "Commentaires [2]";
    break;
    
    case "IDS_N_ActionButtonSliderRgbLightList":
        resultKey = "Contrôle RVB";
        break;
    
    case "IDS_N_ActionButtonSliderMiredLightList":
        
    resultKey = "Contrôle du blanc dynamique ";
    break;
    
    case "IDS_N_AppActionImpulsUdp":
        
    resultKey = "Signal d'envoi LAN ";
    break;
    
    case "IDS_P_Rgb":
        resultKey = "Couleur";
        break;
    
    case "IDS_P_Mode":
        resultKey = "Mode";
        break;
    
    // Same mired inversion for the physical limits: "PhysMinMired" reads "max" and "PhysMaxMired"
    // reads "min".
    case "IDS_P_PhysMinMired":
        
    resultKey = "Température de couleur physique max";
    break;
    
    case "IDS_P_PhysMaxMired":
        
    resultKey = "Température de couleur physique min";
    break;
    
    case "IDS_P_StepCount":
        resultKey = "Nombre de pas";
        break;
    
    case "IDS_I_OpenTemplate":
        
    resultKey = "Utilisation d'un projet existant comme modèle pour un nouveau projet.";
    break;
    
    case "IDS_I_NoBallastSelected":
        
    resultKey = "(Sélectionnez ECG par l'icône de configuration)";
    break;
    
    case "IDS_P_ShowNumericValue":
        
    resultKey = "La valeur numérique affiche la température de couleur";
    break;
    
    case "IDS_M_MakeInZoneVisible":
        
    resultKey = "Ajouter un périphérique à la zone actuelle";
    break;
    
    case "IDS_P_SceneCount":
        
    resultKey = "Scènes maximales en fonction";
    break;
    
    case "IDS_P_OffsetTime":
        
    resultKey = "Temps d'offset";
    break;
    
    case "IDS_P_MinLimit":
        
    resultKey = "Limite pas avant";
    break;
    
    case "IDS_P_MaxLimit":
        
    resultKey = "Limite pas après";
    break;
    
    case "IDS_P_MinTime":
        
    resultKey = "Pas avant";
    break;
    
    case "IDS_P_MaxTime":
        
    resultKey = "Pas après";
    break;
    
    case "IDS_V_ToggleColourAndLevel":
        
    resultKey = "Basculer (couleur / niveau)";
    break;
    
    case "IDS_V_ToggleColourAndLastLevel":
        
    resultKey = "Basculer (couleur / dernier niveau)";
    break;
    
    case "IDS_V_GoToColour":
        
    resultKey = "Aller à couleur";
    break;
    
    case "IDS_V_GoToColourAndLevel":
        
    resultKey = "Aller à couleur et au niveau";
    break;
    
    case "IDS_V_ToggleColourTemperatureAndLevel":
        
    resultKey = "Basculer (niveau / température de couleur)";
    break;
    
    case "IDS_V_ToggleColourTemperatureAndLastLevel":
        
    resultKey = "Basculer (température de couleur / dernier niveau)";
    break;
    
    // Colour sequence entries run A to D here and continue with E and F further down. No other
    // letter has an entry.
    case "IDS_P_ColourSequenceMoodA":
        
    resultKey = "Séquence RVB A";
    break;
    
    case "IDS_P_ColourSequenceMoodB":
        
    resultKey = "Séquence RVB B";
    break;
    
    case "IDS_P_ColourSequenceMoodC":
        
    resultKey = "Séquence RVB C";
    break;
    
    case "IDS_P_ColourSequenceMoodD":
        
    resultKey = "Séquence RVB D";
    break;
    
    case "IDS_P_ColourSequenceSingle":
        
    // IDS_V_RgbSequence returns the same "Séquence RVB". The lettered sequence ids add their
    // letter after a space.
    resultKey = "Séquence RVB";
    break;
    
    case "IDS_P_DaylightSimulationSingle":
        
    resultKey = "Profil d'éclairage";
    break;
    
    // Daylight-simulation entries run A to D here and continue from E to O further down.
    case "IDS_P_DaylightSimulationMoodA":
        
    resultKey = "Profil d'éclairage A";
    break;
    
    case "IDS_P_DaylightSimulationMoodB":
        
    resultKey = "Profil d'éclairage B";
    break;
    
    case "IDS_P_DaylightSimulationMoodC":
        
    resultKey = "Profil d'éclairage C";
    break;
    
    case "IDS_P_DaylightSimulationMoodD":
        
    resultKey = "Profil d'éclairage D";
    break;
    
    case "IDS_I_LanPasswordChanged":
        
    resultKey = "Mot de passe LAN modifié";
    break;
    
    case "IDS_I_LanPasswordNotChanged":
        
    resultKey = "Erreur, mot de passe LAN n'a pas pu être modifié";
    break;
    
    case "IDS_I_WrongPassword":
        
    resultKey = "Mauvais mot de passe";
    break;
    
    case "IDS_L_PasswordLanEnter":
        
    resultKey = "Entrez le mot de passe LAN";
    break;
    
    case "IDS_V_GoToLastLevelColour":
        
    resultKey = "Aller au dernier niveau / couleur";
    break;
    
    case "IDS_V_GoToLastLevelColourTemp":
        
    resultKey = "Aller au dernier niveau / température de couleur";
    break;
    
    case "IDS_V_ToggleLastLevelColour":
        
    resultKey = "Basculer (dernier niveau / couleur)";
    break;
    
    case "IDS_V_ToggleLevelColourTemp":
        
    resultKey = "Basculer (niveau / température de couleur)";
    break;
    
    case "IDS_V_ToggleLastLevelColourTemp":
        
    resultKey = "Basculer (dernier niveau / température de couleur)";
    break;
    
    case "IDS_E_DaliUnitCanNotBeOpen":
        
    resultKey = "Erreur, appareil ne peut pas être ouvert";
    break;
    
    case "IDS_L_BackgroundLight":
        
    resultKey = "ECG non sélectionné ";
    break;
    
    case "IDS_L_BackgroundLightSelect":
        
    resultKey = "Réduire les dysfonctionnements pour sélection simple";
    break;
    
    case "IDS_L_LocalizedGearOn":
        
    resultKey = "Mise en marche des ECG localisés";
    break;
    
    case "IDS_L_LocalizedGearOff":
        
    resultKey = "Arrêt des ECG localisés";
    break;
    
    case "IDS_LP_LocalisationGearOptions":
        
    resultKey = "Options de mappage";
    break;
    
    case "IDS_V_DimmingRgbCircleWhite":
        
    resultKey = "Cercle RVB avec le blanc";
    break;
    
    case "IDS_T_GroupMixRgbw":
        resultKey = "RVB";
        break;
    
    case "IDS_V_ColourWhite":
        
    resultKey = "D blanc";
    break;
    
    case "IDS_E_ColourTempOutsideLimits":
        
    resultKey = "Température de couleur en dehors des limites";
    break;
    
    case "IDS_L_LimitAstro":
        
    resultKey = "Seule limite";
    break;
    
    case "IDS_L_OffsetTime":
        
    // IDS_P_OffsetTime returns this same "Temps d'offset". The English loanword is part of both
    // literals.
    resultKey = "Temps d'offset";
    break;
    
    case "IDS_L_Rgbw":
        resultKey = "RGBW";
        break;
    
    case "IDS_RGBW":
        resultKey = "RGBW";
        break;
    
    case "IDS_E_NoLanPassword_1":
        
    // The LAN-password warning is split into _1 and _2, and each is looked up on its own. _1
    // states the condition and _2 asks for a password. Each already ends in a period, so joining
    // them needs only a space or a line break.
    resultKey = "Appareil non protégé! Accès LAN sans protection par mot de passe.";
    break;
    
    case "IDS_E_NoLanPassword_2":
        
    resultKey = "S'il vous plaît entrer mot de passe LAN pour protéger l'appareil contre tout accès non autorisé.";
    break;
    
    case "IDS_N_AppButton":
        
    // Each IDS_N_App… id has an IDS_T_App… twin that returns the same text: "App bouton poussoir
    // ", "App Gradation", "App RVB", "App Blanc dynamique ", and later "App RGBW". The pairs are
    // independent literals, so a change to one leaves its twin as it was.
    resultKey = "App bouton poussoir ";
    break;
    
    case "IDS_N_AppDimmer":
        resultKey = "App Gradation";
        break;
    
    case "IDS_N_AppRgb":
        
    resultKey = "App RVB";
    break;
    
    case "IDS_N_AppTw":
        resultKey = "App Blanc dynamique ";
        break;
    
    case "IDS_T_AppButton":
        
    resultKey = "App bouton poussoir ";
    break;
    
    case "IDS_T_AppDimmer":
        resultKey = "App Gradation";
        break;
    
    case "IDS_T_AppRgb":
        
    resultKey = "App RVB";
    break;
    
    case "IDS_T_AppTw":
        resultKey = "App Blanc dynamique ";
        break;
    
    case "IDS_L_RgbGroup":
        
    resultKey = "Groupe RVB";
    break;
    
    case "IDS_L_RgbwGroup":
        
    resultKey = "Groupe RGBW";
    break;
    
    case "IDS_L_TwGroup":
        
    resultKey = "Groupe Blanc dynamique ";
    break;
    
    case "IDS_V_AutoRgbChange":
        
    resultKey = "Changement de couleur automatique";
    break;
    
    case "IDS_V_RgbSequence":
        
    resultKey = "Séquence RVB";
    break;
    
    case "IDS_E_SensorNoAnswer":
        
    resultKey = "Pas de réponse du capteur";
    break;
    
    case "IDS_E_SensorNotConnected":
        
    resultKey = "Capteur non connecté";
    break;
    
    case "IDS_E_SensorIsVirtual":
        resultKey = "Capteur virtuel";
        break;
    
    case "IDS_E_SensorNotExisting":
        
    resultKey = "Aucun capteur existant";
    break;
    
    case "IDS_E_GearNotExisting":
        
    resultKey = "ECG non existant";
    break;
    
    case "IDS_L_LanIn":
        
    resultKey = "LAN cross linking - Entrée";
    break;
    
    case "IDS_L_LanOut":
        
    resultKey = "LAN cross linking - Sortie";
    break;
    
    case "IDS_L_Motion":
        
    resultKey = "Mouvement";
    break;
    
    case "IDS_P_TimeHoldSequence":
        
    resultKey = "Temps statique";
    break;
    
    case "IDS_P_TimeDelaySequence":
        
    resultKey = "Temps de fondu";
    break;
    
    case "IDS_T_InputUdpButton":
        
    resultKey = "L-IN Bouton poussoir";
    break;
    
    case "IDS_T_InputUdpSwitch":
        
    resultKey = "L-IN Interrupteur ";
    break;
    
    case "IDS_T_InputUdpPir":
        
    resultKey = "L-in Mouvement ";
    break;
    
    case "IDS_T_InputUdpLevel":
        
    resultKey = "L-IN Niveau";
    break;
    
    case "IDS_L_AutoUpdateLimits":
        
    resultKey = "Ajuster automatiquement les limites min et max";
    break;
    
    case "IDS_I_EcgInUnusedGroups":
        
    resultKey = "Les ECG des groupes inutilisés ne sont pas affichés";
    break;
    
    case "IDS_M_ZoneImport":
        resultKey = "Zone d'importation";
        break;
    
    case "IDS_P_SwitchState":
        
    // IDS_L_KnxSwitchState returns the same "Etat de commutation". The KNX dimming state uses
    // "Etat de gradation".
    resultKey = "Etat de commutation";
    break;
    
    // The 64 is fixed text that matches the 64 short addresses, 0 to 63, a DALI line offers. {0}
    // is the port.
    case "IDS_E_MoreThan64Ecg":
        
    resultKey = "Plus de 64 ECG sur le port {0}";
    break;
    
    case "IDS_P_DefaultButtonAction":
        
    resultKey = "Bouton poussoir action par défaut";
    break;
    
    case "IDS_P_TimeDelayMin":
        
    resultKey = "Délai min";
    break;
    
    case "IDS_P_TimeDelayMax":
        
    resultKey = "Délai max";
    break;
    
    case "IDS_P_RandomDelay":
        
    resultKey = "Délai aléatoire";
    break;
    
    case "IDS_P_RandomTimeOnMin":
        
    // The random on hold time, off hold time and level each come as a min/max pair, 3 × 2 = 6
    // labels. "min" or "max" always closes the text, so the two halves of a pair differ only in
    // their last word.
    resultKey = "Durée aléatoire maintien ON min";
    break;
    
    case "IDS_P_RandomTimeOnMax":
        
    resultKey = "Durée aléatoire maintien ON max";
    break;
    
    case "IDS_P_RandomTimeOffMin":
        
    resultKey = "Durée aléatoire maintien OFF min";
    break;
    
    case "IDS_P_RandomTimeOffMax":
        
    resultKey = "Durée aléatoire maintien OFF max";
    break;
    
    case "IDS_P_RandomLevelMin":
        resultKey = "Niveau aléatoire min";
        break;
    
    case "IDS_P_RandomLevelMax":
        
    resultKey = "Niveau aléatoire max";
    break;
    
    case "IDS_V_Mood_D":
        resultKey = "D";
        break;
    
    case "IDS_I_InvalidDeviceData":
        
    resultKey = "Données de l'appareil maintenant invalides - la recherche de l'appareil doit être répétée avant de télécharger la configuration.";
    break;
    
    case "IDS_P_ColourSequenceMoodE":
        
    // E and F use the wording "Séquence de couleur", while A to D say "Séquence RVB". Code that
    // strips a shared prefix to get the letter must allow for both prefixes.
    resultKey = "Séquence de couleur E";
    break;
    
    case "IDS_P_ColourSequenceMoodF":
        
    resultKey = "Séquence de couleur F";
    break;
    
    case "IDS_V_Mood_E":
        resultKey = "E";
        break;
    
    case "IDS_V_Mood_F":
        resultKey = "F";
        break;
    
    // Same limit of 64, this time for coupler addresses. {0} is the port.
    case "IDS_E_MoreThan64Coupler":
        
    resultKey = "Plus de 64 adresses de coupleurs sur le port {0}";
    break;
    
    case "IDS_E_InvalidCalibrationValue":
        
    resultKey = "Valeur d'étalonnage du capteur invalide";
    break;
    
    case "IDS_I_InvalidCalibrationValue":
        
    resultKey = "Valeur d'étalonnage non valide. S'il vous plaît corriger la disposition du capteur.";
    break;
    
    case "IDS_E_RegulationNotStarted":
        
    resultKey = "La régulation n'est pas démarrée";
    break;
    
    case "IDS_N_ActionSwitchSequencerManager":
        
    resultKey = "Contrôle de séquence ";
    break;
    
    case "IDS_P_Knx1BitBaosChannel":
        
    resultKey = "1 Bit KNX datapoint";
    break;
    
    case "IDS_P_Knx4BitBaosChannel":
        
    resultKey = "4 Bit KNX datapoint";
    break;
    
    case "IDS_P_Knx1ByteBaosChannel":
        
    resultKey = "1 Bit KNX datapoint";
    break;
    
    case "IDS_P_Knx1BitStatusBaosChannel":
        
    resultKey = "1 Bit KNX datapoint (statut)";
    break;
    
    case "IDS_I_CleanUpEd2Change":
        
    // The question names three matching criteria in parentheses: GTIN, serial-number fragment and
    // short address. They are wording only; nothing in this lookup performs a merge.
    resultKey = "Dans le projet, les appareils DALI-2 n'ont été enregistrés qu'avec un numéro de série raccourci. Les périphériques trouvés doivent-ils être fusionnés avec les périphériques du projet (en fonction du GTIN, du fragment de numéro de série et de l'adresse courte) ?";
    break;
    
    case "IDS_L_RepairFunction":
        resultKey = "Fonction de réparation";
        break;
    
    case "IDS_I_SimulationEventsRunState":
        
    resultKey = "Pour la simulation d'événements, le contrôleur doit être dans l'état de fonctionnement.";
    break;
    
    case "IDS_N_ActionSunFollowLightList":
        
    resultKey = "Suivi de la lumière du soleil ";
    break;
    
    case "IDS_P_SensorValueMin":
        resultKey = "Valeur du capteur Min";
        break;
    
    case "IDS_P_SensorValueMax":
        
    resultKey = "Valeur du capteur Max";
    break;
    
    case "IDS_V_StartSunFollow":
        
    resultKey = "Démarrer le suivi du soleil ";
    break;
    
    case "IDS_V_StopSunFollow":
        
    resultKey = "Arrêter le suivi du soleil ";
    break;
    
    case "IDS_E_LampFailureDetected":
        
    resultKey = "Défaillance de la lampe détectée dans";
    break;
    
    case "IDS_L_ColorDeviceTypeSetUp":
        
    resultKey = "Type de périphérique  couleur - configuration de l'appareil";
    break;
    
    case "IDS_E_NoGearForRed":
        
    resultKey = "Aucun ECG sélectionné pour le rouge";
    break;
    
    case "IDS_E_NoGearForGreen":
        
    resultKey = "Aucun ECG sélectionné pour le vert";
    break;
    
    case "IDS_E_NoGearForBlue":
        
    resultKey = "Aucun ECG sélectionné pour le blue";
    break;
    
    case "IDS_V_StopSequenceIfLightOnAndNotScaled":
        
    resultKey = "Arrêt lorsque la lumière est allumée et qu'elle n'est pas abaissée";
    break;
    
    case "IDS_E_NoCalibration":
        
    resultKey = "Régulation non calibrée";
    break;
    
    case "IDS_E_NoDaylightSimulation":
        
    resultKey = "Aucun profil d'éclairage sélectionné";
    break;
    
    case "IDS_E_NoRgbSequence":
        
    resultKey = "Aucune séquence RVB sélectionnée";
    break;
    
    case "IDS_P_DimmingCurve":
        
    resultKey = "Courbe de gradation";
    break;
    
    case "IDS_L_GearParameter":
        
    resultKey = "Paramètre de configuration ECG";
    break;
    
    case "IDS_L_GearDT207Parameter":
        
    resultKey = "ECG - type 6 driver - paramètre de configuration";
    break;
    
    case "IDS_L_GearDT209Parameter":
        
    resultKey = "ECG - type 8 driver (TW) - paramètre de configuration";
    break;
    
    case "IDS_P_RepeatUdpMessage":
        
    resultKey = "Répéter message de retour UDP";
    break;
    
    case "IDS_E_OverflowTwilight":
        
    resultKey = "Trop plein du capteur avant que la lumière ne s'éteigne";
    break;
    
    case "IDS_P_LightCanStayOff":
        
    resultKey = "La lumière peut rester éteinte";
    break;
    
    case "IDS_L_LightOn":
        
    resultKey = "Lumière allumée";
    break;
    
    case "IDS_L_LightOff":
        
    resultKey = "Lumière éteinte";
    break;
    
    case "IDS_M_AutoMakeRgb":
        
    resultKey = "Créer automatiquement des périphériques RVB des ECG multicanaux";
    break;
    
    case "IDS_L_AutoMakeRgbInfo":
        
    // This text repeats IDS_M_AutoMakeRgb word for word and adds "qui n'ont pas encore été
    // utilisés". Rewording the shared part means editing both literals.
    resultKey = "Créer automatiquement des périphériques RVB des ECG multicanaux qui n'ont pas encore été utilisés";
    break;
    
    case "IDS_L_AutoMakeRgbResult":
        
    // With the argument 3, String.Format yields "Nombre de nouveaux dispositifs créés: 3". The
    // marker follows ": " directly, so the count ends the sentence.
    resultKey = "Nombre de nouveaux dispositifs créés: {0}";
    break;
    
    case "IDS_L_AutoMakeRgbNegativ":
        
    resultKey = "Pas de nouveaux périphériques RVB créés";
    break;
    
    case "IDS_P_LightSynchronisation":
        
    resultKey = "Synchronisation de l'éclairage";
    break;
    
    case "IDS_V_SetLastLevel":
        
    resultKey = "Régler dernier niveau";
    break;
    
    case "IDS_P_MacAddress":
        
    resultKey = "Adresse MAC";
    break;
    
    case "IDS_P_SwarmMode":
        
    resultKey = "Mode Swarm";
    break;
    
    case "IDS_V_ByLevel":
        
    resultKey = "Niveau";
    break;
    
    case "IDS_V_ByScaledRegulation":
        
    // IDS_V_StartRegulationScaled returns the same "Régulation à l'échelle ", trailing space
    // included.
    resultKey = "Régulation à l'échelle ";
    break;
    
    case "IDS_T_KnxOutputLightMonitor":
        
    resultKey = "Moniteur de lumière KNX";
    break;
    
    case "IDS_V_GoToLevelVariable":
        
    resultKey = "Aller au niveau mémorisé";
    break;
    
    case "IDS_V_ToggleLevelVariable":
        
    resultKey = "Basculer (niveau mémorisé)";
    break;
    
    case "IDS_V_StoreLevelVariableAndUpdate":
        
    resultKey = "Sauvegarde et mise à jour de la valeur lumineuse";
    break;
    
    case "IDS_V_ToggleLevelEffect":
        
    resultKey = "Basculer (effet)";
    break;
    
    case "IDS_N_ActionMultiSwitchLightList":
        
    resultKey = "Multifonction de l'interrupteur";
    break;
    
    case "IDS_M_DeleteLanConnection":
        
    resultKey = "Supprimer toutes les interconnexions LAN";
    break;
    
    case "IDS_Q_DeleteLanConnection":
        
    resultKey = "Supprimer toutes les données d'interconnexion de réseau LAN stockées?";
    break;
    
    // Three switch entries, A to C, match the "maximum 3" stated in the message a few entries
    // down.
    case "IDS_P_SwitchA":
        resultKey = "Interrupteur  A";
        break;
    
    case "IDS_P_SwitchB":
        
    resultKey = "Interrupteur  B";
    break;
    
    case "IDS_P_SwitchC":
        
    resultKey = "Interrupteur  C";
    break;
    
    // The limit of three is written into the text only; nothing in this lookup checks it.
    case "IDS_E_ToManySwitches":
        
    resultKey = "Trop d'interrupteurs connectés (maximum 3 possibles)";
    break;
    
    case "IDS_L_RtcSwitchDate":
        
    resultKey = "Interrupteur horaire - Date";
    break;
    
    case "IDS_N_MultiSwitch":
        
    resultKey = "Interrupteur multiple";
    break;
    
    case "IDS_I_RemoveSimilarGroup":
        
    resultKey = "Le même regroupement est résumé dans";
    break;
    
    case "IDS_L_AdvancedFeatures":
        
    resultKey = "Fonctionnalités avancées";
    break;
    
    case "IDS_Q_ChangeFunction":
        
    resultKey = "Voulez-vous changer la fonction ?";
    break;
    
    case "IDS_I_UsedOutsideZoneSeparator":
        
    resultKey = "Déjà utilisé à l'extérieur du séparateur de zone";
    break;
    
    case "IDS_I_UsedInZoneSeparator":
        
    resultKey = "Déjà utilisé dans le séparateur de zone";
    break;
    
    case "IDS_P_SwitchSynchronisation":
        
    resultKey = "Synchronisation de l'interrupteur ";
    break;
    
    case "IDS_P_GMB_MpcDriverOperationTime":
        
    resultKey = "Temps de fonctionnement du driver ";
    break;
    
    case "IDS_P_GMB_MpcMainPowerUpCounter":
        resultKey = "Compteur de mise sous tension principale";
        break;
    
    case "IDS_P_GMB_MpcLampOnCount":
        
    resultKey = "Compteur d'allumage des lampes";
    break;
    
    case "IDS_P_GMB_MpcLampOperationTimeRelativ":
        
    resultKey = "Temps de fonctionnement relatif de la lampe";
    break;
    
    case "IDS_P_GMB_MpcLampOperationTime":
        
    resultKey = "Durée de fonctionnement de la lampe";
    break;
    
    case "IDS_P_GMB_MpcDriverInputVoltage":
        
    resultKey = "Tension d'entrée du driver";
    break;
    
    case "IDS_P_GMB_MpcDriverInputPower":
        
    resultKey = "Puissance d'entrée du driver";
    break;
    
    case "IDS_P_GMB_MpcDriverEnergyConsumption":
        
    resultKey = "Consommation d'énergie du driver";
    break;
    
    case "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ":
        
    resultKey = "Consommation relative d'énergie du driver";
    break;
    
    case "IDS_C_Bank_ValuableData":
        
    resultKey = "Données de valeurs";
    break;
    
    case "IDS_C_Bank_ValuableDataError":
        
    resultKey = "Données de valeurs - Erreur";
    break;
    
    case "IDS_P_GMB_MpcPowerFactor":
        
    resultKey = "Facteur de puissance";
    break;
    
    case "IDS_P_GMB_MpcInputFrequency":
        
    resultKey = "Fréquence du réseau";
    break;
    
    case "IDS_P_GMB_MpcSurgeCount":
        
    resultKey = "Nombre de surtensions ";
    break;
    
    case "IDS_P_GMB_MpcOutputVoltage":
        
    resultKey = "Tension de sortie";
    break;
    
    case "IDS_P_GMB_MpcOutputCurrent":
        
    resultKey = "Courant de sortie";
    break;
    
    case "IDS_P_GMB_MpcMaxOutputPower":
        
    resultKey = "Puissance max de sortie";
    break;
    
    case "IDS_P_GMB_MpcErrorOverall":
        
    resultKey = "Erreur du périphérique";
    break;
    
    case "IDS_P_GMB_MpcErrorOverallCount":
        resultKey = "Compteur d'erreurs de l'appareil ";
        break;
    
    case "IDS_P_GMB_MpcErrorUndervoltage":
        
    // From here the device error labels come in pairs: one key ending in the error name and the
    // same key plus "Count", whose text starts with "Compteur". Overall, undervoltage,
    // overvoltage, output power limit, thermal derating and shutdown, and the five lamp errors all
    // follow this. That is eleven pairs, so a caller can build the counter id by appending
    // "Count".
    resultKey = "Erreur de sous-tension";
    break;
    
    case "IDS_P_GMB_MpcErrorUndervoltageCount":
        
    resultKey = "Compteur d'erreur de sous-tension";
    break;
    
    case "IDS_P_GMB_MpcErrorOvervoltage":
        
    resultKey = "Erreur de surtension";
    break;
    
    case "IDS_P_GMB_MpcErrorOvervoltageCount":
        
    resultKey = "Compteur d'erreur de surtension";
    break;
    
    case "IDS_P_GMB_MpcErrorOutputPowerLimit":
        
    resultKey = "Erreur limite de puissance de sortie ";
    break;
    
    case "IDS_P_GMB_MpcErrorOutputPowerLimitCount":
        
    resultKey = "Compteur d'erreurs de limite de puissance de sortie";
    break;
    
    case "IDS_P_GMB_MpcErrorThermalDerating":
        
    resultKey = "Erreur - Réduction surchauffe produit";
    break;
    
    case "IDS_P_GMB_MpcErrorThermalDeratingCount":
        
    resultKey = "Compteur d'erreurs - Réduction surchauffe produit";
    break;
    
    case "IDS_P_GMB_MpcErrorThermalShutDown":
        
    resultKey = "Erreur - Arrêt thermique de l'appareil";
    break;
    
    case "IDS_P_GMB_MpcErrorThermalShutDownCount":
        
    resultKey = "Compteur d'erreurs - Arrêt thermique de l'appareil";
    break;
    
    case "IDS_P_GMB_MpcErrorLamp":
        
    resultKey = "Défaut de la lampe";
    break;
    
    case "IDS_P_GMB_MpcErrorLampCount":
        
    resultKey = "Compteur défauts de lampe";
    break;
    
    case "IDS_P_GMB_MpcErrorLampShortCircuit":
        
    resultKey = "Court-circuit lampe";
    break;
    
    case "IDS_P_GMB_MpcErrorLampShortCircuitCount":
        
    resultKey = "Compteur de court-circuit de la lampe";
    break;
    
    case "IDS_P_GMB_MpcErrorLampOpenCircuit":
        
    resultKey = "Circuit lampe ouvert";
    break;
    
    case "IDS_P_GMB_MpcErrorLampOpenCircuitCount":
        
    resultKey = "Compteur d'erreur de circuit lampe ouvert";
    break;
    
    case "IDS_P_GMB_MpcErrorLampThermalDerating":
        
    resultKey = "Déclassement thermique de la lampe ";
    break;
    
    case "IDS_P_GMB_MpcErrorLampThermalDeratingCount":
        
    resultKey = "Compteur du déclassement thermique de la lampe ";
    break;
    
    case "IDS_P_GMB_MpcErrorLampThermalShutDown":
        
    resultKey = "Dispositif d'arrêt thermique de la lampe";
    break;
    
    case "IDS_P_GMB_MpcErrorLampThermalShutDownCount":
        
    resultKey = "Compteur du dispositif d'arrêt thermique de la lampe";
    break;
    
    case "IDS_P_GMB_MpcDriverTemperature":
        
    resultKey = "Température du driver";
    break;
    
    case "IDS_P_GMB_MpcDriverMinTemperature":
        
    resultKey = "Température min du driver ";
    break;
    
    case "IDS_P_GMB_MpcDriverMaxTemperature":
        
    resultKey = "Température max du driver ";
    break;
    
    case "IDS_P_GMB_MpcDriverMinMarginTemperature":
        
    resultKey = "Température de marge minimale du driver ";
    break;
    
    case "IDS_P_GMB_MpcLampTemperature":
        
    resultKey = "Température de la lampe";
    break;
    
    case "IDS_P_GMB_MpcLampMaxTemperature":
        
    resultKey = "Température max de la lampe";
    break;
    
    case "IDS_P_GMB_MpcConstantLumenFactor":
        
    resultKey = "Facteur de luminosité";
    break;
    
    case "IDS_L_Overflow":
        
    resultKey = "Trop plein ";
    break;
    
    case "IDS_L_NotAvailable":
        
    resultKey = "Non disponible";
    break;
    
    case "IDS_L_NotImplmented":
        
    // The ligature œ in "œuvre" is a single character, U+0153, not the two letters "oe". A search
    // for "oeuvre" does not find this text.
    resultKey = "Non mis en œuvre";
    break;
    
    case "IDS_P_FailurePort_A":
        
    // The failure-port labels use the same A to D letter set as the voltage, broadcast and
    // coupler-mode port ids. A port letter outside that set gives an id with no case.
    resultKey = "Défaut sur port A";
    break;
    
    case "IDS_P_FailurePort_B":
        
    resultKey = "Défaut sur port B";
    break;
    
    case "IDS_P_FailurePort_C":
        
    resultKey = "Défaut sur port C";
    break;
    
    case "IDS_P_FailurePort_D":
        
    resultKey = "Défaut sur port D";
    break;
    
    case "IDS_C_Ports":
        resultKey = "Ports";
        break;
    
    case "IDS_C_Swarm":
        
    // IDS_P_VisibleSwarm returns this same "Fonction Swarm". IDS_P_SwarmMode uses "Mode Swarm",
    // keeping the English word in both.
    resultKey = "Fonction Swarm";
    break;
    
    case "IDS_P_VisibleSwarm":
        
    resultKey = "Fonction Swarm";
    break;
    
    case "IDS_N_ActionLeadingLevelRelay":
        
    resultKey = "Niveau de relais";
    break;
    
    case "IDS_C_Range1":
        
    resultKey = "Intervalle 1";
    break;
    
    case "IDS_C_Range2":
        
    resultKey = "Intervalle 2";
    break;
    
    case "IDS_P_VisibleValuableData":
        
    resultKey = "Cloud/IoT";
    break;
    
    case "IDS_P_WeekMaskOn":
        
    resultKey = "Jours de la semaine - Marche ";
    break;
    
    case "IDS_P_TimeOn":
        
    resultKey = "Temps - Marche";
    break;
    
    case "IDS_P_WeekMaskOff":
        
    resultKey = "Jours de la semaine - Arrêt";
    break;
    
    case "IDS_P_TimeOff":
        
    resultKey = "Temps - Arrêt ";
    break;
    
    case "IDS_V_LampFailure":
        resultKey = "Défaut de la lampe";
        break;
    
    case "IDS_V_MissingGear":
        
    resultKey = "ECG manquant";
    break;
    
    case "IDS_V_LampFailureAndMissingGear":
        
    resultKey = "Défaut lampe et ECG manquant";
    break;
    
    case "IDS_L_RtcSwitch2Date":
        
    resultKey = "Interrupteur horaire - 2 intervalles";
    break;
    
    case "IDS_P_DateStart":
        
    resultKey = "Date - start";
    break;
    
    case "IDS_P_SensorValue":
        // IDS_SensorMeasurementValue returns this same "Valeur de la cellule". The min and max
        // sensor-value ids use "capteur" instead.
        resultKey = "Valeur de la cellule";
        break;
    
    case "IDS_E_DoublePushNotSupported":
        
    resultKey = "Double pression non prise en charge";
    break;
    
    case "IDS_E_LongPushNotSupported":
        
    resultKey = "Appui long non pris en charge";
    break;
    
    case "IDS_E_ShortPushNotSupported":
        
    resultKey = "Appui court non pris en charge";
    break;
    
    case "IDS_C_CaseStart":
        resultKey = "Séparateur de zone - début de l'état";
        break;
    
    case "IDS_C_RealDeviceEcu":
        
    resultKey = "e:cue device";
    break;
    
    case "IDS_P_ExceptionDaysEnable":
        
    resultKey = "Jours d'exception activé";
    break;
    
    case "IDS_P_ExceptionDays":
        
    resultKey = "Jours d'exception";
    break;
    
    case "IDS_L_Location":
        
    resultKey = "Localisation";
    break;
    
    case "IDS_P_IgnoreOnOff":
        
    resultKey = "Ignorer la lumière marche / arrêt";
    break;
    
    case "IDS_I_NoSuitableGear":
        
    resultKey = "Pas d'ECG approprié disponible";
    break;
    
    case "IDS_V_GoToMasterLevelRegulation":
        
    resultKey = "Aller au niveau maître / régulation ";
    break;
    
    case "IDS_V_ToggleMasterLevelRegulation":
        
    resultKey = "Basculer (niveau maître / régulation)";
    break;
    
    case "IDS_E_DoubleTimeSwitchAction":
        
    resultKey = "Combinaison de plusieurs fonctions avec la fonction minuterie";
    break;
    
    case "IDS_P_OemContentFormatVersion":
        
    resultKey = "Version format de contenu";
    break;
    
    case "IDS_P_OemMaximumInputPower":
        
    resultKey = "Puissance d'entrée nominale maximale";
    break;
    
    case "IDS_P_OemInitialLuminousFlux":
        
    resultKey = "Flux lumineux initial";
    break;
    
    case "IDS_P_OemColourTemperature":
        
    resultKey = "Température de couleur";
    // IDS_P_ColorTemperature and IDS_P_PmdColorTemperature return this same "Température de
    // couleur". The colour rendering index likewise appears twice, here as the next OEM entry and
    // later for the Pmd id.
    break;
    
    case "IDS_P_OemColourRenderingIndex":
        
    resultKey = "Indice de rendu des couleurs";
    break;
    
    case "IDS_P_OemExpectedLiftimeLighSource":
        
    resultKey = "Durée de vie médiane de la source lumineuse";
    break;
    
    case "IDS_P_OemExpectedLiftimeBallast":
        
    resultKey = "Durée de vie prévue de la source lumineuse (défaillances brusques)";
    break;
    
    case "IDS_P_OemMaxSwitchingCycles":
        
    resultKey = "Nombre maximum de cycles de commutation/gradation autorisé pour la source lumineuse";
    break;
    
    case "IDS_P_OemInputPowerError":
        
    resultKey = "Seuil de déviation de puissance d'entrée nominale pour recevoir une alerte";
    break;
    
    case "IDS_P_OemMinInputAcVoltage":
        
    resultKey = "Tension d'entrée minimale autorisée du luminaire";
    break;
    
    case "IDS_P_OemMaxInputAcVoltage":
        
    resultKey = "Tension d'entrée maximale autorisée du luminaire";
    break;
    
    case "IDS_I_SearchGearAgain":
        
    resultKey = "S'il vous plaît répéter la recherche d'ECG";
    break;
    
    case "IDS_P_OemFixtureIdentification":
        
    resultKey = "Identification du luminaire ";
    break;
    
    case "IDS_P_LuminaireTitle":
        
    resultKey = "Titre de luminaire";
    break;
    
    case "IDS_P_ObjectFunction":
        
    resultKey = "Fonction de l'objet";
    break;
    
    case "IDS_P_DataType":
        resultKey = "Type de données";
        break;
    
    case "IDS_L_KnxBaos":
        
    resultKey = "Interface KNX";
    break;
    
    case "IDS_L_KnxBaosActualState":
        
    resultKey = "Etat actuel de l'interface KNX";
    break;
    
    case "IDS_L_MemoryBank":
        resultKey = "Bloc mémoire";
        break;
    
    case "IDS_I_NoValidConfigurationData":
        
    resultKey = "Aucune donnée de configurations valides n'est disponible";
    break;
    
    case "IDS_I_ConfigurationDataFolder":
        
    // The marker takes the folder path. A path that contains braces is still inserted as is,
    // because String.Format parses only the format string and never the argument values.
    resultKey = "Les données de configuration sont archivées automatiquement dans le dossier {0}";
    break;
    
    case "IDS_T_KnxInputPercent":
        
    resultKey = "KNX pourcentage d'entrée";
    break;
    
    case "IDS_V_AbsoluteTime":
        
    resultKey = "Temps absolu";
    break;
    
    case "IDS_V_Sunrise":
        
    resultKey = "Lever du soleil";
    break;
    
    case "IDS_V_Sundown":
        
    resultKey = "Coucher du soleil ";
    break;
    
    case "IDS_I_CrownFunction":
        
    resultKey = "N'utilisez les ECG avec couronnes que pour les groupes qui se chevauchent optiquement. Utilisez les périphériques d'entrée plusieurs fois pour les fonctions centrales.";
    break;
    
    case "IDS_I_NoEcgUsed":
        
    resultKey = "Aucun ballast électronique DALI n'est utilisé";
    break;
    
    case "IDS_E_ConnectionTypeExisting":
        
    resultKey = "Type de fonction ne peut exister qu'une fois";
    break;
    
    case "IDS_E_FunctionDoubleUse":
        
    resultKey = "Fonction ne peut pas être utilisée plusieurs fois";
    break;
    
    case "IDS_L_Not":
        resultKey = "ne pas";
        break;
    
    case "IDS_P_ManufactorId":
        
    resultKey = "ID manufactor";
    break;
    
    case "IDS_N_ActionKnxPercentLightList":
        
    resultKey = "Fonction KNX en pourcentage";
    break;
    
    case "IDS_M_AddView":
        
    resultKey = "Ajouter une vue";
    break;
    
    case "IDS_M_EditUserProfil":
        
    resultKey = "Modifier le profil utilisateur ";
    break;
    
    case "IDS_M_MoveToOtherView":
        
    resultKey = "Se déplacer dans une autre vue";
    break;
    
    case "IDS_E_DeviceConfiguration":
        
    resultKey = "Problèmes lors de la configuration de l'appareil";
    break;
    
    case "IDS_E_FeatureNotSet":
        
    // The feature name is the only argument. The other three sentences around it are fixed text.
    resultKey = "Fonction {0} n'est pas activée dans le contrôleur. Téléchargement impossible. S'il vous plaît contacter le service SYROVIO.";
    break;
    
    case "IDS_P_Knx1BitBaosNotSet":
        
    resultKey = "Point de données KNX 1 bit non défini";
    break;
    
    case "IDS_P_Knx4BitBaosNotSet":
        
    resultKey = "Point de données KNX 4 bits non défini";
    break;
    
    case "IDS_P_Knx1ByteBaosNotSet":
        
    resultKey = "Point de données KNX 1 octet non défini";
    break;
    
    case "IDS_E_LostConnection":
        
    resultKey = "Connexion perdue au contrôleur. S'il vous plaît reconnectez-vous.";
    break;
    
    case "IDS_E_UploadError":
        
    resultKey = "Erreur dans le processus de téléchargement. Veuillez vérifier la connexion au contrôleur. Débrancher et remettre le contrôleur sous tension. Redémarrez le logiciel PC.";
    break;
    
    case "IDS_L_DoActivate":
        
    resultKey = "Activer";
    break;
    
    case "IDS_L_Feature":
        
    resultKey = "Fonctionnalité";
    break;
    
    case "IDS_L_Registrykey":
        
    resultKey = "Clé d'enregistrement";
    break;
    
    case "IDS_P_VisibleRgbw":
        resultKey = "RGBW";
        break;
    
    case "IDS_L_DeviceFeature":
        
    resultKey = "Fonction de l'appareil";
    break;
    
    case "IDS_E_NoGearForWhite":
        
    resultKey = "Pas d'ECG pour le blanc sélectionné";
    break;
    
    case "IDS_L_KnxBaosSelect":
        
    resultKey = "Sélectionner l'interface KNX ";
    break;
    
    case "IDS_E_DuplicateDeviceName":
        
    resultKey = "Double titre de l'appareil détecté ! Veuillez renommer l'appareil en un titre unique.";
    break;
    
    case "IDS_L_DiscardChanges":
        
    resultKey = "Annuler les modifications?";
    break;
    
    case "IDS_P_StartUpSynchronize":
        
    resultKey = "Démarrer la synchronisation";
    break;
    
    case "IDS_L_FilterNotRenamed":
        
    resultKey = "Non renommé";
    break;
    
    case "IDS_L_FilterNotGrouped":
        
    resultKey = "Non groupés";
    break;
    
    case "IDS_L_FilterNotMerged":
        
    resultKey = "Non fusionné";
    break;
    
    case "IDS_L_FilterSingleInput":
        
    resultKey = "Entrée unique";
    break;
    
    case "IDS_L_FilterDevice":
        resultKey = "Appareil";
        break;
    
    case "IDS_L_UpdateToVersion":
        
    // Both update texts take one argument, the firmware version as a string. The marker ends each
    // literal, so the caller controls any trailing punctuation.
    resultKey = "Mise à jour de la version du firmware {0}";
    break;
    
    case "IDS_L_UpdatePresentVersion":
        
    resultKey = "Version actuelle du firmware {0}";
    break;
    
    case "IDS_L_UpdateNotPossible":
        
    resultKey = "Erreur, mise à jour impossible.";
    break;
    
    case "IDS_L_UpdateNoDevice":
        
    resultKey = "DALI Professional non présent. Mise à jour impossible.";
    break;
    
    // The words in angle brackets are the same as the text of "IDS_StartUpdate". They read alike
    // only while both texts stay the same.
    case "IDS_L_PressStart":
        
    resultKey = "Appuyer sur <Démarrer la mise à jour> pour démarrer la procédure.";
    break;
    
    // "<Fermer>" quotes the text returned for "IDS_B_Close".
    case "IDS_L_PressCloseExit":
        
    resultKey = "Appuyez sur <Fermer> pour quitter ...";
    break;
    
    case "IDS_L_UpdateInProgress":
        
    resultKey = "Mise à jour en cours";
    break;
    
    case "IDS_L_UpdateTransfer":
        
    resultKey = "Les données sont en cours de transfert, veuillez patienter ...";
    break;
    
    case "IDS_L_UpdateInstall":
        
    resultKey = "Mise à jour en cours d'installation, s'il vous plaît patienter ...";
    break;
    
    case "IDS_L_UpdateDone":
        
    resultKey = "Mise à jour effectuée, s'il vous plaît déconnecter le DALI Professional à la prise USB pour redémarrer l'appareil.";
    break;
    
    case "IDS_P_SendConfigurationCommandsAllowed":
        
    resultKey = "Envoyer les commandes de configurations autorisées";
    break;
    
    case "IDS_P_MemoryBankConfigClone":
        
    resultKey = "Clone de configuration de la banque de mémoire";
    break;
    
    case "IDS_P_BroadcastDevice":
        
    resultKey = "Périphérique Broadcast";
    break;
    
    case "IDS_P_SimulateBehavior":
        
    resultKey = "Simuler le comportement";
    break;
    
    case "IDS_P_AnalyseStatusByte":
        
    resultKey = "Analyse du statut en octet ";
    break;
    
    case "IDS_P_HighByteSensitive16Bit":
        
    // The text is an untranslated identifier-like word, returned verbatim. It still needs its
    // case, or the id itself would come back with the flag cleared.
    resultKey = "HighByteSensitive16Bit";
    break;
    
    case "IDS_P_StartWithOne":
        
    resultKey = "Adresses DALI commencent à 1";
    break;
    
    // "&&" again shows a single ampersand in Windows Forms text, here without spaces: "Plug&Play".
    // The next entry writes it the same way.
    case "IDS_P_DeleteChannelWithoutPlugPlayType":
        
    resultKey = "Supprimer un canal sans type de Plug&&Play";
    break;
    
    case "IDS_P_GenerateAutoTitel":
        
    resultKey = "Générer le titre automatiquement";
    break;
    
    case "IDS_P_UseLan":
        
    resultKey = "Utiliser le réseau LAN";
    break;
    
    case "IDS_P_UseProtocol":
        
    resultKey = "Utiliser le protocole";
    break;
    
    case "IDS_P_AutoResetReplayAnalyse":
        
    resultKey = "Réinitialisation automatique de l'analyse des relectures";
    break;
    
    case "IDS_P_DisableApplicationAutoConnection":
        
    resultKey = "Désactiver la connexion automatique de l'application";
    break;
    
    case "IDS_P_WriteDataBuffered":
        
    resultKey = "Écriture des données temporisées";
    break;
    
    case "IDS_P_CalculateWith60Hz":
        
    resultKey = "Calculer avec 60Hz";
    break;
    
    case "IDS_P_DontScanPlugPlayTypeZero":
        
    // Again "&&" shows as a single "&": this label appears as "Ne pas scanner Plug&Play Type
    // Zéro". A single "&" would instead underline the following letter as an access key.
    resultKey = "Ne pas scanner Plug&&Play Type Zéro";
    break;
    
    case "IDS_P_DefaultLevelPhysMin":
        
    resultKey = "Niveau par défaut physiquement minimal";
    break;
    
    case "IDS_P_ByteControlLevelShow":
        
    resultKey = "Affichage du niveau de contrôle d'octets";
    break;
    
    case "IDS_L_ColourSequences":
        
    resultKey = "Séquences de couleurs";
    break;
    
    case "IDS_L_EditColourSequences":
        
    resultKey = "Modifier des séquences de couleurs ";
    break;
    
    case "IDS_L_EditDaylightSimulations":
        
    resultKey = "Editer profil d'éclairage";
    break;
    
    case "IDS_L_FlagDaylightSaving":
        
    // The months in parentheses are fixed wording. Nothing here computes or checks daylight-saving
    // dates.
    resultKey = "L'heure d'été (Avril - Septembre)";
    break;
    
    case "IDS_L_LocationPreview":
        
    resultKey = "Aperçu de la localisation";
    break;
    
    case "IDS_L_Preview":
        
    resultKey = "Aperçu";
    break;
    
    case "IDS_T_AppRgbw":
        resultKey = "App RGBW";
        break;
    
    case "IDS_C_BroadcastIcon":
        
    resultKey = "Broadcast Port  (activer par l'icône)";
    break;
    
    case "IDS_P_VisibleMaintenance":
        
    resultKey = "Fonctionnalité de maintenance";
    break;
    
    case "IDS_E_DeviceDeactivated":
        
    resultKey = "Le périphérique est non activé";
    break;
    
    case "IDS_N_ActionLeadingLevelEnableCondition":
        
    resultKey = "La fonction lumière activée ";
    break;
    
    case "IDS_M_CheckCommunication":
        
    resultKey = "Vérifier la communication";
    break;
    
    case "IDS_N_ActionButtonSliderRgbwLightList":
        
    resultKey = "Bouton et curseur et RGBW";
    break;
    
    case "IDS_N_AppRgbw":
        resultKey = "App RGBW";
        break;
    
    case "IDS_T_KnxOutputBlind":
        
    resultKey = "Store KNX";
    break;
    
    case "IDS_P_VisibleOfflineAddressing":
        
    resultKey = "Adressage  des périphériques virtuels";
    break;
    
    case "IDS_P_PreselectPort":
        
    resultKey = "Présélection des périphériques";
    break;
    
    case "IDS_P_PreselectShortAddress":
        
    resultKey = "Adresse courte réservée";
    break;
    
    case "IDS_P_ColorMode":
        resultKey = "Mode de couleur";
        break;
    
    case "IDS_E_ToManyPreselectGears":
        
    // With port "A", String.Format yields "Trop d'ECG virtuels présélectionnés pour le port A.".
    // IDS_E_ToManyPreselectInputs follows the same pattern for inputs, with the marker also just
    // before the final period.
    resultKey = "Trop d'ECG virtuels présélectionnés pour le port {0}.";
    break;
    
    case "IDS_P_Knx1BitUpDownBaosChannel":
        
    resultKey = "1 Bit KNX point de données (haut / bas)";
    break;
    
    case "IDS_P_Knx1BitStopBaosChannel":
        
    resultKey = "1 Bit KNX point de données (Stop)";
    break;
    
    case "IDS_V_Up":
        resultKey = "Vers le haut ";
        break;
    
    case "IDS_V_Down":
        
    resultKey = "Vers le bas";
    break;
    
    case "IDS_N_ActionSwitchKnxBlind":
        resultKey = "Fonction interrupeur pour store KNX";
        break;
    
    case "IDS_N_ActionButtonKnxBlind":
        resultKey = "Fonction bouton-poussoir pour store KNX";
        break;
    
    case "IDS_M_CheckDaliCommunication":
        
    resultKey = "Vérifier la communication DALI";
    break;
    
    case "IDS_M_Settings":
        resultKey = "Paramètres";
        break;
    
    case "IDS_L_KnxBaosSearch":
        
    resultKey = "Interface de recherche KNX";
    break;
    
    case "IDS_P_Knx8BitPositionBaosChannel":
        resultKey = "1 octet KNX point de donnée (position)";
        break;
    
    case "IDS_P_Knx8BitLamelleBaosChannel":
        resultKey = "1 octet KNX point de donnée (lamelles)";
        break;
    
    case "IDS_P_Knx8BitPositionFeedbackBaosChannel":
        resultKey = "1 octet KNX point de donnée (position)";
        break;
    
    case "IDS_P_Knx8BitLamelleFeedbackBaosChannel":
        resultKey = "1 octet KNX point de donnée (état lamelles)";
        break;
    
    // Bare key without the "IDS_" prefix; only the exact string "Position" matches it.
    case "Position":
        
    resultKey = "Position";
    break;
    
    case "Lamella":
        
    // "Lamelles" is also returned for IDS_P_Lamella and IDS_P_LamellaEnable, and "Position" for
    // both the bare key and IDS_P_Position. The bare and prefixed keys lead to the same texts
    // through separate cases.
    resultKey = "Lamelles";
    break;
    
    case "PositionLamella":
        
    resultKey = "Position et lamelles";
    break;
    
    case "IDS_P_Position":
        
    resultKey = "Position";
    break;
    
    case "IDS_P_Lamella":
        
    resultKey = "Lamelles";
    break;
    
    case "IDS_P_LamellaEnable":
        
    resultKey = "Lamelles";
    break;
    
    case "IDS_L_ProjectReload":
        
    resultKey = "Le projet doit être rechargé";
    break;
    
    case "IDS_N_ActionKnxSceneLightList":
        
    resultKey = "Fonction scène KNX";
    break;
    
    case "IDS_T_KnxInputScene":
        
    resultKey = "Scène d'entrée KNX";
    break;
    
    case "IDS_P_SceneNumber":
        
    resultKey = "Numéro de scène KNX";
    break;
    
    case "IDS_E_ToManyPreselectInputs":
        
    resultKey = "Trop d'entrées virtuelles présélectionnées pour le port {0}.";
    break;
    
    case "IDS_Q_DeleteCoupler":
        
    resultKey = "L'ensemble du dispositif doit être retiré?";
    break;
    
    case "IDS_Q_DeleteCouplerOrInput":
        
    resultKey = "Les autres entrées du coupleur doivent-elles également être supprimées ?";
    break;
    
    case "IDS_E_BaosComError":
        resultKey = "Erreur de communication avec le périphérique";
        break;
    
    case "IDS_E_BaosConnectError":
        
    resultKey = "Impossible de se connecter à l'appareil.";
    break;
    
    case "IDS_E_BaosInvalidIpAddress":
        
    resultKey = "Adresse IP non valide.";
    break;
    
    case "IDS_E_BaosIpAddressChanged":
        
    resultKey = "Adresse IP a été modifiée.";
    break;
    
    case "IDS_E_BaosIsChanged":
        
    resultKey = "Le périphérique a été changé.";
    break;
    
    case "IDS_E_BaosNoDevice":
        
    resultKey = "Aucun appareil trouvé.";
    break;
    
    // The port number is fixed wording in the message. A port configured anywhere else does not
    // change it.
    case "IDS_E_BaosNoSearchUdp":
        
    resultKey = "La communication UDP (port 3671) pour la recherche d'appareils ne peut pas être lancée.";
    break;
    
    case "IDS_L_SequencerEditor":
        
    resultKey = "Éditeur de contrôle de séquence";
    break;
    
    case "IDS_Q_DeleteLastIsSequence":
        
    resultKey = "Dernière fonction à cette sortie dans cette séquence. Voulez-vous vraiment l'effacer ?";
    break;
    
    case "IDS_E_RegulationDialogNoUsable":
        
    resultKey = "La boîte de dialogue de régulation ne convient pas pour les combinaisons de lumière (TW, RVB, RGBW). S'il vous plaît utiliser la boîte de dialogue d'étalonnage du capteur.";
    break;
    
    case "IDS_P_DimToWarm":
        
    resultKey = "Température de couleur en fonction du niveau de gradation (DIM TO WARM)";
    break;
    
    case "IDS_V_GoToLevelDimToWarm":
        
    resultKey = "Aller au niveau (DIM TO WARM)";
    break;
    
    case "IDS_V_RestartEffect":
        
    resultKey = "Relancer l'effet";
    break;
    
    case "IDS_P_SimplifyTestFunction":
        
    resultKey = "Simplifier la fonction de test";
    break;
    
    case "IDS_T_KnxInputMotion":
        
    resultKey = "KNX Input Motion";
    break;
    
    case "IDS_P_Variable":
        
    resultKey = "Variable";
    break;
    
    case "IDS_P_Value":
        
    // IDS_Value and IDS_L_Value return this same "Valeur", while IDS_Values gives the plural
    // "Valeurs".
    resultKey = "Valeur";
    break;
    
    case "IDS_E_OutputConnectFirst":
        
    resultKey = "Connectez-vous d'abord à une sortie";
    break;
    
    case "IDS_C_IOT":
        
    resultKey = "IoT";
    break;
    
    case "IDS_M_AutoMakePirLanSender":
        
    resultKey = "Génération automatique des sorties LAN du capteur de mouvement IoT";
    break;
    
    case "IDS_P_TimeRunning":
        
    resultKey = "Durée de fonctionnement";
    break;
    
    case "IDS_V_UpStartStop":
        
    resultKey = "Vers le haut (marche/arrêt)";
    break;
    
    case "IDS_V_DownStartStop":
        
    resultKey = "Vers le bas (marche/arrêt)";
    break;
    
    case "IDS_P_MotionBlockingTime":
        
    resultKey = "Temps de blocage de mouvement";
    break;
    
    case "IDS_P_TwoChannelSpecialModus":
        
    resultKey = "Mode spécial à deux canaux";
    break;
    
    case "IDS_Q_WithRemoveFunctionDelete":
        
    resultKey = "Enlever vraiment l'appareil ? La fonction est supprimée";
    break;
    
    case "IDS_P_OemInternalDriverRefTemp":
        
    resultKey = "Température de référence du driver interne";
    break;
    
    case "IDS_L_TransmitCommands":
        
    resultKey = "Commandes de transfert";
    break;
    
    case "IDS_V_UpLongPress":
        
    resultKey = "Vers le haut (appui long)";
    break;
    
    case "IDS_V_DownLongPress":
        
    resultKey = "Vers le bas (appui long)";
    break;
    
    case "IDS_E_DamagedButtonCoupler":
        
    resultKey = "Coupleur de bouton-poussoir endommagé avec les données de l'appareil détruites. Veuillez remplacer l'appareil.";
    break;
    
    case "IDS_M_MergeEcu":
        
    resultKey = "Fusionner e:bus pavé tactile ";
    break;
    
    case "IDS_N_ActionImpulsKnxBlind":
        resultKey = "Fonction store KNX";
        break;
    
    case "IDS_N_ActionCaseStart":
        resultKey = "Démarrage du séparateur de zone";
        break;
    
    case "IDS_L_AdvancedEcgProperties":
        
    resultKey = "Fonctions ECG avancées pour les applications cloud";
    break;
    
    case "IDS_P_AutoOpenLastFile":
        resultKey = "Ouvrir automatiquement le dernier fichier";
        break;
    
    case "IDS_L_GeneralProperties":
        resultKey = "Propriétés générales";
        break;
    
    case "IDS_T_State":
        resultKey = "Etat";
        break;
    
    case "IDS_L_NoZoneSeperator":
        resultKey = "Pas de séparateur de zone";
        break;
    
    case "IDS_L_NumberOfDoors":
        
    resultKey = "Nombre de portes";
    break;
    
    case "IDS_L_StartWizard":
        resultKey = "Lancer l'assistant";
        break;
    
    case "IDS_L_SwitchDoor":
        // With the argument 2, String.Format yields "Interrupteur de porte 2".
        // IDS_L_NumberOfDoors, above, labels the count that such numbers refer to.
        resultKey = "Interrupteur de porte {0}";
        break;
    
    case "IDS_L_ZoneSeparatorWizard":
        resultKey = "Wizard séparateur de zone";
        break;
    
    case "IDS_N_ActionSwitchStateVariableContol":
        
    resultKey = "Commande variable d'état de l'interrupteur ";
    break;
    
    case "IDS_N_ActionStateVariableLightList":
        resultKey = "Fonction des variables ";
        break;
    
    case "IDS_I_DeleteRealGears":
        
    resultKey = "Les ECG existants sont retirés de la configuration aux ports correspondants.";
    break;
    
    case "IDS_L_BroadcastPorts":
        
    resultKey = "Ports Broadcast ECG ";
    break;
    
    case "IDS_L_DeviceMissing":
        
    resultKey = "Périphérique manquant";
    break;
    
    case "IDS_L_NoAnswerFromDevice":
        
    resultKey = "Pas de réponse de l'appareil";
    break;
    
    case "IDS_L_StateVariable":
        
    resultKey = "État variable";
    break;
    
    case "IDS_L_StateVariables":
        resultKey = "État variables";
        break;
    
    case "IDS_L_WrongValue":
        resultKey = "Mauvaise valeur";
        break;
    
    case "IDS_P_Synchronization":
        resultKey = "Synchronisation";
        break;
    
    case "IDS_P_StateCount":
        resultKey = "Nombre d'etat";
        break;
    
    case "IDS_P_StateValue":
        resultKey = "Valeur d'état";
        break;
    
    case "IDS_N_ActionKnxRegulationLightList":
        
    resultKey = "Fonction de régulation";
    break;
    
    case "IDS_T_KnxInputLightlevel":
        
    resultKey = "Niveau d'éclairage entrée KNX ";
    break;
    
    case "IDS_P_Knx2ByteBaosChannel":
        
    resultKey = "2 Byte datapoint";
    break;
    
    case "IDS_P_Knx2ByteBaosNotSet":
        
    resultKey = "2 Byte datapoint non défini";
    break;
    
    case "IDS_B_SimulateMotion":
        
    resultKey = "Simuler Mouvement";
    break;
    
    case "IDS_B_SimulateSwitchOn":
        
    resultKey = "Simuler interrupteur ON";
    break;
    
    case "IDS_B_SimulateSwitchOff":
        
    resultKey = "Simuler interrupteur OFF";
    break;
    
    case "IDS_L_OverLan":
        
    resultKey = "Sur le réseau LAN ";
    break;
    
    case "IDS_L_SimulationNoLan":
        
    resultKey = "Simulation (pas de connexion LAN)";
    break;
    
    case "IDS_L_TestMode":
        
    resultKey = "Mode test";
    break;
    
    case "IDS_V_ToLightList":
        
    resultKey = "Fonction d'éclairage pour l'ensemble du groupe";
    break;
    
    case "IDS_V_ToSingleGear":
        resultKey = "Monitorer fonction pour ECG unique";
        break;
    
    case "IDS_N_ActionKnxButtonLightList":
        resultKey = "Bouton poussoir KNX ";
        break;
    
    case "IDS_P_LevelMinSensor":
        resultKey = "Niveau pour la valeur min du capteur";
        break;
    
    case "IDS_P_LevelMaxSensor":
        resultKey = "Niveau pour la valeur max du capteur";
        break;
    
    case "IDS_P_ColourTempMinSensor":
        resultKey = "Température de couleur pour la valeur minimale du capteur";
        break;
    
    case "IDS_P_ColourTempMaxSensor":
        resultKey = "Température de couleur pour la valeur maximale du capteur ";
        break;
    
    case "IDS_V_LightLevel":
        resultKey = "Niveau d'éclairement";
        break;
    
    case "IDS_V_ColourTemperatur":
        resultKey = "Température de couleurs";
        break;
    
    case "IDS_L_CheckState":
        resultKey = "Vérifier l'état";
        break;
    
    case "IDS_V_Table":
        
    resultKey = "Table";
    break;
    
    case "IDS_V_TableDraroria":
        resultKey = "Courbe DRARORIA";
        break;
    
    case "IDS_L_ForUploadNoDaliVoltage":
        
    resultKey = "Pas de tension DALI lors de la configuration du contrôleur ";
    break;
    
    case "IDS_V_Stop":
        resultKey = "Arrêter";
        break;
    
    case "IDS_P_DaylightSimulationMoodE":
        
    resultKey = "Profil d'éclairage E";
    break;
    
    case "IDS_P_DaylightSimulationMoodF":
        
    resultKey = "Profil d'éclairage F";
    break;
    
    case "IDS_P_DaylightSimulationMoodG":
        
    resultKey = "Profil d'éclairage G";
    break;
    
    case "IDS_P_DaylightSimulationMoodH":
        
    resultKey = "Profil d'éclairage H";
    break;
    
    case "IDS_P_DaylightSimulationMoodI":
        
    resultKey = "Profil d'éclairage I";
    break;
    
    case "IDS_P_DaylightSimulationMoodJ":
        
    resultKey = "Profil d'éclairage J";
    break;
    
    case "IDS_P_DaylightSimulationMoodK":
        
    resultKey = "Profil d'éclairage K";
    break;
    
    case "IDS_P_DaylightSimulationMoodL":
        
    resultKey = "Profil d'éclairage L";
    break;
    
    case "IDS_P_DaylightSimulationMoodM":
        
    resultKey = "Profil d'éclairage M";
    break;
    
    case "IDS_P_DaylightSimulationMoodN":
        
    resultKey = "Profil d'éclairage N";
    break;
    
    case "IDS_P_DaylightSimulationMoodO":
        
    resultKey = "Profil d'éclairage O";
    break;
    
    case "IDS_V_Mood_G":
        resultKey = "G";
        break;
    
    case "IDS_V_Mood_H":
        resultKey = "H";
        break;
    
    case "IDS_V_Mood_I":
        resultKey = "I";
        break;
    
    case "IDS_V_Mood_J":
        resultKey = "J";
        break;
    
    case "IDS_V_Mood_K":
        resultKey = "K";
        break;
    
    case "IDS_V_Mood_L":
        resultKey = "L";
        break;
    
    case "IDS_V_Mood_M":
        resultKey = "M";
        break;
    
    case "IDS_V_Mood_N":
        resultKey = "N";
        break;
    
    case "IDS_V_Mood_O":
        resultKey = "O";
        break;
    
    case "IDS_V_EffectNextMood":
        resultKey = "Effet suivant ambiance";
        break;
    
    case "IDS_L_CheckConfiguration":
        resultKey = "Vérification de la configuration";
        break;
    
    case "IDS_C_Bank_Bank202":
        // The memory-bank entries carry their bank number in both key and text, followed by a
        // description in parentheses. IDS_C_Bank_Bank001, further down, keeps its leading zeros as
        // "001" in both key and text.
        resultKey = "Banque 202 (énergie active)";
        break;
    
    case "IDS_C_Bank_Bank203":
        resultKey = "Banque 203 (énergie apparente)";
        break;
    
    case "IDS_P_GMB_DriverApparentEnergyConsumption":
        resultKey = "Consommation d'énergie apparente du driver";
        break;
    
    case "IDS_P_GMB_DriverInputApparentPower":
        resultKey = "Puissance apparente d'entrée du driver";
        break;
    
    case "IDS_P_GMB_DriverEnergyConsumptionScale":
        resultKey = "Consommation d'énergie du driver  - Facteur d'échelle";
        break;
    
    // The "...Full" keys in this run all end their text in "- Full", left in English. Each pairs
    // with a "...Scale" key whose text names a scale factor for the same quantity.
    case "IDS_P_GMB_DriverEnergyConsumptionFull":
        resultKey = "Consommation d'énergie du driver  - Full";
        break;
    
    case "IDS_P_GMB_DriverInputPowerScale":
        resultKey = "Puissance d'entrée du driver - Balance";
        break;
    
    case "IDS_P_GMB_DriverInputPowerFull":
        resultKey = "Puissance d'entrée du driver - Full";
        break;
    
    case "IDS_T_KnxOutputError":
        resultKey = "Erreur KNX";
        break;
    
    case "IDS_C_Bank_Bank204":
        resultKey = "Bank 204 (énergie active côté charge)";
        break;
    
    case "IDS_C_Bank_Bank205":
        resultKey = "Banque 205 (diagnostic ECG et maintenance)";
        break;
    
    case "IDS_C_Bank_Bank206":
        resultKey = "Banque 206 (diagnostic lampe et maintenance)";
        break;
    
    case "IDS_C_Bank_Bank207":
        resultKey = "Banque 207 (données de maintenance luminaire)";
        break;
    
    case "IDS_P_GMB_DriverApparentEnergyConsumptionScale":
        resultKey = "Consommation d'énergie apparente du driver - Facteur d'échelle";
        break;
    
    case "IDS_P_GMB_DriverApparentEnergyConsumptionFull":
        resultKey = "Consommation apparente d'énergie du driver  - Full";
        break;
    
    case "IDS_P_GMB_DriverInputApparentPowerScale":
        resultKey = "Puissance apparente d'entrée du driver - Facteur d'échelle";
        break;
    
    case "IDS_P_GMB_DriverInputApparentPowerFull":
        resultKey = "Puissance apparente d'entrée du driver - Full";
        break;
    
    case "IDS_P_GMB_LoadEnergyConsumptionScale":
        resultKey = "Consommation de la charge - Facteur d'échelle";
        break;
    
    case "IDS_P_GMB_LoadEnergyConsumption":
        resultKey = "Consommation de la charge ";
        break;
    
    case "IDS_P_GMB_LoadEnergyConsumptionFull":
        resultKey = "Consommation de la charge  - Full";
        break;
    
    case "IDS_P_GMB_LoadOutputPowerScale":
        resultKey = "Puissance de la charge de sortie - échelle";
        break;
    
    case "IDS_P_GMB_LoadOutputPower":
        resultKey = "Puissance de la charge de sortie ";
        break;
    
    case "IDS_P_GMB_LoadOutputPowerFull":
        resultKey = "Puissance de la charge de sortie  - Full";
        break;
    
    case "IDS_P_GMB_OutputCurrentPercent":
        resultKey = "Courant de sortie en pourcentage";
        break;
    
    case "IDS_P_GMB_LampOnCountRelativ":
        resultKey = "Compteur d'allumages de lampe";
        break;
    
    case "IDS_P_KnxFunctionGroup":
        // IDS_V_FunctionGroup returns this same "Groupe de fonctions".
        // IDS_E_KnxFunctionGroupNotSet builds on it with "non défini".
        resultKey = "Groupe de fonctions";
        break;
    
    case "IDS_P_ApplicationId":
        resultKey = "ID d'application";
        break;
    
    case "IDS_V_Individual":
        resultKey = "Individuel";
        break;
    
    case "IDS_V_FunctionGroup":
        resultKey = "Groupe de fonctions";
        break;
    
    case "IDS_L_KnxErrorLineA":
        resultKey = "General.Erreur ligne A";
        break;
    
    case "IDS_L_KnxErrorLineB":
        resultKey = "General.Erreur ligne B";
        break;
    
    case "IDS_L_KnxErrorLineC":
        resultKey = "General.Erreur ligne C";
        break;
    
    case "IDS_L_KnxErrorLineD":
        resultKey = "General.Erreur ligne D";
        break;
    
    case "IDS_L_KnxSwitch":
        resultKey = "Interrupteur ";
        break;
    
    case "IDS_L_KnxDimm":
        resultKey = "Gradation";
        break;
    
    case "IDS_L_KnxDimmValue":
        resultKey = "Valeur de gradation";
        break;
    
    case "IDS_L_KnxErrorState":
        resultKey = "Etat d'erreur";
        break;
    
    case "IDS_L_KnxSwitchState":
        resultKey = "Etat de commutation";
        break;
    
    case "IDS_L_KnxDimmState":
        resultKey = "Etat de gradation";
        break;
    
    case "IDS_L_KnxSceneNumber":
        resultKey = "Numéro de scène";
        break;
    
    case "IDS_L_KnxUpDonw":
        resultKey = "Monter/ Descendre";
        break;
    
    case "IDS_L_KnxSlatStepStop":
        resultKey = "Etape/arrêt des lamelles";
        break;
    
    case "IDS_L_KnxPosition":
        resultKey = "Position";
        break;
    
    case "IDS_L_KnxSlat":
        resultKey = "Lamelle";
        break;
    
    case "IDS_L_KnxPositionState":
        resultKey = "État de la position";
        break;
    
    case "IDS_L_KnxSlatState":
        resultKey = "État des lamelles";
        break;
    
    // Function codes run from 1 to 5. Code 5 returns "Individuel", the same text as
    // "IDS_V_Individual", but each is a separate literal.
    case "IDS_L_KnxFunctionCode_1":
        resultKey = "Contrôle d'éclairage - Actionneur";
        break;
    
    case "IDS_L_KnxFunctionCode_2":
        resultKey = "Scène d'éclairage - Actionneur";
        break;
    
    case "IDS_L_KnxFunctionCode_3":
        resultKey = "Stores/volets roulants - Capteur";
        break;
    
    case "IDS_L_KnxFunctionCode_4":
        resultKey = "Capteur DALI";
        break;
    
    case "IDS_L_KnxFunctionCode_5":
        
    resultKey = "Individuel";
    break;
    
    case "IDS_E_KnxFunctionGroupNotSet":
        resultKey = "Groupe de fonctions non défini";
        break;
    
    case "IDS_L_AutoGeneration":
        resultKey = "Génération automatique de l'appareil";
        break;
    
    // The port number here is also fixed wording and is not read from any setting.
    case "IDS_E_NoSearchUdp":
        
    resultKey = "Impossible de démarrer la communication UDP (port 3416) pour la recherche d'appareils.";
    break;
    
    case "IDS_P_OnlyTemplate":
        resultKey = "Collecte de profile";
        break;
    
    case "IDS_C_Bank_Bank001":
        resultKey = "Banque 001 (Extension de la banque mémoire 1)";
        break;
    
    case "IDS_P_PmdContentFormatId":
        resultKey = "ID du format du contenu";
        break;
    
    case "IDS_P_PmdLuminaireYearOfManufacture":
        resultKey = "Année de fabrication du luminaire";
        break;
    
    case "IDS_P_PmdLuminaireWeekOfManufacture":
        resultKey = "Semaine de fabrication du luminaire";
        break;
    
    case "IDS_P_PmdNominalInputPower":
        resultKey = "Puissance d'entrée nominale";
        break;
    
    case "IDS_P_PmdPowerAtMinDimLevel":
        resultKey = "Puissance à un niveau de luminosité minimal";
        break;
    
    case "IDS_P_PmdNominalMinAcMainsVoltage":
        resultKey = "Tension secteur minimale nominale";
        break;
    
    case "IDS_P_PmdNominalMaxAcMainsVoltage":
        resultKey = "Tension secteur maximale nominale";
        break;
    
    case "IDS_P_PmdNominalLightOutput":
        resultKey = "Puissance lumineuse nominale";
        break;
    
    case "IDS_P_PmdColorRenderingIndex":
        resultKey = "Indice de rendu des couleurs";
        break;
    
    case "IDS_P_PmdColorTemperature":
        resultKey = "Température de couleur";
        break;
    
    case "IDS_P_PmdLightDistributionType":
        resultKey = "Type de distribution de la lumière";
        break;
    
    case "IDS_P_PmdLuminaireColor":
        resultKey = "Couleur du luminaire";
        break;
    
    case "IDS_P_PmdLuminaireIdentification":
        resultKey = "Identification du luminaire";
        break;
    
    case "IDS_V_NotSpecified":
        resultKey = "Non spécifié";
        break;
    
    case "IDS_V_Type_I":
        resultKey = "Type I";
        break;
    
    case "IDS_V_Type_II":
        resultKey = "Type II";
        break;
    
    case "IDS_V_Type_III":
        resultKey = "Type III";
        break;
    
    case "IDS_V_Type_IV":
        resultKey = "Type IV";
        break;
    
    case "IDS_V_Type_V":
        resultKey = "Type V";
        break;
    
    case "IDS_N_Areas":
        resultKey = "Zones";
        break;
    
    case "IDS_N_Area":
        resultKey = "Zone";
        break;
    
    case "IDS_P_VisibleArea":
        resultKey = "Pièces dans l'arborescence";
        break;
    
    case "IDS_Q_DeleteVirtualDevices":
        resultKey = "Faut-il également supprimer tous les dispositifs virtuels ?";
        break;
    
    case "IDS_P_SimpleDesign":
        resultKey = "Configuration web utilisable";
        break;
    
    case "IDS_C_CouplerMode":
        resultKey = "Mode coupleur";
        break;
    
    case "IDS_P_TitleTemplateCoupler":
        resultKey = "Profil du titre du coupleur";
        break;
    
    case "IDS_P_CouplerModePort_A":
        resultKey = "Mode de coupleur Port A";
        break;
    
    case "IDS_P_CouplerModePort_B":
        resultKey = "Mode de coupleur Port B";
        break;
    
    case "IDS_P_CouplerModePort_C":
        resultKey = "Mode de coupleur Port C";
        break;
    
    case "IDS_P_CouplerModePort_D":
        resultKey = "Mode de coupleur Port D";
        break;
    
    case "IDS_V_CouplerModeSyrovio":
        resultKey = "SYROVIO";
        break;
    
    case "IDS_V_CouplerModeIec":
        // IDS_C_ControlDevice returns this same "DALI 2". The coupler-mode choices here are three:
        // this one, "Auto", and a third entry whose text is a name.
        resultKey = "DALI 2";
        break;
    
    case "IDS_V_CouplerModeAuto":
        
    resultKey = "Auto";
    break;
    
    case "IDS_C_Template":
        resultKey = "Profil";
        break;
    
    case "IDS_P_TemplateTitle":
        resultKey = "Titre du profil";
        break;
    
    case "IDS_P_TemplateGuid":
        resultKey = "Profil GUID";
        break;
    
    case "IDS_P_TemplateComment":
        resultKey = "Commentaire du profil";
        break;
    
    case "IDS_C_ControlDevice":
        
    resultKey = "DALI 2";
    break;
    
    case "IDS_P_ProtocolMode":
        resultKey = "Mode protocole";
        break;
    
    case "IDS_P_Instance":
        resultKey = "Instance";
        break;
    
    case "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire":
        resultKey = "Durée de vie utile médiane évaluée";
        break;
    
    case "IDS_P_GMB_InternalControlGearReferenceTemperature":
        resultKey = "Température de référence interne de l'ECG";
        break;
    
    case "IDS_P_GMB_RatedMedianUsefulLightSourceStarts":
        resultKey = "Nombre médian de démarrages de sources lumineuses utiles";
        break;
    
    case "IDS_C_CloudData":
        resultKey = "Données dans le Cloud";
        break;
    
    case "IDS_P_SupportDT8":
        resultKey = "Supporte le DT8";
        break;
    
    case "IDS_C_History":
        resultKey = "Historique";
        break;
    
    case "IDS_P_DateTimeCreate":
        resultKey = "Créer";
        break;
    
    case "IDS_P_DateTimeLastSave":
        resultKey = "Dernière modification";
        break;
    
    case "IDS_P_DateTimeUpload":
        resultKey = "Télécharger";
        break;
    
    case "IDS_P_DateTimeLastSearch":
        resultKey = "Dernière recherche";
        break;
    
    case "IDS_E_InternComError":
        resultKey = "Erreur de communication interne";
        break;
    
    case "IDS_E_FileTransfer":
        resultKey = "Erreur dans le transfert des données de résultats";
        break;
    
    case "IDS_E_ToManyCollisions":
        resultKey = "Trop de collisions DALI";
        break;
    
    case "IDS_I_ErrorDeviceSearch":
        resultKey = "Erreur de recherche de l'appareil";
        break;
    
    case "IDS_I_StartDataTransfer":
        resultKey = "Démarrer le transfert de données";
        break;
    
    case "IDS_E_DataTransfer":
        resultKey = "Erreur de transfert de données";
        break;
    
    case "IDS_E_DataGeneration":
        resultKey = "Générer une erreur de données";
        break;
    
    case "IDS_L_NoAction":
        resultKey = "Pas d'action";
        break;
    
    case "IDS_L_ReadEcgData":
        resultKey = "Lire les données de l'ECG";
        break;
    
    case "IDS_L_ReadCouplerData":
        resultKey = "Lire les données du coupleur";
        break;
    
    // {0} follows "de" and {1} follows "à", so the first argument is the start of the last search
    // and the second its end.
    case "IDS_I_ReuseLastSearch":
        resultKey = "Le résultat de la dernière recherche de dispositif de {0} à {1} doit-il être utilisé à nouveau ?";
        break;
    
    case "IDS_N_Luminaire":
        resultKey = "Luminaire";
        break;
    
    case "IDS_P_AdditionalInformation":
        resultKey = "Informations complémentaires";
        break;
    
    case "IDS_P_ContactInformation":
        
    resultKey = "Informations de contact";
    break;
    
    case "IDS_L_EMail":
        // IDS_L_EMail returns "E-Mail", while IDS_L_Email, differing only in the case of one
        // letter, returns "E-mail". Matching is exact, so each spelling reaches its own case.
        resultKey = "E-Mail";
        break;
    
    case "IDS_N_ActionSwarmCorridorGear":
        resultKey = "Couloir avec effet swarm";
        break;
    
    case "IDS_N_SwarmZoneState":
        resultKey = "État de la zone swarm";
        break;
    
    case "IDS_P_AutoLightOff":
        resultKey = "Extinction automatique de l'éclairage";
        break;
    
    case "IDS_I_UsedOnlyInZoneSeparator":
        resultKey = "Seulement possible si le séparateur de zone est actif pour la zone";
        break;
    
    case "IDS_I_UsedOnlyInSwarm":
        resultKey = "Uniquement possible si la fonction swarm est active pour la zone";
        break;
    
    case "IDS_P_RegulationSynchronize":
        
    resultKey = "Synchroniser la régulation";
    break;
    
    case "IDS_P_TitleBase":
        resultKey = "Titre de base";
        break;
    
    case "IDS_P_TemplateVersionMajor":
        resultKey = "Profil version majeure";
        break;
    
    case "IDS_P_LevelReduction":
        resultKey = "Réduction du niveau";
        break;
    
    case "IDS_P_TimeDelayReduction":
        
    resultKey = "Réduction délai";
    break;
    
    case "IDS_P_DaliSerialNumber":
        resultKey = "Numéro de série DALI";
        break;
    
    case "IDS_P_TemplateVersionMinor":
        resultKey = "Version du profil mineure";
        break;
    
    case "IDS_P_TemplateVersion":
        resultKey = "Version du profil";
        break;
    
    case "IDS_I_DownloadFinishMerge":
        
    resultKey = "La configuration a été importée avec succès. Connectez à l'unité DALI pour effectuer une fusion.";
    break;
    
    case "IDS_I_NoStoredConfiguration":
        
    resultKey = "Aucune configuration enregistrée";
    break;
    
    case "IDS_E_ConfigErrorDownload":
        
    resultKey = "Erreur de lecture de la configuration";
    break;
    
    case "IDS_L_DeviceLogIn":
        
    resultKey = "Se connecter à l'appareil";
    break;
    
    case "IDS_L_MakeConnection":
        
    resultKey = "Établir la connexion";
    break;
    
    case "IDS_L_GenerateKey":
        
    resultKey = "Générer une clé";
    break;
    
    case "IDS_L_RequestConnection":
        
    resultKey = "Demander une connexion";
    break;
    
    case "IDS_L_GetCertificate":
        resultKey = "Obtenir un certificat";
        break;
    
    case "IDS_Z_Only":
        resultKey = "uniquement";
        break;
    
    case "IDS_Z_And":
        resultKey = "et";
        break;
    
    case "IDS_L_BallastAddress":
        resultKey = "Adresse courte du ballast";
        break;
    
    case "IDS_L_GtinAndTitle":
        // The text ends in " :" with no space after the colon. Any value placed after it needs its
        // own leading space.
        resultKey = "GTIN/Nom du produit :";
        break;
    
    case "IDS_L_AllGtin":
        resultKey = "Tous les appareils";
        break;
    
    case "IDS_L_NoValidGtin":
        resultKey = "Appareils sans GTIN valide";
        break;
    
    case "IDS_L_DaliDeviceError":
        resultKey = "Erreur du composant DALI";
        break;
    
    case "IDS_L_LogSettings":
        resultKey = "Paramètres du fichier journal";
        break;
    
    case "IDS_L_FileDownload":
        resultKey = "Téléchargement de fichiers";
        break;
    
    case "IDS_L_DeviceRestart":
        resultKey = "Redémarrage de l'appareil";
        break;
    
    case "IDS_P_PmdExpectedLivetime":
        resultKey = "Durée de vie prévue";
        break;
    
    case "IDS_E_NoConnectionPossible":
        
    resultKey = "Aucune connexion possible à l'appareil. Veuillez redémarrer l'appareil.";
    break;
    
    // The key ends in a space, so only an id carrying that trailing space matches it.
    // "IDS_P_VisibleMultiController" without the space comes back unresolved.
    case "IDS_P_VisibleMultiController ":
        
    resultKey = "Autre contrôleur pris en charge";
    break;
    
    case "IDS_P_ColourSequenceSpeed":
        // IDS_L_Speed returns the same "Vitesse". The choices IDS_V_Fast and IDS_V_Slow give
        // "Rapide" and "Lent".
        resultKey = "Vitesse";
        break;
    
    case "IDS_V_Fast":
        resultKey = "Rapide";
        break;
    
    case "IDS_V_Slow":
        resultKey = "Lent";
        break;
    
    case "IDS_P_DefaultProjectType":
        resultKey = "Type de projet par défaut";
        break;
    
    case "IDS_L_SetDefaultProjectType":
        resultKey = "Définir le type de projet par défaut";
        break;
    
    case "IDS_E_CleanUpFinish":
        
    // With the argument 5, String.Format yields "Projet épuré. Nombre de modifications : 5". The
    // space before the colon follows French practice.
    resultKey = "Projet épuré. Nombre de modifications : {0}";
    break;
    
    case "IDS_I_ReuploadNoData":
        
    resultKey = "Pas de configuration enregistrée";
    break;
    
    case "IDS_I_ReuploadPossible":
        
    resultKey = "Téléchargement des données de configuration possible";
    break;
    
    case "IDS_L_RtcTime":
        resultKey = "Heure RTC (Horloge)";
        break;
    
    case "IDS_L_Speed":
        resultKey = "Vitesse";
        break;
    
    // "1 min en 1s" means one minute passes per second, 60 times real time. The next entry, "10
    // min en 1s", is 600 times.
    case "IDS_L_Speed_1m1s":
        
    resultKey = "1 min en 1s";
    break;
    
    case "IDS_L_Speed_10m1s":
        
    resultKey = "10 min en 1s";
    break;
    
    case "IDS_E_NoValidDataForTest":
        
    // This text uses the curly apostrophe ’ (U+2019) in "n’est" and "l’appareil", while most
    // others use the straight '. The two are different characters, so a search or comparison with
    // one does not match the other.
    resultKey = "La configuration n’est pas valide pour le test de l’appareil.";
    break;
    
    // The 1 %–100 % range is only stated in the label; this lookup checks no value.
    case "IDS_P_DimmingSpeed":
        
    resultKey = "Vitesse de gradation (1%-100%)";
    break;
    
    case "IDS_L_SunFollow":
        
    resultKey = "Suivi du soleil";
    break;
    
    case "IDS_L_VirtualWiring":
        
    resultKey = "Câblage virtuel";
    break;
    
    case "IDS_L_FilterType":
        
    resultKey = "Type de filtre";
    break;
    
    case "IDS_I_ConnectToController":
        
    resultKey = "Se connecter au contrôleur";
    break;
    
    case "IDS_P_McFirmwareVersion":
        
    resultKey = "Firmware du microcontrôleur";
    break;
    
    case "IDS_E_TlsWrongLogIn":
        
    resultKey = "Données de connexion erronées";
    break;
    
    case "IDS_E_TlsNotPossible":
        
    resultKey = "Connexion au dispositif impossible";
    break;
    
    case "IDS_E_TlsNoAdmin":
        
    resultKey = "Veuillez utiliser l'identifiant Admin pour vous connecter.";
    break;
    
    case "IDS_P_DaliData":
        
    resultKey = "Données DALI";
    break;
    
    case "IDS_L_ResultErrorAndWarnings":
        
    resultKey = "Résultats, erreurs et avertissements";
    break;
    
    case "IDS_L_FilterControllerOutputs":
        
    resultKey = "Filtrer les sorties par contrôleur";
    break;
    
    case "IDS_L_FilterControllerInputs":
        
    resultKey = "Filtrer les entrées par contrôleur";
    break;
    
    case "IDS_L_UseDhcp":
        resultKey = "Utiliser DHCP";
        break;
    
    case "IDS_L_FilePassword":
        resultKey = "Mot de passe du fichier";
        break;
    
    // The minimum of 6 characters is part of the wording only; this file does not enforce it.
    case "IDS_E_PasswordToShort":
        resultKey = "Le mot de passe est trop court, un minimum de 6 caractères est attendu.";
        break;
    
    case "IDS_E_IpAddressExist":
        resultKey = "L'adresse IP existe déjà";
        break;
    
    case "IDS_E_TransmissionNotPossible":
        
    resultKey = "La transmission de la configuration à l'appareil n'est pas possible.";
    break;
    
    case "IDS_I_ConfigSaved":
        resultKey = "Les données de configuration ont été enregistrées.";
        break;
    
    case "IDS_I_TransmissionSuccessful":
        resultKey = "Transmission de la configuration réussie.";
        break;
    
    case "IDS_I_InterfaceChanged":
        resultKey = "Le titre de l'interface a été modifié";
        break;
    
    case "IDS_I_InterfaceNotExisting":
        resultKey = "L'interface n'existe pas et la connexion sera supprimée";
        break;
    
    case "IDS_I_ControllerTitleChanged":
        resultKey = "Le nom du contrôleur a été modifié";
        break;
    
    case "IDS_I_ControllerNotRechable":
        resultKey = "Le contrôleur n'est actuellement pas dans le réseau";
        break;
    
    case "IDS_I_ReadOutConfiguration":
        
    resultKey = "Lecture de la configuration";
    break;
    
    case "IDS_P_MasterProject":
        resultKey = "Projet principal";
        break;
    
    case "IDS_P_ErrorBits":
        resultKey = "Error Bits";
        break;
    
    case "IDS_C_RealDeviceEmergency":
        resultKey = "Eclairage de sécurité";
        break;
    
    case "IDS_P_VisiblePresetConfig":
        resultKey = "Configuration prédéfinie";
        break;
    
    case "IDS_P_LevelEmergency":
        resultKey = "Niveau d'éclairage de sécurité";
        break;
    
    case "IDS_N_ActionButtonStateVariableContol":
        resultKey = "Contrôle de la variable d'état du bouton";
        break;
    
    case "IDS_N_ActionImpulsStateVariableContol":
        resultKey = "Définition de la variable d'état";
        break;
    
    case "IDS_T_OutputUdpState":
        resultKey = "Niveau L-OUT";
        break;
    
    case "IDS_P_OperationMode":
        resultKey = "Mode de fonctionnement";
        break;
    
    case "IDS_N_SceneReservation":
        resultKey = "Réservation de scène";
        break;
    
    case "IDS_N_EmergencyLightInput":
        resultKey = "Uniquement éclairage de sécurité";
        break;
    
    case "IDS_P_RatedDuration":
        resultKey = "Durée nominale";
        break;
    
    case "IDS_P_LevelEmergencyMin":
        resultKey = "Niveau minimum de sécurité";
        break;
    
    case "IDS_P_LevelEmergencyMax":
        resultKey = "Niveau maximul de sécurité";
        break;
    
    case "IDS_P_ProlongTime":
        resultKey = "Durée de prolongation";
        break;
    
    case "IDS_P_LightCanBeOff":
        resultKey = "L'éclairage peut être éteint";
        break;
    
    case "IDS_N_ActionLightSensorStateVariableContol":
        resultKey = "Contrôle de la variable d'état du capteur de lumière";
        break;
    
    case "IDS_N_ActionUdpStateVariableContol":
        resultKey = "Contrôle de la variable d'état du commutateur";
        break;
    
    case "IDS_N_ActionKnxStateVariableContol":
        resultKey = "Définition de la variable d'état";
        break;
    
    // The seven thresholds, 0 to 6, each name the step from state n to n + 1. Together they
    // separate eight states, 0 to 7. An id ending in "_7" has no entry.
    case "IDS_P_ThresholdValue_0":
        resultKey = "Seuil 0 -> 1";
        break;
    
    case "IDS_P_ThresholdValue_1":
        resultKey = "Seuil 1 -> 2";
        break;
    
    case "IDS_P_ThresholdValue_2":
        resultKey = "Seuil 2 -> 3";
        break;
    
    case "IDS_P_ThresholdValue_3":
        resultKey = "Seuil 3 -> 4";
        break;
    
    case "IDS_P_ThresholdValue_4":
        resultKey = "Seuil 4 -> 5";
        break;
    
    case "IDS_P_ThresholdValue_5":
        resultKey = "Seuil 5 -> 6";
        break;
    
    case "IDS_P_ThresholdValue_6":
        resultKey = "Seuil 6 -> 7";
        break;
    
    case "IDS_L_CheckDevicesExisting":
        
    resultKey = "Vérifiez si les produits existent";
    break;
    
    case "IDS_L_CheckConnection":
        resultKey = "Vérifiez la connexion";
        break;
    
    case "IDS_E_DeviceNotInNetwork":
        
    resultKey = "Le produit n'est pas dans le réseau, est en cours de mise à jour ou ne peut pas être atteint à travers le firewall.";
    break;
    
    case "IDS_E_DeviceIsNew":
        
    resultKey = "Nouveau produit. Merci de lancer la première configuration via l'interface Web.";
    break;
    
    // {0} is the time on the product and {1} the local time, in that order.
    case "IDS_E_DeviceWrongTime":
        
    resultKey = "L'heure définie sur le produit est la mauvaise (heure du produit: {0}, heure locale: {1}). Merci de vérifier les paramètres d'heure via l'interface Web.";
    break;
    
    case "IDS_L_Cloud":
        resultKey = "Cloud";
        break;
    
    case "IDS_L_CloudLogin":
        resultKey = "Cloud Login";
        break;
    
    case "IDS_L_CloudUpdate":
        resultKey = "Mise à jour Cloud";
        break;
    
    case "IDS_L_ProjectAndSearch":
        resultKey = "Projet et recherche du dernier produit";
        break;
    
    case "IDS_L_OnlyProject":
        resultKey = "Ouvrir uniquement projet";
        break;
    
    case "IDS_L_RemoteAccessLogin":
        resultKey = "Login accès distant";
        break;
    
    case "IDS_L_UploadCloud":
        resultKey = "Upload via Cloud";
        break;
    
    case "IDS_L_RemoteAccess":
        resultKey = "Accès distant";
        break;
    
    case "IDS_L_Email":
        resultKey = "E-mail";
        break;
    
    case "IDS_L_Change":
        resultKey = "Modifier";
        break;
    
    case "IDS_L_RemoteAccessOn":
        resultKey = "Activer le service";
        break;
    
    case "IDS_L_RemoteAccessOff":
        resultKey = "Désactiver le service";
        break;
    
    case "IDS_L_SystemSettings":
        resultKey = "Paramètres du système";
        break;
    
    case "IDS_L_SystemDateTime":
        resultKey = "Date et heure du système";
        break;
    
    case "IDS_L_Manually":
        resultKey = "Manuellement";
        break;
    
    case "IDS_L_Ntp":
        
    resultKey = "NTP";
    break;
    
    case "IDS_L_GlobalPositioning":
        resultKey = "Positionnement mondial";
        break;
    
    case "IDS_L_Latitude":
        // "(Nord)" and "(Est)" are fixed wording in the latitude and longitude labels. No
        // coordinate value or sign is checked here.
        resultKey = "Latitude (Nord)";
        break;
    
    case "IDS_L_Longitude":
        resultKey = "Longitude (Est)";
        break;
    
    case "IDS_L_TimeZone":
        resultKey = "Fuseau horaire";
        break;
    
    case "IDS_L_NetworkSettings":
        resultKey = "Paramètres du réseau";
        break;
    
    case "IDS_L_Ethernet":
        
    resultKey = "Ethernet";
    break;
    
    case "IDS_L_StaticIp":
        
    resultKey = "IP statique";
    break;
    
    case "IDS_L_IpAddress":
        resultKey = "Adresse IP";
        break;
    
    case "IDS_L_SubnetMask":
        resultKey = "Masque de sous-réseau";
        break;
    
    case "IDS_L_GatewayAddress":
        resultKey = "Adresse de la passerelle";
        break;
    
    case "IDS_L_WiFiAp":
        
    resultKey = "Wi-Fi AP";
    break;
    
    case "IDS_L_Advanced":
        resultKey = "Avancé";
        break;
    
    case "IDS_L_FactoryDefault":
        resultKey = "RAZ usine";
        break;
    
    case "IDS_Q_FactoryDefault":
        
    resultKey = "Êtes-vous sûr de vouloir réinitialiser le système aux valeurs par défaut ?";
    break;
    
    case "IDS_L_Firmware":
        resultKey = "Firmware";
        break;
    
    case "IDS_L_SelectFirmwareFile":
        resultKey = "Sélectionner le fichier du Firmware";
        break;
    
    case "IDS_L_CurrentVersion":
        // The text ends in ": ", so a version string appended directly follows after the space.
        resultKey = "Version du Firmware: ";
        break;
    
    case "IDS_L_ComponentsList":
        resultKey = "Liste complète des composants";
        break;
    
    case "IDS_L_GmtOffset":
        resultKey = "Compensation GMT";
        break;
    
    case "IDS_L_DnsAddress":
        resultKey = "Adresse DNS";
        break;
    
    case "IDS_L_SystemRestart":
        resultKey = "Redémarrage du système";
        break;
    
    case "IDS_Q_SystemRestart":
        
    resultKey = "Êtes-vous sûr de vouloir redémarrer le système ?";
    break;
    
    case "IDS_L_System":
        
    resultKey = "Système";
    break;
    
    case "IDS_L_KeepUpdated":
        resultKey = "Maintenir mon appareil à jour automatiquement";
        break;
    
    case "IDS_L_OnlineFirmwareUpdate":
        resultKey = "Mise à jour en ligne du firmware";
        break;
    
    case "IDS_L_OfflineFirmwareUpdate":
        resultKey = "Mise à jour du firmware hors ligne";
        break;
    
    case "IDS_L_Synchronize":
        resultKey = "Synchroniser";
        break;
    
    case "IDS_L_DeviceInformation":
        resultKey = "Information produit";
        break;
    
    case "IDS_L_FunctionTests":
        resultKey = "Tests fonctionnels";
        break;
    
    case "IDS_L_DurationTests":
        resultKey = "Tests de durée";
        break;
    
    case "IDS_L_DurationTestWindow":
        resultKey = "Plage horaire Test de durée";
        break;
    
    case "IDS_P_SupportDT1":
        resultKey = "Eclairage de sécurité";
        break;
    
    // Reserve-port entries exist for A and B only. Ids for C or D reach default.
    case "IDS_P_ReservePortA":
        resultKey = "Mapping rapide Port A";
        break;
    
    case "IDS_P_ReservePortB":
        resultKey = "Mapping rapide Port B";
        break;
    
    case "IDS_M_DeviceService":
        resultKey = "Fonctions des services";
        break;
    
    case "IDS_P_VisibleFastMapping":
        resultKey = "Mapping rapide";
        break;
    
    case "IDS_L_DownloadAllReports":
        resultKey = "Télécharger tous les rapports";
        break;
    
    case "IDS_L_OncePerMonth":
        // Eight report intervals are labelled in this run, from daily to twice a year. "Une fois
        // par mois" and "Chaque mois" both describe a monthly rhythm but have separate ids and
        // texts.
        resultKey = "Une fois par mois";
        break;
    
    case "IDS_L_TwicePerMonth":
        resultKey = "Deux fois par mois";
        break;
    
    case "IDS_L_Weekly":
        resultKey = "Chaque semaine";
        break;
    
    case "IDS_L_Daily":
        resultKey = "Quotidien";
        break;
    
    case "IDS_L_OncePerYear":
        resultKey = "Une fois par an";
        break;
    
    case "IDS_L_TwicePerYear":
        resultKey = "Deux fois par an";
        break;
    
    case "IDS_L_Quarterly":
        resultKey = "Chaque trimestre";
        break;
    
    case "IDS_L_Monthly":
        resultKey = "Chaque mois";
        break;
    
    case "IDS_L_ListReports":
        resultKey = "Liste anciens rapports";
        break;
    
    case "IDS_L_Interval":
        resultKey = "Intervalle";
        break;
    
    case "IDS_L_ReportConfiguration":
        resultKey = "Configuration du rapport";
        break;
    
    case "IDS_L_OnlyInside":
        resultKey = "Seulement entre";
        break;
    
    case "IDS_L_Download":
        resultKey = "Télécharger";
        break;
    
    case "IDS_L_Last":
        resultKey = "Dernier";
        break;
    
    case "IDS_L_Next":
        resultKey = "Prochain";
        break;
    
    case "IDS_V_GoToLastScene":
        
    resultKey = "Aller à la dernière scène";
    break;
    
    case "IDS_L_DeviceNotReachable":
        resultKey = "Appareil non joignable";
        break;
    
    case "IDS_L_EMailAdmin":
        
    resultKey = "Destinataire de l'e-mail pour gérer les abonnements";
    break;
    
    case "IDS_M_UnusedSetInactive":
        resultKey = "Régler tous les appareils inutilisés sur inactifs";
        break;
    
    case "IDS_M_AllSetActive":
        
    resultKey = "Définir tous les appareils comme actifs";
    break;
    
    case "IDS_M_ProjectDownload_Ldv":
        resultKey = "Télécharger la configuration du contrôleur DALI PROFESSIONAL SYROVIO";
        break;
    
    case "IDS_L_ChangeGuid":
        resultKey = "Renouveler le GUID";
        break;
    
    case "IDS_L_ChangeGuidQuery":
        resultKey = "Un nouveau GUID doit-il être généré pour tous les appareils du projet\u00A0?";
        break;
    
    
        // Reached for any id with no case above, including null and the empty string. The flag is
        // cleared, and the id, already held in resultKey, is returned unchanged.
        default:
            resolved = false;
            break;
            }
            // This is either the French text of the matched case or the id as passed in.
            return resultKey;
        }


    }
}
