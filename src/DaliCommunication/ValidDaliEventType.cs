/*
 * Wraps a TypeDaliEventType value with a validity state, bound to a data item descriptor and
 * element. The setters differ: Wert stores silently, ValidWert also marks the value valid,
 * ValidUnchangedWert keeps the current state, and SetValidDaliEventType copies value and state
 * from another instance. Each setter except Wert calls SendChangeMessage.
 */
using Common;
using DaliCommunication.Adapter;

namespace DaliCommunication
{
    public class ValidDaliEventType : Common.ValidBase
    {
        private TypeDaliEventType wert = new TypeDaliEventType();
        public TypeDaliEventType Wert
        {
            get { return wert; }
            set
            {
                wert = value;
            }
        }
        public TypeDaliEventType ValidWert
        {
            set
            {
                wert = value;
                this.validState = Common.TypeValidState.Valid;

                SendChangeMessage();
            }
        }

        public TypeDaliEventType ValidUnchangedWert
        {
            get
            {
                return wert;
            }

            set
            {
                wert = value;
                SendChangeMessage();
            }
        }

        public ValidDaliEventType SetValidDaliEventType
        {
            set
            {
                wert = value.wert;
                this.validState = value.validState;
                SendChangeMessage();
            }
        }

        /// <summary>
        /// Pairs the text form with the Valid flag.
        /// </summary>
        public override Common.StringObject ToStringObject()
        {
            return (new Common.StringObject(this.ToString(), this.Valid));
        }

        public override string ToString()
        {
            return (wert.ToString());
        }

        public ValidDaliEventType(Common.DataItemDiscriptor dataItem, Common.Element element)
        {
            this.dataItem = dataItem;
            this.element = element;
        }
        public ValidDaliEventType()
        {
        }
    }
}
