/*
 * A dockable tool window that shows DALI bus traffic on two tabs: a live tab bound to the item
 * container of the currently selected dali unit, and a file tab that reads recorded spy files one
 * page at a time through a DaliSpyReader into a local container capped at MaxDaliItems. Broadcast
 * messages pick the unit and can start or stop recording; while recording, events from the unit's
 * port container are passed on to OnlineSpyFile. Each tab has its own DaliSpyFilter and column
 * list, both saved and restored through WriteXml and ReadXml, and the list controls ask
 * CheckFilter whether an item is shown. The tab Enter handlers reconfigure the shared toolbar and
 * the 3-byte analyse display, and file analysis reports back through the DlgAnalysingFinished and
 * DlgShowDaliItem callbacks. Progress updates are marshalled to the UI thread with Invoke when
 * needed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security.Permissions;
using System.Text;
using WeifenLuo.WinFormsUI.Docking;
using Common;
using static Common.LogbookTypes;
using DaliApplication;
using Spy;
using Spy.Forms;
using Common.Controls;

namespace Spy.Panels
{
  public partial class Panel_Spy : ToolWindow
        {
            /// <summary>
            /// Item cap for both the local file container (set in the constructor) and the unit's
            /// container (set in SetDaliUnit), so both lists are limited to the same size.
            /// </summary>
            const int MaxDaliItems = 20000;
            /// <summary>
            /// Display time in milliseconds passed to ToolTip.Show when the mouse hovers over the
            /// file name label.
            /// </summary>
            const int ConstToolTipDelay = 10000;
            /// <summary>
            /// Passed to PathUtil.GetPathShort wherever a file path is put into
            /// toolStripTextFileName, so the toolbar label stays short while the tooltip carries
            /// the full path.
            /// </summary>
            const int ConstMaxLength = 50;       // max length of the text to show in toolbar
            /// <summary>
            /// Full path shown by the hover tooltip; every place that changes toolStripTextFileName
            /// also sets this, and both are emptied together when no file applies.
            /// </summary>
            private string ToolTipFilePath = String.Empty; // save as above as absolut path

            /// <summary>
            /// Recording target for the live tab; setting its Open property opens or closes the
            /// file, and its default path is built once in the constructor.
            /// </summary>
            public SpyFileManager OnlineSpyFile = new SpyFileManager();
            /// <summary>
            /// Currently bound unit, or null when none; change it only through SetDaliUnit so the
            /// listener, the list container and the labels stay in step.
            /// </summary>
            private DaliCommunication.DaliUnit_BaseExtended daliUnit;
            
            /// <summary>
            /// True after the file tab was entered and false after the live tab was entered;
            /// InputModeInit and SetOfflineSpy3ByteAnalyseMode branch on it.
            /// </summary>
            bool offlineSpyVisible;

            /// <summary>
            /// Filter for the live list; replaced by the filter dialog on OK and restored from the
            /// FilterOnline element by ReadXml.
            /// </summary>
            private DaliSpyFilter OnlineFilter = new DaliSpyFilter();

            // offline spy
            private DaliSpyReader daliSpyReader;

            /// <summary>
            /// Listener for unit change messages, created on the first non-null unit and then
            /// reconnected to each new unit with SingleConnect.
            /// </summary>
            public MessageListenerHelper messageListenerHelper_DaliUnit;

            /// <summary>
            /// Holds only the items of the page being shown; ShowPage empties it and
            /// DlgShowDaliItem refills it one item at a time.
            /// </summary>
            DaliCommunication.DaliItemContainer OfflineDaliItemContainer = new DaliCommunication.DaliItemContainer();
            /// <summary>
            /// Filter for the file tab; given to the reader in the constructor and again through
            /// SetFilterAndAnalyseFile after the filter dialog closes with OK.
            /// </summary>
            private DaliSpyFilter OfflineFilter = new DaliSpyFilter();
            /// <summary>
            /// The delegate is kept in a field so the very same instance can be removed before it
            /// is added again; a new delegate each time could not be removed.
            /// </summary>
            private DaliCommunication.ReceiveDaliEventEventHandler VariableReceiveDaliEvent; // doppelte Messages vermeiden!

            /// <summary>
            /// Full path of the loaded spy file, or empty when none; set by the open dialog and
            /// emptied by Clear on the file tab.
            /// </summary>
            string OfflineSpyFileName = string.Empty;
            
            // init auf Dali 2 (StartDevice), auch moeglich SYROVIO (StartInput)
            DaliCommunication.DaliItemGenerator[] offlineItemGenerator = new DaliCommunication.DaliItemGenerator[16];
            /// <summary>
            /// Only Dali2 or Syrovio end up here, because SetOfflineSpy3ByteAnalyseMode turns a
            /// requested Auto into Dali2.
            /// </summary>
            private DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode offlineSy3ByteAnalyseMode =
                DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2;

            /// <summary>
            /// Set when a spyStartRecord broadcast started recording, so that only a
            /// broadcast-started recording is stopped by spyStopRecord.
            /// </summary>
            private bool flagStartSpyRecordByBroadcastCommand;
            /// <summary>
            /// Set when a spyStartRecord broadcast switched the unit's spy on, so that
            /// spyStopRecord switches it off only in that case and leaves a manual setting alone.
            /// </summary>
            private bool flagEnableSpyByBroadcastCommand;

            // hinter dem Dateinamen angehaengter Text zur Antizipation von Dateientypen
            string additionalFileNameString = string.Empty;
            /// <summary>
            /// Last page that ShowPage read successfully; the four paging buttons count from it.
            /// </summary>
            private int selectPageNumber;

        /// <summary>
        /// our list of items
        /// </summary>
        private DataItemDiscriptorList allItems = new DataItemDiscriptorList();

        /// <summary>
        /// The order below matters: the designer controls must exist before any text, filter or
        /// container is set on them.
        /// </summary>
        public Panel_Spy()
        {
            this.InitializeComponent();

            // set MaxNumberItems
            this.OfflineDaliItemContainer.MaxNumberItems = MaxDaliItems;

            // update text
            this.UpdateText();

            DaliCommunication.DaliItemDescriptionCenter.InitClass();

            this.SetDaliUnit(null);
            
            // The live list hides its context menu and shows the index column; the file list is
            // set up the same way below.
            this.baseListControlOnlineSpy.MenuVisible = false;
            this.baseListControlOnlineSpy.IndexVisible = true;
            
            // The filter handler is installed before the first UpdateList so even the first fill
            // goes through CheckFilter with OnlineFilter.
            this.baseListControlOnlineSpy.SetFilter(new FilterActionHandler(this.FilterActionHandlerOnline));
            this.baseListControlOnlineSpy.UpdateList();

            this.baseListControlOfflineSpy.MenuVisible = false;
            this.baseListControlOfflineSpy.IndexVisible = true;

            this.baseListControlOfflineSpy.SetFilter(new FilterActionHandler(this.FilterActionHandlerOffline));
            // The file list is bound to the local container from the start, whereas the live list
            // gets a container only once SetDaliUnit receives a unit.
            this.baseListControlOfflineSpy.SetContainer(this.OfflineDaliItemContainer);
            this.baseListControlOfflineSpy.UpdateList();
            this.baseListControlOfflineSpy.FlagUseStartIndex = true;

            // Standard WinForms double buffering, so the whole panel is painted off screen in
            // WM_PAINT, which reduces flicker.
            this.SetStyle(ControlStyles.DoubleBuffer |
              ControlStyles.UserPaint |
              ControlStyles.AllPaintingInWmPaint,
              true);

            // append column items to list
            this.FillDataItemDiscriptorList();

            // Every broadcast message reaches DlgReceiveBroadcastMessage from here on; unit
            // selection and record commands arrive this way.
            Common.BroadcastMessageCenter.ReceiveEventHandler += this.DlgReceiveBroadcastMessage;

            // Stop stays disabled until a recording is running; SpyStartRecord and the live tab's
            // Enter handler enable it.
            this.toolStripButtonSpyStop.Enabled = false;

            // UpdateText has already set the localized file name caption above; this adds the ": "
            // separator after it.
            toolStripLabelFileName.Text += @": ";

            // Each of the 16 generators is a separate object handed to the reader below;
            // SetOfflineSpy3ByteAnalyseMode later changes flags on these same instances.
            for (int i = 0; i < offlineItemGenerator.Length; i++)
            {
                offlineItemGenerator[i] = new DaliCommunication.DaliItemGenerator();
            }
            // The reader receives the generators and the current OfflineFilter and does all
            // parsing and paging of spy files.
            daliSpyReader = new DaliSpyReader(offlineItemGenerator, this.OfflineFilter);

        this.baseListControlOnlineSpy.scrollState = BaseListControl.ScrollState.End;
            // Builds the default folder and name used when a recording is opened without going
            // through the record options dialog.
            this.OnlineSpyFile.MakeApplicationFilePath();
        } // public Panel_Spy()

        /// <summary>
        /// Shows the coupler mode drop-down and its label and brings the spy mode label in line
        /// with the bound unit, which at load time may still be none.
        /// </summary>
        private void Panel_Spy_Load(object sender, EventArgs e)
        {
            toolStripDropDownButton_CouplerMode.Visible = true;
            toolStripLabel_CouplerMode.Visible = true;

            // update the spy state
            this.UpdateSpyState();
        }

        // set the language dependent texts
        private void UpdateText()
        {
            // Replaces the resource keys that the designer stores as texts with localized strings;
            // the file name caption gets its ": " suffix afterwards in the constructor.
            this.tabPageOnlineSpy.Text = Common.Resource.GetString("IDS_OnlineSpy");
            this.tabPageOfflineSpy.Text = Common.Resource.GetString("IDS_FileSpy");
            this.toolStripPageUp.Text = Common.Resource.GetString("IDS_PageUp");
            this.toolStripPageUp10.Text = Common.Resource.GetString("IDS_PageUp10");
            this.toolStripPageDown.Text = Common.Resource.GetString("IDS_PageDown");
            this.toolStripPageDown10.Text = Common.Resource.GetString("IDS_PageDown10");
            this.toolStripButtonSpyRecord.Text = Common.Resource.GetString("IDS_Record");
            this.toolStripButtonSpyPlay.Text = Common.Resource.GetString("IDS_Play");
            this.toolStripButtonSpyStop.Text = Common.Resource.GetString("IDS_WizardStop");
            this.toolStripButtonRecordOptions.Text = Common.Resource.GetString("IDS_RecordOptions");
            this.toolStripButtonSequenceEditor.Text = Common.Resource.GetString("IDS_Editor");
            this.toolStripButtonSpyFilter.Text = Common.Resource.GetString("IDS_SpyOptions");
            this.toolStripButtonSpyFileOpen.Text = Common.Resource.GetString("IDS_FileOpen");
            this.toolStripButtonSpyClear.Text = Common.Resource.GetString("IDS_Clear");
            this.toolStripButtonSpyExport.Text = Common.Resource.GetString("IDS_Export");
            this.toolStripLabelFileName.Text = Common.Resource.GetString("IDS_FileName");
            this.TabText = Common.Resource.GetString("IDS_Spy");
            this.Text = Common.Resource.GetString("IDS_Spy");
        } // private void UpdateText()

        // append all items
        private void FillDataItemDiscriptorList()
        {
            // Master list of every column the lists can show; ReadXml and the filter dialog choose
            // from it. Each entry gives a key, a resource id for the header and how the column
            // sorts.
            this.allItems.list.Add(new DataItemDiscriptor("absoluteTime",  "IDS_AbsoluteTime",  TypeSortBy.Time, 150));
            this.allItems.list.Add(new DataItemDiscriptor("eventTime",     "IDS_EventTime", TypeSortBy.Time, 100));
            this.allItems.list.Add(new DataItemDiscriptor("settlingTimeTe","IDS_SettlingTimeTe", TypeSortBy.Number, 100));
            this.allItems.list.Add(new DataItemDiscriptor("settlingTime",  "IDS_SettlingTime", TypeSortBy.Number, 100));
            this.allItems.list.Add(new DataItemDiscriptor("priority",      "IDS_Priority",  TypeSortBy.Number,   100));
            this.allItems.list.Add(new DataItemDiscriptor("port",          "IDS_Port",      TypeSortBy.Text,     60));
            this.allItems.list.Add(new DataItemDiscriptor("addressType",   "IDS_AddressType",   TypeSortBy.NumberInText, 100));
            this.allItems.list.Add(new DataItemDiscriptor("channel",       "IDS_Channel",   TypeSortBy.Number,   75));
            this.allItems.list.Add(new DataItemDiscriptor("type",          "IDS_Type",      TypeSortBy.Text,    100));
            this.allItems.list.Add(new DataItemDiscriptor("data",          "IDS_Data",      TypeSortBy.NumberInText, 75));
            this.allItems.list.Add(new DataItemDiscriptor("command",       "IDS_Command",   TypeSortBy.NumberInText, 80));
            this.allItems.list.Add(new DataItemDiscriptor("description",   "IDS_Description", TypeSortBy.Text,   200));
            this.allItems.list.Add(new DataItemDiscriptor("value",         "IDS_Value",       TypeSortBy.NumberInText,   150));
            this.allItems.list.Add(new DataItemDiscriptor("deviceType",    "IDS_DeviceType",  TypeSortBy.Number,   100));
            this.allItems.list.Add(new DataItemDiscriptor("flagSelf",    "Self",  TypeSortBy.Number,   100));
        } // private void FillDataItemDiscriptorList()

        public override void WriteXml(Common.XmlWriter writer)
        {
            // Writes column layouts and filters of both tabs as four named child elements; ReadXml
            // finds them by name, so their order in the file does not matter.
            writer.Xml.WriteStartElement("ColumnOnline");
            this.baseListControlOnlineSpy.DataItemList.WriteXml(writer);
            writer.Xml.WriteEndElement();

            //-offline spy
            writer.Xml.WriteStartElement("ColumnOffline");
            this.baseListControlOfflineSpy.DataItemList.WriteXml(writer);
            writer.Xml.WriteEndElement();

            //- filter
            writer.Xml.WriteStartElement("FilterOffline");
            this.OfflineFilter.WriteXml(writer);
            writer.Xml.WriteEndElement();

            writer.Xml.WriteStartElement("FilterOnline");
            this.OnlineFilter.WriteXml(writer);
            writer.Xml.WriteEndElement();
        } // public override void WriteXml(Common.XmlWriter writer)

        /// <summary>
        /// Walks the nodes inside the current element and restores columns and filters from the
        /// child elements written by WriteXml; unknown elements are skipped.
        /// </summary>
        public override void ReadXml(Common.XmlReader reader)
        {
            bool flagExit = false;
            // Name of the enclosing element, kept so isItemEnd can tell when the reader has
            // reached its closing tag.
            string itemString = reader.Xml.Name;
            
            try
            {
                // An empty element such as <Panel/> has no children and no end tag, so the loop is
                // skipped.
                flagExit = reader.Xml.IsEmptyElement;
                while (!flagExit)
                {
                    // Read returns false at the end of the stream, which also ends the loop.
                    flagExit = !reader.Xml.Read();

                    if (!flagExit)
                    {
                        // Each node is handled in its own try block, so a bad section is reported
                        // and reading continues with the following node.
                        try
                        {
                            // is it an element?
                            if (reader.Xml.NodeType == XmlNodeType.Element)
                            {
                                string xmlName = reader.Xml.Name;
                                switch (xmlName)
                                {
                                    case "ColumnOffline":
                                        {
                                            // The stored columns are matched against allItems,
                                            // then the header is rebuilt so the list shows the
                                            // restored column set.
                                            this.baseListControlOfflineSpy.DataItemList.ReadXml(reader, this.allItems);
                                            // reread the visible columns
                                            this.baseListControlOfflineSpy.UpdateColumnsHeader();

                                            break;
                                        } // case "ColumnOffline":
                                      
                                    case "ColumnOnline":
                                        {
                                            this.baseListControlOnlineSpy.DataItemList.ReadXml(reader, this.allItems);
                                            // reread the visible columns
                                            this.baseListControlOnlineSpy.UpdateColumnsHeader();
                                            break;
                                        }

                                    case "FilterOnline":
                                        {
                                            OnlineFilter.ReadXml(reader);
                                            // A restored filter that selects anything switches to
                                            // the live tab and marks its caption with the filter
                                            // text, the same marking the filter dialog applies.
                                            if (this.OnlineFilter.FilterSelected())
                                            {
                                                // show filter parameter in tabText
                                                tabControlSpy.SelectTab(Tab.onlineSpyName);
                                                string tabText = Common.Resource.GetString("IDS_OnlineSpy");
                                                tabText += " (";
                                                tabText += Common.Resource.GetString("IDS_Filter");
                                                tabText += ")";
                                                tabControlSpy.SelectedTab.Text = tabText;

                                                // Protocol online spy filter set
                                                Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                                  @"online spy filter set.");
                                                Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                                  this.OnlineFilter.ToString());
                                            }
                                            break;
                                        } // case "FilterOnline":

                                    case "FilterOffline":
                                        {
                                            this.OfflineFilter.ReadXml(reader);
                                            // Same as the live case, for the file tab: select it,
                                            // add the filter marking to its caption and log the
                                            // filter.
                                            if (this.OfflineFilter.FilterSelected())
                                            {
                                                // show filter parameter in tabText
                                                tabControlSpy.SelectTab(Tab.offlineSpyName);
                                                string tabText = Common.Resource.GetString("IDS_FileSpy");
                                                tabText += " (";
                                                tabText += Common.Resource.GetString("IDS_Filter");
                                                tabText += ")";
                                                tabControlSpy.SelectedTab.Text = tabText;                                              

                                                // Protocol offline spy filter set
                                                Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                                  @"offline spy filter set.");
                                                Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                                  this.OfflineFilter.ToString());
                                            }
                                            break;
                                        } // case "FilterOffline":
                                }
                            }

                            // The end check runs on every node, not only on elements, so the loop
                            // stops at the closing tag of the enclosing element.
                            if (reader.isItemEnd(itemString))
                            {
                                flagExit = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            errorOut.Report(ex);
                        }
                    } // if (not flagExit...
                } // while
            }
            catch
            {
            }
        } // public override void ReadXml(Common.XmlReader reader)
        
        /// <summary>
        /// Broadcast messages come in as the sender; any other sender is ignored, and InvokeHelper
        /// passes the message on to DlgBroadcastMessageInvoke.
        /// </summary>
        public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
        {
            BroadcastMessage message = sender as BroadcastMessage;
            if (message != null)
            {
                message.InvokeHelper(this, this.DlgBroadcastMessageInvoke, e);
            }
        }
        public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
        {
            // Unit selection messages rebind the live tab, and the record messages start or stop
            // recording on behalf of another part of the application.
            switch (message.Type)
            {
                case "actualAppApplication":
                case "selectAppApplication":
                    // An application without a unit leaves the current binding unchanged, whereas
                    // a unit message carrying null unbinds the live tab.
                    AppApplication appApplication = message.Data1 as AppApplication;
                    if (appApplication != null && appApplication.daliUnit != null)
                    {
                        this.SetDaliUnit(appApplication.daliUnit);
                    }
                    break;

                case "actualDaliUnit":
                case "selectDaliUnit":
                    DaliCommunication.DaliUnit_BaseExtended daliUnit = message.Data1 as DaliCommunication.DaliUnit_BaseExtended;

                    this.SetDaliUnit(daliUnit);
                    break;

                case "spyStartRecord":
                    {
                        // spy when use broadcast message?
                        // spyOnlySignal --> only spy enable...
                        if (this.daliUnit != null && this.daliUnit.IsOnline())
                        {
                            // UpdateSpyState maps Wert 2 to full spy and 1 to only signal, so a
                            // value below 2 means spy is not fully on; it is switched on here and
                            // the flag remembers that the broadcast did it.
                            if (this.daliUnit.daliUnitProperties.spy.Valid && this.daliUnit.daliUnitProperties.spy.Wert < 2)
                            {
                                // schreibe es sofort ins DaliUnit!
                                // spyOn/Off ist nur online moeglich.
                                this.daliUnit.daliUnitProperties.SpyOn();
                                this.flagEnableSpyByBroadcastCommand = true;
                            }
                            // The broadcast flag is set after SpyStartRecord even if a recording
                            // was already open, so a later spyStopRecord will close it.
                            this.SpyStartRecord();
                            this.flagStartSpyRecordByBroadcastCommand = true;
                        }
                    break;
                } // case "spyStartRecord":

                case "spyStopRecord":
                    {
                        // Spy is switched off only if the matching start broadcast switched it on
                        // and the unit is still online; a spy mode set by hand stays as it is.
                        if (this.flagEnableSpyByBroadcastCommand && this.daliUnit != null && this.daliUnit.IsOnline())
                        {
                            // schreibe es sofort ins DaliUnit!
                            this.daliUnit.daliUnitProperties.SpyOff();
                            this.flagEnableSpyByBroadcastCommand = false;
                        }
                        // Only a recording started by a broadcast is stopped; one started with the
                        // Record button keeps running.
                        if (this.flagStartSpyRecordByBroadcastCommand)
                        {
                            this.SpyStopRecord();
                            this.flagStartSpyRecordByBroadcastCommand = false;
                        }
                        break;
                    } // case "spyStopRecord":
            } // switch
        } // DlgBroadcastMessageInvoke(BroadcastMessage...
        
        #region --- spy from daliUnit ---
        // set spy dali unit
        public void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            // Passing the unit that is already bound does nothing, so repeated selection
            // broadcasts cause no reconnects.
            if (daliUnit != parDaliUnit)
            {
                this.daliUnit = parDaliUnit;

                if (this.daliUnit == null)
                {
                    // Without a unit the live list has no container.
                    this.baseListControlOnlineSpy.SetContainer(null);
                    if (this.messageListenerHelper_DaliUnit != null)
                    {
                        this.messageListenerHelper_DaliUnit.Disconnect(this.daliUnit);
                    }
                    this.UpdateSpyState();
                }
                else
                {
                    // The listener routes unit change messages to
                    // DoChangeMessageEventHandler_DaliUnit; SingleConnect attaches it to the new
                    // unit.
                    if (this.messageListenerHelper_DaliUnit == null)
                    {
                        this.messageListenerHelper_DaliUnit = new MessageListenerHelper(this,
                          new ChangeMessageEventHandler(this.DoChangeMessageEventHandler_DaliUnit), "SpyPanel");
                    }
                    this.messageListenerHelper_DaliUnit.SingleConnect(this.daliUnit);
                    
                    // The spy label is refreshed before the list is rebound, so it shows the new
                    // unit's state immediately.
                    this.UpdateSpyState();

                    // DaliItemContainer of the DaliUnit is used and not ours...
                    this.daliUnit.daliItemContainer.MaxNumberItems = MaxDaliItems;
                    // The live list shows the unit's own container, so Clear on the live tab also
                    // empties the unit's item store.
                    this.baseListControlOnlineSpy.SetContainer(this.daliUnit.daliItemContainer);
                }

                // The coupler label depends on the unit in the live tab, so it is redrawn for both
                // a bound and an unbound unit.
                this.InputModeInit();
            }
        } // SetDaliUnit()

        #endregion

        #region ---DlgReceiveDaliEvent---
        // handle the incoming dali events from any source
        protected void DlgReceiveDaliEvent(DaliCommunication.DaliEvent daliEvent)
        {
            // Eintrag in die Datei falls angewaehlt. Protokoll abspeichern gleichzeitig
            if (this.OnlineSpyFile.Open)
            {
                // Events reach this method only after SpyStartRecord subscribed it; while the file
                // is closed they are dropped here.
                this.OnlineSpyFile.SetDaliEvent(daliEvent);
            }
        }
        #endregion

        #region --- Methods of Offline Spy ---

        /// <summary>
        /// Switches the shared toolbar to file mode: record, clear and spy mode controls are
        /// hidden, open and filter are offered.
        /// </summary>
        private void tabPageFileSpy_Enter(object sender, EventArgs e)
        {
            this.offlineSpyVisible = true;

            // set record, stop buttons vis.
            this.toolStripButtonRecordOptions.Visible = false;
            this.toolStripButtonSpyRecord.Visible = false;
            toolStripButtonSpyFilter.Enabled = true;
            this.toolStripButtonSpyFileOpen.Visible = true; // kann man immer oeffnen...
            this.toolStripButtonSpyPlay.Visible = false;
            this.toolStripButtonSequenceEditor.Visible = false;

            this.toolStripButtonSpyClear.Visible = false;
            this.toolStripSeparator_Clear.Visible = false;

            toolStripDropDownButton_Spy.Visible = false;
            toolStripLabel_SpyMode.Visible = false;

            toolStripButtonSequenceEditor.Enabled = true;
            toolStripButtonSpyPlay.Enabled = false;
            toolStripSeparatorSpySource.Visible = false;
            toolStripButtonSpyStop.Visible = false;

            // Shows the loaded file's shortened path and keeps its full path for the tooltip.
            toolStripTextFileName.Text = PathUtil.GetPathShort(this.OfflineSpyFileName, ConstMaxLength);
            ToolTipFilePath = this.OfflineSpyFileName;
            // Drops any tooltip still attached from the live tab so it cannot show the other tab's
            // path.
            this.toolTipFileName.RemoveAll();

            this.toolStripButton_Analyse.Visible = false;

            this.UpdatePanelText();

            // Redraws the coupler label from offlineSy3ByteAnalyseMode, because offlineSpyVisible
            // has just become true.
            this.InputModeInit();
        }

        /// <summary>
        /// Lets the user pick a spy file and starts analysing it; the list is filled later through
        /// DlgAnalysingFinished and ShowPage.
        /// </summary>
        private void toolStripButtonSpyFileOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The dialog opens in the log folder for "Spy", where recordings are expected.
            openFileDialog.InitialDirectory = LogUtil.GetLogFileFolder("Spy");
            openFileDialog.Title = Common.Resource.GetString("IDS_FileOpen");

            // The first entry matches .spy and .spy2 only; the second matches any extension that
            // starts with .sp.
            openFileDialog.Filter = @"Spy Files (*.spy;*.spy2)|*.spy;*.spy2" + @"|" + 
                @"All Spy Files (*.sp*)|*.sp*";
            openFileDialog.DefaultExt = @"spy";
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK) // has closed OK
            {
                this.OfflineSpyFileName = openFileDialog.FileName;
                // When the reader accepts the file, a marquee bar shows that work of unknown
                // length is running, and the list is unbound so no stale page is shown while the
                // file is analysed.
                if (this.daliSpyReader.SetFilenameAndAnalyseFile(this.OfflineSpyFileName,
                    new DaliSpyReader.DlgAnalysingFinishedEventHandler(this.DlgAnalysingFinished), null))
                {
                    this.toolStripProgressBarFileRead.Style =
                        System.Windows.Forms.ProgressBarStyle.Marquee;
                    this.toolStripProgressBarFileRead.Visible = true;

                    this.baseListControlOfflineSpy.SetContainer(null);
                }
            }
            // The panel caption is updated even when the dialog was cancelled, since the file name
            // may have changed before analysis failed.
            this.UpdatePanelText();
        } // toolStripButtonSpyFileOpen_Click
        
        // called when finished analyse and used for show page 0 offline spy is ready...
        private void DlgAnalysingFinished(bool ok)
        {
            // Called when the reader has analysed the file: with items it shows page 0, otherwise
            // it empties the list and adds a no-match note to the file label.
            string additionalText = string.Empty;
            if (this.daliSpyReader != null)
            {
                // Paging is hidden first; ShowPage shows it again only when the file has more than
                // one page.
                this.toolStripPagingOfflineSpy.Visible = false;
                if (this.daliSpyReader.ItemSize > 0)
                {
                    this.ShowPage(0);
                }
                else
                {
                    this.toolStripProgressBarFileRead.Visible = false;
                    // no items to show
                    this.OfflineDaliItemContainer.ClearContainer();
                    // The no-match note goes to the label and to the display log; the tooltip gets
                    // additionalFileNameString, which the filter dialog resets.
                    additionalText = @" (" + Common.Resource.GetString("IDS_SpyFilterHasNoMatches") + @")";
                    ProtocolCenter.Add(RaiseCategory.INFO, Logging.DISPLAY, Common.Resource.GetString("IDS_SpyFilterHasNoMatches"));
                } // else
                this.toolStripTextFileName.Text = PathUtil.GetPathShort(this.OfflineSpyFileName, ConstMaxLength) + additionalText;
                this.ToolTipFilePath = this.OfflineSpyFileName + this.additionalFileNameString;
            }
        } // privat void DlgAnalysingFinished(bool ok)

        /// <summary>
        /// PageSize is used as a page count. Example: with PageSize 5 and page 4, Down and Down10
        /// become disabled and the label reads "5 / 5"; page numbers outside 0..4 are ignored.
        /// </summary>
        private void ShowPage(int pageNumber)
        {
            if (this.daliSpyReader != null && pageNumber >= 0 && pageNumber < this.daliSpyReader.PageSize)
            {
                // The list is unbound and the container emptied before reading, so the list never
                // shows old and new page items mixed.
                this.baseListControlOfflineSpy.SetContainer(null);
                this.OfflineDaliItemContainer.ClearContainer();

                // ReadPage delivers the page's items through DlgShowDaliItem; only when it returns
                // true are the progress bar and paging controls updated.
                if (this.daliSpyReader.ReadPage(pageNumber,
                    new DaliSpyReader.DlgShowDaliItemEventHandler(this.DlgShowDaliItem)))
                {

                    this.toolStripProgressBarFileRead.Style =
                        System.Windows.Forms.ProgressBarStyle.Blocks;
                    this.toolStripProgressBarFileRead.Visible = true;

                    this.toolStripLabel_PositionInfo.Text =
                        this.daliSpyReader.GetPageInfoString(pageNumber);
                    // Stored only after a successful read, so a failed read leaves the paging
                    // buttons counting from the last page actually shown.
                    this.selectPageNumber = pageNumber;

                    // A single-page file has no paging toolbar; with more pages, Up buttons need a
                    // page before this one and Down buttons a page after it.
                    if (this.daliSpyReader.PageSize > 1)
                    {
                        if (pageNumber > 0) { this.toolStripPageUp.Enabled = true; }
                        else { this.toolStripPageUp.Enabled = false; }

                        if (pageNumber > 0) { this.toolStripPageUp10.Enabled = true; }
                        else { this.toolStripPageUp10.Enabled = false; }

                        if (pageNumber < this.daliSpyReader.PageSize - 1) { this.toolStripPageDown.Enabled = true; }
                        else { this.toolStripPageDown.Enabled = false; }

                        if (pageNumber < this.daliSpyReader.PageSize - 1) { this.toolStripPageDown10.Enabled = true; }
                        else { this.toolStripPageDown10.Enabled = false; }

                        // Pages are counted from 0 internally but shown from 1, e.g. page 0 of 3
                        // shows "1 / 3".
                        this.toolStripPageNumber.Text = string.Format("{0} / {1}", pageNumber + 1, this.daliSpyReader.PageSize);
                        this.toolStripPagingOfflineSpy.Visible = true;
                    }
                    else
                    {
                        this.toolStripPagingOfflineSpy.Visible = false;
                    }
                } // if (this.daliSpyReader.ReadPage(pageNumber,
            } // if (this.daliSpyReader != null && pageNumber >= 0 && ...
        } // private void ShowPage(int pageNumber)

        /// <summary>
        /// Each item goes into the local container; the list is bound again only when parMoreItems
        /// is false, so a page is drawn once instead of item by item.
        /// </summary>
        private void DlgShowDaliItem(DaliCommunication.DaliItem parDaliItem,
            byte parProgressValue, bool parMoreItems)
        {
            this.OfflineDaliItemContainer.Add(parDaliItem);
            if (!parMoreItems)
            {
                this.baseListControlOfflineSpy.SetContainer(this.OfflineDaliItemContainer);
            }

            this.ProgressOut(parProgressValue);
        } // private void DlgShowDaliItem()

        /// <summary>
        /// ShowPage's range check turns a click past the last page into a no-op.
        /// </summary>
        private void toolStripPageDown_Click(object sender, EventArgs e)
        {
            this.ShowPage(this.selectPageNumber + 1);
        }

        /// <summary>
        /// On page 0 this asks for page -1, which ShowPage ignores.
        /// </summary>
        private void toolStripPageUp_Click(object sender, EventArgs e)
        {
            this.ShowPage(this.selectPageNumber - 1);
        }

        private void toolStripPageUp10_Click(object sender, EventArgs e)
        {
            // Jumps back ten pages but stops at the first, e.g. from page 3 the result -7 becomes
            // 0.
            int nextPageNumber = this.selectPageNumber - 10;
            if (nextPageNumber < 0) nextPageNumber = 0;

            this.ShowPage(nextPageNumber);
        }

        private void toolStripPageDown10_Click(object sender, EventArgs e)
        {
            // Jumps ahead ten pages but stops at the last, e.g. with 12 pages, page 5 + 10 = 15
            // becomes 11.
            int nextPageNumber = this.selectPageNumber + 10;
            if (nextPageNumber >= this.daliSpyReader.PageSize)
                nextPageNumber = this.daliSpyReader.PageSize - 1;

            this.ShowPage(nextPageNumber);
        }
        /// <summary>
        /// Signature needed to pass DlgProgressOut to Control.Invoke.
        /// </summary>
        private delegate void TypeDlgProgressOut(byte parProgressValue);
        private void ProgressOut(byte parProgressValue)
        {
            // Reader callbacks may come from another thread; Invoke runs the update on the UI
            // thread and waits for it.
            if (this.InvokeRequired)
            {
                TypeDlgProgressOut dlgProgressOut = new TypeDlgProgressOut(this.DlgProgressOut);
                this.Invoke(dlgProgressOut, parProgressValue);
            }
            else
            {
                this.DlgProgressOut(parProgressValue);
            }
        } // ProgressOut()
        /// <summary>
        /// Value 1 shows the bar and values 0 or 100 hide it; anything in between only moves it.
        /// </summary>
        private void DlgProgressOut(byte parProgressValue)
        {
            this.toolStripProgressBarFileRead.Value = parProgressValue;
            if (parProgressValue == 1)
            {
                this.toolStripProgressBarFileRead.Visible = true;
            }
            else if (parProgressValue == 0 || parProgressValue == 100)
            {
                this.toolStripProgressBarFileRead.Visible = false;
            }
        } // DlgProgressOut()

        #endregion

        #region --- FilterActionHandler ---

        /// <summary>
        /// Lets the file list show only items that pass OfflineFilter; the work is done in
        /// CheckFilter.
        /// </summary>
        private bool FilterActionHandlerOffline(Element element)
        {
            return this.CheckFilter(element, this.OfflineFilter);
        }

        #endregion

        #region --- Tabs for Online Spy ---

        /// <summary>
        /// Switches the shared toolbar to live mode: record, options, clear, stop and the spy mode
        /// drop-down are shown, file open is hidden.
        /// </summary>
        private void tabPageOnlineSpy_Enter(object sender, EventArgs e)
        {
            this.offlineSpyVisible = false;

            // set record, stop SPy
            this.toolStripButtonSpyRecord.Visible = true;
            this.toolStripButtonRecordOptions.Visible = true;
            this.toolStripButtonSpyFilter.Enabled = true;
            this.toolStripButtonSpyClear.Visible = true;
            this.toolStripSeparator_Clear.Visible = true;

            this.toolStripButtonSpyFileOpen.Visible = false;
            this.toolStripButtonSpyPlay.Visible = false;
            this.toolStripButtonSpyStop.Visible = true;
            this.toolStripButtonSequenceEditor.Visible = false;
            this.toolStripSeparatorSpySource.Visible = false;

            this.toolStripDropDownButton_Spy.Visible = true;
            this.toolStripLabel_SpyMode.Visible = true;

            this.toolStripButton_RealTime.Visible = false;

            // While a recording is open the label shows its file and Stop is enabled; otherwise
            // both are emptied and Stop is disabled.
            if (this.OnlineSpyFile.Open)
            {
                this.toolStripTextFileName.Text = PathUtil.GetPathShort(this.OnlineSpyFile.FilePathName, ConstMaxLength);
                this.ToolTipFilePath = this.OnlineSpyFile.FilePathName;
                // show stop 'button'
                this.toolStripButtonSpyStop.Enabled = true;
            }
            else
            {
                this.toolStripTextFileName.Text = string.Empty;
                this.ToolTipFilePath = String.Empty;
                // no spy-file opend
                this.toolStripButtonSpyStop.Enabled = false;
            }

            this.toolStripButton_Analyse.Visible = false;

            this.toolTipFileName.RemoveAll();

            this.UpdatePanelText();

            // offlineSpyVisible is now false, so InputModeInit reads the mode from the bound unit
            // and shows the Auto entry.
            this.InputModeInit();
        } // tabPageOnlineSpy_Enter

        /// <summary>
        /// Same path as a spyStartRecord broadcast, but without the broadcast flag, so a later
        /// broadcast stop does not end this recording.
        /// </summary>
        private void toolStripButtonSpyRecord_Click(object sender, EventArgs e)
        {
            this.SpyStartRecord();
        } // toolStripButtonSpyRecord_Click

        /// <summary>
        /// Does nothing without a unit. Opens the recording file if needed, then subscribes
        /// DlgReceiveDaliEvent to the unit's port events and switches the buttons to the recording
        /// state.
        /// </summary>
        private void SpyStartRecord()
        {
            if (daliUnit != null)
            {
                if (OnlineSpyFile.Open == false)
                {
                    // Setting Open tries to open the file; reading it back tells whether that
                    // worked, and the label and log follow the outcome.
                    OnlineSpyFile.Open = true;
                    if (OnlineSpyFile.Open == true)
                    {
                        // file open
                        Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                            @"spy file opened: " + OnlineSpyFile.FilePathName);
                        toolStripTextFileName.Text = PathUtil.GetPathShort(this.OnlineSpyFile.FilePathName, ConstMaxLength);
                        ToolTipFilePath = this.OnlineSpyFile.FilePathName;
                        this.UpdatePanelText();
                    }
                    else
                    {
                        // can't open
                        Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                            @"can't open spy file!" + OnlineSpyFile.FilePathName);
                        toolStripTextFileName.Text = string.Empty;
                        ToolTipFilePath = String.Empty;
                        this.UpdatePanelText();
                    }
                } // if (OnlineSpyFile.Open == false)

                // set dalivents, so that we can save them
                if (this.VariableReceiveDaliEvent == null)
                {
                    // The delegate is created once and reused for every later subscribe and
                    // unsubscribe.
                    this.VariableReceiveDaliEvent = new DaliCommunication.ReceiveDaliEventEventHandler(
                      this.DlgReceiveDaliEvent);
                }
                // Removing before adding leaves exactly one subscription, even when recording is
                // started both by a broadcast and by the button.
                this.daliUnit.daliPortContainer.OnReceiveDaliEvent -= this.VariableReceiveDaliEvent;
                this.daliUnit.daliPortContainer.OnReceiveDaliEvent += this.VariableReceiveDaliEvent;

                this.toolStripButtonSpyRecord.Enabled = false;
                this.toolStripButtonRecordOptions.Enabled = false;
                this.toolStripButtonSpyStop.Enabled = true;
            } // if (daliUnit != null)
        } // SpyStartRecord

        /// <summary>
        /// used for update the spy file until it was closed
        /// </summary>
        /// <param name="msg"></param>
        private void ChangeMessages(ChangeMessage msg)
        {
            // Writes each added DaliItem as serialised text while the recording file is open;
            // other message types and other element types are ignored.
            switch (msg.type)
            {
                case TypeMessage.AddElement:
                    {
                        if (OnlineSpyFile.Open && msg.element is DaliCommunication.DaliItem)
                        {
                            OnlineSpyFile.Write((msg.element as DaliCommunication.DaliItem).ToStringSerialise());
                        }
                        break;
                    } // case ...
            } // switch
        } // ChangeMessages

        /// <summary>
        /// Lets the user change the recording folder and file name; the dialog starts with the
        /// current values and only OK applies them.
        /// </summary>
        private void toolStripButtonFileOptions_Click(object sender, EventArgs e)
        {
            SpyPathSelectionForm spyPathSelectionForm = new SpyPathSelectionForm();

            spyPathSelectionForm.SelectedPath = this.OnlineSpyFile.FilePath;
            spyPathSelectionForm.SelectedFileName = this.OnlineSpyFile.FileName;

            spyPathSelectionForm.ShowDialog();
            if (spyPathSelectionForm.Result == DialogResult.OK)
            {
                this.OnlineSpyFile.FileName = spyPathSelectionForm.SelectedFileName;
                this.OnlineSpyFile.FilePath = spyPathSelectionForm.SelectedPath;
            }
        } // toolStripButtonFileOptions_Click

        #endregion

        #region --- FilterActionHandler ---

        /// <summary>
        /// Lets the live list show only items that pass OnlineFilter; the work is done in
        /// CheckFilter.
        /// </summary>
        private bool FilterActionHandlerOnline(Element element)
        {
            return this.CheckFilter(element, this.OnlineFilter);
        } // private bool FilterActionHandlerOnline(Element element)

        #endregion

        private void toolStripButtonSpyClear_Click(object sender, EventArgs e)
        {
            // The selected page's Name is compared with the Tab constants, which match the Name
            // values set in the designer.
            switch (this.tabControlSpy.TabPages[this.tabControlSpy.SelectedIndex].Name)
            {
                case Tab.onlineSpyName:
                    {
                        if (this.daliUnit != null)
                        {
                            // Empties the unit's own container, the one the live list is bound to,
                            // and then clears the list control.
                            this.daliUnit.daliItemContainer.ClearContainer();
                        }
                        this.baseListControlOnlineSpy.Clear();
                        Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                          @"online spy window cleared.");

                        break;
                    } // case Tab.onlineSpyName:

                // Empties the current page and forgets the file name, so the label, tooltip and
                // panel caption no longer refer to the file.
                case Tab.offlineSpyName:
                    {
                        // offline spy
                        OfflineDaliItemContainer.ClearContainer();
                        this.baseListControlOfflineSpy.Clear();
                        // clear filename and show in tool text
                        OfflineSpyFileName = string.Empty;
                        this.toolStripTextFileName.Text = OfflineSpyFileName;
                        this.ToolTipFilePath = OfflineSpyFileName;
                        Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                          @"file spy window cleared.");
                        break;
                    } // case Tab.offlineSpyName:
            } // switch
        } //  toolStripButtonSpyClear_Click

        private void toolStripButtonSpyStop_Click(object sender, EventArgs e)
        {
            // In the live tab this ends the recording; in the file tab it only writes a log entry.
            switch (this.tabControlSpy.TabPages[this.tabControlSpy.SelectedIndex].Name)
            {
                case Tab.onlineSpyName:
                    {
                        this.SpyStopRecord();
                        break;
                    } // case Tab.onlineSpyName:

                case Tab.offlineSpyName:
                    {
                        // offline spy
                        Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                          @"player stopped.");
                        break;
                    } // case Tab.offlineSpyName:
            } // switch
        } //  toolStripButtonSpyStop_Click

        /// <summary>
        /// Closes the recording file, removes the event subscription so no more events are written,
        /// and returns the buttons to the idle state.
        /// </summary>
        private void SpyStopRecord()
        {
            if (daliUnit != null)
            {
                // close spy file
                OnlineSpyFile.Open = false;
                Common.ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                  @"spy file closed.");

                // remove event so we can't save...
                if (this.VariableReceiveDaliEvent != null)
                {
                    this.daliUnit.daliPortContainer.OnReceiveDaliEvent -= this.VariableReceiveDaliEvent;
                }

                this.toolStripButtonSpyRecord.Enabled = true;
                this.toolStripButtonSpyStop.Enabled = false;
                this.toolStripButtonRecordOptions.Enabled = true;

                this.UpdatePanelText();
            } // if (daliUnit != null)
        } // SpyStopRecord

        /// <summary>
        /// Shows the full path for ten seconds, anchored to toolStripOthersSpyPanel, with a
        /// localized "File:" title.
        /// </summary>
        private void toolStripTextFileName_MouseHover(object sender, EventArgs e)
        {
            this.toolTipFileName.ToolTipTitle = Common.Resource.GetString("IDS_File") + ":";
            this.toolTipFileName.Show(ToolTipFilePath, this.toolStripOthersSpyPanel, ConstToolTipDelay);
        } // toolStripTextFileName_MouseHover

        /// <summary>
        /// Writes the visible list content to a file through the list control; nothing happens when
        /// the list is empty.
        /// </summary>
        private void toolStripButtonSpyExport_Click(object sender, EventArgs e)
        {
            string fileName;
            switch (this.tabControlSpy.TabPages[this.tabControlSpy.SelectedIndex].Name)
            {
                case Tab.onlineSpyName:
                    {
                        if (!this.baseListControlOnlineSpy.ListEmpty)
                        {
                            // The export name joins the recording's name and index, e.g. name
                            // "log" and index 3 give "log_3".
                            fileName = this.OnlineSpyFile.FileName + "_" + this.OnlineSpyFile.FileIndex;
                            bool returnValue = this.baseListControlOnlineSpy.ExportContent(fileName);
                            if (returnValue)
                                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                  @"online spy window exported to file.");

                            // but the control isn't updated...
                            this.baseListControlOnlineSpy.Refresh();
                        }
                        break;
                    } // case Tab.onlineSpyName:

                case Tab.offlineSpyName:
                    {
                        if (!this.baseListControlOfflineSpy.ListEmpty)
                        {
                            // now export the timestamps and descriptions into a text file...
                            fileName = this.OfflineSpyFileName.Replace(".spy", string.Empty);
                            if (baseListControlOfflineSpy.ExportContent(fileName))
                                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                  @"file spy window exported to file.");
                        }
                        // but the control isn't updated...
                        this.baseListControlOfflineSpy.Refresh();
                        break;
                    } // case Tab.offlineSpyName:
            } // switch
        } // toolStripButtonSpyExport_Click

        /// <summary>
        /// Opens the filter dialog with the selected tab's columns and filter; on OK the tab takes
        /// over the new columns and filter.
        /// </summary>
        private void toolStripButtonSpyFilter_Click(object sender, EventArgs e)
        {
            // Only users with the Service right get the SyrovioSpecific options in the dialog.
            bool flagAdmin = this.rmc.isValid(AccessRight.Service);

            FilterPropertiesForm filterPropertiesForm = new FilterPropertiesForm();
            // Tells the dialog whether numbering starts at one, taken from the global options.
            filterPropertiesForm.StartCounting = Common.Options.PropOptionData.startWithOne.Wert;

            switch (tabControlSpy.TabPages[tabControlSpy.SelectedIndex].Name)
            {
                case Tab.onlineSpyName:
                    {
                        filterPropertiesForm.SetColumnLists(allItems, this.baseListControlOnlineSpy.DataItemList);
                        filterPropertiesForm.SpyFilter = OnlineFilter;
                        filterPropertiesForm.SyrovioSpecific = flagAdmin;
                        if (this.daliUnit != null)
                        {
                            // The dialog offers as many ports as the bound unit has; without a
                            // unit it offers one.
                            filterPropertiesForm.PortSize = (byte)this.daliUnit.daliPortContainer.Count;
                        }
                        else
                        {
                            filterPropertiesForm.PortSize = 1;
                        }

                        filterPropertiesForm.ShowDialog();
                        if (filterPropertiesForm.DialogResult == DialogResult.OK)
                        {
                            // The chosen columns and filter replace the old ones, the filter
                            // handler is installed again and the caption shows whether a filter is
                            // active.
                            this.baseListControlOnlineSpy.DataItemList = filterPropertiesForm.SelectedItems;

                            this.OnlineFilter = filterPropertiesForm.SpyFilter;
                            this.baseListControlOnlineSpy.SetFilter(
                              new FilterActionHandler(this.FilterActionHandlerOnline));
                            if (OnlineFilter.FilterSelected())
                            {
                                string tabText = Common.Resource.GetString("IDS_OnlineSpy");
                                tabText += " (";
                                tabText += Common.Resource.GetString("IDS_Filter");
                                tabText += ")";
                                tabControlSpy.SelectedTab.Text = tabText;

                                // Protocol online spy filter set
                                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                  @"online spy filter set.");
                                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                  OnlineFilter.ToString());
                            }
                            else
                            {
                                // With no filter selected the caption goes back to the plain tab
                                // name and the removal is logged.
                                tabControlSpy.SelectedTab.Text = Common.Resource.GetString("IDS_OnlineSpy");

                                // Protocol online spy filter removed
                                ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE,
                                  @"online spy filter removed.");
                            }

                            this.baseListControlOnlineSpy.Update();
                        } // if (filterPropertiesForm.DialogResult == DialogResult.OK)
                        break;
                    } // case Tab.onlineSpyName:

                case Tab.offlineSpyName:
                    {
                        filterPropertiesForm.SetColumnLists(allItems, this.baseListControlOfflineSpy.DataItemList);
                        filterPropertiesForm.SpyFilter = OfflineFilter;
                        filterPropertiesForm.SyrovioSpecific = flagAdmin;

                        filterPropertiesForm.ShowDialog();
                        if (filterPropertiesForm.DialogResult == DialogResult.OK)
                        {
                            // Clears the note that DlgAnalysingFinished appends to the tooltip
                            // path, since the new filter may match again.
                            this.additionalFileNameString = string.Empty;

                            ProtocolCenter.Add(RaiseCategory.INFO, Logging.DISPLAY, string.Empty);
                            
                            // The list is unbound until re-analysis shows a page, so it never
                            // displays items filtered with the old settings.
                            this.baseListControlOfflineSpy.SetContainer(null);
                            this.baseListControlOfflineSpy.DataItemList =
                              filterPropertiesForm.SelectedItems;
                            this.OfflineFilter = filterPropertiesForm.SpyFilter;

                            // delayed message to prevent multiple messages...
                            // at the moment only if file is open (selected)...
                            if (this.daliSpyReader.ExistFileName())
                            {
                                // Re-analysis is scheduled 100 ms later through
                                // ChangeMessageCenter, so several quick changes lead to one
                                // analysis, and only when the reader has a file.
                                ChangeMessageCenter.AddRecallHandler(100, this.DlgFilterPropertiesChangDelay);
                            }
                        } // if (filterPropertiesForm.DialogResult == DialogResult.OK)
                        break;
                    } // case Tab.offlineSpyName:
            } // switch (tabControlSpy...
        } // toolStripButtonSpyFilter_Click

        // recall from ChangeMessageCenter after 100 ms for not multiple offlineSpy handling...
        private void DlgFilterPropertiesChangDelay(object tag1, object tag2, object tag3)
        {
            // Runs the file analysis again with the current OfflineFilter; when accepted, a
            // marquee bar shows until DlgAnalysingFinished reports back.
            if (this.daliSpyReader.SetFilterAndAnalyseFile(this.OfflineFilter,
                new DaliSpyReader.DlgAnalysingFinishedEventHandler(this.DlgAnalysingFinished), null))
            {

                this.toolStripProgressBarFileRead.Style =
                    System.Windows.Forms.ProgressBarStyle.Marquee;
                this.toolStripProgressBarFileRead.Visible = true;
            }
        } // DlgFilterPropertiesChangDelay

        /// <summary>
        /// used for the filter to realize if the element fit to the filter preferences.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="filter">DaliSpyFilter</param>
        /// <returns>return true if element matches to the filter</returns>
        private bool CheckFilter(Element element, DaliSpyFilter filter)
        {
            // Returns false when the element is not a DaliItem, since the cast then throws, or
            // when the filter itself throws; a null filter lets every item through.
            bool retValue = false;
            try
            {
                DaliCommunication.DaliItem daliItem = (DaliCommunication.DaliItem)element;

                if (filter != null)
                {
                    retValue = filter.CheckFilter(daliItem);
                }
                else // if (filter != null)
                    retValue = true;
            }
            catch
            {
                retValue = false;
            }

            return retValue;
        } // CheckFilter()

        /// <summary>
        /// Access level changes are ignored by this panel.
        /// </summary>
        public override void SetCurrentAccessLevelValue(AccessRight ar)
        {
        }

        /// <summary>
        /// These three buttons send the same SpyOff, SpyOn and SpyOnlySignal commands as the
        /// drop-down menu items below, if a unit and its properties exist.
        /// </summary>
        private void toolStripButton_SpyModeDisable_Click(object sender, EventArgs e)
        {
            if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
            {
                this.daliUnit.daliUnitProperties.SpyOff();
            }
        } // toolStripButton_SpyModeDisable_Click

        private void toolStripButton_SpyModeEnable_Click(object sender, EventArgs e)
        {
            if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
            {
                this.daliUnit.daliUnitProperties.SpyOn();
            }
        } // toolStripButton_SpyModeEnable_Click

        private void toolStripButton_SpyModeOnlySignal_Click(object sender, EventArgs e)
        {
            if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
            {
                this.daliUnit.daliUnitProperties.SpyOnlySignal();
            }
        } // toolStripButton_SpyModeOnlySignal_Click

        #region --- routines for spy in dali units ---
        /// <summary>
        /// Of the unit's value changes, only online state, the two voltages and the spy mode
        /// refresh the spy label and drop-down; all others are ignored.
        /// </summary>
        public void DoChangeMessageEventHandler_DaliUnit(ChangeMessage message)
        {
            if (message.type == TypeMessage.ChangeValue)
            {
                switch (message.name)
                {
                    case "isOnline":
                    case "lineVoltage":
                    case "daliVoltage":
                    case "spy":
                        this.UpdateSpyState();
                        break;
                }
            }
        } // DoChangeMessageEventHandler_DaliUnit()

        /// <summary>
        /// Maps the unit's spy value to a label: 1 "Only Signal", 2 "Spy Enable", anything else
        /// "Spy Disable", and "?" while the value is not valid. With no unit or an offline one it
        /// shows "Offline" and disables the drop-down.
        /// </summary>
        private void UpdateSpyState()
        {
            // update spy state...
            string spyMode = @"Offline";
            bool enabled = false;
            if (this.daliUnit != null && this.daliUnit.IsOnline())
            {
                enabled = true; // no API-Bus without Spy-Menu...
                if (this.daliUnit.daliUnitProperties.spy.Valid)
                {
                    switch (this.daliUnit.daliUnitProperties.spy.Wert)
                    {
                        case 1:
                            spyMode = @"Only Signal";
                            break;
                        case 2:
                            spyMode = @"Spy Enable";
                            break;
                        default:
                            spyMode = @"Spy Disable";
                            break;
                    }
                }
                else
                {
                    spyMode = @"?";
                }
            }
                    
            // Properties are written only when they change, so frequent change messages do not
            // repaint the toolbar each time.
            if (this.toolStripLabel_SpyMode.Text != spyMode)
                this.toolStripLabel_SpyMode.Text = spyMode;
            if (this.toolStripDropDownButton_Spy.Enabled != enabled)
                this.toolStripDropDownButton_Spy.Enabled = enabled;
        } // UpdateSpyState

        /// <summary>
        /// Menu commands change the unit's spy mode; the label catches up when the "spy" change
        /// message arrives in DoChangeMessageEventHandler_DaliUnit.
        /// </summary>
        private void toolStripMenuItem_SpyDisable_Click(object sender, EventArgs e)
        {
            if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
            {
                this.daliUnit.daliUnitProperties.SpyOff();
            }
        }

        private void toolStripMenuItem_SpyDisableEnable_Click(object sender, EventArgs e)
        {
            if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
            {
                this.daliUnit.daliUnitProperties.SpyOn();
            }
        }

        private void toolStripMenuItem_SpyOnlySignal_Click(object sender, EventArgs e)
        {
            if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
            {
                this.daliUnit.daliUnitProperties.SpyOnlySignal();
            }
        }
        #endregion

        /// <summary>
        /// Lets the user set a start time for absolute timestamps in the file tab; when a file is
        /// loaded it is analysed again so the new times apply.
        /// </summary>
        private void toolStripButton_RealTime_Click(object sender, EventArgs e)
        {
            RealTimeEditForm realTimeEditForm = new RealTimeEditForm();
            realTimeEditForm.StartTime = this.daliSpyReader.userDateTime;
            realTimeEditForm.SetStartTime = this.daliSpyReader.flagUseUserDateTime;
            if (realTimeEditForm.ShowDialog() == DialogResult.OK)
            {
                this.daliSpyReader.SetUserAbsoluteTimeStart(realTimeEditForm.StartTime, realTimeEditForm.SetStartTime);
                if (!String.IsNullOrEmpty(this.OfflineSpyFileName))
                {
                    if (this.daliSpyReader.SetFilenameAndAnalyseFile(this.OfflineSpyFileName,
                        new DaliSpyReader.DlgAnalysingFinishedEventHandler(this.DlgAnalysingFinished), null))
                    {
                        this.toolStripProgressBarFileRead.Style =
                            System.Windows.Forms.ProgressBarStyle.Marquee;
                        this.toolStripProgressBarFileRead.Visible = true;
                        this.baseListControlOfflineSpy.SetContainer(null);
                    }
                }
            }
        }

        // change Tab Text with File open indication or other status info
        private void UpdatePanelText()
        {
            // Index 1 is the file tab in the designer's order: it adds the loaded file's full path
            // in brackets, while the live tab adds a note only while a recording is open.
            StringBuilder tabText = new StringBuilder();
            tabText.Append(Common.Resource.GetString("IDS_Spy"));
            if (tabControlSpy.SelectedIndex == 1) // offlineSpy...
            {
                if (!String.IsNullOrEmpty(this.OfflineSpyFileName))
                {
                    tabText.Append(@" (");
                    tabText.Append(this.OfflineSpyFileName);
                    tabText.Append(@")");
                }
            }
            else
            {
                if (this.OnlineSpyFile.Open)
                {
                    // spy mode
                    tabText.Append(@" (");
                    tabText.Append(Common.Resource.GetString("IDS_RecorderRunning"));
                    tabText.Append(@")");
                }
            } // else
            
            // set the tabText
            this.TabText = tabText.ToString();
            this.Text = tabText.ToString();
        } // UpdatePanelText()

        #region --- handle the different analyse options of DALI 2, SYROVIO, Auto ---
        // initializes the 3-byte-analyse for online and offline spy per draw this method...
        private void InputModeInit()
        {
            // offline spy
            if (this.offlineSpyVisible)
            {
                // The file tab hides Auto because offlineSy3ByteAnalyseMode holds only Dali2 or
                // Syrovio; the live tab shows the unit's mode, including Auto.
                this.toolStripMenuItem_Auto.Visible = false;
                switch (this.offlineSy3ByteAnalyseMode)
                {
                    case DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2:
                        this.toolStripLabel_CouplerMode.Text = "3 Byte: DALI 2";
                        break;
                    case DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Syrovio:
                        this.toolStripLabel_CouplerMode.Text = "3 Byte: SYROVIO";
                        break;
                }

                this.toolStripLabel_CouplerMode.Enabled = true;
                this.toolStripDropDownButton_CouplerMode.Enabled = true;
            }
            else // online spy
            {
                this.toolStripMenuItem_Auto.Visible = true;
                if (this.daliUnit != null)
                {
                    // Dali2 is the default if reading the unit's mode throws, so the label still
                    // shows a value.
                    DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode mode =
                        DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2;
                    try
                    {
                        mode = this.daliUnit.daliPortContainer.Spy3ByteAnalyseMode;
                    }
                    catch
                    {
                    }
                    switch (mode)
                    {
                        case DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Auto:
                            this.toolStripLabel_CouplerMode.Text = "3 Byte: Auto";
                            break;
                        case DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Syrovio:
                            this.toolStripLabel_CouplerMode.Text = "3 Byte: SYROVIO";
                            break;
                        case DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2:
                            this.toolStripLabel_CouplerMode.Text = "3 Byte: DALI 2";
                            break;
                    }

                    this.toolStripLabel_CouplerMode.Enabled = true;
                    this.toolStripDropDownButton_CouplerMode.Enabled = true;
                }
                else
                {
                    // Without a unit, the live tab greys out the coupler controls, because the
                    // mode belongs to the unit.
                    this.toolStripLabel_CouplerMode.Enabled = false;
                    this.toolStripDropDownButton_CouplerMode.Enabled = false;
                }
            }
        } // InputModeInit()

        /// <summary>
        /// Auto changes only the unit's mode; the file mode stays as it is, since it cannot hold
        /// Auto.
        /// </summary>
        private void toolStripMenuItem_Auto_Click(object sender, EventArgs e)
        {
            if (this.daliUnit != null)
            {
                this.daliUnit.daliPortContainer.Spy3ByteAnalyseMode =
                  DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Auto;
                this.toolStripLabel_CouplerMode.Text = "3 Byte: Auto";
            }
        }

        /// <summary>
        /// SYROVIO applies to both sides: the file generators through SetOfflineSpy3ByteAnalyseMode
        /// and the bound unit's port container.
        /// </summary>
        private void toolStripMenuItem_InputDevice_Click(object sender, EventArgs e)
        {
            // offline spy...
            this.SetOfflineSpy3ByteAnalyseMode(DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Syrovio);

            this.toolStripLabel_CouplerMode.Text = "3 Byte: SYROVIO";
            if (this.daliUnit != null)
            {
                this.daliUnit.daliPortContainer.Spy3ByteAnalyseMode =
                  DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Syrovio;
            }
        } // toolStripMenuItem_InputDevice_Click()

        /// <summary>
        /// DALI 2 applies to both sides in the same way: file generators and, when bound, the
        /// unit's port container.
        /// </summary>
        private void toolStripMenuItem_ControlDevice_Click(object sender, EventArgs e)
        {
            // offline spy...
            this.SetOfflineSpy3ByteAnalyseMode(DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2);
            
            this.toolStripLabel_CouplerMode.Text = "3 Byte: DALI 2";
            if (this.daliUnit != null)
            {
                this.daliUnit.daliPortContainer.Spy3ByteAnalyseMode =
                  DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2;
            }
        } // toolStripMenuItem_ControlDevice_Click()

        private void SetOfflineSpy3ByteAnalyseMode(
          DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode spy3ByteAnalyseMode)
        {
            // offline spy init
            DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode lastOfflineSy3ByteAnalyseMode =
              spy3ByteAnalyseMode;
            // Auto is stored as Dali2, so the file side only ever uses one of the two fixed modes.
            this.offlineSy3ByteAnalyseMode = spy3ByteAnalyseMode;
            if (this.offlineSy3ByteAnalyseMode ==
              DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Auto)
            {
                this.offlineSy3ByteAnalyseMode = DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2;
            }

            // Dali2 sets iecInputDeviceMode, and Syrovio clears it, on all 16 generators. Nothing
            // is re-analysed here.
            for (int i = 0; i < this.offlineItemGenerator.Length; i++)
            {
                switch (this.offlineSy3ByteAnalyseMode)
                {
                    case DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2:
                        this.offlineItemGenerator[i].iecInputDeviceMode = true;
                        break;
                    case DaliCommunication.DaliPortContainer.TypeSpy3ByteAnalyseMode.Syrovio:
                        this.offlineItemGenerator[i].iecInputDeviceMode = false;
                        break;
                }
            }
            // A message is shown only while the file tab is active and the stored mode differs
            // from the requested one, since already parsed pages keep the old interpretation.
            if (this.offlineSpyVisible)
            {
                if (this.offlineSy3ByteAnalyseMode != lastOfflineSy3ByteAnalyseMode)
                {
                    MessageBox.Show("Please reopen the spy file to apply the changed settings.");
                }
            }
        }//SetOfflineSpy3ByteAnalyseMode(...
        #endregion

        #region --- currently not used methods ---
        /// <summary>
        /// Runs the file analysis again with the reader's current settings; with no file loaded
        /// nothing happens.
        /// </summary>
        private void toolStripButton_Analyse_Click(object sender, EventArgs e)
        {
            // Analyses the open spy file again, as after a real-time change.
            if (!String.IsNullOrEmpty(this.OfflineSpyFileName) && this.daliSpyReader.SetFilenameAndAnalyseFile(this.OfflineSpyFileName,
                new DaliSpyReader.DlgAnalysingFinishedEventHandler(this.DlgAnalysingFinished), null))
            {
                this.toolStripProgressBarFileRead.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                this.toolStripProgressBarFileRead.Visible = true;
                this.baseListControlOfflineSpy.SetContainer(null);
            }
        }
        #endregion

        /// <summary>
        /// contains const strings of the tab names
        /// </summary>
        public class Tab
        {
            /// <summary>
            /// Must match the Name values the designer gives the two tab pages; the Clear, Stop,
            /// Export and Filter handlers and ReadXml select cases by these strings.
            /// </summary>
            public const string onlineSpyName = "tabPageOnlineSpy";
            public const string offlineSpyName = "tabPageOfflineSpy";
        } // public class Tab
    }
}
