/*
 * Filter object with public fields. The nullable fields may stay null, while IdCompany, a plain
 * int, defaults to 0.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MilestoneConfigTransitionFinder
    {
        public Nullable<Boolean> OptionApproved;
        public Nullable<Boolean> OptionRejected;
        public Nullable<int> OptionIdSupplier;
        public int IdCompany;
        public Nullable<int> IdMilestoneConfig;
        public string FilterConfigType;
    }
}
