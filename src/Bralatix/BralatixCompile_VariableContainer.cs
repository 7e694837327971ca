/*
 * Keeps the compiler's variable list as a Common.Element container and answers lookups against it:
 * by name for address and array size, and by address for readable memory dumps. Name lookups scan
 * the list in order, ignore case and return the first match. GetContentString stops scanning at
 * the first higher address, so it expects address order; MakeReady sorts the list that way.
 * SortAlphabetically reorders it by name. Entries come from AddVariable or from BralatixVariable
 * child elements while reading XML, and both append without checking for duplicates.
 */
using System;
using System.IO;
using System.Text;

namespace Bralatix
{
    /// <summary>
    /// Container für BralatixCompile_Variable-Objekte.
    /// </summary>
    public class BralatixCompile_VariableContainer : Common.Element
    {
        /// <summary>
        /// constructor
        /// </summary>
        public BralatixCompile_VariableContainer() : base()
        {
            xmlName = "BralatixVariableContainer";
            name = "BralatixVariableContainer";
            storeContainerInXml = true;
        }

        /// <summary>
        /// Container löschen
        /// </summary>
        public void Clear()
        {
            ClearContainer();
        }

        /// <summary>
        /// Variable hinzufügen.
        /// </summary>
        /// <param name="variable">Debugvariable</param>
        public Boolean AddVariable(BralatixCompile_Variable variable)
        {
            // No name or address check is made, so a duplicate stays in the list and name lookups
            // return whichever copy comes first in the current order.
            Add(variable);
            return true;
        }
        /// <summary>
        /// count variables in memory
        /// </summary>
        /// <returns>number of variables</returns>
        public int GetCount()
        {
            return this.Count;
        }
        /// <summary>
        /// how many variables are used?
        /// </summary>
        /// <param name="parVolatileVariableCount">number of volatile variables</param>
        /// <returns>count used variables</returns>
        public int GetUsedVariablesCount(int parVolatileVariableCount)
        {
            // Finds the highest address covered by any variable whose start address is below the
            // volatile count, and adds one. For example, a variable at 3 with arraySize 4 covers 3
            // to 6, so the result is 7. An empty container gives 1.
            int result = 0;
            for (int i = 0; i < this.Count; i++)
            {
                BralatixCompile_Variable variable = container[i] as BralatixCompile_Variable;
                if (variable != null)
                {
                    int usedAddress = variable.address;
                    // Only the start address is tested, so an array that starts below the limit
                    // counts in full even if it runs past it.
                    if ( usedAddress < parVolatileVariableCount)
                    {
                        if (variable.arraySize > 1)
                        {
                            usedAddress += (variable.arraySize - 1);
                        }
                        if (result < usedAddress)
                        {
                            result = usedAddress;
                        }
                    }
                }
            }
            return result + 1;
        }

        /// <summary>
        /// Name der Variablen aus dem idx-ten Element lesen
        /// </summary>
        /// <param name="index">Indexposition</param>
        /// <returns>Variablenname</returns>
        public String GetName(int index)
        {
            // Returns null both when index is at or past Count and when the element there is not a
            // variable.
            if (this.Count > index)
            {
                BralatixCompile_Variable variable = GetElement(index) as BralatixCompile_Variable;
                if (variable != null)
                {
                    return variable.variableName;
                }
            }
            return null;
        }

        public BralatixCompile_Variable Get(String parName)
        {
            for (int i = 0; i < Count; i++)
            {
                BralatixCompile_Variable variable = GetElement(i) as BralatixCompile_Variable;
                if (variable != null)
                {
                    // The third argument makes the comparison ignore case, so "Counter" and
                    // "counter" name the same variable.
                    if (String.Compare(parName, variable.variableName, true) == 0)
                    {
                        return variable;
                    }
                }
            }
            return null;
        }

        public int GetAddressByName(String parName)
        {
            for (int i = 0; i < Count; i++)
            {
                BralatixCompile_Variable variable = GetElement(i) as BralatixCompile_Variable;
                if (variable != null)
                {
                    if (String.Compare(parName, variable.variableName, true) == 0)
                    {
                        return variable.address;
                    }
                }
            }
            // Returns -1 when no variable has the name, so callers can tell a missing name from
            // address 0.
            return -1;
        }

        public int GetArraySizeByName(String parName)
        {
            for (int i = 0; i < Count; i++)
            {
                BralatixCompile_Variable variable = GetElement(i) as BralatixCompile_Variable;
                if (variable != null)
                {
                    if (String.Compare(parName, variable.variableName, true) == 0)
                    {
                        return variable.arraySize;
                    }
                }
            }
            // Returns -1 when the name is missing, which callers can tell apart from a real size
            // of 1 or more.
            return -1;
        }

        /// <summary>
        /// Zeichenkette erzeugen: Variable oder Registeradresse
        /// </summary>
        /// <param name="address">Adresse</param>
        /// <param name="wert">Wert</param>
        /// <returns>Name oder Adresse = Wert</returns>
        public String GetContentString(UInt16 address, Int16 wert)
        {
            // Maps a raw address to a variable name, or to an array element, by keeping the last
            // variable whose start address does not exceed the target.
            Boolean found = false;
            BralatixCompile_Variable variable = null;

            for (int i = 0; i < Count; i++)
            {
                BralatixCompile_Variable var = GetElement(i) as BralatixCompile_Variable;
                if (var != null)
                {
                    if (var.address == address)
                    {
                        variable = var;
                        found = true;
                        break;
                    }
                    // This early stop is only correct while the list is in address order, as
                    // MakeReady leaves it.
                    if ( var.address > address )
                    {
                        break;
                    }
                    variable = var;
                }
            }

            // Covers addresses inside an array. For example, a variable at 10 with arraySize 4
            // matches addresses 10 to 13, and a value of 5 at address 12 gives "buf[2] = 5
            // (0x05)".
            if (variable != null && variable.address + variable.arraySize > address)
            {
                found = true;
            }

            StringBuilder result = new StringBuilder();
            if (found)
            {
                result.Append(variable.variableName);
                if ( variable.arraySize > 1 )
                {
                    result.Append("[");
                    result.Append((address - variable.address).ToString());
                    result.Append("]");
                }
                result.Append(" = ");
                result.Append(wert.ToString());
                result.Append(" (0x");
                // X2 pads to at least two hex digits; a negative Int16 prints in 16-bit two's
                // complement, so -1 shows as FFFF.
                result.Append(wert.ToString("X2"));
                result.Append(")");
            }
            else
            {
                // With no covering variable, the bare decimal address is used instead of a name.
                result.Append(address.ToString());
                result.Append(" = ");
                result.Append(wert.ToString());
                result.Append(" (0x");
                result.Append(wert.ToString("X2"));
                result.Append(")");
            }
            return result.ToString();
        }

        /// <summary>
        /// Gibt Zeichenkette mit allen im Container enthaltenen Variablenobjekten zurück.
        /// </summary>
        /// <returns>Inhalt des Containers</returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The output is a header line, then each variable's own ToString text with no
            // separator added here, then a closing "<-" line.
            sb.AppendLine("Variable Debug");
            for (int i = 0; i < this.Count; i++)
            {
                BralatixCompile_Variable var = GetElement(i) as BralatixCompile_Variable;
                if (var != null)
                {
                    sb.Append(var.ToString());
                }
            }
            sb.AppendLine("<-");
            return sb.ToString();
        }

        /// <summary>
        /// Sort by address
        /// </summary>
        public void MakeReady()
        {
            // Puts the list in ascending address order, which GetContentString needs before it can
            // resolve addresses.
            if (Count == 0)
            {
                return;
            }
            container.Sort(CompareByIndex);
        }
        /// <summary>
        /// Compare method
        /// </summary>
        /// <param name="parX">left</param>
        /// <param name="parY">right</param>
        /// <returns>which is bigger?</returns>
        private static int CompareByIndex(Common.Element parX, Common.Element parY)
        {
            BralatixCompile_Variable varX = parX as BralatixCompile_Variable;
            BralatixCompile_Variable varY = parY as BralatixCompile_Variable;
            // Any element that is not a variable compares as equal to everything, so its position
            // after sorting is not defined.
            if (varX == null || varY == null)
            {
                return 0;
            }

            // List.Sort is not stable, so variables that share an address may end up in either
            // order.
            if (varX.address < varY.address)
            {
                return -1;
            }
            else if (varX.address > varY.address)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Sorts the container by variable name
        /// </summary>
        public void SortAlphabetically()
        {
            // Sorting by name breaks the address order that GetContentString relies on, so
            // MakeReady has to run again before address lookups.
            if (container != null && container.Count > 0)
            {
                container.Sort(CompareByName);
            }
        }
        /// <summary>
        /// Compare function
        /// </summary>
        /// <param name="parX">left</param>
        /// <param name="parY">right</param>
        /// <returns>which is bigger?</returns>
        private static int CompareByName(Common.Element parX, Common.Element parY)
        {
            BralatixCompile_Variable varX = parX as BralatixCompile_Variable;
            BralatixCompile_Variable varY = parY as BralatixCompile_Variable;
            if (varX == null || varY == null)
            {
                return 0;
            }

            // This comparison follows culture and case rules, while the name lookups above ignore
            // case.
            return String.Compare(varX.variableName, varY.variableName);
        }

        #region XML IO

        /// <summary>
        /// read xml attribute
        /// </summary>
        /// <param name="reader">Stream</param>
        public override void ReadXmlElement(Common.XmlReader reader)
        {
            // Only BralatixVariable elements are read, and any other child element is skipped without
            // notice.
            if (reader.Xml.Name == "BralatixVariable")
            {
                // Variables read from XML are appended in file order, so address order is not
                // guaranteed until MakeReady is called.
                BralatixCompile_Variable variable = new BralatixCompile_Variable();
                variable.ReadXml(reader);
                this.Add(variable);
            }
        }
        #endregion

    }
}
