/*
 * Two plain records with public fields and empty constructors. One holds date, time, guid, gtin
 * and serial text plus port, short address and group id, and the other holds port, short address,
 * scene, level and mired. Every number starts at -1.
 */
using System.Security.Cryptography;
using System.Security;

using Common;

namespace DaliApplication
{
    public class HelperChangeFileItem
    {
        public string date;
        public string time;
        public string guid;
        public string gtin;
        public string serial;
        public int port = -1;
        public int shortAddress = -1;
        public int groupId = -1;

        public HelperChangeFileItem()
        {

        }
    }

    public class HelperSceneChangeFileItem
    {
        public int port = -1;
        public int shortAddress = -1;
        public int scene = -1;
        public int level = -1;
        public int mired = -1;

        public HelperSceneChangeFileItem()
        {

        }
    }
}
