/*
 * Plain data holders with public fields: a regulation action with its coupled units and entry, a
 * variable with lists of equal and not-equal values plus state and mask integers, and three loop
 * integers.
 */
using System.Collections.Generic;

namespace Professional
{
    public class ConfigGeneratorRegulation
    {
        public ConfigGeneratorRegulation()
        {
            regulation = action.ActionId.None;
            // Field initializers run before this constructor body, so the list already exists
            // here.
            regulationCouplerLst.Clear();
            cfe = null;
        }

        public action.ActionId         regulation;

        public List<Unit>              regulationCouplerLst = new List<Unit>();

        public configGeneratorEntry    cfe;
    }


    public class ConditionFctState
    {
        public string              var            = string.Empty;

        public List<string>        lstEqual       = new List<string>();

        public List<string>        lstNotEqual    = new List<string>();

        /// <summary>
        /// Both state and stateMask start at zero.
        /// </summary>
        public int                 state          = 0;

        public int                 stateMask      = 0;
    }


    public class ActionLoopInfo
    {
        public int action2JumpTo = 0;
        public int actionFrom    = 0;
        public int loopCount     = 0;
    }
}
