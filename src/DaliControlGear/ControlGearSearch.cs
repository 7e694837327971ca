/*
 * Base for locating control gear on the bus: switching all gear on or off, selecting and blinking
 * gear, and keeping a localization session alive with a periodic retrigger. Almost every operation
 * here is an empty virtual method or returns -1, so behaviour comes from an overriding class that
 * sets daliUnit through SetDaliUnit. StartRetrigger creates a timer that calls
 * DlgSendRetriggerTimeOut. That method forwards to SendRetriggerTimeOut until the unit's
 * configuration reports play, and then stops the timer.
 */
using Common;
using DaliCommunication;
using System;
using System.Threading;

namespace DaliControlGear
{
    public class ControlGearSearch : Element
    {
        public ControlGearSearch() : base()
        {
            xmlName = "ControlGearSearch";
            name = "ControlGearSearch";
        }

        protected DaliUnit_BaseExtended daliUnit;
        protected Timer localizationTimeOutTrigger = null;
        /// <summary>
        /// Seconds. Used to derive the retrigger period in StartRetrigger.
        /// </summary>
        protected UInt16 restartTimeOut = 0;
        protected const UInt16 conRestartTimeOut = 60;
        protected byte nextRequestId = 0;

        protected byte NextRequestId
        {
            get
            {
                // Zero is skipped, so ids cycle 1..255. After 255 the byte wraps to 0, and the
                // next call turns that into 1 and returns it.
                if (nextRequestId == 0)
                {
                    nextRequestId = 1;
                }
                return (nextRequestId++);
            }
        }

        protected bool stopBlinkingEnabled = true;

        public virtual void SetDaliUnit(DaliUnit_BaseExtended parDaliUnit)
        {
        }

        public virtual void StateReset()
        {
        }

        public delegate void ControlGearLocalizationResultEventHandler(byte parRequestId, bool parOk);

        public void AllGearLightOn()
        {
            AllGearLightOn(0x0F, null);        // Beachte auch eventuelle Daliunits an Com2, Com3, Com4
        }

        /// <summary>
        /// The base returns -1 and ignores the mask and callback.
        /// </summary>
        public virtual int AllGearLightOn(byte parPortMask, ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            return -1;
        }

        public void AllGearLightOff()
        {
            AllGearLightOff(0x0F, null);        // Beachte auch eventuelle Daliunits an Com2, Com3, Com4
        }

        public virtual int AllGearLightOff(byte parPortMask, ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            return -1;
        }

        public void SelectGear(ControlGear parGear)
        {
            SelectGear(parGear, true, null);        // shown as a manual selection: blinking, no background list
        }

        public void SelectGear(ControlGear parGear, bool parBlink, ElementContainer parBackgroundList)
        {
            // A null gear gives an empty selection list, which is still passed on to
            // SelectGearList.
            ElementContainer selectList = new ElementContainer();
            if (parGear != null)
            {
                selectList.Add(parGear);
            }
            // A single gear selection is never gear-only.
            SelectGearList(selectList, parBlink, parBackgroundList, false);
        }

        public virtual void SelectGearList(ElementContainer parGearList, bool parBlink, ElementContainer parBackgroundList, bool parGearOnly)
        {
        }

        public virtual void StopBlinking()
        {
        }

        public virtual void StopBlinking(bool parUpdate)
        {
        }


        public virtual void SelectGearListLightOn(ElementContainer parGearList)
        {
        }

        public virtual void SelectGearListLightOff(ElementContainer parGearList)
        {
        }

        public virtual void UpdatsSelectGear(ElementContainer parBackgroundList, bool parForceSelect)
        {
        }

        public virtual void CancelSelectGear()
        {
        }

        public virtual void GoOn()
        {
        }

        public virtual void SetRestartTimeOut(UInt16 parTimeOut)      // Wert in Sekunden
        {
        }

        public void StartRetrigger(UInt16 parTimeOut)      // Wert in Sekunden
        {
            // SetRestartTimeOut is only called when the requested timeout differs from the current
            // one.
            if (restartTimeOut != parTimeOut)
            {
                SetRestartTimeOut(parTimeOut);
            }
            if (localizationTimeOutTrigger == null)
            {
                // The timer fires at two thirds of the timeout, and then again at that interval.
                // For example, 60 s gives 40000 ms, so a retrigger is sent well before the session
                // would lapse. An already running timer keeps its period, so a new timeout only
                // takes effect after StopRetrigger.
                localizationTimeOutTrigger = new Timer(new TimerCallback(DlgSendRetriggerTimeOut), null, restartTimeOut * 1000 * 2 / 3, restartTimeOut * 1000 * 2 / 3);
            }
        }

        public void StopRetrigger()
        {
            if (localizationTimeOutTrigger != null)
            {
                // Disposing and nulling lets a later StartRetrigger create a fresh timer.
                localizationTimeOutTrigger.Dispose();
                localizationTimeOutTrigger = null;
            }
        }

        /// <summary>
        /// Runs on a timer thread. Without a daliUnit or configuration, each tick does nothing.
        /// </summary>
        public void DlgSendRetriggerTimeOut(object state)
        {
            if (daliUnit != null)
            {
                if (daliUnit.configurationBinary != null)
                {
                    if (daliUnit.configurationBinary.play.Wert)
                    {
                        // Once play is set, the retrigger ends itself instead of sending.
                        StopRetrigger();
                    }
                    else
                    {
                        SendRetriggerTimeOut();
                    }
                }
            }
        }

        public virtual void SendRetriggerTimeOut()
        {
        }


        public virtual void ClearSendCommandActionContainer()
        {
        }
    }
}
