/*
 * Keeps the option flags of an application together with the descriptors that make them editable,
 * and decides which of them a property list shows. Init builds the descriptor list, then creates
 * one value per option, binds it to its descriptor by name, sets its default and adds it to
 * dataItems. The fill and lookup methods read the owning application's configuration, the user's
 * access rights and the current values to choose which descriptors are listed and which are
 * read-only. XML loading, copying and SetDefaultOptions adjust values afterwards, and the feature
 * checks compare configured actions with feature bits the controller reports.
 */
using System.Text;
using Common;
namespace DaliApplication
{
	public class AppApplicationOptions : ElementDataItems
	{
		/// <summary>
		/// Owning application. It is null when the parameterless constructor was used, as it is for
		/// the shared options object in AppApplicationCenter.
		/// </summary>
		public AppApplication PropApplication { get { return application; } }

		/// <summary>
		/// Called by both constructors. The descriptor list is built only while dataItemList is
		/// null, so a new instance always builds it. The value objects below are created and added
		/// to dataItems on every call.
		/// </summary>
		public void Init()
		{
			if (dataItemList == null)
			{
				// Each descriptor pairs the option's internal name with a display text id and a
				// category id (Feature, Visibility, Lan or Extended). The internal name is the key
				// that the value objects and all lookups in this class search for.
				dataItemList = new DataItemDiscriptorList();
				DataItemDiscriptor d = null;
				DataItemEditor_ListToString editorTime;
				d = new DataItemDiscriptor("visibleTunableWhite", "IDS_P_VisibleTunableWhite", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleRgb", "IDS_P_VisibleRgb", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleLan", "IDS_P_VisibleLan", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleLanNet", "IDS_P_VisibleLanNet", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleKnx", "IDS_P_VisibleKnx", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleRtc", "IDS_P_VisibleRtc", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleSequencer", "IDS_P_VisibleSequencer", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleDivider", "IDS_P_VisibleDivider", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleSwarm", "IDS_P_VisibleSwarm", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleValuableData", "IDS_P_VisibleValuableData", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleRgbw", "IDS_P_VisibleRgbw", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleMaintenance", "IDS_P_VisibleMaintenance", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleOfflineAddressing", "IDS_P_VisibleOfflineAddressing", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleMultiController", "IDS_P_VisibleMultiController ", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visiblePresetConfig", "IDS_P_VisiblePresetConfig", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("visibleFastMapping", "IDS_P_VisibleFastMapping", "IDS_C_Feature", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				// The coupler tree option is a choice rather than a flag. The list editor maps
				// three keys to text ids, and the ValidString created below stores one of these
				// keys.
				d = new DataItemDiscriptor("visibleCouplerTree", "IDS_P_VisibleCouplerTree", "IDS_C_Visibility", TypeTranslation.ByList);
				editorTime = new DataItemEditor_ListToString(true);
				d.DataItemEditor = editorTime;
				editorTime.AddItem("visibleAsInput", "IDS_VisibleAsInput");
				editorTime.AddItem("visibleAsCoupler", "IDS_VisibleAsCoupler");
				editorTime.AddItem("visibleAsInputAndCoupler", "IDS_VisibleAsInputAndCoupler");
				dataItemList.AddItem(d);
				d = new DataItemDiscriptor("visibleArea", "IDS_P_VisibleArea", "IDS_C_Visibility", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("avoidMulticast", "IDS_P_AvoidMulticast", "IDS_C_Lan", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("updateLevel", "IDS_P_UpdateLevel", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("queryLampFailure", "IDS_P_QueryLampFailure", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("extemdedLog", "IDS_P_ExtemdedLog", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("extemdedLog", "IDS_P_ExtemdedLog", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("repeatUdpMessage", "IDS_P_RepeatUdpMessage", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("knxMessageFilter", "IDS_P_KnxMessageFilter", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("effectApiGroupDepending", "IDS_P_EffectApiGroupDepending", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("ignoreButtonsInSensors", "IDS_P_IgnoreButtonsInSensors", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("ignoreDaliData", "IDS_P_IgnoreDaliData", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("controlNoEncryption", "IDS_P_ControlNoEncryption", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("appNoEncryption", "IDS_P_AppNoEncryption", "IDS_C_Extended", false);
				d.DataItemEditor = new DataItemEditor_Bool();
				dataItemList.list.Add(d);
				d = new DataItemDiscriptor("motionBlockingTime", "IDS_P_MotionBlockingTime", "IDS_C_Extended", false);
				// Limited to 1 through 255 whole seconds. The default of 10 set below lies inside
				// this range and is also the value FillDataItemDiscriptorList compares against.
				d.DataItemEditor = new DataItemEditor_Number(1, 255, DataItemEditor_Number.TypeResolution.Decimals_0, "s");
				dataItemList.list.Add(d);
			}
			xmlName = "AppApplicationOptions";
			name = "ApplicationOptions";
			if (Common.Options.PropOptionData == null)
			{
				Common.Options.GetOptionUInt32("userFeatureLevel"); // read option and handle events
			}
			// Each option value is bound to the descriptor with the same name and to this element,
			// then given its default and added to dataItems. The name used here must match one
			// registered above, or the value gets no matching descriptor.
			visibleTunableWhite = new ValidBool(dataItemList.GetDataItemByName("visibleTunableWhite"), this);
			// visibleTunableWhite, visibleRgb, visibleLan, visibleRtc and visibleRgbw start as
			// true, the same five that ReadAttributeXml sets back to true after loading.
			visibleTunableWhite.Wert = true;
			dataItems.Add(visibleTunableWhite);
			visibleRgb = new ValidBool(dataItemList.GetDataItemByName("visibleRgb"), this);
			visibleRgb.Wert = true;
			dataItems.Add(visibleRgb);
			visibleLan = new ValidBool(dataItemList.GetDataItemByName("visibleLan"), this);
			visibleLan.Wert = true;
			dataItems.Add(visibleLan);
			visibleLanNet = new ValidBool(dataItemList.GetDataItemByName("visibleLanNet"), this);
			visibleLanNet.Wert = false;
			dataItems.Add(visibleLanNet);
			visibleKnx = new ValidBool(dataItemList.GetDataItemByName("visibleKnx"), this);
			visibleKnx.Wert = false;
			dataItems.Add(visibleKnx);
			visibleRtc = new ValidBool(dataItemList.GetDataItemByName("visibleRtc"), this);
			visibleRtc.Wert = true;
			dataItems.Add(visibleRtc);
			visibleSequenzer = new ValidBool(dataItemList.GetDataItemByName("visibleSequencer"), this);
			visibleSequenzer.Wert = false;
			dataItems.Add(visibleSequenzer);
			visibleDivider = new ValidBool(dataItemList.GetDataItemByName("visibleDivider"), this);
			visibleDivider.Wert = false;
			dataItems.Add(visibleDivider);
			visibleSwarm = new ValidBool(dataItemList.GetDataItemByName("visibleSwarm"), this);
			visibleSwarm.Wert = false;
			dataItems.Add(visibleSwarm);
			visibleValuableData = new ValidBool(dataItemList.GetDataItemByName("visibleValuableData"), this);
			visibleValuableData.Wert = false;
			dataItems.Add(visibleValuableData);
			visibleRgbw = new ValidBool(dataItemList.GetDataItemByName("visibleRgbw"), this);
			visibleRgbw.Wert = true;
			dataItems.Add(visibleRgbw);
			visibleMaintenance = new ValidBool(dataItemList.GetDataItemByName("visibleMaintenance"), this);
			visibleMaintenance.Wert = false;
			dataItems.Add(visibleMaintenance);
			visibleOfflineAddressing = new ValidBool(dataItemList.GetDataItemByName("visibleOfflineAddressing"), this);
			visibleOfflineAddressing.Wert = false;
			dataItems.Add(visibleOfflineAddressing);
			visibleMultiController = new ValidBool(dataItemList.GetDataItemByName("visibleMultiController"), this);
			visibleMultiController.Wert = false;
			dataItems.Add(visibleMultiController);
			visiblePresetConfig = new ValidBool(dataItemList.GetDataItemByName("visiblePresetConfig"), this);
			visiblePresetConfig.Wert = false;
			dataItems.Add(visiblePresetConfig);
			visibleFastMapping = new ValidBool(dataItemList.GetDataItemByName("visibleFastMapping"), this);
			visibleFastMapping.Wert = false;
			dataItems.Add(visibleFastMapping);
			// Starts at the first of the three coupler tree keys. FillDataItemDiscriptorList may
			// later reset the value to this key.
			visibleCouplerTree = new ValidString(dataItemList.GetDataItemByName("visibleCouplerTree"), this);
			visibleCouplerTree.ValidText = "visibleAsInput";
			dataItems.Add(visibleCouplerTree);
			visibleArea = new ValidBool(dataItemList.GetDataItemByName("visibleArea"), this);
			visibleArea.Wert = true;
			dataItems.Add(visibleArea);
			avoidMulticast = new ValidBool(dataItemList.GetDataItemByName("avoidMulticast"), this);
			avoidMulticast.ValidWert = true;
			dataItems.Add(avoidMulticast);
			updateLevel = new ValidBool(dataItemList.GetDataItemByName("updateLevel"), this);
			updateLevel.ValidWert = false;
			dataItems.Add(updateLevel);
			queryLampFailure = new ValidBool(dataItemList.GetDataItemByName("queryLampFailure"), this);
			queryLampFailure.ValidWert = true;
			dataItems.Add(queryLampFailure);
			extemdedLog = new ValidBool(dataItemList.GetDataItemByName("extemdedLog"), this);
			extemdedLog.ValidWert = false;
			dataItems.Add(extemdedLog);
			repeatUdpMessage = new ValidBool(dataItemList.GetDataItemByName("repeatUdpMessage"), this);
			repeatUdpMessage.ValidWert = false;
			dataItems.Add(repeatUdpMessage);
			knxMessageFilter = new ValidBool(dataItemList.GetDataItemByName("knxMessageFilter"), this);
			knxMessageFilter.ValidWert = false;
			dataItems.Add(knxMessageFilter);
			effectApiGroupDepending = new ValidBool(dataItemList.GetDataItemByName("effectApiGroupDepending"), this);
			effectApiGroupDepending.ValidWert = false;
			dataItems.Add(effectApiGroupDepending);
			ignoreButtonsInSensors = new ValidBool(dataItemList.GetDataItemByName("ignoreButtonsInSensors"), this);
			ignoreButtonsInSensors.ValidWert = true;
			dataItems.Add(ignoreButtonsInSensors);
			ignoreDaliData = new ValidBool(dataItemList.GetDataItemByName("ignoreDaliData"), this);
			ignoreDaliData.ValidWert = false;
			dataItems.Add(ignoreDaliData);
			controlNoEncryption = new ValidBool(dataItemList.GetDataItemByName("controlNoEncryption"), this);
			controlNoEncryption.ValidWert = false;
			dataItems.Add(controlNoEncryption);
			appNoEncryption = new ValidBool(dataItemList.GetDataItemByName("appNoEncryption"), this);
			appNoEncryption.ValidWert = false;
			dataItems.Add(appNoEncryption);
			motionBlockingTime = new ValidByte(dataItemList.GetDataItemByName("motionBlockingTime"), this);
			// Default is 10 s. The option stays out of the property list while it holds 10 and
			// visibleValuableData is false.
			motionBlockingTime.ValidWert = 10;
			dataItems.Add(motionBlockingTime);
		}

		public AppApplicationOptions()
		{
			Init();
		}

		/// <summary>
		/// Only options built this way have an application for the configuration, read-only and
		/// feature checks below to query.
		/// </summary>
		public AppApplicationOptions(AppApplication parApplication)
		{
			application = parApplication;
			Init();
		}

		/// <summary>
		/// A value change on this element for visibleDivider, visibleArea or visibleSwarm also
		/// sends a globalAccessValueChange broadcast with no sender. Every message, these included,
		/// is then passed on to the base class.
		/// </summary>
		public override void SendMessage(ChangeMessage message)
		{
			if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
			{
				string name = message.name;
				if (name == "visibleDivider"
				 || name == "visibleArea"
				 || name == "visibleSwarm"
					)
				{
					Common.BroadcastMessageCenter.Send(null, "globalAccessValueChange");
				}
			}
			base.SendMessage(message);
		}

		public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
		{
			// A local descriptor is returned after its ReadOnly flag is refreshed. Only names
			// missing from the local list fall through to the base lookup.
			DataItemDiscriptor editor = dataItemList.GetDataItemByName(parName);
			if (editor != null)
			{
				// Each listed visibility option becomes read-only while the application has
				// configuration of that kind. For example, visibleRgb is locked while
				// ExistConfigurationToRgb returns true and editable otherwise. These calls read
				// the owning application, so one must be set.
				switch (parName)
				{
					case "visibleLan":
						editor.ReadOnly = application.ExistConfigurationToLan_Panel();
						break;
					case "visibleLanNet":
						editor.ReadOnly = application.ExistConfigurationToLan_Connect();
						break;
					case "visibleRtc":
						editor.ReadOnly = application.ExistConfigurationToRtc();
						break;
					case "visibleTunableWhite":
						editor.ReadOnly = application.ExistConfigurationToTunableWhite();
						break;
					case "visibleRgb":
						editor.ReadOnly = application.ExistConfigurationToRgb();
						break;
					case "visibleSequencer":
						editor.ReadOnly = application.ExistConfigurationToSequencer();
						break;
					case "visibleDivider":
						editor.ReadOnly = application.ExistConfigurationToDivider();
						break;
					case "visibleKnx":
						editor.ReadOnly = application.ExistConfigurationToKnx();
						break;
					case "visibleSwarm":
						editor.ReadOnly = application.ExistConfigurationToSwarm();
						break;
					case "visibleRgbw":
						editor.ReadOnly = application.ExistConfigurationToRgbw();
						break;
					// visibleMaintenance, like any name without a case, keeps whatever ReadOnly
					// value the descriptor already has.
					case "visibleMaintenance":
						break;
				}
				return editor;
			}
			return base.GetDataItemDiscriptorByName(parName);
		}


		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Only depths 1 through deepMax fill anything here, and only with an owning
			// application. onlyDefault is not used here and is only passed on to the base.
			if (deep <= deepMax && deep > 0)
			{
				if (application != null)
				{
					// The returned level is discarded. The call stays for whatever reading the
					// option triggers, as in Init.
					Common.Options.GetOptionUInt32("userFeatureLevel");
					DataItemDiscriptor dataItemDiscriptor;
					bool flag1 = false;
					bool flag2 = false;
					dataItemDiscriptor = dataItemList.GetDataItemByName("visibleLanNet");
					if (dataItemDiscriptor != null)
					{
						// visibleLanNet is locked only while a LAN connect configuration exists
						// and the option is already on. With the option off it stays editable even
						// when such configuration exists.
						flag1 = application.ExistConfigurationToLan_Connect() && visibleLanNet.Wert;
						dataItemDiscriptor.ReadOnly = flag1;
						list.AddItem(dataItemDiscriptor);
					}

					dataItemDiscriptor = dataItemList.GetDataItemByName("visibleKnx");
					if (dataItemDiscriptor != null)
					{
						flag1 = application.ExistConfigurationToKnx();
						dataItemDiscriptor.ReadOnly = flag1;
						list.AddItem(dataItemDiscriptor);
					}

					flag1 = application.ExistConfigurationToSequencer();
					dataItemDiscriptor = dataItemList.GetDataItemByName("visibleSequencer");
					if (dataItemDiscriptor != null)
					{
						dataItemDiscriptor.ReadOnly = flag1;
						list.AddItem(dataItemDiscriptor);
					}
					flag1 = application.ExistConfigurationToDivider();
					dataItemDiscriptor = dataItemList.GetDataItemByName("visibleDivider");
					if (dataItemDiscriptor != null)
					{
						dataItemDiscriptor.ReadOnly = flag1;
						list.AddItem(dataItemDiscriptor);
					}

					// Swarm is listed when the application has swarm configuration or the user has
					// ExpertIII access, and it is locked when the configuration exists. Example:
					// no swarm configuration plus ExpertIII access gives an editable entry, and
					// having neither gives no entry.
					flag1 = application.ExistConfigurationToSwarm();
					flag2 = GlobalAccessValue.CheckAccess(AccessRight.ExpertIII);
					if (flag1 || flag2)
					{
						dataItemDiscriptor = dataItemList.GetDataItemByName("visibleSwarm");
						if (dataItemDiscriptor != null)
						{
							dataItemDiscriptor.ReadOnly = flag1;
							list.AddItem(dataItemDiscriptor);
						}
					}

					// Multi-controller is listed for ExpertIII users, and for any user while the
					// flag is already on, so a set flag stays visible.
					flag2 = GlobalAccessValue.CheckAccess(AccessRight.ExpertIII);
					if (flag2 || visibleMultiController.Wert)
					{
						dataItemDiscriptor = dataItemList.GetDataItemByName("visibleMultiController");
						list.AddItem(dataItemDiscriptor);
					}

					// One Evaluation access check governs both preset config and fast mapping.
					// Each of them is also listed while its own flag is on.
					flag2 = GlobalAccessValue.CheckAccess(AccessRight.Evaluation);
					if (flag2 || visiblePresetConfig.Wert)
					{
						dataItemDiscriptor = dataItemList.GetDataItemByName("visiblePresetConfig");
						list.AddItem(dataItemDiscriptor);
					}
					if (flag2 || visibleFastMapping.Wert)
					{
						dataItemDiscriptor = dataItemList.GetDataItemByName("visibleFastMapping");
						list.AddItem(dataItemDiscriptor);
					}
					// The coupler tree entry is listed only when its editor is the list editor
					// created in Init.
					dataItemDiscriptor = dataItemList.GetDataItemByName("visibleCouplerTree");
					DataItemEditor_ListToString editor = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToString;
					if (editor != null)
					{
						// Option 3 - Output Coupler should not changeable, if only input items exist
						if (application.ExistCouplerSingleInput())
						{
							editor.ChangeEnable("visibleAsCoupler", false);
							// A stored visibleAsCoupler, or any key other than the two still
							// enabled, is replaced by visibleAsInput. Building the list can
							// therefore change the saved value.
							if ((visibleCouplerTree.Text != "visibleAsInput") && (visibleCouplerTree.Text != "visibleAsInputAndCoupler"))
							{
								visibleCouplerTree.Text = "visibleAsInput";
							}
						}
						else
						{
							// The same editor object is reused on every fill, so the choice has to
							// be enabled again here when single-input couplers are no longer the
							// case.
							editor.ChangeEnable("visibleAsCoupler", true);
						}
						list.AddItem(dataItemDiscriptor);
					}

					// visibleArea, updateLevel, queryLampFailure and extemdedLog are listed
					// whenever the outer checks pass.
					dataItemDiscriptor = dataItemList.GetDataItemByName("visibleArea");
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("updateLevel");
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("queryLampFailure");
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("extemdedLog");
					list.AddItem(dataItemDiscriptor);

					// UDP repetition is offered while either LAN option is on. For example,
					// visibleLan true with visibleLanNet false still lists it.
					if (visibleLan.Wert || visibleLanNet.Wert)
					{
						dataItemDiscriptor = dataItemList.GetDataItemByName("repeatUdpMessage");
						list.AddItem(dataItemDiscriptor);
					}

					// The two entries below depend on features the controller unit reports, and
					// both are skipped when no daliUnit is attached.
					if (application != null)
					{
						if (application.daliUnit != null)
						{
							if (application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxMessageFiler))
							{
								dataItemDiscriptor = dataItemList.GetDataItemByName("knxMessageFilter");
								list.AddItem(dataItemDiscriptor);
							}
							if (application.daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.EffectChangeByApiMaster))
							{
								dataItemDiscriptor = dataItemList.GetDataItemByName("effectApiGroupDepending");
								list.AddItem(dataItemDiscriptor);
							}
						}
					}

					dataItemDiscriptor = dataItemList.GetDataItemByName("ignoreButtonsInSensors");
					list.AddItem(dataItemDiscriptor);

					dataItemDiscriptor = dataItemList.GetDataItemByName("ignoreDaliData");
					list.AddItem(dataItemDiscriptor);

					// controlNoEncryption follows the same rule as preset config: it is listed for
					// Evaluation access, or while the flag is already on.
					flag2 = GlobalAccessValue.CheckAccess(AccessRight.Evaluation);
					if (flag2 || controlNoEncryption.Wert)
					{
						dataItemDiscriptor = dataItemList.GetDataItemByName("controlNoEncryption");
						list.AddItem(dataItemDiscriptor);
					}

					// Shown when valuable data is visible or when the time differs from its
					// default of 10. For example, 30 with visibleValuableData off still lists it.
					if (visibleValuableData.Wert || motionBlockingTime.Wert != 10)
					{
						dataItemDiscriptor = dataItemList.GetDataItemByName("motionBlockingTime");
						list.AddItem(dataItemDiscriptor);
					}
				}
			}

			// The base fill runs even when the depth check or a missing application skipped the
			// code above. This method itself lists no descriptor for visibleTunableWhite,
			// visibleRgb, visibleLan, visibleRtc, visibleRgbw, visibleValuableData,
			// visibleMaintenance, visibleOfflineAddressing, avoidMulticast or appNoEncryption.
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override void ReadAttributeXml(XmlReader reader)
		{
			// The base reads the stored attributes first. Afterwards these five flags are set to
			// true whatever the file held, so they are on after every load.
			base.ReadAttributeXml(reader);
			visibleTunableWhite.ValidWert = true;
			visibleRgb.ValidWert = true;
			visibleLan.ValidWert = true;
			visibleRtc.ValidWert = true;
			visibleRgbw.ValidWert = true;
		}

		/// <summary>
		/// Copies every option value from the given instance, including the coupler tree string and
		/// the motion blocking byte. The owning application is not copied, so each instance keeps
		/// its own.
		/// </summary>
		public void CopyContent(AppApplicationOptions parApplicationOptions)
		{
			visibleTunableWhite.SetValidBool = parApplicationOptions.visibleTunableWhite;
			visibleRgb.SetValidBool = parApplicationOptions.visibleRgb;
			visibleLan.SetValidBool = parApplicationOptions.visibleLan;
			visibleLanNet.SetValidBool = parApplicationOptions.visibleLanNet;
			visibleKnx.SetValidBool = parApplicationOptions.visibleKnx;
			visibleRtc.SetValidBool = parApplicationOptions.visibleRtc;
			visibleSequenzer.SetValidBool = parApplicationOptions.visibleSequenzer;
			visibleDivider.SetValidBool = parApplicationOptions.visibleDivider;
			visibleSwarm.SetValidBool = parApplicationOptions.visibleSwarm;
			visibleValuableData.SetValidBool = parApplicationOptions.visibleValuableData;
			visibleRgbw.SetValidBool = parApplicationOptions.visibleRgbw;
			visibleMaintenance.SetValidBool = parApplicationOptions.visibleMaintenance;
			visibleOfflineAddressing.SetValidBool = parApplicationOptions.visibleOfflineAddressing;
			visibleMultiController.SetValidBool = parApplicationOptions.visibleMultiController;
			visiblePresetConfig.SetValidBool = parApplicationOptions.visiblePresetConfig;
			visibleFastMapping.SetValidBool = parApplicationOptions.visibleFastMapping;
			visibleCouplerTree.SetValidString = parApplicationOptions.visibleCouplerTree;
			visibleArea.SetValidBool = parApplicationOptions.visibleArea;
			avoidMulticast.SetValidBool = parApplicationOptions.avoidMulticast;
			updateLevel.SetValidBool = parApplicationOptions.updateLevel;
			queryLampFailure.SetValidBool = parApplicationOptions.queryLampFailure;
			extemdedLog.SetValidBool = parApplicationOptions.extemdedLog;
			repeatUdpMessage.SetValidBool = parApplicationOptions.repeatUdpMessage;
			knxMessageFilter.SetValidBool = parApplicationOptions.knxMessageFilter;
			effectApiGroupDepending.SetValidBool = parApplicationOptions.effectApiGroupDepending;
			ignoreButtonsInSensors.SetValidBool = parApplicationOptions.ignoreButtonsInSensors;
			ignoreDaliData.SetValidBool = parApplicationOptions.ignoreDaliData;
			controlNoEncryption.SetValidBool = parApplicationOptions.controlNoEncryption;
			appNoEncryption.SetValidBool = parApplicationOptions.appNoEncryption;
			motionBlockingTime.SetValidByte = parApplicationOptions.motionBlockingTime;
		}

		/// <summary>
		/// Returns the options caption for the PropertyExpander format, and the project label for
		/// any other format text, null included.
		/// </summary>
		public override string GetTextInfo(string formatText)
		{
			if (formatText == "PropertyExpander")
			{
				return Common.Resource.GetString("IDS_C_Options");
			}
			else
			{
				return Common.Resource.GetString("IDS_L_Project");
			}
		}

		/// <summary>
		/// Bit masks for CheckDeviceFeatureSet. Within this class only conFeatureBit_DraroriaCurve
		/// is passed to it.
		/// </summary>
		public const int conFeatureBit_Divider = 0x01;
		public const int conFeatureBit_Swarm = 0x02;
		public const int conFeatureBit_DraroriaCurve = 0x100000;
		/// <summary>
		/// Returns false when the application, its daliUnit or the unit's properties are missing,
		/// or when the feature value is not valid. Otherwise it returns true when any masked bit is
		/// set. Example: feature 0x100003 with mask 0x02 gives 0x02, so true, while a mask of 0
		/// always gives false.
		/// </summary>
		public bool CheckDeviceFeatureSet(ulong featureId)
		{
			if (application == null || application.daliUnit == null || application.daliUnit.daliUnitProperties == null || !application.daliUnit.daliUnitProperties.feature.Valid)
			{
				return false;
			}
			if ((application.daliUnit.daliUnitProperties.feature.Wert & featureId) != 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Adds an error when a day-light simulation uses the Draroria table but the controller
		/// lacks the bit. If the cause is missing or invalid feature data, a second internal error
		/// is added. Returns false whenever an error was added.
		/// </summary>
		public bool CheckConfigurationForFeatureSetting(ErrorContainer parErrorContainer)
		{
			string id;
			string text;
			bool allOkay = true;
			// Only a configured Draroria day-light simulation triggers the controller check.
			// Without one, the method returns true and never reads the feature data.
			if (ExistConfigurationToDraroriaCurveFeatureCheck())
			{
				if (!CheckDeviceFeatureSet(conFeatureBit_DraroriaCurve))
				{
					text = "Draroria TW Curve";
					// The feature name is the format argument of the localized message, and the
					// fixed English text is passed along with it to the error container.
					id = string.Format(Common.Resource.GetString("IDS_E_FeatureNotSet"), text);
					parErrorContainer.AddError(id, "Feature <Draroria TW Curve> in controller not set", null);
					allOkay = false;
				}
			}
			if (!allOkay)
			{
				// Repeats the guards of CheckDeviceFeatureSet, so the internal error is added only
				// when the bit test failed for lack of valid feature data.
				if (application == null || application.daliUnit == null || application.daliUnit.daliUnitProperties == null || !application.daliUnit.daliUnitProperties.feature.Valid)
				{
					parErrorContainer.AddError("Intern error with Controller feature reading", "Intern error with Controller feature reading", null);
				}
			}
			return allOkay;
		}

		/// <summary>
		/// Returns true at the first AppAction_Case in the action container that is not a dividing
		/// wall case. Dividing wall cases and all other action types are skipped. Example: a
		/// dividing wall case followed by any other case gives true. An owning application must be
		/// set.
		/// </summary>
		public bool ExistConfigurationToDividerForFeatureCheck()
		{
			for (int i = 0; i < application.actionContainer.Count; ++i)
			{
				AppAction_Case action = application.actionContainer.GetElement(i) as AppAction_Case;
				if (action != null)
				{
					if (action.XmlName == "AppAction_CaseDividingWall")
					{
						// AppAction_CaseDividingWall configuration is not needed because it's no configuration to device
					}
					else
					{
						return (true);
					}
				}
			}
			return (false);
		}

		/// <summary>
		/// True when any day-light simulation action uses mode "tableDraroria". Needs application
		/// set, since actionContainer is read without a check.
		/// </summary>
		public bool ExistConfigurationToDraroriaCurveFeatureCheck()
		{
			for (int i = 0; i < application.actionContainer.Count; ++i)
			{
				AppAction_Effect_DayLightSimulation dayLightSimulation = application.actionContainer.GetElement(i) as AppAction_Effect_DayLightSimulation;
				if (dayLightSimulation != null)
				{
					// The mode text must equal tableDraroria exactly, and the first match ends the
					// search.
					if (dayLightSimulation.mode.Text == "tableDraroria")
					{
						return (true);
					}
				}
			}
			return (false);
		}

		/// <summary>
		/// Sets visibleValuableData from the application's DaliPro type. It is true only for Iot2,
		/// and false for any other type or when there is no owning application, overwriting the
		/// false set in Init.
		/// </summary>
		public void SetDefaultOptions()
		{
			// visibleValuableData
			if (application != null && application.DaliProType == DaliCommunication.TypeFilterDaliPro.Iot2)
			{
				visibleValuableData.Wert = true;
			}
			else
			{
				visibleValuableData.Wert = false;
			}
		}

		/// <summary>
		/// Descriptors for this instance's options, built in Init and searched by name in the
		/// lookups and the fill.
		/// </summary>
		private DataItemDiscriptorList dataItemList = null;
		public ValidBool visibleTunableWhite;
		public ValidBool visibleRgb;
		public ValidBool visibleLan;
		public ValidBool visibleLanNet;
		public ValidBool visibleKnx;
		public ValidBool visibleRtc;
		/// <summary>
		/// The field is spelled visibleSequenzer, but it is bound to the descriptor named
		/// visibleSequencer.
		/// </summary>
		public ValidBool visibleSequenzer;
		public ValidBool visibleDivider;
		public ValidBool visibleSwarm;
		public ValidBool visibleValuableData;
		public ValidBool visibleRgbw;
		public ValidBool visibleMaintenance;
		public ValidBool visibleOfflineAddressing;
		public ValidBool visibleMultiController;
		public ValidBool visiblePresetConfig;
		public ValidBool visibleFastMapping;
		public ValidString visibleCouplerTree;
		public ValidBool visibleArea;
		public ValidBool avoidMulticast;
		public ValidBool updateLevel;
		public ValidBool queryLampFailure;
		public ValidBool extemdedLog;
		public ValidBool repeatUdpMessage;
		public ValidBool knxMessageFilter;
		public ValidBool effectApiGroupDepending;
		public ValidBool ignoreButtonsInSensors;
		public ValidBool ignoreDaliData;
		public ValidBool controlNoEncryption;
		public ValidBool appNoEncryption;
		public ValidByte motionBlockingTime;
		/// <summary>
		/// Set only by the constructor that takes an AppApplication. While it is null, the fill
		/// adds nothing of its own, CheckDeviceFeatureSet returns false and SetDefaultOptions turns
		/// visibleValuableData off.
		/// </summary>
		AppApplication application = null;
	}
}
