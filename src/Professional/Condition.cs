/*
 * Models a switching condition as a list of items, each pairing a coupler unit with the state it
 * must have, and stores it as XML. Calculate turns the item states into a bit value and a bit
 * mask, with one bit per item in list order. isValid, GetUnits and Contains report content only
 * when the condition is active and every item is complete. Condition, ConditionItem,
 * ConditionItemValue and ConditionValue each draw a unique Id from Global.data at construction,
 * and copies get fresh Ids. ConditionValue pairs a condition with recorded per-item states.
 */
using Common;
using System;
using System.Collections.Generic;

namespace Professional
{
    public class Condition
    {
        private bool conditionActive = false;
        private int conditionValue = 0;
        private int conditionValueMask = 0;
        private string id = string.Empty;
        public List<ConditionItem> condItems = new List<ConditionItem>();
        private string varId = string.Empty;
        private string fctId = string.Empty;
        private bool enabled = true;

        public Condition()
        {
            // Each instance gets a new unique Id for the condition class; reading XML can
            // overwrite it with the stored Id.
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_condition);
        }

        public Condition(Condition parCondtion)
        {
            // A copy with its own Id. The items are copied into new ConditionItems, each with its
            // own Id. conditionValue and the mask stay zero until Calculate runs.
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_condition);
            enabled = parCondtion.Enabled;

            conditionActive = parCondtion.conditionActive;

            foreach (ConditionItem ci in parCondtion.condItems)
            {
                ConditionItem tci = new ConditionItem(ci);
                condItems.Add(tci);
            }
        }

        public void Set(Condition parCondtion)
        {
            // Copies the flags and the computed value and mask, but not the Id or the item list.
            enabled = parCondtion.enabled;
            conditionActive = parCondtion.conditionActive;
            conditionValue = parCondtion.conditionValue;
            conditionValueMask = parCondtion.conditionValueMask;
        }

        public List<ConditionItem> CondItems
        {
            get { return condItems; }
        }

        public string Id
        {
            get { return id; }
        }

        public string VarId
        {
            set { varId = value; }
            get { return varId; }
        }

        public string FctId
        {
            set { fctId = value; }
            get { return fctId; }
        }

        public bool Enabled
        {
            set { enabled = value; }
            get { return enabled; }
        }

        public bool ConditionActive
        {
            set { conditionActive = value; }
            get { return conditionActive; }
        }

        public int ConditionValue
        {
            get { return conditionValue; }
        }

        public int ConditionValueMask
        {
            get { return conditionValueMask; }
        }

        public string FormatFct()
        {
            return ConfigGenerator.CleanUpBralatixName(fctId);
        }

        public string FormatVar()
        {
            return ConfigGenerator.CleanUpBralatixName(varId);
        }

        public List<Unit> GetUnits()
        {
            // Returns the couplers of Switch items in list order, or an empty list when the
            // condition is not valid.
            List<Unit> lstRet = new List<Unit>();

            if (isValid())
            {
                foreach (ConditionItem ci in condItems)
                {
                    if (ci.Type == ConditionItem.ConditionType.Switch)
                    {
                        lstRet.Add(ci.Coupler);
                    }
                }
            }

            return lstRet;
        }

        public bool isValid()
        {
            bool ret = false;

            // Valid only if the condition is active, has items, and every item has a coupler and a
            // state other than None; the check stops at the first invalid item.
            if (conditionActive && condItems.Count > 0)
            {
                foreach (ConditionItem ci in CondItems)
                {
                    ret = ci.isValid();

                    if (!ret)
                    {
                        break;
                    }
                }
            }

            return ret;
        }

        public bool Contains(Unit parCoupler)
        {
            bool ret = false;

            // Compares couplers by reference, and only when the whole condition is valid.
            if (isValid())
            {
                foreach (ConditionItem ci in condItems)
                {
                    if (ci.Type == ConditionItem.ConditionType.Switch && ci.Coupler == parCoupler)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        public void Calculate()
        {
            int i;
            CouplerEvent ce;

            // Clears FctId and VarId, then gives item i the bit 1 << i. On items set their bit in
            // both value and mask, Off items only in the mask, and items in any other state in
            // neither. Example: items On, Off, None get bits 1, 2 and 4, so conditionValue is 1
            // and conditionValueMask is 3.
            FctId = string.Empty;
            VarId = string.Empty;
            conditionValue = 0;
            conditionValueMask = 0;

            for (i = 0; i < condItems.Count; i++)
            {
                condItems[i].ConditionValueMask = 1 << i;
                ce = condItems[i].CouplerState;

                if (ce == CouplerEvent.On)
                {
                    conditionValue += condItems[i].ConditionValueMask;
                    conditionValueMask += condItems[i].ConditionValueMask;
                }
                else if (ce == CouplerEvent.Off)
                {
                    conditionValueMask += condItems[i].ConditionValueMask;
                }
            }
        }

        /// <summary>
        ///  Compares this with a Condition
        /// </summary>
        /// <param name="parCheckEvents">True, check also the events, false check only the state equality </param>
        public bool isSame(Condition parCondition, bool parCheckEvents)
        {
            bool ret = false;

            if (parCondition != null)
            {
                // Items are compared pairwise by position, so the same items in another order
                // count as different; Ids are not compared.
                if (Enabled == parCondition.Enabled &&
                    conditionActive == parCondition.ConditionActive &&
                    condItems.Count == parCondition.condItems.Count)
                {
                    ret = true;

                    for (int i = 0; i < condItems.Count; i++)
                    {
                        if (!(ret = condItems[i].isSame(parCondition.condItems[i], parCheckEvents)))
                        {
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        public void Clear()
        {
            condItems.Clear();
        }

        public void Add(Unit parCoupler, CouplerEvent parEvent)
        {
            ConditionItem tci = null;
            ConditionItem ci;

            // Only logic devices are added. If the coupler is already in the list, its existing
            // item and event are kept, so a second call with another event changes nothing.
            if (parCoupler.IsLogicDevice())
            {
                foreach (ConditionItem tci0 in condItems)
                {
                    if (tci0.Coupler == parCoupler)
                    {
                        tci = tci0;
                        break;
                    }
                }

                if (tci == null)
                {
                    ci = new ConditionItem();
                    ci.Coupler = parCoupler;
                    ci.Type = ConditionItem.ConditionType.Switch;
                    ci.CouplerState = parEvent;
                    condItems.Add(ci);
                }
            }
        }

        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            bool done = false;

            // Reads the Id, Enabled and ConditionActive attributes, passing the current values as
            // fallbacks, then replaces the item list with the ConditionItem children.
            reader.ReadAttrString("Id", ref id, id);
            enabled = reader.ReadAttrBool("Enabled", enabled);
            conditionActive = reader.ReadAttrBool("ConditionActive", conditionActive);

            // An empty element has no children and no end tag, so the loop is skipped.
            done = reader.IsEmptyElement;

            condItems.Clear();

            // Stops at the end of the stream or at the closing Condition tag; elements other than
            // ConditionItem are passed over.
            while (!done)
            {
                done = !reader.Read();

                if (!done)
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            if (reader.Name == "ConditionItem")
                            {
                                ConditionItem ci = new ConditionItem();

                                ci.ReadXml_Professional_v1(reader, parConfigType, parConfig);

                                condItems.Add(ci);
                            }
                            break;

                        case System.Xml.XmlNodeType.EndElement:
                            if (reader.Name == "Condition")
                            {
                                done = true;
                            }
                            break;
                    }
                }
            }
        }

        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            // Writes nothing for other config types. conditionValue, the mask, VarId and FctId are
            // not stored; Calculate derives the value and mask again.
            if (parConfigType == Configuration.ConfigType.Professional_v1)
            {
                writer.WriteStartElement("Condition");
                writer.WriteAttributeString("Id", id);
                writer.WriteAttributeString("Enabled", enabled.ToString());
                writer.WriteAttributeString("ConditionActive", conditionActive.ToString());

                foreach (ConditionItem ci in condItems)
                {
                    ci.WriteXml_Professional_v1(writer, parConfigType);
                }

                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// One entry of a condition: a coupler unit, the event it must be in, and the bit Calculate
    /// assigned to it.
    /// </summary>
    public class ConditionItem
    {
        public enum ConditionType
        {
            None,
            Switch,
        }

        private ConditionType type;
        private Unit coupler;
        private CouplerEvent couplerState;
        private int conditionValueMask;

        private string id = string.Empty;

        public ConditionItem()
        {
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_conditionItem);
        }

        public ConditionItem(ConditionItem parConditionItem)
        {
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_conditionItem);
            Set(parConditionItem);
        }

        public void Set(ConditionItem parConditionItem)
        {
            // Copies all fields except the Id.
            type = parConditionItem.Type;
            Coupler = parConditionItem.Coupler;
            CouplerState = parConditionItem.CouplerState;
            ConditionValueMask = parConditionItem.ConditionValueMask;
        }

        public string Id
        {
            get { return id; }
        }

        public ConditionType Type
        {
            set { type = value; }
            get { return type; }
        }

        public Unit Coupler
        {
            set { coupler = value; }
            get { return coupler; }
        }

        public CouplerEvent CouplerState
        {
            set { couplerState = value; }
            get { return couplerState; }
        }

        public int ConditionValueMask
        {
            set { conditionValueMask = value; }
            get { return conditionValueMask; }
        }

        public bool isValid()
        {
            bool ret = false;

            if (coupler != null && couplerState != CouplerEvent.None)
            {
                ret = true;
            }

            return ret;
        }

        public bool isOn()
        {
            bool ret = false;

            // True only for a Switch item that has a coupler and whose required state is On.
            if (type == ConditionType.Switch && coupler != null)
            {
                ret = (couplerState == CouplerEvent.On);
            }

            return ret;
        }

        public bool isSame(ConditionItem parConditionItem, bool parCheckEvents)
        {
            bool ret = false;

            if (parConditionItem != null)
            {
                // Type and coupler must match, the coupler by reference; the required state is
                // compared only when parCheckEvents is true.
                if (type == parConditionItem.Type && Coupler == parConditionItem.Coupler)
                {
                    ret = true;

                    if (parCheckEvents)
                    {
                        ret = (couplerState == parConditionItem.couplerState);
                    }
                }
            }

            return ret;
        }

        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            string s0 = string.Empty;

            reader.ReadAttrString("Id", ref id, id);
            type = (ConditionType)reader.ReadAttrEnum("Type", typeof(ConditionType), (int)ConditionType.None);
            // The coupler is stored by Id and resolved through parConfig.UnitGetById, so the units
            // must be loaded first; Type and CouplerEvent fall back to None.
            reader.ReadAttrString("Coupler", ref s0, s0);
            coupler = parConfig.UnitGetById(s0);
            couplerState = (CouplerEvent)reader.ReadAttrEnum("CouplerEvent", typeof(CouplerEvent), (int)CouplerEvent.None);
        }

        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType)
        {
            writer.WriteStartElement("ConditionItem");
            writer.WriteAttributeString("Id", id);
            writer.WriteAttributeString("Type", type.ToString());
            // A missing coupler is written as an empty Id.
            writer.WriteAttributeString("Coupler", coupler != null ? coupler.id : "");
            writer.WriteAttributeString("CouplerEvent", couplerState.ToString());
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// Pairs a ConditionItem with a coupler state, under its own unique Id.
    /// </summary>
    public class ConditionItemValue
    {
        private ConditionItem ci;
        private CouplerEvent couplerState;

        private string id = string.Empty;

        public ConditionItemValue()
        {
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_conditionItemValue);
        }

        public string Id
        {
            get { return id; }
        }

        public ConditionItem Ci
        {
            set { ci = value; }
            get { return ci; }
        }

        public CouplerEvent CouplerState
        {
            set { couplerState = value; }
            get { return couplerState; }
        }
    }

    /// <summary>
    /// Holds one condition together with a list of ConditionItemValue entries.
    /// </summary>
    public class ConditionValue
    {
        public Condition cond = null;
        public List<ConditionItemValue> condItemValues = new List<ConditionItemValue>();

        private string id = string.Empty;

        public ConditionValue()
        {
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_conditionValue);
        }

        public Condition Cond
        {
            get { return cond; }
        }

        public List<ConditionItemValue> CondItemValues
        {
            get { return condItemValues; }
        }

        public string Id
        {
            get { return id; }
        }
    }
}
