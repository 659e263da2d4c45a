/*
 * Declares a partial business-logic class that specializes GenericBLL with SAAIO_PEDIME,
 * EspejoCASADAL and int.
 */
using SupplyTrack.Objects;
using SupplyTrack.Objects.EspejoCASA;
using SupplyTrack.DAL;
namespace SupplyTrack.BLL
{
    public partial class EspejoCASABLL : GenericBLL<SAAIO_PEDIME, EspejoCASADAL, int, SAAIO_PEDIME>
    {
        /// <summary>
        /// Hands the login info unchanged to the GenericBLL constructor.
        /// </summary>
        public EspejoCASABLL(LoginInfo li) : base(li) { }
    }
}
