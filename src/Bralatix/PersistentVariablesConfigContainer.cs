/*
 * Keeps a list of persistent variable entries, each named by a title and an array index and
 * carrying a short value. SetVariableValue updates the entry with the same title and index, or
 * appends a new one. UpdateAddress later looks up each entry's title in a compiled variable
 * container and stores that variable's base address plus the index. GetContainerElement is the
 * hook that creates and attaches an empty entry when a "PersistentVariablesConfig" child is
 * requested by name.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common;

namespace Bralatix
{
    public class PersistentVariablesConfigContainer : Element
    {
        public PersistentVariablesConfigContainer()
        {
            xmlName = "PersistentVariablesConfigContainer";
            name = "Persistent Variables Confiuration";
            isOnlyContainer = true;
        }

        public override string ToString()
        {
            if (container != null)
            {
                return "Number of variables: " + container.Count.ToString();
            }
            else
            {
                return "No variables existing";
            }
        }

        public string ToStringLines()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Persisten Variables");
            if(container != null)
            {
                foreach(PersistentVariablesConfig p in container)
                {
                    sb.Append("  ");
                    sb.AppendLine(p.ToString());
                }
            }
            sb.AppendLine("<-");
            return sb.ToString();
        }

        /// <summary>
        /// A null or empty title is ignored. An entry matches only if both its title text and its
        /// index are equal. Only the first match is updated, and the method returns at once. With
        /// no match a new entry is appended, so repeated calls with the same title and index never
        /// add a second entry.
        /// </summary>
        public void SetVariableValue(string titel, byte index, short wert)
        {
            if(titel == null || titel.Length == 0)
            {
                return;
            }
            if(container != null)
            {
                foreach(PersistentVariablesConfig p in container)
                {
                    if(p.titel.Text == titel && p.index.Wert == index)
                    {
                        p.wert.ValidWert = wert;
                        return;
                    }
                }
            }
            PersistentVariablesConfig p2 = new PersistentVariablesConfig(titel, index, wert);
            Add(p2);
        }

        public void UpdateAddress(BralatixCompile_VariableContainer variableContainer)
        {
            if (container != null)
            {
                foreach (PersistentVariablesConfig p in container)
                {
                    // An entry keeps its previous address if its title is not found or its index
                    // is not below the variable's array size.
                    BralatixCompile_Variable v = variableContainer.Get(p.titel.Text);
                    if (v != null && v.arraySize > p.index.Wert)
                    {
                        // Example: a variable at address 100 with arraySize 4 and entry index 2
                        // gives 102; index 4 would fail the check above and be skipped.
                        p.address.ValidWert = (UInt16)(v.address + p.index.Wert);
                    }
                }
            }
        }

        /// <summary>
        /// The new entry is added before it is returned, so the caller fills an element that is
        /// already in the container. Any other name gets null and creates nothing.
        /// </summary>
        public override Element GetContainerElement(string xmlName, Boolean autoTitel, bool makeGuid)
        {
            if (xmlName == "PersistentVariablesConfig")
            {
                PersistentVariablesConfig p = new PersistentVariablesConfig();
                Add(p);
                return p;
            }
            return null;
        }

    }
}
