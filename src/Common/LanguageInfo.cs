/*
 * Holds one language's enum value, culture code, two-letter code and flag resource id, and works
 * out a display name once at construction. Most names come from CultureInfo's native name, but two
 * cultures get fixed names. The flag bitmap is loaded from resources on the first read of Flag and
 * cached until the image id changes.
 */
using System;
using System.Globalization;

namespace Common
{
	public class LanguageInfo
	{
		private Languages.Language lang = Languages.Language.English;
		private string culture = string.Empty;
		private string langName = string.Empty;
		private string twoLetterISOLanguageName = string.Empty;
		public string flagImageId = string.Empty;
		private object flag = null;

		public Languages.Language Lang
		{
			get{return lang;}
		}

		public string Culture
		{
			get
			{
				return culture;
			}
			set
			{
				try
				{
					culture = value;
				}
				catch {}
			}
		}

		public string LangName
		{
			get{return langName;}
		}

		public string TwoLetterISOLanguageName
		{
			get{return twoLetterISOLanguageName;}
		}

		private string FlagImageId
		{
			get{return flagImageId;}
			set
			{
				try
				{
					if (flagImageId != value)
					{
						flagImageId = value;
						// Clearing the cached bitmap makes the next Flag read load the image for
						// the new id.
						flag = null;
					}
				}
				catch {}
			}
		}

		public object Flag
		{
			get
			{
				// Lazy load: an empty or null id leaves Flag null, and a loaded bitmap is reused
				// on later reads.
				if ((flag == null) && (flagImageId != null) && (flagImageId.Length > 0))
				{
					flag = Resource.GetBitmap(flagImageId, "LibrarySyrovio");
				}
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		public LanguageInfo(Languages.Language parLanguage, string parCulture, string parTwoLetterISOLanguageName, string parFlagImageId)
		{
			try
			{
				lang = parLanguage;
				// Culture and the two-letter code are both set before SetLanguageName runs,
				// because it switches on the first and falls back to the second.
				Culture = parCulture;
				FlagImageId = parFlagImageId;
				twoLetterISOLanguageName = parTwoLetterISOLanguageName;
				SetLanguageName();
			}
			catch {}
		}

		private void SetLanguageName()
		{
			try
			{
				CultureInfo ci = null;
        switch (culture)
        {
          case Languages.T_Culture_GermanBavarian:
            langName = "Deutsch (Bayern)";
            break;

          case Languages.T_Culture_Spanish:
            langName = "Español (España)";
            break;

          default:
            // If CultureInfo does not know the full culture name, the two-letter code is tried. If
            // that also throws, the outer catch leaves langName empty.
            try
            {
              ci = new CultureInfo(culture, false);
            }
            catch
            {
              ci = new CultureInfo(twoLetterISOLanguageName, false);
            }

            if (ci != null)
            {
              langName = ci.NativeName;
              if (langName.Length > 0)
              {
                // Upper-cases only the first character, e.g. a native name "français (France)"
                // becomes "Français (France)".
                langName = langName.Substring(0, 1).ToUpper() + langName.Substring(1, langName.Length - 1);
              }
            }
            break;
        }
			}
			catch {}
		}
	}
}
