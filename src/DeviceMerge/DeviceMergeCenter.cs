/*
 * Decides whether two device titles of a unit may be merged. Merge items for both titles are built
 * against the unit's title container, and only when that yields merge data does a modal dialog let
 * the user settle it.
 */
using Common;
using DaliCommunication;
using DeviceMerge.Forms;

namespace DeviceMerge
{
    public class DeviceMergeCenter
    {
        /// <summary>
        /// Returns true when no merge data exists or the user closes the dialog with OK; any other
        /// dialog result gives false.
        /// </summary>
        public static bool OpenDeviceMergeDialog(DaliUnit_BaseExtended parDaliUnit, TypeDeviceTitelClass parDeviceTitelClass_1, TypeDeviceTitelClass parDeviceTitelClass_2)
        {
            DeviceMergeItemContainer lDeviceMergeItemContainer = new DeviceMergeItemContainer();
            // Both titles go into the same container, each checked against the unit's title
            // container with Nothing as the third argument.
            lDeviceMergeItemContainer.MakeMergeItem(parDaliUnit.deviceTitelContainer, parDeviceTitelClass_1, TypeDeviceTitelClass.Nothing);
            lDeviceMergeItemContainer.MakeMergeItem(parDaliUnit.deviceTitelContainer, parDeviceTitelClass_2, TypeDeviceTitelClass.Nothing);

            if (lDeviceMergeItemContainer.ExistMergeData() == true)
            {
                DeviceMergeForm lForm = new DeviceMergeForm();
                lForm.SetData(parDaliUnit, lDeviceMergeItemContainer);
                if (lForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Probleme gibt es nicht. Es existieren keine Anzeige-Einschränkungsdettails,
                // die das Mergen verhindern
                return true;
            }
        }

    }
}
