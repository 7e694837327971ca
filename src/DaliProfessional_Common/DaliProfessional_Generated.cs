/*
 * Registers a string resolver that picks a per-language translation lookup from the culture's
 * three-letter ISO language code and falls back to English.
 */
using System;
using System.Globalization;


namespace DaliProfessional_Common
    {
    public partial class DaliProfessional_Generated
        {
        public static void Factory(object sender, EventArgs e)
            {
            Common.ResourceManager.defaultLanguage = "eng";
            // Factory must run before strings can be resolved through GetString.
            Common.ResourceManager.GetStringResolver = new Common.GetStringDelegation(GetString);
            }

        static public string GetString(string id, CultureInfo ci)
            {
            string result = id;
            bool available = true;

            // Only the language part of the culture matters, so de-AT and de-CH both reach the deu
            // case.
            switch (ci.ThreeLetterISOLanguageName)
                {
                case "deu": result = GetTranslation_deu(id, ref available); break;
                case "ita": result = GetTranslation_ita(id, ref available); break;
                case "fra": result = GetTranslation_fra(id, ref available); break;
                case "spa": result = GetTranslation_spa(id, ref available); break;
                case "nld": result = GetTranslation_nld(id, ref available); break;
                case "zho": result = GetTranslation_zho(id, ref available); break;
                default: available = false; break;
                }
            
            // This is reached for unlisted languages such as jpn, and whenever a specific lookup
            // leaves available false; the English result then replaces the earlier one.
            if (!available) result = GetTranslation_eng(id, ref available);

            return result;
            }
        }
    }
