/*
 * Inserts a DestinatarioCFDI_OBJ through the shared iBATIS mapper, taken on first use, and returns
 * the insert result cast to int.
 */
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class DestinatarioCFDI_DAL
    {
        protected IBatisNet.DataMapper.ISqlMapper mapper = null;

        public int InsertDestinatarioCFDI_OBJ(DestinatarioCFDI_OBJ dOBJ)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return (int)mapper.Insert("InsertDestinatarioCFDI_OBJ", dOBJ);
        }
    }
}
