using System;
using System.Collections.Generic;
using System.Web;
using Brimelor.CoreFramework.Logging;
using SupplyTrack.DAL;
using IBatisNet.Common.Utilities;
using System.Collections;
using System.Data.SqlClient;
using Log = Brimelor.Log4Net.Logging.LogManager;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_BLMaster")]
    public class BLMaster : Generic
    {

        protected int idBLMaster = -1;
        protected string bLMasterNumber = string.Empty;
        protected int idLogisticRoute = -1;
        protected int idCompany = -1;
        protected int idTransportType = -1;
        protected string routeNumber = string.Empty;
        protected string transportType = string.Empty;
        protected IList<DocumentoTransporte> lstBL = new List<DocumentoTransporte>();

        protected int idCarrier = -1;
        protected string carrier = string.Empty;
        protected string carrierNumber = string.Empty;
        protected string carrierName = string.Empty;
        protected string imagen = string.Empty;
        protected int idBLNew = -1;


        /// <summary>
        /// Gets or Sets the Imagen value
        /// </summary>
        public string Imagen
        {
            get { return imagen != "" ? imagen.Replace("../WEB", "../").Replace("/>", "title='" + transportType + "' />") : transportType; }
            set { imagen = value; }
        }

        /// <summary>
        /// Gets or Sets the CarrierName value
        /// </summary>
        public string CarrierName
        {
            get { return carrierName; }
            set { carrierName = value; }
        }

        /// <summary>
        /// Gets or Sets the CarrierNumber value
        /// </summary>
        public string CarrierNumber
        {
            get { return carrierNumber; }
            set { carrierNumber = value; }
        }

        /// <summary>
        /// Gets or Sets the Carrier value
        /// </summary>
        public string Carrier
        {
            get { return carrier; }
            set { carrier = value; }
        }

        /// <summary>
        /// Gets or Sets the IdCarrier value
        /// </summary>
        public int IdCarrier
        {
            get { return idCarrier > 0 ? idCarrier : -1; }
            set { idCarrier = value; }
        }
        /// <summary>
        /// Gets or Sets the TransportType value
        /// </summary>
        public string TransportType
        {
            get { return transportType; }
            set { transportType = value; }
        }

        ///<summary>
        ///	Gets or Sets the LstBL value 
        /// </summary>
        public IList<DocumentoTransporte> LstBL
        {
            get { return lstBL; }
            set { lstBL = value; }
        }

        /// <summary>
        /// Gets or Sets the RouteNumber value
        /// </summary>
        public string RouteNumber
        {
            get { return routeNumber; }
            set { routeNumber = value; }
        }




        /// <summary>
        /// Gets or sets the IdTransportType value
        /// </summary>
        public int IdTransportType
        {
            get { return idTransportType > 0 ? idTransportType : -1; }
            set { idTransportType = value; }
        }

        /// <summary>
        /// Gets or Sets the idCompany value
        /// </summary>
        public int IdCompany
        {
            get { return idCompany > 0 ? idCompany : -1; }
            set { idCompany = value; }
        }

        /// <summary>
        /// Gets or Sets the IdLogisticRoute value
        /// </summary>
        public int IdLogisticRoute
        {
            get { return idLogisticRoute > 0 ? idLogisticRoute : -1; }
            set { idLogisticRoute = value; }
        }

        /// <summary>
        /// Gets or Sets the BLMasterNumber value
        /// </summary>
        public string BLMasterNumber
        {
            get { return bLMasterNumber; }
            set { bLMasterNumber = value; }
        }



        /// <summary>
        /// Gets or Sets the IdBLMaster value
        /// </summary>
        [KeyProperty]
        public int IdBLMaster
        {
            get { return idBLMaster > 0 ? idBLMaster : -1; }
            set { idBLMaster = value; }
        }

        /// <summary>
        /// Gets or Sets the IdBLNew value
        /// </summary>
        public int IdBLNew
        {
            get { return idBLNew; }
            set { idBLNew = value; }
        }
    }
}
