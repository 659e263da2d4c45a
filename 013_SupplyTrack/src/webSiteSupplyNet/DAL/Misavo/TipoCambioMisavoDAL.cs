/*
 * Reads TipoCambioMisavo records through iBATIS.NET mapped statements: one record by its string
 * series id, or all of them. Each method creates the shared mapper on first use before running its
 * query.
 */
using System.Collections.Generic;

using IBatisNet.DataMapper;
using SupplyTrack;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// With no access modifier the class is internal, so it can be used only within its own
    /// assembly.
    /// </summary>
    class TipoCambioMisavoDAL : GenericDAL<TipoCambioMisavo, int, TipoCambioMisavo>
    {

        public TipoCambioMisavoDAL()
		    : base()
        { }


        public TipoCambioMisavo SelectTipoCambioMisavoByIdSerie(string IdSerie)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<TipoCambioMisavo>("SelectTipoCambioMisavoByIdSerie", IdSerie);
        }
   

        public IList<TipoCambioMisavo> SelectAllTipoCambioMisavo()
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<TipoCambioMisavo>("SelectAllTipoCambioMisavo", "");
        }

    }
}
