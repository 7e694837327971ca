/*
 * Groups the AppAction children that together form one mapping, and lets the rest of the
 * application query, sort, edit, report and persist that group. The first AppAction child carries
 * most of the meaning: the displayed text, action case and output list are all read from it.
 * Mappings are filled from an AppActionClusterHelper through SetActionClusterHelper or
 * UpdateToActionClusterHelper. CountNumberOfWrongItems scores a mapping against a helper, and the
 * container's reconciliation pass uses that score together with flagOk and actionCase. A static
 * descriptor list, built once and shared by all instances, is bound to each instance's guid,
 * titel, label and comment data items.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ViewBoxes;

using Common;

namespace DaliApplication
{
	public class AppActionMapping : ElementDataItems
	{
		public enum OutputType { Nothing, Relay, Multi, GearGroupMix, SequencerControl, StateVariableControl};

		/// <summary>
		/// Built once by InitClass and shared by every instance; Init binds each instance's data
		/// items to these descriptors, so the list must exist before any ValidString is created.
		/// </summary>
		private static DataItemDiscriptorList dataItemList = null;

		/// <summary>
		/// Resolves the application through the enclosing AppActionMappingContainer; null when the
		/// mapping is not under such a container or the container yields no AppApplication.
		/// </summary>
		public AppApplication PropApplication
		{
			get
			{
				if (UserGetElementByXmlName("AppActionMappingContainer") is AppActionMappingContainer parent)
				{
					if (parent.UserGetElementByXmlName("AppApplication") is AppApplication result) { return result; }
				}
				return null;
			}
		}

		public AppActionMappingContainer PropActionMappingContainer
		{ get { return UserGetElementByXmlName("AppActionMappingContainer") as AppActionMappingContainer; } }

		/// <summary>
		/// First AppAction among the children in container order, or null; ToString, GetTextInfo
		/// and GetConnectedOutputTitle all read from this one action only.
		/// </summary>
		public AppAction PropAction
		{
			get
			{
				for (int i = 0;i < Count;i++)
				{
					if (container[i] is AppAction) { return (AppAction)container[i]; }
				}
				return null;
			}
		}

		/// <summary>
		/// Each step returns null when the lookup before it fails, so a mapping without an action
		/// or action case yields null here and in PropActionCase_ViewBoxRegion rather than
		/// throwing.
		/// </summary>
		public AppAction_Case PropActionCase
		{ get { AppAction action = PropAction; if (action != null) { return action.PropActionCase; } return null; } }

		public ViewBoxRegion PropActionCase_ViewBoxRegion
		{ get { AppAction_Case actionCase = PropActionCase; if (actionCase != null) { return actionCase.UserGetElementByXmlName("ViewBoxRegion") as ViewBoxRegion; } return null; } }

		public ValidString label;
		public ValidString comment;

		/// <summary>
		/// Tells which reconciliation pass owns this mapping: AppActionMappingContainer.Update only
		/// flags, matches and destroys mappings whose class equals its argument. Written and read
		/// as an XML attribute.
		/// </summary>
		public TypeActionConnectionClass actionConnectionClass;
		/// <summary>
		/// Persisted next to actionConnectionClass; read back as Nothing when the attribute is
		/// absent.
		/// </summary>
		public TypeActionOutputClass mappingOutput;
		/// <summary>
		/// Cleared for the matching class at the start of a container Update and set again when the
		/// mapping is confirmed, rebuilt or newly created; mappings still false at the end of that
		/// pass are destroyed.
		/// </summary>
		public bool flagOk;

		/// <summary>
		/// Taken from the helper's resolvedActionCase; Update only pairs a mapping with helpers of
		/// the same case, and CountNumberOfWrongItems only counts helper actions that pass
		/// CheckForActionCase with it.
		/// </summary>
		public AppAction_Case actionCase;

		public bool expanderMinimized;
		public bool expanderMinimizedForOutput;

		/// <summary>
		/// Fills the shared list on the first call only; later calls leave it as it is. The titel,
		/// label and comment entries get string editors, guid and toString do not.
		/// </summary>
		public static void InitClass()
		{
			if (dataItemList == null)
            {
				DataItemDiscriptor dataItemDiscriptor = null;
				dataItemList = new DataItemDiscriptorList();
				dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
				dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

				dataItemDiscriptor = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false);
				dataItemDiscriptor.DataItemEditor=new DataItemEditor_String();
				dataItemList.list.Add(dataItemDiscriptor);
				dataItemDiscriptor = new DataItemDiscriptor("label", "IDS_P_TitleBase", "IDS_C_Default", false);
				dataItemDiscriptor.DataItemEditor=new DataItemEditor_String();
				dataItemList.list.Add(dataItemDiscriptor);
				dataItemDiscriptor = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
				dataItemDiscriptor.DataItemEditor=new DataItemEditor_String();
				dataItemList.list.Add(dataItemDiscriptor);
			}
		}

		/// <summary>
		/// Each ValidString is built from its shared descriptor and added to dataItems; a fresh
		/// guid value comes from the constructor when parFlagMakeGuid is true, or from the
		/// container's GetContainerElement and Update.
		/// </summary>
		private void Init()
		{
			if (dataItemList == null) { InitClass(); }
			xmlName = "AppActionMapping";
			name = "IDS_N_ActionMapping";
			maxMessageJumps = 4;
			isOnlyContainer = true;
			guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
			dataItems.Add(guid);
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);
			label = new ValidString(dataItemList.GetDataItemByName("label"), this);
			dataItems.Add(label);
			comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
			dataItems.Add(comment);
		}

		/// <summary>
		/// With parFlagMakeGuid false the guid is left for the caller, as GetContainerElement does
		/// when its makeGuid argument is true.
		/// </summary>
		public AppActionMapping(bool parFlagMakeGuid)
		{
			Init();
			if (parFlagMakeGuid)
			{ Guid guidValue = Guid.NewGuid(); guid.ValidText = guidValue.ToString(); }
		}

		public static string[] xmlNameInputOrder = {	"AppInput_CouplerButton","AppInput_CouplerSwitch","AppInput_CouplerPir","AppInput_CouplerLightSensor","AppInput_CouplerEncoder","AppInput_CouplerSlider","AppInput_CouplerPirPlugPlay",
														"AppInput_UdpButton","AppInput_UdpSwitch","AppInput_UdpPir","AppInput_UdpEncoder","AppInput_UdpSliderLevel","AppInput_UdpSliderMired","AppInput_UdpSliderRgb","AppInput_UdpLeadingLevel","AppInput_RegulationParameter","AppInput_TimeSlider",
														"AppInput_UdpButtonLevel","AppInput_UdpButtonLevelRgb","AppInput_UdpButtonLevelRgbw","AppInput_UdpButtonLevelMired","AppInput_UdpChangeScene","AppInput_UdpState",
														"AppInput_ClockEvent","AppInput_ClockRange","AppInput_Clock2DateRange","AppInput_DateRange","AppInput_LeadingLevel","AppInput_LoadShed","AppInput_LampFailure","AppInput_DaliLineFailure","AppInput_StateVariable",
														"AppInput_KnxInput","AppInput_KnxInputPercent","AppInput_KnxInputScene","AppInput_KnxInputMotion","AppInput_KnxInputLightlevel",
														"AppInput_Effect","AppInput_EffectLight","AppInput_EffectDayLightSimulation","AppInput_EffectRgb","AppInput_EffectFade","XML_AppInput_ActionCaseStart","XML_AppInput_SwarmZoneState","AppInput_SceneReservation","AppInput_EmergencyLight","AppInput_AutoConfiguration"
		};

		/// <summary>
		/// Gives each known action XML name a sort rank for CompareAction. Some names share a rank
		/// (both regulation light lists are 1, Knx and KnxButton are 21, day-light simulation and
		/// fade are 26), so their order is left to CompareAction's tie-breakers. Every other name,
		/// including the listed names without a rank of their own, gets the value of
		/// StringUtil.CalculateCharSum(name, 10).
		/// </summary>
		private int ActionIndex(string parXmlName)
		{
			switch (parXmlName)
			{
				case "AppAction_Regulation_LightList": return 1;
				case "AppAction_KnxRegulation_LightList": return 1;
				case "AppAction_TwilightCondition_LightList": return 2;
				case "AppAction_SunFollow_LightList": return 3;
				case "AppAction_Pir_LightList": return 4;
				case "AppAction_Button_LightList": return 5;
				case "AppAction_Encoder_LightList": return 6;
				case "AppAction_Switch_LightList": return 7; 
				case "AppAction_Switch_EnablePresence": return 8; 
				case "AppAction_Switch_Condition": return 9; 
				case "AppAction_LeadingLevel_Condition": return 10; 
				case "AppAction_MultiSwitch_LightList": return 11;
				case "AppAction_SliderLevel_LightList": return 12; 
				case "AppAction_SliderMired_LightList": return 13;
				case "AppAction_SliderRgb_LightList": return 14;
				case "AppAction_LeadingLevel_LightList": return 15; 
				case "AppAction_LeadingLevelIntern_LightList": return 16;
				case "AppAction_ButtonLevel_LightList": return 17; 
				case "AppAction_ButtonLevelRgb_LightList": return 18;
				case "AppAction_ButtonLevelRgbw_LightList": return 19;
				case "AppAction_ButtonLevelMired_LightList": return 20; 
				case "AppAction_Knx_LightList": return 21;
				case "AppAction_KnxButton_LightList": return 21;
				case "AppAction_KnxPercent_LightList": return 22;
				case "AppAction_KnxScene_LightList": return 23;
				case "AppAction_Effect_Light": return 24;
				case "AppAction_Effect_LightRgb": return 25;
				case "AppAction_Effect_DayLightSimulation": return 26;
				case "AppAction_Effect_Fade": return 26;
				case "AppAction_Impuls_LightList": return 27;
				case "AppAction_Button_Relay": return 28;
				case "AppAction_Impuls_Relay": return 29;
				case "AppAction_Switch_Relay": return 30;
				case "AppAction_Pir_Relay": return 31;
				case "AppAction_TwilightCondition_Relay": return 32;
				case "AppAction_LeadingLevel_Relay": return 33;

				case "AppAction_FailureState_LightList": return 34;
				case "AppAction_FailureState_Relay": return 35;

				case "AppAction_ChangeScene_LightList": return 36;

				case "AppAction_Message_Udp": 
				case "AppAction_Button_Udp": 
				case "AppAction_Switch_Udp": 
				case "AppAction_Pir_Udp": 
				case "AppAction_LightSensor_Udp": 
				case "AppAction_Impuls_Udp":
				case "AppAction_Impuls_KnxBlind":
				case "AppAction_StateVariable_LightList":
				case "AppAction_Button_StateVariableContol":
				case "AppAction_Switch_StateVariableContol":
				case "AppAction_LightSensor_StateVariableContol":
				case "AppAction_Impuls_StateVariableContol":
				case "AppAction_UdpState_StateVariableContol":
				case "AppAction_Knx_StateVariableContol":
				case "AppAction_SwarmCorridor_LightList":
				case "AppInput_SceneReservation":
				case "AppInput_EmergencyLight":
				case "AppInput_AutoConfiguration":
				default : return StringUtil.CalculateCharSum(parXmlName, 10);
			}
		}

		/// <summary>
		/// Adds this class's descriptors only when deep lies in 1..deepMax: the default view gets
		/// label and comment, plus guid only with the EvalGuid access right, while the full view
		/// gets the whole shared list. The base class is called at every depth, so inherited
		/// descriptors are still collected.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list,bool onlyDefault,int deep,int deepMax)
		{
			if ((deep<=deepMax)&&(deep>0))
            {
				if (onlyDefault)
                {
					list.AddItem(dataItemList.GetDataItemByName("label"));
					list.AddItem(dataItemList.GetDataItemByName("comment"));
					if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid)) { list.AddItem(dataItemList.GetDataItemByName("guid"));}
				}
				else
                {
					list.AddList(dataItemList);
                }
            }
			base.FillDataItemDiscriptorList(list, onlyDefault,deep,deepMax);
		}

		/// <summary>
		/// Shows the label alone only for a template application with a non-empty label. Otherwise
		/// the text is the first action's connected output title with no size limit (-1), followed
		/// by " - ActionCase" when that action fails CheckForActionCase(null). Without an action
		/// the result is an empty string.
		/// </summary>
		public override string ToString()
		{
			if (!String.IsNullOrEmpty(label.Text))
			{
				AppApplication application = PropApplication;
				if (application != null && application.onlyTemplate.Wert)
				{
					return label.Text;
				}
			}
			StringBuilder variable = new StringBuilder();
			AppAction action = PropAction;
			if (action != null)
			{
				string txt = GetConnectedOutputTitle(-1);
				variable.Append(txt);

				if (!action.CheckForActionCase(null)) { variable.Append(" - ActionCase"); }
			}
			return(variable.ToString());
		}

        /// <summary>
        /// For PropertyControl the text is the element name, followed after ": " by the titel
        /// (template application with a non-empty label) or by the first action's connected output
        /// string; with neither, the bare name is returned.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
			switch(formatText)
            {
				case "PropertyControl":
					StringBuilder variable = new StringBuilder();
					variable.Append(Name);
					if (!String.IsNullOrEmpty(label.Text))
                    {
						AppApplication application = PropApplication;
						if (application != null && application.onlyTemplate.Wert)
                        {
							variable.Append(": ");
							variable.Append(titel.Text);
							return variable.ToString();
                        }
                    }
					for (int i = 0; i < Count; i++)
					{
						if (container[i] is AppAction action)
						{
							variable.Append(": ");
							variable.Append(action.GetConnectedOutputString());
							return variable.ToString();
                        }
                    }
					return variable.ToString();
				case "PropertyExpander": return Resource.GetString("IDS_N_ActionMapping");
				case "StateImageName": return "Ledblue16";
            }
			return base.GetTextInfo(formatText);
        }

        /// <summary>
        /// Opens one subsection titled with the mapping's title and lets every child write into it;
        /// children receive a null filter, not parFilterString.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
			ReportSection section = new ReportSection(ReportSection.SectionStyle.none, true);
			section.Title = "Function: " + Titel.Text;
			section.TableOfContents = true;
			parSection.AddSubSection(section);
			for (int i = 0; i < Count; i++)
            {
				container[i].FillReport(section, null);
            }
		}

        public override ButtonParameterContainer GetButtonParameterContainer()
        {
			ButtonParameterContainer result = new ButtonParameterContainer();
			Image symbol = Resource.GetBitmap("Button_ItemDelete", "LibrarySyrovio");
			result.Add(Resource.GetString("IDS_Tt_DeleteActionMapping"), symbol, new EventHandler(DlgButtonRemove));
			return (result);
        }

		/// <summary>
		/// Combination checking is suspended before any action is destroyed and resumed only after
		/// the mapping itself is destroyed, so the check runs once on the final state. Only
		/// AppAction children are destroyed explicitly before the mapping.
		/// </summary>
		public virtual void DlgButtonRemove(object sender, EventArgs e)
		{
			AppApplication application = PropApplication;
			if (application != null) { application.CheckChangeCombinationSuspend(); }

			for (int i = Count; i >= 0; i--)
			{
				AppAction action = GetElement(i) as AppAction;
				if (action != null)
				{
					action.Destroy();
				}
			}
			Destroy();
			if (application != null) { application.CheckChangeCombination(); }
		}


		/// <summary>
		/// A title must be non-empty: null or "" is rejected with false, anything else passes
		/// through StringUtil.Cleanup and is accepted. Other data items go to the base class.
		/// </summary>
		public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
			if (name == "titel")
            {
				if (valueString != null && valueString.Length > 0)
				{
					valueString = StringUtil.Cleanup(valueString, true, true, false);
					return true;
				}
				return false;
			}
			return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
		}

        /// <summary>
        /// The title is not stored directly. The container's AutoTitel assigns it with underscore
        /// separation, and valueString is overwritten with the resulting titel.Text so the caller
        /// sees the value actually kept. Outside a container the title cannot be set and false is
        /// returned.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
			if (name == "titel")
			{
				AppActionMappingContainer actionMappingContainer = PropActionMappingContainer;
				if (actionMappingContainer != null)
                {
					actionMappingContainer.AutoTitel(this, valueString, TitleSeperator.UnderScore, false, null);
					valueString = titel.Text;
					return true;
				}
				return false;
			}
			return base.SetDataItem(name, discriptor, ref valueString, ref parError);
		}

        public override bool WriteCheckAttributeXmlExisting()
        {
			return true;
		}

        /// <summary>
        /// Returns the base attribute count plus the two enum attributes written here;
        /// ReadAttributeXml reads the same two attribute names, so both methods must stay in step.
        /// </summary>
        public override int WriteAttributeXml(XmlWriter writer)
        {
			int count = base.WriteAttributeXml(writer);
			writer.Xml.WriteAttributeString("actionConnectionClass", actionConnectionClass.ToString());
			writer.Xml.WriteAttributeString("mappingOutput", mappingOutput.ToString());
			return (count + 2);
		}

        public override void ReadAttributeXml(XmlReader reader)
        {
			base.ReadAttributeXml(reader);
			actionConnectionClass = (TypeActionConnectionClass)reader.Xml.ReadAttrEnum("actionConnectionClass", typeof(TypeActionConnectionClass), (int)TypeActionConnectionClass.Nothing);
			mappingOutput = (TypeActionOutputClass)reader.Xml.ReadAttrEnum("mappingOutput", typeof(TypeActionOutputClass), (int)TypeActionOutputClass.Nothing);
		}

        /// <summary>
        /// Scores this mapping against a helper. A helper action valid for actionCase counts as
        /// correct when it is among the children and as wrong otherwise, and every child left
        /// unmatched adds one more wrong. Example: helper actions A, B, C, all valid, against
        /// children A, B, D give correct 2 and wrong 1 for C plus 3 - 2 = 1 for D, so 2. A null
        /// helper leaves both at 0.
        /// </summary>
        public void CountNumberOfWrongItems(AppActionClusterHelper actionClusterHelper, ref int correctItemsCount, ref int wrongItemsCount)
		{
			correctItemsCount = 0;
			wrongItemsCount = 0;

			if (actionClusterHelper != null)
			{
				for (int i = 0; i < actionClusterHelper.Count; i++)
				{
					if (actionClusterHelper[i] is AppAction action)
					{
						if (action.CheckForActionCase(actionCase))
						{
							if (Contains(action))
							{
								correctItemsCount += 1;
							}
							else
							{
								wrongItemsCount += 1;
							}
						}
					}
				}
				wrongItemsCount += Count - correctItemsCount;
			}
		}

		/// <summary>
		/// Replaces the children with the helper's actions and marks both sides as settled
		/// (helper.mappingUpdate and flagOk); the helper must not be null here, since mappingUpdate
		/// is set on it after the fill.
		/// </summary>
		public void UpdateToActionClusterHelper(AppActionClusterHelper actionClusterHelper)
		{
			ClearContainer();
			SetActionClusterHelper(actionClusterHelper);
			actionClusterHelper.mappingUpdate = true;
			flagOk = true;
		}

		/// <summary>
		/// Appends the helper's AppAction entries without clearing first and adopts its resolved
		/// action case; a null helper changes nothing.
		/// </summary>
		public void SetActionClusterHelper(AppActionClusterHelper actionClusterHelper)
		{
			if (actionClusterHelper != null)
			{
				for (int i = 0; i < actionClusterHelper.Count; i++)
				{
					if (actionClusterHelper[i] is AppAction action)
					{
						Add(action);
					}
				}
				actionCase = actionClusterHelper.resolvedActionCase;
			}
		}

		/// <summary>
		/// Does nothing without an application. Otherwise each action, from the last child to the
		/// first, goes to the application's DesignDestroyAction with the given region, between
		/// suspending and resuming combination checking.
		/// </summary>
		public void DestroyActionMapping(ViewBoxRegion parRegion)
        {
			AppApplication application = PropApplication;

			if (application != null)
			{ 
				application.CheckChangeCombinationSuspend();
				for (int i = Count-1; i >= 0; i--)
				{
					if (GetElement(i) is AppAction action)
					{
						application.DesignDestroyAction(action, parRegion);
					}
				}
				application.CheckChangeCombination();
			}
		}

		/// <summary>
		/// Counts the AppOutput children of the first AppAction only; outputs of later actions are
		/// ignored, and the result is 0 when there is no action.
		/// </summary>
		public int GetOutputCount()
        {
			int outputCount = 0;
			for (int i = 0;i < Count;i++)
			{
				if (container[i] is AppAction action)
				{
					for (int c = 0;c < action.Count; c++)
					{
						if (action[c] is AppOutput) { outputCount += 1; }
					}
					break;
				}
			}
			return outputCount;
		}

		/// <summary>
		/// Uses the same order as GetOutputCount, so an index from 0 to GetOutputCount()-1 returns
		/// an output and any other index, negative included, returns null; GetActionMappingByOutput
		/// relies on that null to stop.
		/// </summary>
		public AppOutput GetOutput(int index)
        {
			int outputCount = 0;
			for (int i = 0; i < Count; i++)
			{
				if (container[i] is AppAction action)
				{
					for (int c = 0; c < action.Count; c++)
					{
						if (action[c] is AppOutput output)
						{
							if (index == outputCount) { return output; }
							outputCount += 1;
						}
					}
					break;
				}
			}
			return null;
		}

		public string GetConnectedOutputTitle(int parMaxSize)
		{
			AppAction action = PropAction;
			if (action != null)
			{
				return(action.GetConnectedOutputTitle(parMaxSize));
			}
			return null;
		}

		/// <summary>
		/// Accepts an output only if it can connect for parActionCase and some action not yet
		/// connected to it passes the output's ConnectXmlNameFilter; the first such action decides.
		/// A match in the GetListOffXmlNAmeConnectedAction filter logs IDS_E_ConnectionTypeExisting
		/// and refuses. If no action qualifies, a warning names the already-connected case, the
		/// type-mismatch case, or both, joined by ", ". A null output or a failed action-case check
		/// returns false with no warning.
		/// </summary>
		public bool CheckCanAddOutput(AppOutput appOutput, AppAction_Case parActionCase)
		{
			bool exist = false;
			bool notPossible = false;
			if (appOutput != null)
			{
				if (!appOutput.CheckCanConnectForActionCase(parActionCase))
				{
					return false;
				}

				for (int i = 0; i < Count; i++)
				{
					if (container[i] is AppAction action)
					{
						if (!action.IsOutputConnected(appOutput))
						{
							if (appOutput.ConnectXmlNameFilter.Filter(action.XmlName))
							{
								XmlNameFilter filter = appOutput.GetListOffXmlNAmeConnectedAction();
								if (filter != null && filter.Filter(action.XmlName))
                                {
									ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_E_ConnectionTypeExisting"));
									return false;
								}
								return true;
							}
							else
							{
								notPossible = true;
							}
						}
						else
						{
							exist = true;
						}
					}
				}
			}
			StringBuilder info = null;
			if (exist || notPossible)
            {
				info = new StringBuilder();
				if (exist)
				{
					info.Append(Resource.GetString("IDS_E_ConnectionExisting"));
					if (notPossible) { info.Append(", "); }
				}
				if (notPossible)
				{
					info.Append(Resource.GetString("IDS_E_ConnectionNotPossible"));
				}
				ProtocolCenter.Add(LogbookTypes.RaiseCategory.WARNING, LogbookTypes.Logging.DISPLAY, info.ToString());
			}
			return false;
		}

		/// <summary>
		/// Adds the output to every action that lacks it and whose XML name passes the output's
		/// filter, returning true if at least one took it; unlike CheckCanAddOutput it checks no
		/// action case and logs no warning.
		/// </summary>
		public bool AddOutput(AppOutput appOutput)
		{
			bool accepted = false;
			for (int i=0;i < Count;i++)
			{
				if (container[i] is AppAction action)
				{
					if (!action.Contains(appOutput))
					{
						if (appOutput.ConnectXmlNameFilter.Filter(action.XmlName))
						{
							action.Add(appOutput);
							accepted = true;
						}
					}
				}
			}
			return accepted;
		}

		/// <summary>
		/// With parAllowExeption true, actions whose XML name
		/// AppConnectionData.CheckForExeptionConnection accepts are skipped, so an input used only
		/// by such actions reports false.
		/// </summary>
		public bool IsInputUsed(AppInput appInput, bool parAllowExeption)
		{
			for (int i = 0; i < Count; i++)
			{
				if (container[i] is AppAction action)
				{
					if (!parAllowExeption || !AppConnectionData.CheckForExeptionConnection(null, action.XmlName))
					{
						if (action.UserContains(appInput))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		public bool IsActionTriggerUsed(AppAction appActionTrigger)
		{
			for (int i = 0; i < Count; i++)
			{
				if (container[i] is AppAction action)
				{
					if (action.UserContains(appActionTrigger))
					{ 
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the parIndex-th (from 0) reference to this mapping among the
		/// AppActionMappingAction elements of the application's mapping container. Every reference
		/// counts, so an owner that refers to this mapping twice takes two indices. Null when
		/// nothing is found or there is no application or container.
		/// </summary>
		public AppActionMappingAction GetConnectActionMappingAction(int parIndex)
		{
			int foundIndex = 0;
			AppApplication appApplication = PropApplication;
			if (appApplication != null)
			{
				AppActionMappingContainer actionMappingContainer = appApplication.actionMappingContainer;
				if (actionMappingContainer != null)
				{
					for (int i = 0; i < actionMappingContainer.Count; i++)
					{
						if (actionMappingContainer.GetElement(i) is AppActionMappingAction actionMappingAction)
						{
							int c = 0;
							AppActionMapping map;
							while ((map = actionMappingAction.GetConnectActionMapping(c)) != null)
							{
								if (map == this)
								{
									if (foundIndex == parIndex) { return actionMappingAction; }
									foundIndex += 1;
								}
								c += 1;
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns how many children with parAction's XML name come before parAction, and sets
		/// parCount to CountOfXmlName for that name. Example: children X1, Y, X2 with parAction X2
		/// give index 1 and count 2. A null action gives 0 and 0.
		/// </summary>
		public int GetIndexAndCountOfAction(AppAction parAction, ref int parCount)
		{
			int currentIndex = 0;
			parCount = 0;
			if (parAction != null)
			{
				parCount = CountOfXmlName(parAction.XmlName);
				if (parCount > 0)
				{
					for (int i = 0; i < Count; i++)
					{
						Element element = GetElement(i);
						if (element != null)
						{
							if (element == parAction) { break; }
							if (element.XmlName == parAction.XmlName) { currentIndex += 1; }
						}
					}
				}
			}
			return currentIndex;
		}

		/// <summary>
		/// True only for an AppActionMapping whose connection class is ActionOutput; any other
		/// element, null included, gives false.
		/// </summary>
		public static bool IsActionOutput(Element parActionMapping)
		{
			if (parActionMapping is AppActionMapping mapping)
			{
				if (mapping.actionConnectionClass == TypeActionConnectionClass.ActionOutput) { return true; }
			}
			return false;
		}

		public void Sort()
        {
			container.Sort(new Comparison<Element>(CompareAction));
		}

        /// <summary>
        /// Orders actions by ActionIndex rank first; equal ranks go through the tie-breakers below,
        /// ending with StringUtil.CalculateCharSum of the titles with argument 0. A pair that is
        /// not two AppActions compares as equal.
        /// </summary>
        private int CompareAction(object x, object y)
        {
			if (x is AppAction xAction && y is AppAction yAction)
             {
				int xIndex = ActionIndex(xAction.XmlName);
				int yIndex = ActionIndex(yAction.XmlName);

				if (xIndex == yIndex)
				{ 
					if (xAction.timeAction != null && yAction.timeAction != null
							&& xAction.timeAction.Valid && yAction.timeAction.Valid)
					{
						// Applies only when both actions have a valid timeAction and both resolve
						// an AppAction_Sequencer; under the same sequencer they keep the
						// sequencer's own child order.
						if (xAction.UserGetElementByXmlName("AppAction_Sequencer") is AppAction_Sequencer xSequencer
							&& yAction.UserGetElementByXmlName("AppAction_Sequencer") is AppAction_Sequencer ySequencer)
						{
							if (xSequencer == ySequencer)
							{
								xIndex = xSequencer.container.IndexOf(xAction);
								yIndex = ySequencer.container.IndexOf(yAction);
								if (xIndex == yIndex) { return 0; }
								if (xIndex <yIndex) { return -1; }
								return 1;
							}
							else
                            {
								// From here on the two sequencers stand in for the actions, so the
								// impulse check and the title comparison below use the sequencers'
								// types and titles.
								xAction = xSequencer;
								yAction = ySequencer;
							}
						}
					}
					// Two impulse light lists that both resolve a clock event are ordered by the
					// String.Compare of the clock events' text.
					if (xAction is AppAction_Impuls_LightList
							&& yAction is AppAction_Impuls_LightList)
					{
						if (xAction.UserGetElementByXmlName("AppInput_ClockEvent") is AppInput_ClockEvent xClock
								&& yAction.UserGetElementByXmlName("AppInput_ClockEvent") is AppInput_ClockEvent yClock)
						{
							return(String.Compare(xClock.ToString(), yClock.ToString()));
						}
					}
					xIndex = StringUtil.CalculateCharSum(xAction.Titel.Text, 0);
					yIndex = StringUtil.CalculateCharSum(yAction.Titel.Text, 0);
					if (xIndex == yIndex) { return 0; }
					if (xIndex < yIndex) { return -1; }
					return 1;
				}

				if (xIndex<yIndex) { return -1; }
				return 1; 
			}
			return 0;
        }
	}
}
