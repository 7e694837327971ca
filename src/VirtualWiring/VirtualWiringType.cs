/*
 * Declares VirtualWiringType, an implicit sequence from Nothing at 0 to OutDummy at 11.
 */
using VirtualWiring;

namespace VirtualWiring
{
    public enum VirtualWiringType
    {
        Nothing,
        InButton,
        InPresence,
        InSwitch,
        InLevel,
        InState,
        OutLevel,
        OutButton,
        OutPresence,
        OutSwitch,
        InDummy,
        OutDummy,
        /// <summary>
        /// Also 0, so ToString on 0 may return either name.
        /// </summary>
        nothing = Nothing,
    }
}
