/*
 * Acts as a container-only element that collects devices belonging to at least one group; it shows
 * the device count, or a fixed text when empty.
 */
using Common;

namespace DaliControlGear
{
    public class ControlGearConfigurationGroupAny : Element
    {
        #region Konstruktoren

        public ControlGearConfigurationGroupAny()
        {
            xmlName = "ControlGearConfigurationGroupAny";
            name = "Any ConfigurationGroup";
            isOnlyContainer = true;
        }

        #endregion

        #region überschribene Methoden

        //--------------------
        // Methoden zum ermitteln eines Strings zur graphischen Darstellung
        public override string ToString()
        {
            // A missing container and an empty one give the same fixed text.
            if (container != null && container.Count > 0)
            {
                return "Anzahl der EVG: " + Count.ToString();
            }
            return "Keine Geräte";
        }

        #endregion
    }
}
