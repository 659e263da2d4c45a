/*
 * Holds one link between an invoice and an attached file, plus a prepedimento id and an invoice
 * date, as plain get/set properties with no checks.
 */
using System;

namespace SupplyTrack.Objects
{
     
    public class AttachedFileInvoice
    {

        /// <summary>
        /// These fields have no initializer, so an unset id reads as 0, unlike the -1 defaults in
        /// AttachedFileRemesa.
        /// </summary>
        private int _idAttachedFileInvoice;
        private int _idInvoice;
        private int _idAttachedFile;
        private int _idPrepedimento;
        /// <summary>
        /// Left unset, this reads as DateTime.MinValue, since DateTime is a value type.
        /// </summary>
        private DateTime _fechaFactura;
    
        #region _Properties
        public int IdAttachedFileInvoice
        {
            get { return _idAttachedFileInvoice; }
            set { _idAttachedFileInvoice = value; }
        }

        public int IdInvoice
        {
            get { return _idInvoice; }
            set { _idInvoice = value; }
        }

        public int IdAttachedFile
        {
            get { return _idAttachedFile; }
            set { _idAttachedFile = value; }
        }

        public int IdPrepedimento
        {
            get { return _idPrepedimento; }
            set { _idPrepedimento = value; }
        }

        public DateTime FechaFactura
        {
            get { return _fechaFactura; }
            set { _fechaFactura = value; }
        }
#endregion //_Properties
      

    }
}
