/*
 * Starts DALI bus spying on the first available DALI unit and records received events through a
 * SpyFileManager. The constructor connects to the unit already in the container, or waits for one
 * to be added, then triggers a device read; once connected, other units are ignored. If the unit
 * is offline its adapter is opened, and spying starts when an isOnline change reports it online.
 * Terminate closes the spy file.
 */
using DaliCommunication;
using Common;

namespace Spy
{
    public class SpyAutoFunction
    {
        private DaliUnit_BaseExtended daliUnit;
        private SpyFileManager onlineSpyFile;

        public SpyAutoFunction()
        {
            if (DaliUnitCenter.daliUnitContainer.Count > 0)
            {
                ConnectToDaliUnit(DaliUnitCenter.daliUnitContainer.GetElement(0) as DaliUnit_BaseExtended);
            }
            // Filtered to add and remove messages; only AddElement is acted on, and only while no
            // unit is connected.
            DaliUnitCenter.daliUnitContainer.AddDirectMessageListener(new ChangeMessageEventHandler(DlgDirectChangeMessageDaliUnitContainer), TypeMessageFilter.OnlyAddRemove, null);
            DaliUnitCenter.ReadDevices(DaliCommunication.Adapter.AdapterDevice.Professional | DaliCommunication.Adapter.AdapterDevice.Magic, true, true, true);
        }

        public void Terminate() 
        {
            // Handlers stay subscribed; a later StartSpy reopens the same file manager.
            if (onlineSpyFile != null && onlineSpyFile.Open)
            {
                onlineSpyFile.Open = false;
            }
        }

        private void DlgDirectChangeMessageDaliUnitContainer(ChangeMessage message)
        {
            if (message != null)
            {
                switch (message.type)
                {
                    case TypeMessage.AddElement:
                        if (daliUnit == null)
                        {
                            ConnectToDaliUnit(message.element as DaliUnit_BaseExtended);
                        }
                        break;
                }
            }
        }

        private void ConnectToDaliUnit(DaliUnit_BaseExtended parDaliUnit)
        {
            if (daliUnit == null && parDaliUnit != null)
            {
                daliUnit = parDaliUnit;
                // Registered before the adapter is opened so that a later isOnline change reaches
                // DlgDirectChangeMessageDaliUnit, which then calls StartSpy.
                daliUnit.AddDirectMessageListener(new ChangeMessageEventHandler(DlgDirectChangeMessageDaliUnit), TypeMessageFilter.All, null);
                if (!daliUnit.IsOnline())
                {
                    if (daliUnit != null && daliUnit.adapter != null)
                    {
                        daliUnit.adapter.Open();
                    }
                }
                else
                {
                    StartSpy();
                }
            }
        }

        private void DlgDirectChangeMessageDaliUnit(ChangeMessage message)
        {
            if (message != null &&
                message.type == TypeMessage.ChangeValue)
            {
                switch (message.name)
                {
                    case "isOnline":
                        if (daliUnit != null && daliUnit.IsOnline())
                        {
                            StartSpy();
                        }
                        break;
                }

            }
        }

        private void StartSpy()
        {
            if (daliUnit != null && daliUnit.daliUnitProperties != null)
            {
                daliUnit.daliUnitProperties.SpyOn();
                // StartSpy can run on every isOnline change; creating the manager only once also
                // keeps DlgReceiveDaliEvent subscribed a single time.
                if (onlineSpyFile == null)
                {
                    onlineSpyFile = new SpyFileManager();
                    daliUnit.daliPortContainer.OnReceiveDaliEvent += new ReceiveDaliEventEventHandler(DlgReceiveDaliEvent);
                }
                if (!onlineSpyFile.Open)
                {
                    onlineSpyFile.Open = true;
                }
            }
        }

        protected void DlgReceiveDaliEvent(DaliEvent daliEvent)
        {
            // onlineSpyFile is created before this handler is subscribed, so it is not null here;
            // events arriving after Terminate are dropped.
            if (onlineSpyFile.Open)
            {
                onlineSpyFile.SetDaliEvent(daliEvent);
            }
        }
    }
}
