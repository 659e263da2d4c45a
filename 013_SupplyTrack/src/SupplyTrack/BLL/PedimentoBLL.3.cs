using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using System.Data.SqlClient;
using System.Data.Common;
using MELTEMEX.SupplyTrack.Data;
using System.Linq.Expressions;
using SupplyTrack.Tools;
using SupplyTrack.Events;


namespace SupplyTrack.BLL
{
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, Int32, PedimentoFinder>
    {
        /// <summary>
        /// This method is part of the Business Events. It sends the corresponding events of the business requirements once the Import Export From has been closed.
        /// </summary>
        /// <param name="IdImportExport">Corresponds to the Id of the Import Export Form</param>
        public void ImportExportFormOnCloseBusinessEvents(int IdImportExport)
        {
            DetallePedimentoBLL detailPedimentoBLL = new DetallePedimentoBLL(this.li);
            IList<DetallePedimento> invoiceDetails = new List<DetallePedimento>();

            IList<PartidaXPedimento> objPartidasXPedimento = new List<PartidaXPedimento>();

            PrepedimentoDetailBLL prepedimentoDetailBLL = new PrepedimentoDetailBLL(li);
            IList<PrepedimentoDetail> prepedimentoDetails = new List<PrepedimentoDetail>();
            PrepedimentoDetailFinder finderPrepedimentoDetail = new PrepedimentoDetailFinder { IdPrepedimento = IdImportExport };

            FacturaDetalleBLL facturaDetalleBll = new FacturaDetalleBLL(this.li);
            FacturaBLL facturaBLL = new FacturaBLL(this.li);
            FacturaDAL facturaDAL = new FacturaDAL();
            EntidadBLL entidadBLL = new EntidadBLL(this.li);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(this.li);
            ParteBLL parteBLL = new ParteBLL(this.li);
            CatalogoBLL catalogoBLL = new CatalogoBLL(this.li);
            IList<Catalogo> CatAnexIVAI = new List<Catalogo>();
            CatAnnexeBLL catAnnexeBLL = new CatAnnexeBLL(this.li);
            PartModelSerialNumberBLL partModelSerialNumberBLL = new PartModelSerialNumberBLL(this.li);

            Int32 idClavePedim = -1;

            Boolean companyCertificated = false;
            String listPerfiles = string.Empty;

            PedimentoContributionBLL pedimentoContributionBLL = new PedimentoContributionBLL(this.li);
            PedimentoContributionFinder pedimentoContributionFinder = new PedimentoContributionFinder { IdPedimento = IdImportExport };
            IList<PedimentoContribution> pedimentoContributions = new List<PedimentoContribution>();

            PartidaXPedimentoBLL partidaXPedimentoBLL = new PartidaXPedimentoBLL(this.li);

            FraccionBLL fraccionBLL = new FraccionBLL(this.li);

            Pedimento pedimento = this.Select(IdImportExport);

            //Se recupera el detalle del pedimento, se recupera la lista de facturas vinculadas al pedimento
            invoiceDetails = detailPedimentoBLL.SelectIdFacturasPedimento(IdImportExport);

            foreach (DetallePedimento invoiceDetail in invoiceDetails)
            {
                Factura invoice = facturaDAL.SelectPedimentoFactura(invoiceDetail.IdFactura);
                if (invoice != null && String.IsNullOrEmpty((invoice.EDocument)) == true)
                {
                    using (var invoiceWithoutEDocument = new ImportExportFormLinkedInvoicesWithoutCOVE())
                    {
                        invoiceWithoutEDocument.IdPedimento = IdImportExport;
                        invoiceWithoutEDocument.IdFactura = invoice.IdFactura;
                    }
                }
            }
            //Se recupera el codigo de pedimento del pedimento, proveniente del prepedimento, o tambien, del codigo de pedimento real del registro de importación
            idClavePedim = pedimento.IdClavePedimento > 0 ? pedimento.IdClavePedimento : pedimento.IdClavePedimentoReal;

            if (idClavePedim > 0)
            {
                //Se recupera la lista de Anexos asociados al codigo de pedimento
                CatAnexIVAI = catalogoBLL.SelectAnnexByImportExportFormCode(idClavePedim);
            }

            //Se recuperan los detalles del prepedimento asociados al pedimento
            prepedimentoDetails = prepedimentoDetailBLL.Select(finderPrepedimentoDetail);
            foreach (var prepedimentoDetail in prepedimentoDetails)
            {
                Catalogo objCatalogoAnnexIV;
                Catalogo objCatalogoAnnexI;
                bool existInList;
                bool existInListTmp;

                //Se recupera el detalle de la factura
                FacturaDetalle objInvoiceDetail = facturaDetalleBll.Select(prepedimentoDetail.IdDetalleFactura);

                //Se recupera la factura
                Factura objInvoice = facturaBLL.Select(objInvoiceDetail.IdFactura);

                //Se recupera el proveedor de la factura
                Entidad objSuppliers = entidadBLL.Select(objInvoice.IdProveedor);

                //Se recupera la parte asociada al detalle de la factura
                Parte objPart = parteBLL.Select(objInvoiceDetail.IdParte);

                //Se recupera el catalogo que contiene la informacion de las clasificaciones Anexe 4
                Catalogo objCatalogo = new Catalogo { Name = "IV", IdDominio = (int)eTipoUnidadMedida.Anexo };
                objCatalogoAnnexIV = catalogoBLL.SelectCatalogoByNameAndDominioByLike(objCatalogo);

                //Se recupera el catalogo que contiene la informacion de las clasificaciones Anexe 1
                Catalogo objCatalogo2 = new Catalogo { Name = "I", IdDominio = (int)eTipoUnidadMedida.Anexo };
                objCatalogoAnnexI = catalogoBLL.SelectCatalogoByNameAndDominioByLike(objCatalogo2);

                existInList = false;
                existInListTmp = false;

                //Se verifica si el codigo de pedimento se encuenta en las listas de articulos
                if (CatAnexIVAI.Where(r => r.Name == "IV" || r.Name == "DE" || r.Name == "MI32" || r.Name == "T 17" || r.Name == "T 17B").ToList().Count > 0)
                {
                    existInList = true;
                }
                else if (CatAnexIVAI.Where(r => r.Name == "IT" || r.Name == "IT 14").ToList().Count > 0)
                {
                    existInListTmp = true;
                }

                //Se valida que la parte cuente con una clasiificacion
                if (objPart.IdAnexo > 0)
                {
                    //Se la parte esta relacionada con un articulo
                    if (objPart.IdAnexo == objCatalogoAnnexIV.IdCatalogo)
                    {
                        //Se recupera la asociacion entre la parte y los serie numbers del detalle de la factura
                        PartModelSerialNumberFinder finderPartModelSerialNumber = new PartModelSerialNumberFinder { IdPart = objPart.IdParte, IdInvoiceDetail = objInvoiceDetail.IdDetalleFactura };

                        //Se valida que la partee y el serie numbers del detalle de la factura no esten asociados en partemodelserielnumber
                        if (partModelSerialNumberBLL.Select(finderPartModelSerialNumber).Count == 0)
                        {
                            using (var invoiceDetail = new ImportExportFormRelatedInvoiceWithoutSerialNumber())
                            {
                                invoiceDetail.IdPedimento = IdImportExport;
                                invoiceDetail.IdInvoiceDetail = objInvoiceDetail.IdDetalleFactura;
                            }
                        }

                        if (existInListTmp == true)
                        {
                            using (var invoicePart = new ImportExportFormWrongCodeAnnexI())
                            {
                                invoicePart.IdPedimento = IdImportExport;
                                invoicePart.IdParte = objPart.IdParte;
                            }
                        }
                    }
                    //Se la parte esta relacionada con una mercancia 
                    else if (objPart.IdAnexo == objCatalogoAnnexI.IdCatalogo)
                    {
                        if (existInList == true)
                        {
                            //Se lanza el evento
                            using (var invoicePart = new ImportExportFormWrongCodeAnnexIV())
                            {
                                invoicePart.IdPedimento = IdImportExport;
                                invoicePart.IdParte = objPart.IdParte;
                            }
                        }
                    }
                }
                else //Si la parte no cuenta con una clasificacion asociada se lanza el evento
                {
                    using (var invoicePart = new ImportExportFormInvoiceRelatedMaterialWithoutAnnexClasification())
                    {
                        invoicePart.IdPedimento = IdImportExport;
                        invoicePart.IdParte = objPart.IdParte;
                    }
                }

                //Se valida que la fraccion seleccionada sea igual a la fraccion de la factura
                if (prepedimentoDetail.IdFraccionReal != objPart.IdFraccion)
                {
                    using (var detailOperationReal = new ImportExportFormDetailHTSCodeDifferentToInvoiceDetail())
                    {
                        detailOperationReal.IdPedimento = IdImportExport;
                        detailOperationReal.IdHTS = (int)prepedimentoDetail.IdFraccionReal;
                        detailOperationReal.IdPart = objPart.IdParte;
                    }
                }

                //Se valida que el pais del detalle del prepedimento sea igual al pais del proveedor de la factura 
                if (prepedimentoDetail.IdPaisVendedorComprador != objSuppliers.IdPais)
                {
                    using (var invoiceSupplierCountry = new ImportExportFormDifferentSellerCountry())
                    {
                        invoiceSupplierCountry.IdPedimento = IdImportExport;
                    }
                }

                //Se valida que el pais del detalle del prepedimento sea igual al pais del proveedor del registro de importacion
                if (prepedimentoDetail.IdPartida != null)
                {
                    PartidaXPedimento objPartidaXPedimento = partidaXPedimentoBLL.Select((int)prepedimentoDetail.IdPartida);
                    if (objPartidaXPedimento.IdPaisVendedorComprador != objSuppliers.IdPais)
                    {
                        using (var importExportCountry = new ImportExportFormDifferentSellerBuyerCountry())
                        {
                            importExportCountry.IdPedimento = IdImportExport;
                        }
                    }
                }

                //Se valida que el tipo de operacion sea de importacion 
                if (pedimento.TipoOperacion == 1)
                {
                    //Se valida que el proveedor de la factura sea igual al pais de origen del detalle del prepedimento
                    if (prepedimentoDetail.IdPaisOrigenDestino != objSuppliers.IdPais)
                    {
                        using (var detailOriginCountryFromImport = new ImportExportFormDifferentOriginCountry())
                        {
                            detailOriginCountryFromImport.IdPedimento = IdImportExport;
                        }
                    }
                }
                else //Se valida que la ubicacion de la factura sea igual al pais de origen del detalle del prepedimento
                {
                    if (prepedimentoDetail.IdPaisOrigenDestino != ubicacionBLL.Select(objInvoice.IdUbicacion).IdPais)
                    {
                        using (var detailOriginCountryFromImport = new ImportExportFormDifferentOriginCountry())
                        {
                            detailOriginCountryFromImport.IdPedimento = IdImportExport;
                        }
                    }
                }

                //Se valida que el pais vendedor comprador sea igual al pais origen destino de la partida
                if (prepedimentoDetail.IdPartida != null)
                {
                    PartidaXPedimento objPartidaXPedimento = partidaXPedimentoBLL.Select((int)prepedimentoDetail.IdPartida);
                    if (objPartidaXPedimento.IdPaisOrigenDestino != objSuppliers.IdPais)
                    {
                        using (var countryVendedorBuyer = new ImportExportFormDifferentOriginDestinationCountry())
                        {
                            countryVendedorBuyer.IdPedimento = IdImportExport;
                        }
                    }
                }
            }

            //Se recuperan las listas de perfiles asociadas a la entidad
            DataTable dtCustomProfileEntity = clsEntidad.ConsultarPerfilesAduanerosXEntidad(ApplicationSettings.ConnectionString, pedimento.IdEntidadOperacion, this.li.Culture).Tables[0];

            //Se recorre la lista de perfiles asociadas a la entidad
            foreach (DataRow customProfile in dtCustomProfileEntity.Rows)
            {
                //Se valida que exista el perfil A, AA, AAA
                if (customProfile["NombrePerfil"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase)
                    || customProfile["NombrePerfil"].ToString().Equals("AA", StringComparison.OrdinalIgnoreCase)
                    || customProfile["NombrePerfil"].ToString().Equals("AAA", StringComparison.OrdinalIgnoreCase))
                {
                    companyCertificated = true;
                }
                //Se crea la lista de nombres de los perfiles del registro de importacion
                listPerfiles = listPerfiles + customProfile["NombrePerfil"].ToString() + "/";
            }

            //Se recupera la lista de retenciones del registro de importacion 
            pedimentoContributions = pedimentoContributionBLL.Select(pedimentoContributionFinder);

            //Se recorren las retenciones del registro de importacion 
            foreach (PedimentoContribution pedimentoContributiontem in pedimentoContributions)
            {
                //Se valida que el tipo de retencion sea igual a "IVA" o "IEPS"
                if (pedimentoContributiontem.Key.Equals("iva", StringComparison.OrdinalIgnoreCase)
                    || pedimentoContributiontem.Key.Equals("ieps", StringComparison.OrdinalIgnoreCase))
                {
                    if (companyCertificated == true)
                    {
                        //Se valida que el id de la forma de pago sea igual a 21 "Credito fiscal de IVA e IEPS"
                        if (pedimentoContributiontem.IdPaymentForm != (int)eMedioPagoTipoContribucion.Credito)
                        {
                            using (var invoicePart = new ImportExportFormCompanyCertificatedProfilePaymentTypeDifferenteToCredito())
                            {
                                invoicePart.IdPedimento = IdImportExport;
                                invoicePart.GALDARIOPaymentType = pedimentoContributiontem.Key;
                                invoicePart.GALDARIOCustomsProfile = listPerfiles;
                            }
                        }
                    }
                    else
                    {
                        //Si el id de la forma de pago es igual a 21 "Credito fiscal de IVA e IEPS"
                        if (pedimentoContributiontem.IdPaymentForm == (int)eMedioPagoTipoContribucion.Credito)
                        {
                            using (var invoicePart = new ImportExportFormCompanyNotCertificatedProfilePaymentTypeEqualToCredito())
                            {
                                invoicePart.IdPedimento = IdImportExport;
                                invoicePart.GALDARIOPaymentType = pedimentoContributiontem.Key;
                                invoicePart.GALDARIOCustomsProfile = listPerfiles;
                            }
                        }
                    }
                }
            }

            //Se recupera la informacion del reporte de validacion del registro de importacion 
            DataTable dtValidation = clsPrepedimento.ConsultarRptValidacion(ApplicationSettings.ConnectionString, IdImportExport, this.li.Culture).Tables[0];

            decimal _ML = 0;
            decimal _M3 = 0;

            /*Se valida que existan datos en la tabla de validacion, se construyen las variables _ML que corresponde a los datos del modelo 
                * teorico y _M3 que corresponde a los datos reales, si la suma de los datos del modelo teorico es diferente a la suma de los 
                * datos reales, se lanza el evento de ML Values Different Values M3.
                */
            if (dtValidation.Rows.Count > 0)
            {
                _ML =
                    (dtValidation.Rows[0]["ValorUSD"] != null ? (dtValidation.Rows[0]["ValorUSD"].ToString() != String.Empty ? decimal.Parse(dtValidation.Rows[0]["ValorUSD"].ToString()) : (decimal)0) : (decimal)0) +
                    (dtValidation.Rows[0]["ValorAduana"] != null ? (dtValidation.Rows[0]["ValorAduana"].ToString() != String.Empty ? decimal.Parse(dtValidation.Rows[0]["ValorAduana"].ToString()) : (decimal)0) : (decimal)0) +
                    (dtValidation.Rows[0]["ValorComercial"] != null ? (dtValidation.Rows[0]["ValorComercial"].ToString() != String.Empty ? decimal.Parse(dtValidation.Rows[0]["ValorComercial"].ToString()) : (decimal)0) : (decimal)0);

                _M3 =
                    (dtValidation.Rows[0]["ValorUSDReal"] != null ? (dtValidation.Rows[0]["ValorUSDReal"].ToString() != String.Empty ? decimal.Parse(dtValidation.Rows[0]["ValorUSDReal"].ToString()) : (decimal)0) : (decimal)0) +
                    (dtValidation.Rows[0]["ValorAduanaReal"] != null ? (dtValidation.Rows[0]["ValorAduanaReal"].ToString() != String.Empty ? decimal.Parse(dtValidation.Rows[0]["ValorAduanaReal"].ToString()) : (decimal)0) : (decimal)0) +
                    (dtValidation.Rows[0]["ValorComercialReal"] != null ? (dtValidation.Rows[0]["ValorComercialReal"].ToString() != String.Empty ? decimal.Parse(dtValidation.Rows[0]["ValorComercialReal"].ToString()) : (decimal)0) : (decimal)0);


                if (_ML <= (_M3 - 2) || _ML >= (_M3 + 2))
                {
                    using (var importExportForm = new ImportExportFormMLValuesDifferentsToM3Values())
                    {
                        importExportForm.IdPedimento = IdImportExport;
                    }
                }
            }

            //Se valida que cuente con documentacion el registro de importacion
            bool? hasDocumentation = HasCompleteDocumentation(IdImportExport);

            //Si el modelo no es completo se lanza el evento
            if (hasDocumentation.HasValue && !hasDocumentation.Value)
            {
                using (var importExportForm = new ImportExportFormIncompleteAttachedDocumentation())
                {
                    importExportForm.IdPedimento = IdImportExport;
                }
            }

            IList<PartidaXPedimento> lstPartidaXPedimento = partidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(IdImportExport);
            foreach (PartidaXPedimento tem in lstPartidaXPedimento)
            {
                PartidaXPedimento objPartidaXPedimento = tem;
                if (fraccionBLL.IsRestrictedByTariffAccess(objPartidaXPedimento.IdFraccion))
                {
                    using (var importExportCountry = new ImportExportFormControlDetected())
                    {
                        importExportCountry.IdPedimento = IdImportExport;
                    }
                }
            }
            
        }

        /// <summary>
        /// Esta método corresponde a la parte de los Bussines Events, en este se lanzan los eventos correspondientes de los requerimientos de negocio por medio de los archivos SAAIM3
        /// una vez que carga.
        /// </summary>
        /// <param name="IdImportExport">Corresponde al Id del Import Export Form</param>
        public void ImportExportFormOnLoadSAAIM3FileBusinessEvents(int IdImportExport)
        {
            Pedimento objImportExportForm = this.Select(IdImportExport);

            Boolean companyCertificated = false;
            Boolean companyProsec = false;

            String listPerfiles = string.Empty;

            PedimentoContributionBLL pedimentoContributionBLL = new PedimentoContributionBLL(li);
            PedimentoContributionFinder pedimentoContributionFinder = new PedimentoContributionFinder { IdPedimento = IdImportExport };
            IList<PedimentoContribution> pedimentoContributions = new List<PedimentoContribution>();

            PartidaXPedimentoBLL partidaXPedimentoBLL = new PartidaXPedimentoBLL(li);
            IList<PartidaXPedimento> lstPartidaXPedimento = new List<PartidaXPedimento>();

            DetallePedimentoBLL detailPedimentoBLL = new DetallePedimentoBLL(li);
            IList<DetallePedimento> lst = new List<DetallePedimento>();

            OriginCertificateDetailBLL originCertificateDetailBLL = new OriginCertificateDetailBLL(this.li);
            OriginCertificateBLL originCertificateBLL = new OriginCertificateBLL(this.li);

            FacturaDetalleBLL facturaDetalleBll = new FacturaDetalleBLL(this.li);
            ParteBLL parteBLL = new ParteBLL(this.li);
            FraccionBLL fraccionBLL = new FraccionBLL(this.li);

            //Se recuperan los perfiles de la entidad del pedimento
            DataTable dtCustomProfileEntity = clsEntidad.ConsultarPerfilesAduanerosXEntidad(ApplicationSettings.ConnectionString, objImportExportForm.IdEntidadOperacion, this.li.Culture).Tables[0];

            foreach (DataRow customProfile in dtCustomProfileEntity.Rows)
            {
                //Si la entidad cuenta con el perfil A, AA o AAA
                if (customProfile["NombrePerfil"].ToString().Equals("A", StringComparison.OrdinalIgnoreCase)
                    || customProfile["NombrePerfil"].ToString().Equals("AA", StringComparison.OrdinalIgnoreCase)
                    || customProfile["NombrePerfil"].ToString().Equals("AAA", StringComparison.OrdinalIgnoreCase))
                {
                    companyCertificated = true;
                }

                //Si la entidad cuenta con el perfil Prosec
                if (customProfile["NombrePerfil"].ToString().Equals("prosec", StringComparison.OrdinalIgnoreCase))
                {
                    companyProsec = true;
                }

                //Se recupera la lista del perfil de la entidad
                listPerfiles = listPerfiles + customProfile["NombrePerfil"].ToString() + "/";
            }

            //Se recupera la lista de retenciones del pedimento
            pedimentoContributions = pedimentoContributionBLL.Select(pedimentoContributionFinder);

            foreach (PedimentoContribution pedimentoContributiontem in pedimentoContributions)
            {
                //Si la retencion es igual a, IVA y IEPS
                if (pedimentoContributiontem.Key.Equals("iva", StringComparison.OrdinalIgnoreCase)
                    || pedimentoContributiontem.Key.Equals("ieps", StringComparison.OrdinalIgnoreCase))
                {
                    //Si la empresa cuenta con A, AA o AAA
                    if (companyCertificated == true)
                    {
                        //Si la forma de pago de la retencion de iva o ieps es diferente a 21 (Credito fiscal de iva e ieps)
                        if (pedimentoContributiontem.IdPaymentForm != (int)eMedioPagoTipoContribucion.Credito)
                        {
                            using (var invoicePart = new ImportExportFormCompanyCertificatedProfilePaymentTypeDifferenteToCredito())
                            {
                                invoicePart.IdPedimento = IdImportExport;
                                invoicePart.GALDARIOPaymentType = pedimentoContributiontem.Key;
                                invoicePart.GALDARIOCustomsProfile = listPerfiles;
                            }
                        }
                    }
                    else //Si la empresa no cuenta con A, AA o AAA y la forma de pago de la retencion es igual a 21 (Credito fiscal de iva e ieps)
                    {
                        if (pedimentoContributiontem.IdPaymentForm == (int)eMedioPagoTipoContribucion.Credito)
                        {
                            using (var invoicePart = new ImportExportFormCompanyNotCertificatedProfilePaymentTypeEqualToCredito())
                            {
                                invoicePart.IdPedimento = IdImportExport;
                                invoicePart.GALDARIOPaymentType = pedimentoContributiontem.Key;
                                invoicePart.GALDARIOCustomsProfile = listPerfiles;
                            }
                        }
                    }
                }
            }

            //Se recorre la lista de partidas del registro de importacion
            lstPartidaXPedimento = partidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(IdImportExport);
            foreach (PartidaXPedimento tem in lstPartidaXPedimento)
            {

                lst = detailPedimentoBLL .SelectDetailPedimentoByIdPartida(tem.IdPartida);

                //Si el numero de partida del registro de pedimento es igual a "TL"
                if (tem.Identificador.Equals("tl", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var pedimentoDetails in lst)
                    {
                        var invoicePedimentoDetail = pedimentoDetails as DetallePedimento;
                        OriginCertificateDetail objOriginCertificateDetailtem = originCertificateDetailBLL.GetOriginCertificateDetailByInvoiceDetail(invoicePedimentoDetail.IdDetalleFactura);

                        if (objOriginCertificateDetailtem != null)
                        {
                            OriginCertificate objOriginCertificate = originCertificateBLL.Select(objOriginCertificateDetailtem.IdCertificadoOrigen);

                            if (objOriginCertificate.FechaFin.CompareTo(DateTime.Now) < 0)
                            {
                                using (var invoicePart = new ImportExportFormWithOriginCertificateExpiredVigency())
                                {
                                    invoicePart.IdPedimento = IdImportExport;
                                    invoicePart.GALDARIOOriginCertificate = objOriginCertificate.Referencia;
                                    invoicePart.IdInvoiceDetail = invoicePedimentoDetail.IdDetalleFactura;
                                }

                            }
                        }
                        else
                        {
                            using (var invoicePart = new ImportExportFormWithoutOriginCertificate())
                            {
                                invoicePart.IdPedimento = IdImportExport;
                            }

                        }

                    }

                }

                //Si el numero de partida del registro de pedimento es igual a "IG"
                if (tem.Identificador.Equals("ig", StringComparison.OrdinalIgnoreCase))
                {

                    foreach (var pedimentoDetails in lst)
                    {
                        var invoicePedimentoDetail = pedimentoDetails as DetallePedimento;

                        OriginCertificateDetail objOriginCertificateDetailtem = originCertificateDetailBLL.GetOriginCertificateDetailByInvoiceDetail(invoicePedimentoDetail.IdDetalleFactura);

                        if (objOriginCertificateDetailtem != null)
                        {
                            FacturaDetalle objfacturaDetalle = facturaDetalleBll.Select(invoicePedimentoDetail.IdDetalleFactura);
                            Parte objParte = parteBLL.Select(objfacturaDetalle.IdParte);
                            Fraccion objfraccion = fraccionBLL.Select(objParte.IdFraccion);

                            if (objfraccion!=null)
                            {
                                if (objfraccion.Tigi!=null)
                                {
                                    if (double.Parse(invoicePedimentoDetail.Tasa.ToString()) > objfraccion.Tige.Value)
                                    {
                                        using (var invoice = new ImportExportFormIGIRateGreatherThanTradeAgreement())
                                        {
                                            invoice.IdPedimento = IdImportExport;
                                            invoice.IdOriginCertificate = objOriginCertificateDetailtem.IdCertificadoOrigen;
                                            invoice.GALDARIOPartNumber = objParte.NumeroCompania;
                                        }
                                    }

                                }

                            }

                        }
                    }

                }

                //Si el numero de partida del registro de pedimento es igual a "PS" y la empresa no cuenta con prosec
                if (tem.Identificador.Equals("ps", StringComparison.OrdinalIgnoreCase) && !companyProsec)
                {
                    using (var invoicePart = new ImportExportFormWithPSItemIdentifierWhithoutAuthorization())
                    {
                        invoicePart.IdPedimento = IdImportExport;
                    }

                }

                //Se recorren las listas de detallepedimento del registro de importacion
                foreach (var pedimentoDetails in lst)
                {
                    var invoicePedimentoDetail = pedimentoDetails as DetallePedimento;

                    FacturaDetalle objfacturaDetalle = facturaDetalleBll.Select(invoicePedimentoDetail.IdDetalleFactura);

                    //Si la UMC del detalle de la factura es diferente a la UMC del detalle del registro de importacion
                    if (!(objfacturaDetalle.IdUMC == tem.IdUMC))
                    {
                        using (var invoice = new ImportExportFormItemUMCDifferentToInvoiceDetail())
                        {
                            invoice.IdPedimento = IdImportExport;
                            invoice.GALDARIOIdUMC = tem.IdUMC;
                        }
                    }

                    //Si la cantidad de la UMC del detalle de la factura es diferente a la cantidad de la UMC del detalle del registro de importacion
                    if (objfacturaDetalle.CantidadUMC != (decimal)invoicePedimentoDetail.CantidadUMC)
                    {
                        using (var invoice = new ImportExportFormDetailUMCQuantityDifferentToInvoiceDetail())
                        {
                            invoice.IdPedimento = IdImportExport;
                        }
                    }
                }

                //Si la cantidad de la UMC del detalle del registro de importacion es diferente a la cantidad de la UMC de la partida
                foreach (var pedimentoDetails in lst)
                {
                    var invoicePedimentoDetail = pedimentoDetails as DetallePedimento;

                    if (!(invoicePedimentoDetail.CantidadUMC == (double)tem.CantidadUMC))
                    {
                        using (var invoice = new ImportExportFormItemUMCQuantityDifferentToImportExportDetailUMC())
                        {
                            invoice.IdPedimento = IdImportExport;
                        }
                    }
                }

                //Si el registro de importacion no cuenta con firma electronica
                if (string.IsNullOrEmpty(objImportExportForm.FIEL))
                {
                    using (var invoice = new ImportExportFormWithoutElectronicSignature())
                    {
                        invoice.IdPedimento = IdImportExport;
                    }
                }
            }
        }

        /// <summary>
        /// Esta método corresponde a la parte de los Bussines Events, en este se lanzan los eventos correspondientes de los requerimientos de negocio por medio de los archivos SAAIM3
        /// una vez que carga. Si el proveedor de la factura existe se lanza el evento
        /// </summary>
        /// INVALID_INVOICE_SUPPLIER
        /// <param name="IdImportExport">Corresponde al Id del Import Export Form</param>
        public void ImportExportFormOnLoadSAAIM3FileInvalidInvoiceSupplier(int IdImportExport, String SupplierRFC)
        {
            //Si el registro de importacion no contiene proveedor de factura por el rfc perteneciente al archivo SAAIM3 se lanza el evento
            using (var invoice = new ImportExportFormInvalidInvoiceSupplierRFC())
            {
                //Se mandan los IdPedimento
                invoice.IdPedimento = IdImportExport;
                //Se manda el rfc perteneciente al nodo 102 del archivo SAAIM3
                invoice.SupplierRFC = SupplierRFC;
            }
        }

        /// <summary>
        /// Esta método corresponde a la parte de los Bussines Events, en este se lanzan los eventos correspondientes de los requerimientos de negocio por medio de los archivos SAAIM3
        /// si el RFC perteneciente al registro de importacion no existe se lanza el evento
        /// </summary>
        /// INVALID_RECIPIENT_COMPANY_RFC
        public void ImportExportFormOnLoadDataStageInvalidRecipientRFC(String RecipientRFC)
        {            
            using (var invoice = new ImportExportFormInvalidRecipientCompanyRFC())
            {
                //No se puede recuperar el Id del Pedimento debido a que el destinatario nos es valido, por lo cual tampoco pasa por el proceso de creacino del registro de importancion
                invoice.IdPedimento = null;
            }
        }
    }
}
