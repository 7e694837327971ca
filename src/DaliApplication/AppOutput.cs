/*
 * Models one output device as a node that is linked two ways: downward to child elements
 * (sub-outputs, scenes, a device title) through Count/GetElement/container, and upward to the
 * elements that use it (actions, view boxes, containers, other outputs) through
 * UserCount/UserGetElement. Most queries either recurse through child AppOutputs or climb through
 * user AppOutputs and collect results from the actions and view boxes they meet. Scene data lives
 * as AppScene children keyed by a DeviceTitel. Editable properties are declared once per class by
 * InitClassDefault and bound per instance by InitDefault, which looks up those descriptors by
 * name. The Generate*, Bralatix* and Baos methods are default hooks for derived output types to
 * override.
 */
namespace DaliApplication
{
    using System;
    using System.Collections.Generic;

    using Common;
    using KNX_BAOS;
    using DaliCommunication;
    using Bralatix;
    using System.ComponentModel;
    using ViewBoxes;
    using System.Text.RegularExpressions;
    using System.Net.Sockets;
    using Makaretu.Dns;


    //*******************************************************************

    public class AppOutput : ElementDataItems
    {
        /// <summary>
        /// Bit set of output user indexes of the actions that use this output; UpdateActionUserMap
        /// ORs bits into it and ClearActionUserMap resets it.
        /// </summary>
        public BitMap actionUserMap;
        /// <summary>
        /// Bit set of the connectionUserIndex values of the actions that use this output; it is
        /// created on first update and then only refilled after ClearActionConnectionMap empties
        /// it.
        /// </summary>
        public BitMap actionConnectionMap;
        /// <summary>
        /// Activation flag; InitDefault creates it as true, and a null value counts as activated in
        /// IsActivated.
        /// </summary>
        public ValidBool activated;

        /// <summary>
        /// True when an action uses this output directly, or when a user output that is itself used
        /// passes the use on through the recursion over users; an output with no users is unused.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsUsed
        {
            get
            {
                if (UserCount > 0)
                {
                    foreach (UserItem e in user)
                    {
                        if (e.user is AppAction)
                            return true;
                        AppOutput output = e.user as AppOutput;
                        if (output != null && output.IsUsed)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Set to true by SetDataItem after a title change, but only when the field is non-null;
        /// InitDefault does not create it.
        /// </summary>
        public ValidBool titleChanged;
        public ValidString comment;
        /// <summary>
        /// Title pattern shown in TitelFull in template projects; for example a text of "Spot"
        /// shows as "{Spot}", and an invalid or missing template shows "{___}".
        /// </summary>
        public ValidString titleTemplate;

        /// <summary>
        /// In template projects a new ValidString built from the template is returned, so changing
        /// it does not touch Titel; otherwise the real Titel object itself is returned.
        /// </summary>
        public override ValidString TitelFull
        {
            get
            {
                if (IsTemplateProject)
                {
                    ValidString validString = new ValidString();

                    if (titleTemplate != null && titleTemplate.Valid)
                    {
                        validString.ValidText = "{" + titleTemplate.Text + "}";
                    }
                    else
                    {
                        validString.ValidText = "{___}";
                    }

                    return validString;
                }
                else
                {
                    return Titel;
                }
            }
        }

        /// <summary>
        /// The base output supports no scenes; FillScenesOutputList and FillScenesValueList skip
        /// outputs that keep this value.
        /// </summary>
        [Browsable(false)]
        public virtual TypeSupportedScenes SupportedScenes
        {
            get
            {
                return TypeSupportedScenes.Nothing;
            }
        }

        /// <summary>
        /// First user that is an AppBallastList, or null when no user is one.
        /// </summary>
        [Browsable(false)]
        public AppBallastList BallastList
        {
            get
            {
                foreach (UserItem u in user)
                {
                    AppBallastList list = u.user as AppBallastList;
                    if (list != null)
                    {
                        return list;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Looked up among the child elements by XML name, so it is null when no DeviceTitel child
        /// exists; IsExternDevice depends only on whether it is present.
        /// </summary>
        [Browsable(false)]
        public DeviceTitel ConnectDeviceTitel
        {
            get
            {
                Element e = GetElementByXmlName("DeviceTitel");
                return e as DeviceTitel;
            }
        }

        /// <summary>
        /// Default for outputs that have no device title class; derived types return their own
        /// value.
        /// </summary>
        [Browsable(false)]
        public virtual TypeDeviceTitelClass ConnectDeviceTitelClass
        {
            get
            {
                return TypeDeviceTitelClass.Nothing;
            }
        }

        /// <summary>
        /// The container is found among the users, not the children, so an output that has not yet
        /// been added to a container gives null here.
        /// </summary>
        [Browsable(false)]
        public AppOutputContainer OutputContainer
        {
            get
            {
                return UserGetElementByXmlName("AppOutputContainer") as AppOutputContainer;
            }
        }

        /// <summary>
        /// Two hops upward: output to its AppOutputContainer, then container to its AppApplication;
        /// null if either link is missing, so callers check for null before use.
        /// </summary>
        [Browsable(false)]
        public AppApplication Application
        {
            get
            {
                AppApplication app = null;
                AppOutputContainer outputContainer = UserGetElementByXmlName("AppOutputContainer") as AppOutputContainer;
                if (outputContainer != null)
                {
                    app = outputContainer.UserGetElementByXmlName("AppApplication") as AppApplication;
                }

                return app;
            }
        }


        /// <summary>
        /// True only when a DeviceTitel child exists, whatever its content.
        /// </summary>
        public bool IsExternDevice
        {
            get
            {
                var deviceTitel = this.ConnectDeviceTitel;
                if (deviceTitel != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only an AppOutput_BLGear whose RealControlGear is null counts as virtual; every other
        /// output type gives false.
        /// </summary>
        public bool IsVirtual
        {
            get
            {
                var outputBl = this as AppOutput_BLGear;

                if (outputBl != null && outputBl.RealControlGear == null)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Base defaults for mix light; derived output types that take part in mix light override
        /// these three members.
        /// </summary>
        public virtual bool IsUsedInMixLight
        {
            get
            {
                return false;
            }
        }

        public virtual bool IsMixLight
        {
            get
            {
                return false;
            }
        }

        public virtual AppOutput GetConnectedMixLight
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Copying together with a region is allowed unless a derived type forbids it.
        /// </summary>
        [Browsable(false)]
        public virtual bool CopyWithRegionAllowed
        {
            get
            {
                return true;
            }
        }

        [Browsable(false)]
        public virtual XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the Application chain, so an output without a container or application is never
        /// treated as part of a template project.
        /// </summary>
        [Browsable(false)]
        public bool IsTemplateProject
        {
            get
            {
                AppApplication app = Application;

                if (app != null && app.onlyTemplate.Wert)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns false only when the flag exists and holds false.
        /// </summary>
        public virtual bool IsActivated
        {
            get
            {
                if (activated == null || activated.Wert)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Enables the base class's to-string message on disconnect for every output.
        /// </summary>
        public AppOutput()
            : base()
        {
            generateToStringMessageWithDisconnect = true;

        }

        /// <summary>
        /// Builds the descriptor list shared by all instances of the class; InitDefault later
        /// fetches these descriptors by name, so this must run first and the names must match.
        /// </summary>
        protected static void InitClassDefault(DataItemDiscriptorList dataItemList)
        {
            DataItemDiscriptor item;

            // toString and titelFull are display-only descriptors with a width and no editor; they
            // have no field created in InitDefault.
            dataItemList.AddItem(new DataItemDiscriptor("guid", "IDS_P_ValidGuid", "IDS_C_Default", false));
            dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            dataItemList.list.Add(new DataItemDiscriptor("titelFull", 150));

            // The useInRegion descriptor added below has no backing field; its text is computed on
            // request in GetDataItemStringObject.
            item = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false);
            item.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(item);

            item = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);
            item.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(item);

            item = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
            item.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(item);

            // Usages
            dataItemList.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UseInRegion", "IDS_Usage", true));

            // Project dependend
            item = new DataItemDiscriptor("titleTemplate", "IDS_P_TitleBase", "IDS_C_Default", false);
            item.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(item);
        }

        /// <summary>
        /// Creates each Valid field bound to its descriptor and registers it in dataItems, which is
        /// the list the base class uses to read and write item values.
        /// </summary>
        protected virtual void InitDefault(DataItemDiscriptorList dataItemList)
        {
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            activated = new ValidBool(dataItemList.GetDataItemByName("activated"), this);
            // A newly created output starts as activated until a stored value overrides it.
            activated.ValidWert = true;
            dataItems.Add(activated);
            comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(comment);

            // Project dependent
            titleTemplate = new ValidString(dataItemList.GetDataItemByName("titleTemplate"), this);

            dataItems.Add(titleTemplate);
        }

        /// <summary>
        /// useInRegion is answered live from the regions of connected view boxes, including those
        /// of child outputs; null is returned when GetConnectedRegions gives null.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (string.Compare(discriptor.Name, "useInRegion") == 0)
            {
                StringContainer stringContainer = GetConnectedRegions();
                if (stringContainer != null)
                {
                    return new StringObject(stringContainer.ToString());
                }

                return null;
            }
            else
            {
                return base.GetDataItemStringObject(discriptor);
            }
        }

        /// <summary>
        /// Adding an output or action child changes which combinations exist, so the application is
        /// told to rebuild them after the base add.
        /// </summary>
        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            int flagReturn;

            flagReturn = base.Add(item, messageFilter, changeMessageFilter);
            if (item is AppOutput || item is AppAction)
            {
                AppApplication app = Application;

                if (app != null)
                {
                    app.ChangeCombination(false);
                }
            }

            return flagReturn;
        }

        /// <summary>
        /// Mirrors Add: removing an output or action child also makes the application recompute
        /// combinations, after the base delete has run.
        /// </summary>
        public override int Delete(Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
        {
            int flagReturn;

            flagReturn = base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive);
            if (item is AppOutput || item is AppAction)
            {
                AppApplication app = Application;

                if (app != null)
                {
                    app.ChangeCombination(false);
                }
            }

            return flagReturn;
        }

        /// <summary>
        /// A null format text and unknown keys fall through to the base implementation.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {

                switch (formatText)
                {
                    case "PropertyControl":
                        {
                            return Name;
                        }

                    case "PropertyExpander":
                        {
                            return Resource.GetString("IDS_N_OutputDevice") + ": " + Titel.Text;
                        }

                    case "Category":
                        {
                            return Name;
                        }

                    // Checks run in a fixed order and the first one that matches decides the icon:
                    // a deactivated output is dark gray; in a template project an unused output is
                    // dark gray and a used one black; otherwise the rules in the region below
                    // apply.
                    case "StateImageName":
                        {
                            if (activated != null && activated.Wert == false)
                            {
                                return "Leddarkgray16";
                            }

                            // Project dependend
                            if (IsTemplateProject)
                            {
                                // Template projects are not validated, so usage alone decides the
                                // icon.
                                if (!IsUsed)
                                {
                                    return "Leddarkgray16";
                                }

                                return "LedBlack16";
                            }

                            #region Normal Device
                            // An unused output shows green without running Check; a used output
                            // that is an external device and virtual shows red at once.
                            if (IsUsed)
                            {
                                if (IsExternDevice && IsVirtual)
                                {
                                    return "Ledred16";
                                }
                            }
                            else
                            {
                                return "Ledgreen16";
                            }

                            // Any other used output is validated: yellow when Check passes, red
                            // when it fails; for example a used BL gear with a real control gear
                            // and no errors shows yellow.
                            if (Check(null))
                            {
                                return "Ledyellow16";
                            }

                            return "Ledred16";
                            #endregion Normal Device
                        }

                    // An empty string means no errors; otherwise the collected error text from
                    // Check is returned.
                    case "StateText":
                        {
                            ErrorContainer error = new ErrorContainer();
                            if (Check(error))
                            {
                                return "";
                            }
                            return error.ToString();
                        }
                }
            }

            return base.GetTextInfo(formatText);
        }

        /// <summary>
        /// A title must be non-empty; it is accepted after cleanup, and the cleaned text is handed
        /// back through valueString.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            if (name == "titel" || name == "titelFull")
            {
                if (valueString != null && valueString.Length > 0)
                {
                    valueString = StringUtil.Cleanup(valueString, true, true, true);
                    return true;
                }
                return false;
            }

            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// Titles are not stored directly but passed to the output container, which may change the
        /// text, for example to keep titles distinct; the changed text is returned through
        /// valueString.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            AppApplication app;

            bool flagReturn = false;
            if (name == "titel" || name == "titelFull")
            {
                AppOutputContainer container = OutputContainer;
                if (container != null)
                {
                    // Without a container the title is not set and false is returned, yet the
                    // application is still notified below.
                    valueString = container.ChangeTitel(this, valueString);
                    if (titleChanged != null)
                    {
                        titleChanged.ValidWert = true;
                    }
                    flagReturn = true;
                }
            }
            else
            {
                flagReturn = base.SetDataItem(name, discriptor, ref valueString, ref parError);
            }

            // The application is told about a parameter change after every attempt, whether it
            // succeeded or not.
            app = Application;
            if (app != null)
            {
                app.ChangedParameter();
            }

            return flagReturn;
        }

        /// <summary>
        /// The icon ignores the control type and the expansion state and always reflects the device
        /// state.
        /// </summary>
        public override string GetImageKey(string controlTyp, bool isExpanded)
        {
            return GetTextInfo("StateImageName");
        }

        /// <summary>
        /// Only AppScene child nodes are handled here; the scene is added before it reads its own
        /// XML, and other node names create nothing.
        /// </summary>
        public override void ReadXmlElement(XmlReader reader)
        {
            Element e = null;

            if (reader.Xml.Name == "AppScene")
            {
                e = new AppScene();
                Add(e);
            }

            if (e != null)
            {
                e.ReadXml(reader);
                // Scenes with a valid guid are registered in the GuidConnectionContainer carried
                // by reader.Tag, if one is present, so references to them by guid can be resolved.
                if (e.guid != null && e.guid.Valid)
                {
                    GuidConnectionContainer connectionList = reader.Tag as GuidConnectionContainer;
                    if (connectionList != null)
                    {
                        connectionList.Add(e);
                    }
                }
            }
        }

        /// <summary>
        /// Adding children to an output sends no add message and uses no change-message filter
        /// list.
        /// </summary>
        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.Nothing;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            return null;
        }

        /// <summary>
        /// True when the two are the same object, when parOutput is a direct child of this output,
        /// or when this output and parOutput share a direct child output; only one level of
        /// children is compared.
        /// </summary>
        public bool IsSameOutput(AppOutput parOutput)
        {
            if (this == parOutput)
            {
                return true;
            }

            for (int i = 0; i < Count; i++)
            {
                AppOutput output = GetElement(i) as AppOutput;
                if (output != null)
                {
                    if (output == parOutput)
                    {
                        return true;
                    }

                    for (int j = 0; j < parOutput.Count; j++)
                    {
                        if (output == parOutput.GetElement(j))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Empties the connection bit set so the next UpdateActionConnectionMap call fills it
        /// again.
        /// </summary>
        public virtual void ClearActionConnectionMap()
        {
            if (actionConnectionMap != null)
            {
                actionConnectionMap.Clear();
            }
        }

        /// <summary>
        /// Filled only while no bit is set, so repeated calls keep the first result until the map
        /// is cleared; actions with a negative connectionUserIndex are skipped. callCount is not
        /// used here.
        /// </summary>
        public virtual void UpdateActionConnectionMap(ref int callCount)
        {
            if (actionConnectionMap == null)
            {
                actionConnectionMap = new BitMap();
            }

            if (!actionConnectionMap.IfAnyBitSet())
            {
                foreach (UserItem userItem in user)
                {
                    AppAction action = userItem.user as AppAction;
                    if (action != null)
                    {
                        if (action.connectionUserIndex >= 0)
                        {
                            actionConnectionMap.SetBit(action.connectionUserIndex);
                        }
                    }
                }
            }
        }

        public virtual void ClearActionUserMap()
        {
            if (actionUserMap != null)
            {
                actionUserMap.Clear();
            }
        }

        /// <summary>
        /// Unlike the connection map this one is filled on every call and bits are only ever added,
        /// so it holds the union of all calls since the last ClearActionUserMap; negative indexes
        /// are skipped.
        /// </summary>
        public virtual void UpdateActionUserMap(ref int callCount)
        {
            int userIndex;

            if (actionUserMap == null)
            {
                actionUserMap = new BitMap();
            }

            foreach (UserItem userItem in user)
            {
                AppAction action = userItem.user as AppAction;
                if (action != null)
                {
                    userIndex = action.GetOutputUserIndex();
                    if (userIndex >= 0)
                    {
                        actionUserMap.SetBit(userIndex);
                    }
                }
            }
        }

        /// <summary>
        /// The base output adds no gear itself and only forwards the list to its child outputs.
        /// </summary>
        public virtual void AddGearToBallastList(AppBallastList parBallastList)
        {
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = GetElement(i) as AppOutput;
                if (output != null)
                {
                    output.AddGearToBallastList(parBallastList);
                }
            }
        }

        /// <summary>
        /// Validates child outputs recursively and child actions, and stops at the first failure;
        /// errors go to parError, which may be null when only the result is needed, as in the
        /// StateImageName case.
        /// </summary>
        public virtual bool Check(ErrorContainer parError)
        {
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = GetElement(i) as AppOutput;
                if (output != null)
                {
                    if (!output.Check(parError))
                    {
                        return false;
                    }
                }
                else
                {
                    // Child actions are checked with true as their first argument; children that
                    // are neither outputs nor actions are skipped.
                    AppAction action = GetElement(i) as AppAction;
                    if (action != null)
                    {
                        if (!action.Check(true, parError))
                        {
                            return false;
                        }
                    }

                }
            }
            return true;
        }

        public virtual void GenerateSceneClear()
        {

        }

        /// <summary>
        /// Default hooks for code generation: no variable name, nothing to generate, success
        /// reported.
        /// </summary>
        public virtual string GenerateGetVariableName()
        {
            return string.Empty;
        }

        public virtual bool GenerateConfigurateDevice(BralatixData bralatixData, ErrorContainer error)
        {
            return true;
        }

        public virtual bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            return true;
        }

        public virtual bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            return true;
        }

        /// <summary>
        /// True as soon as any child output reports that it has a ballast list to generate; an
        /// output without child outputs gives false.
        /// </summary>
        public virtual bool GenerateExistBallastListBralatix()
        {
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = GetElement(i) as AppOutput;
                if (output != null)
                {
                    if (output.GenerateExistBallastListBralatix())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public virtual void UpdateMonitoringValueConnection()
        {
        }

        public virtual bool GenerateValueLanUpdateBralatixExist()
        {
            return false;
        }

        public virtual bool GenerateValueLanUpdateAddBralatix(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            return true;
        }

        public virtual bool GenerateFeedbackChangeFilterSupported()
        {
            return false;
        }

        public virtual bool GenerateValueAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, string parVariableLevelChanged, string parChangeFilterVariable, ErrorContainer error)
        {
            return true;
        }


        /// <summary>
        /// Collects, without duplicates, the DeviceTitel of every scene found in this output and
        /// its child outputs; a null list is ignored.
        /// </summary>
        public void FillScenesTitelList(AppScenesTitelList scenesTitelList)
        {
            if (scenesTitelList == null)
            {
                return;
            }

            for (int i = 0; i < Count; i++)
            {
                AppScene scene = container[i] as AppScene;
                if (scene != null)
                {
                    DeviceTitel sceneTitel = scene.ConnectDeviceTitel;
                    if (sceneTitel != null && !scenesTitelList.Contains(sceneTitel))
                    {
                        scenesTitelList.Add(sceneTitel);
                    }
                }
                else
                {
                    AppOutput output = container[i] as AppOutput;
                    if (output != null)
                    {
                        output.FillScenesTitelList(scenesTitelList);
                    }
                }
            }
        }

        /// <summary>
        /// Adds this output once if it supports scenes, then descends into child outputs, so the
        /// list holds every scene-capable output of the subtree.
        /// </summary>
        public void FillScenesOutputList(AppScenesOutputList scenesOutputList)
        {
            if (scenesOutputList == null)
            {
                return;
            }

            if (SupportedScenes != TypeSupportedScenes.Nothing)
            {
                if (!scenesOutputList.Contains(this))
                {
                    scenesOutputList.Add(this);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                AppOutput output = container[i] as AppOutput;
                if (output != null)
                {
                    output.FillScenesOutputList(scenesOutputList);
                }
            }
        }

        /// <summary>
        /// The base output creates no scene itself and only forwards the title to its child
        /// outputs; a null title does nothing.
        /// </summary>
        public virtual void MakeScene(DeviceTitel deviceTitel)
        {
            if (deviceTitel == null)
            {
                return;
            }

            for (int i = 0; i < Count; i++)
            {
                AppOutput output = container[i] as AppOutput;
                if (output != null)
                {
                    output.MakeScene(deviceTitel);
                }
            }
        }

        /// <summary>
        /// Uses OR without stopping early, so every child output is asked even after one reports
        /// data; a null title gives false.
        /// </summary>
        public virtual bool ExistSceneData(DeviceTitel deviceTitel)
        {
            bool flagExist = false;

            if (deviceTitel != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    AppOutput output = container[i] as AppOutput;
                    if (output != null)
                    {
                        flagExist |= output.ExistSceneData(deviceTitel);
                    }
                }
            }

            return flagExist;
        }

        /// <summary>
        /// Forwards the move of scene data from the old title to the new one to every child output.
        /// </summary>
        public virtual void MoveSzeneData(DeviceTitel parOldSceneTitel, DeviceTitel parNewSceneTitel, bool parFlagReplace)
        {
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = container[i] as AppOutput;
                if (output != null)
                {
                    output.MoveSzeneData(parOldSceneTitel, parNewSceneTitel, parFlagReplace);
                }
            }
        }

        /// <summary>
        /// Destroys at most one matching scene in this output, the first one that contains the
        /// title, then repeats the same in every child output.
        /// </summary>
        public virtual void DestroyScene(DeviceTitel deviceTitel)
        {
            for (int i = 0; i < Count; i++)
            {
                AppScene scene = container[i] as AppScene;
                if (scene != null && scene.Contains(deviceTitel))
                {
                    scene.Destroy();
                    break;
                }
            }

            // Children are read again after the destroy, so the loop works on the children as they
            // are after the removal.
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = container[i] as AppOutput;
                if (output != null)
                {
                    output.DestroyScene(deviceTitel);
                }
            }
        }


        /// <summary>
        /// Gathers the scene for one title from every scene-capable output in the subtree, creating
        /// the scene where it is missing, so a call can add new AppScene children as a side effect.
        /// </summary>
        public void FillScenesValueList(AppScenesValueList scenesValueList, DeviceTitel deviceTitel)
        {
            if (scenesValueList == null)
            {
                return;
            }

            // BL groups are skipped by XML name even when they support scenes; their child outputs
            // are still visited below.
            if (xmlName != "AppOutput_BLGroup" && SupportedScenes != TypeSupportedScenes.Nothing)
            {
                AppScene scene = null;

                for (int i = 0; i < Count; i++)
                {
                    scene = container[i] as AppScene;
                    if (scene != null)
                    {
                        if (deviceTitel == scene.ConnectDeviceTitel)
                        {
                            scenesValueList.Add(scene);
                            break;
                        }
                        else
                        {
                            // Resetting scene makes the variable non-null after the loop only when
                            // a matching scene was found; otherwise it would still point at the
                            // last scene that did not match.
                            scene = null;
                        }
                    }
                }

                // No scene for this title yet: a new one is tied to the title, added as a child
                // and listed; for example an output with scenes for titles A and B asked for C
                // gains a third scene.
                if (scene == null)
                {
                    scene = new AppScene();
                    scene.Add(deviceTitel);
                    Add(scene);
                    scenesValueList.Add(scene);
                }
            }

            for (int i = 0; i < Count; i++)
            {
                AppOutput output = container[i] as AppOutput;
                if (output != null)
                {
                    output.FillScenesValueList(scenesValueList, deviceTitel);
                }
            }
        }

        /// <summary>
        /// Looks only at the direct scene children and returns the first one whose title matches,
        /// or null; it does not create one.
        /// </summary>
        public AppScene GetScene(DeviceTitel deviceTitel)
        {
            for (int i = 0; i < Count; i++)
            {
                AppScene scene = container[i] as AppScene;
                if (scene != null && deviceTitel == scene.ConnectDeviceTitel)
                {
                    return scene;
                }
            }
            return null;
        }

        /// <summary>
        /// The base output only asks its child outputs and stops at the first false; the value is
        /// passed by ref so that the outputs can share one colour temperature through the walk.
        /// </summary>
        public virtual bool CheckSceneColourTemperature(ref double colourTemperature)
        {
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = container[i] as AppOutput;
                if (output != null)
                {
                    if (!output.CheckSceneColourTemperature(ref colourTemperature))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Walks the actions that use this output and, recursively, the user outputs, gathering
        /// each action's AppActionMapping into one shared container. It returns true when a new
        /// mapping meets a mapping already collected that lies in a different view box region, or
        /// in the same region with the same action case. Example: A (region R1, case C1) is stored;
        /// B (R1, C2) passes and is stored; C (R2, any case) returns true.
        /// </summary>
        public bool CheckIsCrownFunction(ref AppActionMapping parFirstActionMapping, ref ElementContainer parActionMappingContainer)
        {
            for (int i = 0; i < UserCount; i++)
            {
                Element e = UserGetElement(i);

                AppAction action = e as AppAction;
                if (action != null)
                {
                    AppActionMapping mapping = action.UserGetElementByXmlName("AppActionMapping") as AppActionMapping;
                    if (mapping != null)
                    {
                        // Each new mapping is compared with every mapping collected so far before
                        // it is added itself, so the first mapping can never cause true.
                        if (parActionMappingContainer != null
                            && parActionMappingContainer.Count > 0)
                        {
                            for (int j = 0; j < parActionMappingContainer.Count; j++)
                            {
                                // The same mapping object met again is not compared with itself.
                                if (parActionMappingContainer[j] != mapping)
                                {
                                    if (((AppActionMapping)parActionMappingContainer[j]).PropActionCase_ViewBoxRegion != mapping.PropActionCase_ViewBoxRegion)
                                    {
                                        return true;
                                    }
                                    else if (((AppActionMapping)parActionMappingContainer[j]).PropActionCase == mapping.PropActionCase)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }

                        // The container is created on demand and passed back through ref, so later
                        // calls and the recursion below add to the same set.
                        if (parActionMappingContainer == null)
                        {
                            parActionMappingContainer = new ElementContainer();
                        }
                        parActionMappingContainer.Add(mapping);
                    }
                }
                else
                {
                    // A user output is walked with the same container, so mappings from its users
                    // are compared against those found so far.
                    AppOutput output = e as AppOutput;
                    if (output != null)
                    {
                        if (output.CheckIsCrownFunction(ref parFirstActionMapping, ref parActionMappingContainer))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Liefert alle ViewBoxen zurück, die mit dem Output verbunden sind. Es gibt keine Doppelten.
        /// !!! Use ViewBoxContainer.cs - methods instead !!!
        /// </summary>
        /// <param name="parFlagIgnoreContainer"> Hier mit true wird nur die unterste Ebene abgefragt. 
        /// Liefert ein BL.Group mit BL's zurück, dann werden die BL, im ersten Fall (false) nicht mehr überprüft.
        /// Im zweiten Fall (true) wird nur das existieren eine ViewBox bei BL.Group geprüft.
        /// </param>
        /// <returns> ElementContainer </returns>
        public virtual ElementContainer GetConnectedViewBox(bool parFlagIgnoreContainer)
        {
            // Direct view box users of this output come first, then, unless parFlagIgnoreContainer
            // is set, those of each child output; the children are always walked with false, so
            // the flag affects only the top level.
            ElementContainer boxContainer = new ElementContainer();

            // Add  ViewBoxes
            for (int i = 0; i < UserCount; i++)
            {
                ViewBox box = UserGetElement(i) as ViewBox;
                if (box != null)
                {
                    boxContainer.Add(box);
                }
            }

            // Add ViewBoxes (Child only)
            if (!parFlagIgnoreContainer)
            {
                for (int i = 0; i < Count; i++)
                {
                    AppOutput output = GetElement(i) as AppOutput;
                    if (output != null)
                    {
                        ElementContainer containerSub = output.GetConnectedViewBox(false);

                        // Add List (disjunct only)
                        boxContainer.Add(containerSub);
                    }
                }
            }
            return boxContainer;
        }

        /// <summary>
        /// Liefert alle ViewBoxRegionen zurück, die mit dem Output verbunden sind. Es gibt keine Doppelten.
        /// </summary>
        /// <returns> ElementContainer </returns>
        public ElementContainer GetConnectedViewBoxRegions()
        {
            // Collects the users of each view box that uses this output, then, always recursively,
            // the regions of child outputs; there is no flag to limit depth here.
            ElementContainer regionContainer = new ElementContainer();

            // Add  ViewBoxes
            for (int i = 0; i < UserCount; i++)
            {
                ViewBox box = UserGetElement(i) as ViewBox;
                if (box != null)
                {
                    // Every user of the view box is added after the as-cast to ViewBoxRegion.
                    for (int j = 0; j < box.UserCount; j++)
                    {
                        ViewBoxRegion region = box.UserGetElement(j) as ViewBoxRegion;
                        regionContainer.Add(region);
                    }
                }
            }

            // Add ViewBoxRegions (Child only)
            for (int i = 0; i < Count; i++)
            {
                AppOutput output = GetElement(i) as AppOutput;
                if (output != null)
                {
                    ElementContainer containerSub = output.GetConnectedViewBoxRegions();

                    // Add List (disjunct only)
                    regionContainer.Add(containerSub);
                }
            }

            return regionContainer;
        }

        /// <summary>
        /// Liefert alle ViewBoxRegionen zurück, die mit dem Output verbunden sind. Es gibt keine Doppelten.
        /// </summary>
        /// <returns> StringContainer </returns>
        public StringContainer GetConnectedRegions()
        {
            return GetConnectedRegions(false, false);
        }
        /// <summary>
        /// Liefert alle ViewBoxRegionen zurück, die mit dem Output verbunden sind. Es gibt keine Doppelten.
        /// onlyIfVisible: use only if (externVisible == true)
        /// </summary>
        /// <returns> StringContainer </returns>
        public virtual StringContainer GetConnectedRegions(bool parFlagIgnoreContainer, bool onlyIfVisible)
        {
            // Same walk as GetConnectedViewBoxRegions, but it collects region titles as strings,
            // can skip view boxes whose externVisible is false, and can stop at the top level.
            StringContainer regionContainer = new StringContainer();

            // Add  ViewBoxes
            for (int i = 0; i < UserCount; i++)
            {
                ViewBox box = UserGetElement(i) as ViewBox;
                if (box != null)
                {
                    // With onlyIfVisible false every view box counts; with true only those whose
                    // externVisible is true.
                    if ((!onlyIfVisible) || box.externVisible.Wert)
                    {
                        for (int j = 0; j < box.UserCount; j++)
                        {
                            ViewBoxRegion region = box.UserGetElement(j) as ViewBoxRegion;
                            if (region != null)
                            {
                                regionContainer.Add(region.Titel.Text);
                            }
                        }
                    }
                }
            }

            // Add ViewBoxRegions (Child only)
            if (!parFlagIgnoreContainer)
            {
                for (int i = 0; i < Count; i++)
                {
                    AppOutput output = GetElement(i) as AppOutput;
                    if (output != null)
                    {
                        // The visibility filter is passed down, while the ignore flag is not:
                        // children always recurse.
                        StringContainer containerSub = output.GetConnectedRegions(false,onlyIfVisible);

                        // Add List (disjunct only)
                        regionContainer.Add(containerSub);
                    }
                }
            }

            return regionContainer;
        }

        /// <summary>
        /// Gives the visible or all region titles of the subtree as one string, or an empty string
        /// when no container is returned.
        /// </summary>
        public string GetConnectedRegionsString(bool onlyIfVisible)
        {
            StringContainer sc = GetConnectedRegions(false, onlyIfVisible);
            if (sc != null)
            {
                return sc.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Climbs through user outputs and lets every action found along the way add its LAN inputs
        /// to the given container; a null container does nothing.
        /// </summary>
        public void AddConnectedLanInputs(ElementContainer parLanInputContainer)
        {
            if (parLanInputContainer != null)
            {
                for (int i = 0; i < UserCount; i++)
                {
                    Element e = UserGetElement(i);

                    AppOutput output = e as AppOutput;
                    if (output != null)
                    {
                        output.AddConnectedLanInputs(parLanInputContainer);
                    }
                    else
                    {
                        AppAction action = e as AppAction;
                        if (action != null)
                        {
                            action.AddConnectedLanInputs(parLanInputContainer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the users backwards because Destroy can remove them from the user list while the
        /// loop runs; user outputs are handled recursively.
        /// </summary>
        public void DeleteConnectionToSequencer()
        {
            for (int i = UserCount - 1; i >= 0; i--)
            {
                Element e = UserGetElement(i);

                AppOutput output = e as AppOutput;
                if (output != null)
                {
                    output.DeleteConnectionToSequencer();
                }
                else
                {
                    AppAction action = e as AppAction;
                    if (action != null)
                    {
                        // Only actions that drive exactly this one output are destroyed; actions
                        // shared with other outputs are kept.
                        if (action.OutputCount == 1)
                        {
                            // The sequencer is looked up before the action is destroyed.
                            AppAction_Sequencer sequencer = action.UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
                            action.Destroy();
                            if (sequencer != null)
                            {
                                // When the sequencer has no output actions left, its remaining
                                // user actions, except AppAction_Case entries, are destroyed as
                                // well, again walking backwards.
                                if (sequencer.OutputActionCount == 0)
                                {
                                    for (int j = sequencer.UserCount - 1; j >= 0; j--)
                                    {
                                        AppAction sequencerAction = sequencer.UserGetElement(j) as AppAction;
                                        if (sequencerAction != null && !(sequencerAction is AppAction_Case))
                                        {
                                            sequencerAction.Destroy();
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Looks for an effect action of any of four kinds that uses this output with the given
        /// action case, then repeats the search in user outputs; the second argument of
        /// UserGetElementByXmlName steps through every user of one kind until null is returned.
        /// </summary>
        public bool IsEffectConnected(AppAction_Case parActionCase, bool parOnlyRgbSequence)
        {
            AppAction action = null;

            int i = 0;
            // Each loop ends at the first null result, so with two AppAction_Effect_Light users it
            // checks indexes 0 and 1 and stops at 2.
            while (true)
            {
                action = UserGetElementByXmlName("AppAction_Effect_Light", i) as AppAction;
                if (action == null)
                {
                    break;
                }

                if (action.PropActionCase == parActionCase)
                {
                    return true;
                }

                i++;
            }

            i = 0;
            while (true)
            {
                AppAction_Effect_LightRgb e = UserGetElementByXmlName("AppAction_Effect_LightRgb", i) as AppAction_Effect_LightRgb;
                if (e == null)
                {
                    break;
                }

                if (e.PropActionCase == parActionCase)
                {
                    // For an RGB effect with the matching case the answer is final: with
                    // parOnlyRgbSequence set, only the colorList mode counts, and any other mode
                    // returns false without checking the remaining effect kinds or user outputs.
                    if (!parOnlyRgbSequence || e.mode.Text == "colorList")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                i++;
            }

            i = 0;
            while (true)
            {
                action = UserGetElementByXmlName("AppAction_Effect_DayLightSimulation", i) as AppAction;
                if (action == null)
                {
                    break;
                }

                if (action.PropActionCase == parActionCase)
                {
                    return true;
                }

                i++;
            }

            i = 0;
            while (true)
            {
                action = UserGetElementByXmlName("AppAction_Effect_Fade", i) as AppAction;
                if (action == null)
                {
                    break;
                }

                if (action.PropActionCase == parActionCase)
                {
                    return true;
                }

                i++;
            }

            // No direct effect matched, so each user output is searched with the same arguments.
            for (int j = 0; j < UserCount; j++)
            {
                AppOutput output = UserGetElement(j) as AppOutput;
                if (output != null)
                {
                    if (output.IsEffectConnected(parActionCase, parOnlyRgbSequence))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Unlike IsEffectConnected, only the first user of each effect kind is examined; the first
        /// kind whose action case matches decides the result, and otherwise the user outputs are
        /// searched.
        /// </summary>
        public bool CollectEffectMoodText(AppAction_Case parActionCase, string parMood, StringContainer parStringContainer)
        {
            AppAction_Effect_LightRgb e = UserGetElementByXmlName("AppAction_Effect_LightRgb") as AppAction_Effect_LightRgb;
            if (e != null)
            {
                if (e.PropActionCase == parActionCase)
                {
                    // An RGB effect supplies mood text only in colorList mode; in any other mode
                    // the matching case returns false without calling GetMoodText.
                    return e.mode.Text == "colorList" && e.GetMoodText(parMood, parStringContainer);
                }
            }

            AppAction_Effect_DayLightSimulation dayLightSimulation = UserGetElementByXmlName("AppAction_Effect_DayLightSimulation") as AppAction_Effect_DayLightSimulation;
            if (dayLightSimulation != null)
            {
                if (dayLightSimulation.PropActionCase == parActionCase)
                {
                    return dayLightSimulation.GetMoodText(parMood, parStringContainer);
                }
            }

            AppAction_Effect_Fade fade = UserGetElementByXmlName("AppAction_Effect_Fade") as AppAction_Effect_Fade;
            if (fade != null)
            {
                if (fade.PropActionCase == parActionCase)
                {
                    return fade.GetMoodText(parMood, parStringContainer);
                }
            }

            for (int j = 0; j < UserCount; j++)
            {
                AppOutput output = UserGetElement(j) as AppOutput;
                if (output != null)
                {
                    if (output.CollectEffectMoodText(parActionCase, parMood, parStringContainer))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the set of XML names of all actions reachable through the users of this output
        /// and of its user outputs; null means none were found, and the filter is only created once
        /// a name has to be added.
        /// </summary>
        public XmlNameFilter GetListOffXmlNAmeConnectedAction()
        {
            XmlNameFilter xmlNameFilter = null;

            for (int i = 0; i < UserCount; i++)
            {
                Element e = UserGetElement(i);

                AppAction action = e as AppAction;
                if (action != null)
                {
                    if (xmlNameFilter == null)
                    {
                        xmlNameFilter = new XmlNameFilter();
                    }
                    xmlNameFilter.Add(action.XmlName);
                }
                else
                {
                    AppOutput output = e as AppOutput;
                    if (output != null)
                    {
                        XmlNameFilter sub = output.GetListOffXmlNAmeConnectedAction();
                        if (sub != null)
                        {
                            if (xmlNameFilter == null)
                            {
                                xmlNameFilter = new XmlNameFilter();
                            }
                            xmlNameFilter.Add(sub);
                        }
                    }
                }
            }

            return xmlNameFilter;
        }

        /// <summary>
        /// Checks the regions of all connected view boxes of the subtree. With no action case, any
        /// region that contains a zone separator blocks the connection; with a case, any region
        /// other than the case's own region blocks it. Each block logs an info message and returns
        /// false; no regions means true.
        /// </summary>
        public bool CheckCanConnectForActionCase(AppAction_Case parActionCase)
        {
            ElementContainer regions = GetConnectedViewBoxRegions();

            if (regions != null)
            {
                for (int j = 0; j < regions.Count; j++)
                {
                    ViewBoxRegion region = regions[j] as ViewBoxRegion;
                    if (region != null)
                    {
                        // A null action case means the connection is not tied to a zone, so
                        // regions with a zone separator are refused.
                        if (parActionCase == null)
                        {
                            if (region.ContainsZoneSeperator)
                            {
                                ProtocolCenter.AddIfNotEqualToLast(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.DISPLAY, Common.Resource.GetString("IDS_I_UsedInZoneSeparator"));
                                return false;
                            }
                        }
                        else
                        {
                            // With a case, every connected region must be the case's region; for
                            // example an output shown in regions R1 and R2 fails for a case in R1
                            // because of R2.
                            if (region != parActionCase.PropViewBoxRegion)
                            {
                                ProtocolCenter.AddIfNotEqualToLast(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.DISPLAY, Common.Resource.GetString("IDS_I_UsedOutsideZoneSeparator"));
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the first connected region of the subtree that contains a zone swarm function,
        /// or null when none does.
        /// </summary>
        public ViewBoxRegion GetSwarmRegion()
        {
            ElementContainer regions = GetConnectedViewBoxRegions();

            if (regions != null)
            {
                for (int j = 0; j < regions.Count; j++)
                {
                    ViewBoxRegion region = regions[j] as ViewBoxRegion;
                    if (region != null)
                    {
                        if (region.ContainsZoneSwarmFunction)
                        {
                            return region;
                        }
                    }
                }
            }

            return null;
        }

        /// <returns>true if (channel used)</returns>
        public virtual bool IfBaosChannelUsed(UInt16 parChannel, ref string parUsingInfo)
        {
            // The base output uses no KNX BAOS channel, so parUsingInfo is left unchanged; derived
            // types report their own use.
            return false;
        }

        /// <returns>true if (functionGroup used)</returns>
        public virtual bool IfBaosFunctionGroupUsed(byte parFunctionGroup, ref string parUsingInfo)
        {
            // The base output uses no KNX BAOS function group and leaves parUsingInfo unchanged.
            return false;
        }

        /// <summary>
        /// Only if KnxBaos is the selected Device, then there is a Channel list arround numbers. 
        /// Here you can select a number for the channel from the list or just type in a number.
        /// </summary>
        protected void HelperAddKnxChannelDiscriptor(DataItemDiscriptorList parDeviceDataItemList, DataItemDiscriptorList parList, string parName)
        {
            // Copies the named descriptor from the device list into parList and, if its editor is
            // a KNX BAOS channel editor, binds the editor to the application's BAOS device, the
            // current value and the usability check. Any exception drops the item silently, for
            // example when the name is missing and the descriptor is null; an editor of another
            // type is added unbound.
            try
            {
                DataItemDiscriptor v = parDeviceDataItemList.GetDataItemByName(parName);
                DataItemEditor_KnxBaosChannel channel = v.DataItemEditor as DataItemEditor_KnxBaosChannel;
                ValidUInt16 channelVal = GetParameterByName(parName) as ValidUInt16;
                if (channel != null)
                {
                    channel.SelectKnxBaos = Application.knxBaos;
                    channel.SetActualElement(channelVal, new KnxBaos.CheckChannelIsUsableEventHandler(Application.DlgIsKnxBaosChannelUsable));
                }
                parList.AddItem(v);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only if KnxBaos is the selected Device, then there is a Function Group list arround numbers. 
        /// Here you can select a number for the Function Group from the list or just type in a number.
        /// </summary>
        protected void HelperAddKnxFunctionGroupDiscriptor(DataItemDiscriptorList parDeviceDataItemList, DataItemDiscriptorList parList, string parName)
        {
            // Same pattern as HelperAddKnxChannelDiscriptor for function groups: it binds the
            // editor to the BAOS device, the current byte value and the function group usability
            // check, and an exception leaves the item out of parList.
            try
            {
                DataItemDiscriptor v = parDeviceDataItemList.GetDataItemByName(parName);
                DataItemEditor_KnxBaosFunctionGroup fungroup = v.DataItemEditor as DataItemEditor_KnxBaosFunctionGroup;
                ValidByte fungroupVal = GetParameterByName(parName) as ValidByte;
                if (fungroup != null)
                {
                    fungroup.SelectKnxBaos = Application.knxBaos;
                    fungroup.SetActualElement(fungroupVal, new KnxBaos.CheckFunctionGroupIsUsableEventHandler(Application.DlgIsKnxBaosFunctionGroupUsable));
                }
                parList.AddItem(v);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Default state-query hooks: state is not supported, no query helper is built and the
        /// result text is empty; derived outputs that support state override all three together.
        /// </summary>
        public virtual bool BralatixStateSupported()
        {
            return false;
        }

        public virtual AppCheckBralatixStateHelper BralatixStateQuery()
        {
            return null;
        }

        public virtual string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
        {
            return string.Empty;
        }
    }
}
