/*
 * Shows the element at index 0 of a view box, taken as an AppOutput, as an expanded multi-LED box
 * with one Octagon category. Inputs, actions that already have a connection, and elements with the
 * output's XmlName can be dropped on it. When something is selected elsewhere, category 0 turns
 * BurlyWood for a connection, BlueViolet for the output itself, and grey otherwise. Both
 * drag-and-drop handlers check types in the same order: AppInput, then AppAction, then the XmlName
 * match against the output's user elements. Dragging the box out gives the carrier a handler that
 * deletes the box.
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
	public class RelayViewBoxControl : ViewBoxControl
	{
		static Color conColorNormal = Color.LightGray;
		static Color conColorSelect = Color.BlueViolet;
		static Color conColorFunction = Color.BurlyWood;
		
		#region public
		Element selectElement;
		/// <summary>
		/// Only element 0 is checked; if it is not an AppOutput the result is null, even when a
		/// later element would match.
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

		public RelayViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
		{
			SetType(BoxControl.BoxType.LedMulti);
			/// Viewboxdaten
			Init(viewBox, viewBoxRegionControl);
			InfoWithEachChangeSelection = false;
			StateCurrent = BoxControl.States.Expanded;
			UpdateData(true);
			// The menu for category 0 is requested after UpdateData, so the category exists
			// whenever an output is present.
			CreateContextMenue(BoxCategoryControlMenu(0));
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
		/// Has no indirect case. An unrelated selection is painted grey and selectElement is
		/// cleared.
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
			return new DragElemenCarrier(ConnectOutput, viewBoxRegionControl, 
			                             new DragElemenCarrier.DropEventHandler(DlgAfterDrop));
		}
	    void DlgAfterDrop()	{
			viewBoxRegionControl.DeleteViewBox(viewBox);
		}

		/// <summary>
		/// Returns as soon as the type is known: DesignCanBeConnected decides for an AppInput, an
		/// existing connection count above zero decides for an AppAction, and the XmlName loop
		/// decides for anything else. Example: if the output has two user actions and the dragged
		/// element already holds one of them, Move is still offered for the other.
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

				AppOutput targetOutput = ConnectOutput;
				if (targetOutput != null && parDragElement.XmlName == targetOutput.XmlName) {
					for (int i = 0; i < targetOutput.UserCount; i++) {
						AppAction tmpAct = targetOutput.UserGetElement(i) as AppAction;
						if (tmpAct != null && !parDragElement.UserContains(tmpAct))
							return DragDropEffects.Move;
					}
				}
			}
			return DragDropEffects.None;
		}

		public override void DragAndDropped(
			BoxControlDataBase parBoxData, 
			DragEventArgs e, 
			object parTag)
		{
			// Read once before the type checks; it is null when element 0 is not an AppOutput.
			Element parElement = DragElemenCarrier.GetElement(e);
			AppOutput targetOutput = ConnectOutput;
			if (parElement != null) {
				if (e.Effect == DragDropEffects.Move) {
					AppInput parInput = parElement as AppInput;
					if (parInput != null) {
						// The highlight is refreshed only when the connect call returns true, and
						// the method returns either way.
						if (parInput.Application.DesignConnectInputToOutput(parInput, targetOutput, viewBoxRegionControl.Tag as AppAction_Case))
							viewBoxRegionControl.SelectConnectedToElement(targetOutput, true);
						return;
					}
					AppAction parAction = parElement as AppAction;
					if (parAction != null) {
						AppAction parActRet = null;
						// After an action is connected the method does not return, so the XmlName
						// block below still runs for that same element.
						parAction.Application.DesignConnectActionToOutputByAction(parAction, targetOutput, ref parActRet, viewBoxRegionControl.Tag as AppAction_Case);
					}
					
					// Adds the dropped element to each user action of the output that does not yet
					// contain it, with one change message and one highlight refresh per addition.
					if (targetOutput != null && parElement.XmlName == targetOutput.XmlName) {
						for (int i = 0; i < targetOutput.UserCount; i++) {
							AppAction tmpAct = targetOutput.UserGetElement(i) as AppAction;
							if (tmpAct != null && !tmpAct.Contains(parElement)) {
								tmpAct.Add(parElement);
								parElement.SendChangeMessage(GlobalStrings.Message_Name_toString);
								viewBoxRegionControl.SelectConnectedToElement(parElement, true);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears and rebuilds the menu with a single Remove entry; a null menu is ignored.
		/// </summary>
		public override void CreateContextMenue(ControlMenu parControlMenu)
		{
			if (parControlMenu != null) {
				string tmp = "";
				parControlMenu.Clear();
				tmp = Resource.GetString(GlobalStrings.IDS_Remove);
				parControlMenu.AddMenuEntry("Button_ItemDelete", tmp, tmp, Handler_Remove);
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
