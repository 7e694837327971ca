/*
 * Runs a repeated DALI test transaction through a REST device adapter and shows the frame timing
 * measured for each reply, both as list rows and as a drawn waveform. Load fills the port and
 * address choices, subscribes to the unit's change messages, binds the result container to the
 * list and either checks the connection or disables the inputs when the unit is offline. A Start
 * click resets the counters in StartTest, then SendNextTestFrame and SendTestFrame send one frame,
 * and DlgSendTestFrameResult stores the reply and calls SendNextTestFrame again, so the test runs
 * as a chain of one request per reply. Selecting a row repaints the form, and Save and Load move
 * the whole container to and from a .dft file. SetData must be called before the form loads,
 * because Load and StartTest treat a null unit as offline.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Common;
using Common.Controls;
namespace DaliCommunication.Forms
{
    public partial class CheckDaliFrameTimingForm : Form
    {
        /// <summary>
        /// Set only by SetData.
        /// </summary>
        DaliUnit_Base daliUnit;
        /// <summary>
        /// Looked up in Load only when the unit is online; StartTest will not run while it is null.
        /// </summary>
        CloudEmma.RestDeviceAdapter restDeviceAdapter;
        DataItemDiscriptorList dataItemList;   // Definiert die DataItems für UserControl
        public MessageListenerHelper messageListenerHelper;  //  MessageListenerHelper-Object 
        /// <summary>
        /// True from a successful StartTest until the run finishes, fails, is stopped, the form
        /// closes or the unit goes offline.
        /// </summary>
        private bool testRunning = false;
        private int transmissionSend = 0;
        private int transmissionOk = 0;
        /// <summary>
        /// Port index 0 to 3 taken from the combo box letter and sent as the "port" property.
        /// </summary>
        private byte port = 0;
        /// <summary>
        /// Always zero-based (0 to 63), even when the address list is shown starting at one.
        /// </summary>
        private byte shortAddress = 0;
        /// <summary>
        /// Number of frames already sent to the current address; compared with the test count to
        /// move on.
        /// </summary>
        private byte index = 0;
        /// <summary>
        /// Added to 0xA300 in the first command; in auto mode it is incremented before every frame
        /// and, being a byte, wraps from 255 to 0.
        /// </summary>
        private byte testValue = 0;
        /// <summary>
        /// Checked first in SendNextTestFrame, so a reply that arrives after Stop ends the chain
        /// instead of sending another frame.
        /// </summary>
        private bool flagCancel = false;
        private const Int32 conTe_Min = 350;
        private const Int32 conTe_Max = 480;
        private const Int32 con2Te_Min = 750;
        private const Int32 con2Te_Max = 880;
        /// <summary>
        /// Holds one DaliFrameTiming per reply; bound to the list in Load and written or read by
        /// Save and Load.
        /// </summary>
        DaliFrameTimingContainer daliFrameTimingContainer;
        /// <summary>
        /// The row that OnPaint draws; null means nothing is drawn.
        /// </summary>
        DaliFrameTiming selectFrameTiming = null;
        public CheckDaliFrameTimingForm()
        {
            InitializeComponent();
            // The form paints itself in OnPaint; ResizeRedraw repaints on resize and double
            // buffering reduces flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        #region Events
        private void CheckDaliFrameTimingForm_Load(object sender, System.EventArgs e)
        {
            CenterToParent();
            Text = Resource.GetString("IDS_M_CheckDaliCommunication");
            comboBox_Port.Items.Add("A");
            comboBox_Port.Items.Add("B");
            // Ports C and D are offered only when the unit has at least three or four entries in
            // its port container; with no unit only A and B appear.
            if ((daliUnit != null) && (daliUnit.daliPortContainer.Count >= 3))
            {
                comboBox_Port.Items.Add("C");
            }
            if ((daliUnit != null) && (daliUnit.daliPortContainer.Count >= 4))
            {
                comboBox_Port.Items.Add("D");
            }
            comboBox_Port.Text = "A";
            // With the "startWithOne" option the address list shows 1 to 64 instead of 0 to 63;
            // StartTest subtracts the one again.
            Int32 start = 0;
            if (Options.GetOptionBool("startWithOne"))
            {
                start = 1;
            }
            for (Int32 i = 0; i < 64; i++)
            {
                comboBox_Address.Items.Add((i + start).ToString());
            }
            comboBox_Address.Text = start.ToString();

            if (daliUnit != null)
            {
                if (messageListenerHelper == null)
                {
                    // Created only once and reused, so reloading does not add a second listener.
                    messageListenerHelper = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler), "Check Dali Communication Stability"); // Create MessageListenerHelper
                }
                messageListenerHelper.SingleConnect(daliUnit);
            }
            // The list shows seven columns for each result row; the container is new on every
            // load, so earlier results are not kept.
            daliFrameTimingContainer = new DaliFrameTimingContainer();
            dataItemList = new DataItemDiscriptorList();
            dataItemList.list.Add(new DataItemDiscriptor("titel", "Test", 75));
            dataItemList.list.Add(new DataItemDiscriptor("port", "Port", 75));
            dataItemList.list.Add(new DataItemDiscriptor("shortAddress", "Address", 75));
            dataItemList.list.Add(new DataItemDiscriptor("index", "Index", 75));
            dataItemList.list.Add(new DataItemDiscriptor("replyType", "Type", 75));
            dataItemList.list.Add(new DataItemDiscriptor("value", "Value", 75));
            dataItemList.list.Add(new DataItemDiscriptor("frameTime", "Frame time", 80));
            baseListControl.DataItemList = dataItemList;
            baseListControl.SetContainer(daliFrameTimingContainer);
            // For an online unit a failed connection check only marks the title and returns,
            // leaving the inputs enabled.
            if ((daliUnit != null) && (daliUnit.IsOnline()))
            {
                Boolean result = false;
                if (daliUnit != null)
                {
                    restDeviceAdapter = daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                }
                if (restDeviceAdapter != null)
                {
                    result = restDeviceAdapter.CheckConnection();
                }
                if (!result)
                {
                    Text = Text + " Connection not possible";
                    return;
                }
            }
            else
            {
                // Offline: every input and the start button are disabled and the progress label
                // reads "Offline".
                comboBox_Port.Enabled = false;
                byteControl_TestCount.Enabled = false;
                groupBox_Address.Enabled = false;
                groupBox_TestValue.Enabled = false;
                checkBox_StopController.Enabled = false;
                button_StartStop.Enabled = false;
                labelControl_Progress.Text = "Offline";
            }
        }
        /// <summary>
        /// Stops the run flag and detaches from the unit's change messages.
        /// </summary>
        private void CheckDaliFrameTimingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            testRunning = false;
            if (messageListenerHelper != null)
            {
                messageListenerHelper.Disconnect();
            }
        }
        /// <summary>
        /// Must be called before the form is shown, because Load reads this unit.
        /// </summary>
        public void SetData(DaliUnit_Base parDaliUnit)
        {
            daliUnit = parDaliUnit;
        }
        // Nachrichten
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            // Only the "isOnline" value change matters; when the unit has gone offline the run
            // stops and the start button is swapped for the close button.
            if ((message.type == TypeMessage.ChangeValue) && (message.name == "isOnline"))
            {
                if (!daliUnit.IsOnline())
                {
                    testRunning = false;
                    button_Close.Visible = true;
                    button_StartStop.Visible = false;
                }
            }
        }
        private void button_StartStop_Click(object sender, System.EventArgs e)
        {
            // The same button starts or stops, depending on testRunning.
            if (!testRunning)
            {
                string tmpString = comboBox_Port.Text;
                // Letters map A to 0 through D to 3; any other text falls back to port 0.
                switch (tmpString)
                {
                    case "A":
                        port = 0;
                        break;
                    case "B":
                        port = 1;
                        break;
                    case "C":
                        port = 2;
                        break;
                    case "D":
                        port = 3;
                        break;
                    default:
                        port = 0;
                        break;
                }
                flagCancel = false;
                StartTest();
                // StartTest may refuse to run, in which case the button keeps its "Start" text.
                if (testRunning)
                {
                    button_StartStop.Text = "Stop";
                }
            }
            else
            {
                // Stopping only raises the flags; a reply still pending reaches SendNextTestFrame,
                // sees flagCancel and sends nothing more.
                flagCancel = true;
                testRunning = false;
                SetStartStopButtonText("Start");
            }
        }
        private delegate void TypeDlgSetStartStopButtonText(string parText);
        /// <summary>
        /// Marshals to the UI thread with Invoke when called from another thread, so the reply path
        /// can update the button.
        /// </summary>
        private void SetStartStopButtonText(string parText)
        {
            if (this.InvokeRequired)
            {
                TypeDlgSetStartStopButtonText delegateDisplay = new TypeDlgSetStartStopButtonText(DlgSetStartStopButtonText);
                this.Invoke(delegateDisplay, new object[] { parText });
                return;
            }
            DlgSetStartStopButtonText(parText);
        }
        private void DlgSetStartStopButtonText(string parText)
        {
            button_StartStop.Text = parText;
        }
        private void button_Close_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void radioButton_ShortAddress_Click(object sender, EventArgs e)
        {
            UpdateSingleAddressEnabled();
        }

        private void UpdateSingleAddressEnabled()
        {
            // The address box is usable only in single address mode.
            comboBox_Address.Enabled = radioButton_SingleAddress.Checked;
        }

        private void radioButton_TestValue_Click(object sender, EventArgs e)
        {
            UpdateTestValueEnable();
        }
        private void UpdateTestValueEnable()
        {
            // The test value editor is usable only in set mode.
            byteControl_TestValue.Enabled = radioButton_TestValueSet.Checked;
        }

        private void StartTest()
        {
            // Needs a unit that is online and a REST adapter found in Load; otherwise the start
            // button is hidden and only Close remains.
            if ((daliUnit != null) && daliUnit.IsOnline() && (restDeviceAdapter != null))
            {
                testRunning = true;
                index = 0;
                if (radioButton_SingleAddress.Checked)
                {
                    try
                    {
                        // Example with "startWithOne" on: text "1" gives 1, then 0. A typed "0"
                        // would wrap to 255 and is clamped to 63; unparsable text falls back to 0.
                        shortAddress = StringUtil.StringToByte(comboBox_Address.Text);
                        if (Options.GetOptionBool("startWithOne"))
                        {
                            shortAddress--;
                        }
                        if (shortAddress > 63)
                        {
                            shortAddress = 63;
                        }
                    }
                    catch
                    {
                        shortAddress = 0;
                    }
                }
                else
                {
                    // In all-address mode the run always begins at address 0.
                    shortAddress = 0;
                }
                if (!radioButton_TestValueSet.Checked)
                {
                    // Auto mode restarts at 0, and since SendTestFrame increments first, the first
                    // frame sends 1.
                    testValue = 0;
                }
                SendNextTestFrame();
            }
            else
            {
                testRunning = false;
                button_Close.Visible = true;
                button_StartStop.Visible = false;
            }
        }
        /// <summary>
        /// Performs one step of the chain: decides whether the run is over, updates the progress
        /// text and sends the next frame.
        /// </summary>
        private void SendNextTestFrame()
        {
            Boolean finish = false;
            if(flagCancel)
            {
                testRunning = false;
                return;
            }
            // After the last frame for an address, single mode ends; all-address mode resets index
            // and moves to the next address, ending after address 63. Example: count 3 in all mode
            // sends 64 × 3 = 192 frames.
            if (index >= byteControl_TestCount.Wert)
            {
                if (radioButton_SingleAddress.Checked)
                {
                    finish = true;
                }
                else
                {
                   
                    {
                        index = 0;
                        shortAddress++;
                        if (shortAddress >= 64)
                        {
                            finish = true;
                        }
                    }
                }
            }
            if (finish)
            {

                labelControl_Progress.Text = "Finsih";
                testRunning = false;
                SetStartStopButtonText("Start");
                return;
            }
            // Shows the frame about to be sent, e.g. "2/3 - 5/64" for the second of three frames
            // to address 5; index is incremented afterwards.
            string tmpString = (index + 1).ToString() + "/" + byteControl_TestCount.Wert.ToString();
            if (!radioButton_SingleAddress.Checked)
            {
                tmpString = tmpString + " - "   +shortAddress.ToString() + "/64";
            }
            labelControl_Progress.Text = tmpString;
            index++;
            SendTestFrame();
        }
        /// <summary>
        /// Builds one transaction request holding two two-byte commands and sends it with a PUT;
        /// the reply handler is passed along as callback.
        /// </summary>
        private void SendTestFrame()
        {
            JsonItem rootItem = null;
            UInt16 tmpUint16;

            JsonItem cmdItem = new JsonItem();

            cmdItem.BuildAddProperty("port", port);
            cmdItem.BuildAddProperty("priority", 3);
            cmdItem.BuildAddProperty("frameTiming", true);

            rootItem = new JsonItem();
            rootItem.BuildAddProperty("type", "twoByte");
            if (radioButton_TestValueSet.Checked)
            {
                // Set mode reads the editor for each frame, so a change during a run takes effect
                // on the next frame.
                testValue = byteControl_TestValue.Wert;
            }
            else
            {
                testValue++;
            }
            // Example: testValue 7 gives 0xA300 + 7 = 0xA307.
            tmpUint16 = (UInt16)(0xA300 + testValue);
            rootItem.BuildAddProperty("data", tmpUint16);
            cmdItem.BuildAddArrayItem("commands", rootItem);

            rootItem = new JsonItem();
            rootItem.BuildAddProperty("type", "twoByte");
            // Example: address 5 gives (5 << 1) | 1 = 0x0B, shifted left by eight to 0x0B00, OR
            // 0x98 gives 0x0B98.
            tmpUint16 = (UInt16)((((shortAddress << 1) | 0x0001) << 8) | 0x98);
            rootItem.BuildAddProperty("data", tmpUint16);
            cmdItem.BuildAddArrayItem("commands", rootItem);

            cmdItem.ToJsonString();
            CloudEmma.RestDeviceResult restDeviceResult;
            restDeviceResult = restDeviceAdapter.DoCallRestPut("/api/bmsapi/service/dali-transaction", cmdItem, DlgSendTestFrameResult);
            // An Ok result is handled at once here; for Wait, Error and any other result nothing
            // more happens in this method.
            switch (restDeviceResult.result)
            {
                case CloudEmma.RestDeviceResult.TypeResult.Ok:
                    DlgSendTestFrameResult(restDeviceResult);
                    break;
                case CloudEmma.RestDeviceResult.TypeResult.Wait:
                    break;
                case CloudEmma.RestDeviceResult.TypeResult.Error:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// On Ok with a JSON body it stores a result row and continues the chain; any other result
        /// shows "Error", cancels and resets the button.
        /// </summary>
        private void DlgSendTestFrameResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json))
            {
                JsonItem tmpJsonItem = parRestDeviceResult.bodyAsJsonItem;
                if (tmpJsonItem != null)
                {
                    tmpJsonItem.ToJsonString();
                    JsonItem resultItem = tmpJsonItem.GetPropertyArray("result");
                    JsonItem tmpResult = null;
                    // Only the last element of the "result" array is read; a missing or empty
                    // array leaves tmpResult null.
                    if ((resultItem != null)&&(resultItem.GetArrayCount()>0))
                    {
                        tmpResult = resultItem.GetArrayItemAsCollection(resultItem.GetArrayCount() - 1);
                    }
                    DaliFrameTiming tmpDaliFrameTiming = new DaliFrameTiming();
                    if(radioButton_SingleAddress.Checked)
                    { 
                        tmpDaliFrameTiming.Titel.ValidText = "Single";
                    }
                    else
                    {
                        tmpDaliFrameTiming.Titel.ValidText = "Auto";
                    }
                    tmpDaliFrameTiming.port.ValidWert = port;
                    tmpDaliFrameTiming.shortAddress.ValidWert = shortAddress;
                    // index was already incremented before sending, so rows for one address are
                    // numbered from 1.
                    tmpDaliFrameTiming.index.ValidWert = index;
                    if (tmpResult!=null)
                    {
                         // An unknown replyType leaves the type unset; for "value" the value is
                         // stored only when "replyValue" is present and not negative.
                         string tmpString = tmpResult.GetPropertyString("replyType");
                        if (tmpString != null)
                        {
                            switch (tmpString)
                            {
                                case "value":
                                    tmpDaliFrameTiming.replyType.ValidWert = (byte)DaliFrameTiming.TypeReplyType.Value;
                                    Int32 tmpInt32 = tmpResult.GetPropertyInt("replyValue", -1);
                                    if (tmpInt32 >= 0)
                                    {
                                        tmpDaliFrameTiming.value.ValidWert = (byte)tmpInt32;
                                    }
                                    break;
                                case "timeout":
                                    tmpDaliFrameTiming.replyType.ValidWert = (byte)DaliFrameTiming.TypeReplyType.Timeout;
                                    break;
                                case "invalid":
                                    tmpDaliFrameTiming.replyType.ValidWert = (byte)DaliFrameTiming.TypeReplyType.Invalid;
                                    break;
                            }
                        }

                        // "frameTimingResult" is read from the top level of the body, not from the
                        // result item, and only when a result item exists.
                        JsonItem tmpFrameResult = tmpJsonItem.GetPropertyArray("frameTimingResult");
                        if (tmpFrameResult != null)
                        {
                            Int32 tmpSize = tmpFrameResult.GetArrayCount();
                            // At most 20 timing entries are kept; each is stored as UInt16 and
                            // missing numbers read as 0.
                            if (tmpSize > 20)
                            {
                                tmpSize = 20;
                            }
                            tmpDaliFrameTiming.size.ValidWert = (byte)tmpSize;
                            Int32 tmpFrameTime = 0;
                            for (Int32 index = 0; index < tmpSize; index++)
                            {
                                Int32 tmpValue = tmpFrameResult.GetArrayItemAsNumber(index, 0);
                                tmpDaliFrameTiming.frameData[index] = (UInt16)tmpValue;
                                tmpFrameTime = tmpFrameTime + tmpValue;
                            }
                        }
                        else
                        {
                            tmpDaliFrameTiming.size.ValidWert = 0;
                        }
                    }
                    // A row is added even without a result item, then with only title, port,
                    // address and index filled.
                    daliFrameTimingContainer.Add(tmpDaliFrameTiming);
                }
                // Reached for any Ok JSON reply, even one with a null body, so the run moves on
                // either way.
                SendNextTestFrame();
            }
            else
            {
               labelControl_Progress.Text= "Error";
                flagCancel = true;
                testRunning = false;
                SetStartStopButtonText("Start");
            }
        }

        /// <summary>
        /// Shows the count of good transmissions over sent ones, e.g. "5/6".
        /// </summary>
        private void UpdateResult()
        {
            StringBuilder tmpSB= new StringBuilder();
            tmpSB.Append(transmissionOk.ToString());
            tmpSB.Append("/");
            tmpSB.Append(transmissionSend.ToString());
            labelControl_Progress.Text = tmpSB.ToString();
        }
        private void baseListControl_OnSelectionChange(Element element)
        {
            // Any element that is not a DaliFrameTiming gives null, so nothing is drawn.
            selectFrameTiming = element as DaliFrameTiming;
            TriggerUpdate();
        }
        private void TriggerUpdate()
        {
            Invalidate();
        }


        /// <summary>
        /// Draws the selected frame as a square wave, each frameData entry being the length of one
        /// level; the full width w stands for 10000 time units. Example: w = 700 gives faktor 0.07,
        /// so an entry of 416 is about 29 pixels wide.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Int32 w = Size.Width - (2 * x_border) - x_idle - x_borderForm;
            Int32 bw;
            Int32 xBegin;
            Int32 x2 = 0;
            Int32 y;
            Int32 y2;
            double right = 10000;
            double faktor = w / right;
            Int32 sum = 0;
            Boolean top = false;
            if (selectFrameTiming != null)
            {
                // Drawn into an off-screen bitmap that is then copied to the form in one step.
                Bitmap tmpBM = new Bitmap(Size.Width, Size.Height, e.Graphics);
                Graphics gx = Graphics.FromImage(tmpBM);
                gx.SmoothingMode = SmoothingMode.AntiAlias;
                SolidBrush tmpSolidBrush = new SolidBrush(System.Drawing.Color.Black);
                Pen pen = new Pen(tmpSolidBrush);
                Pen penError = new Pen(new SolidBrush(System.Drawing.Color.Red));
                Font drawFont = new Font("Courier New", fontSize); //Normal

                // A short idle line at the upper level (y 110) precedes the first edge.
                xBegin = x_border;
                x2 = x_border + x_idle;
                y = y_border + y_top;
                gx.DrawLine(pen, new Point(xBegin, y), new Point(x2, y));
                xBegin = x_border + x_idle;
                y = y_border + y_top;
                y2 = y_border + y_top + y_height;
                if (selectFrameTiming.size.Wert > 0)
                {
                    gx.DrawLine(pen, new Point(xBegin, y), new Point(xBegin, y2));
                }
                // Levels alternate starting at the lower line (y 260); each value is written above
                // an upper segment or below a lower one, then the vertical edge to the other level
                // is drawn.
                for (byte index = 0; index < selectFrameTiming.size.Wert; index++)
                {
                    sum = sum + selectFrameTiming.frameData[index];
                    x2 = (Int32)Math.Round(sum * faktor, 0) + x_border + x_idle;
                    if (top)
                    {
                        y = y_border + y_top;
                        y2 = y - fontSize - y_borderText;
                    }
                    else
                    {
                        y = y_border + y_top + y_height;
                        y2 = y + y_borderText;
                    }
                    gx.DrawLine(pen, new Point(xBegin, y), new Point(x2, y));
                    String tmpString = selectFrameTiming.frameData[index].ToString();
                    gx.DrawString(tmpString, drawFont, tmpSolidBrush, new Point(xBegin, y2));
                    top = !top;
                    if (top)
                    {
                        y2 = y_border + y_top;
                    }
                    else
                    {
                        y2 = y_border + y_top + y_height;
                    }
                    gx.DrawLine(pen, new Point(x2, y), new Point(x2, y2));
                    xBegin = x2;
                }
                // The closing line runs at the upper level to the right edge; it is red when the
                // last segment was at the upper level. With no entries y and y2 still hold 110 and
                // 260, so it is red as well.
                x2 = Size.Width - x_border - x_borderForm;
                if(y<y2)
                {
                    gx.DrawLine(penError, new Point(xBegin, y), new Point(x2, y));
                }
                else
                {
                    gx.DrawLine(pen, new Point(xBegin, y2), new Point(x2, y2));
                }


                e.Graphics.DrawImage(tmpBM, 0, 0);
                gx.Dispose();
                tmpBM.Dispose();
                tmpSolidBrush.Dispose();
                pen.Dispose();
            }
        }
        /// <summary>
        /// Writes the whole container to the chosen .dft file with WriteXmlFile; cancelling the
        /// dialog writes nothing.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (daliFrameTimingContainer != null)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = "Save file";
                saveFileDialog1.Filter = "dft (*.dft)|*.dft";
                saveFileDialog1.DefaultExt = "dft";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    daliFrameTimingContainer.WriteXmlFile(saveFileDialog1.FileName);
                }
            }
        }
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            if (daliFrameTimingContainer != null)
            {
                daliFrameTimingContainer.ClearContainer();
            }
        }

        /// <summary>
        /// The container is emptied before the dialog opens, so cancelling still leaves the list
        /// empty; a file is read only when it exists.
        /// </summary>
        private void btn_Load_Click(object sender, EventArgs e)
        {
            if (daliFrameTimingContainer != null)
            {
                daliFrameTimingContainer.ClearContainer();
            }
            else
            {

                daliFrameTimingContainer.ClearContainer();
            }
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Load file";
            openFileDialog1.Filter = "dft (*.dft)|*.dft";
            openFileDialog1.DefaultExt = "dft";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openFileDialog1.FileName))
                {
                    daliFrameTimingContainer.ReadXmlFile(openFileDialog1.FileName);
                }
            }
        }
        #endregion
        #region Protected
        /// <summary>
        /// Disposes the designer's component container, which holds the tooltip and timer, before
        /// the base form.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
