namespace Spy
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using DaliCommunication;

  /// <summary>
  /// Die Klasse SpyFileManager ist der Spydatei-Helfer der das öffnen, schließen oder 
  /// beschreiben einer .spy Datei unterstützt.
  /// Verwendung im Dali Professional.
  /// </summary>
  public class SpyFileManager : IDisposable
  {
    private const string FilenameDefault = "dali";
    /// <summary>
    /// The file index runs from 1 to 99 and then wraps back to 1.
    /// </summary>
    private const int fileindexDefault = 1;
    private const int MaxFileindex = 99;
    /// <summary>
    /// The file that is actually created uses this path, which comes from
    /// LogUtil.GetLogFileNamePath, not from FilePathName.
    /// </summary>
    private string fileNamePath;
    private StreamWriter spyFile;

    /// <summary>
    /// <para>Member: filePath</para>
    /// <para>Type: string</para>
    /// <para>accessed via:
    /// <see cref="SpyFileManager.FilePath"/>
    /// </para>
    /// <para>
    /// Path vor dem aktuell gültigen Filename</para>
    /// </summary>
    private string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

    /// <summary>
    /// <para>Member: Filename</para>
    /// <para>Type: string</para>
    /// <para>accessed via:
    /// <see cref="SpyFileManager.FileName"/>
    /// </para>
    /// <para>
    /// aktuell verwendete Datei filename z. B.: dali_1.spy
    /// that will be "dali" during runtime</para>
    /// </summary>
    private string Filename = FilenameDefault;

    /// <summary>
    /// <para>Member: Fileext</para>
    /// <para>Type: string</para>
    /// <para>accessed via:
    /// <see cref="SpyFileManager.FileExt"/>
    /// </para>
    /// <para>
    /// aktuell verwendete Datei Extension z. B.: dali_1.spy
    /// that will be "spy" during runtime</para>
    /// </summary>
    private string Fileext = "spy";

    /// <summary>
    /// <para>Member: fileindex</para>
    /// <para>Type: int</para>
    /// <para>accessed via:
    /// <see cref="SpyFileManager.FileIndex"/>
    /// </para>
    /// <para>
    /// aktuell verwendete Datei index z. B.: dali_1.spy</para>
    /// <para>
    /// wird ab Dateinamen „_1“ angehängt.</para> 
    /// <para>This member will be "1" during runtime</para>
    /// </summary>
    private int fileindex = fileindexDefault;



    /// <summary>
    /// Wird von der DaliEvent der die Daliweiterleitung der USb Schnittstelle der der klar empfangenen Events an der Schnittstelle mitsniffen soll verwendet.
    /// Wenn der RecorderService noch nicht die Pcvergangenezeit seit dem ersten empfangenen Event an dieser Schnittstelle mit einem Eventtypen null mitsendet
    /// werden die einzelnen Events bis dahin Gepuffert und dann abgearbeitet bzw. ins Filestream geschrieben.
    /// </summary>
    private List<DaliEvent> buffer;

    /// <summary>
    /// Flag ob der RecorderService die Pcvergangenezeit seit dem ersten empfangenen Event an dieser Schnittstelle mit einem Eventtypen null mitsendet
    /// True wenn Events mit diesem ereignis gekommen sind.
    /// </summary>
    private bool flagStartTimeDetected = false;

    /// <summary>
    /// Flag, ob die Spydatei gerade geschlossen wird.
    /// Innerhalb der CloseMethode wird dieser Flag gesetzt und wieder zurückgesetzt.
    /// </summary>
    private bool flagHelperIsClosing = false;

    #region Properties

    /// <summary>
    /// Member-Mutator-Methode, für den Dateinamen
    /// <see cref="SpyFileManager.FilenameDefault"/>
    /// </summary>
    public string FileName
    {
      get
      {
        return this.Filename;
      }

      set
      {
        // A new name closes the open file and resets the index to 1.
        if (this.Filename != value)
        {
          this.CloseSpyFile();
          this.Filename = value;
          this.fileindex = fileindexDefault;
        }
      }
    }

    /// <summary>
    /// Member-Mutator-Methode, für die Dateindateiextension
    /// </summary>
    public string FileExt
    {
      get
      {
        return this.Fileext;
      }

      set
      {
        // A new extension closes the open file but keeps the index.
        if (this.Fileext != value)
        {
          this.CloseSpyFile();
          this.Fileext = value;
        }
      }
    }

    /// <summary>
    /// Dateipfad und Dateiname ist eine zusammengestellte Eigenschaft „file path + Dateiname + „_“ + INDeX + “.” + "extension"“.
    /// </summary>
    public string FilePathName
    {
      get
      {
        // Example: path C:\Logs, name dali, index 3 and extension spy give C:\Logs\dali_3.spy.
        return this.filePath + Path.DirectorySeparatorChar + this.Filename + "_" + Convert.ToString(this.fileindex) + "." + this.FileExt;
      }
    }

    /// <summary>
    /// Member-Accessor-Methode, für den Dateiindex
    /// </summary>
    public string FileIndex
    {
      get { return System.Convert.ToString(this.fileindex); }

    }

    /// <summary>
    /// Member-Mutator-Methode, für die Dateipath der Datei
    /// </summary>
    public string FilePath
    {
      get
      {
        return this.filePath;
      }

      set
      {
        // A new path closes the open file.
        if (this.filePath != value)
        {
          this.CloseSpyFile();
          this.filePath = value;
        }
      }
    }

    /// <summary>
    /// Sets the target object property <see cref="SpyFileManager.Open"/>
    /// </summary>
    public bool Open
    {
      get
      {
        // check open file
        if (this.spyFile != null)
        {
          // True only while a writer is held. A failed create leaves this false.
          return true;
        }

        return false;
      }

      set
      {
        if (value)
        {
          // If a file is already open, it is closed and the index moves on before the new file is
          // created.
          this.OpenSpyFile();
        }
        else
        {
          if (this.spyFile != null)
          {
            this.CloseSpyFile();
          }

          // Reset so that the next file writes its own start-time header.
          flagStartTimeDetected = false;
        }
      }
    }

    /// <summary>
    /// Schließt die aktuelle Spydatei, unabhängig vom gesetzten Wert.
    /// </summary>
    public bool Close
    {
      // Any assigned value closes the file.
      set
      {
        // check close file
        if (this.spyFile != null)
        {
          this.CloseSpyFile();
        }
      }
    }

    #endregion


    /// <summary>
    /// Fügt der aktuellen Spydatei einen Text als Line hinzu.
    /// Methode wird zum speichern der eigentlichen Dalievents verwendet die momentan über den OnlineSpyRS232
    /// und UsbService direkt in den Dali-Professional Spypanel angezeigt werden.
    /// </summary>
    /// <param name="ToWrite">hinzufügender Text</param>
    public void WriteLine(string ToWrite)
    {
      // Writes are dropped while no file is open or during a close. Unlike Write, exceptions are
      // not caught here.
      if (!flagHelperIsClosing && this.spyFile != null)
      {
        this.spyFile.WriteLine(ToWrite);
        // Flushed after every line so the file on disk stays current.
        this.spyFile.Flush();
      }
    }

    /// <summary>
    /// Hinzufügt eine Text zur aktuellen Datei wird zum drucken des infoblocks in der Spydatei benötigt,
    /// ohne Zeilenumbruch
    /// </summary>
    /// <param name="ToWrite"> text </param>
    public void Write(string ToWrite)
    {
      try
      {
        if (!flagHelperIsClosing && this.spyFile != null)
        {
          this.spyFile.Write(ToWrite);
          this.spyFile.Flush();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Flush 
    /// </summary>
    public void Flush()
    {
      if (!flagHelperIsClosing && this.spyFile != null)
      {
        this.spyFile.Flush();
      }
    }

    public void Dispose()
    {
      this.Flush();
      // Flushes first, then closes; a file that is not open is left alone.
      this.Close = true;
    }

    /// <summary>
    /// Konvertiert eine Klasseninstanz des Objekts SpyFileManager in eine für den Anwender lesbare Ausgabe bestimmter Werten aus.
    /// </summary>
    /// <returns>Lesbarer String mit Instanzversionsinfo</returns>
    public override string ToString()
    {
      return "SpyFileManager_1.0";
    }

    /// <summary>
    /// Closes dali spy file.
    /// </summary>
    private void CloseSpyFile()
    {
      // Set for the duration of the close so that Write, WriteLine and Flush do nothing meanwhile.
      this.flagHelperIsClosing = true;

      if (this.spyFile != null)
      {
        this.spyFile.Flush();
        this.spyFile.Close();
        this.spyFile = null;
      }

      this.flagHelperIsClosing = false;
    }

    /// <summary>
    /// Öffnet eine neue Spydatei im Logverzeichnis.
    /// Ist bereits eine Datei geöffnet, wird diese geschlossen und der Dateiindex erhöht.
    /// </summary>    
    private void OpenSpyFile()
    {
      if (this.spyFile != null)
      {
        // close last spyfile
        this.CloseSpyFile();

        // update fileindex
        if (this.fileindex < MaxFileindex)
        {
          this.fileindex++;
        }
        else
        {
          this.fileindex = fileindexDefault;
        }
      }

      fileNamePath = Common.LogUtil.GetLogFileNamePath("Spy", "spy", 20);

      try
      {
        // create file
        this.spyFile = File.CreateText(this.fileNamePath);
      }
      catch
      {
        // A failed create leaves the manager closed, and later writes are ignored.
        this.spyFile = null;
      }
    }

    /// <summary>
    /// Setzt den Anwendungspfad für eine Datei auf das entsprechende Verzeichnis fest.
    /// </summary>
    public void MakeApplicationFilePath()
    {
      this.filePath = Common.LogUtil.GetLogFileFolder("Spy");
    }

    /// <summary>
    /// Hinzufügt einen DaliEvent in den aktuell gültigen Stream.
    /// Wenn der DaliEvent vorher gekommen ist wird der BinärStrom und die Zeit im Textformat in die Datei geschrieben.
    /// und der Datei angefügt ist puffer alles kann verwendet wird.
    /// Wenn der DaliEvent bereits mit der Startzeit kommt wird die Start Zeit seit dem ersten Event welche mitgesendet wird
    /// mit der PC zeit verrechnet und in den aktuell gültigen Stream geschrieben und der Daliventbuffer wird geschriben.
    /// Im Puffer befinden sich DaliEvents die an gekommen sind bevor die Startzeit bekannt ist.
    /// </summary>
    /// <param name="parDaliEvent"></param>
    public void SetDaliEvent(DaliEvent parDaliEvent)
    {
      // Events are neither written nor buffered while no file is open.
      if (this.Open && parDaliEvent != null)
      {
        // Die Information z.B. Startzeit die Times of Eventspeicher geschickt werden.
        if (!flagStartTimeDetected)
        {
          // Until an event carrying time data arrives, events are held in memory so they can be
          // written after the header.
          if (parDaliEvent.ContainsTimeData())
          {
            DateTime pcTime = DateTime.Now;
            uint serviceTime = parDaliEvent.time;

            // The event time counts 10 ms units since the first event. For example, 1500 places
            // the start 15 s before the current PC time.
            DateTime tmpStartTime = pcTime.AddMilliseconds(-(serviceTime * 10));

            // Writes the {...} header block that DaliSpyReader parses for DateTimeTick. The
            // time-data event itself is not written.
            this.Write("{" + Environment.NewLine);
            this.Write("DateTime " + tmpStartTime.ToString() + Environment.NewLine);

            // ToBinary keeps the DateTimeKind, and the reader restores it with FromBinary.
            this.Write("DateTimeTick " + tmpStartTime.ToBinary().ToString() + Environment.NewLine);
            this.Write("}" + Environment.NewLine);

            if (buffer != null)
            {
              // Buffered events follow the header in the order they arrived.
              foreach (DaliEvent tmpDaliEvent in buffer)
              {
                this.Write(tmpDaliEvent.ToStringSerialise());
              }
              buffer.Clear();
              buffer = null;
            }
            flagStartTimeDetected = true;
          }
          else
          {
            if (buffer == null)
            {
              buffer = new List<DaliEvent>();
            }
            buffer.Add(parDaliEvent);
          }
        }
        else
        {
          // immer schreiben
          this.Write(parDaliEvent.ToStringSerialise());
        }
      }
    }
  }
}
