/*
 * Declares the Windows hid.dll entry points and the two structures they fill, for use through
 * P/Invoke. HidD_GetPreparsedData returns a pointer that HidP_GetCaps reads into HIDP_CAPS, and
 * HidD_FreePreparsedData must release it afterwards. The three string functions write wide
 * characters into an unmanaged buffer that the caller allocates and sizes in bytes. SetLastError =
 * true lets Marshal.GetLastWin32Error report why a call returned false.
 */
using System;
using System.Runtime.InteropServices;

namespace Syrovio.Port.Usbhid.Win32
{
    /// <summary>
    /// http://www.codeproject.com/Articles/133599/Fast-generic-lock-free-queue-for-C-and-NET#XSLTHeadingInlining
    /// http://www.silabs.com/Support%20Documents/TechnicalDocs/AN250.pdf
    /// </summary>
    internal sealed class Hid
    {
        #region Structure definitions

        /// <summary>
        /// With no layout attribute, C# lays this struct out sequentially; the native call requires
        /// Size set to the struct's byte size before HidD_GetAttributes is called.
        /// </summary>
        internal struct HIDD_ATTRIBUTES
        {
            internal Int32 Size;
            internal UInt16 VendorID;
            internal UInt16 ProductID;
            internal UInt16 VersionNumber;
        }

        /// <summary>
        /// Sequential layout keeps the field order identical to the native structure that
        /// HidP_GetCaps fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct HIDP_CAPS
        {
            internal Int16 Usage;
            internal Int16 UsagePage;
            internal Int16 InputReportByteLength;
            internal Int16 OutputReportByteLength;
            internal Int16 FeatureReportByteLength;
            /// <summary>
            /// Marshalled inline as exactly 17 values so that the counts after it land at their
            /// native offsets.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            internal Int16[] Reserved;
            internal Int16 NumberLinkCollectionNodes;
            internal Int16 NumberInputButtonCaps;
            internal Int16 NumberInputValueCaps;
            internal Int16 NumberInputDataIndices;
            internal Int16 NumberOutputButtonCaps;
            internal Int16 NumberOutputValueCaps;
            internal Int16 NumberOutputDataIndices;
            internal Int16 NumberFeatureButtonCaps;
            internal Int16 NumberFeatureValueCaps;
            internal Int16 NumberFeatureDataIndices;
        }

        #endregion

        #region Functions to import from DLL


        /// <summary>
        /// The pointer from HidD_GetPreparsedData must be passed here once the capabilities have
        /// been read.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]

        internal static extern bool HidD_FreePreparsedData(IntPtr PreparsedData);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern Boolean HidD_GetAttributes(Microsoft.Win32.SafeHandles.SafeFileHandle HidDeviceObject, ref HIDD_ATTRIBUTES Attributes);

        /// <summary>
        /// BufferLength is in bytes, and the text is written as UTF-16, two bytes per character.
        /// </summary>
        [DllImportAttribute("hid.dll", CallingConvention = CallingConvention.Winapi, SetLastError = true)]
        public static extern bool HidD_GetProductString(Microsoft.Win32.SafeHandles.SafeFileHandle HidDeviceObject, IntPtr Buffer, UInt32 BufferLength);

        [DllImportAttribute("hid.dll", CallingConvention = CallingConvention.Winapi, SetLastError = true)]
        public static extern bool HidD_GetSerialNumberString(Microsoft.Win32.SafeHandles.SafeFileHandle HidDeviceObject, IntPtr Buffer, UInt32 BufferLength);

        [DllImportAttribute("hid.dll", CallingConvention = CallingConvention.Winapi, SetLastError = true)]
        public static extern bool HidD_GetManufacturerString(Microsoft.Win32.SafeHandles.SafeFileHandle HidDeviceObject, IntPtr Buffer, UInt32 BufferLength);

        /// <summary>
        /// Fills in the interface class GUID that Windows assigns to HID devices; the function
        /// returns nothing.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        internal static extern void HidD_GetHidGuid(ref Guid HidGuid);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern bool HidD_GetPreparsedData(Microsoft.Win32.SafeHandles.SafeFileHandle HidDeviceObject, ref IntPtr PreparsedData);

        /// <summary>
        /// The returned Int32 is an NTSTATUS code rather than a bool, so success must be checked
        /// against its value.
        /// </summary>
        [DllImport("hid.dll", SetLastError = true)]
        internal static extern Int32 HidP_GetCaps(IntPtr PreparsedData, ref HIDP_CAPS Capabilities);

        #endregion
    }
}
