/*
 * Handles shipping notices: it saves notice headers through ShippingNoticeDAL inside the shared
 * iBATIS mapper session, imports notices and their detail lines from a web-service XML document,
 * creates material consumption records for shipped quantities, and derives values that the sales
 * orders behind a notice's details have in common. LoadXML drives the import. For each notice node
 * it checks the header fields into a WSTransferParam error collector, resolves the company,
 * customer and destination location, adds or updates the header, and then calls
 * loadShippingNoticeDetail. That method adds or updates each detail and ends with
 * ValidateUpdateInsertDetails, which deletes stored details missing from the document. The
 * WSTransferParam error flag is only ever set inside LoadXML, so once any notice or detail records
 * an error, every later save in the same document is skipped. Transactions go through this.mapper,
 * and Update commits only a transaction it began itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using IBatisNet.Common;
using SupplyTrack.Exceptions;
using System.Data;
using SupplyTrack.Tools;
using SupplyTrack.Resources;
using SupplyTrack.Resources.Log;
using static SupplyTrack.Resources.Errors;
using static SupplyTrack.Resources.SupplyTrack;
using SupplyTrack.Resources.Warning;
using SupplyTrack.Resources.Legend;
using SupplyTrack.Resources.SQL;
using SupplyTrack.Resources.Logic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;
using Brimelor.Shared.Reporting;
using SupplyTrack.Objects.DAO;
using System.Collections;
using SupplyTrack.Events;

namespace SupplyTrack.BLL
{
	/// <summary>
	/// The inherited Select(int), Insert and Update, together with the mapper field, are used
	/// throughout; most methods build helper BLL objects on the fly and pass them the same
	/// inherited login field.
	/// </summary>
	public class ShippingNoticeBLL : GenericBLL<ShippingNotice, SupplyTrack.DAL.ShippingNoticeDAL, int, ShippingNotice>
	{

		/// <summary>
		/// Enum ShippingNoticeTransactionType
		/// </summary>
		public enum ShippingNoticeTransactionType
		{
			/// <summary>
			/// New shipping notice.
			/// </summary>
			NEW_SHIPPING_NOTICE,
			/// <summary>
			/// Modified shipping notice.
			/// </summary>
			MODIFIED_SHIPPING_NOTICE,
			/// <summary>
			/// Closed shipping notice.
			/// </summary>
			CLOSED_SHIPPING_NOTICE,
			/// <summary>
			/// Confirmed shipping notice.
			/// </summary>
			CONFIRMED_SHIPPING_NOTICE
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ShippingNoticeBLL" /> class.
		/// </summary>
		/// <param name="info">The info.</param>
		public ShippingNoticeBLL(LoginInfo info)
			: base(info)
		{
		}

		/// <summary>
		/// Obteniendo objetos ShippingNotice
		/// </summary>
		/// <param name="p_ShippingNotice">Objeto ShippingNotice</param>
		/// <returns>Retorna lista de objetos</returns>
		public IList<ShippingNotice> Get(ShippingNotice p_ShippingNotice)
		{
			// Guardamos la Sesión actual de Ibatis
			SupplyTrack.DAL.ShippingNoticeDAL dal = new SupplyTrack.DAL.ShippingNoticeDAL();
			// Binding the DAL to this BLL's mapper makes the select run in the same iBATIS
			// session, and so inside any transaction a caller has open.
			dal.Map = this.mapper;
			// Creamos listado
			IList<ShippingNotice> listado = new List<ShippingNotice>();
			try
			{
				// Llamada al DAL
				listado = dal.Select(p_ShippingNotice);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			//Devolvemos los datos
			return listado;
		}

		/// <summary>
		/// Inserta el aviso de envío asignándole el siguiente folio
		/// </summary>
		/// <param name="gen">
		/// Objeto ShippingNotice
		/// </param>
		/// <returns>
		/// int
		/// </returns>
		public override int Insert(ShippingNotice gen)
		{
			// The folio is filled in just before base.Insert, so every notice that passes through
			// this override gets the next folio from NumberPatternBLL. That includes Add and the
			// new-notice branch of LoadXML, and any folio already on the object is overwritten.
			NumberPatternBLL blNumberPattern = new NumberPatternBLL(li);
			// The pattern asks for a number length of 10; a null result from the number generator
			// is stored as an empty string, not as null.
			gen.Folio = blNumberPattern.NextShippingNoticeFolioNumber(new NumberPattern() { NumberLength = 10 }) ?? string.Empty;
			return base.Insert(gen);
		}

		/// <summary>
		/// Adds the specified p_ shipping notice.
		/// </summary>
		/// <param name="p_ShippingNotice">The p_ shipping notice.</param>
		/// <returns>System.Int32.</returns>
		public int Add(ShippingNotice p_ShippingNotice)
		{
			// This -1 is only a starting value: on success it is replaced by Insert's result, and
			// on failure the method throws instead of returning.
			int id = -1;
			try
			{
				id = this.Insert(p_ShippingNotice);
			}
			catch (Exception ex)
			{
				// A rollback happens only when a session is open, so an Add called outside any
				// transaction just rethrows.
				if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
				throw ex;
			}
			return id;
		}

		/// <summary>
		/// Updates the specified p_ shipping notice.
		/// </summary>
		/// <param name="p_ShippingNotice">The p_ shipping notice.</param>
		/// <exception cref="System.Exception">Error updating Shipping notice.</exception>
		public override void Update(ShippingNotice p_ShippingNotice)
		{
			// Only the header DAL is bound to this.mapper; the detail DAL is used as created.
			SupplyTrack.DAL.ShippingNoticeDAL dalShippingNotice = new SupplyTrack.DAL.ShippingNoticeDAL();
			SupplyTrack.DAL.ShippingNoticeDetailDAL dalShippingNoticeDetail = new SupplyTrack.DAL.ShippingNoticeDetailDAL();
			dalShippingNotice.Map = this.mapper;
			try
			{
				// flag is true when a caller already has a session open. Update then joins that
				// transaction and leaves the commit to the caller; otherwise it begins its own
				// transaction and commits it at the end.
				bool flag = false;
				if (mapper.IsSessionStarted)
				{
					flag = true;
				}
				else
				{
					mapper.BeginTransaction();
				}

				// When the TransmitSalesOrderToShippingNotice setting is off and the notice
				// arrives closed, a detail update carrying Valid = true and the notice id is
				// issued before the header is written. AllowClose reads the same setting and the
				// same Valid flag.
				bool isTransmitSOtoSNEnabled = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool(
					ActiveSetting.TransmitSalesOrderToShippingNotice.ToString()).BoolResult;
				if (!isTransmitSOtoSNEnabled && p_ShippingNotice.Closed)
					dalShippingNoticeDetail.Update(new ShippingNoticeDetail() { Valid = true, IdShippingNotice = p_ShippingNotice.IdShippingNotice });

				// The header is written from the object as given, so fields the caller left at
				// their defaults are written as such; LoadXML passes an object built only from XML
				// values.
				dalShippingNotice.Update(p_ShippingNotice);
				if (!flag)
				{
					mapper.CommitTransaction();
				}
			}
			catch (Exception ex)
			{
				// The rollback undoes whatever session is open, including one a caller began. The
				// new exception carries ex.InnerException, not ex, as its inner exception.
				if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
				throw new Exception("Error updating Shipping notice.", ex.InnerException);
			}
		}

		/// <summary>
		/// Reads the incoming document into the generated XmlV2Class wrapper and imports its
		/// notices. It writes either the collected error text or the OK message into the document's
		/// Log node, registers that log with WebServiceClass, and returns the whole document, with
		/// the log added, in ResultObjects.XMLDoc.
		/// </summary>
		public ResultObjects LoadXML(System.Xml.XmlDocument xmlDoc, LoginInfo objLoginInfo, Int32 idLogWebService, WSTransferParam objWSTransferParam)
		{
			//Carga XML
			XmlV2Class.ShippingNotice.ShippingNotice3 XmlDocData = XmlV2Class.ShippingNotice.ShippingNotice3.LoadFromString(xmlDoc.InnerXml);

			// Only the first ShippingNotices element is read; any later ShippingNotices elements
			// are not processed.
			XmlV2Class.ShippingNotice.ShippingNoticesType XmlShippingNotice = XmlDocData.ShippingNotices.First;


			// This collection holds the ShippingNotice nodes walked by the loop below; each node
			// yields one header plus its details.
			XmlV2Class.ShippingNotice.ShippingNoticesType.MemberElement_ShippingNotice4 shippingNoticeElements = XmlShippingNotice.ShippingNotice4;

			// Se recupera el nodo log (para agregar errores detectados).
			XmlV2Class.ShippingNotice.Log xmlLog;

			// Al tratarse de un xsd:choice es posible que su valor no exista, en tal caso
			// es necesario especificarlo con el método Exists().
			if(XmlShippingNotice.Log2.Exists)
			{
				// El XSD nos indica que el nodo Log puede existir multiples veces por documento,
				// sin embargo, es una costumbre establecida que dicho nodo es unico. 
				// Por tal motivo se recupera usando el método First, el cual siempre recupera el
				// primer  elemento coincidente.
				xmlLog = XmlShippingNotice.Log2.First;
			}
			else
			{
				// El método Append es usado para agregar nuevos nodos a tipos complejos que los permiten.
				// Se retorna el elemento creado, de este modo se puede manipular de manera homologa al caso Exists() en el if.
				xmlLog = XmlShippingNotice.Log2.Append();
			}

			// The whole loop body is one try block. Any exception while handling a notice,
			// validation exceptions included, is logged and rethrown. That ends the import before
			// the log node is written, the log is registered or a result is returned.
			foreach (XmlV2Class.ShippingNotice.ShippingNotice2 shippingNoticeNode in shippingNoticeElements)
				try
				{
					// A fresh object is built per node, so an update writes only values taken from
					// the XML, not the stored row.
					ShippingNotice shippingNoticeObject = new ShippingNotice();
					
					// The stored notice with the same folio, if any, supplies IdShippingNotice. A
					// positive id at the save step turns the save into an Update instead of an
					// Add.
					IList<ShippingNotice> lstselectShippingNotice = this.Get(new ShippingNotice() { Folio = shippingNoticeNode.Folio.Value });
					if (lstselectShippingNotice.Count > 0)
					{
						shippingNoticeObject.IdShippingNotice = lstselectShippingNotice[0].IdShippingNotice;
					}

					//Number
					if (shippingNoticeNode.Folio.Exists())
					{
						if (!String.IsNullOrEmpty(shippingNoticeNode.Folio.Value))
						{
							shippingNoticeObject.Folio = shippingNoticeNode.Folio.Value;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.FolioNotExist;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.FolioNotExist;
						objWSTransferParam.ErrorString += "\n";
					}
					//Confirmed
					if (shippingNoticeNode.Confirmed.Exists())
					{
						// La propiedad Value del nodo nos da el valor Y/N indicado en el XSD
						if (!String.IsNullOrEmpty(shippingNoticeNode.Confirmed.Value.ToString()))
						{
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.ConfirmedShippingNoticeNotExist;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.ConfirmedShippingNoticeNotExist;
						objWSTransferParam.ErrorString += "\n";
					}
					//Closed
					if (shippingNoticeNode.Closed.Exists())
					{
						// La propiedad Value del nodo nos da el valor Y/N indicado en el XSD
						if (!String.IsNullOrEmpty(shippingNoticeNode.Closed.Value.ToString()))
						{
							// The XSD's Y/N value arrives as a bool. Closed matters downstream
							// because Update uses it to decide whether details are marked Valid.
							shippingNoticeObject.Closed = shippingNoticeNode.Closed.Value;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.ClosedError;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.ClosedError;
						objWSTransferParam.ErrorString += "\n";
					}
					//Date
					if (shippingNoticeNode.Date.Exists)
					{
						if (!String.IsNullOrEmpty(shippingNoticeNode.Date.First.Value.ToString()))
						{
							shippingNoticeObject.ShippingDate = shippingNoticeNode.Date.First.Value.GetDateTime(false);
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += LogMessages.InvalidDateTimeValue;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += LogMessages.InvalidDateTimeValue;
						objWSTransferParam.ErrorString += "\n";
					}
					//EntryNumber
					if (shippingNoticeNode.EntryNumber.Exists)
					{
						if (!String.IsNullOrEmpty(shippingNoticeNode.EntryNumber.First.Value))
						{
							shippingNoticeObject.EntryNumber = shippingNoticeNode.EntryNumber.First.Value;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.ErrorEntryNumber;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.ErrorEntryNumber;
						objWSTransferParam.ErrorString += "\n";
					}
					//SealNumber
					if (shippingNoticeNode.SealNumber.Exists)
					{
						if (!String.IsNullOrEmpty(shippingNoticeNode.SealNumber.First.Value))
						{
							shippingNoticeObject.SealNumber = shippingNoticeNode.SealNumber.First.Value;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.SealNumber;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.SealNumber;
						objWSTransferParam.ErrorString += "\n";
					}
					//DriverName
					if (shippingNoticeNode.DriverName.Exists)
					{
						if (!String.IsNullOrEmpty(shippingNoticeNode.DriverName.First.Value))
						{
							shippingNoticeObject.DriverName = shippingNoticeNode.DriverName.First.Value;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.ErrorDriverName;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.ErrorDriverName;
						objWSTransferParam.ErrorString += "\n";
					}
					//TrailerNumber
					if (shippingNoticeNode.TrailerNumber.Exists)
					{
						if (!String.IsNullOrEmpty(shippingNoticeNode.TrailerNumber.First.Value))
						{
							shippingNoticeObject.TrailerNumber = shippingNoticeNode.TrailerNumber.First.Value;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.ErrorTrailerNumber;
							objWSTransferParam.ErrorString += "\n";
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.ErrorTrailerNumber;
						objWSTransferParam.ErrorString += "\n";
					}
					//Validando Header del Shipping Notice XML
					EntidadBLL bl = new EntidadBLL(li);
					// ValidCompany must return a positive id, otherwise DisabledEntity is
					// reported. The same id is later passed to loadShippingNoticeDetail to scope
					// the sales order and packing list lookups.
					int idEntidad = WebServiceValidation.ValidCompany(shippingNoticeNode.CompanyNumber.Value);
					if (idEntidad > 0)
					{
						shippingNoticeObject.IdCompany = idEntidad;
						// The destination company's type text is turned into a char by
						// Definedtype. The customer is then matched by both company number and
						// that type, and the first match is used.
						char customerType = bl.Definedtype(shippingNoticeNode.DestinationLocation.First.Company.First.Type2.First.Value);
						IList<Entidad> lstCustomer = bl.SelectEntities(new EntidadFinder() { NumeroEntidad = shippingNoticeNode.DestinationLocation.First.Company.First.CompanyNumber.Value, Tipo = customerType });
						if (lstCustomer.Count > 0)
						{
							UbicacionBLL blUbication = new UbicacionBLL(li);
							// The destination location is looked up inside the matched customer by
							// location number, and the first match gives IdDestinationLocation.
							IList<Ubicacion> ubication = blUbication.SelectLocationOfCompany(
							new UbicacionFinder()
							{
								IdEntidad = lstCustomer[0].IdEntidad,
								NumeroUbicacion = shippingNoticeNode.DestinationLocation.First.Location2.First.LocationNumber.Value
							});
							if (ubication.Count > 0)
							{
								shippingNoticeObject.IdDestinationLocation = ubication[0].IdUbicacion;
								// The save runs only when no error has been recorded yet. Because
								// the flag is shared across the whole document, an error on an
								// earlier notice also blocks this one.
								if (!objWSTransferParam.ErrorFlag)
								{
									if (shippingNoticeObject.IdShippingNotice > 0)
										this.Update(shippingNoticeObject);
									else
										shippingNoticeObject.IdShippingNotice = this.Add(shippingNoticeObject);

									// Details are loaded only after the header is saved, so a new
									// notice passes the id returned by Add.
									loadShippingNoticeDetail(shippingNoticeNode, li, idLogWebService, objWSTransferParam, shippingNoticeObject.IdShippingNotice, idEntidad);
								}
							}
							else
							{
								objWSTransferParam.ErrorFlagTrue();
								objWSTransferParam.ErrorString += Errors.LocationNotFound;
							}
						}
						else
						{
							// A missing customer is reported with the same LocationNotFound
							// message as a missing location.
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.LocationNotFound;
						}
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						objWSTransferParam.ErrorString += Errors.DisabledEntity;
					}

				}
				catch (Exception ex)
				{
					// The message joins the generic load prefix with the notice message, where the
					// node's folio replaces the #shippingNoticeFolio# marker. A validation
					// exception's own message is added on a new line, and the original exception
					// is kept as the inner exception.
					SupplyTrackUnhandledException exception = new SupplyTrackUnhandledException(
						Resources.LogMessages.WSInternalErrorLoading +
						Resources.LogMessages.WS_UnhandledExceptionShippingNotice.Replace("#shippingNoticeFolio#", shippingNoticeNode.Folio.Value) +
						(ex is SupplyTrackValidationException ? String.Concat('\n', ex.Message) : String.Empty), ex);
					// The error is written to the error log before it is rethrown.
					ErrorLogBLL.InsertErrorLog(exception, li);
					throw exception;
				}
			// A single log text entry is appended: the full collected error string when any error
			// was flagged, otherwise the OK resource text.
			if (objWSTransferParam.ErrorFlag)
				xmlLog.LogText.Append().Value = objWSTransferParam.ErrorString;
			else
				xmlLog.LogText.Append().Value = Resources.LogMessages.OK;

			// The registered log gets the log node, the raw error string and a document number
			// taken from the incoming xmlDoc for the ShippingNotices service type.
			WebServiceClass.RegisterLog(li, idLogWebService, xmlLog.Node, objWSTransferParam.ErrorString, WebServiceClass.GetDocumentNumber(WebServiceType.ShippingNotices, xmlDoc));
			ResultObjects objResultObjects = new ResultObjects();

			XmlDocument XMLDocOut = new XmlDocument();
			// The reply is parsed from the wrapper's node after the log text was appended, so the
			// caller receives the same document with its Log entry filled in.
			XMLDocOut.LoadXml(XmlDocData.Node.InnerXml);
			objResultObjects.XMLDoc = XMLDocOut;
			return objResultObjects;
		}

		//Agregando el detalle
		public void loadShippingNoticeDetail(XmlV2Class.ShippingNotice.ShippingNotice2 shippingNoticeNode, LoginInfo objLoginInfo, Int32 idLogWebService, WSTransferParam objWSTransferParam, int idShippingNotice, int idEntidad)
		{
			// Collects only the details saved during this call. ValidateUpdateInsertDetails uses
			// them afterwards to work out which stored details to delete.
			List<ShippingNoticeDetail> lstShippingNoticeDetails = new List<ShippingNoticeDetail>();
			foreach (XmlV2Class.ShippingNotice.ShippingNoticeDetail shippingNoticeDetNode in shippingNoticeNode.Details)
			{
				ShippingNoticeDetailBLL blDetails = new ShippingNoticeDetailBLL(li);
				ShippingNoticeDetail shippingNoticeDetailObject = new ShippingNoticeDetail();
				// A notice id of zero or less is reported as a missing mandatory field. The shared
				// error flag then blocks saving every detail of this notice.
				if (idShippingNotice > 0)
				{
					shippingNoticeDetailObject.IdShippingNotice = idShippingNotice;
				}
				else
				{
					objWSTransferParam.ErrorFlagTrue();
					objWSTransferParam.ErrorString = objWSTransferParam.ErrorString + Errors.ErrorMandatoryField + ": Shipping Notice";
					objWSTransferParam.ErrorString += "\n";
				}	
				// Every detail starts with QuantityRequest and LineNumber at 0 and
				// LastModification set to today's date with no time part, whether it is later
				// inserted or updated.
				shippingNoticeDetailObject.QuantityRequest = 0;
				shippingNoticeDetailObject.IdShippingNotice = idShippingNotice;
				shippingNoticeDetailObject.LineNumber = 0;
				shippingNoticeDetailObject.LastModification = System.DateTime.Today;
				// The optional detail fields below are copied only when the element exists and has
				// a non-empty value. An absent one leaves the default and raises no error, unlike
				// the header fields.
				if (shippingNoticeDetNode.Project.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.Project.First.Value)){
						shippingNoticeDetailObject.Project = shippingNoticeDetNode.Project.First.Value;
					}
				}
				if (shippingNoticeDetNode.CarriersShippingInstructions.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.CarriersShippingInstructions.First.Value)){
						shippingNoticeDetailObject.CarriersShippingInstructions = shippingNoticeDetNode.CarriersShippingInstructions.First.Value;
					}
				}
				if (shippingNoticeDetNode.TrackingNumber.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.TrackingNumber.First.Value)){
						shippingNoticeDetailObject.TrackingNumber = shippingNoticeDetNode.TrackingNumber.First.Value;
					}
				}
				if (shippingNoticeDetNode.QuantityShipped.Exists){
					if(!String.IsNullOrEmpty(shippingNoticeDetNode.QuantityShipped.First.Value.ToString())){
						shippingNoticeDetailObject.QuantityShipped = shippingNoticeDetNode.QuantityShipped.First.Value;
					}
				}
				if (shippingNoticeDetNode.QuantityOfBundles.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.QuantityOfBundles.First.Value.ToString())){
						shippingNoticeDetailObject.QuantityOfBundles = shippingNoticeDetNode.QuantityOfBundles.First.Value;
					}   
				}
				if (shippingNoticeDetNode.SKID.Exists){
					if(!String.IsNullOrEmpty(shippingNoticeDetNode.SKID.First.Value.ToString())){
						shippingNoticeDetailObject.SKID = shippingNoticeDetNode.SKID.First.Value;
					}
				}
				if (shippingNoticeDetNode.SKIDNumber.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.SKIDNumber.First.Value)){
						shippingNoticeDetailObject.SKIDNumber = shippingNoticeDetNode.SKIDNumber.First.Value;
					}
				}
				if (shippingNoticeDetNode.QuantityBoxesPerSKID.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.QuantityBoxesPerSKID.First.Value.ToString())){
						shippingNoticeDetailObject.QuantityBoxesPerSKID = shippingNoticeDetNode.QuantityBoxesPerSKID.First.Value;
					}
				}
				if (shippingNoticeDetNode.QuantityPiecesPerBox.Exists){
					if(!String.IsNullOrEmpty(shippingNoticeDetNode.QuantityPiecesPerBox.First.Value.ToString())){
						shippingNoticeDetailObject.QuantityPiecesPerBox = shippingNoticeDetNode.QuantityPiecesPerBox.First.Value;
					}
				}
				if (shippingNoticeDetNode.WeightPerBox.Exists){
					if(!String.IsNullOrEmpty(shippingNoticeDetNode.WeightPerBox.First.Value.ToString())){
						shippingNoticeDetailObject.WeightPerBox = shippingNoticeDetNode.WeightPerBox.First.Value;
					}
				}
				if (shippingNoticeDetNode.TotalWeight.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.TotalWeight.First.Value.ToString())){
						shippingNoticeDetailObject.TotalWeight = shippingNoticeDetNode.TotalWeight.First.Value;
					}
				}
				// The delivery time is read through GetDateTime(false) and stored as the DateTime
				// it returns.
				if (shippingNoticeDetNode.DeliveryTime.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.DeliveryTime.First.Value.GetDateTime(false).ToString())){
						DateTime DeliveryTime = shippingNoticeDetNode.DeliveryTime.First.Value.GetDateTime(false);
						shippingNoticeDetailObject.DeliveryTime = DeliveryTime;
					}
				}
				EntidadBLL customerBL = new EntidadBLL(li);
				// The customer is matched by CustomerNumber within the company of the login field.
				// Not finding it flags CustomerNotFound and also skips the customer purchase order
				// check below.
				Entidad customerObj = customerBL.SelectCustomerByNumber(new EntidadFinder() { NumeroEntidad = shippingNoticeDetNode.CustomerNumber.First.Value , IdCompania = li.IdCompany});
				if (customerObj != null)
				{

				}
				else
				{
					objWSTransferParam.ErrorFlagTrue();
					objWSTransferParam.ErrorString += Errors.CustomerNotFound;
					objWSTransferParam.ErrorString += "\n";
				}
				if (shippingNoticeDetNode.CustomerPurchaseOrderNumber.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.CustomerPurchaseOrderNumber.First.Value) && customerObj != null){
						OrdenCompraBLL blCustomerPO = new OrdenCompraBLL(li);
						// The purchase order is searched by number under the customer's IdEntidad,
						// and only the order number of the first match is stored on the detail.
						IList<OrdenCompra> lstCustomerPO = blCustomerPO.SelectByNumber(new OrdenCompraFinder() { 
							NumeroOrden = shippingNoticeDetNode.CustomerPurchaseOrderNumber.First.Value, 
							IdCompania = customerObj.IdEntidad });
						if (lstCustomerPO.Count > 0)
						{
							shippingNoticeDetailObject.CustomerPO = lstCustomerPO[0].NumeroOrden;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.OrderNotFound;
							objWSTransferParam.ErrorString += "\n";
						}
					}
				}
				// SALES ORDER
				OrdenVentaBLL blSO = new OrdenVentaBLL(li);
				// The sales order is searched by number inside the company resolved in LoadXML,
				// and then the order line whose Item equals the XML LineNumber is selected.
				IList<OrdenVenta> lstSO = blSO.SelectByNumber(new OrdenFinder() { 
				    NumeroOrden = shippingNoticeDetNode.SalesOrderNumber.First.Value,
				    IdCompania = idEntidad});
				if (lstSO.Count>0)
				{
					// SALES ORDER DETAILS
					int idOrden = lstSO[0].IdOrden;
					OrdenDetalleBLL blSOdetails = new OrdenDetalleBLL(li);
					IList<OrdenDetalle> lstSOdetails = blSOdetails.SelectByItem(
						new OrdenDetalleFinder() { IdOrden = lstSO[0].IdOrden, Item = shippingNoticeDetNode.LineNumber.First.Value});
					if (lstSOdetails.Count > 0)
					{
						// This sales order detail id becomes the key for the add-or-update step
						// below. It is also the link that GetIncoterm and the other derived-value
						// methods follow back to the sales order.
						shippingNoticeDetailObject.IdSalesOrderDetail = lstSOdetails[0].IdPartesXOrdenCompra;

						//Obtiene el idParte del detalle de la orden de venta
						int idPart = lstSOdetails[0].IdParte;
					}
					else
					{
						objWSTransferParam.ErrorFlagTrue();
						// The sales order number is placed in the message where the resource has
						// the {0} marker, both for a missing order and for a missing line.
						objWSTransferParam.ErrorString += LogMessages.SalesOrderNotExists.Replace("{0}", shippingNoticeDetNode.SalesOrderNumber.First.Value);
						objWSTransferParam.ErrorString += "\n";
					}
				}
				else
				{
					objWSTransferParam.ErrorFlagTrue();
					objWSTransferParam.ErrorString += LogMessages.SalesOrderNotExists.Replace("{0}", shippingNoticeDetNode.SalesOrderNumber.First.Value);
					objWSTransferParam.ErrorString += "\n";
				}
				if (shippingNoticeDetNode.PackingListNumber.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.PackingListNumber.First.Value)){
						PackingListBLL blPackingList = new PackingListBLL(li);
						// The packing list is only checked for existence within the company; a
						// missing one flags InvalidPackingList.
						PackingList PackingListObject = blPackingList.GetByPackingListNumber(
							new PackingListFinder(){PackingListNumber=shippingNoticeDetNode.PackingListNumber.First.Value, 
							IdCompany=idEntidad});
						if (PackingListObject != null)
						{
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += LogMessages.InvalidPackingList;
							objWSTransferParam.ErrorString += "\n";
						}
					}
				}
				if (shippingNoticeDetNode.UnitOfMeasure.Exists){
					if (!String.IsNullOrEmpty(shippingNoticeDetNode.UnitOfMeasure.First.Type2.Value)){
						// The unit of measure is resolved in two steps. The type name finds a
						// catalog entry, and that entry's StringVar1 is passed as StringVar4,
						// together with the unit name, to selectUM. A positive result is stored;
						// anything else flags MeasurementError.
						CatalogoBLL blCatalogous = new CatalogoBLL(li);
						Catalogo objCatalogous = blCatalogous.SelectCatalogTypeMeasureUnit(
							new Catalogo() { Name = shippingNoticeDetNode.UnitOfMeasure.First.Type2.Value });
						MeasurementUnitBLL bl = new MeasurementUnitBLL(li);
						int idUM = bl.selectUM(new Catalogo() { Name = shippingNoticeDetNode.UnitOfMeasure.First.Name.Value, StringVar4 = objCatalogous.StringVar1 });
						if (idUM > 0)
						{
							shippingNoticeDetailObject.IdUnitOfMeasure = idUM;
						}
						else
						{
							objWSTransferParam.ErrorFlagTrue();
							objWSTransferParam.ErrorString += Errors.MeasurementError;
							objWSTransferParam.ErrorString += "\n";
						}
					}
				}
				// The detail is saved only while the shared error flag is clear, so once one
				// detail fails, no later detail of this or any following notice is written.
				if (!objWSTransferParam.ErrorFlag)
				{
					// The finder sets only IdSalesOrderDetail. A stored match lends its
					// IdShippingNoticeDetail and is updated in place; otherwise the detail is
					// inserted as new.
					IList<ShippingNoticeDetail> lstDetRel = blDetails.Select(new ShippingNoticeDetail {IdSalesOrderDetail =shippingNoticeDetailObject.IdSalesOrderDetail });
					if (lstDetRel.Count > 0)
					{
						shippingNoticeDetailObject.IdShippingNoticeDetail = lstDetRel[0].IdShippingNoticeDetail;
						blDetails.Update(shippingNoticeDetailObject);
					}
					else
					{
						blDetails.Insert(shippingNoticeDetailObject);
					}
					// The deletion step compares by IdShippingNoticeDetail, so every collected
					// detail must carry its stored detail id.
					lstShippingNoticeDetails.Add(shippingNoticeDetailObject);
				}
			}
			// When no detail was saved, for example after any error, nothing is deleted and the
			// stored details stay as they were.
			if (lstShippingNoticeDetails.Count > 0)
			{
				this.ValidateUpdateInsertDetails(lstShippingNoticeDetails, idShippingNotice);
			}
		}
		/// <summary>
		/// Deletes the stored details of the notice whose ids are not in the given list. Example:
		/// stored ids 11, 12 and 13 with list ids 11 and 13 give the difference {12}, and detail 12
		/// is deleted for good. Except also drops duplicate ids.
		/// </summary>
		public void ValidateUpdateInsertDetails(IList<ShippingNoticeDetail> lstShippingNoticeDetails, int idShippingNotice)
		{
			ShippingNoticeDetailBLL blShippingNotice = new ShippingNoticeDetailBLL(li);
			IList<ShippingNoticeDetail> lstShippingNotice = blShippingNotice.Select( new ShippingNoticeDetail()
            {
				IdShippingNotice = idShippingNotice
			});
			if (lstShippingNotice.Count > 0)
			{
				var lstdiff = lstShippingNotice.Select(SPin => SPin.IdShippingNoticeDetail)
								.Except(lstShippingNoticeDetails.Select(SP => SP.IdShippingNoticeDetail));
				var lstDetailsDif = lstdiff.ToList();
				foreach (int element in lstDetailsDif)
				{
						blShippingNotice.PhysicalDelete(element);
				}
			}
		}

        /// <summary>
        /// Creates consumption records for every detail with a positive shipped quantity, all in
        /// one transaction. The method either returns true or throws: a notice without details
        /// returns true without opening a transaction, and any recorded validation failure ends in
        /// a throw rather than a false result.
        /// </summary>
        public bool CreateConsumptions(int p_idShippingNotice)
        {
            //variables para controlar si se tuvo algun evento
            SupplyTrackValidationException vex = null;
            // validation and vex record the last caught validation error, so the loop can go on
            // through the remaining details and rethrow that error at the end instead of
            // committing.
            bool validation = true;

            #region Shipping Notice Detail
            ShippingNoticeDetailBLL shippingNoticeDetailBLL = new ShippingNoticeDetailBLL(li);
            ShippingNoticeDetail shippingNoticeDetailFinder = new ShippingNoticeDetail() { IdShippingNotice = p_idShippingNotice };
            #endregion
            #region Material Structure Actual
            MaterialStructureActualBLL materialStructureActualBLL = new MaterialStructureActualBLL(li);
            MaterialStructureActualFinder materialStructureActualFinder = new MaterialStructureActualFinder();
            ConsumptionOrder consumptionOrder;
            #endregion
            #region Sales order detail
            OrdenDetalleBLL ordenDetalleBLL = new OrdenDetalleBLL(li); //Detalle de orden de venta 
            ParteModeloBLL partesXModeloBLL = new ParteModeloBLL(li);//Relación de PartesXmodelo
            ParteModelo partesXModelo = new ParteModelo();
            #endregion
            #region Consumo
            ConsumptionOrderBLL consumptionOrderBLL = new ConsumptionOrderBLL(li);
            // errors starts as the ActualBOMNotUpdated message and is replaced by the message of
            // each caught validation exception, so the missing-structure throw below may carry an
            // earlier error's text.
            string errors = LogMessages.ActualBOMNotUpdated;
            #endregion
            #region Shipping notices
            ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(li);
            ShippingNotice shippingNotice = new ShippingNotice();
            shippingNotice = shippingNoticeBLL.Select(p_idShippingNotice);
            #endregion
            #region Consumption parameters (Setting)
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings settings = new Settings();
            bool IsAutomaticShipment = false;
            // The company's GenerateConsumption setting decides IsAutomaticShipment. When it is
            // true, parts that are not raw material create no consumption here. A null settings
            // row or an empty value leaves it false.
            settings = settingsBLL.SelectCompany(shippingNotice.IdCompany);

            if (settings != null && settings.GenerateConsumption.HasValue == true)
                IsAutomaticShipment = (bool)settings.GenerateConsumption.Value;

            #endregion
            IList<ShippingNoticeDetail> shippingNoticeDetails = shippingNoticeDetailBLL.Select(shippingNoticeDetailFinder);
            if (shippingNoticeDetails.Count > 0)
            {
                // The transaction is begun only when a mapper exists; every later rollback and
                // commit first checks IsSessionStarted.
                if (this.mapper != null)
                    this.mapper.BeginTransaction();
                foreach (ShippingNoticeDetail shippingNoticeDetail in shippingNoticeDetails)
                {
                    // Details whose QuantityShipped is null, zero or negative are skipped
                    // entirely.
                    if ((shippingNoticeDetail.QuantityShipped != null) && (shippingNoticeDetail.QuantityShipped.Value > 0))
                    {
                        // The part's model relation is found through the sales order detail's
                        // IdParte, and its MaterialType picks which consumption path applies.
                        partesXModelo = partesXModeloBLL.SelectObjectParteModeloShippingNoticeConsumption(ordenDetalleBLL.Select(
                            shippingNoticeDetail.IdSalesOrderDetail).IdParte);
                        // CREATE CONSUMPTION FOR RAW MATERIALS
                        if (partesXModelo != null && partesXModelo.MaterialType == Enums.MaterialType.RawMaterial)
                        {
                            //evalua parametro de sistema para generar consumo por embarque de materia prima
                            SettingsBLL settingsMaterialBLL = new SettingsBLL(li);
                            // Raw material creates consumption only when the
                            // GenerateConsumptionForRawMaterial setting is on. With the setting
                            // off, raw material does nothing, because the material structure
                            // branch is an else.
                            if (settingsMaterialBLL.SelectColumnValueFromSettinsByColumnNameBool(
                                ActiveSetting.GenerateConsumptionForRawMaterial.ToString()).BoolResult == true)
                            {
                                try
                                {
                                    // For raw material, ConsumptionOrderBLL builds the consumption
                                    // from the shipping notice detail id alone.
                                    consumptionOrderBLL.CreateConsumption(shippingNoticeDetail.IdShippingNoticeDetail); //generarConsumosMateriaPrimaEmbarque
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    // A validation error rolls back the open transaction but does
                                    // not stop the loop; the error is kept in vex and thrown after
                                    // the loop.
                                    if (this.mapper.IsSessionStarted)
                                        this.mapper.RollBackTransaction();
                                    errors = ex.Message;
                                    vex = new SupplyTrackValidationException(ex.Message, ex.InnerException);
                                    validation = false;
                                }
                                catch (Exception ex)
                                {
                                    if (this.mapper.IsSessionStarted)
                                        this.mapper.RollBackTransaction();

                                    // Any other failure rolls back and throws at once, passing the
                                    // original message and its inner exception.
                                    throw new Exception(ex.Message, ex.InnerException);
                                }
                            }
                        }
                        else if (!IsAutomaticShipment)
                        {
                            #region Material Structure Actual - SQL Query
                            // The material structure is searched by the sales order detail id with
                            // EvaulateActualDate set, and each row found becomes one consumption.
                            materialStructureActualFinder.IdOrderDetail = shippingNoticeDetail.IdSalesOrderDetail;
                            materialStructureActualFinder.EvaulateActualDate = true;
                            IList<MaterialStructureActual> materialStructureActuals = materialStructureActualBLL.Select(materialStructureActualFinder);
                            // Finding no structure rows rolls back and throws right away. Before
                            // the throw, a ShippingNoticeActualBOMNotUpdated object is created,
                            // given the notice id and disposed by the using block.
                            if (materialStructureActuals.Count == 0)
                            {
                                if (this.mapper.IsSessionStarted)
                                    this.mapper.RollBackTransaction();

                                validation = false;

                                using (ShippingNoticeActualBOMNotUpdated ev = new ShippingNoticeActualBOMNotUpdated())
                                    ev.IdShippingNotice = p_idShippingNotice;

                                throw new SupplyTrackValidationException(errors);
                            }
                            #endregion
                            foreach (MaterialStructureActual materialStructureActual in materialStructureActuals)
                            {
                                try
                                {
                                    // Each structure row is turned into a consumption order from
                                    // the shipped quantity and the notice folio; a null result
                                    // inserts nothing for that row.
                                    consumptionOrder = materialStructureActualBLL.GetConsumptionOrderObject(materialStructureActual,
                                         shippingNoticeDetail.QuantityShipped.Value, shippingNotice.Folio, 'S');
                                    if (consumptionOrder != null)
                                    {
                                        consumptionOrderBLL.Insert(consumptionOrder);
                                    }
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    if (this.mapper.IsSessionStarted)
                                        this.mapper.RollBackTransaction();
                                    errors = ex.Message;
                                    vex = new SupplyTrackValidationException(ex.Message, ex.InnerException);
                                    validation = false;
                                }
                                catch (Exception ex)
                                {

                                    if (this.mapper.IsSessionStarted)
                                        this.mapper.RollBackTransaction();

                                    throw new Exception(ex.Message, ex.InnerException);
                                }
                            }
                        }
                    }
                }
                // The commit happens only when no validation error was caught; otherwise the last
                // captured validation exception is thrown.
                if (validation == true)
                {
                    if (this.mapper.IsSessionStarted)
                        this.mapper.CommitTransaction();
                }
                else throw vex;
            }
            return validation;
        }




		/// <summary>
		/// Gets the incoterm shared by the sales orders of the shipping notice.
		/// </summary>
		/// <param name="p_idShippingNotice">The p_id shipping notice.</param>
		/// <returns>System.Nullable{System.Int32}.</returns>
		public int? GetIncoterm(int p_idShippingNotice)
		{
			// Follows each detail to its sales order detail and then its sales order. The first
			// incoterm found is kept, and the first different one resets the result to null and
			// stops. Example: orders with incoterms 3, 3 and 5 give 3, 3 and then null. A notice
			// without details returns null.
			int? idIncoterm = null;

			ShippingNotice shippingNotice = this.Select(p_idShippingNotice);
			ShippingNoticeDetailBLL blShippingNoticeDetails = new ShippingNoticeDetailBLL(li);
			ShippingNoticeDetail finderShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = shippingNotice.IdShippingNotice };
			OrdenVentaBLL blOrdenVenta = new OrdenVentaBLL(li);
			OrdenDetalleBLL blOrdenDetalle = new OrdenDetalleBLL(li);
			IList<ShippingNoticeDetail> lstShippingNoticeDetails = blShippingNoticeDetails.Select(finderShippingNoticeDetail);
			foreach (ShippingNoticeDetail detail in lstShippingNoticeDetails)
			{
				// Each detail costs two lookups, one for the sales order detail and one for its
				// order.
				OrdenVenta ordenVenta = blOrdenVenta.Select(blOrdenDetalle.Select(detail.IdSalesOrderDetail).IdOrden);
				if (!idIncoterm.HasValue)
				{
					idIncoterm = ordenVenta.IdIncoterm;
				}
				else if (idIncoterm != ordenVenta.IdIncoterm)
				{
					idIncoterm = null;
					break;
				}
			}

			return idIncoterm;
		}

		/// <summary>
		/// Gets the currency shared by the sales orders of the shipping notice.
		/// </summary>
		/// <param name="p_idShippingNotice">The p_id shipping notice.</param>
		/// <returns>System.Nullable{System.Int32}.</returns>
		public int? GetCurrency(int p_idShippingNotice)
		{
			// Works like GetIncoterm but compares IdMoneda. Example: currencies 1 and 1 return 1,
			// while 1 and 2 return null.
			int? idCurrency = null;

			ShippingNotice shippingNotice = this.Select(p_idShippingNotice);
			ShippingNoticeDetailBLL blShippingNoticeDetails = new ShippingNoticeDetailBLL(li);
			ShippingNoticeDetail finderShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = shippingNotice.IdShippingNotice };
			OrdenVentaBLL blOrdenVenta = new OrdenVentaBLL(li);
			OrdenDetalleBLL blOrdenDetalle = new OrdenDetalleBLL(li);
			IList<ShippingNoticeDetail> lstShippingNoticeDetails = blShippingNoticeDetails.Select(finderShippingNoticeDetail);
			foreach (ShippingNoticeDetail detail in lstShippingNoticeDetails)
			{
				OrdenVenta ordenVenta = blOrdenVenta.Select(blOrdenDetalle.Select(detail.IdSalesOrderDetail).IdOrden);
				if (!idCurrency.HasValue)
				{
					idCurrency = ordenVenta.IdMoneda;
				}
				else if (idCurrency != ordenVenta.IdMoneda)
				{
					idCurrency = null;
					break;
				}
			}

			return idCurrency;
		}

		/// <summary>
		/// DEFAULT SELECT ASSOCIATE
		/// </summary>
		/// <param name="p_idShippingNotice">The p_id shipping notice.</param>
		/// <returns>System.String.</returns>
		public string GetSeller(int p_idShippingNotice)
		{
			// Returns the seller login shared by all of the notice's sales orders, or null when
			// the logins differ. An empty login counts as not yet set, so the next order's login
			// takes its place.
			string login = null;

			ShippingNotice shippingNotice = this.Select(p_idShippingNotice);
			ShippingNoticeDetailBLL blShippingNoticeDetails = new ShippingNoticeDetailBLL(li);
			ShippingNoticeDetail finderShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = shippingNotice.IdShippingNotice };
			OrdenVentaBLL blOrdenVenta = new OrdenVentaBLL(li);
			OrdenDetalleBLL blOrdenDetalle = new OrdenDetalleBLL(li);
			IList<ShippingNoticeDetail> lstShippingNoticeDetails = blShippingNoticeDetails.Select(finderShippingNoticeDetail);
			foreach (ShippingNoticeDetail detail in lstShippingNoticeDetails)
			{
				OrdenVenta ordenVenta = blOrdenVenta.Select(blOrdenDetalle.Select(detail.IdSalesOrderDetail).IdOrden);
				if (string.IsNullOrEmpty(login))
				{
					login = ordenVenta.Login;
				}
				else if (string.Compare(login, ordenVenta.Login, true) != 0)
				{
					login = null;
					break;
				}
			}

			return login;
		}

		/// <summary>
		/// GET CUSTOMER OF SHIPPING NOTICE
		/// </summary>
		/// <param name="p_idShippingNotice">The p_id shipping notice.</param>
		/// <returns>System.Int32.</returns>
		public int GetShippingNoticeCustomer(int p_idShippingNotice)
		{
			// Collects the distinct IdProveedor values of the notice's sales orders in detail
			// order and returns the first. A notice without details makes First throw
			// InvalidOperationException.
			ShippingNotice shippingNotice = this.Select(p_idShippingNotice);
			ShippingNoticeDetailBLL blShippingNoticeDetails = new ShippingNoticeDetailBLL(li);
			ShippingNoticeDetail finderShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = shippingNotice.IdShippingNotice };
			OrdenVentaBLL blOrdenVenta = new OrdenVentaBLL(li);
			OrdenDetalleBLL blOrdenDetalle = new OrdenDetalleBLL(li);
			IList<ShippingNoticeDetail> lstShippingNoticeDetails = blShippingNoticeDetails.Select(finderShippingNoticeDetail);
			IList<int> items = new List<int>();
			foreach (ShippingNoticeDetail detail in lstShippingNoticeDetails)
			{
				OrdenVenta ordenVenta = blOrdenVenta.Select(blOrdenDetalle.Select(detail.IdSalesOrderDetail).IdOrden);
				// Contains keeps the list free of duplicates; only the first entry is returned, so
				// any later different ids are never returned.
				if (!items.Contains(ordenVenta.IdProveedor))
				{
					items.Add(ordenVenta.IdProveedor);
				}
			}
			return items.First();
		}

		/// <summary>
		/// Gets the payment terms shared by the sales orders of the shipping notice.
		/// </summary>
		/// <param name="p_idShippingNotice">The p_id shipping notice.</param>
		/// <returns>System.Nullable{System.Int32}.</returns>
		public int? GetPaymentTerms(int p_idShippingNotice)
		{
			// Works like GetIncoterm but compares IdFormaPago. Example: payment terms 4, 4 and 4
			// return 4, and any differing value returns null.
			int? idPaymentTerms = null;

			ShippingNotice shippingNotice = this.Select(p_idShippingNotice);
			ShippingNoticeDetailBLL blShippingNoticeDetails = new ShippingNoticeDetailBLL(li);
			ShippingNoticeDetail finderShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = shippingNotice.IdShippingNotice };
			OrdenVentaBLL blOrdenVenta = new OrdenVentaBLL(li);
			OrdenDetalleBLL blOrdenDetalle = new OrdenDetalleBLL(li);
			IList<ShippingNoticeDetail> lstShippingNoticeDetails = blShippingNoticeDetails.Select(finderShippingNoticeDetail);
			foreach (ShippingNoticeDetail detail in lstShippingNoticeDetails)
			{
				OrdenVenta ordenVenta = blOrdenVenta.Select(blOrdenDetalle.Select(detail.IdSalesOrderDetail).IdOrden);
				if (!idPaymentTerms.HasValue)
				{
					idPaymentTerms = ordenVenta.IdFormaPago;
				}
				else if (idPaymentTerms != ordenVenta.IdFormaPago)
				{
					idPaymentTerms = null;
					break;
				}
			}

			return idPaymentTerms;
		}

		/// <summary>
		/// Selects the port location.
		/// </summary>
		/// <param name="p_idShippingNotice">The p_id shipping notice.</param>
		/// <returns>System.Nullable{System.Int32}.</returns>
		public int? GetPortLocation(int p_idShippingNotice)
		{
			// Works like GetIncoterm but compares the sales order's IdUbicacion. Example:
			// locations 7 and 9 return null.
			int? idPortLocation = null;

			ShippingNotice shippingNotice = this.Select(p_idShippingNotice);
			ShippingNoticeDetailBLL blShippingNoticeDetails = new ShippingNoticeDetailBLL(li);
			ShippingNoticeDetail finderShippingNoticeDetail = new ShippingNoticeDetail() { IdShippingNotice = shippingNotice.IdShippingNotice };
			OrdenVentaBLL blOrdenVenta = new OrdenVentaBLL(li);
			OrdenDetalleBLL blOrdenDetalle = new OrdenDetalleBLL(li);
			IList<ShippingNoticeDetail> lstShippingNoticeDetails = blShippingNoticeDetails.Select(finderShippingNoticeDetail);
			foreach (ShippingNoticeDetail detail in lstShippingNoticeDetails)
			{
				OrdenVenta ordenVenta = blOrdenVenta.Select(blOrdenDetalle.Select(detail.IdSalesOrderDetail).IdOrden);
				if (!idPortLocation.HasValue)
				{
					idPortLocation = ordenVenta.IdUbicacion;
				}
				else if (idPortLocation != ordenVenta.IdUbicacion)
				{
					idPortLocation = null;
					break;
				}
			}

			return idPortLocation;
		}

		/// <summary>
		/// Allows the close.
		/// </summary>
		/// <param name="p_IdShippingNotice">The p_ id shipping notice.</param>
		/// <returns><c>true</c> if the shipping notice can be closed, <c>false</c> otherwise.</returns>
		public bool AllowClose(int p_IdShippingNotice)
		{
			// Only negative ids are turned away here; an id of zero goes on to the Select below.
			if (p_IdShippingNotice < 0)
				return false;

			// A missing notice or one already closed cannot be closed.
			ShippingNotice shippingNotice = this.Select(p_IdShippingNotice);
			if (shippingNotice == null)
				return false;
			if (shippingNotice != null && shippingNotice.Closed)
				return false;
			// With the TransmitSalesOrderToShippingNotice setting off, any open notice may be
			// closed. With it on, closing needs at least one detail and every detail marked Valid.
			if (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameBool(
				ActiveSetting.TransmitSalesOrderToShippingNotice.ToString()).BoolResult == false && !shippingNotice.Closed)
				return true;

			ShippingNoticeDetailBLL blShippingNoticeDetail = new ShippingNoticeDetailBLL(li);
			IList<ShippingNoticeDetail> lstShippingNotDetail = blShippingNoticeDetail.Select(
				new ShippingNoticeDetail() { IdShippingNotice = p_IdShippingNotice});

			// With the setting on, a notice without details cannot be closed.
			if (lstShippingNotDetail == null || lstShippingNotDetail.Count <= 0)
				return false;

			foreach (ShippingNoticeDetail item in lstShippingNotDetail)
			{
				// A single detail with Valid false blocks closing.
				if (item.Valid == false)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Gets the List of ShippingNotice.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>IList{ObjectWS}.</returns>
		public IList<ObjectWS> GetListShippingNotice(IDictionary<string,object> value)
		{

			// The filter dictionary is handed to the DAL unchanged, and the query runs in this
			// BLL's mapper session.
			SupplyTrack.DAL.ShippingNoticeDAL dal = new SupplyTrack.DAL.ShippingNoticeDAL();
			dal.Map = this.mapper;
			try
			{
				return dal.GetListShippingNotice(value);
			}
			catch (Exception ex)
			{
				// A failure rolls back any open session before the exception is rethrown.
				if (this.mapper.IsSessionStarted)
					this.mapper.RollBackTransaction();
				throw ex;
			}
		}

		/// <summary>
		/// Cancels the shipping notice invoice.
		/// </summary>
		/// <param name="p_idInvoice">The id invoice.</param>
		/// <param name="p_idShippingNotice">The id shipping notice.</param>
		/// <exception cref="System.Exception"></exception>
		public void CancelShippingNoticeInvoice(int p_idInvoice, int p_idShippingNotice) 
		{
			// The invoice is cancelled through a new DAL instance, and only then is the notice
			// reopened.
			SupplyTrack.DAL.ShippingNoticeDAL dal = new SupplyTrack.DAL.ShippingNoticeDAL();
			dal.CancelShippingNoticeInvoice(p_idInvoice);
			ShippingNotice shippingNotice = this.Select(p_idShippingNotice);
			// Reopening goes through this class's Update. With Closed false, that update skips the
			// detail Valid marking and begins and commits its own transaction unless one is open.
			shippingNotice.Closed = false;
			this.Update(shippingNotice);
		}

		/// <summary>
		/// Generates shipping notice excel file.
		/// </summary>
		/// <param name="IdShippingNotice">The id shipping notice.</param>
		/// <returns>
		/// PreparedReport
		/// </returns>
		/// <seealso cref="Brimelor.Shared.Reporting.PreparedReport"/>

		public PreparedReport GenerateShippingNoticeExcelReport(int IdShippingNotice)
		{
			// The stored procedure receives the notice id as its only parameter and returns one
			// row per detail.
			string SQL = "EXEC ST_ConsultarDatosShippingNoticeDetail @IdShippingNotice"; 
		 
			
			DataTable dtReport = DataSetHelper.ExecuteDataTable(SQL, new object[,] { { "@IdShippingNotice", IdShippingNotice } });
			// The Item column is overwritten with a 1-based row position in the order the
			// procedure returned the rows. Example: three rows get 1, 2 and 3.
			for (int i = 0; i < dtReport.Rows.Count; i++)
			{
				dtReport.Rows[i]["Item"] = i + 1;
			}

			// The table name comes from the ShippingNotice resource, the same text used for the
			// report title below.
			dtReport.TableName = Resources.SupplyTrack.ShippingNotice;
			
			// Each pair maps a result column name to its localized header text; SO_SV is the one
			// column with a literal header instead of a resource.
			DataSetHelper.SetColumns(dtReport, new string[,]{
				{"Folio",				Resources.SupplyTrack.Number}, 
				{"Numero_Factura",		Resources.SupplyTrack.InvoiceNumber},
                {"Project",				Resources.SupplyTrack.Project}, 
				{"Date",				Resources.SupplyTrack.Date},
                {"EntryNumber",			Resources.SupplyTrack.EntryNumber},
				{"DriverNumber",		Resources.SupplyTrack.DriverNumber}, 
				{"Customer",			Resources.SupplyTrack.Customer},
                {"SealNumber",			Resources.SupplyTrack.SealNumber},
				{"TrailerNumber",		Resources.SupplyTrack.TrailerNumber},
				{"TransporType",		Resources.SupplyTrack.TransportType},
                {"Item",				Resources.SupplyTrack.Item}, 
				{"CustomerPO",			Resources.SupplyTrack.CustomerPO},
                {"CustomsInvoice",		Resources.SupplyTrack.CustomsInvoice},
				{"PartNumbers",			Resources.SupplyTrack.PartNumber}, 
				{"SO_SV",				"SO/SV"},
                {"LineNumber",			Resources.SupplyTrack.LineNumber}, 
				{"QuantityRequest",		Resources.SupplyTrack.QuantityRequest},
                {"CarriersShippingInstructions",Resources.SupplyTrack.CarrierInstructions}, 
				{"TrackingNumber",		Resources.SupplyTrack.TrackingNumber},
                {"QuantityOfBundles",	Resources.SupplyTrack.QtyBundles },
				{"QuantityShipped",		Resources.SupplyTrack.QuantityShipped},
				{"TypeBXS_SKID",		Resources.SupplyTrack.Skid}, 
				{"NumberOfSKID",		Resources.SupplyTrack.SKIDNumber},
                {"PackingListNumber",	Resources.SupplyTrack.PackingList }, 
				{"QtyBoxesPerSKID",		Resources.SupplyTrack.QtyPerSKID},
                {"QtyOfPiecesPerBox",	Resources.SupplyTrack.QtyPerBox }, 
				{"Comentario",			Resources.SupplyTrack.Comment},
                {"WeightPerBox",		Resources.SupplyTrack.WeightPerBox }, 
				{"TotalWeight",			Resources.SupplyTrack.TotalWeight},
                {"SKIDHeight",			Resources.SupplyTrack.SKIDHeight },
				{"SKIDWidth",			Resources.SupplyTrack.SKIDWidth },
				{"SKIDLength",			Resources.SupplyTrack.SKIDLength }
			});
	
			// The filled table is wrapped in an ExcelPreparedReport named after the ShippingNotice
			// resource.
			return new ExcelPreparedReport(Resources.SupplyTrack.ShippingNotice, dtReport);
		}

		/// <summary>
		/// Both filters are nullable and are handed straight to the DAL search.
		/// </summary>
		public IList<ShippingNotice> SearchShippingNotices(int? IdSalesOrder, int? IdModel){
			SupplyTrack.DAL.ShippingNoticeDAL dal = new SupplyTrack.DAL.ShippingNoticeDAL();

            int? pedimento = IdSalesOrder;
            int? modelo = IdModel;

			return dal.SearchShippingNotices(pedimento, modelo);
		}

        /// <summary>
        /// Forwards the parameter to the DAL with a new instance, outside this BLL's mapper
        /// session.
        /// </summary>
        public IList<ShippingNotice> SelectShippingByPedimento(int param)
        {
            return (new SupplyTrack.DAL.ShippingNoticeDAL()).SelectShippingByPedimento(param);
        }
        /// <summary>
        /// Forwards the invoice detail id to the DAL and returns what it finds.
        /// </summary>
        public ShippingNotice SelectShippingNoticeByIdDetalleFactura(int IdDetalleFactura)
        {
            return (new SupplyTrack.DAL.ShippingNoticeDAL()).SelectShippingNoticeByIdDetalleFactura(IdDetalleFactura);
        }

    }
}
