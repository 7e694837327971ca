using System;
using Common;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
	/// If colorsets are used several times, with each time referring to the same SQ, then a single array is created in order to save RAM.
	/// </summary>
    public class AppColorSequenceSynchronizationHelper : Element
    {
        /// <summary>
		/// creates a new cluster
		/// </summary>
		/// <param name="parActionList"></param>
		public void MakeNewCluster(ElementContainer parActionList)
		{
			// Every action list starts in its own cluster; CleanUp merges clusters that compare
			// equal.
			AppColorSequenceSynchronizationCluster cluster = new AppColorSequenceSynchronizationCluster();
			cluster.AddItem(parActionList);

			this.Add(cluster);
		}

		/// <summary>
		/// joins the clusters
		/// </summary>
		public void CleanUp()
		{
			// Walking backwards compares each cluster only with earlier ones, so it joins the
			// first earlier equal cluster. Indices below i still address the same clusters after a
			// merge.
			for (int i = this.Count - 1; i >= 0; i--)
			{
                AppColorSequenceSynchronizationCluster curCluster = this.GetElement(i) as AppColorSequenceSynchronizationCluster;
				if (curCluster != null)
				{
					for (int j = 0; j < i; j++)
					{
                        AppColorSequenceSynchronizationCluster compCluster = this.GetElement(j) as AppColorSequenceSynchronizationCluster;
						if (compCluster.CompareItem(curCluster))
						{
							compCluster.AddItem(curCluster);
							curCluster.Destroy();
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// gets the name of the function used to retrieve the address of the data set in memory
		/// </summary>
		/// <param name="parAction"></param>
		/// <returns></returns>
        public string GenerateGetSyncArrayName(AppAction parAction)
        {
            // The first cluster containing the action wins; null when none contains it.
            for (int i = 0; i < this.Count; i++)
            {
                AppColorSequenceSynchronizationCluster appColorSequenceSynchronizationCluster = this.GetElement(i) as AppColorSequenceSynchronizationCluster;
                if (appColorSequenceSynchronizationCluster != null)

                {
                    if (appColorSequenceSynchronizationCluster.Contains(parAction))
                    {
                        return appColorSequenceSynchronizationCluster.GenerateGetSyncArrayName();
                    }              
                }
            }
            return null;
        }

        /// <summary>
        /// for each cluster: generates function for one-time creation of various arrays
        /// </summary>
        /// <param name="bralatixData"></param>
        public bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            for (int i = 0; i < this.Count; i++)
            {
                AppColorSequenceSynchronizationCluster appColorSequenceSynchronizationCluster = this.GetElement(i) as AppColorSequenceSynchronizationCluster;    
                if (appColorSequenceSynchronizationCluster != null)
                {
                    // The cluster's position is passed as its number. Generation stops at the
                    // first failure; output already added by earlier clusters stays in bralatixData.
                    bool flag = appColorSequenceSynchronizationCluster.GenerateAddInitBralatix_Declaration(i, bralatixData, tab, error);
                    if (!flag)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
	}
}
