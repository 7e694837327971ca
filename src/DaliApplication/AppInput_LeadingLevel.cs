/*
 * Models a leading level input tied to one master BL gear. The gear is kept as a child element of
 * the input, not in a field. MasterGear reads that child, and its setter replaces any existing
 * ones and adds the new gear with a message filter restricted to title changes. A title change
 * from the master raises a toString change, so the displayed "title (gear title)" stays current. A
 * dialog button lets the user choose a gear once some output passes CheckCanGearBeUsed. Check
 * applies those same rules and also rejects virtual gear.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DaliApplication;
using DaliApplication.Forms;
using DaliControlGear;
using Bralatix;

namespace DaliApplication
{
	public class AppInput_LeadingLevel : AppInput
	{
		static DataItemDiscriptorList dataItemList = null;
		public static XmlNameFilter connectXmlNameFilter = null;
		/// <summary>
		/// Created on the first set of MasterGear and reused afterwards. It holds only "titel".
		/// </summary>
		private StringContainer messageFilter = null;

		[Browsable(false)]
		public override XmlNameFilter ConnectXmlNameFilter
		{
			get
			{ return connectXmlNameFilter; }
		}


		public AppOutput_BLGear MasterGear
		{
			get
			{
				return GetElementByXmlName("AppOutput_BLGear") as AppOutput_BLGear;
			}
			set
			{
				// Setting the current gear again does nothing. Otherwise every BL gear child is
				// deleted one at a time, since the getter returns only one, and then the new gear
				// is added.
				if (value != MasterGear)
				{
					while (true)
					{
						AppOutput_BLGear seGear = MasterGear;
						if (seGear == null)
						{
							break;
						}
						Delete(seGear);
					}
					if (messageFilter == null)
					{
						messageFilter = new StringContainer();
						messageFilter.Add("titel");
					}
					Add(value, TypeMessageFilter.OnlyChangeMessageFilterPositiv, messageFilter);
				}
			}
		}

		public override ValidString TitelFull
		{
			get
			{
				// Built fresh on every read. For example, title Corridor with gear Lamp 3 gives
				// "Corridor (Lamp 3)".
				ValidString resTitel = new ValidString();
				AppOutput_BLGear seGear = MasterGear;
				if (seGear == null)
				{
					resTitel.ValidText = Titel.Text;
				}
				else
				{
					resTitel.ValidText = Titel.Text + " (" + seGear.Titel.Text + ")";
				}
				return resTitel;
			}
		}

		public static void InitClass()
		{
			if (dataItemList == null)
			{
				dataItemList = new DataItemDiscriptorList();
				AppInput.InitClassDefault(dataItemList);

				DataItemDiscriptor discriptor;
				discriptor = new DataItemDiscriptor("masterGear", "IDS_P_MasterGear", "IDS_C_Default", true);
				dataItemList.list.Add(discriptor);
			}

			if (connectXmlNameFilter == null)
			{
				connectXmlNameFilter = new XmlNameFilter();
				connectXmlNameFilter.Add("AppAction_LeadingLevelIntern_LightList");
				connectXmlNameFilter.Add("AppAction_LeadingLevel_Condition");
				connectXmlNameFilter.Add("AppAction_LeadingLevel_Relay");
			}
		}

		public AppInput_LeadingLevel()
			: base()
		{
			if (dataItemList == null)
			{
				InitClass();
			}

			xmlName = "AppInput_LeadingLevel";
			name = "IDS_L_LeadingLevel";
            base.InitDefault(dataItemList, true, false);
		}

		public override string TitelBase
		{
			get
			{
				return Resource.GetString("IDS_T_LeadingLevel");
			}
		}

		/// <summary>
		/// A title change from the master gear is answered with a toString change and is not passed
		/// to the base. Every other message goes to the base.
		/// </summary>
		public override void SendMessage(ChangeMessage message)
		{
			// Die Titel der Childs aendern dann dieses Element
			if (message.source != this)
			{
				if (message.type == TypeMessage.ChangeValue && message.name == "titel")
				{
					if (message.source != null)
					{
						if (message.source == MasterGear)
						{
							SendChangeMessage("toString");
							return;
						}
					}
				}
			}
			base.SendMessage(message);
		}
		#region Handle Classes

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (deep <= deepMax)
			{
				if (deep > 0)				
				{
					if (onlyDefault)
					{
						list.AddItem(dataItemList.GetDataItemByName("titel"));
						list.AddItem(dataItemList.GetDataItemByName("masterGear"));
					}
					else
					{
						list.AddList(dataItemList);
					}
				}

				base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
			}
		}

		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			if (discriptor == null)
			{
				return null;
			}

			if (discriptor.Name == "masterGear")
			{
				AppOutput_BLGear seMasterGear = MasterGear;
				if (seMasterGear != null)
				{
					return seMasterGear.Titel.ToStringObject();
				}
				else
				{
					return new StringObject(Resource.GetString("IDS_I_NoBallastSelected"));
				}
			}
			else
			{
				return base.GetDataItemStringObject(discriptor);
			}
		}
		#endregion

		public override string ToString()
		{
			AppOutput_BLGear seGear = MasterGear;
			if (seGear == null)
			{
				return Titel.Text;
			}
			return Titel.Text + " (" + seGear.Titel.Text + ")";
		}

		/// <summary>
		/// Passes the message to direct children that are not outputs, so the master gear does not
		/// receive it through this path. Nothing happens when container is null.
		/// </summary>
		public override void ChangeMessageInformContainerItems(ChangeMessage message)
		{
			// Den Titel ausgeben an direkt Childitems
			if (container != null)
			{
				Element seElement;
				for (int i = 0; i < Count; i++)
				{
					seElement = GetElement(i);
					if (seElement != null)
					{
						if (!(seElement is AppOutput))
						{
							seElement.ChangeMessageInformContainerItems(message);
						}
					}
				}
			}
		}
		#region Copy

		/// <summary>
		/// The clone gets a new guid. When a copy extension is given, it also gets a copy title set
		/// through the target application's input container, or through this element's container if
		/// parSystem is not an application. This method copies neither the master gear nor child
		/// actions.
		/// </summary>
		public override Element MakeClone(String parCopyExtension, Element parSystem)
		{
			AppInput_LeadingLevel newClone = new AppInput_LeadingLevel();
			Guid seGuid = Guid.NewGuid();
			newClone.guid.ValidText = seGuid.ToString();
			if (parCopyExtension != null)
			{
				AppInputContainer seInputContainer = null;
				AppApplication seAppSystem = parSystem as AppApplication;
				if (seAppSystem != null)
				{
					seInputContainer = seAppSystem.inputContainer;
				}
				else
				{
					seInputContainer = this.InputContainer;
				}
				if (seInputContainer != null)
				{
					seInputContainer.ChangeTitel(newClone, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
				}
			}
			return newClone;
		}
		#endregion

		#region Buttons/Dialogs

		public override ButtonParameterContainer GetButtonParameterContainer()
		{
			ButtonParameterContainer resBpc = base.GetButtonParameterContainer();
			// Any exception while adding the button is swallowed, and the container built so far
			// is returned.
			try
			{
				if (resBpc == null)
				{
					resBpc = new ButtonParameterContainer();
				}
				string seConfigString = Resource.GetString("IDS_L_SelectMasterGear");
				Image seConfigImage = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
				resBpc.Add(seConfigString, seConfigImage, new EventHandler(DlgButtonSetGear));
			}
			catch
			{
			}
			return resBpc;
		}

		public virtual void DlgButtonSetGear(Object sender, EventArgs e)
		{
			// The dialog opens only if some output gear passes CheckCanGearBeUsed. An exception
			// during the scan leaves this false, which shows the no-suitable-gear message.
			Boolean seCanHandle = false;
			try
			{
				AppApplication seAppApplication = this.Application;
				AppOutput_BLGear seBLGear;
				for (int i = 0; i < seAppApplication.outputContainer.Count; i++)
				{
					seBLGear = seAppApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
					if (CheckCanGearBeUsed(seBLGear, null))
					{
						seCanHandle = true;
						break;
					}
				}
			}
			catch
			{
			}
			if (seCanHandle)
			{
				SelectMasterGearForm seForm = new SelectMasterGearForm();
				seForm.SetData(Application, this, MasterGear);
				if (seForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// On OK the chosen gear replaces the master, and titelFull is reported as
					// changed.
					MasterGear = seForm.SelectGear;
					SendChangeMessage("titelFull");
				}
			}
			else
			{
				MessageBox.Show(Resource.GetString("IDS_I_NoSuitableGear"));
			}
		}
		#endregion

		#region Check, Generate BRALATIX

		/// <summary>
		/// A missing gear is reported alone. Otherwise both the usage rules and the virtual check
		/// run, so both errors can appear together.
		/// </summary>
		public override Boolean Check(ErrorContainer parError)
		{
			AppOutput_BLGear seGear = MasterGear;
			if (seGear == null)
			{
				if (parError != null)
				{
					parError.AddError(Resource.GetString("IDS_E_NoDeviceSelected"), "No gear selected", this, GetConnectedRegionsString(false), Titel.Text);
				}
				return false;
			}
			Boolean seCheckOk = CheckCanGearBeUsed(seGear, parError);
			if (seGear.IsVirtual)
			{
				if (parError != null)
				{
					parError.AddError(Resource.GetString("IDS_E_GearIsVirtual"), "Gear is virtual", this, GetConnectedRegionsString(false), Titel.Text);
				}
				seCheckOk = false;
			}
			return seCheckOk;
		}

		/// <summary>
		/// A null gear fails without an error entry. The other checks reject, each with an error
		/// when parError is given: a gear where UserGetElementByXmlName finds an
		/// AppInput_LeadingLevel (unless it is this input's master), a gear in a mired or RGB mix
		/// group, and a gear that a non-condition action of this input already drives as output.
		/// </summary>
		public Boolean CheckCanGearBeUsed(AppOutput_BLGear parGear, ErrorContainer parError)
		{
			if (parGear == null)
			{
				return false;
			}
			if (parGear.UserGetElementByXmlName("AppInput_LeadingLevel") != null && MasterGear != parGear)
			{
				if (parError != null)
				{
					parError.AddError(Resource.GetString("IDS_E_DeviceAlreadyUsed"), "Gear already used", this, GetConnectedRegionsString(false), Titel.Text);
				}
				return false;
			}
			if (parGear.UserGetElementByXmlName("AppOutput_BLGroupMiredMix") != null
				|| parGear.UserGetElementByXmlName("AppOutput_BLGroupRgbMix") != null)
			{
				if (parError != null)
				{
					parError.AddError(Resource.GetString("IDS_E_DeviceAlreadyUsedInColor"), "Gear already used in mix light", this, GetConnectedRegionsString(false), Titel.Text);
				}
				return false;
			}
			Element seElement;
			AppAction seAppAction;
			for (int i = 0; i < Count; i++)
			{
				seElement = GetElement(i);
				seAppAction = seElement as AppAction;
				if (seAppAction != null)
				{
					// Condition actions are skipped, so the master gear may also appear there.
					if (seAppAction.XmlName != "AppAction_LeadingLevel_Condition") 
					{ 
						// Bedingung kann rein
						if (seAppAction.IsOutputConnected(parGear))
						{
							if (parError != null)
							{
								parError.AddError(Resource.GetString("IDS_E_DeviceAlreadyConnectedAsOutput"), "With gear already connected as output", this, GetConnectedRegionsString(false), Titel.Text);
							}
							return false;
						}
					}
				}
			}
			return true;
		}

		#endregion
	}

}
