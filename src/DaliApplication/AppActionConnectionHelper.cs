using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace DaliApplication
{
	/// <summary>
	/// Helper class for ActionClusterHelper.
	/// It contains the information for an actual distribution of an AppAction_outputConnection to slave of masters.
	/// </summary>
	public class AppActionConnectionHelper : Element
	{
		/// <summary>
		/// A bitmap holding the information which AppAction_outputConnection instance is represented by
		/// the current instance of AppActionConnectionHelper.
		/// </summary>
		public BitMap actionConnectionMap;

		/// <summary>
		/// Pointer to the AppAction_Case refered to.
		/// </summary>
		public AppAction_Case actionCase;

		/// <summary>
		/// Specifies the effective type of the concerning AppAction_OutputConnection.
		/// </summary>
		public TypeActionConnectionClass actionConnectionClass;

		/// <summary>
		/// <param name="overlapping">Flag indicating whether the associated scene parameters overlap.</param>
		/// </summary>
		public bool overlapping;

		/// <summary>
		/// Engineering result parameter of DetermineEngineering(). Indicates whether the intermediate parameters caused a slave
		/// to be generated in UpdateSlaveGenerationParameter().
		/// </summary>
		public bool generateSlaveLight;

		/// <summary>
		/// Engineering result parameter of DetermineEngineering(). Holds the dimming offset to the master to be applied by the generated slave.
		/// </summary>
		public double offsetValue;

		/// <summary>
		/// Engineering result parameter of DetermineEngineering(). <c>true</c> indicates that the defined light value has to depend upon the value of the
		/// master channel, <c>false</c> indicates that the offset is a fix value.
		/// </summary>
		public bool offsetDynamic;

		/// <summary>
		/// Helper parameter for UpdateGearPortSize() and GetBallastCount(). The state of these helper parameters will not
		/// be written to or read from the project file. See also ExtraAppElementTools.BallastLightSizer().
		/// </summary>
		public int[] gearPortCount;

		/// <summary>
		/// Helper parameter for ExtraAppElementTools.GroupForWriteProtect().
		/// </summary>
		public int[] gearGroup;

		/// <summary>
		/// Helper parameter used in ExtraAppElementTools.DetermineWriteFlags(). Contains the light centre associated with
		/// this helper instance. See FillBallastList().
		/// </summary>
		public AppBallastList ballastList;

		/// <summary>Maximum number of ports.</summary>
		public const int conMaxPortCount = 4;

		/// <summary>Helper parameter for ExtraAppElementTools.BallastCountType()</summary>
		public int debugIndex;

		/// <summary>
		/// Gets the parameter number that is on top of this element at depth 1 if the instance is generated for
		/// AppActionClusterHelper. -1 in case of other parents.
		/// This parameter is used in ExtraAppElementTools.BallastCountType().
		/// </summary>
		public int PropNumberOfUseInActionClusterHelper
		{
			// Asks for the AppActionClusterHelper users at index 0, 1, 2… until the lookup returns
			// null. The result is how many were found, and 0 when there are none.
			get
			{
				int cntElements = 0;
				while( UserGetElementByXmlName( "AppActionClusterHelper", cntElements ) != null )
				{
					cntElements++;
				}
				return ( cntElements );
			}
		}

		/// <summary>
		/// Initialises the helper instance.
		/// </summary>
		public void Init()
		{
			// Both arrays are sized by conMaxPortCount, so any port index used with them must be
			// in 0..3.
			xmlName = "AppActionConnectionHelper";
			gearPortCount = new int[ conMaxPortCount ];
			gearGroup = new int[ conMaxPortCount ];
			// -1 marks a port with no group short address. GetBallastCount treats only values >= 0
			// as grouped, so -1 lets that port's outputs be counted. gearPortCount keeps the array
			// default of 0.
			for( byte portCounter = 0; portCounter < conMaxPortCount; portCounter++ )
			{
				gearGroup[ portCounter ] = -1;
			}
		}

		/// <summary>Construcotr.</summary>
		public AppActionConnectionHelper()
		{
			// Init must run in every constructor so the port arrays exist before any port lookup.
			Init();
		}

		/// <summary>Constructor</summary>
		public AppActionConnectionHelper( BitMap parActionConnectionMap, TypeActionConnectionClass parActionConnectionClass, AppAction_Case parActionCase )
		{
			// Init runs first so the arrays are allocated before the references are stored.
			Init();
			actionConnectionMap = parActionConnectionMap;
			actionConnectionClass = parActionConnectionClass;
			actionCase = parActionCase;
		}

		/// <summary>
		/// Converts the instance to a string.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			// Suppresses the "; " separator before the first listed output. Two outputs give
			// "BLHelper: A; B", with " (Slave!)" appended when a slave is generated.
			bool noDelimiterFlag = false;

			builder.Append( "BLHelper: " );
			for( int i = 0; i < this.Count; i++ )
			{
				// Only AppOutput entries are listed; sub-helpers and other elements in the
				// container are skipped.
				AppOutput appOutput = this.container[ i ] as AppOutput;
				if( appOutput != null )
				{
					if( noDelimiterFlag )
					{
						builder.Append( "; " );
					}
					builder.Append( appOutput.ToString() );
					noDelimiterFlag = true;
				}
			}
			if( this.generateSlaveLight )
			{
				builder.Append( " (Slave!)" );
			}
			return ( builder.ToString() );
		}

		/// <summary>
		/// Debug output to trace window.
		/// </summary>
		/// <param name="parIndex">Index of the instance, given by the debug application.</param>
		public void DebugOut( int parIndex )
		{
			StringBuilder builder = new StringBuilder();

			this.debugIndex = parIndex;
			builder.Append( "ConnectionHelper (" );
			builder.Append( this.actionConnectionClass.ToString() );
			builder.Append( ") " );
			builder.Append( this.debugIndex.ToString() );
			builder.Append( ": " );
			if( this.actionConnectionMap != null )
			{
				builder.Append( this.actionConnectionMap.ToString() );
			}
			if( this.actionConnectionClass == TypeActionConnectionClass.OutputBallast )
			{
				// Only if connection for a ballast.
				builder.Append( ", [" );
				// The four fixed indices rely on Init having sized gearGroup to conMaxPortCount
				// (4).
				builder.Append( this.gearGroup[ 0 ] );
				builder.Append( "][" );
				builder.Append( this.gearGroup[ 1 ] );
				builder.Append( "][" );
				builder.Append( this.gearGroup[ 2 ] );
				builder.Append( "][" );
				builder.Append( this.gearGroup[ 3 ] );
				builder.Append( "]" );
				if( this.generateSlaveLight )
				{
					builder.Append( " - Slave" );
					builder.Append( " (" );
					builder.Append( this.offsetValue.ToString() );
					builder.Append( "%" );
					if( this.offsetDynamic )
					{
						builder.Append( "-d" );
					}
					builder.Append( ")" );
				}
			}
			DebugOutOutput( "  -> " );
		}

		/// <summary>
		/// Debug output to trace window.
		/// </summary>
		/// <param name="s">String being put in front of the line of the debug output.</param>
		public void DebugOutOutput( string s )
		{
			if( s == null )
			{
				s = String.Empty;
			}
			foreach( Element element in this.container )
			{
				// Dummy.
			}
		}

		/// <summary>
		/// After analysing the engineering parameters (i.e. light offset values and flags) of output of the current instance,
		/// a set of new helper instances with resolved parameters is created. Their containers are filled so that each inner
		/// new instance contains only instances of AppBallast that have the same engineering parameters.
		/// Example: old helper instance contains two outputs AppOutput_BL1 and AppOutput_BL2. The first output AppOutput_BL1
		/// has the light offset 50%, the second output AppOutput_BL2 no light offset. After calling <code>ResolveOffsetGroups</code>
		/// for the old instance, two new instances exist inside the environment of the old instance. The first new instance
		/// contains only AppOutput_BL1, the second new instance contains only AppOutput_BL2. The old instance itself does no longer
		/// contain both AppOutput_BL1 and AppOutput_BL2.
		/// </summary>
		/// <param name="parActionConnectionHelperContainer">Name iof the container inside that the new instances are created.</param>
		public void ResolveOffsetGroups( Element parActionConnectionHelperContainer )
		{
			List<AppActionConnectionHelper> offsetGroupList = new List<AppActionConnectionHelper>();
			bool offsetGroup = false;
			double offsetValue = 0.0;
			bool offsetDynamic = false;
			// Captured before the first output can set this.generateSlaveLight. Each new group
			// therefore starts from the state on entry, not from the result for the first group.
			bool originalGenerateSlaveState = this.generateSlaveLight;

			// Runs backwards because matching outputs are deleted from this container inside the
			// loop. A forward loop would skip the element after each deletion.
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				AppOutput_BLGear appOutput_BLGear = this.GetElement( i ) as AppOutput_BLGear;

				if( appOutput_BLGear != null )
				{
					// Reset before each call so nothing from the previous output carries over if
					// GetOffsetProperties leaves a value unwritten.
					offsetGroup = false;
					offsetValue = 0.0;
					offsetDynamic = false;
					appOutput_BLGear.GetOffsetProperties( ref offsetGroup, ref offsetValue, ref offsetDynamic );

					// The first output met, which is the last one in container order, defines this
					// instance's own group. That output stays where it is.
					if( offsetGroupList.Count == 0 )
					{
						// Initialise first group.
						this.offsetValue = offsetValue;
						this.offsetDynamic = offsetDynamic;
						// A slave is requested only for an output in an offset group with a
						// non-zero offset. A group offset of 0.0 keeps the master behaviour. The
						// flag is only ever set here, never cleared.
						if( ( offsetGroup == true ) && ( this.offsetValue != 0.0 ) )
						{
							this.generateSlaveLight = true;
						}
						offsetGroupList.Add( this );
					}
					else
					{
						AppActionConnectionHelper existingOffsetGroup = null;
						// Linear search; the first group whose properties match takes the output.
						for( int j = 0; j < offsetGroupList.Count; j++ )
						{
							if( offsetGroupList[ j ].CompareOffsetProperties( offsetGroup, offsetValue, offsetDynamic ) == true )
							{
								existingOffsetGroup = offsetGroupList[ j ];
								break;
							}
						}
						if( existingOffsetGroup == null )
						{
							// Only the connection class is carried over. actionConnectionMap and
							// actionCase stay unset on the new group.
							existingOffsetGroup = new AppActionConnectionHelper();
							existingOffsetGroup.actionConnectionClass = this.actionConnectionClass;
							existingOffsetGroup.generateSlaveLight = originalGenerateSlaveState;
							existingOffsetGroup.offsetValue = offsetValue;
							existingOffsetGroup.offsetDynamic = offsetDynamic;
							if( ( offsetGroup == true ) && ( existingOffsetGroup.offsetValue != 0.0 ) )
							{
								existingOffsetGroup.generateSlaveLight = true;
							}
							// The new group is placed in the given container and in every
							// AppActionClusterHelper that uses this instance, so it appears
							// wherever the original did.
							parActionConnectionHelperContainer.Add( existingOffsetGroup );
							offsetGroupList.Add( existingOffsetGroup );
							// Check clusters.
							for( int j = 0; true; j++ )
							{
								Element parentElement = this.UserGetElementByXmlName( "AppActionClusterHelper", j );
								if( parentElement == null )
								{
									break;
								}
								parentElement.Add( existingOffsetGroup );
							}
						}
						// Outputs matching this instance's own group stay. Others are added to
						// their group first and only then deleted here.
						if( existingOffsetGroup != this )
						{
							existingOffsetGroup.Add( appOutput_BLGear );
							Delete( appOutput_BLGear ); // Remove from reference list.
						}
					}
				}
			}
		}

		/// <summary>
		/// Compares two light offset descriptions and returns <code>true</code> if both are equal.
		/// </summary>
		/// <param name="parOffsetGroup"></param>
		/// <param name="parOffsetValue"></param>
		/// <param name="parOffsetDynamic"></param>
		/// <returns><code>true</code> if all engineering result parameters of the instance are the same as the parameter values.</returns>
		public bool CompareOffsetProperties( bool parOffsetGroup, double parOffsetValue, bool parOffsetDynamic )
		{
			// The group flag is checked against generateSlaveLight, so the result depends on the
			// slave state already set on this instance.
			if( parOffsetGroup != this.generateSlaveLight )
			{
				return( false );
			}
			// Outside a group, value and dynamic flag are ignored: (false, 50.0, true) matches any
			// helper without a slave. Inside a group, the offsets must be exactly equal as
			// doubles.
			if( parOffsetGroup == true )
			{
				if( ( parOffsetValue != this.offsetValue ) || ( parOffsetDynamic != this.offsetDynamic ) )
				{
					return( false );
				}
			}
			return( true );
		}

		/// <summary>
		/// Collects the number of outputs of all electronic ballasts per port.
		/// </summary>
		public void UpdateGearPortSize()
		{
			// Counts are zeroed first so repeated calls do not accumulate.
			for( byte portNumber = 0; portNumber < conMaxPortCount; portNumber++ )
			{
				this.gearPortCount[ portNumber ] = 0;
			}
			for( int i = 0; i < this.Count; i++ )
			{
				AppOutput_BLGear gear = this.container[ i ] as AppOutput_BLGear;
				if( gear != null )
				{
					byte port = gear.Port;
					// Ports 4 and above are silently left out of the counts; a byte port can never
					// be negative.
					if( port < conMaxPortCount )
					{
						this.gearPortCount[ port ]++;
					}
				}
			}
		}

		/// <summary>
		/// Returns the number of outputs found at the specified port that are not addressed via parameter
		/// group adresses to the master light channels.
		/// Called in <code>ExtraAppElementTools.BallastLightSizer()</code>.
		/// </summary>
		/// <param name="port">Number of port [0 .. 3] of interest.</param>
		/// <returns>If the port has electronic ballasts addressed via group short addresses, 0 is returned,
		/// otherwise the number of electronic ballast is returned.</returns>
		public int GetBallastCount( byte port )
		{
			// port must be below conMaxPortCount, or the array access throws. Example:
			// gearGroup[1] = 5 returns 0 even when gearPortCount[1] = 3.
			if( this.gearGroup[ port ] >= 0 ) // Outputs have been connected to a group short address individually.
			{
				return ( 0 ); // No ballast outputs are fetched.
			}
			else
			{
				return ( this.gearPortCount[ port ] );
			}
		}

		/// <summary>
		/// Builds up the light centre (i.e. <see cref="AppBallastList"/>) reference of the instance according to the full list of AppOutput_BLGear
		/// for each port based upon the current container of the instance.
		/// </summary>
		/// <param name="parBallastList">AppBallastList for which the full list of AppOutput_BLGear is built up based upon the current contents of the instance.</param>
		public void FillBallastList( AppBallastList parBallastList )
		{
			for( int i = 0; i < this.Count; i++ )
			{
				AppOutput_BLGear appOutput_BLGear = this.container[ i ] as AppOutput_BLGear;
				if( appOutput_BLGear != null )
				{
					// The same port range guard as in UpdateGearPortSize; outputs on higher ports
					// are not added to the list.
					if( appOutput_BLGear.Port < this.gearGroup.Length )
					{
						// The group passed is -1 for a port that has no group short address.
						parBallastList.AddGearToBallastListAddressGroup( appOutput_BLGear, this.gearGroup[ appOutput_BLGear.Port ] );
					}
				}
			}
			// The offset goes to the slave manager only when this helper generates a slave.
			if( this.generateSlaveLight )
			{
				AppSlaveManager slaveManager = parBallastList.GetSlaveManager( true );
				slaveManager.offsetValue = this.offsetValue;
				slaveManager.offsetDynamic = this.offsetDynamic;
			}
			// Set last. A parent's FillSlaveManager needs the sub-helpers' ballastList set, so
			// FillBallastList has to run on them first.
			this.ballastList = parBallastList;
		}

		/// <summary>
		/// In case the instance is to be generates a slave:
		/// Fills the slave manager inside the ballast list (i.e. the light centre) of the instance with the light centres collected from
		/// the containers of all AppActionConnectionHelper instances of the current instance. The collection of the light centres
		/// is done by UpdateBallastListFromContainer().
		/// </summary>
		/// <returns>Flag indicating that all sub AppActionConnectionHelper instances therein have any ballast (or are slaves in its own rights)</returns>
		public bool FillSlaveManager()
		{
			bool allHaveBallasts = true;
			// Without its own ballast list the result is false, and nothing is added.
			if( this.ballastList != null )
			{
				AppSlaveManager slaveManager = this.ballastList.GetSlaveManager( true );
				for( int i = 0; i < this.Count; i++ )
				{
					AppActionConnectionHelper connectionHelper = this.container[ i ] as AppActionConnectionHelper;
					if( connectionHelper != null )
					{
						// A sub-helper without a ballast list makes the result false, but the
						// remaining lists are still added. A container without sub-helpers returns
						// true.
						if( connectionHelper.ballastList != null )
						{
							slaveManager.Add( connectionHelper.ballastList );
						}
						else
						{
							allHaveBallasts = false;
						}
					}
				}
				return ( allHaveBallasts );
			}
			return ( false );
		}

		/// <summary>
		/// In case the helper instance is to be configured as a slave, this method collects all outputs from the current instance that are to be engineered
		/// without generation of a slave light (flag). Then a new instance of AppActionConnectionHelper is created and the slave-less outputs are put
		/// into the new instance. The outputs are then removed from the current instance. So what is left insde the current instance are outputs
		/// which are to be engineered with slaves. Finally, the new instance is kept as a free object so that it may be connected to another helper instance.
		/// </summary>
		/// <returns>\e null in case the current instance has no outputs to be engineered using a slave, otherwise the new instance that has been created.</returns>
		public AppActionConnectionHelper ExtractSlaveGear()
		{
			bool masterGear = true;
			AppActionConnectionHelper newInstance = null;

			// First pass: if every AppOutput_BL asks for a slave, or there are none, the whole
			// instance becomes a slave, nothing is split, and null is returned.
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				AppOutput_BL appOutput_BL = this.container[ i ] as AppOutput_BL;
				if( appOutput_BL != null )
				{
					if( appOutput_BL.generateSlaveLight == false )
					{
						masterGear = false;
						break;
					}
				}
			}
			if( masterGear == true )
			{
				this.generateSlaveLight = true;
				return ( null );
			}
			// Backwards because moved outputs are deleted from this container during the loop.
			for( int i = this.Count - 1; i >= 0; i-- )
			{
				AppOutput_BL appOutput_BL = this.container[ i ] as AppOutput_BL;
				if( appOutput_BL != null )
				{
					if( appOutput_BL.generateSlaveLight == true )
					{
						masterGear = true;
						// An output asking for a slave is moved only when some other
						// AppActionConnectionHelper also uses it.
						for( int u = 0; u < appOutput_BL.UserCount; u++ )
						{
							AppActionConnectionHelper otherAppActionConnectionHelper = appOutput_BL.UserGetElement( u ) as AppActionConnectionHelper;
							if( otherAppActionConnectionHelper != null )
							{
								if( otherAppActionConnectionHelper != this )
								{
									masterGear = false;
									break;
								}
							}
						}
						if( masterGear == false )
						{
							if( newInstance == null )
							{
								newInstance = new AppActionConnectionHelper();
								newInstance.actionConnectionMap = new BitMap();
								newInstance.actionConnectionMap.Add( this.actionConnectionMap );
							}
							newInstance.Add( appOutput_BL );       // Remove AppOutput_BL from current instance of AppActionConnectionHelper and add it to the new one.
							this.Delete( appOutput_BL );
							newInstance.Add( this );               // Child relationship .
						}
					}
				}
			}
			return ( newInstance );
		}

		/// <summary>
		/// Determines whether the current instance of AppActionConnectionHelper has the same amount of slave outputs AppOutput_BL like item and adds all
		/// the instances of AppActionConnectionHelper to the current instance which are direct sub instances of AppActionConnectionHelper of item.
		/// It is assumed that AppActionConnectionHelper instances that contain AppOutput_BL instances can be assimilated with another AppActionConnectionHelper
		/// intance which is a sub instance of the main output AppActionConnectionHelper.
		/// </summary>
		/// <param name="item">Sub AppActionConnectionHelper instance to be assimilated by the current instance.</param>
		/// <returns><code>true</code> in case the assimilation was successful.</returns>
		public bool Assimilate( AppActionConnectionHelper item )
		{
			int cntOfThisAppOutput_BL = 0;
			int cntOfItemAppOutput_BL = 0;

			// Counts this instance's AppOutput_BL entries so they can be compared with the item's
			// count.
			for( int i = 0; i < this.Count; i++ )
			{
				if( this.container[ i ] as AppOutput_BL != null )
				{
					cntOfThisAppOutput_BL++;
				}
			}
			for( int i = 0; i < item.Count; i++ )
			{
				AppOutput_BL appOutput_BLOfItem = item.container[ i ] as AppOutput_BL;
				if( appOutput_BLOfItem != null )
				{
					// Any item output missing from this instance aborts with false before anything
					// is changed.
					if( this.container.Contains( appOutput_BLOfItem ) == false )
					{
						return ( false );
					}
					cntOfItemAppOutput_BL++;
				}
			}
			// Combined with the containment check, equal counts mean both hold the same outputs.
			// Example: this {A, B} and item {A, B} succeed, while item {A} fails.
			if( cntOfThisAppOutput_BL == cntOfItemAppOutput_BL )
			{
				// Both contain the same number of AppOutput_BL instances.
				for( int i = 0; i < item.Count; i++ )
				{
					AppActionConnectionHelper itemAppActionConnectionHelper = item.container[ i ] as AppActionConnectionHelper;
					if( itemAppActionConnectionHelper != null )
					{
						// Sub-helpers already present are not added again.
						if( this.container.Contains( itemAppActionConnectionHelper ) == false )
						{
							this.Add( itemAppActionConnectionHelper );
						}
					}
				}
				// Success always marks this instance as generating a slave. The item's own outputs
				// are left in place.
				generateSlaveLight = true;
				return ( true );
			}
			return ( false );
		}
	}
}
