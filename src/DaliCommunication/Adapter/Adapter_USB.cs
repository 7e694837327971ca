/*
 * Connects to a DALI interface that is a HID device and moves packages between the base adapter
 * and that device. One constructor serves scanning by vendor and product id; the other opens the
 * device path found by a scan. Open looks up the path, opens the stream and starts a background
 * thread, which passes the payload of each input report to SetReceivedData, while TransmitRawData
 * writes one output report per package. Close and AdapterTerminate stop the thread and close the
 * stream. If the stream fails, the read thread queues Close itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using Common;
using HidSharp;

namespace DaliCommunication.Adapter
{
	/// <summary>
	/// DALI interface on USB (HID). A package (command byte at offset 0, packageSize 62) goes
	/// into one output report behind the report id; each input report is handed on as one
	/// package.
	/// </summary>
	public class Adapter_USB : Adapter_Base
	{
		private const int conReadTimeOut = 500;

		private readonly int vendorId;
		private readonly int productId;
		private string devicePath;

		private HidStream hidStream;
		private int outputReportLength;
		private int inputReportLength;
		private Thread thread_Read;
		private volatile bool flagReadRunning;

		/// <summary>
		/// Adapter used for scanning the devices of one vendor/product id.
		/// </summary>
		public Adapter_USB(Int16 parVendorId, Int16 parProductId)
		{
			Init();
			// The UInt16 cast keeps ids above 0x7FFF positive: an Int16 of -1 becomes 65535, not
			// -1.
			vendorId = (UInt16)parVendorId;
			productId = (UInt16)parProductId;
		}

		/// <summary>
		/// Adapter for a scanned device; connectData is its device path.
		/// </summary>
		public Adapter_USB(object parConnectData)
		{
			Init();
			// Connect data that is not a string leaves the path null, and OpenHid then finds no
			// device unless Open gets a scan with a path.
			devicePath = parConnectData as string;
		}

		private void Init()
		{
			xmlName = "Adapter_USB";
			name = "USB";
			sendOffset = 0;
			receiveOffset = 0;
			packageSize = 62;
		}

		public override string ToString()
		{
			if (isOnline.Wert)
				return name + ": Online";
			return name + ": Offline";
		}

		/// <summary>
		/// All connected HID devices with this adapter's vendor/product id.
		/// </summary>
		public override List<Adapter_BaseScan> ScanConnectedDevices()
		{
			List<Adapter_BaseScan> result = new List<Adapter_BaseScan>();
			foreach (HidDevice device in DeviceList.Local.GetHidDevices(vendorId, productId))
			{
				Adapter_BaseScan scan = new Adapter_BaseScan();
				scan.adapter = "Adapter_USB";
				scan.connectionType = "USB";
				scan.connectData = device.DevicePath;
				// The unit type is taken from the product id.
				scan.unitType = (DaliUnit_Base.Unit_Type)productId;
				// Reading the name or serial number may throw; the device is then still listed,
				// without those fields.
				try
				{
					scan.name = device.GetProductName();
					scan.serial = device.GetSerialNumber();
				}
				catch (Exception)
				{
				}
				result.Add(scan);
			}
			return result;
		}

		public override bool Open()
		{
			bool supress = false;
			bool cancel = false;
			return Open(null, false, ref supress, ref cancel);
		}

		public override bool Open(Adapter_BaseScan parDevice, bool flagNoGoOnlineProcedure, ref bool parSupressErrorMessage, ref bool parCancel)
		{
			// When already online, returns true at once without reopening the device or running
			// GoOnline again.
			if (isOnline.Wert)
			{
				return true;
			}
			// A path from the scan replaces the one given to the constructor.
			if ((parDevice != null) && (parDevice.connectData is string))
			{
				devicePath = (string)parDevice.connectData;
			}
			bool op = OpenHid();
			if (op)
			{
				// base.Open runs only after the HID stream is open; both flags below follow the
				// result.
				base.Open();
			}
			isOnline.ValidWert = op;
			isAvailable.ValidWert = op;
			// flagNoGoOnlineProcedure lets the caller open the device without running GoOnline.
			if (op && (daliUnit != null) && !flagNoGoOnlineProcedure)
			{
				daliUnit.GoOnline();
			}
			return op;
		}

		private bool OpenHid()
		{
			HidDevice device = null;
			foreach (HidDevice item in DeviceList.Local.GetHidDevices())
			{
				if (item.DevicePath == devicePath)
				{
					device = item;
					break;
				}
			}
			HidStream stream;
			if ((device == null) || !device.TryOpen(out stream))
			{
				return false;
			}
			hidStream = stream;
			// The 500 ms timeout makes a blocked Read return at least that often, so the loop can
			// check flagReadRunning.
			hidStream.ReadTimeout = conReadTimeOut;
			// Report lengths come from the device and include the report-id byte at index 0.
			outputReportLength = device.GetMaxOutputReportLength();
			inputReportLength = device.GetMaxInputReportLength();
			// Set before the thread starts, so the loop does not end at once.
			flagReadRunning = true;
			thread_Read = new Thread(ThreadRead);
			// A background thread does not keep the process running.
			thread_Read.IsBackground = true;
			thread_Read.Name = "Adapter_USB read";
			thread_Read.Start();
			return true;
		}

		/// <summary>
		/// Reads the input reports; byte 0 is the report id, the rest is one package.
		/// </summary>
		private void ThreadRead()
		{
			byte[] report = new byte[inputReportLength];
			while (flagReadRunning)
			{
				try
				{
					int count = hidStream.Read(report, 0, report.Length);
					// A report of one byte holds only the report id and is dropped; a count of 64
					// gives 63 data bytes.
					if (count > 1)
					{
						byte[] data = new byte[count - 1];
						Array.Copy(report, 1, data, 0, data.Length);
						SetReceivedData(data);
					}
				}
				catch (TimeoutException)
				{
				}
				catch (Exception)
				{
					// Device removed or stream closed.
					if (flagReadRunning)
					{
						// Clearing the flag first ends the loop and makes sure Close is queued
						// only once. Close runs on a pool thread so that CloseHid can wait for
						// this thread to end.
						flagReadRunning = false;
						ThreadPool.QueueUserWorkItem(delegate { Close(); });
					}
				}
			}
		}

		public override bool TransmitRawData(byte[] data)
		{
			// A local copy, so a CloseHid on another thread that sets the field to null cannot do
			// so between the check and the write.
			HidStream stream = hidStream;
			if (stream == null)
			{
				return false;
			}
			byte[] report = new byte[outputReportLength];
			// Byte 0 stays 0 as the report id; shorter data is zero-padded, and longer data is cut
			// to outputReportLength minus 1 bytes.
			Array.Copy(data, 0, report, 1, Math.Min(data.Length, report.Length - 1));
			try
			{
				stream.Write(report);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void CloseHid()
		{
			// Cleared before closing, so the loop treats the exception from the closed stream as a
			// stop and does not queue Close.
			flagReadRunning = false;
			if (hidStream != null)
			{
				try
				{
					hidStream.Close();
				}
				catch (Exception)
				{
				}
				hidStream = null;
			}
			// The read thread is not joined when CloseHid runs on it, and the join waits at most
			// 1000 ms.
			if ((thread_Read != null) && (thread_Read != Thread.CurrentThread))
			{
				thread_Read.Join(conReadTimeOut * 2);
			}
			thread_Read = null;
		}

		public override void Close()
		{
			CloseHid();
			isOnline.ValidWert = false;
			base.Close();
		}

		public override void AdapterTerminate()
		{
			CloseHid();
			// Unlike Close, this does not clear isOnline itself.
			base.AdapterTerminate();
		}
	}
}
