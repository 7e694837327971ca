namespace DaliCommunication
{
    public partial class DaliItemDescriptionCenter
    {
        /// <summary>
        /// Static, so every instance and caller shares this single container.
        /// </summary>
        public static Common.Element daliItemDescriptionContainer = new Common.Element();
        public DaliItemDescriptionCenter()
        {
            
        }
    }
}
