/*
 * Business-layer type for RecintoFiscalizado records that relies only on the inherited generic
 * operations.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class RecintoFiscalizadoBLL : GenericBLL<RecintoFiscalizado, RecintoFiscalizadoDAL, int, RecintoFiscalizado>
    {

        public RecintoFiscalizadoBLL(LoginInfo info)
            : base(info)
        {

        }
    }
}
