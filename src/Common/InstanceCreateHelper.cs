/*
 * Collects the rows of an add-elements list. AddCategory appends a heading row. The
 * AddItemByXmlName and AddItemByGtin overloads append items with a default and a maximum count,
 * identified either by an XML name (device class Nothing, no GTIN) or by a device class and GTIN
 * (no XML name). Rows keep the order of the calls, so a category is added before the items that
 * belong under it.
 */
using System.Collections.Generic;
using DaliCommunication;

namespace Common
{
    /// <summary>
    /// The list of elements a user may add (one InstanceCreateHelperItem each, grouped by category
    /// rows); the add dialog sets each item's count, then Create makes them.
    /// </summary>
    public abstract class InstanceCreateHelper
    {
        public string text;
        public List<InstanceCreateHelperItem> list = new List<InstanceCreateHelperItem>();

        public abstract bool Create();

        public void AddCategory(string parText)
        {
            list.Add(new InstanceCreateHelperItem(parText));
        }

        public void AddItemByXmlName(string parXmlName, string parText, int parDefaultCount, int parMaxCount)
        {
            list.Add(new InstanceCreateHelperItem(parXmlName, DeviceDataProviderItem.DeviceClass.Nothing, null, parText, parDefaultCount, parMaxCount));
        }

        /// <summary>
        /// The extra container is passed to the item as the last constructor argument, next to the
        /// same fields as the plain overload.
        /// </summary>
        public void AddItemByXmlName(string parXmlName, string parText, int parDefaultCount, int parMaxCount, object parExtraContainer)
        {
            list.Add(new InstanceCreateHelperItem(parXmlName, DeviceDataProviderItem.DeviceClass.Nothing, null, parText, parDefaultCount, parMaxCount, parExtraContainer));
        }

        /// <summary>
        /// The parameter string takes the place of the extra container and goes to the item as its
        /// last constructor argument.
        /// </summary>
        public void AddItemByXmlName(string parXmlName, string parText, int parDefaultCount, int parMaxCount, string parParameter)
        {
            list.Add(new InstanceCreateHelperItem(parXmlName, DeviceDataProviderItem.DeviceClass.Nothing, null, parText, parDefaultCount, parMaxCount, parParameter));
        }

        public void AddItemByGtin(DeviceDataProviderItem.DeviceClass parDeviceClass, string parGtin, string parText, int parDefaultCount, int parMaxCount)
        {
            list.Add(new InstanceCreateHelperItem(null, parDeviceClass, parGtin, parText, parDefaultCount, parMaxCount));
        }
    }
}
