/*
 * Holds one authorization token record for an RFC as get/set properties over protected fields. It
 * carries an optional RFC id and the RFC text, the authorization and token type strings, a
 * validity range from InitDate to FinalDate, audit data (requester, creation and modification
 * times) and an active flag. No property validates its value or checks one value against another.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
    public class TokenByRFC
    {
        #region "properties"

        protected int idTokenByRFC;
        public int IdTokenByRFC
        {
            get { return idTokenByRFC; }
            set { idTokenByRFC = value; }
        }

        /// <summary>
        /// Nullable so that a token can exist without a linked RFC id; it stays null until
        /// assigned.
        /// </summary>
        protected int? idRFC = null;
        public int? IdRFC
        {
            get
            {
                return idRFC;
            }
            set
            {
                idRFC = value;
            }
        }

        /// <summary>
        /// Unlike Authorization and Token_Type, which start empty, the RFC text starts as null, so
        /// callers must allow for null here.
        /// </summary>
        protected string rfc = null;
        public string RFC
        {
            get
            {
                return rfc;
            }
            set
            {
                rfc = value;
            }
        }

        protected string authorization = System.String.Empty;
        public string Authorization
        {
            get
            {
                return authorization;
            }
            set
            {
                authorization = value;
            }
        }

        protected string token_type = System.String.Empty;
        public string Token_Type
        {
            get
            {
                return token_type;
            }
            set
            {
                token_type = value;
            }
        }

        /// <summary>
        /// This and the other DateTime fields each read DateTime.Now, in local time, when the
        /// object is constructed. The values can therefore differ by a few ticks, and InitDate and
        /// FinalDate start out as an almost empty range until they are assigned.
        /// </summary>
        protected DateTime initDate = System.DateTime.Now;
        public DateTime InitDate
        {
            get
            {
                return initDate;
            }
            set
            {
                initDate = value;
            }
        }

        /// <summary>
        /// Nothing here enforces FinalDate being on or after InitDate; any order of the two is
        /// accepted.
        /// </summary>
        protected DateTime finalDate = System.DateTime.Now;
        public DateTime FinalDate
        {
            get
            {
                return finalDate;
            }
            set
            {
                finalDate = value;
            }
        }

        protected string requiredBy = System.String.Empty;
        public string RequiredBy
        {
            get
            {
                return requiredBy;
            }
            set
            {
                requiredBy = value;
            }
        }

        protected DateTime modifiedDate = System.DateTime.Now;
        public DateTime ModifiedDate
        {
            get
            {
                return modifiedDate;
            }
            set
            {
                modifiedDate = value;
            }
        }

        protected DateTime creationDate = System.DateTime.Now;
        public DateTime CreationDate
        {
            get
            {
                return creationDate;
            }
            set
            {
                creationDate = value;
            }
        }

        /// <summary>
        /// A new token counts as active until Active is set to false.
        /// </summary>
        protected bool active = true;
        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }

        #endregion

    }
}
