/*
 * Reads, inserts, updates and deletes MVDatosAcuse rows through named IBatisNet statements.
 * Selects and updates work either by the row id or through the ...ByIdNManifestacionValor
 * statements. Every method binds the inherited mapper to the default IBatisNet instance on first
 * use.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    public class MVDatosAcuseDAL : GenericDAL<MVDatosAcuse, int, MVDatosAcuse>
    {
        public MVDatosAcuseDAL()
        {

        }
        public MVDatosAcuse SelectMVDatosAcuseById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVDatosAcuse>("SelectMVDatosAcuseByID", param);
        }

        public MVDatosAcuse SelectMVDatosAcuseByIdNManifestacionValor(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVDatosAcuse>("SelectMVDatosAcuseByIdNManifestacionValor", param);
        }

        public void UpdateMVDatosAcuse(MVDatosAcuse obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateMVDatosAcuse", obj);
        }

        public void UpdateMVDatosAcuseByIdNManifestacionValor(MVDatosAcuse obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateMVDatosAcuseByIdNManifestacionValor", obj);
        }

        public int InsertMVDatosAcuse(MVDatosAcuse obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The value Insert returns is turned into an int through its string form; a null
            // result throws NullReferenceException, and non-numeric text throws FormatException.
            object o = mapper.Insert("InsertMVDatosAcuse", obj);
            return System.Convert.ToInt32(o.ToString());
        }

        public void DeleteMVDatosAcuseById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteMVDatosAcuseById", param);
        }
    }
}
