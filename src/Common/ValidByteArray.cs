using System.Collections.Generic;

namespace Common
{
    ///<summary>
    ///<para>Holds an array of ValidByte together with a valid state. </para>
    ///</summary>    
    public class ValidByteArray : ValidBase
    {
        public ValidByte[] wert;

        ///<summary> If every ValidByte of the array is valid, the array is set valid and the value is stored if it differs.<br/>
        ///Otherwise the array is set invalid and the stored value is kept. </summary>
        public ValidByte[] Wert
        {
            set
            {
                // An empty array counts as valid, since TrueForAll holds on no elements. A null
                // array or a null element throws before the state is assigned.
                validState = 
                    (new List<ValidByte>(value).TrueForAll(v => v.ValidState == TypeValidState.Valid)) 
                    ? TypeValidState.Valid : TypeValidState.Invalid;
                if (TypeValidState.Valid == validState)
                {
                    // Arrays compare by reference, so a changed element inside the same array is
                    // not seen as new. This setter never sends a change message.
                    if (value != this.wert)
                    {
                        this.wert = value;
                    }
                }
            }
            get
            {
                return this.wert;
            }
        }
        ///<summary> The array is set valid and a message is sent if the value or the valid state has changed </summary>
        public ValidByte[] ValidWert
        {
            set
            {
                // It also counts as a change when the array was not valid before, so turning valid
                // always notifies.
                bool changed = this.wert != value || this.validState != TypeValidState.Valid;
                this.wert = value;
                this.validState = TypeValidState.Valid;
                if (changed)
                {
                    this.SendChangeMessage();
                }
            }
        }
        ///<summary> The value is set and a message is sent if the set value has changed </summary>
        public ValidByte[] ValidUnchangedWert
        {
            set
            {
                // This is a reference comparison. The valid state is left as it was.
                if (this.wert != value)
                {
                    this.wert = value;
                    SendChangeMessage();
                }
            }
            get
            {
                return this.wert;
            }
        }

        ///<summary> Takes value and valid state from another ValidByteArray </summary>
        public ValidByteArray SetValidByte
        {
            set
            {
                // The other holder's array is shared, not copied. The message is sent even when
                // nothing changed.
                this.wert = value.wert;
                this.validState = value.validState;
                this.SendChangeMessage();
            }
        }
        /// <summary>
        /// <para>A read index operator. For example</para>
        /// <para> array = new ValidByteArray (); ValidByte msgByte = array[0];</para> 
        /// <para>When the array is not set or the index is beyond its end a new ValidByte is returned </para>
        /// </summary>
        /// <param name="index"> the index position in the element </param>
        /// <returns> the element </returns>
        public ValidByte this[int index]
        {
            get
            {
                if(this.wert != null && index < this.wert.Length)
                {
                    return wert[index];
                }
                // A fresh element is returned on each call, so changes to it never reach the
                // array.
                return new ValidByte();
            }
        }
    }
}
