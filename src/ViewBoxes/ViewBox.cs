#region using

using System;

using Common;

#endregion

namespace ViewBoxes
{

/// <summary>
///	Grundfunktion eines in einer Region darstellbares Visu-Element.
/// </summary>
public class ViewBox : ElementDataItems {
 // Klassen Infos
	static DataItemDiscriptorList dataItemList;
	public static class TypeRegionIndex { public const byte Output = 0, Input = 1; }	// region 0: placed boxes, region 1: boxes stacked in rows

 // Klassenindependente Infos
	public ValidUInt32 x;							// X-Position in Pixel
	public ValidUInt32 y;							// Y-Position in Pixel
	public ValidByte regionIndex;					// Nr. der Region, in der diese Box dargestellt werden soll
	public ValidBool manual;						// Box wird manuell in der Region geführt
	public ValidBool externVisible;					// Box ist für ExterneSichten sichtbar
	public ValidBool minimized;						// Box wird minimiert dargestellt
	

	// Elternelement
	public ViewBoxRegion PropViewBoxRegion {
		// Null when there is no parent or the parent is not a ViewBoxRegion.
		get {return UserGetElementByXmlName("ViewBoxRegion") as ViewBoxRegion;}
	}

	public int debugId;
	public static int debugCounter = 0;


	public static void InitClass()
	{
		// Descriptors are filled once per class and must exist before Init looks them up by name.
		if (dataItemList == null)
		{ // Klassen-Infos füllen
			dataItemList = new DataItemDiscriptorList();
			dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
			dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
			dataItemList.list.Add(new DataItemDiscriptor("x", 75));
			dataItemList.list.Add(new DataItemDiscriptor("y", 75));
			dataItemList.list.Add(new DataItemDiscriptor("regionIndex", 75));
			dataItemList.list.Add(new DataItemDiscriptor("manual", 75));
			dataItemList.list.Add(new DataItemDiscriptor("externVisible", 75));
			dataItemList.list.Add(new DataItemDiscriptor("minimized", 75));
		}
	}

	public void Init()
	{
		debugId = debugCounter;
		debugCounter++;
		if (dataItemList == null)
		{
			InitClass();
		}
		xmlName = "ViewBox";
		name = "ViewBox";

		guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
		dataItems.Add(guid);
		titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
		dataItems.Add(titel);
		x = new ValidUInt32(dataItemList.GetDataItemByName("x"), this);
		dataItems.Add(x);
		y = new ValidUInt32(dataItemList.GetDataItemByName("y"), this);
		dataItems.Add(y);
		regionIndex = new ValidByte(dataItemList.GetDataItemByName("regionIndex"), this);
		// Defaults are region 0 and visible to external views.
		regionIndex.ValidWert = 0;
		dataItems.Add(regionIndex);
		manual = new ValidBool(dataItemList.GetDataItemByName("manual"), this);
		dataItems.Add(manual);
		externVisible = new ValidBool(dataItemList.GetDataItemByName("externVisible"), this);
		externVisible.ValidWert = true;
		dataItems.Add(externVisible);
		minimized = new ValidBool(dataItemList.GetDataItemByName("minimized"), this);
		dataItems.Add(minimized);
	}
	
	
	public ViewBox() : base()
	{
		Init();
	}

	public ViewBox(byte regionIndex) : base()
	{
		// Init must run first so the field exists; this. is needed because the parameter has the
		// same name.
		Init();
		this.regionIndex.ValidWert = regionIndex;
	}
	
	public override string ToString()
	{
		if (Count == 0)
		{
			return "Box: Kein Element";
		}
		return "Box: " + container[0].ToString() + " (" + x.Wert + ", " + y.Wert + ")";
	}


	/// <summary>
	/// Löscht ein Element aus diesen Container. Wenn es das letzte Element war, dann zerstöre diese Box
	/// </summary>
	public override int Delete(Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
	{
		// Remove through the base first so that Count already reflects the removal; a box left
		// empty then destroys itself, and the base result is still returned.
		int ret = base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive);
		if (Count == 0)
		{
			Destroy();
		}
		return ret;
	}
	
	
	/// <summary>
	/// Kopie dieses Elementes an
	/// </summary>
	public override Element MakeClone(string parCopyExtension, Element parSystem)
	{
		// Only position and region index are copied; every other value keeps its Init default.
		return new ViewBox
		{
			x = { SetValidUInt32 = x },
			y = { SetValidUInt32 = y },
			regionIndex = { SetValidByte = regionIndex },
		};
	}

	
	public double GetRelativX()
	{	
		double ret = -1;
		ViewBoxRegion r = PropViewBoxRegion;
		if (r != null)
		{
			int max = r.GetMaxRelativPositionX();
			// Percentage of the region's maximum position, for example x = 50 with max = 200 gives
			// 25. A max of 0 gives 0 to avoid dividing by zero; no region or a negative max leaves
			// -1.
			if (max > 0) ret = Math.Round((double)x.Wert * 100 / max, 2);
			else if (max == 0) ret = 0;
		}
		return ret;
	}

	
	public double GetRelativY()
	{
		double ret = -1;
		ViewBoxRegion r = PropViewBoxRegion;
		if (r != null)
		{
			int max = r.GetMaxRelativPositionY();
			// Same rule as GetRelativX, applied to y and the region's maximum Y position.
			if (max > 0) ret = Math.Round((double)y.Wert * 100 / max, 2);
			else if (max == 0) ret = 0;
		}
		return ret;
	}
}

}
