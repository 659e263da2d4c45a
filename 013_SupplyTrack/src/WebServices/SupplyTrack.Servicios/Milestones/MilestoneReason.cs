/*
 * Carries a milestone reason: an IdReason that stays -1 until assigned, plus a public Description
 * field.
 */
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;


namespace SupplyTrack.Servicios.Milestones
{
    public class MilestoneReason
    {
        private int idReason = -1;
        public int IdReason
        {
            get { return idReason; }
            set { idReason = value; }
        }
        public string Description;
    }
}
