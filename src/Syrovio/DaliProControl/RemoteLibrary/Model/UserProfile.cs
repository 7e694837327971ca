namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    /// <summary>
    /// User profile
    /// </summary>
    internal class UserProfile
    {
        /// <summary>
        /// Username
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }
    }
}
