// Written for the build: the rows that Pag_MilestoneManagement (src/WEB/Forms/Milestone/Pag_MilestoneManagement.aspx.cs) builds
// for its grids grdQueryConfigProgram (programmed milestones) and grdQueryApproval (milestone approvals); no first-commit file
// holds them. Each is the text the grid shows, set by the page from the milestone (ids, GUID and already formatted texts).
// me<,> is the item of its supplier and company combos: the entity id (DataValueField idEntidad/IdEntidad) and the text
// "name ( number )" (DataTextField FullDescription).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneManagement
    {
        /// <summary>An item of the entity combos: its id and its description.</summary>
        public class me<TId, TDescription>
        {
            public me(TId idEntidad, TDescription fullDescription)
            {
                IdEntidad = idEntidad;
                FullDescription = fullDescription;
            }

            public TId IdEntidad { get; set; }
            public TDescription FullDescription { get; set; }
        }

        /// <summary>A programmed milestone as grdQueryConfigProgram shows it.</summary>
        public class MilestoneProgrammedTemp
        {
            public int IDMilestoneProgrammed { get; set; }
            public string ConfigSource { get; set; }
            public string ConfigTarget { get; set; }
            public string Document { get; set; }
            public string Type { get; set; }
            public string ProgrammedDate { get; set; }
            public string Active { get; set; }
        }

        /// <summary>A milestone approval (confirmation) as grdQueryApproval shows it.</summary>
        public class MilestonesApprovalsTemp
        {
            public int IDApproval { get; set; }
            public string GUID { get; set; }
            public string Configuration { get; set; }
            public string Document { get; set; }
            public string Status { get; set; }
            public string Reason { get; set; }
            public string CreatedDate { get; set; }
            public string LastReminder { get; set; }
            public string NextReminder { get; set; }
            public string Active { get; set; }
        }
    }
}
