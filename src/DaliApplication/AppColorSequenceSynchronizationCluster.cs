using System.Collections.Generic;
using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Colour effects that run one sequence in step. The effects are only referenced (not added as
    /// children), so they get no user. The cluster's sync array is declared at init and named by
    /// its position in the synchronization helper.
    /// </summary>
    public class AppColorSequenceSynchronizationCluster : Element
    {
        private readonly List<Element> actions = new List<Element>();
        private string arrayName;

        public void AddItem(ElementContainer parActionList)
        {
            foreach (Element action in parActionList)
            {
                if (!actions.Contains(action)) actions.Add(action);
            }
        }

        public void AddItem(AppColorSequenceSynchronizationCluster parCluster)
        {
            foreach (Element action in parCluster.actions)
            {
                if (!actions.Contains(action)) actions.Add(action);
            }
        }

        /// <summary>
        /// True when both clusters share an effect.
        /// </summary>
        public bool CompareItem(AppColorSequenceSynchronizationCluster parCluster)
        {
            return actions.Exists(a => parCluster.actions.Contains(a));
        }

        new public bool Contains(Element parAction)
        {
            return actions.Contains(parAction);
        }

        public string GenerateGetSyncArrayName()
        {
            return arrayName;
        }

        /// <summary>
        /// The sync array: [0] step of the sequence, [1] running state, both cleared at start.
        /// </summary>
        public bool GenerateAddInitBralatix_Declaration(int parIndex, BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            arrayName = "$global_ColorSync_" + parIndex.ToString();
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Colour sequence synchronisation " + parIndex.ToString());
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[1] = 0");
            bralatixData.AddBralatixSourceLine(tab, arrayName + "[0] = 0");
            return true;
        }
    }
}
