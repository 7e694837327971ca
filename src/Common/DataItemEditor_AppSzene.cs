/*
 * Edits a link to a scene by its title. The user picks a scene from an AppScenesTitelList scoped
 * to one selected element, or types a new title, which creates a scene. The constructor only binds
 * the element and subscribes to the list's change messages; ListUpdate must run to fill the list
 * before ListCount and ListGetItem return anything. When the list reports an added or removed
 * scene or a changed title, the selected element is told to update. The flagUpdateList guard mutes
 * that reaction while the editor refills the list itself.
 */
using System;
using DaliApplication;
using DaliCommunication;

namespace Common
{
	public class DataItemEditor_AppSzene : DataItemEditor_Base
	{
		public override TypeDataItemEditor Type
		{
			get { return TypeDataItemEditor.AppSzene; }
		}

		//--------------------------------------------------------------------------------
		public DataItemEditor_AppSzene(Element parElement, Boolean parFlagSendBroadcastMessageWithSelectionChange)
		{
			selectElement = parElement;
			this.flagSendBroadcastMessageWithSelectionChange = parFlagSendBroadcastMessageWithSelectionChange;
			scenesTitelList = new AppScenesTitelList("Editor");
			scenesTitelList.SetSelectElement(parElement);
			scenesTitelList.AddDirectMessageListener(DlgScenesTitelListChangeMessage, TypeMessageFilter.All, null);
		}

		//--------------------------------------------------------------------------------
		public override StringObject ToStringObject(ValueRange parValueRange)
		{
			if (parValueRange != null)
			{
				// A Range state means the edited items hold differing values, shown as "??". A
				// Value state shows its text, and any other state or null yields null.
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
				return new StringObject(validElement.TitelText, parValidBase.Valid);
			}
			return null;
		}

		// ItemEditor_Base
		//--------------------------------------------------------------------------------
		public override void ListUpdate()
		{
			// Change messages raised while Fill runs are ignored by
			// DlgScenesTitelListChangeMessage, because the flag is set until Fill returns.
			flagUpdateList = true;
			scenesTitelList.Fill();
			flagUpdateList = false;
		}

		//--------------------------------------------------------------------------------
		public override Int32 ListCount()
		{
			if (scenesTitelList != null)
				return scenesTitelList.Count;
			return 0;
		}

		//--------------------------------------------------------------------------------
		public override String ListGetItem(Int32 parIndex)
		{
			if (scenesTitelList != null)
			{
				Element element = scenesTitelList.GetElement(parIndex);
				if ((element != null) && element.Titel.Valid)
					return element.Titel.Text;
			}
			return String.Empty;
		}

		//--------------------------------------------------------------------------------
		public override Boolean CheckDataItem(ref String parValueString, ref String parError)
		{
			// Matching ignores case, and a match rewrites the input to the stored spelling; for
			// example, "kitchen" becomes "Kitchen" when that scene exists.
			if ((scenesTitelList != null) && (selectElement != null))
			{
				for (Int32 i = 0; i < scenesTitelList.Count; i++)
				{
					DeviceTitel scene = scenesTitelList.GetElement(i) as DeviceTitel;
					if ((scene != null) && scene.Titel.Valid)
					{
						if (String.Compare(scene.Titel.Text, parValueString, true) == 0)
						{
							parValueString = scene.Titel.Text;
							return true;
						}
					}
				}
				// Non-empty text with no matching scene still passes, because SetDataItem creates
				// a scene for it. The method returns false only for empty text or a missing list
				// or element.
				if (!String.IsNullOrEmpty(parValueString))
					return true;
			}
			return false;
		}

		//--------------------------------------------------------------------------------
		public override Boolean SetDataItem(ref String parValueString, ref String parError, ValidBase parValidBase)
		{
			DeviceTitel sceneToSend = null;
			ValidElement validElementSzene = parValidBase as ValidElement;
			if (validElementSzene != null)
			{
				if ((scenesTitelList != null) && (selectElement != null))
				{
					for (Int32 i = 0; i < scenesTitelList.Count; i++)
					{
						sceneToSend = scenesTitelList.GetElement(i) as DeviceTitel;
						// The first scene whose valid title matches, ignoring case, becomes the
						// link target.
						if ((sceneToSend != null) && sceneToSend.Titel.Valid)
						{
							if (String.Compare(sceneToSend.Titel.Text, parValueString, true) == 0)
							{
								validElementSzene.ValidLinkElement = sceneToSend;
								if (flagSendBroadcastMessageWithSelectionChange)
									BroadcastMessageCenter.Send(this, "selectScene", scenesTitelList.PropApplication, sceneToSend, selectElement, null);
								return true;
							}
						}
					}
				}
				if (!String.IsNullOrEmpty(parValueString))
				{
					// No title matched, so a new scene is made under the selected element with the
					// typed text as its title.
					sceneToSend = scenesTitelList.MakeNewScene(selectElement, parValueString);

					// The list is refilled so the new scene appears in it, with the guard set so
					// this refill does not trigger an element update.
					flagUpdateList = true;
					scenesTitelList.Fill();
					flagUpdateList = false;

					validElementSzene.ValidLinkElement = sceneToSend;
					// On this new-scene path the broadcast is sent whatever the constructor flag
					// says.
					BroadcastMessageCenter.Send(this, "selectScene", scenesTitelList.PropApplication, sceneToSend, selectElement, null);
					return true;
				}
			}
			return false;
		}

		//--------------------------------------------------------------------------------
		public void DlgScenesTitelListChangeMessage(ChangeMessage message)
		{
			if (!flagUpdateList && (message != null))
			{
				// Only added or removed elements, or a change to the "titel" value, are passed on;
				// other change messages are dropped.
				if ((message.type == TypeMessage.AddElement) ||
					(message.type == TypeMessage.RemoveElement) ||
					((message.type == TypeMessage.ChangeValue) && (message.name == "titel")))
				{
					if (selectElement != null)
						selectElement.SendChangeMessageUpdate();
				}
			}
		}

		//--------------------------------------------------------------------------------
		private Element selectElement = null;
		private AppScenesTitelList scenesTitelList = null;
		private Boolean flagSendBroadcastMessageWithSelectionChange = false;

		/// <summary>
		/// Set only around the editor's own Fill calls.
		/// </summary>
		private Boolean flagUpdateList = false;
	}
}
