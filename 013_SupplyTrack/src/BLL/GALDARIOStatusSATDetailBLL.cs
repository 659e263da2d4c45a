/*
 * Ties GALDARIOStatusSATDetail to its DAL through GenericBLL with int keys. It adds nothing beyond
 * a constructor that passes the login info to the base.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using Brimelor.Shared.Enums;


    /// <summary>
    /// Business Container for GALDARIO_StatusSAT_Detail
    /// </summary>
    public class GALDARIOStatusSATDetailBLL : GenericBLL<GALDARIOStatusSATDetail, GALDARIOStatusSATDetailDAL, int, GALDARIOStatusSATDetail>
    {

        #region Constructors

        public GALDARIOStatusSATDetailBLL(LoginInfo li) : base(li) { }
        #endregion
    }
}
