/*
 * Extends the framework resource manager so that, when it is constructed with the id "ResText",
 * texts come from shared static tables or a pluggable resolver instead of compiled resources. The
 * static texts table is keyed first by three-letter language name and then by text id, and inverse
 * maps a displayed text back to its id. The culture used by the single-argument lookups is shared
 * by every instance. Registered factories are invoked when such an instance is created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace Common
{
    public class ResourceManager : System.Resources.ResourceManager
    {
        public static Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();
        public static Dictionary<string, string> inverse = new Dictionary<string, string>();
        public static string defaultLanguage = "eng";

        /// <summary>
        /// Captured from the UI culture of the thread that first initialises the type; within this
        /// class, only the Language setter changes it later.
        /// </summary>
        private static CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
        private static bool flagLaguageSet = false;
        private static List<EventHandler> factories_ = new List<EventHandler>();
        private bool specialFeature;

        public ResourceManager(string parId)
          : base()
        {
            // Only the exact id "ResText" enables table lookup; every other id uses the base
            // resource lookup.
            specialFeature = "ResText" == parId;

            if (specialFeature)
            {
                Factory();
            }
        }

        public ResourceManager(string resource, System.Reflection.Assembly assembly, string parId)
          : base(resource, assembly)
        {
            specialFeature = "ResText" == parId;

            if (specialFeature)
            {
                Factory();
            }
        }

        public static string Language
        {
            get
            {
                return ci.ToString();
            }
            set
            {
                // Passing false ignores user overrides of culture settings, and an unknown culture
                // name throws before the flag is set.
                ci = new CultureInfo(value, false);
                flagLaguageSet = true;
            }
        }

        public static bool FlagLaguageSet
        {
            get { return flagLaguageSet; }
        }

        public override object GetObject(string name)
        {
            return GetObject(name, ci);
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            if (specialFeature)
            {
                // A registered resolver takes precedence over the tables for every name.
                if( GetStringResolver != null )
                {
                    return GetStringResolver(name, culture );
                }

                string ret = name;

                // For culture de-DE, ThreeLetterISOLanguageName is "deu", so texts["deu"] is tried
                // before texts[defaultLanguage]. The literal characters \r\n stored in a text
                // become a real line break, and an unknown name is returned unchanged.
                if (texts.ContainsKey(culture.ThreeLetterISOLanguageName) && texts[culture.ThreeLetterISOLanguageName].ContainsKey(name))
                {
                    ret = texts[culture.ThreeLetterISOLanguageName][name].Replace("\\r\\n", "\r\n");
                }
                else if (texts[defaultLanguage].ContainsKey(name))
                {
                    ret = texts[defaultLanguage][name].Replace("\\r\\n", "\r\n");
                }

                return ret;
            }
            else
            {
                try
                {
                    // Any failure of the base lookup, such as a missing resource, yields the name
                    // itself.
                    return base.GetObject(name, culture);
                }
                catch
                {
                    return name;
                }
            }
        }

        public object GetObjectFromText(string name)
        {
            return GetObjectFromText(name, ci);
        }

        /// <summary>
        /// Works as a reverse lookup: the text is mapped to its id through inverse, then translated
        /// as in GetObject. A text without an inverse entry or translation comes back as given.
        /// </summary>
        public object GetObjectFromText(string text, CultureInfo culture)
        {
            string ret = text;

            if (inverse.ContainsKey(text))
            {
                string name = inverse[text];

                if (texts.ContainsKey(culture.ThreeLetterISOLanguageName) && texts[culture.ThreeLetterISOLanguageName].ContainsKey(name))
                {
                    ret = texts[culture.ThreeLetterISOLanguageName][name].Replace("\\r\\n", "\r\n");
                }
                else if (texts.ContainsKey(defaultLanguage) && texts[defaultLanguage].ContainsKey(name))
                {
                    ret = texts[defaultLanguage][name].Replace("\\r\\n", "\r\n");
                }
            }

            return ret;
        }

        public static List<EventHandler> factories
        {
            get { return factories_; }
        }

        public static GetStringDelegation GetStringResolver { get; set; }

        /// <summary>
        /// Each handler receives a null sender and null arguments, in registration order.
        /// </summary>
        public void Factory()
        {
            foreach (var f in factories)
                f.Invoke(null, null);
        }
    }
}
