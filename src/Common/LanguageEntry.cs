/*
 * Read-only view over one LanguageInfo that exposes its name, culture, two-letter code, flag image
 * id and enum value. Only Flag can be set, and setting it writes through to the wrapped
 * LanguageInfo, so every entry built over the same info shares one cached flag.
 */
namespace Common
{
	public class LanguageEntry
	{
		public string Name
		{
			get { return li.LangName; }
		}

		public string Culture
		{
			get { return li.Culture; }
		}

		public string TwoLetterISOLanguageName
		{
			get { return li.TwoLetterISOLanguageName; }
		}

		public object Flag
		{
			get
			{
				return li.Flag;
			}
			set
			{
				li.Flag = value;
			}
		}

		public string FlagImageId
		{
			get
			{
				return li.flagImageId;
			}
		}

		public Languages.Language Lang
		{
			get{return li.Lang;}
		}

		private LanguageInfo li;

		public LanguageEntry(LanguageInfo parLanguage)
		{
			try
			{
				li = parLanguage;
			}
			catch {}
		}
	}
}
