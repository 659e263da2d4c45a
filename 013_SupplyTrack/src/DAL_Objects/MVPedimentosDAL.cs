/*
 * Runs named iBATIS mapped statements for MVPedimentos records: insert, list by information id,
 * fetch one by id, and delete by id. Every method first fills the inherited mapper field from
 * Mapper.Instance() when it is null, then calls the statement by its string id.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SessionStore;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class MVPedimentosDAL : GenericDAL<MVPedimentos, int, MVPedimentos>
    {
        public MVPedimentosDAL()
            : base()
        {

        }

        /// <summary>
        /// Inserta un elemento
        /// </summary>
        public void InsertMVPedimentos(MVPedimentos obj)
        {
            // The inherited mapper may still be null here, so it is set before use; the other
            // methods repeat this check.
            if (mapper == null)
                mapper = Mapper.Instance();
            // Any value Insert returns is discarded, unlike a DAL that returns the new id.
            mapper.Insert("InsertMVPedimentos", obj);
        }

        /// <summary>
        /// Selecciona todos los datos el objeto MVPedimentos relacionados con su informacion
        /// </summary>
        public IList<MVPedimentos> SelectMVPedimentosByIdMVInformacionCove(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<MVPedimentos>("SelectMVPedimentosByIdMVInformacionCove", param);
        }

        public MVPedimentos SelectMVPedimentosByIdMVPedimentos(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<MVPedimentos>("SelectMVPedimentosByIdMVPedimentos", param);
        }

        public void DeleteMVPedimentosById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteMVPedimentosById", param);
        }
    }
}
