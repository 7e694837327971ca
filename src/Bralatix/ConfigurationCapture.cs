/*
 * Reads a device's current configuration through the DALI unit in three parts that run
 * independently: control gear is searched and then scanned with scene items, persistent variables
 * are fetched packet by packet, and the GUID is queried. Capture starts all three parts. Each part
 * reports back through its own callback, sets its bit in resultBitmap (1 for control gear, 2 for
 * variables, 4 for the GUID) and clears resultOk if it fails. CheckFinish calls the caller's
 * result delegate once all three bits are set, so a completion path that does not set its bit and
 * call CheckFinish leaves the caller waiting. The fetched variable values are finally matched to
 * compiled variable names in AnalyseMemoryContent.
 */
using System;

using _bool = System.Boolean;
using _uint16 = System.UInt16;

using Common;
using DaliControlGear;
using DaliApplication;

namespace Bralatix
{
    /*
     * Configuration Capture
     */

    public class ConfigurationCapture : Element
    {
        public DaliCommunication.DaliUnit_BaseExtended daliUnit;
        /// <summary>
        /// Shared by all instances and built once by the first constructor; it holds only the guid
        /// item.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Caller's completion delegate; Capture stores it and CheckFinish invokes it with the
        /// overall resultOk.
        /// </summary>
        ConfigurationCaptureResultEventHandler dlgConfigurationCaptureResult;

        public ControlGearConfigContainer controlGearConfigContainer;                 // alle relevanten Parameter der Betriebsgeräte
        public PersistentVariablesConfigContainer persistentVariablesConfigContainer; // alle relevanten Parameter der Variablen, variables Array mit den Original-Adershen
        public Int16[] persistentVariablesArray;                                       // alle werte der Variablen, mittels dem Array 1:1 die Zugriffsadresse im Geräte-Speicher-Feld

        //          Progress
        public Progress progress;
        /// <summary>
        /// Number of 16-bit variable values that fit in one adapter packet, derived in
        /// ReadPersistenteVariable.
        /// </summary>
        int persistVariableSizeInPacket;
        /// <summary>
        /// Index of the packet currently requested; packet n starts at persistent index n times
        /// persistVariableSizeInPacket.
        /// </summary>
        Int16 persistVariableActualStep;

        //      Basic Configuration
        DataItemDiscriptorList dataItemDiscriptorList;
        /// <summary>
        /// Completion bits of the three capture parts; the value 7 means every part has reported.
        /// </summary>
        byte resultBitmap;
        /// <summary>
        /// Overall outcome; it starts as true in Capture and is only ever cleared by a failing
        /// part.
        /// </summary>
        _bool resultOk;

        
        public ConfigurationCapture()
        {
            xmlName = "ConfigurationCapture";
            name = "Configuration Capture";

            // Only the first instance builds the shared list; later instances reuse it.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
            }

            // The guid value is bound to the shared descriptor and is filled by
            // DlgQueryGuidResult.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);

            // Betriebsgeräte
            controlGearConfigContainer = new ControlGearConfigContainer();       // leerer Content

            // Variablen
            persistentVariablesConfigContainer = new PersistentVariablesConfigContainer();

        }   // ConfigurationCapture


        /// <summary>
        /// Resets the completion state and both containers before anything is sent, so a repeated
        /// call never mixes old results with new ones. The control gear search must start
        /// successfully before the variable and GUID reads are launched.
        /// </summary>
        public _bool Capture(DaliCommunication.DaliUnit_BaseExtended daliUnit, ConfigurationCaptureResultEventHandler dlgConfigurationCaptureResult)
        {
            this.daliUnit = daliUnit;
            this.dlgConfigurationCaptureResult = dlgConfigurationCaptureResult;

            resultBitmap = 0;
            resultOk = true;

            controlGearConfigContainer.ClearContainer();
            persistentVariablesConfigContainer.ClearContainer();

            if (this.daliUnit == null) return false;

            // The search result arrives in DlgSearchResult, which chains into the scan.
            if (!this.daliUnit.controlGearContainer.Search(255, this.DlgSearchResult)) return false;

            ReadPersistenteVariable();

            ReadGuid();

            return true;        // nur weil alles gestartet ist, heisst es noch lange nicht das es ok ist 
        }   // Capture


        /// <summary>
        /// Fires the result delegate only when bits 1, 2 and 4 are all set; each part calls this
        /// when it ends, so whichever part finishes last triggers it.
        /// </summary>
        public void CheckFinish()
        {
            if (resultBitmap == 7)
            {
                if (dlgConfigurationCaptureResult != null) dlgConfigurationCaptureResult(resultOk);
            }
        }   // CheckFinish


        // 
        // Betriebsgeräte
        //
        public void DlgSearchResult(_bool ok, Object tag)
        {
            // On a successful search, sixteen items named scene_0 to scene_15 are added to the
            // descriptor list passed to the scan, so the scan covers them as well.
            if (ok == true) 
            {
                if (dataItemDiscriptorList == null) dataItemDiscriptorList = new DataItemDiscriptorList();
                for (byte i = 0; i < 16; i++)
                {
                    string name = "scene_" + i.ToString();
                    dataItemDiscriptorList.AddItem(new DataItemDiscriptor(name, false));
                }

                // Completion continues in DlgScanResult, which sets bit 1.
                daliUnit.controlGearContainer.Scan(255, dataItemDiscriptorList, null, this.DlgScanResult);
            }
            else
            {
                // On a failed search, the control gear part ends here without a scan.
                resultOk = false;
                resultBitmap |= 1;
                CheckFinish();
            }
        }   // DlgSearchResult


        public void DlgScanResult(_bool ok, Object tag)
        {
            if (ok == true)
            {
                // Copies the scanned control gear data into controlGearConfigContainer, which
                // Capture emptied beforehand.
                controlGearConfigContainer.Capture(daliUnit.controlGearContainer);
            }
            else
            {
                resultOk = false;
            }

            // Bit 1 is set on success and on failure alike, so the capture still finishes when the
            // scan fails.
            resultBitmap |= 1;
            CheckFinish();
        }   // DlgScanResult


        //
        // Variablen
        // 
        // Problem: persistentVariablesArray    -> das ist das "Array der Adresswerte"
        //          Also die Originalwerte auf der Geräteplatine 
        //
        public _bool ReadPersistenteVariable()
        {
            // Sets up the packet-wise read of all persistent variables and sends the first
            // request; the remaining packets are chained from DlgQueryPersistVariableResult.
            _bool finished = false;

            // Progress
            if (daliUnit == null || daliUnit.adapter == null) return false;
            // Each reply carries a 4-byte header followed by 2 bytes per value, as parsed in
            // DlgQueryPersistVariableResult. A package size of 64 gives (64 - 4) / 2 = 30 values
            // per packet.
            persistVariableSizeInPacket = (daliUnit.adapter.PackageSize - 4) / 2;

            // Es passen auf jeden Fall immer einige Variablen in ein Paket -> das spart Zeit

            UInt32 maxStep = (UInt32)(daliUnit.PersitentVariableCount / (persistVariableSizeInPacket));
            // Rounds up for a partly filled last packet: 100 variables at 30 per packet give 3
            // full packets plus 1, so 4 steps.
            if ((daliUnit.PersitentVariableCount % persistVariableSizeInPacket) > 0)
            {
                maxStep++;
            }

            // Indexed by persistent variable index starting at 0, without the volatile offset.
            persistentVariablesArray = new Int16[daliUnit.PersitentVariableCount];

            if (progress != null)
            {
                progress.SetStepCount(0, maxStep);
            }

            persistVariableActualStep = 0;
            if (!QueryPersistVariableNext(ref finished))
            {
                resultOk = false;
                resultBitmap |= 2;
                CheckFinish();
                return false;
            }
            // With zero persistent variables no request is sent, so the part completes at once.
            if (finished == true)
            {
                resultBitmap |= 2;
                CheckFinish();
            }

            return true;

        }   // ReadPersistenteVariable


        /// <summary>
        /// Sends the request for packet persistVariableActualStep. Once the start index passes the
        /// last persistent variable, it reports finished without sending. It returns false only
        /// when the adapter refuses the send.
        /// </summary>
        public _bool QueryPersistVariableNext(ref _bool finished)
        {
            // das wichtigste zuerst
            _uint16 startAddress = (ushort)(persistVariableActualStep * persistVariableSizeInPacket);

            if (startAddress < daliUnit.PersitentVariableCount)
            {
                finished = false;

                // Device addresses place persistent variables after the volatile ones: with 50
                // volatile variables and 30 per packet, step 1 requests address 30 + 50 = 80.
                startAddress += (_uint16)daliUnit.VolatileVariableCount;

                byte[] dataOut = new byte[3];
                dataOut[0] = 0x09;
                // The start address is sent low byte first, so 80 goes out as 0x50, 0x00.
                dataOut[1] = (byte)(startAddress & 0x00FF);
                dataOut[2] = (byte)((startAddress & 0xFF00) >> 8);

                // The reply is delivered to DlgQueryPersistVariableResult.
                if (daliUnit.adapter.ConfigurationSendBuffered(dataOut, this.DlgQueryPersistVariableResult, null) == false) return false;
            }
            else
            {
                finished = true;
            }

            return true;

        }   // QueryPersistVariableNext

        /// <summary>
        /// Handles one packet reply, stores its values and requests the next packet, so the whole
        /// read is a chain of one request per callback.
        /// </summary>
        public void DlgQueryPersistVariableResult(byte[] package, Object parTag, _bool timeOut)
        {
            _bool finished = false;

            // A timeout, a missing package or a first byte other than 0x08 ends the variable part
            // as failed.
            if (timeOut || package == null || package[0] != 0x08)
            {
                resultOk = false;
                resultBitmap |= 2;
                CheckFinish();
                return;
            }

            UInt16 startAddress = Binary.GetUInt16(package, 1);

            // Byte 3 holds the number of values in this packet; the values follow from byte 4, two
            // bytes each.
            byte number = package[3];
            for (byte i = 0; i < number; i++)
            {
                Int16 val = Binary.GetInt16(package, 4 + (2 * i));
                // Removes the volatile offset added in the request: a start of 80 with 50 volatile
                // variables puts value i at index 30 + i.
                UInt16 address = (UInt16)(startAddress - daliUnit.VolatileVariableCount + i);
                // Values beyond the last persistent variable are dropped, since the last packet
                // may be only partly used.
                if (address < daliUnit.PersitentVariableCount)
                {
                    persistentVariablesArray[address] = val;
                }
            }

            persistVariableActualStep++;

            // The read ends only on the step after the last packet, when QueryPersistVariableNext
            // reports finished without sending.
            if (QueryPersistVariableNext(ref finished))
            {
                if (finished == true)
                {
                    // nächsten Schritt starten
                    // Page Memory
                    AppApplication appApp = daliUnit.UserGetElementByXmlName("AppApplication") as AppApplication;
                    // Variable names come from the compile variable container of the
                    // AppApplication element among the DALI unit's users. Without that container
                    // the array stays unmatched, but the part still counts as done.
                    if (appApp != null && appApp.bralatixData != null && appApp.bralatixData.compileVariableContainer != null)
                    {
                        AnalyseMemoryContent(appApp.bralatixData.compileVariableContainer);
                    }

                    resultBitmap |= 2;
                    CheckFinish();
                }
            }
            else
            {
                resultOk = false;
                resultBitmap |= 2;
                CheckFinish();
            }
        }   // DlgQueryPersistVariableResult


        //
        // Guid
        //
        public _bool ReadGuid()
        {
            // The GUID query runs independently of the other two parts; its answer arrives in
            // DlgQueryGuidResult.
            if (daliUnit == null || daliUnit.adapter == null) return false;
            DaliCommunication.ConfigurationBinary cb = new DaliCommunication.ConfigurationBinary();
            if (cb.QueryGuid(daliUnit.adapter, this.DlgQueryGuidResult) == false)
            {
                resultBitmap |= 4; resultOk = false; return false;
            }
            return true;
        }   // ReadGuid

        void DlgQueryGuidResult(_bool ok, string guid, DaliCommunication.TypeConfigurationError error)
        {
            if (ok == true)
            {
                // Stores the device GUID; on failure guid keeps its previous content.
                this.guid.ValidText = guid;
            }
            else
            {
                resultOk = false;
            }

            resultBitmap |= 4;
            CheckFinish();
        }   // DlgQueryGuidResult



        //
        // PersistenteVariablen  - analysieren
        //
        public void AnalyseMemoryContent(BralatixCompile_VariableContainer variableContainer)
        {
            persistentVariablesConfigContainer.ClearContainer();            // bevor irgendwas schief geht, wird alles gelöscht

            // Leaves the container empty when there is nothing to match, for example while
            // persistentVariablesArray is still null.
            if (variableContainer == null || variableContainer.container == null || persistentVariablesArray == null || persistentVariablesArray.Length == 0)
                return;

            // Builds one entry per element of every compiled variable, holding the variable name,
            // the element index and the value taken from persistentVariablesArray.
            foreach (BralatixCompile_Variable bralatixVE in variableContainer.container)
            {
                for (byte i = 0; i < bralatixVE.arraySize; i++)
                {
                    _bool isInMemContent = false;
                    Int16 wert = 0;

                    int adresse = bralatixVE.address + i;
                    // Compiled addresses at or above the volatile count become persistent indices:
                    // with 50 volatile variables, element 1 of a variable at address 52 maps to
                    // index 53 - 50 = 3.
                    if (adresse >= daliUnit.VolatileVariableCount) adresse -= daliUnit.VolatileVariableCount;
                    
                    if (persistentVariablesArray.Length > adresse)
                    {
                        wert = persistentVariablesArray[adresse];
                        isInMemContent = true;
                    }

                    PersistentVariablesConfig varEntry = new PersistentVariablesConfig(bralatixVE.variableName, i, wert);
                    // Elements outside the read values are still listed, but with their value
                    // cleared rather than left at 0.
                    if (isInMemContent == false) varEntry.wert.Clear();
                    persistentVariablesConfigContainer.Add(varEntry);
                }   // for i 
            }   // foreach

        }   // AnalyseMemoryContent


    }   // class ConfigurationCapture



}   // namespace Bralatix
