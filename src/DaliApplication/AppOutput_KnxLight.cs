/*
 * Models a light output that is switched and dimmed over KNX through a BAOS gateway, addressed
 * either by two individual channels or by a function group. The static InitClass builds one
 * descriptor list and one connect filter that every instance shares, and the constructor calls it
 * on first use before creating its own data items. FillDataItemDiscriptorList picks which
 * descriptors the property grid offers, based on the gateway mode and the mode item, and
 * SetDataItem clears the fields of whichever addressing scheme is not in use. KnxSendLightLevel,
 * IfBaosChannelUsed and IfBaosFunctionGroupUsed resolve the channels the same way, by mode, to
 * send a level or to report whether a channel or group belongs to this output.
 */
using System;
using System.Drawing;
using Common;
using KNX_BAOS;

namespace DaliApplication
    {
    public class AppOutput_KnxLight : AppOutput
        {
        /// <summary>
        /// Built once by InitClass and shared by all instances; each instance looks its descriptors
        /// up by name in this list.
        /// </summary>
        private static DataItemDiscriptorList dataItemList               = null;
        /// <summary>
        /// Names of the action lists that may be connected to this output; exposed per instance
        /// through ConnectXmlNameFilter.
        /// </summary>
        public  static XmlNameFilter          connectXmlNameFilter       = null;

        /// <summary>
        /// 0 selects individual channels and any other value selects a function group, matching the
        /// list editor entries 0 and 1 set up in InitClass.
        /// </summary>
        public  ValidByte                     mode                       = null;
        public  ValidByte                     functionGroup              = null;
        /// <summary>
        /// A value of 0 means no channel, and KnxSendLightLevel skips any channel that resolves to
        /// 0.
        /// </summary>
        public  ValidUInt16                   knx1BitChannel             = null;
        public  ValidUInt16                   knx1ByteChannel            = null;

        //---------------------------------------------------------------------------------
        [System.ComponentModel.Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
            {
            get
                {
                return connectXmlNameFilter;
                }
            }
        //-------------------------------------------------------------------------------
        public static void  InitClass()
            {
            // The null checks make repeated calls do nothing, so the constructor can call this on
            // every construction without duplicating entries.
            if (dataItemList == null)
                {
                dataItemList = new DataItemDiscriptorList();

                // The descriptors 'titel', 'titleTemplate', 'comment' and 'useInRegion' requested
                // in FillDataItemDiscriptorList are not added in this method, so they are expected
                // to come from this call.
                InitClassDefault (dataItemList);

                // Mode is stored as a byte and shown through a list editor that maps 0 and 1 to
                // localized labels.
                DataItemDiscriptor discriptor = new DataItemDiscriptor ("mode", "IDS_P_Mode", "IDS_C_Default", TypeTranslation.ByList);
                DataItemEditor_ListToByte editor = new DataItemEditor_ListToByte();  
                editor.AddItem (0, Resource.GetString ("IDS_V_Individual"));
                editor.AddItem (1, Resource.GetString ("IDS_V_FunctionGroup"));
                discriptor.DataItemEditor = editor;
                dataItemList.AddItem (discriptor);

                // The descriptor name is 'FunctionGroup' with a capital F, unlike the field; the
                // constructor and FillDataItemDiscriptorList must use this exact string.
                discriptor = new DataItemDiscriptor ("FunctionGroup", "IDS_P_KnxFunctionGroup", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_KnxBaosFunctionGroup (4);
                dataItemList.list.Add (discriptor);

                discriptor = new DataItemDiscriptor ("knx1BitChannel", "IDS_P_Knx1BitBaosChannel", "IDS_C_Default", 150);
                // Both channel editors are created with TypeDirection.Out, because this output
                // only writes values to its channels.
                discriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel (1, KnxBaos.TypeDirection.Out);
                dataItemList.list.Add (discriptor);

                discriptor = new DataItemDiscriptor ("knx1ByteChannel", "IDS_P_Knx1ByteBaosChannel", "IDS_C_Default", 150);
                discriptor.DataItemEditor = new DataItemEditor_KnxBaosChannel (5, KnxBaos.TypeDirection.Out);
                dataItemList.list.Add (discriptor);
                }

            if (connectXmlNameFilter == null)
                {
                connectXmlNameFilter = new XmlNameFilter();

                connectXmlNameFilter.Add ("AppAction_Button_LightList");
                connectXmlNameFilter.Add ("AppAction_Pir_LightList");
                connectXmlNameFilter.Add ("AppAction_Switch_LightList");
                connectXmlNameFilter.Add ("AppAction_MultiSwitch_LightList");
                connectXmlNameFilter.Add ("AppAction_Regulation_LightList");
                connectXmlNameFilter.Add ("AppAction_Impuls_LightList");
                connectXmlNameFilter.Add ("AppAction_Knx_LightList");
                connectXmlNameFilter.Add ("AppAction_KnxButton_LightList");
                connectXmlNameFilter.Add ("AppAction_KnxPercent_LightList");
                connectXmlNameFilter.Add ("AppAction_KnxRegulation_LightList");
                connectXmlNameFilter.Add ("AppAction_SliderLevel_LightList");
                connectXmlNameFilter.Add ("AppAction_LeadingLevel_LightList");
                connectXmlNameFilter.Add ("AppAction_LeadingLevelIntern_LightList");
                connectXmlNameFilter.Add ("AppAction_FailureState_LightList");
                connectXmlNameFilter.Add ("AppAction_ButtonLevel_LightList");
                connectXmlNameFilter.Add ("AppAction_Effect_DayLightSimulation");
                }
            }
        //-------------------------------------------------------------------------------
        public AppOutput_KnxLight()
            {
            // Calling InitClass lazily lets an instance be created even if no one initialized the
            // class first.
            if (dataItemList == null)
                InitClass();

            xmlName                  = "AppOutput_KnxLight";
            name                     = "IDS_T_KnxOutputLight";
            propertyGridColorStyleId = 1;

            // Base data items are set up from the shared list before the four KNX items below are
            // added.
            InitDefault (dataItemList);

            // All four items start at 0, so a new output uses individual mode with no channels and
            // sends nothing until it is configured.
            mode = new ValidByte (dataItemList.GetDataItemByName ("mode"), this);
            mode.ValidWert = 0;
            dataItems.Add (mode);

            functionGroup = new ValidByte (dataItemList.GetDataItemByName ("FunctionGroup"), this);
            functionGroup.ValidWert = 0;
            dataItems.Add (functionGroup);

            knx1BitChannel = new ValidUInt16 (dataItemList.GetDataItemByName ("knx1BitChannel"), this);
            knx1BitChannel.ValidWert = 0;
            dataItems.Add (knx1BitChannel);

            knx1ByteChannel = new ValidUInt16 (dataItemList.GetDataItemByName ("knx1ByteChannel"), this);
            knx1ByteChannel.ValidWert = 0;
            dataItems.Add (knx1ByteChannel);
            }
        //-------------------------------------------------------------------------------
        public override String TitelBase
            {
            get
                {
                return Resource.GetString ("IDS_T_KnxOutputLight");
                }
            }
        //-------------------------------------------------------------------------------
        public override void  FillDataItemDiscriptorList (DataItemDiscriptorList list, Boolean onlyDefault, Int32 deep, Int32 deepMax)
            {
            // Nothing is added at depth 0 or beyond deepMax; for example deep 0 contributes only
            // what the base class adds. onlyDefault chooses a curated subset, otherwise the whole
            // shared list is added.
            if (deep <= deepMax)
                {
                if (deep > 0)
                    {
                    if (onlyDefault)
                        {
                        list.AddItem (dataItemList.GetDataItemByName ("titel"));

                        if (IsTemplateProject == true)
                            list.AddItem (dataItemList.GetDataItemByName ("titleTemplate"));

                        list.AddItem (dataItemList.GetDataItemByName ("comment"));

                        // With no application or no gateway, knxBaos stays null and the else
                        // branch below falls back to individual channels.
                        KnxBaos  knxBaos = null;
                        AppApplication  application = Application;
                        if (application != null)
                            knxBaos = application.knxBaos;

                        Boolean  useChannelIndividual = false;
                        // Mode selection is offered only when the gateway runs in SyrovioMode.
                        // Otherwise the individual channels are shown whatever the mode holds.
                        if ((knxBaos != null) && (knxBaos.SyrovioMode == true))
                            {
                            list.AddItem (dataItemList.GetDataItemByName ("mode"));

                            if (mode.Wert == 0)
                                {
                                useChannelIndividual = true;
                                }
                            else
                                {
                                HelperAddKnxFunctionGroupDiscriptor (dataItemList, list, "FunctionGroup");
                                }
                            }
                        else
                            {
                            useChannelIndividual = true;
                            }

                        if (useChannelIndividual == true)
                            {
                            HelperAddKnxChannelDiscriptor (dataItemList, list, "knx1BitChannel");
                            HelperAddKnxChannelDiscriptor (dataItemList, list, "knx1ByteChannel");
                            }

                        // useInRegion is added last, after whichever addressing items were chosen.
                        list.AddItem (dataItemList.GetDataItemByName ("useInRegion"));
                        }
                    else
                        {
                        list.AddList (dataItemList);
                        }
                    }
                }
            // The base class is called at every depth, even when this class added nothing.
            base.FillDataItemDiscriptorList (list, onlyDefault, deep, deepMax);
            }
        //-------------------------------------------------------------------------------
        public override String GetTextInfo (String formatText)
            {
            // For the PropertyExpander format the text is the localized output label joined with
            // the full title; every other format goes to the base class.
            if ((formatText != null) && (formatText == "PropertyExpander"))
                return Resource.GetString ("IDS_N_OutputDevice") + ": " + TitelFull.Text;
            return base.GetTextInfo (formatText);
            }
        //-------------------------------------------------------------------------------
        public override String ToString()
            {
            return titel.Text;
            }
        //-------------------------------------------------------------------------------
        public override Boolean SetDataItem (String name, DataItemDiscriptor discriptor, ref String valueString, ref String parError)
            {
            // The base applies the new value first, so mode.Wert already holds the new mode when
            // it is tested below.
            Boolean result = base.SetDataItem (name, discriptor, ref valueString, ref parError);

            // Switching mode zeroes the other scheme's fields. This matters for
            // IfBaosFunctionGroupUsed, which compares functionGroup without looking at mode.
            if (discriptor.Name == "mode")
                {
                if (mode.Wert == 0)      {functionGroup.ValidWert = 0;}
                else                     {knx1BitChannel.ValidWert = 0; knx1ByteChannel.ValidWert = 0;}
                }
            return result;
            }
        //---------------------------------------------------------------------------
        public override ButtonParameterContainer GetButtonParameterContainer()
            {
            // The base may return null, in which case a new container is created so the KNX dialog
            // button can still be appended.
            ButtonParameterContainer  result = base.GetButtonParameterContainer();

            if (result == null)
                result = new ButtonParameterContainer();

            String  toolTipText = Resource.GetString ("IDS_L_KnxBaos");
            Image   image       = Resource.GetBitmap ("KNX_logo32", "LibrarySyrovio");
            result.Add (toolTipText, image, new EventHandler (this.DlgButtonOpenKnxBaosDialog));
 
            return result;
            }
        //-------------------------------------------------------------------------------
        public void DlgButtonOpenKnxBaosDialog (object sender, EventArgs e)
            {
            AppApplication  application = Application;
            if (application != null)
                application.KnxOpenBaosSearchForm (this);
            }
        //-------------------------------------------------------------------------------
        public override Element MakeClone (String parCopyExtension, Element parSystem)
            {
            // The clone is built by the constructor, so its data items start from the constructor
            // defaults; only the guid and the title are set here.
            AppOutput_KnxLight result = new AppOutput_KnxLight();

            Guid  guid = Guid.NewGuid();
            result.guid.ValidText = guid.ToString();

            if (parCopyExtension != null)
                {
                AppOutputContainer  outputContainer = null;

                // The container comes from parSystem when it is an AppApplication, otherwise from
                // this output's own container.
                AppApplication  application = parSystem as AppApplication;
                if (application != null)
                    {
                    outputContainer = application.outputContainer;
                    }
                else
                    {
                    outputContainer = OutputContainer;
                    }

                if (outputContainer != null)
                    {
                    // A valid title template is cleaned and handed to AutoTitel; otherwise the
                    // clone is titled as a copy string of this output's title with the extension.
                    if ((titleTemplate != null) && (titleTemplate.Valid == true)) 
                        {
                        String  title = StringUtil.Cleanup (titleTemplate.Text, false, true, true, true);
                        outputContainer.AutoTitel (result, title, 
                                                   Element.TitleSeperator.Blank, true, null);
                        }
                    else
                        {
                        outputContainer.ChangeTitel (result, StringUtil.MakeCopyString (Titel.Text, parCopyExtension));
                        }
                    }
                }

            return result;
            }
        //--------------------------------------------------------------------------------
        public override Boolean Check (ErrorContainer parError)
            {
            return true;
            }
        //--------------------------------------------------------------------------------
        public override Boolean IfBaosChannelUsed (UInt16 parChannel, ref String parUsingInfo)
            {
            // In individual mode the channel is compared to both channels, and the info names
            // which channel matched. In group mode only a group above 0 is checked, and the info
            // is just the title.
            if (mode.Wert == 0)
                {
                if ((knx1BitChannel.Valid == true) && (knx1BitChannel.Wert == parChannel))
                    {
                    parUsingInfo = Titel.Text + "  :  " + knx1BitChannel.DataItem.Text;
                    return true;
                    }
                if ((knx1ByteChannel.Valid == true) && (knx1ByteChannel.Wert == parChannel))
                    {
                    parUsingInfo = Titel.Text + "  :  " + knx1ByteChannel.DataItem.Text;
                    return true;
                    }
                }
            else
                {
                if ((functionGroup.Valid == true) && (functionGroup.Wert > 0))
                    {
                    Boolean  result = KnxBaos.IfChannelPartOfFunctionGroup (functionGroup.Wert, parChannel);
                    if (result == true)
                        {
                        parUsingInfo = Titel.Text;
                        return true;
                        }
                    }
                }
            return false;
            }
        //---------------------------------------------------------------------------
        public override Boolean  IfBaosFunctionGroupUsed (Byte parFunctionGroup, ref String parUsingInfo)
            {
            if ((functionGroup.Valid == true) && (functionGroup.Wert == parFunctionGroup))
                {
                parUsingInfo = Titel.Text;
                return true;
                }
            return false;
            }
        //--------------------------------------------------------------------------------
        public void  KnxSendLightLevel (Byte parLevel)
            {
            AppApplication  application = Application;
            if (application != null)
                {
                KnxBaos  knxBaos = application.knxBaos;
                if (knxBaos != null)
                    {
                    // 0 stands for no channel; a channel left at 0 is never sent to.
                    UInt16  knxChannel1Bit  = 0;
                    UInt16  knxChannel1Byte = 0;
                    if (mode.Wert == 0)
                        {
                        if (knx1BitChannel.Valid == true)        knxChannel1Bit  = knx1BitChannel.Wert;
                        if (knx1ByteChannel.Valid == true)       knxChannel1Byte = knx1ByteChannel.Wert;
                        }
                    else
                        {
                        if ((functionGroup.Valid == true) && (functionGroup.Wert > 0))
                            {
                            knxChannel1Bit  =  KnxBaos.GetFirstChannelOfFunctionGroup (functionGroup.Wert);
                            // The 1-byte channel is taken to be two above the group's first
                            // channel; for example a first channel of 20 gives 20 for the 1-bit
                            // and 22 for the 1-byte channel.
                            knxChannel1Byte = (UInt16)(knxChannel1Bit + 2);
                            }
                        }

                    if (knxChannel1Bit > 0)
                        {
                        // The 1-bit channel gets only on or off: level 0 sends 0, any other level
                        // sends 1. Level 128, for example, sends 1 here and 128 on the 1-byte
                        // channel.
                        if (parLevel == 0)
                            knxBaos.SendValue (knxChannel1Bit, 0);
                        else
                            knxBaos.SendValue (knxChannel1Bit, 1);
                        }
                    if (knxChannel1Byte > 0)
                        {
                        knxBaos.SendValue (knxChannel1Byte, parLevel);
                        }
                    }
                }
            }
        }
    }
