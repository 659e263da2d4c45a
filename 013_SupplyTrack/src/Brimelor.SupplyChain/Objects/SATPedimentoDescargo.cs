/*
 * Data holder tied to an SAT pedimento: two int id properties starting at 0, plus public fields
 * describing the original pedimento.
 */
using System;

namespace SupplyTrack.Objects
{
    public class SATPedimentoDescargo
    {
        private int _IdSATPedimento;
        private int _IdSATPedimentoDescargo;
        public string PatenteAduanalOriginal;
        public string NumeroPedimentoOriginal;
        public string AduanaOriginal;
        public string ClaveDocumentoOriginal;
        /// <summary>
        /// FechaOperacionOriginal, CantidadDescargada and TipoPedimento are nullable, so they start
        /// null rather than at a default date or 0.
        /// </summary>
        public System.Nullable<System.DateTime> FechaOperacionOriginal;
        public string FraccionOriginal;
        public string ClaveUnidadMedidaOriginal;
        public System.Nullable<decimal> CantidadDescargada;
        public System.Nullable<int> TipoPedimento;

        public int IdSATPedimento
        {
            get { return _IdSATPedimento; }
            set { _IdSATPedimento = value; }
        }

        public int IdSATPedimentoDescargo
        {
            get { return _IdSATPedimentoDescargo; }
            set { _IdSATPedimentoDescargo = value; }
        }

        /// <summary>
        /// Constructor de la clase SATPedimentoDescargo.cs
        /// </summary>
        public SATPedimentoDescargo()
        { }
    }
}
