/*
 * Records yard (YMS) receptions sent as XML by an authenticated caller. AddYMSReception checks the
 * credentials, validates the document against YMSReception.xsd and resolves both company
 * attributes. It then walks each Reception, its BL children and their Equipments, inserting a
 * reception row, one detail row per packing list of each BL, and one in/out row per equipment.
 * Validation failures go to the web-service log and mark the reception for the response, whose
 * Result decides whether a notification is mailed. g_idCompany, set after login, is what
 * getSettingsObject later uses to prefix the mail subject.
 */
namespace SupplyTrack.Servicios
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Web;
	using System.Web.Services;
	using System.Collections.Generic;
	using System.Xml.Linq;

	using SupplyTrack.BLL;
	using SupplyTrack.Objects;
	using MELTEMEX.SupplyTrack;
	using System.Xml;
	using MELTEMEX.SupplyTrack.Clases;

	/// <summary>
	/// Summary description for YMSReceptionWS
	/// </summary>
	[WebService(Namespace = "urn:brimelor:BELVIREL.WS.YMSReceptionWS")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[ToolboxItem(false)]
	public class YMSReceptionWS : System.Web.Services.WebService
	{
		/// <summary>
		/// Company of the authenticated caller; stays -1 when the credentials are rejected, and
		/// getSettingsObject then queries settings with -1.
		/// </summary>
		protected int g_idCompany = -1;

		/// <summary>
		/// Returns a document whose Root holds a Result ("OK", "LOG MESSAGES" or an error text)
		/// and, when any reception was marked, a Reception element with copies of those input
		/// receptions; mails only reaches SendNotification.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public System.Xml.XmlNode AddYMSReception(System.Xml.XmlDocument xmlDoc, string login, string password, string mails)
		{
			#region Elements / Valuables
			XDocument doc = new XDocument();
			XmlDocument v_XMLResultado;
			XmlDataDocument xmlResult = new System.Xml.XmlDataDocument();
			XElement msg;
			XElement root = new XElement("Root");
			XElement YMSReception = new XElement("Reception");
			XElement BL = new XElement("BL");
			XElement Equipments = new XElement("Equipments");
			XElement resul = new XElement("Result");

			String Title = "Title";
			String Subject = "Subject";
			String Body = "Body";

			//Validations
			int locationID = -1;
			int type = -1;
			int bl = -1;
			int ymsLocation = -1;
			int transportType = -1;
			bool withErrors = false;

			//Resultados
			int YMSReceptionID = -1;

			String strValidCompany = String.Empty;
			String strValidCompanyReception = String.Empty;
			String guardHouse = String.Empty;
			String waybill = String.Empty;
			String ymsLoc = String.Empty;
			String transportT = String.Empty;
			String reception = String.Empty;
			bool handleLogMsgResult = false;
			bool handleOK = false;
			#endregion

            Title = Resources.LogMessages.Title + " YMS Reception";
            Subject = Resources.LogMessages.Subject + "YMS Reception";
            Body = Resources.LogMessages.Body;

            // Starts as an empty object rather than null, so if GetLoginInfo throws, the catch
            // block's OnError still receives this instance.
            LoginInfo _LoginInfo = new LoginInfo();
			// Zero means no log row exists; every later log call checks it before using it.
			int LogWSID = 0;

			try
			{
				_LoginInfo = WebServiceClass.GetLoginInfo(login, password);

				if (_LoginInfo != null)
				{
					this.g_idCompany = _LoginInfo.IdCompany;

					LogWSID = WebServiceClass.InserLogWebService(_LoginInfo, HttpContext.Current.Request.Path);

					// The three entity objects are created once and reused for every insert, so
					// optional attributes a later reception omits keep the earlier reception's
					// values.
					YMSReceptionBLL YMSReceptionBLL = new YMSReceptionBLL(_LoginInfo);
					YMSReceptionDetailBLL YMSReceptionDetailBLL = new YMSReceptionDetailBLL(_LoginInfo);
					YMSInOutBLL YMSInOutBLL = new YMSInOutBLL(_LoginInfo);
					YMSReception reception_Object = new YMSReception();
					YMSReceptionDetail receptionDetail_Object = new YMSReceptionDetail();
					YMSInOut _YMSInOut = new YMSInOut();


					// Validando si el XML tiene un formato válido.
					if (MELTEMEX.SupplyTrack.Clases.XMLUtilities.ValidateXML(Server.MapPath(".\\XSD\\YMSReception.xsd"), xmlDoc))
					{
					XDocument xmptoXDoc = XDocument.Load(new XmlNodeReader(xmlDoc));
					XElement rootXDoc = xmptoXDoc.Element("Root");
					// Root and its Log child are dereferenced directly; if either is absent the
					// exception is caught and OnError's text becomes the Result.
					XElement logsErroreXDoc = rootXDoc.Element("Log");
					logsErroreXDoc.RemoveNodes();
					withErrors = false;
					bool handleReception = false;

					// Snapshot of the request, with Log emptied, that every RegisterLogWS_V1 call
					// receives; it is replaced by the response at the end.
					XNode orgToXMLNode = rootXDoc;
					v_XMLResultado = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(orgToXMLNode);

					// Validando que exista en el sistema la compañia que envia la informacion del registro.
					strValidCompany = rootXDoc.Attribute("Company").Value;
					strValidCompanyReception = rootXDoc.Attribute("CompanyReception").Value;

					// -1 means not found. grantedComp is stored on the reception and used for BL
					// lookups; dataComp scopes locations and the user search.
					int grantedComp = WebServiceValidation.ValidCompany(strValidCompany);
					int dataComp = WebServiceValidation.ValidCompany(strValidCompanyReception);
					if (grantedComp == -1 || dataComp == -1)
					{
						withErrors = true;
						msg = new XElement("LogText", Resources.LogMessages.InvalidCompany);
						logsErroreXDoc.Add(msg);
						if (LogWSID != 0)
							WebServiceClass.RegisterLogWS_V1(_LoginInfo, LogWSID, v_XMLResultado, Resources.LogMessages.InvalidCompany);
					}
					else
					{
						//Validando que exista el usuario el cual corresponde a la compañía seleccionada.
						UserFinder find = new UserFinder();
						IList<SupplyTrack.Objects.User> UserL = new List<SupplyTrack.Objects.User>();
						SupplyTrack.BLL.UserBLL _UserBLL = new SupplyTrack.BLL.UserBLL(new LoginInfo());
						find.IdEntidad = dataComp;
						UserL = _UserBLL.SelectUserByEntity(find);

						// Records are stamped with the first user of the reception company,
						// falling back to the caller's login when that company has no users.
						string loginToUse = string.Empty;
						if (UserL.Count > 0)
							loginToUse = UserL[0].Login;
						else
							loginToUse = login;

						IEnumerable<XElement> receptions = rootXDoc.Elements("Reception").Select(p => p);
						foreach (XElement r in receptions)
						{
							// Validando que exista en el sistema la localización que envia la información.
							reception = r.Attribute("Location").Value;
							guardHouse = r.Attribute("GuardHouse").Value;

							locationID = WebServiceValidation.ValidLocation(dataComp, reception, string.Empty);
							// The guard house is looked up within the resolved location, so a -1
							// location is passed on as is.
							type = WebServiceValidation.ValidGuardHouse(locationID, guardHouse);

							// A failing reception is not inserted and its BLs are skipped.
							if (locationID == -1 || type == -1)
							{
								withErrors = true;
								msg = new XElement("LogText", Resources.LogMessages.InvalidLocation + " " + Resources.LogMessages.AndOr + " " + Resources.LogMessages.InvalidGuardHouse);
								logsErroreXDoc.Add(msg);
								if (LogWSID != 0)
									WebServiceClass.RegisterLogWS_V1(_LoginInfo, LogWSID, v_XMLResultado, Resources.LogMessages.InvalidLocation + " " + Resources.LogMessages.AndOr + " " + Resources.LogMessages.InvalidGuardHouse);
							}
							else
							{
								reception_Object.IdCompany = grantedComp;
								reception_Object.IdLocation = locationID;
								reception_Object.IdCatGuardHouse = type;
								reception_Object.Date = DateTime.Now;
								reception_Object.Login = loginToUse;

								if (r.Attribute("SendTo") != null)
									reception_Object.SendTo = r.Attribute("SendTo").Value;
								if (r.Attribute("VehiclePlates") != null)
									reception_Object.VehiclePlates = r.Attribute("VehiclePlates").Value;
								if (r.Attribute("Remarks") != null)
									reception_Object.Remarks = r.Attribute("Remarks").Value;
								if (r.Attribute("DriverName") != null)
									reception_Object.DriverName = r.Attribute("DriverName").Value;

								// Condition "1" gives true and any other value false; a missing
								// attribute throws and ends the whole call through the catch
								// block.
								if (r.Attribute("Condition").Value == "1")
									reception_Object.Condition = true;
								else
									reception_Object.Condition = false;

								// The new id is the key for every detail and in/out row created
								// for this reception.
								YMSReceptionID = YMSReceptionBLL.InsertYMSReceptionFromWebService(reception_Object);
							}

							// withErrors and handleReception are set before the reception loop and
							// not reset inside it, so after the first failure each later valid
							// reception is still inserted but skips its BLs and is copied into the
							// response.
							if (withErrors)
							{
								handleLogMsgResult = true;
								handleReception = true;
							}

							if (!withErrors)
							{
								IEnumerable<XElement> bls = r.Elements("BL").Select(p => p);
								foreach (XElement b in bls)
								{
									//Validando que exista en el sistema el pedimento que envia la información para actualizar el BL.
									waybill = b.Attribute("WayBillNumber").Value;
									ymsLoc = b.Attribute("YMSLocation").Value;

									// The BL is found by waybill number within the granted
									// company; the YMS location is found by its ERP code.
									bl = WebServiceValidation.ValidBLXCompany(grantedComp, waybill);

									ymsLocation = WebServiceValidation.ValidYMSLocationXERPCode(ymsLoc);

									if (bl == -1 || ymsLocation == -1)
									{
										withErrors = true;
										msg = new XElement("LogText", Resources.LogMessages.InvalidBL + " " + Resources.LogMessages.AndOr + " " + Resources.LogMessages.InvalidYMSLocation);
										logsErroreXDoc.Add(msg);
										if (LogWSID != 0)
											WebServiceClass.RegisterLogWS_V1(_LoginInfo, LogWSID, v_XMLResultado, Resources.LogMessages.InvalidBL + " " + Resources.LogMessages.AndOr + " " + Resources.LogMessages.InvalidYMSLocation);
									}
									else
									{
										//SE BUSCA LA LISTA DE PackingListS CORRESPONDIENTES AL BL
										PackingListBLL _PackingListBLL = new PackingListBLL(new LoginInfo());
										IList<PackingList> _LPackingLists = new List<PackingList>();
										PackingListFinder _PackingListFinder = new PackingListFinder();
										_PackingListFinder.IdTransportDocument = bl;
										_LPackingLists = _PackingListBLL.SelectPackingListXBL(_PackingListFinder);
										//SE RECORRE LA LISTA SE INSERTAN LOS YMSReceptionDETAILS
										for (int packIndex = 0; packIndex < _LPackingLists.Count; packIndex++)
										{
											receptionDetail_Object.IdYMSReception = YMSReceptionID;
											receptionDetail_Object.IdPackingList = _LPackingLists[packIndex].IdPackingList;
											receptionDetail_Object.IdYMSLocation = ymsLocation;
											receptionDetail_Object.Date = DateTime.Now;
											receptionDetail_Object.Login = loginToUse;
											receptionDetail_Object.Active = true;
											receptionDetail_Object.Empty = false;
											receptionDetail_Object.SerialNumber = string.Empty;
											receptionDetail_Object.Brand = string.Empty;

											YMSReceptionDetailBLL.InsertYMSReceptionDetailFromWebService(receptionDetail_Object);
										}
									}

									if (withErrors)
									{
										handleLogMsgResult = true;
										handleReception = true;
									}

									// Once withErrors is set, later BLs still insert their
									// packing-list details but skip their equipment.
									if (!withErrors)
									{
										IEnumerable<XElement> equipments = b.Elements("Equipments").Select(p => p);
										foreach (XElement e in equipments)
										{
											transportT = e.Attribute("TypeTransport").Value;
											transportType = WebServiceValidation.ValidTransportTypeXCode(transportT);

											if (transportType == -1)
											{
												withErrors = true;
												msg = new XElement("LogText", Resources.LogMessages.InvalidTypeTransport);
												logsErroreXDoc.Add(msg);
												if (LogWSID != 0)
													WebServiceClass.RegisterLogWS_V1(_LoginInfo, LogWSID, v_XMLResultado, Resources.LogMessages.InvalidTypeTransport);
											}
											else
											{
												_YMSInOut.IdRoadVehicleType = transportType;
												_YMSInOut.DateIn = DateTime.Now;
												// bool.Parse accepts only "true" or "false" in any
												// case; "1" throws FormatException, which ends the
												// call in the catch block while rows already
												// inserted remain.
												_YMSInOut.Loaded = bool.Parse(e.Attribute("Loaded").Value);
												_YMSInOut.Out = false;
												_YMSInOut.Identifier = e.Attribute("Identifier").Value;
												// In/out rows are linked to the reception, not to
												// the BL they were listed under.
												_YMSInOut.IdYMSReception = YMSReceptionID;

												YMSInOutBLL.Insert(_YMSInOut);
											}

											if (withErrors)
											{
												handleLogMsgResult = true;
												handleReception = true;
											}
										}
									}
								}
							}

							if (handleReception)
							{
								// r still belongs to the request tree, so LINQ to XML adds a copy
								// of it.
								YMSReception.Add(r);
							}
						}
					}

					// Any logged failure or copied reception reports "LOG MESSAGES"; only a clean
					// run reports "OK" and sets handleOK, which suppresses the notification.
					if (handleLogMsgResult)
					{
						resul = new XElement("Result", "LOG MESSAGES");
					}
					else
					{
						if (YMSReception.HasElements)
						{
							resul = new XElement("Result", "LOG MESSAGES");
						}
						else
						{
							resul = new XElement("Result", "OK");
							handleOK = true;
						}
					}
					// Execution is marked finished only on the path where the XML passed schema
					// validation.
					if (LogWSID != 0)
						WebServiceClass.FinishExecution(LogWSID);
					}
					else
					{
						// A schema failure inserts nothing; the Result carries the InvalidXML text
						// and a notification is still sent.
						resul = new XElement("Result", Resources.LogMessages.InvalidXML);
					}
				}
				else
				{
					resul = new XElement("Result", Resources.LogMessages.NotAuthorized);
				}

				if (YMSReception.HasElements)
				{
					root.Add(YMSReception);
				}
			}
			catch (Exception exp)
			{
				string CatchResult = WebServiceClass.OnError(exp, _LoginInfo);
				// An exception whose message is exactly "XSD Exception" is reported as invalid
				// XML; any other reports the text OnError returns.
				if (exp.Message == "XSD Exception")
					resul = new XElement("Result", Resources.LogMessages.InvalidXML);
				else
					resul = new XElement("Result", CatchResult);
			}

			root.Add(resul);
			doc.Add(root);
			v_XMLResultado = MELTEMEX.SupplyTrack.Clases.XMLUtilities.ToXmlDocument(doc);

			// The UTF-8 declaration is prepended to the response document that is returned and
			// mailed.
			XmlDeclaration dec = v_XMLResultado.CreateXmlDeclaration("1.0", "UTF-8", null);
			v_XMLResultado.PrependChild(dec);

			// The response is loaded into an XmlDataDocument under the request schema, in the form
			// SendNotification expects.
			xmlResult.DataSet.ReadXmlSchema(Server.MapPath(".\\XSD\\YMSReception.xsd"));
			xmlResult.LoadXml(v_XMLResultado.InnerXml);

			Settings _Settings = getSettingsObject();

			// With settings found, their PreSubjectText plus a space leads the subject: "QA"
			// produces "QA " followed by the original subject.
			Subject = Subject.Insert(0, (_Settings != null ? _Settings.PreSubjectText + " " : string.Empty));

			// Mailed for every outcome except "OK", including rejected credentials and caught
			// exceptions.
			if (!handleOK)
				WebServiceClass.SendNotification(xmlResult, Subject, Title, Body, mails);
			if (LogWSID != 0)
				WebServiceClass.Notified(LogWSID);

			return v_XMLResultado;
		}

		/// <summary>
		/// Selects the settings of the company in g_idCompany and returns the first match, or null
		/// when there are none.
		/// </summary>
		private SupplyTrack.Objects.Settings getSettingsObject()
		{
			SettingsBLL _SettingsBLL = new SettingsBLL(new LoginInfo());
			Settings _Settings = new Settings();

			IList<Settings> _LSettings = new List<Settings>();
			_Settings.IdCompany = g_idCompany;
			_LSettings = _SettingsBLL.Select(_Settings);

			return (_LSettings.Count > 0 ? _LSettings[0] : null);
		}
	}
}
