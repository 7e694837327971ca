/*
 * Simulates the inputs of the selected LAN input element and sends each simulated action as a UDP
 * text "Event <hex> <filter>" to that element's device. UpdateSelectInput must be called first: it
 * binds the element, subscribes to its change messages and shows only the widgets that match the
 * element's comType text. User actions on buttons, combo boxes and the two sliders are turned into
 * hex payloads and sent through SendSimulationEventMessage. Slider drags are throttled by
 * thread-pool timers. The shared `self` flag stops feedback-driven slider and combo updates from
 * being sent back out as new events.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Management;

using Common;
using Common.Controls;

using DaliCommunication;
using Syrovio.DaliProControl.RemoteLibrary.Communication;

namespace DaliApplication.Controls
{
  public partial class LanInputTestControl : UserControl
  {
    /// <summary>
    /// Currently bound element, or null when the last selection was not an AppLanInput; every send
    /// path checks it before use.
    /// </summary>
    AppLanInput appInputSimulation;
    /// <summary>
    /// Fetched lazily on the first send and then reused for the life of the control.
    /// </summary>
    UdpServer udpServer = null;

    /// <summary>
    /// True while code sets slider or combo values itself, so the change handlers ignore those
    /// changes and send nothing.
    /// </summary>
    bool self;
    /// <summary>
    /// Created once on the first valid selection, then reconnected to each newly selected element.
    /// </summary>
    MessageListenerHelper messageListenerHelper;
    StringContainer messageFilterList;

    public LanInputTestControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Fills the combo boxes once, with `self` raised so the change handler sends nothing while
    /// they are filled.
    /// </summary>
    private void LanInputTestControl_Load(object sender, EventArgs e)
    {
      self = true;
      for (int i = 10; i <= 100; i++)
      {
        comboBox_regulationValue.Items.Add(i.ToString() + " %");
      }

      // Geometry factor steps of 1/16 from 1.0 to 6.0, shown with one decimal. Neighbouring steps
      // can round to the same text, so the Contains check keeps each entry only once.
      for (int i = 16; i <= 96; i++)
      {
        double z = Math.Round(i / 16.0, 1);
        string j = z.ToString("0.0");
        if (!comboBox_GeometryFactor.Items.Contains(j))
        {
          comboBox_GeometryFactor.Items.Add(j);
        }
      }
      self = false;
    }

    /// <summary>
    /// Rebinds the control to a new element. The old listener is disconnected first so feedback
    /// from the previous element cannot move these sliders.
    /// </summary>
    public void UpdateSelectInput(Element parElement)
    {
      // eventuellen alten MessageListener lösen
      if ( messageListenerHelper != null )
      {
        messageListenerHelper.Disconnect();
      }

      // A non-AppLanInput element leaves the listener disconnected and the whole control hidden.
      appInputSimulation = parElement as AppLanInput;
      if (appInputSimulation != null)
      {
        // Listenerhelper erzeugen
        if (messageListenerHelper == null)
        {
          // Positive filter on "feedback", built only together with the helper, so later
          // selections reuse the same filter.
          messageFilterList = new StringContainer();
          messageFilterList.Add("feedback");
          messageListenerHelper = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoChangeMessageEventHandler),
            TypeMessageFilter.ChangeMessageFilterPositiv, messageFilterList, "LanInputTestControl");
        }
        messageListenerHelper.SingleConnect(appInputSimulation);
      }

      // Hides every widget first, so only the widgets set in the switch below stay visible.
      Visible = false;
      btn_SimulateOn.Visible = false;
      btn_SimulateOff.Visible = false;
      btn_SimulateMovement.Visible = false;
      eventButtonControl.Visible = false;
      eventSliderRgbControl.Visible = false;
      labelControl_RegulationValue.Visible = false;
      comboBox_regulationValue.Visible = false;
      comboBox_GeometryFactor.Visible = false;
      labelControl_GeometryFactor.Visible = false;
      SetSliderVisible(false);
      SetSliderMiredVisible(false);

      if (appInputSimulation != null)
      {
        // An unknown comType falls to default, and the whole control stays hidden.
        Boolean result = true;
        switch (appInputSimulation.comType.Text)
        {
          case "Presence":
            btn_SimulateMovement.Visible = true;
            break;
          case "Button":
            eventButtonControl.Visible = true;
            break;
          case "Switch":
            btn_SimulateOn.Visible = true;
            btn_SimulateOff.Visible = true;
            break;
          case "ButtonLevel":
            eventButtonControl.Visible = true;
            SetSliderVisible(true);
            SliderUpdateValueLabel();
            break;
          case "ButtonLevelMired":
            eventButtonControl.Visible = true;
            SetSliderVisible(true);
            SliderUpdateValueLabel();
            SetSliderMiredVisible(true);
            SliderMiredUpdateValueLabel();
            break;
          case "SliderLevel":
            SetSliderVisible(true);
            SliderUpdateValueLabel();
            break;
          case "SliderMired":
            SetSliderVisible(true);
            SliderUpdateValueLabel();
            break;
          case "SliderRgb":
            eventSliderRgbControl.LabelText = string.Empty;
            eventSliderRgbControl.Visible = true;
            break;
          case "RegulationValue":
            SetSliderVisible(true);
            SliderUpdateValueLabel();
            break;
          case "RegulationParameter":
            labelControl_RegulationValue.Visible = true;
            comboBox_regulationValue.Visible = true;
            comboBox_GeometryFactor.Visible = true;
            labelControl_GeometryFactor.Visible = true;

            // Feedback packs two values: the low byte is the regulation percent and bits 8–15 are
            // the geometry factor times 16. For example, 0x2050 shows 80 % and a factor of 32/16 =
            // 2. `self` keeps these Text assignments from sending an event.
            if (appInputSimulation.feedback.Wert > 0)
            {
              self = true;
              byte regulationValue = (byte)(0xff & appInputSimulation.feedback.Wert);
              comboBox_regulationValue.Text = regulationValue.ToString() + " %";

              double geometryFactor = (byte)((0xff00 & appInputSimulation.feedback.Wert) >> 8);
              geometryFactor = Math.Round(geometryFactor / 16.0, 1);

              comboBox_GeometryFactor.Text = geometryFactor.ToString();
              self = false;
            }

            break;
          default:
            result = false;
            break;
        }
        Visible = result;
      }
    }

    /// <summary>
    /// Runs when the bound element reports a changed value. Only feedback and feedback_1 move the
    /// main slider and refresh its label; the mired slider is not touched here.
    /// </summary>
    public void DoChangeMessageEventHandler(ChangeMessage message)
    {
      if ((appInputSimulation != null) && (message.type == TypeMessage.ChangeValue))
      {
        if ((message.name == "feedback") || (message.name == "feedback_1"))
        {
          UpdateSliderPosition();
          SliderUpdateValueLabel();
        }
      }
    }

    #region Slider Control
    private delegate void TypeDlgSliderVisible(Boolean parVisible);
    /// <summary>
    /// Marshals onto the UI thread with a blocking Invoke when called from another thread.
    /// </summary>
    private void SetSliderVisible(Boolean parVisible)
    {
      if (trackBar_UniversalSlider.InvokeRequired)
      {
        TypeDlgSliderVisible dlgFunc = DlgSliderVisible;
        Invoke(dlgFunc, parVisible);
      }
      else
      {
        DlgSliderVisible(parVisible);
      }
    }

    /// <summary>
    /// Making the slider visible also syncs its position to the element's current feedback.
    /// </summary>
    private void DlgSliderVisible(Boolean parVisible)
    {
      trackBar_UniversalSlider.Visible = parVisible;
      labelControl_SliderValue.Visible = parVisible;
      if (parVisible)
      {
        UpdateSliderPosition();
      }
    }

    // Slider-Position updaten
    byte actualValue = 255;
    /// <summary>
    /// Last slider position (0–255) sent or shown. The UI handler writes it and the timer thread
    /// reads it.
    /// </summary>
    private void UpdateSliderPosition()
    {
      self = true;
      try
      {
        if (appInputSimulation != null)
        {
          double z;

          switch (appInputSimulation.comType.Text)
          {
            case "RegulationParameter":
              break;

            case "SliderLevel":
              if ((appInputSimulation.feedback.Wert >= 0) && (appInputSimulation.feedback.Wert <= 255))
              {
                trackBar_UniversalSlider.Value = appInputSimulation.feedback.Wert;
                actualValue = (byte)trackBar_UniversalSlider.Value;
              }
              break;

            case "ButtonLevel":
            case "ButtonLevelMired":
              // ButtonLevel variants read the level from feedback_1, not feedback.
              if ((appInputSimulation.feedback_1.Wert >= 0) && (appInputSimulation.feedback_1.Wert <= 255))
              {
                trackBar_UniversalSlider.Value = appInputSimulation.feedback_1.Wert;
                actualValue = (byte)trackBar_UniversalSlider.Value;
              }
              break;

            case "SliderMired":
              // Mired maps inversely onto the slider: miredMin is position 255 and miredMax is
              // position 0. Example: min 153, max 370, feedback 250 gives (97/217)·255 ≈ 114, so
              // the slider is set to 141. In the clamped branches actualValue is not updated.
              z = appInputSimulation.miredMax.Wert - appInputSimulation.miredMin.Wert;
              if (appInputSimulation.feedback.Wert < appInputSimulation.miredMin.Wert)
              {
                trackBar_UniversalSlider.Value = 255;
              }
              else
              if (appInputSimulation.feedback.Wert > appInputSimulation.miredMax.Wert)
              {
                trackBar_UniversalSlider.Value = 0;
              }
              else
              {
                z = (appInputSimulation.feedback.Wert - appInputSimulation.miredMin.Wert) / z;
                int val = (int)Math.Round(z * 255);
                val = 255 - val;
                trackBar_UniversalSlider.Value = val;
                actualValue = (byte)trackBar_UniversalSlider.Value;
              }
              break;

            case "RegulationValue":
              if ((appInputSimulation.feedback.Wert >= 0) && (appInputSimulation.feedback.Wert <= 255))
              {
                trackBar_UniversalSlider.Value = appInputSimulation.feedback.Wert;
                actualValue = (byte)trackBar_UniversalSlider.Value;
              }
              break;

            default:
              break;
          }
        }
      }
      catch { }
      self = false;
    }

    // Slider-ValueChanged-Eventhandler
    private void trackBar_Slider_ValueChanged(object sender, EventArgs e)
    {
      if (!self)
      {
        actualValue = (byte)trackBar_UniversalSlider.Value;
        if (sliderTimer == null)
        {
          sliderTimer = new System.Threading.Timer(DlgSliderTimer, null, 0, 200);
        }
      }
    }

    int lastValue = -1;
    System.Threading.Timer sliderTimer;
    /// <summary>
    /// Runs on a thread-pool thread. It sends at most one value per 200 ms tick, and only when the
    /// value changed since the last tick. The first unchanged tick disposes the timer and resets
    /// lastValue to -1, so the next drag always sends its first value. Example: a drag 100→180
    /// sends 100, then an intermediate value, then 180, and the timer stops one tick later.
    /// </summary>
    private void DlgSliderTimer(Object state)
    {
      try
      {
        if (lastValue != actualValue)
        {
          lastValue = actualValue;
          SliderSendValue();
          // The label is a UI control, so it is updated asynchronously on the UI thread.
          BeginInvoke((MethodInvoker)SliderUpdateValueLabel);
        }
        else
        {
          if (sliderTimer != null)
          {
            sliderTimer.Dispose();
          }
          sliderTimer = null;

          lastValue = -1;
        }
      }
      catch { }
    }

    /// <summary>
    /// Builds the payload for the current comType and sends it. RegulationParameter sends nothing
    /// here because its combo boxes send instead.
    /// </summary>
    private void SliderSendValue()
    {
      if (appInputSimulation != null)
      {
        string data;
        switch (appInputSimulation.comType.Text)
        {
          case "SliderLevel":
            data = "Event " + actualValue.ToString("X2") + " " + appInputSimulation.GetFilterString();
            SendSimulationEventMessage(data);
            break;

          case "ButtonLevel":
          case "ButtonLevelMired":
            // Button-level types address the filter string with index 1.
            data = "Event " + actualValue.ToString("X2") + " " + appInputSimulation.GetFilterString(1);
            SendSimulationEventMessage(data);
            break;

          case "SliderMired":
            {
              // Inverse of the mapping in UpdateSliderPosition, using integer division. Example:
              // min 153, max 370, slider 141 gives 153 + 217·114/255 = 250, sent as four hex
              // digits "00FA".
              int mired = appInputSimulation.miredMin.Wert + (appInputSimulation.miredMax.Wert - appInputSimulation.miredMin.Wert) * (255 - actualValue) / 255;
              data = "Event " + mired.ToString("X4") + " " + appInputSimulation.GetFilterString();
              SendSimulationEventMessage(data);
            }
            break;

          case "RegulationValue":
            data = "Event " + actualValue.ToString("X2") + " " + appInputSimulation.GetFilterString();
            SendSimulationEventMessage(data);
            break;

          case "RegulationParameter":

            break;

          default:
            break;
        }
      }
    }

    /// <summary>
    /// Shows the slider value in the unit that fits the comType.
    /// </summary>
    private void SliderUpdateValueLabel()
    {
      double prozent = 0;

      if (appInputSimulation != null)
      {
        switch (appInputSimulation.comType.Text)
        {
          case "RegulationParameter":
            break;

          case "SliderLevel":
          case "ButtonLevel":
          case "ButtonLevelMired":
            {
              // Scales 0–255 to a percentage, for example 128 gives 50 %.
              prozent = Math.Round(actualValue * 100.0 / 255, 0);
              labelControl_SliderValue.Text = prozent.ToString() + " %";
            }
            break;

          case "SliderMired":
            {
              int mired = appInputSimulation.miredMin.Wert + (appInputSimulation.miredMax.Wert - appInputSimulation.miredMin.Wert) * (255 - actualValue) / 255;
              // Converts mired to Kelvin rounded to tens: mired 250 gives round(400)·10 = 4000 K.
              prozent = Math.Round(100000.0 / mired) * 10;
              labelControl_SliderValue.Text = prozent.ToString() + " K";
            }
            break;

          case "RegulationValue":
            {
              // RegulationValue shows the raw slider value, not a scaled one.
              labelControl_SliderValue.Text = actualValue.ToString() + " %";
            }
            break;

          default:
            labelControl_SliderValue.Text = string.Empty;
            break;
        }
      }
    }
    #endregion

    #region SliderMired Control
    /// <summary>
    /// Same pattern as the main slider, for the second (mired) slider. It reuses the delegate type
    /// and checks InvokeRequired on the main slider, which lives on the same UI thread.
    /// </summary>
    private void SetSliderMiredVisible(Boolean parVisible)
    {
      if (trackBar_UniversalSlider.InvokeRequired)
      {
        TypeDlgSliderVisible dlgFunc = DlgSliderMiredVisible;
        Invoke(dlgFunc, parVisible);
      }
      else
      {
        DlgSliderMiredVisible(parVisible);
      }
    }

    private void DlgSliderMiredVisible(Boolean parVisible)
    {
      trackBar_SliderMired.Visible = parVisible;
      labelControl_SliderMiredValue.Visible = parVisible;
      if (parVisible)
      {
        UpdateSliderMiredPosition();
      }
    }

    // Slider-Position updaten
    byte actualSliderMiredValue = 255;
    /// <summary>
    /// Same inverse mired mapping as the main slider, but driven by feedback_2. The clamp branches
    /// clear `self` before their early return.
    /// </summary>
    private void UpdateSliderMiredPosition()
    {
      self = true;
      try
      {
        if (appInputSimulation != null)
        {
          double z = appInputSimulation.miredMax.Wert - appInputSimulation.miredMin.Wert;
          if (appInputSimulation.feedback_2.Wert < appInputSimulation.miredMin.Wert)
          {
            trackBar_SliderMired.Value = 255;
            self = false;
            return;
          }
          else
          if (appInputSimulation.feedback_2.Wert > appInputSimulation.miredMax.Wert)
          {
            trackBar_SliderMired.Value = 0;
            self = false;
            return;
          }

          z = (appInputSimulation.feedback_2.Wert - appInputSimulation.miredMin.Wert) / z;
          int val = (int)Math.Round(z * 255);
          val = 255 - val;
          trackBar_SliderMired.Value = val;
          actualSliderMiredValue = (byte)trackBar_SliderMired.Value;
        }
      }
      catch { }
      self = false;
    }

    // Slider-ValueChanged-Eventhandler
    private void trackBar_SliderMired_ValueChanged(object sender, EventArgs e)
    {
      if (!self)
      {
        actualSliderMiredValue = (byte)trackBar_SliderMired.Value;
        if (sliderMiredTimer == null)
        {
          sliderMiredTimer = new System.Threading.Timer(DlgSliderMiredTimer, null, 0, 200);
        }
      }
    }

    int lastSliderMiredValue = -1;
    System.Threading.Timer sliderMiredTimer;
    /// <summary>
    /// Sends at most every 200 ms while the value changes, then disposes itself on the first
    /// unchanged tick.
    /// </summary>
    private void DlgSliderMiredTimer(Object state)
    {
      try
      {
        if (lastSliderMiredValue != actualSliderMiredValue)
        {
          lastSliderMiredValue = actualSliderMiredValue;
          SliderMiredSendValue();
          BeginInvoke((MethodInvoker)SliderMiredUpdateValueLabel);
        }
        else
        {
          if (sliderMiredTimer != null)
          {
            sliderMiredTimer.Dispose();
          }
          sliderMiredTimer = null;

          lastSliderMiredValue = -1;
        }
      }
      catch { }
    }

    /// <summary>
    /// Converts the slider position back to mired and sends it as four hex digits with filter index
    /// 2.
    /// </summary>
    private void SliderMiredSendValue()
    {
      if (appInputSimulation != null)
      {
        string data;
        int mired = appInputSimulation.miredMin.Wert + (appInputSimulation.miredMax.Wert - appInputSimulation.miredMin.Wert) * (255 - actualSliderMiredValue) / 255;
        data = "Event " + mired.ToString("X4") + " " + appInputSimulation.GetFilterString(2);
        SendSimulationEventMessage(data);
      }
    }

    private void SliderMiredUpdateValueLabel()
    {
      double prozent = 0;

      if (appInputSimulation != null)
      {
        // Kelvin label for the second slider, using the same mired and Kelvin formulas as the main
        // slider.
        int mired = appInputSimulation.miredMin.Wert + (appInputSimulation.miredMax.Wert - appInputSimulation.miredMin.Wert) * (255 - actualSliderMiredValue) / 255;
        prozent = Math.Round(100000.0 / mired) * 10;
        labelControl_SliderMiredValue.Text = prozent.ToString() + " K";
      }
    }
    #endregion

    private void btn_SimulateOn_Click(object sender, EventArgs e)
    {
      if (appInputSimulation != null)
      {
        // Switch "on" is sent as the two-digit payload 01; "off" below sends 00.
        string data = "Event 01 " + appInputSimulation.GetFilterString();
        SendSimulationEventMessage(data);
      }
    }

    private void btn_SimulateOff_Click(object sender, EventArgs e)
    {
      if (appInputSimulation != null)
      {
        string data = "Event 00 " + appInputSimulation.GetFilterString();
        SendSimulationEventMessage(data);
      }
    }

    private void btn_SimulateMovement_Click(object sender, EventArgs e)
    {
      if (appInputSimulation != null)
      {
        // Movement is sent with the single-digit payload "1".
        string data = "Event 1 " + appInputSimulation.GetFilterString();
        SendSimulationEventMessage(data);
      }
    }

    private void eventButtonControl_OnEventByte(object sender, byte wert)
    {
      if (appInputSimulation != null)
      {
        // Forwards the button control's event byte as two hex digits.
        string data = "Event " + wert.ToString("X2") + " " + appInputSimulation.GetFilterString();
        SendSimulationEventMessage(data);
      }
    }

    private void eventSliderRgbControl_OnSliderRgbEvent(object sender, int wert)
    {
      if (appInputSimulation != null)
      {
        // RGB value sent as six hex digits, for example 0xFF8000 becomes "FF8000".
        string data = "Event " + wert.ToString("X6") + " " + appInputSimulation.GetFilterString();
        SendSimulationEventMessage(data);
      }
    }

    /// <summary>
    /// Shared by both regulation combo boxes, so a change to either sends both values together.
    /// Feedback-driven updates are skipped through `self`.
    /// </summary>
    private void comboBox_regulationParameter_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!self)
      {
        if (appInputSimulation != null)
        {
          byte regulationValue = StringUtil.StringToByte(comboBox_regulationValue.Text);
          // The factor is stored times 16. Results outside 16–127 are replaced by 0.
          byte geometryFactor = (byte)Math.Round((StringUtil.StringToDouble(comboBox_GeometryFactor.Text) * 16), 0);

          if ((geometryFactor < 16) || (geometryFactor > 127))
          {
            geometryFactor = 0;
          }

          // Packs the percent into the low byte and the factor into the high byte, for example 80
          // % and 2.0 give 0x2050. Nothing is sent when both are 0.
          int combine = regulationValue | (geometryFactor << 8);
          if (combine != 0)
          {
            string data = "Event " + combine.ToString("X4") + " " + appInputSimulation.GetFilterString();
            SendSimulationEventMessage(data);
          }
        }
      }
    }

    /// <summary>
    /// Callers must have checked appInputSimulation, which is read here without a null test. May
    /// run on the UI thread or a timer thread.
    /// </summary>
    private void SendSimulationEventMessage(string parMessage)
    {
      AppLanDevice appLanDevice = appInputSimulation.PropLanDevice;

      // UDPServer ermitteln
      if (udpServer == null)
      {
        // If no UDP server is available the message is dropped, and the lookup is tried again on
        // the next send.
        DaliUnitCenterUdp daliUnitCenterUdp = DaliUnitCenter.GetUdp();
        if (daliUnitCenterUdp != null)
        {
          udpServer = daliUnitCenterUdp.GetUdpServer();
          if ((udpServer != null) && (!udpServer.IsOpen))
          {
            udpServer.Start();
          }
        }
      }

      // Message senden
      if ((udpServer != null) && (appLanDevice != null) && (appLanDevice.ipAddress != null))
      {
        // Sent to the device's IP address on UDP port 3416.
        udpServer.SendTextWithOwnName(0, ref parMessage, appLanDevice.ipAddress.Text, 3416);
      }
    }
  }
}
