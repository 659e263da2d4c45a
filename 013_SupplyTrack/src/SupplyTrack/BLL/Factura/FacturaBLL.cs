using System;
using System.Web;
using System.Collections;
using System.Collections.Generic;
using BrimelorD.Logic.Exceptions;
using SupplyTrack.BLL.interfaces;
using SupplyTrack.DAL;
using SupplyTrack.Resources;
using SupplyTrack.Objects;
using IBatisNetMLD.Common;
using BrimelorD.Logic;
using BrimelorD.Logic.Data;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.Forms;
using SupplyTrack.DAL.SAP;

namespace SupplyTrack.BLL
{
	public partial class FacturaBLL : GenericBLL<Factura, FacturaDAL, Int32, FacturaFinder>
	{
		/// <summary>
		/// Convert fecha formato.
		/// </summary>
		/// <param name="fecha">Fecha para convertir formato.</param>
		/// <returns>Fecha en nuevo formato.</returns>
		public string ConvertFecha(DateTime? fecha)
		{
			string resultado = string.Empty;
			DateTime fechaMinima = DateTime.MinValue;
			if (fecha != null)
			{
				resultado = fecha.Value.ToString("dd/MM/yyyy");
			}
			return resultado;
		}

		/// <summary>
		/// Metodo para saber si la factura v esta relacionada a un pedimento
		/// </summary>
		/// <param name="idInvoice">Identificador de factura v</param>
		/// <returns>true si algun detalle esta relacionado a un pedimento</returns>
		public bool IsRelatedToPedimento(Int32 idInvoice)
		{
			bool isRelated = false;
			FacturaDAL FacturaDAL = new FacturaDAL();
			FacturaDetalleBLL invoiceDetailBLL = new FacturaDetalleBLL(li);

			FacturaDetalleFinder invoiceDetailFinder = new FacturaDetalleFinder
			{
				IdFactura = idInvoice
			};

			IList<FacturaDetalle> listInvoiceDetail = invoiceDetailBLL.Select(invoiceDetailFinder);

			foreach (var item in listInvoiceDetail)
			{
				if (FacturaDAL.IsRelatedToPedimento(item.IdDetalleFactura))
				{
					isRelated = true;
					break;
				}
			}
			return isRelated;
		}

		/// <summary>
		/// Seleccionar facturas que no tengan cove, comercial_invoice_check y que exista en pedimento
		/// </summary>
		/// <param name="finder">Filtros de busqueda</param>
		/// <returns>Lista con facturas detalladas</returns>
		public IList<FacturaDetalle> SelectInvoicesForCOVE(FacturaFinder finder)
		{
			FacturaDAL FacturaDAL = new FacturaDAL();

			return FacturaDAL.SelectInvoicesForCOVE(finder);
		}

		/// <summary>
		/// Select IdFactura from DataMAssLoading_RelInvoicesToPedimento
		/// </summary>
		/// <param name="finder"></param>
		/// <returns></returns>
		public IList<DataMassLoading_RelInvoicesToPedimento> SelectDataMassLoading_RelInvoicesToPedimento(DataMassLoading_RelInvoicesToPedimento finder)
		{
			FacturaDAL facturaDAL = new FacturaDAL();

			return facturaDAL.SelectDataMassLoading_RelInvoicesToPedimento(finder);
		}

		public DataMassLoading_RelInvoicesToPedimento SelectProcessedRecord_RelInvoicesToPedimento(DataMassLoading_RelInvoicesToPedimento obj)
		{
			FacturaDAL facturaDAL = new FacturaDAL();

			return facturaDAL.SelectProcessedRecord_RelInvoicesToPedimento(obj);
		}

		public void UpdateDataMassLoading_RelInvoicesToPedimento(DataMassLoading_RelInvoicesToPedimento param)
		{
			FacturaDAL facturaDAL = new FacturaDAL();

			facturaDAL.UpdateDataMassLoading_RelInvoicesToPedimento(param);
		}

		/// <summary>
		/// Select Invoice For InvoiceNumber And ClienteProveedorNumber
		/// </summary>
		/// <param name="finder">Object Facturafinder</param>
		/// <returns>IList<Factura></returns>
		public IList<Factura> SelectForInvoiceNumberAndClienteProveedorNumber(FacturaFinder finder)
		{
			FacturaDAL TraficoDAL = new FacturaDAL();

			return TraficoDAL.SelectForInvoiceNumberAndClienteProveedorNumber(finder);
		}

		public string GetInvoiceNumber(int idMaterialType, char operationType, int idCompania)
		{
			string strInvoice = "";
			InvoiceNumberPatternBLL invoicePatternBLL = new InvoiceNumberPatternBLL(li);
			InvoiceNumberPattern invoicePattern = new InvoiceNumberPattern();

			invoicePattern.IdMaterialType = idMaterialType;
			invoicePattern.OperationType = operationType;
			invoicePattern.IdCompany = idCompania;

			invoicePattern = invoicePatternBLL.SelectInvoiceNumberPatternByUniqueKey(invoicePattern);

			if (invoicePattern != null)
			{
				strInvoice = invoicePatternBLL.NextInvoiceNumber(invoicePattern);
			}
			return strInvoice;
		}

		public string GetInvoiceNumberDelivery(int idMaterialType, char operationType, int idCompania, out int IdTipoMaterialEncontrado)
		{
			string strInvoice = "";
			InvoiceNumberPatternBLL invoicePatternBLL = new InvoiceNumberPatternBLL(li);
			InvoiceNumberPattern invoicePattern = new InvoiceNumberPattern();

			invoicePattern.IdMaterialType = idMaterialType;
			invoicePattern.OperationType = operationType;
			invoicePattern.IdCompany = idCompania;

			invoicePattern = invoicePatternBLL.SelectInvoiceNumberPatternByUniqueKeyDelivery(invoicePattern);

			if (invoicePattern != null)
			{
				strInvoice = invoicePatternBLL.NextInvoiceNumber(invoicePattern);
				IdTipoMaterialEncontrado = invoicePattern.IdMaterialType;

			}
			else
			{
				throw new SupplyTrackValidationException(Errors.NoSetupInvoiceNumber);
			}

			return strInvoice;
		}



		public bool IsAutomaticInvoiceNumber(int idMaterialType, char operationType, int idCompania)
		{
			bool flag = false;
			InvoiceNumberPatternBLL invoicePatternBLL = new InvoiceNumberPatternBLL(li);
			InvoiceNumberPattern invoicePattern = new InvoiceNumberPattern();

			invoicePattern.IdMaterialType = idMaterialType;
			invoicePattern.OperationType = operationType;
			invoicePattern.IdCompany = idCompania;

			if (invoicePatternBLL.ExistsActiveInvoiceNumberPattern(invoicePattern))
			{
				flag = true;
			}
			return flag;

		}

    public IList<Factura> SelectFacturaByMaterial(FacturaFinder facturaFinder)
    {
      FacturaDAL facturaDAL = new FacturaDAL();

      return facturaDAL.SelectFacturaByMaterial(facturaFinder);
    }

    public InvoiceNumberPattern getInvoiceNumberPattern(Factura objInvoice)
    {
      FacturaDetalleBLL detailBLL = new FacturaDetalleBLL(li);
      FacturaDetalleFinder detailFinder = new FacturaDetalleFinder();

      detailFinder.IdFactura = objInvoice.IdFactura;

      IList<FacturaDetalle> listDetail = detailBLL.SelectAllFromInvoice(detailFinder);

      InvoiceNumberPattern inp = new InvoiceNumberPattern();

      SettingsBLL settingsBLL = new SettingsBLL(li);
      Parte objParte;
      ParteBLL parteBLL = new ParteBLL(li);
      List<int> idTipoMaterialInvoice = new List<int>();
			String activoMaterialDevoluciones = settingsBLL.SelectMaterialTypePN(li.IdCompany);
			
			foreach (var item in listDetail)
      {
        objParte = parteBLL.Select(item.IdParte);

				if (!string.IsNullOrEmpty(activoMaterialDevoluciones) && activoMaterialDevoluciones.Equals("MLD")){
					if (objParte != null && !idTipoMaterialInvoice.Contains(objParte.IdAnexo))
						idTipoMaterialInvoice.Add(objParte.IdAnexo);
				}else{
					if (objParte != null && !idTipoMaterialInvoice.Contains(objParte.IdTipoMaterial))
						idTipoMaterialInvoice.Add(objParte.IdTipoMaterial);
				}
      }

      if (idTipoMaterialInvoice.Count == 1)
        inp.IdMaterialType = idTipoMaterialInvoice[0];
      else
        if (idTipoMaterialInvoice.Count > 1)
          inp.IdMaterialType = -1;

      inp.OperationType = objInvoice.Compra ? '1' : '2';
      inp.IdCompany = li.IdCompany;

      return inp;
    }

		public void UpdateObjectFacturaCFDI(Factura f)
		{
			new FacturaDAL()
			{
				Map = mapper
			}.UpdateObjectFacturaCFDI(f);
		}

		/// <summary>
		/// Metodo para obtener la lista de facturas para mostrar en ws
		/// </summary>
		/// <param name="finder">FacturaFinder</param>
		/// <returns>Lista de los Ventas de las facturas</returns>
		public IList<ObjectWS> GetListSalesInvoices(FacturaFinder finder)
		{
			try
			{
				FacturaDAL dal = new FacturaDAL();
				return dal.GetListSalesInvoices(finder);
			}
			catch (Exception e)
			{
				throw e;

			}
		}

		/// <summary>
		/// Update IdTipoMaterial in Factura
		/// </summary>
		/// <param name="invoice">Matched invoice</param>
		public void UpdateIdTipoMaterialFactura(Factura invoice)
		{
			new FacturaDAL() { Map = mapper }.UpdateIdTipoMaterialFactura(invoice);
		}

		public DataMassLoading_Invoice SelectDataMassLoading_Invoice(DataMassLoading_Invoice objDataMassLoading_Invoice)
		{
			FacturaDAL dal = new FacturaDAL();
			return dal.SelectDataMassLoading_Invoice(objDataMassLoading_Invoice);
		}

		public void UpdateDataMassLoading_Invoice(DataMassLoading_Invoice objDML_Invoice)
		{
			FacturaDAL dal = new FacturaDAL();
			dal.UpdateDataMassLoading_Invoice(objDML_Invoice);
		}

		public IList<DataMassLoading_Invoice> SelectDMLInvoiceByIdProcessingFile(int IdProcessFile)
		{
			FacturaDAL dal = new FacturaDAL();
			return dal.SelectDMLInvoiceByIdProcessingFile(IdProcessFile);
		}

		public void DeleteDataMassLoading_Invoice(int IdDataMassLoading_Invoice)
		{
			FacturaDAL dal = new FacturaDAL();
			dal.DeleteDataMassLoading_Invoice(IdDataMassLoading_Invoice);
		}

		/// <summary>
		/// Metodo que obtiene la lista de Facturas segun lo registraros DML
		/// </summary>
		/// <param name="obj">Factura con parametros de busqueda</param>
		/// <returns>Lista con facturas</returns>
		public IList<Factura> SelectFacturaDML(Factura obj)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.SelectFacturaDML(obj);
		}

		/// <summary>
		/// Metodo para saber si una factura esta en un preped o remesa
		/// </summary>
		/// <param name="idFactura">Identificador de factura</param>
		/// <returns>Lista de objetos tipo Factura</returns>
		public IList<Factura> isFacturaInDetallesPrepedimentoAndRemesa(int idFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.isFacturaInDetallesPrepedimentoAndRemesa(idFactura);
		}

		/// <summary>
		/// Borra la firma electronica y cove de una factura
		/// </summary>
		/// <param name="IdFactura">Identificador de la factura</param>
		public void DeleteCOVEFromInvoice(int IdFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			Factura factura = new Factura();
			AcuseCOVEBLL acuseBLL = new AcuseCOVEBLL(li);
			AcuseCOVE acuse = new AcuseCOVE();
			//Borrar Firmas Electronicas
			factura.IdFactura = IdFactura;
      factura.UserRequestCOVE = li.Login;
			facturaDAL.DeleteCOVEFromInvoice(factura);
			//Borrar Cove Files
			COVEFilesBLL coveFilesBLL = new COVEFilesBLL(li);
			COVEFiles coveFiles = new COVEFiles();
			IList<COVEFiles> lstCoveFiles = new List<COVEFiles>();
			coveFiles.IdFactura = IdFactura;
			lstCoveFiles = coveFilesBLL.Select(coveFiles);
			foreach (COVEFiles item in lstCoveFiles)
			{
				coveFilesBLL.PhysicalDelete(item.IdCOVEFile);
			}

			//Borrar registros de acuses
			acuse = acuseBLL.SearchAcuseCOVEbyIdInvoice(IdFactura);
			if (acuse != null) {
				acuseBLL.PhysicalDelete(acuse.IdAcuseCOVE);
			}

			COVEInfo objCoveInfo = new COVEInfo();
			IList<COVEInfo> lstcoveinfo = new List<COVEInfo>();
			COVEInfoBLL bllCOVEInfoBLL = new COVEInfoBLL(li);
			COVEInfoDetailBLL bllCOVEInfoDetailBLL = new COVEInfoDetailBLL(li);
			objCoveInfo.IdFactura = IdFactura;
			lstcoveinfo = bllCOVEInfoBLL.Select(objCoveInfo);
			foreach (var item in lstcoveinfo)
			{
				bllCOVEInfoDetailBLL.DeleteByIdCOVEInfo(item.IdCOVEInfo);
				bllCOVEInfoBLL.PhysicalDelete(item.IdCOVEInfo);
			}
		}

		/// <summary>
		/// Select Invoice By Pedimento for Web Service
		/// </summary>
		/// <param name="paramPedimento">Pedimento Finder</param>
		/// <returns>Lista de los objetos de las facturas relacionadas al pedimento</returns>
		public IList<ObjectWS> SelectInvoiceByPedimentoWS(PedimentoFinder paramPedimento)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			try
			{
				return facturaDAL.SelectInvoiceByPedimentoWS(paramPedimento);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Select Invoice for Web Service
		/// </summary>
		/// <returns>Lista de los objetos de las facturas</returns>
		public IList<ObjectWS> SelectInvoiceByAFIWS()
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			AttachedFileInvoice param = new AttachedFileInvoice();
			try
			{
				return facturaDAL.SelectInvoiceByAFIWS(param);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Metodo para traer facturas que ya no tengan un embarque, logica especial para traer facturas de ventas
		/// </summary>
		/// <param name="objFactura">Factura que se modificara/eliminara del embarque</param>
		/// <returns>Retorna lista con facturas</returns>
		public IList<Factura> GetInvoiceListForShipment(FacturaFinder objFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.GetInvoiceListForShipment(objFactura);
		}

		/// <summary>
		/// GEt Idtemplate from invoice
		/// </summary>
		/// <param name="IdFactura">IdFactura</param>
		/// <returns>Retorna id template</returns>
		public int SelectIdInvoiceTemplate(int IdFactura)
		{
			FacturaDAL facturaDal = new FacturaDAL();
			return facturaDal.SelectIdInvoiceTemplate(IdFactura);
		}

		/// <summary>
		/// Select invoices by IdInvoiceTemplate
		/// </summary>
		/// <param name="IdInvoiceTemplate">IdInvoiceTemplate</param>
		/// <returns>Lista de facturas con template</returns>
		public IList<Factura> SelectInvoicesByIdInvoiceTemplate(int IdInvoiceTemplate)
		{
			FacturaDAL facturaDal = new FacturaDAL();
			return facturaDal.SelectInvoicesByIdInvoiceTemplate(IdInvoiceTemplate);
		}

		/// <summary>
		/// Update Invoice Template to NULL
		/// </summary>
		/// <param name="IdInvoiceTemplate">Id InvoiceTemplate</param>
		public void UpdateInvoiceTemplateToNULL(int IdInvoiceTemplate)
		{
			FacturaDAL facturaDal = new FacturaDAL();
			facturaDal.UpdateInvoiceTemplateToNULL(IdInvoiceTemplate);
		}

		/// <summary>
		/// Metodo para saber si una factura ya tiene factura hija ligada a pedimento
		/// </summary>
		/// <param name="factura">Factura</param>
		/// <returns>el id de la factura hija</returns>
		public int ExistsInvoiceCopyLinkedToPedimentoCode(Factura factura)
		{
			FacturaDAL facturaDal = new FacturaDAL();
			return facturaDal.ExistsInvoiceCopyLinkedToPedimentoCode(factura);
		}

		/// <summary>
		/// Metodo para copiar facturas
		/// </summary>
		/// <param name="facturaOriginal">Factura original con id</param>
		/// <returns>Retorna el id de la factura nueva</returns>
		public int CopyInvoice(Factura facturaOriginal)
		{
			int idFacturaHija = 0;
			FacturaDAL facturaDal = new FacturaDAL();
			idFacturaHija = facturaDal.CopyInvoice(facturaOriginal, li);
			if (idFacturaHija > 0)
			{
				//Copiar los detalles de las facturas
				FacturaDetalleBLL _invoiceDetailBLL = new FacturaDetalleBLL(li);
				IList<FacturaDetalle> listInvoiceDetail;
				FacturaDetalle invoiceDetail = new FacturaDetalle();
				invoiceDetail.IdFactura = facturaOriginal.IdFactura;
				listInvoiceDetail = _invoiceDetailBLL.SelectInvoiceDetailbyIdInvoice(invoiceDetail);
				if (listInvoiceDetail != null && listInvoiceDetail.Count > 0)
				{
					FacturaDetalle facturaDetail;
					foreach (FacturaDetalle item in listInvoiceDetail)
					{
						facturaDetail = new FacturaDetalle();
						facturaDetail.IdFactura = idFacturaHija;
						facturaDetail.IdDetalleFactura = item.IdDetalleFactura;
						facturaDal.CopyInvoiceDetail(facturaDetail, li);
					}
				}
			}

			return idFacturaHija;
		}

		public IList<Factura> SelectInvoicesInRelationship(string NumeroRelacionFacturas)
		{
			FacturaDAL facturaDal = new FacturaDAL();
			return facturaDal.SelectInvoicesInRelationship(NumeroRelacionFacturas);
		}

		public IList<Factura> SelectInvoicesByNumeroOperacion(string NumeroOperacion)
		{
			FacturaFinder finder = new FacturaFinder();

			finder.IdCompania = li.IdCompany;
			finder.RequestCOVE = NumeroOperacion;

			FacturaDAL facturaDal = new FacturaDAL();
			return facturaDal.SelectInvoicesByNumeroOperacion(finder);
		}


		/// <summary>
		/// Obtener el certificado de la clave y firma la factura
		/// </summary>
		/// <param name="headerInvoiceForCove">Lista de datos relacionados con las facturas seleccionadas para COVE</param>
		public void ObtenerFirmaFactura(Pag_AsignarAgenteAduanal.HeaderInvoiceForCove headerInvoiceForCove)
		{
			EnvelopeCOVEBLL envelopeCOVEBLL = new EnvelopeCOVEBLL(HttpContext.Current.Server.MapPath("../../"), headerInvoiceForCove.TipoFigura);
			envelopeCOVEBLL.lstInvoiceRowForCove = headerInvoiceForCove.lstInvoiceForActions;
      envelopeCOVEBLL.RequestCoveByDetail = headerInvoiceForCove.RequestCoveByDetail;
			envelopeCOVEBLL.getInformation(envelopeCOVEBLL.lstInvoiceRowForCove[0].IdPatente, envelopeCOVEBLL.lstInvoiceRowForCove[0].IdFiel, envelopeCOVEBLL.lstInvoiceRowForCove[0].IdCompany);
			envelopeCOVEBLL.idFactura = envelopeCOVEBLL.lstInvoiceRowForCove[0].IdFactura;
			envelopeCOVEBLL.IsAdenda = false;
			string cadena = envelopeCOVEBLL.ObtenerFirmaFactura(headerInvoiceForCove);
			string sello = envelopeCOVEBLL.CreateFirmaElectronica(cadena, envelopeCOVEBLL.lstInvoiceRowForCove[0].IdFiel);
			Factura fact = new Factura();
			fact.IdFactura = envelopeCOVEBLL.idFactura;
			fact.Sello = sello;
			FacturaDAL dal = new FacturaDAL();
			dal.UpdateFirma(fact);
		}

		public void UpdateDischargedInvoice(int IdInvoice)
		{
			FacturaDAL DAL = new FacturaDAL();
			DAL.UpdateDischargedInvoice(IdInvoice);
		}


		/// <summary>
		/// Metodo para saber si ya se mandó la factura al ERP
		/// </summary>
		/// <param name="IdDetalleFactura">Identificador del detalle</param>
		/// <returns>boleano, true para ya exportado false para no ha sido expportado</returns>
		public bool CheckIfSentERP(int IdDetalleFactura)
		{
			try
			{
				FacturaDAL _dal = new FacturaDAL(); ;
				return _dal.CheckIfSentERP(IdDetalleFactura);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public bool IsFacturaModulated(int IdFactura)
		{
			FacturaDAL dal = new FacturaDAL();
			return dal.IsFacturaModulated(IdFactura);
		}

		/// <summary>
		/// Update ObjectFactura madulado
		/// </summary>
		/// <param name="objFactura"></param>
		public void ModularFactura(Factura objFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			objFactura.LoginModulacion = li.Login;
			facturaDAL.ModularFactura(objFactura);
			if (objFactura.Compra)
			{
				using (var events2 = new SupplyTrack.Events.PurchaseInvoiceModulated())
				{
					events2.IdPurchaseInvoice = objFactura.IdFactura;
				}
			}
			else
			{
				using (var events2 = new SupplyTrack.Events.SalesInvoiceModulated())
				{
					events2.IdSalesInvoice = objFactura.IdFactura;
				}
			}
		}

		public Factura FacturaCongelado(int IdFactura)
		{
			FacturaDAL DAL = new FacturaDAL();
			return DAL.FacturaCongelado(IdFactura);
		}

		/// <summary>
		/// Select Invoice By NF for Web Service
		/// </summary>
		/// <param name="finder">Finder con los parametros d ela nota de factura</param>
		/// <returns>Lista de los objetos de las facturas relacionadas al pedimento</returns>
		public IList<ObjectWS> SelectInvoiceByNF(FacturaFinder finder)
		{

			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			try
			{

				return facturaDAL.SelectInvoiceByNF(finder);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}

		}

		/// <summary>
		/// Select Invoice By NC for Web Service
		/// </summary>
		/// <param name="finder">Finder con los parametros d ela nota de factura</param>
		/// <returns>Lista de los objetos de las facturas relacionadas al pedimento</returns>
		public IList<ObjectWS> SelectInvoiceByNC(FacturaFinder finder)
		{

			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			try
			{

				return facturaDAL.SelectInvoiceByNC(finder);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Select Invoice for Web Service
		/// </summary>
		/// <param name="idFactura">int </param>
		/// <returns>Objeto factura</returns>
		public Factura SelectTipoStatusIndicadorestadoByIdFactura(int idFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			try
			{
				return facturaDAL.SelectTipoStatusIndicadorestadoByIdFactura(idFactura);
			}
			catch (Exception ex)
			{


				throw ex;
			}
		}

		#region "COVE"
		/// <summary>
		/// Metodo para saber si la factura tiene COVE
		/// </summary>
		/// <param name="IdFactura">Identificador de la factura</param>
		/// <returns>Estado del COVE de la factura</returns>
		public string TieneCOVE(int IdFactura)
		{
			try
			{
				FacturaDAL _dal = new FacturaDAL();
				return _dal.TieneCOVE(IdFactura);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Metodo para saber el estado del pedimento de la factura
		/// </summary>
		/// <param name="IdFactura">Identificador de la factura</param>
		/// <returns>Estado del pedimento de la factura</returns>
		public string selectPedimentoStatus(int IdFactura)
		{
			try
			{
				FacturaDAL _dal = new FacturaDAL();
				return _dal.selectPedimentoStatus(IdFactura);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		public bool IsSubdividedByIdFactura(int IdFactura)
		{
			try
			{
				FacturaDAL _dal = new FacturaDAL();
				return _dal.IsSubdividedByIdFactura(IdFactura);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

    public SupplyTrack.Objects.Factura SelectCompanyFromUrlIdInvoice(int idFactura)
    {
      SupplyTrack.DAL.FacturaDAL facturaDAL = new SupplyTrack.DAL.FacturaDAL();
      facturaDAL.Map = mapper;

      try
      {
        return facturaDAL.SelectCompanyFromUrlIdInvoice(idFactura);
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

		public bool LigadaPedimentoV1(int IdFactura)
		{
			try
			{
				FacturaDAL dal = new FacturaDAL();
				return dal.LigadaPedimentoV1(IdFactura);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		#endregion

		#region obtener valores edocument
		/// <summary>
		/// Select the values of the invoices are going to be modify
		/// </summary>
		/// <param name="idFactura">Identificador de factura</param>
		/// <returns>Object factura with total values</returns>
		public Factura SelectValoresFacturas(int idFactura)
		{

			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;

			try
			{
				return facturaDAL.SelectValoresFacturas(idFactura);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		#endregion

		/// <summary>
		/// Metodo para actualizar los totales del encabezado de la factura
		/// </summary>
		/// <param name="invoice">Facturaobjeto</param>
		public void UpdateTotalesEncabezado(Factura invoice)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;

			try
			{
				facturaDAL.UpdateTotalesEncabezado(invoice);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}


    /// <summary>
		/// Metodo para actualizar los incrementables de la factura
		/// </summary>
		/// <param name="invoice">Facturaobjeto</param>
		public void UpdateObjectFacturaIncrementables(Factura invoice)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;

			try
			{
				facturaDAL.UpdateObjectFacturaIncrementables(invoice);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Metodo para obtener de una lista de facturas los tags <Observaciones> existentes
		/// </summary>
		/// <param name="idFacturas">Ids separados por comas que se devolvieron</param>
		/// <returns>cadena</returns>
		public string GetObservacionesFromFacturas(string idFacturas)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.GetObservacionesFromFacturas(idFacturas);
		}

		/// <summary>
		/// Metodo para seleccionar factura para adenda
		/// </summary>
		/// <param name="value">Número de factura a buscar.</param>
		/// <returns>Lista de los objetos de las facturas</returns>
		public IList<ObjectWS> SelectInvoiceForAdenda(string value)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			FacturaFinder finder = new FacturaFinder();

			finder.NumeroFactura = value;
			finder.IdCompania = li.IdCompany;
			finder.Culture = li.Culture;

			return facturaDAL.SelectInvoiceForAdenda(finder);
		}
		public IList<ObjectWS> SelectInvoiceRelationForAdenda(string value)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			FacturaFinder finder = new FacturaFinder();

			finder.NumeroFactura = value;
			finder.IdCompania = li.IdCompany;
			finder.Culture = li.Culture;

			return facturaDAL.SelectInvoiceRelationForAdenda(finder);
		}

		/// <summary>
		/// Metodo que selecciona facturas de una relación por numero de relación
		/// </summary>
		/// <param name="NumeroRelacionFacturas">Número de la relación de facturas a buscar</param>
		/// <returns>Lista de facturas</returns>
		public IList<Factura> SelectInvoicesFromRelation(string NumeroRelacionFacturas)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			FacturaFinder finder = new FacturaFinder();

			finder.NumeroRelacionFacturas = NumeroRelacionFacturas;
			finder.IdCompania = li.IdCompany;
			finder.Culture = li.Culture;

			return facturaDAL.SelectInvoicesFromRelation(finder);
		}

		/// <summary>
		/// Metodo para saber si una factura esta relaciondad a un Pedimento Virtual
		/// </summary>
		/// <param name="IdFactura">Identificador de factura</param>
		/// <returns>Flag, true relacionado a P V false no relacionado</returns>
		public bool InvoiceRelatedVirtualPedimento(int IdFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.InvoiceRelatedVirtualPedimento(IdFactura);
		}

		/// <summary>
		/// Metodo para saber el tipo de factura
		/// </summary>
		/// <param name="NumeroFactura">Número de la factura</param>
		/// <returns>flag true (compra) false (venta)</returns>
		public bool SelectTipoFactura(string NumeroFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.SelectTipoFactura(NumeroFactura);
		}

		/// <summary>
		/// Metodo para sacar el id de una factura a por numero de factura
		/// </summary>
		/// <param name="NumeroFactura">Número de la factura</param>
		/// <returns>Identificador</returns>
		public int SelectIdFactura(string NumeroFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.SelectIdFactura(NumeroFactura);
		}

		/// <summary>
		/// Metodo para Select una factura a por numero de factura
		/// </summary>
		/// <param name="NumeroFactura">Número de la factura</param>
		/// <returns>Objeto factura</returns>
		public Factura SelectFacturaNumerofactura(string NumeroFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.SelectFacturaNumerofactura(NumeroFactura);
		}

		/// <summary>
		/// Metodo para obtener si una facturava a funger certificado
		/// </summary>
		/// <param name="idFactura">Identificador de factura</param>
		/// <returns>flag</returns>
		public bool GetFungeCertificadoOrigen(int idFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.GetFungeCertificadoOrigen(idFactura);
		}

		/// <summary>
		/// Metodo para obtener el numero de exportador autorizado
		/// </summary>
		/// <param name="idFactura">Identificador de factura</param>
		/// <returns>el numero de exportador</returns>
		public string GetNumeroExportadorAutorizado(int idFactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.GetNumeroExportadorAutorizado(idFactura);
		}


		/// <summary>
		/// Metodo para obtener la lista de facturas por proveedor para el ws
		/// </summary>
		/// <param name="value">Número a buscar</param>
		/// <param name="compraventa">Tipo</param>
		/// <param name="idProveedor">Id de proveedor</param>
		/// <returns>Lista de los objetos de las facturas</returns>
		public IList<ObjectWS> GetListInvoiceBySupplier(string value, int compraventa, int idProveedor)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			FacturaFinder finder = new FacturaFinder
			{
				NumeroFactura = value.Trim(),
				IdProveedor = idProveedor > 0 ? idProveedor : -1,
				Compra = (compraventa == 1),
				TemporaryNumber = compraventa.ToString()
			};
			try
			{
				return facturaDAL.GetListInvoiceBySupplier(finder);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Metodo para obtener facturas con cove por su valor
		/// </summary>
		/// <param name="value">Valor del cove a buscar</param>
		/// <returns>Lista de facturas</returns>
		public IList<ObjectWS> GetListCOVEs(string value)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			FacturaFinder finder = new FacturaFinder
			{
				EDocument = value.Trim(),
			};
			try
			{
				return facturaDAL.GetListCOVEs(finder);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Metodo para buscar Cove por compañia
		/// </summary>
		/// <param name="value">Valor del cove</param>
		/// <param name="IdCompany">Id de la compañia</param>
		/// <returns>Lista de facturas con cove</returns>
		public IList<ObjectWS> GetListCOVEsByCompany(string value, int IdCompany)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			facturaDAL.Map = mapper;
			FacturaFinder finder = new FacturaFinder
			{
				EDocument = value.Trim(),
				IdCompania = IdCompany
			};
			try
			{
				return facturaDAL.GetListCOVEsByCompany(finder);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Select factura By COVE para la sincronizacion
		/// </summary>
		/// <param name="COVE">Número de COVE</param>
		/// <returns>Objeto factura</returns>
		public Factura SelectFacturaByCOVE(string COVE)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			try
			{
				return facturaDAL.SelectFacturaByCOVE(COVE);
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Metodo para traer la factura por id
		/// </summary>
		/// <param name="idfactura">Identificador de factura</param>
		/// <returns>Objeto factura</returns>
		public Factura Selectfactura(int idfactura)
		{
			FacturaDAL facturaDAL = new FacturaDAL();
			return facturaDAL.Selectfactura(idfactura);
		}

		#region "COVE"



		/// <summary>
		/// Metodo para saber si la factura tiene COVE en ML
		/// </summary>
		/// <param name="IdFactura">Identificador de la factura</param>
		/// <returns>Estado del COVE de la factura</returns>
		public bool TieneCOVEenML(int IdFactura)
		{
			try
			{
				FacturaDAL _dal = new FacturaDAL();
				return _dal.TieneCOVEenML(IdFactura);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion
		#region verificar pedimento pagado

		/// <summary>
		/// Metodo para verificar si los detalles de la factuen compra tienen pedimento pagado
		/// </summary>
		/// <param name="IdFactura">Identidicador de la factura</param>
		/// <returns>Valor del query selecionado</returns>
		public bool FacturaxPedimentosPagados(int IdFactura)
		{
			try
			{
				FacturaDAL _dal = new FacturaDAL();
				return _dal.FacturaxPedimentosPagados(IdFactura);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Metodo para veirificar si la factura ya tiene al menos un embarque registrado
		/// </summary>
		/// <param name="IdFactura">Identificador de la factura</param>
		/// <returns>Valor del query selecionado</returns>
		public bool FacturaxEmbarque(int IdFactura)
		{
			try
			{
				FacturaDAL _dal = new FacturaDAL();
				return _dal.FacturaxEmbarque(IdFactura);
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion
		#region DataMasssLoading Facturas pedimento A24
		public DataMassLoading_FacturaPedimentoA24 SelectDataMassLoading_FacturaPedimentoA24(DataMassLoading_FacturaPedimentoA24 objDataMassLoading_FacturaPedimentoA24)
		{
			FacturaDAL dal = new FacturaDAL();
			return dal.SelectDataMassLoading_FacturaPedimentoA24(objDataMassLoading_FacturaPedimentoA24);
		}

		public void UpdateDataMassLoading_FacturaPedimentoA24(DataMassLoading_FacturaPedimentoA24 objDataMassLoading_FacturaPedimentoA24)
		{
			FacturaDAL dal = new FacturaDAL();
			dal.UpdateDataMassLoading_FacturaPedimentoA24(objDataMassLoading_FacturaPedimentoA24);
		}
		#endregion
	}
}
