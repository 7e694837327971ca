using System.Reflection;

namespace Common
{
    /// <summary>
    /// Base of the value holders: a value with a validity state that tells its Element about
    /// every change. The data item names the value in XML, JSON and change messages.
    /// </summary>
    public abstract class ValidBase
    {
        protected internal DataItemDiscriptor dataItem;
        protected internal Element element;
        protected internal DataChangeLog dataChangeLog;
        protected internal TypeValidState validState = TypeValidState.Clear;

        public TypeValidState ValidState
        {
            get { return validState; }
        }

        /// <summary>
        /// Setting false marks the value Invalid. No change message is sent.
        /// </summary>
        public bool Valid
        {
            get { return (validState == TypeValidState.Valid); }
            set { validState = value ? TypeValidState.Valid : TypeValidState.Invalid; }
        }

        public DataItemDiscriptor DataItem
        {
            get { return dataItem; }
        }

        /// <summary>
        /// The data item's name, or "" when the holder has no data item.
        /// </summary>
        public string Name
        {
            get { return ((dataItem != null) && (dataItem.Name != null)) ? dataItem.Name : string.Empty; }
        }

        /// <summary>
        /// Tells the owning element that this value changed; without an element nothing happens.
        /// </summary>
        public void SendChangeMessage()
        {
            if (element != null)
            {
                element.SendChangeMessage(Name);
            }
        }

        /// <summary>
        /// Takes value and state from a holder of the same type (every field below ValidBase is
        /// copied); data item, element and change log stay. Sends a change message.
        /// </summary>
        public virtual void Copy(ValidBase source)
        {
            if ((source == null) || (source.GetType() != GetType()))
            {
                return;
            }
            for (System.Type type = GetType(); type != typeof(ValidBase); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(this, field.GetValue(source));
                }
            }
            validState = source.validState;
            SendChangeMessage();
        }

        public virtual void Clear()
        {
            validState = TypeValidState.Clear;
            SendChangeMessage();
        }

        /// <summary>
        /// A DALI reply for this value; the base takes none.
        /// </summary>
        public virtual void SetReplay(TypeReply replyType, byte replyValue)
        {
        }

        public virtual StringObject ToStringObject()
        {
            return new StringObject(ToString(), Valid);
        }

        public virtual StringObject ToStringObject(DataItemDiscriptor discriptor)
        {
            return ToStringObject();
        }

        public virtual double ToDouble()
        {
            return 0.0;
        }

        public virtual bool WriteXml(XmlWriter writer)
        {
            return false;
        }

        public virtual bool ReadXml(XmlReader reader)
        {
            return false;
        }

        public virtual bool ReadXml(System.Xml.XmlReader parXml)
        {
            return false;
        }

        public virtual bool WriteJson(JsonItem parJsonItem)
        {
            return false;
        }
    }
}
