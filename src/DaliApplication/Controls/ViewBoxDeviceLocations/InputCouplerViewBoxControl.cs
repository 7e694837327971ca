/*
 * Shows an input coupler device as a box titled with its device title, with one category and LED
 * per input channel. The channels are found by index through GetAppInput until it returns null.
 * UpdateData creates a category for each new input and connects messageListenerInputs to it once.
 * The listener then keeps the category titles and box title current, and Destroy disconnects it.
 * Selection colours each channel's LED by how it relates to the selected element. The minimized
 * state is read from viewBox.minimized at construction and written back on every change.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Common;
using ViewBoxes;
using ViewBoxes.Controls;

using Common.Controls;
using KeyValuePairList = System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object,object>>;

using DaliCommunication;

namespace DaliApplication.Controls.ViewBoxDeviceLocations
{
    public class InputCouplerViewBoxControl : ViewBoxControl
    {
        // Colours of the box
        private static Color conColorNormal = Color.LightGray;
        /// <summary>
        /// Colour for a channel that is itself the selected element.
        /// </summary>
        private static Color conColorSelect = Color.YellowGreen;
        /// <summary>
        /// Colour for a channel connected to this box's own coupler title when that title is
        /// selected.
        /// </summary>
        private static Color conColorSelectCoupler = Color.DarkGray;
        /// <summary>
        /// Colour for a channel connected to any other selected element.
        /// </summary>
        private static Color conColorFunction = Color.LightGreen;
        /// <summary>
        /// Colour for a channel connected only through another input.
        /// </summary>
        private static Color conColorIndirectFunction = Color.LightSkyBlue;

        // Events
        public MessageListenerHelper messageListenerInputs;

        // Data
        Element selectElement;

        //------------------------------------------
        #region constructor / destructor
        public InputCouplerViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
        :base()
        {
            // The multi-LED type is needed because each input channel gets its own category and
            // LED.
            SetType(BoxControl.BoxType.LedMulti);

            Init(viewBox, viewBoxRegionControl);

            // The listener starts with no element. UpdateData connects it to each input as that
            // input's category is created.
            messageListenerInputs = new MessageListenerHelper(null, DoInputChangeMessageEventHandler, true, "InputCouplerViewBoxControl");

            StateCurrent = BoxControl.States.Expanded;
            UpdateData(true);
            // The coupler title becomes the box data's user data, so a drag from the header
            // carries that title through DragStartRequest.
            Data.UserData = CouplerDeviceTitel;

            //Init contextmenue
            CreateContextMenue(Data.ControlMenu);

            // The box is first built expanded so UpdateData fills every category, and then the
            // minimized state saved on the view box is restored.
            if (viewBox.minimized.Wert == true)
            {
                StateCurrent = BoxControl.States.Minimized;
            }
            else
            {
                StateCurrent = BoxControl.States.Expanded;
            }
        }
        public override void Destroy()
        {
            // The base is destroyed first, and then the listener stops receiving input change
            // messages.
            base.Destroy();
            if (messageListenerInputs != null)
            {
                messageListenerInputs.Disconnect();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the first DeviceTitel among the view box's elements, or null when there is none
        /// or viewBox is null.
        /// </summary>
        public DeviceTitel CouplerDeviceTitel
        {
            get
            {
                DeviceTitel retGear = null;

                if (viewBox != null)
                {
                    foreach (Element elem in viewBox)
                    {
                        retGear = elem as DeviceTitel;
                        if (retGear != null)
                        {
                            break;
                        }
                    }
                }
                return retGear;
            }
        }

        //---------------------------------------//
        #endregion

        //Repaint all Expanders
        #region Methods
        public void UpdateData(bool repaint)
        {
            DeviceTitel inCoupler = CouplerDeviceTitel;
            if (inCoupler != null)
            {
                int count = 0;

                //To faster repaint we dectivate this
                RedrawLock();
                //set the titel first, for the case the body is empty
                Title = inCoupler.Titel.Text;

                // Indexes are visited from 0 upward, and the first null input ends the loop.
                // Example: if indexes 0 and 1 give inputs and 2 gives null, two categories are
                // checked.
                for (; ; )
                {
                    AppInput input = GetAppInput(count);

                    if (input != null)
                    {
                        //For new data we create a new category
                        int dataIndex = GetDataIndex(input, BoxControl.BoxDataType.Category);
                        // A result of -1 means no category exists yet. Only then is a category
                        // added and the listener connected, so repeated calls do not subscribe
                        // twice; existing categories only get their title refreshed.
                        if (dataIndex == -1)
                        {
                            AddCategory(input.Titel.Text, input, conColorNormal, BoxControl.LedStyle.Rectangular);
                            messageListenerInputs.Connect(input);
                        }
                        else //for existing we update the titel
                        {
                            ExpanderChangeTitel(input, false);
                        }
                    }
                    else
                    {
                        break;
                    }
                    count++;
                }

                //Update box with "new" Data
                RedrawUnLock();
            }
        }

        private AppInput GetAppInput(int index)
        {
            DeviceTitel titel = CouplerDeviceTitel;

            if (titel != null)
            {
                // Looks up the index-th input-channel title under the coupler title. A missing
                // coupler title or channel gives null, which ends every enumeration loop.
                DeviceTitel titelInput = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, titel, index);
                if (titelInput != null)
                {
                    return titelInput.AppInput;
                }
            }
            return null;
        }
        #region callback methods
        public void DoInputChangeMessageEventHandler(ChangeMessage message)
        {
            if (message.type == TypeMessage.ChangeValue)
            {
                if (message.name == "titel")
                {
                    // A title change on the coupler's own title updates the box title. Any other
                    // element is treated as an input whose category title needs refreshing.
                    if (message.element == CouplerDeviceTitel)
                    {
                        Title = CouplerDeviceTitel.Titel.Text;
                    }
                    else
                        ExpanderChangeTitel(message.element, false);
                }
            }
        }
        // callback if is selected
        public override bool SelectConnectedToElement(Element parSelectElement, object tag)
        {
            bool ret = false;
            selectElement = parSelectElement;

            // Same index walk as UpdateData. Inputs without a category are skipped.
            for (int count = 0; ; count++)
            {
                AppInput input = GetAppInput(count);

                if (input != null)
                {
                    int dataIndex = GetDataIndex(input, BoxControl.BoxDataType.Category);

                    if (dataIndex >= 0)
                    {
                        if (selectElement != input)
                        {
                            // For a connected channel, the colour depends on whether the selection
                            // is this box's coupler title or another element.
                            if (AppApplication.DesignIsConnectedToElement(input, selectElement, true, tag as AppAction_Case))
                            {
                                //Select CouplerDevice = DarkGray(SelectCoupler) else Light green
                                if ((selectElement is DeviceTitel) && (selectElement == CouplerDeviceTitel))
                                {
                                    ExpanderChangeColour(dataIndex, conColorSelectCoupler);
                                }
                                else
                                {
                                    ExpanderChangeColour(dataIndex, conColorFunction);
                                }
                                ret = true;
                            }
                            else if (AppApplication.DesignIsInputConnectedToInput(input, selectElement as AppInput, true, tag as AppAction_Case)) //Indirect function
                            {
                                // Applies when the channel is connected to the selected input. If
                                // the selection is not an AppInput, the cast gives null for this
                                // test.
                                ExpanderChangeColour(dataIndex, conColorIndirectFunction);
                                ret = true;
                            }
                            else
                            {
                                ExpanderChangeColour(dataIndex, conColorNormal);
                            }
                        }
                        else
                        {
                            // The selected channel gets the select colour but does not set ret.
                            // Example: if the only match is the selected channel itself, ret stays
                            // false and selectElement is cleared below.
                            ExpanderChangeColour(dataIndex, conColorSelect);
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            //Deactivate SelectedElement
            if (!ret)
            {
                // The selection is kept only when at least one channel is connected to it.
                selectElement = null;
            }
            return ret;
        }
        //---------------
        //callback at Dragstart for creating DataObject
        public override object DragStartRequest(BoxControlDataBase parBoxData)
        {
            if (parBoxData != null)
            {
                // The drag carries the element stored in the dragged data's UserData, and
                // DlgAfterDrop deletes this view box when invoked. A null parBoxData starts no
                // drag.
                return new DragElemenCarrier(parBoxData.UserData as Element, viewBoxRegionControl, DlgAfterDrop);
            }
            return null;
        }

        private void DlgAfterDrop()
        {
            viewBoxRegionControl.DeleteViewBox(viewBox);
        }

        public override void CreateContextMenue(ControlMenu parControlMenu)
        {
            if (parControlMenu != null)
            {
                string title = "";

                parControlMenu.Clear();

                title = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", title, title, Handler_Remove, null);

                parControlMenu.CreateContextMenu();
            }
        }

        //---------------
        private void Handler_Remove(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            int count = 0;
            // After the box is deleted, each input sends a "titel" change so its listeners refresh
            // texts that depend on the coupler.
            viewBoxRegionControl.DeleteViewBox(viewBox);

            //Update titel for messate "in coupler"
            for (; ; )
            {
                AppInput input = GetAppInput(count);

                if (input != null)
                {
                   input.SendChangeMessage("titel");
                }
                else
                {
                    break;
                }
                count++;
            }
        }
        //---------------
        public override void StateCurrentMinimizedExpandedChanged()
        {
            // The state is written to viewBox.minimized, which the constructor reads to restore
            // it.
            if (StateCurrent == BoxControl.States.Minimized)
            {
                viewBox.minimized.ValidWert = true;
            }
            else
            {
                viewBox.minimized.ValidWert = false;
            }
        }
        #endregion
        #endregion
    }
}
