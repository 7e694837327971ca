/*
 * Builds a row with a wizard button followed by one toggle button per case found in a region, and
 * keeps exactly one of them marked. SetViewBoxRegion rebuilds the buttons and then picks the
 * selection. It keeps the previous case if the new region still holds it; otherwise it picks the
 * region's first case, or null. SetSelectCase is the only place that syncs the checked state and
 * colour of the buttons, and it raises no event. OnCaseSelectionChange fires only from a button
 * click and after the wizard closes. Dropping an input on a button adds that case to the input.
 */
using System.Drawing;
using System.Windows.Forms;
using Common;
using ViewBoxes;

namespace DaliApplication.Controls
{
    /// <summary>
    /// Row of buttons, one per case (dividing wall) of a zone; the pressed one is the case the
    /// views show and edit. A zone without cases shows no button and selects no case. With
    /// EnableInputDrop an input dragged onto a button switches that case. The first button of a
    /// zone opens the zone separator wizard, which makes the zone's cases.
    /// </summary>
    public class AppCaseSelectorControl : UserControl
    {
        /// <summary>
        /// WrapContents off keeps all buttons on one line; the panel does not wrap them into more
        /// rows.
        /// </summary>
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        private ViewBoxRegion viewBoxRegion;
        /// <summary>
        /// May be null, for a zone without cases; changed only through SetSelectCase.
        /// </summary>
        private AppAction_Case selectCase;

        public event CaseSelectionChangeEventHandler OnCaseSelectionChange;

        public bool EnableInputDrop { get; set; }

        public AppCaseSelectorControl()
        {
            panel.Dock = DockStyle.Fill;
            panel.WrapContents = false;
            Controls.Add(panel);
        }

        /// <summary>
        /// Setting this only updates the buttons; it does not raise OnCaseSelectionChange.
        /// </summary>
        public AppAction_Case SelectCase
        {
            get { return selectCase; }
            set { SetSelectCase(value); }
        }

        public void SetViewBoxRegion(ViewBoxRegion parViewBoxRegion)
        {
            viewBoxRegion = parViewBoxRegion;
            panel.Controls.Clear();
            AppAction_Case first = null;
            bool selectedFound = false;
            if (viewBoxRegion != null)
            {
                Button wizard = new Button();
                wizard.AutoSize = true;
                wizard.Text = Resource.GetString("IDS_L_ZoneSeparatorWizard");
                wizard.Click += (s, e) => OpenWizard();
                panel.Controls.Add(wizard);
                for (int i = 0; i < viewBoxRegion.Count; i++)
                {
                    // Elements that are not cases get no button, so button positions need not
                    // match region indexes.
                    AppAction_Case actionCase = viewBoxRegion.GetElement(i) as AppAction_Case;
                    if (actionCase == null) continue;
                    if (first == null) first = actionCase;
                    // With cases X and Y: if selectCase is Y it stays selected, and if it belongs
                    // to another region the selection falls back to X.
                    selectedFound |= actionCase == selectCase;
                    CheckBox button = new CheckBox();
                    button.Appearance = Appearance.Button;
                    button.AutoSize = true;
                    button.Text = actionCase.Titel.Text;
                    button.Tag = actionCase;
                    button.AllowDrop = true;
                    // The case is read back from Tag when clicked, so the handler does not depend
                    // on the loop variable.
                    button.Click += (s, e) => SelectAndNotify((AppAction_Case)((Control)s).Tag);
                    button.DragEnter += Button_DragEnter;
                    button.DragDrop += Button_DragDrop;
                    panel.Controls.Add(button);
                }
            }
            SetSelectCase(selectedFound ? selectCase : first);
        }

        public void SetSelectCase(AppAction_Case parCase)
        {
            selectCase = parCase;
            foreach (Control control in panel.Controls)
            {
                CheckBox button = control as CheckBox;
                if (button != null)
                {
                    // Tag and selectCase are compared by reference; with a null selection no
                    // button is checked. The wizard button is a Button, not a CheckBox, so it is
                    // skipped.
                    button.Checked = button.Tag == selectCase;
                    button.BackColor = button.Checked ? Color.White : SystemColors.Control;
                }
            }
        }

        private void OpenWizard()
        {
            // The region is held locally so that the same region is rebuilt after the modal
            // dialog.
            ViewBoxRegion region = viewBoxRegion;
            using (Forms.WizardZoneSeparatorStep1Form form = new Forms.WizardZoneSeparatorStep1Form())
            {
                // The application is looked up by xml name through the region's container; it is
                // passed as null if there is no container or the element is not an AppApplication.
                form.SetData(region.ViewBoxRegionContainer?.UserGetElementByXmlName("AppApplication") as AppApplication, region);
                form.ShowDialog(this);
            }
            // The buttons are rebuilt because the wizard may have changed the cases; the event
            // fires whatever the dialog result was.
            SetViewBoxRegion(region);
            OnCaseSelectionChange?.Invoke(selectCase);
        }

        private void SelectAndNotify(AppAction_Case parCase)
        {
            SetSelectCase(parCase);
            OnCaseSelectionChange?.Invoke(parCase);
        }

        /// <summary>
        /// Returns null if the drag data is not a DragElemenCarrier or its element is not an
        /// AppInput.
        /// </summary>
        private static AppInput GetDraggedInput(DragEventArgs e)
        {
            DragElemenCarrier carrier = e.Data.GetData(typeof(DragElemenCarrier)) as DragElemenCarrier;
            return carrier?.element as AppInput;
        }

        private void Button_DragEnter(object sender, DragEventArgs e)
        {
            // Link is offered only while drops are enabled and an input is dragged; otherwise None
            // refuses the drop.
            e.Effect = EnableInputDrop && GetDraggedInput(e) != null ? DragDropEffects.Link : DragDropEffects.None;
        }

        private void Button_DragDrop(object sender, DragEventArgs e)
        {
            AppInput input = GetDraggedInput(e);
            AppAction_Case actionCase = ((Control)sender).Tag as AppAction_Case;
            // The conditions are checked again on drop; a case that already contains the input is
            // left unchanged.
            if (EnableInputDrop && input != null && actionCase != null && !actionCase.UserContains(input))
            {
                input.Add(actionCase);
            }
        }
    }
}
