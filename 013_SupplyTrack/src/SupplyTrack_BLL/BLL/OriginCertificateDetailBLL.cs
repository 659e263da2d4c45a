/*
 * Business-logic class for origin-certificate details that mostly forwards to
 * OriginCertificateDetailDAL. It also builds the XML detail section of a certificate-of-origin
 * header for web services. OriginCertificateDetailsWS loads the detail rows for one certificate
 * and uses ParteModeloBLL to write each row's part data. It adds the remaining fields only when
 * they hold a value. Of the methods here, only SelectNamesOtherCountry wraps its DAL call in a
 * mapper transaction.
 */
#region Namespaces

using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper.Exceptions;
using System.Web.Security;
using System.Web;
using SupplyTrack.Exceptions;
using SupplyTrack.Utilities;
using SupplyTrack.Data;
using SupplyTrack.Data.SQLService;
using System;
using SupplyTrack.DAL;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
#endregion

namespace SupplyTrack.BLL
{
    public class OriginCertificateDetailBLL : GenericBLL<OriginCertificateDetail, OriginCertificateDetailDAL, int, OriginCertificateDetail>
    {
        /// <summary>
        /// Class default constructor.
        /// It uses the base constructor to start a IBatis.Net logic layer.
        /// Receives the loginInfo from the Presentation layer.
        /// </summary>
        /// <param name="loginInfo">
        /// A standard login class using Logininfo class from Objects name space.
        /// </param>
        public OriginCertificateDetailBLL(LoginInfo loginInfo) : base(loginInfo) { }


        public IList<OriginCertificateDetail> SelectDetails(OriginCertificateDetail obj)
        {
            OriginCertificateDetailDAL objOriginCertificateDetailDAL = new OriginCertificateDetailDAL();
            try
            {
                // Only SupplyTrackException is caught and rethrown; any other exception type
                // reaches the caller without passing through this handler.
                return objOriginCertificateDetailDAL.Select(obj);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Devuelve la lista de Paises de otras Instancias.
        /// </summary>
        /// <param name="OCDetail"></param>
        /// <returns></returns>
        public IList<Catalogo> SelectNamesOtherCountry(OriginCertificateDetail OCDetail)
        {
            OriginCertificateDetailDAL originCertificateDetailDAL = new OriginCertificateDetailDAL();
            IList<Catalogo> lstOtherCountry = new List<Catalogo>();
            try
            {
                //Start the transaction.
                mapper.BeginTransaction();

                //Process to complete the data from the header.
                lstOtherCountry = originCertificateDetailDAL.SelectNamesOtherCountry(OCDetail);

                //End the transaction.
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any failure inside the transaction is rolled back before it is rethrown, so no
                // partial transaction stays open on the mapper.
                mapper.RollBackTransaction();
                throw ex;
            }
            return lstOtherCountry;
        }

        /// <summary>
        /// Insert en G_PartesOrigenXCertificadosOrigenDetalle
        /// </summary>
        /// <param name="obj"></param>
        public void InsertOriginXCertificadoOrigenDetalle(OriginCertificateDetail obj)
        {
            OriginCertificateDetailDAL originCertificateDetailDAL = new OriginCertificateDetailDAL();
            // There is no transaction or exception handling here, so any DAL failure reaches the
            // caller directly.
            originCertificateDetailDAL.InsertOriginXCertificadoOrigenDetalle(obj);
        }

        #region Metodos para WS G2

        /// <summary>
        /// The header passed in is filled in place and then returned. One
        /// CertificateOfOriginDetails container is appended even when the certificate has no detail
        /// rows.
        /// </summary>
        public XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader2 OriginCertificateDetailsWS(int idCertificate, XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader2 header)
        {
            OriginCertificateDetail OCD = new OriginCertificateDetail();
            OriginCertificateDetailDAL OCDDAL = new OriginCertificateDetailDAL();
            IList<OriginCertificateDetail> lstOCD = new List<OriginCertificateDetail>();

            // The part helper is built with this object's login info, so it works with the same
            // company and culture context.
            ParteModeloBLL pmb = new ParteModeloBLL(this.li);

            //Parametros del objeto.
            OCD.IdCertificadoOrigen = idCertificate;
            // The culture from the login is passed to the DAL query together with the certificate
            // id.
            OCD.Culture = this.li.Culture;

            //Obtenemos por el idCertificado.
            lstOCD = OCDDAL.SelectOriginCertificateDetailWS(OCD);

            //Hacemos el append de los originCertificatesDetails.
            XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginDetailsType2 pListOCD = header.CertificateOfOriginDetails.Append();
            // Each detail row becomes one CertificateOriginDetail element, in the order the DAL
            // returns the rows.
            foreach(OriginCertificateDetail objOCD in lstOCD)
            {
                XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginDetail origCertDetail = pListOCD.CertificateOriginDetail.Append();
                //Con el utilitario se hace el objeto PART
                pmb.CertificateDetailPartWS(objOCD.IdParte, origCertDetail);
                // String fields that are null or empty produce no element at all, rather than an
                // empty one.
                if (objOCD.CriterioPreferencial != string.Empty && objOCD.CriterioPreferencial != null) origCertDetail.CriteriaPreferentialTreatment.Append().Value = objOCD.CriterioPreferencial;
                if (objOCD.Productor != string.Empty && objOCD.Productor != null) origCertDetail.Producer.Append().Value = objOCD.Productor;
                if (objOCD.MetodoUtilizado != string.Empty && objOCD.MetodoUtilizado != null) origCertDetail.CostMethod2.Append().Value = objOCD.MetodoUtilizado;
                // DateTime.MinValue marks a date as not set, so no element is written. Other dates
                // are turned into sortable "s" text (yyyy-MM-ddTHH:mm:ss) so the Altova type can
                // parse them.
                if (objOCD.FechaInicial != DateTime.MinValue) origCertDetail.StartDate.Append().Value = Altova.Types.DateTime.Parse(objOCD.FechaInicial.ToString("s"));
                if (objOCD.FechaFinal != DateTime.MinValue) origCertDetail.EndDate.Append().Value = Altova.Types.DateTime.Parse(objOCD.FechaFinal.ToString("s"));
                if (objOCD.PaisOrigen != string.Empty && objOCD.PaisOrigen != null) origCertDetail.OriginCountry.Append().Value = objOCD.PaisOrigen;
                if (objOCD.OtrasInstancias != string.Empty && objOCD.OtrasInstancias != null) origCertDetail.OtherInstances2.Append().Value = objOCD.OtrasInstancias;
            }

            // The same header instance is returned, now with the appended details.
            return header;
        }
        #endregion

        public OriginCertificateDetail GetOriginCertificateDetailByInvoiceDetail(int IdInvoiceDetail)
        {
            OriginCertificateDetailDAL originCertificateDetailDAL = new OriginCertificateDetailDAL();
            OriginCertificateDetail originCertificateDetail = new OriginCertificateDetail();
            // The finder carries only the invoice-detail id; every other property keeps its
            // default value.
            originCertificateDetail.IdDetalleFactura = IdInvoiceDetail;
            return originCertificateDetailDAL.GetOriginCertificateDetailByInvoiceDetail(originCertificateDetail);
        }
    }
}
