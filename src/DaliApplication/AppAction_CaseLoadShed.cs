/*
 * Builds a case action that makes generated Bralatix code depend on whether the variable of a
 * coupler-switch input equals a configured load-shed level. A static descriptor list, built once,
 * supplies the descriptors for the guid, title and level data items that each instance creates.
 * Both generator methods look up the user element with xml name AppInput_CouplerSwitch. One emits
 * a guard that exits when the variable differs from the level; the other opens an If block for the
 * caller to close. With no such input, each method only adds a warning and still returns true.
 */
using Common;
using Bralatix;

namespace DaliApplication
{
    public class AppAction_CaseLoadShed : AppAction_Case
    {
        /// <summary>
        /// Shared by all instances and filled once by InitClass; the constructor calls InitClass
        /// while it is still null.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidByte loadShedLevel;

        new public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("loadShedLevel", 75));
            }
        }

        public AppAction_CaseLoadShed()
        {
            if (dataItemList == null) InitClass();

            xmlName = "AppAction_CaseLoadShed";
            name = "Load Shed";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            loadShedLevel = new ValidByte(dataItemList.GetDataItemByName("loadShedLevel"), this);
            // The level starts at 0, so a fresh action compares the input variable against 0 until
            // it is changed.
            loadShedLevel.ValidWert = 0;
            dataItems.Add(loadShedLevel);
        }

        public override string TitelBase
        {
            get { return "LoadSheed"; }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Descriptors are added only while the depth is within 1..deepMax; the base class is
            // asked in every case.
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            // An unset level shows as "Load Shed (??)" instead of a number.
            if (loadShedLevel.Valid) return "Load Shed (" + loadShedLevel.Wert.ToString() + ")";
            return "Load Shed (??)";
        }

        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            // Only AppAction children are accepted; null or any other element is refused with -1.
            if (item != null && item is AppAction)
            { return base.Add(item, messageFilter, changeMessageFilter); }
            return -1;
        }

        public override bool GenerateCaseCheckForExit(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            AppInput varInput = (AppInput)UserGetElementByXmlName("AppInput_CouplerSwitch");
            if (varInput != null)
            {
                string varActivate = varInput.GenerateGetVariableName();

                // For level 2 the guard is If (<var> != 2) with an indented Exit(), so the rest of
                // the generated block runs only while the switch is in position 2.
                bralatixData.AddBralatixSourceLine(tab, "If (" + varActivate + " != " + loadShedLevel.Wert.ToString() + ")");
                bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
            }
            else
            {
                error.AddWarning("No input for " + titel.Text, this);
            }
            // A missing input is reported as a warning, not an error, so generation carries on
            // without the guard.
            return true;
        }

        public override bool GenerateCaseCheckForIf(BralatixData bralatixData, ref byte tab, ref byte ifCount, ErrorContainer error)
        {
            AppInput varInput = (AppInput)UserGetElementByXmlName("AppInput_CouplerSwitch");
            if (varInput != null)
            {
                string varActivate = varInput.GenerateGetVariableName();

                bralatixData.AddBralatixSourceLine(tab, "If (" + varActivate + " == " + loadShedLevel.Wert.ToString() + ")");
                // Leaves the If open: the caller writes the body at the deeper tab and must emit
                // the matching EndIf, using ifCount to know how many are open.
                tab += 2;
                ifCount++;
            }
            else
            {
                error.AddWarning("No input for " + titel.Text, this);
            }
            return true;
        }
    }
}
