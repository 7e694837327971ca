/*
 * Holds the settings of one step in an action mapping and reads and writes them as XML attributes
 * in two formats. Each step has an action, an action type, a light level, color values, relay,
 * loop and fade settings, and up to sixteen scene slots. Readers first store scene and ballast
 * references as strings. ReadXmlFinalize must run afterwards to turn those strings into objects
 * from the Configuration. When isRegulated holds, the readers and writers route ballast, sensor
 * and regulation values through the owning ActionMapping's RegulationSettings, which all items of
 * that mapping share. ActionItemGetValue builds a short display text from the same fields.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Common;

namespace Professional
{
	/// <summary>
	/// Contains additional Informations like LightLevel etc, which are needed by ActionMapping.
	/// </summary>
	public class ActionItem
    {
		/// <summary>
		/// Size of every scene array. It also fixes the attribute names Scene, Scene2 … Scene16
		/// that the readers and writers loop over.
		/// </summary>
		private const int maxSceneSize = 16;
		/// <summary>
		/// Slot used by the single-scene properties and by the GotoScene and StoreScene display
		/// text.
		/// </summary>
		private const int indexScene = 0;

		private string id = string.Empty;
		private UsedScene[] daliSceneLst = new UsedScene[maxSceneSize];
		private SceneInRoom[] sceneLst = new SceneInRoom[maxSceneSize];
		/// <summary>
		/// Scene references as read from XML, by id or by name. They stay unresolved until
		/// ReadXmlFinalize looks them up into sceneLst.
		/// </summary>
		private string[] sceneIdLst = new string[maxSceneSize];
		/// <summary>
		/// Initial wait for items built without SetDefaultData, and for items other than index 0
		/// built with it. ReadXml_Flexcon replaces it with 0 when WaitTime is absent.
		/// </summary>
		private int delayBeforeAction = 1200000;
        private action.ActionId itemAction;
		private action.ActionId itemActionType = action.ActionId.GotoLastLevel;
		private action.ActionType type = action.ActionType.SingleAction;
		private string bralatix = string.Empty;
		private Unit referenceBallast;
		/// <summary>
		/// Raw ReferenceBallast attribute of a non-regulated item, kept until ReadXmlFinalize
		/// resolves it.
		/// </summary>
		private string referenceBallastId = string.Empty;
		private double lightLevel = 80;								/// Init value for range 0 to 100 percent.
		private double colorTemperature = Const.Color_Temperature;
		private double reduction = 50;
		private bool limitEcg = false;
		private double limitEcgValue = 20;
		private int actionNr;
		private int actionLoop = 5;
		private bool actionEndless = true;
		private int relayNr = 1;
        private action.RelayState relayState = action.RelayState.Off; 
		/// <summary>
		/// Both fade times start at -1, and the readers pass the current value as their fallback,
		/// so -1 survives when the attribute is missing.
		/// </summary>
		private int fadeInTime = -1;
		private int fadeOutTime = -1;
        private int colorRed = Const.Color_Red;
        private int colorGreen = Const.Color_Green;
        private int colorBlue = Const.Color_Blue;

		/// <summary>
		/// Read-only from outside. It is set only by CreateUniqueId in the constructors and by the
		/// Id attribute in ReadXml_Flexcon.
		/// </summary>
		public string Id { get { return id; } }

        public int DelayBeforeAction { get { return delayBeforeAction; } set { delayBeforeAction = value; } }

		/// <summary>
		/// Shortcut to slot 0 of the DALI scene list. It is null after construction, because both
		/// constructors call ResetDaliScene.
		/// </summary>
		public UsedScene DaliSceneGoto
		{
			get { return this.daliSceneLst[indexScene]; }
			set { this.daliSceneLst[indexScene] = value; }
		}

		/// <summary>
		/// The setter swaps the whole array without a length check. ResetDaliScene indexes up to
		/// maxSceneSize, so a replacement needs at least 16 elements.
		/// </summary>
		public UsedScene[] DaliSceneList
		{
			get { return this.daliSceneLst; }
			set { this.daliSceneLst = value; }
		}

		/// <summary>
		/// Slot 0 of sceneLst, the scene used by the GotoScene and StoreScene actions.
		/// </summary>
		public SceneInRoom SceneGoto
		{
			get { return this.sceneLst[indexScene]; }
			set { this.sceneLst[indexScene] = value; }
		}

		/// <summary>
		/// ReadXmlFinalize and both writers index slots 0 to 15, so an assigned array needs at
		/// least maxSceneSize elements.
		/// </summary>
		public SceneInRoom[] SceneList
		{
			get { return this.sceneLst; }
			set { this.sceneLst = value; }
		}

        public action.ActionId ItemAction { get { return itemAction; } set { itemAction = value; } }

        public action.ActionId ItemActionType { get { return itemActionType; } set { itemActionType = value; } }

		public action.ActionType Type { get { return type; } set { type = value; } }

		public string Bralatix { get { return bralatix; } set { bralatix = value; } }

        /// <summary>
        /// Filled by ReadXmlFinalize from referenceBallastId. WriteXml_Professional_v1 writes its
        /// Name and WriteXml_Flexcon writes its id.
        /// </summary>
        public Unit ReferenceBallast { get { return referenceBallast; } set { referenceBallast = value; } }

		public double LightLevel { get { return lightLevel; } set { lightLevel = value; } }

        public int ColorRed { get { return colorRed; } set { colorRed = value; } }

        public int ColorGreen { get { return colorGreen; } set { colorGreen = value; } }

        public int ColorBlue { get { return colorBlue; } set { colorBlue = value; } }

		public double ColorTemperature { get { return colorTemperature; } set { colorTemperature = value; } }

		public double Reduction { get { return reduction; } set { reduction = value; } }

        public bool LimtEcg { get { return limitEcg; } set { limitEcg = value; } }

        public double LimitEcgValue { get { return limitEcgValue; } set { limitEcgValue = value; } }

        /// <summary>
        /// Stored zero-based. ActionItemGetValue shows it plus one.
        /// </summary>
        public int ActionNr { get { return actionNr; } set { actionNr = value; } }

		public int ActionLoop { get { return actionLoop; } set { actionLoop = value; } }

		public bool ActionEndless { get { return actionEndless; } set { actionEndless = value; } }

        public int RelayNr { get { return relayNr; } set { relayNr = value; } }

		public action.RelayState RelayState { get { return relayState; } set { relayState = value; } }

		public int FadeInTime { get { return fadeInTime; } set { fadeInTime = value; } }

		public int FadeOutTime { get { return fadeOutTime; } set { fadeOutTime = value; } }

		/// <summary>
		/// Leaves every field at its initializer. itemAction keeps the enum's default value because
		/// SetDefaultData is not called here.
		/// </summary>
		public ActionItem()
        {
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_actionItem);
			ResetDaliScene();
		}

		/// <summary>
		/// Clears only the DALI scene slots. sceneLst and sceneIdLst keep their contents.
		/// </summary>
		public void ResetDaliScene()
		{
			int i = 0;

			i = 0;
			while( i < maxSceneSize )
			{ daliSceneLst[i] = null; i++; }
		}

		/// <summary>
		/// SetDefaultData runs first and only sets action fields, so its result does not depend on
		/// the later id creation or scene reset.
		/// </summary>
		public ActionItem(int parItemIndex, CouplerEvent parCouplerEvent)
		{
			SetDefaultData(parItemIndex, parCouplerEvent);

            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_actionItem);
			ResetDaliScene();
		}

		/// <summary>
		/// Presets a new item by its position in the mapping and the coupler event that triggers
		/// it. Only index 0 and index 1 are handled. Example for a Movement event: item 0 becomes
		/// On with GotoLastLevel and no delay, and item 1 becomes Off and keeps the 1200000 default
		/// delay.
		/// </summary>
		private void SetDefaultData(int parItemIndex, CouplerEvent parCouplerEvent)
		{
			switch( parItemIndex )
			{
				// The first item of a mapping always runs at once, whatever the event.
				case 0:
					delayBeforeAction = 0;
					switch( parCouplerEvent )
					{
						case CouplerEvent.On:
							itemAction = action.ActionId.On;
							itemActionType = action.ActionId.GotoLastLevel;
							break;
                        case CouplerEvent.Movement:
                            itemAction = action.ActionId.On;
                            itemActionType = action.ActionId.GotoLastLevel;
                            break;
						// Cases that set only itemAction leave itemActionType at its GotoLastLevel
						// initializer.
						case CouplerEvent.Off:
							itemAction = action.ActionId.Off;
							break;
						case CouplerEvent.ShortPress:
						case CouplerEvent.ShortPressUp:
						case CouplerEvent.ShortPressDown:
							itemAction = action.ActionId.Toggle;
							itemActionType = action.ActionId.GotoLastLevel;
							break;
						case CouplerEvent.LongPress:
							itemAction = action.ActionId.DimmUpDown;
							break;
						case CouplerEvent.LeftLongPress:
							itemAction = action.ActionId.DimmDown;
							break;
						case CouplerEvent.RightLongPress:
							itemAction = action.ActionId.DimmUp;
							break;
						case CouplerEvent.DoublePress:
							itemAction = action.ActionId.None;
							break;
						case CouplerEvent.Timer:
							itemAction = action.ActionId.None;
							break;
						// Sensor-driven events switch on at the level the coupler supplies instead
						// of the last level.
						case CouplerEvent.LightLevel:
						case CouplerEvent.Value:
                            itemAction = action.ActionId.On;
							itemActionType = action.ActionId.GotoLightLevelByCoupler;
							break;
						// Unlisted events leave itemAction at its default.
						case CouplerEvent.LongPressEnd:
						default:
							break;
					}
					break;
                // Any event other than Movement leaves item 1 untouched. Indices above 1 are never
                // preset.
                case 1:
					if( parCouplerEvent == CouplerEvent.Movement )
						itemAction = action.ActionId.Off;
					break;
			}
		}

		/// <summary>
		/// Copies the behavior settings from parAi but not its id, scene arrays, reference ballast
		/// or the reduction fields. Those keep this instance's values.
		/// </summary>
		public void Set(ActionItem parAi)
		{
            this.delayBeforeAction = parAi.delayBeforeAction;
			this.itemAction = parAi.itemAction;
			this.itemActionType = parAi.itemActionType;
			this.type = parAi.type;
			this.bralatix = parAi.bralatix;
			this.lightLevel = parAi.lightLevel;
			this.colorTemperature = parAi.colorTemperature;
			this.colorRed = parAi.colorRed;
			this.colorGreen = parAi.colorGreen;
			this.colorBlue = parAi.colorBlue;
			this.actionNr = parAi.actionNr;
			this.actionLoop = parAi.actionLoop;
			this.actionEndless = parAi.actionEndless;
			this.relayNr = parAi.relayNr;
			this.relayState = parAi.relayState;
			this.fadeInTime = parAi.fadeInTime;
			this.fadeOutTime = parAi.fadeOutTime;
        }

		/// <summary>
		/// An item whose action is None counts as empty.
		/// </summary>
		public bool isValid()
		{
			return( ItemAction != action.ActionId.None );
		}

        /// <summary>
        /// Toggle counts as switching on, so the On-based checks below also cover toggled items.
        /// </summary>
        public bool isOn()
        {
            bool result = false;

            if( (ItemAction == action.ActionId.On) || (ItemAction == action.ActionId.Toggle) )
                result = true;

            return result;
        }

        public bool isOff()
        {
            bool result = false;

            if( ItemAction == action.ActionId.Off )
                result = true;

            return result;
        }

        /// <summary>
        /// Regulation applies only to items that switch on. The readers call this right after
        /// reading action and type, so those must be read first.
        /// </summary>
        public bool isRegulated()
        {
            bool result = false;

            if( ( isOn() ) && ( ItemActionType == action.ActionId.Regulation ) )
                result = true;

            return result;
        }

		/// <summary>
		/// StoreScene counts as scene use whatever the action type. Otherwise the item must switch
		/// on with GotoScene or SceneStepping.
		/// </summary>
		public bool isSceneCalled()
		{
			bool result = false;

            if( ((isOn()) && ((ItemActionType == action.ActionId.GotoScene) || (ItemActionType == action.ActionId.SceneStepping))) || (ItemAction == action.ActionId.StoreScene) )
				result = true;

            return result;
		}

		/// <summary>
		/// Must run after a reader has filled sceneIdLst and referenceBallastId, and after the
		/// Configuration holds its scenes and units. Each lookup tries the id first and then the
		/// name. Flexcon files store ids, while Professional_v1 files store names. Slots with no
		/// match end up null.
		/// </summary>
		public void ReadXmlFinalize(Configuration parConfig)
		{
			for( int i = 0; i < maxSceneSize; ++i )
			{
				sceneLst[i] = parConfig.SceneGetById(sceneIdLst[i]);
				if( sceneLst[i] == null )
					sceneLst[i] = parConfig.SceneGetByName(sceneIdLst[i]);
			}
            // Also runs for regulated items, whose referenceBallastId the readers leave empty.
            // Their ballast then comes only from this lookup result.
            referenceBallast = parConfig.UnitGetById(referenceBallastId);
			if( referenceBallast == null )
				referenceBallast = parConfig.UnitGet(referenceBallastId);
		}

		/// <summary>
		/// Reads one Flexcon ActionItem element. Action and Type are read first because isRegulated
		/// below depends on them. Regulated items also fill the mapping's shared
		/// RegulationSettings.
		/// </summary>
		public void ReadXml_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig, ActionMapping parActionMapping)
		{
			int temp = 0;
			string tagName = string.Empty;

            reader.ReadAttrString("Id", ref id, id);

            ReadXmlAction_Flexcon(reader, parConfigType);
            ReadXmlType_Flexcon(reader, parConfigType);

            // Index 0 reads Scene and index i reads Scene(i+1). Each slot is cleared first, so a
            // missing attribute leaves it empty.
            for( int i = 0; i < maxSceneSize; ++i )
            {
                tagName = "Scene";
                if( i != 0 )
                    tagName += ( i + 1 ).ToString();

                sceneIdLst[i] = string.Empty;
                reader.ReadAttrString(tagName, ref sceneIdLst[i], sceneIdLst[i]);
            }
			
			reader.ReadAttrString("Bralatix", ref bralatix, bralatix);

			// Unlike the other attributes, a missing WaitTime gives 0, not the current delay.
			delayBeforeAction = reader.ReadAttrInt("WaitTime", 0);
			fadeInTime = reader.ReadAttrInt("FadeInTime", fadeInTime);
			fadeOutTime = reader.ReadAttrInt("FadeOutTime", fadeOutTime);

			// Clamps to 0..100. For example, 120 becomes 100 and -5 becomes 0.
			LightLevel = Math.Min(100, reader.ReadAttrDouble("LightLevel", this.lightLevel));
			LightLevel = Math.Max(  0, LightLevel );

			bool lIsRegulated = this.isRegulated();

			tagName = string.Empty;
			referenceBallastId = string.Empty;
			reader.ReadAttrString("ReferenceBallast", ref tagName, tagName);
			// A non-regulated item keeps the ballast for itself and returns here, so its sensor
			// and regulation attributes are not read.
			if( lIsRegulated == false )
			{
				referenceBallastId = tagName;
				return;
			}
			else
			{
				// Only the first regulated item that names a ballast sets the shared ballast.
				// Later items cannot replace it.
				if( ( parActionMapping.RegulationSettings.referenceBallastId.Length == 0 ) &&
					( tagName.Length > 0 ) )
				{
					parActionMapping.RegulationSettings.referenceBallastId = tagName;
				}
			}

			tagName = string.Empty;
			reader.ReadAttrString("Sensor", ref tagName, tagName);
			// Likewise, the sensor is taken only while the shared sensor list is still empty.
			if( ( parActionMapping.RegulationSettings.LightSensorIdList.Count == 0 ) &&
				( tagName.Length > 0 ) )
			{
				parActionMapping.RegulationSettings.LightSensorIdList.Add(tagName);
			}

			parActionMapping.RegulationSettings.xRegulationStart = Math.Min(
				100,
				reader.ReadAttrDouble("RegulationStart", parActionMapping.RegulationSettings.xRegulationStart));
			parActionMapping.RegulationSettings.xRegulationStart = Math.Max(
				0,
				parActionMapping.RegulationSettings.xRegulationStart);

			parActionMapping.RegulationSettings.RegulationType = (action.ActionId)reader.ReadAttrEnum(
				"Regulation",
				typeof(action.ActionId),
				(int)parActionMapping.RegulationSettings.RegulationType);
            
			parActionMapping.RegulationSettings.RegulationSetPoint = Math.Min(
				100,
				reader.ReadAttrDouble("RegulationSetPoint", parActionMapping.RegulationSettings.RegulationSetPoint));
			parActionMapping.RegulationSettings.RegulationSetPoint = Math.Max(
				0,
				parActionMapping.RegulationSettings.RegulationSetPoint);

			// RegulationTolerance holds the tolerance bits and the light-switch-off flag in one
			// integer. The current settings are packed the same way to serve as the fallback, then
			// the result is split back into both fields by the masks.
			temp = 0;
			temp = parActionMapping.RegulationSettings.RegulationTolerance & Regulation.maskRegulationTolerance;
			temp |= (parActionMapping.RegulationSettings.RegulationLightSwitchOff == true)?(Regulation.maskRegulationLightSwitchOff):(0);
			temp = reader.ReadAttrInt("RegulationTolerance", temp);
			parActionMapping.RegulationSettings.RegulationTolerance = temp & Regulation.maskRegulationTolerance;
			parActionMapping.RegulationSettings.RegulationLightSwitchOff =
				( ( temp & Regulation.maskRegulationLightSwitchOff ) == Regulation.maskRegulationLightSwitchOff );

			// The daylight correction is kept to its mask bits both for the fallback and after
			// reading.
			temp = 0;
			temp = parActionMapping.RegulationSettings.RegulationGeometryFactor & Regulation.maskRegulationGeometryFactor;
			temp = reader.ReadAttrInt("RegulationDaylightCorrection", temp);
			parActionMapping.RegulationSettings.RegulationGeometryFactor = temp & Regulation.maskRegulationGeometryFactor;

			// The fallback here is the masked daylight correction value left in temp, not a fixed
			// value.
			temp = reader.ReadAttrInt("RegulationParam1", temp);
			// 0 and -1 mean no calibration pair is stored. Otherwise the low 16 bits are the
			// sensor result and the high 16 bits the arc power. For example, 13107300 (0x00C80064)
			// gives sensor result 100 and arc power 200.
			if( ( temp != 0 ) && ( temp != -1 ) )
			{
				parActionMapping.RegulationSettings.RegulationSensorResult       = (ushort)(  temp        & 0x0000FFFF );
				parActionMapping.RegulationSettings.RegulationArcPower255Prozent = (ushort)( ( temp >> 16 ) & 0x0000FFFF );
			}
		}

		/// <summary>
		/// Maps the Flexcon name StoreRegulationLevel to StoreSetPointValue and an empty value to
		/// None, then parses case-insensitively. If parsing fails, the empty catch leaves
		/// itemAction unchanged.
		/// </summary>
		public void ReadXmlAction_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType)
		{
			string tagName = string.Empty;

			try
			{
				reader.ReadAttrString("Action", ref tagName, tagName);
				switch( tagName )
				{
					case "StoreRegulationLevel":
						tagName = action.ActionId.StoreSetPointValue.ToString();
						break;
					case "":
						tagName = action.ActionId.None.ToString();
						break;
				}
				itemAction = (action.ActionId)Enum.Parse(typeof(action.ActionId), tagName, true);
			}
			catch{}
		}

		/// <summary>
		/// Same scheme for the type: SetLightLevel maps to GotoLightLevel and an empty value to
		/// None. Unknown names keep the current itemActionType.
		/// </summary>
		public void ReadXmlType_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType)
		{
			string tagName = string.Empty;

			try
			{
				reader.ReadAttrString("Type", ref tagName, tagName);
				switch( tagName )
				{
					case "SetLightLevel":
						tagName = action.ActionId.GotoLightLevel.ToString();
						break;
					case "":
						tagName = action.ActionId.None.ToString();
						break;
				}
				itemActionType = (action.ActionId)Enum.Parse(typeof(action.ActionId), tagName, true);
			}
			catch{}
		}

		/// <summary>
		/// Writes one complete ActionItem element, including its start and end tags. Numbers with
		/// decimals use the en-us culture so the decimal separator is a point whatever the
		/// machine's locale. Regulation attributes are written for every item, regulated or not.
		/// </summary>
		public void WriteXml_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig, ActionMapping parActionMapping)
		{
			int temp = 0;
			string tagName = string.Empty;
			System.Globalization.CultureInfo lXmlCulture = new System.Globalization.CultureInfo("en-us");

			writer.WriteStartElement("ActionItem");

			writer.WriteAttributeString("Id", id);

            WriteXmlAction_Flexcon(writer);
            WriteXmlType_Flexcon(writer);

			writer.WriteAttributeString("Bralatix", bralatix);
			writer.WriteAttributeString("WaitTime", delayBeforeAction.ToString());
			writer.WriteAttributeString("FadeInTime", fadeInTime.ToString());
			writer.WriteAttributeString("FadeOutTime", fadeOutTime.ToString());
			writer.WriteAttributeString("LightLevel", LightLevel.ToString("G", lXmlCulture));

			// Only filled slots are written, each under its own slot's attribute name, so gaps
			// keep their positions on reading. References are written by id.
			for( int i = 0; i < maxSceneSize; ++i )
			{
				if( this.sceneLst[i] != null )
				{
					tagName = "Scene";
					if( i != 0 )
						tagName += ( i + 1 ).ToString();
					writer.WriteAttributeString(tagName, sceneLst[i].id);
				}
			}

			// The ballast comes from the item itself, or from the shared RegulationSettings for
			// regulated items, matching what ReadXml_Flexcon stores.
			if( isRegulated() == false )
            {
                if( this.ReferenceBallast != null )
                    writer.WriteAttributeString("ReferenceBallast", this.ReferenceBallast.id);
            }
            else
			{
				if( parActionMapping.RegulationSettings.ReferenceBallast != null )
					writer.WriteAttributeString("ReferenceBallast", parActionMapping.RegulationSettings.ReferenceBallast.id);
			}

			if( parActionMapping.RegulationSettings.LightSensorList.Count > 0 )
                writer.WriteAttributeString("Sensor", parActionMapping.RegulationSettings.LightSensorList[0].id);

			writer.WriteAttributeString("Regulation", parActionMapping.RegulationSettings.RegulationType.ToString());
			writer.WriteAttributeString("RegulationStart", parActionMapping.RegulationSettings.xRegulationStart.ToString("G", lXmlCulture));

			temp = 0;
			temp = parActionMapping.RegulationSettings.RegulationTolerance & Regulation.maskRegulationTolerance;
			temp |= (parActionMapping.RegulationSettings.RegulationLightSwitchOff == true)?(Regulation.maskRegulationLightSwitchOff):(0);
			writer.WriteAttributeString("RegulationTolerance", temp.ToString());

			temp = 0;
			temp = parActionMapping.RegulationSettings.RegulationGeometryFactor & Regulation.maskRegulationGeometryFactor;
			writer.WriteAttributeString("RegulationDaylightCorrection", temp.ToString());

			// RegulationToleranceCount and RegulationParam2 are always written as -1.
			// ReadXml_Flexcon does not read them back.
			temp = -1;
			writer.WriteAttributeString("RegulationToleranceCount", temp.ToString());

			// Packs the calibration pair only when both parts are nonzero. Example: sensor result
			// 100 and arc power 200 give 100 + (200 << 16) = 13107300. Otherwise -1 is written,
			// which the reader skips.
			temp = -1;
			if( ( parActionMapping.RegulationSettings.RegulationArcPower255Prozent != 0 ) &&
				( parActionMapping.RegulationSettings.RegulationSensorResult != 0 ) )
			{
				temp = parActionMapping.RegulationSettings.RegulationSensorResult;
				temp+= parActionMapping.RegulationSettings.RegulationArcPower255Prozent << 16;
			}
			writer.WriteAttributeString("RegulationParam1", temp.ToString());

			temp = -1;
			writer.WriteAttributeString("RegulationParam2", temp.ToString());

			writer.WriteAttributeString("RegulationSetPoint", parActionMapping.RegulationSettings.RegulationSetPoint.ToString("G", lXmlCulture));

			writer.WriteEndElement();
		}

		/// <summary>
		/// Inverse of ReadXmlAction_Flexcon, so StoreSetPointValue comes back under the same name.
		/// </summary>
		public void WriteXmlAction_Flexcon(XmlTextWriterEx writer)
		{
			string tagName = string.Empty;
			
			if( itemAction == action.ActionId.StoreSetPointValue )
				tagName = "StoreRegulationLevel";
			else
				tagName = itemAction.ToString();
			writer.WriteAttributeString("Action", tagName);
		}

		/// <summary>
		/// Inverse of ReadXmlType_Flexcon for GotoLightLevel.
		/// </summary>
		public void WriteXmlType_Flexcon(XmlTextWriterEx writer)
		{
			string tagName = string.Empty;

			if( itemActionType == action.ActionId.GotoLightLevel )
				tagName = "SetLightLevel";
			else
				tagName = itemActionType.ToString();
			writer.WriteAttributeString("Type", tagName);
		}

		/// <summary>
		/// Reads the Professional_v1 attribute set into an element the caller is positioned on. No
		/// Id attribute is read, so the constructor's id stays. Scenes and ballast are kept as
		/// strings for ReadXmlFinalize.
		/// </summary>
		public void ReadXml_Professional_v1(XmlTextReaderEx reader, Configuration parConfig, ActionMapping parActionMapping)
		{
			int temp = 0;
			string tagName = string.Empty;

			reader.ReadAttrString("Bralatix", ref bralatix, bralatix);

			LightLevel = Math.Min(100, reader.ReadAttrDouble("LightLevel", this.lightLevel));
			LightLevel = Math.Max(0, LightLevel);

			for( int i = 0; i < maxSceneSize; ++i )
			{
				tagName = "Scene";
				if( i != 0 )
					tagName += ( i + 1 ).ToString();
				sceneIdLst[i] = string.Empty;
				reader.ReadAttrString(tagName, ref sceneIdLst[i], sceneIdLst[i]);
			}

			// The fallback is enum value 0, not the current relay state.
			relayState = (action.RelayState)reader.ReadAttrEnum("RelayState", typeof(action.RelayState), 0);
			relayNr = reader.ReadAttrInt("RelayNumber", relayNr);
			// In this format the fade-in time is stored under FadeTime.
			fadeInTime  = reader.ReadAttrInt("FadeTime"    , fadeInTime);
			fadeOutTime = reader.ReadAttrInt("FadeOutTime" , fadeOutTime);
			actionNr = reader.ReadAttrInt("ActionNumber", actionNr);
			
			// Reduction and the limit value are both clamped to 0..100.
			reduction = Math.Min(100, reader.ReadAttrDouble("Reduction"        , reduction));
			reduction = Math.Max(0, reduction);

            limitEcg = reader.ReadAttrBool("ReductionLimitEcg", limitEcg);
			
			limitEcgValue = Math.Min(100, reader.ReadAttrDouble("ReductionLimitEcgValue", limitEcgValue));
			limitEcgValue = Math.Max(0, limitEcgValue);

			actionEndless = reader.ReadAttrBool("Endless", actionEndless);
            
			actionLoop = reader.ReadAttrInt("ActionLoop", actionLoop);

			// ID falls back to enum value 0 when absent. ID2 keeps the current type. Both are read
			// before isRegulated below uses them.
			itemAction = (action.ActionId)reader.ReadAttrEnum("ID",   typeof(action.ActionId), 0);
			itemActionType = (action.ActionId)reader.ReadAttrEnum("ID2", typeof(action.ActionId), (int)itemActionType);

            delayBeforeAction = reader.ReadAttrInt("DelayBeforeAction", delayBeforeAction);

			referenceBallastId = string.Empty;
			tagName = string.Empty;
			reader.ReadAttrString("ReferenceBallast", ref tagName, tagName);
			// Unlike ReadXml_Flexcon, there is no early return. Sensor and regulation attributes
			// are read only inside the regulated branch, and the shared values are again set only
			// while still empty.
			if( this.isRegulated() == false )
			{
                referenceBallastId = tagName;
			}
			else
			{
				if( ( parActionMapping.RegulationSettings.referenceBallastId.Length == 0 ) &&
					( tagName.Length > 0 ) )
				{
					parActionMapping.RegulationSettings.referenceBallastId = tagName;
				}

				tagName = string.Empty;
				reader.ReadAttrString("Sensor", ref tagName, tagName);
				if( ( parActionMapping.RegulationSettings.LightSensorIdList.Count == 0 ) &&
					( tagName.Length > 0 ) )
				{
					parActionMapping.RegulationSettings.LightSensorIdList.Add(tagName);
				}

				parActionMapping.RegulationSettings.RegulationType = (action.ActionId)reader.ReadAttrEnum(
						"Regulation",
						typeof(action.ActionId),
						(int)parActionMapping.RegulationSettings.RegulationType);
                
				parActionMapping.RegulationSettings.xRegulationStart = Math.Min(
						100,
						reader.ReadAttrDouble("RegulationStart", parActionMapping.RegulationSettings.xRegulationStart));
				parActionMapping.RegulationSettings.xRegulationStart = Math.Max(
						0,
						parActionMapping.RegulationSettings.xRegulationStart);

				parActionMapping.RegulationSettings.RegulationSetPoint = Math.Min(
						100,
						reader.ReadAttrDouble("RegulationSetPoint", parActionMapping.RegulationSettings.RegulationSetPoint));
				parActionMapping.RegulationSettings.RegulationSetPoint = Math.Max(
						0,
						parActionMapping.RegulationSettings.RegulationSetPoint);
			}

		   // Type is stored as an integer. A failure while reading it falls back to SingleAction.
		   try
		   {
			   reader.ReadAttrInt("Type", ref temp, 1);
				type = (action.ActionType)temp;
		   }
			catch
		   {
				type = action.ActionType.SingleAction;
		   }


			// The color temperature is clamped to the Const range. The RGB values are taken
			// without limits.
			ColorTemperature = Math.Min(Const.Color_Temperature_Max, reader.ReadAttrDouble("ColorTemperature", this.colorTemperature));
			ColorTemperature = Math.Max(Const.Color_Temperature_Min, ColorTemperature);
			colorRed = reader.ReadAttrInt("Red", colorRed);
			colorGreen = reader.ReadAttrInt("Green", colorGreen);
			colorBlue = reader.ReadAttrInt("Blue", colorBlue);
		}

		/// <summary>
		/// Writes attributes only. The caller owns the surrounding element. Every scene slot is
		/// written, by Name, with an empty string for null, and the ballast is always this item's
		/// own. ReadXmlFinalize's name lookup resolves these.
		/// </summary>
		public void WriteXml_Professional_v1(XmlTextWriterEx writer)
		{
			int temp;
			string tagName;
			System.Globalization.CultureInfo lXmlCulture = new System.Globalization.CultureInfo("en-us");

			writer.WriteAttributeString("Bralatix", bralatix);
			writer.WriteAttributeString("LightLevel", LightLevel.ToString("G", lXmlCulture));
			writer.WriteAttributeString("ReferenceBallast", referenceBallast != null?referenceBallast.Name:"");
			for( int i = 0; i < maxSceneSize; ++i )
			{
				tagName = "Scene";
				if( i != 0 )
					tagName += ( i + 1 ).ToString();
				writer.WriteAttributeString(tagName, sceneLst[i] != null?sceneLst[i].Name:"");
			}
			// Enums are written by name, except Type, which is written as its integer value to
			// match the integer read.
			writer.WriteAttributeString("ID", itemAction.ToString());
			writer.WriteAttributeString("ID2", itemActionType.ToString());
			writer.WriteAttributeString("DelayBeforeAction", delayBeforeAction.ToString());
			writer.WriteAttributeString("Type", ((int)type).ToString());
			writer.WriteAttributeString("RelayState", relayState.ToString());
			writer.WriteAttributeString("RelayNumber", relayNr.ToString());
			writer.WriteAttributeString("FadeTime", fadeInTime.ToString());
			writer.WriteAttributeString("FadeOutTime", fadeOutTime.ToString());
			writer.WriteAttributeString("ActionNumber", actionNr.ToString());
			writer.WriteAttributeString("Reduction", reduction.ToString("G", lXmlCulture));
			writer.WriteAttributeString("ReductionLimitEcg", limitEcg.ToString());
			writer.WriteAttributeString("ReductionLimitEcgValue", limitEcgValue.ToString("G", lXmlCulture));
			writer.WriteAttributeString("Endless", actionEndless.ToString());
			writer.WriteAttributeString("ActionLoop", actionLoop.ToString());
			writer.WriteAttributeString("ColorTemperature", ColorTemperature.ToString("G", lXmlCulture));
			writer.WriteAttributeString("Red", ColorRed.ToString());
			writer.WriteAttributeString("Green", ColorGreen.ToString());
			writer.WriteAttributeString("Blue", ColorBlue.ToString());
        }
        
        /// <summary>
        /// Builds the value column text for the item's action. Actions not listed give an empty
        /// string. Numbers use the current culture, unlike the XML writers.
        /// </summary>
        public string ActionItemGetValue()
        {
			string result = string.Empty;
			string strResource = string.Empty;

			switch( itemAction )
			{
				// Example: reduction 50 with the limit on and limitEcgValue 20 gives "50% " plus
				// the IDS_LimitEcg text plus "(20%)".
				case action.ActionId.ReductionTo:
					result = reduction.ToString();
					result += "%";
					if( limitEcg == true )
					{
						result += " ";
						result += Resource.GetString("IDS_LimitEcg");
						result += "(";
						result += Math.Round(limitEcgValue, 1).ToString();
						result += "%)";
					}
					break;
				case action.ActionId.StoreScene:
					if( this.sceneLst[indexScene] != null )
					{
						result = this.sceneLst[indexScene].Name;
					}
					break;
				// Example: ActionNr 2 with looping not endless and ActionLoop 5 gives "3  (" plus
				// the loop-count text plus ": 5)".
				case action.ActionId.GotoAction:
					result += (ActionNr + 1).ToString();
					result += "  (";
					if( actionEndless == true )
					{
						result += Resource.GetString("IDS_Endless");
					}
					else
					{
						result += Resource.GetString("IDS_LoopCount");
						result += ": ";
						result += ActionLoop.ToString();
					}
					result += ")";
					break;
				// Relay number shown as "K1" and so on, followed by the text for the relay state.
				case action.ActionId.Relay:
					result += "K";
					result += relayNr.ToString();
					result += "  ";
					switch( relayState )
					{
						case action.RelayState.Off:
							strResource = "IDS_Off";
							break;
						case action.RelayState.On:
							strResource = "IDS_On";
							break;
						case action.RelayState.Toggle:
							strResource = "IDS_Toggle";
							break;
					}
					result += Resource.GetString(strResource);
					break;
				// Shows the fixed level rounded to one decimal, or the text resource for the
				// current-level type.
				case action.ActionId.StoreLightLevel:
					switch( itemActionType )
					{
						case action.ActionId.LightLevelFix:
							result = Math.Round(LightLevel, 1).ToString();
							break;
						case action.ActionId.LightLevelCurrent:
							result = Resource.GetString(action.getTxtIdFromActionId(itemActionType));
							break;
					}
					break;
				case action.ActionId.On:
				case action.ActionId.Toggle:
					switch( itemActionType )
					{
						default:
							break;
						case action.ActionId.GotoScene:
							if( this.sceneLst[indexScene] != null )
							{
								result = this.sceneLst[indexScene].Name;
							}
							break;
						// Names are joined in slot order. ", " is placed before every name whose
						// slot index is above 0, and empty slots are skipped.
						case action.ActionId.SceneStepping:
							for( int lSceneIdx = 0; lSceneIdx < this.sceneLst.GetLength(0); ++lSceneIdx )
							{
								if( this.sceneLst[lSceneIdx] != null )
								{
									if( lSceneIdx > 0 )
										result += ", ";
									result += this.sceneLst[lSceneIdx].Name;
								}
							}
							break;
					}
					break;
			}

			return( result );
		}
	};
};
