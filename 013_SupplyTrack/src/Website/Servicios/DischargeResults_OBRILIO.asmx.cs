/*
 * Exports discharge results for a company as XML and lets the caller confirm the export.
 * GetDischargeResults reads the date held in the transfer log for the company and the
 * OBRILIO_DISCHARGES key, adds a new log entry, and then selects discharged and not-discharged
 * result rows filtered by that date. Each row becomes one element of attributes under
 * Root/DischargeResults, discharged rows first. ConfirmDischargeResults calls ConfirmLog for the
 * same company and key, so the two methods share state only through that transfer log.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Descripción breve de DischargeResults_OBRILIO
    /// </summary>
    [System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "urn:brimelor:MLD.WS.DischargeResults_OBRILIO")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DischargeResults_OBRILIO : System.Web.Services.WebService
    {
        /// <summary>
        /// Funcion para obtener los resultados de las descargas.
        /// </summary>
        /// <param name="login">Nombre de usuario</param>
        /// <param name="password">Contraseña de usuario</param>
        /// <param name="idCompaniaOBRILIO">ID de compania en OBRILIO</param>
        /// <returns>Documento XML con los resultados de las descargas</returns>
        [WebMethod]
        public XmlDocument GetDischargeResults(string login, string password, string idCompaniaOBRILIO)
        {
            LoginInfo li = new LoginInfo();
            // The credentials are resolved into the LoginInfo that both BLL objects below are
            // built with.
            li = WebServiceClass.GetLoginInfo(login, password);
            DischargesOnlineBLL bll = new DischargesOnlineBLL(li);
            LogTransferenceBLL logTransfBll = new LogTransferenceBLL(li);

            // The date is read before AddLog, so the filter comes from the earlier log entry and
            // not from the one added next; a null date is passed to both finders as it is.
            DateTime? lastModifiedDate = logTransfBll.GetDateLog(idCompaniaOBRILIO, "OBRILIO_DISCHARGES");

            logTransfBll.AddLog(idCompaniaOBRILIO, "OBRILIO_DISCHARGES");
            
            
            ResultDischargeFinder resultDischargeFinder = new ResultDischargeFinder();
            resultDischargeFinder.IdCompaniaOBRILIO = idCompaniaOBRILIO;
            // Both finders get the same company id and date, so the two lists cover the same
            // period.
            resultDischargeFinder.ModifiedDate = lastModifiedDate;

            IList<ResultDischargeView> lstResultDischargeView = bll.SelectResultDischargeView(resultDischargeFinder);


            ResultNotDischargeFinder resultNotDischargeFinder = new ResultNotDischargeFinder();
            resultNotDischargeFinder.IdCompaniaOBRILIO = idCompaniaOBRILIO;
            resultNotDischargeFinder.ModifiedDate = lastModifiedDate;

            IList<ResultNotDischargeView> lstResultNotDischargeView = bll.SelectResultNotDischargeView(resultNotDischargeFinder);

            XmlDocument task = new XmlDocument();

            XmlElement rootNode = task.CreateElement("Root");
            XmlElement discharcheResultsNode = task.CreateElement("DischargeResults");
            // Result is never filled but is appended after DischargeResults, so empty lists still
            // give Root with an empty DischargeResults and an empty Result.
            XmlElement resultNode = task.CreateElement("Result");
            XmlElement childNode;

            foreach (ResultDischargeView item in lstResultDischargeView)
            {
                childNode = task.CreateElement("ResultDischarge");

                childNode.SetAttribute("ID", item.IdRow.ToString());
                childNode.SetAttribute("IDCompania", idCompaniaOBRILIO);
                childNode.SetAttribute("Patente", item.InputCustomsFormPatent);
                childNode.SetAttribute("Pedimento", item.InputCustomsFormNumber);
                childNode.SetAttribute("Aduana_Origen", item.InputCustomsFormCustomNumber);
                childNode.SetAttribute("Seccion_Origen", item.InputCustomsFormCustomSection);
                childNode.SetAttribute("Proveedor", item.InputSupplierNumber);
                childNode.SetAttribute("Num_Factura", item.InputInvoiceNumber);
                childNode.SetAttribute("ItemImp", item.InputInvoiceDetailItem);
                childNode.SetAttribute("Numero_Parte", item.InputInvoicePartNumber);
                childNode.SetAttribute("PatenteExp", item.OutputCustomsFormPatent);
                childNode.SetAttribute("PedimentoExp", item.OutputCustomsFormNumber);
                childNode.SetAttribute("AduanaExp", item.OutputCustomsFormCustomNumber);
                childNode.SetAttribute("SeccionExp", item.OutputCustomsFormCustomSection);
                childNode.SetAttribute("IDCLIENTE", item.OutputCustomerNumber);
                childNode.SetAttribute("Fact", item.OutputInvoiceNumber);
                childNode.SetAttribute("ItemExp", item.OutputInvoiceDetailItem);
                childNode.SetAttribute("IdModelo", item.OutputInvoicePartNumber);
                // Decimal ToString uses the current culture, so the decimal separator in these
                // attributes follows the server's culture.
                childNode.SetAttribute("Saldo", item.CurrentQuantity.ToString());
                childNode.SetAttribute("CantActual", item.PreviousQuantity.ToString());
                childNode.SetAttribute("Incorporado", item.RequiredQty.ToString());
                childNode.SetAttribute("Desperdicio", item.ScrapQty.ToString());
                childNode.SetAttribute("Merma", item.WasteQty.ToString());
                childNode.SetAttribute("Rollbacked", item.RollbackedValue.ToString());

                discharcheResultsNode.AppendChild(childNode);
            }


            decimal Cantidad;

            foreach (ResultNotDischargeView item in lstResultNotDischargeView)
            {
                childNode = task.CreateElement("ResultNoDischarge");

                childNode.SetAttribute("ID", item.IdRow.ToString());
                childNode.SetAttribute("IDCOMPANIA", idCompaniaOBRILIO);
                childNode.SetAttribute("PATENTEX", item.CustomsFormPatent);
                childNode.SetAttribute("PEDIMENTOX", item.CustomsFormNumber);
                childNode.SetAttribute("ADUANA", item.CustomsFormCustomNumber);
                childNode.SetAttribute("SECCION", item.CustomsFormCustomSection);
                childNode.SetAttribute("IDCLIENTE", item.CustomerNumber);
                childNode.SetAttribute("FACTURA", item.InvoiceNumber);
                childNode.SetAttribute("IDMODELO", item.ModelNumber);
                childNode.SetAttribute("ItemExp", item.InvoiceDetailItem);
                childNode.SetAttribute("IDPARTE", item.PartNumber);
                // CANTIDAD is the sum of the three quantities: required 10, scrap 2 and waste 1
                // give 13.
                Cantidad = item.RequiredQty + item.ScrapQty + item.WasteQty;
                childNode.SetAttribute("CANTIDAD", Cantidad.ToString());
                childNode.SetAttribute("INCORPORADO", item.RequiredQty.ToString());
                childNode.SetAttribute("DESPERDICIO", item.ScrapQty.ToString());
                childNode.SetAttribute("MERMA", item.WasteQty.ToString());
                childNode.SetAttribute("idmotivo", item.Reason.ToString());
                // RollbackedValue is written directly as a string here, while the discharge loop
                // calls ToString on it.
                childNode.SetAttribute("Rollbacked", item.RollbackedValue);
                // Not-discharged rows go into the same DischargeResults element, after every
                // discharged row.
                discharcheResultsNode.AppendChild(childNode);
            }

            rootNode.AppendChild(discharcheResultsNode);
            rootNode.AppendChild(resultNode);
            task.AppendChild(rootNode);
            
            return task;
        }


        /// <summary>
        /// Confirms the transfer log entry for the company and key; it returns nothing, so the
        /// caller only sees whether an exception is thrown.
        /// </summary>
        [WebMethod]
        public void ConfirmDischargeResults(string login, string password, string idCompaniaOBRILIO)
        {
            LoginInfo li = new LoginInfo();
            li = WebServiceClass.GetLoginInfo(login, password);
            LogTransferenceBLL bll = new LogTransferenceBLL(li);
            bll.ConfirmLog(idCompaniaOBRILIO, "OBRILIO_DISCHARGES");
        }

        
    }
    
}
