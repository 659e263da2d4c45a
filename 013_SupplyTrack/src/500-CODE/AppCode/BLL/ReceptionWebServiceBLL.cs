/*
 * Business-logic class for ReceptionWebService records, keyed by int and searched with
 * ReceptionFinder; it adds nothing to GenericBLL except a constructor that hands the caller's
 * LoginInfo to the base.
 */
using System.Web;
using System.Resources;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Reportes;
using SupplyTrack.Tools;
using SupplyTrack.ElectronicDocs.Facturacion;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for ReceptionWebService.
    /// </summary>
    public class ReceptionWebServiceBLL : GenericBLL<ReceptionWebService, ReceptionWebServiceDAL, int, ReceptionFinder>
    {
        public ReceptionWebServiceBLL(LoginInfo info) : base(info) {}
    }
}
