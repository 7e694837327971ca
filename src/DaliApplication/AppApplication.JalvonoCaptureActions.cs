/*
 * Turns the actions captured in an ActionMapping for one room into app action objects, connects
 * them to inputs, output groups and zones, and runs the device search dialog flow. Each
 * WCapture_AddAction… method gets the captured action for a coupler event, either from
 * WCapture_GetActionToCouplerEvent or, for the timer, by scanning Actions directly. It then
 * creates the matching action object by class name through MakeNewAction and fills its option
 * fields with fixed string keys, levels, scene links and fade keys from WFadeTimeToString. Each
 * builder collects the input units of its coupler type with GetCouplers and passes the same object
 * as both input and output action to WCapture_ConnectAction. That method attaches it to every
 * input found, to every group of the mapping, to the room's zone and, for a conditional room, to
 * its condition case. The encoder builder removes leading PIR enable and disable items from the
 * captured click action's own item list, so calling it changes the captured data.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using DaliApplication.Forms;
using Common;
using DaliCommunication;
using Makaretu.Dns;
using Microsoft.Win32;
using Professional;
using System.Security.Policy;
using System.Management;

namespace DaliApplication
{
    public partial class AppApplication : ElementDataItems
    {
        /// <summary>
        /// Interne Methode zu WCapture: Hinzufügen der Aktion zu einem Drehgeber
        /// </summary>
        /// <param name="parWConfig"></param>
        /// <param name="parWCaptureHelper"> Von Capture erzeugte Strukturen</param>
        /// <param name="parWActionMapping"> Von Capture erzeugte Strukturen</param>
        void WCapture_AddActionEncoder(Configuration parWConfig, JalvonoCaptureHelper parWCaptureHelper, ActionMapping parWActionMapping)
        {
            action wActionClick;
            action wActionTurn;
            action wActionRightPress;
            action wActionLeftPress;
            SceneInRoom wScene;
            DeviceTitel wDeviceTitel;
            ActionItem wActionItem;
            AppAction_Encoder_LightList wSyrovioAction;
            List<Unit> wUsedInputChannel;
            // Set when the short-press action reports itself as long-time running. Its delayed
            // items then become up to two timed steps, instead of only the first item being used.
            bool wFlagIsRunningOnClick = false;
            // These two flags record which PIR items were removed from the undelayed head of the
            // click list. Together they decide whether the PIR timer is switched off.
            bool wFlagFoundPirEnable = false;
            bool wFlagFoundPirDisabled = false;

            // Each call returns null unless the event is listed as valid for an encoder and its
            // captured action checks as Valid. Every later use is therefore behind a null check,
            // either directly or through the creation condition.
            wActionClick = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.ShortPress, DataType.Encoder);
            wActionTurn = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.LongPress, DataType.Encoder);
            wActionRightPress = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.RightLongPress, DataType.Encoder);
            wActionLeftPress = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.LeftLongPress, DataType.Encoder);

            // A long-time-running click alone does not create the action. The condition below then
            // also needs a turn action, so the delayed steps are only filled in when a turn action
            // exists.
            if (wActionClick != null && wActionClick.isLongTimeRunning(CouplerEvent.ShortPress))
            {
                wFlagIsRunningOnClick = true;
            }

            // Creates the action when there is a turn action, or a click action that is not
            // long-time running. Example: a running click with no turn action creates nothing, and
            // no input or group is connected.
            if ((wActionTurn != null) || ((wActionClick != null) && !wFlagIsRunningOnClick))
            {
                // The cast yields null when MakeNewAction returns no object or an object of
                // another class. In that case the whole encoder setup, including the connection,
                // is skipped.
                wSyrovioAction = MakeNewAction("AppAction_Encoder_LightList", null) as AppAction_Encoder_LightList;
                if (wSyrovioAction != null)
                {
                    if (wActionClick != null)
                    {
                        // Removes each PIR enable or disable item from the click action's own list
                        // while the items carry no delay, and advances the index only when an item
                        // is kept. The scan stops at the first delayed item, so PIR items after a
                        // delay stay in the list. Example: [PirDisable 0 ms, On 0 ms, Off 500 ms]
                        // becomes [On, Off] with only the disabled flag set.
                        for (int wCount = 0; wCount < wActionClick.Items.Count; )
                        {
                            if (wActionClick.Items[wCount].DelayBeforeAction > 0)
                            {
                                break;
                            }
                            if (wActionClick.Items[wCount].ItemAction == action.ActionId.PirEnable)
                            {
                                wFlagFoundPirEnable = true;
                                wActionClick.Items.RemoveAt(wCount);
                            }
                            else if (wActionClick.Items[wCount].ItemAction == action.ActionId.PirDisable)
                            {
                                wFlagFoundPirDisabled = true;
                                wActionClick.Items.RemoveAt(wCount);
                            }
                            else
                            {
                                wCount++;
                            }
                        }
                    }
                    // Only a PIR disable without an enable switches the PIR timer off and selects
                    // pir_Disabled. If both were found, or only an enable, the PIR fields keep
                    // their starting values.
                    if (wFlagFoundPirDisabled && !wFlagFoundPirEnable)
                    {
                        // nur PIR Disabled
                        wSyrovioAction.pirTimerEnabled.ValidWert = false;
                        wSyrovioAction.pirConnection.ValidText = "pir_Disabled";
                    }

                    // Only a first item without delay becomes the short action. If the list is
                    // empty after the PIR items were removed, or starts with a delay, no short
                    // action, level or fade time is set.
                    if (wActionClick != null && wActionClick.Items.Count > 0 && wActionClick.Items[0].DelayBeforeAction == 0)
                        wActionItem = wActionClick.Items[0];
                    else
                        wActionItem = null;

                    if (wActionItem != null)
                    {
                        // The fade time comes from the item's fade-in time. WFadeTimeToString maps
                        // 0 to 15 to their own keys and every other value to "default".
                        wSyrovioAction.fadeTime.ValidText = WFadeTimeToString(wActionItem.FadeInTime);
                        // The item's action picks the branch. On and Toggle branch further on
                        // ItemActionType, Off needs nothing more, and any other action leaves
                        // shortAction unset.
                        switch (wActionItem.ItemAction)
                        {
                            case action.ActionId.On:
                                switch (wActionItem.ItemActionType)
                                {
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.shortAction.ValidText = "goToLastLevel";
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.shortAction.ValidText = "goToLevel";
                                        wSyrovioAction.level.ValidWert = wActionItem.LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.shortAction.ValidText = "startRegulation";
                                        break;
                                    case action.ActionId.GotoScene:
                                        wSyrovioAction.shortAction.ValidText = "goToScene";
                                        // Only the first scene of the list is used. A null scene,
                                        // or one without a DeviceTitel, leaves the scene link
                                        // unset while shortAction stays goToScene.
                                        wScene = wActionItem.SceneList[0];
                                        if (wScene == null)
                                            break;
                                        wDeviceTitel = DeviceTitelContainer.GetMakeDeviceTitel(TypeDeviceTitelClass.Scene, wScene.Name);
                                        if (wDeviceTitel == null)
                                            break;
                                        wSyrovioAction.scene.ValidLinkElement = wDeviceTitel;
                                        break;
                                    case action.ActionId.SceneStepping:
                                        wSyrovioAction.shortAction.ValidText = "NextScene";
                                        // This loop has no upper bound: it ends only when
                                        // SceneList yields null for the current index. sceneCount
                                        // is set to the number of the last slot that got a link. A
                                        // scene whose DeviceTitel is null fills nothing, so for
                                        // scenes A, B, C where B has none, scene_1 and scene_3 are
                                        // linked and the count is count_3.
                                        for (int wCount = 0; true; wCount++)
                                        {
                                            wScene = wActionItem.SceneList[wCount];
                                            if (wScene == null)
                                                break;
                                            wDeviceTitel = DeviceTitelContainer.GetMakeDeviceTitel(TypeDeviceTitelClass.Scene, wScene.Name); ;
                                            if (wDeviceTitel != null)
                                            {
                                                // Index 0 sets no count, so a single linked scene
                                                // leaves sceneCount at its starting value. Scenes
                                                // after the fifth are still looked up but match no
                                                // case and fill no slot.
                                                switch (wCount)
                                                {
                                                    case 0:
                                                        wSyrovioAction.scene_1.ValidLinkElement = wDeviceTitel;
                                                        break;
                                                    case 1:
                                                        wSyrovioAction.scene_2.ValidLinkElement = wDeviceTitel;
                                                        wSyrovioAction.sceneCount.ValidText = "count_2";
                                                        break;
                                                    case 2:
                                                        wSyrovioAction.scene_3.ValidLinkElement = wDeviceTitel;
                                                        wSyrovioAction.sceneCount.ValidText = "count_3";
                                                        break;
                                                    case 3:
                                                        wSyrovioAction.scene_4.ValidLinkElement = wDeviceTitel;
                                                        wSyrovioAction.sceneCount.ValidText = "count_4";
                                                        break;
                                                    case 4:
                                                        wSyrovioAction.scene_5.ValidLinkElement = wDeviceTitel;
                                                        wSyrovioAction.sceneCount.ValidText = "count_5";
                                                        break;
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;
                            case action.ActionId.Off:
                                wSyrovioAction.shortAction.ValidText = "off";
                                break;
                            // Toggle uses the same types as On but writes the toggle keys. Scene
                            // stepping has no toggle form here and leaves shortAction unset.
                            case action.ActionId.Toggle:
                                switch (wActionItem.ItemActionType)
                                {
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.shortAction.ValidText = "toggleLastLevel";
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.shortAction.ValidText = "toggleLevel";
                                        wSyrovioAction.level.ValidWert = wActionItem.LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.shortAction.ValidText = "toggleRegulation";
                                        break;
                                    case action.ActionId.GotoScene:
                                        wSyrovioAction.shortAction.ValidText = "toggleScene";
                                        wScene = wActionItem.SceneList[0];
                                        if (wScene != null)
                                        {
                                            wDeviceTitel = DeviceTitelContainer.GetMakeDeviceTitel(TypeDeviceTitelClass.Scene, wScene.Name);
                                            if (wDeviceTitel != null)
                                            {
                                                wSyrovioAction.scene.ValidLinkElement = wDeviceTitel;
                                            }
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    // Only the first item of the turn action decides the long action, and the list
                    // is indexed without a count check. The two step-dimming cases, and any action
                    // not listed, leave longAction unchanged.
                    if (wActionTurn != null)
                    {
                        switch (wActionTurn.Items[0].ItemAction)
                        {
                            case action.ActionId.DimmDownStep:
                                break;
                            case action.ActionId.DimmDownStepSingle:
                                break;
                            case action.ActionId.DimmUpDown:
                                wSyrovioAction.longAction.ValidText = "dimming";
                                break;
                            case action.ActionId.DimmDown:
                                wSyrovioAction.longAction.ValidText = "dimmingDown";
                                break;
                            case action.ActionId.DimmUp:
                                wSyrovioAction.longAction.ValidText = "dimmingUp";
                                break;
                            case action.ActionId.StoreScene:
                                wSyrovioAction.longAction.ValidText = "storeScene";
                                break;
                        }
                    }
                    // This block is reached only together with a turn action, because a running
                    // click alone created nothing. It maps the click's delayed items onto at most
                    // two timed steps, after the first item may already have become the short
                    // action.
                    if (wFlagIsRunningOnClick)
                    {
                        int wStep = 0;
                        bool wExit = false;
                        // Holds whole seconds summed over the items passed since the last written
                        // step. The delay of a skipped item therefore carries into the next step
                        // that is written. It is reset after each written step.
                        int wSumDelays = 0;
                        for (int wCount = 0; wCount < wActionClick.Items.Count; wCount++)
                        {
                            // Skips an undelayed first item, which was already used as the short
                            // action. Every later item is considered, even with zero delay, and so
                            // is a first item that has its own delay.
                            if (wActionClick.Items[wCount].DelayBeforeAction > 0 || wCount > 0)
                            {
                                bool wFlagShowItem = false;
                                // Each delay is divided by 1000 before summing, so fractions are
                                // lost per item. Two items of 1500 ms add up to 2 s, not 3 s.
                                wSumDelays += (wActionClick.Items[wCount].DelayBeforeAction / 1000);
                                switch (wStep)
                                {
                                    case 0:
                                        // Only Off, and On with a light level, make a step. Any
                                        // other item writes nothing, but its delay stays in the
                                        // sum.
                                        switch (wActionClick.Items[wCount].ItemAction)
                                        {
                                            case action.ActionId.Off:
                                                wSyrovioAction.actionStep1.ValidText = "off";
                                                wFlagShowItem = true;
                                                break;
                                            case action.ActionId.On:
                                                if (wActionClick.Items[wCount].ItemActionType == action.ActionId.GotoLightLevel)
                                                {
                                                    wSyrovioAction.actionStep1.ValidText = "goToLevel";
                                                    wSyrovioAction.levelStep1.ValidWert = wActionClick.Items[wCount].LightLevel;
                                                    wFlagShowItem = true;
                                                }
                                                break;
                                        }
                                        if (wFlagShowItem)
                                        {
                                            // delayedAction counts the steps written so far.
                                            // Example: [On 0 ms, On level 40 after 2000 ms, Off
                                            // after 3000 ms] gives step 1 goToLevel 40 after 2 s,
                                            // then step 2 off after 3 s, with count_2.
                                            wSyrovioAction.delayedAction.ValidText = "count_1";
                                            wSyrovioAction.timeDelayStep1.Wert = (uint)wSumDelays;
                                            wSyrovioAction.fadeTimeStep1.Text = WFadeTimeToString(wActionClick.Items[wCount].FadeInTime);
                                            wSumDelays = 0;
                                            wStep++;
                                        }
                                        break;
                                    case 1:
                                        switch (wActionClick.Items[wCount].ItemAction)
                                        {
                                            case action.ActionId.Off:
                                                wSyrovioAction.actionStep2.ValidText = "off";
                                                wFlagShowItem = true;
                                                break;
                                            case action.ActionId.On:
                                                if (wActionClick.Items[wCount].ItemActionType == action.ActionId.GotoLightLevel)
                                                {
                                                    wSyrovioAction.actionStep2.ValidText = "goToLevel";
                                                    wSyrovioAction.levelStep2.ValidWert = wActionClick.Items[wCount].LightLevel;
                                                    wFlagShowItem = true;
                                                }
                                                break;
                                        }
                                        if (wFlagShowItem)
                                        {
                                            wSyrovioAction.delayedAction.ValidText = "count_2";
                                            wSyrovioAction.timeDelayStep2.Wert = (uint)wSumDelays;
                                            wSyrovioAction.fadeTimeStep2.Text = WFadeTimeToString(wActionClick.Items[wCount].FadeInTime);
                                            wSumDelays = 0;
                                            wStep++;
                                        }
                                        break;
                                    // Once two steps are written, the next considered item ends
                                    // the loop, so a third delayed step is never shown.
                                    default:
                                        wExit = true;
                                        break;
                                }
                                if (wExit)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // The same object serves as input action and output action. It is attached to
                    // every encoder input of the mapping and receives every group of the room.
                    wUsedInputChannel = parWActionMapping.GetCouplers(parWConfig, DataType.Encoder);
                    WCapture_ConnectAction(parWCaptureHelper, parWActionMapping, wSyrovioAction, wSyrovioAction, wUsedInputChannel);
                }
            }
        }


        /// <summary>
        /// Interne Methode zu WCapture: Hinzufügen der Aktion zu einem Schalter oder Taster
        /// </summary>
        /// <param name="parWConfig"></param>
        /// <param name="parWCaptureHelper"> Von Capture erzeugte Strukturen</param>
        /// <param name="parWActionMapping"> Von Capture erzeugte Strukturen</param>
        void WCapture_AddActionSwitch(Configuration parWConfig, JalvonoCaptureHelper parWCaptureHelper, ActionMapping parWActionMapping)
        {
            action wActionPressed;
            action wActionReleased;
            AppAction_Switch_LightList wSyrovioAction;
            List<Unit> wUsedInputChannel;

            // On stands for the press and Off for the release of the switch. Either one alone is
            // enough to create the action.
            wActionPressed = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.On, DataType.Switch);
            wActionReleased = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.Off, DataType.Switch);
            if (wActionPressed != null || wActionReleased != null)
            {
                wSyrovioAction = MakeNewAction("AppAction_Switch_LightList", null) as AppAction_Switch_LightList;
                if (wSyrovioAction != null)
                {
                    // Only a first item without delay is used. A delayed or absent press leaves
                    // switchOn and the fade time at their starting values, and the item list is
                    // indexed without checking its count.
                    if (wActionPressed != null && wActionPressed.Items[0].DelayBeforeAction == 0)
                    {
                        // The fade time is taken only from the press item, never from the release.
                        wSyrovioAction.fadeTime.ValidText = WFadeTimeToString(wActionPressed.Items[0].FadeInTime);
                        switch (wActionPressed.Items[0].ItemAction)
                        {
                            case action.ActionId.On:
                                // Only light level, regulation and last level are mapped. A scene
                                // target or any other type leaves switchOn unset, unlike the
                                // encoder and timer builders.
                                switch (wActionPressed.Items[0].ItemActionType)
                                {
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.switchOn.ValidText = "goToLevel";
                                        wSyrovioAction.levelOn.ValidWert = wActionPressed.Items[0].LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.switchOn.ValidText = "startRegulation";
                                        break;
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.switchOn.ValidText = "goToLastLevel";
                                        break;
                                }
                                break;
                            case action.ActionId.Off:
                                wSyrovioAction.switchOn.ValidText = "off";
                                break;
                            case action.ActionId.Toggle:
                                switch (wActionPressed.Items[0].ItemActionType)
                                {
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.switchOn.ValidText = "toggleLevel";
                                        wSyrovioAction.levelOn.ValidWert = wActionPressed.Items[0].LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.switchOn.ValidText = "toggleRegulation";
                                        break;
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.switchOn.ValidText = "toggleLastLevel";
                                        break;
                                }
                                break;
                        }
                    }

                    // The release side fills switchOff and levelOff the same way, but sets no fade
                    // time of its own.
                    if (wActionReleased != null && wActionReleased.Items[0].DelayBeforeAction == 0)
                    {
                        switch (wActionReleased.Items[0].ItemAction)
                        {
                            case action.ActionId.On:
                                switch (wActionReleased.Items[0].ItemActionType)
                                {
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.switchOff.ValidText = "goToLevel";
                                        wSyrovioAction.levelOff.ValidWert = wActionReleased.Items[0].LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.switchOff.ValidText = "startRegulation";
                                        break;
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.switchOff.ValidText = "goToLastLevel";
                                        break;
                                }
                                break;
                            case action.ActionId.Off:
                                wSyrovioAction.switchOff.ValidText = "off";
                                break;
                            case action.ActionId.Toggle:
                                switch (wActionReleased.Items[0].ItemActionType)
                                {
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.switchOff.ValidText = "toggleLevel";
                                        wSyrovioAction.levelOff.ValidWert = wActionReleased.Items[0].LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.switchOff.ValidText = "toggleRegulation";
                                        break;
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.switchOff.ValidText = "toggleLastLevel";
                                        break;
                                }
                                break;
                        }
                    }
                    // Connects the action to every switch input of the mapping and to all groups
                    // of the room.
                    wUsedInputChannel = parWActionMapping.GetCouplers(parWConfig, DataType.Switch);
                    WCapture_ConnectAction(parWCaptureHelper, parWActionMapping, wSyrovioAction, wSyrovioAction, wUsedInputChannel);
                }
            }
        }

        /// <summary>
        /// Interne Methode zu WCapture: Hinzufügen der Aktion zu einem Bewegungsmelder
        /// </summary>
        /// <param name="parWConfig"></param>
        /// <param name="parWCaptureHelper"> Von Capture erzeugte Strukturen</param>
        /// <param name="parWActionMapping"> Von Capture erzeugte Strukturen</param>
        void WCapture_AddActionPir(Configuration parWConfig, JalvonoCaptureHelper parWCaptureHelper, ActionMapping parWActionMapping)
        {
            action wActionPir;
            AppAction_Pir_LightList wSyrovioAction;
            List<Unit> wUsedInputChannel;
            int wStep;

            // Without a captured movement action, no PIR action is created.
            wActionPir = WCapture_GetActionToCouplerEvent(parWConfig, parWActionMapping, CouplerEvent.Movement, DataType.PirSensor);
            if (wActionPir == null)
            {
                return;
            }
            wSyrovioAction = MakeNewAction("AppAction_Pir_LightList", null) as AppAction_Pir_LightList;
            // Starting values are a dead time of 30 and lights that never go off. Only an Off item
            // in the list changes the second value.
            wSyrovioAction.deadTime.ValidWert = 30;
            wSyrovioAction.lightCanGoOff.ValidWert = false;
            // wStep tracks how far the item list has been mapped: 0 before the main action, 1
            // after it, 2 after the first delayed step, and 3 or 10 after the second. It also
            // selects the PIR mode at the end.
            wStep = 0;
            foreach (ActionItem wActionItem in wActionPir.Items)
            {
                switch (wActionItem.ItemAction)
                {
                    // A None item at the start marks movement as doing nothing. Later On items
                    // then fill the delayed steps, which gives one of the half-automatic modes.
                    case action.ActionId.None:
                        if (wStep == 0)
                        {
                            wStep = 1;
                            wSyrovioAction.action.ValidText = "nothing";
                        }
                        break;
                    // Items are read in list order. The first On sets the main action, and each
                    // following On with a scene or level fills the next step.
                    case action.ActionId.On:
                        switch (wStep)
                        {
                            case 0:

                                switch (wActionItem.ItemActionType)
                                {
                                    // The scene is looked up as a PirCoupler DeviceTitel by the
                                    // item's SceneGoto name. If none is found, the action stays
                                    // goToScene without a link.
                                    case action.ActionId.GotoScene:
                                        wSyrovioAction.action.ValidText = "goToScene";
                                        DeviceTitel wDeviceTitel = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.PirCoupler, wActionItem.SceneGoto.Name);
                                        if (wDeviceTitel != null)
                                        {
                                            wSyrovioAction.scene.ValidLinkElement = wDeviceTitel;
                                        }
                                        break;
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.action.ValidText = "goToLastLevel";
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.action.ValidText = "goToLevel";
                                        wSyrovioAction.level.ValidWert = wActionItem.LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.action.ValidText = "startRegulation";
                                        break;
                                }
                                // The main action's fade time is set, and wStep moves to 1,
                                // whatever the item type. An unmapped type therefore still passes
                                // on to the delayed steps.
                                wSyrovioAction.fadeTimeLightOn.ValidText = WFadeTimeToString(wActionItem.FadeInTime);
                                wStep = 1;
                                break;
                            case 1:
                                // Only scene and level targets advance to step 2. Any other type
                                // stays at step 1, yet the delay and fade time below are still
                                // written, and a later item can overwrite them.
                                switch (wActionItem.ItemActionType)
                                {
                                    case action.ActionId.GotoScene:
                                        wSyrovioAction.actionStep1.ValidText = "goToScene";
                                        DeviceTitel wDeviceTitel = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.PirCoupler, wActionItem.SceneGoto.Name);
                                        if (wDeviceTitel != null)
                                        {
                                            wSyrovioAction.sceneStep1.ValidLinkElement = wDeviceTitel;
                                        }
                                        wStep = 2;
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.actionStep1.ValidText = "goToLevel";
                                        wSyrovioAction.levelStep1.ValidWert = wActionItem.LightLevel;
                                        wStep = 2;
                                        break;
                                }
                                // Delays are stored in whole seconds. For example, 90500 ms
                                // becomes 90 by integer division before the cast to UInt16.
                                wSyrovioAction.timeDelayStep1.ValidWert = (UInt16)(wActionItem.DelayBeforeAction / 1000);
                                wSyrovioAction.fadeTimeStep1.ValidText = WFadeTimeToString(wActionItem.FadeInTime);
                                break;
                            case 2:
                                switch (wActionItem.ItemActionType)
                                {
                                    case action.ActionId.GotoScene:
                                        wSyrovioAction.actionStep2.ValidText = "goToScene";
                                        DeviceTitel wDeviceTitel = DeviceTitelContainer.GetDevice(TypeDeviceTitelClass.PirCoupler, wActionItem.SceneGoto.Name);
                                        if (wDeviceTitel != null)
                                        {
                                            wSyrovioAction.sceneStep2.ValidLinkElement = wDeviceTitel;
                                        }
                                        // Step 10 matches no case, so later On items are ignored.
                                        // The final mode then falls to the two-reduction variant.
                                        wStep = 10;
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.actionStep2.ValidText = "goToLevel";
                                        wSyrovioAction.levelStep2.ValidWert = wActionItem.LightLevel;
                                        wStep = 10;
                                        break;
                                }
                                wSyrovioAction.timeDelayStep2.ValidWert = (UInt16)(wActionItem.DelayBeforeAction / 1000);
                                wSyrovioAction.fadeTimeStep2.ValidText = WFadeTimeToString(wActionItem.FadeInTime);
                                break;
                        }
                        break;
                    // An Off item anywhere in the list lets the light go off after its delay,
                    // using its fade-out time. When there are several Off items, the last one
                    // wins.
                    case action.ActionId.Off:
                        wSyrovioAction.lightCanGoOff.ValidWert = true;
                        wSyrovioAction.timeDelayOff.ValidWert = (UInt16)(wActionItem.DelayBeforeAction / 1000);
                        wSyrovioAction.fadeTimePirLightOff.ValidText = WFadeTimeToString(wActionItem.FadeOutTime);
                        break;
                    // A reduction applies only after a main action of startRegulation. It fills
                    // the step that wStep points to and then advances wStep. At any other step,
                    // the break leaves the switch without incrementing wStep.
                    case action.ActionId.ReductionTo:
                        if (wSyrovioAction.action.Text == "startRegulation")
                        {
                            if (wStep == 1)
                            {
                                wSyrovioAction.actionStep1.ValidText = "startRegulationScaled";
                                wSyrovioAction.timeDelayStep1.ValidWert = (UInt16)(wActionItem.DelayBeforeAction / 1000);
                                wSyrovioAction.fadeTimeStep1.ValidText = WFadeTimeToString(wActionItem.FadeInTime);
                                wSyrovioAction.scaleStep1.ValidWert = wActionItem.Reduction;
                                wSyrovioAction.scaleLimitEnableStep1.ValidWert = wActionItem.LimtEcg;
                                wSyrovioAction.scaleLimitStep1.ValidWert = wActionItem.LimitEcgValue;
                            }
                            else if (wStep == 2)
                            {
                                wSyrovioAction.actionStep2.ValidText = "startRegulationScaled";
                                wSyrovioAction.timeDelayStep2.ValidWert = (UInt16)(wActionItem.DelayBeforeAction / 1000);
                                wSyrovioAction.fadeTimeStep2.ValidText = WFadeTimeToString(wActionItem.FadeInTime);
                                wSyrovioAction.scaleStep2.ValidWert = wActionItem.Reduction;
                                wSyrovioAction.scaleLimitEnableStep2.ValidWert = wActionItem.LimtEcg;
                                wSyrovioAction.scaleLimitStep2.ValidWert = wActionItem.LimitEcgValue;
                            }
                            else
                            {
                                break;
                            }
                            wStep++;
                        }
                        break;
                }
            }
            wSyrovioAction.pirMode.ValidText = "FullAutomatic";
            // The mode depends on whether movement does nothing and on how far wStep got. Example:
            // None, then On level after 60 s, gives step 2 and halfAutomaticOneReduction. Example:
            // On regulation, then one ReductionTo, gives step 2 and FullAutomaticOneReduction.
            if (wSyrovioAction.action.Text == "nothing")
            {
                switch (wStep)
                {
                    case 1:
                        wSyrovioAction.pirMode.ValidText = "halfAutomatic";
                        break;
                    case 2:
                        wSyrovioAction.pirMode.ValidText = "halfAutomaticOneReduction";
                        break;
                    // The default branch takes every step value other than 1 and 2, such as 3 or
                    // 10.
                    default:
                        wSyrovioAction.pirMode.ValidText = "halfAutomaticTwoReduction";
                        break;
                }
            }
            else
            {
                switch (wStep)
                {
                    case 1:
                        wSyrovioAction.pirMode.ValidText = "FullAutomatic";
                        break;
                    case 2:
                        wSyrovioAction.pirMode.ValidText = "FullAutomaticOneReduction";
                        break;
                    default:
                        wSyrovioAction.pirMode.ValidText = "FullAutomaticTwoReduction";
                        break;
                }
            }
            // Connects the action to every PIR sensor input of the mapping and to all groups of
            // the room.
            wUsedInputChannel = parWActionMapping.GetCouplers(parWConfig, DataType.PirSensor);
            WCapture_ConnectAction(parWCaptureHelper, parWActionMapping, wSyrovioAction, wSyrovioAction, wUsedInputChannel);
        }

        /// <summary>
        /// Interne Methode zu WCapture: Hinzufügen der Aktion zu einem Helligkeitssensor
        /// </summary>
        /// <param name="parWConfig"></param>
        /// <param name="parWCaptureHelper"> Von Capture erzeugte Strukturen</param>
        /// <param name="parWActionMapping"> Von Capture erzeugte Strukturen</param>
        void WCapture_AddActionRegulation(Configuration parWConfig, JalvonoCaptureHelper parWCaptureHelper, ActionMapping parWActionMapping)
        {
            AppAction_Regulation_LightList wSyrovioAction;
            List<Unit> wUsedInputChannel;

            // No action is created for a mapping without light sensors.
            if (parWActionMapping.RegulationSettings.LightSensorList.Count == 0)
            {
                return;
            }
            wSyrovioAction = MakeNewAction("AppAction_Regulation_LightList", null) as AppAction_Regulation_LightList;
            wSyrovioAction.lightOffDelay.Wert = 0;
            // The geometry factor is divided by 16 in floating point and rounded to one decimal,
            // so 40 becomes 2.5.
            wSyrovioAction.geometryFactor.ValidWert = Math.Round((double)parWActionMapping.RegulationSettings.RegulationGeometryFactor / 16, 1);
            // The tolerance is divided by 2.55 and rounded to a whole number, so 51 becomes 20.
            wSyrovioAction.tolerance.ValidWert = Math.Round(parWActionMapping.RegulationSettings.RegulationTolerance / 2.55, 0);
            // Both values must be positive, which also keeps the division below away from zero.
            // Otherwise calibration and reference keep their starting values.
            if (parWActionMapping.RegulationSettings.RegulationSetPoint > 0 && parWActionMapping.RegulationSettings.RegulationArcPower255Prozent > 0)
            {
                // Example: set point 300 and arc power 150 give 300 × 255 / 150 = 510 for the
                // sensor value. The reference becomes 150 × 100 / 255, rounded to 58.8.
                wSyrovioAction.calibrateSensorValue.ValidWert = Math.Round(parWActionMapping.RegulationSettings.RegulationSetPoint * 255 / parWActionMapping.RegulationSettings.RegulationArcPower255Prozent, 1);
                wSyrovioAction.referenceRegulationValue.ValidWert = Math.Round(parWActionMapping.RegulationSettings.RegulationArcPower255Prozent * 100.0 / 255.0, 1);
            }
            // The switch-off setting can only turn lightOffEnabled on. When it is false, the field
            // keeps whatever value it had.
            if (parWActionMapping.RegulationSettings.RegulationLightSwitchOff == true)
            {
                wSyrovioAction.lightOffEnabled.ValidWert = true;
            }

            // Connects the regulation action to every brightness sensor input and to all groups of
            // the room.
            wUsedInputChannel = parWActionMapping.GetCouplers(parWConfig, DataType.BrightnessSensor);
            WCapture_ConnectAction(parWCaptureHelper, parWActionMapping, wSyrovioAction, wSyrovioAction, wUsedInputChannel);
        }

        /// <summary>
        /// Interne Methode zu WCapture: Hinzufügen der Uhrzeitaktion
        /// </summary>
        /// <param name="parWConfig"></param>
        /// <param name="parWCaptureHelper"></param>
        /// <param name="parWActionMapping"></param>
        void WCapture_AddActionTimerEvent(Configuration parWConfig, JalvonoCaptureHelper parWCaptureHelper, ActionMapping parWActionMapping)
        {
            SceneInRoom wScene;
            DeviceTitel wDeviceTitel;
            action wActionTimer;
            AppAction_Impuls_LightList wSyrovioAction;
            List<Unit> wUsedInputChannel;

            wActionTimer = null;
            // Takes the first Actions entry for the timer event directly, without the valid-event
            // and IsUsed checks that WCapture_GetActionToCouplerEvent applies.
            if (parWActionMapping.Actions != null)
            {
                foreach (UnitInRoomAction wAction in parWActionMapping.Actions)
                {
                    if (wAction.coupEvent == CouplerEvent.Timer)
                    {
                        wActionTimer = wAction.usedAction;
                        break;
                    }
                }
            }
            if (wActionTimer != null)
            {
                wSyrovioAction = MakeNewAction("AppAction_Impuls_LightList", null) as AppAction_Impuls_LightList;
                if (wSyrovioAction != null)
                {
                    if (wActionTimer != null)
                    {
                        // Only the first item of the timer action is read, and its list is indexed
                        // without a count check.
                        wSyrovioAction.fadeTime.ValidText = WFadeTimeToString(wActionTimer.Items[0].FadeInTime);
                        switch (wActionTimer.Items[0].ItemAction)
                        {
                            case action.ActionId.On:
                                switch (wActionTimer.Items[0].ItemActionType)
                                {
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.action.ValidText = "goToLastLevel";
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.action.ValidText = "goToLevel";
                                        wSyrovioAction.level.ValidWert = wActionTimer.Items[0].LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.action.ValidText = "startRegulation";
                                        break;
                                    case action.ActionId.GotoScene:
                                        wSyrovioAction.action.ValidText = "goToScene";
                                        wScene = wActionTimer.Items[0].SceneList[0];
                                        if (wScene == null)
                                            break;
                                        wDeviceTitel = DeviceTitelContainer.GetMakeDeviceTitel(TypeDeviceTitelClass.Scene, wScene.Name);
                                        if (wDeviceTitel == null)
                                            break;
                                        wSyrovioAction.scene.ValidLinkElement = wDeviceTitel;
                                        break;
                                }
                                break;
                            case action.ActionId.Off:
                                wSyrovioAction.action.ValidText = "off";
                                break;
                            case action.ActionId.Toggle:
                                switch (wActionTimer.Items[0].ItemActionType)
                                {
                                    case action.ActionId.GotoLastLevel:
                                        wSyrovioAction.action.ValidText = "toggleLastLevel";
                                        break;
                                    case action.ActionId.GotoLightLevel:
                                        wSyrovioAction.action.ValidText = "toggleLevel";
                                        wSyrovioAction.level.ValidWert = wActionTimer.Items[0].LightLevel;
                                        break;
                                    case action.ActionId.Regulation:
                                        wSyrovioAction.action.ValidText = "toggleRegulation";
                                        break;
                                    case action.ActionId.GotoScene:
                                        wSyrovioAction.action.ValidText = "toggleScene";
                                        wScene = wActionTimer.Items[0].SceneList[0];
                                        if (wScene == null)
                                            break;
                                        wDeviceTitel = DeviceTitelContainer.GetMakeDeviceTitel(TypeDeviceTitelClass.Scene, wScene.Name);
                                        if (wDeviceTitel == null)
                                            break;
                                        wSyrovioAction.scene.ValidLinkElement = wDeviceTitel;
                                        break;
                                }
                                break;
                            // Unlike the switch and encoder builders, the timer maps PIR enable
                            // and disable to actions of its own.
                            case action.ActionId.PirEnable:
                                wSyrovioAction.action.ValidText = "enablePresenceDetection";
                                break;
                            case action.ActionId.PirDisable:
                                wSyrovioAction.action.ValidText = "suppressPresenceDetection";
                                break;
                        }
                    }
                    // Connects the timer action to the timer inputs of the mapping and to all
                    // groups of the room.
                    wUsedInputChannel = parWActionMapping.GetCouplers(parWConfig, DataType.Timer);
                    WCapture_ConnectAction(parWCaptureHelper, parWActionMapping, wSyrovioAction, wSyrovioAction, wUsedInputChannel);
                }
            }
        }

        /// <summary>
        /// Returns the captured action for one coupler event and coupler type, or null. The event
        /// must first appear in ValidEvents with the same type. Then ActionEventIndexGet must give
        /// an index of 0 or more, and that action's IsUsed must report Valid. Errors that IsUsed
        /// adds go into a local list that is dropped on return.
        /// </summary>
        Professional.action WCapture_GetActionToCouplerEvent(Configuration parWConfig, ActionMapping parWActionMapping, CouplerEvent parCouplerEvent, DataType parCouplerType
        )
        {
            bool wFlagValid = false;
            List<SyrovioProjectError> wErrorList;

            // One matching valid event is enough, so the scan stops at the first one.
            foreach (Professional.descriptionEvent wValidEvent in parWActionMapping.ValidEvents)
            {
                if (wValidEvent.coupEvent == parCouplerEvent && wValidEvent.couplerType == parCouplerType)
                {
                    wFlagValid = true;
                    break;
                }
            }
            if (wFlagValid == false)
                return null;

            wErrorList = new List<SyrovioProjectError>();
            if (parWActionMapping != null)
            {
                // A negative index means that no action is stored for the event.
                int wActionIndex = parWActionMapping.ActionEventIndexGet(parCouplerEvent);
                if (wActionIndex >= 0)
                {
                    if (parWActionMapping.Actions[wActionIndex].IsUsed(wErrorList, parWConfig, parWActionMapping) == action.ActionState.Valid)
                    {
                        return parWActionMapping.Actions[wActionIndex].usedAction;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Internal method for WCapture: mounting input unit and output units.Gilt auch für Aktion Encoder, das nur nicht über Siemens Konfig dekodiert wurde
        /// </summary>
        /// <param name="parWCaptureHelper"></param>
        /// <param name="parWActionMapping"></param>
        /// <param name="parAppActionIn">Input unit</param>
        /// <param name="parAppActionOut">Ausgabe unit</param>
        /// <param name="parWUsedInputChannel"></param>
        void WCapture_ConnectAction(JalvonoCaptureHelper parWCaptureHelper, ActionMapping parWActionMapping, AppAction parAppActionIn, AppAction parAppActionOut,
            List<Unit> parWUsedInputChannel)
        {
            Room wRoom = null;
            ViewBoxes.ViewBoxRegion wZone;

            // For a room with a conditional parent, the zone is taken from the parent room. The
            // output action is also added to the condition case of this room, if the helper has
            // one.
            if (parWActionMapping.room.condParent == null)
            {
                wRoom = parWActionMapping.room;
            }
            else
            {
                wRoom = parWActionMapping.room.condParent;
                AppAction_Case wCase = parWCaptureHelper.GetCondition(parWActionMapping.room);
                if (wCase != null)
                {
                    wCase.Add(parAppActionOut);
                }
            }
            wZone = parWCaptureHelper.GetZone(wRoom);
            // An input unit without an AppInput is skipped. Each one found receives the input
            // action and is placed in the zone.
            foreach (Unit wUsedInputUnit in parWUsedInputChannel)
            {
                AppInput wAppInput = parWCaptureHelper.GetInput(wUsedInputUnit);
                if (wAppInput != null)
                {
                    wAppInput.Add(parAppActionIn);
                    RegionCheckAddDevice(wZone, wAppInput);
                }
            }
            // Every group of the mapping is added to the output action. It is added to the zone
            // only when the zone exists.
            foreach (UnitInRoomGroup wAction in parWActionMapping.Groups)
            {
                AppOutput_BLGroup wAppGroup;

                wAppGroup = parWCaptureHelper.GetGroup(wAction.grp);
                if (parAppActionOut != null)
                {
                    parAppActionOut.Add(wAppGroup);
                }
                if (wZone != null)
                {
                    RegionCheckAddGroup(wZone, wAppGroup);
                }
            }
        }

        /// <summary>
        /// Add scene to appGroup
        /// </summary>
        /// <param name="wScene"></param>
        /// <param name="appGroup"></param>
        void WCaptureScene(SceneInRoom wScene, AppOutput_BL appGroup)
        {
            // Adds one entry per light of the scene to the group: the scene name, the light's name
            // and its level, with 0 passed as the last argument.
            foreach (var wLight in wScene.levels)
            {
                string wSyrovioMoreName = wLight.Key.Name;
                double wSyrovioLevel = wLight.Value.level;
                appGroup.AddScene(wScene.Name, wSyrovioMoreName, wSyrovioLevel, 0);
            }
        }

        /// <summary>
        /// Maps fade times 0 to 15 onto the keys fadeTime_0 to fadeTime_15. Any other value, such
        /// as -1 or 16, gives "default".
        /// </summary>
        string WFadeTimeToString(int wFadeTime)
        {
            switch (wFadeTime)
            {
                case 0:
                    return "fadeTime_0";
                case 1:
                    return "fadeTime_1";
                case 2:
                    return "fadeTime_2";
                case 3:
                    return "fadeTime_3";
                case 4:
                    return "fadeTime_4";
                case 5:
                    return "fadeTime_5";
                case 6:
                    return "fadeTime_6";
                case 7:
                    return "fadeTime_7";
                case 8:
                    return "fadeTime_8";
                case 9:
                    return "fadeTime_9";
                case 10:
                    return "fadeTime_10";
                case 11:
                    return "fadeTime_11";
                case 12:
                    return "fadeTime_12";
                case 13:
                    return "fadeTime_13";
                case 14:
                    return "fadeTime_14";
                case 15:
                    return "fadeTime_15";
            }
            return "default";
        }

        /// <summary>
        /// Uses the same mapping for fade rates, returning "fadeRateDefault" for values outside 0
        /// to 15.
        /// </summary>
        string WFadeRateToString(int wFadeRate)
        {
            switch (wFadeRate)
            {

                case 0:
                    return "fadeRate_0";
                case 1:
                    return "fadeRate_1";
                case 2:
                    return "fadeRate_2";
                case 3:
                    return "fadeRate_3";
                case 4:
                    return "fadeRate_4";
                case 5:
                    return "fadeRate_5";
                case 6:
                    return "fadeRate_6";
                case 7:
                    return "fadeRate_7";
                case 8:
                    return "fadeRate_8";
                case 9:
                    return "fadeRate_9";
                case 10:
                    return "fadeRate_10";
                case 11:
                    return "fadeRate_11";
                case 12:
                    return "fadeRate_12";
                case 13:
                    return "fadeRate_13";
                case 14:
                    return "fadeRate_14";
                case 15:
                    return "fadeRate_15";
            }
            return "fadeRateDefault";
        }

        #region Device Search
        /// <summary>
        /// Open device search dialog, gears and inputs can be selected.
        /// </summary>
        /// <returns>True: search dialog is OK, False: search dialog ist Cancel</returns>
        public bool OpenDeviceSearchDialog()
        {
            // Asks for both gears and inputs. The overload may still drop gears when no gear
            // broadcast mask is set.
            return OpenDeviceSearchDialog(true, true);
        }
        /// <summary>
        /// Open device search dialog.
        /// </summary>
        /// <param name="parFlagControlGear">Shows gear (true)</param>
        /// <param name="parFlagInputDevice">Shows inputs (true)</param>
        /// <returns>True: search dialog is OK, False: search dialog ist Cancel</returns>
        public bool OpenDeviceSearchDialog(bool parFlagControlGear, bool parFlagInputDevice)
        {
            bool wFlagShowPreConfig = false;
            // With a gear broadcast port mask of zero, gear search is turned off whatever the
            // caller asked for.
            if (defaultParameter.PortMaskBroadcastGear == 0)
            {
                parFlagControlGear = false;
            }

            // If nothing is left to search, no dialog opens and false is returned.
            if (!parFlagControlGear && !parFlagInputDevice)
            {
                return false;
            }
            DialogResult wDialogResult = DialogResult.None;

            // This unit type gets the remote search form. Only that form can ask for the preset
            // configuration afterwards, so the flag stays false with the other form.
            if (daliUnit is CytaVik.Professional.DaliUnit_Professional_2P)
            {

                DeviceSearchRemoteForm wDeviceSearchDialog = new DeviceSearchRemoteForm();
                wDeviceSearchDialog.SetData(this, parFlagControlGear, parFlagInputDevice);
                wDialogResult = wDeviceSearchDialog.ShowDialog();
                wFlagShowPreConfig = wDeviceSearchDialog.FlagPresetConfig;
            }
            else
            {
                DeviceSearchForm2 wDeviceSearchDialog = new DeviceSearchForm2();
                wDeviceSearchDialog.SetData(this, parFlagControlGear, parFlagInputDevice);
                wDialogResult = wDeviceSearchDialog.ShowDialog();
            }


            switch (wDialogResult)
            {

                // After OK, the preset configuration replaces the naming dialogs when it was asked
                // for. Otherwise each naming dialog opens only for a searched kind for which the
                // matching CheckExistingNotLocated… call reports true.
                case DialogResult.OK:
                    if (wFlagShowPreConfig)
                    {
                        PresetConfigForm wPresetConfigForm = new PresetConfigForm();
                        wPresetConfigForm.SetData(this);
                        wPresetConfigForm.ShowDialog();
                        return true;
                    }

                    if (parFlagControlGear && CheckExistingNotLocatedGears())
                    {
                        OpenControlGearNamingDialog(parFlagControlGear);
                    }
                    if (parFlagInputDevice && CheckExistingNotLocatedInputs())
                    {
                        OpenInputDeviceNamingDialog(NamingInputForm.TypeMode.Nothing, TypeInputSingleType.Button, TypeInputCouplerType.Button);
                    }
                    return true;
                // Abort still counts as success for the caller.
                case DialogResult.Abort:
                    return true;
                // Retry opens the firmware dialog of the DALI unit when one is set, and reports
                // failure.
                case DialogResult.Retry:
                    if (daliUnit != null)
                        daliUnit.OpenFirmwareDialog(false);
                    return false;
                // Cancel and any other dialog result return false.
                default:
                    return false;
            }
        }
        #endregion
    }
}
