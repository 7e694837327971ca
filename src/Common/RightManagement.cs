using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Common
{
    /// <summary>
    /// Basic class to hold the current r
    /// </summary>
    public class RightManagementBase
    {
        /// <summary>
        /// Holds the current rights
        /// </summary>
        private AccessRight val;

        /// <summary>
        /// Gets/sets the current accesslevel
        /// </summary>
        public AccessRight Val
        {
            // Current rights as a bit mask, compared bitwise in Check.
            get { return this.val; }
            set { this.val = value; }
        }
        /// <summary>
        /// Checks if the required right is in the current rights set
        /// </summary>
        /// <param name="right">required right</param>
        /// <returns>True, if one bit of the rights element is also in the current set</returns>
        public bool Check(AccessRight right)
        {
            // Same as Check(right, false): one shared bit is enough.
            return this.Check(right, false);
        }

        /// <summary>
        /// Checks if the required rights are in the current rights set
        /// </summary>
        /// <param name="right">required rights</param>
        /// <param name="checkAll">top true, if all required rights have to match, top false, if only one of the rights is needed</param>
        /// <returns>See <paramref name="checkAll"/></returns>
        public bool Check(AccessRight right, bool checkAll)
        {
            // A required right of None always passes, even when the current rights are None.
            bool val = (right == AccessRight.None);
            if (val == false)
            {
                if (checkAll == true)
                {
                    // This is an equality test, not a subset test. Required 3 with current 7 gives
                    // false, because the extra bit 4 breaks equality.
                    val = this.Val == right;
                }
                else
                {
                    // Any overlapping bit passes. Required 6 with current 2 gives true.
                    val = (this.Val & right) != 0;
                }
            }
            return val;
        }
    }
    /// <summary>
    /// Class to manage the access level for a dynamic control
    /// Extended class als handles the required right and the mode
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class RightManagementChecker
    {
        #region Private variables...
        /// <summary>
        /// Holds the access right
        /// </summary>
        private RightManagementBase currentAccessLevel = new RightManagementBase();
        /// <summary>
        /// The required access mode
        /// </summary>
        private AccessDisplayMode accessMode;
        /// <summary>
        /// The required access level
        /// </summary>
        private AccessRight requiredAccessLevel;
        #endregion

        // Public methods...
        #region public Accessors...

        /// <summary>
        /// Gets/sets the access mode
        /// <para>Default - Hide, if required right is not fullfiled.</para>
        /// <para>Disable - Label is gray, if required right is not fullfiled</para>
        /// <para>Visible always</para>
        /// </summary>
        [Browsable(true)]
        public AccessDisplayMode AccessMode
        {
            get { return this.accessMode; }
            set { this.accessMode = value; }
        }

        /// <summary>
        /// Set the current accesslevel, controlled from cassKomponenete
        /// </summary>
        [Browsable(false)]
        public AccessRight CurrentAccessLevel
        {
            get { return this.currentAccessLevel.Val; }
            // Stored in the RightManagementBase instance that isValid checks against.
            set { this.currentAccessLevel.Val = value; }
        }

        /// <summary>
        /// Gets/sets the required  access level for Label
        /// <para>none right specified : label is never displayed</para>
        /// </summary>
        [Browsable(true)]
        public AccessRight RequiredAccessLevel
        {
            get { return this.requiredAccessLevel; }
            set { this.requiredAccessLevel = value; }
        }

        /// <summary>
        /// Return the visibility depending  on current viewer/editor mode and the accessright
        /// </summary>
        /// <returns>true if visible, false if not</returns>
        public bool isValid()
        {
            // Uses any-bit matching only. AccessMode is not consulted, so the caller decides
            // whether to hide or grey out on false.
            return (this.currentAccessLevel.Check(this.requiredAccessLevel, false));
        }

        /// <summary>
        /// Return the visibility depending  on current viewer/editor mode and the accessright
        /// </summary>
        /// <returns>true if visible, false if not</returns>
        public bool isValid(AccessRight parAccessLevel)
        {
            // Checks the given level instead of RequiredAccessLevel, with the same any-bit rule.
            return (this.currentAccessLevel.Check(parAccessLevel, false));
        }
        #endregion
        // Overrides...
        /// <summary>
        /// Overrides ToString(), dummy
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The expandable property in the designer grid shows an empty summary line.
            return ("");
        }
    }
}
