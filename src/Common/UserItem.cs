/*
 * Pairs a user Element with a message filter that defaults to All, plus a change filter container
 * that is set only by the three-argument constructor.
 */
namespace Common
{
	/// <summary>
	/// Zusammenfassung für UserItem.
	/// </summary>
	public class UserItem
	{
        public UserItem(Element user)
		{
			this.user = user;
			this.messageFilter = TypeMessageFilter.All;
		}

        public UserItem(Element user, TypeMessageFilter messageFilter)
		{
			this.user = user;
			this.messageFilter = messageFilter;
		}

        public UserItem(Element user, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            this.user = user;
            this.messageFilter = messageFilter;
            this.changeMessageFilter = changeMessageFilter;
        }

		/// <summary>
		/// Produces "filter: user" text by calling user.ToString, so user must not be null.
		/// </summary>
		public override string ToString()
		{
			return (this.messageFilter.ToString() + ": " + this.user.ToString());
		}

		public Element				user;
		public TypeMessageFilter	messageFilter;
		public StringContainer		changeMessageFilter;

	} // class

}
