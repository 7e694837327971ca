/*
 * Models an RGB light effect action with two modes: a continuous colour change driven by a speed
 * value, or a colour list of one to six moods. Each mood is an index into the application's shared
 * colour sequence container. A static descriptor list defines every parameter once; the
 * constructor binds per-instance values to it by name, and FillDataItemDiscriptorList picks the
 * descriptors the dialog shows from the current values. Generation runs GenerateInit, then
 * GenerateAddInitBralatix_Declaration, which writes the parameter arrays and stores the mood
 * sequences as const data, then GenerateAddEventList, which uses the const data start index saved
 * by the declaration step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Common;
using Bralatix;
using DaliApplication;
using DaliCommunication;

namespace DaliApplication
{
    public class AppAction_Effect_LightRgb : AppAction
    {
        /// <summary>
        /// Const data index where mood A's sequence begins. It is -1 until
        /// GenerateAddInitBralatix_Declaration stores it in colour list mode. GenerateAddEventList
        /// passes it as the table argument of the effect call it writes.
        /// </summary>
        private int tempConstDataStartIndex = -1;
        /// <summary>
        /// Synchronization priority assigned by SynchronizationSetPriority and written into element
        /// 6 of the main array by the declaration step. It stays -1 unless that method has assigned
        /// a value first.
        /// </summary>
        private int tempPriority = -1;

        /// <summary>
        /// Shared by all instances and built once by InitClass. Because the descriptors are shared,
        /// the label, read-only flag and editor items that FillDataItemDiscriptorList sets on them
        /// reflect whichever instance filled a list last.
        /// </summary>
        static private DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Holds either "changeLoop" or "colorList", the two keys of the mode editor. Generation,
        /// dialog, button and state-query branches switch on this text.
        /// </summary>
        public ValidString mode = null;
        public ValidDouble changeSpeed = null;
        /// <summary>
        /// lightOnAutostart is only offered in the dialog and only encoded in the signal word when
        /// powerOnAutostart is false and the unit supports ZoneSeperatorExtension.
        /// </summary>
        public ValidBool powerOnAutostart = null;
        public ValidBool lightOnAutostart = null;

        // effect mode color list
        public ValidBool changeLevel = null;
        /// <summary>
        /// Synchronization only takes effect with at most one mood. With a larger moodSize the
        /// dialog hides it, the declaration ignores it and SynchronizationSetPriority skips the
        /// action.
        /// </summary>
        public ValidBool synchronization = null;
        public ValidString colourSequenceSpeed = null;
        /// <summary>
        /// Editor range is 20..100. The value is packed above the mood count in element 3 whenever
        /// the unit supports EffectScale, and the dialog shows it only when changeLevel is also
        /// set.
        /// </summary>
        public ValidByte scale = null;
        /// <summary>
        /// Number of active moods, 1..6 from its editor. Mood fields beyond this count keep their
        /// values but are ignored by checks, generation and reports.
        /// </summary>
        public ValidByte moodSize = null;
        /// <summary>
        /// Each mood field holds an index into the application's colour sequence container, not the
        /// sequence itself. Copying an action into another application therefore has to remap the
        /// index; see CopyHelperColorSequence.
        /// </summary>
        public ValidByte colourSequenceMoodA = null;
        public ValidByte colourSequenceMoodB = null;
        public ValidByte colourSequenceMoodC = null;
        public ValidByte colourSequenceMoodD = null;
        public ValidByte colourSequenceMoodE = null;
        public ValidByte colourSequenceMoodF = null;


        /// <summary>
        /// Bounds for the changeSpeed editor. conMinChangeSpeed is also the divisor used when the
        /// speed is scaled for the change loop parameter array.
        /// </summary>
        private const int conMinChangeSpeed = 50;
        private const int conMaxChangeSpeed = 8000;
        private const int conMinTime = 0;
        private const int conMaxTime = 3600;

		/// <summary>
		/// Cached result of UpdateFadeTimeSupported. It decides whether the fade-time argument is
		/// written into the table call and which divisor BralatixHelperTimeToStep uses, so it is
		/// refreshed before generation and before the dialog list is built.
		/// </summary>
		bool flagFadeTimeSupport = false;

        public override bool OnlySingleInput
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only the colour list mode can have several moods; in change loop mode this always
        /// reports 1, whatever moodSize holds.
        /// </summary>
        public override int GetEffectMoodSize
        {
            get
            {
                if (mode.Text == "colorList")
                    return moodSize.Wert;
                else
                    return 1;
            }

        }

        public AppAction_Effect_LightRgb() : base()
        {
            // InitClass builds the shared descriptors on the first construction. Every value below
            // looks its descriptor up by name, so these names must match the ones registered in
            // InitClass.
            if (dataItemList == null)
                AppAction_Effect_LightRgb.InitClass();

            this.xmlName = "AppAction_Effect_LightRgb";
            this.name = "IDS_N_ActionEffectRgb";

            // Each value object follows the same pattern: it is created against its descriptor,
            // given a starting value and added to dataItems.
            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            this.dataItems.Add(this.guid);
            this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            this.dataItems.Add(this.titel);

            this.mode = new ValidString(dataItemList.GetDataItemByName("mode"), this);
            // A new action starts in colour list mode with one mood, mood index 0 and scale 100.
            this.mode.ValidText = "colorList";
            this.dataItems.Add(this.mode);

            this.changeSpeed = new ValidDouble(dataItemList.GetDataItemByName("changeSpeed"), this);
            // The default of 150 lies inside the editor's 50..8000 range. In change loop mode the
            // declaration turns it into 150 / 50 * 100 = 300.
            this.changeSpeed.ValidWert = 150;
            this.dataItems.Add(this.changeSpeed);

            this.powerOnAutostart = new ValidBool(dataItemList.GetDataItemByName("powerOnAutostart"), this);
            this.powerOnAutostart.ValidWert = false;
            this.dataItems.Add(this.powerOnAutostart);

            this.lightOnAutostart = new ValidBool(dataItemList.GetDataItemByName("lightOnAutostart"), this);
            this.lightOnAutostart.ValidWert = false;
            this.dataItems.Add(this.lightOnAutostart);

            this.changeLevel = new ValidBool(dataItemList.GetDataItemByName("changeLevel"), this);
            this.changeLevel.ValidWert = false;
            this.dataItems.Add(this.changeLevel);

            this.synchronization = new ValidBool(dataItemList.GetDataItemByName("synchronization"), this);
            this.synchronization.ValidWert = false;
            this.dataItems.Add(this.synchronization);


            this.colourSequenceSpeed = new ValidString(dataItemList.GetDataItemByName("colourSequenceSpeed"), this);
            this.colourSequenceSpeed.ValidText = "fast";
            this.dataItems.Add(this.colourSequenceSpeed);

            this.scale = new ValidByte(dataItemList.GetDataItemByName("scale"), this);
            this.scale.ValidWert = 100;
            this.dataItems.Add(this.scale);

            this.moodSize = new ValidByte(dataItemList.GetDataItemByName("moodSize"), this);
            this.moodSize.ValidWert = 1;
            this.dataItems.Add(this.moodSize);

            this.colourSequenceMoodA = new ValidByte(dataItemList.GetDataItemByName("colourSequenceMoodA"), this);
            this.colourSequenceMoodA.ValidWert = 0;
            this.dataItems.Add(this.colourSequenceMoodA);

            this.colourSequenceMoodB = new ValidByte(dataItemList.GetDataItemByName("colourSequenceMoodB"), this);
            this.colourSequenceMoodB.ValidWert = 0;
            this.dataItems.Add(this.colourSequenceMoodB);
			
            this.colourSequenceMoodC = new ValidByte(dataItemList.GetDataItemByName("colourSequenceMoodC"), this);
            this.colourSequenceMoodC.ValidWert = 0;
            this.dataItems.Add(this.colourSequenceMoodC);
			
            this.colourSequenceMoodD = new ValidByte(dataItemList.GetDataItemByName("colourSequenceMoodD"), this);
            this.colourSequenceMoodD.ValidWert = 0;
            this.dataItems.Add(this.colourSequenceMoodD);
			
            this.colourSequenceMoodE = new ValidByte(dataItemList.GetDataItemByName("colourSequenceMoodE"), this);
            this.colourSequenceMoodE.ValidWert = 0;
            this.dataItems.Add(this.colourSequenceMoodE);
			
            this.colourSequenceMoodF = new ValidByte(dataItemList.GetDataItemByName("colourSequenceMoodF"), this);
            this.colourSequenceMoodF.ValidWert = 0;
            this.dataItems.Add(this.colourSequenceMoodF);
        }

        /// <summary>
        /// Builds the static descriptor list once; the null check makes any later call return at
        /// once. The numeric editors fix the allowed ranges (changeSpeed 50..8000, scale 20..100),
        /// and the list editors fix the allowed keys.
        /// </summary>
        static public void InitClass()
        {
            DataItemDiscriptor dataItemDiscriptor = null;
            DataItemEditor_ListToByte dataItemEditorListToByte = null;
            DataItemEditor_ListToString dataItemEditorListToString = null;

            if (dataItemList != null)
                return;

            dataItemList = new DataItemDiscriptorList();
            dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
            dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", 150));
            dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

            // The first AddItem argument is the key stored in mode and compared throughout this
            // class. The second argument is the resource ID used for display.
            dataItemDiscriptor = new DataItemDiscriptor("mode", "IDS_P_Mode", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToString = new DataItemEditor_ListToString(true);
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToString;
            dataItemEditorListToString.AddItem("changeLoop", "IDS_V_AutoRgbChange");
            dataItemEditorListToString.AddItem("colorList", "IDS_V_RgbSequence");
            dataItemList.list.Add(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("changeSpeed", "IDS_P_ChangeSpeed", "IDS_C_Default", 75);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinChangeSpeed, conMaxChangeSpeed, DataItemEditor_Number.TypeResolution.Decimals_0, "s");
            dataItemList.list.Add(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("powerOnAutostart", "IDS_P_PowerOnAutostart", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("lightOnAutostart", "IDS_P_LightOnAutostart", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("changeSpeed", "IDS_P_ChangeSpeed", "IDS_C_Default", 75);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(conMinChangeSpeed, conMaxChangeSpeed, DataItemEditor_Number.TypeResolution.Decimals_0, "s");
            dataItemList.list.Add(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("changeLevel", "IDS_P_ChangeLevel", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("synchronization", "IDS_P_Synchronization", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.list.Add(dataItemDiscriptor);


            // Only "fast" and "slow" can be chosen. BralatixHelperTimeToStep and
            // GenerateAddEventList treat every text other than "fast" (or "slow" respectively) the
            // same way.
            dataItemDiscriptor = new DataItemDiscriptor("colourSequenceSpeed", "IDS_P_ColourSequenceSpeed", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToString = new DataItemEditor_ListToString(true);
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToString;
            dataItemEditorListToString.AddItem("fast", "IDS_V_Fast");
            dataItemEditorListToString.AddItem("slow", "IDS_V_Slow");
            dataItemList.list.Add(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("scale", "IDS_P_LevelReductionTo", "IDS_C_Default", 75);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(20, 100, DataItemEditor_Number.TypeResolution.Decimals_0, "%");
            dataItemList.list.Add(dataItemDiscriptor);

            // Offers exactly 1 to 6, one entry for each of the mood fields A to F.
            dataItemDiscriptor = new DataItemDiscriptor("moodSize", "IDS_P_MoodSize", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToByte = new DataItemEditor_ListToByte();
            dataItemEditorListToByte.AddItem(1, "1");
            dataItemEditorListToByte.AddItem(2, "2");
            dataItemEditorListToByte.AddItem(3, "3");
            dataItemEditorListToByte.AddItem(4, "4");
            dataItemEditorListToByte.AddItem(5, "5");
            dataItemEditorListToByte.AddItem(6, "6");
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToByte;
            dataItemList.AddItem(dataItemDiscriptor);

            // The mood editors start empty. FillDataItemDiscriptorList clears and refills them
            // with the currently used colour sequences each time a dialog list is built.
            dataItemDiscriptor = new DataItemDiscriptor("colourSequenceMoodA", "IDS_P_ColourSequenceMoodA", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToByte = new DataItemEditor_ListToByte();
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToByte;
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("colourSequenceMoodB", "IDS_P_ColourSequenceMoodB", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToByte = new DataItemEditor_ListToByte();
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToByte;
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("colourSequenceMoodC", "IDS_P_ColourSequenceMoodC", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToByte = new DataItemEditor_ListToByte();
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToByte;
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("colourSequenceMoodD", "IDS_P_ColourSequenceMoodD", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToByte = new DataItemEditor_ListToByte();
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToByte;
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("colourSequenceMoodE", "IDS_P_ColourSequenceMoodE", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToByte = new DataItemEditor_ListToByte();
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToByte;
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("colourSequenceMoodF", "IDS_P_ColourSequenceMoodF", "IDS_C_Default", TypeTranslation.ByList);
            dataItemEditorListToByte = new DataItemEditor_ListToByte();
            dataItemDiscriptor.DataItemEditor = dataItemEditorListToByte;
            dataItemList.AddItem(dataItemDiscriptor);



            dataItemDiscriptor = new DataItemDiscriptor("stepCount", "IDS_P_StepCount", "IDS_C_Default", 75);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Number(2, 100);
            dataItemList.list.Add(dataItemDiscriptor);
        }

        public override string TitelBase
        {
            get
            {
                return "ActEffect";
            }
        }

        /// <summary>
        /// A change reported by the colour sequence container is replaced by a new Update message
        /// from this action, so the change is passed on as an update of the action itself. Every
        /// other message goes to the base class unchanged.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if (message.name == "colourSequenceContainer")
            {
                this.SendMessage(new ChangeMessage(this, TypeMessage.Update));
            }
            else
            {
                base.SendMessage(message);
            }
        }

        // FillDataItemDiscriptorList
        //--------------------------
        // deep = 3: full parameter , addenty information
        // deep = 2: full paramater
        // deep = 1: none parameter list
        // deep = 0: only parameter importend for the dialog
        //------------------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            DataItemDiscriptor dataItemDiscriptor = null;
			AppApplication application = null;

            // Nothing of this class is added past deepMax or at depth 0. In every case the base
            // class still adds its own descriptors afterwards.
            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    // With onlyDefault, the list is built from the current values so that
                    // dependent parameters appear only where they apply. Otherwise every
                    // descriptor of this class is added at once.
                    if (onlyDefault)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("mode"));

                        if (mode.Text == "changeLoop")
                        {
                            list.AddItem(dataItemList.GetDataItemByName("changeSpeed"));
                        }

                        if (mode.Text == "colorList")
                        {
                            // changeLevel is read-only while the action is in a swarm. Check and
                            // CheckRepairForValidFunction enforce the same rule by resetting it to
                            // false.
                            dataItemDiscriptor = dataItemList.GetDataItemByName("changeLevel");
                            dataItemDiscriptor.ReadOnly = IfSwarm();
                            list.AddItem(dataItemDiscriptor);

                            if (changeLevel.Wert)
                            {
                                // scale is offered only when changeLevel is set and the unit
                                // reports EffectScale support; with no application or unit it
                                // stays hidden.
                                application = this.Application;
                                if (application != null && application.daliUnit != null && application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EffectScale))
                                    list.AddItem(dataItemList.GetDataItemByName("scale"));
                            }

							// Refreshed here so that the speed choice is offered only on units
							// supporting RgbEffectTableFadeTime. Without that support,
							// BralatixHelperTimeToStep ignores the speed anyway.
							UpdateFadeTimeSupported();
							if(flagFadeTimeSupport)
	                            list.AddItem(dataItemList.GetDataItemByName("colourSequenceSpeed"));
                            list.AddItem(dataItemList.GetDataItemByName("moodSize"));

                            dataItemDiscriptor = dataItemList.GetDataItemByName("colourSequenceMoodA");
                            if (dataItemDiscriptor != null)
                            {
                                // With a single mood, the first mood gets a neutral label instead
                                // of the "A" label.
                                if (moodSize.Wert > 1)
                                    dataItemDiscriptor.Text = "IDS_P_ColourSequenceMoodA";
                                else
                                    dataItemDiscriptor.Text = "IDS_P_ColourSequenceSingle";

                                DataItemEditor_ListToByte dataItemEditorListToByte = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToByte;
                                if (dataItemEditorListToByte != null)
                                {
                                    // The editor is shared, so it is cleared before being
                                    // refilled. Each used sequence is offered with its container
                                    // index as the value; for example, used entries at indexes 0
                                    // and 2 give the choices 0 and 2 with their titles. The
                                    // descriptor is only added when an application is reachable.
                                    dataItemEditorListToByte.Clear();

                                    application = this.Application;
                                    if (application != null)
                                    {
                                        for (int index = 0; index < application.defaultParameter.colorSequenceContainer.list.Count; index++)
                                        {
                                            if (application.defaultParameter.colorSequenceContainer.list[index].used == true)
                                            {
                                                dataItemEditorListToByte.AddItem((byte)index, application.defaultParameter.colorSequenceContainer.list[index].title);
                                            }
                                        }

                                        list.AddItem(dataItemDiscriptor);
                                    }

                                }
                            }

                            // Moods B to D repeat the mood A refill inline, and E and F use
                            // HelperAddMoodDiscriptor for the same steps. Each further mood
                            // appears once moodSize reaches its position; for example, moodSize 3
                            // shows A, B and C.
                            if (moodSize.Wert >= 2)
                            {
                                dataItemDiscriptor = dataItemList.GetDataItemByName("colourSequenceMoodB");
                                if (dataItemDiscriptor != null)
                                {
                                    DataItemEditor_ListToByte dataItemEditorListToByte = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToByte;
                                    if (dataItemEditorListToByte != null)
                                    {
                                        dataItemEditorListToByte.Clear();

                                        application = this.Application;
                                        if (application != null)
                                        {
                                            for (int index = 0; index < application.defaultParameter.colorSequenceContainer.list.Count; index++)
                                            {
                                                if (application.defaultParameter.colorSequenceContainer.list[index].used == true)
                                                {
                                                    dataItemEditorListToByte.AddItem((byte)index, application.defaultParameter.colorSequenceContainer.list[index].title);
                                                }
                                            }

                                            list.AddItem(dataItemDiscriptor);
                                        }

                                    }
                                }
                            }

                            if (moodSize.Wert >= 3)
                            {
                                dataItemDiscriptor = dataItemList.GetDataItemByName("colourSequenceMoodC");
                                if (dataItemDiscriptor != null)
                                {
                                    DataItemEditor_ListToByte dataItemEditorListToByte = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToByte;
                                    if (dataItemEditorListToByte != null)
                                    {
                                        dataItemEditorListToByte.Clear();

                                        application = this.Application;
                                        if (application != null)
                                        {
                                            for (int index = 0; index < application.defaultParameter.colorSequenceContainer.list.Count; index++)
                                            {
                                                if (application.defaultParameter.colorSequenceContainer.list[index].used == true)
                                                {
                                                    dataItemEditorListToByte.AddItem((byte)index, application.defaultParameter.colorSequenceContainer.list[index].title);
                                                }
                                            }

                                            list.AddItem(dataItemDiscriptor);
                                        }

                                    }
                                }
                            }

                            if (moodSize.Wert >= 4)
                            {
                                dataItemDiscriptor = dataItemList.GetDataItemByName("colourSequenceMoodD");
                                if (dataItemDiscriptor != null)
                                {
                                    DataItemEditor_ListToByte dataItemEditorListToByte = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToByte;
                                    if (dataItemEditorListToByte != null)
                                    {
                                        dataItemEditorListToByte.Clear();

                                        application = this.Application;
                                        if (application != null)
                                        {
                                            for (int index = 0; index < application.defaultParameter.colorSequenceContainer.list.Count; index++)
                                            {
                                                if (application.defaultParameter.colorSequenceContainer.list[index].used == true)
                                                {
                                                    dataItemEditorListToByte.AddItem((byte)index, application.defaultParameter.colorSequenceContainer.list[index].title);
                                                }
                                            }

                                            list.AddItem(dataItemDiscriptor);
                                        }
                                    }
                                }
                            }

                            if (moodSize.Wert >= 5)
                            {
                                HelperAddMoodDiscriptor(list, "colourSequenceMoodE");
                            }

                            if (moodSize.Wert >= 6)
                            {
                                HelperAddMoodDiscriptor(list, "colourSequenceMoodF");
                            }

                            // Synchronization is offered only with at most one mood, matching the
                            // condition the declaration uses before it sets the synchronization
                            // bit.
                            if (moodSize.Wert <= 1)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("synchronization"));
                            }
                        }

                        list.AddItem(dataItemList.GetDataItemByName("powerOnAutostart"));

                        // Matches the signal encoding: the light-on flag only counts when power-on
                        // autostart is off and the unit supports ZoneSeperatorExtension.
                        if (powerOnAutostart.Wert == false)
                        {
                            application = this.Application;
                            if (application != null && application.daliUnit != null && application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.ZoneSeperatorExtension))
                                list.AddItem(dataItemList.GetDataItemByName("lightOnAutostart"));
                        }
                    }
                    else
                    {
                        // Without onlyDefault, every descriptor registered by InitClass is added
                        // regardless of mode.
                        list.AddList(dataItemList);
                    }
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Refills the shared list editor of the named mood descriptor with every used colour
        /// sequence, then adds the descriptor to parList. Nothing is added when the descriptor, its
        /// list editor or the application is missing.
        /// </summary>
        void HelperAddMoodDiscriptor(DataItemDiscriptorList parList, string parMoodName)
        {
            AppApplication application;
            DataItemEditor_ListToByte dataItemEditorListToByte;
            DataItemDiscriptor dataItemDiscriptor = dataItemList.GetDataItemByName(parMoodName);
            if (dataItemDiscriptor != null)
            {
                dataItemEditorListToByte = dataItemDiscriptor.DataItemEditor as DataItemEditor_ListToByte;
                if (dataItemEditorListToByte != null)
                {
                    dataItemEditorListToByte.Clear();

                    application = this.Application;
                    if (application != null)
                    {
                        for (int index = 0; index < application.defaultParameter.colorSequenceContainer.list.Count; index++)
                        {
                            if (application.defaultParameter.colorSequenceContainer.list[index].used == true)
                            {
                                dataItemEditorListToByte.AddItem((byte)index, application.defaultParameter.colorSequenceContainer.list[index].title);
                            }
                        }

                        parList.AddItem(dataItemDiscriptor);
                    }
                }
            }
        }


        /// <summary>
        /// Creates a new action with a new GUID and the same parameter values. parSystem is the
        /// destination application: mood indexes are remapped into its colour sequence container.
        /// When parCopyExtension is given, the title is renamed through that application's action
        /// container, or through this action's own container when parSystem is not an application.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppActionContainer actionContainer = null;
            AppApplication application = parSystem as AppApplication;
            AppAction_Effect_LightRgb actionEffect1 = new AppAction_Effect_LightRgb();
            // A new GUID is generated so that the clone does not carry the identity string of its
            // source.
            Guid guidNew = Guid.NewGuid();
            actionEffect1.guid.ValidText = guidNew.ToString();
            actionEffect1.mode.SetValidString = this.mode;
            actionEffect1.changeSpeed.SetValidDouble = this.changeSpeed;
            actionEffect1.powerOnAutostart.SetValidBool = this.powerOnAutostart;
            actionEffect1.lightOnAutostart.SetValidBool = this.lightOnAutostart;
            actionEffect1.changeLevel.SetValidBool = this.changeLevel;
            actionEffect1.synchronization.SetValidBool = this.synchronization;
            actionEffect1.colourSequenceSpeed.SetValidString = this.colourSequenceSpeed;
            actionEffect1.scale.SetValidByte = this.scale;
            actionEffect1.moodSize.SetValidByte = this.moodSize;


            // Mood indexes are translated rather than copied, because the same index can name a
            // different sequence in another application's container.
            actionEffect1.colourSequenceMoodA.SetValidByte = this.CopyHelperColorSequence(this.colourSequenceMoodA, application);
            actionEffect1.colourSequenceMoodB.SetValidByte = this.CopyHelperColorSequence(this.colourSequenceMoodB, application);
            actionEffect1.colourSequenceMoodC.SetValidByte = this.CopyHelperColorSequence(this.colourSequenceMoodC, application);
            actionEffect1.colourSequenceMoodD.SetValidByte = this.CopyHelperColorSequence(this.colourSequenceMoodD, application);
            actionEffect1.colourSequenceMoodE.SetValidByte = this.CopyHelperColorSequence(this.colourSequenceMoodE, application);
            actionEffect1.colourSequenceMoodF.SetValidByte = this.CopyHelperColorSequence(this.colourSequenceMoodF, application);

            // Only with a copy extension is the title changed. StringUtil.MakeCopyString derives
            // the new title from this action's title, and ChangeTitel applies it through the
            // container.
            if (parCopyExtension != null)
            {
                actionContainer = null;
                if (application != null)
                {
                    actionContainer = application.actionContainer;
                }
                else
                {
                    actionContainer = ActionContainer;
                }
                if (actionContainer != null)
                {
                    actionContainer.ChangeTitel(actionEffect1, StringUtil.MakeCopyString(this.Titel.Text, parCopyExtension));
                }
            }
            return actionEffect1;
        }


        /// <summary>
        /// Translates a mood index from this action's application into the destination application.
        /// With no destination, the index is passed through unchanged. An invalid index, a missing
        /// source application or an index without a sequence yields an empty ValidByte. Otherwise
        /// SearchOrCopy on the destination container supplies the index.
        /// </summary>
        ValidByte CopyHelperColorSequence(ValidByte parIndex, AppApplication parDesApplication)
        {
            if (parDesApplication == null)
                return parIndex;

            if (parIndex == null || parIndex.Valid == false)
                return new ValidByte();

            ValidByte retWert;
            AppApplication application = this.Application;
            if (application == null)
                return new ValidByte();

            AppColorSequence colorSequence = application.defaultParameter.colorSequenceContainer.GetItemByIndex(parIndex.Wert);
            if (colorSequence != null)
            {
                retWert = parDesApplication.defaultParameter.colorSequenceContainer.SearchOrCopy(colorSequence);
            }
            else
            {
                retWert = new ValidByte();
            }

            return retWert;
        }

        /// <summary>
        /// Adds a button that opens the colour sequence dialog, only in colour list mode. A
        /// container is created if the base class returned none; in change loop mode the base
        /// result is returned as it is.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            Image img = null;

            ButtonParameterContainer buttonParameterContainer = base.GetButtonParameterContainer();
            if (mode.Text == "colorList") 
            {
                if (buttonParameterContainer == null)
                    buttonParameterContainer = new ButtonParameterContainer();

                string title;
                title = "Color Sequence";         
                img = Resource.GetBitmap("Button_Config", "LibrarySyrovio");
                buttonParameterContainer.Add(title, img, new EventHandler(this.DlgButtonOpenColorSequenceDialog));
            }
            return buttonParameterContainer;
        }

        /// <summary>
        /// Collects the linked outputs that can show colour: RGB and RGBW mix outputs directly,
        /// and, for BL groups, each gear whose SupportedScenes include RGB or RGBW. fagDeviceIsRgbw
        /// becomes true as soon as one RGBW mix output or RGBW gear is found. Nothing happens when
        /// no application is reachable.
        /// </summary>
        public void DlgButtonOpenColorSequenceDialog(object sender, EventArgs e)
        {
            AppApplication application = this.Application;
            if (application != null)
            {
                bool fagDeviceIsRgbw = false;
                ElementContainer containerCurrentOutput = new ElementContainer();
				for (int index = 0; index < this.Count; index++)
				{
					AppOutput_RgbMix outputRgbMix = this.GetElement(index) as AppOutput_RgbMix;
					if (outputRgbMix != null)
					{
						containerCurrentOutput.Add(outputRgbMix);
					}
					else
					{
						AppOutput_RgbwMix outputRgbwMix = this.GetElement(index) as AppOutput_RgbwMix;
						if (outputRgbwMix != null)
						{
							containerCurrentOutput.Add(outputRgbwMix);
							fagDeviceIsRgbw = true;
						}
						else
						{
                            AppOutput_BLGroup outputGroup = this.GetElement(index) as AppOutput_BLGroup;
                            if (outputGroup != null)
                            {
                                for (int helpIndex = 0; helpIndex < outputGroup.Count; helpIndex++)
                                {
                                    AppOutput_BLGear outputGear = outputGroup.GetElement(helpIndex) as AppOutput_BLGear;
                                    if (outputGear != null)
                                    {
                                        // The scene flags are tested by masking, so a gear
                                        // qualifies when the RGB (or RGBW) bits are all set,
                                        // whatever other scene bits it has.
                                        if ((outputGear.SupportedScenes & TypeSupportedScenes.RGB) == TypeSupportedScenes.RGB)
                                        {
                                            containerCurrentOutput.Add(outputGear);
                                        }
                                        if ((outputGear.SupportedScenes & TypeSupportedScenes.RGBW) == TypeSupportedScenes.RGBW)
                                        {
                                            containerCurrentOutput.Add(outputGear);
                                            fagDeviceIsRgbw = true;
                                        }
                                    }
                                }
                            }
                        }
					}
				}


				// The dialog receives the changeLevel value, the RGBW flag, mood A's index, the
				// collected outputs and this action.
				application.defaultParameter.colorSequenceContainer.OpenForm(this.changeLevel.Wert, fagDeviceIsRgbw, this.colourSequenceMoodA.Wert, application, containerCurrentOutput, this);
			}
        }


        /// <summary>
        /// Reads the attributes, then walks the child nodes until the end element of this action.
        /// Links elements go to ReadLinks and other elements go to ReadXmlElement. An empty element
        /// ends at once, and running out of input also ends the loop. The method returns true in
        /// every case.
        /// </summary>
        public override bool ReadXml(Common.XmlReader reader)
        {
            bool fEnd = false;

            ReadAttributeXml(reader);
            fEnd = reader.Xml.IsEmptyElement;
            while (!fEnd)
            {
                fEnd = !reader.Xml.Read();
                if (fEnd == false)
                {
                    switch (reader.Xml.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (reader.Xml.Name == "Links")
                                this.ReadLinks(reader);
                            else
                                this.ReadXmlElement(reader);
                            break;
                        case XmlNodeType.Text:
                        this.ReadTextXml(reader);
                            // ReadTextXml may leave the reader on this action's end element. That
                            // case is caught here, because the next Read at the top of the loop
                            // would move past it.
                            if (reader.Xml.NodeType == XmlNodeType.EndElement && reader.Xml.Name == xmlName)
                                fEnd = true;
                            break;
                        case XmlNodeType.EndElement:
                            // Two other element names are accepted as closing this action as well
                            // as xmlName, so stored data using those names is read the same way.
                            if ((reader.Xml.Name == xmlName) ||
                                (reader.Xml.Name == "AppAction_Effekt_LightRgb") ||
                                (reader.Xml.Name == "Action_Effekt_RgbMix"))
                            {
                                fEnd = true;
                                this.ReadElementEnd();
                            }
                        break;
                    }
                }
            }

            return true;
        }


        public override void ClearLightControlList()
        {
            lightControlList = null;
        }

        /// <summary>
        /// A light control list accepts one effect. The first action to claim it becomes its
        /// actionEffect and is linked back. Any later claim adds an error, returns false and leaves
        /// the existing link in place. parLightControlList must not be null.
        /// </summary>
        public override bool SetLightControlList(AppLightControlList parLightControlList, ErrorContainer parError)
        {
            if (parLightControlList.actionEffect == null)
            {
                lightControlList = parLightControlList;
                lightControlList.actionEffect = this;
                return true;
            }
            else
            {
                parError.AddError("Effekt functionality for output already existing.", "Effekt functionality for output already existing.", this, GetConnectedRegionsString(), GetConnectedOutputString());
                return false;
            }
        }


        public override void GenerateInit()
        {
            // GenerateInit resets the const data start to -1 before each generation run. The
            // colorList branch of GenerateAddInitBralatix_Declaration then sets it, and
            // GenerateAddEventList reads it.
            tempConstDataStartIndex = -1;

			// Refreshes flagFadeTimeSupport so that the declaration and the event list of this run
			// use the same support decision.
			UpdateFadeTimeSupported();
        }

        /// <summary>
        /// Extends the base check. Every active mood must refer to an existing colour sequence;
        /// each missing one adds an error and makes the result false. Errors are only recorded when
        /// parError is given, but the result is false either way. The mood checks are skipped when
        /// no application is reachable.
        /// </summary>
        public override bool Check(bool parIncludeDevices, ErrorContainer parError)
        {
            string guiText = null;

            bool ret = base.Check(parIncludeDevices, parError);

            AppApplication application = this.Application;
            if (application != null)
            {
                // Mood A is checked unconditionally, and B to F are checked once moodSize reaches
                // their position, e.g. moodSize 2 checks A and B.
                if (application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodA.Wert) == null)
                {
                    if (parError != null)
                    {
                        parError.AddError(Resource.GetString("IDS_E_NoRgbSequence"), "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
                    }
                    ret = false;
                }

                if (this.moodSize.Wert >= 2)
                {
                    if (application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodB.Wert) == null)
                    {
						if (parError != null)
						{
							guiText = Resource.GetString("IDS_E_NoRgbSequence") + " (" + Resource.GetString("IDS_V_Mood_B") + ")";
							parError.AddError(guiText, "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
						}
						ret = false;
                    }
                }

                if (this.moodSize.Wert >= 3)
                {
                    if (application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodC.Wert) == null)
                    {
						if (parError != null)
						{
							guiText = Resource.GetString("IDS_E_NoRgbSequence") + " (" + Resource.GetString("IDS_V_Mood_C") + ")";
							parError.AddError(guiText, "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
						}
						ret = false;
                    }
                }

                if (this.moodSize.Wert >= 4)
                {
                    if (application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodD.Wert) == null)
                    {
						if (parError != null)
						{
							guiText = Resource.GetString("IDS_E_NoRgbSequence") + " (" + Resource.GetString("IDS_V_Mood_D") + ")";
							parError.AddError(guiText, "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
						}
						ret = false;
                    }
                }

                if (this.moodSize.Wert >= 5)
                {
                    if (application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodE.Wert) == null)
                    {
						if (parError != null)
						{
							guiText = Resource.GetString("IDS_E_NoRgbSequence") + " (" + Resource.GetString("IDS_V_Mood_E") + ")";
							parError.AddError(guiText, "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
						}
						ret = false;
                    }
                }

                if (this.moodSize.Wert >= 6)
                {
                    if (application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodF.Wert) == null)
                    {
						if (parError != null)
						{
							guiText = Resource.GetString("IDS_E_NoRgbSequence") + " (" + Resource.GetString("IDS_V_Mood_F") + ")";
							parError.AddError(guiText, "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
						}
						ret = false;
                    }
                }
            }

            // Unlike the other checks, this one changes the action. A swarm action with
            // changeLevel set is reset to false, and only a warning is added, so the returned
            // result is unaffected.
            if (this.IfSwarm() == true && changeLevel.Wert == true)
            {
                changeLevel.ValidWert = false;
                if (parError != null)
                {
                    string str2 = "Set change level for color sequence to false because the swarm zone";
                    parError.AddWarning(str2, "Set change level for color sequence to false because the swarm zone", this, GetConnectedOutputRegionsString(), GetConnectedOutputString());
                }
            }

            return ret;
        }


        /// <summary>
        /// The main runtime array name: the title prefixed with "$global_" and passed through
        /// StringUtil.Cleanup. Declaration, state query and state result all rely on this same
        /// name.
        /// </summary>
        public override string GenerateGetArrayName()
        {
            return StringUtil.Cleanup("$global_" + titel.Text);
        }


        /// <summary>
        /// Only the key "EffectParamArray" yields the separate parameter array name; any other key
        /// falls back to the main array name.
        /// </summary>
        public override string GenerateGetVariableName(string parActionName)
        {
            if (parActionName == "EffectParamArray")
                return "$global_Data" + StringUtil.Cleanup(titel.Text);
            else
                return this.GenerateGetArrayName();
        }


        /// <summary>
        /// Writes the declaration lines for this action. Elements 0 to 7 of the main array carry
        /// flags, the event list id, the mood count with scale, and synchronization data. The
        /// parameter array holds the change loop settings. In colour list mode, the active moods'
        /// sequences are stored as const data. Returns false as soon as a sequence is missing or
        /// const data runs out, with the error already added.
        /// </summary>
        public override bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            int helpInt;

            string arrayName = this.GenerateGetArrayName();
            string variableName = GenerateGetVariableName("EffectParamArray");
            string arraySynchronizationName = null;

            AppApplication application = this.Application;

            // Scales the speed by its minimum and truncates. For example, 150 gives 300, 175 gives
            // 350 and the maximum of 8000 gives 16000. The result is only written in change loop
            // mode.
            helpInt = (int)(((double)this.changeSpeed.Wert / conMinChangeSpeed) * 100);

            // Parameter
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//RGB Effect List: " + this.titel.Text);

            // Element 0 is a bit mask: 256 for changeLevel, 4096 for power-on autostart, 32768 for
            // light-on autostart, and 8192 for synchronization. For example, changeLevel plus
            // power-on autostart gives 256 | 4096 = 4352, written as "0x1100" by the x4 format.
            int signal = 0;
            if (this.changeLevel.Wert == true)
                signal |= 256;

            if (this.powerOnAutostart.Wert == true)
                signal |= 4096;
            else
            {
                if (application != null && application.daliUnit != null)
                {
                    if (application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.ZoneSeperatorExtension) == true && this.lightOnAutostart.Wert == true)
                        signal |= 32768;
                }
            }
            // The synchronization bit is set only when the container also returns a non-empty sync
            // array name; otherwise synchronization is silently left off.
            if (this.synchronization.Wert == true && this.moodSize.Wert <= 1)
            {
                application = this.Application;
                if (application != null)
                {
                    arraySynchronizationName = application.defaultParameter.colorSequenceContainer.GenerateGetSyncArrayName(this);
                    if (string.IsNullOrEmpty(arraySynchronizationName) == false)
                    {
                        signal |= (1 << 13);    // Bit 13
                    }
                }
            }

            bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = 0x" + signal.ToString("x4"));
            string constName = this.GenerateGetSignalEventListName();
            // Element 1 is tied to the event list named by GenerateGetSignalEventListName, the
            // same list that GenerateAddEventList later opens.
            bralatixData.AddBralatixSourceLine(tab, "SetEventListId( " + arrayName + "[1], " + constName + " )");
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = 0");

            if (mode.Text == "colorList")
            {
                // In colour list mode, element 3 holds the mood count in the low byte and the
                // scale from bit 8 up when EffectScale is supported. For example, 3 moods with
                // scale 80 give 3 | (80 << 8) = 20483. Without support it is just the mood count,
                // and in change loop mode it is 0.
                signal = this.moodSize.Wert;

                application = this.Application;
                if (application != null && application.daliUnit != null)
                {
                    if (application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.EffectScale) == true)
                    {
                        signal |= (this.scale.Wert << 8);
                    }
                }

                bralatixData.AddBralatixSourceLine(tab, arrayName + "[3] = " + signal.ToString());
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[3] = 0");
            }

            bralatixData.AddBralatixSourceLine(tab, arrayName + "[4] = 0");
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[5] = 0");
            // Elements 6 and 7 are written under the same condition that set the synchronization
            // bit, so the flag and its data appear together. Element 6 takes tempPriority, which
            // SynchronizationSetPriority must have set beforehand; otherwise it is -1.
            if (this.synchronization.Wert == true && this.moodSize.Wert <= 1 && string.IsNullOrEmpty(arraySynchronizationName) == false)
            {
                bralatixData.AddBralatixSourceLine(tab, arrayName + "[6] = " + this.tempPriority.ToString());
                bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + arrayName + "[7], " + arraySynchronizationName + "[0] )");
            }

            // -----------------
            bralatixData.AddBralatixSourceLine(tab, "");
            // -----------------


            switch (mode.Text)
            {
                case "changeLoop":
                    // Only the first value depends on the action, namely the scaled speed; the
                    // other two are fixed.
                    bralatixData.AddBralatixSourceLine(tab, variableName + "[0] = " + helpInt.ToString());
                    bralatixData.AddBralatixSourceLine(tab, variableName + "[1] = 10");
                    bralatixData.AddBralatixSourceLine(tab, variableName + "[2] = 0");
                    break;
                case "colorList":
                    // When no application is reachable, no sequence is stored and the method still
                    // returns true.
                    application = this.Application;
                    if (application != null)
                    {
                        AppColorSequence colorSequence = null;
                        // Only mood A's start index is kept, in tempConstDataStartIndex for
                        // GenerateAddEventList. The start indexes of moods B to F go into
                        // constDataIndexTemp and are not read afterwards.
                        int constDataIndexTemp = 0;

                        colorSequence = application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodA.Wert);
                        if (this.HelperAddColourSequenceToConstData(colorSequence, ref tempConstDataStartIndex, bralatixData, error) == false)
                            return false;

                        if (moodSize.Wert >= 2)
                        {
                            colorSequence = application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodB.Wert);
                            if (this.HelperAddColourSequenceToConstData(colorSequence, ref constDataIndexTemp, bralatixData, error) == false)
                                return false;
                        }

                        if (moodSize.Wert >= 3)
                        {
                            colorSequence = application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodC.Wert);
                            if (this.HelperAddColourSequenceToConstData(colorSequence, ref constDataIndexTemp, bralatixData, error) == false)
                                return false;
                        }

                        if (moodSize.Wert >= 4)
                        {
                            colorSequence = application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodD.Wert);
                            if (this.HelperAddColourSequenceToConstData(colorSequence, ref constDataIndexTemp, bralatixData, error) == false)
                                return false;
                        }

                        if (moodSize.Wert >= 5)
                        {
                            colorSequence = application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodE.Wert);
                            if (this.HelperAddColourSequenceToConstData(colorSequence, ref constDataIndexTemp, bralatixData, error) == false)
                                return false;
                        }

                        if (moodSize.Wert >= 6)
                        {
                            colorSequence = application.defaultParameter.colorSequenceContainer.GetItemByIndex(colourSequenceMoodF.Wert);
                            if (this.HelperAddColourSequenceToConstData(colorSequence, ref constDataIndexTemp, bralatixData, error) == false)
                                return false;
                        }
                    }
                break;
            }
            return true;
        }


		/////////////////////////////
		/////////////////////////////
		// Helper
		// Add color sequence to BRALATIX source code
		private bool HelperAddColourSequence(AppColorSequence parColorSequence, string parArrayName, ref int parArrayStartIndex, BralatixData bralatixData, ref byte tab, ErrorContainer error)
		{
			byte helpLevel;
			int valueCount, valueArraryStartIndex;
			short shortValue;
			ushort ushortValue;

			valueArraryStartIndex = parArrayStartIndex;

			if (parColorSequence != null)
			{
				// No. items
				valueCount = parArrayStartIndex;
				bralatixData.AddBralatixSourceLine(tab, parArrayName + "[" + valueCount.ToString() + "] = " + parColorSequence.Count.ToString());

				// per item
				for (int index = 0; index < parColorSequence.Count; index++)
				{
					AppColorSequenceItem helpItem;
					helpItem = parColorSequence.GetItemByIndex(index);

					// rgb
					valueCount = parArrayStartIndex + 1 + (index * 4);
					bralatixData.AddBralatixSourceLine(tab, parArrayName + "[" + valueCount.ToString() + "] = " + helpItem.ColorNumberString);

					// level
					if (helpItem.level >= 0 && helpItem.level <= 100)
						helpLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(helpItem.level);
					else
						helpLevel = 254;

					// level and modi
					ushortValue = helpItem.BlueToHighByte;
					ushortValue = (ushort)(ushortValue | helpLevel);
					valueCount = parArrayStartIndex + 1 + (index * 4) + 1;
					bralatixData.AddBralatixSourceLine(tab, parArrayName + "[" + valueCount.ToString() + "] = " + ushortValue.ToString());

					// time to hold
					shortValue = (short)(Math.Round(helpItem.timeHold / 0.6, 1));
					valueCount = parArrayStartIndex + 1 + (index * 4) + 2;
					bralatixData.AddBralatixSourceLine(tab, parArrayName + "[" + valueCount.ToString() + "] = " + shortValue.ToString());

					// time to delay
					shortValue = (short)(Math.Round(helpItem.timeDelay / 0.6, 1));
					valueCount = parArrayStartIndex + 1 + (index * 4) + 3;
					bralatixData.AddBralatixSourceLine(tab, parArrayName + "[" + valueCount.ToString() + "] = " + shortValue.ToString());

				}
			}
			else
			{
				error.AddError("No valid colour sequence", "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}
			parArrayStartIndex = valueArraryStartIndex + 1 + (parColorSequence.Count * 4);
			return true;
		}

		/// <summary>
		/// Stores one colour sequence as const data. First comes its item count, whose index is
		/// returned through parConstDataStartIndex. Then follow four entries per item: colour,
		/// level and mode word, hold steps and delay steps. A sequence of 3 items therefore takes 1
		/// + 3 * 4 = 13 entries. The RGBW colour and mode forms are used when CheckRgbwSupported is
		/// true.
		/// </summary>
		private bool HelperAddColourSequenceToConstData(AppColorSequence parColorSequence, ref int parConstDataStartIndex, BralatixData bralatixData, ErrorContainer error)
		{
			int constDataLastIndex = -1;
			byte helpLevel;
			short shortValue;
			short levelModeValue;

            bool flagRgbw = false;
            if (this.CheckRgbwSupported())
                flagRgbw = true;

            if (parColorSequence != null)
			{
				// The count entry is labelled with the action title and sequence title joined by a
				// dot; the item entries below carry only the action title.
				parConstDataStartIndex = bralatixData.constDataConfigContainer.SetConstData((short)parColorSequence.Count, this.Titel.Text + "." + parColorSequence.title);

				// per item
				for (int index = 0; index < parColorSequence.Count; index++)
				{
					AppColorSequenceItem helpItem;
					helpItem = parColorSequence.GetItemByIndex(index);

                    // rgb
                    if (flagRgbw == false)
                    {
                        bralatixData.constDataConfigContainer.SetConstData(helpItem.ColorNumber, this.Titel.Text);
                    }
                    else
                    {
                        bralatixData.constDataConfigContainer.SetConstData(helpItem.ColorNumberRgbw, this.Titel.Text);
                    }
                    // level
                    if (helpItem.level >= 0 && helpItem.level <= 100)
						helpLevel = Common.DaliUtil.InverseDimmkurvePercentToDali(helpItem.level);
					else
						helpLevel = 254;

					// level and modi
                    if (flagRgbw == false)
                    {
                        // The converted level byte is ORed into the value taken from the item. The
                        // cast to short keeps the 16-bit pattern for const data.
                        levelModeValue = (short)(helpItem.BlueToHighByte | helpLevel);
                    }
                    else
                    {
                        levelModeValue = (short)(helpItem.BlueToHighByteRgbw | helpLevel);
                    }
					bralatixData.constDataConfigContainer.SetConstData(levelModeValue, this.Titel.Text);

					// time to hold
					shortValue = BralatixHelperTimeToStep(helpItem.timeHold);
					bralatixData.constDataConfigContainer.SetConstData(shortValue, this.Titel.Text);

					// time to delay
					shortValue = BralatixHelperTimeToStep(helpItem.timeDelay);
					constDataLastIndex = bralatixData.constDataConfigContainer.SetConstData(shortValue, this.Titel.Text);

				}
			}
			else
			{
				error.AddError(Resource.GetString("IDS_E_NoRgbSequence"), "No valid colour sequence", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}

			// constDataLastIndex holds the result of the last store, and a negative value means
			// const data refused it. A sequence with no items also ends here, because the loop
			// never runs and the value stays -1.
			if(constDataLastIndex < 0)
			{
				error.AddError("Effect data outside of memory", "Effect data outside of memory", this, GetConnectedRegionsString(), GetConnectedOutputString());
				return false;
			}

			return true;
		}


        public override string GenerateGetSignalEventListName()
        {
            return StringUtil.Cleanup("ev_" + titel.Text);
        }

        /// <summary>
        /// Writes the event list named by GenerateGetSignalEventListName: the case check from
        /// GenerateHelper_CheckCase, then one effect call on the light control list's array, then
        /// EndList. It needs a light control list set by SetLightControlList and, in colour list
        /// mode, the tempConstDataStartIndex saved by the declaration step. Any other mode text
        /// leaves only the case check in the list.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error)
        {
            byte tab = 2;

            if (lightControlList == null)
            {
                error.AddError("No light output", "No light output", this, GetConnectedRegionsString(), GetConnectedOutputString());
                return false;
            }

            string arrayName = lightControlList.GenerateGetArrayName();
            string variableName = this.GenerateGetVariableName("EffectParamArray");

            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceLine(0, "");
            bralatixData.AddBralatixSourceEventListe(this.GenerateGetSignalEventListName(), "Effect Action: " + this.titel?.ToString());

            // Start event
            if (this.GenerateHelper_CheckCase(bralatixData, ref tab, error) == false)
                return false;

            switch (mode.Text)
            {
                case "changeLoop":
                    // The change loop call takes the light control array and this action's
                    // parameter array, whose values were written by the declaration step.
                    bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectChangeRgb( " + arrayName + "[], " + variableName + "[] )");
                    break;
                case "colorList":
                    if (this.flagFadeTimeSupport == true)
                    {
						// "slow" maps to 7 and anything else to 1, the same two values
						// BralatixHelperTimeToStep uses to convert hold and delay times.
						byte fadeTimeHWValue = 1;
						if(this.colourSequenceSpeed.Text == "slow")
						{
							fadeTimeHWValue = 7;
						}
						
                        // The third argument is 1 for RGBW tables and 0 otherwise, and the fourth
                        // is the fade value. For example, RGB with "slow" gives arguments (array,
                        // start, 0, 7).
                        if (CheckRgbwSupported())
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectChangeRgbTable( " + arrayName + "[], " + tempConstDataStartIndex.ToString() + ", 1, " + fadeTimeHWValue.ToString() + " )");
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectChangeRgbTable( " + arrayName + "[], " + tempConstDataStartIndex.ToString() + ", 0, " + fadeTimeHWValue.ToString() + " )");
                        }
                    }
                    else
                    {
                        // Without fade-time support, RGBW still passes 1, but RGB omits the third
                        // argument altogether, leaving only the array and the start index.
                        if (CheckRgbwSupported())
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectChangeRgbTable( " + arrayName + "[], " + tempConstDataStartIndex.ToString() + ", 1 )");
                        }
                        else
                        {
                            bralatixData.AddBralatixSourceLine(tab, "LightControlListEffectChangeRgbTable( " + arrayName + "[], " + tempConstDataStartIndex.ToString() + " )");
                        }
                    }
                    break;
            }

            bralatixData.AddBralatixSourceLine(0, "EndList");
            return true;
        }


        public override void ReportFillParameter(ReportSection section, bool flagMakeHeader, bool flagShowCategory)
        {
            base.ReportFillParameter(section, flagMakeHeader, flagShowCategory);   
        }

        /// <summary>
        /// Adds one table per active mood: A always, and B to F as moodSize reaches them.
        /// </summary>
        public override void ReportFillExtendedParameter(ReportSection parSection)
        {
            this.ReportAddColorSequencenTable(parSection, this.colourSequenceMoodA.Wert, 0);

            if (this.moodSize.Wert >= 2)
                this.ReportAddColorSequencenTable(parSection, this.colourSequenceMoodB.Wert, 1);

            if (this.moodSize.Wert >= 3)
                this.ReportAddColorSequencenTable(parSection, this.colourSequenceMoodC.Wert, 2);

            if (this.moodSize.Wert >= 4)
                this.ReportAddColorSequencenTable(parSection, this.colourSequenceMoodD.Wert, 3);

            if (this.moodSize.Wert >= 5)
                this.ReportAddColorSequencenTable(parSection, this.colourSequenceMoodE.Wert, 4);

            if (this.moodSize.Wert >= 6)
                this.ReportAddColorSequencenTable(parSection, this.colourSequenceMoodF.Wert, 5);

        }

        /// <summary>
        /// Builds a table for one colour sequence: a header row, then one row per item with its
        /// number counted from 1, hold and delay times, RGB components and, when changeLevel is
        /// set, the level. No table is added when the sequence cannot be found or has no items.
        /// </summary>
        void ReportAddColorSequencenTable(ReportSection parSection, int parSceneIndex, int parMoodIndex)
        {
            string guiText = string.Empty;
            string reporText;
            ReportSection tableSection = null;

            bool fLevel;
            fLevel = changeLevel.Wert;

            AppColorSequence colorSequence = null;
            AppApplication application = this.Application;
            if (application != null)
            {
                // The sequence is looked up through the AppDefaultParameter element found by its
                // XML name. Without that element or an application, no table is produced.
                AppDefaultParameter parameter = application.GetElementByXmlName("AppDefaultParameter") as AppDefaultParameter;
                if (parameter != null)
                {
                    colorSequence = parameter.colorSequenceContainer.GetItemByIndex(parSceneIndex);
                }
            }


            if (colorSequence != null && colorSequence.list.Count > 0)
            {
                tableSection = new ReportSection(ReportSection.SectionStyle.Table, true);

                tableSection.Title = "";
                tableSection.TableOfContents = false;
                ReportSectionRow row = null;

                row = new ReportSectionRow();
                guiText = "Nr.";
                row.AddText(guiText, true);

                reporText = Resource.GetString("IDS_P_TimeHoldSequence");
                guiText = reporText;
                row.AddText(guiText, true);

                reporText = Resource.GetString("IDS_P_TimeDelaySequence");
                guiText = reporText;
                row.AddText(guiText, true);

                reporText = Resource.GetString("IDS_P_Rgb");
                guiText = reporText;
                row.AddText(guiText, true);

                // The Level column appears in the header and in every row under the same flag, so
                // the column counts always agree.
                if (fLevel)
                {
                    reporText = Resource.GetString("IDS_P_Level");
                    guiText = reporText;
                    row.AddText(guiText, true);
                }


                tableSection.AddRow(row);

                for (int index = 0; index < colorSequence.list.Count; index++)
                {
                    AppColorSequenceItem item = colorSequence.GetItemByIndex(index);
                    row = new ReportSectionRow();

                    // Nr.
                    guiText = (index + 1).ToString();
                    row.AddText(guiText, false);

                    // timeHold
                    guiText = StringUtil.NumberToTimeString(item.timeHold);
                    row.AddText(guiText, false);

                    // timeDelay
                    guiText = StringUtil.NumberToTimeString(item.timeDelay);
                    row.AddText(guiText, false);

                    // Rgb
                    int rgbR = 0, rgbG = 0, rgbB = 0;
                    // The stored colour number is split into three components, which are shown in
                    // the form "255, 0, 0".
                    ColorUtil.LongColorNumberToRgb(item.rgb, ref rgbR, ref rgbG, ref rgbB);
                    guiText = rgbR.ToString() + ", " + rgbG.ToString() + ", " + rgbB.ToString();
                    row.AddText(guiText, false);

                    // level
                    if (fLevel)
                    {
                        guiText = item.level.ToString() + " %";
                        row.AddText(guiText, false);
                    }

                    tableSection.AddRow(row);
                }
                parSection.AddSubSection(tableSection);
            }
        }


        private bool ExtractConstDI(string parName, ref string parBase, ref int parIndex)
        {
            bool fRet = false;
            string[] helpArray = parName.Split('_');
            try
            {
                if (parName.Contains("rgb_"))
                {
                    parBase = "rgb_";
                    fRet = true;
                }
                if (parName.Contains("timeHold_"))
                {
                    parBase = "timeHold_";
                    fRet = true;
                }
                if (parName.Contains("timeDelay_"))
                {
                    parBase = "timeDelay_";
                    fRet = true;
                }

                if (fRet == true && helpArray != null && helpArray.Length > 1)
                {
                    parIndex = StringUtil.StringToInt(helpArray[helpArray.Length - 1]);
                    return fRet;
                }
            }
            catch
            {
            }
            return false;
        }


        /// <summary>
        /// Reports the changeLevel setting, i.e. whether the colour sequence also drives the light
        /// level.
        /// </summary>
        public bool IsLightValueChanged()
        {
            return this.changeLevel.Wert;
        }

        /// <summary>
        /// Only synchronized single-mood colour list actions take a priority. The current value is
        /// stored and the incremented value is returned, so a call with 4 stores 4 and returns 5.
        /// Other actions return 4 unchanged, letting the caller pass the result on to the next
        /// action.
        /// </summary>
        public int SynchronizationSetPriority(int parPriority)
        {
            if (this.mode.Text == "colorList" && this.synchronization.Wert == true && this.moodSize.Wert <= 1)
            {
                this.tempPriority = parPriority++;
            }
            return parPriority;
        }

		/// <summary>
		/// Reports whether colour sequence parId is used by this action as a synchronized effect.
		/// Actions not in colour list mode, not synchronized, or with more than one mood report
		/// false.
		/// </summary>
		public bool SynchronizationIsEffectDataUsed(int parId)
		{
            if (this.mode.Text == "colorList" && this.synchronization.Wert == true && this.moodSize.Wert <= 1)
			{
                if (this.colourSequenceMoodA.Wert == parId)
                    return true;
                if ((this.moodSize.Wert >= 2) && (this.colourSequenceMoodB.Wert == parId))
                    return true;
                if ((this.moodSize.Wert >= 3) && (this.colourSequenceMoodC.Wert == parId))
                    return true;
                if ((this.moodSize.Wert >= 4) && (this.colourSequenceMoodD.Wert == parId))
                    return true;
                if ((this.moodSize.Wert >= 5) && (this.colourSequenceMoodE.Wert == parId))
                    return true;
                if ((this.moodSize.Wert >= 6) && (this.colourSequenceMoodF.Wert == parId))
                    return true;
            }
            return false;
		}

        /// <summary>
        /// Only colour list mode supports the runtime state query.
        /// </summary>
        public override bool BralatixStateSupported()
        {
            if (this.mode.Text == "colorList") 
                return true;
            else
                return false;
        }

        /// <summary>
        /// Requests elements 0, 2, 3, 4 and 5 of the main array. BralatixStateResult reads back
        /// exactly these indexes.
        /// </summary>
        public override AppCheckBralatixStateHelper BralatixStateQuery()
        {
            string arrayName = this.GenerateGetArrayName();
            AppCheckBralatixStateHelper retBralatixStateHelper = new AppCheckBralatixStateHelper();

            retBralatixStateHelper.AddVariable(arrayName, 0);    // Status Run Stop
            retBralatixStateHelper.AddVariable(arrayName, 2);    // current mood
            retBralatixStateHelper.AddVariable(arrayName, 3);    // current mood, Count
            retBralatixStateHelper.AddVariable(arrayName, 4);    // current number
            retBralatixStateHelper.AddVariable(arrayName, 5);    // total time

            return retBralatixStateHelper;
        }

        /// <summary>
        /// Formats the runtime state. Bit 0 of element 0 decides between stopped and running. For a
        /// running effect with more than one mood, the current mood letter and the count from
        /// element 3 are appended. Element 4 and the total from element 5 follow on a new indented
        /// line.
        /// </summary>
        public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
        {
            StringBuilder retString = new StringBuilder();

            int readValue;
            int total;

            string arrayName = this.GenerateGetArrayName();
            readValue = parBralatixStateHelper.GetValue(arrayName, 0);

            if ((readValue & 0x1) == 0)
            {
                retString.Append("Stoped");
            }

            if ((readValue & 0x1) != 0)
            {
                retString.Append("Run");

                // current Step
                total = parBralatixStateHelper.GetValue(arrayName, 3);
                if (total > 1)
                {
                    retString.Append(" - ");

                    // Mood numbers 0 to 14 map to letters A to O. Any other value adds no letter,
                    // but the count in brackets is still appended.
                    readValue = parBralatixStateHelper.GetValue(arrayName, 2);
                    switch (readValue)
                    {
                        case 0: retString.Append("A"); break;
                        case 1: retString.Append("B"); break;
                        case 2: retString.Append("C"); break;
                        case 3: retString.Append("D"); break;
                        case 4: retString.Append("E"); break;
                        case 5: retString.Append("F"); break;
                        case 6: retString.Append("G"); break;
                        case 7: retString.Append("H"); break;
                        case 8: retString.Append("I"); break;
                        case 9: retString.Append("J"); break;
                        case 10: retString.Append("K"); break;
                        case 11: retString.Append("L"); break;
                        case 12: retString.Append("M"); break;
                        case 13: retString.Append("N"); break;
                        case 14: retString.Append("O"); break;
                    }

                    retString.Append("(");
                    retString.Append(total.ToString());
                    retString.Append(")");

                }

                // current step
                retString.Append(System.Environment.NewLine + "       ");
                readValue = parBralatixStateHelper.GetValue(arrayName, 4);
                retString.Append(readValue.ToString());

                // total time
                retString.Append(" - ");
                readValue = parBralatixStateHelper.GetValue(arrayName, 5);

                // Element 5 is scaled by 6/10 with integer arithmetic and split by 60. For
                // example, 1000 becomes 600 and is shown as "10:00", and 125 becomes 75 and is
                // shown as "1:15".
                readValue *= 6;
                readValue /= 10;

                total = readValue / 60;
                retString.Append(total.ToString());
                retString.Append(":");

                total = readValue % 60;
                retString.Append(total.ToString("00"));
            }

            return retString.ToString();
        }

        /// <summary>
        /// Uses table entry 7 only when fade time is supported and the speed is not "fast";
        /// otherwise it uses entry 1. This matches the fade value written in GenerateAddEventList.
        /// </summary>
        short BralatixHelperTimeToStep(double parTime)
        {
			if(this.flagFadeTimeSupport == false || this.colourSequenceSpeed.Text == "fast")
			{
				return BralatixHelperTimeToStep( parTime, 1 );
			}
			else
			{
				return BralatixHelperTimeToStep( parTime, 7 );
			}

        }

        /// <summary>
        /// Converts a time into steps by dividing by the divisor chosen for parFadeTime and
        /// rounding to a whole number. Math.Round uses its default midpoint-to-even rule. For
        /// example, 3.0 with entry 1 gives 3.0 / 0.6 = 5, while entry 7 gives 0.6, which rounds to
        /// 1. Values outside 0..15 keep the initial divisor 0.6.
        /// </summary>
        short BralatixHelperTimeToStep(double parTime, byte parFadeTime)
        {
            double helpInt = 0.6;

            switch (parFadeTime)
            {
                case 0: helpInt = 0.6; break;
                case 1: helpInt = 0.6; break;
                case 2: helpInt = 0.9; break;
                case 3: helpInt = 1.3; break;
                case 4: helpInt = 1.8; break;
                case 5: helpInt = 2.6; break;
                case 6: helpInt = 3.8; break;
                case 7: helpInt = 5; break;
                case 8: helpInt = 8.5; break;
                case 9: helpInt = 11; break;
                case 10: helpInt = 15.5; break;
                case 11: helpInt = 22; break;
                case 12: helpInt = 31.5; break;
                case 13: helpInt = 43; break;
                case 14: helpInt = 63; break;
                case 15: helpInt = 90; break;
            }

            return (short)(Math.Round(parTime / helpInt, 0));
        }

		/// <summary>
		/// Clears the flag first, so that a missing application or unit falls back to the behaviour
		/// without fade time.
		/// </summary>
		private void UpdateFadeTimeSupported()
		{
            this.flagFadeTimeSupport = false;

            AppApplication application = this.Application;
            if (application != null && application.daliUnit != null && application.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.RgbEffectTableFadeTime) == true)
            {
                this.flagFadeTimeSupport = true;
            }
		}

        /// <summary>
        /// Maps a mood position to its field by letter, 0 to colourSequenceMoodA and 2 to
        /// colourSequenceMoodC, and returns the title of the sequence it refers to. A position at
        /// or beyond moodSize, a missing field, no application, or an index past the container's
        /// list gives null.
        /// </summary>
        public string HelperGetModeTitleById(byte parId)
        {
            if (parId >= 0 && parId < moodSize.Wert)
            {
                char buchstabe = Convert.ToChar(65 + parId);
                string dataItemName = "colourSequenceMood" + buchstabe;

                ValidByte teIn = GetParameterByName(dataItemName) as ValidByte;
                if (teIn != null)
                {
                    AppApplication application = this.Application;
                    if (application != null)
                    {
                        if (teIn.Wert < application.defaultParameter.colorSequenceContainer.list.Count)
                        {
                            return application.defaultParameter.colorSequenceContainer.list[teIn.Wert].title;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// For the keys "mood_A" to "mood_F", adds the title of the referenced sequence to
        /// parStringContainer and returns true. Unknown keys, no application, or an out-of-range
        /// index leave the container unchanged and return false. Unlike HelperGetModeTitleById,
        /// moodSize is not consulted.
        /// </summary>
        public bool GetMoodText(string parMood, StringContainer parStringContainer)
        {
            string dataItemName;
            switch(parMood)
            {
                case "mood_A": dataItemName = "colourSequenceMoodA"; break;
                case "mood_B": dataItemName = "colourSequenceMoodB"; break;
                case "mood_C": dataItemName = "colourSequenceMoodC"; break;
                case "mood_D": dataItemName = "colourSequenceMoodD"; break;
                case "mood_E": dataItemName = "colourSequenceMoodE"; break;
                case "mood_F": dataItemName = "colourSequenceMoodF"; break;
                default: return false;
            }
            ValidByte teIn = GetParameterByName(dataItemName) as ValidByte;
            if (teIn != null)
            {
                AppApplication application = this.Application;
                if (application != null)
                {
                    if (teIn.Wert < application.defaultParameter.colorSequenceContainer.list.Count)
                    {
                        parStringContainer.Add(application.defaultParameter.colorSequenceContainer.list[teIn.Wert].title);
                        return true;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// Applies the swarm rule without a report: a swarm action always ends with changeLevel
        /// false.
        /// </summary>
        public override void CheckRepairForValidFunction()
        {
            if (this.IfSwarm() == true)
            {
                changeLevel.ValidWert = false;
            }
        }
    }
}
