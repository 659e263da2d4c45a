/*
 * Extends Proveedor with two public fields, DisplayName and PendingMilestones, and adds no
 * methods.
 */
using SupplyTrack.BLL;
using SupplyTrack.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Servicios.Milestones
{
    public class MilestoneSupplier : Proveedor
    {
        public string DisplayName;
        public int PendingMilestones;
    }
}
