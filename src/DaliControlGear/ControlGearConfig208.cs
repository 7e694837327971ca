/*
 * Holds five byte settings for one control gear element and turns them into DALI command
 * sequences, describing them through a static descriptor list shared by all instances. Settings
 * come from strings through SetDataItem or from a ControlGear208 through Capture. Compare clears
 * every setting whose value already matches that device. GetSendDiscriptorList and GetStepSize
 * apply one shared rule to pick the items still to send. AddSendSequence builds the commands for
 * the single item a container names, using the port and short address of the ControlGearConfig102
 * sibling. AddSendResetSequence writes the ResetGear values to every port in a mask.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using System.Text;


namespace DaliControlGear
{
    public class ControlGearConfig208 : ElementDataItems
    {
	    public ValidByte 	p208_UpSwitchOnThreshold;	//	#1  0
	    public ValidByte 	p208_UpSwitchOffThreshold;	//	#2  1
	    public ValidByte 	p208_DownSwitchOnThreshold;	//	#3  2
	    public ValidByte 	p208_DownSwitchOffThreshold;//	#4  3
	    public ValidByte 	p208_ErrorHoldOffTime;		//	#8  4
				  
	    /// <summary>
	    /// Built once and shared by all instances. Fields, switches and lookups below all use the
	    /// names given here, so renaming one means changing it everywhere in this class.
	    /// </summary>
	    static DataItemDiscriptorList dataItemList = null;

	    public static void Init()
	    {
		    // A second call leaves the existing list alone, so the constructor's call to Init
		    // cannot duplicate the five descriptors.
		    if (dataItemList == null)
		    {
			    dataItemList = new DataItemDiscriptorList();
			    dataItemList.list.Add(new DataItemDiscriptor("p208_UpSwitchOnThreshold", 75));
			    dataItemList.list.Add(new DataItemDiscriptor("p208_UpSwitchOffThreshold", 75));
			    dataItemList.list.Add(new DataItemDiscriptor("p208_DownSwitchOnThreshold", 75));
			    dataItemList.list.Add(new DataItemDiscriptor("p208_DownSwitchOffThreshold", 75));
			    dataItemList.list.Add(new DataItemDiscriptor("p208_ErrorHoldOffTime", 75));
		    }
	    }

	    public ControlGearConfig208()
	    {
		    // Init must run before the lookups below, because each field is built from a
		    // descriptor in the static list.
		    if (dataItemList == null)
			    Init();

		    xmlName = "ControlGearConfig208";
		    name = "Switch";

		    // Fields are added to dataItems in declaration order, the same order as the
		    // descriptors.
		    p208_UpSwitchOnThreshold = new ValidByte(dataItemList.GetDataItemByName("p208_UpSwitchOnThreshold"), this);
		    dataItems.Add(p208_UpSwitchOnThreshold);
    		
		    p208_UpSwitchOffThreshold = new ValidByte(dataItemList.GetDataItemByName("p208_UpSwitchOffThreshold"), this);
		    dataItems.Add(p208_UpSwitchOffThreshold);

		    p208_DownSwitchOnThreshold = new ValidByte(dataItemList.GetDataItemByName("p208_DownSwitchOnThreshold"), this);
		    dataItems.Add(p208_DownSwitchOnThreshold);
    		
		    p208_DownSwitchOffThreshold = new ValidByte(dataItemList.GetDataItemByName("p208_DownSwitchOffThreshold"), this);
		    dataItems.Add(p208_DownSwitchOffThreshold);

		    p208_ErrorHoldOffTime = new ValidByte(dataItemList.GetDataItemByName("p208_ErrorHoldOffTime"), this);
		    dataItems.Add(p208_ErrorHoldOffTime);
	    }

	    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
	    {
		    // Own descriptors are added only when deep lies between 1 and deepMax; the base call
		    // below runs in every case.
		    if (deep <= deepMax && deep > 0)
		    {
			    if (onlyDefault)
			    {
				    list.AddItem(dataItemList.GetDataItemByName("toString"));
				    list.AddItem(dataItemList.GetDataItemByName("p208_UpSwitchOnThreshold"));
				    list.AddItem(dataItemList.GetDataItemByName("p208_UpSwitchOffThreshold"));
				    list.AddItem(dataItemList.GetDataItemByName("p208_DownSwitchOnThreshold"));
				    list.AddItem(dataItemList.GetDataItemByName("p208_DownSwitchOffThreshold"));
				    list.AddItem(dataItemList.GetDataItemByName("p208_ErrorHoldOffTime"));
			    }
			    else
			    {
				    list.AddList(dataItemList);
			    }
		    }

		    base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
	    }

	    public override String ToString()
	    {
            StringBuilder v = new StringBuilder();
    		
		    v.Append("Switch...");
    		
		    return v.ToString();
	    }

	    /// <summary>
	    /// Accepts every value without touching parError; the string is converted only in
	    /// SetDataItem.
	    /// </summary>
	    public override bool CheckDataItem(String name, DataItemDiscriptor discriptor, ref String valueString, ref String parError)
	    {
		    return true;
	    }

	    public override bool SetDataItem(String name, DataItemDiscriptor discriptor, ref String valueString, ref String parError)
	    {
		    // Each of the five known names has its string parsed to a byte and returns true; any
		    // other name goes to the base class with the same ref arguments.
		    switch (name)
		    {
		    case "p208_UpSwitchOnThreshold":
			    p208_UpSwitchOnThreshold.ValidWert = StringUtil.StringToByte(valueString);
			    break;

		    case "p208_UpSwitchOffThreshold":
			    p208_UpSwitchOffThreshold.ValidWert = StringUtil.StringToByte(valueString);
			    break;

		    case "p208_DownSwitchOnThreshold":
			    p208_DownSwitchOnThreshold.ValidWert = StringUtil.StringToByte(valueString);
			    break;

		    case "p208_DownSwitchOffThreshold":
			    p208_DownSwitchOffThreshold.ValidWert = StringUtil.StringToByte(valueString);
			    break;

		    case "p208_ErrorHoldOffTime":
			    p208_ErrorHoldOffTime.ValidWert = StringUtil.StringToByte(valueString);
			    break;

		    default:
			    return base.SetDataItem(name, discriptor, ref valueString, ref parError);
		    }

		    return true;
	    }

	    public override void CaptureValueRange(String name, ref ValueRange valueRange, bool parRealChanged)
	    {
		    // When parRealChanged is true nothing is captured, not even for names the fallback
		    // would handle.
		    if (parRealChanged)
			    return;

		    switch (name)
		    {
		    case "p208_UpSwitchOnThreshold":
			    valueRange.CaptureValidByte(p208_UpSwitchOnThreshold);
			    break;

		    case "p208_UpSwitchOffThreshold":
			    valueRange.CaptureValidByte(p208_UpSwitchOffThreshold);
			    break;

		    case "p208_DownSwitchOnThreshold":
			    valueRange.CaptureValidByte(p208_DownSwitchOnThreshold);
			    break;

		    case "p208_DownSwitchOffThreshold":
			    valueRange.CaptureValidByte(p208_DownSwitchOffThreshold);
			    break;

		    case "p208_ErrorHoldOffTime":
			    valueRange.CaptureValidByte(p208_ErrorHoldOffTime);
			    break;

		    default:
			    // Names not handled here fall back to the two-argument overload.
			    CaptureValueRange(name, ref valueRange);
			    break;
		    }
	    }

	    /// <summary>
	    /// The reset values are 1, 255, 255, 0 and 0. GetStepSize and GetSendDiscriptorList compare
	    /// against them, and AddSendResetSequence writes them, so changing one value means changing
	    /// all four places.
	    /// </summary>
	    public void ResetGear()
	    {
		    p208_UpSwitchOnThreshold.ValidWert = 1;
		    p208_UpSwitchOffThreshold.ValidWert = 255;
		    p208_DownSwitchOnThreshold.ValidWert = 255;
		    p208_DownSwitchOffThreshold.ValidWert = 0;
		    p208_ErrorHoldOffTime.ValidWert = 0;
	    }

	    /// <summary>
	    /// Counts valid items, leaving out under flagReset those still at their reset value.
	    /// Example: all five valid at reset values give 0 with flagReset; change
	    /// UpSwitchOffThreshold to 200 and the count becomes 1; without flagReset it is 5.
	    /// </summary>
	    public int GetStepSize(bool flagReset)
	    {
		    int result = 0;

            if (p208_UpSwitchOnThreshold.Valid) { if ((!flagReset) || p208_UpSwitchOnThreshold.Wert != 1) result++; }
            if (p208_UpSwitchOffThreshold.Valid) { if ((!flagReset) || p208_UpSwitchOffThreshold.Wert != 255) result++; }
            if (p208_DownSwitchOnThreshold.Valid) { if ((!flagReset) || p208_DownSwitchOnThreshold.Wert != 255) result++; }
            if (p208_DownSwitchOffThreshold.Valid) { if ((!flagReset) || p208_DownSwitchOffThreshold.Wert != 0) result++; }
            if (p208_ErrorHoldOffTime.Valid) { if ((!flagReset) || p208_ErrorHoldOffTime.Wert != 0) result++; }
		    return result;
	    }

	    public override DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset)
	    {
		    // A null list is replaced by a new one. Otherwise descriptors are appended to the
		    // caller's list and the same object is returned, so several elements can fill one
		    // list.
		    if (list == null)
			    list = new DataItemDiscriptorList();

            // The conditions match GetStepSize line for line, so the count there equals the number
            // of descriptors appended here.
            if (p208_UpSwitchOnThreshold.Valid) { if ((!flagReset) || p208_UpSwitchOnThreshold.Wert != 1) list.AddItem(dataItemList.GetDataItemByName("p208_UpSwitchOnThreshold")); }
            if (p208_UpSwitchOffThreshold.Valid) { if ((!flagReset) || p208_UpSwitchOffThreshold.Wert != 255) list.AddItem(dataItemList.GetDataItemByName("p208_UpSwitchOffThreshold")); }
            if (p208_DownSwitchOnThreshold.Valid) { if ((!flagReset) || p208_DownSwitchOnThreshold.Wert != 255) list.AddItem(dataItemList.GetDataItemByName("p208_DownSwitchOnThreshold")); }
            if (p208_DownSwitchOffThreshold.Valid) { if ((!flagReset) || p208_DownSwitchOffThreshold.Wert != 0) list.AddItem(dataItemList.GetDataItemByName("p208_DownSwitchOffThreshold")); }
            if (p208_ErrorHoldOffTime.Valid) { if ((!flagReset) || p208_ErrorHoldOffTime.Wert != 0) list.AddItem(dataItemList.GetDataItemByName("p208_ErrorHoldOffTime")); }
		    return list;
	    }

	    public override bool AddSendSequence(DaliSequenceContainer daliSequenceContainer, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
	    {
		    ControlGearConfig102 controlGearConfig102 = null;
		    // Port and short address come from the element found under the xml name
		    // ControlGearConfig102; if none is found, nothing is added.
		    controlGearConfig102 = (ControlGearConfig102)UserGetElementByXmlName("ControlGearConfig102");
		    if (controlGearConfig102 == null)
			    return false;

		    // This check runs in both modes, so even a replaced address needs a valid stored short
		    // address other than 255.
		    if (!controlGearConfig102.shortAddress.Valid || controlGearConfig102.shortAddress.Wert == 255) return false;

		    // In replace mode the container's port must equal replacePort and the stored port is
		    // ignored. Otherwise the stored port must be valid and equal the container's port.
		    if (flagReplacePortAddress)
		    {
			    if (daliSequenceContainer.Port != replacePort) return false;
		    }
		    else
		    {
			    if (!controlGearConfig102.port.Valid || daliSequenceContainer.Port != controlGearConfig102.port.Wert) return false;
		    }

		    byte replaceNumerical;

		    // The chosen address is shifted left with the low bit set: replaceAddress 10 gives
		    // 0x15. A replaceAddress of 255 is passed through unchanged.
		    if (flagReplacePortAddress)
		    {
			    if (replaceAddress == 255)
				    replaceNumerical = 255;
			    else
				    replaceNumerical = (byte)((replaceAddress << 1) | 1);
		    }
		    else
		    {
			    if (controlGearConfig102.shortAddress.Wert == 255)
				    replaceNumerical = 255;
			    else
				    replaceNumerical = (byte)((controlGearConfig102.shortAddress.Wert << 1) | 1);
		    }

		    // Each item becomes four commands: its value after 0xa3, 0xc1 with 0x07, then the
		    // address byte with the item's opcode added twice. The opcodes run from 0xe1 to 0xe5
		    // in declaration order.
		    DaliSequence daliSequence = new DaliSequence(TypePriority.Config);
		    switch (daliSequenceContainer.GetItemName())
		    {

		    case "p208_UpSwitchOnThreshold":
			    daliSequence.AddTwoByteCommand(0xa3, p208_UpSwitchOnThreshold.Wert, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe1, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe1, null);
			    break;

		    case "p208_UpSwitchOffThreshold":
			    daliSequence.AddTwoByteCommand(0xa3, p208_UpSwitchOffThreshold.Wert, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe2, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe2, null);
			    break;

		    case "p208_DownSwitchOnThreshold":
			    daliSequence.AddTwoByteCommand(0xa3, p208_DownSwitchOnThreshold.Wert, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe3, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe3, null);
			    break;

		    case "p208_DownSwitchOffThreshold":
			    daliSequence.AddTwoByteCommand(0xa3, p208_DownSwitchOffThreshold.Wert, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe4, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe4, null);
			    break;

		    case "p208_ErrorHoldOffTime":
			    daliSequence.AddTwoByteCommand(0xa3, p208_ErrorHoldOffTime.Wert, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe5, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe5, null);
			    break;

		    default:
			    // A name this class does not own adds nothing to the container and returns false.
			    return false;
		    }

		    // The result is whatever the container's Add reports.
		    return daliSequenceContainer.Add(daliSequence);
	    }

	    public static bool AddSendResetSequence(DaliSequenceContainerPorts daliSequenceContainerPorts, uint portMask)
	    {
		    DaliSequence daliSequence;

		    // Bit n of portMask selects port n; a mask of 6 selects ports 1 and 2. Only ports
		    // below Count are visited.
		    for (byte port = 0; port < daliSequenceContainerPorts.Count; port++)
		    {
			    if ((portMask & (((uint)1) << port)) == 0)
				    continue;

			    // The first sequence sets 1 for 0xe1, then 0xff for 0xe2. The 0xe3 pair has no
			    // 0xa3 of its own and follows that same 0xff, which matches the 255 ResetGear
			    // gives DownSwitchOnThreshold.
			    daliSequence = new DaliSequence(TypePriority.Config);
			    daliSequence.AddTwoByteCommand(0xa3, 0x01, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe1, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe1, null);
			    daliSequence.AddTwoByteCommand(0xa3, 0xff, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe2, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe2, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe3, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe3, null);
			    daliSequenceContainerPorts.AddSequence(daliSequence, port);

			    // The second sequence gives one 0 for both 0xe4 and 0xe5, matching the two zero
			    // reset values. Each selected port receives both sequences, in this order.
			    daliSequence = new DaliSequence(TypePriority.Config);
			    daliSequence.AddTwoByteCommand(0xa3, 0x00, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe4, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe4, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x07, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe5, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe5, null);
			    daliSequenceContainerPorts.AddSequence(daliSequence, port);
		    }

		    return true;
	    }

	    public void Capture(ControlGear208 controlGear208)
	    {
		    // Copies each of the five device values into the matching setting through
		    // SetValidByte.
		    p208_UpSwitchOnThreshold.SetValidByte = controlGear208.p208_UpSwitchOnThreshold;
		    p208_UpSwitchOffThreshold.SetValidByte = controlGear208.p208_UpSwitchOffThreshold;
		    p208_DownSwitchOnThreshold.SetValidByte = controlGear208.p208_DownSwitchOnThreshold;
		    p208_DownSwitchOffThreshold.SetValidByte = controlGear208.p208_DownSwitchOffThreshold;
		    p208_ErrorHoldOffTime.SetValidByte = controlGear208.p208_ErrorHoldOffTime;
	    }

	    public void Compare(ControlGear208 controlGear208)
	    {
		    // Clears each setting whose value is valid both here and on the device and equal to
		    // it. Settings that differ, or where either side is invalid, are kept as they are.
		    if (p208_UpSwitchOnThreshold.Valid && controlGear208.p208_UpSwitchOnThreshold.Valid && p208_UpSwitchOnThreshold.Wert == controlGear208.p208_UpSwitchOnThreshold.Wert) p208_UpSwitchOnThreshold.Clear();
		    if (p208_UpSwitchOffThreshold.Valid && controlGear208.p208_UpSwitchOffThreshold.Valid && p208_UpSwitchOffThreshold.Wert == controlGear208.p208_UpSwitchOffThreshold.Wert) p208_UpSwitchOffThreshold.Clear();
		    if (p208_DownSwitchOnThreshold.Valid && controlGear208.p208_DownSwitchOnThreshold.Valid && p208_DownSwitchOnThreshold.Wert == controlGear208.p208_DownSwitchOnThreshold.Wert) p208_DownSwitchOnThreshold.Clear();
		    if (p208_DownSwitchOffThreshold.Valid && controlGear208.p208_DownSwitchOffThreshold.Valid && p208_DownSwitchOffThreshold.Wert == controlGear208.p208_DownSwitchOffThreshold.Wert) p208_DownSwitchOffThreshold.Clear();
		    if (p208_ErrorHoldOffTime.Valid && controlGear208.p208_ErrorHoldOffTime.Valid && p208_ErrorHoldOffTime.Wert == controlGear208.p208_ErrorHoldOffTime.Wert) p208_ErrorHoldOffTime.Clear();
	    }
    }
}
