/*
 * Provides a Windows Forms panel for checking DALI control gear. SetSelection turns a chosen gear,
 * group, colour mix, action or mapping into a flat list of real gear and binds the panel to that
 * element's DALI unit. SetDaliUnit finds or creates the unit's shared ControlGearSearch and
 * ChangeManager by XML name and subscribes to its change messages. The Show button highlights the
 * collected gear and enters a select mode that later selections keep refreshing. The All buttons
 * send fade time and level changes to every gear of the unit through the change manager, and GoOn
 * is visible only while the change manager reports revertPossible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using Common;

namespace DaliApplication.Controls
{
	/// <summary>
	/// Panel whose state is set from outside through SetSelection, SetDaliUnit and SetControlGear,
	/// and changed by its own button handlers.
	/// </summary>
	public class AppDeviceCheckControl_Gear : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button btn_Select;
        private System.Windows.Forms.Button btn_AllOn;
        private System.Windows.Forms.Button btn_AllOff;
        private System.Windows.Forms.Button btn_GoOn;
        private System.Windows.Forms.Button btn_AllMax;
		private System.Windows.Forms.Button btn_AllMin;
		private Common.Controls.TextBoxControl text_SelectGear;
		private Common.Controls.LabelControl Label_Select;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Unit the panel works on; it is only replaced through SetDaliUnit, which compares it with
		/// the new value before rebinding.
		/// </summary>
		DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
        /// <summary>
        /// Search object shared through the unit under the XML name "ControlGearSearch"; null
        /// whenever daliUnit is null.
        /// </summary>
        DaliControlGear.ControlGearSearch controlGearSearch = null;
		/// <summary>
		/// Created on the first unit change and reused afterwards, so one listener is reconnected
		/// rather than a new one per unit.
		/// </summary>
		public MessageListenerHelper messageListenerInputs;
		/// <summary>
		/// Real gear collected by the last SetSelection; it is cleared only in branches that
		/// recognise the element, so an unmatched element leaves the previous list in place.
		/// </summary>
		Common.ElementContainer gearList = new Common.ElementContainer();
        /// <summary>
        /// Becomes true after Show succeeds; while true, SetSelection and SetControlGear forward
        /// their gear to the search object. GoOn and clearing the unit set it back to false.
        /// </summary>
        bool modeSelectGear = false;
		DaliControlGear.ControlGear selectGear = null;

		public AppDeviceCheckControl_Gear()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each branch sets the caption and text box, rebuilds gearList and picks the unit from the
		/// element's application; a branch is taken only if that application is not null.
		/// </summary>
		public void SetSelection(Common.Element element)
		{
			// This local hides the field; if no branch matches it stays null, and
			// SetDaliUnit(null) below unbinds the panel and drops the search object.
			DaliCommunication.DaliUnit_BaseExtended daliUnit = null;


			if (element  is AppOutput_BLGear && ((AppOutput_BLGear)element).Application != null)
			{
				Label_Select.Text = "Gear";
				text_SelectGear.Text = element.Titel.Text;
				gearList.Clear();
				CollectGearFromOutput((AppOutput)element);
				daliUnit = ((AppOutput_BLGear)element).Application.DaliUnit;
			}
			else if (element is AppOutput_BLGroup && ((AppOutput_BLGroup)element).Application != null)
			{
				Label_Select.Text = "Group";
				text_SelectGear.Text = element.Titel.Text;
				gearList.Clear();
				CollectGearFromOutput((AppOutput_BLGroup)element);
				daliUnit = ((AppOutput_BLGroup)element).Application.DaliUnit;
			}
			else if (element is AppOutput_MiredMix && ((AppOutput_MiredMix)element).Application != null)
			{
				Label_Select.Text = Resource.GetString("IDS_T_BallastColourMix");
				text_SelectGear.Text = element.Titel.Text;
				gearList.Clear();
				CollectGearFromOutput((AppOutput_MiredMix)element);
				daliUnit = ((AppOutput_MiredMix)element).Application.DaliUnit;
			}
            else if (element is AppAction && ((AppAction)element).Application != null)
            {
                AppAction appAction = (AppAction)element;
                Label_Select.Text = appAction.Name;
                text_SelectGear.Text = element.Titel.Text;
                gearList.Clear();
                for (int outputCount = 0; outputCount < appAction.Count; outputCount++)
                {
                    AppOutput appOutput = appAction.GetElement(outputCount) as AppOutput;
                    if (appOutput != null)
                    {
                        CollectGearFromOutput(appOutput);
                    }
                }
                daliUnit = ((AppAction)element).Application.DaliUnit;
            }
			else if (element is AppActionMapping && ((AppActionMapping)element).PropApplication != null)
			{
				AppActionMapping appActionMapping = (AppActionMapping)element;
				Label_Select.Text = appActionMapping.Name;
				text_SelectGear.Text = element.Titel.Text;
				gearList.Clear();
				// GetOutput is called with rising indexes until it returns null, so the first
				// missing output ends the scan and later outputs are not collected.
				for (int outputCount = 0; ; outputCount++)
				{
					AppOutput appOutput = appActionMapping.GetOutput(outputCount);
					if (appOutput == null) break;
					CollectGearFromOutput(appOutput);
				}
				daliUnit = appActionMapping.PropApplication.DaliUnit;
			}
			else if (element is AppActionMappingDesignOutput && ((AppActionMappingDesignOutput)element).PropApplication != null)
			{
				AppActionMappingDesignOutput appActionMapping = (AppActionMappingDesignOutput)element;
				Label_Select.Text = appActionMapping.Name;
				text_SelectGear.Text = element.Titel.Text;
				gearList.Clear();
				// Here the count is known up front, so a null output is skipped and the scan goes
				// on.
				for (int outputCount = 0; outputCount < appActionMapping.GetOutputCount(); outputCount++)
				{
					AppOutput appOutput = appActionMapping.GetOutput(outputCount);
					if (appOutput != null)
					{
						CollectGearFromOutput(appOutput);
					}
				}
				daliUnit = appActionMapping.PropApplication.DaliUnit;
			}

            SetDaliUnit(daliUnit);
            // In select mode the new list is highlighted at once, so the display follows the
            // selection without another click on Show.
            if (daliUnit != null && modeSelectGear)
            {
                controlGearSearch.SelectGearList(gearList, true, null, true);
            }
        }

		/// <summary>
		/// Adds the RealControlGear of a single gear, of each gear in a group, or of each gear in
		/// both sub-groups of a colour mix; members without a real gear and other output types add
		/// nothing.
		/// </summary>
		void CollectGearFromOutput(AppOutput appOutput)
		{
			AppOutput_BLGear gear = null;
			AppOutput_BLGroup group = null;
			AppOutput_MiredMix mix = null;

			gear = appOutput as AppOutput_BLGear;
			if (gear != null)
			{
				if (gear.RealControlGear != null)
				{
					gearList.Add(gear.RealControlGear);
				}
			}
			else
			{
				group = appOutput as AppOutput_BLGroup;
				if (group != null)
				{
					// Only direct members that are gear are taken; nested groups or other element
					// types in the group are ignored.
					for (int counter = 0; counter < group.Count; counter++)
					{
						gear = group.GetElement(counter) as AppOutput_BLGear;
						if (gear != null && gear.RealControlGear != null)
						{
							gearList.Add(gear.RealControlGear);
						}
					}
				}
				else
				{
					mix = appOutput as AppOutput_MiredMix;
					if (mix != null)
					{
						AppOutput_BLGroupMiredMix group2 = null;

						// Both sub-groups are read one after the other, so gear present in both is
						// added twice to the list.
						group2 = mix.GroupWarm;
						if (group2 != null)
						{
							for (int counter = 0; counter < group2.Count; counter++)
							{
								gear = group2.GetElement(counter) as AppOutput_BLGear;
								if (gear != null && gear.RealControlGear != null)
								{
									gearList.Add(gear.RealControlGear);
								}
							}
						}
						group2 = mix.GroupCould;
						if (group2 != null)
						{
							for (int counter = 0; counter < group2.Count; counter++)
							{
								gear = group2.GetElement(counter) as AppOutput_BLGear;
								if (gear != null && gear.RealControlGear != null)
								{
									gearList.Add(gear.RealControlGear);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Does nothing when the same unit is passed again, so repeated calls from SetSelection do
		/// not reconnect the listener or reset select mode.
		/// </summary>
		public void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
		{
			if (daliUnit != parDaliUnit)
			{
				daliUnit = parDaliUnit;
				if (messageListenerInputs == null) messageListenerInputs = new MessageListenerHelper(this, this.DoChangeMessageEventHandler, "ControlGearDeviceCheck");
				DaliCommunication.ChangeManager changeManager;
				changeManager = GetChangeManager();
				// Reconnects the listener to the change manager of the new unit; with a null unit
				// the manager passed here is null.
				messageListenerInputs.SingleConnect(changeManager);
				if (daliUnit != null)
				{
                    // Reuses a search object already registered in the unit, so several panels on
                    // the same unit share it; otherwise one is created, bound and added to the
                    // unit.
                    controlGearSearch = daliUnit.GetElementByXmlName("ControlGearSearch") as DaliControlGear.ControlGearSearch;
                    if (controlGearSearch == null)
                    {
                        controlGearSearch = new DaliControlGear.ControlGearSearch();
                        controlGearSearch.SetDaliUnit(daliUnit);
                        daliUnit.Add(controlGearSearch);
                    }
                }
				else
				{
                    controlGearSearch = null;
                    modeSelectGear = false;
					selectGear = null;
				}
				// Refreshes GoOn visibility for the new unit, since its change manager may already
				// report a revert.
				UpdateProertyRevertPossible();
			}
		}

		/// <summary>
		/// Stores the gear and shows its title; it is forwarded to the search object only in select
		/// mode and only while a unit is bound.
		/// </summary>
		public void SetControlGear(DaliControlGear.ControlGear parGear)
		{
			selectGear = parGear;
			if (parGear != null)
			{
				text_SelectGear.Text = parGear.Titel.Text;
                if (modeSelectGear && controlGearSearch != null)
                {
                    controlGearSearch.SelectGear(parGear, true, null);
                }
			}
		}

		/// <summary>
		/// Only the revertPossible value change is handled; all other messages are ignored.
		/// </summary>
		public void DoChangeMessageEventHandler(ChangeMessage message)
		{
			if (message.type == TypeMessage.ChangeValue && message.name == "revertPossible")
			{
				UpdateProertyRevertPossible();
			}
		}

		/// <summary>
		/// GoOn is shown only when a change manager exists and its revertPossible value is true; a
		/// null unit hides it.
		/// </summary>
		void UpdateProertyRevertPossible()
		{
			DaliCommunication.ChangeManager changeManager;

			changeManager = GetChangeManager();
			if (changeManager != null && changeManager.revertPossible.Wert == true)
			{
				btn_GoOn.Visible = true;
			}
			else
			{
				btn_GoOn.Visible = false;
			}

		}

		/// <summary>
		/// Find-or-create: the first call for a unit adds a ChangeManager to it, and later calls
		/// return the same instance, so every handler works on one shared manager.
		/// </summary>
		DaliCommunication.ChangeManager GetChangeManager()
		{
			if (daliUnit != null)
			{
				DaliCommunication.ChangeManager changeManager;
				changeManager = daliUnit.GetElementByXmlName("ChangeManager") as DaliCommunication.ChangeManager;
				if (changeManager == null)
				{
					changeManager = new DaliCommunication.ChangeManager(daliUnit, 255);
					daliUnit.Add(changeManager);
				}
				return changeManager;
			}
			return null;
		}
        #region BedienElemente
        /// <summary>
        /// Requires a non-empty gear list and a search object; otherwise select mode stays off and
        /// nothing is highlighted.
        /// </summary>
        private void btn_Select_Click(object sender, EventArgs e)
        {
            if (gearList.Count > 0 && controlGearSearch != null)
            {
                controlGearSearch.SelectGearList(gearList, true, null, true);
                modeSelectGear = true;
            }
        }
		/// <summary>
		/// Wird bei Klick auf Btn_AllOn ausgel√∂st
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_AllOn_Click(object sender, System.EventArgs e)
		{
			DaliCommunication.ChangeManager changeManager;

			changeManager = GetChangeManager();
			if (daliUnit != null && changeManager != null)
			{
				// Loops over every gear in the unit's container, not only the collected gearList.
				// For each one the fade time is set first, then level 254.
				for (int counter = 0; counter < daliUnit.controlGearContainer.Count; counter++)
				{
				    DaliControlGear.ControlGear controlGear = daliUnit.controlGearContainer.GetElement(counter) as DaliControlGear.ControlGear;
					changeManager.DoChangeWithStateCapture(controlGear, "fadeTime", 1, null, null); 
					changeManager.DoChangeWithStateCapture(controlGear, "level", 254, null, null);
				}
			}
		}


		/// <summary>
		/// Wird bei Klick auf Btn_AllOff ausgel√∂st
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_AllOff_Click(object sender, System.EventArgs e)
		{
			DaliCommunication.ChangeManager changeManager;

			changeManager = GetChangeManager();
			if (daliUnit != null && changeManager != null)
			{
				for (int counter = 0; counter < daliUnit.controlGearContainer.Count; counter++)
				{
                    // Same order as All On, with level 0.
                    DaliControlGear.ControlGear controlGear = daliUnit.controlGearContainer.GetElement(counter) as DaliControlGear.ControlGear;
					changeManager.DoChangeWithStateCapture(controlGear, "fadeTime", 1, null, null);
					changeManager.DoChangeWithStateCapture(controlGear, "level", 0, null, null);
				}
			}
		}

		/// <summary>
		/// Wird bei Klick auf Btn_GoOn ausgel√∂st
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_GoOn_Click(object sender, System.EventArgs e)
		{
			DaliCommunication.ChangeManager changeManager;

			changeManager = GetChangeManager();
			if (changeManager != null)
			{
				// After GoOn the select mode ends, so later selections no longer highlight gear
				// until Show is clicked again.
				changeManager.GoOn(null, 0, null, null);
			}
            modeSelectGear = false;
		}

		/// <summary>
		/// Wird bei Klick auf btn_AllMax ausgel√∂st
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_AllMax_Click(object sender, System.EventArgs e)
		{
			DaliCommunication.ChangeManager changeManager;

			changeManager = GetChangeManager();
			if (daliUnit != null && changeManager != null)
			{
				for (int counter = 0; counter < daliUnit.controlGearContainer.Count; counter++)
				{
                    DaliControlGear.ControlGear controlGear = daliUnit.controlGearContainer.GetElement(counter) as DaliControlGear.ControlGear;
					if (controlGear != null)
					{
                        changeManager.DoStateCapture(controlGear, "fadeTime", null, null);
                        // Only the last index gets a result callback, so ChangeResultEventHandler
                        // runs once per click. If the last entry is not a ControlGear, it is
                        // skipped and no callback is set.
                        if (counter == daliUnit.controlGearContainer.Count - 1)
                        {
                            changeManager.DoStateCapture(controlGear, "level", null, new DaliCommunication.ChangeItem.ChangeResultEventHandler(this.ChangeResultEventHandler));
                        }
                        else
                        {
                            changeManager.DoStateCapture(controlGear, "level", null, null);
                        }
                    }
				}
			}
		}

        /// <summary>
        /// Runs after the last level capture reports a result; parResult is not inspected, so the
        /// sequence below is sent whatever that result was.
        /// </summary>
        void ChangeResultEventHandler(DaliCommunication.TypeResult parResult, Common.Element parDevice, string parPropertyId, object parTag)
        {
            if (this.daliUnit != null)
            {
                // Sends one low-priority sequence with the two-byte command 255, 5 through the
                // unit's port container; nothing is sent if the panel was unbound in the meantime.
                DaliCommunication.DaliSequence daliSeq = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.low);
                daliSeq.AddTwoByteCommand(255, 5);
                daliUnit.daliPortContainer.SendDaliSequence(daliSeq);
            }
        }

		/// <summary>
		/// Wird bei Klick auf btn_AllMin ausgel√∂st
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_AllMin_Click(object sender, System.EventArgs e)
		{
			DaliCommunication.ChangeManager changeManager;

			changeManager = GetChangeManager();
			if (daliUnit != null && changeManager != null)
			{
				for (int counter = 0; counter < daliUnit.controlGearContainer.Count; counter++)
				{
                    // Same pattern as All On, but the second change targets the recalllevelMin
                    // property with the value 0.
                    DaliControlGear.ControlGear controlGear = daliUnit.controlGearContainer.GetElement(counter) as DaliControlGear.ControlGear;
					changeManager.DoChangeWithStateCapture(controlGear, "fadeTime", 1, null, null);
					changeManager.DoChangeWithStateCapture(controlGear, "recalllevelMin", 0, null, null);
				}
			}

		}
		#endregion
		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Die Dispose-Methode r√§umt alle benutzten Ressourcen auf.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only owned components are disposed here; the child controls are released by the base
			// class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode f√ºr die Designerunterst√ºtzung - 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor ge√§ndert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.btn_Select = new System.Windows.Forms.Button();
            this.btn_AllOn = new System.Windows.Forms.Button();
            this.btn_AllOff = new System.Windows.Forms.Button();
            this.btn_GoOn = new System.Windows.Forms.Button();
            this.btn_AllMax = new System.Windows.Forms.Button();
            this.btn_AllMin = new System.Windows.Forms.Button();
            this.text_SelectGear = new Common.Controls.TextBoxControl();
            this.Label_Select = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_Select
            // 
            this.btn_Select.Location = new System.Drawing.Point(16, 110);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(84, 24);
            this.btn_Select.TabIndex = 0;
            this.btn_Select.Text = "Show";
            this.btn_Select.UseVisualStyleBackColor = true;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // btn_AllOn
            // 
            this.btn_AllOn.Location = new System.Drawing.Point(15, 165);
            this.btn_AllOn.Name = "btn_AllOn";
            this.btn_AllOn.Size = new System.Drawing.Size(84, 24);
            this.btn_AllOn.TabIndex = 1;
            this.btn_AllOn.Text = "Alle An";
            this.btn_AllOn.UseVisualStyleBackColor = true;
            this.btn_AllOn.Click += new System.EventHandler(this.btn_AllOn_Click);
            // 
            // btn_AllOff
            // 
            this.btn_AllOff.Location = new System.Drawing.Point(15, 201);
            this.btn_AllOff.Name = "btn_AllOff";
            this.btn_AllOff.Size = new System.Drawing.Size(84, 24);
            this.btn_AllOff.TabIndex = 2;
            this.btn_AllOff.Text = "Alle Aus";
            this.btn_AllOff.UseVisualStyleBackColor = true;
            this.btn_AllOff.Click += new System.EventHandler(this.btn_AllOff_Click);
            // 
            // btn_GoOn
            // 
            this.btn_GoOn.Location = new System.Drawing.Point(16, 12);
            this.btn_GoOn.Name = "btn_GoOn";
            this.btn_GoOn.Size = new System.Drawing.Size(84, 24);
            this.btn_GoOn.TabIndex = 3;
            this.btn_GoOn.Text = "GoOn";
            this.btn_GoOn.UseVisualStyleBackColor = true;
            this.btn_GoOn.Visible = false;
            this.btn_GoOn.Click += new System.EventHandler(this.btn_GoOn_Click);
            // 
            // btn_AllMax
            // 
            this.btn_AllMax.Location = new System.Drawing.Point(111, 165);
            this.btn_AllMax.Name = "btn_AllMax";
            this.btn_AllMax.Size = new System.Drawing.Size(84, 24);
            this.btn_AllMax.TabIndex = 4;
            this.btn_AllMax.Text = "Alle Max";
            this.btn_AllMax.UseVisualStyleBackColor = true;
            this.btn_AllMax.Click += new System.EventHandler(this.btn_AllMax_Click);
            // 
            // btn_AllMin
            // 
            this.btn_AllMin.Location = new System.Drawing.Point(111, 201);
            this.btn_AllMin.Name = "btn_AllMin";
            this.btn_AllMin.Size = new System.Drawing.Size(84, 24);
            this.btn_AllMin.TabIndex = 5;
            this.btn_AllMin.Text = "Alle Min";
            this.btn_AllMin.UseVisualStyleBackColor = true;
            this.btn_AllMin.Click += new System.EventHandler(this.btn_AllMin_Click);
            // 
            // text_SelectGear
            // 
            this.text_SelectGear.EnabledSave = true;
            this.text_SelectGear.Location = new System.Drawing.Point(16, 84);
            this.text_SelectGear.Name = "text_SelectGear";
            this.text_SelectGear.Size = new System.Drawing.Size(121, 20);
            this.text_SelectGear.TabIndex = 6;
            this.text_SelectGear.VisibleSave = true;
            // 
            // Label_Select
            // 
            this.Label_Select.BackColor = System.Drawing.SystemColors.Control;
            this.Label_Select.Location = new System.Drawing.Point(13, 63);
            this.Label_Select.Name = "Label_Select";
            this.Label_Select.SaveBackColor = System.Drawing.SystemColors.Control;
            this.Label_Select.Size = new System.Drawing.Size(100, 18);
            this.Label_Select.TabIndex = 7;
            this.Label_Select.Text = "Nothing";
            this.Label_Select.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AppDeviceCheckControl_Gear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Label_Select);
            this.Controls.Add(this.text_SelectGear);
            this.Controls.Add(this.btn_AllMin);
            this.Controls.Add(this.btn_AllMax);
            this.Controls.Add(this.btn_GoOn);
            this.Controls.Add(this.btn_AllOff);
            this.Controls.Add(this.btn_AllOn);
            this.Controls.Add(this.btn_Select);
            this.Name = "AppDeviceCheckControl_Gear";
            this.Size = new System.Drawing.Size(373, 281);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
