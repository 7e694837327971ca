/*
 * Shows the sequencer action at element 0 of a view box as one rectangular LED and connects inputs
 * dropped on it to that action. When something is selected elsewhere, the LED turns Coral if it is
 * connected, Blue if it is the sequencer itself, and grey otherwise. Only AppInput drops are
 * accepted. When the box is dragged out, the carrier's handler removes it from its region. The
 * Remove menu is rebuilt on each request, and only when a sequencer is present.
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
	public class SequenzerViewBoxControl : ViewBoxControl
	{
		static Color conColorNormal = Color.LightGray;
		static Color conColorSelect = Color.Blue;
		static Color conColorFunction = Color.Coral;
		
		#region public
		Element selectElement;
		public SequenzerViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
		{
			SetType(BoxControl.BoxType.Led);
			/// Viewboxdaten
			Init(viewBox, viewBoxRegionControl);
			StateCurrent = BoxControl.States.Expanded;
			UpdateData(true);
		}

		/// <summary>
		/// Checks element 0 only; returns null when there is no view box or that element is not an
		/// AppAction_Sequencer.
		/// </summary>
		public AppAction_Sequencer PropSequencer {
			get {
				if (viewBox != null) 
					return viewBox.GetElement(0) as AppAction_Sequencer;
				return null;
			}
		}
		
		/// <summary>
		/// With no sequencer present, the title, user data and LED are left unchanged.
		/// </summary>
		public void UpdateData(bool repaint)
		{
			AppAction_Sequencer propSequencer = PropSequencer;
			if (propSequencer != null) {
				Title = propSequencer.Titel.Text;
				Data.UserData = propSequencer;
				SetLed(propSequencer, conColorNormal, BoxControl.LedStyle.Rectangular);
			}
		}

		public override void UserChangeMessageEventHandler(ChangeMessage message)
		{
			if( message.type == TypeMessage.ChangeValue) {
				if(message.name == "titel") {
					AppAction_Sequencer propSequencer = PropSequencer;
					if (propSequencer != null)
						Title = propSequencer.TitelFull.Text;
				}
			}
		}

		/// <summary>
		/// Returns true only for a direct connection under the case passed as tag. Selecting the
		/// sequencer itself gives Blue and false.
		/// </summary>
		public override bool SelectConnectedToElement(Element parSelectElement, object tag)
		{
			bool retBool = false;
			AppAction_Sequencer propSequencer = PropSequencer;
			selectElement = parSelectElement;
			if(propSequencer != null) {
				if(parSelectElement != propSequencer)
				{
					if(AppApplication.DesignIsConnectedToElement(propSequencer, parSelectElement, true, tag as AppAction_Case)) {
						SetLed(conColorFunction);
						retBool = true;
					}
					else {
						SetLed(conColorNormal);
					}
				} 
				else
					SetLed(conColorSelect);
			}
			return retBool;
		}

		// Drag & Drop
		public override Object DragStartRequest(BoxControlDataBase parBoxData)
		{
			return new DragElemenCarrier(PropSequencer, viewBoxRegionControl, 
			                             new DragElemenCarrier.DropEventHandler(DlgAfterDrop));
		}
	    void DlgAfterDrop()
		{
			viewBoxRegionControl.DeleteViewBox(viewBox);
		}

		/// <summary>
		/// Move requires the source to allow it and the element to be an AppInput; actions and all
		/// other elements are refused.
		/// </summary>
		public override DragDropEffects DragAndDropRequest(
							BoxControlDataBase parBoxData, 
							DragEventArgs e,
							object parTag)
		{
			Element parDragElement = DragElemenCarrier.GetElement(e);
			if (parDragElement != null && (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move) {
				if(parDragElement is AppInput)
					return DragDropEffects.Move;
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
				if (e.Effect == DragDropEffects.Move) {
					// Dropping the box's own sequencer back onto it does nothing.
					if(parDragElement == PropSequencer)
						return;
					
					AppInput parInput = parDragElement as AppInput;
					if (parInput != null) {
						// Connects the input to the sequencer under the case held in the region's
						// Tag, then highlights what the input reaches.
						parInput.Application.DesignConnectInputToActionByAction(parInput, PropSequencer, viewBoxRegionControl.Tag as AppAction_Case);
						viewBoxRegionControl.SelectConnectedToElement(parInput, true);
					}
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the control's own menu and returns null.
		/// </summary>
		public override ContextMenuStrip UpdateBoxContextMenue(BoxControl parBox, BoxControlDataBase parBoxData)
		{
			CreateContextMenue(Data.ControlMenu);
			return null;
		}
		
		
		/// <summary>
		/// No entries are built when there is no sequencer, so an empty box gets no Remove entry.
		/// </summary>
		public override void CreateContextMenue(ControlMenu parControlMenu)
		{
			AppAction_Sequencer propSequencer = PropSequencer;
			if(parControlMenu != null && propSequencer != null)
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
