using Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;

namespace DaliCommunication
{
  /// <summary>
  /// Holds a device configuration image with its base address, plus the state values last read from
  /// the device. Each request runs one at a time, guarded by mode.
  /// </summary>
  public class ConfigurationBinary : ElementDataItems
  {
    // ----------------------------------
    private static DataItemDiscriptorList dataItemList;
    /// <summary>
    /// Constructes the list of properties in a list with information 
    /// about name, default, editorclass and resssource strings for name and category
    /// </summary>
    public void Init()
    {
      xmlName = "ConfigurationBinary";
      name = "ConfigurationBinary";

      // The descriptor list is static, so it is built once and shared by all instances. Each
      // instance wraps the shared descriptors in its own values.
      if (dataItemList == null)
      {
        DataItemDiscriptor DataItemDiscriptor = null;
        //
        dataItemList = new DataItemDiscriptorList();
        //
        // State
        //
        DataItemDiscriptor = new DataItemDiscriptor("play", "IDS_P_Play", "IDS_C_State", true);
        DataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add(DataItemDiscriptor);
        //
        DataItemDiscriptor = new DataItemDiscriptor("plugPlayMode", "IDS_P_PlugPlayMode", "IDS_C_State", true);
        DataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add(DataItemDiscriptor);
        //
        DataItemDiscriptor = new DataItemDiscriptor("changeConfigurationSupported", "IDS_P_ChangeConfigurationSupported", "IDS_C_State", true);
        DataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add(DataItemDiscriptor);

        DataItemDiscriptor = new DataItemDiscriptor("changeConfiguration", "IDS_P_ChangeConfiguration", "IDS_C_State", true);
        DataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add(DataItemDiscriptor);

        DataItemDiscriptor = new DataItemDiscriptor("lockState", "IDS_P_LockState", "IDS_C_State", true);
        DataItemEditor_ListToByte DataitemEditor_ListToByte = new DataItemEditor_ListToByte(true);
        DataItemDiscriptor.DataItemEditor = DataitemEditor_ListToByte;
        // These byte values are the ones QueryLockStateResult stores: 0, 1, and 0xff for any other
        // answer.
        DataitemEditor_ListToByte.AddItem(0, "IDS_V_Enabled");
        DataitemEditor_ListToByte.AddItem(1, "IDS_V_Disabled");
        DataitemEditor_ListToByte.AddItem(255, "IDS_V_NotSupported");
        dataItemList.list.Add(DataItemDiscriptor);

        DataItemDiscriptor = new DataItemDiscriptor("passwordSupported", "IDS_P_PasswordSupported", "IDS_C_State", true);
        DataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
        dataItemList.list.Add(DataItemDiscriptor);

        DataItemDiscriptor = new DataItemDiscriptor("appliedPassword", "IDS_P_AppliedPassword", "IDS_C_State", false);
        DataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
        dataItemList.list.Add(DataItemDiscriptor);
      }

      // State
      play = new ValidBool(dataItemList.GetDataItemByName("play"), this);
      dataItems.Add(play);

      plugPlayMode = new ValidBool(dataItemList.GetDataItemByName("plugPlayMode"), this);
      dataItems.Add(plugPlayMode);

      changeConfigurationSupported = new ValidBool(dataItemList.GetDataItemByName("changeConfigurationSupported"), this);
      dataItems.Add(changeConfigurationSupported);

      changeConfiguration = new ValidBool(dataItemList.GetDataItemByName("changeConfiguration"), this);
      dataItems.Add(changeConfiguration);

      lockState = new ValidByte(dataItemList.GetDataItemByName("lockState"), this);
      dataItems.Add(lockState);


      passwordSupported = new ValidBool(dataItemList.GetDataItemByName("passwordSupported"), this);
      dataItems.Add(passwordSupported);

      appliedPassword = new ValidString(dataItemList.GetDataItemByName("appliedPassword"), this);
      dataItems.Add(appliedPassword);
    }


    /// <summary>
    /// Default constructor: Inits the variables
    /// </summary>
    public ConfigurationBinary()
    {
      Init();
    }

    /// <summary>
    /// Constructor with DaliUnit parameter
    /// </summary>
    /// <param name="parDaliUnit">DaliUnit</param>
    public ConfigurationBinary(DaliUnit_BaseExtended parDaliUnit)
    {
      daliUnit = parDaliUnit;
      Init();
    }

    /// <summary>
    /// Find DataItemDiscriptor to given name
    /// </summary>
    /// <param name="parName">Given name</param>
    /// <returns>Fount DataItemDiscriptor or null</returns>
    public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
    {
      // The class's own descriptors take precedence over the base class ones with the same name.
      DataItemDiscriptor locDataItemDiscriptor = dataItemList.GetDataItemByName(parName);
      if (locDataItemDiscriptor != null) return locDataItemDiscriptor;
      return base.GetDataItemDiscriptorByName(parName);
    }

    /// <summary>
    /// Adds itself and all children to a given list
    /// </summary>
    /// <param name="list">List to add</param>
    /// <param name="onlyDefault">true, if only default properties shoud be shown</param>
    /// <param name="deep">Actual deep of element</param>
    /// <param name="deepMax">Maximum deep of element to show</param>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      // This class's descriptors are listed only within the depth window 0 < deep <= deepMax. The
      // base class is asked in every case.
      if (deep <= deepMax && deep > 0)
      {
        if (onlyDefault)
        {
          list.AddItem(dataItemList.GetDataItemByName("play"));
          list.AddItem(dataItemList.GetDataItemByName("plugPlayMode"));
          list.AddItem(dataItemList.GetDataItemByName("changeConfigurationSupported"));
          list.AddItem(dataItemList.GetDataItemByName("changeConfiguration"));
          list.AddItem(dataItemList.GetDataItemByName("lockState"));
          list.AddItem(dataItemList.GetDataItemByName("passwordSupported"));
          list.AddItem(dataItemList.GetDataItemByName("appliedPassword"));
        }
        else
        {
          list.AddList(dataItemList);
        }
      }
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// If subclass has only it's own DataItemDiscriptorList and contains all it's data, 
    /// this data can easily set and gets by the general routines in the base class.
    /// If subclass has more DataItemDiscriptorList's, inherits this method, it and call the specific routines of 
    /// the subclass have to ensure the conversation between the ValidValue and the property of the element
    /// </summary>
    /// <param name="parDiscriptor">Given DataItemDiscriptor</param>
    /// <returns>Converted value or comment</returns>
    public override StringObject GetDataItemStringObject(DataItemDiscriptor parDiscriptor)
    {
      return base.GetDataItemStringObject(parDiscriptor);
    }



    /// <summary>
    /// Resets the class for communication with a device
    /// </summary>
    public void GoOnline()
    {
      if (daliUnit != null && daliUnit.adapter != null) Scan(daliUnit.adapter, null);
      mode = TypeMode.Nothing;
    }

    /// <summary>
    /// Resets the class for communication with a device
    /// </summary>
    public void GoOffline()
    {
      ClearStoredState();
    }

    // Mode of operation with the device
    private enum TypeMode
    {
      /// <summary>
      /// Nothing means no request is pending. Every request except QueryGuid and
      /// SetDefaultLightOnForNextInternalStorage refuses to start unless the mode is Nothing, and
      /// the result handlers set it back.
      /// </summary>
      Nothing = 0, Write = 1, Read, UpdateSize, Stop, ReadAndStart, GoOn, QueryGuid, LockState, CheckPassword, PasswordState, PlayState, ConnectionState,
    };

    /// <summary>
    /// Scans the state from a device and handles the results
    /// </summary>
    /// <param name="parAdapter">Communication adapter</param>
    /// <param name="parDlgProcessResult">Result handler</param>
    /// <returns>true if started, false if already connected or adpater not online</returns>
    public bool Scan(Adapter.Adapter_Base parAdapter, ActionResultEventHandler parDlgProcessResult)
    {
      // A non-null dlgProcessResult marks a scan in progress, so a second Scan is refused until
      // the first has reported. A null handler is allowed but does not mark one.
      if (parAdapter != null && parAdapter.isOnline.Wert && dlgProcessResult == null)
      {
        adapter = parAdapter;
        dlgProcessResult = parDlgProcessResult;
        // Scan runs three queries one after another: play state, then lock state, then password
        // state. Each result handler starts the next.
        if (QueryPlayState(adapter, new PlayStateResultEventHandler(DlgPlayStateResult))) return true;
        // The handler is released when the first send fails, so a later Scan is not blocked.
        dlgProcessResult = null;
      }
      return false;
    }


    private void DlgPlayStateResult(bool parOk, bool parFlagRunning, bool parFlagMode, bool parFlagVariableChangeExist, bool parFlagChange, TypeConfigurationError parError)
    {
      // no error
      if (parOk)
      {
        if (QueryLockState(adapter, new LockStateResultEventHandler(DlgLockStateResult))) return;
      }
      // error
      ClearStoredState();
      if (dlgProcessResult != null)
      {
        dlgProcessResult(false, new ErrorContainer("IDS_E_DaliUnitCom", "Error in communication to the device", this));
        dlgProcessResult = null;
      }
    }

    private void DlgLockStateResult(bool parOk, TypeLockState parLockState, TypeConfigurationError parError)
    {
      // no error
      if (parOk)
      {
        // A device that reports the lock state as not supported ends the scan with an error, even
        // though the answer itself was valid.
        if (parLockState != TypeLockState.NotSupportet)
        {
          if (QueryPasswordState(adapter, new PasswordStateResultEventHandler(DlgPasswordStateResult))) return;
        }
      }
      // error
      ClearStoredState();
      if (dlgProcessResult != null)
      {
        dlgProcessResult(false, new ErrorContainer("IDS_E_DaliUnitCom", "Error in communication to the device", this));
        dlgProcessResult = null;
      }
    }


    private void DlgPasswordStateResult(DaliUnit_BaseExtended parDaliUnit, bool parOk, TypePasswordState parPasswordState, TypeConfigurationError parError)
    {
      // no error
      if (parOk && parPasswordState != TypePasswordState.Unknow)
      {
        // Only a password state other than Unknow completes the scan successfully. Any other
        // outcome clears all stored state.
        if (dlgProcessResult != null)
        {
          dlgProcessResult(true, null);
          dlgProcessResult = null;
        }
      }
      else
      {
        ClearStoredState();
        // error
        if (dlgProcessResult != null)
        {
          dlgProcessResult(false, new ErrorContainer("IDS_E_DaliUnitCom", "Error in communication to the device", this));
          dlgProcessResult = null;
        }
      }
    }


    /// <summary>
    /// Clears all wev values
    /// </summary>
    private void ClearStoredState()
    {
      play.Clear();
      plugPlayMode.Clear();
      changeConfigurationSupported.Clear();
      changeConfiguration.Clear();
      lockState.Clear();
      passwordSupported.Clear();
      // appliedPassword is not cleared here; only the values read from the device are.
      mode = TypeMode.Nothing;
    }




    //---------------------------------------------------------
    /// <summary>
    /// Check, if it is free for communication
    /// </summary>
    /// <returns></returns>
    public bool IsFree()
    {
      // Free only while no request is waiting for its answer.
      if(mode == TypeMode.Nothing) return true;
      return false;
    }

    /// <summary>
    /// Called at the end of all communication of configuration 
    /// and calls the result method
    /// </summary>
    /// <param name="ok">Flag if process is ok</param>
    /// <param name="error">Error state if not ok</param>
    /// <param name="parErrorContainer">Container of error description</param>
    /// <param name="parTag">Object give by the user, to identify 
    /// the callbackfunction to calling class</param>
    private void Finished(bool ok, TypeConfigurationError error, ErrorContainer parErrorContainer, object parTag)
    {
      // The offset and mode are reset before the result callback. The callback can then start a
      // new transfer without being refused as busy.
      actualAdressOffset = 0;
      mode = TypeMode.Nothing;
      if (progress != null)
      {
        progress.SetStepFinished(progressChannel);
        // The cancel handler is removed on every finish. Repeated Write or Read calls each add it
        // again, so removing it here keeps one subscription per transfer.
        progress.OnCancelProgress -= dlgCancelProgressEventHandler;
      }
      if (dlgConfigurationResult != null) dlgConfigurationResult(ok, error, parErrorContainer, parTag);
    }

    #region ground root methods ==============================================
    private ConfigurationResultEventHandler dlgConfigurationResult;
    private QueryGuidResultEventHandler dlgQueryGuidResult;
    private LockStateResultEventHandler dlgLockStateResult;
    private PasswordStateResultEventHandler dlgPasswordStateResult;
    private PlayStateResultEventHandler dlgPlayStateResult;
    public CancelProgressEventHandler dlgCancelProgressEventHandler;
    private ConnectionResultEventHandler dlgConnectionResult;
    private bool flagCancel = false;
    /// <summary>
    /// Cancel progress, say we don't need a result anymore
    /// </summary>
    /// <param name="inAnyCase">Flag, if result should go to class without callback</param>
    public void CancelProgress(bool inAnyCase)
    {
      // Cancelling only sets a flag. The running transfer stops when its next answer arrives and
      // reports WriteCancel or ReadCancel. With inAnyCase the class is free at once, even before
      // that answer.
      flagCancel = true;
      if (inAnyCase)
      {
        mode = TypeMode.Nothing;
      }
    }
    #endregion

    #region binary data reading and writing ==============================
    private int actualAdressOffset = 0;
    private const byte locConHeaderOffset = 8;
    private int configurationChangeCount = 0;

    /// <summary>
    /// Starts the write process to the device
    /// </summary>
    /// <param name="adapter">Device communication object</param>
    /// <param name="progress">Progress informatione</param>
    /// <param name="progressChannel">Progress channel</param>
    /// <param name="dlgConfigurationResult">Method to call, after write process finished or cancelled</param>
    public bool Write(Adapter.Adapter_Base adapter, Progress progress, byte progressChannel, ConfigurationResultEventHandler dlgConfigurationResult)
    {
      // Writing needs a free class, an online adapter and a non-empty data buffer. Size must have
      // been set or data assigned beforehand.
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert || data == null || data.Length == 0) return false;
      // Progress
      if (progress != null)
      {
        this.progress = progress;
        this.progressChannel = progressChannel;
        // Steps are the payload size per frame rounded up. PackageSize minus the 8 header bytes
        // gives the payload. Example: PackageSize 64 gives 56 payload bytes, and 200 data bytes
        // give 200 / 56 = 3, 3 * 56 = 168 < 200, so 4 steps.
        int locStepCount = data.Length / (adapter.PackageSize - locConHeaderOffset);
        if (locStepCount * (adapter.PackageSize - locConHeaderOffset) < data.Length) locStepCount++;
        ProtocolCenter.Add(
          LogbookTypes.RaiseCategory.INFO,
          LogbookTypes.Logging.FILE,
          "Binary data step count: " + locStepCount.ToString());
        this.progress.SetStepCount(progressChannel, (uint)locStepCount);
        this.progress.SetStep(progressChannel, 0);
        // The handler is kept in a field so that the instance added here is the one Finished
        // removes.
        if (dlgCancelProgressEventHandler == null)
          dlgCancelProgressEventHandler = CancelProgress;
        this.progress.OnCancelProgress += dlgCancelProgressEventHandler;
      }
      // Data
      mode = TypeMode.Write;
      actualAdressOffset = 0;
      flagCancel = false;
      this.adapter = adapter;
      this.dlgConfigurationResult = dlgConfigurationResult;
      return WriteStep(false);
    }

    private int writeRepeatCount = 0;
    private int locWriteRepeatCountMax = 3;
    private bool WriteStep(bool parRepeatLastStep)
    {
      if (!parRepeatLastStep)
      {
        writeRepeatCount = 0;
      }
      // Frame layout: byte 0 is the command, bytes 1..4 the UInt32 address, bytes 5..6 the UInt16
      // byte count, then the data from byte 7. The largest payload is PackageSize - 8, so 7 +
      // (PackageSize - 8) = PackageSize - 1 fills this buffer exactly.
      byte[] send = new byte[adapter.PackageSize - 1];
      if (mode == TypeMode.Write)
      {
        int locEnd = data.Length - actualAdressOffset;
        int locStart;
        // The chunk is the remaining byte count, capped at the payload size. Example: 200 bytes
        // with 56 per frame send 56, 56, 56, 32.
        if (locEnd > (adapter.PackageSize - locConHeaderOffset)) locStart = (adapter.PackageSize - locConHeaderOffset);
        else locStart = locEnd;

        // Once the offset has reached the end of data there is nothing left to send. Here the
        // chain of send and answer ends with success.
        if (locStart <= 0)
        {
          Finished(true, TypeConfigurationError.NoError, null, null);
          return true;
        }
        // Send
        send[0] = 0x00;
        // The device address is the base Address plus the offset inside data. The count is sent as
        // UInt16, so one chunk never exceeds 65535 bytes.
        Binary.SetUInt32(send, 1, (UInt32)(actualAdressOffset + address));
        Binary.SetUInt16(send, 5, (UInt16)locStart);
        for (UInt16 i = 0; i < locStart; i++)
          send[7 + i] = data[actualAdressOffset + i];
        if (progress != null)
        {
          progress.SetStepNext(progressChannel);
        }
        // The answer arrives later in WriteConfigurationResult. That handler checks the echo,
        // advances the offset and calls WriteStep again, so each chunk waits for the answer to the
        // one before it.
        return adapter.ConfigurationSendBuffered(send, new Adapter.AdapterResultEventHandler(WriteConfigurationResult), null);
      }
      ProtocolCenter.Add(
        LogbookTypes.RaiseCategory.INFO,
        LogbookTypes.Logging.FILE,
        "Binary data error, write step but not in write step mode");
      return false;
    }

    /// <summary>
    /// Gets the AnswerstateResult
    /// </summary>
    /// <param name="package">The answer</param>
    /// <param name="parTag">Pointer as ident</param>
    /// <param name="timeOut">Timeout while waiting</param>
    public void WriteConfigurationResult(byte[] package, object parTag, bool timeOut)
    {
      ErrorContainer locErrorContainer = null;
      // Timeout
      if (timeOut)
      {
        locErrorContainer = new ErrorContainer("WriteConfiguration", "Write configuration, timeout");
        // The cancel flag is cleared so that it does not end the next transfer. The mode is reset
        // before Finished, so a transfer started by the callback keeps its mode.
        flagCancel = false;
        mode = TypeMode.Nothing;
        Finished(false, TypeConfigurationError.Timeout, locErrorContainer, null);
      }
      else
        // canceled
        if (flagCancel)
      {
        locErrorContainer = new ErrorContainer("WriteConfiguration", "Write configuration, cancel");
        Finished(false, TypeConfigurationError.WriteCancel, locErrorContainer, null);
        flagCancel = false;
        mode = TypeMode.Nothing;
      }
      else
      {
        // Control error
        if (package[0] != 0)
        {
          // The order of the checks decides the reported error. A retryable 0x02/4 is handled
          // first. Then code 1 in byte 1 gives WriteIsRunning whatever byte 0 is. Any other 0x02
          // gives Error, and every other non-zero status gives WriteWrongAnswer.
          ProtocolCenter.Add(
            LogbookTypes.RaiseCategory.INFO,
            LogbookTypes.Logging.FILE,
            "Binary data write error nr: " + package[1].ToString());
          // retry
          if (package[0] == 0x02 && package[1] == 4)
          {
            // A status 0x02 with code 4 is repeated up to locWriteRepeatCountMax times.
            // WriteStep(true) resends the same offset, because actualAdressOffset only advances on
            // a good echo. The counter is reset only when a new chunk starts, so the limit applies
            // per chunk.
            if (writeRepeatCount < locWriteRepeatCountMax)
            {
              writeRepeatCount++;
              ProtocolCenter.Add(
                LogbookTypes.RaiseCategory.INFO,
                LogbookTypes.Logging.FILE,
                "Binary repeat writing: " + writeRepeatCount.ToString());
              if (!WriteStep(true) && mode == TypeMode.Write) Finished(false, TypeConfigurationError.Error, null, null);
              return;
            }
            else
            {
              ProtocolCenter.Add(
              LogbookTypes.RaiseCategory.INFO,
              LogbookTypes.Logging.FILE,
              "Binary repeat writing max - cancel");
              locErrorContainer = new ErrorContainer("WriteConfiguration", "Write configuration not possible");
              Finished(false, TypeConfigurationError.Error, locErrorContainer, null);
              return;
            }
          }
          // Is running
          if (package[1] == 1)
          {
            locErrorContainer = new ErrorContainer("WriteConfiguration", "Write configuration, is running");
            Finished(false, TypeConfigurationError.WriteIsRunning, locErrorContainer, null);
            return;
          }
          else
            if(package[0] == 0x02)
          {
            locErrorContainer = new ErrorContainer("WriteConfiguration", "Write configuration, error nr " + package[1].ToString());
            Finished(false, TypeConfigurationError.Error, locErrorContainer, null);
            return;
          }
          locErrorContainer = new ErrorContainer("WriteConfiguration", "Write configuration, wrong answer " + package[0].ToString());
          Finished(false, TypeConfigurationError.WriteWrongAnswer, locErrorContainer, null);
          return;
        }
        // The device echoes the address and count little-endian, in the same layout as the
        // request. Example: bytes 1..4 = 00 10 00 00 give 0x1000, and bytes 5..6 = 38 00 give 56.
        UInt32 locAdrs = package[1];
        locAdrs |= (UInt32)(package[2] << 8);
        locAdrs |= (UInt32)(package[3] << 16);
        locAdrs |= (UInt32)(package[4] << 24);
        UInt16 locCount = package[5];
        locCount |= (UInt16)(package[6] << 8);
        // The echoed address is absolute; the index into data is relative to the base Address.
        locAdrs -= address;
        // Compare
        for (int i = 0; i < locCount; i++)
        {
          // Each echoed byte must lie inside both buffers and equal the local byte. The first
          // mismatch or out-of-range index ends the whole transfer as WriteWrongAnswer, with no
          // retry.
          if (i + locAdrs >= data.Length || i + 7 >= package.Length || data[i + locAdrs] != package[i + 7])
          {
            Finished(false, TypeConfigurationError.WriteWrongAnswer, null, null);
            return;
          }
        }
        //Write next step
        actualAdressOffset += locCount;
        // The offset advances by the count the device reported, not by the count sent. The next
        // chunk starts where the device says the last one ended.
        if (!WriteStep(false) && mode == TypeMode.Write) Finished(false, TypeConfigurationError.Error, null, null);
      }
    }

    /// <summary>
    /// Starts the read process from the device
    /// </summary>
    /// <param name="adapter">Device communication object</param>
    /// <param name="progress">Progress informatione</param>
    /// <param name="progressChannel">Progress channel</param>
    /// <param name="dlgConfigurationResult">Method to call, after write process finished or cancelled</param>
    public bool Read(Adapter.Adapter_Base adapter, Progress progress, byte progressChannel, ConfigurationResultEventHandler dlgConfigurationResult)
    {
      // Reading fills the existing data buffer, so its length, set through Size, decides how many
      // bytes are requested from Address on.
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert || data == null || data.Length == 0) return false;
      // Progress
      if (progress != null)
      {
        this.progress = progress;
        this.progressChannel = progressChannel;
        int locStepCount = data.Length / (adapter.PackageSize - locConHeaderOffset);
        if (locStepCount * (adapter.PackageSize - locConHeaderOffset) < data.Length) locStepCount++;
        this.progress.SetStepCount(progressChannel, (uint)locStepCount);
        this.progress.SetStep(progressChannel, 0);
        if (dlgCancelProgressEventHandler == null)
          dlgCancelProgressEventHandler = CancelProgress;
        this.progress.OnCancelProgress += dlgCancelProgressEventHandler;
      }

      // Data
      mode = TypeMode.Read;
      actualAdressOffset = 0;
      flagCancel = false;
      this.adapter = adapter;
      this.dlgConfigurationResult = dlgConfigurationResult;

      return ReadStep();
    }

    private bool ReadStep()
    {
      // The read request uses the same header as the write request with command 0x01 and carries
      // no data bytes. The device returns address, count and data in the write echo layout.
      byte[] locSend = new byte[adapter.PackageSize - 1];
      if (mode == TypeMode.Read)
      {
        int locEnd = data.Length - actualAdressOffset;
        int locStart;

        if (locEnd > (adapter.PackageSize - locConHeaderOffset)) locStart = (adapter.PackageSize - locConHeaderOffset);
        else locStart = locEnd;

        if (locStart <= 0)
        {
          Finished(true, TypeConfigurationError.NoError, null, null);
          return true;
        }
        // Send 
        locSend[0] = 0x01;
        Binary.SetUInt32(locSend, 1, (UInt32)(actualAdressOffset + address));
        Binary.SetUInt16(locSend, 5, (UInt16)locStart);
        if (progress != null)
        {
          progress.SetStepNext(progressChannel);
        }
        // The answer goes to ReadConfigurationResult, which copies the bytes and calls ReadStep
        // for the next chunk.
        return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(ReadConfigurationResult), null);
      }
      return true;
    }

    /// <summary>
    /// Gets the ReadConfigurationResult
    /// </summary>
    /// <param name="package">The answer</param>
    /// <param name="parTag">Pointer as ident</param>
    /// <param name="timeOut">Timeout while waiting</param>
    public void ReadConfigurationResult(byte[] package, object parTag, bool timeOut)
    {
      if (timeOut)
      {
        flagCancel = false;
        mode = TypeMode.Nothing;
        Finished(false, TypeConfigurationError.Timeout, null, null);
      }
      else
      // canceled
      if (flagCancel)
      {
        Finished(false, TypeConfigurationError.ReadCancel, null, null);
        flagCancel = false;
        mode = TypeMode.Nothing;
      }
      else
      {
        // Control error
        if (package[0] != 0)
        {
          Finished(false, TypeConfigurationError.ReadWrongAnswer, null, null);
          return;
        }
        // The data is stored at the index given by the echoed address and count, not at the offset
        // that was requested.
        UInt32 locAdrs = package[1];
        locAdrs |= (UInt32)(package[2] << 8);
        locAdrs |= (UInt32)(package[3] << 16);
        locAdrs |= (UInt32)(package[4] << 24);
        UInt16 locCount = package[5];
        locCount |= (UInt16)(package[6] << 8);
        // The echoed address is absolute; the index into data is relative to the base Address.
        locAdrs -= address;
        // Write
        for (int i = 0; i < locCount; i++)
        {
          if (i + locAdrs >= data.Length || i + 7 >= package.Length)
          {
            Finished(false, TypeConfigurationError.ReadWrongAnswer, null, null);
            return;
          }
          data[i + locAdrs] = package[i + 7];
        }
        //Write next step
        actualAdressOffset += locCount;
        // The next request starts at the offset advanced by the count the device returned.
        if (!ReadStep()) Finished(false, TypeConfigurationError.Error, null, null);
      }
    }
    #endregion

    /// <summary>
    /// Updates the count of bytes saved on the device
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgConfigurationResult">Result callback event handler</param>
    public bool UpdataConfigurationSize(Adapter.Adapter_Base adapter, ConfigurationResultEventHandler dlgConfigurationResult)
    {
      if (mode != TypeMode.Nothing || adapter == null) return false;
      mode = TypeMode.UpdateSize;
      this.adapter = adapter;
      this.dlgConfigurationResult = dlgConfigurationResult;
      byte[] locSend = new byte[adapter.PackageSize - 1];
      // Size query command 4. The device answers with 3 followed by the size as UInt32 from byte
      // 1.
      locSend[0] = 4;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(UpdataConfigurationSizeResult), null);
    }

    /// <summary>
    /// Gets the UpdataConfigurationSizeResult and writes the size of the configuration saved on the device
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void UpdataConfigurationSizeResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      if (timeOut)
      {
        Finished(false, TypeConfigurationError.Timeout, null, null);
        configurationSize = 0;
      }
      // Control error
      else if (package[0] != 3)
      {
        // A wrong answer keeps the previously stored size.
        Finished(false, TypeConfigurationError.SizeWrongAnswer, null, null);
      }
      else
      {
        configurationSize = Binary.GetUInt32(package, 1);
        Finished(true, TypeConfigurationError.NoError, null, null);
      }
    }

    /// <summary>
    /// Queries the configuration Guid saved on the device
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgQueryGuidResult">QueryGuidResultEventHandler to call as result</param>
    /// <returns>True, if message is sended</returns>
    public bool QueryGuid(Adapter.Adapter_Base adapter, QueryGuidResultEventHandler dlgQueryGuidResult)
    {
      // This query neither checks nor sets the mode, so it can be sent while another request is
      // pending.
      if (adapter == null) return false;
      this.adapter = adapter;
      this.dlgQueryGuidResult = dlgQueryGuidResult;
      byte[] locSend = new byte[adapter.PackageSize - 1];
      // GUID query 11. The answer is accepted only with code 10, and the text from byte 1 is
      // passed to the caller.
      locSend[0] = 11;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryGuidResult), null);
    }

    /// <summary>
    /// Gets the Guid
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void QueryGuidResult(byte[] package, object parTag, bool timeOut)
    {
      if (timeOut)
      {
        if (dlgQueryGuidResult != null) dlgQueryGuidResult(false, null, TypeConfigurationError.Timeout);
      }
      // Control error
      else if (package[0] != 10)
      {
        if (dlgQueryGuidResult != null) dlgQueryGuidResult(false, null, TypeConfigurationError.SizeWrongAnswer);
      }
      else
      {
        string locGuidAsString = Binary.BinaryToString(package, 1);
        if (dlgQueryGuidResult != null) dlgQueryGuidResult(true, locGuidAsString, TypeConfigurationError.NoError);
      }
    }


    /// <summary>
    /// Queries a flag of the configuration if there exist some tables with retained variables saved on the device
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgQueryGuidResult">QueryGuidResultEventHandler to call as result</param>
    /// <returns>True, if message is sended</returns>
    public bool QueryPersistenteVariablen(Adapter.Adapter_Base adapter, QueryGuidResultEventHandler dlgQueryGuidResult)
    {
      if (mode != TypeMode.Nothing || adapter == null) return false;
      mode = TypeMode.UpdateSize;
      this.adapter = adapter;
      this.dlgQueryGuidResult = dlgQueryGuidResult;
      byte[] locSend = new byte[adapter.PackageSize - 1];
      // Command 9 is answered in the GUID answer format, code 10, and handled by the
      // QueryPersistenteVariablen answer handler.
      locSend[0] = 9;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryPersistenteVariablen), null);
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void QueryPersistenteVariablen(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      if (timeOut)
      {
        if (dlgQueryGuidResult != null) dlgQueryGuidResult(false, null, TypeConfigurationError.Timeout);
      }
      // Control error
      else if (package[0] != 10)
      {
        if (dlgQueryGuidResult != null) dlgQueryGuidResult(false, null, TypeConfigurationError.SizeWrongAnswer);
      }
      else
      {
        string locGuidAsString = Binary.BinaryToString(package, 1);
        if (dlgQueryGuidResult != null) dlgQueryGuidResult(true, locGuidAsString, TypeConfigurationError.NoError);
      }
    }


    /// <summary>
    /// Stops the production
    /// </summary>
    /// <param name="passwort">Password to pass</param>
    /// <param name="parTag">Object refeence to the result function</param>
    /// <param name="dlgConfigurationResult">Event handler to call the result, if it is a rest communication</param>
    /// <returns>True, if communication is started</returns>
    public bool Stop(string passwort, object parTag, ConfigurationResultEventHandler dlgConfigurationResult)
    {
      return daliUnit != null && Stop(daliUnit.adapter, passwort, parTag, dlgConfigurationResult);
    }

    /// <summary>
    /// Stops the production
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="passwort">Password to pass</param>
    /// <param name="parTag">Object refeence to the result function</param>
    /// <param name="dlgConfigurationResult">Event handler to call the result, if it is a rest communication</param>
    /// <returns>True, if communication is started</returns>
    public bool Stop(Adapter.Adapter_Base adapter, string passwort, object parTag, ConfigurationResultEventHandler parDlgConfigurationResult)
    {
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert) return false;
      dlgConfigurationResult = parDlgConfigurationResult;
      //--------------------------------------------------------------------
      // if only Rest
      if (adapter.daliUnit != null && adapter.daliUnit.OnlyRest == true)
      {
        // With a REST-only unit the command goes through the RestDeviceAdapter element. The mode
        // is not set on this path and the binary adapter is not used.
        CloudEmma.RestDeviceAdapter locDeviceAdapter = adapter.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
        if (locDeviceAdapter != null)
        {
          if (locDeviceAdapter.CheckConnection() == true)
          {
            CloudEmma.RestDeviceResult locDeviceResult = locDeviceAdapter.DoCallRestPut(
              "/api/bmsapi/application-controller/stop",
              "27020",
              null,
              "gzip",
              DlgRestStopResult,
              parTag);
            // Ok means the call completed at once, so the result is handled right here. Wait means
            // DlgRestStopResult is called later. Error, or a case not listed, returns false.
            switch (locDeviceResult.result)
            {
              case CloudEmma.RestDeviceResult.TypeResult.Ok:
                DlgRestStopResult(locDeviceResult);
                return true;
              case CloudEmma.RestDeviceResult.TypeResult.Wait:
                return true;
              case CloudEmma.RestDeviceResult.TypeResult.Error:
                return false;
            }
          }
        }
        return false;
 
      }
      //--------------------------------------------------------------------
      // if with internal connection
      mode = TypeMode.Stop;
      this.adapter = adapter;
      byte[] locSend = new byte[adapter.PackageSize - 1];
      // Stop command 5. The password follows from byte 1.
      locSend[0] = 5;
      Binary.StringToBinary(passwort, locSend, 1);
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(StopResult), parTag);
    }

    private void DlgRestStopResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // Success needs both a completed call and HTTP 200. The caller's tag is passed back to tell
      // requests apart.
      if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok && parRestDeviceResult.httpStatusCode == 200)
      {
        play.ValidWert = false;
        if (dlgConfigurationResult != null) dlgConfigurationResult(true, TypeConfigurationError.NoError, null, parRestDeviceResult.tag);
      }
      else
        if (dlgConfigurationResult != null) dlgConfigurationResult(false, TypeConfigurationError.StopWrongAnswer, null, parRestDeviceResult.tag);
    }


    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void StopResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      if (!timeOut)
      {
        // An answer of 5 confirms the stop. The answer 2 with code 5 reports a wrong password.
        if (package[0] == 5) // Answer
        {
          play.ValidWert = false;
          Finished(true, TypeConfigurationError.NoError, null, parTag);
        }
        else
          if (package[0] == 2 && package[1] == 5)
        {
          Finished(false, TypeConfigurationError.StopWrongPasswort, null, parTag);
        }
        else
          Finished(false, TypeConfigurationError.StopWrongAnswer, null, parTag);
      }
      else
      {
        // After a timeout the run state is unknown, so it is cleared rather than guessed.
        play.Clear();
        Finished(false, TypeConfigurationError.Timeout, null, parTag);
      }
    }

    //--------------------------------------------------

    /// <summary>
    /// Swtiches the device into production mode
    /// </summary>
    /// <param name="dlgConfigurationResult">Result callback event handler</param>
    public bool ReadAndStart(ConfigurationResultEventHandler dlgConfigurationResult)
    {
      return daliUnit != null && ReadAndStart(daliUnit.adapter, dlgConfigurationResult);
    }

    /// <summary>
    /// Swtiches the device into production mode
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgConfigurationResult">Result callback event handler</param>
    public bool ReadAndStart(Adapter.Adapter_Base adapter, ConfigurationResultEventHandler dlgConfigurationResult)
    {
      if (adapter == null || !adapter.isOnline.Wert) return false;
      mode = TypeMode.ReadAndStart;
      this.adapter = adapter;
      this.dlgConfigurationResult = dlgConfigurationResult;
      if(adapter.daliUnit.OnlyRest)
      {
        CloudEmma.RestDeviceAdapter locDeviceAdapter = adapter.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
        if(locDeviceAdapter != null)
        {
          CloudEmma.RestDeviceResult locDeviceResult = locDeviceAdapter.DoCallRestPut("/api/bmsapi/application-controller/run", DlgReadAndStartResult);
          switch(locDeviceResult.result)
          {
            case CloudEmma.RestDeviceResult.TypeResult.Ok:
              DlgReadAndStartResult(locDeviceResult);
              return true;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              return true;
            case CloudEmma.RestDeviceResult.TypeResult.Error:
              mode = TypeMode.Nothing;
              return false;
          }
          mode = TypeMode.Nothing;
          return false;
        }
        else { mode = TypeMode.Nothing; return false; }
      }
      if (mode != TypeMode.Nothing)
      {
        byte[] locSend = new byte[adapter.PackageSize - 1];
        locSend[0] = 6;
        return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(ReadAndStartResult), null);
      }
      return false;
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void ReadAndStartResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      // no error
      if (!timeOut)
      {
        // OK's
        if (package[0] == 6)
        {
          play.ValidWert = true;
          Finished(true, TypeConfigurationError.NoError, null, null);
        }
        else
          // Error
          if (package[0] == 2 && package[1] == 1)
        {
          // Status 2 with code 1 is the same code the write path reports as running. It is taken
          // here as already started and counts as success.
          play.ValidWert = true;
          Finished(true, TypeConfigurationError.NoError, null, null);
        }
        else
          Finished(false, TypeConfigurationError.ReadAndStartWrongAnswer, null, null);
      }
      else
      {
        // A timeout reports ok = true with error Timeout. Callers must look at the error value,
        // not only the flag.
        play.Clear();
        Finished(true, TypeConfigurationError.Timeout, null, null);
      }
    }

    private void DlgReadAndStartResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok && parRestDeviceResult.httpStatusCode == 200)
      {
        play.ValidWert = true;
        Finished(true, TypeConfigurationError.NoError, null, null);
      }
      else
      {
        play.Clear();
        Finished(true, TypeConfigurationError.Timeout, null, null);
      }
    }


    //=======================================================================
    /// <summary>
    /// Starts the device, if the device is initially blocked
    /// </summary>
    /// <param name="dlgConfigurationResult">Result callback event handler</param>
    public bool GoOn(ConfigurationResultEventHandler dlgConfigurationResult)
    {
      return daliUnit != null && GoOn(daliUnit.adapter, dlgConfigurationResult);
    }


    /// <summary>
    /// Starts the device, if the device is initially blocked
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgConfigurationResult">Result callback event handler</param>
    public bool GoOn(Adapter.Adapter_Base adapter, ConfigurationResultEventHandler dlgConfigurationResult)
    {
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert) return false;
      mode = TypeMode.GoOn;
      this.adapter = adapter;
      this.dlgConfigurationResult = dlgConfigurationResult;
      // REST-only units have no go-on command, so the program is started through the run call
      // instead. ReadAndStart does not check the mode, so it proceeds even though GoOn was just
      // set.
      if (adapter.daliUnit.OnlyRest) return ReadAndStart(adapter, dlgConfigurationResult);
      byte[] locSend = new byte[adapter.PackageSize - 1];
      // Go-on command 0x12. The device echoes 0x12 on success.
      locSend[0] = 0x12;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(GoOnResult), null);
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void GoOnResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      // no error
      if (!timeOut)
      {
        // OK's
        if (package[0] == 0x12)
        {
          play.ValidWert = true;
          Finished(true, TypeConfigurationError.NoError, null, null);
        }
        // Error
        else
          Finished(false, TypeConfigurationError.GoOnWrongAnswer, null, null);
      }
      else
      {
        play.Clear();
        Finished(true, TypeConfigurationError.Timeout, null, null);
      }
    }

    // ------------------------------------------------------------
    /// <summary>
    /// Queries the Lock state of the device
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgLockStateResult">Result callback event handler</param>
    public bool QueryLockState(Adapter.Adapter_Base adapter, LockStateResultEventHandler dlgLockStateResult)
    {
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert) return false;
      // Supported only by directconnection
      if (adapter.daliUnit != null && adapter.daliUnit.OnlyRest) return false;
      //
      mode = TypeMode.LockState;
      this.adapter = adapter;
      this.dlgLockStateResult = dlgLockStateResult;

      // Lock, password, play state and connection requests use UserPackageSize frames.
      // Configuration transfers use PackageSize - 1.
      byte[] locSend = new byte[adapter.UserPackageSize];
      // Query command 0x11. The answer comes back with code 0x10, the same code as the set
      // command.
      locSend[0] = 0x11;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryLockStateResult), null);
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void QueryLockStateResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      // Timeout
      if (timeOut)
      {
        // A timeout clears the stored value and reports the timeout.
        lockState.Clear();
        if (dlgLockStateResult != null) dlgLockStateResult(false, TypeLockState.Unknow, TypeConfigurationError.Timeout);
      }
      // Wrong answer
      else if (package[0] != 0x10)
      {
        if (dlgLockStateResult != null) dlgLockStateResult(false, TypeLockState.Unknow, TypeConfigurationError.StopWrongAnswer);
      }
      else
      {
        // Byte 1 of 0 means locked and 1 unlocked. Any other value is reported as NotSupportet and
        // stored as 0xff, matching the 0, 1 and 255 entries of the lockState editor.
        TypeLockState locState = TypeLockState.NotSupportet;
        // Lock 
        if (package[1] == 0)
        {
          locState = TypeLockState.Lock;
          lockState.ValidWert = 0;

        }
        else if (package[1] == 1)
        {
          locState = TypeLockState.UnLock;
          lockState.ValidWert = 1;
        }
        else lockState.ValidWert = 0xff;
        if (dlgLockStateResult != null) dlgLockStateResult(true, locState, TypeConfigurationError.NoError);
      }
    }

    /// <summary>
    /// Sends the Unlock or Lock Flag to the device
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="flagLock">True to lock, false to unlock</param>
    /// <param name="dlgLockStateResult">Result callback event handler</param>
    /// <returns>True, if message began sended</returns>
    public bool SetLockState(Adapter.Adapter_Base adapter, bool flagLock, LockStateResultEventHandler dlgLockStateResult)
    {
      if(flagLock) return SetLockState(adapter, TypeLockState.Lock, dlgLockStateResult);
      return SetLockState(adapter, TypeLockState.UnLock, dlgLockStateResult);
    }

    /// <summary>
    /// Sends the Unlock or Lock Flag to the device
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="lockState">Lock or UnLock to set</param>
    /// <param name="dlgLockStateResult">Result callback event handler</param>
    /// <returns>True, if message began sended</returns>
    public bool SetLockState(Adapter.Adapter_Base adapter, TypeLockState lockState, LockStateResultEventHandler dlgLockStateResult)
    {
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert) return false;
      // Supported only by directconnection
      if (adapter.daliUnit != null && adapter.daliUnit.OnlyRest) return false;
      //
      if (lockState != TypeLockState.Lock && lockState != TypeLockState.UnLock) return false;
      mode = TypeMode.LockState;
      this.adapter = adapter;
      this.dlgLockStateResult = dlgLockStateResult;

      byte[] locSend = new byte[adapter.UserPackageSize];
      locSend[0] = 0x10;
      // Byte 1 carries the wanted state, 0 to lock and 1 to unlock, in the same encoding the query
      // answer uses.
      if (lockState == TypeLockState.Lock) locSend[1] = 0;
      else locSend[1] = 1;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(SetLockStateResult), null);
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void SetLockStateResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      // no timeout
      if (!timeOut)
      {
        // Wrong answer
        if (package[0] != 0x10)
        {
          if (dlgLockStateResult != null) dlgLockStateResult(false, TypeLockState.Unknow, TypeConfigurationError.StopWrongAnswer);
        }
        else
        {
          // The answer only confirms the state to the caller. The stored lockState is left as it
          // was until the next query.
          TypeLockState locState = TypeLockState.NotSupportet;
          // Lock 
          if (package[1] == 0)
          {
            // command to
            locState = TypeLockState.Lock;
          }
          else if (package[1] == 1)
          {
            // command to
            locState = TypeLockState.UnLock;
          }
          // send result
          if (dlgLockStateResult != null) dlgLockStateResult(true, locState, TypeConfigurationError.NoError);
        }
      }
      else
      {
        // timeout
        if (dlgLockStateResult != null) dlgLockStateResult(false, TypeLockState.Unknow, TypeConfigurationError.Timeout);
      }
    }


    /// <summary>
    /// Queries wether the device is password protected
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgPasswordStateResult">Result callback event handler</param>
    public bool QueryPasswordState(Adapter.Adapter_Base adapter, PasswordStateResultEventHandler dlgPasswordStateResult)
    {
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert) return false;
      // Supported only by directconnection
      if (adapter.daliUnit != null && adapter.daliUnit.OnlyRest) return false;
      mode = TypeMode.PasswordState;
      this.adapter = adapter;
      this.dlgPasswordStateResult = dlgPasswordStateResult;
      byte[] locSend = new byte[adapter.UserPackageSize];
      // Password query 0x0d, check 0x0e and set 0x0f all answer with 0x0c. Byte 1 is 0 for no
      // password, 1 for password, 2 for wrong password, and 3 (only after a set) for changed.
      locSend[0] = 0x0d;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryPasswordStateResult), null);
    }

    /// <summary>
    /// Queries wether the device is password protected
    /// </summary>
    /// <param name="dlgPasswordStateResult">Result callback event handler</param>
    public bool QueryPasswordState(PasswordStateResultEventHandler dlgPasswordStateResult)
    {
      return daliUnit != null && QueryPasswordState(daliUnit.adapter, dlgPasswordStateResult);
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void QueryPasswordStateResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      // no timeout
      if (!timeOut)
      {
        // Wrong answer
        if (package[0] != 0x0c)
        {
          if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, false, TypePasswordState.Unknow, TypeConfigurationError.StopWrongAnswer);
        }
        else
        {
          // A value outside 0..2 is reported as Unknow and clears passwordSupported.
          TypePasswordState locState = TypePasswordState.Unknow;
          // Lock 
          if (package[1] == 0)
          {
            // command to
            locState = TypePasswordState.NoPassword;
            passwordSupported.ValidWert = false;
          }
          else if (package[1] == 1)
          {
            // command to
            locState = TypePasswordState.Password;
            passwordSupported.ValidWert = true;
          }
          else if (package[1] == 2)
          {
            locState = TypePasswordState.WrongPassword;
            passwordSupported.ValidWert = true;
          }
          else passwordSupported.Clear();
          // send result
          if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, true, locState, TypeConfigurationError.NoError);
        }
      }
      else
      {
        // timeout
        if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, false, TypePasswordState.Unknow, TypeConfigurationError.Timeout);
      }
    }


    /// <summary>
    /// Checks a pasword against the device
    /// !!!Works at the moment only port 2
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="code">Code to check</param>
    /// <param name="dlgPasswordStateResult">Result callback event handler</param>
    /// <returns>True, if message began sended</returns>
    public bool CheckPassword(Adapter.Adapter_Base adapter, string code, PasswordStateResultEventHandler dlgPasswordStateResult)
    {
      return CheckPassword(code, dlgPasswordStateResult);
    }


    /// <summary>
    /// Checks a pasword against the device
    /// !!!Works at the moment only port 2
    /// </summary>
    /// <param name="code">Code to check</param>
    /// <param name="dlgPasswordStateResult">Result callback event handler</param>
    /// <returns>True, if message began sended</returns>
    public bool CheckPassword(string code, PasswordStateResultEventHandler dlgPasswordStateResult)
    {
      if (mode != TypeMode.Nothing || daliUnit == null || daliUnit.adapter == null || !daliUnit.adapter.isOnline.Wert) return false;
      // Supported only by directconnection
      if (daliUnit.adapter.daliUnit != null && daliUnit.adapter.daliUnit.OnlyRest) return false;
      mode = TypeMode.CheckPassword;
      this.dlgPasswordStateResult = dlgPasswordStateResult;

      byte[] locSend = new byte[daliUnit.adapter.UserPackageSize];
      // The code to check follows the command from byte 1.
      locSend[0] = 0x0e;
      Binary.StringToBinary(code, locSend, 1);
      return daliUnit.adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(CheckPasswordStateResult), null);
    }


    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void CheckPasswordStateResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      // no timeout
      if (!timeOut)
      {
        // Wrong answer
        if (package[0] != 0x0c)
        {
          if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, false, TypePasswordState.Unknow, TypeConfigurationError.StopWrongAnswer);
        }
        else
        {
          TypePasswordState locState = TypePasswordState.Unknow;
          // Lock 
          if (package[1] == 0)
          {
            // command to
            locState = TypePasswordState.NoPassword;
          }
          else if (package[1] == 1)
          {
            // command to
            locState = TypePasswordState.Password;
          }
          else if (package[1] == 2)
          {
            locState = TypePasswordState.WrongPassword;
          }
          // send result
          if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, true, locState, TypeConfigurationError.NoError);
        }
      }
      else
      {
        // timeout
        if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, false, TypePasswordState.Unknow, TypeConfigurationError.Timeout);
      }
    }

    /// <summary>
    /// Sets a pasword against the device
    /// !!!Works at the moment only port 2
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="oldPassword">Old or empty password to check</param>
    /// <param name="newPassword">New or empty new password to set</param>
    /// <param name="dlgPasswordStateResult">Result callback event handler</param>
    /// <returns>True, if message began sended</returns>
    public bool SetPassword(Adapter.Adapter_Base adapter, string oldPassword, string newPassword, PasswordStateResultEventHandler dlgPasswordStateResult)
    {
      return SetPassword(oldPassword, newPassword, dlgPasswordStateResult);
    }


    /// <summary>
    /// Sets a pasword against the device
    /// !!!Works at the moment only port 2
    /// </summary>
    /// <param name="oldPassword">Old or empty password to check</param>
    /// <param name="newPassword">New or empty new password to set</param>
    /// <param name="dlgPasswordStateResult">Result callback event handler</param>
    /// <returns>True, if message began sended</returns>
    public bool SetPassword(string oldPassword, string newPassword, PasswordStateResultEventHandler dlgPasswordStateResult)
    {
      if (mode != TypeMode.Nothing || daliUnit == null || daliUnit.adapter == null || !daliUnit.adapter.isOnline.Wert) return false;
      mode = TypeMode.PasswordState;
      this.dlgPasswordStateResult = dlgPasswordStateResult;

      byte[] locSend = new byte[daliUnit.adapter.UserPackageSize];
      locSend[0] = 0x0f;
      Binary.StringToBinary(oldPassword, locSend, 1);
      // The old password starts at byte 1 and the new one at byte 17, so each has a 16-byte field.
      // Example: old "abc" fills bytes 1..3, and new "xyz" fills bytes 17..19.
      Binary.StringToBinary(newPassword, locSend, 1 + 16);
      // The new password travels as the tag so the answer can tell a change from a removal.
      return daliUnit.adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(SetPasswordStateResult), newPassword);
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void SetPasswordStateResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      // no timeout
      if (!timeOut)
      {
        // Only answer 0x0c is decoded; anything else is reported as StopWrongAnswer.
        if (package[0] == 0x0c)
        {
          TypePasswordState locState = TypePasswordState.Unknow;
          // Lock 
          if (package[1] == 0)
          {
            // command to
            locState = TypePasswordState.NoPassword;
            passwordSupported.ValidWert = false;
          }
          else if (package[1] == 1)
          {
            // command to
            locState = TypePasswordState.Password;
            passwordSupported.ValidWert = true;
          }
          else if (package[1] == 2)
          {
            // Old or new empty password does not match to device password
            locState = TypePasswordState.WrongPassword;
          }
          else if (package[1] == 3)
          {
            // Password changed or canceled
            locState = TypePasswordState.PasswordChanged;
            try
            {
              if (parTag is string)
              {
                // Answer 3 with an empty new password means protection was removed. Example:
                // SetPassword("abc", "") is reported as PasswordRemoved and passwordSupported
                // becomes false.
                string locNewPassword = (string)parTag;
                if (locNewPassword != null && locNewPassword.Length > 0)
                {
                  passwordSupported.ValidWert = true;
                }
                else
                {
                  locState = TypePasswordState.PasswordRemoved;
                  passwordSupported.ValidWert = false;
                }
              }
            }
            catch { }
          }
          // send result
          if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, true, locState, TypeConfigurationError.NoError);
        }
        else 
          // Wrong answer
          if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, false, TypePasswordState.Unknow, TypeConfigurationError.StopWrongAnswer);
        }
      else
      {
        // timeout
        if (dlgPasswordStateResult != null) dlgPasswordStateResult(daliUnit, false, TypePasswordState.Unknow, TypeConfigurationError.Timeout);
      }
    }



    /// <summary>
    /// Queries the PlayState
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgPlayStateResult">Event in case of return</param>
    public bool QueryPlayState(Adapter.Adapter_Base adapter, PlayStateResultEventHandler dlgPlayStateResult)
    {
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert) return false;
      mode = TypeMode.PlayState;
      this.adapter = adapter;
      this.dlgPlayStateResult = dlgPlayStateResult;
      byte[] locSend = new byte[adapter.UserPackageSize];
      locSend[0] = 20;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryPlayStateResult), null);
    }

    /// <summary>
    /// Gets the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void QueryPlayStateResult(byte[] package, object parTag, bool timeOut)
    {
      // The mode is freed before any callback runs. The callbacks may start the next query at
      // once, which needs mode Nothing; Scan chains play state, lock state and password state this
      // way. Answers 21 and 22 are accepted because the change and restored commands route their
      // answers here. 19 is the same layout the device sends on its own.
      mode = TypeMode.Nothing;
      // Error
      if (timeOut || (package[0] != 19 && package[0] != 21 && package[0] != 22))
      {
        if (dlgPlayStateResult != null)
        {
          if (timeOut)
            dlgPlayStateResult(false, false, false, false, false, TypeConfigurationError.Timeout);
          else dlgPlayStateResult(false, false, false, false, false, TypeConfigurationError.StopWrongAnswer);
        }
      }
      else
      {
        // Decoding
        bool flagRunning = false;
        // Bit map of byte 1: bit 0 is running, bit 1 is plug-and-play mode, bit 4 is change
        // configuration supported, bit 5 is change configuration. All other bits are ignored.
        bool flagPlugAndPlayMode = false;
        bool flagChangeConifgurationSupported = false;
        bool flagChangeConfiguration = false;
        // Flags
        if (Binary.CheckBit(package[1], 0)) flagRunning = true;
        if (Binary.CheckBit(package[1], 1)) flagPlugAndPlayMode = true;
        if (Binary.CheckBit(package[1], 4)) flagChangeConifgurationSupported = true;
        if (Binary.CheckBit(package[1], 5)) flagChangeConfiguration = true;

        // decoding successful
        play.ValidWert = flagRunning;
        plugPlayMode.ValidWert = flagPlugAndPlayMode;
        changeConfigurationSupported.ValidWert = flagChangeConifgurationSupported;
        changeConfiguration.ValidWert = flagChangeConfiguration;
        // call back
        if (dlgPlayStateResult != null) dlgPlayStateResult(true, flagRunning, flagPlugAndPlayMode, flagChangeConifgurationSupported, flagChangeConfiguration, TypeConfigurationError.NoError);
      }
    }

    /// <summary>
    /// Informs the device, that the changeconfiguration-flag is read by the manager
    /// in order to delete it on the device
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgPlayStateResult">Result callback event handler</param>
    public bool PlayStateChangeConfiguration(Adapter.Adapter_Base parAdapter, PlayStateResultEventHandler parDlgPlayStateResult)
    {
      if (mode != TypeMode.Nothing || parAdapter == null || !parAdapter.isOnline.Wert) return false;
      dlgPlayStateResult = parDlgPlayStateResult;
      //--------------------------------------------------------------------
      // if only Rest
      if(parAdapter.daliUnit != null && parAdapter.daliUnit.OnlyRest == true)
      { 
        CloudEmma.RestDeviceAdapter locDeviceAdapter = parAdapter.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
        if (locDeviceAdapter != null)
        {
          if (locDeviceAdapter.CheckConnection() == true)
          {
            CloudEmma.RestDeviceResult locDeviceResult = locDeviceAdapter.DoCallRestPut(
              "/api/bmsapi/application-controller/changed",
              DlgRestChangedRestoredResult);
            switch (locDeviceResult.result)
            {
              case CloudEmma.RestDeviceResult.TypeResult.Ok:
                DlgRestChangedRestoredResult(locDeviceResult);
                return true;
              case CloudEmma.RestDeviceResult.TypeResult.Wait:
                return true;
              case CloudEmma.RestDeviceResult.TypeResult.Error:
                return false;
            }
          }
        }
        return false;
      }
      //--------------------------------------------------------------------
      // if with internal connection
      mode = TypeMode.PlayState;
      adapter = parAdapter;
      byte[] locSend = new byte[adapter.UserPackageSize];
      // Command 21 tells the device the change flag was read. The device answers with the play
      // state frame, so QueryPlayStateResult handles it.
      locSend[0] = 21;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryPlayStateResult), null);
    }

    /// <summary>
    /// Informs the device, that the device was switch on
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    /// <param name="dlgPlayStateResult">Result callback event handler</param>
    public bool PlayStateConfigurationRestored(Adapter.Adapter_Base parAdapter, PlayStateResultEventHandler parDlgPlayStateResult)
    {
      if (mode != TypeMode.Nothing || parAdapter == null || !parAdapter.isOnline.Wert) return false;
      dlgPlayStateResult = parDlgPlayStateResult;
      //--------------------------------------------------------------------
      // if only Rest
      if (parAdapter.daliUnit != null && parAdapter.daliUnit.OnlyRest == true)
      {
        CloudEmma.RestDeviceAdapter locDeviceAdapter = parAdapter.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
        if (locDeviceAdapter != null)
        {
          if (locDeviceAdapter.CheckConnection() == true)
          {
            CloudEmma.RestDeviceResult locDeviceResult = locDeviceAdapter.DoCallRestPut(
              "/api/bmsapi/application-controller/restored",
              DlgRestChangedRestoredResult);
            switch (locDeviceResult.result)
            {
              case CloudEmma.RestDeviceResult.TypeResult.Ok:
                DlgRestChangedRestoredResult(locDeviceResult);
                return true;
              case CloudEmma.RestDeviceResult.TypeResult.Wait:
                return true;
              case CloudEmma.RestDeviceResult.TypeResult.Error:
                return false;
            }
          }
        }
        return false;
      }
      //--------------------------------------------------------------------
      // if with internal connection
      mode = TypeMode.PlayState;
      adapter = parAdapter;
      byte[] locSend = new byte[adapter.UserPackageSize];
      // Command 22 reports the restored configuration. Its answer also uses the play state frame.
      locSend[0] = 22;
      return adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryPlayStateResult), null);
    }

    private void DlgRestChangedRestoredResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // Only a completed call with HTTP 200 and a JSON body is decoded. Everything else is
      // reported with error Unknown.
      if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok && parRestDeviceResult.httpStatusCode == 200
        && parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json)
      {
        Common.JsonItem locJsonItem = parRestDeviceResult.bodyAsJsonItem;
        if (locJsonItem != null)
        {
          // Missing JSON properties count as false.
          play.ValidWert = locJsonItem.GetPropertyBool("running", false);
          plugPlayMode.ValidWert = locJsonItem.GetPropertyBool("plugAndPlayMode", false);
          if (dlgPlayStateResult != null)
          {
            // The REST answer has no change flags, so both are passed as false.
            dlgPlayStateResult(true, play.Wert, plugPlayMode.Wert, false/*Rest does not know*/, false, TypeConfigurationError.NoError);
          }
          return;
        }
      }
      if (dlgPlayStateResult != null) dlgPlayStateResult(false, false, false, false, false, TypeConfigurationError.Unknown);
    }


    ///------------------------------------------------------
    /// <summary>
    /// Qeus the connection to the production management
    /// !!! Only at the moment possible with port 1
    /// </summary>
    /// <param name="dlgConnectionResult">Result callback event handler</param>
    public bool QueryConnection(ConnectionResultEventHandler dlgConnectionResult)
    {
      if (mode != TypeMode.Nothing || daliUnit == null || daliUnit.adapter == null || !daliUnit.adapter.isOnline.Wert) return false;
      mode = TypeMode.ConnectionState;
      this.dlgConnectionResult = dlgConnectionResult;
      byte[] locSend = new byte[daliUnit.adapter.UserPackageSize];
      // Connection query 24, answered with 23. Byte 1 is passed to the caller unchanged as the
      // connection value.
      locSend[0] = 24;
      return daliUnit.adapter.ConfigurationSendBuffered(locSend, new Adapter.AdapterResultEventHandler(QueryConnectionStateResult), null);
    }

    /// <summary>
    /// Handles the result
    /// </summary>
    /// <param name="package">Answer package</param>
    /// <param name="parTag">Object to identify the adapter communication process</param>
    /// <param name="timeOut">Flag indicated, that a timeout have happend while communication</param>
    public void QueryConnectionStateResult(byte[] package, object parTag, bool timeOut)
    {
      mode = TypeMode.Nothing;
      if(dlgConnectionResult != null)
      {
        if (!timeOut)
        {
          if (package[0] != 23) dlgConnectionResult(false, 0, TypeConfigurationError.StopWrongAnswer);
          else dlgConnectionResult(true, package[1], TypeConfigurationError.NoError);
        }
        else
          dlgConnectionResult(false, 0, TypeConfigurationError.Timeout);
      }
    }

    //-----------------------------------------------------

    /// <summary>
    /// Set the lights on as default state for running the next stored internal program
    /// </summary>
    /// <param name="adapter">Adapter to communicate with the device</param>
    public bool SetDefaultLightOnForNextInternalStorage(Adapter.Adapter_Base adapter)
    {
      if (mode != TypeMode.Nothing || adapter == null || !adapter.isOnline.Wert) return false;
      this.adapter = adapter;
      dlgConfigurationResult = null;
      byte[] locSend = new byte[adapter.PackageSize - 1];
      // Command 0x19 is sent without a result handler. The mode stays Nothing and no answer is
      // awaited.
      locSend[0] = 0x19;
      return adapter.ConfigurationSendBuffered(locSend, null, null);
    }

    public bool TryToGoDownTo(DaliUnit_Base daliUnit, TypeConfigurationState state)
    {
      // A requested state whose value is at or above the current one needs no action. Only Stop
      // can be reached from here.
      if ((byte)state >= (byte)configurationState) return true;

      if(state == TypeConfigurationState.Stop)
      {
        // Stop is sent with an empty password and no callback. The method returns true once the
        // request has been issued.
        Stop(daliUnit.adapter, string.Empty, null, null);
        configurationState = TypeConfigurationState.Stop;
        return true;
      }
      else return false;

    }

    /// <summary>
    /// Adds a variable change
    /// </summary>
    public bool MakeChange()
    {
      // The first change after a stop marks the configuration as stopped and changed.
      if (configurationState == TypeConfigurationState.Stop) configurationState = TypeConfigurationState.StopAndChanged;

      // Changes are counted only while stopped and changed. In any other state the counter is
      // reset and the change is refused.
      if (configurationState == TypeConfigurationState.StopAndChanged)
      {
        configurationChangeCount++;
        return true;
      }
      else
      {
        configurationChangeCount = 0;
        return false;
      }
    }

    /// <summary>
    /// Removes a variable change
    /// </summary>
    /// <returns></returns>
    public bool RemoveChange()
    {
      // Removing changes can never take the count below zero.
      if (configurationState == TypeConfigurationState.StopAndChanged && configurationChangeCount > 0)
      {
        configurationChangeCount--;
        // The state returns to Stop only when the last change has been removed. Only then does the
        // method return true.
        if(configurationChangeCount == 0)
        {
          configurationState = TypeConfigurationState.Stop;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Sets the play and plug&amp;play mode state as the device stats command 0x13 at plug and play
    /// </summary>
    /// <param name="package">Package of the device</param>
    public void PlayStateReceived(byte[] package)
    {
      // Only the unsolicited play state frame 19 is decoded here, and only the running and
      // plug-and-play bits are taken.
      if(package[0] == 19)
      {
      bool flagRunning = false;
      bool flagPlugAndPlayMode = false;
      // Flags
      if (Binary.CheckBit(package[1], 0)) flagRunning = true;
      if (Binary.CheckBit(package[1], 1)) flagPlugAndPlayMode = true;
      
      // decoding successful
      play.ValidWert = flagRunning;
      plugPlayMode.ValidWert = flagPlugAndPlayMode;
      }
    }
    
    //=======================================================
    //=======================================================
    // properties
    public Common.ValidBool play;
    public Common.ValidBool plugPlayMode;
    public Common.ValidBool changeConfigurationSupported;
    public Common.ValidBool changeConfiguration;
    public ValidByte lockState;
    public ValidBool passwordSupported;
    public ValidString appliedPassword;




    //=======================================================
    public byte[] data;
    public UInt32 Size
    {
      // The size is read from the data buffer, so assigning data directly is reflected here.
      get { if (data == null) size = 0; else size = (UInt32)data.Length; return size; }
      set
      {
        // Setting a different size discards the current data and allocates a zeroed buffer.
        // Example: 0 leaves data null, and 512 gives 512 zero bytes. Setting the same size keeps
        // the data.
        if (size != value)
        {
          data = null;
          size = value;
          if (size > 0)
            data = new byte[size];
        }
      }
    }
    /// <summary>
    /// The base device address. Each chunk is sent at Address plus its offset inside data.
    /// </summary>
    public UInt32 Address
    {
      get { return address; }
      set { address = value; }
    }
    /// <summary>
    /// Set only by a successful UpdataConfigurationSize answer; it becomes 0 after a timeout.
    /// </summary>
    public uint ConfigurationSize
    {
      get
      {
        return configurationSize;
      }
    }
    public TypeConfigurationState ConfigurationState
    {
      get
      {
        return configurationState;
      }
    }
    
    #region properties ===============================================

    /// <summary>
    /// Non-null only while a Scan is running.
    /// </summary>
    private ActionResultEventHandler dlgProcessResult;
    private DaliUnit_BaseExtended daliUnit;
    private Adapter.Adapter_Base adapter;
    private Progress progress;
    private byte progressChannel;
    /// <summary>
    /// Every request that checks the mode refuses to start unless it is Nothing.
    /// </summary>
    private TypeMode mode = TypeMode.Nothing;
    private UInt32 size = 0;
    private UInt32 address = 0;
    private UInt32 configurationSize = 0;
    private TypeConfigurationState configurationState = TypeConfigurationState.Unknow;
    #endregion
  }

}
