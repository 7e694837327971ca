/*
 * Shared string values Disable, ByLevel and ByScaledRegulation, each equal to its own name.
 */
namespace ViewBoxes
{
    public class ConstViewBoxes
    {
        public const string Disable = "Disable";
        public const string ByLevel = "ByLevel";
        public const string ByScaledRegulation = "ByScaledRegulation";
    }
}
