/*
 * Data access for ValoracionDistintaDetalle records through named iBATIS statements. Each method
 * runs the statement of its own name with the given id or object.
 */
namespace SupplyTrack.DAL
{
    using System.Collections.Generic;
    using IBatisNet.DataMapper;
    using SupplyTrack.Objects;

    public class ValoracionDistintaDetalleDAL : GenericDAL<ValoracionDistintaDetalle, int, ValoracionDistintaDetalle>
    {
        public ValoracionDistintaDetalleDAL() : base()
        { }

        public IList<ValoracionDistintaDetalle> GetVDDetalleByIdValoracionDistinta(int idValoracionDistinta)
        {
            // The inherited mapper is created lazily from the shared Mapper instance on first use,
            // so every method repeats this check before running its statement.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<ValoracionDistintaDetalle>("GetVDDetalleByIdValoracionDistinta", idValoracionDistinta);
        }

        /// <summary>
        /// Takes an IdPrepedimento, not a valoración id, and returns the detail rows the statement
        /// selects for that form.
        /// </summary>
        public IList<ValoracionDistintaDetalle> GetPartidasWithDIfferentValuationMethod(int idPrepedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<ValoracionDistintaDetalle>("GetPartidasWithDIfferentValuationMethod", idPrepedimento);
        }

        public void InsertValoracionDistintaDetalle(ValoracionDistintaDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("InsertValoracionDistintaDetalle", obj);
        }

        public void UpdateValoracionDistintaDetalle(ValoracionDistintaDetalle obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateValoracionDistintaDetalle", obj);
        }
    }
}
