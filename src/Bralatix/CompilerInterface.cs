/*
 * Holds string identifiers used as text keys, and turns a compiler's interpreter counters into
 * usage percentages. CaptureData reads each current count against its configured maximum. When a
 * configured maximum is zero it uses a fixed fallback instead. The results are stored as
 * percentages rounded to one decimal place, in public fields that callers read afterwards.
 */
using System;
using System.Windows.Forms;
using Common;

#region Code_CompilerInterface
namespace Bralatix
  {
  #region BRALATIX_Help_Ids
  /// <summary>
  /// Most constants hold their own name as their value. IDS_E_WriteConfiguration is the exception:
  /// its value is the name without the prefix.
  /// </summary>
  public class TxtId
    {
    public const string IDS_P_ConfigName = "IDS_P_ConfigName";
    public const string IDS_P_TimeUpload = "IDS_P_TimeUpload";
    public const string IDS_P_Creator = "IDS_P_Creator";
    public const string IDS_P_User = "IDS_P_User";
    public const string IDS_P_ValidGuid = "IDS_P_ValidGuid";

    public const string IDS_E_WriteConfiguration = "WriteConfiguration";

    public const string IDS_L_LastConfiguration = "IDS_L_LastConfiguration";
    public const string IDS_P_PlugPlayMode = "IDS_P_PlugPlayMode";
    public const string IDS_P_FileName = "IDS_P_FileName";
    public const string IDS_I_NoValidConfigurationData = "IDS_I_NoValidConfigurationData";
    public const string IDS_I_ConfigurationDataFolder = "IDS_I_ConfigurationDataFolder";
    public const string IDS_I_DoCheckCurrent = "IDS_I_DoCheckCurrent";
    public const string IDS_I_DoCheckDevice = "IDS_I_DoCheckDevice";
    public const string IDS_I_ConnectionOkStartUpload = "IDS_I_ConnectionOkStartUpload";

    public const string IDS_E_CancelCompile = "IDS_E_CancelCompile";
    public const string IDS_E_CancelMake = "IDS_E_CancelMake";
    public const string IDS_P_SimpleDesign = "IDS_P_SimpleDesign";
    public const string IDS_E_CancelVersion = "IDS_E_CancelVersion";
    public const string IDS_P_SerialNumber = "IDS_P_SerialNumber";
    public const string IDS_P_Gtin = "IDS_P_Gtin";
    }
  #endregion

  // ##########################################
  // Compiler-Statistics
  public class CompilerStatistics
    {
    public double           volatileVariableUsing;
    public double           persistentVariableUsing;
    public double           eventListUsing;
    public double           stepUsing;
    /// <summary>
    /// Starts at -1 and is never written by CaptureData, so it keeps whatever value a caller
    /// assigns.
    /// </summary>
    public double           storedFileStatistic=-1;

    /// <summary>
    /// Does nothing for a null compiler, so earlier values stay in place. Example: 150 current
    /// volatile variables with a configured maximum of 0 use the fallback 2000, which gives
    /// 150*100/2000 = 7.5. The count is multiplied by 100 as an int before the double division.
    /// </summary>
    public void CaptureData(Compiler parCompiler)
      {
      if(parCompiler != null)
        {
        int max;

        max = parCompiler.interpreter.maxVolatileVariableCount;
        if(max == 0)
          max = 2000;
        volatileVariableUsing = Math.Round((double)(parCompiler.interpreter.currentVolatileVariableCount * 100)/max, 1);

        max = parCompiler.interpreter.maxPersitentVariableCount;
        if(max == 0)
          max = 200;
        persistentVariableUsing = Math.Round((double)(parCompiler.interpreter.currentPersitentVariableCount * 100)/max, 1);

        // Without a positive configured maximum the event list share is simply 0, so the 500
        // fallback below does not come into play.
        if(parCompiler.interpreter.maxEventListCount>0)
          {
          max = parCompiler.interpreter.maxEventListCount;
          if(max == 0)
            max = 500;
          eventListUsing = Math.Round((double)(parCompiler.interpreter.currentEventListCount * 100)/max, 1);
          }
        else
          eventListUsing = 0;

        max = parCompiler.interpreter.maxStepCount;
        if(max == 0)
          max = 6000;
        stepUsing = Math.Round((double)(parCompiler.interpreter.currentStepCount * 100)/max, 1);
        }
      }
    }
  }
#endregion
