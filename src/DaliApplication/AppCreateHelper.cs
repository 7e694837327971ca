/*
 * Turns a list of requested items into new elements of an AppApplication. Create walks the
 * inherited list and builds each item count times. An item with an xmlName is dispatched by that
 * name to the matching application factory or container. An item with only a gtin becomes a
 * coupler input chosen by device class and GTIN. Each creation by name runs between
 * ChangeMessageCenter.StartFilter and StopFilter, with DlgChangeMessageFilter as the predicate;
 * actualCreateXmlName is set first so the predicate knows which element type is being added.
 * CheckChangeCombinationSuspend and CheckChangeCombination frame the batch, and ChangedParameter
 * runs once at the end if any item reached a creating branch.
 */
using Common;
using DaliCommunication;
using System;
using System.Text;
using System.Windows.Forms;

namespace DaliApplication
{
	/// <summary>
	/// Klasse AppCreateHelper.
	/// </summary>
	public class AppCreateHelper : InstanceCreateHelper
	{
		/// <summary>
		/// Application that every item is created in; when it is null, Create builds nothing and
		/// still returns true.
		/// </summary>
		private AppApplication application;

		/// <summary>
		/// xmlName of the item whose creation is running; it is set before the change-message
		/// filter starts, so DlgChangeMessageFilter can match added elements against it.
		/// </summary>
		private string actualCreateXmlName;

		/// <summary>Initialisierung der Attribute.</summary>
		/// <param name="parApplication">Application.</param>
		/// <param name="parText">Generierter Text im Bearbeitungsblatt.</param>
		public AppCreateHelper(AppApplication parApplication, string parText = null)
        {
			this.application = parApplication;
			// text is inherited from InstanceCreateHelper; Create does not read it.
			this.text = parText;
		}

        /// <summary>
        /// Predicate handed to ChangeMessageCenter.StartFilter for the span of one creation. An
        /// AddElement message gives true only when it carries an element whose XmlName equals
        /// actualCreateXmlName, so additions of any other element type give false. A ChangeValue
        /// message gives true only when its name is "toString" or "changed". Every other message
        /// type gives false.
        /// </summary>
        private bool DlgChangeMessageFilter(ChangeMessage parMessage)
        {
            if (parMessage.type == TypeMessage.AddElement)
            {
                if((null != parMessage.element)&&
                    (parMessage.element.XmlName == this.actualCreateXmlName))
                {
                    return true;
                }
                return false;
            }
            else if(parMessage.type == TypeMessage.ChangeValue)
            {
                if ((parMessage.name == "toString") ||
                    (parMessage.name == "changed"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates every requested item in list order and returns true, because any exception is
        /// caught and discarded. Each item runs count times: count 3 runs its branch three times,
        /// and count 0 or less runs nothing. An xmlName that matches no case still starts and stops
        /// the filter, but creates nothing and leaves flagChanged as it was.
        /// </summary>
        public override bool Create()
		{
            try
            {
                int i;
                // Set by every branch that reaches a creation call, even when that call yields
                // null; it decides whether ChangedParameter runs after the loop.
                bool flagChanged = false;
                if (null != this.application)
                {
                    // Opens the bracket that CheckChangeCombination closes after the loop, so
                    // every element created in this call lies inside it.
                    this.application.CheckChangeCombinationSuspend();
                    foreach (InstanceCreateHelperItem createItem in this.list)
                    {
                        for (i = 0; i < createItem.count; i++)
                        {
                            // xmlName takes precedence: an item with both xmlName and gtin is
                            // created by name and its gtin is ignored, and an item with neither is
                            // skipped.
                            if (null != createItem.xmlName)
                            {
                                // Must be assigned before StartFilter, because the filter
                                // predicate reads it.
                                this.actualCreateXmlName = createItem.xmlName;
                                ChangeMessageCenter.StartFilter(DlgChangeMessageFilter);

                                switch (createItem.xmlName)
                                {
                                    case "ViewBoxRegion":
                                        this.application.RegionMakeNew();
                                        flagChanged = true;
                                        break;
                                    case "AppAction_Sequencer":
                                        this.application.MakeNewAction("AppAction_Sequencer");
                                        flagChanged = true;
                                        break;

                                    case "AppInput_CouplerButton":
                                    case "AppInput_CouplerSwitch":
                                    case "AppInput_CouplerPir":
                                    case "AppInput_CouplerLightSensor":
                                    case "AppInput_CouplerEncoder":
                                    case "AppInput_CouplerSlider":
                                        // All six coupler input kinds go through one application
                                        // factory, which receives the xmlName plus three fixed
                                        // 0xFF values and null.
                                        this.application.GetMakeInput_Coupler(createItem.xmlName, 0xFF, 0xFF, 0xFF, null);
                                        flagChanged = true;
                                        break;

                                    // The four clock and date inputs below are created by name in
                                    // the input container and then set to their defaults with
                                    // SetDefault; the leading-level input after them is only
                                    // created.
                                    case "AppInput_ClockEvent":
                                        AppInput_ClockEvent newInputClockEvend;
                                        newInputClockEvend = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput_ClockEvent;
                                        newInputClockEvend.SetDefault();
                                        flagChanged = true;
                                        break;

                                    case "AppInput_ClockRange":
                                        AppInput_ClockRange newInputClockRange;
                                        newInputClockRange = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput_ClockRange;
                                        newInputClockRange.SetDefault();
                                        flagChanged = true;
                                        break;

                                    case "AppInput_Clock2DateRange":
                                        AppInput_Clock2DateRange newInputClock2DateRange;
                                        newInputClock2DateRange = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput_Clock2DateRange;
                                        newInputClock2DateRange.SetDefault();
                                        flagChanged = true;
                                        break;

                                    case "AppInput_DateRange":
                                        AppInput_DateRange newInputDateRange;
                                        newInputDateRange = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput_DateRange;
                                        newInputDateRange.SetDefault();
                                        flagChanged = true;
                                        break;

                                    case "AppInput_LeadingLevel":
                                        AppInput_LeadingLevel newInputLeadingLevel;
                                        newInputLeadingLevel = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput_LeadingLevel;
                                        flagChanged = true;
                                        break;

                                    case "AppOutput_BLGroup":
                                        this.application.MakeNewOutput("AppOutput_BLGroup", null, null);
                                        flagChanged = true;
                                        break;

                                    // Each of the three colour-mix outputs is made by
                                    // MakeNewOutput; when the result has the expected type,
                                    // UpdateActionAndOutput(null) is called on it.
                                    case "AppOutput_MiredMix":
                                        AppOutput_MiredMix newOutputMiredMix;
                                        newOutputMiredMix = this.application.MakeNewOutput("AppOutput_MiredMix", null, null) as AppOutput_MiredMix;
                                        if (null != newOutputMiredMix)
                                        {
                                            newOutputMiredMix.UpdateActionAndOutput(null);
                                        }
                                        flagChanged = true;
                                        break;

                                    case "AppOutput_RgbMix":
                                        AppOutput_RgbMix newOutputRgbMix;
                                        newOutputRgbMix = this.application.MakeNewOutput("AppOutput_RgbMix", null, null) as AppOutput_RgbMix;
                                        if (null != newOutputRgbMix)
                                        {
                                            newOutputRgbMix.UpdateActionAndOutput(null);
                                        }
                                        flagChanged = true;
                                        break;

                                    case "AppOutput_RgbwMix":
                                        AppOutput_RgbwMix newOutputRgbwMix;
                                        newOutputRgbwMix = this.application.MakeNewOutput("AppOutput_RgbwMix", null, null) as AppOutput_RgbwMix;
                                        if (null != newOutputRgbwMix)
                                        {
                                            newOutputRgbwMix.UpdateActionAndOutput(null);
                                        }
                                        flagChanged = true;
                                        break;

                                    case "AppOutput_BLGear":
                                        AppOutput_BLGear newOutputBLGear;
                                        newOutputBLGear = this.application.MakeNewOutput("AppOutput_BLGear", null, null) as AppOutput_BLGear;
                                        // Only the parameter "DT8TW" changes the new gear, setting
                                        // its supportedDT8 text to "dT8_TW"; any other parameter
                                        // leaves the gear as MakeNewOutput made it.
                                        if((createItem.parameter == "DT8TW")&&(null !=newOutputBLGear))
                                        {
                                            newOutputBLGear.supportedDT8.ValidText = "dT8_TW";
                                        }
                                        flagChanged = true;
                                        break;

                                    case "AppInput_UdpButton":
                                        // With parameter "Net" the button is created with the
                                        // title taken from resource IDS_T_InputUdpButton; with any
                                        // other parameter the title passed is null.
                                        string accesLanDataTitle = null;
                                        if(createItem.parameter == "Net")
                                        {
                                            accesLanDataTitle = Common.Resource.GetString("IDS_T_InputUdpButton");
                                        }
                                        AppInput_Udp newInputUdpButton;
                                        newInputUdpButton = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true, accesLanDataTitle) as AppInput_Udp;
                                        if (null != newInputUdpButton)
                                        {
                                            // A null, empty or "App" parameter clears the DALI
                                            // unit flag and sets default access data, while "Net"
                                            // clears only the panel flag. Any other parameter
                                            // leaves both flags and the access data as created.
                                            if ((string.IsNullOrEmpty(createItem.parameter)) ||
                                                (createItem.parameter == "App"))
                                            {
                                                newInputUdpButton.useDaliUnit.ValidWert = false;
                                                newInputUdpButton.SetDefaultAccessData();
                                            }
                                            if (createItem.parameter == "Net")
                                            {
                                                newInputUdpButton.usePanel.ValidWert = false;
                                            }
                                            Element extraElement;
                                            // When the item's extraContainer is an Element, the
                                            // new button is also added to it; otherwise no further
                                            // container receives it.
                                            extraElement = createItem.extraContainer as Element;
                                            if(null != extraElement)
                                            {
                                                extraElement.Add(newInputUdpButton);
                                            }
                                        }
                                        flagChanged = true;
                                        break;

                                    // The remaining UDP inputs share one path: create by name, set
                                    // default access data when the cast succeeds, then add to the
                                    // item's extraContainer if that is an Element.
                                    case "AppInput_UdpSwitch":
                                    case "AppInput_UdpPir":
                                    case "AppInput_UdpEncoder":
                                    case "AppInput_UdpSliderLevel":
                                    case "AppInput_UdpSliderMired":
                                    case "AppInput_UdpSliderRgb":
                                    case "AppInput_UdpLeadingLevel":
                                    case "AppInput_RegulationParameter":
                                    case "AppInput_TimeSlider":
                                    case "AppInput_UdpButtonLevel":
                                    case "AppInput_UdpButtonLevelRgb":
                                    case "AppInput_UdpButtonLevelRgbw":
                                    case "AppInput_UdpButtonLevelMired":
                                    case "AppInput_UdpChangeScene":
                                    case "AppInput_UdpState":
                                        AppInput_Udp newInputUdp;
                                        newInputUdp = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput_Udp;
                                        if (null != newInputUdp)
                                        {
                                            newInputUdp.SetDefaultAccessData();
                                        }
                                        Common.Element extraElementUdp;
                                        extraElementUdp = createItem.extraContainer as Common.Element;
                                        if (null != extraElementUdp)
                                        {
                                            extraElementUdp.Add(newInputUdp);
                                        }
                                        flagChanged = true;
                                        break;

                                    // UDP sender outputs are created in the output container, take
                                    // their default access data from the application's LAN access
                                    // container, and are added to an Element extraContainer as
                                    // above.
                                    case "AppOutput_UdpSenderButton":
                                    case "AppOutput_UdpSenderSwitch":
                                    case "AppOutput_UdpSenderPir":
                                    case "AppOutput_UdpSenderLightLevel":
                                    case "AppOutput_UdpSenderSensorValue":
                                    case "AppOutput_UdpSenderState":
                                        AppOutput_UdpSender newOutputUdpSender;
                                        newOutputUdpSender = this.application.outputContainer.GetContainerElement(createItem.xmlName, true, true) as AppOutput_UdpSender;
                                        if (null != newOutputUdpSender)
                                        {
                                            newOutputUdpSender.SetDefaultAccessData(this.application.lanAccessContainer);
                                        }
                                        Common.Element extraElement2;
                                        extraElement2 = createItem.extraContainer as Common.Element;
                                        if (null != extraElement2)
                                        {
                                            extraElement2.Add(newOutputUdpSender);
                                        }
                                        flagChanged = true;
                                        break;

                                    case "AppLanAccessData":
                                        // With 31 or more LAN access entries nothing is created
                                        // and flagChanged stays as it was, so a request at that
                                        // size leaves the application unchanged.
                                        if (this.application.lanAccessContainer.Count >= 31)
                                        {
                                            break;
                                        }
                                        AppLanAccessData newLanAccessData;
                                        newLanAccessData = this.application.lanAccessContainer.GetContainerElement(createItem.xmlName, true, true) as AppLanAccessData;
                                        // The next free index is fetched after the new entry has
                                        // been made. The entry's index is set only when the entry
                                        // has the expected type and the returned index is not
                                        // negative.
                                        int newIndex = this.application.lanAccessContainer.GetNextFreeIndex();
                                        if((null != newLanAccessData)&&(newIndex >= 0))
                                        {
                                            newLanAccessData.index.ValidWert = (byte)newIndex;
                                        }
                                        flagChanged = true;
                                        break;


                                    // The KNX input and the inputs grouped below are only created
                                    // by name in the input container; no defaults are applied
                                    // here.
                                    case "AppInput_KnxInput":
                                        AppInput_KnxInput newInputKnxInput;
                                        newInputKnxInput = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput_KnxInput;
                                        flagChanged = true;
                                        break;

                                    case "AppInput_KnxInputPercent":
                                    case "AppInput_KnxInputScene":
                                    case "AppInput_KnxInputMotion":
                                    case "AppInput_KnxInputLightlevel":
                                    case "AppInput_EffectLight":
                                    case "AppInput_EffectDayLightSimulation":
                                    case "AppInput_EffectRgb":
                                    case "AppInput_EffectFade":
                                    case "AppInput_StateVariable":
                                    case "XML_AppInput_ActionCaseStart":
                                    case "XML_AppInput_SwarmZoneState":
                                    case "AppInput_SceneReservation":
                                    case "AppInput_EmergencyLight":
                                    case "AppInput_AutoConfiguration":
                                        AppInput newInputEffect;
                                        newInputEffect = this.application.inputContainer.GetContainerElement(createItem.xmlName, true, true) as AppInput;
                                        flagChanged = true;
                                        break;

                                    // KNX outputs are created by name in the output container,
                                    // with nothing further set.
                                    case "AppOutput_KnxLight":
                                    case "AppOutput_KnxLightMonitor":
                                    case "AppOutput_KnxBlind":
                                    case "AppOutput_KnxError":
                                        AppOutput newOutputEffect;
                                        newOutputEffect = this.application.outputContainer.GetContainerElement(createItem.xmlName, true, true) as AppOutput;
                                        flagChanged = true;
                                        break;
                                }
                                // Ends this item's filter before the next item or repetition
                                // starts its own.
                                ChangeMessageCenter.StopFilter();
                            }
                            else if (createItem.gtin != null)
                            {
                                // Items without an xmlName but with a gtin become coupler inputs
                                // chosen by device class and GTIN; no change-message filter is
                                // active for them.
                                this.application.MakeCouplerInputByGtin(createItem.deviceClass, createItem.gtin);
                                flagChanged = true;
                            }

                        }
                    }
                    // Closes the bracket opened by CheckChangeCombinationSuspend; it also runs
                    // when no item was created.
                    this.application.CheckChangeCombination();

                    // ChangedParameter runs once for the whole batch, not once per item.
                    if (flagChanged)
                    {
                        this.application.ChangedParameter();
                    }
                }
            }
			catch
			{
			}
			return true;
		}
	}


}
