/*
 * Internal data access for contributions per pedimento key, built on the iBATIS.NET mapper. Each
 * method sets the inherited mapper field from Mapper.Instance() the first time it finds it null,
 * then runs one named mapped statement. Because of that check, the methods can be called in any
 * order. Each statement id must match a statement defined in the mapper configuration.
 */
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    class ContribucionesXClavePedimentoDAL : GenericDAL<Objects.ContribucionesXClavePedimento , int, Objects.ContribucionesXClavePedimento>
    {
        /// <summary>
        /// Deletes rows by the key and company values carried in the passed object.
        /// </summary>
        public void DeleteByIdClavePedimentoAndIdCompany(Objects.ContribucionesXClavePedimento objContribucionesXClavePedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteByIdClavePedimentoAndIdCompany", objContribucionesXClavePedimento);
        }

        public IList<Objects.ContribucionesXClavePedimento> GetContribucionsByIdClaveAndIdCompany(Objects.ContribucionesXClavePedimento objContribucionesXClavePedimento)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.ContribucionesXClavePedimento>("GetContribucionsByIdClaveAndIdCompany", objContribucionesXClavePedimento);
        }

        public IList<Objects.ObjectWS> GetHeaderContributions()
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The statement takes an empty ObjectWS as its parameter object, so it receives no
            // filter values.
            return mapper.QueryForList<Objects.ObjectWS>("GetHeaderContributions", new Objects.ObjectWS());
        }

        public IList<Objects.ObjectWS> GetClavesPedimento()
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Objects.ObjectWS>("GetClavesPedimento", new Objects.ObjectWS());
        }

        public void InsertarContribucionPorClave(Objects.ContribucionesXClavePedimento objContribucionesXClavePedimento) {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Inserts the single contribution described by the passed object.
            mapper.Insert("InsertarContribucionPorClave", objContribucionesXClavePedimento);
        }
    }
}
