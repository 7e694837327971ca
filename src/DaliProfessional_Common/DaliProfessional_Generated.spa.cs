/*
 * Maps a fixed set of resource keys to Spanish display text through one static lookup on a partial
 * class. A caller passes a key and a flag by reference; the method starts from the key and
 * replaces it with the matching literal when one case label equals the key exactly. When no label
 * matches, the key is left in place and the flag is cleared. The returned values are not all
 * sentences: some are composite format strings with numbered placeholders, some are file names or
 * file dialog filters, and some are fragments or single words meant to be joined with other text.
 * The caller decides how each value is used.
 */
using System;
using System.Windows.Forms;

namespace DaliProfessional_Common
{
    /// <summary>
    /// Holds the Spanish table as a single static method. The type declares no fields, so an
    /// instance would carry no state and the method needs none.
    /// </summary>
    public partial class DaliProfessional_Generated
    {
        /// <summary>
        /// Returns the Spanish text for a resource key. The key is compared whole against the
        /// literal labels below. There is no trimming, no prefix match and no fallback to another
        /// language. On a hit the text is returned and the resolved flag is left exactly as the
        /// caller passed it. On a miss the key itself is returned and resolved is set to false.
        /// Nothing here ever sets resolved to true, so a caller must set it to true before the call
        /// for the flag to mean anything. A caller that reuses one flag across several lookups sees
        /// false after the first miss, because a later hit does not restore it.
        /// </summary>
        public static string GetTranslation_spa(string id, ref bool resolved)
        {
            // Starting from the key means every miss still returns something printable: an unknown
            // key appears on screen as its own name instead of as an empty label. A null key stays
            // null, because no case label matches null.
            string result = id;
            // Matching is ordinal on the exact string and does not depend on the current culture.
            // Keys that differ only in letter case are separate entries, so a caller must pass the
            // exact form used here. C# does not allow two identical case labels in one switch, so
            // each key can appear only once. Case order has no effect on the result, so new
            // entries may be added anywhere.
            switch(id)
            {
                // The first label of the table. Every case has the same three-line shape: a label,
                // one assignment that replaces the copy of the key held in result, and a break. C#
                // does not let control fall from one case into the next, so an entry added between
                // two others cannot change what its neighbours return. A case label must be a
                // compile-time string constant, so a key computed at run time can only be looked
                // up here, never added as a label.
                case "IDS_C_Options":
                    result = "Opciones";
                    break;
                // Separate from IDS_P_SendConfigurationCommandsAllowed further down, which returns
                // a longer phrase that names configuration commands. The two keys share a prefix
                // and an ending, but the switch compares whole strings, so one key never answers
                // for the other.
                case "IDS_P_SendCommandsAllowed":
                    result = "Enviar comandos permitidos";
                    break;
                case "IDS_P_ShowLevelPercent":
                    // The text is the key's own last word. The flag is still left unchanged, so a
                    // caller cannot tell this from a translated entry by checking the flag.
                    result = "ShowLevelPercent";
                    break;
                // Returns the same text as IDS_M_About. The two labels are independent, so a
                // change to the wording of one leaves the other as it is, and both must be edited
                // to keep them alike.
                case "IDS_About":
                    result = "Acerca de";
                    break;
                // The last part of this key is shared with IDS_V_AbsoluteTime, which returns a
                // different phrase. A caller must pass the whole key of the place where the text
                // appears, because the switch never falls back from a prefixed key to an
                // unprefixed one, or the other way round.
                case "IDS_AbsoluteTime":
                    result = "Hora sistema";
                    break;
                case "IDS_Active":
                    result = "Activo";
                    break;
                case "IDS_ActualAccessLevel":
                    result = "Derecho de acceso actual";
                    break;
                // The plain verb, with no placeholder. IDS_Add2 is the form that takes {0}. If
                // this text is passed through String.Format with arguments, it comes back
                // unchanged, because String.Format ignores arguments that the format string does
                // not reference.
                case "IDS_Add":
                    result = "Agregar";
                    break;
                case "IDS_Add2":
                    // Keep {0} in the translation. If the text goes through String.Format, {0}
                    // takes the first argument, so the argument "grupo" yields "Agregar grupo".
                    // Dropping the placeholder silently loses the argument. An index higher than
                    // the number of arguments the caller supplies makes String.Format throw
                    // FormatException.
                    result = "Agregar {0}";
                    break;
                case "IDS_Address":
                    // Accented letters here and throughout, along with ¿, ¡ and µ, are stored in
                    // the source text itself. The file must be kept in an encoding that preserves
                    // them, or they show as wrong characters on screen.
                    result = "Dirección";
                    break;
                case "IDS_AddressType":
                    result = "Direccionamiento";
                    break;
                case "IDS_AdjRegState_BallastLampFailure":
                    // Four keys carry this same lamp failure text. Each is stored separately, so
                    // changing one leaves the others as they are.
                    result = "Fallo lámpara";
                    break;
                // This entry and IDS_AdjRegState_ScanBallasts below each end in the same
                // abbreviation, which is also the whole text of IDS_Ballast. The abbreviation is
                // written out in each literal, so changing it in one place does not change it in
                // the others.
                case "IDS_AdjRegState_ChangeBallasts":
                    result = "Definir datos ECE";
                    break;
                case "IDS_AdjRegState_ScanBallasts":
                    result = "Leer datos ECE";
                    break;
                case "IDS_AdjRegStateGeometry_GotoMaxAndWait":
                    // The one-second wait is fixed text. The message takes no argument, so it does
                    // not follow any change in the actual delay.
                    result = "En proceso, por favor espere 1 segundo";
                    break;
                // The two spaces between the sentences are part of the literal and are returned as
                // they are. IDS_GeometryMeasurementFinished further down has the same double space
                // between its sentences.
                case "IDS_AdjRegStateGeometry_Hint":
                    result = "En caso de una regulación desfavorable se puede mejorar mediante calibración.  Para ello necesitará un aparato de medición de luz";
                    break;
                case "IDS_AdjRegStateGeometry_NoAdditionalLight":
                    result = "Insuficiente luz adicional";
                    break;
                case "IDS_AdjRegStateGeometry_PositionIlluminanceMeter":
                    result = "Posicionar medidor iluminancia";
                    break;
                case "IDS_AdjRegStateGeometry_SensorOverload":
                    result = "Sensor sobrecargado";
                    break;
                case "IDS_AdjRegStateGeometry_SetValue":
                    result = "Introducir y confirmar el valor en el equipo de medida de luz";
                    break;
                // Returns exactly the same text as IDS_AdjRegStateGeometry_GotoMaxAndWait,
                // including the fixed one-second wait. The two keys are separate entries with
                // identical output, so the shown text alone does not tell which key produced it.
                case "IDS_AdjRegStateGeometry_SwitchOffAndWait":
                    result = "En proceso, por favor espere 1 segundo";
                    break;
                case "IDS_AdjRegStateGeometry_Wait":
                    result = "Espere por favor hasta que el nivel de luz sea estable";
                    break;
                case "IDS_AdjRegStateLightlevel_GotoMinAndWait":
                    // The two-second wait is fixed text, as in the one-second message above.
                    result = "En proceso, por favor espere 2 segundos";
                    break;
                case "IDS_AdjustRegulation":
                    result = "Ajustar Regulación";
                    break;
                // A single masculine plural word. IDS_L_AllPorts, IDS_L_AllRegions and
                // IDS_L_AllGtin each carry a complete phrase of their own rather than being built
                // from this entry, so editing this word leaves those phrases unchanged.
                case "IDS_All":
                    result = "Todos";
                    break;
                case "IDS_Amount":
                    result = "Cantidad";
                    break;
                case "IDS_Attention":
                    result = "Atención";
                    break;
                case "IDS_Ballast":
                    result = "ECE";
                    break;
                case "IDS_Ballasts":
                    result = "Balastos";
                    break;
                case "IDS_Brightness":
                    result = "Brillo";
                    break;
                case "IDS_Browse":
                    result = "Navegar";
                    break;
                // Returns the same word as IDS_N_CouplerButton, IDS_N_ActionButtonLightList and
                // IDS_L_InputButton. Each is its own label, so all four have to be edited if the
                // word changes.
                case "IDS_Button":
                    result = "Botón";
                    break;
                // Returns the same text as IDS_B_Cancel. Keys with and without the IDS_B_ prefix
                // are unrelated strings to the switch, so each form resolves only because it has
                // its own label.
                case "IDS_Cancel":
                    result = "Cancelar";
                    break;
                case "IDS_CannotBeRead":
                    result = "No puede leerse";
                    break;
                case "IDS_Channel":
                    result = "Canal";
                    break;
                // Returns the same text as IDS_L_CheckConfiguration further down. Both keys must
                // stay in the table for both to resolve, and a change in wording must be made in
                // both places.
                case "IDS_CheckConfiguration":
                    result = "Revisar configuración";
                    break;
                case "IDS_CheckConfigurationOk":
                    result = "La configuración es válida";
                    break;
                case "IDS_ChecksumOk":
                    result = "Verificación ok";
                    break;
                case "IDS_ColorControl":
                    result = "Control del color";
                    break;
                case "IDS_ColourTemperature":
                    result = "Temperatura de color";
                    break;
                case "IDS_Command":
                    result = "Comando";
                    break;
                case "IDS_Comment":
                    result = "Comentario";
                    break;
                // Keeps the word checksum in its original form, while IDS_P_Checksum returns a
                // Spanish phrase for the same idea. The entries do not share text, so bringing
                // them into line means editing both.
                case "IDS_CompareChecksum":
                    result = "Comparar checksum";
                    break;
                case "IDS_Computer":
                    result = "Ordenador";
                    break;
                case "IDS_ComputerName":
                    result = "Nombre ordenador";
                    break;
                // Returns the same word as IDS_M_Settings. The two keys resolve independently, and
                // neither is derived from the other.
                case "IDS_Configuration":
                    result = "Configuración";
                    break;
                case "IDS_ConfigurationData":
                    result = "Datos de configuración";
                    break;
                // Returns the same word as IDS_Group, IDS_N_BLGroup and IDS_L_Group. Four separate
                // labels carry the identical text, so the shown text does not tell which key was
                // used.
                case "IDS_ConfigurationGroup":
                    result = "Grupo";
                    break;
                case "IDS_Confirmation":
                    result = "Confirmación";
                    break;
                // Returns the same verb as IDS_M_Connect. The disconnect counterpart exists only
                // as IDS_M_Disconnect, so a key built as IDS_Disconnect reaches the default branch
                // and comes back as itself with the flag cleared.
                case "IDS_Connect":
                    result = "Conectar";
                    break;
                case "IDS_Continue":
                    result = "Continuar";
                    break;
                case "IDS_ControlGearFailure":
                    // This is the only write to the caller's flag. Null, the empty string, a key
                    // with extra spaces and a key in a different letter case all end here. The key
                    // comes back unchanged.
                    result = "Fallo sistema control";
                    break;
                case "IDS_Controller":
                    result = "Controlador";
                    break;
                // Identical to IDS_M_ClockSet. The slash inside the text is literal and has no
                // meaning to String.Format, so the text can be formatted or shown as it is without
                // escaping.
                case "IDS_ControllerDateTime":
                    result = "Ajustar Fecha/Hora DALI Professional";
                    break;
                // IDS_E_ControllerStop returns the negated form of this phrase. The two are looked
                // up by their own keys; neither is produced from the other.
                case "IDS_ControllerStop":
                    result = "Parar el controlador";
                    break;
                case "IDS_Converter":
                    result = "Convertidor de señal";
                    break;
                // The plain verb. IDS_Copy3 is the placeholder form. No IDS_Copy2 exists in this
                // table, so a key built by appending 2 to this one reaches the default branch.
                case "IDS_Copy":
                    result = "Copiar";
                    break;
                case "IDS_Copy3":
                    // {0} follows the verb; this is the same layout as the add and delete entries.
                    result = "Copiar {0}";
                    break;
                case "IDS_Copyright":
                    result = "Copyright";
                    break;
                case "IDS_Coupler":
                    result = "Acoplador";
                    break;
                case "IDS_Couplers":
                    result = "Acoplador";
                    break;
                case "IDS_CouplerSignal":
                    result = "Señal acoplador";
                    break;
                // IDS_NotCreated returns this same participle with "No" in front. The pair is
                // written out in two literals, not built from one another.
                case "IDS_Created":
                    result = "Creado";
                    break;
                case "IDS_CreateDiagnoseFile":
                    result = "Crear fichero diagnóstico";
                    break;
                case "IDS_CreateUpdateFile":
                    result = "Crear fichero actualización";
                    break;
                case "IDS_Current":
                    result = "Corriente";
                    break;
                // Returns the same text as IDS_I_NoDaliVoltage. The two keys are built
                // differently, one ending in _No and one starting with IDS_I_No, and each must be
                // passed exactly as written to resolve.
                case "IDS_DALI_Voltage_No":
                    result = "No hay voltaje DALI";
                    break;
                // No IDS_DaliError or IDS_DaliError1 exists in this table, so only this numbered
                // form resolves. Any other number appended to the same stem returns the key with
                // the flag cleared.
                case "IDS_DaliError2":
                    result = "Error DALI";
                    break;
                case "IDS_DaliGroup":
                    result = "Grupo DALI";
                    break;
                case "IDS_DaliLineFailure":
                    result = "Error de línea DALI";
                    break;
                // Returns the same text as IDS_P_DaliVersion. The two are independent labels with
                // identical output.
                case "IDS_DaliVersion":
                    result = "Versión DALI";
                    break;
                case "IDS_Data":
                    result = "Datos";
                    break;
                case "IDS_Date":
                    result = "Fecha";
                    break;
                case "IDS_DateTimeAutomatic":
                    result = "Definir Fecha/Hora ordenador";
                    break;
                case "IDS_DateTimeController":
                    result = "Controlar Fecha/Hora";
                    break;
                case "IDS_DateTimeManual":
                    result = "Configuración manual";
                    break;
                // IDS_L_FlagDaylightSaving further down returns a longer phrase with a month range
                // in brackets. This entry has no range, and the two texts are not derived from
                // each other.
                case "IDS_DaylightSavingTime":
                    result = "Cambio horario verano";
                    break;
                // The optional plural is written as "(s)", so one text serves any count and no
                // number is formatted into it. The hour, minute and second entries do the same.
                case "IDS_Days":
                    result = "Día(s)";
                    break;
                case "IDS_DefaultValue":
                    result = "Valor estandar";
                    break;
                // Returns the same verb as IDS_M_Delete. IDS_Delete2 below is the form that takes
                // a placeholder.
                case "IDS_Delete":
                    result = "Borrar";
                    break;
                case "IDS_Delete2":
                    // {0} follows the verb, with no article between them.
                    result = "Borrar {0}";
                    break;
                case "IDS_DeleteAll":
                    result = "Borrar todos {0}";
                    break;
                case "IDS_Description":
                    result = "Descripción";
                    break;
                case "IDS_DescriptionExecuteScene":
                    result = "Ejecutar escena";
                    break;
                case "IDS_DetectedDifferences":
                    result = "Diferencias Detectadas";
                    break;
                // Returns the same word as IDS_N_InputDevice, IDS_N_OutputDevice,
                // IDS_C_RealDevice, IDS_P_OutputTitle, IDS_P_OriginalDevice and
                // IDS_L_FilterDevice. Seven labels share this one word, so the word on screen does
                // not tell which key produced it, and a change in wording has to be made seven
                // times.
                case "IDS_L_Device":
                    result = "Equipo";
                    break;
                case "IDS_Device_Count":
                    result = "Cantidad de equipos";
                    break;
                case "IDS_DeviceIndex":
                    result = "Índice dispositivo";
                    break;
                // A shorter form without "de". IDS_P_DeviceType and IDS_P_ComType return the
                // longer phrase. Each of the three is looked up by its own key.
                case "IDS_DeviceType":
                    result = "Tipo dispositivo";
                    break;
                case "IDS_Diagnose":
                    result = "Diagnóstico";
                    break;
                case "IDS_DiagnoseAddCurrentProject":
                    result = "Añadir proyecto actual";
                    break;
                case "IDS_DiagnoseFilePath":
                    result = "Ruta del fichero de diagnóstico";
                    break;
                case "IDS_DiagnoseInfo":
                    result = "Información diagnóstico";
                    break;
                case "IDS_DiagnoseStepAddFiles":
                    // {0} is in the middle of the phrase; with 3 it reads "Añadir 3 ficheros". The
                    // plural noun is fixed, so a count of 1 still reads "ficheros".
                    result = "Añadir {0} ficheros";
                    break;
                // Of the five IDS_DiagnoseStep keys, only IDS_DiagnoseStepAddFiles has a
                // placeholder. This one and the other three are fixed text and can be shown
                // without String.Format.
                case "IDS_DiagnoseStepCleanUp":
                    result = "Limpiar";
                    break;
                case "IDS_DiagnoseStepCloseZip":
                    result = "Cerrar fichero zip";
                    break;
                case "IDS_DiagnoseStepCollectSystemInfo":
                    result = "Crear información del sistema";
                    break;
                case "IDS_DiagnoseStepCreateZip":
                    result = "Crear fichero zip";
                    break;
                case "IDS_Different":
                    result = "Diferente";
                    break;
                case "IDS_Disabled":
                    result = "Desactivar";
                    break;
                // One of a group of lamp type labels, with the fluorescent, halogen and
                // incandescent entries and IDS_Led. Each is reached only through its own key;
                // there is no shared stem from which the others could be built.
                case "IDS_DischargeLamp":
                    result = "Lámpara de descarga";
                    break;
                case "IDS_Domain":
                    result = "Dominio";
                    break;
                // The capitalised "NO" is literal emphasis. IDS_FirmwareUpdateWarning repeats the
                // same capitals inside its longer text. The two literals are independent, so
                // changing the emphasis in one does not change the other.
                case "IDS_DoNotUnplug":
                    result = "NO desconectar el dispositivo";
                    break;
                // Returns the same word as IDS_V_Down. Likewise IDS_Up and IDS_V_Up share one
                // word. Each pair has two labels, so both members must be edited together.
                case "IDS_Down":
                    result = "Abajo";
                    break;
                case "IDS_E_ControllerStop":
                    result = "No se puede parar el controlador";
                    break;
                case "IDS_E_InvalidValue":
                    result = "Valor inválido";
                    break;
                case "IDS_E_NotValidUpdateFile":
                    result = "No es un fichero de actualización válido";
                    break;
                case "IDS_E_PasswordChange":
                    result = "No se ha cambiado la clave del controlador";
                    break;
                case "IDS_E_StartingProcess":
                    result = "Error al iniciar el proceso";
                    break;
                // IDS_C_RealDeviceEmergency and IDS_P_SupportDT1 also name emergency lighting,
                // each with its own wording. None of the three is built from another.
                case "IDS_EmergencyLight":
                    result = "Luz emergencia";
                    break;
                case "IDS_Encoder":
                    result = "Codificador";
                    break;
                case "IDS_Encoders":
                    result = "Codificadores";
                    break;
                case "IDS_Entry":
                    result = "Entrada";
                    break;
                case "IDS_Error":
                    result = "Error";
                    break;
                case "IDS_EULA":
                    result = "EULA";
                    break;
                case "IDS_EulaFileName":
                    // The value is a file name with its extension, not display text. A caller that
                    // opens a file by it depends on the exact name, including spaces and
                    // extension.
                    result = "Calvarix EULA English.rtf";
                    break;
                case "IDS_Event":
                    result = "Evento";
                    break;
                // Returns the same text as IDS_V_LightLevel. The two keys have no common stem, and
                // each is matched only in full.
                case "IDS_EventLightLevel":
                    result = "Nivel de luz";
                    break;
                case "IDS_Events":
                    result = "Evento";
                    break;
                // Pairs with IDS_AbsoluteTime as the relative counterpart. Both are plain labels
                // with no placeholder.
                case "IDS_EventTime":
                    result = "Tiempo relativo";
                    break;
                case "IDS_ExploreDiagnoseFilePath":
                    result = "Abrir ruta del fichero de diagnóstico con explorer";
                    break;
                // The slash joins two verbs, show and hide, in one label. No separate show or hide
                // entry exists here, so a control that switches between the two states gets this
                // same text in both.
                case "IDS_ExtendedSettings":
                    result = "Visualizar/Ocultar configuraciones ampliadas";
                    break;
                case "IDS_File":
                    result = "Fichero";
                    break;
                case "IDS_Filter_FirmwareBin":
                    // The value is a file dialog filter, not plain text. The part before the bar
                    // is shown to the user and the part after it, *.bin, is the pattern. If it is
                    // assigned to FileDialog.Filter, the bar must stay and the parts must come in
                    // pairs, or the setter throws ArgumentException. The pattern itself must not
                    // be translated.
                    result = "Fichero Firmware (*.bin)|*.bin";
                    break;
                case "IDS_Filter_FirmwareUpdate":
                    // Same filter layout as above, with *.ofw as the pattern. Only the description
                    // before the bar is language text.
                    result = "Fichero Firmware (*.ofw)|*.ofw";
                    break;
                case "IDS_Firmware_Open":
                    result = "Abrir archivo binario del Firmware";
                    break;
                // Firmware file keys run from 1 to 5, with no zero. A number outside that range
                // returns the key.
                case "IDS_FirmwareFile1":
                    result = "Fichero Firmware 1";
                    break;
                case "IDS_FirmwareFile2":
                    result = "Fichero Firmware 2";
                    break;
                case "IDS_FirmwareFile3":
                    result = "Fichero Firmware 3";
                    break;
                case "IDS_FirmwareFile4":
                    result = "Fichero Firmware 4";
                    break;
                case "IDS_FirmwareFile5":
                    result = "Fichero Firmware 5";
                    break;
                case "IDS_FirmwareFiles":
                    result = "Ficheros Firmware";
                    break;
                case "IDS_FirmwareUpdate":
                    result = "Actualización del Firmware";
                    break;
                case "IDS_FirmwareUpdateFinished":
                    result = "Actualización del Firmware finalizada";
                    break;
                // Holds several sentences and a closing question in one value, with no line
                // breaks. Nothing here splits the text, so where the lines break depends on
                // whatever displays it.
                case "IDS_FirmwareUpdateWarning":
                    result = "Atención! Después de la actualización del Firmware el dispositivo puede quedar inutilizable! NO desconecte el equipo durante la actualización! ¿Desea continuar?";
                    break;
                // Paired with the too-old message below; the two differ only in their closing
                // words. Neither names a version, so any version number has to be shown by other
                // text.
                case "IDS_FirmwareVersionTooNew":
                    result = "El firmware del controlador es demasiado nuevo";
                    break;
                case "IDS_FirmwareVersionTooOld":
                    result = "El firmware del controlador en muy antiguo";
                    break;
                case "IDS_FirmwareWrongHardware":
                    result = "El Firmware no es apto para este hardware";
                    break;
                case "IDS_FluorescentLamp":
                    result = "Lámpara fluorescente";
                    break;
                case "IDS_Friday":
                    result = "Viernes";
                    break;
                // The short weekday forms are all two letters. Tuesday and Wednesday are told
                // apart as "Ma" and "Mi".
                case "IDS_FridayShort":
                    result = "Vi";
                    break;
                // Returns the same word as IDS_L_Function. Each key has its own label.
                case "IDS_Function":
                    result = "Función";
                    break;
                // Identical to IDS_VersionFirmware. IDS_P_FirmwareVersion further down returns a
                // similar phrase written with a lower-case firmware, so the three texts are not
                // all the same.
                case "IDS_FWVersion":
                    result = "Versión del Firmware";
                    break;
                case "IDS_GearState":
                    result = "Estado del equipo";
                    break;
                case "IDS_General":
                    result = "General";
                    break;
                // IDS_P_GeometryFactor returns a different phrase built on the word geometry,
                // while this key's text uses the word regulation. The two keys are not linked.
                case "IDS_Geometry":
                    result = "Factor de regulación";
                    break;
                // Two sentences separated by two spaces, each ending in a period. The spacing is
                // part of the literal, as in the geometry hint.
                case "IDS_GeometryMeasurementFinished":
                    result = "La calibración del factor de regulación ha finalizado satisfactoriamente.  Por favor indique ahora el nivel de luz requerido.";
                    break;
                // The 12T set has left positions 1 to 6, right positions 1 to 6 and a bottom
                // entry: twelve side positions plus one. The 6T set below has three per side plus
                // a bottom entry.
                case "IDS_GlassTouch_12T":
                    result = "GT 12T";
                    break;
                case "IDS_GlassTouch_12T_Bottom":
                    result = "abajo";
                    break;
                case "IDS_GlassTouch_12T_Left_1":
                    result = "izquierda 1";
                    break;
                case "IDS_GlassTouch_12T_Left_2":
                    result = "izquierda 2";
                    break;
                case "IDS_GlassTouch_12T_Left_3":
                    result = "izquierda 3";
                    break;
                case "IDS_GlassTouch_12T_Left_4":
                    result = "izquierda 4";
                    break;
                case "IDS_GlassTouch_12T_Left_5":
                    result = "izquierda 5";
                    break;
                case "IDS_GlassTouch_12T_Left_6":
                    result = "izquierda 6";
                    break;
                case "IDS_GlassTouch_12T_Right_1":
                    result = "derecha 1";
                    break;
                case "IDS_GlassTouch_12T_Right_2":
                    result = "derecha 2";
                    break;
                case "IDS_GlassTouch_12T_Right_3":
                    result = "derecha 3";
                    break;
                case "IDS_GlassTouch_12T_Right_4":
                    result = "derecha 4";
                    break;
                case "IDS_GlassTouch_12T_Right_5":
                    result = "derecha 5";
                    break;
                case "IDS_GlassTouch_12T_Right_6":
                    result = "derecha 6";
                    break;
                // The name of the set on its own; its position keys follow. IDS_GlassTouch_6TR
                // below is another set name with no position keys of its own in this table, so
                // keys built as IDS_GlassTouch_6TR_Left_1 and the like reach the default branch.
                case "IDS_GlassTouch_6T":
                    result = "GT 6T";
                    break;
                // Returns the same word as IDS_GlassTouch_12T_Bottom. IDS_GlassTouch_6T_Left_3 and
                // IDS_GlassTouch_6T_Right_3 also contain this word, but with a side added, so
                // those texts are distinct.
                case "IDS_GlassTouch_6T_Bottom":
                    result = "abajo";
                    break;
                // In the 6T set, index 1 is the top, 2 the middle and 3 the bottom, so those
                // positions are shown as words. The 12T set keeps numbers instead.
                case "IDS_GlassTouch_6T_Left_1":
                    result = "arriba izquierda";
                    break;
                case "IDS_GlassTouch_6T_Left_2":
                    result = "centro izquierda";
                    break;
                case "IDS_GlassTouch_6T_Left_3":
                    result = "abajo izquierda";
                    break;
                case "IDS_GlassTouch_6T_Right_1":
                    result = "arriba derecha";
                    break;
                case "IDS_GlassTouch_6T_Right_2":
                    result = "centro derecha";
                    break;
                case "IDS_GlassTouch_6T_Right_3":
                    result = "abajo derecha";
                    break;
                case "IDS_GlassTouch_6TR":
                    result = "GT 6T R";
                    break;
                case "IDS_Group":
                    result = "Grupo";
                    break;
                case "IDS_Groups":
                    result = "Grupos";
                    break;
                // IDS_P_Gtin returns the bare abbreviation, while this key's text spells out a
                // phrase. The two are separate and neither is derived from the other.
                case "IDS_GTIN":
                    result = "Número de pedido EAN";
                    break;
                case "IDS_HalogenLamp":
                    result = "Lámpara halógena";
                    break;
                case "IDS_Hardware":
                    result = "Hardware";
                    break;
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
                    result = "Indicación";
                    break;
                case "IDS_Homepage":
                    result = "Página internet";
                    break;
                case "IDS_HomepageSyrovio":
                    result = "www.calvarix-light.com";
                    break;
                case "IDS_Hours":
                    result = "Hora(s)";
                    break;
                case "IDS_IlluminancemeterValue":
                    result = "Valor del medidor luminancia";
                    break;
                // Pairs with IDS_Export further down. Both are single verbs with no placeholder.
                case "IDS_Import":
                    result = "Importar";
                    break;
                case "IDS_IncandescentLamp":
                    result = "Lámpara incandescente";
                    break;
                case "IDS_Information":
                    result = "Información";
                    break;
                case "IDS_Inputs":
                    result = "Entradas";
                    break;
                case "IDS_InstalledDotNetVersions":
                    result = "Versiones .Net instaladas";
                    break;
                case "IDS_Invalid":
                    result = "Inválido";
                    break;
                case "IDS_LampFailure":
                    result = "Fallo lámpara";
                    break;
                case "IDS_LanDevicesShared":
                    result = "Equipos compartidos en LAN";
                    break;
                case "IDS_LanDevicesUsed":
                    result = "Equipos LAN utilizados";
                    break;
                // Returns the same word as IDS_M_Language. Both labels must be edited together to
                // keep them alike.
                case "IDS_Language":
                    result = "Idioma";
                    break;
                // The text is in capitals while the key is in mixed case. Matching looks only at
                // the key, so the case of the returned text has no effect on lookup.
                case "IDS_Led":
                    result = "LED";
                    break;
                case "IDS_License":
                    result = "Licencia";
                    break;
                // IDS_LightCmdManual below returns a single word, while this entry returns a full
                // phrase. The two are independent entries and share no text.
                case "IDS_LightCmdAutomatic":
                    result = "Comando luz automática";
                    break;
                case "IDS_LightCmdManual":
                    result = "Luz";
                    break;
                // The key spells "level" with a lower-case l after "Light". Matching is ordinal,
                // so a caller building "IDS_LightLevelAdditionalLight" with a capital L reaches
                // the default branch.
                case "IDS_LightlevelAdditionalLight":
                    result = "Atención: Este nivel de luz no puede conseguirse sin luz adicional";
                    break;
                case "IDS_LightLevelMeasurementError":
                    result = "Error al medir el nivel de luz";
                    break;
                case "IDS_LightLevelMeasurementFinished":
                    result = "La medición del nivel de luz ha finalizado satisfactoriamente";
                    break;
                // The key has a lower-case s in "sensor"; only that exact spelling matches.
                // IDS_L_InputLight returns the same text under its own key.
                case "IDS_Lightsensor":
                    result = "Sensor de luz";
                    break;
                case "IDS_LoadShed":
                    result = "Arrojar carga";
                    break;
                case "IDS_Maybe":
                    result = "Tal vez";
                    break;
                // Starts with a lower-case letter, unlike most entries. It is returned as written,
                // so a caller that shows it at the start of a line or title gets the lower case.
                case "IDS_MeasureGeometry":
                    result = "calibrar factor de regulación";
                    break;
                case "IDS_MeasureLightLevel":
                    result = "Definir nivel de luz";
                    break;
                case "IDS_Measurement":
                    result = "Medida";
                    break;
                case "IDS_MeasurementFinished":
                    result = "Medición finalizada";
                    break;
                case "IDS_MeasurementNotOK":
                    result = "Le medición no es satisfactoria";
                    break;
                case "IDS_MeasurementStart":
                    result = "Comenzar medición";
                    break;
                case "IDS_Minutes":
                    result = "Minuto(s)";
                    break;
                case "IDS_Mix":
                    result = "Más de un tipo de equipo";
                    break;
                case "IDS_Monday":
                    result = "Lunes";
                    break;
                case "IDS_MondayShort":
                    result = "Lu";
                    break;
                // Returns the same word as IDS_P_IdName. Each of the two labels is matched on its
                // own.
                case "IDS_Name":
                    result = "Nombre";
                    break;
                case "IDS_NameAlreadyExists":
                    result = "El nombre ya existe";
                    break;
                case "IDS_NameInvalid":
                    result = "Nombre inválido";
                    break;
                case "IDS_NewProject":
                    // The trailing space belongs to the value and is returned unchanged. Trimming
                    // it changes any text a caller appends to it.
                    result = "Nuevo Proyecto ";
                    break;
                // IDS_L_Not returns this same word, and IDS_Yes is the positive partner of this
                // entry. All three are separate labels.
                case "IDS_No":
                    result = "No";
                    break;
                case "IDS_No_Device":
                    result = "Ningún dispositivo";
                    break;
                case "IDS_NoConfigurationOnController":
                    result = "Ninguna configuración guardada en el controlador";
                    break;
                case "IDS_None":
                    result = "Ninguno";
                    break;
                case "IDS_NoSerialNumber":
                    result = "Ningún número de serie";
                    break;
                // The key spells "connected" with a lower-case c. Because matching is ordinal,
                // "IDS_NotConnected" with a capital C reaches the default branch.
                case "IDS_Notconnected":
                    result = "No conectado";
                    break;
                case "IDS_NotCreated":
                    result = "No creado";
                    break;
                case "IDS_NotUsed":
                    result = "No utilizable";
                    break;
                case "IDS_Number":
                    result = "Número";
                    break;
                // Pairs with IDS_On below. IDS_V_On returns the same text as IDS_On, but no
                // IDS_V_Off exists here, so a key built as IDS_V_Off returns the key with the flag
                // cleared.
                case "IDS_Off":
                    result = "Apagado";
                    break;
                // Pairs with IDS_Online. IDS_P_IsOnline returns the same text as IDS_Online under
                // a different key.
                case "IDS_Offline":
                    result = "Desconectado";
                    break;
                // IDS_B_Ok further down is a separate key. It differs from this one by a prefix
                // and by the case of its last letter, so each spelling resolves only through its
                // own label.
                case "IDS_OK":
                    result = "OK";
                    break;
                case "IDS_On":
                    result = "Encendido";
                    break;
                case "IDS_Online":
                    result = "En línea";
                    break;
                // Returns the same verb as IDS_M_ProjectOpen and IDS_State_Open. The three are
                // independent labels.
                case "IDS_Open":
                    result = "Abrir";
                    break;
                case "IDS_OssFileName":
                    // A file name, not prose. The exact characters matter to anyone who opens a
                    // file by this text.
                    result = "OSS Spanish.rtf";
                    break;
                case "IDS_OutputDirectory":
                    result = "Directorio Salida";
                    break;
                case "IDS_Overloaded":
                    result = "Sobrecargado";
                    break;
                // IDS_Report and IDS_LP_ReportHtml return this same word. Three keys share it, and
                // each must be kept in step by hand.
                case "IDS_Panel_Report":
                    result = "Informe";
                    break;
                case "IDS_Parameter":
                    result = "Parámetros";
                    break;
                // Returns the same word as IDS_P_AppliedPassword. IDS_P_PassWord, with a capital
                // W, is a different key that returns a different word for password. Only the exact
                // spelling of the key decides which one is returned.
                case "IDS_Password":
                    result = "Clave";
                    break;
                // Returns the same text as IDS_M_PasswordSet. The controller password entries that
                // follow each build their own phrase around the same two words rather than joining
                // this entry with other text.
                case "IDS_PasswordController":
                    result = "Clave controlador";
                    break;
                case "IDS_PasswordControllerChange":
                    result = "Cambiar clave controlador";
                    break;
                case "IDS_PasswordControllerChanged":
                    result = "Se ha cambiado la clave del controlador";
                    break;
                case "IDS_PasswordControllerDeleted":
                    result = "Se ha quitado la clave del controlador";
                    break;
                case "IDS_PasswordControllerEnter":
                    result = "Introducir clave controlador";
                    break;
                case "IDS_PasswordControllerInvalid":
                    result = "Clave controlador inválida";
                    break;
                case "IDS_PasswordControllerNewEnter":
                    result = "Introducir nueva clave controlador";
                    break;
                // Four reset entries follow: confirm here, then direct, file and request. The
                // brackets in the direct and file texts are literal and play no part in
                // formatting.
                case "IDS_PasswordControllerResetConfirm":
                    result = "Confirmar reinicio de clave controlador";
                    break;
                case "IDS_PasswordControllerResetDirect":
                    result = "Reiniciar clave controlador (directo)";
                    break;
                case "IDS_PasswordControllerResetFile":
                    result = "Reiniciar clave controlador (Fichero)";
                    break;
                case "IDS_PasswordControllerResetRequest":
                    result = "Requerir reinicio de clave controlador";
                    break;
                case "IDS_PasswordCurrent":
                    result = "Clave provisional";
                    break;
                case "IDS_PasswordNew":
                    result = "Nueva clave";
                    break;
                case "IDS_PasswordNewRepeat":
                    result = "Repetir nueva clave";
                    break;
                case "IDS_PasswordNotEqual":
                    result = "Las claves no coindicen";
                    break;
                // Paired with IDS_PasswordStateSet below. The not-set text puts "no" before the
                // verb and is otherwise the same sentence. Both are fixed and take no argument.
                case "IDS_PasswordStateNotSet":
                    result = "El controlador no está protegido con clave";
                    break;
                case "IDS_PasswordStateSet":
                    result = "El controlador está protegido con clave";
                    break;
                // The abbreviation keeps its accent and period. The period is literal text, not a
                // decimal separator, and is shown as written.
                case "IDS_PhysicalMinLevel":
                    result = "Nivel Mín. Físico";
                    break;
                case "IDS_Pirsensor":
                    result = "Sensor PIR";
                    break;
                case "IDS_PlugAndPlay":
                    // In Windows Forms controls that treat an ampersand as a mnemonic prefix, such
                    // as labels and menu items with mnemonics enabled, "&&" is shown as one "&".
                    // Where the text is drawn without that handling, both ampersands appear.
                    result = "Plug && Play";
                    break;
                case "IDS_Port":
                    result = "Puerto";
                    break;
                case "IDS_Ports":
                    result = "Puertos";
                    break;
                case "IDS_Print":
                    result = "Imprimir";
                    break;
                case "IDS_Priority":
                    result = "Prioridad";
                    break;
                case "IDS_Product":
                    result = "Producto";
                    break;
                // Returns the same text as IDS_P_GtinText. IDS_P_GtinInfo further down returns a
                // similar phrase that starts in lower case and includes an article.
                case "IDS_ProductName":
                    result = "Nombre producto";
                    break;
                case "IDS_Property":
                    result = "Propiedad";
                    break;
                case "IDS_PropertyColourTemperatureDontChange":
                    result = "Temperatura de color no ha cambiado";
                    break;
                case "IDS_PropertyLevelDontChange":
                    result = "NivelSinCambio";
                    break;
                // The four push-button entries, A to D, each return the key's letter followed by a
                // colour word, so the letter shown always matches the key. No entry exists past D,
                // so a key for E returns the key with the flag cleared.
                case "IDS_Pushbutton_A":
                    result = "A violeta";
                    break;
                case "IDS_Pushbutton_B":
                    result = "B rosa";
                    break;
                case "IDS_Pushbutton_C":
                    result = "C naranja";
                    break;
                case "IDS_Pushbutton_D":
                    result = "D blanco";
                    break;
                // IDS_L_Buttoncoupler returns a differently worded phrase for a similar idea. The
                // two keys are not linked.
                case "IDS_PushbuttonCoupler":
                    result = "Acoplador pulsadores";
                    break;
                // Returns the key's own two-letter suffix. IDS_TouchpanelTP follows the same
                // pattern. Both count as hits and leave the flag unchanged.
                case "IDS_PushbuttonPb":
                    result = "PB";
                    break;
                // IDS_P_RandomAddress is a separate key with its own text. The two do not share an
                // entry.
                case "IDS_RandomAddress":
                    result = "Dirección aleatoria";
                    break;
                case "IDS_ReferenceBallast":
                    result = "Equipo de referencia";
                    break;
                case "IDS_ReferenceBallastValueInvalid":
                    result = "Valor de referencia ECE inválido";
                    break;
                // Returns the same word as IDS_N_ActionRegulationLightList and
                // IDS_V_StartRegulation. Three labels carry one word.
                case "IDS_Regulation":
                    result = "Regulación";
                    break;
                case "IDS_RegulationActivate":
                    result = "Para activar los valores cargue la configuración";
                    break;
                // Returns the same word as IDS_P_RelayIndex. IDS_RelayInternal below adds a
                // qualifier and is a separate entry.
                case "IDS_Relay":
                    result = "Relé";
                    break;
                case "IDS_RelayInternal":
                    result = "Relé integrado";
                    break;
                // Returns the same verb as IDS_M_Remove. The two must be edited together to stay
                // alike.
                case "IDS_Remove":
                    result = "Eliminar";
                    break;
                case "IDS_Repeat":
                    result = "Repetir";
                    break;
                case "IDS_Report":
                    result = "Informe";
                    break;
                case "IDS_ReportCreate":
                    result = "Crear informe";
                    break;
                case "IDS_ReportGoToTop":
                    result = "Mover al principio";
                    break;
                case "IDS_ReportSave":
                    result = "Guardar informe";
                    break;
                case "IDS_ResetDevice":
                    result = "Reiniciar equipo";
                    break;
                case "IDS_RestartSoftware":
                    // A fragment that starts in lower case with "y". It is meant to follow other
                    // text and does not stand alone as a sentence.
                    result = "y reiniciar el programa";
                    break;
                case "IDS_RestartSoftwareLanguage":
                    result = "Reiniciar el programa para usar el idioma deseado";
                    break;
                case "IDS_RestartSoftwareRestoreLayout":
                    result = "Reiniciar el programa para visualizar el dispositivo restaurado";
                    break;
                case "IDS_Result":
                    result = "Resultado";
                    break;
                case "IDS_RGB":
                    result = "RGB";
                    break;
                case "IDS_RTC":
                    result = "Temporizador";
                    break;
                // The help text under IDS_RtcNotSupportedHelp belongs with this message. They are
                // two keys, so a dialog that shows both must look up each one.
                case "IDS_RtcNotSupported":
                    result = "Temporizador no soportado";
                    break;
                case "IDS_RtcNotSupportedHelp":
                    result = "Usar DALI PRO CONT-4 RTC o eliminar temporizador de la configuración";
                    break;
                // Returns the same word as IDS_Time. IDS_P_Time and IDS_L_RtcTime return other
                // words for time, so the four keys do not share one text.
                case "IDS_RtcTime":
                    result = "Tiempo";
                    break;
                case "IDS_Saturday":
                    result = "Sabado";
                    break;
                case "IDS_SaturdayShort":
                    result = "Sa";
                    break;
                case "IDS_Scene":
                    result = "Escena";
                    break;
                // The scene keys are zero-padded to two digits while the text is not, so
                // IDS_Scene_01 shows "Escena 1". A key built as "IDS_Scene_1" finds nothing, and
                // only 01 to 05 exist.
                case "IDS_Scene_01":
                    result = "Escena 1";
                    break;
                case "IDS_Scene_02":
                    result = "Escena 2";
                    break;
                case "IDS_Scene_03":
                    result = "Escena 3";
                    break;
                case "IDS_Scene_04":
                    result = "Escena 4";
                    break;
                case "IDS_Scene_05":
                    result = "Escena 5";
                    break;
                case "IDS_Scenes":
                    result = "Escenas";
                    break;
                case "IDS_SceneStepping":
                    result = "Abrir siguiente escena";
                    break;
                case "IDS_SearchBallasts":
                    result = "Buscar ECE";
                    break;
                case "IDS_SearchCanceled":
                    result = "Búsqueda cancelada";
                    break;
                case "IDS_SearchCouplers":
                    result = "Buscar acopladores";
                    break;
                case "IDS_Seconds":
                    result = "Segundo(s)";
                    break;
                case "IDS_Selected":
                    result = "Seleccionado";
                    break;
                case "IDS_Send":
                    result = "Enviar";
                    break;
                case "IDS_SendFirmwareToDevice":
                    result = "Enviar Firmware al dispositivo";
                    break;
                case "IDS_Sensor":
                    result = "Sensor";
                    break;
                case "IDS_SensorAverageValue":
                    result = "Valor promedio del sensor";
                    break;
                // Returns the same text as IDS_L_SensorCoupler. Each of the two keys is matched
                // separately.
                case "IDS_SensorCoupler":
                    result = "Acoplador sensor";
                    break;
                case "IDS_SensorLevelDifferenceInsufficient":
                    result = "Insuficiente carga del nivel de luz en el sensor";
                    break;
                // IDS_P_SensorValue returns a different wording for the sensor value. The entries
                // are independent.
                case "IDS_SensorMeasurementValue":
                    result = "Valor sensor";
                    break;
                case "IDS_Sensors":
                    result = "Sensores";
                    break;
                case "IDS_SensorValueInvalid":
                    result = "Inválido valor sensor";
                    break;
                case "IDS_Sequence":
                    result = "Secuencia";
                    break;
                // Returns the same word as IDS_N_ActionSequenzer, IDS_T_ActionSequenzer and
                // IDS_P_VisibleSequencer. Keys with both spellings of the stem exist, and each
                // resolves only through its own exact label.
                case "IDS_Sequencer":
                    result = "Secuenciador";
                    break;
                // IDS_SerialNumber below and IDS_P_SerialNumber return this same text. Three keys
                // map to one phrase.
                case "IDS_Serial":
                    result = "Número de serie";
                    break;
                case "IDS_SerialNumber":
                    result = "Número de serie";
                    break;
                case "IDS_ServiceMode":
                    result = "Modo servicio";
                    break;
                case "IDS_SettlingTime":
                    // The unit in brackets is text only: milliseconds here and [Te] in the next
                    // entry. Nothing here converts between them.
                    result = "Delta [ms]";
                    break;
                case "IDS_SettlingTimeTe":
                    result = "Delta [Te]";
                    break;
                // The key spells "address" with a lower-case a. IDS_P_ShortAddress is a different
                // key, with a capital A and its own text.
                case "IDS_Shortaddress":
                    result = "Dirección corta";
                    break;
                case "IDS_ShortCircuit":
                    result = "Cortocircuito";
                    break;
                // The unit in brackets is literal. No number is formatted into this label, so a
                // size shown next to it has to come from other text.
                case "IDS_SizeBytes":
                    result = "Tamaño (Bytes)";
                    break;
                // The text equals the key's last word. It still counts as a hit, so the flag is
                // left unchanged.
                case "IDS_Slider":
                    result = "Slider";
                    break;
                case "IDS_Start":
                    result = "Iniciar";
                    break;
                // IDS_B_StartUpdate returns a longer form of this phrase with an article. The two
                // keys are separate.
                case "IDS_StartUpdate":
                    result = "Iniciar actualización";
                    break;
                // IDS_Status and IDS_T_State return this same word, so three keys share it.
                case "IDS_State":
                    result = "Estado";
                    break;
                case "IDS_State_Closed":
                    result = "Cerrado";
                    break;
                case "IDS_State_Open":
                    result = "Abrir";
                    break;
                case "IDS_StateCurrent":
                    result = "Estado actual";
                    break;
                case "IDS_Status":
                    result = "Estado";
                    break;
                // Returns the same text as IDS_L_NotAvailable. The two are independent labels.
                case "IDS_Status_NotAvailable":
                    result = "No disponible";
                    break;
                // Returns the same word as IDS_L_Steps.
                case "IDS_Steps":
                    result = "Pasos";
                    break;
                // Returns the same verb as IDS_B_Stop. IDS_L_Stop, IDS_V_Stop and IDS_WizardStop
                // share a different verb for stop. A caller gets one word or the other depending
                // on the key.
                case "IDS_Stop":
                    result = "Parar";
                    break;
                case "IDS_StoreLightLevel":
                    result = "Guardar nivel luz";
                    break;
                case "IDS_Success":
                    result = "Éxito";
                    break;
                case "IDS_Sunday":
                    result = "Domingo";
                    break;
                case "IDS_SundayShort":
                    result = "Do";
                    break;
                // Returns the same word as IDS_N_CouplerSwitch and IDS_N_ActionSwitchLightList.
                case "IDS_Switch":
                    result = "Interruptor";
                    break;
                case "IDS_SwitchedOffDaliPorts":
                    result = "Apagados todos los puertos DALI";
                    break;
                case "IDS_SwitchOffDevice":
                    result = "Desconectar el USB y quitar de la red eléctrica. Esperar unos segundos y encender de nuevo.";
                    break;
                // Returns the same word as IDS_V_Toggle and IDS_L_Change. Three keys map to one
                // word.
                case "IDS_SwitchToggle":
                    result = "Cambio";
                    break;
                case "IDS_Thursday":
                    result = "Jueves";
                    break;
                case "IDS_ThursdayShort":
                    result = "Ju";
                    break;
                case "IDS_Time":
                    result = "Tiempo";
                    break;
                case "IDS_TimeStart":
                    result = "Hora inicio";
                    break;
                // Shown as a unit hint and not language text. This method neither parses nor
                // formats times.
                case "IDS_TimeStartUnit":
                    result = "hh:mm";
                    break;
                // Returns the same word as IDS_P_Title. IDS_P_TitleFull and the other title keys
                // each carry their own phrase.
                case "IDS_Title":
                    result = "Título";
                    break;
                case "IDS_TouchpanelTP":
                    result = "TP";
                    break;
                case "IDS_Tuesday":
                    result = "Martes";
                    break;
                case "IDS_TuesdayShort":
                    result = "Ma";
                    break;
                // Returns the same word as IDS_P_Type.
                case "IDS_Type":
                    result = "Tipo";
                    break;
                case "IDS_Unknown":
                    result = "Desconocido";
                    break;
                case "IDS_Up":
                    result = "Arriba";
                    break;
                case "IDS_Update":
                    result = "Actualización";
                    break;
                case "IDS_UpdateFile_Directory":
                    result = "Directorio del fichero de actualización del Firmware";
                    break;
                case "IDS_UpdateFile_Open":
                    result = "Abrir archivo para actualizar el Firmware";
                    break;
                // IDS_M_Upload returns a different phrase for a similar action. The two keys are
                // separate entries.
                case "IDS_Upload":
                    result = "Cargar configuración";
                    break;
                case "IDS_UploadCanceled":
                    result = "Actualización cancelada";
                    break;
                case "IDS_Usage":
                    result = "Uso";
                    break;
                case "IDS_UserName":
                    result = "Nombre usuario";
                    break;
                // Returns the same word as IDS_L_Value and IDS_P_Value.
                case "IDS_Value":
                    result = "Valor";
                    break;
                case "IDS_Values":
                    result = "Valores";
                    break;
                case "IDS_Version":
                    result = "Versión";
                    break;
                // The four IDS_VersionBeta keys, 1 to 4, each hold one sentence. Nothing here
                // joins them, so a caller that shows all four must fetch each key and supply any
                // separators between them.
                case "IDS_VersionBeta1":
                    result = "Esta es una versión Beta!";
                    break;
                case "IDS_VersionBeta2":
                    result = "Utilización bajo su responsabilidad!";
                    break;
                case "IDS_VersionBeta3":
                    result = "No está permitida la distribución de este software!";
                    break;
                case "IDS_VersionBeta4":
                    result = "Sin garantía ni derechos de servicio por utilizar esta versión !";
                    break;
                case "IDS_VersionBetaExpired":
                    // The placeholder has no format specifier. If a DateTime is passed,
                    // String.Format writes it in the current culture's default date and time form,
                    // not in a Spanish form fixed here.
                    result = "Esta versión ha caducado desde {0}!";
                    break;
                case "IDS_VersionFirmware":
                    result = "Versión del Firmware";
                    break;
                case "IDS_VersionMajor":
                    result = "Versión principal";
                    break;
                case "IDS_VersionMinor":
                    result = "Versión inferior";
                    break;
                case "IDS_VersionSoftware":
                    result = "Versión del software";
                    break;
                case "IDS_Warning":
                    result = "Advertencia";
                    break;
                case "IDS_Warning_SystemFailureLevelGlobalChanged":
                    result = "Cuidado al cambiar el nivel de fallo del sistema en las instalaciones de emergencia";
                    break;
                case "IDS_Wednesday":
                    result = "Miércoles";
                    break;
                case "IDS_WednesdayShort":
                    result = "Mi";
                    break;
                case "IDS_WindowsVersion":
                    result = "Sistema operativo";
                    break;
                case "IDS_Yes":
                    result = "Si";
                    break;
                case "IDS_Zone":
                    result = "Zona";
                    break;
                // Returns the same word as IDS_P_Regions.
                case "IDS_Zones":
                    result = "Zonas";
                    break;
                case "IDS_AddressFilter":
                    result = "Filtro de direcciones";
                    break;
                case "IDS_ArcPwrCtrlCmd":
                    result = "Comandos de control de potencia del arco";
                    break;
                case "IDS_Available":
                    result = "Disponible";
                    break;
                // IDS_P_BroadcastPort builds a longer phrase around the same noun. The two are
                // separate entries.
                case "IDS_Broadcast":
                    result = "Transmisión";
                    break;
                case "IDS_Clear":
                    result = "Claro";
                    break;
                case "IDS_Columns":
                    result = "Columnas";
                    break;
                case "IDS_CommandFilter":
                    result = "Filtro de comando";
                    break;
                case "IDS_ConfigCmd":
                    result = "Comandos de configuración";
                    break;
                case "IDS_ControlCmd":
                    result = "Comandos de control";
                    break;
                case "IDS_ControlDeviceCmd":
                    result = "Controlar los comandos del dispositivo";
                    break;
                case "IDS_ControlGearCmd":
                    result = "Mandos de los auxiliares eléctricos";
                    break;
                case "IDS_DeviceTypeCmd":
                    result = "Comandos de tipo de dispositivo";
                    break;
                case "IDS_EventCmd":
                    result = "Comandos de eventos";
                    break;
                case "IDS_ExchangeCmd":
                    result = "Comandos de intercambio de datos";
                    break;
                // The counterpart of IDS_Import. Both are single verbs.
                case "IDS_Export":
                    result = "Exportar";
                    break;
                case "IDS_FileCouldNotBeOpened":
                    // {0} takes a file name. String.Format parses only the format text, so a name
                    // containing braces needs no escaping as an argument.
                    result = "No se pudo abrir el archivo {0}";
                    break;
                case "IDS_FileName":
                    result = "Nombre del archivo";
                    break;
                // The three trailing periods are literal characters, not a single ellipsis
                // character. They are returned as written.
                case "IDS_FileOpen":
                    result = "Abrir documento...";
                    break;
                // Starts with a lower-case letter. It is returned as written, with no
                // capitalisation added.
                case "IDS_FileSpy":
                    result = "análisis de archivo";
                    break;
                // Returns the same verb as IDS_L_Filter.
                case "IDS_Filter":
                    result = "Filtrar";
                    break;
                // Differs from IDS_None only in letter case. With ordinal matching these are two
                // separate keys, each with its own entry.
                case "IDS_none":
                    result = "Ninguno";
                    break;
                case "IDS_OnlineSpy":
                    result = "Vista en vivo";
                    break;
                case "IDS_SyrovioCmd":
                    result = "Comandos específicos de SYROVIO";
                    break;
                case "IDS_SyrovioCouplerCmd":
                    result = "Comandos del acoplador de SYROVIO";
                    break;
                // Pairs with IDS_PageUp below and with the step-of-ten keys further on. All four
                // are fixed labels with no placeholder.
                case "IDS_PageDown":
                    result = "Página abajo";
                    break;
                case "IDS_PageUp":
                    result = "Página arriba";
                    break;
                // Starts with a lower-case letter; the text is shown exactly as written.
                case "IDS_Path":
                    result = "camino";
                    break;
                case "IDS_Play":
                    result = "Tocar";
                    break;
                case "IDS_QueryCmd":
                    result = "Comandos de consulta";
                    break;
                case "IDS_Record":
                    result = "Registro";
                    break;
                case "IDS_RecorderRunning":
                    result = "grabación";
                    break;
                case "IDS_RecordOptions":
                    result = "Opciones de grabadora";
                    break;
                // The trailing period is part of the value, so text appended to it by a caller
                // comes after the period.
                case "IDS_Special":
                    result = "Dirección especial.";
                    break;
                case "IDS_SpecialCmd":
                    result = "Comandos especiales";
                    break;
                case "IDS_Spy":
                    result = "Espía DALI";
                    break;
                case "IDS_SpyFilterHasNoMatches":
                    result = "El filtro espía no tiene coincidencias";
                    break;
                case "IDS_SpyOptions":
                    result = "Opciones de espía";
                    break;
                // Returns the same verb as IDS_L_Stop and IDS_V_Stop.
                case "IDS_WizardStop":
                    result = "Detener";
                    break;
                case "IDS_PortFilter":
                    result = "Filtro de puerto";
                    break;
                case "IDS_N_Dali":
                    result = "DALI";
                    break;
                case "IDS_N_Couplers":
                    result = "Acoplador";
                    break;
                case "IDS_N_ViewInputs":
                    result = "Vista: entradas individuales";
                    break;
                case "IDS_N_ViewDevices":
                    result = "Ver: Dispositivo";
                    break;
                case "IDS_N_SingleGears":
                    result = "Lastre único";
                    break;
                case "IDS_N_BLGroup":
                    result = "Grupo";
                    break;
                case "IDS_N_CouplerButton":
                    result = "Botón";
                    break;
                case "IDS_N_CouplerSwitch":
                    result = "Interruptor";
                    break;
                // Four UDP sender labels start here: button, switch, PIR and light level.
                // IDS_N_UdpSenderSensorValue further down adds a fifth. Each is a separate key.
                case "IDS_N_UdpSenderButton":
                    result = "Botón de conexión";
                    break;
                case "IDS_N_UdpSenderSwitch":
                    result = "Usar interruptor";
                    break;
                case "IDS_N_UdpSenderPir":
                    result = "Sensor de conexión a presencia";
                    break;
                case "IDS_N_UdpSenderLightLevel":
                    result = "Monitor de nivel de luz";
                    break;
                // Returns the same phrase as IDS_C_PirLightOn, IDS_N_ActionPirRelay and
                // IDS_C_MovementDetection. Four keys map to one phrase.
                case "IDS_N_ActionPirGear":
                    result = "Detección de movimiento";
                    break;
                case "IDS_N_ActionImpulsGear":
                    result = "Cambiar el nivel de luz";
                    break;
                case "IDS_N_ActionEncoderGear":
                    result = "Función de codificador";
                    break;
                case "IDS_N_ActionSequenzer":
                    result = "Secuenciador";
                    break;
                case "IDS_N_ActionImpulsRelay":
                    result = "Función de relé";
                    break;
                case "IDS_N_ActionSwitchRelay":
                    result = "Relé de conmutación";
                    break;
                // Returns the same phrase as IDS_N_ActionImpulsSequencerManager below and
                // IDS_N_ActionSwitchSequencerManager further down. Three labels share this text.
                case "IDS_N_ActionButtonSequencerManager":
                    result = "Control de secuencia";
                    break;
                case "IDS_N_ActionImpulsSequencerManager":
                    result = "Control de secuencia";
                    break;
                case "IDS_N_ActionButtonLightList":
                    result = "Botón";
                    break;
                case "IDS_N_ActionSwitchLightList":
                    result = "Interruptor";
                    break;
                case "IDS_N_ActionRegulationLightList":
                    result = "Regulación";
                    break;
                case "IDS_N_ActionTwilightConditionLightList":
                    result = "Condición crepuscular";
                    break;
                case "IDS_N_ActionKnxLightList":
                    result = "Función KNX";
                    break;
                // The slider entries that follow each have a twin elsewhere in the table: the
                // level slider text matches IDS_L_InputSliderLevel, and the tunable white slider
                // text matches IDS_L_InputSliderTunableWhite.
                case "IDS_N_ActionSliderLightList":
                    result = "Deslizador";
                    break;
                case "IDS_N_ActionSliderLevelLightList":
                    result = "Nivel del control deslizante";
                    break;
                case "IDS_N_ActionSliderMiredLightList":
                    result = "Slider tunable blanco";
                    break;
                case "IDS_N_ActionSliderRgbLightList":
                    result = "Control deslizante RGB";
                    break;
                // Returns the same text as IDS_L_LeadingLevel.
                case "IDS_N_ActionLeadingLevelLightList":
                    result = "Luz maestra";
                    break;
                // Returns the same text as IDS_N_ActionFailureLightList further down.
                case "IDS_N_ActionFailureRelay":
                    result = "Manejador de fallas";
                    break;
                case "IDS_N_ActionMapping":
                    result = "Mapeo de acciones";
                    break;
                case "IDS_N_InputDevice":
                    result = "Equipo";
                    break;
                case "IDS_N_OutputDevice":
                    result = "Equipo";
                    break;
                case "IDS_N_ActionDevice":
                    result = "Control";
                    break;
                // The L-IN suffix is literal. IDS_T_InputUdpPir returns the same text as this
                // entry, and IDS_T_InputUdpLevel the same as IDS_T_ComTypeSliderLevel below.
                case "IDS_T_ComTypePresence":
                    result = "Movimiento L-IN";
                    break;
                case "IDS_T_ComTypeEncoder":
                    result = "Codificador L-IN";
                    break;
                case "IDS_T_ComTypeSliderLevel":
                    result = "Nivel L-IN";
                    break;
                case "IDS_T_ComTypeSliderMired":
                    result = "Blanco sintonizable neto";
                    break;
                case "IDS_T_ComTypeSliderRgb":
                    result = "RGB neto";
                    break;
                case "IDS_T_OutputUdpButton":
                    result = "Botón L-OUT";
                    break;
                case "IDS_T_OutputUdpSwitch":
                    result = "Interruptor L-OUT";
                    break;
                case "IDS_T_OutputUdpPir":
                    result = "Movimiento L-OUT";
                    break;
                case "IDS_T_OutputUdpLevel":
                    result = "Monitor de luz L-OUT";
                    break;
                case "IDS_T_BallastColourMix":
                    result = "Blanco Sintonizable";
                    break;
                case "IDS_T_GroupMix":
                    result = "Sintonizable Blanco";
                    break;
                case "IDS_T_GroupMixRgb":
                    result = "RGB";
                    break;
                case "IDS_T_ActionSequenzer":
                    result = "Secuenciador";
                    break;
                case "IDS_T_KnxInput":
                    result = "Botón de entrada KNX";
                    break;
                // Returns the same word as IDS_Data.
                case "IDS_C_Default":
                    result = "Datos";
                    break;
                case "IDS_C_Extended":
                    result = "Extendido";
                    break;
                case "IDS_C_Visibility":
                    result = "Visibilidad";
                    break;
                case "IDS_C_RealDevice":
                    result = "Equipo";
                    break;
                case "IDS_C_RealDeviceColour":
                    result = "Dispositivo de color";
                    break;
                case "IDS_C_VirtualDevice":
                    result = "Dispositivo virtual";
                    break;
                case "IDS_C_GearProperties":
                    result = "Propiedades del engranaje";
                    break;
                case "IDS_C_PirLightOn":
                    result = "Detección de movimiento";
                    break;
                // Only steps 1 and 2 exist, so a key built for step 3 returns the key with the
                // flag cleared.
                case "IDS_C_Step1":
                    result = "Paso 1";
                    break;
                case "IDS_C_Step2":
                    result = "Paso 2";
                    break;
                // Returns the same text as IDS_L_LightOff.
                case "IDS_C_PirLightOff":
                    result = "Luz apagada";
                    break;
                // Returns the same verb as IDS_P_SwitchOn. Likewise IDS_C_SwitchOff below matches
                // IDS_P_SwitchOff.
                case "IDS_C_SwitchOn":
                    result = "Encender";
                    break;
                case "IDS_C_SwitchOff":
                    result = "Apagar";
                    break;
                // The digit in the text is literal and is not formatted in. The key carries the
                // same number.
                case "IDS_C_4BitDimming":
                    result = "Atenuación de 4 bits";
                    break;
                case "IDS_P_Title":
                    result = "Título";
                    break;
                case "IDS_P_TitleFull":
                    result = "Título completo";
                    break;
                case "IDS_P_ShortAddress":
                    result = "Kurzadresse";
                    break;
                case "IDS_P_RandomAddress":
                    result = "Randomadresse";
                    break;
                case "IDS_P_Changed":
                    result = "Cambió";
                    break;
                // Returns the same text as IDS_FileName.
                case "IDS_P_FileName":
                    result = "Nombre del archivo";
                    break;
                // One of many IDS_P_Visible keys, each returning a feature name. Others follow
                // further down, including LanNet, TunableWhite, Rgb, Rgbw, Swarm, ValuableData,
                // Maintenance, OfflineAddressing, Area, FastMapping, PresetConfig and CouplerTree.
                // Each resolves only through its own label.
                case "IDS_P_VisibleLan":
                    result = "Aplicación para smartphone";
                    break;
                case "IDS_P_VisibleKnx":
                    result = "Funcionalidad KNX";
                    break;
                case "IDS_P_VisibleRtc":
                    result = "Funcionalidad de temporizador";
                    break;
                case "IDS_P_VisibleSequencer":
                    result = "Secuenciador";
                    break;
                case "IDS_P_VisibleDivider":
                    result = "Separador de zonas";
                    break;
                case "IDS_P_Index":
                    result = "Índice";
                    break;
                case "IDS_P_EnergySaveRelay":
                    result = "Relé de ahorro de energía";
                    break;
                case "IDS_P_LevelSysFailure":
                    result = "Nivel de falla del sistema";
                    break;
                case "IDS_P_LevelPowerOn":
                    result = "Nivel de encendido";
                    break;
                case "IDS_P_PowerOnBehaviour":
                    result = "Encender el comportamiento";
                    break;
                case "IDS_P_SysFailureBehaviour":
                    result = "Comportamiento de falla del sistema";
                    break;
                case "IDS_P_OffsetGroup":
                    result = "Grupo de compensación";
                    break;
                case "IDS_P_OffsetValue":
                    result = "Compensar";
                    break;
                case "IDS_P_OffsetDynamic":
                    result = "Dinámica";
                    break;
                case "IDS_P_RelayIndex":
                    result = "Relé";
                    break;
                case "IDS_P_LevelMonitor":
                    result = "Monitor de nivel";
                    break;
                case "IDS_P_SupportDeviceType7":
                    result = "Cambiar";
                    break;
                case "IDS_P_Gtin":
                    result = "GTIN";
                    break;
                case "IDS_P_GtinText":
                    result = "Nombre producto";
                    break;
                case "IDS_P_SerialNumber":
                    result = "Número de serie";
                    break;
                case "IDS_P_FirmwareVersion":
                    result = "Versión de firmware";
                    break;
                case "IDS_P_DaliVersion":
                    result = "Versión DALI";
                    break;
                case "IDS_P_DeviceType":
                    result = "Tipo de dispositivo";
                    break;
                // Returns the same text as IDS_P_IpAddress and IDS_L_IpAddress. The key here has
                // no IP in its name, but its text does.
                case "IDS_P_Address":
                    result = "Dirección IP";
                    break;
                case "IDS_P_Existing":
                    result = "Existe";
                    break;
                // Returns the same word as IDS_V_PirEnabled and IDS_V_Enabled.
                case "IDS_P_Activated":
                    result = "Activado";
                    break;
                // Short, double and long press each have an enabled entry here and an action entry
                // below. The texts share the words for short, double and long, so the two groups
                // line up.
                case "IDS_P_ShortPressEnabled":
                    result = "Empuje corto habilitado";
                    break;
                case "IDS_P_DoublePressEnabled":
                    result = "Doble empuje habilitado";
                    break;
                case "IDS_P_LongPressEnabled":
                    result = "Empuje largo habilitado";
                    break;
                case "IDS_P_Id":
                    result = "ID";
                    break;
                case "IDS_P_IdName":
                    result = "Nombre";
                    break;
                case "IDS_P_MasterGear":
                    result = "Master Gear";
                    break;
                case "IDS_P_FadeTime":
                    result = "Tiempo de desvanecimiento";
                    break;
                case "IDS_P_FadeTimeLightOff":
                    result = "Desaparecer tiempo tras presencia";
                    break;
                case "IDS_P_ShortAction":
                    result = "Empuje corto";
                    break;
                case "IDS_P_LongAction":
                    result = "Empuje largo";
                    break;
                case "IDS_P_DoubleAction":
                    result = "Doble empuje";
                    break;
                // Returns the same word as IDS_V_ByLevel.
                case "IDS_P_Level":
                    result = "Nivel";
                    break;
                // Returns the same word as IDS_P_ColorId and IDS_P_Rgb. Keys spelled Color and
                // Colour are different strings to the switch.
                case "IDS_P_Color":
                    result = "Color";
                    break;
                // Returns the same text as IDS_P_OemColourTemperature and
                // IDS_P_PmdColorTemperature. IDS_ColourTemperature has a different article in its
                // text.
                case "IDS_P_ColorTemperature":
                    result = "Temperatura del color";
                    break;
                case "IDS_P_ColorTemperatureRange":
                    result = "Rango de temperatura de color";
                    break;
                case "IDS_P_Intensity":
                    result = "Salida de luz";
                    break;
                case "IDS_P_ColorId":
                    result = "Color";
                    break;
                case "IDS_P_Scene":
                    result = "Escena";
                    break;
                case "IDS_P_Scale":
                    result = "Bajando a";
                    break;
                case "IDS_P_PirTimerDisabled":
                    result = "Temporizador pir deshabilitado";
                    break;
                case "IDS_P_PirLightIgnore":
                    result = "La detección de movimiento puede cambiar la luz";
                    break;
                case "IDS_P_PirConnection":
                    result = "Detección de movimiento después de que se apague la luz";
                    break;
                case "IDS_P_SupportFedback":
                    result = "Habilitar monitor";
                    break;
                case "IDS_P_SupportLock":
                    result = "Activar bloqueo";
                    break;
                // Returns the same word as IDS_P_Mode.
                case "IDS_P_PirMode":
                    result = "Modo";
                    break;
                case "IDS_P_ScaleLimitEnableStep":
                    result = "Nivel límite";
                    break;
                case "IDS_P_ScaleLimitStep":
                    result = "Límite";
                    break;
                case "IDS_P_SwitchMode":
                    result = "Modo interruptor";
                    break;
                case "IDS_P_SwitchOn":
                    result = "Encender";
                    break;
                case "IDS_P_LevelOn":
                    result = "Nivel en";
                    break;
                case "IDS_P_SwitchOff":
                    result = "Apagar";
                    break;
                case "IDS_P_LevelOff":
                    result = "Estabilizarse";
                    break;
                case "IDS_P_LevelMin":
                    result = "Nivel min";
                    break;
                case "IDS_P_LevelMax":
                    result = "Máximo nivel";
                    break;
                // As with ShowLevelPercent, the text is the key's last word, and the flag reports
                // a match.
                case "IDS_P_MiredMin":
                    result = "MiredMin";
                    break;
                case "IDS_P_MiredMax":
                    result = "MiredMax";
                    break;
                // Returns the same word as IDS_P_Action below and IDS_L_DeviceToAction.
                case "IDS_P_FailureOn":
                    result = "Acción";
                    break;
                case "IDS_P_Action":
                    result = "Acción";
                    break;
                case "IDS_P_TimeDelayStep":
                    result = "Tiempo de retardo";
                    break;
                case "IDS_P_Invert":
                    result = "Invertir";
                    break;
                // Returns the same word as IDS_L_Effect.
                case "IDS_P_EffectEnable":
                    result = "Efecto";
                    break;
                case "IDS_P_OnlyInTwilight":
                    result = "Solo en el crepúsculo";
                    break;
                case "IDS_P_EnableDimming":
                    result = "Función de atenuación";
                    break;
                case "IDS_P_GeometryFactor":
                    result = "Factor de geometría";
                    break;
                case "IDS_P_Tolerance":
                    result = "Tolerancia";
                    break;
                // IDS_P_LightCanGoOff, IDS_P_LightCanBeOff and IDS_P_LightCanStayOff carry related
                // but differently worded texts. None is built from this one.
                case "IDS_P_LightOffEnabled":
                    result = "La luz puede apagarse";
                    break;
                case "IDS_P_ReferenceSensorValue":
                    result = "Valor del sensor de referencia";
                    break;
                case "IDS_P_ReferenceBallastLevel":
                    result = "Valor de marcha de referencia";
                    break;
                case "IDS_P_Loop":
                    result = "Círculo";
                    break;
                case "IDS_P_TimeAction":
                    result = "Tiempo en la secuenciación";
                    break;
                case "IDS_P_TimeDelay":
                    result = "Demora";
                    break;
                case "IDS_P_OutputTitle":
                    result = "Equipo";
                    break;
                case "IDS_P_SequencerTitle":
                    result = "Título del secuenciador";
                    break;
                // Returns the same word as IDS_Comment.
                case "IDS_P_Comment":
                    result = "Comentario";
                    break;
                case "IDS_P_Intervall":
                    result = "Compruebe Intervall";
                    break;
                // Mired is 1,000,000 divided by the colour temperature in kelvin, so the smallest
                // mired value is the highest colour temperature. For example, 153 mired is about
                // 6,536 K and 370 mired about 2,703 K. That is why the minimum-mired key is shown
                // as the maximum colour temperature.
                case "IDS_P_MinMired":
                    result = "Temperatura de color máxima";
                    break;
                // The inverse of the entry above: the largest mired value is the lowest colour
                // temperature, so 370 mired (about 2,703 K) is the warm end.
                case "IDS_P_MaxMired":
                    result = "Temperatura de color mínima";
                    break;
                case "IDS_P_Regions":
                    result = "Zonas";
                    break;
                case "IDS_P_UsePanel":
                    result = "Utilizable en Smartphone";
                    break;
                case "IDS_P_UseDaliUnit":
                    result = "Utilizable en Professional";
                    break;
                // Returns the same text as IDS_L_UserProfil.
                case "IDS_P_AppLanAccessDataText":
                    result = "Perfil del usuario";
                    break;
                case "IDS_P_Label":
                    result = "Etiqueta";
                    break;
                // IDS_P_WeekMaskOn and IDS_P_WeekMaskOff further down add a state after a dash.
                // This entry has no state.
                case "IDS_P_WeekMask":
                    result = "Días semana";
                    break;
                case "IDS_P_Time":
                    result = "Hora";
                    break;
                // Returns the same text as IDS_V_Trim.
                case "IDS_P_ChangeSpeed":
                    result = "Cambiar velocidad";
                    break;
                case "IDS_P_ComType":
                    result = "Tipo de dispositivo";
                    break;
                // Returns the same word as IDS_P_User.
                case "IDS_P_AccessFlag":
                    result = "Usuario";
                    break;
                case "IDS_P_PassWord":
                    result = "Contraseña";
                    break;
                case "IDS_P_Obsolete":
                    result = "Obsoleto";
                    break;
                // Returns the same verb as IDS_V_Disabled, IDS_V_Disable and IDS_Disabled. Four
                // keys share it.
                case "IDS_V_Nothing":
                    result = "Desactivar";
                    break;
                case "IDS_V_GoToLevel":
                    result = "Ir al nivel";
                    break;
                case "IDS_V_GoToLastLevel":
                    result = "Ir al último nivel";
                    break;
                case "IDS_V_GoToScene":
                    result = "Ir a la escena";
                    break;
                case "IDS_V_Scale":
                    result = "Encapotado";
                    break;
                case "IDS_V_StartRegulation":
                    result = "Regulación";
                    break;
                case "IDS_V_StartRegulationScaled":
                    result = "Regulación escalada";
                    break;
                case "IDS_V_Toggle":
                    result = "Cambio";
                    break;
                case "IDS_V_ToggleLevel":
                    result = "Alternar (nivel)";
                    break;
                case "IDS_V_ToggleLastLevel":
                    result = "Alternar (último nivel)";
                    break;
                case "IDS_V_ToggleScene":
                    result = "Alternar (escena)";
                    break;
                case "IDS_V_Dimming":
                    result = "Atenuación";
                    break;
                case "IDS_V_DimmingUp":
                    result = "Atenuando";
                    break;
                case "IDS_V_DimmingDown":
                    result = "Atenuación";
                    break;
                case "IDS_V_ChangeMired":
                    result = "Cambiar la temperatura del color";
                    break;
                case "IDS_V_ChangeRgb":
                    result = "Cambiar color";
                    break;
                // Six mode labels start here: full and half automatic, each alone and with one or
                // two reductions. The number of reductions is written as a word in the text, not
                // passed in.
                case "IDS_V_FullAutomatic":
                    result = "Completamente automático";
                    break;
                case "IDS_V_FullAutomaticOneReduction":
                    result = "Totalmente automático, una reducción";
                    break;
                case "IDS_V_FullAutomaticTwoReduction":
                    result = "Totalmente automático, dos reducciones";
                    break;
                case "IDS_V_HalfAutomatic":
                    result = "Semiautomático";
                    break;
                case "IDS_V_HalfAutomaticOneReduction":
                    result = "Semiautomático, una reducción";
                    break;
                case "IDS_V_HalfAutomaticTwoReduction":
                    result = "Semiautomático, dos reducciones";
                    break;
                case "IDS_V_StoreScene":
                    result = "Escena de la tienda";
                    break;
                case "IDS_V_StoreSetpoint":
                    result = "Almacenar punto de ajuste";
                    break;
                case "IDS_V_PirDisabled":
                    result = "Obstruido";
                    break;
                case "IDS_V_PirEnabled30s":
                    result = "Activado después de 30 s";
                    break;
                case "IDS_V_PirEnabled":
                    result = "Activado";
                    break;
                // Returns the same verb as IDS_P_SupportDeviceType7 and IDS_L_KnxSwitch.
                case "IDS_V_Switch":
                    result = "Cambiar";
                    break;
                // Returns the same verb as IDS_B_Blink.
                case "IDS_V_Blink":
                    result = "Parpadear";
                    break;
                case "IDS_V_ToggleMode":
                    result = "Interruptor de palanca";
                    break;
                case "IDS_V_SerialMode":
                    result = "Conexión serial";
                    break;
                case "IDS_V_ParallelMode":
                    result = "Coneccion paralela";
                    break;
                case "IDS_V_Normal":
                    result = "Normal";
                    break;
                case "IDS_V_GoToColourTemperature":
                    result = "Ir a temperatura de color";
                    break;
                case "IDS_V_DimmingMired":
                    result = "Cambiar color";
                    break;
                case "IDS_V_DimmingMiredUp":
                    result = "Más frío";
                    break;
                case "IDS_V_DimmingMiredDown":
                    result = "Más cálido";
                    break;
                // Red, green and blue each have a change entry, an Up entry and a Down entry, nine
                // in all. A key for any of them is the channel name followed by nothing, Up or
                // Down.
                case "IDS_V_DimmingRed":
                    result = "Cambiar rojo";
                    break;
                case "IDS_V_DimmingRedUp":
                    result = "Aumento de rojo";
                    break;
                case "IDS_V_DimmingRedDown":
                    result = "Disminución de rojo";
                    break;
                case "IDS_V_DimmingGreen":
                    result = "Cambiar de verde";
                    break;
                case "IDS_V_DimmingGreenUp":
                    result = "Aumento verde";
                    break;
                case "IDS_V_DimmingGreenDown":
                    result = "Disminución verde";
                    break;
                case "IDS_V_DimmingBlue":
                    result = "Cambiar azul";
                    break;
                case "IDS_V_DimmingBlueUp":
                    result = "Aumento de azul";
                    break;
                case "IDS_V_DimmingBlueDown":
                    result = "Disminución azul";
                    break;
                case "IDS_V_DimmingRgbCircle":
                    result = "Círculo RGB";
                    break;
                case "IDS_V_RelayOff":
                    result = "Relé apagado";
                    break;
                case "IDS_V_RelayOn":
                    result = "Retransmitir en";
                    break;
                case "IDS_V_RelayToggle":
                    result = "Alternar relé";
                    break;
                // The key has a capital S. Only this exact spelling matches, and
                // IDS_V_RestartEffect further down is a separate key.
                case "IDS_V_ReStart":
                    result = "Reiniciar";
                    break;
                case "IDS_V_Break":
                    result = "Rotura";
                    break;
                // Returns the same verb as IDS_B_GoOn.
                case "IDS_V_GoOn":
                    result = "Seguir";
                    break;
                case "IDS_V_Trim":
                    result = "Cambiar velocidad";
                    break;
                case "IDS_V_TrimUp":
                    result = "Velocidad más rápida";
                    break;
                case "IDS_V_TrimDown":
                    result = "Velocidad más lenta";
                    break;
                // The sixteen fade time entries, 0 to 15, are fixed text, not computed. Entries 1
                // to 15 follow 0.5 × √2^n seconds, rounded to one decimal. For n = 1 that is
                // 0.707, shown as "0,7 s"; n = 4 gives 2.0; n = 15 gives 0.5 × 181.02 = 90.51,
                // shown as "90,5 s". Entry 0 means no fade. A key built from an index outside 0 to
                // 15 reaches the default branch.
                case "IDS_V_FadeTime_0":
                    result = "sin desvanecimiento";
                    break;
                case "IDS_V_FadeTime_1":
                    result = "0,7 s";
                    break;
                case "IDS_V_FadeTime_2":
                    result = "1,0 s";
                    break;
                case "IDS_V_FadeTime_3":
                    result = "1,4 s";
                    break;
                case "IDS_V_FadeTime_4":
                    result = "2,0 s";
                    break;
                case "IDS_V_FadeTime_5":
                    result = "2,8 s";
                    break;
                case "IDS_V_FadeTime_6":
                    result = "4.0 s";
                    break;
                case "IDS_V_FadeTime_7":
                    result = "5,7 s";
                    break;
                case "IDS_V_FadeTime_8":
                    result = "8,0 s";
                    break;
                case "IDS_V_FadeTime_9":
                    result = "11,3 s";
                    break;
                case "IDS_V_FadeTime_10":
                    result = "16,0 s";
                    break;
                case "IDS_V_FadeTime_11":
                    result = "22,6 s";
                    break;
                case "IDS_V_FadeTime_12":
                    result = "32,0 s";
                    break;
                case "IDS_V_FadeTime_13":
                    result = "45,3 s";
                    break;
                case "IDS_V_FadeTime_14":
                    result = "64,0 s";
                    break;
                case "IDS_V_FadeTime_15":
                    result = "90,5 s";
                    break;
                case "IDS_V_ColourRed":
                    result = "rojo";
                    break;
                case "IDS_V_ColourGreen":
                    result = "Verde";
                    break;
                case "IDS_V_ColourBlue":
                    result = "Azul";
                    break;
                case "IDS_V_ColourTempWarm":
                    result = "Cálido";
                    break;
                case "IDS_V_ColourTempCould":
                    result = "Frío";
                    break;
                // IDS_V_Unchange further down returns a differently worded phrase. The two keys
                // are separate.
                case "IDS_V_NoChange":
                    result = "Ningún cambio";
                    break;
                case "IDS_Tt_DeleteAction":
                    result = "Quitar acción";
                    break;
                case "IDS_Tt_DeleteActionMapping":
                    result = "Eliminar el mapeo de acciones";
                    break;
                case "IDS_Tt_RegulationDialog":
                    result = "Configurar reglamento";
                    break;
                case "IDS_Tt_AccessDialog":
                    result = "Editar acceso de usuario";
                    break;
                case "IDS_Tt_RemovedConnection":
                    result = "Conexión eliminada";
                    break;
                case "IDS_M_ItemMakeRemoteInput":
                    result = "Hacer entrada de red";
                    break;
                case "IDS_E_NoRegulationExist":
                    result = "No existe regulación";
                    break;
                case "IDS_E_NoSceneDefined":
                    result = "No se seleccionó una escena válida";
                    break;
                // Returns the same word as IDS_L_Coupler and several other coupler keys. Each is a
                // separate label.
                case "IDS_N_InputCoupler":
                    result = "Acoplador";
                    break;
                // Returns the same text as IDS_M_OnlyTouchPanel.
                case "IDS_N_Touchpanel":
                    result = "Panel táctil";
                    break;
                case "IDS_N_Presence":
                    result = "Presencia";
                    break;
                case "IDS_P_GtinInfo":
                    result = "nombre del producto";
                    break;
                case "IDS_P_InputDeviceDaliVersion":
                    result = "Versión del dispositivo de entrada";
                    break;
                case "IDS_P_CurrentConsumption":
                    result = "Consumo actual";
                    break;
                case "IDS_P_Play":
                    result = "Estado de juego";
                    break;
                // Writes "and" in words, so, unlike the labels with a doubled ampersand, this text
                // has no ampersand for a control to treat as a mnemonic prefix.
                case "IDS_P_PlugPlayMode":
                    result = "Estado Plug and Play";
                    break;
                case "IDS_P_ChangeConfigurationSupported":
                    result = "Cambiar configuración admitida";
                    break;
                case "IDS_P_ChangeConfiguration":
                    result = "Dispositivo cambiado";
                    break;
                case "IDS_P_LockState":
                    result = "Estado de bloqueo";
                    break;
                case "IDS_P_PasswordSupported":
                    result = "Compatible con protección por contraseña";
                    break;
                case "IDS_P_AppliedPassword":
                    result = "Clave";
                    break;
                case "IDS_P_SystemChanged":
                    result = "Sistema cambiado";
                    break;
                case "IDS_P_RevertPossible":
                    result = "Revertir posible";
                    break;
                case "IDS_P_LanPasswordExist":
                    result = "Contraseña de LAN activa";
                    break;
                case "IDS_P_CommunicationEnabled":
                    result = "Comunicación habilitada";
                    break;
                case "IDS_P_ConnectionTyp":
                    result = "Conexión";
                    break;
                case "IDS_P_IsOnline":
                    result = "En línea";
                    break;
                case "IDS_P_LineVoltage":
                    result = "Línea volate";
                    break;
                case "IDS_P_DaliVoltage":
                    result = "Voltaje DALI";
                    break;
                case "IDS_P_DaliSupply":
                    result = "Suministro DALI";
                    break;
                // Returns the same text as IDS_L_DhcpEnable.
                case "IDS_P_DhcpEnable":
                    result = "Habilitar DHCP";
                    break;
                case "IDS_P_IpAddress":
                    result = "Dirección IP";
                    break;
                case "IDS_P_SubnetMask":
                    result = "Máscara de subred";
                    break;
                case "IDS_P_GatewayIpAddress":
                    result = "Dirección IP de la puerta de enlace";
                    break;
                case "IDS_P_MulticastIpAddress":
                    result = "Dirección IP de multidifusión";
                    break;
                // The slash in "TCP / IP" and the spaces around it are literal. The UDP entry
                // below has the same layout.
                case "IDS_P_PortTcp":
                    result = "Puerto TCP / IP";
                    break;
                case "IDS_P_PortUdp":
                    result = "Puerto UDP / IP";
                    break;
                case "IDS_V_Enabled":
                    result = "Activado";
                    break;
                case "IDS_V_Disabled":
                    result = "Desactivar";
                    break;
                case "IDS_V_NotSupported":
                    result = "No soportado";
                    break;
                case "IDS_C_State":
                    result = "Expresar";
                    break;
                case "IDS_Tt_ScanMemoryBank":
                    result = "Leer banco de memoria";
                    break;
                case "IDS_Tt_WriteMemoryBank":
                    result = "Escribir banco de memoria";
                    break;
                // Returns the same text as IDS_E_BaosComError, trailing period included.
                case "IDS_E_DaliUnitCom":
                    result = "Error en la comunicación con el dispositivo.";
                    break;
                case "IDS_C_GearBasic":
                    result = "Equipo básico";
                    break;
                // "IDS_C_Bank_" is a key in its own right. Matching never strips or appends a
                // suffix, so a key such as "IDS_C_Bank_1" or "IDS_C_Bank_3" finds no entry. Only
                // the bank numbers listed here, 0, 2, 4, 5 and 7, resolve.
                case "IDS_C_Bank_":
                    result = "Banco_";
                    break;
                case "IDS_C_Bank_0":
                    result = "Banco 0";
                    break;
                case "IDS_C_Bank_2":
                    result = "Banco 2";
                    break;
                case "IDS_C_Bank_4":
                    result = "Banco 4";
                    break;
                case "IDS_C_Bank_5":
                    result = "Banco 5";
                    break;
                case "IDS_C_Bank_7":
                    result = "Banco 7";
                    break;
                case "IDS_C_DCLevel":
                    result = "Nivel DC";
                    break;
                // Returns the same text as IDS_P_LinearDimmFunction.
                case "IDS_C_LinearDimmFunction":
                    result = "Función de dimm lineal";
                    break;
                case "IDS_C_BurnInTimer":
                    result = "Temporizador de quemado";
                    break;
                case "IDS_C_Bank_Power":
                    result = "Energía";
                    break;
                case "IDS_C_Bank_OEM":
                    result = "Banco OEM";
                    break;
                case "IDS_P_OemGtin":
                    result = "GTIN OEM";
                    break;
                case "IDS_P_OemSerial":
                    result = "Serie OEM";
                    break;
                case "IDS_P_OemLampType":
                    result = "Tipo de lámpara";
                    break;
                case "IDS_C_Bank_Demo":
                    result = "Demo de banco";
                    break;
                case "IDS_P_OSMB_Test":
                    result = "Prueba";
                    break;
                case "IDS_P_DCLevelSupported":
                    result = "Compatible con nivel de CC";
                    break;
                case "IDS_P_LinearDimmFunction":
                    result = "Función de dimm lineal";
                    break;
                case "IDS_P_BurnInTimerSupported":
                    result = "Compatible con temporizador de quemado";
                    break;
                case "IDS_P_Checksum":
                    result = "Suma de comprobación";
                    break;
                case "IDS_P_LockByte":
                    result = "Bloquear Byte";
                    break;
                case "IDS_P_LastMemoryBank":
                    result = "Último banco";
                    break;
                case "IDS_P_Groups":
                    result = "Grupos";
                    break;
                // Returns the same text as IDS_P_LinearDimmingCurve.
                case "IDS_P_GMB_DimmingCurve":
                    result = "Curva de atenuación lineal";
                    break;
                case "IDS_P_GMB_DaliParameterLock":
                    result = "Bloqueo de parámetros DALI";
                    break;
                case "IDS_P_GMB_BurnInTime":
                    result = "Quemar en el tiempo";
                    break;
                // Returns the same text as IDS_P_GMB_DCLevel.
                case "IDS_P_GMB_DCLightLevel":
                    result = "Nivel de luz DC";
                    break;
                case "IDS_P_GMB_DetectedLampNumber":
                    result = "Número de lámpara detectada";
                    break;
                case "IDS_P_SerialNumberSyrovio":
                    result = "Número de serie extendido de SYROVIO del dispositivo";
                    break;
                // The text of this entry and its version partner also appears under the Info, Mpc4
                // and Mpc3 keys: four pairs of keys with identical texts, each edited separately.
                case "IDS_P_GMB_MpcNumber":
                    result = "Número de centros multiusos";
                    break;
                case "IDS_P_GMB_MpcVersion":
                    result = "Versión de Multi Purpose Center";
                    break;
                case "IDS_P_GMB_DiagShutDown":
                    result = "Diagnosticar byte de información de apagado";
                    break;
                case "IDS_P_GMB_QtiConfig":
                    result = "Byte de configuración QTi";
                    break;
                // Each bit or byte entry in this group names one item and carries no value. Any
                // reading shown next to it has to come from other text.
                case "IDS_P_GMB_UoutToHigh":
                    result = "Voltaje Uout demasiado alto";
                    break;
                case "IDS_P_GMB_FilamentMissing":
                    result = "Falta el filamento de la lámpara";
                    break;
                case "IDS_P_GMB_DiodeProtection":
                    result = "Protección de diodos";
                    break;
                case "IDS_P_GMB_NoIgnition":
                    result = "Ignición fallida";
                    break;
                case "IDS_P_GMB_CapMode":
                    result = "Operación capacitiva";
                    break;
                case "IDS_P_GMB_I2CError":
                    result = "Error I2C";
                    break;
                case "IDS_P_GMB_EndOfLampLife":
                    result = "Fin de la vida útil de la lámpara";
                    break;
                case "IDS_P_GMB_FilamentFailure":
                    result = "Fallo de filamento";
                    break;
                case "IDS_P_GMB_DCLevelLock":
                    result = "Bit de bloqueo de nivel de CC";
                    break;
                case "IDS_P_GMB_BurnInFunctionality":
                    result = "Grabar un poco de funcionalidad";
                    break;
                case "IDS_P_GMB_LampIdentification":
                    result = "Bit de identificación de lámpara";
                    break;
                case "IDS_P_GMB_NewLampIdentification":
                    result = "Nuevo bit de identificación de lámpara";
                    break;
                case "IDS_P_GMB_LampIdentified":
                    result = "Lámpara identificada bit";
                    break;
                case "IDS_P_GMB_EnaEnergySaverLamps":
                    result = "Habilitar el bit de lámparas de ahorro de energía";
                    break;
                case "IDS_P_GMB_DCLevel":
                    result = "Nivel de luz DC";
                    break;
                case "IDS_P_LastAddress":
                    result = "Dirección de la última ubicación de memoria direccionable";
                    break;
                case "IDS_P_GMB_InfoMpcNumber":
                    result = "Número de centros multiusos";
                    break;
                case "IDS_P_GMB_InfoMpcVersion":
                    result = "Versión de Multi Purpose Center";
                    break;
                case "IDS_P_GMB_InfoLampOpCounter":
                    result = "Contador de funcionamiento de la lámpara";
                    break;
                case "IDS_P_GMB_InfoIntOpTemp":
                    result = "Temperatura de funcionamiento interna";
                    break;
                case "IDS_P_GMB_InfoMaxIntOpTemp":
                    result = "Temperatura máxima de funcionamiento interna";
                    break;
                case "IDS_P_GMB_InfoTimeIntegrator":
                    result = "Integrador de tiempo de sobretemperatura";
                    break;
                case "IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents":
                    result = "Número de eventos de corte por sobretensión de suministro";
                    break;
                case "IDS_P_GMB_InfoMaxMeasuredSupplyVoltage":
                    result = "Tensión de alimentación máxima medida";
                    break;
                case "IDS_P_GMB_InfoTotalOvervoltageDuration":
                    result = "Duración total de la sobretensión de la línea";
                    break;
                case "IDS_P_GMB_Mpc4MpcNumber":
                    result = "Número de centros multiusos";
                    break;
                case "IDS_P_GMB_Mpc4MpcVersion":
                    result = "Versión de Multi Purpose Center";
                    break;
                case "IDS_P_GMB_Mpc4Tdi":
                    result = "Toque Atenuar Activo";
                    break;
                case "IDS_P_GMB_Mpc4TdiCtrl":
                    result = "Byte de control de atenuación táctil";
                    break;
                case "IDS_P_GMB_Mpc4TdiConfig":
                    result = "Toque el byte de configuración de atenuación";
                    break;
                case "IDS_P_GMB_Mpc4TdiMode":
                    result = "Toque el bit del modo de atenuación";
                    break;
                case "IDS_P_GMB_Mpc4CorFunc":
                    result = "Bit de función de pasillo";
                    break;
                case "IDS_P_GMB_Mpc4TdiRegulate":
                    result = "Toque el bit de regulación Dim";
                    break;
                case "IDS_P_GMB_Mpc4TdiOff":
                    result = "Toque Atenuar poco";
                    break;
                case "IDS_P_GMB_Mpc4TdiHoliday":
                    result = "Toque Atenuar el bit del modo de vacaciones";
                    break;
                case "IDS_P_GMB_Mpc4TdiStdBy":
                    result = "Toque Atenuar el bit del modo de espera";
                    break;
                case "IDS_P_GMB_Mpc4TdiBlink":
                    result = "Toque el bit de modo de parpadeo tenue";
                    break;
                case "IDS_P_GMB_Mpc4TdiOpEna":
                    result = "Bit habilitado para operación de atenuación táctil";
                    break;
                case "IDS_P_GMB_Mpc4ShortPushEna":
                    result = "Toque Dim short push habilitado bit";
                    break;
                case "IDS_P_GMB_Mpc4DblPushEna":
                    result = "Toque Dim doble empuje habilitado bit";
                    break;
                case "IDS_P_GMB_Mpc4LongPushEna":
                    result = "Toque Dim empuje largo bit habilitado";
                    break;
                case "IDS_P_GMB_Mpc4PSensorEna":
                    result = "Bit de sensor de detección de presencia habilitado";
                    break;
                case "IDS_P_GMB_Mpc4LSensorEna":
                    result = "Bit de sensor de luz habilitado";
                    break;
                case "IDS_P_GMB_Mpc4AutoDisPSEna":
                    result = "Deshabilitación automática de PS con bit habilitado con suficiente luz";
                    break;
                case "IDS_P_GMB_Mpc4HolidayEna":
                    result = "Bit habilitado del modo de vacaciones";
                    break;
                case "IDS_P_GMB_Mpc4TdiPwrOnLev":
                    result = "Toque Atenuar el nivel de luz de encendido";
                    break;
                case "IDS_P_GMB_Mpc4TdiSwOnLev":
                    result = "Toque Atenuar Nivel de luz de encendido";
                    break;
                case "IDS_P_GMB_Mpc4CFFdUpTme":
                    result = "Funcionalidad de pasillo / Touch Dim: Fade Up Time";
                    break;
                case "IDS_P_GMB_Mpc4LSTimeConst":
                    result = "Constante de tiempo de regulación del sensor de luz";
                    break;
                case "IDS_P_GMB_Mpc4PDReEnaThrs":
                    result = "Umbral de reactivación de detección de presencia";
                    break;
                case "IDS_P_GMB_Mpc4PSTimeout":
                    result = "Tiempo de espera de detección de presencia";
                    break;
                case "IDS_P_GMB_Mpc4TdiStandByTime":
                    result = "Toque Atenuar el tiempo de espera";
                    break;
                // Corridor levels and hold times are numbered 0 to 2, fade times only 1 and 2. A
                // key built for fade time 0 reaches the default branch.
                case "IDS_P_GMB_Mpc4CFHoldTime0":
                    result = "Tiempo de retención de la funcionalidad del pasillo 0";
                    break;
                case "IDS_P_GMB_Mpc4CFHoldTime1":
                    result = "Tiempo de retención de funcionalidad de pasillo 1";
                    break;
                case "IDS_P_GMB_Mpc4CFHoldTime2":
                    result = "Tiempo de espera de la funcionalidad del pasillo 2";
                    break;
                case "IDS_P_GMB_Mpc4CFFadeTime1":
                    result = "Funcionalidad de pasillo tiempo de atenuación 1 / toque Atenuar tiempo de atenuación";
                    break;
                case "IDS_P_GMB_Mpc4CFFadeTime2":
                    result = "Tiempo de atenuación de la funcionalidad del pasillo 2";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel0":
                    result = "Nivel de luz de funcionalidad de pasillo 0";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel1":
                    result = "Nivel de luz de funcionalidad de pasillo 1";
                    break;
                case "IDS_P_GMB_Mpc4CFLevel2":
                    result = "Nivel de luz de funcionalidad de pasillo 2";
                    break;
                case "IDS_P_GMB_Mpc3MpcNumber":
                    result = "Número de centros multiusos";
                    break;
                case "IDS_P_GMB_Mpc3MpcVersion":
                    result = "Versión de Multi Purpose Center";
                    break;
                case "IDS_P_GMB_Mpc3PowerInfo":
                    result = "Información de energía";
                    break;
                case "IDS_P_GMB_Mpc3PowerConsumption":
                    result = "El consumo de energía";
                    break;
                case "IDS_C_InputChannelBasic":
                    result = "Canal de entrada básico";
                    break;
                case "IDS_P_RealInputValueProzent":
                    result = "Valor de entrada [%]";
                    break;
                case "IDS_P_Resolution":
                    result = "Resolución";
                    break;
                case "IDS_P_ConfigurationId":
                    result = "Valor de configuración";
                    break;
                case "IDS_P_OriginalDevice":
                    result = "Equipo";
                    break;
                case "IDS_P_ReplaceDevice":
                    result = "Sustituir por";
                    break;
                case "IDS_P_ReplaceCouplerFlag":
                    result = "Reemplazar acoplador";
                    break;
                case "IDS_P_UnusedDevice":
                    result = "Dispositivo gratuito";
                    break;
                case "IDS_P_ConfigName":
                    result = "Nombre de configuración";
                    break;
                case "IDS_P_TimeUpload":
                    result = "Tiempo de carga";
                    break;
                case "IDS_P_Creator":
                    result = "Creador";
                    break;
                case "IDS_P_User":
                    result = "Usuario";
                    break;
                case "IDS_P_PictureFileName":
                    result = "Nombre del archivo de imagen";
                    break;
                case "IDS_P_BackImageZoom":
                    result = "Zoom de imagen";
                    break;
                case "IDS_ConnectToLanDevice":
                    result = "Conectar con equipo de red";
                    break;
                case "IDS_Release":
                    result = "Notas de lanzamiento";
                    break;
                case "IDS_ReleaseFileName":
                    // A file name, not prose, as with the other .rtf entries.
                    result = "Release Notes Spanish.rtf";
                    break;
                case "IDS_ArgumentException":
                    // {0} is the only variable part and takes the parameter name.
                    result = "El parámetro {0} no puede ser nulo";
                    break;
                case "IDS_InvalidBoundArgument":
                    // Four placeholders, with {1} used twice; String.Format allows an index to
                    // repeat. With the arguments 120, "nivel", 0 and 100 the text reads "El valor
                    // de '120' no es válido por 'nivel'. El 'valor' debe estar entre '0' y '100'.
                    // Nombre del parámetro: nivel". The text needs at least four arguments; with
                    // three, formatting throws FormatException.
                    result = "El valor de '{0}' no es válido por '{1}'. El 'valor' debe estar entre '{2}' y '{3}'. Nombre del parámetro: {1}";
                    break;
                case "IDS_InvalidLowBoundArgument":
                    // Uses only {0} and {1}, with {1} appearing twice. String.Format ignores
                    // surplus arguments, so the four arguments of the bound message above would
                    // still format this text without error.
                    result = "El valor de '{0}' no es válido por '{1}'. El 'máximo' debe ser mayor o igual que 0. Nombre del parámetro: {1}";
                    break;
                case "IDS_InvalidOperationExceptionInteger":
                    // Three placeholders: {1} names the parameter in two places and {2} is the
                    // lower limit. With 0, "cantidad" and 1 the text ends "'cantidad' debe ser
                    // mayor o igual a 1. Nombre del parámetro: cantidad".
                    result = "El valor de '{0}' no es válido por '{1}'. '{1}' debe ser mayor o igual a {2}. Nombre del parámetro: {1}";
                    break;
                // The step of 10 appears in both the key name and the text, and the text has no
                // placeholder for it.
                case "IDS_PageUp10":
                    result = "Hasta por 10";
                    break;
                case "IDS_PageDown10":
                    result = "Abajo por 10";
                    break;
                case "IDS_Editor":
                    result = "Editor";
                    break;
                case "IDS_N_ActionSwitchEnablePresence":
                    result = "Detección de movimiento de bloqueo de interruptor";
                    break;
                case "IDS_C_Timing":
                    result = "Momento";
                    break;
                case "IDS_E_NoPresenceExist":
                    result = "Sin presencia definida";
                    break;
                // Returns the same abbreviation as IDS_P_Guid.
                case "IDS_P_ValidGuid":
                    result = "GUID";
                    break;
                case "IDS_P_UserAccessRight":
                    result = "Derechos de acceso de usuario";
                    break;
                case "IDS_N_ActionSwitchEnableCondition":
                    result = "Cambiar por condición";
                    break;
                case "IDS_N_ActionFailureLightList":
                    result = "Manejador de fallas";
                    break;
                case "IDS_C_Lan":
                    result = "LAN";
                    break;
                case "IDS_P_AvoidMulticast":
                    result = "Evite la multidifusión";
                    break;
                // IDS_P_UsedInGroup and IDS_P_UsedInRegion further down differ from this key and
                // the next by one syllable and return different texts. The exact key decides which
                // is returned.
                case "IDS_P_UseInGroup":
                    result = "Usar en grupo";
                    break;
                case "IDS_P_UseInRegion":
                    result = "Uso en zonas";
                    break;
                case "IDS_P_Port":
                    result = "Puerto";
                    break;
                case "IDS_OnlyInCondition":
                    result = "Solo en condición";
                    break;
                case "IDS_V_GoToMasterLevel":
                    result = "Ir al nivel maestro";
                    break;
                case "IDS_V_ToggleMasterLevel":
                    result = "Cambiar al nivel maestro";
                    break;
                case "IDS_V_ToggleRegulation":
                    result = "Toggle (Regulación)";
                    break;
                case "IDS_V_ToggleRegulationScaled":
                    result = "Alternar (regulación escalada)";
                    break;
                case "IDS_V_SuppressPresenceDetection":
                    result = "Bloqueo de detección de movimiento";
                    break;
                case "IDS_V_EnablePresenceDetection":
                    result = "Desbloquear la detección de movimiento";
                    break;
                case "IDS_V_Default":
                    result = "Defecto";
                    break;
                case "IDS_Tt_DeleteGroup":
                    result = "Quitar grupo";
                    break;
                // This key has no IDS_ prefix. Lookups use the exact string, so callers must pass
                // it without one.
                case "SerialNumberInvalid":
                    result = "Número de serie no válido";
                    break;
                // No IDS_ prefix, as with the serial number key above.
                case "WriteConfiguration":
                    result = "Error al escribir la configuración";
                    break;
                case "IDS_Tt_DeleteRegion":
                    result = "Eliminar zona";
                    break;
                case "IDS_P_TitleCoupler":
                    result = "Acoplador de título";
                    break;
                case "IDS_P_VisibleCouplerTree":
                    result = "Acoplador en el árbol";
                    break;
                // Three visibility choices: input only, coupler only, and both. The first two
                // start in lower case; the third is capitalised.
                case "IDS_VisibleAsInput":
                    result = "solo entrada";
                    break;
                case "IDS_VisibleAsCoupler":
                    result = "solo acoplador";
                    break;
                case "IDS_VisibleAsInputAndCoupler":
                    result = "Entrada y acoplador";
                    break;
                case "IDS_N_UdpSenderSensorValue":
                    result = "Monitorear el valor del sensor";
                    break;
                // The text equals the key's last word. It counts as a hit, so the flag stays as
                // the caller set it.
                case "IDS_T_OutputUdpSensorValue":
                    result = "SensorValue";
                    break;
                case "IDS_B_BlinkStart":
                    result = "Iniciar serie parpadeo";
                    break;
                case "IDS_B_Cancel":
                    result = "Cancelar";
                    break;
                case "IDS_B_Close":
                    result = "Cerca";
                    break;
                case "IDS_B_Ok":
                    result = "OK";
                    break;
                case "IDS_B_Stop":
                    result = "Parar";
                    break;
                case "IDS_M_AddDevices":
                    result = "Agregar dispositivos";
                    break;
                case "IDS_L_CheckLampFailure":
                    result = "Verificar fallo lámpara";
                    break;
                case "IDS_M_Delete":
                    result = "Borrar";
                    break;
                // IDS_M_DeleteUnusedRegions and IDS_M_DeleteUnusedDevices are separate keys with
                // their own wording.
                case "IDS_M_DeleteUnusedGroups":
                    result = "Eliminar todos los grupos no utilizados";
                    break;
                case "IDS_M_LocateDevices":
                    result = "Localizar dispositivos";
                    break;
                case "IDS_M_MakeGroups":
                    result = "Hacer grupos";
                    break;
                case "IDS_M_MakeGroupUnusedGears":
                    result = "Hacer grupo para todos los balastos no utilizados";
                    break;
                case "IDS_M_Remove":
                    result = "Eliminar";
                    break;
                case "IDS_M_RemoveUnused":
                    result = "Eliminar todos los dispositivos no utilizados";
                    break;
                case "IDS_M_SearchDevices":
                    result = "Buscar dispositivos DALI";
                    break;
                case "IDS_M_Sort":
                    result = "Ordenar alfabéticamente";
                    break;
                // Same sentence shape as IDS_Q_GroupDelete further down, with a different noun.
                // Each ends in a period and takes no argument.
                case "IDS_Q_FunctionDelete":
                    result = "La función se eliminará.";
                    break;
                case "IDS_L_AllPorts":
                    result = "Todos los puertos";
                    break;
                case "IDS_L_BlinkSpeed":
                    result = "Intervalo de parpadeo";
                    break;
                case "IDS_L_DeviceName":
                    result = "Nombre del dispositivo";
                    break;
                case "IDS_L_DeviceToAction":
                    result = "Acción";
                    break;
                case "IDS_L_DeviceToLocate":
                    result = "Dispositivos para localizar";
                    break;
                case "IDS_L_Filter":
                    result = "Filtrar";
                    break;
                case "IDS_L_FilterZone":
                    result = "Zonas de filtro";
                    break;
                case "IDS_L_Group":
                    result = "Grupo";
                    break;
                case "IDS_L_Merge":
                    result = "Unir";
                    break;
                case "IDS_L_Rename":
                    result = "Rebautizar";
                    break;
                case "IDS_L_Rgb":
                    result = "RGB";
                    break;
                // Returns the same text as IDS_T_BallastColourMix.
                case "IDS_L_TunableWhite":
                    result = "Blanco Sintonizable";
                    break;
                case "IDS_L_SecondsUnits":
                    result = "s";
                    break;
                case "IDS_L_Coupler":
                    result = "Acoplador";
                    break;
                case "IDS_L_Input":
                    result = "Aporte";
                    break;
                case "IDS_L_InputButton":
                    result = "Botón";
                    break;
                case "IDS_L_InputLight":
                    result = "Sensor de luz";
                    break;
                case "IDS_L_InputMovement":
                    result = "Sensor de movimiento";
                    break;
                // IDS_P_OriginalDevice and IDS_P_ReplaceDevice are separate keys whose texts
                // differ from this one and the next.
                case "IDS_L_OriginalDevice":
                    result = "Dispositivo original";
                    break;
                case "IDS_L_ReplaceDevice":
                    result = "Reemplazar dispositivo";
                    break;
                case "IDS_P_UsedInGroup":
                    result = "Usado en grupo";
                    break;
                case "IDS_P_UsedInRegion":
                    result = "Usado en zona";
                    break;
                case "IDS_LP_ActionMapping":
                    result = "Gráfico";
                    break;
                case "IDS_LP_DeviceCheck":
                    result = "Prueba equipo";
                    break;
                case "IDS_L_Property":
                    result = "Propiedades";
                    break;
                case "IDS_LP_Region":
                    result = "Presentación de zonas";
                    break;
                case "IDS_LP_ReportHtml":
                    result = "Informe";
                    break;
                case "IDS_LP_Scenes":
                    result = "Escena";
                    break;
                case "IDS_LP_Statistic":
                    result = "Estado recursos DALI";
                    break;
                case "IDS_LP_Tree":
                    result = "Arbol";
                    break;
                case "IDS_B_SelectByEvent":
                    result = "Seleccionar por evento";
                    break;
                case "IDS_M_About":
                    result = "Acerca de";
                    break;
                case "IDS_M_ClockSet":
                    result = "Ajustar Fecha/Hora DALI Professional";
                    break;
                case "IDS_M_Connect":
                    result = "Conectar";
                    break;
                case "IDS_M_Disconnect":
                    result = "Desconectar";
                    break;
                case "IDS_M_Language":
                    result = "Idioma";
                    break;
                case "IDS_M_PasswordLan":
                    result = "Establecer contraseña lan";
                    break;
                // Returns the same text as IDS_PasswordController.
                case "IDS_M_PasswordSet":
                    result = "Clave controlador";
                    break;
                case "IDS_M_PanelSet":
                    result = "Paneles";
                    break;
                case "IDS_M_PanelReset":
                    result = "Restablecer disposición";
                    break;
                case "IDS_M_PlugPlayMode":
                    // Uses the doubled ampersand as in the plug and play label, so it reads
                    // correctly only where ampersands are processed as mnemonic prefixes.
                    result = "Establecer el controlador en modo plug && play";
                    break;
                case "IDS_M_ProjectDownload":
                    result = "Descargar configuración del controlador SYROVIO DALI PROFESSIONAL";
                    break;
                case "IDS_M_ProjectNew":
                    // Carries the same trailing space as IDS_NewProject.
                    result = "Nuevo Proyecto ";
                    break;
                case "IDS_M_ProjectOpen":
                    result = "Abrir";
                    break;
                case "IDS_M_ProjectResent":
                    result = "Ficheros recientes";
                    break;
                case "IDS_M_ProjectSave":
                    result = "Guardar";
                    break;
                case "IDS_M_ProjectSaveAs":
                    result = "Guardar como";
                    break;
                case "IDS_M_Tools":
                    result = "Herramientas";
                    break;
                case "IDS_M_Upload":
                    result = "Cargar al controlador";
                    break;
                case "IDS_LP_DeviceSearch":
                    result = "Búsqueda de dispositivos";
                    break;
                case "IDS_LP_LocalisationInput":
                    result = "Acoplador de localización";
                    break;
                case "IDS_LP_LocalisationGear":
                    result = "ECG de localización";
                    break;
                case "IDS_L_LightSensorInRegulation":
                    result = "Sensores de luz en normativa";
                    break;
                case "IDS_L_PirInFunction":
                    result = "Sensor de movimiento en funciones";
                    break;
                // Port letters are joined to keys in different ways depending on the family:
                // IDS_L_Port_A and IDS_P_FailurePort_A use an underscore, while
                // IDS_P_DaliVoltagePortA and IDS_P_ReservePortA do not. A caller building a key
                // from a letter must use the separator of that family.
                case "IDS_L_Port_A":
                    result = "Puerto A";
                    break;
                case "IDS_L_Port_B":
                    result = "Puerto B";
                    break;
                case "IDS_L_Port_C":
                    result = "Puerto C";
                    break;
                case "IDS_L_Port_D":
                    result = "Puerto D";
                    break;
                case "IDS_L_Total":
                    result = "Total";
                    break;
                case "IDS_L_Value":
                    result = "Valor";
                    break;
                case "IDS_P_LanPassword":
                    result = "Contraseña LAN";
                    break;
                case "IDS_Tt_ChangeLanParameter":
                    result = "Cambiar los parámetros de la LAN";
                    break;
                // Paired with IDS_L_DhcpDisable below. Both are fixed labels.
                case "IDS_L_DhcpEnable":
                    result = "Habilitar DHCP";
                    break;
                case "IDS_L_DhcpDisable":
                    result = "Deshabilitar DHCP";
                    break;
                case "IDS_L_LanProperies":
                    result = "Propiedades de LAN";
                    break;
                // IDS_I_BatteryDisabled is the matching confirmation text under a separate key.
                case "IDS_M_DisableBattery":
                    result = "Desactivar la batería del reloj en tiempo real";
                    break;
                case "IDS_L_GlobalSetting":
                    result = "Configuraciones generales";
                    break;
                case "IDS_L_Project":
                    result = "Proyecto";
                    break;
                case "IDS_B_LanBlinkStart":
                    result = "Parpadeo del dispositivo";
                    break;
                case "IDS_B_LanBlinkStop":
                    result = "Parpadeo";
                    break;
                case "IDS_L_SearchController":
                    result = "Controlador de búsqueda";
                    break;
                case "IDS_L_UseLan":
                    result = "Usar LAN";
                    break;
                case "IDS_L_NoDeviceExisting":
                    result = "Ningún dispositivo existente";
                    break;
                case "IDS_L_NumberOfDevices":
                    // The parentheses are literal; with 12 the text reads "Número de dispositivos
                    // (12)".
                    result = "Número de dispositivos ({0})";
                    break;
                case "IDS_L_LastConfiguration":
                    result = "Ultima configuracion";
                    break;
                case "IDS_P_DaliVoltagePortA":
                    result = "Puerto de tensión DALI A";
                    break;
                case "IDS_P_DaliVoltagePortB":
                    result = "Puerto de tensión DALI B";
                    break;
                case "IDS_P_DaliVoltagePortC":
                    result = "Puerto de tensión DALI C";
                    break;
                case "IDS_P_DaliVoltagePortD":
                    result = "Puerto de tensión DALI D";
                    break;
                case "IDS_I_CouplerNotExisiting":
                    result = "Acoplador no existente";
                    break;
                // The three trailing periods on this and the other progress texts are literal
                // characters. They are returned as written.
                case "IDS_I_CouplerIdentification":
                    result = "Identificación del acoplador...";
                    break;
                case "IDS_I_PropertyIdentification":
                    result = "Identificación de propiedades...";
                    break;
                case "IDS_I_CouplerSearchError":
                    result = "Error al buscar acoplador";
                    break;
                case "IDS_I_SearchCoupler":
                    result = "Búsqueda y direccionamiento de acoplador";
                    break;
                case "IDS_I_SearchGear":
                    result = "Búsqueda y direccionamiento de balastos...";
                    break;
                case "IDS_I_SearchNotPossible":
                    result = "No es posible buscar";
                    break;
                case "IDS_I_GearIdentification":
                    result = "Identificación del balasto...";
                    break;
                case "IDS_I_GearNotExisiting":
                    result = "Lastre no existente";
                    break;
                case "IDS_I_GearSearchError":
                    result = "Error al buscar engranajes";
                    break;
                case "IDS_I_SearchFinish":
                    result = "Búsqueda finalizada";
                    break;
                case "IDS_I_NoDeviceInfo":
                    result = "Sin información del dispositivo";
                    break;
                case "IDS_L_DeviceClass":
                    result = "Clase de dispositivo";
                    break;
                case "IDS_L_Overview":
                    result = "Descripción general";
                    break;
                case "IDS_P_PlugPlayType":
                    result = "Tipo de dispositivo de entrada";
                    break;
                case "IDS_I_ConnectedTo":
                    // {0} comes last, after "Conectado a". Whatever is passed is shown as it is.
                    result = "Conectado a {0}";
                    break;
                case "IDS_B_GoOn":
                    result = "Seguir";
                    break;
                case "IDS_I_ConnectionClosed":
                    result = "Conexion terminada";
                    break;
                // Paired with IDS_L_Stop below.
                case "IDS_L_Run":
                    result = "Correr";
                    break;
                case "IDS_L_Stop":
                    result = "Detener";
                    break;
                case "IDS_I_NoLineVoltage":
                    result = "Sin voltaje de línea";
                    break;
                case "IDS_I_NoDaliVoltage":
                    result = "No hay voltaje DALI";
                    break;
                case "IDS_B_SimulateButton":
                    result = "Botón de simulación";
                    break;
                case "IDS_L_FunctionToGroup":
                    result = "Función a grupos";
                    break;
                case "IDS_M_OnlyNetworking":
                    result = "Redes";
                    break;
                case "IDS_M_OnlyTouchPanel":
                    result = "Panel táctil";
                    break;
                case "IDS_M_TouchPanelNetworking":
                    result = "Panel táctil y redes";
                    break;
                // Returns the same text as IDS_L_VirtualGear.
                case "IDS_M_AddVirtualGear":
                    result = "Lastre virtual";
                    break;
                case "IDS_L_SingleGear":
                    result = "Lastre simple";
                    break;
                case "IDS_L_CombinedGead":
                    result = "Combinación de balasto";
                    break;
                case "IDS_L_LeadingLevel":
                    result = "Luz maestra";
                    break;
                case "IDS_L_InputSliderLevel":
                    result = "Nivel del control deslizante";
                    break;
                case "IDS_L_InputSliderTunableWhite":
                    result = "Slider tunable blanco";
                    break;
                case "IDS_L_Buttoncoupler":
                    result = "Acoplador de botón";
                    break;
                case "IDS_L_RtcEvent":
                    result = "Evento de tiempo";
                    break;
                case "IDS_L_RtcMake":
                    result = "Hacer temporizador";
                    break;
                case "IDS_L_RtcSwitch":
                    result = "Interruptor de tiempo";
                    break;
                case "IDS_L_SensorCoupler":
                    result = "Acoplador sensor";
                    break;
                case "IDS_L_UserProfil":
                    result = "Perfil del usuario";
                    break;
                case "IDS_L_UserProfilMake":
                    result = "Agregar perfil de usuario";
                    break;
                case "IDS_L_UserProfilDeleteAll":
                    result = "Eliminar todos los perfiles de usuario";
                    break;
                case "IDS_L_NoGear":
                    result = "Sin lastre";
                    break;
                case "IDS_N_Network":
                    result = "La red";
                    break;
                // The zone commands that start here (add to zone, copy to new, other or this zone,
                // and move) are separate labels with no shared placeholder.
                case "IDS_M_AddDevicesToRegion":
                    result = "Agregar dispositivos a la zona";
                    break;
                case "IDS_M_CopyToNewRegion":
                    result = "Copiar en nueva zona";
                    break;
                case "IDS_M_CopyToOtherRegion":
                    result = "Copiar en otra zona";
                    break;
                case "IDS_M_CopyToThisRegion":
                    result = "Copiar en esta zona";
                    break;
                case "IDS_M_MoveToOtherRegion":
                    result = "Moverse en otra zona";
                    break;
                case "IDS_L_CheckDevices":
                    result = "Verificar dispositivos";
                    break;
                case "IDS_L_Rroblem":
                    result = "Problema";
                    break;
                case "IDS_L_RroblemGear":
                    result = "Problemas de lastre";
                    break;
                case "IDS_L_Used":
                    result = "Utilizado";
                    break;
                case "IDS_I_ConnectionOkStartUpload":
                    result = "Configuración correcta: se puede iniciar la carga.";
                    break;
                case "IDS_I_DoCheckDevice":
                    result = "Los datos del dispositivo no están completos: inicie la búsqueda del dispositivo.";
                    break;
                case "IDS_I_Finish":
                    result = "Terminar";
                    break;
                case "IDS_I_StartConfiguration":
                    result = "Se iniciará la configuración";
                    break;
                // Each cancel message begins with "Cancelar:" followed by a reason. The prefix is
                // part of every text, so the caller shows each entry on its own and does not add a
                // prefix of its own.
                case "IDS_E_CancelMake":
                    result = "Cancelar: error en la construcción de la configuración";
                    break;
                case "IDS_E_CancelCompile":
                    result = "Cancelar: error en la compilación de la configuración (código)";
                    break;
                case "IDS_E_CancelToMatchConnection":
                    result = "Cancelar: más la única conexión al dispositivo";
                    break;
                case "IDS_E_CancelNoStart":
                    result = "Cancelar: no se puede iniciar el dispositivo";
                    break;
                case "IDS_E_CancelNoStop":
                    result = "Cancelar: el dispositivo no se puede detener";
                    break;
                case "IDS_E_CancelRemoveUsb":
                    result = "Cancelar: retire el cable USB";
                    break;
                case "IDS_E_CancelVersion":
                    result = "Cancelar: no se encontró la versión del dispositivo";
                    break;
                case "IDS_E_CancelWriteConfig":
                    result = "Cancelar: configuración de la tienda de errores";
                    break;
                case "IDS_L_ConfigurationMemory":
                    result = "Memoria de configuración";
                    break;
                case "IDS_L_EventListen":
                    result = "Listas de eventos";
                    break;
                case "IDS_L_Missing":
                    result = "Desaparecido";
                    break;
                case "IDS_L_ProblemConfig":
                    result = "Problema de configuración";
                    break;
                case "IDS_L_RroblemCoupler":
                    result = "Problemas de acoplador";
                    break;
                case "IDS_L_ProjectFileMemory":
                    result = "Memoria de archivos de Peoject";
                    break;
                case "IDS_L_RelatedDevices":
                    result = "Dispositivos relacionados";
                    break;
                case "IDS_L_ResourceUsing":
                    result = "Uso de recursos";
                    break;
                case "IDS_L_Steps":
                    result = "Pasos";
                    break;
                case "IDS_L_TransmitConfiguration":
                    result = "Transmitir configuración";
                    break;
                case "IDS_L_VariablePersistente":
                    result = "Variables persistentes";
                    break;
                case "IDS_L_VariableVolatile":
                    result = "Variables volátiles";
                    break;
                case "IDS_L_Virtual":
                    result = "Virtual";
                    break;
                case "IDS_P_FeedbackEnable":
                    result = "Habilitación de retroalimentación";
                    break;
                case "IDS_M_LightLevelMonitor":
                    result = "Monitor de sensor de luz";
                    break;
                case "IDS_L_StoreChangeData":
                    result = "¿Almacenar datos de cambio?";
                    break;
                case "IDS_B_FirmwareUpdate":
                    result = "Actualización de firmware";
                    break;
                case "IDS_M_CheckLanFunction":
                    result = "Verifique la funcionalidad de LAN";
                    break;
                case "IDS_M_ImportFromLan":
                    result = "Importar desde otros dispositivos por LAN";
                    break;
                case "IDS_M_MakeConnection":
                    result = "Realizar la conexión a otro dispositivo DALI Professional";
                    break;
                case "IDS_L_Userprofiles":
                    result = "Perfiles de usuario";
                    break;
                case "IDS_M_DeleteUnusedRegions":
                    result = "Eliminar zonas no utilizadas";
                    break;
                case "IDS_E_KnxOutputNotConfigured":
                    result = "Salida KNX no suficientemente configurada";
                    break;
                case "IDS_L_AllRegions":
                    result = "Todas las zonas";
                    break;
                case "IDS_L_KnxInputs":
                    result = "Entradas KNX";
                    break;
                case "IDS_L_KnxOutputs":
                    result = "Salidas KNX";
                    break;
                case "IDS_B_AllLampsOn":
                    result = "Todas las luces encendidas";
                    break;
                case "IDS_B_ScanAgain":
                    result = "Escanea otra vez";
                    break;
                case "IDS_C_Debug":
                    result = "Depurar";
                    break;
                case "IDS_P_DebugEventListName":
                    result = "Lista de eventos";
                    break;
                case "IDS_P_DebugVariableArray":
                    result = "Matriz variable";
                    break;
                case "IDS_I_NoFailureDetected":
                    result = "No se detectó falla";
                    break;
                case "IDS_I_BatteryDisabled":
                    result = "La batería del reloj en tiempo real ahora está desactivada";
                    break;
                case "IDS_T_KnxOutputLight":
                    result = "Luz KNX";
                    break;
                case "IDS_B_Blink":
                    result = "Parpadear";
                    break;
                // The whole text is a question, with the opening and closing marks.
                case "IDS_B_QueryLevel":
                    result = "¿Nivel?";
                    break;
                case "IDS_P_DebugVariableArraySetPoint":
                    result = "Punto de ajuste de matriz variable";
                    break;
                case "IDS_Q_GroupDelete":
                    result = "El grupo se eliminará.";
                    break;
                case "IDS_L_ChangeToButton":
                    result = "Cambiar a botón";
                    break;
                case "IDS_L_ChangeToSwitch":
                    result = "Cambiar para cambiar";
                    break;
                case "IDS_T_LeadingLevel":
                    result = "Nivel de maestría";
                    break;
                case "IDS_M_DeleteUnusedDevices":
                    result = "Eliminar dispositivos no utilizados";
                    break;
                case "IDS_C_Connection":
                    result = "Conexión";
                    break;
                case "IDS_P_DaliPro":
                    result = "Profesional DALI";
                    break;
                case "IDS_P_Guid":
                    result = "GUID";
                    break;
                case "IDS_P_External":
                    result = "Externo";
                    break;
                case "IDS_P_ConnectionList":
                    result = "Conexiones";
                    break;
                case "IDS_E_DeviceAlreadyConnectedAsOutput":
                    result = "Equipo ya conectado como salida";
                    break;
                case "IDS_E_DeviceAlreadyUsed":
                    result = "Dispositivo ya utilizado";
                    break;
                case "IDS_E_DeviceAlreadyUsedInColor":
                    result = "Dispositivo ya usado en color";
                    break;
                case "IDS_E_NoDeviceSelected":
                    result = "Ningún dispositivo seleccionado";
                    break;
                case "IDS_L_ConnectionMake":
                    result = "Hacer conexión";
                    break;
                case "IDS_L_SelectMasterGear":
                    result = "Seleccionar engranaje maestro";
                    break;
                case "IDS_N_ActionLeadingLevelInternLightList":
                    result = "Pasante de luz maestra";
                    break;
                case "IDS_E_GearIsVirtual":
                    result = "ECG es virtual";
                    break;
                case "IDS_L_Lan_Inputs":
                    result = "Entradas LAN";
                    break;
                case "IDS_L_Lan_Outputs":
                    result = "Salidas LAN";
                    break;
                case "IDS_N_AppActionButtonUdp":
                    result = "Botón de envío de LAN";
                    break;
                case "IDS_N_AppActionPirUdp":
                    result = "Movimiento de envío de LAN";
                    break;
                case "IDS_N_AppActionLightLevelUdp":
                    result = "Movimiento de envío de LAN";
                    break;
                case "IDS_N_AppActionSwitchUdp":
                    result = "Conmutador de envío de LAN";
                    break;
                case "IDS_M_ReplaceDaliUnit":
                    result = "Reemplazar controlador";
                    break;
                case "IDS_P_LightAutoOnEnabled":
                    result = "La luz puede encenderse automáticamente";
                    break;
                case "IDS_E_CheckMulticastNotEnougtDevices":
                    // The minimum of 2 devices is fixed text, not a placeholder.
                    result = "No se encontraron suficientes dispositivos (mínimo 2).";
                    break;
                case "IDS_L_Check":
                    result = "Cheque...";
                    break;
                case "IDS_L_CheckCheckMulticast":
                    result = "Verificar multidifusión";
                    break;
                case "IDS_L_Monitor":
                    result = "Monitor";
                    break;
                case "IDS_L_PC_Tool":
                    result = "PC (herramienta)";
                    break;
                case "IDS_L_Query":
                    result = "Consulta activa";
                    break;
                case "IDS_L_Send_Receive":
                    result = "Enviar recibir";
                    break;
                case "IDS_L_ShowOnlyUsedDevices":
                    result = "Mostrar solo dispositivos usados";
                    break;
                case "IDS_L_FunctionsAndZones":
                    result = "Funciones y zonas";
                    break;
                case "IDS_L_NoFunctionExisting":
                    result = "No existen funciones";
                    break;
                case "IDS_L_NoZoneExisting":
                    result = "No existen zonas";
                    break;
                case "IDS_L_Output":
                    result = "Producción";
                    break;
                case "IDS_L_For":
                    result = "por";
                    break;
                case "IDS_L_Function":
                    result = "Función";
                    break;
                case "IDS_L_BallastProperties":
                    result = "Propiedades de lastre";
                    break;
                case "IDS_L_BallastStatistic":
                    result = "Estadística de lastre";
                    break;
                case "IDS_L_Manufacture":
                    result = "Fabricar";
                    break;
                case "IDS_L_NumberOfGearTypes":
                    result = "Número de diferentes tipos de balasto";
                    break;
                case "IDS_L_PartSyrovioGear":
                    result = "Pieza lastre SYROVIO";
                    break;
                case "IDS_L_VirtualGear":
                    result = "Lastre virtual";
                    break;
                case "IDS_L_BallastKonfiguration":
                    result = "Configuración de lastre";
                    break;
                case "IDS_L_CouplerProperties":
                    result = "Propiedades del acoplador";
                    break;
                case "IDS_L_CouplerStatistic":
                    result = "Estadística del acoplador";
                    break;
                // Paired with IDS_L_OtherLightOn below. The two differ only in their verbs.
                case "IDS_L_OtherLightOff":
                    result = "Apague todas las demás luces";
                    break;
                case "IDS_L_OtherLightOn":
                    result = "Encienda todas las demás luces";
                    break;
                case "IDS_P_UseInMixLight":
                    result = "Usar en luz mixta";
                    break;
                case "IDS_P_ChangeLevel":
                    result = "Cambiar nivel";
                    break;
                // Paired with IDS_V_StopEffect below. IDS_V_RestartEffect and IDS_V_ToggleEffect
                // are further effect commands under their own keys.
                case "IDS_V_StartEffect":
                    result = "Efecto de inicio";
                    break;
                case "IDS_V_StopEffect":
                    result = "Efecto de parada";
                    break;
                case "IDS_P_VisibleLanNet":
                    result = "Interconectividad LAN";
                    break;
                case "IDS_L_Lan_App":
                    result = "Configurador de aplicaciones";
                    break;
                case "IDS_L_Lan_Ne":
                    result = "Enlace cruzado LAN";
                    break;
                case "IDS_P_UpdateLevel":
                    result = "Nivel de actualización";
                    break;
                case "IDS_N_ActionPirRelay":
                    result = "Detección de movimiento";
                    break;
                case "IDS_M_NewGroup":
                    result = "Nuevo grupo";
                    break;
                case "IDS_M_RemoveFromFunction":
                    result = "Eliminar de la función";
                    break;
                case "IDS_M_RemoveFromGroup":
                    result = "Sacar del grupo";
                    break;
                case "IDS_N_ActionEffectLight":
                    result = "Efecto especial";
                    break;
                case "IDS_P_OnlyMinutes":
                    result = "Solo minutos";
                    break;
                case "IDS_P_Minute":
                    result = "Minuto";
                    break;
                case "IDS_P_Order":
                    result = "Pedido";
                    break;
                case "IDS_P_Type":
                    result = "Tipo";
                    break;
                case "IDS_E_ConnectionNotPossible":
                    result = "Conexión no posible";
                    break;
                case "IDS_E_ConnectionExisting":
                    result = "Conexión ya existente";
                    break;
                case "IDS_E_NoPowerSearch":
                    result = "Sin voltaje de línea.";
                    break;
                case "IDS_N_ActionButtonRelay":
                    result = "Relé de botón";
                    break;
                case "IDS_N_ActionTwilightConditionRelay":
                    result = "Condición Crepuscular";
                    break;
                case "IDS_P_TwiligtConnection":
                    result = "Conexión del interruptor Twiligt";
                    break;
                case "IDS_V_On":
                    result = "Encendido";
                    break;
                case "IDS_V_Unchange":
                    result = "No cambiar";
                    break;
                case "IDS_C_Feature":
                    result = "Características";
                    break;
                case "IDS_P_ExtemdedLog":
                    result = "Función de registro ampliada";
                    break;
                case "IDS_P_VisibleTunableWhite":
                    result = "Blanco sintonizable";
                    break;
                case "IDS_P_VisibleRgb":
                    result = "RGB";
                    break;
                case "IDS_M_ShowFeature":
                    result = "Configuración de funciones";
                    break;
                // Returns the same text as IDS_L_Mood, IDS_P_MoodSize, IDS_P_EffectMood,
                // IDS_N_ActionEffectDayLightSimulation and IDS_P_DaylightSimulationSingle. Six
                // keys share one phrase.
                case "IDS_L_DaylightSimulation":
                    result = "Perfil lumínico";
                    break;
                case "IDS_L_Effect":
                    result = "Efecto";
                    break;
                case "IDS_P_LinearDimmingCurve":
                    result = "Curva de atenuación lineal";
                    break;
                case "IDS_P_SupportUdpFedback":
                    result = "Mostrar estado";
                    break;
                case "IDS_P_CalibrateSensorValue":
                    result = "Valor de calibración del sensor";
                    break;
                case "IDS_V_ToggleEffect":
                    result = "Alternar el estado del efecto";
                    break;
                case "IDS_V_Enable":
                    result = "Permitir";
                    break;
                case "IDS_V_Disable":
                    result = "Desactivar";
                    break;
                case "IDS_P_SequenceExclusive":
                    result = "Ejecutar exclusivo";
                    break;
                case "IDS_M_VirtualSetInactive":
                    result = "Establecer todos los dispositivos virtuales en inactivos";
                    break;
                case "IDS_L_NumberOfGear":
                    result = "Numero de balastos";
                    break;
                case "IDS_P_InRegionVisible":
                    result = "En zonas visibles";
                    break;
                case "IDS_P_LastUsedVersion":
                    result = "Última versión utilizada";
                    break;
                case "IDS_P_LightCanGoOff":
                    result = "Apagar luz";
                    break;
                case "IDS_P_AlternativeLightValue":
                    result = "Nivel de luz alternativo";
                    break;
                case "IDS_N_InputEffectDayLightSimulation":
                    result = "Datos Perfil lumínico";
                    break;
                case "IDS_N_InputEffectRgb":
                    result = "Datos de secuencia RGB";
                    break;
                case "IDS_P_PowerOnAutostart":
                    result = "Comience con el poder encendido";
                    break;
                case "IDS_V_GoToColourDoubleLight":
                    result = "Doble luz de color";
                    break;
                case "IDS_V_GoToColourTemperatureAndLevel":
                    result = "Ir a nivel y temperatura de color";
                    break;
                case "IDS_N_ActionEffectRgb":
                    result = "Secuencias RGB";
                    break;
                case "IDS_N_ActionEffectDayLightSimulation":
                    result = "Perfil lumínico";
                    break;
                case "IDS_N_ActionLeadingLevelRelay":
                    result = "Nivel a relé";
                    break;
                case "IDS_L_InputLeadingLevel":
                    result = "Nivel de luz remoto";
                    break;
                // Returns the same text as IDS_N_ActionButtonSliderRgbLightList.
                case "IDS_L_InputSliderRgb":
                    result = "Control RGB";
                    break;
                // Returns the same word as IDS_P_Feedback.
                case "IDS_C_Feedback":
                    result = "Realimentación";
                    break;
                // Four port entries, A to D. Each text is written out in full, so the letter is
                // not filled in from a shared pattern.
                case "IDS_P_BroadcastEvgPort_A":
                    result = "Puerto de transmisión de ECG A";
                    break;
                case "IDS_P_BroadcastEvgPort_B":
                    result = "Puerto B de ECG de difusión";
                    break;
                case "IDS_P_BroadcastEvgPort_C":
                    result = "Puerto C de transmisión de ECG";
                    break;
                case "IDS_P_BroadcastEvgPort_D":
                    result = "Puerto de transmisión de ECG D";
                    break;
                case "IDS_P_DelayedAction":
                    result = "Acción retrasada (pulsación corta)";
                    break;
                case "IDS_P_Feedback":
                    result = "Realimentación";
                    break;
                case "IDS_P_ButtonMode":
                    result = "Modo de botón";
                    break;
                case "IDS_P_MoodSize":
                    result = "Perfil lumínico";
                    break;
                case "IDS_P_EffectMood":
                    result = "Perfil lumínico";
                    break;
                // Mood letters run from A to O, fifteen entries in all, matching the fifteen
                // lighting profile keys A to O. The colour sequence keys stop at F.
                case "IDS_V_Mood_A":
                    result = "A";
                    break;
                case "IDS_V_Mood_B":
                    result = "B";
                    break;
                case "IDS_V_Mood_C":
                    result = "C";
                    break;
                // Returns the same text as IDS_P_ReferenceRegulationParameter.
                case "IDS_T_ComTypeRegulationParameter":
                    result = "Parámetro de regulación";
                    break;
                case "IDS_C_Calibration":
                    result = "Calibración";
                    break;
                case "IDS_ReferenceRegulationValue":
                    result = "Valor de regulación";
                    break;
                case "IDS_P_ReferenceRegulationParameter":
                    result = "Parámetro de regulación";
                    break;
                // Paired with the light-on variant below; IDS_V_StopSequenceIfLightOnAndNotScaled
                // further down adds a third condition.
                case "IDS_V_StopSequenceIfLightOff":
                    result = "Deténgase si la luz está apagada";
                    break;
                case "IDS_V_StopSequenceIfLightOn":
                    result = "Deténgase si la luz está encendida";
                    break;
                case "IDS_I_NoCalibration":
                    result = "Sin calibracion";
                    break;
                case "IDS_P_TitleSubCoupler":
                    result = "Sub acoplador de título";
                    break;
                case "IDS_P_BroadcastPort":
                    result = "Puerto de transmisión";
                    break;
                case "IDS_M_SelectDevices":
                    result = "Seleccionar dispositivos";
                    break;
                case "IDS_L_Mood":
                    result = "Perfil lumínico";
                    break;
                case "IDS_L_ControlsInZones":
                    result = "Visibilidad de controles en zonas";
                    break;
                case "IDS_L_ExternApplication":
                    result = "Aplicación externa";
                    break;
                case "IDS_L_InternDaliPro":
                    result = "Interno";
                    break;
                case "IDS_L_ErrorReport":
                    result = "Reporte de error";
                    break;
                case "IDS_L_ErrorAndWarnings":
                    result = "Error y advertencias";
                    break;
                // Returns the same text as IDS_V_SensorCalibration.
                case "IDS_L_SensorCalibration":
                    result = "Calibración del sensor";
                    break;
                case "IDS_V_SensorCalibration":
                    result = "Calibración del sensor";
                    break;
                case "IDS_B_LoadFirmwareFile":
                    result = "Cargar archivo de firmware";
                    break;
                case "IDS_B_StartUpdate":
                    result = "Iniciar la actualización";
                    break;
                // IDS_L_AfterUploadLightOn further down has the same layout with a different verb.
                // Both keep the bracketed note inside the literal.
                case "IDS_L_AfterUpdateLightOn":
                    result = "Después de actualizar la luz encendida (según la configuración del ECG)";
                    break;
                case "IDS_L_NoFileLoad":
                    result = "Sin carga de archivos";
                    break;
                // Three reset entries: gear parameters, gear short addresses, and coupler
                // parameters with short address.
                case "IDS_L_ResetGearParameter":
                    result = "Restablecer todos los parámetros de marcha";
                    break;
                case "IDS_L_ResetGearAddress":
                    result = "Restablecer todas las direcciones cortas de equipo";
                    break;
                case "IDS_L_ResetCoupler":
                    result = "Restablecer todos los parámetros y la dirección corta del acoplador";
                    break;
                case "IDS_L_IncludeInTool":
                    result = "incluido en la herramienta";
                    break;
                // Paired with IDS_E_OverflowLightOff further down.
                case "IDS_E_OverflowLightOn":
                    result = "Desbordamiento del sensor con luz encendida";
                    break;
                case "IDS_E_ReduceSensorValue":
                    // The percent sign after {0} is literal text, and String.Format copies it
                    // unchanged, so an argument of 80 yields "por debajo del 80%". The argument
                    // should be the plain number: an already formatted percentage would show the
                    // sign twice.
                    result = "Cambie la posición del sensor para reducir el valor del sensor por debajo del {0}%";
                    break;
                case "IDS_P_PirTimerEnabled":
                    result = "Temporizador de retardo de movimiento";
                    break;
                case "IDS_C_MovementDetection":
                    result = "Detección de movimiento";
                    break;
                // The dash between the action and the detection phrase is literal, as in the
                // switch-off entry below.
                case "IDS_C_MovementDetectionSwitchOn":
                    result = "Encender - Detección de movimiento";
                    break;
                case "IDS_C_MovementDetectionSwitchOff":
                    result = "Apagar - Detección de movimiento";
                    break;
                case "IDS_Tt_SensorCalibration":
                    result = "Calibrar los sensores";
                    break;
                case "IDS_E_DeviceTypeSwitchConnected":
                    result = "Solo interruptor de tipo de dispositivo conectado";
                    break;
                case "IDS_E_OverflowLightOff":
                    result = "Desbordamiento con luz apagada";
                    break;
                case "IDS_E_VirtualDevices":
                    result = "Dispositivos virtuales";
                    break;
                case "IDS_L_MeasurementWithLightOff":
                    result = "Medición con luz apagada";
                    break;
                case "IDS_L_MeasurementWithLightOn":
                    result = "Medición con luz encendida";
                    break;
                case "IDS_L_ResultLightOff":
                    result = "Luz de resultado apagada";
                    break;
                case "IDS_L_ResultLightOn":
                    result = "Luz de resultado encendida";
                    break;
                case "IDS_L_ResultSensorCalib":
                    result = "Valor de calibración del sensor de resultado";
                    break;
                case "IDS_L_WaitForLightMeasurement":
                    result = "Espere la medición de la luz";
                    break;
                case "IDS_L_StartTest":
                    result = "Iniciar prueba";
                    break;
                case "IDS_L_SwitchPointOverview":
                    result = "Descripción general de los puntos de conmutación";
                    break;
                // Returns the same text as IDS_P_SwitchOffDelay.
                case "IDS_P_LightOffDelay":
                    result = "Retardo de apagado";
                    break;
                case "IDS_L_BallastAddresses":
                    result = "Direcciones cortas de ECG";
                    break;
                case "IDS_L_CouplerAddresses":
                    result = "Direcciones cortas del acoplador";
                    break;
                // Returns the same text as IDS_L_DaliCurrentToHigh.
                case "IDS_I_DoCheckCurrent":
                    result = "Corriente DALI demasiado alta";
                    break;
                case "IDS_L_DaliCurrent":
                    result = "Corriente DALI";
                    break;
                case "IDS_L_DaliCurrentToHigh":
                    result = "Corriente DALI demasiado alta";
                    break;
                case "IDS_M_CaptureFromJalvono":
                    result = "El proyecto ha sido importado.";
                    break;
                case "IDS_M_CleanUpProject":
                    result = "Proyecto de limpieza";
                    break;
                case "IDS_P_ReferenceLightValue":
                    result = "Valor de luz de referencia";
                    break;
                case "IDS_P_ReferenceMode":
                    result = "Modo de referencia";
                    break;
                case "IDS_V_ReferenceSensor":
                    result = "Valor absoluto del sensor";
                    break;
                case "IDS_V_ReferenceLight":
                    result = "Relativo a la salida de luz";
                    break;
                case "IDS_P_SwitchOnDelay":
                    result = "Retardo de encendido";
                    break;
                case "IDS_P_SwitchOffDelay":
                    result = "Retardo de apagado";
                    break;
                case "IDS_P_IndependentOfPir":
                    result = "Independiente de la detección de movimiento";
                    break;
                case "IDS_M_RemoveUnusedVirtual":
                    result = "Eliminar todos los dispositivos virtuales no utilizados";
                    break;
                // IDS_V_AverageValue and IDS_V_MinimalValue further down are the two values
                // offered for this setting.
                case "IDS_P_SensorCombination":
                    result = "Combinación de sensores";
                    break;
                case "IDS_V_AverageValue":
                    result = "Valor promedio";
                    break;
                case "IDS_V_MinimalValue":
                    result = "Valor mínimo";
                    break;
                case "IDS_L_AfterUploadLightOn":
                    result = "Después de cargar la luz encendida (según la configuración de ECG)";
                    break;
                case "IDS_M_OpenAsTemplate":
                    result = "Abrir como plantilla";
                    break;
                case "IDS_I_CopyNotComplete":
                    result = "Copia no completa posible";
                    break;
                case "IDS_I_GearFromMixNotUsable":
                    result = "ECG de una combinación no se puede utilizar por separado";
                    break;
                case "IDS_I_LeveltMonitorAlreadyUsed":
                    result = "Monitor de nivel ya utilizado";
                    break;
                case "IDS_I_SetPlugPlay":
                    // Doubled ampersand, for the same reason as the plug and play label.
                    result = "El controlador está configurado en modo plug && play";
                    break;
                case "IDS_I_SetPlugPlayMotPossible":
                    // Doubled ampersand, for the same reason as the plug and play label.
                    result = "El controlador para el modo plug && play no es posible";
                    break;
                case "IDS_I_UsedInOffsetGroup":
                    result = "Ya se utiliza en un grupo de compensación";
                    break;
                case "IDS_E_PowerFailure":
                    result = "La fuente de alimentación de ECG se ha interrumpido";
                    break;
                case "IDS_V_SetRegulationValue":
                    result = "Establecer valor de regulación";
                    break;
                case "IDS_P_ViewVisible":
                    result = "Visible en";
                    break;
                case "IDS_N_View":
                    result = "Vista";
                    break;
                case "IDS_N_ActionButtonSliderLightList":
                    result = "Control de atenuación";
                    break;
                case "IDS_P_ShowOnlyEditDevies":
                    result = "Mostrar solo editar dispositivos";
                    break;
                case "IDS_P_BackgroundLight":
                    result = "Luz de fondo";
                    break;
                case "IDS_P_BlinkBackground":
                    result = "Luz de fondo para parpadear";
                    break;
                case "IDS_P_QueryLampFailure":
                    result = "Fallo de la lámpara de consulta";
                    break;
                // The number in brackets is literal and matches the key's suffix. Only 1 and 2
                // exist.
                case "IDS_P_Feedback_1":
                    result = "Comentarios [1]";
                    break;
                case "IDS_P_Feedback_2":
                    result = "Comentarios [2]";
                    break;
                case "IDS_N_ActionButtonSliderRgbLightList":
                    result = "Control RGB";
                    break;
                case "IDS_N_ActionButtonSliderMiredLightList":
                    result = "Control de blancos sintonizable";
                    break;
                case "IDS_N_AppActionImpulsUdp":
                    result = "Señal de envío de LAN";
                    break;
                case "IDS_P_Rgb":
                    result = "Color";
                    break;
                case "IDS_P_Mode":
                    result = "Modo";
                    break;
                // The physical limits follow the same inversion: the physical minimum mired is the
                // highest temperature the device can reach, and the next entry is the lowest.
                case "IDS_P_PhysMinMired":
                    result = "Temperatura de color máxima física";
                    break;
                case "IDS_P_PhysMaxMired":
                    result = "Temperatura de color mínima física";
                    break;
                case "IDS_P_StepCount":
                    result = "Numero de pasos";
                    break;
                case "IDS_I_OpenTemplate":
                    result = "Uso de un proyecto existente como plantilla para un nuevo proyecto.";
                    break;
                // The whole text is wrapped in parentheses, which are returned as part of the
                // value.
                case "IDS_I_NoBallastSelected":
                    result = "(Seleccione ECG mediante el icono de configuración)";
                    break;
                case "IDS_P_ShowNumericValue":
                    result = "La temperatura de color muestra un valor numérico";
                    break;
                case "IDS_M_MakeInZoneVisible":
                    result = "Agregar dispositivo a la zona real";
                    break;
                case "IDS_P_SceneCount":
                    result = "Máximo de escenas en función";
                    break;
                // Returns the same text as IDS_L_OffsetTime.
                case "IDS_P_OffsetTime":
                    result = "Tiempo de compensación";
                    break;
                // Four limit labels start here: limit before, limit after, not before and not
                // after. Each is its own key.
                case "IDS_P_MinLimit":
                    result = "No limites antes";
                    break;
                case "IDS_P_MaxLimit":
                    result = "Límite no después";
                    break;
                case "IDS_P_MinTime":
                    result = "No antes";
                    break;
                case "IDS_P_MaxTime":
                    result = "No después de";
                    break;
                case "IDS_V_ToggleColourAndLevel":
                    result = "Toogle (color / nivel)";
                    break;
                case "IDS_V_ToggleColourAndLastLevel":
                    result = "Toogle (color / último nivel)";
                    break;
                case "IDS_V_GoToColour":
                    result = "Ir a Color";
                    break;
                case "IDS_V_GoToColourAndLevel":
                    result = "Ir a Color y Nivel";
                    break;
                case "IDS_V_ToggleColourTemperatureAndLevel":
                    result = "Toogle (nivel / temperatura de color)";
                    break;
                case "IDS_V_ToggleColourTemperatureAndLastLevel":
                    result = "Toogle (temperatura de color / último nivel)";
                    break;
                // Colour sequence keys A to D are followed later by E and F. A letter beyond F
                // returns the key.
                case "IDS_P_ColourSequenceMoodA":
                    result = "Secuencia RGB A";
                    break;
                case "IDS_P_ColourSequenceMoodB":
                    result = "Secuencia RGB B";
                    break;
                case "IDS_P_ColourSequenceMoodC":
                    result = "Secuencia RGB C";
                    break;
                case "IDS_P_ColourSequenceMoodD":
                    result = "Secuencia RGB D";
                    break;
                // Returns the same text as IDS_V_RgbSequence.
                case "IDS_P_ColourSequenceSingle":
                    result = "Secuencia RGB";
                    break;
                case "IDS_P_DaylightSimulationSingle":
                    result = "Perfil lumínico";
                    break;
                case "IDS_P_DaylightSimulationMoodA":
                    result = "Perfil lumínico A";
                    break;
                case "IDS_P_DaylightSimulationMoodB":
                    result = "Perfil lumínico B";
                    break;
                case "IDS_P_DaylightSimulationMoodC":
                    result = "Perfil lumínico C";
                    break;
                case "IDS_P_DaylightSimulationMoodD":
                    result = "Perfil lumínico D";
                    break;
                case "IDS_I_LanPasswordChanged":
                    result = "La contraseña de LAN cambió";
                    break;
                case "IDS_I_LanPasswordNotChanged":
                    result = "Error, la contraseña de LAN no se pudo cambiar";
                    break;
                case "IDS_I_WrongPassword":
                    result = "Contraseña incorrecta";
                    break;
                case "IDS_L_PasswordLanEnter":
                    result = "Ingrese la contraseña de LAN";
                    break;
                case "IDS_V_GoToLastLevelColour":
                    result = "Ir al último nivel / color";
                    break;
                case "IDS_V_GoToLastLevelColourTemp":
                    result = "Ir al último nivel / temperatura de color.";
                    break;
                case "IDS_V_ToggleLastLevelColour":
                    result = "Toogle (último nivel / color)";
                    break;
                case "IDS_V_ToggleLevelColourTemp":
                    result = "Toogle (Nivel / temperatura de color)";
                    break;
                case "IDS_V_ToggleLastLevelColourTemp":
                    result = "Toogle (último nivel / temperatura de color)";
                    break;
                case "IDS_E_DaliUnitCanNotBeOpen":
                    result = "Error, el dispositivo no se puede abrir";
                    break;
                case "IDS_L_BackgroundLight":
                    result = "ECG no seleccionado";
                    break;
                case "IDS_L_BackgroundLightSelect":
                    result = "Reduzca las molestias para una selección simple";
                    break;
                case "IDS_L_LocalizedGearOn":
                    result = "Encienda el ECG mapeado";
                    break;
                case "IDS_L_LocalizedGearOff":
                    result = "Apague el ECG mapeado";
                    break;
                case "IDS_LP_LocalisationGearOptions":
                    result = "Opciones de mapeo";
                    break;
                case "IDS_V_DimmingRgbCircleWhite":
                    result = "Círculo RGB con blanco";
                    break;
                case "IDS_T_GroupMixRgbw":
                    result = "RGB";
                    break;
                case "IDS_V_ColourWhite":
                    result = "D blanco";
                    break;
                case "IDS_E_ColourTempOutsideLimits":
                    result = "Temperatura de color fuera de límites";
                    break;
                case "IDS_L_LimitAstro":
                    result = "Solo limite";
                    break;
                case "IDS_L_OffsetTime":
                    result = "Tiempo de compensación";
                    break;
                // Returns the same text as IDS_RGBW and IDS_P_VisibleRgbw.
                case "IDS_L_Rgbw":
                    result = "RGBW";
                    break;
                case "IDS_RGBW":
                    result = "RGBW";
                    break;
                // The first half of a two-part message; IDS_E_NoLanPassword_2 holds the second. A
                // caller that shows both must look up both keys.
                case "IDS_E_NoLanPassword_1":
                    result = "¡Dispositivo no protegido!";
                    break;
                case "IDS_E_NoLanPassword_2":
                    result = "Introduzca la contraseña de LAN para proteger el dispositivo contra el acceso no autorizado.";
                    break;
                // The IDS_N_App and IDS_T_App keys come in pairs with the same texts, except that
                // the tunable white pair differ: one spells the phrase out and the other
                // abbreviates it.
                case "IDS_N_AppButton":
                    result = "Botón de aplicación";
                    break;
                case "IDS_N_AppDimmer":
                    result = "Atenuador de aplicaciones";
                    break;
                case "IDS_N_AppRgb":
                    result = "Aplicación RGB";
                    break;
                case "IDS_N_AppTw":
                    result = "Aplicación Tunable White";
                    break;
                case "IDS_T_AppButton":
                    result = "Botón de aplicación";
                    break;
                case "IDS_T_AppDimmer":
                    result = "Atenuador de aplicaciones";
                    break;
                case "IDS_T_AppRgb":
                    result = "Aplicación RGB";
                    break;
                case "IDS_T_AppTw":
                    result = "Aplicación TW";
                    break;
                case "IDS_L_RgbGroup":
                    result = "Grupo RGB";
                    break;
                case "IDS_L_RgbwGroup":
                    result = "Grupo RGBW";
                    break;
                case "IDS_L_TwGroup":
                    result = "Grupo TW";
                    break;
                case "IDS_V_AutoRgbChange":
                    result = "Cambio de color automático";
                    break;
                case "IDS_V_RgbSequence":
                    result = "Secuencia RGB";
                    break;
                case "IDS_E_SensorNoAnswer":
                    result = "Sin respuesta del sensor";
                    break;
                case "IDS_E_SensorNotConnected":
                    result = "Sensor no conectado";
                    break;
                case "IDS_E_SensorIsVirtual":
                    result = "El sensor es virtual";
                    break;
                case "IDS_E_SensorNotExisting":
                    result = "Ningún sensor existente";
                    break;
                case "IDS_E_GearNotExisting":
                    result = "ECG no existente";
                    break;
                case "IDS_L_LanIn":
                    result = "Enlace cruzado LAN - Entrada";
                    break;
                case "IDS_L_LanOut":
                    result = "Enlace cruzado LAN - Salida";
                    break;
                case "IDS_L_Motion":
                    result = "Movimiento";
                    break;
                // IDS_P_TimeDelaySequence below returns the same text as IDS_P_FadeTime.
                case "IDS_P_TimeHoldSequence":
                    result = "Tiempo estático";
                    break;
                case "IDS_P_TimeDelaySequence":
                    result = "Tiempo de desvanecimiento";
                    break;
                case "IDS_T_InputUdpButton":
                    result = "Botón L-IN";
                    break;
                case "IDS_T_InputUdpSwitch":
                    result = "Interruptor L-IN";
                    break;
                case "IDS_T_InputUdpPir":
                    result = "Movimiento L-IN";
                    break;
                case "IDS_T_InputUdpLevel":
                    result = "Nivel L-IN";
                    break;
                case "IDS_L_AutoUpdateLimits":
                    result = "Ajustar automáticamente los límites mínimo y máximo";
                    break;
                case "IDS_I_EcgInUnusedGroups":
                    result = "Los ECG de los grupos no utilizados no se muestran";
                    break;
                case "IDS_M_ZoneImport":
                    result = "Zona de importación";
                    break;
                // Returns the same text as IDS_L_KnxSwitchState.
                case "IDS_P_SwitchState":
                    result = "Estado de cambio";
                    break;
                case "IDS_E_MoreThan64Ecg":
                    // With the port argument "A" the text reads "Más de 64 ECG en el puerto A".
                    // The limit of 64 is written into the text rather than passed in. DALI gives
                    // each port the short addresses 0 to 63, which is 64 devices.
                    result = "Más de 64 ECG en el puerto {0}";
                    break;
                case "IDS_P_DefaultButtonAction":
                    result = "Acción predeterminada del botón";
                    break;
                case "IDS_P_TimeDelayMin":
                    result = "Retardo min";
                    break;
                case "IDS_P_TimeDelayMax":
                    result = "Retraso máximo";
                    break;
                // Random delay, on time, off time and level each have a min and a max entry, eight
                // keys in all.
                case "IDS_P_RandomDelay":
                    result = "Retraso aleatorio";
                    break;
                case "IDS_P_RandomTimeOnMin":
                    result = "Tiempo aleatorio min";
                    break;
                case "IDS_P_RandomTimeOnMax":
                    result = "Tiempo máximo aleatorio";
                    break;
                case "IDS_P_RandomTimeOffMin":
                    result = "Tiempo de inactividad aleatorio min";
                    break;
                case "IDS_P_RandomTimeOffMax":
                    result = "Tiempo máximo de inactividad aleatorio";
                    break;
                case "IDS_P_RandomLevelMin":
                    result = "Nivel aleatorio min";
                    break;
                case "IDS_P_RandomLevelMax":
                    result = "Nivel aleatorio máximo";
                    break;
                case "IDS_V_Mood_D":
                    result = "D";
                    break;
                case "IDS_I_InvalidDeviceData":
                    result = "Los datos del dispositivo ahora no son válidos: antes de cargar la configuración, se debe repetir la búsqueda del dispositivo.";
                    break;
                case "IDS_P_ColourSequenceMoodE":
                    result = "Secuencia de colores E";
                    break;
                case "IDS_P_ColourSequenceMoodF":
                    result = "Secuencia de colores F";
                    break;
                case "IDS_V_Mood_E":
                    result = "E";
                    break;
                case "IDS_V_Mood_F":
                    result = "F";
                    break;
                case "IDS_E_MoreThan64Coupler":
                    // The same fixed limit of 64 as the ECG message; only the port comes from {0}.
                    result = "Más de 64 direcciones de acoplador en el puerto {0}";
                    break;
                case "IDS_E_InvalidCalibrationValue":
                    result = "Valor de calibración del sensor no válido";
                    break;
                case "IDS_I_InvalidCalibrationValue":
                    result = "Valor de calibración no válido.";
                    break;
                case "IDS_E_RegulationNotStarted":
                    result = "La regulación no está iniciada";
                    break;
                case "IDS_N_ActionSwitchSequencerManager":
                    result = "Control de secuencia";
                    break;
                // The data point size is written into the text (1 bit, 4 bits, 1 byte). The key
                // name states the same size.
                case "IDS_P_Knx1BitBaosChannel":
                    result = "Punto de datos KNX de 1 bit";
                    break;
                case "IDS_P_Knx4BitBaosChannel":
                    result = "Punto de datos KNX de 4 bits";
                    break;
                case "IDS_P_Knx1ByteBaosChannel":
                    result = "Punto de datos KNX de 1 byte";
                    break;
                case "IDS_P_Knx1BitStatusBaosChannel":
                    result = "Punto de datos KNX de 1 bit (estado)";
                    break;
                case "IDS_I_CleanUpEd2Change":
                    result = "En el proyecto, los dispositivos DALI Edition 2 solo se almacenaron con un número de serie abreviado.";
                    break;
                case "IDS_L_RepairFunction":
                    result = "Función de reparación";
                    break;
                case "IDS_I_SimulationEventsRunState":
                    result = "Para la simulación de eventos, el controlador debe estar en el estado de ejecución.";
                    break;
                case "IDS_N_ActionSunFollowLightList":
                    result = "Sigue la luz del sol";
                    break;
                // IDS_P_LevelMinSensor, IDS_P_LevelMaxSensor and the colour temperature variants
                // further down also refer to the sensor minimum and maximum, each with its own
                // text.
                case "IDS_P_SensorValueMin":
                    result = "Valor mínimo del sensor";
                    break;
                case "IDS_P_SensorValueMax":
                    result = "Valor máximo del sensor";
                    break;
                case "IDS_V_StartSunFollow":
                    result = "Empezar a seguir el sol";
                    break;
                case "IDS_V_StopSunFollow":
                    result = "Deja de seguir al sol";
                    break;
                case "IDS_E_LampFailureDetected":
                    // Ends on "en" with no placeholder and no trailing space. Whatever follows
                    // must be added by the caller, including the separating space.
                    result = "Fallo de lámpara detectado en";
                    break;
                case "IDS_L_ColorDeviceTypeSetUp":
                    result = "Tipo de dispositivo de color: configuración del dispositivo";
                    break;
                // Red, green and blue have no-gear messages here, and IDS_E_NoGearForWhite further
                // down adds white. Each colour is written into its own text.
                case "IDS_E_NoGearForRed":
                    result = "Sin ECG para rojo seleccionado";
                    break;
                case "IDS_E_NoGearForGreen":
                    result = "Sin ECG para verde seleccionado";
                    break;
                case "IDS_E_NoGearForBlue":
                    result = "Sin ECG para azul seleccionado";
                    break;
                case "IDS_V_StopSequenceIfLightOnAndNotScaled":
                    result = "Deténgase si la luz está encendida y no tiene escamas";
                    break;
                case "IDS_E_NoCalibration":
                    result = "Regulación no calibrada";
                    break;
                case "IDS_E_NoDaylightSimulation":
                    result = "Perfil lumínico seleccionado";
                    break;
                case "IDS_E_NoRgbSequence":
                    result = "No se seleccionó ninguna secuencia RGB";
                    break;
                case "IDS_P_DimmingCurve":
                    result = "Curva de atenuación";
                    break;
                case "IDS_L_GearParameter":
                    result = "Parámetro de configuración de ECG";
                    break;
                // The number in the key and the device type in the text differ (207 and 6, 209 and
                // 8), so the text cannot be derived from the key. Look up by key only.
                case "IDS_L_GearDT207Parameter":
                    result = "ECG - tipo de dispositivo 6 - parámetro de configuración";
                    break;
                case "IDS_L_GearDT209Parameter":
                    result = "ECG - tipo de dispositivo 8 (TW) - parámetro de configuración";
                    break;
                case "IDS_P_RepeatUdpMessage":
                    result = "Repita el mensaje de retroalimentación UDP";
                    break;
                case "IDS_E_OverflowTwilight":
                    result = "Desbordamiento del sensor antes de que se pueda apagar la luz";
                    break;
                case "IDS_P_LightCanStayOff":
                    result = "La luz puede quedarse apagada";
                    break;
                // Paired with IDS_L_LightOff below.
                case "IDS_L_LightOn":
                    result = "Luces encendidas";
                    break;
                case "IDS_L_LightOff":
                    result = "Luz apagada";
                    break;
                case "IDS_M_AutoMakeRgb":
                    result = "Cree automáticamente dispositivos RGB a partir de ECG multicanal";
                    break;
                case "IDS_L_AutoMakeRgbInfo":
                    result = "Cree automáticamente dispositivos RGB a partir de ECG multicanal que aún no se hayan utilizado";
                    break;
                case "IDS_L_AutoMakeRgbResult":
                    // {0} is the count and comes after the colon and space, so 4 reads "Número de
                    // dispositivos creados nuevos: 4".
                    result = "Número de dispositivos creados nuevos: {0}";
                    break;
                case "IDS_L_AutoMakeRgbNegativ":
                    result = "No se crearon nuevos dispositivos RGB";
                    break;
                case "IDS_P_LightSynchronisation":
                    result = "Sincronización de luz";
                    break;
                case "IDS_V_SetLastLevel":
                    result = "Establecer último nivel";
                    break;
                case "IDS_P_MacAddress":
                    result = "Dirección MAC";
                    break;
                case "IDS_P_SwarmMode":
                    result = "Modo enjambre";
                    break;
                case "IDS_V_ByLevel":
                    result = "Nivel";
                    break;
                case "IDS_V_ByScaledRegulation":
                    result = "Regulación escalada";
                    break;
                case "IDS_T_KnxOutputLightMonitor":
                    result = "Monitor de luz KNX";
                    break;
                case "IDS_V_GoToLevelVariable":
                    result = "Ir al nivel almacenado";
                    break;
                case "IDS_V_ToggleLevelVariable":
                    result = "Toogle (nivel almacenado)";
                    break;
                case "IDS_V_StoreLevelVariableAndUpdate":
                    result = "Almacenar el nivel de luz y actualizar";
                    break;
                case "IDS_V_ToggleLevelEffect":
                    result = "Toogle (efecto)";
                    break;
                case "IDS_N_ActionMultiSwitchLightList":
                    result = "Función de interruptor múltiple";
                    break;
                // IDS_Q_DeleteLanConnection below is the confirming question under a separate key.
                case "IDS_M_DeleteLanConnection":
                    result = "Eliminar toda la interconexión LAN";
                    break;
                case "IDS_Q_DeleteLanConnection":
                    result = "¿Eliminar todos los datos de interconexión LAN almacenados?";
                    break;
                // Three switch entries, A to C, which matches the maximum of three stated in
                // IDS_E_ToManySwitches.
                case "IDS_P_SwitchA":
                    result = "Interruptor A";
                    break;
                case "IDS_P_SwitchB":
                    result = "Interruptor B";
                    break;
                case "IDS_P_SwitchC":
                    result = "Interruptor C";
                    break;
                case "IDS_E_ToManySwitches":
                    // The maximum of 3 switches is fixed text, not a placeholder.
                    result = "A muchos interruptores conectados (máximo 3 posibles)";
                    break;
                case "IDS_L_RtcSwitchDate":
                    result = "Interruptor horario - fecha";
                    break;
                case "IDS_N_MultiSwitch":
                    result = "Interruptor múltiple";
                    break;
                case "IDS_I_RemoveSimilarGroup":
                    // Ends on a preposition with no placeholder or trailing space, so the caller
                    // supplies the rest and the space before it.
                    result = "Misma agrupación resumida en";
                    break;
                case "IDS_L_AdvancedFeatures":
                    result = "Características avanzadas";
                    break;
                case "IDS_Q_ChangeFunction":
                    result = "¿Cambiar realmente la función?";
                    break;
                case "IDS_I_UsedOutsideZoneSeparator":
                    result = "Ya se utiliza fuera de este separador de zona.";
                    break;
                case "IDS_I_UsedInZoneSeparator":
                    result = "Ya se utiliza en el separador de zonas.";
                    break;
                case "IDS_P_SwitchSynchronisation":
                    result = "Sincronización de conmutadores";
                    break;
                // The driver data entries from here on each name one value and take no argument.
                case "IDS_P_GMB_MpcDriverOperationTime":
                    result = "Tiempo de operación del conductor";
                    break;
                case "IDS_P_GMB_MpcMainPowerUpCounter":
                    result = "Contador de encendido principal";
                    break;
                case "IDS_P_GMB_MpcLampOnCount":
                    result = "Lámpara en mostrador";
                    break;
                case "IDS_P_GMB_MpcLampOperationTimeRelativ":
                    result = "Tiempo de funcionamiento relativo de la lámpara";
                    break;
                case "IDS_P_GMB_MpcLampOperationTime":
                    result = "Tiempo de funcionamiento de la lámpara";
                    break;
                case "IDS_P_GMB_MpcDriverInputVoltage":
                    result = "Voltaje de entrada del controlador";
                    break;
                case "IDS_P_GMB_MpcDriverInputPower":
                    result = "Potencia de entrada del controlador";
                    break;
                case "IDS_P_GMB_MpcDriverEnergyConsumption":
                    result = "Consumo de energía del conductor";
                    break;
                case "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ":
                    result = "Consumo de energía relativo del conductor";
                    break;
                case "IDS_C_Bank_ValuableData":
                    result = "Datos valiosos";
                    break;
                case "IDS_C_Bank_ValuableDataError":
                    result = "Datos valiosos: error";
                    break;
                case "IDS_P_GMB_MpcPowerFactor":
                    result = "Factor de potencia";
                    break;
                case "IDS_P_GMB_MpcInputFrequency":
                    result = "Frecuencia de red";
                    break;
                case "IDS_P_GMB_MpcSurgeCount":
                    result = "Número de oleadas estresantes";
                    break;
                case "IDS_P_GMB_MpcOutputVoltage":
                    result = "Tensión de salida";
                    break;
                case "IDS_P_GMB_MpcOutputCurrent":
                    result = "Corriente de salida";
                    break;
                case "IDS_P_GMB_MpcMaxOutputPower":
                    result = "Potencia máxima de salida";
                    break;
                // Each error comes in two keys: a state entry and a Count entry whose text adds a
                // word for counter. A key built with Count appended finds its partner only where
                // the table lists one.
                case "IDS_P_GMB_MpcErrorOverall":
                    result = "Error de dispositivo";
                    break;
                case "IDS_P_GMB_MpcErrorOverallCount":
                    result = "Contador de errores del dispositivo";
                    break;
                case "IDS_P_GMB_MpcErrorUndervoltage":
                    result = "Error de subtensión";
                    break;
                case "IDS_P_GMB_MpcErrorUndervoltageCount":
                    result = "Contador de error de voltaje insuficiente";
                    break;
                case "IDS_P_GMB_MpcErrorOvervoltage":
                    result = "Error de sobretensión";
                    break;
                case "IDS_P_GMB_MpcErrorOvervoltageCount":
                    result = "Contador de error de sobretensión";
                    break;
                case "IDS_P_GMB_MpcErrorOutputPowerLimit":
                    result = "Límite de potencia de salida de error";
                    break;
                case "IDS_P_GMB_MpcErrorOutputPowerLimitCount":
                    result = "Contador de límite de potencia de salida de error";
                    break;
                case "IDS_P_GMB_MpcErrorThermalDerating":
                    result = "Derrateo térmico del dispositivo de error";
                    break;
                case "IDS_P_GMB_MpcErrorThermalDeratingCount":
                    result = "Contador de reducción de potencia térmica del dispositivo de error";
                    break;
                case "IDS_P_GMB_MpcErrorThermalShutDown":
                    result = "Apagado térmico del dispositivo de error";
                    break;
                case "IDS_P_GMB_MpcErrorThermalShutDownCount":
                    result = "Contador de apagado térmico del dispositivo de error";
                    break;
                case "IDS_P_GMB_MpcErrorLamp":
                    result = "Fallo lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampCount":
                    result = "Contador de fallos de lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampShortCircuit":
                    result = "Cortocircuito de la lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampShortCircuitCount":
                    result = "Contador de cortocircuito de lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampOpenCircuit":
                    result = "Circuito abierto de la lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampOpenCircuitCount":
                    result = "Contador de circuito abierto de lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalDerating":
                    result = "Reducción de potencia térmica de la lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalDeratingCount":
                    result = "Contador de reducción de potencia térmica de la lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalShutDown":
                    result = "Apagado térmico del dispositivo de la lámpara";
                    break;
                case "IDS_P_GMB_MpcErrorLampThermalShutDownCount":
                    result = "Contador de apagado térmico del dispositivo de lámpara";
                    break;
                case "IDS_P_GMB_MpcDriverTemperature":
                    result = "Temperatura del conductor";
                    break;
                case "IDS_P_GMB_MpcDriverMinTemperature":
                    result = "Temperatura mínima del conductor";
                    break;
                case "IDS_P_GMB_MpcDriverMaxTemperature":
                    result = "Temperatura máxima del conductor";
                    break;
                case "IDS_P_GMB_MpcDriverMinMarginTemperature":
                    result = "Temperatura mínima del margen del conductor";
                    break;
                case "IDS_P_GMB_MpcLampTemperature":
                    result = "Temperatura de la lámpara";
                    break;
                case "IDS_P_GMB_MpcLampMaxTemperature":
                    result = "Temperatura máxima de la lámpara";
                    break;
                case "IDS_P_GMB_MpcConstantLumenFactor":
                    result = "Factor de lumen";
                    break;
                case "IDS_L_Overflow":
                    result = "Desbordamiento";
                    break;
                case "IDS_L_NotAvailable":
                    result = "No disponible";
                    break;
                case "IDS_L_NotImplmented":
                    result = "No implícito";
                    break;
                case "IDS_P_FailurePort_A":
                    result = "Fallo en el puerto A";
                    break;
                case "IDS_P_FailurePort_B":
                    result = "Fallo en el puerto B";
                    break;
                case "IDS_P_FailurePort_C":
                    result = "Fallo en el puerto C";
                    break;
                case "IDS_P_FailurePort_D":
                    result = "Fallo en el puerto D";
                    break;
                case "IDS_C_Ports":
                    result = "Puertos";
                    break;
                case "IDS_C_Swarm":
                    result = "Función de enjambre";
                    break;
                case "IDS_P_VisibleSwarm":
                    result = "Función de enjambre";
                    break;
                case "IDS_C_Range1":
                    result = "Rango 1";
                    break;
                case "IDS_C_Range2":
                    result = "Rango 2";
                    break;
                case "IDS_P_VisibleValuableData":
                    result = "Cloud/IoT";
                    break;
                case "IDS_P_WeekMaskOn":
                    result = "Días de la semana - Activado";
                    break;
                case "IDS_P_TimeOn":
                    result = "Tiempo en";
                    break;
                case "IDS_P_WeekMaskOff":
                    result = "Días de la semana - Apagado";
                    break;
                case "IDS_P_TimeOff":
                    result = "Tiempo - Apagado";
                    break;
                // The third entry in this group combines the two that come before it, written out
                // as a new literal, not joined from them.
                case "IDS_V_LampFailure":
                    result = "Fallo lámpara";
                    break;
                case "IDS_V_MissingGear":
                    result = "Falta de ECG";
                    break;
                case "IDS_V_LampFailureAndMissingGear":
                    result = "Fallo de la lámpara y falta de ECG";
                    break;
                case "IDS_L_RtcSwitch2Date":
                    result = "Interruptor de tiempo - 2 rangos";
                    break;
                case "IDS_P_DateStart":
                    result = "Fecha - inicio";
                    break;
                case "IDS_P_SensorValue":
                    result = "Valor del sensor";
                    break;
                // Three not-supported messages, for double, long and short push. Each is a
                // separate key.
                case "IDS_E_DoublePushNotSupported":
                    result = "No se admite el doble empuje";
                    break;
                case "IDS_E_LongPushNotSupported":
                    result = "Empuje largo no compatible";
                    break;
                case "IDS_E_ShortPushNotSupported":
                    result = "Empuje corto no admitido";
                    break;
                case "IDS_C_CaseStart":
                    result = "Separador de zona - inicio de estado";
                    break;
                // The "e:" at the start is literal text. IDS_M_MergeEcu further down starts with
                // the same two characters.
                case "IDS_C_RealDeviceEcu":
                    result = "e: dispositivo de señal";
                    break;
                case "IDS_P_ExceptionDaysEnable":
                    result = "Permitir días de excepción";
                    break;
                case "IDS_P_ExceptionDays":
                    result = "Días de excepción";
                    break;
                case "IDS_L_Location":
                    result = "Localización";
                    break;
                case "IDS_P_IgnoreOnOff":
                    result = "Ignorar luz encendida / apagada";
                    break;
                case "IDS_I_NoSuitableGear":
                    result = "No hay ECG adecuado disponible";
                    break;
                case "IDS_V_GoToMasterLevelRegulation":
                    result = "Ir al nivel maestro / regulación";
                    break;
                case "IDS_V_ToggleMasterLevelRegulation":
                    result = "Alternar (nivel maestro / regulación)";
                    break;
                case "IDS_E_DoubleTimeSwitchAction":
                    result = "Combinación de más de una función con función de interruptor horario";
                    break;
                case "IDS_P_OemContentFormatVersion":
                    result = "Versión de formato de contenido";
                    break;
                case "IDS_P_OemMaximumInputPower":
                    result = "Potencia de entrada nominal máxima";
                    break;
                case "IDS_P_OemInitialLuminousFlux":
                    result = "Flujo luminoso inicial";
                    break;
                case "IDS_P_OemColourTemperature":
                    result = "Temperatura del color";
                    break;
                case "IDS_P_OemColourRenderingIndex":
                    result = "Índice de reproducción cromática";
                    break;
                case "IDS_P_OemExpectedLiftimeLighSource":
                    result = "Vida útil media de la fuente de luz";
                    break;
                case "IDS_P_OemExpectedLiftimeBallast":
                    result = "Vida útil esperada de la fuente de luz (fallas abruptas)";
                    break;
                case "IDS_P_OemMaxSwitchingCycles":
                    result = "Ciclos de conmutación / atenuación máximos permitidos para la fuente de luz";
                    break;
                case "IDS_P_OemInputPowerError":
                    result = "Umbral de desviación de potencia de entrada nominal para alerta";
                    break;
                case "IDS_P_OemMinInputAcVoltage":
                    result = "Voltaje de entrada mínimo permitido de la luminaria";
                    break;
                case "IDS_P_OemMaxInputAcVoltage":
                    result = "Voltaje de entrada máximo permitido de la luminaria";
                    break;
                case "IDS_I_SearchGearAgain":
                    result = "Repita la búsqueda del dispositivo de ECG";
                    break;
                case "IDS_P_OemFixtureIdentification":
                    result = "Identificación del accesorio";
                    break;
                case "IDS_P_LuminaireTitle":
                    result = "Título de la luminaria";
                    break;
                case "IDS_P_ObjectFunction":
                    result = "Función de objeto";
                    break;
                case "IDS_P_DataType":
                    result = "Tipo de datos";
                    break;
                case "IDS_L_KnxBaos":
                    result = "Interfaz KNX";
                    break;
                case "IDS_L_KnxBaosActualState":
                    result = "Estado real de la interfaz KNX";
                    break;
                case "IDS_L_MemoryBank":
                    result = "Banco de memoria";
                    break;
                case "IDS_I_NoValidConfigurationData":
                    result = "No hay datos de configuración válidos disponibles";
                    break;
                case "IDS_I_ConfigurationDataFolder":
                    // {0} takes a directory. A path containing braces is not parsed when passed as
                    // an argument.
                    result = "Los datos de configuración se archivan automáticamente en el directorio {0}";
                    break;
                case "IDS_T_KnxInputPercent":
                    result = "Porcentaje de entrada KNX";
                    break;
                // Three time bases: absolute time, sunrise and sundown. The sunrise entry starts
                // in lower case.
                case "IDS_V_AbsoluteTime":
                    result = "Tiempo absoluto";
                    break;
                case "IDS_V_Sunrise":
                    result = "amanecer";
                    break;
                case "IDS_V_Sundown":
                    result = "Puesta del sol";
                    break;
                case "IDS_I_CrownFunction":
                    result = "Utilice ECG con corona solo para grupos superpuestos ópticamente.";
                    break;
                case "IDS_I_NoEcgUsed":
                    result = "No se utilizan balastos electrónicos DALI";
                    break;
                case "IDS_E_ConnectionTypeExisting":
                    result = "El tipo de función solo puede existir una vez";
                    break;
                case "IDS_E_FunctionDoubleUse":
                    result = "La función no se puede utilizar varias veces";
                    break;
                case "IDS_L_Not":
                    result = "No";
                    break;
                case "IDS_P_ManufactorId":
                    result = "ID del fabricante";
                    break;
                case "IDS_N_ActionKnxPercentLightList":
                    result = "Función de porcentaje KNX";
                    break;
                case "IDS_M_AddView":
                    result = "Agregar vista";
                    break;
                case "IDS_M_EditUserProfil":
                    result = "Editar perfil de usuario";
                    break;
                case "IDS_M_MoveToOtherView":
                    result = "Mover en otra vista";
                    break;
                case "IDS_E_DeviceConfiguration":
                    result = "Problemas durante la configuración del dispositivo";
                    break;
                case "IDS_E_FeatureNotSet":
                    // {0} is placed between "La función" and "no está habilitada" with no quotes,
                    // so the argument is shown bare.
                    result = "La función {0} no está habilitada en el controlador.";
                    break;
                case "IDS_P_Knx1BitBaosNotSet":
                    result = "Punto de datos KNX de 1 bit no establecido";
                    break;
                case "IDS_P_Knx4BitBaosNotSet":
                    result = "Punto de datos KNX de 4 bits no establecido";
                    break;
                case "IDS_P_Knx1ByteBaosNotSet":
                    result = "Punto de datos KNX de 1 byte no establecido";
                    break;
                case "IDS_E_LostConnection":
                    result = "Se perdió la conexión con el controlador.";
                    break;
                case "IDS_E_UploadError":
                    result = "Error en el proceso de carga.";
                    break;
                case "IDS_L_DoActivate":
                    result = "Activar";
                    break;
                case "IDS_L_Feature":
                    result = "Característica";
                    break;
                case "IDS_L_Registrykey":
                    result = "Clave de registro";
                    break;
                case "IDS_P_VisibleRgbw":
                    result = "RGBW";
                    break;
                case "IDS_L_DeviceFeature":
                    result = "Característica del dispositivo";
                    break;
                case "IDS_E_NoGearForWhite":
                    result = "Sin ECG para blanco seleccionado";
                    break;
                case "IDS_L_KnxBaosSelect":
                    result = "Seleccione Interfaz KNX";
                    break;
                case "IDS_E_DuplicateDeviceName":
                    result = "¡Se detectó un título de dispositivo duplicado!";
                    break;
                case "IDS_L_DiscardChanges":
                    result = "¿Descartar los cambios?";
                    break;
                case "IDS_P_StartUpSynchronize":
                    result = "Iniciar la sincronización";
                    break;
                // Five filter choices start here. The single-input and device entries come last.
                case "IDS_L_FilterNotRenamed":
                    result = "Sin renombrar";
                    break;
                case "IDS_L_FilterNotGrouped":
                    result = "No agrupado";
                    break;
                case "IDS_L_FilterNotMerged":
                    result = "No fusionado";
                    break;
                case "IDS_L_FilterSingleInput":
                    result = "Entrada única";
                    break;
                case "IDS_L_FilterDevice":
                    result = "Equipo";
                    break;
                case "IDS_L_UpdateToVersion":
                    // {0} is the version and comes last. The next entry uses the same single
                    // placeholder.
                    result = "Actualice a la versión de firmware {0}";
                    break;
                case "IDS_L_UpdatePresentVersion":
                    result = "Presentar la versión de firmware {0}";
                    break;
                case "IDS_L_UpdateNotPossible":
                    result = "Error, no es posible actualizar.";
                    break;
                case "IDS_L_UpdateNoDevice":
                    result = "Ningún profesional DALI presente.";
                    break;
                case "IDS_L_PressStart":
                    result = "Presione \\u003cIniciar actualización\\u003e para iniciar el procedimiento";
                    break;
                case "IDS_L_PressCloseExit":
                    result = "Presione \\u003cCerrar\\u003e para salir...";
                    break;
                case "IDS_L_UpdateInProgress":
                    result = "Actualización en progreso";
                    break;
                case "IDS_L_UpdateTransfer":
                    result = "Se están transfiriendo datos, espere...";
                    break;
                case "IDS_L_UpdateInstall":
                    result = "Se está instalando la actualización, espere...";
                    break;
                case "IDS_L_UpdateDone":
                    result = "Actualización realizada, desconecte DALI Professional del USB para reiniciar el dispositivo.";
                    break;
                case "IDS_P_SendConfigurationCommandsAllowed":
                    result = "Enviar comandos de configuración permitidos";
                    break;
                case "IDS_P_MemoryBankConfigClone":
                    // This entry and several that follow return the key's last word as text. Every
                    // one counts as a match, and the flag stays unchanged.
                    result = "MemoryBankConfigClone";
                    break;
                case "IDS_P_BroadcastDevice":
                    result = "BroadcastDevice";
                    break;
                case "IDS_P_SimulateBehavior":
                    result = "Simular comportamiento";
                    break;
                case "IDS_P_AnalyseStatusByte":
                    result = "AnalyseStatusByte";
                    break;
                case "IDS_P_HighByteSensitive16Bit":
                    result = "HighByteSensitive16Bit";
                    break;
                case "IDS_P_StartWithOne":
                    // DALI short addresses run from 0 to 63. Shown starting at 1, they appear as 1
                    // to 64.
                    result = "Las direcciones DALI comienzan con 1";
                    break;
                case "IDS_P_DeleteChannelWithoutPlugPlayType":
                    result = "DeleteChannelWithoutPlugPlayType";
                    break;
                case "IDS_P_GenerateAutoTitel":
                    result = "GenerateAutoTitel";
                    break;
                case "IDS_P_UseLan":
                    result = "UseLan";
                    break;
                case "IDS_P_UseProtocol":
                    result = "UseProtocol";
                    break;
                case "IDS_P_AutoResetReplayAnalyse":
                    result = "AutoResetReplayAnalyse";
                    break;
                case "IDS_P_DisableApplicationAutoConnection":
                    result = "DisableApplicationAutoConnection";
                    break;
                case "IDS_P_WriteDataBuffered":
                    result = "WriteDataBuffered";
                    break;
                case "IDS_P_CalculateWith60Hz":
                    result = "Calcular con 60Hz";
                    break;
                case "IDS_P_DontScanPlugPlayTypeZero":
                    result = "DontScanPlugPlayTypeZero";
                    break;
                case "IDS_P_DefaultLevelPhysMin":
                    result = "DefaultLevelPhysMin";
                    break;
                case "IDS_P_ByteControlLevelShow":
                    result = "ByteControlLevelShow";
                    break;
                case "IDS_L_ColourSequences":
                    result = "Secuencias de colores";
                    break;
                case "IDS_L_EditColourSequences":
                    result = "Editar secuencias de colores";
                    break;
                case "IDS_L_EditDaylightSimulations":
                    result = "Editar perfil lumínico";
                    break;
                case "IDS_L_FlagDaylightSaving":
                    // The month range is fixed text in the label and is not computed.
                    result = "Horario de verano (abril - septiembre)";
                    break;
                case "IDS_L_LocationPreview":
                    result = "Vista previa de ubicación";
                    break;
                case "IDS_L_Preview":
                    result = "Avance";
                    break;
                case "IDS_T_AppRgbw":
                    result = "Aplicación RGBW";
                    break;
                case "IDS_C_BroadcastIcon":
                    result = "Puerto de transmisión (activar por icono)";
                    break;
                case "IDS_P_VisibleMaintenance":
                    result = "Funcionalidad de mantenimiento";
                    break;
                case "IDS_E_DeviceDeactivated":
                    result = "El dispositivo no está activado";
                    break;
                case "IDS_N_ActionLeadingLevelEnableCondition":
                    result = "Acción de habilitación de luz maestra";
                    break;
                case "IDS_M_CheckCommunication":
                    result = "Verifique la comunicación";
                    break;
                case "IDS_N_ActionButtonSliderRgbwLightList":
                    result = "Botón y control deslizante y RGBW";
                    break;
                case "IDS_N_AppRgbw":
                    result = "Aplicación RGBW";
                    break;
                case "IDS_T_KnxOutputBlind":
                    result = "Persiana KNX";
                    break;
                case "IDS_P_VisibleOfflineAddressing":
                    result = "Direccionamiento de dispositivos virtuales";
                    break;
                case "IDS_P_PreselectPort":
                    result = "Preselección de dispositivo";
                    break;
                case "IDS_P_PreselectShortAddress":
                    result = "Dirección corta reservada";
                    break;
                case "IDS_P_ColorMode":
                    result = "Modo de color";
                    break;
                case "IDS_E_ToManyPreselectGears":
                    // {0} is the port and comes at the very end of the text.
                    result = "Para muchos, preseleccionar el balasto virtual en el puerto {0}";
                    break;
                case "IDS_P_Knx1BitUpDownBaosChannel":
                    result = "Punto de datos KNX de 1 bit (arriba / abajo)";
                    break;
                case "IDS_P_Knx1BitStopBaosChannel":
                    result = "Punto de datos KNX de 1 bit (parada)";
                    break;
                case "IDS_V_Up":
                    result = "Arriba";
                    break;
                case "IDS_V_Down":
                    result = "Abajo";
                    break;
                case "IDS_N_ActionSwitchKnxBlind":
                    result = "Cambiar la función de persiana KNX";
                    break;
                case "IDS_N_ActionButtonKnxBlind":
                    result = "Botón función persiana KNX";
                    break;
                case "IDS_M_CheckDaliCommunication":
                    result = "Verifique la comunicación DALI";
                    break;
                case "IDS_M_Settings":
                    result = "Configuración";
                    break;
                case "IDS_L_KnxBaosSearch":
                    result = "Búsqueda de interfaz KNX";
                    break;
                // Eight bits make one byte, so the 8-bit keys read "1 byte" in the text. The key
                // and the text state the same size in different units.
                case "IDS_P_Knx8BitPositionBaosChannel":
                    result = "Punto de datos KNX de 1 byte (posición)";
                    break;
                case "IDS_P_Knx8BitLamelleBaosChannel":
                    result = "Punto de datos KNX de 1 byte (laminilla)";
                    break;
                case "IDS_P_Knx8BitPositionFeedbackBaosChannel":
                    result = "Punto de datos KNX de 1 byte (posición)";
                    break;
                case "IDS_P_Knx8BitLamelleFeedbackBaosChannel":
                    result = "Punto de datos KNX de 1 byte (estado de laminillas)";
                    break;
                // A bare key with no prefix. IDS_P_Position further down is a separate key with
                // the same text, and each must be edited on its own.
                case "Position":
                    result = "Posición";
                    break;
                // IDS_P_Lamella and IDS_P_LamellaEnable further down return this same word, so
                // three keys share it.
                case "Lamella":
                    result = "Lámina";
                    break;
                case "PositionLamella":
                    result = "Posición y laminillas";
                    break;
                case "IDS_P_Position":
                    result = "Posición";
                    break;
                case "IDS_P_Lamella":
                    result = "Lámina";
                    break;
                case "IDS_P_LamellaEnable":
                    result = "Lámina";
                    break;
                case "IDS_L_ProjectReload":
                    result = "El proyecto debe recargarse";
                    break;
                // IDS_T_KnxInputScene below and IDS_P_SceneNumber further down complete this
                // group. IDS_L_KnxSceneNumber is a separate key with a shorter text.
                case "IDS_N_ActionKnxSceneLightList":
                    result = "Función de escena KNX";
                    break;
                case "IDS_T_KnxInputScene":
                    result = "Escena de entrada KNX";
                    break;
                case "IDS_P_SceneNumber":
                    result = "Número de escena KNX";
                    break;
                case "IDS_E_ToManyPreselectInputs":
                    // {0} is the port and comes at the end, as in the preselected ballast message.
                    result = "Para muchas entradas virtuales preseleccionadas en el puerto {0}";
                    break;
                case "IDS_Q_DeleteCoupler":
                    result = "¿Debería quitarse todo el dispositivo?";
                    break;
                case "IDS_Q_DeleteCouplerOrInput":
                    result = "¿Deben borrarse también las otras entradas del acoplador?";
                    break;
                case "IDS_E_BaosComError":
                    result = "Error en la comunicación con el dispositivo.";
                    break;
                case "IDS_E_BaosConnectError":
                    result = "No se puede conectar al dispositivo.";
                    break;
                case "IDS_E_BaosInvalidIpAddress":
                    result = "Dirección IP no válida.";
                    break;
                case "IDS_E_BaosIpAddressChanged":
                    result = "Se ha cambiado la dirección IP.";
                    break;
                case "IDS_E_BaosIsChanged":
                    result = "Se ha cambiado el dispositivo.";
                    break;
                case "IDS_E_BaosNoDevice":
                    result = "Ningún dispositivo encontrado.";
                    break;
                case "IDS_E_BaosNoSearchUdp":
                    // 3671 is the standard KNXnet/IP port. It is fixed text in the message, so the
                    // message does not change if a different port is set elsewhere.
                    result = "No se puede iniciar la comunicación UDP (puerto 3671) para la búsqueda de dispositivos.";
                    break;
                case "IDS_L_SequencerEditor":
                    result = "Editor de secuenciador";
                    break;
                case "IDS_Q_DeleteLastIsSequence":
                    result = "Última función a esta salida en esta secuencia.";
                    break;
                case "IDS_E_RegulationDialogNoUsable":
                    result = "El cuadro de diálogo de regulación no es adecuado para combinaciones de luces (TW, RGB, RGBW).";
                    break;
                case "IDS_P_DimToWarm":
                    result = "Tenue para calentar";
                    break;
                case "IDS_V_GoToLevelDimToWarm":
                    result = "Ir al nivel (de atenuar a calentar)";
                    break;
                case "IDS_V_RestartEffect":
                    result = "Efecto de reinicio";
                    break;
                case "IDS_P_SimplifyTestFunction":
                    result = "Simplifique la función de prueba";
                    break;
                case "IDS_T_KnxInputMotion":
                    result = "Movimiento de entrada KNX";
                    break;
                case "IDS_P_Variable":
                    result = "Variable";
                    break;
                case "IDS_P_Value":
                    result = "Valor";
                    break;
                case "IDS_E_OutputConnectFirst":
                    result = "Primero conecte a una salida";
                    break;
                case "IDS_C_IOT":
                    result = "IoT";
                    break;
                case "IDS_M_AutoMakePirLanSender":
                    result = "Genere automáticamente salidas LAN del sensor de movimiento de IoT";
                    break;
                case "IDS_P_TimeRunning":
                    result = "Tiempo de ejecución";
                    break;
                // The start and stop variants pair with the long-press variants further down. Four
                // keys in all, each with its own bracketed note.
                case "IDS_V_UpStartStop":
                    result = "Arriba (inicio / parada)";
                    break;
                case "IDS_V_DownStartStop":
                    result = "Abajo (inicio / parada)";
                    break;
                case "IDS_P_MotionBlockingTime":
                    result = "Tiempo de bloqueo de movimiento";
                    break;
                case "IDS_P_TwoChannelSpecialModus":
                    result = "Modo especial de dos canales";
                    break;
                case "IDS_Q_WithRemoveFunctionDelete":
                    result = "¿Realmente quitar el dispositivo?";
                    break;
                case "IDS_P_OemInternalDriverRefTemp":
                    result = "Temperatura de referencia del controlador interno";
                    break;
                case "IDS_L_TransmitCommands":
                    result = "Transferencia de comandos";
                    break;
                case "IDS_V_UpLongPress":
                    result = "Arriba (pulsación larga)";
                    break;
                case "IDS_V_DownLongPress":
                    result = "Abajo (pulsación larga)";
                    break;
                case "IDS_E_DamagedButtonCoupler":
                    result = "Acoplador de botón dañado con datos del dispositivo destruidos.";
                    break;
                case "IDS_M_MergeEcu":
                    result = "Fusionar e: bus GlassTouch";
                    break;
                case "IDS_N_ActionImpulsKnxBlind":
                    result = "Función de persiana KNX";
                    break;
                case "IDS_N_ActionCaseStart":
                    result = "Inición del separador de zona";
                    break;
                case "IDS_L_AdvancedEcgProperties":
                    result = "Propiedades de ECG avanzadas para aplicaciones en la nube";
                    break;
                case "IDS_P_AutoOpenLastFile":
                    result = "Abre automáticamente el último archivo";
                    break;
                case "IDS_L_GeneralProperties":
                    result = "Propiedades generales";
                    break;
                case "IDS_T_State":
                    result = "Estado";
                    break;
                case "IDS_L_NoZoneSeperator":
                    result = "Sin separador de zona";
                    break;
                case "IDS_L_NumberOfDoors":
                    result = "Numero de puertas";
                    break;
                case "IDS_L_StartWizard":
                    result = "Mago principiante";
                    break;
                case "IDS_L_SwitchDoor":
                    // {0} follows the word for door, so 2 reads "Interruptor de puerta 2".
                    result = "Interruptor de puerta {0}";
                    break;
                case "IDS_L_ZoneSeparatorWizard":
                    result = "Asistente de separador de zona";
                    break;
                // The state variable control keys keep the stem spelled as here. The impulse and
                // KNX variants further down share one text.
                case "IDS_N_ActionSwitchStateVariableContol":
                    result = "Control de variable de estado de conmutación";
                    break;
                case "IDS_N_ActionStateVariableLightList":
                    result = "Función de variable de estado";
                    break;
                case "IDS_I_DeleteRealGears":
                    result = "Los ECG existentes se eliminan de la configuración en los puertos relevantes.";
                    break;
                case "IDS_L_BroadcastPorts":
                    result = "Puertos de transmisión de ECG";
                    break;
                case "IDS_L_DeviceMissing":
                    result = "Falta el dispositivo";
                    break;
                case "IDS_L_NoAnswerFromDevice":
                    result = "No hay respuesta del dispositivo";
                    break;
                case "IDS_L_StateVariable":
                    result = "Variable de estado";
                    break;
                case "IDS_L_StateVariables":
                    result = "Variables de estado";
                    break;
                case "IDS_L_WrongValue":
                    result = "Valor incorrecto";
                    break;
                case "IDS_P_Synchronization":
                    result = "Sincronización";
                    break;
                case "IDS_P_StateCount":
                    result = "Recuento del estado";
                    break;
                case "IDS_P_StateValue":
                    result = "Valor del estado";
                    break;
                case "IDS_N_ActionKnxRegulationLightList":
                    result = "Función de regulación";
                    break;
                case "IDS_T_KnxInputLightlevel":
                    result = "Nivel de luz de entrada KNX";
                    break;
                case "IDS_P_Knx2ByteBaosChannel":
                    result = "Punto de datos de 2 bytes";
                    break;
                case "IDS_P_Knx2ByteBaosNotSet":
                    result = "Punto de datos de 2 bytes no establecido";
                    break;
                case "IDS_B_SimulateMotion":
                    result = "Simular movimiento";
                    break;
                case "IDS_B_SimulateSwitchOn":
                    result = "Simular encendido";
                    break;
                case "IDS_B_SimulateSwitchOff":
                    result = "Simular apagado";
                    break;
                case "IDS_L_OverLan":
                    result = "A través de LAN";
                    break;
                case "IDS_L_SimulationNoLan":
                    result = "Simulación (sin conexión LAN)";
                    break;
                case "IDS_L_TestMode":
                    result = "Modo de prueba";
                    break;
                case "IDS_V_ToLightList":
                    result = "Función de luz para todo el grupo";
                    break;
                case "IDS_V_ToSingleGear":
                    result = "Función de monitorización a un solo ECG";
                    break;
                case "IDS_N_ActionKnxButtonLightList":
                    result = "Botón Knx";
                    break;
                // Level and colour temperature each have entries for the minimum and maximum
                // sensor value, four keys in all.
                case "IDS_P_LevelMinSensor":
                    result = "Nivel para el valor mínimo del sensor";
                    break;
                case "IDS_P_LevelMaxSensor":
                    result = "Nivel para el valor máximo del sensor";
                    break;
                case "IDS_P_ColourTempMinSensor":
                    result = "Temperatura de color para el valor mínimo del sensor";
                    break;
                case "IDS_P_ColourTempMaxSensor":
                    result = "Temperatura de color para el valor máximo del sensor";
                    break;
                case "IDS_V_LightLevel":
                    result = "Nivel de luz";
                    break;
                case "IDS_V_ColourTemperatur":
                    result = "Temperatura de color";
                    break;
                case "IDS_L_CheckState":
                    result = "Comprobar estado";
                    break;
                case "IDS_V_Table":
                    result = "Mesa";
                    break;
                case "IDS_V_TableDraroria":
                    result = "Curva de avance";
                    break;
                case "IDS_L_ForUploadNoDaliVoltage":
                    result = "No hay voltaje DALI durante la configuración del controlador";
                    break;
                case "IDS_V_Stop":
                    result = "Detener";
                    break;
                // These continue the lighting profile keys from E to O. Together with A to D
                // earlier they make fifteen, one per mood letter.
                case "IDS_P_DaylightSimulationMoodE":
                    result = "Perfil lumínico E";
                    break;
                case "IDS_P_DaylightSimulationMoodF":
                    result = "Perfil lumínico F";
                    break;
                case "IDS_P_DaylightSimulationMoodG":
                    result = "Perfil lumínico G";
                    break;
                case "IDS_P_DaylightSimulationMoodH":
                    result = "Perfil lumínico H";
                    break;
                case "IDS_P_DaylightSimulationMoodI":
                    result = "Perfil lumínico I";
                    break;
                case "IDS_P_DaylightSimulationMoodJ":
                    result = "Perfil lumínico J";
                    break;
                case "IDS_P_DaylightSimulationMoodK":
                    result = "Perfil lumínico K";
                    break;
                case "IDS_P_DaylightSimulationMoodL":
                    result = "Perfil lumínico L";
                    break;
                case "IDS_P_DaylightSimulationMoodM":
                    result = "Perfil lumínico M";
                    break;
                case "IDS_P_DaylightSimulationMoodN":
                    result = "Perfil lumínico N";
                    break;
                case "IDS_P_DaylightSimulationMoodO":
                    result = "Perfil lumínico O";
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
                    result = "Efecto siguiente estado de ánimo";
                    break;
                case "IDS_L_CheckConfiguration":
                    result = "Revisar configuración";
                    break;
                case "IDS_C_Bank_Bank202":
                    result = "Banco 202 (energía activa)";
                    break;
                case "IDS_C_Bank_Bank203":
                    result = "Banco 203 (energía aparente)";
                    break;
                case "IDS_P_GMB_DriverApparentEnergyConsumption":
                    result = "Consumo de energía aparente del conductor";
                    break;
                case "IDS_P_GMB_DriverInputApparentPower":
                    result = "Potencia aparente de entrada del conductor";
                    break;
                case "IDS_P_GMB_DriverEnergyConsumptionScale":
                    result = "Consumo de energía del conductor: factor de escala";
                    break;
                case "IDS_P_GMB_DriverEnergyConsumptionFull":
                    result = "Consumo de energía del conductor: completo";
                    break;
                case "IDS_P_GMB_DriverInputPowerScale":
                    result = "Potencia de entrada del controlador: escala";
                    break;
                case "IDS_P_GMB_DriverInputPowerFull":
                    result = "Potencia de entrada del controlador: completa";
                    break;
                case "IDS_T_KnxOutputError":
                    result = "Error KNX";
                    break;
                case "IDS_C_Bank_Bank204":
                    result = "Banco 204 (lado de carga de energía activa)";
                    break;
                case "IDS_C_Bank_Bank205":
                    result = "Bank 205 (diagnóstico y mantenimiento de ECG)";
                    break;
                case "IDS_C_Bank_Bank206":
                    result = "Banco 206 (diagnóstico y mantenimiento de lámparas)";
                    break;
                case "IDS_C_Bank_Bank207":
                    result = "Bank 207 (datos de mantenimiento de luminarias)";
                    break;
                case "IDS_P_GMB_DriverApparentEnergyConsumptionScale":
                    result = "Consumo de energía aparente del conductor - Factor de escala";
                    break;
                case "IDS_P_GMB_DriverApparentEnergyConsumptionFull":
                    result = "Consumo de energía aparente del conductor - Completo";
                    break;
                case "IDS_P_GMB_DriverInputApparentPowerScale":
                    result = "Potencia aparente de entrada del controlador: factor de escala";
                    break;
                case "IDS_P_GMB_DriverInputApparentPowerFull":
                    result = "Potencia aparente de entrada del controlador: completa";
                    break;
                // Several measurements come as three keys: the value itself, a Scale variant and a
                // Full variant. Each of the three returns its own fixed text.
                case "IDS_P_GMB_LoadEnergyConsumptionScale":
                    result = "Consumo de energía de carga: factor de escala";
                    break;
                case "IDS_P_GMB_LoadEnergyConsumption":
                    result = "Consumo de energía de carga";
                    break;
                case "IDS_P_GMB_LoadEnergyConsumptionFull":
                    result = "Consumo de energía de carga - Completo";
                    break;
                case "IDS_P_GMB_LoadOutputPowerScale":
                    result = "Potencia de salida de carga - Escala";
                    break;
                case "IDS_P_GMB_LoadOutputPower":
                    result = "Potencia de salida de carga";
                    break;
                case "IDS_P_GMB_LoadOutputPowerFull":
                    result = "Potencia de salida de carga: completa";
                    break;
                case "IDS_P_GMB_OutputCurrentPercent":
                    result = "Porcentaje de corriente de salida";
                    break;
                case "IDS_P_GMB_LampOnCountRelativ":
                    result = "Lámpara relativ en mostrador";
                    break;
                case "IDS_P_KnxFunctionGroup":
                    result = "Grupo de funciones";
                    break;
                case "IDS_P_ApplicationId":
                    result = "ID de aplicación";
                    break;
                // Returns the same word as IDS_L_KnxFunctionCode_5.
                case "IDS_V_Individual":
                    result = "Individual";
                    break;
                // Returns the same text as IDS_P_KnxFunctionGroup.
                case "IDS_V_FunctionGroup":
                    result = "Grupo de funciones";
                    break;
                case "IDS_L_KnxErrorLineA":
                    result = "Error general línea A";
                    break;
                case "IDS_L_KnxErrorLineB":
                    result = "General.Error línea B";
                    break;
                case "IDS_L_KnxErrorLineC":
                    result = "General.Error línea C";
                    break;
                case "IDS_L_KnxErrorLineD":
                    result = "General.Error línea D";
                    break;
                case "IDS_L_KnxSwitch":
                    result = "Cambiar";
                    break;
                case "IDS_L_KnxDimm":
                    result = "Dimm";
                    break;
                case "IDS_L_KnxDimmValue":
                    result = "Valor de dimm";
                    break;
                case "IDS_L_KnxErrorState":
                    result = "Estado de error";
                    break;
                case "IDS_L_KnxSwitchState":
                    result = "Estado de cambio";
                    break;
                case "IDS_L_KnxDimmState":
                    result = "Estado dimm";
                    break;
                case "IDS_L_KnxSceneNumber":
                    result = "Número de escena";
                    break;
                case "IDS_L_KnxUpDonw":
                    result = "Arriba abajo";
                    break;
                case "IDS_L_KnxSlatStepStop":
                    result = "Paso de lama / parada";
                    break;
                case "IDS_L_KnxPosition":
                    result = "Posición";
                    break;
                case "IDS_L_KnxSlat":
                    result = "Lama";
                    break;
                case "IDS_L_KnxPositionState":
                    result = "Estado de posición";
                    break;
                case "IDS_L_KnxSlatState":
                    result = "Estado de lama";
                    break;
                // Function codes run from 1 to 5, with no entry for 0. A key built from 0 or 6
                // returns the key with the flag cleared.
                case "IDS_L_KnxFunctionCode_1":
                    result = "Control de iluminación - Acuator";
                    break;
                case "IDS_L_KnxFunctionCode_2":
                    result = "Escena de iluminación - Acuator";
                    break;
                case "IDS_L_KnxFunctionCode_3":
                    result = "Persianas / Obturador - Sensor";
                    break;
                case "IDS_L_KnxFunctionCode_4":
                    result = "Sensor DALI";
                    break;
                case "IDS_L_KnxFunctionCode_5":
                    result = "Individual";
                    break;
                case "IDS_E_KnxFunctionGroupNotSet":
                    result = "Grupo de funciones no establecido";
                    break;
                case "IDS_L_AutoGeneration":
                    result = "Generación automática de dispositivos";
                    break;
                case "IDS_E_NoSearchUdp":
                    // The port number is fixed text in the message, not a placeholder. It has to
                    // be edited here if the port used for the search changes.
                    result = "No se puede iniciar la comunicación UDP (puerto 3416) para la búsqueda de dispositivos.";
                    break;
                case "IDS_P_OnlyTemplate":
                    result = "Colección de plantillas";
                    break;
                // The bank number in this key has three digits with leading zeros, so a key built
                // as "IDS_C_Bank_Bank1" does not match it. The 202 to 207 keys above carry their
                // numbers in the same way in both key and text.
                case "IDS_C_Bank_Bank001":
                    result = "Banco 001 (extensión del banco de memoria 1)";
                    break;
                case "IDS_P_PmdContentFormatId":
                    result = "ID de formato de contenido";
                    break;
                case "IDS_P_PmdLuminaireYearOfManufacture":
                    result = "Año de fabricación de la luminaria";
                    break;
                case "IDS_P_PmdLuminaireWeekOfManufacture":
                    result = "Semana de fabricación de luminarias";
                    break;
                case "IDS_P_PmdNominalInputPower":
                    result = "Potencia de entrada nominal";
                    break;
                case "IDS_P_PmdPowerAtMinDimLevel":
                    result = "Potencia al mínimo nivel de atenuación";
                    break;
                case "IDS_P_PmdNominalMinAcMainsVoltage":
                    result = "Tensión de red de CA mínima nominal";
                    break;
                case "IDS_P_PmdNominalMaxAcMainsVoltage":
                    result = "Tensión de red CA máxima nominal";
                    break;
                case "IDS_P_PmdNominalLightOutput":
                    result = "Salida de luz nominal";
                    break;
                case "IDS_P_PmdColorRenderingIndex":
                    result = "Índice de reproducción cromática";
                    break;
                case "IDS_P_PmdColorTemperature":
                    result = "Temperatura del color";
                    break;
                case "IDS_P_PmdLightDistributionType":
                    result = "Tipo de distribución de luz";
                    break;
                case "IDS_P_PmdLuminaireColor":
                    result = "Color de luminaria";
                    break;
                case "IDS_P_PmdLuminaireIdentification":
                    result = "Identificación de luminarias";
                    break;
                case "IDS_V_NotSpecified":
                    result = "No especificado";
                    break;
                case "IDS_V_Type_I":
                    result = "Tipo I";
                    break;
                case "IDS_V_Type_II":
                    result = "Tipo II";
                    break;
                case "IDS_V_Type_III":
                    result = "Tipo III";
                    break;
                case "IDS_V_Type_IV":
                    result = "Tipo IV";
                    break;
                case "IDS_V_Type_V":
                    result = "Tipo V";
                    break;
                case "IDS_N_Areas":
                    result = "Áreas";
                    break;
                case "IDS_N_Area":
                    result = "Área";
                    break;
                case "IDS_P_VisibleArea":
                    result = "Área en el árbol";
                    break;
                case "IDS_Q_DeleteVirtualDevices":
                    result = "¿Deberían eliminarse también todos los dispositivos virtuales?";
                    break;
                case "IDS_P_SimpleDesign":
                    result = "Configuración web utilizable";
                    break;
                // The four IDS_P_CouplerModePort keys and the three IDS_V_CouplerMode values that
                // follow belong with this category.
                case "IDS_C_CouplerMode":
                    result = "Modo acoplador";
                    break;
                case "IDS_P_TitleTemplateCoupler":
                    result = "Perfil de título del acoplador";
                    break;
                case "IDS_P_CouplerModePort_A":
                    result = "Puerto A del modo acoplador";
                    break;
                case "IDS_P_CouplerModePort_B":
                    result = "Puerto de modo acoplador B";
                    break;
                case "IDS_P_CouplerModePort_C":
                    result = "Puerto C del modo del acoplador";
                    break;
                case "IDS_P_CouplerModePort_D":
                    result = "Puerto de modo acoplador D";
                    break;
                case "IDS_V_CouplerModeSyrovio":
                    result = "SYROVIO";
                    break;
                // Returns the same text as IDS_C_ControlDevice.
                case "IDS_V_CouplerModeIec":
                    result = "DALI 2";
                    break;
                case "IDS_V_CouplerModeAuto":
                    result = "Auto";
                    break;
                case "IDS_C_Template":
                    result = "Plantilla";
                    break;
                case "IDS_P_TemplateTitle":
                    result = "Titulo de perfil";
                    break;
                case "IDS_P_TemplateGuid":
                    result = "GUID de perfil";
                    break;
                case "IDS_P_TemplateComment":
                    result = "Comentario de perfil";
                    break;
                case "IDS_C_ControlDevice":
                    result = "DALI 2";
                    break;
                case "IDS_P_ProtocolMode":
                    result = "Modo de protocolo";
                    break;
                case "IDS_P_Instance":
                    result = "Ejemplo";
                    break;
                case "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire":
                    result = "Vida útil media nominal";
                    break;
                case "IDS_P_GMB_InternalControlGearReferenceTemperature":
                    result = "Temperatura de referencia del ECG interno";
                    break;
                case "IDS_P_GMB_RatedMedianUsefulLightSourceStarts":
                    result = "Se inicia la fuente de luz útil mediana nominal";
                    break;
                case "IDS_C_CloudData":
                    result = "Datos en la nube";
                    break;
                case "IDS_P_SupportDT8":
                    result = "Soporte DT8";
                    break;
                // Four date and time labels follow: create, last save, upload and last search.
                case "IDS_C_History":
                    result = "Historia";
                    break;
                case "IDS_P_DateTimeCreate":
                    result = "Crear";
                    break;
                case "IDS_P_DateTimeLastSave":
                    result = "Ultimo cambio";
                    break;
                case "IDS_P_DateTimeUpload":
                    result = "Subir";
                    break;
                case "IDS_P_DateTimeLastSearch":
                    result = "Última búsqueda";
                    break;
                case "IDS_E_InternComError":
                    result = "Error de comunicación interno";
                    break;
                case "IDS_E_FileTransfer":
                    result = "Error en la transferencia de datos de resultados";
                    break;
                case "IDS_E_ToManyCollisions":
                    result = "A muchas colisiones DALI";
                    break;
                case "IDS_I_ErrorDeviceSearch":
                    result = "Error de búsqueda de dispositivo";
                    break;
                case "IDS_I_StartDataTransfer":
                    result = "Iniciar transferencia de datos";
                    break;
                case "IDS_E_DataTransfer":
                    result = "Error de transferencia de datos";
                    break;
                case "IDS_E_DataGeneration":
                    result = "Generar error de datos";
                    break;
                case "IDS_L_NoAction":
                    result = "Ninguna acción";
                    break;
                case "IDS_L_ReadEcgData":
                    result = "Leer datos de ECG";
                    break;
                case "IDS_L_ReadCouplerData":
                    result = "Leer datos del acoplador";
                    break;
                case "IDS_I_ReuseLastSearch":
                    // Two placeholders, used in order. A translation may move them around only by
                    // keeping their numbers, because the order of the arguments is set by the
                    // caller. Both must be supplied, or formatting throws FormatException.
                    result = "¿Debería utilizarse de nuevo el resultado de la última búsqueda de dispositivos de {0} en {1}?";
                    break;
                case "IDS_N_Luminaire":
                    result = "Luminaria";
                    break;
                case "IDS_P_AdditionalInformation":
                    result = "Información adicional";
                    break;
                case "IDS_P_ContactInformation":
                    result = "Información de contacto";
                    break;
                // Differs from IDS_L_Email only in the capital M. These are two keys with two
                // different texts, and the caller's exact spelling decides which one is returned.
                case "IDS_L_EMail":
                    result = "E-Mail";
                    break;
                case "IDS_N_ActionSwarmCorridorGear":
                    result = "Pasillo del enjambre";
                    break;
                case "IDS_N_SwarmZoneState":
                    result = "Estado de la zona del enjambre";
                    break;
                case "IDS_P_AutoLightOff":
                    result = "Luz automática apagada";
                    break;
                case "IDS_I_UsedOnlyInZoneSeparator":
                    result = "Solo es posible si el separador de zona está activo para la zona.";
                    break;
                case "IDS_I_UsedOnlyInSwarm":
                    result = "Solo es posible si la función de enjambre está activa para la zona";
                    break;
                case "IDS_P_RegulationSynchronize":
                    result = "Sincronizar regulación";
                    break;
                case "IDS_P_TitleBase":
                    result = "Título base";
                    break;
                case "IDS_P_TemplateVersionMajor":
                    result = "Versión de la plantilla principal";
                    break;
                case "IDS_P_LevelReduction":
                    result = "Reducción de nivel";
                    break;
                case "IDS_P_TimeDelayReduction":
                    result = "Reducción del retardo de tiempo";
                    break;
                case "IDS_P_DaliSerialNumber":
                    result = "Número de serie DALI";
                    break;
                case "IDS_P_TemplateVersionMinor":
                    result = "Versión de plantilla menor";
                    break;
                case "IDS_P_TemplateVersion":
                    result = "Versión de perfil";
                    break;
                case "IDS_I_DownloadFinishMerge":
                    result = "Se importó la configuración.";
                    break;
                case "IDS_I_NoStoredConfiguration":
                    result = "Sin configuración almacenada";
                    break;
                case "IDS_E_ConfigErrorDownload":
                    result = "Error al leer la configuración";
                    break;
                // Five connection step labels start here: log in, make connection, generate key,
                // request connection and get certificate.
                case "IDS_L_DeviceLogIn":
                    result = "Inicie sesión en el dispositivo";
                    break;
                case "IDS_L_MakeConnection":
                    result = "Establecer conexión";
                    break;
                case "IDS_L_GenerateKey":
                    result = "Generar clave";
                    break;
                case "IDS_L_RequestConnection":
                    result = "Solicitar conexión";
                    break;
                case "IDS_L_GetCertificate":
                    result = "Obtener certificado";
                    break;
                // Single words like this one and the next are returned with no surrounding spaces.
                // Any spacing when they are joined to other entries is up to the caller.
                case "IDS_Z_Only":
                    result = "solo";
                    break;
                case "IDS_Z_And":
                    result = "y";
                    break;
                // The singular form. IDS_L_BallastAddresses is the plural, under its own key.
                case "IDS_L_BallastAddress":
                    result = "Dirección corta de ECG";
                    break;
                // The trailing colon is part of the value. A caller that appends a value should
                // add a space after it.
                case "IDS_L_GtinAndTitle":
                    result = "GTIN/Nombre del producto:";
                    break;
                case "IDS_L_AllGtin":
                    result = "Todos los equipos";
                    break;
                case "IDS_L_NoValidGtin":
                    result = "Dispositivos sin GTIN válido";
                    break;
                case "IDS_L_DaliDeviceError":
                    result = "Error del dispositivo DALI";
                    break;
                case "IDS_L_LogSettings":
                    result = "Configuración del archivo de registro";
                    break;
                case "IDS_L_FileDownload":
                    result = "Descarga de archivos";
                    break;
                case "IDS_L_DeviceRestart":
                    result = "Reinicio del dispositivo";
                    break;
                case "IDS_P_PmdExpectedLivetime":
                    result = "Tiempo de vida esperado";
                    break;
                // IDS_E_TlsNotPossible further down has the same wording without the final period.
                case "IDS_E_NoConnectionPossible":
                    result = "No es posible la conexión al dispositivo.";
                    break;
                case "IDS_P_VisibleMultiController ":
                    result = "Otro controlador compatible";
                    break;
                // Returns the same word as IDS_L_Speed. IDS_V_Fast and IDS_V_Slow below are its
                // two values.
                case "IDS_P_ColourSequenceSpeed":
                    result = "Velocidad";
                    break;
                case "IDS_V_Fast":
                    result = "Rápido";
                    break;
                case "IDS_V_Slow":
                    result = "Lento";
                    break;
                case "IDS_P_DefaultProjectType":
                    result = "Tipo de proyecto predeterminado";
                    break;
                case "IDS_L_SetDefaultProjectType":
                    result = "Establecer el tipo de proyecto predeterminado";
                    break;
                case "IDS_E_CleanUpFinish":
                    result = "Limpiar el acabado.";
                    break;
                case "IDS_I_ReuploadNoData":
                    result = "Sin configuración de carga almacenada";
                    break;
                case "IDS_I_ReuploadPossible":
                    result = "Posible carga de datos de configuración";
                    break;
                case "IDS_L_RtcTime":
                    result = "Hora RTC";
                    break;
                case "IDS_L_Speed":
                    result = "Velocidad";
                    break;
                // "1 min in 1 s" is a factor of 60, and the next entry, "10 min in 1 s", is a
                // factor of 600. The labels carry the ratio as text only.
                case "IDS_L_Speed_1m1s":
                    result = "1 min en 1 s";
                    break;
                case "IDS_L_Speed_10m1s":
                    result = "10 min en 1 s";
                    break;
                case "IDS_E_NoValidDataForTest":
                    result = "No hay datos de configuración válidos para la función de prueba.";
                    break;
                // The percentage range in brackets is literal text and is not filled in from any
                // argument.
                case "IDS_P_DimmingSpeed":
                    result = "Velocidad de atenuación (1% -100%)";
                    break;
                case "IDS_L_SunFollow":
                    result = "Seguir el sol";
                    break;
                case "IDS_L_VirtualWiring":
                    result = "Cableado virtual";
                    break;
                case "IDS_L_FilterType":
                    result = "Tipo de filtro";
                    break;
                case "IDS_I_ConnectToController":
                    result = "Por favor conéctese al controlador";
                    break;
                case "IDS_P_McFirmwareVersion":
                    // The µ sign is a non-ASCII character in the source and depends on the file
                    // encoding in the same way as the accented letters.
                    result = "µC Versión de firmware";
                    break;
                case "IDS_E_TlsWrongLogIn":
                    result = "Datos de inicio de sesión incorrectos";
                    break;
                case "IDS_E_TlsNotPossible":
                    result = "No es posible la conexión al dispositivo";
                    break;
                case "IDS_E_TlsNoAdmin":
                    result = "Utilice la credencial de usuario administrador para iniciar sesión";
                    break;
                case "IDS_P_DaliData":
                    result = "Datos DALI";
                    break;
                case "IDS_L_ResultErrorAndWarnings":
                    result = "Resultados, errores y advertencias";
                    break;
                // Paired with the input filter below.
                case "IDS_L_FilterControllerOutputs":
                    result = "Filtrar salidas por controlador";
                    break;
                case "IDS_L_FilterControllerInputs":
                    result = "Filtrar entradas por controlador";
                    break;
                case "IDS_L_UseDhcp":
                    result = "Utilice DHCP";
                    break;
                case "IDS_L_FilePassword":
                    result = "Contraseña de archivo";
                    break;
                case "IDS_E_PasswordToShort":
                    // The minimum length of 6 is written into the text. A different limit needs
                    // this text changed as well.
                    result = "La contraseña es demasiado corta, se esperan 6 caracteres como mínimo.";
                    break;
                case "IDS_E_IpAddressExist":
                    result = "La dirección IP ya existe";
                    break;
                case "IDS_E_TransmissionNotPossible":
                    result = "No es posible transmitir la configuración al dispositivo.";
                    break;
                case "IDS_I_ConfigSaved":
                    result = "Se han guardado los datos de configuración.";
                    break;
                case "IDS_I_TransmissionSuccessful":
                    result = "Transmisión de la configuración exitosa.";
                    break;
                case "IDS_I_InterfaceChanged":
                    result = "El título de la interfaz cambió";
                    break;
                case "IDS_I_InterfaceNotExisting":
                    result = "La interfaz no existe y la conexión se eliminará";
                    break;
                case "IDS_I_ControllerTitleChanged":
                    result = "Se ha cambiado el título del controlador";
                    break;
                case "IDS_I_ControllerNotRechable":
                    result = "El controlador actualmente no está en la red";
                    break;
                case "IDS_I_ReadOutConfiguration":
                    result = "Leer configuración";
                    break;
                case "IDS_P_MasterProject":
                    result = "Proyecto maestro";
                    break;
                case "IDS_P_ErrorBits":
                    result = "Error de bits";
                    break;
                case "IDS_C_RealDeviceEmergency":
                    result = "Iluminación de emergencia";
                    break;
                case "IDS_P_VisiblePresetConfig":
                    result = "Configuracion predeterminada";
                    break;
                // The minimum and maximum emergency levels appear further down under their own
                // keys.
                case "IDS_P_LevelEmergency":
                    result = "Nivel de emergencia";
                    break;
                case "IDS_N_ActionButtonStateVariableContol":
                    result = "Control de variable de estado de botón";
                    break;
                case "IDS_N_ActionImpulsStateVariableContol":
                    result = "Establecer control de variable de estado";
                    break;
                case "IDS_T_OutputUdpState":
                    result = "Estado L-SALIDA";
                    break;
                case "IDS_P_OperationMode":
                    result = "Modo de operación";
                    break;
                case "IDS_N_SceneReservation":
                    result = "Reserva de escena";
                    break;
                case "IDS_N_EmergencyLightInput":
                    result = "Iluminación de emergencia solo";
                    break;
                case "IDS_P_RatedDuration":
                    result = "Duración nominal";
                    break;
                case "IDS_P_LevelEmergencyMin":
                    result = "Nivel mínimo de emergencia";
                    break;
                case "IDS_P_LevelEmergencyMax":
                    result = "Nivel máximo de emergencia";
                    break;
                case "IDS_P_ProlongTime":
                    result = "Prolongacion del tiempo";
                    break;
                case "IDS_P_LightCanBeOff":
                    result = "Iluminación puede apagarse";
                    break;
                case "IDS_N_ActionLightSensorStateVariableContol":
                    result = "Control variable de estado del sensor de luz";
                    break;
                case "IDS_N_ActionUdpStateVariableContol":
                    result = "Cambiar el control de la variable de estado";
                    break;
                case "IDS_N_ActionKnxStateVariableContol":
                    result = "Establecer control de variable de estado";
                    break;
                // Seven threshold entries, 0 to 6, each naming the step from state n to state n +
                // 1. Together they separate eight states, 0 to 7; threshold 2 is the boundary
                // between states 2 and 3. The arrow is literal text, and a key for index 7 or
                // above finds no entry.
                case "IDS_P_ThresholdValue_0":
                    result = "Umbral 0 -> 1";
                    break;
                case "IDS_P_ThresholdValue_1":
                    result = "Umbral 1 -> 2";
                    break;
                case "IDS_P_ThresholdValue_2":
                    result = "Umbral 2 -> 3";
                    break;
                case "IDS_P_ThresholdValue_3":
                    result = "Umbral 3 -> 4";
                    break;
                case "IDS_P_ThresholdValue_4":
                    result = "Umbral 4 -> 5";
                    break;
                case "IDS_P_ThresholdValue_5":
                    result = "Umbral 5 -> 6";
                    break;
                case "IDS_P_ThresholdValue_6":
                    result = "Umbral 6 -> 7";
                    break;
                case "IDS_L_CheckDevicesExisting":
                    result = "Comprobar si existen dispositivos";
                    break;
                case "IDS_L_CheckConnection":
                    result = "Verifica la conexión";
                    break;
                case "IDS_E_DeviceNotInNetwork":
                    result = "El dispositivo no está en la red, está realizando actualizaciones o no se puede acceder a él a través del firewall.";
                    break;
                case "IDS_E_DeviceIsNew":
                    result = "Este es un nuevo dispositivo.";
                    break;
                case "IDS_E_DeviceWrongTime":
                    // Two placeholders inside parentheses. The surrounding text is fixed, and {0}
                    // and {1} are the only parts that change.
                    result = "La configuración de la hora en el dispositivo es incorrecta (hora en el dispositivo: {0}, hora local: {1}).";
                    break;
                case "IDS_L_Cloud":
                    result = "Nube";
                    break;
                case "IDS_L_CloudLogin":
                    result = "Inicio de sesión en la nube";
                    break;
                case "IDS_L_CloudUpdate":
                    result = "Actualización en la nube";
                    break;
                case "IDS_L_ProjectAndSearch":
                    result = "Búsqueda de proyecto y último dispositivo";
                    break;
                case "IDS_L_OnlyProject":
                    result = "Proyecto solo abierto";
                    break;
                case "IDS_L_RemoteAccessLogin":
                    result = "Inicio de sesión de acceso remoto";
                    break;
                case "IDS_L_UploadCloud":
                    result = "Subir a través de la nube";
                    break;
                case "IDS_L_RemoteAccess":
                    result = "Acceso remoto";
                    break;
                case "IDS_L_Email":
                    result = "Email";
                    break;
                case "IDS_L_Change":
                    result = "Cambio";
                    break;
                // Paired with IDS_L_RemoteAccessOff below.
                case "IDS_L_RemoteAccessOn":
                    result = "Activar servicio";
                    break;
                case "IDS_L_RemoteAccessOff":
                    result = "Desactivar servicio";
                    break;
                case "IDS_L_SystemSettings":
                    result = "Ajustes del sistema";
                    break;
                case "IDS_L_SystemDateTime":
                    result = "Fecha y hora del sistema";
                    break;
                case "IDS_L_Manually":
                    result = "Manual";
                    break;
                case "IDS_L_Ntp":
                    result = "NTP";
                    break;
                case "IDS_L_GlobalPositioning":
                    result = "Posicionamiento global";
                    break;
                case "IDS_L_Latitude":
                    result = "Latitude (North)";
                    break;
                case "IDS_L_Longitude":
                    result = "Longitude (East)";
                    break;
                case "IDS_L_TimeZone":
                    result = "Zona horaria";
                    break;
                case "IDS_L_NetworkSettings":
                    result = "Ajustes de red";
                    break;
                case "IDS_L_Ethernet":
                    result = "Ethernet";
                    break;
                case "IDS_L_StaticIp":
                    result = "IP estática";
                    break;
                case "IDS_L_IpAddress":
                    result = "Dirección IP";
                    break;
                case "IDS_L_SubnetMask":
                    result = "Mascara de SubNet";
                    break;
                case "IDS_L_GatewayAddress":
                    result = "Dirección Gateway";
                    break;
                case "IDS_L_WiFiAp":
                    result = "Wi-Fi AP";
                    break;
                case "IDS_L_Advanced":
                    result = "Advanced";
                    break;
                // IDS_Q_FactoryDefault below is the confirming question for this label.
                case "IDS_L_FactoryDefault":
                    result = "Restaurar valores de fábrica";
                    break;
                case "IDS_Q_FactoryDefault":
                    result = "¿Está seguro de que desea restablecer el sistema a los valores predeterminados de fábrica?";
                    break;
                case "IDS_L_Firmware":
                    result = "Firmware";
                    break;
                case "IDS_L_SelectFirmwareFile":
                    result = "Seleccionar archivo de Firmware";
                    break;
                case "IDS_L_CurrentVersion":
                    result = "Versión actual";
                    break;
                case "IDS_L_ComponentsList":
                    result = "Lista completa de componentes";
                    break;
                case "IDS_L_GmtOffset":
                    result = "GMT Offset";
                    break;
                case "IDS_L_DnsAddress":
                    result = "DNS Address";
                    break;
                // IDS_Q_SystemRestart below is the confirming question for this label.
                case "IDS_L_SystemRestart":
                    result = "Reinicio del sistema";
                    break;
                case "IDS_Q_SystemRestart":
                    result = "¿Estás seguro de que deseas reiniciar el sistema?";
                    break;
                case "IDS_L_System":
                    result = "Sistema";
                    break;
                case "IDS_L_KeepUpdated":
                    result = "Mantener mi dispositivo actualizado automáticamente";
                    break;
                // Paired with the offline variant below.
                case "IDS_L_OnlineFirmwareUpdate":
                    result = "Actualización de firmware en línea";
                    break;
                case "IDS_L_OfflineFirmwareUpdate":
                    result = "Actualización de firmware sin conexión";
                    break;
                case "IDS_L_Synchronize":
                    result = "Sincronizar";
                    break;
                case "IDS_L_DeviceInformation":
                    result = "Información del dispositivo";
                    break;
                case "IDS_L_FunctionTests":
                    result = "Pruebas de función";
                    break;
                case "IDS_L_DurationTests":
                    result = "Pruebas de duración";
                    break;
                case "IDS_L_DurationTestWindow":
                    result = "Duración de la ventana de tiempo de la prueba";
                    break;
                case "IDS_P_SupportDT1":
                    result = "Luz de emergencia";
                    break;
                // Reserve entries exist only for ports A and B. Keys for C or D return the key
                // with the flag cleared.
                case "IDS_P_ReservePortA":
                    result = "Puerto de mapeo rápido A";
                    break;
                case "IDS_P_ReservePortB":
                    result = "Puerto B de mapeo rápido";
                    break;
                case "IDS_M_DeviceService":
                    result = "Funciones de servicio del dispositivo";
                    break;
                case "IDS_P_VisibleFastMapping":
                    result = "Mapeo rápido";
                    break;
                case "IDS_L_DownloadAllReports":
                    result = "Descargar todos los informes";
                    break;
                // Eight report intervals start here: once and twice per month, weekly, daily, once
                // and twice per year, quarterly and monthly. The twice-per entries start in lower
                // case.
                case "IDS_L_OncePerMonth":
                    result = "Una vez al mes";
                    break;
                case "IDS_L_TwicePerMonth":
                    result = "dos veces al mes";
                    break;
                case "IDS_L_Weekly":
                    result = "Semanalmente";
                    break;
                case "IDS_L_Daily":
                    result = "Diariamente";
                    break;
                case "IDS_L_OncePerYear":
                    result = "Una vez al año";
                    break;
                case "IDS_L_TwicePerYear":
                    result = "dos veces al año";
                    break;
                case "IDS_L_Quarterly":
                    result = "Trimestral";
                    break;
                case "IDS_L_Monthly":
                    result = "Mensual";
                    break;
                case "IDS_L_ListReports":
                    result = "lista de informes antiguos";
                    break;
                case "IDS_L_Interval":
                    result = "Intervalo";
                    break;
                case "IDS_L_ReportConfiguration":
                    result = "Configuración de informes";
                    break;
                case "IDS_L_OnlyInside":
                    result = "solo entre";
                    break;
                case "IDS_L_Download":
                    result = "Descargar";
                    break;
                // Paired with IDS_L_Next below.
                case "IDS_L_Last":
                    result = "Último";
                    break;
                case "IDS_L_Next":
                    result = "Próximo";
                    break;
                case "IDS_V_GoToLastScene":
                    result = "Ir a la última escena";
                    break;
                case "IDS_L_DeviceNotReachable":
                    result = "Dispositivo no localizable";
                    break;
                case "IDS_L_EMailAdmin":
                    result = "Destinatario del correo electrónico para gestionar las suscripciones";
                    break;
                case "IDS_M_UnusedSetInactive":
                    result = "Establecer todos los dispositivos no utilizados como inactivos";
                    break;
                case "IDS_M_AllSetActive":
                    result = "Configurar todos los dispositivos como activos";
                    break;
                case "IDS_M_ProjectDownload_Ldv":
                    result = "Descargar configuración del controlador FLEX CU IoT DALI-2 HCL TW";
                    break;
                // IDS_L_ChangeGuidQuery below is the question shown for this action.
                case "IDS_L_ChangeGuid":
                    result = "Renovar GUID";
                    break;
                case "IDS_L_ChangeGuidQuery":
                    result = "¿Se debe generar un nuevo GUID para todos los dispositivos del proyecto?";
                    break;
                // Worked trace: with resolved set to true and the key "IDS_Foo", no label matches,
                // so control lands here; the flag becomes false and "IDS_Foo" is returned. With
                // the key "IDS_Add" instead, the case above assigns "Agregar", the flag stays
                // true, and this branch is never reached.
                default:
                    // C# requires a variable passed by ref to be assigned before the call, so the
                    // caller's flag always holds a value, even on a lookup that ends here.
                    resolved = false;
                    break;
            }
            // The result is never null for a non-null key: it is either a table entry or the key
            // itself.
            return result;
        }
    }
}
