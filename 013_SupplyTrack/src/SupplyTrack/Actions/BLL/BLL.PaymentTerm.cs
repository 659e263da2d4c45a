/*
 * Imports payment terms received through the web service into catalog domain 7, adding or updating
 * one entry per term name. LoadXML creates a web-service log entry and passes its id to
 * LoadXMLNodo for each term. LoadXMLNodo looks up a payment period by the term's day count and
 * stores its id on the term, inserting a new period when none matches. It then updates the entry
 * found by name or inserts a new one. Failures are written to the error log and rethrown, and
 * Exist answers whether a name is already in the catalog.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Xml;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using WSV2 = SupplyTrack.Objects.WSV2;
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Stores its entries through CatalogoBLL's Insert and Update.
    /// </summary>
    public class PaymentTermBLL : CatalogoBLL
    {

        public PaymentTermBLL(LoginInfo info)
            : base(info)
        {
           
        }


        /// <summary>
        /// Method that verifies if a payment term exists
        /// </summary>
        /// <param name="PaymentTerm">Term to verify</param>
        /// <param name="objLogInfo">Log Info</param>
        /// <returns>If the term exists or not</returns>
        public bool Exist(String PaymentTerm, LoginInfo objLogInfo)
        {

            LoginInfo objLogInfoTmp = new LoginInfo();
            CatPaymentTermDAL objPay = new CatPaymentTermDAL();
            CatalogoFinder objCatalogoFinder = new CatalogoFinder();
            IList<Catalogo> lstPay = new List<Catalogo>();
            
            // Searches domain 7, the same domain LoadXMLNodo writes to, by Nombre; any match at
            // all returns true.
            objCatalogoFinder.IdDominio = 7;
            objCatalogoFinder.Nombre = PaymentTerm;
            lstPay = objPay.Select(objCatalogoFinder);
            
            if (lstPay.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Method that loads a payment term from an XML node
        /// </summary>
        /// <param name="PaymentTermNode">Payment Term Node</param>
        /// <param name="objLoginInfo">Instance of the class LoginInfo</param>
        /// <param name="idLogWebService">Id LogWebService</param>
        /// <returns>Id Payment Term</returns>
        [Obsolete]
        public int LoadXMLNodo(XmlNode PaymentTermNode, LoginInfo objLoginInfo, int idLogWebService)
        {
            // Deserializes the node into a Payment_Term with FillXSDObject and delegates to the
            // typed overload, passing idLogWebService through.
            WSV2.Payment_Term payment = WebServiceClass.FillXSDObject<WSV2.Payment_Term>(PaymentTermNode);
            int result = LoadXMLNodo(payment, objLoginInfo, idLogWebService);
            return result;
        }

        /// <summary>
        /// Adds or updates one term by name and returns its catalog id; any failure is logged and
        /// rethrown as an unhandled exception.
        /// </summary>
        public int LoadXMLNodo(WSV2.Payment_Term paymentTermItem, LoginInfo objLoginInfo, int idLogWebService)
        {

            CatPaymentTermDAL dalCatPaymentTerm = new CatPaymentTermDAL();
            CatalogoFinder objCatalogoFinder = new CatalogoFinder();
            IList<Catalogo> lstCatPaymentTerm = new List<Catalogo>();
            Catalogo objCatPaymentTerm = new Catalogo();
            CatPaymentPeriodBLL BLLPaymentPeriod = new CatPaymentPeriodBLL(objLoginInfo);
            XmlDocument xmlDocSchema = new XmlDocument();
            Boolean exist = false;
            int result = 0;


            try
            {
                exist = false;

                objCatPaymentTerm.Activo = paymentTermItem.Active;
                objCatPaymentTerm.IdDominio = 7;
                objCatPaymentTerm.Name = paymentTermItem.Name;
                // Name and Nombre, and Description and Descripcion, receive the same values;
                // Description must be non-null, or the resulting exception is caught and wrapped
                // below.
                objCatPaymentTerm.Nombre = paymentTermItem.Name;
                objCatPaymentTerm.Description = paymentTermItem.Description.DisplayDescription;
                objCatPaymentTerm.Descripcion = paymentTermItem.Description.DisplayDescription;
                objCatPaymentTerm.Culture = paymentTermItem.Description.Culture;

                CatPaymentPeriod objPaymentPeriod = new CatPaymentPeriod();
                // Keeps the first two characters of the user's culture, e.g. "es-MX" becomes "es";
                // shorter values pass unchanged.
                objPaymentPeriod.Culture = objLoginInfo.Culture.Length > 2 ? 
                    objLoginInfo.Culture.Substring(0, 2) : 
                    objLoginInfo.Culture; 
                
                // Int32.Parse throws FormatException on a non-numeric value, which is caught and
                // wrapped below; an empty value means 0 days, stored as "0".
                if (!string.IsNullOrEmpty(paymentTermItem.Days))
                {
                    objPaymentPeriod.DaysQuantity = Int32.Parse(paymentTermItem.Days);
                    objCatPaymentTerm.StringVar1 = paymentTermItem.Days;
                }
                else
                {
                    objPaymentPeriod.DaysQuantity = 0;
                    objCatPaymentTerm.StringVar1 = "0";
                }
                objPaymentPeriod.Active = true;
                IList<CatPaymentPeriod> paymentPeriods = BLLPaymentPeriod.SelectPaymentPeriodByDays(objPaymentPeriod);


                
                // The first matching period's id goes into StringVar2; when none matches, a new
                // period with this day count is inserted.
                if (paymentPeriods.Count > 0)
                {
                    objCatPaymentTerm.StringVar2 = paymentPeriods[0].IdCatalog.ToString();
                }
                else
                {
                    BLLPaymentPeriod.InsertWithTranslation(objPaymentPeriod);
                }

                objCatalogoFinder.IdDominio = 7;
                objCatalogoFinder.Nombre = paymentTermItem.Name;
                lstCatPaymentTerm = dalCatPaymentTerm.Select(objCatalogoFinder);

                // An entry with the same name is updated in place and keeps its id; otherwise a
                // new entry is inserted and its id returned.
                if (lstCatPaymentTerm.Count > 0)
                {
                    objCatPaymentTerm.IdCatalogo = lstCatPaymentTerm[0].IdCatalogo;
                    this.Update(objCatPaymentTerm);
                    // Update results are logged only when a non-zero log id is given; inserts are
                    // not logged here.
                    if (idLogWebService != 0)
                    {                        
                        WebServiceClass.AddLogResult(paymentTermItem, Resources.LogMessages.RegisterUpdate, idLogWebService, objLoginInfo, "PAY. TERM: " + paymentTermItem.Name);
                    }
                    result = objCatPaymentTerm.IdCatalogo;
                }
                else
                {                    
                    result = this.Insert(objCatPaymentTerm);                   
                }
            }
            catch (Exception ex)
            {
                // The term name replaces #nameTerm# in the message, and the exception is written
                // to the error log with this BLL's login before being rethrown.
                SupplyTrackUnhandledException ste =  new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading + Resources.LogMessages.WS_UnhandledExceptionPaymentTerm.Replace("#nameTerm#", paymentTermItem.Name),ex);
                ErrorLogBLL.InsertErrorLog(ste, this.li);
                throw ste;
            }
            return result;
        }

        /// <summary>
        /// Method that loads all payment's terms in a XML
        /// </summary>
        /// <param name="lstPayments">XML document with the items</param>
        /// <param name="objLoginInfo">Instance of the class LoginInfo</param>
        public void LoadXML(WSV2.Payment_Terms lstPayments, LoginInfo objLoginInfo)
        {
            // One log entry, tied to the request path, is shared by every term in the batch, so
            // HttpContext.Current must be set.
            int idLogWebService = WebServiceClass.InserLogWebService(objLoginInfo, System.Web.HttpContext.Current.Request.Path);
            
             WSV2.Payment_Term[] xmlLstPaymentTerms = lstPayments.Payment_Term;

             // Because LoadXMLNodo rethrows, the first failing term stops the terms after it.
             foreach (WSV2.Payment_Term item in xmlLstPaymentTerms)
            {

                LoadXMLNodo(item,objLoginInfo,idLogWebService);
            }
        }
    }
}
