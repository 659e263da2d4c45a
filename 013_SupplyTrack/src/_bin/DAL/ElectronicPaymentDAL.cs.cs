/*
 * Data access for electronic payments that adds one update, running the mapped statement
 * ActualizarPagoPedimentoSAAIM3 with the given payment.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description r&#233;sum&#233;e de ElectronicPaymentDAL.
    /// </summary>
    public class ElectronicPaymentDAL : GenericDAL<ElectronicPayment, int, ElectronicPayment>
    {
        public void ActualizarPagoPedimentoSAAIM3(ElectronicPayment param)
        {
            // The mapper instance is fetched only when the inherited field is still null.
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ActualizarPagoPedimentoSAAIM3",param);
        }
        public ElectronicPaymentDAL()
        {
        }
    }
}
