/*
 * Runs the shared plumbing behind the V2 inbound and outbound web services: resolving the caller,
 * dispatching a received XML document to a business-logic loader, recording log rows, and sending
 * notification e-mails. A typical call first resolves a LoginInfo through GetLoginInfo and opens a
 * log header with InserLogWebService, then calls LoadXML on an instance whose Name was set
 * beforehand. Loaders add LogText entries and detail rows through AddLogResult, RegisterLog and
 * GetDocumentNumber. Results go out through SendNotification, which renders XSLT templates and
 * hands them to BuildSendNotificationTemplate. The static helpers share state only through the
 * ASP.NET session key "objLoginInfo" and the appSettings they read.
 */
using System.Web;
using System.Data;
using System.Xml;
using System.Web.Configuration;
using SupplyTrack.BLL;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.DAL;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Xsl;
using System.Net.Mime;
using System.Linq;
using System.Collections.Specialized;
using MELTEMEX.SupplyTrack.Clases;
using System.Text;
using System.Collections.Generic;
using Resources;
using System.Xml.XPath;
using System.Reflection;

namespace SupplyTrack.Objects
{
	public partial class WebServiceClass
	{
		/// <summary>
		/// Starts at -1 so an instance whose id has not been assigned can be told apart from any
		/// stored id.
		/// </summary>
		protected Int32 idWebService = -1;
		protected String webServiceName = String.Empty;
		protected WebServiceType name;
		protected String url;
		protected String xsd;
		protected object objBLL;
		protected Boolean active;
		protected String xslt;

		/// <summary>
		/// Resolves the culture-aware notification template on disk, so it needs a live HttpContext
		/// and throws outside a request.
		/// </summary>
		protected static string XSL
		{
			get
			{
				return HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/WebServiceNotification.xslt");
			}
		}

		public Int32 IdWebService
		{
			get
			{
				return idWebService;
			}
			set
			{
				idWebService = value;
			}
		}

		/// <summary>
		/// E-mail pattern: the address must start with a letter or digit, may use '_', '.' or '-'
		/// only between alphanumeric runs, and must end in a dot plus at least two letters.
		/// </summary>
		public static string ExRegMail
		{
			get
			{
				return @"^[A-Za-z0-9](([_\.\-]?[a-zA-Z0-9]+)*)@([A-Za-z0-9]+)(([\.\-]?[a-zA-Z0-9]+)*)\.([A-Za-z]{2,})$";
			}
		}

		/// <summary>
		/// Host-name pattern with no scheme: an alphanumeric label followed by one or more ".label"
		/// parts. It is anchored only at the start, so ValidateExRegular is what enforces that the
		/// whole text matches.
		/// </summary>
		public static string ExRegURL
		{
			get
			{
				return @"^[a-zA-Z0-9]+([.][a-zA-Z0-9-_]+)+";
			}
		}

		public static string ExRegURLHTPP
		{
			get
			{
				return @"^(ht|f)tp(s?)\:\/\/[a-zA-Z0-9]+([.][a-zA-Z0-9-_]+)+";
			}
		}

		/// <summary>
		/// Reads the support address from appSettings; if the key is missing, ToString on the null
		/// value throws NullReferenceException.
		/// </summary>
		public static string EMailSupport
		{
			get
			{
				return ConfigurationSettings.AppSettings["SupportEMail"].ToString();
			}
		}

		/// <summary>
		/// Same lookup pattern as EMailSupport but for the "SupportWebService" key, with the same
		/// exception on a missing key.
		/// </summary>
		public static string EMailOther
		{
			get
			{
				return ConfigurationSettings.AppSettings["SupportWebService"].ToString();
			}
		}

		public String WebServiceName
		{
			get
			{
				return webServiceName;
			}
			set
			{
				webServiceName = value;
			}
		}

		public WebServiceType Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public String Url
		{
			get
			{
				return url;
			}
			set
			{
				url = value;
			}
		}

		public String Xsd
		{
			get
			{
				return xsd;
			}
			set
			{
				xsd = value;
			}
		}

		public Boolean Active
		{
			get
			{
				return active;
			}
			set
			{
				active = value;
			}
		}

		public object OBJBLL
		{
			get
			{
				return objBLL;
			}
			set
			{
				objBLL = value;
			}
		}

		public String Xslt
		{
			get
			{
				return xslt;
			}
			set
			{
				xslt = value;
			}
		}

		private string displayName = string.Empty;
		public string DisplayName
		{
			get { return displayName; }
			set { displayName = value; }
		}

		/// <summary>
		/// Sets the service type up front; LoadXML switches on Name, so an instance built with the
		/// parameterless constructor must have Name assigned before LoadXML is called.
		/// </summary>
		public WebServiceClass(WebServiceType WSType)
		{
			Name = WSType;
		}

		public WebServiceClass()
		{
		}

		/// <summary>
		/// Picks the loader for the current Name and returns what it produced. Some loaders return
		/// a full ResultObjects, which replaces the fresh one; others return only an XmlDocument,
		/// which is stored in XMLDoc. A Name with no case here (for example InvoiceDelivery) leaves
		/// the empty ResultObjects created below. Exceptions from any loader propagate to the
		/// caller.
		/// </summary>
		public ResultObjects LoadXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, WSTransferParam objWSTransferParam, string login)
		{

			ResultObjects objResult = new ResultObjects();

			switch (Name)
			{

				// Payment terms are deserialized into the generated WSV2 type, processed, then
				// serialized back, so the returned document reflects any log entries the loader
				// set on the object.
				case WebServiceType.Payment_Terms:
					PaymentTermBLL objPayTermBLL = new PaymentTermBLL(objLoginInfo);
					WSV2.Payment_Terms objPayTermXSD = FillXSDObject<WSV2.Payment_Terms>(xmlDoc);
					objPayTermBLL.LoadXML(objPayTermXSD, objLoginInfo);
					objResult.XMLDoc = Tools.XMLObject.XML(objPayTermXSD);
					break;

				// The Currencies loader works on the caller's document, and that same instance is
				// returned as the result.
				case WebServiceType.Currencies:
					CatCurrencyBLL objCatCurrencyBLL = new CatCurrencyBLL(objLoginInfo);
					objCatCurrencyBLL.LoadXML(xmlDoc, idLogWebService, objWSTransferParam);
					objResult.XMLDoc = xmlDoc;
					break;

				// Handled like Payment_Terms: typed deserialize, process, re-serialize.
				case WebServiceType.Update:
					UpdateBLL objUpdateBLL = new UpdateBLL(objLoginInfo);
					WSV2.Update objUpdateXSD = FillXSDObject<WSV2.Update>(xmlDoc);
					objUpdateBLL.LoadXML(objUpdateXSD, idLogWebService, objWSTransferParam);
					objResult.XMLDoc = Tools.XMLObject.XML(objUpdateXSD);
					break;

				case WebServiceType.Inbox:
					InboxBLL objInboxBLL = new InboxBLL(objLoginInfo);
					objResult.XMLDoc = objInboxBLL.LoadXML(xmlDoc, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Containers:
					EquipmentBLL objEquipmentBLL = new EquipmentBLL(objLoginInfo);
					objResult = objEquipmentBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Entities:
					EntidadBLL objEntBLL = new EntidadBLL(objLoginInfo);
					objResult = objEntBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Locations:
					UbicacionBLL objUbiBLL = new UbicacionBLL(objLoginInfo);
					objResult = objUbiBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.PartsModels:
					ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(objLoginInfo);
					objResult = objParteModeloBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Milestones:
					MilestoneBLL objMilestBLL = new MilestoneBLL(objLoginInfo);
					objResult.XMLDoc = objMilestBLL.LoadXML(xmlDoc, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.PrePackingLists:
					PrePackingListBLL objPLBLL = new PrePackingListBLL(objLoginInfo);
					objResult.XMLDoc = objPLBLL.loadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.PurchaseOrders:
					OrdenCompraBLL objOrdenCompraBLL = new OrdenCompraBLL(objLoginInfo);
					objResult = objOrdenCompraBLL.LoadXML(xmlDoc, idLogWebService, objWSTransferParam, objLoginInfo);
					break;

				case WebServiceType.ReleaseOrders:
					ReleaseBLL objRelBLL = new ReleaseBLL(objLoginInfo);
					objResult = objRelBLL.LoadXML(xmlDoc, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.PackageSettings:
					PackageSettingsBLL objPackageSettingsBLL = new PackageSettingsBLL(objLoginInfo);
					objResult.XMLDoc = objPackageSettingsBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Quotations:

					ServiceQuoteBLL objServQuoteBLL = new ServiceQuoteBLL(objLoginInfo);
					objResult.XMLDoc = objServQuoteBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Services:
					ServiceBLL objServBLL = new ServiceBLL(objLoginInfo);
					objResult = objServBLL.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					objResult.XMLDoc = objResult.XMLDoc;
					break;


				case WebServiceType.LogisticRoutes:
					RutaLogisticaBLL objRutaLogBLL = new RutaLogisticaBLL(objLoginInfo);
					objResult = objRutaLogBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					objResult.XMLDoc = objResult.XMLDoc;
					break;

				case WebServiceType.LogisticInvoices:
					FacturaCompraBLL objFCBLL = new FacturaCompraBLL(objLoginInfo);
					objResult = objFCBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.TransportDocuments:
					DocumentoTransporteBLL objDTBLL = new DocumentoTransporteBLL(objLoginInfo);
					objResult = objDTBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				// Outbound requests are the only case that uses the login argument; this BLL is
				// built without a LoginInfo and receives it as a parameter instead.
				case WebServiceType.GenericOutbound:
					WebServiceClassBLL objWscl = new WebServiceClassBLL();
					objResult = objWscl.getXML(xmlDoc, objLoginInfo, idLogWebService, login);
					break;

				case WebServiceType.AttachedDocuments:
					AttachedFileBLL objAttached = new AttachedFileBLL(objLoginInfo);
					objResult = objAttached.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				// Pedimentos, ElectronicPaymentsResponse and SAAIValues all go through
				// PedimentoBLL but call three different entry points.
				case WebServiceType.Pedimentos:
					PedimentoBLL objPedimentoBLL = new PedimentoBLL(objLoginInfo);
					objResult = objPedimentoBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.ElectronicPaymentsResponse:
					PedimentoBLL objPedimentoBLLPagos = new PedimentoBLL(objLoginInfo);
					objResult = objPedimentoBLLPagos.LoadElectronicPaymentXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				case WebServiceType.SAAIValues:
					PedimentoBLL objPedimentoBLLSAAI = new PedimentoBLL(objLoginInfo);
					objResult = objPedimentoBLLSAAI.LoadSaaiXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				case WebServiceType.SalesOrders:
					OrdenVentaBLL objOrdenVentaBLL = new OrdenVentaBLL(objLoginInfo);
					objResult = objOrdenVentaBLL.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				// Release confirmations reuse ReleaseBLL through a different LoadXML overload
				// (LoginInfo in third position) from the one ReleaseOrders uses.
				case WebServiceType.EventReleaseConfirmations:
					ReleaseBLL objBLL = new ReleaseBLL(objLoginInfo);
					objResult = objBLL.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				case WebServiceType.OperationDataList:
					OperationDataBLL objOperationDataBLL = new OperationDataBLL(objLoginInfo);
					objResult = objOperationDataBLL.LoadOperationXML(xmlDoc, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.PartConversions:
					ConversionesUnidadesMedidaBLL objConversionesBLL = new ConversionesUnidadesMedidaBLL(objLoginInfo);
					objResult = objConversionesBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Consumptions:
					ConsumptionOrderBLL objConsumptionOrderBLL = new ConsumptionOrderBLL(objLoginInfo);
					objResult = objConsumptionOrderBLL.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				// modelMasterHeader shares its loader with PartsModels, and GetDocumentNumber
				// treats the two types the same way.
				case WebServiceType.modelMasterHeader:
					ParteModeloBLL objModelMaster = new ParteModeloBLL(objLoginInfo);
					objResult = objModelMaster.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.Inventory_Adjustments:
					InventoryAdjustmentBLL objInvAdjustment = new InventoryAdjustmentBLL(objLoginInfo);
					objResult = objInvAdjustment.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				// Order responses do not load orders; they go to
				// OrdenCompraBLL.UpdateLicenseRequirements.
				case WebServiceType.orderResponse:
					OrdenCompraBLL orderBLL = new OrdenCompraBLL(objLoginInfo);
					objResult = orderBLL.UpdateLicenseRequirements(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.WMSReceptions:
					ReceptionBLL receptionBLL = new ReceptionBLL(objLoginInfo);
					objResult = receptionBLL.LoadXML(xmlDoc, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.EEI:
					EEIBLL objeei = new EEIBLL(objLoginInfo);
					objResult = objeei.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.BOM:
					MaterialStructureBLL objMSBLL = new MaterialStructureBLL(objLoginInfo);
					objResult = objMSBLL.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				case WebServiceType.ShippingNotices:
					ShippingNoticeBLL objShippingNoticeBLL = new ShippingNoticeBLL(objLoginInfo);
					objResult = objShippingNoticeBLL.LoadXML(xmlDoc, objLoginInfo, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.ExchangeRates:
					TipoCambioBLL objExchangeRatesBLL = new TipoCambioBLL(objLoginInfo);
					objResult = objExchangeRatesBLL.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;

				case WebServiceType.BOM_Actual:
					MaterialStructureActualBLL objMaterialStructureBLL = new MaterialStructureActualBLL(objLoginInfo);
					objResult = objMaterialStructureBLL.LoadXML(xmlDoc, idLogWebService, objWSTransferParam);
					break;

				case WebServiceType.MaterialVariances:
					MaterialVariancesBLL objMaterialVariancesBLL = new MaterialVariancesBLL(objLoginInfo);
					objResult = objMaterialVariancesBLL.LoadXML(xmlDoc, idLogWebService, objLoginInfo, objWSTransferParam);
					break;
			}

			return objResult;
		}

		/// <summary>
		/// Returns the session-cached LoginInfo when one exists; otherwise it authenticates and
		/// caches the result. It returns null when the user is unknown or the password value does
		/// not match.
		/// </summary>
		public static LoginInfo GetLoginInfo(string login, string pwd)
		{
			User objUsr = new User();
			LoginInfo objLoginInfo = new LoginInfo();
			// These BLLs get an empty LoginInfo because no identity exists yet at this point.
			UserBLL objUsrBLL = new UserBLL(objLoginInfo);
			EntidadBLL etBLL = new EntidadBLL(objLoginInfo);
			string culture = ConfigurationSettings.AppSettings["Culture"];

			#region GetLoginInfo
			// The "is LoginInfo" test also rejects a session entry of another type, so only a real
			// cached LoginInfo skips authentication.
			if (HttpContext.Current != null && HttpContext.Current.Session != null && HttpContext.Current.Session["objLoginInfo"] is LoginInfo)
			{
				objLoginInfo = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
			}
			else
			{
				objLoginInfo = null;
			}
			if (objLoginInfo == null)
			{
				objUsr = objUsrBLL.Select(login);
				// The login is accepted only when a user row exists and its PaswordHash equals pwd
				// exactly (String.Equals, case-sensitive).
				if (objUsr != null && objUsr.PaswordHash.Equals(pwd))
				{
					objLoginInfo = new LoginInfo();
					objLoginInfo.Login = objUsr.Login;
					Entidad entityCompany = etBLL.Select(objUsr.IdCompany);
					// Uses the company's parent entity as the session company. For example, a user
					// of company 42 whose entity has IdEntidadP 7 gets IdCompany 7; a value of -1
					// means there is no parent, so 42 is kept.
					int IdEntidadP = entityCompany.IdEntidadP;
					if (IdEntidadP == -1)
					{
						IdEntidadP = objUsr.IdCompany;
					}
					objLoginInfo.IdCompany = IdEntidadP;
					objLoginInfo.Culture = culture;
					if (HttpContext.Current != null && HttpContext.Current.Session != null)
					{
						// The session keeps both ids: "IdEntidad" is the user's own company (42 in
						// the example), while objLoginInfo.IdCompany holds the parent (7).
						HttpContext.Current.Session["IdEntidad"] = objUsr.IdCompany;
						HttpContext.Current.Session["objLoginInfo"] = objLoginInfo;
					}
				}
				else
					objLoginInfo = null;
			}
			return objLoginInfo;
			#endregion  //GetLoginInfo
		}

		/// <summary>
		/// Authenticates on every call without reading or writing the session, and uses the user's
		/// own IdCompany with no parent lookup.
		/// </summary>
		public static LoginInfo GetLoginInfo(string login, string pwd, bool isCN)
		{
			User objUsr = new User();
			LoginInfo objLoginInfo = new LoginInfo();
			UserBLL objUsrBLL = new UserBLL(objLoginInfo);
			string culture = ConfigurationSettings.AppSettings["Culture"];

			#region GetLoginInfo
			objUsr = objUsrBLL.Select(login);
			if (objUsr != null && objUsr.PaswordHash.Equals(pwd))
			{
				objLoginInfo = new LoginInfo();
				objLoginInfo.Login = objUsr.Login;
				objLoginInfo.IdCompany = objUsr.IdCompany;
				objLoginInfo.Culture = culture;
			}
			else
				objLoginInfo = null;

			return objLoginInfo;

			#endregion GetLoginInfo
		}

		/// <summary>
		/// Inserts the header row for one web-service call and returns its id, which the
		/// detail-logging methods take as idLog. It returns -1 when the insert fails, after
		/// recording the failure through ErrorLog.
		/// </summary>
		public static int InserLogWebService(LoginInfo objLoginInfo, String webservice)
		{
			int rslt;
			string DirSitio = ConfigurationSettings.AppSettings["DirSitio"];
			LogWebService objLogWebServ = new LogWebService();

			#region
			// An anonymous call is logged under the configured default web-service user, so the
			// BLL and the row always get a login.
			if (objLoginInfo == null)
			{
				objLoginInfo = new LoginInfo();
				objLoginInfo.Login = ConfigurationSettings.AppSettings["DefaultWebServiceUser"];
			}
			#endregion

			LogWebServiceBLL objLogWebServBLL = new LogWebServiceBLL(objLoginInfo);

			objLogWebServ.Login = objLoginInfo.Login;
			objLogWebServ.IP = HttpContext.Current.Request.UserHostAddress;

			// An empty client address is stored as the placeholder "$$".
			if (String.IsNullOrEmpty(objLogWebServ.IP))
				objLogWebServ.IP = "$$";

			// Drops the last path segment of DirSitio and appends the service path. For example,
			// DirSitio "/Sites/ST" with webservice "/WS/Inbox.asmx" gives "/Sites/WS/Inbox.asmx".
			// If DirSitio has no '/', LastIndexOf returns -1 and Remove throws; that happens
			// outside the try.
			objLogWebServ.Path = DirSitio.Remove(DirSitio.LastIndexOf("/")) + webservice;

			try
			{
				rslt = objLogWebServBLL.Insert(objLogWebServ);
				return rslt;
			}
			catch (Exception ex)
			{
				// The exception is thrown and caught right away so that a new exception, carrying
				// the computed Path and the original as inner exception, reaches ErrorLog.Insert.
				try
				{
					#region
					throw new Exception("Failed at Insert Log WebService Method, Probably there is a missing entry on the ST_WebService Table, Please add the following Entry: \n" + objLogWebServ.Path + "\n" + ex.Message, ex);
					#endregion
				}
				catch (Exception exInsertErrorLog)
				{
					ErrorLog.Insert(exInsertErrorLog);
				}
				return -1;
			}
		}

		/// <summary>
		/// Same as the two-argument overload, but it also stores a free-text description on the
		/// header row.
		/// </summary>
		public static int InserLogWebService(LoginInfo objLoginInfo, String webservice, String description)
		{
			int rslt;
			string DirSitio = ConfigurationSettings.AppSettings["DirSitio"];
			LogWebService objLogWebServ = new LogWebService();

			#region
			if (objLoginInfo == null)
			{
				objLoginInfo = new LoginInfo();
				objLoginInfo.Login = ConfigurationSettings.AppSettings["DefaultWebServiceUser"];
			}
			#endregion

			LogWebServiceBLL objLogWebServBLL = new LogWebServiceBLL(objLoginInfo);

			objLogWebServ.Login = objLoginInfo.Login;
			objLogWebServ.IP = HttpContext.Current.Request.UserHostAddress;
			objLogWebServ.Description = description;

			if (String.IsNullOrEmpty(objLogWebServ.IP))
				objLogWebServ.IP = "$$";

			objLogWebServ.Path = DirSitio.Remove(DirSitio.LastIndexOf("/")) + webservice;

			try
			{
				rslt = objLogWebServBLL.Insert(objLogWebServ);
				return rslt;
			}
			catch (Exception ex)
			{
				try
				{
					#region
					throw new Exception("Failed at Insert Log WebService Method, Probably there is a missing entry on the ST_WebService Table, Please add the following Entry: \n" + objLogWebServ.Path + "\n" + ex.Message, ex);
					#endregion
				}
				catch (Exception exInsertErrorLog)
				{
					ErrorLog.Insert(exInsertErrorLog);
				}
				return -1;
			}
		}

		/// <summary>
		/// Reloads the header row by id and writes it back through Update without changing any
		/// field here.
		/// </summary>
		public static void FinishExecution(int idLogWeb)
		{
			LogWebService objLogWebServ = new LogWebService();
			LoginInfo objLoginInfo = new LoginInfo();
			LogWebServiceBLL objLogWebServBLL = new LogWebServiceBLL(objLoginInfo);

			objLogWebServ = objLogWebServBLL.Select(idLogWeb);
			objLogWebServBLL.Update(objLogWebServ);
		}

		/// <summary>
		/// Builds a standalone response document of the form &lt;Result xsi
		/// attributes&gt;&lt;Message&gt;text&lt;/Message&gt;&lt;/Result&gt;. The XML declaration is
		/// inserted before the root after the tree is complete.
		/// </summary>
		public static XmlDocument XMLResult(string Message)
		{
			System.Xml.XmlDocument XMLDoc = new System.Xml.XmlDocument();

			System.Xml.XmlElement RootNode = XMLDoc.CreateElement("Result");
			RootNode.SetAttribute("xmlns:xsi", @"http://www.w3.org/2001/XMLSchema-instance");
			RootNode.SetAttribute("xsi:noNamespaceSchemaLocation", @"file:/./BrimelorD/SupplyTrack/Servicios/V2/XSD/LogResult.xsd");
			XMLDoc.AppendChild(RootNode);

			System.Xml.XmlElement root = XMLDoc.DocumentElement;

			System.Xml.XmlElement LogMsg = XMLDoc.CreateElement("Message");
			LogMsg.InnerText = Message;
			RootNode.AppendChild(LogMsg);


			System.Xml.XmlDeclaration xmldecl;
			xmldecl = XMLDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			XMLDoc.InsertBefore(xmldecl, root);
			return XMLDoc;
		}

		/// <summary>
		/// Same construction as XMLResult, but it produces
		/// &lt;Log&gt;&lt;LogText&gt;text&lt;/LogText&gt;&lt;/Log&gt; with no schema attributes.
		/// </summary>
		public static XmlDocument XMLLog(string Message)
		{
			System.Xml.XmlDocument XMLDoc = new System.Xml.XmlDocument();

			System.Xml.XmlElement RootNode = XMLDoc.CreateElement("Log");
			XMLDoc.AppendChild(RootNode);

			System.Xml.XmlElement root = XMLDoc.DocumentElement;

			System.Xml.XmlElement LogMsg = XMLDoc.CreateElement("LogText");
			LogMsg.InnerText = Message;
			RootNode.AppendChild(LogMsg);


			System.Xml.XmlDeclaration xmldecl;
			xmldecl = XMLDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			XMLDoc.InsertBefore(xmldecl, root);
			return XMLDoc;
		}

		/// <summary>
		/// Sends a notification built from the XSL template to eMails. If rendering or sending
		/// throws, it logs the error, writes an invalid-address note into the document's first
		/// Result element and resends to the support address. Errors from that second attempt are
		/// only logged. It reads the session directly, so it needs a current HttpContext with a
		/// session.
		/// </summary>
		public static bool SendNotification(XmlDataDocument XmlDoc, string Subject, string Title, string Body, string eMails)
		{
			bool Envio = false;
			LoginInfo objLoginInfo = new LoginInfo();
			System.Xml.Xsl.XsltArgumentList objXsltArgumentList = new XsltArgumentList();

			string stMails = eMails;

			if ((LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"] != null)
				objLoginInfo = (LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"];
			else
			{
				objLoginInfo.Culture = ConfigurationSettings.AppSettings["Culture"].ToString();
				objLoginInfo.Login = String.Empty;
				objLoginInfo.IdCompany = -1;
			}

			objXsltArgumentList.AddParam("Body", string.Empty, (object)Body);
			objXsltArgumentList.AddParam("Title", string.Empty, (object)Title);
			objXsltArgumentList.AddParam("Site", string.Empty, (object)ConfigurationSettings.AppSettings["DirSitio"].ToString().Replace("/", "\\"));
			objXsltArgumentList.AddParam("SiteStyle", string.Empty, (object)ConfigurationSettings.AppSettings["DirSitio"].ToString());

			GeneralContentBLL objBLLGeneralContent = new GeneralContentBLL(objLoginInfo);
			try
			{
				Settings Config = getSettingsObject();
				// Prepends the company's PreSubjectText and a space when settings exist; otherwise
				// the subject is unchanged.
				Subject = (Subject.Insert(0, Config != null ? Config.PreSubjectText + " " : string.Empty));

				string BRIMELORSite = ConfigurationSettings.AppSettings["BRIMELORSite"];
				string ValidatePageBRIMELOR = ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"];
				string URLBRIMELOR = BRIMELORSite + ValidatePageBRIMELOR + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx";

				System.Xml.Xsl.XsltArgumentList argListTemplate = new XsltArgumentList();
				argListTemplate.AddParam("Company", "", objLoginInfo.IdCompany);
				argListTemplate.AddParam("Site", "", URLBRIMELOR);
				// CompileTemplates renders the document, and selectTemplateByCulture then picks
				// the fragment for the user's culture; only that node's InnerXml becomes the mail
				// body.
				StringBuilder _Transformation = clsNotificaciones.CompileTemplates(XSL, XmlDoc, argListTemplate);
				XmlNode SMessage = clsNotificaciones.selectTemplateByCulture(_Transformation, objLoginInfo.Culture);

				// Takes the fifth '-'-separated segment of the already-prefixed subject as the
				// ticket tag. For example, "PRE A-B-C-D-123" splits into five parts and yields
				// "123"; with fewer than five parts the tag is empty.
				string _NumTicket = Subject.Split('-').ElementAtOrDefault(4) == null ? "" : Subject.Split('-')[4];
				BuildSendNotificationTemplate(Subject, SMessage.InnerXml, true, eMails, "", "", null, 'H', "WSV1 " + _NumTicket);
			}
			catch (Exception ex)
			{
				ErrorLog.Insert(ex);
				try
				{
					// The fallback mail tells support which addresses were rejected by overwriting
					// the text of the first Result descendant.
					XmlNode ResultNode = XmlDoc.SelectSingleNode("descendant::Result");
					ResultNode.InnerText = LogMessages.InvalidMail + ": " + stMails;

					Settings Config = getSettingsObject();
					Subject = (Subject.Insert(0, Config != null ? Config.PreSubjectText + " " : string.Empty));

					string BRIMELORSite = ConfigurationSettings.AppSettings["BRIMELORSite"];
					string ValidatePageBRIMELOR = ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"];
					string URLBRIMELOR = BRIMELORSite + ValidatePageBRIMELOR + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx";

					System.Xml.Xsl.XsltArgumentList argListTemplate = new XsltArgumentList();
					argListTemplate.AddParam("Company", "", objLoginInfo.IdCompany);
					argListTemplate.AddParam("Site", "", URLBRIMELOR);
					StringBuilder _Transformation = clsNotificaciones.CompileTemplates(XSL, XmlDoc, argListTemplate);
					XmlNode SMessage = clsNotificaciones.selectTemplateByCulture(_Transformation, objLoginInfo.Culture);

					string _NumTicket = Subject.Split('-').ElementAtOrDefault(4) == null ? "" : Subject.Split('-')[4];
					BuildSendNotificationTemplate(Subject, SMessage.InnerXml, true, ConfigurationSettings.AppSettings["SupportEMail"].ToString(), "", "", null, 'H', "WSV1 " + _NumTicket);
				}
				catch (Exception exEmail)
				{
					ErrorLog.Insert(exEmail);
				}
			}

			return Envio;
		}

		/// <summary>
		/// V2 variant: it appends TransactionType, DateTransfer and Error nodes to the document,
		/// renders the transfer template and sends to eMails with CCopy as Bcc and xmlResult
		/// attached. On any failure it sends the culture template to support and then rethrows the
		/// original exception to the caller.
		/// </summary>
		public static bool SendNotification(XmlDataDocument XmlDoc, string Subject, string Title, string Body, string eMails, string error, string SWType, XmlDocument xmlResult, string CCopy)
		{
			bool Envio = false;
			LoginInfo objLoginInfo = new LoginInfo();
			System.Xml.Xsl.XsltArgumentList objXsltArgumentList = new XsltArgumentList();

			string stMails = eMails;

			if ((LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"] != null)
				objLoginInfo = (LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"];
			else
			{
				objLoginInfo.Culture = ConfigurationSettings.AppSettings["Culture"].ToString();
				objLoginInfo.Login = String.Empty;
				objLoginInfo.IdCompany = -1;
			}


			objXsltArgumentList.AddParam("Body", string.Empty, (object)Body);
			objXsltArgumentList.AddParam("Title", string.Empty, (object)Title);
			objXsltArgumentList.AddParam("Site", string.Empty, ConfigurationSettings.AppSettings["DirSitio"].ToString().Replace("/", "\\"));
			objXsltArgumentList.AddParam("SiteStyle", string.Empty, (object)ConfigurationSettings.AppSettings["DirSitio"].ToString());

			GeneralContentBLL objBLLGeneralContent = new GeneralContentBLL(objLoginInfo);
			try
			{

				#region
				// The path is resolved relative to the current request, two folders up, so it
				// depends on which page or service calls this method.
				string Xslt = System.Web.HttpContext.Current.Server.MapPath(@"..\..\Recursos\Plantillas\NotificationWS_Tranfers.xslt");

				// AddNodes changes the caller's document, so the node additions stay in it even
				// after this method returns or throws.
				AddNodes(XmlDoc, SWType, error);

				Settings Config = getSettingsObject();
				Subject = (Subject.Insert(0, Config != null ? Config.PreSubjectText + " " : string.Empty));

				System.Xml.Xsl.XsltArgumentList argListTemplate = new XsltArgumentList();
				argListTemplate.AddParam("Company", "", objLoginInfo.IdCompany);
				StringBuilder SMessage = clsNotificaciones.compileTemplate(Xslt, XmlDoc, argListTemplate);


				// The tag "WSV2 " plus the transaction type is stored as the notification type,
				// and the result document is attached as an XML file.
				BuildSendNotificationTemplate(Subject, SMessage.ToString(), true, eMails, "", CCopy, xmlResult, 'H', "WSV2 " + SWType);
				#endregion
			}
			catch (Exception ex)
			{
				XmlNode ResultNode = XmlDoc.SelectSingleNode("descendant::Result");
				ResultNode.InnerText = LogMessages.InvalidMail + ": " + stMails;

				Settings Config = getSettingsObject();
				Subject = (Subject.Insert(0, Config != null ? Config.PreSubjectText + " " : string.Empty));

				string BRIMELORSite = ConfigurationSettings.AppSettings["BRIMELORSite"];
				string ValidatePageBRIMELOR = ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"];
				string URLBRIMELOR = BRIMELORSite + ValidatePageBRIMELOR + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx";

				System.Xml.Xsl.XsltArgumentList argListTemplate = new XsltArgumentList();
				argListTemplate.AddParam("Company", "", objLoginInfo.IdCompany);
				argListTemplate.AddParam("Site", "", URLBRIMELOR);
				StringBuilder _Transformation = clsNotificaciones.CompileTemplates(XSL, XmlDoc, argListTemplate);
				XmlNode SMessage = clsNotificaciones.selectTemplateByCulture(_Transformation, objLoginInfo.Culture);

				BuildSendNotificationTemplate(Subject, SMessage.InnerXml, true, ConfigurationSettings.AppSettings["SupportEMail"].ToString(), "", "", null, 'H', "WSV2 " + SWType);
				throw ex;

			}
			return Envio;
		}

		/// <summary>
		/// Same flow as the V2 overload, but without a Bcc copy and with the type tag
		/// "TransactionStatus". Here a fallback failure is handled without rethrowing the original
		/// exception, so only the fallback's own exceptions reach the caller.
		/// </summary>
		public static bool SendNotificationWS(XmlDataDocument XmlDoc, string Subject, string Title, string Body, string eMails, string error, string SWType, XmlDocument xmlResult)
		{
			bool Envio = false;
			LoginInfo objLoginInfo = new LoginInfo();
			System.Xml.Xsl.XsltArgumentList objXsltArgumentList = new XsltArgumentList();

			string stMails = eMails;

			if ((LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"] != null)
				objLoginInfo = (LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"];
			else
			{
				objLoginInfo.Culture = ConfigurationSettings.AppSettings["Culture"].ToString();
				objLoginInfo.Login = String.Empty;
				objLoginInfo.IdCompany = -1;
			}


			objXsltArgumentList.AddParam("Body", string.Empty, (object)Body);
			objXsltArgumentList.AddParam("Title", string.Empty, (object)Title);
			objXsltArgumentList.AddParam("Site", string.Empty, ConfigurationSettings.AppSettings["DirSitio"].ToString().Replace("/", "\\"));
			objXsltArgumentList.AddParam("SiteStyle", string.Empty, (object)ConfigurationSettings.AppSettings["DirSitio"].ToString());

			GeneralContentBLL objBLLGeneralContent = new GeneralContentBLL(objLoginInfo);
			try
			{

				#region
				// Unlike the V2 overload, this resolves the template one folder up using forward
				// slashes.
				string Xslt = System.Web.HttpContext.Current.Server.MapPath(@"../Recursos/Plantillas/NotificationWS_Tranfers.xslt");

				AddNodes(XmlDoc, SWType, error);

				Settings Config = getSettingsObject();
				Subject = (Subject.Insert(0, Config != null ? Config.PreSubjectText + " " : string.Empty));

				System.Xml.Xsl.XsltArgumentList argListTemplate = new XsltArgumentList();
				argListTemplate.AddParam("Company", "", objLoginInfo.IdCompany);
				StringBuilder SMessage = clsNotificaciones.compileTemplate(Xslt, XmlDoc, argListTemplate);


				BuildSendNotificationTemplate(Subject, SMessage.ToString(), true, eMails, "", "", xmlResult, 'H', "TransactionStatus " + SWType);
				#endregion
			}
			catch (Exception)
			{
				XmlNode ResultNode = XmlDoc.SelectSingleNode("descendant::Result");
				ResultNode.InnerText = LogMessages.InvalidMail + ": " + stMails;

				Settings Config = getSettingsObject();
				Subject = (Subject.Insert(0, Config != null ? Config.PreSubjectText + " " : string.Empty));

				string BRIMELORSite = ConfigurationSettings.AppSettings["BRIMELORSite"];
				string ValidatePageBRIMELOR = ConfigurationSettings.AppSettings["ValidationPageBRIMELOR"];
				string URLBRIMELOR = BRIMELORSite + ValidatePageBRIMELOR + ConfigurationSettings.AppSettings["DirSitio"] + "/Login.aspx";

				System.Xml.Xsl.XsltArgumentList argListTemplate = new XsltArgumentList();
				argListTemplate.AddParam("Company", "", objLoginInfo.IdCompany);
				argListTemplate.AddParam("Site", "", URLBRIMELOR);
				StringBuilder _Transformation = clsNotificaciones.CompileTemplates(XSL, XmlDoc, argListTemplate);
				XmlNode SMessage = clsNotificaciones.selectTemplateByCulture(_Transformation, objLoginInfo.Culture);

				BuildSendNotificationTemplate(Subject, SMessage.InnerXml, true, ConfigurationSettings.AppSettings["SupportEMail"].ToString(), "", "", null, 'H', "TransactionStatus " + SWType);
			}
			return Envio;
		}

		/// <summary>
		/// Loads the settings row for the session user's company and returns the first match. It
		/// returns null when no user is in session or no row exists, and callers treat null as no
		/// subject prefix.
		/// </summary>
		private static Settings getSettingsObject()
		{
			SettingsBLL objSettingsBLL = new SettingsBLL(new LoginInfo());
			Settings objUsr = new Settings();
			IList<Settings> lstSettings = new List<Settings>();
			if ((LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"] != null)
			{
				objUsr.IdCompany = ((LoginInfo)System.Web.HttpContext.Current.Session.Contents["objLoginInfo"]).IdCompany;
				lstSettings = objSettingsBLL.Select(objUsr);
			}
			return lstSettings.Count > 0 ? lstSettings[0] : null;
		}

		/// <summary>
		/// Reloads the header row and marks it as notified.
		/// </summary>
		public static void Notified(int idLogWeb)
		{
			LogWebService objLogWebServ = new LogWebService();
			LoginInfo objLoginInfo = new LoginInfo();
			LogWebServiceBLL objLogWebServBLL = new LogWebServiceBLL(objLoginInfo);

			objLogWebServ = objLogWebServBLL.Select(idLogWeb);
			objLogWebServ.Notified = true;
			objLogWebServBLL.Update(objLogWebServ);
		}

		/// <summary>
		/// Records a detail row and then adds the message as a LogText under xmlNode's Log child,
		/// creating Log on first use. The row is written first, so the stored Element holds the
		/// node as it was before this message was added. XMLDoc must own xmlNode, or AppendChild
		/// throws ArgumentException.
		/// </summary>
		public static XmlNode AddLogResult(XmlDocument XMLDoc, XmlNode xmlNode, string LogMessage, int idLog, LoginInfo loginfo, string documentNumber = null)
		{
			RegisterLog(loginfo, idLog, xmlNode, LogMessage, documentNumber);

			XmlElement LogNode;
			XmlElement ErrorText = XMLDoc.CreateElement("LogText");

			ErrorText.InnerText = LogMessage;

			// SelectSingleNode("Log") looks only at direct children, so repeated calls append more
			// LogText entries to the same Log element.
			if (xmlNode.SelectSingleNode("Log") == null)
			{
				LogNode = XMLDoc.CreateElement("Log");
				xmlNode.AppendChild(LogNode);
				LogNode.AppendChild(ErrorText);
			}
			else
			{
				xmlNode.SelectSingleNode("Log").AppendChild(ErrorText);
			}
			return xmlNode;

		}

		/// <summary>
		/// Typed variant: the object is serialized before the message is set, so both the stored
		/// detail row and the returned node show the state before this call.
		/// </summary>
		public static XmlNode AddLogResult(SupplyTrack.Objects.WSV2.Payment_Term objPaymentTerm, string LogMessage, int idLog, LoginInfo loginfo, string documentNumber = null)
		{
			System.Xml.XmlNode xmlNode = Tools.XMLObject.XML(objPaymentTerm);

			RegisterLog(loginfo, idLog, xmlNode, LogMessage, documentNumber);
			// With an existing Log, only the first LogText slot is overwritten, not appended to;
			// this requires LogText to have at least one element.
			if (objPaymentTerm.Log != null)
			{
				objPaymentTerm.Log.LogText[0] = LogMessage;
			}
			else
			{
				objPaymentTerm.Log = new SupplyTrack.Objects.WSV2.Log();
				objPaymentTerm.Log.LogText = new string[1];
				objPaymentTerm.Log.LogText[0] = LogMessage;
			}
			return xmlNode;

		}

		/// <summary>
		/// Same XML update as the logging overload, but it writes no detail row.
		/// </summary>
		public static XmlNode AddLogResult(XmlDocument XMLDoc, XmlNode xmlNode, string LogMessage)
		{
			XmlElement LogNode;
			XmlElement ErrorTextParam = XMLDoc.CreateElement("LogText");

			ErrorTextParam.InnerText = LogMessage;

			if (xmlNode.SelectSingleNode("Log") == null)
			{
				LogNode = XMLDoc.CreateElement("Log");
				xmlNode.AppendChild(LogNode);
				LogNode.AppendChild(ErrorTextParam);
			}
			else
			{
				xmlNode.SelectSingleNode("Log").AppendChild(ErrorTextParam);
			}
			return xmlNode;

		}

		/// <summary>
		/// Records the detail row with the fixed RegisterUpdate message instead of LogMessage. It
		/// then appends the LogText directly to xmlNode without any Log wrapper.
		/// </summary>
		public static XmlNode AddLogTextToLog(XmlDocument XMLDoc, XmlNode xmlNode, string LogMessage, int idLog, LoginInfo loginfo, string documentNumber)
		{
			RegisterLog(loginfo, idLog, xmlNode, Resources.LogMessages.RegisterUpdate, documentNumber);

			XmlElement ErrorText = XMLDoc.CreateElement("LogText");

			ErrorText.InnerText = LogMessage;

			xmlNode.AppendChild(ErrorText);

			return xmlNode;
		}

		/// <summary>
		/// Reverse of stringValueOf: returns the first enum member whose Description, or its name
		/// when it has none, equals value exactly. For example, a member with Description "Purchase
		/// Orders" is found by "Purchase Orders" but not by its name. It throws ArgumentException
		/// when nothing matches.
		/// </summary>
		public static object enumValueOf(string value, System.Type enumType)
		{
			string[] names = Enum.GetNames(enumType);
			foreach (string name in names)
			{
				if (stringValueOf((Enum)Enum.Parse(enumType, name)).Equals(value))
				{
					return Enum.Parse(enumType, name);
				}
			}

			throw new ArgumentException("The string is not a description or value of the specified enum.");
		}

		/// <summary>
		/// Returns the member's DescriptionAttribute text when present, otherwise its name. Only
		/// attributes declared on the field itself are read (inherit false).
		/// </summary>
		public static string stringValueOf(Enum value)
		{
			FieldInfo fi = value.GetType().GetField(value.ToString());

			DescriptionAttribute[] attributes =
				(DescriptionAttribute[])fi.GetCustomAttributes(
				typeof(DescriptionAttribute),
				false);

			if (attributes.Length > 0)
			{
				return attributes[0].Description;
			}
			else
			{
				return value.ToString();
			}
		}

		/// <summary>
		/// Accepts txt only when the pattern's matches cover the whole string. For example, with
		/// ExRegURL, "abc.com" is fully replaced and passes, while "abc.com/x" leaves "/x" (length
		/// 2) and fails. Null txt or pattern makes Regex throw ArgumentNullException.
		/// </summary>
		public static bool ValidateExRegular(string txt, string expresion)
		{
			if (System.Text.RegularExpressions.Regex.IsMatch(txt, expresion))
			{
				if (System.Text.RegularExpressions.Regex.Replace(txt, expresion, string.Empty).Length == 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// Stores the exception, e-mails support about it and returns a user-facing string made of
		/// the localized Error text, a space and the stored error id (for example "Error 15").
		/// </summary>
		public static string OnError(System.Exception ex, LoginInfo li)
		{
			if (li == null)
			{
				li = new LoginInfo();
				li.Login = ConfigurationSettings.AppSettings["DefaultWebServiceUser"];
			}

			int idError = ErrorLogBLL.InsertErrorLog(ex, li);
			SendNotificationError(idError, li);
			return Resources.LogMessages.Error + ' ' + idError;
		}

		/// <summary>
		/// Returns true only when SupportEMail is configured and the send did not throw; a send
		/// failure is logged and reported as false.
		/// </summary>
		private static bool SendNotificationError(int idError, LoginInfo li)
		{
			string Email = ConfigurationSettings.AppSettings["SupportEMail"];

			try
			{
				if (Email != null)
				{
					ErrorLogBLL errorBLL = new ErrorLogBLL(li);
					errorBLL.SendNotification(idError, Email);
					return true;
				}
			}
			catch (System.Exception exInsertErrorLog)
			{
				ErrorLog.Insert(exInsertErrorLog);
			}
			return false;
		}

		/// <summary>
		/// Writes one detail row for the header idLog, using the node's element name as reference
		/// and its full markup as content. Any failure, including a null node, is logged and
		/// swallowed so that logging never stops the load.
		/// </summary>
		public static void RegisterLog(LoginInfo loginfo, int idLog, XmlNode node, String logMessage, String documentNumber)
		{
			try
			{
				LogWebServiceDetailBLL logBLL = new LogWebServiceDetailBLL(loginfo);
				LogWebServiceDetail logWebServiceDetail = new LogWebServiceDetail();
				logWebServiceDetail.Id_Log = idLog;
				logWebServiceDetail.LogError = logMessage;
				logWebServiceDetail.DocReference = node.Name;
				logWebServiceDetail.Element = node.OuterXml;
				logWebServiceDetail.DocNumber = documentNumber;
				logBLL.Insert(logWebServiceDetail);
			}
			catch (System.Exception error)
			{
				ErrorLog.Insert(error);
			}
		}

		/// <summary>
		/// Variant for notification records: the caller supplies the content as text, and the
		/// reference is always the localized Notification label.
		/// </summary>
		public static void RegisterLog(LoginInfo loginfo, int idLog, String element, String logMessage, String documentNumber)
		{
			try
			{
				LogWebServiceDetailBLL logBLL = new LogWebServiceDetailBLL(loginfo);
				LogWebServiceDetail logWebServiceDetail = new LogWebServiceDetail();
				logWebServiceDetail.Id_Log = idLog;
				logWebServiceDetail.LogError = logMessage;
				logWebServiceDetail.DocNumber = documentNumber;
				logWebServiceDetail.DocReference = Resources.LogMessages.Notification;
				logWebServiceDetail.Element = element;
				logBLL.Insert(logWebServiceDetail);
			}
			catch (System.Exception error)
			{
				ErrorLog.Insert(error);
			}
		}

		/// <summary>
		/// Records an incoming payload with the fixed WSReceivedInformation message, the caller's
		/// reference and its document number.
		/// </summary>
		public static void RegisterLogReceivedInformation(LoginInfo loginfo, int idLog, String element, String docReference, string documentNumber)
		{
			try
			{
				LogWebServiceDetailBLL logBLL = new LogWebServiceDetailBLL(loginfo);
				LogWebServiceDetail logWebServiceDetail = new LogWebServiceDetail();
				logWebServiceDetail.Id_Log = idLog;
				logWebServiceDetail.LogError = Resources.LogMessages.WSReceivedInformation;
				logWebServiceDetail.DocReference = docReference;
				logWebServiceDetail.Element = element;
				logWebServiceDetail.DocNumber = documentNumber;
				logBLL.Insert(logWebServiceDetail);
			}
			catch (System.Exception error)
			{
				ErrorLog.Insert(error);
			}
		}

		/// <summary>
		/// V1 notification record; it stores no document number.
		/// </summary>
		public static void RegisterLogWS_V1(LoginInfo loginfo, int idLog, String element, String logMessage)
		{
			try
			{
				LogWebServiceDetailBLL logBLL = new LogWebServiceDetailBLL(loginfo);
				LogWebServiceDetail logWebServiceDetail = new LogWebServiceDetail();
				logWebServiceDetail.Id_Log = idLog;
				logWebServiceDetail.LogError = logMessage;
				logWebServiceDetail.DocReference = Resources.LogMessages.Notification;
				logWebServiceDetail.Element = element;
				logBLL.Insert(logWebServiceDetail);
			}
			catch (System.Exception error)
			{
				ErrorLog.Insert(error);
			}
		}

		/// <summary>
		/// V1 messages may carry a document number after a '|'. For example, "Saved|PO 100" stores
		/// LogError "Saved" and DocNumber "PO 100"; any further segments are ignored.
		/// </summary>
		public static void RegisterLogWS_V1(LoginInfo loginfo, int idLog, XmlNode node, String logMessage)
		{
			try
			{
				LogWebServiceDetailBLL logBLL = new LogWebServiceDetailBLL(loginfo);
				LogWebServiceDetail logWebServiceDetail = new LogWebServiceDetail();
				logWebServiceDetail.Id_Log = idLog;
				String[] logMessages = logMessage.Split('|');
				logWebServiceDetail.LogError = logMessages[0];
				if (logMessages.Length > 1)
				{
					logWebServiceDetail.DocNumber = logMessages[1];
				}
				logWebServiceDetail.DocReference = node.Name;
				logWebServiceDetail.Element = node.OuterXml;
				logBLL.Insert(logWebServiceDetail);
			}
			catch (System.Exception error)
			{
				ErrorLog.Insert(error);
			}
		}

		///WS V2
		public static XmlDocument AddNodes(XmlDocument xmltoSend, string TransType, string Error)
		{
			//Agregamos transactionType
			XmlElement xmlchild = xmltoSend.CreateElement("TransactionType");
			// Adds <TransactionType>TransType</TransactionType> as the last child of the root,
			// using LastChild to reach the element just appended.
			XmlText xmlChildText = xmltoSend.CreateTextNode(TransType);
			xmltoSend.DocumentElement.AppendChild(xmlchild);
			xmltoSend.DocumentElement.LastChild.AppendChild(xmlChildText);

			//Agregamos DateTransfer
			String strcurrenntDate = System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString();
			// The timestamp is the server's local time in long date and time formats of the
			// current thread culture, so its text depends on culture.
			XmlElement xmlDateTransfer = xmltoSend.CreateElement("DateTransfer");
			XmlText xmlDateTransferText = xmltoSend.CreateTextNode(strcurrenntDate);
			xmltoSend.DocumentElement.AppendChild(xmlDateTransfer);
			xmltoSend.DocumentElement.LastChild.AppendChild(xmlDateTransferText);

			// Each '\n'-separated line becomes its own <Error><ErrorText>…</ErrorText></Error>
			// block. An empty Error still yields one empty block, and a null Error throws
			// NullReferenceException.
			string[] SError = Error.Split('\n');
			//Agregamos Error
			foreach (var item in SError)
			{
				XmlElement xmlErrorlChild = xmltoSend.CreateElement("Error");
				xmltoSend.DocumentElement.AppendChild(xmlErrorlChild);

				XmlElement xmlChildErrorText = xmltoSend.CreateElement("ErrorText");
				XmlText xmlErrorChildText = xmltoSend.CreateTextNode(item);

				xmlErrorlChild.AppendChild(xmlChildErrorText);
				xmlErrorlChild.LastChild.AppendChild(xmlErrorChildText);
			}

			return xmltoSend;
		}

		/// <summary>
		/// Turns "name: value" text into notification-engine field items, one per distinct name, in
		/// the collection's key order.
		/// </summary>
		public List<global::SupplyTrack.WSNotificationsEngine.FieldValueItem> parse_field_value_list(string text)
		{
			var fields = ParseNameValueCollection(text);
			List<WSNotificationsEngine.FieldValueItem> lst = new List<SupplyTrack.WSNotificationsEngine.FieldValueItem>();
			foreach (var key in fields.Keys)
			{
				var value = fields[key.ToString()];
				lst.Add(new SupplyTrack.WSNotificationsEngine.FieldValueItem()
				{
					Name = key.ToString(),
					Value = value,
				});

			}
			return lst;
		}

		/// <summary>
		/// Parses header-style text. Each line is split at its first ':', lines with a blank name
		/// are skipped, and a line with no colon becomes a name with an empty value. For example,
		/// "To: a\n  b\nCc:c" gives To = "a", a newline, then "b", and Cc = "c". Null text gives an
		/// empty collection.
		/// </summary>
		public static NameValueCollection ParseNameValueCollection(string text)
		{
			var result = new NameValueCollection();

			if (text != null)
			{
				// support both Unix & Windows newlines
				var lines = System.Text.RegularExpressions.Regex.Split(text, @"\r?\n");

				for (var i = 0; i < lines.Length; i++)
				{
					var pair = lines[i].Split(new[] { ':' }, 2);
					if (pair.Length < 1)
						continue;

					var name = pair[0].Trim();
					if (string.IsNullOrWhiteSpace(name))
						continue;

					var value = new StringBuilder();
					if (pair.Length >= 2)
					{
						value.Append(pair[1].Trim());
					}

					// help multi-line encoded information, should have at least one whitespace at the start 
					// with data on next line
					while (i + 1 < lines.Length && lines[i + 1].Length > 0 && char.IsWhiteSpace(lines[i + 1][0]))
					{
						i++;
						value.AppendLine();
						value.Append(lines[i].Trim());
					}

					// Set replaces any earlier value, so for a repeated name the last occurrence
					// wins.
					result.Set(name, value.ToString());
				}
			}

			return result;
		}

		/// <summary>
		/// Splits on commas, semicolons and line breaks and drops empty pieces without trimming.
		/// For example, "a@x; b@y" gives "a@x" and " b@y". Null text throws, which is why callers
		/// check for null or empty first.
		/// </summary>
		public static WSNotificationsEngine.ArrayOfString parse_address_list(string text)
		{
			var addresses = new WSNotificationsEngine.ArrayOfString();

			addresses.AddRange(text.Split(
				new[] { ',', ';', '\r', '\n' },
				StringSplitOptions.RemoveEmptyEntries));

			return addresses;
		}

		/// <summary>
		/// Wraps the whole document as one text/xml attachment with a fixed file name. Re-parsing
		/// its markup makes a badly formed node throw here. Empty markup produces an empty array.
		/// </summary>
		public static WSNotificationsEngine.AttachmentTemplate[] parse_field_attachment(System.Xml.XmlNode xmlDoc)
		{
			IList<WSNotificationsEngine.AttachmentTemplate> lst = new List<SupplyTrack.WSNotificationsEngine.AttachmentTemplate>();

			if (xmlDoc.OuterXml != string.Empty)
			{
				XmlDocument newXmlDoc = new XmlDocument();
				newXmlDoc.LoadXml(xmlDoc.OuterXml);
				WSNotificationsEngine.AttachmentTemplate Attachment = new SupplyTrack.WSNotificationsEngine.AttachmentTemplate();
				Attachment.ContentType = new System.Net.Mime.ContentType("text/xml").MediaType;
				Attachment.FileName = "WSTransferMLD";
				// The bytes come from Encoding.Default, the system ANSI code page on .NET
				// Framework, not from the UTF-8 that the declaration may state.
				Attachment.BinaryData = System.Text.Encoding.Default.GetBytes(newXmlDoc.OuterXml);
				lst.Add(Attachment);

			}
			return lst.ToArray();
		}

		/// <summary>
		/// Fills an EmailTemplate for the notifications engine and sends it. Empty address strings
		/// leave those lists unset, and the attachment is added only when XmlResultFile is given.
		/// </summary>
		public static void BuildSendNotificationTemplate(string Subject
			, string body
			, bool IsHTML
			, string To
			, string Cc
			, string Bcc
			, XmlDocument XmlResultFile
			, char Importance = 'M'
			, string WSType = "UNKNOWN")
		{
			WSNotificationsEngine.EmailTemplate BuildDataForNotifPost = new WSNotificationsEngine.EmailTemplate();

			BuildDataForNotifPost.Config = ConfigurationSettings.AppSettings["NotificationsEngineConfigCode"];
			BuildDataForNotifPost.ApplicationIdentifier = ConfigurationSettings.AppSettings["DirSitio"];
			BuildDataForNotifPost.Subject = Subject;
			BuildDataForNotifPost.Body = body;
			BuildDataForNotifPost.IsHtml = IsHTML;
			// Priority is always Normal; only Importance changes with the caller's flag.
			BuildDataForNotifPost.Priority = WSNotificationsEngine.PriorityEnum.Normal;

			//parse the "To" string as a list of mail addresses
			if (!string.IsNullOrEmpty(To))
			{
				BuildDataForNotifPost.To = parse_address_list(To);
			}

			//parse the "Cc" string as a list of mail addresses
			if (!string.IsNullOrEmpty(Cc))
			{
				BuildDataForNotifPost.Cc = parse_address_list(Cc);
			}

			//parse the "Bcc" string as a list of mail addresses
			if (!string.IsNullOrEmpty(Bcc))
			{
				BuildDataForNotifPost.Bcc = parse_address_list(Bcc);
			}

			if (XmlResultFile != null)
			{
				BuildDataForNotifPost.Attachments = parse_field_attachment(XmlResultFile);
			}

			// Agregado 09/10/2014 para almacenar el tipo de notificacion
			BuildDataForNotifPost.NotificationType = WSType;
			// Maps the flag as M to Normal, U to High, H to Urgent and L to Low. Any other
			// character leaves Importance at the template's default. Every caller in this class
			// passes 'H'.
			switch (Importance)
			{

				case 'M':
					BuildDataForNotifPost.Importance = WSNotificationsEngine.ImportanceEnum.Normal;
					break;

				case 'U':
					BuildDataForNotifPost.Importance = WSNotificationsEngine.ImportanceEnum.High;
					break;

				case 'H':
					BuildDataForNotifPost.Importance = WSNotificationsEngine.ImportanceEnum.Urgent;
					break;

				case 'L':
					BuildDataForNotifPost.Importance = WSNotificationsEngine.ImportanceEnum.Low;
					break;
			}

			Tools.NotificationsEngine.SendEmail(BuildDataForNotifPost);
		}

		/// <summary>
		/// Adds every message to the document and records a single detail row with them joined by a
		/// backslash. For example, ["A","B"] is stored as "A\B". TrimEnd removes every trailing
		/// backslash, including any that ends the last message.
		/// </summary>
		public static void InsertOnlyALog(XmlDocument XMLDoc, List<String> lstMessages, string strRootElement, int idLog, LoginInfo loginfo, string documentNumber)
		{
			WebServiceClass.AddListLogsToDocXML(XMLDoc, lstMessages, strRootElement);
			// The root is read after the messages were added, so the stored Element already
			// contains them. A missing root makes RegisterLog fail inside its own try, which only
			// logs the failure.
			XmlNode rootNode = XMLDoc.SelectSingleNode(strRootElement);
			string logMessage = string.Empty;
			foreach (string sLogMess in lstMessages)
			{
				logMessage += sLogMess + "\\";
			}
			logMessage = logMessage.TrimEnd('\\');
			WebServiceClass.RegisterLog(loginfo, idLog, rootNode, logMessage, documentNumber);
		}

		/// <summary>
		/// Adds each message as a LogText under the root's Log child, which is created on the first
		/// message. strRootElement is an XPath relative to the document. If it matches nothing,
		/// every message is silently dropped.
		/// </summary>
		public static void AddListLogsToDocXML(XmlDocument XMLDoc, List<String> lstMessages, string strRootElement)
		{
			if (lstMessages.Count > 0)
			{
				foreach (string sLogMess in lstMessages)
				{
					XmlNode rootNode = XMLDoc.SelectSingleNode(strRootElement);
					if (rootNode != null)
					{
						XmlElement ErrorText = XMLDoc.CreateElement("LogText"); //crear el elemento
						ErrorText.InnerText = sLogMess; //crear el value del elemnto
						XmlNode tempNode = rootNode.SelectSingleNode("Log");
						if (tempNode == null)
						{
							XmlElement LogNode = XMLDoc.CreateElement("Log");
							LogNode.AppendChild(ErrorText);
							rootNode.AppendChild(LogNode);
						}
						else
						{
							tempNode.AppendChild(ErrorText);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a short label that identifies the processed document, such as "PO: 4500" or
		/// "PART: X1", for log rows and mail. It returns null when the type has no case or the
		/// expected node or attribute is missing. Exceptions are logged, not thrown; an
		/// XPathException is tagged as a wrong WebServiceType.
		/// </summary>
		public static String GetDocumentNumber(WebServiceType documentType, XmlNode xmlDocument)
		{
			try
			{
				XmlNode nodeXML;
				XmlAttribute attributeXML;

				switch (documentType)
				{
					case WebServiceType.AttachedDocuments:
						return Resources.SupplyTrack.AttachedFile;

					// The OrderNumber element is tried only when no PurchaseOrder element exists
					// at all; a PurchaseOrder without the attribute yields null.
					case WebServiceType.PurchaseOrders:
						nodeXML = xmlDocument.SelectSingleNode("descendant::PurchaseOrder");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["OrderNumber"];
							if (attributeXML != null)
							{
								return "PO: " + attributeXML.Value;
							}
						}
						else
						{
							nodeXML = xmlDocument.SelectSingleNode("descendant::OrderNumber");
							if (nodeXML != null)
							{
								return "PO: " + nodeXML.InnerText;
							}
						}
						break;

					case WebServiceType.SalesOrders:
						nodeXML = xmlDocument.SelectSingleNode("descendant::SalesOrder");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["OrderNumber"];
							if (attributeXML != null)
							{
								return "SO: " + attributeXML.Value;
							}
						}
						break;

					// Parts are appended only when present. For example, both attributes give
					// "MODEL: M1, SO: S9", while only the sales order gives ", SO: S9".
					case WebServiceType.BOM_Actual:
						string Message = string.Empty;

						XmlNode messageNode = xmlDocument.SelectSingleNode("descendant::Material_StructureActual");
						if (messageNode != null)
						{
							attributeXML = messageNode.Attributes["ModelNumber"];
							if (attributeXML != null)
							{
								Message += "MODEL: " + attributeXML.Value;
							}

							attributeXML = messageNode.Attributes["SalesOrderNumber"];
							if (attributeXML != null)
							{
								Message += ", SO: " + attributeXML.Value;
							}
						}

						return Message;

					case WebServiceType.MaterialVariances:
						nodeXML = xmlDocument.SelectSingleNode("descendant::Variance");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["PartNumber"];
							if (attributeXML != null)
							{
								return "PART: " + attributeXML.Value;
							}
						}
						break;

					case WebServiceType.SAAIValues:
						nodeXML = xmlDocument.SelectSingleNode("descendant::SAAIValues");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["Number"];
							if (attributeXML != null)
							{
								return "IE F: " + attributeXML.Value;
							}
						}
						break;

					case WebServiceType.PartConversions:
						nodeXML = xmlDocument.SelectSingleNode("descendant::CompanyPartNumber");
						if (nodeXML != null)
						{
							return "CONVERSIONS, PART: " + nodeXML.InnerText;
						}
						break;

					case WebServiceType.BOM:
						string MessageBOM = string.Empty;

						XmlNode messageNodeBOM = xmlDocument.SelectSingleNode("descendant::MaterialStructure");
						if (messageNodeBOM != null)
						{
							attributeXML = messageNodeBOM.Attributes["IdProduct"];
							if (attributeXML != null)
							{
								MessageBOM += "MODEL: " + attributeXML.Value;
							}

							attributeXML = messageNodeBOM.Attributes["IdPart"];
							if (attributeXML != null)
							{
								MessageBOM += ", PART: " + attributeXML.Value;
							}
						}

						return MessageBOM;

					// A part number takes precedence: the model number is used only when no
					// CompanyPartNumber element exists.
					case WebServiceType.PartsModels:
					case WebServiceType.modelMasterHeader:
						nodeXML = xmlDocument.SelectSingleNode("descendant::CompanyPartNumber");
						if (nodeXML != null)
						{
							return "PART: " + nodeXML.InnerText;
						}
						nodeXML = xmlDocument.SelectSingleNode("descendant::CompanyModelNumber");
						if (nodeXML != null)
						{
							return "MODEL: " + nodeXML.InnerText;
						}
						break;

					case WebServiceType.ElectronicPaymentsResponse:
						nodeXML = xmlDocument.SelectSingleNode("descendant::ElectronicPaymentResponse");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["DocumentNumber"];
							if (attributeXML != null)
							{
								return "IE F: " + attributeXML.Value;
							}
						}
						break;

					case WebServiceType.Entities:
						nodeXML = xmlDocument.SelectSingleNode("descendant::Entity");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["CompanyNumber"];
							if (attributeXML != null)
							{
								return "COMPANY: " + attributeXML.Value;
							}
						}
						break;

					// The two parts are joined without a separator. For example, ISO codes USD and
					// MXN give "ORIGIN CURRENCY: USDDESTINY CURRENCY: MXN". The result is empty
					// when neither node is found.
					case WebServiceType.ExchangeRates:
						nodeXML = xmlDocument.SelectSingleNode("descendant::OriginCurrency");
						string Message1 = string.Empty;

						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["ISOCode"];
							if (attributeXML != null)
							{
								Message1 += "ORIGIN CURRENCY: " + attributeXML.Value;
							}
						}

						nodeXML = xmlDocument.SelectSingleNode("descendant::DestCurrency");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["ISOCode"];
							if (attributeXML != null)
							{
								Message1 += "DESTINY CURRENCY: " + attributeXML.Value;
							}
						}

						return Message1;

					case WebServiceType.EEI:
						string sEEIMessage = "EEI";

						XmlNode messageEEIvalue = xmlDocument.SelectSingleNode("descendant::SHIPMENTREFERENCENUMBER");
						if (messageEEIvalue != null)
						{
							sEEIMessage += ", " + Resources.SupplyTrack.ShipmentReferenceNumber + ": " + messageEEIvalue.InnerText;
						}
						return sEEIMessage;

					// The currency label comes from a localized message whose "#currencyName#"
					// placeholder is replaced with the ISO code.
					case WebServiceType.Currencies:
						nodeXML = xmlDocument.SelectSingleNode("descendant::Currency");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["ISOCode"];
							if (attributeXML != null)
							{
								return Resources.LogMessages.WS_UnhandledExceptionCurrency.Replace("#currencyName#", attributeXML.Value);
							}
						}
						break;

					case WebServiceType.Consumptions:
						string Message2 = "CONS";

						XmlNode messageNode1 = xmlDocument.SelectSingleNode("descendant::Consumption");
						if (messageNode1 != null)
						{
							attributeXML = messageNode1.Attributes["WorkOrderNumber"];
							if (attributeXML != null)
							{
								Message2 += ", WO: " + attributeXML.Value;
							}

							attributeXML = messageNode1.Attributes["CompanyModelNumber"];
							if (attributeXML != null)
							{
								Message2 += ", MODEL: " + attributeXML.Value;
							}
						}

						return Message2;

					case WebServiceType.Pedimentos:
						nodeXML = xmlDocument.SelectSingleNode("descendant::Pedimento");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["Number"];
							if (attributeXML != null)
							{
								return "IE F: " + attributeXML.Value;
							}
						}
						break;

					case WebServiceType.Locations:
						nodeXML = xmlDocument.SelectSingleNode("descendant::Location");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["LocationNumber"];
							if (attributeXML != null)
							{
								return "LOCATION: " + attributeXML.Value;
							}
						}
						break;

					// Always starts with "INVENTORY ADJ" and adds the adjustment type and the
					// first PartNumber found anywhere in the document when they exist.
					case WebServiceType.Inventory_Adjustments:
						XmlNode nodePartNumber;
						nodeXML = xmlDocument.SelectSingleNode("descendant::Inventory_Adjustment");
						string msg;
						msg = "INVENTORY ADJ";
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["AdjustmentType"];
							if (attributeXML != null)
							{
								msg += ", AdjustmentType: " + attributeXML.Value;
							}
						}
						nodePartNumber = xmlDocument.SelectSingleNode("descendant::PartNumber");
						if (nodePartNumber != null)
						{
							msg += ", PART: " + nodePartNumber.InnerText;
						}
						return msg;

					case WebServiceType.Payment_Terms:
						nodeXML = xmlDocument.SelectSingleNode("descendant::Payment_Term");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["Name"];
							if (attributeXML != null)
							{
								return "PAY. TERM: " + attributeXML.Value;
							}
						}

						break;

					case WebServiceType.ShippingNotices:
						nodeXML = xmlDocument.SelectSingleNode("descendant::ShippingNotice");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["Folio"];
							if (attributeXML != null)
							{
								return "SN: " + attributeXML.Value;
							}
						}
						break;

					case WebServiceType.Containers:
						nodeXML = xmlDocument.SelectSingleNode("descendant::Name");
						if (nodeXML != null)
						{
							return "CONTAINER: " + nodeXML.InnerText;
						}
						break;

					// Joins the document type and number as "TYPE:NUMBER" after the "OPERATION
					// DATA " prefix; missing parts are left out.
					case WebServiceType.OperationDataList:

						XmlNode xmlDocType = xmlDocument.SelectSingleNode("descendant::DocumentType");
						string Msg = string.Empty;
						if ((xmlDocType != null))
						{
							Msg = Msg + xmlDocType.InnerText + ":";
						}
						XmlNode xmlDocNumber = xmlDocument.SelectSingleNode("descendant::DocumentNumber");
						if ((xmlDocNumber != null))
						{
							Msg = Msg + xmlDocNumber.InnerText;
						}
						return "OPERATION DATA " + Msg;

					case WebServiceType.PackageSettings:
						XmlNode xmlSuppCust;
						nodeXML = xmlDocument.SelectSingleNode("descendant::CompanyPartNumber");
						string mensaje = "PACKAGE SETTINGS";
						if (nodeXML != null)
						{
							mensaje = mensaje + " PART: " + nodeXML.InnerText;
						}
						xmlSuppCust = xmlDocument.SelectSingleNode("descendant::SupplierCustomer");
						if (xmlSuppCust != null)
						{
							mensaje = mensaje + ", SUPPLIER/CUSTOMER :" + xmlSuppCust.InnerText;
						}
						return mensaje;

					case WebServiceType.PrePackingLists:
						nodeXML = xmlDocument.SelectSingleNode("descendant::PrePackingList");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["Number"];
							if (attributeXML != null)
							{
								return "PL: " + attributeXML.Value;
							}
						}
						break;

					// The part number is used only when no WMSReception element exists.
					case WebServiceType.WMSReceptions:
						nodeXML = xmlDocument.SelectSingleNode("descendant::WMSReception");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["WMSReceptionNumber"];
							if (attributeXML != null)
							{
								return "WMS: " + attributeXML.Value;
							}
						}
						else
						{
							XmlNode partNumber = xmlDocument.SelectSingleNode("descendant::CompanyPartNumber");
							if (partNumber != null)
							{
								return "PART: " + partNumber.InnerText;
							}
						}
						break;

					case WebServiceType.ReleaseOrders:
						nodeXML = xmlDocument.SelectSingleNode("descendant::ReleaseOrder");
						if (nodeXML != null)
						{
							attributeXML = nodeXML.Attributes["ReleaseNumber"];
							if (attributeXML != null)
							{
								return "RELEASE: " + attributeXML.Value;
							}
						}
						break;

					// Labels are concatenated without separators. For example, Company 1 and Month
					// 3 give "COMPANY: 1MONTH: 3". The result is null when the InventoryReport
					// node is missing.
					case WebServiceType.InventoryReports:
						XmlNode messageNodeIR = xmlDocument.SelectSingleNode("descendant::InventoryReport");
						if (messageNodeIR != null)
						{
							string msgIR = string.Empty;

							attributeXML = messageNodeIR.Attributes["Company"];
							if (attributeXML != null)
							{
								msgIR += "COMPANY: " + attributeXML.Value;
							}

							attributeXML = messageNodeIR.Attributes["Month"];
							if (attributeXML != null)
							{
								msgIR += "MONTH: " + attributeXML.Value;
							}

							attributeXML = messageNodeIR.Attributes["Year"];
							if (attributeXML != null)
							{
								msgIR += "YEAR: " + attributeXML.Value;
							}
							return msgIR;
						}
						break;

					case WebServiceType.InvoiceDelivery:
						// Uses direct child paths instead of descendant searches, so the node must
						// contain Invoice/Header with a ControlNumber attribute. Otherwise the
						// NullReferenceException is logged and null is returned.
						string controlNumberInvoice = xmlDocument.SelectSingleNode("Invoice").SelectSingleNode("Header").Attributes["ControlNumber"].Value;
						return controlNumberInvoice;

					case WebServiceType.MovementNotice:
						string controlNumberMov = xmlDocument.SelectSingleNode("MovementNotice").SelectSingleNode("Header").Attributes["ControlNumber"].Value;
						return controlNumberMov;

					case WebServiceType.ConsumptionsContryOrigin:
						string ConsumptionsText = "CCO";
						XmlNode xmlPartID = xmlDocument.SelectSingleNode("descendant::Consumption");
						if (xmlPartID != null)
						{
							attributeXML = xmlPartID.Attributes["ReferenceNumber"];
							if (attributeXML != null)
							{
								ConsumptionsText = ConsumptionsText + ", RN: " + attributeXML.Value;
							}

							attributeXML = xmlPartID.Attributes["CompanyModelNumber"];
							if (attributeXML != null)
							{
								ConsumptionsText = ConsumptionsText + ", CMN: " + attributeXML.Value;
							}
						}
						return ConsumptionsText;

					case WebServiceType.PedimentoByInboundControlNumber:
						// The node's inner markup is reloaded into a new document with XmlResolver
						// null, so no external resources are fetched. The markup must have exactly
						// one root element, or LoadXml throws.
						XmlDocument xmlDocumentData = new XmlDocument();
						xmlDocumentData.XmlResolver = null;
						xmlDocumentData.LoadXml(xmlDocument.InnerXml);
						XmlNode xmlNodeData = xmlDocumentData.SelectSingleNode("descendant::Pedimento");
						string sInboundControlNumber = xmlNodeData.SelectSingleNode("InboundControlNumber").InnerText;
						return sInboundControlNumber;
				}
			}
			catch (System.Exception Xex)
			{
				string sCustomMessage = string.Empty;

				// Only XPath errors get the custom label; every other exception is stored with the
				// current login context instead.
				if (Xex is XPathException)
					sCustomMessage = "Incorrect WebServiceType";

				if (sCustomMessage != string.Empty)
					ErrorLog.Insert(Xex, sCustomMessage);
				else
					ErrorLogBLL.InsertErrorLog(Xex, LoginInfo.CurrentLoginInfo);
			}
			return null;
		}

		/// <summary>
		/// Deserializes the node's InnerXml into T. For an XmlDocument that is the root element
		/// itself; for an XmlElement it is only its children, so the element's own tag is lost.
		/// Serializer errors such as InvalidOperationException reach the caller.
		/// </summary>
		public static T FillXSDObject<T>(XmlNode p_xmlDoc)
		{
			XmlSerializer x = new XmlSerializer(typeof(T));
			using (TextReader reader = new StringReader(p_xmlDoc.InnerXml))
			{
				T test = (T)x.Deserialize(reader);
				return test;
			}
		}

		/// <summary>
		/// General form of RegisterLog in which the caller chooses both the document number and the
		/// reference label stored with the text content.
		/// </summary>
		public static void RegisterLog(LoginInfo loginfo, int idLog, String element, String logMessage, String documentNumber, String documentReference)
		{
			try
			{
				LogWebServiceDetailBLL logBLL = new LogWebServiceDetailBLL(loginfo);
				LogWebServiceDetail logWebServiceDetail = new LogWebServiceDetail();
				logWebServiceDetail.Id_Log = idLog;
				logWebServiceDetail.LogError = logMessage;
				logWebServiceDetail.DocNumber = documentNumber;
				logWebServiceDetail.DocReference = documentReference;
				logWebServiceDetail.Element = element;
				logBLL.Insert(logWebServiceDetail);
			}
			catch (System.Exception error)
			{
				ErrorLog.Insert(error);
			}
		}
	}
}
