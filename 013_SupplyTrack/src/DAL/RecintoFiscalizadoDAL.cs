/*
 * Configures GenericDAL for RecintoFiscalizado by naming only its list and single-object select
 * statements; it adds nothing else.
 */
namespace SupplyTrack.DAL
{
    using System.Data.SqlClient;
    using IBatisNet.DataMapper;
    using SupplyTrack.Objects;

    public class RecintoFiscalizadoDAL : GenericDAL<RecintoFiscalizado, int, RecintoFiscalizado>
    {
        public RecintoFiscalizadoDAL()
        {
            selectString = "SelectRecintoFiscalizado";
            selectObjectString = "SelectObjectRecintoFiscalizado";
        }
    }
}
