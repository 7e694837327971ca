/*
 * Shows the AppOutput at element 0 of a view box as an expanded multi-LED box with one Octagon
 * category. Inputs, and actions that already have a connection to that output, can be dropped on
 * it to connect them. When something is selected elsewhere, category 0 turns BurlyWood for a
 * connection, BlueViolet for the output itself, and grey otherwise. The context menu comes from
 * the control's own Data.ControlMenu. The drag-out carrier receives no drop handler, so nothing
 * here deletes the box after its output is dragged away.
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
	public class UdpSenderViewBoxControl : ViewBoxControl
	{
		static Color conColorNormal = Color.LightGray;
		static Color conColorSelect = Color.BlueViolet;
		static Color conColorFunction = Color.BurlyWood;
		
		#region public
		Element selectElement;
		/// <summary>
		/// Checks element 0 only; returns null when there is no view box or that element is not an
		/// AppOutput.
		/// </summary>
		public AppOutput ConnectOutput
		{
			get
			{
				if (viewBox != null)
					return viewBox.GetElement(0) as AppOutput;
				return null;
			}
		}

		public UdpSenderViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
		{
			SetType(BoxControl.BoxType.LedMulti);
			/// Viewboxdaten
			Init(viewBox, viewBoxRegionControl);
			StateCurrent = BoxControl.States.Expanded;
			UpdateData(true);
			// The menu is built after UpdateData, from the control's own menu rather than a
			// category menu.
			CreateContextMenue(Data.ControlMenu);
		}
	
		/// <summary>
		/// Checks that the output is not already an Item entry and that the category list is empty
		/// before adding the category, so repeated calls add nothing.
		/// </summary>
		public void UpdateData(bool repaint)
		{
			AppOutput output = ConnectOutput;
			if (output != null) {
				if (GetDataIndex(output, BoxControl.BoxDataType.Item) == -1) 
					if (CategoryList.Count == 0)
						AddCategory(output.Titel.Text, output, conColorNormal, BoxControl.LedStyle.Octagon);
			}
		}

		public override void UserChangeMessageEventHandler(ChangeMessage message)
		{
			if( message.type == TypeMessage.ChangeValue)
				if(message.name == "titel")
					ExpanderChangeTitel(message.element, true);
		}

		/// <summary>
		/// Returns true only for a direct connection. An unrelated selection is painted grey and
		/// selectElement is cleared; selecting the output itself gives BlueViolet and false.
		/// </summary>
		public override bool SelectConnectedToElement(Element parSelectElement, object tag)
		{
			bool retBool = false;
			AppOutput output = ConnectOutput;
			selectElement = parSelectElement;
			
			if (output != null) {
				if (selectElement != output) {
					if (AppApplication.DesignIsConnectedToElement(output, selectElement, true, tag as AppAction_Case)) {
						ExpanderChangeColour(0, conColorFunction);
						retBool = true;
					}
					else {
						ExpanderChangeColour(0, conColorNormal);
						selectElement = null;
					}
				}
				else
					ExpanderChangeColour(0, conColorSelect);
			}
			
			return retBool;
		}

		// Drag & Drop
		public override Object DragStartRequest(BoxControlDataBase parBoxData)
		{
			// The carrier holds only the output, with no view box region and no drop handler.
			return new DragElemenCarrier(ConnectOutput);
		}

		/// <summary>
		/// DesignCanBeConnected decides for an AppInput; an existing connection count above zero
		/// decides for an AppAction. There is no XmlName match here, so every other element type
		/// gets None.
		/// </summary>
		public override DragDropEffects DragAndDropRequest(
							BoxControlDataBase parBoxData, 
							DragEventArgs e,
							object parTag)
		{
			Element parDragElement = DragElemenCarrier.GetElement(e);
			if (parDragElement != null) {
				AppInput parInput = parDragElement as AppInput;
				if (parInput != null) {
					if (parInput.Application.DesignCanBeConnected(parInput, ConnectOutput, parTag as AppAction_Case))
						return DragDropEffects.Move;
					else
						return DragDropEffects.None;
				}
				
				AppAction parAction = parDragElement as AppAction;
				if (parAction != null) {
					if(parAction.Application.connectionData.GetConnectionCount(parAction, ConnectOutput) > 0)
						return DragDropEffects.Move;
					else
						return DragDropEffects.None;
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
			AppOutput targetOutput = ConnectOutput;
			if (parDragElement != null) {
				if (e.Effect == DragDropEffects.Move) {
					AppInput parInput = parDragElement as AppInput;
					if (parInput != null) {
						// The highlight is refreshed only when the connect call returns true, and
						// the method returns either way.
						if (parInput.Application.DesignConnectInputToOutput(parInput, targetOutput, viewBoxRegionControl.Tag as AppAction_Case))
							viewBoxRegionControl.SelectConnectedToElement(targetOutput, true);
						return;
					}
					AppAction parAction = parDragElement as AppAction;
					if (parAction != null) {
						AppAction parActRet = null;
						// An action is connected under the region's case without a highlight
						// refresh.
						parAction.Application.DesignConnectActionToOutputByAction(parAction, ConnectOutput, ref parActRet, viewBoxRegionControl.Tag as AppAction_Case);
					}
				}
			}
		}

		/// <summary>
		/// Builds the Remove entry first and the remove-from-function entry second; a null menu is
		/// ignored.
		/// </summary>
		public override void CreateContextMenue(ControlMenu parControlMenu)
		{
			if (parControlMenu != null) {
				string tmp = "";
				parControlMenu.Clear();
				tmp = Resource.GetString(GlobalStrings.IDS_Remove);
				parControlMenu.AddMenuEntry("Button_ItemDelete", tmp, tmp, Handler_Remove);
				tmp = Resource.GetString(GlobalStrings.IDS_M_RemoveFromFunction);
				parControlMenu.AddMenuEntry("Button_ItemDelete", tmp, tmp, Handler_RemoveFromAction);
				parControlMenu.CreateContextMenu();
			}
		}

		void Handler_Remove(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
			viewBoxRegionControl.DeleteViewBox(viewBox);
		}

		void Handler_RemoveFromAction(
			ControlMenuEntry parControlMenuEntry,
			object parData,
			object parSender)
		{

		}

		#endregion
	}
}
