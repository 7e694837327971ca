/*
 * Keeps two sorted lists. infoList is a fixed catalogue of LanguageInfo keyed by the enum, filled
 * in the constructor. languageList holds the languages a caller has enabled, keyed by display
 * name, so enumerating it yields entries alphabetically by that name. AddLanguage copies a
 * catalogued language into the enabled list, and every lookup scans only the enabled list.
 * CurrentLanguage is a plain culture string that this class never checks against either list.
 */
using System;
using System.Collections.Generic;

namespace Common
{
	public class LanguageSelector
	{
		/// <summary>
		/// Catalogue keyed by enum; AddLanguage ignores any value without an AddInfo call here,
		/// e.g. GermanBavarian.
		/// </summary>
		private SortedList<Languages.Language, LanguageInfo> infoList = new SortedList<Languages.Language,LanguageInfo>();
		public SortedList<string, LanguageEntry> LanguageList
		{
			get{return languageList;}
		}
		/// <summary>
		/// Keyed by LangName, so two languages with the same display name cannot both be enabled.
		/// </summary>
		private SortedList<string, LanguageEntry> languageList = new SortedList<string,LanguageEntry>();
		/// <summary>
		/// Starts as the en-US culture code until a caller or LanguageSelectorGui sets it.
		/// </summary>
		private string currentLanguage = Languages.T_Culture_English;

		public string CurrentLanguage
		{
			get{return currentLanguage;}
			set{currentLanguage = value;}
		}

		public LanguageSelector()
		{
			this.AddInfo(Languages.Language.Bulgarian, Languages.T_Culture_Bulgarian, "Flag_Bulgarian");
			this.AddInfo(Languages.Language.Chinese, Languages.T_Culture_Chinese, "Flag_Chinese");
			this.AddInfo(Languages.Language.Croatian, Languages.T_Culture_Croatian, "Flag_Croatian");
			this.AddInfo(Languages.Language.Czech, Languages.T_Culture_Czech, "Flag_Czech");
			this.AddInfo(Languages.Language.Dutch, Languages.T_Culture_Dutch, "Flag_Dutch");
			this.AddInfo(Languages.Language.English, Languages.T_Culture_English, "Flag_English");
			this.AddInfo(Languages.Language.Estonian, Languages.T_Culture_Estonian, "Flag_Estonian");
			this.AddInfo(Languages.Language.French, Languages.T_Culture_French, "Flag_French");
			this.AddInfo(Languages.Language.German, Languages.T_Culture_German, "Flag_German");
			this.AddInfo(Languages.Language.Hungarian, Languages.T_Culture_Hungarian, "Flag_Hungarian");
			this.AddInfo(Languages.Language.Italian, Languages.T_Culture_Italian, "Flag_Italian");
			this.AddInfo(Languages.Language.Latvian, Languages.T_Culture_Latvian, "Flag_Latvian");
			this.AddInfo(Languages.Language.Lithuanian, Languages.T_Culture_Lithuanian, "Flag_Lithuanian");
			this.AddInfo(Languages.Language.Polish, Languages.T_Culture_Polish, "Flag_Polish");
			this.AddInfo(Languages.Language.Portuguese, Languages.T_Culture_Portuguese, "Flag_Portuguese");
			this.AddInfo(Languages.Language.Romanian, Languages.T_Culture_Romanian, "Flag_Romanian");
			this.AddInfo(Languages.Language.Russian, Languages.T_Culture_Russian, "Flag_Russian");
			this.AddInfo(Languages.Language.Spanish, Languages.T_Culture_Spanish, "Flag_Spanish");
			this.AddInfo(Languages.Language.Serbian, Languages.T_Culture_Serbian, "Flag_Serbian");
			this.AddInfo(Languages.Language.Slovakian, Languages.T_Culture_Slovakian, "Flag_Slovacian");
			this.AddInfo(Languages.Language.Slovenian, Languages.T_Culture_Slovenian, "Flag_Slovenian");
			this.AddInfo(Languages.Language.Swedish, Languages.T_Culture_Swedish, "Flag_Swedish");
			this.AddInfo(Languages.Language.Turkish, Languages.T_Culture_Turkish, "Flag_Turkish");
			this.AddInfo(Languages.Language.Ukrainian, Languages.T_Culture_Ukrainian, "Flag_Ukrainian");
		}

		private void AddInfo(Languages.Language parLanguage, string parCulture, string parImageId)
		{
			try
			{
				string twoLetterISOLanguageName = string.Empty;
				// A second AddInfo for an enum value already catalogued is ignored, so the first
				// call wins.
				if (!infoList.ContainsKey(parLanguage))
				{
					// The two-letter code is the first two characters of the culture, lower-cased,
					// e.g. "pt-PT" gives "pt" and "sr" gives "sr". A culture shorter than two
					// characters throws, and the catch skips that language.
					twoLetterISOLanguageName = parCulture.Substring(0, 2).ToLower();
					infoList.Add(parLanguage, new LanguageInfo(parLanguage, parCulture, twoLetterISOLanguageName, parImageId));
				}
			}
			catch {}
		}

		public void AddLanguage(Languages.Language parLanguage)
		{
			try
			{
				// Only catalogued languages are added, and an already enabled language is not
				// added twice. SortedList.Add throws on a duplicate display name, and the catch
				// swallows that.
				if ((infoList.ContainsKey(parLanguage)) && (!Contains(parLanguage)))
				{
					languageList.Add(infoList[parLanguage].LangName, new LanguageEntry(infoList[parLanguage]));  
				}
			}
			catch {}
		}

		public bool Contains(Languages.Language parLanguage)
		{
			 bool result = false;
			try
			{
				// Goes through GetLanguage, so only enabled languages count, not the whole
				// catalogue.
				result = (GetLanguage(parLanguage) != null);
			}
			catch {}
			return result;
		}

		public bool Contains(string parTwoLetterISOLanguageName)
		{
			bool result = false;
			try
			{
				result = (GetLanguage(parTwoLetterISOLanguageName) != null);
			}
			catch {}
			return result;
		}

		public LanguageEntry GetLanguage(string parTwoLetterISOLanguageName)
		{
			 LanguageEntry result = null;
			// Linear scan in display-name order that returns null when nothing matches. If two
			// entries share a code, the one with the alphabetically first name is returned.
			foreach (KeyValuePair<string, LanguageEntry> le in languageList)
			{
				// string.Compare here is case-sensitive, so "EN" does not match "en".
				if (string.Compare(le.Value.TwoLetterISOLanguageName, parTwoLetterISOLanguageName) == 0)
				{
					result = le.Value;
					break;
				}
			}
			return result;
		}

		public LanguageEntry GetLanguage(Languages.Language parLanguage)
		{
			 LanguageEntry result = null;
			foreach (KeyValuePair<string, LanguageEntry> le in languageList)
			{
				if (le.Value.Lang == parLanguage)
				{
					result = le.Value;
					break;
				}
			}
			return result;
		}
	}
}
