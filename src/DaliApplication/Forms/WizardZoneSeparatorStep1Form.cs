/*
 * Lets the user pick one to three switch inputs for a zone separator, then either builds new
 * dividing-wall cases for them or swaps inputs inside the existing cases. SetData must run before
 * the form loads, because Load reads the application's inputs and the view box region. Load takes
 * the inputs already connected to the first AppAction_Case in the region as the previous
 * selection. It gathers candidate inputs and fills the count and door combo boxes. The door boxes
 * are rebuilt against one another so that no title appears in two of them, and the shared self
 * flag keeps their change handlers from refilling each other while items are rewritten.
 */
using Common;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ViewBoxes;

namespace DaliApplication.Forms
{
    public partial class WizardZoneSeparatorStep1Form : Form
    {
        /// <summary>
        /// Set by SetData. Load and Ok both use it, so SetData has to come before the form is
        /// shown.
        /// </summary>
        private AppApplication application;
        /// <summary>
        /// Set by SetData. When it is null, Load skips the search for a previous case.
        /// </summary>
        private ViewBoxes.ViewBoxRegion viewBoxRegion;
        /// <summary>
        /// Candidate inputs shown in the door boxes, filled once in Load. GetInputByTitle maps
        /// combo box text back to elements from this list.
        /// </summary>
        private ElementContainer inputContainer = new ElementContainer();
        /// <summary>
        /// Chosen number of doors. UpdateComboBox_DoorCount sets it from comboBox_DoorSize, and any
        /// text other than "2" or "3" gives 1.
        /// </summary>
        private byte doorCount = 1;
        /// <summary>
        /// Inputs picked on Ok, in door order. Position i is paired with position i of
        /// lastUsedInputContainer when inputs are exchanged.
        /// </summary>
        private ElementContainer usedInputContainer = new ElementContainer();
        /// <summary>
        /// Inputs connected to the first AppAction_Case in the region. Their order gives the start
        /// value of each door box.
        /// </summary>
        private ElementContainer lastUsedInputContainer = new ElementContainer();
        /// <summary>
        /// Zero means there is no earlier setup, so Ok builds new cases. A nonzero value that
        /// differs from the new selection count makes Ok stop with a message.
        /// </summary>
        private byte lastDoorCount = 0;
        /// <summary>
        /// Pending start value for door 1. The next UpdateComboBox_Door_1 applies it and sets it
        /// back to null.
        /// </summary>
        private string lastDoor_1 = null;
        /// <summary>
        /// Pending start value for door 2. Because door 1 is filled before door 2,
        /// UpdateComboBox_Door_1 also leaves this title out of door 1's items.
        /// </summary>
        private string lastDoor_2 = null;
        /// <summary>
        /// Pending start value for door 3. It is kept out of the door 1 and door 2 lists until
        /// UpdateComboBox_Door_3 consumes it.
        /// </summary>
        private string lastDoor_3 = null;

        /// <summary>
        /// True while the form itself rewrites combo box items or text. The SelectedIndexChanged
        /// handlers do nothing while it is set, which stops the boxes from refilling each other in
        /// a loop.
        /// </summary>
        private bool self;

        public WizardZoneSeparatorStep1Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Localizes the captions, then builds the candidate list and start values while self mutes
        /// the handlers. A single UpdateComboBox_DoorCount call at the end fills all three door
        /// boxes.
        /// </summary>
        private void WizardZoneSeparatorStep1Form_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_ZoneSeparatorWizard");
            label_NumberOfDoors.Text = Resource.GetString("IDS_L_NumberOfDoors");
            // The resource string is used as a format string, with the door number as its only
            // argument.
            label_Door_1.Text = string.Format(Resource.GetString("IDS_L_SwitchDoor"), "1");
            label_Door_2.Text = string.Format(Resource.GetString("IDS_L_SwitchDoor"), "2");
            label_Door_3.Text = string.Format(Resource.GetString("IDS_L_SwitchDoor"), "3");
            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");

            if (viewBoxRegion != null)
            {
                // Only the first AppAction_Case in the region is read. The loop stops as soon as
                // one is found.
                for (int i = 0; i < viewBoxRegion.Count; i++)
                {
                    var action = viewBoxRegion.GetElement(i) as AppAction_Case;
                    if (action != null)
                    {
                        // Whatever lastUsedInputContainer holds after this call is treated as the
                        // previous selection.
                        action.AddConnectedInput(lastUsedInputContainer);
                        break;
                    }
                }
            }

            // With no previous inputs, doorCount keeps its default of 1.
            lastDoorCount = (byte)lastUsedInputContainer.Count;
            if (lastDoorCount > 0)
            {
                doorCount = lastDoorCount;
            }

            // Check for all AppInputs if they are used
            for (int i=0; i<application.inputContainer.Count; i++)
            {
                var input = application.inputContainer.GetElement(i) as AppInput;
                // Only these five input kinds are offered as door switches.
                if ((input.XmlName == "AppInput_CouplerSwitch") ||
                    (input.XmlName == "AppInput_UdpSwitch") ||
                    (input.XmlName == "AppInput_KnxInput") ||
                    (input.XmlName == "AppInput_ClockRange") ||
                    (input.XmlName == "AppInput_Clock2DateRange"))
                {
                    // Look if the input is in the lastUsedInputContainer
                    bool lastUsed = false;
                    // Compared by reference, so an input counts as previously used only if it is
                    // the very element connected to the case.
                    for (int i2 = 0; i2<lastUsedInputContainer.Count; i2++)
                    {
                        if (lastUsedInputContainer[i2] == input)
                        {
                            lastUsed = true;
                            break;
                        }
                    }

                    if (input != null)
                    {
                        // An input that is already used elsewhere is still offered when it belongs
                        // to the earlier setup, so the current switches stay selectable.
                        if (input.IsUsed == false || lastUsed == true)
                            inputContainer.Add(input);
                    }
                }

            }

            // Setup combobox
            self = true;

            comboBox_DoorSize.Items.Add("1");
            comboBox_DoorSize.Items.Add("2");
            comboBox_DoorSize.Items.Add("3");
            // Setting Text selects the matching item. Because self is true, the
            // SelectedIndexChanged handler does not refill the boxes yet.
            comboBox_DoorSize.Text = doorCount.ToString();

            // Defaults take the first candidates in order, one for each door shown. For example,
            // two doors with candidates A, B, C give door 1 = A and door 2 = B.
            if ((doorCount >= 1) && (inputContainer.Count >= 1))
                lastDoor_1 = inputContainer[0].TitelFull.Text;
            if ((doorCount >= 2) && (inputContainer.Count >= 2))
                lastDoor_2 = inputContainer[1].TitelFull.Text;
            if ((doorCount >= 3) && (inputContainer.Count >= 3))
                lastDoor_3 = inputContainer[2].TitelFull.Text;

            // The previous inputs override those defaults position by position.
            if (lastUsedInputContainer.Count >= 1)
                lastDoor_1 = lastUsedInputContainer[0].TitelFull.Text;
            if (lastUsedInputContainer.Count >= 2)
                lastDoor_2 = lastUsedInputContainer[1].TitelFull.Text;
            if (lastUsedInputContainer.Count >= 3)
                lastDoor_3 = lastUsedInputContainer[2].TitelFull.Text;

            // The count is locked once an earlier setup exists, because Ok rejects any count
            // different from lastDoorCount.
            if (lastUsedInputContainer.Count > 0)
            {
                comboBox_DoorSize.Enabled = false;
            }

            self = false;

            UpdateComboBox_DoorCount();
        }

        private void WizardZoneSeparatorStep1Form_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the references that Load and Ok work on. Call this before showing the form.
        /// </summary>
        public void SetData(AppApplication parApplication, ViewBoxes.ViewBoxRegion parViewBoxRegion)
        {
            application = parApplication;
            viewBoxRegion = parViewBoxRegion;
        }

        /// <summary>
        /// Resolves the chosen titles to inputs. If the count equals the previous count, the
        /// existing cases get the new inputs. If the earlier count was nonzero but differs, a
        /// message is shown. With no earlier setup, new cases are created. The finally block
        /// resumes the change-combination check on every path, but the early returns leave the form
        /// open.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            AppAction_CaseDividingWall actionNew = null;
            // For deactivate check change combination. Activate it again after the changes
            application.CheckChangeCombinationSuspend();
            try
            {
            // A fresh container on each click means a second Ok after a message does not keep the
            // earlier picks.
            usedInputContainer = new ElementContainer();

            switch (doorCount)
            {
                case 1:
                    {
                        usedInputContainer.Add(GetInputByTitle(comboBox_Door_1.Text));
                        if (usedInputContainer.Count < 1)
                        {
                            System.Windows.Forms.MessageBox.Show("Nicht genügend Schalter ausgewählt");
                            return;
                        }

                        // The same count as before means the existing cases are kept and only
                        // their inputs are swapped.
                        if (usedInputContainer.Count == lastDoorCount)
                        {
                            ExchangeInputs();
                        }
                        else
                        {
                            if (lastDoorCount > 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Schalteranzahl geändert");
                                return;
                            }

                            // Erzeuge den Case
                            // OpenDoor
                            AppInput input = usedInputContainer[0] as AppInput;
                            if (input != null)
                            {
                                // The open-state case gets ValidWert false and the closed-state
                                // case below gets true. Each case is added both under the input
                                // and to the region.
                                string titel = input.TitelFull + ": " + Resource.GetString("IDS_State_Open");
                                actionNew = (AppAction_CaseDividingWall)application.MakeNewAction("AppAction_CaseDividingWall", titel);
                                actionNew.switchState.ValidWert = false;
                                input.Add(actionNew);
                                viewBoxRegion.Add(actionNew);

                                // Close door
                                titel = input.TitelFull + "_" + Resource.GetString("IDS_State_Closed");
                                actionNew = (AppAction_CaseDividingWall)application.MakeNewAction("AppAction_CaseDividingWall", titel);
                                actionNew.switchState.ValidWert = true;
                                input.Add(actionNew);
                                viewBoxRegion.Add(actionNew);
                            }
                        }
                    }
                    break;
                case 2:
                    {
                        usedInputContainer.Add(GetInputByTitle(comboBox_Door_1.Text));
                        usedInputContainer.Add(GetInputByTitle(comboBox_Door_2.Text));
                        if (usedInputContainer.Count < 2)
                        {
                            System.Windows.Forms.MessageBox.Show("Nicht genügend Schalter ausgewählt");
                            return;
                        }

                        if (usedInputContainer.Count == lastDoorCount)
                        {
                            ExchangeInputs();
                        }
                        else
                        {
                            if (lastDoorCount > 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Schalteranzahl geändert");
                                return;
                            }

                            // Calls run for i from 0 to 3, which is 2 raised to the door count of
                            // 2. The three-door branch below uses 8 in the same way.
                            for (byte i = 0; i < 4; i++)
                            {
                                application.MakeCaseSwitchLogicWall(i, 2, usedInputContainer, viewBoxRegion);
                            }
                        }

                    }
                    break;
                case 3:
                    {
                        usedInputContainer.Add(GetInputByTitle(comboBox_Door_1.Text));
                        usedInputContainer.Add(GetInputByTitle(comboBox_Door_2.Text));
                        usedInputContainer.Add(GetInputByTitle(comboBox_Door_3.Text));
                        if (usedInputContainer.Count < 3)
                        {
                            System.Windows.Forms.MessageBox.Show("Nicht genügend Schalter ausgewählt");
                            return;
                        }

                        if (usedInputContainer.Count == lastDoorCount)
                        {
                            ExchangeInputs();
                        }
                        else
                        {
                            if (lastDoorCount > 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Schalteranzahl geändert");
                                return;
                            }

                            for (byte i = 0; i < 8; i++)
                            {
                                application.MakeCaseSwitchLogicWall(i, 3, usedInputContainer, viewBoxRegion);
                            }
                        }


                    }
                    break;
            }

            if (application != null)
            {
                // Refreshes the region's case layout after cases have been added or changed.
                application.DesignUpdateViewBoxRegionForActionCase(viewBoxRegion);
            }

            }
            finally
            {
            // Placed in finally, so the suspended check is resumed after early returns and
            // exceptions too.
            application.CheckChangeCombination();
            }

            Close();
        }

        /// <summary>
        /// Searches the candidates by exact title and returns the first match. Returns null when
        /// nothing matches, for example when a combo box has no text.
        /// </summary>
        private Common.Element GetInputByTitle(string parTitle)
        {
            for (int i=0; i<inputContainer.Count; i++)
            {
                if (inputContainer[i].TitelFull.Text == parTitle)
                {
                    return inputContainer[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Swaps inputs in every AppAction_Case in the region, whereas Load reads only the first
        /// one.
        /// </summary>
        private void ExchangeInputs()
        {
            for (int i = 0; i < viewBoxRegion.Count; i++)
            {
                var action = viewBoxRegion.GetElement(i) as AppAction_Case;
                if (action != null)
                {
                    ExchangeInputs(action);
                }
            }
        }

        /// <summary>
        /// Pairs old and new inputs by position and skips pairs that are already equal. For
        /// example, old [A, B] with new [A, C] replaces only B with C.
        /// </summary>
        private void ExchangeInputs( AppAction_Case parActionCase)
        {
            for (int i1 = 0; i1 < lastUsedInputContainer.Count; i1++)
            {
                if (i1 < usedInputContainer.Count)
                {
                    if (lastUsedInputContainer[i1] != usedInputContainer[i1])
                    {
                        ExchangeInputs(lastUsedInputContainer[i1] as AppInput, usedInputContainer[i1] as AppInput, parActionCase);
                    }
                }
            }
        }

        /// <summary>
        /// Looks through the users of the case, and one level further inside users that are
        /// AppAction, replacing each occurrence of the old input with the new one at the same
        /// index. Does nothing if any argument is null.
        /// </summary>
        private void ExchangeInputs(AppInput parInputOld, AppInput parInputNew, AppAction_Case parActionCase)
        {
            if ((parInputOld != null) && (parInputNew != null) && (parActionCase != null))
            {
                // Connect the inputs to the new case
                for (int i2 = 0; i2 < parActionCase.UserCount; i2++)
                {
                    var element = parActionCase.UserGetElement(i2);
                    var input = element as AppInput;

                    if (input != null)
                    {
                        if (input == parInputOld)
                        {
                            // Exchange the old input with the new one
                            parActionCase.UserReplaceElement(i2, parInputNew);
                        }
                    }
                    else if (element is AppAction)
                    {
                        for (int i3 = 0; i3 < element.UserCount; i3++)
                        {
                            input = element.UserGetElement(i3) as AppInput;
                            if (input != null)
                            {
                                if (input == parInputOld)
                                {
                                    // Exchange the old input with the new one
                                    element.UserReplaceElement(i3, parInputNew);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Maps the count text to doorCount and shows the matching rows. The boxes are then
        /// refilled in the order 1, 2, 3, because each one excludes titles already set in earlier
        /// boxes and pending start values of later ones.
        /// </summary>
        private void UpdateComboBox_DoorCount()
        {
            if(comboBox_DoorSize.Text == "3")
            {
                doorCount = 3;
                comboBox_Door_3.Visible = true;
                label_Door_3.Visible = true;
                comboBox_Door_2.Visible = true;
                label_Door_2.Visible = true;
            }
            else if(comboBox_DoorSize.Text == "2")
            {
                doorCount = 2;
                comboBox_Door_3.Visible = false;
                label_Door_3.Visible = false;
                comboBox_Door_2.Visible = true;
                label_Door_2.Visible = true;
            }
            else
            {
                doorCount = 1;
                comboBox_Door_3.Visible = false;
                label_Door_3.Visible = false;
                comboBox_Door_2.Visible = false;
                label_Door_2.Visible = false;
            }

            UpdateComboBox_Door_1();
            UpdateComboBox_Door_2();
            UpdateComboBox_Door_3();
        }

        /// <summary>
        /// Door 1 excludes the texts of doors 2 and 3 only when those doors are in use, plus any
        /// pending start values for them. For example, with candidates A, B, C, two doors and door
        /// 2 showing B, the items are A and C.
        /// </summary>
        private void UpdateComboBox_Door_1()
        {
            string last = comboBox_Door_1.Text;

            self = true;
            comboBox_Door_1.Items.Clear();
            for(int i=0; i<inputContainer.Count; i++)
            {
                AppInput input = inputContainer[i] as AppInput;
                if (input != null)
                {
                    if ((input.TitelFull.Text != comboBox_Door_2.Text) || (doorCount < 2))
                    {
                        if ((input.TitelFull.Text != comboBox_Door_3.Text) || (doorCount < 3))
                        {
                            if ((input.TitelFull.Text != lastDoor_2) && (input.TitelFull.Text != lastDoor_3))
                            {
                                comboBox_Door_1.Items.Add(input.TitelFull.Text);

                                // If the box had no text, the first listed title becomes the
                                // fallback selection.
                                if (string.IsNullOrEmpty(last))
                                    last = input.TitelFull.Text;
                            }
                        }
                    }
                }
            }
            // A pending start value takes priority over the previous text, and it is used only
            // once.
            if (lastDoor_1 != null)
            {
                comboBox_Door_1.Text = lastDoor_1;
                lastDoor_1 = null;
            }
            else
            {
                comboBox_Door_1.Text = last;
            }

            self = false;
        }

        /// <summary>
        /// Door 2 always excludes door 1's text, but excludes door 3's text only when three doors
        /// are in use.
        /// </summary>
        private void UpdateComboBox_Door_2()
        {
            string last = comboBox_Door_2.Text;

            self = true;
            comboBox_Door_2.Items.Clear();
            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput input = inputContainer[i] as AppInput;
                if (input != null)
                {
                    if ((input.TitelFull.Text != comboBox_Door_1.Text))
                    {
                        if ((input.TitelFull.Text != comboBox_Door_3.Text) || (doorCount < 3))
                        {
                            if (input.TitelFull.Text != lastDoor_3)
                            {
                                comboBox_Door_2.Items.Add(input.TitelFull.Text);

                                if (string.IsNullOrEmpty(last))
                                    last = input.TitelFull.Text;
                            }
                        }
                    }
                }
            }

            if (lastDoor_2 != null)
            {
                comboBox_Door_2.Text = lastDoor_2;
                lastDoor_2 = null;
            }
            else
            {
                comboBox_Door_2.Text = last;
            }

            self = false;
        }

        /// <summary>
        /// Door 3 excludes both other doors' texts whatever the count, since it is only shown when
        /// there are three doors.
        /// </summary>
        private void UpdateComboBox_Door_3()
        {
            string last = comboBox_Door_3.Text;

            self = true;
            comboBox_Door_3.Items.Clear();
            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput input = inputContainer[i] as AppInput;
                if (input != null)
                {
                    if ((input.TitelFull.Text != comboBox_Door_1.Text) && (input.TitelFull.Text != comboBox_Door_2.Text))
                    {
                        comboBox_Door_3.Items.Add(input.TitelFull.Text);

                        if (string.IsNullOrEmpty(last))
                            last = input.TitelFull.Text;
                    }
                }
            }

            if (lastDoor_3 != null)
            {
                comboBox_Door_3.Text = lastDoor_3;
                lastDoor_3 = null;
            }
            else
            {
                comboBox_Door_3.Text = last;
            }

            self = false;
        }

        /// <summary>
        /// Ignored while the form is filling the boxes itself.
        /// </summary>
        private void comboBox_DoorSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(self == false)
            {
                UpdateComboBox_DoorCount();
            }
        }

        /// <summary>
        /// Refills the other two boxes so that the new door 1 choice disappears from them. The door
        /// 2 and door 3 handlers do the same for their own boxes.
        /// </summary>
        private void comboBox_Door_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self == false)
            {
                UpdateComboBox_Door_2();
                UpdateComboBox_Door_3();
            }
        }

        private void comboBox_Door_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self == false)
            {
                UpdateComboBox_Door_1();
                UpdateComboBox_Door_3();
            }
        }

        private void comboBox_Door_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self == false)
            {
                UpdateComboBox_Door_1();
                UpdateComboBox_Door_2();
            }
        }
    }
}
