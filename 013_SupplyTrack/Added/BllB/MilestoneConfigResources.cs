// Written for the build: the values MilestoneConfigBLL.GetResourcesReplacements gathers for the texts of a milestone
// (the milestone, its document and the document's company). Only MilestoneConfigBLL uses it; members are the ones it sets.
namespace SupplyTrack.BLL
{
    public static class MilestoneConfigResources
    {
        public class Replacements
        {
            public string MilestoneDescription { get; set; }
            public string MilestoneStatus { get; set; }
            public string DocumentNumber { get; set; }
            public string DocumentDescription { get; set; }
            public string DocumentLink { get; set; }
            public string CompanyName { get; set; }
        }
    }
}
