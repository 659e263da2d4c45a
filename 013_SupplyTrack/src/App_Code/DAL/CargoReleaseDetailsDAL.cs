using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase que ofrece acceso a los datos de Detalle de Cargo Release.
    /// </summary>
    public class CargoReleaseDetailsDAL : GenericDAL<CargoReleaseDetails, int, CargoReleaseDetailFinder>
    {
        public CargoReleaseDetailsDAL()
        {
            selectString = "SelectCargoReleaseDetails";
            selectObjectString = "SelectObjectCargoReleaseDetails";
            insertString = "InsertObjectCargoReleaseDetails";
            updateString = "UpdateObjectCargoReleaseDetails";
            physicalDeleteString = "PhysicalDeleteCargoReleaseDetails";
            physicalDeleteObjectString = "PhysicalDeleteObjectCargoReleaseDetails";
        }

        /// <summary>
        /// Sobrecarga del mÃ©todo.
        /// Permite seleccionar segÃºn los parÃ¡metros del filtro parametrizable.
        /// </summary>
        /// <param name="param"></param>

        public override IList<CargoReleaseDetails> Select(CargoReleaseDetailFinder param)
        {
            string squery = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            squery = "SelectCargoReleaseDetails";
            if (param.DisaggregateByInvoice)
                squery = "SelectCargoReleaseDetailsByInvoice";

            return mapper.QueryForList<CargoReleaseDetails>(squery, param);
        }

        /// <summary>
        /// Permite seleccionar la lista de BackLog que no se les ha asignado Transportista
        /// </summary>
        /// <param name="param"></param>
        public IList<CargoReleaseDetails> SelectCargoReleaseDetailsForCarrierAssignment(CargoReleaseDetailFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<CargoReleaseDetails>("SelectCargoReleaseDetailsForCarrierAssignment", param);
        }

        /// <summary>
        /// Permite seleccionar el RFC de la company, para llenar el RFC Emisor en la vista To Release con milestone de Sales Orders
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Entidad SelectCompany(CargoReleaseDetailFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Entidad>("SelectCompanyCargoRelease", param);
        }
        public CargoReleaseDetails SelectDefaultCarrier(CargoReleaseDetailFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<CargoReleaseDetails>("SelectDefaultCarrierCargoRelease", param);
        }
        /// <summary>
        /// Selecciona el transportista para cuando el cargoranga viene de una venta.
        /// </summary> 
        public CargoReleaseDetails SelectDefaultSaleCarrierCargoRelease(CargoReleaseDetailFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<CargoReleaseDetails>("SelectDefaultSaleCarrierCargoRelease", param);
        }

        /// <summary>
        /// Obtiene los status que tiene asociado el master de embarque de entrada.
        /// </summary>
        public IList<CargoReleaseDetails> SelectStatus(CargoReleaseDetails param)
        {
            ISqlMapper mapper = null;

            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<CargoReleaseDetails>("SelectStatus", param);
        }
        /// <summary>
        /// Obtiene los status que tiene asociado el master de embarque de entrada.
        /// </summary>
        public IList<CargoReleaseDetails> statusUpdateAutorize(CargoReleaseDetails param)
        {
            ISqlMapper mapper = null;

            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<CargoReleaseDetails>("statusUpdateAutorize", param);
        }
        public void UpdateCarrierCargoReleaseDeail(CargoReleaseDetails objCargoReleaseDetails)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Update("UpdateCarrierCargoReleaseDeail", objCargoReleaseDetails);
        }

        public IList<CargoReleaseDetails> SelectCargoReleaseDetailsForCarrierAssignmentDefinite(CargoReleaseDetailFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<CargoReleaseDetails>("SelectCargoReleaseDetailsForCarrierAssignmentDefinite", param);
        }

        public IList<int> GetIdBLPackageFromDetail(CargoReleaseDetailFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<int>("GetIdBLPackageFromDetail", param);
        }

        public IList<CargoReleaseDetails> getDetailsBySupplier(CargoReleaseDetailFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<CargoReleaseDetails>("getDetailsBySupplier", param);
        }

        /// <summary>
        /// Permite desvincular el detalle (de liberaciÃ³n) de carga de su respectiva factura.
        /// </summary>
        /// <param name="p_CargoReleaseDetails">detalle de liberaciÃ³n</param>
        public void UpdateCargoReleaseUnlinkInvoiceDetail(CargoReleaseDetails p_CargoReleaseDetails)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCargoReleaseUnlinkInvoiceDetail", p_CargoReleaseDetails);
        }

        /// <summary>
        /// Permite obtener el precio unitario de un CargoRelease_Details.
        /// </summary>
        /// <param name="idCargoReleaseDetail">Id del detalle asociado al precio unitario.</param>
        /// <returns>El precio.</returns>
        public decimal GetUnitaryPriceByCargoReleaseDetail(int idCargoReleaseDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal>("GetUnitaryPriceByCargoReleaseDetail", idCargoReleaseDetail);
        }

        /// <summary>
        /// Selecciona La lista para el combo de redimension de los CRD.
        /// </summary> 
        public IList<CargoReleaseDetails> selectCRDbyItem(CargoReleaseDetails param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CargoReleaseDetails>("selectCRDbyItem", param);
        }

        /// <summary>
        /// Permite actualizar un detalle dela release modificado
        /// </summary>
        /// <param name="p_CargoReleaseDetails">detalle de liberaciÃ³n</param>

        public void UpdateCargoReleaseDetailItem(CargoReleaseDetails p_CargoReleaseDetails)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCargoReleaseDetailItem", p_CargoReleaseDetails);
        }
    }
}
