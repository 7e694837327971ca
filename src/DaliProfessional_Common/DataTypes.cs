/*
 * Declares shared vocabulary types for several namespaces: enums, delegate signatures and
 * interfaces for panel styling, access rights, logging, change messages, data-item editing, XML
 * file modes and DALI bus items, replies and addressing. Apart from an empty constructor, nothing
 * here runs; the types only fix names, numeric values and callback shapes. Many enums give several
 * names to one value, and some mix single bits with named combinations, so the numeric value
 * decides behaviour, not the name. Where two names share a value, a switch can list only one of
 * them, because C# rejects duplicate case values.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BSE.Windows.Forms;
using Common;

namespace DaliProfessional_Common
{
	public partial class DaliProfessional_Generated
	{
		/// <summary>
		/// The constructor does no work of its own, so a new instance starts from field defaults
		/// and any initializers declared on the class.
		/// </summary>
		public DaliProfessional_Generated()
		{
		}
	}
}

namespace BSE.Windows.Forms
{
	/// <summary>
	/// The first member has value 0, so an unset CaptionStyle field reads as Normal; the same holds
	/// for the other enums here that start without an explicit value.
	/// </summary>
	public enum CaptionStyle
	{
		Normal,
		Flat
	}

	public enum ColorScheme
	{
		Professional,
		Custom
	}

	public static class Constants
	{
		/// <summary>
		/// A const is copied into each calling assembly at compile time, so changing it has no
		/// effect on those assemblies until they are rebuilt.
		/// </summary>
		public const int CaptionMinHeight = 18;
		public const int BorderThickness = 1;
	}
}

namespace BSE.Windows.Forms
{
	public enum HoverState
	{
		None,
		Hover
	}

	/// <summary>
	/// Implementers expose style, colour scheme, border, icon visibility and expanded state as
	/// read-write properties; the interface puts no rule on the order in which they are set.
	/// </summary>
	public interface IPanel
	{
		PanelStyle PanelStyle
		{
			get;
			set;
		}

		ColorScheme ColorScheme
		{
			get;
			set;
		}

		bool ShowBorder
		{
			get;
			set;
		}

		bool ShowExpandIcon
		{
			get;
			set;
		}

		bool ShowCloseIcon
		{
			get;
			set;
		}

		bool Expand
		{
			get;
			set;
		}
	}

	public enum PanelStyle
	{
		Default,
		Office2007
	}
}

namespace CloudEmma
{
	public delegate void RestDeviceResultHandler(RestDeviceResult parRestDeviceResult);
}

namespace Common
{
	public enum AccessDisplayMode
	{
		Disable,
		Hide
	}

	/// <summary>
	/// Each named value is a single bit, so rights combine by OR: Service | ExpertI is 5, and one
	/// right is tested with (rights &amp; AccessRight.ExpertI) != 0. No member has the value 2, and
	/// None (0) passes no bit test.
	/// </summary>
	[Flags]
	public enum AccessRight : uint
	{
		None = 0u,
		Service = 1u,
		ExpertI = 4u,
		ExpertII = 8u,
		ExpertIII = 16u,
		DaliBasic = 0x8000u,
		Template = 0x2000000u,
		Experimental = 0x4000000u,
		Evaluation = 0x8000000u,
		EvalGuid = 0x10000000u,
		Developer = 0x20000000u,
		Master = 0x40000000u
	}

	public delegate void ActionResultEventHandler(bool parOk, ErrorContainer parErrorContainer);

	public delegate bool AutoTitelCompareEventHandler(Element e1, Element e2);

	public delegate void BroadcastMessageInvokeHandler(BroadcastMessage message, EventArgs e);

	public delegate void CancelProgressEventHandler(bool inAnyCase);

	public delegate void ChainStartEndEventHandler(bool parFlagActive);

	public delegate void ChangeMessageEventHandler(ChangeMessage parMessage);

	public delegate bool ChangeMessageFilterEventHandler(ChangeMessage parMessage);

	public delegate bool CheckTitelCompareEventHandler(Element parContainerElement, Element parCheckElement, string parCheckTitel);

	public delegate void DirectMessageEventHandler(ChangeMessage message);

	public delegate string GetStringDelegation(string id, System.Globalization.CultureInfo ci);

	/// <summary>
	/// AccessRightCurrent is write-only through this interface, so a caller can hand an implementer
	/// the current right but cannot read it back here; only AccessRightValid and AccessDisplayMode
	/// can be read.
	/// </summary>
	public interface IAccessRight
	{
		AccessRight AccessRightValid
		{
			get;
			set;
		}

		AccessRight AccessRightCurrent
		{
			set;
		}

		AccessDisplayMode AccessDisplayMode
		{
			get;
			set;
		}
	}

	/// <summary>
	/// The twelve overloads cover three subjects (Exception, object, string id), each alone, with a
	/// category, with a logging mode, or with both. A string argument binds to the string overload,
	/// not the object one. A bare null literal is ambiguous between string and Exception and does
	/// not compile without a cast.
	/// </summary>
	internal interface IAppLogbook : IDisposable
	{
		void Log(Exception exc);

		void Log(Exception exc, LogbookTypes.RaiseCategory category);

		void Log(Exception exc, LogbookTypes.Logging logging);

		void Log(Exception exc, LogbookTypes.RaiseCategory category, LogbookTypes.Logging logging);

		void Log(object obj);

		void Log(object obj, LogbookTypes.RaiseCategory category);

		void Log(object obj, LogbookTypes.Logging logging);

		void Log(object obj, LogbookTypes.RaiseCategory category, LogbookTypes.Logging logging);

		void Log(string id);

		void Log(string id, LogbookTypes.RaiseCategory category);

		void Log(string id, LogbookTypes.Logging logging);

		void Log(string id, LogbookTypes.RaiseCategory category, LogbookTypes.Logging logging);
	}

	public delegate void OptionByteControlLevelShowEventHandler(byte byteControlLevelShow);

	public enum OptionControlBehaviour
	{
		Visible,
		Enabled,
		ByteControlReadOnly
	}

	public delegate void OptionControlsEnabled(bool enabled);

	public delegate void OptionMemoryBankConfigDataEventHandler(bool configClone);

	public delegate void OptionStartWithOneEventHandler(bool startWithOne);

	public delegate void QueryDataItemHandler(TypeQueryDataItemResult result);

	/// <summary>
	/// The signature carries a timestamp, category, logging mode, a message and a separate display
	/// text, so a subscriber receives both strings and can choose which one to show.
	/// </summary>
	public delegate void Raised(DateTime time, LogbookTypes.RaiseCategory category, LogbookTypes.Logging logging, string message, string display);

	public delegate void ResultEventHandler(bool ok, object tag, ErrorContainer parErrorContainer);

	public enum TypeDataChange
	{
		Nothing,
		Set,
		Change,
		Unchange,
		Internal,
		Invalid,
		Simulated,
		ReplyHighByte,
		LostReplyLowByte,
		SingleReplyLowByte
	}

	/// <summary>
	/// The flags combine by OR: ReadOnly | ViewDefault is 17. The values 4 and 8 carry no name.
	/// </summary>
	[Flags]
	public enum TypeDataItemDescriptorFlags
	{
		Nothing = 0,
		ReadOnly = 1,
		ChangeItem = 2,
		ViewDefault = 16
	}

	public enum TypeDataItemEditor
	{
		Nothing,
		String,
		Bool,
		ListToString,
		ListToByte,
		Number,
		WeekDay,
		StartTime,
		Date,
		OffsetTime,
		FileName,
		RGB,
		AppSzene,
		AppVariable,
		KnxBaosChannel,
		KnxBaosFunctionGroup,
		KnxGroupAddress,
		IconFileListToUShort,
		IconFileListToUShortReverse
	}

	public enum TypeDataItemFormat
	{
		Nothing,
		Decimal,
		Hex,
		DaliProcent,
		DaliFadeTime,
		DaliFadeRate,
		ColourTemperature,
		Mired,
		XY,
		RealColour,
		Filename,
		Test
	}

	/// <summary>
	/// The aliases on the last line map onto the first members: Add and Append are 1, Delete,
	/// Remove and DeleteElement are 2, and Changed is 7. ChangeElement equals ReplaceElement (8),
	/// not ChangeValue (7), so a handler that tests for ChangeValue does not see it.
	/// </summary>
	public enum TypeMessage
	{
		Nothing,
		AddElement,
		RemoveElement,
		ClearContainer,
		ChangeOrder,
		ChangeOrderUp,
		ChangeOrderDown,
		ChangeValue,
		ReplaceElement,
		Update,
		RecallLastPosition,
		CleanUp,
		Add = AddElement, Append = AddElement, Delete = RemoveElement, Remove = RemoveElement, DeleteElement = RemoveElement, Changed = ChangeValue, ChangeElement = ReplaceElement
	}

	/// <summary>
	/// The values are consecutive choices from 0 to 7 rather than bits, so filters are picked one
	/// at a time and are not ORed together.
	/// </summary>
	public enum TypeMessageFilter
	{
		Nothing = 0,
		All = 1,
		OnlyChangeElement = 2,
		ChangeMessageFilterPositiv = 3,
		OnlyChangeMessageFilterPositiv = 4,
		ChangeMessageFilterNegativ = 5,
		OnlyChangeMessageFilterNegativ = 6,
		OnlyAddRemove = 7
	}

	public enum TypeQueryDataItemResult
	{
		NotPossible,
		InUse,
		Ok,
		Run
	}

	/// <summary>
	/// With a byte underneath, a received reply code can be cast straight to this type; a byte
	/// above 4 casts without error but matches no named member.
	/// </summary>
	public enum TypeReply : byte
	{
		Nothing = 0,
		Value = 2,
		Timeout = 3,
		Invalid = 4,
		Collision = 1 // the unnamed code of the reply codes 0 to 4
	}

	/// <summary>
	/// NotPossible, Ok and Run carry the same numbers (0, 2, 3) as in TypeQueryDataItemResult, so a
	/// cast between the two types keeps those names. The value 1 is InUse there and unnamed here.
	/// </summary>
	public enum TypeSendDataItemResult
	{
		NotPossible,
		Ok = 2,
		Run = 3
	}

	/// <summary>
	/// Every alias equals one of the four base values. For example, TypeByDouble == Number and
	/// Alphabetical == NumberInText are both true, so a switch can hold only one label per pair.
	/// </summary>
	public enum TypeSortBy
	{
		Number,
		Text,
		NumberInText,
		Time,
		// Comparer names: the number branch is Number, the text branch covers the other kinds.
		TypeByDouble = Number, TypeByString = Text, TypeByPeaks1 = NumberInText, TypeByPeaks2 = Time, Alphabetical = NumberInText, PropertyArrange = Time
	}

	/// <summary>
	/// Color_1 is set to 11 and the following members count up from it, so Color_10 is 20. Unknown
	/// equals Nothing, so both names read 0, and the values 3 to 10 have no name.
	/// </summary>
	public enum TypeStringObjcetState : byte
	{
		Nothing = 0,
		Invalid = 1,
		Valid = 2,
		Color_1 = 11,
		Color_2,
		Color_3,
		Color_4,
		Color_5,
		Color_6,
		Color_7,
		Color_8,
		Color_9,
		Color_10,
		Unknown = Nothing
	}

	/// <summary>
	/// Value is an alias of Nothing, so an unset field reads as 0 under both names.
	/// </summary>
	public enum TypeTranslation
	{
		Nothing,
		Direct,
		ByList,
		YesNo,
		Value = Nothing
	}

	public enum TypeValidState
	{
		Clear,
		Valid,
		Invalid,
		Port
	}

	public delegate void UserSelectionChangeEventHandler(string type, object data1, object data2, object data3, object data4);

	public delegate void ValidBaseChangeEventHandler(string name);

	public delegate void XmlFileItemReadDelegate(XmlReader parReader, XmlFileItemRead parInfo);

	/// <summary>
	/// The members are bit values, but the enum has no Flags attribute. OR still works, yet a
	/// combination without its own name prints as a number, such as Crypt | DeleteExisting printing
	/// "5". Several names share 3 (Crypt | Compress), so the name printed for 3 is one of them
	/// without a fixed choice. FastCompactedDecrypt is 8 | 1 | 2 = 11.
	/// </summary>
	public enum XmlMode
	{
		None = 0,
		Crypt = 1,
		Compress = 2,
		DeleteExisting = 4,
		ByteArray = 8,
		// Names callers use for the same modes; the sibling writers that crypt also compress.
		Encrypt = Crypt, Decrypt = Crypt, Crypted = Crypt, Password = Crypt, SyrovioHiddenPassword = Crypt, Encoding = Crypt,
		Zipped = Compress, CompressBZip = Compress, Base64Encoding = Compress,
		CompactedDecryptPassword = Crypt | Compress, FastCompactedDecrypt = ByteArray | Crypt | Compress, DaliTelvaLinCrypto = Crypt | Compress,
		// Bits that XmlWriter/XmlReader do not act on.
		CheckSum = 16, WINDOWS_1251 = 32, BIG_ENDIAN = 64
	}
}

namespace Common.Controls
{
	public delegate void BuildTbCmList(Element element, object tag, NodeTagInfo parNodeTagInfo);

	public delegate void ButtonEventHandler(object sender, byte wert);

	public delegate void DoubleChangeEventHandler(object sender, double wert);

	public delegate void DoubleClickSelectionChangeEventHandler(Element element);

	public delegate Element DragGetElementEventHandler(Element element);

	public delegate DragDropEffects DragOverEventHandler(DragElemenCarrier item, Element elementHover, object tag);

	public delegate void DropEventHandler(DragElemenCarrier item, Element elementHover, DragDropEffects effect, System.Drawing.Point position, TreeNode nodeOver, object tag);

	public delegate void EnterEventHandler(object sender);

	public delegate bool FilterActionHandler(Element element);

	public delegate bool FilterHandler(Element element, object tag);

	public delegate string GetImageKeyHandler(Element element, TreeNode node, bool isExpanded, object tag);

	public delegate string GetTextHandler(Element element, TreeNode node, object tag);

	public delegate void NodeConstructorHandler(BaseTreeControl tree, TreeNode node, Element element, object tag);

	public delegate bool PropertyFilterElementEventHandler(Element parActualElement, Element parElement);

	public delegate uint PropertyGetButtonFilterEventHandler(Element parActualElement, Element parElement);

	public delegate StringContainer PropertyGetItemListEventHandler(Element parActualElement, Element parElement);

	public delegate ContextMenuStrip ProvideContectMenuStripHandler(Element element, TreeNode node, object tag);

	public delegate string ProvideToolTipHandler(Element element, TreeNode node, object tag);

	public delegate void SelectionListChangeEventHandler(ElementContainer elementContainer);

	public delegate void TreeFocusGet(Element element, object tag, TreeNode node);

	public delegate void TreeNodeRenameHandler(TreeNode node, Element element, string newName);

	public delegate void TreeSelectionChangeEventHandler(Element element);

	public delegate void TreeSelectionChangeEventHandlerWithTag(Element element, object tag, TreeNode node);

	/// <summary>
	/// Every combined member keeps the Decimal bit. DecimalHex is 1 | 2 = 3, DecimalPercent is 1 |
	/// 32 = 33, and DecimalFadeTime is 1 | 128 = 129. DecimalHexBinaryAddress is 31, so it also
	/// sets bit 16, which no member here names on its own.
	/// </summary>
	public enum TypByteFormatInputFilter : uint
	{
		Decimal = 1u,
		DecimalHex = 3u,
		DecimalHexBinary = 7u,
		DecimalHexBinaryAddress = 31u,
		DecimalPercent = 33u,
		DecimalHexPercent = 35u,
		DecimalFadeRate = 65u,
		DecimalFadeTime = 129u,
		// Single bits, as in TypByteFormatInputMode.
		None = 0u, Hex = 2u, Binary = 4u, Address = 8u, Percent = 32u, FadeRate = 64u, FadeTime = 128u
	}

	/// <summary>
	/// The single bits match those of TypByteFormatInputFilter, so a mode is tested against a
	/// filter with ((uint)filter &amp; (uint)mode) != 0. The casts are needed because the enum
	/// types differ. Address and Address0_63 are both 8.
	/// </summary>
	public enum TypByteFormatInputMode : uint
	{
		Decimal = 1u,
		Hex = 2u,
		Binary = 4u,
		Address = 8u,
		Address0_63 = 8u,
		Percent = 32u,
		FadeRate = 64u,
		FadeTime = 128u
	}

	public enum TypUShortFormatInputMode : uint
	{
		Decimal = 1u,
		Hex = 2u
	}

	public enum TypeByteState
	{
		Clear,
		Invalid,
		MultiPort,
		Range,
		Value,
		Unknown
	}

	/// <summary>
	/// Empty is an alias of Clear (0), so an unset state reads as both names.
	/// </summary>
	public enum TypeColorTempState
	{
		Clear,
		Invalid,
		MultiPort,
		SetHigh,
		Value,
		Empty = Clear
	}

	public enum TypeColorXYState
	{
		Clear,
		Invalid,
		MultiPort,
		SetHigh,
		Value
	}

	public enum TypeNode
	{
		Default,
		Led
	}

	public enum TypeProperyShow
	{
		OnlyElement,
		OnlyContainer,
		ElementAndContainer,
		ContainerAndElement,
		OnlyUser,
		ElementAndUser
	}

	public delegate void UpdateLedNodeHandler(Element parElement, TreeNode parNode, bool parIsExpanded, object parTag);

	public delegate void WertIntChangeEventHandler(object sender, int wert);
}

namespace DaliApplication
{
	public delegate void SelectConnectionDataItemEventHandler(AppConnectionDataItem connectionDataItem);

	public enum TypeActionConnectionClass
	{
		Nothing = 0,
		OutputBallast = 1,
		OutputOther = 2,
		ActionOutput = 3,
		LightOutput = 4
	}

	public enum TypeActionOutputClass
	{
		Nothing,
		Ballast,
		Other
	}

	public enum TypeActionPartOfBallastList
	{
		Any,
		Pir,
		Regulation
	}

	public enum TypeBallastListEventList
	{
		UpdateLevel,
		BlinkingScene,
		UpdateScene,
		Change
	}

	/// <summary>
	/// None and Unknown are aliases of Nothing, so all three names read 0, the value of an unset
	/// field.
	/// </summary>
	public enum TypeClassFamily : byte
	{
		Nothing = 0,
		Input = 1,
		Action = 2,
		Output = 3,
		Device = 4,
		None = Nothing, Unknown = Nothing
	}

	/// <summary>
	/// Nothing occupies bit 1 instead of zero, so it combines like any other bit: Nothing | Level
	/// is 3. A zeroed value matches no member.
	/// </summary>
	[Flags]
	public enum TypeSupportedScenes
	{
		Nothing = 1,
		Level = 2,
		ColourTemperature = 4,
		RGB = 8,
		RGBW = 0x10
	}

	/// <summary>
	/// Alles (0xFFFF) sets all sixteen low bits, including 0x4000, which no single member names,
	/// and Developer (0x8000). A test such as (level &amp; Alles) != 0 is therefore true for any
	/// single feature.
	/// </summary>
	[Flags]
	public enum TypeUserFeatureLevel
	{
		Nothing = 0,
		TunableWhite = 1,
		Rgb = 2,
		Lan = 4,
		Knx = 8,
		Rtc = 0x10,
		Sequenzer = 0x20,
		Divider = 0x40,
		LeadingLevel = 0x80,
		ControlEvents = 0x100,
		Effects = 0x200,
		Lan_Panel = 0x400,
		Lan_PanelExtended = 0x800,
		Lan_Connect = 0x1000,
		Swarm = 0x2000,
		Developer = 0x8000,
		Alles = 0xFFFF,
		None = Nothing
	}
}

namespace DaliApplication.Controls
{
	public delegate void CaseSelectionChangeEventHandler(AppAction_Case selectCase);
}

namespace DaliApplication.Forms
{
	public enum TypeInputCouplerType
	{
		Button,
		Sensor
	}

	/// <summary>
	/// The types combine by OR, so a channel that is both Button and Movement holds 3.
	/// </summary>
	[Flags]
	public enum TypeInputSingleType
	{
		Nothing = 0,
		Button = 1,
		Movement = 2,
		LightLevel = 4,
		Slider = 8
	}
}

namespace DaliCommunication
{
	/// <summary>
	/// A handler receives the port, the result code, whether addressing has finished, and the short
	/// address and random address that the result refers to.
	/// </summary>
	public delegate void AddressingResultsEventHandler(byte port, TypeAddressingResult result, bool finish, byte shortAddress, uint randomAddress);

	public delegate void ChangeResultEventHandler(TypeResult parResult, Element parDevice, string parPropertyId, object parTag);

	public delegate void ConfigurationResultEventHandler(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag);

	public delegate void ConnectionResultEventHandler(bool ok, byte connectionState, TypeConfigurationError error);

	public delegate void DaliPlusTransactionResultEventHandler(TypeSequenceResult parResult, DaliPlusTransaction parDaliPlusTransaction);

	public delegate void DaliSequenceReplyEventHandler(byte port, TypeReply replyType, byte replyValue, object tag);

	public delegate void DaliSequenceResultEventHandler(byte port, TypeSequenceResult result, DaliSequence sequence);

	public delegate void DaliUnitAddEventHandler(DaliUnit_Base daliUnit);

	public delegate void DaliUnitOpenResultEventHandler(DaliUnit_Base parDaliUnit, bool parResult);

	public delegate void DaliUnitPropertiesReadFinishHandler();

	public delegate void DeviceTitelAddControlGearEventHandler(DaliControlGear.ControlGear controlGear);

	public delegate void DeviceTitelAddControlInstanceEventHandler(DaliControlDevice.ControlInstance controlInstance);

	public delegate void DeviceTitelAddInputChannelEventHandler(DaliInputDevice.InputChannel inputChannel);

	public delegate void DlgDiskResult(Disk parDisk, bool parOk, TypeDiskError parError);

	public enum FileError
	{
		Ok,
		FileExist,
		FileWriteError,
		FileNotExist,
		FileReadError,
		FalseFormat
	}

	public enum ForwardFrameType
	{
		DaliTwoByte,
		DaliThreeByte,
		Syrovio
	}

	/// <summary>
	/// The values run 0 to 9, then 50 to 52, and All is byte.MaxValue (255). The underlying type is
	/// int, but every named value fits in a byte cast.
	/// </summary>
	public enum GearDeviceType
	{
		FluorescentLamp = 0,
		EmergencyLighting = 1,
		DischargeLamps = 2,
		HalogenLamps = 3,
		IncandescentLamps = 4,
		Converter = 5,
		LED = 6,
		Switching = 7,
		Color = 8,
		Sequenzer = 9,
		PMD_Part251 = 50,
		PMD_Part252 = 51,
		PMD_Part253 = 52,
		All = byte.MaxValue
	}

	public delegate string GenerateGearTitleHandler(byte port, byte shortAddress, int index);

	public delegate int GetProgressChannelItemCountEventHandler(int parProgressChannelIndex);

	public delegate void LanPasswordResultEventHandler(DaliUnit_BaseExtended parDaliUnit, bool parOk);

	public delegate void LockStateResultEventHandler(bool ok, TypeLockState lockState, TypeConfigurationError error);

	public delegate void PasswordStateResultEventHandler(DaliUnit_BaseExtended parDaliUnit, bool ok, TypePasswordState codeState, TypeConfigurationError error);

	public delegate void PlayStateResultEventHandler(bool ok, bool flagRunning, bool flagMode, bool flagVariableChangeExist, bool flagChange, TypeConfigurationError error);

	public delegate void ProcessEventHandler(ProcessItem processItem);

	public delegate void QueryGuidResultEventHandler(bool ok, string guid, TypeConfigurationError error);

	public delegate void ReceiveDaliEventEventHandler(DaliEvent daliEvent);

	public delegate void ReceiveDaliEventHandler(DaliEvent daliEvent, object parData);

	public delegate void ReceiveDaliItemEventHandler(DaliItem daliItem, bool parIecInputDeviceMode);

	public delegate void ScanResultEventHandler(bool ok, object tag);

	public delegate void SendResultEventHandler(bool ok, TypeSequenceResult error);

	public delegate void TextMessageReceiveEventHandler(string text);

	public enum TypCmdAdress
	{
		Nothing,
		Broadcast,
		Address,
		Group,
		All,
		BroadcastUnadressed,
		EecSignalScheme_0,
		EecSignalScheme_1,
		EecSignalScheme_2,
		EecSignalScheme_3,
		EecSignalScheme_4,
		EecSignalScheme_PowerNotification
	}

	/// <summary>
	/// The first five members take 0 to 4 in order. 5 has no name, and the explicit values continue
	/// from 6 to 10.
	/// </summary>
	public enum TypDaliItemGroup : byte
	{
		Command,
		Reply,
		Unknown,
		System,
		Signal,
		UnknownCommand = 6,
		Updater = 7,
		BRALATIX = 8,
		Knx = 9,
		Udp = 10
	}

	/// <summary>
	/// Values are sparse and grouped by tens. A cast from a byte that falls in a gap, such as 3,
	/// gives no named member, while 255 reads as UnknownCommand.
	/// </summary>
	public enum TypDaliItemTyp : byte
	{
		Nothing = 0,
		OneByte = 1,
		Reply = 2,
		TwoByte = 5,
		Syrovio = 6,
		ThreeByte = 7,
		RS232 = 10,
		RS232Reply = 11,
		RS232TimeOut = 12,
		RS232Any = 13,
		Unknown = 20,
		Error = 21,
		NoPort = 22,
		QueryPower = 30,
		PowerOn = 31,
		PowerOff = 32,
		SystemFailure = 33,
		OverVoltage = 40,
		NoOverVoltage = 41,
		Version = 51,
		Serial = 53,
		Feature = 56,
		ResetTimer = 65,
		SpyOn = 71,
		SpyOff = 72,
		SupplyOff = 81,
		SupplyOn = 82,
		SupplyGoOn = 83,
		SupplyOnLow = 84,
		SupplyOnHigh = 85,
		SupplyShortCircuit = 90,
		SupplyOverload = 92,
		SupplyExternalVoltage = 94,
		SupplyOvervoltage = 95,
		SupplyUnknown = 96,
		KnxConnect = 150,
		KnxDisconnect = 151,
		KnxSend = 152,
		KnxReceive = 153,
		UdpReceiveSignal = 160,
		TraceNumber = 200,
		TraceVariable = 201,
		SignalUdp = 202,
		UnknownCommand = byte.MaxValue
	}

	/// <summary>
	/// The levels are built from the bit members: OnlyResult equals BitResult (1), ResultAndWarning
	/// is BitResult | BitWarning = 3, and All is 31, which also includes 8, a bit with no Bit name.
	/// So (protocol &amp; BitWarning) != 0 is true for ResultAndWarning and All but false for
	/// OnlyResult. RandomDali and Syrovio_Scan_Correction are aliases of All.
	/// </summary>
	public enum TypeAddressingProtocol : byte
	{
		Nothing = 0,
		OnlyResult = 1,
		ResultAndWarning = 3,
		All = 31,
		BitResult = 1,
		BitWarning = 2,
		BitInfo = 4,
		BitError = 0x10,
		RandomDali = All, Syrovio_Scan_Correction = All
	}

	/// <summary>
	/// Progress codes run from 1 to 5 and Finish is 10. Every member from 11 to 19 has a name
	/// beginning with Error, so those values mark failures.
	/// </summary>
	public enum TypeAddressingResult : byte
	{
		Nothing = 0,
		See = 1,
		SeeMulti = 2,
		SetAddress = 3,
		MultiAddress = 4,
		FoundAddress = 5,
		Finish = 10,
		ErrorMultiRandom = 11,
		ErrorMissingDevice = 12,
		ErrorAppearanceDevice = 13,
		ErrorDali = 14,
		ErrorNoDaliVoltage = 15,
		ErrorTryAgain = 16,
		ErrorBrokenBallast = 17,
		ErrorMoreThan64Ballast = 18,
		ErrorMoreThan64BallastClearShortAddress = 19
	}

	/// <summary>
	/// The states are numbered 0 to 11 in declaration order without gaps.
	/// </summary>
	public enum TypeAddressingState : byte
	{
		Nothing = 0,
		AnyExist = 1,
		QueryRandomAddress = 2,
		Synchronisation = 3,
		Initialise = 4,
		Random = 5,
		RandomAndQueryRandomAddress = 6,
		Search = 7,
		QueryShortAddress = 8,
		SetShortAddress = 9,
		Withdraw = 10,
		Terminate = 11
	}

	/// <summary>
	/// NoTransmission is an alias of Nothing, so a step that sent nothing reads 0 under both names.
	/// </summary>
	public enum TypeChangeStepResult
	{
		Nothing = 0,
		Changed = 1,
		SendCommand = 2,
		NoTransmission = Nothing
	}

	public enum TypeCmdGroup
	{
		Nothing,
		ArcPowerControl,
		Configuration,
		Query,
		Special,
		DeviceType,
		Syrovio,
		Coupler,
		Event,
		Control,
		Exchange,
		IecInput
	}

	/// <summary>
	/// The values are 0, 1, 2 and 8, so Twice | Query gives 3, which is not TwiceQuery (8) and has
	/// no name of its own.
	/// </summary>
	public enum TypeCmdMode
	{
		None = 0,
		Twice = 1,
		Query = 2,
		TwiceQuery = 8
	}
}
