/*
 * Loads material variance records from a web service XML document and, where company settings ask
 * for it, turns each stored variance into a consumption order. LoadXML walks every Variance
 * element, checks company, part and unit of measure, inserts the variance only when no check
 * failed, and then calls CreateConsumption. For each element it builds a log node that is copied
 * into a separate result document. CreateConsumption resolves the model and unit of measure,
 * inserts the order and writes the new order id back onto the variance, while the mass-loading
 * methods pass straight to MaterialVariancesDAL.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Language;
using SupplyTrack.DAL;
using System.Xml;
#endregion

namespace SupplyTrack.BLL
{
public class MaterialVariancesBLL : SupplyTrack.BLL.GenericBLL<SupplyTrack.Objects.MaterialVariances, SupplyTrack.DAL.MaterialVariancesDAL, int, SupplyTrack.Objects.MaterialVariancesFinder>
{
     public MaterialVariancesBLL(SupplyTrack.Objects.LoginInfo info) : base(info) 
     { 
         
     }
     ///-------------------------------------------------------------------------
     ///<summary>
     ///Creará los consumos dependiendo de una variable en los Settings de empresa.
     ///</summary>
     ///<param name="p_objMaterialVariance">Variance para generar consumo.</param>
     ///<returns>Regresa</returns>
     ///-------------------------------------------------------------------------
    public SupplyTrack.Objects.ConsumptionOrder CreateConsumption(SupplyTrack.Objects.MaterialVariances p_objMaterialVariance)
    {
        // The order takes the variance's company, and that company's settings decide below whether
        // any order is created at all.
        SupplyTrack.Objects.ConsumptionOrder l_objConsumptionOrder = new SupplyTrack.Objects.ConsumptionOrder();
        l_objConsumptionOrder.IdCompany = p_objMaterialVariance.IdCompany;
        SupplyTrack.Objects.Settings l_obj_Setting = new SupplyTrack.Objects.Settings();
        SupplyTrack.BLL.SettingsBLL l_objBussinessSett = new SupplyTrack.BLL.SettingsBLL(li);
        l_obj_Setting = l_objBussinessSett.SelectCompany(l_objConsumptionOrder.IdCompany);
        // With no settings row for the company a default Settings object stands in, so the flag
        // check below runs against an object instead of a null reference.
        if (l_obj_Setting == null) l_obj_Setting = new SupplyTrack.Objects.Settings();
        // When the company does not want variances to generate consumption, null is returned
        // before anything is written and the variance is not marked as used.
        if (l_obj_Setting.VarianceGeneratesConsumption == false)
            return null;
        l_objConsumptionOrder.WorkOrderNumber = p_objMaterialVariance.WorkOrder;
        l_objConsumptionOrder.ProductQuantity = 1;
        l_objConsumptionOrder.Date = DateTime.Now;
        l_objConsumptionOrder.IdPart = p_objMaterialVariance.IdPart;
        // The part must exist because its company part number is the fallback model number; a
        // missing part ends the method with PartNotFound.
        SupplyTrack.Objects.ParteModelo l_objParteModelo2 = new SupplyTrack.BLL.ParteModeloBLL(li).SelectParteById( new SupplyTrack.Objects.ParteModelo() { IdParte = p_objMaterialVariance.IdPart } );
        if ( l_objParteModelo2 != null )
        {
            l_objConsumptionOrder.CompanyPartNumber = l_objParteModelo2.NumeroCompania;
            string default_model = string.Empty;
            // The model number comes from the DefaultModelScrap setting when that is non-empty,
            // otherwise from the part's own company number; an empty setting and part number X-100
            // search for model X-100.
            if(!string.IsNullOrEmpty(new SupplyTrack.BLL.SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString( "DefaultModelScrap" ).StringResult))
            {
                default_model = new SupplyTrack.BLL.SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString( "DefaultModelScrap" ).StringResult;
            }
            else
            {
                default_model = l_objConsumptionOrder.CompanyPartNumber;
            }
    
            // Only active entries of type 'M' with that number are candidates; when several match,
            // the first in list order supplies model id, number and unit of measure, and no match
            // throws ModelNotFound.
            IList<SupplyTrack.Objects.ParteModelo> tmp_list = new SupplyTrack.BLL.ParteModeloBLL(li).SelectPartsModelsAndServices( new SupplyTrack.Objects.ParteModeloFinder() { NumeroParteCompania = default_model, Tipo = 'M', Activo = true } );
            if ( tmp_list.Count > 0 )
            {
                l_objConsumptionOrder.IdModel = tmp_list.First().IdParte;
                l_objConsumptionOrder.CompanyModelNumber = tmp_list.First().NumeroParteCompania;
                l_objConsumptionOrder.IdModelUnitOfMeasure = tmp_list.First().IdUMP;
            }
            else
            {
                throw new Exception( Resources.Errors.ModelNotFound );
            }
        }
        else
        {
            throw new Exception(Resources.Errors.PartNotFound);
        }
        // The whole variance quantity is booked as scrap with incorporated, wastage and variance
        // left at zero, so a variance of 5 gives Scrap 5 on a one-unit order.
        l_objConsumptionOrder.Incorporated = 0;
        l_objConsumptionOrder.Scrap = p_objMaterialVariance.VarianceQty;
        l_objConsumptionOrder.Wastage = 0;
        // A positive unit of measure on the variance wins; otherwise the part's own unit is read
        // again, and a missing part throws PartNotFound.
        if (p_objMaterialVariance.UOM > 0)
        {
            l_objConsumptionOrder.IdPartUnitOfMeasure = p_objMaterialVariance.UOM;
        }
        else
        {
            SupplyTrack.Objects.ParteModelo l_objParteModel = new SupplyTrack.BLL.ParteModeloBLL(li).SelectParteById( new SupplyTrack.Objects.ParteModelo() { IdParte = p_objMaterialVariance.IdPart } );
               
            if (l_objParteModel != null)
            {
                l_objConsumptionOrder.IdPartUnitOfMeasure = l_objParteModel.IdUMP;
            }
            else
            {
                throw new Exception(Resources.Errors.PartNotFound);
            }
        }
        l_objConsumptionOrder.Variance = 0;
        // Used is set on the in-memory variance before the insert, so it stays true even when the
        // method later returns null; it reaches the database only through the update below.
        p_objMaterialVariance.Used = true;

        // '\0' is the default char value, so the order keeps its own origin unless the variance
        // carries one, such as the 'W' set by LoadXML.
        if (p_objMaterialVariance.Origin != '\0') 
            l_objConsumptionOrder.Origin = p_objMaterialVariance.Origin;

        // The insert result becomes the variance's order id, and the variance is updated, linking
        // it to the order and persisting Used, only when that id is positive; otherwise null is
        // returned and the stored variance is unchanged.
        p_objMaterialVariance.IdConsumptionOrder = new SupplyTrack.BLL.ConsumptionOrderBLL(li).Insert(l_objConsumptionOrder);

        if (p_objMaterialVariance.IdConsumptionOrder.HasValue && p_objMaterialVariance.IdConsumptionOrder > 0)
        {
            l_objConsumptionOrder.IdConsumptionOrder = p_objMaterialVariance.IdConsumptionOrder.Value;
            new SupplyTrack.BLL.MaterialVariancesBLL(li).Update(p_objMaterialVariance);
        }
        else
        {
            return null;
        }
        return l_objConsumptionOrder;
    }
    ///-------------------------------------------------------------------------
    ///<summary>
    ///Carga el XML con la informacion de material variances de embarques.
    ///</summary>
    ///<param name="xmlDoc">Xml doc de entrada para desempaquetar e insertar.</param>
    ///<returns>Regresa los objetos procesados como XML en un XmlDocument.</returns>
    ///-------------------------------------------------------------------------
        public SupplyTrack.Objects.ResultObjects LoadXML(XmlDocument xmlDoc,
            int idLogWebService,
            SupplyTrack.Objects.LoginInfo objLoginInfo, SupplyTrack.Objects.WSTransferParam objWSTransferParam)
       {                              
            // Parsing InnerXml into a new XmlDocument gives an independent copy; log nodes go into
            // this copy, which is what the result carries, so the caller's document stays as
            // received.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(xmlDoc.InnerXml);

            XmlNode nodeMaterialVariances = xmldoc.SelectSingleNode( "descendant::MaterialVariances" );
            // The same XML is also loaded into the typed wrapper, whose first MaterialVariances
            // element drives the loop and receives the Log elements.
            XmlV2Class.MaterialVariances.MaterialVariances2 test = XmlV2Class.MaterialVariances.MaterialVariances2.LoadFromString( xmlDoc.InnerXml );
            XmlV2Class.MaterialVariances.MaterialVariancesType varianceType = test.MaterialVariances3.First;

            XmlNode node = null;
            SupplyTrack.Objects.ResultObjects resultado = new SupplyTrack.Objects.ResultObjects();
            // One MaterialVariances object is refilled for every Variance element, with Origin set
            // once to 'W' before the loop.
            SupplyTrack.Objects.MaterialVariances objMaterialVariances = new SupplyTrack.Objects.MaterialVariances();
            XmlV2Class.MaterialVariances.Log log = null;
            objMaterialVariances.Origin = 'W';
            bool isErrorLog = false;
            foreach ( XmlV2Class.MaterialVariances.VarianceType xmlInvVariances in varianceType.Variance)
            {
                try
                {         
                    // The error flag is reset per element, so one bad variance does not block the
                    // ones after it.
                    isErrorLog = false;
                    // A fresh Log element is appended per variance; its first LogText holds the
                    // work order and part number header, later entries hold error messages, and
                    // the header gets the outcome suffix at the end.
                    log = varianceType.Log2.Append();
                    log.LogText.Append().Value = Resources.LogMessages.WorkOrderNumber.Replace("{0}", xmlInvVariances.WorkOrderNumber.Value) + ", " + Resources.SupplyTrack.PartNumber.Replace("#", xmlInvVariances.PartNumber.Value) + " ";
                    // ValidCompany yields the company id for the number given; zero or less sends
                    // the element to the CompanyNotExist branch.
                    objMaterialVariances.IdCompany = SupplyTrack.Objects.WebServiceValidation.ValidCompany(xmlInvVariances.CompanyNumber.Value);

                    if (objMaterialVariances.IdCompany > 0)
                    {
                        objMaterialVariances.VarianceQty = xmlInvVariances.VarianceQuantity.Value;
                        objMaterialVariances.WorkOrder = xmlInvVariances.WorkOrderNumber.Value;
                        objMaterialVariances.ModifiedDate = DateTime.Now;

                        try
                        {
                            // A failed part lookup is caught here: the message goes to the log
                            // node, to the web service log when an id was supplied, and to the
                            // error log, and the element is marked as errored while processing
                            // goes on.
                            objMaterialVariances.IdPart = SupplyTrack.Objects.WebServiceValidation.ValidPartNumber(objMaterialVariances.IdCompany, xmlInvVariances.PartNumber.Value);
                        }
                        catch (Exception iExcep)
                        {
                            string strErrorMessage1 = iExcep.Message + " ";
                            log.LogText.Append().Value = strErrorMessage1;
                            if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, xmlInvVariances.Node, strErrorMessage1, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.MaterialVariances, xmlDoc));
                            isErrorLog = true;
                            SupplyTrack.Objects.ErrorLog.Insert(iExcep);
                        }

                        // With a UnitOfMeasure element its name is looked up in the catalogue
                        // under domain id 15; without one the part's own unit is used, and either
                        // failed lookup is logged and marks the element as errored.
                        if ( xmlInvVariances.UnitOfMeasure.Exists== true )
                        {
                            SupplyTrack.Objects.Catalogo objUnitOfMeasure = new SupplyTrack.Objects.Catalogo()
                            {
                                Name = xmlInvVariances.UnitOfMeasure.First.Name.Value,
                                IdDominio = 15
                            };

                            objUnitOfMeasure = new SupplyTrack.BLL.CatalogoBLL(li).SelectCatalogoByNameAndDominio( objUnitOfMeasure);

                            if ( objUnitOfMeasure != null &&objUnitOfMeasure.IdCatalogo > 0)
                            {
                                objMaterialVariances.UOM = objUnitOfMeasure.IdCatalogo;
                            }
                            else
                            {
                                string strErrorMessage1 = Resources.LogMessages.UnitofMeasureNotExist.Replace("{0}", xmlInvVariances.UnitOfMeasure.First.Name.Value);
                                log.LogText.Append().Value = strErrorMessage1;
                                if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, xmlInvVariances.Node, strErrorMessage1, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.MaterialVariances, xmlDoc));
                                isErrorLog = true;
                            }
                        }
                        else
                        {
                            SupplyTrack.Objects.ParteModelo l_objParteModelo = new SupplyTrack.BLL.ParteModeloBLL(li).SelectParteById( new SupplyTrack.Objects.ParteModelo() { IdParte= objMaterialVariances.IdPart } );
                            if (l_objParteModelo != null)
                            {
                                objMaterialVariances.UOM = l_objParteModelo.IdUMP;
                            }
                            else
                            {
                                string strErrorMessage1 = Resources.LogMessages.UnitofMeasureNotExist.Replace("{0}", string.Empty);
                                log.LogText.Append().Value = strErrorMessage1;
                                if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, xmlInvVariances.Node, strErrorMessage1, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.MaterialVariances, xmlDoc));
                                isErrorLog = true;
                            }
                        }

                        if (isErrorLog == false)
                        {
                            objMaterialVariances.ObjectGUID = Guid.NewGuid().ToString();
                            try
                            {
                                // An insert failure is written to the error log and swallowed, so
                                // the loop continues with the next element.
                                objMaterialVariances.IdMaterialVariance = Insert(objMaterialVariances);
                            }
                            catch (Exception iExcep)
                            {
                                SupplyTrack.Objects.ErrorLog.Insert(iExcep);
                            }
                        
                            // Only a positive id from the insert leads to CreateConsumption; its
                            // returned order is not used here, and any exception it throws, such
                            // as PartNotFound or ModelNotFound, reaches the outer catch.
                            if (objMaterialVariances.IdMaterialVariance > 0)
                            {   
                                CreateConsumption(objMaterialVariances);
                            }
                        }
                    }
                    else
                    {
                        string strErrorMessage1 = Resources.LogMessages.CompanyNotExist.Replace("#{0}", xmlInvVariances.CompanyNumber.Value + " ");
                        log.LogText.Append().Value = strErrorMessage1;
                        if (idLogWebService > 0) SupplyTrack.Objects.WebServiceClass.RegisterLog(li, idLogWebService, xmlInvVariances.Node, strErrorMessage1, SupplyTrack.Objects.WebServiceClass.GetDocumentNumber(SupplyTrack.Objects.WebServiceType.MaterialVariances, xmlDoc));
                        isErrorLog = true;
                    }

                    // The outcome suffix is added to the header LogText, so each log reads as the
                    // header followed by success or not-transferred.
                    if (!isErrorLog)
                    {
                        log.LogText.First.Value += ": " + Resources.LogMessages.TransferenceSuccessful + ".";
                    }
                    else
                    {
                        log.LogText.First.Value += ": " + Resources.LogMessages.InformationNotBeTranferred + ".";
                    }

                    // ErrorFlag is only ever set to true here, so after the loop it is true when
                    // at least one element failed a check.
                    if (isErrorLog)
                    {
                        objWSTransferParam.ErrorFlag = true;
                    }
                    
                    // The log node belongs to the typed wrapper's document, so it is imported
                    // before being appended under xmldoc's last child; appending a node from
                    // another document without ImportNode throws.
                    node = xmldoc.ImportNode(log.Node, true);
                    xmldoc.LastChild.AppendChild(node);
                }
                catch (Exception iExcep)
                {
                    // Any exception not caught above is wrapped with the MaterialVariances
                    // message, recorded and rethrown, which stops the remaining elements, and no
                    // result document is returned.
                    SupplyTrack.Exceptions.SupplyTrackUnhandledException iExcep2 = new SupplyTrack.Exceptions.SupplyTrackUnhandledException(iExcep.Message + "\n" + Resources.LogMessages.WS_UnhandledExceptionMaterialVariances, iExcep);
                    ErrorLogBLL.InsertErrorLog(iExcep2, li);
                    throw iExcep2;   
                }
            }   
            
            resultado.XMLDoc = xmldoc;

            return resultado;
        }

        ///-------------------------------------------------------------------------
        ///<summary>
        ///Metodo para cambiar el estatus a los registros de los materialvariances que se insertaron desde los archivos txt.
        ///</summary>
        ///<param name="param">Objeto de tipo DataMassLoading_MaterialVariances</param>
        ///-------------------------------------------------------------------------
        public void UpdateDataMassLoading_MaterialVariances(SupplyTrack.Objects.DataMassLoading_MaterialVariances param)
        {
            // Each mass-loading method creates a fresh MaterialVariancesDAL and hands the object
            // straight to it, adding no checks of its own.
            MaterialVariancesDAL obj = new MaterialVariancesDAL();
            obj.UpdateDataMassLoading_MaterialVariances(param);
        }
        
        ///-------------------------------------------------------------------------
        ///<summary>
        ///Metodo para eliminar los registros de los materialvariances que se insertaron desde los archivos txt.
        ///</summary>
        ///<param name="obj">Objeto de tipo DataMassLoading_MaterialVariances</param>
        ///-------------------------------------------------------------------------
       public void DeleteDataMassLoading_MaterialVariances(DataMassLoading_MaterialVariances obj)
        {
            MaterialVariancesDAL objDAL = new MaterialVariancesDAL();
            objDAL.DeleteDataMassLoading_MaterialVariances(obj);
        }

        ///-------------------------------------------------------------------------
        ///<summary>
        ///Metodo para seleccionar los registros de los materialvariances que se insertaron desde los archivos txt.
        ///</summary>
        ///<param name="obj">Objeto de tipo DataMassLoading_MaterialVariances</param>
        ///<returns>System.Collections.Generic.IList</returns>
        ///-------------------------------------------------------------------------
        public IList<DataMassLoading_MaterialVariances> SelectDMLMaterialVariancesByIdProcessingFile(DataMassLoading_MaterialVariances obj)
        {
            MaterialVariancesDAL objDAL = new MaterialVariancesDAL();
            return objDAL.SelectDMLMaterialVariancesByIdProcessingFile(obj);
        }
}
}
