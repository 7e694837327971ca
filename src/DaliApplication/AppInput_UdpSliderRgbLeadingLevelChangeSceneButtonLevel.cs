/*
 * Defines five network input elements (RGB slider, leading level, change scene, button/level and
 * button/level/RGB) that share one pattern: each class lazily builds a static descriptor list and
 * connect filter in InitClass, which its constructor calls on first use, then sets its xml name,
 * display name and default panel. FillDataItemDiscriptorList adds the class's own descriptors for
 * depths in range before delegating to the base class. MakeClone builds a fresh copy with a new
 * GUID and, when a copy extension is given, a derived title. The two button/level classes also
 * derive feedback settings from their child actions and emit the Bralatix source lines for events
 * and network feedback.
 */
namespace DaliApplication
{
	using System;
	using Dali;
	using Common;
	
	/// <summary>
	/// Remote RGB slider input whose feedback type is a fixed value, rather than one derived from
	/// its child actions as in the button/level inputs.
	/// </summary>
	public class AppInput_UdpSliderRgb : AppInput_Udp
	{
		/// <summary>
		/// Shared by every instance of this class and built once by InitClass; each sibling class
		/// in this namespace keeps its own separate static copy.
		/// </summary>
		static private DataItemDiscriptorList		dataItemList;
		/// <summary>
		/// Holds the single action xml name added in InitClass and is what ConnectXmlNameFilter
		/// returns; being public and static, any change to it affects every instance.
		/// </summary>
		static public XmlNameFilter					connectXmlNameFilter;

		#region kind
		/// <summary>
		/// Browsable(false) keeps this property out of property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)] public override XmlNameFilter	ConnectXmlNameFilter { get { return connectXmlNameFilter; } }
		public override string ComType { get { return "SliderRgb".ToString(); } }
		/// <summary>
		/// Returns 3 while feedback is enabled and -1 otherwise; GenerateInit switches feedback on,
		/// so after it has run this reads 3 unless feedbackEnable is changed again.
		/// </summary>
		public override int FeedbackType { get { return feedbackEnable.Wert ? 3 : -1; } }
		#endregion

		public override string TypeName { get { return Resource.GetString("IDS_RGB"); } }

		#region show kind

		/// <summary>
		/// Each part is built only while its static field is still null, so repeated calls,
		/// including the one from the first constructor, leave the existing list and filter
		/// untouched.
		/// </summary>
		public static void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				InitClassDefault(dataItemList);
			}

			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_SliderRgb_LightList");
			}
		}

		/// <summary>
		/// The static check runs before InitDefaultPanel so that call never receives a null
		/// descriptor list.
		/// </summary>
		public AppInput_UdpSliderRgb() : base()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppInput_UdpSliderRgb";
			name = "Remote Slider RGB";

			propertyGridColorStyleId = 0x01;

			InitDefaultPanel(dataItemList, false, true);
		}

		public override string TitelBase { get { return Resource.GetString("IDS_T_ComTypeSliderRgb"); } }
		#endregion

		#region Generate

		/// <summary>
		/// Adds this class's descriptors only for depths from 1 up to deepMax, so a depth of 0 or
		/// one above deepMax contributes nothing here, while the base call runs in every case.
		/// Example: deep 2 with deepMax 1 skips the local list. With onlyDefault the list goes
		/// through FillDataItemDiscriptorList_Base, otherwise it is appended whole.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					// The third argument is false here, whereas the other inputs in this namespace
					// pass true.
					FillDataItemDiscriptorList_Base(list, dataItemList, false, true);
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Creates a new instance with a fresh GUID so the copy does not carry the source's
		/// identity, copies common state through MakeCloneDefault, and then retitles it only when a
		/// copy extension is given.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_UdpSliderRgb cc = new AppInput_UdpSliderRgb();
			Guid gg = Guid.NewGuid();
			cc.guid.ValidText = gg.ToString();

			MakeCloneDefault(cc);
			// In a template project the clone takes over the source's title template.
			if (IsTemplateProject)
			{
				cc.titleTemplate.SetValidString = titleTemplate;
			}
			// With a null extension the title left by MakeCloneDefault is kept.
			if (parCopyExtension != null)
			{
				AppInputContainer aa = null;
				// The container that assigns the title comes from parSystem when it is an
				// application, otherwise from the container this input belongs to; when neither
				// exists no title is set.
				AppApplication app = parSystem as AppApplication;
				if (app != null)
				{
					aa = app.inputContainer;
				}
				else
				{
					aa = InputContainer;
				}

				if (aa != null)
				{
					// A valid title template is cleaned up and handed to AutoTitel; otherwise the
					// copy title is built from the current title plus the extension.
					if ((titleTemplate != null) & titleTemplate.Valid)
					{
						string s1 = Common.StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
						aa.AutoTitel(cc, s1, TitleSeperator.Blank, true, null);
					}
					else
					{
						aa.ChangeTitel(cc, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
					}
				}
			}
			// Runs last, after any title change has been applied to the clone.
			UpdateClone(cc);
			return cc;
		}

		/// <summary>
		/// Runs the base initialisation first and then forces feedback on, which fixes FeedbackType
		/// at 3 for the rest of generation.
		/// </summary>
		public override void GenerateInit()
		{
			base.GenerateInit();
			feedbackEnable.ValidWert = true;
		}

		#endregion
	};

	/// <summary>
	/// Remote leading-level input with no feedback overrides of its own; apart from its names,
	/// filter and panel flags it follows the RGB slider's pattern.
	/// </summary>
	public class AppInput_UdpLeadingLevel : AppInput_Udp
	{
		static private DataItemDiscriptorList		dataItemList;
		static public XmlNameFilter					connectXmlNameFilter;

		#region kind
		[System.ComponentModel.Browsable(false)] public override XmlNameFilter	ConnectXmlNameFilter { get { return connectXmlNameFilter; } }
		public override string ComType { get { return "Level".ToString(); } }
		#endregion

		#region show kind

		/// <summary>
		/// Same lazy build as the other inputs, with the filter holding the leading-level
		/// light-list action name.
		/// </summary>
		public static void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				InitClassDefault(dataItemList);
			}

			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_LeadingLevel_LightList");
			}
		}

		public AppInput_UdpLeadingLevel() : base()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppInput_UdpLeadingLevel";
			name = "Remote Leading Level";

			propertyGridColorStyleId = 0x01;

			// The panel flags are true, false here, the reverse of every other input in this
			// namespace.
			InitDefaultPanel(dataItemList, true, false);
		}

		public override string TitelBase { get { return Resource.GetString("IDS_T_InputUdpLevel"); } }
		#endregion

		#region Generate

		/// <summary>
		/// Depth limits work as in the RGB slider; in default-only mode the helper gets true as its
		/// third argument.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					FillDataItemDiscriptorList_Base(list, dataItemList, true, true);
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Same cloning steps as the RGB slider: new GUID, shared defaults, template copy in
		/// template projects, and a new title only when an extension is given.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_UdpLeadingLevel cc = new AppInput_UdpLeadingLevel();
			Guid gg = Guid.NewGuid();
			cc.guid.ValidText = gg.ToString();

			MakeCloneDefault(cc);
			if (IsTemplateProject)
			{
				cc.titleTemplate.SetValidString = titleTemplate;
			}
			if (parCopyExtension != null)
			{
				AppInputContainer aa = null;
				AppApplication app = parSystem as AppApplication;
				if (app != null)
				{
					aa = app.inputContainer;
				}
				else
				{
					aa = InputContainer;
				}

				if (aa != null)
				{
					if ((titleTemplate != null) & titleTemplate.Valid)
					{
						string s1 = Common.StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
						aa.AutoTitel(cc, s1, TitleSeperator.Blank, true, null);
					}
					else
					{
						aa.ChangeTitel(cc, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
					}
				}
			}
			UpdateClone(cc);
			return cc;
		}
		#endregion
	};

	/// <summary>
	/// Change-scene input whose type name, display name and title base are fixed English strings
	/// rather than resource lookups.
	/// </summary>
	public class AppInput_UdpChangeScene : AppInput_Udp
	{
		static private DataItemDiscriptorList		dataItemList;
		static public XmlNameFilter					connectXmlNameFilter;

		#region kind
		[System.ComponentModel.Browsable(false)] public override XmlNameFilter	ConnectXmlNameFilter { get { return connectXmlNameFilter; } }

		public override string TypeName { get { return "Change Scene"; } }
		#endregion

		#region show kind

		/// <summary>
		/// Builds the statics once, with the filter holding the change-scene light-list action
		/// name.
		/// </summary>
		public static void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				InitClassDefault(dataItemList);
			}

			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_ChangeScene_LightList");
			}
		}

		public AppInput_UdpChangeScene() : base()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppInput_UdpChangeScene";
			name = "Change Scene";

			propertyGridColorStyleId = 0x01;

			InitDefaultPanel(dataItemList, false, true);
		}

		public override string TitelBase { get { return "Change Scene"; } }
		#endregion

		#region Generate

		/// <summary>
		/// Adds local descriptors only for depths 1 to deepMax, then always defers to the base
		/// class.
		/// </summary>
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					FillDataItemDiscriptorList_Base(list, dataItemList, true, true);
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		/// <summary>
		/// Clones with a fresh GUID and retitles through the chosen input container only when
		/// parCopyExtension is not null.
		/// </summary>
		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_UdpChangeScene cc = new AppInput_UdpChangeScene();
			Guid gg = Guid.NewGuid();
			cc.guid.ValidText = gg.ToString();

			MakeCloneDefault(cc);
			if (IsTemplateProject)
			{
				cc.titleTemplate.SetValidString = titleTemplate;
			}
			if (parCopyExtension != null)
			{
				AppInputContainer aa = null;
				AppApplication app = parSystem as AppApplication;
				if (app != null)
				{
					aa = app.inputContainer;
				}
				else
				{
					aa = InputContainer;
				}

				if (aa != null)
				{
					if ((titleTemplate != null) & titleTemplate.Valid)
					{
						string s1 = Common.StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
						aa.AutoTitel(cc, s1, TitleSeperator.Blank, true, null);
					}
					else
					{
						aa.ChangeTitel(cc, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
					}
				}
			}
			UpdateClone(cc);
			return cc;
		}
		#endregion
	};

	/// <summary>
	/// Network button/level input: beyond the shared pattern it derives feedback type and parameter
	/// from its ButtonLevel light-list actions and writes Bralatix lines for a button channel and a
	/// level channel.
	/// </summary>
	public class AppInput_UdpButtonLevel : AppInput_Udp
	{
		static private DataItemDiscriptorList		dataItemList;
		static public XmlNameFilter					connectXmlNameFilter;

		#region kind
		[System.ComponentModel.Browsable(false)] public override XmlNameFilter	ConnectXmlNameFilter { get { return connectXmlNameFilter; } }
		public override string ComType { get { return "ButtonLevel".ToString(); } }

		/// <summary>
		/// With feedback enabled, scans child actions of the ButtonLevel light-list kind that
		/// support UDP feedback: a scene parameter sets 6, which later actions cannot lower, and
		/// light off or on sets 1 only while nothing is set yet. Example: light-on then scene gives
		/// 1 then 6; scene then off stays 6; no qualifying action leaves -1.
		/// </summary>
		public override int FeedbackType
		{
			get
			{
				if (feedbackEnable.Wert)
				{
					int type = -1;
					for (int i = 0; i < Count; i++)
					{
						GetElement(i);

						AppAction_ButtonLevel_LightList al = GetElement(i) as AppAction_ButtonLevel_LightList;
						if (al != null && al.supportUdpFeedback.Wert)
						{
							if (al.UseParameterScene())
							{
								type = 6;
							}
							else if (al.UseParameterLightOff() || al.UseParameterLightOn())
							{
								if (type == -1 )
								{
									type = 1;
								}
							}
						}
					}
					return type;
				}
				return -1;
			}
		}
		/// <summary>
		/// Scene number of the last ButtonLevel action that uses a scene parameter and has a light
		/// list, looked up by the scene's title; 0 when feedback is off or no such action exists.
		/// Unlike FeedbackType it does not test supportUdpFeedback.
		/// </summary>
		public override int FeedbackParameter
		{
			get
			{
				int parameter = 0;
				if (feedbackEnable.Wert)
				{
					for (int i = 0; i < Count; i++)
					{
						AppAction_ButtonLevel_LightList al = GetElement(i) as AppAction_ButtonLevel_LightList;
						if (al != null)
						{
							if (al.UseParameterScene() && al.lightControlList != null)
							{
								parameter = al.lightControlList.GetSceneNumber(al.scene.TitelText);
							}
						}
					}
				}
				return parameter;
			}
		}

		/// <summary>
		/// Walks the children of every action and returns the largest valid LevelMin among
		/// AppOutput_BL outputs; when none is valid the result stays an unset ValidDouble. Example:
		/// outputs with 10, 25 and an invalid value give 25.
		/// </summary>
		public ValidDouble	LevelMin
		{
			get
			{
				ValidDouble vd = new ValidDouble();
				for (int i = 0; i < Count; i++)
				{
					AppAction aa = GetElement(i) as AppAction;
					if (aa != null)
					{
						for (int j = 0; j < aa.Count; j++)
						{
							AppOutput_BL ol = aa.GetElement(j) as AppOutput_BL;
							if (ol != null)
							{
								ValidDouble levelMin = ol.LevelMin;
								if ((levelMin != null) && levelMin.Valid)
								{
									// The first valid value seeds the result; later ones replace
									// it only when they are larger.
									if (!vd.Valid)
									{
										vd.ValidWert = levelMin.Wert;
									}
									else
									{
										if (vd.Wert < levelMin.Wert)
											vd.ValidWert = levelMin.Wert;
									}
								}
							}
						}
					}
				}
				return vd;
			}
		}
		public override string TypeName { get { return "Button/Level"; } }
		#endregion

		#region show kind

		public static void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				InitClassDefault(dataItemList);
			}

			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_ButtonLevel_LightList");
			}
		}

		public AppInput_UdpButtonLevel() : base()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppInput_UdpButtonLevel";
			// Display name is the localised network prefix followed by a fixed suffix.
			name = Resource.GetString("IDS_N_Network") + " Button/Level";

			propertyGridColorStyleId = 0x01;

			InitDefaultPanel(dataItemList, false, true);
		}

		public override string TitelBase { get { return Resource.GetString("IDS_T_AppDimmer"); } }
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					FillDataItemDiscriptorList_Base(list, dataItemList, true, true);
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_UdpButtonLevel cc = new AppInput_UdpButtonLevel();
			Guid gg = Guid.NewGuid();
			cc.guid.ValidText = gg.ToString();

			MakeCloneDefault(cc);

			if (IsTemplateProject)
			{
				cc.titleTemplate.SetValidString = titleTemplate;
			}
			if (parCopyExtension != null)
			{
				AppInputContainer aa = null;
				AppApplication app = parSystem as AppApplication;
				if (app != null)
				{
					aa = app.inputContainer;
				}
				else
				{
					aa = InputContainer;
				}

				if (aa != null)
				{
					if (titleTemplate != null & titleTemplate.Valid)
					{
						string s1 = Common.StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
						aa.AutoTitel(cc, s1, TitleSeperator.Blank, true, null);
					}
					else
					{
						aa.ChangeTitel(cc, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
					}
				}
			}
			UpdateClone(cc);
			return cc;
		}
		#endregion

		#region Generate

		/// <summary>
		/// After base initialisation, enables feedback if any action supporting UDP feedback uses
		/// light off or the light-on feedback parameter; a scene parameter alone does not enable
		/// it, and this loop only ever sets feedback on.
		/// </summary>
		public override void GenerateInit()
		{
			base.GenerateInit();

			for (int i = 0; i < Count; i++)
			{
				AppAction_ButtonLevel_LightList al = GetElement(i) as AppAction_ButtonLevel_LightList;
				if (al != null && al.supportUdpFeedback.Wert)
				{
					if (al.UseParameterLightOff() || al.UseParameterLightOnFeedback())
					{
						feedbackEnable.ValidWert = true;
					}
				}
			}
		}

		//
		// Subclass für Aktion Add (z.B. Set, Toggle)
		// Callback für GenerateAddEventList()
		//
		//      teil 1 : Button Event
		//
		//          bus() :
		//          SetButton( nr, ppstate )
		//          ToggleButton( nr, ppstate )
		//
		//      teil 2 : Level/Dim Event
		//
		//          bus() :
		//          SetLED( nr, state, level, db )
		//
		//      teil 3 : level feedback 
		//
		//          display() :
		//          UdpSendFeedbackLightControlList( *, id, 1, 8, 0 )
		//          Delay( 10 )
		//
		//          display() :
		//          UdpSendFeedbackLightControlList( *, id, 0, 1, n )
		//          Delay( 10 )
		//
		public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
		{
			// Generates the button channel 0 first and the level channel 1 only if that succeeded,
			// so the result is false from the first failing step.
			bool flag = true;
			flag = GenerateAddEventList_HelperMultiChannel(bralatixData,error,0,"button");
			if (flag)
			{
				flag = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 1, "level");
			}
			return flag;
		}

		// feedback add ***************************************************************************************
		public override bool GenerateFeedbackLanUpdateBralatixExist()
		{
			return true;
		}

		/// <summary>
		/// For each AppLightControlList, writes the fixed 1, 8, 0 send and, when FeedbackType is
		/// not negative, a delay plus a send carrying the computed type and parameter; a Delay( 10
		/// ) separates lists. Example with two lists, type 6, parameter 3: send(1,8,0), Delay,
		/// send(0,6,3), Delay, send(1,8,0), Delay, send(0,6,3). Entries of other types are skipped
		/// and a null collection writes nothing.
		/// </summary>
		public override bool GenerateFeedbackLanUpdateAddBralatix(Bralatix.BralatixData bralatixData, ref byte parTab, ErrorContainer error)
		{
			if (feedbackLightControlLists != null)
			{
				int para = 0;
				for (int i = 0; i < feedbackLightControlLists.Count; i++)
				{
					AppLightControlList al = feedbackLightControlLists[i] as AppLightControlList;
					if (al != null)
					{
						string lightListArray = al.GenerateGetArrayName();
						// para counts the lists already written, so the separating delay precedes
						// every list except the first.
						if (para > 0 )
							bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");

						bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName + ", 1, 8, 0 )");
						para ++;
						// FeedbackType and FeedbackParameter are recomputed from the child actions
						// for each list, so the same values are written for every list.
						if (FeedbackType >= 0)
						{
							bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
							bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName + ", 0, " + FeedbackType.ToString() + ", " + FeedbackParameter.ToString() + " )");
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Writes only the fixed 1, 8, 0 send for the given array followed by a delay, regardless
		/// of FeedbackType or feedbackEnable.
		/// </summary>
		public override bool GenerateFeedbackLanUpdateAddBralatix_Channels(Bralatix.BralatixData bralatixData, byte parTab, string parLightListArray, ErrorContainer error)
		{
			bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName + ", 1, 8, 0 )");
			bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");

			return true;
		}
		#endregion
	};

	/// <summary>
	/// Button/level input with an added RGB channel, which brings a third event channel and an
	/// extra fixed 2, 3, 0 feedback send per light list.
	/// </summary>
	public class AppInput_UdpButtonLevelRgb : AppInput_Udp
	{
		static private DataItemDiscriptorList		dataItemList;
		static public XmlNameFilter					connectXmlNameFilter;

		#region kind
		[System.ComponentModel.Browsable(false)] public override XmlNameFilter	ConnectXmlNameFilter { get { return connectXmlNameFilter; } }
		public override string ComType { get { return "ButtonLevelRgb".ToString(); } }

		/// <summary>
		/// Same ranking as the button/level input but over ButtonLevelRgb actions: 6 for a scene
		/// parameter, else 1 for light on or off, else -1.
		/// </summary>
		public override int FeedbackType
		{
			get
			{
				if (feedbackEnable.Wert)
				{
					int type = -1;
					for (int i = 0; i < Count; i++)
					{
						GetElement(i);

						AppAction_ButtonLevelRgb_LightList al = GetElement(i) as AppAction_ButtonLevelRgb_LightList;
						if (al != null && al.supportUdpFeedback.Wert)
						{
							if (al.UseParameterScene())
							{
								type = 6;
							}
							else if (al.UseParameterLightOff() || al.UseParameterLightOn())
							{
								if (type == -1 )
								{
									type = 1;
								}
							}
						}
					}
					return type;
				}
				return -1;
			}
		}
		/// <summary>
		/// As in the button/level input, the last scene action with a light list wins; 0 when there
		/// is none or feedback is off.
		/// </summary>
		public override int FeedbackParameter
		{
			get
			{
				int parameter = 0;
				if (feedbackEnable.Wert)
				{
					for (int i = 0; i < Count; i++)
					{
						AppAction_ButtonLevelRgb_LightList al = GetElement(i) as AppAction_ButtonLevelRgb_LightList;
						if (al != null)
						{
							if (al.UseParameterScene() && al.lightControlList != null)
							{
								parameter = al.lightControlList.GetSceneNumber(al.scene.TitelText);
							}
						}
					}
				}
				return parameter;
			}
		}

		/// <summary>
		/// Largest valid LevelMin across AppOutput_BL children of all actions, or an unset value
		/// when none is valid.
		/// </summary>
		public ValidDouble	LevelMin
		{
			get
			{
				ValidDouble vd = new ValidDouble();
				for (int i = 0; i < Count; i++)
				{
					AppAction aa = GetElement(i) as AppAction;
					if (aa != null)
					{
						for (int j = 0; j < aa.Count; j++)
						{
							AppOutput_BL ol = aa.GetElement(j) as AppOutput_BL;
							if (ol != null)
							{
								ValidDouble levelMin = ol.LevelMin;
								if ((levelMin != null) && levelMin.Valid)
								{
									if (!vd.Valid)
									{
										vd.ValidWert = levelMin.Wert;
									}
									else
									{
										if (vd.Wert < levelMin.Wert)
											vd.ValidWert = levelMin.Wert;
									}
								}
							}
						}
					}
				}
				return vd;
			}
		}
		public override string TypeName { get { return "Button/Level/RGB"; } }
		#endregion

		#region Show kind

		public static void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				InitClassDefault(dataItemList);
			}

			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_ButtonLevelRgb_LightList");
			}
		}

		public AppInput_UdpButtonLevelRgb() : base()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppInput_UdpButtonLevelRgb";
			// Localised network prefix plus a fixed RGB suffix.
			name = Resource.GetString("IDS_N_Network") + " Button/Level/RGB";

			propertyGridColorStyleId = 0x01;

			InitDefaultPanel(dataItemList, false, true);
		}

		public override string TitelBase { get { return Resource.GetString("IDS_T_AppRgb") ; } }
		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax && deep > 0)
			{
				if (onlyDefault)
				{
					FillDataItemDiscriptorList_Base(list, dataItemList, true, true);
				}
				else
				{
					list.AddList(dataItemList);
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override Element MakeClone(string parCopyExtension, Element parSystem)
		{
			AppInput_UdpButtonLevelRgb cc = new AppInput_UdpButtonLevelRgb();
			Guid gg = Guid.NewGuid();
			cc.guid.ValidText = gg.ToString();

			MakeCloneDefault(cc);

			if (IsTemplateProject)
			{
				cc.titleTemplate.SetValidString = titleTemplate;
			}
			if (parCopyExtension != null)
			{
				AppInputContainer aa = null;
				AppApplication app = parSystem as AppApplication;
				if (app != null)
				{
					aa = app.inputContainer;
				}
				else
				{
					aa = InputContainer;
				}

				if (aa != null)
				{
					if (titleTemplate != null & titleTemplate.Valid)
					{
						string s1 = Common.StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
						aa.AutoTitel(cc, s1, TitleSeperator.Blank, true, null);
					}
					else
					{
						aa.ChangeTitel(cc, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
					}
				}
			}
			UpdateClone(cc);
			return cc;
		}
		#endregion

		#region Generate

		/// <summary>
		/// Enables feedback when any feedback-capable RGB action uses light off or the light-on
		/// feedback parameter; the loop never turns it off.
		/// </summary>
		public override void GenerateInit()
		{
			base.GenerateInit();

			for (int i = 0; i < Count; i++)
			{
				AppAction_ButtonLevelRgb_LightList al = GetElement(i) as AppAction_ButtonLevelRgb_LightList;
				if (al != null && al.supportUdpFeedback.Wert)
				{
					if (al.UseParameterLightOff() || al.UseParameterLightOnFeedback())
					{
						feedbackEnable.ValidWert = true;
					}
				}
			}
		}

		//
		// Subclass für Aktion Add (z.B. Set, Toggle)
		// Callback für GenerateAddEventList()
		//
		//      teil 1 : Button Event
		//
		//          bus() :
		//          SetButton( nr, ppstate )
		//          ToggleButton( nr, ppstate )
		//
		//      teil 2 : Level/Dim Event
		//
		//          bus() :
		//          SetLED( nr, state, level, db )
		//
		//      teil 3 : RGB Event
		//
		//          bus() :
		//          SetSLIDER[RGB]( nr, r, g, b )
		//
		//      teil 4 : level feedback 
		//
		//          display() :
		//          UdpSendFeedbackLightControlList( *, id, 1, 8, 0 )
		//          Delay( 10 )
		//
		//          display() :
		//          UdpSendFeedbackLightControlList( *, id, 2, 3, 0 )
		//          Delay( 10 )
		//
		//          display() :
		//          UdpSendFeedbackLightControlList( *, id, 0, 1, n )
		//          Delay( 10 )
		//
		public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
		{
			// Channels 0 (button), 1 (level) and 2 (rgb) are generated in that order, each only if
			// the previous one returned true.
			bool flag = true;
			flag = GenerateAddEventList_HelperMultiChannel(bralatixData,error,0,"button");
			if (flag)
			{
				flag = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 1, "level");
				if (flag)
				{
					flag = GenerateAddEventList_HelperMultiChannel(bralatixData, error, 2, "rgb");
				}
			}
			return flag;
		}

		// feedback add ***************************************************************************************
		public override bool GenerateFeedbackLanUpdateBralatixExist()
		{
			return true;
		}

		/// <summary>
		/// Per light list writes the 1, 8, 0 send, a delay, the 2, 3, 0 send and, when FeedbackType
		/// is not negative, another delay and the computed send; consecutive lists are separated by
		/// a delay.
		/// </summary>
		public override bool GenerateFeedbackLanUpdateAddBralatix(Bralatix.BralatixData bralatixData, ref byte parTab, ErrorContainer error)
		{
			if (feedbackLightControlLists != null)
			{
				int para = 0;
				for (int i = 0; i < feedbackLightControlLists.Count; i++)
				{
					AppLightControlList al = feedbackLightControlLists[i] as AppLightControlList;
					if (al != null)
					{
						string lightListArray = al.GenerateGetArrayName();
						if (para > 0 )
							bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");

						bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName + ", 1, 8, 0 )");
						para ++;
						bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
						bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName + ", 2, 3, 0 )");
						// para rises by two per list but is only compared with zero, so the
						// separation works as with one increment.
						para ++;
						if (FeedbackType >= 0)
						{
							bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
							bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + lightListArray + "[], " + idName + ", 0, " + FeedbackType.ToString() + ", " + FeedbackParameter.ToString() + " )");
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Writes both fixed sends for the given array, each followed by a delay, independent of
		/// FeedbackType.
		/// </summary>
		public override bool GenerateFeedbackLanUpdateAddBralatix_Channels(Bralatix.BralatixData bralatixData, byte parTab, string parLightListArray, ErrorContainer error)
		{
			bralatixData.AddBralatixSourceLine(parTab, "UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName + ", 1, 8, 0 )");
			bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");
			bralatixData.AddBralatixSourceLine(parTab,"UdpSendFeedbackLightControlList( " + parLightListArray + "[], " + idName + ", 2, 3, 0 )");
			bralatixData.AddBralatixSourceLine(parTab, "Delay( 10 )");

			return true;
		}
		#endregion
	};
}
