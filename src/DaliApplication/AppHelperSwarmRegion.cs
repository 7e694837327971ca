/*
 * Generates Bralatix source lines for one swarm region. A global array named from the region's
 * index holds the region's level, a count of linked light-control lists and the address of each
 * list's first element. GenerateAddBralatix_Init fills that array, and
 * GenerateAddBralatix_UpdateFunction emits the call that hands it to UpdateSwarmFunction; both get
 * the name from GenerationGetSwarmVariableArrayName.
 */
using Common;
using DaliApplication;
using Bralatix;
using System;
using ViewBoxes;

namespace DaliApplication
{
    public class AppHelperSwarmRegion : Element
    {
        public  ViewBoxRegion   region = null;
        /// <summary>
        /// Selects the generated array name; -1 only until the constructor sets it.
        /// </summary>
        private int             index = -1;

        public AppHelperSwarmRegion(ViewBoxRegion parRegion, int parIndex) : base()
        {
            this.xmlName = "AppHelperSwarmRegion";
            this.name = "AppHelperSwarmRegion";
            this.region = parRegion;
            this.index = parIndex;

        }

        /// <summary>
        /// For example, index 4 builds "$global_Swarm_4" before StringUtil.Cleanup; both generators
        /// must produce the same name.
        /// </summary>
        public String GenerationGetSwarmVariableArrayName()
        {
            return StringUtil.Cleanup("$global_Swarm_" + this.index.ToString());
        }

        /// <summary>
        /// Writes [0] as the region's swarmLevel.Wert converted by
        /// DaliUtil.InverseDimmkurvePercentToDali, then one address per child from [3] on, then the
        /// count into [2]; slot 1 is not written here. Children that are not AppLightControlList
        /// take no slot: children list, other, list fill [3] and [4], with [2] = 2.
        /// </summary>
        public bool GenerateAddBralatix_Init(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            String arrayName;
            arrayName = this.GenerationGetSwarmVariableArrayName();
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = " + DaliUtil.InverseDimmkurvePercentToDali(this.region.swarmLevel.Wert).ToString());
            int i;
            int anzIntern;
            anzIntern = 0;
            for (i = 0; i < this.Count; i++)
            {
                AppLightControlList parAppObject = GetElement(i) as AppLightControlList;
                if (parAppObject != null)
                {
                    String calledArrayName;
                    calledArrayName = parAppObject.GenerateGetArrayName();
                    bralatixData.AddBralatixSourceLine(tab, "SetVariableAddress( " + arrayName + "[" + (3 + anzIntern).ToString() + "], " + calledArrayName + "[0] )");
                    anzIntern++;
                }
            }
            // The count is emitted after the loop because it is only known once every child has
            // been checked.
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[2] = " + anzIntern.ToString());
            return true;
        }

        /// <summary>
        /// Emits a single line that passes the whole array by name; returns true.
        /// </summary>
        public bool GenerateAddBralatix_UpdateFunction(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            String arrayName;
            arrayName = this.GenerationGetSwarmVariableArrayName();
            bralatixData.AddBralatixSourceLine(tab, "UpdateSwarmFunction( " + arrayName + " )");
            return true;
        }
    }
}
