/*
 * Holds a daylight simulation: an ordered list of points in a day. Each point gives colour
 * temperature, level, an optional scene, and a time that is either an absolute minute of the day
 * or an offset from sunrise or sundown. AppDaylightSimulationItem stores one point and can render
 * its time as display text, as a packed 16-bit parameter, or as a key for ordering.
 * AppDaylightSimulation owns the list; it sorts and reorders it, copies and compares whole
 * simulations, and saves or loads them as XML attributes suffixed with a simulation index and an
 * item index. Scene references are stored as GUIDs and resolved to DeviceTitel objects only when
 * UpdateScene is called with the scene table.
 */
using Common;
using DaliCommunication;
using System;
using System.Collections.Generic;
using System.Text;

namespace DaliApplication
{
    /// <summary>
    /// AppDaylightSimulationItem definiert ein einzelne Element einer Simulation.
    /// Durch ein mode Parameter kann z.B. die Zeit absolute- oder relativ angegeben werden.
    /// </summary>
    public class AppDaylightSimulationItem
    {
        /// <summary>
        /// Zeit in Minuten seit 0:00 Uhr.
        /// </summary>
        public uint time;

        /// <summary>
        /// Veätzung der eingegebene Zeit (üblicherwie Sonnenaufgang oder Sonnenuntergang).
        /// </summary>
        public int offsetTime;

        /// <summary>
        /// true: eingegebene Zeit kann höchstens die Astrozeit haben.
        /// </summary>
        public bool limit;

        /// <summary>
        /// String zum Beschreiben, wie die Zeit generiert wird.
        /// "absoluteTime", "sunrise", "sundown"
        /// </summary>
        public string mode = "absoluteTime";

        /// <summary>
        /// Kind of point: "level" by default, and also when ReadAttributeXml finds it missing or
        /// empty. It is saved, compared and shown in ToString, but both time encoders ignore it.
        /// </summary>
        public string type = "level";

        /// <summary>
        /// Farhtemperatur in Kelvin.
        /// </summary>
        public double colourTemp;

        /// <summary>
        /// LED-Helligkeit in Prozent (0 = aus, 0.1 0.2), 100 % voll.
        /// </summary>
        public double level = 100d;

        /// <summary>
        /// DeviceTitel resolved from sceneGuid. It is not written to XML, so after loading it stays
        /// null until AppDaylightSimulation.UpdateScene sets it from the scene table.
        /// </summary>
        public DeviceTitel scene;
        /// <summary>
        /// Scene identity that is saved and compared; UpdateScene clears it when the scene table no
        /// longer holds that GUID.
        /// </summary>
        public string sceneGuid;
        /// <summary>
        /// No constructor here sets it, the copy constructor does not carry it, and it is neither
        /// compared nor saved.
        /// </summary>
        public string label;

     
        /// <summary>Initialisierung der Klasse.</summary>
		/// <param name="parTime">Zeit in Minuten</param>
		/// <param name="parColourTemp">Farhtemperatur in Kelvin</param>
		/// <param name="parLevel">LED-Heligkeit in Prozent (0 - 100)</param>
        public AppDaylightSimulationItem(uint parTime, double parColourTemp, double parLevel)
        {
            // mode keeps its default "absoluteTime", so this builds an absolute-time point with
            // limit false, offsetTime 0 and type "level".
            this.time = parTime;
            this.colourTemp = parColourTemp;
            this.level = parLevel;
        }

        /// <summary>Initialisierung der Klasse.</summary>
        /// <param name="parMode">"absoluteTime", "sunrise", "sundown"</param>
        /// <param name="parLimit">true: absolute Zeit darf astronomische Zeit nicht überschreiben</param>
        /// <param name="parTime">Zeit in Minuten</param>
        /// <param name="parOffsetTime">Zeit in Minuten, wenn parMode "sunrise", "sundown"</param>
        /// <param name="parColourTemp">Farhtemperatur in Kelvin</param>
        /// <param name="parLevel">LED-Heligkeit in Prozent (0 - 100)</param>
        public AppDaylightSimulationItem(string parMode, bool parLimit, uint parTime, int parOffsetTime, double parColourTemp, double parLevel)
        {
            this.mode = parMode;
            this.limit = parLimit;
            this.time = parTime;
            this.offsetTime = parOffsetTime;
            this.colourTemp = parColourTemp;
            this.level = parLevel;
        }

        /// <summary>Initialisierung der Klasse.</summary>
        /// <param name="parMode">"absoluteTime", "sunrise", "sundown"</param>
        /// <param name="parLimit">true: absolute Zeit darf astronomische Zeit nicht überschreiben</param>
        /// <param name="parTime">Zeit in Minuten</param>
        /// <param name="parOffsetTime">Zeit in Minuten, wenn parMode "sunrise", "sundown"</param>
        /// <param name="parColourTemp">Farhtemperatur in Kelvin</param>
        /// <param name="parLevel">LED-Heligkeit in Prozent (0 - 100)</param>
        public AppDaylightSimulationItem(string parMode, bool parLimit, uint parTime, int parOffsetTime, string parType,
                                         double parColourTemp, double parLevel, DeviceTitel parScene, string parSceneGuid)
        {
            // Unlike the six-parameter constructor, this one also takes the type and the scene
            // with its GUID.
            this.mode = parMode;
            this.limit = parLimit;
            this.time = parTime;
            this.offsetTime = parOffsetTime;
            this.type = parType;
            this.colourTemp = parColourTemp;
            this.level = parLevel;
            this.scene = parScene;
            this.sceneGuid = parSceneGuid;
        }

        /// <summary>Copy-Konstruktor der Klasse.</summary>
        /// <param name="parItem">zu kopierendes Objekt.</param>
        public AppDaylightSimulationItem(AppDaylightSimulationItem parItem)
        {
            // Copies every field except label, which stays null in the copy.
            this.mode = parItem.mode;
            this.limit = parItem.limit;
            this.time = parItem.time;
            this.offsetTime = parItem.offsetTime;
            this.type = parItem.type;
            this.colourTemp = parItem.colourTemp;
            this.level = parItem.level;
            this.scene = parItem.scene;
            this.sceneGuid = parItem.sceneGuid;
        }

        /// <summary>Initialisierung der Klasse.</summary>
		/// <param name="parTime">Zeit als Zeichenkette; "8:0", "13:25"</param>
		/// <param name="parColourTemp">Farhtemperatur in Kelvin</param>
		public AppDaylightSimulationItem(string parTime, double parColourTemp)
        {
            // level is not set by this constructor and keeps its default of 100.
            StringUtil.TimeStringToNumberMinutes(parTime, ref this.time);
            this.colourTemp = parColourTemp;
        }


        /// <summary>Initialisierung der Klasse.</summary>
		/// <param name="parTime">Zeit als Zeichenkette; "8:0", "13:25"</param>
		/// <param name="parColourTemp">Farhtemperatur in Kelvin</param>
		/// <param name="parLevel">LED-Heligkeit in Prozent (0 - 100)</param>
		public AppDaylightSimulationItem(string parTime, double parColourTemp, double parLevel)
        {
            StringUtil.TimeStringToNumberMinutes(parTime, ref this.time);
            this.colourTemp = parColourTemp;
            this.level = parLevel;
        }

        /// <summary>
        /// Zeit in einem String umwandeln.
        /// </summary>
        /// <param name="parIndex">Parameterindex der Simulation (max. 100).</param>
        public string GetTimerParameterString(int parIndex, AppDaylightSimulation parDaylightSimulation)
        {
            // Builds display text for the point at parIndex of parDaylightSimulation. An absolute
            // time is wrapped in parentheses plus a trailing space only when limit is set and
            // IfLimitPossible finds an astronomical neighbour. Sunrise and sundown show the word,
            // followed by the offset when it is not zero. An unknown mode yields an empty string.
            StringBuilder strBuilder = new StringBuilder();
            switch (this.mode)
            {
                case "absoluteTime":
                    if ((parDaylightSimulation.IfLimitPossible(parIndex)) && (this.limit))
                    {
                        strBuilder.Append("(");
                        strBuilder.Append(StringUtil.NumberMinutesToTimeString(this.time, true));
                        strBuilder.Append(") ");
                    }
                    else
                    {
                        strBuilder.Append(StringUtil.NumberMinutesToTimeString(this.time, true));
                    }
                    break;
                case "sunrise":
                    strBuilder.Append("Sunrise");
                    if (this.offsetTime != 0)
                    {
                        strBuilder.Append(" ");
                        strBuilder.Append(StringUtil.NumberMinutesToTimeString(this.offsetTime, true));
                    }
                    break;
                case "sundown":
                    strBuilder.Append("Sundown");
                    if (this.offsetTime != 0)
                    {
                        strBuilder.Append(" ");
                        strBuilder.Append(StringUtil.NumberMinutesToTimeString(this.offsetTime, true));
                    }
                    break;
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Zeit in Minuten (1 Bit limit)(3 Bit mode) (12 Bit Int)
        /// </summary>
        public short GetTimeParameter(bool parNeighbarIsAstro)
        {
            // Packs the time into 16 bits. Bits 0 to 10 carry the minutes or the offset magnitude,
            // bits 11 to 13 the mode and sign, and bit 14 the limit. Absolute time leaves bits 11
            // to 13 clear; sunrise sets bit 13, sundown sets bits 13 and 12, and a negative offset
            // adds bit 11. Examples: absolute 480 with limit gives 480 | 0x4000 = 16864, sunrise
            // -30 gives 30 | 0x2800 = 10270, and sundown +15 gives 15 | 0x3000 = 12303. An unknown
            // mode gives 0.
            short returnValue = 0;
            switch (this.mode)
            {
                case "absoluteTime":
                    returnValue = (short)this.time;
                    // The limit bit is set only when the caller reports an astronomical neighbour;
                    // a limit flag on its own is not encoded.
                    if ((parNeighbarIsAstro) && (this.limit))
                    {
                        returnValue |= (1 << 14);
                    }
                    
                    break;

                case "sunrise":
                    if (this.offsetTime < 0)
                    {
                        returnValue =  (short)Math.Abs(this.offsetTime);
                        returnValue |= (5 << 11);
                    }
                    else
                    {
                        returnValue = (short)this.offsetTime;
                        returnValue |= (1 << 13);
                    }

                    break;

                case "sundown":
                    if (this.offsetTime < 0)
                    {
                        returnValue = (short)Math.Abs(this.offsetTime);
                        returnValue |= (7 << 11); ;
                    }
                    else
                    {
                        returnValue = (short)this.offsetTime;
                        returnValue |= (3 << 12); ;
                    }

                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Vergleicht ein anderes Objekt auf gleichen Inhalt.
        /// </summary>
        /// <param name="parItem">Vrgleichobjekt.</param>
        /// <returns>true: Werte sind gleich.</returns>
        public bool Compare(AppDaylightSimulationItem parItem)
        {
            // Equal means the same mode, limit, type, colour temperature, level and sceneGuid.
            // Absolute or unknown modes also compare time, and sunrise and sundown compare
            // offsetTime instead, so two sunrise points that differ only in time are equal. scene
            // and label are not compared, and a null argument gives false.
            if (null != parItem)
            {
                if (this.mode != parItem.mode)
                {
                    return false;
                }
                if (this.limit != parItem.limit)
                {
                    return false;
                }
                switch (this.mode)
                {
                    case "absoluteTime":
                    default:
                        if (this.time != parItem.time)
                        {
                            return false;
                        }
                        break;

                    case "sundown":
                    case "sunrise":
                        if (this.offsetTime != parItem.offsetTime)
                        {
                            return false;
                        }
                        if (this.limit != parItem.limit)
                        {
                            return false;
                        }
                        break;
                }
                if (this.type != parItem.type)
                {
                    return false;
                }
                if (this.colourTemp != parItem.colourTemp)
                {
                    return false;
                }
                if (this.level != parItem.level)
                {
                    return false;
                }
                if (this.sceneGuid != parItem.sceneGuid)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Beschreibt das Objekte Mitttels String.
        /// </summary>
        /// <returns>Bescheibung als String.</returns>
        public override string ToString()
        {
            // An absolute time is shown as raw minutes: 480 minutes, type "level", 3000 K and 100
            // % reads "480: level - 3000 K, 100 %". The doubles are formatted in the current
            // culture.
            StringBuilder stringBuilder = new StringBuilder();

            switch (this.mode)
            {
                case "absoluteTime":
                default:
                    stringBuilder.Append(this.time);
                    break;
                case "sundown":
                    stringBuilder.Append("Sundown");
                    break;
                case "sunrise":
                    stringBuilder.Append("Sunrise");
                    break;
            }
            stringBuilder.Append(": ");
            stringBuilder.Append(this.type);
            stringBuilder.Append(" - ");
            stringBuilder.Append(this.colourTemp.ToString());
            stringBuilder.Append(" K, ");
            stringBuilder.Append(this.level.ToString());
            stringBuilder.Append(" %");
            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Klasse für alle Daten einer Daylight Simulation.
    /// </summary>
    public class AppDaylightSimulation
    {
        /// <summary>
        /// Werte sind von Foxplan aus änderbar.
        /// </summary>
        public bool changeAble;

        /// <summary>
        /// None is another name for Nothing (0); WriteAttributeXml stores the numeric value.
        /// </summary>
        public enum TypeBioluxId : byte { Nothing = 0, Relax = 1, Create = 2, Natural = 3, Focus = 4, Boost = 5, None = Nothing };
        /// <summary>
        /// ReadAttributeXml restores only the values 1 to 5. SetByDaylightSimulation copies it only
        /// when all data is copied, and Compare ignores it.
        /// </summary>
        public TypeBioluxId bioluxId;
        /// <summary>
        /// Titel der Simulation.
        /// </summary>
        public string title = string.Empty;

        /// <summary>
        /// true: Datenwert der Simulation wird angewendet.
        /// </summary>
        public bool used = true;

        /// <summary>
        /// ReadAttributeXml accepts a stored item count only below this value, so at most 99 items
        /// are read back.
        /// </summary>
        public const int conMaxItemCount = 100;

        /// <summary>
        /// Genutzter Variablens-Array im losen Foxprojekt
        /// </summary>
        public string generationVariableArrayName = string.Empty;

        /// <summary>
        /// MasterEffekt im losen Foxprojekt
        /// </summary>
        public int generationMasterEffectId = -1;

        /// <summary>
        /// Elemente der Bibliothek.
        /// </summary>
        public List<AppDaylightSimulationItem> list = new List<AppDaylightSimulationItem>();

        /// <summary>
        /// Anzahl der einzelnen Simulationselemten.
        /// </summary>
        public int Count
        {
            get { return this.list.Count; }
        }

        /// <summary>
        /// Erzeugt ein neues Element in der Bibliothek.
        /// </summary>
        /// <param name="parTime">Zeit</param>
        /// <param name="parColourTemp">Farhtemperatur in Kelvin</param>
        /// <param name="parLevel">LED-Heligkeit in Prozent (0 - 100)</param>
        public void MakeNewItem(uint parTime, double parColourTemp, double parLevel)
        {
            // Appends an absolute-time point at the end without sorting; Sort places it by time
            // afterwards.
            AppDaylightSimulationItem createItem = new AppDaylightSimulationItem(parTime, parColourTemp, parLevel);
            this.list.Add(createItem);
        }


        /// <summary>
        /// Alle Einträge werde gelöscht.
        /// </summary>
        public void DeletaAllItems()
        {
            this.list.Clear();
        }

        /// <summary>
        /// Kopiert die Wete in die aktuelle Simulation.
        /// </summary>
        /// <param name="parDaylightSimulation">Source</param>
        /// <param name="parFlagAllData">true; Kopiere alle Daten, false: Nur einzelne Zeiten</param>
        public void SetByDaylightSimulation(AppDaylightSimulation parDaylightSimulation, bool parFlagAllData)
        {
            // The list is cleared even when the source is null, which leaves this simulation
            // empty. Items are rebuilt with the copy constructor, so the two lists hold separate
            // item objects. title, used and bioluxId are copied only with parFlagAllData;
            // changeAble and the generation fields are never copied.
            this.list.Clear();

            if ((parFlagAllData) && (null != parDaylightSimulation))
            {
                this.title = parDaylightSimulation.title;
                this.used = parDaylightSimulation.used;
                this.bioluxId = parDaylightSimulation.bioluxId;
            }

            if (null != parDaylightSimulation)
            {
                for (int i = 0; i < parDaylightSimulation.list.Count; i++)
                {
                    AppDaylightSimulationItem item;
                    item = new AppDaylightSimulationItem(parDaylightSimulation.list[i]);
                    this.list.Add(item);
                }
            }
        }

        /// <summary>
        /// Vergleicht ein anderes Objekt auf gleichen Inhalt.
        /// </summary>
        /// <param name="parDaylightSimulation">Vrgleichobjekt.</param>
        /// <returns>true: Werte sind gleich.</returns>
        public bool Compare(AppDaylightSimulation parDaylightSimulation)
        {
            // Only the item lists are compared, item by item in list order, so the same points in
            // a different order are unequal. title, used and bioluxId do not count, and a null
            // argument gives false.
            if (null != parDaylightSimulation)
            {
                if (this.list.Count != parDaylightSimulation.list.Count)
                {
                    return false;
                }
                for (int i = 0; i < this.list.Count; i++)
                {
                    AppDaylightSimulationItem i1 = this.list[i];
                    AppDaylightSimulationItem i2 = parDaylightSimulation.list[i];
                    if (!i1.Compare(i2))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sortiert die Werte einer Simualtion nach dem Zeitpunkt.
        /// </summary>
        public bool Sort()
        {
            // Reorders the list by CompareByTime and returns true when any item moved.
            // CompareByTime gives 0 for several mixed-mode pairs, so each pass walks an anchor
            // (oldPosition) and a probe (newPosition). Passes repeat until one makes no move.
            bool flagChanged = false;

            // Zero or one item is already in order; this check also guarantees that the first
            // comparison reads indices 0 and 1.
            if (this.list.Count <= 1)
            {
                return flagChanged;
            }

            bool flagAgain = true;

            while (flagAgain)
            {
                flagAgain = false;
                int oldPosition = 0;
                int newPosition = 1;
                do
                {
                    switch(CompareByTime(this.list[oldPosition], this.list[newPosition]))
                    {
                        //Erhöhre nach sofern nicht getauscht wurde
                        case -1:
                            oldPosition = newPosition;
                            newPosition = oldPosition + 1;
                            break;
                        // Equal under CompareByTime: the anchor stays and the probe moves on, so
                        // the next item is compared with the same anchor.
                        case 0:
                            newPosition++;
                            break;
                        // The probe belongs before the anchor, so it moves to the anchor's index,
                        // shifting the anchor and the items in between up by one, and the walk
                        // resumes after the probe's old index. Example: times 720 then 480 give 1,
                        // the list becomes 480, 720, and the next pass finds -1 and ends with
                        // true.
                        case 1:
                            AppDaylightSimulationItem swapItem = this.list[newPosition];
                            this.list.RemoveAt(newPosition);
                            this.list.Insert(oldPosition, swapItem);

                            oldPosition = newPosition;
                            newPosition = oldPosition + 1;

                            flagAgain = true;
                            flagChanged = true;
                            break;

                    }

                } while (newPosition < this.list.Count);
            }
            return flagChanged;
        }

        /// <summary>
        /// Form used by Sort; equal absolute times compare as 0.
        /// </summary>
        public static int CompareByTime(AppDaylightSimulationItem x, AppDaylightSimulationItem y)
        {
            return CompareByTime(x, y, false);
        }

        /// <summary>
        /// Vergleichsfunktion für die Sortierung.
        /// -1: x vor y
        /// 0: x und y gleich
        /// 1: x nach y
        /// </summary>
        /// <returns>x = y: 0; x >= y 1; x <= y -1</returns>
        public static int CompareByTime(AppDaylightSimulationItem x, AppDaylightSimulationItem y, bool parNotAbsolute)
        {
            // Orders absolute points by time and sunrise or sundown points by offset, and puts
            // every sunrise before every sundown. An absolute time of 720 (12:00) or later falls
            // after any sunrise, and one of 720 or earlier falls before any sundown. Other
            // absolute/astronomical pairs and any unknown mode give 0. Example: 780 against
            // sunrise gives 1, 600 against sunrise gives 0, and 600 against sundown gives -1. With
            // parNotAbsolute, equal absolute times give 1.
            switch (x.mode)
            {
                case "absoluteTime":
                    switch (y.mode)
                    {
                        case "absoluteTime":
                            if (x.time < y.time)
                            {
                                return -1;
                            }
                            else if (x.time > y.time)
                            {
                                return 1;
                            }
                            else 
                            {
                                if(parNotAbsolute)
                                {
                                    //Bei einer Astro-Zeit kommt der absolute Wert nach der asto Zeit
                                    return 1;
                                }
                            }
                            return 0;
                            break;

                        case "sunrise":
                            //0:00 bis 12:00 -> sunrise -> ab 12:00 dann im abosluten Teil
                            if(x.time >= 720)
                            {
                                return 1;
                            }
                            return 0;
                            break;
                        
                        case "sundown":
                            //12:00 bis 24:00 -> sundown -> Absolute Teil 0.00 - 12.00
                            if(x.time <= 720)
                            {
                                return -1;
                            }
                            return 0;
                            break;
                    }
                    break;

                case "sunrise":
                    switch (y.mode)
                    {
                        case "absoluteTime":
                            //0:00 bis 12:00 -> sunrise -> ab 12:00 dann im abosluten Teil
                            if (y.time >= 720)
                            {
                                return -1;
                            }
                            return 0;
                            break;

                        case "sunrise":
                            if (x.offsetTime < y.offsetTime)
                            {
                                return -1;
                            }
                            else if (x.offsetTime > y.offsetTime)
                            {
                                return 1;
                            }
                            return 0;
                            break;

                        case "sundown":
                            return -1;
                            break;
                    }
                    break;

                case "sundown":
                    switch (y.mode)
                    {
                        case "absoluteTime":
                            //12:00 bis 24:00 -> sundown -> Absolute Teil 0.00 - 12.00
                            if (y.time <= 720)
                            {
                                return 1;
                            }
                            return 0;
                            break;

                        case "sunrise":
                            return 1;
                            break;

                        case "sundown":
                            if (x.offsetTime < y.offsetTime)
                            {
                                return -1;
                            }
                            else if (x.offsetTime > y.offsetTime)
                            {
                                return 1;
                            }
                            return 0;
                            break;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Position im Array erhöhen.
        /// </summary>
        /// <param name="parIndex">Index im Array.</param>
        public bool PositionUp(int parIndex)
        {

            bool flagChanged = false;

            // Swaps the item at parIndex with its predecessor; any index outside 1 to Count-1
            // changes nothing and returns false.
            if ((parIndex > 0) && (parIndex < this.list.Count))
            {
                AppDaylightSimulationItem item = this.list[parIndex];
                this.list.RemoveAt(parIndex);
                this.list.Insert(parIndex -1, item);
                flagChanged = true;
            }

            return flagChanged;
        }

        /// <summary>
        /// Position im Array vermindern.
        /// </summary>
        /// <param name="parIndex">Index im Array.</param>
        public bool PositionDown(int parIndex)
        {
            bool flagChanged = false;

            // For parIndex from 0 to Count-2, moves the successor in front of the item at
            // parIndex, swapping the two; the last index or a list shorter than two returns false.
            if ((parIndex < this.list.Count - 1) && (this.list.Count >=2))
            {
                AppDaylightSimulationItem parItem = this.list[parIndex + 1];
                this.list.RemoveAt(parIndex + 1);
                this.list.Insert(parIndex, parItem);
                flagChanged = true;
            }

            return flagChanged;
        }

        /// <summary>
        /// Schreibt die Daten auf den Xml-Schreiber.
        /// </summary>
        /// <param name="parWriter">Xml-Schreiber.</param>
        /// <param name="parIndex">Index der Simulation (0 - 99)</param>
        public int WriteAttributeXml(XmlWriter parWriter, int parIndex)
        {
            // Writes the simulation as attributes suffixed with parIndex, and item attributes
            // suffixed with parIndex and the item index j, then returns how many were written.
            // DUsed, DBioluxId and DTitle are always written. Each item adds six attributes, plus
            // DOT for sunrise or sundown and DS when it has a sceneGuid. Example: a used
            // simulation with two absolute items and no scenes returns 3 + 1 + 2 × 6 = 16.
            int count = 0;
            string name = "DUsed_" + parIndex.ToString();
            if (this.used)
            {
                parWriter.Xml.WriteAttributeString(name, "1");
            }
            else
            {
                parWriter.Xml.WriteAttributeString(name, "0");
            }
            count++;
            name = "DBioluxId_" + parIndex.ToString();
            byte bId = (byte)this.bioluxId;
            parWriter.Xml.WriteAttributeString(name, bId.ToString());
            count++;
            name = "DTitle_" + parIndex.ToString();
            parWriter.Xml.WriteAttributeString(name, this.title);
            count++;

            // An unused simulation writes no item count and no items; ReadAttributeXml then finds
            // no DItemCount and keeps whatever list it already holds.
            if (this.used)
            {
                parWriter.Xml.WriteAttributeString("DItemCount_" + parIndex.ToString(), this.list.Count.ToString());
                count++;
                for (int j = 0; j < this.list.Count; j++)
                {
                    name = "DM_" + parIndex.ToString() + "_" + j.ToString();
                    parWriter.Xml.WriteAttributeString(name, this.list[j].mode);
                    // Absolute points write no DOT; the reader reads it with a default of 0.
                    if (this.list[j].mode != "absoluteTime")
                    {
                        name = "DOT_" + parIndex.ToString() + "_" + j.ToString();
                        parWriter.Xml.WriteAttributeString(name, this.list[j].offsetTime.ToString());
                        count++;
                    }
                    name = "DTime_" + parIndex.ToString() + "_" + j.ToString();
                    parWriter.Xml.WriteAttributeString(name, this.list[j].time.ToString());

                    name = "DLI_" + parIndex.ToString() + "_" + j.ToString();
                    parWriter.Xml.WriteAttrBool(name, this.list[j].limit);

                    name = "TY_" + parIndex.ToString() + "_" + j.ToString();
                    parWriter.Xml.WriteAttributeString(name, this.list[j].type);

                    name = "DK_" + parIndex.ToString() + "_" + j.ToString();
                    parWriter.Xml.WriteAttributeString(name, this.list[j].colourTemp.ToString());

                    name = "DL_" + parIndex.ToString() + "_" + j.ToString();
                    parWriter.Xml.WriteAttributeString(name, this.list[j].level.ToString());

                    if (this.list[j].sceneGuid != null)
                    {
                        name = "DS_" + parIndex.ToString() + "_" + j.ToString();
                        parWriter.Xml.WriteAttributeString(name, this.list[j].sceneGuid);
                        count++;
                    }
                    count += 6;
                }
            }
            return count;
        }

        /// <summary>
        /// Liest Werte vom Xml-Leser.
        /// </summary>
        /// <param name="reader">Xml-Leser.</param>
        /// <param name="parIndex">Index der Simulation (0 - 99)</param>
        public void ReadAttributeXml(XmlReader reader, int parIndex)
        {
            string str;
            // Reads what WriteAttributeXml wrote for parIndex. DUsed defaults to 1, and only 0
            // makes the simulation unused. usedValue is then reused for DBioluxId: 1 to 5 set the
            // enum, and any other value leaves bioluxId as it was.
            int usedValue = 1;
            int count = 0;
            str = "DUsed_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(str, ref usedValue, 1);
            if (usedValue == 0)
            {
                this.used = false;
            }
            else
            {
                this.used = true;
            }

            str = "DBioluxId_" + parIndex.ToString();
            reader.Xml.ReadAttrInt(str, ref usedValue, 0);
            switch(usedValue)
            {
                case 1: this.bioluxId = AppDaylightSimulation.TypeBioluxId.Relax; break;
                case 2: this.bioluxId = AppDaylightSimulation.TypeBioluxId.Create; break;
                case 3: this.bioluxId = AppDaylightSimulation.TypeBioluxId.Natural; break;
                case 4: this.bioluxId = AppDaylightSimulation.TypeBioluxId.Focus; break;
                case 5: this.bioluxId = AppDaylightSimulation.TypeBioluxId.Boost; break;
            }

            str = "DTitle_" + parIndex.ToString();
            reader.Xml.ReadAttrString(str, ref this.title);

            // The list is replaced only when DItemCount is present and lies from 0 to 99;
            // otherwise the current list is kept.
            if (reader.Xml.ReadAttrIntX("DItemCount_" + parIndex.ToString(), ref count))
            {
                if ((count >= 0) && (count < AppDaylightSimulation.conMaxItemCount))
                {
                    this.list.Clear();

                    for (int j = 0; j < count; j++)
                    {
                        string modeValue = string.Empty;
                        string typeValue = "level";
                        bool limitValue = false;
                        int timeValue = 0;
                        int offsetTimeValue = 0;
                        double colourTempValue = 0;
                        double levelValue = 0;
                        string sceneGuidValue = null;

                        // An item is read only if DTime is present, and added only if DK is
                        // present too, so the loaded list can be shorter than the stored count. A
                        // missing DL gives level 100, and a missing or empty TY gives "level".
                        // scene stays null until UpdateScene runs.
                        str = "DTime_" + parIndex.ToString() + "_" + j.ToString();
                        if (reader.Xml.ReadAttrIntX(str, ref timeValue))
                        {
                            str = "DM_" + parIndex.ToString() + "_" + j.ToString();
                            reader.Xml.ReadAttrString(str, ref modeValue);

                            str = "DLI_" + parIndex.ToString() + "_" + j.ToString();
                            limitValue = reader.Xml.ReadAttrBool(str, false);

                            str = "DOT_" + parIndex.ToString() + "_" + j.ToString();
                            offsetTimeValue = reader.Xml.ReadAttrInt(str, 0);

                            str = "TY_" + parIndex.ToString() + "_" + j.ToString();
                            reader.Xml.ReadAttrString(str, ref typeValue);
                            if (string.IsNullOrEmpty(typeValue))
                            {
                                typeValue = "level";
                            }

                            str = "DS_" + parIndex.ToString() + "_" + j.ToString();
                            reader.Xml.ReadAttrString(str, ref sceneGuidValue);

                            str = "DK_" + parIndex.ToString() + "_" + j.ToString();
                            if (reader.Xml.ReadAttrDoubleX(str, ref colourTempValue))
                            {
                                str = "DL_" + parIndex.ToString() + "_" + j.ToString();
                                if (reader.Xml.ReadAttrDoubleX(str, ref levelValue))
                                {
                                    AppDaylightSimulationItem item;
                                    item = new AppDaylightSimulationItem(modeValue, limitValue, (uint)timeValue, offsetTimeValue,
                                                                         typeValue, colourTempValue, levelValue, 
                                                                         null, sceneGuidValue);
                                    this.list.Add(item);
                                }
                                else
                                {
                                    AppDaylightSimulationItem item;
                                    item = new AppDaylightSimulationItem(modeValue, limitValue, (uint)timeValue, offsetTimeValue,
                                                                         typeValue, colourTempValue, 100,
                                                                         null, sceneGuidValue);
                                    this.list.Add(item);
                                }
                            }                           
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Darf ein Zeitintervall auf die Limits der astronomischen Zeit beschränkt werden?
        /// </summary>
        public bool IfLimitPossible(int parPosition)
        {
            // True when the item before or after parPosition has a mode other than absoluteTime;
            // at either end only the existing neighbour is checked. Example: for sunrise, 480,
            // 1080 it is true at index 1 and false at index 2.
            bool flagPossible = false;

            if (parPosition > 0)
            {
                if (this.list[parPosition - 1].mode != "absoluteTime")
                {
                    flagPossible = true;
                }
            }
            if (parPosition < (this.list.Count - 1))
            {
                if (this.list[parPosition + 1].mode != "absoluteTime")
                {
                    flagPossible = true;
                }
            }
            return flagPossible;
        }

        /// <summary>
        /// Vorgabewerte erstellen.
        /// </summary>
        public void MakePreselectLeData()
        {
            // Appends three absolute points without clearing existing items: 480 (8:00) at 3000 K,
            // 720 (12:00) at 6000 K and 1080 (18:00) at 3000 K, all at 100 %.
            this.MakeNewItem((8 * 60), 3000d, 100d);
            this.MakeNewItem((12 * 60), 6000d, 100d);
            this.MakeNewItem((18 * 60), 3000d, 100d);
        }

        /// <summary>
        /// Prüfen, ob eine Szene in der Simulation verwendet wird.
        /// </summary>
        /// <param name="parSzeneDeviceTitel">Zu prüfender Titel.</param>
        public bool IsSceneUsed(DeviceTitel parSzeneDeviceTitel)
        {
            // Matches against the resolved scene field, not sceneGuid, so an item whose scene
            // UpdateScene has not set does not match a real scene. A null argument matches any
            // item without a resolved scene.
            for (int i = 0; i < this.list.Count; i++)
            {
                if(this.list[i].scene == parSzeneDeviceTitel)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Szenenreferenzen entsprechend der Szenentabelle aktualisieren.
        /// </summary>
        /// <param name="parDeviceTitelContainer">Szenentabelle.</param>
        public bool UpdateScene(DeviceTitelContainer parDeviceTitelContainer)
        {
            // Resolves each sceneGuid through the scene table. A found DeviceTitel is stored in
            // scene, an unknown GUID clears both scene and sceneGuid, and items without a GUID get
            // a null scene. The result is true when at least one GUID was resolved, whether or not
            // scene actually changed; clearing unknown GUIDs alone returns false. A null table
            // changes nothing and returns false.
            bool flagChanged = false;

            if (null != parDeviceTitelContainer)
            {
                for (int i = 0; i < this.list.Count; i++)
                {
                    if (this.list[i].sceneGuid != null)
                    {
                        DeviceTitel deviceTitel = parDeviceTitelContainer.GetElementByGuid(this.list[i].sceneGuid) as DeviceTitel;

                        if (null != deviceTitel)
                        {
                            this.list[i].scene = deviceTitel;
                            flagChanged = true;
                        }
                        else
                        {
                            this.list[i].scene = null;
                            this.list[i].sceneGuid = null;
                        }
                    }
                    else
                    {
                        this.list[i].scene = null;
                    }
                }
            }
            return flagChanged;
        }

        /// <summary>
        /// Wandelt die Werte in eine Zeichenkette um.
        /// </summary>
        /// <returns>Wert-Zeichenkette</returns>
        public override string ToString()
        {
            // Gives the title followed by " used" or " not used"; an empty title yields just that
            // suffix.
            if (this.used)
            {
                return this.title + " used";
            }
            else
            {
                return this.title + " not used";
            }
        }

		public void GenerateInit()
        {
            // Resets both generation fields to their declared initial values, an empty name and
            // -1.
            this.generationVariableArrayName = string.Empty;
            this.generationMasterEffectId = -1;
        }

        
    }
}
