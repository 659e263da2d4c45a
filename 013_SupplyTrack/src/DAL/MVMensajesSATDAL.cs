/*
 * Reads, inserts and deletes MVMensajesSAT rows through named IBatisNet statements, by the row id
 * or through the ...ByIdNManifestacionValor statements. Updates go through the inherited
 * GenericDAL with the statement name set in the constructor. Each method binds the mapper to the
 * default IBatisNet instance on first use.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    public class MVMensajesSATDAL : GenericDAL<MVMensajesSAT, int, MVMensajesSAT>
    {
        public MVMensajesSATDAL()
        {
            updateString = "UpdateMVMensajesSAT";
        }

        public MVMensajesSAT SelectMVMensajesSATById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVMensajesSAT>("SelectMVMensajesSATByID", param);
        }

        public MVMensajesSAT SelectMVMensajesSATByIdNManifestacionValor(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<MVMensajesSAT>("SelectMVMensajesSATByIdNManifestacionValor", param);
        }

        public void DeleteMVMensajesSATById(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteMVMensajesSATById", param);
        }

        public void DeleteMVMensajesSATByIdNManifestacionValor(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteMVMensajesSATByIdNManifestacionValor", param);
        }

        public int InsertMVMensajesSAT(MVMensajesSAT obj)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The value Insert returns is converted to an int through its string form, so a null
            // result throws NullReferenceException and non-numeric text throws FormatException.
            object o = mapper.Insert("InsertMVMensajesSAT", obj);
            return System.Convert.ToInt32(o.ToString());
        }
    }
}
