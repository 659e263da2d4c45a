/*
 * Carries the filter values for a group lookup: an id that defaults to -1 and five strings that
 * default to empty instead of null. The class holds only get/set pairs, so whoever consumes the
 * finder decides how each value narrows the result, including how an empty string or -1 is
 * treated.
 */
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Description: GroupsFinder.
    /// </summary>
    public class GroupsFinder
    {
        #region Attributes

        /// <summary>
        /// IdGroup.
        /// </summary>
        protected int idGroup = -1;
        /// <summary>
        /// Starts at -1 rather than 0, so a finder built without an id still holds -1 when it is
        /// passed on.
        /// </summary>
        public int IdGroup
        {
            get
            {
                return idGroup;
            }
            set
            {
                idGroup = value;
            }
        }

        /// <summary>
        /// GroupName.
        /// </summary>
        protected string groupName = string.Empty;
        public string GroupName
        {
            get
            {
                return groupName;
            }
            set
            {
                groupName = value;
            }
        }

        /// <summary>
        /// GroupDescription.
        /// </summary>
        protected string groupDescription = string.Empty;
        public string GroupDescription
        {
            get
            {
                return groupDescription;
            }
            set
            {
                groupDescription = value;
            }
        }
        /// <summary>
        /// Culture.
        /// </summary>
        protected string culture = string.Empty;
        /// <summary>
        /// Starts empty like the other strings, so a caller that never sets it passes "" rather
        /// than null.
        /// </summary>
        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                culture = value;
            }
        }
        /// <summary>
        /// Code.
        /// </summary>
        protected string code = string.Empty;
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        /// <summary>
        /// A single string holds all unwanted codes; its format is not parsed or checked here, and
        /// it starts empty.
        /// </summary>
        protected string unwantedCodes = string.Empty;
        public string UnwantedCodes
        {
            get
            {
                return unwantedCodes;
            }
            set
            {
                unwantedCodes = value;
            }
        }
        #endregion

    }
}
