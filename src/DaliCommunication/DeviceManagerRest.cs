/*
 * Drives DALI device search, project upload, plug-and-play, inverse blinking and sensor display on
 * a remote controller through REST calls made by a RestDeviceAdapter. Each request handles the
 * adapter's three outcomes in the same way: Ok runs the matching result handler at once, Wait
 * leaves the handler that was passed to the adapter to deal with the answer, and Error counts as
 * failure. Search and upload then share the base class's query-state timer: each tick calls
 * QueryStateTrigger, which asks the state endpoints, and flagQueryStateTrigger keeps one state
 * query in flight at a time. When a search ends, the result XML is downloaded into Temp and
 * imported; when an upload ends, an optional error file is fetched and handed to the upload
 * callback as a stream. Inverse blinking polls its own event list with a separate timer.
 */
using System;
using System.Threading;

using System.IO;
using System.Net;

using Common;



namespace DaliCommunication
{
  /// <summary>
  /// Search and upload share the base class's query-state timer and timeout; flagSearchRunnding and
  /// flagUploadRunnding decide which state endpoints each poll queries.
  /// </summary>
  public class DeviceManagerRest : DeviceManager
  {
    /// <summary>
    /// Found lazily by CheckRestDeviceAdapter and kept once found; QueryStateTrigger and
    /// InversBlinkingLoopStart use it without that check, so a start method must have resolved it
    /// first.
    /// </summary>
    private CloudEmma.RestDeviceAdapter restDeviceAdapter;

    /// <summary>
    /// True from UploadStartRemoteAction until the first upload state that reports a count above
    /// zero; while true, the progress has only been started with ActionStart and has no step count
    /// yet.
    /// </summary>
    private bool uploadFlagDummyProgress;

    /// <summary>
    /// Error code read from errorId when the upload ends; it is passed as the last argument of the
    /// upload callback, also after the error file has been downloaded.
    /// </summary>
    private byte uploadErrorId;

    // Construktor
    public DeviceManagerRest(DaliUnit_BaseExtended parDaliUnit)
    {
      xmlName = "DeviceManagerRest";
      name = "DeviceManagerRest";

      daliUnit = parDaliUnit;

      // Registers this manager with the unit; with a null unit it stays unregistered, and
      // CheckRestDeviceAdapter then never finds an adapter.
      if (daliUnit != null)
      {
        daliUnit.Add(this);
      }
    }

    // Methode

    public override bool StartSearch(bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask, byte portMaskCuplerSyrovio, byte portMaskCuplerIec,
                                     string couplerModePort_A, string couplerModePort_B, string couplerModePort_C, string couplerModePort_D,
                                     bool parDaliData, Common.Progress parProgress, byte parProgressChannel,
                                     DeviceManagerResultHandler parDlgDeviceSearchResult, DeviceManagerProgressHandler parDlgDeviceManagerProgress,
                                     bool parFlagStopPlayer, bool parFlagSearchNoProjectUpdate)
    {
      bool retValue = false;
      JsonItem bodyAsJsonItem = null;

      // Without an adapter or connection nothing is stored, so handlers and progress from a
      // previous call stay in place.
      if (!CheckRestDeviceAdapter()) return false;


      dlgDeviceSearchResult = parDlgDeviceSearchResult;
      dlgDeviceManagerProgress = parDlgDeviceManagerProgress;
      flagSearchNoProjectUpdate = parFlagSearchNoProjectUpdate;

      searchProgress = parProgress;
      searchProgressChannnel = parProgressChannel;

      // The progress needs at least two channels from parProgressChannel on; e.g. channel 3 with
      // Size 4 grows Size to 5.
      if ((searchProgress != null) && (searchProgress.Size < parProgressChannel + 2))
      {
        searchProgress.Size = (byte)(parProgressChannel + 2);
      }

      // JsonBody aufbauen
      bodyAsJsonItem = new JsonItem();
      // portMask, gear and coupler are always sent; the coupler port modes follow only when input
      // devices are searched.
      bodyAsJsonItem.BuildAddProperty("portMask", parSelectPortMask);
      bodyAsJsonItem.BuildAddProperty("gear", parFlagControlGear);
      bodyAsJsonItem.BuildAddProperty("coupler", parFlagInputDevice);

      if (parFlagInputDevice == true)
      {
        // Each known mode name maps to its REST value; any other string, null included, becomes
        // auto-dali2.
        if (couplerModePort_A == "CouplerModeSyrovio") bodyAsJsonItem.BuildAddProperty("couplerPortA", "syrovio");
        else if (couplerModePort_A == "CouplerModeIec") bodyAsJsonItem.BuildAddProperty("couplerPortA", "dali2");
        else if (couplerModePort_A == "CouplerModeAuto") bodyAsJsonItem.BuildAddProperty("couplerPortA", "auto");
        else if (couplerModePort_A == "CouplerModeAutoSyrovio") bodyAsJsonItem.BuildAddProperty("couplerPortA", "auto-syrovio");
        else bodyAsJsonItem.BuildAddProperty("couplerPortA", "auto-dali2");

        if (couplerModePort_B == "CouplerModeSyrovio") bodyAsJsonItem.BuildAddProperty("couplerPortB", "syrovio");
        else if (couplerModePort_B == "CouplerModeIec") bodyAsJsonItem.BuildAddProperty("couplerPortB", "dali2");
        else if (couplerModePort_B == "CouplerModeAuto") bodyAsJsonItem.BuildAddProperty("couplerPortB", "auto");
        else if (couplerModePort_B == "CouplerModeAutoSyrovio") bodyAsJsonItem.BuildAddProperty("couplerPortB", "auto-syrovio");
        else bodyAsJsonItem.BuildAddProperty("couplerPortB", "auto-dali2");
      }
      bodyAsJsonItem.BuildAddProperty("stopPlayer", parFlagStopPlayer);

      // The start handler is given to the adapter; in the Ok case below it is called directly
      // instead.
      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/device-search/start", "27020",
                                                                                      bodyAsJsonItem, "gzip", DlgDeviceSearchStartResult);
      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          // Set before the handler runs because the handler clears it when the start was refused,
          // and retValue then takes whatever the handler left.
          flagSearchRunnding = true;
          DlgDeviceSearchStartResult(restDeviceResult);
          retValue = flagSearchRunnding;
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Error:
          retValue = false;
          break;

        // Wait counts as started; the search flag stays set until the handler or a state poll
        // clears it.
        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          retValue = true;
          break;
      }

      flagSearchRunnding = retValue;
      return retValue;
    }

    /// <summary>
    /// Only an Ok answer with HTTP 200 starts state polling; any other answer ends the search at
    /// once, reports failure with 100 to the search callback and drops the callback so it fires
    /// only once.
    /// </summary>
    private void DlgDeviceSearchStartResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.httpStatusCode == (int)HttpStatusCode.OK))
      {
        // Start-Call ist erfolgreich
        StartQueryStateTimer(); 
        // Later state polls call TriggerTimeOut(true) as long as the search still runs.
        TriggerTimeOut(false);   
      }
      else
      {
        // Start Device-Search ist nicht möglich

        flagSearchRunnding = false;

        // Timer and timeout are stopped so no poll queries a search that never began.
        StopQueryStateTimer();
        StopTimeOut();

        if (dlgDeviceSearchResult != null)
        {
          dlgDeviceSearchResult(false, false, 100);
          dlgDeviceSearchResult = null;
        }
      }
    }

    //2);
    public override void StartDeviceSearchReadResult(bool parFlagActualDeviceData, DeviceManagerResultHandler parDlgDeviceSearchResult)
    {
      // The callback is replaced before the download, so any earlier search callback is no longer
      // reached.
      dlgDeviceSearchResult = parDlgDeviceSearchResult;

      DownloadSearchResult(parFlagActualDeviceData);
    }

    //3)
    private void DownloadSearchResult(bool parFlagActualDeviceData)
    {
      string adressUrl;

      // false downloads DaliDeviceSearch.xml, as the state poll does when a search ends; true
      // downloads DaliDevice.xml.
      if (parFlagActualDeviceData == false)
      {
        adressUrl = "/api/bmsapi/file-download/file/DeviceSearch/DaliDeviceSearch.xml";
      }
      else
      {
        adressUrl = "/api/bmsapi/file-download/file/DeviceSearch/DaliDevice.xml";
      }

      // Without an adapter the callback gets failure with 102 but stays registered, unlike in the
      // download handler.
      if (!CheckRestDeviceAdapter())
      {
        if (dlgDeviceSearchResult != null)
        {
          dlgDeviceSearchResult(false, false, 102);
        }
        return;
      }

      // The file is requested with encoding none; the handler and this manager are passed to the
      // adapter.
      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(adressUrl, "27020", "none", DlgDownloadSearchResult, this);

      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          DlgDownloadSearchResult(restDeviceResult);
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Error:
          if (dlgDeviceSearchResult != null)
          {
            dlgDeviceSearchResult(false, false, 102);
          }
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          break;
      }
    }
    //4)
    private void DlgDownloadSearchResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // Only an Ok answer that carries a non-empty file body is imported; anything else reports
      // failure with 102 and drops the callback.
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && 
          (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.File) &&
          (parRestDeviceResult.bodyAsBinary != null) && (parRestDeviceResult.bodyAsBinary.Length > 0))
      {
        // Temp-Directory prüfen und File löschen
        string destinationDirName = Common.PathUtil.GetBasePath();
        destinationDirName = Path.Combine(destinationDirName, "Temp");


        // Temp below the base path is created if it is missing, otherwise emptied; because the
        // catch wraps the whole loop, a failing delete ends the emptying quietly and leaves the
        // remaining files.
        if (!System.IO.Directory.Exists(destinationDirName)) System.IO.Directory.CreateDirectory(destinationDirName);
        else
        {
          try
          {
            DirectoryInfo dirTemp = new DirectoryInfo(destinationDirName);
            foreach (FileInfo fileTemp in dirTemp.GetFiles()) fileTemp.Delete();
          }
          catch { }
        }

        // The download is written under the fixed name conScanResultFileName and then imported
        // from that path.
        string fileLocalName = Path.Combine(destinationDirName, conScanResultFileName);

        try
        {
          BinaryWriter binaryWriter = new BinaryWriter(File.OpenWrite(fileLocalName));
          binaryWriter.Write(parRestDeviceResult.bodyAsBinary);
          binaryWriter.Flush();
          binaryWriter.Close();

          // Import goes through the unit's AppApplication element; if there is none, the file
          // stays in Temp and no callback is made.
          DaliApplication.AppApplication daliAppApplication = daliUnit.UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
          if (daliAppApplication != null)
          {
            bool flagDaliDataEvent = false;
            // flagDaliDataEvent is filled by the import and handed to the callback as its second
            // argument.
            if (daliAppApplication.ImportDeviceDataFromFile(fileLocalName, ref flagDaliDataEvent, false) == true)
            {
              if (dlgDeviceSearchResult != null)
              {
                dlgDeviceSearchResult(true, flagDaliDataEvent, 102);
                dlgDeviceSearchResult = null;
              }
            }
            else
            {
              // Es ist ein System-Fehler
              // Fehlermeldung wird in "ImportDaliDevice" angezeigt
              if (dlgDeviceSearchResult != null)
              {
                dlgDeviceSearchResult(false, false, 102);
                dlgDeviceSearchResult = null;
              }
            }
            // The search progress is released once the result has been imported or refused.
            searchProgress = null;
          }
        }
        catch
        {
        }
      }
      else
      {
        if (dlgDeviceSearchResult != null)
        {
          dlgDeviceSearchResult(false, false, 102);
          dlgDeviceSearchResult = null;
        }
      }
    }

    //5)
    public override bool CancelSearch()
    {
      bool retValue = false;

      if (!CheckRestDeviceAdapter()) return false;

      // Polling stops before the cancel request, so the timer starts no further state query for
      // this search.
      StopQueryStateTimer();
      StopTimeOut();

      // No body and no handler: the outcome is judged only from the immediate result, and Wait
      // counts as cancelled.
      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/device-search/cancel", "27020", null, "gzip", null);
      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          retValue = true;
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Error:
          retValue = false;
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          retValue = true;
          break;
      }
      return retValue;
    }

    //6)
    public override bool UploadStartRemoteAction(Progress parProgress, byte parProgressChannel, DeviceManagerUploadResultHandler parDlgUploadResult)
    {
      bool retValue = false;

      if (!CheckRestDeviceAdapter()) return false;

      // uploadProgress is used below without a null check, so parProgress must not be null.
      uploadProgress = parProgress;
      uploadProgressChannnel = parProgressChannel;
      dlgUploadResult = parDlgUploadResult;

      // ActionStart runs before any step count is known; the dummy flag lets the first state
      // answer with a count set the real size.
      uploadProgress.ActionStart(null);
      uploadFlagDummyProgress = true;

      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/upload/start", DlgUploadStartResult);

      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          DlgUploadStartResult(restDeviceResult);
          retValue = true;
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Error:
          retValue = false;
          // A refused start finishes the progress again; the upload callback is not called in this
          // case.
          uploadProgress.ActionFinish();
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          retValue = true;
          break;
      }

      return retValue;
    }

    //7)
    private void DlgUploadStartResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // Only Ok with HTTP 200 marks the upload as running, which makes QueryStateTrigger poll the
      // upload endpoint.
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.httpStatusCode == (int)HttpStatusCode.OK))
      {
        // Start-Call ist erfolgreich

        flagUploadRunnding = true;

        StartQueryStateTimer(); 
        TriggerTimeOut(false);   
      }
      else
      {
        // Start Upload ist nicht möglich

        if (dlgUploadResult != null)
        {
          // 202 reports the refused start; the callback is dropped afterwards.
          dlgUploadResult(false, false, null, 202);
        }
        dlgUploadResult = null;
      }
    }

    //2) 
    private void DownloadUploadErrorResult()
    {
      // Called when an ended upload reports errorFileExist; the file goes to the upload callback
      // as a stream instead of to disk.
      string adressUrl;

      adressUrl = "/api/bmsapi/file-download/file/ActiveProject/UploadError.xml";

      if (!CheckRestDeviceAdapter())
      {
        // Without an adapter nothing is reported, so the upload callback does not hear of the end.
        return;
      }

      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(adressUrl, "27020", "none", DlgDownloadUploadErrorResult, this);

      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          DlgDownloadUploadErrorResult(restDeviceResult);
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Error:
          if (dlgUploadResult != null)
          {
            // 201 marks a failed error-file request; the callback stays registered.
            dlgUploadResult(false, false, null, 201);
          }
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          break;
      }
    }
    //3)
    private void DlgDownloadUploadErrorResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // An Ok file answer with a non-empty body yields success with the stream, an Ok file answer
      // with an empty body reports nothing, and any other answer yields success without a stream;
      // uploadErrorId is passed with each callback.
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && 
          (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.File))
      {
        if ((parRestDeviceResult.bodyAsBinary != null) && (parRestDeviceResult.bodyAsBinary.Length > 0))
        {
          // Convert to Stream
          MemoryStream memoryStream = new MemoryStream();
          // After Write the stream position sits at its end, so the receiver has to seek to 0
          // before reading.
          memoryStream.Write(parRestDeviceResult.bodyAsBinary, 0, parRestDeviceResult.bodyAsBinary.Length);

          if (dlgUploadResult != null)
          {
            dlgUploadResult(true, true, memoryStream, uploadErrorId);
          }
        }
      }
      else
      {
        if (dlgUploadResult != null)
        {
          dlgUploadResult(true, false, null, uploadErrorId);
        }
      }
    }

    // 20.09.17
    protected override void DlgQueryStateTimer(object state)
    {
      // Runs on each tick of the query-state timer; the timer is stopped once a trigger reports
      // that nothing is left to query.
      if (QueryStateTrigger() == false) StopQueryStateTimer();
    }

    // 5)
    protected override bool QueryStateTrigger()
    {
      bool retValue = false;

      // While a poll still waits for its answer the guard stays set; the tick then only returns
      // true, so the timer keeps going without a second request.
      if (flagQueryStateTrigger == true) return true;
      flagQueryStateTrigger = true;

      // When both flags are set, both endpoints are queried in the same tick, and the upload
      // query's outcome decides retValue.
      if (flagSearchRunnding == true)
      {
        // Ok runs the handler at once and the handler clears the guard; Wait leaves it set until
        // the handler runs; Error clears it here.
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/service/device-search", "27020", "gzip", DlgDeviceSearchStateResult);
        switch (restDeviceResult.result)
        {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgDeviceSearchStateResult(restDeviceResult);
            retValue = true;
            break;

          case CloudEmma.RestDeviceResult.TypeResult.Error:
            flagQueryStateTrigger = false;
            retValue = false;
            break;

          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            retValue = true;
            break;
        }
      }

      if (flagUploadRunnding == true)
      {
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/service/upload", "27020", "gzip", DlgDeviceUploadStateResult);
        switch (restDeviceResult.result)
        {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgDeviceUploadStateResult(restDeviceResult);
            retValue = true;
            break;

          case CloudEmma.RestDeviceResult.TypeResult.Error:
            flagQueryStateTrigger = false;
            retValue = false;
            break;

          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            retValue = true;
            break;
        }
      }
      // With neither search nor upload running, retValue stays false; the guard is cleared and
      // DlgQueryStateTimer stops the timer.
      if (retValue == false)
      {
        flagQueryStateTrigger = false;
      }
      return retValue;
    }

    //6)
    private void DlgDeviceSearchStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // The play value takes controllerRunning from every JSON state answer, also the one that
      // ends the search.
      if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
      {
        // State ist abgerufen

        // Result als JsonItem behandeln
        if (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json)
        {
          JsonItem restJsonResult = parRestDeviceResult.bodyAsJsonItem;
          if (restJsonResult != null)
          {
            string stateSearchOfRest;

            restJsonResult.ToJsonString();

            // Controller-Engine im Play-Mode gestoppt
            daliUnit.configurationBinary.play.ValidWert = restJsonResult.GetPropertyBool("controllerRunning", true);

            // The previous flag is kept so that only the change from running to stopped stops
            // polling, downloads DaliDeviceSearch.xml and reports SearchFinish; every other answer
            // reads and reports counts and state.
            bool flagSearchRunnding_OLD = flagSearchRunnding;
            flagSearchRunnding = restJsonResult.GetPropertyBool("running", false);
            stateSearchOfRest = restJsonResult.GetPropertyString("state");

            // Each poll that still finds the search running re-arms the timeout; a stopped search
            // stops it.
            if (flagSearchRunnding == true) TriggerTimeOut(true);
            else StopTimeOut();

            if ((flagSearchRunnding_OLD == true) && (flagSearchRunnding == false))
            {
              StopQueryStateTimer();
              DownloadSearchResult(false);

              stateId = TypeState.SearchFinish;
              if (dlgDeviceManagerProgress != null) dlgDeviceManagerProgress(stateId);
            }
            else
            {
              // Counts are cast to byte and the index to ushort, so larger values do not fit.
              stateSearchGearCount = (byte)restJsonResult.GetPropertyInt("countGear", 0);
              stateSearchCouplerSyrovioCount = (byte)restJsonResult.GetPropertyInt("countCouplerSyrovio", 0);
              stateSearchCouplerIecCount = (byte)restJsonResult.GetPropertyInt("countCouplerIec", 0);
              stateSearchActualIndex = (ushort)restJsonResult.GetPropertyInt("index", 0);

              // Unknown state strings and nothing leave stateId as it was, and that value is still
              // reported below.
              switch (stateSearchOfRest)
              {
                case "addressingBallast": stateId = TypeState.AdressingBallast; break;
                case "addressingCouplerSyrovio": stateId = TypeState.AdressingCouplerSyrovio; break;
                case "addressingCouplerIec": stateId = TypeState.AdressingCouplerIec; break;

                case "scanBallast": stateId = TypeState.ScanBallast; break;
                case "scanCouplerSyrovio": stateId = TypeState.ScanCouplerSyrovio; break;
                case "scanCouplerIec": stateId = TypeState.ScanCouplerIec; break;

                case "finish": stateId = TypeState.SearchFinish; break;
                case "blocked": stateId = TypeState.ConfigBlocking; break;
                case "nothing":break;
              }

              if (dlgDeviceManagerProgress != null) dlgDeviceManagerProgress(stateId);
            }
          }
        }
      }
      else if (flagSearchRunnding == false)
      {
        // A failed answer reports SearchFinish only when the search flag is already clear; while
        // it is set nothing is reported.
        stateId = TypeState.SearchFinish;
        if (dlgDeviceManagerProgress != null) dlgDeviceManagerProgress(stateId);
      }

      // Clearing the guard here lets the next timer tick send a new state query.
      flagQueryStateTrigger = false;
    }

    //7)
    private void DlgDeviceUploadStateResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // finish and nothing end the upload; every other state re-arms the timeout, moves the
      // progress and is reported.
      if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
      {
        // State ist abgerufen

        // Result als JsonItem behandeln
        if (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json)
        {
          JsonItem restJsonResult = parRestDeviceResult.bodyAsJsonItem;
          if (restJsonResult != null)
          {
            restJsonResult.ToJsonString();

            string uploadStateOfRest = restJsonResult.GetPropertyString("state");

            // The end branch acts only while the upload flag is set, so a repeated end answer
            // reports the result once.
            if ((uploadStateOfRest == "finish") || (uploadStateOfRest == "nothing"))
            {
              if (flagUploadRunnding == true)
              {
                // Timeout beenden
                StopTimeOut();

                // Timer beenden
                StopQueryStateTimer();

                flagUploadRunnding = false;

                // errorId defaults to 0 when absent; with an error file the callback waits for the
                // error-file download, otherwise it is called here with no stream.
                uploadErrorId = (byte)restJsonResult.GetPropertyInt("errorId", 0x00);
                if (restJsonResult.GetPropertyBool("errorFileExist", false) == true)
                {
                  DownloadUploadErrorResult();
                }
                else if (dlgUploadResult != null) dlgUploadResult(true, false, null, uploadErrorId);
              }
            }            
            else
            {
              // Each in-progress answer re-arms the timeout.
              TriggerTimeOut(true);

              int valueProgress = restJsonResult.GetPropertyInt("index", 0);
              int valueCount = restJsonResult.GetPropertyInt("count", 0);
              // Progress moves only when count is above zero; e.g. count 40 and index 10 first
              // switches the dummy progress to one channel with 40 steps, then sets step 10 on
              // channel 0.
              if ((uploadProgress != null) && (valueCount > 0))
              {
                // Wenn Dummy-Progress läuft; beenden
                if (uploadFlagDummyProgress == true)
                {
                  uploadFlagDummyProgress = false;
                  uploadProgress.SetSize(1);
                  uploadProgress.SetStepCount(00, (uint)valueCount);
                }

                uploadProgress.SetStep(00, (uint)valueProgress);
              }

              // Unrecognised state strings leave stateId as it was; the value is still reported.
              switch (uploadStateOfRest)
              {
                case "nothing": 
                  stateId = TypeState.Nothing;
                  flagUploadRunnding = false;
                  break;

                case "readFile": stateId = TypeState.ConfigReadFile; break;
                // copyConfig is reported as the same state as readFile.
                case "copyConfig": stateId = TypeState.ConfigReadFile; break;

                case "configBallast": stateId = TypeState.ConfigBallast; break;
                case "configCouplerSyrovio": stateId = TypeState.ConfigCouplerSyrovio; break;
                case "configCouplerIec": stateId = TypeState.ConfigCouplerIec; break;

                case "finish":
                  stateId = TypeState.ConfigFinish;
                  flagUploadRunnding = false;
                  break;
                  
                case "blocked": stateId = TypeState.ConfigBlocking; break;
              }

              if (dlgDeviceManagerProgress != null) dlgDeviceManagerProgress(stateId);
            }
          }
        }
      }
      else
      {
        // A failed answer clears the upload flag, so the next tick stops the timer unless a search
        // is running; the last stateId is reported, but the upload callback is not called.
        flagUploadRunnding = false;

        if (dlgDeviceManagerProgress != null) dlgDeviceManagerProgress(stateId);
      }

      flagQueryStateTrigger = false;
    }

    public override bool SetPlugAndPlayMode(bool parGearReset, bool parGearDeleteShortAddress, bool parCouplerDelete)
    {
      // The three flags are sent unchanged to plug-play/start; Ok and Wait count as started.
      if (!CheckRestDeviceAdapter()) return false;

      // JsonBody aufbauen
      JsonItem bodyAsJsonItem = new JsonItem();
      bodyAsJsonItem.BuildAddProperty("gearReset", parGearReset);
      bodyAsJsonItem.BuildAddProperty("gearDeleteShortAddress", parGearDeleteShortAddress);
      bodyAsJsonItem.BuildAddProperty("couplerDelete", parCouplerDelete);

      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/plug-play/start", "27020",
                                                                                      bodyAsJsonItem, "gzip", DlgSetPlugAndPlayModeResult);
      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          DlgSetPlugAndPlayModeResult(restDeviceResult);
          return true;

        case CloudEmma.RestDeviceResult.TypeResult.Error:
          return false;

        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          return true;
      }

      // Reached only for a result value outside the three cases.
      return false;
    }

    private void DlgSetPlugAndPlayModeResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // A confirmed start with HTTP 200 restarts the LAN adapter's ping loop with 2000; other
      // adapter types are left alone.
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.httpStatusCode == (int)HttpStatusCode.OK))
      {
        DaliCommunication.Adapter.Adapter_LAN adapter_Lan = daliUnit.adapter as DaliCommunication.Adapter.Adapter_LAN;
        if (adapter_Lan != null) adapter_Lan.PingLoopStart(2000);
      }
    }

    public override bool InverseBlinkingStart(byte parPortMask, bool parFlagButton, bool parFlagMotion, bool parFlagLightSensor, bool parFlagSwitch, byte parTimeOut, InversBlinkingEventHandler parDlgInversBlinkingEvents)
    {
      JsonItem bodyAsJsonItem = new JsonItem();
      bool retValue = false;

      if (!CheckRestDeviceAdapter()) return false;

      // The event handler is stored before the request, so it is in place when the result loop
      // starts.
      dlgInversBlinkingEvents = parDlgInversBlinkingEvents;

      bodyAsJsonItem.BuildAddProperty("portMask", parPortMask);
      bodyAsJsonItem.BuildAddProperty("typeButton", parFlagButton);
      bodyAsJsonItem.BuildAddProperty("typeMotion", parFlagMotion);
      bodyAsJsonItem.BuildAddProperty("typeLightSensor", parFlagLightSensor);
      bodyAsJsonItem.BuildAddProperty("typeSwitch", parFlagSwitch);
      bodyAsJsonItem.BuildAddProperty("timeout", parTimeOut);

      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/invers-blinking/start", bodyAsJsonItem, DlgInverseBlinkingStartResult);
      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          DlgInverseBlinkingStartResult(restDeviceResult);
          retValue = true;
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Error:  
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          retValue = true;
          break;
      }
      return retValue;
    }

    //6
    private void DlgInverseBlinkingStartResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      // Polling starts only when the answer's result property is true; the play value is then set
      // to false.
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json))
      {
        JsonItem restJsonResult = parRestDeviceResult.bodyAsJsonItem;
        if (restJsonResult != null)
        {
          if (restJsonResult.GetPropertyBool("result", false) == true)
          {
            InversBlinkingLoopStart();
            daliUnit.configurationBinary.play.ValidWert = false;
          }          
        }
      }
    }

    public override bool InverseBlinkingFinish()
    {
      // Handler and loop are cleared before the connection check, so no further events are
      // forwarded even if the finish request cannot be sent.
      dlgInversBlinkingEvents = null;
      
      InversBlinkingLoopStop();

      if (!CheckRestDeviceAdapter()) return false;

      // Finish is posted without a handler, and true is returned whatever the answer.
      restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/invers-blinking/finish");

      DaliCommunication.Adapter.Adapter_LAN adapter_Lan = daliUnit.adapter as DaliCommunication.Adapter.Adapter_LAN;
      // The LAN ping loop is restarted with 1000, a different value than after plug-and-play.
      if (adapter_Lan != null) adapter_Lan.PingLoopStart(1000);

      return true;
    }

    /// <summary>
    /// Own timer for the blinking loop, separate from the base class's query-state timer.
    /// </summary>
    private System.Threading.Timer inversBlinkingTimer;
    /// <summary>
    /// Guard that keeps one result request in flight at a time.
    /// </summary>
    private bool intervalBlinkingQuery;
    /// <summary>
    /// Number of list entries already forwarded; the next result starts reading at this index.
    /// </summary>
    private int intervalBlinkingNextIndex;

    // Liste abholen: regelmässig starten
    public override void InversBlinkingLoopStart()
    {
      // Liste leeren
      restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/invers-blinking/clear");

      // A running timer is kept, so a second call does not create another one; the server list has
      // been cleared just before either way.
      if (inversBlinkingTimer == null)
      {
        // First tick after conQueryStateInterval, then at that period; System.Threading.Timer runs
        // the callback on thread-pool threads, so a tick can come while a request is still
        // pending.
        inversBlinkingTimer = new Timer(DlgInversBlinkingLoop, null, conQueryStateInterval, conQueryStateInterval);
      }
    }

    // Liste abholen: regelmässig stoppen
    public override void InversBlinkingLoopStop()
    {
      if (inversBlinkingTimer != null)
      {
        // Dispose stops further ticks; a tick that is already running may still finish.
        inversBlinkingTimer.Dispose();
        inversBlinkingTimer = null;
      }
    }

    // regelmässiger Timer-Event für Liste abholen
    public void DlgInversBlinkingLoop(Object state)
    {
      if (!CheckRestDeviceAdapter()) return;

      // Ok clears the guard in the handler, Error clears it here, and Wait leaves it set until the
      // handler runs, so ticks in between send nothing.
      if (intervalBlinkingQuery == false)
      {
        intervalBlinkingQuery = true;
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/service/invers-blinking/result", DlgInversBlinkingLooptResult);
        switch (restDeviceResult.result)
        {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgInversBlinkingLooptResult(restDeviceResult);
            break;

          case CloudEmma.RestDeviceResult.TypeResult.Error:
            intervalBlinkingQuery = false;
            break;
        }
      }
    }

    // regelmässiger Timer-Event für Liste abholen -> Ergebnis
    private void DlgInversBlinkingLooptResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json))
      {
        JsonItem restJsonResult = parRestDeviceResult.bodyAsJsonItem;
        if (restJsonResult != null)
        {
          // The list on the server grows between polls; only entries from
          // intervalBlinkingNextIndex on are new.
          JsonItem dataArray = restJsonResult.GetPropertyArray("data");

          if (dataArray != null)
          {
            int actualCount = dataArray.GetArrayCount();

            if (actualCount > 0)
            {
              // A list shorter than the saved index restarts at 0; e.g. index 5 with 3 entries
              // forwards entries 0 to 2 and then saves 3. An empty list leaves the index
              // unchanged.
              if (intervalBlinkingNextIndex > actualCount) intervalBlinkingNextIndex = 0;

              for (int index = intervalBlinkingNextIndex; (index < actualCount); index++)
              {
                JsonItem blinkingTelegram = dataArray.GetArrayItemAsCollection(index);
                if (blinkingTelegram != null)
                {
                  byte inversType = 0x00;
                  // inversType is 0x01 for syrovio-mode entries and 0x00 otherwise.
                  if (blinkingTelegram.GetPropertyBool("syrovioMode", false)) inversType = 0x01;

                  // Missing fields default to -1 and the entry is skipped, but it still counts as
                  // read.
                  int port = blinkingTelegram.GetPropertyInt("port", -1);
                  int shortAddress = blinkingTelegram.GetPropertyInt("shortAddress", -1);
                  int instance = blinkingTelegram.GetPropertyInt("instance", -1);

                  if ((port >= 0) && (shortAddress >= 0) && (instance >= 0))
                  {
                    if (dlgInversBlinkingEvents != null) dlgInversBlinkingEvents(TypeInversBlinking.Event, inversType, (byte)port, (byte)shortAddress, (byte)instance);
                  }
                }
              }

              // The saved index becomes the count just read, so the same entries are not forwarded
              // again.
              intervalBlinkingNextIndex = actualCount;
            }
          }
        }
      }
      // Cleared on every answer, failures included, so the next tick can ask again.
      intervalBlinkingQuery = false;
    }

    public override bool ShowSensorStart(byte parPort, byte parShortAddress, UInt16 parTimeOut)
    {
      JsonItem bodyAsJsonItem = new JsonItem();
      bool retValue = false;

      if (!CheckRestDeviceAdapter()) return false;

      // port, shortAddress and timeOut come from the caller; mode auto and otherOff true are
      // always sent.
      bodyAsJsonItem.BuildAddProperty("port", parPort);
      bodyAsJsonItem.BuildAddProperty("shortAddress", parShortAddress);
      bodyAsJsonItem.BuildAddProperty("timeOut", parTimeOut);
      bodyAsJsonItem.BuildAddProperty("mode", "auto");
      bodyAsJsonItem.BuildAddProperty("otherOff", true);

      CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/sensor/start", bodyAsJsonItem, DlgShowSensorStartResult);
      switch (restDeviceResult.result)
      {
        case CloudEmma.RestDeviceResult.TypeResult.Ok:
          DlgShowSensorStartResult(restDeviceResult);
          retValue = true;
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Error:
          break;

        case CloudEmma.RestDeviceResult.TypeResult.Wait:
          retValue = true;
          break;
      }
      return retValue;
    }

    private void DlgShowSensorStartResult(CloudEmma.RestDeviceResult parRestDeviceResult)
    {
      if ((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) && (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json))
      {
        JsonItem restJsonResult = parRestDeviceResult.bodyAsJsonItem;
      }
    }

    public override bool ShowSensorStop()
    {
      if (!CheckRestDeviceAdapter()) return false;
      // Stop is posted without a handler and reported as done whatever the answer.
      restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/sensor/stop");
      return true;
    }

    /// <summary>
    /// Looks up the adapter once and caches it; the connection is checked on every call, so a
    /// cached adapter still yields false while disconnected.
    /// </summary>
    private bool CheckRestDeviceAdapter()
    {
      if (restDeviceAdapter == null)
      {
        if (daliUnit != null) restDeviceAdapter = daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
        if (restDeviceAdapter == null)
        {
          return false;
        }
      }
      return restDeviceAdapter.CheckConnection();
    }
  }
}
