/*
 * Holds the string keys the application shares: data item names of network outputs, xml names of
 * actions, and resource keys for texts and property categories.
 */
namespace DaliApplication
{
	/// <summary>
	/// Data item names of the network outputs, as the network inputs write them (AppInput_Udp).
	/// </summary>
	public static class DefApplicationOutput
	{
		public const string cTitel = "titel";
		public const string cActivated = "activated";
		public const string cComment = "comment";
		public const string cIdName = "idName";
		public const string cLabel = "label";
		public const string cRegion = "region";
		public const string cInRegionVisible = "inRegionVisible";
		public const string cViewVisible = "viewVisible";
		public const string cUseDaliUnit = "useDaliUnit";
		public const string cUsePanel = "usePanel";
		/// <summary>
		/// Each value is a name looked up at run time, so changing it breaks matching with data
		/// already written under the old name.
		/// </summary>
		public const string cLanAccessDataLanAccessFlags = "lanAccessDataLanAccessFlags";
	}

	public static class DefApplicationOutputUdpSender
	{
		/// <summary>
		/// Data item name used only by the sender outputs.
		/// </summary>
		public const string cLanAccessText = "lanAccessText";
	}

	public static class DefBaseElement
	{
		/// <summary>
		/// Data item names common to all elements.
		/// </summary>
		public const string cTitelFull = "titelFull";
		public const string cIndex = "index";
		public const string cOrder = "order";
		public const string cTypeName = "typeName";
	}

	/// <summary>
	/// Xml names of the actions a network output connects to.
	/// </summary>
	public static class DefApplicationAction
	{
		/// <summary>
		/// Values must equal the actions' xml names exactly.
		/// </summary>
		public const string cUdpImpuls = "AppAction_Impuls_Udp";
		public const string cUdpPir = "AppAction_Pir_Udp";
		public const string cUdpSwitch = "AppAction_Switch_Udp";
	}

	public static class DefLanguage
	{
		/// <summary>
		/// Resource keys for the titles of the network output kinds.
		/// </summary>
		public const string cIDS_T_OutputUdpButton = "IDS_T_OutputUdpButton";
		public const string cIDS_T_OutputUdpPir = "IDS_T_OutputUdpPir";
		public const string cIDS_T_OutputUdpSwitch = "IDS_T_OutputUdpSwitch";
	}

	/// <summary>
	/// Property categories (resource keys).
	/// </summary>
	public static class DefLanguageCategory
	{
		/// <summary>
		/// Keys passed to the resource lookup, not display texts.
		/// </summary>
		public const string IDS_Category_Default = "IDS_C_Default";
		public const string IDS_Category_Visibility = "IDS_C_Visibility";
		public const string IDS_Category_Debug = "IDS_C_Debug";
		public const string IDS_Category_IOT = "IDS_C_IOT";
	}
}
