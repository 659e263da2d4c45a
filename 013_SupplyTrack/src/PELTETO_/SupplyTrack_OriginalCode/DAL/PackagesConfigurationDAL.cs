using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Finders;

namespace SupplyTrack.DAL
{
    public class PackagesConfigurationDAL: GenericDAL<PackagesConfiguration, int, PackagesConfiguration>
    {
        #region Constructor
        public PackagesConfigurationDAL()
        {
            insertString = "InsertPrePacking";
            physicalDeleteObjectString = "DeletePreBLPackage";
        }
        #endregion

        /// <summary>
        /// Inserta un nuevo registro con el packing list para despues guardar el packing
        /// </summary>
        /// <param name="obj">Packing List</param>
        /// <returns></returns>
        public int InsertPrePackingList(PackagesConfiguration obj)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return (int)this.mapper.Insert("InsertPrePackage", obj);
        }

        /// <summary>
        /// Inserta un nuevo detalle de un packing list
        /// </summary>
        /// <param name="obj">Packing List</param>
        public void InsertDetallePrePacking(PackagesConfiguration obj)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Insert("InsertPrePackingDetail", obj);			
        }

        /// <summary>
        /// Actualiza físicamente un detalle del packing list
        /// </summary>
        /// <param name="obj">Detalle del packing list</param>
        public void UpdateDetallePrePacking(PackagesConfiguration obj)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Update("UpdatePrePackingDetail", obj);					
        }

        /// <summary>
        /// Inserta un nuevo Paquete bl
        /// </summary>
        /// <param name="obj">Paquete bl configurado previamente</param>
        /// <returns></returns>
        public int InsertPreBLPackage(PackagesConfiguration obj)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return (int)this.mapper.Insert("InsertPreBLPackage", obj);
        }

        /// <summary>
        /// Regresa la capacidad de uno de los paquetes configurados
        /// </summary>
        /// <param name="param">Parametros del paquete</param>
        /// <returns>Capacidad maxima del paquete</returns>
        public PackagesConfiguration SelectPackageCapacity(PackagesConfiguration param)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectPackageCapacityFromPackageContent";
            return mapper.QueryForObject<PackagesConfiguration>(stringToExecute, param);
        }

        /// <summary>
        /// Regresa la capacidad de uno de los paquetes configurados
        /// </summary>
        /// <param name="IdPackage">Paquete</param>
        /// <returns>Capacidad maxima del paquete</returns>
        public PackagesConfiguration SelectPackageCapacity(int IdPackage)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectPackageCapacity";
            return mapper.QueryForObject<PackagesConfiguration>(stringToExecute, IdPackage);
        }

        /// <summary>
        /// Regresa toda la lista de los detalles de los packing lists que ya fueron guardados
        /// </summary>
        /// <param name="param"></param>
        /// <returns>regresa lista de Detalles de los packings guardados</returns>
        public IList<PackagesConfiguration> SelectPrePackingDetail(PackagesConfiguration param)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectPrePackingDetail";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, param);
        }

        /// <summary>
        /// Regresa todos los packings y sus detalles de acuerdo con una liberación determinada
        /// Es el caso de actualizacion de los paquetes
        /// </summary>
        /// <param name="finder">Parametros para la busqueda</param>
        /// <returns>Regresa lista de recepciones</returns>
        public IList<PackagesConfiguration> SelectAllPrePackingDetailsFromRelase(PackagesConfiguration finder)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectAllPrePackingDetailsFromRelase";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, finder);
        }

        /// <summary>
        /// Regresa todos los packings y sus detalles que no se han liberado
        /// y por tanto, tienen piezas disponibles para asignar paquetes antes de liberar
        /// </summary>
        /// <param name="finder">Parametros para la busqueda</param>
        /// <returns>Regresa lista de recepciones</returns>
        public IList<PackagesConfiguration> SelectAvailablePrePackingDetails(PackagesConfiguration finder)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectAvailablePrePackingDetails";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, finder);
        }

        /// <summary>
        /// Regresa todos los detalles de los invoice que tengan el id de invoice determinado
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> selectInvoiceDetail(PackagesConfiguration finder)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "selectInvoiceDetail";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, finder);
        }

        /// <summary>
        /// Regresa los tipos de paquetes que maneja un cliente, o si viene en 0 el cliente, regresará
        /// los tipos de paquetes default
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> selectTypePackages(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "selectTypePackages";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Regresa informacion sobre los detalles del packing que tiene tambien el idinvoice de 
        /// acuerdo al id de invoice
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> preInvoiceDetails(int idInvoice)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "preInvoiceDetails";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, idInvoice);
        }

        /// <summary>
        /// Regresa los detalles de todos los invoice de un invoice determinado
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> invoiceDetails(int idInvoice)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "invoiceDetails";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, idInvoice);
        }

        /// <summary>
        /// Regresa todos los detalles de los packing lists que ya fueron guardados
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> selectPrePackage(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "selectPrePacking";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Regresa la lista de la configuracion de los packings que ya se asignaron con equipo y se habrá
        /// la pantalla de packing o el bl Maker y se busca un sugerido de equipos
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>Lista de la configuracion de los packings de packing o bl maker</returns>
        public IList<PackagesConfiguration> SelectPrePackingForSuggestedEquipment(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectPrePackingForSuggestedEquipment";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Regresa un listado del prepacking de acuerdo con un invoice específico con todos los prepacking que género el 
        /// invoice, aunque los prepacking no hayan sido usados en este, así como los que aún les falta piezas por factura
        /// </summary>
        /// <param name="obj">Invoice generado</param>
        /// <returns>Regresa los prepackings para las liberaciones que genero un invoice específico</returns>
        public IList<PackagesConfiguration> SelectBLPrePackageInvoiceOrderOpen(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectBLPrePackageInvoiceOrderOpen";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Metodo para traer pre paquetes por tipo de costeo
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> SelectBLPrePackageRelease(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectBLPrePackageRelease";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Trae todos los prepacking de acuerdo con un cliente seleccionado
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> selectAllPrePacking(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "selectAllPrePacking";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Regresa los tipos de paquetes que reciban un id de parte regresa los paquetes de la parte
        /// y los paquetes default
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> selectPartsPackage(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "selectPartsPackage";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Regresa los niveles que existen para los packages
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<PackagesConfiguration> selectLevel(PackagesConfiguration obj)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "selectLevel";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, obj);
        }

        /// <summary>
        /// Regresa el prepackage para la factura relacionada a un invoice
        /// </summary>
        /// <param name="idInvoice"></param>
        /// <returns></returns>
        public PackagesConfiguration SelectPrePackagebyInvoice(int idInvoice)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<PackagesConfiguration>("SelectPrePackagebyInvoice", idInvoice);
        }

        /// <summary>
        /// Regresa la cantidad de unidades (Equipos o Paquetes) que ya han sigo asignados para empacar
        /// </summary>
        /// <param name="idPrePackingDetail">InvoicingDetailPacking de la pieza asignada a empacar</param>
        /// <returns>Cantidad de Paquetes o Equipos ya asignados</returns>
        public decimal SelectCantidadsinEmpaque(int idPrePackingDetail)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<decimal>("SelectQtyWithOutPackage", idPrePackingDetail);
        }

        /// <summary>
        /// Regresa el peso para una parte determinada
        /// </summary>
        /// <param name="idPrePackingDetail">Parte del packing que se quiere saber el peso</param>
        /// <returns>Peso unitario obtenido de las medidas de maquila</returns>
        public decimal SelectWeightbyPart(int idPrePackingDetail)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            try
            {
                return this.mapper.QueryForObject<decimal>("SelectWeightbyPart", idPrePackingDetail);
            }
            catch
            {
                throw new SupplyTrackValidationException("BLL340");
            }
        }

        /// <summary>
        /// Elimina fisicamente los packing lists que correspondan a un determinado id de invoice
        /// </summary>
        /// <param name="param"></param>
        public void DeletePrePackagesByIdInvoice(PackagesConfiguration param)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Delete("DeletePrePackagesByIdInvoice", param);
        }

        /// <summary>
        /// Regresa un listado del prepacking de acuerdo con un invoice específico 
        /// de todos los prepacking que genero el 
        /// invoice, aunque los prepacking no hayan sido usados en este, así como los que aún les falta piezas por factura
        /// </summary>
        /// <param name="finder">Invoice generado</param>
        /// <returns>Regresa los prepackings para las liberaciones que genero un invoice específico</returns>
        public IList<PackagesConfiguration> SelectPrePackingInvoiceOrderOpen(PackagesConfiguration finder)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectPrePackingInvoiceOrderOpen";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, finder);
        }

        /// <summary>
        /// Regresa todos los packings y sus detalles de acuerdo con una liberación determinada
        /// Es el caso de actualizacion de los paquetes
        /// </summary>
        /// <param name="finder">Parametros para la busqueda</param>
        /// <returns>Regresa lista de recepciones</returns>
        public IList<PackagesConfiguration> SelectPrePackingReleaseDetailInvoiced(PackagesConfiguration finder)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectPrePackingReleaseDetailInvoiced";
            return this.mapper.QueryForList<PackagesConfiguration>(stringToExecute, finder);
        }

        /// <summary>
        /// Metodo que trae un objeto tipo PackagesConfiguration, con valores por default, de lo que se este seleccionando para DETALLE,
        /// las cantidades estan alineadas
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public PackagesConfiguration SelectNewPackingDetail(PackagesConfiguration finder)
        {
            string stringToExecute = string.Empty;

            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            stringToExecute = "SelectNewPackingDetail";
            return this.mapper.QueryForObject<PackagesConfiguration>(stringToExecute, finder);
        }

        /// <summary>
        /// Metodo que devuelve el numero de prepacking de un detalle determinado
        /// </summary>
        /// <param name="idPrePackingDetail"></param>
        /// <returns></returns>
        public int SelectNewPacking(int idPrePackingDetail)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return this.mapper.QueryForObject<int>("SelectNewPacking", idPrePackingDetail);
        }

        /// <summary>
        /// Toda la informacion de un prepacking detail
        /// </summary>
        /// <param name="obj">parametros para la busqueda</param>
        public void InsertPrePackingDetailsInvoice(PackagesConfiguration obj)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Insert("InsertPrePackingDetailsInvoice", obj);
        }


        public void InsertPrePackingDetailsInvoiceFull(PackagesConfiguration obj)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            this.mapper.Insert("InsertPrePackingDetailsInvoiceFull", obj);
        }
    }
}
