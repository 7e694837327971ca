/*
 * Defines an output element that drives one outgoing 1-bit BAOS channel and accepts connections
 * only from the action type named AppAction_FailureState_Relay. Its descriptor list is static and
 * shared: InitClass adds the common items and the connect filter, and the constructor appends the
 * channel descriptor once. The constructor then creates the per-instance channel value. Beyond
 * that, the class fills the property grid and adds a button that opens the BAOS search form. It
 * also clones itself with a new GUID and title and reports whether a given channel is in use.
 */
using Common;
using System;
using System.ComponentModel;
using System.Drawing;

namespace DaliApplication
{
    public class AppOutput_KnxError : AppOutput
    {
        /// <summary>
        /// Shared by all instances and null until InitClass runs; that null is what makes the
        /// constructor call InitClass.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        public static XmlNameFilter connectXmlNameFilter = null;

        public ValidUInt16 knx1BitChannel = null;

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        /// <summary>
        /// Only the common items from InitClassDefault go into the list here; the channel
        /// descriptor is appended later by the constructor. Both parts are guarded, so repeated
        /// calls change nothing.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                InitClassDefault(dataItemList);
            }

            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("AppAction_FailureState_Relay");
            }
        }

        public AppOutput_KnxError()
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            DataItemDiscriptor item = null;

            // Instead of a flag, the list is searched by name, so the channel descriptor is
            // appended only once across all instances.
            if (dataItemList.GetDataItemByName("knx1BitChannel") == null)
            {
                item = new DataItemDiscriptor("knx1BitChannel", "IDS_P_Knx1BitBaosChannel", "IDS_C_Default", 150);
                item.DataItemEditor = new DataItemEditor_KnxBaosChannel(1, KNX_BAOS.KnxBaos.TypeDirection.Out);
                dataItemList.list.Add(item);
            }

            this.xmlName = "AppOutput_KnxError";
            this.name = "IDS_T_KnxOutputError";
            this.propertyGridColorStyleId = 1;

            base.InitDefault(dataItemList);

            knx1BitChannel = new ValidUInt16(dataItemList.GetDataItemByName("knx1BitChannel"), this);
            // A new output starts with channel 0.
            knx1BitChannel.ValidWert = 0;
            dataItems.Add(knx1BitChannel);
        }

        public override string TitelBase
        {
            get
            {
                return Common.Resource.GetString("IDS_T_KnxOutputError");
            }
        }

        /// <summary>
        /// This class adds its own descriptors only when deep is between 1 and deepMax; the base
        /// call runs at every depth. With onlyDefault the order is title, template title (template
        /// projects only), comment, channel, then useInRegion.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    if (IsTemplateProject)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    list.AddItem(dataItemList.GetDataItemByName("comment"));

                    KNX_BAOS.KnxBaos knxBaos = null;
                    AppApplication app = Application;
                    if (app != null)
                    {
                        knxBaos = app.knxBaos;
                    }
                    // The channel field is listed whatever the gateway mode; there is no mode
                    // selector in this class.
                    HelperAddKnxChannelDiscriptor(dataItemList, list, "knx1BitChannel");

                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        /// <summary>
        /// For "PropertyExpander" returns the output-device label and the full title; other values,
        /// null included, go to the base.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            if (formatText != null)
            {
                if (formatText == "PropertyExpander")
                {
                    return Common.Resource.GetString("IDS_N_OutputDevice") + ": " + this.TitelFull.Text;
                }
            }

            return base.GetTextInfo(formatText);
        }

        public override string ToString()
        {
            return titel.Text;
        }

        /// <summary>
        /// Keeps the base buttons, or starts a new container when the base returns none, and
        /// appends one that opens the BAOS search form.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer cont = base.GetButtonParameterContainer();
            if (cont == null)
            {
                cont = new ButtonParameterContainer();
            }

            string text = Common.Resource.GetString("IDS_L_KnxBaos");
            Image image = Common.Resource.GetBitmap("KNX_logo32", "LibrarySyrovio");
            cont.Add(text, image, DlgButtonOpenKnxBaosDialog);

            return cont;
        }

        public void DlgButtonOpenKnxBaosDialog(object sender, EventArgs e)
        {
            AppApplication app = Application;
            if (app != null)
            {
                app.KnxOpenBaosSearchForm(this);
            }
        }

        /// <summary>
        /// The clone gets a fresh GUID, and when parCopyExtension is non-null, a title. The title
        /// comes from a valid title template or from this title combined with parCopyExtension. The
        /// container is the application's when parSystem is an AppApplication, otherwise this
        /// output's own. Other values keep their constructor defaults.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            AppOutput_KnxError newObj = new AppOutput_KnxError();
            Guid newGuid = System.Guid.NewGuid();
            newObj.guid.ValidText = newGuid.ToString();

            if (parCopyExtension != null)
            {
                AppOutputContainer cont = null;

                AppApplication app = parSystem as AppApplication;
                if (app != null)
                {
                    cont = app.outputContainer;
                }
                else
                {
                    cont = OutputContainer;
                }
                if (cont != null)
                {
                    if ((titleTemplate != null) && titleTemplate.Valid)
                    {
                        string newTitel = StringUtil.Cleanup(titleTemplate.Text, false, true, true, true);
                        cont.AutoTitel(newObj, newTitel, Element.TitleSeperator.Blank, true, null);
                    }
                    else
                    {
                        cont.ChangeTitel(newObj, StringUtil.MakeCopyString(Titel.Text, parCopyExtension));
                    }
                }
            }

            return newObj;
        }

        public override bool Check(ErrorContainer parError)
        {
            bool ok = true;

            return ok;
        }

        /// <summary>
        /// Matches only a valid stored channel equal to parChannel; parUsingInfo then gets the
        /// title and the field's text, and is left unchanged when false is returned.
        /// </summary>
        public override bool IfBaosChannelUsed(ushort parChannel, ref string parUsingInfo)
        {
            if (knx1BitChannel.Valid && (knx1BitChannel.Wert == parChannel))
            {
                parUsingInfo = this.Titel.Text + "  :  " + knx1BitChannel.DataItem.Text;
                return true;
            }

            return false;
        }
    }
}
