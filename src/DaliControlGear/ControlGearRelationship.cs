/*
 * Exposes the DC level, DC level lock, dimming curve and burn-in timer support of one control gear
 * as data items, mirrored from the gear's QTi memory bank. The constructor subscribes to the
 * gear's add/remove messages. When the first memory bank of the QTi kind is added, that bank is
 * kept and a filtered listener on three of its values keeps the local items in step. Writes go the
 * other way through StartProcess, which changes the lock value in the bank and starts writing it.
 * The descriptor list is static and shared by every instance.
 */
using Common;
using DaliCommunication;
using System;

namespace DaliControlGear

{
    public class ControlGearRelationship : ElementDataItems
    {
        /// <summary>
        /// Holds the three memory bank value names whose change messages this object receives. It
        /// is filled once, when the QTi bank is attached.
        /// </summary>
        private StringContainer messageFilterMemoryBank_QTi = new StringContainer();

        /// <summary>
        /// Shared by all instances and built lazily by Init. Each instance's items point at these
        /// same descriptors.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public static void Init()
        {
            // The null guard makes Init cheap to call repeatedly. The list is built only on the
            // first call.
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;

                dataItemList = new DataItemDiscriptorList();
                discriptor = new DataItemDiscriptor("DCLevelSupported", "IDS_P_DCLevelSupported", "IDS_C_DCLevel", true);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("DCLevelLock", "IDS_P_GMB_DCLevelLock", "IDS_C_DCLevel", true);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("DCLevel", "IDS_P_GMB_DCLevel", "IDS_C_DCLevel", true);
                // The editor limits DCLevel input to 0..254.
                discriptor.DataItemEditor = new DataItemEditor_Number(0, 254);
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("linearDimmFunction", "IDS_P_LinearDimmFunction", "IDS_C_LinearDimmFunction", true);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("burnInTimerSupported", "IDS_P_BurnInTimerSupported", "IDS_C_BurnInTimer", true);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
            }
        }

        public ControlGearRelationship(ControlGear parControlGear) : base()
        {
            // Init also guards itself, so this check only saves a call.
            if (dataItemList == null)
            {
                Init();
            }
            controlGear = parControlGear;

            xmlName = "ControlGearRelationship";
            name = "ControlGearRelationship";

            // The three "supported"/curve flags start as valid false, so a gear without a QTi bank
            // reports them as unsupported rather than unknown. dcLevelLock and dcLevel stay as
            // constructed until the bank reports values.
            dcLevelSupported = new ValidBool(dataItemList.GetDataItemByName("DCLevelSupported"), this);
            dcLevelSupported.ValidWert = false;
            dataItems.Add(dcLevelSupported);
            dcLevelLock = new ValidBool(dataItemList.GetDataItemByName("DCLevelLock"), this);
            dataItems.Add(dcLevelLock);
            dcLevel = new ValidByte(dataItemList.GetDataItemByName("DCLevel"), this);
            dataItems.Add(dcLevel);
            linearDimmFunction = new ValidBool(dataItemList.GetDataItemByName("linearDimmFunction"), this);
            linearDimmFunction.ValidWert = false;
            dataItems.Add(linearDimmFunction);
            burnInTimerSupported = new ValidBool(dataItemList.GetDataItemByName("burnInTimerSupported"), this);
            burnInTimerSupported.ValidWert = false;
            dataItems.Add(burnInTimerSupported);

            if (controlGear != null)
            {
                // Only add/remove messages are wanted here, because the listener's job is to spot
                // the memory bank being added.
                controlGear.AddDirectMessageListener(new ChangeMessageEventHandler(DoChangeMessage_ControlGear), TypeMessageFilter.OnlyAddRemove, null);
            }
        }

        /// <summary>
        /// Ensures the shared list exists even before any instance is created.
        /// </summary>
        public static DataItemDiscriptorList GetStaticDataItemDiscriptorList()
        {
            Init();
            return (dataItemList);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own descriptors are added only for a depth from 1 to deepMax. The base class is
            // asked in every case.
            if (deep <= deepMax && deep > 0)
            {
                // The default set names each item explicitly and includes the "toString" entry.
                // Otherwise the whole shared list is added.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("DCLevelSupported"));
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("DCLevelLock"));
                    list.AddItem(dataItemList.GetDataItemByName("DCLevel"));
                    list.AddItem(dataItemList.GetDataItemByName("linearDimmFunction"));
                    list.AddItem(dataItemList.GetDataItemByName("burnInTimerSupported"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            //정의된 필드가 없음으로 기본값으로 그대로 넘긴다.
            return (base.GetDataItemStringObject(discriptor));
        }



        public override string ToString()
        {
            return name;
        }

        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
        }

        // die Bereichsgrenzen der Werte werden berechnet, falls parRealChanged false ist. Bei true wird nichts berechnet.
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            // When parRealChanged is true, valueRange is left untouched.
            if (!parRealChanged)
            {
                switch (name)
                {
                    case "DCLevelSupported":
                        valueRange.CaptureValidBool(dcLevelSupported);
                        break;
                    case "DCLevelLock":
                        // The lock and level only contribute when DC level is supported. This
                        // keeps values of unsupported gear out of the captured range.
                        if (dcLevelSupported.Wert)
                            valueRange.CaptureValidBool(dcLevelLock);
                        break;
                    case "DCLevel":
                        if (dcLevelSupported.Wert)
                            valueRange.CaptureValidByte(dcLevel);
                        break;
                    case "linearDimmFunction":
                        valueRange.CaptureValidBool(linearDimmFunction);
                        break;
                    case "burnInTimerSupported":
                        valueRange.CaptureValidBool(burnInTimerSupported);
                        break;
                }

            }
        }

        public override bool StartProcess(string parProcessId, Progress parProgress, object parParameter)
        {
            // Both DC level processes act only when dcLevelSupported is true. That happens only
            // after a QTi bank has been attached.
            switch (parProcessId)
            {
                case "DcLevel_Lock":
                    if (dcLevelSupported.Wert)
                    {
                        memoryBank_QTi.ChangeValueByName("gMB_Mpc7DCLevelLock", 1);
                        // The local dcLevelLock is not set here. It follows once the bank reports
                        // the changed value through DoChangeMessage_MemoryBankQTi.
                        memoryBank_QTi.StartWriteChanges(parProgress);
                    }
                    break; 
                case "DcLevel_Unlock":
                    if (dcLevelSupported.Wert)
                    {
                        memoryBank_QTi.ChangeValueByName("gMB_Mpc7DCLevelLock", 0);
                        memoryBank_QTi.StartWriteChanges(parProgress);
                    }
                    break;
            }
            // The base process always runs as well, also for the two ids handled above, and its
            // result is what gets returned.
            return base.StartProcess(parProcessId, parProgress, parParameter);
        }

        public ValidBool dcLevelSupported;
        public ValidBool dcLevelLock;
        public ValidByte dcLevel;
        public ValidBool linearDimmFunction;
        public ValidBool burnInTimerSupported;

        public ControlGear controlGear;
        /// <summary>
        /// Set once, by the first QTi memory bank added to the control gear, and kept from then on.
        /// </summary>
        MemoryBank_ControlGear memoryBank_QTi;

        private void DoChangeMessage_ControlGear(ChangeMessage parMessage)
        {
            if (parMessage.type == TypeMessage.AddElement)
            {
                MemoryBank_ControlGear newMemoryBank = parMessage.element as MemoryBank_ControlGear;
                if (newMemoryBank != null)
                {
                    // Only the first QTi bank is taken. Later banks, and banks of another
                    // multi-purpose-centre kind, are ignored.
                    if (memoryBank_QTi == null)
                    {
                        if (newMemoryBank.multiPurposCenter == MemoryBank_ControlGear.TypeMultiPurposCenter.QTi)
                        {
                            memoryBank_QTi = newMemoryBank;
                            messageFilterMemoryBank_QTi.Add("gMB_Mpc7DCLevelLock");
                            messageFilterMemoryBank_QTi.Add("gMB_Mpc7DCLevel");
                            messageFilterMemoryBank_QTi.Add("gMB_Mpc7DimmingCurve");
                            // The positive filter means only changes to the three names registered
                            // above reach DoChangeMessage_MemoryBankQTi.
                            memoryBank_QTi.AddDirectMessageListener(new ChangeMessageEventHandler(DoChangeMessage_MemoryBankQTi), TypeMessageFilter.OnlyChangeMessageFilterPositiv, messageFilterMemoryBank_QTi);
                            // Attaching the bank is what turns DC level and burn-in timer support
                            // on.
                            dcLevelSupported.ValidWert = true;
                            burnInTimerSupported.ValidWert = true;
                        }
                    }
                }
            }
        }

        private void DoChangeMessage_MemoryBankQTi(ChangeMessage parMessage)
        {
            // Out parameter for GetValueByName. It is reused by all three cases.
            uint unitValue = 0;

            if (parMessage.type == TypeMessage.ChangeValue)
            {
                switch (parMessage.name)
                {
                    case "gMB_Mpc7DCLevelLock":
                        // For each value, a failed read clears the local item so it reads as
                        // unknown. A successful read maps 0 to false and any other value to true.
                        if (memoryBank_QTi.GetValueByName(parMessage.name, 0, ref unitValue))
                        {
                            if (unitValue == 0)
                            {
                                dcLevelLock.ValidWert = false;
                            }
                            else
                            {
                                dcLevelLock.ValidWert = true;
                            }
                        }
                        else
                        {
                            dcLevelLock.Clear();
                        }
                        break;
                    case "gMB_Mpc7DCLevel":
                        if (memoryBank_QTi.GetValueByName(parMessage.name, 0, ref unitValue))
                        {
                            // The bank value is narrowed to a byte to fit the DC level item.
                            dcLevel.ValidWert = (byte)unitValue;
                        }
                        else
                        {
                            dcLevel.Clear();
                        }
                        break;
                    case "gMB_Mpc7DimmingCurve":
                        if (memoryBank_QTi.GetValueByName(parMessage.name, 0, ref unitValue))
                        {
                            if (unitValue == 0)
                            {
                                linearDimmFunction.ValidWert = false;
                            }
                            else
                            {
                                linearDimmFunction.ValidWert = true;
                            }
                        }
                        else
                        {
                            linearDimmFunction.Clear();
                        }
                        // The gear's dimming function is set from linearDimmFunction.Wert, also
                        // after the read failed and the item was cleared. Linear for true,
                        // exponential otherwise.
                        if (linearDimmFunction.Wert)
                        {
                            controlGear.dimmFunction.ActualDimmFunction = DimmFunction.TypeDimm.Liniear;
                        }
                        else
                        {
                            controlGear.dimmFunction.ActualDimmFunction = DimmFunction.TypeDimm.Exponential;
                        }

                        controlGear.SendChangeMessage(null);        // soll nochmal für die DimmFunction verschickt werden. 
                        break;
                }
            }
        }

    }
}
