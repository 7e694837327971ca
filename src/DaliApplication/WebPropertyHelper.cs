/*
 * Static helpers that expose an Element's properties by name as strings: listing descriptors,
 * reading a value, writing a value with validation, and mapping a descriptor's editor to a small
 * TypeEditor set and its choice list. Each call builds a fresh DataItemDiscriptorList from the
 * element through FillDataItemDiscriptorList, so nothing is cached between calls. Writing can also
 * copy the value to sibling actions under a dummy crown-function input.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DaliApplication
{
    public class WebPropertyHelper
    {
        public enum TypeEditor { Nothing, Text, Bool, TextByList, TextOrByList, Time, OffsetTime, Date, Tw, Rgb, Rgbw};

        /// <summary>
        /// Returns an empty list, not null, for a null element. This fill passes true as the second
        /// argument, like the first lookup in SetElementPropertyByString.
        /// </summary>
        public static DataItemDiscriptorList GetElementPropertyList(Element parElement)
        {
            DataItemDiscriptorList list = new DataItemDiscriptorList();

            if (parElement != null)
            {
                parElement.FillDataItemDiscriptorList(list, true, 1, 1);
            }
            return list;
        }

        /// <summary>
        /// Returns String.Empty when the element is null, the name is unknown, no string object
        /// exists or the value is invalid, so callers cannot tell an empty value from a failed
        /// read.
        /// </summary>
        public static String GetElementPropertyAsString(Element parElement, String parPropertyName)
        {
            if (parElement != null)
            {
                DataItemDiscriptorList list = new DataItemDiscriptorList();
                parElement.FillDataItemDiscriptorList(list, false, 1, 1); 

                DataItemDiscriptor dataItemDiscriptor = list.GetDataItemByName(parPropertyName);
                if (dataItemDiscriptor != null)
                {
                    StringObject strObj = parElement.GetDataItemStringObject(dataItemDiscriptor);
                    if (strObj != null)
                    {
                        if (strObj.IsValid)
                        {
                            return strObj.Text;
                        }
                    }
                    
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Looks the name up first in the list filled with true and then in the list filled with
        /// false. It validates through the descriptor's editor if there is one, otherwise through
        /// the element's own CheckDataItem, and writes only after a successful check. Returns false
        /// when the element is null, the name is not found or the check fails; otherwise it returns
        /// SetDataItem's result.
        /// </summary>
        public static Boolean SetElementPropertyByString(Element parElement, String parPropertyName, String parValueString)
        {
            if (parElement != null)
            {
                DataItemDiscriptorList list = new DataItemDiscriptorList();
                parElement.FillDataItemDiscriptorList(list, true, 1, 1);

                DataItemDiscriptor dataItemDiscriptor = list.GetDataItemByName(parPropertyName);
                
                if (dataItemDiscriptor == null)
                {
                    // The list is cleared first so the second fill does not append to the entries
                    // of the first one.
                    list.Clear();
                    parElement.FillDataItemDiscriptorList(list, false, 1, 1);
                    dataItemDiscriptor = list.GetDataItemByName(parPropertyName);
                }

                if (dataItemDiscriptor != null)
                {
                    String errorString = null;
                    Boolean hasSetValue = false;

                    if (dataItemDiscriptor.DataItemEditor != null)
                    {
                        // Check and set take the value by ref and may rewrite it, so the string
                        // that is stored and copied to siblings is the possibly adjusted text.
                        hasSetValue = dataItemDiscriptor.DataItemEditor.CheckDataItem(ref parValueString, ref errorString); 
                    }
                    else
                    {
                        hasSetValue = parElement.CheckDataItem(parPropertyName, dataItemDiscriptor, ref parValueString, ref errorString);
                    }
                    
                    if  (hasSetValue == true)
                    {
                        // The return value is this set's result only; the sibling writes below
                        // neither change it nor stop it.
                        hasSetValue = parElement.SetDataItem(parPropertyName, dataItemDiscriptor, ref parValueString, ref errorString);

                        // Bedienzone von BL Gruppe oder Dummy
                        AppAction parentAction = parElement as AppAction;
                        // Values are copied only for actions flagged as visible in the zone
                        // control grid, and never for a light-list action whose
                        // webUiSeparateProperty is set.
                        if (parentAction != null && parentAction.WebUiVisibleInZoneControlPropertiyGrid)
                        {
                            AppAction_Button_LightList lightListAction = parElement as AppAction_Button_LightList;
                            if (lightListAction == null || lightListAction.webUiSeparateProperty.Wert == false)
                            {
                                // Anhang an Eingang setzen
                                for (int indexLocal = 0; indexLocal < parentAction.UserCount; indexLocal++)
                                {
                                    AppInput parentInput = parentAction.UserGetElement(indexLocal) as AppInput;
                                    // Only a user that is an AppInput with a dummy device flag set
                                    // and a crown function qualifies.
                                    if (parentInput != null && parentInput.dummyDevice != null && parentInput.dummyDevice.Wert && parentInput.IsCrownFunction)
                                    {
                                        // Anhang an Eingang gefunden
                                        for (int indexLocal2 = 0; indexLocal2 < parentInput.Count; indexLocal2++)
                                        {
                                            AppAction sibling = parentInput.GetElement(indexLocal2) as AppAction;
                                            // The element itself is skipped, and only siblings
                                            // whose InputCountDummyDevice is exactly 1 receive the
                                            // value; errorString is shared and may be overwritten
                                            // by each sibling.
                                            if (sibling != null && sibling != parElement && sibling.InputCountDummyDevice == 1)
                                            {
                                                // Each sibling starts from the same text, so one
                                                // sibling's rewrite through ref does not reach the
                                                // next.
                                                String valueString = parValueString;
                                                sibling.SetDataItem(parPropertyName, dataItemDiscriptor, ref valueString, ref errorString);
                                            }
                                        }

                                        // Only the first qualifying input is used; any further
                                        // users are not examined.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    return hasSetValue;
                }
            }
            return false;
        }

        /// <summary>
        /// String and Number map to Text, both list editors and the two KNX editors map to
        /// TextByList, and WeekDay maps to TextOrByList. A null descriptor, a null editor or any
        /// editor type not listed here gives Nothing.
        /// </summary>
        public static TypeEditor GetEditorType(DataItemDiscriptor parDataItemDiscriptor)
        {
            TypeEditor typeEditor = TypeEditor.Nothing;

            if (parDataItemDiscriptor != null && parDataItemDiscriptor.DataItemEditor != null)
            {
                switch (parDataItemDiscriptor.DataItemEditor.Type)
                {
                    case Common.TypeDataItemEditor.String:
                        {
                            typeEditor = TypeEditor.Text;
                        }
                        break;
                    case Common.TypeDataItemEditor.Bool:
                        {
                            typeEditor = TypeEditor.Bool;
                        }
                        break;
                    case Common.TypeDataItemEditor.ListToString:
                        {
                            typeEditor = TypeEditor.TextByList;
                        }
                        break;
                    case Common.TypeDataItemEditor.ListToByte:
                        {
                            typeEditor = TypeEditor.TextByList;
                        }
                        break;
                    case Common.TypeDataItemEditor.Number:
                        {
                            typeEditor = TypeEditor.Text;
                        }
                        break;
                    case Common.TypeDataItemEditor.WeekDay:
                        {
                            typeEditor = TypeEditor.TextOrByList;
                        }
                        break;
                    case Common.TypeDataItemEditor.StartTime:
                        {
                            typeEditor = TypeEditor.Time;
                        }
                        break;
                    case Common.TypeDataItemEditor.Date:
                        {
                            typeEditor = TypeEditor.Date;
                        }
                        break;
                    case Common.TypeDataItemEditor.OffsetTime:
                        {
                            typeEditor = TypeEditor.OffsetTime;
                        }
                        break;
                    case Common.TypeDataItemEditor.KnxBaosChannel:
                    case Common.TypeDataItemEditor.KnxBaosFunctionGroup:
                        {
                            typeEditor = TypeEditor.TextByList;
                        }
                        break;
                    default:
                        break;
                }
            }

            return typeEditor;
        }

        /// <summary>
        /// Returns null, not an empty container, when the descriptor or editor is missing or the
        /// list is empty; the items are copied in list order.
        /// </summary>
        public static StringContainer GetEditorTextList(DataItemDiscriptor parDataItemDiscriptor)
        {
            if (parDataItemDiscriptor != null && parDataItemDiscriptor.DataItemEditor != null && parDataItemDiscriptor.DataItemEditor.ListCount() > 0)
            {
                StringContainer strCon = new StringContainer();
                for (int index = 0; index < parDataItemDiscriptor.DataItemEditor.ListCount(); index++)
                {
                    strCon.Add(parDataItemDiscriptor.DataItemEditor.ListGetItem(index));
                }
                return strCon;
            }
            return null;
        }
    }
}
