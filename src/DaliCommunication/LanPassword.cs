/*
 * Tracks whether a unit's LAN link has a password and whether communication is currently allowed,
 * and runs the password exchange over the adapter. Every request is answered in
 * PasswordStateResult. That method updates the two exposed values, stores a code used to encode
 * the next password check, and calls back the requester. CheckLanPassword decides, from the cached
 * state or a fresh query, whether to show a password dialog. The dialog is deferred through the
 * message center, and a cancelled or rejected entry closes the unit.
 */
namespace DaliCommunication
{
  using System;
  using Common;
  using Common.Forms;

  public class LanPassword : ElementDataItems
  {
    /// <summary>
    /// Shared by all instances and built once by the first constructor; each instance still creates
    /// its own two values from it.
    /// </summary>
    private static DataItemDiscriptorList dataItemList;
    public ValidBool lanPasswordExist;
    public ValidBool communicationEnabled;
    private uint encryptCode;
    private DaliUnit_BaseExtended daliUnit;

    public LanPassword( DaliUnit_BaseExtended parDaliUnit )
    {
      daliUnit = parDaliUnit;
      xmlName = "LanPassword";
      name = xmlName;
      if( dataItemList == null )
      {
        DataItemDiscriptor xDataItemDiscriptor = null;
        dataItemList = new DataItemDiscriptorList();
        xDataItemDiscriptor = new DataItemDiscriptor( "lanPasswordExist", "IDS_P_LanPasswordExist", "IDS_C_Default", true );
        xDataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add( xDataItemDiscriptor );
        xDataItemDiscriptor = new DataItemDiscriptor( "communicationEnabled", "IDS_P_CommunicationEnabled", "IDS_C_Default", true );
        xDataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add( xDataItemDiscriptor );
      }
      lanPasswordExist = new ValidBool( dataItemList.GetDataItemByName( "lanPasswordExist" ), this );
      dataItems.Add( lanPasswordExist );
      communicationEnabled = new ValidBool( dataItemList.GetDataItemByName( "communicationEnabled" ), this );
      dataItems.Add( communicationEnabled );
    }

    /// <summary>
    /// Looks up this class's descriptors first and falls back to the base class for any other name.
    /// </summary>
    public override DataItemDiscriptor GetDataItemDiscriptorByName( string parName )
    {
      DataItemDiscriptor xDataItemDiscriptor;
      xDataItemDiscriptor = dataItemList.GetDataItemByName( parName );
      if( xDataItemDiscriptor != null )
      {
        return xDataItemDiscriptor;
      }
      return base.GetDataItemDiscriptorByName( parName );
    }

    public override void FillDataItemDiscriptorList( DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax )
    {
      // Contributes only when deep is between 1 and deepMax; onlyDefault limits the contribution
      // to the password-exists entry. The base class is asked in every case.
      if( deep <= deepMax && deep > 0 )
      {
        if( onlyDefault )
        {
          list.AddItem( dataItemList.GetDataItemByName( "lanPasswordExist" ) );
        }
        else
        {
          list.AddList( dataItemList );
        }
      }
      base.FillDataItemDiscriptorList( list, onlyDefault, deep, deepMax );
    }


    /// <summary>
    /// Command 0x01 queries the state. Each request passes PasswordStateResult as the response
    /// handler and the caller's delegate as the tag, which reaches PasswordStateResult as parTag.
    /// All three requests return false without sending when the adapter is missing or offline.
    /// </summary>
    public bool QueryPasswordState( LanPasswordResultEventHandler dlgResult )
    {
      if( daliUnit == null || daliUnit.adapter == null || daliUnit.adapter.isOnline.Wert == false )
      {
        return false;
      }
      byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
      xSendPackage[ 0 ] = 0x01;
      return daliUnit.adapter.LanCodeSend( xSendPackage, PasswordStateResult, dlgResult );
    }

    public bool CheckPassword( string code, LanPasswordResultEventHandler dlgResult )
    {
      if( daliUnit == null || daliUnit.adapter == null || daliUnit.adapter.isOnline.Wert == false )
      {
        return false;
      }
      byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
      byte[] xPassword = new byte[ 16 ];
      xSendPackage[ 0 ] = 0x02;
      Binary.StringToBinary( code, xPassword, 0 );
      // The header is the serial number's low 32 bits plus a fixed offset plus the code from the
      // latest successful answer, added as unsigned 32-bit values that wrap. Each of the 16
      // password bytes is added to a header byte, cycling through the four with xCount & 3, and to
      // the matching key byte, keeping the low 8 bits. For example, byte 5 uses header byte 1. The
      // results go to package bytes 1 to 16.
      uint xHead = ( uint )( ( daliUnit.daliUnitProperties.SerialNumberAsNumber & 0xFFFFFFFF ) + 13864u + encryptCode );
      byte[] xKey = new byte[ 16 ]; // key placeholder
      byte[] xHeadByte = new byte[ 4 ];
      Binary.SetUInt32( xHeadByte, 0, xHead );
      for( int xCount = 0; xCount < 16; xCount++ )
      {
        xSendPackage[ xCount + 1 ] = ( byte )( xPassword[ xCount ] + xHeadByte[ xCount & 3 ] + xKey[ xCount ] );
      }
      return daliUnit.adapter.LanCodeSend( xSendPackage, PasswordStateResult, dlgResult );
    }

    public bool SetPassword( string newPassword, LanPasswordResultEventHandler dlgResult )
    {
      if( daliUnit == null || daliUnit.adapter == null || daliUnit.adapter.isOnline.Wert == false )
      {
        return false;
      }
      byte[] xSendPackage = new byte[ daliUnit.adapter.UserPackageSize ];
      xSendPackage[ 0 ] = 0x03;
      // The new password is placed from byte 1 as StringToBinary writes it, without the header
      // encoding CheckPassword applies.
      Binary.StringToBinary( newPassword, xSendPackage, 1 );
      return daliUnit.adapter.LanCodeSend( xSendPackage, PasswordStateResult, dlgResult );
    }

    /// <summary>
    /// Byte 0 equal to 0 marks a valid answer, and byte 1 then gives the state. An unknown state
    /// byte leaves both values unchanged and reports false. The code in bytes 2 to 5 is assembled
    /// with byte 2 as the lowest byte and kept for the next CheckPassword. The requester's delegate
    /// is called in every case, after the values are updated.
    /// </summary>
    public void PasswordStateResult( byte[] package, Object parTag )
    {
      LanPasswordResultEventHandler xLanPasswordResultEventHandler;
      xLanPasswordResultEventHandler = parTag as LanPasswordResultEventHandler;
      bool xAnswerYes = false;
      if( package[ 0 ] == 0 ) // OK
      {
        switch( package[ 1 ] )
        {
          case 0: // No password, communication enabled
            lanPasswordExist.ValidWert = false;
            communicationEnabled.ValidWert = true;
            xAnswerYes = true;
            break;
          case 1: // password exist, communication enabled
            lanPasswordExist.ValidWert = true;
            communicationEnabled.ValidWert = true;
            xAnswerYes = true;
            break;
          case 2: // password exist, communication disabled
            lanPasswordExist.ValidWert = true;
            communicationEnabled.ValidWert = false;
            xAnswerYes = true;
            break;
        }
        encryptCode = package[ 2 ] | ( ( uint )package[ 3 ] << 8 ) | ( ( uint )package[ 4 ] << 16 ) | ( ( uint )package[ 5 ] << 24 );
      }
      if( xLanPasswordResultEventHandler != null )
      {
        xLanPasswordResultEventHandler( daliUnit, xAnswerYes );
      }
    }

    /// <summary>
    /// Clearing both values makes the next CheckLanPassword query the unit again.
    /// </summary>
    public void GoOffline()
    {
      lanPasswordExist.Clear();
      communicationEnabled.Clear();
    }


    /// <summary>
    /// With a cached state, the dialog opens only when a password exists and communication is
    /// disabled. Otherwise the state is queried and DlgLanPasswordQueryState decides.
    /// </summary>
    public void CheckLanPassword( DaliUnit_BaseExtended parDaliUnit )
    {
      if( lanPasswordExist.Valid )
      {
        if( ( lanPasswordExist.Wert == true ) && ( communicationEnabled.Wert == false ) ) // offline
        {
          GoOnWithShowLanPasswordDialog( parDaliUnit );
        }
      }
      else
      {
        QueryPasswordState( DlgLanPasswordQueryState ); // get Password State
      }
    }

    /// <summary>
    /// After a fresh query the dialog opens whenever a password exists, whatever
    /// communicationEnabled says.
    /// </summary>
    public void DlgLanPasswordQueryState( DaliUnit_BaseExtended parDaliUnit, bool parOk )
    {
      if( lanPasswordExist.Valid )
      {
        if( lanPasswordExist.Wert == true )
        {
          GoOnWithShowLanPasswordDialog( parDaliUnit );
        }
      }
    }

    /// <summary>
    /// Set from the moment the dialog is scheduled until its outcome is known, so repeated checks
    /// open only one dialog.
    /// </summary>
    private bool flagDialogOpen;

    private void GoOnWithShowLanPasswordDialog( DaliUnit_BaseExtended parDaliUnit )
    {
      if( flagDialogOpen )
        return;
      flagDialogOpen = true;
      // The dialog is scheduled through the message center, with the unit as the first tag,
      // instead of being shown inside the calling handler.
      ChangeMessageCenter.AddRecallHandler( 100, DlgGoOnWithShowLanPasswordDialog, parDaliUnit, null, null );
    }

    private void DlgGoOnWithShowLanPasswordDialog( object tag1, object tag2, object tag3 )
    {
      PasswordForm xPasswordForm = new PasswordForm();
      xPasswordForm.PwdMode = PasswordForm.TypePwMode.Enter;
      xPasswordForm.TopicText = Resource.GetString( "IDS_L_PasswordLanEnter" );
      // On OK the flag stays set until DlgLanPasswordSetResult runs; on cancel it is cleared and
      // the unit is closed.
      if( xPasswordForm.ShowDialog() == System.Windows.Forms.DialogResult.OK ) // Password entered
      {
        CheckPassword( xPasswordForm.Password, DlgLanPasswordSetResult );
      }
      else
      {
        flagDialogOpen = false; // Password not entered -> close unit
        DaliUnit_BaseExtended xDaliUnit = tag1 as DaliUnit_BaseExtended;
        if( xDaliUnit != null )
        {
          xDaliUnit.Close();
        }
      }
    }

    public void DlgLanPasswordSetResult( DaliUnit_BaseExtended parDaliUnit, bool parOk )
    {
        flagDialogOpen = false;
        // PasswordStateResult has already updated communicationEnabled. If the check did not
        // enable communication, the unit is closed before the message is shown.
        if( communicationEnabled.Wert == false )
        {
          parDaliUnit.Close();
          System.Windows.Forms.MessageBox.Show( Resource.GetString( "IDS_I_WrongPassword" ) );
        }
    }
  }
}
