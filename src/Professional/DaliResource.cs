/*
 * Tracks DALI resource usage per port and in total, and assigns DALI group numbers to sets of
 * ballasts that are switched together. DaliResource owns the per-port DaliResourceState entries
 * plus one trailing total entry. Each entry holds seven DaliResourceStateValue counters with a
 * used value, a maximum and an initial value, from which the available amount and an out-of-range
 * text color are derived. Group keeps a room group of units: its XML readers only collect unit
 * ids, and ReadXmlFinalize later resolves them to Unit objects. DaliGroupManagerV1 and V2 turn
 * ballast sets into per-port addresses, either individual or a DALI group, and each set with two
 * or more ballasts adds to the port's Group counter, so DaliResource.Init must run before a new
 * calculation.
 */
using System.Collections.Generic;
using Common;
using System.Drawing;
using System.Windows.Forms;


namespace Professional
{
	/// <summary>
	/// Container for the DALI bookkeeping of one configuration: scene manager, both group managers,
	/// the distinct ballast sets and the resource counters. The group managers' Calculate methods
	/// index lstRes by port number, so the per-port entries have to come first in that list.
	/// </summary>
	public class DaliResource
	{
        private DaliSceneManager sceneManager = new DaliSceneManager();
        public DaliSceneManager SceneManager
        { get { return sceneManager; } }

        /// <summary>
        /// Two group assignment schemes; Init clears both, and each writes its Group usage into
        /// lstRes when its Calculate runs.
        /// </summary>
        private DaliGroupManagerV1 groupManagerV1 = new DaliGroupManagerV1();
        private DaliGroupManagerV2 groupManagerV2 = new DaliGroupManagerV2();

        public DaliGroupManagerV1 GroupManagerV1
        { get { return groupManagerV1; } }

        public DaliGroupManagerV2 GroupManagerV2
        { get { return groupManagerV2; } }
   
        /// <summary>
        /// Distinct ballast sets, deduplicated by addUsedBallastList; each entry is named with its
        /// position at insertion time as a decimal string, which usedBallastIndexGet searches for.
        /// </summary>
        private List<Usedballasts> usedballastsList = new List<Usedballasts>();
        public List<Usedballasts> lstUsedBallasts
        { get { return usedballastsList; } }

        /// <summary>
        /// One counter state per port followed by one total state; Init treats the last element as
        /// the total, so nothing may be appended after it.
        /// </summary>
        private List<DaliResourceState> daliResourceState = new List<DaliResourceState>();
        public List<DaliResourceState> lstRes
        { get{ return daliResourceState; } }

        /// <summary>
        /// Builds Port_Amount per-port states and then the single total state. Init is called at
        /// the end because the state constructor sets only maxima and initial values. Reset inside
        /// Init gives every counter a Used value of zero, and AddValue and GetValue Available
        /// cannot unbox a missing Used value.
        /// </summary>
        public DaliResource()
        {
            //not valid
            for (int i = 0; i < Const.Port_Amount; i++)
            {
                DaliResourceState drs = new DaliResourceState(false);
                lstRes.Add(drs);
            }
            
            //valid
            DaliResourceState drsValid = new DaliResourceState(true);
            lstRes.Add(drsValid);
      
            Init();
        }

        /// <summary>
        /// Returns the stored set that isEqual matches, merging into it a true pir flag and a
        /// non-null regSettings from the argument; a false pir or a null regSettings never
        /// overwrites the stored ones. With no match, the argument itself is named after the
        /// current count and appended, so callers must keep the returned object. Example: with
        /// three sets stored, a new set is named "3" and becomes index 3.
        /// </summary>
        public Usedballasts addUsedBallastList(Usedballasts parBallastList)
        {
            Usedballasts used = null;

            for (int i = 0; i < usedballastsList.Count; i++)
            {
                // The first match wins and the search stops there.
                if (usedballastsList[i].isEqual(parBallastList))
                {
                    used = usedballastsList[i];
                    if (parBallastList.pir)
                    {
                        usedballastsList[i].pir = parBallastList.pir;
                    }
                    if (parBallastList.regSettings != null)
                    {
                        usedballastsList[i].regSettings = parBallastList.regSettings;
                    }
                    break;
                }
            }

            if (used == null)
            {
                parBallastList.SetName(usedballastsList.Count.ToString());
                usedballastsList.Add(parBallastList);
                used = parBallastList;
            }
            return used;
        }

        /// <summary>
        /// Linear search for an exact name match; returns the first matching index, or -1 when none
        /// matches, including on an empty list.
        /// </summary>
        public int usedBallastIndexGet(string parName)
        {
            int ret = -1;
            for (int i = 0; i < usedballastsList.Count; i++ )
		    {
                if (usedballastsList[i].name == parName)
                {
                    ret = i;
                    break;
                }
		    }
            return ret;
        }

        /// <summary>
        /// Maps the -1 of usedBallastIndexGet to null, so callers test for null instead of an
        /// index.
        /// </summary>
        public Usedballasts usedBallastGet(string parName)
        {
            int index;
            Usedballasts ret = null;

            index = usedBallastIndexGet(parName);
            if (index != -1)
            {
                ret = usedballastsList[index];
            }
            return ret;
        }

        /// <summary>
        /// Clears the ballast sets, both group managers and the scenes, then resets every counter.
        /// The index test passes true only for the last element, so only the total state gets
        /// maxima multiplied by Port_Amount. Used values return to zero, so usage added by a later
        /// Calculate starts from nothing.
        /// </summary>
        public void Init()
        {
            usedballastsList.Clear();
            groupManagerV1.Clear();
            groupManagerV2.Clear();
            sceneManager.Clear();
            for (int i = 0; i < lstRes.Count; i++)
            {
                lstRes[i].Reset(i == lstRes.Count-1);
            }

        }
	}

    /// <summary>
    /// One resource counter whose used, maximum and initial values are boxed objects. Arithmetic
    /// uses double when max is a boxed double and int otherwise. Max must therefore be set before
    /// any Available, Add or Sub call, and all values of one counter must share its type. A max of
    /// int.MaxValue or double.MaxValue marks the counter as unbounded.
    /// </summary>
    public class DaliResourceStateValue
    {
        private object value;
        private object max;
        private object init;

        /// <summary>
        /// colValid is shown while the counter is within range and colNotValid when
        /// DaliResourceState.isOutOfRange reports it out of range.
        /// </summary>
        private Color colValid = Color.Black;
        private Color colNotValid = Color.Red;

        /// <summary>
        /// Used is the stored count, Max the cap and Init the value restored by ClearValue and
        /// InitValue; Available is never stored, only derived as max minus used.
        /// </summary>
        public enum ValueMode
        {
            Used = 0,
            Available,
            Max,
            Init
        };

        /// <summary>
        /// Only Used mode has an effect: it restores the used value to init when init exists and
        /// has the same runtime type as max. All other modes are ignored.
        /// </summary>
        public void ClearValue(ValueMode parValueMode)
        {
            switch (parValueMode)
            {
                case ValueMode.Used:
                    if (init != null)
                    {
                        if (init.GetType() == max.GetType())
                        {
                            SetValue(init, ValueMode.Used);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Used, Max and Init store v directly. Available treats v as the amount still free and
        /// stores max minus v as the used value, so GetValue Available afterwards returns v again.
        /// For example, max 64 and v 60 store a used value of 4. For an unbounded max, the used
        /// value is set to max itself.
        /// </summary>
        public void SetValue(object v, ValueMode parValueMode)
        {
            switch (parValueMode)
            {
                case ValueMode.Used:
                    value = v;
                    break;
                case ValueMode.Max:
                    max = v;
                    break;
                case ValueMode.Init:
                    init = v;
                    break;
                case ValueMode.Available:
                    if(max.GetType() == typeof(double))
                    {
                        if ((double)max != double.MaxValue)
                        {
                            value = (double)max - (double)v;
                        }
                        else
                        {
                            value = (double)max;
                        }
                    }
                    else
                    {
                        // Any max type other than double lands here and is unboxed as int, which
                        // needs an exact boxed int.
                        if((int)max != int.MaxValue)
                        {
                            value = (int)max - (int)v;
                        }
                        else
                        {
                            value = (int)max;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Same restore as ClearValue(Used): it is skipped when init is null or its type differs
        /// from max.
        /// </summary>
        public void InitValue()
        {
            if (init != null)
            {
                if (max.GetType() == init.GetType())
                {
                    value = init;
                }
            }
        }
        /// <summary>
        /// Adds v to the used value in max's type, e.g. used 3 plus AddValue(1) gives 4. Both
        /// objects must be boxed values of that exact type. There is no clamp at max; going beyond
        /// it is reported only through isOutOfRange.
        /// </summary>
        public void AddValue(object v)
        {
            if(max.GetType() == typeof(double))
            {
                value = (double)value + (double)v;
            }
            else
            {
                value = (int)value + (int)v;
            }
        }

        /// <summary>
        /// Mirror of AddValue; the result may drop below zero, which isOutOfRange then reports.
        /// </summary>
        public void SubValue(object v)
        {
            if(max.GetType() == typeof(double))
            {
                value = (double)value - (double)v;
            }
            else
            {
                value = (int)value - (int)v;
            }
        }
        /// <summary>
        /// parValid selects which of the two colors is replaced.
        /// </summary>
        public void SetTextColor(Color parColor, bool parValid)
        {
            if (parValid)
            {
                colValid = parColor;
            }
            else
            {
                colNotValid = parColor;
            }
        }
        public Color GetTextColor(bool parValid)
        {
            if (parValid)
            {
                return colValid;
            }
            else
            {
                return colNotValid;
            }
        }

        /// <summary>
        /// Used and Max return the stored objects. Available is computed on each call, e.g. max 16
        /// and used 5 give 11, or it returns max unchanged when unbounded. Init is not handled and
        /// falls to default, so it returns null.
        /// </summary>
        public object GetValue(ValueMode parValueMode)
        {
            object ret = null;


            switch (parValueMode)
            {
                case ValueMode.Used:
                    ret = value;
                    break;
                case ValueMode.Max:
                    ret = max;
                    break;
                case ValueMode.Available:
                    if (max.GetType() == typeof(double))
                    {
                        if ((double)max != double.MaxValue)
                        {
                            ret = (double)max - (double)value;
                        }
                        else
                        {
                            ret = (double)max;
                        }
                    }
                    else
                    {
                        if ((int)max != int.MaxValue)
                        {
                            ret = (int)max - (int)value;
                        }
                        else
                        {
                            ret = (int)max;
                        }
                    }
                    break;
                default:
                    ret = null;
                    break;
            }
            return ret;
        }
       
    }

    /// <summary>
    /// Seven counters, one per ValueType, stored at the enum's integer value. listSize must equal
    /// the number of ValueType members for that indexing to hold. A per-port state uses the field
    /// caps as maxima, and a total state multiplies them by Port_Amount.
    /// </summary>
    public class DaliResourceState
    {
        private List<DaliResourceStateValue> stateValueList = new List<DaliResourceStateValue>();
        /// <summary>
        /// Matches the seven ValueType members, Lamp through PirInFunction.
        /// </summary>
        private int listSize = 7;

        /// <summary>
        /// Per-port caps. Current is a double and the rest are ints; these types fix which
        /// arithmetic each counter uses.
        /// </summary>
        private int maxBallasts = 64;
        private int maxCouplers = 64;
        private double maxCurrent = 200.0;
        private int maxScenes = 16;
        private int maxPirInFunctions = 64;
        private int maxLightSensorInRegulation = 8;

        public enum ValueType
        {
            Lamp = 0,
            Coupler,
            Group,
            Scene,
            Current,
            LightSensorInRegulation,
            PirInFunction
        };

        /// <summary>
        /// Creates the seven counters and sets Init and Max for each; Used stays unset until Reset
        /// or ClearValue runs. Group gets int.MaxValue as max, so it is unbounded and shown as "∞"
        /// whether or not parIsTotal is set. Current uses 0.0 and a double product, so all its
        /// values are doubles.
        /// </summary>
        public DaliResourceState(bool parIsTotal)
        {
            int i;
            int resFactor;
            for (i = 0; i < listSize; i++)
            {
                DaliResourceStateValue drsv = new DaliResourceStateValue();
                stateValueList.Add(drsv);
            }

            resFactor = 1;
            if(parIsTotal)
            {
                resFactor = Const.Port_Amount;
            }
            SetValue(0, ValueType.Lamp, DaliResourceStateValue.ValueMode.Init);
            SetValue(resFactor * maxBallasts, ValueType.Lamp, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.Coupler, DaliResourceStateValue.ValueMode.Init);
            SetValue(resFactor * maxCouplers, ValueType.Coupler, DaliResourceStateValue.ValueMode.Max);

            // 0.0 rather than 0, so the Init value has the same type as the double max and
            // ClearValue and InitValue accept it.
            SetValue(0.0, ValueType.Current, DaliResourceStateValue.ValueMode.Init);
            SetValue(resFactor * maxCurrent, ValueType.Current, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.Group, DaliResourceStateValue.ValueMode.Init);
            SetValue(int.MaxValue, ValueType.Group, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.Scene, DaliResourceStateValue.ValueMode.Init);
            SetValue(resFactor * maxScenes, ValueType.Scene, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.LightSensorInRegulation, DaliResourceStateValue.ValueMode.Init);
            SetValue(resFactor * maxLightSensorInRegulation, ValueType.LightSensorInRegulation, DaliResourceStateValue.ValueMode.Max);
            // A light-sensor count over its limit shows orange instead of the default red.
            SetTextColor(Color.Orange, ValueType.LightSensorInRegulation, false);
            
            SetValue(0, ValueType.PirInFunction, DaliResourceStateValue.ValueMode.Init);
            SetValue(resFactor * maxPirInFunctions, ValueType.PirInFunction, DaliResourceStateValue.ValueMode.Max);
        }

        /// <summary>
        /// Sets Used to zero and Max to the per-port or total cap for every counter, leaving Init
        /// as the constructor set it. DaliResource.Init passes true only for the last list element.
        /// </summary>
        public void Reset(bool parIsTotal)
        {
            int resFactor;

            resFactor = 1;
            if(parIsTotal)
            {
                resFactor = Const.Port_Amount;
            }

            SetValue(0, ValueType.Lamp, DaliResourceStateValue.ValueMode.Used);
            SetValue(resFactor * maxBallasts, ValueType.Lamp, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.Coupler, DaliResourceStateValue.ValueMode.Used);
            SetValue(resFactor * maxCouplers, ValueType.Coupler, DaliResourceStateValue.ValueMode.Max);

            // 0.0 keeps the used value a double, because AddValue on Current unboxes it as double.
            SetValue(0.0, ValueType.Current, DaliResourceStateValue.ValueMode.Used);
            SetValue(resFactor * maxCurrent, ValueType.Current, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.Group, DaliResourceStateValue.ValueMode.Used);
            SetValue(int.MaxValue, ValueType.Group, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.Scene, DaliResourceStateValue.ValueMode.Used);
            SetValue(resFactor * maxScenes, ValueType.Scene, DaliResourceStateValue.ValueMode.Max);

            SetValue(0, ValueType.LightSensorInRegulation, DaliResourceStateValue.ValueMode.Used);
            SetValue(resFactor * maxLightSensorInRegulation, ValueType.LightSensorInRegulation, DaliResourceStateValue.ValueMode.Max);
            SetTextColor(Color.Orange, ValueType.LightSensorInRegulation, false);
            
            SetValue(0, ValueType.PirInFunction, DaliResourceStateValue.ValueMode.Used);
            SetValue(resFactor * maxPirInFunctions, ValueType.PirInFunction, DaliResourceStateValue.ValueMode.Max);
        }
        
        public object GetValue(ValueType parValueType, DaliResourceStateValue.ValueMode parValueMode)
        {
            return stateValueList[(int)parValueType].GetValue(parValueMode);
        }

        /// <summary>
        /// Formats a value for display. It shows "∞" when an Available or Max value equals its
        /// type's MaxValue, as for unbounded counters such as Group. Used values always print as
        /// numbers. The value must not be null, which excludes Init mode and counters whose Used
        /// was never set.
        /// </summary>
        public string GetValueString(ValueType parValueType, DaliResourceStateValue.ValueMode parValueMode)
        {
            object v = stateValueList[(int)parValueType].GetValue(parValueMode);
            string ret = string.Empty;

            //test on infinity
            ret  = v.ToString();
            switch (parValueMode)
            {
                case DaliResourceStateValue.ValueMode.Available:
                case DaliResourceStateValue.ValueMode.Max:
                    if (v is int)
                    {
                        if ((int)v == int.MaxValue)
                        {
                            ret = "∞";
                        }
                    }
                    else if (v is double)
                    {
                        if ((double)v == double.MaxValue)
                        {
                            ret = "∞";
                        }
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        public void ClearValue(ValueType parValueType, DaliResourceStateValue.ValueMode parValueMode)
        {
            stateValueList[(int)parValueType].ClearValue(parValueMode);
        }
        public void SetValue(object o, ValueType parValueType, DaliResourceStateValue.ValueMode parValueMode)
        {
            stateValueList[(int)parValueType].SetValue(o, parValueMode);
        }

        /// <summary>
        /// Returns the out-of-range color when isOutOfRange is true for this counter and mode,
        /// otherwise the valid color. Max and Init modes are never out of range, so they always get
        /// the valid color.
        /// </summary>
        public Color GetTextColor(ValueType parValueType, DaliResourceStateValue.ValueMode parValueMode)
        {
            Color ret;

            if(isOutOfRange(parValueType, parValueMode))
            {
                ret = stateValueList[(int)parValueType].GetTextColor(false);
            }
            else
            {
                ret = stateValueList[(int)parValueType].GetTextColor(true);
            }
            return ret;
        }

        /// <summary>
        /// Only Used and Available are checked. A value is out of range when negative or above max,
        /// unless max is the unbounded MaxValue. Example: Lamp used 70 with max 64 is out of range,
        /// and so is its Available of -6, while used 64 is in range. The value's runtime type picks
        /// the comparison, and max is cast to that same type.
        /// </summary>
        public bool isOutOfRange(ValueType parValueType, DaliResourceStateValue.ValueMode parValueMode)
        {
            bool ret = false;

            if ((parValueMode == DaliResourceStateValue.ValueMode.Available) || (parValueMode == DaliResourceStateValue.ValueMode.Used))
            {
                object value = GetValue(parValueType, parValueMode);
                object maxValue = GetValue(parValueType, DaliResourceStateValue.ValueMode.Max);
                if (value is double)
                {
                    double dVal = (double)value;
                    double dMax = (double)maxValue;
                    if (dMax != double.MaxValue)
                    {
                        if ((dVal < 0.0) || (dVal > dMax))
                        {
                            ret = true;
                        }
                    }
                }
                else if (value is int)
                {
                    int iVal = (int)value;
                    int iMax = (int)maxValue;
                    if (iMax != int.MaxValue)
                    {
                        if ((iVal < 0.0) || (iVal > iMax))
                        {
                            ret = true;
                        }
                    }
                }

            }
            return ret;
        }

        public void AddValue(object o, ValueType parValueType)
        {
            stateValueList[(int)parValueType].AddValue(o);
        }

        public void SubValue(object o, ValueType parValueType)
        {
            stateValueList[(int)parValueType].SubValue(o);
        }
        public void SetTextColor(Color parColor, ValueType parValueType, bool parValid)
        {
            stateValueList[(int)parValueType].SetTextColor(parColor, parValid);
        }
    }

    /// <summary>
    /// Room group of units with power-on and system-failure levels (both 254 by default), a flag, a
    /// master switch, an offset and a position. Units are held twice: ballastIds as read from XML,
    /// and ballasts as resolved Unit objects. The readers fill only ballastIds; ReadXmlFinalize
    /// turns them into ballasts once the configuration's rooms and units exist.
    /// </summary>
    public class Group
    {
        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Replaced by the XML Id attribute when one is read; otherwise it keeps the value set in
        /// the constructor.
        /// </summary>
        public string id = string.Empty;

        /// <summary>
        /// room is resolved from roomId by ReadXmlFinalize. WriteXml_Professional_v1 writes
        /// room.id, not roomId.
        /// </summary>
        public Room room;
        public string roomId = string.Empty;

        /// <summary>
        /// -1 stays when no X or Y attribute has been read.
        /// </summary>
        public int posX = -1;
        public int posY = -1;

        private int powerOnLevel = 254;
        public int PowerOnLevel
        {
            get { return powerOnLevel; }
            set { powerOnLevel = value; }
        }
        private int systemFailureLevel = 254;
        public int SystemFailureLevel
        {
            get { return systemFailureLevel; }
            set { systemFailureLevel = value; }
        }
        /// <summary>
        /// Stored in Professional v1 XML as its integer value in the Flag attribute.
        /// </summary>
        public Modes flag = Modes.DisplayOpen;

        public bool master = false;
        public double offset = 0.0;
        private List<Unit> ballasts = new List<Unit>();
        public List<Unit> Ballasts
        {
            get { return ballasts;}
        }
        private List<string> ballastIds = new List<string>();
        public List<string> BallastIds
        {
            get { return ballastIds; }
        }

        /// <summary>
        /// Requests an id from Global.data.CreateUniqueId under the group class id; reading XML may
        /// later replace it.
        /// </summary>
        public Group()
        {
            Global.data.CreateUniqueId(ref id, Common.Const.CLASS_ID_group);
        }

        /// <summary>
        /// Empties only the resolved ballasts; ballastIds is kept, so a later ReadXmlFinalize
        /// rebuilds the same members.
        /// </summary>
        public void Clear()
        {
            ballasts.Clear();
        }

        /// <summary>
        /// Linear search using ==; returns -1 when the unit is absent, which AddBallast uses to
        /// block duplicates.
        /// </summary>
        public int BallastIndexGet(Unit parUnit)
        {
            int ret = -1;
            for (int i = 0; i < ballasts.Count; i++)
            {
                if (ballasts[i] == parUnit)
                {
                    ret = i;
                    break;
                }
            }
            return ret;
        }

        public bool BallastInGroup(Unit parUnit)
        {
            return BallastIndexGet(parUnit) != -1;
        }

        /// <summary>
        /// Ignores null and units already present. With sort true, the unit goes before the first
        /// member whose Name compares greater under string.Compare, so a sorted list stays sorted.
        /// For example, with members A and C, adding B inserts at index 1. If no member is greater,
        /// or sort is false, the unit is appended.
        /// </summary>
        public void AddBallast(Unit parUnit, bool sort)
        {
            int index;
            bool added = false;

            if (parUnit != null)
            {
                index = BallastIndexGet(parUnit);
                if (index == -1)
                {
                    if (sort)
                    {
                        // insert alfa
                        for (index = 0; index < ballasts.Count; index++)
                        {
                            if (string.Compare(parUnit.Name, ballasts[index].Name) < 0)
                            {
                                Ballasts.Insert(index, parUnit);
                                added = true;
                                break;
                            }
                        }
                    }
                    if (!added)
                    {
                        ballasts.Add(parUnit);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the room first with RoomGetById and then with RoomGet. Each ballast entry is
        /// tried with UnitGetById and then UnitGet, so entries taken from a Name attribute by
        /// ReadXml_Professional_v1 can still resolve. Entries that match nothing are dropped
        /// without error, and units already present are not added again. Must run after the
        /// configuration holds all rooms and units.
        /// </summary>
        public void ReadXmlFinalize(Configuration parConfig)
        {
            Unit unit = null;

            room = parConfig.RoomGetById(roomId);
            if(room == null)
            {
                room = parConfig.RoomGet(roomId);
            }
            foreach (string unitId in ballastIds)
            {
                unit = parConfig.UnitGetById(unitId);
                if(unit == null)
                {
                    unit = parConfig.UnitGet(unitId);
                }
                if (unit != null)
                {
                    if(!ballasts.Contains(unit))
                    {
                        ballasts.Add(unit);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a Flexcon group: the Id and Name attributes, then Device elements whose IdRef is
        /// appended to ballastIds, until the closing Group element or the end of input. No room
        /// attribute is read, so roomId is set to the Flexcon default room. A Units element clears
        /// the resolved ballasts but not ballastIds.
        /// </summary>
        public void ReadXml_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            bool done = false;
            string unitId = string.Empty;
            reader.ReadAttrString("Id", ref id, id);
            reader.ReadAttrString("Name", ref name, name);
           
            // set default room
            roomId = Const.Flexcon_DefaultRoom_Id;

            // A self-closing element has no end tag, so reading on would consume the following
            // siblings.
            done = reader.IsEmptyElement;
            while (!done)
            {
                done = !reader.Read();

                if (!done)
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element: // The node is an element.
                            {
                                switch (reader.Name)
                                {
                                    case "Units":
                                        ballasts.Clear();
                                        break;
                                    case "Device":
                                        unitId = string.Empty;
                                        reader.ReadAttrString("IdRef", ref unitId, unitId);
                                        // A missing IdRef adds an empty id, which ReadXmlFinalize
                                        // drops unless some unit matches it.
                                        ballastIds.Add(unitId);
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            }

                        case System.Xml.XmlNodeType.EndElement:
                            {
                                if (reader.Name == "Group")
                                {
                                    done = true;
                                }
                                break;
                            }

                        default:
                            {
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the group with one Device per resolved ballast, using each unit's id; entries in
        /// ballastIds that never resolved are not written. The Devices sit directly inside Group,
        /// which ReadXml_Flexcon accepts because it matches Device elements at any depth.
        /// </summary>
        public void WriteXml_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            writer.WriteStartElement("Group");
            writer.WriteAttributeString("Id", id);
            writer.WriteAttributeString("Name", name);
            for (int i = 0; i < ballasts.Count; i++)
            {
                writer.WriteStartElement("Device");
                writer.WriteAttributeString("IdRef", ballasts[i].id);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
 
        /// <summary>
        /// Reads Professional v1 attributes of the current element, then its Unit elements, until
        /// the closing RoomGroup element. A failing Flag read is swallowed and the previous flag
        /// kept. Master and Offset stay unchanged when they don't parse. Offset is parsed with
        /// en-us culture, so a dot decimal separator reads the same on any machine. A Unit without
        /// an Id falls back to its Name.
        /// </summary>
        public void ReadXml_Professional_v1(XmlTextReaderEx reader)
        {
            int unitFlag = (int)flag;
            string unitId = string.Empty;
            bool done = false;
            reader.ReadAttrString("Id", ref id, id);
            reader.ReadAttrString("Name", ref name, name);
            // Cleared first, so a missing Room attribute leaves it empty instead of holding an
            // earlier value.
            roomId = string.Empty;
            reader.ReadAttrString("Room", ref roomId, roomId);
            try
            {
                reader.ReadAttrInt("Flag", ref unitFlag, unitFlag);
                flag = (Modes)unitFlag;
            }
            catch
            {
            }

            string masterStr = string.Empty;
            string offsetStr = string.Empty;
            bool masterVal;
            double offsetVal;
            reader.ReadAttrString("Master", ref masterStr, masterStr);
            if (bool.TryParse(masterStr, out masterVal))
            {
                master = masterVal;
            }
            reader.ReadAttrString("Offset", ref offsetStr, offsetStr);
            if (double.TryParse(offsetStr, System.Globalization.NumberStyles.Float, new System.Globalization.CultureInfo("en-us"), out offsetVal))
            {
                offset = offsetVal;
            }

            posX = reader.ReadAttrInt("X", posX);
            posY = reader.ReadAttrInt("Y", posY);
            done = reader.IsEmptyElement;
            while (!done)
            {
                done = !reader.Read();

                if (!done)
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element: // The node is an element.
                            {
                                switch (reader.Name)
                                {
                                    case "Units":
                                        ballasts.Clear();
                                        break;
                                    case "Unit":
                                        unitId = string.Empty;
                                        reader.ReadAttrString("Id", ref unitId, unitId);
                                        if (unitId.Length == 0)
                                        {
                                            reader.ReadAttrString("Name", ref unitId, unitId);
                                        }
                                        ballastIds.Add(unitId);
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            }

                        case System.Xml.XmlNodeType.EndElement:
                            {
                                if (reader.Name == "RoomGroup")
                                {
                                    done = true;
                                }
                                break;
                            }

                        default:
                            {
                                break;
                            }
                    }
                }
            }
        }


        /// <summary>
        /// Writes attributes onto an element the caller has already opened, followed by a Units
        /// element with one Unit per resolved ballast. The caller closes the outer element, which
        /// ReadXml_Professional_v1 expects to be RoomGroup. Offset uses "G" with en-us to match the
        /// reader's culture, and a null ballast entry writes empty Id and Name.
        /// </summary>
        public void WriteXml_Professional_v1(XmlTextWriterEx writer)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-us");

            writer.WriteAttributeString("Id", id);
            writer.WriteAttributeString("Name", name);
            // Writes the resolved room's id; if ReadXmlFinalize found no room, the attribute is
            // empty.
            writer.WriteAttributeString("Room", room != null ? room.id : "");
            writer.WriteAttributeString("Flag", ((int)flag).ToString());
            writer.WriteAttributeString("Master", master.ToString());
            writer.WriteAttributeString("Offset", offset.ToString("G", ci));
            writer.WriteAttributeString("X", posX.ToString());
            writer.WriteAttributeString("Y", posY.ToString());
            writer.WriteStartElement("Units");
            for (int i = 0; i < ballasts.Count; i++)
            {
                writer.WriteStartElement("Unit");
                writer.WriteAttributeString("Id", ballasts[i] != null ? ballasts[i].Id : "");
                writer.WriteAttributeString("Name", ballasts[i] != null ? ballasts[i].Name : "");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

        }
        }
    /// <summary>
    /// One port's share of a ballast set: its mask and member count, plus the addressing that
    /// Calculate computes. That addressing is an assigned DALI group number, or Const.ValueInvalid,
    /// together with matching bralatix and DALI address lists.
    /// </summary>
    public class UsedGroupInfo
    {
        /// <summary>
        /// Compared by UsedGroup.ContainsGroup and combined with OR by AddBallasts.
        /// </summary>
        public ulong usedBallastsMask;
        public int usedBallastsCnt;

        public int daliGroupNumber = Const.ValueInvalid;

        public List<int> bralatixAdr = new List<int>();
        public List<int> daliAdr = new List<int>();

        public void Clear()
        {
            usedBallastsMask = 0x00;
            usedBallastsCnt = 0;
            daliGroupNumber = Const.ValueInvalid;
            bralatixAdr.Clear();
            daliAdr.Clear();
        }
    }
    /// <summary>
    /// A ballast set split by port, with one UsedGroupInfo for each of the Port_Amount ports. It
    /// also keeps a reference to the source set, whose ballast lists Calculate reads.
    /// </summary>
    public class UsedGroup
    {
        private List<UsedGroupInfo> usedBallastsInfoList = new List<UsedGroupInfo>();
        public List<UsedGroupInfo> UsedBallastsInfoList
        {
            get { return usedBallastsInfoList; }
        }
        private Usedballasts ub;
        public Usedballasts Ub
        {
            get { return ub; }
        }

        public UsedGroup()
        {
            for (int i = 0; i < Const.Port_Amount; i++)
            {
                usedBallastsInfoList.Add(new UsedGroupInfo());
            }
        }

        /// <summary>
        /// Sums member counts only on ports with two or more ballasts, because Calculate addresses
        /// a single ballast individually instead of grouping it. Example: counts 1, 3 and 2 on
        /// three ports give 5. AddGroup uses this total to order groups.
        /// </summary>
        public int GetBallastsInGroup()
        {
            int i;
            int ret = 0;
            for (i = 0; i < Const.Port_Amount; i++)
            {
                if (UsedBallastsInfoList[i].usedBallastsCnt > 1)
                {
                    ret += UsedBallastsInfoList[i].usedBallastsCnt;
                }
            }

            return ret;
        }
        /// <summary>
        /// True only if every port's mask equals the given set's mask for that port; the first
        /// difference ends the check.
        /// </summary>
        public bool ContainsGroup(Usedballasts parUsedBallasts)
        {
            bool ret = false;

            ret = true;
            for (int i = 0; i < Const.Port_Amount; i++)
            {
                if (UsedBallastsInfoList[i].usedBallastsMask != parUsedBallasts.GetUsedBallastsMask(i))
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }
        /// <summary>
        /// ORs the masks in but overwrites each count with the new set's list size and replaces ub.
        /// On a fresh UsedGroup, as created in AddGroup, masks and counts therefore describe the
        /// same set.
        /// </summary>
        public void AddBallasts(Usedballasts parUsedBallasts)
        {
            for (int i = 0; i < Const.Port_Amount; i++)
            {
                UsedBallastsInfoList[i].usedBallastsMask |= parUsedBallasts.GetUsedBallastsMask(i);
                UsedBallastsInfoList[i].usedBallastsCnt = parUsedBallasts.GetUsedBallastsList(i).Count;
            }
            ub = parUsedBallasts;
        }

        /// <summary>
        /// Resets every port's info and drops the set reference.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < Const.Port_Amount; i++)
            {
                UsedBallastsInfoList[i].Clear();
            }
            ub = null;
        }
    }

    /// <summary>
    /// Keeps one UsedGroup per distinct ballast set, sorted by GetBallastsInGroup in descending
    /// order. Calculate therefore hands the limited DALI group numbers to the largest sets first.
    /// Sets that get no free number fall back to individual addresses.
    /// </summary>
    public class DaliGroupManagerV1
    {
        public List<UsedGroup> usedBallastsGroupList = new List<UsedGroup>();

        public void Clear()
        {
            usedBallastsGroupList.Clear();
        }

        /// <summary>
        /// Walks the groups in list order, keeping a separate next group number per port that
        /// starts at Const.Group_Min. No member on a port gets no address, and one member gets its
        /// individual address. With two or more members, the port's Group usage rises by one, and
        /// the set takes the next group number while it stays within Const.Group_Max; otherwise
        /// each member is addressed individually. Usage is added, not set, so the resource states
        /// should be reset first.
        /// </summary>
        public void Calculate(Configuration parConfig)
        {
            int i, j;

            int[] daliGroupNumber = new int[Const.Port_Amount];
            int bralatixPort;

            for (i = 0; i < Const.Port_Amount; i++)
            {
                daliGroupNumber[i] = Const.Group_Min;
            }
            foreach (UsedGroup ug in usedBallastsGroupList)
            {
                for (i = 0; i < Const.Port_Amount; i++)
                {
                    // The port number, masked and shifted into its field of the bralatix address,
                    // is OR-ed below with a unit or group number masked by Bralatix_Adr_Mask.
                    bralatixPort = (i & Const.Port_Mask) << Const.Bralatix_Port_Shift;
                    switch (ug.UsedBallastsInfoList[i].usedBallastsCnt)
                    {
                        case 0:
                            ug.UsedBallastsInfoList[i].daliGroupNumber = Const.ValueInvalid;
                            ug.UsedBallastsInfoList[i].bralatixAdr.Clear();
                            ug.UsedBallastsInfoList[i].daliAdr.Clear();
                            break;
                        case 1:
                            ug.UsedBallastsInfoList[i].daliGroupNumber = Const.ValueInvalid;
                            ug.UsedBallastsInfoList[i].bralatixAdr.Clear();
                            ug.UsedBallastsInfoList[i].daliAdr.Clear();
                            if (ug.Ub != null)
                            {
                                foreach (Unit u in ug.Ub.GetUsedBallastsList(i))
                                {
                                    j = u.Address & Const.Bralatix_Adr_Mask;
                                    j |= bralatixPort;
                                    ug.UsedBallastsInfoList[i].bralatixAdr.Add(j);

                                    // DALI short-address byte: the address shifted left one with
                                    // the low bit set, e.g. address 5 gives 0x0B.
                                    ug.UsedBallastsInfoList[i].daliAdr.Add(u.Address << 1 | 0x01);
                                }
                            }
                            break;
                        default:
                            // Counted before the Group_Max check, so a set that falls back to
                            // individual addresses still adds to Group usage. Only the per-port
                            // entry lstRes[i] is updated, not the total.
                            parConfig.DaliRes.lstRes[i].AddValue(1, DaliResourceState.ValueType.Group);
                            if (daliGroupNumber[i] <= Const.Group_Max)
                            {
                                ug.UsedBallastsInfoList[i].daliGroupNumber = daliGroupNumber[i];
                                j = daliGroupNumber[i] & Const.Bralatix_Adr_Mask;
                                j |= bralatixPort;
                                j |= Const.Bralatix_Group;
                                // Unlike the 0 and 1 cases, this branch appends to bralatixAdr and
                                // daliAdr without clearing them first.
                                ug.UsedBallastsInfoList[i].bralatixAdr.Add(j);

                                // DALI group-address byte: 0x80 marks a group address and the low
                                // bit is set, e.g. group 3 gives 0x87.
                                ug.UsedBallastsInfoList[i].daliAdr.Add((daliGroupNumber[i] << 1) | 0x81);
                                if (ug.Ub != null)
                                {
                                    foreach (Unit u in ug.Ub.GetUsedBallastsList(i))
                                    {
                                        // Sets this group's bit in each member's group mask, e.g.
                                        // group 2 sets the bit of value 4.
                                        u.group |= (1 << daliGroupNumber[i]);
                                    }
                                }
                                // Advances only this port's counter; other ports keep their own
                                // numbering.
                                daliGroupNumber[i]++;
                            }
                            else
                            {
                                if (ug.Ub != null)
                                {
                                    foreach (Unit u in ug.Ub.GetUsedBallastsList(i))
                                    {
                                        j = u.Address & Const.Bralatix_Adr_Mask;
                                        j |= bralatixPort;
                                        ug.UsedBallastsInfoList[i].bralatixAdr.Add(j);
                                        ug.UsedBallastsInfoList[i].daliAdr.Add((u.Address << 1) | 0x01);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }
       
        /// <summary>
        /// Returns the existing UsedGroup whose masks match on every port, or creates one and
        /// inserts it after every group whose GetBallastsInGroup is at least its own. This keeps
        /// the list in non-increasing order, with ties in arrival order. Example: with existing
        /// totals 5, 3 and 3, a new total of 3 goes to index 3, and a new total of 4 to index 1.
        /// </summary>
        public UsedGroup AddGroup(Usedballasts parUsedBallasts)
        {
            UsedGroup ug = null;
            int i;
            int index = 0;
            int groupCount = 0;

            foreach (UsedGroup usedGroup in usedBallastsGroupList)
            {
                if (usedGroup.ContainsGroup(parUsedBallasts))
                {
                    ug = usedGroup;
                    break;
                }
            }
            if (ug == null)
            {
                ug = new UsedGroup();
                ug.AddBallasts(parUsedBallasts);

                // optimize
                index = 0;
                groupCount = ug.GetBallastsInGroup();
                for (i = 0; i < usedBallastsGroupList.Count; i++)
                {
                    if (usedBallastsGroupList[i].GetBallastsInGroup() < groupCount)
                    {
                        break;
                    }
                    index++;
                }
                usedBallastsGroupList.Insert(index, ug);
            }
            return ug;
        }
    }
    /// <summary>
    /// Collects, for each action mapping, the units of its room groups, and lets Ballasts2Group
    /// record them and split them into per-port ballast sets. Calculate then assigns addresses by
    /// the same rules as V1, reading BallastGroupsByPort instead of a UsedGroup list. AddGroups
    /// must run before Calculate.
    /// </summary>
    public class DaliGroupManagerV2
    {
        public Ballasts2Group b2g = new Ballasts2Group();
        public void Clear()
        {
            b2g.Clear();
        }
        /// <summary>
        /// Rebuilds from scratch. For each action mapping, it passes on the units from all of its
        /// groups that are in the Enabled, Failure or InvalidFirmwareVersion state. Unresolved
        /// groups (grp null) and units in any other state are skipped. Split runs once, after every
        /// mapping has been added.
        /// </summary>
        public void AddGroups(Configuration parConfig)
        {
            List<Unit> lst = new List<Unit>();

            b2g.Clear();
            foreach (ActionMapping am in parConfig.AmList)
            {
                // The same list is reused, and clearing it here gives each AddUsage call only the
                // current mapping's units.
                lst.Clear();
                foreach (UnitInRoomGroup uirg in am.Groups)
                {
                    if (uirg.grp != null)
                    {
                        foreach (Unit u in uirg.grp.Ballasts)
                        {
                            switch (u.GetState())
                            {
                                case Unit.unitState.Enabled:
                                case Unit.unitState.Failure:
                                case Unit.unitState.InvalidFirmwareVersion:
                                    lst.Add(u);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                b2g.AddUsage(am, lst);
            }
            b2g.Split();
        }

        /// <summary>
        /// Applies V1's rules to each ballast set that b2g holds per port, in stored order, with a
        /// separate group counter per port. No ballasts gives no address and one gives an
        /// individual address. Two or more take the port's next group number up to Const.Group_Max,
        /// falling back to individual addresses after that. Every multi-ballast set adds one to the
        /// port's Group usage. The result is passed to b2g.Dump at the end.
        /// </summary>
        public void Calculate(Configuration parConfig)
        {
            int i, j;

            int[] daliGroupNumber = new int[Const.Port_Amount];
            int bralatixPort;


            for (i = 0; i < Const.Port_Amount; i++)
            {
                daliGroupNumber[i] = Const.Group_Min;
            }

           
            for (i = (byte)Const.Port_A; i < Const.Port_Amount; i++)
            {
                foreach(BallastUsageData bud in b2g.BallastGroupsByPort[i])
                {
                    bralatixPort = (i & Const.Port_Mask) << Const.Bralatix_Port_Shift;
                    switch (bud.NrOfBallasts())
                    {
                        case 0:
                            bud.daliGroupNumber = Const.ValueInvalid;
                            bud.bralatixAdr.Clear();
                            bud.daliAdr.Clear();
                            break;
                        case 1:
                            bud.daliGroupNumber = Const.ValueInvalid;
                            bud.bralatixAdr.Clear();
                            bud.daliAdr.Clear();
                            foreach (Unit u in bud.usedBallastsList)
                            {
                                j = u.Address & Const.Bralatix_Adr_Mask;
                                j |= bralatixPort;
                                bud.bralatixAdr.Add(j);

                                bud.daliAdr.Add(u.Address << 1 | 0x01);
                            }
                            break;
                        default:
                            // Counted even when the set then falls back to individual addresses,
                            // and only for the per-port entry.
                            parConfig.DaliRes.lstRes[i].AddValue(1, DaliResourceState.ValueType.Group);
                            if (daliGroupNumber[i] <= Const.Group_Max)
                            {
                                bud.daliGroupNumber = daliGroupNumber[i];
                                j = daliGroupNumber[i] & Const.Bralatix_Adr_Mask;
                                j |= bralatixPort;
                                j |= Const.Bralatix_Group;
                                // As in V1, this appends without first clearing the set's address
                                // lists.
                                bud.bralatixAdr.Add(j);

                                bud.daliAdr.Add((daliGroupNumber[i] << 1) | 0x81);
                                foreach (Unit u in bud.usedBallastsList)
                                {
                                    u.group |= (1 << daliGroupNumber[i]);
                                }
                                daliGroupNumber[i]++;
                            }
                            else
                            {
                                foreach (Unit u in bud.usedBallastsList)
                                {
                                    j = u.Address & Const.Bralatix_Adr_Mask;
                                    j |= bralatixPort;
                                    bud.bralatixAdr.Add(j);
                                    bud.daliAdr.Add((u.Address << 1) | 0x01);
                                }
                            }
                            break;
                    }
                }
            }
            b2g.Dump(parConfig);
        }

        /// <summary>
        /// Both lookups delegate to b2g and give meaningful results only after AddGroups has filled
        /// it.
        /// </summary>
        public BallastUsage GetUsage(ActionMapping parActionMapping)
        {
            return b2g.GetUsage(parActionMapping);
        }
        public UsageSplittedActionMapping  GetUsageSplitted(ActionMapping parActionMapping)
        {
            return b2g.GetUsageSplitted(parActionMapping);
        }

       
    }
}
