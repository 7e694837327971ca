/*
 * Holds AppIotPropertyGroup children and finds the stored group that matches a given set of
 * property ids, returning that group's propertyGroupId or -1.
 */
using System;
using System.Linq;

namespace DaliApplication
    
{
    public class AppIotPropertyGroupContainer : Common.Element
    {
        public AppIotPropertyGroupContainer()
        {
            xmlName = "PropertyGroupContainer";
            name = "Iot Property Group Container";
            jsonName = "propertyGroupList";
            storeContainerInXml = true;
        }

        /// <summary>
        /// Returns -1 for a null or empty argument and when no group matches; otherwise returns the
        /// id of the first matching group in child order.
        /// </summary>
        public int SearchPropertyGroupId(AppIotPropertyIdContainer parIotPropertyIdContainer)
        {
            if (parIotPropertyIdContainer == null)
            {
                return (-1);
            }
            if (parIotPropertyIdContainer.Count == 0)
            {
                return (-1);
            }
            for (int i = 0; i < Count; i++)
            {
                AppIotPropertyGroup a = GetElement(i) as AppIotPropertyGroup;
                // Equal Count is checked first, so Compare only runs on groups of the same size.
                if (a != null && a.Count == parIotPropertyIdContainer.Count)
                {
                    if (a.Compare(parIotPropertyIdContainer))
                    {
                        return (a.propertyGroupId.Wert);
                    }
                }
            }
            return (-1);
        }
    }
}
