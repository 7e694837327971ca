/*
 * Keeps a set of swarm regions, one per view box region, and finds which of them holds a given
 * light control list during code generation. GetMakeItem looks up or creates the entry for a
 * region. GetItem finds the first entry containing a list, and the two generation methods pass
 * work to that entry.
 */
using System;
using System.Linq;
using Common;
using Bralatix;
using ViewBoxes;
using Sd = System.Diagnostics;
namespace DaliApplication
{
    public class AppHelperSwarmRegionContainer : Element
    {
        public AppHelperSwarmRegionContainer()
        {
            this.xmlName = "AppHelperSwarmRegionContainer";
            this.name = xmlName;
        }
        /// <summary>
        /// Matches by reference equality on the region. On a miss the new entry gets the current
        /// Count as its index, so with two entries already held it gets index 2.
        /// </summary>
        public AppHelperSwarmRegion GetMakeItem(ViewBoxRegion parRegion)
        {
            AppHelperSwarmRegion swarmRegion = null;
            for (int i = 0; i < this.Count; i++)
            {
                swarmRegion = this.GetElement(i) as AppHelperSwarmRegion;
                if (swarmRegion != null && swarmRegion.region == parRegion)
                {
                    break;
                }
                else
                {
                    // Clears the candidate so a non-matching last element is not returned as a
                    // match.
                    swarmRegion = null;
                }
            }
            if (swarmRegion == null)
            {
                swarmRegion = new AppHelperSwarmRegion(parRegion, this.Count);
                this.Add(swarmRegion);
            }
            return swarmRegion;
        }
        public AppHelperSwarmRegion GetItem(AppLightControlList parLightControlList)
        {
            for (int i = 0; i < this.Count; i++)
            {
                AppHelperSwarmRegion swarmRegion = this.GetElement(i) as AppHelperSwarmRegion;
                // If several regions contain the list, the first one in order wins.
                if (swarmRegion != null && swarmRegion.Contains(parLightControlList))
                {
                    return swarmRegion;
                }
            }
            return null;
        }
        public String GenerationGetSwarmVariableArrayName(AppLightControlList parLightControlList)
        {
            AppHelperSwarmRegion region = GetItem(parLightControlList);
            if (region != null)
            {
                return region.GenerationGetSwarmVariableArrayName();
            }
            return null;
        }
        public bool GenerateAddBralatix_Init(AppLightControlList parLightControlList, BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            AppHelperSwarmRegion region = GetItem(parLightControlList);
            if (region != null)
            {
                return region.GenerateAddBralatix_Init(bralatixData, tab, error);
            }
            // A list outside every region reports success, so it does not count as an error.
            return true;
        }

    }
}
