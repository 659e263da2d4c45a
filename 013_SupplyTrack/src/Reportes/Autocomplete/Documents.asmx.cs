using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.Reportes.Autocomplete
{
    /// <summary>
    /// Servicio web de autocompletado de documentos
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.Reportes.Autocomplete.Documents")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Documents : System.Web.Services.WebService
    {
        /// <summary>
        /// Metodo web que devuelve lista de ordenes de compra
        /// </summary>
        /// <param name="value">numero de la orden</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession=true)]
        public List<ObjectWS> GetPurchaseOrderList(string value)
        {
            ObjectWS obj = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            OrdenCompraBLL ocBLL = new OrdenCompraBLL(li);
            List<ObjectWS> listaOrdenWS = ocBLL.SelectOrdenCompraWS(obj.Value).ToList();

            return listaOrdenWS;
        }   

        /// <summary>
        /// Metodo web que devuelve lista de releases de compra
        /// </summary>
        /// <param name="value">numero del release</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPurchaseReleaseList(string value)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            ReleaseDetailBLL rdBLL = new ReleaseDetailBLL(li);
            IEnumerable<ObjectWS> listObjectWS = rdBLL.SelectPurchaseReleasesWS().Where(m => m.Value.Contains(value.ToUpper()));

            return listObjectWS.Take(8).ToList();
        }   

        /// <summary>
        /// Metodo web que devuelve lista de invoices de compra
        /// </summary>
        /// <param name="value">numero de la factura</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPurchaseInvoiceList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            FacturaCompraBLL releaseBLL = new FacturaCompraBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectInvoiceNumberWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }     
 
        /// <summary>
        /// Metodo web que devuelve lista de documentos de transporte
        /// </summary>
        /// <param name="value">numero del documento de transporte</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetTransportDocList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            DocumentoTransporteBLL releaseBLL = new DocumentoTransporteBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectNumberTransportDocWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }
        /// <summary>
        /// Metodo web que devuelve lista de YMS de WB
        /// </summary>
        /// <param name="value">referencia del YMS</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetYMSList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            YMSReceptionBLL releaseBLL = new YMSReceptionBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectNumberYMSWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }      
 
        /// <summary>
        /// Metodo web que devuelve lista de wieighing de WB
        /// </summary>
        /// <param name="value">referencia del wieighing</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetWMSList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            ReceptionBLL releaseBLL = new ReceptionBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectReceptionWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de Release de compra
        /// </summary>
        /// <param name="value">referencia del Release</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetReleaseReferenceList(string value)
        {

            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo li = GetLoginInfo();
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(li);
            IList<ObjectWS> DocList = facturaDetalleBLL.AutocompleteReleaseReference(query.Value);
            return DocList.Take(8).ToList();

        }
        /// <summary>
        /// obtiene la informacion de login del servicio web
        /// </summary>
        /// <returns>informacion de login</returns>
        private LoginInfo GetLoginInfo()
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            return WebServiceClass.GetLoginInfo(userWS, passwordWS);
        }

        /// <summary>
        /// Metodo web que devuelve lista de cotizaciones de compra
        /// </summary>
        /// <param name="value">numero de la cotizacion</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPurchaseQuotationList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            ServiceQuoteBLL releaseBLL = new ServiceQuoteBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectQuoteNumberWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de ordenes de compra
        /// </summary>
        /// <param name="value">numero de la orden</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetLogisticPurchaseOrderList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            OrdenCompraBLL releaseBLL = new OrdenCompraBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectLogisticPurchaseOrderWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de Release Aduana
        /// </summary>
        /// <param name="value">referencia del Release</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetCargoReleaseList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            CargoReleaseBLL releaseBLL = new CargoReleaseBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectCargoReleaseWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de facturas de compra de logistica
        /// </summary>
        /// <param name="value">numero de la factura</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetLogisticBillingList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
            IEnumerable<ObjectWS> listObjectWS = facturaCompraBLL.SelectLogisticBillingWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }


        /// <summary>
        /// Metodo web que devuelve lista de Importation Export
        /// </summary>
        /// <param name="value">numero de Importation Export</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetImportExportList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            PedimentoBLL releaseBLL = new PedimentoBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectPedimentoWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }
        /// <summary>
        /// Metodo web que devuelve lista de Importation Export Filter
        /// </summary>
        /// <param name="value">numero de Importation Export</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetImportExportListFilter(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            Objects.PedimentoFinder pf = new Objects.PedimentoFinder();
            int IdPatente = int.Parse(query.KeysValues["IdPatente"].ToString());
            int IdAduanaDespacho = int.Parse(query.KeysValues["IdAduanaDespacho"].ToString());
            int IdCompany   = int.Parse(query.KeysValues["IdCompany"].ToString());
            pf.IdCompania = IdCompany;
            pf.IdPatente = IdPatente;
            pf.IdAduanaDespacho = IdAduanaDespacho;
           
            pf.NumeroPedimento = query.Value;
            PedimentoBLL releaseBLL = new PedimentoBLL(li);
            IList<ObjectWS> listObjectWS = releaseBLL.SelectPedimentoFiltroWS(pf);
            return listObjectWS.ToList();
        }

           
        /// <summary>
        /// Metodo web que devuelve lista de Destruction Folio
        /// </summary>
        /// <param name="value">numero de Destruction Folio</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetDestructionFolio(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            DestructionBLL releaseBLL = new DestructionBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectDestructionFolio().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }


        /// <summary>
        ///  Metodo web que devuelve lista Certificados de Origen.
        /// </summary>
        /// <param name="value">Debe tener la referencia de la orden y la letra C.O</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetOriginCertificateList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            OriginCertificateBLL releaseBLL = new OriginCertificateBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectOriginCertificateAutocompleteWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de ordenes de venta
        /// </summary>
        /// <param name="value">numero de ordem de venta</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSalesOrderList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            OrdenVentaBLL releaseBLL = new OrdenVentaBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectSalesOrderWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de Release de Venta
        /// </summary>
        /// <param name="value">referencia del Release</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSalesReleaseList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            ReleaseDetailBLL releaseBLL = new ReleaseDetailBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectSalesReleasesWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de facturas de venta
        /// </summary>
        /// <param name="value">numero de factura de venta</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSalesInvoiceList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(li);
            IEnumerable<ObjectWS> listObjectWS = facturaVentaBLL.SelectLogisticBillingWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de Affidavit Origin
        /// </summary>
        /// <param name="value">numero de Affidavit Origin</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetAffidavitOriginList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            AffidavitOriginBLL releaseBLL = new AffidavitOriginBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectAffidavitOriginWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de facturas de compra de logistica con cargos extra
        /// </summary>
        /// <param name="value">numero de la factura</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetLogisticBillingExtraChargesList(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
            IEnumerable<ObjectWS> listObjectWS = facturaCompraBLL.SelectLogisticBillingExtraChargesWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }


        /// <summary>
        /// Metodo web que devuelve lista de items de la orden
        /// </summary>
        /// <param name="numeroSalesOrder">numero de la orden de venta</param>
        /// <param name="idSaleOrder">id de la orden de venta</param>
        /// <param name="item">item a buscar</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSalesOrderDetailList(string numeroSalesOrder, string idSaleOrder, string item)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            OrdenDetalleBLL ocBLL = new OrdenDetalleBLL(li);
            int id;
            if (int.TryParse(idSaleOrder, out id) && id > 0)
            {
                IList<ObjectWS> listaOrdenWS = ocBLL.SelectSalesOrderDetailWS(idSaleOrder, null, item);
                return listaOrdenWS.Take(8).ToList();
            }
            else
            {
                OrdenCompraBLL ocBLLOC = new OrdenCompraBLL(li);
                OrdenCompraFinder ocFinder = new OrdenCompraFinder();
                ocFinder.NumeroOrden = numeroSalesOrder;
                ocFinder.IdCompania = li.IdCompany;
                IList<OrdenCompra> oc = ocBLLOC.SelectOrdenCompraByCompany(ocFinder);
                if (oc.Count > 0)
                {
                    IList<ObjectWS> listaOrdenWS = ocBLL.SelectSalesOrderDetailWS(oc.First().IdOrden.ToString(), null, item);

                    return listaOrdenWS.Take(8).ToList();
                }
                else
                {
                    IList<ObjectWS> listaOrdenWS = ocBLL.SelectSalesOrderDetailWS(idSaleOrder, null, item);
                    return listaOrdenWS.Take(8).ToList();
                }
            }

            
        }


        /// <summary>
        /// Metodo web que devuelve lista de ordenes de venta de logistica
        /// </summary>
        /// <param name="value">numero de la orden</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSalesOrderWithDetail(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            OrdenDetalleBLL ocBLL = new OrdenDetalleBLL(li);
            OrdenVentaBLL ovBLL = new OrdenVentaBLL(li);

            IEnumerable<ObjectWS> listObjectWS = ovBLL.SelectSalesOrderAndCustomerWS().Where(m => m.Value.Contains(query.Value.ToUpper()));
            return listObjectWS.Take(10).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de ITN
        /// </summary>
        /// <param name="value">numero de ITN</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetITNList(string value)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            EEIBLL ocBLL = new EEIBLL(li);
            IEnumerable<ObjectWS> listObjectWS = ocBLL.SelectITNWS(value).Where(m => m.Value.Contains(value.ToUpper()));
            return listObjectWS.Take(10).ToList();
        }


        /// <summary>
        /// Metodo web que devuelve lista de ordenes de venta con detalle no embarcadas
        /// </summary>
        /// <param name="value">numero de la orden</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSalesOrderWithDetailsList(string value,string login,string IdCustomer)
        {
            List<ObjectWS> query = new List<ObjectWS>();
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            OrdenDetalleBLL objOrdenDetalleBLL = new OrdenDetalleBLL(li);
            OrdenVentaBLL ovBLL = new OrdenVentaBLL(li);
            IEnumerable<ObjectWS> listObjectWS = ovBLL.SelectSalesOrderWS(null,IdCustomer).Where(m => m.Value.Contains(value.ToUpper()) && objOrdenDetalleBLL.SelectSalesOrderDetailWS(m.ID.ToString()).Count>0);
            List<ObjectWS> list  = listObjectWS.ToList();
            foreach (ObjectWS item in list)
            {
                if (ovBLL.isNotShipped(item.ID))
                {
                    query.Add(item);
                }
            }

            query = query.Take(8).ToList();;
            return query;
        }
        
        /// <summary>
        /// Metodo web que devuelve lista de items de la orden
        /// </summary>
        /// <param name="numeroSalesOrder">numero de la orden de venta</param>
        /// <param name="idSaleOrder">id de la orden de venta</param>
        /// <param name="item">item a buscar</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true, MessageName = "GetSalesOrderDetailListByLogin")]
        public List<ObjectWS> GetSalesOrderDetailList(string numeroSalesOrder, string idSaleOrder, string item,string login)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            OrdenDetalleBLL ocBLL = new OrdenDetalleBLL(li);
            int id;
            if (int.TryParse(idSaleOrder, out id) && id > 0)
            {
                IList<ObjectWS> listaOrdenWS = ocBLL.SelectSalesOrderDetailWS(idSaleOrder, null, item);
                return listaOrdenWS.ToList();
            }
            else
            {
                OrdenCompraBLL ocBLLOC = new OrdenCompraBLL(li);
                OrdenVentaBLL ovBLL = new OrdenVentaBLL(li);
                OrdenCompraFinder ocFinder = new OrdenCompraFinder();
                ocFinder.NumeroOrden = numeroSalesOrder;
                ocFinder.IdCompania = li.IdCompany;
                IList<OrdenCompra> oc = ocBLLOC.SelectOrdenCompraByCompany(ocFinder);
                if (oc.Count > 0 && ovBLL.isNotShipped(oc.First().IdOrden))
                {
                    IList<ObjectWS> listaOrdenWS = ocBLL.SelectSalesOrderDetailWS(oc.First().IdOrden.ToString(), null, item);
                    return listaOrdenWS.ToList();
                }
                else
                {
                    IList<ObjectWS> listaOrdenWS = ocBLL.SelectSalesOrderDetailWS(idSaleOrder, null, item);
                    return listaOrdenWS.ToList();
                }
            }
        }

             /// <summary>
        /// Metodo web que devuelve lista de Importation Export Consolidated
        /// </summary>
        /// <param name="value">numero de Importation Export</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetImportExportConsolidatedList(string value,string OperationType)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            PedimentoBLL releaseBLL = new PedimentoBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectPedimentoConsolidatedWS(OperationType).Where(m => m.Value.Contains(value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }

         /// <summary>
        ///  Metodo web que devuelve lista Numero de pedimento Completo
        /// </summary>
        /// <param name="value">Debe tener el numero de pedimento </param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetnumberPedimentoComplete(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            PedimentoBLL releaseBLL = new PedimentoBLL(li);
            IEnumerable<ObjectWS> listObjectWS = releaseBLL.SelectNumeroPedimentoCompletoWS().Where(X => X.Value.Contains(query.Value));
            return listObjectWS.Take(8).ToList();
        }

        /// <summary>
        /// Metodo web que devuelve lista de facturas por pedimento
        /// </summary>
        /// <param name="value">Numero de Factura</param>
        /// <param name="idPedimento">id de pedimento</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetInvoiceByPedimento(string value, string idPedimento)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            FacturaBLL facturaBLL = new FacturaBLL(li);

            PedimentoFinder pedimentoFinder = new PedimentoFinder();
            pedimentoFinder.IdPrepedimento = int.Parse(idPedimento);
            IEnumerable<ObjectWS> listObjectWS = facturaBLL.SelectInvoiceByPedimentoWS(pedimentoFinder).Where(X => X.Value.Contains(value.ToUpper()));
            return listObjectWS.Take(8).ToList();
        }
         /// <summary>
        /// Metodo web que devuelve lista de facturas por afi
        /// </summary>
        /// <param name="value">Numero de AFI</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetInvoiceByAFI(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            FacturaBLL facturaBLL = new FacturaBLL(li);
 
            IEnumerable<ObjectWS> listObjectWS = facturaBLL.SelectInvoiceByAFIWS().Where(X => X.Value.Contains(query.Value));
            return listObjectWS.Take(8).ToList();
        }


        /// <summary>
        /// Metodo web que devuelve lista de containers
        /// </summary>
        /// <param name="value">numero de cotenedor</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetContainers(string value)
        {
            ObjectWS query = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            ContainerBLL containerBLL = new ContainerBLL(li);

            IEnumerable<ObjectWS> listObjectWS = containerBLL.SelectContainerWS(0).Where(X => X.Value.Contains(query.Value));
            return listObjectWS.Take(8).ToList();
        }


        /// <summary>
        /// Metodo web que devuelve lista de ordenes por vendedor
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <returns>lista de objetos ObjectWS</returns>
        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListOrderPurchaseSales(string IDsCompanias, string value)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            CargoOrderBLL cargoOrderBLL = new CargoOrderBLL(li);
            
            IList<ObjectWS> listaOrdenWS = cargoOrderBLL.GetListOrderPurchaseSales(IDsCompanias,value);
             
 
            return listaOrdenWS;
        }

          /// <summary>
        /// Metodo web que devuelve lista de facturas por vendedor   
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <returns>lista de objetos FacturasLiteWS</returns>
        [WebMethod(EnableSession = true)]
        public IList<FacturasLiteWS> GetListInvoicePurchaseSales(string IDsCompanias, string value)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            FacturaBLL facturaBLL = new FacturaBLL(li);

            IList<FacturasLiteWS> listaOrdenWS = facturaBLL.GetListInvoicePurchaseSales(IDsCompanias, value);
            return listaOrdenWS;
        }

        /// <summary>
        /// Metodo web que devuelve lista de pedimentos
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <param name="TipoOperacion">tipo de canal</param>
        /// <returns>lista de objetos Pedimento</returns>
        [WebMethod(EnableSession = true)]
        public IList<SupplyTrack.Objects.Pedimento> GetListPedimentos(string IDsCompanias, string value, string TipoOperacion)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
            IList<SupplyTrack.Objects.Pedimento> listaOrdenWS =pedimentoBLL.GetListPedimentos(IDsCompanias, value, TipoOperacion);
            return listaOrdenWS;
        }

         /// <summary>
        /// Metodo web que devuelve lista de pedimentos
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <returns>lista de objetos Pedimento</returns>
        [WebMethod(EnableSession = true, MessageName = "GetListPedimentosAllTypes")]
        public IList<SupplyTrack.Objects.Pedimento> GetListPedimentos(string IDsCompanias, string value)
        {
          
            return  GetListPedimentos(IDsCompanias, value, "-1");
            
        }
        /// <summary>
        /// Metodo web que devuelve lista de ejecutivos
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <returns>lista de objetos ejecutivos</returns>
        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListEjecutivo(string IDsCompanias, string value)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            UserBLL userBLL = new UserBLL(li);

            IList<ObjectWS> listaOrdenWS = userBLL.GetListEjecutivo(IDsCompanias, value);


            return listaOrdenWS;
        }


        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListPartNumber(string IDsCompanias, string value, string io)
        {
            string userWS = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string passwordWS = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo li = WebServiceClass.GetLoginInfo(userWS, passwordWS);
            ParteBLL partesBLL = new ParteBLL(li);

            return partesBLL.GetListPartNumber(IDsCompanias, value, io);
        }

        /// <summary>
        /// Metodo web que devuelve lista de aduanas
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <returns>lista de ids de aduana</returns>
        [WebMethod(EnableSession = true)]
        public IList<string> GetListtxtSearchAduana(string IDsCompanias, string value)
        {
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@IdsCompanies", SqlDbType.Text);
            param[1] = new SqlParameter("@VALUE", SqlDbType.Text);
            param[0].Value = IDsCompanias;
            param[1].Value = value;


            DataSet result = new DataSet();
            try
            {
                result = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                CommandType.StoredProcedure, "GetListtxtSearchAduana", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            IList<string> listaOrdenWS = new List<string>();
             
            if (result != null && result.Tables.Count > 0)
            {
                foreach (DataRow row in result.Tables[0].Rows)
                {
                    listaOrdenWS.Add(
                       row["IdAduana"].ToString()
                        );
                }
            }


            return listaOrdenWS;
        }

        /// <summary>
        /// Metodo web que devuelve lista de puertos aduaneros
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <returns>lista de ids de ubicacion</returns>
        [WebMethod(EnableSession = true)]
        public IList<string> GetListtxtSearchPuertoAduenero(string IDsCompanias, string value)
        {
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@IdsCompanies", SqlDbType.Text);
            param[1] = new SqlParameter("@VALUE", SqlDbType.Text);
            param[0].Value = IDsCompanias;
            param[1].Value = value;


            DataSet result = new DataSet();
            try
            {
                result = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                CommandType.StoredProcedure, "GetListtxtSearchPuertoAduenero", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            IList<string> listaOrdenWS = new List<string>();
             
            if (result != null && result.Tables.Count > 0)
            {
                foreach (DataRow row in result.Tables[0].Rows)
                {
                    listaOrdenWS.Add(
                       row["IdUbicacion"].ToString()
                        );
                }
            }


            return listaOrdenWS;
        }


        /// <summary>
        /// Metodo web que devuelve lista de tipos de transporte
        /// </summary>
        /// <param name="IDsCompanias">compañias</param>
        /// <param name="value">valor</param>
        /// <returns>lista de ids de tipo de transporte</returns>
        [WebMethod(EnableSession = true)]
        public IList<string> GetListtxtSearchTipoTransporte(string IDsCompanias, string value)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@IdsCompanies", SqlDbType.Text);
            param[1] = new SqlParameter("@VALUE", SqlDbType.Text);
            param[2] = new SqlParameter("@CULTURE", SqlDbType.Text);
            param[0].Value = IDsCompanias;
            param[1].Value = value;
            param[2].Value = Session["culture"].ToString();

            DataSet result = new DataSet();
            try
            {
                result = SupplyTrack.Tools.DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                CommandType.StoredProcedure, "GetListtxtSearchTipoTransporte", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            IList<string> listaOrdenWS = new List<string>();

            if (result != null && result.Tables.Count > 0)
            {
                foreach (DataRow row in result.Tables[0].Rows)
                {
                    listaOrdenWS.Add(
                       row["IdShipmentTransportType"].ToString()
                        );
                }
            }


            return listaOrdenWS;
        }
        
    }
}
