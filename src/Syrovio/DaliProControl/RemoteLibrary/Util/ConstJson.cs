/*
 * Collects string constants in two nested classes so that code elsewhere can refer to a fixed text
 * by name instead of repeating the literal. PropertyItem holds short camelCase names such as
 * "action", "deviceList" or "propertyIds". ValueItem holds strings such as "getAppConfiguration",
 * "on", "button" or "in". Neither class has fields, methods or state beyond these constants.
 * Because they are declared const, C# copies each value into every assembly that reads it at
 * compile time. Changing one string therefore only takes effect in code that is recompiled against
 * this file.
 */
using System;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    /// <summary>
    /// Outer class with no members of its own; it only groups the two nested classes, and nothing
    /// here needs an instance of it.
    /// </summary>
    public class ConstJson
    {
        /// <summary>
        /// Name strings; each constant name matches its text with the first letter capitalized, for
        /// example Action holds "action".
        /// </summary>
        public  class PropertyItem
        {

            /// <summary>
            /// "value" also appears as ValueItem.Value, so the same text can be reached from either
            /// class.
            /// </summary>
            public const string Action = "action";
            public const string Value = "value";

            public const string Id = "id";
            public const string Channel = "channel";
            public const string Event = "event";

            public const string Level = "level";

            /// <summary>
            /// Colour-related names; spelling and case of these strings must stay exact, because a
            /// const change alters every compiled use of it.
            /// </summary>
            public const string TwMirek = "twMirek";
            public const string Rgb = "rgb";
            public const string White = "white";

            public const string State = "state";
            public const string Gtin = "gtin";
            public const string Serial = "serial";
            public const string FirmwareVersion = "firmwareVersion";
            public const string Guid = "guid";
            public const string DeviceIndex = "deviceIndex";

            public const string OrderId = "orderId";


            /// <summary>
            /// The three names ending in "List" and the three ending in "Items" near the end are
            /// distinct strings, so they must not be swapped when editing.
            /// </summary>
            public const string DeviceList = "deviceList";
            public const string ControlItemList = "controlItemList";

            public const string Direction = "direction";
            public const string VType = "vtype";

            public const string Type = "type";
            public const string Name = "name";
            public const string Title = "title";
            public const string Label = "label";
            public const string View = "view";

            public const string AccessFlags = "accessFlags";

            public const string ButtonMode = "buttonMode";

            /// <summary>
            /// The Mired and Level names keep the capitalization shown, for example
            /// "miredShowNumericValue"; any string comparison against them that is case-sensitive
            /// fails on a different spelling.
            /// </summary>
            public const string MiredShowNumericValue = "miredShowNumericValue";
            public const string MiredMin = "miredMin";
            public const string MiredMax = "miredMax";
            public const string LevelMin = "levelMin";
         
            public const string Order = "order";


            public const string ViewDataList = "viewDataList";
            public const string AccessDataList = "accessDataList";

            public const string AccessIndex = "accessIndex";
            public const string Password = "password";
            public const string Ok = "ok";

            public const string VirtualWiringItemList = "virtualWiringItemList";

            public const string IpAddress = "ipAddress";

            public const string ConnectionList = "connectionList";

            public const string OutId = "outId";
            public const string InId = "inId";


            public const string LightGroupId = "lightGroupId";

            public const string ColorType = "colorType";

            public const string LuminaireTitle = "luminaireTitle";

            public const string TwMix = "twMix";
            public const string RgbMix = "rgbMix";

            public const string Part  = "part";
            public const string X  = "x";
            public const string Y  = "y";

            public const string Unit = "unit";

            public const string Text  = "text";


            public const string Port = "port";

            public const string ShortAddress = "shortAddress";

            public const string Format = "format";
            public const string A = "A";
            public const string B = "B";
            public const string Mask = "mask";
            public const string TMask = "tMask";

            public const string LimitMask = "limitMask";

          
            public const string PropertyId = "propertyId";
            public const string CloudId = "propertyId";

            public const string UnitItems = "unitItems";
            public const string LightGroupItems = "lightGroupItems";
            public const string RegionItems = "regionItems";


            /// <summary>
            /// Three plural names that differ from PropertyId only by suffix; "propertyValues",
            /// "propertyIds" and "propertyDetails" are separate strings.
            /// </summary>
            public const string PropertyValues = "propertyValues";
            public const string PropertyIds = "propertyIds";
            public const string PropertyDetails = "propertyDetails";


        }

        /// <summary>
        /// Strings of the second group; several come in pairs that differ by a "get" prefix, such
        /// as GetAppConfiguration and AppConfiguration.
        /// </summary>
        public class ValueItem
        {
             /// <summary>
             /// The leading space before this declaration is formatting only; the string itself is
             /// "getVirtualWiringConfig" with no whitespace.
             /// </summary>
             public const string GetVirtualWiringConfig = "getVirtualWiringConfig";
            public const string VirtualWiringConfig = "virtualWiringConfig";

            public const string VirtualWiringAddConnection = "virtualWiringAddConnection";

            public const string GetAppConfiguration = "getAppConfiguration";
            public const string AppConfiguration = "appConfiguration";

            public const string UpdateFeedback = "updateFeedback";
            public const string Feedback = "feedback";

            public const string Interconnection = "interconnection";
            
            public const string SetChange = "setChange";

            public const string Value = "value";

            /// <summary>
            /// Paired strings, one per state: On/Off, EffectEnabled/EffectDisabled,
            /// MotionEnabled/MotionDisabled and SceneEnabled/SceneDisabled.
            /// </summary>
            public const string On = "on";
            public const string Off = "off";

            public const string EffectEnabled = "effectEnabled";
            public const string EffectDisabled = "effectDisabled";

            public const string MotionEnabled = "motionEnabled";
            public const string MotionDisabled = "motionDisabled";

            public const string SceneEnabled = "sceneEnabled";
            public const string SceneDisabled = "sceneDisabled";

           

            public const string Ping = "ping";

            /// <summary>
            /// TypeLevel holds "level", the same text as PropertyItem.Level, so a received "level"
            /// string alone does not show which constant it was compared against.
            /// </summary>
            public const string TypeButton = "button";
            public const string TypeSwitch = "switch";
            public const string TypePresence = "presence";
            public const string TypeLevel = "level";

            /// <summary>
            /// "in" and "out" are the only two direction strings defined here.
            /// </summary>
            public const string DirectionIn = "in";
            public const string DirectionOut = "out";

        }


    }
}
