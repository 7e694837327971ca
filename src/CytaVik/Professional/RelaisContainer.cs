using System;
using Common;
using DaliCommunication;

namespace CytaVik.Professional
{
    /// <summary>
    /// One relay of a controller (number from 1) with its last reported state.
    /// </summary>
    public class Relay : Element
    {
        public byte relayNumber;
        public ValidBool state = new ValidBool();

        public Relay(byte parRelayNumber) : base(Const.XML_Relay)
        {
            relayNumber = parRelayNumber;
            name = Const.Name_Relay;
        }

        public override string ToString()
        {
            return Name + " " + relayNumber + (state.Valid ? ": " + Resource.GetString(state.Wert ? "IDS_V_RelayOn" : "IDS_V_RelayOff") : "");
        }
    }

    /// <summary>
    /// The relays of a controller. The state is asked by the text message "R"; the answer
    /// "R p1 p2 ..." gives one state (0/1) per relay.
    /// </summary>
    public class RelaisContainer : Element
    {
        public RelaisContainer(int size) : base(Const.XML_RelaisContainer)
        {
            name = Const.Name_RelaisContainer;
            for (int i = 0; i < size; i++)
            {
                Add(new Relay((byte)(i + 1)));
            }
        }

        public void QueryActualState()
        {
            if (user == null)
                return;
            foreach (UserItem item in user)
            {
                DaliUnit_Base daliUnit = item.user as DaliUnit_Base;
                if (daliUnit != null && daliUnit.adapter != null && daliUnit.IsOnline())
                {
                    daliUnit.adapter.SendTextMessage("R");
                    return;
                }
            }
        }

        public void ProfessionalMessageDecoder(string text)
        {
            for (int i = 0; i < Count; i++)
            {
                string token = StringUtil.StringSpaceCut(ref text);
                int value;
                Relay relay = GetElement(i) as Relay;
                if (relay == null || !int.TryParse(token, out value))
                    return;
                relay.state.ValidWert = value != 0;
                relay.SendChangeMessage("toString");
            }
        }
    }
}
