namespace Spy
{
  using System;
  using System.Collections.Generic;
  using DaliCommunication;
  using System.ComponentModel;
  using System.IO;
  using System.Text;
  using Common;

  /// <summary>
  /// Das Spypanel Analyseklasse.
  /// Alle benötigten Daten werden von dieser Klasse zusammengestellt und als DaliItem via Delegate zurückgeliefert.
  /// </summary>
  public class DaliSpyReader
  {
    /// <summary>
    /// Max. Events pro Seite zum weiterverarbeiten im Spy Panel.
    /// </summary>
    private const int conMaxPageItemCount = 2000;

    /// <summary>
    /// Max. gelesene Events aus einer Spydatei.
    /// </summary>
    private uint fileReadItemSize = 0;

    /// <summary>
    /// Aktuelles gelesenes Event einer Spydatei.
    /// </summary>
    private uint fileReadItem = 0;

    /// <summary>
    /// Anzahl der Pages innerhalb einer geöffneten Spydatei.
    /// </summary>
    private int pageSize = 0;

    /// <summary>
    /// Anzahl der gefilterten Events innerhalb der geöffneten Spydatei.
    /// </summary>
    private int itemSize = 0;

    /// <summary>
    /// Generator für alle Ports die Bearbeitet werden sollen.
    /// </summary>
    private DaliItemGenerator[] offlineItemGenerator;

    /// <summary>
    /// Verwendeter DaliSpy Filter beim analysieren und anzeigen können sich voneinander unterscheiden,
    /// da der Anwender im SpyPanel die Möglichkeit hat Filter zu ändern und eine neue Analyse der
    /// Spydatei anzustossen. Das verwendete Analyseergebnis steht aber immer noch in der Instanz zur Verfügung und wird
    /// bei Änderung des Filters nicht geändert.
    /// </summary>
    private DaliSpyFilter daliSpyFilter;

    /// <summary>
    /// Hintergrundtask zum analysieren einer Datei.
    /// </summary>
    private BackgroundWorker workerAnalyse;

    /// <summary>
    /// Delegate gesetztes Delegate beim aufruf der 
    /// Methode <see cref="AnalyseFile"/> 
    /// </summary>
    private DlgAnalysingFinishedEventHandler dlgAnalysingFinished;

    /// <summary>
    /// Hintergrundtask zum laden einer Page im Spydatei.
    /// </summary>
    private BackgroundWorker workerShow;

    /// <summary>
    /// Serialises the analysis and page workers, which share the generators and the page data.
    /// </summary>
    private readonly object workerLock = new object();

    /// <summary>
    /// Delegaet gesetztes Delegate beim aufruf der
    /// Methode<see cref="ReadPage"/>
    /// </summary>
    private DlgShowDaliItemEventHandler dlgShowDaliItem;

    /// <summary>
    /// aktuelle Anzeigepage, welche verwendet wird den DaliSpyGenerator hochzufahren.
    /// </summary>
    private int showPage;

    /// <summary>
    /// Flag ob die im Text zuerst gefundene Zeitangabe verwendet wird,
    /// oder die zeit anhand der ersten empfangenen Dali-Events geschätzt wird.
    /// </summary>
    private bool flagUseInfoDateTime;

    /// <summary>
    /// Zeit aus dem Text welcher einer Spydatei vor den eigentlichen Dali-Events geschrieben wird.
    /// </summary>
    private DateTime infoDateTime;

    /// <summary>
    /// Flag ob die Zeit des Anwenders verwendet werden soll.
    /// </summary>
    public bool flagUseUserDateTime = false;

    /// <summary>
    /// Zeit des Anwenders an welcher die Zeit des ersten Events gelten soll.
    /// </summary>
    public DateTime userDateTime;

    /// <summary>
    /// String welcher mit den Info Daten der Spydatei gefüllt wird.
    /// </summary>
    private string infoString;

    /// <summary>
    /// Called once for every item the analysis makes, including items that are not showable and
    /// items the filter rejects. It runs on the analysis worker thread and may be null.
    /// </summary>
    private DlgMakeDaliItemEventHandler dlgMakeDaliItem;

    /// <summary>
    /// Callbackmethode, welche aufgerufen wird, wenn ein Dali Event mit ungültigem Zeitstempel gefunden wurde.
    /// </summary>
    /// <param name="parLastDateTime">Letztverwendeter Zeitstempel vom letzten validen Dali Event</param> 
    /// <param name="parCurrentDateTime">Aktuell verwendeter ZeitStempel vom aktuellen Dali Event</param> 
    /// <param name="parDaliItem">aktuelles Zeitstempel fehlerhaftes DaliEvent</param> 
    public delegate void DlgInvalidTimeDetected(DateTime parLastDateTime, DateTime parCurrentDateTime, DaliItem parDaliItem);
    /// <summary>
    /// Runs on the analysis worker thread, not on the thread that started the analysis.
    /// </summary>
    private DlgInvalidTimeDetected dlgInvalidTimeDetected;
    /// <summary>
    /// Reset to the default DateTime at the start of each analysis. Only valid .spy2 timestamps
    /// move it forward, and any event older than it counts as invalid.
    /// </summary>
    private DateTime lastValidDateTime = new DateTime();
    /// <summary>
    /// Latch that fires the invalid-time callback once per run of bad timestamps. The next valid
    /// timestamp clears it.
    /// </summary>
    private bool invalidTimeDetected;

    #region Properties

    /// <summary>
    /// Anzahl der Seiten der analysierten Spydatei.
    /// </summary>
    public int PageSize
    {
      // The analysis worker updates this while it runs, so the value is final only after the
      // completion callback.
      get { return this.pageSize; }
    }

    /// <summary>
    /// Anzahl der gefilterten Daliitems
    /// </summary>
    public int ItemSize
    {
      // Total of items that passed the filter, summed over all pages.
      get { return itemSize; }
    }

    /// <summary>
    /// Filenamepath einer Spydatei welche Analysiert wurde.
    /// </summary>
    public string FilePathName
    {
      get { return this.filePathName; }
    }

    /// <summary>
    /// File length divided by the record length, with the header bytes included in the division.
    /// For example, 10,000 bytes with 20-byte records gives 500.
    /// </summary>
    public uint FileReadItemSize
    {
      get { return fileReadItemSize; }
    }

    /// <summary>
    /// Records read so far, never more than FileReadItemSize. Together with FileReadItemSize it
    /// gives analysis progress.
    /// </summary>
    public uint FileReadItem
    {
      get { return fileReadItem; }
    }

    #endregion

    /// <summary>
    /// Aktuell geöffneter Filename incl. Path .
    /// </summary>
    private string filePathName = string.Empty;

    /// <summary>
    /// Start indexposition der ersten Dali Events.
    /// </summary>
    private long daliEventStartIndex = -1;

    /// <summary>
    /// One entry per page of filtered items, built during analysis and used to seek straight to a
    /// page when it is displayed.
    /// </summary>
    public class PageInfo
    {
      /// <summary>
      /// Byte offset of the record that produced the page's first matching item.
      /// </summary>
      public long fileStartIndex;
      public uint startNumber;
      /// <summary>
      /// Count of matching items on the page. It is set when the page is closed, and the display
      /// worker uses it as the divisor for progress.
      /// </summary>
      public int itemCount;

      public string startTime;
      public string endTime;
      public uint endNumber;
      /// <summary>
      /// itemCount, endNumber and endTime keep their defaults until the page is closed.
      /// </summary>
      public PageInfo(long parFileStartIndex, uint parStartNumber, string parStartTime)
      {
        fileStartIndex = parFileStartIndex;
        startNumber = parStartNumber;
        startTime = parStartTime;
      }
    }

    /// <summary>
    /// Analyseinformation jeder Page.
    /// </summary>
    protected List<PageInfo> pageData = new List<PageInfo>();

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="parOfflineItemGenerator">Generator </param>
    /// <param name="parDaliSpyFilter">der Filter welcher beim Anaylisieren der Datei verwendet werden soll.</param>
    public DaliSpyReader(DaliItemGenerator[] parOfflineItemGenerator, DaliSpyFilter parDaliSpyFilter)
    {
      // The array is indexed directly by each event's FlagPort, so it must hold a generator for
      // every port value that occurs in the file.
      this.offlineItemGenerator = parOfflineItemGenerator;
      // With a null filter, analysis creates no pages and page display returns at once.
      this.daliSpyFilter = parDaliSpyFilter;
    }

    /// <summary>
    /// SetUserAbsoluteTimeStart
    /// </summary>
    /// <param name="parDateTime"></param>
    public void SetUserAbsoluteTimeStart(DateTime parDateTime, bool flagUseDateTime)
    {
      // Only stored here. It takes effect at the next AnalyseFile, where it wins over the header
      // time.
      this.userDateTime = parDateTime;
      this.flagUseUserDateTime = flagUseDateTime;
    }

    /// <summary>
    /// Datenstrukturen löschen
    /// </summary>
    private void DaliItemGeneratorClear()
    {
      // Per-port generator state is reset so that an earlier pass does not carry into the next
      // one.
      if (this.offlineItemGenerator != null)
      {
        for (int i = 0; i < offlineItemGenerator.Length; i++)
        {
          offlineItemGenerator[i].Clear();
        }
      }
    }

    /// <summary>
    /// Methode um einen neuen Filenamepath zusetzen.
    /// Danach wird der neue Filenamepath analysiert. Gleichzeitig wird auch 
    /// über das delegate zurückgemeldet wenn die analyse abgeschlossen ist.
    /// </summary>
    /// <param name="parFilePathName">neuer Spydateifilenamepath</param>
    /// <param name="parDlgAnalysingFinished">Delegatemethode die bei abschluss der Analyse aufgerufen wird.</param>
    public bool SetFilenameAndAnalyseFile(string parFilePathName, DlgAnalysingFinishedEventHandler parDlgAnalysingFinished, DlgInvalidTimeDetected parDlgInvalidTimeDetected)
    {
      // The path stays set even if analysis fails to start, so ExistFileName still returns true.
      filePathName = parFilePathName;
      return AnalyseFile(parDlgAnalysingFinished, parDlgInvalidTimeDetected);
    }

    /// <summary>
    /// Erfragt ob ein Analysierbarer Filenamepath zur verfügung steht.
    /// </summary>
    /// <returns></returns>
    public bool ExistFileName()
    {
      // Checks only that a path is set, not that the file exists.
      return !string.IsNullOrEmpty(filePathName);
    }

    /// <summary>
    /// Methode um einen neuen Filter zusetzen und einer neue Analyse dem letzten Filenamepath anzustossen.
    /// Gleichzeitig wird auch 
    /// über das delegate zurückgemeldet wenn die analyse abgeschlossen ist
    /// </summary>
    /// <param name="parDaliSpyFilter">Zu analysierenderFilter</param>
    /// <param name="parDlgAnalysingFinished">DelegateMethode welche bei abschluss der Analyse aufgerufen wird.</param>
    public bool SetFilterAndAnalyseFile(DaliSpyFilter parDaliSpyFilter, DlgAnalysingFinishedEventHandler parDlgAnalysingFinished, DlgInvalidTimeDetected parDlgInvalidTimeDetected)
    {
      // The old page data is rebuilt from scratch by the new analysis.
      daliSpyFilter = parDaliSpyFilter;
      return AnalyseFile(parDlgAnalysingFinished, parDlgInvalidTimeDetected);
    }

    /// <summary>
    /// Callbackmethode.
    /// </summary>
    /// <param name="ok">analyse erfolgreich</param>
    public delegate void DlgAnalysingFinishedEventHandler(bool ok);

    /// <summary>
    /// Setzt die Callbackmethode, welche bei der Analyse für jedes erzeugte DaliItem aufgerufen wird,
    /// auch für DaliItems, welche nicht angezeigt werden.
    /// </summary>
    /// <param name="parDlgMakeDaliItem"></param>
    public void SetMakeDaliItemEventHandler(DlgMakeDaliItemEventHandler parDlgMakeDaliItem)
    {
      this.dlgMakeDaliItem = parDlgMakeDaliItem;
    }
    /// <summary>
    /// Callbackmethode für ein erzeugtes DaliItem.
    /// </summary>
    /// <param name="parDaliItem"></param>
    public delegate void DlgMakeDaliItemEventHandler(DaliItem parDaliItem);


    /// <summary>
    /// Analysiert den Spydateiinhalt.
    /// Beim Analyse wird von jedem Angekommener DaliEvent eine Instanz von DaliItem welche Statische Informationen beinhaltet, Bitformate in eine für
    /// den User verständliche Darstellung verwandelt wie von der Klasse DaliItem.
    /// Jede Page wird nun initial in dieser Methode erzeugt. Danach erzeugt diese einen Hintergrunddruck der anhand
    /// der Delegatemethode <see cref="DaliSpyReader.DlgAnalysingFinishedEventHandler"/> anzeigt wann Fertig.
    /// </summary>
    /// <param name="parDlgAnalysingFinished">Delegatemethode zum benachrichtigen wenn finished.</param>
    /// <returns></returns>
    public bool AnalyseFile(DlgAnalysingFinishedEventHandler parDlgAnalysingFinished, DlgInvalidTimeDetected parDlgInvalidTimeDetected)
    {
      // Callbacks are stored before the worker starts so that the worker sees them.
      this.dlgAnalysingFinished = parDlgAnalysingFinished;
      this.dlgInvalidTimeDetected = parDlgInvalidTimeDetected;

      flagUseInfoDateTime = false;
      lastValidDateTime = new DateTime();

      // Returns the byte offset of the first '<' outside a {...} block, or -1 if the path is
      // empty, the file is missing or cannot be opened, or no marker is found. Also fills
      // infoDateTime from a DateTimeTick header line.
      daliEventStartIndex = SearchDaliEventStartIndex(ref infoDateTime, ref flagUseInfoDateTime);

      if (daliEventStartIndex >= 0)
      {
        for (int i = 0; i < offlineItemGenerator.Length; i++)
        {
          // A user-set start time takes precedence over the time from the file header.
          if (!flagUseUserDateTime)
          {
            offlineItemGenerator[i].SetAbsoluteTimeStart(infoDateTime, flagUseInfoDateTime);
          }
          else
          {
            offlineItemGenerator[i].SetUserTimeStart(userDateTime, flagUseUserDateTime);
          }
        }

        // CancelAsync only requests a stop. The old worker ends at its next CancellationPending
        // check.
        if (workerAnalyse != null)
        {
          // der task läuft bereits
          // wird beendet er kann danach neu gestartet werden
          // das jetztige ergebnis wird überschrieben
          workerAnalyse.CancelAsync();
          workerAnalyse = null;
        }

        this.DaliItemGeneratorClear();

        // Hintergrundtask erzeugen
        this.workerAnalyse = new BackgroundWorker();
        if (workerAnalyse != null)
        {
          this.workerAnalyse.DoWork += new DoWorkEventHandler(this.DlgFileAnalyseLocked);
          this.workerAnalyse.WorkerSupportsCancellation = true;
          this.workerAnalyse.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DlgRunWorkerAnalyseCompleted);
        }

        // Hintergrundtask starten
        this.workerAnalyse.RunWorkerAsync();

        // true means only that analysis has started. The outcome arrives through the callback.
        return true;
      }

      // A failure is logged twice: once to the log file and once for display.
      ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "error 101: failed to load spy file: " + filePathName);
      ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.ERROR, Common.LogbookTypes.Logging.DISPLAY, string.Format(Resource.GetString(TxtId.IDS_FileCouldNotBeOpened), filePathName));
      return false; // can't load file
    }

    /// <summary>
    /// Hintergrunddrucktask wurde mit einer Datei fertig gestellt
    /// das ergebnis der analyse wird danach zurückgegeben
    /// liefert mit dem dlgAnalysingFinishedEventHandler das parErgebnis weiter, true nur bei vollständig abgeschlossener Analyse.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DlgRunWorkerAnalyseCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A replaced worker does not report.
      if (sender != this.workerAnalyse)
      {
        return;
      }

      if (dlgAnalysingFinished != null)
      {
        dlgAnalysingFinished(e.Error == null && !e.Cancelled && e.Result is bool && (bool)e.Result);
      }
    }

    /// <summary>
    /// Runs the analysis so that it never overlaps with another worker.
    /// </summary>
    private void DlgFileAnalyseLocked(object sender, DoWorkEventArgs e)
    {
      lock (this.workerLock)
      {
        this.DaliItemGeneratorClear();
        this.DlgFileAnalyse(sender, e);
      }
    }

    /// <summary>
    /// Loads a page so that it never overlaps with another worker.
    /// </summary>
    private void DlgShowPageLocked(object sender, DoWorkEventArgs e)
    {
      lock (this.workerLock)
      {
        this.DaliItemGeneratorClear();
        this.DlgShowPage(sender, e);
      }
    }

    /// <summary>
    /// Methode wird beim starten eines Hintergrundtasks aufgerufen.
    /// Analyse wird von dieser Methode gesammelt zurückgegeben.
    /// </summary>
    /// <param name="sender">HintergrundTask</param>
    /// <param name="e">DoWork EventData</param>
    private void DlgFileAnalyse(object sender, DoWorkEventArgs e)
    {
      // Stays false unless end of stream is reached. A short read, a cancellation or an unparsable
      // record all end the loop with false.
      bool finished = false;
      int tmpItemCount = 0;
      // Running number for showable items. The first one gets 1.
      uint tmpEventNumberOffset = 0;
      // Tracks the byte offset of the current record so that each page can record where it starts.
      long tmpFileStartIndex = this.daliEventStartIndex;

      DaliItem lastDaliItem = null;

      BackgroundWorker worker = sender as BackgroundWorker;
      fileReadItemSize = 0;
      fileReadItem = 0;

      // ASCII decodes one byte to one char, so character counts and BaseStream byte offsets agree.
      StreamReader sr = new StreamReader(filePathName, new ASCIIEncoding());

      pageData.Clear();
      pageSize = 0;
      itemSize = 0;

      // Read File
      byte daliEventLength = DaliEvent.ItemLength;
      bool flagExt2 = false;
      // The extension is compared case-insensitively. .spy2 selects the longer record format and
      // timestamp checking.
      if (string.Compare(Path.GetExtension(filePathName), ".spy2", true) == 0)
      {
        flagExt2 = true;
        daliEventLength = DaliEvent.ItemLength2;
      }

      fileReadItemSize = (uint)(sr.BaseStream.Length / daliEventLength);

      // The buffer holds exactly one record. Seeking BaseStream below works only because nothing
      // has been read through the reader yet; after any read, its internal buffer would no longer
      // match the position.
      char[] serialiseBuffer = new char[daliEventLength];
      if (sr != null)
      {
        // Positions Index bis ersten Daliitem setzen
        sr.BaseStream.Seek(this.daliEventStartIndex, SeekOrigin.Begin);

        while (true)
        {
          // At end of file, the last opened page gets its count, and its end marks come from the
          // last item made, which need not have matched.
          if (sr.EndOfStream)
          {
            if (pageSize > 0 && tmpItemCount > 0)
            {
              pageData[pageSize - 1].itemCount = tmpItemCount;
              if (lastDaliItem != null)
              {
                pageData[this.pageSize - 1].endNumber = lastDaliItem.number;
                pageData[this.pageSize - 1].endTime = Common.EventTimeUtil.TimeToString(lastDaliItem.time);
              }
            }
            finished = true;
            break;
          }

          // The EndOfStream check runs first, so a file ending exactly on a record boundary
          // finishes normally. A trailing partial record ends the loop without finishing.
          if (sr.ReadBlock(serialiseBuffer, 0, daliEventLength) != daliEventLength)
          {
            break;
          }

          // Capped so that progress never exceeds FileReadItemSize.
          if (fileReadItem < fileReadItemSize)
          {
            fileReadItem++;
          }

          // Hintergrundtask wurde abgebrochen
          if (worker.CancellationPending)
          {
            // The record just read is discarded on cancellation.
            break;
          }

          // Daliitemklasse erzeugen
          DaliEvent daliEvent = null;

          if (!flagExt2)
          {
            daliEvent = DaliEvent.ParseSerialise(serialiseBuffer);
          }
          else
          {
            daliEvent = DaliEvent.ParseSerialise2(serialiseBuffer);
          }

          // An unparsable record ends the analysis, and the records after it are not read.
          if (daliEvent == null)
          {
            break;
          }

          if (!flagExt2)
          {
            lastDaliItem = this.offlineItemGenerator[daliEvent.FlagPort].MakeDaliItem(daliEvent);
          }
          else
          {
            bool tmpDelegateMakeInvalidTimeDetectedCall = false;

            DateTime tmpActEventDateTime = daliEvent.EventDateTime;
            // A timestamp is invalid if it is unset or earlier than the last valid one; an equal
            // timestamp is valid. Example: last valid 10:00:05, then 10:00:03 (callback fires),
            // then 10:00:04 (no second callback), then 10:00:06 (valid, latch cleared).
            if (tmpActEventDateTime == new DateTime() || tmpActEventDateTime < lastValidDateTime)
            {
              if (!invalidTimeDetected)
              {
                //  Zeitstempel im Block ist ungültige
                invalidTimeDetected = true;
                // sobald ein bereits vorher einmal herrschte gültige zeit eingetreten ist
                // schicke das dem Delegaten mit dem letzten gültigen Zeitstempel und aktuell neuen Ungstempel mit zurück.
                tmpDelegateMakeInvalidTimeDetectedCall = true;
              }
            }
            else
            {
              invalidTimeDetected = false;
              // Zeit im Block ist gültig und größer als der letzte
              lastValidDateTime = tmpActEventDateTime;
            }

            // The item keeps the event's own timestamp even when that timestamp was flagged as
            // invalid.
            lastDaliItem = this.offlineItemGenerator[daliEvent.FlagPort].MakeDaliItem(daliEvent, true, daliEvent.EventDateTime);

            if (tmpDelegateMakeInvalidTimeDetectedCall && dlgInvalidTimeDetected != null)
            {
              // Called after the item is made so it can be passed along. lastValidDateTime still
              // holds the previous good time at this point.
              dlgInvalidTimeDetected(lastValidDateTime, tmpActEventDateTime, lastDaliItem);
            }
          }

          // A null item skips numbering, the callback and filtering.
          if (lastDaliItem != null)
          {
            if (lastDaliItem.IsShowAble)
            {
              // Pre-increment, so numbering is 1-based. Items that are not showable take no
              // number.
              lastDaliItem.number = ++tmpEventNumberOffset;
            }

            // alle DaliItems über das Delegate zurückschicken.
            // also auch die, welche nicht angezeigt werden.
            if (this.dlgMakeDaliItem != null)
            {
              this.dlgMakeDaliItem(lastDaliItem);
            }

            // A null filter matches nothing, so no pages are created.
            if (daliSpyFilter != null && daliSpyFilter.CheckFilter(lastDaliItem) == true)
            {
              itemSize++;

              // Beginn einer neuen Seite
              if (tmpItemCount == 0)
              {
                // A page opens at its first matching item, taking that item's offset, number and
                // time.
                string tmpTime = Common.EventTimeUtil.TimeToString(lastDaliItem.time);
                pageData.Add(new PageInfo(tmpFileStartIndex, lastDaliItem.number, tmpTime));
                this.pageSize++;
              }

              tmpItemCount++;

              // Maximale Itemgröße der Seite erreicht
              if (tmpItemCount >= conMaxPageItemCount)
              {
                pageData[this.pageSize - 1].itemCount = tmpItemCount;

                pageData[this.pageSize - 1].endNumber = lastDaliItem.number;
                pageData[this.pageSize - 1].endTime = Common.EventTimeUtil.TimeToString(lastDaliItem.time);

                tmpItemCount = 0;
              }
            }

          }

          // Index der Startposition aktualisieren
          tmpFileStartIndex += daliEventLength;
        }

        // A loop that ends early still closes the page it opened.
        if (!finished && pageSize > 0 && tmpItemCount > 0)
        {
          pageData[pageSize - 1].itemCount = tmpItemCount;
          if (lastDaliItem != null)
          {
            pageData[this.pageSize - 1].endNumber = lastDaliItem.number;
            pageData[this.pageSize - 1].endTime = Common.EventTimeUtil.TimeToString(lastDaliItem.time);
          }
        }
        sr.Close();
      }
      // BackgroundWorker passes e.Result on to RunWorkerCompleted.
      e.Result = finished;
    }

    /// <summary>
    /// Position des ersten Daliitems finden in der Spydatei
    /// </summary>
    /// <returns>Position die hier als Index interpretiert wird.</returns>
    private long SearchDaliEventStartIndex(ref DateTime parDateTime, ref bool parFlagDateTime)
    {
      // Counts characters read, which equals the byte offset because of ASCII decoding.
      long index = 0;
      bool flagInfo = false;

      // Cleared before the scan. Only SearchDateTimeInfoString sets it again.
      flagUseInfoDateTime = false; // kein DateTime gefunden

      StringBuilder tmpSb = null;

      if (filePathName == null || filePathName == string.Empty)
      {
        return -1;
      }

      if (!System.IO.File.Exists(filePathName))
      {
        return -1;
      }

      StreamReader sr = null;
      try
      {
        sr = new StreamReader(filePathName, new ASCIIEncoding());
      }
      catch
      {
        return -1;
      }

      if (sr != null)
      {
        while (true)
        {
          Char parZeichen = '\0';
          try
          {
            // At end of stream Read returns -1, and Convert.ToChar throws on it. The exception is
            // swallowed and the character stays '\0'.
            parZeichen = Convert.ToChar(sr.Read());
          }
          catch
          {
          }

          // EndOfStream is tested after the read, so the file's final byte is never examined. A
          // file therefore needs at least one byte after its first '<' to be accepted.
          if (sr.EndOfStream)
          {
            break; // nichts gefunden
          }

          switch (parZeichen)
          {
            case '<':
              if (!flagInfo)
              {
                sr.Close();
                // index has not yet been advanced, so the returned offset points at the '<'
                // itself.
                return index;
              }
              break;

            case '{':
              // A new '{' discards any block text collected so far. A '<' inside a block is
              // ignored.
              flagInfo = true;
              tmpSb = new StringBuilder();
              break;

            case '}':
              flagInfo = false;
              // Each closed block is searched. A DateTimeTick in a later block overwrites an
              // earlier one.
              infoString = tmpSb.ToString();
              SearchDateTimeInfoString();
              break;


            default:
              if (flagInfo)
              {
                tmpSb.Append(parZeichen);
              }
              break;
          }

          // Advanced for every character, braces included, so the index stays equal to the byte
          // position.
          index++;
        }

        sr.Close();
      }
      return -1;
    }

    /// <summary>
    /// sucht Date/Time im Infotext am anfang einer Spydatei.
    /// interpretiert den Eintrag DateTimeTick als Zeitstempel und setzt flagUseInfoDateTime.
    /// </summary>
    private void SearchDateTimeInfoString()
    {
      if (infoString != null && infoString.Length > 0)
      {
        // Splits only on Environment.NewLine, which is the separator SpyFileManager writes into
        // the header.
        string[] zeilen = infoString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string zeile in zeilen)
        {
          string zeile2 = zeile;
          string tmpNode = StringUtil.StringSpaceCut(ref zeile2);
          // The first token of a line is compared case-insensitively with DateTimeTick.
          if (string.Compare(tmpNode, "DateTimeTick", true) == 0)
          {
            tmpNode = StringUtil.StringSpaceCut(ref zeile2);
            if (tmpNode != null && tmpNode.Length > 0)
            {
              try
              {
                //DateTimeTick 635448166861164640
                long tmpTick = long.Parse(tmpNode);
                // FromBinary reverses the ToBinary value written by SpyFileManager. On a parse
                // error the previous values are left as they were.
                this.infoDateTime = DateTime.FromBinary(tmpTick);
                this.flagUseInfoDateTime = true;
              }
              catch
              {
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Gibt analyseinformation zur gewünschten Page lesbar zurück.
    /// Time und Number-Informationen hintereinader.
    /// </summary>
    /// <param name="parPage">Die verwendete Page</param>
    public string GetPageInfoString(int parPage)
    {
      // Überprüfung ob und gibt sonnst ein Leerstring zurück
      if (parPage < 0 || parPage >= this.pageSize || parPage >= this.pageData.Count) { return string.Empty; }

      // [start end]
      return "[" + this.pageData[parPage].startTime + " (" + this.pageData[parPage].startNumber + ") - " + this.pageData[parPage].endTime + " (" + this.pageData[parPage].endNumber + ")]";
    }

    /// <summary>
    /// Callbackmethode zum anzeigen eines DaliItems.
    /// </summary>
    /// <param name="parDaliItem">Aktuell anzuzeigendes dalitem</param>
    /// <param name="parProgressValue">Aktuellerprogress</param>
    /// <param name="parMoreItems">Flag ob weitere vorhanden sind</param>
    public delegate void DlgShowDaliItemEventHandler(DaliItem parDaliItem, byte parProgressValue, bool parMoreItems);

    /// <summary>
    /// Lädt die gewünschte Page mit dem gewünschten Filter.
    /// Starten des Hintergrundtask für zum laden der Page.
    /// Bei jeder geforderten Page muss der Generator neugestartet werden.
    /// </summary>
    /// <param name="parPage">Die gewünschte Page</param>
    /// <param name="parDlgShowDaliItem">Callbackmethode wenn ein Item angekommen ist.</param>
    public bool ReadPage(int parPage, DlgShowDaliItemEventHandler parDlgShowDaliItem)
    {
      // Without a callback, no page is loaded.
      if (parDlgShowDaliItem == null) return false;

      // Überprüfung ob und gibt sonnst ein Leerstring zurück
      if (parPage < 0 || parPage >= this.pageSize || parPage >= this.pageData.Count) { return false; }

      // Kept as the current page; the worker receives the page as its start argument.
      this.showPage = parPage;

      this.dlgShowDaliItem = parDlgShowDaliItem;

      if (workerShow != null)
      {
        // der task läuft bereits
        workerShow.CancelAsync();
        // The old show worker is only asked to stop. Generators are cleared next so that decoding
        // restarts from the page's first record.
        workerShow = null;
      }

      // der Generator muss für jede Anzeigeseite neugestartet werden
      this.DaliItemGeneratorClear();

      // Hintergrundtask erzeugen
      workerShow = new BackgroundWorker();
      // No completion handler is attached. The end of a page is signalled by moreItems being false
      // on its last item.
      if (this.workerShow != null)
      {
        this.workerShow.DoWork += new DoWorkEventHandler(this.DlgShowPageLocked);
        this.workerShow.WorkerSupportsCancellation = true;
      }

      // Hintergrundtask starten
      this.workerShow.RunWorkerAsync(new object[] { parPage, parDlgShowDaliItem });

      return true;
    }

    /// <summary>
    /// Hintergrundhandlermethode welche erzeugt und gestartet wird <see cref="ReadPage"/>.
    /// Liefert bereits analyiserte Array mit Daliitems zurück.
    /// Liefert hinzugemeldete Daliitems auch gleich mit dem Filter in den Delegate
    /// <see cref="DlgShowDaliItemEventHandler"/> zurück.
    /// </summary>
    private void DlgShowPage(object sender, DoWorkEventArgs e)
    {
      // With no filter nothing is shown, and the callback is never called.
      if (this.daliSpyFilter == null) { return; }

      // Page and callback come from the start arguments, so a later ReadPage does not change this run.
      object[] tmpArgs = (object[])e.Argument;
      int tmpShowPage = (int)tmpArgs[0];
      DlgShowDaliItemEventHandler tmpDlgShowDaliItem = (DlgShowDaliItemEventHandler)tmpArgs[1];

      int itemCount = 0;

      byte daliEventLength = DaliEvent.ItemLength;
      if (string.Compare(Path.GetExtension(filePathName), ".spy2", true) == 0)
      {
        daliEventLength = DaliEvent.ItemLength2;
      }

      BackgroundWorker worker = sender as BackgroundWorker;

      bool flagExt2 = false;
      if (string.Compare(Path.GetExtension(filePathName), ".spy2", true) == 0)
      {
        flagExt2 = true;
      }

      char[] serialiseBuffer = new char[daliEventLength];
      StreamReader sr = new StreamReader(filePathName, new ASCIIEncoding());
      if (sr != null)
      {
        // This seek is valid for the same reason as in the analysis: the reader has not been read
        // from yet.
        long page = this.pageData[tmpShowPage].fileStartIndex;

        // Positionindex im File setzen entspricht der Startposition der Page
        sr.BaseStream.Seek(page, SeekOrigin.Begin);

        // für Datei reihenfolge nummern zurücksetzen
        uint eventNumberOffset = this.pageData[tmpShowPage].startNumber - 1;

        // Numbering continues from the page's stored start number.
        while (true)
        {
          // abbruchbedingungen
          if (sr.EndOfStream || sr.ReadBlock(serialiseBuffer, 0, daliEventLength) != daliEventLength || worker.CancellationPending)
          {
            // EndOfStream is tested before ReadBlock, so no read is attempted once the end of the
            // file is reached.
            break;
          }

          DaliEvent daliEvent = null;

          if (!flagExt2)
          {
            daliEvent = DaliEvent.ParseSerialise(serialiseBuffer);
          }
          else
          {
            daliEvent = DaliEvent.ParseSerialise2(serialiseBuffer);
          }

          if (daliEvent == null)
          {
            // An unparsable record ends page loading.
            break;
          }

          DaliItem daliItem = null;

          if (!flagExt2)
          {
            daliItem = this.offlineItemGenerator[daliEvent.FlagPort].MakeDaliItem(daliEvent);
          }
          else
          {
            daliItem = this.offlineItemGenerator[daliEvent.FlagPort].MakeDaliItem(daliEvent, true, daliEvent.EventDateTime);
          }

          if (daliItem != null)
          {
            if (daliItem.IsShowAble)
            {
              daliItem.number = ++eventNumberOffset;
            }

            if (daliSpyFilter.CheckFilter(daliItem) == true)
            {
              itemCount += 1;

              bool moreItems = true;
              // Stops after the page's stored item count. The last item is sent with moreItems
              // false.
              if (itemCount >= this.pageData[tmpShowPage].itemCount)
              {
                moreItems = false;
              }

              if (tmpDlgShowDaliItem != null && !worker.CancellationPending)
              {
                // Percentage of the page done, from 0 to 100, so it fits in a byte. For example,
                // 500 of 2000 gives 25.
                byte fortschritt = (byte)((itemCount * 100) / this.pageData[tmpShowPage].itemCount);
                tmpDlgShowDaliItem(daliItem, fortschritt, moreItems);
              }

              if (!moreItems)
              {
                break;
              }
            }

            // Sleeps 10 ms whenever the match count is a multiple of 256 (0, 256, 512 and so on).
            // The check runs after every item made, matching or not.
            if ((itemCount & 0x00FF) == 0)
            {
              System.Threading.Thread.Sleep(10);
            }
          }
        }
        sr.Close();
      }
    }
  }
}
