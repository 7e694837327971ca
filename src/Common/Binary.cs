namespace Common
{
    /// <summary>
    /// Bit helpers on port masks and reply bytes (bit n is port n).
    /// </summary>
    public static partial class Binary
    {
        public static bool CheckBit(uint value, int bit)
        {
            return (value & (1u << bit)) != 0;
        }

        public static void SetBit(ref uint value, int bit)
        {
            value |= 1u << bit;
        }

        public static void ClearBit(ref uint value, int bit)
        {
            value &= ~(1u << bit);
        }
    }
}
