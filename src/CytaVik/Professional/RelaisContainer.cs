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

        /// <summary>Closes the contact (relay on): text message "R n On".</summary>
        public void Close()
        {
            Switch("On");
        }

        /// <summary>Opens the contact (relay off): text message "R n Off".</summary>
        public void Open()
        {
            Switch("Off");
        }

        private void Switch(string parState)
        {
            RelaisContainer container = UserGetElementByXmlName(Const.XML_RelaisContainer) as RelaisContainer;
            if (container != null)
                container.SendTextMessage("R " + relayNumber + " " + parState);
        }
    }

    /// <summary>
    /// The relays of a controller. The state is asked by the text message "R"; the answer
    /// "R p1 p2 ..." gives one state (0/1) per relay. A switch command "R n On|Off" is answered
    /// with "R n Set State 0|1".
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
            SendTextMessage("R");
        }

        public void SendTextMessage(string text)
        {
            if (user == null)
                return;
            foreach (UserItem item in user)
            {
                DaliUnit_Base daliUnit = item.user as DaliUnit_Base;
                if (daliUnit != null && daliUnit.adapter != null && daliUnit.IsOnline())
                {
                    daliUnit.adapter.SendTextMessage(text);
                    return;
                }
            }
        }

        public void ProfessionalMessageDecoder(string text)
        {
            string[] setAnswer = text.Split(' ');
            int number, setState;
            if (setAnswer.Length == 4 && setAnswer[1] == "Set" && int.TryParse(setAnswer[0], out number) && int.TryParse(setAnswer[3], out setState))
            {
                Relay switched = GetElement(number - 1) as Relay;
                if (switched != null)
                {
                    switched.state.ValidWert = setState != 0;
                    switched.SendChangeMessage("toString");
                }
                return;
            }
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
