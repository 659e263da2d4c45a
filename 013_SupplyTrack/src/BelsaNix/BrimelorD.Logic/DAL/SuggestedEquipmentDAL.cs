/*
 * Maps SuggestedEquipment to iBATIS.NET statements. The constructor sets the inherited
 * statement-name fields for select, single-object select, insert and update, and deletion has its
 * own method.
 */
using System.Web;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

/// <summary>
/// Summary description for SuggestedEquipmentDAL
/// </summary>

namespace SupplyTrack.DAL
{
    public class SuggestedEquipmentDAL : GenericDAL<SuggestedEquipment, int, SuggestedEquipment>
    {
        public SuggestedEquipmentDAL()
        {
            selectString = "SelectSuggestedEquipment";
            selectObjectString = "SelectObjectSuggestedEquipment";
            insertString = "InsertSuggestedEquipment";
            updateString = "UpdateSuggestedEquipment";
        }

        /// <summary>
        /// Deletion names its statement directly, because the constructor sets no delete statement
        /// name.
        /// </summary>
        public void DeleteSuggestedEquipment(SuggestedEquipment param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteSuggestedEquipment", param);
        }
    }
}
