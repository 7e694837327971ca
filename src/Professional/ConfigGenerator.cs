using System.Text;

namespace Professional
{
  /// <summary>
  /// Names for the Bralatix script that is generated from a configuration.
  /// </summary>
  public class ConfigGenerator
  {
    /// <summary>
    /// Access level of the user (data.AccessLevel hands it on).
    /// </summary>
    public Common.AccessRight AccessLevel { get; set; }

    /// <summary>
    /// A Bralatix name holds only letters, digits and '_' (a variable keeps its leading '$');
    /// every other character becomes '_'.
    /// </summary>
    public static string CleanUpBralatixName(string parName)
    {
      if (string.IsNullOrEmpty(parName))
        return string.Empty;
      StringBuilder sb = new StringBuilder(parName.Length);
      for (int i = 0; i < parName.Length; i++)
      {
        char c = parName[i];
        bool ok = (c < 128 && char.IsLetterOrDigit(c)) || c == '_' || (c == '$' && i == 0);
        sb.Append(ok ? c : '_');
      }
      return sb.ToString();
    }

    /// <summary>
    /// Event list names start with "ev_" (the Bralatix syntax knows them by it).
    /// </summary>
    public static string GetEventListName(string parName)
    {
      return "ev_" + CleanUpBralatixName(parName);
    }
  }
}
