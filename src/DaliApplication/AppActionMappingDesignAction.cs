/*
 * Design-time holder for one action device that destroys itself once its last child is deleted.
 */
namespace DaliApplication
{
	public class AppActionMappingDesignAction : Common.ElementDataItems
	{
        [System.ComponentModel.Browsable(false)]
        public AppApplication PropApplication
        {
            // Same two-step lookup through the mapping container as in the other mapping classes;
            // null if either step fails.
            get
            {
                AppApplication application = null;
                AppActionMappingContainer actionMappingContainer = UserGetElementByXmlName("AppActionMappingContainer") as AppActionMappingContainer;
                if (actionMappingContainer != null)
                {
                    application = actionMappingContainer.UserGetElementByXmlName("AppApplication") as AppApplication;
                }

                return application;
            }
        }

		public AppAction ParConnectAction
		{
			get
			{
				for (int i = 0; i < Count; i++)
				{
					AppAction action = GetElement(i) as AppAction;
					if (action != null)
					{
						return action;
					}
				}

				return null;
			}
		}

        public AppActionMappingDesignAction(AppAction connectAction)
        {
			xmlName = "AppActionMappingDesignAction";
			name = "Action Design Action";

            Add(connectAction);
        }

		/// <summary>
		/// For the "PropertyControl" format the text is the localized action-device resource
		/// string; other formats defer to the base.
		/// </summary>
		public override string GetTextInfo(string formatText)
		{
			if (formatText != null && formatText == "PropertyControl")
			{
				return Common.Resource.GetString("IDS_N_ActionDevice");
			}

			return base.GetTextInfo(formatText);
		}

		/// <summary>
		/// After the base deletion, a holder left with no children calls Destroy on itself, and the
		/// base result is still returned.
		/// </summary>
		public override int Delete(Common.Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
		{
			int result = base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive);

			if (Count == 0)
			{
				Destroy();
			}

			return result;
		}
	}
}
