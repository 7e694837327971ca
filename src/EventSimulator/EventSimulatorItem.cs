/*
 * Simulates a device on a DALI bus that sends an event command repeatedly on a countdown.
 * EventSimulatorItem holds its settings (type, action, port, short address, delay and remaining
 * time) as validated fields. Each field is described by an entry in a static descriptor list,
 * which is built once and shared by every instance. A caller drives the countdown through
 * TimeStep. When the count expires, SendEvent builds a sequence from the action and short address
 * and sends it on the chosen port.
 */
using Common;

namespace EventSimulator
{
    /// <summary>
    /// Text keys used as labels for the parameters and their list choices in the descriptors below.
    /// </summary>
    public class TxtId
    {
        public const string IDS_C_Default = "IDS_C_Default";
        public const string IDS_P_Type = "IDS_P_Type";
        public const string IDS_P_Action = "IDS_P_Actione";
        public const string IDS_P_TimeDelay = "IDS_P_TimeDelay";
        public const string IDS_P_TimeActual = "IDS_P_TimeActual";
        public const string IDS_V_MotionSensor = "IDS_V_MotionSensor";
        public const string IDS_V_Button = "IDS_V_Button";
        public const string IDS_V_Switch = "IDS_V_Switch";
        public const string IDS_V_ShortPush = "IDS_V_ShortPush";
        public const string IDS_V_Motion = "IDS_V_Motion";
        public const string IDS_V_SwitchOn = "IDS_V_SwitchOn";
        public const string IDS_V_SwitchOff = "IDS_V_SwitchOff";
    }

    /// <summary>
    /// Values stored in the type and action fields. SendEvent compares the action text against
    /// these, so the stored text must match them exactly.
    /// </summary>
    public class ConstEventSimulator
    {
        public const string TypeMotionSensor = "TypeMotionSensor";
        public const string TypeSwitch = "TypeSwitch";
        public const string TypeButton = "TypeButton";
        public const string ActionShortPush = "ActionShortPush";
        public const string ActionSwitchOn = "ActionSwitchOn";
        public const string ActionSwitchOff = "ActionSwitchOff";
        public const string ActionMotion = "ActionMotion";
    }
    public class EventSimulatorItem : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances and filled once by InitClass. Each instance's fields fetch their
        /// descriptor from it by name, so the names used here and in the constructor must agree.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        public ValidString type;
        public ValidString action;
        public ValidByte shortAddress;
        public ValidByte port;
        public ValidDouble timeDelay;
        public ValidDouble timeActual;

        /// <summary>
        /// Range for both time editors, from 1 to 86400 (60*60*24).
        /// </summary>
        const int conMinDelayTime = 1;
        const int conMaxDelayTime = 60 * 60 * 24;

        /// <summary>
        /// Builds the shared descriptor list on the first call; later calls see a non-null list and
        /// do nothing. The order of additions sets the order of the full list that
        /// FillDataItemDiscriptorList hands out.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                DataItemDiscriptor dataItem = null;
                DataItemEditor_ListToString editor = null;
                dataItem = new DataItemDiscriptor("type", TxtId.IDS_P_Type, TxtId.IDS_C_Default, TypeTranslation.ByList);
                editor = new DataItemEditor_ListToString(true);
                dataItem.DataItemEditor = editor;
                editor.AddItem(ConstEventSimulator.TypeMotionSensor, TxtId.IDS_V_MotionSensor);
                editor.AddItem(ConstEventSimulator.TypeButton, TxtId.IDS_V_Button);
                editor.AddItem(ConstEventSimulator.TypeSwitch, TxtId.IDS_V_Switch);
                dataItemList.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("action", TxtId.IDS_P_Action, TxtId.IDS_C_Default, TypeTranslation.ByList);
                editor = new DataItemEditor_ListToString(true);
                dataItem.DataItemEditor = editor;
                editor.AddItem(ConstEventSimulator.ActionShortPush, TxtId.IDS_V_ShortPush);
                editor.AddItem(ConstEventSimulator.ActionMotion, TxtId.IDS_V_Motion);
                editor.AddItem(ConstEventSimulator.ActionSwitchOn, TxtId.IDS_V_SwitchOn);
                editor.AddItem(ConstEventSimulator.ActionSwitchOff, TxtId.IDS_V_SwitchOff);
                dataItemList.list.Add(dataItem);

                // Maps the stored bytes 0 to 3 to the letters A to D. SendEvent uses the byte
                // itself to pick the port from the container.
                dataItem = new DataItemDiscriptor("port", "IDS_Port", TxtId.IDS_C_Default, TypeTranslation.ByList);
                DataItemEditor_ListToByte editorByte = new DataItemEditor_ListToByte();
                editorByte.AddItem(0, "A");
                editorByte.AddItem(1, "B");
                editorByte.AddItem(2, "C");
                editorByte.AddItem(3, "D");
                dataItem.DataItemEditor = editorByte;
                dataItemList.AddItem(dataItem);

                dataItem = new DataItemDiscriptor("shortAddress", "IDS_Shortaddress", TxtId.IDS_C_Default, false);
                // Capping the address at 63 keeps the left shift in SendEvent within a byte: 63 <<
                // 1 = 126.
                dataItem.DataItemEditor = new DataItemEditor_Number(0, 63);
                dataItemList.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("timeDelay", TxtId.IDS_P_TimeDelay, TxtId.IDS_C_Default, false);
                dataItem.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.Minute);
                dataItemList.list.Add(dataItem);

                dataItem = new DataItemDiscriptor("timeActual", TxtId.IDS_P_TimeActual, TxtId.IDS_C_Default, false);
                dataItem.DataItemEditor = new DataItemEditor_Number(conMinDelayTime, conMaxDelayTime, DataItemEditor_Number.TypeResolution.Minute);
                dataItemList.list.Add(dataItem);
            }
        }

        /// <summary>
        /// Makes sure the shared descriptors exist, then creates each field bound to its descriptor
        /// and registers it in dataItems. The defaults are button, short push, port 0 and address
        /// 0.
        /// </summary>
        public EventSimulatorItem()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "EventSimulatorItem";
            name = "EventSimulatorItem";

            type = new ValidString(dataItemList.GetDataItemByName("type"), this);
            type.ValidText = ConstEventSimulator.TypeButton;
            dataItems.Add(type);

            action = new ValidString(dataItemList.GetDataItemByName("action"), this);
            action.ValidText = ConstEventSimulator.ActionShortPush;
            dataItems.Add(action);

            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            port.ValidWert = 0;
            dataItems.Add(port);

            shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            shortAddress.ValidWert = 0;
            dataItems.Add(shortAddress);

            timeDelay = new ValidDouble(dataItemList.GetDataItemByName("timeDelay"), this);
            // Because timeActual starts at 0, the first TimeStep drops it to -1 and sends at once,
            // then reloads this 60.
            timeDelay.ValidWert = 60;
            dataItems.Add(timeDelay);

            timeActual = new ValidDouble(dataItemList.GetDataItemByName("timeActual"), this);
            timeActual.ValidWert = 0;
            dataItems.Add(timeActual);
        }

        /// <summary>
        /// At depths from 1 to deepMax, adds this item's descriptors. With onlyDefault it adds five
        /// of them and leaves out timeActual; otherwise it adds the whole shared list.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("type"));
                    list.AddItem(dataItemList.GetDataItemByName("action"));
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                    list.AddItem(dataItemList.GetDataItemByName("timeDelay"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            // Runs at every depth, even when the check above added nothing.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Counts down by one per call and fires when the count reaches 0 or below, then reloads it
        /// from timeDelay. With timeDelay 60 and timeActual 60, the 60th call brings it to 0 and
        /// sends.
        /// </summary>
        public void TimeStep(DaliCommunication.DaliPortContainer parDaliPortContainer)
        {
            timeActual.ValidWert = timeActual.Wert -1;
            if (timeActual.Wert <= 0)
            {
                timeActual.ValidWert = timeDelay.Wert;
                SendEvent(parDaliPortContainer);
            }

        }
        /// <summary>
        /// Restarts the countdown without sending, so the next send comes timeDelay steps later.
        /// </summary>
        public void TimeReset()
        {
            timeActual.ValidWert = timeDelay.Wert;
        }

        /// <summary>
        /// Does nothing if there is no container, or if the element at the port index is not a
        /// DaliPort.
        /// </summary>
        public void SendEvent(DaliCommunication.DaliPortContainer parDaliPortContainer)
        {
            if (parDaliPortContainer != null)
            {
                DaliCommunication.DaliPort daliPort = parDaliPortContainer.GetElement(port.Wert) as DaliCommunication.DaliPort;
                if (daliPort != null)
                {
                    DaliCommunication.DaliSequence daliSequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Event_2);
                    // Shifts the address up one bit before it goes into the command. For example,
                    // address 5 becomes 10 (0x0A).
                    byte shortAddressByte = (byte)(shortAddress.Wert << 1);
                    // Short push and motion add the same three-byte command. Any other action text
                    // adds no command.
                    switch (action.Text)
                    {
                        case ConstEventSimulator.ActionShortPush:
                            daliSequence.AddThreeByteCommand(shortAddressByte, 1, 1);
                            break;
                        case ConstEventSimulator.ActionMotion:
                            daliSequence.AddThreeByteCommand(shortAddressByte, 1, 1);
                            break;
                        default:
                            break;

                    }
                    // The sequence is sent whatever the switch did, including when no command was
                    // added to it.
                    daliPort.SendSequence(daliSequence);
                }
            }
        }

    }
}
