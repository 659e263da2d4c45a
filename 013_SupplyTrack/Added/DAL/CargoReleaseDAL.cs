// Written for the build: data access of CargoRelease (its statements in the CargoRelease SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Data access for cargo releases, with CargoReleaseFinder as the base class's third type
    /// argument. The three WS queries below take that same finder type but return ObjectWS rows
    /// rather than CargoRelease.
    /// </summary>
    public class CargoReleaseDAL : GenericDAL<CargoRelease, int, CargoReleaseFinder>
    {
        public CargoReleaseDAL()
        {
            selectString = "SelectCargoRelease";
            selectObjectString = "SelectObjectCargoRelease";
            insertString = "InsertObjectCargoRelease";
            updateString = "UpdateObjectCargoRelease";
            physicalDeleteString = "PhysicalDeleteCargoRelease";
        }

        /// <summary>
        /// SelectCargoReleaseWS, SelectTrackingNumberWS and SelectPRONumberWS all take the same
        /// finder type, so one filled finder can drive all three lists. What each list contains is
        /// set by its statement.
        /// </summary>
        public IList<ObjectWS> SelectCargoReleaseWS(CargoReleaseFinder finder)
        {
            return Map.QueryForList<ObjectWS>("SelectCargoReleaseWS", finder);
        }

        public IList<ObjectWS> SelectTrackingNumberWS(CargoReleaseFinder finder)
        {
            return Map.QueryForList<ObjectWS>("SelectTrackingNumberWS", finder);
        }

        public IList<ObjectWS> SelectPRONumberWS(CargoReleaseFinder finder)
        {
            return Map.QueryForList<ObjectWS>("SelectPRONumberWS", finder);
        }

        public IList<CargoRelease> SelectAllCargoReleases(CargoRelease obj)
        {
            return Map.QueryForList<CargoRelease>("SelectAllCargoReleases", obj);
        }

        public IList<PackingListDetail> selectPackingListDetailsForCargoRelease(int idCargoRelease)
        {
            return Map.QueryForList<PackingListDetail>("selectPackingListDetailsForCargoRelease", idCargoRelease);
        }

        public bool IsPurchaseCargoRelease(int idCargoRelease)
        {
            return Map.QueryForObject<bool>("IsPurchaseCargoRelease", idCargoRelease);
        }

        /// <summary>
        /// Runs through Map.Insert but discards its return value. Unlike the int-returning inserts
        /// elsewhere, it does not need the statement to produce a generated key.
        /// </summary>
        public void LinkInvoicesToCargoRelease(CargoRelease obj)
        {
            Map.Insert("LinkInvoicesToCargoRelease", obj);
        }

        public CargoRelease CargoReleaseByIdDetallePedimento(int idDetallePedimento)
        {
            return Map.QueryForObject<CargoRelease>("CargoReleaseByIdDetallePedimento", idDetallePedimento);
        }

        /// <summary>
        /// The method name ends in DAL and the statement id does not. The id string, not the method
        /// name, must match the SqlMap.
        /// </summary>
        public bool IsAuthorizeAutomaticallyCargoReleaseDAL(int idCompany)
        {
            return Map.QueryForObject<bool>("IsAuthorizeAutomaticallyCargoRelease", idCompany);
        }

        public CargoRelease SelectCargoReleaseByIdInvoice(int idFactura)
        {
            return Map.QueryForObject<CargoRelease>("SelectCargoReleaseByIdInvoice", idFactura);
        }
    }
}
