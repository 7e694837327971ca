/*
 * Models a light-sensor action on UDP. It has only guid and titel, and it generates a polling
 * event list for the coupler light-sensor input among its users. GenerationHelperIfSensorFree
 * decides whether anything is generated: it returns false when there is no
 * AppInput_CouplerLightSensor, or when that input holds a regulation or twilight light-list
 * action. GenerateAddInitBralatix_Function writes Start for the list, and GenerateAddEventList
 * writes the list itself. Both need the same conditions: a free sensor, a non-empty list name, and
 * a connected device title with valid port and short address. This way a Start line is written
 * only together with its event list.
 */
using System;
using Bralatix;
using Common;
using DaliCommunication;

namespace DaliApplication
{
	//==============================================================================
    /// <summary>
	/// Diese Klasse stellt einen Helligkeitssensor dar, der an einem UDP-Kanal hängt
	/// </summary>
    public class AppAction_LightSensor_Udp : AppAction
    {
        /// <summary>
        /// Holds only guid, titel and toString, so this action has no property that
        /// FillDataItemDiscriptorList would treat as a default.
        /// </summary>
        static private DataItemDiscriptorList dataItemList = null;
        public static void InitClass()
        {
            if (AppAction_LightSensor_Udp.dataItemList == null)
            {
                AppAction_LightSensor_Udp.dataItemList = new DataItemDiscriptorList();
                AppAction_LightSensor_Udp.dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                AppAction_LightSensor_Udp.dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                AppAction_LightSensor_Udp.dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
            }
        }

        //----------------------------------------------
        public AppAction_LightSensor_Udp()
        {
            // InitClass must have run before the descriptor lookups below, which read the shared
            // list.
            if (AppAction_LightSensor_Udp.dataItemList == null)
            {
                InitClass();
            }
			
            xmlName = "AppAction_LightSensor_Udp";
            name = "IDS_N_AppActionLightLevelUdp";
                     
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
                     
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
        }

        public override String TitelBase
        {
            get
            {
                return("ActSensorUdp");
            }
        }

        //----------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // With onlyDefault nothing is added here, because this class has no default
            // properties. Only the full listing adds the three descriptors. The base class is
            // called in every case.
            if((deep <= deepMax) && (deep > 0))
            {
                if(onlyDefault == false)
                {
                    list.AddList(AppAction_LightSensor_Udp.dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        
        //--------------------------------------------------------------
        public override string ToString()
        {
            return(Name);
        }

        //---------------------------------------------------------
        public override Element MakeClone(String parCopyExtension, Element parSystem)
        {
            // The clone gets only a new guid and, when an extension is given, a title from the
            // container.
            AppAction_LightSensor_Udp newItem = new AppAction_LightSensor_Udp();

            Guid id = System.Guid.NewGuid();
            newItem.guid.ValidText = "" + id;
            
            // The container comes from parSystem when that is an AppApplication, otherwise from
            // this element's ActionContainer. With neither, the title stays unchanged.
            if(parCopyExtension != null)
            {
                AppActionContainer actionContainer = null;
                AppApplication app = parSystem as AppApplication;
                
                if(app != null)
                {
                    actionContainer = app.actionContainer;
                }
                else
                {
                    actionContainer = ActionContainer;
                }
                
                if(actionContainer != null)
                {
                    actionContainer.ChangeTitel(newItem, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            
            return(newItem);
        }
        
        //---------------------------------------------
        public override Boolean GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            // Start is emitted only under the same sensor-free, name and device checks that gate the event
            // list below. The name is also needed for the Start line itself.
            if(GenerationHelperIfSensorFree())
            {
                // The list name is "EvQuery_" plus the cleaned input title. It is null when there
                // is no input, and then no Start line is written.
                String name = GenerationGetEventListName();
                if(!string.IsNullOrEmpty(name))
                {
                    AppInput_CouplerLightSensor input = UserGetElementByXmlName("AppInput_CouplerLightSensor") as AppInput_CouplerLightSensor;
                    // input can be null here, and then deviceTitel is null as well, which skips
                    // the Start line.
                    DeviceTitel deviceTitel = (input != null) ? input.ConnectDeviceTitel : null;
                    if((deviceTitel != null) && (deviceTitel.port.Valid == true) && (deviceTitel.shortAddress.Valid == true))
                    {
                        bralatixData.AddBralatixSourceLine(tab, "Start( " + name + " )");
                    }
                }
            }
            // Returns true in every case, whether or not Start was written.
            return(true);
        }

        //---------------------------------------------
        public override Boolean GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            // Produces no lines when the sensor is not free, when there is no name, or when the
            // device title lacks a valid port or short address.
            if(GenerationHelperIfSensorFree())
            {
                String name = GenerationGetEventListName();
                if(!string.IsNullOrEmpty(name))
                {    
                    AppInput_CouplerLightSensor input = UserGetElementByXmlName("AppInput_CouplerLightSensor") as AppInput_CouplerLightSensor;
                    if(input != null)
                    {
                        DeviceTitel deviceTitel = input.ConnectDeviceTitel;
                        if((deviceTitel != null) && (deviceTitel.port.Valid == true) && (deviceTitel.shortAddress.Valid == true))
                        {
                            // AppUtil converts the port value to the constant text used in the
                            // generated calls.
                            String port = AppUtil.PortToBralatixConst(deviceTitel.port.Wert);
                            // The short address is shifted left one bit and the low bit is set.
                            // For example, short address 5 gives 0b1011 = 11, and 0 gives 1.
                            byte sourceAdr = (byte) (deviceTitel.shortAddress.Wert << 1 | 1);
                            byte channel = deviceTitel.channel.Wert;
                            // Name of the local array for this sensor, built from the cleaned
                            // input title. Index 1 is set to 1 after the first delay, and index 0
                            // receives the Query result in each pass.
                            String localA = "localA_" + GenerationGetNameBase();

                            bralatixData.AddBralatixSourceLine(  0,           "");
                            bralatixData.AddBralatixSourceLine(  0,           "");
                            // Writes a header comment in the generated source, followed by the
                            // action's title.
                            bralatixData.AddBralatixSourceLine(  0,           "//Sensoe-Loop: " + titel);
                            bralatixData.AddBralatixSourceLine(  0,           "EventList " + name );
                            // Runs once before the Loop label. The same Delay( 5000 ) also ends
                            // each pass before the jump back.
                            bralatixData.AddBralatixSourceLine(  2,               "Delay( 5000 )");
                            bralatixData.AddBralatixSourceLine(  2,               localA + "[1] = 1");
                            bralatixData.AddBralatixSourceLine(  2,               "");
                            bralatixData.AddBralatixSourceLine(  0,           "Loop:");
                            // Each pass prepares a group send on the port, queries into localA[0],
                            // and sends two three-byte frames to sourceAdr with the device
                            // channel.
                            bralatixData.AddBralatixSourceLine(  2,               "PrepareGroupSend( " + port + ", 2 )");
                            bralatixData.AddBralatixSourceLine(  2,               "Query( " + port + ", " + localA + "[0] )");
                            bralatixData.AddBralatixSourceLine(  2,               "Send3Byte( " + port + ", " + sourceAdr + ", 0xC1, " + channel + ", 4 )");
                            bralatixData.AddBralatixSourceLine(  2,               "Send3Byte( " + port + ", " + sourceAdr + ", 0xC2, " + channel + ", 1 )");


                            //---------------------------------------------------------------
                            int nr = 0;

                            for(; ; )
                            {
                                AppOutput_UdpSenderSensorValue action =  GetElementByXmlName("AppOutput_UdpSenderButton", nr) as AppOutput_UdpSenderSensorValue;
                                
                                if(action == null)
                                {
                                    break;
                                }
                                
                                nr++;
                            }

                            bralatixData.AddBralatixSourceLine(  2,               "Delay( 5000 )");
                            // The jump back to Loop repeats the query cycle for as long as the
                            // list runs. EndList closes the list.
                            bralatixData.AddBralatixSourceLine(  2,               "Jump( Loop )");
                            bralatixData.AddBralatixSourceLine(  0,           "EndList");
                        }
                    }	
                }
            }

            // Returns true also when no list was written, so a sensor that is not free does not
            // count as an error.
            return(true);
        }
		
        //---------------------------------------------
        private String GenerationGetEventListName()
        {
            // Wraps the name base with the "EvQuery_" prefix and passes a null base through as
            // null.
            String name = GenerationGetNameBase();

            if(name != null)
            {
                return("EvQuery_" + name);
            }

            return(null);
        }
		
        //---------------------------------------------
        private String GenerationGetNameBase()
        {
            // The base is the cleaned title of the first AppInput_CouplerLightSensor user. Both
            // the list name and the localA variable depend on it.
            AppInput_CouplerLightSensor input = UserGetElementByXmlName("AppInput_CouplerLightSensor") as AppInput_CouplerLightSensor;
                    
            if(input != null)
            {
                return(StringUtil.Cleanup(input.Titel.Text));
            }

			return(null);
		}
        
        //---------------------------------------------
        private Boolean GenerationHelperIfSensorFree()
        {
            // Checks every child element of the input, index 0 to Count-1, and skips null entries.
            AppInput_CouplerLightSensor input = UserGetElementByXmlName("AppInput_CouplerLightSensor") as AppInput_CouplerLightSensor;
                    
            if(input != null)
            {
	            for(int i = 0; i < input.Count; i++)
	            {
		            Common.Element act = input.GetElement(i);
		            if(act != null)
		            {
			            // Either of these two xml names on the input marks the sensor as not free,
			            // and this action then generates nothing.
			            if((act.XmlName == "AppAction_Regulation_LightList") ||
			               (act.XmlName == "AppAction_TwilightCondition_LightList"))
			            {
				            return(false);
			            }
		            }
	            }
            }
			else
			{
				// Without a coupler light-sensor input, the sensor also counts as not free.
				return(false);
			}
			
			
            // Reached only when the input exists and none of its elements has either name. An
            // input with Count 0 counts as free.
            return(true);
        }
    }
}
