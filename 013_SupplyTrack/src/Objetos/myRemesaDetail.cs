#region #using directives

using SupplyTrack.DAL;

#endregion

namespace SupplyTrack.Objects
{
	public class RemesaDetail
	{
        /// <summary>
        ///IdRemesaDetail 
        /// </summary>
        protected int _idRemesaDetail = -1;
        /// <summary>
        ///IdRemesa 
        /// </summary>
        protected int _idRemesa = - 1;
        /// <summary>
        ///IdInvoice 
        /// </summary>
        protected int _idInvoice = -1;
        /// <summary>
        ///IdInvoiceDetail 
        /// </summary>
        protected int _idInvoiceDetail = -1;
        /// <summary>
        ///IdPartialShipmentDetail 
        /// </summary>
        protected int   idPartialShipmentDetail = -1;
        /// <summary>
        ///ReCantidaUMC prev to update
        /// </summary>
        protected decimal reCantidaUMC = new decimal(0);
        /// <summary>
        ///eDocumentInvoice/>
        /// </summary>
        public string eDocumentInvoice { get; set; }
        /// <summary>
        ///eDocumentInvoiceDetail/>
        /// </summary>
        public string eDocumentInvoiceDetail { get; set; }
        /// <summary>
        ///CantidadUMC/>
        /// </summary>
        public decimal CantidadUMC { get; set; }
        /// <summary>
        ///IdUMC/>
        /// </summary>
        public int IdUMC { get; set; }
        
        /// <summary>
        ///IdRemesaDetail Property
        /// </summary>
        public int IdRemesaDetail
        {
            get { return _idRemesaDetail; }
            set { _idRemesaDetail = value; }
        }        
        /// <summary>
        ///IdRemesa Property
        /// </summary>
        public int IdRemesa
        {
            get { return _idRemesa; }
            set { _idRemesa = value; }
        }        
        /// <summary>
        ///IdInvoice Property
        /// </summary>
        public int IdInvoice
        {
            get { return _idInvoice; }
            set { _idInvoice = value; }
        }
        /// <summary>
        ///IdInvoiceDetail Property
        /// </summary>
        public int IdInvoiceDetail
        {
            get { return _idInvoiceDetail; }
            set { _idInvoiceDetail = value; }
        }
        /// <summary>
        ///ReCantidaUMC Property
        /// </summary>
        public decimal ReCantidaUMC
        {
            get { return reCantidaUMC; }
            set { reCantidaUMC = value; }
        }
        /// <summary>
        ///SumRemesaDetailsByIdFactura
        /// </summary>
        public decimal SumRemesaDetailsByIdFactura(int IdFactura)
        {
            RemesaDetailDAL dal = new RemesaDetailDAL();

            return dal.SumRemesaDetailsByIdFactura ( IdFactura );
        }
        /// <summary>
        ///IdPartialShipmentDetail Property
        /// </summary>
        public int IdPartialShipmentDetail
        {
            get { return idPartialShipmentDetail; }
            set { idPartialShipmentDetail = value; }
        }
    }
}
