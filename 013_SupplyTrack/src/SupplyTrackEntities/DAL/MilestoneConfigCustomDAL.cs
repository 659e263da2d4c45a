/*
 * Data access for custom milestone configurations. After the base constructor runs, it names the
 * statements for list select, single select, insert, update, physical delete and logical delete,
 * with MilestoneConfigCustomFinder as the base's third type argument.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class MilestoneConfigCustomDAL : GenericDAL<MilestoneConfigCustom, int, MilestoneConfigCustomFinder>
    {

        public MilestoneConfigCustomDAL()
            : base()
        {
            selectString = "SelectMilestoneConfigCustom";
            selectObjectString = "SelectObjectMilestoneConfigCustom";
            insertString = "InsertObjectMilestoneConfigCustom";
            updateString = "UpdateMilestoneConfigCustom";
            physicalDeleteObjectString = "DeleteObjectMilestoneConfigCustom";
            logicalDeleteString = "LogicalDeleteObjectMilestoneConfigCustom";
        }

    }
}
