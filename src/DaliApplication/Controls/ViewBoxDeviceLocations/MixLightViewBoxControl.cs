/*
 * Shows the first AppOutput found in a view box as one LED whose shape depends on the output's
 * XmlName. Inputs, or actions that already have a connection to that output, can be dropped on it
 * to connect them. When something is selected elsewhere, the LED turns Coral if it is connected,
 * YellowGreen if it is the output itself, and grey otherwise. PropMixLight is looked up on every
 * access. The context menu is rebuilt each time it is requested and offers only Remove.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Controls;
using ViewBoxes;
using ViewBoxes.Controls;

namespace DaliApplication.Controls.ViewBoxDeviceLocations
{
	public class MixLightViewBoxControl : ViewBoxControl
	{
		static Color conColorNormal = Color.LightGray;
		static Color conColorSelect = Color.YellowGreen;
		static Color conColorFunction = Color.Coral;
		
		#region public

		Element selectElement;

		public MixLightViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
		{
			SetType(BoxControl.BoxType.Led);
			/// Viewboxdaten
			Init(viewBox, viewBoxRegionControl);
			StateCurrent = BoxControl.States.Expanded;
			UpdateData(true);
		}

		/// <summary>
		/// Stops at the first AppOutput; if none is found, the final failed cast leaves null.
		/// </summary>
		public AppOutput PropMixLight
		{
			get{
				AppOutput propMixLight = null;
				if (viewBox != null) 
					foreach (Element element in viewBox) {
						propMixLight = element as AppOutput;
						if (propMixLight != null)
							break;
					}
				return propMixLight;
			}
		}
		
		/// <summary>
		/// Sets title and user data for any output, but sets an LED only for the three listed
		/// XmlNames: Diamond for MiredMix, Octagon for both RGB kinds; other outputs get no LED
		/// here.
		/// </summary>
		public void UpdateData(bool repaint)
		{
			AppOutput propMixLight = PropMixLight;
			if (propMixLight != null) {
				Title = propMixLight.Titel.Text;
				Data.UserData = propMixLight;
				switch(propMixLight.XmlName) {
				case "AppOutput_MiredMix":
					SetLed(propMixLight, conColorNormal, BoxControl.LedStyle.Diamond);
					break;
				case "AppOutput_RgbMix":
				case "AppOutput_RgbwMix":
					SetLed(propMixLight, conColorNormal, BoxControl.LedStyle.Octagon);
					break;
				}
			}
		}

		/// <summary>
		/// Reacts only to a "titel" value change and shows TitelFull, whereas UpdateData uses
		/// Titel.
		/// </summary>
		public override void UserChangeMessageEventHandler(ChangeMessage message)
		{
			if( message.type == TypeMessage.ChangeValue)
			{
				if(message.name == "titel") {
					AppOutput propMixLight = PropMixLight;
					if (propMixLight != null)
						Title = propMixLight.TitelFull.Text;
				}
			}
		}

		/// <summary>
		/// Returns true only for a direct connection under the case passed as tag. Selecting the
		/// output itself gives the select colour and false.
		/// </summary>
		public override bool SelectConnectedToElement(Element parSelectElement, object tag)
		{
			bool retBool = false;
			AppOutput propMixLight = PropMixLight;
			selectElement = parSelectElement;
			if(propMixLight != null) {
				if(parSelectElement != propMixLight) {
					if(AppApplication.DesignIsConnectedToElement(propMixLight, parSelectElement, true, tag as AppAction_Case)) {
						SetLed(conColorFunction);
						retBool = true;
					}
					else
						SetLed(conColorNormal);
				}
				else
					SetLed(conColorSelect);
			}
			return retBool;
		}

		// Drag & Drop
		public override Object DragStartRequest(
			BoxControlDataBase parBoxData)
		{
			return new DragElemenCarrier(PropMixLight, viewBoxRegionControl,
			                             new DragElemenCarrier.DropEventHandler(DlgAfterDrop));
		}
	    void DlgAfterDrop()
		{
			viewBoxRegionControl.DeleteViewBox(viewBox);
		}

		/// <summary>
		/// Requires the source to allow Move. Any AppInput is accepted without further checks; an
		/// AppAction is accepted only when at least one connection between it and this output
		/// already exists.
		/// </summary>
		public override DragDropEffects DragAndDropRequest(
			BoxControlDataBase parBoxData, 
			DragEventArgs e, 
			object parTag)
		{
			Element parDragElement = DragElemenCarrier.GetElement(e);
			if(parDragElement != null) {
				if((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move) {
					if(parDragElement is AppInput)
						return DragDropEffects.Move;
					AppAction parAction = parDragElement as AppAction;
					if(parAction != null && parAction.Application.connectionData.GetConnectionCount(parAction, PropMixLight) > 0)
						return DragDropEffects.Move;
				}
			}
			return DragDropEffects.None;
		}

		public override void DragAndDropped(
			BoxControlDataBase parBoxData, 
			DragEventArgs e, 
			object parTag)
		{
			Element parDragElement = DragElemenCarrier.GetElement(e);
			if (parDragElement != null) {
				if(e.Effect == DragDropEffects.Move) {
					// Dropping the box's own output back onto it does nothing.
					if(parDragElement == PropMixLight)
						return;
					
					AppInput parInput = parDragElement as AppInput;
					if (parInput != null) {
						// Connects the input at the current cursor position under the case held in
						// the region's Tag, then highlights what the input reaches.
						parInput.Application.DesignConnectInputToOutput(parInput, PropMixLight, viewBoxRegionControl.Tag as AppAction_Case, Cursor.Position);
						viewBoxRegionControl.SelectConnectedToElement(parInput, true);
					}
					else {
						AppAction parAction = parDragElement as AppAction;
						if(parAction != null) {
							AppAction parActRet = null;
							// An action is connected under the region's case; on this path the
							// region highlight is not refreshed.
							parAction.Application.DesignConnectActionToOutputByAction(parAction, PropMixLight, ref parActRet, viewBoxRegionControl.Tag as AppAction_Case);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the control's own menu from Data.ControlMenu and returns null.
		/// </summary>
		public override ContextMenuStrip UpdateBoxContextMenue(BoxControl parBox, BoxControlDataBase parBoxData)
		{
			CreateContextMenue(Data.ControlMenu);
			return null;
		}
		
		
		/// <summary>
		/// No entries are built when the box holds no output, so an empty box gets no Remove entry.
		/// </summary>
		public override void CreateContextMenue(ControlMenu parControlMenu)
		{
			AppOutput propMixLight = PropMixLight;
			if(parControlMenu != null && propMixLight != null)
			{
				string tmp = "";
				parControlMenu.Clear();
				tmp = Resource.GetString(GlobalStrings.IDS_Remove);
				parControlMenu.AddMenuEntry("Button_ItemDelete", tmp, tmp, Handler_Remove);
				parControlMenu.CreateContextMenu();
			}
		}
		
		void Handler_Remove(
			ControlMenuEntry parControlMenuEntry,
			object parData,
			object parSender)
		{
			viewBoxRegionControl.DeleteViewBox(viewBox);
		}
		#endregion
		
	}
}
