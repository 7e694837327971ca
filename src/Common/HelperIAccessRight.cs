using System.Collections.Generic;
using System.ComponentModel;
namespace Common
{
    /// <summary>
    /// Helper class to manage a accessright and accessdisplay mode for deisgn-time editing
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class HelperIAccessRight
    {
        #region Private variables...
        private AccessRight accessRightValid;
        private AccessRight accessRightCurrent;
        private AccessDisplayMode accessDisplayMode;
        private List<AccessRight> accessRightValidList = new List<AccessRight>();
        #endregion
        // Methods..
        /// <summary>
        /// Constructor
        /// </summary>
        public HelperIAccessRight()
        {
        }

        /// <summary>
        /// Return the access level public string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows the combined mask built from AccessRightValidList, not the list itself.
            return this.accessRightValid.ToString();
        }

        #region public Accessors...

        /// <summary>
        /// Set the required right  for the label
        /// <para>none right specified : label is never displayed</para>
        /// </summary>
        [Browsable(true)]
        [Description("Valid access right for the control. AccessRight.None -> always active")]
        public List<AccessRight> AccessRightValidList
        {
            // The list is returned by reference. Adding to or removing from it does not update
            // AccessRightValid; only assigning a new list through this setter recomputes the mask.
            get { return this.accessRightValidList; }
            set 
            { 
                // The mask is reset before the list is combined, so a null or empty list leaves it
                // at AccessRight.None.
                this.accessRightValid = AccessRight.None;
                this.accessRightValidList = value;
                if(accessRightValidList != null && accessRightValidList.Count >0)
                {
                    foreach (AccessRight right in accessRightValidList)
                    {
                        // Every list entry is OR-ed into one mask. For example, entries with
                        // values 1 and 4 give 5.
                        this.accessRightValid |= right;
                    }
                }
            }
        }

        /// <summary>
        /// Set the required right mmaybe for not displaying, must be public
        /// <para>none right specified : label is never displayed</para>
        /// </summary>
        [Browsable(false)]
        [Description("Valid access right for the control. AccessRight.None -> always active")]
        public AccessRight AccessRightValid
        {
            get { return this.accessRightValid; }
            // Writing the mask directly leaves AccessRightValidList unchanged, so afterwards the
            // two can disagree.
            set { this.accessRightValid = value; }
        }

        /// <summary>
        /// Set the current accessright must be public, but not available for editng
        /// </summary>
        [Browsable(false)]
        [Description("Current, active access right")]
        public AccessRight AccessRightCurrent
        {
            // Write-only, so it cannot be read back through this class.
            set { this.accessRightCurrent = value; }
        }

        /// <summary>
        /// Gets/sets the access mode
        /// <para>Default - Hide, if required right is not fullfiled.</para>
        /// <para>Disable - Label is gray, if required right is not fullfiled</para>
        /// </summary>
        public AccessDisplayMode AccessDisplayMode
        {
            get { return this.accessDisplayMode; }
            set { this.accessDisplayMode = value; }
        }
        #endregion

    }
}
