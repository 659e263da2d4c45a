/*
 * Carries lookup filters: route, supplier, annex, equipment and company ids, an optional StartDate
 * and EndDate range, and the InForce and Culture strings. Each property only passes through to its
 * protected field.
 */
using System;
namespace SupplyTrack.Objects
{
    public class QuoteLogisticRouteFinder
    {
        public int IdLogisticRoute
        {
            get { return idLogisticRoute; }
            set { idLogisticRoute = value; }
        }
        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }
        public int IdAnnex
        {
            get { return idAnnex; }
            set { idAnnex = value; }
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
        public string InForce
        {
            get { return inForce; }
            set { inForce = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public int IdEquipment
        {
            get { return idEquipment; }
            set { idEquipment = value; }
        }
        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        /// <summary>
        /// The ids start at -1 and the strings start empty, so 0 and any non-empty text count as
        /// set values. The dates start null, and nothing checks that StartDate precedes EndDate.
        /// </summary>
        protected int idLogisticRoute = -1;
        protected int idSupplier = -1;
        protected int idAnnex = -1;
        protected DateTime? startDate = null;
        protected DateTime? endDate = null;
        /// <summary>
        /// InForce is a string rather than a bool, so the class places no limit on the text it
        /// carries.
        /// </summary>
        protected string inForce = string.Empty;
        protected string culture = string.Empty;
        protected int idEquipment = -1;
        protected int idCompany = -1;
    }

}
