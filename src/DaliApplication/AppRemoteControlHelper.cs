/*
 * Builds the list of UDP inputs and UDP sender outputs that one LAN user may access within a
 * region. Update first clears the element's container. It then looks up the user by title and adds
 * every matching input and output. Any of them without an order index gets a new one from the
 * application, and the container is then sorted by order. UpdateOrder re-sorts the same container
 * and sends a ChangeOrder message. Both methods work on the inherited container and the
 * application passed to the constructor.
 */
using System;

using Common;
using DaliApplication;

namespace DaliApplication
{
    public class AppRemoteControlHelper : Common.Element
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="parApplication"></param>
        public AppRemoteControlHelper(AppApplication parApplication)
        {
            // May be null. Update then leaves the list empty.
            application = parApplication;            
        }

        public void Update(String parUser, String parRegion)
        {            
            // Clears first, so every call rebuilds the list from scratch. An unknown user or
            // missing application leaves it empty.
            ClearContainer();

            if (application != null)
            {
                // The user is found by title and needs a valid index, because that index picks the
                // access bit tested below.
                AppLanAccessData appLanAccessData = application.lanAccessContainer.GetAppLanAccessDataByTitle(parUser);
                if( appLanAccessData != null && appLanAccessData.index.Valid)
                {
                    // ****************************************************
                    // Add input
                    // ****************************************************
                    for (int i = 0; i < application.inputContainer.Count; i++)
                    {                        
                        AppInput_Udp appInputUdp = application.inputContainer.GetElement(i) as AppInput_Udp;
                        // Included only if the user's index bit is set in the element's access
                        // flags. For example, index 3 gives mask 8, so flags 10 pass (10 & 8 = 8)
                        // and flags 5 do not (5 & 8 = 0).
                        if (appInputUdp != null && appInputUdp.IsInRegion(parRegion, true) && (appInputUdp.lanAccessDataLanAccessFlags.Wert & (1 << appLanAccessData.index.Wert)) != 0)
                        {                            
                            // index order
                            if (!appInputUdp.order.Valid || appInputUdp.order.Wert < 0)
                            {
                                // A missing or negative order gets the next index from the
                                // application and is written back to the element, so it keeps that
                                // order in later updates.
                                appInputUdp.order.ValidWert = application.RemoteGetNextOrderIndex();
                            }
                            Add(appInputUdp);
                        }
                    }
                    // ****************************************************
                    // Add output
                    // ****************************************************
                    for (int i = 0; i < application.outputContainer.Count; i++)
                    {                        
                        // Matches every AppOutput_UdpSender subclass, including the light-level,
                        // sensor-value and state outputs.
                        AppOutput_UdpSender appOutputUdpSender = application.outputContainer.GetElement(i) as AppOutput_UdpSender;
                        if (appOutputUdpSender != null &&  appOutputUdpSender.IsInRegion(parRegion, true) && (appOutputUdpSender.lanAccessDataLanAccessFlags.Wert & (1 << appLanAccessData.index.Wert)) != 0)
                        {                            
                            // index order
                            if (!appOutputUdpSender.order.Valid || appOutputUdpSender.order.Wert < 0)
                            {
                                appOutputUdpSender.order.ValidWert = application.RemoteGetNextOrderIndex();
                            }
                            Add(appOutputUdpSender);
                        }
                    }        
                    // Sort
                    container.Sort(CompareByOrder);
                }
            }            
        }
        /// <summary>
        /// Sorts the current list again without re-filtering, then notifies listeners that the
        /// order changed.
        /// </summary>
        public void UpdateOrder()
        {
            container.Sort(CompareByOrder);
            SendMessage(new ChangeMessage(this, TypeMessage.ChangeOrder));
        }

        /// <summary>
        /// Elements that are not UDP inputs or senders, or whose order is negative, count as -1.
        /// They then compare equal to everything. For example, orders 2 and 5 give -1, 5 and 2 give
        /// 1, and 3 and 3, or -1 and 4, give 0.
        /// </summary>
        static private int CompareByOrder(Element ex, Element ey)
        {
            int x = -1;
            int y = -1;

            AppInput_Udp appInput_Udp = ex as AppInput_Udp;
            if (appInput_Udp != null)
            {
                x = appInput_Udp.order.Wert;
            }
            else
            {
                AppOutput_UdpSender appOutput_UdpSender = ex as AppOutput_UdpSender;
                if (appOutput_UdpSender != null)
                {
                    x = appOutput_UdpSender.order.Wert;
                }
            }

            
            appInput_Udp = ey as AppInput_Udp;
            if (appInput_Udp != null)
            {
                y = appInput_Udp.order.Wert;
            }
            else
            {
                AppOutput_UdpSender appOutput_UdpSender = ey as AppOutput_UdpSender;
                if (appOutput_UdpSender != null)
                {
                    y = appOutput_UdpSender.order.Wert;
                }
            }

            // A positive or negative result comes only when both orders are non-negative and
            // differ; every other case returns 0.
            if (x >= 0 && y >= 0 && x != y)
            {
                if (x < y)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }


        /// <summary>
        /// Set only by the constructor and read by Update.
        /// </summary>
        AppApplication application;
    }
}
