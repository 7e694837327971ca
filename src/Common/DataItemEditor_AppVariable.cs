/*
 * Edits a link to a sequencer logic variable, chosen by name from an
 * AppSequencerLogicVariableContainer. If no variable has that name, it creates one. The container
 * comes from the constructor or from ListUpdate(container); until one is set, the list is empty
 * and SetDataItem fails. Input text is first cleaned with StringUtil.Cleanup, and both the check
 * and the set reject text that is empty after cleaning.
 */
using System;
using DaliApplication;
using DaliCommunication;

namespace Common
{
	public class DataItemEditor_AppVariable : DataItemEditor_Base
	{
		public override TypeDataItemEditor Type
		{
			get { return TypeDataItemEditor.AppVariable; }
		}

		//--------------------------------------------------------------------------------
		public DataItemEditor_AppVariable(AppSequencerLogicVariableContainer parVariableContainer, Boolean parFlagSendBroadcastMessageWithSelectionChange)
		{
			variableContainer = parVariableContainer;
			flagSendBroadcastMessageWithSelectionChange = parFlagSendBroadcastMessageWithSelectionChange;
		}

		//--------------------------------------------------------------------------------
		public DataItemEditor_AppVariable()
		{
		}

		//--------------------------------------------------------------------------------
		public override StringObject ToStringObject(ValueRange parValueRange)
		{
			if (parValueRange != null)
			{
				if (parValueRange.State == ValueRange.TypeValueRangeState.Range)
					return new StringObject("??", true);
				if (parValueRange.State == ValueRange.TypeValueRangeState.Value)
					return new StringObject(parValueRange.text, true);
			}
			return null;
		}

		//--------------------------------------------------------------------------------
		public override StringObject ToStringObject(ValidBase parValidBase)
		{
			ValidElement validElement = parValidBase as ValidElement;
			if (validElement != null)
			{
					// The display text is the linked element's title, marked valid or not
					// according to parValidBase.
					return new StringObject(validElement.TitelText, parValidBase.Valid);
			}
			return null;
		}

		// ItemEditor_Base
		//--------------------------------------------------------------------------------
		public void ListUpdate(AppSequencerLogicVariableContainer parVariableContainer)
		{
			// Replaces the container that ListCount, ListGetItem and SetDataItem read. The
			// parameterless override below does nothing, because the container is read live on
			// each call.
			variableContainer = parVariableContainer;
		}
		//--------------------------------------------------------------------------------
		public override void ListUpdate()
		{
		}
		//--------------------------------------------------------------------------------
		public override Int32 ListCount()
		{
			if (variableContainer != null)
				return variableContainer.Count;
			return 0;
		}

		//--------------------------------------------------------------------------------
		public override String ListGetItem(Int32 parIndex)
		{
			if (variableContainer != null)
			{
				Element element = variableContainer.GetElement(parIndex);
				if ((element != null) && element.Titel.Valid)
					return element.Titel.Text;
			}
			return String.Empty;
		}

		//--------------------------------------------------------------------------------
		public override Boolean CheckDataItem(ref String parValueString, ref String parError)
		{
			// Only emptiness is checked, not whether a variable of that name exists, since
			// SetDataItem creates a missing one.
			parValueString = StringUtil.Cleanup(parValueString);
			if (!String.IsNullOrEmpty(parValueString))
				return true;
			return false;
		}

		//--------------------------------------------------------------------------------
		public override Boolean SetDataItem(ref String parValueString, ref String parError, ValidBase parValidBase)
		{
			ValidElement validElement = parValidBase as ValidElement;
			parValueString = StringUtil.Cleanup(parValueString);
			if (!String.IsNullOrEmpty(parValueString) && (variableContainer != null))
			{
				for (Int32 i = 0; i < variableContainer.Count; i++)
				{
					Element element = variableContainer.GetElement(i);
					// Matching ignores case, and a match rewrites the text to the stored spelling,
					// so "Counter" typed as "counter" links the existing variable.
					if ((element != null) && (String.Compare(element.Titel.Text, parValueString, true) == 0))
					{
						parValueString = element.Titel.Text;
						validElement.ValidLinkElement = element;
						return true;
					}
				}

				AppSequencerLogicVariable gotoVariableNew = new AppSequencerLogicVariable();
				// No name matched. The container supplies a new element for the type name
				// "AppSequencerLogicVariable", which gets the cleaned text as its title and
				// becomes the link.
				gotoVariableNew = variableContainer.GetContainerElement("AppSequencerLogicVariable", false, true) as AppSequencerLogicVariable;
				gotoVariableNew.Titel.ValidText = parValueString;
				validElement.ValidLinkElement = gotoVariableNew;
				return true;
			}
			// Empty text after cleaning, or no container, leaves the link unchanged and returns
			// false.
			return false;
		}

		//--------------------------------------------------------------------------------
		private AppSequencerLogicVariableContainer variableContainer = null;
		private Boolean flagSendBroadcastMessageWithSelectionChange = false;
	}
}
