/*
 * Reads and updates PartsInfo records over iBATIS.NET. The constructor binds the inherited list,
 * single-object and update statement ids. The two extra list queries each take a bare int, which
 * goes straight to the statement as its only parameter.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class PartsInfoDAL : GenericDAL<PartsInfo, int, PartsInfoFinder>
    {
        public PartsInfoDAL()
            : base()
        {
            this.selectString = "selectPartsInfo";
            this.selectObjectString = "selectObjectPartsInfo";
            this.updateString = "updatePartsInfo";
        }

        public IList<PartsInfo> GetAvailablePartsInfo(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartsInfo>("GetAvailablePartsInfo", param);
        }


        public IList<PartsInfo> GetNoCodedPartsInfo(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartsInfo>("GetNoCodedPartsInfo", param);
        }

    }
}
