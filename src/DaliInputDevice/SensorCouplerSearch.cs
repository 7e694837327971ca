/*
 * Base for highlighting a chosen coupler or control device so it can be found on site. Every
 * selection method here does nothing, so subclasses supply the behaviour. SimplifyTestFunction
 * always returns true.
 */
using System;
using Common;
using DaliCommunication;
using DaliControlDevice;

namespace DaliInputDevice
{
    public class SensorCouplerSearch : Element
    {
        protected DaliUnit_BaseExtended daliUnit;

        protected Boolean SimplifyTestFunction
        {
            get
            {
                return true;
            }
        }

        public SensorCouplerSearch()
        {
            this.xmlName = "SensorCouplerSearch";
            this.name = "SensorCouplerSearch";
        }

        public virtual void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
        }
        public virtual void SelectCoupler(InputChannel parPir)
        {
        }
        public virtual void SelectCoupler(ControlInstance parControlInstance)
        {
        }
        public virtual void UnselectAllCoupler()
        {
        }

        public virtual void CancelSelectCoupler()
        {
        }

        public virtual void GoOn()
        {
        }
    }
}
