using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Util.Schema;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Attrs;
using Brimelor.WSTools;
using System.Xml;
using SupplyTrack.BLL.WebServices;
using System.Web;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools.AppSettings;

namespace SupplyTrack.BLL
{
	/// <summary>
	/// Summary description for RemesaBLL.
	/// </summary>
	public class RemesaBLL : GenericBLL<Remesa, RemesaDAL, Int32, Remesa>
	{
		public bool bWSCustomBrokerWebServiceRemesa
		{
			get
			{
				SettingsBLL objSettingsBLL = new SettingsBLL(li);
				if (objSettingsBLL.SelectColumnValueFromSettinsByColumnNameString("CustomBrokerWebServiceRemesa").StringResult.Equals("SISWebServiceRemesa"))
					return true;

				return false;
			}
		}

		#region CONSTRUCTOR
		public RemesaBLL(LoginInfo info)
			: base(info)
		{ }

		#endregion

		#region METODOS WSBorderCross
		/// <summary>
		/// ENVIO. (C.5.1)
		/// Metodo que llama a EdocumentXML
		/// </summary>
		/// <param name="xmlDocument">XML Generic outbound</param>
		/// <returns>XML Edocument</returns>
		public ResultObjects GetXML(XmlDocument xmlDocument, LoginInfo objLogInfo, Int32 idLogWebService)
		{
			XmlV2Class.GenericOutbound.GenericOutbound2 objGenericOutbound2 = XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(xmlDocument.InnerXml);
			XmlV2Class.GenericOutbound.GenericOutboundType objGenericOutboundType2 = objGenericOutbound2.GenericOutbound3.First;
			ResultObjects objResultObjects = new ResultObjects();
			int? idRemesa = null;
			int? idRemesaXml = null;

			Pedimento objPedimento = new Pedimento();

			for (int i = 0; i < objGenericOutboundType2.Parameter.Count; i++)
			{
				string sParameter2 = objGenericOutboundType2.Parameter.At(i).Name.Value;
				string sValue2 = objGenericOutboundType2.Parameter.At(i).Value2.Value;
				switch (sParameter2)
				{
					case "Number":
					{
						objPedimento.NumeroPedimento = sValue2;
						break;
					}
					case "Patent":
					{
						objPedimento.Patente = sValue2;
						break;
					}
					case "CustomsCode":
					{
						objPedimento.Aduanas = sValue2;
						break;
					}
					case "OperationType":
					{
						objPedimento.TipoOperacion = int.Parse(sValue2);
						break;
					}
					case "NumeroRemesa":
					{
						if (!string.IsNullOrEmpty(sValue2)) // SE AGREGA PARA QUE EN CASO DE VENIR VACIO EL NUMERO DE REMESA NO MARQUE ERROR
						idRemesa = int.Parse(sValue2);

						break;
					}
				}
			}

			int iIdPedimento = new PedimentoDAL().getIdPedimentoByNumeroPedimento(objPedimento);

			if (iIdPedimento > 0)
			{
				if (idRemesa != null)
				{
					Remesa objRemesa = new Remesa();
					objRemesa.Number = (int)idRemesa;
					objRemesa.IdPrepedimento = iIdPedimento;
					IList<Remesa> lstRemesas = new RemesaBLL(objLogInfo).Select(objRemesa);

					if (lstRemesas.Count > 0)
						idRemesaXml = lstRemesas[0].IdRemesa;
				}

				objResultObjects = GetXML(iIdPedimento, idRemesaXml);
			}

			return objResultObjects;
		}

		public void currencyData(XmlV2Class.Prepedimento.Currency p_CurrencyXML, Catalogo p_ObjCurrency, string culture)
		{
			if (culture.ToLower().Contains("en"))
			{
				p_CurrencyXML.Name.Value = p_ObjCurrency.Name;
				p_CurrencyXML.ISOCodeCountry.Value = p_ObjCurrency.StringVar1;
				p_CurrencyXML.ISOCode.Value = p_ObjCurrency.StringVar2;
				p_CurrencyXML.Active.Value = p_ObjCurrency.Activo;
				XmlV2Class.Prepedimento.Description objDescription = p_CurrencyXML.Description2.Append();
				objDescription.DisplayDescription.Value = p_ObjCurrency.Description;
				objDescription.Culture.Value = culture;
			}
			else
			{
				p_CurrencyXML.Name.Value = p_ObjCurrency.Nombre;
				p_CurrencyXML.ISOCodeCountry.Value = p_ObjCurrency.StringVar1;
				p_CurrencyXML.ISOCode.Value = p_ObjCurrency.StringVar2;
				p_CurrencyXML.Active.Value = p_ObjCurrency.Activo;
				XmlV2Class.Prepedimento.Description objDescription = p_CurrencyXML.Description2.Append();
				objDescription.DisplayDescription.Value = p_ObjCurrency.Descripcion;
				objDescription.Culture.Value = culture;
			}
		}

		public ResultObjects GetXML(int p_IdPrepedimento, int? p_IdRemesa)
		{
			ResultObjects objResultObjects = new ResultObjects();
			XmlDocument xmlDocument = new XmlDocument();
			Remesa objRemesa = new Remesa();
			objRemesa.IdPrepedimento = p_IdPrepedimento;

			if (p_IdRemesa != null)
				objRemesa.IdRemesa = (int)p_IdRemesa;

			IList<Remesa> lstRemesas = new RemesaBLL(li).Select(objRemesa);

			if (lstRemesas.Count > 0)
			{
				Pedimento objPedimento = new PedimentoBLL(li).Select(p_IdPrepedimento);

				CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
				Catalogo objCatalogo = null;

				XmlV2Class.Prepedimento.Prepedimento2 objPrepedimento2 = XmlV2Class.Prepedimento.Prepedimento2.CreateDocument();
				XmlV2Class.Prepedimento.PedimentosRemesasType objPedimentosRemesasType = objPrepedimento2.PedimentosRemesas.Append();
				XmlV2Class.Prepedimento.PedimentoRemesa objPedimentoRemesa = objPedimentosRemesasType.PedimentoRemesas.Append();

				objPedimentoRemesa.Reference.Value = objPedimento.Referencia;
				objPedimentoRemesa.Code.Value = objPedimento.ClavePedimento;
				objPedimentoRemesa.OperationType2.Value = objPedimento.TipoOperacion;

				objCatalogo = objCatalogoBLL.Select(objPedimento.IdAduanaDespacho);
				if (objCatalogo != null && !string.IsNullOrEmpty(objCatalogo.StringVar1))
					objPedimentoRemesa.CustomsCode.Value = objCatalogo.StringVar1.Substring(0, 2);
				if (objCatalogo != null && !string.IsNullOrEmpty(objCatalogo.StringVar1))
					objPedimentoRemesa.Section.Value = objCatalogo.StringVar1.Substring(objCatalogo.StringVar1.Length - 1, 1);

				IList<PatentXEntity> lstPatents = new PatentXEntityBLL(li).Select(new PatentXEntityFinder { IdPatent = objPedimento.IdPatente });
				if (lstPatents.Count > 0)
					objPedimentoRemesa.Patent.Value = lstPatents[0].Number;

				string codeTransArrival = new PedimentoDAL().getCodeOfTransporteArriboByPrepedimento(p_IdPrepedimento);

				decimal codeTransArrivalDec = (decimal)(-1);

				if (decimal.TryParse(codeTransArrival, out codeTransArrivalDec))
					objPedimentoRemesa.CodeTransport_Arrival.Value = codeTransArrivalDec;
				
				if (objPedimento.IdDestinoOrigen > 0)
				{
					CatalogoFinder objCatalogoFinder = new CatalogoFinder { IdDominio = 40, IdCatalogo = objPedimento.IdDestinoOrigen };
					IList<Catalogo> lstRemesa = objCatalogoBLL.Select(objCatalogoFinder);
					if (lstRemesa.Count > 0)
					{
						objCatalogo = lstRemesa[0];
						if (objCatalogo != null && !string.IsNullOrEmpty(objCatalogo.StringVar1))
							objPedimentoRemesa.GoodsDestination2.Value = objCatalogo.StringVar1;
					}
				}

				XmlV2Class.Prepedimento.Entity objCustomer = objPedimentoRemesa.Customer.Append();
				new EntidadBLL(li).EntidadPedimento(objPedimento.IdEntidadOperacion, objCustomer);

				IList<PedimentoIdentifier> objPedimentoIdentifiers = new PedimentoIdentifierDAL().SelectPedimentoIdentifier(p_IdPrepedimento);
				if (objPedimentoIdentifiers.Count > 0)
				{
					XmlV2Class.Prepedimento.IdentifiersType3 objIdentifierType = objPedimentoRemesa.Identifiers.Append();
					foreach (PedimentoIdentifier pi in objPedimentoIdentifiers)
					{
						XmlV2Class.Prepedimento.Identifier objIdentifier = objIdentifierType.Identifier2.Append();

						objIdentifier.Identifier2.Value = pi.Identifier;
						objIdentifier.Commplement1.Value = pi.Complement1;
						objIdentifier.Commplement2.Value = pi.Complement2;
					}
				}

				XmlV2Class.Prepedimento.RemesasType objRemesasType = objPedimentoRemesa.Remesas.Append();
				foreach(Remesa itemRemesa in lstRemesas)
				{
					XmlV2Class.Prepedimento.Remesa objRemesa2 = objRemesasType.Remesa2.Append();

					objRemesa2.Number.Value = itemRemesa.Number;

					if (itemRemesa.IdEquipment > 0 && itemRemesa.ClaveEquipo > 0)
					{
						// CAMBIO PARA RUTA 154 
						// SE CAMBIA TIPO DE RELACION EL VALOR AHORA ES NUMERO QUEDA CON TIPO STRING
						objRemesa2.Vehicle.Value = itemRemesa.ClaveEquipo.ToString();
					}

					objRemesa2.VehicleNumber.Value = itemRemesa.VehicleNumber;
					objRemesa2.Seal.Value = itemRemesa.Seals;

					XmlV2Class.Prepedimento.InvoicesType2 objInvoicesType = objRemesa2.Invoices.Append();
					XmlV2Class.Prepedimento.InvoiceRemesaType objInvoiceRemesaType = objInvoicesType.InvoiceRemesa.Append();
					XmlV2Class.Prepedimento.InvoiceType2 objInvoiceType = objInvoiceRemesaType.Invoice.Append();

					IList<RemesaDetail> lstRemesaDetail = new RemesaDetailBLL(li).Select(new RemesaDetail { IdRemesa = itemRemesa.IdRemesa });

					foreach (RemesaDetail id in lstRemesaDetail)
					{
						int iIdFactura = id.IdInvoice;
						FacturaBLL objFacturaBLL = new FacturaBLL(li);
						objFacturaBLL.GetPedimentoRemesaInvoice(iIdFactura, p_IdPrepedimento, objInvoiceType);
						Factura objFactura = new FacturaBLL(li).Select(iIdFactura);
						if (objFactura != null)
						{
							Catalogo objCurrency = new CatalogoBLL(li).Select(objFactura.IdMoneda);
							if (objCurrency != null)
							{
								XmlV2Class.Prepedimento.Currency objCurrency2 = objInvoiceRemesaType.Currency2.Append();
								currencyData(objCurrency2, objCurrency, this.culture);
							}
						}
					}
				}

				string xmlText = objPrepedimento2.SaveToString(true);
				xmlDocument.LoadXml(xmlText);
				objResultObjects.XMLDoc = xmlDocument;
			}

			return objResultObjects;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="p_IdRemesa"></param>
		/// <returns></returns>
		public string[] GetEdocument(int p_IdRemesa)
		{
			List<string> edocumentList = new List<string>();
            bool bUsingCOVEByDetail = EnableCOVEByDetail();
            FacturaDetalleBLL objInvoiceDetailBLL = new FacturaDetalleBLL(li);

            if (p_IdRemesa > 0)
			{
				IList<RemesaDetail> lstRemesaDetail = new RemesaDetailBLL(li).Select(new RemesaDetail { IdRemesa = p_IdRemesa });

                string eDocument;
				foreach (RemesaDetail id in lstRemesaDetail)
				{
                    eDocument = string.Empty;
                    Factura objInvoice = new FacturaDAL().SelectPedimentoFactura(id.IdInvoice);
                    if (objInvoice != null)
                    {
                        eDocument = objInvoice.EDocument;

                        if (string.IsNullOrEmpty(eDocument) && bUsingCOVEByDetail)
                        {
                            FacturaDetalle objInvDet = objInvoiceDetailBLL.Select(id.IdInvoiceDetail);
                            if (objInvDet != null)
                            {
                                eDocument = objInvDet.eDocument;
                            }
                        }

                        if(!string.IsNullOrEmpty(eDocument) && !edocumentList.Contains(eDocument))
						{
                            edocumentList.Add(eDocument);
						}
                    }
                }
			}

			return edocumentList.ToArray();
		}

        private bool EnableCOVEByDetail()
        {
            // CAMBIOS COVE
            SettingsBLL objSettingsBLL = new SettingsBLL(li);
            IList<Settings> lstSettings = objSettingsBLL.Select(new Settings { IdCompany = li.IdCompany });
            if (lstSettings.Count > 0)
            {
                return lstSettings[0].EnableCOVEByDetail;
            }

            return false;
        }

        [UnitTestInfo()]
        /// <summary>
        /// Select for view the numbers of invoices which don't have a edocument asigned.
        /// </summary>
        /// <param name="p_IdRemesa"></param>
        /// <returns></returns>
        public int InvoiceNotHave_eDocument(int p_IdRemesa)
        {
            int cont = 0;

            if (p_IdRemesa > 0)
            {
                IList<RemesaDetail> lstRemesaDetail = new RemesaDetailBLL(li).Select(new RemesaDetail { IdRemesa = p_IdRemesa });

                // Valida si se usa COVE por detalle
                bool bUsingCOVEByDetail = EnableCOVEByDetail();
                FacturaDetalleBLL objInvoiceDetailBLL = new FacturaDetalleBLL(li);

                foreach (RemesaDetail id in lstRemesaDetail)
                {
                    Factura objInvoice = new FacturaDAL().SelectPedimentoFactura(id.IdInvoice);
                    if (objInvoice != null)
                    {
                        if (string.IsNullOrEmpty(objInvoice.EDocument))
                        {
                            // Valida si se está usando COVE por detalle, la cuenta se aplica cuando el detalle no tenga COVE
                            // de lo contrario no valida
                            if (bUsingCOVEByDetail)
                            {
                                FacturaDetalle objInvDet = objInvoiceDetailBLL.Select(id.IdInvoiceDetail);
                                if (objInvDet != null && string.IsNullOrEmpty(objInvDet.eDocument))
                                {
                                    cont++;
                                }
                            }
                            else
                            {
                                cont++;
                            }

                        }
                    }
                }
            }

            return cont;
        }

        /// <summary>
        /// Select for view the numbers of invoices which don't have a edocument asigned and what's are contingency.
        /// </summary>
        /// <param name="p_IdRemesa"></param>
        /// <returns></returns>
        public int InvoiceNotHave_eDocumentAndContingencia(int p_IdRemesa)
        {
            int cont = 0;

            if (p_IdRemesa > 0)
            {
                IList<RemesaDetail> lstRemesaDetail = new RemesaDetailBLL(li).Select(new RemesaDetail { IdRemesa = p_IdRemesa });
                
                // Valida si se usa COVE por detalle
                bool bUsingCOVEByDetail = EnableCOVEByDetail();
                FacturaDetalleBLL objInvoiceDetailBLL = new FacturaDetalleBLL(li);

                foreach (RemesaDetail id in lstRemesaDetail)
                {
                    Factura objInvoice = new FacturaDAL().SelectPedimentoFactura(id.IdInvoice);
                    if (objInvoice != null)
                    {
                        if (string.IsNullOrEmpty(objInvoice.EDocument))
                        {
                            FacturaBLL objInvoceBLL = new FacturaBLL(li);
                            Factura objFactura = new Factura();
                            objFactura = objInvoceBLL.Select(id.IdInvoice);
                            if (!objFactura.Contingencia)
                            {
                                // Valida si se está usando COVE por detalle, la cuenta se aplica cuando el detalle no tenga COVE
                                // de lo contrario no valida
                                if (bUsingCOVEByDetail)
                                {
                                    FacturaDetalle objInvDet = objInvoiceDetailBLL.Select(id.IdInvoiceDetail);
                                    if (objInvDet != null && string.IsNullOrEmpty(objInvDet.eDocument))
                                    {
                                        cont++;
                                    }
                                }
                                else
                                {
                                    cont++;
                                }
                            }
                        }
                    }
                }
            }

            return cont;
        }

        [UnitTestInfo()]
		/// <summary>
		/// Method to validate if the shipment was sent to Custom System or not
		/// </summary>
		/// <param name="p_IdRemesa"></param>
		/// <returns></returns>
		public bool CustomStatus(int p_IdRemesa)
		{
			bool statusCustom = false;
			Remesa objRemesa = Select(p_IdRemesa);
			if (objRemesa != null)
				statusCustom = objRemesa.SentCustomBroker;

			return statusCustom;
		}

        /// <summary>
        /// Funcion que obtiene el numero de remesa segun la factura cargada.
        /// </summary>
        /// <param name="param"></param>
        public IList<ObjectWS> GetNumberRemesaWS(Remesa p_objRemesaFinder)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.Map = this.mapper;

            try
            {
                return objRemesaDAL.GetNumberRemesaWS(p_objRemesaFinder);
            }
            catch (Exception ex)
            {
                // el llamador debe asegurarse de usar está misma instancia en cada función
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
		/// Wrap for usting the webservice.
		/// </summary>
		/// <param name="p_IdPrepedimento"></param>
		/// <param name="p_IdRemesa"></param>
		/// <returns></returns>
		public XmlDocument SendToCustomBrokerSystem(int p_IdPrepedimento, int p_IdRemesa)
		{
			if (bWSCustomBrokerWebServiceRemesa)
			{
				IList<WebServiceExternal> lstTmpWebServExtUsuarioACEPeditdo = new List<WebServiceExternal>();
				WebServiceExternalBLL objWebServiceExternalBLL = new WebServiceExternalBLL(li);
				PedimentoBLL pedimentoBLL = new PedimentoBLL(li);
				int? idWSPatenteSetting = pedimentoBLL.GetID_WSPatenteSettings(p_IdPrepedimento, Int32.Parse(MiscConstants.WebServiceTypeCode.GeneratesRemesas));
				if (idWSPatenteSetting != null)
				{
					lstTmpWebServExtUsuarioACEPeditdo = objWebServiceExternalBLL.Select(
						new WebServiceExternal { IdWebServiceExternal = idWSPatenteSetting.Value });
				}

				if (lstTmpWebServExtUsuarioACEPeditdo.Count > 0)
				{
					WebServiceExternal silUsuarioAcep = lstTmpWebServExtUsuarioACEPeditdo[0];
					XmlDocument _xmlDocument = null;

					ResultObjects resultXML = this.GetXML(p_IdPrepedimento, p_IdRemesa);
					if (resultXML != null)
						_xmlDocument = resultXML.XMLDoc;

					if (_xmlDocument != null)
					{
						// Validar Estructura del XML
						string XSDPath = silUsuarioAcep.XsdPath;
						List<string> errors = new List<string>();

						if (!XMLUtilities.ValidateXML(HttpContext.Current.Server.MapPath(XSDPath), _xmlDocument, out errors))
						{
							string ErrorMsg = objWebServiceExternalBLL.GenerateMessageFromListErrors(errors, Resources.LogMessages.CauseInformationNotBeTranferred, Resources.LogMessages.InvalidXML);
							XmlNode xnHasError = _xmlDocument.SelectSingleNode(silUsuarioAcep.RootElement);
							WebServiceClass.AddLogResult(_xmlDocument, xnHasError, ErrorMsg);
							throw new SupplyTrackValidationException(ErrorMsg);
						}

						// Convertir el Documento a XML utilizando la transformación
						silUsuarioAcep.XmlData = objWebServiceExternalBLL.TransformXSLT(HttpContext.Current.Server.MapPath(silUsuarioAcep.XsltPath), _xmlDocument, objWebServiceExternalBLL.GetXsltArgumentList(silUsuarioAcep));

						try
						{
							// Llamar al web service
							return objWebServiceExternalBLL.CallWebService(silUsuarioAcep);
						}
						catch (SupplyTrackValidationException validationException)
						{
							throw new SupplyTrackValidationException(validationException.Message);
						}
					}
				}
			}

			return null;
		}
		#endregion

        /// <summary>
        /// Obtiene la lista de Facturas por Id de Prepedimento
        /// </summary>
        /// <param name="p_IdPrepedimento"></param>
        /// <returns></returns>
        [UnitTestInfo()]
        public IList<int> SelectListInvoices(int p_IdPrepedimento)
        {
            RemesaDAL remesaDAL = new RemesaDAL();
            IList<int> iids = new List<int>();

            try
            {
                iids = remesaDAL.SelectListInvoices(p_IdPrepedimento);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return iids;
        }

        public IList<int> SelectListInvoicesR(int p_IdREmesa)
        {
            RemesaDAL remesaDAL = new RemesaDAL();
            IList<int> iids = new List<int>();

            try
            {
                iids = remesaDAL.SelectListInvoicesR(p_IdREmesa);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return iids;
        }

		public IList<RemesaReportDocument> SelectRemesaReportDocument(Remesa param)
		{
			try
			{
				RemesaDAL objRemesaDAL = new RemesaDAL();
				return objRemesaDAL.SelectRemesaReportDocument(param);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// Validamos si la factura ya esta remesada o no, regresando el remesa que se creo para esa factura
        /// </summary>
        /// <param name="idFactura"></param>
        /// <returns></returns>
        public Remesa IsSentCustomBroker(int idFactura)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.IsSentCustomBroker(idFactura);
        }

        /// <summary>
        /// Obtenemos la remesa que puediera tener una factura para validar si esta remesada o no
        /// </summary>
        /// <param name="idFactura"></param>
        /// <returns></returns>
        public Remesa SelectInvoiceRemesa(int idFactura)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectInvoiceRemesa(idFactura);
        }

        /// <summary>
        /// Obtenemos la remesa de una fraccion dentro de una factura
        /// </summary>
        /// <param name="idDetalleFactura"></param>
        /// <returns></returns>
        public Remesa SelectInvoiceRemesaXDetallePedimento(int idDetalleFactura)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectInvoiceRemesaXDetallePedimento(idDetalleFactura);
        }

        /// <summary>
        /// Obtenemos todas las remesas de un pedimento 
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public IList<Remesa> SelectRemesasXIdPrepedimento(int idPrepedimento)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectRemesasXIdPrepedimento(idPrepedimento);
        }

        /// <summary>
        /// Obtiene  la información de el CAAT
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public IList<Remesa> SelectCAATByShipmentByIdPrepedimento(int IdPrepedimento)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectCAATByShipmentByIdPrepedimento(IdPrepedimento);
        }

        /// <summary>
        /// Obtiene  la información de el CAAT
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public IList<Remesa> SelectCAATByFacturaByIdPrepedimento(int IdPrepedimento)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectCAATByFacturaByIdPrepedimento(IdPrepedimento);
        }

        /// <summary>
        /// Obtiene  la información de el CAAT
        /// </summary>
        /// <param name="IdPartialShipment"></param>
        /// <returns></returns>
        public IList<Remesa> SelectCAATByShipmentByIdPartialShipment(int IdPartialShipment)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectCAATByShipmentByIdPartialShipment(IdPartialShipment);
        }

        /// <summary>
        /// Obtiene  la información de el CAAT
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public IList<Remesa> SelectCAATByFacturaByIdFactura(int IdFactura)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectCAATByFacturaByIdFactura(IdFactura);
        }

        /// <summary>
        /// Obtiene  la información de el container de la orden embarque
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public IList<Remesa> SelectContainerPartialShipmentByRemesa(int IdFactura)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectContainerPartialShipmentByRemesa(IdFactura);
        }

        /// <summary>
        /// Obtiene  la información de el container de la factura desde el prepedimento
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public IList<Remesa> SelectContainerFacturaXPrepedimentoByRemesa(int IdFactura)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectContainerFacturaXPrepedimentoByRemesa(IdFactura);
        }

        /// <summary>
        /// Obtiene el numero de remesas de el prepedimento
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public int SelectRemesaNumber(int IdPrepedimento)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectRemesaNumber(IdPrepedimento);
        }

        /// <summary>
        /// Obtiene la información de las remesas de acuerdo al documento electronico
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <param name="IdDoda"></param>
        /// <returns></returns>
        public IList<Remesa> SelectRemesaEDocument(int IdPrepedimento, int IdDoda)
        {
            Remesa param = new Remesa { IdPrepedimento = IdPrepedimento, IdDoda = IdDoda };
            RemesaDAL obRemesaDAL = new RemesaDAL();
            return obRemesaDAL.SelectRemesaEDocument(param);
        }

        public void UpdateBundles(int IdRemesa)
        {
            RemesaDAL obRemesaDAL = new RemesaDAL();
             obRemesaDAL.UpdateBundles(IdRemesa);
        }

        public bool IsRemesaModulada(int IdRemesa)
        {
            RemesaDAL timeDAL = new RemesaDAL();

            return timeDAL.IsRemesaModulada(IdRemesa);
        }

        /// <summary>
        /// Actualiza en la remesa las fechas de Preevaluacion y Vo.Bo
        /// </summary>
        /// <param name="param"></param>
        public void ModularRemesa(Remesa param)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.ModularRemesa(param);

            // llama al evento de remesas modulads para que envie el correo
            using (Events.RemesaModulated objEvent = new Events.RemesaModulated())
            {
                objEvent.IdRemesa = param.IdRemesa;
            }
        }

        public void LiberarMercanciaFacturas(Remesa param)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.LiberarMercanciaFacturas(param);
            // No se envian alertas desde la aplicacion porque se hace por un trigger en base de datos (TR_B4UPDATE_CLOSE_NONCONFORMING)

        }

        public void LiberarMercanciaEmbarques(Remesa param)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.LiberarMercanciaEmbarques(param);
            // No se envian alertas desde la aplicacion porque se hace por un trigger en base de datos (TR_B4UPDATE_CLOSE_NONCONFORMING)
        }

        /// <summary>
        /// Obtiene la lista de contenedores del tipo enPerccel 20 y 22G0 de una remesa dada.
        /// </summary>
        /// <param name="idRemesa"></param>
        /// <returns></returns>
        public IList<Remesa> SelectLstContenedoresRemesaById(int idRemesa)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectLstContenedoresRemesaById(idRemesa);
        }

        public IList<Remesa> SelectCantidadRemesas(Remesa param)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectCantidadRemesas(param);
        }

        public void UpdateBrandsNumbersBulks(Remesa param)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.UpdateBrandsNumbersBulks(param);

			// Agrega al log de acciones la actualizacion de Marcas Números y Gran Saldo 
			LogActionBLL objLogActionBLL = new LogActionBLL(li);
			objLogActionBLL.InsertLogAction(3, "Remesa: "+Resources.SupplyTrack.BrandsNumbersBulks, param.IdRemesa);
        }

        public void AddBrandsNumbersBulks(int IdRemesa)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.AddBrandsNumbersBulks(IdRemesa);
        }

        /// <summary>
        /// Actualiza el peso bruto de una remesa dependiendo del peso de la partida
        /// </summary>
        /// <param name="remesa"></param>
        public void UpdatePesoBruto(Remesa remesa)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.UpdatePesoBruto(remesa);
        }

        /// <summary>
        /// Actualiza el peso bruto total de todas las remesas de un pedimento
        /// (Se utiliza al seleccionar remesas en listas de seleccion en pedimentos)
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        public void ActualizaPesoBrutoRemesasXPedimento(int IdPrepedimento)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.ActualizaPesoBrutoRemesasXPedimento(IdPrepedimento);
        }

        public int SelectRemesabyIdRemesaDetail(int IdRemesaDetail)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            return objRemesaDAL.SelectRemesabyIdRemesaDetail(IdRemesaDetail);
        }

        public void ActualizaPesoBrutoRemesa(int IdRemesa)
        {
            RemesaDAL objRemesaDAL = new RemesaDAL();
            objRemesaDAL.ActualizaPesoBrutoRemesa(IdRemesa);
        }

        public DataSet SelectNumberRemesaByIdPrepedimento(int IdPrepedimento)
        {
            RemesaDAL obRemesaDAL = new RemesaDAL();
            return obRemesaDAL.SelectNumberRemesaByIdPrepedimento(IdPrepedimento);
       
        }

		/// <summary>
		/// Valida si una remesa tiene detalle de remesa, si lo tiene regresa
		/// True, de los contrario regresa False
		/// </summary>
		/// <param name="IdRemesa">Parametro del ID de la remesa</param>
		/// <returns>True, si tiene detalle de remesa de lo contrario False</returns>
		public bool TieneDetalleRemesa(int IdRemesa)
		{
			bool siTieneDetalle = false;

			SqlParameter[] sqlParams = new SqlParameter[1];
			sqlParams[0] = new SqlParameter("@IdRemesa", SqlDbType.Int);
			sqlParams[0].Value = IdRemesa;
			
			try
			{
				siTieneDetalle = Convert.ToInt32(Tools.DataSetHelper.ExecuteScalar(Tools.ApplicationSettings.ConnectionString, CommandType.Text,
					"SELECT COUNT(*) FROM ST_Remesa R " +
					"INNER JOIN ST_RemesaDetail RD ON R.IdRemesa = RD.IdRemesa " +
					"WHERE R.IdRemesa = @IdRemesa", sqlParams)
					.ToString()) > 0;
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return siTieneDetalle;
		}
    }
}
