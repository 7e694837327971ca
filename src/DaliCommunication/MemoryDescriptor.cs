/*
 * Describes where one data item lives in a unit's byte-addressed memory: a start byte and byte
 * count, optionally a bit offset and bit count, the byte order, a string format, and property
 * conditions attached to it. The constructors derive the byte count from the form given. The
 * address properties report inclusive end positions and treat a bit count of 0 as a whole byte.
 */
namespace DaliCommunication
{
  using System.Collections.Generic;
  using System.Text;
  using Common;

  public class MemoryDescriptor
  {
    #region Variables
    public DataItemDiscriptor dataItem;
    public int byteStart;
    public int byteCount;
    public byte bitAddress;
    public int bitCount;
    private bool bigEndian;
    public TypeMemoryStringFormat stringFormat;
    private List<MemoryDescriptorDependency> dependencies;
    #endregion Variables


    /// <summary>
    /// Single-byte form: bitCount stays 0, which EndBit and BitCount read as the full byte.
    /// </summary>
    public MemoryDescriptor( DataItemDiscriptor parDataItem, int parByteStart )
    {
      dataItem = parDataItem;
      byteStart = parByteStart;
      byteCount = 1;
    }

    public MemoryDescriptor( DataItemDiscriptor parDataItem, int parByteStart, int parByteEnd )
    {
      dataItem = parDataItem;
      byteStart = parByteStart;
      // Inclusive range, and a reversed range collapses to one byte. Example: bytes 10 to 13 give
      // byteCount 4 and bitCount 32.
      if( parByteStart <= parByteEnd )
      {
        byteCount = parByteEnd - parByteStart + 1;
      }
      else
      {
        byteCount = 1;
      }
      bitCount = byteCount * 8;
    }

    public MemoryDescriptor( DataItemDiscriptor parDataItem, int parByteStart, int parByteEnd, bool parBigEndian )
    {
      dataItem = parDataItem;
      byteStart = parByteStart;
      bigEndian = parBigEndian;
      if( parByteStart <= parByteEnd )
      {
        byteCount = parByteEnd - parByteStart + 1;
      }
      else
      {
        byteCount = 1;
      }
      bitCount = byteCount * 8;
    }

    public MemoryDescriptor( DataItemDiscriptor parDataItem, int parByteStart, byte parBitStart, byte parBitCount )
    {
      dataItem = parDataItem;
      byteStart = parByteStart;
      // The byte count is the bits spanned, rounded up to whole bytes. Example: start bit 6 with 4
      // bits ends at bit 10, so byteCount is 2, EndAddress is byteStart + 1 and EndBit is (6 + 4 -
      // 1) % 8 = 1.
      int xBitEnd = parBitStart + parBitCount;
      byteCount = xBitEnd / 8;
      if( xBitEnd % 8 != 0 )
      {
        byteCount++;
      }
      bitAddress = parBitStart;
      bitCount = parBitCount;
    }

    /// <summary>
    /// String form: bitCount stays 0, so BitCount reports 8.
    /// </summary>
    public MemoryDescriptor( DataItemDiscriptor parDataItem, int parByteStart, int parByteEnd, TypeMemoryStringFormat parStringFormat )
    {
      dataItem = parDataItem;
      byteStart = parByteStart;
      stringFormat = parStringFormat;
      if( parByteStart <= parByteEnd )
      {
        byteCount = parByteEnd - parByteStart + 1;
      }
      else
      {
        byteCount = 1;
      }
    }

    public int StartAddress
    {
      get
      {
        return byteStart;
      }
    }

    public int EndAddress
    {
      get
      {
        return byteStart + byteCount - 1;
      }
    }

    public byte StartBit
    {
      get
      {
        return bitAddress;
      }
    }

    public byte EndBit
    {
      get
      {
        if( bitCount == 0 )
        {
          return 7;
        }
        return ( byte )( ( bitAddress + bitCount - 1 ) % 8 );
      }
    }

    public int BitCount
    {
      get
      {
        if( bitCount == 0 )
        {
          return 8;
        }
        return bitCount;
      }
    }

    public int BytCount
    {
      get
      {
        return byteCount;
      }
    }

    public bool BigEndian
    {
      get
      {
        return bigEndian;
      }
      set
      {
        bigEndian = value;
      }
    }

    public override string ToString()
    {
      StringBuilder xStringBuilder = new StringBuilder();
      if( dataItem != null )
      {
        xStringBuilder.Append( dataItem.Name );
      }
      else
      {
        xStringBuilder.Append( "?" );
      }
      // Byte notation is used only when the item starts at bit 0 and spans 0 or 8 bits. A range of
      // bytes 10 to 13 has bitCount 32, so it prints as Name (10,0 - 13,7 ).
      if( ( StartBit == 0 ) && ( ( bitCount == 0 ) || ( bitCount == 8 ) ) )
      {
        xStringBuilder.Append( " (" + byteStart.ToString() + " - " + EndAddress.ToString() + " )" );
      }
      else
      {
        xStringBuilder.Append( " (" + byteStart.ToString() + "," + bitAddress.ToString() + " - " + EndAddress.ToString() + "," + EndBit.ToString() + " )" );
      }
      return xStringBuilder.ToString();
    }

    #region Dependency
    public int DependencyCount
    {
      get
      {
        if( dependencies != null )
        {
          return dependencies.Count;
        }
        return 0;
      }
    }
    /// <summary>
    /// The list is created on the first add. Dependencies keep their insertion order, and
    /// duplicates are kept.
    /// </summary>
    public void DependencyAdd( string parPropertyId, int parPropertyValue )
    {
      if( dependencies == null )
      {
        dependencies = new List<MemoryDescriptorDependency>();
      }
      dependencies.Add( new MemoryDescriptorDependency( parPropertyId, parPropertyValue ) );
    }

    /// <summary>
    /// Returns null when there are no dependencies or the index is past the end.
    /// </summary>
    public MemoryDescriptorDependency DependencyGet( int parIndex )
    {
      if( dependencies != null )
      {
        if( dependencies.Count > parIndex )
        {
          return dependencies[ parIndex ];
        }
      }
      return null;
    }
    #endregion Dependency

  }

  /// <summary>
  /// Pairs a property id with a value, and neither can change after construction.
  /// </summary>
  public class MemoryDescriptorDependency
  {

    #region Properties
    public string PropertyId
    {
      get
      {
        return propertyId;
      }
    }
    public int PropertyValue
    {
      get
      {
        return propertyValue;
      }
    }
    #endregion Properties

    #region Variables
    protected string propertyId = string.Empty;
    protected int propertyValue;
    #endregion Variables

    public MemoryDescriptorDependency( string parPropertyId, int parPropertyValue )
    {
      propertyId = parPropertyId;
      propertyValue = parPropertyValue;
    }
  }
}
