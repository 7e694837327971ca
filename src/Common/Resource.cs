/*
 * Keeps named ResourceManager instances in a static dictionary keyed by id; the first id connected
 * becomes the default for the overloads without an id. Connect must run before lookups, since an
 * unknown id gives null and the string getters then return fallback text. The fallbacks differ:
 * GetString(name, id) returns the name itself, while the culture and FromText variants return "E:
 * (name)".
 */
using System;
using System.Resources;
using System.Drawing;
using System.Reflection;
using System.Globalization;
using System.Collections.Generic;

namespace Common {
    public static class Resource {
        // property list to select the directory of the resource file
        private static Dictionary<String, ResourceManager> resManList = new Dictionary<string, ResourceManager>();

        private static String defaultName = "";

        /// <summary>
        /// A repeated id is ignored, so the first registration under an id wins. Any exception is
        /// swallowed and leaves the id unregistered.
        /// </summary>
        public static void Connect(String parRootNameSpace, String parResourceName, String parId) {
            try {
                if (!resManList.ContainsKey(parId)) {
                    ResourceManager tmpResourceManager = null;

                    // An empty namespace is replaced by the executing assembly's name, so the base
                    // name becomes "<assembly>.<resourceName>".
                    if (parRootNameSpace.Length == 0) {
                        parRootNameSpace = Assembly.GetExecutingAssembly().GetName().Name;
                    }
                    tmpResourceManager = new ResourceManager(parRootNameSpace + "." + parResourceName, System.Reflection.Assembly.GetExecutingAssembly(), parId);

                    if (tmpResourceManager != null) {
                        resManList.Add(parId, tmpResourceManager);
                        // Only the first successful registration sets defaultName; later ids must
                        // be passed explicitly.
                        if (resManList.Count == 1) {
                            defaultName = parId;
                        }
                    }
                }
            }
            catch (Exception) {
                // exceptions should not be produced by this function
            }
        }

        /// <summary>
        /// Returns null for an id that was never connected.
        /// </summary>
        private static ResourceManager GetResourceManager(String parName) {
            ResourceManager tmpResourceManager = null;
            try {
                if (resManList.ContainsKey(parName)) {
                    tmpResourceManager = resManList[parName];
                }
            }
            catch (Exception) {
            }
            return tmpResourceManager;
        }

        public static String GetString(String parName) {
            return GetString(parName, defaultName);
        }

        public static String GetString(String parName, CultureInfo culture) {
            return GetString(parName, defaultName, culture);
        }

        public static String GetString(String parName, String parId) {
            String retObj = "";
            Object obj = null;
            obj = GetObject(parName, parId);
            if (obj == null) {
                // A missing resource or unknown id returns the key itself, so the UI shows the
                // name instead of an error marker.
                retObj = parName;
            }
            else {
                // A resource that exists but is not a string makes this cast throw
                // InvalidCastException, which is not caught.
                retObj = (String)obj;
            }
            return retObj;
        }

        public static String GetString(String parName, String parId, CultureInfo culture) {
            String retObj = "";
            Object obj = null;
            obj = GetObject(parName, parId, culture);
            if (obj == null) {
                // Unlike the overload without culture, a miss here returns "E: (name)" rather than
                // the bare name.
                retObj = String.Format("E: ({0})", parName);
            }
            else {
                retObj = (String)obj;
            }
            return retObj;
        }

        public static String GetStringFromText(String parName) {
            return GetStringFromText(parName, defaultName);
        }

        public static String GetStringFromText(String parName, String parId) {
            String retStr = "";
            Object obj = null;
            obj = GetObjectFromText(parName, parId);
            if (obj == null) {
                retStr = String.Format("E: ({0})", parName);
            }
            else {
                retStr = (String)obj;
            }
            return retStr;
        }

        private static Object GetObject(String parName, String parId) {
            Object retObj = null;
            ResourceManager resMan = null;
            resMan = GetResourceManager(parId);

            if (resMan != null) {
                // Exceptions thrown by the ResourceManager lookup are not caught in this chain and
                // reach the GetString or GetBitmap caller.
                retObj = resMan.GetObject(parName);
            }
            return retObj;
        }

        private static Object GetObject(String parName, String parId, CultureInfo culture) {
            Object retObj = null;
            ResourceManager resMan = null;
            resMan = GetResourceManager(parId);

            if (resMan != null) {
                retObj = resMan.GetObject(parName, culture);
            }
            return retObj;
        }

        private static Object GetObjectFromText(String parName, String parId) {
            Object retObj = null;
            ResourceManager resMan = null;
            resMan = GetResourceManager(parId);

            if (resMan != null) {
                retObj = resMan.GetObjectFromText(parName);
            }
            return retObj;
        }

        public static Bitmap GetBitmap(String parName) {
            // A missing bitmap gives null, since casting null succeeds; a resource of another type
            // throws InvalidCastException.
            return (Bitmap)GetObject(parName, defaultName);
        }

        public static Bitmap GetBitmap(String parName, String parId) {
            return (Bitmap)GetObject(parName, parId);
        }
    }
}
