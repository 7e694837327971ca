namespace DaliCommunication
{
    public partial class DaliItemDescriptionCenter
    {
        /// <summary>
        /// Static, so every instance and caller shares this single container.
        /// </summary>
        public static Common.Element daliItemDescriptionContainer = new Common.Element();

        /// <summary>
        /// Fills the container once with one entry per command number, named after it.
        /// </summary>
        public static void InitClass()
        {
            if (daliItemDescriptionContainer.container != null && daliItemDescriptionContainer.container.Count > 0)
            {
                return;
            }
            foreach (TypeCmdNr id in System.Enum.GetValues(typeof(TypeCmdNr)))
            {
                if (GetDescription(id, 0xFF) == null)
                {
                    daliItemDescriptionContainer.Add(new DaliItemDescriptionItem(id, id.ToString(), id.ToString()));
                }
            }
        }
        public DaliItemDescriptionCenter()
        {
            
        }
    }
}
