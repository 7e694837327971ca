using System;
using System.Collections.Generic;
using System.Text;
using Common;

namespace DaliApplication
{
	/// <summary>
	/// This data class is used to store broadcast IP addresses of the project during and independently of
	/// the DaliProject class.
	/// </summary>
	public class IpAddressList
	{
		/// <summary>
		/// Created lazily on the first add, so null means empty and Count returns 0.
		/// </summary>
		private List<string> list = null;

		private const int conMaxSize = 10;

		///<summary>
		/// Gets the current number of IP addresses waiting to be used to receive the DALI responses.
		///</summary>
		public int Count { get { if( this.list != null ) { return ( this.list.Count ); } return ( 0 ); } }

		///<summary>
		///Default constructor
		///</summary>
		public IpAddressList()
		{
		}

		///<summary>
		///Constructor
		///</summary>
		///<param name="parIpAddressList">List of IP addresses that is copied to the target list.</param>
		public IpAddressList( IpAddressList parIpAddressList )
		{
			Copy( parIpAddressList );
		}

		///<summary>
		///Adds an IP address to the list, unless the list is full or already contains it.
		///</summary>
		///<param name="parIpAddress">The IP address (String) that is to be added to the list.</param>
		public void AddItem( string parIpAddress )
		{
			if( this.list == null )
			{
				this.list = new List<string>();
			}
			// Once conMaxSize (10) addresses are stored, further adds are dropped silently. This
			// also applies during Copy and ReadAttributeXml.
			if( this.list.Count < conMaxSize )
			{
				// Prevent from duplicates.
				for( int i = 0; i < this.list.Count; i++ )
				{
					// Comparison is exact and case-sensitive, with no trimming or address parsing.
					if( this.list[ i ] == parIpAddress )
					{
						return;
					}
				}
				this.list.Add( parIpAddress );
			}
		}

		///<summary>
		///Removes an IP items from the address list.
		///</summary>
		///<param name="parIpAddress">Specifies the IP (String) that is to be removed from the list.</param>
		public void RemoveItem( string parIpAddress )
		{
			if( this.list != null )
			{
				for( int i = 0; i < this.list.Count; i++ )
				{
					if( this.list[ i ] == parIpAddress )
					{
						// Only the first match is removed; AddItem prevents duplicates, so there
						// is at most one.
						this.list.RemoveAt( i );
						return;
					}
				}
			}
		}

		///<summary>
		///Gets a string that identifies the IP address of the list at the specified index.
		///</summary>
		///<param name="parIndex">Index of IP address to be read.</param>
		///<returns>The IP address of the list at the specified index.</returns>
		public string GetItem( int parIndex )
		{
			if( this.list != null )
			{
				if( ( parIndex >= 0 ) && ( parIndex < this.list.Count ) )
				{
					return ( this.list[ parIndex ] );
				}
			}
			return ( null );
		}

		///<summary>
		///Gets a string that identifies the IP address of the list at the specified index.
		///</summary>
		///<param name="parIndex">Index of IP address to be read.</param>
		///<returns>The IP address of the list at the specified index.</returns>
		public string GetItemString( int parIndex )
		{
			if( this.list != null )
			{
				if( ( parIndex >= 0 ) && ( parIndex < this.list.Count ) )
				{
					return ( this.list[ parIndex ] );
				}
			}
			return ( null );
		}

		///<summary>
		///Copies one IP source list to the current list.
		///</summary>
		///<param name="parIpAddressList">Source list, the content of which is copied to the current list.</param>
		public void Copy( IpAddressList parIpAddressList )
		{
			if( this.list != null )
			{
				// Existing entries are cleared before copying; afterwards the source entries are
				// added in order, still capped at 10.
				this.list.Clear();
			}
			if( parIpAddressList != null )
			{
				for( int i = 0; i < parIpAddressList.Count; i++ )
				{
					this.AddItem( parIpAddressList.GetItem( i ) );
				}
			}
		}

		///<summary>
		///Used in tracer output, see DebugOut.
		///</summary>
		///<returns>A string containing the IP addresses.</returns>
		public string GetAsString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			for( int i = 0; i < Count; i++ )
			{
				if( i > 0 )
				{
					stringBuilder.Append( ", " );
				}
				stringBuilder.Append( GetItemString( i ) );
			}
			return ( stringBuilder.ToString() );
		}

		/// <summary>
		/// Writes IpAddressList to project file.
		/// </summary>
		/// <param name="parWriter">The XmlWriter used to write into the file.</param>
		public int WriteAttributeXml( XmlWriter parWriter )
		{
			int nrOfWrittenElements = 0;
			if( this.list != null )
			{
				for( int i = 0; i < this.list.Count; i++ )
				{
					// Names run IpAddress_0 upward in list order, matching what ReadAttributeXml
					// looks for.
					parWriter.Xml.WriteAttributeString( "IpAddress_" + i.ToString(), this.list[ i ].ToString() );
				}
			}
			return ( nrOfWrittenElements );
		}

		///<summary>
		///Reads IpAddressList from project file.
		///</summary>
		///<param name="parReader">The XmlReader used to read the file.</param>
		public void ReadAttributeXml( XmlReader parReader )
		{
			// Every index 0..9 is tried on its own, so a missing attribute does not stop the read.
			// Entries already in the list are kept, and duplicates are skipped by AddItem.
			for( int i = 0; i < conMaxSize; i++ )
			{
				string ipAddressName = "IpAddress_" + i.ToString();
				string ipAddress = String.Empty;
				if( parReader.Xml.ReadAttrString( ipAddressName, ref ipAddress ) == true )
				{
					AddItem( ipAddress );
				}
			}
		}
	}
}
