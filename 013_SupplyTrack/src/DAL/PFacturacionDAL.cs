/*
 * Data access for PFacturacion, which is also its own finder type; only the select statement name
 * is set.
 */
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PFacturacionDAL : GenericDAL<PFacturacion, int, PFacturacion>
    {
        public PFacturacionDAL()
            : base()
        {
            this.selectString = "SelectPFacturacion";
        }
    }
}
