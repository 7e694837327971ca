/*
 * Holds the project's ballast lists and produces the Bralatix script parts that concern them.
 * ResolveGearGroups sizes each list per port, hands out DALI group numbers 0 to 15 on each of four
 * ports, then lets each list resolve its connections and reports the group counts to the
 * statistics. GenerateAddInitBralatix_Declaration and GenerateAddInitBralatix_Function append init
 * code; the latter emits port setup, the restore of power-off levels, fixed power-on values and
 * the start of background event lists. GenerateAddEventList emits those event lists, whose names
 * match the Start calls in the init function. GetContainerElement creates children by XML name.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DaliCommunication;
using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppBallastListContainer : Element
    {
        public AppBallastListContainer()
        {
            xmlName = "AppBallastListContainer";
            name = "BallastList Container";
            clearWithoutMessage = true;
            storeContainerInXml = true;
        }

        public override string ToString()
        {
            return Count.ToString() + " BallastListen";
        }

        /// <summary>
        /// Adds one table section with a table of contents to the parent and lets each child fill
        /// it; parFilterString is not used and children get null.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            // fill reports
            ReportSection reportSection = new ReportSection(ReportSection.SectionStyle.Table, true);

            reportSection.Title = "Ballast Listen";
            reportSection.TableOfContents = true;

            parSection.AddSubSection(reportSection);

            if (container != null)
            {
                for (int a = 0; a < container.Count; a++)
                    container[a].FillReport(reportSection, null);
            }
        }

        /// <summary>
        /// The name uses the count before adding, so with three lists the new one is "BL_3".
        /// </summary>
        public AppBallastList MakeNewBallastList()
        {
            AppBallastList list = new AppBallastList("BL_" + Count.ToString());
            Add(list);
            return list;
        }

        /// <summary>
        /// Only lists whose IsNoSubBallastList is true contribute their relay bits.
        /// </summary>
        public uint GetRelayMask()
        {
            uint retVal = 0;
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppBallastList ballastList = e as AppBallastList;
                    if (ballastList != null && ballastList.IsNoSubBallastList)
                        retVal |= ballastList.GetRelayMask();
                }
            }
            return retVal;
        }

        /// <summary>
        /// With no container it still succeeds, warning only when no broadcast port exists. Every
        /// child is cast to AppBallastList, so any other element type there throws
        /// InvalidCastException.
        /// </summary>
        public bool ResolveGearGroups(AppStatisticContainer parStatisticContainer, AppDefaultParameter parDefaultParameter, ErrorContainer error)
        {
            if (container == null)
            {
                if (!parDefaultParameter.ExistBroadcastPort())
                    error.AddWarning(Resource.GetString("IDS_I_NoEcgUsed"), null);
                return true;
            }
            // precalc BLA Height
            foreach (Element e in container)
            {
                AppBallastList list = (AppBallastList)e;
                list.UpdateGearPortSize();
            }
            // gctsToGearCount[p] ends as the number of group numbers handed out on port p.
            int[] gctsToGearCount = new int[4];
            AppBallastList bigBallastList = null;
            // Ports 0 to 3 are handled in turn; on each, group numbers counting up from 0 go to
            // the list picked in each pass, up to 16.
            for (byte a = 0; a < 4; a++)
            {
                gctsToGearCount[a] = 0;
                byte b = 0;
                while (b < 16)
                {
                    // check bla with biggest ballast count
                    int bigSize = 0;
                    bigBallastList = null;
                    foreach (AppBallastList bl in container)
                    {
                        int count = bl.GetBallastCount(a);
                        // A list wins when it reserves the port, or when it has more than one gear
                        // on the port and more than the best so far; a reserving list later in the
                        // order replaces an earlier pick even with fewer gear.
                        if (bl.GetIsPortReserved(a, false) || (count > 1 && count > bigSize))
                        {
                            bigSize = count;
                            bigBallastList = bl;
                        }
                    }
                    // When no list qualifies, the port ends early with fewer than 16 groups handed
                    // out.
                    if (bigBallastList == null)
                        break;

                    bigBallastList.gearGroup[a] = b;

                    b++;
                    gctsToGearCount[a]++;
                }
                // Reaching 16 counts as running out: if any list reserves this port, the whole
                // resolve fails with an error.
                if (b == 16)
                {
                    foreach (Element e in container)
                    {
                        AppBallastList bl = (AppBallastList)e;
                        if (bl.GetIsPortReserved(a, false))
                        {
                            error.AddError("Not enought DALI groups on port for reserved groups", null);
                            return false;
                        }
                    }
                }
            }
            // update connections
            foreach (Element e in container)
            {
                // Runs only after all four ports are assigned, so each list sees its final
                // gearGroup entries.
                AppBallastList bl = (AppBallastList)e;
                bl.ResolveGearGroups();
            }

            // Statistics are optional; a null container skips the report.
            if (parStatisticContainer != null)
                parStatisticContainer.SetGroupSize(gctsToGearCount[0], gctsToGearCount[1], gctsToGearCount[2], gctsToGearCount[3]);

            return true;
        }

        /// <summary>
        /// Casts every child to AppBallastList and calls its GenerateInit in container order.
        /// </summary>
        public void GenerateInit()
        {
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppBallastList ballastList = (AppBallastList)e;
                    ballastList.GenerateInit();
                }
            }
        }

        /// <summary>
        /// Only lists that the light control lists use are declared, and a null
        /// lightControlListContainer emits nothing and returns true. The first failing list stops
        /// generation with false.
        /// </summary>
        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, AppLightControlListContainer lightControlListContainer, ref byte tab, AppDefaultParameter defaultParameter, ErrorContainer error)
        {
            if (container != null && lightControlListContainer != null)
            {
                foreach (AppBallastList bl in container)
                {
                    if (lightControlListContainer.IsBallastListUsed(bl))
                    {
                        if (!bl.GenerateAddInitBralatix_Declaration(bralatixData, ref tab, defaultParameter, error))
                            return false;
                    }
                }
            }
            return true;
        }

        public bool GenerateAddInitBralatix_Function(BralatixData bralatixData, AppLightControlListContainer lightControlListContainer, AppOutputContainer outputContainer, ref byte tab, ErrorContainer error, bool parUpdateLevel, bool parQueryLampFailure, bool parEnableErrorLed)
        {

            // firstFlag is not changed in this method, so in the loop below workToDo becomes true
            // whenever any port yields a gear.
            bool firstFlag = true;
            // The port count defaults to 1 and becomes the DALI unit's port container count when
            // the AppApplication found by XML name has a daliUnit.
            int findPortValue = 1;
            DaliUnit_BaseExtended tempDaliUnit = bralatixData.PropDaliUnit;

            AppApplication app = UserGetElementByXmlName("AppApplication") as AppApplication;

            if(app != null)
            {
                if (app.daliUnit != null)
                    findPortValue = app.daliUnit.daliPortContainer.Count;
            }

            // Example: a mask of 0x5 emits EnableRelayEnergySaver for relays 1 and 3, followed by
            // one Delay( 600 ).
            uint relayMask = GetRelayMask();

            if (relayMask > 0)
            {
                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "//-> EnergySaver Relais aktivieren");


                for (byte a = 0; a < 32; a++)
                {
                    if ((relayMask & (uint)(1 << a)) != 0)
                        bralatixData.AddBralatixSourceLine(tab, "EnableRelayEnergySaver( " + (a+1).ToString() + ", " + "1" + " )");
                }
                bralatixData.AddBralatixSourceLine(tab, "Delay( 600 )");
                bralatixData.AddBralatixSourceLine(tab, "//<-");
            }

            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//-> FadeTime & Co setzen");

            // The same fixed block of DALI frames is emitted for each port index from 0 to
            // findPortValue-1.
            for(byte a = 0; a < findPortValue; a++)
            {
                string port = AppUtil.PortToBralatixConst(a);

                bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( " + port + ", 7 )");

                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", 0xA3, 0x01 , 4 )   //1 -> DTR");
                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", 0xFF, 0x2E , 1 )   //set fade time");
                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", 0xFF, 0x2E , 1 )   //set fade time");
                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", 0xA3, 0x00 , 1 )   //0 -> DTR");
                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", 0xC1, 0x06 , 1 )   //enable type 6");
                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", 0xFF, 0xE4 , 1 )   //set fast fade time");
                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", 0xFF, 0xE4 , 1 )   //set fast fade time");

                bralatixData.AddBralatixSourceLine(tab, "PrepareGroupSend( "+ port +", 6 )");

                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", 0xA3, 0xFF, 0x00 , 4 )   //0 -> DTR");
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", 0x03, 0xC3, 0x01 , 1 )   //set display value");
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", 0xFF, 0xC0, 0x2A , 1 )   //Stop silence mode");
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", 0xFF, 0xC0, 0x2A , 1 )   //Stop silence mode");
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", 0xFF, 0xFE, 0x1E , 1 )   //Stop silence mode DALI 2");
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", 0xFF, 0xFE, 0x1E , 1 )   //Stop silence mode DALI 2");
            }
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//-> letzten Lichtwert setzen");

            // Emits a script loop over indexes 0 to 63; for each index it builds a frame with
            // HighByteLevelAddress, reads the power-off level into its second byte and sends it on
            // every port.
            bralatixData.AddBralatixSourceLine(tab, "$global_index = 0");
            bralatixData.AddBralatixSourceLine(0, "loopB1:");
            bralatixData.AddBralatixSourceLine(tab, "$global_update[0] = HighByteLevelAddress( $global_index )");
            for (byte a = 0; a < findPortValue; a++)
            {
                string port = AppUtil.PortToBralatixConst(a);
                bralatixData.AddBralatixSourceLine(tab, "ReadPowerOffLevel( $global_update[1], " + port + ", $global_index )");
                bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + port + ", $global_update[], 2 )");
            }
            bralatixData.AddBralatixSourceLine(tab, "$global_index += 1");
            bralatixData.AddBralatixSourceLine(tab, "If( $global_index < 64 )");
            bralatixData.AddBralatixSourceLine(tab, "  Jump( loopB1 )");
            bralatixData.AddBralatixSourceLine(tab, "EndIf");
            bralatixData.AddBralatixSourceLine(tab, "//<-");

            // set group value/valueType/measBit/resetState
            bool workToDo = false;
            // level counts up from 0. For each level, every port is asked for its next gear with a
            // fixed power-on value, and one line is emitted per hit with portFlags shifted left
            // one bit, e.g. 5 becomes 10. The loop ends after the first level at which no port
            // returns a gear.
            byte level = 0;
            do
            {
                workToDo = false;
                byte portFlags = 0;
                byte gearAddress = 0;
                for (byte port = 0; port < findPortValue; port++)
                {
                    if(outputContainer.GenerateGetNextGearFixPowerOnValue(port, level, ref portFlags, ref gearAddress))
                    {
                        workToDo |= firstFlag;
                        string portText = AppUtil.PortToBralatixConst(port);
                        portFlags <<= 1;
                        bralatixData.AddBralatixSourceLine(tab, "Send2Byte( " + portText + ", " + portFlags.ToString() + ", " + gearAddress.ToString() + ", 2 )");
                    }
                }
                level++;
            }
            while (workToDo);

            // EventList in scene to update lightlevel
            if(parUpdateLevel)
            {
                // Starts the ev_B_UpdateLevel list that GenerateAddEventList emits when its
                // parUpdateLevel is set; on an IoT board the list is also registered through
                // SetHandleEventList.
                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "Start( ev_B_UpdateLevel )    //start level update");
                if (tempDaliUnit != null && tempDaliUnit.IotBoard)
                {
                    bralatixData.AddBralatixSourceLine(tab, "SetEventListId( $global_temp, ev_B_UpdateLevel )");
                    bralatixData.AddBralatixSourceLine(tab, "SetHandleEventList( 0x5C, $global_temp )");
                    bralatixData.AddBralatixSourceLine(tab, "");
                }
            }
            // ClearStoredFailure and exactly one EnableErrorLed line are emitted in every case,
            // with 1 or 0 taken from parEnableErrorLed.
            bralatixData.AddBralatixSourceLine(tab, "ClearStoredFailure()");
            if (parEnableErrorLed)
            {
                bralatixData.AddBralatixSourceLine(tab, "EnableErrorLed( 1 )");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "EnableErrorLed( 0 )");
            }
            if (parQueryLampFailure)
            {
                bralatixData.AddBralatixSourceLine(tab, "");
                bralatixData.AddBralatixSourceLine(tab, "Start( ev_B_QueryLampFailure )   //start query lampfailure");
            }

            bralatixData.AddBralatixSourceLine(tab, "");

            // recall scene init func
            if (tempDaliUnit != null && !tempDaliUnit.IotBoard && container != null && lightControlListContainer != null)
            {
                // Per-list init runs only with a known DALI unit that is not an IoT board, and
                // only for lists used by the light control lists; a null DALI unit skips it.
                foreach (AppBallastList bl in container)
                {
                    if (lightControlListContainer.IsBallastListUsed(bl))
                    {
                        if (!bl.GenerateAddInitBralatix_Function(bralatixData, ref tab, error))
                            return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Each child's event lists come first, and any failure returns false before the shared
        /// lists are written.
        /// </summary>
        public bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, bool parUpdateLevel, bool parQueryLampFailure, AppDefaultParameter parDefaultParameter, byte parPortSize)
        {
            if (container != null)
            {
                foreach (Element e in container)
                {
                    AppBallastList ballastList = (AppBallastList)e;
                    if (!ballastList.GenerateAddEventList(bralatixData, error))
                        return false;
                }
            }

            if (parUpdateLevel)
            {
                // The update list covers ports 0 to 3 except broadcast ports, independent of
                // parPortSize.
                int updatePortCount = 4;

                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Update Light Level");
                bralatixData.AddBralatixSourceLine(0, "EventList ev_B_UpdateLevel");
                bralatixData.AddBralatixSourceLine(2, "SetPriorityLow()");
                // Script flow: loopB2 resets the index, loopB3 updates arc power for indexes 0 to
                // 63 with a 2000 delay each, then the list jumps back to loopB2, so it never ends
                // on its own.
                bralatixData.AddBralatixSourceLine(0, "loopB2:");
                bralatixData.AddBralatixSourceLine(2, "$global_index = 0");
                bralatixData.AddBralatixSourceLine(0, "loopB3:");
                for (byte a = 0; a < updatePortCount; a++)
                {
                    if (!parDefaultParameter.IsBroadcastPort(a))
                    {
                        string port = AppUtil.PortToBralatixConst(a);
                        bralatixData.AddBralatixSourceLine(2, "UpdateArcPower( " + port + ", $global_index, " + "2" + " )");
                    }
                }
                bralatixData.AddBralatixSourceLine(2, "Delay( 2000 )");
                bralatixData.AddBralatixSourceLine(2, "$global_index += 1");
                bralatixData.AddBralatixSourceLine(2, "If( $global_index < 64 )");
                bralatixData.AddBralatixSourceLine(2, "  Jump( loopB3 )");
                bralatixData.AddBralatixSourceLine(2, "EndIf");
                bralatixData.AddBralatixSourceLine(2, "  Jump( loopB2 )");
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            if(parQueryLampFailure)
            {
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Query Lampfailure");
                bralatixData.AddBralatixSourceLine(0, "EventList ev_B_QueryLampFailure");
                bralatixData.AddBralatixSourceLine(2, "SetPriorityLow()");
                bralatixData.AddBralatixSourceLine(0, "loopB_CheckLmpFailure:");

                // Ports 0 and 1 are always queried; port 2 needs a parPortSize of at least 3 and
                // port 3 at least 4, and the query repeats after Delay( 20000 ).
                bralatixData.AddBralatixSourceLine(2, "Send2Byte( 0, 255, 146, 4 )");
                bralatixData.AddBralatixSourceLine(2, "Send2Byte( 1, 255, 146, 4 )");
                if (parPortSize >= 3)
                    bralatixData.AddBralatixSourceLine(2, "Send2Byte( 2, 255, 146, 4 )");
                if (parPortSize >= 4)
                    bralatixData.AddBralatixSourceLine(2, "Send2Byte( 3, 255, 146, 4 )");

                bralatixData.AddBralatixSourceLine(2, "Delay( 20000 )");
                bralatixData.AddBralatixSourceLine(2, "Jump( loopB_CheckLmpFailure )");
                bralatixData.AddBralatixSourceLine(0, "EndList");
            }

            return true;
        }


        /// <summary>
        /// Unknown names return null and add nothing. Known names create a new element, optionally
        /// auto-titled with underscore separators and given a fresh GUID string, and add it to this
        /// container.
        /// </summary>
        override public Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            ElementDataItems retVal = null;

            switch (xmlName)
            {
                case "AppBallastList":
                    retVal = new AppBallastList();
                    break;
                // The name "AppBallastListContainer" yields an AppBallastListAddressGroup element.
                case "AppBallastListContainer":
                    retVal = new AppBallastListAddressGroup();
                    break;
            }

            if (retVal != null)
            {
                if (autoTitel)
                    AutoTitel(retVal, Element.TitleSeperator.UnderScore);

                if (makeGuid)
                {
                    // set unic guid
                    Guid id = Guid.NewGuid();
                    retVal.guid.ValidText = id.ToString();
                }

                Add(retVal);
            }
            return retVal;
        }
    }
}
