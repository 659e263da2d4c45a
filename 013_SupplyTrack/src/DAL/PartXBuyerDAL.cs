/*
 * Data access linking parts to buyers. The constructor names the insert, select and update
 * statements. InsertPartXBuyer and UpdatePartXBuyer each reset the matching statement name before
 * running it, so they use those statements even if the field was changed elsewhere on the
 * instance.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PartXBuyerDAL : GenericDAL<PartXBuyer, int, ParteModeloFinder>
    {
        public PartXBuyerDAL()
            : base()
        {
            insertString = "InsertPartXBuyer";
            selectString = "SelectBuyer";
            updateString = "UpdatePartXBuyer";
        }

        public void InsertPartXBuyer(string command,PartXBuyer obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            insertString = "InsertPartXBuyer";
            mapper.Insert(insertString, obj);
        }

        public void UpdatePartXBuyer(string command, PartXBuyer obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            updateString = "UpdatePartXBuyer";
            mapper.Update(updateString, obj);
        }
    }
}
