namespace DaliApplication
{
    /// <summary>
    /// Text keys and change-message names the view box controls share.
    /// </summary>
    public static class GlobalStrings
    {
        public const string IDS_Remove = "IDS_Remove";
        public const string IDS_M_RemoveFromFunction = "IDS_M_RemoveFromFunction";
        /// <summary>Change message that makes listeners re-read the element's title.</summary>
        public const string Message_Name_toString = "toString";
    }
}
