using System;
using Common;

namespace DaliApplication
{
    /// <summary>
    /// Keeps the last selection broadcast ("select..." with Data1 = project, Data2 = element), so
    /// that a project read back from a snapshot can select the same element again by its guid.
    /// </summary>
    public class StoreLastBroadcastMessage
    {
        public class SelectState
        {
            private readonly string type;
            private readonly string guid;

            public SelectState(string parType, string parGuid)
            {
                type = parType;
                guid = parGuid;
            }

            /// <summary>
            /// Sends the selection again with the element of the same guid in parApplication;
            /// nothing is sent when the element is no longer there.
            /// </summary>
            public void Select(AppApplication parApplication)
            {
                Element element = parApplication == null ? null : parApplication.GetElementByGuid(guid, 3);
                if (element != null)
                {
                    BroadcastMessageCenter.Send(this, type, parApplication, element, null, null);
                }
            }
        }

        private BroadcastMessage lastSelect;

        public StoreLastBroadcastMessage()
        {
            BroadcastMessageCenter.ReceiveEventHandler += Receive;
        }

        private void Receive(object sender, EventArgs e)
        {
            BroadcastMessage message = sender as BroadcastMessage;
            Element element = message == null ? null : message.Data2 as Element;
            if (message != null && message.Type != null && message.Type.StartsWith("select") && message.Data1 is AppApplication
                && element != null && element.guid != null && element.guid.Valid)
            {
                lastSelect = message;
            }
        }

        /// <summary>
        /// The last selection, or null when none was broadcast yet.
        /// </summary>
        public SelectState GetLastSelectState()
        {
            BroadcastMessage message = lastSelect;
            return message == null ? null : new SelectState(message.Type, ((Element)message.Data2).guid.Text);
        }
    }
}
