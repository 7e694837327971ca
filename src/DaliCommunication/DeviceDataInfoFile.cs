/*
 * Plain data and string constants for describing devices: DeviceDataInfo carries GTIN, sub-GTIN,
 * short name and category text, and ConstPropertyId and ConstCategoryId hold fixed property-key
 * and category names as constants.
 */
using System;
using System.Security.Cryptography;

namespace DaliCommunication
{
    public class DeviceDataInfo
    {
        /// <summary>
        /// Each field starts as an empty string rather than null, so readers can compare or
        /// concatenate without a null check.
        /// </summary>
        public string gtin = "", subGtin = "", shortName = "", category = "";

        public DeviceDataInfo()
        {
        }
    }

    public class ConstPropertyId
    {
        public const string Type = "type";
        public const string ProductName = "productName";
        public const string ProductComment = "productComment";
        public const string TitelBase = "titelBase";
        public const string ShortName = "shortName";
        public const string Category = "category";
        public const string DeviceSize = "deviceSize";
        public const string ExistSubGtin = "existSubGtin";
        public const string ChannelSize = "channelSize";
        public const string PlugAndPlayType = "plugAndPlayType";
    }

    public class ConstCategoryId
    {
        public const string PushButtonCoupler = "PushButtonCoupler";
        public const string SensorCoupler = "SensorCoupler";
        public const string Gateway = "Gateway";
        public const string GlassTouch = "GlassTouch";
    }
}
