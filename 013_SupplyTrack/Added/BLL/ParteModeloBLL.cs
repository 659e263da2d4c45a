// Written for the build: business logic of ParteModelo (parts and models) over ParteModeloDAL, with the members its
// callers use. The by-number checks build their ParteModeloFinder from the values the callers pass.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Xml;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public partial class ParteModeloBLL : GenericBLL<ParteModelo, ParteModeloDAL, int, ParteModeloFinder>
    {
        public ParteModeloBLL(LoginInfo li) : base(li) { }

        private ParteModeloDAL Dal { get { return new ParteModeloDAL() { Map = mapper }; } }

        /// <summary>The part or model of the company by its number (ParteModeloDAL's statement, read as a ParteModelo as
        /// its callers use it).</summary>
        public Parte SelectParteByIdCompany(ParteModelo obj) { return Dal.Map.QueryForObject<Parte>("SelectParteByIdCompany", obj); }

        public ParteModelo SelectParteById(ParteModelo param) { return Dal.SelectParteById(param); }

        public void UpdateObjectParteModeloServicio(ParteModelo param) { Dal.UpdateObjectParteModeloServicio(param); }

        public ParteModelo SelectObjectParteModeloShippingNoticeConsumption(int idPartModel) { return Dal.SelectObjectParteModeloShippingNoticeConsumption(idPartModel); }

        public IList<ParteModelo> SelectPartsModelsAndServices(ParteModeloFinder finder) { return Dal.SelectPartsModelsAndServices(finder); }

        public IList<ParteModelo> SelectPartsModelsAndServicesActiveInactive(ParteModeloFinder finder) { return Dal.SelectPartsModelsAndServicesActiveInactive(finder); }

        public IList<Parte> SelectPartsAndServices(ParteModeloFinder finder) { return Dal.SelectPartsAndServices(finder); }

        public IList<ParteModelo> SelectPartModelByCompany(ParteModeloFinder finder) { return Dal.SelectParteModeloByCompany(finder); }

        public IList<ParteModelo> SelectPartModeloByCompanyActiveInactive(ParteModeloFinder finder) { return Dal.SelectPartModeloByCompanyActiveInactive(finder); }

        public void UpdateGroup(Parte obj) { Dal.UpdateGroup(obj); }

        public IList<ParteModelo> SelectPartModelByGroup(ParteModelo param) { return Dal.SelectPartModelByGroup(param); }

        public IList<ParteModelo> BuscarParteModeloPorNumeroYNumeroEntidades(ParteModelo obj) { return Dal.BuscarParteModeloPorNumeroYNumeroEntidades(obj); }

        public bool ExisteDocumentoXParte(int idParte) { return Dal.ExisteDocumentoXParte(idParte); }

        public int SelectRelatedPart(int idParte) { return Dal.SelectRelatedPart(idParte); }

        public IList<ParteModelo> SelectPartByDescription(ParteModelo param) { return Dal.SelectPartByDescription(param); }

        public IList<int> SelectDetailInvoiceById(int idFactura) { return Dal.SelectDetailInvoiceById(idFactura); }

        public ParteModelo SelectIdPartModelXSupplier(ParteModeloFinder finder) { return Dal.SelectIdPartModelXSupplier(finder); }

        public int SelectIdParteByDesc(ParteModelo part) { return Dal.SelectIdParteByDesc(part); }

        public int SelectIdCountryOfOriginERP(int idParte) { return Dal.SelectIdCountryOfOriginERP(idParte) ?? -1; }

        public IList<int> OpenUnauthorizedRelatedPedimentos(int idParte) { return Dal.OpenUnauthorizedRelatedPedimentos(idParte); }

        public void UpdateParteModeloFromWS(ParteModelo param) { Dal.UpdateParteModeloFromWS(param); }

        public void UpdateParteModeloFromWSDML(ParteModelo param) { Dal.UpdateParteModeloFromWSDML(param); }

        public void UpdateCountryOrigenParteXProveedor(int? idParte) { Dal.UpdateCountryOrigenParteXProveedor(idParte); }

        public void UpdatePaisOrigen(ParteModelo obj) { Dal.UpdatePaisOrigen(obj); }

        public void updateMaterialDefault(ParteModelo obj) { Dal.updateMaterialDefault(obj); }

        public void updateMaterialFraccion(ParteModelo obj) { Dal.updateMaterialFraccion(obj); }

        public IList<ObjectWS> SelectPartByProductionLineWS(ParteModelo param) { return Dal.SelectPartByProductionLineWS(param); }

        public IList<ObjectWS> SelectPartModelWS(ParteModelo finder) { return Dal.SelectPartModelWS(finder); }

        public IList<ObjectWS> SelectPartWS(ParteModelo finder) { return Dal.SelectPartWS(finder); }

        public IList<ObjectWS> SelectPartModelUMPDescriptionWS(ParteModelo finder) { return Dal.SelectPartModelUMPDescriptionWS(finder); }

        public IList<ParteModelo> SelectParteModeloDML(ParteModeloFinder finder) { return Dal.SelectParteModeloDML(finder); }

        public void UpdateParteModeloDML(ParteModelo obj) { Dal.UpdateParteModeloDML(obj); }

        public IList<DataMassLoading_UpdateMaterialDescriptionSpanish> SelectDataMassLoading_UpdateMaterialDescriptionSpanish(int idProcessFile) { return Dal.SelectDataMassLoading_UpdateMaterialDescriptionSpanish(idProcessFile); }

        public DataMassLoading_UpdateMaterialDescriptionSpanish SelectProcessedRecord_UpdateMaterialDescriptionSpanish(int idProcessFile) { return Dal.SelectProcessedRecord_UpdateMaterialDescriptionSpanish(idProcessFile); }

        public void UpdateDataMassLoading_UpdateMaterialDescriptionSpanish(DataMassLoading_UpdateMaterialDescriptionSpanish obj) { Dal.UpdateDataMassLoading_UpdateMaterialDescriptionSpanish(obj); }

        public void DeleteDataMassLoading_UpdateMaterialDescriptionSpanish(int id) { Dal.DeleteDataMassLoading_UpdateMaterialDescriptionSpanish(id); }

        public IList<ParteModelo> SelectPartModelNumberAlreadyExists(string numeroParte, int idCompania, char tipo)
        {
            return Dal.SelectPartModelNumberAlreadyExists(new ParteModeloFinder() { NumeroParteCompania = numeroParte, IdCompania = idCompania, Tipo = tipo });
        }

        /// <summary>True when another part or model (not idParte) of the company already has that number.</summary>
        public bool PartModelNumberAlreadyExists(string numeroParte, int idCompania, int idParte, char tipo)
        {
            foreach (ParteModelo parte in SelectPartModelNumberAlreadyExists(numeroParte, idCompania, tipo))
                if (parte.IdParte != idParte)
                    return true;
            return false;
        }

        public bool ExistsPartModelByUQ(string numeroParte, int idCompania, char tipo)
        {
            return Dal.ExistsPartModelByUQ(new ParteModeloFinder() { NumeroParteCompania = numeroParte, IdCompania = idCompania, Tipo = tipo });
        }

        /// <summary>Sets the part's HTS code (fraccion number) for a country.</summary>
        public void UpdateFraccion(int idParte, string fraccion, int idPais)
        {
            Dal.UpdateFraccion(new ParteModelo() { IdParte = idParte, Fraccion = fraccion, IdPais = idPais });
        }

        /// <summary>Relates the material to the HTS code idFraccion of a country: ends its current relations of that
        /// country to other codes and adds the new one if it isn't current already.</summary>
        public void UpdateRelMaterialHTSCodeV2(int idParte, int idFraccion, int idPais)
        {
            RelMaterialHTSCodeDAL relationDAL = new RelMaterialHTSCodeDAL() { Map = mapper };
            bool isCurrent = false;
            foreach (RelMaterialHTSCode relation in relationDAL.SelectCurrent(idParte, idPais))
            {
                if (relation.IdFraccion == idFraccion)
                {
                    isCurrent = true;
                    continue;
                }
                relation.DateEnd = DateTime.Now;
                relationDAL.UpdateDateEnd(relation);
            }
            if (!isCurrent && idFraccion > 0)
                relationDAL.Insert(new RelMaterialHTSCode() { IdPartModel = idParte, IdFraccion = idFraccion, DateIni = DateTime.Now, ChangedBy = li.Login });
        }

        private ParteModelo SelectById(int idParte) { return Dal.SelectParteById(new ParteModelo() { IdParte = idParte }); }

        private static void AppendText(XmlNode parent, string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            XmlElement element = parent.OwnerDocument.CreateElement(name, parent.NamespaceURI);
            element.InnerText = value;
            parent.AppendChild(element);
        }

        /// <summary>Writes the part into a PartModel node of an XmlV2 document: CompanyPartNumber, Description and
        /// Type (P part, M model), as the XmlV2 readers of PartModel take them.</summary>
        private void FillPartModelNode(int idParte, XmlNode node)
        {
            ParteModelo part = SelectById(idParte);
            if (part == null)
                return;
            AppendText(node, "CompanyPartNumber", part.NumeroParteCompania);
            AppendText(node, "Description", part.DescParte);
            AppendText(node, "Type", part.Tipo == default(char) ? null : part.Tipo.ToString());
        }

        /// <summary>Fills the PartModel node of a Prepedimento document with the part; returns the node.</summary>
        public XmlV2Class.Prepedimento.PartModel PartModel(int idParte, XmlV2Class.Prepedimento.PartModel node)
        {
            FillPartModelNode(idParte, node.Node);
            return node;
        }

        /// <summary>Adds the PartModel of the part to a certificate of origin detail of the outbound document.</summary>
        public void CertificateDetailPartWS(int idParte, XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginDetail detail)
        {
            XmlNode node = detail.Node.AppendChild(detail.Node.OwnerDocument.CreateElement("PartModel", detail.Node.NamespaceURI));
            FillPartModelNode(idParte, node);
        }

        /// <summary>The part as the V2 web-service objects carry it: its company part number (null when it doesn't exist).</summary>
        public string GetPartModelWSV2(int idParte)
        {
            ParteModelo part = idParte > 0 ? SelectById(idParte) : null;
            return part != null ? part.NumeroParteCompania : null;
        }

        /// <summary>Finds the part or model of a PartModel node (CompanyPartNumber, Type) in the company of companyNumber:
        /// IdObject is its id; when it doesn't exist the returned XMLDoc (the node) carries the Log.</summary>
        public ResultObjects LoadNodoXML(XmlNode partModelNode, LoginInfo objLoginInfo, int idLogWebService, string companyNumber, WSTransferParam objWSTransferParam)
        {
            ResultObjects result = new ResultObjects() { XMLDoc = new XmlDocument() };
            XmlNode node = result.XMLDoc.AppendChild(result.XMLDoc.ImportNode(partModelNode, true));
            string number = node["CompanyPartNumber"] != null ? node["CompanyPartNumber"].InnerText.Trim() : string.Empty;
            string type = node["Type"] != null ? node["Type"].InnerText.Trim() : string.Empty;
            Entidad company = new EntidadBLL(objLoginInfo).SelectEntityByUniqueKey(companyNumber, (int?)null);
            IList<ParteModelo> parts = company == null || number == string.Empty ? new List<ParteModelo>()
                : SelectPartModelNumberAlreadyExists(number, company.IdEntidad, type == string.Empty ? 'P' : type[0]);
            if (parts.Count > 0)
                result.IdObject = parts[0].IdParte;
            else
            {
                node.AppendChild(result.XMLDoc.CreateElement("Log")).AppendChild(result.XMLDoc.CreateElement("LogText")).InnerText = // as WebServiceClass.AddLogResult shapes it
                    company == null ? Resources.LogMessages.CompanyNumberNotValid : Resources.LogMessages.PartNotExist;
                objWSTransferParam.ErrorFlag = true;
            }
            return result;
        }

        /// <summary>True when the part is the company's non-coded material (setting MaterialNoCodded).</summary>
        public bool IsMaterialNoCodded(int idParte)
        {
            ParteModelo part = SelectById(idParte);
            string noCodded = new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("MaterialNoCodded").StringResult;
            return part != null && !string.IsNullOrWhiteSpace(noCodded) && !string.IsNullOrWhiteSpace(part.NumeroParteCompania)
                && string.Equals(part.NumeroParteCompania.Trim(), noCodded.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when the HTS code (fraccion number) exists for the country.</summary>
        public bool ExistHTScode(string fraccion, int idPais)
        {
            Fraccion found = new FraccionBLL(li).GetFraccionByFraccionNumber(fraccion, idPais);
            return found != null && found.IdFraccion > 0;
        }

        /// <summary>Asks the HTS web service at url for the material's HTS code in the country (GET url?PartNumber=..&amp;IdCountry=..,
        /// answered as text or as an XML element holding the code) and relates the material to that code.</summary>
        public void GetHTSCode(int idParte, int idPais, string url)
        {
            ParteModelo part = SelectById(idParte);
            if (part == null)
                return;
            string answer;
            using (WebClient client = new WebClient())
                answer = client.DownloadString(url + (url.Contains("?") ? "&" : "?") + "PartNumber=" + Uri.EscapeDataString(part.NumeroParteCompania ?? string.Empty) + "&IdCountry=" + idPais).Trim();
            if (answer.StartsWith("<"))
            {
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(answer);
                answer = xml.DocumentElement.InnerText.Trim();
            }
            Fraccion fraccion = new FraccionBLL(li).GetFraccionByFraccionNumber(answer.Replace(".", ""), idPais);
            if (fraccion == null || fraccion.IdFraccion <= 0)
                throw new Exceptions.SupplyTrackValidationException(Resources.LogMessages.HTSNotValid + " " + answer);
            UpdateRelMaterialHTSCodeV2(idParte, fraccion.IdFraccion, idPais);
        }

        /// <summary>Parts report (report 75) of a warehouse between two dates (stored procedure ST_GeneratePartsReport).</summary>
        public DataSet GeneratePartsReport(int idAlmacen, string desde, string hasta, bool? filtroFechas, bool? confirmacionEnvioExportacion)
        {
            return SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GeneratePartsReport",
                new SqlParameter("@IdAlmacen", idAlmacen), new SqlParameter("@Desde", desde), new SqlParameter("@Hasta", hasta),
                new SqlParameter("@FiltroFechas", (object)filtroFechas ?? DBNull.Value),
                new SqlParameter("@ConfirmacionEnvioExportacion", (object)confirmacionEnvioExportacion ?? DBNull.Value));
        }
    }
}
