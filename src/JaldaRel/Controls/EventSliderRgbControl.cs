/*
 * Keeps three vertical 0–255 sliders at a red + green + blue total of 255 and reports the mix to
 * listeners and labels. A scroll rescales the two other channels, packs the result as 0xRRGGBB
 * into actualValue and writes it back to the sliders. A 200 ms timer then raises OnSliderRgbEvent
 * while that value keeps changing and disposes itself once a tick sees no change. SetFeedBack is
 * the inbound path: it decodes a red/green value, derives blue and moves the sliders only when no
 * timer is running.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace JaldaRel.Controls
{
  public partial class EventSliderRgbControl : UserControl
  {
    /// <summary>
    /// Non-null only while a user drag is still being reported; DlgFeedBack checks it to leave the
    /// sliders alone during that time.
    /// </summary>
    private System.Threading.Timer sliderTimer = null;
    /// <summary>
    /// Set while DlgSliderValue moves the sliders from code, so TrackBar_Slider_Scroll ignores the
    /// Scroll events this may raise.
    /// </summary>
    private bool self = false;
    
    public string LabelText
    {
      get
      {
        return label_Text.Text;
      }
      
      set
      {
        label_Text.Text = value;
      }
    }
    
    // Events
    private event SliderRgbEventHandler m_OnSliderRgbEvent;
    public event SliderRgbEventHandler OnSliderRgbEvent
    {
      add    { m_OnSliderRgbEvent += value; }
      remove { m_OnSliderRgbEvent -= value; }
    }

    public EventSliderRgbControl()
    {
      InitializeComponent();
    }

    // Made sure not update slider when changing feedback (not catching the scroll event)
    private void trackBar_Slider_Scroll_R(object sender, EventArgs e)
    {
      TrackBar_Slider_Scroll(0);
    }

    private void trackBar_Slider_Scroll_G(object sender, EventArgs e)
    {
      TrackBar_Slider_Scroll(1);
    }
    
    private void trackBar_Slider_Scroll_B(object sender, EventArgs e)
    {
      TrackBar_Slider_Scroll(2);
    }
    
    /// <summary>
    /// The index names the moved channel (0 red, 1 green, 2 blue), which NormColour keeps as the
    /// user set it.
    /// </summary>
    private void TrackBar_Slider_Scroll(Byte parColourIndex)
    {
      if (!self)
      {
        int lR = trackBar_Slider_R.Value;
        int lG = trackBar_Slider_G.Value;
        int lB = trackBar_Slider_B.Value;
        // Make sure not going over 255
        switch (parColourIndex) 
        {
          case 0 : NormColour(lR,ref lG,ref lB); break;
          case 1 : NormColour(lG,ref lR,ref lB); break;
          case 2 : NormColour(lB,ref lR,ref lG); break;
        }
        actualValue = lR << 16 |  lG << 8 | lB;
        // Writes the normalized values back so the two channels that were not moved show the
        // rescaled levels.
        SetSliderValue(actualValue);
        string lColour = lR.ToString() + " - " + lG.ToString() + " - " + lB.ToString();
        int lBrightness = lR + lB + lG;
        label_Send.Text = lColour + " " + lBrightness.ToString();
        if (sliderTimer == null)
        {
          // Due time 0 makes the first report fire at once; further scrolls only update
          // actualValue for the running timer.
          sliderTimer = new System.Threading.Timer(DlgSliderTimer, null, 0, 200);
        }
      }
    }
    
    /// <summary>
    /// Scales the two other channels in proportion so all three sum to 255. Example: red moved to
    /// 100 with green 100 and blue 50 gives lMax 155, green 100*155/150 = 103 and blue 52.
    /// </summary>
    private void NormColour(int parChangeColour, ref  int parColour1, ref  int parColour2)
    {
      int lRest = parChangeColour + parColour1 + parColour2;
      if (lRest == 0)
      {
        // All channels at zero have no proportion to keep, so the remainder is split 128/127.
        parColour1 = 128;
        parColour2 = 127;
        return;
      }
        
      int lMax = 255 - parChangeColour;
      lRest = parColour1 + parColour2;
      if ((parColour1 + 1) == parColour2) lRest--;
      if (lRest != 0)
      {
        parColour1 = (parColour1 * lMax) / lRest;
      }
      else
      {
        parColour1 = (lMax / 2);
      }
      parColour2 = lMax - parColour1; 
    }

    private int lastValue = -1;
    
    private int actualValue = 255;
    
    private int feedback = -1;
    
    /// <summary>
    /// Runs on a thread-pool thread, and exceptions are swallowed.
    /// </summary>
    private void DlgSliderTimer(object state)
    {
      try
      {
        if (lastValue != actualValue)
        {
          lastValue = actualValue;
          if (m_OnSliderRgbEvent != null) 
          {
              // Shifting by 8 drops blue, so listeners get (red << 8) | green, the same layout
              // DlgFeedBack decodes.
              m_OnSliderRgbEvent(this, actualValue >> 8);
          }
        }
        else
        {
          if (sliderTimer != null)
          {
            sliderTimer.Dispose();
            sliderTimer = null;
          }
          // Resetting lastValue makes the first tick of the next drag always report.
          lastValue = -1;
        }
      }
      catch
      {
      }
    }

    private delegate void TypeDlgFeedBack(int parFeedback);
    
    public void SetFeedBack(int parFeedback)
    {
      feedback = parFeedback;
      if (this.InvokeRequired) 
      {
        TypeDlgFeedBack lDelegate = new TypeDlgFeedBack(DlgFeedBack);
        this.Invoke(lDelegate, new object[] { parFeedback });
        return;
      }
      DlgFeedBack(parFeedback);
    }

    public void DlgFeedBack(int parFeedback)
    {
      int lValue = 0;
      if (parFeedback < 0)
      {
        label_Feedback.Text = string.Empty;
        label_Feedback.BackColor = Color.Transparent;
      }
      else
      {
        // Calculate to RGB colours
        Byte lR = (byte) ((0xFF00 & parFeedback) >> 8);
        Byte lG = (byte) (0xFF & parFeedback);
        Byte lB = 0;
        // Blue is derived as the rest of 255. Example: 0x6432 gives red 100, green 50, blue 105,
        // while a green above 255 - red is clipped and blue stays 0.
        if (lG > 255 - lR)
        {
          lG = (byte) (255 - lR);
        }
        else
        {
          lB = (byte) (255 - lR - lG);
        }
        
        // =====================
        // = Show slider value =
        // =====================
        string lColour = lR.ToString() + " - " + lG.ToString() + " - " + lB.ToString();
        int lMix = lR + lG +  lB;
        label_Feedback.Text =  lColour + ' ' + lMix.ToString();
        Color lLedColours = Color.FromArgb (lR, lG, lB);
        // Convert to int
        lValue = (lR << 16) + (lG << 8) + lB;
      }
      // Feedback does not move the sliders while the user's change is still being sent.
      if (sliderTimer==null)
      {
        SetSliderValue(lValue);
      }
    }
    
    private delegate void TypeDlgSliderValue(int parValue);
    
    private void SetSliderValue(int parValue)
    {
      if (trackBar_Slider_R.InvokeRequired) 
      {
        TypeDlgSliderValue lDelegate = new TypeDlgSliderValue(DlgSliderValue);
        this.Invoke(lDelegate, new object[] { parValue });
        return;
      }
      DlgSliderValue(parValue);
    }

    private void DlgSliderValue(int parValue)
    {
      // A negative value, such as the 0 that DlgFeedBack passes for negative feedback, sets all
      // three sliders to 0.
      if (parValue < 0) parValue = 0;
      self = true;
      try
      {
        byte lValueR = (byte) ((parValue & 0xFF0000) >> 16);
        byte lValueG = (byte) ((parValue & 0x00FF00) >> 8);
        byte lValueB = (byte) ((parValue & 0x0000FF));
        trackBar_Slider_R.Value = lValueR;
        trackBar_Slider_G.Value = lValueG;
        trackBar_Slider_B.Value = lValueB;
      }
      catch
      {
      }
      self = false;
    }
  }
}
