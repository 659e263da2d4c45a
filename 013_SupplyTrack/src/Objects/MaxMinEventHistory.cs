/*
 * Holds an event id, a date, a status character, remarks and a login for the table named in its
 * SupplyTrackTableAttribute, with getters that turn missing values into fixed defaults.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Represents a SupplyTrack MaxMinEventHistory
    /// </summary>
    [SupplyTrackTableAttribute("ST_MaxMinEventHistory")]
    [GenerateLogActionAttribute(false)]
    public class MaxMinEventHistory
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MaxMinEventHistory class.
        /// </summary>
        public MaxMinEventHistory()
        {
        }
        #endregion

        #region Attributes

        protected int idMaxMinEvent;
        protected Nullable<DateTime> date;
        protected char status;
        protected string remarks;
        protected string login;
        #endregion

        #region Properties

        public int IdMaxMinEvent
        {
            // Any id of 0 or less reads back as -1, but the setter stores the raw value, so
            // setting 0 and then reading gives -1.
            get { return (idMaxMinEvent > 0) ? idMaxMinEvent : -1; }
            set { idMaxMinEvent = value; }
        }
        public Nullable<DateTime> Date
        {
            // null and DateTime.MinValue count as the same value: setting MinValue stores null and
            // a stored null reads as MinValue, so this getter never returns null.
            get { return (date == null) ? DateTime.MinValue : date; }
            set { date = (value == DateTime.MinValue) ? null : value; }
        }

        public char Status
        {
            get { return status; }
            set { status = value; }
        }
        public string Remarks
        {
            // Remarks and Login never read as null; a null field is reported as an empty string.
            get { return (remarks == null) ? string.Empty : remarks; }
            set { remarks = value; }
        }

        public string Login
        {
            get
            {
                return (this.login == null) ? string.Empty : this.login;
            }
            set
            {
                this.login = value;
            }
        }

        #endregion
    }
}
