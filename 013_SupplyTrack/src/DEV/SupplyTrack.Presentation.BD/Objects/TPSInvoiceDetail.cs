/*
 * Carries one serializable detail row, tagged with the table name ST_TPSInvoiceDetail, holding
 * ids, a quantity, unit price, total and tax, and display strings for the records those ids name.
 * Every int property whose name starts with Id folds any value of zero or less into -1, both when
 * it is set and when it is read, so -1 is the single value for no id. Item, the amounts, the
 * strings and the flag store whatever they are given.
 */
using System;

namespace SupplyTrack.Objects
{
    [SupplyTrackTable("ST_TPSInvoiceDetail")]
    [Serializable]
    public class TPSInvoiceDetail : Generic
    {
        #region Constructores
        public TPSInvoiceDetail() { }
        #endregion
        #region Atributos
        protected int idTPSInvoiceDetail = -1;
        protected int idTPSInvoice = -1;
        protected int item = -1;
        protected int idServicio = -1;
        protected int idAnexo = -1;
        protected int idContrato = -1;
        protected decimal cantidad = 0;
        protected decimal precioUnitario = 0;
        protected string comentarios = string.Empty;
        protected decimal total = 0;
        protected decimal impuesto = 0;
        protected string idComprador = string.Empty;
        protected string numeroFactura = string.Empty;
        protected string servicio = string.Empty;
        protected string contrato = string.Empty;
        protected string comprador = string.Empty;
        protected string anexo = string.Empty;
        protected bool domestic = true;
        #endregion

        #region Propiedades
        public int IdTPSInvoice
        {
            // The getter repeats the check, so a non-positive value written straight into the
            // protected field, for example by a subclass, still comes out as -1.
            get { return idTPSInvoice > 0 ? idTPSInvoice : -1; }
            set { idTPSInvoice = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Marked as the key; a new object reports -1 here until a positive id is set, e.g. setting
        /// 0 or -5 stores -1, and setting 12 stores 12.
        /// </summary>
        [KeyProperty()]
        public int IdTPSInvoiceDetail
        {
            get { return idTPSInvoiceDetail > 0 ? idTPSInvoiceDetail : -1; }
            set { idTPSInvoiceDetail = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Unlike the id properties, Item keeps any value, zero and negatives included, and starts
        /// at -1.
        /// </summary>
        public int Item
        {
            get { return item; }
            set { item = value; }
        }

        public int IdServicio
        {
            get { return idServicio > 0 ? idServicio : -1; }
            set { idServicio = value > 0 ? value : -1; }
        }

        public int IdAnexo
        {
            get { return idAnexo > 0 ? idAnexo : -1; }
            set { idAnexo = value > 0 ? value : -1; }
        }

        public int IdContrato
        {
            get { return idContrato > 0 ? idContrato : -1; }
            set { idContrato = value > 0 ? value : -1; }
        }

        public decimal Cantidad
        {
            get { return cantidad; }
            set { cantidad = value; }
        }

        public decimal PrecioUnitario
        {
            get { return precioUnitario; }
            set { precioUnitario = value; }
        }

        public string Comentarios
        {
            get { return comentarios; }
            set { comentarios = value; }
        }

        /// <summary>
        /// Total is stored as given; nothing here derives it from Cantidad and PrecioUnitario or
        /// adds Impuesto, so keeping these values consistent is left to the caller.
        /// </summary>
        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }

        public decimal Impuesto
        {
            get { return impuesto; }
            set { impuesto = value; }
        }

        /// <summary>
        /// IdComprador is a string and gets no -1 folding; it starts empty and, like the other
        /// string setters, accepts null.
        /// </summary>
        public string IdComprador
        {
            get { return idComprador; }
            set { idComprador = value; }
        }

        public string NumeroFactura
        {
            get { return numeroFactura; }
            set { numeroFactura = value; }
        }

        public string Servicio
        {
            get { return servicio; }
            set { servicio = value; }
        }

        public string Contrato
        {
            get { return contrato; }
            set { contrato = value; }
        }

        public string Comprador
        {
            get { return comprador; }
            set { comprador = value; }
        }

        public string Anexo
        {
            get { return anexo; }
            set { anexo = value; }
        }

        /// <summary>
        /// Starts as true, so a detail created without setting this flag counts as domestic.
        /// </summary>
        public bool Domestic
        {
            get { return domestic; }
            set { domestic = value; }
        }	
        #endregion

    }
}
