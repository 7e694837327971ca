/*
 * Two classes of string constants for the spy panel. TxtId holds resource keys, each spelled like
 * its constant, which are passed to Resource.GetString, as DaliSpyReader.AnalyseFile does for
 * IDS_FileCouldNotBeOpened. FixedTexts holds English messages that are used as written, with no
 * resource lookup.
 */
namespace Spy
{
  /// <summary>
  /// enthält die Ressourcen-Namen der Texte.
  /// </summary>
  public class TxtId
  {
    /// <summary>
    /// Each value must match a resource entry name, because the lookup uses the string value and
    /// not the constant's identifier.
    /// </summary>
    public const string IDS_Path = "IDS_Path";
    public const string IDS_FileName = "IDS_FileName";
    public const string IDS_OnlineSpy = "IDS_OnlineSpy";
    public const string IDS_Filter = "IDS_Filter";
    public const string IDS_FileSpy = "IDS_FileSpy";
    public const string IDS_FileOpen = "IDS_FileOpen";

    #region FilterElements

    public const string IDS_SpyFilterHasNoMatches = "IDS_SpyFilterHasNoMatches";

    #endregion

    #region Fehler

    /// <summary>
    /// DaliSpyReader uses the looked-up text as a string.Format pattern with the file path as its
    /// only argument, so the text needs a placeholder for the path or the path is silently left
    /// out.
    /// </summary>
    public const string IDS_FileCouldNotBeOpened = "IDS_FileCouldNotBeOpened";

    #endregion

    public const string IDS_Spy = "IDS_Spy";
    public const string IDS_RecorderRunning = "IDS_RecorderRunning";
    public const string IDS_SpyModeDisable = "IDS_SpyModeDisable";
    public const string IDS_SpyModeOnlySignal = "IDS_SpyModeOnlySignal";
    public const string IDS_SpyModeEnable = "IDS_SpyModeEnable";
    public const string IDS_ArcPwrCtrlCmd = "IDS_ArcPwrCtrlCmd";
    public const string IDS_ConfigCmd = "IDS_ConfigCmd";
    public const string IDS_QueryCmd = "IDS_QueryCmd";
    public const string IDS_DeviceTypeCmd = "IDS_DeviceTypeCmd";
    public const string IDS_SpecialCmd = "IDS_SpecialCmd";
    public const string IDS_SyrovioCmd = "IDS_SyrovioCmd";
    public const string IDS_SyrovioCouplerCmd = "IDS_SyrovioCouplerCmd";
  }

  /// <summary>
  /// statische Textvariable welche nicht ins Resource ausgelagert werden sollen.
  /// </summary>
  public class FixedTexts
  {
    public const string OnlineSpyClear = "online spy window cleared.";
    public const string OnlineSpyExport = "online spy window exported to file.";

    public const string FileSpyStop = "player stopped.";
    public const string FileSpyClear = "file spy window cleared.";
    /// <summary>
    /// This and FileSpyLoad end with ": " so a file name can be appended directly.
    /// </summary>
    public const string FileSpyOpened = "spy file opened: ";
    public const string FileSpyLoad = "spy file loaded: ";
    public const string FileSpyClosed = "spy file closed.";
    public const string FileSpyError = "can't open spy file!";
    public const string FileSpyExport = "file spy window exported to file.";

    public const string SetOnlineFilter = "online spy filter set.";
    public const string SetOfflineFilter = "offline spy filter set.";

    public const string RemoveOnlineFilter = "online spy filter removed.";
    public const string RemoveOfflineFilter = "offline spy filter removed.";

    /// <summary>
    /// Ends with a space so the failing path can follow; the reader writes the same wording as a
    /// literal in its file log entry.
    /// </summary>
    public const string FileSpyLoadError = "error 101: failed to load spy file: ";
  }
}
