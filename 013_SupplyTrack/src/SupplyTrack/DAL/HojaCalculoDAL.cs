/*
 * Reads and writes HojaCalculo rows through iBatisNet. The constructor points the inherited
 * generic select, object-select and update statement names at HojaCalculo statements, while the
 * named methods call their own statements directly. Each method fills the inherited mapper from
 * the shared Mapper.Instance() if it is still null before use. The Exist methods return the
 * integer the statement yields rather than a bool, so callers must interpret its value themselves.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class HojaCalculoDAL : GenericDAL<HojaCalculo, int, HojaCalculo>
    {
        public HojaCalculoDAL()
        {
            selectString = "SelectHojaCalculo";
            selectObjectString = "SelectObjectHojaCalculo";
            updateString = "UpdateObjectHojaCalculo";
        }

        public int InsertHojaCalculo(HojaCalculo param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The cast to int needs the insert statement to return a generated key; without one
            // the boxed result is null and cannot be unboxed.
            return (int)mapper.Insert("InsertHojaCalculo", param);

        }

        public int ExistHojaCalculo(HojaCalculo param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (int)mapper.QueryForObject<int>("ExistHojaCalculo", param);

        }

        public int ExistPlantillaHojaCalculo(HojaCalculo param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (int)mapper.QueryForObject<int>("ExistPlantillaHojaCalculo", param);

        }

        public void UpdateHojaCalculo(HojaCalculo param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateHojaCalculo", param);
        }

        public HojaCalculo SelectHojaCalculo(HojaCalculo param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<HojaCalculo>("SelectHojaCalculo", param);
        }

        public HojaCalculo SelectHojaCalculoById(int param)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<HojaCalculo>("SelectHojaCalculoById", param);
        }
    }
}
