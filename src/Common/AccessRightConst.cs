using System;

namespace Common {
    /// <summary>
    /// Const values are copied into every assembly that uses them at compile time. Changing one
    /// takes effect in those assemblies only after they are rebuilt.
    /// </summary>
    public class AccessRightConst {
        // user access service 
        public const String pw_Service = "mhhk";

        // user access level ExpertI : Configure, xml, etc.
        public const String pw_ExpertI = "oesp";

        // user access level ExpertII : Write, Read (user defined object) (and Level I)
        public const String pw_ExpertII = "hmpk";

        // user access level Expert III : Bus level (and level I, level II)
        public const String pw_ExpertIII = "klpz";

        // access template
        public const String pw_Template = "tmplt";

        // experimental access
        public const String pw_Expertimental = "stewie";

        // user access evaluation board (only standard features)
        public const String pw_Evaluation = "eval";

        // user access evaluation board with GUID (only standard features)
        public const String pw_Evalguid = "evalguid";

        // user access developer
        public const String pw_Developer = "vulcanus";
    }
}
