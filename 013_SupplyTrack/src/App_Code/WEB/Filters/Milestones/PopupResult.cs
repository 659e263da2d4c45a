/*
 * Holds a milestone popup's result: the inherited filters, a document number, and milestone and
 * supplier lists that start out empty.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios.Milestones
{
    public class PopupResult : PopupFilters
    {
        public string DocumentNumber;

        public List<MilestoneItem> Milestones = new List<MilestoneItem>();
        public List<MilestoneSupplier> Suppliers = new List<MilestoneSupplier>();
    }
}
