/*
 * Defines configurable elements for an application model: a sequencer "Logic" action that sets or
 * tests a variable, the logic variable element and the container that holds it, and two actions
 * that drive a state variable from button presses or switches. Each element class builds one
 * static descriptor list on first use, and its constructor wraps those descriptors in typed items
 * that it adds to dataItems. FillDataItemDiscriptorList picks the descriptors the property view
 * shows, and in some classes it first refills the shared editors from the current model. MakeClone
 * copies items under a fresh guid and sets the title through the action container. The Generate*
 * overrides emit Bralatix source lines, or report success without emitting any.
 */
namespace DaliApplication
{
  using System;
  using System.Drawing;
  using System.Text;
  using System.Xml;

  /// <summary>
  /// A "Logic" action configured by an action kind, a target variable and an Int16 value. Its
  /// timing values are read and written through a parent AppAction_Sequencer when one uses this
  /// action, and its Bralatix hooks report success without adding source lines.
  /// </summary>
  public class AppAction_SequencerLogic : AppAction
  {
    // static
    private static Common.DataItemDiscriptorList dataItemList;

    // config parameter
    public Common.ValidString action;
    /// <summary>
    /// Holds the chosen logic variable element. Its editor's choices are refreshed from the
    /// application's AppSequencerLogicVariableContainer each time the default property list is
    /// built.
    /// </summary>
    public Common.ValidElement variable;
    /// <summary>
    /// The editor limits it to whole numbers from -32768 to 32767, the full Int16 range.
    /// </summary>
    public Common.ValidInt16 value;

    // Init
    public static void InitClass()
    {
      // Only the first call builds the list. Later calls leave the shared descriptors and their
      // editors as they are.
      if (dataItemList == null)
      {
        // Reused for each descriptor that needs an editor or must be added after setup.
        Common.DataItemDiscriptor discriptor = null;

        // init parameter
        dataItemList = new Common.DataItemDiscriptorList();
        // These three identity descriptors carry only a name and a number, with no resource ids,
        // unlike the descriptors that follow.
        dataItemList.AddItem(new Common.DataItemDiscriptor("guid", 150));
        dataItemList.AddItem(new Common.DataItemDiscriptor("titel", 150));
        dataItemList.AddItem(new Common.DataItemDiscriptor("toString", 150));

        // timeAction and timeDelay share the IDS_C_Timing category. timeDelay gets no item of its
        // own; GetDataItemStringObject and SetDataItem route it to the parent sequencer.
        discriptor = new Common.DataItemDiscriptor("timeAction", "IDS_P_TimeAction", "IDS_C_Timing", 75);
        dataItemList.AddItem(discriptor);

        discriptor = new Common.DataItemDiscriptor("timeDelay", "IDS_P_TimeDelay", "IDS_C_Timing", 75);
        dataItemList.AddItem(discriptor);

        // Translated by list. The editor maps the stored key to a display text, and GetTextInfo
        // reads this same editor back through GetItem to build its texts.
        discriptor = new Common.DataItemDiscriptor("action", "IDS_P_Action", "IDS_C_Default", Common.TypeTranslation.ByList);
        // The editor is attached to the descriptor before the keys are added. Both hold the same
        // object, so adding the keys afterwards still fills the attached editor.
        Common.DataItemEditor_ListToString listEditor = new Common.DataItemEditor_ListToString(true);
        discriptor.DataItemEditor = listEditor;
        listEditor.AddItem("LogicSetVariable", "Set variable");
        listEditor.AddItem("LogicSetVariableBy", "Set variable by");
        listEditor.AddItem("LogicIfCalculate", "Calculate");
        listEditor.AddItem("LogicIfGoto", "If...goto");        
        listEditor.AddItem("LogicSetVariable", "Set variable");
        dataItemList.AddItem(discriptor);

        // A variable picker. Its list is filled later through ListUpdate, not here.
        discriptor = new Common.DataItemDiscriptor("variable", "IDS_P_Variable", "IDS_C_Default", 150);
        discriptor.DataItemEditor = new Common.DataItemEditor_AppVariable();
        dataItemList.AddItem(discriptor);

        discriptor = new Common.DataItemDiscriptor("value", "IDS_P_Value", "IDS_C_Default", 150);
        // Whole-number editor whose bounds match ValidInt16, so every accepted entry fits the
        // item.
        discriptor.DataItemEditor = new Common.DataItemEditor_Number(-32768, 32767, Common.DataItemEditor_Number.TypeResolution.Decimals_0);
        dataItemList.AddItem(discriptor);
      }
    }

    // Construction / Destruction
    public AppAction_SequencerLogic()
    {
      // Lazy setup: the first instance builds the shared list even when nobody called InitClass,
      // because every lookup below needs it.
      if (dataItemList == null)
      {
        InitClass();
      }

      // xml name and View name
      xmlName = "AppAction_SequencerLogic";
      // xmlName is the key that lookups such as GetElementByXmlName match on. name is the view
      // name.
      name = "Logic";

      // guid
      guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);

      // titel
      titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
      dataItems.Add(titel);

      // time
      timeAction = new Common.ValidDouble(dataItemList.GetDataItemByName("timeAction"), this);
      timeAction.ValidWert = 0;           // 0 = no time

      dataItems.Add(timeAction);

      // action
      action = new Common.ValidString(dataItemList.GetDataItemByName("action"), this);
      // Defaults to LogicSetVariable, the only kind for which the default property list shows
      // variable and value and SequencerInfo prints "variable = value".
      action.ValidText = "LogicSetVariable";
      dataItems.Add(action);

      // variable
      variable = new Common.ValidElement(dataItemList.GetDataItemByName("variable"), this);
      dataItems.Add(variable);

      // value
      value = new Common.ValidInt16(dataItemList.GetDataItemByName("value"), this);
      // The value starts at 0.
      value.ValidWert = 0;
      dataItems.Add(value);
    }

    // Required
    public override string TitelBase
    {
      get
      {
        // Fixed title base for this action type.
        return "ActLogic";
      }
    }

    // Properties
    public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      // Adds entries only when deep lies between 1 and deepMax. For example, deep 0, or deep 3
      // with deepMax 2, adds nothing here, but the base class is still called.
      if ((deep <= deepMax) && (deep > 0))
      {
        // The default view builds a short list that depends on the context. The full view adds
        // every descriptor, including variable and value, whatever the action kind.
        if (onlyDefault)
        {
          Common.DataItemDiscriptor discriptor = null;

          // delay
          if (UserGetElementByXmlName("AppAction_Sequencer") != null)
          {
            list.AddItem(dataItemList.GetDataItemByName("timeDelay"));
            list.AddItem(dataItemList.GetDataItemByName("timeAction"));
          }

          // action
          list.AddItem(dataItemList.GetDataItemByName("action"));

          // variable and value
          if (action.Text == "LogicSetVariable")
          {
            discriptor = dataItemList.GetDataItemByName("variable");

            // If the descriptor's editor is not a variable picker, the variable entry is skipped,
            // but value is still added below.
            Common.DataItemEditor_AppVariable editor = discriptor.DataItemEditor as Common.DataItemEditor_AppVariable;
            if (editor != null)
            {
              AppApplication application = Application;
              if (application != null)
              {
                // When the application has no variable container yet, one is created and added to
                // it. Building the property list can therefore change the application model.
                AppSequencerLogicVariableContainer elementContainer = application.GetElementByXmlName("AppSequencerLogicVariableContainer") as AppSequencerLogicVariableContainer;
                if (elementContainer == null)
                {
                  // make new
                  elementContainer = new AppSequencerLogicVariableContainer();

                  application.Add(elementContainer);
                }

                // The editor is shared by every instance, so its choices reflect the application
                // whose list was built last.
                editor.ListUpdate(elementContainer);

                // With no application, the variable entry is left out and only value follows.
                list.AddItem(discriptor);
              }
            }

            // add value
            list.AddItem(dataItemList.GetDataItemByName("value"));
          }
        }
        else
        {
          // The full view adds the whole shared list.
          list.AddList(dataItemList);
        }
      }

      // call base class
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// Returns display objects for the two timing entries and for actionInfo, and leaves every
    /// other descriptor to the base class. A null descriptor yields null.
    /// </summary>
    public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
    {
      if (discriptor == null)
      {
        return null;
      }

      switch (discriptor.Name)
      {
        case "timeDelay":
          {
            // The delay is held per action by the parent sequencer, so it is read through
            // GetDelay(this).
            AppAction_Sequencer parent = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
            if (parent != null)
            {
              // Formats the delay as a time string.
              return new Common.StringObject(Common.StringUtil.NumberToTimeString(parent.GetDelay(this)));
            }
            // With no parent sequencer, this case falls through to the final null return.
            break;
          }
        case "timeAction":
          {
            // Wraps the action time in parentheses, for example "(" + formatted time + ")".
            return new Common.StringObject("(" + Common.StringUtil.NumberToTimeString(timeAction.Wert) + ")");
          }
        case "actionInfo":
          {
            // Delegates to the overload that takes a name, so actionInfo shows the same text as
            // the action entry.
            return GetDataItemStringObject("action");
          }

        default:
          {
            return base.GetDataItemStringObject(discriptor);
          }
      }

      // Reached only by timeDelay when no parent sequencer exists.
      return null;
    }

    // representation
    public override string ToString()
    {
      return "Logic";
    }

    /// <summary>
    /// Handles three format keys itself. A null key, or any other key, goes to the base class, as
    /// does a non-SetVariable action whose descriptor or editor cannot be found.
    /// </summary>
    public override string GetTextInfo(string formatText)
    {
      Common.DataItemDiscriptor discriptor = null;
      Common.DataItemEditor_ListToString listEditor = null;
      string actionText;
      StringBuilder text = null;

      if (formatText != null)
      {
        switch(formatText)
        {
          // Builds Name + " (" + translated action + ")". For the key LogicIfGoto, GetItem gives
          // "If...goto", which is passed through Resource.GetString. If the descriptor or editor
          // is missing, the result is Name + " ()".
          case "ViewBoxCategory":
            {
              text = new StringBuilder();
              text.Append(this.Name);
              text.Append(" (");

              // get translated name
              discriptor = dataItemList.GetDataItemByName("action");
              if (discriptor != null)
              {
                listEditor = discriptor.DataItemEditor as Common.DataItemEditor_ListToString;
                if (listEditor != null)
                {
                  // GetItem turns the stored key into the editor's display text, and
                  // Resource.GetString then translates that text.
                  actionText = listEditor.GetItem(action.Text);
                  text.Append(Common.Resource.GetString(actionText));
                }
              }

              text.Append(")");

              return text.ToString();
            }

          case "PropertyControl":
            {
              // The timer is shown only inside a sequencer, giving "Logic (" + formatted time +
              // ")". Otherwise the text is just "Logic".
              AppAction_Sequencer parent = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
              if (parent != null)
              {
                // add timer
                return "Logic (" + Common.StringUtil.NumberToTimeString(timeAction.Wert) + ")";
              }

              return "Logic";
            }

          case "SequencerInfo":
            {
              // For SetVariable, builds "title = value" and puts "?" in place of any invalid part.
              // For example, an invalid variable with value 5 gives "? = 5".
              if (action.Text == "LogicSetVariable")
              {
                text = new StringBuilder();

                // Variable
                if (variable.Valid)
                {
                  text.Append(variable.TitelText);
                }
                else
                {
                  text.Append("?");
                }

                text.Append(" = ");

                // Value
                if (value.Valid)
                {
                  text.Append(value.ToString());
                }
                else
                {
                  text.Append("?");
                }

                return text.ToString();
              }
              else
              {
                // get translated name
                discriptor = dataItemList.GetDataItemByName("action");
                if (discriptor != null)
                {
                  listEditor = discriptor.DataItemEditor as Common.DataItemEditor_ListToString;
                  if (listEditor != null)
                  {
                    actionText = listEditor.GetItem(action.Text);
                    return Common.Resource.GetString(actionText);
                  }
                }
              }
              // Ends up in the base class when the action descriptor or its list editor is
              // missing.
              break;
            }
        }
      }

      return base.GetTextInfo(formatText);
    }

    /// <summary>
    /// Refuses every item with -1, so no input or command can be attached to this action.
    /// </summary>
    public override int Add(Common.Element item, Common.TypeMessageFilter messageFilter, Common.StringContainer changeMessageFilter)
    {
      // no input and no command!
      return -1;
    }

    /// <summary>
    /// Builds a new action with a fresh guid and copies the time, action, variable and value items.
    /// The title comes from the copy extension when one is given. Otherwise AutoTitel picks a title
    /// based on this title, after RemoveIndexWithUnderscore has been applied to it.
    /// </summary>
    public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
    {
      // Create new Element
      AppAction_SequencerLogic newAction = new AppAction_SequencerLogic();

      // Change Guid
      Guid tempGuid = System.Guid.NewGuid();
      // A fresh guid keeps the clone's identity separate from the source.
      newAction.guid.ValidText = tempGuid.ToString();

      // Copy Data items
      newAction.timeAction.SetValidDouble = timeAction;
      newAction.action.SetValidString = action;
      newAction.variable.SetValidElement = variable;
      newAction.value.SetValidInt16 = value;

      // Set Titel
      AppActionContainer actionContainer = null;
      // When parSystem is an application, the clone is titled against that application's action
      // container.
      AppApplication parentApplication = parSystem as AppApplication;
      if (parentApplication != null)
      {
        actionContainer = parentApplication.actionContainer;
      }
      else
      {
        // With parSystem null or not an application, as in DlgButtonDuplicateAction, this
        // element's own container is used.
        actionContainer = ActionContainer; // get global parent
      }

      // With no container, the clone keeps the title its constructor gave it.
      if (actionContainer != null)
      {
        if (parCopyExtension != null)
        {
          actionContainer.ChangeTitel(newAction, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
        }
        else
        {
          string baseTitel = Common.StringUtil.RemoveIndexWithUnderscore(Titel.Text);
          // The two true flags are passed to AutoTitel unchanged.
          actionContainer.AutoTitel(newAction, baseTitel, true, true);
        }
      }

      // return new Element
      return newAction;
    }

    /// <summary>
    /// Adds a translated Copy button to the buttons from the base class and wires it to
    /// DlgButtonDuplicateAction.
    /// </summary>
    public override Common.ButtonParameterContainer GetButtonParameterContainer()
    {
      // ask base class
      Common.ButtonParameterContainer result = base.GetButtonParameterContainer();

      string textCopy = Common.Resource.GetString("IDS_Copy");
      Image imageCopy = Common.Resource.GetBitmap("Button_Copy1", "LibrarySyrovio");
      result.Add(textCopy, imageCopy, new System.EventHandler(DlgButtonDuplicateAction));

      // return this container
      return result;
    }

    /// <summary>
    /// Clones this action, adds the copy to the application's action container, and then attaches
    /// it to every user that is an AppInput or AppAction, so the copy is wired like the original.
    /// Nothing happens when there is no application.
    /// </summary>
    public virtual void DlgButtonDuplicateAction(object sender, System.EventArgs e)
    {
      AppApplication application = Application;
      if (application != null)
      {
        // suspend change combination
        application.CheckChangeCombinationSuspend();

        // The null arguments make the title come from AutoTitel within this action's own
        // container.
        AppAction_SequencerLogic newAction = MakeClone(null, null) as AppAction_SequencerLogic;
        application.actionContainer.Add(newAction);

        // insert into every list
        int nr;
        // Each user is tried as an AppInput first and as an AppAction only if that cast fails.
        // Users of any other type are skipped, and Add's return value is ignored.
        for (nr = 0; nr < UserCount; nr++)
        {
          AppInput userInput = UserGetElement(nr) as AppInput;
          if (userInput != null)
          {
            userInput.Add(newAction);
          }
          else
          {
            AppAction userAction = UserGetElement(nr) as AppAction;
            if (userAction != null)
            {
              userAction.Add(newAction);
            }
          }
        }

        // update combination
        application.CheckChangeCombination();
      }
    }

    /// <summary>
    /// Time entries are valid when they parse. Parsing and formatting again rewrites valueString
    /// into the standard time form. On failure it returns false without writing parError.
    /// </summary>
    public override bool CheckDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
    {
      // special handling for time
      if ((name == "timeAction") || (name == "timeDelay"))
      {
        // Receives the parsed number. Its value is used only when parsing succeeds.
        double val = 0;
        if (Common.StringUtil.TimeStringToNumber(valueString, ref val))
        {
          valueString = Common.StringUtil.NumberToTimeString(val);
          return true;
        }
        else
        {
          return false;
        }
      }

      // call base class
      return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
    }

    /// <summary>
    /// Stores timeAction directly and forwards timeDelay to the parent sequencer. A parse failure,
    /// or a missing parent for timeDelay, falls through to false.
    /// </summary>
    public override bool SetDataItem(string name, Common.DataItemDiscriptor discriptor, ref string valueString, ref string parError)
    {
      double val = 0;

      // special handling for time
      switch (name)
      {
        case "timeAction":
          {
            if (Common.StringUtil.TimeStringToNumber(valueString, ref val))
            {
              // Stores the parsed time on this action's own item.
              timeAction.ValidWert = val;
              return true;
            }
            break;
          }
        case "timeDelay":
          {
            AppAction_Sequencer parent = UserGetElementByXmlName("AppAction_Sequencer") as AppAction_Sequencer;
            if (parent != null)
            {
              if (Common.StringUtil.TimeStringToNumber(valueString, ref val))
              {
                parent.SetDelay(this, val);
                // Reads the delay back after storing it, so valueString shows what the sequencer
                // actually holds, formatted by DoubleToTimeDelayString.
                val = parent.GetDelay(this);
                valueString = Common.StringUtil.DoubleToTimeDelayString(val);
                return true;
              }
            }
            break;
          }

        default:
          {
            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
          }
      }

      return false;
    }

    // generate bralatix
    public override bool GenerateExistInlineEventBralatix()
    {
      return true;
    }

    public override bool GenerateAddInlineEventBralatixSub(Bralatix.BralatixData bralatixData, ref byte tab, AppInput parInput, Common.ErrorContainer error)
    {
      return true;
    }

    //---------------------------------------------------
  }

  //-----------------------------------------------------------------------------

  public class AppSequencerLogicVariable : Common.ElementDataItems
  {
    // static
    private static Common.DataItemDiscriptorList dataItemList;

    /// <summary>
    /// Builds the shared list once, adding the descriptors straight to the inner list. Only the
    /// title descriptor carries a resource id, IDS_Title.
    /// </summary>
    public static void InitClass()
    {
      if (dataItemList == null)
      {
        // init parameter
        dataItemList = new Common.DataItemDiscriptorList();
        dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
        dataItemList.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", 150));
        dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));
      }
    }

    // Construction / Destruction
    public AppSequencerLogicVariable()
    {
      // Lazy setup, as in the other element classes, so the guid and title lookups below find
      // their descriptors.
      if (dataItemList == null)
      {
        InitClass();
      }

      // xml name and View name
      xmlName = "AppSequencerLogicVariable";
      // xmlName must match the name that GetContainerElement checks before it creates one of
      // these.
      name = "Logic Variable";

      // guid
      guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);

      // titel
      titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);      
      dataItems.Add(titel);
    }

    /// <summary>
    /// Adds nothing of its own. Reading is left entirely to the base class.
    /// </summary>
    public override void ReadXmlElement(Common.XmlReader reader)
    {
      // call base class
      base.ReadXmlElement(reader);
    }

    // event filter and change message filter

    public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Common.Element parElement)
    {
      // Adding to a variable asks for no message filter and no change-message filter list.
      return Common.TypeMessageFilter.Nothing;
    }

    public override Common.StringContainer GetDefaultAddChangeMessageFilterList(Common.Element parElement)
    {
      return null;
    }
  }

  /// <summary>
  /// Holds the logic variables. The constructor sets storeContainerInXml, and
  /// FillDataItemDiscriptorList in the Logic action creates one on demand.
  /// </summary>
  public class AppSequencerLogicVariableContainer : Common.Element
  {
    // Construction / Destruction
    public AppSequencerLogicVariableContainer()
    {
      xmlName = "AppSequencerLogicVariableContainer";
      name = "Logic Variable Container";

      // do save in xml
      storeContainerInXml = true;
    }

    /// <summary>
    /// Creates a variable only for the name AppSequencerLogicVariable, optionally gives it an
    /// automatic title and a fresh guid, then adds it to this container. Any other name returns
    /// null and adds nothing. The xmlName parameter hides the field of the same name here.
    /// </summary>
    public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
    {
      Common.Element element = null;

      // create element
      if (xmlName == "AppSequencerLogicVariable")
      {
        element = new AppSequencerLogicVariable();
      }

      // auto-titel
      if (element != null)
      {
        // auto-titel
        if (autoTitel)
        {
          // The title is generated with the underscore separator before the element is added.
          AutoTitel(element, Common.Element.TitleSeperator.UnderScore);
        }

        // generate new guid
        if (makeGuid)
        {
          // Without makeGuid, the element keeps the guid its constructor left.
          Guid tempGuid = System.Guid.NewGuid();
          element.guid.ValidText = tempGuid.ToString();
        }

        // add to list
        Add(element);
      }

      // return element
      return element;
    }

    // event filter and change message filter

    public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Common.Element parElement)
    {
      return Common.TypeMessageFilter.Nothing;
    }

    public override Common.StringContainer GetDefaultAddChangeMessageFilterList(Common.Element parElement)
    {
      return null;
    }
  }
 
  //------------------------------------------------------
 
  public class AppAction_Button_StateVariableContol : AppAction
  {
    // static
    private static Common.DataItemDiscriptorList dataItemList;

    // config parameter
    public Common.ValidByte shortAction;
    /// <summary>
    /// Each press item holds either a state index from 0 to stateCount - 1, or 255.
    /// </summary>
    public Common.ValidByte longAction;
    public Common.ValidByte doubleAction;
    /// <summary>
    /// The property list shows this flag only when IsConditionConnected is true.
    /// </summary>
    public Common.ValidBool onlyInCondition;

    // Init
    public static void InitClass()
    {
      // Builds the descriptor list once. The three byte-list editors start empty and are refilled
      // on every call to FillDataItemDiscriptorList, because their choices depend on the linked
      // state variable.
      if (dataItemList == null)
      {
        // init parameter
        dataItemList = new Common.DataItemDiscriptorList();
        dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
        dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150));
        dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

        Common.DataItemDiscriptor discritporGroupSelect;

        discritporGroupSelect = new Common.DataItemDiscriptor("shortAction", "IDS_P_ShortAction", "IDS_C_Default", Common.TypeTranslation.ByList);
        discritporGroupSelect.DataItemEditor = new Common.DataItemEditor_ListToByte();
        dataItemList.AddItem(discritporGroupSelect);

        discritporGroupSelect = new Common.DataItemDiscriptor("longAction", "IDS_P_LongAction", "IDS_C_Default", Common.TypeTranslation.ByList);
        discritporGroupSelect.DataItemEditor = new Common.DataItemEditor_ListToByte();
        dataItemList.AddItem(discritporGroupSelect);

        discritporGroupSelect = new Common.DataItemDiscriptor("doubleAction", "IDS_P_DoubleAction", "IDS_C_Default", Common.TypeTranslation.ByList);
        discritporGroupSelect.DataItemEditor = new Common.DataItemEditor_ListToByte();
        dataItemList.AddItem(discritporGroupSelect);

        discritporGroupSelect = new Common.DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
        discritporGroupSelect.DataItemEditor = new Common.DataItemEditor_Bool();
        dataItemList.AddItem(discritporGroupSelect);
      }
    }

    // Construction / Destruction
    public AppAction_Button_StateVariableContol()
    {
      if (dataItemList == null)
      {
        InitClass();
      }

      // xml name and View name
      xmlName = "AppAction_Button_StateVariableContol";
      name = "IDS_N_ActionButtonStateVariableContol";

      // guid
      guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);

      // titel
      titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
      dataItems.Add(titel);

      // shortAction
      shortAction = new Common.ValidByte(dataItemList.GetDataItemByName("shortAction"), this);
      // By default a short press selects state 1, while long and double presses do nothing (255).
      shortAction.ValidWert = 1;
      dataItems.Add(shortAction);

      // longAction
      longAction = new Common.ValidByte(dataItemList.GetDataItemByName("longAction"), this);
      longAction.ValidWert = 255;
      dataItems.Add(longAction);

      // doubleAction
      doubleAction = new Common.ValidByte(dataItemList.GetDataItemByName("doubleAction"), this);
      doubleAction.ValidWert = 255;
      dataItems.Add(doubleAction);

      // onlyInCondition
      onlyInCondition = new Common.ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
      onlyInCondition.ValidWert = false;
      dataItems.Add(onlyInCondition);
    }

    // Required
    public override string TitelBase
    {
      get
      {
        return "ActButtonStateVariable";
      }
    }

    // Properties
    public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      // For each press, it clears the shared editor, adds 255 as "nothing", and then adds one
      // entry per state. For example, a count of 3 with labels "", "On", "" gives: nothing, State
      // 0, State 1 (On), State 2. onlyDefault is not checked, so the press entries appear in both
      // views.
      if ((deep <= deepMax) && (deep > 0))
      {
        // ShortAction
        Common.DataItemDiscriptor shortActionDataItem = dataItemList.GetDataItemByName("shortAction");
        if (shortActionDataItem != null)
        {
          Common.DataItemEditor_ListToByte editorShortAction = shortActionDataItem.DataItemEditor as Common.DataItemEditor_ListToByte;
          if (editorShortAction != null)
          {
            editorShortAction.Clear();
            editorShortAction.AddItem(255, Common.Resource.GetString("IDS_V_Nothing"));

            // The loop index stops below stateCount, which is at most 255, so it never reaches 255
            // and the "nothing" key stays unique. With no linked state variable the count is 0 and
            // only "nothing" is listed.
            byte stateCount = GetStateCount();
            for (byte i = 0; i < stateCount; i++)
            {
              string label = GetStateLabel(i);
              if(!string.IsNullOrEmpty(label))
              {
                editorShortAction.AddItem(i, "State " + i + " (" + label + ")");
              }
              else
              {
                editorShortAction.AddItem(i, "State " + i);
              }
            }
          }

          list.AddItem(shortActionDataItem);
        }

        // Long
        Common.DataItemDiscriptor longActionDataItem = dataItemList.GetDataItemByName("longAction");
        if (longActionDataItem != null)
        {
          Common.DataItemEditor_ListToByte editorLongAction = longActionDataItem.DataItemEditor as Common.DataItemEditor_ListToByte;
          if (editorLongAction != null)
          {
            editorLongAction.Clear();

            editorLongAction.AddItem(255, Common.Resource.GetString("IDS_V_Nothing"));

            // Same refill as for the short press, repeated for the long press editor.
            byte stateCount = GetStateCount();
            for (byte i = 0; i < stateCount; i++)
            {
              string label = GetStateLabel(i);
              if (!string.IsNullOrEmpty(label))
              {
                editorLongAction.AddItem(i, "State " + i + " (" + label + ")");
              }
              else
              {
                editorLongAction.AddItem(i, "State " + i);
              }
            }
          }

          list.AddItem(longActionDataItem);
        }

        // Double
        Common.DataItemDiscriptor doubleActionDataItem = dataItemList.GetDataItemByName("doubleAction");
        if (doubleActionDataItem != null)
        {
          Common.DataItemEditor_ListToByte editorDoubleAction = doubleActionDataItem.DataItemEditor as Common.DataItemEditor_ListToByte;
          if (editorDoubleAction != null)
          {
            editorDoubleAction.Clear();

            editorDoubleAction.AddItem(255, Common.Resource.GetString("IDS_V_Nothing"));

            // Same refill again, for the double press editor.
            byte stateCount = GetStateCount();
            for (byte i = 0; i < stateCount; i++)
            {
              string label = GetStateLabel(i);
              if (!string.IsNullOrEmpty(label))
              {
                editorDoubleAction.AddItem(i, "State " + i + " (" + label + ")");
              }
              else
              {
                editorDoubleAction.AddItem(i, "State " + i);
              }
            }
          }

          list.AddItem(doubleActionDataItem);
        }

        // only in condition if connected
        if (IsConditionConnected)
        {
          list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
        }
      }

      // call base class
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    // copy
    public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
    {
      // Create new Element
      AppAction_Button_StateVariableContol newAction = new AppAction_Button_StateVariableContol();

      // Change Guid
      Guid tempGuid = System.Guid.NewGuid();
      newAction.guid.ValidText = tempGuid.ToString();

      // Copy data items
      newAction.shortAction.ValidWert = shortAction.Wert;
      newAction.longAction.ValidWert = longAction.Wert;
      newAction.doubleAction.ValidWert = doubleAction.Wert;
      newAction.onlyInCondition.ValidWert = onlyInCondition.Wert;

      // Set Titel
      AppActionContainer actionContainer = null;
      AppApplication parentApplication = parSystem as AppApplication;
      if (parentApplication != null)
      {
        actionContainer = parentApplication.actionContainer;
      }
      else
      {
        actionContainer = ActionContainer; // get global parent
      }

      if (actionContainer != null)
      {
        if (parCopyExtension != null)
        {
          actionContainer.ChangeTitel(newAction, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
        }
        else
        {
          actionContainer.ChangeTitel(newAction, Titel.Text);
        }
      }

      // return new Element
      return newAction;
    }

    // check
    public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
    {
      // initializion
      bool result = true;

      // call base class
      if (!base.Check(parIncludeDevices, parError))
      {
        result = false;
      }

      // return result
      return result;
    }

    // generate bralatix
    public override string GenerateGetSignalEventListName()
    {
      // Names the event list "ev_" plus the cleaned title, and passes the whole string through
      // Cleanup once more.
      return Common.StringUtil.Cleanup("ev_"  + Common.StringUtil.Cleanup(titel.Text));
    }

    /// <summary>
    /// The declaration step only checks and enables press types on the connected buttons. It fails
    /// as soon as UpdateEnableButtonEventTypes finds an unsupported press, and emits no lines
    /// itself.
    /// </summary>
    public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
    {
      // update interface
      if (!UpdateEnableButtonEventTypes(error))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Emits two blank lines, a comment, then an EventList that reads the signal event into
    /// $global_&lt;cleaned title&gt; and translates it. It adds one If block per configured press,
    /// comparing against 1, 4 and 8, which the emitted comments name short, long and double press,
    /// and closes with EndList. For example, short = 2 with the other two at 255 gives a single "==
    /// 1" block that sets the variable to 2.
    /// </summary>
    public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
    {
      string gc_device_event_table_name = @"$global_" + Common.StringUtil.Cleanup(titel.Text);

      // The body is emitted at tab 2, and each If body two deeper, at 4.
      byte tab = 2;

      // add empty line
      bralatixData.AddBralatixSourceLine(0, "");

      // add empty line
      bralatixData.AddBralatixSourceLine(0, "");

      // add comment line
      bralatixData.AddBralatixSourceLine(0, "//Button Action: " + titel.Text);

      // add event part
      bralatixData.AddBralatixSourceLine(0, "EventList " + GenerateGetSignalEventListName());
      bralatixData.AddBralatixSourceLine(tab, "ReadSignalEvent( " + gc_device_event_table_name + " )");
      bralatixData.AddBralatixSourceLine(tab, "ButtonValueTranslation( $global_ControlDeviceEventTable[], " + gc_device_event_table_name + " )");

      if (shortAction.Wert != 255)
      {
        bralatixData.AddBralatixSourceLine(tab, "If( " + gc_device_event_table_name + " == 1 )     //only short press");
        // The helper's result is ignored. When no state variable is linked, the If block is
        // emitted with an empty body.
        GenerationHelperAddSetStateBralatix(bralatixData, error, (byte)(tab + 2), shortAction.Wert);
        bralatixData.AddBralatixSourceLine(tab, "EndIf");
      }

      if (longAction.Wert != 255)
      {
        bralatixData.AddBralatixSourceLine(tab, "If( " + gc_device_event_table_name + " == 4 )     //only long press");
        GenerationHelperAddSetStateBralatix(bralatixData, error, (byte)(tab + 2), longAction.Wert);
        bralatixData.AddBralatixSourceLine(tab, "EndIf");
      }

      if (doubleAction.Wert != 255)
      {
        bralatixData.AddBralatixSourceLine(tab, "If( " + gc_device_event_table_name + " == 8 )     //only double press");
        GenerationHelperAddSetStateBralatix(bralatixData, error, (byte)(tab + 2), doubleAction.Wert);
        bralatixData.AddBralatixSourceLine(tab, "EndIf");
      }

      // add end line
      bralatixData.AddBralatixSourceLine(0, "EndList");

      // go on
      return true;
    }

    /// <summary>
    /// Follows AppOutput_StateVariableControl to its AppInput_StateVariable user, then emits
    /// "&lt;variable&gt; = &lt;state&gt;" and, when that input has an event list, "ReStart(
    /// &lt;list&gt; )". It returns true even when it emits nothing.
    /// </summary>
    private bool GenerationHelperAddSetStateBralatix(Bralatix.BralatixData bralatixData, Common.ErrorContainer error, byte parTab, byte parStateValue)
    {
      AppOutput_StateVariableControl stateVariableOutput = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
      if (stateVariableOutput != null)
      {
        AppInput_StateVariable stateVariableInput = stateVariableOutput.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
        if (stateVariableInput != null)
        {
          // set variable
          string gc_variable_name = stateVariableInput.GenerateGetVariableName();
          bralatixData.AddBralatixSourceLine(parTab, gc_variable_name + " = " + parStateValue);

          // trigger input
          string gc_input_event_list_name = stateVariableInput.GenerateGetEventListName();
          if (gc_input_event_list_name != null)
          {
            bralatixData.AddBralatixSourceLine(parTab, "ReStart( " + gc_input_event_list_name + " )");
          }
        }
      }

      return true;
    }

    // private helper
    byte GetStateCount()
    {
      AppOutput_StateVariableControl stateVariableOutput = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
      if (stateVariableOutput != null)
      {
        AppInput_StateVariable stateVariableInput = stateVariableOutput.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
        if (stateVariableInput != null)
        {
          byte stateCount = stateVariableInput.stateCount.Wert;

          return stateCount;
        }
      }

      return 0;
    }

    /// <summary>
    /// Returns an empty string when the chain is missing, so callers list the entry as a plain
    /// "State i".
    /// </summary>
    string GetStateLabel(int parStateId)
    {
      AppOutput_StateVariableControl stateVariableOutput = GetElementByXmlName("AppOutput_StateVariableControl") as AppOutput_StateVariableControl;
      if (stateVariableOutput != null)
      {
        AppInput_StateVariable stateVariableInput = stateVariableOutput.UserGetElementByXmlName("AppInput_StateVariable") as AppInput_StateVariable;
        if (stateVariableInput != null)
        {
          return stateVariableInput.GetStateLabel(parStateId);
        }
      }

      return String.Empty;
    }

    /// <summary>
    /// For every activated AppInput_CouplerButton that uses this action, each configured press must
    /// be supported. A missing one records an error when parError is given and returns false at
    /// once, so inputs handled earlier may already have been changed. Enabled flags are only ever
    /// set to true here, and a press left at 255 leaves the input's flag as it was.
    /// </summary>
    public bool UpdateEnableButtonEventTypes(Common.ErrorContainer parError)
    {
      // get all input link
      for (int nr = 0; nr < UserCount; nr++)
      {
        AppInput_CouplerButton input = UserGetElement(nr) as AppInput_CouplerButton;
        if (input != null)
        {
          // check if activated
          if (input.activated.Wert)
          {
            // check if short supported
            if (shortAction.Wert != 255)
            {
              if (!input.shortPressSupported.Wert)
              {
                if (parError != null)
                {
                  parError.AddError(Common.Resource.GetString("IDS_E_ShortPushNotSupported"), "Short push not supported", this, GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                }

                return false;
              }

              // Turns on short-press events for this input, since the generated list tests for
              // them.
              input.shortPressEnabled.ValidWert = true;
            }

            if (longAction.Wert != 255)
            {
              if (!input.longPressSupported.Wert)
              {
                if (parError != null)
                {
                  parError.AddError(Common.Resource.GetString("IDS_E_LongPushNotSupported"), "Long push not supported", this, GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                }

                return false;
              }

              input.longPressEnabled.ValidWert = true;
            }

            if (doubleAction.Wert != 255)
            {
              if (!input.doublePressSupported.Wert)
              {
                if (parError != null)
                {
                  parError.AddError(Common.Resource.GetString("IDS_E_DoublePushNotSupported"), "Double push not supported", this, GetConnectedInputRegionsString(), GetConnectedInputString(-1));
                }

                return false;
              }

              input.doublePressEnabled.ValidWert = true;
            }
          }
        }
      }

      // go on
      return true;
    }
  }

  /// <summary>
  /// A switch action with a mode, on and off state values from 0 to 100, and a condition flag. The
  /// generation overrides shown here emit no lines.
  /// </summary>
  public class AppAction_Switch_StateVariableContol : AppAction
  {
    // static
    private static Common.DataItemDiscriptorList dataItemList;

    // config parameter
    public Common.ValidString switchMode;
    public Common.ValidInt16 stateValueOn;
    public Common.ValidInt16 stateValueOff;
    public Common.ValidBool onlyInCondition;

    // Init
    public static void InitClass()
    {
      if (dataItemList == null)
      {
        Common.DataItemDiscriptor discritporGroupSelect;
        Common.DataItemEditor_ListToString listEditor = null;

        // init parameter
        dataItemList = new Common.DataItemDiscriptorList();
        dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
        dataItemList.list.Add(new Common.DataItemDiscriptor("titel", 150));
        dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

        // Mode keys map to resource ids. The constructor default toggleMode must be one of these
        // keys.
        discritporGroupSelect = new Common.DataItemDiscriptor("switchMode", "IDS_P_SwitchMode", "IDS_C_Default", Common.TypeTranslation.ByList);
        listEditor = new Common.DataItemEditor_ListToString(true);
        discritporGroupSelect.DataItemEditor = listEditor;
        listEditor.AddItem("toggleMode", "IDS_V_ToggleMode");
        listEditor.AddItem("serialMode", "IDS_V_SerialMode");
        listEditor.AddItem("parallelMode", "IDS_V_ParallelMode");
        dataItemList.list.Add(discritporGroupSelect);

        // The descriptor names are capitalized (StateValueOn, StateValueOff), and the lookups in
        // the constructor and the property list must use that exact spelling.
        discritporGroupSelect = new Common.DataItemDiscriptor("StateValueOn", "IDS_P_StateValue", "IDS_C_SwitchOn", 75);
        discritporGroupSelect.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_0);
        dataItemList.list.Add(discritporGroupSelect);

        discritporGroupSelect = new Common.DataItemDiscriptor("StateValueOff", "IDS_P_StateValue", "IDS_C_SwitchOff", 75);
        discritporGroupSelect.DataItemEditor = new Common.DataItemEditor_Number(0, 100, Common.DataItemEditor_Number.TypeResolution.Decimals_0);
        dataItemList.list.Add(discritporGroupSelect);

        discritporGroupSelect = new Common.DataItemDiscriptor("onlyInCondition", "IDS_OnlyInCondition", "IDS_C_Extended", 75);
        discritporGroupSelect.DataItemEditor = new Common.DataItemEditor_Bool();
        dataItemList.list.Add(discritporGroupSelect);
      }
    }

    // Construction / Destruction
    public AppAction_Switch_StateVariableContol()
    {
      if (dataItemList == null)
      {
        InitClass();
      }

      // xml name and View name
      xmlName = "AppAction_Switch_StateVariableContol";
      name = "IDS_N_ActionSwitchStateVariableContol";

      // guid
      guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
      dataItems.Add(guid);

      // titel
      titel = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);
      dataItems.Add(titel);

      // switchMode
      switchMode = new Common.ValidString(dataItemList.GetDataItemByName("switchMode"), this);
      // Defaults: toggle mode, on state 1, off state 0.
      switchMode.ValidText = "toggleMode";
      dataItems.Add(switchMode);

      // stateValue On
      stateValueOn = new Common.ValidInt16(dataItemList.GetDataItemByName("StateValueOn"), this);
      stateValueOn.ValidWert = 1;
      dataItems.Add(stateValueOn);

      // stateValue Off
      stateValueOff = new Common.ValidInt16(dataItemList.GetDataItemByName("StateValueOff"), this);
      stateValueOff.ValidWert = 0;
      dataItems.Add(stateValueOff);

      // onlyInCondition
      onlyInCondition = new Common.ValidBool(dataItemList.GetDataItemByName("onlyInCondition"), this);
      onlyInCondition.ValidWert = false;
      dataItems.Add(onlyInCondition);
    }

    // Required
    public override string TitelBase
    {
      get
      {
        return "ActSwitchStateVariable";
      }
    }

    // Properties
    public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      // Adds the other-action descriptor from the base helper when it returns one, adds switchMode
      // only when more than one input is connected, always adds both state values, and adds the
      // condition flag only when a condition is connected.
      if ((deep <= deepMax) && (deep > 0))
      {
        Common.DataItemDiscriptor discriptorOtherAction = GetDataItemDescriptorOtherActionConnection(dataItemList);
        if (discriptorOtherAction != null)
        {
          list.AddItem(discriptorOtherAction);
        }

        // display only if >1
        if (InputCount > 1)
        {
          list.AddItem(dataItemList.GetDataItemByName("switchMode"));
        }

        list.AddItem(dataItemList.GetDataItemByName("StateValueOn"));
        list.AddItem(dataItemList.GetDataItemByName("StateValueOff"));

        // only in condition if connected
        if (IsConditionConnected)
        {
          list.AddItem(dataItemList.GetDataItemByName("onlyInCondition"));
        }
      }

      // call base class
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    // copy
    public override Common.Element MakeClone(string parCopyExtension, Common.Element parSystem)
    {
      // Create new Element
      AppAction_Switch_StateVariableContol newAction = new AppAction_Switch_StateVariableContol();

      // Change Guid
      Guid tempGuid = System.Guid.NewGuid();
      // The clone gets a fresh GUID and copies the mode, both state values and the condition flag.
      // Its title is taken unchanged, or built from this title and the copy extension.
      newAction.guid.ValidText = tempGuid.ToString();

      // Copy data items
      newAction.switchMode.SetValidString = switchMode;
      // The state values and the condition flag are copied through their SetValid* setters, which
      // take the source items.
      newAction.stateValueOn.SetValidInt16 = stateValueOn;
      newAction.stateValueOff.SetValidInt16 = stateValueOff;
      newAction.onlyInCondition.SetValidBool = onlyInCondition;

      // Set Titel
      AppActionContainer actionContainer = null;
      AppApplication parentApplication = parSystem as AppApplication;
      if (parentApplication != null)
      {
        actionContainer = parentApplication.actionContainer;
      }
      else
      {
        // Falls back to this element's own action container when parSystem is not an application.
        actionContainer = ActionContainer; // get global parent
      }

      if (actionContainer != null)
      {
        if (parCopyExtension != null)
        {
          actionContainer.ChangeTitel(newAction, Common.StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
        }
        else
        {
          actionContainer.ChangeTitel(newAction, Titel.Text);
        }
      }

      // return new Element
      return newAction;
    }

    // check
    public override bool Check(bool parIncludeDevices, Common.ErrorContainer parError)
    {
      // initializion
      bool result = true;

      // call base class
      if (!base.Check(parIncludeDevices, parError))
      {
        // Only the base check applies, and the result mirrors it.
        result = false;
      }

      // return result
      return result;
    }

    // generate bralatix
    public override bool GenerateAddInitBralatix_Declaration(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
    {
      // no variable needed
      return true;
    }

    /// <summary>
    /// The function step adds nothing and succeeds.
    /// </summary>
    public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
    {
      return true;
    }

    public override string GenerateGetSignalEventListName()
    {
      // Unlike the button action, the title is cleaned once, together with the "ev_" prefix.
      return Common.StringUtil.Cleanup("ev_" + titel.Text);
    }

    public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
    {
      // Succeeds without emitting an event list.
      return true;
    }

    //---------------------------------------------------
  }
}
