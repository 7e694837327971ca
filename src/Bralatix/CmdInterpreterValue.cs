namespace Bralatix
{
    /// <summary>
    /// The data of one node of the command tree: the token it accepts, the interpreter states, the
    /// step id it sets and the bit field its value is written to (-1 = no data).
    /// </summary>
    public class CmdInterpreterValue
    {
        public BRALATIX_ID id;
        public BRALATIX_State stateAllowed;
        public BRALATIX_State stateNext;
        public BRALATIX_EventId eventId;
        public int eventDataBitFirst;
        public int eventDataBitLast;
        public BRALATIX_ValueAction valueAction;
        public int value2Set;
        public double valueFactor;

        public CmdInterpreterValue()
        {
            Set(BRALATIX_ID.None, BRALATIX_State.None, BRALATIX_State.None, BRALATIX_EventId.None, -1, -1, BRALATIX_ValueAction.None, 0, 1);
        }

        public void Set(BRALATIX_ID parId, BRALATIX_State parStateAllowed, BRALATIX_State parStateNext, BRALATIX_EventId parEventId, int parEventDataBitFirst, int parEventDataBitLast,
            BRALATIX_ValueAction parValueAction, int parValue2Set, double parValueFactor)
        {
            this.id = parId;
            this.stateAllowed = parStateAllowed;
            this.stateNext = parStateNext;
            this.eventId = parEventId;
            this.eventDataBitFirst = parEventDataBitFirst;
            this.eventDataBitLast = parEventDataBitLast;
            this.valueAction = parValueAction;
            this.value2Set = parValue2Set;
            this.valueFactor = parValueFactor;
        }

        public void SetId(BRALATIX_ID parId, BRALATIX_EventId parEventId)
        {
            this.id = parId;
            this.eventId = parEventId;
        }

        /// <summary>
        /// A value2Set of -1 means none, so the token's own value is written.
        /// </summary>
        public void SetData(BRALATIX_ID parId, int parEventDataBitFirst, int parEventDataBitLast, int parValue2Set)
        {
            this.id = parId;
            this.eventDataBitFirst = parEventDataBitFirst;
            this.eventDataBitLast = parEventDataBitLast;
            this.value2Set = (parValue2Set == -1) ? 0 : parValue2Set;
        }

        public override string ToString()
        {
            return id.ToString() + " " + stateAllowed.ToString() + "->" + stateNext.ToString() + " " + eventId.ToString() + " [" + eventDataBitFirst.ToString() + ".." + eventDataBitLast.ToString() + "]";
        }
    }
}
