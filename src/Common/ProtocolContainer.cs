using System;

namespace Common
{
	/// <summary>
	/// Container of ProtocolItems; each Add sends an AddElement change message.
	/// </summary>
	public class ProtocolContainer : Element
	{
		public ProtocolContainer()
			: base(Const.XML_ProtocolContainer)
		{
			name = Const.Name_ProtocolContainer;
			storeContainerInXml = true;
		}
	}
}
