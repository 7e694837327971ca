/*
 * Names of the XML elements and attributes the readers look for. The code compares names with
 * ordinary string equality, so they must match the file's names exactly, case included.
 */
using System;

namespace KNX_BAOS
{
    public class XmlConstants
    {
        public const string XmlDate = "Date";
        public const string XmlTime = "Time";

        /// <summary>
        /// KnxInterfaceData.ReadXml compares its end tag against a literal rather than
        /// XmlKnxInterfaceData, so renaming that constant requires changing the literal too.
        /// </summary>
        public const string XmlKnxInterfaceDataList = "KnxInterfaceDataList";
        public const string XmlKnxInterfaceDataItem = "KnxInterfaceDataItem";
        public const string XmlKnxInterfaceData = "KnxInterfaceData";
        public const string XmlChannel = "Channel";
        public const string XmlTitle = "Title";
        public const string XmlFunctionCode = "FunctionCode";
        public const string XmlFunctionDescription = "FunctionDescription";
        public const string XmlIndividualDescription = "IndividualDescription";
        public const string XmlValueType = "ValueType";
        public const string XmlConfigFlags = "ConfigFlags";
        public const string XmlDpType = "DpType";
        public const string XmlStatus = "Status";
        public const string XmlIpAddress = "IpAddress";
        public const string XmlIpPort = "IpPort";
        public const string XmlMacAddress = "MacAddress";
        public const string XmlSerialNumber = "SerialNumber";
        public const string XmlManufactorId = "ManufactorId";
        public const string XmlApplicationId = "ApplicationId";
        public const string XmlFunctionGroupMode = "FunctionGroupMode";
    }
}
