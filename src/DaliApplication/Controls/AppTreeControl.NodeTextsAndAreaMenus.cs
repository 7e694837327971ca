using Common;
using Common.Controls;
using DaliCommunication;
using DaliInputDevice;
using System;
using System.Text;
using System.Windows.Forms;
using ViewBoxes;

namespace DaliApplication.Controls
{
	/// <summary>
	/// The project structure control area.
	/// </summary>
	public partial class AppTreeControl : UserControl
	{
		/// <summary>
		/// The label and menu builders read the template flag, the option flags and the area and
		/// region containers from this application.
		/// </summary>

		/// <summary>
		/// Returns the text of the tag in full length.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ItemInput_CouplerFull(Element element, TreeNode node, object tag)
		{
			// The label format depends on the mode: template-only gives "{regions -
			// coupler.input}", dummy gives the same form with real titles, and otherwise the full
			// title is followed by the address in brackets.
			StringBuilder strBuild = new StringBuilder();
			AppInput appInput = element as AppInput;

			try
			{
				if (appInput != null)
				{
					DeviceTitel devTitel;

					// Template mode is checked before the dummy flag, so a dummy input in a
					// template-only project still gets the placeholder form. Example: "{Hall -
					// ___.Button1}" when regions exist, the coupler has no valid template title
					// and the input title is valid.
					if (actualApplication.onlyTemplate.Wert)
					{
						strBuild.Append("{");

						string strRegion = appInput.GetConnectedRegionsString(true);
						if (!string.IsNullOrEmpty(strRegion))
						{
							strBuild.Append(strRegion);
						}
						else
						{
							strBuild.Append("___");
						}

						strBuild.Append(" - ");

						DeviceTitel parentDeviceTitel = appInput.ConnectDeviceTitelCoupler;

						// A missing parent coupler drops the coupler part and its dot. A coupler
						// without a valid template title shows "___." instead.
						if (parentDeviceTitel != null)
						{
							if ((parentDeviceTitel.titleTemplateCoupler != null) && parentDeviceTitel.titleTemplateCoupler.Valid)
							{
								strBuild.Append(parentDeviceTitel.titleTemplateCoupler.Text);

							}
							else
							{
								strBuild.Append("___");
							}

							strBuild.Append(".");
						}

						if ((appInput.titleTemplate != null) && appInput.titleTemplate.Valid)
						{
							strBuild.Append(appInput.titleTemplate.Text);

						}
						else
						{
							strBuild.Append("___");
						}

						strBuild.Append("}");

						return strBuild.ToString();
					}
					else if (appInput.dummyDevice.Wert)
					{
						// The dummy-device form uses the real titles and shows no "___"
						// placeholders. An empty region string yields "{ - Coupler.Input}".
						strBuild.Append("{");
						strBuild.Append(appInput.GetConnectedRegionsString(true));
						strBuild.Append(" - ");

						DeviceTitel parentCoupler = appInput.ConnectDeviceTitelCoupler;

						// Without a parent coupler, the "Coupler." part is left out entirely,
						// giving "{Regions - Input}".
						if (parentCoupler != null)
						{
							strBuild.Append(parentCoupler.Titel.Text);
							strBuild.Append(".");
						}

						strBuild.Append(appInput.Titel.Text);
						strBuild.Append("}");

						return strBuild.ToString();
					}

					devTitel = appInput.ConnectDeviceTitel;

					if (devTitel != null)
					{
						// A preselected port wins over the device's own address. Any value other
						// than 255 shows the "[virtual -> port]" suffix.
						if ((appInput.preselectPort != null) && (appInput.preselectPort.Wert != 255))
						{
							strBuild.Append(devTitel.TitelFull.Text + " [virtual -> " + DaliHelper.PortToString(appInput.preselectPort.Wert) + "]");
						}
						else if (devTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
						{
							// Control instances share one address across channels, so the channel
							// number is appended to tell them apart: "[addr-3]".
							strBuild.Append(devTitel.TitelFull.Text + " [" + devTitel.PortAddressString + "-" + devTitel.channel.Wert.ToString() + "]");
						}
						else
						{
							strBuild.Append(devTitel.TitelFull.Text + " [" + devTitel.PortAddressString + "]");
						}
					}
					else
					{
						// An input without a connected device shows its own text.
						strBuild.Append(element.ToString());
					}
				}
				else
				{
					strBuild.Append(element.ToString());
				}
			}
			catch
			{
			}

			return strBuild.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ItemInput_Coupler(Element element, TreeNode node, object tag)
		{
			StringBuilder strBuild = new StringBuilder();
			// This is the short form of the coupler input label: the plain title rather than the
			// full one, with the same bracketed address.
			AppInput appInput = element as AppInput;

			if (appInput != null)
			{
				DeviceTitel devTitel = appInput.ConnectDeviceTitel;

				if (devTitel != null)
				{
					strBuild.Append(devTitel.Titel.Text + " [" + devTitel.PortAddressString);

					InputChannel inpChan = appInput.RealInputChannel;

					// The channel suffix is only added when the device has more than one channel.
					// Example: "Coupler A [addr-2]" versus "Coupler A [addr]" for a single-channel
					// device.
					if ((inpChan != null) && (inpChan.inputDevice != null) && (inpChan.inputDevice.channelSize.Wert > 1))
					{
						strBuild.Append("-");
						strBuild.Append(inpChan.channel.Wert.ToString());
					}

					strBuild.Append("]");
				}
				else
				{
					strBuild.Append(element.ToString());
				}
			}
			else
			{
				strBuild.Append(element.ToString());
			}

			return strBuild.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ContainerInput_SingleType(Element element, TreeNode node, object tag)
		{
			StringBuilder strBuild = new StringBuilder();
			int count = 0;
			AppInputContainer container = element as AppInputContainer;
			string itemType = tag as string;

			if (itemType != null)
			{
				switch (itemType)
				{
					case "AppInput_CouplerButton":
						strBuild.Append(Resource.GetString("IDS_Button") + " (");
						break;
					case "AppInput_CouplerSwitch":
						strBuild.Append(Resource.GetString("IDS_Switch") + " (");
						break;
					case "AppInput_CouplerPir":
						strBuild.Append(Resource.GetString("IDS_L_InputMovement") + " (");
						break;
					case "AppInput_CouplerLightSensor":
						strBuild.Append(Resource.GetString("IDS_Lightsensor") + " (");
						break;
					case "AppInput_CouplerEncoder":
						strBuild.Append(Resource.GetString("IDS_Encoder") + " (");
						break;
					case "AppInput_CouplerSlider":
						strBuild.Append(Resource.GetString("IDS_Slider") + " (");
						break;
					case "AppInput_ClockEvent":
						strBuild.Append(Resource.GetString("IDS_L_RtcEvent") + " (");
						break;
					case "AppInput_ClockRange":
						strBuild.Append(Resource.GetString("IDS_L_RtcSwitch") + " (");
						break;
					case "AppInput_Clock2DateRange":
						strBuild.Append(Resource.GetString("IDS_L_RtcSwitch2Date") + " (");
						break;
					case "AppInput_DateRange":
						strBuild.Append(Resource.GetString("IDS_L_RtcSwitchDate") + " (");
						break;
					case "AppInput_LeadingLevel":
						strBuild.Append(Resource.GetString("IDS_L_LeadingLevel") + " (");
						break;
					default:
						// An unknown type still gets a "??? (n)" label rather than being hidden.
						// With no tag at all there is no prefix, only "n)".
						strBuild.Append("??? (");
						break;
				}
			}

			// Items are matched on XmlName equal to the tag. Example: three buttons in the
			// container give "Button (3)".
			if ((container != null) && (container.container != null))
			{
				foreach (Element item in container.container)
				{
					if (item.XmlName == itemType)
					{
						count++;
					}
				}
			}

			strBuild.Append(count);
			strBuild.Append(")");

			return strBuild.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ContainerCoupler(Element element, TreeNode node, object tag)
		{
			StringBuilder strBuild = new StringBuilder();
			int count = 0;
			DeviceTitelContainer container = element as DeviceTitelContainer;

			if ((container != null) && (container.container != null))
			{
				foreach (object item in container)
				{
					if (((DeviceTitel)item).deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
					{
						count++;
					}
				}
			}

			// The label is only the resource string named by the tag. When the tag is not a string
			// the label is empty.
			string strHelper = tag as string;

			if (strHelper != null)
			{
				strBuild.Append(Resource.GetString(strHelper));
			}

			return strBuild.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_Coupler(Element element, TreeNode node, object tag)
		{
			StringBuilder strBuild = new StringBuilder();
			DeviceTitel devTitel = element as DeviceTitel;

			if (devTitel != null)
			{
				// In template-only mode the coupler shows "{regions - template title}", with "___"
				// for each missing part. Example: "{___ - ___}" when neither is set.
				if (actualApplication.onlyTemplate.Wert)
				{
					strBuild.Append("{");

					string strRegion = devTitel.GetConnectedRegionsString(true);
					if (!string.IsNullOrEmpty(strRegion))
					{
						strBuild.Append(strRegion);
					}
					else
					{
						strBuild.Append("___");
					}

					strBuild.Append(" - ");

					if ((devTitel.titleTemplateCoupler != null) && devTitel.titleTemplateCoupler.Valid)
					{
						strBuild.Append(devTitel.titleTemplateCoupler.Text);

					}
					else
					{
						strBuild.Append("___");
					}

					strBuild.Append("}");

					return strBuild.ToString();
				}
				else
				{
					strBuild.Append(devTitel.Titel.Text);
				}
			}
			else
			{
				// A node that is not a DeviceTitel shows the localized error text instead of
				// throwing.
				strBuild.Append(Resource.GetString("IDS_Error"));
			}

			return strBuild.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ItemOutput_Dali(Element element, TreeNode node, object tag)
		{
			// This guards the later reads of actualApplication.onlyTemplate. Without an element or
			// an application the label is "??".
			if ((element == null) || (actualApplication == null))
			{
				return "??";
			}

			AppOutput_BLGear appOutBlGear = element as AppOutput_BLGear;

			if (appOutBlGear != null)
			{
				StringBuilder strBuild = new StringBuilder();

				if (actualApplication.onlyTemplate.Wert)
				{
					strBuild.Append("{");

					string strRegion = appOutBlGear.GetConnectedRegionsString(true);
					if (!string.IsNullOrEmpty(strRegion))
					{
						strBuild.Append(strRegion);
					}
					else
					{
						strBuild.Append("___");
					}

					strBuild.Append(" - ");

					if ((appOutBlGear.titleTemplate != null) && appOutBlGear.titleTemplate.Valid)
					{
						strBuild.Append(appOutBlGear.titleTemplate.Text);
					}
					else
					{
						strBuild.Append("___");
					}

					strBuild.Append("}");

					return strBuild.ToString();
				}
				else if (appOutBlGear.dummyDevice.Wert)
				{
					// Unlike template mode, an empty region string gets no "___" placeholder here.
					// The result is "{ - Title}".
					strBuild.Append("{");
					strBuild.Append(appOutBlGear.GetConnectedRegionsString(true));
					strBuild.Append(" - ");
					strBuild.Append(appOutBlGear.Titel.Text);
					strBuild.Append("}");

					return strBuild.ToString();
				}
				else
				{
					DeviceTitel device = appOutBlGear.ConnectDeviceTitel;

					if (device != null)
					{
						// The broadcast port is checked before the preselect port, so when both
						// hold usable values only the broadcast port is shown. Only values up to 4
						// count as a broadcast port.
						if (appOutBlGear.broadcastPort.Valid && (appOutBlGear.broadcastPort.Wert <= 4))
						{
							strBuild.Append(device.titel.Text + " [" + DaliHelper.PortToString(appOutBlGear.broadcastPort.Wert) + "]");
						}
						else if (appOutBlGear.preselectPort.Valid && (appOutBlGear.preselectPort.Wert != 255))
						{
							strBuild.Append(device.titel.Text + " [virtual -> " + DaliHelper.PortToString(appOutBlGear.preselectPort.Wert) + "]");
						}
						else
						{
							strBuild.Append(device.titel.Text + " [" + device.PortAddressString + "]");
						}

						// A relay index of 0 or less, or an invalid one, adds no relay suffix.
						// Index 2 gives " - (Relay K2)".
						if (appOutBlGear.relayIndex.Valid && (appOutBlGear.relayIndex.Wert > 0))
						{
							strBuild.Append(" - (Relay K" + appOutBlGear.relayIndex.Wert.ToString() + ")");
						}
					}
					else
					{
						strBuild.Append(element.ToString());
					}

					// Outside template-only mode, the template title is still appended in braces
					// when the project is a template project. Example: "Lamp 1 [addr] - (Relay K2)
					// {Desk}".
					if ((appOutBlGear.titleTemplate != null) && (appOutBlGear.titleTemplate.Valid) && appOutBlGear.IsTemplateProject)
					{
						strBuild.Append(" {");
						strBuild.Append(appOutBlGear.titleTemplate.Text);
						strBuild.Append("}");
					}
				}

				return strBuild.ToString();
			}
			else
			{
				// Outputs other than BLGear show either the template form or their plain title.
				// They get no port or relay details.
				AppOutput appOut = element as AppOutput;

				if (appOut != null)
				{
					if (actualApplication.onlyTemplate.Wert)
					{
						StringBuilder strBuild = new StringBuilder();
						strBuild.Append("{");

						string strRegion = appOut.GetConnectedRegionsString(true);
						if (!string.IsNullOrEmpty(strRegion))
						{
							strBuild.Append(strRegion);
						}
						else
						{
							strBuild.Append("___");
						}

						strBuild.Append(" - ");

						if ((appOut.titleTemplate != null) && appOut.titleTemplate.Valid)
						{
							strBuild.Append(appOut.titleTemplate.Text);

						}
						else
						{
							strBuild.Append("___");
						}

						strBuild.Append("}");

						return strBuild.ToString();
					}
					else
					{
						return appOut.Titel.Text;
					}
				}
			}

			// This is reached only when the element is neither a BLGear output nor an AppOutput.
			return element.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ContainerInput_Remote_App(Element element, TreeNode node, object tag)
		{
			StringBuilder strBuild = new StringBuilder();
			int count = 0;
			AppInputContainer container = element as AppInputContainer;
			string strHelper = null;
			// The item type XmlName is expected in slot 0 of the expander. If that slot is not a
			// string, no prefix is written and the count stays 0, giving just "0)".
			TagDataExpander tagExpander = tag as TagDataExpander;

			if (tagExpander != null)
			{
				object o = tagExpander.Get(0);

				if (o is string)
				{
					strHelper = (string)o;
				}
			}

			try
			{
				if (strHelper != null)
				{
					// An unlisted type gets no prefix, but its matching items are still counted
					// and appended.
					switch (strHelper)
					{
						case "AppInput_UdpButton":
							strBuild.Append(Resource.GetString("IDS_Button") + " (");
							break;
						case "AppInput_UdpSwitch":
							strBuild.Append(Resource.GetString("IDS_Switch") + " (");
							break;
						case "AppInput_UdpEncoder":
							strBuild.Append(Resource.GetString("IDS_Encoder") + " (");
							break;
						case "AppInput_UdpSliderLevel":
							strBuild.Append("Slider Level (");
							break;
						case "AppInput_UdpSliderRgb":
							strBuild.Append("Slider RGB (");
							break;
						case "AppInput_UdpSliderMired":
							strBuild.Append("Slider Tunable White (");
							break;
						case "AppInput_UdpLeadingLevel":
							strBuild.Append("Level Monitor (");
							break;
						case "AppInput_RegulationParameter":
							strBuild.Append("Regulation Parameter (");
							break;
						case "AppInput_TimeSlider":
							strBuild.Append("Time slider (");
							break;
					}
				}

				if (container != null)
				{
					for (int i = 0; i < container.Count; i++)
					{
						AppInput_Udp item = container.GetElement(i) as AppInput_Udp;

						// Only inputs flagged usePanel are counted, so the same XmlName can give a
						// different count here than in the network list.
						if ((item != null) && (item.XmlName == strHelper) && item.usePanel.Wert)
						{
							count++;
						}
					}
				}

				strBuild.Append(count);
				strBuild.Append(")");
			}
			catch
			{
			}

			return strBuild.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ContainerInput_Remote_Net(Element element, TreeNode node, object tag)
		{
			StringBuilder strBuild = new StringBuilder();
			int count = 0;
			AppInputContainer container = element as AppInputContainer;
			string strHelper = null;
			TagDataExpander tagExpander = tag as TagDataExpander;

			if (tagExpander != null)
			{
				object o = tagExpander.Get(0);

				if (o is string)
				{
					strHelper = (string)o;
				}
			}

			try
			{
				if (strHelper != null)
				{
					switch (strHelper)
					{
						case "AppInput_UdpButton":
							strBuild.Append(Resource.GetString("IDS_Button") + " (");
							break;
						case "AppInput_UdpSwitch":
							strBuild.Append(Resource.GetString("IDS_Switch") + " (");
							break;
						case "AppInput_UdpPir":
							strBuild.Append(Resource.GetString("IDS_L_InputMovement") + " (");
							break;
						case "AppInput_UdpLeadingLevel":
							strBuild.Append("Level (");
							break;
						case "AppInput_UdpState":
							strBuild.Append(Resource.GetString("IDS_State") + " (");
							break;
					}
				}

				if (container != null)
				{
					for (int i = 0; i < container.Count; i++)
					{
						AppInput_Udp item = container.GetElement(i) as AppInput_Udp;

						// Only inputs flagged useDaliUnit are counted. The filter is the reverse
						// selection of the panel list above.
						if ((item != null) && (item.XmlName == strHelper) && item.useDaliUnit.Wert)
						{
							count++;
						}
					}
				}

				strBuild.Append(count);
				strBuild.Append(")");
			}
			catch
			{
			}

			return strBuild.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ContainerOutput_Remote(Element element, TreeNode node, object tag)
		{
			// The tag is the XmlName of the sender type to count. An unlisted type gets no prefix,
			// only "n)".
			StringBuilder strBuild = new StringBuilder();
			int count = 0;
			AppOutputContainer container = element as AppOutputContainer;
			string itemType = tag as string;

			if (itemType != null)
			{
				switch (itemType)
				{
					case "AppOutput_UdpSenderButton":
						strBuild.Append(Resource.GetString("IDS_Button") + " (");
						break;
					case "AppOutput_UdpSenderSwitch":
						strBuild.Append(Resource.GetString("IDS_Switch") + " (");
						break;
					case "AppOutput_UdpSenderPir":
						strBuild.Append(Resource.GetString("IDS_L_InputMovement") + " (");
						break;
					case "AppOutput_UdpSenderLightLevel":
						strBuild.Append("Level Monitor (");
						break;
					case "AppOutput_UdpSenderState":
						strBuild.Append(Resource.GetString("IDS_State") + " (");
						break;
				}
			}

			// A missing container leaves the count at 0, so the label still renders as "Button
			// (0)".
			if ((container != null) && (container.container != null))
			{
				foreach (Element item in container.container)
				{
					if (item.XmlName == itemType)
					{
						count++;
					}
				}
			}

			strBuild.Append(count);
			strBuild.Append(")");

			return strBuild.ToString();
		}

		public string GetText_ContainerInput_Events(Element element, TreeNode node, object tag)
		{
			return Resource.GetString("IDS_Events");
		}

		public string GetText_ContainerInput_EffectLight(Element element, TreeNode node, object tag)
		{
			return "Special effects";
		}

		public string GetText_ContainerInput_DayLightSimulation(Element element, TreeNode node, object tag)
		{
			return Resource.GetString("IDS_N_ActionEffectDayLightSimulation");
		}

		public string GetText_ContainerInput_EffectRgb(Element element, TreeNode node, object tag)
		{
			return Resource.GetString("IDS_N_ActionEffectRgb");
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ContainerOutput__Relay(Element element, TreeNode node, object tag)
		{
			string strHelper = "";

			try
			{
				int count = 0;
				AppOutputContainer container = element as AppOutputContainer;

				// Only elements whose XmlName is exactly "AppOutput_Relay" are counted. Example:
				// "Relay internal (4)" for four relays.
				if ((container != null) && (container.container != null))
				{
					foreach (Element item in container.container)
					{
						if (item.XmlName == "AppOutput_Relay")
						{
							count++;
						}
					}
				}

				strHelper = Resource.GetString("IDS_RelayInternal");
				strHelper = strHelper + " (" + count.ToString() + ")";
			}
			catch
			{
			}

			return strHelper;
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ItemOutput_Relay(Element element, TreeNode node, object tag)
		{
			return element.ToString();
		}

		/// <summary>
		/// Returns the text of the tag.
		/// </summary>
		/// <param name="element"> The top level element.</param>
		/// <param name="node">    The tree node that contains the tag.</param>
		/// <param name="tag">     The tag giving additonal information.</param>
		/// <returns> The requested text of the tag.</returns>
		public string GetText_ItemInputOutput_App(Element element, TreeNode node, object tag)
		{
			StringBuilder strBuild = new StringBuilder();
			AppInput_Udp udpInput = element as AppInput_Udp;

			if (udpInput != null)
			{
				if (actualApplication.onlyTemplate.Wert)
				{
					strBuild.Append("{");

					string strRegion = udpInput.GetConnectedRegionsString(true);
					if (!string.IsNullOrEmpty(strRegion))
					{
						strBuild.Append(strRegion);
					}
					else
					{
						strBuild.Append("___");
					}

					strBuild.Append(" - ");

					if ((udpInput.titleTemplate != null) && udpInput.titleTemplate.Valid)
					{
						strBuild.Append(udpInput.titleTemplate.Text);
					}
					else
					{
						strBuild.Append("___");
					}

					strBuild.Append("}");
					
					// The label is only appended in template-only mode, after the closing brace.
					// Example: "{Hall - Panel} (Left)".
					if (udpInput.label.Valid)
					{
						strBuild.Append(" (");
						strBuild.Append(udpInput.label.Text);
						strBuild.Append(")");
					}

					return strBuild.ToString();
				}
				else
				{
					// Outside template-only mode, UDP inputs fall back to the element's own text.
					strBuild.Append(element.ToString());
				}
			}
			else
			{
				strBuild.Append(element.ToString());
			}

			return strBuild.ToString();
		}

		public void DlgBuildMenuList_Areas(Common.Element element, object tag, Common.Controls.NodeTagInfo parNodeTagInfo)
		{
			try
			{
				if (parNodeTagInfo != null)
				{
					string strHelper = "";

					// Create ITEM_ADD in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Add2"), Resource.GetString("IDS_N_Area"));
					// The image name makes this entry appear in both the toolbar and the context
					// menu.
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_AreaAdd), parNodeTagInfo);

					// Create "add zones for each action mapping" in the context menu.

					strHelper = "Create separate zones for each action mapping";
					// Passing null for the image and Destination.ContextMenu keeps this entry out
					// of the toolbar.
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_MakeZoneForEachGroup), parNodeTagInfo);
				}
			}
			catch
			{
			}
		}

		public void DlgBuildMenuList_Area(Common.Element element, object tag, Common.Controls.NodeTagInfo parNodeTagInfo)
		{
			try
			{
				if (parNodeTagInfo != null)
				{
					string strHelper = "";

					// Create ITEM_ADD in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Add2"), Resource.GetString("IDS_Zone"));
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_AreaZoneAdd), parNodeTagInfo);

					// Create ITEM_UP and ITEM_DOWN in the context menu and the toolbar.

					if ((actualApplication != null) && (actualApplication.areaContainer.Count > 1))
					{
						// Up is offered for every area except the first one.
						if (actualApplication.areaContainer.container.IndexOf(element) > 0)
						{
							strHelper = Resource.GetString("IDS_Up");
							parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowUp16", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_AreaUp), parNodeTagInfo);
						}
						else
						{
							// This empty toolbar-only entry takes the place of the missing Up
							// button. The toolbar then holds the same number of entries for every
							// area, so the following buttons keep their positions.
							parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, new ControlMenu.ControlMenuEventHandler(Handler_Dummy), parNodeTagInfo);
						}

						// Down is offered for every area except the last one.
						if ((actualApplication.areaContainer.container != null) && (actualApplication.areaContainer.container.IndexOf(element) < actualApplication.areaContainer.Count - 1))
						{
							strHelper = Resource.GetString("IDS_Down");
							parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowDown16", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_AreaDown), parNodeTagInfo);
						}
						else
						{
							// This is the same placeholder for the missing Down button, on the
							// last area.
							parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, new ControlMenu.ControlMenuEventHandler(Handler_Dummy), parNodeTagInfo);
						}
					}

					// Create ITEM_DELETE in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Delete2"), Resource.GetString("IDS_N_Area"));
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_AreaDelete), parNodeTagInfo);

					// Create "Import" in the context menu.

					strHelper = string.Format(Resource.GetString("IDS_M_ZoneImport"));
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_ZoneImport), parNodeTagInfo);
				}
			}
			catch
			{
			}
		}

		public void DlgBuildMenuList_Zones(Common.Element element, object tag, Common.Controls.NodeTagInfo parNodeTagInfo)
		{
			try
			{
				if (parNodeTagInfo != null)
				{
					string strHelper = "";

					// Create ITEM_ADD in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Add2"), Resource.GetString("IDS_Zone"));
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneAdd), parNodeTagInfo);

					// Create "Import" in the context menu.

					strHelper = string.Format(Resource.GetString("IDS_M_ZoneImport"));
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_ZoneImport), parNodeTagInfo);

					// Create "unused regions" in the context menu.

					if ((actualApplication != null) && (actualApplication.viewBoxRegionContainer.Count > 0) && actualApplication.viewBoxRegionContainer.ExistUnusedRegions())
					{
						strHelper = Resource.GetString("IDS_M_DeleteUnusedRegions");
						parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZonesDeleteAll), parNodeTagInfo);
					}

					// Create "add zones for each action mapping" in the context menu.

					strHelper = "Create separate zones for each action mapping";
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_MakeZoneForEachGroup), parNodeTagInfo);
				}
			}
			catch
			{
			}
		}

		public void DlgBuildMenuList_Zone(Common.Element element, object tag, Common.Controls.NodeTagInfo parNodeTagInfo)
		{
			try
			{
				if (parNodeTagInfo != null)
				{
					string strHelper = "";

					// Create ITEM_ADD in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Add2"), Resource.GetString("IDS_Zone"));
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneAdd), parNodeTagInfo);

					// ITEM_COPY.

					ViewBoxRegion viewBox = element as ViewBoxRegion;

					// Zones containing a zone separator get no Copy entry.
					if ((viewBox != null) && !viewBox.ContainsZoneSeperator)
					{
						strHelper = string.Format(Resource.GetString("IDS_Copy3"), Resource.GetString("IDS_Zone"));
						parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Copy2", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneCopy), parNodeTagInfo);
					}

					// Create ITEM_UP and ITEM_DOWN in the context menu and the toolbar.

					if ((actualApplication != null) && (actualApplication.viewBoxRegionContainer.Count > 1))
					{
						// The position is taken from the project-wide region container, so this
						// builder is for zones outside an area.
						if (actualApplication.viewBoxRegionContainer.container.IndexOf(element) > 0)
						{
							strHelper = Resource.GetString("IDS_Up");
							parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowUp16", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneUp), parNodeTagInfo);
						}
						else
						{
							parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, new ControlMenu.ControlMenuEventHandler(Handler_Dummy), parNodeTagInfo);
						}

						if ((actualApplication.viewBoxRegionContainer.container != null) && (actualApplication.viewBoxRegionContainer.container.IndexOf(element) < actualApplication.viewBoxRegionContainer.Count - 1))
						{
							strHelper = Resource.GetString("IDS_Down");
							parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowDown16", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneDown), parNodeTagInfo);
						}
						else
						{
							parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, new ControlMenu.ControlMenuEventHandler(Handler_Dummy), parNodeTagInfo);
						}
					}

					// Create ITEM_DELETE in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Delete2"), Resource.GetString("IDS_Zone"));
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneDelete), parNodeTagInfo);

					// Create "Import" in the context menu.

					strHelper = string.Format(Resource.GetString("IDS_M_ZoneImport"));
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_ZoneImport), parNodeTagInfo);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// A zone inside an area gets the same entries as a free zone. In addition it gets the
		/// per-action-mapping zone entry, and its move bounds come from the area.
		/// </summary>
		public void DlgBuildMenuList_ZoneInArea(Common.Element element, object tag, Common.Controls.NodeTagInfo parNodeTagInfo)
		{
			try
			{
				if (parNodeTagInfo != null)
				{
					string strHelper = "";
					// Up/Down bounds come from the enclosing Area's own list, not from the
					// project-wide region container used for free zones.
					Element itemArea = element.UserGetElementByXmlName("Area");

					// Create ITEM_ADD in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Add2"), Resource.GetString("IDS_Zone"));
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneAdd), parNodeTagInfo);
					ViewBoxRegion viewBox = element as ViewBoxRegion;

					// ITEM_COPY.

					if ((viewBox != null) && !viewBox.ContainsZoneSeperator)
					{
						strHelper = string.Format(Resource.GetString("IDS_Copy3"), Resource.GetString("IDS_Zone"));
						parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Copy2", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneCopy), parNodeTagInfo);
					}

					// Create ITEM_UP and ITEM_DOWN in the context menu and the toolbar.

					if ((itemArea != null) && (itemArea.Count > 1))
					{
						if (itemArea.container.IndexOf(element) > 0)
						{
							strHelper = Resource.GetString("IDS_Up");
							parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowUp16", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneUp), parNodeTagInfo);
						}
						else
						{
							parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, new ControlMenu.ControlMenuEventHandler(Handler_Dummy), parNodeTagInfo);
						}

						if ((itemArea.container != null) && (itemArea.container.IndexOf(element) < itemArea.Count - 1))
						{
							strHelper = Resource.GetString("IDS_Down");
							parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowDown16", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneDown), parNodeTagInfo);
						}
						else
						{
							parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, new ControlMenu.ControlMenuEventHandler(Handler_Dummy), parNodeTagInfo);
						}
					}

					// Create ITEM_DELETE in the toolbar and context menu.

					strHelper = string.Format(Resource.GetString("IDS_Delete2"), Resource.GetString("IDS_Zone"));
					parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_ZoneDelete), parNodeTagInfo);

					// Create "Import" in the context menu.

					strHelper = string.Format(Resource.GetString("IDS_M_ZoneImport"));
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_ZoneImport), parNodeTagInfo);

					// Create "add zones for each action mapping" in the context menu.

					strHelper = "Create separate zones for each action mapping";
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_MakeZoneForEachGroup), parNodeTagInfo);
				}
			}
			catch
			{
			}
		}

		public void DlgBuildMenuList_Dali(Common.Element element, object tag, Common.Controls.NodeTagInfo parNodeTagInfo)
		{
			try
			{
				string strHelper = string.Empty;

				// Create "Magnifier" (search) in the toolbar and context menu.

				strHelper = Resource.GetString("IDS_M_SearchDevices");
				// Search, feature and sort entries are added unconditionally. Only the preset
				// entry depends on the application option.
				parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Magnifier", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_DaliSearchDevice), parNodeTagInfo);

				// Create "visible preset configs" in the context menu.

				if ((actualApplication != null) && actualApplication.applicationOptions.visiblePresetConfig.Wert)
				{
					strHelper = "Prepared Configuration";
					// The tag passed here is null rather than the node info, so the handler gets
					// no node context.
					parNodeTagInfo.ControlMenu.AddMenuEntry(null, strHelper, strHelper, ControlMenuEntry.Destination.ContextMenu, new ControlMenu.ControlMenuEventHandler(Handler_PresetConfig), null);
				}

				// Create "Show feature" in the context menu and toolbar.

				strHelper = Resource.GetString("IDS_M_ShowFeature");
				parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_OptionFeature), parNodeTagInfo);

				// Create "Sort" in the context menu (and the toolbar).

				strHelper = Resource.GetString("IDS_M_Sort");
				parNodeTagInfo.ControlMenu.AddMenuEntry("lastdiff_btn", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_OrderAlphabetically), parNodeTagInfo);

				// Create "prepare replacement devices" in the context menu and toolbar.

				strHelper = "Preparing devices for replacement";
				parNodeTagInfo.ControlMenu.AddMenuEntry("CloneStampToolIcon", strHelper, strHelper, new ControlMenu.ControlMenuEventHandler(Handler_PreparingReplacementDevices), parNodeTagInfo);
			}
			catch
			{
			}
		}
	}
}
