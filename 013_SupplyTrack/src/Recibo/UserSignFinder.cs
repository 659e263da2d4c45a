/*
 * Holds lookup values for a login's sign image: company id, the image bytes and extension, an
 * authorization flag, and authorization and change dates.
 */
using System;

namespace SupplyTrack.Objects
{
    public class UserSignFinder
    {
        protected int idusersign = -1;
        protected string login = string.Empty;
        /// <summary>
        /// Image starts null, and the property hands back the same array reference it holds, so
        /// changes made to the array through either side are seen by both.
        /// </summary>
        protected byte[] image = null;
        protected Nullable<bool> authorized = null;
        protected Nullable<DateTime> authorizedDate = null;
        protected Nullable<DateTime> changeDate = null;
        protected int idcompany = -1;
        protected string imageExt = string.Empty;

        public string ImageExt
        {
            get { return imageExt; }
            set { imageExt = value; }
        }

        public int IdCompany
        {
            get { return idcompany; }
            set { idcompany = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        public byte[] Image
        {
            get { return image; }
            set { image = value; }
        }

        /// <summary>
        /// The nullable flag is returned exactly as stored, so null stays distinct from false,
        /// unlike the two dates below.
        /// </summary>
        public Nullable<bool> Authotized
        {
            get { return authorized; }
            set { authorized = value; }
        }

        public Nullable<DateTime> AuthorizedDate
        {
            // Both dates use DateTime.MinValue in place of null: setting MinValue stores null and
            // a stored null reads back as MinValue, so these getters never return null.
            get { return (authorizedDate == null) ? DateTime.MinValue : authorizedDate; }
            set { authorizedDate = (value == DateTime.MinValue) ? null : value; }
        }

        public Nullable<DateTime> ChangeDate
        {
            get { return (changeDate == null) ? DateTime.MinValue : changeDate; }
            set { changeDate = (value == DateTime.MinValue) ? null : value; }
        }
    }
}
