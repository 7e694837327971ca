/*
 * Keeps the project's unit list together with project-wide fade times, power-on and failure levels
 * and a gateway display mode, and moves them to and from two XML layouts. Units added through Add
 * or AddCoupler go in by name order, while ReadXml_Flexcon appends them in document order.
 * WriteXml_Flexcon filters the units, groups couplers that share GTIN and serial, lets a
 * caller-supplied Expander change each group, and then writes ballasts and coupler groups under
 * one Port element per port, plus a port -1 element when needed. The v1 methods carry the settings
 * as attributes and each unit as a Unit child.
 */
using System;
using System.Collections.Generic;

namespace Professional
{
	/// <summary>
	/// Description of UnitContainer.
	/// </summary>
	public class UnitContainer
	{
        public int FadeOutTimePir
        {
            get { return fadeOutTimePir; }
            set { fadeOutTimePir = value; }
        }

        public int FadeInTime
        {
            get { return fadeInTime; }
            set { fadeInTime = value; }
        }

        public int FadeOutTime
        {
            get { return fadeOutTime; }
            set { fadeOutTime = value; }
        }

        public int FadeRate
        {
            get { return fadeRate; }
            set { fadeRate = value; }
        }

        public int PowerOnLevel
        {
            get { return powerOnLevel; }
            set { powerOnLevel = value; }
        }

        public int SystemFailureLevel
        {
            get { return systemFailureLevel; }
            set { systemFailureLevel = value; }
        }

        public int EBusGatewayDisplayMode
        {
            get { return eBusGatewayDisplayMode; }
            set { eBusGatewayDisplayMode = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that uses Units.Add bypasses the
        /// name-ordered insertion done by Add and AddCoupler.
        /// </summary>
        public List<Unit> Units
        {
			get { return lst; }
		}

		/// <summary>
		/// Empties the unit list and restores the four fade values to their initial defaults;
		/// powerOnLevel, systemFailureLevel and eBusGatewayDisplayMode keep their current values.
		/// </summary>
		public void Clear()
		{
			lst.Clear();
			fadeOutTimePir = 11;
			fadeInTime = 1;
			fadeOutTime = 1;
			fadeRate = 7;
		}

		/// <summary>
		/// Backing list behind Units; it stays name-ordered only as long as every entry goes
		/// through Add2UnitList with sorting on.
		/// </summary>
		private List<Unit> lst = new List<Unit>();
        private int fadeOutTimePir = 11;
        private int fadeInTime = 1;
        private int fadeOutTime = 1;
        private int fadeRate = 7;
        /// <summary>
        /// Both levels start at 254 and are not touched by Clear, so after construction only their
        /// setters or ReadXml_Professional_v1 change them.
        /// </summary>
        private int powerOnLevel = 254;
        private int systemFailureLevel = 254;
        private int eBusGatewayDisplayMode = Common.Const.EBusGatewayDisplayModeLed;

        public UnitContainer()
		{
			Clear();
		}

		/// <summary>
		/// WriteXml_Flexcon hands each coupler group's list to this delegate before ids are
		/// assigned and before writing, so entries it adds or removes change what gets written.
		/// </summary>
		public delegate void Expander(List<Unit> ul);

		/// <summary>
		/// Removes every non-null unit flagged removeIfVirtual through the given configuration
		/// rather than from this list directly; with a null parCfg nothing is removed.
		/// </summary>
		public void Cleanup(Configuration parCfg)
		{
			// removing virtual couplers/system variables
			List<Unit> list = new List<Unit>();
			// Candidates are gathered first so that Units is not being enumerated while
			// parCfg.UnitRemove runs; a List enumerator throws if its list changes underneath it.
			foreach (Unit u in Units)
			{
				if (u != null && u.removeIfVirtual)
				{
					list.Add(u);
				}
			}
			
			if (parCfg != null)
			{
				foreach (Unit u in list)
				{
					parCfg.UnitRemove(u);
				}
			}
		}

		/// <summary>
		/// adds an entry to the list, sorted by name
		/// </summary>
		public void Add(Unit db)
		{
			// Among equal names the new unit lands after the existing ones, since insertion
			// happens only before a strictly greater name.
			Add2UnitList(db, true);
		}
		
		public void ResetData()
		{			
			foreach (Unit u in Units)
			{
				u.assigned = false;
			}
		}

		/// <summary>
		/// counts the units matching the given type or type category
		/// </summary>
		public int GetCount(DataType parType)
		{
			int counter = 0;
			
			for (int i = 0; i < Units.Count; i++)
			{
				// Category values test a predicate, so GetCount(DataType.Couplers) counts every
				// unit whose IsCoupler() is true whatever its exact type; any other value counts
				// exact type matches only.
				switch (parType)
				{
					case DataType.Ballasts:
						if (Units[i].IsBallast())
						{
							counter++;
						}
						break;

					case DataType.Couplers:
						if (Units[i].IsCoupler())
						{
							counter++;
						}
						break;
						
					case DataType.Timers:
						if (Units[i].IsTimer())
						{
							counter++;
						}
						break;

					case DataType.LanInputs:
						if (Units[i].IsLanInput())
						{
							counter++;
						}
						break;

					case DataType.LanOutputs:
						if (Units[i].IsLanOutput())
						{
							counter++;
						}
						break;
						
					case DataType.KnxDevices:
						if (Units[i].IsKnxDevice())
						{
							counter++;
						}
						break;

					case DataType.Others:
						if (Units[i].IsOther())
						{
							counter++;
						}
						break;
						
					default:
						if (Units[i].type == parType)
						{
							counter++;
						}
						break;
				}
			}
			
			return counter;
		}
		
		/// <summary>
		/// With parBallast true only ballasts are reset; with false every unit that is not a
		/// ballast is reset, couplers, timers and others alike.
		/// </summary>
		public void ResetAssigned(bool parBallast)
		{			
			foreach (Unit u in Units)
			{				
				if (u.IsBallast() == parBallast)
				{
					u.assigned = false;
				}
			}
		}

		/// <summary>
		/// Builds a unit from the given values, inserts it in name order and returns that same
		/// instance, so the caller can keep configuring a unit that is already in the list.
		/// </summary>
		public Unit AddCoupler(string parName, int address, int port, DataType unitType)
		{
			Unit db = new Unit();
			db.Name = parName;
			db.Address = address;
			db.Port = port;
			db.type = unitType;
			Add2UnitList(db, true);
			
			return db;
		}
		
		/// <summary>
		/// Inserts u before the first entry whose Name compares greater, otherwise appends; with
		/// sort false it always appends. Example: names [A, C], adding B: B is not less than A but
		/// is less than C, so B goes in at index 1, giving [A, B, C]. The result is ordered only if
		/// the list already was.
		/// </summary>
		private void Add2UnitList(Unit u, bool sort)
		{
			int j;
			bool itemAdded = false;
			
			if (sort)
			{
				for (j = 0; j < lst.Count; j++)
				{
					if (String.Compare(u.Name, lst[j].Name) < 0)
					{
						lst.Insert(j, u);
						itemAdded = true;
						break;
					}
				}
			}
			
			if (!itemAdded)
			{
				lst.Add(u);
			}
		}

        /// <summary>
        /// Called with the reader on a Port element: its PortNumber attribute, 0 if missing,
        /// becomes the Port of every unit read below it. Nodes are read until the closing Port tag
        /// or the end of input, and units are appended in document order without name sorting.
        /// </summary>
        public void ReadXml_Flexcon(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType)
        {
            // reading of ballasts and elements of couplers
            bool endReached = false;
            Unit leadUnit = null;
            int port = 0;

            port = reader.ReadAttrInt("PortNumber", port);

            endReached = reader.IsEmptyElement;
            while (endReached == false)
            {
                endReached = !reader.Read();
                if (endReached == false)
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case "Ballast": // Flexcon Ballast
                                    Unit balDt = new Unit();
                                    balDt.ReadXmlBallast_Flexcon(reader, parConfigType);
                                    balDt.Port = port;
                                    Units.Add(balDt);
                                    break;
                                    
                                // The CouplerDevice header is held in leadUnit but never added to
                                // the list; it only supplies shared header data to the Coupler
                                // elements that follow.
                                case "CouplerDevice": // Flexcon Coupler
                                    leadUnit = new Unit();
                                    leadUnit.ReadXmlCouplerHeader_Flexcon(reader, parConfigType);
                                    leadUnit.Port = port;
                                    break;
                                    
                                case "Coupler": // Flexcon Element of Coupler
                                    Unit couDt = new Unit();                                 
                                    couDt.ReadXmlCoupler_Flexcon(reader, parConfigType);
                                    // Takes the header from the most recent CouplerDevice;
                                    // leadUnit is still null if no CouplerDevice came before this
                                    // element.
                                    couDt.SetXmlCouplerHeader_Flexcon(leadUnit);
                                    couDt.Port = port;
                                    Units.Add(couDt);
                                    break;
                                    
                                default:
                                    break;
                            }
                            break;
                            
                        case System.Xml.XmlNodeType.EndElement:
                            if (reader.Name == "Port")
                            {
                                endReached = true;
                            }
                            break;
                            
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a Devices element holding one Port element per port from 0 up to
        /// Common.Const.Port_Amount minus one. A null filter lets every unit through, and units
        /// that are neither couplers nor ballasts are not written.
        /// </summary>
        public void WriteXml_Flexcon(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType, DaliCommunication.DaliUnit_Base daliUnit, Configuration.Filter filter, Expander expander)
        {
            int iPort = 0;
            int sort;
            string txt = string.Empty;
            bool portMinus1Written = false;

            writer.WriteStartElement("Devices");

            // group coupler elements to register file XML node hierarchy:
            // coupler [- couElemHead] - couElems - couElemEnd -]
            // get handles and sort
            Dictionary<string, List<Unit>> couplerDevices = new Dictionary<string, List<Unit>>();
            List<Unit> ballasts = new List<Unit>();
            foreach (Unit u in Units)
            {
                // A unit that throws before it has been added to a group or to ballasts is left
                // out of the output, and the loop goes on with the next unit.
                try
                {
                    if ((filter != null && filter(u)) || filter == null)
                    {
                        if (u.IsCoupler() == true)
                        {
                            // Example: GTIN 123 and serial 45 give the key "123-45"; every coupler
                            // unit with that pair ends up in one list, in Units order.
                            txt = u.GTIN + "-" + u.serial;
                            if (couplerDevices.ContainsKey(txt) == false)
                            {
                                couplerDevices.Add(txt, new List<Unit>());
                            }
                            couplerDevices[txt].Add(u);
                        }
                        else if (u.IsBallast() == true)
                        {
                            ballasts.Add(u);
                        }
                    }
                }
                catch
                {
                }
            }

            // expand
            if (expander != null)
            {
                // coupler            
                foreach (KeyValuePair<string, List<Unit>> kp in couplerDevices)
                {
                    expander(kp.Value);
                }
            }

            // the first entry of each coupler group gets a unique id if it has none
            foreach (KeyValuePair<string, List<Unit>> kp in couplerDevices)
            {
                for (sort = 0; sort < kp.Value.Count; sort++)
                {
                    if (sort == 0)
                    {
                        if (kp.Value[sort].idHW.Length == 0)
                        {
                            Global.data.CreateUniqueId(ref kp.Value[sort].idHW, Common.Const.CLASS_ID_coupler);
                        }
                        else
                        {
                            if (kp.Value[sort].idHW.Length == 0 || kp.Value[sort].idHW != kp.Value[0].idHW)
                            {
                                kp.Value[sort].idHW = kp.Value[0].idHW;
                            }
                        }
                    }
                }
            }


            // store couplers and ballasts port wise
            portMinus1Written = false;
            // Each port gets a Port element even when nothing is on it; the writers report units
            // on port -1, which match none of these port numbers.
            for (iPort = 0; iPort < Common.Const.Port_Amount; iPort++)
            {
                writer.WriteStartElement("Port");
                writer.WriteAttributeString("PortNumber", iPort.ToString());
                portMinus1Written |= WriteXmlBallast_Flexcon(writer, parConfigType, iPort, ballasts, daliUnit);
                portMinus1Written |= WriteXmlCoupler_Flexcon(writer, parConfigType, iPort, couplerDevices, daliUnit);              
                
                writer.WriteEndElement();
            }
            // Port -1 is written after all numbered ports and only when a unit on -1 was reported;
            // its ballasts and the groups whose first entry has Port -1 go there. A ballast, or a
            // group's first entry, whose Port matches none of the written port numbers is not
            // written.
            if (portMinus1Written == true)
            {
                // port -1: units not bound to a single port
                writer.WriteStartElement("Port");
                writer.WriteAttributeString("PortNumber", "-1");
                WriteXmlBallast_Flexcon(writer, parConfigType, -1, ballasts, daliUnit);
                WriteXmlCoupler_Flexcon(writer, parConfigType, -1, couplerDevices, daliUnit);  
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        
        /// <summary>
        /// Writes the ballasts on parPort; the return value is true if any ballast in the list has
        /// Port -1, independent of parPort, so the call for port 0 already reports them.
        /// </summary>
        private bool WriteXmlBallast_Flexcon(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType, int parPort, List<Unit> ballasts, DaliCommunication.DaliUnit_Base daliUnit)
        {
            bool result = false;

            foreach (Unit u in ballasts)
            {
                if (u.Port == parPort && u.IsBallast() == true)
                {
                    u.WriteXmlBallast_Flexcon(writer, parConfigType, daliUnit);
                }
                            
                if (u.Port == -1)
                {
                    result = true;
                }                
            }

            return result;            
        }

        /// <summary>
        /// A group is written under the port of its first entry, with all its entries inside, even
        /// those whose own Port differs. Returns true if a group written in this pass contains
        /// an entry with Port -1, or if any group's first entry has Port -1.
        /// </summary>
        private bool WriteXmlCoupler_Flexcon(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType, int parPort, Dictionary<string, List<Unit>> parCouplers, DaliCommunication.DaliUnit_Base daliUnit)
        {
            bool result = false;

            foreach (KeyValuePair<string, List<Unit>> kp in parCouplers)
            {
                if (kp.Value.Count > 0 && kp.Value[0].Port == -1)
                {
                    result = true;
                }

                if (kp.Value.Count > 0 && kp.Value[0].Port == parPort)
                {
                    // write coupler header
                    writer.WriteStartElement("CouplerDevice");
                    // The first entry supplies the CouplerDevice attributes; ReadXml_Flexcon later
                    // reads them into its leadUnit and applies them to each Coupler element
                    // inside.
                    kp.Value[0].WriteXmlCouplerHeader_Flexcon(writer, parConfigType);
                    
                    // write coupler elements
                    foreach (Unit u in kp.Value)
                    {
                        // Every group entry is written here, the first one included, so the
                        // leading unit appears both as header and as a Coupler element.
                        u.WriteXmlCoupler_Flexcon(writer, parConfigType, daliUnit);
                        if (u.Port == -1)
                        {
                            result = true;
                        }
                    }

                    writer.WriteEndElement();
                }
            }

            return result;
        }
        
		/// <summary>
		/// Each attribute's current value is passed as its default. The FadeTime attribute feeds
		/// fadeInTime.
		/// </summary>
		public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader)
		{
			fadeInTime = reader.ReadAttrInt("FadeTime", fadeInTime);
            fadeOutTime = reader.ReadAttrInt("FadeOutTime", fadeOutTime);
            fadeRate = reader.ReadAttrInt("FadeRate", fadeRate);

            systemFailureLevel = reader.ReadAttrInt("LevelFailure", systemFailureLevel);
            powerOnLevel = reader.ReadAttrInt("LevelPowerOn", powerOnLevel);

            fadeOutTimePir = reader.ReadAttrInt("FadeOutTimePir", fadeOutTimePir);

            eBusGatewayDisplayMode = reader.ReadAttrInt("eBusDaliGatewayDisplayMode", eBusGatewayDisplayMode);
        }

        /// <summary>
        /// Writes the settings as attributes on the element the caller has opened, under the names
        /// ReadXml_Professional_v1 reads, and then one Unit child per unit in list order; the
        /// attributes come first because they belong to the open element.
        /// </summary>
        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer, Configuration.ConfigType parConfigType)
        {
            int i = 0;

            writer.WriteAttributeString("FadeTime", fadeInTime.ToString());
            writer.WriteAttributeString("FadeOutTime", fadeOutTime.ToString());
            writer.WriteAttributeString("FadeRate", fadeRate.ToString());
            writer.WriteAttributeString("FadeOutTimePir", fadeOutTimePir.ToString());
            writer.WriteAttributeString("LevelFailure", systemFailureLevel.ToString());
            writer.WriteAttributeString("LevelPowerOn", powerOnLevel.ToString());
            writer.WriteAttributeString("eBusDaliGatewayDisplayMode", eBusGatewayDisplayMode.ToString());

            for (i = 0; i < Units.Count; i++)
            {
                writer.WriteStartElement("Unit");
                Units[i].WriteXml_Professional_v1(writer, parConfigType);
                writer.WriteEndElement();
            }
        }
	}
}
