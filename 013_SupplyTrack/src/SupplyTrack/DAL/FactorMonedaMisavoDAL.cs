/*
 * Looks up currency factor records through iBATIS statements, either one record by a series id
 * string or all records as a list. The mapper is fetched lazily on first use.
 */
using IBatisNet.DataMapper;
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class FactorMonedaMisavoDAL : GenericDAL<FactorMonedaMisavo, int, FactorMonedaMisavo>
    {
        public FactorMonedaMisavoDAL()
        {
        }

        public FactorMonedaMisavo SelectFactorMonedaMisavoByIdSerieDolares(string IdSerie)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<FactorMonedaMisavo>("SelectFactorMonedaMisavoByIdSerieDolares", IdSerie);
        }

        public IList<FactorMonedaMisavo> SelectAllFactorMonedaMisavo()
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement receives a fixed empty-string parameter, so the list does not depend
            // on any caller input.
            return mapper.QueryForList<FactorMonedaMisavo>("SelectAllFactorMonedaMisavo", "");
        }
    }
}
