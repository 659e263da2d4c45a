/*
 * Exposes two SOAP web methods that export bill-of-materials structures for an OBRILIO company id
 * as XML and confirm that export. GetBillOfMaterials authenticates the caller, reads a date from
 * the "OBRILIO_BOM" transfer log, adds a new log entry, then selects structures modified since
 * that date (also checking substitutes) and writes one element per structure with its substitutes
 * nested inside. ConfirmBillOfMaterials authenticates and confirms the log under the same company
 * id and key, so a client calls it after consuming the export. On a failed login the export
 * returns only a LOG message under Result, and the confirm method does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.ComponentModel;
using System.Xml;
using System.Web.Services.Protocols;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.BillOfMaterials_OBRILIO")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class BillOfMaterials_OBRILIO : System.Web.Services.WebService
    {
        [WebMethod]
        public XmlDocument GetBillOfMaterials(string login, string password, string idCompaniaOBRILIO)
        {
            LoginInfo myInfo = new LoginInfo();
            myInfo = WebServiceClass.GetLoginInfo(login, password);

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement XmlRoot = xmlDoc.CreateElement("Root");
            XmlElement XmlBOMProcess = xmlDoc.CreateElement("BomProcess");
            XmlElement XmlResult = xmlDoc.CreateElement("Result");

            if (myInfo != null)
            {
                MaterialStructureBLL ms = new MaterialStructureBLL(myInfo);
                LogTransferenceBLL lt = new LogTransferenceBLL(myInfo);

                // The date is read before AddLog, so the filter uses what was logged before this
                // call's own entry; a null date is passed to the filter unchanged.
                DateTime? fechaLimite = lt.GetDateLog(idCompaniaOBRILIO, "OBRILIO_BOM");
                lt.AddLog(idCompaniaOBRILIO, "OBRILIO_BOM");

                var filtro = new MaterialStructureFinder()
                {
                    IdCompaniaOBRILIO = idCompaniaOBRILIO,
                    ModifiedDate = fechaLimite,
                    SearchModifiedDateInSubstitutes=true
                };

                IList<MaterialStructure> lm = ms.Select(filtro);

                foreach (MaterialStructure m in lm)
                {
                    XmlElement XmlProducto = xmlDoc.CreateElement("MaterialStructure");
                    ParteBLL p = new ParteBLL(myInfo);
                    // IdPartModelParent is nullable; GetValueOrDefault turns a missing parent into
                    // 0, and the lookup is made with that value.
                    var numeroParte = p.Select(m.IdPartModelParent.GetValueOrDefault()).NumeroCompania;
                    XmlProducto.SetAttribute("IdProduct", numeroParte);

                    numeroParte = p.Select(m.IdPartModel).NumeroCompania;
                    XmlProducto.SetAttribute("IdPart", numeroParte);
                    XmlProducto.SetAttribute("Start_Date", m.StartDate.ToString("yyyy-MM-dd"));
                    // End_Date is written only when set, so consumers see an absent attribute
                    // rather than an empty one for open-ended structures.
                    if (m.EndDate.HasValue)
                    {
                        XmlProducto.SetAttribute("End_Date", m.EndDate.GetValueOrDefault().ToString("yyyy-MM-dd"));
                    }
                    XmlProducto.SetAttribute("RequiredQty", m.RequiredQty.ToString());
                    XmlProducto.SetAttribute("WasteQty", m.WasteQty.ToString());
                    XmlProducto.SetAttribute("ScrapQty", m.ScrapQty.ToString());
                    XmlProducto.SetAttribute("idCompaniaOBRILIO", idCompaniaOBRILIO);
                    XmlProducto.SetAttribute("IdCompany", m.IdCompany.ToString());

                    var filter1= new MaterialStructureFinder()
                    {
                        IdMaterialStructure = m.IdMaterialStructure
                    };


                    // Substitutes are queried separately for each structure by its
                    // IdMaterialStructure and become MaterialSubstitute children of that
                    // structure's element.
                    var substitutes = ms.selectSubstituteForMaterialStructure(filter1);
                    foreach (var sub in substitutes)
                    {
                        XmlElement XmlSub = xmlDoc.CreateElement("MaterialSubstitute");
                        XmlSub.SetAttribute("IdPart", sub.NumeroParteCompania);
                        XmlSub.SetAttribute("RequiredQty", sub.RequiredQty.ToString());
                        XmlSub.SetAttribute("WasteQty", sub.WasteQty.ToString());
                        XmlSub.SetAttribute("ScrapQty", sub.ScrapQty.ToString());
                        XmlSub.SetAttribute("Priority", sub.Priority.ToString());
                        XmlProducto.AppendChild(XmlSub);
                    }

                    XmlBOMProcess.AppendChild(XmlProducto);
                }
            }
            else
            {
                XmlElement XmlLogError = xmlDoc.CreateElement("LOG");
                XmlLogError.InnerText = Resources.LogMessages.NotAuthorized;
                XmlResult.AppendChild(XmlLogError);
            }

            // BomProcess and Result are both always appended, so a successful call returns an
            // empty Result and a failed login returns an empty BomProcess.
            XmlRoot.AppendChild(XmlBOMProcess);
            XmlRoot.AppendChild(XmlResult);
            xmlDoc.AppendChild(XmlRoot);

            return xmlDoc;
        }

        [WebMethod]
        public void ConfirmBillOfMaterials(string login, string password, string idCompaniaOBRILIO)
        {
            LoginInfo myInfo = new LoginInfo();
            myInfo = WebServiceClass.GetLoginInfo(login, password);

            // A failed login returns silently, so the caller cannot tell whether the confirmation
            // happened.
            if (myInfo == null)
            {
                return;
            }

            LogTransferenceBLL lt = new LogTransferenceBLL(myInfo);
            // Uses the same company id and "OBRILIO_BOM" key as GetBillOfMaterials, tying this
            // confirmation to that export's log.
            lt.ConfirmLog(idCompaniaOBRILIO, "OBRILIO_BOM");
        }
    }
}
