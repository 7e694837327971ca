/*
 * Runs file writes, file reads and folder listing against a DALI unit as request and acknowledge
 * exchanges over the unit's adapter, one package per step. A write is opened with a tag, and the
 * device answers with a handle. Each acknowledgement then triggers the next data chunk until an
 * empty read sends the close. A read follows the same open, repeated read and close pattern, and
 * it collects the chunks in a memory stream. Pending transfers live in the write and read lists,
 * which SetReceivedData searches by tag or handle to route each acknowledgement.
 */
namespace DaliCommunication
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Windows.Forms;
  using Common;

  /// <summary> 
  ///   This class encapsulate the file transfer.
  /// </summary> 
  public class FileTransfer : Element
  {
    #region Delegates
    /// <summary>
    /// Result callbacks: when parOk is false, parErrorId carries an error code. The read variant
    /// also passes the item that holds the collected data.
    /// </summary>
    public delegate void FileTransferResultEventHandler( bool parOk, byte parErrorId );
    public delegate void FileTransferReadResultEventHandler( bool parOk, FileTransferReadItem parFileTransferReadItem, byte parErrorId );
    public delegate void FileTransferFileNameResultEventHandler( bool parOk, int parIndex, string parFileName, uint parFileSize );
    #endregion Delegates

    #region Consts
    /// <summary>
    /// Command bytes go at offset 0 of each sent package, and each request's acknowledgement code
    /// is one higher than the request. SetReceivedData reads the acknowledgement code from offset 1
    /// of the received data.
    /// </summary>
    public enum TypeFileCommand : byte
    {
      OpenFileWrite = 0x01,
      OpenFileWriteAck = 0x02,
      WriteData = 0x03,
      WriteDataAck = 0x04,
      CloseFileWrite = 0x05,
      CloseFileWriteAck = 0x06,
      OpenFileRead = 0x0B,
      OpenFileReadAck = 0x0C,
      ReadData = 0x0D,
      ReadDataAck = 0x0E,
      CloseFileRead = 0x0F,
      CloseFileReadAck = 0x10,
      CleanUpFolder = 0x15,
      CleanUpFolderAck = 0x16,
      GetFileName = 0x1F,
      GetFileNameAck = 0x20,
    }
    #endregion Consts

    /// <summary>
    /// State of one pending read. The tag matches the open acknowledgement, the handle matches
    /// every later acknowledgement, and memoryStream collects the data. After a successful callback
    /// the item stays in the owner's list until CloseItem is called.
    /// </summary>
    public class FileTransferReadItem
    {
      public byte tag;
      public byte handle;
      public FileTransfer fileTransfer;
      public FileTransferReadResultEventHandler dlgResult;
      public MemoryStream memoryStream;
      public Progress progress;
      public byte progressChannel;

      public FileTransferReadItem( FileTransfer parFileTransfer )
      {
        fileTransfer = parFileTransfer;
      }

      public void CloseMemoryStream()
      {
        if( memoryStream != null )
        {
          memoryStream.Close();
          memoryStream.Dispose();
          memoryStream = null;
        }
      }

      /// <summary>
      /// Copies the whole collected stream, from position 0, into a newly created or truncated
      /// file. Returns false if no data was ever received, because the stream is only created on
      /// the first non-empty chunk. Also returns false when any I/O step throws.
      /// </summary>
      public bool WriteIntoFile( string parFilename )
      {
        try
        {
          if( memoryStream != null )
          {
            FileStream xFileStream = new FileStream( parFilename, FileMode.Create, FileAccess.Write );
            memoryStream.Position= 0;
            memoryStream.WriteTo( xFileStream );
            xFileStream.Close();
            return true;
          }
        }
        catch
        {
        }
        return false;
      }

      /// <summary>
      /// Releases the buffered data and removes the item from the owning FileTransfer's read list.
      /// The owner closes the stream a second time, which does nothing because the reference is
      /// already null.
      /// </summary>
      public void CloseItem()
      {
        CloseMemoryStream();
        if( fileTransfer != null )
        {
          fileTransfer.DeleteReadItem( this );
        }
      }

    }

    /// <summary>
    /// State of one pending write. As with reads, the tag matches the open acknowledgement and the
    /// handle matches the data and close acknowledgements. flagCloseMemoryStream records whether
    /// the item owns the stream.
    /// </summary>
    public class FileTransferWriteItem
    {
      public byte tag;
      public byte handle;
      public FileTransfer fileTransfer;
      public FileTransferResultEventHandler dlgResult;
      public MemoryStream memoryStream;
      public Progress progress;
      public byte progressChannel;
      public bool flagCloseMemoryStream;

      public FileTransferWriteItem( FileTransfer parFileTransfer )
      {
        fileTransfer = parFileTransfer;
      }

      /// <summary>
      /// Disposes the stream only when the item owns it; a caller-supplied stream is left open. In
      /// both cases the reference is dropped, so a second call does nothing.
      /// </summary>
      public void CloseMemoryStream()
      {
        if( memoryStream != null )
        {
          if( flagCloseMemoryStream )
          {
            memoryStream.Close();
            memoryStream.Dispose();
          }
          memoryStream = null;
        }
      }

      public void CloseItem()
      {
        CloseMemoryStream();
        if( fileTransfer != null )
        {
          fileTransfer.DeleteWriteItem( this );
        }
      }

    }

    #region Variables
    /// <summary>
    /// Every request method first checks that the unit is non-null and online, so without a unit
    /// they all return false.
    /// </summary>
    public DaliUnit_Base daliUnit;
    /// <summary>
    /// Only one file-name callback is held, so a second GetFileName before the answer arrives
    /// replaces the first callback.
    /// </summary>
    private FileTransferFileNameResultEventHandler dlgFileTransferFileNameResult;
    private List<FileTransferWriteItem> fileTransferWriteList = new List<FileTransferWriteItem>();
    private List<FileTransferReadItem> fileTransferReadList = new List<FileTransferReadItem>();
    #endregion Variables

    #region Construction and Destruction
    /// <summary> Create a FileTransfer object that is bind to a DALI unit object if a parameter parDaliUnit is given. </summary>
    /// <param name="parDaliUnit">DaliUnit_Base object. Null if FileTransfer class is used without DaliUnit. </param>
    public FileTransfer( DaliUnit_Base parDaliUnit )
    {
      xmlName = "FileTransfer";
      name = xmlName;
      daliUnit = parDaliUnit;
      if( daliUnit != null )
      {
        daliUnit.Add( this );
      }
    }

    /// <summary> Forced clean up all write/read items </summary>
    public void CleanUp()
    {
      // Discards all pending items without calling their result callbacks, and disposes only the
      // streams that each item owns.
      for( int xIndex = 0; xIndex < fileTransferWriteList.Count; xIndex++ )
      {
        fileTransferWriteList[xIndex].CloseMemoryStream();
      }
      fileTransferWriteList.Clear();
      for( int xIndex = 0; xIndex < fileTransferReadList.Count; xIndex++ )
      {
        fileTransferReadList[xIndex].CloseMemoryStream();
      }
      fileTransferReadList.Clear();
    }

    private FileTransferWriteItem GetNewFileTransferWriteItem()
    {
      // Hands out the lowest tag from 1 to 0xFD that no pending write uses, so up to 253 writes
      // can be open at once and tag 0 is never used. Example: with tags 1 and 3 pending, the new
      // item gets tag 2. Returns null when every tag is taken; otherwise the returned item is
      // already in the list.
      for( byte xTag = 1; xTag < 0xFE; xTag++ )
      {
        bool xFlagFound = true;
        for( int xCount = 0; xCount < fileTransferWriteList.Count; xCount++ )
        {
          if( fileTransferWriteList[xCount].tag == xTag )
          {
            xFlagFound = false;
            break;
          }
        }
        if( xFlagFound )
        {
          FileTransferWriteItem xFileTransferWriteItem = new FileTransferWriteItem( this );
          xFileTransferWriteItem.tag = xTag;
          fileTransferWriteList.Add( xFileTransferWriteItem );
          return xFileTransferWriteItem;
        }
      }
      return null;
    }

    #endregion Construction and Destruction

    #region Public methods

    /// <summary> Set file and progress, but do not start file transfer. </summary>
    /// <param name="parLocalFileName">Local file name.</param> 
    /// <param name="parProgress">Progress dialog.</param> 
    /// <param name="parProgressChannel">Channel number in progress dialog.</param> 
    /// <returns>Valid at true.</returns> 
    public bool WriteFileCalculateProgress( string parLocalFileName, Progress parProgress, byte parProgressChannel )
    {
      // Only measures the file and sizes the progress channel: the file is closed again and
      // nothing is sent. The step size is the package size less 3, the same value
      // WriteFileMemoryStream sets.
      if( daliUnit != null && daliUnit.IsOnline() )
      {
        try
        {
          FileStream xFileStream;
          xFileStream = System.IO.File.OpenRead( parLocalFileName );
          if( xFileStream != null )
          {
            uint xLength = ( uint )xFileStream.Length;
            xFileStream.Close();
            if( parProgress != null )
            {
              parProgress.SetStepCount( parProgressChannel, xLength, daliUnit.adapter.UserPackageSize - 3u );
            }
            return true;
          }
        }
        catch
        {
        }
      }
      return false;
    }

    /// <summary> Set the file name and file that shall be written. parDlgFileTransferResult will be called in case of success or error. </summary>
    /// <param name="parRemoteFileName">Remote file name.</param> 
    /// <param name="parLocalFileName">Local file name.</param> 
    /// <param name="parDlgFileTransferResult">Callback function.</param> 
    /// <param name="parProgress">Progress dialog.</param> 
    /// <param name="parProgressChannel">Channel number in progress dialog.</param> 
    /// <returns>Valid at true.</returns> 
    public bool WriteFileMemoryStreamFromFile( string parRemoteFileName, string parLocalFileName, FileTransferResultEventHandler parDlgFileTransferResult, Progress parProgress, byte parProgressChannel )
    {
      if( daliUnit != null && daliUnit.IsOnline() && parLocalFileName != null )
      {
        try
        {
          FileStream xFileStream;
          xFileStream = System.IO.File.OpenRead( parLocalFileName );
          if( xFileStream != null )
          {
            MemoryStream xMemoryStream = new MemoryStream();
            xMemoryStream.SetLength( xFileStream.Length );
            // Fills the memory stream's buffer directly, and the stream's position stays 0, so the
            // write later starts at the first byte. Passing true below makes the write item
            // dispose this stream when it finishes.
            xFileStream.Read( xMemoryStream.GetBuffer(), 0, ( int )xFileStream.Length );
            xFileStream.Close();
            return WriteFileMemoryStream( parRemoteFileName, xMemoryStream, true, parDlgFileTransferResult, parProgress, parProgressChannel );
          }
        }
        catch
        {
        }
      }
      return false;
    }

    /// <summary> Set the file name and memory stream that shall be written. parDlgFileTransferResult will be called in case of success or error. </summary>
    /// <param name="parFileName">File name.</param> 
    /// <param name="parWriteMemoryStream">MemoryStream on which the writing process reads.</param> 
    /// <param name="parDlgFileTransferResult">Callback function.</param> 
    /// <param name="parProgress">Progress dialog.</param> 
    /// <param name="parProgressChannel">Channel number in progress dialog.</param> 
    /// <returns>Valid at true.</returns> 
    public bool WriteFileMemoryStream( string parFileName, MemoryStream parWriteMemoryStream, FileTransferResultEventHandler parDlgFileTransferResult, Progress parProgress, byte parProgressChannel )
    {
      // The caller keeps ownership of the stream: the item drops its reference without closing it.
      return WriteFileMemoryStream( parFileName, parWriteMemoryStream, false, parDlgFileTransferResult, parProgress, parProgressChannel );
    }

    /// <summary> Set the file name and memory stream that shall be written. parDlgFileTransferResult will be called in case of success or error. </summary>
    /// <param name="parFileName">File name.</param> 
    /// <param name="parWriteMemoryStream">MemoryStream on which the writing process reads.</param> 
    /// <param name="parFlagCloseMemoryStream">true if write process shall close the memory stream after writing, false otherwise.</param> 
    /// <param name="parDlgFileTransferResult">Callback function.</param> 
    /// <param name="parProgress">Progress dialog.</param> 
    /// <param name="parProgressChannel">Channel number in progress dialog.</param> 
    /// <returns>Valid at true.</returns> 
    public bool WriteFileMemoryStream( string parFileName, MemoryStream parWriteMemoryStream, bool parFlagCloseMemoryStream, FileTransferResultEventHandler parDlgFileTransferResult, Progress parProgress, byte parProgressChannel )
    {
      if( daliUnit != null && daliUnit.IsOnline() && parWriteMemoryStream != null )
      {
        FileTransferWriteItem xFileTransferWriteItem = GetNewFileTransferWriteItem();
        if( xFileTransferWriteItem == null )
        {
          return false;
        }
        xFileTransferWriteItem.dlgResult = parDlgFileTransferResult;
        xFileTransferWriteItem.memoryStream = parWriteMemoryStream;
        xFileTransferWriteItem.flagCloseMemoryStream = parFlagCloseMemoryStream;
        xFileTransferWriteItem.progress = parProgress;
        xFileTransferWriteItem.progressChannel = parProgressChannel;
        if( xFileTransferWriteItem.progress != null )
        {
          xFileTransferWriteItem.progress.SetStepCount( xFileTransferWriteItem.progressChannel, ( uint )xFileTransferWriteItem.memoryStream.Length, daliUnit.adapter.UserPackageSize - 3u );
        }
        // Open request layout: command at byte 0, tag at byte 1, file name from byte 2. The stream
        // is later read from its current position.
        byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
        xSendPackage[ 0 ] = ( byte )TypeFileCommand.OpenFileWrite;
        xSendPackage[ 1 ] = xFileTransferWriteItem.tag;
        Binary.StringToBinary( parFileName, xSendPackage, 2 );
        return daliUnit.adapter.FileTransferSend( xSendPackage, null, null );
      }
      return false;
    }

    /// <summary>
    /// Sends the next chunk after an acknowledgement. Byte 1 is the handle, byte 2 the chunk
    /// length, and the data starts at byte 3, up to the package size minus 4 bytes. Example: with a
    /// 64-byte package, a 150-byte stream goes out as 60, 60 and 30 bytes. The next acknowledgement
    /// then reads 0 bytes, which sends CloseFileWrite instead. The progress channel advances on
    /// every call, the close included.
    /// </summary>
    private void WriteNextMemoryStreamItem( FileTransferWriteItem parWriteItem )
    {
      if( parWriteItem != null )
      {
        byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
        xSendPackage[ 1 ] = parWriteItem.handle;
        xSendPackage[ 2 ] = ( byte )parWriteItem.memoryStream.Read( xSendPackage, 3, xSendPackage.Length - 4 );
        if( xSendPackage[ 2 ] > 0 )
        {
          xSendPackage[ 0 ] = ( byte )TypeFileCommand.WriteData;
          daliUnit.adapter.FileTransferSend( xSendPackage, null, null );
        }
        else
        {
          xSendPackage[ 0 ] = ( byte )TypeFileCommand.CloseFileWrite;
          daliUnit.adapter.FileTransferSend( xSendPackage, null, null );
        }
        if( parWriteItem.progress != null )
        {
          parWriteItem.progress.SetStepNext( parWriteItem.progressChannel );
        }
      }
    }

    /// <summary>
    /// Disposes the stream if the item owns it and drops the item from the write list. The result
    /// callback is not called.
    /// </summary>
    public void DeleteWriteItem( FileTransferWriteItem parFileTransferWriteItem )
    {
      if( parFileTransferWriteItem != null )
      {
        parFileTransferWriteItem.CloseMemoryStream();
        try
        {
          fileTransferWriteList.Remove( parFileTransferWriteItem );
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Uses the same tag allocation as writes, but over the separate read list, so read and write
    /// tags may coincide.
    /// </summary>
    private FileTransferReadItem GetNewFileTransferReadItem()
    {
      for( byte xTag = 1; xTag < 0xFE; xTag++ )
      {
        bool xFlagFound = true;
        for( int xCount = 0; xCount < fileTransferReadList.Count; xCount++ )
        {
          if( fileTransferReadList[ xCount ].tag == xTag )
          {
            xFlagFound = false;
            break;
          }
        }
        if( xFlagFound )
        {
          FileTransferReadItem xFileTransferReadItem = new FileTransferReadItem( this );
          xFileTransferReadItem.tag = xTag;
          fileTransferReadList.Add( xFileTransferReadItem );
          return xFileTransferReadItem;
        }
      }
      return null;
    }

    /// <summary>
    /// Sends OpenFileRead with the tag at byte 1 and the file name from byte 2. The answer arrives
    /// as OpenFileReadAck.
    /// </summary>
    public bool ReadFileData( string parFileName, FileTransferReadResultEventHandler parDlgResult, Progress parProgress, byte parProgressChannel )
    {
      if( daliUnit != null && daliUnit.IsOnline() )
      {
        FileTransferReadItem xFileTransferReadItem = GetNewFileTransferReadItem();
        if( xFileTransferReadItem == null )
        {
          return false;
        }
        xFileTransferReadItem.dlgResult = parDlgResult;
        xFileTransferReadItem.progress = parProgress;
        xFileTransferReadItem.progressChannel = parProgressChannel;
        byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
        xSendPackage[ 0 ] = ( byte )TypeFileCommand.OpenFileRead;
        xSendPackage[ 1 ] = xFileTransferReadItem.tag;
        Binary.StringToBinary( parFileName, xSendPackage, 2 );
        daliUnit.adapter.FileTransferSend( xSendPackage, null, null );
        return true;
      }
      return false;
    }

    /// <summary>
    /// Asks for the next segment of the file behind the handle; the answer arrives as ReadDataAck.
    /// </summary>
    private void ReadNextItem( byte parHandle )
    {
      byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
      xSendPackage[ 0 ] = ( byte )TypeFileCommand.ReadData;
      xSendPackage[ 1 ] = parHandle;
      daliUnit.adapter.FileTransferSend( xSendPackage, null, null );
    }

    private void ReadFileClose( byte parHandle )
    {
      byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
      xSendPackage[ 0 ] = ( byte )TypeFileCommand.CloseFileRead;
      xSendPackage[ 1 ] = parHandle;
      daliUnit.adapter.FileTransferSend( xSendPackage, null, null );
    }

    /// <summary>
    /// Disposes the collected data and drops the item from the read list without calling its
    /// callback.
    /// </summary>
    public void DeleteReadItem( FileTransferReadItem parFileTransferReadItem )
    {
      if( parFileTransferReadItem != null )
      {
        parFileTransferReadItem.CloseMemoryStream();
        try
        {
          fileTransferReadList.Remove( parFileTransferReadItem );
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Request layout: command at byte 0, the value 1 at byte 1, the index as a 16-bit value at
    /// byte 2, the folder name from byte 4 and the extension from byte 29, so the folder field
    /// spans bytes 4 to 28. Only this request passes a response handler to the adapter. The
    /// transfer commands pass none, and their acknowledgements are handled in SetReceivedData.
    /// </summary>
    public bool GetFileName( string parFolderName, string parExtension, ushort parIndex, FileTransferFileNameResultEventHandler parDlgFileTransferFileNameResult )
    {
      if( daliUnit != null && daliUnit.IsOnline() )
      {
        dlgFileTransferFileNameResult = parDlgFileTransferFileNameResult;
        byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
        xSendPackage[ 0 ] = ( byte )TypeFileCommand.GetFileName;
        xSendPackage[ 1 ] = 1;// extended Version with file size;
        Binary.SetUInt16( xSendPackage, 2, parIndex );
        Binary.StringToBinary( parFolderName, xSendPackage, 4 );
        Binary.StringToBinary( parExtension, xSendPackage, 29 );
        daliUnit.adapter.FileTransferSend( xSendPackage, DlgGetFileName, null );
        return true;
      }
      return false;
    }

    /// <summary>
    /// Here the acknowledgement code sits at byte 0, unlike in SetReceivedData. If byte 4 is 0
    /// there is no name: the callback still gets true, together with the 16-bit value from byte 2,
    /// a null name and size 0. Otherwise the name is read from up to 60 bytes starting at byte 4,
    /// and the size as a 32-bit value at byte 64. Any other code reports false.
    /// </summary>
    private void DlgGetFileName( byte[] parData, object parTag )
    {
      if( dlgFileTransferFileNameResult != null )
      {
        if( parData[ 0 ] == ( byte )TypeFileCommand.GetFileNameAck )
        {
          int xCount = Binary.GetUInt16( parData, 2 );
          if( parData[ 4 ] == 0 )
          {
            dlgFileTransferFileNameResult( true, xCount, null, 0 );
          }
          else
          {
            string xFileName = Binary.BinaryToString( parData, 4, 60 );
            uint xFileSize = Binary.GetUInt32( parData, 64 );
            dlgFileTransferFileNameResult( true, xCount, xFileName, xFileSize );
          }
        }
        else
        {
          dlgFileTransferFileNameResult( false, 0, null, 0 );
        }
      }
    }

    #endregion Public methods

    #region Processing received data

    /// <summary>
    /// Routes one acknowledgement. Byte 1 is the code and byte 2 the tag (for open
    /// acknowledgements) or the handle (for all others). Byte 3 is an error code, where 0 means
    /// success. Codes not listed here are ignored.
    /// </summary>
    public void SetReceivedData( byte[] parData )
    {
      switch( ( TypeFileCommand )parData[ 1 ] )
      {
        case TypeFileCommand.OpenFileWriteAck:
          for( int xCount = 0; xCount < fileTransferWriteList.Count; xCount++ )
          {
            if( fileTransferWriteList[ xCount ].tag == parData[ 2 ] )
            {
              // On success, byte 4 is the handle the device assigned. From here on the item is
              // matched by handle, and the first chunk goes out at once.
              if( parData[ 3 ] == 0 ) // if no error
              {
                fileTransferWriteList[ xCount ].handle = parData[ 4 ];
                WriteNextMemoryStreamItem( fileTransferWriteList[ xCount ] );
              }
              else
              {
                // A refused open reports the device's error code and drops the item.
                if( fileTransferWriteList[ xCount ].dlgResult != null )
                {
                  fileTransferWriteList[ xCount ].dlgResult( false, parData[ 3 ] );
                }
                DeleteWriteItem( fileTransferWriteList[ xCount ] );
              }
            }
          }
          break;
        case TypeFileCommand.WriteDataAck:
          for( int xCount = 0; xCount < fileTransferWriteList.Count; xCount++ )
          {
            // Only the first item with that handle gets the next chunk.
            if( fileTransferWriteList[ xCount ].handle == parData[ 2 ] )
            {
              WriteNextMemoryStreamItem( fileTransferWriteList[ xCount ] );
              break;
            }
          }
          break;
        case TypeFileCommand.CloseFileWriteAck:
          for( int xCount = 0; xCount < fileTransferWriteList.Count; xCount++ )
          {
            if( fileTransferWriteList[ xCount ].handle == parData[ 2 ] )
            {
              // The stream is released before the callback runs, and CloseItem then removes the
              // item from the list.
              fileTransferWriteList[ xCount ].CloseMemoryStream();
              if( fileTransferWriteList[ xCount ].dlgResult != null )
              {
                if( parData[ 3 ] == 0 )
                {
                  fileTransferWriteList[ xCount ].dlgResult( true, 0 );
                }
                else
                {
                  fileTransferWriteList[ xCount ].dlgResult( false, parData[ 3 ] );
                }
              }
              fileTransferWriteList[ xCount ].CloseItem();
            }
          }
          break;
        case TypeFileCommand.OpenFileReadAck:
          for( int xCount = 0; xCount < fileTransferReadList.Count; xCount++ )
          {
            if( fileTransferReadList[ xCount ].tag == parData[ 2 ] )
            {
              // Bytes 5 and 6 hold the segment count, so this progress channel counts segments
              // rather than bytes.
              if( parData[ 3 ] == 0 ) // if no error
              {
                fileTransferReadList[ xCount ].handle = parData[ 4 ];
                if( fileTransferReadList[ xCount ].progress != null )
                {
                  ushort xSegmentCount = Binary.GetUInt16( parData, 5 );
                  fileTransferReadList[ xCount ].progress.SetStepCount( fileTransferReadList[ xCount ].progressChannel, xSegmentCount );
                }
                ReadNextItem( fileTransferReadList[ xCount ].handle );
              }
              else
              {
                if( fileTransferReadList[ xCount ].dlgResult != null )
                {
                  fileTransferReadList[ xCount ].dlgResult( false, null, parData[ 3 ] );
                }
                // The item is removed directly, without DeleteReadItem, because no stream exists
                // before the first chunk.
                fileTransferReadList.RemoveAt( xCount );
              }
              break;
            }
          }
          break;
        case TypeFileCommand.ReadDataAck:
          for( int xCount = 0; xCount < fileTransferReadList.Count; xCount++ )
          {
            if( fileTransferReadList[ xCount ].handle == parData[ 2 ] )
            {
              if( parData[ 3 ] == 0 ) // if no error
              {
                // A zero length in byte 4 marks the end of the file. Progress completes,
                // CloseFileRead is sent, and the callback receives the item with its collected
                // data; the item then stays listed until its CloseItem is called. Without a
                // callback the item is deleted at once.
                if( parData[ 4 ] == 0 )
                {
                  if( fileTransferReadList[ xCount ].progress != null )
                  {
                    fileTransferReadList[ xCount ].progress.SetStepFinished( fileTransferReadList[ xCount ].progressChannel );
                  }
                  ReadFileClose( fileTransferReadList[ xCount ].handle );
                  if( fileTransferReadList[ xCount ].dlgResult != null )
                  {
                    fileTransferReadList[ xCount ].dlgResult( true, fileTransferReadList[ xCount ], parData[ 3 ] );
                  }
                  else
                  {
                    DeleteReadItem( fileTransferReadList[ xCount ] );
                  }
                }
                else
                {
                  if( fileTransferReadList[ xCount ].progress != null && fileTransferReadList[ xCount ].progress != null )
                  {
                    fileTransferReadList[ xCount ].progress.SetStepNext( fileTransferReadList[ xCount ].progressChannel );
                  }
                  // The stream is created only on the first non-empty segment. Each segment
                  // appends byte-4 many bytes taken from byte 5, and then the next segment is
                  // requested.
                  if( fileTransferReadList[ xCount ].memoryStream == null )
                  {
                    fileTransferReadList[ xCount ].memoryStream = new MemoryStream();
                  }
                  fileTransferReadList[ xCount ].memoryStream.Write( parData, 5, parData[ 4 ] );
                  ReadNextItem( fileTransferReadList[ xCount ].handle );
                }
              }
              else
              {
                // A read error reports the fixed id 10 instead of the received error byte, and the
                // item is removed.
                if( fileTransferReadList[ xCount ].dlgResult != null )
                {
                  fileTransferReadList[ xCount ].dlgResult( false, null, 10 );
                }
                fileTransferReadList.RemoveAt( xCount );
              }
            }
          }
          break;
        case TypeFileCommand.CloseFileReadAck:
          for( int xCount = 0; xCount < fileTransferReadList.Count; xCount++ )
          {
            // Only items without a callback are deleted here; items handed to a callback are
            // removed by their own CloseItem.
            if( ( fileTransferReadList[ xCount ].handle == parData[ 2 ] ) && ( fileTransferReadList[ xCount ].dlgResult == null ) )
            {
              DeleteReadItem( fileTransferReadList[ xCount ] );
            }
          }
          break;
      }
    }
    #endregion Processing received data

  }
}
