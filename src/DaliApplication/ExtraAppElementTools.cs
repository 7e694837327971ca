using System;
using System.Collections.Generic;

namespace DaliApplication
{
	/// <summary>
	/// Class for handling of the entries of a change plan file.
	/// </summary>
	public class HelperChangeFile
	{
		private List<HelperChangeFileItem> data = new List<HelperChangeFileItem>();

		/// <summary>
		/// Reads a change plan from disk.
		/// </summary>
		/// <param name="parFileName">Path and file name of the change plan.</param>
		/// <returns><code>true</code> in case na change file has been loaded thru.</returns>
		public bool ReadFile( string parFileName )
		{
			System.IO.StreamReader file = null;
			try
			{
				// Any failure to open the file, such as a missing file, a bad path or denied
				// access, returns false.
				file = new System.IO.StreamReader( parFileName );
			}
			catch
			{
				return ( false );
			}
			string line;
			// Lines are parsed one by one; a line that does not fit is skipped without stopping
			// the read.
			while( ( line = file.ReadLine() ) != null )
			{
				ParseLine( line );
			}
			// Also false when the file was read but no line produced an item.
			if( this.data.Count > 0 )
			{
				return ( true );
			}
			return ( false );
		}

		private void ParseLine( string parLine )
		{
			string mode = null;

			if( parLine != null )
			{
				// Considering space(s) as delimiters only.
				string[] items = parLine.Split( ' ' );
				// Lines with fewer than 5 fields are ignored. Field 2 holds the mode.
				if( ( items != null ) && ( items.Length >= 5 ) )
				{
					mode = items[ 2 ];
					HelperChangeFileItem item = new HelperChangeFileItem();
					item.date = items[ 0 ];
					item.time = items[ 1 ];
					try
					{
						// A non-numeric port or short address is stored as -1. RemoveItem never
						// matches -1.
						item.port = int.Parse( items[ 3 ] );
					}
					catch
					{
						item.port = -1;
					}
					try
					{
						item.shortAddress = int.Parse( items[ 4 ] );
					}
					catch
					{
						item.shortAddress = -1;
					}
					// A "#" in field 6 marks the newer layout; the group id in field 5 is read
					// only when field 6 exists and is not "#".
					if( ( items.Length > 6 ) && ( String.Compare( items[ 6 ], "#" ) != 0 ) ) // Number of delimiters changed from 7 to 6 after intorduction of a new GroupId field.
					{
						try
						{
							item.groupId = int.Parse( items[ 5 ] );
						}
						catch
						{
							item.groupId = -1;
						}
					}

					if( ( items.Length > 6 ) && ( String.Compare( items[ 6 ], "#" ) != 0 ) ) // same as comment in if group Id !!!
					{
						item.guid = items[ 6 ];
					}
					// Fields 6 to 8 hold guid, gtin and serial; "#" marks an empty field and
					// leaves the value unset.
					if( ( items.Length > 7 ) && ( String.Compare( items[ 7 ], "#" ) != 0 ) )
					{
						item.gtin = items[ 7 ];
					}
					if( ( items.Length > 8 ) && ( String.Compare( items[ 8 ], "#" ) != 0 ) )
					{
						item.serial = items[ 8 ];
					}

					if( String.Compare( mode, "D", true ) == 0 ) // Exact match, case insensitive.
					{
						RemoveItem( item.port, item.shortAddress );
					}
					else
					{
						// Prerequisite: duplicates are possibble, but the first ist to be found.
						this.data.Add( item );
					}
				}
			}
		}

		/// <summary>
		/// Gets the count of the stored change plan items.
		/// </summary>
		/// <returns>Number of items.</returns>
		public int GetCount()
		{
			return ( this.data.Count );
		}

		/// <summary>
		/// Gets the item for a defined index of all items in the change plan.
		/// </summary>
		/// <param name="parIndex">The index of the item to be retrieved, ranging from 0 to GetCount() - 1.</param>
		/// <returns>The change plan data of the item with index.</returns>
		public HelperChangeFileItem GetItemByIndex( int parIndex )
		{
			// An index out of range yields null instead of throwing.
			if( ( parIndex >= 0 ) && ( parIndex < this.data.Count ) )
			{
				return ( this.data[ parIndex ] );
			}
			return ( null );
		}

		/// <summary>
		/// Removes the item with the defined port and short address from the collected change plan items.
		/// </summary>
		/// <param name="parPort">Port number of the DALI gear to be removed.</param>
		/// <param name="parShorAddress">Short Address number of the DALI gear to be removed.</param>
		public void RemoveItem( int parPort, int parShorAddress )
		{
			// Negative port or address values never match, so nothing is removed.
			if( ( parPort >= 0 ) && ( parShorAddress >= 0 ) )
			{
				for( int i = 0; i < this.data.Count; i++ )
				{
					if( ( this.data[ i ].port == parPort ) && ( this.data[ i ].shortAddress == parShorAddress ) )
					{
						this.data.RemoveAt( i );
					}
				}
			}
		}
	}

	/// <summary>
	/// Class for handling of name context/value entries in the all-scene-levels-file
	/// </summary>
	public class HelperSceneChangeFile
	{
		private List<HelperSceneChangeFileItem> data = new List<HelperSceneChangeFileItem>();

		/// <summary>
		/// Gets the settings of all DALI gear in the change file.
		/// </summary>
		/// <param name="parFileName">Path and name of the all-scene-levels-file.</param>
		/// <returns>Indicating that the file can be read.</returns>
		public bool ReadFile( string parFileName )
		{
			System.IO.StreamReader file = null;
			try
			{
				file = new System.IO.StreamReader( parFileName );
			}
			catch
			{
				return ( false );
			}
			string line;
			while( ( line = file.ReadLine() ) != null )
			{
				ParseLine( line );
			}
			if( this.data.Count > 0 )
			{
				return ( true );
			}
			return ( false );
		}

		private void ParseLine( string parLine )
		{
			// Each field stays -1 when it is missing or not numeric.
			int port = -1;
			int shortAddress = -1;
			int scene = -1;
			int level = -1;
			int mired = -1;

			if( parLine != null )
			{
				string[] items = parLine.Split( ' ' );
				// Four fields are enough. A missing field 4 throws inside its try block and leaves
				// mired at -1.
				if( ( items != null ) && ( items.Length >= 4 ) )
				{
					try
					{
						port = int.Parse( items[ 0 ] );
					}
					catch
					{
					}
					try
					{
						shortAddress = int.Parse( items[ 1 ] );
					}
					catch
					{
					}
					try
					{
						scene = int.Parse( items[ 2 ] );
					}
					catch
					{

					}
					try
					{
						level = int.Parse( items[ 3 ] );
					}
					catch
					{
					}
					try
					{
						mired = int.Parse( items[ 4 ] );
					}
					catch
					{
					}

					// A repeated port, address and scene triplet overwrites the earlier level and
					// mired. The list therefore holds one entry per triplet, and lines with
					// unparsable keys collapse onto -1 keys.
					HelperSceneChangeFileItem sceneChangeFileItem = GetMakeItem( port, shortAddress, scene );
					sceneChangeFileItem.level = level;
					sceneChangeFileItem.mired = mired;
				}
			}
		}

		/// <summary>
		/// Number of items in the file.
		/// </summary>
		/// <returns>Number of items in the file.</returns>
		public int GetCount()
		{
			return ( this.data.Count );
		}

		/// <summary>
		/// Gets the one item of a DALI gear.
		/// </summary>
		/// <param name="parIndex">Index of the item, ranging from 0 to GetCount() - 1.</param>
		/// <returns>Discribes a single DALI gear.</returns>
		public HelperSceneChangeFileItem GetItemByIndex( int parIndex )
		{
			if( ( parIndex >= 0 ) && ( parIndex < this.data.Count ) )
			{
				return ( this.data[ parIndex ] );
			}
			return ( null );
		}

		/// <summary>
		/// Finds an item that describes a DALI gear with the specified port and short address and scene parameters.
		/// If the item does not exist, it is generated.
		/// </summary>
		/// <param name="parPort">Port number.</param>
		/// <param name="parShortAddress">Short address number.</param>
		/// <param name="parScene">Scene to be engineered.</param>
		/// <returns>An item that matches the specified port and short address and scene parameters.</returns>
		public HelperSceneChangeFileItem GetMakeItem( int parPort, int parShortAddress, int parScene )
		{
			// Linear search per call; an existing triplet is returned, never duplicated.
			for( int i = 0; i < this.data.Count; i++ )
			{
				if( ( this.data[ i ].port == parPort ) && ( this.data[ i ].shortAddress == parShortAddress ) && ( this.data[ i ].scene == parScene ) )
				{
					return ( this.data[ i ] ); // Instance already exists in the list of items.
				}
			}
			HelperSceneChangeFileItem item = new HelperSceneChangeFileItem();
			item.port = parPort;
			item.shortAddress = parShortAddress;
			item.scene = parScene;
			this.data.Add( item );
			return ( item );
		}
	}
}
