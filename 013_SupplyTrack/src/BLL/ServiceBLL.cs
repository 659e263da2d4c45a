/*
 * Manages services that each have a companion part record of type 'S', per-language name and
 * description rows, and a part-service link. The XML load reads a Services document through
 * generated wrapper classes and resolves each company by number. A service with the same number
 * and company is updated together with its part and language rows. Otherwise the part is inserted
 * first, then the service, its language rows and the link, since these need the part id. A raw
 * copy of the document is walked company by company so log results can be attached to it, and that
 * copy is returned.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

#endregion
namespace SupplyTrack.BLL
{
///<summary>
///Generic class for  ServiceBLL object for database table ST_Servicio
///</summary>
	public class ServiceBLL : GenericBLL<Service, ServiceDAL, int, Service>
	{
		public ServiceBLL(LoginInfo info):base(info)
		{
		}

        /// <summary>
        /// Inserta un nuevo servicio
        /// </summary>
        /// <param name="obj">Objeto con datos del servicio</param>
        /// <returns>ID del servicio insertado</returns>
        public int InsertaServicio(Service obj)
        {
            // Returns the id produced by the data-layer insert. A SupplyTrackException is
            // rethrown, and other exceptions propagate as they are.
            ServiceDAL servicedal = new ServiceDAL();
            Service objservice = new Service();
            try
            {
                objservice.IdServicio = servicedal.InsertService(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
            return objservice.IdServicio;
        }

        /// <summary>
        /// Writes one language row for each catalogued language, all with the same service id and
        /// name. The description is the part's Spanish text for culture "es" and its English text
        /// for "en".
        /// </summary>
        public void InsertLanguageService(int idService, int idPart, string name)
        {
            // se busca la descripcion de la parte
            ParteModeloDAL parteDAL = new ParteModeloDAL();
            ParteModelo objPart = new ParteModelo();
            objPart.IdParte = idPart;
            // The part is read first because its descriptions fill the language rows.
            objPart = parteDAL.SelectParteById(objPart);

            // One Service object is reused and overwritten for every language row written below.
            Service objservice = new Service();
            ServiceDAL servicedal = new ServiceDAL();

            CatLanguageDAL categoryDAL = new CatLanguageDAL();
            IList<CatLanguage> listCategory = categoryDAL.Select(new CatalogFinder());

            for (int i = 0; i < listCategory.Count; i++)
            {
                objservice.IdServicio = idService;
                // The catalog id serves as the culture code; appending "" turns it into a string
                // whatever its type.
                objservice.Culture = listCategory[i].IdCatalog + "";
                switch (listCategory[i].IdCatalog + "")
                {
                    case "es":
                        objservice.Description = objPart.DescParte;
                        break;
                    case "en":
                        objservice.Description = objPart.DescParteIngles;
                        break;
                }
                objservice.Nombre = name;
                
                servicedal.InsertLanguageService(objservice);
            }
        }

        /// <summary>
        /// Inserts the link between the part and the service set on param; LoadXML calls it only
        /// after both ids are known.
        /// </summary>
        public void InsertPartService(Service param)
        {
            ServiceDAL servicedal = new ServiceDAL();
            try 
            { 
                servicedal.InsertPartService(param); 
            }
            catch (SupplyTrackException ex) 
            { 
              throw ex; 
            }
        }

        /// <summary>
        /// Inserta el documento del servicio
        /// </summary>
        /// <param name="obj">el objeto del servicio</param>
        public void InsertServiceDocument(Service obj)
        {
            ServiceDAL servicedal = new ServiceDAL();
            try
            {
                servicedal.InsertServiceDocument(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same per-language pass as InsertLanguageService but updates the existing rows,
        /// so a changed part description or service name reaches every language.
        /// </summary>
        public void UpdateLanguageService(int idService, int idPart, string name)
        {
            // se busca la descripcion de la parte
            ParteModeloDAL parteDAL = new ParteModeloDAL();
            ParteModelo objPart = new ParteModelo();
            objPart.IdParte = idPart;
            objPart = parteDAL.SelectParteById(objPart);

            Service objservice = new Service();
            ServiceDAL servicedal = new ServiceDAL();

            CatLanguageDAL categoryDAL = new CatLanguageDAL();
            IList<CatLanguage> listCategory = categoryDAL.Select(new CatalogFinder());

            for (int i = 0; i < listCategory.Count; i++)
            {
                objservice.IdServicio = idService;
                objservice.Culture = listCategory[i].IdCatalog + "";
                switch (listCategory[i].IdCatalog + "")
                {
                    case "es":
                        objservice.Description = objPart.DescParte;
                        break;
                    case "en":
                        objservice.Description = objPart.DescParteIngles;
                        break;
                }
                objservice.Nombre = name;

                servicedal.UpdateLanguageService(objservice);
            }
        }

        /// <summary>
        /// Retorna el servicio relacionado a la Parte
        /// </summary>
        /// <param name="IdParte">Id de la parte</param>
        /// <returns>Id del Servicio</returns>
        public int SelectServiceByPart(int IdParte)
        {
            Service objservice = new Service();
            objservice.IdParte = IdParte;
            ServiceDAL servicedal = new ServiceDAL();
            int IdServicio = -1;
            try
            {
                IList<Service> lst = servicedal.SelectServiceByPart(objservice);
                if (lst.Count() > 0)
                {
                    IdServicio = lst[0].IdServicio;
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException
                              ("ServiceBLL Exception Method:SelectServiceByPart", ex);
            }
            return IdServicio;
        }

        /// <summary>
        /// Mirrors SelectServiceByPart in the other direction, returning -1 when no part is found
        /// for the service.
        /// </summary>
        public int SelectPartByService(int IdServicio)
        {
            Service objservice = new Service();
            objservice.IdServicio = IdServicio;
            objservice.IdParte = -1;
            ServiceDAL servicedal = new ServiceDAL();
            int IdParte = -1;
            try
            {
                IList<Service> lst = servicedal.SelectPartByService(objservice);
                if (lst.Count() > 0)
                {
                    IdParte = lst[0].IdParte;
                }
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException
                              ("ServiceBLL Exception Method:SelectServiceByPart", ex);
            }
            return IdParte;
        }

	    /// <summary>
	    /// Processes every company in the first Services element. It returns the raw copy of the
	    /// input, with any log results added, and the service and part ids of the last service
	    /// processed. The first failing service is logged, and its exception ends the load.
	    /// </summary>
	    public ResultObjects LoadXML(XmlDocument XMLDoc, int idLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
	    {
		    bool isNew = true;
		    XmlNode node;
		    XmlDocument xdoc = new XmlDocument();
		    // A separate copy is parsed so that log results can be added without changing XMLDoc.
		    xdoc.LoadXml(XMLDoc.InnerXml);
		    ResultObjects result = new ResultObjects();

            // The typed wrapper is built from the full outer XML; only the first Services element
            // is processed.
            XmlV2Class.Service.Service2 serviceDoc = XmlV2Class.Service.Service2.LoadFromString(XMLDoc.OuterXml);
            XmlV2Class.Service.ServicesType services = serviceDoc.Services.First;

            // node follows the raw Company element that matches the typed company being processed.
            // It moves to the next sibling after each company, so Company elements are expected as
            // consecutive siblings in the same order.
            node = xdoc.SelectSingleNode("descendant::Company");

            foreach (XmlV2Class.Service.CompanyType companyitem in services.Company)
            {
                EntidadFinder objFind = new EntidadFinder();
                EntidadBLL objEntityBLL = new EntidadBLL(li);
                Entidad objDbEntidad = new Entidad();

                objFind.NumeroEntidad = companyitem.CompanyNumber.Value;
                objDbEntidad = objEntityBLL.SelectEntityByNumber(objFind);

                // An unknown company number skips all of its services. When a web-service log id
                // is given, a log result is added at the matching Company node.
                if (objDbEntidad != null)
                {
                    foreach (XmlV2Class.Service.Service serviceitem in companyitem.Service3)
                    {
                        try
                        {
                            Service objService = new Service();
                            objService.IdCompania = objDbEntidad.IdEntidad;
                            // Each wrapper accessor takes the first occurrence of its child
                            // element; a missing Number, Name, Description, Active, Type or
                            // Classification throws and goes to the catch below.
                            objService.NumeroServicio = serviceitem.Number.First.Value;
                            objService.Nombre = serviceitem.Name.First.Value;
                            objService.Description= serviceitem.Description2.First.DisplayDescription.Value;

                            objService.Activo = serviceitem.Active.First.Value;
                            
                            CatAnnexeBLL objCatAnnexeBLL = new CatAnnexeBLL(li);
                            CatalogFinder objCatalogFinder = new CatalogFinder();
                            // The annex is found by using the Type value as a catalog name. With
                            // no match, IdAnexo and TipoAnexo keep their defaults.
                            objCatalogFinder.Nombre = serviceitem.Type2.First.Value;

                            IList<CatAnnexe> lstCatAnnex = objCatAnnexeBLL.Select(objCatalogFinder);

                            if (lstCatAnnex.Count > 0)
                            {
                                objService.IdAnexo = lstCatAnnex[0].IdCatalogo;
                                objService.TipoAnexo = lstCatAnnex[0].AnnexType;
                            }

                            // The match ignores case: OTHER gives 0, FEES 1 and TAXES 2. Any other
                            // value leaves Clasificacion at its default.
                            switch (serviceitem.Classification.First.Value.ToUpper())
                            {
                                case "OTHER":
                                    objService.Clasificacion = 0;
                                    break;
                                case "FEES":
                                    objService.Clasificacion = 1;
                                    break;
                                case "TAXES":
                                    objService.Clasificacion = 2;
                                    break;
                            }

                            if (isNew)
                            {
                                ServiceBLL objServicebll = new ServiceBLL(new LoginInfo());
                                ParteModelo objPart = new ParteModelo();          
                                ParteModeloBLL objParteBLL = new ParteModeloBLL(new LoginInfo());

                                // The companion part copies the service's number, active flag,
                                // annex and company. Both descriptions are set to the service
                                // description, with type 'S', zero tolerances and a fixed unit
                                // code for both units.
                                objPart.NumeroParteCompania = objService.NumeroServicio;
                                objPart.Activo = objService.Activo;
                                objPart.IdAnexo = objService.IdAnexo;
                                objPart.IdCompania = objService.IdCompania;
                                objPart.Tipo = 'S';

                                objPart.DescParteIngles = objService.Description;
                                objPart.DescParte = objService.Description;

                                objPart.MaxTolerance = 0;
                                objPart.Tolerance = 0;

                                objPart.UMP = "sinUMP";
                                objPart.UMC = "sinUMP";
                                                                
                                Service objServiceFind = new Service();
                                objServiceFind.NumeroServicio = objService.NumeroServicio;
                                objServiceFind.IdCompania = objService.IdCompania;                                
                                // An existing service is matched by service number within the
                                // company.
                                IList<Service> lstService = objServicebll.Select(objServiceFind);

                                if (lstService.Count > 0)
                                {
                                    //actualizamos
                                    objService.IdServicio = lstService[0].IdServicio;
                                    result.IdObject = objService.IdServicio;
                                    result.IdObject1 = lstService[0].IdParte;
                                    objService.IdParte = lstService[0].IdParte;
                                    objPart.IdParte = lstService[0].IdParte;
                                    
                                    objParteBLL.UpdateObjectParteModeloServicio(objPart);
                                    objServicebll.Update(objService);
                                    objServicebll.UpdateLanguageService(objService.IdServicio, objService.IdParte, objService.Nombre);
                                }
                                else
                                {
                                    // The part is inserted first because the service row, its
                                    // language rows and the part-service link all need the part's
                                    // generated id.
                                    objService.IdParte = objParteBLL.Insert(objPart);
                                    objService.IdServicio = objServicebll.InsertaServicio(objService);                                    
                                    result.IdObject = objService.IdServicio;
                                    result.IdObject1 = objService.IdParte;
                                    objServicebll.InsertLanguageService(objService.IdServicio, objService.IdParte, objService.Nombre);
                                    objServicebll.InsertPartService(objService);
                                }
                            }                            
                        }
                        catch (Exception ex)
                        {
                            // The service number is substituted into the resource message. The
                            // error is logged before it is thrown, so the log keeps it even if a
                            // caller swallows it.
                            SupplyTrackUnhandledException supplyException = new SupplyTrackUnhandledException(ex.Message+"\n"+Resources.LogMessages.WS_UnhandledExceptionService.Replace("#SERVICENUMBER#", serviceitem.Number.First.Value), ex);
                            ErrorLogBLL.InsertErrorLog(supplyException, li);	           	       
                            throw supplyException;
                        }
                    }
                }
                else
                {
                    if (idLogWebService > 0)
                    {
                        node = WebServiceClass.AddLogResult(xdoc, node, Resources.LogMessages.CompanyNumberNotValid, idLogWebService, objLoginInfo, null);
                    }
                }                 
                // se incrementa el nodo
                node = node.NextSibling;
            }
		    result.XMLDoc = xdoc;
		    return result;
	    }
        /// <summary>
        /// Wraps NodoServices in a new document shaped as Services, then a Company element carrying
        /// numberCompany, then the imported node. It then loads that document through LoadXML with
        /// empty transfer parameters.
        /// </summary>
        public ResultObjects LoadNodoXML(XmlNode NodoServices, int idLogWebService, LoginInfo objLoginInfo, string numberCompany)
        {
            WSTransferParam objParam = new WSTransferParam();
            XmlDocument xdoc = new XmlDocument();

            //Declarar el nodo principal Servicios
            XmlElement subroot = xdoc.CreateElement("Services");
            xdoc.AppendChild(subroot);

            //Declaracion de elemento de Compañia
            XmlElement child2 = xdoc.CreateElement("Company");
            child2.SetAttribute("CompanyNumber", numberCompany);
            subroot.AppendChild(child2);

            // A node from another document cannot be appended directly, so it is imported first;
            // true copies its whole subtree.
            XmlNode copy2 = child2.OwnerDocument.ImportNode(NodoServices, true);
            child2.AppendChild(copy2);
            ResultObjects objResult = LoadXML(xdoc, idLogWebService, objLoginInfo, objParam);
            return objResult;
        }

	}
}
