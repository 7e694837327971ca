/*
 * Holds the language enum together with one culture-code constant per language. Enum values are
 * ordered by declaration, and that order sets the key order of infoList in LanguageSelector.
 * Displayed order comes instead from the enabled list keyed by name. Nothing in code ties an enum
 * value to its constant: the pairing happens only in LanguageSelector's constructor calls. The
 * class has no state, so creating an instance serves no purpose beyond reaching these nested
 * members.
 */
namespace Common
{
	public class Languages
	{
		public enum Language {Bulgarian, Chinese, Croatian, Czech, Dutch, English, Estonian, French, German, GermanBavarian, Italian, Hungarian, Latvian, Lithuanian, Polish, Portuguese, Romanian, Russian, Serbian, Slovakian, Slovenian, Spanish, Swedish, Turkish, Ukrainian};
		public const string T_Culture_Bulgarian = "bg-BG";
		public const string T_Culture_Chinese = "zh-CN";
		public const string T_Culture_Croatian = "hr-HR";
		public const string T_Culture_Czech = "cs-CZ";
		public const string T_Culture_Dutch = "nl-NL";
		public const string T_Culture_Estonian = "et-EE";
		public const string T_Culture_English = "en-US";
		public const string T_Culture_French = "fr-FR";
		public const string T_Culture_German = "de-DE";
    /// <summary>
    /// LanguageInfo matches this code and assigns a fixed display name instead of asking
    /// CultureInfo.
    /// </summary>
    public const string T_Culture_GermanBavarian = "de-BY";
		public const string T_Culture_Hungarian = "hu-HU";
		public const string T_Culture_Italian = "it-IT";
		public const string T_Culture_Latvian = "lv-LV";
		public const string T_Culture_Lithuanian = "lt-LT";
		public const string T_Culture_Polish = "pl-PL";
		public const string T_Culture_Portuguese = "pt-PT";
		public const string T_Culture_Romanian = "ro-RO";
		public const string T_Culture_Russian = "ru-RU";
		/// <summary>
		/// Neutral culture with no region part; LanguageSelector still takes "sr" from its first
		/// two characters as the two-letter code.
		/// </summary>
		public const string T_Culture_Serbian = "sr";
		public const string T_Culture_Slovakian = "sk-SK";
		public const string T_Culture_Slovenian = "sl-SI";
		public const string T_Culture_Spanish = "es-ES";
		public const string T_Culture_Swedish = "sv-SE";
		public const string T_Culture_Turkish = "tr-TR";
		public const string T_Culture_Ukrainian = "uk-UA";

		public Languages()
		{
		}
	}
}
