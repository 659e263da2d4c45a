/*
 * Holds a user's ST credentials together with company, CN user and site ids as plain properties,
 * with no checks on any value.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for UserCNST.
    /// </summary>
    public class UserCNST
    {
        /// <summary>
        /// The strings start empty rather than null, although the setters still accept null.
        /// </summary>
        protected string userST = String.Empty;
        protected string passwordST = String.Empty;
        /// <summary>
        /// The ids start at -1 rather than 0 until assigned, and the setters take any integer.
        /// </summary>
        protected int companyID = -1;
        protected int userCN = -1;
        protected int siteID = -1;

        

        public string UserST
        {
            get { return userST; }
            set { userST = value; }
        }

        public string PasswordST
        {
            get { return passwordST; }
            set { passwordST = value; }
        }

        public int CompanyID
        {
            get { return companyID; }
            set { companyID = value; }
        }

        public int UserCN
        {
            get { return userCN; }
            set { userCN = value; }
        }

        public int SiteID
        {
            get { return siteID; }
            set { siteID = value; }
        }

        public UserCNST() {}
    }
}
