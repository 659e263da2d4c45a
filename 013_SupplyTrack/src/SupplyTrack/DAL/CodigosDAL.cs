/*
 * Holds the data access for Codigos rows. The constructor points the inherited generic select and
 * insert at named statements. The extra methods run lookups by code text or by catalog id, plus an
 * update keyed by catalog. Each method gets the shared mapper lazily before it runs its statement.
 */
using SupplyTrack.Objects;
using Brimelor.DAL;
using InventoryEngine.DAL.Authentication;
using IBatisNet.DataMapper;
using System;

namespace SupplyTrack.DAL
{
    public class CodigosDAL : GenericDAL<Codigos, int, Codigos>
    {
        public CodigosDAL() : base()
        {
            // Only the select and insert names are set here, so the other generic operations keep
            // the values the base class gives them.
            this.selectString = "SeleccionarCodigos";
            this.insertString = "InsertCodigos";
        }

        public void UpdateCodigosByIdCatalogo(Codigos objCodigos)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            mapper.Update("UpdateCodigosByIdCatalogo", objCodigos);
        }

        public int? SelectIdCodigoByCodigo(string Codigo)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return mapper.QueryForObject<Int32>("SelectIdCodigoByCodigo", Codigo);
        }

        public int? SelectIdCatalogoByCodigo(string Codigo)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return mapper.QueryForObject<Int32>("SelectIdCatalogoByCodigo", Codigo);
        }

        public bool SelectContainerTypeInAnexo22(int idCatalogo)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return mapper.QueryForObject<bool>("SelectContainerTypeInAnexo22", idCatalogo);
        }
    }
    
}
