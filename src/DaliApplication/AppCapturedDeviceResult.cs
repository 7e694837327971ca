/*
 * Plain counters of gear titled and grouped, groups and zones made, and couplers and sensors
 * added, with no logic of their own.
 */
using Common;

namespace DaliApplication
{
    public class AppCapturedDeviceResult
    {
        public int countGearSetTitle;
        public int countGearSetToGroup;
        public int countMakeGroups;
        public int countMakeZones;
        public int countAddButtonCoupler;
        public int countAddMotionSensors;
        public int countAddLightSensors;
    }
}
