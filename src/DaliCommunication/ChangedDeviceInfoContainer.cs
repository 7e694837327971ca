using System.Collections.Generic;
using Common;

namespace DaliCommunication
{
    /// <summary>
    /// Changes found by the addressing of all ports (one Addressing_Ballast per port adds here).
    /// </summary>
    public class ChangedDeviceInfoContainer
    {
        private readonly List<ChangedDeviceInfoItem> container = new List<ChangedDeviceInfoItem>();

        public void AddChange(ChangedDeviceInfoItem.TypeChangeState parState, Element parElement)
        {
            lock (container)
            {
                container.Add(new ChangedDeviceInfoItem(parState, parElement));
            }
        }

        public void Clear()
        {
            lock (container)
            {
                container.Clear();
            }
        }
    }
}
