/*
 * Manages the currency catalog on top of the generic catalog base. It looks up a currency and its
 * exchange factor by id and date, and upserts currencies by ISO code from currency XML documents
 * or single nodes. It also fills a Prepedimento currency node from the general catalog in the
 * user's culture, and runs a custom currency query. Several methods create their own
 * CatCurrencyDAL; SelectCurrency attaches it to the shared mapper so its rollback applies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using System.Xml;
using System.Xml.Schema;
using System.Resources;
using SupplyTrack.Services;
using XmlV2Class.Currency;
using BrimelorD.Logic;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL de Monedas
    /// </summary>
    public class CatCurrencyBLL : GenericCatalogBLL<CatCurrency, CatCurrencyDAL, int, CatalogFinder>
    {
        public CatCurrencyBLL(LoginInfo info)
            : base(info)
        {
        }

        #region SelectCurrency
        /// <summary>
        /// obtiene el objeto de tipo CatCurrency
        /// </summary>
        /// <param name="idCurrency">Parámetro a búscar</param>
        /// <param name="date">Fecha: se comparará la fecha de búsqueda con el valor de fechaInicial de CatCurrency y fechaFinal de CatCurrency</param>
        public CatCurrency SelectCurrency(int idCurrency, DateTime date)
        {
            // Any date before 1900-01-01 or in the future is replaced by the current time. For
            // example, a default DateTime.MinValue or tomorrow's date becomes DateTime.Now, so the
            // lookup never filters on an out-of-range date.
            if (date < new DateTime(1900, 1, 1) || date > DateTime.Now)
                date = DateTime.Now;
            // Ids are expected to be 1 or greater; zero or a negative id fails validation before
            // any database work.
            if (idCurrency < 1)
            {
                throw new SupplyTrackValidationException("1BLL115");
            }

            CatCurrencyDAL dal = new CatCurrencyDAL();
            // Assigning the shared mapper puts the select in the same connection and transaction
            // that the catch block rolls back.
            dal.Map = mapper;

            CatalogFinder finder = new CatalogFinder();
            finder.IdCatalog = idCurrency;
            finder.Fecha = date;

            IList<CatCurrency> list = null;
            try
            {
                list = dal.Select(finder);
            }
            catch (Exception e)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:CatCurrencyBLL.cs; Class:CatCurrencyDAL; Method:Select;\n" + e.Message);
            }

            // The returned object is built fresh. The selected rows only decide whether the
            // currency exists, and Factor is the only value filled in.
            CatCurrency cat = new CatCurrency();

            FactorMonedaBLL _fmBLL = new FactorMonedaBLL(li);
            FactorMoneda objF = new FactorMoneda();
            FactorMoneda objMr = new FactorMoneda();
            objF.idMoneda = idCurrency;
            // The exchange lookup runs before the existence check and is keyed by the currency id
            // alone, not by the requested date.
            objMr = _fmBLL.SelectExchange(objF);

            // With one or more rows and an exchange result, the factor is copied. With rows but a
            // null exchange result, the returned object has no factor set. With no rows,
            // validation fails whatever the exchange lookup returned.
            if (list.Count > 0)
            {
                //FACTOR DE LA MONEDA
                if (objMr != null)
                {
                    cat.Factor = objMr.factor;
                }
            }
            else
            {
                throw new SupplyTrackValidationException("1BLL116");
            }

            return cat;
        }
        #endregion

        #region LoadXML
        /// <summary>
        /// Returns -1 when the document holds no currency elements. Otherwise it returns the id of
        /// the last element processed.
        /// </summary>
        public int LoadXML(XmlDocument XMLDoc, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            CatCurrency objCatCurrency = new CatCurrency();
            CatCurrencyDAL dal = new CatCurrencyDAL();
            int idMoneda = -1;
            bool Flag = false;

            // Only the first Currencies element of the parsed document is walked.
            XmlV2Class.Currency.Currency3 _obj = XmlV2Class.Currency.Currency3.LoadFromString(XMLDoc.OuterXml);
            XmlV2Class.Currency.CurrenciesType _cT = _obj.Currencies.First;

            foreach (XmlV2Class.Currency.Currency2 _current in _cT.Currency4)
            {
                try
                {
                    Flag = false;

                    if (_current.ISOCodeCountry.Exists())
                        objCatCurrency.CodigoISO2 = _current.ISOCodeCountry.Value;

                    objCatCurrency.CodigoISO3 = _current.ISOCode.Value;
                    objCatCurrency.Active = _current.Active.Value;
                    objCatCurrency.Name = _current.Name.Value;

                    // When several descriptions exist, the last non-empty culture and description
                    // win. The culture is cut to its first two characters, so "es-MX" becomes
                    // "es"; a one-character culture would make Substring throw.
                    foreach (XmlV2Class.Currency.Description item in _current.Description2)
                    {
                        if (item.Culture.Value.Length > 0)
                            objCatCurrency.Culture = item.Culture.Value.Substring(0, 2);

                        if (item.DisplayDescription.Value.Length > 0)
                            objCatCurrency.Description = item.DisplayDescription.Value;
                    }

                    CatalogFinder objCatalogFilter = new CatalogFinder();
                    IList<CatCurrency> objListCatCurrency = new List<CatCurrency>();

                    objCatalogFilter.CodigoISO3 = _current.ISOCode.Value;
                    objListCatCurrency = dal.Select(objCatalogFilter);

                    // The ISO3 code is the match key. An existing code updates the stored row and
                    // reuses the first match's id. A new code is inserted, and the web service log
                    // is written only when a log id other than 0 was passed.
                    if (objListCatCurrency.Count > 0)
                    {
                        dal.UpdateByCodigoISO3(objCatCurrency);
                        idMoneda = (int)objListCatCurrency[0].IdCatalog;
                    }
                    else
                    {
                        idMoneda = dal.InsertCatCurrency(objCatCurrency);
                        if (idLogWebService != 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, _current.Node, Resources.LogMessages.RegisterUpdate, WebServiceClass.GetDocumentNumber(WebServiceType.Currencies, XMLDoc));
                    }
                }
                catch (Exception ex)
                {
                    // The error records the failing currency's name and is logged, then rethrown.
                    // Later elements are not processed, while the ones before it have already been
                    // written.
                    SupplyTrackUnhandledException exST = new SupplyTrackUnhandledException(ex.Message + "\n" + Resources.LogMessages.WSInternalErrorLoading + Resources.LogMessages.WS_UnhandledExceptionCurrency.Replace("#currencyName#", _current.Name.Value), ex);
                    ErrorLogBLL.InsertErrorLog(exST, li);
                    throw exST;
                }

            }
            return idMoneda;
        }
        #endregion

        #region ExisteMoneda
        /// <summary>
        /// Returns true when at least one catalog row has the given ISO3 code.
        /// </summary>
        public bool ExistCurrency(string ISOCode)
        {
            CatalogFinder finder = new CatalogFinder();
            CatCurrencyDAL dal = new CatCurrencyDAL();
            IList<CatCurrency> list = new List<CatCurrency>();
            bool Flag = false;

            finder.CodigoISO3 = ISOCode;

            try
            {
                list = dal.Select(finder);

                if (list.Count > 0)
                    Flag = true;
                else
                    Flag = false;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return Flag;
        }
        #endregion

        #region LoadNodoXML
        /// <summary>
        /// Lets a single currency node reuse LoadXML by wrapping it in a new Currencies root, and
        /// returns the id LoadXML yields.
        /// </summary>
        public int LoadNodoXML(XmlNode currencyNodo, int idLogWebService, WSTransferParam objWSTransferParam)
        {
            //SE RECIBE UN NODO DE CIERTA CLASE, SE INGRESA AL UN DOCUMENTO PARA PODER PASARLO POR LA LOADXML
            XmlDocument newXMLFile = new XmlDocument();

            XmlElement xmlRoot = newXMLFile.CreateElement("Currencies");

            newXMLFile.AppendChild(xmlRoot);

            // The node belongs to another document, so it must be imported (deep copy with
            // children) before it can be appended here.
            XmlNode ImporttedNode = xmlRoot.OwnerDocument.ImportNode(currencyNodo, true);

            xmlRoot.AppendChild(ImporttedNode);

            int idCurrency = LoadXML(newXMLFile, idLogWebService, objWSTransferParam);
            return idCurrency;
        }
        #endregion

        #region Prepedimento

        /// <summary>
        /// Fills and returns the node that was passed in. If the catalog id is not found, the node
        /// comes back unchanged. Each call appends another Description entry.
        /// </summary>
        public XmlV2Class.Prepedimento.Currency GetCurrencyNode(XmlV2Class.Prepedimento.Currency p_CurrencyXML, int p_IdCurrency)
        {
            string cultura = li.Culture;
            Catalogo objCurrency = new CatalogoBLL(li).Select(p_IdCurrency);

            if (objCurrency != null)
            {
                // Any culture containing "en", such as "en-US", uses the Name and Description
                // fields. Every other culture uses Nombre and Descripcion.
                if (cultura.ToLower().Contains("en") == true)
                {
                    p_CurrencyXML.Name.Value = objCurrency.Name;
                    p_CurrencyXML.ISOCodeCountry.Value = objCurrency.StringVar1;
                    p_CurrencyXML.ISOCode.Value = objCurrency.StringVar2;
                    p_CurrencyXML.Active.Value = objCurrency.Activo;
                    XmlV2Class.Prepedimento.Description _Description = p_CurrencyXML.Description2.Append();
                    _Description.DisplayDescription.Value = objCurrency.Description;
                    _Description.Culture.Value = cultura;
                }
                else
                {
                    p_CurrencyXML.Name.Value = objCurrency.Nombre;
                    p_CurrencyXML.ISOCodeCountry.Value = objCurrency.StringVar1;
                    p_CurrencyXML.ISOCode.Value = objCurrency.StringVar2;
                    p_CurrencyXML.Active.Value = objCurrency.Activo;
                    XmlV2Class.Prepedimento.Description _Description = p_CurrencyXML.Description2.Append();
                    _Description.DisplayDescription.Value = objCurrency.Descripcion;
                    _Description.Culture.Value = cultura;
                }
            }
            return p_CurrencyXML;
        }
        #endregion

        public IList<CatCurrency> SelectCustomCurrency(CatalogFinder param)
        {
            try
            {
                CatCurrencyDAL _DAL = new CatCurrencyDAL();
                return _DAL.SelectCustomCurrency(param);
            }
            catch (Exception ex)
            {
                // Building the exception reads the current HTTP request URL, so this path relies
                // on running inside a web request.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

    }
}
