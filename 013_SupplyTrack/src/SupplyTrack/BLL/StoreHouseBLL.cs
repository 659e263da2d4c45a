/*
 * Handles storehouse records in three ways: simple lookups, an import that turns a StoreHouse node
 * from a web-service XML message into a stored record, and an export that builds the web-service
 * StoreHouse object from a stored one. The import runs in order: read the name and default flag,
 * check the company, resolve the location, resolve the WMS status in the catalog, then insert or
 * update. An isError flag set by the company or location step skips every later step. Failures go
 * to the caller's log object, to the database log when a log id is given, and to the error flag on
 * the transfer parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Xml;
using Brimelor.Shared;
using SupplyTrack.Objects.WSV2;

namespace SupplyTrack.BLL
{
    public class StorehouseBLL : GenericBLL<Storehouse, StorehouseDAL, Int32, Storehouse>
    {
        public StorehouseBLL(LoginInfo loginInfo)
            : base(loginInfo)
        { }

        /// <summary>
        /// Builds a finder with IsDefault set and the location id, then asks the inherited Select
        /// for matches. Any match at all, even several, counts as having a default.
        /// </summary>
        public bool HasDefault(int idLocation)
        {
            Storehouse sH = new Storehouse();
            sH.IsDefault = true;
            sH.IdLocation = idLocation;

            if (Select(sH).Count > 0)
                return true;
            else
                return false;
        }

        public IList<Storehouse> SelectStoreHousexType(string type)
        {
            // Calls a new DAL instance directly, without assigning this class's mapper or opening
            // a transaction.
            StorehouseDAL _DAL = new StorehouseDAL();
            return _DAL.SelectStoreHousexType(type);
        }

        /// <summary>
        /// Returns a ResultObjects whose IdObject is the storehouse id. When an earlier step fails,
        /// Insert and Update are skipped and IdObject gets whatever IdStorehouse the new Storehouse
        /// holds, because this method never assigns it. Every failure handled here also sets
        /// wsTransferParam.ErrorFlag, which callers can check.
        /// </summary>
        public ResultObjects LoadXML(XmlNode node_StoreHouse, int idLogWebService,WSTransferParam wsTransferParam, XmlV2Class.WMS_Reception_Item.Log objLog)
        {
            XmlV2Class.WMS_Reception.StoreHouse storeHouse = new XmlV2Class.WMS_Reception.StoreHouse(node_StoreHouse);

            ResultObjects ro = new ResultObjects();
            ResultObjects result = new ResultObjects();

            Storehouse store = new Storehouse();

            UbicacionBLL ub = new UbicacionBLL(li);
            ServiceQuoteBLL sq = new ServiceQuoteBLL(li);
            string logMessages = string.Empty;

            //Flag que me indica que ocurrió un error, para no continuar procesando
            bool isError = false;

            #region Paso 1.- Obtenemos los valores del Nodo StoreHouse

            store.StorehouseName = storeHouse.StoreHouseName.Value;

            // IsDefault is set only when the node carries the element; otherwise it keeps the
            // Storehouse's own value.
            if (storeHouse.IsStoreHouseDefault.Exists())
                store.IsDefault = (bool)storeHouse.IsStoreHouseDefault.Value;

            #endregion

            #region PASO 2.- Verificamos si la compañia existe , si es asi obtenemos el Identificador

            string companyNumber = storeHouse.Location2.First.Company.First.CompanyNumber.Value;
            int idEntidad = -1;

            //Se valida que la compañia exista
            idEntidad = WebServiceValidation.ValidCompany(companyNumber);

            // A value of -1 means the company number was not found. The company is then created
            // from the node, but only when its type resolves to 'C'; any other type is logged as
            // an error.
            if (idEntidad == -1)
            {
                //Validamos el tipo de compañía
                string tipo2Codigo = storeHouse.Location2.First.Company.First.Type2.First.Value;

                EntidadBLL entidadBLL = new EntidadBLL(li);
                // Definedtype turns the node's type code into one character, and only 'C' allows
                // the company to be created.
                Char type = entidadBLL.Definedtype(tipo2Codigo);

                if (type == 'C')
                {
                    result = new EntidadBLL(li).LoadXMLNodo(storeHouse.Location2.First.Company.First.Node, li, idLogWebService
                        , string.Empty, wsTransferParam);

                    // Creation counts as successful when a non-null result comes back with an
                    // IdObject other than -1.
                    if (result != null && result.IdObject != -1)
                    {
                        idEntidad = ro.IdObject;
                    }
                    else
                    {
                        // Joins resource strings with the company number. The message goes to the
                        // in-memory log, and to the database log under the location's document
                        // number when idLogWebService is positive.
                        logMessages = Resources.SupplyTrack.Company + storeHouse.Location2.First.Company.First.CompanyNumber.Value
                            + Resources.SupplyTrack.No + Resources.SupplyTrack.Created;

                        objLog.LogText.Append().Value = logMessages;

                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(li, idLogWebService, storeHouse.Location2.First.Company.First.Node
                                , logMessages, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, storeHouse.Location2.First.Node));

                        // Both flags are set: isError stops the later steps inside this method,
                        // and ErrorFlag reports the failure to the caller.
                        isError = true;
                        wsTransferParam.ErrorFlag = true;
                    }
                }
                else
                {
                    // Fills the #COMPANYNUMBER# and #COMPANYTYPE# placeholders of the resource
                    // message with the node's company number and type code.
                    logMessages = Resources.SupplyTrack.Storehouse + " " + storeHouse.StoreHouseName.Value + ": "
                        + Resources.LogMessages.Error_CompanyType.Replace("#COMPANYNUMBER#"
                        , storeHouse.Location2.First.Company.First.CompanyNumber.Value)
                        .Replace("#COMPANYTYPE#", storeHouse.Location2.First.Company.First.Type2.First.Value);

                    objLog.LogText.Append().Value = logMessages;

                    //Registramos el log de errores en la BD
                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(li, idLogWebService, storeHouse.Location2.First.Company.First.Node
                            , logMessages, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, storeHouse.Location2.First.Node));

                    wsTransferParam.ErrorFlag = true;
                    isError = true;
                }
            }           

            #endregion

            #region PASO 3.- Obtenemos la ubicación del Nodo Location

            // Runs only when the company already existed or the company step raised no error.
            if (!isError)
            {
                XmlNode node_Location = storeHouse.Location2.First.Location2.First.Node;
                XmlNode node_Company = storeHouse.Location2.First.Company.First.Node;
                string idCompany = storeHouse.Location2.First.Company.First.CompanyNumber.Value;

                // Resolves the nested Location node together with its company node. A null result
                // or an IdObject of -1 means the location could not be found.
                result = sq.LoadNodeXMLUicacion(node_Location, node_Company, idCompany, li, idLogWebService);

                if (result != null && result.IdObject != -1)
                {
                    store.IdLocation = result.IdObject;
                }
                else
                {
                    logMessages = Resources.SupplyTrack.Storehouse + " " + storeHouse.StoreHouseName.Value + " "
                        + Resources.Errors.LocationNotFound;

                    objLog.LogText.Append().Value = logMessages;

                    if (idLogWebService > 0)
                        WebServiceClass.RegisterLog(li, idLogWebService, storeHouse.Location2.First.Location2.First.Node
                            , logMessages, WebServiceClass.GetDocumentNumber(WebServiceType.Locations, storeHouse.Location2.First.Node));

                    isError = true;
                    wsTransferParam.ErrorFlag = true;
                }
            }

            #endregion

            #region PASO 4.- Obtenemos el status del Nodo Type

            // Status resolution is skipped after any earlier error.
            if (!isError)
            {
                // Each Type entry is looked up in the WMSSTATUSREC catalog domain.
                // store.IdStatusWMS is overwritten on every pass, so with several entries the last
                // one decides the status.
                foreach (XmlV2Class.WMS_Reception.StatusWMS wmsStatus in storeHouse.Type2)
                {
                    CatalogoBLL catalogoBLL = new CatalogoBLL(li);
                    CatalogoFinder catalogoFinder = new CatalogoFinder();
                    catalogoFinder.IdDominio = (int)Dominios.WMSSTATUSREC;

                    // The culture decides which text fields are used. For example, en-US lowers to
                    // en-us, contains us, and fills Name and Description; es-MX becomes es-mx and
                    // fills Nombre and Descripcion instead.
                    if (wmsStatus.Name.First.Culture.Value.ToLower().Contains("us"))
                        catalogoFinder.Name = wmsStatus.Name.First.DisplayDescription.Value;
                    else
                        catalogoFinder.Nombre = wmsStatus.Name.First.DisplayDescription.Value;

                    if (wmsStatus.Description2.First.Culture.Value.ToLower().Contains("us"))
                        catalogoFinder.Description = wmsStatus.Description2.First.DisplayDescription.Value;
                    else
                        catalogoFinder.Descripcion = wmsStatus.Description2.First.DisplayDescription.Value;

                    //Obtengo el Status en base al ID del Catálogo
                    IList<Catalogo> lstCatalogo = catalogoBLL.Select(catalogoFinder);

                    // With no matching catalog entry, a new active one is created with the status
                    // code in StringVar1 and the node's culture, and its new id becomes the
                    // storehouse status.
                    if (lstCatalogo.Count == 0)
                    {
                        Catalogo itemCatalogo = new Catalogo();
                        itemCatalogo.StringVar1 = wmsStatus.Code.Value;
                        itemCatalogo.Culture = wmsStatus.Name.First.Culture.Value;
                        itemCatalogo.IdDominio = (int)Dominios.WMSSTATUSREC;
                        itemCatalogo.Activo = true;

                        if (wmsStatus.Name.First.Culture.Value.ToLower().Contains("us"))
                            itemCatalogo.Name = wmsStatus.Name.First.DisplayDescription.Value;
                        else
                            itemCatalogo.Nombre = wmsStatus.Name.First.DisplayDescription.Value;

                        if (wmsStatus.Name.First.Culture.Value.ToLower().Contains("us"))
                            itemCatalogo.Description = wmsStatus.Description2.First.DisplayDescription.Value;
                        else
                            itemCatalogo.Descripcion = wmsStatus.Description2.First.DisplayDescription.Value;

                        //Inserto el Catálogo con status del WMS y obtengo el ID del mismo
                        store.IdStatusWMS = catalogoBLL.Insert(itemCatalogo);
                    }
                    else
                    {
                        // When matches exist, only the first is used: its text is refreshed from
                        // the node, its culture is set to the user's, and it is saved before its
                        // id is taken.
                        if (wmsStatus.Name.First.Culture.Value.ToLower().Contains("us"))
                            lstCatalogo[0].Name = wmsStatus.Name.First.DisplayDescription.Value;
                        else
                            lstCatalogo[0].Nombre = wmsStatus.Name.First.DisplayDescription.Value;

                        if (wmsStatus.Description2.First.Culture.Value.ToLower().Contains("us"))
                            lstCatalogo[0].Description = wmsStatus.Description2.First.DisplayDescription.Value;
                        else
                            lstCatalogo[0].Descripcion = wmsStatus.Description2.First.DisplayDescription.Value;

                        lstCatalogo[0].Culture = li.Culture;

                        //EL actualizo el catálogo con el nuevo nombre o descripción
                        catalogoBLL.Update(lstCatalogo[0]);

                        //Obtengo el ID del catalago para asignarselo al Storehouse
                        store.IdStatusWMS = lstCatalogo[0].IdCatalogo;
                    }

                }         
            }           

            #endregion

            #region Paso 5.- Insertamos o hacemos la actuaalizacion del SoreHouse

            if (!isError)
            {
                // Select uses the filled-in store as a finder. Any match is updated using the
                // first row's id, and no match inserts a new record.
                IList<Storehouse> lstStore = Select(store);

                if (lstStore.Count > 0)
                {
                    //Actualizamos el store
                    if (lstStore.Count == 1)
                    {
                        store.IdStorehouse = (int)lstStore[0].IdStorehouse;
                        Update(store);
                    }
                    else//Por default si hay mas de un registro tomamos el primero de la lista
                    {
                        store.IdStorehouse = (int)lstStore[0].IdStorehouse;
                        Update(store);
                    }
                }
                else
                {
                    // Insert returns the new id, which is kept on store for the result below.
                    store.IdStorehouse = Insert(store);
                }
            }
            #endregion

            ro.IdObject = store.IdStorehouse;
            return ro;
        }

        /// <summary>
        /// Converts a stored storehouse into the web-service StoreHouse shape. It returns null when
        /// no row matches the id in the user's culture.
        /// </summary>
        public StoreHouse GetStoreHouse(int IdStoreHouse)
        {
            IList<Storehouse> objStore = this.Select(new Storehouse() { IdStorehouse = IdStoreHouse, Culture = li.Culture });
            EntidadBLL entBLL = new EntidadBLL(li);
            UbicacionBLL ubiBLL = new UbicacionBLL(li);
            CatalogoBLL catBLL = new CatalogoBLL(li);
            
            if (objStore.Count > 0)
            {
                Storehouse store = objStore[0];
                StoreHouse whouse = new StoreHouse();
                whouse.StoreHouseName = store.StorehouseName;
                whouse.IsStoreHouseDefault = store.IsDefault;
                // Location and company are filled only when the storehouse's location is found,
                // and both are fetched in their web-service forms.
                Ubicacion ubi = ubiBLL.Select(store.IdLocation);
                if ((Objects.Generic)ubi != null)
                {
                    whouse.Location = new CompanyLocation();
                    whouse.Location.Company = entBLL.GetEntityWSV2(ubi.IdEntidad);
                    whouse.Location.Location = ubiBLL.GetLocationWSV2(ubi.IdUbicacion);
                }
                // The status comes from the catalog entry with IdStatusWMS; if that entry is not
                // found, Type stays unset.
                IList<Catalogo> catStatusWMS = catBLL.SelectCatalogoAll(new Catalogo() { IdCatalogo = (int)store.IdStatusWMS });
                if (catStatusWMS.Count > 0)
                {
                    whouse.Type = new StatusWMS();
                    Catalogo status = catStatusWMS[0];
                    // Name and Description are each one-element arrays tagged with the user's
                    // culture.
                    whouse.Type.Name = new Description[1];
                    whouse.Type.Name[0] = new Description();
                    whouse.Type.Name[0].Culture = li.Culture;
                    whouse.Type.Description = new Description[1];
                    whouse.Type.Description[0] = new Description();
                    whouse.Type.Description[0].Culture = li.Culture;
                    whouse.Type.Code = status.StringVar1;
                    // The text follows the user's culture. A culture containing en, such as en-US,
                    // takes Name and Description; any other culture, such as es-MX, takes Nombre
                    // and Descripcion.
                    if (li.Culture.Contains("en"))
                    {
                        whouse.Type.Name[0].DisplayDescription = status.Name;
                        whouse.Type.Description[0].DisplayDescription = status.Description;
                    }
                    else
                    {
                        whouse.Type.Name[0].DisplayDescription = status.Nombre;
                        whouse.Type.Description[0].DisplayDescription = status.Descripcion;
                    }
                }
                return whouse;
            }
            else
                return null;
        }
    }
}
