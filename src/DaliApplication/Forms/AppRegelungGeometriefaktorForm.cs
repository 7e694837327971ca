/*
 * Runs a modal, step-by-step dialog that works out a geometry factor for light regulation. The
 * caller passes the gear container, DALI unit, port mask and start level through SetData, and
 * keeps lastAverageValue current through SetActualAvarageSensorValue. Each OK press then moves
 * dlgState on through a hint, a start page, a high measurement and a low measurement. Each
 * measurement pairs the current sensor average with an illuminance value the user types in. Each
 * measure step sends a DALI command and waits one second on a thread-pool timer before it enables
 * input, so label and control updates go through Invoke. The last step passes both pairs to
 * CalculateGeometriefaktor, clamps the result to 1..10 and exposes it through
 * Result_geometrieFactor and Result_geometrieFactorOk.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DaliApplication.Forms
{
  /// <summary>
  /// Callers read the two result properties after the dialog closes. The default button sets them
  /// to geometryDefault and closes with OK. A successful measurement sets them and closes with OK
  /// on the next OK press. Cancel leaves them as they were last set.
  /// </summary>
  public class AppRegelungGeometriefaktorForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button button_Cancel;
    
    /// <summary>
    /// May be null: every DALI send is then skipped, while the steps themselves still run.
    /// </summary>
    private DaliControlGear.ControlGearContainer localGearContainerRegulation = null;
    /// <summary>
    /// Must be set through SetData before the measure steps run; its Progress display is started in
    /// each measure step and finished by the matching timer callback.
    /// </summary>
    private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
    private uint portMaskExistGear = 0;      // Maske für die Geräte aller Busse die für die Parameterübertragung angewählt werden
    /// <summary>
    /// Read only when OK is pressed in an enter-value state, so the sensor value stored is the
    /// average present at the moment of that click.
    /// </summary>
    private double lastAverageValue = 0;    // Aktueller mittlere Messwert
    /// <summary>
    /// One-shot timer of the running measure step; its callback disposes it and sets it back to
    /// null.
    /// </summary>
    private System.Threading.Timer delayTimer = null;
    /// <summary>
    /// Sent with command byte 0x9E when the measurement finishes, whether it succeeded or not.
    /// </summary>
    private byte level_Start = 0;            // aktueller Level des selektierten Lichtpunktes der vor der Regelung aktiv war

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Both value pairs are reset to zero at each Start and filled in by
    /// GeometryMeasureStep_CheckValue, high pair first, then low.
    /// </summary>
    private ushort sensor_G_Low = 0;//Sensorwert Low
    private double messwert_G_Low = 0;   //Helligkeitsmessung Gekippt Low Level
    private ushort sensor_G_High = 0;//Sensorwert High
    private double messwert_G_High = 0;   //Helligkeitsmessung Gekippt High Level

    /// <summary>
    /// Stays false until the low-value check accepts the factor or the default button is pressed;
    /// each Start resets it.
    /// </summary>
    public bool Result_geometrieFactorOk
    {
      get
      {
        return result_geometrieFactorOk;
      }
    }
    private bool result_geometrieFactorOk = false;

    public double Result_geometrieFactor
    {
      get
      {
        return result_geometrieFactor;
      }
    }
    private double result_geometrieFactor = 0;

    /// <summary>
    /// Resource id of the reason a finished measurement failed. It is cleared and set only in the
    /// low-value check, and it is shown as the second status line only when non-empty.
    /// </summary>
    string errorTextId = "";
    //------------------------------------------------------------------------------
    /// <summary>
    /// Initialize the dialog
    /// </summary>
    public AppRegelungGeometriefaktorForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The steps run in this order: Hint, Start, GeometryMeasureHigh, then GeometryEnterValueHigh
    /// via the timer, GeometryMeasureLow, then GeometryEnterValueLow via the timer, then FinishedOk
    /// or FinishedError. FinishedError leads back to Start, and None is never assigned.
    /// </summary>
    private enum DiaglogState
    {
      None,
      Hint,
      Start,
      GeometryMeasureHigh,
      GeometryEnterValueHigh,
      GeometryMeasureLow,
      GeometryEnterValueLow,
      FinishedOk,
      FinishedError
    }
    /// <summary>
    /// Read by button_OK_Click, StatusLabelInvoke and ControlsEnableInvoke, so each step sets it
    /// before it writes labels or enables controls.
    /// </summary>
    DiaglogState dlgState = DiaglogState.Hint;

    //--------------------------------------------------
    private void AppRegelungGeometriefaktorForm_Load(object sender, System.EventArgs e)
    {
      // Only one tab page is present at a time, so the tab strip cannot be used to jump ahead. Any
      // exception is swallowed and the dialog still opens.
      try
      {
				CenterToParent();

				Text = Common.Resource.GetString("IDS_MeasureGeometry");

				button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
				button_OK.Text = Common.Resource.GetString("IDS_OK");
				buttonDefault.Text = Common.Resource.GetString("IDS_DefaultValue");

				groupBox_MeasurementValue.Text = Common.Resource.GetString("IDS_IlluminancemeterValue");
				textBox_Hint.Text = Common.Resource.GetString("IDS_AdjRegStateGeometry_Hint");

				dlgState = DiaglogState.Hint;
				tabControl1.TabPages.Clear();
				tabControl1.TabPages.Add(tabPage_Hint);

				// Replaces the IDS_OK text set above, so the hint step shows Continue.
				button_OK.Text = Common.Resource.GetString("IDS_Continue");
				tabPage_Hint.Text = Common.Resource.GetString("IDS_Hint");
				buttonDefault.Visible = true;

			}
      catch
      {
      }
    }
    //----------------------------------------------------------------
    public void SetData(DaliControlGear.ControlGearContainer parLocalGearContainerRegulation,
                        DaliCommunication.DaliUnit_BaseExtended parDaliUnit,
                        uint parPortMaskExistGear,  
                        byte parActualLevel)
    {
      // Nothing is validated here; the values are first used when the measure steps run.
      localGearContainerRegulation = parLocalGearContainerRegulation;
      daliUnit = parDaliUnit;
      portMaskExistGear = parPortMaskExistGear;
      level_Start = parActualLevel;
    }

    //----------------------------------------------------------------
    public void SetActualAvarageSensorValue( double parLastAverageValue)
    {
      lastAverageValue = parLastAverageValue;
    }
    //-------------------------------------------------------------------
    delegate void TypeDlgStatusLabel(String txt1, String txt2);

    //-------------------------------------------------------------------------------------------------
    private void StatusLabel(String txt1)
    {
      StatusLabel(txt1, "");
    }
    //-------------------------------------------------------------------------------------------------
    private void StatusLabel(String txt1, String txt2)
    {
      try
      {
        // Needed because the timer callbacks run on a thread-pool thread; Invoke blocks that
        // thread until the labels are written.
        if (InvokeRequired)
        {
          TypeDlgStatusLabel method = StatusLabelInvoke;
          Invoke(method, new object[] { txt1, txt2 });
        }
        else
        {
          StatusLabelInvoke(txt1, txt2);
        }
      }
      catch { }
    }
    //-------------------------------------------------------------------------------------------------
    private void StatusLabelInvoke(String txt1, String txt2)
    {
      try
      {
        // The label pair written depends on the current state, so callers set dlgState first. In
        // Hint and None the geometry labels are cleared and both texts are dropped.
        switch (dlgState)
        {
          case DiaglogState.GeometryMeasureHigh:
          case DiaglogState.GeometryEnterValueHigh:
          case DiaglogState.GeometryMeasureLow:
          case DiaglogState.GeometryEnterValueLow:
            label_GeometrieState1.Text = txt1;
            label_GeometrieState2.Text = txt2;
            break;

					case DiaglogState.Start:
					case DiaglogState.FinishedOk:
					case DiaglogState.FinishedError:
						label_StatusState1.Text = txt1;
						label_StatusState2.Text = txt2;
						break;

					default:
						label_GeometrieState1.Text = "";
            label_GeometrieState2.Text = "";
            break;
        }
      }
      catch { }
    }

    //-------------------------------------------------------
    private void GeometryMeasureStep_Start()
    {
      try
      {
        // Reached from Hint and from FinishedError, the Repeat path.
        dlgState = DiaglogState.Start;
        tabControl1.TabPages.Clear();
        tabControl1.TabPages.Add(tabPage_Start);
        StatusLabel(Common.Resource.GetString("IDS_AdjRegStateGeometry_PositionIlluminanceMeter"));

        button_OK.Text = Common.Resource.GetString("IDS_Continue");
        tabPage_Start.Text = Common.Resource.GetString("IDS_MeasurementStart");
        // Clearing every pair and both results makes a repeat start from nothing, with no value
        // left over from the failed run.
        sensor_G_Low = 0;
        messwert_G_Low = 0;
        sensor_G_High = 0;
        messwert_G_High = 0;
        result_geometrieFactorOk = false;
        result_geometrieFactor = 0;
        buttonDefault.Visible = true;
      }
      catch
      {
      }
    }

    //--------------------------------------
    private void GeometryMeasureStep_MeasureHigh()
    {
      try
      {
        dlgState = DiaglogState.GeometryMeasureHigh;
        tabControl1.TabPages.Clear();
        tabControl1.TabPages.Add(tabPage_Geometry);
        tabPage_Geometry.Text = Common.Resource.GetString("IDS_Measurement");
        buttonDefault.Visible = false;
        StatusLabel(Common.Resource.GetString("IDS_AdjRegStateGeometry_GotoMaxAndWait"));

        // Sends command bytes 0x9E, 0xFE to the ports in portMaskExistGear before the user reads
        // the meter.
        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.PriorityDefault);
        sequence.AddTwoByteCommand(0x9E, 0xFE, null);
        if (localGearContainerRegulation != null) localGearContainerRegulation.daliPortContainer.SendDaliSequence(sequence, portMaskExistGear);

        // Started here and finished in GeometryMeasureStep_MeasureHighTimer.
        daliUnit.controlGearContainer.Progress.ActionStart(null);
        textBox_IlluminanceValue.Text = "";
        // In a measure state this disables the text box and OK until the timer callback runs.
        ControlsEnable();

        // Fires once after 1000 ms, since the period is Infinite; the callback runs on a
        // thread-pool thread.
        delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(GeometryMeasureStep_MeasureHighTimer), null, 1000, System.Threading.Timeout.Infinite);
      }
      catch { }
    }

    //-----------------------------------------------------------------
    public void GeometryMeasureStep_MeasureHighTimer(System.Object state)
    {
      try
      {
        if (delayTimer != null)
        {
          // Disposing inside the callback is fine because a one-shot timer does not fire again.
          delayTimer.Dispose();
          delayTimer = null;
        }
        daliUnit.controlGearContainer.Progress.ActionFinish();
        // The state must change before ControlsEnable, which enables input only in the enter-value
        // states.
        dlgState = DiaglogState.GeometryEnterValueHigh;
        StatusLabel(Common.Resource.GetString("IDS_AdjRegStateGeometry_Wait"), Common.Resource.GetString("IDS_AdjRegStateGeometry_SetValue"));
        ControlsEnable();
      }
      catch { }
    }

    //-----------------------------------------
    private void GeometryMeasureStep_MeasureLow()
    {
      try
      {
        dlgState = DiaglogState.GeometryMeasureLow;
        tabControl1.TabPages.Clear();
        tabControl1.TabPages.Add(tabPage_Geometry);
        tabPage_Geometry.Text = Common.Resource.GetString("IDS_Measurement");
        buttonDefault.Visible = false;
        StatusLabel(Common.Resource.GetString("IDS_AdjRegStateGeometry_SwitchOffAndWait"));

        // Same pattern as the high step, but with command bytes 0x9F, 0x00; the low pair is
        // entered after the delay.
        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.PriorityDefault);
        sequence.AddTwoByteCommand(0x9F, 0x00, null);
        if (localGearContainerRegulation != null) localGearContainerRegulation.daliPortContainer.SendDaliSequence(sequence, portMaskExistGear);

        daliUnit.controlGearContainer.Progress.ActionStart(null);
        textBox_IlluminanceValue.Text = "";
        ControlsEnable();

        // Calls GeometryMeasureStep_MeasureLowTimer once after 1000 ms.
        delayTimer = new System.Threading.Timer(new System.Threading.TimerCallback(GeometryMeasureStep_MeasureLowTimer), null, 1000, System.Threading.Timeout.Infinite);
      }
      catch
      {
      }
    }
    //-------------------------------------------------------
    public void GeometryMeasureStep_MeasureLowTimer(System.Object state)
    {
      try
      {
        if (delayTimer != null)
        {
          delayTimer.Dispose();
          delayTimer = null;
        }
        daliUnit.controlGearContainer.Progress.ActionFinish();
        dlgState = DiaglogState.GeometryEnterValueLow;
        StatusLabel(Common.Resource.GetString("IDS_AdjRegStateGeometry_Wait"), Common.Resource.GetString("IDS_AdjRegStateGeometry_SetValue"));
        ControlsEnable();
      }
      catch { }
    }

    //-------------------------------------------------------
    private void GeometryMeasureStep_Finished()
    {
      try
      {
        // Reuses the start page, and its status labels, to show the outcome.
        tabControl1.TabPages.Clear();
        tabControl1.TabPages.Add(tabPage_Start);
        tabPage_Start.Text = Common.Resource.GetString("IDS_MeasurementFinished");
        buttonDefault.Visible = true;

        DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.PriorityDefault);
        sequence.AddTwoByteCommand(0x9E, level_Start, null);
        if (localGearContainerRegulation != null) localGearContainerRegulation.daliPortContainer.SendDaliSequence(sequence, portMaskExistGear);

        String txt1;
        String txt2 = "";
        if (errorTextId.Length > 0)
        {
          txt2 = Common.Resource.GetString(errorTextId);
        }

        // FinishedError relabels OK as Repeat, and button_OK_Click sends that state back to Start.
        if (result_geometrieFactorOk == true)
        {
          txt1 = Common.Resource.GetString("IDS_GeometryMeasurementFinished");
          dlgState = DiaglogState.FinishedOk;
          button_OK.Text = Common.Resource.GetString("IDS_OK");
        }
        else
        {
          dlgState = DiaglogState.FinishedError;
          txt1 = Common.Resource.GetString("IDS_MeasurementNotOK");
          button_OK.Text = Common.Resource.GetString("IDS_Repeat");
        }
        StatusLabel(txt1, txt2);
      }
      catch
      {
      }
    }

    //---------------------------------------------------------------------------
    private bool GeometryMeasureStep_CheckValue()
    {
      double value = 0;
      try
      {
        // double.Parse follows the current culture, so the decimal separator typed must match it.
        // Any parse failure keeps the state, shows an invalid-value hint and returns false.
        value = double.Parse(textBox_IlluminanceValue.Text);
      }
      catch
      {
        StatusLabel(Common.Resource.GetString("IDS_E_InvalidValue"));
        return false;
      }

      bool stateOk = false;
      switch (dlgState)
      {
        case DiaglogState.GeometryEnterValueHigh:
          // Both values are rounded with Math.Round's default to-even midpoint rule before
          // narrowing to ushort: 12.5 gives 12, 13.5 gives 14 and 200.4 gives 200.
          sensor_G_High = (ushort)Math.Round(lastAverageValue, 0);
          messwert_G_High = (ushort)Math.Round(value, 0);
          stateOk = true;
          break;

        case DiaglogState.GeometryEnterValueLow:
          sensor_G_Low = (ushort)Math.Round(lastAverageValue, 0);
          messwert_G_Low = (ushort)Math.Round(value, 0);
          errorTextId = "";

          // Computed first; the checks below decide whether the value is used.
          double geometriefaktor = Common.RegulationSetPoint.CalculateGeometriefaktor(messwert_G_High, sensor_G_High, messwert_G_Low, sensor_G_Low);
        result_geometrieFactorOk = false;
        // A zero low illuminance or a zero low sensor value reports no additional light. Otherwise
        // a high sensor value of 1023 or more reports an overload. Only when neither applies is
        // the factor accepted.
        if ((messwert_G_Low == 0) || (sensor_G_Low == 0))
        {
          errorTextId = "IDS_AdjRegStateGeometry_NoAdditionalLight";
        }
        else
        {
          if (sensor_G_High >= 1023)
          {
            errorTextId = "IDS_AdjRegStateGeometry_SensorOverload";
          }
          else
          {
            result_geometrieFactorOk = true;
            // Clamped to 1..10: 0.6 becomes 1, 12.5 becomes 10, 3.2 stays 3.2.
            result_geometrieFactor = Math.Max(1, geometriefaktor);
            result_geometrieFactor = Math.Min(10, result_geometrieFactor);
          }
        }
        // True even when a check failed, so the caller still moves on to Finished, which shows
        // FinishedError with the reason.
        stateOk = true;

          break;

      }
      return stateOk;

    }

    //-------------------------------------------------------
    private void button_OK_Click(object sender, System.EventArgs e)
    {
      // button_OK carries DialogResult OK from the designer, and WinForms applies it to the form
      // before this handler runs. Resetting it to None keeps the dialog open in every state except
      // FinishedOk.
      DialogResult = DialogResult.None;

      switch (dlgState)
      {
        case DiaglogState.GeometryEnterValueHigh:
          // A false result leaves the state unchanged, so the user can retype the value and press
          // OK again.
          if (GeometryMeasureStep_CheckValue() == true)
          {
            GeometryMeasureStep_MeasureLow();
          }
          break;

        case DiaglogState.GeometryEnterValueLow:
          if (GeometryMeasureStep_CheckValue() == true)
          {
            GeometryMeasureStep_Finished();
          }
          break;

        case DiaglogState.Hint:
          GeometryMeasureStep_Start();
          break;

        case DiaglogState.Start:
          GeometryMeasureStep_MeasureHigh();
          break;

        case DiaglogState.FinishedError:
          GeometryMeasureStep_Start();
          break;

        case DiaglogState.FinishedOk:
          DialogResult = DialogResult.OK;
          break;
      }
    }

    //------------------------------------------
    delegate void TypeDlgControls();

    //----------------------
    private void ControlsEnable()
    {
      try
      {
        if (InvokeRequired)
        {
          TypeDlgControls method = ControlsEnableInvoke;
          Invoke(method);
        }
        else
        {
          ControlsEnableInvoke();
        }
      }
      catch { }
    }
    //------------------
    private void ControlsEnableInvoke()
    {
      try
      {
        // Input and OK are enabled only in the two enter-value states and disabled in both measure
        // states. The other states never call this, so OK keeps its earlier enabled state there.
        bool button_OK_Enabled = false;
        bool textBox_IlluminanceValueEnabled = false;
        bool textBox_IlluminanceValueFocus = false;
        switch (dlgState)
        {
          case DiaglogState.GeometryEnterValueHigh:
          case DiaglogState.GeometryEnterValueLow:
            textBox_IlluminanceValueEnabled = true;
            textBox_IlluminanceValueFocus = true;
            button_OK_Enabled = true;
            break;
        }

        textBox_IlluminanceValue.Enabled = textBox_IlluminanceValueEnabled;
        button_OK.Enabled = button_OK_Enabled;
        if (textBox_IlluminanceValueFocus == true)
        {
          textBox_IlluminanceValue.Focus();
        }
      }
      catch { }
    }
    //------------------------------------------------------------------------
    private void buttonDefault_Click(object sender, EventArgs e)
    {
      // The form closes only after this handler returns, so the results are in place when
      // ShowDialog returns. This button is visible only on the hint, start and finished pages.
      DialogResult = DialogResult.OK;
      result_geometrieFactorOk = true;
      result_geometrieFactor = Common.RegulationSetPoint.geometryDefault;
    }
    //------------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so it stays null unless set elsewhere.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage_Start;
    private System.Windows.Forms.TabPage tabPage_Geometry;
    private System.Windows.Forms.Button button_OK;
    private System.Windows.Forms.Label label_GeometrieState2;
    private System.Windows.Forms.GroupBox groupBox_MeasurementValue;
    private System.Windows.Forms.TextBox textBox_IlluminanceValue;
    private System.Windows.Forms.Label label_GeometrieState1;
    private System.Windows.Forms.Label label_StatusState2;
    private System.Windows.Forms.Label label_StatusState1;
    private System.Windows.Forms.TabPage tabPage_Hint;
    private System.Windows.Forms.TextBox textBox_Hint;
    private System.Windows.Forms.Button buttonDefault;

    /// <summary>
    /// Sets up the designer layout. The Cancel, OK and default buttons carry DialogResult Cancel,
    /// OK and OK. OK is the AcceptButton, so Enter advances the steps. ControlBox is off, which
    /// removes the title-bar close box.
    /// </summary>
    private void InitializeComponent()
    {
      this.button_Cancel = new System.Windows.Forms.Button();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage_Hint = new System.Windows.Forms.TabPage();
      this.textBox_Hint = new System.Windows.Forms.TextBox();
      this.tabPage_Start = new System.Windows.Forms.TabPage();
      this.label_StatusState2 = new System.Windows.Forms.Label();
      this.label_StatusState1 = new System.Windows.Forms.Label();
      this.tabPage_Geometry = new System.Windows.Forms.TabPage();
      this.label_GeometrieState2 = new System.Windows.Forms.Label();
      this.groupBox_MeasurementValue = new System.Windows.Forms.GroupBox();
      this.textBox_IlluminanceValue = new System.Windows.Forms.TextBox();
      this.label_GeometrieState1 = new System.Windows.Forms.Label();
      this.button_OK = new System.Windows.Forms.Button();
      this.buttonDefault = new System.Windows.Forms.Button();
      this.tabControl1.SuspendLayout();
      this.tabPage_Hint.SuspendLayout();
      this.tabPage_Start.SuspendLayout();
      this.tabPage_Geometry.SuspendLayout();
      this.groupBox_MeasurementValue.SuspendLayout();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.BackColor = System.Drawing.Color.Transparent;
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Cancel.Location = new System.Drawing.Point(472, 238);
      this.button_Cancel.Margin = new System.Windows.Forms.Padding(4);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(191, 42);
      this.button_Cancel.TabIndex = 8;
      this.button_Cancel.Text = "IDS_Cancel";
      this.button_Cancel.UseVisualStyleBackColor = false;
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage_Hint);
      this.tabControl1.Controls.Add(this.tabPage_Start);
      this.tabControl1.Controls.Add(this.tabPage_Geometry);
      this.tabControl1.Location = new System.Drawing.Point(8, 9);
      this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(660, 218);
      this.tabControl1.TabIndex = 244;
      // 
      // tabPage_Hint
      // 
      this.tabPage_Hint.Controls.Add(this.textBox_Hint);
      this.tabPage_Hint.Location = new System.Drawing.Point(4, 25);
      this.tabPage_Hint.Margin = new System.Windows.Forms.Padding(4);
      this.tabPage_Hint.Name = "tabPage_Hint";
      this.tabPage_Hint.Padding = new System.Windows.Forms.Padding(4);
      this.tabPage_Hint.Size = new System.Drawing.Size(652, 189);
      this.tabPage_Hint.TabIndex = 2;
      this.tabPage_Hint.Text = "IDS_Hint";
      this.tabPage_Hint.UseVisualStyleBackColor = true;
      // 
      // textBox_Hint
      // 
      this.textBox_Hint.BackColor = System.Drawing.Color.WhiteSmoke;
      this.textBox_Hint.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Hint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Hint.ForeColor = System.Drawing.Color.Black;
      this.textBox_Hint.Location = new System.Drawing.Point(8, 7);
      this.textBox_Hint.Margin = new System.Windows.Forms.Padding(4);
      this.textBox_Hint.Multiline = true;
      this.textBox_Hint.Name = "textBox_Hint";
      this.textBox_Hint.Size = new System.Drawing.Size(631, 171);
      this.textBox_Hint.TabIndex = 0;
      // 
      // tabPage_Start
      // 
      this.tabPage_Start.Controls.Add(this.label_StatusState2);
      this.tabPage_Start.Controls.Add(this.label_StatusState1);
      this.tabPage_Start.Location = new System.Drawing.Point(4, 25);
      this.tabPage_Start.Margin = new System.Windows.Forms.Padding(4);
      this.tabPage_Start.Name = "tabPage_Start";
      this.tabPage_Start.Padding = new System.Windows.Forms.Padding(4);
      this.tabPage_Start.Size = new System.Drawing.Size(652, 189);
      this.tabPage_Start.TabIndex = 0;
      this.tabPage_Start.Text = "IDS_Status";
      this.tabPage_Start.UseVisualStyleBackColor = true;
      // 
      // label_StatusState2
      // 
      this.label_StatusState2.AutoSize = true;
      this.label_StatusState2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_StatusState2.Location = new System.Drawing.Point(24, 48);
      this.label_StatusState2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label_StatusState2.Name = "label_StatusState2";
      this.label_StatusState2.Size = new System.Drawing.Size(51, 17);
      this.label_StatusState2.TabIndex = 246;
      this.label_StatusState2.Text = "State:";
      // 
      // label_StatusState1
      // 
      this.label_StatusState1.AutoSize = true;
      this.label_StatusState1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_StatusState1.Location = new System.Drawing.Point(24, 23);
      this.label_StatusState1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label_StatusState1.Name = "label_StatusState1";
      this.label_StatusState1.Size = new System.Drawing.Size(51, 17);
      this.label_StatusState1.TabIndex = 245;
      this.label_StatusState1.Text = "State:";
      // 
      // tabPage_Geometry
      // 
      this.tabPage_Geometry.Controls.Add(this.label_GeometrieState2);
      this.tabPage_Geometry.Controls.Add(this.groupBox_MeasurementValue);
      this.tabPage_Geometry.Controls.Add(this.label_GeometrieState1);
      this.tabPage_Geometry.Location = new System.Drawing.Point(4, 25);
      this.tabPage_Geometry.Margin = new System.Windows.Forms.Padding(4);
      this.tabPage_Geometry.Name = "tabPage_Geometry";
      this.tabPage_Geometry.Padding = new System.Windows.Forms.Padding(4);
      this.tabPage_Geometry.Size = new System.Drawing.Size(652, 189);
      this.tabPage_Geometry.TabIndex = 1;
      this.tabPage_Geometry.Text = "IDS_Geometry";
      this.tabPage_Geometry.UseVisualStyleBackColor = true;
      // 
      // label_GeometrieState2
      // 
      this.label_GeometrieState2.AutoSize = true;
      this.label_GeometrieState2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_GeometrieState2.Location = new System.Drawing.Point(24, 48);
      this.label_GeometrieState2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label_GeometrieState2.Name = "label_GeometrieState2";
      this.label_GeometrieState2.Size = new System.Drawing.Size(51, 17);
      this.label_GeometrieState2.TabIndex = 244;
      this.label_GeometrieState2.Text = "State:";
      // 
      // groupBox_MeasurementValue
      // 
      this.groupBox_MeasurementValue.Controls.Add(this.textBox_IlluminanceValue);
      this.groupBox_MeasurementValue.Location = new System.Drawing.Point(20, 81);
      this.groupBox_MeasurementValue.Margin = new System.Windows.Forms.Padding(4);
      this.groupBox_MeasurementValue.Name = "groupBox_MeasurementValue";
      this.groupBox_MeasurementValue.Padding = new System.Windows.Forms.Padding(4);
      this.groupBox_MeasurementValue.Size = new System.Drawing.Size(609, 80);
      this.groupBox_MeasurementValue.TabIndex = 243;
      this.groupBox_MeasurementValue.TabStop = false;
      this.groupBox_MeasurementValue.Text = "IDS_IlluminancemeterValue";
      // 
      // textBox_IlluminanceValue
      // 
      this.textBox_IlluminanceValue.Location = new System.Drawing.Point(9, 30);
      this.textBox_IlluminanceValue.Margin = new System.Windows.Forms.Padding(4);
      this.textBox_IlluminanceValue.Name = "textBox_IlluminanceValue";
      this.textBox_IlluminanceValue.Size = new System.Drawing.Size(237, 22);
      this.textBox_IlluminanceValue.TabIndex = 234;
      this.textBox_IlluminanceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label_GeometrieState1
      // 
      this.label_GeometrieState1.AutoSize = true;
      this.label_GeometrieState1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_GeometrieState1.Location = new System.Drawing.Point(24, 23);
      this.label_GeometrieState1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label_GeometrieState1.Name = "label_GeometrieState1";
      this.label_GeometrieState1.Size = new System.Drawing.Size(51, 17);
      this.label_GeometrieState1.TabIndex = 242;
      this.label_GeometrieState1.Text = "State:";
      // 
      // button_OK
      // 
      this.button_OK.BackColor = System.Drawing.Color.Transparent;
      this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.button_OK.Location = new System.Drawing.Point(8, 238);
      this.button_OK.Margin = new System.Windows.Forms.Padding(4);
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = new System.Drawing.Size(191, 42);
      this.button_OK.TabIndex = 245;
      this.button_OK.Text = "IDS_OK";
      this.button_OK.UseVisualStyleBackColor = false;
      this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
      // 
      // buttonDefault
      // 
      this.buttonDefault.BackColor = System.Drawing.Color.Transparent;
      this.buttonDefault.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonDefault.Location = new System.Drawing.Point(240, 238);
      this.buttonDefault.Margin = new System.Windows.Forms.Padding(4);
      this.buttonDefault.Name = "buttonDefault";
      this.buttonDefault.Size = new System.Drawing.Size(191, 42);
      this.buttonDefault.TabIndex = 246;
      this.buttonDefault.Text = "IDS_Default";
      this.buttonDefault.UseVisualStyleBackColor = false;
      this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
      // 
      // AppRegelungGeometriefaktorForm
      // 
      this.AcceptButton = this.button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(668, 294);
      this.ControlBox = false;
      this.Controls.Add(this.buttonDefault);
      this.Controls.Add(this.button_OK);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.button_Cancel);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AppRegelungGeometriefaktorForm";
      this.Text = "AppRegelungGeometriefaktorForm";
      this.Load += new System.EventHandler(this.AppRegelungGeometriefaktorForm_Load);
      this.tabControl1.ResumeLayout(false);
      this.tabPage_Hint.ResumeLayout(false);
      this.tabPage_Hint.PerformLayout();
      this.tabPage_Start.ResumeLayout(false);
      this.tabPage_Start.PerformLayout();
      this.tabPage_Geometry.ResumeLayout(false);
      this.tabPage_Geometry.PerformLayout();
      this.groupBox_MeasurementValue.ResumeLayout(false);
      this.groupBox_MeasurementValue.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
