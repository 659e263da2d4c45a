/*
 * Extends MilestoneConfirmation with three nullable filters: a company id, a supplier id and an
 * active flag. Each starts null, so an unset filter differs from 0 or false.
 */
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MilestoneConfirmationFinder : MilestoneConfirmation
    {
        protected int? idCompany;
        public int? IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        protected int? idSupplier;
        public int? IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }

        protected bool? findActives;
        public bool? FindActives
        {
            get { return findActives; }
            set { findActives = value; }
        }
    }
}
