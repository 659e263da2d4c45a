using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.ExceptionHandler;
using System.Data;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for Settings
    /// </summary>
    public class SettingsBLL : GenericBLL<Objects.Settings, DAL.SettingsDAL, int, Objects.Settings>
    {

        public SettingsBLL(LoginInfo info)
            : base(info)
        {

        }

        /// <summary>
        /// Metodo que obtiene el valor de la configuración de operación para modificar inventarios
        /// </summary>
        /// <param name="idCompany">Id de la compañía asociada</param>
        /// <returns>Valor del flag de configuración</returns>
        public static bool AllowAlterInventory(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings param = new Objects.Settings();
            param.IdCompany = idCompany;
            return dao.SelectInventoryModificationFlag(param);
        }

        /// <summary>
        /// Metodo que obtiene el valor de la configuración de operación para modificar inventarios
        /// </summary>
        /// <param name="idCompany">Id de la compañía asociada</param>
        /// <returns>Valor del flag de configuración</returns>
        public static bool AllowAlterInventoryWS(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings param = new Objects.Settings();
            param.IdCompany = idCompany;
            return dao.SelectInventoryModificationFlagWS(param);
        }

        /// <summary>
        /// Metodo que obtiene el valor
        /// </summary>
        /// <param name="idCompany">Id de la compañía asociada</param>
        /// <returns>Valor de IdCurrency</returns>
        public int SelectIdCurrency(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings param = new Objects.Settings();
            try
            {
                param.IdCompany = idCompany;
                return dao.SelectIdCurrency(param);
            }
            catch (Exceptions.SupplyTrackException sdEx)
            {
                throw sdEx;
            }
            catch (Exception Ex)
            {
                Exceptions.SupplyTrackUnhandledException adEx = new Exceptions.SupplyTrackUnhandledException(Ex, base.Connection, base.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                throw adEx;
            }
        }

        /// <summary>
        /// Metodo que obtiene el valor
        /// </summary>
        /// <param name="idCompany">Id de la compañía asociada</param>
        /// <returns>Valor de LimitEventCancellationTime</returns>
        public int SelectEventCancellationTime(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();

            try
            {
                return dao.SelectEventCancellationTime(idCompany);
            }
            catch (Exceptions.SupplyTrackException sdEx)
            {
                throw sdEx;
            }
            catch (Exception Ex)
            {
                Exceptions.SupplyTrackUnhandledException adEx = new Exceptions.SupplyTrackUnhandledException(Ex, base.Connection, base.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                throw adEx;
            }
        }

        /// <summary>
        /// Método para obtener el booleano de DefaultStorehouse.
        /// </summary>
        /// <param name="idCompany">Id de la compañía asociada.</param>
        /// <returns>Valor de MarcarTodoDefault.</returns>
        public bool SelectDefaultStorehouse(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings param = new Objects.Settings();
            param.IdCompany = idCompany;
            return dao.SelectDefaultStorehouse(param);
        }

        /// <summary>
        /// Obtiene el IdCarrierCompany de la compañía
        /// (ruta por default por compañía en el registro de viajes).
        /// </summary>
        /// <param name="IdCompany">Compañia</param>
        public System.Nullable<int> SelectDefaultCarrierCompany(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            SupplyTrack.Objects.Settings param = new SupplyTrack.Objects.Settings();
            param.IdCompany = IdCompany;
            try
            {
                return dao.SelectDefaultCarrierCompany(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza el IdCarrierCompany de la compañía
        /// (ruta por default por compañía en el registro de viajes).
        /// </summary>
        /// <param name="param">Configuracion de la compañia</param>
        public void UpdateDefaultCarrierCompany(SupplyTrack.Objects.Settings param)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.UpdateDefaultCarrierCompany(param);
        }

        /// <summary>
        /// Actualiza el Default Buyer By Company.
        /// </summary>
        /// <param name="param">Configuracion de la compañia</param>
        public void UpdateDefaultBuyerByCompany(SupplyTrack.Objects.Settings param)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.UpdateDefaultBuyerByCompany(param);
        }

        /// <summary>
        /// Busca el campo LegalRepresentative en las Configuraciones principales de las compañias.
        /// </summary>
        /// <param name="IdCompany">ID de la Compañia</param>
        public string SelectLegalRepresentative(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            SupplyTrack.Objects.Settings param = new SupplyTrack.Objects.Settings();
            param.IdCompany = IdCompany;
            try
            {
                return dao.SelectLegalRepresentative(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Metodo para obtener el el bool que muestra el checkbox'PO Ship-to Company en la Definicion de Permisos de la compañia.
        /// </summary>
        /// <param name="IdCompany">Id de la compañía asociada.</param>
        /// <returns>Valor de POShipToCompany</returns>
        public bool GetPOShipToCompany(int IdCompany)
        {
            IList<SupplyTrack.Objects.Settings> lstSe = new List<Objects.Settings>();
            SupplyTrack.Objects.Settings param = new Objects.Settings();
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;           
            param.IdCompany = IdCompany;
            lstSe = dao.Select(param);
            if (lstSe.Count > 0)
                param = lstSe[0];
            return param.POShipToCompany;
        }
        /// <summary>
        /// Metodo para obtener el id de la DefaultCarrierCompany y POShipToCompany 
        /// en la Definicion de Permisos de la compañia.
        /// </summary>
        /// <param name="IdCompany">Id de la compañía asociada.</param>
        /// <returns>Valor de la compañia SupplyTrack.Objects.Settings</returns>
        public SupplyTrack.Objects.Settings SelectCompany(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();   
            return dao.SelectCompany(IdCompany);
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos de USA Shipment.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateUSAShipmentValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateUSAShipmentValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza los valores del link de invoices, puente termopack y c20 
        /// en la parte de Main X 30. En el catalogo Configurations INFO.
        /// </summary>
        /// <param name="objSettings">Configuracion.</param>
        public void UpdateMainx30values(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateMainx30values(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza los valores del link de remesa, para que se puedan ejecutar 
        /// los procesos de Puente, DML y Termopack
        /// </summary>
        /// <param name="objSettings">Configuracion.</param>
        public void UpdateInvoiceValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateInvoiceValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza los valores del link de remesa y de Documentos para Northbound 
        /// </summary>
        /// <param name="objSettings">Configuracion.</param>
        public void UpdateNorthboundValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateNorthboundValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza los valores del link de remesa y de Documentos para Southbound 
        /// </summary>
        /// <param name="objSettings">Configuracion.</param>
        public void UpdateSouthboundValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateSouthboundValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        ///  Actualiza los valores de la validación de ProgramManager para los modelos de impresion
        /// </summary>
        /// <param name="objSettings">Configuracion.</param>
        public void UpdateValidateProgramManagerModel(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateValidateProgramManagerModel(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos de AES.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateAESValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateAESValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos de COVE.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateCOVEValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateCOVEValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos del Warehouse.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateWarehouseValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateWarehouseValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos del formulario de Import/Export.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateImportExportformValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateImportExportformValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos de Notifications.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateNotificationsValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateNotificationsValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos del catalogo de materiales.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateMaterialCatalogValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateMaterialCatalogValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos de CO.
        /// </summary>
        /// <param name="p_objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateCertificateOriginValues(Objects.Settings p_objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateCertificateOriginValues(p_objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// para distribuir SupplyTrack Configurations V3Evolution.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateUsersValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateUsersValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que retorna el valor del flag configurado en Settings para bloquear 
        /// las UM Factura-Pedimento.
        /// </summary>
        /// <param name="p_IdCompany">Objeto que incluye el ID de la compañia.</param>
        /// <returns></returns>
        public bool BlockDDLUMTOnLinkInvoicePedimento(int p_IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();            
            SupplyTrack.Objects.Settings param = new Settings { IdCompany = p_IdCompany };

            System.Collections.Generic.IList<SupplyTrack.Objects.Settings> lstSettings = dao.Select(param);
            if (lstSettings.Count > 0)
            {
                return lstSettings[0].BlockDDLUMTOnLinkInvoicePedimento;
            }
            else
                return false;
        }

        /// <summary>
        /// Metodo que retorna el valor del flag configurado en Settings para
        /// realizar ajustes de con las UM de la Agencia Aduanal.        
        /// </summary>
        /// <param name="p_IdCompany">Objeto que incluye el ID de la compañia.</param>
        /// <returns></returns>
        public bool GetEnableCustomBrokerUMConvertion(int p_IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings param = new Settings { IdCompany = p_IdCompany };

            System.Collections.Generic.IList<SupplyTrack.Objects.Settings> lstSettings = dao.Select(param);
            if (lstSettings.Count > 0)
            {
                return lstSettings[0].EnableCustomBrokerUMConvertion;
            }
            else
                return false;
        }

        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos de Consumption.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateConsumptions(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateConsumptions(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que retorna el valor del flag configurado en Settings para permitir 
        /// la captura de COVE por Detalle de factura
        /// </summary>
        /// <returns></returns>
        public bool GetEnableCOVEByDetail()
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings param = new Settings { IdCompany = li.IdCompany };

            System.Collections.Generic.IList<SupplyTrack.Objects.Settings> lstSettings = dao.Select(param);
            if (lstSettings.Count > 0)
            {
                return lstSettings[0].EnableCOVEByDetail;
            }
            else
                return false;
        }

        public bool GetAllowAddNotAuthorizedInvoices()
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings param = new Settings { IdCompany = li.IdCompany };

            System.Collections.Generic.IList<SupplyTrack.Objects.Settings> lstSettings = dao.Select(param);
            if (lstSettings.Count > 0)
            {
                return lstSettings[0].AllowAddNotAuthorizedInvoices;
            }
            else
                return false;
        }
        /// <summary>
        /// Metodo para actualizar los campos referentes a la configuración
        /// de datos de Nóminas Venta MTX.
        /// </summary>
        /// <param name="objSettings">Objeto que incluye la configuración de la compañia.</param>
        public void UpdateMovementNoticeConfig(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateMovementNoticeConfig(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        
        /// <summary>
        /// Método que actualiza el campo que habilita o no la generalizacion de remesas manual
        /// </summary>
        /// <param name="objSettings">Configuraciones.</param>
        public void UpdateEnumerateRemesasAutomatically(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateEnumerateRemesasAutomatically(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        
        /// <summary>
        /// Metodo que permite actualizar Los campos relacionados con la configuración y operación
        /// del modulo Virtual Monitor de Contingencia.
        /// </summary>
        /// <param name="objSettings">Objeto de la clase Settings.</param>
        public void UpdateVMContingencia(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateVMContingencia(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }


        /// <summary>
        /// Obtiene el valor habilitado o no para generar remesas manualmente 
        /// </summary>
        /// <param name="IdCompany"></param>
        public bool SelectEnumerateRemesasAutomatically(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectEnumerateRemesasAutomatically(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        public string SelectMaterialTypePN(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectMaterialTypePN(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que actualiza los campos de EDOC
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateAttachmentFileInvoice(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateAttachmentFileInvoice(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que obtiene la configuracion de factura de edocumenta.MX
        /// </summary>
        /// <param name="objSettings"></param>
        public string SelectAttachmentFileInvoice(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                return dao.SelectAttachmentFileInvoice(objSettings);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para obtener la configuracion de formatos de impresion para la capturar de invoices. 
        /// </summary>
        /// <param name="IdCompany"></param>
        public SupplyTrack.Objects.Settings SelectInvoiceTemplates(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectInvoiceTemplates(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodor para obtener la configuracion por defecto de una factura
        /// </summary>
        /// <param name="IdCompany"></param>
        public SupplyTrack.Objects.Settings SelectConfiguracionDefaultInvoice(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectConfiguracionDefaultInvoice(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene el archivo que se enviara cuando se envie 
        /// la aplicación de anticipo de anticipos
        /// </summary>
        /// <param name="objSettings"></param>
        /// <returns></returns>
        public string SelectAANotPaymentFile(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                return dao.SelectAANotPaymentFile(objSettings);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }


        /// <summary>
        /// Metodor para obtener la configuracion del XML para los envios a la nueva versión del COVE
        /// </summary>
        /// <param name="IdCompany"></param>
        public SupplyTrack.Objects.Settings SelectConfigCOVEXML(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectConfigCOVEXML(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para querys de xml de DODA
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectConfigDODAXML(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectConfigDODAXML(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        public SupplyTrack.Objects.Settings SelectConfigDigitalizationXML(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectConfigDigitalizationXML(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para querys de xml acuse
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectConfigAcuseCOVE(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectConfigAcuseCOVE(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        public bool IsAutomaticAcuseDigitalizacion()
        {
            SettingsDAL dao = new SettingsDAL();

            return dao.IsAutomaticAcuseDigitalizacion(li.IdCompany);
        }

        /// <summary>
        /// Metodo para querys de xml de COVE
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectConfigCOVEInfo(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectConfigCOVEInfo(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza las configuraciones para Aceptar descargas Online
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateSettingsCompanyEnableDischargeOnline(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateSettingsCompanyEnableDischargeOnline(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        public void UpdateTipoFechaIntervalo(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }

            dao.UpdateTipoFechaIntervalo(objSettings);
        }

        public SupplyTrack.Objects.Settings SelectTipoFechaIntervalo(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            return dao.SelectTipoFechaIntervalo(objSettings);
        }

        public void UpdateTipoFechaIntervaloEliminar(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }

            dao.UpdateTipoFechaIntervaloEliminar(objSettings);
        }
        

        /// <summary>
        /// Obtiene las configuraciones de Mensajes sigloXI,Manehjo de Claves y EDI para el Envio de Mensajes por Claves o Directo
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectSettingsCompanyEnableDischargeOnline(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectSettingsCompanyEnableDischargeOnline(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Obtiene el valor para saber si la compañia tiene habilitado la PCE Files
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public bool SelectIsPECEactiveByIdCompany(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectIsPECEactiveByIdCompany(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene el SCAC prepared de la configuraccion de COMEX
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public int SelectPreparedSCAC(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectPreparedSCAC(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        public int SelectBrimelorAuditTolerance(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectBrimelorAuditTolerance(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carga la informacion ingresada en el screen header del metodo UpdateManualDesacrgue Settings
        /// para almacenarla cuando el usuario la modifique.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateManualDischarges(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateManualDischarges(objSettings);
        }


        /// <summary>
        /// Obtiene El Valor CopiarPaisDeOrigen
        /// </summary>
        /// <param name="idCompany">id de la compañía</param>
        /// <returns></returns>
        public bool SelectChangeOriginCountry(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                return dao.SelectChangeOriginCountry(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene El Valor ChangeValorationMethod
        /// </summary>
        /// <param name="idCompany">id de la compañía</param>
        /// <returns></returns>
        public bool SelectChangeValorationMethod(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                return dao.SelectChangeValorationMethod(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Obtiene el valor de AllowToExplode.
        /// </summary>
        /// <param name="idCompany">Id de la compañía.</param>
        /// <returns>Valor AllowToExplode.</returns>
        public bool SelectAllowToExplode(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                return dao.SelectAllowToExplode(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Actualiza el AllowToExplode de la tabla COMPANIES
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateAllowToExplode(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateAllowToExplode(objSettings);
        }
        /// <summary>
        /// Obtiene el booleano de ShowPaymentRequisition.
        /// </summary>
        /// <param name="idCompany">Id de la compañía asociada.</param>
        /// <returns>Valor de ShowPaymentRequisition.</returns>
        public bool SelectShowPaymentRequisition(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try 
            {
                return dao.SelectShowPaymentRequisition(idCompany);
            }
            catch (Exception ex)
            {              
                throw ex;
            }
        }

        public bool ValidarLigadoFacturasManual(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                return dao.ValidarLigadoFacturasManual(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza los campos relacionados con honar y calculo de honorarios para el
        /// EDI de las facturas.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateInvoicesFees(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();

            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }

            dao.UpdateInvoicesFees(objSettings);
        }


        /// <summary>
        /// Obtiene los campos relacionados con honar y calculo de honorarios para el
        /// EDI de las facturas.
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectInvoicesFees(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectInvoicesFees(IdCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Busca un campo de tipo string en la tabla settings
        /// </summary>
        /// <param name="columna">Columna que se buscara</param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectColumnValueFromSettinsByColumnNameString(string columna)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings objSettings = new Settings();
            SupplyTrack.Objects.Settings rtnObjSetting = new Settings();
            objSettings.IdCompany = (li.IdCompany > 0 ? li.IdCompany : IdCompany);
            objSettings.COLUMNA = columna;
            rtnObjSetting = dao.SelectColumnValueFromSettinsByColumnNameString(objSettings);
            String resultado = rtnObjSetting.StringResult;
            return rtnObjSetting;
        }
        /// <summary>
        /// Busca un campo de tipo entero en la tabla settings
        /// </summary>
        /// <param name="columna">Campo que se desea buscara</param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectColumnValueFromSettinsByColumnNameInt(string columna)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings objSettings = new Settings();
            SupplyTrack.Objects.Settings rtnObjSetting = new Settings();
            objSettings.IdCompany = (li.IdCompany > 0 ? li.IdCompany : IdCompany);
            objSettings.COLUMNA = columna;
            rtnObjSetting = dao.SelectColumnValueFromSettinsByColumnNameInt(objSettings);
            int resultado = rtnObjSetting.IntResult;
            return rtnObjSetting;
        }
        /// <summary>
        /// Busca un campo de tipo Bool en la tabla de settings
        /// </summary>
        /// <param name="columna">Campo que se desea buscar</param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectColumnValueFromSettinsByColumnNameBool(string columna)
        {
            SettingsDAL dao = new SettingsDAL();
            SupplyTrack.Objects.Settings objSettings = new Settings();
            SupplyTrack.Objects.Settings rtnObjSetting = new Settings();
            objSettings.IdCompany = (li.IdCompany > 0 ? li.IdCompany : IdCompany);
            objSettings.COLUMNA = columna;
            rtnObjSetting = dao.SelectColumnValueFromSettinsByColumnNameBool(objSettings);
            bool resultado = rtnObjSetting.BoolResult;
            return rtnObjSetting;
        }

        /// <summary>
        /// Actualiza la seccion de catalogos en la pantalla  de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateCatalogSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateCatalogSection(objSettings);
        }

        /// <summary>
        /// Actualiza la seccion de los Milestone en la pantalla  de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateMilestoneSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if(objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateMilestoneSection(objSettings);
        }

        /// <summary>
        /// Actualiza la seccion de Bill of materiales en la pantalla de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateBillOfMaterialsSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateBillOfMaterialsSection(objSettings);
        }

        /// <summary>
        /// Actualiza la seccion de Ordenes en la pantalla de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateOrdersSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateOrdersSection(objSettings);
        }

        /// <summary>
        /// Actualiza la seccion de Documentos de Transporte en la pantalla de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateTransportDocumentSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateTransportDocumentSection(objSettings);
        }

        /// <summary>
        /// Actualiza la seccion de Entidades en la pantalla de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateEntitiesSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateEntitiesSection(objSettings);
        }

        /// <summary>
        /// Actualiza la seccion de Liberaciones en la pantalla de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateReleasesSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateReleasesSection(objSettings);
        }

        /// <summary>
        /// Actualiza la seccion de ERP Enterprise Resource Planning en la pantalla de configuraciones.
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateEnterpriseResourcePlanningSection(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (objSettings.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateEnterpriseResourcePlanningSection(objSettings);
        }

        /// <summary>
        /// Obtiene la configuracion de AgregarIdentificadorCR de la compañia
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectAgregarIdentificadorCR(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectAgregarIdentificadorCR(IdCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para leer la configuración de la compañia en Record Keeping
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectRecordKeepingSettings(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectRecordKeepingSettings(IdCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar la configuracion de EnviarELLETEC_A in Customs Processing 
        /// </summary>
        /// <param name="param"></param>
        public void UpdateELLETECvalues(SupplyTrack.Objects.Settings param)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (param.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateELLETECvalues(param);
        }

        /// <summary>
        /// Metodo que obtiene los valores de la configuración de IMPEXmx 
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectAppInfoITN(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectAppInfoITN(IdCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo que obtiene los valores de la configuración de Rebos Systems 
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public SupplyTrack.Objects.Settings SelectAppInfoITNRBS(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectAppInfoITNRBS(IdCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para actualizar la configuracion de Rebos Systems in Customs Processing 
        /// </summary>
        /// <param name="param"></param>
        public void UpdateRBSystemsvalues(SupplyTrack.Objects.Settings param)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            if (param.IdCompany < 0)
            {
                throw new Exceptions.SupplyTrackValidationException("");
            }
            dao.UpdateRBSystemsvalues(param);
        }
        /// <summary>
        /// Metodo para ver si las compañia tiene la opcion tildada para copiar los datos del PO en alch form de created by reference
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public bool SelectAgregarComplementosIdentificadorPO(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectAgregarComplementosIdentificadorPO(IdCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Valida si la configuracion con el id de la compañia tiene tildado el UpdateHTScodeSale
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public bool SelectShowDialogtoUpdateHTSCodeSale(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectShowDialogtoUpdateHTSCodeSale(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Valida si la configuracion con el id de la compañia tiene tildado el UpdateHTScodePurchase
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public bool SelectShowDialogtoUpdateHTSCodePurchase(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectShowDialogtoUpdateHTSCodePurchase(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para obtener la legenda del modulo ImportExport
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public string SelectImportExportLegend(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();

            try
            {
                return dao.SelectImportExportLegend(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Metodo para obtener el valor de CalculateAmountDelivery de la compañia
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <returns></returns>
        public bool SelectCalculateAmountDelivery(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                return dao.SelectCalculateAmountDelivery(IdCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza el campo discrepancias que esta en configuraciones
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateDiscrepancia(SupplyTrack.Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();            
            dao.UpdateDiscrepancia(objSettings);
        }

        /// <summary>
        /// Se obtiene el idDocument audit guardado en setting segun el id de la compañia
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public string SelectDiscrepancia(int idCompany)
        {
            SettingsDAL dao = new SettingsDAL();

            try
            {
                return dao.SelectDiscrepancia(idCompany);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza el campo documentaryaudit que esta en configuraciones
        /// </summary>
        /// <param name="param"></param>
        public void UpdateDocumentaryAudit(SupplyTrack.Objects.Settings param)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            dao.UpdateDocumentaryAudit(param);
        }
        
        public string SelectDocumentAudit(int param)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            return dao.SelectDocumentAudit(param);
        }

        public bool ExistsIdDocumentAuditInSettings(Objects.Settings param)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            return dao.ExistsIdDocumentAuditInSettings(param);
        }

        public int SelectLastCargoOrderScan(int param)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            return dao.SelectLastCargoOrderScan(param);
        }

        public int SelectTimeRefreshCOM(int param)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            return dao.SelectTimeRefreshCOM(param);
        }

        /// <summary>
        /// Metodo para las configuraciones de Cargo Order
        /// </summary>
        /// <param name="objSettings"></param>
        public void UpdateCargoOrderValues(SupplyTrack.Objects.Settings objSettings)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;
            try
            {
                base.mapper.BeginTransaction();
                dao.UpdateCargoOrderValues(objSettings);
                base.mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        public void UpdateDefDocsNotPOE(Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            dao.UpdateDefDocsNotPOE(objSettings); 
        }

        public void UpdateDMLInvoiceValues(Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            dao.UpdateDMLInvoiceValues(objSettings); 
        }

        public void UpdateDMLFacturaPedimentoA24(Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            dao.UpdateDMLFacturaPedimentoA24(objSettings);
        }

        public void UpdateDuplicarPedimentosIntoLayout(Objects.Settings objSettings)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            dao.UpdateDuplicarPedimentosIntoLayout(objSettings);
        }

        public bool SelectCopyToInfoLayoutM3(int idCompania)
        {
            SupplyTrack.DAL.SettingsDAL dao = new SupplyTrack.DAL.SettingsDAL();
            return dao.SelectCopyToInfoLayoutM3(idCompania);
        }


        /// <summary>
        /// Metodo para reemplazar los valores del Xml de los MOV.
        /// </summary>
        /// <param name="IdCompany"></param>
        public SupplyTrack.Objects.Settings SelectConfigMOVXML(int IdCompany)
        {
            SettingsDAL dao = new SettingsDAL();
            dao.Map = base.mapper;

            try
            {
                return dao.SelectConfigMOVXML(IdCompany);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
