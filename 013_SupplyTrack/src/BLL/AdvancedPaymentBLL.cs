/*
 * Binds AdvancedPayment to its DAL through the generic business layer and adds no logic.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class AdvancedPaymentBLL : GenericBLL<AdvancedPayment, AdvancedPaymentDAL, int, AdvancedPayment>
    {
        public AdvancedPaymentBLL(LoginInfo li) : base(li) { }
    }
}
