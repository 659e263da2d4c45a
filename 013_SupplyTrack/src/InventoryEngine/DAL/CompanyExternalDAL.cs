/*
 * Loads an Entidad by GUID through a template command from the GenericServerDAL base, which
 * receives the CompanyExternalBLL passed to the constructor. The GUID is bound as @ObjectGuid, and
 * the mapped result is returned.
 */
using System;
using Brimelor.Shared.ORM.DataAccess;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.InventoryEngine.DAL
{
    internal class CompanyExternalDAL : GenericServerDAL<SupplyTrack.BLL.CompanyExternalBLL>
    {
        public CompanyExternalDAL(CompanyExternalBLL bll)
            : base(bll) { }

        internal Entidad SelectEntidad(Guid guid)
        {
            DataCommand stored = CreateTemplateCommand("SelectEntidad");
            stored.AddParameter("@ObjectGuid", guid);
            Entidad objeto = stored.ExecuteObject<Entidad>();

            return objeto;
        }
    }
}
