/*
 * Holds the current user's AccessRight flags as process-wide state, broadcasts
 * "globalAccessValueChange" whenever they are set, and tests whether needed rights are granted.
 */
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Common {
    public class GlobalAccessValue {
        /// <summary>
        /// Hold and fires the actual user level access value.
        /// </summary>
        private static AccessRight access;

        public static AccessRight Access {
            get {
                return GlobalAccessValue.access;
            }
            set {
                GlobalAccessValue.access = value;
                BroadcastMessageCenter.Send(null, "globalAccessValueChange");
            }
        }


        public static bool CheckAccess(AccessRight parAccessNeeded) {
            // Any single shared bit is enough: if two flags are needed and only one is held, the
            // result is still true; AccessRight.None as the argument always gives false.
            if ((access & parAccessNeeded) != AccessRight.None) {
                return true;
            }
            return false;
        }
    }
}
