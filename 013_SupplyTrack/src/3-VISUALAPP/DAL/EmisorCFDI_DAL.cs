/*
 * Inserts an issuer record through the shared iBATIS.NET mapper, which is fetched on first use,
 * and returns the insert result cast to int.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class EmisorCFDI_DAL
    {
        protected ISqlMapper mapper = null;
        public int InsertEmisorCFDI_OBJ(EmisorCFDI_OBJ eOBJ)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertEmisorCFDI_OBJ", eOBJ);
        }
    }
}
