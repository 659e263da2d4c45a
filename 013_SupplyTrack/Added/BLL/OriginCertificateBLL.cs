// Written for the build: business logic of OriginCertificate over OriginCertificateDAL, with the members its callers use.
using System.Collections.Generic;
using System.Xml;
using XmlV2Class.CertificateOfOriginHeader;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Every method here builds a new OriginCertificateDAL over the shared mapper. GetXML also uses
    /// EntidadBLL and OriginCertificateDetailBLL.
    /// </summary>
    public class OriginCertificateBLL : GenericBLL<OriginCertificate, OriginCertificateDAL, int, OriginCertificateFinder>
    {
        public OriginCertificateBLL(LoginInfo li) : base(li) { }

        public int InsertOriginCertificateBackup(OriginCertificate obj)
        {
            return new OriginCertificateDAL() { Map = mapper }.InsertOriginCertificateBackup(obj);
        }

        public void InsertOriginCertificateDetailsBackup(OriginCertificateFinder finder)
        {
            new OriginCertificateDAL() { Map = mapper }.InsertOriginCertificateDetailsBackup(finder);
        }

        public void UpdatePtrsHistoryCertificate(OriginCertificateFinder finder)
        {
            new OriginCertificateDAL() { Map = mapper }.UpdatePtrsHistoryCertificate(finder);
        }

        /// <summary>
        /// Only the id is set, and every other field of the object passed to the DAL keeps its
        /// default.
        /// </summary>
        public void UpdateWithNullSignature(int idCertificadoOrigen)
        {
            new OriginCertificateDAL() { Map = mapper }.UpdateWithNullSignature(new OriginCertificate() { IdCertificadoOrigen = idCertificadoOrigen });
        }

        public IList<OriginCertificate> SelectOriginCertificateDates(OriginCertificate obj)
        {
            return new OriginCertificateDAL() { Map = mapper }.SelectOriginCertificateDates(obj);
        }

        public IList<OriginCertificate> SelectImports(OriginCertificate obj)
        {
            return new OriginCertificateDAL() { Map = mapper }.SelectImports(obj);
        }

        public IList<OriginCertificate> SelectProducers(OriginCertificate obj)
        {
            return new OriginCertificateDAL() { Map = mapper }.SelectProducers(obj);
        }

        public int SelectNumberOfDetails(OriginCertificate obj)
        {
            return new OriginCertificateDAL() { Map = mapper }.SelectNumberOfDetails(obj);
        }

        public IList<ObjectWS> SelectOriginCertificateAutocompleteWS()
        {
            // The company filter comes from the LoginInfo this BLL was built with, not from a
            // parameter.
            return new OriginCertificateDAL() { Map = mapper }.SelectOriginCertificateAutocompleteWS(new OriginCertificateFinder() { IdCompania = li.IdCompany });
        }
    

        public void updateCertificateSignature(OriginCertificate obj)
        {
            // This runs the generic Update of the DAL with the whole object.
            new OriginCertificateDAL() { Map = mapper }.Update(obj); // its updateString is UpdateCertificateSignature
        }

        /// <summary>Outbound "CertificateOfOrigin" of the generic outbound web service: the certificates of origin of the
        /// company (CompanyNumber) with the reference (DocumentNumber, all when empty), each with its details
        /// (OriginCertificateDetailBLL.OriginCertificateDetailsWS), as a CertificateOfOriginHeader document.</summary>
        public ResultObjects GetXML(XmlDocument xmlDoc, LoginInfo objLoginInfo, int idLogWebService, string login)
        {
            // The request is reparsed from its InnerXml by the XmlV2 GenericOutbound classes. Only
            // the first GenericOutbound element is read.
            XmlV2Class.GenericOutbound.GenericOutboundType param = XmlV2Class.GenericOutbound.GenericOutbound2.LoadFromString(xmlDoc.InnerXml).GenericOutbound3.First;
            // Both values start empty, so a missing parameter leaves its value empty. An empty
            // reference later means no reference filter.
            string companyNumber = string.Empty, reference = string.Empty;
            // Names other than CompanyNumber and DocumentNumber are ignored. If a name repeats,
            // the last value read wins.
            for (int i = 0; i < param.Parameter.Count; i++)
            {
                string name = param.Parameter.At(i).Name.Value;
                if (name == "CompanyNumber") companyNumber = param.Parameter.At(i).Value2.Value;
                else if (name == "DocumentNumber") reference = param.Parameter.At(i).Value2.Value;
            }
            // The CertificatesOfOrigin node is appended before the company lookup, so both the Log
            // and the headers have a parent.
            CertificateOfOriginHeader3 document = CertificateOfOriginHeader3.CreateDocument();
            XmlNode certificates = document.CertificatesOfOrigin.Append().Node;
            Entidad company = new EntidadBLL(objLoginInfo).SelectEntityByUniqueKey(companyNumber, (int?)null);
            // For an unknown company, a Log with LogText is written under the certificates node
            // and no headers are added. The response is still a normal document rather than an
            // exception.
            if (company == null)
                certificates.AppendChild(certificates.OwnerDocument.CreateElement("Log")).AppendChild(certificates.OwnerDocument.CreateElement("LogText")).InnerText = Resources.LogMessages.CompanyNumberNotValid;
            else
            {
                // An empty reference becomes null so the query doesn't filter on it. The culture
                // comes from objLoginInfo.
                OriginCertificateFinder finder = new OriginCertificateFinder() { IdCompania = company.IdEntidad, Referencia = string.IsNullOrEmpty(reference) ? null : reference, Culture = objLoginInfo.Culture };
                // One detail BLL is reused for every certificate in the loop.
                OriginCertificateDetailBLL detailBLL = new OriginCertificateDetailBLL(objLoginInfo);
                foreach (OriginCertificate certificate in new OriginCertificateDAL() { Map = mapper }.SelectOriginCertificateWS(finder))
                {
                    // Each header is created in the certificates node's namespace so it stays in
                    // the same XmlV2 document namespace. It is then wrapped in the generated
                    // header class.
                    CertificateOfOriginHeader2 header = new CertificateOfOriginHeader2(certificates.AppendChild(certificates.OwnerDocument.CreateElement("CertificateOfOriginHeader", certificates.NamespaceURI)));
                    // Reference and Type are written only when present. Vigencia, the two dates
                    // and Activo are always written.
                    if (certificate.Referencia != null) header.Reference.Value = certificate.Referencia;
                    if (certificate.TipoCertificado != null) header.Type2.Value = certificate.TipoCertificado;
                    header.IsByValidityPeriod.Value = certificate.Vigencia;
                    // The dates are turned into the sortable "s" pattern
                    // (year-month-dayThour:minute:second, no offset) before Altova parses them.
                    header.ValidityStartDate.Value = Altova.Types.DateTime.Parse(certificate.FechaIni.ToString("s"));
                    header.ValidityEndDate.Value = Altova.Types.DateTime.Parse(certificate.FechaFin.ToString("s"));
                    header.Active.Value = certificate.Activo;
                    // The detail BLL appends this certificate's details under the header just
                    // built.
                    detailBLL.OriginCertificateDetailsWS(certificate.IdCertificadoOrigen, header);
                }
            }
            XmlDocument response = new XmlDocument();
            // The generated document is saved to a string and loaded into a plain XmlDocument,
            // which is what ResultObjects carries.
            response.LoadXml(document.SaveToString(true));
            // IdObject is left unset, and only XMLDoc holds the result.
            return new ResultObjects() { XMLDoc = response };
        }
    }
}
