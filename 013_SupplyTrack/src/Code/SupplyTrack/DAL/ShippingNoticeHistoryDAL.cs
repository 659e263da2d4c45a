/*
 * Maps shipping notice history records to named data-mapper statements and adds two lookups of its
 * own. The constructor sets the statement names that the inherited generic operations run. Each
 * extra method gets the shared mapper on first use and runs one statement with an integer key.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ShippingNoticeHistoryDAL : GenericDAL<ShippingNoticeHistory, int, ShippingNoticeHistory>
    {
        public ShippingNoticeHistoryDAL()
        {
            selectString = "SelectShippingNoticeHistory";
            selectObjectString = "SelectObjectShippingNoticeHistory";
            insertString = "InsertShippingNoticeHistory";
            updateString = "UpdateShippingNoticeHistory";
            physicalDeleteObjectString = "PhysicalDeleteObjectsShippingNoticeHistory";
            physicalDeleteString = "PhysicalDeleteShippingNoticeHistory";
        }

        public ShippingNoticeHistory getLastLoginModified(int p_IdShippingNoticeDetail)
        {
            // Fills the inherited mapper from the singleton only while it is still null, so later
            // calls reuse it.
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<Objects.ShippingNoticeHistory>("getLastLoginModified", p_IdShippingNoticeDetail);
        }

        public bool isModifiedAtClosing(int IdShippingNotice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("isModifiedAtClosing", IdShippingNotice);
        }
    }
}
