/*
 * Carries a set of optional search filters: two date ranges (PaymentDateFrom and PaymnetDateTo,
 * EntryDateFrom and EntryDateTo), the strings Patente, Pedimento, SeccionAduanera, Proveedor,
 * Aduana and Seccion, and an integer IdField. It holds no logic, since each property only passes
 * through to its private field. Nothing checks that a From date precedes its To date or that the
 * two section strings agree.
 */
using System;

namespace SupplyTrack.Objects
{
    public class ImpuestoCorporativoFinder
    {
        #region MyRegion

        /// <summary>
        /// The four date bounds are nullable and start null, so an absent bound differs from every
        /// real date.
        /// </summary>
        private DateTime? _PaymentDateFrom;
        public DateTime? PaymentDateFrom
        {
            get { return _PaymentDateFrom; }
            set { _PaymentDateFrom = value; }
        }
        #endregion

        #region MyRegion

        private DateTime? _PaymnetDateTo;
        public DateTime? PaymnetDateTo
        {
            get { return _PaymnetDateTo; }
            set { _PaymnetDateTo = value; }
        }
        #endregion

        #region MyRegion

        /// <summary>
        /// The string filters have no initializer, so they start as null rather than empty, and
        /// code that reads them must handle both null and empty.
        /// </summary>
        private string _Patente;
        public string Patente
        {
            get { return _Patente; }
            set { _Patente = value; }
        }
        #endregion

        #region MyRegion

        private string _Pedimento;
        public string Pedimento
        {
            get { return _Pedimento; }
            set { _Pedimento = value; }
        }
        #endregion

        #region MyRegion

        private string _SeccionAduanera;
        public string SeccionAduanera
        {
            get { return _SeccionAduanera; }
            set { _SeccionAduanera = value; }
        }
        #endregion

        #region MyRegion

        /// <summary>
        /// IdField is a plain int, so it starts at 0 rather than null. Unlike the other filters, it
        /// has no unset state other than a value that callers agree on.
        /// </summary>
        private int _IdField;
        public int IdField
        {
            get { return _IdField; }
            set { _IdField = value; }
        }
        #endregion

        #region MyRegion

        private string _Proveedor;
        public string Proveedor
        {
            get { return _Proveedor; }
            set { _Proveedor = value; }
        }
        #endregion

        #region MyRegion

        private DateTime? _EntryDateFrom;
        public DateTime? EntryDateFrom
        {
            get { return _EntryDateFrom; }
            set { _EntryDateFrom = value; }
        }
        #endregion

        #region MyRegion

        private DateTime? _EntryDateTo;
        public DateTime? EntryDateTo
        {
            get { return _EntryDateTo; }
            set { _EntryDateTo = value; }
        }

        #endregion

        #region MyRegion

        private string _Aduana;
        public string Aduana
        {
            get { return _Aduana; }
            set { _Aduana = value; }
        }
        #endregion

        #region MyRegion

        private string _Seccion;
        public string Seccion
        {
            get { return _Seccion; }
            set { _Seccion = value; }
        }
        #endregion




        
    }
}
