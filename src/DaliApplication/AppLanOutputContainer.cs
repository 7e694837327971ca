/*
 * Holds the app's remote output elements and keeps them in step with a ControlDeviceData snapshot.
 * Outputs are created by XML name, found by id or title, and counted by communication type and
 * access flag. Merge updates outputs whose title matches a control item, adds the unmatched ones,
 * then destroys every element the pass did not record.
 */
using System;
using Common;
using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace DaliApplication
{
    public class AppLanOutputContainer : Element
    {
        public AppLanOutputContainer()
        {
            xmlName = "OutputContainer";
            name    = "Output Container";
            generateToStringMessageWithCountChange = true;
            storeContainerInXml = true;
        }

        public override string ToString()
        {
            // Puts the current count in the text, e.g. three elements give "Remote Outputs (3)".
            return "Remote Outputs (" + this.Count.ToString() + ")";
        }

        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            ElementDataItems instance = null;

            // Only the "LanOutput" XML name produces an instance; any other name returns null and
            // adds nothing.
            if (xmlName == "LanOutput") instance = new AppLanOutput();

            if (instance != null)
            {
                if (autoTitel)
                {
                    AutoTitel(instance, Element.TitleSeperator.UnderScore);
                }
                if (makeGuid)
                {
                    Guid guid = Guid.NewGuid();
                    instance.guid.ValidText = guid.ToString();
                }
                // The new element is stored in this container before it is returned to the caller.
                Add(instance);
            }
            return instance;
        }

        /// <summary>
        /// This is a linear scan that returns the first match; the id must be Valid, and elements
        /// that are not AppLanOutput are skipped.
        /// </summary>
        public AppLanOutput GetLanOutputById(string parId)
        {
            for (int i = 0; i < Count; i++)
            {
                if (GetElement(i) is AppLanOutput lanOutput)
                {
                    if (lanOutput.id.Valid && lanOutput.id.Text == parId) return lanOutput;
                }
            }
            return null;
        }

        /// <summary>
        /// Merge matches by this title lookup, so where titles are duplicated only the first output
        /// is found.
        /// </summary>
        public AppLanOutput GetLanOutputByTitle(string parTitle)
        {
            for (int i = 0; i < Count; i++)
            {
                if (GetElement(i) is AppLanOutput lanOutput)
                {
                    if (lanOutput.titel.Valid && lanOutput.titel.Text == parTitle) return lanOutput;
                }
            }
            return null;
        }

        /// <summary>
        /// Without parAppNet an output counts when bit 0 of accessFlag is set, so 1 or 3 count and
        /// 2 does not. With parAppNet it counts above 1, so 2 or 3 count and 1 does not.
        /// </summary>
        public int GetSizeOfType(string parComType, bool parAppNet)
        {
            int result = 0;
            for (int i = 0; i < Count; i++)
            {
                if (GetElement(i) is AppLanOutput output)
                {
                    if (!parAppNet && (output.accessFlag.Wert & 1u) == 1u)
                    {
                        if (output.comType.ToString() == parComType) result++;
                    }
                    else if (parAppNet && output.accessFlag.Wert > 1u)
                    {
                        if (output.comType.ToString() == parComType) result++;
                    }
                }
            }

            return result;
        }

        public void Merge(ControlDeviceData parControlDeviceData)
        {
            // Records each output matched or created in this pass; the deletion loop below keys on
            // it.
            ElementContainer foundContainer = new ElementContainer();
            int index = 0;
            while (true)
            {
                ControlItem controlItem = parControlDeviceData.GetControlItem(index);
                // The walk stops at the first null item, so indexes after a gap are never read.
                if (controlItem == null) break;
                if (controlItem.IsOutput())
                {
                    // The title stays unchanged while the label, id, type, flags, region and
                    // connection lists are overwritten.
                    AppLanOutput lanOutput = GetLanOutputByTitle(controlItem.Title);
                    if (lanOutput != null)
                    {
                        lanOutput.label.ValidText = controlItem.Label;
                        lanOutput.id.ValidText    = controlItem.Name;
                        lanOutput.SetType(controlItem.Type);
                        lanOutput.accessFlag.ValidWert = controlItem.AccessFlags;
                        lanOutput.regionList.ValidText = controlItem.RegionListString;
                        lanOutput.connectionList.ValidText = controlItem.ConnectionListString;
                    }
                    else
                    {
                        lanOutput = new AppLanOutput(controlItem);
                        Add(lanOutput);
                    }
                    foundContainer.Add(lanOutput);
                }
                index++;
            }
            //  Delete outputs that aren't on remote device, anymore
            for (int j = this.Count - 1; j >= 0; j--)
            {
                // Walking from the last index keeps the lower indices valid if Destroy removes the
                // element from this container. Elements that were not matched are destroyed,
                // including outputs with a duplicate title.
                Element element = GetElement(j);
                if (element != null)
                {
                    if (!foundContainer.Contains(element)) element.Destroy();
                }
            }
        }
    }
}
