namespace Bralatix
{
    /// <summary>
    /// One open if/else: its kind and the number of its temporary label.
    /// </summary>
    public class CmdInterpreterCondition
    {
        public BRALATIX_State state;
        public int index;

        public CmdInterpreterCondition(BRALATIX_State state, int index)
        {
            this.state = state;
            this.index = index;
        }
    }
}
