/*
 * Business logic for contracts, built on the generic BLL. Two DAL queries share the inherited
 * mapper and wrap every failure in SupplyTrackUnhandledException, and a date-range check needs no
 * data access. LoadXMLNodo turns one web service contract element into records in a fixed order:
 * currency, incoterm, payment term, buyer, then the contract itself. Each later step uses the ids
 * resolved before it. Lookup failures are written into an XML log instead of being thrown, and the
 * caller receives that log together with the contract id in a ResultObjects.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.WSV2;
using System.Xml;
using System.Data;
using SupplyTrack.Framework;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.BLL
{

	/// <summary>
	/// ContratoBLL business logic. 
	/// </summary>
	public class ContratoBLL : GenericBLL<Contrato, ContratoDAL, int, ContratoFinder>
	{

		/// <summary>
		/// ContratoBLL Constructor recibe logininfo.
		/// </summary>
        public ContratoBLL(LoginInfo info): base(info)
		{
            
		}

        public bool IsValidContractXInvoice(ContratoFinder finder)
        {
            // A fresh DAL is built on each call, and assigning the inherited mapper lets it run on
            // the same session as the rest of this BLL.
            ContratoDAL objContratoDAL = new ContratoDAL();
            objContratoDAL.Map = mapper;
            try
            {
                return objContratoDAL.IsValidContractXInvoice(finder);
            }
            catch (Exception er1)
            {
                // Every exception is wrapped, whatever its type, with the connection, the login
                // and the current request URL, so this path needs HttpContext.Current to be set.
                throw new SupplyTrackUnhandledException(er1, this.Connection, li.Login,
                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public Contrato SelectContractByIdOrderDetail(ContratoFinder finder)
        {
            ContratoDAL objContractDAL = new ContratoDAL();
            objContractDAL.Map = mapper;
            try
            {
                IList<Contrato> lstContrato = objContractDAL.SelectContractByIdOrderDetail(finder);
                // When the query returns several rows only the first is used, and an empty result
                // gives null rather than an exception.
                if (lstContrato.Count > 0)
                    return lstContrato[0];
                else
                    return null;
            }
            catch (Exception er1)
            {
                throw new SupplyTrackUnhandledException(er1, this.Connection, li.Login,
                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public bool IsContractValid(Contrato Contract, DateTime DateToValidate)
        {
            Boolean resultado = false;
            // Both bounds are inclusive and are compared as full DateTime values, time of day
            // included: a DateToValidate equal to FechaFinal is valid, and one tick later is not.
            if (Contract.FechaInicial <= DateToValidate && Contract.FechaFinal >= DateToValidate)
                resultado = true;
            return resultado;

        }


        #region [Web Service Methods]

        /// <summary>
        /// Loads the contract information.
        /// </summary>
        /// <param name="nodoContract">Contract xml element.</param>
        /// <param name="objLoginInfo">LoginInfo object.</param>
        /// <param name="idLogWebService">Web Service Log ID.</param>
        /// <param name="idEntidad">Entity ID.</param>
        /// <param name="idCompany">Company ID.</param>
        /// <param name="CompanyNumber">Company number</param>
        /// <returns>XMLDocument</returns>
        public ResultObjects LoadXMLNodo(XmlV2Class.Logistic_Invoice.Contract nodoContract, LoginInfo objLoginInfo, int idLogWebService, int idEntidad, int idCompany, string CompanyNumber, WSTransferParam objWSTransferParam)
        {
            ResultObjects objResultObject = new ResultObjects();
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement element = xmlDoc.CreateElement("Log");
            xmlDoc.AppendChild(element);
            XmlNode nodoLog = xmlDoc.FirstChild;
            // huboError starts true and is set to false by the first lookup that fails. Each later
            // section runs only while it is still true, so one failure skips every step after it.
            Boolean huboError = true;
            // This stays int.MinValue unless the contract step runs, so a failed incoterm or
            // payment term lookup returns IdObject as int.MinValue together with the log.
            int idContrato = int.MinValue;
            string userName = string.Empty;
            Boolean Activo = true;

            //Required fields
            string numero = nodoContract.ContractNumber.Value;
            // Both dates are turned into text with the current culture's default format before
            // they reach Aplicar.
            string fechaInicial = nodoContract.StartDate.Value.ToString();
            string fechaFinal = nodoContract.EndDate.Value.ToString();

            //Moneda
            CatCurrencyBLL objBLLCurrency = new CatCurrencyBLL(objLoginInfo);
            // The currency is resolved before any error check, so it is loaded even when a later
            // lookup fails.
            int idMoneda = objBLLCurrency.LoadNodoXML(nodoContract.Currency2.First.Node, idLogWebService, objWSTransferParam);

            //Incoterm
            // Usa NOT APPLY como incoterm cuando el Incoterm del XML es N/A
            int idCatIncoterm = -1;
            CatIncotermBLL objBLLIncoterms = new CatIncotermBLL(objLoginInfo);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = "en-US";
            // Incoterms are matched against their en-US names. An XML value of N/A is searched as
            // NOT APPLY, and any other value is searched as written.
            finder.Nombre =nodoContract.Incoterm2.First.Value == "N/A"? "NOT APPLY" : nodoContract.Incoterm2.First.Value;
            IList<CatIncoterm> lstIncoterm = objBLLIncoterms.Select(finder);
            // When several incoterms match the name, only the first is used.
            if (lstIncoterm.Count > 0)
                idCatIncoterm = int.Parse(lstIncoterm[0].IdCatalog.ToString());
            else
            {
                // A missing incoterm is not thrown: the failure is appended to the XML log, and
                // every remaining step is skipped.
                huboError = false;
                nodoLog = WebServiceClass.AddLogTextToLog(xmlDoc, nodoLog, Resources.LogMessages.InvalidIncoterm, idLogWebService, objLoginInfo, Resources.SupplyTrack.Incoterm + ": " + finder.Nombre);
            }

            //Payment Term
            // Busca si el Payment Term del XML existe, si no existe lo inserta en catalogos
            int idPaymentTerm = -1;
            if (huboError)
            {
                CatPaymentTermDAL objDAL = new CatPaymentTermDAL();
                CatalogoFinder objFinder = new CatalogoFinder();
                objFinder.IdDominio = 7; //Payment Terms
                objFinder.Nombre = nodoContract.PaymentTerm.First.Name.Value;
                // The payment term is looked up by name alone within catalog domain 7.
                IList<Catalogo> lstPaymentTerm = objDAL.Select(objFinder);
                if (lstPaymentTerm.Count > 0)
                    idPaymentTerm = lstPaymentTerm[0].IdCatalogo;
                else
                {
                    // When the name is not found, a Payment_Term is built from the XML element and
                    // handed to PaymentTermBLL for insertion. Its description attributes are read
                    // from the first child of the payment term node and of the currency node.
                    PaymentTermBLL objBLL = new PaymentTermBLL(objLoginInfo);
                    Payment_Term PaymentTerm = new Payment_Term();
                    PaymentTerm.Description = new Description();
                    PaymentTerm.Active = nodoContract.PaymentTerm.First.Active.Value;
                    PaymentTerm.Days = nodoContract.PaymentTerm.First.Days.Value.ToString();
                    PaymentTerm.Name = nodoContract.PaymentTerm.First.Name.Value;
                    PaymentTerm.Description.DisplayDescription = nodoContract.PaymentTerm.First.Node.FirstChild.Attributes["DisplayDescription"].Value;
                    PaymentTerm.Description.Culture = nodoContract.Currency2.First.Node.FirstChild.Attributes["Culture"].Value; ;
                    //Método encarcado de insertar el Payment Term
                    int idPaymentTermTemp = objBLL.LoadXMLNodo(PaymentTerm, objLoginInfo, idLogWebService);

                    //Si despues de insertar el Payment Term no existe en catalogos, envia error
                    lstPaymentTerm = objDAL.Select(objFinder);
                    if (lstPaymentTerm.Count > 0)
                        idPaymentTerm = lstPaymentTerm[0].IdCatalogo;
                    else
                    {
                        huboError = false;
                        nodoLog = WebServiceClass.AddLogTextToLog(xmlDoc, nodoLog, Resources.LogMessages.InvalidPaymentTerm, idLogWebService, objLoginInfo, Resources.SupplyTrack.Incoterm + ": " + finder.Nombre);
                    }
                }
            }

            //Buyer
            // Revisa si el usuario del XML existe en el aplicativo, 
            // si no existe lo crea
            if (huboError)
            {
                // ValidLogin yields an empty string when the buyer's e-mail has no login under
                // CompanyNumber. In that case a user is created in idCompany from the e-mail and
                // full name, and the returned user name is recorded on the contract.
                userName = WebServiceValidation.ValidLogin(nodoContract.Buyer.First.eMail.Value, CompanyNumber);
                if (string.IsNullOrEmpty(userName))
                {
                    UserBLL objBLLUser = new UserBLL(objLoginInfo);
                    string nombreCompleto = nodoContract.Buyer.First.FirstName.Value + " " + nodoContract.Buyer.First.LastName.Value;
                    userName = objBLLUser.createUser(nodoContract.Buyer.First.eMail.Value, nombreCompleto, idCompany, true, true, string.Empty);
                }
            }

            //Contract
            // Revisa si el numero de Contrato del XML existe, si no existe lo inserta
            if (huboError)
            {
                Boolean resultInicial = true;
                ContratoFinder objFinder = new ContratoFinder();
                objFinder.Numero = numero;
                // The contract is matched by number only. When it is found, its id is passed to
                // Aplicar; otherwise int.MinValue is passed and resultInicial marks the contract
                // as new.
                IList<Contrato> lstContrato = this.Select(objFinder);
                if (lstContrato.Count > 0)
                    idContrato = lstContrato[0].IdContrato;
                else resultInicial = false;
                //Aplicando contrato
                idContrato = MELTEMEX.SupplyTrack.Clases.clsContrato.Aplicar(ApplicationSettings.ConnectionString, idContrato, idEntidad,
                    numero, fechaInicial, fechaFinal, Activo, userName, idCatIncoterm, idPaymentTerm, idMoneda);
                // Only a contract that did not exist before is linked to idEntidad through
                // ContratoXEntidad, using the id Aplicar returned. No link is inserted for a
                // contract that already existed.
                if (!resultInicial)
                {
                    ContratoDAL objDAL = new ContratoDAL();
                    ContratoXEntidad objContratoXEntidad = new ContratoXEntidad();
                    objContratoXEntidad.IdContrato = idContrato;
                    objContratoXEntidad.IdEntidad = idEntidad;
                    objDAL.InsertContratoXEntidad(objContratoXEntidad);
                }
            }
            
            // Entries reach xmlDoc only on the incoterm and payment term failure branches, so
            // after a clean run the log holds just the root Log element.
            objResultObject.XMLDoc = xmlDoc;
            objResultObject.IdObject = idContrato;
            return objResultObject;
        }

        #endregion
	} //end of class ContratoBLL

} //end of namespace SupplyTrack.BLL
