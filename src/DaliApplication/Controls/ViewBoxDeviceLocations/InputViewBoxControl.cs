/*
 * Shows the first AppInput found in a view box as an expanded multi-LED box with a single
 * category. The category is recoloured by how that input relates to whatever element is selected
 * elsewhere. The input can be dragged out, and another element with the same XmlName can be
 * dropped on it. ConnectInput is read from the view box again on every access, so each method
 * works on the box's current content. DragAndDropRequest only decides whether Move is offered, and
 * DragAndDropped repeats the same test before it changes anything.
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
	public class InputViewBoxControl : ViewBoxControl
	{
		/// <summary>
		/// Category colours: Normal when unrelated, Select when this box's own input is selected,
		/// Function for a direct connection, IndirectFunction for an input-to-input link.
		/// </summary>
		static Color conColorNormal = Color.LightGray;
		static Color conColorSelect = Color.YellowGreen;
		static Color conColorFunction = Color.LightGreen;
		static Color conColorIndirectFunction = Color.LightSkyBlue;
		
		#region public

		/// <summary>
		/// Set by SelectConnectedToElement and reset to null when the selection turns out to be
		/// unrelated.
		/// </summary>
		Element selectElement;
		/// <summary>
		/// Returns on the first element that casts to AppInput; if none matches, the last failed
		/// cast leaves null, so the result is null and never an earlier non-input.
		/// </summary>
		public AppInput ConnectInput
		{
			get
			{
				AppInput propOutCone = null;
				if (viewBox != null) 
					foreach (Element element in viewBox) {
						propOutCone = element as AppInput;
						if (propOutCone != null)
							break;
					}
				return propOutCone;
			}
		}

		public InputViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
		{
			// The type is set before Init. UpdateData runs before the menu is created, so the
			// category behind BoxCategoryControlMenu(0) exists whenever an input is present.
			SetType(BoxControl.BoxType.LedMulti);
			/// Viewboxdaten
			Init(viewBox, viewBoxRegionControl);
			InfoWithEachChangeSelection = false;
			StateCurrent = BoxControl.States.Expanded;
			UpdateData(true);
			CreateContextMenue(BoxCategoryControlMenu(0));
		}
	
		/// <summary>
		/// Adds the category only if the input is not already a category entry and the list is
		/// still empty, so repeated calls never add a second one; repaint is not used.
		/// </summary>
		public void UpdateData(bool repaint)
		{
			AppInput input = ConnectInput;
			if (input != null) {
				if (GetDataIndex(input, BoxControl.BoxDataType.Category) == -1) 
					if (CategoryList.Count == 0)
						AddCategory(input.TitelFull.Text, input, conColorNormal,	BoxControl.LedStyle.Rectangular);
			}
		}

		public override void UserChangeMessageEventHandler(ChangeMessage message)
		{
			if( message.type == TypeMessage.ChangeValue)
			{
				// A change to either the title or the label refreshes the expander caption of the
				// element named in the message.
				if(message.name == "titel" || message.name == "label")
					ExpanderChangeTitel(message.element, true);
			}
		}

		/// <summary>
		/// Tests a direct connection first, then an input-to-input link, and otherwise paints grey.
		/// Returns true only for the first two cases; selecting the input itself gives YellowGreen
		/// and false.
		/// </summary>
		public override bool SelectConnectedToElement(Element parSelectElement, object tag)
		{
			bool retBool = false;
			AppInput input = ConnectInput;
			selectElement = parSelectElement;
			if(input != null) {
				if(selectElement != input)
				{
					if(AppApplication.DesignIsConnectedToElement(input, selectElement, true, tag as AppAction_Case)) {
						ExpanderChangeColour(0, conColorFunction);
						retBool = true;
					}
					else if(AppApplication.DesignIsInputConnectedToInput(input, selectElement as AppInput, true, tag as AppAction_Case)) {
						ExpanderChangeColour(0, conColorIndirectFunction);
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
			// DlgAfterDrop is handed to the carrier as its drop handler, and it deletes this view
			// box from the region.
			return new DragElemenCarrier(ConnectInput, viewBoxRegionControl,
			                             new DragElemenCarrier.DropEventHandler(DlgAfterDrop));
		}
	    void DlgAfterDrop()
		{
			viewBoxRegionControl.DeleteViewBox(viewBox);
		}

		/// <summary>
		/// Move is offered only when the dragged element shares this input's XmlName and lacks at
		/// least one of its AppAction children. Example: with actions A and B, where the dragged
		/// element holds only A, the result is Move.
		/// </summary>
		public override DragDropEffects DragAndDropRequest(
							BoxControlDataBase parBoxData, 
							DragEventArgs e, 
							object parTag)
		{
			Element parDragElement = DragElemenCarrier.GetElement(e);
			AppInput targetInput;
			if(parDragElement != null)
			{
				targetInput = ConnectInput;
				if (targetInput != null && parDragElement.XmlName == targetInput.XmlName) {
					for (int i = 0; i < targetInput.Count; i++) {
						AppAction tmpAct = targetInput.GetElement(i) as AppAction;
						if (tmpAct != null && !parDragElement.Contains(tmpAct))
							return DragDropEffects.Move;
					}
				}
			}
			return DragDropEffects.None;
		}

		/// <summary>
		/// Adds every action the dragged element lacks, sending one change message and one
		/// highlight refresh per addition. Example: three actions with one already present gives
		/// two additions and two messages.
		/// </summary>
		public override void DragAndDropped(
							BoxControlDataBase parBoxData, 
							DragEventArgs e, 
							object parTag)
		{
			AppInput targetInput;
			Element parDragElement = DragElemenCarrier.GetElement(e);
			if(parDragElement != null) {
				if(e.Effect == DragDropEffects.Move)
				{
					targetInput = ConnectInput;
					if (targetInput != null && parDragElement.XmlName == targetInput.XmlName) {
						for (int i = 0; i < targetInput.Count; i++) {
							AppAction tmpAct = targetInput.GetElement(i) as AppAction;
							if (tmpAct != null && !parDragElement.Contains(tmpAct)) {
								parDragElement.Add(tmpAct);
								parDragElement.SendChangeMessage(GlobalStrings.Message_Name_toString);
								viewBoxRegionControl.SelectConnectedToElement(parDragElement, true);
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
			if(parControlMenu != null)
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
			// The input is captured before DeleteViewBox runs so the "titel" change can still be
			// sent for it afterwards.
			AppInput targetInput = ConnectInput;
			viewBoxRegionControl.DeleteViewBox(viewBox);
			if (targetInput != null)
				targetInput.SendChangeMessage("titel");
		}
		#endregion
	}
}
