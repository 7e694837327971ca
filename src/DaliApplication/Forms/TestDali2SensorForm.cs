/*
 * Checks the configuration of one DALI 2 input device, either a button or a presence sensor
 * instance, and rewrites any value that differs from the one this form expects. SetData must
 * supply the application and input before the form loads, because the Load handler immediately
 * calls StartTest, which reads them. StartTest derives the port, address byte and instance from
 * the input, queues a list of queries in one DaliSequence and sends it on the device's port, each
 * query paired with its own reply handler. Each handler writes its result to the text control and,
 * when the answer is wrong, sends its own correcting sequence. The handlers share the address and
 * instance fields, and the PIR timer handlers also depend on the event filter read just before
 * them.
 */
using System;
using System.Windows.Forms;
using DaliCommunication;
using Common;
using Common.Controls;

namespace DaliApplication.Forms
{
    public partial class TestDali2SensorForm : Form
    {
        #region Globale Variable

        /// <summary>
        /// Unit the ports are looked up in. SetData takes it from the application; while it is
        /// null, StartTest reports no connection and GetDaliPort returns null.
        /// </summary>
        private DaliUnit_Base daliUnit;

        /// <summary>
        /// Application handed over by SetData; UpdateButtonEventFilter returns false while it is
        /// null.
        /// </summary>
        private AppApplication application;
        /// <summary>
        /// Input under test. Its XmlName selects the button or PIR check, and its
        /// RealControlInstance supplies port, short address and channel.
        /// </summary>
        private AppInput appInput;

        /// <summary>
        /// Port of the sensor's control device, set in StartTest and used to find the DaliPort the
        /// query sequence is sent on.
        /// </summary>
        private Byte port = 0;

        /// <summary>
        /// Address byte used for every instance query and set command, built in StartTest from the
        /// short address shifted left one bit with the low bit set, so short address 5 gives 0x0B
        /// (11).
        /// </summary>
        private Byte addressByte = 0;
        /// <summary>
        /// Channel of the sensor instance, sent as the second byte of every instance command.
        /// </summary>
        private Byte instanceByte = 0;

        /// <summary>
        /// Filter the button instance should hold, built by OR-ing bits in UpdateButtonEventFilter.
        /// DlgQueryButtonEventFilter compares the device's reply with it, and its bit 0x08 decides
        /// whether the double timer is queried.
        /// </summary>
        private Byte buttonEventFilter = 0;

        /// <summary>
        /// Event filter last read from a PIR instance. StartTest resets it to 0,
        /// DlgQueryPirEventFilter sets it, and the hold and report timer handlers treat the value
        /// 0x08 as a special case.
        /// </summary>
        private Byte pirReadEventFilter = 0;
        #endregion




        /// <summary>
        /// Only builds the controls; no query runs until the form loads.
        /// </summary>
        public TestDali2SensorForm()
        {
            InitializeComponent();
        }


        private void TestDali2SensorForm_Load(object sender, EventArgs e)
        {
            // Runs the whole check as soon as the form loads, so SetData must have been called
            // before the form is shown.
            StartTest();
        }

        //==========================================================================================

        public void SetData(AppApplication parApplication, AppInput parAppInput)
        {
            // A null application leaves daliUnit as it was, so on a new form StartTest then
            // reports no connection.
            application = parApplication;

            if (application != null)
            {
                daliUnit = application.daliUnit;
            }

            appInput = parAppInput;
        }
        //==========================================================================================
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // The same button is the form's CancelButton with DialogResult Cancel, so Escape
            // closes the form as well.
            Close();
        }



        //==========================================================================================
        private DaliPort GetDaliPort(Byte parPort)
        {
            // Without a unit there is no container to search; every caller checks for null and
            // then sends nothing.
            if (daliUnit != null)
            {
                // The port number is used as the element index in the unit's port container, and
                // the element is cast to DaliPort.
                return (DaliPort)daliUnit.daliPortContainer.GetElement(parPort);
            }

            return null;
        }





        //==========================================================================================
        private bool UpdateButtonEventFilter()
        {
            // Only coupler button inputs carry the press-type flags; for any other input this
            // returns false, which StartTest reports as an internal error.
            AppInput_CouplerButton appInputButton = appInput as AppInput_CouplerButton;

            if (appInputButton == null)
            {
                return false;
            }

            if (application == null)
            {
                return false;
            }


            // GenerateInit runs before the actions are visited and before the enable flags below
            // are read.
            appInputButton.GenerateInit();

            // Each element that is an AppAction_Button_LightList or AppAction_Button_KnxBlind gets
            // UpdateEnableButtonEventTypes(null, true) before the enable flags are read; elements
            // that are not AppAction are skipped.
            for (int i = 0; i < appInputButton.Count; i++)
            {
                AppAction appActionBase = appInputButton.GetElement(i) as AppAction;

                if (appActionBase == null)
                {
                    continue;
                }


                // Dispatch is by XmlName; the cast that follows still checks the real type and
                // leaves the case through break when it yields null.
                switch (appActionBase.XmlName)
                {
                    case "AppAction_Button_LightList":
                        {
                            AppAction_Button_LightList appAction = appActionBase as AppAction_Button_LightList;

                            if (appAction == null)
                            {
                                break;
                            }

                            appAction.UpdateEnableButtonEventTypes(null, true);
                        }
                        break;


                    case "AppAction_Button_KnxBlind":
                        {
                            AppAction_Button_KnxBlind appAction = appActionBase as AppAction_Button_KnxBlind;

                            if (appAction == null)
                            {
                                break;
                            }

                            appAction.UpdateEnableButtonEventTypes(null, true);
                        }
                        break;

                    // Other action types are left untouched.
                    default:
                        break;
                }
            }





            // Each enabled press type ORs its bits into the current buttonEventFilter: short press
            // 0x04, long press 0x10 and 0x40, double press 0x08. Short and double press give 0x04
            // | 0x08 = 0x0C (12); adding long press gives 0x5C (92).
            if (appInputButton.shortPressEnabled.Wert == true)
            {
                buttonEventFilter |= 0x04;
            }

            if (appInputButton.longPressEnabled.Wert == true)
            {
                buttonEventFilter |= 0x10;
                buttonEventFilter |= 0x40;
            }

            if (appInputButton.doublePressEnabled.Wert == true)
            {
                buttonEventFilter |= 0x08;
            }

            // True tells StartTest that buttonEventFilter is ready for the queries and the
            // comparison in DlgQueryButtonEventFilter.
            return true;
        }





        //==========================================================================================
        private void StartTest()
        {
            // Both guards write an error line and return before anything is queued, so no query is
            // sent.
            if (daliUnit == null || daliUnit.IsOnline() == false)
            {
                textOutControl.TextOut("Error - no connection to the device");
                return;
            }

            // Port, address and channel all come from the real control instance and its control
            // device, so each link of that chain must be present.
            if (appInput == null || appInput.RealControlInstance == null || appInput.RealControlInstance.controlDevice == null)
            {
                textOutControl.TextOut("Error - no DALI 2 sensor");
                return;
            }

            port = appInput.RealControlInstance.controlDevice.port.Wert;

            // The shift is done on the short address value and the cast keeps the low eight bits
            // of the result.
            addressByte = (byte)((appInput.RealControlInstance.controlDevice.shortAddress.Wert << 1) | 0x01);
            instanceByte = appInput.RealControlInstance.channel.Wert;



            // All queries go into one sequence; each AddThreeByteCommand pairs address byte,
            // instance and command with the handler that receives that query's reply.
            DaliSequence sequence = new DaliSequence();

            switch (appInput.XmlName)
            {
                case "AppInput_CouplerButton":
                    // The expected filter must exist before queuing, since its bit 0x08 decides
                    // whether the double timer is queried and the event filter handler compares
                    // against it.
                    if (UpdateButtonEventFilter() == false)
                    {
                        textOutControl.TextOut("Error - intern error");
                        return;
                    }


                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand205.QueryButtonShortTimer, new DaliSequenceReplyEventHandler(DlgQueryButtonShortTimer));

                    // The double timer is only checked when double press is enabled.
                    if ((buttonEventFilter & 0x08) != 0)
                    {
                        sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand205.QueryButtonDoubleTimer, new DaliSequenceReplyEventHandler(DlgQueryButtonDoubleTimer));
                    }

                    // The event filter reply is judged against buttonEventFilter by
                    // DlgQueryButtonEventFilter.
                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryEventFilter, new DaliSequenceReplyEventHandler(DlgQueryButtonEventFilter));

                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryEventScheme, new DaliSequenceReplyEventHandler(DlgQueryEventSheme));
                    // Scheme, priority and status checks use the same handlers in the button and
                    // PIR branches.
                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryEventPriority, new DaliSequenceReplyEventHandler(DlgQueryEventPriority));

                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryInstanceStatus, new DaliSequenceReplyEventHandler(DlgQueryStatusChannel));
                    break;


                case "AppInput_CouplerPir":
                    // Cleared so that a value from an earlier run cannot steer the timer handlers
                    // when the filter query gives no value reply.
                    pirReadEventFilter = 0;

                    // Queued ahead of the timer queries, because the hold and report timer
                    // handlers read pirReadEventFilter, which this reply sets.
                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryEventFilter, new DaliSequenceReplyEventHandler(DlgQueryPirEventFilter));

                    // The three presence timers each get their own handler with its own expected
                    // value.
                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.QueryPresentEventHoldTimer, new DaliSequenceReplyEventHandler(DlgQueryPirHoldTimer));
                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.QueryAbsentReportTimer, new DaliSequenceReplyEventHandler(DlgQueryPirReportTimer));
                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.QueryPresentEntryTimer, new DaliSequenceReplyEventHandler(DlgQueryPirDeadtimeTimer));

                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryEventScheme, new DaliSequenceReplyEventHandler(DlgQueryEventSheme));
                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryEventPriority, new DaliSequenceReplyEventHandler(DlgQueryEventPriority));

                    sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.QueryInstanceStatus, new DaliSequenceReplyEventHandler(DlgQueryStatusChannel));
                    break;


                default:
                    textOutControl.TextOut("Error - device type not supported");
                    break;
            }

            // The sequence goes out on the port of the sensor's control device; with no unit or no
            // such port nothing is sent.
            DaliPort daliPort = GetDaliPort(port);

            if (daliPort != null)
            {
                daliPort.SendSequence(sequence);
            }
        }




        //==========================================================================================
        public void DlgQueryButtonShortTimer(Byte port, TypeReply replyType, Byte replyValue, Object tag)
        {
            // Handles the short timer query. A value reply is shown in steps of 20 ms, so the
            // expected 25 reads as 500 ms; any other value is reported as wrong and 25 is written
            // back. Invalid and timeout replies are only reported, and other reply types are
            // ignored.
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        if (replyValue == 25)
                        {
                            textOutControl.TextOut("Short Timer = " + replyValue.ToString() + " (" + (replyValue * 20).ToString() + " ms) - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Short Timer = " + replyValue.ToString() + " (" + (replyValue * 20).ToString() + " ms) - wrong - change to 25");



                            DaliSequence sequence = new DaliSequence();
                            // The new value is loaded into DTR0 with the 0xC1 command first; the
                            // set command that follows takes its value from DTR0.
                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 25);
                            // The set command is queued twice because DALI configuration commands
                            // only take effect when received twice in a row.
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand205.SetButtonShortTimer);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand205.SetButtonShortTimer);

                            // The port handed to this handler, not the port field, selects where
                            // the correction is sent.
                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }
                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Short Timer - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Short Timer - no answer");
                        break;
                    }

                default:
                    break;
            }
        }




        //==========================================================================================
        public void DlgQueryButtonDoubleTimer(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            // Same pattern as the short timer check with 10 as the expected value, shown as 200
            // ms; a reply of 15 is shown as 300 ms and rewritten to 10.
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        if (replyValue == 10)
                        {
                            textOutControl.TextOut("Double Timer = " + replyValue.ToString() + " (" + (replyValue * 20).ToString() + " ms) - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Double Timer = " + replyValue.ToString() + " (" + (replyValue*20).ToString() + " ms) - wrong - change to 10");



                            DaliSequence sequence = new DaliSequence();
                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 10);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand205.SetButtonDoubleTimer);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand205.SetButtonDoubleTimer);

                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }
                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Long Timer - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Long Timer - no answer");
                        break;
                    }

                default:
                    break;
            }
        }



        //==========================================================================================
        public void DlgQueryButtonEventFilter(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // The reply must equal the computed filter exactly; extra or missing bits
                        // both count as wrong, and the whole computed value is written back
                        // through DTR0.
                        if (replyValue == buttonEventFilter)
                        {
                            textOutControl.TextOut("Event Filter = " + replyValue.ToString() + " - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Event Filter = " + replyValue.ToString() + " - wrong - change to " + buttonEventFilter.ToString());



                            DaliSequence sequence = new DaliSequence();

                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, buttonEventFilter);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventFilter);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventFilter);

                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }

                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Event Filter - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Event Filter - no answer");
                        break;
                    }

                default:
                    break;
            }
        }


        //==========================================================================================
        public void DlgQueryPirEventFilter(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // Stored before it is judged, so the timer handlers see the value as read
                        // from the device even when it is then rewritten.
                        pirReadEventFilter = replyValue;

                        // Both 0x08 and 0x0D are accepted; anything else is replaced with 0x0D
                        // (13).
                        if (replyValue == 0x08 || replyValue == 0x0D)
                        {
                            textOutControl.TextOut("Event Filter = " + replyValue.ToString() + " - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Event Filter = " + replyValue.ToString() + " - wrong - change to 13");



                            DaliSequence sequence = new DaliSequence();

                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 0x0D);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventFilter);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventFilter);

                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }

                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Event Filter - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Event Filter - no answer");
                        break;
                    }

                default:
                    break;
            }
        }




        //==========================================================================================
        public void DlgQueryPirHoldTimer(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // Replies are shown in steps of 10 s. With filter 0x08 the hold timer is
                        // marked not used and any value passes; otherwise 2 (20 s) is expected and
                        // other values are rewritten.
                        if (pirReadEventFilter == 0x08)
                        {
                            textOutControl.TextOut("Hold Timer = " + replyValue.ToString() + " (" + (replyValue*10).ToString() + " s) - ok (not used)");
                        }
                        else if (replyValue == 2)
                        {
                            textOutControl.TextOut("Hold Timer = " + replyValue.ToString() + " (" + (replyValue * 10).ToString() + " s) - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Hold Timer = " + replyValue.ToString() + " (" + (replyValue * 10).ToString() + " s) - wrong - change to 2");



                            DaliSequence sequence = new DaliSequence();
                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 2);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetPresentEventHoldTimer);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetPresentEventHoldTimer);

                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }
                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Hold Timer - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Hold Timer - no answer");
                        break;
                    }

                default:
                    break;
            }
        }


        //==========================================================================================
        public void DlgQueryPirReportTimer(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // The expected report timer depends on the filter read before: 0 when it
                        // was 0x08, otherwise 11. If the filter query gave no value,
                        // pirReadEventFilter is still 0 from StartTest and 11 is expected.
                        if (pirReadEventFilter == 0x08)
                        {
                            if (replyValue == 0)
                            {
                                textOutControl.TextOut("Report Timer = " + replyValue.ToString() + " - ok");
                            }
                            else
                            {
                                textOutControl.TextOut("Report Timer = " + replyValue.ToString() + " - wrong - change to 0");



                                DaliSequence sequence = new DaliSequence();
                                sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 0);
                                sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetAbsentReportTimer);
                                sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetAbsentReportTimer);

                                DaliPort daliPort = GetDaliPort(port);

                                if (daliPort != null)
                                {
                                    daliPort.SendSequence(sequence);
                                }
                            }
                        }
                        else
                        {
                            if (replyValue == 11)
                            {
                                textOutControl.TextOut("Report Timer = " + replyValue.ToString() + " - ok");
                            }
                            else
                            {
                                textOutControl.TextOut("Report Timer = " + replyValue.ToString() + " - wrong - change to 11");



                                DaliSequence sequence = new DaliSequence();
                                sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 11);
                                sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetAbsentReportTimer);
                                sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetAbsentReportTimer);

                                DaliPort daliPort = GetDaliPort(port);

                                if (daliPort != null)
                                {
                                    daliPort.SendSequence(sequence);
                                }
                            }

                        }

                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Report Timer - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Report Timer - no answer");
                        break;
                    }

                default:
                    break;
            }
        }


        //==========================================================================================
        public void DlgQueryPirDeadtimeTimer(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // Checked through the present entry timer commands; 200 is expected
                        // whatever the filter is, and the value is shown without a unit.
                        if (replyValue == 200)
                        {
                            textOutControl.TextOut("Deadtime Timer = " + replyValue.ToString() + " - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Deadtime Timer = " + replyValue.ToString() + " - wrong - change to 200");



                            DaliSequence sequence = new DaliSequence();
                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 200);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetPresentEntryTimer);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand202.SetPresentEntryTimer);

                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }
                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Deadtime Timer - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Deadtime Timer - no answer");
                        break;
                    }

                default:
                    break;
            }
        }




        //==========================================================================================
        public void DlgQueryEventSheme(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // Shared by the button and PIR checks; scheme 2 is expected and any other
                        // reply is rewritten to 2 through DTR0.
                        if (replyValue == 2)
                        {
                            textOutControl.TextOut("Event Sheme = " + replyValue.ToString() + " - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Event Sheme = " + replyValue.ToString() + " - wrong - change to 2");



                            DaliSequence sequence = new DaliSequence();
                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 0x02);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventScheme);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventScheme);

                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }

                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Event Sheme - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Event Sheme - no answer");
                        break;
                    }

                default:
                    break;
            }
        }


        //==========================================================================================
        public void DlgQueryEventPriority(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // Shared by both checks; priority 3 is expected and any other reply is
                        // rewritten to 3.
                        if (replyValue == 3)
                        {
                            textOutControl.TextOut("Event Priority = " + replyValue.ToString() + " - ok");
                        }
                        else
                        {
                            textOutControl.TextOut("Event Priority = " + replyValue.ToString() + " - wrong - change to 3");



                            DaliSequence sequence = new DaliSequence();

                            sequence.AddThreeByteCommand(0xC1, (byte)DaliDeviceCommandExtended.DTR0, 0x03);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventPriority);
                            sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.SetEventPriority);

                            DaliPort daliPort = GetDaliPort(port);

                            if (daliPort != null)
                            {
                                daliPort.SendSequence(sequence);
                            }
                        }

                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Event Priority - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Event Priority - no answer");
                        break;
                    }

                default:
                    break;
            }
        }


        //==========================================================================================
        public void DlgQueryStatusChannel(Byte port, TypeReply replyType, Byte replyValue, object tag)
        {
            switch (replyType)
            {
                case TypeReply.Value:
                    {
                        // Only the exact value 2 passes. Any other value is then tested bit by
                        // bit, so one reply can print both the enable line and the error line.
                        if (replyValue == 2)
                        {
                            textOutControl.TextOut("Status = " + replyValue.ToString() + " - ok");
                        }
                        else
                        {
                            // Example: 0 has bit 0x02 clear, so the instance is enabled; 3 has it
                            // set and only the error line for bit 0x01 appears; 6 has bit 0x02 set
                            // and bit 0x01 clear, so nothing is printed.
                            if ((replyValue & 0x02) == 0)
                            {
                                textOutControl.TextOut("Status = " + replyValue.ToString() + " - wrong - enable event");



                                DaliSequence sequence = new DaliSequence();

                                // EnableInstance needs no DTR0 value and is sent twice like the
                                // other configuration commands.
                                sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.EnableInstance);
                                sequence.AddThreeByteCommand(addressByte, instanceByte, (byte)DaliInstanceCommand203.EnableInstance);

                                DaliPort daliPort = GetDaliPort(port);

                                if (daliPort != null)
                                {
                                    daliPort.SendSequence(sequence);
                                }
                            }

                            if ((replyValue & 0x01) == 0x01)
                            {
                                textOutControl.TextOut("Status = " + replyValue.ToString() + " - sensor error bit set");
                            }
                        }

                        break;
                    }

                case TypeReply.Invalid:
                    {
                        textOutControl.TextOut("Status - invalid answer");
                        break;
                    }

                case TypeReply.Timeout:
                    {
                        textOutControl.TextOut("Status - no answer");
                        break;
                    }

                default:
                    break;
            }
        }








    }
}
