using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objecto de negocio: RelacionDocumentos
    /// </summary>    

    public class RelacionDocumentos
    {
        #region Miembros
        /// <summary>
        /// Id de Contenedor asociado al documento
        /// </summary>
        protected Int32 idContainer = -1;

        /// <summary>
        /// Número de Pedimento
        /// </summary>
        protected String numeroPedimento = String.Empty;

        /// <summary>
        /// Número economico del transporte 
        /// </summary>
        protected String vehicleNumber = String.Empty;

        /// <summary>
        /// Clave de transporte de carga 
        /// </summary>
        protected String caat = String.Empty;

        /// <summary>
        /// Numero de vehiculo + Pedimento + Clave de transporte de carga 
        /// </summary>
        protected String vehicleNumPedCAAT = String.Empty;

        /// <summary>
        /// Número de COVE
        /// </summary>
        protected String cove = String.Empty;

        /// <summary>
        /// Numero de Remesa
        /// </summary>
        protected String numeroRemesa = String.Empty;
        /// <summary>
        /// Numero de PartialShipmentDetail
        /// </summary>
        protected int idpartialshipmentdetail = -1;
        /// <summary>
        /// Id de pedimento ligado
        /// </summary>
        private int idPedimento;
        private string idCompanies;
        private string idCompany;
        public bool Consolidado = false;

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>
        public Int32 IdContainer
        {
            get { return idContainer; }
            set { idContainer = value; }
        }
        public String NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }
        public String VehicleNumber
        {
            get { return vehicleNumber; }
            set { vehicleNumber = value; }
        }
        public String CAAT
        {
            get { return caat; }
            set { caat = value; }
        }
        public String VehicleNumPedCAAT
        {
            get { return vehicleNumPedCAAT; }
            set { vehicleNumPedCAAT = value; }
        }
        public String COVE
        {
            get { return cove; }
            set { cove = value; }
        }
        public String NumeroRemesa
        {
            get { return numeroRemesa; }
            set { numeroRemesa = value; }
        }
        public Int32 IdPartialShipmentDetail
        {
            get { return idpartialshipmentdetail; }
            set { idpartialshipmentdetail = value; }
        }


        public int IdPedimento { 
            get { return idPedimento; }
            set { idPedimento = value; }
        }

        public string IdCompanies { 
            get { return idCompanies; }
            set { idCompanies = value; }
        }

        public string IdCompany { 
            get { return idCompany; }
            set { idCompany = value; }
        }

        #endregion
    }
}
