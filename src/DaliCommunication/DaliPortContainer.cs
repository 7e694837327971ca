/*
 * Manages the DALI ports of one unit and fans work out to them. Sends, sequences and adapter links
 * are copied or spread across every port, and received events and sequence steps are routed back
 * to the port whose index they carry. Going online starts a chained read of firmware values: each
 * reply re-enters ScanSendNext until the unit is told the parameter read is finished. When the
 * unit runs in REST-only mode with spy enabled, a one-second timer polls spy data through the
 * unit's RestDeviceAdapter element. The polled items are parsed into DaliEvent objects and fed
 * back through SetReceivedDaliEvent.
 */
using System;
using System.Threading;

namespace DaliCommunication
{
    public class DaliPortContainer : Common.Element
    {
        public enum TypeSpy3ByteAnalyseMode
        {
            Auto = 0,
            Dali2 = 1,
            Syrovio = 2
        }

        /// <summary>
        /// Defaults to Dali2. Ports created later do not read this field, so they only get a mode
        /// when the setter runs again.
        /// </summary>
        private TypeSpy3ByteAnalyseMode spy3ByteAnalyseMode = TypeSpy3ByteAnalyseMode.Dali2;
        public TypeSpy3ByteAnalyseMode Spy3ByteAnalyseMode
        {
            get { return spy3ByteAnalyseMode; }
            set
            {
                spy3ByteAnalyseMode = value;
                // Elements that are not DaliPort are skipped by the as-cast, so a mixed container
                // does not throw here.
                for (byte i=0; i<Count; i++)
                {
                    DaliPort port = GetElement(i) as DaliPort;
                    if (port != null)
                        port.SetSpy3ByteAnalyseMode(spy3ByteAnalyseMode);

                }
            }
        }
        /// <summary>
        /// Creates an empty container with no ports and no daliUnit. GoOnline, the scan and REST
        /// spy polling then skip every unit-dependent step.
        /// </summary>
        public DaliPortContainer() : base()
        {
            xmlName = "DaliPortContainer";
            name = "Ports";
        }

        public event ReceiveDaliEventEventHandler OnReceiveDaliEvent;
        /// <summary>
        /// Port indices run from 0 to portSize - 1. Each port gets this container as its parent and
        /// can be looked up by index later.
        /// </summary>
        public DaliPortContainer(byte portSize)
        {
            xmlName = "DaliPortContainer";
            name = "Ports";

            for (byte i = 0; i < portSize; i++)
            {
                DaliPort port = new DaliPort(i, this);
                Add(port);
            }
        }

        /// <summary>
        /// Same as the port-size constructor, but also keeps daliUnit. The scan-finished
        /// notification, configuration cleanup and REST spy polling all depend on it.
        /// </summary>
        public DaliPortContainer(byte portSize, DaliUnit_Base daliUnit)
        {
            xmlName = "DaliPortContainer";
            name = "Ports";
            this.daliUnit = daliUnit;

            for (byte i = 0; i < portSize; i++)
            {
                DaliPort port = new DaliPort(i, this);
                Add(port);
            }
        }

        public override string ToString()
        {
            // Guards a null container so ToString works even when no port list exists.
            if (container == null)
                return "DALI-Port size: 0";
            return "DALI-Port size: " + container.Count.ToString();
        }

        public DaliCommunication.Adapter.Adapter_Base adapter = null;
        public DaliUnit_Base daliUnit;

        /// <summary>
        /// Bei alle Ports den Adapter-Link auf neuen Wert setzen
        /// </summary>
        public void SetAdapter(DaliCommunication.Adapter.Adapter_Base adapter)
        {
            // Only the ports' adapter fields are set. Every element is cast directly to DaliPort,
            // so any other element type throws an InvalidCastException.
            foreach (Common.Element item in container)
            {
                DaliPort daliPort = (DaliPort)item;
                daliPort.adapter = adapter;
            }
        }

        /// <summary>
        /// Einstieg in den OnLine-Prozess ohne Init Analyse, von aussen gerufen wenn Adapter online
        /// </summary>
        public void GoOnlineOnlyCleanUp()
        {
            // Cleanup runs before the ports go online, so the ports start from a cleared
            // configuration change state.
            if (daliUnit != null)
            {
                ConfigurationChangeManger configurationChangeManger = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                if (configurationChangeManger != null)
                    configurationChangeManger.CleanUp();
            }
            foreach (Common.Element item in container)
            {
                DaliPort daliPort = (DaliPort)item;
                daliPort.GoOnline();
            }
            // Re-evaluates REST spy polling after the ports are online, without starting the
            // firmware scan that GoOnline runs.
            RestSpyUpdateState();
        }

        /// <summary>
        /// Einstieg in den OnLine-Prozess mit Init Analyse, von aussen gerufen wenn Adapter online
        /// </summary>
        public void GoOnline()
        {
            if (daliUnit != null)
            {
                ConfigurationChangeManger configurationChangeManger = daliUnit.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                if (configurationChangeManger != null)
                    configurationChangeManger.CleanUp();
            }
            
            foreach (Common.Element item in container)
            {
                DaliPort daliPort = (DaliPort)item;
                daliPort.GoOnline();
            }
            // Starts the scan state machine from its first state. The reply to each request drives
            // the next one through ScanReceiveDaliEventHandler.
            ScanSendNext(true);
        }

        private TypeStateScan stateScan;
        /// <summary>
        /// Scan-Ablaufsteuerung
        /// </summary>
        enum TypeStateScan
        {
            Nothing = 0,
            Power = 1,
            Supply = 2,
            Serial = 3,
            Gtin = 4,
            Version = 5,
            LineVoltage = 6,
            Feature = 7,
            Spy = 8,
        }

        /// <summary>
        /// Index of the port whose Power/Supply reads are in progress. It only advances in the
        /// Supply state.
        /// </summary>
        private byte stateScanPort;

        /// <summary>
        /// Callback-Methode nach Antwort
        /// Hinweis: Nicht alle Anfragen erzeugen eine Antwort, deshalb test wir auch bei falscher Schnittstelle und von extern gestartet
        /// </summary>
        public void ScanReceiveDaliEventHandler(DaliEvent daliEvent, object parData)
        {
            // Called for each reply, whatever its content, so the scan moves forward one request
            // per reply.
            ScanSendNext(false);
        }

        /// <summary>
        /// Sends exactly one read request per call. It reads Power and then Supply for each port in
        /// turn, followed by single Serial, Gtin, Version, Feature, LineVoltage and Spy reads. With
        /// 2 ports the order is Power p0, Supply p0, Power p1, Supply p1, Serial, Gtin, Version,
        /// Feature, LineVoltage, Spy, then finished. Feature comes before LineVoltage even though
        /// the enum orders them the other way.
        /// </summary>
        private void ScanSendNext(bool start)
        {
            DaliEvent daliEvent = null;

            if (start)
            {
                stateScan = TypeStateScan.Power;
                stateScanPort = 0;
            }

            // With no ports, stateScanPort 0 is not below Count 0, so the unit is told the read is
            // finished at once.
            if (stateScanPort < Count)
            {
                switch (stateScan)
                {
                    case TypeStateScan.Power:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwPowerRead);
                        daliEvent.FlagPort = stateScanPort;
                        stateScan = TypeStateScan.Supply;
                        break;
                    case TypeStateScan.Supply:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwSupplyRead);
                        daliEvent.FlagPort = stateScanPort;
                        // Moves to the next port while any remain. After the last port's Supply
                        // read, the single-device reads begin.
                        if (stateScanPort < Count - 1)
                        {
                            stateScan = TypeStateScan.Power;
                            stateScanPort++;
                        }
                        else
                        {
                            stateScan = TypeStateScan.Serial;
                        }
                        break;
                    case TypeStateScan.Serial:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwSerialRead);
                        stateScan = TypeStateScan.Gtin;
                        break;
                    case TypeStateScan.Gtin:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwGtinRead);
                        stateScan = TypeStateScan.Version;
                        break;
                    case TypeStateScan.Version:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwVersionRead);
                        stateScan = TypeStateScan.Feature;
                        break;
                    case TypeStateScan.Feature:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwFeatureRead);
                        stateScan = TypeStateScan.LineVoltage;
                        break;
                    case TypeStateScan.LineVoltage:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwLineRead);
                        stateScan = TypeStateScan.Spy;
                        break;
                    case TypeStateScan.Spy:
                        daliEvent = new DaliEvent(TypeDaliEventType.FwSpyRead);
                        stateScan = TypeStateScan.Nothing;
                        break;
                    // No request is sent here, so no reply callback follows and the chain ends.
                    case TypeStateScan.Nothing:
                        if (daliUnit != null)
                            daliUnit.InternOpenParameterReadFinished();
                        break;
                }

                // The target port comes from the event's FlagPort. Each request carries
                // ScanReceiveDaliEventHandler, so its reply triggers the next step.
                if (daliEvent != null)
                {
                    DaliPort daliPort = (DaliPort)container[daliEvent.FlagPort];
                    if(daliPort != null)
                        daliPort.SendDaliEvent(daliEvent, ScanReceiveDaliEventHandler);
                }
            }
            else
            {
                if (daliUnit != null)
                    daliUnit.InternOpenParameterReadFinished();
            }
        }

        /// <summary>
        /// Einstieg in den OffLine-Prozess, von aussen gerufen wenn Adapter offline
        /// </summary>
        public void GoOffline()
        {
            // Takes each port offline, then lets RestSpyUpdateState see that the unit is no longer
            // online.
            foreach (Common.Element item in container)
            {
                DaliPort daliPort = (DaliPort)item;
                daliPort.GoOffline();
            }
            RestSpyUpdateState();
        }

        /// <summary>
        /// Spannung an Port V1 / V2 prüfen
        /// </summary>
        public void CheckDaliVoltage()
        {
            DaliPort daliPort = null;
            DaliEvent daliEvent = null;

            // Requests go out with no reply handler, so any results arrive through the normal
            // receive path, not through a callback here.
            daliPort = GetElement(0) as DaliPort;       //  v1 wird auf Port 0 geschaltet
            if (daliPort != null)
            {
                daliEvent = new DaliEvent(TypeDaliEventType.FwLineRead);
                daliPort.SendDaliEvent(daliEvent, null);
                daliEvent = new DaliEvent(TypeDaliEventType.FwPowerRead, 0);
                daliPort.SendDaliEvent(daliEvent, null);
            }

            // Each further port gets a power read carrying its own index as the event parameter.
            for(int i=1; i<Count; i++)                  // v2 zuerst auf Port 1 = 2, Port 2 = 3, Port 3 = 4 geschaltet
            {
                daliPort = GetElement(i) as DaliPort;
                if (daliPort != null)
                {
                    daliEvent = new DaliEvent(TypeDaliEventType.FwPowerRead, (byte)i);
                    daliPort.SendDaliEvent(daliEvent, null);
                }
            }
        }

        /// <summary>
        /// Alle DALI-Ports senden ein Event zum Busmaster
        /// </summary>

        public bool SendDaliEvent(DaliEvent daliEvent, ReceiveDaliEventHandler dlgAnswer)
        {
            // Only port 0's adapter is checked for being present and online, and that check
            // decides for all ports.
            if (container.Count == 0)
                return false;

            DaliPort daliPort = (DaliPort)container[0];
            if (daliPort.adapter == null || daliPort.adapter.isOnline.Wert == false)
                return false;

            // Port 0 gets the original event and each other port gets its own copy from MakeCopy.
            // All of them share dlgAnswer.
            daliPort.SendDaliEvent(daliEvent, dlgAnswer);
            for (int i = 1; i < container.Count; i++)
            {
                DaliEvent daliEventCopy = daliEvent.MakeCopy();
                daliPort = (DaliPort)container[i];
                daliPort.SendDaliEvent(daliEventCopy, dlgAnswer);
            }
            return false;
        }

        /// <summary>
        /// neues Daliereignis vom Bus abgeliefert
        /// </summary>
        public void SetReceivedDaliEvent(DaliEvent daliEvent)
        {
            // DateTime.MinValue together with a false flag means no timestamp is applied.
            SetReceivedDaliEvent(daliEvent, false, DateTime.MinValue);
        }
        public void SetReceivedDaliEvent(DaliEvent daliEvent, bool parFlagUseDateTime, DateTime parDateTime)
        {
            // Events with a FlagPort outside the port range are not routed to any port, but they
            // still reach OnReceiveDaliEvent subscribers below.
            if (daliEvent != null && container != null && daliEvent.FlagPort < container.Count)
            {
                ((DaliPort)container[daliEvent.FlagPort]).SetReceiveDaliEvent(daliEvent, parFlagUseDateTime, parDateTime);
            }
            // Raised for every call, including a null daliEvent, which subscribers then receive as
            // null.
            if (OnReceiveDaliEvent != null)
                OnReceiveDaliEvent(daliEvent);
        }


        public byte SendDaliSequence(DaliSequence daliSequence)			// Wer noch nicht auf OffLine wechselt, der bekommt eine Sequenz-Kopie
        {
            // Counts how many ports accepted the sequence. Port 0 gets the original and the others
            // get copies, so each port owns its own sequence object.
            byte r = 0;
            if (container != null && container.Count > 0)
            {
                if (((DaliPort)container[0]).SendSequence(daliSequence))
                    r++;
                for (int i = 1; i < container.Count; i++)
                {
                    DaliSequence daliSequenceCopy = daliSequence.MakeCopy();
                    if (((DaliPort)container[i]).SendSequence(daliSequenceCopy))
                        r++;
                }
            }
            return r;
        }

        /// <summary>
        /// Schicke Sequenz an Ports, wo das entsprechende Bit gesetzt ist
        /// </summary>
        public byte SendDaliSequence(DaliSequence daliSequence, uint portMask)
        {
            // Bit i of portMask selects port i. For example, a mask of 0b101 targets ports 0 and
            // 2.
            byte r = 0;
            for (byte i = 0; i < container.Count; i++)
            {
                if ((portMask & (1 << i)) != 0)
                {
                    DaliPort port = (DaliPort)container[i];
                    // The original sequence goes to selected ports until one accepts it. After
                    // that, every further selected port gets a copy. If the first selected port
                    // rejects it, the next selected port receives the original again.
                    if (r == 0)
                    {
                        if (port.SendSequence(daliSequence))
                            r++;
                    }
                    else
                    {
                        DaliSequence daliSequenceCopy = daliSequence.MakeCopy();
                        port = (DaliPort)container[i];
                        if (port.SendSequence(daliSequenceCopy))
                            r++;
                    }
                }
            }
            return r;
        }


        /// <summary>
        /// neues Sequence-Schritt-Ereignis vom Bus abgeliefert
        /// </summary>
        /// <param name="daliSequenceStep"></param>
        public void SetReceivedDaliSequenceStep(DaliSequenceStep daliSequenceStep)
        {
            // Routes by the step's port field. Steps for ports outside the range are dropped
            // silently.
            if (daliSequenceStep != null && container != null && daliSequenceStep.port < container.Count)
            {
                ((DaliPort)container[daliSequenceStep.port]).SetReceiveDaliSequenceStep(daliSequenceStep);
            }
        }

        /// <summary>
        /// Passen die Spy-Einstellungen beim durch den Werteempfang zusammen, dann passe auch den Abruf im Restteil an (vorausgesetzt es gibt einen Element XmlName="CloudEmma.RestDeviceAdapter"
        /// </summary>
        private byte restSpyState = 255;
        /// <summary>
        /// Index for the next spy fetch. At -1 the request path has no index suffix.
        /// </summary>
        private int restSpyNextIndex = -1;
        private CloudEmma.RestDeviceAdapter restDeviceAdapter = null;
        /// <summary>
        /// Prevents overlapping spy fetches. A timer tick sets it, and DlgSpyDataResult or an
        /// Error/empty path clears it.
        /// </summary>
        private bool restSpyGetRunning = false;

        /// <summary>
        /// Derives the wanted poll mode from the unit's spy setting, but only when the unit is
        /// online and in REST-only mode. It starts or stops polling when that mode changes between
        /// zero and non-zero.
        /// </summary>
        public void RestSpyUpdateState()
        {
            byte restSpyNewState = 0;
            // When this condition fails, restSpyState is zeroed directly, so the change check
            // below sees no change. Any timer still running keeps ticking, but its ticks make no
            // REST call while restSpyState is 0.
            if (daliUnit != null && daliUnit.IsOnline() && daliUnit.OnlyRest == true)
            {
                restSpyNewState = daliUnit.daliUnitProperties.spy.Wert;
            }
            else
            {
                // OffLine, dann hier nicht mehr aktivieren -> Restabruf wird auf 0 gesetzt und dann wird der Abruf beendet
                restSpyState = 0;
            }

            // Status geändert?
            if (restSpyState != restSpyNewState) 
            {
                // The change from 0 to active first asks the device for its current spy index, and
                // only its result starts the timer.
                if (restSpyState == 0 && restSpyNewState > 0)
                {
                    // Umschaltung auf aktiven Modus -> Abruf starten
                    if (restDeviceAdapter == null && daliUnit != null)
                        restDeviceAdapter = daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                    // Resets the index so a failed index query cannot leave an old position
                    // behind.
                    restSpyNextIndex = -1;
                    if (restDeviceAdapter != null)
                    {
                        // aktuelle index im Speicher abfragen (wenn noch nicht abzurufen weitere Aktion nötig)
                        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet("/api/bmsapi/service/dali-spy/nextIndex", DlgSpyNextIndexResult);
                        // An Ok result is handled right here. Error only clears the fetch flag,
                        // and Wait leaves the handling to the callback passed to the adapter.
                        switch (restDeviceResult.result)
                        {
                            case CloudEmma.RestDeviceResult.TypeResult.Ok:
                                DlgSpyNextIndexResult(restDeviceResult);
                                break;
                            case CloudEmma.RestDeviceResult.TypeResult.Error:
                                restSpyGetRunning = false;
                                break;
                        }
                    }
                }
                else if (restSpyState > 0 && restSpyNewState == 0)
                {
                    // Umschaltung Restabruf auf Inaktiv -> Länger laufenden Restabruf beenden
                    if (restSpyTimer != null)
                    {
                        // Stops polling when spy switches from active to 0 while the unit is still
                        // online in REST-only mode.
                        restSpyTimer.Dispose();
                        restSpyTimer = null;
                    }
                }
                // Stored even when neither branch ran, so later calls compare against the newest
                // value.
                restSpyState = restSpyNewState;
            }
        }

        /// <summary>
        /// Only an Ok result with a JSON body starts polling. A missing nextIndex property gives
        /// -1, so the first fetch then goes without an index.
        /// </summary>
        private void DlgSpyNextIndexResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok && parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json)
            {
                Common.JsonItem jsonBody = parRestDeviceResult.bodyAsJsonItem;
                if (jsonBody != null)
                {
                    restSpyNextIndex = jsonBody.GetPropertyInt("nextIndex", -1);
                    // Abruf starten
                    if (restSpyTimer != null)
                    {
                        // Any earlier timer is disposed first, so only one polling timer exists at
                        // a time.
                        restSpyTimer.Dispose();
                        restSpyTimer = null;
                    }
                    // The first tick comes after 200 ms, and then every conSpyInterval (1000 ms).
                    restSpyTimer = new Timer(DlgSpyTimer, null, 200, conSpyInterval);
                }
            }
        }

        protected Timer restSpyTimer = null;
        protected const int conSpyInterval = 1000; // Echtbetrieb
        /// <summary>
        /// Runs on each timer tick. It returns early while a fetch is still open, so a slow Wait
        /// reply blocks later ticks instead of stacking requests.
        /// </summary>
        protected void DlgSpyTimer(object state)
        {
            if (restSpyGetRunning == true)
                return;

            restSpyGetRunning = true;

            if (restDeviceAdapter == null && daliUnit != null)
                restDeviceAdapter = daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
            if (restSpyState > 0 && restDeviceAdapter != null)
            {
                string url = string.Empty;
                // Spy state 1 fetches the events path. Any other non-zero state fetches the all
                // path.
                if (restSpyState == 1)
                    url = "/api/bmsapi/service/dali-spy/events";
                else
                    url = "/api/bmsapi/service/dali-spy/all";
                // Appends the saved index, so nextIndex 42 gives the chosen path followed by
                // "/42".
                if (restSpyNextIndex >= 0)
                    url += "/" + restSpyNextIndex.ToString();

                CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(url, DlgSpyDataResult);
                switch (restDeviceResult.result)
                {
                    // The fetch flag stays set on Wait until DlgSpyDataResult clears it.
                    case CloudEmma.RestDeviceResult.TypeResult.Wait:
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Ok:
                        DlgSpyDataResult(restDeviceResult);
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Error:
                        restSpyGetRunning = false;
                        break;
                }
            }
            else
            {
                // No adapter or an inactive state ends this tick without a request, so the next
                // tick can try again.
                restSpyGetRunning = false;
            }
        }

        private void DlgSpyDataResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok && parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.Json)
            {
                Common.JsonItem jsonBody = parRestDeviceResult.bodyAsJsonItem;
                if (jsonBody != null)
                {
                    // Each reply sets the index for the next fetch. If the property is missing, it
                    // falls back to -1 and the next request goes without an index.
                    restSpyNextIndex = jsonBody.GetPropertyInt("nextIndex", -1);
                    Common.JsonItem jsonData = jsonBody.GetPropertyArray("data");
                    if (jsonData != null)
                    {
                        int count = jsonData.GetArrayCount();
                        for (int i = 0; i<count; i++)
                        {
                            string serialise2Item = jsonData.GetArrayItemAsString(i);
                            if (string.IsNullOrEmpty(serialise2Item) == false)
                            {
                                char[] serialise2 = serialise2Item.ToCharArray();
                                DaliEvent daliEvent = null;
                                // Items are parsed from their string form. Empty strings and items
                                // that do not parse are skipped.
                                daliEvent = DaliEvent.ParseSerialise2(serialise2);
                                if (daliEvent != null)
                                {
                                    // Parsed events carry their own EventDateTime, so the
                                    // timestamp flag is set to true.
                                    if (daliUnit != null)
                                        daliUnit.daliPortContainer.SetReceivedDaliEvent(daliEvent, true, daliEvent.EventDateTime);
                                }
                            }
                        }
                    }
                }
            }
            // Cleared on every reply, including failed or non-JSON ones, so polling carries on
            // with the next tick.
            restSpyGetRunning = false;
        }

    }

}
