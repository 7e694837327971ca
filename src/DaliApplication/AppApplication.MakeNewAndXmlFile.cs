/*
 * Answers questions about what the loaded application contains, creates new inputs, actions and
 * outputs, tracks changes, and reads and writes the application as XML. Most queries look up child
 * elements by XML name in the input, action, output and view box region containers. Edits go
 * through ChangedParameter or ChangeCombination, which invalidate the Bralatix configuration, set
 * the changed flag and arm a one-shot autosave timer. CheckChangeCombinationSuspend and
 * CheckChangeCombination are meant to be called in pairs so that many ChangeCombination calls in
 * between collapse into one rebuild. ReadXml with the template flag must set that flag before
 * ReadXmlElement runs, and ReadElementEnd finishes the load.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliControlGear;
using KNX_BAOS;
using Bralatix;
using ViewBoxes;

/// <summary>
/// Namensraum der Applikation
/// </summary>
namespace DaliApplication
{
    /// <summary>
    /// Diese Klasse enthält alle Informationen zu einer Applikation
    /// </summary>
    public partial class AppApplication : ElementDataItems
    {
        /// <summary>
        /// True as soon as any of the four clock or date input kinds is found in the input
        /// container. The lookups stop at the first hit.
        /// </summary>
        public bool ExistConfigurationToRtc()
        {
            if (inputContainer.GetElementByXmlName("AppInput_ClockEvent") != null) return true;
            if (inputContainer.GetElementByXmlName("AppInput_ClockRange") != null) return true;
            if (inputContainer.GetElementByXmlName("AppInput_Clock2DateRange") != null) return true;
            if (inputContainer.GetElementByXmlName("AppInput_DateRange") != null) return true;

            return false;
        }

        /// <summary>
        /// True when at least one sequencer action exists, whatever its settings.
        /// </summary>
        public bool ExistConfigurationToSequencer()
        {
            if (actionContainer.GetElementByXmlName("AppAction_Sequencer") != null) return true;

            return false;
        }

        /// <summary>
        /// Walks every action and returns true on the first one that casts to AppAction_Case. An
        /// empty action container gives false.
        /// </summary>
        public bool ExistConfigurationToDivider()
        {
            int i;
            for (i = 0; i < actionContainer.Count; i++)
            {
                if (actionContainer.GetElement(i) as AppAction_Case != null) return true;
            }

            return false;
        }

        /// <summary>
        /// Elements that are not ViewBoxRegion are skipped. The result is true if any region
        /// reports a zone swarm function.
        /// </summary>
        public bool ExistConfigurationToSwarm()
        {
            int i;
            for (i = 0; i < viewBoxRegionContainer.Count; i++)
            {
                if (viewBoxRegionContainer.GetElement(i) is ViewBoxRegion viewBoxRegion)
                {
                    if (viewBoxRegion.ContainsZoneSwarmFunction) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks only the element that GetElementByXmlName returns for the lamp failure name. A
        /// lamp failure input with zero actions gives false, unlike
        /// ExistConfigurationToControlEvents, which counts its mere presence.
        /// </summary>
        public bool ExistConfigurationToLampFailureInput()
        {
            if (inputContainer.GetElementByXmlName("AppInput_LampFailure") is AppInput_LampFailure AppInput_LampFailure)
            {
                if (AppInput_LampFailure.ActionCount > 0) return true;
            }
            return false;
        }

        /// <summary>
        /// True when any input of the DALI family has IsTitelFull set to false. Inputs of other
        /// families are ignored.
        /// </summary>
        public bool ExistCouplerSingleInput()
        {
            int i;
            for (i = 0; i < inputContainer.Count; i++)
            {
                if (inputContainer.GetElement(i) is AppInput appInput)
                {
                    if ((appInput.InputFamily == AppInput.TypeInputFamily.Dali) && (appInput.IsTitelFull == false)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Presence alone counts here. A load shed, lamp failure or line failure input with no
        /// actions still returns true.
        /// </summary>
        public bool ExistConfigurationToControlEvents()
        {
            if (inputContainer.GetElementByXmlName("AppInput_LoadShed") != null) return true;
            if (inputContainer.GetElementByXmlName("AppInput_LampFailure") != null) return true;
            if (inputContainer.GetElementByXmlName("AppInput_DaliLineFailure") != null) return true;

            return false;
        }

        /// <summary>
        /// True if any of the four effect action kinds exists. The tunable white and RGB checks
        /// below each test just one of these names.
        /// </summary>
        public bool ExistConfigurationToEffects()
        {
            if (actionContainer.GetElementByXmlName("AppAction_Effect_Light") != null) return true;
            if (actionContainer.GetElementByXmlName("AppAction_Effect_LightRgb") != null) return true;
            if (actionContainer.GetElementByXmlName("AppAction_Effect_DayLightSimulation") != null) return true;
            if (actionContainer.GetElementByXmlName("AppAction_Effect_Fade") != null) return true;

            return false;
        }

        public bool ExistConfigurationToEffect_TunableWhite()
        {
            if (actionContainer.GetElementByXmlName("AppAction_Effect_DayLightSimulation") != null) return true;
            return false;
        }

        public bool ExistConfigurationToEffect_Rgb()
        {
            if (actionContainer.GetElementByXmlName("AppAction_Effect_LightRgb") != null) return true;
            return false;
        }

        /// <summary>
        /// "titel" is accepted without the base class validation, because SetDataItem routes it to
        /// the application container instead of the base.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                case "titel":
                    return true;
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// "titel" and "guid" are handled here and do not call ChangedParameter. Every other name
        /// goes to the base, and ChangedParameter then runs whether or not the base accepted the
        /// value.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                case "titel":
                    PropApplicationContainer.ChangeTitel(this, valueString);
                    return true;

                case "guid":
                    // A value that fails CheckIfGuid leaves the stored guid unchanged and falls
                    // through to return false. parError is not set on this path.
                    if (StringUtil.CheckIfGuid(valueString))
                    {
                        guid.ValidText = valueString;
                        return true;
                    }
                    break;

                default:
                    // As the project's other elements do, an edited property marks the project changed.
                    bool result = base.SetDataItem(name, discriptor, ref valueString, ref parError);
                    ChangedParameter();
                    return result;
            }
            // Reached only by a rejected guid value.
            return false;
        }

        /// <summary>
        /// Liefert einen Button-Kontainer, um Aktionen für dieses Element ausführen zu können
        /// </summary>
        /// <returns></returns>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            // The GUID button is appended to whatever the base class supplies. A new container is
            // made when the base returns none.
            ButtonParameterContainer container = base.GetButtonParameterContainer();

            if (container == null) container = new ButtonParameterContainer();
            string help;

            System.Drawing.Image image = null;

            help = Resource.GetString("IDS_L_ChangeGuid");
            image = Resource.GetBitmap("Compare5", "LibrarySyrovio");
            container.Add(help, image, new EventHandler(DlgButtonMakeNewGuid));

            return container;
        }

        /// <summary>
        /// For a template, only the application's own GUID is replaced, with no prompt. Otherwise
        /// the user must confirm, and then each AppInput and AppOutput gets a fresh GUID. In that
        /// branch the application's own GUID and the actions are left as they are. Cancel changes
        /// nothing.
        /// </summary>
        public void DlgButtonMakeNewGuid(object sender, EventArgs e)
        {
            int i;

            if (onlyTemplate.Wert)
            {
                Guid guid2 = Guid.NewGuid();
                guid.ValidText = guid2.ToString();
            }
            else
            {
                if( MessageBox.Show(Resource.GetString("IDS_L_ChangeGuidQuery"), string.Empty, MessageBoxButtons.OKCancel) == DialogResult.OK )
                {
                    // Elements that are not AppInput, or below AppOutput not AppOutput, are
                    // skipped. Each matching element gets its own newly generated GUID.
                    for (i = 0; i < inputContainer.Count; i++)
                    {
                        if (inputContainer.GetElement(i) is AppInput appInput)
                        {
                            Guid guid2 = Guid.NewGuid();
                            appInput.guid.ValidText = guid2.ToString();
                        }
                    }

                    for (i = 0; i < outputContainer.Count; i++)
                    {
                        if (outputContainer.GetElement(i) is AppOutput appOutput)
                        {
                            Guid guid2 = Guid.NewGuid();
                            appOutput.guid.ValidText = guid2.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties device titles (when that container exists), inputs, actions, outputs and the
        /// ballast list. For the three containers that number their titles, the auto title state is
        /// reset so numbering starts again. The changed flag is not touched.
        /// </summary>
        public void ClearApplication()
        {
            deviceTitelContainer?.ClearContainer();

            inputContainer.ClearContainer();
            inputContainer.ResetAutoTitel();

            actionContainer.ClearContainer();
            actionContainer.ResetAutoTitel();

            outputContainer.ClearContainer();
            outputContainer.ResetAutoTitel();

            ballastListContainer.ClearContainer();
        }

        /// <summary>
        /// Sets every device title's search state back to 0. Any exception thrown while enumerating
        /// is swallowed, so the loop can stop partway with no sign to the caller.
        /// </summary>
        public void ResetDeviceTitleSearchData()
        {
            try
            {
                foreach (DeviceTitel deviceTitel in DeviceTitelContainer)
                {
                    deviceTitel.searchState.ValidWert = 0;
                }
            }
            catch
            {
                // Iteratorfehler
            }
        }

        /// <summary>
        /// Returns null when onlyExclusive is set and an input of that XML name already exists, or
        /// when the container cannot create one. Inputs with no device title class get newTitel
        /// only if it is non-empty. Otherwise they keep whatever title creation gave them, since
        /// auto titling is off here. Inputs with a device title class are linked to the passed
        /// deviceTitel. If none is passed, a new one is made, named from newTitel or, when that is
        /// empty, from the input.
        /// </summary>
        public AppInput MakeNewInput(string xmlName, string newTitel, DeviceTitel deviceTitel, bool onlyExclusive)
        {
            // Falls nur exklusiv ein Eingang erzeugt werden darf und es exisitert schon einer, dann -> return
            if (onlyExclusive && (inputContainer.GetElementByXmlName(xmlName) != null)) return null;

            // Going by the override's parameter names, this is created with autoTitel false and
            // makeGuid true.
            AppInput newInput = inputContainer.GetContainerElement(xmlName, false, true) as AppInput;
            if (newInput != null)
            {
                if (newInput.ConnectDeviceTitelClass == TypeDeviceTitelClass.Nothing)
                {
                    if ((newTitel != null) && (newTitel.Length > 0))
                    {
                        inputContainer.AutoTitel(newInput, newTitel, true, false);
                    }
                }
                else
                {
                    if (deviceTitel == null)
                    {
                        if ((newTitel == null) || (newTitel.Length == 0))
                        {
                            deviceTitel = DeviceTitelContainer.MakeNew(newInput.ConnectDeviceTitelClass, newInput);
                        }
                        else
                        {
                            deviceTitel = DeviceTitelContainer.MakeNew(newInput.ConnectDeviceTitelClass, newTitel);
                        }
                    }
                    // A passed deviceTitel is attached as it is and is not copied, so several
                    // inputs can share one.
                    newInput.Add(deviceTitel);
                }
            }

            return newInput;
        }

        /// <summary>
        /// An empty title means the action is auto titled.
        /// </summary>
        public AppAction MakeNewAction(string xmlName)
        {
            return this.MakeNewAction(xmlName, "");
        }

        public AppAction MakeNewAction(string xmlName, string titel)
        {
            return MakeNewAction(xmlName, titel, null);
        }

        /// <summary>
        /// With a source action of the same XML name, the new action is a clone of it and is added
        /// to the container. A source with a different XML name is ignored and a fresh element is
        /// created instead. An explicit titel overwrites the title afterwards. On every path where
        /// an action exists, the container's AutoTitel then runs once more with the underscore
        /// separator.
        /// </summary>
        public AppAction MakeNewAction(string xmlName, string titel, AppAction parCopySourceAction)
        {
            bool flagAutoTitel = false;
            if ((titel == null) || (titel.Length == 0)) flagAutoTitel = true;

            AppAction newAction = null;

            if ((parCopySourceAction != null) && (parCopySourceAction.XmlName == xmlName))
            {
                newAction = parCopySourceAction.MakeClone(null, null) as AppAction;
                if (newAction != null)
                {
                    if (flagAutoTitel == true)
                    {
                        if (flagAutoTitel)
                        {
                            actionContainer.AutoTitel(newAction, Element.TitleSeperator.UnderScore);
                        }
                    }
                }
                actionContainer.Add(newAction);
            }

            if (newAction == null)
            {
                // Only reached without a usable clone. Here the container's auto titling is used
                // when titel was null or empty.
                newAction = actionContainer.GetContainerElement(xmlName, flagAutoTitel, true) as AppAction;
            }

            if (newAction != null)
            {
                if (flagAutoTitel == false)
                {
                    newAction.titel.ValidText = titel;
                }
                actionContainer.AutoTitel(newAction, null, Element.TitleSeperator.UnderScore, false, null);
            }

            return newAction;
        }

        /// <summary>
        /// Works like MakeNewInput but has no exclusive check. When no title is given, an output
        /// without a device title class is still auto titled, using a blank separator. Example:
        /// with newTitel null or empty, this goes to the Blank branch, whereas an input would keep
        /// its created title.
        /// </summary>
        public AppOutput MakeNewOutput(string xmlName, string newTitel = null, DeviceTitel deviceTitel = null)
        {
            AppOutput newOutput = outputContainer.GetContainerElement(xmlName, false, true) as AppOutput;
            if (newOutput != null)
            {
                if (newOutput.ConnectDeviceTitelClass == TypeDeviceTitelClass.Nothing)
                {
                    if ((newTitel != null) && (newTitel.Length > 0))
                    {
                        outputContainer.AutoTitel(newOutput, newTitel, false, false, true);
                    }
                    else
                    {
                        outputContainer.AutoTitel(newOutput, Element.TitleSeperator.Blank);
                    }
                }
                else
                {
                    if (deviceTitel == null)
                    {
                        if ((newTitel == null) || (newTitel.Length == 0))
                        {
                            deviceTitel = DeviceTitelContainer.MakeNew(newOutput.ConnectDeviceTitelClass, newOutput);
                        }
                        else
                        {
                            deviceTitel = DeviceTitelContainer.MakeNew(newOutput.ConnectDeviceTitelClass, newTitel);
                        }
                    }
                    newOutput.Add(deviceTitel);
                }
            }

            return newOutput;
        }

        /// <summary>
        /// Used for plain parameter edits. It does not rebuild the action mapping;
        /// ChangeCombination does that.
        /// </summary>
        public void ChangedParameter()
        {
            if (bralatixData != null) bralatixData.SetConfigurationInValid();

            changed.ValidWert = true;

            TriggerAutoSave();
        }

        // Der folgende Aufrufe sollten paarweise sein. Zwischendrin ist es nur ein Zähler

        /// <summary>
        /// Mit diesem Aufruf können die Kombinationen geprüft werden.Folgender Aufruf aktiviert die Prüfung wieder.
        /// </summary>
        public void CheckChangeCombinationSuspend()
        {
            // Only the first, outermost suspend resets the count of deferred calls; nested
            // suspends just raise the depth. Example: Suspend, Suspend, then three
            // ChangeCombination calls leave the depth at 2 and the count at 3, and nothing is
            // rebuilt yet.
            if (suspendCheckChangeCombination != true)
            {
                suspendCheckChangeCombination = true;
                combinationCheckCount = 0;
            }
            suspendCheckChangeCombinationCount++;
        }

        public void CheckChangeCombination()
        {
            // When the depth reaches zero or below, suspension is lifted. If ChangeCombination was
            // requested meanwhile, it runs once, with the action mapping update, followed by an
            // autosave trigger. Continuing the example, the first call leaves the depth at 1 and
            // does nothing; the second reaches 0 and runs one rebuild for the three requests.
            suspendCheckChangeCombinationCount--;
            if (suspendCheckChangeCombinationCount <= 0)
            {
                suspendCheckChangeCombination = false;
                if (combinationCheckCount > 0)
                {
                    // The suspend flag is already false at this point, so this call does the full
                    // rebuild instead of only counting.
                    ChangeCombination();
                    TriggerAutoSave();
                }
            }
        }

        /// <summary>
        /// Besonders bedeutungsvoller Aufruf, der ausgeführt wird, wenn sich die Konfiguration geändert hat. Hier müssen die Dinge vorbereitet sein, die weiter verarbeitet werden sollen.
        /// </summary>
        public void ChangeCombination()
        {
            this.ChangeCombination(/* parUpdateActionMapping */true);
        }

        /// <summary>
        /// Invalidation and the changed flag are applied even while suspended; only the rebuild is
        /// deferred and counted. With parUpdateActionMapping false, nothing is rebuilt at all. This
        /// method does not arm the autosave timer itself.
        /// </summary>
        public void ChangeCombination(bool parUpdateActionMapping)
        {
            if (bralatixData != null) bralatixData.SetConfigurationInValid();

            changed.ValidWert = true;

            if (suspendCheckChangeCombination == false)
            {
                if (parUpdateActionMapping)
                {
                    /* Kombinationen der Aktionen erzeugen */
                    ErrorContainer errorContainer = new ErrorContainer();

                    // Runs in this order: action mapping first, then the light control list, then
                    // the statistics container is told about the change. All three steps share one
                    // error container.
                    UpdateActionMapping(errorContainer, false);

                    /* LightGearControl-Feld für Generations der Control-Gear-Gruppen erstellen */
                    this.MakeLightControlList(errorContainer);

                    AppStatisticContainer statisticContainer = GetElementByXmlName("AppStatisticContainer") as AppStatisticContainer;
                    // The statistics container is optional and is skipped when the application has
                    // none.
                    statisticContainer?.ConfigurationChange();
                }
            }
            else
            {
                combinationCheckCount++;
            }
        }

        public bool ReadXml(XmlReader reader, bool parFlagOpenAsTemplate)
        {
            // The flag has to be set before the base read runs, because ReadXmlElement checks it
            // for DALI unit entries. It stays set after the read.
            flagOpenAsTemplate = parFlagOpenAsTemplate;
            return this.ReadXml(reader);
        }

        /// <summary>
        /// WriteXml muss überschrieben werden, damit die Version nach dem Schreiben noch in das Attribut übernommen 
        // werden kann.
        /// </summary>
        /// <param name="writer"></param>
        public override void WriteXml(XmlWriter writer)
        {
            // The version stamp and simpleDesign are updated before WriteAttributeXml, so the
            // values written as attributes are the current ones. Child sections follow in a fixed
            // order.
            writer.Xml.WriteStartElement(this.xmlName);

            lastUsedVersion.ValidText = "PC-Tool " + Common.Version.GetProgVersion(true, true);

            /* Falls eine Projektvorlage geschrieben werden soll, dann Kennung auf false */
            if (onlyTemplate.Wert == false)
            {
                // Templates always store simpleDesign as false. Other projects store the result of
                // CheckSimpleDesign.
                simpleDesign.Wert = this.CheckSimpleDesign();
            }
            else
            {
                simpleDesign.Wert = false;
            }

            WriteAttributeXml(writer);

            defaultParameter.WriteXml(writer);

            applicationOptions.WriteXml(writer);

            AppSequencerLogicVariableContainer logic = GetElementByXmlName("AppSequencerLogicVariableContainer") as AppSequencerLogicVariableContainer;
            // The logic variable container exists only if it was read or created earlier, so it is
            // written only then.
            logic?.WriteXml(writer);

            viewBoxRegionContainer.WriteXml(writer);
            areaContainer.WriteXml(writer);

            inputContainer.WriteXml(writer);

            actionContainer.WriteXml(writer);

            outputContainer.WriteXml(writer);

            actionMappingContainer.WriteXml(writer);

            lanAccessContainer.WriteXml(writer);

            lanAppViewContainer.WriteXml(writer);

            lanDeviceContainer.WriteXml(writer);

            knxBaos.WriteXml(writer);

            ballastListContainer.WriteXml(writer);

            // Device titles are written separately only when no DALI unit is connected. Otherwise
            // the unit's own data is written in their place.
            if (daliUnit != null)
            {
                daliUnit.WriteXml(writer); 
            }
            else
            {
                /* Falls keine Verbindung mehr zur Daliunit existiert(Abbruch der Online-Verbindung.), dann
                 * muß die letzte Verbindung in die AppApplication engeschrieben werden */
                DeviceTitelContainer.WriteXml(writer);
            }

            // Bralatix data is written only when it is present.
            if (bralatixData != null)
            {
                bralatixData.WriteXml(writer);
            }

            writer.Xml.WriteEndElement();
        }

        /// <summary>
        /// Lesen einer XML-Repräsentation im Application von einem FileStream FileApplication und allen Untelementen.
        /// </summary>
        /// <param name="reader"></param>
        public override void ReadXmlElement(XmlReader reader)
        {
            // Dispatches on each child element's name. Names not listed are ignored.
            switch (reader.Xml.Name)
            {
                case "AppDefaultParameter":
                    this.defaultParameter.ReadXml(reader);
                    break;

                case "AppApplicationOptions":
                    this.applicationOptions.ReadXml(reader);
                    break;

                case "DeviceTitelContainer":
                    this.deviceTitelContainer.ReadXml(reader);
                    break;

                case "ViewBoxRegionContainer":
                    this.viewBoxRegionContainer.ReadXml(reader);
                    break;

                case "AreaContainer":
                    this.areaContainer.ReadXml(reader);
                    break;

                case "AppInputContainer":
                    this.inputContainer.ReadXml(reader);
                    break;

                case "AppActionContainer":
                    this.actionContainer.ReadXml(reader);
                    break;

                case "AppOutputContainer":
                    this.outputContainer.ReadXml(reader);
                    break;

                case "AppBallastListContainer":
                    this.ballastListContainer.ReadXml(reader);
                    break;

                case "DaliUnitProfessional_2P":
                case "DaliUnitProfessional_4P_4R":
                    // When opening as a template, DALI unit data is skipped entirely. Otherwise a
                    // unit is taken from the DaliUnitCenter container and connected if none is
                    // connected yet, and then the unit reads the element.
                    if (flagOpenAsTemplate == false)
                    {
                        if (daliUnit == null)
                        {
                            // Requested with autoTitel and makeGuid both false.
                            DaliUnit_BaseExtended newDaliUnit = DaliUnitCenter.daliUnitContainer.GetContainerElement(reader.Xml.Name, false, false) as DaliUnit_BaseExtended;
                            this.ConnectDaliUnit(newDaliUnit);
                        }

                        if (daliUnit != null)
                        {
                            daliUnit.ReadXml(reader);
                        }
                    }
                    break;

                case "AppLanDeviceContainer":
                    this.lanDeviceContainer.ReadXml(reader);
                    break;

                case "LanAppViewContainer":
                    this.lanAppViewContainer.ReadXml(reader);
                    break;

                case "AppLanAccessDataContainer":
                    this.lanAccessContainer.ReadXml(reader);
                    break;

                case "AppSequencerLogicVariableContainer":
                    AppSequencerLogicVariableContainer logic = GetElementByXmlName("AppSequencerLogicVariableContainer") as AppSequencerLogicVariableContainer;
                    // Created on demand and added as a child, so that later lookups by XML name,
                    // including the one in WriteXml, find it.
                    if (logic == null)
                    {
                        logic = new AppSequencerLogicVariableContainer();
                        Add(logic);
                    }
                    logic.ReadXml(reader);
                    break;

                case "KnxBaos":
                    this.knxBaos.ReadXml(reader);
                    break;

                case "BralatixData":
                    // Bralatix data is also created and added on first sight, then read in.
                    if (bralatixData == null)
                    {
                        bralatixData = new BralatixData();
                        Add(bralatixData);
                    }
                    bralatixData.ReadXml(reader);
                    break;

                case "AppActionMappingContainer":
                    this.actionMappingContainer.ReadXml(reader);
                    break;

                // These entries are read into a throwaway Element only so they can be removed.
                // When reader.Tag holds a GuidConnectionContainer, the matching connection is
                // deleted; otherwise the entry is dropped.
                case "MemoryBank_ControlGear":
                case "ControlGearContainer":
                case "ControlGearRelationship":
                case "ControlGear209":
                case "ControlGear207":
                    {
                        /* Alte Einträge löschen */
                        Element help = new Element();
                        help.ReadXml(reader);
                        if (reader.Tag is GuidConnectionContainer guidParent)
                        {
                            guidParent.DeleteConnection(help);
                        }
                    }
                    break;
            }
        }

        public override void ReadElementEnd()
        {
            // Runs after all child elements have been read. Every device title is first marked as
            // not existing.
            if (DeviceTitelContainer != null)
            {
                // Bis jetzt scheint alles in Ordnung zu sein und wir übernehmen die Parameter
                DeviceTitelContainer.SetAllToNotExist();
            }

            if (daliUnit == null)
            {
                // With no connected unit, the connection is reactivated.
                ReaktivateConnection();
            }
            else
            {
                if (daliUnit.IotBoard == true)
                {
                    // Biolux data is refreshed only for an IoT board unit that has the Biolux
                    // feature enabled.
                    if (daliUnit.daliUnitProperties.IfFeatureEnabled(DaliUnitProperties.TypeFeatureEnabled.Biolux))
                    {
                        defaultParameter.daylightSimulationContainer.UpdateBioluxData(true);
                    }
                } 
            }
        }

        /// <summary>
        /// Liefert ein neues Element
        /// </summary>
        /// <param name="xmlName"></param>
        /// <param name="autoTitel"></param>
        /// <param name="makeGuid"></param>
        /// <returns></returns>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            // Returns the application's existing member containers rather than new elements;
            // autoTitel and makeGuid are not used. Unknown names return null. The logic variable
            // container is the one case created on demand.
            switch (xmlName)
            {
                case "AppDefaultParameter":
                    return defaultParameter;

                case "DeviceTitelContainer":
                    return deviceTitelContainer;

                case "ViewBoxRegionContainer":
                    return viewBoxRegionContainer;

                case "AppInputContainer":
                    return inputContainer;

                case "AppActionContainer":
                    return actionContainer;

                case "AppOutputContainer":
                    return outputContainer;

                case "AppBallastListContainer":
                    return ballastListContainer;

                case "AppSequencerLogicVariableContainer":
                    AppSequencerLogicVariableContainer logic = GetElementByXmlName("AppSequencerLogicVariableContainer") as AppSequencerLogicVariableContainer;
                    if (logic == null)
                    {
                        logic = new AppSequencerLogicVariableContainer();
                        Add(logic);
                    }
                    return logic;
            }

            return null;
        }

        public override int WriteAttributeXml(XmlWriter writer)
        {
            // The IP address list attributes are added to the base count only when a list is
            // present.
            int count = base.WriteAttributeXml(writer);

            if (ipAddressList != null)
            {
                count += ipAddressList.WriteAttributeXml(writer);
            }

            return count;
        }

        public override void ReadAttributeXml(XmlReader reader)
        {
            base.ReadAttributeXml(reader);

            // The list is read into a new object and replaces the stored one only when at least
            // one address was read. An empty read keeps the previous list.
            IpAddressList newIpAdressList = new IpAddressList();
            newIpAdressList.ReadAttributeXml(reader);

            if (newIpAdressList.Count > 0) this.ipAddressList = newIpAdressList;
        }

        public bool WriteXmlFile(string parFileName)
        {
            // Plain save, which stamps the save date and time and clears the upload stamps.
            return WriteXmlFile(parFileName, false, false, false, null);
        }

        public bool WriteXmlFile(string parFileName, bool parFlagUploadDate)
        {
            // Passing true stamps the upload date and time instead of the save date and time.
            return WriteXmlFile(parFileName, parFlagUploadDate, false, false, null);
        }

        public bool WriteXmlFile(string parFileName, bool parFlagUploadDate, bool parFlagDateNoChange, bool parFlagUploadChangeFlag, StringContainer parOptions)
        {
            bool result = false;

            // Any write clears this flag. Because TriggerAutoSave and DlgAutoSave skip while it is
            // set, later edits can arm autosave again.
            flagOpenAsUploadFile = false;
            try
            {
                XmlFileSyrovioWrite xmlFileApplication = new XmlFileSyrovioWrite();

                xmlFileApplication.Options = parOptions;

                // The extension check ignores case. ".xml" is written in XmlMode.None; any other
                // extension is written in the DaliTelvaLinCrypto mode with the fixed password.
                if (string.Compare(Path.GetExtension(parFileName), ".xml", true) == 0)
                {
                    xmlFileApplication.Password = "Nichts";
                    xmlFileApplication.Mode = XmlMode.None;
                }
                else
                {
                    xmlFileApplication.Password = "FILE_PASSWORD_PLACEHOLDER";
                    xmlFileApplication.Mode = XmlMode.DaliTelvaLinCrypto;
                }

                // The application's own WriteXml is registered as the single item of the file.
                xmlFileApplication.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(WriteXml), null, "FileAppApplication", 1));

                DateTime timer = DateTime.Now;
                // parFlagDateNoChange true leaves all stamps untouched, as autosave does.
                // Otherwise a normal save sets the save stamps and clears every upload stamp,
                // while an upload sets the upload stamps and keeps the save stamps.
                if (parFlagDateNoChange == false)
                {
                    if (parFlagUploadDate == false)
                    {
                        // Month and day are padded to two digits, so March the 5th gives ".03.05"
                        // after the year, and times are written as "HH:mm:ss".
                        dateLastSave.ValidText = timer.Year + "." + (timer.Month.ToString("00")) + "." + (timer.Day.ToString("00"));
                        timeLastSave.ValidText = (timer.Hour.ToString("00")) + ":" + (timer.Minute.ToString("00")) + ":" + (timer.Second.ToString("00"));

                        dateUpload.Clear();
                        timeUpload.Clear();
                        guidUpload.Clear();

                        // The UTC stamp is taken after the local fields are set, so both local and
                        // UTC forms are stored.
                        timer = timer.ToUniversalTime();
                        dateTimeUtcLastSave.ValidText = timer.ToString("yyyy'.'MM'.'dd' 'HH':'mm':'ss'Z'");
                        dateTimeUtcUpload.Clear();
                    }
                    else
                    {
                        dateUpload.ValidText = timer.Year + "." + (timer.Month.ToString("00")) + "." + (timer.Day.ToString("00"));
                        timeUpload.ValidText = (timer.Hour.ToString("00")) + ":" + (timer.Minute.ToString("00")) + ":" + (timer.Second.ToString("00"));

                        timer = timer.ToUniversalTime();
                        dateTimeUtcUpload.ValidText = timer.ToString("yyyy'.'MM'.'dd' 'HH':'mm':'ss'Z'");

                        if (bralatixData != null)
                        {
                            // guidUpload is set only when Bralatix data exists. Without it, the
                            // value from before the upload is kept.
                            guidUpload.SetValidString = bralatixData.validGuid;
                        }
                    }
                }

                // Autosave passes true here, so an autosave neither clears the changed flag nor
                // replaces the project's file name.
                if (parFlagUploadChangeFlag == false)
                {
                    changed.ValidWert = false;
                    fileName.ValidText = parFileName;
                    sourceFile.Clear();
                }

                // The stamps and flags above are changed before this write. If it throws, they
                // stay changed, the exception is reported through errorOut, and the method returns
                // false.
                xmlFileApplication.WriteFile(parFileName);

                result = true;
            }
            catch (Exception exc)
            {
                errorOut.Report(exc);
            }

            return result;
        }

        /// <summary>
        /// Always uses the crypto mode and leaves all stamps and flags alone. Any exception is
        /// swallowed and null is returned.
        /// </summary>
        public byte[] WriteXmlByteStream()
        {
            byte[] buffer = null;

            try
            {
                XmlFileSyrovioWrite xmlFileApplication = new XmlFileSyrovioWrite();

                xmlFileApplication.Mode = XmlMode.DaliTelvaLinCrypto;
                xmlFileApplication.Password = "FILE_PASSWORD_PLACEHOLDER";

                xmlFileApplication.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(WriteXml), null, "FileAppApplication", 1));

                buffer = xmlFileApplication.WriteArray();
            }
            catch
            {
            }

            return buffer;
        }

        /// <summary>
        /// Only acts for a unit whose adapter is Adapter_LAN. A LanPassword child is created and
        /// added if the unit lacks one, and then checked.
        /// </summary>
        public void CheckLanPassword(DaliUnit_BaseExtended parDaliUnit)
        {
            if (parDaliUnit != null)
            {
                if (parDaliUnit.adapter != null)
                {
                    if (parDaliUnit.adapter.XmlName == "Adapter_LAN")
                    {
                        LanPassword lanPassword = parDaliUnit.GetElementByXmlName("LanPassword") as LanPassword;
                        if (lanPassword == null)
                        {
                            lanPassword = new LanPassword(parDaliUnit);
                            parDaliUnit.Add(lanPassword);
                        }

                        lanPassword.CheckLanPassword(parDaliUnit);
                    }
                }
            }
        }

        /* Bei jeder Änderung des Elementes aufrufen. Dadurch wird nach 5 Minuten eine neue Sicherung geschrieben */
        private void TriggerAutoSave()
        {
            /* Keine AutoSave falls die Applikation so nicht gespeichert wird */
            if (string.IsNullOrEmpty(this.openFromOsrsdFileName) == false) return;
            // The timer is armed only when none is pending. Later edits do not push the save back,
            // and the first edit after a save decides when it happens.
            if (this.flagOpenAsUploadFile == true) return;

            if (this.autoSaveTimer == null)
            {
                // Period -1 makes the timer fire once. The SynchronizationContext current at
                // arming time, which may be null off the UI thread, is passed as state.
                this.autoSaveTimer = new System.Threading.Timer(DlgAutoSave, SynchronizationContext.Current, conAutoSaveTime, -1);
            }
        }

        /// <summary>
        /// The timer fires on a thread-pool thread and hands the save to the context that armed it,
        /// when one exists. The timer is disposed first so the next
        /// change can arm a new one. The skip conditions are checked again because they may have
        /// changed since the timer was armed.
        /// </summary>
        private void DlgAutoSave(object state)
        {
            if (state is SynchronizationContext context)
            {
                try
                {
                    // The posted call carries null state, so on the context thread it skips this
                    // block and saves directly.
                    context.Post(DlgAutoSave, null);
                    return;
                }
                catch
                {
                    // context gone (window closed): save here as before
                }
            }

            try
            {
                // The timer is released before the skip checks, so an early return still lets the
                // next edit arm a new one.
                if (this.autoSaveTimer != null)
                {
                    this.autoSaveTimer.Dispose();
                    this.autoSaveTimer = null;
                }
   
                /* Keine AutoSave falls die Applikation so nicht gespeichert wird */
                if (string.IsNullOrEmpty(this.openFromOsrsdFileName) == false) return;
                if (this.flagOpenAsUploadFile == true) return;

                // The folder path is computed once and reused for later autosaves.
                if (this.autoSaveFolder == null)
                {
                    this.autoSaveFolder = PathUtil.GetBasePath() + $"{Path.DirectorySeparatorChar}AutoSave";
                }

                /* LogFiles auf max. 10 Files begrenzen */
                LogUtil.OldLogFileHandling(this.autoSaveFolder, "Old", 10);

                /* Teste ob Verzeichniss existiert */
                if (Directory.Exists(this.autoSaveFolder) == false)
                {
                    Directory.CreateDirectory(this.autoSaveFolder);
                }

                // Falls back to "noname" when no valid file name is stored.
                string fileNameWithOutPading = "noname";
                if (this.fileName.Valid == true)
                {
                    fileNameWithOutPading = Path.GetFileNameWithoutExtension(this.fileName.Text);
                }

                string autoFileForWrite = fileNameWithOutPading + "_{0}.osrdpc2";

                // A project saved as "Hall.xml" autosaves as "Hall_" followed by a
                // year_month_day-hour_minute_second stamp and ".osrdpc2". That extension is not
                // ".xml", so autosaves are written in the crypto mode.
                string autoSaveFileName = Path.Combine(this.autoSaveFolder, string.Format(autoFileForWrite, DateTime.Now.ToString("yyyy_MM_dd-HH_mm_ss")));

                // Dates and the changed flag are left untouched, so an autosave does not count as
                // a real save.
                WriteXmlFile(autoSaveFileName, false, true, true, null);
            }
            catch
            {
                // fehler bei Autosave machen nix...
            }
        }

        /// <summary>
        /// When no unit is connected, a new one is created and registered with DaliUnitCenter and
        /// as a child. Its type is chosen by Adapter_LAN.defaultPort: port 23 gives the 4P_4R unit,
        /// and any other port gives the 2P unit. A missing adapter is filled from reuseAdapter,
        /// which is used once and then cleared, or else with a new LAN adapter on the default
        /// address and port.
        /// </summary>
        public void AutoConnectToFixIpAddress(bool flagForceReadParameter)
        {
            /* Falls nicht vorhanden ein Dali-Gerät anlegen mit der Adapterschnittstelle */
            if (daliUnit == null)
            {
                /* Falls die neue LimitControl Adresse benutzt wird nehmen wir die neue Professional Unit */
                if (Adapter_LAN.defaultPort == 23)
                {
                    daliUnit = new global::CytaVik.Professional.DaliUnit_Professional_4P_4R();
                }
                else
                {
                    daliUnit = new global::CytaVik.Professional.DaliUnit_Professional_2P();
                }

                Guid guid = Guid.NewGuid();
                daliUnit.guid.ValidText = guid.ToString();

                DaliUnitCenter.daliUnitContainer.Add(daliUnit);
                this.Add(daliUnit);
            }

            /* Jetzt fehlt noch die Adapterschnittstelle */
            if (daliUnit.adapter == null)
            {
                if (reuseAdapter != null)
                {
                    daliUnit.SetAdapter(reuseAdapter);
                    reuseAdapter = null;
                }
                else
                {
                    Adapter_LAN adapterLan = new Adapter_LAN
                    {
                        flagInternalAdapter = true,
                        IpAddress = Adapter_LAN.defaultIpAddress,
                        Port = Adapter_LAN.defaultPort
                    };

                    daliUnit.SetAdapter(adapterLan); 
                }
            }


            // An offline unit only has its adapter opened. GoOnline runs only when the unit is
            // already online and flagForceReadParameter is set.
            if (!daliUnit.IsOnline())
            {
                // falls noch nicht Online ist versuchen die Verbindung aufzubauen
                daliUnit.adapter.Open();
            }
            else
            {
                if (flagForceReadParameter)
                {
                    daliUnit.GoOnline();
                }
            }
        }

        /// <summary>
        /// Returns the sign of this project's last save time compared with the given one. Both
        /// sides are parsed with DateTime.Parse from "date time" strings. Any empty part or parse
        /// failure returns 0, the same result as equal times. Example: for the same date,
        /// "10:00:00" here against "09:00:00" given returns a positive value.
        /// </summary>
        public int CompareLastSaveDateTime(string parDateLastSave, string parTimeLastSave)
        {
            // Lese die Daten aus
            if (string.IsNullOrEmpty(dateLastSave.Text)) return 0;
            if (string.IsNullOrEmpty(timeLastSave.Text)) return 0;

            if (string.IsNullOrEmpty(parDateLastSave)) return 0;
            if (string.IsNullOrEmpty(parTimeLastSave)) return 0;

            try
            {
                DateTime dateTimeThis = DateTime.Parse(dateLastSave.Text + " " + timeLastSave.Text);
                DateTime dateTimeParseFile = DateTime.Parse(parDateLastSave + " " + parTimeLastSave);

                return dateTimeThis.CompareTo(dateTimeParseFile);
            }
            catch
            {
                /* Fehler beim Lesen oder vergleich der Daten,
                 * dann wird die Zahl "0" zurückgegeben */
            }

            return 0;
        }

        public bool IsEmergencyLightEcgExisting()
        {
            // The result is cached in flagEmergencyLight. Once found, it stays true without
            // rescanning; a negative result is not cached.
            if (this.flagEmergencyLight == true) return true;

            for (int i = 0; i < outputContainer.Count; i++)
            {
                // Only BLGear outputs that resolve to a real control gear are checked, and only
                // for device type 1.
                if (outputContainer.GetElement(i) is AppOutput_BLGear appOutput_BLGear)
                {
                    ControlGear controlGear = appOutput_BLGear.RealControlGear;
                    if (controlGear != null)
                    {
                        if (controlGear.ExistDeviceType(1))
                        {
                            flagEmergencyLight = true;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Marks the application as auto configured and adds default coupler inputs for each of the
        /// 4 ports. That is 4 buttons per port, 16 in all, one light sensor per port at address 30,
        /// and one PIR plug-and-play input per port. Finally, each port gets one gear output at
        /// address 255.
        /// </summary>
        public void AddAutoConfiguration()
        {
            byte port;
            byte i;
            byte j;
            string color;
            string[] text = new string[4] { "Violett", "Rosa", "Orange", "Weiß" };

            this.autoConfiguration.ValidWert = true;

            // Alle 16 Buttons anlegen
            for (port = 0; port < 4; port++)
            {
                for (j = 0; j < 4; j++)
                {
                    // This loop runs only once, with i = 0, so button addresses are j * 5: 0, 5,
                    // 10 and 15 on every port.
                    for (i = 0; i < 1; i++)
                    {
                        color = "Button " + DaliHelper.PortToString(port) + " " + text[j];

                        byte address = (byte)(j * 5 + i);

                        this.GetMakeInput_Coupler("AppInput_CouplerButton", port, address, 1, color).plugPlayEditorModeCount = 5;
                    }
                }
            }

            for (port = 0; port < 4; port++)
            {
                // Für jedes Port einen Illumination-Sensor
                color = "LightLevel " + DaliHelper.PortToString(port);

                byte address = 30;

                this.GetMakeInput_Coupler("AppInput_CouplerLightSensor", port, address, 1, color);
            }

            for (port = 0; port < 4; port++)
            {
                // PIR inputs are built new and added directly, without a lookup of existing ones.
                AppInput_CouplerPirPlugPlay pirInputBitmap = new AppInput_CouplerPirPlugPlay
                {
                    titel = { ValidText = "Pir default " + DaliHelper.PortToString(port) },
                    port = { ValidWert = port }
                };

                this.inputContainer.Add(pirInputBitmap);
            }

            this.GetMakeOutput_Gear(0, 255, "Broadcast A");
            this.GetMakeOutput_Gear(1, 255, "Broadcast B");
            this.GetMakeOutput_Gear(2, 255, "Broadcast C");
            this.GetMakeOutput_Gear(3, 255, "Broadcast D");
        }
    }
}
