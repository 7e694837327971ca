/*
 * Keeps the per-instance configuration records of control devices, each keyed by port, short
 * address and channel, inside the Element container framework. GetControlDeviceInstance finds a
 * record or creates one: an in-range key that matches no valid record gets a new record, which is
 * added and returned. MakeReady sorts the records by port, then short address, then channel, and
 * then sends a ChangeOrder message. FillReport writes one table row per record into a report
 * section. GetContainerElement creates and adds an empty record whenever it is asked for the
 * element name ControlDeviceInstanceConfig.
 */
using System;
using Common;
using System.Xml.Serialization;

namespace DaliControlDevice
{
    public class ControlDeviceInstanceConfigContainer : Element
    {
        public ControlDeviceInstanceConfigContainer()
        {
            xmlName = "ControlDeviceInstanceConfigContainer";
            name = "InstanceConfigContainer";
            isOnlyContainer = true;
        }

        /// <summary>
        /// A container that was never filled (container is null) gives its own text. An existing
        /// but empty container reports a count of 0.
        /// </summary>
        public override string ToString()
        {
            if(container != null)
            {
                return "Number of Control Device Instances: " + container.Count.ToString();
            }
            else
            {
                return "No Control Device Instances existing";
            }
        }

        /// <summary>
        /// Find-or-create lookup. A second call with the same key returns the record that the first
        /// call added, so callers do not need to add records themselves. The search is linear over
        /// all elements.
        /// </summary>
        public ControlDeviceInstanceConfig GetControlDeviceInstance(byte port, byte shortAddress, byte channel)
        {
            // The short address must be 0..63 and the channel 0..127; otherwise the method returns
            // null and adds nothing. The port is not range-checked. For example, shortAddress 64
            // returns null.
            if ((shortAddress >= 64) || (channel > 127))
            {
                return(null);
            }

            if (container != null)
            {
                foreach (ControlDeviceInstanceConfig controlDeviceInstanceConfig in container)
                {
                    // A record counts only when all three key values are Valid. A record whose raw
                    // Wert values match but whose fields are invalid is skipped, and a new record
                    // is created for that key.
                    if ((controlDeviceInstanceConfig.port.Valid) && (controlDeviceInstanceConfig.shortAddress.Valid) && (controlDeviceInstanceConfig.channel.Valid) && 
                        (controlDeviceInstanceConfig.port.Wert == port) && (controlDeviceInstanceConfig.shortAddress.Wert == shortAddress) && (controlDeviceInstanceConfig.channel.Wert == channel))
                    {
                        return (controlDeviceInstanceConfig);
                    }
                }
            }

            // No valid record matched, so a new record is built with all three keys set as valid
            // values. It is added before it is returned, so it is already in the container.
            ControlDeviceInstanceConfig controlDeviceInstanceConfigNew = new ControlDeviceInstanceConfig();
            controlDeviceInstanceConfigNew.port.ValidWert = port;
            controlDeviceInstanceConfigNew.shortAddress.ValidWert = shortAddress;
            controlDeviceInstanceConfigNew.channel.ValidWert = channel;
            Add(controlDeviceInstanceConfigNew);
            return (controlDeviceInstanceConfigNew);
        }

        /// <summary>
        /// Counts the records that share a port and short address, whatever their channel. The
        /// channel's Valid flag is not checked here. For example, channels 0, 1 and 2 on port 1,
        /// address 5 give 3. A null container gives 0.
        /// </summary>
        public int GetInputDeviceChannelCount(byte port, byte shortAddress)
        {
            int number = 0;

            if (container != null)
            {
                foreach (ControlDeviceInstanceConfig controlDeviceInstanceConfig in container)
                {
                    if ((controlDeviceInstanceConfig.port.Valid) && (controlDeviceInstanceConfig.shortAddress.Valid) && 
                        (controlDeviceInstanceConfig.port.Wert == port) && (controlDeviceInstanceConfig.shortAddress.Wert == shortAddress))
                    {
                        number++;
                    }
                }
            }
            return(number);
        }

        /// <summary>
        /// A null or empty container is left alone, and no ChangeOrder message is sent for it.
        /// </summary>
        public void MakeReady()
        {
            if (container != null)
            {
                if (container.Count == 0)
                {
                    return;
                }
                // Sorts ascending by port, then short address, then channel. For example, (0,5,2)
                // comes before (0,5,3), which comes before (1,0,0). The comparison uses Wert
                // without checking Valid. Any element that is not exactly a
                // ControlDeviceInstanceConfig compares equal to everything.
                container.Sort(delegate(Element x, Element y) 
                {
                    if(x.GetType() != typeof(ControlDeviceInstanceConfig) || y.GetType() != typeof(ControlDeviceInstanceConfig))
                    {
                        return(0);
                    }

                    ControlDeviceInstanceConfig controlDeviceInstanceConfigX = (ControlDeviceInstanceConfig)x;
                    ControlDeviceInstanceConfig controlDeviceInstanceConfigY = (ControlDeviceInstanceConfig)y;

                    if ((controlDeviceInstanceConfigX.port.Wert < controlDeviceInstanceConfigY.port.Wert) ||
                        (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert < controlDeviceInstanceConfigY.shortAddress.Wert) ||
                        (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert == controlDeviceInstanceConfigY.shortAddress.Wert) &&
                            (controlDeviceInstanceConfigX.channel.Wert < controlDeviceInstanceConfigY.channel.Wert))
                    {
                        return (-1);
                    }
                    if ((controlDeviceInstanceConfigX.port.Wert > controlDeviceInstanceConfigY.port.Wert) ||
                        (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert > controlDeviceInstanceConfigY.shortAddress.Wert) ||
                        (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert == controlDeviceInstanceConfigY.shortAddress.Wert) &&
                            (controlDeviceInstanceConfigX.channel.Wert > controlDeviceInstanceConfigY.channel.Wert))
                    {
                        return (1);
                    }
                    return(0);
                });

                // Sent only after a real sort, so listeners can pick up the new element order.
                SendMessage(new ChangeMessage(this, TypeMessage.ChangeOrder));
            }
        }

        /// <summary>
        /// Uses the same port, short address and channel ordering as the delegate in MakeReady,
        /// written as a static comparison over Element.
        /// </summary>
        static int CompareByIndex(Element ex, Element ey)
        {
            if ((ex.GetType() != typeof(ControlDeviceInstanceConfig)) || (ey.GetType() != typeof(ControlDeviceInstanceConfig)))
            {
                return(0);
            }

            ControlDeviceInstanceConfig controlDeviceInstanceConfigX = (ControlDeviceInstanceConfig)ex;
            ControlDeviceInstanceConfig controlDeviceInstanceConfigY = (ControlDeviceInstanceConfig)ey;

            if ((controlDeviceInstanceConfigX.port.Wert < controlDeviceInstanceConfigY.port.Wert) ||
                (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert < controlDeviceInstanceConfigY.shortAddress.Wert) ||
                (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert == controlDeviceInstanceConfigY.shortAddress.Wert) &&
                (controlDeviceInstanceConfigX.channel.Wert < controlDeviceInstanceConfigY.channel.Wert))
            {
                return (-1);
            }
            if ((controlDeviceInstanceConfigX.port.Wert > controlDeviceInstanceConfigY.port.Wert) ||
                (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert > controlDeviceInstanceConfigY.shortAddress.Wert) ||
                (controlDeviceInstanceConfigX.port.Wert == controlDeviceInstanceConfigY.port.Wert) && (controlDeviceInstanceConfigX.shortAddress.Wert == controlDeviceInstanceConfigY.shortAddress.Wert) &&
                (controlDeviceInstanceConfigX.channel.Wert > controlDeviceInstanceConfigY.channel.Wert))
            {
                return (1);
            }
            return (0);
        }


        /// <summary>
        /// The table section and its header row are created only when the first record is met, so
        /// no empty table is written.
        /// </summary>
        public override void FillReport(ReportSection parSection, string parFilterString)
        {
            bool first = false;

            ReportSection reportSection = null;
            ReportSectionRow trow;

            string sectionTitel = "InputDevice Parameter";

            // Walks the elements by index. Elements that are not instance records are skipped.
            for (int i = 0; i < Count; i++)
            {
                ControlDeviceInstanceConfig controlDeviceInstanceConfig = GetElement(i) as ControlDeviceInstanceConfig;
                if(controlDeviceInstanceConfig != null)
                {
                    if (first == false)
                    {
                        reportSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                        reportSection.Title = sectionTitel;
                        reportSection.TableOfContents = true;
                        reportSection.TitleWithNumber = true;
                        parSection.AddSubSection(reportSection);
                        trow = new ReportSectionRow();

                        trow.AddText("Titel", true);
                        trow.AddText("Port", true);
                        trow.AddText("Address", true);
                        trow.AddText("Instance", true);
                        trow.AddText("Signal Mode", true);
                        reportSection.AddRow(trow);
                        first = true;
                    }

                    trow = new ReportSectionRow();
                    HelperTableAddText(trow, controlDeviceInstanceConfig, "titel", ReportSectionRowEntry.TypeTableEntryAlignment.left);
                    HelperTableAddText(trow, controlDeviceInstanceConfig, "port", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    HelperTableAddText(trow, controlDeviceInstanceConfig, "shortAddress", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    // The channel column is the only one that uses the default alignment.
                    HelperTableAddText(trow, controlDeviceInstanceConfig, "channel");
                    HelperTableAddText(trow, controlDeviceInstanceConfig, "signalMode", ReportSectionRowEntry.TypeTableEntryAlignment.center);
                    reportSection.AddRow(trow);
                }
            }

            // If no record was written, a chapter with the same title is added instead, holding a
            // single text row.
            if (first == false)
            {
                ReportSection reportSectionNoEntries = parSection.AddMakeChapter(sectionTitel);
                ReportSectionRow trowNoEntries = new ReportSectionRow();
                trowNoEntries.AddText("Keine realen Coupler vorhanden");
                reportSectionNoEntries.AddRow(trowNoEntries);
            }
        }

        /// <summary>
        /// Only the name ControlDeviceInstanceConfig produces an element; the new record is added
        /// to this container before it is returned. Any other name returns null.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            if (xmlName == "ControlDeviceInstanceConfig")
            {
                ControlDeviceInstanceConfig controlDeviceInstanceConfig = new ControlDeviceInstanceConfig();
                Add(controlDeviceInstanceConfig);
                return (controlDeviceInstanceConfig);
            }
            return null;
        }
    }
}
