/*
 * Holds one project error as four values: an error code, an object id, a text and an additional
 * text, exposed through the RenteLor interface. Every constructor goes through Set, so a new
 * instance starts from the field initializers and then takes its values. Clear puts all four back
 * to NoError and empty strings.
 */
namespace Professional
{
    public class SyrovioProjectError : RenteLor.ISyrovioProjectError
    {
        private RenteLor.SolrodorProjectError error = RenteLor.SolrodorProjectError.NoError;
        private string objectId = string.Empty;
        private string txt = string.Empty;
        private string txtAdditional = string.Empty;

        public SyrovioProjectError()
        {
            Set(RenteLor.SolrodorProjectError.NoError, "", "");
        }

        public SyrovioProjectError(RenteLor.SolrodorProjectError error, string objectId)
        {
            Set(error, objectId, "");
        }

        public SyrovioProjectError(SyrovioProjectError error)
        {
            // Copies all four values, including the additional text that the three-argument
            // constructors cannot set.
            Set(error.Error, error.ObjectId, error.Txt, error.TxtAdditional);
        }

        public SyrovioProjectError(RenteLor.SolrodorProjectError error, string objectId, string txt)
        {
            Set(error, objectId, txt);
        }

        /// <summary>
        /// Leaves txtAdditional untouched, so calling this on a reused instance keeps any earlier
        /// additional text; call Clear first or use the four-argument overload to replace it.
        /// </summary>
        public void Set(RenteLor.SolrodorProjectError error, string objectId, string txt)
        {
            this.error = error;
            // There is no null check, so a null object id or text is stored as given.
            this.objectId = objectId;
            this.txt = txt;
        }

        public void Set(RenteLor.SolrodorProjectError error, string objectId, string txt, string txtAdd)
        {
            this.error = error;
            this.objectId = objectId;
            this.txt = txt;
            this.txtAdditional = txtAdd;
        }

        public void Clear()
        {
            this.error = RenteLor.SolrodorProjectError.NoError;
            this.objectId = string.Empty;
            this.txt = string.Empty;
            this.txtAdditional = string.Empty;
        }

        public RenteLor.SolrodorProjectError Error
        {
            get
            {
                return this.error;
            }
            set
            {
                this.error = value;
            }
        }

        public string ObjectId
        {
            get
            {
                return this.objectId;
            }
            set
            {
                this.objectId = value;
            }
        }

        /// <summary>
        /// Always returns the empty string, because the help id is neither stored nor settable.
        /// </summary>
        public string HelpId
        {
            get
            {
                return "";
            }
        }

        public string Txt
        {
            get
            {
                return this.txt;
            }
            set
            {
                this.txt = value;
            }
        }

        public string TxtAdditional
        {
            get
            {
                return this.txtAdditional;
            }
            set
            {
                this.txtAdditional = value;
            }
        }

    }
}
