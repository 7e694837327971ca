/*
 * Holds two byte settings for one control gear element and turns them into DALI command sequences,
 * describing them through a static descriptor list shared by all instances. Values arrive as
 * strings through SetDataItem. GetSendDiscriptorList and GetStepSize choose which items need
 * sending, using the same rules. AddSendSequence then builds the commands for the one item a
 * container names, taking the port and short address from the element's ControlGearConfig102
 * sibling. The static AddSendResetSequence writes the zero values that ResetGear sets to every
 * port selected by a mask, with 0xff in place of the address byte.
 */
using System;
using System.Windows.Forms;
using Common;
using DaliCommunication;
using System.Text;


namespace DaliControlGear
{
    public class ControlGearConfig207 : ElementDataItems
    {
	    public ValidByte	P207_FastFadeTime;					// #0  0
	    public ValidByte	P207_DimmingCurve;					// #1  1
							  
	    /// <summary>
	    /// Shared by every instance. Init builds it once, and every method below looks descriptors
	    /// up in it by name.
	    /// </summary>
	    static DataItemDiscriptorList dataItemList = null;
    	
	    public static void Init()
	    {
		    // A second call leaves the existing list alone, so the constructor's call to Init does
		    // not add the two descriptors twice.
		    if (dataItemList == null)
		    {
			    dataItemList = new DataItemDiscriptorList();
			    dataItemList.list.Add(new DataItemDiscriptor ("p207_FastFadeTime", 75));
			    dataItemList.list.Add(new DataItemDiscriptor ("p207_DimmingCurve", 75));
		    }
	    }

	    public ControlGearConfig207()
	    {
		    if (dataItemList == null)
			    Init();

		    xmlName = "ControlGearConfig207";
		    name = "LED Modules";

		    // Each field is built from its descriptor and also added to dataItems, in the same
		    // order as the descriptors.
		    P207_FastFadeTime = new ValidByte(dataItemList.GetDataItemByName("p207_FastFadeTime"), this);
		    dataItems.Add(P207_FastFadeTime);
    		
		    P207_DimmingCurve = new ValidByte(dataItemList.GetDataItemByName("p207_DimmingCurve"), this);
		    dataItems.Add(P207_DimmingCurve);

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
				    list.AddItem(dataItemList.GetDataItemByName("p207_FastFadeTime"));
				    list.AddItem(dataItemList.GetDataItemByName("p207_DimmingCurve"));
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
    		
		    v.Append("LED Modules...");
    		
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
		    // Known names always report true; any other name is handed to the base class, whose
		    // result is returned.
		    switch (name)
		    {
		    case "p207_DimmingCurve":
			    P207_DimmingCurve.ValidWert = StringUtil.StringToByte(valueString);
			    break;

		    case "p207_FastFadeTime":
			    P207_FastFadeTime.ValidWert = StringUtil.StringToByte(valueString);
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
		    case "p207_DimmingCurve":
			    valueRange.CaptureValidByte(P207_DimmingCurve);
			    break;

		    case "p207_FastFadeTime":
			    valueRange.CaptureValidByte(P207_FastFadeTime);
			    break;

		    default:
			    CaptureValueRange(name, ref valueRange);
			    break;
		    }
	    }

	    /// <summary>
	    /// These zeros are the reset values that GetStepSize and GetSendDiscriptorList skip under
	    /// flagReset and that AddSendResetSequence writes.
	    /// </summary>
	    public void ResetGear()
	    {
		    P207_FastFadeTime.ValidWert = 0;
		    P207_DimmingCurve.ValidWert = 0;
	    }

	    /// <summary>
	    /// Counts the valid items to send; with flagReset an item still at its reset value 0 is
	    /// left out. Example: FastFadeTime valid at 0 and DimmingCurve valid at 3 give 1 with
	    /// flagReset, 2 without.
	    /// </summary>
	    public int GetStepSize(bool flagReset)
	    {
		    int result = 0;

            if (P207_FastFadeTime.Valid) { if ((!flagReset) || P207_FastFadeTime.Wert != 0) result++; }
            if (P207_DimmingCurve.Valid) { if ((!flagReset) || P207_DimmingCurve.Wert != 0) result++; }
		    return result;
	    }

	    public override DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset)
	    {
		    if (list == null)
			    list = new DataItemDiscriptorList();

            // Uses the same conditions as GetStepSize, so the count there matches the descriptors
            // appended here.
            if (P207_FastFadeTime.Valid) { if ((!flagReset) || P207_FastFadeTime.Wert != 0) list.AddItem(dataItemList.GetDataItemByName("p207_FastFadeTime")); }
            if (P207_DimmingCurve.Valid) { if ((!flagReset) || P207_DimmingCurve.Wert != 0) list.AddItem(dataItemList.GetDataItemByName("p207_DimmingCurve")); }
		    return list;
	    }

	    public override bool AddSendSequence(DaliSequenceContainer daliSequenceContainer, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
	    {

		    ControlGearConfig102 controlGearConfig102 = null;
		    controlGearConfig102 = (ControlGearConfig102)UserGetElementByXmlName("ControlGearConfig102");
		    if (controlGearConfig102 == null)
			    return false;

		    // An unset short address, or one of 255, stops the build before any command is made.
		    if (!controlGearConfig102.shortAddress.Valid || controlGearConfig102.shortAddress.Wert == 255) return false;

		    if (flagReplacePortAddress)
		    {
			    if (daliSequenceContainer.Port != replacePort) return false;
		    }
		    else
		    {
			    if (!controlGearConfig102.port.Valid || daliSequenceContainer.Port != controlGearConfig102.port.Wert) return false;
		    }

		    byte replaceNumerical;

		    // The address byte is the short address shifted left with the low bit set: address 5
		    // gives 0x0B, and 63 gives 0x7F.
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

		    // Each item becomes four commands: the item's value after 0xa3, the 0xc1 pair, then
		    // the address byte with the item's opcode added twice. The two items differ only in
		    // that opcode.
		    DaliSequence daliSequence = new DaliSequence(TypePriority.Config);
            switch (daliSequenceContainer.GetItemName())
		    {

		    case "p207_DimmingCurve":
			    daliSequence.AddTwoByteCommand(0xa3, P207_DimmingCurve.Wert, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x06, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe3, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe3, null);
			    break;

		    case "p207_FastFadeTime":
			    daliSequence.AddTwoByteCommand(0xa3, P207_FastFadeTime.Wert, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x06, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe4, null);
			    daliSequence.AddTwoByteCommand(replaceNumerical, 0xe4, null);
			    break;

		    default:
			    return false;
		    }

		    return daliSequenceContainer.Add(daliSequence);
	    }

	    public static bool AddSendResetSequence(DaliSequenceContainerPorts daliSequenceContainerPorts, uint portMask)
	    {
		    DaliSequence daliSequence;

		    // Bit n of portMask selects port n; a mask of 5 selects ports 0 and 2. Only ports
		    // below Count are visited.
		    for (byte port = 0; port < daliSequenceContainerPorts.Count; port++)
		    {
			    if ((portMask & (((uint)1) << port)) == 0)
				    continue;

			    // One sequence per port: a single 0xa3 with 0 is followed by the 0xe3 and 0xe4
			    // pairs, matching the two zeros in ResetGear.
			    daliSequence = new DaliSequence(TypePriority.Config);
			    daliSequence.AddTwoByteCommand(0xa3, 0x00, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x06, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe3, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe3, null);
			    daliSequence.AddTwoByteCommand(0xc1, 0x06, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe4, null);
			    daliSequence.AddTwoByteCommand(0xff, 0xe4, null);
			    daliSequenceContainerPorts.AddSequence(daliSequence, port);
		    }

		    return true;
	    }

	    public void Capture(ControlGear207 controlGear207)
	    {
	    }
    }
}
