/*
 * Declares an empty class with no members.
 */
namespace Common
{
    public class ValidOperatingTime
    {
    }
}
