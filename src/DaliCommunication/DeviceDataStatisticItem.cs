/*
 * Keeps one tally row for devices that share the same state, DALI version, GTIN, firmware version
 * and flags, and turns it into a display line. The constructor counts the first device, so a new
 * item already has Count 1, and DeviceFound adds each further match. Title, Comment, Manufacture
 * and ExistTitle are not constructor arguments; callers set them through the setters or SetTitle
 * after creating the item. GetText reads only count, title, state, GTIN, firmware version and
 * comment, so anything that changes those before it is called shows in the output.
 */
namespace DaliCommunication
{
    using System.Text;

    public class DeviceDataStatisticItem
    {
        private TypeDeviceDataState state;
        private int count;
        private string daliVersion = string.Empty;
        private string gtin = string.Empty;
        private string firmwareVersion = string.Empty;
        private bool existTitle = false;

        private string title = string.Empty;
        private string comment = string.Empty;

        private TypeManufacture manufacture;
        private bool daliData;
        private bool emergencyLight;
        private string emergencyLightType = string.Empty;

        /// <summary>
        /// The count starts at 1 because creating the item records the first device with these
        /// values; do not call DeviceFound for that same device.
        /// </summary>
        public DeviceDataStatisticItem(TypeDeviceDataState parState, string parDaliVersion, string parGtin, string parFirmwareVersion, bool parDaliData, bool parEmergencyLight)
        {
            this.state = parState;
            this.daliVersion = parDaliVersion;
            this.gtin = parGtin;
            this.firmwareVersion = parFirmwareVersion;
            this.daliData = parDaliData;
            this.emergencyLight = parEmergencyLight;
            this.count = 1;
        }

        public TypeDeviceDataState State
        {
            get
            {
                return this.state;
            }
        }

        public string DaliVersion
        {
            get
            {
                return this.daliVersion;
            }
        }

        public string Gtin
        {
            get
            {
                return this.gtin;
            }
        }

        public string FirmwareVersion
        {
            get
            {
                return this.firmwareVersion;
            }
        }

        public bool DaliData
        {
            get
            {
                return this.daliData;
            }
        }

        public bool EmergencyLight
        {
            get
            {
                return this.emergencyLight;
            }
        }

        public int Count
        {
            get
            {
                return this.count;
            }
        }

        public TypeManufacture Manufacture
        {
            get
            {
                return this.manufacture;
            }

            set
            {
                this.manufacture = value;
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                this.title = value;
            }
        }

        public bool ExistTitle
        {
            get
            {
                return this.existTitle;
            }

            set
            {
                this.existTitle = value;
            }
        }

        public string Comment
        {
            get
            {
                return this.comment;
            }

            set
            {
                this.comment = value;
            }
        }

        /// <summary>
        /// Call this once for each additional device that matches this item. For example, three
        /// matching devices give the constructor plus two calls, so Count is 3.
        /// </summary>
        public void DeviceFound()
        {
            this.count++;
        }

        /// <summary>
        /// Does the same as the Title setter. Title starts as an empty string, so GetText prints "n
        /// x " with nothing after it until a title is set.
        /// </summary>
        public void SetTitle(string parTitle)
        {
            this.title = parTitle;
        }

        /// <summary>
        /// Builds "count x title", and adds GTIN, version and comment only for Valid items. For
        /// example, count 3, title "Driver", GTIN "123", firmware "1.0" and comment "old" give "3 x
        /// Driver (GTIN: 123 - Version: 1.0), old". For any other state the result is just "3 x
        /// Driver".
        /// </summary>
        public string GetText()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(this.count.ToString());
            stringBuilder.Append(" x ");
            stringBuilder.Append(this.title);
            if ((this.state == TypeDeviceDataState.Valid))
            {
                stringBuilder.Append(" (GTIN: ");
                stringBuilder.Append(this.gtin);
                stringBuilder.Append(" - Version: ");
                stringBuilder.Append(this.firmwareVersion);
                stringBuilder.Append(")");
                // The separator is added only when the comment is non-null and non-empty, so an
                // item without a comment does not end with a dangling ", ".
                if (((this.comment != null)
                            && (this.comment.Length > 0)))
                {
                    stringBuilder.Append(", ");
                    stringBuilder.Append(this.comment);
                }
            }

            return stringBuilder.ToString();
        }
    }
}
