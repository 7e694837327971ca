/*
 * Holds three script templates as source text, each running from a Template header to EndTemplate
 * and using $Param_n placeholders and $templ_n locals.
 */
using System;

namespace Bralatix
{
    /// <summary>
    /// Datenklasse für BRALATIX-Sonderzeichen
    /// </summary>
    public class Const
    {
        /// <summary>
        /// Calls Send2Byte with 5 or 6 depending on $templ_1, then sets it to the other value, so
        /// repeated runs alternate between the two calls; the group template below follows the same
        /// pattern.
        /// </summary>
        public static String TMPL_Toggle_Address =
            "Template TToggleAddress\r\n" +
            "  $templ_0 = HighByteCommandAddress( $Param_1 )\r\n" +
            "  if( $templ_1 == 0 )\r\n" +
            "    Send2Byte( $Param_0, $templ_0, 5, 2 )\r\n" +
            "    $templ_1 = 1\r\n" +
            "  else\r\n" +
            "    Send2Byte( $Param_0, $templ_0, 6, 2 )\r\n" +
            "    $templ_1 = 0\r\n" +
            "  endif\r\n" +
            "EndTemplate\r\n";

        public static String TMPL_Toggle_Group =
            "Template TToggleGroup\r\n" +
            "  $templ_0 = HighByteCommandGroup( $Param_1 )\r\n" +
            "  if( $templ_1 == 0 )\r\n" +
            "    Send2Byte( $Param_0, $templ_0, 5, 2 )\r\n" +
            "    $templ_1 = 1\r\n" +
            "  else\r\n" +
            "    Send2Byte( $Param_0, $templ_0, 6, 2 )\r\n" +
            "    $templ_1 = 0\r\n" +
            "  endif\r\n" +
            "EndTemplate\r\n";

        /// <summary>
        /// A single-call template that passes its first parameter to RegulationOff.
        /// </summary>
        public static String TMPL_Regulation_Off =
            "Template TRegulationStop\r\n" +
            "  RegulationOff( $Param_0 )\r\n" +
            "EndTemplate\r\n";
    }
}
