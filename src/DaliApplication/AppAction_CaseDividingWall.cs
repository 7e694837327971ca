/*
 * Models a case element whose actions run only while a dividing-wall input is in a chosen state,
 * and generates Bralatix source for it. The constructor builds the data items from a descriptor
 * list shared by all instances. The generators take the first input among the users and turn
 * switchState into a != 0 or == 0 test on its variable. They wrap the actions' light control lists
 * in an event list that restores them when the state is entered and stops them when it is left.
 */
using Common;
using Bralatix;
using System;

namespace DaliApplication
{
    /// <summary>
    /// Dividing-wall case switched by one input: switchState false is the open state (input off),
    /// true the closed state (input on). Its actions apply only while the input is in that state.
    /// Only actions can be added as children.
    /// </summary>
    public class AppAction_CaseDividingWall : AppAction_Case
    {
        /// <summary>
        /// Built once by the first constructor and shared by every instance; each constructor looks
        /// up the guid, titel, switchState and comment descriptors in it by name.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidBool switchState;
        public ValidString comment;

        public override bool InputActivated
        {
            get { return true; }
        }

        public AppAction_CaseDividingWall()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor;
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                discriptor = new DataItemDiscriptor("switchState", "IDS_P_SwitchState", "IDS_C_Default", true);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                discriptor = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
            }

            xmlName = Common.Const.XML_AppAction_CaseDividingWall;
            name = Common.Const.Name_AppAction_CaseDividingWall;

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            switchState = new ValidBool(dataItemList.GetDataItemByName("switchState"), this);
            // The default is false, so a new case acts while the input is off.
            switchState.ValidWert = false;
            dataItems.Add(switchState);
            comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(comment);
        }

        public override string TitelBase
        {
            get { return "ActDividingWall"; }
        }

        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            return null;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own descriptors are added only for depths 1 to deepMax; at depth 0 or beyond the
            // maximum, only the base class contributes.
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            return Titel.Text;
        }

        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            // Anything other than an action is refused with -1 and never reaches the base
            // container.
            if (item != null && item is AppAction)
            {
                return base.Add(item, messageFilter, changeMessageFilter);
            }
            return -1;
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppAction_CaseDividingWall clone = new AppAction_CaseDividingWall();
            // The clone gets a new guid and copies of the switch state and comment. Its title is
            // set only when a copy extension is given, through parSystem's action container when
            // parSystem is an application, otherwise through this case's own container.
            clone.guid.ValidText = Guid.NewGuid().ToString();
            clone.switchState.SetValidBool = switchState;
            clone.comment.SetValidString = comment;
            if (parCopyExtension != null)
            {
                AppApplication applikation = parSystem as AppApplication;
                AppActionContainer acContainer = applikation != null ? applikation.actionContainer : ActionContainer;
                if (acContainer != null)
                {
                    acContainer.ChangeTitel(clone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                }
            }
            return clone;
        }

        /// <summary>
        /// The first input among the users switches the wall; null without one.
        /// </summary>
        private AppInput GetSwitchInput()
        {
            // Users are searched in order, and the first one that is an input wins; later inputs
            // are ignored.
            for (int i = 0; i < UserCount; i++)
            {
                AppInput input = UserGetElement(i) as AppInput;
                if (input != null)
                {
                    return input;
                }
            }
            return null;
        }

        /// <summary>
        /// The input variable is 0 while the wall is open and above 0 while it is closed. parActive
        /// false gives the opposite test. Null (with an error) without an input.
        /// </summary>
        private string GenerateGetActiveCondition(bool parActive, ErrorContainer error)
        {
            AppInput input = GetSwitchInput();
            if (input == null)
            {
                error.AddError("Dividing wall - missing input", this);
                return null;
            }
            // Example: switchState true (closed) and parActive true give closed true and the test
            // "!= 0". With parActive false the same case gives "== 0". switchState false inverts
            // both tests.
            bool closed = switchState.Wert == parActive;
            return input.GenerateGetVariableName() + (closed ? " != 0" : " == 0");
        }

        public override bool GenerateCaseCheckForIf(BralatixData bralatixData, ref byte tab, ref byte ifCount, ErrorContainer error)
        {
            // On a missing input no line is written and false is returned; the error was already
            // added by the condition builder.
            string condition = GenerateGetActiveCondition(true, error);
            if (condition == null)
            {
                return false;
            }
            bralatixData.AddBralatixSourceLine(tab, "If( " + condition + " )   //if active");
            // The If stays open: tab and ifCount are raised so the caller indents the body and
            // writes the matching EndIf.
            tab += 2;
            ifCount++;
            return true;
        }

        public override bool GenerateCaseCheckForExit(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            string condition = GenerateGetActiveCondition(false, error);
            if (condition == null)
            {
                return false;
            }
            bralatixData.AddBralatixSourceLine(tab, "If( " + condition + " )   //if not active");
            // Unlike the If variant, this block is closed here and tab is left unchanged.
            bralatixData.AddBralatixSourceLine(tab + 2, "Exit()");
            bralatixData.AddBralatixSourceLine(tab, "EndIf");
            return true;
        }

        public override string GenerateGetSignalEventListName()
        {
            // The name depends only on the title, so renaming the case renames its event list.
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        /// <summary>
        /// The input starts this list on every change: when the wall enters this state, the light
        /// control lists of its actions are restored; when it leaves it, they are stopped.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            StringContainer lightControllerNames = new StringContainer();
            // Only direct child actions with a light control list contribute; each array name is
            // later passed with [] to the list functions.
            for (int i = 0; i < Count; i++)
            {
                AppAction action = GetElement(i) as AppAction;
                if (action != null && action.lightControlList != null)
                {
                    lightControllerNames.Add(action.lightControlList.GenerateGetArrayName());
                }
            }

            byte tab = 2;
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "//DividingWall: " + titel?.ToString());
            bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
            byte ifCount = 0;
            // With tab at 2 the If is written at 2 and the restore lines at 4. On a missing input
            // the method stops here with false.
            if (!GenerateCaseCheckForIf(bralatixData, ref tab, ref ifCount, error))
            {
                return false;
            }
            for (int i = 0; i < lightControllerNames.Count; i++)
            {
                bralatixData.AddBralatixSourceLine(tab, "LightControlListRestore( " + lightControllerNames.GetItem(i) + "[], 0 )");
            }
            // Back to the If level for Else; the stop lines are written two deeper, so both
            // branches sit at 4.
            tab -= 2;
            bralatixData.AddBralatixSourceLine(tab, "Else");
            for (int i = 0; i < lightControllerNames.Count; i++)
            {
                bralatixData.AddBralatixSourceLine(tab + 2, "LightControlListSeparatorStop( " + lightControllerNames.GetItem(i) + "[] )");
            }
            bralatixData.AddBralatixSourceLine(tab, "EndIf");
            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }
    }
}
