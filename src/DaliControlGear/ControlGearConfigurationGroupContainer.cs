/*
 * Splits the bus into 16 ControlGearConfigurationGroup elements per port and keeps them as its
 * children. Beside them it keeps one ControlGearConfigurationGroupAny that collects every device
 * belonging to any group. ControlGearConfigurationUpdateInGroup is the entry point that keeps both
 * in step with a device's own group flags. XML reading routes each group node to the existing
 * group with matching port and group attributes, so groups are never created from the file.
 * GetParameterInformation merges the per-group results from ControlGearConfigurationGroup into one
 * value and range.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGearConfigurationGroupContainer : Element
    {
        #region Verwaltungssdaten

        //--------------------
        // Alle Geräte, die in irgendeiner Gruppe eingetragen sind
        private ControlGearConfigurationGroupAny controlGearConfigurationGroupAny = new ControlGearConfigurationGroupAny();

        #endregion

        #region Properties

        //--------------------
        // Zugriff auf den DaliBus  (Hauptdatenobjekt)
        public DaliUnit_Base DaliUnit
        {
            get
            {
                DaliUnit_Base result = null;

                // Returns the first user that is a DaliUnit_Base, or null if none of the users is
                // of that type.
                foreach (UserItem item in user)
                {
                    result = item.user as DaliUnit_Base;
                    if (result != null)
                    {
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The same instance is kept for the lifetime of this container and is updated only through
        /// ControlGearConfigurationUpdateInGroup.
        /// </summary>
        public ControlGearConfigurationGroupAny ControlGearConfigurationGroupAny
        {
            get
            {
                return controlGearConfigurationGroupAny;
            }
        }

        #endregion

        #region Konstruktoren

        //--------------------
        // Konstruktor, teilt der Bus in Gruppen auf.
        // portCount ist die Anzahl der Ports die erzeugt werden, min 1
        public ControlGearConfigurationGroupContainer(byte portCount)
        {
            xmlName = "ControlGearConfigurationGroupContainer";
            name = "ConfigurationGroupContainer";

            // Das Element hat keinen eigenen Namen, erzeugt keinen eigenen Knoten in der XML-Datei,
            // hat aber eine Container mit Unterelementen.
            // Dann muss isOnlyContainer auf true gesetzt werden !!!!
            isOnlyContainer = true;
            generateToStringMessageWithCountChange = true;

            // The port is added to group titles only when there is more than one port, so
            // single-port titles stay shorter.
            bool flagAddPortToTitelInClass = false;
            if (portCount > 1)
            {
                flagAddPortToTitelInClass = true;
            }

            // Creates portCount × 16 groups in port order, e.g. portCount 2 gives 32 groups, ports
            // 0 and 1 with groups 0 to 15 each. A portCount of 0 creates no groups.
            for (byte countPort = 0; countPort < portCount; countPort++)
            {
                // Groups 0..15
                for (byte count = 0; count < 16; count++)
                {
                    ControlGearConfigurationGroup controlGearConfigurationGroup;

                    // Die Gruppen anlegen
                    controlGearConfigurationGroup = new ControlGearConfigurationGroup(countPort,count, flagAddPortToTitelInClass);
                    Add(controlGearConfigurationGroup);
                }
            }
        }

        #endregion

        #region Methoden

        #region Überschriebene Methoden

        //--------------------
        // Methoden zum ermitteln eines Strings zur graphischen Darstellung
        public override string ToString()
        {
            return Resource.GetString("IDS_Groups");
        }

        #region XML

        //--------------------
        // Liest einen Knoten ControlGearConfigurationGroup aus der XML-Datei und übergibt ihn
        // an die passende Gruppe (Port und Gruppennummer aus den Attributen).
        public override void ReadXmlElement(XmlReader reader)
        {
            Element element = null;
            byte port = 0;  // setzt Port auf 0
            byte group = 0; // setzt Gruppennummer auf 0  

            // Nodes with any other name leave element null and are ignored.
            if (reader.Xml.Name == "ControlGearConfigurationGroup")
            {
                // Both attributes must be readable. If either fails, the node is skipped. If they
                // are read but name no existing group, for example group 16, the lookup returns
                // null and the node is also ignored.
                if (reader.Xml.ReadAttrByteX("port", ref port)
                    && reader.Xml.ReadAttrByteX("group", ref group))
                {
                    element = GetControlGearConfigurationGroup(port, group);
                }
                else
                {
                    return;
                }
            }
            if (element != null)
            {
                element.ReadXml(reader);
            }
        }


        #endregion

        #endregion

        // Ermittelt Wert, min und max eines Parameters über alle belegten Gruppen
        public bool GetParameterInformation(string name, ref ValidByte wert, ref ValidByte rangeStart, ref ValidByte rangeEnd)
        {
            bool flagFirst = false;
            ValidByte parameterWert = new ValidByte();
            ValidByte parameterRangeStart = new ValidByte();
            ValidByte parameterRangeEnd = new ValidByte();

            wert.Clear();
            rangeStart.Clear();
            rangeEnd.Clear();

            // The outputs are cleared up front. If every group is empty, none is consulted and the
            // method returns true with the outputs still cleared.
            if (container == null || container.Count == 0)
            {
                return false;
            }

            foreach (ControlGearConfigurationGroup group in container)
            {
                // Empty groups are skipped, so they neither widen the range nor cause a false
                // result.
                if (group.Count > 0)
                {
                    // Any group that cannot supply the value, because of an unsupported name or a
                    // device not yet read, makes the whole result false with cleared outputs.
                    if (group.GetParameterInformation(name, ref parameterWert, ref parameterRangeStart, ref parameterRangeEnd) == false)
                    {
                        wert.Clear();
                        rangeStart.Clear();
                        rangeEnd.Clear();
                        return false;
                    }

                    // The first non-empty group seeds the outputs by copying its results.
                    if (flagFirst == false) // erster Aufruf
                    {
                        wert.SetValidByte = parameterWert;
                        rangeStart.SetValidByte = parameterRangeStart;
                        rangeEnd.SetValidByte = parameterRangeEnd;
                        flagFirst = true;
                    }
                    else
                    {
                        // wert survives only while every later group returns a valid value equal
                        // to it. Example: groups reporting 10, 10 and no common value leave wert
                        // cleared.
                        if (wert.Valid)
                        {
                            if (parameterWert.Valid == false || wert.Wert != parameterWert.Wert)
                            {
                                wert.Clear();
                            }
                        }

                        // The ranges take the smallest start and the largest end across groups.
                        // Example: group ranges 10–20 and 5–15 give 5–20.
                        if (rangeStart.Wert > parameterRangeStart.Wert)
                        {
                            rangeStart.Wert = parameterRangeStart.Wert;
                        }
                        if (rangeEnd.Wert < parameterRangeEnd.Wert)
                        {
                            rangeEnd.Wert = parameterRangeEnd.Wert;
                        }
                    }
                }
            }
            return true;
        }

        //--------------------
        // Zugriff auf aktuelle Gruppe am Port 
        public ControlGearConfigurationGroup GetControlGearConfigurationGroup(byte port, byte group)
        {
            // Linear search over all groups; returns null when no group has this port and number.
            foreach (ControlGearConfigurationGroup item in container)
            {
                if ((item.group.Wert == group) && (item.port.Wert == port))
                {
                    return item;
                }
            }
            return null;
        }

        //-------------------
        // ControlGear in Gruppen eintragen.
        public void ControlGearConfigurationUpdateInGroup(ControlGearConfig102 gear)
        {
            // Only groups on the device's own port are updated, and each group decides for itself
            // whether to add or remove the device.
            foreach (ControlGearConfigurationGroup item in container)
            {
                if (item.port.Wert == gear.port.Wert)
                {
                    item.ControlGearConfigurationUpdateInGroup(gear);
                }
            }
            // Gruppe ControlGearConfigurationGroupAny updaten (auf allen Ports)
            if (gear.InAnyGroup())
            {
                // Added only once, and removed only when the device belongs to no group any more,
                // so the Any element holds each grouped device exactly once across all ports.
                if (controlGearConfigurationGroupAny.Contains(gear) == false)
                {// Ist in Gruppe ControlGearConfigurationGroupAny nicht enthalten --> hinzufügen
                    controlGearConfigurationGroupAny.Add(gear);
                }
            }
            else if (controlGearConfigurationGroupAny.Contains(gear))
            {
                controlGearConfigurationGroupAny.Delete(gear);
            }
        }

        #endregion
    }
}
