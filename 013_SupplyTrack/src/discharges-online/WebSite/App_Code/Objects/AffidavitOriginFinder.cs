/*
 * Search parameters for affidavits of origin. It holds affidavit, company, origin entity, log, new
 * and valid ids, along with a reference, notes, a signature login, start, end and sign dates, a
 * creation date and two flags. Each property reads or writes its backing field with no checks.
 */
using System;
using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for AffidavitOriginFinder
    /// </summary>
    public class AffidavitOriginFinder
    {
        protected int idAffidavitOrigin = -1;

        public int IdAffidavitOrigin
        {
            get { return idAffidavitOrigin; }
            set { idAffidavitOrigin = value; }
        }

        protected int idCompany = -1;

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        protected string reference = string.Empty;

        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        /// <summary>
        /// Validity starts false while Active starts true, so a default finder carries Active =
        /// true.
        /// </summary>
        protected bool validity = false;

        public bool Validity
        {
            get { return validity; }
            set { validity = value; }
        }

        /// <summary>
        /// new DateTime?() is null, so the start, end and sign dates stay absent until set.
        /// </summary>
        protected DateTime? startDate = new DateTime?();

        public DateTime? StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        protected DateTime? endDate = new DateTime?();

        public DateTime? EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        protected int idOriginEntity = -1;

        public int IdOriginEntity
        {
            get { return idOriginEntity; }
            set { idOriginEntity = value; }
        }

        protected string notes = string.Empty;

        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        protected DateTime? signDate = new DateTime?();

        public DateTime? SignDate
        {
            get { return signDate; }
            set { signDate = value; }
        }

        protected string loginSignature = string.Empty;

        public string LoginSignature
        {
            get { return loginSignature; }
            set { loginSignature = value; }
        }

        /// <summary>
        /// Unlike the nullable dates, CreationDate is never null and defaults to DateTime.MinValue.
        /// </summary>
        protected DateTime creationDate = DateTime.MinValue;

        public DateTime CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        protected bool active = true;

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        /// <summary>
        /// The log, new and valid affidavit ids also start at -1, like the other ids.
        /// </summary>
        protected int idAffidavitOriginLog = -1;
        public int IdAffidavitOriginLog
        {
            get { return idAffidavitOriginLog; }
            set { idAffidavitOriginLog = value; }
        }

        protected int idAffidavitOriginNew = -1;
        public int IdAffidavitOriginNew
        {
            get { return idAffidavitOriginNew; }
            set { idAffidavitOriginNew = value; }
        }

        protected int idAffidavitValid = -1;

        public int IdAffidavitValid
        {
            get { return idAffidavitValid; }
            set { idAffidavitValid = value; }
        }

    }
}
