/*
 * Wraps one connected AppAction inside an action mapping and answers questions about it: which
 * mappings share its actions, which case it belongs to, and whether an input is used by actions
 * that reference it. The connected action is added in the constructor. Each lookup treats the
 * first AppAction child as that action.
 */
namespace DaliApplication
{
	public class AppActionMappingAction : Common.ElementDataItems
	{
        public bool flagOk = false;
		public bool expanderMinimized = false;

		[System.ComponentModel.Browsable(false)]
        public AppApplication PropApplication
        {
            // Reached in two steps: first this element's user AppActionMappingContainer, then that
            // container's user AppApplication. The result is null if either step finds nothing.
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

		/// <summary>
		/// First AppAction child, or null when there is none; children of other types are skipped.
		/// </summary>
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

		public AppActionMappingContainer PropActionMappingContainer
		{
			get
			{
				return UserGetElementByXmlName("AppActionMappingContainer") as AppActionMappingContainer;
			}
		}

		/// <summary>
		/// Case of the first AppAction child, or null if there is no such child.
		/// </summary>
		public AppAction_Case ActionCase
		{
			get
			{
				for (int i = 0; i < Count; i++)
				{
					AppAction action = GetElement(i) as AppAction;
					if (action != null)
					{
						return action.PropActionCase;
					}
				}

				return null;
			}
		}

        public AppActionMappingAction(AppAction connectAction)
        {
			xmlName = "AppActionMappingAction";
			name = "ActionToAction";

            Add(connectAction);
			flagOk = true;
		}

		/// <summary>
		/// Builds "Control ", then the title if it is not empty, then the connected action's text
		/// in parentheses with no space before them, for example "Control Hall(&lt;action
		/// text&gt;)".
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder titleBuilder = new System.Text.StringBuilder();
			titleBuilder.Append("Control ");

			if (titel != null && titel.Text != null && titel.Text.Length > 0)
			{
				titleBuilder.Append(titel.Text);
			}

            titleBuilder.Append("(");
            AppAction action = ParConnectAction;
            if (action != null)
            {
                titleBuilder.Append(action.ToString());
            }

            titleBuilder.Append(")");

            return titleBuilder.ToString();
		}

		/// <summary>
		/// Returns the mapping at position parIndex, counting from 0, among the container's
		/// mappings that hold at least one action contained in the connected action. With mappings
		/// A (no match), B and C (both matching), index 1 gives C. The result is null when the
		/// container, the action or that match is missing.
		/// </summary>
		public AppActionMapping GetConnectActionMapping(int parIndex)
		{
			AppActionMappingContainer actionMappingContainer = PropActionMappingContainer;
			AppAction action = ParConnectAction;
			int indexActionMapping = 0;

			if (actionMappingContainer != null && action != null)
			{
				for (int indexContainer = 0; indexContainer < actionMappingContainer.Count; indexContainer++)
				{
					AppActionMapping actionMapping = actionMappingContainer.GetElement(indexContainer) as AppActionMapping;
					if (actionMapping != null)
					{
						for (int indexActionMappingContainer = 0; indexActionMappingContainer < actionMapping.Count; indexActionMappingContainer++)
						{
							AppAction actionContainer = actionMapping.GetElement(indexActionMappingContainer) as AppAction;
							if (actionContainer != null)
							{
								if (action.Contains(actionContainer) == true)
								{
									if (indexActionMapping == parIndex)
									{
										return actionMapping; //------------------------------------------------------
									}
									indexActionMapping++;
									// Stops scanning this mapping after its first match, so a
									// mapping is counted once however many of its actions match.
									break;
								}
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// True when any AppAction that uses one of this element's AppAction children itself uses
		/// appInput. Only those user actions are checked, not the children themselves.
		/// </summary>
		public bool IsInputUsed(AppInput appInput)
		{
			for (int indexActionConnect = 0; indexActionConnect < Count; indexActionConnect++)
			{
				AppAction connectAction = GetElement(indexActionConnect) as AppAction;
				if (connectAction != null)
				{
					for (int indexUserDevice = 0; indexUserDevice < connectAction.UserCount; indexUserDevice++)
					{
						AppAction connectedAction = connectAction.UserGetElement(indexUserDevice) as AppAction;
						if (connectedAction != null)
						{
							if (connectedAction.UserContains(appInput) == true)
							{
								return true; //-----------------------------------------------------------------------
							}
						}
					}
				}
			}

			return false;
		}
	}
}
