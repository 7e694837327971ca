/*
 * Groups the actions that share one output user index into a cluster, and keeps that cluster in
 * line with its connection helpers, light control lists and ballast lists. For most work the
 * cluster does not hold its actions itself. GetAction scans an external AppActionContainer for
 * actions whose outputUserIndex equals this cluster's, so changing that field moves an action to
 * another cluster. CheckActionCase uses this to split a cluster that has several PIR or regulation
 * actions into new clusters. CheckForOverlappingGroups marks connection helpers as slaves, and
 * CheckSlaveLight then hangs those slaves under the masters and clears their bits in
 * ballastUserMap.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Common;

namespace DaliApplication
{
    public class AppActionClusterHelper : Element
	{
		/// <summary>
		/// Holds one bit per position in the connection helper container, and CheckSlaveLight
		/// clears the bit of each slave helper it removes. Only the int constructor creates this
		/// map.
		/// </summary>
		public BitMap ballastUserMap;
		public BitMap connectionUserMap = new BitMap();

		public AppBallastList ballastList;

		/// <summary>
		/// Ties actions to this cluster, because GetAction and CheckContainsActionPartOfBallastList
		/// only see actions whose outputUserIndex matches it. The default of -1 matches no action.
		/// </summary>
		public int outputUserIndex = -1;
		public int caseIndex = -1;

		public bool mappingUpdate;

		public AppAction_Case resolvedActionCase;

		public List<ActionClusterHelper_ActionCase> actionCaseList = new List<ActionClusterHelper_ActionCase>();

		/// <summary>
		/// Counts by probing index 0, 1, 2 and so on until GetElementByXmlName returns null, so the
		/// result is the first index that is missing.
		/// </summary>
		public int PropActionConnectionCount
		{
			get
			{
				int index = 0;
				while( true )
				{
					if( GetElementByXmlName( "AppActionConnectionHelper", index ) == null )
						break;

					index++;
				}
				return index;
			}
		}

		/// <summary>
		/// Returns true as soon as one connection helper child is not marked generateSlaveLight,
		/// meaning a master exists. Returns false when there are no connection helpers.
		/// </summary>
		public bool PropExistMasterActionConnectionHelper
		{
			get
			{
				int index = 0;
				while( true )
				{
					AppActionConnectionHelper helper = GetElementByXmlName( "AppActionConnectionHelper", index ) as AppActionConnectionHelper;

					if( helper == null )
						break;

					if( helper.generateSlaveLight == false )
						return true;

					index++;
				}
				return false;
			}
		}

		public int PropLightControlListCount
		{
			get
			{
				int index = 0;
				while( true )
				{
					if( GetElementByXmlName( "AppLightControlList", index ) == null )
						break;

					index++;
				}
				return index;
			}
		}

		/// <summary>
		/// Gives the smallest PropActionClusterHelperCount over the AppLightControlList children.
		/// It starts from 0 and returns 0 when there are no such children.
		/// </summary>
		public int PropLightControlList_ActionClusterMin
		{
			get
			{
				int min = 0;

				for( int index = 0; index < Count; index++ )
				{
					AppLightControlList lightControlList = GetElement( index ) as AppLightControlList;

					if( lightControlList != null )
					{
						int count = lightControlList.PropActionClusterHelperCount;

						if( min == 0 || min > count )
							min = count;
					}
				}
				return min;
			}
		}

		public AppActionClusterHelper()
		{
			xmlName = "AppActionClusterHelper";
		}
		/// <summary>
		/// Used for the clusters created while splitting in CheckActionCase. The parameterless
		/// constructor leaves ballastUserMap null and outputUserIndex at -1.
		/// </summary>
		public AppActionClusterHelper( int outputUserIndex )
        {
			xmlName = "AppActionClusterHelper";
			ballastUserMap = new Common.BitMap();
			this.outputUserIndex = outputUserIndex;
		}

		/// <summary>
		/// Lists only the AppAction children and puts "; " before every one after the first. For
		/// example, two actions give "ClusterHelper: a; b".
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			bool first = false;

			sb.Append( "ClusterHelper: " );

			for( int index = 0; index < Count; index++ )
			{
				AppAction action = container[ index ] as AppAction;

				if( action != null )
				{
					if( first )
					{
						sb.Append( "; " );
					}
					sb.Append( action.ToString() );
					first = true;
				}
			}

			return sb.ToString();
		}
		public void DebugOut( int index )
		{
			string debugCaseIndexText = "";
			if( caseIndex >= 0 )
				debugCaseIndexText = " [" + caseIndex.ToString() + "]";

			foreach( Element element in container )
			{
				AppAction action = element as AppAction;
			}

			int nrConnection = 0;

			// Writes each connection helper child with its debugIndex in the prefix, and counts
			// them.
			foreach( Element element in container )
			{
				AppActionConnectionHelper master = element as AppActionConnectionHelper;

				if( master != null )
				{
					master.DebugOutOutput( "   (" + master.debugIndex.ToString() + ")--> " );
					nrConnection++;
				}
			}
			foreach( Element element in container )
			{
				AppLightControlList controlList = element as AppLightControlList;
			}
		}

		/// <summary>
		/// Every AppAction child must allow action mapping, and a cluster with no actions counts as
		/// usable.
		/// </summary>
		public bool UsableAsActionMapping()
		{
			for( int index = 0; index < Count; index++ )
			{
				AppAction action = GetElement( index ) as AppAction;

				if( action != null )
				{
					if( action.UsableForActionMapping == false )
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Does its work only when this cluster has more than one connection helper. For each
		/// helper it walks the clusters in that helper's user list. If another cluster also has
		/// more than one connection helper, it marks the helper generateSlaveLight and stops
		/// scanning that helper's clusters.
		/// </summary>
		public void CheckForOverlappingGroups()
		{
			if( PropActionConnectionCount > 1 )
			{
				int index = 0;

				while( true )
				{
					AppActionConnectionHelper current = GetElementByXmlName( "AppActionConnectionHelper", index ) as AppActionConnectionHelper;

					if( current == null )
						break;

					int subindex = 0;

					while( true )
					{
						AppActionClusterHelper cluster = current.UserGetElementByXmlName( "AppActionClusterHelper", subindex ) as AppActionClusterHelper;

						if( cluster == null )
							break;

						if( cluster != this )
						{
							if( cluster.PropActionConnectionCount > 1 )
							{
								current.generateSlaveLight = true;
								break;
							}
						}
						subindex++;
					}
					index++;
				}
			}
		}

		/// <summary>
		/// Collects the distinct PropActionCase values of this cluster's actions. Returns null, not
		/// an empty container, when no action has a case.
		/// </summary>
		public ElementContainer CheckForActionCaseInActionConnectionHelper( AppActionContainer parActionContainer )
		{
			ElementContainer container = null;
			int actionIndex = 0;

			while( true )
			{
				AppAction action = GetAction( parActionContainer, actionIndex );

				if( action == null )
					break;

				AppAction_Case mainActionCase = action.PropActionCase;

				if( mainActionCase != null )
				{
					if( container == null )
						container = new ElementContainer();

					if( !container.Contains( mainActionCase ) )
						container.Add( mainActionCase );
				}

				actionIndex++;
			}
			return container;
		}

        /// <summary>
        /// Rebuilds actionCaseList from scratch, with one wrapper per distinct action case in
        /// action order and mappingUpdate left false.
        /// </summary>
        public void UpdateActionCaseContainer( AppActionContainer parActionContainer )
        {
            actionCaseList.Clear();
            int index = 0;
            while( true )
            {
                AppAction action = GetAction( parActionContainer, index );

                if( action == null )
                    break;

                AppAction_Case mainActionCase = action.PropActionCase;

                if( mainActionCase != null )
                {
                    if( !ActionCaseListExistItem( mainActionCase ) )
                    {
                        actionCaseList.Add( new ActionClusterHelper_ActionCase( mainActionCase ) );
                    }
                }

                index++;
            }
        }
		/// <summary>
		/// Scans actionCaseList in order and compares each entry's actionCase with the given case
		/// using ==.
		/// </summary>
		public bool ActionCaseListExistItem( AppAction_Case parActionCase )
		{
            for( int index = 0; index < actionCaseList.Count; index++ )
            {
                if( actionCaseList[index].actionCase == parActionCase )
					return true;
            }
			return false;
		}

        /// <summary>
        /// Splits this cluster when its actions hold more than one PIR part or more than one
        /// regulation part. Actions are grouped into temporary clusters by
        /// CompareCaseActionProperty, and groups with neither PIR nor regulation are merged into
        /// one. The last group stays with this cluster, and the other groups become new clusters in
        /// actionConnectionHelperContainer. Returns true on every path.
        /// </summary>
        public bool CheckActionCase(
			AppActionContainer		actionContainer, 
			Element					actionClusterHelperContainer, 
			Element					actionConnectionHelperContainer, 
			ErrorContainer			error,
			bool					debugOut )
		{
			int ballastPartCount = 0;
			int regulationPartCount = 0;

			int index = 0;

			//
			// check the cases with pir
			//
			if( container != null )
			{
				index = 0;

				while( true )
				{
					AppAction action = GetAction( actionContainer, index );

					if( action == null )
						break;

					if( action.IsActionPartOfBallastList( TypeActionPartOfBallastList.Pir ) )
					{
						ballastPartCount++;
					}
					if( action.IsActionPartOfBallastList( TypeActionPartOfBallastList.Regulation ) )
					{
						regulationPartCount++;
					}
					index++;
				}

				//
				// normale case ( ok )
				//
				if( ballastPartCount <= 1 && regulationPartCount <= 1 )
					return true;


				//
				// create new actionClusterHelper
				//
				Element tempHelper = new Element();

				//
				// generate from action a pir and a non pir part copy. also the actioncase
				//
				while( true )
				{
					// Always asks for index 0. Each pass gives this action another
					// outputUserIndex, so it drops out of GetAction and the next action still left
					// moves to the front. The loop ends only once every action has been moved.
					AppAction action = GetAction( actionContainer, 0 );

					if( action == null )
						break;

					bool found = false;

					if( tempHelper.Count > 0 )
					{
						foreach( AppActionClusterHelper helper in tempHelper.container )
						{
							AppAction otherAction = helper.GetAction( actionContainer, 0 );

							if( otherAction != null )
							{
								// An action joins the first temporary group whose first action has
								// equal case properties, and takes that group's index.
								if( action.CompareCaseActionProperty( otherAction ) )
								{
									action.outputUserIndex = helper.outputUserIndex;
									found = true;
									break;
								}
							}
						}
					}

					if( found == false )
					{
						// New indexes start after the existing connection helpers and grow with
						// each group. For example, with 5 existing helpers the groups get 5, 6, 7
						// and so on.
						AppActionClusterHelper helper = new AppActionClusterHelper( actionConnectionHelperContainer.Count + tempHelper.Count );
						action.outputUserIndex = helper.outputUserIndex;
						tempHelper.Add( helper );
					}
				}


				//
				// remove from tempHelper entrys without pir. take the first
				//
				index = 0;
				// The first group with neither PIR nor regulation becomes the master, and each
				// later such group has its actions relabelled to the master and is deleted. Index
				// is not advanced after a delete because the next group shifts into the freed
				// slot. For example, groups 5 (PIR), 6 (none), 7 (none) and 8 (PIR) leave groups
				// 5, 6 and 8, with group 7's actions now in 6.
				int masterOutputUserIndex = -1;

				while( index < tempHelper.Count )
				{
					AppActionClusterHelper helper = tempHelper[ index ] as AppActionClusterHelper;

					if( helper.CheckContainsActionPartOfBallastList( actionContainer ) == false )
					{
						if( masterOutputUserIndex < 0 )
						{
							masterOutputUserIndex = helper.outputUserIndex;
							index++;
						}
						else
						{
							actionContainer.ReplaceOutputUserIndex( helper.outputUserIndex, masterOutputUserIndex );
							tempHelper.Delete( helper );
						}
					}
					else
					{
						index++;
					}
				}

				if( tempHelper.Count > 0 )
				{
					// The last remaining group hands its actions back to this cluster's
					// outputUserIndex and is dropped, so this cluster keeps one group. In the
					// example, group 8 returns to this cluster, and 5 and 6 remain to become new
					// clusters.
					AppActionClusterHelper helper = tempHelper[ tempHelper.Count - 1 ] as AppActionClusterHelper;

					actionContainer.ReplaceOutputUserIndex( helper.outputUserIndex, outputUserIndex );
					AddActionCaseToBallastList( actionContainer, helper );

					tempHelper.Delete( helper );
					AddActionCaseToBallastList( actionContainer, this );
				}

				for( int i = 0; i < tempHelper.Count; i++ )
				{
					AppActionClusterHelper helper = tempHelper[ i ] as AppActionClusterHelper;

					// Each new cluster starts from MakeCopy of this cluster's ballast list, then
					// gets its own action cases, and then joins the connection helper container.
					helper.ballastList = ballastList.MakeCopy();

					AddActionCaseToBallastList( actionContainer, helper );

					actionConnectionHelperContainer.Add( helper );
				}
				tempHelper.Destroy();
			}
			return true;
		}
		/// <summary>
		/// Returns the zero-based index-th action in the container whose outputUserIndex matches
		/// this cluster's. Returns null when there are fewer matches or when outputUserIndex is
		/// negative.
		/// </summary>
		AppAction GetAction( AppActionContainer actionContainer, int index )
        {
			if( outputUserIndex >= 0 )
            {
				foreach( AppAction action in actionContainer )
                {
					if( action.outputUserIndex == outputUserIndex )
                    {
						if( index == 0 )
						{
							return action;
						}
						index--;
					}
				}
			}
			return null;
        }
		/// <summary>
		/// Returns true if any action of this cluster is a PIR part or a regulation part of the
		/// ballast list.
		/// </summary>
		bool CheckContainsActionPartOfBallastList( AppActionContainer actionContainer )
        {
			if( outputUserIndex >= 0 )
			{
				foreach( AppAction action in actionContainer )
				{
					if( action.outputUserIndex == outputUserIndex )
					{
						if( action.IsActionPartOfBallastList( TypeActionPartOfBallastList.Pir ) )
						{
							return true;
						}
						if( action.IsActionPartOfBallastList( TypeActionPartOfBallastList.Regulation ) )
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// For each action of the given cluster, adds every AppAction_Case in that action's user
		/// list to the cluster's ballastList, skipping cases already present. Does nothing when the
		/// cluster or its ballastList is null.
		/// </summary>
		void AddActionCaseToBallastList( AppActionContainer actionContainer, AppActionClusterHelper helper )
        {
			int actionIndex = 0;

			if( helper != null && helper.ballastList != null )
            {
				while( true )
				{
					AppAction action = helper.GetAction( actionContainer, actionIndex );

					if( action == null )
						break;

					for( int userIndex = 0; userIndex < action.UserCount; userIndex++ )
                    {
						AppAction_Case actionCase = action.UserGetElement( userIndex ) as AppAction_Case;

						if( actionCase != null )
                        {
							if( !helper.ballastList.Contains( actionCase ) )
                            {
								helper.ballastList.Add( actionCase );
                            }
                        }
                    }
					actionIndex++;
				}
			}
		}

        /// <summary>
        /// Acts only if at least one child connection helper is a master (generateSlaveLight
        /// false). Each slave child is then removed from this cluster and given every master as a
        /// child. Its bit in ballastUserMap is cleared at its position in
        /// actionConnectionHelperContainer. When all children are slaves, or there are none,
        /// nothing changes.
        /// </summary>
        public void CheckSlaveLight( Element actionConnectionHelperContainer )
        {
			bool allLight = true;

			for( int index = 0; index < Count; index++ )
            {
				AppActionConnectionHelper subHelper = container[ index ] as AppActionConnectionHelper;

				if( subHelper != null )
                {
					if( subHelper.generateSlaveLight == false )
					{
						allLight = false;
						break;
					}
                }
			}

			if( allLight )
				return;

			// Walks backwards so that deleting a slave does not shift children that have not been
			// visited yet.
			for( int index = Count - 1; index >= 0; index-- )
			{
				AppActionConnectionHelper subHelper = container[ index ] as AppActionConnectionHelper;

				if( subHelper != null )
				{
					if( subHelper.generateSlaveLight )
					{
						Delete( subHelper );

						for( int subIndex = 0; subIndex < Count; subIndex++ )
						{
							AppActionConnectionHelper otherSubHelper = container[ subIndex ] as AppActionConnectionHelper;

							if( otherSubHelper != null )
							{
								if( otherSubHelper.generateSlaveLight == false )
								{
									if( !subHelper.container.Contains( otherSubHelper ) )
                                    {
										subHelper.Add( otherSubHelper );
									}
								}
							}
						}

						int otherIndex = actionConnectionHelperContainer.container.IndexOf( subHelper );
						ballastUserMap.ClearBit( otherIndex );
					}
				}
			}
		}

		/// <summary>
		/// Appends every AppAction child to ballastList, which must already be set.
		/// </summary>
		public void ConnectActionToBallastList()
		{
			for( int index = 0; index < Count; index++ )
			{
				AppAction action = GetElement( index ) as AppAction;

				if( action != null )
				{
					ballastList.Add( action );
				}
			}
		}
	}

    /// <summary>
    /// Pairs an action case with its own mappingUpdate flag, which stays false until set.
    /// </summary>
    public class ActionClusterHelper_ActionCase
    {
        public AppAction_Case actionCase;
        public bool mappingUpdate;

        public ActionClusterHelper_ActionCase( AppAction_Case parActionCase )
        {
            actionCase = parActionCase;
        }
    }
}
