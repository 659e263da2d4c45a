/*
 * Carries one link between a company and a certification as a plain data object: its own id, the
 * two ids it joins, an optional start and end, an active flag and a code. The ids default to -1
 * and the dates to null.
 */
using System;

namespace SupplyTrack.Objects
{
	public class CompanyCertification
	{
        protected int idCompanyCertification = -1;
        protected int idCompany = -1;
        protected int idCertification = -1;
        /// <summary>
        /// Nullable so that a missing start or end can be held; the setters do not check that
        /// StartDate comes before EndDate.
        /// </summary>
        protected DateTime? startDate = null;
        protected DateTime? endDate = null;
        /// <summary>
        /// Active is stored on its own and is not derived from StartDate or EndDate.
        /// </summary>
        protected bool active = false;
        protected string code = string.Empty;

        #region Getter/Setters

        public int IdCertification
        {
            get { return idCertification; }
            set { idCertification = value; }
        }
        public int IdCompanyCertification
        {
            get { return idCompanyCertification; }
            set { idCompanyCertification = value; }
        }
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        public DateTime? StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }
        public DateTime? EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }       

        #endregion
	}
}
