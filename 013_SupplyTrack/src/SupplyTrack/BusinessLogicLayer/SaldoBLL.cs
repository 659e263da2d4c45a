/*
 * Business-logic class for Saldo records that only binds GenericBLL to SaldoDAL and SaldoFinder
 * and passes the login info to the base constructor.
 */
using SupplyTrack.Objects;
using XmlV2Class;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for SaldoBLL
    /// </summary>
    public class SaldoBLL : GenericBLL<Saldo, SaldoDAL, int, SaldoFinder>
    {
        public SaldoBLL(LoginInfo info)
            : base(info)
        {
        }

    }
}
